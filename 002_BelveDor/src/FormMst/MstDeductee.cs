/*
 * Maintains deductees; every field but the deductee code is bound to an MST_DEDUCTEE column. The
 * code combo has no column. ShowRecord asks J_ShowRow for DEDUCTEE_CODE as an extra column, and
 * SaveRecord passes the combo text back the same way. The grid left-joins MST_GROUP, so a deductee
 * with no matching group is still listed, with an empty group name.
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
    /// MST_DEDUCTEE: the parties of Forms 26Q, 27Q and 27EQ. A deductee belongs to a group (the
    /// deductee list reads it through MST_DEDUCTEE.GROUP_ID); the transaction forms pick it by
    /// name and PAN.
    /// </summary>
    public class MstDeductee : MstForm
    {
        #region Controls
        private ComboBox cmbGroup, cmbDeducteeCode, cmbState;
        private TextBox txtDeducteeName, txtDeducteePAN;
        #endregion

        #region Constructor
        public MstDeductee()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            cmbGroup = J_AddField(new ComboBox(), "cmbGroup", "GROUP_ID", "Group", 0, 0, 215);
            txtDeducteeName = J_AddField(new TextBox(), "txtDeducteeName", "DEDUCTEE_NAME", "Deductee Name", 0, 1, 215);
            txtDeducteePAN = J_AddField(new TextBox(), "txtDeducteePAN", "DEDUCTEE_PAN", "PAN", 0, 2, 100);
            cmbDeducteeCode = J_AddField(new ComboBox(), "cmbDeducteeCode", null, "Deductee Code", 0, 3, 100);
            for (int intLine = 1; intLine <= 5; intLine++)
                J_AddField(new TextBox(), "txtAddress" + intLine, "ADDRESS" + intLine, "Address " + intLine, 1, intLine - 1, 215);
            cmbState = J_AddField(new ComboBox(), "cmbState", "STATE_ID", "State", 2, 0, 215);
            J_AddField(new TextBox(), "txtPIN", "PIN_CODE", "PIN Code", 2, 1, 100).MaxLength = 6;
            J_AddField(new TextBox(), "txtMobileNo", "MOBILE_NO", "Mobile No.", 2, 2, 215);
            J_AddField(new TextBox(), "txtEmail", "EMAIL", "E-mail", 2, 3, 215);

            J_TANPANField(txtDeducteePAN, T_TANPAN.PAN);
            txtName = txtDeducteeName;
            Name = "MstDeductee";
            J_Layout("Deductee Master");

            strTable = "MST_DEDUCTEE";
            strIdColumn = "DEDUCTEE_ID";
            strQuery = "SELECT MST_DEDUCTEE.DEDUCTEE_ID, MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_PAN, MST_DEDUCTEE.DEDUCTEE_CODE, MST_GROUP.GROUP_NAME " +
                       "FROM   MST_DEDUCTEE LEFT JOIN MST_GROUP ON MST_DEDUCTEE.GROUP_ID = MST_GROUP.GROUP_ID " +
                       "WHERE  MST_DEDUCTEE.DEDUCTEE_NAME LIKE ?";
            strOrderBy = "MST_DEDUCTEE.DEDUCTEE_NAME";
            strMatrix = new string[,] { { "DEDUCTEE_ID", "", "0" }, { "DEDUCTEE_NAME", "Deductee Name", "400" }, { "DEDUCTEE_PAN", "PAN", "120" },
                                        { "DEDUCTEE_CODE", "Code", "60" }, { "GROUP_NAME", "Group", "300" } };
            strDeleteSQL = "DELETE FROM MST_DEDUCTEE WHERE DEDUCTEE_ID = ?";
        }

        protected override void FillCombos()
        {
            dmlService.J_PopulateComboBox("SELECT GROUP_ID, GROUP_NAME FROM MST_GROUP ORDER BY GROUP_NAME", ref cmbGroup);
            dmlService.J_PopulateComboBox("SELECT STATE_ID, STATE_NAME FROM MST_STATE ORDER BY STATE_NAME", ref cmbState);
        }

        /// <summary>
        /// The deductee code is blank, 01 (company) or 02 (non-company), as in the deductee entry
        /// of the transaction forms.
        /// </summary>
        protected override void ClearControls()
        {
            base.ClearControls();
            // The base reset leaves this combo with no selection; rebuilding it and selecting
            // index 0 shows the blank code.
            cmbDeducteeCode.Items.Clear();
            cmbDeducteeCode.Items.Add("");
            cmbDeducteeCode.Items.Add("01");
            cmbDeducteeCode.Items.Add("02");
            cmbDeducteeCode.SelectedIndex = 0;
        }

        protected override bool ShowRecord(long Id)
        {
            DataRow dr = J_ShowRow(Id, "DEDUCTEE_CODE");
            if (dr == null) return false;
            // A null code converts to an empty string and so selects the blank item.
            cmbDeducteeCode.Text = Convert.ToString(dr["DEDUCTEE_CODE"]);
            return true;
        }

        protected override bool ValidateFields()
        {
            // PAN and code are optional.
            if (J_ItemData(cmbGroup) <= 0)
                return J_Refuse(cmbGroup, "Group - Cannot be Blank");
            if (txtDeducteeName.Text.Trim() == "")
                return J_Refuse(txtDeducteeName, "Deductee Name - Cannot be Blank");
            return true;
        }

        /// <summary>
        /// A deductee without a PAN is kept as PANNOTAVBL, the placeholder the transaction forms use.
        /// </summary>
        protected override bool SaveRecord()
        {
            // The placeholder goes into the bound PAN field, so J_SaveRow writes it like any typed
            // PAN.
            if (txtDeducteePAN.Text.Trim() == "")
                txtDeducteePAN.Text = "PANNOTAVBL";
            // The code is stored as its text, such as "02", not as item data.
            return J_SaveRow(new string[] { "DEDUCTEE_CODE" }, new object[] { cmbDeducteeCode.Text });
        }
    }
}
