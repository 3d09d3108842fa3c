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
        public System.Windows.Forms.Label lblChVIA80CCFAmount;
        private System.Windows.Forms.Label lblMode;
        public System.Windows.Forms.Label lblSalaryDetailID;
        #endregion
    }
}
