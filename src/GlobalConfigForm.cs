/*
 * Reads a management processor's global settings into this form and writes changes back, with
 * every exchange going through the same pattern: xmlWriter builds a request, a new
 * ExecuteTorritoCLI runs it, and the exit code decides what happens next. updateFrame sends up to
 * three read requests in a fixed order and loads each successful response from xmlLogFile into the
 * checkboxes and the keyboard list. It then enables or locks controls depending on whether the
 * first request succeeded. applyButton_Click and DoOnContinue send the write requests, then call
 * updateFrame again so the form shows what the device now reports. The two flags record whether
 * the user toggled two-factor or lights-out since the last refresh.
 */
using System;
using System.Xml;
using System.Threading;
using System.Management;
using System.Windows.Forms;

namespace solmetix
{
    public partial class GlobalConfigForm : IloConfigForm
    {
        /// <summary>
        /// Set by the CheckedChanged handlers and cleared after each refresh. applyButton_Click
        /// uses both to decide whether to ask for confirmation, and DoOnContinue uses
        /// TwoFactorUpdated to decide whether to send the two-factor request.
        /// </summary>
        bool TwoFactorUpdated, LightsOutChanged;

        /// <summary>
        /// File paths passed to every ExecuteTorritoCLI call. Responses are parsed from xmlLogFile.
        /// With the two-argument constructor, all four stay null.
        /// </summary>
        public string xmlInput = null;
        public string xmlOutput = null;
        public string xmlError = null;
        public string xmlLogFile = null;

        public GlobalConfigForm(CreateRIBCL writeXML, LOM mproc)
        {
            InitializeComponent();
            // The request builder and the processor object are kept for updateFrame and
            // DoOnContinue, which reuse them on every refresh and apply.
            xmlWriter = writeXML;
            mp = mproc;
        }

        public GlobalConfigForm(CreateRIBCL writeXML, LOM mproc, string logFilePar, string xmlInputPar, string xmlOutputPar, string xmlErrorPar)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
            xmlLogFile = logFilePar;
            xmlInput = xmlInputPar;
            xmlOutput = xmlOutputPar;
            xmlError = xmlErrorPar;
        }

        /// <summary>
        /// Invoked on Form Load
        /// Refreshes the displayed global settings.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void GlobalConfigForm_Load(object sender, EventArgs e)
        {
            // Assigning Checked inside updateFrame fires the CheckedChanged handlers. The flags
            // are cleared again here so they also start false when updateFrame returns early.
            updateFrame(mp);

            TwoFactorUpdated = false;
            LightsOutChanged = false;
        }

        public void updateFrame(LOM mpproc)
        {
            msgDialog = null;
            XmlDocument doc = new XmlDocument();
            // With no resolver, the document does not fetch external resources that the loaded
            // file refers to.
            doc.XmlResolver = null;
            bool isLOMenabled = false;

			xmlWriter.createGetOAInfoXML(); // find out whether only NLO is enabled.
			// Exit code 0 from this first request is the only thing that sets isLOMenabled. Its
			// response is not parsed.
			ExecuteTorritoCLI xmlExecute = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
			int exitcode = xmlExecute.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);  // Execute the torrito utility.

			if (exitcode.Equals(0))                                             
			{
				/* The previous step was successfull, so it's now safe to read from xmloutput.xml. */
				isLOMenabled = true;
			}	
			/* Do this after the initial iLO configuration */
			xmlWriter.createGetGlobalXML();
			// Each request gets a fresh executor over the same file paths, so each response
			// overwrites the previous one and must be read before the next request runs.
			xmlExecute = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
			exitcode = xmlExecute.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);  // Execute the torrito utility.
			
			if (exitcode.Equals(0))                                             // Completed with no error?
			{
				/* The previous step was successfull, so it's now safe to read from xmloutput.xml. */
				string extractedResponse;

				try
				{
					// Each lookup takes element [0]. If a tag is missing, the exception jumps to
					// the empty catch and every field after it keeps its previous value. For
					// example, if F8_LOGIN_REQUIRED is absent, the RBSU login, POST IP and
					// keyboard controls are left unchanged.
					doc.Load(xmlLogFile);
					if (!isLOMenabled)
					{
						// This tag is read only when the first request failed. Otherwise the
						// lights-out box is set further down from isLOMenabled.
						extractedResponse = doc.GetElementsByTagName("ILO_FUNCT_ENABLED")[0].Attributes.GetNamedItem("VALUE").Value;
						// Only Y, Yes, N and No change a checkbox. Any other value leaves it as it
						// was.
						switch (extractedResponse)
						{
							case "Y":
							case "Yes":
								enableLightsOut.Checked = true;
								break;
							case "N":
							case "No":
								enableLightsOut.Checked = false;
								break;
						}
					}

					extractedResponse = doc.GetElementsByTagName("F8_PROMPT_ENABLED")[0].Attributes.GetNamedItem("VALUE").Value;
					switch (extractedResponse)
					{
						case "Y":
						case "Yes":
							enableRBSU.Checked = true;
							break;
						case "N":
						case "No":
							enableRBSU.Checked = false;
							break;
					}

					extractedResponse = doc.GetElementsByTagName("F8_LOGIN_REQUIRED")[0].Attributes.GetNamedItem("VALUE").Value;
					switch (extractedResponse)
					{
						case "Y":
						case "Yes":
							enableRBSUlogin.Checked = true;
							break;
						case "N":
						case "No":
							enableRBSUlogin.Checked = false;
							break;
					}
					
					extractedResponse = doc.GetElementsByTagName("RBSU_POST_IP")[0].Attributes.GetNamedItem("VALUE").Value;
					switch (extractedResponse)
					{
						case "Y":
						case "Yes":
							showIPinPOST.Checked = true;
							break;
						case "N":
						case "No":
							showIPinPOST.Checked = false;
							break;
					}
					keyboardModel.Text = doc.GetElementsByTagName("REMOTE_KEYBOARD_MODEL")[0].Attributes.GetNamedItem("VALUE").Value;
				}
				catch (Exception) { }
			}

			else if (!exitcode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
            {
                /* ended with some other error. */
                if (msgDialog == null)
                {
                    // msgDialog was reset at the top, so only the first failing request in this
                    // refresh builds the error dialog.
                    msgDialog = xmlExecute.HandleTorritoCliError(exitcode, xmlOutput, xmlError, msgDialog);
                }
            }
            else
            {
                /* ended with error CLI missing */
                torritoCLIPresent = false;
                // When the CLI is missing, the form is shown at once. The two-factor read, the
                // flag reset and the enable/disable logic below are all skipped.
                Show();
                putMsgDialogOnFocus();
                return;
            }
            // Blocks the calling thread for one second before the third request.
            System.Threading.Thread.Sleep(1000);

            xmlWriter.createGet2FactorXML();
            xmlExecute = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            exitcode = xmlExecute.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);  // Execute the torrito utility.

            if (exitcode.Equals(0))                                             // Completed with no error?
            {
				// Only the first two type strings have their two-factor value read. The later
				// generations instead hide the two-factor and keyboard controls with their labels
				// and move the Apply button. A type matching neither branch with iloGenNumber
				// below 6 gets no change.
				if (mpproc.mpType == "iLO" || mpproc.mpType == "iLO2")
				{
					/* The previous step was successfull, so it's now safe to read from xmloutput.xml. */
					doc.RemoveAll();
					string extractedResponse;
					try
					{
						doc.Load(xmlLogFile);
						extractedResponse = doc.GetElementsByTagName("AUTH_TWOFACTOR_ENABLE")[0].Attributes.GetNamedItem("VALUE").Value;
						switch (extractedResponse)
						{
							case "Y":
							case "Yes":
								enable2Factor.Checked = true;
								break;
							case "N":
							case "No":
								enable2Factor.Checked = false;
								break;
						}
					}
					catch (Exception) { }
				}
				else if (mpproc.mpType == "iLO4" || mpproc.mpType == "iLO5" || mpproc.iloGenNumber >= 6)
				{
					enable2Factor.Visible = false;
					keyboardModel.Visible = false;
					label5.Visible = false;
					label8.Visible = false;
					applyButton.Location = new System.Drawing.Point(204, 168);

				}
            }
			else if (!exitcode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
            {
                /* ended with some other error. */
                if (msgDialog == null)
                {
                    msgDialog = xmlExecute.HandleTorritoCliError(exitcode, xmlOutput, xmlError, msgDialog);
                }
            }
            else
            {
                /* ended with error CLI missing */
                torritoCLIPresent = false;
            }

            // Cleared after all the Checked assignments above so that loading values does not
            // count as user edits.
            TwoFactorUpdated = false;
            LightsOutChanged = false;
            Show();
            putMsgDialogOnFocus();

            // Three cases follow. Unchecked with isLOMenabled enables everything and forces the
            // lights-out box checked and locked. Unchecked without it disables every control.
            // Checked enables everything, locking the lights-out box only when isLOMenabled.
            if (!enableLightsOut.Checked)
            {
                // this means virtual-nic is disabled
                if (isLOMenabled)
                {
                    applyButton.Enabled = true;
                    enableRBSU.Enabled = true;
                    enable2Factor.Enabled = true;
                    enableRBSUlogin.Enabled = true;
                    keyboardModel.Enabled = true;
                    showIPinPOST.Enabled = true;

                    enableLightsOut.Checked = true;
                    enableLightsOut.Enabled = false;
                }
                else
                {
                    applyButton.Enabled = false;
                    enableRBSU.Enabled = false;
                    enable2Factor.Enabled = false;
                    enableRBSUlogin.Enabled = false;
                    enableLightsOut.Enabled = false;
                    keyboardModel.Enabled = false;
                    showIPinPOST.Enabled = false;
                }
            }
            else
            {
                applyButton.Enabled = true;
                enableRBSU.Enabled = true;
                enable2Factor.Enabled = true;
                enableRBSUlogin.Enabled = true;
                enableLightsOut.Enabled = true;
                keyboardModel.Enabled = true;
                showIPinPOST.Enabled = true;

                if (isLOMenabled)
                {
                    // this means we are in system mode

                    enableLightsOut.AutoCheck = false; // dont allow the user to check/uncheck this checkbox
                    enableLightsOut.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Invoked when the user confirms the changes.
        /// Builds the MOD_GLOBAL_SETTINGS and shows a message box when the setting are successfully modified.
        /// </summary>
        public override void DoOnContinue()
        {
            bool globalSettingsApplied = false;
            // After updateFrame, the lights-out box is disabled whenever the first read succeeded
            // or all controls were disabled. Those cases use the NLO variant of the modify
            // request.
            if (enableLightsOut.Enabled)
                xmlWriter.createModGlobalXML(this);
            else
            {
                xmlWriter.createModGlobalNLOXML(this);
            }

            ExecuteTorritoCLI xmlExecute = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            int exitcode = xmlExecute.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);        // Execute the torrito utility.
            
            if (exitcode.Equals(0))                                                 // Completed with no error?
            {
                // Kept separately because exitcode may be overwritten by the two-factor request
                // below.
                globalSettingsApplied = true;
            }
            else if (!exitcode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
            {
                /* ended with some other error. */
                if (msgDialog == null)
                {
                    msgDialog = xmlExecute.HandleTorritoCliError(exitcode, xmlOutput, xmlError, msgDialog);
                }
            }
            else
            {
                /* ended with error CLI missing */
                torritoCLIPresent = false;
            }

            // The two-factor request is sent only after a successful global request. Its exit code
            // replaces the first one, so the success message needs both to succeed. For example,
            // global 0 then two-factor failing shows no message.
            if (TwoFactorUpdated && exitcode.Equals(0))
            {
                xmlWriter.createMod2FactorXML(this);
                
                ExecuteTorritoCLI xmlExecute1 = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
                exitcode = xmlExecute1.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);  // Execute the torrito utility.

                if (!exitcode.Equals(0))                                                // Completed with an error?
                {
                    if (!exitcode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                    {
                        /* ended with some other error. */
                        if (msgDialog == null)
                        {
                            // Error handling mirrors updateFrame: the first error dialog wins, and
                            // a missing CLI only clears torritoCLIPresent.
                            msgDialog = xmlExecute.HandleTorritoCliError(exitcode, xmlOutput, xmlError, msgDialog);
                        }
                    }
                    else
                    {
                        /* ended with error CLI missing */
                        torritoCLIPresent = false;
                    }
                }
            }
            /* If the user updated the Global Configurations successfully, notify him. */
            if (exitcode.Equals(0))
            {
                if (globalSettingsApplied)
                    System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.GlobalConfigForm_GlobalSettingsModSuccess);
            }
            putMsgDialogOnFocus();
            // Re-reads the device so the form reflects what was applied and the change flags are
            // cleared.
            updateFrame(mp);
        }

        /// <summary>
        /// The base class's hook; this form has no pending work, so it always reports completion.
        /// </summary>
        public override bool executionComplete()
        {
            // nothing to be done here
            return true;
        }
        /// <summary>
        /// Invoked on the click of the Apply button.
        /// Shows a confirm form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Only a toggle of two-factor or lights-out since the last refresh brings up the modal
            // ConfirmForm. Other edits go straight to DoOnContinue.
            if (TwoFactorUpdated == true || LightsOutChanged == true)
            {
                string extraMsg_for_confirm = solmetix.Properties.Resources.GlobalConfigForm_iLOSettingsModified_Desc;
                // The extra text is added only for a lights-out change, so a two-factor-only
                // change shows the base description alone.
                if (LightsOutChanged)
                    extraMsg_for_confirm += solmetix.Properties.Resources.GlobalConfigForm_torritoCannotUseLOM;
                ConfirmForm cf = new ConfirmForm(extraMsg_for_confirm, this);
                cf.ShowDialog();
            }
            else
                DoOnContinue();
        }

        private void enable2Factor_CheckedChanged(object sender, EventArgs e)
        {
            // Any CheckedChanged counts, including ones caused by code assigning Checked. That is
            // why updateFrame clears the flag afterwards.
            TwoFactorUpdated = true;
        }

        private void enableLightsOut_CheckedChanged(object sender, EventArgs e)
        {
            // Same as above. Any programmatic change of the lights-out box also sets this flag.
            LightsOutChanged = true;
        }
    }
}
