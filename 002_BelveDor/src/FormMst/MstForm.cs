#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelveDor.FormGen;
using BelveDor.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;
#endregion

namespace BelveDor.FormMst
{
    /// <summary>
    /// What the six master forms share: the grid of rows, the Add, Edit, Save, Cancel, Delete,
    /// Search and Exit buttons of GenForm and the mode they leave the screen in. Each master says
    /// only what differs: its fields (ClearControls, ShowRecord, ValidateFields, SaveRecord), the
    /// grid query and the delete statement.
    /// </summary>
    public abstract class MstForm : GenForm
    {
        #region Variables
        /// <summary>
        /// Id of the row on screen: set by ShowRecord in Edit Mode and by SaveRecord after a
        /// save, so the grid is put back on that row.
        /// </summary>
        protected long lngSearchId;
        /// <summary>
        /// The grid query ends in "<name column> LIKE ?": the search text followed by % goes in,
        /// so an empty search lists every row. Its first column is the row id, kept hidden.
        /// </summary>
        protected string strQuery, strOrderBy;
        /// <summary>Each row: grid column, caption, width (0 hides the column).</summary>
        protected string[,] strMatrix;
        /// <summary>The table of the form and its id column; the fields added with a column name
        /// are read from and written to that column.</summary>
        protected string strTable, strIdColumn;
        /// <summary>Takes the row id as its only parameter.</summary>
        protected string strDeleteSQL;

        protected DMLService dmlService = new DMLService();
        protected CommonService cmnService = new CommonService();
        protected BelveDor.Classes.BelveDor TdsMan = new BelveDor.Classes.BelveDor();
        protected TextBox txtSearch = new TextBox();
        /// <summary>The main text field of the form, where a save that is not confirmed returns.</summary>
        protected TextBox txtName;
        int intNextTop = 10;
        #endregion

        #region Constructor
        protected MstForm()
        {
            Label lblSearch = new Label();
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(10, 25);
            lblSearch.Text = "Name starts with";
            txtSearch.Location = new Point(115, 22);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(200, 20);
            grpSearch.Controls.Add(lblSearch);
            grpSearch.Controls.Add(txtSearch);

            BtnAdd.Click += new EventHandler(BtnAdd_Click);
            BtnEdit.Click += new EventHandler(BtnEdit_Click);
            BtnSave.Click += new EventHandler(BtnSave_Click);
            BtnCancel.Click += new EventHandler(BtnCancel_Click);
            BtnDelete.Click += new EventHandler(BtnDelete_Click);
            BtnSearch.Click += new EventHandler(BtnSearch_Click);
            BtnSearchOK.Click += new EventHandler(BtnSearchOK_Click);
            BtnSearchCancel.Click += new EventHandler(BtnSearchCancel_Click);
            BtnExit.Click += new EventHandler(BtnExit_Click);
            ViewGrid.DoubleClick += new EventHandler(BtnEdit_Click);
            Load += new EventHandler(MstForm_Load);
        }
        #endregion

        #region What each master says
        protected virtual void FillCombos()
        {
        }

        protected abstract bool ValidateFields();

        protected virtual void ClearControls()
        {
            foreach (Control ctl in pnlControls.Controls)
            {
                if (ctl is ComboBox)
                    (ctl as ComboBox).SelectedIndex = -1;
                else if (ctl is TextBoxBase)
                    ctl.Text = "";
            }
        }

        protected virtual bool ShowRecord(long Id)
        {
            return J_ShowRow(Id) != null;
        }

        protected virtual bool SaveRecord()
        {
            return J_SaveRow(new string[0], new object[0]);
        }
        #endregion

        #region Core Features
        private void MstForm_Load(object sender, EventArgs e)
        {
            try
            {
                FillCombos();
                ClearControls();
                LoadGrid(0);
                SetMode("View Mode");
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// The fields can be typed into only in Add and Edit Mode; the grid is for picking a row
        /// in View Mode.
        /// </summary>
        protected void SetMode(string Mode)
        {
            lblMode.Text = Mode;
            cmnService.J_StatusButton(this, lblMode.Text);
            if (Mode == "View Mode")
                lblMode.ForeColor = Color.Yellow;
            else
                lblMode.ForeColor = Color.GreenYellow;
            pnlControls.Enabled = Mode != "View Mode";
            ViewGrid.Enabled = Mode == "View Mode";
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            ClearControls();
            lngSearchId = 0;
            SetMode("Add Mode");
            pnlControls.SelectNextControl(pnlControls, true, true, true, false);
        }

        /// <summary>
        /// Edit and a double click on the grid open the current row of the grid in Edit Mode.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (ViewGrid.CurrentRow == null)
                {
                    cmnService.J_UserMessage("Record not found");
                    return;
                }
                ClearControls();
                if (ShowRecord(Convert.ToInt64(ViewGrid.CurrentRow.Cells[0].Value)) == false)
                {
                    LoadGrid(lngSearchId);
                    return;
                }
                SetMode("Edit Mode");
                pnlControls.SelectNextControl(pnlControls, true, true, true, false);
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateFields() == false)
                    return;

                // A true result means the user did not confirm, so nothing is written.
                if (cmnService.J_SaveConfirmationMessage(ref txtName))
                    return;

                if (SaveRecord() == false)
                    return;

                cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");
                ClearControls();
                SetMode("View Mode");
                LoadGrid(lngSearchId);
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            ClearControls();
            SetMode("View Mode");
            ViewGrid.Select();
        }

        /// <summary>
        /// Deletes the current row of the grid after the user confirms.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ViewGrid.CurrentRow == null)
                {
                    cmnService.J_UserMessage("Record not found");
                    return;
                }
                lngSearchId = Convert.ToInt64(ViewGrid.CurrentRow.Cells[0].Value);
                lblMode.Text = "Delete Mode";

                if (cmnService.J_UserMessage("Proceed Deletion?", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    SetMode("View Mode");
                    return;
                }

                if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(lngSearchId), strDeleteSQL))
                {
                    SetMode("View Mode");
                    return;
                }
                cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");
                ClearControls();
                SetMode("View Mode");
                LoadGrid(0);
            }
            catch (Exception err)
            {
                SetMode("View Mode");
                cmnService.J_UserMessage(err.Message);
            }
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            grpSearch.Visible = true;
            txtSearch.Select();
        }

        private void BtnSearchOK_Click(object sender, EventArgs e)
        {
            grpSearch.Visible = false;
            LoadGrid(0);
        }

        private void BtnSearchCancel_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            grpSearch.Visible = false;
            LoadGrid(0);
        }

        /// <summary>
        /// The data service is disposed before the form closes.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            dmlService.Dispose();
            Close();
        }

        /// <summary>
        /// Fills the grid from strQuery with the search text, captions its columns from strMatrix
        /// and puts the current row on Id when the grid holds it.
        /// </summary>
        protected void LoadGrid(long Id)
        {
            DataSet dsGrid = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(txtSearch.Text.Trim() + "%"), strQuery + " ORDER BY " + strOrderBy);
            if (dsGrid == null) return;
            ViewGrid.DataSource = dsGrid.Tables[0];

            for (int intRow = 0; intRow < strMatrix.GetLength(0); intRow++)
            {
                DataGridViewColumn col = ViewGrid.Columns[strMatrix[intRow, 0]];
                if (col == null) continue;
                col.HeaderText = strMatrix[intRow, 1];
                col.Visible = strMatrix[intRow, 2] != "0";
                if (col.Visible) col.Width = Convert.ToInt32(strMatrix[intRow, 2]);
            }

            // The current cell has to be a visible one: the first column (the id) is hidden.
            foreach (DataGridViewRow row in ViewGrid.Rows)
            {
                if (Convert.ToInt64(row.Cells[0].Value) == Id)
                {
                    ViewGrid.CurrentCell = row.Cells[1];
                    break;
                }
            }
        }
        #endregion

        #region Data
        /// <summary>The fields added with a column name, in the order they were added.</summary>
        private System.Collections.Generic.List<Control> J_BoundFields()
        {
            System.Collections.Generic.List<Control> lstFields = new System.Collections.Generic.List<Control>();
            foreach (Control ctl in pnlControls.Controls)
                if (ctl.Tag is string) lstFields.Add(ctl);
            return lstFields;
        }

        /// <summary>
        /// Reads row Id of strTable into the fields (a combo selects the item of that id) and
        /// returns it with the extra columns, for the fields the form fills itself.
        /// </summary>
        protected DataRow J_ShowRow(long Id, params string[] ExtraColumns)
        {
            string strColumns = strIdColumn;
            foreach (Control ctl in J_BoundFields()) strColumns += ", " + ctl.Tag;
            foreach (string strColumn in ExtraColumns) strColumns += ", " + strColumn;

            DataSet dsRow = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(Id), "SELECT " + strColumns + " FROM " + strTable + " WHERE " + strIdColumn + " = ?");
            if (dsRow == null) return null;
            if (dsRow.Tables[0].Rows.Count == 0)
            {
                cmnService.J_UserMessage("Data does not exist");
                return null;
            }
            DataRow dr = dsRow.Tables[0].Rows[0];
            lngSearchId = Id;
            foreach (Control ctl in J_BoundFields())
            {
                if (ctl is ComboBox)
                    J_SelectItemData(ctl as ComboBox, dr[(string)ctl.Tag]);
                else
                    ctl.Text = Convert.ToString(dr[(string)ctl.Tag]);
            }
            return dr;
        }

        /// <summary>
        /// Writes the fields (trimmed text, the item data of a combo) and the extra values to
        /// strTable: a new row while lngSearchId is 0, which then takes the new id, else row
        /// lngSearchId.
        /// </summary>
        protected bool J_SaveRow(string[] ExtraColumns, object[] ExtraValues)
        {
            System.Collections.Generic.List<string> lstColumns = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<object> lstValues = new System.Collections.Generic.List<object>();
            foreach (Control ctl in J_BoundFields())
            {
                lstColumns.Add((string)ctl.Tag);
                if (ctl is ComboBox)
                    lstValues.Add(J_ItemData(ctl as ComboBox));
                else
                    lstValues.Add(ctl.Text.Trim());
            }
            lstColumns.AddRange(ExtraColumns);
            lstValues.AddRange(ExtraValues);

            if (lngSearchId == 0)
            {
                if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(lstValues.ToArray()), "INSERT INTO " + strTable + " (" + string.Join(", ", lstColumns.ToArray()) + ") VALUES (" +
                          string.Join(", ", lstColumns.ConvertAll(delegate (string s) { return "?"; }).ToArray()) + ")"))
                    return false;
                lngSearchId = dmlService.J_ReturnMaxValue(strTable, strIdColumn);
            }
            else
            {
                lstValues.Add(lngSearchId);
                return dmlService.J_ExecSql(dmlService.J_ParamCommand(lstValues.ToArray()), "UPDATE " + strTable + " SET " + string.Join(" = ?, ", lstColumns.ToArray()) + " = ? WHERE " + strIdColumn + " = ?");
            }
            return true;
        }

        /// <summary>Item data of the selected item; 0 when nothing is selected.</summary>
        protected int J_ItemData(ComboBox Combo)
        {
            if (Combo.SelectedIndex < 0) return 0;
            return Convert.ToInt32(Support.GetItemData(Combo, Combo.SelectedIndex));
        }

        /// <summary>Selects the item whose item data is Id (none when no item has it).</summary>
        protected void J_SelectItemData(ComboBox Combo, object Id)
        {
            Combo.SelectedIndex = -1;
            if (Id == null || Id == DBNull.Value) return;
            for (int intIndex = 0; intIndex < Combo.Items.Count; intIndex++)
            {
                if (Support.GetItemData(Combo, intIndex) == Convert.ToInt32(Id))
                {
                    Combo.SelectedIndex = intIndex;
                    return;
                }
            }
        }

        /// <summary>Shows the message and puts the focus on the field it names.</summary>
        protected bool J_Refuse(Control Field, string Message)
        {
            cmnService.J_UserMessage(Message);
            Field.Select();
            return false;
        }
        #endregion

        #region Layout
        /// <summary>
        /// Fits GenForm's layout to the fields: the panel is as high as the fields added to it, the
        /// grid follows it and whatever lies below the grid moves down when the panel is taller
        /// than GenForm's. Sort, Refresh and Print have no use here and the other buttons close up.
        /// </summary>
        protected void J_Layout(string Title)
        {
            lblTitle.Text = Title;
            pnlControls.Height = intNextTop + 5;
            ViewGrid.Top = pnlControls.Bottom + 6;
            ViewGrid.Height = Math.Max(grpSearch.Height, grpButton.Top - 6 - ViewGrid.Top);
            ViewGrid.ReadOnly = true;
            ViewGrid.AllowUserToAddRows = false;
            ViewGrid.AllowUserToDeleteRows = false;
            ViewGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ViewGrid.MultiSelect = false;
            grpSearch.Top = ViewGrid.Top;

            int intShift = ViewGrid.Bottom + 6 - grpButton.Top;
            if (intShift > 0)
            {
                foreach (Control ctl in new Control[] { grpButton, pnlFooter, pnlHeader, pnlTitle, lblMode, lblSearchMode })
                    ctl.Top += intShift;
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + intShift);
            }

            BtnSort.Visible = BtnRefresh.Visible = BtnPrint.Visible = false;
            int intIndex = 0;
            foreach (Button btn in new Button[] { BtnAdd, BtnEdit, BtnSave, BtnCancel, BtnSearch, BtnDelete, BtnExit })
                btn.Left = 7 + (intIndex++) * 88;
        }

        /// <summary>
        /// Puts a caption and its field in column 0, 1 or 2 of line Row of the panel, for
        /// TableColumn of strTable when that is not null; Enter moves on to the following field.
        /// </summary>
        protected T J_AddField<T>(T Field, string Name, string TableColumn, string Caption, int Column, int Row, int Width) where T : Control
        {
            int intLeft = 10 + Column * 335;
            int intTop = 10 + Row * 25;
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(intLeft, intTop + 3);
            lbl.Text = Caption;
            Field.Name = Name;
            Field.Location = new Point(intLeft + 110, intTop);
            Field.Tag = TableColumn;
            Field.Size = new Size(Width, 20);
            Field.TabIndex = pnlControls.Controls.Count;
            Field.KeyPress += new KeyPressEventHandler(Field_KeyPress);
            if (Field is ComboBox) (Field as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            pnlControls.Controls.Add(lbl);
            pnlControls.Controls.Add(Field);
            intNextTop = Math.Max(intNextTop, intTop + 25);
            return Field;
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// A TAN or PAN field takes only the characters that fit its shape at the place typed.
        /// </summary>
        protected void J_TANPANField(TextBox Field, T_TANPAN Kind)
        {
            Field.MaxLength = 10;
            Field.CharacterCasing = CharacterCasing.Upper;
            Field.KeyPress += delegate (object sender, KeyPressEventArgs e)
            {
                if (Convert.ToInt64(e.KeyChar) != 13 && !TdsMan.gTANNoPANNoValidation(Field, e, Kind))
                    e.Handled = true;
            };
        }
        #endregion
    }
}
