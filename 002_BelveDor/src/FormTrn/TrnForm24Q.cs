#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using BelveDor.Data;
using BelveDor.FormGen;
using BelveDor.FormUty;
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

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tbcCompany;
        private System.Windows.Forms.TabPage tbpBasicInformation;
        private System.Windows.Forms.TabPage tbpChallanDetails;
        private System.Windows.Forms.TabPage tbpDeducteeDetails;
        private System.Windows.Forms.TabPage tbpGenerateTDSReturn;
        private System.Windows.Forms.GroupBox grpBasicInformation;
        private System.Windows.Forms.TextBox txtCompanyPrefix;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPANNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTANNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grpResponsiblePerson;
        private System.Windows.Forms.TextBox txtRPMobileNo;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtRPFatherName;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtRPDesignation;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtRPName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtRPPhone;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtRPAddress5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtRPEmail;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtRPAddress4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtRPAddress3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtRPAddress2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbRPState;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtRPSTD;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtRPPIN;
        private System.Windows.Forms.TextBox txtRPAddress1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox grpGovtDeductors;
        private System.Windows.Forms.TextBox txtOtherMinistry;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmbMinistry;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtPAORegNo;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtPAOCode;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtDDORegNo;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox cmbGovtDedState;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtDDOCode;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox grpAddress;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAddress5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSTD;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.GroupBox grpCompanyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlChallanDisplay;
        private System.Windows.Forms.Panel pnlChallanEntry;
        private System.Windows.Forms.Label lblSrlNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.MaskedTextBox mskDateOfPayment;
        private System.Windows.Forms.Label lblBSRCode;
        private System.Windows.Forms.TextBox txtBSRCode;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtTransferVoucherNo;
        private System.Windows.Forms.Label lblTrVchNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtSurcharge;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtInterests;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtEducationCess;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtOthersAllocated;
        private System.Windows.Forms.Label lblOthersAllocated;
        private System.Windows.Forms.TextBox txtInterestAllocated;
        private System.Windows.Forms.Label lblInterestAllocated;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtOthers;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblRemarks;
        private DGControl.DGControl dgcViewChallan;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox cmbSection;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.ComboBox cmbQuarter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFinancialYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCompany;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDeductorType;
        private System.Windows.Forms.Panel pnlDeducteeEntry;
        private System.Windows.Forms.TextBox txtDeducteeTaxDeposited;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtDeducteeCess;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtDeducteeSurcharge;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtDeducteeIncometax;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtDeducteeAmountOfPayment;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtDeducteePAN;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtDeducteeName;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.MaskedTextBox mskDeducteeDate;
        private System.Windows.Forms.Panel pnlChallanDetails;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel1;
        private DGControl.DGControl dgcViewDeductee;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.GroupBox grpRemarks;
        private System.Windows.Forms.RadioButton rbnNormal;
        private System.Windows.Forms.RadioButton rbnNoDeduction;
        private System.Windows.Forms.RadioButton rbnLowerNoDeduction;
        private System.Windows.Forms.ComboBox cmbEmployeeCategory;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Button btnErrorViewClose;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtOldDeducteeTaxDeposited;
        private System.Windows.Forms.GroupBox grpViewErrors;
        private System.Windows.Forms.WebBrowser wbrDisplayErrors;
        private System.Windows.Forms.TextBox txtOldDeducteeCess;
        private System.Windows.Forms.TextBox txtOldDeducteeSurcharge;
        private System.Windows.Forms.TextBox txtOldDeducteeIncometax;
        private System.Windows.Forms.TextBox txtOldDeducteeTotal;
        private System.Windows.Forms.GroupBox grpNILReturn;
        private System.Windows.Forms.CheckBox chkNILReturn;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txtChallanNoSearch;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox cmbSectionNoSearch;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox txtSlNoSearch;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.MaskedTextBox mskDepositDateSearch;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox txtTransferVoucherNoSearch;
        public System.Windows.Forms.GroupBox grpSearchDeductee;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox txtDeducteeNameSearch;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.MaskedTextBox mskDateSearch;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txtPANSearch;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txtSlNoDSearch;
        public System.Windows.Forms.Button btnSearchCancelDeductee;
        public System.Windows.Forms.Button btnSearchDeductee;
        private System.Windows.Forms.GroupBox grpAddressChange;
        private System.Windows.Forms.CheckBox chkRPAddressChange;
        private System.Windows.Forms.CheckBox chkAddressChange;
        private System.Windows.Forms.ListBox lstDeducteeHelp;
        private System.Windows.Forms.ListBox lstPANHelp;
        private System.Windows.Forms.TextBox txtOldDeducteeName;
        private System.Windows.Forms.LinkLabel lnkViewCompanyDetails;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.CheckBox chkBookEntry;
        private System.Windows.Forms.Button btnChallanDeducteeEntry;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.GroupBox grpControlSummary;
        private System.Windows.Forms.Label lblLabel2;
        private System.Windows.Forms.Label lblLabel1;
        private System.Windows.Forms.Label lblLabel4;
        private System.Windows.Forms.Label lblLabel3;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblMessageLabel;
        private System.Windows.Forms.Label lblMsgDisplay;
        private System.Windows.Forms.Label lblSectionDisplay;
        private System.Windows.Forms.Label txtViewChallanDetailsSrlNo;
        private System.Windows.Forms.Label txtViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label mskViewChallanDetailsDate;
        private System.Windows.Forms.Label txtViewChallanDetailsSection;
        private System.Windows.Forms.Label txtChallanSrlNo;
        private System.Windows.Forms.Label txtTotalTax;
        private System.Windows.Forms.Label txtDeducteeSrlNo;
        private System.Windows.Forms.Label txtDeducteeTotal;
        private System.Windows.Forms.Label txtViewChallanDetailsTotalTax;
        private System.Windows.Forms.Label txtViewDeducteeTotalTaxDeposited;
        private System.Windows.Forms.Label txtViewChallanDetailsDifference;
        private System.Windows.Forms.Label txtTAN;
        private System.Windows.Forms.Label txtType;
        private System.Windows.Forms.Label txtPAN;
        private System.Windows.Forms.Label txtTotalChallanRecords;
        private System.Windows.Forms.Label txtTotalChallanAmount;
        private System.Windows.Forms.Label txtTotalDeducteeRecords;
        private System.Windows.Forms.Label txtTotalDeducteeTDS;
        private System.Windows.Forms.TextBox txtDedEmpColName;
        private System.Windows.Forms.Label lblDedEmpColName;
        private System.Windows.Forms.Label txtResponsiblePersonName;
        private System.Windows.Forms.LinkLabel lnkViewRPDetails;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label txtAmountPaid;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox grpGenerateReturns;
        private System.Windows.Forms.Label lblGenerateTDSMessage;
        private System.Windows.Forms.TextBox txtAssessmentYear;
        private System.Windows.Forms.SaveFileDialog dlgOpenOutputFile;
        private System.Windows.Forms.TextBox txtTextFilePath;
        private System.Windows.Forms.TextBox txtFVUPath;
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadTo;
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadFrom;
        private System.Windows.Forms.GroupBox grpReturnFilingStatus;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label txtReceiptNo;
        private System.Windows.Forms.Label txtDateofFiling;
        private System.Windows.Forms.Label txtTokenNo;
        private System.Windows.Forms.Button btnOpenOutputFolder;
        private System.Windows.Forms.Label lblHeadingGenerateMessage;
        private System.Windows.Forms.GroupBox grpInsertCompanyInfo;
        private System.Windows.Forms.TextBox txtDeductorTypeStateID;
        private System.Windows.Forms.TextBox txtDeductorTypeID;
        private System.Windows.Forms.TextBox txtMinistryId;
        private System.Windows.Forms.GroupBox grpLastGenerationStatus;
        private System.Windows.Forms.Button btnViewStatus;
        private System.Windows.Forms.Label lblLastGenerationStatus;
        private System.Windows.Forms.Button btnPrintErrorReport;
        private System.Windows.Forms.Button btnQuitGenerateReturns;
        private System.Windows.Forms.RadioButton rbnHigherRate;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.GroupBox grpStep1;
        private System.Windows.Forms.Button btnGenerateTextFile;
        private System.Windows.Forms.TextBox txtInputFileName;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPrint27A;
        private System.Windows.Forms.Button btnValidateTextFile;
        private System.Windows.Forms.Button btnOutputFolderChange;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkCSIFileDownload;
        private System.Windows.Forms.Timer tmrShowValidationStatus;
        private System.Windows.Forms.Label lblGenerateTDSMessage1;
        private System.Windows.Forms.Button btnSalaryDetail;
        #endregion

        #region Variables
        long lngSearchId;
        string strSQL, strQuery, strOrderBy, strCheckFields, strTempMode;
        string strSQLGridViewTabPages;
        long lngBasicInfoID, lngChallanID, lngDeducteeDetailID, lngDeducteeID;
        string strSQLShowHelpDeductee, strSQLShowHelpPAN;
        string strStateCode,strRPStateCode,strDStateCode;
        string strMinistryCode;
        /// <summary>
        /// This value appears in the Exit caption and is part of the key that picks the basic-info
        /// record, so changing it switches which return is loaded.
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

                // The tabs stay disabled until a year, quarter and company are chosen and the
                // basic details load.
                tbcCompany.Enabled = false;
                // Only years with VISIBILITY_FLAG = 0 are listed, newest ASST_ID first. The
                // selected item's data is read later as the year id.
                strSQL = " SELECT ASST_ID," +
                        "             FA_YEAR" +
                        "       FROM   MST_ASSESSMENT" +
                        "       WHERE  VISIBILITY_FLAG = 0" +
                        "       ORDER BY ASST_ID DESC";

                // If the year list cannot be filled, loading stops here and the company list is
                // never populated.
                if (dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES) == false) return;

                //Financial Quarters
                String[] strArrayQuarter = { "Q1", "Q2", "Q3", "Q4" };
                // The quarter text is compared literally elsewhere ("Q1", "Q4") and passed into
                // the basic-info lookup, so these strings must not change.
                dmlService.J_PopulateComboBox(strArrayQuarter, ref cmbQuarter, 1);  			
				
                //Companies
                strSQL = " SELECT COMPANY_ID," +
                        "             COMPANY_NAME" +
                        "       FROM   MST_COMPANY" +
                        "       ORDER BY COMPANY_NAME";
                // cmbMain_SelectedIndexChanged treats company index 0 as nothing selected.
                if (dmlService.J_PopulateComboBox(strSQL, ref cmbCompany) == false) return;

                cmbCompany.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        #region Core Features
        /// <summary>
        /// Button states are applied as for Add Mode, and then the label is set back to "View
        /// Mode". As a result the screen shows View Mode while using the Add Mode button layout.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblMode.Text = "View Mode";
                lblSearchMode.Text = "General Mode";

                lblMode.ForeColor = Color.Yellow;
                // Save and Cancel are switched off after J_StatusButton so that these settings
                // override whatever it enabled.
                BtnSave.Enabled = false;
                BtnSave.BackColor = Color.LightGray;
                BtnCancel.Enabled = false;
                BtnCancel.BackColor = Color.LightGray;
                BtnExit.Enabled = true;
                BtnExit.BackColor = Color.Lavender;
                // Clearing strCheckFields means no field list from an earlier entry carries into
                // the next one.
                strCheckFields = "";

                cmbFinancialYear.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// Edit does the same as double-clicking a row in the grid for the current screen. On any
        /// other screen it does nothing.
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
        /// This button has two roles. On the Basic Information screen it carries the caption
        /// "Generate Returns", which cmbMain_SelectedIndexChanged sets, and it starts generation.
        /// On the challan or employee screens it returns the user to Basic Information.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Basic Information")
                {
                    // Version gate. Type 1 blocks only Q4, type 2 allows only Q1, and any other
                    // version type generates every quarter. The checks compare the quarter text
                    // exactly, so they depend on the literal "Q1".."Q4" items loaded into
                    // cmbQuarter.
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

                    // The Basic Information tab is added back and the challan tab removed before
                    // the basic tab is selected, so SelectTab always finds the page in the
                    // collection.
                    tbcCompany.TabPages.Add(tbpBasicInformation);
                    tbcCompany.TabPages.Remove(tbpChallanDetails);
                    tbcCompany.SelectTab(tbpBasicInformation);
                    // Running the selection handler again reloads the basic details and the
                    // control summary, so totals changed on the challan and employee screens show
                    // up once the user is back.
                    cmbMain_SelectedIndexChanged(sender, e);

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
        /// In the challan and employee modes this button starts a fresh entry in Add Mode. On Basic
        /// Information it unlocks the header and the NIL or address-change options for editing.
        /// </summary>
        private void BtnSort_Click(object sender, EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Challan Details")
                {
                    // Leaving Edit Mode turns the entry, edit and delete buttons back on before
                    // the controls are cleared for a new record.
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

                    ClearControls();
                    lblInterestAllocated.Visible = false;
                    txtInterestAllocated.Visible = false;
                    lblOthersAllocated.Visible = false;
                    txtOthersAllocated.Visible = false;
                    // With the two allocated fields hidden, the remarks label and box move up into
                    // the gap they leave.
                    lblRemarks.Location = new Point(14, 334);
                    txtRemarks.Location = new Point(74, 331);
                    BackgroundColorChangeChallan(lblMode.Text);
                    // The next challan serial number comes from the basic-info record loaded for
                    // the current year, quarter and company. lngBasicInfoID must therefore already
                    // be set by cmbMain_SelectedIndexChanged.
                    txtChallanSrlNo.Text = System.Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, T_SRL_NO.CHALLAN));
                    cmbSection.Select();

                    BtnSearch.Enabled = true;
                    BtnSearch.BackColor = Color.Lavender;
                    BtnRefresh.Enabled = true;
                    BtnRefresh.BackColor = Color.Lavender;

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

                    ClearControls();
                    BackgroundColorChangeDeductee(lblMode.Text);
                    // Employee serial numbers count within the current challan only. If that
                    // challan already holds SL_NO 7, the new row is numbered 8.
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
                    // A NIL return has no challans or employee rows, so the entry button stays
                    // disabled while NIL Return is ticked.
                    if (chkNILReturn.Checked == false)
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = Color.Lavender;
                    }
                    BtnCancel.Enabled = true;
                    BtnCancel.BackColor = Color.Lavender;
                    grpGenerateReturns.Visible = false;
                    grpLastGenerationStatus.Visible = false;
                    // The button disables itself after unlocking Basic Information, so a second
                    // click cannot re-run the unlock.
                    BtnSort.Enabled = false;
                    BtnSort.BackColor = Color.LightGray;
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
        /// The data service is disposed before the form closes.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            dmlService.Dispose();
            Close();
            base.Dispose();
        }

        /// <summary>
        /// Runs when the year, quarter or company changes, and BtnCancel_Click calls it directly to
        /// refresh. If any of the three is missing, the form clears and hides the tabs, the summary
        /// and the action buttons.
        /// </summary>
        private void cmbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year only needs some item selected (index 0 counts as a choice). The company
            // check below also treats index 0 as no selection.
            if (cmbFinancialYear.SelectedIndex < 0)
            {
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
                ClearControls();
                // The basic-info id is looked up from four parts: the year id, the quarter text,
                // the company id and strFormNo. Changing any of them points the form at a
                // different return record.
                lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand,
                                                            System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)),
                                                            cmbQuarter.Text,
                                                            System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);

                // If the details fail to load, the handler returns at once. The tabs stay hidden
                // from the ClearControls pass, and the NIL, address-change, filing-status, summary
                // and button steps are all skipped.
                if (LoadBasicDetails(System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)),
                    lngBasicInfoID))
                {
                    tbcCompany.Enabled = true;
                    tbcCompany.Visible = true;
                    BtnCancel.Visible = true;
                    BtnCancel.Text = "Generate Returns";
                    btnChallanDeducteeEntry.Visible = true;
                    // The salary detail button is offered only for Q4.
                    if (cmbQuarter.Text == "Q4") btnSalaryDetail.Visible = true; else btnSalaryDetail.Visible = false;
                }
                else return;

                // Each of these steps reads the id just looked up, so they must run after
                // T_ReturnBasicInfoId and after a successful load.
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
        /// Enter, key code 13, moves focus to the next control, the same as pressing Tab.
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
