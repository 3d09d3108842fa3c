/*
 * Builds the report dialog's controls and holds its services, state and first event handlers.
 * Every group starts hidden, and several share one area of the form (grpSort, grpSort1 and
 * grpCheckBox on the right; grpTextBox and grpComparisonBox near the bottom), so a report can show
 * just the groups it needs. The handlers switch on J_Var.J_pReportEnumIndex: choosing a group
 * refills the company combo, choosing a company reloads the row list for some reports, and OK
 * validates, then calls the print method of the chosen report and shows any exception's message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;
using BelveDor.Classes;

namespace BelveDor.FormRpt
{
    public partial class RptDialog : Form
    {
        #region Services & State

        private System.ComponentModel.IContainer components = null;

        private CommonService cmnService = new CommonService();
        private DMLService dmlService = new DMLService();
        private DateService dtService = new DateService();
        private ReportService rptService = new ReportService();
        private Classes.BelveDor TdsMan = new Classes.BelveDor();
        private JAYA.VB.JVBCommon mainVB = new JAYA.VB.JVBCommon();

        private string strSQL = "";
        private string strQueryString = "";
        private string strFormNoSelected = "";
        private ReportClass rptcls;
        private long lngBasicInfoID = 0;

        private int intLastWorkedFinancialYearID;
        private string strLastWorkedFinancialYear = "";
        private int intLastWorkedCompanyID;
        private string strLastWorkedCompanyName = "";
        private string strLastWorkedFormNo = "";
        private string strLastWorkedQtr = "";
        #endregion

        #region Controls

        private Label lblTitle;
        private Button BtnOK;

        private GroupBox grpCombo;
        private Label lblComboTitle1;
        private Label lblComboTitle2;
        private Label lblComboTitle3;
        private Label lblComboTitle4;
        private ComboBox cmbCombo2;
        private ComboBox cmbCombo3;
        private ComboBox cmbCombo4;

        private GroupBox grpSort;
        private RadioButton rbnSort1;
        private RadioButton rbnSort2;
        private RadioButton rbnSort3;
        private RadioButton rbnSort4;

        private GroupBox grpSort1;
        private RadioButton rbnSort1_1;
        private RadioButton rbnSort1_2;
        private RadioButton rbnSort1_3;

        private GroupBox grpCheckBox;
        private CheckBox chkBox1;
        private CheckBox chkBox2;
        private CheckBox chkBox3;

        private GroupBox grpCheckedListBox1;
        private CheckedListBox clbListBox1;
        private GroupBox grpCheckedListBox2;
        private CheckedListBox clbListBox2;

        private GroupBox grpFromToDate;
        private Label lblFromDate;
        private Label lblToDate;
        private MaskedTextBox mskFromDate;
        private MaskedTextBox mskToDate;
        private MaskedTextBox mskAsOnDate;

        private Panel plnDetails;
        private Label lblGridViewTitle;
        private RadioButton rbnIncrSearch;
        private RadioButton rbnEmbddSearch;
        private DataGridView grdvDescription;
        private CheckBox chkSelectDeselect;
        private Label label2;
        private ComboBox cmbSearch;
        private TextBox txtSearch;

        private GroupBox grpTextBox;
        private Label lblTextBoxTitle1;
        private Label lblTextBoxTitle2;
        private TextBox txtTextBox1;
        private TextBox txtTextBox2;

        private GroupBox grpComparisonBox;
        private Label lblComparisonBoxTitle1;
        private Label lblComparisonBoxTitle2;
        private Label lblComparisonBoxTitle3;
        private ComboBox cmbComparisonCombo1;
        private ComboBox cmbComparisonCombo2;
        private ComboBox cmbComparisonCombo3;
        private TextBox txtComparisonTextBox1;
        private TextBox txtComparisonTextBox2;
        private TextBox txtComparisonTextBox3;
        #endregion

        public RptDialog()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates every control, then places the repeated rows in loops at a fixed pitch: 33 px
        /// for combos, 24 for sort and check rows, 30 for dates, 25 for comparison rows. For
        /// example cmbCombo3 (i = 2) sits at y = 20 + 66 = 86 and its label at 23 + 66 = 89, three
        /// pixels lower so the text lines up with the box. The comparison amount boxes start
        /// disabled and grey, and the combos complete from their own list items.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.BtnOK = new Button();
            this.grpCombo = new GroupBox();
            this.lblComboTitle1 = new Label();
            this.lblComboTitle2 = new Label();
            this.lblComboTitle3 = new Label();
            this.lblComboTitle4 = new Label();
            this.cmbCombo1 = new ComboBox();
            this.cmbCombo2 = new ComboBox();
            this.cmbCombo3 = new ComboBox();
            this.cmbCombo4 = new ComboBox();
            this.grpSort = new GroupBox();
            this.rbnSort1 = new RadioButton();
            this.rbnSort2 = new RadioButton();
            this.rbnSort3 = new RadioButton();
            this.rbnSort4 = new RadioButton();
            this.grpSort1 = new GroupBox();
            this.rbnSort1_1 = new RadioButton();
            this.rbnSort1_2 = new RadioButton();
            this.rbnSort1_3 = new RadioButton();
            this.grpCheckBox = new GroupBox();
            this.chkBox1 = new CheckBox();
            this.chkBox2 = new CheckBox();
            this.chkBox3 = new CheckBox();
            this.grpCheckedListBox1 = new GroupBox();
            this.clbListBox1 = new CheckedListBox();
            this.grpCheckedListBox2 = new GroupBox();
            this.clbListBox2 = new CheckedListBox();
            this.grpFromToDate = new GroupBox();
            this.lblFromDate = new Label();
            this.lblToDate = new Label();
            this.mskFromDate = new MaskedTextBox();
            this.mskToDate = new MaskedTextBox();
            this.mskAsOnDate = new MaskedTextBox();
            this.plnDetails = new Panel();
            this.lblGridViewTitle = new Label();
            this.rbnIncrSearch = new RadioButton();
            this.rbnEmbddSearch = new RadioButton();
            this.grdvDescription = new DataGridView();
            this.chkSelectDeselect = new CheckBox();
            this.label2 = new Label();
            this.cmbSearch = new ComboBox();
            this.txtSearch = new TextBox();
            this.grpTextBox = new GroupBox();
            this.lblTextBoxTitle1 = new Label();
            this.lblTextBoxTitle2 = new Label();
            this.txtTextBox1 = new TextBox();
            this.txtTextBox2 = new TextBox();
            this.grpComparisonBox = new GroupBox();
            this.lblComparisonBoxTitle1 = new Label();
            this.lblComparisonBoxTitle2 = new Label();
            this.lblComparisonBoxTitle3 = new Label();
            this.cmbComparisonCombo1 = new ComboBox();
            this.cmbComparisonCombo2 = new ComboBox();
            this.cmbComparisonCombo3 = new ComboBox();
            this.txtComparisonTextBox1 = new TextBox();
            this.txtComparisonTextBox2 = new TextBox();
            this.txtComparisonTextBox3 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).BeginInit();
            this.grpCombo.SuspendLayout();
            this.grpSort.SuspendLayout();
            this.grpSort1.SuspendLayout();
            this.grpCheckBox.SuspendLayout();
            this.grpCheckedListBox1.SuspendLayout();
            this.grpCheckedListBox2.SuspendLayout();
            this.grpFromToDate.SuspendLayout();
            this.plnDetails.SuspendLayout();
            this.grpTextBox.SuspendLayout();
            this.grpComparisonBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(770, 35);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // grpCombo : one title and one combo a row, four rows
            // 
            this.grpCombo.Controls.AddRange(new Control[] { this.lblComboTitle1, this.cmbCombo1, this.lblComboTitle2, this.cmbCombo2, this.lblComboTitle3, this.cmbCombo3, this.lblComboTitle4, this.cmbCombo4 });
            this.grpCombo.Location = new Point(11, 42);
            this.grpCombo.Name = "grpCombo";
            this.grpCombo.Size = new Size(305, 165);
            this.grpCombo.TabIndex = 0;
            this.grpCombo.TabStop = false;
            this.grpCombo.Visible = false;
            Label[] lblComboTitles = { this.lblComboTitle1, this.lblComboTitle2, this.lblComboTitle3, this.lblComboTitle4 };
            ComboBox[] cmbCombos = { this.cmbCombo1, this.cmbCombo2, this.cmbCombo3, this.cmbCombo4 };
            for (int i = 0; i < 4; i++)
            {
                lblComboTitles[i].Location = new Point(10, 23 + 33 * i);
                lblComboTitles[i].Name = "lblComboTitle" + (i + 1);
                lblComboTitles[i].Size = new Size(98, 15);
                lblComboTitles[i].Visible = false;
                cmbCombos[i].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                cmbCombos[i].AutoCompleteSource = AutoCompleteSource.ListItems;
                cmbCombos[i].Location = new Point(110, 20 + 33 * i);
                cmbCombos[i].Name = "cmbCombo" + (i + 1);
                cmbCombos[i].Size = new Size(185, 21);
                cmbCombos[i].TabIndex = i;
                cmbCombos[i].Visible = false;
            }
            this.cmbCombo1.SelectedIndexChanged += new EventHandler(this.cmbCombo1_SelectedIndexChanged);
            this.cmbCombo2.SelectedIndexChanged += new EventHandler(this.cmbCombo2_SelectedIndexChanged);
            this.cmbCombo2.KeyPress += new KeyPressEventHandler(this.cmbCombo2_KeyPress);
            this.cmbCombo2.Leave += new EventHandler(this.cmbCombo2_Leave);
            this.cmbCombo3.SelectedIndexChanged += new EventHandler(this.cmbCombo3_SelectedIndexChanged);
            this.cmbCombo3.KeyPress += new KeyPressEventHandler(this.cmbCombo3_KeyPress);
            this.cmbCombo3.Leave += new EventHandler(this.cmbCombo3_Leave);
            this.cmbCombo4.SelectedIndexChanged += new EventHandler(this.cmbCombo4_SelectedIndexChanged);
            // 
            // grpSort : rbnSort1 .. rbnSort4
            // 
            this.grpSort.Controls.AddRange(new Control[] { this.rbnSort1, this.rbnSort2, this.rbnSort3, this.rbnSort4 });
            this.grpSort.Location = new Point(605, 41);
            this.grpSort.Name = "grpSort";
            this.grpSort.Size = new Size(150, 130);
            this.grpSort.TabIndex = 1;
            this.grpSort.TabStop = false;
            this.grpSort.Visible = false;
            RadioButton[] rbnSorts = { this.rbnSort1, this.rbnSort2, this.rbnSort3, this.rbnSort4 };
            for (int i = 0; i < 4; i++)
            {
                rbnSorts[i].Location = new Point(12, 20 + 24 * i);
                rbnSorts[i].Name = "rbnSort" + (i + 1);
                rbnSorts[i].Size = new Size(130, 20);
                rbnSorts[i].TabIndex = i;
                rbnSorts[i].Visible = false;
                rbnSorts[i].CheckedChanged += new EventHandler(this.rbnSort12345_CheckedChanged);
            }
            // 
            // grpSort1 : rbnSort1_1 .. rbnSort1_3
            // 
            this.grpSort1.Controls.AddRange(new Control[] { this.rbnSort1_1, this.rbnSort1_2, this.rbnSort1_3 });
            this.grpSort1.Location = new Point(550, 42);
            this.grpSort1.Name = "grpSort1";
            this.grpSort1.Size = new Size(190, 99);
            this.grpSort1.TabIndex = 2;
            this.grpSort1.TabStop = false;
            this.grpSort1.Visible = false;
            RadioButton[] rbnSort1s = { this.rbnSort1_1, this.rbnSort1_2, this.rbnSort1_3 };
            for (int i = 0; i < 3; i++)
            {
                rbnSort1s[i].Location = new Point(12, 20 + 24 * i);
                rbnSort1s[i].Name = "rbnSort1_" + (i + 1);
                rbnSort1s[i].Size = new Size(170, 20);
                rbnSort1s[i].TabIndex = i;
                rbnSort1s[i].Visible = false;
                rbnSort1s[i].CheckedChanged += new EventHandler(this.rbnSort1_123_CheckedChanged);
            }
            // 
            // grpCheckBox : chkBox1 .. chkBox3
            // 
            this.grpCheckBox.Controls.AddRange(new Control[] { this.chkBox1, this.chkBox2, this.chkBox3 });
            this.grpCheckBox.Location = new Point(605, 42);
            this.grpCheckBox.Name = "grpCheckBox";
            this.grpCheckBox.Size = new Size(150, 99);
            this.grpCheckBox.TabIndex = 3;
            this.grpCheckBox.TabStop = false;
            this.grpCheckBox.Visible = false;
            CheckBox[] chkBoxes = { this.chkBox1, this.chkBox2, this.chkBox3 };
            for (int i = 0; i < 3; i++)
            {
                chkBoxes[i].Location = new Point(12, 20 + 24 * i);
                chkBoxes[i].Name = "chkBox" + (i + 1);
                chkBoxes[i].Size = new Size(130, 20);
                chkBoxes[i].TabIndex = i;
                chkBoxes[i].Visible = false;
                chkBoxes[i].CheckedChanged += new EventHandler(this.chkBox_CheckedChanged);
            }
            // 
            // grpCheckedListBox1 / grpCheckedListBox2
            // 
            this.grpCheckedListBox1.Controls.Add(this.clbListBox1);
            this.grpCheckedListBox1.Location = new Point(350, 42);
            this.grpCheckedListBox1.Name = "grpCheckedListBox1";
            this.grpCheckedListBox1.Size = new Size(137, 121);
            this.grpCheckedListBox1.TabIndex = 4;
            this.grpCheckedListBox1.TabStop = false;
            this.grpCheckedListBox1.Visible = false;
            this.clbListBox1.CheckOnClick = true;
            this.clbListBox1.Location = new Point(11, 20);
            this.clbListBox1.Name = "clbListBox1";
            this.clbListBox1.Size = new Size(115, 79);
            this.clbListBox1.Visible = false;
            this.clbListBox1.SelectedIndexChanged += new EventHandler(this.clbListBox1_SelectedIndexChanged);
            this.grpCheckedListBox2.Controls.Add(this.clbListBox2);
            this.grpCheckedListBox2.Location = new Point(500, 42);
            this.grpCheckedListBox2.Name = "grpCheckedListBox2";
            this.grpCheckedListBox2.Size = new Size(137, 121);
            this.grpCheckedListBox2.TabIndex = 5;
            this.grpCheckedListBox2.TabStop = false;
            this.grpCheckedListBox2.Visible = false;
            this.clbListBox2.CheckOnClick = true;
            this.clbListBox2.Location = new Point(11, 20);
            this.clbListBox2.Name = "clbListBox2";
            this.clbListBox2.Size = new Size(115, 79);
            this.clbListBox2.Visible = false;
            this.clbListBox2.SelectedIndexChanged += new EventHandler(this.clbListBox2_SelectedIndexChanged);
            // 
            // grpFromToDate
            // 
            this.grpFromToDate.Controls.AddRange(new Control[] { this.lblFromDate, this.mskFromDate, this.lblToDate, this.mskToDate, this.mskAsOnDate });
            this.grpFromToDate.Location = new Point(11, 41);
            this.grpFromToDate.Name = "grpFromToDate";
            this.grpFromToDate.Size = new Size(275, 87);
            this.grpFromToDate.TabIndex = 6;
            this.grpFromToDate.TabStop = false;
            this.grpFromToDate.Visible = false;
            this.lblFromDate.Location = new Point(10, 25);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new Size(80, 15);
            this.lblFromDate.Text = "From Date";
            this.lblToDate.Location = new Point(10, 55);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new Size(80, 15);
            this.lblToDate.Text = "To Date";
            MaskedTextBox[] mskDates = { this.mskFromDate, this.mskToDate, this.mskAsOnDate };
            for (int i = 0; i < 3; i++)
            {
                mskDates[i].Location = new Point(100, 22 + 30 * i);
                mskDates[i].Mask = "00/00/0000";
                mskDates[i].Size = new Size(80, 20);
                mskDates[i].TabIndex = i;
                mskDates[i].ValidatingType = typeof(DateTime);
            }
            this.mskFromDate.Name = "mskFromDate";
            this.mskFromDate.TextChanged += new EventHandler(this.mskDate_TextChanged);
            this.mskToDate.Name = "mskToDate";
            this.mskToDate.TextChanged += new EventHandler(this.mskDate_TextChanged);
            this.mskAsOnDate.Name = "mskAsOnDate";
            this.mskAsOnDate.Visible = false;
            // 
            // plnDetails : the row list of the report, its search and its select-all box
            // 
            this.plnDetails.Controls.AddRange(new Control[] { this.lblGridViewTitle, this.rbnIncrSearch, this.rbnEmbddSearch, this.grdvDescription, this.chkSelectDeselect, this.label2, this.cmbSearch, this.txtSearch });
            this.plnDetails.Location = new Point(11, 178);
            this.plnDetails.Name = "plnDetails";
            this.plnDetails.Size = new Size(745, 330);
            this.plnDetails.TabIndex = 7;
            this.plnDetails.Visible = false;
            this.lblGridViewTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblGridViewTitle.Location = new Point(3, 3);
            this.lblGridViewTitle.Name = "lblGridViewTitle";
            this.lblGridViewTitle.Size = new Size(250, 15);
            this.lblGridViewTitle.Visible = false;
            this.rbnIncrSearch.Checked = true;
            this.rbnIncrSearch.Location = new Point(430, 0);
            this.rbnIncrSearch.Name = "rbnIncrSearch";
            this.rbnIncrSearch.Size = new Size(140, 18);
            this.rbnIncrSearch.Text = "Incremental Search";
            this.rbnIncrSearch.Visible = false;
            this.rbnEmbddSearch.Location = new Point(580, 0);
            this.rbnEmbddSearch.Name = "rbnEmbddSearch";
            this.rbnEmbddSearch.Size = new Size(140, 18);
            this.rbnEmbddSearch.Text = "Embedded Search";
            this.rbnEmbddSearch.Visible = false;
            this.grdvDescription.AllowUserToAddRows = false;
            this.grdvDescription.AllowUserToDeleteRows = false;
            this.grdvDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grdvDescription.Location = new Point(0, 20);
            this.grdvDescription.Name = "grdvDescription";
            this.grdvDescription.RowHeadersVisible = false;
            this.grdvDescription.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdvDescription.Size = new Size(745, 280);
            this.grdvDescription.TabIndex = 0;
            this.grdvDescription.Visible = false;
            this.chkSelectDeselect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkSelectDeselect.Location = new Point(3, 305);
            this.chkSelectDeselect.Name = "chkSelectDeselect";
            this.chkSelectDeselect.Size = new Size(160, 20);
            this.chkSelectDeselect.TabIndex = 1;
            this.chkSelectDeselect.Text = "Select / Deselect All";
            this.chkSelectDeselect.Visible = false;
            this.chkSelectDeselect.CheckedChanged += new EventHandler(this.chkSelectDeselect_CheckedChanged);
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.Location = new Point(300, 308);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 15);
            this.label2.Text = "Search";
            this.label2.Visible = false;
            this.cmbSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmbSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSearch.Location = new Point(355, 305);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new Size(150, 21);
            this.cmbSearch.TabIndex = 2;
            this.txtSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtSearch.Location = new Point(515, 305);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(225, 20);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.Visible = false;
            // 
            // grpTextBox : place and date of issue
            // 
            this.grpTextBox.Controls.AddRange(new Control[] { this.lblTextBoxTitle1, this.txtTextBox1, this.lblTextBoxTitle2, this.txtTextBox2 });
            this.grpTextBox.Location = new Point(11, 514);
            this.grpTextBox.Name = "grpTextBox";
            this.grpTextBox.Size = new Size(400, 75);
            this.grpTextBox.TabIndex = 8;
            this.grpTextBox.TabStop = false;
            this.grpTextBox.Visible = false;
            this.lblTextBoxTitle1.Location = new Point(10, 22);
            this.lblTextBoxTitle1.Name = "lblTextBoxTitle1";
            this.lblTextBoxTitle1.Size = new Size(153, 15);
            this.lblTextBoxTitle1.Visible = false;
            this.lblTextBoxTitle2.Location = new Point(10, 49);
            this.lblTextBoxTitle2.Name = "lblTextBoxTitle2";
            this.lblTextBoxTitle2.Size = new Size(153, 15);
            this.lblTextBoxTitle2.Visible = false;
            this.txtTextBox1.Location = new Point(200, 19);
            this.txtTextBox1.Name = "txtTextBox1";
            this.txtTextBox1.Size = new Size(180, 20);
            this.txtTextBox1.TabIndex = 0;
            this.txtTextBox1.Visible = false;
            this.txtTextBox1.KeyPress += new KeyPressEventHandler(this.txtTextBox1_KeyPress);
            this.txtTextBox1.Leave += new EventHandler(this.txtTextBox1_Leave);
            this.txtTextBox2.Location = new Point(200, 46);
            this.txtTextBox2.Name = "txtTextBox2";
            this.txtTextBox2.Size = new Size(180, 20);
            this.txtTextBox2.TabIndex = 1;
            this.txtTextBox2.Visible = false;
            // 
            // grpComparisonBox : a title, a comparison and an amount a row
            // 
            this.grpComparisonBox.Controls.AddRange(new Control[] { this.lblComparisonBoxTitle1, this.cmbComparisonCombo1, this.txtComparisonTextBox1, this.lblComparisonBoxTitle2, this.cmbComparisonCombo2, this.txtComparisonTextBox2, this.lblComparisonBoxTitle3, this.cmbComparisonCombo3, this.txtComparisonTextBox3 });
            this.grpComparisonBox.Location = new Point(12, 475);
            this.grpComparisonBox.Name = "grpComparisonBox";
            this.grpComparisonBox.Size = new Size(420, 95);
            this.grpComparisonBox.TabIndex = 9;
            this.grpComparisonBox.TabStop = false;
            this.grpComparisonBox.Visible = false;
            Label[] lblComparisonTitles = { this.lblComparisonBoxTitle1, this.lblComparisonBoxTitle2, this.lblComparisonBoxTitle3 };
            ComboBox[] cmbComparisons = { this.cmbComparisonCombo1, this.cmbComparisonCombo2, this.cmbComparisonCombo3 };
            TextBox[] txtComparisons = { this.txtComparisonTextBox1, this.txtComparisonTextBox2, this.txtComparisonTextBox3 };
            for (int i = 0; i < 3; i++)
            {
                lblComparisonTitles[i].Location = new Point(10, 20 + 25 * i);
                lblComparisonTitles[i].Name = "lblComparisonBoxTitle" + (i + 1);
                lblComparisonTitles[i].Size = new Size(150, 15);
                lblComparisonTitles[i].Visible = false;
                cmbComparisons[i].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                cmbComparisons[i].AutoCompleteSource = AutoCompleteSource.ListItems;
                cmbComparisons[i].Location = new Point(165, 17 + 25 * i);
                cmbComparisons[i].Name = "cmbComparisonCombo" + (i + 1);
                cmbComparisons[i].Size = new Size(110, 21);
                cmbComparisons[i].TabIndex = 2 * i;
                cmbComparisons[i].Visible = false;
                txtComparisons[i].BackColor = Color.LightGray;
                txtComparisons[i].Enabled = false;
                txtComparisons[i].Location = new Point(285, 17 + 25 * i);
                txtComparisons[i].Name = "txtComparisonTextBox" + (i + 1);
                txtComparisons[i].Size = new Size(120, 20);
                txtComparisons[i].TabIndex = 2 * i + 1;
                txtComparisons[i].Visible = false;
            }
            this.cmbComparisonCombo1.KeyPress += new KeyPressEventHandler(this.cmbComparisonCombo1_KeyPress);
            this.cmbComparisonCombo1.Leave += new EventHandler(this.cmbComparisonCombo1_Leave);
            this.cmbComparisonCombo1.SelectedIndexChanged += new EventHandler(this.cmbComparisonCombo1_SelectedIndexChanged);
            this.cmbComparisonCombo2.KeyPress += new KeyPressEventHandler(this.cmbComparisonCombo2_KeyPress);
            this.cmbComparisonCombo2.Leave += new EventHandler(this.cmbComparisonCombo2_Leave);
            this.cmbComparisonCombo2.SelectedIndexChanged += new EventHandler(this.cmbComparisonCombo2_SelectedIndexChanged);
            this.cmbComparisonCombo3.KeyPress += new KeyPressEventHandler(this.cmbComparisonCombo3_KeyPress);
            this.cmbComparisonCombo3.Leave += new EventHandler(this.cmbComparisonCombo3_Leave);
            this.cmbComparisonCombo3.SelectedIndexChanged += new EventHandler(this.cmbComparisonCombo3_SelectedIndexChanged);
            this.txtComparisonTextBox1.KeyPress += new KeyPressEventHandler(this.txtComparisonTextBox1_KeyPress);
            this.txtComparisonTextBox2.KeyPress += new KeyPressEventHandler(this.txtComparisonTextBox2_KeyPress);
            this.txtComparisonTextBox3.KeyPress += new KeyPressEventHandler(this.txtComparisonTextBox3_KeyPress);
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new Point(665, 595);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(90, 28);
            this.BtnOK.TabIndex = 10;
            this.BtnOK.Text = "&OK";
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // RptDialog
            // 
            this.ClientSize = new Size(770, 630);
            this.Controls.AddRange(new Control[] { this.grpCombo, this.grpSort, this.grpSort1, this.grpCheckBox, this.grpCheckedListBox1, this.grpCheckedListBox2, this.grpFromToDate, this.plnDetails, this.grpTextBox, this.grpComparisonBox, this.BtnOK, this.lblTitle });
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RptDialog";
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).EndInit();
            this.grpCombo.ResumeLayout(false);
            this.grpSort.ResumeLayout(false);
            this.grpSort1.ResumeLayout(false);
            this.grpCheckBox.ResumeLayout(false);
            this.grpCheckedListBox1.ResumeLayout(false);
            this.grpCheckedListBox2.ResumeLayout(false);
            this.grpFromToDate.ResumeLayout(false);
            this.grpFromToDate.PerformLayout();
            this.plnDetails.ResumeLayout(false);
            this.plnDetails.PerformLayout();
            this.grpTextBox.ResumeLayout(false);
            this.grpTextBox.PerformLayout();
            this.grpComparisonBox.ResumeLayout(false);
            this.grpComparisonBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region "Dialog Events"

        /// <summary>
        /// For the listed reports the first combo holds groups: the chosen group's id, read from
        /// the item data, selects its companies into cmbCombo2. Any other report ignores the
        /// change.
        /// </summary>
        private void cmbCombo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the report chosen from shared state in J_Var rather than from this dialog's
            // controls.
            switch (J_Var.J_pReportEnumIndex)
            {
                // In these reports the first combo holds the group and the second the companies
                // of that group.
                case (int)J_Reports.CompanyDetails:
                case (int)J_Reports.CertForm16A26Q:
                case (int)J_Reports.CertForm16A27Q:
                case (int)J_Reports.CertForm27D27EQ:
                case (int)J_Reports.CertForm1624Q:
                case (int)J_Reports.QuarterWiseReportF24Q:
                case (int)J_Reports.QuarterWiseReportF26Q:
                case (int)J_Reports.QuarterWiseReportF27Q:
                case (int)J_Reports.QuarterWiseReportF27EQ:
                case (int)J_Reports.PartyEmployeeWiseDetail:
                    // With nothing selected the company list is left as it is.
                    if (cmbCombo1.SelectedIndex < 0) return;
                    IDataReader rdrCompany = dmlService.J_ExecSqlReturnReader(dmlService.J_ParamCommand(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), "SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY WHERE GROUP_ID = ? ORDER BY COMPANY_NAME");
                    // No reader means the old company list stays.
                    if (rdrCompany == null) return;
                    // A blank first item, as in the lists filled by J_PopulateComboBox.
                    cmbCombo2.Items.Clear();
                    cmbCombo2.Items.Add(new ListBoxItem("", 0));
                    while (rdrCompany.Read())
                        cmbCombo2.Items.Add(new ListBoxItem(Convert.ToString(rdrCompany["COMPANY_NAME"]), Convert.ToInt32(rdrCompany["COMPANY_ID"])));
                    rdrCompany.Close();
                    break;
            }
        }

        /// <summary>
        /// Reloads the row list when the company changes, but only for the certificate reports and
        /// the party-wise detail; CompanyDetails and the quarter-wise reports do nothing here.
        /// </summary>
        private void cmbCombo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                // The company decides whose return the list of parties is read from, so the list
                // follows the company as it follows the quarter and the form.
                case (int)J_Reports.CertForm16A26Q:
                case (int)J_Reports.CertForm16A27Q:
                case (int)J_Reports.CertForm27D27EQ:
                case (int)J_Reports.CertForm1624Q:
                case (int)J_Reports.PartyEmployeeWiseDetail:
                    // The cast turns the stored index back into the J_Reports value the loader
                    // takes.
                    LOADgrdvDescription((J_Reports)J_Var.J_pReportEnumIndex);
                    break;
            }
        }

        /// <summary>
        /// Writes to cell 0 of each row, so the selection column has to stay the first column of
        /// the grid.
        /// </summary>
        private void chkSelectDeselect_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or clears the selection column of every row in the list.
            foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                grdvRow.Cells[0].Value = chkSelectDeselect.Checked;
        }

        /// <summary>
        /// Runs the chosen report: validation first, then one print method per report, with the
        /// four quarter-wise reports sharing PrintQuarterWiseReport and any report not listed doing
        /// nothing.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The shared index is cast to J_Reports once and used for both validation and
            // dispatch.
            J_Reports enmReport = (J_Reports)J_Var.J_pReportEnumIndex;
            // ValidateFields runs outside the try, so an exception it throws is not caught by this
            // handler.
            if (!ValidateFields(enmReport)) return;
            try
            {
                switch (enmReport)
                {
                    case J_Reports.EmloyeeList: PrintEmployeeList(); break;
                    case J_Reports.DeducteeList: PrintDeducteeList(); break;
                    case J_Reports.CompanyList: PrintCompanyList(); break;
                    case J_Reports.CompanyDetails: PrintCompanyDetails(); break;
                    case J_Reports.CertForm16A26Q: PrintCertForm16A26Q(); break;
                    case J_Reports.CertForm16A27Q: PrintCertForm16A27Q(); break;
                    case J_Reports.CertForm27D27EQ: PrintCertForm27D27EQ(); break;
                    case J_Reports.CertForm1624Q: PrintCertForm1624Q(); break;
                    case J_Reports.QuarterWiseReportF24Q:
                    case J_Reports.QuarterWiseReportF26Q:
                    case J_Reports.QuarterWiseReportF27Q:
                    case J_Reports.QuarterWiseReportF27EQ: PrintQuarterWiseReport(); break;
                    case J_Reports.PartyEmployeeWiseDetail: PrintPartyEmployeeWiseDetail(); break;
                    case J_Reports.FileGenerationLog: PrintFileGenerationLog(); break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message reaches the user.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
    }
}
