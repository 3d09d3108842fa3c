using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormGen;
using BelveDor.FormMst;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace BelveDor.FormTrn
{
    public partial class TrnForm24Q : GenForm
    {
        #region Challan Grid
        /// <summary>
        /// Fills the challan grid with the challans of one return. strQuery and strOrderBy are kept
        /// for the search, delete and not-found paths, which rebuild the grid as strQuery +
        /// [strCheckFields] + "order by " + strOrderBy (with the values lstCheckValues of the
        /// search's parameters); strQuery therefore ends in a space. Column 0 is CHALLAN_ID, which
        /// the grid handlers read as the row's key.
        /// </summary>
        private void LoadChallanGrid(long BasicInfoId)
        {
            try
            {
                // Book entries show their transfer voucher in place of the challan number, as on
                // the employee screen.
                string[,] strChallanNo = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                           { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };

                strQuery = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                           "       TRN_CHALLAN.SL_NO               AS SL_NO," +
                           "       MST_SECTION.SECTION_NO          AS SECTION_NO," +
                           "       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE," +
                           "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                           "       " + cmnService.J_SQLDBFormat(strChallanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                           "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX," +
                           "       TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX " +
                           "FROM   TRN_CHALLAN," +
                           "       MST_SECTION " +
                           "WHERE  TRN_CHALLAN.SECTION_ID    = MST_SECTION.SECTION_ID " +
                           "AND    TRN_CHALLAN.BASIC_INFO_ID = " + BasicInfoId + " ";
                strOrderBy = "TRN_CHALLAN.SL_NO";

                // Heading, width, format and alignment of each column; a width of 0 hides the key.
                strMatrix = new string[,] { { "Id", "0", "", "" },
                                            { "Sl. No.", "45", "", "Right" },
                                            { "Section", "55", "", "" },
                                            { "Date", "75", "", "" },
                                            { "BSR Code", "70", "", "" },
                                            { "Challan/Vchr No.", "105", "", "" },
                                            { "Total Tax", "110", "0.00", "Right" },
                                            { "Employee Total", "110", "0.00", "Right" } };

                strCheckFields = "";
                strSQL = strQuery + "order by " + strOrderBy;

                if (dsetGridClone != null)
                    dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        private void LoadChallanGrid(long BasicInfoId, object sender, EventArgs e)
        {
            LoadChallanGrid(BasicInfoId);
        }

        private void dgcViewChallan_Click(object sender, EventArgs e)
        {
            // With no current row, focus returns to the section, the first entry field.
            if (dgcViewChallan.CurrentRowIndex < 0)
            {
                cmbSection.Focus();
                return;
            }

            lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));

            // A saved challan selected in Add Mode can be edited, deleted or opened for its
            // employee rows.
            if (lngChallanID > 0 && lblMode.Text == "Add Mode")
            {
                BtnEdit.Enabled = true;
                BtnEdit.BackColor = Color.Lavender;
                BtnDelete.Enabled = true;
                BtnDelete.BackColor = Color.Lavender;
                btnChallanDeducteeEntry.Enabled = true;
                btnChallanDeducteeEntry.BackColor = Color.Lavender;
            }

            dgcViewChallan.Select(dgcViewChallan.CurrentRowIndex);
        }

        /// <summary>
        /// Opens the current challan in Edit Mode. The allocated interest and others fields are
        /// shown only here, and Remarks moves back below them.
        /// </summary>
        private void dgcViewChallan_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dgcViewChallan.CurrentRowIndex < 0)
                {
                    cmnService.J_UserMessage("Record not found");
                    if (dsetGridClone == null)
                        return;
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
                    return;
                }

                ClearControls();

                if (ShowChallanRecord(Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]))) == false)
                {
                    if (dsetGridClone == null)
                        return;
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
                    return;
                }

                lblMode.Text = "Edit Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                BackgroundColorChangeChallan(lblMode.Text);

                lblInterestAllocated.Visible = true;
                txtInterestAllocated.Visible = true;
                lblOthersAllocated.Visible = true;
                txtOthersAllocated.Visible = true;
                lblRemarks.Location = new Point(14, 383);
                txtRemarks.Location = new Point(74, 380);

                // BtnSort_Click undoes these when the user leaves Edit Mode.
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = Color.LightGray;
                BtnEdit.Enabled = false;
                BtnEdit.BackColor = Color.LightGray;
                BtnDelete.Enabled = false;
                BtnDelete.BackColor = Color.LightGray;
                BtnSort.Enabled = true;
                BtnSort.BackColor = Color.Lavender;
                BtnExit.Enabled = true;
                BtnExit.BackColor = Color.Lavender;

                strCheckFields = "";
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        private void dgcViewChallan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgcViewChallan.CurrentRowIndex == -1)
                    return;
                lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));

                if (e.KeyCode == Keys.Return)
                    dgcViewChallan_DoubleClick(sender, e);
                if (e.KeyCode == Keys.Delete)
                    BtnDelete_Click(sender, e);
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        private void dgcViewChallan_CurrentCellChanged(object sender, EventArgs e)
        {
            // Keeps lngChallanID on the row that holds the current cell.
            if (dgcViewChallan.CurrentRowIndex < 0)
                return;
            lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));
        }

        private void dgcViewChallan_MouseClick(object sender, MouseEventArgs e)
        {
            dgcViewChallan_Click(sender, e);
        }

        private void dgcViewChallan_MouseMove(object sender, MouseEventArgs e)
        {
            cmnService.J_GridToolTip(dgcViewChallan, e.X, e.Y);
        }
        #endregion

        #region Employee Grid
        /// <summary>
        /// Fills the employee grid with the rows of one challan; strQuery and strOrderBy are kept
        /// as for the challan grid. Column 0 is DEDUCTEE_DETAIL_ID.
        /// </summary>
        private void LoadDeducteeGrid(long ChallanId)
        {
            try
            {
                strQuery = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID," +
                           "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO," +
                           "       MST_EMPLOYEE.EMPLOYEE_NAME                AS EMPLOYEE_NAME," +
                           "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS EMPLOYEE_PAN," +
                           "       " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PAYMENT_DATE," +
                           "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                           "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                           "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT " +
                           "FROM   TRN_DEDUCTEE_DETAILS," +
                           "       MST_EMPLOYEE " +
                           "WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                           "AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID = " + ChallanId + " ";
                strOrderBy = "TRN_DEDUCTEE_DETAILS.SL_NO";

                strMatrix = new string[,] { { "Id", "0", "", "" },
                                            { "Sl. No.", "45", "", "Right" },
                                            { "Employee Name", "160", "", "" },
                                            { "PAN", "80", "", "" },
                                            { "Date", "75", "", "" },
                                            { "Amount Paid", "85", "0.00", "Right" },
                                            { "Total Tax", "75", "0.00", "Right" },
                                            { "Deposited", "75", "0.00", "Right" } };

                strCheckFields = "";
                strSQL = strQuery + "order by " + strOrderBy;

                if (dsetGridClone != null)
                    dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        private void LoadDeducteeGrid(long ChallanId, object sender, EventArgs e)
        {
            LoadDeducteeGrid(ChallanId);
        }

        /// <summary>
        /// Shows one employee row for editing. The stored amounts also go into the hidden txtOld*
        /// boxes, from which the save works out how much each challan control total moves. The
        /// help lists are held off while the name and PAN are filled, and the deduction option is
        /// set after the PAN, whose TextChanged handler resets it.
        /// </summary>
        private bool ShowDeducteeRecord(long Id)
        {
            IDataReader dr = null;

            try
            {
                strSQL = "SELECT TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO," +
                         "       MST_EMPLOYEE.EMPLOYEE_NAME                AS EMPLOYEE_NAME," +
                         "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS EMPLOYEE_PAN," +
                         "       MST_EMPLOYEE.CATEGORY                     AS CATEGORY," +
                         "       " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PAYMENT_DATE," +
                         "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                         "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT," +
                         "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT," +
                         "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT," +
                         "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                         "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," +
                         "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG " +
                         "FROM   TRN_DEDUCTEE_DETAILS," +
                         "       MST_EMPLOYEE " +
                         "WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID           = MST_EMPLOYEE.EMPLOYEE_ID " +
                         "AND    TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID = ?";

                dr = dmlService.J_ExecSqlReturnReader(dmlService.J_ParamCommand(Id), strSQL);
                if (dr == null)
                {
                    return false;
                }
                while (dr.Read())
                {
                    lngDeducteeDetailID = Id;

                    txtDeducteeSrlNo.Text = Convert.ToString(dr["SL_NO"]);
                    blnShowHelp = false;
                    txtDeducteeName.Text = Convert.ToString(dr["EMPLOYEE_NAME"]);
                    txtOldDeducteeName.Text = txtDeducteeName.Text;
                    blnShowHelp = true;
                    blnShowPANHelp = false;
                    txtDeducteePAN.Text = Convert.ToString(dr["EMPLOYEE_PAN"]);
                    blnShowPANHelp = true;
                    // The categories are listed as General, Woman, SeniorCitizen after the blank
                    // first item and stored by their first letter.
                    cmbEmployeeCategory.SelectedIndex = 1 + "GWS".IndexOf(cmnService.J_Left(Convert.ToString(dr["CATEGORY"]) + "G", 1));
                    mskDeducteeDate.Text = Convert.ToString(dr["PAYMENT_DATE"]);
                    txtDeducteeAmountOfPayment.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr["PAYMENT_AMOUNT"])));
                    txtDeducteeIncometax.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr["TAX_AMOUNT"])));
                    txtDeducteeSurcharge.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr["SURCHARGE_AMOUNT"])));
                    txtDeducteeCess.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr["CESS_AMOUNT"])));
                    txtDeducteeTotal.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr["TOTAL_AMOUNT"])));
                    txtDeducteeTaxDeposited.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr["TAX_DEPOSITED_AMOUNT"])));
                    txtOldDeducteeIncometax.Text = txtDeducteeIncometax.Text;
                    txtOldDeducteeSurcharge.Text = txtDeducteeSurcharge.Text;
                    txtOldDeducteeCess.Text = txtDeducteeCess.Text;
                    txtOldDeducteeTotal.Text = txtDeducteeTotal.Text;
                    txtOldDeducteeTaxDeposited.Text = txtDeducteeTaxDeposited.Text;

                    // The letters are those the save writes: A lower, B no deduction, C higher
                    // rate, empty for normal.
                    switch (Convert.ToString(dr["NON_DEDUCTION_FLAG"]))
                    {
                        case "A": rbnLowerNoDeduction.Checked = true; break;
                        case "B": rbnNoDeduction.Checked = true; break;
                        case "C": rbnHigherRate.Checked = true; break;
                        default: rbnNormal.Checked = true; break;
                    }

                    dr.Close();
                    dr.Dispose();
                    txtDeducteeName.Select();
                    return true;
                }
                dr.Close();
                dr.Dispose();
                cmnService.J_UserMessage("Data does not exist");
                lngDeducteeDetailID = 0;

                // As for challans, the grid is reloaded with the current search so it shows the
                // table as it now is.
                strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                if (dsetGridClone != null)
                    dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, dmlService.J_ParamCommand(lstCheckValues.ToArray()), strSQL, strMatrix);
                return false;
            }
            catch (Exception err)
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                cmnService.J_UserMessage(err.Message);
                return false;
            }
        }
        #endregion

        #region Button Events
        /// <summary>
        /// Deletes the selected challan (with its employee rows) or employee row through the
        /// Delete Mode branch of Insert_Update_Delete_Data, which asks first and renumbers the
        /// serials after the deleted one.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            lblMode.Text = "Delete Mode";
            Insert_Update_Delete_Data();
            // A failed step can return with Delete Mode still set; the next Save must not delete.
            if (lblMode.Text == "Delete Mode")
                lblMode.Text = "Add Mode";
        }

        /// <summary>
        /// Shows the search panel of the current screen: challans or employees.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (lblSearchMode.Text == "Challan Details")
            {
                txtSlNoSearch.Text = "";
                txtChallanNoSearch.Text = "";
                txtTransferVoucherNoSearch.Text = "";
                mskDepositDateSearch.Text = "";

                // The sections of the entry list, whose blank first item stands for any section.
                cmbSectionNoSearch.Items.Clear();
                foreach (object objSection in cmbSection.Items)
                    cmbSectionNoSearch.Items.Add(objSection);

                grpSearch.Visible = true;
                grpSearch.BringToFront();
                txtSlNoSearch.Select();
            }
            else if (lblSearchMode.Text == "Employee Details")
            {
                txtSlNoDSearch.Text = "";
                txtDeducteeNameSearch.Text = "";
                txtPANSearch.Text = "";
                mskDateSearch.Text = "";

                grpSearchDeductee.Visible = true;
                grpSearchDeductee.BringToFront();
                txtSlNoDSearch.Select();
            }
        }

        /// <summary>
        /// Narrows the grid of the current screen to the rows matching every filled search field.
        /// The conditions are kept in strCheckFields, each ending in a space, and the values of
        /// their parameters in lstCheckValues, because the grid is rebuilt as strQuery +
        /// strCheckFields + "order by " + strOrderBy.
        /// </summary>
        private void BtnSearchOK_Click(object sender, EventArgs e)
        {
            try
            {
                strCheckFields = "";
                lstCheckValues.Clear();
                if (lblSearchMode.Text == "Challan Details")
                {
                    if (txtSlNoSearch.Text.Trim() != "")
                        CheckField("AND TRN_CHALLAN.SL_NO = ? ", cmnService.J_ReturnInt32Value(txtSlNoSearch.Text));
                    if (cmbSectionNoSearch.SelectedIndex > 0)
                        CheckField("AND TRN_CHALLAN.SECTION_ID = ? ", Convert.ToInt32(Support.GetItemData(cmbSectionNoSearch, cmbSectionNoSearch.SelectedIndex)));
                    if (txtChallanNoSearch.Text.Trim() != "")
                        CheckField("AND TRN_CHALLAN.CHALLAN_NO LIKE ? ", txtChallanNoSearch.Text.Trim() + "%");
                    if (txtTransferVoucherNoSearch.Text.Trim() != "")
                        CheckField("AND TRN_CHALLAN.TRANSFER_VOUCHER_NO LIKE ? ", txtTransferVoucherNoSearch.Text.Trim() + "%");
                    if (mskDepositDateSearch.MaskCompleted)
                    {
                        if (dtService.J_IsDateValid(mskDepositDateSearch) == false)
                        {
                            cmnService.J_UserMessage("Enter a valid Deposit Date");
                            mskDepositDateSearch.Select();
                            return;
                        }
                        CheckField("AND TRN_CHALLAN.DEPOSIT_DATE = ? ", dtService.J_ConvertStoredDate(mskDepositDateSearch));
                    }

                    strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                    if (dsetGridClone != null)
                        dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, dmlService.J_ParamCommand(lstCheckValues.ToArray()), strSQL, strMatrix);
                    grpSearch.Visible = false;
                    if (dsetGridClone != null && dsetGridClone.Tables[0].Rows.Count == 0)
                        cmnService.J_UserMessage("Record not found");
                    dgcViewChallan.Select();
                }
                else if (lblSearchMode.Text == "Employee Details")
                {
                    if (txtSlNoDSearch.Text.Trim() != "")
                        CheckField("AND TRN_DEDUCTEE_DETAILS.SL_NO = ? ", cmnService.J_ReturnInt32Value(txtSlNoDSearch.Text));
                    if (txtDeducteeNameSearch.Text.Trim() != "")
                        CheckField("AND MST_EMPLOYEE.EMPLOYEE_NAME LIKE ? ", txtDeducteeNameSearch.Text.Trim() + "%");
                    if (txtPANSearch.Text.Trim() != "")
                        CheckField("AND MST_EMPLOYEE.EMPLOYEE_PAN LIKE ? ", txtPANSearch.Text.Trim() + "%");
                    if (mskDateSearch.MaskCompleted)
                    {
                        if (dtService.J_IsDateValid(mskDateSearch) == false)
                        {
                            cmnService.J_UserMessage("Enter a valid Date");
                            mskDateSearch.Select();
                            return;
                        }
                        CheckField("AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE = ? ", dtService.J_ConvertStoredDate(mskDateSearch));
                    }

                    strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                    if (dsetGridClone != null)
                        dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, dmlService.J_ParamCommand(lstCheckValues.ToArray()), strSQL, strMatrix);
                    grpSearchDeductee.Visible = false;
                    if (dsetGridClone != null && dsetGridClone.Tables[0].Rows.Count == 0)
                        cmnService.J_UserMessage("Record not found");
                    dgcViewDeductee.Select();
                }
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// Closes the search panel; the grid keeps whatever the last search showed until Refresh.
        /// </summary>
        private void BtnSearchCancel_Click(object sender, EventArgs e)
        {
            grpSearch.Visible = false;
            grpSearchDeductee.Visible = false;
            if (lblSearchMode.Text == "Challan Details")
                cmbSection.Select();
            else if (lblSearchMode.Text == "Employee Details")
                txtDeducteeName.Select();
        }

        private void BtnSearchOK_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 27)
                BtnSearchCancel_Click(sender, e);
        }

        private void BtnSearchCancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 27)
                BtnSearchCancel_Click(sender, e);
        }

        /// <summary>
        /// Drops any search and reloads the grid of the current screen.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            grpSearch.Visible = false;
            grpSearchDeductee.Visible = false;
            if (lblSearchMode.Text == "Challan Details")
            {
                LoadChallanGrid(lngBasicInfoID);
                dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
            }
            else if (lblSearchMode.Text == "Employee Details")
            {
                LoadDeducteeGrid(lngChallanID);
                dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeID);
            }
        }

        /// <summary>
        /// Opens the generation steps on the Basic Information screen. The year, quarter and
        /// company, the NIL and address change options and the entry button stay locked until
        /// Quit or Cancel (BtnSort_Click) unlocks them.
        /// </summary>
        private void btnGenerateReturns_Click(object sender, EventArgs e)
        {
            try
            {
                grpMain.Enabled = false;
                grpNILReturn.Enabled = false;
                grpAddressChange.Enabled = false;
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = Color.LightGray;
                btnSalaryDetail.Visible = false;
                BtnCancel.Enabled = false;
                BtnCancel.BackColor = Color.LightGray;
                BtnSort.Enabled = true;
                BtnSort.BackColor = Color.Lavender;

                // ClearControls resets the generation controls under their own screen name.
                strTempMode = lblSearchMode.Text;
                lblSearchMode.Text = "Generate TDS Return";
                ClearControls();
                lblSearchMode.Text = strTempMode;

                // BH carries the assessment year of the selected financial year.
                strSQL = "SELECT ASST_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = ?";
                txtAssessmentYear.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))), strSQL));

                txtTextFilePath.Text = "";
                txtInputFileName.Text = "";
                if (txtOutputFolder.Text == "")
                    txtOutputFolder.Text = Path.Combine(Application.StartupPath, "eReturns");
                btnOpenOutputFolder.Enabled = Directory.Exists(txtOutputFolder.Text);
                btnOpenOutputFolder.BackColor = btnOpenOutputFolder.Enabled ? Color.Lavender : Color.LightGray;

                lblGenerateTDSMessage.Text = "Form " + strFormNo + " - " + cmbFinancialYear.Text + " - " + cmbQuarter.Text;
                lblGenerateTDSMessage1.Text = cmbCompany.Text;

                grpGenerateReturns.Visible = true;
                EnabilityLastGenerationStatus(lngBasicInfoID, false);
                btnGenerateTextFile.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }
        #endregion

        #region Field Events
        private void cmbSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ShowChallanRecord shows the stored description itself while it sets the section.
            if (blnSectionDisplay == false)
                return;
            if (cmbSection.SelectedIndex <= 0)
            {
                lblSectionDisplay.Visible = false;
                return;
            }
            strSQL = "SELECT SECTION_DESCRIPTION FROM MST_SECTION WHERE SECTION_ID = ?";
            lblSectionDisplay.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(Convert.ToInt32(Support.GetItemData(cmbSection, cmbSection.SelectedIndex))), strSQL));
            lblSectionDisplay.Visible = true;
        }

        private void cmbSection_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        private void mskDateOfPayment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        private void txtBSRCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The BSR code of the bank branch is 7 digits.
            NumericControl_KeyPress(sender, e, 7);
        }

        private void txtSlNoSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 27)
                BtnSearchCancel_Click(sender, e);
            else
                NumericControl_KeyPress(sender, e, 5);
        }

        /// <summary>
        /// A book entry is paid by transfer voucher instead of a bank challan: the voucher box
        /// takes the challan number's place (they share one spot) and the hidden one is emptied.
        /// </summary>
        private void chkBookEntry_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBookEntry.Checked)
            {
                txtChallanNo.Text = "";
                txtChallanNo.Visible = false;
                txtTransferVoucherNo.Visible = true;
                lblTrVchNo.Text = "Trf Vchr(DDO Sl.)";
            }
            else
            {
                txtTransferVoucherNo.Text = "";
                txtTransferVoucherNo.Visible = false;
                txtChallanNo.Visible = true;
                lblTrVchNo.Text = "Challan No. [311]";
            }
        }

        private void lnkViewCompanyDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The company's address and responsible person are kept in the Company master.
            cmnService.J_ShowChildForm(new MstCompany(), J_Var.frmMain, "COMPANY MASTER");
        }

        private void lnkViewRPDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cmnService.J_ShowChildForm(new MstCompany(), J_Var.frmMain, "COMPANY MASTER");
        }
        #endregion

        #region Common Procedures
        /// <summary>
        /// Tints the entry panel while a saved challan is being edited.
        /// </summary>
        private void BackgroundColorChangeChallan(string Mode)
        {
            pnlChallanEntry.BackColor = (Mode == "Edit Mode") ? Color.LightYellow : SystemColors.Control;
        }

        private void BackgroundColorChangeDeductee(string Mode)
        {
            pnlDeducteeEntry.BackColor = (Mode == "Edit Mode") ? Color.LightYellow : SystemColors.Control;
        }

        /// <summary>
        /// Total tax of the challan: TDS, surcharge, education cess, interest and others.
        /// </summary>
        private void CalcChallanTotTax()
        {
            txtTotalTax.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtTDS.Text) + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) + cmnService.J_ReturnDoubleValue(txtInterests.Text) + cmnService.J_ReturnDoubleValue(txtOthers.Text));
        }

        /// <summary>
        /// Total tax deducted from the employee: income tax, surcharge and cess.
        /// </summary>
        private void CalcDeducteeTotTax()
        {
            txtDeducteeTotal.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text));
        }

        /// <summary>
        /// Checks the entry of the current screen before it is saved; on Basic Information it
        /// checks the company details that the FH and BH records of the return file need. Each
        /// refusal names the field and puts the cursor on it.
        /// </summary>
        private bool ValidateFields()
        {
            if (lblSearchMode.Text == "Challan Details")
            {
                if (cmbSection.SelectedIndex <= 0)
                {
                    cmnService.J_UserMessage("Select the Section");
                    cmbSection.Select();
                    return false;
                }
                if (dtService.J_IsDateValid(mskDateOfPayment) == false)
                {
                    cmnService.J_UserMessage("Enter a valid Date of Payment");
                    mskDateOfPayment.Select();
                    return false;
                }
                if (txtBSRCode.Text.Trim() != "" && txtBSRCode.Text.Trim().Length != 7)
                {
                    cmnService.J_UserMessage("BSR Code must be of 7 digits");
                    txtBSRCode.Select();
                    return false;
                }
            }
            else if (lblSearchMode.Text == "Employee Details")
            {
                if (txtDeducteeName.Text.Trim() == "")
                {
                    cmnService.J_UserMessage("Enter the Employee Name");
                    txtDeducteeName.Select();
                    return false;
                }
                if (txtDeducteePAN.Text.Trim().Length != 10)
                {
                    cmnService.J_UserMessage("Enter the 10 character PAN of the Employee (PANNOTAVBL if not available)");
                    txtDeducteePAN.Select();
                    return false;
                }
                if (dtService.J_IsDateValid(mskDeducteeDate) == false)
                {
                    cmnService.J_UserMessage("Enter a valid Date");
                    mskDeducteeDate.Select();
                    return false;
                }
                if (cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) <= 0)
                {
                    cmnService.J_UserMessage("Enter the Amount of Payment");
                    txtDeducteeAmountOfPayment.Select();
                    return false;
                }
                // The deposits of all employee rows may not pass the challan amount left for
                // them (its total less the allocated interest and others).
                if (cmnService.J_ReturnDoubleValue(txtViewDeducteeTotalTaxDeposited.Text) + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) - cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text) > cmnService.J_ReturnDoubleValue(txtViewChallanDetailsTotalTax.Text))
                {
                    cmnService.J_UserMessage("Employee total can not be more than Challan total");
                    txtDeducteeTaxDeposited.Select();
                    return false;
                }
            }
            else if (lblSearchMode.Text == "Basic Information")
            {
                if (txtTAN.Text.Trim().Length != 10)
                {
                    cmnService.J_UserMessage("TAN of the Company is not valid - correct it in the Company Master");
                    return false;
                }
                if (txtDedEmpColName.Text.Trim() == "" || txtAddress1.Text.Trim() == "" || txtPIN.Text.Trim() == "")
                {
                    cmnService.J_UserMessage("Name, Address or PIN of the Company is missing - enter it in the Company Master");
                    return false;
                }
                if (txtRPName.Text.Trim() == "" || txtRPAddress1.Text.Trim() == "" || txtRPPIN.Text.Trim() == "")
                {
                    cmnService.J_UserMessage("Name, Address or PIN of the Responsible Person is missing - enter it in the Company Master");
                    return false;
                }
            }
            return true;
        }

        // The search conditions with the values of their parameters, kept for the grid's reloads.
        private List<object> lstCheckValues = new List<object>();

        private void CheckField(string Condition, object Value)
        {
            strCheckFields += Condition;
            lstCheckValues.Add(Value);
        }
        #endregion
    }
}
