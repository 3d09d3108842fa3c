using System.Drawing;
using System.Windows.Forms;

namespace BelveDor.FormGen
{
    partial class GenForm
    {
        private System.ComponentModel.IContainer components = null;

        // Title, mode and header
        protected Panel pnlTitle;
        protected Label lblTitle;
        protected Label lblMode;
        protected Label lblSearchMode;
        protected Panel pnlHeader;
        protected Panel pnlControls;
        protected Panel pnlFooter;
        protected DataGridView ViewGrid;

        // Search and sort
        protected GroupBox grpSearch;
        protected Button BtnSearchOK;
        protected Button BtnSearchCancel;
        protected GroupBox grpSort;

        // Button row
        protected GroupBox grpButton;
        protected Button BtnAdd;
        protected Button BtnEdit;
        protected Button BtnSave;
        protected Button BtnCancel;
        protected Button BtnSort;
        protected Button BtnSearch;
        protected Button BtnRefresh;
        protected Button BtnDelete;
        protected Button BtnPrint;
        protected Button BtnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTitle = new Panel();
            this.lblTitle = new Label();
            this.lblMode = new Label();
            this.lblSearchMode = new Label();
            this.pnlHeader = new Panel();
            this.pnlControls = new Panel();
            this.pnlFooter = new Panel();
            this.ViewGrid = new DataGridView();
            this.grpSearch = new GroupBox();
            this.BtnSearchOK = new Button();
            this.BtnSearchCancel = new Button();
            this.grpSort = new GroupBox();
            this.grpButton = new GroupBox();
            this.BtnAdd = new Button();
            this.BtnEdit = new Button();
            this.BtnSave = new Button();
            this.BtnCancel = new Button();
            this.BtnSort = new Button();
            this.BtnSearch = new Button();
            this.BtnRefresh = new Button();
            this.BtnDelete = new Button();
            this.BtnPrint = new Button();
            this.BtnExit = new Button();
            this.pnlTitle.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.grpButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.DarkSlateGray;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new Point(9, 638);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(600, 28);
            this.pnlTitle.TabIndex = 20;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(6, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Title";
            // 
            // lblMode
            // 
            this.lblMode.BackColor = Color.DarkSlateGray;
            this.lblMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = Color.Yellow;
            this.lblMode.Location = new Point(612, 638);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(190, 28);
            this.lblMode.Text = "View Mode";
            this.lblMode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSearchMode
            // 
            this.lblSearchMode.BackColor = Color.DarkSlateGray;
            this.lblSearchMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchMode.ForeColor = Color.White;
            this.lblSearchMode.Location = new Point(805, 638);
            this.lblSearchMode.Name = "lblSearchMode";
            this.lblSearchMode.Size = new Size(206, 28);
            this.lblSearchMode.Text = "General Mode";
            this.lblSearchMode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.Black;
            this.pnlHeader.Location = new Point(9, 634);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1002, 1);
            // 
            // pnlControls
            // 
            this.pnlControls.Location = new Point(12, 12);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new Size(1003, 300);
            this.pnlControls.TabIndex = 0;
            // 
            // ViewGrid
            // 
            this.ViewGrid.AllowUserToAddRows = false;
            this.ViewGrid.AllowUserToDeleteRows = false;
            this.ViewGrid.BackgroundColor = Color.Lavender;
            this.ViewGrid.Location = new Point(12, 318);
            this.ViewGrid.MultiSelect = false;
            this.ViewGrid.Name = "ViewGrid";
            this.ViewGrid.ReadOnly = true;
            this.ViewGrid.RowHeadersVisible = false;
            this.ViewGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ViewGrid.Size = new Size(1003, 196);
            this.ViewGrid.TabIndex = 1;
            // 
            // grpSearch
            // 
            this.grpSearch.BackColor = Color.FromArgb(224, 224, 224);
            this.grpSearch.Controls.Add(this.BtnSearchOK);
            this.grpSearch.Controls.Add(this.BtnSearchCancel);
            this.grpSearch.ForeColor = Color.FromArgb(0, 0, 192);
            this.grpSearch.Location = new Point(650, 315);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new Size(338, 200);
            this.grpSearch.TabIndex = 2;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "Search";
            this.grpSearch.Visible = false;
            // 
            // BtnSearchOK
            // 
            this.BtnSearchOK.BackColor = Color.Lavender;
            this.BtnSearchOK.ForeColor = Color.Black;
            this.BtnSearchOK.Location = new Point(178, 163);
            this.BtnSearchOK.Name = "BtnSearchOK";
            this.BtnSearchOK.Size = new Size(68, 25);
            this.BtnSearchOK.TabIndex = 90;
            this.BtnSearchOK.Text = "&OK";
            this.BtnSearchOK.UseVisualStyleBackColor = false;
            // 
            // BtnSearchCancel
            // 
            this.BtnSearchCancel.BackColor = Color.Lavender;
            this.BtnSearchCancel.ForeColor = Color.Black;
            this.BtnSearchCancel.Location = new Point(249, 163);
            this.BtnSearchCancel.Name = "BtnSearchCancel";
            this.BtnSearchCancel.Size = new Size(68, 25);
            this.BtnSearchCancel.TabIndex = 91;
            this.BtnSearchCancel.Text = "&Cancel";
            this.BtnSearchCancel.UseVisualStyleBackColor = false;
            // 
            // grpSort
            // 
            this.grpSort.Location = new Point(650, 270);
            this.grpSort.Name = "grpSort";
            this.grpSort.Size = new Size(338, 45);
            this.grpSort.TabIndex = 3;
            this.grpSort.TabStop = false;
            this.grpSort.Text = "Sort";
            this.grpSort.Visible = false;
            // 
            // grpButton
            // 
            this.grpButton.Controls.Add(this.BtnAdd);
            this.grpButton.Controls.Add(this.BtnEdit);
            this.grpButton.Controls.Add(this.BtnSave);
            this.grpButton.Controls.Add(this.BtnCancel);
            this.grpButton.Controls.Add(this.BtnSort);
            this.grpButton.Controls.Add(this.BtnSearch);
            this.grpButton.Controls.Add(this.BtnRefresh);
            this.grpButton.Controls.Add(this.BtnDelete);
            this.grpButton.Controls.Add(this.BtnPrint);
            this.grpButton.Controls.Add(this.BtnExit);
            this.grpButton.Location = new Point(9, 520);
            this.grpButton.Name = "grpButton";
            this.grpButton.Size = new Size(1002, 50);
            this.grpButton.TabIndex = 4;
            this.grpButton.TabStop = false;
            // 
            // BtnAdd .. BtnExit: one row, 88 px apart
            // 
            this.SetButton(this.BtnAdd, "BtnAdd", "&Add", 0);
            this.SetButton(this.BtnEdit, "BtnEdit", "&Edit", 1);
            this.SetButton(this.BtnSave, "BtnSave", "&Save", 2);
            this.SetButton(this.BtnCancel, "BtnCancel", "&Cancel", 3);
            this.SetButton(this.BtnSort, "BtnSort", "S&ort", 4);
            this.SetButton(this.BtnSearch, "BtnSearch", "Searc&h", 5);
            this.SetButton(this.BtnRefresh, "BtnRefresh", "&Refresh", 6);
            this.SetButton(this.BtnDelete, "BtnDelete", "&Delete", 7);
            this.SetButton(this.BtnPrint, "BtnPrint", "&Print", 8);
            this.SetButton(this.BtnExit, "BtnExit", "E&xit", 9);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.Black;
            this.pnlFooter.Location = new Point(9, 574);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1002, 1);
            // 
            // GenForm
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1028, 672);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.grpSort);
            this.Controls.Add(this.ViewGrid);
            this.Controls.Add(this.lblSearchMode);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.pnlControls);
            this.Name = "GenForm";
            this.Text = "GenForm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.grpSearch.ResumeLayout(false);
            this.grpButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private void SetButton(Button button, string name, string text, int index)
        {
            button.BackColor = Color.Lavender;
            button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button.ForeColor = Color.Black;
            button.Location = new Point(7 + index * 88, 16);
            button.Name = name;
            button.Size = new Size(83, 23);
            button.TabIndex = 10 + index;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
        }
    }
}
