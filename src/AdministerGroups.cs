/*
 * Edits one directory group's name, SID and privilege settings. Selecting a group builds a read
 * request, runs the command-line utility through ExecuteTorritoCLI, then fills the controls from
 * the XML log file. Apply checks the form, and DoOnContinue sends a modify request built from the
 * controls, reports the result and clears the form through updateFrame. Both paths use the input,
 * output, error and log file paths set by the constructor, together with the inherited xmlWriter,
 * mp and msgDialog.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace solmetix
{
    public partial class AdministerGroups : IloConfigForm
    {
        /// <summary>
        /// All four file paths stay null here, so any later utility run or log load gets null
        /// paths.
        /// </summary>
        public AdministerGroups(CreateRIBCL writeXML,LOM mproc)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
            xmlLogFile = null;
            xmlInput = null;
            xmlOutput = null;
            xmlError = null;
        }
        public AdministerGroups(CreateRIBCL writeXML, LOM mproc,string logFilePar,String xmlInputPar,string xmlOutputPar,string xmlErrorPar)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
            xmlLogFile = logFilePar;
            xmlInput = xmlInputPar;
            xmlOutput = xmlOutputPar;
            xmlError = xmlErrorPar;
        }

        private void tableLayoutPanel11_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblUserName_Click(object sender, EventArgs e)
        {

        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks run in a fixed order: a group must be selected, then the name must be non-blank
        /// after trimming, then at least one privilege box must be checked. For example, a selected
        /// group with name "  " trims to empty and shows the SpecifySecGrp message. Only when all
        /// three pass is the request sent.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (grpList.SelectedIndex < 0)
            {
                MessageBox.Show(Properties.Resources.AdministerGroups_SelGrp);
                return;
            }
            else if (grpDN.Text.Trim().Equals(""))
            {
                MessageBox.Show(Properties.Resources.AdministerGroups_SpecifySecGrp);
                return;
            }
            else if (!( (privAdminUser.Checked) || (privConfigureIlo.Checked) || (privRemoteConsole.Checked) || (privVirtualMedia.Checked) || (privVirtualPower.Checked) ) )
                MessageBox.Show(Properties.Resources.AdministerGroups_NoAccessPrivGrp);
            else
            {
                DoOnContinue();
            }
        }
        /// <summary>
        /// The request is built from this form's controls before the utility starts. An exit code
        /// of 0 counts as success; any other code goes to HandleTorritoCliError, which returns the
        /// dialog to show.
        /// </summary>
        public override void DoOnContinue()
        {
            xmlWriter.createModDirGrpXML(this, mp,xmlWriter);
            ExecuteTorritoCLI execCLI = new ExecuteTorritoCLI(xmlInput,xmlOutput,xmlError,xmlLogFile);
            Int32 result = execCLI.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);
            if (result.Equals(0))
                MessageBox.Show(Properties.Resources.AdministerGroups_DirGrpModSuccess);
            else
            {
                msgDialog = execCLI.HandleTorritoCliError(result, xmlOutput, xmlError, msgDialog);
                putMsgDialogOnFocus();
            }
            // The form is cleared after success or failure, so values typed before a failed change
            // are lost.
            updateFrame(mp);

        }

        private void AdministerGroups_Load(object sender, EventArgs e)
        {
            updateFrame(mp);
        }
        /// <summary>
        /// The parameter is not used. Setting SelectedIndex to -1 raises SelectedIndexChanged only
        /// if the selection changes, and that handler then takes its clearing branch without
        /// running the utility.
        /// </summary>
        public void updateFrame(LOM mpproc)
        {
            grpList.SelectedIndex = -1;
            grpDN.Text = "";
            grpSID.Text = "";
            privAdminUser.Checked = false;
            privRemoteConsole.Checked = false;
            privVirtualPower.Checked = false;
            privVirtualMedia.Checked = false;
            privConfigureIlo.Checked = false;
            Show();
        }

        private void grpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Group numbers start at 1, so no selection (-1) gives 0. Picking the third item
            // (index 2) gives 3, and the tags read become DIR_GRPACCT3_NAME, DIR_GRPACCT3_SID and
            // DIR_GRPACCT3_PRIV.
            Int32 grpNumber = grpList.SelectedIndex+1;
            if (grpNumber > 0)
            {
                // Fields are cleared before the read, so a failed or partial read leaves them
                // empty rather than showing another group's values.
                grpDN.Text = null;
                grpSID.Text = null;
                privAdminUser.Checked = privConfigureIlo.Checked = privRemoteConsole.Checked = privVirtualPower.Checked = privVirtualMedia.Checked = false;
        
                xmlWriter.createGetDirXML();
                ExecuteTorritoCLI execCLI = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
                Int32 result = execCLI.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);
                if (result.Equals(0))
                {
                    XmlDocument logfile = new XmlDocument();
                    // With no resolver, external DTDs and entities named in the log file are not
                    // fetched while it loads.
                    logfile.XmlResolver = null;
                    try
                    {
                        logfile.Load(xmlLogFile);
                        // If an element or attribute is missing, the lookup throws. The empty
                        // catch below takes the exception, and any fields already filled keep
                        // their values.
                        string value = logfile.GetElementsByTagName("DIR_GRPACCT"+grpNumber.ToString("D1")+"_NAME")[0].Attributes.GetNamedItem("VALUE").Value;
                        if (value != null)
                        {
                            grpDN.Text = value;
                            value = logfile.GetElementsByTagName("DIR_GRPACCT"+grpNumber.ToString("D1")+"_SID")[0].Attributes.GetNamedItem("VALUE").Value;
                            if (value != null)
                            {
                                grpSID.Text = value;
                            }
                            value = logfile.GetElementsByTagName("DIR_GRPACCT" + grpNumber.ToString("D1") + "_PRIV")[0].Attributes.GetNamedItem("VALUE").Value;
                            if (value != null)
                            {
                                // The value is a comma-separated list of codes from 1 to 5. For
                                // example, "1,3,5" checks admin, virtual power and configure.
                                // Codes outside that range, including ones with spaces, are
                                // ignored.
                                privAdminUser.Checked = privConfigureIlo.Checked = privRemoteConsole.Checked = privVirtualPower.Checked = privVirtualMedia.Checked = false;
                                string[] priv;
                                priv = value.Split(',');
                                foreach (string str in priv)
                                {
                                    switch (str)
                                    {
                                        case "1":
                                            privAdminUser.Checked = true;
                                            break;
                                        case "2":
                                            privRemoteConsole.Checked = true;
                                            break;
                                        case "3":
                                            privVirtualPower.Checked = true;
                                            break;
                                        case "4":
                                            privVirtualMedia.Checked = true;
                                            break;
                                        case "5":
                                            privConfigureIlo.Checked = true;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception) {}
                    Show();
                    return;
                }
                else
                {
                  // A file-not-found exit code only sets torritoCLIPresent to false, with no
                  // message shown. Any other error builds a dialog only if none exists yet.
                  if (result.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                       torritoCLIPresent = false;
                  else
                  {
                      if (msgDialog == null)
                       msgDialog = execCLI.HandleTorritoCliError(result, xmlOutput, xmlError, msgDialog);
                      Show();
                       putMsgDialogOnFocus();
                      return;
                  }
                }
            }
            else
            {
                // This branch runs when the selection is cleared, and resets the controls without
                // calling the utility.
                privAdminUser.Checked = privConfigureIlo.Checked = privRemoteConsole.Checked = privVirtualMedia.Checked = privVirtualPower.Checked = false;
                grpDN.Text = "";
                grpSID.Text = "";
            }
        }

        private void splitContainer6_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
