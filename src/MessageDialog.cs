using System;
using System.IO;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace solmetix
{
    /// <summary>
    /// MessageDialog Message
    /// </summary>
    public partial class MessageDialog : Form
    {
        /// <summary>
        /// Builds the dialog around a single button. A null name keeps the title set by the
        /// designer resources, and showOK only relabels that button to "OK".
        /// </summary>
        public MessageDialog(string name, string message, bool showOK, bool showCancel)
        {
            InitializeComponent();

            // Set the title.
            if (name != null)
                this.Text = name;

            // Display Message string from the calling class. This message will describe the error.
            messageString.Text = message;

            // The only button shown is cancelButton, whose click handler closes the form, so "OK"
            // and "Cancel" both just close the dialog.
            if (showOK)
                cancelButton.Text = "OK";
        }

        /// <summary>
        /// Invoked on the load of the form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void MessageDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends the <paramref name="appendString"/> to the <c>messageString</c>
        /// </summary>
        /// <param name="appendString">The appendString.</param>
        public void appendToMessage(string appendString)
        {
            // Inserting at index Text.Length adds appendString at the end of the message. A null
            // appendString makes Insert throw ArgumentNullException.
            messageString.Text = messageString.Text.Insert(messageString.Text.Length, appendString);
        }

        /// <summary>
        /// Returns the messageString
        /// </summary>
        public string getMessage()
        {
            return messageString.Text;
            
        }

        /// <summary>
        /// A dummy button handler
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the error detail.
        /// </summary> 
        /// <param name="errFileName">The errFileName.</param>
        public void showErrorDetail(string errFileName)
        {
            // The label is pinned top-left so it stays in row 0 while the read-only detail box
            // goes into row 1 below it.
            messageString.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
            errDetail = new TextBox();
            errDetail.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            errDetail.Location = new System.Drawing.Point(3, 16);
            errDetail.Multiline = true;
            errDetail.Name = "errDetail";
            errDetail.Size = new System.Drawing.Size(347, 200);
            errDetail.TabIndex = 2;
            errDetail.ReadOnly = true;
            errDetail.ScrollBars = ScrollBars.Vertical;
            this.tableLayoutPanel1.Controls.Add(errDetail, 0, 1);
            try
            {
                string textLine;
                // The file is opened read-only. A missing, locked or unreadable file goes to the
                // catch block below, and the box stays empty.
                using (FileStream fstr = new FileStream(errFileName, FileMode.Open, FileAccess.Read))
                {
                    StreamReader sr = new StreamReader(fstr);
                    // The whole file is read into the box at once. An empty file leaves the box empty.
                    textLine = sr.ReadToEnd();
                    errDetail.Text = textLine;

                    if (!textLine.Length.Equals(0))
                        errDetail.Text = textLine;
                }

            }
            catch
            {
                // On failure the message is replaced entirely, so the caller's original text is
                // lost and only the pointer to the output file remains.
                messageString.Text = "Error encountered in execution of torrito. For more details check the file - \"xmlOutput.txt\" located at \"<Program files>\\Example Vendor\\torrito\".";
            }
        }

        /// <summary>
        /// Shows the details.
        /// </summary>
        /// <param name="outputFileName">The outputFileName.</param>
        public void showDetail(string outputFileName)
        {
            // Same layout as showErrorDetail, for showing utility output rather than an error
            // file.
            messageString.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
            errDetail = new TextBox();
            errDetail.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            errDetail.Location = new System.Drawing.Point(3, 16);
            errDetail.Multiline = true;
            errDetail.Name = "errDetail";
            errDetail.Size = new System.Drawing.Size(347, 200);
            errDetail.TabIndex = 2;
            errDetail.ReadOnly = true;
            errDetail.ScrollBars = ScrollBars.Vertical;
            this.tableLayoutPanel1.Controls.Add(errDetail, 0, 1);
            try
            {
                string textLine;
                using (FileStream fstr = new FileStream(outputFileName, FileMode.Open, FileAccess.Read))
                {
                    StreamReader sr = new StreamReader(fstr);
                    textLine = sr.ReadToEnd();
                    errDetail.Text = textLine;

                    if (!textLine.Length.Equals(0))
                        errDetail.Text = textLine;
                }

            }
            catch
            {
                // Unlike showErrorDetail, a read failure appends to the existing message, so the
                // caller's text is kept in front of the file pointer.
                messageString.Text += "For details check the file - \"xmlOutput.txt\" located at \"<Program files>\\Example Vendor\\torrito\".";
            }
        }

        /// <summary>
        /// The cancel button click event handler. Closes the window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void cancelButton_Click_1(object sender, EventArgs e)
        {
            Close();
        }
    }
}
