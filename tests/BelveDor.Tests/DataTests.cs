/*
 * Checks CommonService's SQL fragment builders and DMLService's queries, combo filling and
 * transactions against a fresh data file from DataFileTest. Each test writes rows with plain SQL,
 * reads them back through statements built from the fragments and compares whole rows. A failing
 * call does not throw: it returns false and leaves its text in the static
 * CommonService.J_pLastMessage, which the base constructor clears, so the tests assert on that
 * message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelveDor.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;
using Xunit;

namespace BelveDor.Tests
{
    // The data layer: the SQL fragments of CommonService, combo lists and units of work.
    public class DataTests : DataFileTest
    {
        private readonly CommonService cmnService = new CommonService();

        public DataTests() : base(DialogResult.OK)
        {
        }

        /// <summary>
        /// Wraps the date in J_DateOperator on both sides and sets TOT_TAX to slNo × 100, so serial
        /// 3 gets 300, the value the second case of strRemarks tests for.
        /// </summary>
        private void Challan(long basicInfoId, int slNo, string depositDate, int bookEntry, string challanNo, string voucherNo)
        {
            Assert.True(dml.J_ExecSql("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO, SECTION_ID, DEPOSIT_DATE, CHALLAN_NO, TRANSFER_VOUCHER_NO, BOOK_ENTRY, TOT_TAX) VALUES (" +
                basicInfoId + ", " + slNo + ", 14, " + cmnService.J_DateOperator() + depositDate + cmnService.J_DateOperator() + ", '" + challanNo + "', '" + voucherNo + "', " + bookEntry + ", " + slNo * 100 + ")"));
        }

        [Fact]
        public void SqlFragmentsAndDateLiteralsGiveTheRightValues()
        {
            // Dates go in month first: 04/15/2010 reads back as 15/04/2010.
            Challan(7, 1, "04/15/2010", 0, "00123", "");
            Challan(7, 2, "30/06/2010", 1, "", "TV9");   // a quarter end date as dd/MM/yyyy, as Jet reads it
            // Read month first, this is 1 July, one day past the range of the query below.
            Challan(7, 3, "07/01/2010", 0, "", "");
            // Nulls in both columns give the NullCheck fragments something to replace: the string
            // column reads back as "" and the integer one as 0.
            dml.J_ExecSql("UPDATE TRN_CHALLAN SET REMARKS = NULL, BSR_CODE = NULL");

            // Values flagged F come back as the named column's value, so a book entry shows its
            // voucher number and any other challan its challan number.
            string[,] strChallanNo = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                       { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
            // Values flagged T come back as text, quote included; serial 1 (BOOK_ENTRY 0, TOT_TAX
            // 100) matches neither of the first two conditions and gets the third entry's empty
            // text.
            string[,] strRemarks = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" }, { "TRN_CHALLAN.TOT_TAX = 300 ", "F", "It's NIL", "T" }, { "JAYA", "T", "", "T" } };
            string[,] strLast = { { "TRN_CHALLAN.SL_NO = 1", "F", "ONE", "T" }, { "TRN_CHALLAN.SL_NO = 2", "F", "TWO", "T" } };
            // With a column given, the condition =1 is tested on TRN_CHALLAN.SL_NO: serial 1 gives
            // One, and serial 2 gets nothing.
            string[,] strColumn = { { "=1", "T", "One", "T" } };
            DataSet ds = dml.J_ExecSqlReturnDataSet("SELECT SL_NO, " +
                cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS D1, " +
                cmnService.J_SQLDBFormat("REMARKS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS N1, " +
                cmnService.J_SQLDBFormat("BSR_CODE", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS N2, " +
                cmnService.J_SQLDBFormat(strChallanNo, J_SQLColFormat.Case_End) + " AS C1, " +
                cmnService.J_SQLDBFormat(strRemarks, J_SQLColFormat.Case_End) + " AS C2, " +
                cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.Case_End, strColumn) + " AS C3 " +
                "FROM TRN_CHALLAN WHERE DEPOSIT_DATE >= " + cmnService.J_DateOperator() + "04/01/2010" + cmnService.J_DateOperator() +
                " AND DEPOSIT_DATE <= #06/30/2010# ORDER BY SL_NO");
            Assert.Null(CommonService.J_pLastMessage);
            DataTable dt = ds.Tables[0];

            Assert.Equal(2, dt.Rows.Count);    // 01/07/2010 is outside Q1
            // Counters come back as Int64 and the date as dd/MM/yyyy text.
            Assert.Equal(new object[] { 1L, "15/04/2010", "", 0L, "00123", "", "One" }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2L, "30/06/2010", "", 0L, "TV9", "BE", DBNull.Value }, dt.Rows[1].ItemArray);
            Assert.Equal("It's NIL", Convert.ToString(dml.J_ExecSqlReturnScalar("SELECT " + cmnService.J_SQLDBFormat(strRemarks, J_SQLColFormat.Case_End) + " FROM TRN_CHALLAN WHERE SL_NO = 3")));
            // With J_ElsePart.YES the last pair becomes the fallback, so serial 3, which matches
            // no condition, gets TWO; without it the result is DBNull.
            Assert.Equal("TWO", Convert.ToString(dml.J_ExecSqlReturnScalar("SELECT " + cmnService.J_SQLDBFormat(strLast, J_SQLColFormat.Case_End, J_ElsePart.YES) + " FROM TRN_CHALLAN WHERE SL_NO = 3")));
            Assert.Equal(DBNull.Value, dml.J_ExecSqlReturnScalar("SELECT " + cmnService.J_SQLDBFormat(strLast, J_SQLColFormat.Case_End) + " FROM TRN_CHALLAN WHERE SL_NO = 3"));
        }

        [Fact]
        public void CombosCarryTheItemDataBehindAFirstItemAndRefuseABadQuery()
        {
            // The forms' year, company and quarter lists are checked through the forms; here the
            // report's "All" item and a query that fails.
            ComboBox cmbCompany = new ComboBox();
            dml.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_ID, COMPANY_NAME) VALUES (42, 'Acme')");
            Assert.True(dml.J_PopulateComboBox("SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY", ref cmbCompany, "All"));
            Assert.Equal(new[] { "All", "Acme" }, new[] { cmbCompany.Items[0].ToString(), cmbCompany.Items[1].ToString() });
            // Item data keeps the first column, the id, behind the name; the All item sits at
            // index 0.
            Assert.Equal(42, Support.GetItemData(cmbCompany, 1));

            // A failing query gives false, and the message names the column that broke it.
            Assert.False(dml.J_PopulateComboBox("SELECT NO_SUCH_COLUMN FROM MST_COMPANY", ref cmbCompany));
            Assert.Contains("NO_SUCH_COLUMN", CommonService.J_pLastMessage);
        }

        [Fact]
        public void FailingStatementUndoesItsUnitOfWork()
        {
            // Inserted before the transaction starts, so it is already stored.
            Challan(9, 1, "04/15/2010", 0, "1", "");
            dml.J_BeginTransaction();
            Assert.True(dml.J_ExecSql("DELETE FROM TRN_CHALLAN"));
            Assert.False(dml.J_ExecSql("DELETE FROM NO_SUCH_TABLE"));
            Assert.Contains("NO_SUCH_TABLE", CommonService.J_pLastMessage);
            // A count of 1 shows that the failure also undid the DELETE that had succeeded inside
            // the same transaction.
            Assert.Equal(1L, dml.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_CHALLAN"));
        }
    }
}
