using System;
using System.Windows.Forms;

namespace solmetix
{
    /// <summary>
    /// Base of the configuration pages. Holds the request writer, the management processor, the
    /// pending error dialog and whether the utility was found.
    /// </summary>
    public class IloConfigForm : Form
    {
        public CreateRIBCL xmlWriter;
        public LOM mp;
        public MessageDialog msgDialog;
        public bool torritoCLIPresent = true;

        /// <summary>
        /// Invoked when the user confirms an operation.
        /// </summary>
        public virtual void DoOnContinue()
        {
        }

        /// <summary>
        /// Tells whether the confirmed operation has finished.
        /// </summary>
        public virtual bool executionComplete()
        {
            return true;
        }

        /// <summary>
        /// Shows the pending error dialog, if any, in front of the page, until the user closes it.
        /// </summary>
        public void putMsgDialogOnFocus()
        {
            if (msgDialog == null || msgDialog.IsDisposed || msgDialog.Visible)
                return;
            msgDialog.ShowDialog();
        }
    }
}
