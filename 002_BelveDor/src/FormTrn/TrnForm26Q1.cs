/*
 * Drives a data-entry form for one quarterly tax deduction return, chosen by financial year,
 * quarter and company, with tabs for basic information, challans, deductees and return generation.
 * Picking all three lists runs cmbMain_SelectedIndexChanged, which looks up the return's
 * basic-information id in lngBasicInfoID, loads its details and sets which groups and buttons are
 * usable. The text of lblMode and lblSearchMode is the form's state: the toolbar handlers branch
 * on those strings, so a button does different work on each tab. BtnCancel doubles as "Generate
 * Returns" on the basic-information view, and BtnSort starts a new challan or deductee entry.
 */
namespace BelveDor.FormTrn
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	public partial class TrnForm26Q1 : BelveDor.FormGen.GenForm
	{
		#region Auto Generated Declarations
		#region Controls

		/// <summary>
		/// Its tab pages are not fixed: BtnCancel_Click adds the basic-information page back and
		/// removes the challan page when it returns to the basic view.
		/// </summary>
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
		/// <summary>
		/// Grid of challans for the open return; in challan mode the Edit button opens the selected
		/// row through this grid's double-click handler.
		/// </summary>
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
		private System.Windows.Forms.TextBox txtDeducteeRate;
		private System.Windows.Forms.Label label63;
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
		/// <summary>
		/// Grid of deductees for the open challan; in deductee mode the Edit button reuses this
		/// grid's double-click handler.
		/// </summary>
		private DGControl.DGControl dgcViewDeductee;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.GroupBox grpRemarks;
		private System.Windows.Forms.RadioButton rbnNormal;
		private System.Windows.Forms.RadioButton rbnTransporter;
		private System.Windows.Forms.RadioButton rbnNoDeduction;
		private System.Windows.Forms.RadioButton rbnLowerNoDeduction;
		private System.Windows.Forms.ComboBox cmbDeducteeCode;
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
		/// <summary>
		/// When ticked, the challan and deductee entry button stays disabled when the basic
		/// information is unlocked for editing.
		/// </summary>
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
		/// <summary>
		/// These are Labels despite the txt and msk prefixes, so their values are display-only;
		/// BtnSort_Click writes the next serial numbers into txtChallanSrlNo and txtDeducteeSrlNo.
		/// </summary>
		private System.Windows.Forms.Label txtViewChallanDetailsSrlNo;
		private System.Windows.Forms.Label txtViewChallanDetailsChallanNo;
		private System.Windows.Forms.Label mskViewChallanDetailsDate;
		private System.Windows.Forms.Label txtViewChallanDetailsSection;
		private System.Windows.Forms.Label txtChallanSrlNo;
		private System.Windows.Forms.Label txtTotalTax;
		private System.Windows.Forms.Label txtDeducteeSrlNo;
		private System.Windows.Forms.Label lblDisplayRate;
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
		private System.Windows.Forms.RadioButton rbnThresholdLimit;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor

		public TrnForm26Q1()
		{
			// Builds every control declared above; it must run before any handler touches them.
			InitializeComponent();
		}
		#endregion
		#endregion

		#region Common Area

		/// <summary>
		/// Each form instance owns its own service objects; dmlService is disposed by BtnExit_Click
		/// before the form closes.
		/// </summary>
		BelveDor.Classes.DMLService dmlService = new BelveDor.Classes.DMLService();
		BelveDor.Classes.CommonService cmnService = new BelveDor.Classes.CommonService();
		BelveDor.Classes.DateService dtService = new BelveDor.Classes.DateService();
		/// <summary>
		/// Supplies the basic-information id for a year, quarter, company and form, and the next
		/// challan serial number.
		/// </summary>
		BelveDor.Classes.BelveDor TdsMan = new BelveDor.Classes.BelveDor();

		System.Data.DataSet dsetGridClone = new System.Data.DataSet();
		System.Data.DataSet dsetChallanGridClone = new System.Data.DataSet();
		System.Data.DataSet dsetChallanDetailsGridClone = new System.Data.DataSet();

		BelveDor.FormRpt.RptDialog rptDialog = new BelveDor.FormRpt.RptDialog();

		JAYA.VB.JVBCommon mainVB = new JAYA.VB.JVBCommon();

		long lngSearchId = 0;

		string strSQL;
		string strQuery;
		string strOrderBy;

		string strCheckFields;
		string strTempMode;
		string strSQLGridViewTabPages;

		/// <summary>
		/// Set by cmbMain_SelectedIndexChanged for the current selection; keys the detail load, the
		/// enability checks and the challan serial number.
		/// </summary>
		long lngBasicInfoID;
		/// <summary>
		/// Scopes the deductee serial-number lookup in BtnSort_Click to the open challan.
		/// </summary>
		long lngChallanID;
		long lngDeducteeDetailID;
		long lngDeducteeID;

		string strSQLShowHelpDeductee;
		bool blnShowHelp = true;
		string strSQLShowHelpPAN;
		bool blnShowPANHelp = true;
		System.Data.IDataReader drdShowDeducteePAN = null;
		ToolTip tllTip = new ToolTip();

		string strStateCode;
		string strRPStateCode;
		string strDStateCode;
		string strMinistryCode;
		string[,] strArray;
		string[,] strMatrix = null;
		string strBatFile = "";
		string strFVUFile = "";
		string strCSIDownloadFilePath = "";

		bool blnChkChanged = true;
		bool blnSectionDisplay = true;
		/// <summary>
		/// Used both in the Exit caption and as the form key when the return record is looked up,
		/// so changing it changes which records open. The menu sets T_pFormNo (26Q, 27Q or 27EQ)
		/// before it opens the form.
		/// </summary>
		string strFormNo = BelveDor.Classes.BelveDor.T_pFormNo;
		string newOutputFileName = "";
		#endregion

		#region Common Functions

		private void TrnForm26Q_Load(object sender, System.EventArgs e)
		{

			// Any exception during loading is shown to the user as a message, leaving the form as
			// far as it got.
			try
			{
				lblMode.Text = "View Mode";
				cmnService.J_StatusButton(this, lblMode.Text);
				BtnExit.Text = "E&xit from "+strFormNo;
				lblTitle.Text = "Form " + strFormNo;
				// Reuses the Add handler to set the toolbar; it sets lblSearchMode to "General
				// Mode", so the next line must follow it, or BtnCancel_Click would never take its
				// basic-information branch.
				BtnAdd_Click(sender, e);
				lblSearchMode.Text = "Basic Information";

				// The tabs stay disabled until a complete year, quarter and company selection
				// loads successfully in cmbMain_SelectedIndexChanged.
				tbcCompany.Enabled = false;

				strSQL = " SELECT ASST_ID, "
					+ " FA_YEAR "
					+ " FROM   MST_ASSESSMENT "
					+ " WHERE  VISIBILITY_FLAG = 0 "
					+ " ORDER BY ASST_ID DESC";

				// If the year list cannot be filled, loading stops here and the quarter and
				// company lists stay empty.
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, BelveDor.Classes.J_ComboBoxSelectedIndex.YES)) return;

				// Quarters come from a fixed list, so cmbQuarter.Text is always one of these four
				// or empty.
				dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbQuarter, 1);

				strSQL = " SELECT COMPANY_ID, "
					+ " COMPANY_NAME "
					+ " FROM   MST_COMPANY "
					+ " ORDER BY COMPANY_NAME";

				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCompany)) return;

				// BtnAdd_Click put focus on the year list; this moves it to the company list last.
				cmbCompany.Select();
			}
			catch (System.Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
			}
		}

		private void BtnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				// J_StatusButton is given "Add Mode" to set the button layout, then the label is
				// put back to "View Mode", so the buttons follow the add layout while the label
				// reads View Mode.
				lblMode.Text = "Add Mode";
				cmnService.J_StatusButton(this, lblMode.Text);
				lblMode.Text = "View Mode";

				lblSearchMode.Text = "General Mode";
				lblMode.ForeColor = System.Drawing.Color.Yellow;

				// Save and Cancel stay disabled until a return is open; Exit is the only action
				// left enabled here.
				BtnSave.Enabled = false;
				BtnSave.BackColor = Color.LightGray;

				BtnCancel.Enabled = false;
				BtnCancel.BackColor = Color.LightGray;

				BtnExit.Enabled = true;
				BtnExit.BackColor = Color.Lavender;

				// Clears the field-check text so no earlier check carries into the new session.
				strCheckFields = "";
				cmbFinancialYear.Select();
			}
			catch (System.Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
			}
		}

		private void BtnEdit_Click(object sender, System.EventArgs e)
		{
			// Edit only acts on the challan and deductee tabs, by reusing the grid double-click
			// handlers; in any other mode it does nothing.
			if (lblSearchMode.Text == "Challan Details")
			{
				dgcViewChallan_DoubleClick(sender, e);
			}
			else if (lblSearchMode.Text == "Deductee Details")
			{
				dgcViewDeductee_DoubleClick(sender, e);
			}
		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// Every insert, update and delete goes through this one routine, which decides the
			// action itself.
			Insert_Update_Delete_Data();
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// On the basic-information view this button carries the caption "Generate Returns"
				// set by cmbMain_SelectedIndexChanged, so it generates instead of cancelling.
				if (lblSearchMode.Text == "Basic Information")
				{
					// For version type 1, a Q4 return cannot be generated; the user sees the
					// version message and generation is skipped.
					if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
					{
						if (cmbQuarter.Text == "Q4")
						{
							cmnService.J_UserMessage(BelveDor.Classes.BelveDor.T_pVersionTypeMessage);
							return;
						}
					}
					btnGenerateReturns_Click(sender, e);
				}
				else
				{
					// From the challan or deductee tabs, Cancel returns to the basic-information
					// view and locks the entry toolbar.
					lblMode.Text = "View Mode";
					lblMode.ForeColor = System.Drawing.Color.Yellow;
					lblSearchMode.Text = "Basic Information";
					tbcCompany.TabPages.Add(tbpBasicInformation);
					tbcCompany.TabPages.Remove(tbpChallanDetails);
					tbcCompany.SelectTab(tbpBasicInformation);
					// Re-runs the full selection load for the same year, quarter and company, so
					// the details, summary and status are read again after entries made on the
					// other tabs.
					cmbMain_SelectedIndexChanged(sender, e);

					BtnSave.Enabled = false;
					BtnSave.BackColor = Color.LightGray;

					// The doubled ampersand shows one literal "&" in the caption instead of
					// marking a keyboard mnemonic.
					btnChallanDeducteeEntry.Text = "Challan && Deductee Entry";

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
					// Re-enables the year, quarter and company lists so another return can be
					// chosen.
					grpMain.Enabled = true;
				}
			}
			catch (System.Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
			}
		}
		private void BtnSort_Click(object sender, System.EventArgs e)
		{
			try
			{
				// On the challan and deductee tabs Sort starts a new entry rather than sorting.
				if (lblSearchMode.Text == "Challan Details")
				{
					// Coming out of Edit Mode, the entry, Edit and Delete buttons are turned back
					// on before the form switches to Add Mode.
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
					lblMode.ForeColor = System.Drawing.Color.GreenYellow;

					ClearControls();

					// A new challan hides the interest and others allocation fields, and Remarks
					// moves up into the space they free.
					lblInterestAllocated.Visible = false;
					txtInterestAllocated.Visible = false;

					lblOthersAllocated.Visible = false;
					txtOthersAllocated.Visible = false;

					lblRemarks.Location = new System.Drawing.Point(14, 334);
					txtRemarks.Location = new System.Drawing.Point(74, 331);

					BackgroundColorChangeChallan(lblMode.Text);
					// The next challan serial number comes from TdsMan for the open return, so
					// numbering is per return.
					txtChallanSrlNo.Text = System.Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, BelveDor.Classes.T_SRL_NO.CHALLAN));
					cmbSection.Select();

					BtnSearch.Enabled = true;
					BtnSearch.BackColor = Color.Lavender;
					BtnRefresh.Enabled = true;
					BtnRefresh.BackColor = Color.Lavender;
				}
				else if (lblSearchMode.Text == "Deductee Details")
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
					lblMode.ForeColor = System.Drawing.Color.GreenYellow;

					ClearControls();

					BackgroundColorChangeDeductee(lblMode.Text);
					// The next deductee number is the highest SL_NO under the open challan plus
					// one; with a highest value of 4 the new deductee gets 5.
					txtDeducteeSrlNo.Text = System.Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

					BtnSearch.Enabled = true;
					BtnSearch.BackColor = Color.Lavender;
					BtnRefresh.Enabled = true;
					BtnRefresh.BackColor = Color.Lavender;
				}
				else if (lblSearchMode.Text == "Basic Information")
				{
					// On the basic view Sort unlocks the basic information, NIL-return and
					// address-change groups for editing.
					grpMain.Enabled = true;
					grpNILReturn.Enabled = true;
					grpAddressChange.Enabled = true;
					// A NIL return has no challans or deductees, so the entry button is enabled
					// only when NIL return is unticked.
					if (!chkNILReturn.Checked)
					{
						btnChallanDeducteeEntry.Enabled = true;
						btnChallanDeducteeEntry.BackColor = Color.Lavender;
					}

					BtnCancel.Enabled = true;

					BtnCancel.BackColor = Color.Lavender;
					// Generation groups are hidden while editing, and Sort disables itself so the
					// unlock is not applied twice.
					grpGenerateReturns.Visible = false;
					grpLastGenerationStatus.Visible = false;

					BtnSort.Enabled = false;
					BtnSort.BackColor = Color.LightGray;
				}
			}
			catch (System.Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
			}
		}
		private void BtnExit_Click(object sender, System.EventArgs e)
		{
			// The data service is disposed before the form closes and disposes itself.
			dmlService.Dispose();
			this.Close();
			this.Dispose();
		}
		#endregion

		#region User Defined Functions

		/// <summary>
		/// Shared handler for the year, quarter and company lists. Each incomplete selection clears
		/// and hides the tabs and summaries. This covers year or company index 0 or below, or an
		/// empty quarter. A return only opens when all three are set.
		/// </summary>
		private void cmbMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The three guard branches run the same reset; the first check that fails wins, so a
			// year at index 0 stops here before the company or quarter is looked at.
			if (cmbFinancialYear.SelectedIndex <= 0)
			{
				ClearControls();
				tbcCompany.Visible = false;

				ControlSummaryVisible(false, false, false, false, false, false, false);
				ReturnFilingStatusVisible(false, false, false, false, false, false);
				BtnCancel.Visible = false;
				btnChallanDeducteeEntry.Visible = false;
			}
			else if (cmbCompany.SelectedIndex <= 0)
			{
				ClearControls();
				tbcCompany.Visible = false;

				ControlSummaryVisible(false, false, false, false, false, false, false);
				ReturnFilingStatusVisible(false, false, false, false, false, false);
				BtnCancel.Visible = false;
				btnChallanDeducteeEntry.Visible = false;
			}
			else if (cmbQuarter.Text == "")
			{
				ClearControls();
				tbcCompany.Visible = false;

				ControlSummaryVisible(false, false, false, false, false, false, false);
				ReturnFilingStatusVisible(false, false, false, false, false, false);
				BtnCancel.Visible = false;
				btnChallanDeducteeEntry.Visible = false;
			}
			else
			{
				// Clearing happens before the lookups, so it runs whether or not the detail load
				// below succeeds.
				ClearControls();
				// The company's group goes with its company info and the deductees created here.
				BelveDor.Classes.BelveDor.T_pGroupId = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(ItemData(cmbCompany)), "SELECT GROUP_ID FROM MST_COMPANY WHERE COMPANY_ID = ?"));

				// Each list item carries a numeric id as item data; GetItemData reads it for the
				// selected index, and it passes through double into an int, so item data 7 becomes
				// 7.0 and then 7. The quarter goes by its text, and strFormNo picks the form.
				lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand,
					System.Convert.ToInt32(Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(
						Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))),
						cmbQuarter.Text,
					System.Convert.ToInt32(Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(
					Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex))), strFormNo);

				// The company id is read again the same way; when LoadBasicDetails returns false
				// the method returns, the tabs are not shown, and none of the enability checks
				// below run.
				if (LoadBasicDetails(System.Convert.ToInt32(Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex))), lngBasicInfoID))
				{
					tbcCompany.Enabled = true;
					tbcCompany.Visible = true;
					BtnCancel.Visible = true;
					BtnCancel.Text = "Generate Returns";
					btnChallanDeducteeEntry.Visible = true;
				}
				else return;

				// These checks run only after a successful load, and each is keyed by the same
				// basic-information id.
				EnabilityNILReturn(lngBasicInfoID);
				EnabilityAddressChange(lngBasicInfoID);
				EnabilityReturnFilingStatus(lngBasicInfoID);
				ControlSummaryBasicInfo(lngBasicInfoID);
				EnabilityGrpButtons(lngBasicInfoID);
			}
		}

		private void cmbFinancialYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is Enter; sending Tab moves focus to the next control in tab order, so
			// Enter steps through the selection lists.
			if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
		}

		private void cmbQuarter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same Enter-to-Tab step as for the year list.
			if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
		}

		private void cmbCompany_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same Enter-to-Tab step as for the year list.
			if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
		}
		#endregion

	}
}
