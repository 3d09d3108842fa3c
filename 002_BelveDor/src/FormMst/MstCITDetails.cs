/*
 * Keeps the CIT (TDS) address, city and PIN on existing MST_COMPANY rows. The grid lists only
 * companies with a non-empty address. The company combo is bound to no column but chooses which
 * row is written. So Add Mode never inserts: SaveRecord turns it into an update of the chosen
 * company, and Edit Mode locks the combo to the row shown.
 */
#region Using Directives
using System;
using System.Windows.Forms;
#endregion

namespace BelveDor.FormMst
{
    /// <summary>
    /// The CIT (TDS) address of a company (MST_COMPANY.CIT_TDS_ADDRESS, CIT_TDS_CITY,
    /// CIT_TDS_PINCODE), printed on the certificates. A row of this master is a company whose
    /// address is set; deleting it clears the address.
    /// </summary>
    public class MstCITDetails : MstForm
    {
        #region Controls
        /// <summary>
        /// Its item data is the COMPANY_ID, which is also the row id.
        /// </summary>
        private ComboBox cmbCompany;
        private TextBox txtCITAddress;
        #endregion

        #region Constructor
        public MstCITDetails()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            cmbCompany = J_AddField(new ComboBox(), "cmbCompany", null, "Company", 0, 0, 215);
            txtCITAddress = J_AddField(new TextBox(), "txtCITAddress", "CIT_TDS_ADDRESS", "CIT (TDS) Address", 0, 1, 550);
            txtCITAddress.MaxLength = 100;
            J_AddField(new TextBox(), "txtCITCity", "CIT_TDS_CITY", "City", 0, 2, 215).MaxLength = 50;
            J_AddField(new TextBox(), "txtCITPinCode", "CIT_TDS_PINCODE", "PIN Code", 1, 2, 100).MaxLength = 20;

            txtName = txtCITAddress;
            Name = "MstCITDetails";
            J_Layout("CIT (TDS) Master");

            strTable = "MST_COMPANY";
            strIdColumn = "COMPANY_ID";
            strQuery = "SELECT COMPANY_ID, COMPANY_NAME, CIT_TDS_ADDRESS, CIT_TDS_CITY, CIT_TDS_PINCODE " +
                       "FROM   MST_COMPANY " +
                       "WHERE  CIT_TDS_ADDRESS <> '' " +
                       "AND    COMPANY_NAME LIKE ?";
            strOrderBy = "COMPANY_NAME";
            strMatrix = new string[,] { { "COMPANY_ID", "", "0" }, { "COMPANY_NAME", "Company Name", "300" }, { "CIT_TDS_ADDRESS", "CIT (TDS) Address", "400" },
                                        { "CIT_TDS_CITY", "City", "150" }, { "CIT_TDS_PINCODE", "PIN Code", "80" } };
            strDeleteSQL = "UPDATE MST_COMPANY SET CIT_TDS_ADDRESS = NULL, CIT_TDS_CITY = NULL, CIT_TDS_PINCODE = NULL WHERE COMPANY_ID = ?";
        }

        protected override void FillCombos()
        {
            // Every company is listed, not only those with an address, so Add Mode can pick any of
            // them.
            dmlService.J_PopulateComboBox("SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY ORDER BY COMPANY_NAME", ref cmbCompany);
        }

        protected override void ClearControls()
        {
            base.ClearControls();
            // Undoes the lock that ShowRecord puts on in Edit Mode.
            cmbCompany.Enabled = true;
        }

        /// <summary>In Edit Mode the company stays the one of the row.</summary>
        protected override bool ShowRecord(long Id)
        {
            if (J_ShowRow(Id) == null) return false;
            J_SelectItemData(cmbCompany, Id);
            cmbCompany.Enabled = false;
            return true;
        }

        protected override bool ValidateFields()
        {
            if (J_ItemData(cmbCompany) <= 0)
                return J_Refuse(cmbCompany, "Company - Cannot be Blank");
            if (txtCITAddress.Text.Trim() == "")
                return J_Refuse(txtCITAddress, "CIT (TDS) Address - Cannot be Blank");
            return true;
        }

        /// <summary>Add Mode writes the address to the company chosen; the row always exists.</summary>
        protected override bool SaveRecord()
        {
            // A non-zero lngSearchId sends J_SaveRow to its UPDATE branch.
            if (lblMode.Text == "Add Mode")
                lngSearchId = J_ItemData(cmbCompany);
            return base.SaveRecord();
        }
    }
}
