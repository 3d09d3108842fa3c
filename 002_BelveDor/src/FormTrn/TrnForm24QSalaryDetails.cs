/*
 * Shows and saves the Annexure II salary figures of every employee of the company for one Form 24Q
 * return, after finding that return's basic information id from the static BelveDor.T_p* values.
 * LoadSalaryGrid reads all employees joined to their salary row of the return, and each change of
 * grid row sends that row through ShowRecord into the controls. Every entered amount box raises
 * CalcTotals on each text change, so the framed labels always follow the boxes. Save reads both
 * the boxes and the labels, inserts or updates the row, commits, and reloads the grid on the same
 * employee. Additional Information opens another form on the saved row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BelveDor.Classes;
using JAYA.VB;

namespace BelveDor.FormTrn
{
    /// <summary>
    /// Salary details (Annexure II) of the Form 24Q return chosen in TrnForm24Q, whose year,
    /// quarter, company and form number arrive in the static BelveDor.T_p* values. Every employee
    /// of the company is listed with his TRN_SALARY_DETAILS row of that return, if he has one; the
    /// return file writes these rows as its SD, S16 and C6A records.
    /// </summary>
    public partial class TrnForm24QSalaryDetails : Form
    {
        #region Variables
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        BelveDor.Classes.BelveDor TdsMan = new BelveDor.Classes.BelveDor();
        JVBCommon mainVB = new JVBCommon();

        /// <summary>
        /// Shared by LoadSalaryGrid and Insert_Update_Data; each sets it before use.
        /// </summary>
        string strSQL = "";
        /// <summary>
        /// Set once in Load. Zero means the return has no basic information yet, and editing stays
        /// disabled.
        /// </summary>
        long lngBasicInfoID = 0;
        /// <summary>
        /// Zero while no employee is shown; ValidateFields refuses to save in that state.
        /// </summary>
        long lngEmployeeID = 0;
        // Zero while the selected employee has no salary row yet; Save then inserts one.
        long lngSalaryDetailID = 0;
        /// <summary>
        /// Data source of the grid, replaced on every reload. ShowRecord and the Additional
        /// Information button read their rows through the grid's bound items.
        /// </summary>
        DataTable dtblSalary = null;
        #endregion

        public TrnForm24QSalaryDetails()
        {
            InitializeComponent();
        }

        private void TrnForm24QSalaryDetails_Load(object sender, EventArgs e)
        {
            try
            {
                lblReturn.Text = "F.Y. " + BelveDor.Classes.BelveDor.T_pFinancialYear + "   " + BelveDor.Classes.BelveDor.T_pQuarter + "   " + BelveDor.Classes.BelveDor.T_pCompanyName;
                // The return is identified by financial year id, quarter, company and form number.
                // The same four values later key the last-worked marker.
                lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, BelveDor.Classes.BelveDor.T_pFinancialYearId, BelveDor.Classes.BelveDor.T_pQuarter,
                                                            BelveDor.Classes.BelveDor.T_pCompanyId, BelveDor.Classes.BelveDor.T_pFormNo);
                // Salary rows hang on the return's basic information, which the first challan of
                // the return creates.
                if (lngBasicInfoID == 0)
                {
                    grpSalary.Enabled = false;
                    btnSave.Enabled = false;
                    btnAdditionalInfo.Enabled = false;
                    cmnService.J_UserMessage("Enter the Challan details of this return first");
                    return;
                }
                // An employee id of zero makes LoadSalaryGrid select the first employee.
                LoadSalaryGrid(0);
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        #region Grid
        /// <summary>
        /// Lists the employees of the company with their salary row of this return, and selects
        /// the employee given (the first one when none is given).
        /// </summary>
        private void LoadSalaryGrid(long EmployeeId)
        {
            // TRN_SALARY_DETAILS is filtered by return inside the subquery, before the LEFT JOIN,
            // so employees with no row for this return still appear with empty salary columns. A
            // filter in the outer WHERE would drop them. The dates come back as text through
            // J_SQLDBFormat, and ShowRecord copies that text into the masked boxes as it stands.
            strSQL = "SELECT MST_EMPLOYEE.EMPLOYEE_ID AS EMPLOYEE_ID, " +
                     "       SD.SALARY_DETAILS_ID AS SALARY_DETAILS_ID, " +
                     "       SD.SL_NO AS SL_NO, " +
                     "       MST_EMPLOYEE.EMPLOYEE_NAME AS EMPLOYEE_NAME, " +
                     "       MST_EMPLOYEE.EMPLOYEE_PAN AS EMPLOYEE_PAN, " +
                     "       MST_EMPLOYEE.DESIGNATION AS DESIGNATION, " +
                     "       MST_EMPLOYEE.CATEGORY AS CATEGORY, " +
                     "       " + cmnService.J_SQLDBFormat("SD.FROM_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS FROM_DATE, " +
                     "       " + cmnService.J_SQLDBFormat("SD.TO_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS TO_DATE, " +
                     "       SD.TS_BALANCE, SD.US_16_EA, SD.US_16_TE, SD.US_16_AGGREGATE, SD.INCOME_CHARGEABLE, SD.AIS_TOTAL, SD.GROSS_TOTAL_INCOME, " +
                     "       SD.CVIA_SEC80CCE_TOTAL_DED_AMOUNT, SD.CVIA_SEC80CCF_DED_AMOUNT, SD.CVIA_OTH_DED_TOTAL, SD.CVIA_DED_TOTAL, SD.TOTAL_INCOME, " +
                     "       SD.TAX_TOTAL_INCOME, SD.SCHG_TOTAL_INCOME, SD.ECESS_TOTAL_INCOME, SD.TAX_PAYABLE_AGGREGATE, SD.US_89_LESS, SD.TAX_PAYABLE, " +
                     "       SD.TOTAL_TDS_DEDUCTED, SD.SHORTFALL_TAX " +
                     "FROM   MST_EMPLOYEE LEFT JOIN (SELECT * FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = ?) AS SD " +
                     "       ON MST_EMPLOYEE.EMPLOYEE_ID = SD.EMPLOYEE_ID " +
                     "WHERE  MST_EMPLOYEE.COMPANY_ID = ? " +
                     "ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";
            // Positional parameters bind in order: first the basic information id of the subquery,
            // then the company id.
            IDbCommand cmd = dmlService.J_ParamCommand(dmlService.J_pCommand, lngBasicInfoID, BelveDor.Classes.BelveDor.T_pCompanyId);
            IDataReader dr = dmlService.J_ExecSqlReturnReader(cmd, strSQL);
            // The key columns of the salary row are empty for employees without one, so the
            // reader's key constraints are not enforced on the table.
            DataSet dsetSalary = new DataSet();
            dsetSalary.EnforceConstraints = false;
            dtblSalary = dsetSalary.Tables.Add();
            dtblSalary.Load(dr);
            dr.Close();

            // The grid binds all query columns; every column is hidden and only the six below are
            // shown again.
            dgvSalary.DataSource = dtblSalary;
            foreach (DataGridViewColumn col in dgvSalary.Columns)
                col.Visible = false;
            // ShowColumn moves each column to the last display position, so the order of these
            // calls is the left-to-right order on screen.
            ShowColumn("SL_NO", "Sl. No.", 60);
            ShowColumn("EMPLOYEE_NAME", "Employee Name", 280);
            ShowColumn("EMPLOYEE_PAN", "PAN", 100);
            ShowColumn("TS_BALANCE", "Total Salary", 120);
            ShowColumn("TOTAL_INCOME", "Total Income", 120);
            ShowColumn("TOTAL_TDS_DEDUCTED", "TDS Deducted", 120);
            foreach (string strColumn in new string[] { "TS_BALANCE", "TOTAL_INCOME", "TOTAL_TDS_DEDUCTED" })
            {
                // Numeric cells show two decimals. Employees without a salary row have empty cells
                // here.
                dgvSalary.Columns[strColumn].DefaultCellStyle.Format = "0.00";
                dgvSalary.Columns[strColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // Resets the ids first, so an empty employee list leaves nothing selected for Save.
            ClearControls();
            foreach (DataGridViewRow row in dgvSalary.Rows)
            {
                // Stops at the first row when EmployeeId is zero, otherwise at the employee just
                // saved.
                if (EmployeeId == 0 || Convert.ToInt64(row.Cells["EMPLOYEE_ID"].Value) == EmployeeId)
                {
                    dgvSalary.CurrentCell = row.Cells["EMPLOYEE_NAME"];
                    break;
                }
            }
            // Called directly because setting CurrentCell to the cell that is already current
            // raises no CurrentCellChanged event, and the controls must still be filled.
            dgvSalary_CurrentCellChanged(dgvSalary, EventArgs.Empty);
        }

        private void ShowColumn(string Name, string Header, int Width)
        {
            dgvSalary.Columns[Name].Visible = true;
            dgvSalary.Columns[Name].HeaderText = Header;
            dgvSalary.Columns[Name].Width = Width;
            // DisplayIndex is set to the last index, which pushes the column after those shown
            // before it.
            dgvSalary.Columns[Name].DisplayIndex = dgvSalary.Columns.Count - 1;
        }

        // The employee of the current grid row is shown, whether he was clicked or reached by key.
        private void dgvSalary_CurrentCellChanged(object sender, EventArgs e)
        {
            // The guard skips the moments during rebinding when the grid has no current row or no
            // bound item.
            if (dgvSalary.CurrentRow != null && dgvSalary.CurrentRow.DataBoundItem != null)
                ShowRecord(((DataRowView)dgvSalary.CurrentRow.DataBoundItem).Row);
        }
        #endregion

        #region Record
        /// <summary>
        /// Writing "0.00" into each amount box fires TextChanged, so CalcTotals also resets every
        /// derived label to 0.00.
        /// </summary>
        private void ClearControls()
        {
            lngEmployeeID = 0;
            lngSalaryDetailID = 0;
            txtEmployeeName.Text = "";
            txtEmployeePAN.Text = "";
            mskFromDate.Text = "";
            mskToDate.Text = "";
            foreach (TextBox txt in AmountBoxes())
                txt.Text = "0.00";
            lblMode.Text = "";
        }

        /// <summary>
        /// Shows the employee of a grid row. Without a salary row the period defaults to the whole
        /// financial year and the amounts to zero, ready to be added.
        /// </summary>
        private void ShowRecord(DataRow Row)
        {
            // Clearing first keeps the previous employee's salary id from carrying over. In Add
            // Mode lngSalaryDetailID stays zero, which makes Save insert.
            ClearControls();
            lngEmployeeID = Convert.ToInt64(Row["EMPLOYEE_ID"]);
            txtEmployeeName.Text = Convert.ToString(Row["EMPLOYEE_NAME"]);
            txtEmployeePAN.Text = Convert.ToString(Row["EMPLOYEE_PAN"]);
            if (Row["SALARY_DETAILS_ID"] == DBNull.Value)
            {
                lblMode.Text = "Add Mode";
                // The default period runs from the start of Q1 to the end of Q4 of the return's
                // financial year.
                mskFromDate.Text = TdsMan.T_ReturnQuarterStartDate("Q1", BelveDor.Classes.BelveDor.T_pFinancialYear);
                mskToDate.Text = TdsMan.T_ReturnQuarterEndDate("Q4", BelveDor.Classes.BelveDor.T_pFinancialYear);
                return;
            }
            lblMode.Text = "Edit Mode";
            lngSalaryDetailID = Convert.ToInt64(Row["SALARY_DETAILS_ID"]);
            mskFromDate.Text = Convert.ToString(Row["FROM_DATE"]);
            mskToDate.Text = Convert.ToString(Row["TO_DATE"]);
            // The boxes and the column names are paired by index. The saved derived columns are
            // not loaded: each box assignment reruns CalcTotals, which rebuilds the labels from
            // the entered amounts.
            TextBox[] txtAmounts = AmountBoxes();
            string[] strColumns = AmountColumns();
            for (int i = 0; i < txtAmounts.Length; i++)
                txtAmounts[i].Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(Row[strColumns[i]])));
        }

        /// <summary>
        /// The entered amounts, in the order of AmountColumns.
        /// </summary>
        private TextBox[] AmountBoxes()
        {
            // This order must match AmountColumns and the twelve amount columns that follow the
            // two dates in the INSERT and UPDATE lists. A new amount needs all three changed
            // together.
            return new TextBox[] { txtTotalSalary, txtEntertainment, txtTaxOnEmployment, txtOtherIncome, txt80CCE, txt80CCF, txtOtherVIA,
                                   txtTaxOnTotalIncome, txtSurcharge, txtEducationCess, txtRelief89, txtTDS };
        }

        private string[] AmountColumns()
        {
            return new string[] { "TS_BALANCE", "US_16_EA", "US_16_TE", "AIS_TOTAL", "CVIA_SEC80CCE_TOTAL_DED_AMOUNT", "CVIA_SEC80CCF_DED_AMOUNT", "CVIA_OTH_DED_TOTAL",
                                   "TAX_TOTAL_INCOME", "SCHG_TOTAL_INCOME", "ECESS_TOTAL_INCOME", "US_89_LESS", "TOTAL_TDS_DEDUCTED" };
        }

        /// <summary>
        /// The figures of Annexure II that follow from the entered ones: for example a total salary
        /// of 500000.00 less 2500.00 tax on employment is 497500.00 chargeable under Salaries.
        /// </summary>
        private void CalcTotals(object sender, EventArgs e)
        {
            // Example: entertainment 0.00 and tax on employment 2500.00 give a section 16
            // aggregate of 2500.00. A total salary of 500000.00 then leaves 497500.00 chargeable,
            // and other income of 10000.00 makes a gross total income of 507500.00.
            double dblUS16Aggregate = Amount(txtEntertainment) + Amount(txtTaxOnEmployment);
            double dblGrossTotalIncome = Amount(txtTotalSalary) - dblUS16Aggregate + Amount(txtOtherIncome);
            // Continuing the example, Chapter VI-A deductions of 150000.00 + 0.00 + 25000.00 =
            // 175000.00 leave a total income of 332500.00.
            double dblChVIATotal = Amount(txt80CCE) + Amount(txt80CCF) + Amount(txtOtherVIA);
            double dblTaxPayableAggregate = Amount(txtTaxOnTotalIncome) + Amount(txtSurcharge) + Amount(txtEducationCess);
            // Example: tax 50000.00, surcharge 0.00 and cess 1500.00 give 51500.00. Relief of
            // 500.00 makes the net tax payable 51000.00.
            double dblTaxPayable = dblTaxPayableAggregate - Amount(txtRelief89);

            lblUS16Aggregate.Text = string.Format("{0:0.00}", dblUS16Aggregate);
            lblIncomeChargeable.Text = string.Format("{0:0.00}", Amount(txtTotalSalary) - dblUS16Aggregate);
            lblGrossTotalIncome.Text = string.Format("{0:0.00}", dblGrossTotalIncome);
            lblChVIATotal.Text = string.Format("{0:0.00}", dblChVIATotal);
            lblTotalIncome.Text = string.Format("{0:0.00}", dblGrossTotalIncome - dblChVIATotal);
            lblTaxPayableAggregate.Text = string.Format("{0:0.00}", dblTaxPayableAggregate);
            lblTaxPayable.Text = string.Format("{0:0.00}", dblTaxPayable);
            // A positive result is a shortfall and a negative one an excess. TDS of 52000.00
            // against 51000.00 payable shows -1000.00.
            lblShortfall.Text = string.Format("{0:0.00}", dblTaxPayable - Amount(txtTDS));
        }

        private double Amount(TextBox Txt)
        {
            return cmnService.J_ReturnDoubleValue(Txt.Text);
        }

        private bool ValidateFields()
        {
            // The checks run in this order, and each failure moves the focus to the control to
            // correct before returning false.
            if (lngEmployeeID == 0)
            {
                cmnService.J_UserMessage("Select the Employee");
                dgvSalary.Select();
                return false;
            }
            if (!dtService.J_IsDateValid(mskFromDate))
            {
                cmnService.J_UserMessage("Enter a valid From Date");
                mskFromDate.Select();
                return false;
            }
            if (!dtService.J_IsDateValid(mskToDate))
            {
                cmnService.J_UserMessage("Enter a valid To Date");
                mskToDate.Select();
                return false;
            }
            // J_IsDateGreater is asked not to show its own message, so only the message below
            // appears.
            if (!dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, J_ShowMessage.NO))
            {
                cmnService.J_UserMessage("To Date should not be earlier than From Date");
                mskToDate.Select();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the employee's salary row to the return, or updates the row he has, in one
        /// transaction with the last-worked marker.
        /// </summary>
        private void Insert_Update_Data()
        {
            try
            {
                if (!ValidateFields())
                    return;
                // A true result stops the save here, before the transaction begins, so no rollback
                // is needed.
                if (cmnService.J_SaveConfirmationMessage(ref txtTotalSalary))
                    return;

                // Everything from here to J_Commit, including the last-worked marker, belongs to
                // one transaction; the catch block rolls it back.
                dmlService.J_BeginTransaction();
                List<object> lstValues = new List<object>();
                if (lngSalaryDetailID == 0)
                {
                    // The serial number counts within this return: the maximum SL_NO of the
                    // return, passed through J_NullToZero, plus one. For example, rows 1 to 3 give
                    // 4 to the new row.
                    long lngSlNo = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(lngBasicInfoID), "SELECT MAX(SL_NO) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = ?")) + 1;
                    // Only an insert starts with these three keys. An update keeps them and
                    // appends the row id at the end instead.
                    lstValues.AddRange(new object[] { lngBasicInfoID, lngEmployeeID, lngSlNo });
                    strSQL = "INSERT INTO TRN_SALARY_DETAILS (BASIC_INFO_ID, EMPLOYEE_ID, SL_NO, " +
                             "       FROM_DATE, TO_DATE, TS_BALANCE, US_16_EA, US_16_TE, AIS_TOTAL, CVIA_SEC80CCE_TOTAL_DED_AMOUNT, CVIA_SEC80CCF_DED_AMOUNT, " +
                             "       CVIA_OTH_DED_TOTAL, TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME, ECESS_TOTAL_INCOME, US_89_LESS, TOTAL_TDS_DEDUCTED, " +
                             "       US_16_AGGREGATE, INCOME_CHARGEABLE, GROSS_TOTAL_INCOME, CVIA_DED_TOTAL, TOTAL_INCOME, TAX_PAYABLE_AGGREGATE, TAX_PAYABLE, SHORTFALL_TAX) " +
                             "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                }
                else
                {
                    strSQL = "UPDATE TRN_SALARY_DETAILS SET " +
                             "       FROM_DATE = ?, TO_DATE = ?, TS_BALANCE = ?, US_16_EA = ?, US_16_TE = ?, AIS_TOTAL = ?, CVIA_SEC80CCE_TOTAL_DED_AMOUNT = ?, CVIA_SEC80CCF_DED_AMOUNT = ?, " +
                             "       CVIA_OTH_DED_TOTAL = ?, TAX_TOTAL_INCOME = ?, SCHG_TOTAL_INCOME = ?, ECESS_TOTAL_INCOME = ?, US_89_LESS = ?, TOTAL_TDS_DEDUCTED = ?, " +
                             "       US_16_AGGREGATE = ?, INCOME_CHARGEABLE = ?, GROSS_TOTAL_INCOME = ?, CVIA_DED_TOTAL = ?, TOTAL_INCOME = ?, TAX_PAYABLE_AGGREGATE = ?, TAX_PAYABLE = ?, SHORTFALL_TAX = ? " +
                             "WHERE  SALARY_DETAILS_ID = ?";
                }
                // ParseExact throws when the masked text is not a full date in this pattern. The
                // exception reaches the catch block and rolls the transaction back.
                lstValues.Add(DateTime.ParseExact(mskFromDate.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture));
                lstValues.Add(DateTime.ParseExact(mskToDate.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture));
                // After the two dates come twelve entered amounts, then eight derived labels. That
                // makes 3 + 2 + 12 + 8 = 25 values for the INSERT, or 22 plus the id for the
                // UPDATE.
                foreach (TextBox txt in AmountBoxes())
                    lstValues.Add(Amount(txt));
                // The derived figures are saved as the labels show them, so they are the result of
                // the last CalcTotals run.
                foreach (Label lbl in new Label[] { lblUS16Aggregate, lblIncomeChargeable, lblGrossTotalIncome, lblChVIATotal, lblTotalIncome, lblTaxPayableAggregate, lblTaxPayable, lblShortfall })
                    lstValues.Add(cmnService.J_ReturnDoubleValue(lbl.Text));
                if (lngSalaryDetailID != 0)
                    lstValues.Add(lngSalaryDetailID);
                if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(lstValues.ToArray()), strSQL))
                    return;

                TdsMan.T_UpdateLastWorked(BelveDor.Classes.BelveDor.T_pFinancialYearId, BelveDor.Classes.BelveDor.T_pQuarter, BelveDor.Classes.BelveDor.T_pFormNo, BelveDor.Classes.BelveDor.T_pCompanyId);
                dmlService.J_Commit();
                cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");

                // Reloading refreshes the grid totals and reselects the same employee. A new row
                // therefore shows in Edit Mode with its new id.
                LoadSalaryGrid(lngEmployeeID);
            }
            catch (Exception err)
            {
                dmlService.J_Rollback();
                cmnService.J_UserMessage(err.Message);
            }
        }
        #endregion

        #region Events
        private void btnSave_Click(object sender, EventArgs e)
        {
            Insert_Update_Data();
        }

        /// <summary>
        /// Opens the break-up of the saved salary row; it checks its sums against the saved
        /// figures passed in the public labels.
        /// </summary>
        private void btnAdditionalInfo_Click(object sender, EventArgs e)
        {
            // The break-up belongs to a saved row, so an employee in Add Mode cannot open it.
            if (lngSalaryDetailID == 0)
            {
                cmnService.J_UserMessage("Save the Salary Details of the Employee first");
                return;
            }
            // The figures passed on come from the grid row, which holds the values as last saved
            // and reloaded. Edits not yet saved in the boxes are not included.
            DataRow row = ((DataRowView)dgvSalary.CurrentRow.DataBoundItem).Row;
            string strCategory = Convert.ToString(row["CATEGORY"]);

            TrnAdditionalSalaryInformation objForm = new TrnAdditionalSalaryInformation();
            objForm.lblSalaryDetailID.Text = Convert.ToString(lngSalaryDetailID);
            objForm.txtDispEmpName.Text = Convert.ToString(row["EMPLOYEE_NAME"]);
            objForm.txtDispEmpDesignation.Text = Convert.ToString(row["DESIGNATION"]);
            // Category code W shows as Woman, S as SeniorCitizen, and any other value, empty
            // included, as General.
            objForm.txtDispEmpCategory.Text = (strCategory == "W") ? "Woman" : (strCategory == "S") ? "SeniorCitizen" : "General";
            objForm.lblTotalSalaryAmount.Text = SavedAmount(row, "TS_BALANCE");
            objForm.lblIncomeOtherThanSalary.Text = SavedAmount(row, "AIS_TOTAL");
            objForm.lblChVIA80CCEAmount.Text = SavedAmount(row, "CVIA_SEC80CCE_TOTAL_DED_AMOUNT");
            objForm.lblChVIA80CCFAmount.Text = SavedAmount(row, "CVIA_SEC80CCF_DED_AMOUNT");
            objForm.lblChViAOthersAmount.Text = SavedAmount(row, "CVIA_OTH_DED_TOTAL");
            objForm.lblTDSDeducted.Text = SavedAmount(row, "TOTAL_TDS_DEDUCTED");
            // The new form shares this form's MDI parent and opens modeless, so both stay open.
            objForm.MdiParent = this.MdiParent;
            objForm.Show();
        }

        /// <summary>
        /// Formats a saved column with two decimals, as the amount boxes do.
        /// </summary>
        private string SavedAmount(DataRow Row, string Column)
        {
            return string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(Row[Column])));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The data service is disposed only on this path, just before the form closes.
            dmlService.Dispose();
            Close();
        }

        private void Amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the next field. The key still goes on to the validation below.
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            // When gTextBoxValidation rejects the key for this box's format string, setting
            // Handled drops the key.
            if (mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", (TextBox)sender, "") == false)
                e.Handled = true;
        }

        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The mask already limits what can be typed, so only Enter needs handling here.
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        private void NumericCurrencyControl_Leave(object sender, EventArgs e)
        {
            TextBox txt1 = (TextBox)sender;
            // Rewriting the text with two decimals fires TextChanged again, so CalcTotals runs on
            // the normalized value.
            txt1.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txt1.Text));
        }
        #endregion
    }
}
