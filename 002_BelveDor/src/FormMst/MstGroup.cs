/*
 * Sets up the group master: one Group Name box that also serves as the form's name field, the
 * MST_GROUP table, id, LIKE search, grid columns and delete statement, and a check refusing a name
 * that trims to empty.
 */
#region Using Directives
using System;
using System.Windows.Forms;
#endregion

namespace BelveDor.FormMst
{
    /// <summary>
    /// MST_GROUP: the groups that companies and deductees belong to.
    /// </summary>
    public class MstGroup : MstForm
    {
        #region Controls
        private TextBox txtGroupName;
        #endregion

        #region Constructor
        public MstGroup()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            txtGroupName = J_AddField(new TextBox(), "txtGroupName", "GROUP_NAME", "Group Name", 0, 0, 400);
            txtName = txtGroupName;
            Name = "MstGroup";
            J_Layout("Group Master");

            strTable = "MST_GROUP";
            strIdColumn = "GROUP_ID";
            strQuery = "SELECT GROUP_ID, GROUP_NAME FROM MST_GROUP WHERE GROUP_NAME LIKE ?";
            strOrderBy = "GROUP_NAME";
            strMatrix = new string[,] { { "GROUP_ID", "", "0" }, { "GROUP_NAME", "Group Name", "500" } };
            strDeleteSQL = "DELETE FROM MST_GROUP WHERE GROUP_ID = ?";
        }

        protected override bool ValidateFields()
        {
            if (txtGroupName.Text.Trim() == "")
                return J_Refuse(txtGroupName, "Group Name - Cannot be Blank");
            return true;
        }
    }
}
