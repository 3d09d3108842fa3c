using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BelveDor.FormRpt;
using BelveDor.FormSys;

namespace BelveDor.Classes
{
    /// <summary>
    /// Messages, conversions, string helpers and window helpers shared by all forms. The SQL
    /// fragments (J_SQLDBFormat, J_DateOperator) live with the data layer.
    /// </summary>
    public partial class CommonService
    {
        #region "Messages"

        // Test seam: when set, J_UserMessage shows nothing, keeps the message in J_pLastMessage
        // and returns this answer.
        public static DialogResult? J_pAutoAnswer;
        public static string J_pLastMessage;

        public DialogResult J_UserMessage(string message)
        {
            return J_UserMessage(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult J_UserMessage(string message, MessageBoxButtons buttons)
        {
            return J_UserMessage(message, buttons, buttons == MessageBoxButtons.OK ? MessageBoxIcon.Information : MessageBoxIcon.Question);
        }

        public DialogResult J_UserMessage(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (J_pAutoAnswer.HasValue)
            {
                J_pLastMessage = message;
                return J_pAutoAnswer.Value;
            }
            return MessageBox.Show(message, J_Var.J_pProjectName, buttons, icon);
        }

        /// <summary>
        /// Asks before a save. A "No" puts the focus back on the given control and returns true,
        /// which tells the caller to stop.
        /// </summary>
        public bool J_SaveConfirmationMessage(ref ComboBox focusControl)
        {
            return J_SaveConfirmationMessage((Control)focusControl);
        }

        public bool J_SaveConfirmationMessage(ref TextBox focusControl)
        {
            return J_SaveConfirmationMessage((Control)focusControl);
        }

        private bool J_SaveConfirmationMessage(Control focusControl)
        {
            if (J_UserMessage("Save the Record?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                return false;
            focusControl.Select();
            return true;
        }

        public void J_PanelMessage(J_PanelIndex panel, string message)
        {
            if (J_Var.frmMain == null)
                return;
            J_Var.frmMain.stbMessage.Items[(int)panel].Text = message;
        }

        #endregion

        #region "Conversions"

        public string J_ReplaceQuote(string text)
        {
            return (text ?? "").Replace("'", "''");
        }

        // Blank or non-numeric text counts as 0.
        public double J_ReturnDoubleValue(string value)
        {
            double result;
            if (double.TryParse((value ?? "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return result;
            return 0;
        }

        public short J_ReturnInt16Value(string value)
        {
            short result;
            if (short.TryParse((value ?? "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return result;
            return 0;
        }

        public int J_ReturnInt32Value(string value)
        {
            int result;
            if (int.TryParse((value ?? "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return result;
            return 0;
        }

        // A database NULL (or nothing) counts as 0.
        public long J_NullToZero(object value)
        {
            if (value == null || value == DBNull.Value)
                return 0;
            return (long)J_ReturnDoubleValue(Convert.ToString(value));
        }

        // The number typed in a box without grouping commas; a blank box gives "0".
        public string J_NumericData(TextBox textBox)
        {
            string text = textBox.Text.Replace(",", "").Trim();
            return (text == "" || text == ".") ? "0" : text;
        }

        // The settings file is kept in plain text, so encoding leaves the text as it is.
        public string J_Encode(string text)
        {
            return text;
        }

        public string J_Decode(string text)
        {
            return text;
        }

        #endregion

        #region "Strings"

        public string J_Left(string text, int length)
        {
            text = text ?? "";
            return text.Length <= length ? text : text.Substring(0, length);
        }

        public string J_Right(string text, int length)
        {
            text = text ?? "";
            return text.Length <= length ? text : text.Substring(text.Length - length);
        }

        // start is zero based, as in String.Substring.
        public string J_Mid(string text, int start, int length)
        {
            text = text ?? "";
            if (start >= text.Length)
                return "";
            return text.Substring(start, Math.Min(length, text.Length - start));
        }

        #endregion

        #region "Files"

        public bool J_IsFileExist(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>
        /// True when the file is held open by another program, so it cannot be opened for
        /// exclusive use.
        /// </summary>
        public bool J_IsProcessOpen(string processName)
        {
            if (!File.Exists(processName))
                return false;
            try
            {
                using (new FileStream(processName, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        // An empty result means the dialog was cancelled.
        public string J_OpenFolderDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    return dialog.SelectedPath;
            }
            return "";
        }

        // The file is created or overwritten.
        public StreamWriter J_ReturnStreamWriter(string filePath)
        {
            return new StreamWriter(filePath, false);
        }

        public void J_WriteLine(ref StreamWriter writer, string line)
        {
            writer.WriteLine(line);
        }

        /// <summary>
        /// Turns a database folder of the server into the path other machines use: with
        /// J_Colon.YES "C:\Data" on server SRV becomes "\\SRV\C\Data".
        /// </summary>
        public string J_ConvertMsAccessDatabasePath(string path, J_Colon colon)
        {
            if (colon == J_Colon.NO || path.IndexOf(':') < 0)
                return path;
            return "\\\\" + J_Var.J_pServerName + "\\" + path.Replace(":", "");
        }

        #endregion

        #region "Windows"

        public void J_ShowChildForm(Form childForm, Form mdiParent, string caption)
        {
            if (mdiParent != null && mdiParent.IsMdiContainer)
                childForm.MdiParent = mdiParent;
            childForm.Text = caption;
            childForm.Show();
        }

        public void J_ShowChildReportForm(mdiBelveDor mdiParent, J_Reports report, string caption)
        {
            RptDialog rptDialog = new RptDialog();
            if (mdiParent != null)
                rptDialog.MdiParent = mdiParent;
            rptDialog.Text = caption;
            rptDialog.SetRptDialogOptions(report, caption);
            rptDialog.Show();
        }

        /// <summary>
        /// Sets the buttons of a GenForm for a mode. "View Mode" allows everything but Save and
        /// Cancel; "Add Mode" allows only Save and Cancel; "Edit Mode" also allows Delete.
        /// </summary>
        public void J_StatusButton(Form form, string mode)
        {
            bool blnView = (mode == "View Mode");
            string[] strViewButtons = { "BtnAdd", "BtnEdit", "BtnSort", "BtnSearch", "BtnRefresh", "BtnPrint", "BtnExit" };
            foreach (string strName in strViewButtons)
                J_EnableButton(form, strName, blnView);
            J_EnableButton(form, "BtnDelete", mode != "Add Mode");
            J_EnableButton(form, "BtnSave", !blnView);
            J_EnableButton(form, "BtnCancel", !blnView);
        }

        private void J_EnableButton(Form form, string name, bool enabled)
        {
            foreach (Control ctl in form.Controls.Find(name, true))
            {
                ctl.Enabled = enabled;
                ctl.BackColor = enabled ? Color.Lavender : Color.LightGray;
            }
        }

        /// <summary>
        /// The ids (first column that is not a check box) of the ticked rows, as a comma list for
        /// SQL "IN (...)". Empty when nothing is ticked.
        /// </summary>
        public string J_GenerateDataGridViewSelectedId(DataGridView grid)
        {
            DataGridViewColumn colCheck = null;
            DataGridViewColumn colId = null;
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col is DataGridViewCheckBoxColumn)
                {
                    if (colCheck == null) colCheck = col;
                }
                else if (colId == null)
                    colId = col;
            }
            if (colId == null || colCheck == null)
                return "";

            StringBuilder sbIds = new StringBuilder();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                if (!Convert.ToBoolean(row.Cells[colCheck.Index].Value ?? false))
                    continue;
                if (sbIds.Length > 0)
                    sbIds.Append(",");
                sbIds.Append(Convert.ToString(row.Cells[colId.Index].Value));
            }
            return sbIds.ToString();
        }

        private static ToolTip J_GridTip = new ToolTip();

        // Shows the text of the grid cell under the mouse as a tool tip.
        public void J_GridToolTip(DGControl.DGControl grid, int x, int y)
        {
            DataGrid.HitTestInfo hit = grid.HitTest(x, y);
            string strText = "";
            if (hit.Type == DataGrid.HitTestType.Cell)
                strText = Convert.ToString(grid[hit.Row, hit.Column]);
            if (J_GridTip.GetToolTip(grid) != strText)
                J_GridTip.SetToolTip(grid, strText);
        }

        #endregion
    }
}
