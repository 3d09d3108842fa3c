// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.FormTrn
{
    public partial class TrnForm24Q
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
        private void LoadChallanGrid(long basicInfoId) { }
        private void LoadChallanGrid(long basicInfoId, object sender, global::System.EventArgs e) { }
        private void LoadDeducteeGrid(long challanId) { }
        private void LoadDeducteeGrid(long challanId, object sender, global::System.EventArgs e) { }
        private bool ValidateFields() { return false; }
        private void BtnRefresh_Click(object sender, global::System.EventArgs e) { }
        private void BtnSearch_Click(object sender, global::System.EventArgs e) { }
        private void BtnSearchCancel_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e) { }
        private void BtnSearchOK_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e) { }
        private void chkBookEntry_CheckedChanged(object sender, global::System.EventArgs e) { }
        private void cmbSection_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e) { }
        private void cmbSection_SelectedIndexChanged(object sender, global::System.EventArgs e) { }
        private void dgcViewChallan_Click(object sender, global::System.EventArgs e) { }
        private void dgcViewChallan_CurrentCellChanged(object sender, global::System.EventArgs e) { }
        private void dgcViewChallan_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e) { }
        private void dgcViewChallan_MouseClick(object sender, global::System.Windows.Forms.MouseEventArgs e) { }
        private void dgcViewChallan_MouseMove(object sender, global::System.Windows.Forms.MouseEventArgs e) { }
        private void lnkViewCompanyDetails_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e) { }
        private void lnkViewRPDetails_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e) { }
        private void mskDateOfPayment_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e) { }
        private void txtBSRCode_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e) { }
        private void txtSlNoSearch_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e) { }
    }
}
