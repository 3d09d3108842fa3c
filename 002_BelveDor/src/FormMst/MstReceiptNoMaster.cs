/*
 * Records the receipt number and date of filing on a TRN_BASIC_INFO return that already exists,
 * and never inserts rows. The search lists only returns with a non-blank receipt. ShowRecord fills
 * the year, quarter, form and company combos from the return and locks them, and ClearControls
 * unlocks them. On save, Add Mode looks the return id up from those four choices; every mode then
 * runs one UPDATE, and the delete statement is also an UPDATE that sets both columns to NULL.
 */
#region Using Directives
using System;
using System.Data;
using System.Windows.Forms;
using BelveDor.Classes;
#endregion

namespace BelveDor.FormMst
{
    /// <summary>
    /// The receipt numbers of the returns filed: TRN_BASIC_INFO.RECEIPT_NO and DATE_OF_FILING of
    /// the return of a company, year, quarter and form. The return must already exist (it is
    /// made by the transaction forms); deleting a row clears its receipt.
    /// </summary>
    public class MstReceiptNoMaster : MstForm
    {
        #region Controls
        private ComboBox cmbFinancialYear, cmbQuarter, cmbFormNo, cmbCompany;
        private TextBox txtReceiptNo;
        private MaskedTextBox mskDateOfFiling;
        #endregion

        /// <summary>
        /// Used for the optional date of filing: the blank check, the validity check and the
        /// conversion for storage.
        /// </summary>
        DateService dtService = new DateService();

        #region Constructor
        public MstReceiptNoMaster()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            cmbFinancialYear = J_AddField(new ComboBox(), "cmbFinancialYear", null, "Financial Year", 0, 0, 100);
            cmbQuarter = J_AddField(new ComboBox(), "cmbQuarter", null, "Quarter", 0, 1, 100);
            cmbFormNo = J_AddField(new ComboBox(), "cmbFormNo", null, "Form No.", 0, 2, 100);
            cmbCompany = J_AddField(new ComboBox(), "cmbCompany", null, "Company", 1, 0, 215);
            txtReceiptNo = J_AddField(new TextBox(), "txtReceiptNo", "RECEIPT_NO", "Receipt No.", 2, 0, 150);
            mskDateOfFiling = J_AddField(new MaskedTextBox(), "mskDateOfFiling", null, "Date of Filing", 2, 1, 100);
            mskDateOfFiling.Mask = "00/00/0000";

            txtName = txtReceiptNo;
            Name = "MstReceiptNoMaster";
            J_Layout("Receipt No. Master");

            strTable = "TRN_BASIC_INFO";
            strIdColumn = "BASIC_INFO_ID";
            strQuery = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID, MST_COMPANY.COMPANY_NAME, MST_ASSESSMENT.FA_YEAR, TRN_BASIC_INFO.QTR, TRN_BASIC_INFO.FORM_NO, " +
                       "       TRN_BASIC_INFO.RECEIPT_NO, " + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING " +
                       "FROM   TRN_BASIC_INFO, MST_COMPANY, MST_ASSESSMENT " +
                       "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                       "AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                       "AND    TRN_BASIC_INFO.RECEIPT_NO <> '' " +
                       "AND    MST_COMPANY.COMPANY_NAME LIKE ?";
            strOrderBy = "MST_COMPANY.COMPANY_NAME, MST_ASSESSMENT.FA_YEAR, TRN_BASIC_INFO.QTR, TRN_BASIC_INFO.FORM_NO";
            strMatrix = new string[,] { { "BASIC_INFO_ID", "", "0" }, { "COMPANY_NAME", "Company Name", "300" }, { "FA_YEAR", "FA Year", "100" },
                                        { "QTR", "Quarter", "70" }, { "FORM_NO", "Form No.", "70" }, { "RECEIPT_NO", "Receipt No.", "150" },
                                        { "DATE_OF_FILING", "Date of Filing", "100" } };
            strDeleteSQL = "UPDATE TRN_BASIC_INFO SET RECEIPT_NO = NULL, DATE_OF_FILING = NULL WHERE BASIC_INFO_ID = ?";
        }

        /// <summary>The years, quarters and forms are the lists of the transaction forms.</summary>
        protected override void FillCombos()
        {
            // Only years with VISIBILITY_FLAG = 0 are listed, highest ASST_ID first.
            dmlService.J_PopulateComboBox(" SELECT ASST_ID, FA_YEAR FROM MST_ASSESSMENT WHERE VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC",
                                          ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES);
            dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbQuarter, 1);
            dmlService.J_PopulateComboBox(new string[] { "24Q", "26Q", "27Q", "27EQ" }, ref cmbFormNo);
            dmlService.J_PopulateComboBox("SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY ORDER BY COMPANY_NAME", ref cmbCompany);
        }

        /// <summary>The return chosen stays the same in Edit Mode; only its receipt changes.</summary>
        protected override void ClearControls()
        {
            txtReceiptNo.Text = "";
            mskDateOfFiling.Text = "";
            cmbFinancialYear.Enabled = cmbQuarter.Enabled = cmbFormNo.Enabled = cmbCompany.Enabled = true;
        }

        protected override bool ShowRecord(long Id)
        {
            // The date is formatted DD/MM/YYYY in SQL so its text fits the 00/00/0000 mask.
            DataRow dr = J_ShowRow(Id, "ASST_ID", "QTR", "FORM_NO", "COMPANY_ID",
                                   cmnService.J_SQLDBFormat("DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING");
            // No row found: the controls are left as they are and false is returned.
            if (dr == null) return false;
            J_SelectItemData(cmbFinancialYear, dr["ASST_ID"]);
            cmbQuarter.Text = Convert.ToString(dr["QTR"]);
            cmbFormNo.Text = Convert.ToString(dr["FORM_NO"]);
            J_SelectItemData(cmbCompany, dr["COMPANY_ID"]);
            mskDateOfFiling.Text = Convert.ToString(dr["DATE_OF_FILING"]);
            // Locking the keys keeps the shown combos in step with the return whose id the UPDATE
            // will use.
            cmbFinancialYear.Enabled = cmbQuarter.Enabled = cmbFormNo.Enabled = cmbCompany.Enabled = false;
            return true;
        }

        protected override bool ValidateFields()
        {
            // An item data of zero or below counts as no choice.
            if (J_ItemData(cmbFinancialYear) <= 0)
                return J_Refuse(cmbFinancialYear, "Financial Year - Cannot be Blank");
            if (cmbQuarter.Text == "")
                return J_Refuse(cmbQuarter, "Quarter - Cannot be Blank");
            if (cmbFormNo.Text == "")
                return J_Refuse(cmbFormNo, "Form No. - Cannot be Blank");
            if (J_ItemData(cmbCompany) <= 0)
                return J_Refuse(cmbCompany, "Company - Cannot be Blank");
            if (txtReceiptNo.Text.Trim() == "")
                return J_Refuse(txtReceiptNo, "Receipt No. - Cannot be Blank");
            // The date is optional: a blank one passes, a filled one must be a valid date.
            if (!dtService.J_IsBlankDateCheck(ref mskDateOfFiling, J_ShowMessage.NO) && !dtService.J_IsDateValid(mskDateOfFiling))
                return J_Refuse(mskDateOfFiling, "Date of Filing - Invalid Date");
            return true;
        }

        /// <summary>
        /// Add Mode finds the return of the year, quarter, company and form chosen; a return that
        /// does not exist yet gets no receipt. A blank date of filing goes in as NULL.
        /// </summary>
        protected override bool SaveRecord()
        {
            // The mode is read from the label text, so the string must match exactly.
            if (lblMode.Text == "Add Mode")
            {
                lngSearchId = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, J_ItemData(cmbFinancialYear), cmbQuarter.Text, J_ItemData(cmbCompany), cmbFormNo.Text);
                // Zero means no return exists for that year, quarter, company and form, so nothing
                // is saved.
                if (lngSearchId == 0)
                    return J_Refuse(cmbCompany, "Return of the Company for the Financial Year, Quarter and Form No. does not exist");
            }

            // Stays null for a blank date, so DATE_OF_FILING is written as NULL.
            string strDateOfFiling = null;
            if (!dtService.J_IsBlankDateCheck(ref mskDateOfFiling, J_ShowMessage.NO))
                strDateOfFiling = dtService.J_ConvertStoredDate(mskDateOfFiling);

            // Values bind in order to the three ? marks: trimmed receipt, date, return id. Outside
            // Add Mode lngSearchId is used as it already stands.
            return dmlService.J_ExecSql(dmlService.J_ParamCommand(txtReceiptNo.Text.Trim(), strDateOfFiling, lngSearchId),
                                        "UPDATE TRN_BASIC_INFO SET RECEIPT_NO = ?, DATE_OF_FILING = ? WHERE BASIC_INFO_ID = ?");
        }
    }
}
