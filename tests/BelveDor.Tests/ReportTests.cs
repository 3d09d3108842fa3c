/*
 * Opens the report dialog for each entry of the Reports menu on a data file seeded in the
 * constructor, fills its boxes and grid, and presses OK. Ok finds the preview window that OK
 * opened and hides it. It hands back the report document, whose text objects hold the title and
 * header values, and the rows bound to the first grid in the preview. The tests count those rows
 * and compare them with the seeded amounts. The seed is tied to financial year id 5, which the
 * constructor sets before inserting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormRpt;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace BelveDor.Tests
{
    // The Reports menu: the report dialog (its options, checks and OK button) and the preview of its
    // reports, on returns entered in a fresh data file.
    public class ReportTests : DataFileTest
    {
        /// <summary>
        /// This one instance serves the date delimiter for the seed's SQL and opens report dialogs
        /// the way the menu does.
        /// </summary>
        private readonly CommonService cmnService = new CommonService();

        public ReportTests() : base(DialogResult.OK)
        {
            // The year is set before Seed, and every seeded return uses ASST_ID 5, matching this
            // id.
            Classes.BelveDor.T_pFinancialYearId = 5;
            Classes.BelveDor.T_pFinancialYear = "2011-2012";
            Seed();
        }

        private void Sql(string strSQL)
        {
            // A failed statement fails the test at once, with the last message as the reason.
            Assert.True(dml.J_ExecSql(strSQL), CommonService.J_pLastMessage);
        }

        // Group 1 with company 1 and its returns of 2011-2012: 26Q Q1 with one challan paying Ravi
        // twice and Sita once; 24Q Q4 (filed from a new address) with salary and a challan for
        // employee 1; 27Q Q1 (a book entry) and 27EQ Q1 paying Sita; a file log row.
        private void Seed()
        {
            // The returned operator is put around each date, and dates are written month first,
            // MM/DD/YYYY.
            string d = cmnService.J_DateOperator();
            Sql("INSERT INTO MST_GROUP (GROUP_ID, GROUP_NAME) VALUES (1, 'Alpha Group')");
            Sql("INSERT INTO MST_COMPANY (COMPANY_ID, GROUP_ID, TAN_NO, PAN_NO, COMPANY_NAME, D_CATEGORY_ID, ADDRESS1, STATE_ID, P_STATE_ID, PERSON_NAME, DESIGNATION) VALUES (1, 1, 'PNEA12345B', 'AAACA1234A', 'Alpha Traders', 9, 'Main Road', 19, 19, 'R Shah', 'Director')");
            Sql("INSERT INTO MST_DEDUCTEE (DEDUCTEE_ID, DEDUCTEE_CODE, DEDUCTEE_NAME, DEDUCTEE_PAN, GROUP_ID, ADDRESS1, STATE_ID) VALUES (1, '02', 'Ravi Kumar', 'ABCPK1234L', 1, 'Lane 1', 19), (2, '01', 'Sita Rao', 'ABCPR1234M', 1, 'Lane 2', 19)");
            Sql("INSERT INTO MST_EMPLOYEE (EMPLOYEE_ID, EMPLOYEE_NAME, EMPLOYEE_PAN, CATEGORY, DESIGNATION, GROUP_ID, COMPANY_ID) VALUES (1, 'Anil Joshi', 'ABCPJ1234N', 'G', 'Clerk', 1, 1)");
            Sql("INSERT INTO TRN_BASIC_INFO (BASIC_INFO_ID, ASST_ID, COMPANY_ID, FORM_NO, QTR, RECEIPT_NO, DATE_OF_FILING) VALUES (1, 5, 1, '26Q', 'Q1', '111', " + d + "07/15/2011" + d + "), (2, 5, 1, '24Q', 'Q4', '222', " + d + "05/15/2012" + d + "), (3, 5, 1, '27Q', 'Q1', '333', NULL), (4, 5, 1, '27EQ', 'Q1', '444', NULL)");
            // One company info row per return is copied from TRN_BASIC_INFO. IIF gives the 24Q
            // return a different first address line, which CompanyDetails shows against its
            // receipt.
            Sql("INSERT INTO TRN_COMPANY_INFO (BASIC_INFO_ID, COMPANY_ID, GROUP_ID, TAN_NO, PAN_NO, COMPANY_NAME, D_CATEGORY_ID, ADDRESS1, STATE_ID, P_STATE_ID, PERSON_NAME, DESIGNATION) SELECT BASIC_INFO_ID, 1, 1, 'PNEA12345B', 'AAACA1234A', 'Alpha Traders', 9, IIF(FORM_NO = '24Q', 'New Road', 'Main Road'), 19, 19, 'R Shah', 'Director' FROM TRN_BASIC_INFO");
            Sql("INSERT INTO TRN_CHALLAN (CHALLAN_ID, BASIC_INFO_ID, SL_NO, SECTION_ID, DEPOSIT_DATE, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, BOOK_ENTRY, TDS, TOT_TAX) VALUES (1, 1, 1, 6, " + d + "05/07/2011" + d + ", '0510308', '00123', '', 0, 100, 100), (2, 2, 1, 14, " + d + "02/07/2012" + d + ", '0510308', '00456', '', 0, 900, 900), (3, 3, 1, 20, " + d + "05/07/2011" + d + ", '0510308', '', 'TV1', 1, 10, 10), (4, 4, 1, 29, " + d + "05/07/2011" + d + ", '0510308', '00789', '', 0, 10, 10)");
            // The 26Q challan carries three rows: 50 and 30 for deductee 1 and 20 for deductee 2,
            // totalling the challan's 100.
            Sql("INSERT INTO TRN_DEDUCTEE_DETAILS (CHALLAN_ID, BASIC_INFO_ID, SL_NO, PARTY_ID, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT) VALUES " +
                "(1, 1, 1, 1, " + d + "04/20/2011" + d + ", " + d + "04/20/2011" + d + ", 5000, 1, 50, 50, 50), " +
                "(1, 1, 2, 1, " + d + "04/25/2011" + d + ", " + d + "04/25/2011" + d + ", 3000, 1, 30, 30, 30), " +
                "(1, 1, 3, 2, " + d + "04/28/2011" + d + ", " + d + "04/28/2011" + d + ", 2000, 1, 20, 20, 20), " +
                "(2, 2, 1, 1, " + d + "01/31/2012" + d + ", " + d + "01/31/2012" + d + ", 90000, 0, 900, 900, 900), " +
                "(3, 3, 1, 2, " + d + "04/28/2011" + d + ", " + d + "04/28/2011" + d + ", 1000, 1, 10, 10, 10), " +
                "(4, 4, 1, 2, " + d + "04/28/2011" + d + ", " + d + "04/28/2011" + d + ", 1000, 1, 10, 10, 10)");
            Sql("INSERT INTO TRN_SALARY_DETAILS (BASIC_INFO_ID, SL_NO, EMPLOYEE_ID, FROM_DATE, TO_DATE, GROSS_TOTAL_INCOME, TOTAL_TDS_DEDUCTED) VALUES (2, 1, 1, " + d + "04/01/2011" + d + ", " + d + "03/31/2012" + d + ", 360000, 900)");
            Sql("INSERT INTO TRN_FILE_GENERATION_LOG (BASIC_INFO_ID, INPUT_FILE_NAME, DATE_TIME_OF_CREATION, NO_OF_CHALLAN, NO_OF_DEDUCTEES, VALIDATION_STATUS, AUTO_CSI_FILE_DOWNLOAD) VALUES (1, 'PNEA12345B_Q1.txt', " + d + "07/10/2011" + d + ", 1, 3, 1, 1)");
        }

        private static T Ctl<T>(Form frm, string strName) where T : Control
        {
            // Find searches all nested controls. A missing name throws on the [0] index, and a
            // control of another type throws on the cast.
            return (T)frm.Controls.Find(strName, true)[0];
        }

        private static IEnumerable<Control> All(Control ctl)
        {
            // Yields every descendant, each followed by its own children, so grids inside panels
            // are found too.
            return ctl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // The dialog as the Reports menu opens it, with the company of the group chosen.
        private RptDialog Open(J_Reports enmReport, string strTitle)
        {
            // No parent form is passed; the dialog opened is taken as the last RptDialog among the
            // open forms.
            cmnService.J_ShowChildReportForm(null, enmReport, strTitle);
            RptDialog dlg = Application.OpenForms.OfType<RptDialog>().Last();
            // The company is chosen only when the group box shows the seeded group. A test that
            // adds a group listed first therefore sees the company box as the dialog left it.
            if (Ctl<ComboBox>(dlg, "cmbCombo1").Text == "Alpha Group")
                Ctl<ComboBox>(dlg, "cmbCombo2").Text = "Alpha Traders";
            return dlg;
        }

        // Clicks OK; the report previewed and the rows it got (its texts are kept in the report).
        private DataTable Ok(RptDialog dlg, out ReportDocument rptReport)
        {
            // The message is cleared so that any message raised by OK, such as a refusal, fails
            // the assertion below.
            CommonService.J_pLastMessage = null;
            Ctl<Button>(dlg, "BtnOK").PerformClick();
            Assert.Null(CommonService.J_pLastMessage);
            Form frmPreview = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<CrystalReportViewer>().Any());
            // The preview is hidden rather than closed, so its report source can still be read.
            frmPreview.Hide();
            rptReport = (ReportDocument)frmPreview.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
            // The rows come from the first DataGridView anywhere in the preview's control tree.
            // Its DataSource must be a DataTable, or the cast fails.
            return (DataTable)All(frmPreview).OfType<DataGridView>().First().DataSource;
        }

        private DataTable Ok(RptDialog dlg)
        {
            ReportDocument rptReport;
            return Ok(dlg, out rptReport);
        }

        private static string Text(ReportDocument rptReport, string strName)
        {
            // The named object must be a text object of the report definition; the cast fails for
            // any other kind.
            return ((TextObject)rptReport.ReportDefinition.ReportObjects[strName]).Text;
        }

        [Fact]
        public void CertificateShowsTheTickedDeducteesOfTheQuarter()
        {
            RptDialog dlg = Open(J_Reports.CertForm16A26Q, "Form No. 16A [26Q]");
            Ctl<ComboBox>(dlg, "cmbCombo3").Text = "Q1";
            DataGridView grdv = Ctl<DataGridView>(dlg, "grdvDescription");
            // Column 2 of the grid holds the names and column 0 holds the tick.
            Assert.Equal(new[] { "Ravi Kumar", "Sita Rao" }, grdv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            grdv.Rows[0].Cells[0].Value = true;
            grdv.Rows[1].Cells[0].Value = true;
            Ctl<TextBox>(dlg, "txtTextBox1").Text = "Pune";

            ReportDocument rptReport;
            DataTable dtRows = Ok(dlg, out rptReport);
            // One row a deductee and challan, with what was deposited for him: 50 + 30 for Ravi.
            Assert.Equal(new object[] { "Ravi Kumar", 80.0, "Sita Rao", 20.0 }, dtRows.Rows.Cast<DataRow>().SelectMany(r => new[] { r["DEDUCTEE_NAME"], r["DEDUCTEE_TOTAL"] }));
            // The start date is the first day of the chosen quarter, the place comes from the text
            // box, and the full name is the company's responsible person.
            Assert.Equal("01/04/2011", Text(rptReport, "txtStartDate"));
            Assert.Equal("Pune", Text(rptReport, "txtPlace"));
            Assert.Equal("R Shah", Text(rptReport, "txtFullName"));

            // Form 16 lists each employee of the company's Q4 return once, and none for a company with no Q4 return.
            Sql("INSERT INTO TRN_SALARY_DETAILS (BASIC_INFO_ID, SL_NO, EMPLOYEE_ID) VALUES (2, 2, 1)");
            Sql("INSERT INTO MST_COMPANY (COMPANY_ID, GROUP_ID, COMPANY_NAME) VALUES (2, 1, 'Beta Traders')");
            dlg = Open(J_Reports.CertForm1624Q, "Form No. 16 [24Q]");
            grdv = Ctl<DataGridView>(dlg, "grdvDescription");
            Assert.Equal(new[] { "Anil Joshi" }, grdv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            // Changing the company box reloads the grid for the new company.
            Ctl<ComboBox>(dlg, "cmbCombo2").Text = "Beta Traders";
            Assert.Empty(grdv.Rows);
        }

        [Fact]
        public void MissingChoicesAreRefused()
        {
            RptDialog dlg = Open(J_Reports.CertForm16A26Q, "Form No. 16A [26Q]");
            // Index 0 of the company box is its blank entry.
            Ctl<ComboBox>(dlg, "cmbCombo2").SelectedIndex = 0;
            Ctl<Button>(dlg, "BtnOK").PerformClick();
            Assert.Equal("Company - Cannot be Blank", CommonService.J_pLastMessage);

            Ctl<ComboBox>(dlg, "cmbCombo2").Text = "Alpha Traders";
            Ctl<ComboBox>(dlg, "cmbCombo3").Text = "Q1";
            Ctl<Button>(dlg, "BtnOK").PerformClick();
            // With the quarter chosen but no deductee ticked, OK refuses and opens no preview.
            Assert.Equal("Select at least one Deductee", CommonService.J_pLastMessage);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Controls.OfType<CrystalReportViewer>().Any());

            // The company worked on last, of a group listed after the first, is not put in the first group's box.
            Sql("INSERT INTO MST_GROUP (GROUP_ID, GROUP_NAME) VALUES (2, 'Aardvark Group')");
            // The last-worked row points at company 1, but the group box now opens on the new
            // group. Open therefore leaves the company unset, and OK refuses it.
            Sql("INSERT INTO TRN_LAST_WORKED (ASST_ID, QTR, FORM_NO, COMPANY_ID) VALUES (5, 'Q1', '26Q', 1)");
            dlg = Open(J_Reports.QuarterWiseReportF26Q, "Form No. 26Q");
            Assert.Equal("", Ctl<ComboBox>(dlg, "cmbCombo2").Text);
            Ctl<Button>(dlg, "BtnOK").PerformClick();
            Assert.Equal("Company - Cannot be Blank", CommonService.J_pLastMessage);
        }

        [Fact]
        public void EveryReportOfTheMenuRunsItsSql()
        {
            // The three list reports print straight from the dialog class, each opening a preview
            // without a message. The count of 3 relies on no other preview being open yet.
            new RptDialog().PrintGroupMaster();
            new RptDialog().PrintCompanyList();
            new RptDialog().PrintEmployeeList();
            Assert.Null(CommonService.J_pLastMessage);
            Assert.Equal(3, Application.OpenForms.Cast<Form>().Count(f => f.Controls.OfType<CrystalReportViewer>().Any()));
            // One employee and one file log row were seeded.
            Assert.Single(Ok(Open(J_Reports.EmloyeeList, "Employee List")).Rows);
            Assert.Single(Ok(Open(J_Reports.FileGenerationLog, "File Generation Log")).Rows);

            // A plain OK previews the deductees with their address.
            RptDialog dlg = Open(J_Reports.DeducteeList, "Deductee List");
            ReportDocument rptDeductees;
            // Both seeded deductees appear.
            Assert.Equal(2, Ok(dlg, out rptDeductees).Rows.Count);
            Assert.Equal("Deductee List", Text(rptDeductees, "txtReportTitle"));

            // Each return's receipt comes with the company details given in that return.
            DataTable dtRows = Ok(Open(J_Reports.CompanyDetails, "Company Details"));
            // Each receipt is paired with its own return's address, so the 24Q receipt shows the
            // address IIF gave it. Sorting makes the check independent of row order.
            Assert.Equal("111 Main Road,222 New Road,333 Main Road,444 Main Road", string.Join(",", dtRows.Rows.Cast<DataRow>().Select(r => r["RECEIPT_NO"] + " " + r["ADDRESS1"]).OrderBy(x => x)));

            // The quarter-wise reports of each form; the company details show the financial year.
            string[] strForms = { "24Q", "26Q", "27Q", "27EQ" };
            J_Reports[] enmQuarterWise = { J_Reports.QuarterWiseReportF24Q, J_Reports.QuarterWiseReportF26Q, J_Reports.QuarterWiseReportF27Q, J_Reports.QuarterWiseReportF27EQ };
            for (int i = 0; i < 4; i++)
            {
                dlg = Open(enmQuarterWise[i], "Form No. " + strForms[i]);
                Ctl<ComboBox>(dlg, "cmbCombo3").Text = i == 0 ? "Q4" : "Q1";
                // 24Q offers four sort options and the other forms three. Every option returns one
                // row except option 3 of 26Q, which gives the challan's three deductee rows.
                for (int intOption = 1; intOption <= (i == 0 ? 4 : 3); intOption++)
                {
                    Ctl<RadioButton>(dlg, "rbnSort" + intOption).Checked = true;
                    ReportDocument rptReport;
                    Assert.Equal(i == 1 && intOption == 3 ? 3 : 1, Ok(dlg, out rptReport).Rows.Count);
                    // The financial year text is checked once per form, on the first option.
                    if (intOption == 1) Assert.Equal("2011-2012", Text(rptReport, "txtFAYear"));
                }
            }

            // The other certificates, of the quarter chosen (Form 16 always of Q4), for every party ticked.
            J_Reports[] enmCertificates = { J_Reports.CertForm1624Q, J_Reports.CertForm16A27Q, J_Reports.CertForm27D27EQ };
            foreach (J_Reports enmReport in enmCertificates)
            {
                dlg = Open(enmReport, enmReport.ToString());
                // The quarter is left alone for Form 16. Select-all ticks every party, and each
                // certificate yields its one seeded row.
                if (enmReport != J_Reports.CertForm1624Q) Ctl<ComboBox>(dlg, "cmbCombo3").Text = "Q1";
                Ctl<CheckBox>(dlg, "chkSelectDeselect").Checked = true;
                Assert.Single(Ok(dlg).Rows);
            }

            // The deductee detail report: deductees of a 26Q, employees of a 24Q, within the year.
            foreach (string strForm in new[] { "26Q", "24Q" })
            {
                dlg = Open(J_Reports.PartyEmployeeWiseDetail, "Party / Employee Wise Detail");
                Ctl<ComboBox>(dlg, "cmbCombo3").Text = strForm;
                Ctl<CheckBox>(dlg, "chkSelectDeselect").Checked = true;
                // The 26Q gives its three deductee rows and the 24Q its one employee.
                Assert.Equal(strForm == "26Q" ? 3 : 1, Ok(dlg).Rows.Count);
            }
        }
    }
}
