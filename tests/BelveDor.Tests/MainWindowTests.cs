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
    public class MainWindowTests : IDisposable
    {
        string folder;

        public void Dispose()
        {
            if (folder != null) Directory.Delete(folder, true);
        }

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
            J_Var.frmMain = null;
        }
        string NewDataFile()
        {
            J_Var.J_pDatabaseName = folder = Path.Combine(Path.GetTempPath(), "belvedor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(J_Var.J_pDatabaseName);
            J_Var.J_pMsAccessDatabaseName = "BelveDor.db";
            return J_Var.J_pDatabaseName;
        }

        [Fact]
        public void BackupCopiesTheDataFileUnderADatedName()
        {
            string folder = NewDataFile();
            new DMLService().J_ExecSql("INSERT INTO MST_GROUP (GROUP_ID, GROUP_NAME) VALUES (7, 'BACKED UP')");
            SysBackup frm = new SysBackup();
            frm.Show();
            Field<TextBox>(frm, "txtBackupFolder").Text = Directory.CreateDirectory(Path.Combine(folder, "backup")).FullName;
            CommonService.J_pAutoAnswer = DialogResult.OK;
            Field<Button>(frm, "btnBackup").PerformClick();
            string copy = Path.Combine(folder, "backup/BelveDor_" + DateTime.Now.ToString("yyyyMMdd") + ".db");
            Assert.Equal("Backup taken in " + copy, CommonService.J_pLastMessage);
            frm.Close();
            J_Var.J_pDatabaseName = Path.GetDirectoryName(copy);
            J_Var.J_pMsAccessDatabaseName = Path.GetFileName(copy);
            Assert.Equal("BACKED UP", Convert.ToString(new DMLService().J_ExecSqlReturnScalar("SELECT GROUP_NAME FROM MST_GROUP WHERE GROUP_ID = 7")));
        }

        [Fact]
        public void MasterImportRefusesWhatItCannotImport()
        {
            string folder = NewDataFile();
            mdiBelveDor main = new mdiBelveDor();
            CommonService.J_pAutoAnswer = DialogResult.Yes;
            new DMLService().J_ExecSql("INSERT INTO MST_GROUP (GROUP_ID, GROUP_NAME) VALUES (1, 'G1')");
            Field<ToolStripMenuItem>(main, "mnuMasterDataImport").PerformClick();
            Assert.StartsWith("Master data cannot be imported", CommonService.J_pLastMessage);

            TrnImportMaster frm = new TrnImportMaster();
            frm.Show();
            TextBox path = Field<TextBox>(frm, "txtImportFilePath");
            Button import = Field<Button>(frm, "btnImportData");
            string mdb = Path.Combine(folder, "old.mdb");
            string[,] cases = { { "", "No file selected" }, { Path.Combine(folder, "old.txt"), "Selected file should be a ACCESS file" }, { mdb, "Selected file not found" } };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                path.Text = cases[i, 0];
                import.PerformClick();
                Assert.Equal(cases[i, 1], CommonService.J_pLastMessage);
            }
            using (new FileStream(mdb, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                import.PerformClick();
                Assert.Equal("Selected file is open. Close it.", CommonService.J_pLastMessage);
            }
            frm.Close();
        }

        [Fact]
        public void ExitAsksAndClosesOnYes()
        {
            mdiBelveDor main = new mdiBelveDor();
            main.Show();
            BelveDor.Classes.BelveDor.T_pFinancialYearId = 4;
            CommonService.J_pAutoAnswer = DialogResult.No;
            Field<ToolStripMenuItem>(main, "mnuExit").PerformClick();
            Assert.Equal("Want to exit from " + BelveDor.Classes.BelveDor.T_pPackageName + "?", CommonService.J_pLastMessage);
            Assert.False(main.IsDisposed);
            CommonService.J_pAutoAnswer = DialogResult.Yes;
            Field<ToolStripMenuItem>(main, "mnuExit").PerformClick();
            Assert.True(main.IsDisposed);
        }
    }
}
