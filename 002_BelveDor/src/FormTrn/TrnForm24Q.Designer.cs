using System;
using System.IO;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using BelveDor.FormGen;
using  BelveDor.Classes;

namespace BelveDor.FormTrn
{
    public partial class TrnForm24Q : GenForm
    {
        #region Global Variable Declaration

        private System.ComponentModel.IContainer components = null;

        // Tab Pages
        private System.Windows.Forms.TabControl tbcCompany;
        private System.Windows.Forms.TabPage tbpBasicInformation;
        private System.Windows.Forms.TabPage tbpChallanDetails;
        private System.Windows.Forms.TabPage tbpDeducteeDetails;

        // Main Group Box
        private GroupBox grpMain;

        // group box & Panels
        private Panel pnlChallanDisplay;
        private Panel pnlChallanEntry;

        private Panel pnlChallanDetails;
        private Panel pnlDeducteeEntry;

        // Main Selection Panel
        private ComboBox cmbQuarter;
        /// <summary>
        /// cmbQuarter, cmbFinancialYear and cmbCompany share cmbMain_SelectedIndexChanged. Filling
        /// any one of them from code also fires it, possibly before the other two have a selection.
        /// </summary>
        private ComboBox cmbFinancialYear;
        private ComboBox cmbCompany;
        private Label label2;
        private Label label1;
        private Label label5;

        // Challan Details
        private Label label77;
        private Label lblSrlNo;
        private ComboBox cmbSection;
        private Label lblTrVchNo;
        /// <summary>
        /// Sits at the same point as txtTransferVoucherNo, which starts hidden. Keep exactly one of
        /// the two visible, or they overlap.
        /// </summary>
        private TextBox txtChallanNo;
        private TextBox txtBSRCode;
        private Label lblBSRCode;
        private Label label13;
        /// <summary>
        /// The mask only fixes where the digits go. ValidatingType parses the text with the
        /// control's culture, so the DD/MM/YYYY order shown beside it is read correctly only where
        /// that culture puts the day first.
        /// </summary>
        private MaskedTextBox mskDateOfPayment;
        private Label lblMsgDisplay;
        private GroupBox grpSearchDeductee;
        private Label label114;
        private TextBox txtDeducteeNameSearch;
        private Label label115;
        private MaskedTextBox mskDateSearch;
        private Label label116;
        private Label label117;
        private TextBox txtPANSearch;
        private Label label118;
        private TextBox txtSlNoDSearch;
        /// <summary>
        /// The employee search buttons reuse BtnSearchOK_Click and BtnSearchCancel_Click from the
        /// inherited challan search group. Those handlers serve both search panels.
        /// </summary>
        private Button btnSearchCancelDeductee;
        private Button btnSearchDeductee;
        private Button btnChallanDeducteeEntry;
        private TextBox txtChequeNo;
        private Label label47;
        /// <summary>
        /// Occupies txtChallanNo's spot and starts hidden. Its label, lblTrVchNo, still reads
        /// "Challan No. [311]" unless code changes it.
        /// </summary>
        private TextBox txtTransferVoucherNo;
        private Label label48;
        private TextBox txtTDS;
        private Label label49;
        private TextBox txtSurcharge;
        private Label label51;
        private TextBox txtEducationCess;
        private Label label50;
        private TextBox txtOthers;
        private Label label55;
        private TextBox txtInterests;
        private Label label54;
        private TextBox txtInterestAllocated;
        private Label lblInterestAllocated;
        private TextBox txtOthersAllocated;
        private Label lblOthersAllocated;
        private TextBox txtRemarks;
        private Label lblRemarks;
        private Label lblSectionDisplay;
        private Label label57;
        private Label txtChallanSrlNo;
        private Label txtTotalTax;
        private Label label52;
        private Panel pnlLine;
        /// <summary>
        /// Starts hidden and lies over txtChallanSrlNo, so showing it hides part of that serial
        /// number label.
        /// </summary>
        private CheckBox chkBookEntry;
        private Label label108;
        private TextBox txtChallanNoSearch;
        private Label label109;
        private ComboBox cmbSectionNoSearch;
        private Label label110;
        private TextBox txtSlNoSearch;
        private Label label111;
        private MaskedTextBox mskDepositDateSearch;
        private Label label112;
        private Label label113;
        private TextBox txtTransferVoucherNoSearch;
        /// <summary>
        /// Both MouseClick and MouseUp call dgcViewChallan_MouseClick, so one click can run that
        /// handler twice. It must give the same result when repeated.
        /// </summary>
        private DGControl.DGControl dgcViewChallan;

        // Deductee Details 
        private TextBox txtDeducteeName;
        private Label label68;
        private Label label69;
        private MaskedTextBox mskDeducteeDate;
        private Label label53;
        private TextBox txtDeducteePAN;
        private Label label67;
        private TextBox txtDeducteeTaxDeposited;
        private Label label58;
        private Label label59;
        private TextBox txtDeducteeCess;
        private Label label60;
        private TextBox txtDeducteeSurcharge;
        private Label label61;
        private TextBox txtDeducteeIncometax;
        private Label label62;
        private TextBox txtDeducteeAmountOfPayment;
        private Label label64;
        /// <summary>
        /// rbnNormal is checked by default. All four buttons sit in grpRemarks, so choosing one
        /// clears the others.
        /// </summary>
        private RadioButton rbnHigherRate;
        private RadioButton rbnNormal;
        private RadioButton rbnNoDeduction;
        private RadioButton rbnLowerNoDeduction;
        private GroupBox grpRemarks;
        private Panel panel1;
        /// <summary>
        /// The txtOld* boxes are created hidden and are never shown to the user.
        /// </summary>
        private TextBox txtOldDeducteeTaxDeposited;
        private TextBox txtOldDeducteeIncometax;
        private TextBox txtOldDeducteeSurcharge;
        private Label label85;
        private ComboBox cmbEmployeeCategory;
        private TextBox txtOldDeducteeCess;
        private TextBox txtOldDeducteeTotal;
        private ListBox lstPANHelp;
        private TextBox txtOldDeducteeName;
        private Label txtDeducteeSrlNo;
        private Label txtDeducteeTotal;
        /// <summary>
        /// A Label with a TextChanged handler. The handler runs whenever code assigns it a new
        /// text.
        /// </summary>
        private Label txtViewDeducteeTotalTaxDeposited;
        private Label txtViewChallanDetailsDifference;
        private Label txtViewChallanDetailsTotalTax;
        private ListBox lstDeducteeHelp;
        private Label label43;
        private Label label12;
        private Label label65;
        private Label lblViewChallanDetailsChallanNo;
        private Label label37;
        private Label label71;
        /// <summary>
        /// Wired like the challan grid: dgcViewDeductee_MouseClick runs on both MouseClick and
        /// MouseUp.
        /// </summary>
        private DGControl.DGControl dgcViewDeductee;

        //View Challan Details
        private Label txtViewChallanDetailsSrlNo;
        private Label label76;
        private Label txtViewChallanDetailsSection;
        private Label mskViewChallanDetailsDate;
        private Label txtViewChallanDetailsChallanNo;
        private SaveFileDialog dlgOpenOutputFile;
        /// <summary>
        /// Ticks every 5000 ms (5 s), but only after code enables it. Because it is registered with
        /// components, it is disposed with the form.
        /// </summary>
        private System.Windows.Forms.Timer tmrShowValidationStatus;
        #endregion
        GroupBox grpInsertCompanyInfo;
        /// <summary>
        /// txtMinistryId, txtDeductorTypeID and txtDeductorTypeStateID are hidden, 5 px wide, and
        /// inside a hidden group. No user can see or edit them; their Text comes only from code.
        /// </summary>
        private TextBox txtMinistryId;
        private TextBox txtDeductorTypeStateID;
        private TextBox txtDeductorTypeID;
        private GroupBox grpReturnFilingStatus;
        private Label txtTokenNo;
        private Label txtDateofFiling;
        private Label txtReceiptNo;
        private Label label36;
        private Label label45;
        private Label label46;
        private GroupBox grpControlSummary;
        private Label txtAmountPaid;
        private Label label30;
        private Label txtTotalDeducteeTDS;
        private Label txtTotalDeducteeRecords;
        private Label txtTotalChallanAmount;
        private Label txtTotalChallanRecords;
        private Label lblLabel2;
        private Label lblLabel1;
        private Label lblLabel4;
        private Label lblLabel3;
        private GroupBox grpAddressChange;
        GroupBox grpNILReturn;
        GroupBox grpResponsiblePerson;
        private CheckBox chkRPAddressChange;
        /// <summary>
        /// Both address checkboxes use Click, not CheckedChanged. Setting Checked from code raises
        /// no Click, so chkChange_CheckedChanged runs only when the user toggles a box.
        /// </summary>
        private CheckBox chkAddressChange;
        /// <summary>
        /// LoadNILReturn is bound to Click, so it does not run when Checked is set from code.
        /// </summary>
        private CheckBox chkNILReturn;
        private TextBox txtRPMobileNo;
        private Label label35;
        private TextBox txtRPFatherName;
        private Label label29;
        private TextBox txtRPDesignation;
        private Label label33;
        private TextBox txtRPName;
        private Label label27;
        private TextBox txtRPPhone;
        private Label label20;
        private Label label21;
        private TextBox txtRPAddress5;
        private Label label22;
        private TextBox txtRPEmail;
        private Label label23;
        private TextBox txtRPAddress4;
        private Label label24;
        private TextBox txtRPAddress3;
        private Label label25;
        private TextBox txtRPAddress2;
        private Label label26;
        private ComboBox cmbRPState;
        private Label label28;
        private TextBox txtRPSTD;
        private Label label38;
        private TextBox txtRPPIN;
        private TextBox txtRPAddress1;
        private Label label40;
        // main group box for company details
        GroupBox grpCompanyName;
        private TextBox txtDedEmpColName;
        private Label lblDedEmpColName;
        private Label txtResponsiblePersonName;
        private Label txtType;
        private Label txtPAN;
        private Label txtTAN;
        private Label label80;
        private Label label79;
        private Label label78;
        private LinkLabel lnkViewRPDetails;
        private LinkLabel lnkViewCompanyDetails;
        private Label label75;
        private Label label3;
        GroupBox grpGovtDeductors;
        private TextBox txtOtherMinistry;
        private Label label31;
        private ComboBox cmbMinistry;
        private Label label39;
        private TextBox txtPAORegNo;
        private Label label32;
        private TextBox txtPAOCode;
        private Label label34;
        private TextBox txtDDORegNo;
        private Label label41;
        private ComboBox cmbGovtDedState;
        private Label label42;
        private TextBox txtDDOCode;
        private Label label44;
        GroupBox grpBasicInformation;
        GroupBox grpAddress;
        private Label label11;
        private TextBox txtPhone;
        private Label label10;
        private Label label16;
        private TextBox txtAddress5;
        private Label label15;
        private TextBox txtEmail;
        private Label label14;
        private TextBox txtAddress4;
        private TextBox txtAddress3;
        private TextBox txtAddress2;
        private ComboBox cmbState;
        private Label label17;
        private TextBox txtSTD;
        private Label label18;
        private TextBox txtPIN;
        private TextBox txtAddress1;
        private TextBox txtDeductorType;
        private TextBox txtCompanyPrefix;
        private Label label6;
        private Label label4;
        private TextBox txtBranch;
        private Label label7;
        private TextBox txtPANNo;
        private Label label8;
        private TextBox txtTANNo;
        private Label label9;
        private Label lblMessageLabel;
        private TabPage tbpGenerateTDSReturn;
        private GroupBox grpViewErrors;
        private WebBrowser wbrDisplayErrors;
        private Button btnErrorViewClose;
        private Label lblGenerateTDSMessage;
        private TextBox txtAssessmentYear;
        private GroupBox grpStep1;
        private TextBox txtInputFileName;
        private Label label56;
        private Button btnGenerateTextFile;
        private MaskedTextBox mskViewCSIFileDownloadTo;
        private MaskedTextBox mskViewCSIFileDownloadFrom;
        /// <summary>
        /// txtFVUPath, txtTextFilePath and txtAssessmentYear are hidden 5 px boxes. Their values
        /// are set only from code.
        /// </summary>
        private TextBox txtFVUPath;
        private TextBox txtTextFilePath;
        private Button btnValidateTextFile;
        /// <summary>
        /// Read-only, so it changes only through btnOutputFolderChange. MaxLength limits typing
        /// only and does not cap a path assigned from code.
        /// </summary>
        private TextBox txtOutputFolder;
        private Label label19;
        private CheckBox chkCSIFileDownload;
        private Button btnOutputFolderChange;
        private Button btnPrint27A;
        private GroupBox grpGenerateReturns;
        private Button btnOpenOutputFolder;
        private GroupBox grpLastGenerationStatus;
        private Button btnViewStatus;
        private Label lblLastGenerationStatus;
        private Label lblHeadingGenerateMessage;
        private Button btnQuitGenerateReturns;
        private GroupBox groupBox1;
        private Label lblGenerateTDSMessage1;
        private Button btnPrintErrorReport;
        private Button btnSalaryDetail;

        /// <summary>
        /// Moves, relabels and hides inherited GenForm controls. BtnSort shows "&amp;Cancel" and
        /// BtnCancel becomes a hidden "Generate Returns" button, so go by the handlers wired here
        /// rather than the control names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrnForm24Q));
            this.tbcCompany = new System.Windows.Forms.TabControl();
            this.tbpBasicInformation = new System.Windows.Forms.TabPage();
            this.grpReturnFilingStatus = new System.Windows.Forms.GroupBox();
            this.txtTokenNo = new System.Windows.Forms.Label();
            this.txtDateofFiling = new System.Windows.Forms.Label();
            this.txtReceiptNo = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.grpInsertCompanyInfo = new System.Windows.Forms.GroupBox();
            this.txtDeductorTypeStateID = new System.Windows.Forms.TextBox();
            this.txtDeductorTypeID = new System.Windows.Forms.TextBox();
            this.txtMinistryId = new System.Windows.Forms.TextBox();
            this.grpGenerateReturns = new System.Windows.Forms.GroupBox();
            this.lblGenerateTDSMessage1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrint27A = new System.Windows.Forms.Button();
            this.btnValidateTextFile = new System.Windows.Forms.Button();
            this.btnOutputFolderChange = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.chkCSIFileDownload = new System.Windows.Forms.CheckBox();
            this.grpStep1 = new System.Windows.Forms.GroupBox();
            this.txtInputFileName = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.btnGenerateTextFile = new System.Windows.Forms.Button();
            this.btnQuitGenerateReturns = new System.Windows.Forms.Button();
            this.grpLastGenerationStatus = new System.Windows.Forms.GroupBox();
            this.btnViewStatus = new System.Windows.Forms.Button();
            this.lblLastGenerationStatus = new System.Windows.Forms.Label();
            this.lblHeadingGenerateMessage = new System.Windows.Forms.Label();
            this.btnOpenOutputFolder = new System.Windows.Forms.Button();
            this.mskViewCSIFileDownloadTo = new System.Windows.Forms.MaskedTextBox();
            this.mskViewCSIFileDownloadFrom = new System.Windows.Forms.MaskedTextBox();
            this.txtFVUPath = new System.Windows.Forms.TextBox();
            this.txtTextFilePath = new System.Windows.Forms.TextBox();
            this.txtAssessmentYear = new System.Windows.Forms.TextBox();
            this.lblGenerateTDSMessage = new System.Windows.Forms.Label();
            this.grpControlSummary = new System.Windows.Forms.GroupBox();
            this.txtAmountPaid = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtTotalDeducteeTDS = new System.Windows.Forms.Label();
            this.txtTotalDeducteeRecords = new System.Windows.Forms.Label();
            this.txtTotalChallanAmount = new System.Windows.Forms.Label();
            this.txtTotalChallanRecords = new System.Windows.Forms.Label();
            this.lblLabel2 = new System.Windows.Forms.Label();
            this.lblLabel1 = new System.Windows.Forms.Label();
            this.lblLabel4 = new System.Windows.Forms.Label();
            this.lblLabel3 = new System.Windows.Forms.Label();
            this.grpAddressChange = new System.Windows.Forms.GroupBox();
            this.chkRPAddressChange = new System.Windows.Forms.CheckBox();
            this.chkAddressChange = new System.Windows.Forms.CheckBox();
            this.grpNILReturn = new System.Windows.Forms.GroupBox();
            this.chkNILReturn = new System.Windows.Forms.CheckBox();
            this.grpResponsiblePerson = new System.Windows.Forms.GroupBox();
            this.txtRPMobileNo = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtRPFatherName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtRPDesignation = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtRPName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtRPPhone = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRPAddress5 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtRPEmail = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtRPAddress4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtRPAddress3 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRPAddress2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbRPState = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtRPSTD = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtRPPIN = new System.Windows.Forms.TextBox();
            this.txtRPAddress1 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.grpCompanyName = new System.Windows.Forms.GroupBox();
            this.txtDedEmpColName = new System.Windows.Forms.TextBox();
            this.lblDedEmpColName = new System.Windows.Forms.Label();
            this.txtResponsiblePersonName = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.Label();
            this.txtPAN = new System.Windows.Forms.Label();
            this.txtTAN = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.lnkViewRPDetails = new System.Windows.Forms.LinkLabel();
            this.lnkViewCompanyDetails = new System.Windows.Forms.LinkLabel();
            this.label75 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpGovtDeductors = new System.Windows.Forms.GroupBox();
            this.txtOtherMinistry = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbMinistry = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPAORegNo = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtPAOCode = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtDDORegNo = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbGovtDedState = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtDDOCode = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAddress5 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSTD = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.grpBasicInformation = new System.Windows.Forms.GroupBox();
            this.txtDeductorType = new System.Windows.Forms.TextBox();
            this.txtCompanyPrefix = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPANNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTANNo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbpChallanDetails = new System.Windows.Forms.TabPage();
            this.pnlChallanDisplay = new System.Windows.Forms.Panel();
            this.lblMessageLabel = new System.Windows.Forms.Label();
            this.dgcViewChallan = new DGControl.DGControl();
            this.pnlChallanEntry = new System.Windows.Forms.Panel();
            this.label52 = new System.Windows.Forms.Label();
            this.txtTotalTax = new System.Windows.Forms.Label();
            this.txtChallanSrlNo = new System.Windows.Forms.Label();
            this.lblSectionDisplay = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.cmbSection = new System.Windows.Forms.ComboBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtOthersAllocated = new System.Windows.Forms.TextBox();
            this.lblOthersAllocated = new System.Windows.Forms.Label();
            this.txtInterestAllocated = new System.Windows.Forms.TextBox();
            this.lblInterestAllocated = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.txtOthers = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtInterests = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtEducationCess = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtSurcharge = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtTDS = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtTransferVoucherNo = new System.Windows.Forms.TextBox();
            this.lblTrVchNo = new System.Windows.Forms.Label();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtBSRCode = new System.Windows.Forms.TextBox();
            this.lblBSRCode = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.mskDateOfPayment = new System.Windows.Forms.MaskedTextBox();
            this.lblSrlNo = new System.Windows.Forms.Label();
            this.chkBookEntry = new System.Windows.Forms.CheckBox();
            this.tbpDeducteeDetails = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtViewDeducteeTotalTaxDeposited = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsDifference = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsTotalTax = new System.Windows.Forms.Label();
            this.lstDeducteeHelp = new System.Windows.Forms.ListBox();
            this.label43 = new System.Windows.Forms.Label();
            this.dgcViewDeductee = new DGControl.DGControl();
            this.label12 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.pnlChallanDetails = new System.Windows.Forms.Panel();
            this.txtViewChallanDetailsSection = new System.Windows.Forms.Label();
            this.mskViewChallanDetailsDate = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsChallanNo = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsSrlNo = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.lblViewChallanDetailsChallanNo = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.pnlDeducteeEntry = new System.Windows.Forms.Panel();
            this.txtDeducteeTotal = new System.Windows.Forms.Label();
            this.txtDeducteeSrlNo = new System.Windows.Forms.Label();
            this.txtOldDeducteeName = new System.Windows.Forms.TextBox();
            this.lstPANHelp = new System.Windows.Forms.ListBox();
            this.txtOldDeducteeTotal = new System.Windows.Forms.TextBox();
            this.txtOldDeducteeCess = new System.Windows.Forms.TextBox();
            this.txtOldDeducteeSurcharge = new System.Windows.Forms.TextBox();
            this.txtOldDeducteeIncometax = new System.Windows.Forms.TextBox();
            this.txtOldDeducteeTaxDeposited = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.cmbEmployeeCategory = new System.Windows.Forms.ComboBox();
            this.grpRemarks = new System.Windows.Forms.GroupBox();
            this.rbnHigherRate = new System.Windows.Forms.RadioButton();
            this.rbnNormal = new System.Windows.Forms.RadioButton();
            this.rbnNoDeduction = new System.Windows.Forms.RadioButton();
            this.rbnLowerNoDeduction = new System.Windows.Forms.RadioButton();
            this.label77 = new System.Windows.Forms.Label();
            this.txtDeducteeTaxDeposited = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.txtDeducteeCess = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtDeducteeSurcharge = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtDeducteeIncometax = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtDeducteeAmountOfPayment = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtDeducteePAN = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtDeducteeName = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.mskDeducteeDate = new System.Windows.Forms.MaskedTextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.tbpGenerateTDSReturn = new System.Windows.Forms.TabPage();
            this.btnPrintErrorReport = new System.Windows.Forms.Button();
            this.grpViewErrors = new System.Windows.Forms.GroupBox();
            this.wbrDisplayErrors = new System.Windows.Forms.WebBrowser();
            this.btnErrorViewClose = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.cmbQuarter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCompany = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.txtChallanNoSearch = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.cmbSectionNoSearch = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.txtSlNoSearch = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.mskDepositDateSearch = new System.Windows.Forms.MaskedTextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.txtTransferVoucherNoSearch = new System.Windows.Forms.TextBox();
            this.grpSearchDeductee = new System.Windows.Forms.GroupBox();
            this.label114 = new System.Windows.Forms.Label();
            this.txtDeducteeNameSearch = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.mskDateSearch = new System.Windows.Forms.MaskedTextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.txtPANSearch = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.txtSlNoDSearch = new System.Windows.Forms.TextBox();
            this.btnSearchCancelDeductee = new System.Windows.Forms.Button();
            this.btnSearchDeductee = new System.Windows.Forms.Button();
            this.btnChallanDeducteeEntry = new System.Windows.Forms.Button();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblMsgDisplay = new System.Windows.Forms.Label();
            this.dlgOpenOutputFile = new System.Windows.Forms.SaveFileDialog();
            this.tmrShowValidationStatus = new System.Windows.Forms.Timer(this.components);
            this.btnSalaryDetail = new System.Windows.Forms.Button();
            this.grpSort.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            this.tbcCompany.SuspendLayout();
            this.tbpBasicInformation.SuspendLayout();
            this.grpReturnFilingStatus.SuspendLayout();
            this.grpInsertCompanyInfo.SuspendLayout();
            this.grpGenerateReturns.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpStep1.SuspendLayout();
            this.grpLastGenerationStatus.SuspendLayout();
            this.grpControlSummary.SuspendLayout();
            this.grpAddressChange.SuspendLayout();
            this.grpNILReturn.SuspendLayout();
            this.grpResponsiblePerson.SuspendLayout();
            this.grpCompanyName.SuspendLayout();
            this.grpGovtDeductors.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.grpBasicInformation.SuspendLayout();
            this.tbpChallanDetails.SuspendLayout();
            this.pnlChallanDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewChallan)).BeginInit();
            this.pnlChallanEntry.SuspendLayout();
            this.tbpDeducteeDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewDeductee)).BeginInit();
            this.pnlChallanDetails.SuspendLayout();
            this.pnlDeducteeEntry.SuspendLayout();
            this.grpRemarks.SuspendLayout();
            this.tbpGenerateTDSReturn.SuspendLayout();
            this.grpViewErrors.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.grpSearchDeductee.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSort
            // 
            this.grpSort.Location = new Point(455, 649);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new Point(748, 63);
            this.BtnCancel.Size = new Size(215, 33);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Text = "Generate Returns";
            this.BtnCancel.Visible = false;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new Point(76, 16);
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.label113);
            this.grpSearch.Controls.Add(this.txtTransferVoucherNoSearch);
            this.grpSearch.Controls.Add(this.label111);
            this.grpSearch.Controls.Add(this.mskDepositDateSearch);
            this.grpSearch.Controls.Add(this.label112);
            this.grpSearch.Controls.Add(this.label108);
            this.grpSearch.Controls.Add(this.txtChallanNoSearch);
            this.grpSearch.Controls.Add(this.label109);
            this.grpSearch.Controls.Add(this.cmbSectionNoSearch);
            this.grpSearch.Controls.Add(this.label110);
            this.grpSearch.Controls.Add(this.txtSlNoSearch);
            this.grpSearch.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grpSearch.Location = new Point(650, 315);
            this.grpSearch.Size = new Size(338, 200);
            this.grpSearch.Controls.SetChildIndex(this.BtnSearchOK, 0);
            this.grpSearch.Controls.SetChildIndex(this.BtnSearchCancel, 0);
            this.grpSearch.Controls.SetChildIndex(this.txtSlNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.label110, 0);
            this.grpSearch.Controls.SetChildIndex(this.cmbSectionNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.label109, 0);
            this.grpSearch.Controls.SetChildIndex(this.txtChallanNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.label108, 0);
            this.grpSearch.Controls.SetChildIndex(this.label112, 0);
            this.grpSearch.Controls.SetChildIndex(this.mskDepositDateSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.label111, 0);
            this.grpSearch.Controls.SetChildIndex(this.txtTransferVoucherNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.label113, 0);
            // 
            // BtnSearchCancel
            // 
            this.BtnSearchCancel.Location = new Point(249, 163);
            this.BtnSearchCancel.Click += new EventHandler(this.BtnSearchCancel_Click);
            this.BtnSearchCancel.KeyPress += new KeyPressEventHandler(this.BtnSearchCancel_KeyPress);
            // 
            // BtnSearchOK
            // 
            this.BtnSearchOK.Location = new Point(178, 163);
            this.BtnSearchOK.Click += new EventHandler(this.BtnSearchOK_Click);
            this.BtnSearchOK.KeyPress += new KeyPressEventHandler(this.BtnSearchOK_KeyPress);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new Point(359, 16);
            this.BtnEdit.TabIndex = 4;
            this.BtnEdit.Click += new EventHandler(this.BtnEdit_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new Point(7, 16);
            this.BtnAdd.Size = new Size(21, 23);
            this.BtnAdd.Visible = false;
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // BtnSort
            // 
            this.BtnSort.Location = new Point(160, 16);
            this.BtnSort.Size = new Size(83, 23);
            this.BtnSort.TabIndex = 3;
            this.BtnSort.Text = "&Cancel";
            this.BtnSort.Visible = true;
            this.BtnSort.Click += new EventHandler(this.BtnSort_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new Point(32, 64);
            this.BtnExit.Size = new Size(215, 33);
            this.BtnExit.TabIndex = 8;
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new Point(9, 517);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new Point(31, 16);
            this.BtnPrint.Size = new Size(14, 23);
            this.BtnPrint.TabIndex = 1;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new Point(527, 16);
            this.BtnRefresh.TabIndex = 6;
            this.BtnRefresh.Click += new EventHandler(this.BtnRefresh_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new Point(615, 16);
            this.BtnDelete.TabIndex = 7;
            this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new Point(443, 16);
            this.BtnSearch.Click += new EventHandler(this.BtnSearch_Click);
            // 
            // grpButton
            // 
            this.grpButton.Controls.Add(this.btnSalaryDetail);
            this.grpButton.Controls.Add(this.lblMsgDisplay);
            this.grpButton.Controls.Add(this.pnlLine);
            this.grpButton.Controls.Add(this.btnChallanDeducteeEntry);
            this.grpButton.Location = new Point(9, 520);
            this.grpButton.Size = new Size(1002, 111);
            this.grpButton.Controls.SetChildIndex(this.btnChallanDeducteeEntry, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnCancel, 0);
            this.grpButton.Controls.SetChildIndex(this.pnlLine, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnAdd, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnEdit, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnSave, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnSort, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnSearch, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnDelete, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnRefresh, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnPrint, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnExit, 0);
            this.grpButton.Controls.SetChildIndex(this.lblMsgDisplay, 0);
            this.grpButton.Controls.SetChildIndex(this.btnSalaryDetail, 0);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpMain);
            this.pnlControls.Controls.Add(this.tbcCompany);
            this.pnlControls.Size = new Size(1003, 594);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Location = new Point(2, 597);
            this.ViewGrid.Size = new Size(19, 10);
            // 
            // tbcCompany
            // 
            this.tbcCompany.Alignment = TabAlignment.Bottom;
            this.tbcCompany.Controls.Add(this.tbpBasicInformation);
            this.tbcCompany.Controls.Add(this.tbpChallanDetails);
            this.tbcCompany.Controls.Add(this.tbpDeducteeDetails);
            this.tbcCompany.Controls.Add(this.tbpGenerateTDSReturn);
            this.tbcCompany.Location = new Point(3, 34);
            this.tbcCompany.Multiline = true;
            this.tbcCompany.Name = "tbcCompany";
            // Mono leaves the page that becomes selected after a removal hidden; show it.
            this.tbcCompany.ControlRemoved += delegate
            {
                if (this.tbcCompany.SelectedIndex >= 0 && this.tbcCompany.SelectedIndex < this.tbcCompany.TabCount) this.tbcCompany.SelectedTab.Show();
            };
            this.tbcCompany.SelectedIndex = 0;
            this.tbcCompany.Size = new Size(999, 463);
            this.tbcCompany.TabIndex = 0;
            // 
            // tbpBasicInformation
            // 
            this.tbpBasicInformation.BackColor = SystemColors.Control;
            this.tbpBasicInformation.Controls.Add(this.grpReturnFilingStatus);
            this.tbpBasicInformation.Controls.Add(this.grpInsertCompanyInfo);
            this.tbpBasicInformation.Controls.Add(this.grpGenerateReturns);
            this.tbpBasicInformation.Controls.Add(this.grpControlSummary);
            this.tbpBasicInformation.Controls.Add(this.grpAddressChange);
            this.tbpBasicInformation.Controls.Add(this.grpNILReturn);
            this.tbpBasicInformation.Controls.Add(this.grpResponsiblePerson);
            this.tbpBasicInformation.Controls.Add(this.grpCompanyName);
            this.tbpBasicInformation.Controls.Add(this.grpGovtDeductors);
            this.tbpBasicInformation.Controls.Add(this.grpAddress);
            this.tbpBasicInformation.Controls.Add(this.grpBasicInformation);
            this.tbpBasicInformation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbpBasicInformation.Location = new Point(4, 4);
            this.tbpBasicInformation.Name = "tbpBasicInformation";
            this.tbpBasicInformation.Padding = new Padding(3);
            this.tbpBasicInformation.Size = new Size(991, 437);
            this.tbpBasicInformation.TabIndex = 0;
            // 
            // grpReturnFilingStatus
            // 
            this.grpReturnFilingStatus.Controls.Add(this.txtTokenNo);
            this.grpReturnFilingStatus.Controls.Add(this.txtDateofFiling);
            this.grpReturnFilingStatus.Controls.Add(this.txtReceiptNo);
            this.grpReturnFilingStatus.Controls.Add(this.label36);
            this.grpReturnFilingStatus.Controls.Add(this.label45);
            this.grpReturnFilingStatus.Controls.Add(this.label46);
            this.grpReturnFilingStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpReturnFilingStatus.Location = new Point(6, 352);
            this.grpReturnFilingStatus.Name = "grpReturnFilingStatus";
            this.grpReturnFilingStatus.Size = new Size(618, 72);
            this.grpReturnFilingStatus.TabIndex = 71;
            this.grpReturnFilingStatus.TabStop = false;
            this.grpReturnFilingStatus.Text = "Return Filing Status";
            // 
            // txtTokenNo
            // 
            this.txtTokenNo.BackColor = SystemColors.Info;
            this.txtTokenNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtTokenNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTokenNo.Location = new Point(170, 41);
            this.txtTokenNo.Name = "txtTokenNo";
            this.txtTokenNo.Size = new Size(186, 20);
            this.txtTokenNo.TabIndex = 185;
            this.txtTokenNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDateofFiling
            // 
            this.txtDateofFiling.BackColor = SystemColors.Info;
            this.txtDateofFiling.BorderStyle = BorderStyle.FixedSingle;
            this.txtDateofFiling.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDateofFiling.Location = new Point(458, 17);
            this.txtDateofFiling.Name = "txtDateofFiling";
            this.txtDateofFiling.Size = new Size(100, 20);
            this.txtDateofFiling.TabIndex = 184;
            this.txtDateofFiling.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtReceiptNo
            // 
            this.txtReceiptNo.BackColor = SystemColors.Info;
            this.txtReceiptNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtReceiptNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtReceiptNo.Location = new Point(170, 17);
            this.txtReceiptNo.Name = "txtReceiptNo";
            this.txtReceiptNo.Size = new Size(150, 20);
            this.txtReceiptNo.TabIndex = 183;
            this.txtReceiptNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new Font("Courier New", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new Point(347, 20);
            this.label36.Name = "label36";
            this.label36.Size = new Size(106, 16);
            this.label36.TabIndex = 147;
            this.label36.Text = "Date of Filing";
            this.label36.TextAlign = ContentAlignment.TopRight;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new Point(98, 48);
            this.label45.Name = "label45";
            this.label45.Size = new Size(67, 13);
            this.label45.TabIndex = 146;
            this.label45.Text = "Token No.";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new Point(90, 20);
            this.label46.Name = "label46";
            this.label46.Size = new Size(75, 13);
            this.label46.TabIndex = 143;
            this.label46.Text = "Receipt No.";
            // 
            // grpInsertCompanyInfo
            // 
            this.grpInsertCompanyInfo.Controls.Add(this.txtDeductorTypeStateID);
            this.grpInsertCompanyInfo.Controls.Add(this.txtDeductorTypeID);
            this.grpInsertCompanyInfo.Controls.Add(this.txtMinistryId);
            this.grpInsertCompanyInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpInsertCompanyInfo.Location = new Point(167, 398);
            this.grpInsertCompanyInfo.Name = "grpInsertCompanyInfo";
            this.grpInsertCompanyInfo.Size = new Size(45, 31);
            this.grpInsertCompanyInfo.TabIndex = 197;
            this.grpInsertCompanyInfo.TabStop = false;
            this.grpInsertCompanyInfo.Text = "InsertCompanyInfo";
            this.grpInsertCompanyInfo.Visible = false;
            // 
            // txtDeductorTypeStateID
            // 
            this.txtDeductorTypeStateID.Location = new Point(46, 13);
            this.txtDeductorTypeStateID.Name = "txtDeductorTypeStateID";
            this.txtDeductorTypeStateID.Size = new Size(5, 20);
            this.txtDeductorTypeStateID.TabIndex = 195;
            this.txtDeductorTypeStateID.Visible = false;
            // 
            // txtDeductorTypeID
            // 
            this.txtDeductorTypeID.Location = new Point(11, 13);
            this.txtDeductorTypeID.Name = "txtDeductorTypeID";
            this.txtDeductorTypeID.Size = new Size(5, 20);
            this.txtDeductorTypeID.TabIndex = 194;
            this.txtDeductorTypeID.Visible = false;
            // 
            // txtMinistryId
            // 
            this.txtMinistryId.Location = new Point(33, 13);
            this.txtMinistryId.Name = "txtMinistryId";
            this.txtMinistryId.Size = new Size(5, 20);
            this.txtMinistryId.TabIndex = 193;
            this.txtMinistryId.Visible = false;
            // 
            // grpGenerateReturns
            // 
            this.grpGenerateReturns.Controls.Add(this.lblGenerateTDSMessage1);
            this.grpGenerateReturns.Controls.Add(this.groupBox1);
            this.grpGenerateReturns.Controls.Add(this.grpStep1);
            this.grpGenerateReturns.Controls.Add(this.btnQuitGenerateReturns);
            this.grpGenerateReturns.Controls.Add(this.grpLastGenerationStatus);
            this.grpGenerateReturns.Controls.Add(this.lblHeadingGenerateMessage);
            this.grpGenerateReturns.Controls.Add(this.btnOpenOutputFolder);
            this.grpGenerateReturns.Controls.Add(this.mskViewCSIFileDownloadTo);
            this.grpGenerateReturns.Controls.Add(this.mskViewCSIFileDownloadFrom);
            this.grpGenerateReturns.Controls.Add(this.txtFVUPath);
            this.grpGenerateReturns.Controls.Add(this.txtTextFilePath);
            this.grpGenerateReturns.Controls.Add(this.txtAssessmentYear);
            this.grpGenerateReturns.Controls.Add(this.lblGenerateTDSMessage);
            this.grpGenerateReturns.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpGenerateReturns.Location = new Point(630, 10);
            this.grpGenerateReturns.Name = "grpGenerateReturns";
            this.grpGenerateReturns.Size = new Size(351, 414);
            this.grpGenerateReturns.TabIndex = 70;
            this.grpGenerateReturns.TabStop = false;
            this.grpGenerateReturns.Visible = false;
            // 
            // lblGenerateTDSMessage1
            // 
            this.lblGenerateTDSMessage1.BackColor = SystemColors.Control;
            this.lblGenerateTDSMessage1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerateTDSMessage1.ForeColor = Color.Black;
            this.lblGenerateTDSMessage1.Location = new Point(8, 48);
            this.lblGenerateTDSMessage1.Name = "lblGenerateTDSMessage1";
            this.lblGenerateTDSMessage1.Size = new Size(334, 39);
            this.lblGenerateTDSMessage1.TabIndex = 200;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPrint27A);
            this.groupBox1.Controls.Add(this.btnValidateTextFile);
            this.groupBox1.Controls.Add(this.btnOutputFolderChange);
            this.groupBox1.Controls.Add(this.txtOutputFolder);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.chkCSIFileDownload);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.Blue;
            this.groupBox1.Location = new Point(8, 181);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(336, 113);
            this.groupBox1.TabIndex = 199;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Step 2 and 3";
            // 
            // btnPrint27A
            // 
            this.btnPrint27A.BackColor = Color.Lavender;
            this.btnPrint27A.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint27A.ForeColor = Color.Black;
            this.btnPrint27A.Location = new Point(172, 83);
            this.btnPrint27A.Name = "btnPrint27A";
            this.btnPrint27A.Size = new Size(158, 22);
            this.btnPrint27A.TabIndex = 202;
            this.btnPrint27A.Text = "Print 27A";
            this.btnPrint27A.UseVisualStyleBackColor = false;
            this.btnPrint27A.Click += new EventHandler(this.btnPrint27A_Click);
            // 
            // btnValidateTextFile
            // 
            this.btnValidateTextFile.BackColor = Color.Lavender;
            this.btnValidateTextFile.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnValidateTextFile.ForeColor = Color.Black;
            this.btnValidateTextFile.Location = new Point(6, 83);
            this.btnValidateTextFile.Name = "btnValidateTextFile";
            this.btnValidateTextFile.Size = new Size(165, 22);
            this.btnValidateTextFile.TabIndex = 201;
            this.btnValidateTextFile.Text = "Create FVU file";
            this.btnValidateTextFile.UseVisualStyleBackColor = false;
            this.btnValidateTextFile.Click += new EventHandler(this.btnValidateTextFile_Click);
            // 
            // btnOutputFolderChange
            // 
            this.btnOutputFolderChange.BackColor = Color.Lavender;
            this.btnOutputFolderChange.Cursor = Cursors.Hand;
            this.btnOutputFolderChange.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOutputFolderChange.ForeColor = Color.Black;
            this.btnOutputFolderChange.Location = new Point(296, 56);
            this.btnOutputFolderChange.Name = "btnOutputFolderChange";
            this.btnOutputFolderChange.Size = new Size(34, 22);
            this.btnOutputFolderChange.TabIndex = 200;
            this.btnOutputFolderChange.Text = "...";
            this.btnOutputFolderChange.UseVisualStyleBackColor = false;
            this.btnOutputFolderChange.Click += new EventHandler(this.btnOutputFolderChange_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.BackColor = SystemColors.Info;
            this.txtOutputFolder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputFolder.Location = new Point(9, 58);
            this.txtOutputFolder.MaxLength = 75;
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = true;
            this.txtOutputFolder.Size = new Size(285, 20);
            this.txtOutputFolder.TabIndex = 199;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new Point(3, 40);
            this.label19.Name = "label19";
            this.label19.Size = new Size(148, 13);
            this.label19.TabIndex = 198;
            this.label19.Text = "TDS/TCS Output folder :";
            // 
            // chkCSIFileDownload
            // 
            this.chkCSIFileDownload.AutoSize = true;
            this.chkCSIFileDownload.Cursor = Cursors.Hand;
            this.chkCSIFileDownload.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkCSIFileDownload.ForeColor = Color.Black;
            this.chkCSIFileDownload.Location = new Point(9, 18);
            this.chkCSIFileDownload.Name = "chkCSIFileDownload";
            this.chkCSIFileDownload.Size = new Size(290, 17);
            this.chkCSIFileDownload.TabIndex = 196;
            this.chkCSIFileDownload.Text = "CSI file download (Optional - Internet required)";
            this.chkCSIFileDownload.UseVisualStyleBackColor = true;
            // 
            // grpStep1
            // 
            this.grpStep1.Controls.Add(this.txtInputFileName);
            this.grpStep1.Controls.Add(this.label56);
            this.grpStep1.Controls.Add(this.btnGenerateTextFile);
            this.grpStep1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpStep1.ForeColor = Color.Blue;
            this.grpStep1.Location = new Point(7, 91);
            this.grpStep1.Name = "grpStep1";
            this.grpStep1.Size = new Size(336, 86);
            this.grpStep1.TabIndex = 198;
            this.grpStep1.TabStop = false;
            this.grpStep1.Text = "Step 1";
            // 
            // txtInputFileName
            // 
            this.txtInputFileName.BackColor = SystemColors.Info;
            this.txtInputFileName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtInputFileName.Location = new Point(9, 60);
            this.txtInputFileName.MaxLength = 75;
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.ReadOnly = true;
            this.txtInputFileName.Size = new Size(320, 20);
            this.txtInputFileName.TabIndex = 190;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = Color.Black;
            this.label56.Location = new Point(6, 43);
            this.label56.Name = "label56";
            this.label56.Size = new Size(212, 13);
            this.label56.TabIndex = 189;
            this.label56.Text = "TDS/TCS Input File Name with Path";
            // 
            // btnGenerateTextFile
            // 
            this.btnGenerateTextFile.BackColor = Color.Lavender;
            this.btnGenerateTextFile.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateTextFile.ForeColor = Color.Black;
            this.btnGenerateTextFile.Location = new Point(9, 18);
            this.btnGenerateTextFile.Name = "btnGenerateTextFile";
            this.btnGenerateTextFile.Size = new Size(119, 22);
            this.btnGenerateTextFile.TabIndex = 188;
            this.btnGenerateTextFile.Text = "Generate text File";
            this.btnGenerateTextFile.TextAlign = ContentAlignment.MiddleLeft;
            this.btnGenerateTextFile.UseVisualStyleBackColor = false;
            this.btnGenerateTextFile.Click += new EventHandler(this.btnGenerateTextFile_Click);
            // 
            // btnQuitGenerateReturns
            // 
            this.btnQuitGenerateReturns.BackColor = Color.Lavender;
            this.btnQuitGenerateReturns.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitGenerateReturns.ForeColor = Color.Black;
            this.btnQuitGenerateReturns.Location = new Point(174, 386);
            this.btnQuitGenerateReturns.Name = "btnQuitGenerateReturns";
            this.btnQuitGenerateReturns.Size = new Size(166, 22);
            this.btnQuitGenerateReturns.TabIndex = 197;
            this.btnQuitGenerateReturns.Text = "Quit";
            this.btnQuitGenerateReturns.UseVisualStyleBackColor = false;
            this.btnQuitGenerateReturns.Click += new EventHandler(this.btnQuitGenerateReturns_Click);
            // 
            // grpLastGenerationStatus
            // 
            this.grpLastGenerationStatus.Controls.Add(this.btnViewStatus);
            this.grpLastGenerationStatus.Controls.Add(this.lblLastGenerationStatus);
            this.grpLastGenerationStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpLastGenerationStatus.ForeColor = Color.Blue;
            this.grpLastGenerationStatus.Location = new Point(7, 299);
            this.grpLastGenerationStatus.Name = "grpLastGenerationStatus";
            this.grpLastGenerationStatus.Size = new Size(336, 85);
            this.grpLastGenerationStatus.TabIndex = 196;
            this.grpLastGenerationStatus.TabStop = false;
            this.grpLastGenerationStatus.Text = "Last Generation Status";
            this.grpLastGenerationStatus.Visible = false;
            // 
            // btnViewStatus
            // 
            this.btnViewStatus.BackColor = Color.Lavender;
            this.btnViewStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnViewStatus.ForeColor = Color.Black;
            this.btnViewStatus.Location = new Point(245, 60);
            this.btnViewStatus.Name = "btnViewStatus";
            this.btnViewStatus.Size = new Size(85, 22);
            this.btnViewStatus.TabIndex = 186;
            this.btnViewStatus.Text = "View Report";
            this.btnViewStatus.UseVisualStyleBackColor = false;
            this.btnViewStatus.Click += new EventHandler(this.btnViewStatus_Click);
            // 
            // lblLastGenerationStatus
            // 
            this.lblLastGenerationStatus.BackColor = SystemColors.Control;
            this.lblLastGenerationStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLastGenerationStatus.ForeColor = Color.Blue;
            this.lblLastGenerationStatus.Location = new Point(6, 17);
            this.lblLastGenerationStatus.Name = "lblLastGenerationStatus";
            this.lblLastGenerationStatus.Size = new Size(325, 58);
            this.lblLastGenerationStatus.TabIndex = 180;
            // 
            // lblHeadingGenerateMessage
            // 
            this.lblHeadingGenerateMessage.BackColor = Color.DarkSlateGray;
            this.lblHeadingGenerateMessage.BorderStyle = BorderStyle.FixedSingle;
            this.lblHeadingGenerateMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingGenerateMessage.ForeColor = Color.Lime;
            this.lblHeadingGenerateMessage.Location = new Point(8, 11);
            this.lblHeadingGenerateMessage.Name = "lblHeadingGenerateMessage";
            this.lblHeadingGenerateMessage.Size = new Size(334, 17);
            this.lblHeadingGenerateMessage.TabIndex = 194;
            this.lblHeadingGenerateMessage.Text = "Generate Returns";
            this.lblHeadingGenerateMessage.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnOpenOutputFolder
            // 
            this.btnOpenOutputFolder.BackColor = Color.Lavender;
            this.btnOpenOutputFolder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenOutputFolder.ForeColor = Color.Black;
            this.btnOpenOutputFolder.Location = new Point(13, 386);
            this.btnOpenOutputFolder.Name = "btnOpenOutputFolder";
            this.btnOpenOutputFolder.Size = new Size(161, 22);
            this.btnOpenOutputFolder.TabIndex = 193;
            this.btnOpenOutputFolder.Text = "Open Output Folder";
            this.btnOpenOutputFolder.UseVisualStyleBackColor = false;
            this.btnOpenOutputFolder.Click += new EventHandler(this.btnOpenOutputFolder_Click);
            // 
            // mskViewCSIFileDownloadTo
            // 
            this.mskViewCSIFileDownloadTo.BackColor = SystemColors.Info;
            this.mskViewCSIFileDownloadTo.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mskViewCSIFileDownloadTo.Location = new Point(304, 42);
            this.mskViewCSIFileDownloadTo.Mask = "00/00/0000";
            this.mskViewCSIFileDownloadTo.Name = "mskViewCSIFileDownloadTo";
            this.mskViewCSIFileDownloadTo.Size = new Size(6, 22);
            this.mskViewCSIFileDownloadTo.TabIndex = 191;
            this.mskViewCSIFileDownloadTo.ValidatingType = typeof(DateTime);
            this.mskViewCSIFileDownloadTo.Visible = false;
            // 
            // mskViewCSIFileDownloadFrom
            // 
            this.mskViewCSIFileDownloadFrom.BackColor = SystemColors.Info;
            this.mskViewCSIFileDownloadFrom.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mskViewCSIFileDownloadFrom.Location = new Point(293, 46);
            this.mskViewCSIFileDownloadFrom.Mask = "00/00/0000";
            this.mskViewCSIFileDownloadFrom.Name = "mskViewCSIFileDownloadFrom";
            this.mskViewCSIFileDownloadFrom.Size = new Size(5, 22);
            this.mskViewCSIFileDownloadFrom.TabIndex = 190;
            this.mskViewCSIFileDownloadFrom.ValidatingType = typeof(DateTime);
            this.mskViewCSIFileDownloadFrom.Visible = false;
            // 
            // txtFVUPath
            // 
            this.txtFVUPath.Location = new Point(316, 44);
            this.txtFVUPath.Name = "txtFVUPath";
            this.txtFVUPath.Size = new Size(5, 20);
            this.txtFVUPath.TabIndex = 189;
            this.txtFVUPath.Visible = false;
            // 
            // txtTextFilePath
            // 
            this.txtTextFilePath.Location = new Point(324, 44);
            this.txtTextFilePath.Name = "txtTextFilePath";
            this.txtTextFilePath.Size = new Size(5, 20);
            this.txtTextFilePath.TabIndex = 188;
            this.txtTextFilePath.Visible = false;
            // 
            // txtAssessmentYear
            // 
            this.txtAssessmentYear.Location = new Point(331, 44);
            this.txtAssessmentYear.Name = "txtAssessmentYear";
            this.txtAssessmentYear.Size = new Size(5, 20);
            this.txtAssessmentYear.TabIndex = 186;
            this.txtAssessmentYear.Visible = false;
            // 
            // lblGenerateTDSMessage
            // 
            this.lblGenerateTDSMessage.BackColor = SystemColors.Control;
            this.lblGenerateTDSMessage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerateTDSMessage.ForeColor = Color.Blue;
            this.lblGenerateTDSMessage.Location = new Point(9, 32);
            this.lblGenerateTDSMessage.Name = "lblGenerateTDSMessage";
            this.lblGenerateTDSMessage.Size = new Size(334, 14);
            this.lblGenerateTDSMessage.TabIndex = 177;
            // 
            // grpControlSummary
            // 
            this.grpControlSummary.Controls.Add(this.txtAmountPaid);
            this.grpControlSummary.Controls.Add(this.label30);
            this.grpControlSummary.Controls.Add(this.txtTotalDeducteeTDS);
            this.grpControlSummary.Controls.Add(this.txtTotalDeducteeRecords);
            this.grpControlSummary.Controls.Add(this.txtTotalChallanAmount);
            this.grpControlSummary.Controls.Add(this.txtTotalChallanRecords);
            this.grpControlSummary.Controls.Add(this.lblLabel2);
            this.grpControlSummary.Controls.Add(this.lblLabel1);
            this.grpControlSummary.Controls.Add(this.lblLabel4);
            this.grpControlSummary.Controls.Add(this.lblLabel3);
            this.grpControlSummary.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpControlSummary.Location = new Point(6, 251);
            this.grpControlSummary.Name = "grpControlSummary";
            this.grpControlSummary.Size = new Size(618, 93);
            this.grpControlSummary.TabIndex = 69;
            this.grpControlSummary.TabStop = false;
            this.grpControlSummary.Text = "Control Summary";
            // 
            // txtAmountPaid
            // 
            this.txtAmountPaid.BackColor = SystemColors.Info;
            this.txtAmountPaid.BorderStyle = BorderStyle.FixedSingle;
            this.txtAmountPaid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountPaid.Location = new Point(172, 41);
            this.txtAmountPaid.Name = "txtAmountPaid";
            this.txtAmountPaid.Size = new Size(100, 20);
            this.txtAmountPaid.TabIndex = 184;
            this.txtAmountPaid.TextAlign = ContentAlignment.MiddleRight;
            this.txtAmountPaid.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new Point(89, 45);
            this.label30.Name = "label30";
            this.label30.Size = new Size(78, 13);
            this.label30.TabIndex = 183;
            this.label30.Text = "Amount Paid";
            this.label30.Visible = false;
            // 
            // txtTotalDeducteeTDS
            // 
            this.txtTotalDeducteeTDS.BackColor = SystemColors.Info;
            this.txtTotalDeducteeTDS.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalDeducteeTDS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDeducteeTDS.Location = new Point(458, 41);
            this.txtTotalDeducteeTDS.Name = "txtTotalDeducteeTDS";
            this.txtTotalDeducteeTDS.Size = new Size(100, 20);
            this.txtTotalDeducteeTDS.TabIndex = 182;
            this.txtTotalDeducteeTDS.TextAlign = ContentAlignment.MiddleRight;
            this.txtTotalDeducteeTDS.Visible = false;
            // 
            // txtTotalDeducteeRecords
            // 
            this.txtTotalDeducteeRecords.BackColor = SystemColors.Info;
            this.txtTotalDeducteeRecords.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalDeducteeRecords.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDeducteeRecords.Location = new Point(458, 17);
            this.txtTotalDeducteeRecords.Name = "txtTotalDeducteeRecords";
            this.txtTotalDeducteeRecords.Size = new Size(100, 20);
            this.txtTotalDeducteeRecords.TabIndex = 181;
            this.txtTotalDeducteeRecords.TextAlign = ContentAlignment.MiddleRight;
            this.txtTotalDeducteeRecords.Visible = false;
            // 
            // txtTotalChallanAmount
            // 
            this.txtTotalChallanAmount.BackColor = SystemColors.Info;
            this.txtTotalChallanAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalChallanAmount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalChallanAmount.Location = new Point(172, 65);
            this.txtTotalChallanAmount.Name = "txtTotalChallanAmount";
            this.txtTotalChallanAmount.Size = new Size(100, 20);
            this.txtTotalChallanAmount.TabIndex = 180;
            this.txtTotalChallanAmount.TextAlign = ContentAlignment.MiddleRight;
            this.txtTotalChallanAmount.Visible = false;
            // 
            // txtTotalChallanRecords
            // 
            this.txtTotalChallanRecords.BackColor = SystemColors.Info;
            this.txtTotalChallanRecords.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalChallanRecords.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalChallanRecords.Location = new Point(172, 17);
            this.txtTotalChallanRecords.Name = "txtTotalChallanRecords";
            this.txtTotalChallanRecords.Size = new Size(100, 20);
            this.txtTotalChallanRecords.TabIndex = 179;
            this.txtTotalChallanRecords.TextAlign = ContentAlignment.MiddleRight;
            this.txtTotalChallanRecords.Visible = false;
            // 
            // lblLabel2
            // 
            this.lblLabel2.AutoSize = true;
            this.lblLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel2.Location = new Point(307, 20);
            this.lblLabel2.Name = "lblLabel2";
            this.lblLabel2.Size = new Size(146, 13);
            this.lblLabel2.TabIndex = 178;
            this.lblLabel2.Text = "Total Deductee Records";
            this.lblLabel2.Visible = false;
            // 
            // lblLabel1
            // 
            this.lblLabel1.AutoSize = true;
            this.lblLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel1.Location = new Point(34, 20);
            this.lblLabel1.Name = "lblLabel1";
            this.lblLabel1.Size = new Size(133, 13);
            this.lblLabel1.TabIndex = 176;
            this.lblLabel1.Text = "Total Challan Records";
            this.lblLabel1.Visible = false;
            // 
            // lblLabel4
            // 
            this.lblLabel4.AutoSize = true;
            this.lblLabel4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel4.Location = new Point(329, 44);
            this.lblLabel4.Name = "lblLabel4";
            this.lblLabel4.Size = new Size(124, 13);
            this.lblLabel4.TabIndex = 174;
            this.lblLabel4.Text = "Total TDS Deducted";
            this.lblLabel4.Visible = false;
            // 
            // lblLabel3
            // 
            this.lblLabel3.AutoSize = true;
            this.lblLabel3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel3.Location = new Point(39, 69);
            this.lblLabel3.Name = "lblLabel3";
            this.lblLabel3.Size = new Size(128, 13);
            this.lblLabel3.TabIndex = 172;
            this.lblLabel3.Text = "Total Challan Amount";
            this.lblLabel3.Visible = false;
            // 
            // grpAddressChange
            // 
            this.grpAddressChange.Controls.Add(this.chkRPAddressChange);
            this.grpAddressChange.Controls.Add(this.chkAddressChange);
            this.grpAddressChange.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpAddressChange.Location = new Point(274, 173);
            this.grpAddressChange.Name = "grpAddressChange";
            this.grpAddressChange.Size = new Size(350, 69);
            this.grpAddressChange.TabIndex = 68;
            this.grpAddressChange.TabStop = false;
            this.grpAddressChange.Text = "Address Change since last return";
            // 
            // chkRPAddressChange
            // 
            this.chkRPAddressChange.AutoSize = true;
            this.chkRPAddressChange.Cursor = Cursors.Hand;
            this.chkRPAddressChange.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkRPAddressChange.Location = new Point(22, 42);
            this.chkRPAddressChange.Name = "chkRPAddressChange";
            this.chkRPAddressChange.Size = new Size(138, 17);
            this.chkRPAddressChange.TabIndex = 69;
            this.chkRPAddressChange.Text = "Responsible Person";
            this.chkRPAddressChange.UseVisualStyleBackColor = true;
            this.chkRPAddressChange.Click += new EventHandler(this.chkChange_CheckedChanged);
            // 
            // chkAddressChange
            // 
            this.chkAddressChange.AutoSize = true;
            this.chkAddressChange.Cursor = Cursors.Hand;
            this.chkAddressChange.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkAddressChange.Location = new Point(22, 19);
            this.chkAddressChange.Name = "chkAddressChange";
            this.chkAddressChange.Size = new Size(77, 17);
            this.chkAddressChange.TabIndex = 68;
            this.chkAddressChange.Text = "Company";
            this.chkAddressChange.UseVisualStyleBackColor = true;
            this.chkAddressChange.Click += new EventHandler(this.chkChange_CheckedChanged);
            // 
            // grpNILReturn
            // 
            this.grpNILReturn.Controls.Add(this.chkNILReturn);
            this.grpNILReturn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpNILReturn.Location = new Point(8, 174);
            this.grpNILReturn.Name = "grpNILReturn";
            this.grpNILReturn.Size = new Size(259, 68);
            this.grpNILReturn.TabIndex = 64;
            this.grpNILReturn.TabStop = false;
            this.grpNILReturn.Text = "NIL Return";
            // 
            // chkNILReturn
            // 
            this.chkNILReturn.AutoSize = true;
            this.chkNILReturn.Cursor = Cursors.Hand;
            this.chkNILReturn.Location = new Point(22, 28);
            this.chkNILReturn.Name = "chkNILReturn";
            this.chkNILReturn.Size = new Size(88, 17);
            this.chkNILReturn.TabIndex = 0;
            this.chkNILReturn.Text = "NIL Return";
            this.chkNILReturn.UseVisualStyleBackColor = true;
            this.chkNILReturn.Click += new EventHandler(this.LoadNILReturn);
            // 
            // grpResponsiblePerson
            // 
            this.grpResponsiblePerson.Controls.Add(this.txtRPMobileNo);
            this.grpResponsiblePerson.Controls.Add(this.label35);
            this.grpResponsiblePerson.Controls.Add(this.txtRPFatherName);
            this.grpResponsiblePerson.Controls.Add(this.label29);
            this.grpResponsiblePerson.Controls.Add(this.txtRPDesignation);
            this.grpResponsiblePerson.Controls.Add(this.label33);
            this.grpResponsiblePerson.Controls.Add(this.txtRPName);
            this.grpResponsiblePerson.Controls.Add(this.label27);
            this.grpResponsiblePerson.Controls.Add(this.txtRPPhone);
            this.grpResponsiblePerson.Controls.Add(this.label20);
            this.grpResponsiblePerson.Controls.Add(this.label21);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress5);
            this.grpResponsiblePerson.Controls.Add(this.label22);
            this.grpResponsiblePerson.Controls.Add(this.txtRPEmail);
            this.grpResponsiblePerson.Controls.Add(this.label23);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress4);
            this.grpResponsiblePerson.Controls.Add(this.label24);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress3);
            this.grpResponsiblePerson.Controls.Add(this.label25);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress2);
            this.grpResponsiblePerson.Controls.Add(this.label26);
            this.grpResponsiblePerson.Controls.Add(this.cmbRPState);
            this.grpResponsiblePerson.Controls.Add(this.label28);
            this.grpResponsiblePerson.Controls.Add(this.txtRPSTD);
            this.grpResponsiblePerson.Controls.Add(this.label38);
            this.grpResponsiblePerson.Controls.Add(this.txtRPPIN);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress1);
            this.grpResponsiblePerson.Controls.Add(this.label40);
            this.grpResponsiblePerson.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpResponsiblePerson.Location = new Point(6, 396);
            this.grpResponsiblePerson.Name = "grpResponsiblePerson";
            this.grpResponsiblePerson.Size = new Size(29, 36);
            this.grpResponsiblePerson.TabIndex = 56;
            this.grpResponsiblePerson.TabStop = false;
            this.grpResponsiblePerson.Text = "Responsible Person";
            this.grpResponsiblePerson.Visible = false;
            // 
            // txtRPMobileNo
            // 
            this.txtRPMobileNo.BackColor = Color.SeaShell;
            this.txtRPMobileNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPMobileNo.Location = new Point(296, 222);
            this.txtRPMobileNo.MaxLength = 25;
            this.txtRPMobileNo.Name = "txtRPMobileNo";
            this.txtRPMobileNo.ReadOnly = true;
            this.txtRPMobileNo.Size = new Size(101, 20);
            this.txtRPMobileNo.TabIndex = 15;
            this.txtRPMobileNo.TabStop = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new Point(223, 226);
            this.label35.Name = "label35";
            this.label35.Size = new Size(68, 13);
            this.label35.TabIndex = 27;
            this.label35.Text = "Mobile No.";
            // 
            // txtRPFatherName
            // 
            this.txtRPFatherName.BackColor = Color.SeaShell;
            this.txtRPFatherName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPFatherName.Location = new Point(168, 38);
            this.txtRPFatherName.MaxLength = 25;
            this.txtRPFatherName.Name = "txtRPFatherName";
            this.txtRPFatherName.ReadOnly = true;
            this.txtRPFatherName.Size = new Size(201, 20);
            this.txtRPFatherName.TabIndex = 2;
            this.txtRPFatherName.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new Point(74, 42);
            this.label29.Name = "label29";
            this.label29.Size = new Size(88, 13);
            this.label29.TabIndex = 23;
            this.label29.Text = "Father's Name";
            // 
            // txtRPDesignation
            // 
            this.txtRPDesignation.BackColor = Color.SeaShell;
            this.txtRPDesignation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPDesignation.Location = new Point(309, 15);
            this.txtRPDesignation.MaxLength = 25;
            this.txtRPDesignation.Name = "txtRPDesignation";
            this.txtRPDesignation.ReadOnly = true;
            this.txtRPDesignation.Size = new Size(88, 20);
            this.txtRPDesignation.TabIndex = 3;
            this.txtRPDesignation.TabStop = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new Point(233, 18);
            this.label33.Name = "label33";
            this.label33.Size = new Size(74, 13);
            this.label33.TabIndex = 21;
            this.label33.Text = "Designation";
            // 
            // txtRPName
            // 
            this.txtRPName.BackColor = Color.SeaShell;
            this.txtRPName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPName.Location = new Point(50, 15);
            this.txtRPName.MaxLength = 25;
            this.txtRPName.Name = "txtRPName";
            this.txtRPName.ReadOnly = true;
            this.txtRPName.Size = new Size(179, 20);
            this.txtRPName.TabIndex = 1;
            this.txtRPName.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new Point(8, 18);
            this.label27.Name = "label27";
            this.label27.Size = new Size(39, 13);
            this.label27.TabIndex = 19;
            this.label27.Text = "Name";
            // 
            // txtRPPhone
            // 
            this.txtRPPhone.BackColor = Color.SeaShell;
            this.txtRPPhone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPhone.Location = new Point(271, 199);
            this.txtRPPhone.MaxLength = 0;
            this.txtRPPhone.Name = "txtRPPhone";
            this.txtRPPhone.ReadOnly = true;
            this.txtRPPhone.Size = new Size(98, 20);
            this.txtRPPhone.TabIndex = 13;
            this.txtRPPhone.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(224, 203);
            this.label20.Name = "label20";
            this.label20.Size = new Size(43, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Phone";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(294, 178);
            this.label21.Name = "label21";
            this.label21.Size = new Size(28, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "PIN";
            // 
            // txtRPAddress5
            // 
            this.txtRPAddress5.BackColor = Color.SeaShell;
            this.txtRPAddress5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress5.Location = new Point(168, 152);
            this.txtRPAddress5.MaxLength = 25;
            this.txtRPAddress5.Name = "txtRPAddress5";
            this.txtRPAddress5.ReadOnly = true;
            this.txtRPAddress5.Size = new Size(201, 20);
            this.txtRPAddress5.TabIndex = 9;
            this.txtRPAddress5.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(80, 156);
            this.label22.Name = "label22";
            this.label22.Size = new Size(83, 13);
            this.label22.TabIndex = 14;
            this.label22.Text = "Area/Locality";
            // 
            // txtRPEmail
            // 
            this.txtRPEmail.BackColor = Color.SeaShell;
            this.txtRPEmail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPEmail.Location = new Point(57, 222);
            this.txtRPEmail.MaxLength = 25;
            this.txtRPEmail.Name = "txtRPEmail";
            this.txtRPEmail.ReadOnly = true;
            this.txtRPEmail.Size = new Size(139, 20);
            this.txtRPEmail.TabIndex = 14;
            this.txtRPEmail.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new Point(11, 225);
            this.label23.Name = "label23";
            this.label23.Size = new Size(41, 13);
            this.label23.TabIndex = 14;
            this.label23.Text = "E-mail";
            // 
            // txtRPAddress4
            // 
            this.txtRPAddress4.BackColor = Color.SeaShell;
            this.txtRPAddress4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress4.Location = new Point(168, 129);
            this.txtRPAddress4.MaxLength = 25;
            this.txtRPAddress4.Name = "txtRPAddress4";
            this.txtRPAddress4.ReadOnly = true;
            this.txtRPAddress4.Size = new Size(201, 20);
            this.txtRPAddress4.TabIndex = 8;
            this.txtRPAddress4.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new Point(54, 132);
            this.label24.Name = "label24";
            this.label24.Size = new Size(108, 13);
            this.label24.TabIndex = 12;
            this.label24.Text = "Premises/Building";
            // 
            // txtRPAddress3
            // 
            this.txtRPAddress3.BackColor = Color.SeaShell;
            this.txtRPAddress3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress3.Location = new Point(168, 107);
            this.txtRPAddress3.MaxLength = 25;
            this.txtRPAddress3.Name = "txtRPAddress3";
            this.txtRPAddress3.ReadOnly = true;
            this.txtRPAddress3.Size = new Size(201, 20);
            this.txtRPAddress3.TabIndex = 7;
            this.txtRPAddress3.TabStop = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new Point(51, 111);
            this.label25.Name = "label25";
            this.label25.Size = new Size(111, 13);
            this.label25.TabIndex = 10;
            this.label25.Text = "Town/City/District";
            // 
            // txtRPAddress2
            // 
            this.txtRPAddress2.BackColor = Color.SeaShell;
            this.txtRPAddress2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress2.Location = new Point(168, 84);
            this.txtRPAddress2.MaxLength = 25;
            this.txtRPAddress2.Name = "txtRPAddress2";
            this.txtRPAddress2.ReadOnly = true;
            this.txtRPAddress2.Size = new Size(201, 20);
            this.txtRPAddress2.TabIndex = 6;
            this.txtRPAddress2.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new Point(51, 88);
            this.label26.Name = "label26";
            this.label26.Size = new Size(111, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Road/Street/Lane";
            // 
            // cmbRPState
            // 
            this.cmbRPState.BackColor = Color.SeaShell;
            this.cmbRPState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRPState.Enabled = false;
            this.cmbRPState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRPState.FormattingEnabled = true;
            this.cmbRPState.Location = new Point(168, 175);
            this.cmbRPState.Name = "cmbRPState";
            this.cmbRPState.Size = new Size(121, 21);
            this.cmbRPState.TabIndex = 10;
            this.cmbRPState.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new Point(126, 179);
            this.label28.Name = "label28";
            this.label28.Size = new Size(37, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "State";
            // 
            // txtRPSTD
            // 
            this.txtRPSTD.BackColor = Color.SeaShell;
            this.txtRPSTD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPSTD.Location = new Point(168, 199);
            this.txtRPSTD.MaxLength = 0;
            this.txtRPSTD.Name = "txtRPSTD";
            this.txtRPSTD.ReadOnly = true;
            this.txtRPSTD.Size = new Size(49, 20);
            this.txtRPSTD.TabIndex = 12;
            this.txtRPSTD.TabStop = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new Point(131, 202);
            this.label38.Name = "label38";
            this.label38.Size = new Size(32, 13);
            this.label38.TabIndex = 4;
            this.label38.Text = "STD";
            // 
            // txtRPPIN
            // 
            this.txtRPPIN.BackColor = Color.SeaShell;
            this.txtRPPIN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPIN.Location = new Point(323, 175);
            this.txtRPPIN.MaxLength = 6;
            this.txtRPPIN.Name = "txtRPPIN";
            this.txtRPPIN.ReadOnly = true;
            this.txtRPPIN.Size = new Size(45, 20);
            this.txtRPPIN.TabIndex = 11;
            this.txtRPPIN.TabStop = false;
            // 
            // txtRPAddress1
            // 
            this.txtRPAddress1.BackColor = Color.SeaShell;
            this.txtRPAddress1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress1.Location = new Point(168, 61);
            this.txtRPAddress1.MaxLength = 25;
            this.txtRPAddress1.Name = "txtRPAddress1";
            this.txtRPAddress1.ReadOnly = true;
            this.txtRPAddress1.Size = new Size(201, 20);
            this.txtRPAddress1.TabIndex = 5;
            this.txtRPAddress1.TabStop = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new Point(16, 63);
            this.label40.Name = "label40";
            this.label40.Size = new Size(146, 13);
            this.label40.TabIndex = 0;
            this.label40.Text = "Flat/Door/Block Number";
            // 
            // grpCompanyName
            // 
            this.grpCompanyName.Controls.Add(this.txtDedEmpColName);
            this.grpCompanyName.Controls.Add(this.lblDedEmpColName);
            this.grpCompanyName.Controls.Add(this.txtResponsiblePersonName);
            this.grpCompanyName.Controls.Add(this.txtType);
            this.grpCompanyName.Controls.Add(this.txtPAN);
            this.grpCompanyName.Controls.Add(this.txtTAN);
            this.grpCompanyName.Controls.Add(this.label80);
            this.grpCompanyName.Controls.Add(this.label79);
            this.grpCompanyName.Controls.Add(this.label78);
            this.grpCompanyName.Controls.Add(this.lnkViewRPDetails);
            this.grpCompanyName.Controls.Add(this.lnkViewCompanyDetails);
            this.grpCompanyName.Controls.Add(this.label75);
            this.grpCompanyName.Controls.Add(this.label3);
            this.grpCompanyName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpCompanyName.Location = new Point(8, 10);
            this.grpCompanyName.Name = "grpCompanyName";
            this.grpCompanyName.Size = new Size(616, 155);
            this.grpCompanyName.TabIndex = 60;
            this.grpCompanyName.TabStop = false;
            this.grpCompanyName.Text = "Company Info";
            // 
            // txtDedEmpColName
            // 
            this.txtDedEmpColName.Location = new Point(9, 14);
            this.txtDedEmpColName.Name = "txtDedEmpColName";
            this.txtDedEmpColName.Size = new Size(10, 20);
            this.txtDedEmpColName.TabIndex = 17;
            this.txtDedEmpColName.Visible = false;
            // 
            // lblDedEmpColName
            // 
            this.lblDedEmpColName.BackColor = Color.AliceBlue;
            this.lblDedEmpColName.BorderStyle = BorderStyle.FixedSingle;
            this.lblDedEmpColName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDedEmpColName.Location = new Point(130, 96);
            this.lblDedEmpColName.Name = "lblDedEmpColName";
            this.lblDedEmpColName.Size = new Size(387, 20);
            this.lblDedEmpColName.TabIndex = 16;
            this.lblDedEmpColName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtResponsiblePersonName
            // 
            this.txtResponsiblePersonName.BackColor = Color.AliceBlue;
            this.txtResponsiblePersonName.BorderStyle = BorderStyle.FixedSingle;
            this.txtResponsiblePersonName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtResponsiblePersonName.Location = new Point(130, 120);
            this.txtResponsiblePersonName.Name = "txtResponsiblePersonName";
            this.txtResponsiblePersonName.Size = new Size(387, 20);
            this.txtResponsiblePersonName.TabIndex = 15;
            this.txtResponsiblePersonName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtType
            // 
            this.txtType.BackColor = Color.AliceBlue;
            this.txtType.BorderStyle = BorderStyle.FixedSingle;
            this.txtType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtType.Location = new Point(130, 72);
            this.txtType.Name = "txtType";
            this.txtType.Size = new Size(387, 20);
            this.txtType.TabIndex = 14;
            this.txtType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPAN
            // 
            this.txtPAN.BackColor = Color.AliceBlue;
            this.txtPAN.BorderStyle = BorderStyle.FixedSingle;
            this.txtPAN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPAN.Location = new Point(130, 48);
            this.txtPAN.Name = "txtPAN";
            this.txtPAN.Size = new Size(123, 20);
            this.txtPAN.TabIndex = 13;
            this.txtPAN.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtTAN
            // 
            this.txtTAN.BackColor = Color.AliceBlue;
            this.txtTAN.BorderStyle = BorderStyle.FixedSingle;
            this.txtTAN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTAN.Location = new Point(130, 24);
            this.txtTAN.Name = "txtTAN";
            this.txtTAN.Size = new Size(123, 20);
            this.txtTAN.TabIndex = 12;
            this.txtTAN.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label80
            // 
            this.label80.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new Point(29, 76);
            this.label80.Name = "label80";
            this.label80.Size = new Size(95, 13);
            this.label80.TabIndex = 10;
            this.label80.Text = "Deductor Type";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new Point(92, 51);
            this.label79.Name = "label79";
            this.label79.Size = new Size(32, 13);
            this.label79.TabIndex = 8;
            this.label79.Text = "PAN";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new Point(92, 27);
            this.label78.Name = "label78";
            this.label78.Size = new Size(32, 13);
            this.label78.TabIndex = 6;
            this.label78.Text = "TAN";
            // 
            // lnkViewRPDetails
            // 
            this.lnkViewRPDetails.AutoSize = true;
            this.lnkViewRPDetails.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lnkViewRPDetails.Location = new Point(522, 124);
            this.lnkViewRPDetails.Name = "lnkViewRPDetails";
            this.lnkViewRPDetails.Size = new Size(77, 13);
            this.lnkViewRPDetails.TabIndex = 5;
            this.lnkViewRPDetails.TabStop = true;
            this.lnkViewRPDetails.Text = "View Details";
            this.lnkViewRPDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkViewRPDetails_LinkClicked);
            // 
            // lnkViewCompanyDetails
            // 
            this.lnkViewCompanyDetails.AutoSize = true;
            this.lnkViewCompanyDetails.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lnkViewCompanyDetails.Location = new Point(523, 98);
            this.lnkViewCompanyDetails.Name = "lnkViewCompanyDetails";
            this.lnkViewCompanyDetails.Size = new Size(77, 13);
            this.lnkViewCompanyDetails.TabIndex = 4;
            this.lnkViewCompanyDetails.TabStop = true;
            this.lnkViewCompanyDetails.Text = "View Details";
            this.lnkViewCompanyDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkViewCompanyDetails_LinkClicked);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new Point(5, 123);
            this.label75.Name = "label75";
            this.label75.Size = new Size(119, 13);
            this.label75.TabIndex = 2;
            this.label75.Text = "Responsible Person";
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(30, 98);
            this.label3.Name = "label3";
            this.label3.Size = new Size(94, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Company Name";
            // 
            // grpGovtDeductors
            // 
            this.grpGovtDeductors.Controls.Add(this.txtOtherMinistry);
            this.grpGovtDeductors.Controls.Add(this.label31);
            this.grpGovtDeductors.Controls.Add(this.cmbMinistry);
            this.grpGovtDeductors.Controls.Add(this.label39);
            this.grpGovtDeductors.Controls.Add(this.txtPAORegNo);
            this.grpGovtDeductors.Controls.Add(this.label32);
            this.grpGovtDeductors.Controls.Add(this.txtPAOCode);
            this.grpGovtDeductors.Controls.Add(this.label34);
            this.grpGovtDeductors.Controls.Add(this.txtDDORegNo);
            this.grpGovtDeductors.Controls.Add(this.label41);
            this.grpGovtDeductors.Controls.Add(this.cmbGovtDedState);
            this.grpGovtDeductors.Controls.Add(this.label42);
            this.grpGovtDeductors.Controls.Add(this.txtDDOCode);
            this.grpGovtDeductors.Controls.Add(this.label44);
            this.grpGovtDeductors.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpGovtDeductors.Location = new Point(79, 400);
            this.grpGovtDeductors.Name = "grpGovtDeductors";
            this.grpGovtDeductors.Size = new Size(34, 31);
            this.grpGovtDeductors.TabIndex = 59;
            this.grpGovtDeductors.TabStop = false;
            this.grpGovtDeductors.Text = "For Govt Deductors";
            this.grpGovtDeductors.Visible = false;
            // 
            // txtOtherMinistry
            // 
            this.txtOtherMinistry.BackColor = Color.SeaShell;
            this.txtOtherMinistry.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOtherMinistry.Location = new Point(86, 156);
            this.txtOtherMinistry.MaxLength = 25;
            this.txtOtherMinistry.Name = "txtOtherMinistry";
            this.txtOtherMinistry.ReadOnly = true;
            this.txtOtherMinistry.Size = new Size(139, 20);
            this.txtOtherMinistry.TabIndex = 7;
            this.txtOtherMinistry.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new Point(9, 158);
            this.label31.Name = "label31";
            this.label31.Size = new Size(74, 13);
            this.label31.TabIndex = 29;
            this.label31.Text = "Oth Ministry";
            // 
            // cmbMinistry
            // 
            this.cmbMinistry.BackColor = Color.SeaShell;
            this.cmbMinistry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMinistry.Enabled = false;
            this.cmbMinistry.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbMinistry.FormattingEnabled = true;
            this.cmbMinistry.Location = new Point(86, 132);
            this.cmbMinistry.Name = "cmbMinistry";
            this.cmbMinistry.Size = new Size(139, 21);
            this.cmbMinistry.TabIndex = 6;
            this.cmbMinistry.TabStop = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new Point(9, 135);
            this.label39.Name = "label39";
            this.label39.Size = new Size(50, 13);
            this.label39.TabIndex = 27;
            this.label39.Text = "Ministry";
            // 
            // txtPAORegNo
            // 
            this.txtPAORegNo.BackColor = Color.SeaShell;
            this.txtPAORegNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPAORegNo.Location = new Point(99, 40);
            this.txtPAORegNo.MaxLength = 25;
            this.txtPAORegNo.Name = "txtPAORegNo";
            this.txtPAORegNo.ReadOnly = true;
            this.txtPAORegNo.Size = new Size(126, 20);
            this.txtPAORegNo.TabIndex = 2;
            this.txtPAORegNo.TabStop = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new Point(9, 44);
            this.label32.Name = "label32";
            this.label32.Size = new Size(79, 13);
            this.label32.TabIndex = 23;
            this.label32.Text = "PAO Reg No";
            // 
            // txtPAOCode
            // 
            this.txtPAOCode.BackColor = Color.SeaShell;
            this.txtPAOCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPAOCode.Location = new Point(86, 17);
            this.txtPAOCode.MaxLength = 25;
            this.txtPAOCode.Name = "txtPAOCode";
            this.txtPAOCode.ReadOnly = true;
            this.txtPAOCode.Size = new Size(139, 20);
            this.txtPAOCode.TabIndex = 1;
            this.txtPAOCode.TabStop = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new Point(9, 21);
            this.label34.Name = "label34";
            this.label34.Size = new Size(65, 13);
            this.label34.TabIndex = 19;
            this.label34.Text = "PAO Code";
            // 
            // txtDDORegNo
            // 
            this.txtDDORegNo.BackColor = Color.SeaShell;
            this.txtDDORegNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDDORegNo.Location = new Point(99, 86);
            this.txtDDORegNo.MaxLength = 25;
            this.txtDDORegNo.Name = "txtDDORegNo";
            this.txtDDORegNo.ReadOnly = true;
            this.txtDDORegNo.Size = new Size(126, 20);
            this.txtDDORegNo.TabIndex = 4;
            this.txtDDORegNo.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new Point(9, 90);
            this.label41.Name = "label41";
            this.label41.Size = new Size(81, 13);
            this.label41.TabIndex = 8;
            this.label41.Text = "DDO Reg No";
            // 
            // cmbGovtDedState
            // 
            this.cmbGovtDedState.BackColor = Color.SeaShell;
            this.cmbGovtDedState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGovtDedState.Enabled = false;
            this.cmbGovtDedState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbGovtDedState.FormattingEnabled = true;
            this.cmbGovtDedState.Location = new Point(86, 109);
            this.cmbGovtDedState.Name = "cmbGovtDedState";
            this.cmbGovtDedState.Size = new Size(139, 21);
            this.cmbGovtDedState.TabIndex = 5;
            this.cmbGovtDedState.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new Point(9, 112);
            this.label42.Name = "label42";
            this.label42.Size = new Size(37, 13);
            this.label42.TabIndex = 6;
            this.label42.Text = "State";
            // 
            // txtDDOCode
            // 
            this.txtDDOCode.BackColor = Color.SeaShell;
            this.txtDDOCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDDOCode.Location = new Point(86, 63);
            this.txtDDOCode.MaxLength = 25;
            this.txtDDOCode.Name = "txtDDOCode";
            this.txtDDOCode.ReadOnly = true;
            this.txtDDOCode.Size = new Size(139, 20);
            this.txtDDOCode.TabIndex = 3;
            this.txtDDOCode.TabStop = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new Point(9, 67);
            this.label44.Name = "label44";
            this.label44.Size = new Size(67, 13);
            this.label44.TabIndex = 0;
            this.label44.Text = "DDO Code";
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.label11);
            this.grpAddress.Controls.Add(this.txtPhone);
            this.grpAddress.Controls.Add(this.label10);
            this.grpAddress.Controls.Add(this.label16);
            this.grpAddress.Controls.Add(this.txtAddress5);
            this.grpAddress.Controls.Add(this.label15);
            this.grpAddress.Controls.Add(this.txtEmail);
            this.grpAddress.Controls.Add(this.label14);
            this.grpAddress.Controls.Add(this.txtAddress4);
            this.grpAddress.Controls.Add(this.txtAddress3);
            this.grpAddress.Controls.Add(this.txtAddress2);
            this.grpAddress.Controls.Add(this.cmbState);
            this.grpAddress.Controls.Add(this.label17);
            this.grpAddress.Controls.Add(this.txtSTD);
            this.grpAddress.Controls.Add(this.label18);
            this.grpAddress.Controls.Add(this.txtPIN);
            this.grpAddress.Controls.Add(this.txtAddress1);
            this.grpAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpAddress.Location = new Point(35, 400);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new Size(40, 31);
            this.grpAddress.TabIndex = 58;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            this.grpAddress.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(6, 18);
            this.label11.Name = "label11";
            this.label11.Size = new Size(52, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Address";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = Color.SeaShell;
            this.txtPhone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone.Location = new Point(64, 200);
            this.txtPhone.MaxLength = 0;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.ReadOnly = true;
            this.txtPhone.Size = new Size(128, 20);
            this.txtPhone.TabIndex = 9;
            this.txtPhone.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(15, 204);
            this.label10.Name = "label10";
            this.label10.Size = new Size(43, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Phone";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(30, 158);
            this.label16.Name = "label16";
            this.label16.Size = new Size(28, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "PIN";
            // 
            // txtAddress5
            // 
            this.txtAddress5.BackColor = Color.SeaShell;
            this.txtAddress5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress5.Location = new Point(64, 107);
            this.txtAddress5.MaxLength = 25;
            this.txtAddress5.Name = "txtAddress5";
            this.txtAddress5.ReadOnly = true;
            this.txtAddress5.Size = new Size(201, 20);
            this.txtAddress5.TabIndex = 5;
            this.txtAddress5.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(30, 110);
            this.label15.Name = "label15";
            this.label15.Size = new Size(28, 13);
            this.label15.TabIndex = 14;
            this.label15.Text = "City";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = Color.SeaShell;
            this.txtEmail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new Point(64, 223);
            this.txtEmail.MaxLength = 25;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new Size(201, 20);
            this.txtEmail.TabIndex = 10;
            this.txtEmail.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(17, 226);
            this.label14.Name = "label14";
            this.label14.Size = new Size(41, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "E-mail";
            // 
            // txtAddress4
            // 
            this.txtAddress4.BackColor = Color.SeaShell;
            this.txtAddress4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4.Location = new Point(64, 84);
            this.txtAddress4.MaxLength = 25;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.ReadOnly = true;
            this.txtAddress4.Size = new Size(201, 20);
            this.txtAddress4.TabIndex = 4;
            this.txtAddress4.TabStop = false;
            // 
            // txtAddress3
            // 
            this.txtAddress3.BackColor = Color.SeaShell;
            this.txtAddress3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.Location = new Point(64, 61);
            this.txtAddress3.MaxLength = 25;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.ReadOnly = true;
            this.txtAddress3.Size = new Size(201, 20);
            this.txtAddress3.TabIndex = 3;
            this.txtAddress3.TabStop = false;
            // 
            // txtAddress2
            // 
            this.txtAddress2.BackColor = Color.SeaShell;
            this.txtAddress2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new Point(64, 38);
            this.txtAddress2.MaxLength = 25;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ReadOnly = true;
            this.txtAddress2.Size = new Size(201, 20);
            this.txtAddress2.TabIndex = 2;
            this.txtAddress2.TabStop = false;
            // 
            // cmbState
            // 
            this.cmbState.BackColor = Color.SeaShell;
            this.cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbState.Enabled = false;
            this.cmbState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new Point(64, 130);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new Size(201, 21);
            this.cmbState.TabIndex = 6;
            this.cmbState.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(21, 133);
            this.label17.Name = "label17";
            this.label17.Size = new Size(37, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "State";
            // 
            // txtSTD
            // 
            this.txtSTD.BackColor = Color.SeaShell;
            this.txtSTD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSTD.Location = new Point(64, 177);
            this.txtSTD.MaxLength = 0;
            this.txtSTD.Name = "txtSTD";
            this.txtSTD.ReadOnly = true;
            this.txtSTD.Size = new Size(129, 20);
            this.txtSTD.TabIndex = 8;
            this.txtSTD.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(26, 179);
            this.label18.Name = "label18";
            this.label18.Size = new Size(32, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "STD";
            // 
            // txtPIN
            // 
            this.txtPIN.BackColor = Color.SeaShell;
            this.txtPIN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPIN.Location = new Point(64, 154);
            this.txtPIN.MaxLength = 6;
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.ReadOnly = true;
            this.txtPIN.Size = new Size(129, 20);
            this.txtPIN.TabIndex = 7;
            this.txtPIN.TabStop = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.BackColor = Color.SeaShell;
            this.txtAddress1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.Location = new Point(64, 15);
            this.txtAddress1.MaxLength = 25;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ReadOnly = true;
            this.txtAddress1.Size = new Size(201, 20);
            this.txtAddress1.TabIndex = 1;
            this.txtAddress1.TabStop = false;
            // 
            // grpBasicInformation
            // 
            this.grpBasicInformation.Controls.Add(this.txtDeductorType);
            this.grpBasicInformation.Controls.Add(this.txtCompanyPrefix);
            this.grpBasicInformation.Controls.Add(this.label6);
            this.grpBasicInformation.Controls.Add(this.label4);
            this.grpBasicInformation.Controls.Add(this.txtBranch);
            this.grpBasicInformation.Controls.Add(this.label7);
            this.grpBasicInformation.Controls.Add(this.txtPANNo);
            this.grpBasicInformation.Controls.Add(this.label8);
            this.grpBasicInformation.Controls.Add(this.txtTANNo);
            this.grpBasicInformation.Controls.Add(this.label9);
            this.grpBasicInformation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpBasicInformation.Location = new Point(112, 398);
            this.grpBasicInformation.Name = "grpBasicInformation";
            this.grpBasicInformation.Size = new Size(41, 33);
            this.grpBasicInformation.TabIndex = 52;
            this.grpBasicInformation.TabStop = false;
            this.grpBasicInformation.Text = "Basic Information";
            this.grpBasicInformation.Visible = false;
            // 
            // txtDeductorType
            // 
            this.txtDeductorType.BackColor = Color.SeaShell;
            this.txtDeductorType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeductorType.Location = new Point(112, 39);
            this.txtDeductorType.MaxLength = 75;
            this.txtDeductorType.Name = "txtDeductorType";
            this.txtDeductorType.ReadOnly = true;
            this.txtDeductorType.Size = new Size(324, 20);
            this.txtDeductorType.TabIndex = 9;
            this.txtDeductorType.TabStop = false;
            // 
            // txtCompanyPrefix
            // 
            this.txtCompanyPrefix.BackColor = Color.SeaShell;
            this.txtCompanyPrefix.CharacterCasing = CharacterCasing.Upper;
            this.txtCompanyPrefix.Location = new Point(544, 39);
            this.txtCompanyPrefix.MaxLength = 3;
            this.txtCompanyPrefix.Name = "txtCompanyPrefix";
            this.txtCompanyPrefix.ReadOnly = true;
            this.txtCompanyPrefix.Size = new Size(44, 20);
            this.txtCompanyPrefix.TabIndex = 5;
            this.txtCompanyPrefix.TabStop = false;
            this.txtCompanyPrefix.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(448, 42);
            this.label6.Name = "label6";
            this.label6.Size = new Size(94, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Company Prefix";
            this.label6.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(15, 42);
            this.label4.Name = "label4";
            this.label4.Size = new Size(91, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Deductor Type";
            // 
            // txtBranch
            // 
            this.txtBranch.BackColor = Color.SeaShell;
            this.txtBranch.Location = new Point(556, 15);
            this.txtBranch.MaxLength = 0;
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.ReadOnly = true;
            this.txtBranch.Size = new Size(126, 20);
            this.txtBranch.TabIndex = 3;
            this.txtBranch.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(448, 18);
            this.label7.Name = "label7";
            this.label7.Size = new Size(102, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Branch/ Division";
            // 
            // txtPANNo
            // 
            this.txtPANNo.BackColor = Color.SeaShell;
            this.txtPANNo.CharacterCasing = CharacterCasing.Upper;
            this.txtPANNo.Location = new Point(310, 15);
            this.txtPANNo.MaxLength = 10;
            this.txtPANNo.Name = "txtPANNo";
            this.txtPANNo.ReadOnly = true;
            this.txtPANNo.Size = new Size(126, 20);
            this.txtPANNo.TabIndex = 2;
            this.txtPANNo.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(252, 18);
            this.label8.Name = "label8";
            this.label8.Size = new Size(52, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "PAN No";
            // 
            // txtTANNo
            // 
            this.txtTANNo.BackColor = Color.SeaShell;
            this.txtTANNo.CharacterCasing = CharacterCasing.Upper;
            this.txtTANNo.Location = new Point(112, 15);
            this.txtTANNo.MaxLength = 10;
            this.txtTANNo.Name = "txtTANNo";
            this.txtTANNo.ReadOnly = true;
            this.txtTANNo.Size = new Size(126, 20);
            this.txtTANNo.TabIndex = 1;
            this.txtTANNo.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(54, 18);
            this.label9.Name = "label9";
            this.label9.Size = new Size(52, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "TAN No";
            // 
            // tbpChallanDetails
            // 
            this.tbpChallanDetails.BackColor = SystemColors.Control;
            this.tbpChallanDetails.Controls.Add(this.pnlChallanDisplay);
            this.tbpChallanDetails.Controls.Add(this.pnlChallanEntry);
            this.tbpChallanDetails.Location = new Point(4, 4);
            this.tbpChallanDetails.Name = "tbpChallanDetails";
            this.tbpChallanDetails.Padding = new Padding(3);
            this.tbpChallanDetails.Size = new Size(991, 437);
            this.tbpChallanDetails.TabIndex = 1;
            // 
            // pnlChallanDisplay
            // 
            this.pnlChallanDisplay.BorderStyle = BorderStyle.FixedSingle;
            this.pnlChallanDisplay.Controls.Add(this.lblMessageLabel);
            this.pnlChallanDisplay.Controls.Add(this.dgcViewChallan);
            this.pnlChallanDisplay.Location = new Point(347, 9);
            this.pnlChallanDisplay.Name = "pnlChallanDisplay";
            this.pnlChallanDisplay.Size = new Size(639, 422);
            this.pnlChallanDisplay.TabIndex = 1;
            // 
            // lblMessageLabel
            // 
            this.lblMessageLabel.AutoSize = true;
            this.lblMessageLabel.BackColor = Color.LightCyan;
            this.lblMessageLabel.BorderStyle = BorderStyle.FixedSingle;
            this.lblMessageLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageLabel.ForeColor = Color.Blue;
            this.lblMessageLabel.Location = new Point(4, 404);
            this.lblMessageLabel.Name = "lblMessageLabel";
            this.lblMessageLabel.Size = new Size(626, 15);
            this.lblMessageLabel.TabIndex = 58;
            this.lblMessageLabel.Text = "For entries of Employee details, select the challan in the above grid && click <Employee Details> button below";
            this.lblMessageLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // dgcViewChallan
            // 
            this.dgcViewChallan.AlternatingBackColor = Color.White;
            this.dgcViewChallan.BackColor = Color.White;
            this.dgcViewChallan.BackgroundColor = Color.Lavender;
            this.dgcViewChallan.CaptionBackColor = Color.Honeydew;
            this.dgcViewChallan.CaptionFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dgcViewChallan.CaptionForeColor = Color.Black;
            this.dgcViewChallan.CaptionText = "                                                                                      Challan Details";
            this.dgcViewChallan.DataMember = "";
            this.dgcViewChallan.FlatMode = true;
            this.dgcViewChallan.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgcViewChallan.ForeColor = Color.Black;
            this.dgcViewChallan.HeaderForeColor = SystemColors.ControlText;
            this.dgcViewChallan.Location = new Point(3, 3);
            this.dgcViewChallan.Name = "dgcViewChallan";
            this.dgcViewChallan.ReadOnly = true;
            this.dgcViewChallan.SelectionBackColor = Color.FromArgb(0, 0, 192);
            this.dgcViewChallan.Size = new Size(633, 397);
            this.dgcViewChallan.TabIndex = 0;
            this.dgcViewChallan.MouseClick += new MouseEventHandler(this.dgcViewChallan_MouseClick);
            this.dgcViewChallan.DoubleClick += new EventHandler(this.dgcViewChallan_DoubleClick);
            this.dgcViewChallan.CurrentCellChanged += new EventHandler(this.dgcViewChallan_CurrentCellChanged);
            this.dgcViewChallan.MouseUp += new MouseEventHandler(this.dgcViewChallan_MouseClick);
            this.dgcViewChallan.MouseMove += new MouseEventHandler(this.dgcViewChallan_MouseMove);
            this.dgcViewChallan.KeyDown += new KeyEventHandler(this.dgcViewChallan_KeyDown);
            this.dgcViewChallan.Click += new EventHandler(this.dgcViewChallan_Click);
            // 
            // pnlChallanEntry
            // 
            this.pnlChallanEntry.BorderStyle = BorderStyle.FixedSingle;
            this.pnlChallanEntry.Controls.Add(this.label52);
            this.pnlChallanEntry.Controls.Add(this.txtTotalTax);
            this.pnlChallanEntry.Controls.Add(this.txtChallanSrlNo);
            this.pnlChallanEntry.Controls.Add(this.lblSectionDisplay);
            this.pnlChallanEntry.Controls.Add(this.label57);
            this.pnlChallanEntry.Controls.Add(this.cmbSection);
            this.pnlChallanEntry.Controls.Add(this.txtRemarks);
            this.pnlChallanEntry.Controls.Add(this.lblRemarks);
            this.pnlChallanEntry.Controls.Add(this.txtOthersAllocated);
            this.pnlChallanEntry.Controls.Add(this.lblOthersAllocated);
            this.pnlChallanEntry.Controls.Add(this.txtInterestAllocated);
            this.pnlChallanEntry.Controls.Add(this.lblInterestAllocated);
            this.pnlChallanEntry.Controls.Add(this.label54);
            this.pnlChallanEntry.Controls.Add(this.txtOthers);
            this.pnlChallanEntry.Controls.Add(this.label55);
            this.pnlChallanEntry.Controls.Add(this.txtInterests);
            this.pnlChallanEntry.Controls.Add(this.label50);
            this.pnlChallanEntry.Controls.Add(this.txtEducationCess);
            this.pnlChallanEntry.Controls.Add(this.label51);
            this.pnlChallanEntry.Controls.Add(this.txtSurcharge);
            this.pnlChallanEntry.Controls.Add(this.label49);
            this.pnlChallanEntry.Controls.Add(this.txtTDS);
            this.pnlChallanEntry.Controls.Add(this.label48);
            this.pnlChallanEntry.Controls.Add(this.txtChequeNo);
            this.pnlChallanEntry.Controls.Add(this.label47);
            this.pnlChallanEntry.Controls.Add(this.txtTransferVoucherNo);
            this.pnlChallanEntry.Controls.Add(this.lblTrVchNo);
            this.pnlChallanEntry.Controls.Add(this.txtChallanNo);
            this.pnlChallanEntry.Controls.Add(this.txtBSRCode);
            this.pnlChallanEntry.Controls.Add(this.lblBSRCode);
            this.pnlChallanEntry.Controls.Add(this.label13);
            this.pnlChallanEntry.Controls.Add(this.mskDateOfPayment);
            this.pnlChallanEntry.Controls.Add(this.lblSrlNo);
            this.pnlChallanEntry.Controls.Add(this.chkBookEntry);
            this.pnlChallanEntry.Location = new Point(3, 9);
            this.pnlChallanEntry.Name = "pnlChallanEntry";
            this.pnlChallanEntry.Size = new Size(338, 422);
            this.pnlChallanEntry.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = Color.Blue;
            this.label52.Location = new Point(254, 83);
            this.label52.Name = "label52";
            this.label52.Size = new Size(77, 15);
            this.label52.TabIndex = 171;
            this.label52.Text = "DD/MM/YYYY";
            // 
            // txtTotalTax
            // 
            this.txtTotalTax.BackColor = SystemColors.Info;
            this.txtTotalTax.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalTax.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalTax.Location = new Point(170, 306);
            this.txtTotalTax.Name = "txtTotalTax";
            this.txtTotalTax.Size = new Size(130, 20);
            this.txtTotalTax.TabIndex = 170;
            this.txtTotalTax.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtChallanSrlNo
            // 
            this.txtChallanSrlNo.BackColor = SystemColors.Info;
            this.txtChallanSrlNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtChallanSrlNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanSrlNo.Location = new Point(170, 11);
            this.txtChallanSrlNo.Name = "txtChallanSrlNo";
            this.txtChallanSrlNo.Size = new Size(56, 20);
            this.txtChallanSrlNo.TabIndex = 169;
            this.txtChallanSrlNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSectionDisplay
            // 
            this.lblSectionDisplay.BackColor = Color.Beige;
            this.lblSectionDisplay.BorderStyle = BorderStyle.FixedSingle;
            this.lblSectionDisplay.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSectionDisplay.ForeColor = Color.Blue;
            this.lblSectionDisplay.Location = new Point(3, 61);
            this.lblSectionDisplay.Name = "lblSectionDisplay";
            this.lblSectionDisplay.Size = new Size(330, 16);
            this.lblSectionDisplay.TabIndex = 168;
            this.lblSectionDisplay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new Point(114, 41);
            this.label57.Name = "label57";
            this.label57.Size = new Size(50, 13);
            this.label57.TabIndex = 166;
            this.label57.Text = "Section";
            // 
            // cmbSection
            // 
            this.cmbSection.BackColor = Color.White;
            this.cmbSection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSection.FormattingEnabled = true;
            this.cmbSection.Location = new Point(170, 37);
            this.cmbSection.Name = "cmbSection";
            this.cmbSection.Size = new Size(63, 21);
            this.cmbSection.TabIndex = 1;
            this.cmbSection.SelectedIndexChanged += new EventHandler(this.cmbSection_SelectedIndexChanged);
            this.cmbSection.KeyPress += new KeyPressEventHandler(this.cmbSection_KeyPress);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = Color.White;
            this.txtRemarks.CharacterCasing = CharacterCasing.Upper;
            this.txtRemarks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new Point(74, 380);
            this.txtRemarks.MaxLength = 255;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new Size(226, 20);
            this.txtRemarks.TabIndex = 15;
            this.txtRemarks.Leave += new EventHandler(this.txtRemarks_Leave);
            this.txtRemarks.KeyPress += new KeyPressEventHandler(this.txtRemarks_KeyPress);
            // 
            // lblRemarks
            // 
            this.lblRemarks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks.Location = new Point(14, 383);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new Size(176, 17);
            this.lblRemarks.TabIndex = 164;
            this.lblRemarks.Text = "Remarks";
            // 
            // txtOthersAllocated
            // 
            this.txtOthersAllocated.BackColor = Color.White;
            this.txtOthersAllocated.CharacterCasing = CharacterCasing.Upper;
            this.txtOthersAllocated.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOthersAllocated.Location = new Point(170, 356);
            this.txtOthersAllocated.MaxLength = 0;
            this.txtOthersAllocated.Name = "txtOthersAllocated";
            this.txtOthersAllocated.Size = new Size(130, 20);
            this.txtOthersAllocated.TabIndex = 14;
            this.txtOthersAllocated.TextAlign = HorizontalAlignment.Right;
            this.txtOthersAllocated.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtOthersAllocated.KeyPress += new KeyPressEventHandler(this.txtOthersAllocated_KeyPress);
            // 
            // lblOthersAllocated
            // 
            this.lblOthersAllocated.AutoSize = true;
            this.lblOthersAllocated.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblOthersAllocated.Location = new Point(55, 359);
            this.lblOthersAllocated.Name = "lblOthersAllocated";
            this.lblOthersAllocated.Size = new Size(109, 13);
            this.lblOthersAllocated.TabIndex = 162;
            this.lblOthersAllocated.Text = "Others (Allocated)";
            this.lblOthersAllocated.TextAlign = ContentAlignment.TopRight;
            // 
            // txtInterestAllocated
            // 
            this.txtInterestAllocated.BackColor = Color.White;
            this.txtInterestAllocated.CharacterCasing = CharacterCasing.Upper;
            this.txtInterestAllocated.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInterestAllocated.Location = new Point(170, 331);
            this.txtInterestAllocated.MaxLength = 0;
            this.txtInterestAllocated.Name = "txtInterestAllocated";
            this.txtInterestAllocated.Size = new Size(130, 20);
            this.txtInterestAllocated.TabIndex = 13;
            this.txtInterestAllocated.TextAlign = HorizontalAlignment.Right;
            this.txtInterestAllocated.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtInterestAllocated.KeyPress += new KeyPressEventHandler(this.txtInterestAllocated_KeyPress);
            // 
            // lblInterestAllocated
            // 
            this.lblInterestAllocated.AutoSize = true;
            this.lblInterestAllocated.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInterestAllocated.Location = new Point(49, 334);
            this.lblInterestAllocated.Name = "lblInterestAllocated";
            this.lblInterestAllocated.Size = new Size(115, 13);
            this.lblInterestAllocated.TabIndex = 160;
            this.lblInterestAllocated.Text = "Interest (Allocated)";
            this.lblInterestAllocated.TextAlign = ContentAlignment.TopRight;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new Point(95, 309);
            this.label54.Name = "label54";
            this.label54.Size = new Size(69, 13);
            this.label54.TabIndex = 158;
            this.label54.Text = "Total [307]";
            this.label54.TextAlign = ContentAlignment.TopRight;
            // 
            // txtOthers
            // 
            this.txtOthers.BackColor = Color.White;
            this.txtOthers.CharacterCasing = CharacterCasing.Upper;
            this.txtOthers.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOthers.Location = new Point(170, 281);
            this.txtOthers.MaxLength = 0;
            this.txtOthers.Name = "txtOthers";
            this.txtOthers.Size = new Size(130, 20);
            this.txtOthers.TabIndex = 11;
            this.txtOthers.TextAlign = HorizontalAlignment.Right;
            this.txtOthers.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtOthers.KeyPress += new KeyPressEventHandler(this.txtOthers_KeyPress);
            this.txtOthers.TextChanged += new EventHandler(this.txtOthers_TextChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new Point(87, 284);
            this.label55.Name = "label55";
            this.label55.Size = new Size(77, 13);
            this.label55.TabIndex = 156;
            this.label55.Text = "Others [306]";
            this.label55.TextAlign = ContentAlignment.TopRight;
            // 
            // txtInterests
            // 
            this.txtInterests.BackColor = Color.White;
            this.txtInterests.CharacterCasing = CharacterCasing.Upper;
            this.txtInterests.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInterests.Location = new Point(170, 256);
            this.txtInterests.MaxLength = 0;
            this.txtInterests.Name = "txtInterests";
            this.txtInterests.Size = new Size(130, 20);
            this.txtInterests.TabIndex = 10;
            this.txtInterests.TextAlign = HorizontalAlignment.Right;
            this.txtInterests.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtInterests.KeyPress += new KeyPressEventHandler(this.txtInterests_KeyPress);
            this.txtInterests.TextChanged += new EventHandler(this.txtInterests_TextChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new Point(81, 259);
            this.label50.Name = "label50";
            this.label50.Size = new Size(83, 13);
            this.label50.TabIndex = 154;
            this.label50.Text = "Interest [305]";
            this.label50.TextAlign = ContentAlignment.TopRight;
            // 
            // txtEducationCess
            // 
            this.txtEducationCess.BackColor = Color.White;
            this.txtEducationCess.CharacterCasing = CharacterCasing.Upper;
            this.txtEducationCess.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEducationCess.Location = new Point(170, 231);
            this.txtEducationCess.MaxLength = 0;
            this.txtEducationCess.Name = "txtEducationCess";
            this.txtEducationCess.Size = new Size(130, 20);
            this.txtEducationCess.TabIndex = 9;
            this.txtEducationCess.TextAlign = HorizontalAlignment.Right;
            this.txtEducationCess.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtEducationCess.KeyPress += new KeyPressEventHandler(this.txtEducationCess_KeyPress);
            this.txtEducationCess.TextChanged += new EventHandler(this.txtEducationCess_TextChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new Point(36, 234);
            this.label51.Name = "label51";
            this.label51.Size = new Size(128, 13);
            this.label51.TabIndex = 152;
            this.label51.Text = "Education Cess [304]";
            this.label51.TextAlign = ContentAlignment.TopRight;
            // 
            // txtSurcharge
            // 
            this.txtSurcharge.BackColor = Color.White;
            this.txtSurcharge.CharacterCasing = CharacterCasing.Upper;
            this.txtSurcharge.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSurcharge.Location = new Point(170, 206);
            this.txtSurcharge.MaxLength = 0;
            this.txtSurcharge.Name = "txtSurcharge";
            this.txtSurcharge.Size = new Size(130, 20);
            this.txtSurcharge.TabIndex = 8;
            this.txtSurcharge.TextAlign = HorizontalAlignment.Right;
            this.txtSurcharge.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtSurcharge.KeyPress += new KeyPressEventHandler(this.txtSurcharge_KeyPress);
            this.txtSurcharge.TextChanged += new EventHandler(this.txtSurcharge_TextChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new Point(66, 209);
            this.label49.Name = "label49";
            this.label49.Size = new Size(98, 13);
            this.label49.TabIndex = 150;
            this.label49.Text = "Surcharge [303]";
            this.label49.TextAlign = ContentAlignment.TopRight;
            // 
            // txtTDS
            // 
            this.txtTDS.BackColor = Color.White;
            this.txtTDS.CharacterCasing = CharacterCasing.Upper;
            this.txtTDS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTDS.Location = new Point(170, 181);
            this.txtTDS.MaxLength = 0;
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Size = new Size(130, 20);
            this.txtTDS.TabIndex = 7;
            this.txtTDS.TextAlign = HorizontalAlignment.Right;
            this.txtTDS.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtTDS.KeyPress += new KeyPressEventHandler(this.txtTDS_KeyPress);
            this.txtTDS.TextChanged += new EventHandler(this.txtTDS_TextChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new Point(99, 184);
            this.label48.Name = "label48";
            this.label48.Size = new Size(65, 13);
            this.label48.TabIndex = 148;
            this.label48.Text = "TDS [302]";
            this.label48.TextAlign = ContentAlignment.TopRight;
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.BackColor = Color.White;
            this.txtChequeNo.CharacterCasing = CharacterCasing.Upper;
            this.txtChequeNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChequeNo.Location = new Point(170, 156);
            this.txtChequeNo.MaxLength = 14;
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new Size(130, 20);
            this.txtChequeNo.TabIndex = 6;
            this.txtChequeNo.KeyPress += new KeyPressEventHandler(this.txtChequeNo_KeyPress);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new Point(57, 159);
            this.label47.Name = "label47";
            this.label47.Size = new Size(107, 13);
            this.label47.TabIndex = 146;
            this.label47.Text = "Cheque No. [308]";
            this.label47.TextAlign = ContentAlignment.TopRight;
            // 
            // txtTransferVoucherNo
            // 
            this.txtTransferVoucherNo.BackColor = Color.White;
            this.txtTransferVoucherNo.CharacterCasing = CharacterCasing.Upper;
            this.txtTransferVoucherNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTransferVoucherNo.Location = new Point(170, 131);
            this.txtTransferVoucherNo.MaxLength = 9;
            this.txtTransferVoucherNo.Name = "txtTransferVoucherNo";
            this.txtTransferVoucherNo.Size = new Size(130, 20);
            this.txtTransferVoucherNo.TabIndex = 5;
            this.txtTransferVoucherNo.Visible = false;
            this.txtTransferVoucherNo.KeyPress += new KeyPressEventHandler(this.txtTransferVoucherNo_KeyPress);
            this.txtTransferVoucherNo.TextChanged += new EventHandler(this.txtTransferVoucherNo_TextChanged);
            // 
            // lblTrVchNo
            // 
            this.lblTrVchNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTrVchNo.Location = new Point(14, 134);
            this.lblTrVchNo.Name = "lblTrVchNo";
            this.lblTrVchNo.Size = new Size(150, 13);
            this.lblTrVchNo.TabIndex = 144;
            this.lblTrVchNo.Text = "Challan No. [311]";
            this.lblTrVchNo.TextAlign = ContentAlignment.TopRight;
            // 
            // txtChallanNo
            // 
            this.txtChallanNo.BackColor = Color.White;
            this.txtChallanNo.CharacterCasing = CharacterCasing.Upper;
            this.txtChallanNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanNo.Location = new Point(170, 131);
            this.txtChallanNo.MaxLength = 5;
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Size = new Size(130, 20);
            this.txtChallanNo.TabIndex = 4;
            this.txtChallanNo.KeyPress += new KeyPressEventHandler(this.txtChallanNo_KeyPress);
            this.txtChallanNo.TextChanged += new EventHandler(this.txtChallanNo_TextChanged);
            // 
            // txtBSRCode
            // 
            this.txtBSRCode.BackColor = Color.White;
            this.txtBSRCode.CharacterCasing = CharacterCasing.Upper;
            this.txtBSRCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBSRCode.Location = new Point(170, 105);
            this.txtBSRCode.MaxLength = 7;
            this.txtBSRCode.Name = "txtBSRCode";
            this.txtBSRCode.Size = new Size(130, 20);
            this.txtBSRCode.TabIndex = 3;
            this.txtBSRCode.KeyPress += new KeyPressEventHandler(this.txtBSRCode_KeyPress);
            // 
            // lblBSRCode
            // 
            this.lblBSRCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBSRCode.Location = new Point(14, 108);
            this.lblBSRCode.Name = "lblBSRCode";
            this.lblBSRCode.Size = new Size(150, 13);
            this.lblBSRCode.TabIndex = 140;
            this.lblBSRCode.Text = "BSR Code [309]";
            this.lblBSRCode.TextAlign = ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(30, 82);
            this.label13.Name = "label13";
            this.label13.Size = new Size(134, 13);
            this.label13.TabIndex = 138;
            this.label13.Text = "Date of Payment [310]";
            this.label13.TextAlign = ContentAlignment.TopRight;
            // 
            // mskDateOfPayment
            // 
            this.mskDateOfPayment.BackColor = SystemColors.Window;
            this.mskDateOfPayment.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mskDateOfPayment.Location = new Point(170, 80);
            this.mskDateOfPayment.Mask = "00/00/0000";
            this.mskDateOfPayment.Name = "mskDateOfPayment";
            this.mskDateOfPayment.Size = new Size(80, 20);
            this.mskDateOfPayment.TabIndex = 2;
            this.mskDateOfPayment.ValidatingType = typeof(DateTime);
            this.mskDateOfPayment.KeyPress += new KeyPressEventHandler(this.mskDateOfPayment_KeyPress);
            // 
            // lblSrlNo
            // 
            this.lblSrlNo.AutoSize = true;
            this.lblSrlNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSrlNo.Location = new Point(85, 14);
            this.lblSrlNo.Name = "lblSrlNo";
            this.lblSrlNo.Size = new Size(79, 13);
            this.lblSrlNo.TabIndex = 10;
            this.lblSrlNo.Text = "Srl No. [301]";
            // 
            // chkBookEntry
            // 
            this.chkBookEntry.AutoSize = true;
            this.chkBookEntry.Cursor = Cursors.Hand;
            this.chkBookEntry.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkBookEntry.Location = new Point(170, 13);
            this.chkBookEntry.Name = "chkBookEntry";
            this.chkBookEntry.Size = new Size(88, 17);
            this.chkBookEntry.TabIndex = 167;
            this.chkBookEntry.Text = "Book Entry";
            this.chkBookEntry.UseVisualStyleBackColor = true;
            this.chkBookEntry.Visible = false;
            this.chkBookEntry.CheckedChanged += new EventHandler(this.chkBookEntry_CheckedChanged);
            // 
            // tbpDeducteeDetails
            // 
            this.tbpDeducteeDetails.BackColor = SystemColors.Control;
            this.tbpDeducteeDetails.Controls.Add(this.panel1);
            this.tbpDeducteeDetails.Controls.Add(this.pnlChallanDetails);
            this.tbpDeducteeDetails.Controls.Add(this.pnlDeducteeEntry);
            this.tbpDeducteeDetails.Location = new Point(4, 4);
            this.tbpDeducteeDetails.Name = "tbpDeducteeDetails";
            this.tbpDeducteeDetails.Padding = new Padding(3);
            this.tbpDeducteeDetails.Size = new Size(991, 437);
            this.tbpDeducteeDetails.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtViewDeducteeTotalTaxDeposited);
            this.panel1.Controls.Add(this.txtViewChallanDetailsDifference);
            this.panel1.Controls.Add(this.txtViewChallanDetailsTotalTax);
            this.panel1.Controls.Add(this.lstDeducteeHelp);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.dgcViewDeductee);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label65);
            this.panel1.Location = new Point(352, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(633, 427);
            this.panel1.TabIndex = 14;
            // 
            // txtViewDeducteeTotalTaxDeposited
            // 
            this.txtViewDeducteeTotalTaxDeposited.BackColor = SystemColors.Info;
            this.txtViewDeducteeTotalTaxDeposited.BorderStyle = BorderStyle.FixedSingle;
            this.txtViewDeducteeTotalTaxDeposited.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtViewDeducteeTotalTaxDeposited.ForeColor = Color.Black;
            this.txtViewDeducteeTotalTaxDeposited.Location = new Point(512, 401);
            this.txtViewDeducteeTotalTaxDeposited.Name = "txtViewDeducteeTotalTaxDeposited";
            this.txtViewDeducteeTotalTaxDeposited.Size = new Size(87, 20);
            this.txtViewDeducteeTotalTaxDeposited.TabIndex = 182;
            this.txtViewDeducteeTotalTaxDeposited.TextAlign = ContentAlignment.MiddleRight;
            this.txtViewDeducteeTotalTaxDeposited.TextChanged += new EventHandler(this.txtViewDeducteeTotalTaxDeposited_TextChanged);
            // 
            // txtViewChallanDetailsDifference
            // 
            this.txtViewChallanDetailsDifference.BackColor = SystemColors.Info;
            this.txtViewChallanDetailsDifference.BorderStyle = BorderStyle.FixedSingle;
            this.txtViewChallanDetailsDifference.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsDifference.ForeColor = Color.Black;
            this.txtViewChallanDetailsDifference.Location = new Point(279, 401);
            this.txtViewChallanDetailsDifference.Name = "txtViewChallanDetailsDifference";
            this.txtViewChallanDetailsDifference.Size = new Size(87, 20);
            this.txtViewChallanDetailsDifference.TabIndex = 181;
            this.txtViewChallanDetailsDifference.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtViewChallanDetailsTotalTax
            // 
            this.txtViewChallanDetailsTotalTax.BackColor = SystemColors.Info;
            this.txtViewChallanDetailsTotalTax.BorderStyle = BorderStyle.FixedSingle;
            this.txtViewChallanDetailsTotalTax.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsTotalTax.ForeColor = Color.Black;
            this.txtViewChallanDetailsTotalTax.Location = new Point(107, 401);
            this.txtViewChallanDetailsTotalTax.Name = "txtViewChallanDetailsTotalTax";
            this.txtViewChallanDetailsTotalTax.Size = new Size(87, 20);
            this.txtViewChallanDetailsTotalTax.TabIndex = 180;
            this.txtViewChallanDetailsTotalTax.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lstDeducteeHelp
            // 
            this.lstDeducteeHelp.BackColor = Color.MistyRose;
            this.lstDeducteeHelp.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstDeducteeHelp.FormattingEnabled = true;
            this.lstDeducteeHelp.ItemHeight = 16;
            this.lstDeducteeHelp.Location = new Point(3, 88);
            this.lstDeducteeHelp.Name = "lstDeducteeHelp";
            this.lstDeducteeHelp.Size = new Size(624, 20);
            this.lstDeducteeHelp.TabIndex = 166;
            this.lstDeducteeHelp.Visible = false;
            this.lstDeducteeHelp.KeyPress += new KeyPressEventHandler(this.lstDeducteeHelp_KeyPress);
            this.lstDeducteeHelp.Click += new EventHandler(this.lstDeducteeHelp_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new Point(385, 405);
            this.label43.Name = "label43";
            this.label43.Size = new Size(122, 13);
            this.label43.TabIndex = 164;
            this.label43.Text = "Total Tax Deposited";
            // 
            // dgcViewDeductee
            // 
            this.dgcViewDeductee.AlternatingBackColor = Color.White;
            this.dgcViewDeductee.BackColor = Color.White;
            this.dgcViewDeductee.BackgroundColor = Color.Lavender;
            this.dgcViewDeductee.CaptionBackColor = Color.Honeydew;
            this.dgcViewDeductee.CaptionFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dgcViewDeductee.CaptionForeColor = Color.Black;
            this.dgcViewDeductee.CaptionText = "                                                                                      Employee    Details";
            this.dgcViewDeductee.DataMember = "";
            this.dgcViewDeductee.FlatMode = true;
            this.dgcViewDeductee.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgcViewDeductee.ForeColor = Color.Black;
            this.dgcViewDeductee.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgcViewDeductee.HeaderForeColor = SystemColors.ControlText;
            this.dgcViewDeductee.Location = new Point(3, 3);
            this.dgcViewDeductee.Name = "dgcViewDeductee";
            this.dgcViewDeductee.ReadOnly = true;
            this.dgcViewDeductee.Size = new Size(623, 392);
            this.dgcViewDeductee.TabIndex = 0;
            this.dgcViewDeductee.MouseClick += new MouseEventHandler(this.dgcViewDeductee_MouseClick);
            this.dgcViewDeductee.DoubleClick += new EventHandler(this.dgcViewDeductee_DoubleClick);
            this.dgcViewDeductee.CurrentCellChanged += new EventHandler(this.dgcViewDeductee_CurrentCellChanged);
            this.dgcViewDeductee.MouseUp += new MouseEventHandler(this.dgcViewDeductee_MouseClick);
            this.dgcViewDeductee.MouseMove += new MouseEventHandler(this.dgcViewDeductee_MouseMove);
            this.dgcViewDeductee.KeyDown += new KeyEventHandler(this.dgcViewDeductee_KeyDown);
            this.dgcViewDeductee.Click += new EventHandler(this.dgcViewDeductee_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(204, 404);
            this.label12.Name = "label12";
            this.label12.Size = new Size(66, 13);
            this.label12.TabIndex = 170;
            this.label12.Text = "Difference";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new Point(6, 404);
            this.label65.Name = "label65";
            this.label65.Size = new Size(95, 13);
            this.label65.TabIndex = 168;
            this.label65.Text = "Challan Amount";
            // 
            // pnlChallanDetails
            // 
            this.pnlChallanDetails.BorderStyle = BorderStyle.FixedSingle;
            this.pnlChallanDetails.Controls.Add(this.txtViewChallanDetailsSection);
            this.pnlChallanDetails.Controls.Add(this.mskViewChallanDetailsDate);
            this.pnlChallanDetails.Controls.Add(this.txtViewChallanDetailsChallanNo);
            this.pnlChallanDetails.Controls.Add(this.txtViewChallanDetailsSrlNo);
            this.pnlChallanDetails.Controls.Add(this.label76);
            this.pnlChallanDetails.Controls.Add(this.lblViewChallanDetailsChallanNo);
            this.pnlChallanDetails.Controls.Add(this.label37);
            this.pnlChallanDetails.Controls.Add(this.label71);
            this.pnlChallanDetails.Location = new Point(7, 5);
            this.pnlChallanDetails.Name = "pnlChallanDetails";
            this.pnlChallanDetails.Size = new Size(341, 58);
            this.pnlChallanDetails.TabIndex = 13;
            // 
            // txtViewChallanDetailsSection
            // 
            this.txtViewChallanDetailsSection.BackColor = SystemColors.Info;
            this.txtViewChallanDetailsSection.BorderStyle = BorderStyle.FixedSingle;
            this.txtViewChallanDetailsSection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsSection.ForeColor = Color.Blue;
            this.txtViewChallanDetailsSection.Location = new Point(263, 6);
            this.txtViewChallanDetailsSection.Name = "txtViewChallanDetailsSection";
            this.txtViewChallanDetailsSection.Size = new Size(72, 20);
            this.txtViewChallanDetailsSection.TabIndex = 144;
            this.txtViewChallanDetailsSection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mskViewChallanDetailsDate
            // 
            this.mskViewChallanDetailsDate.BackColor = SystemColors.Info;
            this.mskViewChallanDetailsDate.BorderStyle = BorderStyle.FixedSingle;
            this.mskViewChallanDetailsDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mskViewChallanDetailsDate.ForeColor = Color.Blue;
            this.mskViewChallanDetailsDate.Location = new Point(249, 30);
            this.mskViewChallanDetailsDate.Name = "mskViewChallanDetailsDate";
            this.mskViewChallanDetailsDate.Size = new Size(86, 20);
            this.mskViewChallanDetailsDate.TabIndex = 143;
            this.mskViewChallanDetailsDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtViewChallanDetailsChallanNo
            // 
            this.txtViewChallanDetailsChallanNo.BackColor = SystemColors.Info;
            this.txtViewChallanDetailsChallanNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtViewChallanDetailsChallanNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsChallanNo.ForeColor = Color.Blue;
            this.txtViewChallanDetailsChallanNo.Location = new Point(118, 30);
            this.txtViewChallanDetailsChallanNo.Name = "txtViewChallanDetailsChallanNo";
            this.txtViewChallanDetailsChallanNo.Size = new Size(87, 20);
            this.txtViewChallanDetailsChallanNo.TabIndex = 142;
            this.txtViewChallanDetailsChallanNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtViewChallanDetailsSrlNo
            // 
            this.txtViewChallanDetailsSrlNo.BackColor = SystemColors.Info;
            this.txtViewChallanDetailsSrlNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtViewChallanDetailsSrlNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsSrlNo.ForeColor = Color.Blue;
            this.txtViewChallanDetailsSrlNo.Location = new Point(99, 5);
            this.txtViewChallanDetailsSrlNo.Name = "txtViewChallanDetailsSrlNo";
            this.txtViewChallanDetailsSrlNo.Size = new Size(100, 21);
            this.txtViewChallanDetailsSrlNo.TabIndex = 141;
            this.txtViewChallanDetailsSrlNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new Point(6, 8);
            this.label76.Name = "label76";
            this.label76.Size = new Size(92, 13);
            this.label76.TabIndex = 140;
            this.label76.Text = "Challan Srl No.";
            // 
            // lblViewChallanDetailsChallanNo
            // 
            this.lblViewChallanDetailsChallanNo.AutoSize = true;
            this.lblViewChallanDetailsChallanNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblViewChallanDetailsChallanNo.Location = new Point(6, 33);
            this.lblViewChallanDetailsChallanNo.Name = "lblViewChallanDetailsChallanNo";
            this.lblViewChallanDetailsChallanNo.Size = new Size(73, 13);
            this.lblViewChallanDetailsChallanNo.TabIndex = 26;
            this.lblViewChallanDetailsChallanNo.Text = "Challan No.";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new Point(205, 30);
            this.label37.Name = "label37";
            this.label37.Size = new Size(34, 13);
            this.label37.TabIndex = 18;
            this.label37.Text = "Date";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new Point(205, 8);
            this.label71.Name = "label71";
            this.label71.Size = new Size(50, 13);
            this.label71.TabIndex = 14;
            this.label71.Text = "Section";
            // 
            // pnlDeducteeEntry
            // 
            this.pnlDeducteeEntry.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeTotal);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeSrlNo);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeName);
            this.pnlDeducteeEntry.Controls.Add(this.lstPANHelp);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeTotal);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeCess);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeSurcharge);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeIncometax);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeTaxDeposited);
            this.pnlDeducteeEntry.Controls.Add(this.label85);
            this.pnlDeducteeEntry.Controls.Add(this.cmbEmployeeCategory);
            this.pnlDeducteeEntry.Controls.Add(this.grpRemarks);
            this.pnlDeducteeEntry.Controls.Add(this.label77);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeTaxDeposited);
            this.pnlDeducteeEntry.Controls.Add(this.label58);
            this.pnlDeducteeEntry.Controls.Add(this.label59);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeCess);
            this.pnlDeducteeEntry.Controls.Add(this.label60);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeSurcharge);
            this.pnlDeducteeEntry.Controls.Add(this.label61);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeIncometax);
            this.pnlDeducteeEntry.Controls.Add(this.label62);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeAmountOfPayment);
            this.pnlDeducteeEntry.Controls.Add(this.label64);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteePAN);
            this.pnlDeducteeEntry.Controls.Add(this.label67);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeName);
            this.pnlDeducteeEntry.Controls.Add(this.label68);
            this.pnlDeducteeEntry.Controls.Add(this.label69);
            this.pnlDeducteeEntry.Controls.Add(this.mskDeducteeDate);
            this.pnlDeducteeEntry.Controls.Add(this.label53);
            this.pnlDeducteeEntry.Location = new Point(7, 62);
            this.pnlDeducteeEntry.Name = "pnlDeducteeEntry";
            this.pnlDeducteeEntry.Size = new Size(341, 369);
            this.pnlDeducteeEntry.TabIndex = 2;
            // 
            // txtDeducteeTotal
            // 
            this.txtDeducteeTotal.BackColor = SystemColors.Info;
            this.txtDeducteeTotal.BorderStyle = BorderStyle.FixedSingle;
            this.txtDeducteeTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeTotal.ForeColor = Color.Black;
            this.txtDeducteeTotal.Location = new Point(168, 235);
            this.txtDeducteeTotal.Name = "txtDeducteeTotal";
            this.txtDeducteeTotal.Size = new Size(130, 20);
            this.txtDeducteeTotal.TabIndex = 179;
            this.txtDeducteeTotal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDeducteeSrlNo
            // 
            this.txtDeducteeSrlNo.BackColor = SystemColors.Info;
            this.txtDeducteeSrlNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtDeducteeSrlNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeSrlNo.ForeColor = Color.Black;
            this.txtDeducteeSrlNo.Location = new Point(168, 8);
            this.txtDeducteeSrlNo.Name = "txtDeducteeSrlNo";
            this.txtDeducteeSrlNo.Size = new Size(56, 20);
            this.txtDeducteeSrlNo.TabIndex = 177;
            this.txtDeducteeSrlNo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtOldDeducteeName
            // 
            this.txtOldDeducteeName.BackColor = Color.White;
            this.txtOldDeducteeName.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeName.Location = new Point(320, 9);
            this.txtOldDeducteeName.MaxLength = 75;
            this.txtOldDeducteeName.Name = "txtOldDeducteeName";
            this.txtOldDeducteeName.Size = new Size(16, 22);
            this.txtOldDeducteeName.TabIndex = 176;
            this.txtOldDeducteeName.Visible = false;
            // 
            // lstPANHelp
            // 
            this.lstPANHelp.BackColor = Color.Moccasin;
            this.lstPANHelp.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstPANHelp.FormattingEnabled = true;
            this.lstPANHelp.ItemHeight = 16;
            this.lstPANHelp.Location = new Point(2, 84);
            this.lstPANHelp.Name = "lstPANHelp";
            this.lstPANHelp.Size = new Size(336, 20);
            this.lstPANHelp.TabIndex = 175;
            this.lstPANHelp.Visible = false;
            // 
            // txtOldDeducteeTotal
            // 
            this.txtOldDeducteeTotal.BackColor = Color.White;
            this.txtOldDeducteeTotal.CharacterCasing = CharacterCasing.Upper;
            this.txtOldDeducteeTotal.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeTotal.Location = new Point(304, 236);
            this.txtOldDeducteeTotal.MaxLength = 0;
            this.txtOldDeducteeTotal.Name = "txtOldDeducteeTotal";
            this.txtOldDeducteeTotal.Size = new Size(21, 22);
            this.txtOldDeducteeTotal.TabIndex = 174;
            this.txtOldDeducteeTotal.TextAlign = HorizontalAlignment.Right;
            this.txtOldDeducteeTotal.Visible = false;
            // 
            // txtOldDeducteeCess
            // 
            this.txtOldDeducteeCess.BackColor = Color.White;
            this.txtOldDeducteeCess.CharacterCasing = CharacterCasing.Upper;
            this.txtOldDeducteeCess.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeCess.Location = new Point(304, 212);
            this.txtOldDeducteeCess.MaxLength = 0;
            this.txtOldDeducteeCess.Name = "txtOldDeducteeCess";
            this.txtOldDeducteeCess.Size = new Size(21, 22);
            this.txtOldDeducteeCess.TabIndex = 173;
            this.txtOldDeducteeCess.TextAlign = HorizontalAlignment.Right;
            this.txtOldDeducteeCess.Visible = false;
            // 
            // txtOldDeducteeSurcharge
            // 
            this.txtOldDeducteeSurcharge.BackColor = Color.White;
            this.txtOldDeducteeSurcharge.CharacterCasing = CharacterCasing.Upper;
            this.txtOldDeducteeSurcharge.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeSurcharge.Location = new Point(304, 187);
            this.txtOldDeducteeSurcharge.MaxLength = 0;
            this.txtOldDeducteeSurcharge.Name = "txtOldDeducteeSurcharge";
            this.txtOldDeducteeSurcharge.Size = new Size(21, 22);
            this.txtOldDeducteeSurcharge.TabIndex = 172;
            this.txtOldDeducteeSurcharge.TextAlign = HorizontalAlignment.Right;
            this.txtOldDeducteeSurcharge.Visible = false;
            // 
            // txtOldDeducteeIncometax
            // 
            this.txtOldDeducteeIncometax.BackColor = Color.White;
            this.txtOldDeducteeIncometax.CharacterCasing = CharacterCasing.Upper;
            this.txtOldDeducteeIncometax.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeIncometax.Location = new Point(305, 159);
            this.txtOldDeducteeIncometax.MaxLength = 0;
            this.txtOldDeducteeIncometax.Name = "txtOldDeducteeIncometax";
            this.txtOldDeducteeIncometax.Size = new Size(21, 22);
            this.txtOldDeducteeIncometax.TabIndex = 171;
            this.txtOldDeducteeIncometax.TextAlign = HorizontalAlignment.Right;
            this.txtOldDeducteeIncometax.Visible = false;
            // 
            // txtOldDeducteeTaxDeposited
            // 
            this.txtOldDeducteeTaxDeposited.BackColor = Color.White;
            this.txtOldDeducteeTaxDeposited.CharacterCasing = CharacterCasing.Upper;
            this.txtOldDeducteeTaxDeposited.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeTaxDeposited.Location = new Point(304, 260);
            this.txtOldDeducteeTaxDeposited.MaxLength = 0;
            this.txtOldDeducteeTaxDeposited.Name = "txtOldDeducteeTaxDeposited";
            this.txtOldDeducteeTaxDeposited.Size = new Size(21, 22);
            this.txtOldDeducteeTaxDeposited.TabIndex = 170;
            this.txtOldDeducteeTaxDeposited.TextAlign = HorizontalAlignment.Right;
            this.txtOldDeducteeTaxDeposited.Visible = false;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label85.Location = new Point(11, 11);
            this.label85.Name = "label85";
            this.label85.Size = new Size(104, 13);
            this.label85.TabIndex = 169;
            this.label85.Text = "Employee Srl No.";
            // 
            // cmbEmployeeCategory
            // 
            this.cmbEmployeeCategory.BackColor = Color.White;
            this.cmbEmployeeCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmployeeCategory.FormattingEnabled = true;
            this.cmbEmployeeCategory.Location = new Point(168, 84);
            this.cmbEmployeeCategory.Name = "cmbEmployeeCategory";
            this.cmbEmployeeCategory.Size = new Size(160, 21);
            this.cmbEmployeeCategory.TabIndex = 2;
            this.cmbEmployeeCategory.KeyPress += new KeyPressEventHandler(this.cmbDeducteeCode_KeyPress);
            // 
            // grpRemarks
            // 
            this.grpRemarks.BackColor = SystemColors.Control;
            this.grpRemarks.Controls.Add(this.rbnHigherRate);
            this.grpRemarks.Controls.Add(this.rbnNormal);
            this.grpRemarks.Controls.Add(this.rbnNoDeduction);
            this.grpRemarks.Controls.Add(this.rbnLowerNoDeduction);
            this.grpRemarks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpRemarks.ForeColor = Color.Black;
            this.grpRemarks.Location = new Point(6, 295);
            this.grpRemarks.Name = "grpRemarks";
            this.grpRemarks.Size = new Size(322, 67);
            this.grpRemarks.TabIndex = 166;
            this.grpRemarks.TabStop = false;
            this.grpRemarks.Text = "Remarks [324]";
            // 
            // rbnHigherRate
            // 
            this.rbnHigherRate.AutoSize = true;
            this.rbnHigherRate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbnHigherRate.ForeColor = Color.Black;
            this.rbnHigherRate.Location = new Point(166, 44);
            this.rbnHigherRate.Name = "rbnHigherRate";
            this.rbnHigherRate.Size = new Size(82, 17);
            this.rbnHigherRate.TabIndex = 4;
            this.rbnHigherRate.Text = "Higher Rate";
            this.rbnHigherRate.UseVisualStyleBackColor = true;
            this.rbnHigherRate.KeyPress += new KeyPressEventHandler(this.rbnHigherRate_KeyPress);
            // 
            // rbnNormal
            // 
            this.rbnNormal.AutoSize = true;
            this.rbnNormal.Checked = true;
            this.rbnNormal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbnNormal.Location = new Point(9, 21);
            this.rbnNormal.Name = "rbnNormal";
            this.rbnNormal.Size = new Size(58, 17);
            this.rbnNormal.TabIndex = 0;
            this.rbnNormal.TabStop = true;
            this.rbnNormal.Text = "Normal";
            this.rbnNormal.UseVisualStyleBackColor = true;
            this.rbnNormal.KeyPress += new KeyPressEventHandler(this.rbnNormal_KeyPress);
            // 
            // rbnNoDeduction
            // 
            this.rbnNoDeduction.AutoSize = true;
            this.rbnNoDeduction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbnNoDeduction.Location = new Point(166, 21);
            this.rbnNoDeduction.Name = "rbnNoDeduction";
            this.rbnNoDeduction.Size = new Size(137, 17);
            this.rbnNoDeduction.TabIndex = 1;
            this.rbnNoDeduction.Text = "No Deduction (u/s 197)";
            this.rbnNoDeduction.UseVisualStyleBackColor = true;
            this.rbnNoDeduction.KeyPress += new KeyPressEventHandler(this.rbnNoDeduction_KeyPress);
            // 
            // rbnLowerNoDeduction
            // 
            this.rbnLowerNoDeduction.AutoSize = true;
            this.rbnLowerNoDeduction.BackColor = SystemColors.Control;
            this.rbnLowerNoDeduction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbnLowerNoDeduction.Location = new Point(9, 44);
            this.rbnLowerNoDeduction.Name = "rbnLowerNoDeduction";
            this.rbnLowerNoDeduction.Size = new Size(152, 17);
            this.rbnLowerNoDeduction.TabIndex = 3;
            this.rbnLowerNoDeduction.Text = "Lower Deduction (u/s 197)";
            this.rbnLowerNoDeduction.UseVisualStyleBackColor = false;
            this.rbnLowerNoDeduction.KeyPress += new KeyPressEventHandler(this.rbnLowerNoDeduction_KeyPress);
            // 
            // label77
            // 
            this.label77.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new Point(11, 87);
            this.label77.Name = "label77";
            this.label77.Size = new Size(78, 16);
            this.label77.TabIndex = 164;
            this.label77.Text = "Category";
            // 
            // txtDeducteeTaxDeposited
            // 
            this.txtDeducteeTaxDeposited.BackColor = Color.White;
            this.txtDeducteeTaxDeposited.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeTaxDeposited.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeTaxDeposited.Location = new Point(168, 260);
            this.txtDeducteeTaxDeposited.MaxLength = 0;
            this.txtDeducteeTaxDeposited.Name = "txtDeducteeTaxDeposited";
            this.txtDeducteeTaxDeposited.Size = new Size(130, 20);
            this.txtDeducteeTaxDeposited.TabIndex = 10;
            this.txtDeducteeTaxDeposited.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeTaxDeposited.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtDeducteeTaxDeposited.KeyPress += new KeyPressEventHandler(this.txtDeducteeTaxDeposited_KeyPress);
            // 
            // label58
            // 
            this.label58.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new Point(11, 264);
            this.label58.Name = "label58";
            this.label58.Size = new Size(176, 17);
            this.label58.TabIndex = 160;
            this.label58.Text = "Tax Deposited [323]";
            // 
            // label59
            // 
            this.label59.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label59.Location = new Point(11, 239);
            this.label59.Name = "label59";
            this.label59.Size = new Size(176, 17);
            this.label59.TabIndex = 158;
            this.label59.Text = "Total [322]";
            // 
            // txtDeducteeCess
            // 
            this.txtDeducteeCess.BackColor = Color.White;
            this.txtDeducteeCess.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeCess.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeCess.Location = new Point(168, 210);
            this.txtDeducteeCess.MaxLength = 0;
            this.txtDeducteeCess.Name = "txtDeducteeCess";
            this.txtDeducteeCess.Size = new Size(130, 20);
            this.txtDeducteeCess.TabIndex = 8;
            this.txtDeducteeCess.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeCess.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtDeducteeCess.KeyPress += new KeyPressEventHandler(this.txtDeducteeCess_KeyPress);
            this.txtDeducteeCess.TextChanged += new EventHandler(this.txtDeducteeCess_TextChanged);
            // 
            // label60
            // 
            this.label60.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new Point(11, 214);
            this.label60.Name = "label60";
            this.label60.Size = new Size(176, 17);
            this.label60.TabIndex = 156;
            this.label60.Text = "Cess [321]";
            // 
            // txtDeducteeSurcharge
            // 
            this.txtDeducteeSurcharge.BackColor = Color.White;
            this.txtDeducteeSurcharge.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeSurcharge.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeSurcharge.Location = new Point(168, 185);
            this.txtDeducteeSurcharge.MaxLength = 0;
            this.txtDeducteeSurcharge.Name = "txtDeducteeSurcharge";
            this.txtDeducteeSurcharge.Size = new Size(130, 20);
            this.txtDeducteeSurcharge.TabIndex = 7;
            this.txtDeducteeSurcharge.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeSurcharge.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtDeducteeSurcharge.KeyPress += new KeyPressEventHandler(this.txtDeducteeSurcharge_KeyPress);
            this.txtDeducteeSurcharge.TextChanged += new EventHandler(this.txtDeducteeSurcharge_TextChanged);
            // 
            // label61
            // 
            this.label61.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new Point(11, 189);
            this.label61.Name = "label61";
            this.label61.Size = new Size(176, 17);
            this.label61.TabIndex = 154;
            this.label61.Text = "Surcharge [320]";
            // 
            // txtDeducteeIncometax
            // 
            this.txtDeducteeIncometax.BackColor = Color.White;
            this.txtDeducteeIncometax.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeIncometax.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeIncometax.Location = new Point(168, 160);
            this.txtDeducteeIncometax.MaxLength = 0;
            this.txtDeducteeIncometax.Name = "txtDeducteeIncometax";
            this.txtDeducteeIncometax.Size = new Size(130, 20);
            this.txtDeducteeIncometax.TabIndex = 6;
            this.txtDeducteeIncometax.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeIncometax.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtDeducteeIncometax.KeyPress += new KeyPressEventHandler(this.txtDeducteeIncometax_KeyPress);
            this.txtDeducteeIncometax.TextChanged += new EventHandler(this.txtDeducteeIncometax_TextChanged);
            // 
            // label62
            // 
            this.label62.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new Point(11, 164);
            this.label62.Name = "label62";
            this.label62.Size = new Size(176, 17);
            this.label62.TabIndex = 152;
            this.label62.Text = "Income Tax [319]";
            // 
            // txtDeducteeAmountOfPayment
            // 
            this.txtDeducteeAmountOfPayment.BackColor = Color.White;
            this.txtDeducteeAmountOfPayment.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeAmountOfPayment.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeAmountOfPayment.Location = new Point(168, 135);
            this.txtDeducteeAmountOfPayment.MaxLength = 0;
            this.txtDeducteeAmountOfPayment.Name = "txtDeducteeAmountOfPayment";
            this.txtDeducteeAmountOfPayment.Size = new Size(130, 20);
            this.txtDeducteeAmountOfPayment.TabIndex = 4;
            this.txtDeducteeAmountOfPayment.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeAmountOfPayment.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            this.txtDeducteeAmountOfPayment.KeyPress += new KeyPressEventHandler(this.txtDeducteeAmountOfPayment_KeyPress);
            // 
            // label64
            // 
            this.label64.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new Point(11, 139);
            this.label64.Name = "label64";
            this.label64.Size = new Size(176, 17);
            this.label64.TabIndex = 148;
            this.label64.Text = "Amount of Payment [318]";
            // 
            // txtDeducteePAN
            // 
            this.txtDeducteePAN.BackColor = Color.White;
            this.txtDeducteePAN.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteePAN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteePAN.Location = new Point(168, 59);
            this.txtDeducteePAN.MaxLength = 10;
            this.txtDeducteePAN.Name = "txtDeducteePAN";
            this.txtDeducteePAN.Size = new Size(90, 20);
            this.txtDeducteePAN.TabIndex = 1;
            this.txtDeducteePAN.Enter += new EventHandler(this.txtDeducteePAN_Enter);
            this.txtDeducteePAN.Leave += new EventHandler(this.txtDeducteePAN_Leave);
            this.txtDeducteePAN.KeyPress += new KeyPressEventHandler(this.txtDeducteePAN_KeyPress);
            this.txtDeducteePAN.TextChanged += new EventHandler(this.txtDeducteePAN_TextChanged);
            // 
            // label67
            // 
            this.label67.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label67.Location = new Point(11, 63);
            this.label67.Name = "label67";
            this.label67.Size = new Size(127, 17);
            this.label67.TabIndex = 142;
            this.label67.Text = "Employee PAN [315]";
            // 
            // txtDeducteeName
            // 
            this.txtDeducteeName.BackColor = Color.White;
            this.txtDeducteeName.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeName.Location = new Point(168, 34);
            this.txtDeducteeName.MaxLength = 75;
            this.txtDeducteeName.Name = "txtDeducteeName";
            this.txtDeducteeName.Size = new Size(168, 20);
            this.txtDeducteeName.TabIndex = 0;
            this.txtDeducteeName.MouseMove += new MouseEventHandler(this.txtDeducteeName_MouseMove);
            this.txtDeducteeName.Leave += new EventHandler(this.txtDeducteeName_Leave);
            this.txtDeducteeName.KeyPress += new KeyPressEventHandler(this.txtDeducteeName_KeyPress);
            this.txtDeducteeName.TextChanged += new EventHandler(this.txtDeducteeName_TextChanged);
            // 
            // label68
            // 
            this.label68.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label68.Location = new Point(11, 37);
            this.label68.Name = "label68";
            this.label68.Size = new Size(176, 17);
            this.label68.TabIndex = 140;
            this.label68.Text = "Employee Name [316]";
            // 
            // label69
            // 
            this.label69.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new Point(11, 112);
            this.label69.Name = "label69";
            this.label69.Size = new Size(145, 17);
            this.label69.TabIndex = 138;
            this.label69.Text = "Date [324]";
            // 
            // mskDeducteeDate
            // 
            this.mskDeducteeDate.BackColor = SystemColors.Window;
            this.mskDeducteeDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mskDeducteeDate.Location = new Point(168, 110);
            this.mskDeducteeDate.Mask = "00/00/0000";
            this.mskDeducteeDate.Name = "mskDeducteeDate";
            this.mskDeducteeDate.Size = new Size(87, 20);
            this.mskDeducteeDate.TabIndex = 3;
            this.mskDeducteeDate.ValidatingType = typeof(DateTime);
            this.mskDeducteeDate.KeyPress += new KeyPressEventHandler(this.mskDeducteeDate_KeyPress);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = Color.Blue;
            this.label53.Location = new Point(258, 113);
            this.label53.Name = "label53";
            this.label53.Size = new Size(77, 15);
            this.label53.TabIndex = 180;
            this.label53.Text = "DD/MM/YYYY";
            // 
            // tbpGenerateTDSReturn
            // 
            this.tbpGenerateTDSReturn.BackColor = SystemColors.Control;
            this.tbpGenerateTDSReturn.Controls.Add(this.btnPrintErrorReport);
            this.tbpGenerateTDSReturn.Controls.Add(this.grpViewErrors);
            this.tbpGenerateTDSReturn.Controls.Add(this.btnErrorViewClose);
            this.tbpGenerateTDSReturn.Location = new Point(4, 4);
            this.tbpGenerateTDSReturn.Name = "tbpGenerateTDSReturn";
            this.tbpGenerateTDSReturn.Padding = new Padding(3);
            this.tbpGenerateTDSReturn.Size = new Size(991, 437);
            this.tbpGenerateTDSReturn.TabIndex = 3;
            // 
            // btnPrintErrorReport
            // 
            this.btnPrintErrorReport.BackColor = Color.Lavender;
            this.btnPrintErrorReport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintErrorReport.ForeColor = Color.Black;
            this.btnPrintErrorReport.Location = new Point(812, 400);
            this.btnPrintErrorReport.Name = "btnPrintErrorReport";
            this.btnPrintErrorReport.Size = new Size(75, 24);
            this.btnPrintErrorReport.TabIndex = 151;
            this.btnPrintErrorReport.Text = "Print";
            this.btnPrintErrorReport.UseVisualStyleBackColor = false;
            this.btnPrintErrorReport.Click += new EventHandler(this.btnPrintErrorReport_Click);
            // 
            // grpViewErrors
            // 
            this.grpViewErrors.Controls.Add(this.wbrDisplayErrors);
            this.grpViewErrors.Location = new Point(3, 3);
            this.grpViewErrors.Name = "grpViewErrors";
            this.grpViewErrors.Size = new Size(982, 392);
            this.grpViewErrors.TabIndex = 150;
            this.grpViewErrors.TabStop = false;
            this.grpViewErrors.Visible = false;
            // 
            // wbrDisplayErrors
            // 
            this.wbrDisplayErrors.Location = new Point(3, 13);
            this.wbrDisplayErrors.MinimumSize = new Size(20, 20);
            this.wbrDisplayErrors.Name = "wbrDisplayErrors";
            this.wbrDisplayErrors.Size = new Size(972, 372);
            this.wbrDisplayErrors.TabIndex = 66;
            this.wbrDisplayErrors.Url = new Uri("", UriKind.Relative);
            // 
            // btnErrorViewClose
            // 
            this.btnErrorViewClose.BackColor = Color.Lavender;
            this.btnErrorViewClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnErrorViewClose.ForeColor = Color.Black;
            this.btnErrorViewClose.Location = new Point(888, 400);
            this.btnErrorViewClose.Name = "btnErrorViewClose";
            this.btnErrorViewClose.Size = new Size(75, 24);
            this.btnErrorViewClose.TabIndex = 149;
            this.btnErrorViewClose.Text = "Close";
            this.btnErrorViewClose.UseVisualStyleBackColor = false;
            this.btnErrorViewClose.Click += new EventHandler(this.btnErrorViewClose_Click);
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.cmbQuarter);
            this.grpMain.Controls.Add(this.label2);
            this.grpMain.Controls.Add(this.cmbFinancialYear);
            this.grpMain.Controls.Add(this.label1);
            this.grpMain.Controls.Add(this.cmbCompany);
            this.grpMain.Controls.Add(this.label5);
            this.grpMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpMain.Location = new Point(6, -3);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new Size(992, 35);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            // 
            // cmbQuarter
            // 
            this.cmbQuarter.BackColor = Color.White;
            this.cmbQuarter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQuarter.ForeColor = Color.Black;
            this.cmbQuarter.FormattingEnabled = true;
            this.cmbQuarter.Location = new Point(418, 10);
            this.cmbQuarter.Name = "cmbQuarter";
            this.cmbQuarter.Size = new Size(49, 21);
            this.cmbQuarter.TabIndex = 1;
            this.cmbQuarter.SelectedIndexChanged += new EventHandler(this.cmbMain_SelectedIndexChanged);
            this.cmbQuarter.KeyPress += new KeyPressEventHandler(this.cmbQuarter_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(321, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(89, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Select Quarter";
            // 
            // cmbFinancialYear
            // 
            this.cmbFinancialYear.BackColor = Color.White;
            this.cmbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFinancialYear.ForeColor = Color.Black;
            this.cmbFinancialYear.FormattingEnabled = true;
            this.cmbFinancialYear.Location = new Point(166, 10);
            this.cmbFinancialYear.Name = "cmbFinancialYear";
            this.cmbFinancialYear.Size = new Size(135, 21);
            this.cmbFinancialYear.TabIndex = 0;
            this.cmbFinancialYear.SelectedIndexChanged += new EventHandler(this.cmbMain_SelectedIndexChanged);
            this.cmbFinancialYear.KeyPress += new KeyPressEventHandler(this.cmbFinancialYear_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(30, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(128, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Select Financial Year";
            // 
            // cmbCompany
            // 
            this.cmbCompany.BackColor = Color.White;
            this.cmbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCompany.ForeColor = Color.Black;
            this.cmbCompany.FormattingEnabled = true;
            this.cmbCompany.Location = new Point(600, 10);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new Size(341, 21);
            this.cmbCompany.TabIndex = 2;
            this.cmbCompany.SelectedIndexChanged += new EventHandler(this.cmbMain_SelectedIndexChanged);
            this.cmbCompany.KeyPress += new KeyPressEventHandler(this.cmbCompany_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(494, 13);
            this.label5.Name = "label5";
            this.label5.Size = new Size(98, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Select Company";
            // 
            // label108
            // 
            this.label108.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label108.ForeColor = Color.FromArgb(0, 0, 192);
            this.label108.Location = new Point(6, 77);
            this.label108.Name = "label108";
            this.label108.Size = new Size(106, 14);
            this.label108.TabIndex = 33;
            this.label108.Text = "Challan No.";
            // 
            // txtChallanNoSearch
            // 
            this.txtChallanNoSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtChallanNoSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtChallanNoSearch.Location = new Point(123, 73);
            this.txtChallanNoSearch.Name = "txtChallanNoSearch";
            this.txtChallanNoSearch.Size = new Size(209, 20);
            this.txtChallanNoSearch.TabIndex = 32;
            this.txtChallanNoSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // label109
            // 
            this.label109.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label109.ForeColor = Color.FromArgb(0, 0, 192);
            this.label109.Location = new Point(6, 49);
            this.label109.Name = "label109";
            this.label109.Size = new Size(104, 15);
            this.label109.TabIndex = 31;
            this.label109.Text = "Section No.";
            // 
            // cmbSectionNoSearch
            // 
            this.cmbSectionNoSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSectionNoSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.cmbSectionNoSearch.FormattingEnabled = true;
            this.cmbSectionNoSearch.Location = new Point(123, 46);
            this.cmbSectionNoSearch.Name = "cmbSectionNoSearch";
            this.cmbSectionNoSearch.Size = new Size(209, 21);
            this.cmbSectionNoSearch.TabIndex = 30;
            this.cmbSectionNoSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // label110
            // 
            this.label110.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label110.ForeColor = Color.FromArgb(0, 0, 192);
            this.label110.Location = new Point(6, 25);
            this.label110.Name = "label110";
            this.label110.Size = new Size(100, 14);
            this.label110.TabIndex = 29;
            this.label110.Text = "Sl. No.";
            // 
            // txtSlNoSearch
            // 
            this.txtSlNoSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtSlNoSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtSlNoSearch.Location = new Point(123, 21);
            this.txtSlNoSearch.Name = "txtSlNoSearch";
            this.txtSlNoSearch.Size = new Size(75, 20);
            this.txtSlNoSearch.TabIndex = 28;
            this.txtSlNoSearch.TextAlign = HorizontalAlignment.Right;
            this.txtSlNoSearch.KeyPress += new KeyPressEventHandler(this.txtSlNoSearch_KeyPress);
            // 
            // label111
            // 
            this.label111.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label111.Location = new Point(6, 129);
            this.label111.Name = "label111";
            this.label111.Size = new Size(98, 17);
            this.label111.TabIndex = 144;
            this.label111.Text = "Deposit Date";
            // 
            // mskDepositDateSearch
            // 
            this.mskDepositDateSearch.BackColor = SystemColors.Window;
            this.mskDepositDateSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.mskDepositDateSearch.Location = new Point(123, 123);
            this.mskDepositDateSearch.Mask = "00/00/0000";
            this.mskDepositDateSearch.Name = "mskDepositDateSearch";
            this.mskDepositDateSearch.Size = new Size(87, 20);
            this.mskDepositDateSearch.TabIndex = 142;
            this.mskDepositDateSearch.ValidatingType = typeof(DateTime);
            this.mskDepositDateSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label112.ForeColor = Color.Blue;
            this.label112.Location = new Point(212, 125);
            this.label112.Name = "label112";
            this.label112.Size = new Size(85, 13);
            this.label112.TabIndex = 143;
            this.label112.Text = "(DD/MM/YYYY)";
            // 
            // label113
            // 
            this.label113.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label113.ForeColor = Color.FromArgb(0, 0, 192);
            this.label113.Location = new Point(6, 102);
            this.label113.Name = "label113";
            this.label113.Size = new Size(115, 14);
            this.label113.TabIndex = 146;
            this.label113.Text = "Trnsfr Vchr No.";
            // 
            // txtTransferVoucherNoSearch
            // 
            this.txtTransferVoucherNoSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtTransferVoucherNoSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtTransferVoucherNoSearch.Location = new Point(123, 98);
            this.txtTransferVoucherNoSearch.Name = "txtTransferVoucherNoSearch";
            this.txtTransferVoucherNoSearch.Size = new Size(209, 20);
            this.txtTransferVoucherNoSearch.TabIndex = 145;
            this.txtTransferVoucherNoSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // grpSearchDeductee
            // 
            this.grpSearchDeductee.BackColor = Color.FromArgb(224, 224, 224);
            this.grpSearchDeductee.Controls.Add(this.label114);
            this.grpSearchDeductee.Controls.Add(this.txtDeducteeNameSearch);
            this.grpSearchDeductee.Controls.Add(this.label115);
            this.grpSearchDeductee.Controls.Add(this.mskDateSearch);
            this.grpSearchDeductee.Controls.Add(this.label116);
            this.grpSearchDeductee.Controls.Add(this.label117);
            this.grpSearchDeductee.Controls.Add(this.txtPANSearch);
            this.grpSearchDeductee.Controls.Add(this.label118);
            this.grpSearchDeductee.Controls.Add(this.txtSlNoDSearch);
            this.grpSearchDeductee.Controls.Add(this.btnSearchCancelDeductee);
            this.grpSearchDeductee.Controls.Add(this.btnSearchDeductee);
            this.grpSearchDeductee.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grpSearchDeductee.ForeColor = Color.FromArgb(0, 0, 192);
            this.grpSearchDeductee.Location = new Point(656, 338);
            this.grpSearchDeductee.Name = "grpSearchDeductee";
            this.grpSearchDeductee.Size = new Size(332, 174);
            this.grpSearchDeductee.TabIndex = 53;
            this.grpSearchDeductee.TabStop = false;
            this.grpSearchDeductee.Text = "Search";
            this.grpSearchDeductee.Visible = false;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label114.ForeColor = Color.FromArgb(0, 0, 192);
            this.label114.Location = new Point(12, 79);
            this.label114.Name = "label114";
            this.label114.Size = new Size(84, 13);
            this.label114.TabIndex = 155;
            this.label114.Text = "Employee Name";
            // 
            // txtDeducteeNameSearch
            // 
            this.txtDeducteeNameSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtDeducteeNameSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtDeducteeNameSearch.Location = new Point(111, 75);
            this.txtDeducteeNameSearch.Name = "txtDeducteeNameSearch";
            this.txtDeducteeNameSearch.Size = new Size(209, 20);
            this.txtDeducteeNameSearch.TabIndex = 154;
            this.txtDeducteeNameSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // label115
            // 
            this.label115.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label115.Location = new Point(12, 106);
            this.label115.Name = "label115";
            this.label115.Size = new Size(98, 17);
            this.label115.TabIndex = 153;
            this.label115.Text = "Date";
            // 
            // mskDateSearch
            // 
            this.mskDateSearch.BackColor = SystemColors.Window;
            this.mskDateSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.mskDateSearch.Location = new Point(111, 100);
            this.mskDateSearch.Mask = "00/00/0000";
            this.mskDateSearch.Name = "mskDateSearch";
            this.mskDateSearch.Size = new Size(87, 20);
            this.mskDateSearch.TabIndex = 151;
            this.mskDateSearch.ValidatingType = typeof(DateTime);
            this.mskDateSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label116.ForeColor = Color.Blue;
            this.label116.Location = new Point(200, 102);
            this.label116.Name = "label116";
            this.label116.Size = new Size(85, 13);
            this.label116.TabIndex = 152;
            this.label116.Text = "(DD/MM/YYYY)";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label117.ForeColor = Color.FromArgb(0, 0, 192);
            this.label117.Location = new Point(12, 54);
            this.label117.Name = "label117";
            this.label117.Size = new Size(29, 13);
            this.label117.TabIndex = 150;
            this.label117.Text = "PAN";
            // 
            // txtPANSearch
            // 
            this.txtPANSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtPANSearch.CharacterCasing = CharacterCasing.Upper;
            this.txtPANSearch.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtPANSearch.Location = new Point(111, 50);
            this.txtPANSearch.MaxLength = 10;
            this.txtPANSearch.Name = "txtPANSearch";
            this.txtPANSearch.Size = new Size(130, 20);
            this.txtPANSearch.TabIndex = 149;
            this.txtPANSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label118.ForeColor = Color.FromArgb(0, 0, 192);
            this.label118.Location = new Point(12, 29);
            this.label118.Name = "label118";
            this.label118.Size = new Size(39, 13);
            this.label118.TabIndex = 148;
            this.label118.Text = "Sl. No.";
            // 
            // txtSlNoDSearch
            // 
            this.txtSlNoDSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtSlNoDSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSlNoDSearch.Location = new Point(111, 25);
            this.txtSlNoDSearch.Name = "txtSlNoDSearch";
            this.txtSlNoDSearch.Size = new Size(75, 20);
            this.txtSlNoDSearch.TabIndex = 147;
            this.txtSlNoDSearch.TextAlign = HorizontalAlignment.Right;
            this.txtSlNoDSearch.KeyPress += new KeyPressEventHandler(this.Searching_KeyPress);
            // 
            // btnSearchCancelDeductee
            // 
            this.btnSearchCancelDeductee.BackColor = Color.FromArgb(192, 192, 255);
            this.btnSearchCancelDeductee.Cursor = Cursors.Hand;
            this.btnSearchCancelDeductee.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchCancelDeductee.ForeColor = Color.FromArgb(0, 0, 64);
            this.btnSearchCancelDeductee.ImeMode = ImeMode.NoControl;
            this.btnSearchCancelDeductee.Location = new Point(248, 136);
            this.btnSearchCancelDeductee.Name = "btnSearchCancelDeductee";
            this.btnSearchCancelDeductee.Size = new Size(70, 23);
            this.btnSearchCancelDeductee.TabIndex = 11;
            this.btnSearchCancelDeductee.Text = "&Cancel";
            this.btnSearchCancelDeductee.UseVisualStyleBackColor = false;
            this.btnSearchCancelDeductee.Click += new EventHandler(this.BtnSearchCancel_Click);
            this.btnSearchCancelDeductee.KeyPress += new KeyPressEventHandler(this.BtnSearchCancel_KeyPress);
            // 
            // btnSearchDeductee
            // 
            this.btnSearchDeductee.BackColor = Color.FromArgb(192, 192, 255);
            this.btnSearchDeductee.Cursor = Cursors.Hand;
            this.btnSearchDeductee.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchDeductee.ForeColor = Color.FromArgb(0, 0, 64);
            this.btnSearchDeductee.ImeMode = ImeMode.NoControl;
            this.btnSearchDeductee.Location = new Point(177, 136);
            this.btnSearchDeductee.Name = "btnSearchDeductee";
            this.btnSearchDeductee.Size = new Size(70, 23);
            this.btnSearchDeductee.TabIndex = 10;
            this.btnSearchDeductee.Text = "&OK";
            this.btnSearchDeductee.UseVisualStyleBackColor = false;
            this.btnSearchDeductee.Click += new EventHandler(this.BtnSearchOK_Click);
            this.btnSearchDeductee.KeyPress += new KeyPressEventHandler(this.BtnSearchOK_KeyPress);
            // 
            // btnChallanDeducteeEntry
            // 
            this.btnChallanDeducteeEntry.BackColor = Color.FromArgb(192, 192, 255);
            this.btnChallanDeducteeEntry.Cursor = Cursors.Hand;
            this.btnChallanDeducteeEntry.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnChallanDeducteeEntry.ForeColor = Color.FromArgb(0, 0, 64);
            this.btnChallanDeducteeEntry.Location = new Point(748, 17);
            this.btnChallanDeducteeEntry.Name = "btnChallanDeducteeEntry";
            this.btnChallanDeducteeEntry.Size = new Size(170, 22);
            this.btnChallanDeducteeEntry.TabIndex = 10;
            this.btnChallanDeducteeEntry.Text = "Challan && Employee Entry";
            this.btnChallanDeducteeEntry.UseVisualStyleBackColor = false;
            this.btnChallanDeducteeEntry.Visible = false;
            this.btnChallanDeducteeEntry.Click += new EventHandler(this.btnChallanDeducteeEntry_Click);
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = Color.Black;
            this.pnlLine.Location = new Point(5, 44);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new Size(995, 1);
            this.pnlLine.TabIndex = 55;
            // 
            // lblMsgDisplay
            // 
            this.lblMsgDisplay.AutoSize = true;
            this.lblMsgDisplay.BackColor = SystemColors.Control;
            this.lblMsgDisplay.Font = new Font("Courier New", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgDisplay.ForeColor = Color.Red;
            this.lblMsgDisplay.Location = new Point(356, 48);
            this.lblMsgDisplay.Name = "lblMsgDisplay";
            this.lblMsgDisplay.Size = new Size(0, 16);
            this.lblMsgDisplay.TabIndex = 167;
            this.lblMsgDisplay.TextAlign = ContentAlignment.TopCenter;
            this.lblMsgDisplay.Visible = false;
            // 
            // tmrShowValidationStatus
            // 
            this.tmrShowValidationStatus.Interval = 5000;
            this.tmrShowValidationStatus.Tick += new EventHandler(this.tmrShowValidationStatus_Tick);
            // 
            // btnSalaryDetail
            // 
            this.btnSalaryDetail.BackColor = Color.Lavender;
            this.btnSalaryDetail.Cursor = Cursors.Hand;
            this.btnSalaryDetail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSalaryDetail.ForeColor = Color.FromArgb(0, 0, 64);
            this.btnSalaryDetail.Location = new Point(394, 64);
            this.btnSalaryDetail.Name = "btnSalaryDetail";
            this.btnSalaryDetail.Size = new Size(215, 33);
            this.btnSalaryDetail.TabIndex = 168;
            this.btnSalaryDetail.Text = "Salary &Detail";
            this.btnSalaryDetail.UseVisualStyleBackColor = false;
            this.btnSalaryDetail.Visible = false;
            this.btnSalaryDetail.Click += new EventHandler(this.btnSalaryDetails_Click);
            // 
            // TrnForm24Q
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(1028, 672);
            this.Controls.Add(this.grpSearchDeductee);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "TrnForm24Q";
            this.Text = " ";
            this.Load += new EventHandler(this.TrnForm26Q_Load);
            this.Controls.SetChildIndex(this.pnlControls, 0);
            this.Controls.SetChildIndex(this.lblMode, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.lblSearchMode, 0);
            this.Controls.SetChildIndex(this.ViewGrid, 0);
            this.Controls.SetChildIndex(this.grpSort, 0);
            this.Controls.SetChildIndex(this.grpSearch, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.grpButton, 0);
            this.Controls.SetChildIndex(this.grpSearchDeductee, 0);
            this.grpSort.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.grpButton.ResumeLayout(false);
            this.grpButton.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            this.tbcCompany.ResumeLayout(false);
            this.tbpBasicInformation.ResumeLayout(false);
            this.grpReturnFilingStatus.ResumeLayout(false);
            this.grpReturnFilingStatus.PerformLayout();
            this.grpInsertCompanyInfo.ResumeLayout(false);
            this.grpInsertCompanyInfo.PerformLayout();
            this.grpGenerateReturns.ResumeLayout(false);
            this.grpGenerateReturns.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpStep1.ResumeLayout(false);
            this.grpStep1.PerformLayout();
            this.grpLastGenerationStatus.ResumeLayout(false);
            this.grpControlSummary.ResumeLayout(false);
            this.grpControlSummary.PerformLayout();
            this.grpAddressChange.ResumeLayout(false);
            this.grpAddressChange.PerformLayout();
            this.grpNILReturn.ResumeLayout(false);
            this.grpNILReturn.PerformLayout();
            this.grpResponsiblePerson.ResumeLayout(false);
            this.grpResponsiblePerson.PerformLayout();
            this.grpCompanyName.ResumeLayout(false);
            this.grpCompanyName.PerformLayout();
            this.grpGovtDeductors.ResumeLayout(false);
            this.grpGovtDeductors.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            this.grpBasicInformation.ResumeLayout(false);
            this.grpBasicInformation.PerformLayout();
            this.tbpChallanDetails.ResumeLayout(false);
            this.pnlChallanDisplay.ResumeLayout(false);
            this.pnlChallanDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewChallan)).EndInit();
            this.pnlChallanEntry.ResumeLayout(false);
            this.pnlChallanEntry.PerformLayout();
            this.tbpDeducteeDetails.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewDeductee)).EndInit();
            this.pnlChallanDetails.ResumeLayout(false);
            this.pnlChallanDetails.PerformLayout();
            this.pnlDeducteeEntry.ResumeLayout(false);
            this.pnlDeducteeEntry.PerformLayout();
            this.grpRemarks.ResumeLayout(false);
            this.grpRemarks.PerformLayout();
            this.tbpGenerateTDSReturn.ResumeLayout(false);
            this.grpViewErrors.ResumeLayout(false);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.grpSearchDeductee.ResumeLayout(false);
            this.grpSearchDeductee.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
