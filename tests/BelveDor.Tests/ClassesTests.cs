using System;
using System.IO;
using System.Windows.Forms;
using BelveDor.Classes;
using JAYA.VB;
using Xunit;
using TdsRules = BelveDor.Classes.BelveDor;

namespace BelveDor.Tests
{
    public class ClassesTests : DataFileTest
    {
        private readonly TdsRules tdsMan = new TdsRules();

        public ClassesTests() : base(DialogResult.OK)
        {
        }

        [Fact]
        public void QuarterDatesFollowTheFinancialYear()
        {
            // Q4 of 2010-2011 lies in the next calendar year; the whole quarter in one financial year.
            Assert.Equal("01/01/2011", tdsMan.T_ReturnQuarterStartDate("Q4", "2010-2011"));
            Assert.Equal("31/03/2011", tdsMan.T_ReturnQuarterEndDate("Q4", "2010-2011"));
            Assert.True(tdsMan.T_CheckSameFAYear("01/04/2010", "31/03/2011"));
            Assert.False(tdsMan.T_CheckSameFAYear("31/03/2010", "01/04/2010"));
            // The FVU file takes dates as ddMMyyyy, from dd/MM/yyyy or from the clock's date and time.
            Assert.Equal("31032011", tdsMan.J_ConvertToIntDDMMYYYY("31/03/2011"));
            Assert.Equal(DateTime.Today.ToString("ddMMyyyy"), tdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(DateTime.Now)));
            Assert.Equal("", tdsMan.J_ConvertToIntDDMMYYYY(""));
        }

        [Fact]
        public void FvuFieldsEndWithACaret()
        {
            // An S16 record as TrnForm24Q writes it: seven fields, the last caret opens the empty
            // record hash.
            string line = tdsMan.T_WriteField("5") + tdsMan.T_WriteField("S16") + tdsMan.T_WriteField("1") + tdsMan.T_WriteField("2") +
                          tdsMan.T_WriteField("1") + tdsMan.T_WriteField("16(ii)") + tdsMan.T_WriteField("2400", "0.00");
            Assert.Equal("5^S16^1^2^1^16(ii)^2400.00^", line);
            Assert.Equal("^^^", tdsMan.T_WriteBlankField(3, "^"));
            Assert.Equal("0.00^", tdsMan.T_WriteField("", "0.00"));
            // The FVU reports are looked up by the first 8 characters of the file name.
            Assert.Equal("24400012", tdsMan.T_GenerateOutputFile("ABC LTD", "2010-2011", "Q4", "24Q", 12, GenerateOutputFile.Regular));
        }

        [Theory]
        [InlineData("N,12,2", "", "", '5', true)]
        [InlineData("N,12,2", "123.4", "", '5', true)]
        [InlineData("N,12,2", "123.45", "", '6', false)]   // third decimal
        [InlineData("N,12,2", "123.4", "", '.', false)]    // second point
        [InlineData("N,12,2", "1234567890", "", '1', false)] // eleventh whole digit
        [InlineData("N,12,2", "12", "", 'a', false)]
        [InlineData("N,12,2", "12", "", '\b', true)]       // Backspace
        [InlineData("N,6,0", "12", "", '.', false)]        // no decimals
        [InlineData("N,12,2", "", "", '-', false)]
        [InlineData("N,12,2", "", "Y", '-', true)]         // other income may be a loss
        public void TextBoxValidationKeepsTheNumberFormat(string format, string text, string extra, char key, bool expected)
        {
            TextBox box = new TextBox { Text = text };
            box.SelectionStart = text.Length;
            Assert.Equal(expected, new JVBCommon().gTextBoxValidation(key, format, box, extra));
        }

        [Fact]
        public void GridGivesTheIdsOfTickedRows()
        {
            CommonService cmnService = new CommonService();
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                form.Controls.Add(grid);
                grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "SELECT" });
                grid.Columns.Add("ID", "ID");
                grid.Columns.Add("NAME", "Name");
                grid.Rows.Add(true, 11, "A");
                grid.Rows.Add(false, 12, "B");
                grid.Rows.Add(true, 13, "C");
                form.Show();
                Assert.Equal("11,13", cmnService.J_GenerateDataGridViewSelectedId(grid));
            }
        }

        [Fact]
        public void BasicInfoIdIsCreatedAndFoundPerReturn()
        {
            // Made on the caller's command, the row belongs to the caller's unit of work, and so
            // does the last worked return.
            dml.J_BeginTransaction();
            Assert.True(tdsMan.T_GenerateBasicInfoId(dml.J_pCommand, 1, "Q2", 1, "26Q"));
            tdsMan.T_UpdateLastWorked(1, "Q2", "26Q", 1);
            dml.J_Rollback();
            Assert.Equal(0, tdsMan.T_ReturnBasicInfoId(dml.J_pCommand, 1, "Q2", 1, "26Q"));
            Assert.Equal(0, Convert.ToInt32(dml.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_LAST_WORKED")));

            tdsMan.T_UpdateLastWorked(1, "Q3", "24Q", 2);
            tdsMan.T_UpdateLastWorked(1, "Q2", "26Q", 1);
            Assert.Equal("Q2 26Q 1", Convert.ToString(dml.J_ExecSqlReturnScalar("SELECT QTR + ' ' + FORM_NO + ' ' + COMPANY_ID FROM TRN_LAST_WORKED")));

            Assert.True(tdsMan.T_GenerateBasicInfoId(dml.J_pCommand, 1, "Q2", 1, "26Q"));
            Assert.True(tdsMan.T_GenerateBasicInfoId(dml.J_pCommand, 1, "Q3", 1, "26Q"));
            long lngQ2 = tdsMan.T_ReturnBasicInfoId(dml.J_pCommand, 1, "Q2", 1, "26Q");
            long lngQ3 = tdsMan.T_ReturnBasicInfoId(dml.J_pCommand, 1, "Q3", 1, "26Q");
            Assert.True(lngQ2 > 0 && lngQ3 > 0 && lngQ2 != lngQ3);
            Assert.Equal(0, tdsMan.T_ReturnBasicInfoId(dml.J_pCommand, 1, "Q2", 1, "24Q"));

            // Challan serial numbers of a return: the next one, and the gap a deletion leaves closed.
            Assert.Equal(1, tdsMan.T_ReturnSrlNo(lngQ2, T_SRL_NO.CHALLAN));
            for (int i = 1; i <= 3; i++)
                dml.J_ExecSql("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO, SECTION_ID, DEPOSIT_DATE) VALUES (" + lngQ2 + ", " + i + ", 14, #06/30/2010#)");
            Assert.Equal(4, tdsMan.T_ReturnSrlNo(lngQ2, T_SRL_NO.CHALLAN));
            dml.J_ExecSql("DELETE FROM TRN_CHALLAN WHERE SL_NO = 2");
            Assert.True(tdsMan.T_UpdateSrlNo(2, lngQ2, Updt_SrlNo.ChlnSrlNo));
            Assert.Equal(3, tdsMan.T_ReturnSrlNo(lngQ2, T_SRL_NO.CHALLAN));
        }
    }
}
