using System;
using System.Windows.Forms;

namespace solmetix
{
    /// <summary>
    /// Asks the user to confirm an operation of a page. OK runs the page's DoOnContinue and closes
    /// when the operation is done; Cancel closes the form and nothing is sent.
    /// </summary>
    public partial class ConfirmForm : Form
    {
        private IloConfigForm page;

        public ConfirmForm(string message, IloConfigForm pagePar)
        {
            InitializeComponent();
            messageLabel.Text = message;
            page = pagePar;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            okButton.Enabled = false;
            messageLabel.Text = Properties.Resources.ConfirmForm_Ope_Progress;
            messageLabel.Refresh();
            page.DoOnContinue();
            if (page.executionComplete())
                Close();
            else
                messageLabel.Text = Properties.Resources.ConfirmForm_Wait_Ope_complete;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
