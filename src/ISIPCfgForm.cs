/*
 * Reads and edits a per-bay static IP setting by running an external command-line utility that
 * exchanges XML files. When the form loads, updateFrame has xmlWriter build a rack-info request
 * and runs the utility. If the reported bay is not "1", it disables every input. It then builds a
 * get request, runs the utility again and fills the address boxes and sixteen bay check boxes from
 * the log file. apply_Click checks each non-blank address field, then DoOnContinue writes a modify
 * request from the form, runs the utility, reports the outcome and calls updateFrame again. Every
 * run shares the same four file paths, so the log file reflects only the latest successful run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using solmetix.Properties;
using System.Net;

namespace solmetix
{
    /// <summary>
    /// Builds on IloConfigForm, which supplies xmlWriter, mp, msgDialog, torritoCLIPresent and
    /// putMsgDialogOnFocus. Both updateFrame and DoOnContinue rely on those members.
    /// </summary>
    public class ISIPCfgForm: IloConfigForm
    {
        private Button applyButton;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        /// <summary>
        /// The editable text boxes and check boxes are public. DoOnContinue passes this form
        /// instance to xmlWriter.createModISIPXML, so these controls can be reached from there.
        /// </summary>
        public TextBox subnetMask;
        private Label label11;
        private Label label12;
        private Label label13;
        /// <summary>
        /// First address of the bay range; its lost-focus handler recomputes endIPAddress from it.
        /// </summary>
        public TextBox startIPAddress;
        public TextBox secDNSsrv;
        public TextBox terDNSsrv;
        public TextBox primWINSsrv;
        public TextBox secWINSsrv;
        private Label label4;
        public TextBox gatewayIP;
        private Label label14;
        public TextBox domainName;
        private Label label5;
        public TextBox primDNSsrv;
        private Label label20;
        private Label label17;
        private Label label18;
        private Label label21;
        private Label label15;
        private Button apply;
        private Label label19;
        public TextBox route3Gateway;
        private Label label16;
        private TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Each bay check box mirrors one bit of the BAY_ENABLE mask: bayN is bit N-1, so bay1 is 1
        /// and bay16 is 32768.
        /// </summary>
        public CheckBox bay16;
        public CheckBox bay15;
        public CheckBox bay14;
        public CheckBox bay13;
        public CheckBox bay12;
        public CheckBox bay11;
        public CheckBox bay10;
        public CheckBox bay9;
        public CheckBox bay8;
        public CheckBox bay6;
        public CheckBox bay5;
        public CheckBox bay4;
        public CheckBox bay3;
        public CheckBox bay2;
        public CheckBox bay1;
        public CheckBox bay7;
        public TextBox route2Gateway;
        public TextBox route3IP;
        public TextBox route2IP;
        public TextBox route1Gateway;
        public TextBox route1IP;
        private ToolTip toolTip1;
        /// <summary>
        /// A Label rather than a TextBox, so the end address is display-only and is always derived
        /// as start plus 15 in the last octet.
        /// </summary>
        private Label endIPAddress;
        private SplitContainer splitContainer2;
        private Label label1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox grpDHCP;
        /// <summary>
        /// This pair sits in grpDHCP, so checking one clears the other; nothing in this class reads
        /// or sets them.
        /// </summary>
        public RadioButton DHCPdisable;
        public RadioButton DHCPenable;
        /// <summary>
        /// Owns toolTip1, which is created with this container, so Dispose releases the tooltip
        /// through it.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Child controls are released by base.Dispose; only the component container needs
            // freeing here, and only when called from Dispose() rather than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ISIPCfgForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.subnetMask = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.startIPAddress = new System.Windows.Forms.TextBox();
            this.secDNSsrv = new System.Windows.Forms.TextBox();
            this.terDNSsrv = new System.Windows.Forms.TextBox();
            this.primWINSsrv = new System.Windows.Forms.TextBox();
            this.secWINSsrv = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gatewayIP = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.domainName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.primDNSsrv = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.apply = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.route3Gateway = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.bay16 = new System.Windows.Forms.CheckBox();
            this.bay15 = new System.Windows.Forms.CheckBox();
            this.bay14 = new System.Windows.Forms.CheckBox();
            this.bay13 = new System.Windows.Forms.CheckBox();
            this.bay12 = new System.Windows.Forms.CheckBox();
            this.bay11 = new System.Windows.Forms.CheckBox();
            this.bay10 = new System.Windows.Forms.CheckBox();
            this.bay9 = new System.Windows.Forms.CheckBox();
            this.bay8 = new System.Windows.Forms.CheckBox();
            this.bay6 = new System.Windows.Forms.CheckBox();
            this.bay5 = new System.Windows.Forms.CheckBox();
            this.bay4 = new System.Windows.Forms.CheckBox();
            this.bay3 = new System.Windows.Forms.CheckBox();
            this.bay2 = new System.Windows.Forms.CheckBox();
            this.bay1 = new System.Windows.Forms.CheckBox();
            this.bay7 = new System.Windows.Forms.CheckBox();
            this.route2Gateway = new System.Windows.Forms.TextBox();
            this.route3IP = new System.Windows.Forms.TextBox();
            this.route2IP = new System.Windows.Forms.TextBox();
            this.route1Gateway = new System.Windows.Forms.TextBox();
            this.route1IP = new System.Windows.Forms.TextBox();
            this.endIPAddress = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpDHCP = new System.Windows.Forms.GroupBox();
            this.DHCPdisable = new System.Windows.Forms.RadioButton();
            this.DHCPenable = new System.Windows.Forms.RadioButton();
            this.applyButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpDHCP.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 12);
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 10);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.subnetMask, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.startIPAddress, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.secDNSsrv, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.terDNSsrv, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.primWINSsrv, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.secWINSsrv, 1, 12);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.gatewayIP, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.domainName, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.primDNSsrv, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.label20, 0, 13);
            this.tableLayoutPanel2.Controls.Add(this.label17, 0, 14);
            this.tableLayoutPanel2.Controls.Add(this.label18, 0, 15);
            this.tableLayoutPanel2.Controls.Add(this.label21, 0, 16);
            this.tableLayoutPanel2.Controls.Add(this.label15, 0, 17);
            this.tableLayoutPanel2.Controls.Add(this.apply, 1, 25);
            this.tableLayoutPanel2.Controls.Add(this.label19, 0, 18);
            this.tableLayoutPanel2.Controls.Add(this.route3Gateway, 1, 18);
            this.tableLayoutPanel2.Controls.Add(this.label16, 0, 21);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 23);
            this.tableLayoutPanel2.Controls.Add(this.route2Gateway, 1, 16);
            this.tableLayoutPanel2.Controls.Add(this.route3IP, 1, 17);
            this.tableLayoutPanel2.Controls.Add(this.route2IP, 1, 15);
            this.tableLayoutPanel2.Controls.Add(this.route1Gateway, 1, 14);
            this.tableLayoutPanel2.Controls.Add(this.route1IP, 1, 13);
            this.tableLayoutPanel2.Controls.Add(this.endIPAddress, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            // subnetMask
            // 
            resources.ApplyResources(this.subnetMask, "subnetMask");
            this.subnetMask.Name = "subnetMask";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // startIPAddress
            // 
            resources.ApplyResources(this.startIPAddress, "startIPAddress");
            this.startIPAddress.Name = "startIPAddress";
            this.toolTip1.SetToolTip(this.startIPAddress, resources.GetString("startIPAddress.ToolTip"));
            this.startIPAddress.LostFocus += new System.EventHandler(this.startIPAddress_LostFocus);
            // 
            // secDNSsrv
            // 
            resources.ApplyResources(this.secDNSsrv, "secDNSsrv");
            this.secDNSsrv.Name = "secDNSsrv";
            // 
            // terDNSsrv
            // 
            resources.ApplyResources(this.terDNSsrv, "terDNSsrv");
            this.terDNSsrv.Name = "terDNSsrv";
            // 
            // primWINSsrv
            // 
            resources.ApplyResources(this.primWINSsrv, "primWINSsrv");
            this.primWINSsrv.Name = "primWINSsrv";
            // 
            // secWINSsrv
            // 
            resources.ApplyResources(this.secWINSsrv, "secWINSsrv");
            this.secWINSsrv.Name = "secWINSsrv";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // gatewayIP
            // 
            resources.ApplyResources(this.gatewayIP, "gatewayIP");
            this.gatewayIP.Name = "gatewayIP";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // domainName
            // 
            resources.ApplyResources(this.domainName, "domainName");
            this.domainName.Name = "domainName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // primDNSsrv
            // 
            resources.ApplyResources(this.primDNSsrv, "primDNSsrv");
            this.primDNSsrv.Name = "primDNSsrv";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // apply
            // 
            resources.ApplyResources(this.apply, "apply");
            this.apply.Name = "apply";
            this.apply.UseVisualStyleBackColor = true;
            this.apply.Click += new System.EventHandler(this.apply_Click);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // route3Gateway
            // 
            resources.ApplyResources(this.route3Gateway, "route3Gateway");
            this.route3Gateway.Name = "route3Gateway";
            // 
            // label16
            // 
            this.label16.AllowDrop = true;
            resources.ApplyResources(this.label16, "label16");
            this.tableLayoutPanel2.SetColumnSpan(this.label16, 2);
            this.label16.Name = "label16";
            this.tableLayoutPanel2.SetRowSpan(this.label16, 2);
            this.label16.UseCompatibleTextRendering = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.Controls.Add(this.bay16, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.bay15, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.bay14, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.bay13, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.bay12, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.bay11, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.bay10, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.bay9, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.bay8, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.bay6, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.bay5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.bay4, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.bay3, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.bay2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.bay1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.bay7, 2, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // bay16
            // 
            resources.ApplyResources(this.bay16, "bay16");
            this.bay16.Name = "bay16";
            this.bay16.UseVisualStyleBackColor = true;
            // 
            // bay15
            // 
            resources.ApplyResources(this.bay15, "bay15");
            this.bay15.Name = "bay15";
            this.bay15.UseVisualStyleBackColor = true;
            // 
            // bay14
            // 
            resources.ApplyResources(this.bay14, "bay14");
            this.bay14.Name = "bay14";
            this.bay14.UseVisualStyleBackColor = true;
            // 
            // bay13
            // 
            resources.ApplyResources(this.bay13, "bay13");
            this.bay13.Name = "bay13";
            this.bay13.UseVisualStyleBackColor = true;
            // 
            // bay12
            // 
            resources.ApplyResources(this.bay12, "bay12");
            this.bay12.Name = "bay12";
            this.bay12.UseVisualStyleBackColor = true;
            // 
            // bay11
            // 
            resources.ApplyResources(this.bay11, "bay11");
            this.bay11.Name = "bay11";
            this.bay11.UseVisualStyleBackColor = true;
            // 
            // bay10
            // 
            resources.ApplyResources(this.bay10, "bay10");
            this.bay10.Name = "bay10";
            this.bay10.UseVisualStyleBackColor = true;
            // 
            // bay9
            // 
            resources.ApplyResources(this.bay9, "bay9");
            this.bay9.Name = "bay9";
            this.bay9.UseVisualStyleBackColor = true;
            // 
            // bay8
            // 
            resources.ApplyResources(this.bay8, "bay8");
            this.bay8.Name = "bay8";
            this.bay8.UseVisualStyleBackColor = true;
            // 
            // bay6
            // 
            resources.ApplyResources(this.bay6, "bay6");
            this.bay6.Name = "bay6";
            this.bay6.UseVisualStyleBackColor = true;
            // 
            // bay5
            // 
            resources.ApplyResources(this.bay5, "bay5");
            this.bay5.Name = "bay5";
            this.bay5.UseVisualStyleBackColor = true;
            // 
            // bay4
            // 
            resources.ApplyResources(this.bay4, "bay4");
            this.bay4.Name = "bay4";
            this.bay4.UseVisualStyleBackColor = true;
            // 
            // bay3
            // 
            resources.ApplyResources(this.bay3, "bay3");
            this.bay3.Name = "bay3";
            this.bay3.UseVisualStyleBackColor = true;
            // 
            // bay2
            // 
            resources.ApplyResources(this.bay2, "bay2");
            this.bay2.Name = "bay2";
            this.bay2.UseVisualStyleBackColor = true;
            // 
            // bay1
            // 
            resources.ApplyResources(this.bay1, "bay1");
            this.bay1.Name = "bay1";
            this.bay1.UseVisualStyleBackColor = true;
            // 
            // bay7
            // 
            resources.ApplyResources(this.bay7, "bay7");
            this.bay7.Name = "bay7";
            this.bay7.UseVisualStyleBackColor = true;
            // 
            // route2Gateway
            // 
            resources.ApplyResources(this.route2Gateway, "route2Gateway");
            this.route2Gateway.Name = "route2Gateway";
            // 
            // route3IP
            // 
            resources.ApplyResources(this.route3IP, "route3IP");
            this.route3IP.Name = "route3IP";
            // 
            // route2IP
            // 
            resources.ApplyResources(this.route2IP, "route2IP");
            this.route2IP.Name = "route2IP";
            // 
            // route1Gateway
            // 
            resources.ApplyResources(this.route1Gateway, "route1Gateway");
            this.route1Gateway.Name = "route1Gateway";
            // 
            // route1IP
            // 
            resources.ApplyResources(this.route1IP, "route1IP");
            this.route1IP.Name = "route1IP";
            // 
            // endIPAddress
            // 
            resources.ApplyResources(this.endIPAddress, "endIPAddress");
            this.endIPAddress.Name = "endIPAddress";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grpDHCP, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grpDHCP
            // 
            resources.ApplyResources(this.grpDHCP, "grpDHCP");
            this.grpDHCP.Controls.Add(this.DHCPdisable);
            this.grpDHCP.Controls.Add(this.DHCPenable);
            this.grpDHCP.Name = "grpDHCP";
            this.grpDHCP.TabStop = false;
            // 
            // DHCPdisable
            // 
            resources.ApplyResources(this.DHCPdisable, "DHCPdisable");
            this.DHCPdisable.Name = "DHCPdisable";
            this.DHCPdisable.TabStop = true;
            this.DHCPdisable.UseVisualStyleBackColor = true;
            // 
            // DHCPenable
            // 
            resources.ApplyResources(this.DHCPenable, "DHCPenable");
            this.DHCPenable.Name = "DHCPenable";
            this.DHCPenable.TabStop = true;
            this.DHCPenable.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.toolTip1.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
            this.applyButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ISIPCfgForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ISIPCfgForm";
            this.Load += new System.EventHandler(this.ISIPCfg_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpDHCP.ResumeLayout(false);
            this.grpDHCP.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set by DoOnContinue to whether the last modify run counted as a success, which includes
        /// the processor-busy case.
        /// </summary>
        private bool command_execution_success;
        /// <summary>
        /// Paths of the request, output and error files given to every ExecuteTorritoCLI run; the
        /// first constructor leaves them null.
        /// </summary>
        public string xmlInput =null , xmlOutput = null, xmlError = null;
     

        /// <summary>
        /// Result file that updateFrame loads with XmlDocument after each run whose exit code is 0.
        /// </summary>
        public string xmlLogFile = null;
        /// <summary>
        /// Keeps the request builder and the management-processor object, and leaves every file
        /// path null.
        /// </summary>
        public ISIPCfgForm(CreateRIBCL writeXML, LOM mproc)
        {
            InitializeComponent();
            this.xmlWriter = writeXML;
            this.mp = mproc;
            this.xmlLogFile = null;
        }

        /// <summary>
        /// Keeps the request builder and processor object and stores the four file paths that all
        /// later runs read and write.
        /// </summary>
        public ISIPCfgForm(CreateRIBCL writeXML, LOM mproc, string logFilePar, string xmlInputPar, string xmlOutputPar, string xmlErrorPar)
        {
            InitializeComponent();
            this.xmlWriter = writeXML;
            this.mp = mproc;
            this.xmlLogFile = logFilePar;
            this.xmlInput = xmlInputPar;
            this.xmlOutput = xmlOutputPar;
            this.xmlError = xmlErrorPar;
        }
        /// <summary>
        /// Wired to Load in InitializeComponent, so the first query and fill happen when the form
        /// is first shown.
        /// </summary>
        private void ISIPCfg_Load(object sender, EventArgs e)
        {
            this.updateFrame(mp);
        }

        private void label2_Click(object sender, EventArgs e)
        {
            
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            
        }

        /// <summary>
        /// The mpproc argument is not read; every run uses the stored xmlWriter and the path
        /// fields. Each call makes two utility runs in a fixed order, bay query first and settings
        /// query second.
        /// </summary>
        public void updateFrame(LOM mpproc)
        {
            // Clears any earlier dialog reference so that a failure in this pass can open its own
            // error dialog through the msgDialog == null check below.
            this.msgDialog = null;
            // The request must be written before ExecuteUtility runs, because the utility reads
            // xmlInput.
            xmlWriter.createGetRackInfoXML();

            ExecuteTorritoCLI torritoCliObj = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            int exitCode = torritoCliObj.ExecuteUtility(xmlInput, xmlOutput, xmlError, this.msgDialog, null);
            if (exitCode.Equals(0))
            {
                XmlDocument xmlDocLogFile = new XmlDocument();
                xmlDocLogFile.Load(xmlLogFile);
                // Only the first BAY element's VALUE attribute is read.
                string bayNum = xmlDocLogFile.GetElementsByTagName("BAY")[0].Attributes.GetNamedItem("VALUE").Value;
                // For any bay other than "1", the user is told why and every field, bay box and
                // the apply button are disabled, so the form becomes view-only. The values are
                // still loaded below.
                if (!bayNum.Equals("1"))
                {
                    MessageBox.Show(Resources.ISIPCfg_StaticIPBayConfig_Desc);
                    startIPAddress.Enabled = false;
                    endIPAddress.Enabled = false;
                    subnetMask.Enabled = false;
                    gatewayIP.Enabled = false;
                    domainName.Enabled = false;
                    primDNSsrv.Enabled = false;
                    secDNSsrv.Enabled = false;
                    terDNSsrv.Enabled = false;
                    primWINSsrv.Enabled = false;
                    secWINSsrv.Enabled = false;
                    route1IP.Enabled = false;
                    route2Gateway.Enabled = false;
                    route3Gateway.Enabled = false;
                    route3IP.Enabled = false;
                    route1Gateway.Enabled = false;
                    route2IP.Enabled = false;

                    bay1.Enabled = false;
                    bay2.Enabled = false;
                    bay3.Enabled = false;
                    bay4.Enabled = false;
                    bay5.Enabled = false;
                    bay6.Enabled = false;
                    bay7.Enabled = false;
                    bay8.Enabled = false;
                    bay9.Enabled = false;
                    bay10.Enabled = false;
                    bay11.Enabled = false;
                    bay12.Enabled = false;
                    bay13.Enabled = false;
                    bay14.Enabled = false;
                    bay15.Enabled = false;
                    bay16.Enabled = false;

                    apply.Enabled = false;

                }
            }
            // This query runs whatever the bay result was, so a view-only form still shows the
            // current settings.
            xmlWriter.createGetISIPXML();

            ExecuteTorritoCLI isipCliObj = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            exitCode = isipCliObj.ExecuteUtility(xmlInput, xmlOutput, xmlError, this.msgDialog, null);
            if (exitCode.Equals(0))
            {

                XmlDocument xmlDocLogFile = new XmlDocument();
                xmlDocLogFile.Load(xmlLogFile);

                // Reads the first IP_ADDRESS element's VALUE into the start box before deciding
                // how to fill the end label.
                this.startIPAddress.Text = xmlDocLogFile.GetElementsByTagName("IP_ADDRESS")[0].Attributes.GetNamedItem("VALUE").Value;
                if (String.IsNullOrEmpty(startIPAddress.Text))
                {
                    startIPAddress.Text = "0.0.0.0";
                    endIPAddress.Text = "0.0.0.15";
                }
                else
                {
                    IPAddress ipaddr;
                    IPAddress.TryParse(startIPAddress.Text, out ipaddr);
                    byte[] octet = ipaddr.GetAddressBytes();
                    // This uses the same start-plus-15 rule as the lost-focus handler, but without
                    // its 239 check. A stored last octet above 240 makes Convert.ToByte throw, and
                    // the end address then stays as it was, as in that handler.
                    try
                    {
                        octet[3] = Convert.ToByte(octet[3] + 15);
                        endIPAddress.Text = octet[0] + "." + octet[1] + "." + octet[2] + "." + octet[3];
                    }
                    catch
                    {
                    }
                }

                this.subnetMask.Text = xmlDocLogFile.GetElementsByTagName("SUBNET_MASK")[0].Attributes.GetNamedItem("VALUE").Value;
                this.gatewayIP.Text = xmlDocLogFile.GetElementsByTagName("GATEWAY_IP_ADDRESS")[0].Attributes.GetNamedItem("VALUE").Value;

                string attribute = xmlDocLogFile.GetElementsByTagName("DOMAIN_NAME")[0].Attributes.GetNamedItem("VALUE").Value;
                // Each optional field is copied only when its VALUE is not null; otherwise the box
                // keeps whatever text it already had.
                if (attribute != null)
                {
                    this.domainName.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("PRIM_DNS_SERVER")[0].Attributes.GetNamedItem("VALUE").Value;
                if (attribute != null)
                {
                    this.primDNSsrv.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("SEC_DNS_SERVER")[0].Attributes.GetNamedItem("VALUE").Value;
                if (attribute != null)
                {
                    this.secDNSsrv.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("TER_DNS_SERVER")[0].Attributes.GetNamedItem("VALUE").Value;
                if (attribute != null)
                {
                    this.terDNSsrv.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("PRIM_WINS_SERVER")[0].Attributes.GetNamedItem("VALUE").Value;
                if (attribute != null)
                {
                    this.primWINSsrv.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("SEC_WINS_SERVER")[0].Attributes.GetNamedItem("VALUE").Value;
                if (attribute != null)
                {
                    this.secWINSsrv.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("PRIM_DNS_SERVER")[0].Attributes.GetNamedItem("VALUE").Value;
                if (attribute != null)
                {
                    this.primDNSsrv.Text = attribute;
                }

                // Each static route element carries two attributes: DESTINATION fills the route IP
                // box and GATEWAY fills the matching gateway box.
                attribute = xmlDocLogFile.GetElementsByTagName("STATIC_ROUTE_1")[0].Attributes.GetNamedItem("DESTINATION").Value;
                if (attribute != null)
                {
                    this.route1IP.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("STATIC_ROUTE_1")[0].Attributes.GetNamedItem("GATEWAY").Value;
                if (attribute != null)
                {
                    this.route1Gateway.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("STATIC_ROUTE_2")[0].Attributes.GetNamedItem("DESTINATION").Value;
                if (attribute != null)
                {
                    this.route2IP.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("STATIC_ROUTE_2")[0].Attributes.GetNamedItem("GATEWAY").Value;
                if (attribute != null)
                {
                    this.route2Gateway.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("STATIC_ROUTE_3")[0].Attributes.GetNamedItem("DESTINATION").Value;
                if (attribute != null)
                {
                    this.route3IP.Text = attribute;
                }

                attribute = xmlDocLogFile.GetElementsByTagName("STATIC_ROUTE_3")[0].Attributes.GetNamedItem("GATEWAY").Value;
                if (attribute != null)
                {
                    this.route3Gateway.Text = attribute;
                }

                Int32 intBayData;
                // The MASK attribute is a hex string whose first two characters are dropped before
                // parsing. For example, "0x0005" becomes "0005", which parses to 5 and sets bay1
                // and bay3. A value shorter than two characters makes Substring throw, and this
                // method has no handler around it.
                attribute = xmlDocLogFile.GetElementsByTagName("BAY_ENABLE")[0].Attributes.GetNamedItem("MASK").Value;
                attribute = attribute.Substring(2);

                // AllowHexSpecifier parses bare hex digits only. A prefix left in the string, or
                // more than eight digits, throws instead of parsing.
                intBayData = System.Int32.Parse(attribute, NumberStyles.AllowHexSpecifier);

                // From here on, each mask bit is tested in turn, and a non-zero AND result checks
                // the matching bay box.
                Int32 temp = intBayData & 1;

                if (temp.Equals(0))
                {
                    this.bay1.Checked = false;
                }
                else
                {
                    this.bay1.Checked = true;
                }

                // Bit 1 (value 2) drives bay2; each following test doubles the mask value.
                temp = intBayData & 2;


                if (temp.Equals(0))
                {
                    this.bay2.Checked = false;
                }
                else
                {
                    this.bay2.Checked = true;
                }
                temp = intBayData & 4;


                if (temp.Equals(0))
                {
                    this.bay3.Checked = false;
                }
                else
                {
                    this.bay3.Checked = true;
                }
                temp = intBayData & 8;


                if (temp.Equals(0))
                {
                    this.bay4.Checked = false;
                }
                else
                {
                    this.bay4.Checked = true;
                }
                temp = intBayData & 16;

                if (temp.Equals(0))
                {
                    this.bay5.Checked = false;
                }
                else
                {
                    this.bay5.Checked = true;
                }
                temp = intBayData & 32;


                if (temp.Equals(0))
                {
                    this.bay6.Checked = false;
                }
                else
                {
                    this.bay6.Checked = true;
                }

                // Bit 6 (value 64) drives bay7.
                temp = intBayData & 64;


                if (temp.Equals(0))
                {
                    this.bay7.Checked = false;
                }
                else
                {
                    this.bay7.Checked = true;
                }

                temp = intBayData & 128;


                if (temp.Equals(0))
                {
                    this.bay8.Checked = false;
                }
                else
                {
                    this.bay8.Checked = true;
                }
                temp = intBayData & 256;

                if (temp.Equals(0))
                {
                    this.bay9.Checked = false;
                }
                else
                {
                    this.bay9.Checked = true;
                }
                temp = intBayData & 512;


                if (temp.Equals(0))
                {
                    this.bay10.Checked = false;
                }
                else
                {
                    this.bay10.Checked = true;
                }
                temp = intBayData & 1024;


                if (temp.Equals(0))
                {
                    this.bay11.Checked = false;
                }
                else
                {
                    this.bay11.Checked = true;
                }
                temp = intBayData & 2048;

                if (temp.Equals(0))
                {
                    this.bay12.Checked = false;
                }
                else
                {
                    this.bay12.Checked = true;
                }
                temp = intBayData & 4096;
     
                if (temp.Equals(0))
                {
                    this.bay13.Checked = false;
                }
                else
                {
                    this.bay13.Checked = true;
                }

                temp = intBayData & 8192;

                if (temp.Equals(0))
                {
                    this.bay14.Checked = false;
                }
                else
                {
                    this.bay14.Checked = true;
                }

                temp = intBayData & 16384;

                if (temp.Equals(0))
                {
                    this.bay15.Checked = false;
                }
                else
                {
                    this.bay15.Checked = true;
                }

                // Bit 15 is the last one tested, so any mask bits above bay16 have no effect on
                // the form.
                temp = intBayData & 32768;

                if (temp.Equals(0))
                {
                    this.bay16.Checked = false;
                }
                else
                {
                    this.bay16.Checked = true;
                }


            }
            else
            {
                // This branch looks only at the second run's exit code. A missing utility only
                // clears torritoCLIPresent and shows no dialog.
                if (exitCode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                {
                    torritoCLIPresent = false;

                }
                else
                {
                    // Opens at most one error dialog per pass. It goes through torritoCliObj from
                    // the first run, with the second run's exit code and the shared output and
                    // error paths.
                    if (msgDialog == null)
                    {
                        msgDialog = torritoCliObj.HandleTorritoCliError(exitCode, xmlOutput, xmlError, msgDialog);     // This function, shows the error message on the message dialog box.
                    }
                }
            }

            // Shows the page after each refresh, including the one at the end of DoOnContinue,
            // then brings any error dialog to the front.
            base.Show();
            this.putMsgDialogOnFocus();
        }
        
        private int ipAddress_Validation(string ipaddr)
        {
            char[] delimiterChars = { '.' };
            string[] subIpAddr;
            // A non-numeric or empty part, such as "10..0.1", makes Convert.ToInt32 throw, and so
            // does null input at Split; the catch turns both into 1.
            try
            {
                subIpAddr = ipaddr.Split(delimiterChars);
                if (subIpAddr.Length != 4)
                {
                    return 1;
                }
                // Convert.ToInt32 allows surrounding whitespace and a sign, so " 10" or "+10" is
                // accepted as 10.
                Int32 octet1 = Convert.ToInt32(subIpAddr[0]);
                if (octet1 < 0 || octet1 > 255)
                {
                    return 1;
                }
                Int32 octet2 = Convert.ToInt32(subIpAddr[1]);
                    if (octet2 < 0 || octet2 > 255)
                    {
                        return 1;
                    }
                Int32 octet3 = Convert.ToInt32(subIpAddr[2]);
                    if (octet3 < 0 || octet3 > 255)
                    {
                        return 1;
                    }
                Int32 octet4 = Convert.ToInt32(subIpAddr[3]);
                if (octet4 < 0 || octet4 > 255)
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                return 1;
            }
            
            return 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DoOnContinue();
        }

        /// <summary>
        /// Called from apply_Click once every non-blank address field is valid. It ends by calling
        /// updateFrame, so the form always reloads from the device after a modify attempt, whatever
        /// the result.
        /// </summary>
        public override void DoOnContinue()
        {
            // Builds the modify request from the controls before the notice is shown, so the
            // request holds the values as they were when Apply was pressed.
            xmlWriter.createModISIPXML(this);
            // This notice is modal, so the utility starts only after the user dismisses it.
            MessageBox.Show(Resources.ISIPCfg_Ope_takes_few_minutes_Desc, "Note", MessageBoxButtons.OK);
            ExecuteTorritoCLI torritoCliObj = new ExecuteTorritoCLI(xmlInput, xmlOutput, xmlError, xmlLogFile);
            int exitCode = torritoCliObj.ExecuteUtility(xmlInput, xmlOutput, xmlError, this.msgDialog, null);
            if (exitCode.Equals(0))
            {
                command_execution_success = true;
                MessageBox.Show(Resources.ISIPCfg_StaticIPBaySetting_Success);

            }
            else
            {
                // A missing utility marks the run as failed and clears torritoCLIPresent without
                // opening an error dialog.
                if (exitCode.Equals((int)ExecuteTorritoCLI.ExitCodes.TORRITO_FILE_NAME_NOT_FOUND))
                {
                    command_execution_success = false;
                    torritoCLIPresent = false;
                }
                else
                {
                    // For any other failure the error file is read whole. If it can't be read, the
                    // exception text is shown and command_execution_success keeps its earlier
                    // value.
                    try
                    {
                        string errorText;
                        using (FileStream errorStream = new FileStream(xmlError, FileMode.Open, FileAccess.Read))
                        {
                            StreamReader errorReader = new StreamReader(errorStream);
                            errorText = errorReader.ReadToEnd();
                        }

                        // A "Management Processor Busy" error is treated like exit code 0: it
                        // counts as success and shows the same success message.
                        if (errorText.Contains("Management Processor Busy"))
                        {
                            command_execution_success = true;
                            MessageBox.Show(Resources.ISIPCfg_StaticIPBaySetting_Success);
                        }
                        else
                        {
                            command_execution_success = false;
                            if (msgDialog == null)
                            {
                                msgDialog = torritoCliObj.HandleTorritoCliError(exitCode, xmlOutput, xmlError, msgDialog);     // This function, shows the error message on the message dialog box.
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Resources.ISIPCfg_ErrorEncounterd + ex.Message);
                    }
                }
            }
            // Raises any error dialog before the reload. updateFrame then clears msgDialog, so its
            // own failures can open a fresh dialog.
            if (msgDialog != null)
            {
                this.putMsgDialogOnFocus();
            }
            this.updateFrame(mp);
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Checks, in a fixed order, subnet mask, gateway, three DNS servers, two WINS servers,
        /// then the three route pairs. Blank fields after Trim are skipped. The first invalid one
        /// gets an error dialog and focus, and the handler returns without running anything.
        /// </summary>
        private void apply_Click(object sender, EventArgs e)
        {
            // The blank test trims the text, but the validator gets the untrimmed text; its
            // integer conversion tolerates the surrounding spaces.
            if (!this.subnetMask.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.subnetMask.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.ISIPCfg_InvalidsubnetAddr, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.subnetMask.Focus();
                    return;
                }
            }
            if (!this.gatewayIP.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.gatewayIP.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.NicForm_InvalidGatewayAddr, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.gatewayIP.Focus();
                    return;
                }
            }
            if (!this.primDNSsrv.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.primDNSsrv.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvPrimaryDNS, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.primDNSsrv.Focus();
                    return;
                }
            }
            if (!this.secDNSsrv.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.secDNSsrv.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvSecDNS, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.secDNSsrv.Focus();
                    return;
                }
            }
            if (!this.terDNSsrv.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.terDNSsrv.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvTeritaryDNS, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.terDNSsrv.Focus();
                    return;
                }
            }

            if (!this.primWINSsrv.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.primWINSsrv.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvPrimaryWINS, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.primWINSsrv.Focus();
                    return;
                }
            }
            if (!this.secWINSsrv.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.secWINSsrv.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvSecWINS, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.secWINSsrv.Focus();
                    return;
                }
            }
            if (!this.route1IP.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.route1IP.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvRoute1IP, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.route1IP.Focus();
                    return;
                }
            }
            if (!this.route1Gateway.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.route1Gateway.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvRoute1Gateway, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.route1Gateway.Focus();
                    return;
                }
            }
            if (!this.route2IP.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.route2IP.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvRoute2IP, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.route2IP.Focus();
                    return;
                }
            }
            if (!this.route2Gateway.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.route2Gateway.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvRoute2Gateway, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.route2Gateway.Focus();
                    return;
                }
            }
            if (!this.route3IP.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.route3IP.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvRoute3IP, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.route3IP.Focus();
                    return;
                }
            }
            if (!this.route3Gateway.Text.Trim().Equals(""))
            {
                if (ipAddress_Validation(this.route3Gateway.Text) == 1)
                {
                    MessageDialog invalidAddrDlg = new MessageDialog("Error", Resources.AdvNicForm_InvRoute3Gateway, true, false); // error
                    invalidAddrDlg.ShowDialog();
                    this.route3Gateway.Focus();
                    return;
                }
            }
            // The start address and domain name are not checked here; the start address is checked
            // in its lost-focus handler.
            this.DoOnContinue();

        }

        private void startIPAddress_LostFocus(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(startIPAddress.Text))
            {
                startIPAddress.Text = "0.0.0.0";
                endIPAddress.Text = "0.0.0.15";
            }
            else
            {
                IPAddress ipaddr;
                if (!IPAddress.TryParse(startIPAddress.Text, out ipaddr))
                {
                    MessageBox.Show(Resources.ISIPCfg_InvalidStartIPAddr);
                    startIPAddress.Focus();
                }
                else
                {
                    byte[] octet = ipaddr.GetAddressBytes();
                    if (octet[3].CompareTo((byte)239) > 0)
                    {
                        MessageBox.Show(Resources.ISIPCfg_InvalidBegIP_Octed);
                        startIPAddress.Focus();
                    }
                    else
                    {
                        try
                        {
                            // With the 239 limit above, the sum is at most 254, so the conversion
                            // fits in a byte on this path.
                            octet[3] = Convert.ToByte(octet[3] + 15);
                            endIPAddress.Text = octet[0] + "." + octet[1] + "." + octet[2] + "." + octet[3];
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
    }
}
