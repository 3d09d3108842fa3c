/*
 * Runs a Windows Forms data-entry screen for one salary-detail record's extra amounts. On load it
 * clears the controls, sets the mode label to edit, and loads the record whose ID is held in
 * lblSalaryDetailID; Save hands off to Insert_Update_Delete_Data. Amount boxes turn Enter into Tab
 * and send each keystroke through mainVB.gTextBoxValidation, dropping rejected ones, while remark
 * boxes only get the Enter-to-Tab step. The Calc handlers add boxes into total labels through
 * cmnService.J_ReturnDoubleValue with two decimals, and the GA TextChanged handlers copy each
 * gross amount into its QA and DA boxes.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;


using System.IO;
using System.Management;

using BelveDor.Classes;

using JAYA.VB;

namespace BelveDor.FormTrn
{
    /// <summary>
    /// Summary description for TrnAdditionalSalaryInformation.
    /// </summary>
    public partial class TrnAdditionalSalaryInformation : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components = null;

        //class variables initializations
        BelveDor.Classes.DMLService   dmlService  = new BelveDor.Classes.DMLService();
        /// <summary>
        /// Supplies J_ReturnDoubleValue and J_NumericData, the only calls this file uses to turn
        /// box or label text into numbers for totals and formatting.
        /// </summary>
        BelveDor.Classes.CommonService cmnService = new BelveDor.Classes.CommonService();
        BelveDor.Classes.DateService dtService    = new BelveDor.Classes.DateService();
        BelveDor.Classes.BelveDor TdsMan            = new BelveDor.Classes.BelveDor();
        DataSet dsetGridClone                   = new DataSet();
        DataSet dsetChallanGridClone            = new DataSet();
        DataSet dsetChallanDetailsGridClone     = new DataSet();
        BelveDor.FormRpt.RptDialog rptDialog      = new BelveDor.FormRpt.RptDialog();
        //
        JAYA.VB.JVBCommon mainVB                = new JAYA.VB.JVBCommon();
        //
        string[,] strMatrix = null;
        string strBatFile="",strFVUFile="";
        string strCSIDownloadFilePath = ""; // path of Download CSI File
        string newOutputFileName = "";
        //
        private bool blnShowHelp      = true;



        private bool blnShowPANHelp   = true;
        private bool blnChkChanged    = true;
        private bool blnSectionDisplay = true;
        private bool blnExit          = false;
        //
        private ToolTip tllTip = new ToolTip();
        //
        public TrnAdditionalSalaryInformation()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Load order matters: ClearControls resets the screen first, so any values ShowRecord
        /// fills in are not wiped afterwards.
        /// </summary>
        private void TrnAdditionalSalaryInformation_Load(object sender, System.EventArgs e)
        {
            // Runs before ShowRecord so a field the record leaves untouched starts from its
            // cleared value rather than from leftover text.
            this.ClearControls();
            //
            lblMode.Text = "Edit Mode";
            // The record key is parsed from the text of lblSalaryDetailID, so that label must hold
            // a whole number before the form loads. Convert.ToInt64 throws FormatException on
            // empty or non-numeric text. The if-block is empty, so the load continues the same way
            // whatever ShowRecord returns.
            if (!ShowRecord(System.Convert.ToInt64(lblSalaryDetailID.Text)))
            {
            }
            // Puts focus on the first salary box, which is where the Enter-to-Tab chain through
            // the amount boxes starts.
            txtSec17i.Select();
        }

        /// <summary>
        /// Saving is handed off entirely to Insert_Update_Delete_Data; this handler adds no checks
        /// of its own.
        /// </summary>
        private void btnSaveSD_Click(object sender, System.EventArgs e)
        {
            this.Insert_Update_Delete_Data();
        }

        /// <summary>
        /// Disposes the shared dmlService before closing the form, so nothing on this form may use
        /// dmlService after Cancel has run.
        /// </summary>
        private void btnCancelSd_Click(object sender, System.EventArgs e)
        {
            dmlService.Dispose();
            Close();
            base.Dispose();
        }


        //Key Press  Events for Controls--Starts
        private void txtSec17i_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that the Enter key produces in KeyPress.
            // SendKeys queues a Tab so focus moves to the next control in tab order, and Enter
            // works like Tab across the form.
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            // Each keystroke code goes to gTextBoxValidation with the spec "N,12,2" and the target
            // box. A false result sets Handled, so the character never reaches the box. The Enter
            // character also reaches this check after the Tab is queued. Convert.ToInt16 throws
            // OverflowException for a char above 32767.
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2" , this.txtSec17i , "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Uses the same Enter-to-Tab and validation pattern as txtSec17i. The three Sec17 boxes
        /// are the values CalcGrossSalaryAllowance adds into lblGrossSalaryAmount.
        /// </summary>
        private void txtSec17ii_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec17ii, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Third Sec17 box, with the same "N,12,2" validation. Any change to the spec string must
        /// be repeated in every handler, because each one passes its own literal copy.
        /// </summary>
        private void txtSec17iii_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec17iii, "") == false)
                e.Handled = true;
        }
        /// <summary>
        /// Remark boxes only get the Enter-to-Tab step and have no validation call, so they accept
        /// any character, including letters.
        /// </summary>
        private void txtAllowanceus10Rem1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Allowance value 1 is validated like the salary boxes. CalcGrossSalaryAllowance adds it
        /// and value 2 into lblAllowanceus10Amount, which is then subtracted from the gross.
        /// </summary>
        private void txtAllowanceus10Val1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtAllowanceus10Val1, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Remark box for the second allowance row, with Enter-to-Tab only.
        /// </summary>
        private void txtAllowanceus10Rem2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Second allowance value, validated with the same spec and totalled with value 1.
        /// </summary>
        private void txtAllowanceus10Val2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtAllowanceus10Val2, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Remark box for the first other-income row, with Enter-to-Tab only and no character
        /// filtering.
        /// </summary>
        private void txtIncomeOtherThanSalaryRem1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// The four other-income value boxes are the only ones in this file that pass "Y" rather
        /// than "" as the last argument to gTextBoxValidation. Their keystrokes can therefore be
        /// judged differently from every other amount box here.
        /// </summary>
        private void txtIncomeOtherThanSalaryVal1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            // The "Y" argument is the one difference from the salary boxes; the spec string itself
            // is the same "N,12,2".
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtIncomeOtherThanSalaryVal1  , "Y") == false)
                e.Handled = true;
        }

        private void txtIncomeOtherThanSalaryRem2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Second other-income value, also passing "Y". CalcAnyOtherIncome adds all four values.
        /// </summary>
        private void txtIncomeOtherThanSalaryVal2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtIncomeOtherThanSalaryVal2, "Y") == false)
                e.Handled = true;
        }

        private void txtIncomeOtherThanSalaryRem3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Third other-income value, with the same "Y" variant.
        /// </summary>
        private void txtIncomeOtherThanSalaryVal3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtIncomeOtherThanSalaryVal3, "Y") == false)
                e.Handled = true;
        }

        private void txtIncomeOtherThanSalaryRem4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Fourth and last other-income value. CalcAnyOtherIncome reads Val1 to Val4 and nothing
        /// else.
        /// </summary>
        private void txtIncomeOtherThanSalaryVal4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtIncomeOtherThanSalaryVal4, "Y") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Remark box for Sec80C row 1. The six rows pair a free-text remark with a validated
        /// value.
        /// </summary>
        private void txtSec80CRem1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Sec80C value 1. CalcSec80CGrossAmount adds Val1 through Val6 into lblSec80CGA.
        /// </summary>
        private void txtSec80CVal1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CVal1, "") == false)
                e.Handled = true;
        }

        private void txtSec80CRem2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Sec80C value 2, with the same validation spec as the other value boxes.
        /// </summary>
        private void txtSec80CVal2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CVal2, "") == false)
                e.Handled = true;
        }

        private void txtSec80CRem3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Sec80C value 3.
        /// </summary>
        private void txtSec80CVal3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CVal3, "") == false)
                e.Handled = true;
        }

        private void txtSec80CRem4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Sec80C value 4.
        /// </summary>
        private void txtSec80CVal4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CVal4, "") == false)
                e.Handled = true;
        }

        private void txtSec80CRem5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Sec80C value 5.
        /// </summary>
        private void txtSec80CVal5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CVal5, "") == false)
                e.Handled = true;
        }

        private void txtSec80CRem6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Sec80C value 6, the last row read by CalcSec80CGrossAmount.
        /// </summary>
        private void txtSec80CVal6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CVal6, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// txtSec80CDA is one of only three boxes that CalcSec80Total adds; the other two are
        /// txtSec80CCCDA and txtSec80CCDDA.
        /// </summary>
        private void txtSec80CDA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CDA, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// The 80CCC gross box is validated but not read by any total in this file; only its DA
        /// partner feeds lblSec80Total.
        /// </summary>
        private void txtSec80CCCGA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CCCGA, "") == false)
                e.Handled = true;
        }

        private void txtSec80CCCDA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CCCDA, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Like the 80CCC gross box, the 80CCD gross box is excluded from lblSec80Total, which adds
        /// DA boxes only.
        /// </summary>
        private void txtSec80CCDGA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CCDGA, "") == false)
                e.Handled = true;
        }

        private void txtSec80CCDDA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtSec80CCDDA, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// No Calc handler in this file reads the 80CCF gross or DA box, so edits here change no
        /// total label on this form.
        /// </summary>
        private void txtChViA80CCFGA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViA80CCFGA, "") == false)
                e.Handled = true;
        }

        private void txtChViA80CCFDA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViA80CCFDA, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Remark box for the first of the five "others" rows, with Enter-to-Tab only.
        /// </summary>
        private void txtChViAOthersRem1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Typing in a GA box is filtered here. When txtChViAOthersGA1_TextChanged runs, it
        /// overwrites QA1 and DA1 with the GA value.
        /// </summary>
        private void txtChViAOthersGA1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersGA1, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// QA1 still accepts validated typing, but that text is replaced whenever the GA1
        /// TextChanged handler runs again.
        /// </summary>
        private void txtChViAOthersQA1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersQA1, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// DA1 is the value CalcChViAOthersAmount adds for row 1. Hand edits survive only until
        /// GA1's text next changes.
        /// </summary>
        private void txtChViAOthersDA1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersDA1, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersRem2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Row 2 GA box. Its TextChanged handler copies the value into QA2 and DA2 in the same way
        /// as row 1.
        /// </summary>
        private void txtChViAOthersGA2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersGA2, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersQA2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersQA2, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Row 2 DA box, the value CalcChViAOthersAmount adds for this row.
        /// </summary>
        private void txtChViAOthersDA2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersDA2, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersRem3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Row 3 GA box, following the same GA-to-QA/DA copy rule.
        /// </summary>
        private void txtChViAOthersGA3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersGA3, "") == false)
                e.Handled = true;
        }
        
        private void txtChViAOthersQA3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersQA3, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersDA3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersDA3, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersRem4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Row 4 GA box.
        /// </summary>
        private void txtChViAOthersGA4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersGA4, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersQA4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersQA4, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersDA4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersDA4, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersRem5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Row 5 GA box, the last of the five rows that CalcChViAOthersAmount covers.
        /// </summary>
        private void txtChViAOthersGA5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersGA5, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersQA5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersQA5, "") == false)
                e.Handled = true;
        }

        private void txtChViAOthersDA5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtChViAOthersDA5, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// First of the two boxes CalcTDSTaxDeducted adds into lblTDSDeductedTotal.
        /// </summary>
        private void txtTDSus192DA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtTDSus192DA, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// Second box for lblTDSDeductedTotal, with the same validation spec.
        /// </summary>
        private void txtTaxDeducted192DA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtTaxDeducted192DA, "") == false)
                e.Handled = true;
        }

        /// <summary>
        /// GA text goes through J_ReturnDoubleValue and is written with two decimals into both QA1
        /// and DA1. For example, GA "1500" sets both to "1500.00". Writing DA1 here is what makes
        /// the row-1 gross amount reach lblChViAOthersTotal.
        /// </summary>
        private void txtChViAOthersGA1_TextChanged(object sender, System.EventArgs e)
        {
            // QA1 is replaced on every GA1 change, so anything typed into QA1 earlier is lost.
            this.txtChViAOthersQA1.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA1.Text));
            this.txtChViAOthersDA1.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA1.Text));
        }

        /// <summary>
        /// Row 2 version of the same copy: QA2 and DA2 follow GA2 and are formatted to two
        /// decimals.
        /// </summary>
        private void txtChViAOthersGA2_TextChanged(object sender, System.EventArgs e)
        {
            this.txtChViAOthersQA2.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA2.Text));
            this.txtChViAOthersDA2.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA2.Text));
        }

        /// <summary>
        /// Row 3 copy; QA3 and DA3 mirror GA3.
        /// </summary>
        private void txtChViAOthersGA3_TextChanged(object sender, System.EventArgs e)
        {
            this.txtChViAOthersQA3.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA3.Text));
            this.txtChViAOthersDA3.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA3.Text));
        }

        /// <summary>
        /// Row 4 copy; QA4 and DA4 mirror GA4.
        /// </summary>
        private void txtChViAOthersGA4_TextChanged(object sender, System.EventArgs e)
        {
            this.txtChViAOthersQA4.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA4.Text));
            this.txtChViAOthersDA4.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA4.Text));
        }

        /// <summary>
        /// Row 5 copy; QA5 and DA5 mirror GA5.
        /// </summary>
        private void txtChViAOthersGA5_TextChanged(object sender, System.EventArgs e)
        {
            this.txtChViAOthersQA5.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA5.Text));
            this.txtChViAOthersDA5.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersGA5.Text));
        }


        //Key Press  Events for Controls--Ends

        //General Event for Key Press----Starts
        private void NumericControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e,int MaxLength)
        {
            // Casts sender to TextBox, so this must only be called for a TextBox; any other
            // control throws InvalidCastException.
            TextBox txt1 = (TextBox)sender;
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            // Builds the spec from the caller's MaxLength with 0 in the last position, unlike the
            // fixed "N,12,2" above. For example, MaxLength 5 gives "N,5,0".
            if (mainVB.gTextBoxValidation((int)System.Convert.ToInt16(e.KeyChar), "N," + MaxLength + ",0", txt1, "") == false)
                e.Handled = true;
        }

        
        /// <summary>
        /// Normalises a currency box when focus leaves it, so the text always ends up with exactly
        /// two decimals.
        /// </summary>
        private void NumericCurrencyControl_Leave(object sender, System.EventArgs e)
        {
            TextBox txt1 = (TextBox)sender;
            // An empty box or a lone "." becomes "0.00" first, so the text handed to J_NumericData
            // is never blank or a bare point.
            if ((txt1.Text == ".") || (txt1.Text == ""))
                txt1.Text = "0.00";
            txt1.Text = string.Format("{0:0.00}", System.Convert.ToDouble(cmnService.J_NumericData(txt1)));
        }

        /// <summary>
        /// Fills an emptied whole-number box with "0" when focus leaves. Non-empty text is left
        /// exactly as typed, with no reformatting.
        /// </summary>
        private void NumericControl_Leave(object sender, System.EventArgs e)
        {
            TextBox txt1 = (TextBox)sender;
            if (txt1.Text == "")
                txt1.Text = "0";
        }
        //General Event for Key Press----Ends


        //Calculation Events -- start

        private void CalcGrossSalaryAllowance(object sender, System.EventArgs e)
        {
            // Adds the three Sec17 boxes into lblGrossSalaryAmount. For example, 50000 + 2000 +
            // 500 gives "52500.00".
            lblGrossSalaryAmount.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtSec17i.Text) +
                cmnService.J_ReturnDoubleValue(txtSec17ii.Text) + cmnService.J_ReturnDoubleValue(txtSec17iii.Text));

            // Adds the two allowance values. For example, 3000 + 1000 gives "4000.00".
            lblAllowanceus10Amount.Text = string.Format("{0:0.00}",  cmnService.J_ReturnDoubleValue(txtAllowanceus10Val1.Text) +
                cmnService.J_ReturnDoubleValue(txtAllowanceus10Val2.Text));

            // Reads back the two labels just set, so they must be updated first. With the numbers
            // above, 52500.00 - 4000.00 shows "48500.00". The result can be negative if allowances
            // exceed gross.
            lblGrossSalaryAllowance.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(lblGrossSalaryAmount.Text) -
                cmnService.J_ReturnDoubleValue(lblAllowanceus10Amount.Text));

        }

        private void CalcAnyOtherIncome(object sender, System.EventArgs e)
        {
            // Adds the four other-income values. The "Y" validation variant on these boxes can let
            // inputs through that the other boxes reject, and those inputs flow into this sum.
            lblIncomeOtherThanSalaryTotal.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal1.Text) +
                cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal2.Text) + cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal3.Text) 
                + cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal4.Text));
        }

        private void CalcSec80CGrossAmount(object sender, System.EventArgs e)
        {
            // Adds Sec80C values 1 to 6 into lblSec80CGA. This label is separate from
            // lblSec80Total and is not added into it here.
            lblSec80CGA.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtSec80CVal1.Text) +
                cmnService.J_ReturnDoubleValue(txtSec80CVal2.Text) + cmnService.J_ReturnDoubleValue(txtSec80CVal3.Text) + 
                cmnService.J_ReturnDoubleValue(txtSec80CVal4.Text) + cmnService.J_ReturnDoubleValue(txtSec80CVal5.Text) 
                + cmnService.J_ReturnDoubleValue(txtSec80CVal6.Text));
        }

        private void CalcSec80Total(object sender, System.EventArgs e)
        {
            // Adds only the three DA boxes for 80C, 80CCC and 80CCD. For example, 100000 + 20000 +
            // 30000 gives "150000.00".
            lblSec80Total.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtSec80CDA.Text) +
                cmnService.J_ReturnDoubleValue(txtSec80CCCDA.Text) + cmnService.J_ReturnDoubleValue(txtSec80CCDDA.Text));
        }

        private void CalcChViAOthersAmount(object sender, System.EventArgs e)
        {
            // Adds the five DA boxes, which the GA TextChanged handlers set. A changed GA value
            // therefore reaches this total only after this handler runs again.
            lblChViAOthersTotal.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtChViAOthersDA1.Text) +
                cmnService.J_ReturnDoubleValue(txtChViAOthersDA2.Text) + cmnService.J_ReturnDoubleValue(txtChViAOthersDA3.Text) +
                cmnService.J_ReturnDoubleValue(txtChViAOthersDA4.Text) + cmnService.J_ReturnDoubleValue(txtChViAOthersDA5.Text));
        }

        private void CalcTDSTaxDeducted(object sender, System.EventArgs e)
        {
            // Adds the two tax boxes. For example, 1200.50 + 300 gives "1500.50".
            lblTDSDeductedTotal.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtTDSus192DA.Text) +
                cmnService.J_ReturnDoubleValue(txtTaxDeducted192DA.Text));
        }

        //Calculation Events --Ends
    }
}
