using System;
using System.IO;
using System.Windows.Forms;
using BelveDor.Classes;
using JAYA.VB;
using Xunit;
using TdsRules = BelveDor.Classes.BelveDor;

namespace BelveDor.Tests
{
    public class ClassesTests
    {
        private readonly TdsRules tdsMan = new TdsRules();

        [Theory]
        [InlineData("Q1", "2010-2011", "01/04/2010", "30/06/2010")]
        [InlineData("Q2", "2010-2011", "01/07/2010", "30/09/2010")]
        [InlineData("Q3", "2010-2011", "01/10/2010", "31/12/2010")]
        [InlineData("Q4", "2010-2011", "01/01/2011", "31/03/2011")]
        [InlineData("Q4", "2011-12", "01/01/2012", "31/03/2012")]
        public void QuarterDatesFollowTheFinancialYear(string quarter, string financialYear, string start, string end)
        {
            Assert.Equal(start, tdsMan.T_ReturnQuarterStartDate(quarter, financialYear));
            Assert.Equal(end, tdsMan.T_ReturnQuarterEndDate(quarter, financialYear));
            // The FVU file takes the end date as ddMMyyyy, and the whole quarter lies in one year.
            Assert.Equal(end.Replace("/", ""), tdsMan.J_ConvertToIntDDMMYYYY(end));
            Assert.True(tdsMan.T_CheckSameFAYear(start, end));
        }

        [Fact]
        public void FinancialYearRunsFromAprilToMarch()
        {
            Assert.True(tdsMan.T_CheckSameFAYear("01/04/2010", "31/03/2011"));
            Assert.False(tdsMan.T_CheckSameFAYear("31/03/2010", "01/04/2010"));
            Assert.Equal("", tdsMan.J_ConvertToIntDDMMYYYY(""));
            Assert.Equal(DateTime.Today.ToString("ddMMyyyy"), tdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(DateTime.Now)));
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
            Assert.Equal("1234.50^", tdsMan.T_WriteField("1234.5", "0.00"));
            // The FVU reports are looked up by the first 8 characters of the file name.
            Assert.Equal("24400012", tdsMan.T_GenerateOutputFile("ABC LTD", "2010-2011", "Q4", "24Q", 12, GenerateOutputFile.Regular));
            Assert.Equal("27E10007", tdsMan.T_GenerateOutputFile("ABC LTD", "2010-2011", "Q1", "27EQ", 7, GenerateOutputFile.Regular));
        }

        [Theory]
        [InlineData("N,12,2", "", "", '5', true)]
        [InlineData("N,12,2", "123.4", "", '5', true)]
        [InlineData("N,12,2", "123.45", "", '6', false)]   // third decimal
        [InlineData("N,12,2", "123.4", "", '.', false)]    // second point
        [InlineData("N,12,2", "1234567890", "", '1', false)] // eleventh whole digit
        [InlineData("N,12,2", "1234567890", "", '.', true)]
        [InlineData("N,12,2", "12", "", 'a', false)]
        [InlineData("N,12,2", "12", "", '\b', true)]       // Backspace
        [InlineData("N,6,0", "12345", "", '6', true)]
        [InlineData("N,6,0", "123456", "", '7', false)]
        [InlineData("N,6,0", "12", "", '.', false)]
        [InlineData("N,6,4", "12.123", "", '4', true)]
        [InlineData("N,6,4", "12", "", '3', false)]
        [InlineData("N,12,2", "", "", '-', false)]
        [InlineData("N,12,2", "", "Y", '-', true)]         // other income may be a loss
        public void TextBoxValidationKeepsTheNumberFormat(string format, string text, string extra, char key, bool expected)
        {
            TextBox box = new TextBox { Text = text };
            box.SelectionStart = text.Length;
            Assert.Equal(expected, new JVBCommon().gTextBoxValidation(key, format, box, extra));
        }

        [Theory]
        [InlineData(T_TANPAN.PAN, "ABCDE", 'a', false)]
        [InlineData(T_TANPAN.PAN, "ABCDE", '1', true)]
        [InlineData(T_TANPAN.PAN, "ABCD", '1', false)]
        [InlineData(T_TANPAN.PAN, "ABCDE1234", 'f', true)]
        [InlineData(T_TANPAN.PAN, "ABCDE1234F", 'G', false)]
        [InlineData(T_TANPAN.TAN, "MUMA", '1', true)]
        [InlineData(T_TANPAN.TAN, "MUMA1234", 'B', false)]
        [InlineData(T_TANPAN.TAN, "MUMA12345", 'B', true)]
        [InlineData(T_TANPAN.PAN, "ABC", '\b', true)]
        public void TanPanKeysFitTheirPlace(T_TANPAN kind, string text, char key, bool expected)
        {
            TextBox box = new TextBox { Text = text };
            box.SelectionStart = text.Length;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Assert.Equal(expected, tdsMan.gTANNoPANNoValidation(box, e, kind));
            if (expected && char.IsLetter(key)) Assert.Equal(char.ToUpper(key), e.KeyChar);
        }

        [Fact]
        public void GridGivesTheIdsOfTickedOrSelectedRows()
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
                grid.Rows[0].Cells[0].Value = false;
                grid.Rows[2].Cells[0].Value = false;
                Assert.Equal("", cmnService.J_GenerateDataGridViewSelectedId(grid));

                // Without a check box column the selected row counts (a batch chosen in the grid).
                grid.Columns.RemoveAt(0);
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Assert.Equal("12", cmnService.J_GenerateDataGridViewSelectedId(grid));
            }
        }

        [Fact]
        public void BasicInfoIdIsCreatedAndFoundPerReturn()
        {
            J_Var.J_pDatabaseName = Path.Combine(Path.GetTempPath(), "a1-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(J_Var.J_pDatabaseName);
            J_Var.J_pMsAccessDatabaseName = "BelveDor.db";
            using (DMLService dmlService = new DMLService())
            {
                // Made on the caller's command, the row belongs to the caller's unit of work, and so
                // does the last worked return.
                dmlService.J_BeginTransaction();
                Assert.True(tdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, 1, "Q2", 1, "26Q"));
                tdsMan.T_UpdateLastWorked(1, "Q2", "26Q", 1);
                dmlService.J_Rollback();
                Assert.Equal(0, tdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, 1, "Q2", 1, "26Q"));
                Assert.Equal(0, Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_LAST_WORKED")));

                tdsMan.T_UpdateLastWorked(1, "Q3", "24Q", 2);
                tdsMan.T_UpdateLastWorked(1, "Q2", "26Q", 1);
                Assert.Equal("Q2 26Q 1", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR + ' ' + FORM_NO + ' ' + COMPANY_ID FROM TRN_LAST_WORKED")));

                Assert.True(tdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, 1, "Q2", 1, "26Q"));
                Assert.True(tdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, 1, "Q3", 1, "26Q"));
                long lngQ2 = tdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, 1, "Q2", 1, "26Q");
                long lngQ3 = tdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, 1, "Q3", 1, "26Q");
                Assert.True(lngQ2 > 0 && lngQ3 > 0 && lngQ2 != lngQ3);
                Assert.Equal(0, tdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, 1, "Q2", 1, "24Q"));

                // Challan serial numbers of a return: the next one, and the gap a deletion leaves closed.
                Assert.Equal(1, tdsMan.T_ReturnSrlNo(lngQ2, T_SRL_NO.CHALLAN));
                for (int i = 1; i <= 3; i++)
                    dmlService.J_ExecSql("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO, SECTION_ID, DEPOSIT_DATE) VALUES (" + lngQ2 + ", " + i + ", 14, #06/30/2010#)");
                Assert.Equal(4, tdsMan.T_ReturnSrlNo(lngQ2, T_SRL_NO.CHALLAN));
                dmlService.J_ExecSql("DELETE FROM TRN_CHALLAN WHERE SL_NO = 2");
                Assert.True(tdsMan.T_UpdateSrlNo(2, lngQ2, Updt_SrlNo.ChlnSrlNo));
                Assert.Equal(3, tdsMan.T_ReturnSrlNo(lngQ2, T_SRL_NO.CHALLAN));
            }
        }
    }
}
