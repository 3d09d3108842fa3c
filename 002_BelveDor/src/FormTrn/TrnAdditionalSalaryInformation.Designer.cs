using System;
using System.Windows.Forms;
namespace BelveDor.FormTrn
{
    public partial class TrnAdditionalSalaryInformation : Form
    {
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls in two columns: salary, other income and TDS on the left, the
        /// Chapter VI-A deductions on the right. Each entered amount recalculates the total beside
        /// it as it changes; the public labels hold the figures of the Salary Details row, against
        /// which ValidateFields checks those totals.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel(); this.panel2 = new Panel(); this.panel3 = new Panel(); this.panel4 = new Panel(); this.panel5 = new Panel(); this.panel6 = new Panel();
            this.groupBox1 = new GroupBox(); this.groupBox2 = new GroupBox(); this.groupBox3 = new GroupBox(); this.groupBox4 = new GroupBox();
            this.label1 = new Label(); this.label2 = new Label(); this.label3 = new Label(); this.label4 = new Label(); this.label5 = new Label();
            this.label6 = new Label(); this.label7 = new Label(); this.label8 = new Label(); this.label9 = new Label(); this.label10 = new Label();
            this.label11 = new Label(); this.label13 = new Label(); this.label14 = new Label(); this.label15 = new Label(); this.label16 = new Label();
            this.label18 = new Label(); this.label20 = new Label(); this.label22 = new Label(); this.label23 = new Label(); this.label24 = new Label();
            this.label26 = new Label(); this.label27 = new Label(); this.label28 = new Label(); this.label30 = new Label(); this.label32 = new Label();
            this.label33 = new Label(); this.label35 = new Label(); this.label37 = new Label(); this.label38 = new Label(); this.label39 = new Label();
            this.label49 = new Label(); this.label62 = new Label(); this.label93 = new Label();
            this.lblMode = new Label(); this.lblSalaryDetailID = new Label();
            this.lblTotalSalaryAmount = new Label(); this.lblGrossSalaryAmount = new Label(); this.lblAllowanceus10Amount = new Label(); this.lblGrossSalaryAllowance = new Label();
            this.lblIncomeOtherThanSalary = new Label(); this.lblIncomeOtherThanSalaryTotal = new Label();
            this.lblSec80CGA = new Label(); this.lblSec80Total = new Label(); this.lblChVIA80CCEAmount = new Label(); this.lblChVIA80CCFAmount = new Label();
            this.lblChViAOthersTotal = new Label(); this.lblChViAOthersAmount = new Label(); this.lblTDSDeductedTotal = new Label(); this.lblTDSDeducted = new Label();
            this.txtDispEmpName = new TextBox(); this.txtDispEmpDesignation = new TextBox(); this.txtDispEmpCategory = new TextBox();
            this.txtSec17i = new TextBox(); this.txtSec17ii = new TextBox(); this.txtSec17iii = new TextBox();
            this.txtAllowanceus10Rem1 = new TextBox(); this.txtAllowanceus10Val1 = new TextBox(); this.txtAllowanceus10Rem2 = new TextBox(); this.txtAllowanceus10Val2 = new TextBox();
            this.txtIncomeOtherThanSalaryRem1 = new TextBox(); this.txtIncomeOtherThanSalaryVal1 = new TextBox(); this.txtIncomeOtherThanSalaryRem2 = new TextBox(); this.txtIncomeOtherThanSalaryVal2 = new TextBox();
            this.txtIncomeOtherThanSalaryRem3 = new TextBox(); this.txtIncomeOtherThanSalaryVal3 = new TextBox(); this.txtIncomeOtherThanSalaryRem4 = new TextBox(); this.txtIncomeOtherThanSalaryVal4 = new TextBox();
            this.txtSec80CRem1 = new TextBox(); this.txtSec80CVal1 = new TextBox(); this.txtSec80CRem2 = new TextBox(); this.txtSec80CVal2 = new TextBox();
            this.txtSec80CRem3 = new TextBox(); this.txtSec80CVal3 = new TextBox(); this.txtSec80CRem4 = new TextBox(); this.txtSec80CVal4 = new TextBox();
            this.txtSec80CRem5 = new TextBox(); this.txtSec80CVal5 = new TextBox(); this.txtSec80CRem6 = new TextBox(); this.txtSec80CVal6 = new TextBox();
            this.txtSec80CDA = new TextBox(); this.txtSec80CCCGA = new TextBox(); this.txtSec80CCCDA = new TextBox(); this.txtSec80CCDGA = new TextBox(); this.txtSec80CCDDA = new TextBox();
            this.txtChViA80CCFGA = new TextBox(); this.txtChViA80CCFDA = new TextBox();
            this.txtChViAOthersRem1 = new TextBox(); this.txtChViAOthersGA1 = new TextBox(); this.txtChViAOthersQA1 = new TextBox(); this.txtChViAOthersDA1 = new TextBox();
            this.txtChViAOthersRem2 = new TextBox(); this.txtChViAOthersGA2 = new TextBox(); this.txtChViAOthersQA2 = new TextBox(); this.txtChViAOthersDA2 = new TextBox();
            this.txtChViAOthersRem3 = new TextBox(); this.txtChViAOthersGA3 = new TextBox(); this.txtChViAOthersQA3 = new TextBox(); this.txtChViAOthersDA3 = new TextBox();
            this.txtChViAOthersRem4 = new TextBox(); this.txtChViAOthersGA4 = new TextBox(); this.txtChViAOthersQA4 = new TextBox(); this.txtChViAOthersDA4 = new TextBox();
            this.txtChViAOthersRem5 = new TextBox(); this.txtChViAOthersGA5 = new TextBox(); this.txtChViAOthersQA5 = new TextBox(); this.txtChViAOthersDA5 = new TextBox();
            this.txtTDSus192DA = new TextBox(); this.txtTaxDeducted192DA = new TextBox();
            this.btnSaveSD = new Button(); this.btnCancelSd = new Button();
            this.SuspendLayout();
            // 
            // panel1: the employee whose salary is detailed
            // 
            PlaceControl(this, this.panel1, "", 0, 0, 990, 44);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            PlaceCaption(this.panel1, this.label62, "Employee Name", 4, 12, 98);
            PlaceControl(this.panel1, this.txtDispEmpName, "", 104, 10, 296, 20);
            PlaceCaption(this.panel1, this.label1, "Designation", 412, 12, 68);
            PlaceControl(this.panel1, this.txtDispEmpDesignation, "", 482, 10, 180, 20);
            PlaceCaption(this.panel1, this.label2, "Category", 672, 12, 54);
            PlaceControl(this.panel1, this.txtDispEmpCategory, "", 728, 10, 110, 20);
            this.txtDispEmpName.ReadOnly = this.txtDispEmpDesignation.ReadOnly = this.txtDispEmpCategory.ReadOnly = true;
            this.txtDispEmpName.TabStop = this.txtDispEmpDesignation.TabStop = this.txtDispEmpCategory.TabStop = false;
            PlaceCaption(this.panel1, this.lblMode, "", 848, 12, 90);
            PlaceCaption(this.panel1, this.lblSalaryDetailID, "", 940, 12, 40);
            this.lblSalaryDetailID.Visible = false;
            // 
            // groupBox1: gross salary less the allowances exempt u/s 10
            // 
            PlaceControl(this, this.groupBox1, "Salary", 5, 48, 485, 265);
            PlaceControl(this.groupBox1, this.panel2, "", 6, 16, 472, 94);
            PlaceCaption(this.panel2, this.label49, "Salary as per provisions contained in sec. 17(1)", 4, 6, 340);
            PlaceAmount(this.panel2, this.txtSec17i, 350, 3, 110, new KeyPressEventHandler(this.txtSec17i_KeyPress), new EventHandler(this.CalcGrossSalaryAllowance));
            PlaceCaption(this.panel2, this.label93, "Value of perquisites u/s 17(2)", 4, 29, 340);
            PlaceAmount(this.panel2, this.txtSec17ii, 350, 26, 110, new KeyPressEventHandler(this.txtSec17ii_KeyPress), new EventHandler(this.CalcGrossSalaryAllowance));
            PlaceCaption(this.panel2, this.label4, "Profits in lieu of salary u/s 17(3)", 4, 52, 340);
            PlaceAmount(this.panel2, this.txtSec17iii, 350, 49, 110, new KeyPressEventHandler(this.txtSec17iii_KeyPress), new EventHandler(this.CalcGrossSalaryAllowance));
            PlaceCaption(this.panel2, this.label5, "Gross Salary", 4, 75, 340);
            PlaceTotal(this.panel2, this.lblGrossSalaryAmount, 350, 72);
            PlaceControl(this.groupBox1, this.panel3, "", 6, 112, 472, 94);
            PlaceCaption(this.panel3, this.label6, "Less: Allowance to the extent exempt u/s 10", 4, 4, 340);
            PlaceRemark(this.panel3, this.txtAllowanceus10Rem1, 4, 24, 340, new KeyPressEventHandler(this.txtAllowanceus10Rem1_KeyPress));
            PlaceAmount(this.panel3, this.txtAllowanceus10Val1, 350, 24, 110, new KeyPressEventHandler(this.txtAllowanceus10Val1_KeyPress), new EventHandler(this.CalcGrossSalaryAllowance));
            PlaceRemark(this.panel3, this.txtAllowanceus10Rem2, 4, 47, 340, new KeyPressEventHandler(this.txtAllowanceus10Rem2_KeyPress));
            PlaceAmount(this.panel3, this.txtAllowanceus10Val2, 350, 47, 110, new KeyPressEventHandler(this.txtAllowanceus10Val2_KeyPress), new EventHandler(this.CalcGrossSalaryAllowance));
            PlaceCaption(this.panel3, this.label7, "Total Allowance", 4, 73, 340);
            PlaceTotal(this.panel3, this.lblAllowanceus10Amount, 350, 70);
            PlaceCaption(this.groupBox1, this.label24, "Balance (Gross Salary less Allowance)", 10, 214, 340);
            PlaceTotal(this.groupBox1, this.lblGrossSalaryAllowance, 356, 211);
            PlaceCaption(this.groupBox1, this.label3, "Total Salary as per Salary Details", 10, 238, 340);
            PlaceTotal(this.groupBox1, this.lblTotalSalaryAmount, 356, 235);
            // 
            // groupBox2: income other than salary
            // 
            PlaceControl(this, this.groupBox2, "Any Income other than Salary", 5, 317, 485, 168);
            PlaceRemark(this.groupBox2, this.txtIncomeOtherThanSalaryRem1, 10, 18, 340, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryRem1_KeyPress));
            PlaceAmount(this.groupBox2, this.txtIncomeOtherThanSalaryVal1, 356, 18, 110, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryVal1_KeyPress), new EventHandler(this.CalcAnyOtherIncome));
            PlaceRemark(this.groupBox2, this.txtIncomeOtherThanSalaryRem2, 10, 41, 340, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryRem2_KeyPress));
            PlaceAmount(this.groupBox2, this.txtIncomeOtherThanSalaryVal2, 356, 41, 110, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryVal2_KeyPress), new EventHandler(this.CalcAnyOtherIncome));
            PlaceRemark(this.groupBox2, this.txtIncomeOtherThanSalaryRem3, 10, 64, 340, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryRem3_KeyPress));
            PlaceAmount(this.groupBox2, this.txtIncomeOtherThanSalaryVal3, 356, 64, 110, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryVal3_KeyPress), new EventHandler(this.CalcAnyOtherIncome));
            PlaceRemark(this.groupBox2, this.txtIncomeOtherThanSalaryRem4, 10, 87, 340, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryRem4_KeyPress));
            PlaceAmount(this.groupBox2, this.txtIncomeOtherThanSalaryVal4, 356, 87, 110, new KeyPressEventHandler(this.txtIncomeOtherThanSalaryVal4_KeyPress), new EventHandler(this.CalcAnyOtherIncome));
            PlaceCaption(this.groupBox2, this.label11, "Total", 10, 116, 340);
            PlaceTotal(this.groupBox2, this.lblIncomeOtherThanSalaryTotal, 356, 113);
            PlaceCaption(this.groupBox2, this.label9, "Income other than Salary as per Salary Details", 10, 140, 340);
            PlaceTotal(this.groupBox2, this.lblIncomeOtherThanSalary, 356, 137);
            // 
            // panel6: tax deducted at source
            // 
            PlaceControl(this, this.panel6, "", 5, 489, 485, 98);
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            PlaceCaption(this.panel6, this.label33, "Tax deducted u/s 192(1)", 10, 6, 340);
            PlaceAmount(this.panel6, this.txtTDSus192DA, 356, 3, 110, new KeyPressEventHandler(this.txtTDSus192DA_KeyPress), new EventHandler(this.CalcTDSTaxDeducted));
            PlaceCaption(this.panel6, this.label35, "Tax paid by the employer u/s 192(1A)", 10, 29, 340);
            PlaceAmount(this.panel6, this.txtTaxDeducted192DA, 356, 26, 110, new KeyPressEventHandler(this.txtTaxDeducted192DA_KeyPress), new EventHandler(this.CalcTDSTaxDeducted));
            PlaceCaption(this.panel6, this.label37, "Total", 10, 52, 340);
            PlaceTotal(this.panel6, this.lblTDSDeductedTotal, 356, 49);
            PlaceCaption(this.panel6, this.label38, "Total TDS as per Salary Details", 10, 75, 340);
            PlaceTotal(this.panel6, this.lblTDSDeducted, 356, 72);
            // 
            // groupBox3: deductions u/s 80C, 80CCC and 80CCD (limited together u/s 80CCE)
            // 
            PlaceControl(this, this.groupBox3, "Chapter VI-A: Sections 80C, 80CCC and 80CCD", 495, 48, 490, 312);
            PlaceCaption(this.groupBox3, this.label14, "Section 80C: Description and Amount", 10, 18, 356);
            PlaceRemark(this.groupBox3, this.txtSec80CRem1, 10, 36, 250, new KeyPressEventHandler(this.txtSec80CRem1_KeyPress));
            PlaceAmount(this.groupBox3, this.txtSec80CVal1, 266, 36, 100, new KeyPressEventHandler(this.txtSec80CVal1_KeyPress), new EventHandler(this.CalcSec80CGrossAmount));
            PlaceRemark(this.groupBox3, this.txtSec80CRem2, 10, 59, 250, new KeyPressEventHandler(this.txtSec80CRem2_KeyPress));
            PlaceAmount(this.groupBox3, this.txtSec80CVal2, 266, 59, 100, new KeyPressEventHandler(this.txtSec80CVal2_KeyPress), new EventHandler(this.CalcSec80CGrossAmount));
            PlaceRemark(this.groupBox3, this.txtSec80CRem3, 10, 82, 250, new KeyPressEventHandler(this.txtSec80CRem3_KeyPress));
            PlaceAmount(this.groupBox3, this.txtSec80CVal3, 266, 82, 100, new KeyPressEventHandler(this.txtSec80CVal3_KeyPress), new EventHandler(this.CalcSec80CGrossAmount));
            PlaceRemark(this.groupBox3, this.txtSec80CRem4, 10, 105, 250, new KeyPressEventHandler(this.txtSec80CRem4_KeyPress));
            PlaceAmount(this.groupBox3, this.txtSec80CVal4, 266, 105, 100, new KeyPressEventHandler(this.txtSec80CVal4_KeyPress), new EventHandler(this.CalcSec80CGrossAmount));
            PlaceRemark(this.groupBox3, this.txtSec80CRem5, 10, 128, 250, new KeyPressEventHandler(this.txtSec80CRem5_KeyPress));
            PlaceAmount(this.groupBox3, this.txtSec80CVal5, 266, 128, 100, new KeyPressEventHandler(this.txtSec80CVal5_KeyPress), new EventHandler(this.CalcSec80CGrossAmount));
            PlaceRemark(this.groupBox3, this.txtSec80CRem6, 10, 151, 250, new KeyPressEventHandler(this.txtSec80CRem6_KeyPress));
            PlaceAmount(this.groupBox3, this.txtSec80CVal6, 266, 151, 100, new KeyPressEventHandler(this.txtSec80CVal6_KeyPress), new EventHandler(this.CalcSec80CGrossAmount));
            PlaceCaption(this.groupBox3, this.label15, "Gross Amount", 266, 178, 100);
            PlaceCaption(this.groupBox3, this.label16, "Deductible Amount", 372, 178, 110);
            PlaceCaption(this.groupBox3, this.label13, "Section 80C", 10, 199, 250);
            PlaceTotal(this.groupBox3, this.lblSec80CGA, 266, 196, 100);
            PlaceAmount(this.groupBox3, this.txtSec80CDA, 372, 196, 100, new KeyPressEventHandler(this.txtSec80CDA_KeyPress), new EventHandler(this.CalcSec80Total));
            PlaceCaption(this.groupBox3, this.label18, "Section 80CCC", 10, 222, 250);
            PlaceAmount(this.groupBox3, this.txtSec80CCCGA, 266, 219, 100, new KeyPressEventHandler(this.txtSec80CCCGA_KeyPress), null);
            PlaceAmount(this.groupBox3, this.txtSec80CCCDA, 372, 219, 100, new KeyPressEventHandler(this.txtSec80CCCDA_KeyPress), new EventHandler(this.CalcSec80Total));
            PlaceCaption(this.groupBox3, this.label20, "Section 80CCD", 10, 245, 250);
            PlaceAmount(this.groupBox3, this.txtSec80CCDGA, 266, 242, 100, new KeyPressEventHandler(this.txtSec80CCDGA_KeyPress), null);
            PlaceAmount(this.groupBox3, this.txtSec80CCDDA, 372, 242, 100, new KeyPressEventHandler(this.txtSec80CCDDA_KeyPress), new EventHandler(this.CalcSec80Total));
            PlaceCaption(this.groupBox3, this.label22, "Total Deductible Amount u/s 80CCE", 10, 268, 356);
            PlaceTotal(this.groupBox3, this.lblSec80Total, 372, 265, 100);
            PlaceCaption(this.groupBox3, this.label23, "Section 80CCE as per Salary Details", 10, 291, 356);
            PlaceTotal(this.groupBox3, this.lblChVIA80CCEAmount, 372, 288, 100);
            // 
            // panel4: deduction u/s 80CCF
            // 
            PlaceControl(this, this.panel4, "", 495, 363, 490, 52);
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            PlaceCaption(this.panel4, this.label8, "Section 80CCF", 10, 6, 250);
            PlaceAmount(this.panel4, this.txtChViA80CCFGA, 266, 3, 100, new KeyPressEventHandler(this.txtChViA80CCFGA_KeyPress), null);
            PlaceAmount(this.panel4, this.txtChViA80CCFDA, 372, 3, 100, new KeyPressEventHandler(this.txtChViA80CCFDA_KeyPress), null);
            PlaceCaption(this.panel4, this.label39, "Section 80CCF as per Salary Details", 10, 29, 356);
            PlaceTotal(this.panel4, this.lblChVIA80CCFAmount, 372, 26, 100);
            // 
            // groupBox4: deductions under the other sections of Chapter VI-A
            // 
            PlaceControl(this, this.groupBox4, "Chapter VI-A: Other Sections", 495, 418, 490, 200);
            PlaceCaption(this.groupBox4, this.label28, "Section / Description", 10, 18, 170);
            PlaceCaption(this.groupBox4, this.label26, "Gross Amount", 186, 18, 95);
            PlaceCaption(this.groupBox4, this.label27, "Qualifying Amount", 286, 18, 95);
            PlaceCaption(this.groupBox4, this.label30, "Deductible Amount", 386, 18, 98);
            PlaceOthersItem(this.txtChViAOthersRem1, this.txtChViAOthersGA1, this.txtChViAOthersQA1, this.txtChViAOthersDA1, 36,
                new KeyPressEventHandler(this.txtChViAOthersRem1_KeyPress), new KeyPressEventHandler(this.txtChViAOthersGA1_KeyPress), new KeyPressEventHandler(this.txtChViAOthersQA1_KeyPress), new KeyPressEventHandler(this.txtChViAOthersDA1_KeyPress), new EventHandler(this.txtChViAOthersGA1_TextChanged));
            PlaceOthersItem(this.txtChViAOthersRem2, this.txtChViAOthersGA2, this.txtChViAOthersQA2, this.txtChViAOthersDA2, 59,
                new KeyPressEventHandler(this.txtChViAOthersRem2_KeyPress), new KeyPressEventHandler(this.txtChViAOthersGA2_KeyPress), new KeyPressEventHandler(this.txtChViAOthersQA2_KeyPress), new KeyPressEventHandler(this.txtChViAOthersDA2_KeyPress), new EventHandler(this.txtChViAOthersGA2_TextChanged));
            PlaceOthersItem(this.txtChViAOthersRem3, this.txtChViAOthersGA3, this.txtChViAOthersQA3, this.txtChViAOthersDA3, 82,
                new KeyPressEventHandler(this.txtChViAOthersRem3_KeyPress), new KeyPressEventHandler(this.txtChViAOthersGA3_KeyPress), new KeyPressEventHandler(this.txtChViAOthersQA3_KeyPress), new KeyPressEventHandler(this.txtChViAOthersDA3_KeyPress), new EventHandler(this.txtChViAOthersGA3_TextChanged));
            PlaceOthersItem(this.txtChViAOthersRem4, this.txtChViAOthersGA4, this.txtChViAOthersQA4, this.txtChViAOthersDA4, 105,
                new KeyPressEventHandler(this.txtChViAOthersRem4_KeyPress), new KeyPressEventHandler(this.txtChViAOthersGA4_KeyPress), new KeyPressEventHandler(this.txtChViAOthersQA4_KeyPress), new KeyPressEventHandler(this.txtChViAOthersDA4_KeyPress), new EventHandler(this.txtChViAOthersGA4_TextChanged));
            PlaceOthersItem(this.txtChViAOthersRem5, this.txtChViAOthersGA5, this.txtChViAOthersQA5, this.txtChViAOthersDA5, 128,
                new KeyPressEventHandler(this.txtChViAOthersRem5_KeyPress), new KeyPressEventHandler(this.txtChViAOthersGA5_KeyPress), new KeyPressEventHandler(this.txtChViAOthersQA5_KeyPress), new KeyPressEventHandler(this.txtChViAOthersDA5_KeyPress), new EventHandler(this.txtChViAOthersGA5_TextChanged));
            PlaceCaption(this.groupBox4, this.label32, "Total Deductible Amount", 10, 155, 370);
            PlaceTotal(this.groupBox4, this.lblChViAOthersTotal, 386, 152, 98);
            PlaceCaption(this.groupBox4, this.label10, "Other Sections as per Salary Details", 10, 178, 370);
            PlaceTotal(this.groupBox4, this.lblChViAOthersAmount, 386, 175, 98);
            // 
            // panel5: buttons
            // 
            PlaceControl(this, this.panel5, "", 5, 590, 485, 30);
            PlaceControl(this.panel5, this.btnSaveSD, "&Save", 250, 2, 100, 26);
            PlaceControl(this.panel5, this.btnCancelSd, "&Cancel", 360, 2, 100, 26);
            this.btnSaveSD.Click += new EventHandler(this.btnSaveSD_Click);
            this.btnCancelSd.Click += new EventHandler(this.btnCancelSd_Click);
            // 
            // TrnAdditionalSalaryInformation
            // 
            this.ClientSize = new System.Drawing.Size(990, 624);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TrnAdditionalSalaryInformation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Additional Salary Information";
            this.Load += new EventHandler(this.TrnAdditionalSalaryInformation_Load);
            this.ResumeLayout(false);
        }

        int intTabIndex = 0;

        /// <summary>
        /// Puts a control on its parent; controls placed later come later in the tab order, which
        /// the Enter-to-Tab key handlers follow.
        /// </summary>
        private void PlaceControl(Control parent, Control control, string text, int x, int y, int width, int height)
        {
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, height);
            control.Text = text;
            control.TabIndex = intTabIndex++;
            parent.Controls.Add(control);
        }

        private void PlaceCaption(Control parent, Label caption, string text, int x, int y, int width)
        {
            PlaceControl(parent, caption, text, x, y, width, 16);
        }

        private void PlaceRemark(Control parent, TextBox remark, int x, int y, int width, KeyPressEventHandler keyPress)
        {
            PlaceControl(parent, remark, "", x, y, width, 20);
            remark.KeyPress += keyPress;
        }

        /// <summary>
        /// An amount box checks each key, is written with two decimals when left, and recalculates
        /// its total (when it has one) whenever its text changes.
        /// </summary>
        private void PlaceAmount(Control parent, TextBox amount, int x, int y, int width, KeyPressEventHandler keyPress, EventHandler textChanged)
        {
            PlaceControl(parent, amount, "", x, y, width, 20);
            amount.TextAlign = HorizontalAlignment.Right;
            amount.KeyPress += keyPress;
            amount.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            if (textChanged != null)
                amount.TextChanged += textChanged;
        }

        private void PlaceTotal(Control parent, Label total, int x, int y, int width = 110)
        {
            PlaceControl(parent, total, "0.00", x, y, width, 20);
            total.BorderStyle = BorderStyle.Fixed3D;
            total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// One line of the other Chapter VI-A sections: its gross amount is copied into the
        /// qualifying and deductible amounts, and the deductible amounts make up the total.
        /// </summary>
        private void PlaceOthersItem(TextBox remark, TextBox gross, TextBox qualifying, TextBox deductible, int y,
            KeyPressEventHandler remarkKeyPress, KeyPressEventHandler grossKeyPress, KeyPressEventHandler qualifyingKeyPress, KeyPressEventHandler deductibleKeyPress, EventHandler grossChanged)
        {
            PlaceRemark(this.groupBox4, remark, 10, y, 170, remarkKeyPress);
            PlaceAmount(this.groupBox4, gross, 186, y, 95, grossKeyPress, grossChanged);
            PlaceAmount(this.groupBox4, qualifying, 286, y, 95, qualifyingKeyPress, null);
            PlaceAmount(this.groupBox4, deductible, 386, y, 98, deductibleKeyPress, new EventHandler(this.CalcChViAOthersAmount));
        }

        #endregion

        #region CLASS GLOBAL VARIABLE DECLARATION

        long lngSearchId = 0;

        string strSQL = "";
        string strQuery = "";
        string strOrderBy = "";

        string strCheckFields = "";
        string strTempMode = "";


        string strSQLGridViewTabPages = "";

        long lngBasicInfoID = 0;
        long lngCompanyId = 0;
        long lngChallanID = 0;
        long lngChallanDetailID = 0;
        long lngDeducteeDetailID = 0;
        long lngDeducteeID = 0;
        long lngSalaryDetailID = 0;

        string strSQLShowHelpDeductee = "";
        string strSQLShowHelpPAN = "";

        string strStateCode = "";
        string strRPStateCode = "";
        string strDStateCode = "";
        string[,] strArray = new string[5, 21];
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label62;
        public System.Windows.Forms.TextBox txtDispEmpName;
        public System.Windows.Forms.TextBox txtDispEmpDesignation;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtDispEmpCategory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblTotalSalaryAmount;
        private System.Windows.Forms.TextBox txtSec17ii;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox txtSec17i;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtSec17iii;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblGrossSalaryAmount;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAllowanceus10Val2;
        private System.Windows.Forms.TextBox txtAllowanceus10Val1;
        private System.Windows.Forms.TextBox txtAllowanceus10Rem2;
        private System.Windows.Forms.TextBox txtAllowanceus10Rem1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblAllowanceus10Amount;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label lblIncomeOtherThanSalary;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryVal4;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryVal3;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryRem4;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryRem3;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryVal2;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryVal1;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryRem2;
        private System.Windows.Forms.TextBox txtIncomeOtherThanSalaryRem1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblIncomeOtherThanSalaryTotal;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtSec80CVal6;
        private System.Windows.Forms.TextBox txtSec80CVal5;
        private System.Windows.Forms.TextBox txtSec80CRem6;
        private System.Windows.Forms.TextBox txtSec80CRem5;
        private System.Windows.Forms.TextBox txtSec80CVal4;
        private System.Windows.Forms.TextBox txtSec80CVal3;
        private System.Windows.Forms.TextBox txtSec80CRem4;
        private System.Windows.Forms.TextBox txtSec80CRem3;
        private System.Windows.Forms.TextBox txtSec80CVal2;
        private System.Windows.Forms.TextBox txtSec80CVal1;
        private System.Windows.Forms.TextBox txtSec80CRem2;
        private System.Windows.Forms.TextBox txtSec80CRem1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtSec80CCDDA;
        private System.Windows.Forms.TextBox txtSec80CCCDA;
        private System.Windows.Forms.TextBox txtSec80CCDGA;
        private System.Windows.Forms.TextBox txtSec80CCCGA;
        private System.Windows.Forms.TextBox txtSec80CDA;
        private System.Windows.Forms.Label lblSec80CGA;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label lblChVIA80CCEAmount;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblSec80Total;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblGrossSalaryAllowance;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtChViA80CCFDA;
        private System.Windows.Forms.TextBox txtChViA80CCFGA;
        private System.Windows.Forms.Button btnCancelSd;
        private System.Windows.Forms.Button btnSaveSD;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtChViAOthersGA5;
        private System.Windows.Forms.TextBox txtChViAOthersRem5;
        private System.Windows.Forms.TextBox txtChViAOthersGA4;
        private System.Windows.Forms.TextBox txtChViAOthersGA3;
        private System.Windows.Forms.TextBox txtChViAOthersRem4;
        private System.Windows.Forms.TextBox txtChViAOthersRem3;
        private System.Windows.Forms.TextBox txtChViAOthersGA2;
        private System.Windows.Forms.TextBox txtChViAOthersGA1;
        private System.Windows.Forms.TextBox txtChViAOthersRem2;
        private System.Windows.Forms.TextBox txtChViAOthersRem1;
        private System.Windows.Forms.TextBox txtChViAOthersDA5;
        private System.Windows.Forms.TextBox txtChViAOthersDA4;
        private System.Windows.Forms.TextBox txtChViAOthersDA3;
        private System.Windows.Forms.TextBox txtChViAOthersDA2;
        private System.Windows.Forms.TextBox txtChViAOthersDA1;
        private System.Windows.Forms.TextBox txtChViAOthersQA5;
        private System.Windows.Forms.TextBox txtChViAOthersQA4;
        private System.Windows.Forms.TextBox txtChViAOthersQA3;
        private System.Windows.Forms.TextBox txtChViAOthersQA2;
        private System.Windows.Forms.TextBox txtChViAOthersQA1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label lblChViAOthersAmount;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblChViAOthersTotal;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtTaxDeducted192DA;
        private System.Windows.Forms.TextBox txtTDSus192DA;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblTDSDeductedTotal;
        private System.Windows.Forms.Label label35;
        public System.Windows.Forms.Label lblTDSDeducted;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label lblChVIA80CCFAmount;
        private System.Windows.Forms.Label lblMode;
        public System.Windows.Forms.Label lblSalaryDetailID;
        #endregion
    }
}
