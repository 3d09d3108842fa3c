using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BelveDor.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;
using Xunit;

namespace BelveDor.Tests
{
    // The data layer: the data file made from the schema, the Jet forms of the given SQL, the SQL
    // fragments of CommonService, combo lists, grids and units of work.
    public class DataTests : IDisposable
    {
        private readonly DMLService dmlService;
        private readonly CommonService cmnService = new CommonService();

        public DataTests()
        {
            J_Var.J_pDatabaseName = Path.Combine(Path.GetTempPath(), "a2-" + Guid.NewGuid().ToString("N"));
            J_Var.J_pMsAccessDatabaseName = "BelveDor.db";
            CommonService.J_pAutoAnswer = DialogResult.OK;
            CommonService.J_pLastMessage = null;
            dmlService = new DMLService();
        }

        public void Dispose()
        {
            dmlService.Dispose();
            CommonService.J_pAutoAnswer = null;
        }

        private long Challan(long basicInfoId, int slNo, string depositDate, int bookEntry, string challanNo, string voucherNo)
        {
            Assert.True(dmlService.J_ExecSql("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO, SECTION_ID, DEPOSIT_DATE, CHALLAN_NO, TRANSFER_VOUCHER_NO, BOOK_ENTRY, TOT_TAX) VALUES (" +
                basicInfoId + ", " + slNo + ", 14, " + cmnService.J_DateOperator() + depositDate + cmnService.J_DateOperator() + ", '" + challanNo + "', '" + voucherNo + "', " + bookEntry + ", " + slNo * 100 + ")"));
            return dmlService.J_ReturnMaxValue("TRN_CHALLAN", "CHALLAN_ID");
        }

        [Fact]
        public void FreshDataFileIsMadeFromTheSchemaWithTheReferenceRows()
        {
            Assert.Equal("2011-2012", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FA_YEAR FROM MST_ASSESSMENT WHERE VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC")));
            Assert.True(File.Exists(Path.Combine(J_Var.J_pDatabaseName, "BelveDor.db")));
            Assert.Equal("192B", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SECTION_NO FROM MST_SECTION WHERE SECTION_ID = 14 AND FORM_NAME = '24Q' AND SECTION_TYPE = 'NOP'")));
            Assert.Equal(16, Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_SECTION WHERE FORM_NAME = '26Q'")));
            Assert.Equal("19", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT STATE_CODE FROM MST_STATE WHERE STATE_NAME = 'Maharashtra'")));
            Assert.Equal(12, Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT MONTH_ORDER FROM MST_MONTH WHERE MONTH_ID = 3")));
            Assert.Equal("0", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT ExcelPlugin FROM MST_SETUP")));
            Assert.Null(CommonService.J_pLastMessage);

            // The connection settings shipped beside the program put the data file in <startup>/Data.
            DataSet ds = dmlService.J_ConvertXmlToDataSet(AppDomain.CurrentDomain.BaseDirectory + "/" + J_Var.J_pXmlConnectionFileName);
            Assert.Equal("Data", ds.Tables[0].Rows[0]["DATABASENAME"]);
            Assert.Equal("localhost", ds.Tables[0].Rows[0]["SERVERNAME"]);
            Assert.Null(dmlService.J_ConvertXmlToDataSet(Path.Combine(J_Var.J_pDatabaseName, "missing.xml")));
        }

        [Fact]
        public void SqlFragmentsAndDateLiteralsGiveTheRightValues()
        {
            Challan(7, 1, "04/15/2010", 0, "00123", "");
            Challan(7, 2, "30/06/2010", 1, "", "TV9");   // a quarter end date as dd/MM/yyyy, as Jet reads it
            Challan(7, 3, "07/01/2010", 0, "", "");
            dmlService.J_ExecSql("UPDATE TRN_CHALLAN SET REMARKS = NULL, BSR_CODE = NULL");

            string[,] strChallanNo = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                       { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
            string[,] strRemarks = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" }, { "TRN_CHALLAN.TOT_TAX = 300 ", "F", "It's NIL", "T" }, { "JAYA", "T", "", "T" } };
            string[,] strLast = { { "TRN_CHALLAN.SL_NO = 1", "F", "ONE", "T" }, { "TRN_CHALLAN.SL_NO = 2", "F", "TWO", "T" } };
            string[,] strColumn = { { "=1", "T", "One", "T" } };
            DataSet ds = dmlService.J_ExecSqlReturnDataSet("SELECT SL_NO, " +
                cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS D1, " +
                cmnService.J_SQLDBFormat("DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + " AS D2, " +
                cmnService.J_SQLDBFormat("REMARKS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS N1, " +
                cmnService.J_SQLDBFormat("BSR_CODE", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS N2, " +
                cmnService.J_SQLDBFormat(strChallanNo, J_SQLColFormat.Case_End) + " AS C1, " +
                cmnService.J_SQLDBFormat(strRemarks, J_SQLColFormat.Case_End) + " AS C2, " +
                cmnService.J_SQLDBFormat(strLast, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS C3, " +
                cmnService.J_SQLDBFormat(strLast, J_SQLColFormat.Case_End) + " AS C4, " +
                cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.Case_End, strColumn) + " AS C5 " +
                "FROM TRN_CHALLAN WHERE DEPOSIT_DATE >= " + cmnService.J_DateOperator() + "04/01/2010" + cmnService.J_DateOperator() +
                " AND DEPOSIT_DATE <= #06/30/2010# ORDER BY SL_NO");
            Assert.Null(CommonService.J_pLastMessage);
            DataTable dt = ds.Tables[0];

            Assert.Equal(2, dt.Rows.Count);    // 01/07/2010 is outside Q1
            Assert.Equal(new object[] { 1L, "15/04/2010", "15/04/2010", "", 0L, "00123", "", "ONE", "ONE", "One" }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2L, "30/06/2010", "30/06/2010", "", 0L, "TV9", "BE", "TWO", "TWO", DBNull.Value }, dt.Rows[1].ItemArray);
            Assert.Equal("It's NIL", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT " + cmnService.J_SQLDBFormat(strRemarks, J_SQLColFormat.Case_End) + " FROM TRN_CHALLAN WHERE SL_NO = 3")));
            Assert.Equal("TWO", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT " + cmnService.J_SQLDBFormat(strLast, J_SQLColFormat.Case_End, J_ElsePart.YES) + " FROM TRN_CHALLAN WHERE SL_NO = 3")));
            Assert.Equal(DBNull.Value, dmlService.J_ExecSqlReturnScalar("SELECT " + cmnService.J_SQLDBFormat(strLast, J_SQLColFormat.Case_End) + " FROM TRN_CHALLAN WHERE SL_NO = 3"));
        }

        [Fact]
        public void JetFunctionsAndTextJoinsOfTheGivenSqlRun()
        {
            // RptDialog.7: a sum over no rows comes back as '0'.
            string strSum = "SELECT IIF(ISNULL(SUM(PAYMENT_AMOUNT)),'0',SUM(PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = 5";
            Assert.Equal("0", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSum)));
            dmlService.J_ExecSql("INSERT INTO TRN_DEDUCTEE_DETAILS (BASIC_INFO_ID, PAYMENT_AMOUNT) VALUES (5, 1000.5)");
            dmlService.J_ExecSql("INSERT INTO TRN_DEDUCTEE_DETAILS (BASIC_INFO_ID, PAYMENT_AMOUNT) VALUES (5, 2000.25)");
            Assert.Equal(3000.75, Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(strSum)));

            // TrnForm24Q.3: the folder and the first eight characters of the text file name.
            dmlService.J_ExecSql("INSERT INTO TRN_FILE_GENERATION_LOG (BASIC_INFO_ID, OUTPUT_FILE_PATH, INPUT_FILE_NAME) VALUES (5, 'C:\\Out', '24400005.txt')");
            Assert.Equal("C:\\Out\\24400005", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,8) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = 5 ORDER BY FG_LOG_ID DESC")));

            // RptDialog: company + ' [' + TAN + ']'; a '#' or '+' inside quotes stays as written;
            // text compares without regard to case, as in Access.
            dmlService.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_NAME, TAN_NO) VALUES ('Acme #1 + Co', 'MUMA12345B')");
            Assert.Equal("Acme #1 + Co [MUMA12345B]", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME + ' [' + TAN_NO + ']' FROM MST_COMPANY WHERE COMPANY_NAME = 'ACME #1 + CO'")));
        }

        [Fact]
        public void MaxValueIsZeroWithoutRowsAndTheHighestWithin()
        {
            Assert.Equal(0, dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = 3"));
            Challan(3, 1, "04/15/2010", 0, "1", "");
            Challan(3, 2, "04/16/2010", 0, "2", "");
            Challan(4, 9, "04/16/2010", 0, "3", "");
            Assert.Equal(2, dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = 3"));
            Assert.Equal(9, dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO"));
            Assert.Equal(2, dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = 3"));
        }

        [Fact]
        public void CombosCarryTheItemDataBehindABlankFirstItem()
        {
            ComboBox cmbYear = new ComboBox();
            Assert.True(dmlService.J_PopulateComboBox("SELECT ASST_ID, FA_YEAR FROM MST_ASSESSMENT WHERE VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC", ref cmbYear, 1, J_ComboBoxSelectedIndex.YES));
            Assert.Equal(6, cmbYear.Items.Count);
            Assert.Equal("", cmbYear.Items[0].ToString());
            Assert.Equal("2011-2012", cmbYear.Text);
            Assert.Equal(5, Support.GetItemData(cmbYear, cmbYear.SelectedIndex));
            Assert.Equal(1, Support.GetItemData(cmbYear, 5));

            ComboBox cmbCompany = new ComboBox();
            dmlService.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_ID, COMPANY_NAME) VALUES (42, 'Acme')");
            Assert.True(dmlService.J_PopulateComboBox("SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY", ref cmbCompany, "All"));
            Assert.Equal(new[] { "All", "Acme" }, new[] { cmbCompany.Items[0].ToString(), cmbCompany.Items[1].ToString() });
            Assert.Equal(0, Support.GetItemData(cmbCompany, 0));
            Assert.Equal(42, Support.GetItemData(cmbCompany, 1));
            Assert.True(dmlService.J_PopulateComboBox("SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY", ref cmbCompany, J_ComboBoxSelectedIndex.YES));
            Assert.Equal("Acme", cmbCompany.Text);

            ComboBox cmbQuarter = new ComboBox();
            dmlService.J_PopulateComboBox(new[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbQuarter, 4);
            Assert.Equal("Q4", cmbQuarter.Text);
            dmlService.J_PopulateComboBox(new[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbQuarter, J_ComboBoxDefaultText.NO);
            Assert.Equal(4, cmbQuarter.Items.Count);

            Assert.False(dmlService.J_PopulateComboBox("SELECT NO_SUCH_COLUMN FROM MST_COMPANY", ref cmbCompany));
            Assert.Contains("NO_SUCH_COLUMN", CommonService.J_pLastMessage);
        }

        [Fact]
        public void GridShowsTheMatrixColumnsAndGoesToAKey()
        {
            Challan(8, 1, "04/15/2010", 0, "A1", "");
            long lngSecond = Challan(8, 2, "04/16/2010", 0, "A2", "");
            string[,] strMatrix = { { "Id", "0", "", "" }, { "Sl.", "40", "", "Right" }, { "Amount", "80", "0.00", "Right" } };
            DGControl.DGControl grid = new DGControl.DGControl();
            using (Form frm = new Form())
            {
                frm.Controls.Add(grid);
                frm.Show();
                DataSet ds = dmlService.J_ShowDataInGrid(ref grid, "SELECT CHALLAN_ID, SL_NO, TOT_TAX FROM TRN_CHALLAN WHERE BASIC_INFO_ID = 8 ORDER BY SL_NO", strMatrix);
                Assert.Equal(2, ds.Tables[0].Rows.Count);
                GridColumnStylesCollection styles = grid.TableStyles[0].GridColumnStyles;
                Assert.Equal(new[] { "Id", "Sl.", "Amount" }, new[] { styles[0].HeaderText, styles[1].HeaderText, styles[2].HeaderText });
                Assert.Equal(0, styles[0].Width);
                Assert.Equal(HorizontalAlignment.Right, styles[2].Alignment);

                dmlService.J_setGridPosition(ref grid, ds, "CHALLAN_ID", lngSecond);
                Assert.Equal(1, grid.CurrentRowIndex);
                Assert.Equal(lngSecond, Convert.ToInt64(grid[grid.CurrentRowIndex, 0]));
            }
            Assert.Null(dmlService.J_ShowDataInGrid(ref grid, "SELECT NOTHING FROM TRN_CHALLAN", null));
        }

        [Fact]
        public void UnitOfWorkTakesInOtherServicesAndNothingWaits()
        {
            Classes.BelveDor tdsMan = new Classes.BelveDor();
            dmlService.J_BeginTransaction();
            Assert.True(tdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, 4, "Q1", 1, "24Q"));
            long lngBasicInfoId = tdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, 4, "Q1", 1, "24Q");
            Challan(lngBasicInfoId, 1, "04/15/2010", 0, "1", "");
            // BelveDor writes on its own DMLService while the unit of work is open (TrnForm24Q.5).
            tdsMan.T_UpdateLastWorked(4, "Q1", "24Q", 1);
            using (DMLService dmlOther = new DMLService())
            {
                IDataReader reader = dmlOther.J_ExecSqlReturnReader("SELECT QTR FROM TRN_LAST_WORKED");
                Assert.True(reader.Read());
                reader.Close();
            }
            dmlService.J_Commit();
            Assert.Equal("Q1", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM TRN_LAST_WORKED")));
            Assert.Equal(1, Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoId)));

            // A failing statement rolls back the unit of work it belongs to; so does a rollback.
            dmlService.J_BeginTransaction();
            Assert.True(dmlService.J_ExecSql("DELETE FROM TRN_CHALLAN"));
            Assert.False(dmlService.J_ExecSql("DELETE FROM NO_SUCH_TABLE"));
            Assert.Contains("NO_SUCH_TABLE", CommonService.J_pLastMessage);
            Assert.Equal(1L, dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_CHALLAN"));
            dmlService.J_BeginTransaction();
            Assert.True(dmlService.J_ExecSql("DELETE FROM TRN_BASIC_INFO"));
            dmlService.J_Rollback();
            Assert.Equal(1L, dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_BASIC_INFO"));
        }
    }
}
