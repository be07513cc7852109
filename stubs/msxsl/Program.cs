// Stand-in for the command-line XSLT tool: msxsl <xml> <xsl> -o <output>
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace msxsl
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4 || args[2] != "-o")
            {
                Console.Error.WriteLine("Usage: msxsl <xml> <xsl> -o <output>");
                return 1;
            }
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                // Parsing first gives a readable message for a malformed stylesheet under Mono.
                xslt.Load(new XPathDocument(args[1]));
                xslt.Transform(args[0], args[3]);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
        }
    }
}
