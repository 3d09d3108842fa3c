using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using BelveDor.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace BelveDor.FormTrn
{
	public partial class TrnForm26Q1 : BelveDor.FormGen.GenForm
	{
		#region Data access of this form's own statements

		private double Amount(Control ctl)
		{
			return cmnService.J_ReturnDoubleValue(ctl.Text);
		}

		private int ItemData(ComboBox cmb)
		{
			return Convert.ToInt32(VB6.GetItemData(cmb, cmb.SelectedIndex));
		}

		private static void Enable(Control ctl, bool enabled)
		{
			ctl.Enabled = enabled;
			ctl.BackColor = enabled ? Color.Lavender : Color.LightGray;
		}
		#endregion

		#region Entry screens

		/// <summary>
		/// The entry panel is tinted while a saved record is open for editing, so Edit Mode and Add
		/// Mode cannot be mistaken for each other.
		/// </summary>
		private void BackgroundColorChangeChallan(string mode)
		{
			pnlChallanEntry.BackColor = mode == "Edit Mode" ? Color.LightYellow : SystemColors.Control;
		}

		private void BackgroundColorChangeDeductee(string mode)
		{
			pnlDeducteeEntry.BackColor = mode == "Edit Mode" ? Color.LightYellow : SystemColors.Control;
		}

		/// <summary>
		/// Total of the challan: tax, surcharge, cess, interest and others.
		/// </summary>
		private void CalcChallanTotTax()
		{
			txtTotalTax.Text = string.Format("{0:0.00}", Amount(txtTDS) + Amount(txtSurcharge) + Amount(txtEducationCess) + Amount(txtInterests) + Amount(txtOthers));
		}

		/// <summary>
		/// Income tax at the rate (a percentage) on the amount paid, rounded to paise. Setting it
		/// refreshes the deductee total through txtDeducteeIncometax_TextChanged.
		/// </summary>
		private void CalcDeducteeTax()
		{
			txtDeducteeIncometax.Text = string.Format("{0:0.00}", Math.Round(Amount(txtDeducteeAmountOfPayment) * Amount(txtDeducteeRate) / 100, 2, MidpointRounding.AwayFromZero));
		}

		private void CalcDeducteeTotTax()
		{
			txtDeducteeTotal.Text = string.Format("{0:0.00}", Amount(txtDeducteeIncometax) + Amount(txtDeducteeSurcharge) + Amount(txtDeducteeCess));
		}

		/// <summary>
		/// Letters stored in NON_DEDUCTION_FLAG for the remark options, in the order of
		/// RemarkButtons(); Normal stores "".
		/// </summary>
		private const string strRemarkFlags = "ABCTY";

		private RadioButton[] RemarkButtons()
		{
			return new RadioButton[] { rbnLowerNoDeduction, rbnNoDeduction, rbnHigherRate, rbnTransporter, rbnThresholdLimit };
		}

		private bool Invalid(Control ctl, string message)
		{
			cmnService.J_UserMessage(message);
			ctl.Select();
			return false;
		}

		/// <summary>
		/// Checks the screen about to be saved (or, on Basic Information, the return about to be
		/// written) for what the statements and the return file cannot do without.
		/// </summary>
		private bool ValidateFields()
		{
			if (lblSearchMode.Text == "Challan Details")
			{
				// Index 0 is the list's blank item.
				if (cmbSection.SelectedIndex <= 0)
					return Invalid(cmbSection, "Select the Section");
				if (!dtService.J_IsDateValid(mskDateOfPayment))
					return Invalid(mskDateOfPayment, "Enter a valid Date of Payment");
				if (txtBSRCode.Text.Trim() != "" && txtBSRCode.Text.Trim().Length != 7)
					return Invalid(txtBSRCode, "BSR Code must be of 7 digits");
			}
			else if (lblSearchMode.Text == "Deductee Details")
			{
				if (txtDeducteeName.Text.Trim() == "")
					return Invalid(txtDeducteeName, "Enter the Deductee Name");
				if (txtDeducteePAN.Text.Trim().Length != 10)
					return Invalid(txtDeducteePAN, "Enter the 10 character PAN, or PANNOTAVBL");
				if (cmbDeducteeCode.Text == "")
					return Invalid(cmbDeducteeCode, "Select the Deductee Code");
				if (!dtService.J_IsDateValid(mskDeducteeDate))
					return Invalid(mskDeducteeDate, "Enter a valid Date of Payment/Credit");
				if (Amount(txtDeducteeAmountOfPayment) <= 0)
					return Invalid(txtDeducteeAmountOfPayment, "Enter the Amount of Payment");
				// The deposits of all rows may not pass the challan amount left for them.
				if (Amount(txtViewDeducteeTotalTaxDeposited) + Amount(txtDeducteeTaxDeposited) - Amount(txtOldDeducteeTaxDeposited) > Amount(txtViewChallanDetailsTotalTax))
					return Invalid(txtDeducteeTaxDeposited, "Deductee total can not be more than Challan total");
			}
			else if (lblSearchMode.Text == "Basic Information")
			{
				// FH and BH need these; they are kept in the Company master.
				if (txtTAN.Text.Trim().Length != 10)
					return Invalid(cmbCompany, "TAN of the Company is not valid - correct it in the Company Master");
				if (txtDedEmpColName.Text.Trim() == "" || txtAddress1.Text.Trim() == "" || txtPIN.Text.Trim() == "")
					return Invalid(cmbCompany, "Name, Address or PIN of the Company is missing - enter it in the Company Master");
				if (txtRPName.Text.Trim() == "" || txtRPAddress1.Text.Trim() == "" || txtRPPIN.Text.Trim() == "")
					return Invalid(cmbCompany, "Name, Address or PIN of the Responsible Person is missing - enter it in the Company Master");
			}
			return true;
		}

		private void cmbSection_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
		}

		private void mskDateOfPayment_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
		}

		private void txtBSRCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			NumericControl_KeyPress(sender, e, 7);
		}

		/// <summary>
		/// A section picked by hand shows its description; while ShowChallanRecord sets the section
		/// (blnSectionDisplay false) it writes the description itself.
		/// </summary>
		private void cmbSection_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!blnSectionDisplay || cmbSection.SelectedIndex < 0)
				return;
			lblSectionDisplay.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(ItemData(cmbSection)), "SELECT SECTION_DESCRIPTION FROM MST_SECTION WHERE SECTION_ID = ?"));
			lblSectionDisplay.Visible = true;
		}

		/// <summary>
		/// The company's address and responsible person are kept in the Company master.
		/// </summary>
		private void lnkViewCompanyDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			cmnService.J_ShowChildForm(new BelveDor.FormMst.MstCompany(), J_Var.frmMain, "COMPANY MASTER");
		}

		/// <summary>
		/// A book entry carries a transfer voucher number in place of the challan number; the two
		/// boxes share one place, so exactly one of them is shown.
		/// </summary>
		private void chkBookEntry_CheckedChanged(object sender, EventArgs e)
		{
			(chkBookEntry.Checked ? txtChallanNo : txtTransferVoucherNo).Text = "";
			txtTransferVoucherNo.Visible = chkBookEntry.Checked;
			txtChallanNo.Visible = !chkBookEntry.Checked;
			lblTrVchNo.Text = chkBookEntry.Checked ? "Trf Vchr(DDO Sl.)" : "Challan No.";
		}
		#endregion

		#region Grids and search

		/// <summary>
		/// Shows the challans of the return. Column 0 is CHALLAN_ID, which the grid handlers read.
		/// The current challan stays current (else the first row), so deductees can be entered
		/// under it at once.
		/// </summary>
		private void LoadChallanGrid(long basicInfoId, object sender, EventArgs e)
		{
			strQuery = "SELECT TRN_CHALLAN.CHALLAN_ID AS CHALLAN_ID, TRN_CHALLAN.SL_NO AS SL_NO, MST_SECTION.SECTION_NO AS SECTION_NO, "
				+ cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE, "
				+ "TRN_CHALLAN.BSR_CODE AS BSR_CODE, " + cmnService.J_SQLDBFormat(new string[,] { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
					{ "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } }, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, TRN_CHALLAN.TOT_TAX AS TOT_TAX, TRN_CHALLAN.CTRL_TOT_TAX AS CTRL_TOT_TAX "
				+ "FROM TRN_CHALLAN, MST_SECTION WHERE TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID AND TRN_CHALLAN.BASIC_INFO_ID = " + basicInfoId + " ";
			strOrderBy = "TRN_CHALLAN.SL_NO";
			// Heading, width (0 hides the key column), format and alignment of each column.
			strMatrix = new string[,] { { "Id", "0", "", "" }, { "Sl. No.", "45", "", "" }, { "Section", "55", "", "" }, { "Date", "75", "", "" }, { "BSR Code", "70", "", "" },
				{ "Challan/Vchr No.", "105", "", "" }, { "Total Tax", "110", "0.00", "Right" }, { "Deductee Total", "110", "0.00", "Right" } };
			ShowGrid(dgcViewChallan, "");
			dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
			dgcViewChallan_Click(sender, e);
		}

		/// <summary>
		/// Shows the deductee rows of one challan. Column 0 is DEDUCTEE_DETAIL_ID.
		/// </summary>
		private void LoadDeducteeGrid(long challanId, object sender, EventArgs e)
		{
			strQuery = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID AS DEDUCTEE_DETAIL_ID, TRN_DEDUCTEE_DETAILS.SL_NO AS SL_NO, "
				+ "MST_DEDUCTEE.DEDUCTEE_NAME AS DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_PAN AS DEDUCTEE_PAN, MST_DEDUCTEE.DEDUCTEE_CODE AS DEDUCTEE_CODE, "
				+ cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PAYMENT_DATE, "
				+ "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, TRN_DEDUCTEE_DETAILS.RATE AS RATE, TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS TOTAL_AMOUNT, "
				+ "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT "
				+ "FROM TRN_DEDUCTEE_DETAILS, MST_DEDUCTEE WHERE TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID AND TRN_DEDUCTEE_DETAILS.CHALLAN_ID = " + challanId + " ";
			strOrderBy = "TRN_DEDUCTEE_DETAILS.SL_NO";
			strMatrix = new string[,] { { "Id", "0", "", "" }, { "Sl. No.", "40", "", "" }, { "Deductee Name", "110", "", "" }, { "PAN", "80", "", "" }, { "Code", "35", "", "" },
				{ "Date", "70", "", "" }, { "Amount Paid", "75", "0.00", "Right" }, { "Rate", "45", "0.00", "Right" }, { "Total Tax", "65", "0.00", "Right" }, { "Deposited", "65", "0.00", "Right" } };
			ShowGrid(dgcViewDeductee, "");
		}

		/// <summary>
		/// Fills a grid from strQuery narrowed by the search conditions (each starting with AND and
		/// ending with a space) and ordered by strOrderBy. The values of the conditions' parameters
		/// are kept with them for the reloads of the grid.
		/// </summary>
		private void ShowGrid(DGControl.DGControl dgc, string checkFields, params object[] values)
		{
			strCheckFields = checkFields;
			objCheckValues = values;
			if (dsetGridClone != null) dsetGridClone.Clear();
			dsetGridClone = dmlService.J_ShowDataInGrid(ref dgc, dmlService.J_ParamCommand(objCheckValues), strQuery + strCheckFields + "order by " + strOrderBy, strMatrix);
		}

		private object[] objCheckValues = new object[0];

		/// <summary>
		/// Selecting a challan in Add Mode (by click or by moving the current row) makes it the
		/// current one and offers edit, delete and its deductee entry. In Edit Mode the challan
		/// being edited stays current.
		/// </summary>
		private void dgcViewChallan_Click(object sender, EventArgs e)
		{
			if (lblMode.Text != "Add Mode" || GridId(dgcViewChallan) <= 0)
				return;
			lngChallanID = GridId(dgcViewChallan);
			Enable(BtnEdit, true);
			Enable(BtnDelete, true);
			Enable(btnChallanDeducteeEntry, true);
			dgcViewChallan.Select(dgcViewChallan.CurrentRowIndex);
		}

		/// <summary>
		/// Column 0 of the current row; 0 while the grid is being bound or has no rows.
		/// </summary>
		private static long GridId(DGControl.DGControl dgc)
		{
			CurrencyManager cm = dgc.DataSource == null || dgc.BindingContext == null ? null : dgc.BindingContext[dgc.DataSource, dgc.DataMember] as CurrencyManager;
			if (cm == null || dgc.CurrentRowIndex < 0 || dgc.CurrentRowIndex >= cm.Count)
				return 0;
			return Convert.ToInt64(Convert.ToString(dgc[dgc.CurrentRowIndex, 0]));
		}

		private void dgcViewChallan_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				long lngId = GridId(dgcViewChallan);
				if (lngId <= 0)
				{
					cmnService.J_UserMessage("Record not found");
					return;
				}
				ClearControls();
				if (!ShowChallanRecord(lngId))
					return;
				lblMode.Text = "Edit Mode";
				cmnService.J_StatusButton(this, lblMode.Text);
				BackgroundColorChangeChallan(lblMode.Text);
				// A saved challan shows its allocated interest and others; remarks go back below them.
				lblInterestAllocated.Visible = txtInterestAllocated.Visible = true;
				lblOthersAllocated.Visible = txtOthersAllocated.Visible = true;
				lblRemarks.Location = new Point(14, 383);
				txtRemarks.Location = new Point(74, 380);
				Enable(btnChallanDeducteeEntry, false);
				Enable(BtnSort, true);
				Enable(BtnExit, true);
				strCheckFields = "";
			}
			catch (Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}

		private void dgcViewChallan_KeyDown(object sender, KeyEventArgs e)
		{
			if (dgcViewChallan.CurrentRowIndex < 0)
				return;
			if (e.KeyCode == Keys.Return) dgcViewChallan_DoubleClick(sender, e);
			if (e.KeyCode == Keys.Delete) BtnDelete_Click(sender, e);
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			lblMode.Text = "Delete Mode";
			Insert_Update_Delete_Data();
			// A failed step can return with Delete Mode still set; the next Save must not delete.
			if (lblMode.Text == "Delete Mode") lblMode.Text = "Add Mode";
		}

		/// <summary>
		/// Opens the search group of the screen shown; its section list is the entry list, whose
		/// blank first item stands for any section.
		/// </summary>
		private void BtnSearch_Click(object sender, EventArgs e)
		{
			if (lblSearchMode.Text == "Challan Details")
			{
				cmbSectionNoSearch.Items.Clear();
				foreach (object item in cmbSection.Items) cmbSectionNoSearch.Items.Add(item);
				cmbSectionNoSearch.SelectedIndex = 0;
				txtSlNoSearch.Text = txtChallanNoSearch.Text = txtTransferVoucherNoSearch.Text = mskDepositDateSearch.Text = "";
				grpSearch.Visible = true;
				txtSlNoSearch.Select();
			}
			else if (lblSearchMode.Text == "Deductee Details")
			{
				txtSlNoDSearch.Text = txtPANSearch.Text = txtDeducteeNameSearch.Text = mskDateSearch.Text = "";
				grpSearchDeductee.Visible = true;
				txtSlNoDSearch.Select();
			}
		}

		/// <summary>
		/// Narrows the grid to the rows matching every filled search field. Text is matched from its
		/// start; the typed values reach the statement as parameters.
		/// </summary>
		private void BtnSearchOK_Click(object sender, EventArgs e)
		{
			string strWhere = "";
			List<object> values = new List<object>();
			if (lblSearchMode.Text == "Challan Details")
			{
				if (txtSlNoSearch.Text.Trim() != "") { strWhere += "AND TRN_CHALLAN.SL_NO = ? "; values.Add(cmnService.J_ReturnInt32Value(txtSlNoSearch.Text)); }
				if (cmbSectionNoSearch.SelectedIndex > 0) { strWhere += "AND TRN_CHALLAN.SECTION_ID = ? "; values.Add(ItemData(cmbSectionNoSearch)); }
				if (txtChallanNoSearch.Text.Trim() != "") { strWhere += "AND TRN_CHALLAN.CHALLAN_NO LIKE ? "; values.Add(txtChallanNoSearch.Text.Trim() + "%"); }
				if (txtTransferVoucherNoSearch.Text.Trim() != "") { strWhere += "AND TRN_CHALLAN.TRANSFER_VOUCHER_NO LIKE ? "; values.Add(txtTransferVoucherNoSearch.Text.Trim() + "%"); }
				if (dtService.J_IsDateValid(mskDepositDateSearch)) { strWhere += "AND TRN_CHALLAN.DEPOSIT_DATE = ? "; values.Add(dtService.J_ConvertStoredDate(mskDepositDateSearch)); }
				ShowGrid(dgcViewChallan, strWhere, values.ToArray());
				grpSearch.Visible = false;
				if (dgcViewChallan.CurrentRowIndex < 0)
					cmnService.J_UserMessage("Record not found");
				dgcViewChallan.Select();
			}
			else if (lblSearchMode.Text == "Deductee Details")
			{
				if (txtSlNoDSearch.Text.Trim() != "") { strWhere += "AND TRN_DEDUCTEE_DETAILS.SL_NO = ? "; values.Add(cmnService.J_ReturnInt32Value(txtSlNoDSearch.Text)); }
				if (txtPANSearch.Text.Trim() != "") { strWhere += "AND MST_DEDUCTEE.DEDUCTEE_PAN LIKE ? "; values.Add(txtPANSearch.Text.Trim() + "%"); }
				if (txtDeducteeNameSearch.Text.Trim() != "") { strWhere += "AND MST_DEDUCTEE.DEDUCTEE_NAME LIKE ? "; values.Add(txtDeducteeNameSearch.Text.Trim() + "%"); }
				if (dtService.J_IsDateValid(mskDateSearch)) { strWhere += "AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE = ? "; values.Add(dtService.J_ConvertStoredDate(mskDateSearch)); }
				ShowGrid(dgcViewDeductee, strWhere, values.ToArray());
				grpSearchDeductee.Visible = false;
				if (dgcViewDeductee.CurrentRowIndex < 0)
					cmnService.J_UserMessage("Record not found");
				dgcViewDeductee.Select();
			}
		}

		private void BtnSearchCancel_Click(object sender, EventArgs e)
		{
			grpSearch.Visible = false;
			grpSearchDeductee.Visible = false;
		}

		/// <summary>
		/// Drops the search and shows every row of the screen's grid again.
		/// </summary>
		private void BtnRefresh_Click(object sender, EventArgs e)
		{
			if (lblSearchMode.Text == "Challan Details") LoadChallanGrid(lngBasicInfoID, sender, e);
			else if (lblSearchMode.Text == "Deductee Details") LoadDeducteeGrid(lngChallanID, sender, e);
		}

		/// <summary>
		/// Loads one deductee row for editing. The amounts are also kept in the txtOld* boxes, so a
		/// save moves the challan's control totals by the difference only.
		/// </summary>
		private bool ShowDeducteeRecord(long deducteeDetailId)
		{
			try
			{
				DataTable dtbRows = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(deducteeDetailId), "SELECT MST_DEDUCTEE.DEDUCTEE_NAME AS DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_PAN AS DEDUCTEE_PAN, MST_DEDUCTEE.DEDUCTEE_CODE AS DEDUCTEE_CODE, "
					+ "TRN_DEDUCTEE_DETAILS.SL_NO AS SL_NO, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PAYMENT_DATE, "
					+ "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, TRN_DEDUCTEE_DETAILS.RATE AS RATE, TRN_DEDUCTEE_DETAILS.TAX_AMOUNT AS TAX_AMOUNT, "
					+ "TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS SURCHARGE_AMOUNT, TRN_DEDUCTEE_DETAILS.CESS_AMOUNT AS CESS_AMOUNT, TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS TOTAL_AMOUNT, "
					+ "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG "
					+ "FROM TRN_DEDUCTEE_DETAILS, MST_DEDUCTEE WHERE TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID AND TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID = ?").Tables[0];
				if (dtbRows.Rows.Count == 0)
				{
					cmnService.J_UserMessage("Data does not exist");
					return false;
				}
				DataRow drwRow = dtbRows.Rows[0];
				lngDeducteeDetailID = deducteeDetailId;
				// No name or PAN help pops up for a record being loaded.
				blnShowHelp = blnShowPANHelp = false;
				txtDeducteeSrlNo.Text = Convert.ToString(drwRow["SL_NO"]);
				txtDeducteeName.Text = txtOldDeducteeName.Text = Convert.ToString(drwRow["DEDUCTEE_NAME"]);
				txtDeducteePAN.Text = Convert.ToString(drwRow["DEDUCTEE_PAN"]);
				cmbDeducteeCode.Text = Convert.ToString(drwRow["DEDUCTEE_CODE"]);
				blnShowHelp = blnShowPANHelp = true;
				lstPANHelp.Visible = false;
				mskDeducteeDate.Text = Convert.ToString(drwRow["PAYMENT_DATE"]);
				// Amount and rate recalculate the tax, so the stored amounts are set after them.
				txtDeducteeAmountOfPayment.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["PAYMENT_AMOUNT"])));
				txtDeducteeRate.Text = string.Format("{0:0.0000}", cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["RATE"])));
				string[] strColumns = { "TAX_AMOUNT", "SURCHARGE_AMOUNT", "CESS_AMOUNT", "TOTAL_AMOUNT", "TAX_DEPOSITED_AMOUNT" };
				TextBox[] txtNew = { txtDeducteeIncometax, txtDeducteeSurcharge, txtDeducteeCess, null, txtDeducteeTaxDeposited };
				TextBox[] txtOld = { txtOldDeducteeIncometax, txtOldDeducteeSurcharge, txtOldDeducteeCess, txtOldDeducteeTotal, txtOldDeducteeTaxDeposited };
				for (int i = 0; i < strColumns.Length; i++)
				{
					txtOld[i].Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow[strColumns[i]])));
					if (txtNew[i] != null) txtNew[i].Text = txtOld[i].Text;
				}
				// The PAN set above has already chosen Normal or Higher Rate; a stored remark wins.
				int intFlag = strRemarkFlags.IndexOf(Convert.ToString(drwRow["NON_DEDUCTION_FLAG"]).Trim());
				if (Convert.ToString(drwRow["NON_DEDUCTION_FLAG"]).Trim().Length == 1 && intFlag >= 0) RemarkButtons()[intFlag].Checked = true;
				return true;
			}
			catch (Exception ex)
			{
				blnShowHelp = blnShowPANHelp = true;
				cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}
		#endregion

		#region Saving

		/// <summary>
		/// Saves or deletes the challan or deductee row chosen by lblMode and lblSearchMode, in one
		/// transaction that is committed only after every statement succeeded; any failure rolls
		/// it back and shows the message.
		/// </summary>
		private void Insert_Update_Delete_Data()
		{
			try
			{
				bool blnEdit = lblMode.Text == "Edit Mode";
				if (lblMode.Text == "Delete Mode")
				{
					DeleteData();
					return;
				}
				if (!ValidateFields())
					return;
				if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
					return;

				if (lblSearchMode.Text == "Challan Details")
				{
					dmlService.J_BeginTransaction();
					if (blnEdit && Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(Amount(txtTotalTax) - Amount(txtInterestAllocated) - Amount(txtOthersAllocated), lngChallanID), "SELECT COUNT(*) FROM TRN_CHALLAN WHERE CTRL_TOT_TAX > ? AND CHALLAN_ID = ?")) > 0)
					{
						dmlService.J_Rollback();
						Invalid(txtTotalTax, "Challan total can not be less than Deductee total");
						return;
					}
					// The return's record is created with its first challan.
					if (lngBasicInfoID == 0)
					{
						if (!TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, ItemData(cmbFinancialYear), cmbQuarter.Text, ItemData(cmbCompany), strFormNo))
						{
							dmlService.J_Rollback();
							return;
						}
						lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, ItemData(cmbFinancialYear), cmbQuarter.Text, ItemData(cmbCompany), strFormNo);
						InsertCompanyBasicInfo(ItemData(cmbCompany), lngBasicInfoID);
					}
					object[] objValues = { ItemData(cmbSection), dtService.J_ConvertStoredDate(mskDateOfPayment), txtBSRCode.Text.Trim(), txtChallanNo.Text.Trim(), txtTransferVoucherNo.Text.Trim(), txtChequeNo.Text.Trim(),
						Amount(txtTDS), Amount(txtSurcharge), Amount(txtEducationCess), Amount(txtInterests), Amount(txtOthers), Amount(txtTotalTax),
						Amount(txtInterestAllocated), Amount(txtOthersAllocated), txtRemarks.Text.Trim(), chkBookEntry.Checked ? 1 : 0,
						blnEdit ? lngChallanID : lngBasicInfoID, cmnService.J_ReturnInt32Value(txtChallanSrlNo.Text) };
					// An update binds the values up to the challan's id; the serial number is the insert's only.
					if (blnEdit)
						Array.Resize(ref objValues, 17);
					if (!(blnEdit ? dmlService.J_ExecSql(dmlService.J_ParamCommand(objValues), "UPDATE TRN_CHALLAN SET SECTION_ID = ?, DEPOSIT_DATE = ?, BSR_CODE = ?, CHALLAN_NO = ?, TRANSFER_VOUCHER_NO = ?, CHEQUE_NO = ?, "
							+ "TDS = ?, SURCHARGE = ?, EDUCATION_CESS = ?, INTEREST = ?, OTHERS = ?, TOT_TAX = ?, INTEREST_ALLOCATED = ?, OTHERS_ALLOCATED = ?, REMARKS = ?, BOOK_ENTRY = ? "
							+ "WHERE CHALLAN_ID = ?")
						: dmlService.J_ExecSql(dmlService.J_ParamCommand(objValues), "INSERT INTO TRN_CHALLAN (SECTION_ID, DEPOSIT_DATE, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, CHEQUE_NO, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, "
							+ "TOT_TAX, INTEREST_ALLOCATED, OTHERS_ALLOCATED, REMARKS, BOOK_ENTRY, BASIC_INFO_ID, SL_NO, CTRL_TDS, CTRL_SURCHARGE, CTRL_EDU_CESS, CTRL_TOT, CTRL_TOT_TAX) "
							+ "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0, 0, 0, 0)")))
					{
						cmbSection.Select();
						return;
					}
					if (!blnEdit) lngChallanID = dmlService.J_ReturnMaxValue("TRN_CHALLAN", "CHALLAN_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
					CommitSave(blnEdit);
					if (blnEdit)
					{
						Enable(btnChallanDeducteeEntry, true);
						lblInterestAllocated.Visible = txtInterestAllocated.Visible = false;
						lblOthersAllocated.Visible = txtOthersAllocated.Visible = false;
						lblRemarks.Location = new Point(14, 334);
						txtRemarks.Location = new Point(74, 331);
						BackgroundColorChangeChallan(lblMode.Text);
					}
					txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1);
					LoadChallanGrid(lngBasicInfoID, this, EventArgs.Empty);
					cmbSection.Select();
				}
				else if (lblSearchMode.Text == "Deductee Details")
				{
					string strFlag = "";
					RadioButton[] rbnRemarks = RemarkButtons();
					for (int i = 0; i < rbnRemarks.Length; i++) if (rbnRemarks[i].Checked) strFlag = strRemarkFlags.Substring(i, 1);
					// Nothing deducted means no date of deduction.
					string strDeductedDate = Amount(txtDeducteeTotal) == 0 ? null : dtService.J_ConvertStoredDate(mskDeducteeDate);

					dmlService.J_BeginTransaction();
					lngDeducteeID = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(txtDeducteeName.Text.Trim(), txtDeducteePAN.Text.Trim(), cmbDeducteeCode.Text), "SELECT DEDUCTEE_ID FROM MST_DEDUCTEE WHERE DEDUCTEE_NAME = ? AND DEDUCTEE_PAN = ? AND DEDUCTEE_CODE = ?"));
					if (lngDeducteeID == 0)
					{
						if (blnEdit && cmnService.J_UserMessage("New Deductee will be created - Proceed?", MessageBoxButtons.YesNo) == DialogResult.No)
						{
							dmlService.J_Rollback();
							txtDeducteeName.Select();
							return;
						}
						if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(cmbDeducteeCode.Text, txtDeducteeName.Text.Trim(), txtDeducteePAN.Text.Trim(), BelveDor.Classes.BelveDor.T_pGroupId), "INSERT INTO MST_DEDUCTEE (DEDUCTEE_CODE, DEDUCTEE_NAME, DEDUCTEE_PAN, GROUP_ID) VALUES (?, ?, ?, ?)"))
							return;
						lngDeducteeID = dmlService.J_ReturnMaxValue("MST_DEDUCTEE", "DEDUCTEE_ID");
					}
					object[] objValues = { lngDeducteeID, dtService.J_ConvertStoredDate(mskDeducteeDate), strDeductedDate, Amount(txtDeducteeAmountOfPayment), Amount(txtDeducteeRate), Amount(txtDeducteeIncometax), Amount(txtDeducteeSurcharge),
						Amount(txtDeducteeCess), Amount(txtDeducteeTotal), Amount(txtDeducteeTaxDeposited), strFlag,
						blnEdit ? lngDeducteeDetailID : lngChallanID, lngBasicInfoID, cmnService.J_ReturnInt32Value(txtDeducteeSrlNo.Text) };
					// An update binds the values up to the row's id; the return and serial number are the insert's only.
					if (blnEdit)
						Array.Resize(ref objValues, 12);
					if (!(blnEdit ? dmlService.J_ExecSql(dmlService.J_ParamCommand(objValues), "UPDATE TRN_DEDUCTEE_DETAILS SET PARTY_ID = ?, PAYMENT_DATE = ?, DEDUCTED_DATE = ?, PAYMENT_AMOUNT = ?, RATE = ?, "
							+ "TAX_AMOUNT = ?, SURCHARGE_AMOUNT = ?, CESS_AMOUNT = ?, TOTAL_AMOUNT = ?, TAX_DEPOSITED_AMOUNT = ?, NON_DEDUCTION_FLAG = ? WHERE DEDUCTEE_DETAIL_ID = ?")
						: dmlService.J_ExecSql(dmlService.J_ParamCommand(objValues), "INSERT INTO TRN_DEDUCTEE_DETAILS (PARTY_ID, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, "
							+ "TAX_DEPOSITED_AMOUNT, NON_DEDUCTION_FLAG, CHALLAN_ID, BASIC_INFO_ID, SL_NO) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)")))
						return;
					// The challan's control totals move by new less old amounts; the old ones are 0.00
					// for a new row.
					if (!UpdateControlTotals(Amount(txtDeducteeIncometax) - Amount(txtOldDeducteeIncometax), Amount(txtDeducteeSurcharge) - Amount(txtOldDeducteeSurcharge),
						Amount(txtDeducteeCess) - Amount(txtOldDeducteeCess), Amount(txtDeducteeTotal) - Amount(txtOldDeducteeTotal),
						Amount(txtDeducteeTaxDeposited) - Amount(txtOldDeducteeTaxDeposited))) return;
					if (!blnEdit) lngDeducteeDetailID = dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
					CommitSave(blnEdit);
					if (blnEdit)
						BackgroundColorChangeDeductee(lblMode.Text);
					ShowDeducteeTotals(lngDeducteeDetailID);
				}
			}
			catch (Exception ex)
			{
				dmlService.J_Rollback();
				cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// Ends a saved challan or deductee row's unit of work with the last-worked return, clears
		/// the entry and, after an edit, returns to Add Mode.
		/// </summary>
		private void CommitSave(bool blnEdit)
		{
			TdsMan.T_UpdateLastWorked(ItemData(cmbFinancialYear), cmbQuarter.Text, strFormNo, ItemData(cmbCompany));
			dmlService.J_Commit();
			cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");
			ClearControls();
			if (blnEdit)
			{
				lblMode.Text = "Add Mode";
				lblMode.ForeColor = Color.GreenYellow;
				foreach (Button btn in new Button[] { BtnEdit, BtnDelete, BtnSearch, BtnRefresh })
					Enable(btn, true);
			}
		}

		private bool UpdateControlTotals(double tds, double surcharge, double cess, double total, double deposited)
		{
			return dmlService.J_ExecSql(dmlService.J_ParamCommand(tds, surcharge, cess, total, deposited, lngChallanID), "UPDATE TRN_CHALLAN SET CTRL_TDS = CTRL_TDS + ?, CTRL_SURCHARGE = CTRL_SURCHARGE + ?, CTRL_EDU_CESS = CTRL_EDU_CESS + ?, CTRL_TOT = CTRL_TOT + ?, "
				+ "CTRL_TOT_TAX = CTRL_TOT_TAX + ? WHERE CHALLAN_ID = ?");
		}

		/// <summary>
		/// After a deductee save or delete: next serial number under the challan, the challan's
		/// deposited total, and the grid placed on the given row.
		/// </summary>
		private void ShowDeducteeTotals(long deducteeDetailId)
		{
			txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID) + 1);
			txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(lngChallanID), "SELECT CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = ?"))));
			LoadDeducteeGrid(lngChallanID, this, EventArgs.Empty);
			dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", deducteeDetailId);
			txtDeducteeName.Select();
		}

		/// <summary>
		/// Deletes the selected challan with its deductee rows, or the selected deductee row with
		/// its share of the challan's control totals. Serial numbers after it close up.
		/// </summary>
		private void DeleteData()
		{
			if (lblSearchMode.Text == "Challan Details")
			{
				if (lngChallanID <= 0)
				{
					cmnService.J_UserMessage("No Challan Selected ");
					lblMode.Text = "Add Mode";
					return;
				}
				int intRecords = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(lngChallanID), "SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = ?"));
				string strConfirm = intRecords > 0 ? "The Challan selected contains [" + intRecords + "]  nos. Deductee Detail records.Please note that if this Challan is deleted all the corresponding Deductee Detail records will also be deleted.Proceed Deletion?" : "Proceed Deletion?";
				if (cmnService.J_UserMessage(strConfirm, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					lblMode.Text = "Add Mode";
					return;
				}
				dmlService.J_BeginTransaction();
				if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(lngChallanID), "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = ?"))
					return;
				if (!TdsMan.T_UpdateSrlNo(Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(lngChallanID), "SELECT SL_NO FROM TRN_CHALLAN WHERE CHALLAN_ID = ?")), lngBasicInfoID, Updt_SrlNo.ChlnSrlNo))
				{
					dmlService.J_Rollback();
					lblMode.Text = "Add Mode";
					return;
				}
				if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(lngChallanID), "DELETE FROM TRN_CHALLAN WHERE CHALLAN_ID = ?"))
					return;
				dmlService.J_Commit();
				cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");

				lblMode.Text = "Add Mode";
				lngChallanID = 0;
				Enable(btnChallanDeducteeEntry, false);
				LoadChallanGrid(lngBasicInfoID, this, EventArgs.Empty);
				txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1);
			}
			else if (lblSearchMode.Text == "Deductee Details")
			{
				if (lngDeducteeID <= 0 || cmnService.J_UserMessage("Proceed Deletion?", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					lblMode.Text = "Add Mode";
					return;
				}
				DataTable dtbRows = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(lngDeducteeID), "SELECT SL_NO, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID = ?").Tables[0];
				if (dtbRows.Rows.Count == 0)
				{
					lblMode.Text = "Add Mode";
					return;
				}
				DataRow drwRow = dtbRows.Rows[0];
				dmlService.J_BeginTransaction();
				if (!UpdateControlTotals(-cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["TAX_AMOUNT"])), -cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["SURCHARGE_AMOUNT"])),
					-cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["CESS_AMOUNT"])), -cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["TOTAL_AMOUNT"])),
					-cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["TAX_DEPOSITED_AMOUNT"])))) return;
				if (!TdsMan.T_UpdateSrlNo(Convert.ToInt32(drwRow["SL_NO"]), lngChallanID, Updt_SrlNo.DeducteeSrlNo))
				{
					dmlService.J_Rollback();
					lblMode.Text = "Add Mode";
					return;
				}
				if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(lngDeducteeID), "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID = ?"))
					return;
				dmlService.J_Commit();
				cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");

				lblMode.Text = "Add Mode";
				ShowDeducteeTotals(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "CHALLAN_ID = " + lngChallanID));
			}
		}
		#endregion

		#region Basic information

		private void ControlSummaryVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5, bool bVisible6)
		{
			lblLabel1.Visible = txtTotalChallanRecords.Visible = bVisible1;
			lblLabel2.Visible = txtTotalDeducteeRecords.Visible = bVisible2;
			lblLabel3.Visible = txtTotalChallanAmount.Visible = bVisible3;
			lblLabel4.Visible = txtTotalDeducteeTDS.Visible = bVisible4;
			label30.Visible = txtAmountPaid.Visible = bVisible5;
		}

		/// <summary>
		/// bVisible0 drives label46, which EnabilityGrpButtons reads as the mark of a filed return.
		/// </summary>
		private void ReturnFilingStatusVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5)
		{
			label46.Visible = bVisible0;
			txtReceiptNo.Visible = bVisible1;
			label45.Visible = bVisible2;
			txtTokenNo.Visible = bVisible3;
			label36.Visible = bVisible4;
			txtDateofFiling.Visible = bVisible5;
		}

		/// <summary>
		/// Counts and totals of the return. Generation is offered only once a challan exists.
		/// </summary>
		private void ControlSummaryBasicInfo(long BasicInfoID)
		{
			if (BasicInfoID == 0)
			{
				ControlSummaryVisible(false, false, false, false, false, false, false);
				Enable(BtnCancel, false);
				return;
			}
			ControlSummaryVisible(true, true, true, true, true, true, false);
			DataRow drwRow = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(BasicInfoID, BasicInfoID, BasicInfoID), "SELECT (SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?) AS CHALLANS, (SELECT SUM(TOT_TAX) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?) AS CHALLAN_AMOUNT, "
				+ "COUNT(*) AS DEDUCTEES, SUM(TOTAL_AMOUNT) AS TDS, SUM(PAYMENT_AMOUNT) AS PAID FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = ?").Tables[0].Rows[0];
			txtTotalChallanRecords.Text = Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(drwRow["CHALLANS"])));
			txtTotalDeducteeRecords.Text = Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(drwRow["DEDUCTEES"])));
			txtTotalChallanAmount.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["CHALLAN_AMOUNT"])));
			txtTotalDeducteeTDS.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["TDS"])));
			txtAmountPaid.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(drwRow["PAID"])));
			Enable(BtnCancel, Convert.ToInt32(txtTotalChallanRecords.Text) > 0);
		}

		private string BasicInfoValue(string column, long BasicInfoId)
		{
			return Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(BasicInfoId), "SELECT " + column + " FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?"));
		}

		/// <summary>
		/// A NIL return locks challan entry; NIL can be chosen only while the return has no challan.
		/// </summary>
		private void EnabilityNILReturn(long BasicInfoId)
		{
			try
			{
				Enable(BtnCancel, true);
				chkNILReturn.Checked = cmnService.J_ReturnDoubleValue(BasicInfoValue("NIL_RETURN", BasicInfoId)) > 0;
				Enable(btnChallanDeducteeEntry, !chkNILReturn.Checked);
				if (!chkNILReturn.Checked && lblMode.Text == "Add Mode") Enable(BtnEdit, true);
				grpNILReturn.Enabled = chkNILReturn.Checked || Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(BasicInfoId), "SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?")) == 0;
			}
			catch (Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// Address changes can be marked once the return has a challan.
		/// </summary>
		private void EnabilityAddressChange(long BasicInfoId)
		{
			try
			{
				grpAddressChange.Enabled = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(BasicInfoId), "SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?")) > 0;
				chkAddressChange.Checked = cmnService.J_ReturnDoubleValue(BasicInfoValue("ADDRESS_CHANGE", BasicInfoId)) > 0;
				chkRPAddressChange.Checked = cmnService.J_ReturnDoubleValue(BasicInfoValue("P_ADDRESS_CHANGE", BasicInfoId)) > 0;
			}
			catch (Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// A return with a receipt number has been filed: its receipt, token and date are shown, and
		/// it cannot be generated again.
		/// </summary>
		private void EnabilityReturnFilingStatus(long BasicInfoId)
		{
			try
			{
				ReturnFilingStatusVisible(false, false, false, false, false, false);
				if (BasicInfoId == 0)
					return;
				DataTable dtbRows = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(BasicInfoId), "SELECT RECEIPT_NO, " + cmnService.J_SQLDBFormat("DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, PRN_NO "
					+ "FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?").Tables[0];
				if (dtbRows.Rows.Count == 0)
					return;
				txtReceiptNo.Text = Convert.ToString(dtbRows.Rows[0]["RECEIPT_NO"]);
				txtDateofFiling.Text = Convert.ToString(dtbRows.Rows[0]["DATE_OF_FILING"]);
				txtTokenNo.Text = Convert.ToString(dtbRows.Rows[0]["PRN_NO"]);
				bool blnFiled = txtReceiptNo.Text.Trim() != "";
				ReturnFilingStatusVisible(blnFiled, blnFiled, blnFiled, blnFiled, blnFiled, blnFiled);
				Enable(BtnCancel, !blnFiled);
			}
			catch (Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}

		private void EnabilityGrpButtons(long BasicInfoId)
		{
			if (BasicInfoId == 0)
			{
				ControlSummaryVisible(false, false, false, false, false, false, false);
				ReturnFilingStatusVisible(false, false, false, false, false, false);
				return;
			}
			if (label46.Visible) Enable(BtnCancel, false);
		}

		/// <summary>
		/// Marking or clearing NIL. A NIL return keeps one placeholder challan (serial 1, the form's
		/// first section, dated the quarter's last day) and no deductee rows.
		/// </summary>
		private void LoadNILReturn(object sender, EventArgs e)
		{
			bool blnNil = chkNILReturn.Checked;
			if (cmnService.J_UserMessage(blnNil ? "NIL Return - Proceed??" : "Undo NIL Return - Proceed??", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				chkNILReturn.Checked = !blnNil;
				return;
			}
			dmlService.J_BeginTransaction();
			if (lngBasicInfoID == 0 && TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, ItemData(cmbFinancialYear), cmbQuarter.Text, ItemData(cmbCompany), strFormNo))
			{
				lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, ItemData(cmbFinancialYear), cmbQuarter.Text, ItemData(cmbCompany), strFormNo);
				InsertCompanyBasicInfo(ItemData(cmbCompany), lngBasicInfoID);
			}
			// The quarter's last day comes as dd/MM/yyyy.
			DateTime dtQuarterEnd = DateTime.ParseExact(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text), "dd/MM/yyyy", null);
			if (!(dmlService.J_ExecSql(dmlService.J_ParamCommand(blnNil ? 1 : 0, lngBasicInfoID), "UPDATE TRN_BASIC_INFO SET NIL_RETURN = ? WHERE BASIC_INFO_ID = ?")
				&& dmlService.J_ExecSql(dmlService.J_ParamCommand(lngBasicInfoID), "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = ?")
				&& dmlService.J_ExecSql(dmlService.J_ParamCommand(lngBasicInfoID), "DELETE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?")
				&& (!blnNil || dmlService.J_ExecSql(dmlService.J_ParamCommand(lngBasicInfoID, dtQuarterEnd, strFormNo), "INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO, SECTION_ID, DEPOSIT_DATE, TOT_TAX, CTRL_TDS, CTRL_SURCHARGE, CTRL_EDU_CESS, CTRL_TOT, CTRL_TOT_TAX) "
					+ "SELECT ?, 1, MIN(SECTION_ID), ?, 0, 0, 0, 0, 0, 0 FROM MST_SECTION WHERE FORM_NAME = ?"))))
			{
				chkNILReturn.Checked = !blnNil;
				return;
			}
			dmlService.J_Commit();
			Enable(btnChallanDeducteeEntry, !blnNil);
			ControlSummaryBasicInfo(lngBasicInfoID);
		}
		#endregion

		#region Generating the return

		/// <summary>
		/// Opens the generation steps beside the basic information, which stays locked until Quit
		/// (BtnSort_Click) unlocks it.
		/// </summary>
		private void btnGenerateReturns_Click(object sender, EventArgs e)
		{
			try
			{
				txtAssessmentYear.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(ItemData(cmbFinancialYear)), "SELECT ASST_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = ?"));
				if (txtOutputFolder.Text == "") txtOutputFolder.Text = Path.Combine(Application.StartupPath, "eReturns");
				lblGenerateTDSMessage.Text = "Form " + strFormNo + "  " + cmbQuarter.Text + "  " + cmbFinancialYear.Text;
				lblGenerateTDSMessage1.Text = txtTotalChallanRecords.Text + " Challan(s), " + txtTotalDeducteeRecords.Text + " Deductee record(s)";
				txtInputFileName.Text = txtTextFilePath.Text = "";
				grpMain.Enabled = grpNILReturn.Enabled = grpAddressChange.Enabled = false;
				Enable(btnChallanDeducteeEntry, false);
				Enable(BtnCancel, false);
				Enable(BtnSort, true);
				Enable(btnOpenOutputFolder, false);
				grpGenerateReturns.Visible = true;
				EnabilityLastGenerationStatus(lngBasicInfoID, false);
				btnGenerateTextFile.Select();
			}
			catch (Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// Creates the empty return file eReturns\&lt;name&gt;.txt under the startup folder and
		/// returns its path ("" on failure). A file of an earlier generation of the same return, and
		/// any downloaded .csi file, are removed first.
		/// </summary>
		private string CreateOutputFile_Folder(string TAN, string FormNo, string FinancialYear, string Qtr, string CompanyName, long BasicInfoId)
		{
			try
			{
				string strFolder = Path.Combine(Application.StartupPath, "eReturns");
				Directory.CreateDirectory(strFolder);
				newOutputFileName = TdsMan.T_GenerateOutputFile(CompanyName, FinancialYear, Qtr, FormNo, BasicInfoId, GenerateOutputFile.Regular);
				string strPrevInputFileName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(BasicInfoId), "SELECT INPUT_FILE_NAME FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ? ORDER BY FG_LOG_ID DESC"));
				if (strPrevInputFileName != "")
				{
					File.Delete(Path.Combine(strFolder, Path.ChangeExtension(strPrevInputFileName, ".txt")));
					foreach (string strFile in Directory.GetFiles(strFolder, "*.csi")) File.Delete(strFile);
				}
				newOutputFileName = newOutputFileName + ".txt";
				string strPath = Path.Combine(strFolder, newOutputFileName);
				File.WriteAllText(strPath, "");
				return strPath;
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Writes the return in the layout of the Form 24Q file, without its salary records: FH,
		/// BH, then each challan's CD record followed by its DD records. Returns true only when the
		/// file was written and closed.
		/// </summary>
		private bool GenerateTextFile(string strInputFilePath)
		{
			StreamWriter SWriter = null;
			try
			{
				if (!ValidateFields())
					return false;
				// From FVU 3.0 on the mobile number is filled and a deductee without PAN is marked C.
				bool blnFVU3 = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(ItemData(cmbFinancialYear)), "SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = ?"))) >= 3.0;
				int recCount = 1;
				SWriter = cmnService.J_ReturnStreamWriter(strInputFilePath);
				cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField("1") + TdsMan.T_WriteField("FH") + TdsMan.T_WriteField("SL1") + TdsMan.T_WriteField("R")
					+ TdsMan.T_WriteField(Convert.ToString(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(DateTime.Now)))) + TdsMan.T_WriteField("1") + TdsMan.T_WriteField("D")
					+ TdsMan.T_WriteField(txtTAN.Text) + TdsMan.T_WriteField("1") + TdsMan.T_WriteField("TDS-MAN") + TdsMan.T_WriteBlankField(6, "^"));

				recCount++;
				cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) + TdsMan.T_WriteField("BH") + TdsMan.T_WriteField("1") + TdsMan.T_WriteField(txtTotalChallanRecords.Text)
					+ TdsMan.T_WriteField(strFormNo) + TdsMan.T_WriteBlankField(7, "^") + TdsMan.T_WriteField(txtTAN.Text) + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(txtPAN.Text)
					+ TdsMan.T_WriteField(cmnService.J_Left(txtAssessmentYear.Text, 4) + cmnService.J_Right(txtAssessmentYear.Text, 2))
					+ TdsMan.T_WriteField(cmnService.J_Left(cmbFinancialYear.Text, 4) + cmnService.J_Right(cmbFinancialYear.Text, 2)) + TdsMan.T_WriteField(cmbQuarter.Text)
					+ TdsMan.T_WriteField(txtDedEmpColName.Text) + TdsMan.T_WriteField(txtBranch.Text) + TdsMan.T_WriteField(txtAddress1.Text) + TdsMan.T_WriteField(txtAddress2.Text)
					+ TdsMan.T_WriteField(txtAddress3.Text) + TdsMan.T_WriteField(txtAddress4.Text) + TdsMan.T_WriteField(txtAddress5.Text) + TdsMan.T_WriteField(strStateCode)
					+ TdsMan.T_WriteField(txtPIN.Text) + TdsMan.T_WriteField(txtEmail.Text) + TdsMan.T_WriteField(txtSTD.Text) + TdsMan.T_WriteField(txtPhone.Text)
					+ TdsMan.T_WriteField(chkAddressChange.Checked ? "Y" : "N") + TdsMan.T_WriteField(cmnService.J_Left(txtDeductorType.Text, 2).Trim()) + TdsMan.T_WriteField(txtRPName.Text)
					+ TdsMan.T_WriteField(txtRPDesignation.Text) + TdsMan.T_WriteField(txtRPAddress1.Text) + TdsMan.T_WriteField(txtRPAddress2.Text) + TdsMan.T_WriteField(txtRPAddress3.Text)
					+ TdsMan.T_WriteField(txtRPAddress4.Text) + TdsMan.T_WriteField(txtRPAddress5.Text) + TdsMan.T_WriteField(strRPStateCode) + TdsMan.T_WriteField(txtRPPIN.Text)
					+ TdsMan.T_WriteField(txtRPEmail.Text) + TdsMan.T_WriteField(blnFVU3 ? txtRPMobileNo.Text : "") + TdsMan.T_WriteField(txtRPSTD.Text) + TdsMan.T_WriteField(txtRPPhone.Text)
					+ TdsMan.T_WriteField(chkRPAddressChange.Checked ? "Y" : "N") + TdsMan.T_WriteField(txtTotalChallanAmount.Text) + TdsMan.T_WriteBlankField(1, "^")
					// Count of salary records and their gross total income: blank, this form has none.
					+ TdsMan.T_WriteBlankField(2, "^")
					+ TdsMan.T_WriteField("N") + TdsMan.T_WriteBlankField(2, "^") + TdsMan.T_WriteField(strDStateCode) + TdsMan.T_WriteField(txtPAOCode.Text) + TdsMan.T_WriteField(txtDDOCode.Text)
					+ TdsMan.T_WriteField(strMinistryCode) + TdsMan.T_WriteField(txtOtherMinistry.Text) + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(txtPAORegNo.Text)
					+ TdsMan.T_WriteField(txtDDORegNo.Text));

				DataTable dtChallan = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(lngBasicInfoID), "SELECT TRN_CHALLAN.CHALLAN_ID AS CHALLAN_ID, TRN_CHALLAN.SL_NO AS SL_NO, MST_SECTION.SECTION_NAME AS SECTION_NAME, "
					+ cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE, TRN_CHALLAN.BSR_CODE AS BSR_CODE, "
					+ "TRN_CHALLAN.CHALLAN_NO AS CHALLAN_NO, TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, TRN_CHALLAN.CHEQUE_NO AS CHEQUE_NO, TRN_CHALLAN.TDS AS TDS, "
					+ "TRN_CHALLAN.SURCHARGE AS SURCHARGE, TRN_CHALLAN.EDUCATION_CESS AS EDUCATION_CESS, TRN_CHALLAN.INTEREST AS INTEREST, TRN_CHALLAN.OTHERS AS OTHERS, "
					+ "TRN_CHALLAN.TOT_TAX AS TOT_TAX, TRN_CHALLAN.CTRL_TDS AS CTRL_TDS, TRN_CHALLAN.CTRL_SURCHARGE AS CTRL_SURCHARGE, TRN_CHALLAN.CTRL_EDU_CESS AS CTRL_EDU_CESS, "
					+ "TRN_CHALLAN.CTRL_TOT_TAX AS CTRL_TOT_TAX, TRN_CHALLAN.CTRL_TOT AS CTRL_TOT, TRN_CHALLAN.INTEREST_ALLOCATED AS INTEREST_ALLOCATED, "
					+ "TRN_CHALLAN.OTHERS_ALLOCATED AS OTHERS_ALLOCATED, TRN_CHALLAN.REMARKS AS REMARKS "
					+ "FROM TRN_CHALLAN, MST_SECTION WHERE TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID AND TRN_CHALLAN.BASIC_INFO_ID = ? ORDER BY TRN_CHALLAN.SL_NO").Tables[0];
				string strDeductorType = txtDeductorType.Text.Substring(0, 1);
				foreach (DataRow chl in dtChallan.Rows)
				{
					string strSlNo = Convert.ToString(chl["SL_NO"]), strVoucher = Convert.ToString(chl["TRANSFER_VOUCHER_NO"]).Trim();
					double dblTotal = cmnService.J_ReturnDoubleValue(Convert.ToString(chl["TOT_TAX"]));
					// A challan of no tax is a NIL challan dated the quarter's last day; every DD
					// record of the challan carries the challan's date as its date of deposit.
					string strNilCInstGreaterAmt = dblTotal == 0 ? "Y" : "N";
					string strDOBDOE = TdsMan.J_ConvertToIntDDMMYYYY(dblTotal == 0 ? TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text) : Convert.ToString(chl["DEPOSIT_DATE"]));
					// Paid by book entry: a transfer voucher, or a government deductor (A, S) paying
					// without voucher, BSR code and challan number. No cheque number then.
					string strNilChlnCategory = strVoucher != "" || ((strDeductorType == "A" || strDeductorType == "S") && dblTotal > 0
						&& Convert.ToString(chl["BSR_CODE"]).Trim() == "" && Convert.ToString(chl["CHALLAN_NO"]).Trim() == "") ? "Y" : "N";
					string stramort = dblTotal == 0 || strNilChlnCategory == "Y" ? "" : Convert.ToString(chl["CHEQUE_NO"]) == "" ? "0" : Convert.ToString(chl["CHEQUE_NO"]);

					DataTable dtDeductee = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(chl["CHALLAN_ID"]), "SELECT TRN_DEDUCTEE_DETAILS.SL_NO AS SL_NO, MST_DEDUCTEE.DEDUCTEE_NAME AS DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_PAN AS DEDUCTEE_PAN, "
						+ "MST_DEDUCTEE.DEDUCTEE_CODE AS DEDUCTEE_CODE, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PAYMENT_DATE, "
						+ cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, "
						+ "TRN_DEDUCTEE_DETAILS.RATE AS RATE, TRN_DEDUCTEE_DETAILS.TAX_AMOUNT AS TAX_AMOUNT, TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS SURCHARGE_AMOUNT, "
						+ "TRN_DEDUCTEE_DETAILS.CESS_AMOUNT AS CESS_AMOUNT, TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS TOTAL_AMOUNT, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, "
						+ "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG FROM TRN_DEDUCTEE_DETAILS, MST_DEDUCTEE "
						+ "WHERE TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID AND TRN_DEDUCTEE_DETAILS.CHALLAN_ID = ? ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO").Tables[0];

					recCount++;
					cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) + TdsMan.T_WriteField("CD") + TdsMan.T_WriteField("1") + TdsMan.T_WriteField(strSlNo)
						+ TdsMan.T_WriteField(Convert.ToString(dtDeductee.Rows.Count)) + TdsMan.T_WriteField(strNilCInstGreaterAmt) + TdsMan.T_WriteBlankField(5, "^")
						+ TdsMan.T_WriteField(Convert.ToString(chl["CHALLAN_NO"])) + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(strVoucher) + TdsMan.T_WriteBlankField(1, "^")
						+ TdsMan.T_WriteField(Convert.ToString(chl["BSR_CODE"])) + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(strDOBDOE) + TdsMan.T_WriteBlankField(2, "^")
						+ TdsMan.T_WriteField(Convert.ToString(chl["SECTION_NAME"])) + AmountFields(chl, "TDS", "SURCHARGE", "EDUCATION_CESS", "INTEREST", "OTHERS", "TOT_TAX")
						+ TdsMan.T_WriteBlankField(1, "^") + AmountFields(chl, "CTRL_TOT_TAX", "CTRL_TDS", "CTRL_SURCHARGE", "CTRL_EDU_CESS", "CTRL_TOT", "INTEREST_ALLOCATED", "OTHERS_ALLOCATED")
						+ TdsMan.T_WriteField(stramort) + TdsMan.T_WriteField(strNilChlnCategory) + TdsMan.T_WriteField(Convert.ToString(chl["REMARKS"])));

					foreach (DataRow ded in dtDeductee.Rows)
					{
						recCount++;
						string strPAN = Convert.ToString(ded["DEDUCTEE_PAN"]);
						cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) + TdsMan.T_WriteField("DD") + TdsMan.T_WriteField("1") + TdsMan.T_WriteField(strSlNo)
							+ TdsMan.T_WriteField(Convert.ToString(ded["SL_NO"])) + TdsMan.T_WriteField("O") + TdsMan.T_WriteBlankField(1, "^")
							+ TdsMan.T_WriteField(Convert.ToString(ded["DEDUCTEE_CODE"])) + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(strPAN) + TdsMan.T_WriteBlankField(2, "^")
							+ TdsMan.T_WriteField(Convert.ToString(ded["DEDUCTEE_NAME"])) + AmountFields(ded, "TAX_AMOUNT", "SURCHARGE_AMOUNT", "CESS_AMOUNT", "TOTAL_AMOUNT")
							+ TdsMan.T_WriteBlankField(1, "^") + AmountFields(ded, "TAX_DEPOSITED_AMOUNT") + TdsMan.T_WriteBlankField(2, "^") + AmountFields(ded, "PAYMENT_AMOUNT")
							+ TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(ded["PAYMENT_DATE"]))) + TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(ded["DEDUCTED_DATE"])))
							+ TdsMan.T_WriteField(strDOBDOE) + TdsMan.T_WriteField(Convert.ToString(ded["RATE"]), "0.0000") + TdsMan.T_WriteBlankField(3, "^")
							+ TdsMan.T_WriteField(blnFVU3 && strPAN == "PANNOTAVBL" ? "C" : Convert.ToString(ded["NON_DEDUCTION_FLAG"])) + TdsMan.T_WriteBlankField(2, "^"));
					}
				}
				SWriter.Flush();
				SWriter.Close();
				return true;
			}
			catch (Exception err)
			{
				if (SWriter != null) SWriter.Close();
				cmnService.J_UserMessage(err.Message);
				return false;
			}
		}

		/// <summary>
		/// The named amounts of a row as fields of the return file, each with two decimals.
		/// </summary>
		private string AmountFields(DataRow drwRow, params string[] columns)
		{
			string strFields = "";
			foreach (string column in columns) strFields += TdsMan.T_WriteField(Convert.ToString(drwRow[column]), "0.00");
			return strFields;
		}

		/// <summary>
		/// Starts the FVU on the generated file through RUN_FVU.BAT in the startup folder, as for
		/// Form 24Q: jar, input file, error file, output file, "0", version, "1", CSI file. The run
		/// goes on by itself; tmrShowValidationStatus picks up its result.
		/// </summary>
		private void ValidateTextFile(string FVU_Version)
		{
			try
			{
				string strMessage = !File.Exists(txtFVUPath.Text) ? "FVU File not found" : cmnService.J_IsProcessOpen(txtFVUPath.Text) ? "FVU File RUNNING"
					: !File.Exists(txtTextFilePath.Text) ? "Input File not found" : cmnService.J_IsProcessOpen(txtTextFilePath.Text) ? "Input File RUNNING" : "";
				if (strMessage != "")
				{
					cmnService.J_UserMessage(strMessage);
					Cursor = Cursors.Default;
					return;
				}
				DownloadCSIFile();
				if (!File.Exists(strCSIDownloadFilePath)) strCSIDownloadFilePath = "";

				strBatFile = Path.Combine(Application.StartupPath, "RUN_FVU.BAT");
				Directory.CreateDirectory(txtOutputFolder.Text);
				string strValidationFile = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(newOutputFileName, ".err"));
				string strOutputFile = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(newOutputFileName, ".fvu"));
				string strLine = "start javaw -jar";
				foreach (string strArgument in new string[] { txtFVUPath.Text, txtTextFilePath.Text, strValidationFile, strOutputFile, "0", FVU_Version, "1", strCSIDownloadFilePath })
					strLine += " " + TrnForm24Q.QuoteBatchArgument(strArgument);
				File.WriteAllText(strBatFile, strLine + Environment.NewLine);

				Process processValidate = new Process();
				processValidate.StartInfo.FileName = strBatFile;
				processValidate.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				processValidate.Start();
				processValidate.Dispose();
				tmrShowValidationStatus.Enabled = true;
			}
			catch (Exception excep)
			{
				Cursor = Cursors.Default;
				cmnService.J_UserMessage(excep.Message);
			}
		}

		/// <summary>
		/// With "CSI file download" ticked, fetches the challan status file of the TAN for the
		/// period from a day before the first deposit to a day after the last, into the input
		/// file's folder as &lt;TAN&gt;&lt;ddMMyy&gt;.csi. Without it any such file of today is removed.
		/// </summary>
		private void DownloadCSIFile()
		{
			try
			{
				strCSIDownloadFilePath = Path.Combine(Path.GetDirectoryName(txtTextFilePath.Text), txtTAN.Text + DateTime.Now.ToString("ddMMyy") + ".csi");
				if (File.Exists(strCSIDownloadFilePath)) File.Delete(strCSIDownloadFilePath);
				if (!chkCSIFileDownload.Checked)
					return;
				DataRow drwRow = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(lngBasicInfoID), "SELECT " + cmnService.J_SQLDBFormat("MIN(DEPOSIT_DATE)", J_SQLColFormat.DateFormatDDMMYYYY) + " AS FROM_DATE, "
					+ cmnService.J_SQLDBFormat("MAX(DEPOSIT_DATE)", J_SQLColFormat.DateFormatDDMMYYYY) + " AS TO_DATE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?").Tables[0].Rows[0];
				DateTime dtFrom = DateTime.ParseExact(Convert.ToString(drwRow["FROM_DATE"]), "dd/MM/yyyy", null).AddDays(-1);
				DateTime dtTo = DateTime.ParseExact(Convert.ToString(drwRow["TO_DATE"]), "dd/MM/yyyy", null).AddDays(1);
				mskViewCSIFileDownloadFrom.Text = dtFrom.ToString("dd/MM/yyyy");
				mskViewCSIFileDownloadTo.Text = dtTo.ToString("dd/MM/yyyy");
				using (System.Net.WebClient client = new System.Net.WebClient())
					client.DownloadFile("https://tin.tin.nsdl.com/oltas/servlet/TanSearch/?appUser=T&TAN_NO=" + txtTAN.Text + dtFrom.ToString("'&TAN_FROM_DT_DD='dd'&TAN_FROM_DT_MM='MM'&TAN_FROM_DT_YY='yyyy")
						+ dtTo.ToString("'&TAN_TO_DT_DD='dd'&TAN_TO_DT_MM='MM'&TAN_TO_DT_YY='yyyy") + "&submit=Download Challan file", strCSIDownloadFilePath);
			}
			catch (Exception e)
			{
				cmnService.J_UserMessage(e.Message);
			}
		}

		/// <summary>
		/// Shows how the newest validation of the return ended, from the reports in its output
		/// folder: the warning report (status 2), an error file (3) or the FVU file (1). With
		/// UpdtStatus the status is stored on that log row. Once a result is found the timer stops.
		/// </summary>
		private void EnabilityLastGenerationStatus(long BasicInfoId, bool UpdtStatus)
		{
			try
			{
				grpLastGenerationStatus.Visible = false;
				if (BasicInfoId == 0)
					return;
				DataTable dtbRows = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParamCommand(BasicInfoId), "SELECT FG_LOG_ID, OUTPUT_FILE_PATH, INPUT_FILE_NAME, DATE_TIME_OF_CREATION FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ? ORDER BY FG_LOG_ID DESC").Tables[0];
				if (dtbRows.Rows.Count == 0 || Convert.ToString(dtbRows.Rows[0]["OUTPUT_FILE_PATH"]) == "")
					return;
				DataRow drwRow = dtbRows.Rows[0];
				string strBase = Path.Combine(Convert.ToString(drwRow["OUTPUT_FILE_PATH"]), cmnService.J_Left(Convert.ToString(drwRow["INPUT_FILE_NAME"]), 8));
				grpLastGenerationStatus.Visible = true;
				btnViewStatus.Visible = false;
				string[] strSuffix = { "_Electronic_Statement_Warning_File.html", ".err", ".fvu" };
				string[] strStatus = {
					"The file is successfully generated. However, there is a mismatch in the Challan records with that of the IT Dept. records. Click view the mismatch report.",
					"An error has occurred while validation. Click on the button below to see the error report.",
					"The file is successfully generated and is ready for submission." };
				int[] intStatus = { 2, 3, 1 };
				for (int i = 0; i < strSuffix.Length; i++)
				{
					if (!File.Exists(strBase + strSuffix[i])) continue;
					lblLastGenerationStatus.Text = strStatus[i] + " (" + Convert.ToString(drwRow["DATE_TIME_OF_CREATION"]) + ")";
					lblLastGenerationStatus.ForeColor = i == 1 ? Color.Red : Color.Green;
					btnViewStatus.Visible = i < 2;
					tmrShowValidationStatus.Enabled = false;
					if (UpdtStatus)
						dmlService.J_ExecSql(dmlService.J_ParamCommand(intStatus[i], drwRow["FG_LOG_ID"]), "UPDATE TRN_FILE_GENERATION_LOG SET VALIDATION_STATUS = ?" + (chkCSIFileDownload.Checked ? ", AUTO_CSI_FILE_DOWNLOAD = 1" : "") + " WHERE FG_LOG_ID = ?");
					return;
				}
			}
			catch (Exception excep)
			{
				cmnService.J_UserMessage(excep.Message);
			}
		}
		#endregion
	}
}
