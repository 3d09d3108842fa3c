using System;
using System.Windows.Forms;

namespace BelveDor.FormRpt
{
    public partial class RptDialog : Form
    {
        #region Progress Bar & Thread Managemnt

        void SetProgressBar()
        {
            for (int i = 0; i < 100; i++)
            {
                // Stops at 90, so the bar never reaches 100.
                if (i == 90)
                    return;

                else
                    this.Invoke((MethodInvoker)delegate { ((ToolStripProgressBar)Classes.J_Var.frmMain.stbMessage.Items[(int)enmPanelIndex.eProgressBar]).Value = i; });

                System.Threading.Thread.Sleep(100);
            }
        }

        private void ThreadTask()
        {
            // SetProgressBar sleeps on this worker thread and marshals only each value update
            // to the dialog's UI thread.
            SetProgressBar();
        }
        #endregion
    }
}
