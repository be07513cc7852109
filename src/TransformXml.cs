using System;
using System.ComponentModel;
using System.IO;

namespace solmetix
{
    /// <summary>
    /// Runs the XSLT tool: "msxsl xml xsl -o output", its standard error into the error log.
    /// </summary>
    public class TransformXml
    {
        private string msxslPath;

        public TransformXml(string msxslPathPar)
        {
            msxslPath = msxslPathPar;
        }

        /// <summary>
        /// Returns the tool's exit code. Paths are resolved against the current folder when the
        /// transform runs, so the tool can be named before the folder is set.
        /// </summary>
        public int Transform(string xml, string xsl, string output, string errorLog)
        {
            try
            {
                return ExecuteTorritoCLI.Run(fullPath(msxslPath), "\"" + fullPath(xml) + "\" \"" + fullPath(xsl) + "\" -o \"" + fullPath(output) + "\"", null, errorLog);
            }
            catch (Win32Exception w32e)
            {
                File.WriteAllText(errorLog, w32e.Message);
                return w32e.NativeErrorCode;
            }
        }

        private static string fullPath(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
        }
    }
}
