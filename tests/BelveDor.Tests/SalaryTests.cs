/*
 * Drives the Form 24Q salary screens of a Q4 return against a test data file by setting control
 * text and clicking buttons, then reads the saved rows back with SQL. The constructor adds one
 * company and two employees and points the static return context at the latest assessment year,
 * then creates the return and keeps its id. The forms are built without arguments, so they work on
 * the return set up here. SaveAshasSalary gives the first employee a salary row. Each test starts
 * from that row, and the break-up tests open the additional-information form from the same salary
 * screen.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormTrn;
using Xunit;

namespace BelveDor.Tests
{
    // Form 24Q salary details: the Salary Details screen of a Q4 return and the additional
    // information (break-up) of one salary row, driven through their own controls.
    public class SalaryTests : DataFileTest
    {
        readonly long lngAshaId, lngBasicInfoId;

        public SalaryTests() : base(DialogResult.Yes)
        {
            dml.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_NAME) VALUES ('Acme Ltd')");
            // J_ReturnMaxValue gives the highest id, which is taken as the id of the row just
            // inserted.
            int intCompanyId = (int)dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID");
            dml.J_ExecSql("INSERT INTO MST_EMPLOYEE (EMPLOYEE_NAME, EMPLOYEE_PAN, CATEGORY, DESIGNATION, COMPANY_ID) VALUES ('Asha Rao', 'ABCPR1234K', 'W', 'Manager', " + intCompanyId + ")");
            lngAshaId = dml.J_ReturnMaxValue("MST_EMPLOYEE", "EMPLOYEE_ID");
            dml.J_ExecSql("INSERT INTO MST_EMPLOYEE (EMPLOYEE_NAME, EMPLOYEE_PAN, CATEGORY, COMPANY_ID) VALUES ('Vikram Das', 'ABCPD4321L', 'G', " + intCompanyId + ")");

            // Rows are ordered by ASST_ID descending, so Rows[0] is the newest assessment year; if
            // the table has no rows, this line throws.
            DataRow fy = dml.J_ExecSqlReturnDataSet("SELECT ASST_ID, FA_YEAR FROM MST_ASSESSMENT ORDER BY ASST_ID DESC").Tables[0].Rows[0];
            BelveDor.Classes.BelveDor.T_pFinancialYearId = Convert.ToInt32(fy["ASST_ID"]);
            BelveDor.Classes.BelveDor.T_pFinancialYear = Convert.ToString(fy["FA_YEAR"]);
            BelveDor.Classes.BelveDor.T_pQuarter = "Q4";
            BelveDor.Classes.BelveDor.T_pCompanyId = intCompanyId;
            BelveDor.Classes.BelveDor.T_pCompanyName = "Acme Ltd";
            BelveDor.Classes.BelveDor.T_pFormNo = "24Q";
            var tdsMan = new BelveDor.Classes.BelveDor();
            // The return is created first and then read back, because only the second call gives
            // its id.
            tdsMan.T_GenerateBasicInfoId(dml.J_pCommand, BelveDor.Classes.BelveDor.T_pFinancialYearId, "Q4", intCompanyId, "24Q");
            lngBasicInfoId = tdsMan.T_ReturnBasicInfoId(dml.J_pCommand, BelveDor.Classes.BelveDor.T_pFinancialYearId, "Q4", intCompanyId, "24Q");
        }

        /// <summary>
        /// Only the Text property is set, without keystrokes; Field looks up the control by its
        /// name.
        /// </summary>
        static void Type(Form form, string name, string text)
        {
            Field<Control>(form, name).Text = text;
        }

        DataRow SalaryRow(long employeeId)
        {
            // Exactly one row must exist, so a second save that adds a duplicate instead of
            // updating fails here.
            DataTable t = dml.J_ExecSqlReturnDataSet("SELECT * FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoId + " AND EMPLOYEE_ID = " + employeeId).Tables[0];
            Assert.Equal(1, t.Rows.Count);
            return t.Rows[0];
        }

        static double Amount(DataRow row, string column)
        {
            // A NULL column reads as 0, so a sum that was never saved compares equal to 0.
            return row[column] == DBNull.Value ? 0 : Convert.ToDouble(row[column]);
        }

        // Asha Rao (listed first) gets a salary row of the return through the Salary Details screen.
        TrnForm24QSalaryDetails SaveAshasSalary()
        {
            var form = new TrnForm24QSalaryDetails();
            form.Show();
            // The screen opens on the first listed employee, and the values are typed into that
            // employee's row.
            Assert.Equal("Asha Rao", Field<TextBox>(form, "txtEmployeeName").Text);
            Type(form, "txtTotalSalary", "600000");
            Type(form, "txtTaxOnEmployment", "2500");
            Type(form, "txtOtherIncome", "10000");
            Type(form, "txt80CCE", "100000");
            Type(form, "txtOtherVIA", "5000");
            Type(form, "txtTaxOnTotalIncome", "40000");
            Type(form, "txtEducationCess", "1200");
            Type(form, "txtTDS", "41000");
            Field<Button>(form, "btnSave").PerformClick();
            return form;
        }

        [Fact]
        public void SalaryDetailsAddsAndUpdatesTheRowOfEachEmployee()
        {
            var form = SaveAshasSalary();

            DataRow row = SalaryRow(lngAshaId);
            Assert.Equal(1L, Convert.ToInt64(row["SL_NO"]));
            // TO_DATE is 31 March of the year after the one in the first four characters of
            // FA_YEAR.
            Assert.Equal(new DateTime(Convert.ToInt32(BelveDor.Classes.BelveDor.T_pFinancialYear.Substring(0, 4)) + 1, 3, 31), Convert.ToDateTime(row["TO_DATE"]).Date);
            Assert.Equal(600000, Amount(row, "TS_BALANCE"));
            Assert.Equal(2500, Amount(row, "US_16_AGGREGATE"));
            // Each figure follows from the one before it: 600000 − 2500 = 597500; adding 10000 of
            // other income gives 607500; the deductions 100000 + 5000 = 105000 leave 502500; tax
            // 40000 + 1200 = 41200, and 41200 − 41000 of TDS leaves a shortfall of 200.
            Assert.Equal(597500, Amount(row, "INCOME_CHARGEABLE"));
            Assert.Equal(607500, Amount(row, "GROSS_TOTAL_INCOME"));
            Assert.Equal(105000, Amount(row, "CVIA_DED_TOTAL"));
            Assert.Equal(502500, Amount(row, "TOTAL_INCOME"));
            Assert.Equal(41200, Amount(row, "TAX_PAYABLE"));
            Assert.Equal(200, Amount(row, "SHORTFALL_TAX"));

            // Saving Asha's row again updates it; Vikram, picked in the grid, is added after her.
            Assert.Equal("Edit Mode", Field<Label>(form, "lblMode").Text);
            Type(form, "txtTDS", "41200");
            Field<Button>(form, "btnSave").PerformClick();
            // Raising TDS to 41200 makes it equal to the tax payable, so the shortfall falls to 0.
            Assert.Equal(0, Amount(SalaryRow(lngAshaId), "SHORTFALL_TAX"));

            DataGridView grid = Field<DataGridView>(form, "dgvSalary");
            // Moving the current cell loads the second employee, who has no saved row yet, so the
            // screen switches to Add Mode.
            grid.CurrentCell = grid.Rows[1].Cells["EMPLOYEE_NAME"];
            Assert.Equal("Vikram Das", Field<TextBox>(form, "txtEmployeeName").Text);
            Assert.Equal("Add Mode", Field<Label>(form, "lblMode").Text);
            Type(form, "txtTotalSalary", "300000");
            Field<Button>(form, "btnSave").PerformClick();
            // MAX(SL_NO) is 2, so the new row is numbered after the first employee's row 1.
            Assert.Equal(2, Convert.ToInt32(dml.J_ExecSqlReturnScalar("SELECT MAX(SL_NO) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoId)));
        }

        TrnAdditionalSalaryInformation OpenAdditionalInformation(TrnForm24QSalaryDetails form)
        {
            Field<Button>(form, "btnAdditionalInfo").PerformClick();
            // Single throws unless exactly one form of this type is open and not disposed, so a
            // form closed by an earlier save does not count.
            return Application.OpenForms.OfType<TrnAdditionalSalaryInformation>().Single(f => !f.IsDisposed);
        }

        // The break-up of Asha's 600000.00: 17(1) 550000 + 17(2) 60000 less 10000 HRA, and
        // 100000 invested in PPF of which 100000 is deductible u/s 80C.
        static void EnterBreakUp(TrnAdditionalSalaryInformation info)
        {
            Type(info, "txtSec17i", "550000");
            Type(info, "txtSec17ii", "60000");
            Type(info, "txtAllowanceus10Rem1", "HRA");
            Type(info, "txtAllowanceus10Val1", "10000");
            Type(info, "txtIncomeOtherThanSalaryRem1", "Interest");
            Type(info, "txtIncomeOtherThanSalaryVal1", "10000");
            Type(info, "txtSec80CRem1", "PPF");
            Type(info, "txtSec80CVal1", "100000");
            Type(info, "txtSec80CDA", "100000");
            Type(info, "txtChViAOthersRem1", "80D");
            Type(info, "txtChViAOthersGA1", "5000");
        }

        [Fact]
        public void AdditionalInformationKeepsTheBreakUpAndAChangedDeduction()
        {
            var form = SaveAshasSalary();
            var info = OpenAdditionalInformation(form);
            // The salary total is shown with two decimals, and category 'W' is shown as "Woman".
            Assert.Equal("600000.00", info.lblTotalSalaryAmount.Text);
            Assert.Equal("Woman", info.txtDispEmpCategory.Text);
            EnterBreakUp(info);
            Type(info, "txtChViA80CCFGA", "20000");
            Type(info, "txtChViA80CCFDA", "10000");
            Field<Button>(info, "btnSaveSD").PerformClick();
            // J_pLastMessage holds the text of the last message shown, so a save that fails does
            // not produce this value.
            Assert.Equal("Data Saved", CommonService.J_pLastMessage);

            // Reopened, it shows the saved break-up; the PPF investment grows to 150000, the
            // deduction stays at 100000.
            info = OpenAdditionalInformation(form);
            // 550000 + 60000 = 610000, read back from the saved break-up.
            Assert.Equal("610000.00", Field<Label>(info, "lblGrossSalaryAmount").Text);
            Assert.Equal("10000.00", Field<TextBox>(info, "txtChViA80CCFDA").Text);
            Type(info, "txtSec80CVal1", "150000");
            Field<Button>(info, "btnSaveSD").PerformClick();
            Assert.Equal("Data Saved", CommonService.J_pLastMessage);

            DataRow row = SalaryRow(lngAshaId);
            Assert.Equal(610000, Amount(row, "TS_GS_TOTAL"));
            Assert.Equal(10000, Amount(row, "TS_LA_TOTAL"));
            Assert.Equal("PPF", row["CVIA_SEC80C_ITEM_1_DESC"]);
            Assert.Equal(150000, Amount(row, "CVIA_SEC80C_GROSS_TOTAL"));
            // The 80C deductible amount stays at 100000, the amount that was entered as
            // txtSec80CDA.
            Assert.Equal(100000, Amount(row, "CVIA_SEC80C_DED_TOTAL"));
            Assert.Equal(5000, Amount(row, "CVIA_OTH_ITEM_1_DED_AMOUNT"));
            Assert.Equal(new[] { 20000.0, 10000.0 }, new[] { Amount(row, "CVIA_SEC80CCF_GROSS_AMOUNT"), Amount(row, "CVIA_SEC80CCF_DED_AMOUNT") });
            // Saving the break-up leaves TS_BALANCE at the 600000 of the salary screen.
            Assert.Equal(600000, Amount(row, "TS_BALANCE"));
        }

        // Each sum of the break-up must agree with the salary row; one that does not is named and
        // nothing is saved.
        [Theory]
        [InlineData("txtSec17ii", "50000", "Total Salary should match")]
        [InlineData("txtIncomeOtherThanSalaryVal1", "12000", "Any Income other than Salary should match")]
        [InlineData("txtSec80CDA", "90000", "Chapter VIA-80CCE should match")]
        [InlineData("txtSec80CDA", "120000", "Chapter VIA Section 80C Deductible Amount should not be greater than Gross Amount")]
        [InlineData("txtChViAOthersGA1", "6000", "Chapter VIA - Others should match")]
        public void AdditionalInformationRefusesSumsThatDisagree(string box, string amount, string message)
        {
            // Each case changes one box of a break-up that otherwise agrees with the row. With
            // 17(2) at 50000 the salary sums to 590000, not 600000. Other income 12000 is not
            // 10000. Deductible 90000 is not the 80CCE amount of 100000. Deductible 120000 exceeds
            // the gross of 100000, and the "greater than Gross" message is the one reported.
            // Others 6000 is not 5000.
            var info = OpenAdditionalInformation(SaveAshasSalary());
            EnterBreakUp(info);
            Type(info, box, amount);
            Field<Button>(info, "btnSaveSD").PerformClick();
            Assert.Equal(message, CommonService.J_pLastMessage);
            // TS_GS_TOTAL reads as 0, which shows that no break-up was saved.
            Assert.Equal(0, Amount(SalaryRow(lngAshaId), "TS_GS_TOTAL"));
        }
    }
}
