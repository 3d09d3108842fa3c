/*
 * Saves, edits and deletes challan rows and employee deduction rows for this form. The action
 * comes from the lblMode text and the target from the lblSearchMode text. Add and edit branches
 * validate, ask for confirmation, open a dmlService transaction, run SQL built from control
 * values, refresh TdsMan's last-worked marker, commit, then clear the controls and reload the
 * matching grid positioned on the affected row. Each deduction row keeps running CTRL_ totals on
 * its parent TRN_CHALLAN row: saves add the new amount minus the old one, and deletes subtract the
 * stored amounts. The fields lngBasicInfoID, lngChallanID, lngDeducteeID and lngDeducteeDetailID
 * carry the current selection between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelveDor.Classes;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

#pragma warning disable
namespace BelveDor.FormTrn
{
	public partial class TrnForm24Q : FormGen.GenForm
	{
		/// <summary>
		/// Single entry point for the save, edit and delete actions. What it does depends entirely
		/// on the two mode labels. It reports success through the status panel and failure through
		/// message boxes, and it returns nothing to the caller.
		/// </summary>
		private void Insert_Update_Delete_Data()
		{
			// Any exception thrown inside, including a Convert failure on a non-numeric text box,
			// ends in the catch block, which rolls back and shows the exception text.
			try
			{
				// strDeductedDateValue holds either a delimited date literal or the bare word
				// NULL, ready to paste into SQL. strRemainingMonths holds the one-letter flag
				// written to NON_DEDUCTION_FLAG.
				string strDeductedDateValue = "", strRemainingMonths = "";
				// Reused in the deduction delete path to hold each stored amount in turn before it
				// is subtracted from the challan totals.
				double dblTmpTaxAmount = 0.0;
				// Stored in BOOK_ENTRY. It is 1 when chkBookEntry is ticked and 0 otherwise.
				int intBookEntryFlag = 0;
				string strConfirmMessage;
				// Number of deduction rows under the challan being deleted. It decides both the
				// wording of the confirmation and whether child rows are deleted first.
				long lngTotalRecords;

				// The case strings must match the label text exactly. Any other text falls through
				// the switch and nothing is saved.
				switch (lblMode.Text)
				{
					case "Add Mode":

						// Both search-mode tests run one after the other. Because the label holds
						// one text at a time, at most one block does any work.
						if (lblSearchMode.Text == "Challan Details")
						{
							// Validation runs before the confirmation prompt, so the user is only
							// asked about data that has already passed the checks.
							if (ValidateFields() == false)
								return;

							// A true result from the confirmation helper means the save is
							// abandoned. Returning here happens before any transaction is opened.
							if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
								return;
							// The transaction opens before the header row may be created, so a
							// generated basic-info header and the first challan under it are
							// committed together.
							dmlService.J_BeginTransaction();
							// A zero lngBasicInfoID means no header exists yet for this financial
							// year, quarter, company and form number. T_GenerateBasicInfoId
							// creates one, T_ReturnBasicInfoId reads its id back on the same
							// command, and InsertCompanyBasicInfo adds the company details under
							// that id. If generation fails, the save stops.
							if (lngBasicInfoID == 0)
							{
								//Generate Basic Id if not exists

								if (TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo))
								{
									//return Basic Info Id
									lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);
									InsertCompanyBasicInfo(Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID);
								}
								else
									return;
							}

							if (chkBookEntry.Checked == true)
								intBookEntryFlag = 1;

							// Text values go through J_ReplaceQuote and are wrapped in single
							// quotes. The payment date is converted to MM/dd/yyyy and wrapped on
							// both sides by J_DateOperator. Amounts pass through
							// J_ReturnDoubleValue. SL_NO uses Convert.ToInt32, so a non-numeric
							// serial number throws and lands in the catch block.
							strSQL = "INSERT INTO TRN_CHALLAN \r\n" + "            (BASIC_INFO_ID, \r\n" + "            SL_NO, \r\n" + "            SECTION_ID, \r\n" + "            DEPOSIT_DATE, \r\n" + "            BSR_CODE, \r\n" + "            CHALLAN_NO, \r\n" + "            TRANSFER_VOUCHER_NO, \r\n" + "            CHEQUE_NO, \r\n" + "            TDS, \r\n" + "            SURCHARGE, \r\n" + "            EDUCATION_CESS, \r\n" + "            INTEREST, \r\n" + "            OTHERS, \r\n" + "            TOT_TAX, \r\n" + "            INTEREST_ALLOCATED, \r\n" + "            OTHERS_ALLOCATED, \r\n" + "            REMARKS, \r\n" + "            BOOK_ENTRY)" + "      VALUES(" + lngBasicInfoID + ", \r\n" + "            " + Convert.ToInt32(txtChallanSrlNo.Text.Trim()) + ", \r\n" + "            " + Convert.ToInt32(VB6.GetItemData(cmbSection, cmbSection.SelectedIndex)) + ", \r\n" + "            " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDateOfPayment) + cmnService.J_DateOperator() + ",\r\n" + "           '" + cmnService.J_ReplaceQuote(txtBSRCode.Text.Trim()) + "',\r\n" + "           '" + cmnService.J_ReplaceQuote(txtChallanNo.Text.Trim()) + "',\r\n" + "           '" + cmnService.J_ReplaceQuote(txtTransferVoucherNo.Text.Trim()) + "',\r\n" + "           '" + cmnService.J_ReplaceQuote(txtChequeNo.Text.Trim()) + "',\r\n" + "            " + cmnService.J_ReturnDoubleValue(txtTDS.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtInterests.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtOthers.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtTotalTax.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text) + ", \r\n" + "           '" + cmnService.J_ReplaceQuote(txtRemarks.Text.Trim()) + "', \r\n" + "             " + intBookEntryFlag + ")";

							// On a failed insert, focus returns to the section box so the user can
							// correct and retry.
							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							// Records this year, quarter, form and company as the last place
							// worked. It runs inside the open transaction, before the commit.
							TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));

							// The new challan id is taken as the highest CHALLAN_ID under this
							// header. A result of 0 stops the save before the commit.
							lngChallanID = dmlService.J_ReturnMaxValue("TRN_CHALLAN", "CHALLAN_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
							if (lngChallanID == 0)
								return;

							dmlService.J_Commit();
							cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");

							// After clearing, the next serial number is the current maximum SL_NO
							// under the header plus one. For example, with challans numbered 1 to
							// 3 the box shows 4.
							ClearControls();

							//Display next challan record
							txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);
							// The grid is reloaded and then moved to the row just inserted, using
							// dsetGridClone as the lookup copy.
							LoadChallanGrid(lngBasicInfoID);

							dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

							cmbSection.Select();
						}

						// Adds one employee deduction row under the challan held in lngChallanID.
						// That field must already point at an existing challan.
						if (lblSearchMode.Text == "Employee Details")
						{
							if (ValidateFields() == false)
								return;

							if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
								return;

							// When the deducted total is zero, DEDUCTED_DATE is stored as NULL.
							// Otherwise it receives the same mskDeducteeDate value that is also
							// written to PAYMENT_DATE.
							if (cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) == 0)
								strDeductedDateValue = "NULL";
							else
								strDeductedDateValue = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + cmnService.J_DateOperator();

							// rbnLowerNoDeduction maps to A, rbnNoDeduction to B and rbnHigherRate
							// to C. rbnNormal, or no button checked, leaves the flag as an empty
							// string.
							if (rbnLowerNoDeduction.Checked)
								strRemainingMonths = "A";
							else if (rbnNoDeduction.Checked)
								strRemainingMonths = "B";
							else if (rbnHigherRate.Checked)
								strRemainingMonths = "C";
							else if (rbnNormal.Checked)
								strRemainingMonths = "";

							dmlService.J_BeginTransaction();

							// The employee is matched on company, name and PAN together. Here the
							// name and PAN are not trimmed, while the insert below trims them.
							strSQL = "SELECT EMPLOYEE_ID \r\n" + "      FROM   MST_EMPLOYEE \r\n" + "      WHERE  COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "\r\n" + "      AND    EMPLOYEE_NAME ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "'\r\n" + "     AND    EMPLOYEE_PAN  ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "'";

							// J_NullToZero turns a query with no match into 0, which triggers
							// creation of a new employee.
							lngDeducteeID = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL));

							if (lngDeducteeID == 0)
							{
								// The category stored is only the first character of the selected
								// category text, taken with J_Left.
								strSQL = "INSERT INTO MST_EMPLOYEE \r\n" + "            (EMPLOYEE_NAME, \r\n" + "            EMPLOYEE_PAN, \r\n" + "            CATEGORY, \r\n" + "            COMPANY_ID)" + "      VALUES ('" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "', \r\n" + "             '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "', \r\n" + "             '" + cmnService.J_ReplaceQuote(cmnService.J_Left(cmbEmployeeCategory.Text, 1)) + "', \r\n" + "              " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + ")";

								if (dmlService.J_ExecSql(strSQL) == false)
									return;
								// The new employee's id is read back as the highest EMPLOYEE_ID in
								// the whole table, not filtered by company.
								lngDeducteeID = dmlService.J_ReturnMaxValue("MST_EMPLOYEE", "EMPLOYEE_ID");
							}

							// The deduction row links to the current challan and header. Its
							// serial number comes from the text box through J_ReturnDoubleValue,
							// and the radio-button flag goes into NON_DEDUCTION_FLAG.
							strSQL = "INSERT INTO TRN_DEDUCTEE_DETAILS \r\n" + "            (CHALLAN_ID, \r\n" + "            BASIC_INFO_ID, \r\n" + "            SL_NO, \r\n" + "            PARTY_ID, \r\n" + "            PAYMENT_DATE, \r\n" + "            DEDUCTED_DATE, \r\n" + "            PAYMENT_AMOUNT, \r\n" + "            TAX_AMOUNT, \r\n" + "            SURCHARGE_AMOUNT, \r\n" + "            CESS_AMOUNT, \r\n" + "            TOTAL_AMOUNT, \r\n" + "            TAX_DEPOSITED_AMOUNT, \r\n" + "            NON_DEDUCTION_FLAG)" + "      VALUES(" + lngChallanID + ", \r\n" + "            " + lngBasicInfoID + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeSrlNo.Text) + ", \r\n" + "            " + lngDeducteeID + ", \r\n" + "            " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + cmnService.J_DateOperator() + ", \r\n" + "            " + strDeductedDateValue + ",\r\n" + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + ", \r\n" + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + ", \r\n" + "           '" + cmnService.J_ReplaceQuote(strRemainingMonths) + "')";

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							// Each control total moves by the new amount minus the old amount from
							// the txtOld fields. For example, old 500 and new 700 add 200 to
							// CTRL_TDS. The same pattern repeats for surcharge, cess, total and
							// tax deposited.
							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TDS = CTRL_TDS + " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeIncometax.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_SURCHARGE = CTRL_SURCHARGE + " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeSurcharge.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_EDU_CESS = CTRL_EDU_CESS + " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeCess.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TOT = CTRL_TOT + " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTotal.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							// CTRL_TOT_TAX is driven by the tax-deposited amount, not by the total
							// amount. This column is the one that the edit-mode challan check and
							// the displayed total read.
							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TOT_TAX = CTRL_TOT_TAX + " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));

							// The new detail id is the highest DEDUCTEE_DETAIL_ID under this
							// header. A result of 0 stops the save before the commit.
							lngDeducteeDetailID = dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
							if (lngDeducteeDetailID == 0)
								return;

							dmlService.J_Commit();
							cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");

							ClearControls();

							//Display next deductee record
							txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

							// SUM over the single row matched by CHALLAN_ID yields that challan's
							// CTRL_TOT_TAX, formatted with two decimals for display.
							txtViewDeducteeTotalTaxDeposited.Text = VB6.Format(Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID)), "#0.00");

							LoadDeducteeGrid(lngChallanID);

							dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);
							txtDeducteeName.Select();

						}
						break;

					// Edit mode updates the row selected earlier. lngChallanID or
					// lngDeducteeDetailID must already hold its id.
					case "Edit Mode":
						if (lblSearchMode.Text == "Challan Details")
						{
							if (ValidateFields() == false)
								return;

							if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
								return;
							dmlService.J_BeginTransaction();

							// The check counts rows whose allocated deduction total exceeds the
							// new challan amount, which is the total tax minus the interest and
							// others allocated. For example, total 10000, interest 300 and others
							// 200 give 9500. If CTRL_TOT_TAX is 9800, the count is 1, the change
							// is refused and the transaction is rolled back.
							strSQL = "SELECT COUNT(*) FROM TRN_CHALLAN \r\n" + "      WHERE CTRL_TOT_TAX > " + (cmnService.J_ReturnDoubleValue(txtTotalTax.Text) - cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) - cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text)) + "\r\n" + "      AND   CHALLAN_ID          =  " + lngChallanID;

							if (Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
							{
								cmnService.J_UserMessage("Challan total can not be less than Employee total");
								txtTotalTax.Select();
								dmlService.J_Rollback();
								return;
							}

							if (chkBookEntry.Checked == true)
								intBookEntryFlag = 1;

							// All editable challan columns are rewritten. SL_NO, BASIC_INFO_ID and
							// the CTRL_ totals are not touched by this statement.
							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "             SECTION_ID          =  " + Convert.ToInt32(VB6.GetItemData(cmbSection, cmbSection.SelectedIndex)) + "\r\n" + "            ,DEPOSIT_DATE        =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDateOfPayment) + cmnService.J_DateOperator() + "\r\n" + "            ,BSR_CODE            = '" + cmnService.J_ReplaceQuote(txtBSRCode.Text.Trim()) + "'\r\n" + "            ,CHALLAN_NO          = '" + cmnService.J_ReplaceQuote(txtChallanNo.Text.Trim()) + "'\r\n" + "            ,TRANSFER_VOUCHER_NO = '" + cmnService.J_ReplaceQuote(txtTransferVoucherNo.Text.Trim()) + "'\r\n" + "            ,CHEQUE_NO           = '" + cmnService.J_ReplaceQuote(txtChequeNo.Text.Trim()) + "'\r\n" + "            ,TDS                 =  " + cmnService.J_ReturnDoubleValue(txtTDS.Text) + "\r\n" + "            ,SURCHARGE           =  " + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) + "\r\n" + "            ,EDUCATION_CESS      =  " + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) + "\r\n" + "            ,INTEREST            =  " + cmnService.J_ReturnDoubleValue(txtInterests.Text) + "\r\n" + "            ,OTHERS              =  " + cmnService.J_ReturnDoubleValue(txtOthers.Text) + "\r\n" + "            ,TOT_TAX             =  " + cmnService.J_ReturnDoubleValue(txtTotalTax.Text) + "\r\n" + "            ,INTEREST_ALLOCATED  =  " + cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) + "\r\n" + "            ,OTHERS_ALLOCATED    =  " + cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text) + "\r\n" + "            ,REMARKS             = '" + cmnService.J_ReplaceQuote(txtRemarks.Text.Trim()) + "'\r\n" + "            ,BOOK_ENTRY          =  " + intBookEntryFlag + "\r\n" + "      WHERE  CHALLAN_ID          =  " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));

							dmlService.J_Commit();
							cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");

							ClearControls();

							// After a successful edit the form returns to add mode: the navigation
							// buttons are re-enabled and the allocated-amount fields are hidden
							// again.
							lblMode.Text = "Add Mode";
							lblMode.ForeColor = Color.GreenYellow;

							btnChallanDeducteeEntry.Enabled = true;
							btnChallanDeducteeEntry.BackColor = Color.Lavender;

							BtnEdit.Enabled = true;
							BtnEdit.BackColor = Color.Lavender;

							BtnDelete.Enabled = true;
							BtnDelete.BackColor = Color.Lavender;

							BtnSearch.Enabled = true;
							BtnSearch.BackColor = Color.Lavender;

							BtnRefresh.Enabled = true;
							BtnRefresh.BackColor = Color.Lavender;

							lblInterestAllocated.Visible = false;
							txtInterestAllocated.Visible = false;
							lblOthersAllocated.Visible = false;
							txtOthersAllocated.Visible = false;

							// Remarks is moved back to its add-mode position, taking the space
							// left by the hidden allocated fields.
							lblRemarks.Location = new Point(14, 334);
							txtRemarks.Location = new Point(74, 331);

							BackgroundColorChangeChallan(lblMode.Text);

							// In this path the next challan serial number comes from
							// TdsMan.T_ReturnSrlNo rather than from a max-plus-one query.
							txtChallanSrlNo.Text = Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, T_SRL_NO.CHALLAN));
							LoadChallanGrid(lngBasicInfoID);
							dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

							// Hides every summary control shown while editing.
							ControlSummaryVisible(false, false, false, false, false, false, false);

							cmbSection.Select();
						}

						// Edits the selected deduction row and then shifts the challan's control
						// totals by the difference between the new values and the old ones.
						if (lblSearchMode.Text == "Employee Details")
						{

							if (ValidateFields() == false)
								return;

							if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
								return;

							if (cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) == 0)
								strDeductedDateValue = "NULL";
							else
								strDeductedDateValue = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + cmnService.J_DateOperator();

							if (rbnLowerNoDeduction.Checked)
								strRemainingMonths = "A";
							else if (rbnNoDeduction.Checked)
								strRemainingMonths = "B";
							else if (rbnHigherRate.Checked)
								strRemainingMonths = "C";
							else if (rbnNormal.Checked)
								strRemainingMonths = "";

							dmlService.J_BeginTransaction();

							strSQL = "SELECT EMPLOYEE_ID \r\n" + "      FROM   MST_EMPLOYEE \r\n" + "      WHERE  COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "\r\n" + "      AND    EMPLOYEE_NAME ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "'\r\n" + "     AND    EMPLOYEE_PAN  ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "'";

							lngDeducteeID = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL));

							if (lngDeducteeID == 0)
							{
								// Unlike add mode, editing asks before creating a new employee.
								// Answering No rolls back and leaves the record unchanged.
								if (cmnService.J_UserMessage("New Employee will be created - Proceed?", MessageBoxButtons.YesNo) == DialogResult.No)
								{
									txtDeducteeName.Select();
									dmlService.J_Rollback();
									return;
								}

								strSQL = "INSERT INTO MST_EMPLOYEE \r\n" + "            (EMPLOYEE_NAME, \r\n" + "            EMPLOYEE_PAN, \r\n" + "            CATEGORY, \r\n" + "            COMPANY_ID)" + "      VALUES ('" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "', \r\n" + "             '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "', \r\n" + "             '" + cmnService.J_ReplaceQuote(cmnService.J_Left(cmbEmployeeCategory.Text, 1)) + "', \r\n" + "              " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + ")";

								if (dmlService.J_ExecSql(strSQL) == false)
								{
									dmlService.J_Rollback();
									return;
								}
								lngDeducteeID = dmlService.J_ReturnMaxValue("MST_EMPLOYEE", "EMPLOYEE_ID");
							}

							// The row is found by lngDeducteeDetailID. Its CHALLAN_ID,
							// BASIC_INFO_ID and SL_NO stay as they were.
							strSQL = "UPDATE TRN_DEDUCTEE_DETAILS SET \r\n" + "             PARTY_ID             =  " + lngDeducteeID + "\r\n" + "            ,PAYMENT_DATE         =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + cmnService.J_DateOperator() + "\r\n" + "            ,DEDUCTED_DATE        =  " + strDeductedDateValue + "\r\n" + "            ,PAYMENT_AMOUNT       =  " + cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) + "\r\n" + "            ,TAX_AMOUNT           =  " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + "\r\n" + "            ,SURCHARGE_AMOUNT     =  " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + "\r\n" + "            ,CESS_AMOUNT          =  " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + "\r\n" + "            ,TOTAL_AMOUNT         =  " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + "\r\n" + "            ,TAX_DEPOSITED_AMOUNT =  " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + "\r\n" + "            ,NON_DEDUCTION_FLAG   = '" + cmnService.J_ReplaceQuote(strRemainingMonths) + "'" + "      WHERE  DEDUCTEE_DETAIL_ID   =  " + lngDeducteeDetailID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							// For example, if the old tax was 400 and the new value is 350,
							// CTRL_TDS decreases by 50, so the challan totals track the edited
							// row.
							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TDS = CTRL_TDS + " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeIncometax.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_SURCHARGE = CTRL_SURCHARGE + " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeSurcharge.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_EDU_CESS = CTRL_EDU_CESS + " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeCess.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TOT = CTRL_TOT + " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTotal.Text) + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TOT_TAX = CTRL_TOT_TAX + " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text) + "\r\n" + "      WHERE  CHALLAN_ID = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbSection.Select();
								return;
							}

							TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));

							dmlService.J_Commit();
							cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");

							ClearControls();

							lblMode.Text = "Add Mode";
							lblMode.ForeColor = Color.GreenYellow;

							BtnEdit.Enabled = true;
							BtnEdit.BackColor = Color.Lavender;

							BtnDelete.Enabled = true;
							BtnDelete.BackColor = Color.Lavender;

							BtnSearch.Enabled = true;
							BtnSearch.BackColor = Color.Lavender;

							BtnRefresh.Enabled = true;
							BtnRefresh.BackColor = Color.Lavender;

							BackgroundColorChangeDeductee(lblMode.Text);

							txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

							// The display is reset to 0.00 and then replaced by the challan's
							// current CTRL_TOT_TAX.
							txtViewDeducteeTotalTaxDeposited.Text = "0.00";
							txtViewDeducteeTotalTaxDeposited.Text = VB6.Format(Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID)), "#0.00");

							LoadDeducteeGrid(lngChallanID);
							dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);
							txtDeducteeName.Select();
						}
						break;

					// Delete mode acts on the current selection. No field validation runs before
					// the confirmation prompt.
					case "Delete Mode":

						strConfirmMessage = "";

						if (lblSearchMode.Text == "Challan Details")
						{
							// A zero or negative id means nothing is selected. The form drops back
							// to add mode without any database work.
							if (lngChallanID <= 0)
							{
								cmnService.J_UserMessage("No Challan Selected ");
								lblMode.Text = "Add Mode";
								cmbSection.Select();
								return;
							}

							// Child deduction rows are counted first so the prompt can say how
							// many will be removed with the challan.
							strSQL = "SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + lngChallanID + "";
							lngTotalRecords = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
							if (lngTotalRecords > 0)
							{
								strConfirmMessage = "The Challan selected contains [" + lngTotalRecords + "]  nos. Employee Detail records.Please note that if this Challan is deleted all the corresponding Employee Detail records will also be deleted.Proceed Deletion?";
							}
							else
							{
								strConfirmMessage = "Proceed Deletion?";
							}
							// Answering No happens before the transaction opens, so nothing needs
							// to be rolled back.
							if (cmnService.J_UserMessage(strConfirmMessage, MessageBoxButtons.YesNo) == DialogResult.No)
							{
								lblMode.Text = "Add Mode";
								return;
							}

							dmlService.J_BeginTransaction();

							// Deduction rows are removed before their challan, inside the same
							// transaction.
							if (lngTotalRecords > 0)
							{
								strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID =  " + lngChallanID + "";

								if (dmlService.J_ExecSql(strSQL) == false)
								{
									lblMode.Text = "Add Mode";
									return;
								}
							}

							// The deleted challan's SL_NO is read while the row still exists and
							// handed to T_UpdateSrlNo along with the header id and ChlnSrlNo. A
							// false result stops the delete.
							if (TdsMan.T_UpdateSrlNo(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SL_NO FROM TRN_CHALLAN WHERE  CHALLAN_ID = " + lngChallanID))), lngBasicInfoID, Updt_SrlNo.ChlnSrlNo) == false)
								return;

							strSQL = "DELETE FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID + "";

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								lblMode.Text = "Add Mode";
								return;
							}

							dmlService.J_Commit();
							cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");

							// strQuery is joined directly to ORDER BY, so it must end in a space
							// or a line break for the SQL to be valid.
							strSQL = strQuery + "ORDER BY " + strOrderBy;

							// The old grid dataset is cleared before J_ShowDataInGrid replaces it.
							// A null result leaves the method before the selection is reset.
							if (dsetGridClone != null)
								dsetGridClone.Clear();
							dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
							if (dsetGridClone == null)
								return;


							// The highest remaining CHALLAN_ID under the header becomes the new
							// selection. When it is 0, no challan is left, so deduction entry is
							// disabled.
							lngChallanID = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "TRN_CHALLAN", "CHALLAN_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
							if (lngChallanID == 0)
							{
								btnChallanDeducteeEntry.Enabled = false;
								btnChallanDeducteeEntry.BackColor = Color.LightGray;
							}
							dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

							lblMode.Text = "Add Mode";

							//display next challan record
							txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);
						}

						// Deletes one deduction row after first subtracting its stored amounts
						// from the parent challan's control totals.
						if (lblSearchMode.Text == "Employee Details")
						{
							if (cmnService.J_UserMessage("Proceed Deletion?", MessageBoxButtons.YesNo) == DialogResult.No)
							{
								lblMode.Text = "Add Mode";
								return;
							}

							dmlService.J_BeginTransaction();

							// Each stored amount is read from the row where DEDUCTEE_DETAIL_ID
							// equals lngDeducteeID and subtracted from the matching CTRL_ column.
							// For example, a TAX_AMOUNT of 250 lowers CTRL_TDS by 250, reversing
							// what the save added.
							dblTmpTaxAmount = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TAX_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TDS = CTRL_TDS - " + dblTmpTaxAmount + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								txtDeducteeName.Select();
								return;
							}

							dblTmpTaxAmount = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SURCHARGE_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_SURCHARGE = CTRL_SURCHARGE - " + dblTmpTaxAmount + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								txtDeducteeName.Select();
								return;
							}

							dblTmpTaxAmount = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CESS_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_EDU_CESS = CTRL_EDU_CESS - " + dblTmpTaxAmount + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								txtDeducteeName.Select();
								return;
							}

							dblTmpTaxAmount = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TOTAL_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TOT = CTRL_TOT - " + dblTmpTaxAmount + "\r\n" + "      WHERE  CHALLAN_ID   = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								txtDeducteeName.Select();
								return;
							}

							// TAX_DEPOSITED_AMOUNT is subtracted from CTRL_TOT_TAX, mirroring how
							// the save paths fill that column.
							dblTmpTaxAmount = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));

							strSQL = "UPDATE TRN_CHALLAN SET \r\n" + "            CTRL_TOT_TAX = CTRL_TOT_TAX - " + dblTmpTaxAmount + "\r\n" + "      WHERE  CHALLAN_ID = " + lngChallanID;

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								txtDeducteeName.Select();
								return;
							}

							// The row's SL_NO is read before the DELETE and handed to
							// T_UpdateSrlNo with the challan id and DeducteeSrlNo. A false result
							// stops the delete.
							if (TdsMan.T_UpdateSrlNo(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SL_NO FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID = " + lngDeducteeID))), lngChallanID, Updt_SrlNo.DeducteeSrlNo) == false)
								return;

							strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID + "";

							if (dmlService.J_ExecSql(strSQL) == false)
							{
								lblMode.Text = "Add Mode";
								return;
							}

							dmlService.J_Commit();
							cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");

							strSQL = strQuery + "ORDER BY " + strOrderBy;

							if (dsetGridClone != null)
								dsetGridClone.Clear();
							// The deduction grid is rebuilt from strQuery and strOrderBy. A null
							// dataset ends the method here.
							dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
							if (dsetGridClone == null)
								return;

							// After a delete, the grid is positioned on the highest remaining
							// deduction row of this challan.
							lngDeducteeDetailID = dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "CHALLAN_ID = " + lngChallanID);
							dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);

							lblMode.Text = "Add Mode";

							//Display next deductee record
							txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

							// Shows the challan's CTRL_TOT_TAX after the subtractions, formatted
							// with two decimals.
							txtViewDeducteeTotalTaxDeposited.Text = VB6.Format(Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID)), "#0.00");
						}
						break;
				}
			}
			catch (Exception ex)
			{
				// Rolls back whatever transaction is open and shows the exception message. No
				// exception leaves this method.
				dmlService.J_Rollback();
				cmnService.J_UserMessage(ex.Message);
			}
		}
	}
}
#pragma warning restore
