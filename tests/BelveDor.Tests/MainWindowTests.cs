/*
 * Exercises the main MDI window and the system forms it opens: loading settings and the year at
 * start-up, backing up the data file, importing master data from an older data file, and exiting.
 * Each test starts from the base's fresh data file. It reads outcomes from
 * CommonService.J_pLastMessage and the tables through dml, and answers prompts by setting
 * CommonService.J_pAutoAnswer before the click that asks. SqliteFile builds the source files as
 * SQLite databases, even where they carry an .mdb name, and the backup and import tests work under
 * the base's strFolder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormSys;
using BelveDor.FormTrn;
using Mono.Data.Sqlite;
using Xunit;

namespace BelveDor.Tests
{
    public class MainWindowTests : DataFileTest
    {
        public MainWindowTests() : base(DialogResult.Yes)
        {
        }

        [Fact]
        public void LoadReadsTheShippedSettingsAndShowsTheTrialYear()
        {
            // Load reads the settings file from the startup folder, which is the test host's here.
            string settings = Path.Combine(Application.StartupPath, J_Var.J_pXmlConnectionFileName);
            // The settings file beside the test assembly is copied over any file already in the
            // startup folder. It is deleted in the finally block, so a failing load does not leave
            // it for later tests.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, J_Var.J_pXmlConnectionFileName), settings, true);
            mdiBelveDor frm = new mdiBelveDor();
            // The window is registered as the main form before Load runs. The status text is
            // filled first so the test can see Load clear it.
            J_Var.frmMain = frm;
            frm.stbMessage.Items[0].Text = "old message";
            try { frm.mdiTDSMAN_Load(frm, EventArgs.Empty); } finally { File.Delete(settings); }
            // After Load the database name is Data, and the data file exists in that folder under
            // the assembly's base directory.
            Assert.Equal("Data", J_Var.J_pDatabaseName);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/" + J_Var.J_pMsAccessDatabaseName)));
            Assert.Equal("", frm.stbMessage.Items[(int)J_PanelIndex.e00_DisplayText].Text);
            // The year loaded is the highest FA_YEAR among assessment years with VISIBILITY_FLAG
            // 0.
            Assert.Equal(Convert.ToString(dml.J_ExecSqlReturnScalar("SELECT MAX(FA_YEAR) FROM MST_ASSESSMENT WHERE VISIBILITY_FLAG = 0")), BelveDor.Classes.BelveDor.T_pFinancialYear);
            Assert.EndsWith("t20110601]", frm.Text);
            // Disposing the window and clearing J_Var.frmMain keep this window out of the tests
            // that run after it.
            frm.Dispose();
            J_Var.frmMain = null;
        }

        [Fact]
        public void BackupCopiesTheDataFileUnderADatedName()
        {
            // The group row written before the backup is looked for in the copy afterwards, which
            // shows that the copy carries the data.
            string folder = Directory.CreateDirectory(strFolder).FullName;
            dml.J_ExecSql("INSERT INTO MST_GROUP (GROUP_ID, GROUP_NAME) VALUES (7, 'BACKED UP')");
            SysBackup frm = new SysBackup();
            frm.Show();
            Field<TextBox>(frm, "txtBackupFolder").Text = Directory.CreateDirectory(Path.Combine(folder, "backup")).FullName;
            // OK is set as the answer for any prompt the backup raises, before the click that
            // raises it.
            CommonService.J_pAutoAnswer = DialogResult.OK;
            Field<Button>(frm, "btnBackup").PerformClick();
            // The copy is named after the current day as yyyyMMdd under the chosen folder, and the
            // message quotes that full path.
            string copy = Path.Combine(folder, "backup/BelveDor_" + DateTime.Now.ToString("yyyyMMdd") + ".db");
            Assert.Equal("Backup taken in " + copy, CommonService.J_pLastMessage);
            frm.Close();
            // Pointing the two data file settings at the copy makes the next dml query read from
            // the copy instead of the original.
            J_Var.J_pDatabaseName = Path.GetDirectoryName(copy);
            J_Var.J_pMsAccessDatabaseName = Path.GetFileName(copy);
            Assert.Equal("BACKED UP", Convert.ToString(dml.J_ExecSqlReturnScalar("SELECT GROUP_NAME FROM MST_GROUP WHERE GROUP_ID = 7")));
        }

        [Fact]
        public void MasterImportRefusesWhatItCannotImport()
        {
            string folder = Directory.CreateDirectory(strFolder).FullName;
            mdiBelveDor main = new mdiBelveDor();
            dml.J_ExecSql("INSERT INTO MST_GROUP (GROUP_ID, GROUP_NAME) VALUES (1, 'G1')");
            // With a group already in the data file, the menu item refuses to open the import.
            Field<ToolStripMenuItem>(main, "mnuMasterDataImport").PerformClick();
            Assert.StartsWith("Master data cannot be imported", CommonService.J_pLastMessage);

            TrnImportMaster frm = new TrnImportMaster();
            frm.Show();
            TextBox path = Field<TextBox>(frm, "txtImportFilePath");
            Button import = Field<Button>(frm, "btnImportData");
            string mdb = Path.Combine(folder, "old.mdb");
            // new.mdb holds a table named MST_GROUP and is refused with the year message. old.mdb
            // does not exist yet, so it gives the not-found case.
            SqliteFile(Path.Combine(folder, "new.mdb"), "CREATE TABLE MST_GROUP (GROUP_ID)");
            string[,] cases = { { "", "No file selected" }, { Path.Combine(folder, "old.txt"), "Selected file should be a ACCESS file" },
                { Path.Combine(folder, "new.mdb"), "Master Data can be imported only of FA Year 2010-11 & previous." }, { mdb, "Selected file not found" } };
            // Each case sets the path and clicks import: an empty path, a non-.mdb extension, a
            // file of the current layout and a missing file, each with its own message.
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                path.Text = cases[i, 0];
                import.PerformClick();
                Assert.Equal(cases[i, 1], CommonService.J_pLastMessage);
            }
            // Holding old.mdb open with FileShare.None makes the import report the file as open.
            // The stream closes when the using block ends.
            using (new FileStream(mdb, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                import.PerformClick();
                Assert.Equal("Selected file is open. Close it.", CommonService.J_pLastMessage);
            }
            frm.Close();
        }

        static void SqliteFile(string path, string sql)
        {
            // SQLite creates the file when it is missing. The command text may hold several
            // statements separated by semicolons, and ExecuteNonQuery runs them in order.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void MasterImportCopiesAnOlderVersionsFile()
        {
            // The older layout: mstCompany still lacks the columns from DStatus on but the CIT address, which the import adds.
            string mdb = Path.Combine(Directory.CreateDirectory(strFolder).FullName, "old.mdb");
            // Doubled quotes in the literals store names with a single apostrophe, which must
            // survive the import as the later assertions show.
            SqliteFile(mdb, "CREATE TABLE mstGroup (GroupID, GroupName);" +
                "CREATE TABLE mstCompany (CompID, AsstID, GroupID, TanNO, PanNo, CompName, Address1, Address2, Address3, Address4, Address5, StateID, StateCode, Pincode, PersonName, Designation," +
                " PAddress1, PAddress2, PAddress3, PAddress4, PAddress5, PStateID, PStateCode, PPincode, AssessingOfficerCode, FilePrefix, Phone, STD, PPhone, PSTD, Status, BranchDiv, eMail, Pemail, TdsCircle, CIT_TDS_Address, CIT_TDS_City, CIT_TDS_PinCode);" +
                "CREATE TABLE TranEmployeeE24 (EmpNo, CompID);" +
                "CREATE TABLE mstDeductee (CompID, GroupID, DeducteeCode, PAN, PanRef, DeducteeName, Address1, Address2, Address3, Address4, Address5, State, StateCode, PIN, InWords);" +
                "CREATE TABLE mstEmployee (EmpID, CompID, GroupID, PAN, PanRef, EmpName, FromDate, ToDate, Designation, Category);" +
                "INSERT INTO mstGroup VALUES (10, 'NORTH'), (20, 'SOUTH');" +
                "INSERT INTO mstCompany (CompID, AsstID, GroupID, TanNO, PanNo, CompName, Address1, CIT_TDS_Address, CIT_TDS_City, CIT_TDS_PinCode) VALUES (11, 1, 20, 'DELA12345B', 'AAACA1234A', 'ALPHA LTD', '1 MALL ROAD', 'CIT BHAWAN', 'DELHI', '110002')," +
                " (12, 1, 10, 'CHEB12345C', 'AAACB1234B', 'BETA LTD', '2 BEACH ROAD', '', '', ''), (13, 1, 10, 'BOMC12345D', 'AAACC1234C', 'GAMMA''S LTD', '3 O''NEIL ROAD', '', '', ''), (14, 1, 30, 'PUNE12345E', 'AAACD1234D', 'NO GROUP LTD', '4 LANE', '', '', '');" +
                "INSERT INTO mstDeductee (GroupID, DeducteeCode, PAN, DeducteeName, Address1) VALUES (10, '01', 'ABCDE1234F', 'RAM', 'R ROAD'), (10, '02', 'BCDEF2345G', 'SHYAM', 'S ROAD'), (20, '01', 'CDEFG3456H', 'MOHAN', 'M ROAD');" +
                "INSERT INTO mstEmployee (EmpID, GroupID, PAN, EmpName, Designation, Category) VALUES (1, 10, 'DEFGH4567J', 'ASHA', 'CLERK', '1'), (2, 20, 'EFGHI5678K', 'USHA', 'MANAGER', '2'), (3, 10, 'FGHIJ6789L', 'RAJ', 'PEON', '9');" +
                "INSERT INTO TranEmployeeE24 VALUES (3, 13)");
            // The menu item opens the import form, and the last open TrnImportMaster is that form.
            Field<ToolStripMenuItem>(new mdiBelveDor(), "mnuMasterDataImport").PerformClick();
            TrnImportMaster frm = Application.OpenForms.OfType<TrnImportMaster>().Last();
            Field<TextBox>(frm, "txtImportFilePath").Text = mdb;
            Field<Button>(frm, "btnImportData").PerformClick();
            Assert.Equal("Master Data Imported", CommonService.J_pLastMessage);
            frm.Close();
            // Joining on GROUP_ID and reading the group name checks that each company and deductee
            // stayed with its source group.
            Assert.Equal("NORTH;SOUTH", dml.J_ExecSqlReturnScalar("SELECT GROUP_CONCAT(GROUP_NAME, ';') FROM MST_GROUP"));
            Assert.Equal("ALPHA LTD,DELA12345B,AAACA1234A,1 MALL ROAD,SOUTH;BETA LTD,CHEB12345C,AAACB1234B,2 BEACH ROAD,NORTH;GAMMA'S LTD,BOMC12345D,AAACC1234C,3 O'NEIL ROAD,NORTH", dml.J_ExecSqlReturnScalar(
                "SELECT GROUP_CONCAT(COMPANY_NAME || ',' || TAN_NO || ',' || PAN_NO || ',' || ADDRESS1 || ',' || GROUP_NAME, ';') FROM MST_COMPANY C, MST_GROUP G WHERE C.GROUP_ID = G.GROUP_ID"));
            // Company 14 names group 30, which is absent from mstGroup, so only three companies
            // come across.
            Assert.Equal(3L, dml.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_COMPANY"));
            Assert.Equal("01,RAM,ABCDE1234F,R ROAD,NORTH;02,SHYAM,BCDEF2345G,S ROAD,NORTH;01,MOHAN,CDEFG3456H,M ROAD,SOUTH", dml.J_ExecSqlReturnScalar(
                "SELECT GROUP_CONCAT(DEDUCTEE_CODE || ',' || DEDUCTEE_NAME || ',' || DEDUCTEE_PAN || ',' || ADDRESS1 || ',' || GROUP_NAME, ';') FROM MST_DEDUCTEE D, MST_GROUP G WHERE D.GROUP_ID = G.GROUP_ID"));
            // After the import only one company has a non-empty CIT address, the one that had it
            // in the source. In the next assertion, source category 1 comes out as S and 2 as G,
            // and the third employee is tied to source company 13 by its TranEmployeeE24 row.
            Assert.Equal("DELA12345B,CIT BHAWAN,DELHI,110002", dml.J_ExecSqlReturnScalar("SELECT TAN_NO || ',' || CIT_TDS_ADDRESS || ',' || CIT_TDS_CITY || ',' || CIT_TDS_PINCODE FROM MST_COMPANY WHERE CIT_TDS_ADDRESS <> ''"));
            // An employee's company is the imported one of his source company's TAN; an unknown category code stays blank.
            Assert.Equal("ASHA,DEFGH4567J,CLERK,S,BETA LTD;USHA,EFGHI5678K,MANAGER,G,ALPHA LTD;RAJ,FGHIJ6789L,PEON,,GAMMA'S LTD", dml.J_ExecSqlReturnScalar(
                "SELECT GROUP_CONCAT(EMPLOYEE_NAME || ',' || EMPLOYEE_PAN || ',' || E.DESIGNATION || ',' || CATEGORY || ',' || COMPANY_NAME, ';') FROM MST_EMPLOYEE E, MST_COMPANY C WHERE E.COMPANY_ID = C.COMPANY_ID AND E.GROUP_ID = C.GROUP_ID"));
        }

        [Fact]
        public void ExitAsksAndClosesOnYes()
        {
            // With no year loaded the window closes without asking.
            mdiBelveDor main = new mdiBelveDor();
            main.Show();
            // The message is cleared first, so that a prompt raised by Close would be seen.
            BelveDor.Classes.BelveDor.T_pFinancialYearId = 0;
            CommonService.J_pLastMessage = "";
            main.Close();
            Assert.True(main.IsDisposed);
            Assert.Equal("", CommonService.J_pLastMessage);

            main = new mdiBelveDor();
            main.Show();
            // With a year id set, Exit asks first: answering No keeps the window open, and Yes
            // closes and disposes it.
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
