/*
 * Maintains the deductor companies through MstForm's generic binding. Every field is added with
 * its MST_COMPANY column, so the base reads and writes the whole row and no ShowRecord or
 * SaveRecord override is needed. The fields sit in three columns: the company with its address,
 * then contact and government codes (PAO, DDO, state, ministry), then the responsible person. The
 * grid inner-joins MST_GROUP, so a company is listed only when its group row exists.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using BelveDor.Classes;
#endregion

namespace BelveDor.FormMst
{
    /// <summary>
    /// MST_COMPANY: the deductors. The transaction forms read a company through inner joins on
    /// its category, its state and the state of its responsible person, so those three are
    /// required along with the group, name and TAN.
    /// </summary>
    public class MstCompany : MstForm
    {
        #region Controls
        private ComboBox cmbGroup, cmbCategory, cmbState, cmbRPState, cmbGovtDedState, cmbMinistry;
        private TextBox txtCompanyName, txtTANNo, txtPANNo, txtRPName;
        #endregion

        #region Constructor
        public MstCompany()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            cmbGroup = J_AddField(new ComboBox(), "cmbGroup", "GROUP_ID", "Group", 0, 0, 215);
            cmbCategory = J_AddField(new ComboBox(), "cmbCategory", "D_CATEGORY_ID", "Deductor Type", 0, 1, 215);
            txtCompanyName = J_AddField(new TextBox(), "txtCompanyName", "COMPANY_NAME", "Company Name", 0, 2, 215);
            txtTANNo = J_AddField(new TextBox(), "txtTANNo", "TAN_NO", "TAN No.", 0, 3, 100);
            txtPANNo = J_AddField(new TextBox(), "txtPANNo", "PAN_NO", "PAN No.", 0, 4, 100);
            J_AddField(new TextBox(), "txtBranch", "BRANCH_DIV", "Branch / Division", 0, 5, 215);
            J_AddField(new TextBox(), "txtCompanyPrefix", "FILE_PREFIX", "File Prefix", 0, 6, 100);
            for (int intLine = 1; intLine <= 5; intLine++)
                J_AddField(new TextBox(), "txtAddress" + intLine, "ADDRESS" + intLine, "Address " + intLine, 0, 6 + intLine, 215);
            cmbState = J_AddField(new ComboBox(), "cmbState", "STATE_ID", "State", 0, 12, 215);

            J_AddField(new TextBox(), "txtPIN", "PIN_CODE", "PIN Code", 1, 0, 100).MaxLength = 6;
            J_AddField(new TextBox(), "txtSTD", "STD", "STD Code", 1, 1, 100);
            J_AddField(new TextBox(), "txtPhone", "PHONE", "Phone", 1, 2, 215);
            J_AddField(new TextBox(), "txtEmail", "EMAIL", "E-mail", 1, 3, 215);
            J_AddField(new TextBox(), "txtPAOCode", "PAO_CODE", "PAO Code", 1, 5, 100);
            J_AddField(new TextBox(), "txtPAORegNo", "PAO_REG_NO", "PAO Regn. No.", 1, 6, 100);
            J_AddField(new TextBox(), "txtDDOCode", "DDO_CODE", "DDO Code", 1, 7, 100);
            J_AddField(new TextBox(), "txtDDORegNo", "DDO_REG_NO", "DDO Regn. No.", 1, 8, 100);
            cmbGovtDedState = J_AddField(new ComboBox(), "cmbGovtDedState", "D_STATE_ID", "State (Govt.)", 1, 9, 215);
            cmbMinistry = J_AddField(new ComboBox(), "cmbMinistry", "MINISTRY_ID", "Ministry", 1, 10, 215);
            J_AddField(new TextBox(), "txtOtherMinistry", "MINISTRY_OTHER", "Ministry (Other)", 1, 11, 215);

            txtRPName = J_AddField(new TextBox(), "txtRPName", "PERSON_NAME", "Resp. Person", 2, 0, 215);
            J_AddField(new TextBox(), "txtRPDesignation", "DESIGNATION", "Designation", 2, 1, 215);
            J_AddField(new TextBox(), "txtRPFatherName", "FATHER_NAME", "Father's Name", 2, 2, 215);
            for (int intLine = 1; intLine <= 5; intLine++)
                J_AddField(new TextBox(), "txtRPAddress" + intLine, "P_ADDRESS" + intLine, "Address " + intLine, 2, 2 + intLine, 215);
            cmbRPState = J_AddField(new ComboBox(), "cmbRPState", "P_STATE_ID", "State", 2, 8, 215);
            J_AddField(new TextBox(), "txtRPPIN", "P_PIN_CODE", "PIN Code", 2, 9, 100).MaxLength = 6;
            J_AddField(new TextBox(), "txtRPSTD", "P_STD", "STD Code", 2, 10, 100);
            J_AddField(new TextBox(), "txtRPPhone", "P_PHONE", "Phone", 2, 11, 215);
            J_AddField(new TextBox(), "txtRPMobileNo", "P_MOBILE", "Mobile No.", 2, 12, 215);
            J_AddField(new TextBox(), "txtRPEmail", "P_EMAIL", "E-mail", 2, 13, 215);

            J_TANPANField(txtTANNo, T_TANPAN.TAN);
            J_TANPANField(txtPANNo, T_TANPAN.PAN);
            txtName = txtCompanyName;
            Name = "MstCompany";
            J_Layout("Company Master (Deductors)");

            strTable = "MST_COMPANY";
            strIdColumn = "COMPANY_ID";
            strQuery = "SELECT MST_COMPANY.COMPANY_ID, MST_COMPANY.COMPANY_NAME, MST_COMPANY.TAN_NO, MST_COMPANY.PAN_NO, MST_GROUP.GROUP_NAME " +
                       "FROM   MST_COMPANY, MST_GROUP " +
                       "WHERE  MST_COMPANY.GROUP_ID = MST_GROUP.GROUP_ID " +
                       "AND    MST_COMPANY.COMPANY_NAME LIKE ?";
            strOrderBy = "MST_COMPANY.COMPANY_NAME";
            strMatrix = new string[,] { { "COMPANY_ID", "", "0" }, { "COMPANY_NAME", "Company Name", "400" }, { "TAN_NO", "TAN No.", "120" },
                                        { "PAN_NO", "PAN No.", "120" }, { "GROUP_NAME", "Group", "300" } };
            strDeleteSQL = "DELETE FROM MST_COMPANY WHERE COMPANY_ID = ?";
        }

        protected override void FillCombos()
        {
            dmlService.J_PopulateComboBox("SELECT GROUP_ID, GROUP_NAME FROM MST_GROUP ORDER BY GROUP_NAME", ref cmbGroup);
            dmlService.J_PopulateComboBox("SELECT CATEGORY_ID, CATEGORY_DESCRIPTION FROM MST_CATEGORY ORDER BY CATEGORY_DESCRIPTION", ref cmbCategory);
            dmlService.J_PopulateComboBox("SELECT STATE_ID, STATE_NAME FROM MST_STATE ORDER BY STATE_NAME", ref cmbState);
            // The same state list feeds three combos; each one selects and saves the id of its own
            // column.
            dmlService.J_PopulateComboBox("SELECT STATE_ID, STATE_NAME FROM MST_STATE ORDER BY STATE_NAME", ref cmbRPState);
            dmlService.J_PopulateComboBox("SELECT STATE_ID, STATE_NAME FROM MST_STATE ORDER BY STATE_NAME", ref cmbGovtDedState);
            dmlService.J_PopulateComboBox("SELECT MINISTRY_ID, MINISTRY_NAME FROM MST_MINISTRY ORDER BY MINISTRY_NAME", ref cmbMinistry);
        }

        protected override bool ValidateFields()
        {
            if (J_ItemData(cmbGroup) <= 0)
                return J_Refuse(cmbGroup, "Group - Cannot be Blank");
            if (J_ItemData(cmbCategory) <= 0)
                return J_Refuse(cmbCategory, "Deductor Type - Cannot be Blank");
            if (txtCompanyName.Text.Trim() == "")
                return J_Refuse(txtCompanyName, "Company Name - Cannot be Blank");
            if (txtTANNo.Text.Trim() == "")
                return J_Refuse(txtTANNo, "TAN No. - Cannot be Blank");
            // J_TANPANField caps the field at 10 characters, so this check refuses short entries,
            // such as a 9-character TAN.
            if (txtTANNo.Text.Trim().Length != 10)
                return J_Refuse(txtTANNo, "TAN No. - Should be of 10 characters");
            if (J_ItemData(cmbState) <= 0)
                return J_Refuse(cmbState, "State - Cannot be Blank");
            if (txtRPName.Text.Trim() == "")
                return J_Refuse(txtRPName, "Responsible Person - Cannot be Blank");
            if (J_ItemData(cmbRPState) <= 0)
                return J_Refuse(cmbRPState, "Responsible Person State - Cannot be Blank");
            return true;
        }
    }
}
