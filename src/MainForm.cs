/*
 * Opens the configuration pages from the main window. Each button click builds a new page and
 * shows it modelessly, so several pages, even two of one kind, can be open at once. Every page
 * gets the same request writer, the same management processor and the same four file names from
 * Program, so all of their requests go through one request file.
 */
using System;
using System.Windows.Forms;

namespace solmetix
{
    /// <summary>
    /// The main window: one button for each page. Each page is created with the program's writer,
    /// management processor and files.
    /// </summary>
    public partial class MainForm : Form
    {
        private CreateRIBCL xmlWriter;
        internal LOM mp;

        public MainForm(CreateRIBCL writeXML, LOM mproc)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
        }

        private void globalButton_Click(object sender, EventArgs e)
        {
            new GlobalConfigForm(xmlWriter, mp, Program.xmlLogFile, Program.xmlInput, Program.xmlOutput, Program.xmlError).Show();
        }

        private void usersButton_Click(object sender, EventArgs e)
        {
            new UserAccntsForm(xmlWriter, mp, Program.xmlLogFile, Program.xmlInput, Program.xmlOutput, Program.xmlError).Show();
        }

        private void groupsButton_Click(object sender, EventArgs e)
        {
            new AdministerGroups(xmlWriter, mp, Program.xmlLogFile, Program.xmlInput, Program.xmlOutput, Program.xmlError).Show();
        }

        private void isipButton_Click(object sender, EventArgs e)
        {
            new ISIPCfgForm(xmlWriter, mp, Program.xmlLogFile, Program.xmlInput, Program.xmlOutput, Program.xmlError).Show();
        }

        private void capRestoreButton_Click(object sender, EventArgs e)
        {
            new CapRestoreCfgForm(xmlWriter, mp, Program.xmlLogFile, Program.xmlInput, Program.xmlOutput, Program.xmlError).Show();
        }
    }
}
