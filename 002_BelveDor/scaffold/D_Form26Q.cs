// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.FormTrn
{
    public partial class TrnForm26Q1
    {
        private void BackgroundColorChangeChallan(string mode) { }
        private void BackgroundColorChangeDeductee(string mode) { }
        private void CalcChallanTotTax() { }
        private void CalcDeducteeTotTax() { }
        private void CleanOutputFolder(long basicInfoId) { }
        private bool ShowDeducteeRecord(long deducteeDetailId) { return false; }
        private void BtnDelete_Click(object sender, global::System.EventArgs e) { }
        private void BtnSearchCancel_Click(object sender, global::System.EventArgs e) { }
        private void BtnSearchOK_Click(object sender, global::System.EventArgs e) { }
        private void btnGenerateReturns_Click(object sender, global::System.EventArgs e) { }
        private void dgcViewChallan_DoubleClick(object sender, global::System.EventArgs e) { }
        private void LoadChallanGrid(long basicInfoId, object sender, global::System.EventArgs e) { }
        private void LoadDeducteeGrid(long challanId, object sender, global::System.EventArgs e) { }
        private void InitializeComponent() { }
        private void CalcDeducteeTax() { }
        private void ControlSummaryVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5, bool bVisible6) { }
        private void ControlSummaryBasicInfo(long BasicInfoID) { }
        private string CreateOutputFile_Folder(string TAN, string FormNo, string FinancialYear, string Qtr, string CompanyName, long BasicInfoId) { return null; }
        private void EnabilityAddressChange(long BasicInfoId) { }
        private void EnabilityGrpButtons(long BasicInfoId) { }
        private void EnabilityLastGenerationStatus(long BasicInfoId, bool UpdtStatus) { }
        private void EnabilityNILReturn(long BasicInfoId) { }
        private void EnabilityReturnFilingStatus(long BasicInfoId) { }
        private bool GenerateTextFile(string strInputFilePath) { return false; }
        private void Insert_Update_Delete_Data() { }
        private void ReturnFilingStatusVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5) { }
        private void ValidateTextFile(string FVU_Version) { }
    }
}
