/*
 * Maintains employees: company, name, PAN and designation are bound to MST_EMPLOYEE columns. The
 * category combo is unbound and is stored as its first letter through the extra columns of
 * J_ShowRow and J_SaveRow. GROUP_ID never appears on screen; SaveRecord looks it up from the
 * chosen company at each save. The grid left-joins MST_COMPANY, so employees whose company row is
 * missing still appear.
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
    /// MST_EMPLOYEE: the employees of a company for Form 24Q. The row also keeps the group of
    /// that company, as the master data import writes it.
    /// </summary>
    public class MstEmployee : MstForm
    {
        #region Controls
        private ComboBox cmbCompany, cmbEmployeeCategory;
        private TextBox txtEmployeeName, txtEmployeePAN;
        #endregion

        #region Constructor
        public MstEmployee()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            cmbCompany = J_AddField(new ComboBox(), "cmbCompany", "COMPANY_ID", "Company", 0, 0, 215);
            txtEmployeeName = J_AddField(new TextBox(), "txtEmployeeName", "EMPLOYEE_NAME", "Employee Name", 0, 1, 215);
            txtEmployeePAN = J_AddField(new TextBox(), "txtEmployeePAN", "EMPLOYEE_PAN", "PAN", 1, 0, 100);
            cmbEmployeeCategory = J_AddField(new ComboBox(), "cmbEmployeeCategory", null, "Category", 1, 1, 150);
            J_AddField(new TextBox(), "txtDesignation", "DESIGNATION", "Designation", 2, 0, 215);

            J_TANPANField(txtEmployeePAN, T_TANPAN.PAN);
            txtName = txtEmployeeName;
            Name = "MstEmployee";
            J_Layout("Employee Master");

            strTable = "MST_EMPLOYEE";
            strIdColumn = "EMPLOYEE_ID";
            strQuery = "SELECT MST_EMPLOYEE.EMPLOYEE_ID, MST_EMPLOYEE.EMPLOYEE_NAME, MST_EMPLOYEE.EMPLOYEE_PAN, MST_EMPLOYEE.CATEGORY, MST_EMPLOYEE.DESIGNATION, MST_COMPANY.COMPANY_NAME " +
                       "FROM   MST_EMPLOYEE LEFT JOIN MST_COMPANY ON MST_EMPLOYEE.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                       "WHERE  MST_EMPLOYEE.EMPLOYEE_NAME LIKE ?";
            strOrderBy = "MST_EMPLOYEE.EMPLOYEE_NAME";
            strMatrix = new string[,] { { "EMPLOYEE_ID", "", "0" }, { "EMPLOYEE_NAME", "Employee Name", "300" }, { "EMPLOYEE_PAN", "PAN", "120" },
                                        { "CATEGORY", "Category", "60" }, { "DESIGNATION", "Designation", "150" }, { "COMPANY_NAME", "Company", "300" } };
            strDeleteSQL = "DELETE FROM MST_EMPLOYEE WHERE EMPLOYEE_ID = ?";
        }

        protected override void FillCombos()
        {
            dmlService.J_PopulateComboBox("SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY ORDER BY COMPANY_NAME", ref cmbCompany);
        }

        /// <summary>
        /// The category list is the one of the employee entry of Form 24Q; its first letter (G, W
        /// or S) is what MST_EMPLOYEE.CATEGORY keeps.
        /// </summary>
        protected override void ClearControls()
        {
            base.ClearControls();
            string[] strItems = { "General", "Woman", "SeniorCitizen" };
            // Rebuilt after the base reset, which clears the selection of every combo.
            dmlService.J_PopulateComboBox(strItems, ref cmbEmployeeCategory, 1, J_ComboBoxSelectedIndex.YES);
        }

        protected override bool ShowRecord(long Id)
        {
            DataRow dr = J_ShowRow(Id, "CATEGORY");
            if (dr == null) return false;
            // Matches each item's first letter against CATEGORY: S selects SeniorCitizen at index
            // 2. With no match, the selection stays as ClearControls left it before the edit.
            for (int intIndex = 0; intIndex < cmbEmployeeCategory.Items.Count; intIndex++)
            {
                if (cmnService.J_Left(Convert.ToString(cmbEmployeeCategory.Items[intIndex]), 1) == Convert.ToString(dr["CATEGORY"]))
                    cmbEmployeeCategory.SelectedIndex = intIndex;
            }
            return true;
        }

        protected override bool ValidateFields()
        {
            // Company is required because its id drives the group lookup in SaveRecord.
            if (J_ItemData(cmbCompany) <= 0)
                return J_Refuse(cmbCompany, "Company - Cannot be Blank");
            if (txtEmployeeName.Text.Trim() == "")
                return J_Refuse(txtEmployeeName, "Employee Name - Cannot be Blank");
            // With a DropDownList combo the text is empty only when nothing is selected.
            if (cmbEmployeeCategory.Text.Trim() == "")
                return J_Refuse(cmbEmployeeCategory, "Category - Cannot be Blank");
            return true;
        }

        /// <summary>
        /// An employee without a PAN is kept as PANNOTAVBL, the placeholder the transaction forms use.
        /// </summary>
        protected override bool SaveRecord()
        {
            if (txtEmployeePAN.Text.Trim() == "")
                txtEmployeePAN.Text = "PANNOTAVBL";
            // Read at each save, so changing an employee's company also changes its stored group.
            object objGroupId = dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(J_ItemData(cmbCompany)), "SELECT GROUP_ID FROM MST_COMPANY WHERE COMPANY_ID = ?");
            // For example, "Woman" is saved as "W".
            return J_SaveRow(new string[] { "CATEGORY", "GROUP_ID" },
                             new object[] { cmnService.J_Left(cmbEmployeeCategory.Text, 1), objGroupId });
        }
    }
}
