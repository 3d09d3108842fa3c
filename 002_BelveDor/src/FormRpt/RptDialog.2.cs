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
                    ((ToolStripProgressBar)Classes.J_Var.frmMain.stbMessage.Items[6]).Value = i;

                System.Threading.Thread.Sleep(100);
            }
        }

        private void ThreadTask()
        {
            // Invoke runs SetProgressBar on the dialog's UI thread and blocks this thread until
            // all its sleeps finish.
            this.Invoke(new MyDelegate(SetProgressBar));
        }
        #endregion
    }
}
