/*
 * Manages the accounts on a management processor by exchanging XML request and reply files with an
 * external command-line tool. Every request follows the same steps: xmlWriter writes the request,
 * a new ExecuteTorritoCLI runs it, and only an exit code of 0 leads to loading xmlLogFile and
 * reading elements such as GET_USER or MIN_PASSWORD. Each call reuses the same four file paths, so
 * each reply must be parsed before the next request is written. Selecting a list entry loads that
 * user's details through showDetails, the Add and Edit buttons unlock the fields, and Apply
 * validates them before DoOnContinue sends a create or modify request and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Management;

namespace solmetix
{
    /// <summary>
    /// Account form. It builds each request through xmlWriter, runs the local CLI through
    /// ExecuteTorritoCLI and parses the reply from xmlLogFile. The device, not this list, holds the
    /// accounts, so most actions end by reloading through updateFrame.
    /// </summary>
    public class UserAccntsForm : IloConfigForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.ListBox userList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        public System.Windows.Forms.CheckBox privConfigureIlo;
        public System.Windows.Forms.CheckBox privVirtualMedia;
        public System.Windows.Forms.CheckBox privVirtualPower;
        public System.Windows.Forms.CheckBox privRemoteConsole;
        public System.Windows.Forms.TextBox confirmPassword;
        public System.Windows.Forms.TextBox password;
        public System.Windows.Forms.TextBox userLogin;
        public System.Windows.Forms.Label lblUserName;
        public System.Windows.Forms.Label lblUserLogin;
        public System.Windows.Forms.Label lblPassword;
        public System.Windows.Forms.Label lblConfirmPassword;
        public System.Windows.Forms.Label lblAdminUsers;
        public System.Windows.Forms.Label lblRemoteControlAccess;
        public System.Windows.Forms.Label lblVirtualPower;
        public System.Windows.Forms.Label lblVirtualMedia;
        public System.Windows.Forms.Label lblConfigureIlo;
        public System.Windows.Forms.TextBox userName;
        public System.Windows.Forms.CheckBox privAdminUser;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.ToolTip userTT;
        private System.Windows.Forms.Button editButton;
        /// <summary>
        /// Password-change switch. When ticked it enables the password boxes and turns on the
        /// minimum-length check in applyButton_Click; add mode ticks it and hides it so a new
        /// account always needs a password.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text, sizes and positions of the controls come from the form's resource file. Each
        /// string passed to ApplyResources or GetString must match a key in that file. Layout is
        /// suspended while the controls are nested and resumed at the end, so the tables are laid
        /// out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAccntsForm));
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label19 = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.label21 = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.addButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.userList = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.privConfigureIlo = new System.Windows.Forms.CheckBox();
            this.privVirtualMedia = new System.Windows.Forms.CheckBox();
            this.privVirtualPower = new System.Windows.Forms.CheckBox();
            this.privRemoteConsole = new System.Windows.Forms.CheckBox();
            this.confirmPassword = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.userLogin = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserLogin = new System.Windows.Forms.Label();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.lblAdminUsers = new System.Windows.Forms.Label();
            this.lblRemoteControlAccess = new System.Windows.Forms.Label();
            this.lblVirtualPower = new System.Windows.Forms.Label();
            this.lblVirtualMedia = new System.Windows.Forms.Label();
            this.lblConfigureIlo = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.TextBox();
            this.privAdminUser = new System.Windows.Forms.CheckBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.userTT = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer5
            // 
            resources.ApplyResources(this.splitContainer5, "splitContainer5");
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.label19);
            // 
            // splitContainer5.Panel2
            // 
            resources.ApplyResources(this.splitContainer5.Panel2, "splitContainer5.Panel2");
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.label21);
            this.splitContainer6.Panel1.Controls.Add(this.tableLayoutPanel9);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.tableLayoutPanel11);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.userList, 0, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.addButton, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.deleteButton, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.editButton, 0, 1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel10_Paint);
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.userTT.SetToolTip(this.addButton, resources.GetString("addButton.ToolTip"));
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.userTT.SetToolTip(this.deleteButton, resources.GetString("deleteButton.ToolTip"));
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // editButton
            // 
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Name = "editButton";
            this.userTT.SetToolTip(this.editButton, resources.GetString("editButton.ToolTip"));
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // userList
            // 
            resources.ApplyResources(this.userList, "userList");
            this.userList.FormattingEnabled = true;
            this.userList.Name = "userList";
            this.userList.SelectedIndexChanged += new System.EventHandler(this.userList_SelectedIndexChanged);
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.privConfigureIlo, 1, 9);
            this.tableLayoutPanel11.Controls.Add(this.privVirtualMedia, 1, 8);
            this.tableLayoutPanel11.Controls.Add(this.privVirtualPower, 1, 7);
            this.tableLayoutPanel11.Controls.Add(this.privRemoteConsole, 1, 6);
            this.tableLayoutPanel11.Controls.Add(this.confirmPassword, 1, 4);
            this.tableLayoutPanel11.Controls.Add(this.password, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.userLogin, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblUserName, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.lblUserLogin, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblConfirmPassword, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.lblAdminUsers, 0, 5);
            this.tableLayoutPanel11.Controls.Add(this.lblRemoteControlAccess, 0, 6);
            this.tableLayoutPanel11.Controls.Add(this.lblVirtualPower, 0, 7);
            this.tableLayoutPanel11.Controls.Add(this.lblVirtualMedia, 0, 8);
            this.tableLayoutPanel11.Controls.Add(this.lblConfigureIlo, 0, 9);
            this.tableLayoutPanel11.Controls.Add(this.userName, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.privAdminUser, 1, 5);
            this.tableLayoutPanel11.Controls.Add(this.applyButton, 1, 10);
            this.tableLayoutPanel11.Controls.Add(this.lblPassword, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.checkBox1, 0, 2);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // privConfigureIlo
            // 
            resources.ApplyResources(this.privConfigureIlo, "privConfigureIlo");
            this.privConfigureIlo.Name = "privConfigureIlo";
            this.userTT.SetToolTip(this.privConfigureIlo, resources.GetString("privConfigureIlo.ToolTip"));
            this.privConfigureIlo.UseVisualStyleBackColor = true;
            // 
            // privVirtualMedia
            // 
            resources.ApplyResources(this.privVirtualMedia, "privVirtualMedia");
            this.privVirtualMedia.Name = "privVirtualMedia";
            this.userTT.SetToolTip(this.privVirtualMedia, resources.GetString("privVirtualMedia.ToolTip"));
            this.privVirtualMedia.UseVisualStyleBackColor = true;
            // 
            // privVirtualPower
            // 
            resources.ApplyResources(this.privVirtualPower, "privVirtualPower");
            this.privVirtualPower.Name = "privVirtualPower";
            this.userTT.SetToolTip(this.privVirtualPower, resources.GetString("privVirtualPower.ToolTip"));
            this.privVirtualPower.UseVisualStyleBackColor = true;
            // 
            // privRemoteConsole
            // 
            resources.ApplyResources(this.privRemoteConsole, "privRemoteConsole");
            this.privRemoteConsole.Name = "privRemoteConsole";
            this.userTT.SetToolTip(this.privRemoteConsole, resources.GetString("privRemoteConsole.ToolTip"));
            this.privRemoteConsole.UseVisualStyleBackColor = true;
            // 
            // confirmPassword
            // 
            resources.ApplyResources(this.confirmPassword, "confirmPassword");
            this.confirmPassword.Name = "confirmPassword";
            this.confirmPassword.UseSystemPasswordChar = true;
            // 
            // password
            // 
            resources.ApplyResources(this.password, "password");
            this.password.Name = "password";
            this.password.UseSystemPasswordChar = true;
            // 
            // userLogin
            // 
            resources.ApplyResources(this.userLogin, "userLogin");
            this.userLogin.Name = "userLogin";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // lblUserLogin
            // 
            resources.ApplyResources(this.lblUserLogin, "lblUserLogin");
            this.lblUserLogin.Name = "lblUserLogin";
            // 
            // lblConfirmPassword
            // 
            resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            // 
            // lblAdminUsers
            // 
            resources.ApplyResources(this.lblAdminUsers, "lblAdminUsers");
            this.lblAdminUsers.Name = "lblAdminUsers";
            // 
            // lblRemoteControlAccess
            // 
            resources.ApplyResources(this.lblRemoteControlAccess, "lblRemoteControlAccess");
            this.lblRemoteControlAccess.Name = "lblRemoteControlAccess";
            // 
            // lblVirtualPower
            // 
            resources.ApplyResources(this.lblVirtualPower, "lblVirtualPower");
            this.lblVirtualPower.Name = "lblVirtualPower";
            // 
            // lblVirtualMedia
            // 
            resources.ApplyResources(this.lblVirtualMedia, "lblVirtualMedia");
            this.lblVirtualMedia.Name = "lblVirtualMedia";
            // 
            // lblConfigureIlo
            // 
            resources.ApplyResources(this.lblConfigureIlo, "lblConfigureIlo");
            this.lblConfigureIlo.Name = "lblConfigureIlo";
            // 
            // userName
            // 
            resources.ApplyResources(this.userName, "userName");
            this.userName.Name = "userName";
            // 
            // privAdminUser
            // 
            resources.ApplyResources(this.privAdminUser, "privAdminUser");
            this.privAdminUser.Name = "privAdminUser";
            this.userTT.SetToolTip(this.privAdminUser, resources.GetString("privAdminUser.ToolTip"));
            this.privAdminUser.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.userTT.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.userTT.SetToolTip(this.checkBox1, resources.GetString("checkBox1.ToolTip"));
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.splitContainer5);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.listBox1, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // listBox1
            // 
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.button6, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.button5, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.button7, 0, 2);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.panel4);
            this.Name = "UserAccntsForm";
            this.Load += new System.EventHandler(this.UserAccntsForm_Load);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Leaves all four file paths null. They must be assigned through the public fields before
        /// any action sends a request, because every CLI run and every doc.Load uses them.
        /// </summary>
        public UserAccntsForm(CreateRIBCL writeXML, LOM mproc)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
            xmlLogFile = null;
            xmlInput = null;
            xmlOutput = null; xmlError = null;
        }
        /// <summary>
        /// Takes the request, output, error and reply-log paths that every ExecuteTorritoCLI run
        /// and reply parse in this form will use.
        /// </summary>
        public UserAccntsForm(CreateRIBCL writeXML, LOM mproc, string logFilePar, string xmlInputPar, string xmlOutputPar, string xmlErrorPar)
        {
            InitializeComponent();
            xmlWriter = writeXML;
            mp = mproc;
            xmlLogFile = logFilePar; xmlInput = xmlInputPar; xmlOutput = xmlOutputPar; xmlError = xmlErrorPar;
        }
        /// <summary>
        /// Chooses the branch in DoOnContinue: true after addButton_Click, false after
        /// editButton_Click or after a list entry is selected.
        /// </summary>
        public bool addUser;
        public string xmlInput, xmlOutput, xmlError, xmlLogFile;
        /// <summary>
        /// Rebuilds userList from a fresh get-all-users request. Selecting the first entry raises
        /// userList_SelectedIndexChanged, which fills the detail fields through showDetails.
        /// Example: a reply with three GET_USER elements, one with an empty USER_LOGIN, gives two
        /// entries, and the first is shown.
        /// </summary>
        public void updateFrame(LOM mpproc)
        {
            // Clearing msgDialog lets a new error from this request be shown even if an earlier
            // dialog was left over.
            msgDialog = null;
            userList.Items.Clear();

            xmlWriter.createGetAllUsersXML();
               ExecuteTorritoCLI getAllUsersExec = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            int returnState = getAllUsersExec.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);

            if (returnState.Equals(0))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the loader does not fetch external DTDs or entities that the
                // reply file may reference.
                doc.XmlResolver = null;
                doc.Load(xmlLogFile);

                XmlNodeList usersList = doc.GetElementsByTagName("GET_USER");
                int count = usersList.Count;

                string login;
                for (int i = 0; i < count; i++)
                {
                    login = usersList[i].Attributes.GetNamedItem("USER_LOGIN").Value;

                    // Entries with an empty login are skipped, so the list can be shorter than the
                    // number of GET_USER elements.
                    if (login != null && login.Length > 0)
                    {
                        userList.Items.Add(login);
                    }
                }

                if (userList.Items.Count > 0)
                {
                    // there are items in the list, so select the first one
                    userList.SetSelected(0, true);
                }
            }
            else if (returnState.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
            {
                torritoCLIPresent = false;
            }
            else
            {
                // Builds an error dialog only when none is pending, so one failure does not stack
                // dialogs.
                if(msgDialog == null)
                    msgDialog = getAllUsersExec.HandleTorritoCliError(returnState, xmlOutput, xmlError, msgDialog);
            }
            // Shows the form first, then raises any pending error dialog above it.
            this.Show();
            putMsgDialogOnFocus();
        }

        /// <summary>
        /// Sends two requests in a fixed order. The global-settings request comes first to read
        /// MIN_PASSWORD, then the single-user request. Both replies land in xmlLogFile, so the
        /// first must be parsed before the second is written. The method always ends with every
        /// field locked for viewing.
        /// </summary>
        public void showDetails(string user)
        {
            xmlWriter.createGetGlobalXML();
            ExecuteTorritoCLI detailsExec = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            int returnState = detailsExec.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);

            if (returnState.Equals(0))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlLogFile);

                // MinPasswordLen keeps its previous value when this request fails. A VALUE that is
                // not numeric makes Convert.ToInt32 throw.
                MinPasswordLen = Convert.ToInt32(doc.GetElementsByTagName("MIN_PASSWORD")[0].Attributes.GetNamedItem("VALUE").Value);
            }

            xmlWriter.createGetUserXML(user);
            detailsExec = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            returnState = detailsExec.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);

            if (returnState.Equals(0))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlLogFile);

                // The login comes from the argument, not the reply. The password boxes are emptied
                // because they are never filled from the device.
                userLogin.Text = user;
                userName.Text = doc.GetElementsByTagName("GET_USER")[0].Attributes.GetNamedItem("USER_NAME").Value;
                password.Text = "";
                confirmPassword.Text = "";
                string privValue = doc.GetElementsByTagName("GET_USER")[0].Attributes.GetNamedItem("ADMIN_PRIV").Value;
                

                // The match is exact and case-sensitive. "Y" or "Yes" ticks the box and "N" or
                // "No" clears it, while any other value such as "yes" leaves it as it was,
                // possibly still showing the previous user's setting.
                switch (privValue)
                {
                                case "Y":
                    case "Yes":  privAdminUser.Checked = true;
                        break;
                    case "N":
                        case "No":
                        privAdminUser.Checked = false;
                        break;
                    default:
                        break;
                }

                // Same mapping as above, from REMOTE_CONS_PRIV to privRemoteConsole.
                privValue = doc.GetElementsByTagName("GET_USER")[0].Attributes.GetNamedItem("REMOTE_CONS_PRIV").Value;
                switch (privValue)
                {
                    
                    case "Y":
                    case "Yes": privRemoteConsole.Checked = true;
                        break;
                    case "N":
                    case "No":
                        privRemoteConsole.Checked = false;
                        break;
                    default:
                        break;
                }

                // RESET_SERVER_PRIV drives privVirtualPower with the same Y/Yes/N/No rule.
                privValue = doc.GetElementsByTagName("GET_USER")[0].Attributes.GetNamedItem("RESET_SERVER_PRIV").Value;
                switch (privValue)
                {
                    case "Y":
                    case "Yes": privVirtualPower.Checked = true;
                        break;
                    case "N":
                    case "No":
                        privVirtualPower.Checked = false;
                        break;
                    default:
                        break;
                }

                // VIRTUAL_MEDIA_PRIV drives privVirtualMedia with the same rule.
                privValue = doc.GetElementsByTagName("GET_USER")[0].Attributes.GetNamedItem("VIRTUAL_MEDIA_PRIV").Value;
                switch (privValue)
                {
                    
                    case "Y":
                    case "Yes": privVirtualMedia.Checked = true;
                        break;
                    case "N":
                    case "No":
                        privVirtualMedia.Checked = false;
                        break;
                    default:
                        break;
                }

                // CONFIG_ILO_PRIV drives privConfigureIlo with the same rule.
                privValue = doc.GetElementsByTagName("GET_USER")[0].Attributes.GetNamedItem("CONFIG_ILO_PRIV").Value;
                switch (privValue)
                {
                    case "Y":
                    case "Yes": privConfigureIlo.Checked = true;
                        break;
                    case "N":
                    case "No":
                        privConfigureIlo.Checked = false;
                        break;
                    default:
                        break;
                }

            }
            else if (returnState.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
            {
                torritoCLIPresent = false;
            }
            else
            {
                if (msgDialog == null)
                    msgDialog = detailsExec.HandleTorritoCliError(returnState, xmlOutput, xmlError, msgDialog);
            }

            // The chained assignment sets every listed property to false, whether or not the
            // requests succeeded. The checkbox is unticked and hidden, and every input and Apply
            // are locked until Add or Edit is pressed.
            checkBox1.Checked = checkBox1.Visible = checkBox1.Enabled = userName.Enabled = userLogin.Enabled = password.Enabled = confirmPassword.Enabled = privAdminUser.Enabled = privConfigureIlo.Enabled = privRemoteConsole.Enabled = privVirtualMedia.Enabled = privVirtualPower.Enabled = applyButton.Enabled = false;
        }

        /// <summary>
        /// Enters add mode. Ticking checkBox1 while it is hidden forces a password and the length
        /// check in applyButton_Click.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            userName.Enabled = userLogin.Enabled = password.Enabled = confirmPassword.Enabled = privAdminUser.Enabled = privConfigureIlo.Enabled = privRemoteConsole.Enabled = privVirtualMedia.Enabled = privVirtualPower.Enabled = applyButton.Enabled = true;
            userName.Text = "";
            userLogin.Text = "";
            password.Text = "";
            confirmPassword.Text = "";
            checkBox1.Enabled = false;
            checkBox1.Visible = false;
            checkBox1.Checked = true;

            privAdminUser.Checked = false;
            privConfigureIlo.Checked = false;
            privVirtualMedia.Checked = false;
            privVirtualPower.Checked = false;
            privRemoteConsole.Checked = false;
            userName.Focus();
            // addUser is set before the selection is cleared. userList_SelectedIndexChanged resets
            // addUser only when an entry is selected, so the -1 selection below keeps add mode.
            addUser = true;
            userList.SelectedIndex = -1;
        }

          /// <summary>
          /// Enters edit mode for the selected user. The password boxes stay locked until checkBox1
          /// is ticked, so by default the password is left out of the length check.
          /// </summary>
          private void editButton_Click(object sender, EventArgs e)
        {
            if (userList.SelectedIndex < 0)
                return;
            userName.Enabled = userLogin.Enabled =  privAdminUser.Enabled = privConfigureIlo.Enabled = privRemoteConsole.Enabled = privVirtualMedia.Enabled = privVirtualPower.Enabled = applyButton.Enabled = true;
            addUser = false;
            checkBox1.Enabled = true;
            checkBox1.Visible = true;
            password.Text = "";
            confirmPassword.Text = "";
            userName.Focus();
            // Keeps the login as it was before editing so the modify request can target the
            // account even if the login box is changed.
            userLogintobeModified = userLogin.Text;
        }
        /// <summary>
        /// Login captured by editButton_Click and passed to createModUserXML as the account to
        /// modify.
        /// </summary>
        private string userLogintobeModified;
        /// <summary>
        /// Deletes the selected account after confirmation. Whatever the outcome, the tail of the
        /// method either reselects the first entry, which reloads its details, or clears and locks
        /// every field when the list is empty.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (userList.SelectedIndex >= 0)
            {
                // The prompt is the resource text followed by the login and a closing quote.
                // Answering No returns before any request is sent.
                if (MessageBox.Show(solmetix.Properties.Resources.UserAccntsForm_DeleteUser_Desc + userList.SelectedItem.ToString() + "'?", solmetix.Properties.Resources.UserAccntsForm_ConfirmDeletion, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                xmlWriter.createDeleteUserXML(userList.SelectedItem.ToString());

                ExecuteTorritoCLI deleteUserExec = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
                int returnState = deleteUserExec.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);

                if (returnState.Equals(0))
                {
                    MessageBox.Show(solmetix.Properties.Resources.UserAccntsForm_UserDeletedSuccess);

                    // Only the local entry is removed here, without a full reload. The selection
                    // check below loads details only if an entry is still selected.
                    userList.Items.Remove(userList.SelectedItem);
                    if (userList.SelectedIndex >= 0)
                    {
                        showDetails(userList.SelectedItem.ToString());
                    }
                    this.Show();
                    putMsgDialogOnFocus();
                }
                else if (returnState.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                {
                    torritoCLIPresent = false;
                }
                else
                {
                    if (msgDialog == null)
                    {
                        msgDialog = deleteUserExec.HandleTorritoCliError(returnState, xmlOutput, xmlError, msgDialog);
                        this.Show();
                        putMsgDialogOnFocus();
                    }
                }
            }

            // Also runs when nothing was selected or the request failed, so the view is always
            // brought back to a consistent state.
            if (userList.Items.Count > 0)
            {
                // there are items in the list, so select the first one
                userList.SetSelected(0, true);
            }
            else
            {
                userName.Text = "";
                userLogin.Text = "";
                password.Text = "";
                confirmPassword.Text = "";
                userName.Enabled = false;
                userLogin.Enabled = false;
                password.Enabled = false;
                confirmPassword.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Visible = false;
                privAdminUser.Checked = false;
                privConfigureIlo.Checked = false;
                privVirtualMedia.Checked = false;
                privVirtualPower.Checked = false;
                privRemoteConsole.Checked = false;
                privAdminUser.Enabled = false;
                privConfigureIlo.Enabled =false;
                privVirtualMedia.Enabled = false;
                privVirtualPower.Enabled = false;
                privRemoteConsole.Enabled = false;
                applyButton.Enabled = false;
            }
        }

        /// <summary>
        /// Minimum password length read from MIN_PASSWORD by showDetails. It is 0 until a read
        /// succeeds and keeps its last value if a later read fails.
        /// </summary>
        private int MinPasswordLen;

        /// <summary>
        /// Runs the checks in order and returns on the first failure without sending anything.
        /// Failed password checks also clear both password boxes.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (userName.Text.Trim().Equals(""))
            {
                MessageDialog md1 = new MessageDialog("Note", solmetix.Properties.Resources.UserAccntsForm_UserNameCannotEmpty, true, false);
                md1.ShowDialog();
                return;
            }
            if (userLogin.Text.Trim().Equals(""))
            {
                MessageDialog md1 = new MessageDialog("Note", solmetix.Properties.Resources.UserAccntsForm_UserLoginNameCannotEmpty, true, false);
                md1.ShowDialog();
                return;
            }
            // Rejects leading whitespace only. For example " abc" trims to length 3, which is less
            // than 4, so it is refused, while trailing spaces pass.
            if (password.Text.TrimStart().Length < password.Text.Length)
            {
                MessageDialog md1 = new MessageDialog("Note", solmetix.Properties.Resources.UserAccntsForm_PasswordNoLeadingSpaces, true, false);
                md1.ShowDialog();
                password.Text = "";
                confirmPassword.Text = "";
                return;
            }
            // Two empty boxes match, so an edit with checkBox1 unticked passes this check.
            if (!password.Text.Equals(confirmPassword.Text))
            {
                MessageDialog md1 = new MessageDialog("Note", solmetix.Properties.Resources.UserAccntsForm_PasswordNotMatch, true, false);
                md1.ShowDialog();
                password.Text = "";
                confirmPassword.Text = "";
                return;
            }
            // Applies only when checkBox1 is ticked, which is always true in add mode. Example:
            // with MinPasswordLen 8, "secret1" (length 7) is refused and the message ends with 8.
            if (checkBox1.Checked && password.Text.Length < MinPasswordLen)
            {
                System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.UserAccntsForm_PasswordLengthAdd + MinPasswordLen, "");
                password.Text = "";
                confirmPassword.Text = "";
                return;
            }
            // Only a warning. A trimmed login longer than 16 characters still goes on to
            // DoOnContinue.
            if (userLogin.Text.Trim().Length > 16)
            {
                System.Windows.Forms.MessageBox.Show(solmetix.Properties.Resources.UserAccntsForm_UserLoginNameLengthRestriction, "Caution");
            }
             DoOnContinue();
        }

        /// <summary>
        /// Sends the create or modify request chosen by addUser and then rebuilds the list from the
        /// device. updateFrame runs once after every add attempt and a second time when the add
        /// succeeded, and each run clears and reloads userList.
        /// </summary>
        public override void DoOnContinue()
        {
            if (addUser)
            {
                xmlWriter.createAddUserXML(this);

                ExecuteTorritoCLI createUserExec = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
                int returnState = createUserExec.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);

                if (returnState.Equals(0))
                {
                    MessageBox.Show(solmetix.Properties.Resources.UserAccntsForm_UserAddedSuccess);
                    msgDialog = null;
                    // The new login is added locally, but the reload below replaces the whole list
                    // with the device's accounts.
                    userList.Items.Add(userLogin.Text);

                    if (userList.SelectedIndex >= 0)
                    {
                        showDetails(userList.SelectedItem.ToString());
                    }
                    this.Show();
                    putMsgDialogOnFocus();
                }
                else if (returnState.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                {
                    // Return state 25 clears torritoCLIPresent instead of showing an error dialog.
                    // The other handlers do the same.
                    torritoCLIPresent = false;
                }
                else
                {
                    // Unlike updateFrame, this branch replaces msgDialog even when one is already
                    // pending.
                    msgDialog = createUserExec.HandleTorritoCliError(returnState, xmlOutput, xmlError, msgDialog);
                }
                putMsgDialogOnFocus();
                updateFrame(this.mp);
                if (returnState.Equals(0))
                {
                    updateFrame(this.mp);
                }
            }
            else
            {
                // The index is saved before the request so the edited entry can be selected again
                // afterwards.
                int tempInd = userList.SelectedIndex;
                xmlWriter.createModUserXML(this, userLogintobeModified);
                ExecuteTorritoCLI modUserExec = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
                int returnState = modUserExec.ExecuteUtility(xmlInput, xmlOutput, xmlError, msgDialog, null);

                if (returnState.Equals(0))
                {
                    MessageBox.Show(solmetix.Properties.Resources.UserAccntsForm_SettingsModSuccess);
                    msgDialog = null;
                }
                else if (returnState.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                {
                    torritoCLIPresent = false;
                }
                else
                {
                    msgDialog = modUserExec.HandleTorritoCliError(returnState, xmlOutput, xmlError, msgDialog);
                }

                // Restoring the index raises userList_SelectedIndexChanged, which reloads the
                // edited user from the device. updateFrame then rebuilds the list and selects the
                // first entry.
                userList.SelectedIndex = tempInd;
                putMsgDialogOnFocus();
                updateFrame(this.mp);
            }
           
        }

        /// <summary>
        /// Loads the account list when the form first loads.
        /// </summary>
        private void UserAccntsForm_Load(object sender, EventArgs e)
        {
            updateFrame(this.mp);
        }

        /// <summary>
        /// Drives the detail view. A valid selection loads that user and leaves add mode. A -1
        /// selection only empties the fields and ticks, leaving addUser and the enabled states
        /// unchanged.
        /// </summary>
        private void userList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting msgDialog lets showDetails report a new error for this selection.
            msgDialog = null;
            if (userList.SelectedIndex >= 0)
            {
                showDetails(userList.SelectedItem.ToString());
                addUser = false;
            }
            else
            {
                userName.Text = "";
                userLogin.Text = "";
                password.Text = "";
                confirmPassword.Text = "";
                privAdminUser.Checked = false;
                privConfigureIlo.Checked = false;
                privVirtualMedia.Checked = false;
                privVirtualPower.Checked = false;
                privRemoteConsole.Checked = false;
            }
            this.Show();
            putMsgDialogOnFocus();
        }

        /// <summary>
        /// Empty handler wired to the Paint event of the Add/Edit/Delete button table.
        /// </summary>
        private void tableLayoutPanel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolTip2_Popup(object sender, PopupEventArgs e)
        {

        }

        


        /// <summary>
        /// Both branches empty the password boxes, so ticking or unticking always discards any
        /// typed password. Only whether the boxes are enabled differs.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                password.Enabled = confirmPassword.Enabled = true;
                password.Text = "";
                confirmPassword.Text = "";
            }
            else
            {
                password.Enabled = confirmPassword.Enabled = false;
                password.Text = "";
                confirmPassword.Text= "";
            }
        }
      
        
       
    }
}
