using System;
using System.Drawing;
using System.Windows.Forms;
namespace BelveDor.FormTrn
{
    public partial class TrnForm24QSalaryDetails : Form
    {
        #region Controls
        private Panel pnlTitle;
        private Label lblTitle;
        private Label lblReturn;
        private DataGridView dgvSalary;
        private GroupBox grpSalary;
        private TextBox txtEmployeeName, txtEmployeePAN;
        private MaskedTextBox mskFromDate, mskToDate;
        private TextBox txtTotalSalary, txtEntertainment, txtTaxOnEmployment, txtOtherIncome, txt80CCE, txt80CCF, txtOtherVIA;
        private TextBox txtTaxOnTotalIncome, txtSurcharge, txtEducationCess, txtRelief89, txtTDS;
        private Label lblUS16Aggregate, lblIncomeChargeable, lblGrossTotalIncome, lblChVIATotal, lblTotalIncome, lblTaxPayableAggregate, lblTaxPayable, lblShortfall;
        private Label lblMode;
        private Button btnSave, btnAdditionalInfo, btnExit;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Title, the employee grid, then the Annexure II figures of the selected employee in two
        /// columns in the order of the form: entered amounts in boxes, derived ones in framed labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new Panel(); this.lblTitle = new Label(); this.lblReturn = new Label();
            this.dgvSalary = new DataGridView(); this.grpSalary = new GroupBox();
            this.txtEmployeeName = new TextBox(); this.txtEmployeePAN = new TextBox();
            this.mskFromDate = new MaskedTextBox(); this.mskToDate = new MaskedTextBox();
            this.txtTotalSalary = new TextBox(); this.txtEntertainment = new TextBox(); this.txtTaxOnEmployment = new TextBox(); this.txtOtherIncome = new TextBox();
            this.txt80CCE = new TextBox(); this.txt80CCF = new TextBox(); this.txtOtherVIA = new TextBox();
            this.txtTaxOnTotalIncome = new TextBox(); this.txtSurcharge = new TextBox(); this.txtEducationCess = new TextBox(); this.txtRelief89 = new TextBox(); this.txtTDS = new TextBox();
            this.lblUS16Aggregate = new Label(); this.lblIncomeChargeable = new Label(); this.lblGrossTotalIncome = new Label(); this.lblChVIATotal = new Label();
            this.lblTotalIncome = new Label(); this.lblTaxPayableAggregate = new Label(); this.lblTaxPayable = new Label(); this.lblShortfall = new Label();
            this.lblMode = new Label(); this.btnSave = new Button(); this.btnAdditionalInfo = new Button(); this.btnExit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.SteelBlue;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Size = new Size(900, 34);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(8, 8);
            this.lblTitle.Text = "Form 24Q - Salary Details (Annexure II)";
            this.lblReturn.ForeColor = Color.White;
            this.lblReturn.Location = new Point(420, 10);
            this.lblReturn.Size = new Size(470, 16);
            this.lblReturn.TextAlign = ContentAlignment.MiddleRight;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblReturn);
            // 
            // dgvSalary
            // 
            this.dgvSalary.AllowUserToAddRows = false;
            this.dgvSalary.AllowUserToDeleteRows = false;
            this.dgvSalary.Location = new Point(5, 40);
            this.dgvSalary.MultiSelect = false;
            this.dgvSalary.ReadOnly = true;
            this.dgvSalary.RowHeadersVisible = false;
            this.dgvSalary.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSalary.Size = new Size(890, 190);
            this.dgvSalary.TabIndex = 0;
            this.dgvSalary.CurrentCellChanged += new EventHandler(this.dgvSalary_CurrentCellChanged);
            // 
            // grpSalary
            // 
            this.grpSalary.Location = new Point(5, 235);
            this.grpSalary.Size = new Size(890, 362);
            this.grpSalary.TabIndex = 1;
            this.grpSalary.Text = "Salary Details of the Employee";
            PlaceRow("Employee Name", this.txtEmployeeName, 10, 20, 340);
            PlaceRow("PAN of the Employee", this.txtEmployeePAN, 10, 45, 110);
            this.txtEmployeeName.ReadOnly = this.txtEmployeePAN.ReadOnly = true;
            this.txtEmployeeName.TabStop = this.txtEmployeePAN.TabStop = false;
            PlaceRow("Period of Employment: From", this.mskFromDate, 450, 45, 80);
            PlaceRow("To", this.mskToDate, 450, 68, 80);
            this.mskFromDate.Mask = this.mskToDate.Mask = "00/00/0000";
            this.mskFromDate.KeyPress += new KeyPressEventHandler(this.Date_KeyPress);
            this.mskToDate.KeyPress += new KeyPressEventHandler(this.Date_KeyPress);
            string[] strLeft = { "Total Salary (Gross Salary less allowances u/s 10)", "Entertainment allowance u/s 16(ii)", "Tax on employment u/s 16(iii)",
                                 "Aggregate of deductions u/s 16", "Income chargeable under the head Salaries", "Income under any head other than Salaries",
                                 "Gross Total Income", "Deductions u/s 80C, 80CCC and 80CCD (80CCE)", "Deduction u/s 80CCF",
                                 "Deductions under other sections of Chapter VI-A", "Aggregate of deductions under Chapter VI-A" };
            Control[] ctlLeft = { this.txtTotalSalary, this.txtEntertainment, this.txtTaxOnEmployment, this.lblUS16Aggregate, this.lblIncomeChargeable, this.txtOtherIncome,
                                  this.lblGrossTotalIncome, this.txt80CCE, this.txt80CCF, this.txtOtherVIA, this.lblChVIATotal };
            for (int i = 0; i < ctlLeft.Length; i++)
                PlaceRow(strLeft[i], ctlLeft[i], 10, 100 + 23 * i, 110);
            string[] strRight = { "Total Income", "Income tax on Total Income", "Surcharge", "Education Cess", "Income tax, surcharge and cess",
                                  "Relief u/s 89", "Net tax payable", "Total tax deducted at source for the year", "Shortfall (+) / Excess (-)" };
            Control[] ctlRight = { this.lblTotalIncome, this.txtTaxOnTotalIncome, this.txtSurcharge, this.txtEducationCess, this.lblTaxPayableAggregate,
                                   this.txtRelief89, this.lblTaxPayable, this.txtTDS, this.lblShortfall };
            for (int i = 0; i < ctlRight.Length; i++)
                PlaceRow(strRight[i], ctlRight[i], 450, 100 + 23 * i, 110);
            // 
            // buttons
            // 
            this.lblMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblMode.Location = new Point(10, 609);
            this.lblMode.Size = new Size(120, 20);
            this.btnSave.Location = new Point(480, 603);
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnAdditionalInfo.Location = new Point(585, 603);
            this.btnAdditionalInfo.Size = new Size(200, 28);
            this.btnAdditionalInfo.TabIndex = 3;
            this.btnAdditionalInfo.Text = "&Additional Information";
            this.btnAdditionalInfo.Click += new EventHandler(this.btnAdditionalInfo_Click);
            this.btnExit.Location = new Point(790, 603);
            this.btnExit.Size = new Size(100, 28);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // TrnForm24QSalaryDetails
            // 
            this.ClientSize = new Size(900, 639);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.dgvSalary);
            this.Controls.Add(this.grpSalary);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAdditionalInfo);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TrnForm24QSalaryDetails";
            this.Text = "Salary Details";
            this.Load += new EventHandler(this.TrnForm24QSalaryDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One line of grpSalary: its caption, then the control. Boxes are entered amounts (checked
        /// per key, written with two decimals when left, recalculating the derived figures); labels
        /// show derived figures.
        /// </summary>
        private void PlaceRow(string Caption, Control Ctl, int X, int Y, int Width)
        {
            Label lblCaption = new Label();
            lblCaption.Location = new Point(X, Y + 3);
            lblCaption.Size = new Size(300, 16);
            lblCaption.Text = Caption;
            this.grpSalary.Controls.Add(lblCaption);
            Ctl.Location = new Point(X + 305, Y);
            Ctl.Size = new Size(Width, 20);
            Ctl.TabIndex = this.grpSalary.Controls.Count;
            this.grpSalary.Controls.Add(Ctl);
            if (Ctl is Label)
            {
                ((Label)Ctl).BorderStyle = BorderStyle.Fixed3D;
                ((Label)Ctl).TextAlign = ContentAlignment.MiddleRight;
                Ctl.Text = "0.00";
            }
            else if (Ctl is TextBox && Ctl != this.txtEmployeeName && Ctl != this.txtEmployeePAN)
            {
                ((TextBox)Ctl).TextAlign = HorizontalAlignment.Right;
                Ctl.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
                Ctl.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
                Ctl.TextChanged += new EventHandler(this.CalcTotals);
            }
        }
        #endregion
    }
}
