// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.Classes
{
    public class DMLService : global::System.IDisposable
    {
        public void Dispose() { }
        public void J_BeginTransaction() { }
        public void J_Commit() { }
        public void J_Rollback() { }
        public global::System.Data.DataSet J_ConvertXmlToDataSet(string xmlFilePath) { return null; }
        public bool J_ExecSql(string sqlText) { return false; }
        public global::System.Data.DataSet J_ExecSqlReturnDataSet(string sqlText) { return null; }
        public global::System.Data.IDataReader J_ExecSqlReturnReader(string sqlText) { return null; }
        public global::System.Data.IDataReader J_ExecSqlReturnReader(global::System.Data.IDbCommand command, string sqlText) { return null; }
        public object J_ExecSqlReturnScalar(string sqlText) { return null; }
        public object J_ExecSqlReturnScalar(global::System.Data.IDbCommand command, string sqlText) { return null; }
        public bool J_PopulateComboBox(string sqlText, ref global::System.Windows.Forms.ComboBox comboBox) { return false; }
        public bool J_PopulateComboBox(string sqlText, ref global::System.Windows.Forms.ComboBox comboBox, string firstItemText) { return false; }
        public bool J_PopulateComboBox(string sqlText, ref global::System.Windows.Forms.ComboBox comboBox, global::BelveDor.Classes.J_ComboBoxSelectedIndex selectFirst) { return false; }
        public bool J_PopulateComboBox(string sqlText, ref global::System.Windows.Forms.ComboBox comboBox, int selectedIndex, global::BelveDor.Classes.J_ComboBoxSelectedIndex selectFirst) { return false; }
        public bool J_PopulateComboBox(string[] items, ref global::System.Windows.Forms.ComboBox comboBox) { return false; }
        public bool J_PopulateComboBox(string[] items, ref global::System.Windows.Forms.ComboBox comboBox, int selectedIndex) { return false; }
        public bool J_PopulateComboBox(string[] items, ref global::System.Windows.Forms.ComboBox comboBox, global::BelveDor.Classes.J_ComboBoxDefaultText defaultText) { return false; }
        public bool J_PopulateComboBox(string[] items, ref global::System.Windows.Forms.ComboBox comboBox, int selectedIndex, global::BelveDor.Classes.J_ComboBoxSelectedIndex selectFirst) { return false; }
        public long J_ReturnMaxValue(string tableName, string columnName) { return 0; }
        public long J_ReturnMaxValue(string tableName, string columnName, string whereClause) { return 0; }
        public long J_ReturnMaxValue(global::System.Data.IDbCommand command, string tableName, string columnName, string whereClause) { return 0; }
        public string J_ReturnServerDate() { return null; }
        public string J_ReturnServerTime() { return null; }
        public global::System.Data.DataSet J_ShowDataInGrid(ref global::DGControl.DGControl grid, string sqlText, string[,] columnMatrix) { return null; }
        public void J_setGridPosition(ref global::DGControl.DGControl grid, global::System.Data.DataSet gridData, string keyColumn, long keyValue) { }
        public global::System.Data.IDbCommand J_pCommand { get { return null; } }
    }
}
namespace BelveDor.Classes
{
    public partial class CommonService
    {
        public string J_DateOperator() { return null; }
        public string J_SQLDBFormat(string column, global::BelveDor.Classes.J_SQLColFormat format) { return null; }
        public string J_SQLDBFormat(string column, global::BelveDor.Classes.J_ColumnType columnType, global::BelveDor.Classes.J_SQLColFormat format) { return null; }
        public string J_SQLDBFormat(string column, global::BelveDor.Classes.J_SQLColFormat format, string[,] caseMatrix) { return null; }
        public string J_SQLDBFormat(string[,] caseMatrix, global::BelveDor.Classes.J_SQLColFormat format) { return null; }
        public string J_SQLDBFormat(string[,] caseMatrix, global::BelveDor.Classes.J_SQLColFormat format, global::BelveDor.Classes.J_ElsePart elsePart) { return null; }
    }
}
