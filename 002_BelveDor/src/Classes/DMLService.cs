using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Jet;
using Microsoft.VisualBasic.Compatibility.VB6;
using Mono.Data.Sqlite;

namespace BelveDor.Classes
{
    /// <summary>
    /// Runs the program's SQL on the data file, Path.Combine(J_pDatabaseName, J_pMsAccessDatabaseName),
    /// which is made from Data/Schema.sql when it is missing. The data file is SQLite standing in for
    /// the Access file; every statement passes through the Jet stand-in (JetEngine.J_Translate) first.
    /// All DMLService objects share one connection, so a unit of work begun by one form takes in the
    /// statements that the shared classes (BelveDor.T_UpdateSrlNo, T_UpdateLastWorked) run for it on
    /// their own DMLService, and nothing waits on a lock the program itself holds.
    /// Failures are shown to the user and answered with null, false or 0.
    /// </summary>
    public class DMLService : IDisposable
    {
        #region "Connection"

        private static SqliteConnection J_sConnection;
        private static string J_sDataFile;
        // The open unit of work on the data file, whichever DMLService began it.
        private static SqliteTransaction J_sTransaction;
        private static DMLService J_sTransactionOwner;

        private SqliteCommand J_IdbCommand;
        private CommonService cmnService = new CommonService();

        // The connection to the current data file, opened (and the file made) on first use.
        private SqliteConnection J_Connection()
        {
            string strFolder = J_Var.J_pDatabaseName ?? "";
            if (!Path.IsPathRooted(strFolder))
                strFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFolder);
            string strDataFile = Path.GetFullPath(Path.Combine(strFolder, string.IsNullOrEmpty(J_Var.J_pMsAccessDatabaseName) ? "BelveDor.db" : J_Var.J_pMsAccessDatabaseName));

            if (J_sConnection != null && J_sDataFile == strDataFile)
                return J_sConnection;

            if (J_sConnection != null)
                J_sConnection.Close();
            J_sConnection = null;
            J_sTransaction = null;
            J_sTransactionOwner = null;

            JetEngine.J_Register();
            bool blnNewFile = !File.Exists(strDataFile);
            if (blnNewFile)
                Directory.CreateDirectory(Path.GetDirectoryName(strDataFile));

            SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
            csb.DataSource = strDataFile;
            csb.DefaultTimeout = J_Var.J_pCommandTimeout;
            SqliteConnection conn = new SqliteConnection(csb.ConnectionString);
            conn.Open();

            if (blnNewFile)
            {
                using (SqliteTransaction tran = conn.BeginTransaction())
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Data", "Schema.sql")));
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
            }

            J_sConnection = conn;
            J_sDataFile = strDataFile;
            return J_sConnection;
        }

        // A new command on the data file's connection (so in the open unit of work).
        private SqliteCommand J_NewCommand()
        {
            SqliteCommand cmd = J_Connection().CreateCommand();
            cmd.CommandTimeout = J_Var.J_pCommandTimeout;
            return cmd;
        }

        /// <summary>
        /// The command of this service. Callers pass it to the shared classes so that their
        /// statements run in the unit of work begun here.
        /// </summary>
        public IDbCommand J_pCommand
        {
            get
            {
                SqliteConnection conn = J_Connection();
                if (J_IdbCommand == null || J_IdbCommand.Connection != conn)
                {
                    J_IdbCommand = conn.CreateCommand();
                    J_IdbCommand.CommandTimeout = J_Var.J_pCommandTimeout;
                }
                return J_IdbCommand;
            }
        }

        #endregion

        #region "Transaction"

        /// <summary>
        /// Begins a unit of work. One that was begun and never committed nor rolled back (its
        /// caller stopped half way) is rolled back first.
        /// </summary>
        public void J_BeginTransaction()
        {
            SqliteConnection conn = J_Connection();
            if (J_sTransaction != null)
                J_sTransaction.Rollback();
            J_sTransaction = conn.BeginTransaction();
            J_sTransactionOwner = this;
        }

        public void J_Commit()
        {
            if (J_sTransaction == null)
                return;
            SqliteTransaction tran = J_sTransaction;
            J_sTransaction = null;
            J_sTransactionOwner = null;
            tran.Commit();
        }

        public void J_Rollback()
        {
            if (J_sTransaction == null)
                return;
            SqliteTransaction tran = J_sTransaction;
            J_sTransaction = null;
            J_sTransactionOwner = null;
            tran.Rollback();
        }

        #endregion

        #region "Execute"

        /// <summary>
        /// The command (J_pCommand, or a new one on the same connection) with its parameters
        /// cleared and the values added, in order, as the parameters of the ?s of the statement
        /// it is to run.
        /// </summary>
        public IDbCommand J_ParamCommand(IDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
            {
                IDbDataParameter prm = command.CreateParameter();
                prm.Value = value ?? DBNull.Value;
                command.Parameters.Add(prm);
            }
            return command;
        }

        // A new command (not J_pCommand, whose readers may still be open) with the values as its parameters.
        public IDbCommand J_ParamCommand(params object[] values)
        {
            return J_ParamCommand(J_NewCommand(), values);
        }

        /// <summary>
        /// Runs an INSERT, UPDATE or DELETE. On failure the message is shown, the open unit of work
        /// is rolled back and false is returned.
        /// </summary>
        public bool J_ExecSql(string sqlText)
        {
            using (SqliteCommand cmd = J_NewCommand())
                return J_ExecSql(cmd, sqlText);
        }

        public bool J_ExecSql(IDbCommand command, string sqlText)
        {
            try
            {
                command.CommandText = JetEngine.J_Translate(sqlText);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception excep)
            {
                J_Rollback();
                cmnService.J_UserMessage(excep.Message);
                return false;
            }
        }

        // The rows of a query; null (after a message) when it fails. The caller closes the reader.
        public IDataReader J_ExecSqlReturnReader(string sqlText)
        {
            return J_ExecSqlReturnReader(J_NewCommand(), sqlText);
        }

        public IDataReader J_ExecSqlReturnReader(IDbCommand command, string sqlText)
        {
            try
            {
                command.CommandText = JetEngine.J_Translate(sqlText);
                return command.ExecuteReader();
            }
            catch (Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
                return null;
            }
        }

        // The first column of the first row; null when there is none or the query fails (with a message).
        public object J_ExecSqlReturnScalar(string sqlText)
        {
            using (SqliteCommand cmd = J_NewCommand())
                return J_ExecSqlReturnScalar(cmd, sqlText);
        }

        public object J_ExecSqlReturnScalar(IDbCommand command, string sqlText)
        {
            try
            {
                command.CommandText = JetEngine.J_Translate(sqlText);
                return command.ExecuteScalar();
            }
            catch (Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
                return null;
            }
        }

        public DataSet J_ExecSqlReturnDataSet(string sqlText)
        {
            using (SqliteCommand cmd = J_NewCommand())
                return J_ExecSqlReturnDataSet(cmd, sqlText);
        }

        public DataSet J_ExecSqlReturnDataSet(IDbCommand command, string sqlText)
        {
            try
            {
                DataSet ds = new DataSet();
                command.CommandText = JetEngine.J_Translate(sqlText);
                using (SqliteDataAdapter adapter = new SqliteDataAdapter((SqliteCommand)command))
                    adapter.Fill(ds);
                return ds;
            }
            catch (Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
                return null;
            }
        }

        // The highest value of the column (within the WHERE clause when one is given), 0 when none.
        public long J_ReturnMaxValue(string tableName, string columnName)
        {
            return J_ReturnMaxValue(tableName, columnName, "");
        }

        public long J_ReturnMaxValue(string tableName, string columnName, string whereClause)
        {
            return J_MaxValue(J_ExecSqlReturnScalar(J_MaxValueSql(tableName, columnName, whereClause)));
        }

        public long J_ReturnMaxValue(IDbCommand command, string tableName, string columnName, string whereClause)
        {
            return J_MaxValue(J_ExecSqlReturnScalar(command, J_MaxValueSql(tableName, columnName, whereClause)));
        }

        private string J_MaxValueSql(string tableName, string columnName, string whereClause)
        {
            return "SELECT MAX(" + columnName + ") FROM " + tableName + ((whereClause ?? "").Trim() == "" ? "" : " WHERE " + whereClause);
        }

        private long J_MaxValue(object value)
        {
            return (value == null || value is DBNull) ? 0 : Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        // Today's date (dd/MM/yyyy) and time (HH:mm:ss) as the data file gives them; "" when it cannot
        // be reached. The status bar asks every few seconds, so no message is shown.
        public string J_ReturnServerDate()
        {
            return J_ReturnServerValue("SELECT strftime('%d/%m/%Y', 'now', 'localtime')");
        }

        public string J_ReturnServerTime()
        {
            return J_ReturnServerValue("SELECT strftime('%H:%M:%S', 'now', 'localtime')");
        }

        private string J_ReturnServerValue(string sqlText)
        {
            try
            {
                using (SqliteCommand cmd = J_NewCommand())
                {
                    cmd.CommandText = JetEngine.J_Translate(sqlText);
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        #endregion

        #region "Combo Box"

        // The SQL overloads fill the list from a query: column 0 is the item data, column 1 the text.
        // A blank item (or firstItemText, e.g. "All") comes first, with item data 0, so index 0 means
        // "nothing chosen" and the first row is at index 1. selectedIndex counts in that list.
        public bool J_PopulateComboBox(string sqlText, ref ComboBox comboBox)
        {
            return J_FillComboBox(sqlText, null, comboBox, "", -1);
        }

        public bool J_PopulateComboBox(string sqlText, ref ComboBox comboBox, string firstItemText)
        {
            return J_FillComboBox(sqlText, null, comboBox, firstItemText, 0);
        }

        // YES selects the first row of the query.
        public bool J_PopulateComboBox(string sqlText, ref ComboBox comboBox, J_ComboBoxSelectedIndex selectFirst)
        {
            return J_FillComboBox(sqlText, null, comboBox, "", selectFirst == J_ComboBoxSelectedIndex.YES ? 1 : -1);
        }

        public bool J_PopulateComboBox(string sqlText, ref ComboBox comboBox, int selectedIndex, J_ComboBoxSelectedIndex selectFirst)
        {
            return J_FillComboBox(sqlText, null, comboBox, "", selectFirst == J_ComboBoxSelectedIndex.YES ? selectedIndex : -1);
        }

        // The array overloads fill the list with the given texts (item data 0), after a blank item
        // unless J_ComboBoxDefaultText.NO is passed.
        public bool J_PopulateComboBox(string[] items, ref ComboBox comboBox)
        {
            return J_FillComboBox(null, items, comboBox, "", -1);
        }

        public bool J_PopulateComboBox(string[] items, ref ComboBox comboBox, int selectedIndex)
        {
            return J_FillComboBox(null, items, comboBox, "", selectedIndex);
        }

        public bool J_PopulateComboBox(string[] items, ref ComboBox comboBox, J_ComboBoxDefaultText defaultText)
        {
            return J_FillComboBox(null, items, comboBox, defaultText == J_ComboBoxDefaultText.NO ? null : "", -1);
        }

        public bool J_PopulateComboBox(string[] items, ref ComboBox comboBox, int selectedIndex, J_ComboBoxSelectedIndex selectFirst)
        {
            return J_FillComboBox(null, items, comboBox, "", selectFirst == J_ComboBoxSelectedIndex.YES ? selectedIndex : -1);
        }

        private bool J_FillComboBox(string sqlText, string[] items, ComboBox comboBox, string firstItemText, int selectedIndex)
        {
            SqliteCommand cmd = null;
            IDataReader reader = null;
            try
            {
                if (sqlText != null)
                {
                    cmd = J_NewCommand();
                    cmd.CommandText = JetEngine.J_Translate(sqlText);
                    reader = cmd.ExecuteReader();
                }

                comboBox.BeginUpdate();
                comboBox.Items.Clear();
                if (firstItemText != null)
                    comboBox.Items.Add(new ListBoxItem(firstItemText, 0));
                if (reader != null)
                {
                    while (reader.Read())
                        comboBox.Items.Add(new ListBoxItem(Convert.ToString(reader.GetValue(1)), Convert.ToInt32(reader.GetValue(0), CultureInfo.InvariantCulture)));
                    reader.Close();
                }
                else
                {
                    foreach (string item in items)
                        comboBox.Items.Add(new ListBoxItem(item, 0));
                }
                comboBox.EndUpdate();

                if (selectedIndex >= 0 && selectedIndex < comboBox.Items.Count)
                    comboBox.SelectedIndex = selectedIndex;
                return true;
            }
            catch (Exception excep)
            {
                if (reader != null)
                    reader.Close();
                comboBox.EndUpdate();
                cmnService.J_UserMessage(excep.Message);
                return false;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        #endregion

        #region "Grid"

        /// <summary>
        /// Shows the rows of a query in the grid and returns them (null after a message when the
        /// query fails). Row i of the column matrix describes column i of the query:
        /// {heading, width ("0" hides the column), format ("0.00", "" for none), alignment ("Left",
        /// "Right" or "Center")}. Without a matrix every column is shown as it comes.
        /// </summary>
        public DataSet J_ShowDataInGrid(ref DGControl.DGControl grid, string sqlText, string[,] columnMatrix)
        {
            return J_ShowDataInGrid(ref grid, J_ExecSqlReturnDataSet(sqlText), columnMatrix);
        }

        // As above, for a query whose values (?) the caller has put on the command as parameters.
        public DataSet J_ShowDataInGrid(ref DGControl.DGControl grid, IDbCommand command, string sqlText, string[,] columnMatrix)
        {
            return J_ShowDataInGrid(ref grid, J_ExecSqlReturnDataSet(command, sqlText), columnMatrix);
        }

        private DataSet J_ShowDataInGrid(ref DGControl.DGControl grid, DataSet ds, string[,] columnMatrix)
        {
            if (ds == null)
                return null;
            try
            {
                DataTable dt = ds.Tables[0];
                grid.TableStyles.Clear();
                if (columnMatrix != null)
                {
                    DataGridTableStyle tableStyle = new DataGridTableStyle();
                    tableStyle.MappingName = dt.TableName;
                    for (int i = 0; i <= columnMatrix.GetUpperBound(0) && i < dt.Columns.Count; i++)
                    {
                        DataGridTextBoxColumn column = new DataGridTextBoxColumn();
                        column.MappingName = dt.Columns[i].ColumnName;
                        column.HeaderText = columnMatrix[i, 0];
                        column.Width = columnMatrix.GetUpperBound(1) >= 1 ? cmnService.J_ReturnInt32Value(columnMatrix[i, 1]) : 100;
                        if (columnMatrix.GetUpperBound(1) >= 2)
                            column.Format = columnMatrix[i, 2];
                        if (columnMatrix.GetUpperBound(1) >= 3 && (columnMatrix[i, 3] ?? "") != "")
                            column.Alignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), columnMatrix[i, 3], true);
                        column.ReadOnly = true;
                        tableStyle.GridColumnStyles.Add(column);
                    }
                    grid.TableStyles.Add(tableStyle);
                }
                grid.SetDataBinding(ds, dt.TableName);
                return ds;
            }
            catch (Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
                return null;
            }
        }

        // Makes the row whose key column holds keyValue the grid's current, selected row. (Mono's
        // DataGrid takes a current row only once its window exists.)
        public void J_setGridPosition(ref DGControl.DGControl grid, DataSet gridData, string keyColumn, long keyValue)
        {
            if (gridData == null || gridData.Tables.Count == 0 || !grid.IsHandleCreated)
                return;
            CurrencyManager cm = (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
            for (int i = 0; i < cm.Count; i++)
            {
                object value = ((DataRowView)cm.List[i])[keyColumn];
                if (!(value is DBNull) && Convert.ToInt64(value, CultureInfo.InvariantCulture) == keyValue)
                {
                    grid.CurrentRowIndex = i;
                    grid.Select(i);
                    return;
                }
            }
        }

        #endregion

        #region "Settings File & Dispose"

        // The DataSet written in an XML file (the connection settings); null when the file is missing.
        public DataSet J_ConvertXmlToDataSet(string xmlFilePath)
        {
            if (!File.Exists(xmlFilePath))
                return null;
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(xmlFilePath);
                return ds;
            }
            catch (Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
                return null;
            }
        }

        // Releases this service's command; a unit of work it began and left open is rolled back.
        // The shared connection stays open for the other services.
        public void Dispose()
        {
            if (J_sTransactionOwner == this)
                J_Rollback();
            if (J_IdbCommand != null)
                J_IdbCommand.Dispose();
            J_IdbCommand = null;
        }

        #endregion
    }
}
