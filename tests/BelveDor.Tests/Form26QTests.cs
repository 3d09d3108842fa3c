/*
 * Drives the return form through its screens the way a user would, setting its private controls
 * through reflection and clicking its buttons, then checks the database rows, the labels and the
 * generated return text file. Each test calls Open first, which sets the form number and creates
 * the form. Challan and Deductee fill a screen and save it, while OpenChallan and TextFile move
 * between the first, challan and deductee screens. Outcomes of saves and checks are read from
 * CommonService.J_pLastMessage, so each assertion on it must follow the click that raised the
 * message.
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
    public class Form26QTests : DataFileTest
    {
        /// <summary>
        /// Set by Open; every helper below reads and clicks controls of this form, so none of them
        /// may run before Open.
        /// </summary>
        private TrnForm26Q1 form;

        /// <summary>
        /// The company is put in group 7 before any form opens, so the deductees made later on the
        /// form are counted under that group. The insert is asserted, so a failed seed stops the
        /// test here rather than in a later step.
        /// </summary>
        public Form26QTests() : base(DialogResult.Yes)
        {
            Assert.True(dml.J_ExecSql("INSERT INTO MST_COMPANY (GROUP_ID, COMPANY_NAME, TAN_NO, PAN_NO, D_CATEGORY_ID, STATE_ID, P_STATE_ID, ADDRESS1, PIN_CODE, " +
                "PERSON_NAME, P_ADDRESS1, P_PIN_CODE) VALUES (7, 'ABC LTD', 'DELA12345B', 'AAACA1234A', 9, 9, 9, '1 MAIN ROAD', '110001', 'R SHARMA', '2 PARK STREET', '110002')"));
        }

        /// <summary>
        /// Reads a private field of the open form by name through the base's Field helper.
        /// </summary>
        private T Get<T>(string name)
        {
            return Field<T>(form, name);
        }

        private void Call(string method, params object[] args)
        {
            // GetMethod finds only a non-public instance method of that name. It returns null for
            // a missing name, which then fails at Invoke, and an exception thrown inside the
            // handler comes back wrapped in a TargetInvocationException.
            typeof(TrnForm26Q1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        // Back on the first screen, Generate Returns writes the text file; its lines are read and it is removed.
        private string[] TextFile(out string file)
        {
            // The success message is asserted before the path is read, so a failed generation
            // stops the test here.
            Click("BtnCancel");
            Click("btnGenerateTextFile");
            Assert.Equal("Text File is successfully generated", CommonService.J_pLastMessage);
            // The path shown in the box is the one written; it is handed back so the caller can
            // match it with the file log's name.
            file = Get<TextBox>("txtTextFilePath").Text;
            string[] lines = File.ReadAllLines(file);
            // Deleting right after reading leaves no return file behind, but an assertion failing
            // before this line leaves the file in place.
            File.Delete(file);
            return lines;
        }

        private void Set(string name, string text)
        {
            // Text is set on the base Control, so the same helper fills text boxes and masked date
            // boxes alike; dates are given in DD/MM/YYYY order.
            Get<Control>(name).Text = text;
        }

        private void Click(string name)
        {
            // A real click moves the focus to the button first; Mono fails to take a tab page away
            // while the focus is still in it.
            Get<Button>(name).Select();
            Get<Button>(name).PerformClick();
            // DoEvents runs the messages the click queued, such as a screen change, before the
            // next step reads the form.
            Application.DoEvents();
        }

        // Opens the form for a form number and picks the newest year, Q1 and the company.
        private void Open(string formNo)
        {
            // The form number is a static that the form reads, so it must be set before the
            // constructor runs; FormNumberComesFromTheMenuChoice shows the title and the section
            // list following it.
            BelveDor.Classes.BelveDor.T_pFormNo = formNo;
            form = new TrnForm26Q1();
            form.Show();
            Application.DoEvents();
            // The year is left as the form chose it on load, and the quarter and company are set
            // only after the first DoEvents has let the load run.
            Get<ComboBox>("cmbQuarter").SelectedIndex = 1;
            Get<ComboBox>("cmbCompany").SelectedIndex = 1;
            Application.DoEvents();
        }

        private void Challan(string section, string date, string bsr, string challanNo, string tds)
        {
            ComboBox cmbSection = Get<ComboBox>("cmbSection");
            // FindStringExact gives -1 for a section not in the list, which leaves the box with no
            // selection rather than failing here.
            cmbSection.SelectedIndex = cmbSection.FindStringExact(section);
            Set("mskDateOfPayment", date);
            Set("txtBSRCode", bsr);
            Set("txtChallanNo", challanNo);
            Set("txtTDS", tds);
            Click("BtnSave");
        }

        private void Deductee(string name, string pan, string code, string date, string amount, string rate, string deposited)
        {
            Set("txtDeducteeName", name);
            Set("txtDeducteePAN", pan);
            // The deductee code is typed as combo text rather than picked by index, so it goes in
            // exactly as written.
            Get<ComboBox>("cmbDeducteeCode").Text = code;
            Set("mskDeducteeDate", date);
            Set("txtDeducteeAmountOfPayment", amount);
            Set("txtDeducteeRate", rate);
            Set("txtDeducteeTaxDeposited", deposited);
            Click("BtnSave");
        }

        // Challan screen -> deductee screen of the challan in grid row `row`.
        private void OpenChallan(int row)
        {
            // The grid's current row picks the challan. The same entry button then opens that
            // challan's deductees, and from the deductee screen it leads back to the challans.
            Get<DGControl.DGControl>("dgcViewChallan").CurrentRowIndex = row;
            Click("btnChallanDeducteeEntry");
        }

        [Fact]
        public void Form26QReturnFromEntryToTextFile()
        {
            Open("26Q");
            // From the first screen this button opens the challan screen.
            Click("btnChallanDeducteeEntry");
            // The date of payment starts at today, in the box's DD/MM/YYYY order.
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), Get<Control>("mskDateOfPayment").Text);
            // Two challans of 1500 and 2000 are saved, so the grand total later is 3500.00.
            Challan("194C", "07/05/2011", "0510308", "00012", "1500");
            Challan("194J", "07/06/2011", "0510308", "00034", "2000");
            Assert.Equal("Save the Record?", CommonService.J_pLastMessage);

            OpenChallan(0);
            Deductee("SWIFT CARRIERS", "AAFCS1234K", "01", "20/04/2011", "50000", "2", "1000");
            // After the first save the serial box already offers the next number, 2.
            Assert.Equal("2", Get<Label>("txtDeducteeSrlNo").Text);
            Deductee("RAVI KUMAR", "PANNOTAVBL", "02", "25/04/2011", "25000", "2", "500");
            // Both deductees sit on the first challan, so 1000 + 500 deposited gives 1500.00.
            Assert.Equal("1500.00", Get<Label>("txtViewDeducteeTotalTaxDeposited").Text);
            Click("btnChallanDeducteeEntry");
            OpenChallan(1);
            // The third deductee pays 10 percent of 20000, depositing 2000 against the second
            // challan.
            Deductee("MEHTA & ASSOCIATES", "AABFM5678L", "02", "15/05/2011", "20000", "10", "2000");
            Assert.Equal("Save the Record?", CommonService.J_pLastMessage);
            // The deductees made on the form belong to the company's group.
            Assert.Equal(3, Scalar("SELECT COUNT(*) FROM MST_DEDUCTEE WHERE GROUP_ID = 7"));

            // Entry returns to the challan screen and Cancel returns to the first screen. There
            // the totals count 3 deductees and 1500 + 2000 of challans.
            Click("btnChallanDeducteeEntry");
            Click("BtnCancel");
            Assert.Equal("3", Get<Label>("txtTotalDeducteeRecords").Text);
            Assert.Equal("3500.00", Get<Label>("txtTotalChallanAmount").Text);
            string file;
            string[] lines = TextFile(out file);
            // Lines are split on '^' and the second field is the record type: a file header, a
            // batch header, then each challan followed by its own deductee lines.
            Assert.Equal(new[] { "FH", "BH", "CD", "DD", "DD", "CD", "DD" }, lines.Select(l => l.Split('^')[1]).ToArray());
            Assert.StartsWith("2^BH^1^2^26Q^", lines[1]);
            Assert.Contains("^DELA12345B^", lines[1]);
            // In a challan line the fifth field counts its deductees, 2 here, and the sixth is N;
            // the nil return test gives 0 and Y in these places.
            Assert.StartsWith("3^CD^1^1^2^N^", lines[2]);
            // Section 194C goes into the file as 94C.
            Assert.Contains("^94C^1500.00^", lines[2]);
            Assert.Contains("^1500.00^1500.00^0.00^0.00^1500.00^", lines[2]);
            // Amounts carry two decimals and the rate carries four. Dates are written DDMMYYYY
            // without separators, with the challan's date of payment after the deductee's own two
            // dates.
            Assert.StartsWith("4^DD^1^1^1^O^^01^^AAFCS1234K^^^SWIFT CARRIERS^1000.00^0.00^0.00^1000.00^^1000.00^^^50000.00^20042011^20042011^07052011^2.0000^", lines[3]);
            Assert.EndsWith("^C^^^", lines[4]);
            Assert.StartsWith("6^CD^1^2^1^N^", lines[5]);
            Assert.Contains("^MEHTA & ASSOCIATES^2000.00^", lines[6]);

            // The single log row records the file name without its folder, along with the counts
            // of challans and deductees.
            DataRow log = dml.J_ExecSqlReturnDataSet("SELECT * FROM TRN_FILE_GENERATION_LOG").Tables[0].Rows[0];
            Assert.Equal(Path.GetFileName(file), Convert.ToString(log["INPUT_FILE_NAME"]));
            Assert.Equal(2L, Convert.ToInt64(log["NO_OF_CHALLAN"]));
            Assert.Equal(3L, Convert.ToInt64(log["NO_OF_DEDUCTEES"]));

            // Print 27A previews the control statement of this return.
            Click("btnPrint27A");
            // The preview is the last open form holding a report viewer. Its report document is
            // taken before the form is disposed, and its text objects are read afterwards.
            Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<CrystalReportViewer>().Any());
            ReportDocument statement = (ReportDocument)preview.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
            preview.Dispose();
            // The statement's title and its deductee record count of 3 come from the return just
            // generated.
            Assert.Equal(new[] { "Form 27A", "3" }, new[] { "txtReportTitle", "txtNoOfDeducteeRecords" }.Select(n => ((TextObject)statement.ReportDefinition.ReportObjects[n]).Text));
        }

        [Fact]
        public void TheYearChosenOpensTheReturnAndItsOptions()
        {
            // The blank year opens no return.
            Open("26Q");
            // Index 0 of the year box is the blank entry, and choosing it hides the company tabs.
            ComboBox cmbYear = Get<ComboBox>("cmbFinancialYear");
            cmbYear.SelectedIndex = 0;
            Assert.False(Get<TabControl>("tbcCompany").Visible);

            // Higher Rate is hidden for a challan of 2009-10 and shown again for one of a later year.
            string[,] years = { { "2009-2010", "07/05/2009" }, { "2010-2011", "07/05/2010" } };
            // One pass runs per year: a challan dated in that year is saved and opened, and the
            // Higher Rate option is expected hidden on the first pass and shown on the second.
            for (int i = 0; i < 2; i++)
            {
                cmbYear.SelectedIndex = cmbYear.FindStringExact(years[i, 0]);
                Click("btnChallanDeducteeEntry");
                Challan("194C", years[i, 1], "0510308", "00012", "1500");
                OpenChallan(0);
                Assert.Equal(i == 1, Get<RadioButton>("rbnHigherRate").Visible);
                Click("btnChallanDeducteeEntry");
                Click("btnChallanDeducteeEntry");
            }
        }

        [Fact]
        public void NilReturnKeepsOneChallanOfTheQuarterEnd()
        {
            Open("26Q");
            CheckBox chkNil = Get<CheckBox>("chkNILReturn");
            chkNil.Checked = true;
            // The check handler is called directly through reflection, with the box as sender,
            // after Checked is set, so it sees the ticked state.
            Call("LoadNILReturn", chkNil, EventArgs.Empty);
            Assert.Equal("NIL Return - Proceed??", CommonService.J_pLastMessage);
            // The nil return disables the entry button and stores NIL_RETURN as 1, with one
            // challan row dated on the last day of the chosen quarter.
            Assert.False(Get<Button>("btnChallanDeducteeEntry").Enabled);
            Assert.Equal(1, Scalar("SELECT NIL_RETURN FROM TRN_BASIC_INFO"));
            Assert.Equal(new DateTime(2011, 6, 30), dml.J_ExecSqlReturnScalar("SELECT DEPOSIT_DATE FROM TRN_CHALLAN"));

            // The text file holds the one challan, of no tax, dated the quarter's last day, and no deductee.
            string file;
            string[] lines = TextFile(out file);
            Assert.Equal(new[] { "FH", "BH", "CD" }, lines.Select(l => l.Split('^')[1]).ToArray());
            // That challan line counts 0 deductees and carries Y where a normal return has N.
            Assert.StartsWith("3^CD^1^1^0^Y^", lines[2]);
            Assert.Contains("^30062011^", lines[2]);
        }

        private double Scalar(string sql)
        {
            return Convert.ToDouble(dml.J_ExecSqlReturnScalar(sql));
        }

        [Fact]
        public void FormNumberComesFromTheMenuChoice()
        {
            Open("27EQ");
            Assert.Equal("Form 27EQ", Get<Label>("lblTitle").Text);
            Click("btnChallanDeducteeEntry");
            ComboBox cmbSection = Get<ComboBox>("cmbSection");
            // The blank item is dropped before counting, leaving this form's 9 sections, all
            // starting with 206C.
            string[] sections = cmbSection.Items.Cast<object>().Select(i => i.ToString()).Where(t => t != "").ToArray();
            Assert.Equal(9, sections.Length);
            Assert.All(sections, t => Assert.StartsWith("206C", t));

            Challan("206C(E)", "10/05/2011", "0510308", "00056", "800");
            // Saving the first challan writes the form number chosen from the menu into the basic
            // info row.
            Assert.Equal("27EQ", Convert.ToString(dml.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO")));
            Assert.Equal(800, Scalar("SELECT TOT_TAX FROM TRN_CHALLAN"));
        }

        [Fact]
        public void DeducteeEditAndDeleteMoveTheChallanTotals()
        {
            Open("26Q");
            Click("btnChallanDeducteeEntry");
            Challan("194A", "07/05/2011", "0510308", "00012", "1000");
            OpenChallan(0);
            Deductee("SWIFT CARRIERS", "AAFCS1234K", "01", "20/04/2011", "10000", "10", "1000");
            // The second deductee pays nothing at rate 0, so deleting the first brings both
            // challan control totals to zero.
            Deductee("RAVI O'BRIEN", "AAAPK1234C", "02", "21/04/2011", "5000", "0", "0");

            // The first row opened, its deposit lowered: the challan moves by the difference only.
            Get<DGControl.DGControl>("dgcViewDeductee").CurrentRowIndex = 0;
            // The grid's double-click handler is invoked by reflection with a null sender to open
            // the selected row for editing.
            Call("dgcViewDeductee_DoubleClick", null, EventArgs.Empty);
            Assert.Equal("1000.00", Get<TextBox>("txtDeducteeIncometax").Text);
            Set("txtDeducteeTaxDeposited", "800");
            Click("BtnSave");
            // The deposit went from 1000 to 800, so CTRL_TOT_TAX falls by 200 to 800 while
            // CTRL_TDS keeps the 1000 deducted. The form then returns to adding.
            Assert.Equal(800, Scalar("SELECT CTRL_TOT_TAX FROM TRN_CHALLAN"));
            Assert.Equal(1000, Scalar("SELECT CTRL_TDS FROM TRN_CHALLAN"));
            Assert.Equal("Add Mode", Get<Label>("lblMode").Text);

            // Deleting it takes its amounts off and the second row becomes number 1.
            Get<DGControl.DGControl>("dgcViewDeductee").CurrentRowIndex = 0;
            Click("BtnDelete");
            Assert.Equal(0, Scalar("SELECT CTRL_TOT_TAX + CTRL_TDS FROM TRN_CHALLAN"));
            // The remaining row is renumbered from 2 to 1, and the serial box offers 2 for the
            // next entry.
            Assert.Equal(1, Scalar("SELECT SL_NO FROM TRN_DEDUCTEE_DETAILS"));
            Assert.Equal("2", Get<Label>("txtDeducteeSrlNo").Text);

            // A name with a quote is found as typed, on its date.
            Click("BtnSearch");
            // The partial name carries an apostrophe, which the search has to match as typed; the
            // date narrows the result to one row.
            Set("txtDeducteeNameSearch", "RAVI O'");
            Set("mskDateSearch", "21/04/2011");
            Click("btnSearchDeductee");
            Assert.Equal("RAVI O'BRIEN", ((DataSet)Get<DGControl.DGControl>("dgcViewDeductee").DataSource).Tables[0].Rows.Cast<DataRow>().Single()["DEDUCTEE_NAME"]);

            // A search that finds nothing says so, and the form goes on.
            Click("BtnSearch");
            Set("txtDeducteeNameSearch", "NOBODY");
            Click("btnSearchDeductee");
            Assert.Equal("Record not found", CommonService.J_pLastMessage);
            // Refresh reloads the full list, which after the delete holds one deductee.
            Click("BtnRefresh");
            Assert.Single(((DataSet)Get<DGControl.DGControl>("dgcViewDeductee").DataSource).Tables[0].Rows);
        }
    }
}
