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
    public class DateService
    {
        public string J_ConvertMMddyyyy(global::System.Windows.Forms.MaskedTextBox dateBox) { return null; }
        public int J_ConvertToIntYYYYMMDD(string ddMMyyyy) { return 0; }
        public bool J_IsBlankDateCheck(ref global::System.Windows.Forms.MaskedTextBox dateBox, global::BelveDor.Classes.J_ShowMessage showMessage) { return false; }
        public bool J_IsDateGreater(ref global::System.Windows.Forms.MaskedTextBox fromDate, ref global::System.Windows.Forms.MaskedTextBox toDate, global::BelveDor.Classes.J_ShowMessage showMessage) { return false; }
        public bool J_IsDateValid(global::System.Windows.Forms.MaskedTextBox dateBox) { return false; }
    }
}
namespace JAYA.VB
{
    public class JVBCommon
    {
        public bool gTextBoxValidation(int keyAscii, string format, global::System.Windows.Forms.TextBox textBox, string extra = "") { return false; }
    }
}
