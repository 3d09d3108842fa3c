using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormSys;
using BelveDor.FormTrn;
using Xunit;

namespace BelveDor.Tests
{
    public class MainWindowTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void LoadReadsTheShippedSettingsAndShowsTheTrialYear()
        {
            // Load reads the settings file from the startup folder, which is the test host's here.
            string settings = Path.Combine(Application.StartupPath, J_Var.J_pXmlConnectionFileName);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, J_Var.J_pXmlConnectionFileName), settings, true);
            mdiBelveDor frm = new mdiBelveDor();
            J_Var.frmMain = frm;
            frm.stbMessage.Items[0].Text = "old message";
            try { frm.mdiTDSMAN_Load(frm, EventArgs.Empty); } finally { File.Delete(settings); }
            Assert.Equal("Data", J_Var.J_pDatabaseName);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/" + J_Var.J_pMsAccessDatabaseName)));
            Assert.Equal("", frm.stbMessage.Items[(int)J_PanelIndex.e00_DisplayText].Text);
            Assert.Equal(Convert.ToString(new DMLService().J_ExecSqlReturnScalar("SELECT MAX(FA_YEAR) FROM MST_ASSESSMENT WHERE VISIBILITY_FLAG = 0")), BelveDor.Classes.BelveDor.T_pFinancialYear);
            Assert.EndsWith("t20110601]", frm.Text);
            frm.Dispose();
        }
    }
}
