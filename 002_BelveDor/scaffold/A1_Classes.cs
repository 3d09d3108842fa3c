// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.Classes
{
    public class BelveDor
    {
        public void DeleteRegistry() { }
        public string J_ConvertToIntDDMMYYYY(string date) { return null; }
        public bool T_CheckIdealResolution() { return false; }
        public bool T_CheckInternetConnectivty() { return false; }
        public bool T_CheckJREInstalled() { return false; }
        public bool T_CheckSameFAYear(string fromDate, string toDate) { return false; }
        public bool T_GenerateBasicInfoId(global::System.Data.IDbCommand command, int financialYearId, string quarter, int companyId, string formNo) { return false; }
        public string T_GenerateOutputFile(string companyName, string financialYear, string quarter, string formNo, long basicInfoId, global::BelveDor.Classes.GenerateOutputFile fileType) { return null; }
        public bool T_InsertFileGenerationData(long basicInfoId, string textFilePath, string generatedOn, int challanCount, int deducteeCount, double amountPaid, double totalTds) { return false; }
        public bool T_IsDatabaseObjectExistConn(string tableName, string columnName, string connectionString) { return false; }
        public long T_ReturnBasicInfoId(global::System.Data.IDbCommand command, int financialYearId, string quarter, int companyId, string formNo) { return 0; }
        public string T_ReturnQuarterStartDate(string quarter, string financialYear) { return null; }
        public string T_ReturnQuarterEndDate(string quarter, string financialYear) { return null; }
        public long T_ReturnSrlNo(long basicInfoId, global::BelveDor.Classes.T_SRL_NO srlNoType) { return 0; }
        public void T_UpdateLastWorked(int financialYearId, string quarter, string formNo, int companyId) { }
        public bool T_UpdateSrlNo(int deletedSrlNo, long parentId, global::BelveDor.Classes.Updt_SrlNo srlNoType) { return false; }
        public string T_WriteBlankField(int count, string delimiter) { return null; }
        public string T_WriteField(string value) { return null; }
        public string T_WriteField(string value, string defaultValue) { return null; }
        public bool gTANNoPANNoValidation(global::System.Windows.Forms.TextBox textBox, global::System.Windows.Forms.KeyPressEventArgs e, global::BelveDor.Classes.T_TANPAN kind) { return false; }
        public static string T_pAsstYear;
        public static int T_pCompanyId;
        public static string T_pCompanyName;
        public static string T_pFinancialYear;
        public static int T_pFinancialYearId;
        public static string T_pFormNo;
        public static int T_pGroupId;
        public static string T_pLicensedUpdateApplication;
        public static long T_pMaxDeducteeDetailsCount;
        public static string T_pPackageName;
        public static string T_pQuarter;
        public static string T_pRestoreApplication;
        public static string T_pTrialUpdateApplication;
        public static int T_pVersionType;
        public static string T_pVersionTypeMessage;
    }
    public partial class CommonService
    {
        public static global::System.Windows.Forms.DialogResult? J_pAutoAnswer;
        public static string J_pLastMessage;
        public string J_ConvertMsAccessDatabasePath(string path, global::BelveDor.Classes.J_Colon colon) { return null; }
        public string J_Decode(string text) { return null; }
        public string J_Encode(string text) { return null; }
        public string J_GenerateDataGridViewSelectedId(global::System.Windows.Forms.DataGridView grid) { return null; }
        public void J_GridToolTip(global::DGControl.DGControl grid, int x, int y) { }
        public bool J_IsFileExist(string filePath) { return false; }
        public bool J_IsProcessOpen(string processName) { return false; }
        public string J_Left(string text, int length) { return null; }
        public string J_Right(string text, int length) { return null; }
        public string J_Mid(string text, int start, int length) { return null; }
        public long J_NullToZero(object value) { return 0; }
        public string J_NumericData(global::System.Windows.Forms.TextBox textBox) { return null; }
        public string J_OpenFolderDialog() { return null; }
        public void J_PanelMessage(global::BelveDor.Classes.J_PanelIndex panel, string message) { }
        public string J_ReplaceQuote(string text) { return null; }
        public double J_ReturnDoubleValue(string value) { return 0; }
        public short J_ReturnInt16Value(string value) { return 0; }
        public int J_ReturnInt32Value(string value) { return 0; }
        public global::System.IO.StreamWriter J_ReturnStreamWriter(string filePath) { return null; }
        public bool J_SaveConfirmationMessage(ref global::System.Windows.Forms.ComboBox focusControl) { return false; }
        public bool J_SaveConfirmationMessage(ref global::System.Windows.Forms.TextBox focusControl) { return false; }
        public void J_ShowChildForm(global::System.Windows.Forms.Form childForm, global::System.Windows.Forms.Form mdiParent, string caption) { }
        public void J_ShowChildReportForm(global::BelveDor.FormSys.mdiBelveDor mdiParent, global::BelveDor.Classes.J_Reports report, string caption) { }
        public void J_StatusButton(global::System.Windows.Forms.Form form, string mode) { }
        public global::System.Windows.Forms.DialogResult J_UserMessage(string message) { return 0; }
        public global::System.Windows.Forms.DialogResult J_UserMessage(string message, global::System.Windows.Forms.MessageBoxButtons buttons) { return 0; }
        public global::System.Windows.Forms.DialogResult J_UserMessage(string message, global::System.Windows.Forms.MessageBoxButtons buttons, global::System.Windows.Forms.MessageBoxIcon icon) { return 0; }
        public void J_WriteLine(ref global::System.IO.StreamWriter writer, string line) { }
    }
    public class DateService
    {
        public string J_ConvertMMddyyyy(global::System.Windows.Forms.MaskedTextBox dateBox) { return null; }
        public int J_ConvertToIntYYYYMMDD(string ddMMyyyy) { return 0; }
        public bool J_IsBlankDateCheck(ref global::System.Windows.Forms.MaskedTextBox dateBox, global::BelveDor.Classes.J_ShowMessage showMessage) { return false; }
        public bool J_IsDateGreater(ref global::System.Windows.Forms.MaskedTextBox fromDate, ref global::System.Windows.Forms.MaskedTextBox toDate, global::BelveDor.Classes.J_ShowMessage showMessage) { return false; }
        public bool J_IsDateValid(global::System.Windows.Forms.MaskedTextBox dateBox) { return false; }
    }
    public enum GenerateOutputFile { Regular }
    public enum J_ApplicationType { StandAlone_SingleMachine, StandAlone_Network }
    public enum J_Colon { YES }
    public enum J_ColumnType { String, Integer, Date }
    public enum J_ComboBoxDefaultText { NO }
    public enum J_ComboBoxSelectedIndex { YES }
    public enum J_DatabaseType { MsAccess }
    public enum J_ElsePart { YES }
    public enum J_LoginScreen { YES, NO }
    public enum J_PanelIndex { e00_DisplayText, e01_FAYear, e02_BranchName, e03_ServerName, e04_Database, e05_UserDisplayName, e07_DateTime }
    public enum J_Reports { User, EmloyeeList, DeducteeList, CertForm16A26Q, CertForm16A27Q, CertForm27D27EQ, QuarterWiseReportF24Q, QuarterWiseReportF26Q, QuarterWiseReportF27Q, QuarterWiseReportF27EQ, CompanyDetails, PartyEmployeeWiseDetail, PartyEmployeeWiseSummary, ChallanReport, QuarterWiseChallanReport, QuarterWiseDeducteeReport, ChallanWiseQueryReport, DeductionsSummary, QuarterWiseReport, DeducteeWiseQueryReport, AllDeductionsSummary, FileGenerationLog, CertForm1624Q, CorrectionStatement, CorrectionLog, CompanyList, Listing, Master, Transaction }
    public enum J_SQLColFormat { Case_End, DateFormatDDMMYYYY, NullCheck }
    public enum J_SQLType { DDL, DML }
    public enum J_ShowMessage { NO }
    public static class J_Var
    {
        public static global::BelveDor.Classes.J_ApplicationType J_pApplicationType;
        public static string J_pBranchCode;
        public static string J_pBranchName;
        public static int J_pCommandTimeout;
        public static string J_pDatabaseName;
        public static global::BelveDor.Classes.J_DatabaseType J_pDatabaseType;
        public static string J_pFABegDate;
        public static string J_pFAEndDate;
        public static global::BelveDor.Classes.J_LoginScreen J_pLoginScreen;
        public static string J_pMsAccessDatabaseName;
        public static string J_pMsAccessDatabasePassword;
        public static string J_pProjectName;
        public static int J_pReportEnumIndex;
        public static string J_pServerName;
        public static string J_pXmlConnectionFileName;
        public static global::BelveDor.FormSys.mdiBelveDor frmMain;
    }
    public enum T_FVU { FVU_3_0, FVU_2_129 }
    public enum T_SRL_NO { CHALLAN }
    public enum T_TANPAN { PAN }
    public enum Updt_SrlNo { ChlnSrlNo, DeducteeSrlNo }
}
namespace JAYA.VB
{
    public class JVBCommon
    {
        public bool gTextBoxValidation(int keyAscii, string format, global::System.Windows.Forms.TextBox textBox, string extra = "") { return false; }
    }
}
