namespace solmetix
{
    partial class GlobalConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalConfigForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.enable2Factor = new System.Windows.Forms.CheckBox();
            this.enableRBSU = new System.Windows.Forms.CheckBox();
            this.enableLightsOut = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.showIPinPOST = new System.Windows.Forms.CheckBox();
            this.enableRBSUlogin = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.keyboardModel = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.enable2Factor, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.enableRBSU, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.enableLightsOut, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.applyButton, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.showIPinPOST, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.enableRBSUlogin, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.keyboardModel, 1, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // enable2Factor
            // 
            resources.ApplyResources(this.enable2Factor, "enable2Factor");
            this.enable2Factor.Name = "enable2Factor";
            this.toolTip1.SetToolTip(this.enable2Factor, resources.GetString("enable2Factor.ToolTip"));
            this.enable2Factor.UseVisualStyleBackColor = true;
            this.enable2Factor.CheckedChanged += new System.EventHandler(this.enable2Factor_CheckedChanged);
            // 
            // enableRBSU
            // 
            resources.ApplyResources(this.enableRBSU, "enableRBSU");
            this.enableRBSU.Name = "enableRBSU";
            this.toolTip1.SetToolTip(this.enableRBSU, resources.GetString("enableRBSU.ToolTip"));
            this.enableRBSU.UseVisualStyleBackColor = true;
            // 
            // enableLightsOut
            // 
            resources.ApplyResources(this.enableLightsOut, "enableLightsOut");
            this.enableLightsOut.Name = "enableLightsOut";
            this.toolTip1.SetToolTip(this.enableLightsOut, resources.GetString("enableLightsOut.ToolTip"));
            this.enableLightsOut.UseVisualStyleBackColor = true;
            this.enableLightsOut.CheckedChanged += new System.EventHandler(this.enableLightsOut_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.toolTip1.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // showIPinPOST
            // 
            resources.ApplyResources(this.showIPinPOST, "showIPinPOST");
            this.showIPinPOST.Name = "showIPinPOST";
            this.toolTip1.SetToolTip(this.showIPinPOST, resources.GetString("showIPinPOST.ToolTip"));
            this.showIPinPOST.UseVisualStyleBackColor = true;
            // 
            // enableRBSUlogin
            // 
            resources.ApplyResources(this.enableRBSUlogin, "enableRBSUlogin");
            this.enableRBSUlogin.Name = "enableRBSUlogin";
            this.toolTip1.SetToolTip(this.enableRBSUlogin, resources.GetString("enableRBSUlogin.ToolTip"));
            this.enableRBSUlogin.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // keyboardModel
            // 
            this.keyboardModel.AllowDrop = true;
            this.keyboardModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keyboardModel.FormattingEnabled = true;
            this.keyboardModel.Items.AddRange(new object[] {
            resources.GetString("keyboardModel.Items"),
            resources.GetString("keyboardModel.Items1"),
            resources.GetString("keyboardModel.Items2"),
            resources.GetString("keyboardModel.Items3"),
            resources.GetString("keyboardModel.Items4"),
            resources.GetString("keyboardModel.Items5"),
            resources.GetString("keyboardModel.Items6"),
            resources.GetString("keyboardModel.Items7"),
            resources.GetString("keyboardModel.Items8"),
            resources.GetString("keyboardModel.Items9"),
            resources.GetString("keyboardModel.Items10"),
            resources.GetString("keyboardModel.Items11"),
            resources.GetString("keyboardModel.Items12"),
            resources.GetString("keyboardModel.Items13"),
            resources.GetString("keyboardModel.Items14"),
            resources.GetString("keyboardModel.Items15"),
            resources.GetString("keyboardModel.Items16")});
            resources.ApplyResources(this.keyboardModel, "keyboardModel");
            this.keyboardModel.Name = "keyboardModel";
            this.toolTip1.SetToolTip(this.keyboardModel, resources.GetString("keyboardModel.ToolTip"));
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // GlobalConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "GlobalConfigForm";
            this.Load += new System.EventHandler(this.GlobalConfigForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.CheckBox enableRBSU;
        public System.Windows.Forms.CheckBox enableLightsOut;
        public System.Windows.Forms.CheckBox showIPinPOST;
        public System.Windows.Forms.CheckBox enableRBSUlogin;
        public System.Windows.Forms.CheckBox enable2Factor;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox keyboardModel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
