using System;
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
    }
}
