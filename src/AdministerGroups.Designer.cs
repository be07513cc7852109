using System;

namespace solmetix
{
    partial class AdministerGroups : IloConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdministerGroups));
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label19 = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.grpList = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.grpSID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.privConfigureIlo = new System.Windows.Forms.CheckBox();
            this.privVirtualMedia = new System.Windows.Forms.CheckBox();
            this.privVirtualPower = new System.Windows.Forms.CheckBox();
            this.privRemoteConsole = new System.Windows.Forms.CheckBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblRemoteControlAccess = new System.Windows.Forms.Label();
            this.lblVirtualPower = new System.Windows.Forms.Label();
            this.lblVirtualMedia = new System.Windows.Forms.Label();
            this.lblConfigureIlo = new System.Windows.Forms.Label();
            this.privAdminUser = new System.Windows.Forms.CheckBox();
            this.lblAdminUsers = new System.Windows.Forms.Label();
            this.grpDN = new System.Windows.Forms.TextBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.panel4.SuspendLayout();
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
            this.splitContainer6.Panel1.Controls.Add(this.tableLayoutPanel9);
            this.splitContainer6.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer6_Panel1_Paint);
            // 
            // splitContainer6.Panel2
            // 
            resources.ApplyResources(this.splitContainer6.Panel2, "splitContainer6.Panel2");
            this.splitContainer6.Panel2.Controls.Add(this.tableLayoutPanel11);
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.grpList, 0, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // grpList
            // 
            resources.ApplyResources(this.grpList, "grpList");
            this.grpList.FormattingEnabled = true;
            this.grpList.Items.AddRange(new object[] {
            resources.GetString("grpList.Items"),
            resources.GetString("grpList.Items1"),
            resources.GetString("grpList.Items2"),
            resources.GetString("grpList.Items3"),
            resources.GetString("grpList.Items4"),
            resources.GetString("grpList.Items5")});
            this.grpList.Name = "grpList";
            this.grpList.SelectedIndexChanged += new System.EventHandler(this.grpList_SelectedIndexChanged);
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.grpSID, 1, 4);
            this.tableLayoutPanel11.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.privConfigureIlo, 1, 10);
            this.tableLayoutPanel11.Controls.Add(this.privVirtualMedia, 1, 9);
            this.tableLayoutPanel11.Controls.Add(this.privVirtualPower, 1, 8);
            this.tableLayoutPanel11.Controls.Add(this.privRemoteConsole, 1, 7);
            this.tableLayoutPanel11.Controls.Add(this.lblUserName, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.lblRemoteControlAccess, 0, 7);
            this.tableLayoutPanel11.Controls.Add(this.lblVirtualPower, 0, 8);
            this.tableLayoutPanel11.Controls.Add(this.lblVirtualMedia, 0, 9);
            this.tableLayoutPanel11.Controls.Add(this.lblConfigureIlo, 0, 10);
            this.tableLayoutPanel11.Controls.Add(this.privAdminUser, 1, 6);
            this.tableLayoutPanel11.Controls.Add(this.lblAdminUsers, 0, 6);
            this.tableLayoutPanel11.Controls.Add(this.grpDN, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.applyButton, 0, 11);
            this.tableLayoutPanel11.Controls.Add(this.closeButton, 1, 11);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel11_Paint);
            // 
            // grpSID
            // 
            resources.ApplyResources(this.grpSID, "grpSID");
            this.grpSID.Name = "grpSID";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // privConfigureIlo
            // 
            resources.ApplyResources(this.privConfigureIlo, "privConfigureIlo");
            this.privConfigureIlo.Name = "privConfigureIlo";
            this.privConfigureIlo.UseVisualStyleBackColor = true;
            // 
            // privVirtualMedia
            // 
            resources.ApplyResources(this.privVirtualMedia, "privVirtualMedia");
            this.privVirtualMedia.Name = "privVirtualMedia";
            this.privVirtualMedia.UseVisualStyleBackColor = true;
            // 
            // privVirtualPower
            // 
            resources.ApplyResources(this.privVirtualPower, "privVirtualPower");
            this.privVirtualPower.Name = "privVirtualPower";
            this.privVirtualPower.UseVisualStyleBackColor = true;
            // 
            // privRemoteConsole
            // 
            resources.ApplyResources(this.privRemoteConsole, "privRemoteConsole");
            this.privRemoteConsole.Name = "privRemoteConsole";
            this.privRemoteConsole.UseVisualStyleBackColor = true;
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Click += new System.EventHandler(this.lblUserName_Click);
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
            // privAdminUser
            // 
            resources.ApplyResources(this.privAdminUser, "privAdminUser");
            this.privAdminUser.Name = "privAdminUser";
            this.privAdminUser.UseVisualStyleBackColor = true;
            // 
            // lblAdminUsers
            // 
            resources.ApplyResources(this.lblAdminUsers, "lblAdminUsers");
            this.lblAdminUsers.Name = "lblAdminUsers";
            // 
            // grpDN
            // 
            resources.ApplyResources(this.grpDN, "grpDN");
            this.grpDN.Name = "grpDN";
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.toolTip1.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.toolTip1.SetToolTip(this.closeButton, resources.GetString("closeButton.ToolTip"));
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.splitContainer5);
            this.panel4.Name = "panel4";
            // 
            // AdministerGroups
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Name = "AdministerGroups";
            this.Load += new System.EventHandler(this.AdministerGroups_Load);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        public System.Windows.Forms.ListBox grpList;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        public System.Windows.Forms.CheckBox privConfigureIlo;
        public System.Windows.Forms.CheckBox privVirtualMedia;
        public System.Windows.Forms.CheckBox privVirtualPower;
        public System.Windows.Forms.CheckBox privRemoteConsole;
        public System.Windows.Forms.Label lblUserName;
        public System.Windows.Forms.Label lblAdminUsers;
        public System.Windows.Forms.Label lblRemoteControlAccess;
        public System.Windows.Forms.Label lblVirtualPower;
        public System.Windows.Forms.Label lblVirtualMedia;
        public System.Windows.Forms.Label lblConfigureIlo;
        public System.Windows.Forms.TextBox grpDN;
        public System.Windows.Forms.CheckBox privAdminUser;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.TextBox grpSID;
        public System.Windows.Forms.Label label1;
        public String xmlInput;
        public String xmlOutput;
        public String xmlError;
        public String xmlLogFile;
    }
}
