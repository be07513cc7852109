using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

[assembly: InternalsVisibleTo("solmetix.Tests")]

namespace solmetix
{
    static class Program
    {
        // The request, output, error and log files of every utility run, in the program's folder.
        internal const string xmlInput = "xmlInput.xml";
        internal const string xmlOutput = "xmlOutput.txt";
        internal const string xmlError = "xmlError.txt";
        internal const string xmlLogFile = "xmlLog.xml";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(Start());
        }

        /// <summary>
        /// Works in the program's folder, creates the request writer, fills the management
        /// processor from the device and returns the main window.
        /// </summary>
        internal static MainForm Start()
        {
            Directory.SetCurrentDirectory(Application.StartupPath);
            CreateRIBCL xmlWriter = new CreateRIBCL(xmlInput);
            return new MainForm(xmlWriter, ReadLOM(xmlWriter));
        }

        /// <summary>
        /// Asks the device for its firmware version. The type is its MANAGEMENT_PROCESSOR; when
        /// the utility fails the type stays unknown.
        /// </summary>
        internal static LOM ReadLOM(CreateRIBCL xmlWriter)
        {
            string type = null;
            xmlWriter.createGetFwVersionXML();
            ExecuteTorritoCLI xmlExecute = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            if (xmlExecute.ExecuteUtility(xmlInput, xmlOutput, xmlError, null, null).Equals(0))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlLogFile);
                type = doc.GetElementsByTagName("GET_FW_VERSION")[0].Attributes.GetNamedItem("MANAGEMENT_PROCESSOR").Value;
            }
            return new LOM(type);
        }
    }
}
