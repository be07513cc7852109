namespace solmetix
{
    partial class MainForm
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
            this.globalButton = new System.Windows.Forms.Button();
            this.usersButton = new System.Windows.Forms.Button();
            this.groupsButton = new System.Windows.Forms.Button();
            this.isipButton = new System.Windows.Forms.Button();
            this.capRestoreButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // globalButton
            // 
            this.globalButton.Location = new System.Drawing.Point(12, 12);
            this.globalButton.Name = "globalButton";
            this.globalButton.Size = new System.Drawing.Size(260, 29);
            this.globalButton.TabIndex = 0;
            this.globalButton.Text = "Global settings";
            this.globalButton.UseVisualStyleBackColor = true;
            this.globalButton.Click += new System.EventHandler(this.globalButton_Click);
            // 
            // usersButton
            // 
            this.usersButton.Location = new System.Drawing.Point(12, 47);
            this.usersButton.Name = "usersButton";
            this.usersButton.Size = new System.Drawing.Size(260, 29);
            this.usersButton.TabIndex = 1;
            this.usersButton.Text = "User administration";
            this.usersButton.UseVisualStyleBackColor = true;
            this.usersButton.Click += new System.EventHandler(this.usersButton_Click);
            // 
            // groupsButton
            // 
            this.groupsButton.Location = new System.Drawing.Point(12, 82);
            this.groupsButton.Name = "groupsButton";
            this.groupsButton.Size = new System.Drawing.Size(260, 29);
            this.groupsButton.TabIndex = 2;
            this.groupsButton.Text = "Administer groups";
            this.groupsButton.UseVisualStyleBackColor = true;
            this.groupsButton.Click += new System.EventHandler(this.groupsButton_Click);
            // 
            // isipButton
            // 
            this.isipButton.Location = new System.Drawing.Point(12, 117);
            this.isipButton.Name = "isipButton";
            this.isipButton.Size = new System.Drawing.Size(260, 29);
            this.isipButton.TabIndex = 3;
            this.isipButton.Text = "Static IP for enclosure bays";
            this.isipButton.UseVisualStyleBackColor = true;
            this.isipButton.Click += new System.EventHandler(this.isipButton_Click);
            // 
            // capRestoreButton
            // 
            this.capRestoreButton.Location = new System.Drawing.Point(12, 152);
            this.capRestoreButton.Name = "capRestoreButton";
            this.capRestoreButton.Size = new System.Drawing.Size(260, 29);
            this.capRestoreButton.TabIndex = 4;
            this.capRestoreButton.Text = "Capture and restore";
            this.capRestoreButton.UseVisualStyleBackColor = true;
            this.capRestoreButton.Click += new System.EventHandler(this.capRestoreButton_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 193);
            this.Controls.Add(this.globalButton);
            this.Controls.Add(this.usersButton);
            this.Controls.Add(this.groupsButton);
            this.Controls.Add(this.isipButton);
            this.Controls.Add(this.capRestoreButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Management processor configuration";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button globalButton;
        internal System.Windows.Forms.Button usersButton;
        internal System.Windows.Forms.Button groupsButton;
        internal System.Windows.Forms.Button isipButton;
        internal System.Windows.Forms.Button capRestoreButton;
    }
}
