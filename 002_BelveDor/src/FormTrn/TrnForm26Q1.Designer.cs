namespace BelveDor.FormTrn
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	public partial class TrnForm26Q1 : BelveDor.FormGen.GenForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Places a control in its parent at the given bounds, with its caption when one is given.
		/// TabIndex follows the order of placing, so Enter (sent on as Tab by the key handlers)
		/// walks the fields in the order they are placed below.
		/// </summary>
		private static T Put<T>(Control parent, T ctl, int x, int y, int w, int h, string text) where T : Control
		{
			ctl.SetBounds(x, y, w, h);
			if (text != null) ctl.Text = text;
			ctl.TabIndex = parent.Controls.Count;
			parent.Controls.Add(ctl);
			return ctl;
		}

		/// <summary>
		/// A caption ending at x + w, right-aligned like the captions beside the entry boxes.
		/// </summary>
		private static Label Cap(Control parent, Label lbl, int x, int y, int w, string text)
		{
			Put(parent, lbl, x, y, w, 15, text).TextAlign = ContentAlignment.TopRight;
			return lbl;
		}

		/// <summary>
		/// Read-only values are labels drawn as boxes; code writes their Text.
		/// </summary>
		private static Label Box(Control parent, Label lbl, int x, int y, int w, ContentAlignment align)
		{
			Put(parent, lbl, x, y, w, 20, null);
			lbl.BackColor = SystemColors.Info;
			lbl.BorderStyle = BorderStyle.FixedSingle;
			lbl.TextAlign = align;
			return lbl;
		}

		/// <summary>
		/// An upper-case entry box; right-aligned for amounts.
		/// </summary>
		private static TextBox Txt(Control parent, TextBox txt, int x, int y, int w, int maxLength, bool amount)
		{
			Put(parent, txt, x, y, w, 20, null);
			txt.CharacterCasing = CharacterCasing.Upper;
			if (maxLength > 0) txt.MaxLength = maxLength;
			if (amount) txt.TextAlign = HorizontalAlignment.Right;
			return txt;
		}

		/// <summary>
		/// Holders whose Text is set and read only from code; they are never shown.
		/// </summary>
		private static void Hidden(Control parent, params Control[] ctls)
		{
			foreach (Control ctl in ctls)
			{
				Put(parent, ctl, 0, 0, 5, 20, null).Visible = false;
			}
		}

		private static MaskedTextBox Date(Control parent, MaskedTextBox msk, int x, int y)
		{
			Put(parent, msk, x, y, 87, 20, null).Mask = "00/00/0000";
			msk.ValidatingType = typeof(DateTime);
			return msk;
		}

		/// <summary>
		/// Creates the form's own controls. The GenForm controls (buttons, search group, panels)
		/// already exist; they are only moved, relabelled and wired here, as in Form 24Q: BtnSort
		/// carries "&amp;Cancel" and BtnCancel is the hidden "Generate Returns" button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Font fntBold = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			Font fntCourier = new Font("Courier New", 9.75F);
			this.SuspendLayout();

			#region GenForm controls
			this.grpSort.Location = new Point(455, 649);
			this.BtnAdd.SetBounds(7, 16, 21, 23);
			this.BtnAdd.Visible = false;
			this.BtnPrint.SetBounds(31, 16, 14, 23);
			this.BtnSave.Location = new Point(76, 16);
			this.BtnSort.SetBounds(160, 16, 83, 23);
			this.BtnSort.Text = "&Cancel";
			this.BtnSort.Visible = true;
			this.BtnEdit.Location = new Point(359, 16);
			this.BtnSearch.Location = new Point(443, 16);
			this.BtnRefresh.Location = new Point(527, 16);
			this.BtnDelete.Location = new Point(615, 16);
			this.BtnExit.SetBounds(32, 64, 215, 33);
			this.BtnCancel.SetBounds(748, 63, 215, 33);
			this.BtnCancel.Text = "Generate Returns";
			this.BtnCancel.Visible = false;
			this.pnlFooter.Location = new Point(9, 517);
			this.grpButton.SetBounds(9, 520, 1002, 111);
			this.pnlControls.Size = new Size(1003, 594);
			this.ViewGrid.SetBounds(2, 597, 19, 10);
			this.grpSearch.SetBounds(650, 315, 338, 200);
			this.BtnSearchOK.Location = new Point(178, 163);
			this.BtnSearchCancel.Location = new Point(249, 163);

			this.BtnAdd.Click += this.BtnAdd_Click;
			this.BtnSave.Click += this.BtnSave_Click;
			this.BtnSort.Click += this.BtnSort_Click;
			this.BtnEdit.Click += this.BtnEdit_Click;
			this.BtnSearch.Click += this.BtnSearch_Click;
			this.BtnRefresh.Click += this.BtnRefresh_Click;
			this.BtnDelete.Click += this.BtnDelete_Click;
			this.BtnExit.Click += this.BtnExit_Click;
			this.BtnCancel.Click += this.BtnCancel_Click;
			this.BtnSearchOK.Click += this.BtnSearchOK_Click;
			this.BtnSearchCancel.Click += this.BtnSearchCancel_Click;

			this.btnChallanDeducteeEntry = Put(this.grpButton, new Button(), 748, 17, 170, 22, "Challan && Deductee Entry");
			this.btnChallanDeducteeEntry.BackColor = Color.FromArgb(192, 192, 255);
			this.btnChallanDeducteeEntry.Visible = false;
			this.btnChallanDeducteeEntry.Click += this.btnChallanDeducteeEntry_Click;
			this.pnlLine = Put(this.grpButton, new Panel(), 5, 44, 995, 1, null);
			this.pnlLine.BackColor = Color.Black;
			this.lblMsgDisplay = Put(this.grpButton, new Label(), 356, 48, 0, 16, null);
			this.lblMsgDisplay.AutoSize = true;
			this.lblMsgDisplay.Font = new Font("Courier New", 9F, FontStyle.Bold);
			this.lblMsgDisplay.ForeColor = Color.Red;
			this.lblMsgDisplay.Visible = false;
			foreach (Control ctl in new Control[] { this.btnChallanDeducteeEntry, this.pnlLine, this.lblMsgDisplay }) ctl.BringToFront();
			#endregion

			#region Year, quarter and company
			this.grpMain = Put(this.pnlControls, new GroupBox(), 6, -3, 992, 35, null);
			this.grpMain.Font = fntBold;
			this.label1 = Put(this.grpMain, new Label(), 30, 13, 130, 15, "Select Financial Year");
			this.cmbFinancialYear = Put(this.grpMain, new ComboBox(), 166, 10, 135, 21, null);
			this.label2 = Put(this.grpMain, new Label(), 321, 13, 92, 15, "Select Quarter");
			this.cmbQuarter = Put(this.grpMain, new ComboBox(), 418, 10, 49, 21, null);
			this.label5 = Put(this.grpMain, new Label(), 494, 13, 100, 15, "Select Company");
			this.cmbCompany = Put(this.grpMain, new ComboBox(), 600, 10, 341, 21, null);
			foreach (ComboBox cmb in new ComboBox[] { this.cmbFinancialYear, this.cmbQuarter, this.cmbCompany })
			{
				cmb.DropDownStyle = ComboBoxStyle.DropDownList;
				cmb.SelectedIndexChanged += this.cmbMain_SelectedIndexChanged;
			}
			this.cmbFinancialYear.KeyPress += this.cmbFinancialYear_KeyPress;
			this.cmbQuarter.KeyPress += this.cmbQuarter_KeyPress;
			this.cmbCompany.KeyPress += this.cmbCompany_KeyPress;

			this.tbcCompany = Put(this.pnlControls, new TabControl(), 3, 34, 999, 463, null);
			this.tbcCompany.Alignment = TabAlignment.Bottom;
			this.tbcCompany.Multiline = true;
			this.tbpBasicInformation = Put(this.tbcCompany, new TabPage(), 4, 4, 991, 437, "Basic Information");
			this.tbpChallanDetails = Put(this.tbcCompany, new TabPage(), 4, 4, 991, 437, "Challan Details");
			this.tbpDeducteeDetails = Put(this.tbcCompany, new TabPage(), 4, 4, 991, 437, "Deductee Details");
			this.tbpGenerateTDSReturn = Put(this.tbcCompany, new TabPage(), 4, 4, 991, 437, "Generate TDS Return");
			// Mono leaves a page hidden when it takes the selected place because the selected page
			// before it was removed (BtnCancel_Click adds the basic page, then removes the challan page).
			this.tbcCompany.ControlRemoved += delegate
			{
				if (this.tbcCompany.SelectedIndex >= 0 && this.tbcCompany.SelectedIndex < this.tbcCompany.TabCount) this.tbcCompany.SelectedTab.Show();
			};
			#endregion

			#region Basic information
			Control tbp = this.tbpBasicInformation;
			this.grpCompanyName = Put(tbp, new GroupBox(), 8, 10, 616, 155, "Company Info");
			this.label78 = Cap(this.grpCompanyName, new Label(), 20, 27, 104, "TAN");
			this.txtTAN = Box(this.grpCompanyName, new Label(), 130, 24, 123, ContentAlignment.MiddleLeft);
			this.label79 = Cap(this.grpCompanyName, new Label(), 20, 51, 104, "PAN");
			this.txtPAN = Box(this.grpCompanyName, new Label(), 130, 48, 123, ContentAlignment.MiddleLeft);
			this.label80 = Cap(this.grpCompanyName, new Label(), 20, 75, 104, "Deductor Type");
			this.txtType = Box(this.grpCompanyName, new Label(), 130, 72, 387, ContentAlignment.MiddleLeft);
			this.label3 = Cap(this.grpCompanyName, new Label(), 20, 99, 104, "Company Name");
			this.lblDedEmpColName = Box(this.grpCompanyName, new Label(), 130, 96, 387, ContentAlignment.MiddleLeft);
			this.lnkViewCompanyDetails = Put(this.grpCompanyName, new LinkLabel(), 523, 98, 80, 15, "View Details");
			this.label75 = Cap(this.grpCompanyName, new Label(), 2, 123, 122, "Responsible Person");
			this.txtResponsiblePersonName = Box(this.grpCompanyName, new Label(), 130, 120, 387, ContentAlignment.MiddleLeft);
			this.lnkViewRPDetails = Put(this.grpCompanyName, new LinkLabel(), 522, 124, 80, 15, "View Details");
			this.lnkViewCompanyDetails.LinkClicked += this.lnkViewCompanyDetails_LinkClicked;
			this.lnkViewRPDetails.LinkClicked += this.lnkViewCompanyDetails_LinkClicked;
			this.txtDedEmpColName = new TextBox();
			Hidden(this.grpCompanyName, this.txtDedEmpColName);

			this.grpNILReturn = Put(tbp, new GroupBox(), 8, 174, 259, 68, "NIL Return");
			this.chkNILReturn = Put(this.grpNILReturn, new CheckBox(), 22, 28, 120, 17, "NIL Return");
			this.chkNILReturn.Click += this.LoadNILReturn;
			this.grpAddressChange = Put(tbp, new GroupBox(), 274, 173, 350, 69, "Address Change since last return");
			this.chkAddressChange = Put(this.grpAddressChange, new CheckBox(), 22, 19, 160, 17, "Company");
			this.chkRPAddressChange = Put(this.grpAddressChange, new CheckBox(), 22, 42, 160, 17, "Responsible Person");
			// Click, not CheckedChanged: setting Checked from code must not write the flags again.
			this.chkAddressChange.Click += this.chkChange_CheckedChanged;
			this.chkRPAddressChange.Click += this.chkChange_CheckedChanged;

			this.grpControlSummary = Put(tbp, new GroupBox(), 6, 251, 618, 93, "Control Summary");
			this.lblLabel1 = Cap(this.grpControlSummary, new Label(), 14, 20, 153, "Total Challan Records");
			this.txtTotalChallanRecords = Box(this.grpControlSummary, new Label(), 172, 17, 100, ContentAlignment.MiddleRight);
			this.label30 = Cap(this.grpControlSummary, new Label(), 14, 44, 153, "Amount Paid");
			this.txtAmountPaid = Box(this.grpControlSummary, new Label(), 172, 41, 100, ContentAlignment.MiddleRight);
			this.lblLabel3 = Cap(this.grpControlSummary, new Label(), 14, 68, 153, "Total Challan Amount");
			this.txtTotalChallanAmount = Box(this.grpControlSummary, new Label(), 172, 65, 100, ContentAlignment.MiddleRight);
			this.lblLabel2 = Cap(this.grpControlSummary, new Label(), 290, 20, 163, "Total Deductee Records");
			this.txtTotalDeducteeRecords = Box(this.grpControlSummary, new Label(), 458, 17, 100, ContentAlignment.MiddleRight);
			this.lblLabel4 = Cap(this.grpControlSummary, new Label(), 290, 44, 163, "Total TDS Deducted");
			this.txtTotalDeducteeTDS = Box(this.grpControlSummary, new Label(), 458, 41, 100, ContentAlignment.MiddleRight);
			foreach (Control ctl in this.grpControlSummary.Controls) ctl.Visible = false;

			this.grpReturnFilingStatus = Put(tbp, new GroupBox(), 6, 352, 618, 72, "Return Filing Status");
			this.label46 = Cap(this.grpReturnFilingStatus, new Label(), 60, 20, 105, "Receipt No.");
			this.txtReceiptNo = Box(this.grpReturnFilingStatus, new Label(), 170, 17, 150, ContentAlignment.MiddleLeft);
			this.label36 = Cap(this.grpReturnFilingStatus, new Label(), 330, 20, 123, "Date of Filing");
			this.txtDateofFiling = Box(this.grpReturnFilingStatus, new Label(), 458, 17, 100, ContentAlignment.MiddleLeft);
			this.label45 = Cap(this.grpReturnFilingStatus, new Label(), 60, 44, 105, "Token No.");
			this.txtTokenNo = Box(this.grpReturnFilingStatus, new Label(), 170, 41, 186, ContentAlignment.MiddleLeft);

			// The company's particulars as loaded by LoadBasicDetails. These groups are never shown;
			// they hold what InsertCompanyBasicInfo copies and GenerateTextFile writes.
			this.grpBasicInformation = Put(tbp, new GroupBox(), 112, 398, 41, 33, "Basic Information");
			this.label9 = new Label(); this.label8 = new Label(); this.label7 = new Label(); this.label4 = new Label(); this.label6 = new Label();
			Hidden(this.grpBasicInformation, this.txtTANNo = new TextBox(), this.txtPANNo = new TextBox(), this.txtBranch = new TextBox(),
				this.txtDeductorType = new TextBox(), this.txtCompanyPrefix = new TextBox(), this.label9, this.label8, this.label7, this.label4, this.label6);
			this.grpAddress = Put(tbp, new GroupBox(), 35, 400, 40, 31, "Address");
			this.label11 = new Label(); this.label15 = new Label(); this.label16 = new Label(); this.label17 = new Label(); this.label18 = new Label(); this.label10 = new Label(); this.label14 = new Label();
			Hidden(this.grpAddress, this.txtAddress1 = new TextBox(), this.txtAddress2 = new TextBox(), this.txtAddress3 = new TextBox(), this.txtAddress4 = new TextBox(),
				this.txtAddress5 = new TextBox(), this.cmbState = new ComboBox(), this.txtPIN = new TextBox(), this.txtSTD = new TextBox(), this.txtPhone = new TextBox(),
				this.txtEmail = new TextBox(), this.label11, this.label15, this.label16, this.label17, this.label18, this.label10, this.label14);
			this.grpResponsiblePerson = Put(tbp, new GroupBox(), 6, 396, 29, 36, "Responsible Person");
			this.label27 = new Label(); this.label33 = new Label(); this.label29 = new Label(); this.label40 = new Label(); this.label26 = new Label(); this.label25 = new Label();
			this.label24 = new Label(); this.label22 = new Label(); this.label28 = new Label(); this.label21 = new Label(); this.label38 = new Label(); this.label20 = new Label();
			this.label23 = new Label(); this.label35 = new Label();
			Hidden(this.grpResponsiblePerson, this.txtRPName = new TextBox(), this.txtRPDesignation = new TextBox(), this.txtRPFatherName = new TextBox(),
				this.txtRPAddress1 = new TextBox(), this.txtRPAddress2 = new TextBox(), this.txtRPAddress3 = new TextBox(), this.txtRPAddress4 = new TextBox(),
				this.txtRPAddress5 = new TextBox(), this.cmbRPState = new ComboBox(), this.txtRPPIN = new TextBox(), this.txtRPSTD = new TextBox(),
				this.txtRPPhone = new TextBox(), this.txtRPEmail = new TextBox(), this.txtRPMobileNo = new TextBox(), this.label27, this.label33, this.label29,
				this.label40, this.label26, this.label25, this.label24, this.label22, this.label28, this.label21, this.label38, this.label20, this.label23, this.label35);
			this.grpGovtDeductors = Put(tbp, new GroupBox(), 79, 400, 34, 31, "For Govt Deductors");
			this.label34 = new Label(); this.label32 = new Label(); this.label44 = new Label(); this.label41 = new Label(); this.label42 = new Label(); this.label39 = new Label(); this.label31 = new Label();
			Hidden(this.grpGovtDeductors, this.txtPAOCode = new TextBox(), this.txtPAORegNo = new TextBox(), this.txtDDOCode = new TextBox(), this.txtDDORegNo = new TextBox(),
				this.cmbGovtDedState = new ComboBox(), this.cmbMinistry = new ComboBox(), this.txtOtherMinistry = new TextBox(), this.label34, this.label32, this.label44,
				this.label41, this.label42, this.label39, this.label31);
			this.grpInsertCompanyInfo = Put(tbp, new GroupBox(), 167, 398, 45, 31, "InsertCompanyInfo");
			Hidden(this.grpInsertCompanyInfo, this.txtDeductorTypeID = new TextBox(), this.txtMinistryId = new TextBox(), this.txtDeductorTypeStateID = new TextBox());
			foreach (GroupBox grpData in new GroupBox[] { this.grpBasicInformation, this.grpAddress, this.grpResponsiblePerson, this.grpGovtDeductors, this.grpInsertCompanyInfo }) grpData.Visible = false;
			foreach (ComboBox cmb in new ComboBox[] { this.cmbState, this.cmbRPState, this.cmbGovtDedState, this.cmbMinistry }) cmb.DropDownStyle = ComboBoxStyle.DropDownList;

			// Generation steps, shown over the right half of the page by btnGenerateReturns_Click.
			this.grpGenerateReturns = Put(tbp, new GroupBox(), 630, 10, 351, 414, null);
			this.grpGenerateReturns.Visible = false;
			this.lblHeadingGenerateMessage = Put(this.grpGenerateReturns, new Label(), 8, 11, 334, 17, "Generate Returns");
			this.lblHeadingGenerateMessage.BackColor = Color.DarkSlateGray;
			this.lblHeadingGenerateMessage.ForeColor = Color.Lime;
			this.lblHeadingGenerateMessage.TextAlign = ContentAlignment.TopCenter;
			this.lblGenerateTDSMessage = Put(this.grpGenerateReturns, new Label(), 9, 32, 334, 14, null);
			this.lblGenerateTDSMessage.ForeColor = Color.Blue;
			this.lblGenerateTDSMessage1 = Put(this.grpGenerateReturns, new Label(), 8, 48, 334, 39, null);
			this.grpStep1 = Put(this.grpGenerateReturns, new GroupBox(), 7, 91, 336, 86, "Step 1");
			this.btnGenerateTextFile = Put(this.grpStep1, new Button(), 9, 18, 130, 22, "Generate text File");
			this.label56 = Put(this.grpStep1, new Label(), 6, 43, 260, 15, "TDS/TCS Input File Name with Path");
			this.txtInputFileName = Put(this.grpStep1, new TextBox(), 9, 60, 320, 20, null);
			this.groupBox1 = Put(this.grpGenerateReturns, new GroupBox(), 8, 181, 336, 113, "Step 2 and 3");
			this.chkCSIFileDownload = Put(this.groupBox1, new CheckBox(), 9, 18, 320, 17, "CSI file download (Optional - Internet required)");
			this.label19 = Put(this.groupBox1, new Label(), 3, 40, 200, 15, "TDS/TCS Output folder :");
			this.txtOutputFolder = Put(this.groupBox1, new TextBox(), 9, 58, 285, 20, null);
			this.btnOutputFolderChange = Put(this.groupBox1, new Button(), 296, 56, 34, 22, "...");
			this.btnValidateTextFile = Put(this.groupBox1, new Button(), 6, 83, 165, 22, "Create FVU file");
			this.btnPrint27A = Put(this.groupBox1, new Button(), 172, 83, 158, 22, "Print 27A");
			this.grpLastGenerationStatus = Put(this.grpGenerateReturns, new GroupBox(), 7, 299, 336, 85, "Last Generation Status");
			this.grpLastGenerationStatus.Visible = false;
			this.lblLastGenerationStatus = Put(this.grpLastGenerationStatus, new Label(), 6, 17, 325, 42, null);
			this.btnViewStatus = Put(this.grpLastGenerationStatus, new Button(), 245, 60, 85, 22, "View Report");
			this.btnOpenOutputFolder = Put(this.grpGenerateReturns, new Button(), 13, 386, 161, 22, "Open Output Folder");
			this.btnQuitGenerateReturns = Put(this.grpGenerateReturns, new Button(), 174, 386, 166, 22, "Quit");
			this.mskViewCSIFileDownloadFrom = new MaskedTextBox();
			this.mskViewCSIFileDownloadTo = new MaskedTextBox();
			Hidden(this.grpGenerateReturns, this.mskViewCSIFileDownloadFrom, this.mskViewCSIFileDownloadTo, this.txtFVUPath = new TextBox(),
				this.txtTextFilePath = new TextBox(), this.txtAssessmentYear = new TextBox());
			this.txtInputFileName.ReadOnly = true;
			this.txtOutputFolder.ReadOnly = true;
			this.txtOutputFolder.MouseMove += this.txtOutputFolder_MouseMove;
			this.btnGenerateTextFile.Click += this.btnGenerateTextFile_Click;
			this.btnOutputFolderChange.Click += this.btnOutputFolderChange_Click;
			this.btnValidateTextFile.Click += this.btnValidateTextFile_Click;
			this.btnPrint27A.Click += this.btnPrint27A_Click;
			this.btnViewStatus.Click += this.btnViewStatus_Click;
			this.btnOpenOutputFolder.Click += this.btnOpenOutputFolder_Click;
			this.btnQuitGenerateReturns.Click += this.btnQuitGenerateReturns_Click;
			#endregion

			#region Challan details
			this.pnlChallanEntry = Put(this.tbpChallanDetails, new Panel(), 3, 9, 338, 422, null);
			Control pnl = this.pnlChallanEntry;
			this.lblSrlNo = Put(pnl, new Label(), 85, 14, 79, 15, "Srl No.");
			this.chkBookEntry = Put(pnl, new CheckBox(), 170, 13, 100, 17, "Book Entry");
			this.chkBookEntry.Visible = false;
			this.txtChallanSrlNo = Box(pnl, new Label(), 170, 11, 56, ContentAlignment.MiddleLeft);
			this.label57 = Cap(pnl, new Label(), 14, 41, 150, "Section");
			this.cmbSection = Put(pnl, new ComboBox(), 170, 37, 80, 21, null);
			this.cmbSection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.lblSectionDisplay = Put(pnl, new Label(), 3, 61, 330, 16, null);
			this.lblSectionDisplay.BackColor = Color.Beige;
			this.lblSectionDisplay.ForeColor = Color.Blue;
			this.lblSectionDisplay.TextAlign = ContentAlignment.MiddleCenter;
			this.label13 = Cap(pnl, new Label(), 14, 83, 150, "Date of Payment");
			this.mskDateOfPayment = Date(pnl, new MaskedTextBox(), 170, 80);
			this.label52 = Put(pnl, new Label(), 258, 83, 77, 15, "DD/MM/YYYY");
			this.lblBSRCode = Cap(pnl, new Label(), 14, 108, 150, "BSR Code");
			this.txtBSRCode = Txt(pnl, new TextBox(), 170, 105, 130, 7, false);
			this.lblTrVchNo = Cap(pnl, new Label(), 14, 134, 150, "Challan No.");
			this.txtChallanNo = Txt(pnl, new TextBox(), 170, 131, 130, 5, false);
			this.txtTransferVoucherNo = Txt(pnl, new TextBox(), 170, 131, 130, 9, false);
			this.txtTransferVoucherNo.Visible = false;
			this.label47 = Cap(pnl, new Label(), 14, 159, 150, "Cheque No.");
			this.txtChequeNo = Txt(pnl, new TextBox(), 170, 156, 130, 14, false);
			this.label48 = Cap(pnl, new Label(), 14, 184, 150, "TDS");
			this.txtTDS = Txt(pnl, new TextBox(), 170, 181, 130, 0, true);
			this.label49 = Cap(pnl, new Label(), 14, 209, 150, "Surcharge");
			this.txtSurcharge = Txt(pnl, new TextBox(), 170, 206, 130, 0, true);
			this.label51 = Cap(pnl, new Label(), 14, 234, 150, "Education Cess");
			this.txtEducationCess = Txt(pnl, new TextBox(), 170, 231, 130, 0, true);
			this.label50 = Cap(pnl, new Label(), 14, 259, 150, "Interest");
			this.txtInterests = Txt(pnl, new TextBox(), 170, 256, 130, 0, true);
			this.label55 = Cap(pnl, new Label(), 14, 284, 150, "Others");
			this.txtOthers = Txt(pnl, new TextBox(), 170, 281, 130, 0, true);
			this.label54 = Cap(pnl, new Label(), 14, 309, 150, "Total");
			this.txtTotalTax = Box(pnl, new Label(), 170, 306, 130, ContentAlignment.MiddleRight);
			this.lblInterestAllocated = Cap(pnl, new Label(), 14, 334, 150, "Interest (Allocated)");
			this.txtInterestAllocated = Txt(pnl, new TextBox(), 170, 331, 130, 0, true);
			this.lblOthersAllocated = Cap(pnl, new Label(), 14, 359, 150, "Others (Allocated)");
			this.txtOthersAllocated = Txt(pnl, new TextBox(), 170, 356, 130, 0, true);
			this.lblRemarks = Put(pnl, new Label(), 14, 383, 58, 15, "Remarks");
			this.txtRemarks = Txt(pnl, new TextBox(), 74, 380, 226, 255, false);

			this.cmbSection.SelectedIndexChanged += this.cmbSection_SelectedIndexChanged;
			this.cmbSection.KeyPress += this.cmbSection_KeyPress;
			this.mskDateOfPayment.KeyPress += this.mskDateOfPayment_KeyPress;
			this.txtBSRCode.KeyPress += this.txtBSRCode_KeyPress;
			this.chkBookEntry.CheckedChanged += this.chkBookEntry_CheckedChanged;
			this.txtChallanNo.TextChanged += this.txtChallanNo_TextChanged;
			this.txtTransferVoucherNo.KeyPress += this.txtTransferVoucherNo_KeyPress;
			this.txtTransferVoucherNo.TextChanged += this.txtTransferVoucherNo_TextChanged;
			this.txtChequeNo.KeyPress += this.txtChequeNo_KeyPress;
			this.txtTDS.KeyPress += this.txtTDS_KeyPress;
			this.txtTDS.TextChanged += this.txtTDS_TextChanged;
			this.txtSurcharge.KeyPress += this.txtSurcharge_KeyPress;
			this.txtSurcharge.TextChanged += this.txtSurcharge_TextChanged;
			this.txtEducationCess.KeyPress += this.txtEducationCess_KeyPress;
			this.txtEducationCess.TextChanged += this.txtEducationCess_TextChanged;
			this.txtInterests.KeyPress += this.txtInterests_KeyPress;
			this.txtInterests.TextChanged += this.txtInterests_TextChanged;
			this.txtOthers.KeyPress += this.txtOthers_KeyPress;
			this.txtOthers.TextChanged += this.txtOthers_TextChanged;
			this.txtInterestAllocated.KeyPress += this.txtInterestAllocated_KeyPress;
			this.txtOthersAllocated.KeyPress += this.txtOthersAllocated_KeyPress;
			this.txtRemarks.KeyPress += this.txtRemarks_KeyPress;
			this.txtRemarks.Leave += this.txtRemarks_Leave;
			foreach (TextBox txt in new TextBox[] { this.txtTDS, this.txtSurcharge, this.txtEducationCess, this.txtInterests, this.txtOthers, this.txtInterestAllocated, this.txtOthersAllocated })
				txt.Leave += this.NumericCurrencyControl_Leave;

			this.pnlChallanDisplay = Put(this.tbpChallanDetails, new Panel(), 347, 9, 639, 422, null);
			this.dgcViewChallan = Put(this.pnlChallanDisplay, new DGControl.DGControl(), 3, 3, 633, 397, null);
			this.dgcViewChallan.CaptionText = "Challan Details";
			this.dgcViewChallan.ReadOnly = true;
			this.lblMessageLabel = Put(this.pnlChallanDisplay, new Label(), 4, 404, 626, 15,
				"For entries of Deductee details, select the challan in the above grid && click <Deductee Details> button below");
			this.lblMessageLabel.BackColor = Color.LightCyan;
			this.lblMessageLabel.ForeColor = Color.Blue;
			this.dgcViewChallan.Click += this.dgcViewChallan_Click;
			this.dgcViewChallan.MouseUp += this.dgcViewChallan_Click;
			this.dgcViewChallan.DoubleClick += this.dgcViewChallan_DoubleClick;
			this.dgcViewChallan.CurrentCellChanged += this.dgcViewChallan_Click;
			this.dgcViewChallan.KeyDown += this.dgcViewChallan_KeyDown;
			#endregion

			#region Deductee details
			this.pnlChallanDetails = Put(this.tbpDeducteeDetails, new Panel(), 7, 5, 341, 58, null);
			pnl = this.pnlChallanDetails;
			this.label76 = Put(pnl, new Label(), 6, 8, 92, 15, "Challan Srl No.");
			this.txtViewChallanDetailsSrlNo = Box(pnl, new Label(), 99, 5, 100, ContentAlignment.MiddleLeft);
			this.label71 = Put(pnl, new Label(), 205, 8, 55, 15, "Section");
			this.txtViewChallanDetailsSection = Box(pnl, new Label(), 263, 6, 72, ContentAlignment.MiddleLeft);
			this.lblViewChallanDetailsChallanNo = Put(pnl, new Label(), 6, 33, 110, 15, "Challan No.");
			this.txtViewChallanDetailsChallanNo = Box(pnl, new Label(), 118, 30, 85, ContentAlignment.MiddleLeft);
			this.label37 = Put(pnl, new Label(), 205, 33, 40, 15, "Date");
			this.mskViewChallanDetailsDate = Box(pnl, new Label(), 249, 30, 86, ContentAlignment.MiddleLeft);

			this.pnlDeducteeEntry = Put(this.tbpDeducteeDetails, new Panel(), 7, 62, 341, 369, null);
			pnl = this.pnlDeducteeEntry;
			this.lstPANHelp = Put(pnl, new ListBox(), 2, 75, 336, 20, null);
			this.lstPANHelp.BackColor = Color.Moccasin;
			this.lstPANHelp.Font = fntCourier;
			this.lstPANHelp.Visible = false;
			this.label85 = Cap(pnl, new Label(), 4, 9, 158, "Deductee Srl No.");
			this.txtDeducteeSrlNo = Box(pnl, new Label(), 168, 6, 56, ContentAlignment.MiddleRight);
			this.label68 = Cap(pnl, new Label(), 4, 32, 158, "Deductee Name");
			this.txtDeducteeName = Txt(pnl, new TextBox(), 168, 29, 168, 75, false);
			this.label67 = Cap(pnl, new Label(), 4, 55, 158, "Deductee PAN");
			this.txtDeducteePAN = Txt(pnl, new TextBox(), 168, 52, 90, 10, false);
			this.label77 = Cap(pnl, new Label(), 4, 78, 158, "Deductee Code");
			this.cmbDeducteeCode = Put(pnl, new ComboBox(), 168, 75, 60, 21, null);
			this.cmbDeducteeCode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.label69 = Cap(pnl, new Label(), 4, 101, 158, "Date of Payment/Credit");
			this.mskDeducteeDate = Date(pnl, new MaskedTextBox(), 168, 98);
			this.label53 = Put(pnl, new Label(), 258, 101, 77, 15, "DD/MM/YYYY");
			this.label64 = Cap(pnl, new Label(), 4, 124, 158, "Amount of Payment");
			this.txtDeducteeAmountOfPayment = Txt(pnl, new TextBox(), 168, 121, 130, 0, true);
			this.label63 = Cap(pnl, new Label(), 4, 147, 158, "Rate");
			this.txtDeducteeRate = Txt(pnl, new TextBox(), 168, 144, 70, 0, true);
			this.lblDisplayRate = Put(pnl, new Label(), 242, 147, 20, 15, "%");
			this.label62 = Cap(pnl, new Label(), 4, 170, 158, "Income Tax");
			this.txtDeducteeIncometax = Txt(pnl, new TextBox(), 168, 167, 130, 0, true);
			this.label61 = Cap(pnl, new Label(), 4, 193, 158, "Surcharge");
			this.txtDeducteeSurcharge = Txt(pnl, new TextBox(), 168, 190, 130, 0, true);
			this.label60 = Cap(pnl, new Label(), 4, 216, 158, "Cess");
			this.txtDeducteeCess = Txt(pnl, new TextBox(), 168, 213, 130, 0, true);
			this.label59 = Cap(pnl, new Label(), 4, 239, 158, "Total Tax Deducted");
			this.txtDeducteeTotal = Box(pnl, new Label(), 168, 236, 130, ContentAlignment.MiddleRight);
			this.label58 = Cap(pnl, new Label(), 4, 262, 158, "Tax Deposited");
			this.txtDeducteeTaxDeposited = Txt(pnl, new TextBox(), 168, 259, 130, 0, true);
			this.grpRemarks = Put(pnl, new GroupBox(), 6, 283, 328, 82, "Remarks");
			this.rbnNormal = Put(this.grpRemarks, new RadioButton(), 6, 16, 170, 18, "Normal");
			this.rbnNoDeduction = Put(this.grpRemarks, new RadioButton(), 178, 16, 148, 18, "No Deduction (u/s 197A)");
			this.rbnLowerNoDeduction = Put(this.grpRemarks, new RadioButton(), 6, 37, 170, 18, "Lower Deduction (u/s 197)");
			this.rbnHigherRate = Put(this.grpRemarks, new RadioButton(), 178, 37, 148, 18, "Higher Rate");
			this.rbnTransporter = Put(this.grpRemarks, new RadioButton(), 6, 58, 170, 18, "Transporter");
			this.rbnThresholdLimit = Put(this.grpRemarks, new RadioButton(), 178, 58, 148, 18, "Threshold Limit");
			this.rbnNormal.Checked = true;
			this.txtOldDeducteeName = new TextBox();
			Hidden(pnl, this.txtOldDeducteeName, this.txtOldDeducteeIncometax = new TextBox(), this.txtOldDeducteeSurcharge = new TextBox(),
				this.txtOldDeducteeCess = new TextBox(), this.txtOldDeducteeTotal = new TextBox(), this.txtOldDeducteeTaxDeposited = new TextBox());
			this.lstPANHelp.BringToFront();

			this.txtDeducteeName.TextChanged += this.txtDeducteeName_TextChanged;
			this.txtDeducteeName.KeyPress += this.txtDeducteeName_KeyPress;
			this.txtDeducteeName.Leave += this.txtDeducteeName_Leave;
			this.txtDeducteeName.MouseMove += this.txtDeducteeName_MouseMove;
			this.txtDeducteePAN.Enter += this.txtDeducteePAN_Enter;
			this.txtDeducteePAN.KeyPress += this.txtDeducteePAN_KeyPress;
			this.txtDeducteePAN.Leave += this.txtDeducteePAN_Leave;
			this.txtDeducteePAN.TextChanged += this.txtDeducteePAN_TextChanged;
			this.cmbDeducteeCode.KeyPress += this.cmbDeducteeCode_KeyPress;
			this.mskDeducteeDate.KeyPress += this.mskDeducteeDate_KeyPress;
			this.txtDeducteeAmountOfPayment.KeyPress += this.txtDeducteeAmountOfPayment_KeyPress;
			this.txtDeducteeAmountOfPayment.TextChanged += this.txtDeducteeAmountOfPayment_TextChanged;
			this.txtDeducteeRate.KeyPress += this.txtDeducteeRate_KeyPress;
			this.txtDeducteeRate.Leave += this.txtDeducteeRate_Leave;
			this.txtDeducteeRate.TextChanged += this.txtDeducteeRate_TextChanged;
			this.txtDeducteeIncometax.KeyPress += this.txtDeducteeIncometax_KeyPress;
			this.txtDeducteeIncometax.TextChanged += this.txtDeducteeIncometax_TextChanged;
			this.txtDeducteeSurcharge.KeyPress += this.txtDeducteeSurcharge_KeyPress;
			this.txtDeducteeSurcharge.TextChanged += this.txtDeducteeSurcharge_TextChanged;
			this.txtDeducteeCess.KeyPress += this.txtDeducteeCess_KeyPress;
			this.txtDeducteeCess.TextChanged += this.txtDeducteeCess_TextChanged;
			this.txtDeducteeTaxDeposited.KeyPress += this.txtDeducteeTaxDeposited_KeyPress;
			foreach (TextBox txt in new TextBox[] { this.txtDeducteeAmountOfPayment, this.txtDeducteeIncometax, this.txtDeducteeSurcharge, this.txtDeducteeCess, this.txtDeducteeTaxDeposited })
				txt.Leave += this.NumericCurrencyControl_Leave;
			this.rbnNormal.KeyPress += this.rbnNormal_KeyPress;
			this.rbnNoDeduction.KeyPress += this.rbnNoDeduction_KeyPress;
			this.rbnLowerNoDeduction.KeyPress += this.rbnLowerNoDeduction_KeyPress;
			this.rbnHigherRate.KeyPress += this.rbnHigherRate_KeyPress;
			this.rbnTransporter.KeyPress += this.rbnTransporter_KeyPress;
			this.rbnThresholdLimit.KeyPress += this.rbnNormal_KeyPress;

			this.panel1 = Put(this.tbpDeducteeDetails, new Panel(), 352, 5, 633, 427, null);
			this.lstDeducteeHelp = Put(this.panel1, new ListBox(), 3, 88, 624, 20, null);
			this.lstDeducteeHelp.BackColor = Color.MistyRose;
			this.lstDeducteeHelp.Font = fntCourier;
			this.lstDeducteeHelp.Visible = false;
			this.dgcViewDeductee = Put(this.panel1, new DGControl.DGControl(), 3, 3, 623, 392, null);
			this.dgcViewDeductee.CaptionText = "Deductee Details";
			this.dgcViewDeductee.ReadOnly = true;
			this.label65 = Put(this.panel1, new Label(), 6, 404, 100, 15, "Challan Amount");
			this.txtViewChallanDetailsTotalTax = Box(this.panel1, new Label(), 107, 401, 87, ContentAlignment.MiddleRight);
			this.label12 = Put(this.panel1, new Label(), 204, 404, 70, 15, "Difference");
			this.txtViewChallanDetailsDifference = Box(this.panel1, new Label(), 279, 401, 87, ContentAlignment.MiddleRight);
			this.label43 = Put(this.panel1, new Label(), 385, 404, 125, 15, "Total Tax Deposited");
			this.txtViewDeducteeTotalTaxDeposited = Box(this.panel1, new Label(), 512, 401, 87, ContentAlignment.MiddleRight);
			this.lstDeducteeHelp.BringToFront();
			this.lstDeducteeHelp.Click += this.lstDeducteeHelp_Click;
			this.lstDeducteeHelp.KeyPress += this.lstDeducteeHelp_KeyPress;
			this.dgcViewDeductee.Click += this.dgcViewDeductee_Click;
			this.dgcViewDeductee.MouseClick += this.dgcViewDeductee_MouseClick;
			this.dgcViewDeductee.MouseUp += this.dgcViewDeductee_MouseClick;
			this.dgcViewDeductee.MouseMove += this.dgcViewDeductee_MouseMove;
			this.dgcViewDeductee.DoubleClick += this.dgcViewDeductee_DoubleClick;
			this.dgcViewDeductee.CurrentCellChanged += this.dgcViewDeductee_CurrentCellChanged;
			this.dgcViewDeductee.KeyDown += this.dgcViewDeductee_KeyDown;
			this.txtViewDeducteeTotalTaxDeposited.TextChanged += this.txtViewDeducteeTotalTaxDeposited_TextChanged;
			#endregion

			#region Validation reports
			this.grpViewErrors = Put(this.tbpGenerateTDSReturn, new GroupBox(), 3, 3, 982, 392, null);
			this.grpViewErrors.Visible = false;
			this.wbrDisplayErrors = Put(this.grpViewErrors, new WebBrowser(), 3, 13, 972, 372, null);
			this.btnPrintErrorReport = Put(this.tbpGenerateTDSReturn, new Button(), 812, 400, 75, 24, "Print");
			this.btnErrorViewClose = Put(this.tbpGenerateTDSReturn, new Button(), 888, 400, 75, 24, "Close");
			this.btnPrintErrorReport.Click += this.btnPrintErrorReport_Click;
			this.btnErrorViewClose.Click += this.btnErrorViewClose_Click;
			#endregion

			#region Search groups
			Control grp = this.grpSearch;
			this.label110 = Put(grp, new Label(), 6, 25, 100, 15, "Sl. No.");
			this.txtSlNoSearch = Put(grp, new TextBox(), 123, 21, 75, 20, null);
			this.label109 = Put(grp, new Label(), 6, 49, 104, 15, "Section No.");
			this.cmbSectionNoSearch = Put(grp, new ComboBox(), 123, 46, 209, 21, null);
			this.cmbSectionNoSearch.DropDownStyle = ComboBoxStyle.DropDownList;
			this.label108 = Put(grp, new Label(), 6, 77, 106, 15, "Challan No.");
			this.txtChallanNoSearch = Put(grp, new TextBox(), 123, 73, 209, 20, null);
			this.label113 = Put(grp, new Label(), 6, 102, 115, 15, "Trnsfr Vchr No.");
			this.txtTransferVoucherNoSearch = Put(grp, new TextBox(), 123, 98, 209, 20, null);
			this.label111 = Put(grp, new Label(), 6, 126, 98, 15, "Deposit Date");
			this.mskDepositDateSearch = Date(grp, new MaskedTextBox(), 123, 123);
			this.label112 = Put(grp, new Label(), 212, 126, 90, 15, "(DD/MM/YYYY)");
			this.BtnSearchOK.BringToFront();
			this.BtnSearchCancel.BringToFront();

			this.grpSearchDeductee = Put(this, new GroupBox(), 656, 338, 332, 174, "Search");
			this.grpSearchDeductee.BackColor = Color.FromArgb(224, 224, 224);
			this.grpSearchDeductee.Visible = false;
			grp = this.grpSearchDeductee;
			this.label118 = Put(grp, new Label(), 12, 29, 90, 15, "Sl. No.");
			this.txtSlNoDSearch = Put(grp, new TextBox(), 111, 25, 75, 20, null);
			this.label117 = Put(grp, new Label(), 12, 54, 90, 15, "PAN");
			this.txtPANSearch = Txt(grp, new TextBox(), 111, 50, 130, 10, false);
			this.label114 = Put(grp, new Label(), 12, 79, 95, 15, "Deductee Name");
			this.txtDeducteeNameSearch = Put(grp, new TextBox(), 111, 75, 209, 20, null);
			this.label115 = Put(grp, new Label(), 12, 104, 90, 15, "Date");
			this.mskDateSearch = Date(grp, new MaskedTextBox(), 111, 100);
			this.label116 = Put(grp, new Label(), 200, 103, 90, 15, "(DD/MM/YYYY)");
			this.btnSearchDeductee = Put(grp, new Button(), 177, 136, 70, 23, "&OK");
			this.btnSearchCancelDeductee = Put(grp, new Button(), 248, 136, 70, 23, "&Cancel");
			this.btnSearchDeductee.Click += this.BtnSearchOK_Click;
			this.btnSearchCancelDeductee.Click += this.BtnSearchCancel_Click;
			foreach (Control ctl in new Control[] { this.txtSlNoSearch, this.cmbSectionNoSearch, this.txtChallanNoSearch, this.txtTransferVoucherNoSearch,
				this.mskDepositDateSearch, this.txtSlNoDSearch, this.txtPANSearch, this.txtDeducteeNameSearch, this.mskDateSearch })
				ctl.KeyPress += this.Searching_KeyPress;
			this.grpSearch.BringToFront();
			this.grpSearchDeductee.BringToFront();
			#endregion

			foreach (Control ctl in new Control[] { this.tbcCompany, this.grpSearchDeductee }) ctl.Font = fntBold;
			Font fntRegular = new Font("Microsoft Sans Serif", 8.25F);
			Font fntDate = new Font("Courier New", 9F);
			foreach (Control ctl in new Control[] { this.dgcViewChallan, this.dgcViewDeductee, this.label75, this.rbnNormal, this.rbnNoDeduction, this.rbnLowerNoDeduction,
				this.rbnHigherRate, this.rbnTransporter, this.rbnThresholdLimit, this.label52, this.label53, this.label112, this.label116 })
				ctl.Font = ctl is Label && ctl != this.label75 ? fntDate : fntRegular;

			this.dlgOpenOutputFile = new SaveFileDialog();
			this.tmrShowValidationStatus = new Timer(this.components);
			this.tmrShowValidationStatus.Interval = 5000;
			this.tmrShowValidationStatus.Tick += this.tmrShowValidationStatus_Tick;

			this.ClientSize = new Size(1028, 672);
			this.Name = "TrnForm26Q1";
			this.Text = " ";
			this.Load += this.TrnForm26Q_Load;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
