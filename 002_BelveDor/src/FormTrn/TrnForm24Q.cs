/*
 * Drives the Form 24Q (salary) screen. The user picks a financial year, a quarter and a company,
 * and the form then resolves the basic-information record for that combination and loads it into
 * the tab control. Much of the state lives in label texts: lblSearchMode names the active section
 * (Basic Information, Challan Details, Employee Details) and lblMode names the edit state. The
 * shared buttons branch on these strings, so BtnCancel doubles as Generate Returns and BtnSort as
 * a new-entry action. Ids resolved in one handler, such as lngBasicInfoID and lngChallanID, are
 * held in fields and read by later handlers, so a selection must be loaded before any entry action
 * runs.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using BelveDor.FormGen;
using BelveDor.FormRpt;
using BelveDor.Classes;
using JAYA.VB;
#endregion

namespace BelveDor.FormTrn
{
    public partial class TrnForm24Q : GenForm
    {
        #region Constructor
        public TrnForm24Q()
        {
            InitializeComponent();
        }
        #endregion


        #region Variables
        long lngSearchId;
        string strSQL, strQuery, strOrderBy, strCheckFields, strTempMode;
        string strSQLGridViewTabPages;
        /// <summary>
        /// Ids of the current selection. lngBasicInfoID is set each time all three selectors hold a
        /// value and is read when numbering a new challan; lngChallanID limits the next employee
        /// serial number to one challan.
        /// </summary>
        long lngBasicInfoID, lngChallanID, lngDeducteeDetailID, lngDeducteeID;
        string strSQLShowHelpDeductee, strSQLShowHelpPAN;
        string strStateCode,strRPStateCode,strDStateCode;
        string strMinistryCode;
        /// <summary>
        /// Form number passed to the basic-information lookup and shown on the exit button as
        /// "E&amp;xit from 24Q", where the ampersand makes x the access key.
        /// </summary>
        string strFormNo = "24Q";

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        BelveDor.Classes.BelveDor TdsMan = new BelveDor.Classes.BelveDor();
        System.Data.DataSet dsetGridClone = new System.Data.DataSet();

        System.Data.DataSet dsetChallanGridClone = new System.Data.DataSet();
        System.Data.DataSet dsetChallanDetailsGridClone = new System.Data.DataSet();
        RptDialog rptDialog = new RptDialog();
        string[,] strArray = null;
        JVBCommon mainVB = new JVBCommon();

        string[,] strMatrix = null;
        string strBatFile = "", strFVUFile = "";
        string strCSIDownloadFilePath = "";
        string newOutputFileName = "";

        bool blnShowHelp = true;
        bool blnShowPANHelp = true;

        bool blnChkChanged = true;
        bool blnSectionDisplay = true;
        System.Data.IDataReader drdShowDeducteePAN = null;
        System.Windows.Forms.ToolTip tllTip = new System.Windows.Forms.ToolTip();
        #endregion

        /// <summary>
        /// Sets the screen up in a fixed order. BtnAdd_Click leaves lblSearchMode at General Mode,
        /// so Basic Information has to be set after it. The tab control stays disabled until
        /// cmbMain_SelectedIndexChanged loads a record.
        /// </summary>
        private void TrnForm26Q_Load(object sender, EventArgs e)
        {
            try
            {
                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);

                BtnExit.Text = "E&xit from " + strFormNo;
                lblTitle.Text = "Form 24Q (Salary)";
                BtnAdd_Click(sender, e);
                lblSearchMode.Text = "Basic Information";

                tbcCompany.Enabled = false;
                strSQL = " SELECT ASST_ID," +
                        "             FA_YEAR" +
                        "       FROM   MST_ASSESSMENT" +
                        "       WHERE  VISIBILITY_FLAG = 0" +
                        "       ORDER BY ASST_ID DESC";

                // Years come from MST_ASSESSMENT rows with VISIBILITY_FLAG 0, newest ASST_ID
                // first. If filling this list fails, loading stops here and neither the quarter
                // list nor the company list is filled.
                if (dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES) == false) return;

                //Financial Quarters
                String[] strArrayQuarter = { "Q1", "Q2", "Q3", "Q4" };
                // The quarter list is fixed at four entries and needs no database call.
                dmlService.J_PopulateComboBox(strArrayQuarter, ref cmbQuarter, 1);  			
				
                //Companies
                strSQL = " SELECT COMPANY_ID," +
                        "             COMPANY_NAME" +
                        "       FROM   MST_COMPANY" +
                        "       ORDER BY COMPANY_NAME";
                if (dmlService.J_PopulateComboBox(strSQL, ref cmbCompany) == false) return;

                cmbCompany.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        #region Core Features
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Add Mode is set only for the J_StatusButton call. The label goes back to View
                // Mode straight after, and Save and Cancel are then disabled by hand while Exit
                // stays enabled.
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblMode.Text = "View Mode";
                lblSearchMode.Text = "General Mode";

                lblMode.ForeColor = Color.Yellow;
                BtnSave.Enabled = false;
                BtnSave.BackColor = Color.LightGray;
                BtnCancel.Enabled = false;
                BtnCancel.BackColor = Color.LightGray;
                BtnExit.Enabled = true;
                BtnExit.BackColor = Color.Lavender;
                strCheckFields = "";

                cmbFinancialYear.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// Routes Edit to the grid double-click handler of the section in view. In Basic
        /// Information, or any other section text, it does nothing.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (lblSearchMode.Text == "Challan Details")
            {
                dgcViewChallan_DoubleClick(sender, e);
            }
            else if (lblSearchMode.Text == "Employee Details")
            {
                dgcViewDeductee_DoubleClick(sender, e);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Insert_Update_Delete_Data();
        }

        /// <summary>
        /// While Basic Information is shown, this button carries the text Generate Returns, which
        /// is set in cmbMain_SelectedIndexChanged. In the challan or employee sections it takes the
        /// user back to Basic Information.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Basic Information")
                {
                    // Version type 1 blocks the fourth quarter and type 2 allows only the first;
                    // any other type generates for every quarter. For example, Q3 passes under
                    // type 1 but is stopped under type 2 with its message.
                    if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
                    {
                        if (cmbQuarter.Text == "Q4")
                        {
                            cmnService.J_UserMessage(BelveDor.Classes.BelveDor.T_pVersionTypeMessage);
                            return;
                        }
                    }
                    else if (BelveDor.Classes.BelveDor.T_pVersionType == 2)
                    {
                        if (cmbQuarter.Text != "Q1")
                        {
                            cmnService.J_UserMessage("Only 1st Quarter can be generated in this version");
                            return;
                        }
                    }
                    btnGenerateReturns_Click(sender, e);
                }
                else
                {
                    lblMode.Text = "View Mode";
                    lblMode.ForeColor = Color.Yellow;
                    lblSearchMode.Text = "Basic Information";

                    // Swaps the challan tab out for the basic-information tab and re-runs the
                    // selection handler. The summary and enable states are then rebuilt from the
                    // stored record rather than kept from the section being left.
                    tbcCompany.TabPages.Add(tbpBasicInformation);
                    tbcCompany.TabPages.Remove(tbpChallanDetails);
                    tbcCompany.SelectTab(tbpBasicInformation);
                    cmbMain_SelectedIndexChanged(sender, e);

                    // Save, Edit, Delete, Search, Sort and Refresh are greyed out and the search
                    // boxes hidden, so only the main selectors and the entry button are live
                    // again.
                    BtnSave.Enabled = false;
                    BtnSave.BackColor = Color.LightGray;
                    btnChallanDeducteeEntry.Text = "Challan && Employee Entry";
                    BtnEdit.Enabled = false;
                    BtnEdit.BackColor = Color.LightGray;
                    BtnDelete.Enabled = false;
                    BtnDelete.BackColor = Color.LightGray;
                    BtnSearch.Enabled = false;
                    BtnSearch.BackColor = Color.LightGray;
                    BtnSort.Enabled = false;
                    BtnSort.BackColor = Color.LightGray;
                    BtnRefresh.Enabled = false;
                    BtnRefresh.BackColor = Color.LightGray;
                    grpSearch.Visible = false;
                    grpSearchDeductee.Visible = false;
                    lblMsgDisplay.Visible = false;
                    grpMain.Enabled = true;
                }
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// Works as a new-entry action in the challan and employee sections and as the unlock step
        /// for Basic Information, branching on lblSearchMode each time.
        /// </summary>
        private void BtnSort_Click(object sender, EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Challan Details")
                {
                    // Coming from Edit Mode, the entry, Edit and Delete buttons are turned back on
                    // before the switch to Add Mode.
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = Color.Lavender;
                        BtnEdit.Enabled = true;
                        BtnEdit.BackColor = Color.Lavender;
                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = Color.Lavender;
                    }
                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = Color.GreenYellow;

                    // Input is cleared before the new challan serial is written, so the serial is
                    // not wiped by the clear.
                    ClearControls();
                    lblInterestAllocated.Visible = false;
                    txtInterestAllocated.Visible = false;
                    lblOthersAllocated.Visible = false;
                    txtOthersAllocated.Visible = false;
                    // With the interest and others fields hidden, the remarks label and box move
                    // up into their space.
                    lblRemarks.Location = new Point(14, 334);
                    txtRemarks.Location = new Point(74, 331);
                    BackgroundColorChangeChallan(lblMode.Text);
                    // TdsMan works out the next challan serial from the current basic-information
                    // id, so a selection must already be loaded.
                    txtChallanSrlNo.Text = System.Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, T_SRL_NO.CHALLAN));
                    cmbSection.Select();

                    BtnSearch.Enabled = true;
                    BtnSearch.BackColor = Color.Lavender;
                    BtnRefresh.Enabled = true;
                    BtnRefresh.BackColor = Color.Lavender;

                    // The salary detail button is shown here only for Q4 and is not hidden for
                    // other quarters in this branch.
                    if (cmbQuarter.Text == "Q4")
                    {
                        btnSalaryDetail.Visible = true;
                    }
                }
                else if (lblSearchMode.Text == "Employee Details")
                {
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = Color.Lavender;
                        BtnEdit.Enabled = true;
                        BtnEdit.BackColor = Color.Lavender;
                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = Color.Lavender;
                    }
                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = Color.GreenYellow;

                    // As with challans, the controls are cleared first and the serial written
                    // afterwards.
                    ClearControls();
                    BackgroundColorChangeDeductee(lblMode.Text);
                    // The next employee serial is the highest SL_NO among rows of the current
                    // challan plus one. If that challan's rows reach 7, the box shows 8.
                    txtDeducteeSrlNo.Text = System.Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

                    BtnSearch.Enabled = true;
                    BtnSearch.BackColor = Color.Lavender;
                    BtnRefresh.Enabled = true;
                    BtnRefresh.BackColor = Color.Lavender;
                }
                else if (lblSearchMode.Text == "Basic Information")
                {
                    grpMain.Enabled = true;
                    grpNILReturn.Enabled = true;
                    grpAddressChange.Enabled = true;
                    // The challan and employee entry is enabled only when the NIL return box is
                    // unticked.
                    if (chkNILReturn.Checked == false)
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = Color.Lavender;
                    }
                    BtnCancel.Enabled = true;
                    BtnCancel.BackColor = Color.Lavender;
                    grpGenerateReturns.Visible = false;
                    grpLastGenerationStatus.Visible = false;
                    // Sort disables itself here, so it cannot be pressed again in this section
                    // until something enables it again.
                    BtnSort.Enabled = false;
                    BtnSort.BackColor = Color.LightGray;
                    // The salary detail button appears only for Q4 and is hidden for every other
                    // quarter.
                    if (cmbQuarter.Text == "Q4")
                    {
                        btnSalaryDetail.Visible = true;
                    }
                    else
                    {
                        btnSalaryDetail.Visible = false;
                    }
                }
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// Releases the data service before closing the form and then disposes the base form.
        /// Nothing should use dmlService after this point.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            dmlService.Dispose();
            Close();
            base.Dispose();
        }

        private void cmbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year and the company each treat index 0, the blank item, as no selection.
            if (cmbFinancialYear.SelectedIndex <= 0)
            {
                // The three guard branches reset the screen in the same way. They clear inputs and
                // hide the tab control, the summaries, the filing status fields and the three
                // action buttons, so no record shows without a year, a company and a quarter.
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                btnSalaryDetail.Visible = false;
            }
            else if (cmbCompany.SelectedIndex <= 0)
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                btnSalaryDetail.Visible = false;
            }
            else if (cmbQuarter.Text == "")
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                btnSalaryDetail.Visible = false;
            }
            else
            {
                // Controls are cleared before loading, so fields from the previous selection do
                // not linger if the load fails.
                ClearControls();
                // The company's group goes with its company info and the deductees created here.
                BelveDor.Classes.BelveDor.T_pGroupId = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), "SELECT GROUP_ID FROM MST_COMPANY WHERE COMPANY_ID = ?"));
                // Resolves the basic-information id from the year's item data, the quarter text,
                // the company's item data and the form number 24Q.
                lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand,
                                                            System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)),
                                                            cmbQuarter.Text,
                                                            System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);

                // If LoadBasicDetails reports failure, the handler returns with the controls
                // already cleared and none of the later enable steps run.
                if (LoadBasicDetails(System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)),
                    lngBasicInfoID))
                {
                    tbcCompany.Enabled = true;
                    tbcCompany.Visible = true;
                    BtnCancel.Visible = true;
                    // Relabelling Cancel as Generate Returns matches the Basic Information branch
                    // of BtnCancel_Click, which starts generation.
                    BtnCancel.Text = "Generate Returns";
                    btnChallanDeducteeEntry.Visible = true;
                    if (cmbQuarter.Text == "Q4") btnSalaryDetail.Visible = true; else btnSalaryDetail.Visible = false;
                }
                else return;

                // These steps run only after a successful load and all take the same id. They set
                // the NIL return, address change and filing status groups, the control summary and
                // the group buttons for this record.
                EnabilityNILReturn(lngBasicInfoID);
                EnabilityAddressChange(lngBasicInfoID);
                EnabilityReturnFilingStatus(lngBasicInfoID);
                ControlSummaryBasicInfo(lngBasicInfoID);
                EnabilityGrpButtons(lngBasicInfoID);
            }
        }
        #endregion

        #region Shortcut Keys
        /// <summary>
        /// Enter (character 13) moves focus to the next control by sending a Tab key. The quarter
        /// and company selectors below do the same.
        /// </summary>
        private void cmbFinancialYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }
        private void cmbQuarter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }
        private void cmbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }
        #endregion
    }
}
