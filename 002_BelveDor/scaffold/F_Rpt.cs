// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.Classes
{
    // type name not visible in code (field rptService is undeclared); name suggested
    public class ReportService
    {
        public bool J_PopulateGridView(global::System.Windows.Forms.DataGridView grid, string sqlText, string[,] columnSettings, ref global::System.Windows.Forms.ComboBox searchComboBox, bool multipleColumns) { return false; }
        public bool J_PreviewReport(ref global::CrystalDecisions.CrystalReports.Engine.ReportClass report, global::System.Windows.Forms.Form reportDialog, string sqlText) { return false; }
        public bool J_PreviewReport(ref global::CrystalDecisions.CrystalReports.Engine.ReportClass report, global::System.Windows.Forms.Form reportDialog, string sqlText, string[,] parameters) { return false; }
    }
}
namespace BelveDor.FormRpt
{
    public partial class RptDialog
    {
        private string strSQL;
        private global::BelveDor.Classes.DMLService dmlService = new global::BelveDor.Classes.DMLService();
        private global::BelveDor.Classes.CommonService cmnService = new global::BelveDor.Classes.CommonService();
        private global::System.Windows.Forms.DataGridView grdvDescription;
        private global::System.ComponentModel.IContainer components;
        private global::CrystalDecisions.CrystalReports.Engine.ReportClass rptcls;
        private string strQueryString;
        private global::BelveDor.Classes.ReportService rptService = new global::BelveDor.Classes.ReportService();
        private global::System.Windows.Forms.RadioButton rbnSort1;
        private global::System.Windows.Forms.RadioButton rbnSort2;
        private global::System.Windows.Forms.ComboBox cmbCombo2;
        private long lngBasicInfoID;
        private global::BelveDor.Classes.BelveDor TdsMan = new global::BelveDor.Classes.BelveDor();
        private global::System.Windows.Forms.ComboBox cmbCombo3;
        private global::System.Windows.Forms.TextBox txtTextBox1;
        private global::System.Windows.Forms.TextBox txtTextBox2;
        private global::BelveDor.Classes.DateService dtService = new global::BelveDor.Classes.DateService();
        private global::System.Windows.Forms.MaskedTextBox mskFromDate;
        private global::System.Windows.Forms.MaskedTextBox mskToDate;
        private global::System.Windows.Forms.RadioButton rbnSort3;
        private global::System.Windows.Forms.RadioButton rbnSort1_1;
        private global::System.Windows.Forms.RadioButton rbnSort1_2;
        private global::System.Windows.Forms.RadioButton rbnSort1_3;
        private global::System.Windows.Forms.RadioButton rbnSort4;
        private global::System.Windows.Forms.MaskedTextBox mskAsOnDate;
        private int intLastWorkedFinancialYearID;
        private string strLastWorkedFinancialYear;
        private int intLastWorkedCompanyID;
        private string strLastWorkedCompanyName;
        private string strLastWorkedFormNo;
        private string strLastWorkedQtr;
        private global::System.Windows.Forms.Label lblTitle;
        private global::System.Windows.Forms.Button BtnOK;
        private global::System.Windows.Forms.GroupBox grpSort;
        private global::System.Windows.Forms.Label lblComboTitle1;
        private global::System.Windows.Forms.GroupBox grpCombo;
        private global::System.Windows.Forms.Label lblComboTitle2;
        private global::System.Windows.Forms.Label lblComboTitle3;
        private global::System.Windows.Forms.Panel plnDetails;
        private global::System.Windows.Forms.Label lblGridViewTitle;
        private global::System.Windows.Forms.RadioButton rbnIncrSearch;
        private global::System.Windows.Forms.RadioButton rbnEmbddSearch;
        private global::System.Windows.Forms.CheckBox chkSelectDeselect;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.TextBox txtSearch;
        private global::System.Windows.Forms.GroupBox grpTextBox;
        private global::System.Windows.Forms.Label lblTextBoxTitle1;
        private global::System.Windows.Forms.Label lblTextBoxTitle2;
        private global::System.Windows.Forms.GroupBox grpFromToDate;
        private global::System.Windows.Forms.Label lblComboTitle4;
        private global::System.Windows.Forms.ComboBox cmbCombo4;
        private global::System.Windows.Forms.GroupBox grpCheckBox;
        private global::System.Windows.Forms.CheckBox chkBox1;
        private global::System.Windows.Forms.CheckBox chkBox2;
        private global::System.Windows.Forms.CheckBox chkBox3;
        private global::System.Windows.Forms.GroupBox grpSort1;
        private global::System.Windows.Forms.GroupBox grpCheckedListBox1;
        private global::System.Windows.Forms.CheckedListBox clbListBox1;
        private global::System.Windows.Forms.GroupBox grpCheckedListBox2;
        private global::System.Windows.Forms.CheckedListBox clbListBox2;
        private global::System.Windows.Forms.GroupBox grpComparisonBox;
        private global::System.Windows.Forms.Label lblComparisonBoxTitle1;
        private global::System.Windows.Forms.ComboBox cmbComparisonCombo1;
        private global::System.Windows.Forms.Label lblComparisonBoxTitle2;
        private global::System.Windows.Forms.ComboBox cmbComparisonCombo2;
        private global::System.Windows.Forms.TextBox txtComparisonTextBox2;
        private global::System.Windows.Forms.TextBox txtComparisonTextBox1;
        private global::System.Windows.Forms.Label lblComparisonBoxTitle3;
        private global::System.Windows.Forms.ComboBox cmbComparisonCombo3;
        private global::System.Windows.Forms.TextBox txtComparisonTextBox3;
        private global::System.Windows.Forms.ComboBox cmbSearch;
        private global::JAYA.VB.JVBCommon mainVB = new global::JAYA.VB.JVBCommon();
        private string strFormNoSelected;
    }
}
