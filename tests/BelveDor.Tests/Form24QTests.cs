/*
 * Drives the Form 24Q transaction form through its private controls and event handlers, reached by
 * reflection, on a data file seeded with one company and three employees. Each test enters
 * challans and employee rows as a user would. It then checks the stored rows and the form's
 * messages in CommonService.J_pLastMessage; for a full return it also checks the caret-separated
 * text file, the Form 27A preview and the generation log. The base class answers the form's
 * questions with Yes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormTrn;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace BelveDor.Tests
{
    // Transaction > Form 24Q, driven through the form's own handlers on a fresh data file holding
    // one company with three employees.
    public class Form24QTests : DataFileTest
    {
        /// <summary>
        /// Created anew for each test; its controls and handlers are private, so the helpers below
        /// reach them through reflection.
        /// </summary>
        private readonly TrnForm24Q form;

        // No main window: the form's status messages go nowhere.
        public Form24QTests() : base(DialogResult.Yes)
        {
            // Inserted without an id; the employees below refer to COMPANY_ID 1, the id this first
            // company is expected to get in the empty file.
            Exec("INSERT INTO MST_COMPANY (COMPANY_NAME, TAN_NO, PAN_NO, D_CATEGORY_ID, STATE_ID, P_STATE_ID, ADDRESS1, PIN_CODE, PERSON_NAME, DESIGNATION, P_ADDRESS1, P_PIN_CODE) " +
                 "VALUES ('ACME STEEL LTD', 'MUMA12345B', 'AAACA1234F', 9, 19, 19, '1 MILL ROAD', '400001', 'R SHAH', 'DIRECTOR', '2 HILL ROAD', '400002')");
            // Each entry holds a name, a PAN and a category, split on the bar.
            foreach (string employee in new[] { "ANIL KUMAR|ABCPK1234A|G", "BINA RAO|BCDPR2345B|W", "CHAND DAS|CDEPD3456C|S" })
            {
                string[] f = employee.Split('|');
                // The ? markers are filled by position, in the order the parameters are added.
                Exec("INSERT INTO MST_EMPLOYEE (EMPLOYEE_NAME, EMPLOYEE_PAN, CATEGORY, COMPANY_ID) VALUES (?, ?, ?, 1)", f[0], f[1], f[2]);
            }

            form = new TrnForm24Q();
            form.Show();
            // Handles any window messages queued while the form was shown, before the company is
            // chosen.
            Application.DoEvents();
            // Year 2011-2012 (listed first) and Q1 are preselected; choosing the company loads the return.
            Get<ComboBox>("cmbCompany").SelectedIndex = 1;
        }

        [Fact]
        public void ReturnEnteredOnTheFormIsWrittenToItsTextFileAndLogged()
        {
            Click("btnChallanDeducteeEntry");
            // The challan total is TDS plus cess: 3000.00 + 90.00 = 3090.00.
            AddChallan("0510002", "00011", "3000.00", "90.00");
            Assert.Equal("3090.00", Get<Label>("txtTotalTax").Text);
            Click("BtnSave");
            AddChallan("0510002", "00012", "1500.00", "45.00");
            Click("BtnSave");

            // The first challan gets two rows, 2060.00 + 1030.00 = 3090.00, its whole total; the
            // second gets one row of 1545.00, again its whole total.
            OpenChallan(0);
            AddEmployee("ANIL KUMAR", "ABCPK1234A", "2000.00", "60.00", "2060.00");
            // The label already shows 2060.00 before the row is saved, so it counts the row being
            // entered.
            Assert.Equal("2060.00", Get<Label>("txtDeducteeTotal").Text);
            Click("BtnSave");
            AddEmployee("BINA RAO", "BCDPR2345B", "1000.00", "30.00", "1030.00");
            Click("BtnSave");
            Click("btnChallanDeducteeEntry");
            OpenChallan(1);
            AddEmployee("CHAND DAS", "CDEPD3456C", "1500.00", "45.00", "1545.00");
            Click("BtnSave");

            // Back to Basic Information, then Generate Returns and its Step 1.
            Click("BtnCancel");
            Click("BtnCancel");
            Assert.True(Get<GroupBox>("grpGenerateReturns").Visible);
            Click("btnGenerateTextFile");
            Assert.Equal("Text File is successfully generated", CommonService.J_pLastMessage);

            string path = Get<TextBox>("txtTextFilePath").Text;

            // Print 27A previews the control statement of this return.
            Click("btnPrint27A");
            // The preview is the last open form that holds a CrystalReportViewer; its report is
            // read for the text objects after the window is closed.
            Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<CrystalReportViewer>().Any());
            ReportDocument statement = (ReportDocument)preview.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
            preview.Dispose();
            // Three employee rows in all, and tax deposited of 3090.00 + 1545.00 = 4635.00.
            Assert.Equal(new[] { "Form 27A", "3", "4635.00" }, new[] { "txtReportTitle", "txtNoOfDeducteeRecords", "txtTaxDeposited" }.Select(n => ((TextObject)statement.ReportDefinition.ReportObjects[n]).Text));

            // Open Output Folder starts the file manager (the stand-in on PATH) on the output folder.
            string report = Path.Combine(strFolder, "explorer.txt");
            string oldPath = Environment.GetEnvironmentVariable("PATH");
            // The stubs folder five levels above the test binaries goes first on PATH, so the
            // explorer the handler starts is the one found there; EXPLORER_REPORT names the file
            // expected to appear with the folder it was opened on.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs")) + Path.PathSeparator + oldPath);
            Environment.SetEnvironmentVariable("EXPLORER_REPORT", report);
            // Called directly with the form and EventArgs.Empty, as Call does when given no
            // arguments.
            Call("btnOpenOutputFolder_Click");
            // The started process runs on its own, so the test polls for its file: up to 100
            // tries, 100 ms apart, about ten seconds.
            for (int i = 0; i < 100 && !File.Exists(report); i++) System.Threading.Thread.Sleep(100);
            // PATH is put back before the assertion, so a failure there does not leave it changed
            // for later tests.
            Environment.SetEnvironmentVariable("PATH", oldPath);
            Assert.Contains(Get<TextBox>("txtOutputFolder").Text, File.ReadAllText(report));

            // Each field ends with a caret, so field n of a record is item n of the split, and
            // item 0 holds the line number.
            string[][] lines = File.ReadAllLines(path).Select(l => l.Split('^')).ToArray();
            // The form writes into eReturns beside the running program (here the test host).
            File.Delete(path);
            // The folder is removed only if the file was the last thing in it.
            if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(path)).Any())
                Directory.Delete(Path.GetDirectoryName(path));
            // File header, batch header, then each challan record followed by its employee
            // records, in the order they were entered.
            Assert.Equal(new[] { "FH", "BH", "CD", "DD", "DD", "CD", "DD" }, lines.Select(l => l[1]));
            Assert.Equal(Enumerable.Range(1, 7).Select(i => i.ToString()), lines.Select(l => l[0]));
            Assert.Equal("MUMA12345B", lines[0][7]);
            // BH: challan count, form, TAN, PAN, assessment and financial year, quarter, deductor.
            Assert.Equal(new[] { "2", "24Q" }, lines[1].Skip(3).Take(2));
            // The preselected 2011-2012 gives financial year 201112 and assessment year 201213; an
            // empty field sits between TAN and PAN.
            Assert.Equal(new[] { "MUMA12345B", "", "AAACA1234F", "201213", "201112", "Q1", "ACME STEEL LTD" }, lines[1].Skip(12).Take(7));
            // Field 46 carries the total deposited over both challans, 4635.00.
            Assert.Equal("4635.00", lines[1][46]);
            // CD: challan serial, employee rows, challan number, BSR code, deposit date, section, total tax, deposited.
            Assert.Equal(new[] { "1", "2", "N" }, lines[2].Skip(3).Take(3));
            // The payment date 07/05/2011 set by AddChallan appears as 07052011.
            Assert.Equal(new[] { "00011", "0510002", "07052011", "92B" }, new[] { lines[2][11], lines[2][15], lines[2][17], lines[2][20] });
            Assert.Equal(new[] { "3000.00", "90.00", "3090.00", "3090.00" }, new[] { lines[2][21], lines[2][23], lines[2][26], lines[2][28] });
            // The second challan has serial 2 and a single employee row.
            Assert.Equal(new[] { "2", "1" }, lines[5].Skip(3).Take(2));
            // DD: challan serial, row serial, PAN, name, tax, cess, total, deposited, amount paid, dates.
            Assert.Equal(new[] { "1", "2", "BCDPR2345B", "BINA RAO", "1000.00", "30.00", "1030.00", "1030.00", "25000.00", "30042011", "30042011" },
                         new[] { lines[4][3], lines[4][4], lines[4][9], lines[4][12], lines[4][13], lines[4][15], lines[4][16], lines[4][18], lines[4][21], lines[4][22], lines[4][23] });
            Assert.Equal("CHAND DAS", lines[6][12]);

            // Single fails unless the generation wrote exactly one log row.
            DataRow log = dml.J_ExecSqlReturnDataSet("SELECT * FROM TRN_FILE_GENERATION_LOG").Tables[0].Rows.Cast<DataRow>().Single();
            // Two challans, three employee rows, and the path and name of the file just read.
            Assert.Equal(new object[] { 2L, 3L, path, Path.GetFileName(path) }, new[] { log["NO_OF_CHALLAN"], log["NO_OF_DEDUCTEES"], log["INPUT_FILE_PATH"], log["INPUT_FILE_NAME"] });
        }

        [Fact]
        public void EntriesBreakingTheChecksAreRefused()
        {
            Click("btnChallanDeducteeEntry");
            AddChallan("0510002", "00011", "1000.00", "0.00");
            // Clearing the masked date after AddChallan set it makes the save fail its date check,
            // and nothing reaches TRN_CHALLAN.
            Get<MaskedTextBox>("mskDateOfPayment").Text = "";
            Click("BtnSave");
            Assert.Equal("Enter a valid Date of Payment", CommonService.J_pLastMessage);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TRN_CHALLAN"));
            // AddChallan fills the date again, so this save goes through.
            AddChallan("0510002", "00011", "1000.00", "0.00");
            Click("BtnSave");

            // The employees' deposits may not pass the challan, on entry nor on edit.
            OpenChallan(0);
            // 1200.00 against a challan of 1000.00 is refused before anything is stored.
            AddEmployee("ANIL KUMAR", "ABCPK1234A", "1200.00", "0.00", "1200.00");
            Click("BtnSave");
            Assert.Equal("Employee total can not be more than Challan total", CommonService.J_pLastMessage);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS"));
            AddEmployee("ANIL KUMAR", "ABCPK1234A", "1000.00", "0.00", "1000.00");
            Click("BtnSave");
            Get<DGControl.DGControl>("dgcViewDeductee").CurrentRowIndex = 0;
            // The double-click handler loads the current row for editing and keeps its old deposit
            // in a separate box.
            Call("dgcViewDeductee_DoubleClick");
            Assert.Equal(new[] { "ANIL KUMAR", "1000.00", "1000.00" }, new[] { Get<TextBox>("txtDeducteeName").Text, Get<TextBox>("txtOldDeducteeTaxDeposited").Text, Get<Label>("txtDeducteeTotal").Text });
            Get<TextBox>("txtDeducteeTaxDeposited").Text = "1100.00";
            Click("BtnSave");
            Assert.Equal("Employee total can not be more than Challan total", CommonService.J_pLastMessage);
            // 900.00 passes although 1000.00 was stored, so the check puts the new amount in place
            // of the old one; the challan's control total then reads 900.
            Get<TextBox>("txtDeducteeTaxDeposited").Text = "900.00";
            Click("BtnSave");
            Assert.Equal(900.0, Scalar("SELECT CTRL_TOT_TAX FROM TRN_CHALLAN"));
        }

        [Fact]
        public void SearchFindsAChallanAndDeletingRenumbersTheRest()
        {
            Click("btnChallanDeducteeEntry");
            // Three challans of 3000.00 each, with serials 1 to 3.
            foreach (string challanNo in new[] { "00011", "00012", "00013" })
            {
                AddChallan("0510002", challanNo, "3000.00", "0.00");
                Click("BtnSave");
            }
            OpenChallan(0);
            AddEmployee("ANIL KUMAR", "ABCPK1234A", "1000.00", "0.00", "1000.00");
            Click("BtnSave");
            AddEmployee("BINA RAO", "BCDPR2345B", "2000.00", "0.00", "2000.00");
            Click("BtnSave");

            // Deleting the first employee row moves the second up and takes its amounts off the challan.
            Get<DGControl.DGControl>("dgcViewDeductee").CurrentRowIndex = 0;
            Call("dgcViewDeductee_Click");
            Click("BtnDelete");
            // The remaining employee row is now serial 1, and the challan's TDS and total drop by
            // the deleted 1000.00 to 2000.00.
            Assert.Equal(new object[] { 1L, "BINA RAO", 2000.0, 2000.0 }, Row("SELECT D.SL_NO, E.EMPLOYEE_NAME, C.CTRL_TDS, C.CTRL_TOT_TAX FROM TRN_DEDUCTEE_DETAILS D, MST_EMPLOYEE E, TRN_CHALLAN C WHERE D.PARTY_ID = E.EMPLOYEE_ID AND D.CHALLAN_ID = C.CHALLAN_ID"));

            // A name with a quote is found as typed, on its date.
            AddEmployee("MARY O'BRIEN", "EFGPO5678E", "500.00", "0.00", "500.00");
            Click("BtnSave");
            Click("BtnSearch");
            // The typed prefix ends in a quote, yet the search runs and returns the one matching
            // row.
            Get<TextBox>("txtDeducteeNameSearch").Text = "MARY O'";
            Get<MaskedTextBox>("mskDateSearch").Text = "30/04/2011";
            Click("btnSearchDeductee");
            Assert.Equal("MARY O'BRIEN", ((DataSet)Get<DGControl.DGControl>("dgcViewDeductee").DataSource).Tables[0].Rows.Cast<DataRow>().Single()["EMPLOYEE_NAME"]);

            Click("btnChallanDeducteeEntry");
            Click("BtnSearch");
            Get<TextBox>("txtChallanNoSearch").Text = "00012";
            Click("BtnSearchOK");
            DataTable shown = ((DataSet)Get<DGControl.DGControl>("dgcViewChallan").DataSource).Tables[0];
            // The filtered grid keeps the challan's stored serial, 2.
            Assert.Equal(new object[] { 2L, "00012" }, new[] { shown.Rows.Cast<DataRow>().Single()["SL_NO"], shown.Rows[0]["CHALLAN_NO"] });
            // A search that finds nothing says so, and the form goes on.
            Click("BtnSearch");
            Get<TextBox>("txtChallanNoSearch").Text = "99999";
            Click("BtnSearchOK");
            Assert.Equal("Record not found", CommonService.J_pLastMessage);

            // Deleting challan 1 removes its employee row and makes 2 and 3 the new 1 and 2.
            Click("BtnRefresh");
            // Refresh has listed all three challans again, so row 0 is serial 1.
            Get<DGControl.DGControl>("dgcViewChallan").CurrentRowIndex = 0;
            Call("dgcViewChallan_Click");
            Click("BtnDelete");
            // The self-join gives one row for the two remaining challans: 00012 is now serial 1
            // and 00013 serial 2.
            Assert.Equal(new object[] { "00012", 1L, "00013", 2L }, Row("SELECT A.CHALLAN_NO, A.SL_NO, B.CHALLAN_NO, B.SL_NO FROM TRN_CHALLAN A, TRN_CHALLAN B WHERE A.SL_NO < B.SL_NO"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS"));
        }

        /// <summary>
        /// Fills the challan fields without saving; the date is always 07/05/2011.
        /// </summary>
        private void AddChallan(string bsrCode, string challanNo, string tds, string cess)
        {
            Get<MaskedTextBox>("mskDateOfPayment").Text = "07/05/2011";
            Get<TextBox>("txtBSRCode").Text = bsrCode;
            Get<TextBox>("txtChallanNo").Text = challanNo;
            Get<TextBox>("txtTDS").Text = tds;
            Get<TextBox>("txtEducationCess").Text = cess;
        }

        // Makes a challan row of the grid current and opens its employee screen.
        private void OpenChallan(int row)
        {
            Get<DGControl.DGControl>("dgcViewChallan").CurrentRowIndex = row;
            Call("dgcViewChallan_Click");
            Click("btnChallanDeducteeEntry");
        }

        /// <summary>
        /// Fills an employee row without saving; the amount of payment is 25 × tax, so 1000.00
        /// gives 25000.00, and the date is always 30/04/2011.
        /// </summary>
        private void AddEmployee(string name, string pan, string tax, string cess, string deposited)
        {
            Get<TextBox>("txtDeducteeName").Text = name;
            Get<TextBox>("txtDeducteePAN").Text = pan;
            Get<MaskedTextBox>("mskDeducteeDate").Text = "30/04/2011";
            Get<TextBox>("txtDeducteeAmountOfPayment").Text = (double.Parse(tax) * 25).ToString("0.00");
            Get<TextBox>("txtDeducteeIncometax").Text = tax;
            Get<TextBox>("txtDeducteeCess").Text = cess;
            Get<TextBox>("txtDeducteeTaxDeposited").Text = deposited;
        }

        // As the user does: the button takes the focus, then is pressed (nothing happens while it is disabled).
        private void Click(string button)
        {
            // Moving the focus makes the field being left raise its Leave and Validating events
            // before the click.
            Get<Button>(button).Focus();
            Get<Button>(button).PerformClick();
        }

        private T Get<T>(string name)
        {
            return Field<T>(form, name);
        }

        /// <summary>
        /// With no arguments it looks for a two-parameter handler and passes the form and
        /// EventArgs.Empty; otherwise the parameter count must match args, and First takes the
        /// first method that fits.
        /// </summary>
        private object Call(string name, params object[] args)
        {
            MethodInfo method = typeof(TrnForm24Q).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                                                  .First(m => m.Name == name && m.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
            return method.Invoke(form, args.Length == 0 ? new object[] { form, EventArgs.Empty } : args);
        }

        private object Scalar(string sql)
        {
            return dml.J_ExecSqlReturnScalar(sql);
        }

        /// <summary>
        /// Single throws unless the query returns exactly one row.
        /// </summary>
        private object[] Row(string sql)
        {
            return dml.J_ExecSqlReturnDataSet(sql).Tables[0].Rows.Cast<DataRow>().Single().ItemArray;
        }

        /// <summary>
        /// Runs a parameterized statement on dml's connection, so values with quotes need no
        /// escaping; a failing statement throws from ExecuteNonQuery.
        /// </summary>
        private void Exec(string sql, params object[] values)
        {
            IDbCommand cmd = dml.J_pCommand.Connection.CreateCommand();
            cmd.CommandText = sql;
            foreach (object value in values)
            {
                IDbDataParameter param = cmd.CreateParameter();
                param.Value = value;
                cmd.Parameters.Add(param);
            }
            cmd.ExecuteNonQuery();
        }
    }
}
