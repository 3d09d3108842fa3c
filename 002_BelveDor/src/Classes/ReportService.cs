using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace BelveDor.Classes
{
    /// <summary>
    /// Fills the selection lists of the report dialog and previews its reports.
    /// </summary>
    public class ReportService
    {
        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();

        #region J_PopulateGridView
        /// <summary>
        /// Fills the grid with the rows of the SQL, after a tick column, one column per row of the
        /// settings: { heading, width ("0" hides it), "S" or a display format such as "dd/MM/yyyy",
        /// "R"/"Right" to align right, -, -, "fill" to take the spare width }. The search combo
        /// gets the headings of the columns shown. With blnMultiSelect false one row at a time is
        /// highlighted.
        /// </summary>
        public bool J_PopulateGridView(DataGridView grdvGrid, string strSQL, string[,] strColumns, ref ComboBox cmbSearch, bool blnMultiSelect)
        {
            try
            {
                DataTable dtRows = dmlService.J_ExecSqlReturnDataSet(strSQL).Tables[0];

                grdvGrid.Rows.Clear();
                grdvGrid.Columns.Clear();
                cmbSearch.Items.Clear();
                grdvGrid.MultiSelect = blnMultiSelect;

                DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn();
                colSelect.HeaderText = "";
                colSelect.Name = "SELECT";
                colSelect.Width = 30;
                grdvGrid.Columns.Add(colSelect);

                for (int i = 0; i < dtRows.Columns.Count; i++)
                {
                    DataGridViewTextBoxColumn colText = new DataGridViewTextBoxColumn();
                    colText.Name = dtRows.Columns[i].ColumnName;
                    colText.HeaderText = strColumns[i, 0];
                    colText.ReadOnly = true;
                    int intWidth = Convert.ToInt32(strColumns[i, 1]);
                    if (intWidth == 0) colText.Visible = false;
                    else colText.Width = intWidth;
                    if (strColumns[i, 2].Length > 1) colText.DefaultCellStyle.Format = strColumns[i, 2];
                    if (strColumns[i, 3] == "R" || strColumns[i, 3] == "Right") colText.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (strColumns[i, 6] == "fill") colText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    grdvGrid.Columns.Add(colText);
                    if (colText.Visible) cmbSearch.Items.Add(colText.HeaderText);
                }

                foreach (DataRow drRow in dtRows.Rows)
                {
                    object[] objValues = new object[dtRows.Columns.Count + 1];
                    objValues[0] = false;
                    drRow.ItemArray.CopyTo(objValues, 1);
                    grdvGrid.Rows.Add(objValues);
                }
                if (cmbSearch.Items.Count > 0) cmbSearch.SelectedIndex = 0;
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }
        #endregion

        #region J_PreviewReport
        public bool J_PreviewReport(ref ReportClass rptReport, Form frmDialog, string strSQL)
        {
            return J_PreviewReport(ref rptReport, frmDialog, strSQL, new string[0, 2]);
        }

        /// <summary>
        /// Gives the report the rows of the SQL, writes each { text object, text } pair of
        /// strParam into the report and shows it in a preview window, a child of the main
        /// window. The window takes its caption from the first pair, or else from the dialog.
        /// </summary>
        public bool J_PreviewReport(ref ReportClass rptReport, Form frmDialog, string strSQL, string[,] strParam)
        {
            try
            {
                rptReport.SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL).Tables[0]);
                for (int i = 0; i < strParam.GetLength(0); i++)
                    ((TextObject)rptReport.ReportDefinition.ReportObjects[strParam[i, 0]]).Text = strParam[i, 1];

                Form frmPreview = new Form();
                CrystalReportViewer crvPreview = new CrystalReportViewer();
                crvPreview.Dock = DockStyle.Fill;
                crvPreview.ReportSource = rptReport;
                frmPreview.Controls.Add(crvPreview);
                frmPreview.Text = strParam.GetLength(0) > 0 ? strParam[0, 1] : frmDialog.Text;
                frmPreview.Size = new Size(900, 650);
                if (J_Var.frmMain != null) frmPreview.MdiParent = J_Var.frmMain;
                frmPreview.Show();
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }
        #endregion
    }
}
