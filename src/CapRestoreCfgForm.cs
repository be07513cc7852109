/*
 * Gives a WinForms panel that captures configuration sections into a zip package and restores them
 * from one. Capture runs six rounds in a fixed order: network, global, directory, user, SNMP and
 * two-factor. Each round builds a request, runs the command-line utility and turns its log into a
 * Restore_*.xml file through an XSL script. It then zips those files with a restore script and
 * readme and deletes the staged copies. Restore copies a chosen package into the program folder,
 * extracts it after checking that each entry stays inside that folder, and runs the extracted
 * script with one argument per checked section.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using System.Resources;

namespace solmetix
{
    /// <summary>
    /// xmlWriter and mp are used but not declared here; since the class is not partial, they come
    /// from IloConfigForm.
    /// </summary>
    public class CapRestoreCfgForm : IloConfigForm
    {
        private Panel panel1;
        private IContainer components;
        private Label label1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private FolderBrowserDialog iLOConfiguration;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label3;
        private Button button1;
        private Button captureButton;
        private TextBox capturePath;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label5;
        private Button button3;
        private TextBox restorePath;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox networkConfig;
        private CheckBox globalConfig;
        private CheckBox dirConfig;
        private CheckBox snmpConfig;
        private CheckBox twofactorConfig;
        private Label label6;
        private Button restoreButton;
        private ToolTip captureTT;
        /// <summary>
        /// One open-file dialog is shared by both browse buttons, so a setting changed by one
        /// handler carries over to the other unless that handler sets it again.
        /// </summary>
        private OpenFileDialog iLOConfig;
        private CheckBox userConfig;
        /// <summary>
        /// These four paths are handed to ExecuteTorritoCLI on every capture round; they stay null
        /// when the form is built with the two-argument constructor.
        /// </summary>
        public string xmlInput;
        public string xmlOutput;
        public string xmlError;
        /// <summary>
        /// Source file for every XSL transform in the capture sequence, so the utility's result for
        /// a section must be in it before that section's transform runs.
        /// </summary>
        public string xmlLogFile;
       
        /// <summary>
        /// Disposes the designer container, which owns the tooltip component, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        /// <summary>
        /// Designer layout: sizes and texts come from the form's resource file, and every section
        /// checkbox starts checked, so a restore passes all six section names unless the user
        /// clears some.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CapRestoreCfgForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.captureButton = new System.Windows.Forms.Button();
            this.capturePath = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.restorePath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.twofactorConfig = new System.Windows.Forms.CheckBox();
            this.snmpConfig = new System.Windows.Forms.CheckBox();
            this.dirConfig = new System.Windows.Forms.CheckBox();
            this.globalConfig = new System.Windows.Forms.CheckBox();
            this.networkConfig = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.restoreButton = new System.Windows.Forms.Button();
            this.userConfig = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.iLOConfiguration = new System.Windows.Forms.FolderBrowserDialog();
            this.captureTT = new System.Windows.Forms.ToolTip(this.components);
            this.iLOConfig = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.captureTT.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.captureTT.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.captureTT.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.captureTT.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.captureTT.SetToolTip(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.ToolTip"));
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.captureTT.SetToolTip(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.ToolTip"));
            this.splitContainer2.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel2_Paint);
            this.captureTT.SetToolTip(this.splitContainer2, resources.GetString("splitContainer2.ToolTip"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.captureTT.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.captureTT.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.captureButton, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.capturePath, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.button1, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.captureTT.SetToolTip(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.captureTT.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // captureButton
            // 
            resources.ApplyResources(this.captureButton, "captureButton");
            this.tableLayoutPanel2.SetColumnSpan(this.captureButton, 2);
            this.captureButton.Name = "captureButton";
            this.captureTT.SetToolTip(this.captureButton, resources.GetString("captureButton.ToolTip"));
            this.captureButton.UseVisualStyleBackColor = true;
            this.captureButton.Click += new System.EventHandler(this.captureButton_Click);
            // 
            // capturePath
            // 
            resources.ApplyResources(this.capturePath, "capturePath");
            this.capturePath.Name = "capturePath";
            this.captureTT.SetToolTip(this.capturePath, resources.GetString("capturePath.ToolTip"));
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.captureTT.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.captureTT.SetToolTip(this.tableLayoutPanel3, resources.GetString("tableLayoutPanel3.ToolTip"));
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.button3, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.restorePath, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.captureTT.SetToolTip(this.tableLayoutPanel4, resources.GetString("tableLayoutPanel4.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.captureTT.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.captureTT.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // restorePath
            // 
            resources.ApplyResources(this.restorePath, "restorePath");
            this.restorePath.Name = "restorePath";
            this.captureTT.SetToolTip(this.restorePath, resources.GetString("restorePath.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.captureTT.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.twofactorConfig, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.snmpConfig, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.dirConfig, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.globalConfig, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.networkConfig, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.restoreButton, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.userConfig, 0, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.captureTT.SetToolTip(this.tableLayoutPanel5, resources.GetString("tableLayoutPanel5.ToolTip"));
            // 
            // twofactorConfig
            // 
            resources.ApplyResources(this.twofactorConfig, "twofactorConfig");
            this.twofactorConfig.Checked = true;
            this.twofactorConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.twofactorConfig.Name = "twofactorConfig";
            this.captureTT.SetToolTip(this.twofactorConfig, resources.GetString("twofactorConfig.ToolTip"));
            this.twofactorConfig.UseVisualStyleBackColor = true;
            // 
            // snmpConfig
            // 
            resources.ApplyResources(this.snmpConfig, "snmpConfig");
            this.snmpConfig.Checked = true;
            this.snmpConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.snmpConfig.Name = "snmpConfig";
            this.captureTT.SetToolTip(this.snmpConfig, resources.GetString("snmpConfig.ToolTip"));
            this.snmpConfig.UseVisualStyleBackColor = true;
            // 
            // dirConfig
            // 
            resources.ApplyResources(this.dirConfig, "dirConfig");
            this.dirConfig.Checked = true;
            this.dirConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dirConfig.Name = "dirConfig";
            this.captureTT.SetToolTip(this.dirConfig, resources.GetString("dirConfig.ToolTip"));
            this.dirConfig.UseVisualStyleBackColor = true;
            // 
            // globalConfig
            // 
            resources.ApplyResources(this.globalConfig, "globalConfig");
            this.globalConfig.Checked = true;
            this.globalConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.globalConfig.Name = "globalConfig";
            this.captureTT.SetToolTip(this.globalConfig, resources.GetString("globalConfig.ToolTip"));
            this.globalConfig.UseVisualStyleBackColor = true;
            // 
            // networkConfig
            // 
            resources.ApplyResources(this.networkConfig, "networkConfig");
            this.networkConfig.Checked = true;
            this.networkConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.networkConfig.Name = "networkConfig";
            this.captureTT.SetToolTip(this.networkConfig, resources.GetString("networkConfig.ToolTip"));
            this.networkConfig.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.captureTT.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // restoreButton
            // 
            resources.ApplyResources(this.restoreButton, "restoreButton");
            this.restoreButton.Name = "restoreButton";
            this.captureTT.SetToolTip(this.restoreButton, resources.GetString("restoreButton.ToolTip"));
            this.restoreButton.UseVisualStyleBackColor = true;
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // userConfig
            // 
            resources.ApplyResources(this.userConfig, "userConfig");
            this.userConfig.Checked = true;
            this.userConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.userConfig.Name = "userConfig";
            this.captureTT.SetToolTip(this.userConfig, resources.GetString("userConfig.ToolTip"));
            this.userConfig.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Name = "panel1";
            this.captureTT.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // iLOConfiguration
            // 
            resources.ApplyResources(this.iLOConfiguration, "iLOConfiguration");
            // 
            // iLOConfig
            // 
            this.iLOConfig.FileName = "openFileDialog1";
            resources.ApplyResources(this.iLOConfig, "iLOConfig");
            this.iLOConfig.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // CapRestoreCfgForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "CapRestoreCfgForm";
            this.captureTT.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
   
        /// <summary>
        /// Builds the form without the utility file paths, so a capture started from this instance
        /// runs with null paths.
        /// </summary>
        public CapRestoreCfgForm(CreateRIBCL writeXML, LOM mproc)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
            updateFrame(mp);
        }

        /// <summary>
        /// The path fields are assigned after updateFrame has already shown the form; this works
        /// because only the click handlers read them.
        /// </summary>
        public CapRestoreCfgForm(CreateRIBCL writeXML, LOM mproc, String logFilePar, String xmlInputPar, String xmlOutputPar, String xmlErrorPar)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
            updateFrame(mp);
            xmlLogFile = logFilePar;
            xmlInput = xmlInputPar;
            xmlOutput = xmlOutputPar;
            xmlError = xmlErrorPar;
        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        void fileSystemWatcher1_Changed(object sender, System.IO.FileSystemEventArgs e)
        {

        }

        /// <summary>
        /// Ignores its argument and only shows the form.
        /// </summary>
        public void updateFrame(LOM mpproc)
        {
            Show();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Each round has the same shape: prepare a request, run the utility, and on exit code 0
        /// transform the log into one Restore_*.xml file. A failed transform aborts the whole
        /// capture, so an archive is never built from a partial set that way.
        /// </summary>
        private void captureButton_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back so the later existence checks and the zip save use
            // the same path the user sees.
            capturePath.Text = capturePath.Text.Trim();
            if (capturePath.Text.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapFilePathEmpty, "Note");
                capturePath.Text = "";
                return;
            }
            try
            {
                TransformXml xt = new TransformXml(@".\transformscripts\msxsl.exe");
                int exitCode;
                // m starts null and is passed through each call; HandleTorritoCliError returns the
                // dialog that is then extended and shown.
                MessageDialog m = null;
                ExecuteTorritoCLI cliCom = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
                // All later relative paths (transform scripts, Restore_*.xml outputs, the batch
                // file copy) resolve against the startup folder only after this call.
                System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
                xmlWriter.createGetNwXML();
                exitCode = cliCom.ExecuteUtility(xmlInput, xmlOutput, xmlError, m, null);
                if (exitCode.Equals(0))
                {
                    exitCode = xt.Transform(xmlLogFile, ".\\transformscripts\\Torrito_Reformat_Network.xsl", "Restore_Network_Settings.xml", "Transformation_Error.log");
                    if (!exitCode.Equals(0))
                    {
                        System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_Network_xsl, "Error");
                        return;
                    }
                }
                else
               if (exitCode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                {
                    torritoCLIPresent = false;
                    System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfToNetworkConf, "Error");
                    return;
                }
                else
                {
                    m = cliCom.HandleTorritoCliError(exitCode, xmlOutput, xmlError, m);
                    m.appendToMessage(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfToNetworkConf);
                    m.ShowDialog();
                    return;
                }
                // Unlike the other rounds, the global round has no file-not-found exception: any
                // non-zero exit code ends the capture.
                xmlWriter.createGetGlobalXML();
                exitCode = cliCom.ExecuteUtility(xmlInput, xmlOutput, xmlError, m, null);
                if (exitCode.Equals(0))
                {
                    exitCode = xt.Transform(xmlLogFile, ".\\transformscripts\\Torrito_Reformat_Global.xsl", "Restore_Global_Settings.xml", "Transformation_Error.log");
                    if (!exitCode.Equals(0))
                    {
                        System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_Global_xsl, "Error");
                        return;
                    }
                }
                else
                {
                    m = cliCom.HandleTorritoCliError(exitCode, xmlOutput, xmlError, m);
                    m.appendToMessage(solmetix.Properties.Resources.CapRestoreCfgForm_CapConFailedGlobalConf);
                    m.ShowDialog();
                    return;
                }
                xmlWriter.createGetDirXML();
                exitCode = cliCom.ExecuteUtility(xmlInput, xmlOutput, xmlError, m, null);
                if (exitCode.Equals(0))
                {
                    exitCode = xt.Transform(xmlLogFile, ".\\transformscripts\\Torrito_Reformat_Dir.xsl", "Restore_Directory_Settings.xml", "Transformation_Error.log");
                    if (!exitCode.Equals(0))
                    {
                        System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_reformat_Dir, "Error");
                        return;
                    }
                }
                else
                    if (!exitCode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                    {  
                 
                        m = cliCom.HandleTorritoCliError(exitCode, xmlOutput, xmlError, m);
                        m.appendToMessage(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_DirConf);
                        m.ShowDialog();
                        return;
                 
                    }
                xmlWriter.createGetAllUsersXML();
                exitCode = cliCom.ExecuteUtility(xmlInput, xmlOutput, xmlError, m, null);
                if (exitCode.Equals(0))
                {
                    exitCode = xt.Transform(xmlLogFile, ".\\transformscripts\\Torrito_Reformat_User.xsl", "Restore_User_Settings.xml", "Transformation_Error.log");
                    if (!exitCode.Equals(0))
                    {
                        System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_reformat_User, "Error");
                        return;
                    }
                }
                else
                    if (!exitCode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                    {
                        m = cliCom.HandleTorritoCliError(exitCode, xmlOutput, xmlError, m);
                        m.appendToMessage(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_UserConf);
                        m.ShowDialog();
                        return;
                    }
                xmlWriter.createGetSnmpXML();
                exitCode = cliCom.ExecuteUtility(xmlInput, xmlOutput, xmlError, m, null);
                if (exitCode.Equals(0))
                {
                    exitCode = xt.Transform(xmlLogFile, ".\\transformscripts\\Torrito_Reformat_snmp.xsl", "Restore_snmp_Settings.xml", "Transformation_Error.log");
                    if (!exitCode.Equals(0))
                    {
                        System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_reformat_snmp, "Error");
                        return;
                    }
                }
                else
                if (!exitCode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                {
                    m = cliCom.HandleTorritoCliError(exitCode, xmlOutput, xmlError, m);
                    m.appendToMessage(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_snmpconf);
                    m.ShowDialog();
                    return;
                }

                xmlWriter.createGet2FactorXML();
                exitCode = cliCom.ExecuteUtility(xmlInput, xmlOutput, xmlError, m, null);
                if (exitCode.Equals(0))
                {
                    exitCode = xt.Transform(xmlLogFile, ".\\transformscripts\\Torrito_Reformat_2factor.xsl", "Restore_2factor_Settings.xml", "Transformation_Error.log");
                    if (!exitCode.Equals(0))
                    {
                        System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_Get2Factor, "Error");
                        return;
                    }
                }
                else
                    if (!exitCode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                    {
                        m = cliCom.HandleTorritoCliError(exitCode, xmlOutput, xmlError, m);
                        m.appendToMessage(solmetix.Properties.Resources.CapRestoreCfgForm_CapConfFailed_TwoFactor);
                        m.ShowDialog();
                        return;
                    }
                // File.Copy without overwrite throws if a copy is already there; the empty catch
                // lets capture go on with whatever copy exists.
                try{
                System.IO.File.Copy(@".\transformscripts\restore_configuration.bat", @".\restore_configuration.bat");
                System.IO.File.Copy(@".\transformscripts\readme_for_Capture_n_Restore.txt", @".\readme_for_Capture_n_Restore.txt");
                }
                catch{ ;}
                // If the user answers No, the old archive stays and the next check skips zipping,
                // yet the staged files below are still deleted.
                if (System.IO.File.Exists(capturePath.Text))
                {
                    DialogResult d = MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_FileAlreadyExist, "Note", MessageBoxButtons.YesNo);
                    if (d == DialogResult.Yes)
                    {
                        System.IO.File.Delete(capturePath.Text);
                    }
                }
                // This list is used both for zipping and for cleanup, so a new section file must
                // be added here to be packaged and removed.
                String[] filesToZip = new String[] { "restore_configuration.bat", "readme_for_Capture_n_Restore.txt", 
                    "Restore_Network_Settings.xml", "Restore_Global_Settings.xml", "Restore_Directory_Settings.xml", "Restore_User_Settings.xml",
                    "Restore_snmp_Settings.xml", "Restore_2factor_Settings.xml" };
                if (!System.IO.File.Exists(capturePath.Text))
                    WriteZipFile(filesToZip, capturePath.Text);
                // Removing the staged batch file and readme here is what lets the next capture's
                // File.Copy succeed without an overwrite flag.
                foreach (String s in filesToZip)
                    if (System.IO.File.Exists(s))
                        System.IO.File.Delete(s);
            }
            
            catch(Exception ex){
                // Any exception from the rounds, the copy checks or the zip save ends up here as a
                // bare message box.
                MessageBox.Show (ex.Message);
            }
        }
      
        private void button1_Click(object sender, EventArgs e)
        {
            iLOConfig.AddExtension = true;
            iLOConfig.Filter = "Zip files (*.zip)|*.zip";
            iLOConfig.FilterIndex = 1;
            iLOConfig.Multiselect = false;
            // Turned off so the user can type the name of an archive that does not exist yet.
            iLOConfig.CheckFileExists = false;
            if (iLOConfig.ShowDialog() == DialogResult.OK)
                capturePath.Text = iLOConfig.FileName;
        }
        
        /// <summary>
        /// CheckFileExists is not set here, so it keeps whatever value the shared dialog last had;
        /// the restore handler checks existence itself.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            iLOConfig.AddExtension = true;
            iLOConfig.Filter = "Zip files (*.zip)|*.zip|All files (*.*)|*.*";
            iLOConfig.FilterIndex = 1;
            iLOConfig.Multiselect = false;
            if (iLOConfig.ShowDialog() == DialogResult.OK)
                restorePath.Text = iLOConfig.FileName;
        }

        /// <summary>
        /// Without the restore script nothing is saved and the target archive is not created; a
        /// missing readme only warns. Only list entries that exist are added, and Save writes to
        /// the path given to the ZipFile constructor.
        /// </summary>
        private static void WriteZipFile(string[] filesToZip, string writeToFilePath)
        {

            Ionic.Zip.ZipFile zipfileCreator = new Ionic.Zip.ZipFile(writeToFilePath);
            if (!File.Exists("restore_configuration.bat"))
            {
                MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_restoreFileMissing);
                return;
            }
            if (!File.Exists("readme_for_Capture_n_Restore.txt"))
            {
                MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_Cap_n_Res_missing);
            }
            foreach (String fileToZip in filesToZip)
                if (File.Exists(fileToZip))
                    zipfileCreator.AddFile(fileToZip);
            zipfileCreator.Save();
        }

    
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Resolves both paths to absolute form, so ".." segments are collapsed before the prefix
        /// test. The trailing separator keeps a sibling like C:\app2 from matching root C:\app\.
        /// Example with the program at C:\app: "sub\a.xml" gives C:\app\sub\a.xml and passes, while
        /// "..\x.bat" gives C:\x.bat and fails.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {

            String pathFile = restorePath.Text.Trim();
            String fileName = Path.GetFileName(pathFile);
            // The existence check uses the trimmed path, so stray spaces typed around the name do
            // not cause a false error.
            if (!System.IO.File.Exists(pathFile))
            {
                MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_FileDoesNotExist, "Error");
                return;
            }
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
            // A package chosen in the program's folder is restored where it lies, and kept.
            bool packageInFolder = String.Equals(Path.GetFullPath(pathFile), Path.Combine(Application.StartupPath, fileName), StringComparison.OrdinalIgnoreCase);
            try
            {
                if (!packageInFolder)
                    File.Copy(pathFile, @".\" + fileName, true);
            }
            catch
            {
                MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_FailToCopyAndExtract, "Error");
                return;
            }
            // Confirms the package is present in the program folder whether it was copied just now
            // or was already there.
            if (!File.Exists(@".\" + fileName))
            {
                MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_FailToCopyAndExtract, "Error");
                return;
            }
            try
            {
                using (Ionic.Zip.ZipFile zf = Ionic.Zip.ZipFile.Read(@".\" + fileName))
                {
                    foreach (Ionic.Zip.ZipEntry entry in zf)
                    {
                        // Every entry is checked before it is written; entries earlier in the
                        // archive are already extracted when a bad one throws and stops the loop.
                        if (!IsInsideFolder(@".", entry.FileName))
                        {
                            throw new IOException("Invalid entry in package: " + entry.FileName);
                        }
                        entry.Extract(@".");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The IOException raised for an invalid entry lands here too, so its message is
                // shown and the restore stops before the script runs.
                MessageBox.Show(ex.Message + ". The operation cannot continue.", "Error");
                return;
            }
           
        // When the package lacks the script, only this message appears and the cleanup below is
        // skipped, so the copied package and any extracted files remain.
        if(!File.Exists(@".\restore_configuration.bat")){
                MessageBox.Show(solmetix.Properties.Resources.CapRestoreCfgForm_PackageNotContain_ResConf_file, "Error");
        }
        else
        {
            // Section names are appended in a fixed order with a trailing space; for example,
            // network and SNMP checked gives "network snmp ", and none checked gives an empty
            // string.
            String args = "";
            if (networkConfig.Checked)
                args += "network ";
            if (globalConfig.Checked)
                args += "global ";
            if (userConfig.Checked)
                args += "user ";
            if (dirConfig.Checked)
                args += "directory ";
            if (snmpConfig.Checked)
                args += "snmp ";
            if (twofactorConfig.Checked)
                args += "2factor ";
            Process process = new Process();
            process.StartInfo.FileName = "restore_configuration.bat";
            process.StartInfo.Arguments = args;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = false;
            try
            {
                process.Start();
            }
            catch (Win32Exception w32e)
            {
                // Win32 error 2 (file not found) and 5 (access denied) get specific dialogs; any
                // other start failure returns without a message.
                if (w32e.NativeErrorCode == 2)
                {
                    new MessageDialog("Error", solmetix.Properties.Resources.CapRestoreCfgForm_FailedToFind_res_conf_bat, true, false).ShowDialog();
                }
                else if (w32e.NativeErrorCode == 5)
                {
                    new MessageDialog("Error", solmetix.Properties.Resources.CapRestoreCfgForm_Check_Permission_res_conf_bat, true, false).ShowDialog();
                }
                return;
            }
            // Blocks the UI thread until the script ends, so the form does not respond while the
            // restore runs.
            process.WaitForExit();
            // A non-zero exit code shows nothing, but the cleanup below still runs.
            if (process.ExitCode == 0)
            {
                MessageDialog m = new MessageDialog(solmetix.Properties.Resources.CapRestoreCfgForm_Res_Conf, solmetix.Properties.Resources.CapRestoreCfgForm_ResConf_Complete, true, true);
                m.ShowDialog();
            }
            
            // Removes the package copy (unless it was chosen in place) and every file a package
            // may hold; deletion errors are swallowed so one locked file does not stop the rest
            // silently.
            try
            {
                if (!packageInFolder && File.Exists(@".\" + fileName))
                    File.Delete(@".\" + fileName);
                if (File.Exists(@".\restore_configuration.bat"))
                    File.Delete(@".\restore_configuration.bat");
                if (File.Exists(@".\readme_for_Capture_n_Restore.txt"))
                    File.Delete(@".\readme_for_Capture_n_Restore.txt");
                if (File.Exists(@".\Restore_Network_Settings.xml"))
                    File.Delete(@".\Restore_Network_Settings.xml");
                if (File.Exists(@".\Restore_Global_Settings.xml"))
                    File.Delete(@".\Restore_Global_Settings.xml");
                if (File.Exists(@".\Restore_User_Settings.xml"))
                    File.Delete(@".\Restore_User_Settings.xml");
                if (File.Exists(@".\Restore_Directory_Settings.xml"))
                    File.Delete(@".\Restore_Directory_Settings.xml");
                if (File.Exists(@".\restore_Configuration.bat"))
                    File.Delete(@".\restore_Configuration.bat");
                if (File.Exists(@".\Restore_snmp_Settings.xml"))
                    File.Delete(@".\Restore_snmp_Settings.xml");
                if (File.Exists(@".\Restore_2factor_Settings.xml"))
                    File.Delete(@".\Restore_2factor_Settings.xml");
            }
            catch { }
          }
      }
   }
}
