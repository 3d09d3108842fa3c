/*
 * Handles the keyboard, text and grid events of the challan and employee (deductee) entry screens.
 * Most text boxes turn Enter into Tab so entry moves from field to field. The amount boxes pass
 * each keystroke through mainVB.gTextBoxValidation and recompute totals through CalcChallanTotTax
 * or CalcDeducteeTotTax on every change. btnChallanDeducteeEntry_Click moves the tab control
 * between screens, and the text of lblSearchMode holds which screen is active. The deductee grid
 * handlers keep lngDeducteeID in step with the current row, and the name and PAN boxes query
 * MST_EMPLOYEE to fill the lstDeducteeHelp and lstPANHelp lookup lists.
 */
using System;
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelveDor.Classes;
using System.Data.OleDb;

namespace BelveDor.FormTrn
{
	public partial class TrnForm24Q
		: FormGen.GenForm
	{

		private void txtChallanNo_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			// Character code 13 is the Enter key; sending "{tab}" moves focus to the next control
			// in tab order. The other KeyPress handlers below repeat this pattern.
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
		}
		private void txtChallanNo_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The challan number and the transfer voucher number exclude each other: text in this
			// box disables and greys its partner, and clearing it enables the partner again.
			if (txtChallanNo.Text.Trim() == "")
			{
				txtTransferVoucherNo.Enabled = true;
				txtTransferVoucherNo.BackColor = Color.White;
			}
			else
			{
				txtTransferVoucherNo.Enabled = false;
				txtTransferVoucherNo.BackColor = Color.LightGray;
			}
		}

		private void txtTransferVoucherNo_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
		}
		private void txtTransferVoucherNo_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Mirror of txtChallanNo_TextChanged, so a non-empty box always locks the other one;
			// if both hold text, both end up disabled.
			if (txtTransferVoucherNo.Text.Trim() == "")
			{
				txtChallanNo.Enabled = true;
				txtChallanNo.BackColor = Color.White;
			}
			else
			{
				txtChallanNo.Enabled = false;
				txtChallanNo.BackColor = Color.LightGray;
			}
		}

		private void txtChequeNo_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
		}

		private void txtTDS_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			// Each edit to any challan tax component re-runs CalcChallanTotTax, so the total
			// follows every keystroke as well as programmatic changes such as ClearControls.
			CalcChallanTotTax();
		}
		private void txtTDS_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{


			// Enter is forwarded as Tab first, and the same key still goes to the validator below,
			// which decides whether the character is kept.
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			// gTextBoxValidation receives the key code, a format string and the box; when it
			// returns false, Handled is set and the character never reaches the text. The other
			// amount boxes use the same call.
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtTDS, ""))
				eventArgs.Handled = true;

		}

		private void txtSurcharge_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			CalcChallanTotTax();
		}
		private void txtSurcharge_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtSurcharge, ""))
				eventArgs.Handled = true;

		}

		private void txtEducationCess_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			CalcChallanTotTax();
		}
		private void txtEducationCess_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtEducationCess, ""))
				eventArgs.Handled = true;
		}

		private void txtInterests_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			CalcChallanTotTax();
			// The allocated interest is overwritten with the interest amount on every edit, so any
			// value typed into txtInterestAllocated is lost at the next interest change.
			txtInterestAllocated.Text = txtInterests.Text;
		}
		private void txtInterests_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtInterests, ""))
				eventArgs.Handled = true;
		}

		private void txtOthers_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			CalcChallanTotTax();
			// Same coupling as interest: the allocated other amount always copies txtOthers after
			// each change.
			txtOthersAllocated.Text = txtOthers.Text;

		}
		private void txtOthers_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtOthers, ""))
				eventArgs.Handled = true;

		}
		private void txtTotalTax_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
		}

		private void txtInterestAllocated_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtInterestAllocated, ""))
				eventArgs.Handled = true;
		}

		private void txtOthersAllocated_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtOthersAllocated, ""))
				eventArgs.Handled = true;

		}

		private void txtRemarks_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
		}
		private void txtRemarks_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Leaving remarks sends focus straight to Save, which makes remarks the last field in
			// the challan entry sequence.
			BtnSave.Select();
		}

		private void btnChallanDeducteeEntry_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			grpSearch.Visible = false;
			grpSearchDeductee.Visible = false;

			// This works as a switch on lblSearchMode.Text: Basic Information goes to Challan
			// Details, Challan Details goes to Employee Details, and Employee Details goes back to
			// Challan Details. Any other label text only hides the search groups.
			if (lblSearchMode.Text == "Basic Information")
			{
				// Only one screen page is in the tab control at a time: the old page is removed
				// and the new one added, rather than a different tab being selected.
				tbcCompany.TabPages.Remove(tbpBasicInformation);
				tbcCompany.TabPages.Add(tbpChallanDetails);

				lblMode.Text = "Add Mode";
				lblMode.ForeColor = Color.GreenYellow;
				// The next click reads this label, so it must change together with the tab page.
				// Otherwise the switch sends the user to the wrong screen.
				lblSearchMode.Text = "Challan Details";
				BackgroundColorChangeChallan(lblMode.Text);
				btnChallanDeducteeEntry.Text = "Employee Details";

				BtnSave.Enabled = true;
				BtnSave.BackColor = Color.Lavender;
				BtnCancel.Enabled = true;
				BtnCancel.BackColor = Color.Lavender;
				BtnCancel.Text = "Back to Home Screen";
				BtnSort.Enabled = true;
				BtnSort.BackColor = Color.Lavender;
				BtnSearch.Enabled = true;
				BtnSearch.BackColor = Color.Lavender;
				BtnRefresh.Enabled = true;
				BtnRefresh.BackColor = Color.Lavender;

				btnSalaryDetail.Visible = false;

				lblInterestAllocated.Visible = false;
				txtInterestAllocated.Visible = false;

				lblOthersAllocated.Visible = false;
				txtOthersAllocated.Visible = false;

				// Remarks move up to fill the space left by the two hidden allocated rows.
				lblRemarks.Location = new System.Drawing.Point(14, 334);
				txtRemarks.Location = new System.Drawing.Point(74, 331);

				btnChallanDeducteeEntry.Visible = true;

				btnChallanDeducteeEntry.Enabled = false;
				btnChallanDeducteeEntry.BackColor = Color.LightGray;

				grpMain.Enabled = false;

				// ClearControls runs before the defaults below, so the section, payment date and
				// serial number set afterwards are not wiped.
				ClearControls();

				// Fills the section combo with MST_SECTION rows for strFormNo whose SECTION_TYPE
				// is 'NOP', in SECTION_ID order. If filling fails, the handler returns with the
				// tab already switched but no defaults set.
				strSQL = " SELECT SECTION_ID," + " SECTION_NO " + " FROM   MST_SECTION " + " WHERE  FORM_NAME = '" + strFormNo + "' " + " AND    SECTION_TYPE = 'NOP' " + " ORDER BY SECTION_ID";
				if (dmlService.J_PopulateComboBox(strSQL, ref cmbSection) == false)
					return;

				// The first letter of the deductor type picks the default section: any of the
				// eight listed letters gives 192A, and any other letter gives 192B. For example, a
				// type starting with S gets 192A, and one starting with K gets 192B.
				if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S" || txtDeductorType.Text.Substring(0, 1) == "D" || txtDeductorType.Text.Substring(0, 1) == "E" || txtDeductorType.Text.Substring(0, 1) == "G" || txtDeductorType.Text.Substring(0, 1) == "H" || txtDeductorType.Text.Substring(0, 1) == "L" || txtDeductorType.Text.Substring(0, 1) == "N")
				{
					cmbSection.Text = "192A";
				}
				else
				{
					cmbSection.Text = "192B";
				}

				// The payment date defaults to the current date, in the box's DD/MM/YYYY order.
				mskDateOfPayment.Text = System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
				txtBSRCode.Text = "";
				txtChequeNo.Text = "";
				// The next challan serial is the highest SL_NO in TRN_CHALLAN for lngBasicInfoID
				// plus one; with serials 1 to 3 already saved, the box shows 4.
				txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

				// Only types starting with A or S show the book-entry checkbox. When the checkbox
				// is hidden, the serial label and box shift 68 px right (17 to 85 and 102 to 170)
				// into its space.
				if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
				{
					chkBookEntry.Visible = true;
					lblSrlNo.Location = new System.Drawing.Point(17, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(102, 10);
				}
				else
				{
					chkBookEntry.Visible = false;
					lblSrlNo.Location = new System.Drawing.Point(85, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(170, 10);
				}

				// The grid loader gets this handler's sender and args passed through unchanged.
				LoadChallanGrid(lngBasicInfoID, eventSender, eventArgs);

				cmbSection.Select();

				ControlSummaryVisible(false, false, false, false, false, false, false);

			}
			else if (lblSearchMode.Text == "Challan Details")
			{
				// Moves to the employee screen for the challan in lngChallanID, which the challan
				// grid handlers set.
				tbcCompany.TabPages.Remove(tbpChallanDetails);
				tbcCompany.TabPages.Add(tbpDeducteeDetails);

				lblMode.Text = "Add Mode";
				lblSearchMode.Text = "Employee Details";
				BackgroundColorChangeDeductee(lblMode.Text);
				btnChallanDeducteeEntry.Text = "Back to Challan Screen";

				grpSearch.Visible = false;

				ClearControls();

				mskDeducteeDate.Text = "";

				// If the challan header cannot be shown, the challan grid is moved back to
				// lngChallanID. When dsetGridClone is null, the handler returns with the employee
				// page already showing but no grid or serial loaded.
				if (ShowChallanDetailsRecord(lngChallanID) == false)
				{
					if (dsetGridClone == null)
						return;
					dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
				}

				LoadDeducteeGrid(lngChallanID, eventSender, eventArgs);

				// Deductee serials count per challan: the highest SL_NO in TRN_DEDUCTEE_DETAILS
				// for lngChallanID plus one.
				txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

				BtnSave.Enabled = true;
				BtnSave.BackColor = Color.Lavender;
				// Edit and Delete start disabled; dgcViewDeductee_Click enables them once a row
				// with a positive ID is clicked in Add Mode.
				BtnEdit.Enabled = false;
				BtnEdit.BackColor = Color.LightGray;
				BtnDelete.Enabled = false;
				BtnDelete.BackColor = Color.LightGray;

				// strCheckFields is emptied whenever the employee screen is entered or a row is
				// opened for edit.
				strCheckFields = "";

				txtDeducteeName.Select();

				ControlSummaryVisible(false, false, false, false, false, false, false);

			}
			else if (lblSearchMode.Text == "Employee Details")
			{

				// Unlike the first branch, this one adds the challan page before removing the
				// employee page and selects it explicitly. The rest repeats the Basic Information
				// branch, except that btnSalaryDetail is left alone and lblMsgDisplay is also
				// hidden. Changes to the challan setup need making in both branches.
				tbcCompany.TabPages.Add(tbpChallanDetails);
				tbcCompany.TabPages.Remove(tbpDeducteeDetails);
				tbcCompany.SelectTab(tbpChallanDetails);

				lblMode.Text = "Add Mode";
				lblMode.ForeColor = Color.GreenYellow;
				lblSearchMode.Text = "Challan Details";
				BackgroundColorChangeChallan(lblMode.Text);
				btnChallanDeducteeEntry.Text = "Employee Details";

				BtnSave.Enabled = true;
				BtnSave.BackColor = Color.Lavender;
				BtnCancel.Enabled = true;
				BtnCancel.BackColor = Color.Lavender;
				BtnCancel.Text = "Back to Home Screen";
				BtnSort.Enabled = true;
				BtnSort.BackColor = Color.Lavender;
				BtnSearch.Enabled = true;
				BtnSearch.BackColor = Color.Lavender;
				BtnRefresh.Enabled = true;
				BtnRefresh.BackColor = Color.Lavender;

				lblInterestAllocated.Visible = false;
				txtInterestAllocated.Visible = false;

				lblOthersAllocated.Visible = false;
				txtOthersAllocated.Visible = false;

				lblRemarks.Location = new System.Drawing.Point(14, 334);
				txtRemarks.Location = new System.Drawing.Point(74, 331);

				btnChallanDeducteeEntry.Visible = true;

				btnChallanDeducteeEntry.Enabled = false;
				btnChallanDeducteeEntry.BackColor = Color.LightGray;

				grpMain.Enabled = false;

				ClearControls();

				strSQL = " SELECT SECTION_ID," + " SECTION_NO " + " FROM   MST_SECTION " + " WHERE  FORM_NAME = '" + strFormNo + "' " + " AND    SECTION_TYPE = 'NOP' " + " ORDER BY SECTION_ID";
				if (dmlService.J_PopulateComboBox(strSQL, ref cmbSection) == false)
					return;

				if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S" || txtDeductorType.Text.Substring(0, 1) == "D" || txtDeductorType.Text.Substring(0, 1) == "E" || txtDeductorType.Text.Substring(0, 1) == "G" || txtDeductorType.Text.Substring(0, 1) == "H" || txtDeductorType.Text.Substring(0, 1) == "L" || txtDeductorType.Text.Substring(0, 1) == "N")
				{
					cmbSection.Text = "192A";
				}
				else
				{
					cmbSection.Text = "192B";
				}

				mskDateOfPayment.Text = System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
				txtBSRCode.Text = "";
				txtChequeNo.Text = "";
				txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

				if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
				{
					chkBookEntry.Visible = true;
					lblSrlNo.Location = new System.Drawing.Point(17, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(102, 10);
				}
				else
				{
					chkBookEntry.Visible = false;
					lblSrlNo.Location = new System.Drawing.Point(85, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(170, 10);
				}

				LoadChallanGrid(lngBasicInfoID, eventSender, eventArgs);

				cmbSection.Select();

				// Hides the higher-rate PAN message that txtDeducteePAN_TextChanged may have shown
				// on the employee screen.
				lblMsgDisplay.Visible = false;

				ControlSummaryVisible(false, false, false, false, false, false, false);

			}

		}

		private void dgcViewDeductee_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// With no current row, a click just returns focus to the name box.
			if (dgcViewDeductee.CurrentRowIndex < 0)
			{
				txtDeducteeName.Focus();
			}
			else
			{

				// Column 0 of the grid holds the deductee ID. It becomes lngDeducteeID, which the
				// grid handlers use to reposition after a failed load.
				lngDeducteeID = Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex, 0]));

				if (lngDeducteeID > 0)
				{
					// The buttons are enabled only in Add Mode; in Edit Mode a click leaves the
					// button states unchanged.
					if (lblMode.Text == "Add Mode")
					{
						BtnEdit.Enabled = true;
						BtnEdit.BackColor = Color.Lavender;

						BtnDelete.Enabled = true;
						BtnDelete.BackColor = Color.Lavender;
					}

				}

				// Reselects the clicked row and keeps focus in the grid, so KeyDown handles the
				// next Enter or Delete.
				dgcViewDeductee.Select(dgcViewDeductee.CurrentRowIndex);
				dgcViewDeductee.Select();
				dgcViewDeductee.Focus();
			}

		}

		private void dgcViewDeductee_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{

				// With no current row, the user is told and the grid returns to lngDeducteeID, but
				// only if a grid clone exists.
				if (dgcViewDeductee.CurrentRowIndex < 0)
				{
					cmnService.J_UserMessage("Record not found");
					if (dsetGridClone == null)
						return;
					dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeID);
				}
				else
				{

					ClearControls();

					// If the row cannot be loaded, the grid is repositioned, yet the code still
					// falls through to Edit Mode unless the clone is null.
					if (ShowDeducteeRecord(Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex, 0]))) == false)
					{
						if (dsetGridClone == null)
							return;
						dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeID);
					}

					lblMode.Text = "Edit Mode";
					// J_StatusButton sets the button states for the new mode; Sort and Exit are
					// enabled again after it, so their setting wins.
					cmnService.J_StatusButton(this, lblMode.Text);
					BackgroundColorChangeDeductee(lblMode.Text);

					BtnSort.Enabled = true;
					BtnSort.BackColor = Color.Lavender;

					BtnExit.Enabled = true;
					BtnExit.BackColor = Color.Lavender;

					strCheckFields = "";
				}

			}

			catch(Exception excep)
			{
				cmnService.J_UserMessage(excep.Message);
			}

		}

		private void dgcViewDeductee_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{

				// -1 means no current row, such as in an empty grid.
				if (dgcViewDeductee.CurrentRowIndex == -1)
					return;
				// lngDeducteeID is refreshed before dispatching, so both Enter (opening the row as
				// a double-click would) and Delete (calling BtnDelete_Click) act on the
				// highlighted row.
				lngDeducteeID = Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex, 0]));

				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Return)
					dgcViewDeductee_DoubleClick(eventSender, eventArgs);
				if ((eventArgs.KeyCode == System.Windows.Forms.Keys.Delete))
				{
					BtnDelete_Click(eventSender, eventArgs);
				}

			}

			catch(Exception excep)
			{
				cmnService.J_UserMessage(excep.Message);
			}


		}

		private void dgcViewDeductee_CurrentCellChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Keeps lngDeducteeID on the current row as the user moves through the grid by
			// keyboard or mouse; nothing changes when no row is current.
			if (dgcViewDeductee.CurrentRowIndex == -1)
				return;
			lngDeducteeID = Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex, 0]));
		}

		private void dgcViewDeductee_MouseClick(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// Routes mouse clicks through the same logic as the Click handler.
			dgcViewDeductee_Click(eventSender, eventArgs);
		}

		private void dgcViewDeductee_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// Shows a tooltip for the grid cell under the pointer.
			cmnService.J_GridToolTip(dgcViewDeductee, eventArgs.X, eventArgs.Y);
		}

		private void txtDeducteeSrlNo_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
		}
		private void txtDeducteeName_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			IDataReader drdNameRecord = null;
			// Each row pairs a MST_EMPLOYEE.CATEGORY condition with a label such as GENERAL.
			// J_SQLDBFormat turns the array into the expression that the query aliases AS
			// CATEGORY.
			string[,] strExtraWhere = new string[,] {
				{
					"MST_EMPLOYEE.CATEGORY = 'G'",
					"F",
					"GENERAL",
					"T"
				},
				{
					"MST_EMPLOYEE.CATEGORY = 'W'",
					"F",
					"WOMAN",
					"T"
				},
				{
					"MST_EMPLOYEE.CATEGORY = 'S'",
					"F",
					"SENIOR CITIZEN",
					"T"
				}
			};

			try
			{
				// An empty name hides the lookup list before any query runs.
				if (txtDeducteeName.Text.Trim() == "")
				{
					lstDeducteeHelp.Visible = false;
					return;
				}

				// While blnShowHelp is false, name changes run no query and leave the list as it
				// is.
				if (!blnShowHelp)
					return;

				// The company ID comes from the item data of the selected cmbCompany entry. The
				// typed name goes through J_ReplaceQuote and is matched as a prefix with LIKE
				// 'text%', ordered by name then ID.
				strSQLShowHelpDeductee = "SELECT EMPLOYEE_ID," + "            EMPLOYEE_NAME," + "            EMPLOYEE_PAN," + "" + cmnService.J_SQLDBFormat(strExtraWhere, J_SQLColFormat.Case_End) + " AS CATEGORY" + "" + "      FROM   MST_EMPLOYEE," + "            MST_COMPANY" + "" + "      WHERE  MST_EMPLOYEE.COMPANY_ID = MST_COMPANY.COMPANY_ID" + "      AND    MST_COMPANY.COMPANY_ID  = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "" + "      AND    EMPLOYEE_NAME       LIKE '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "%'" + "      ORDER BY EMPLOYEE_NAME, EMPLOYEE_ID";

				drdNameRecord = dmlService.J_ExecSqlReturnReader(strSQLShowHelpDeductee);

				if (drdNameRecord == null)
				{
					lstDeducteeHelp.Visible = false;
					return;
				}
				lstDeducteeHelp.Items.Clear();
				// The list starts at 19 px and grows 19 px per row while its height is at most
				// 300, so it stops at 304 px after 15 rows and scrolls beyond that.
				lstDeducteeHelp.Height = 19;
				lstDeducteeHelp.Visible = true;
				while (drdNameRecord.Read())
				{
					// Each entry is one padded line: the name fills 45 characters, the PAN 13,
					// then the category, so the columns line up under a fixed-width font.
					lstDeducteeHelp.Items.Add(new ListBoxItem(drdNameRecord["EMPLOYEE_NAME"].ToString().PadRight(45) + drdNameRecord["EMPLOYEE_PAN"].ToString().PadRight(13) + drdNameRecord["CATEGORY"]));
					if (lstDeducteeHelp.Height <= 300)
						lstDeducteeHelp.Height = lstDeducteeHelp.Height + 19;
				}
				// The list was made visible before reading, so it is hidden again when the query
				// returned no rows.
				if (!(lstDeducteeHelp.Items.Count > 0))
					lstDeducteeHelp.Visible = false;

				drdNameRecord.Close();
				drdNameRecord.Dispose();


			}
			catch(Exception excep)
			{
				// The reader is also closed on failure before the message is shown.
				if (drdNameRecord != null)
				{
					drdNameRecord.Close();
					drdNameRecord.Dispose();
				}
				cmnService.J_UserMessage(excep.Message);
			}

		}

		private void txtDeducteeName_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				// Enter moves into the lookup list at its first item when the list is showing;
				// otherwise it tabs on.
				if (lstDeducteeHelp.Visible == true)
				{
					lstDeducteeHelp.Focus();
					lstDeducteeHelp.SelectedIndex = 0;
				}
				else
				{
					SendKeys.Send("{tab}");
				}

			}
		}

		private void txtDeducteeName_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
		}
		private void txtDeducteeName_MouseMove(Object eventSender, MouseEventArgs eventArgs)
		{
			tllTip.SetToolTip(txtDeducteeName, txtDeducteeName.Text);
		}

		private void txtDeducteePAN_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{


				// Entering the PAN box closes the name list. For a full 10-character PAN other
				// than the PANNOTAVBL placeholder, it then lists other employees who share that
				// PAN.
				lstDeducteeHelp.Visible = false;


				if (txtDeducteePAN.Text.Length != 10)
				{
					lstPANHelp.Visible = false;
					return;
				}

				if (txtDeducteePAN.Text == "PANNOTAVBL")
					return;

				if (blnShowPANHelp == false)
					return;

				// Matches employees with the same PAN but a different name, so the current
				// employee does not appear as a conflict.
				strSQL = "SELECT EMPLOYEE_ID,        " + "        EMPLOYEE_NAME " + "FROM    MST_EMPLOYEE " + "WHERE   EMPLOYEE_PAN   = '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "' " + "AND     EMPLOYEE_NAME <> '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "' " + "ORDER BY EMPLOYEE_NAME";
				drdShowDeducteePAN = dmlService.J_ExecSqlReturnReader(strSQL);

				if (drdShowDeducteePAN == null)
				{
					lstPANHelp.Visible = false;
					return;
				}
				lstPANHelp.Items.Clear();
				// The header line uses the first slot, so the height starts at 20 and grows 19 per
				// name while at most 260. It stops at 267 px after 13 names.
				lstPANHelp.Height = 20;
				lstPANHelp.Visible = true;
				lstPANHelp.Items.Add(new ListBoxItem("Employees exist with same PAN - "));
				while (drdShowDeducteePAN.Read())
				{
					lstPANHelp.Items.Add(new ListBoxItem(drdShowDeducteePAN["EMPLOYEE_NAME"].ToString()));
					if (lstPANHelp.Height <= 260)
						lstPANHelp.Height = lstPANHelp.Height + 19;
				}

				drdShowDeducteePAN.Close();
				drdShowDeducteePAN.Dispose();
				// A count above 1 means at least one name besides the header; otherwise the list
				// is hidden.
				if (!(lstPANHelp.Items.Count > 1))
					lstPANHelp.Visible = false;


			}
			catch (Exception excep)
			{
				if (drdShowDeducteePAN != null)
				{
					drdShowDeducteePAN.Close();
					drdShowDeducteePAN.Dispose();
				}
				cmnService.J_UserMessage(excep.Message);
			}

		}

		private void txtDeducteePAN_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			// Enter jumps straight to the employee category combo instead of tabbing. Other keys
			// go to gTANNoPANNoValidation in PAN mode, and a false result drops the key.
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				cmbEmployeeCategory.Select();
			}
			else if (!TdsMan.gTANNoPANNoValidation(txtDeducteePAN, eventArgs, T_TANPAN.PAN))
				eventArgs.Handled = true;

		}
		private void txtDeducteePAN_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{


			// An empty PAN becomes the PANNOTAVBL placeholder on leaving. That change fires
			// TextChanged, which runs the higher-rate check.
			if (txtDeducteePAN.Text.Trim() == "")
				txtDeducteePAN.Text = "PANNOTAVBL";

			lstPANHelp.Visible = false;

		}

		private void txtDeducteePAN_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{

				// The placeholder selects the higher-rate option and shows a message, but only
				// when the selected financial year's item data is 4 or more. For lower values, or
				// for any real PAN, the normal rate is set and the message is cleared.
				if (txtDeducteePAN.Text == "PANNOTAVBL" && Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 4)
				{
					rbnHigherRate.Checked = true;
					lblMsgDisplay.Visible = true;
					lblMsgDisplay.Text = "Higher rate of TDS applicable as PANNOTAVBL.";
				}
				else
				{
					rbnHigherRate.Checked = false;
					rbnNormal.Checked = true;
					lblMsgDisplay.Visible = false;
					lblMsgDisplay.Text = "";

					// No PAN lookup runs while the name list is still open.
					if (lstDeducteeHelp.Visible == true)
						return;

					if (txtDeducteePAN.Text.Length != 10)
					{
						lstPANHelp.Visible = false;
						return;
					}

					if (blnShowPANHelp == false)
						return;

					strSQL = "SELECT EMPLOYEE_ID,        " + "        EMPLOYEE_NAME " + "FROM    MST_EMPLOYEE " + "WHERE   EMPLOYEE_PAN   = '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "' " + "AND     EMPLOYEE_NAME <> '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "' " + "ORDER BY EMPLOYEE_NAME";
					// This query runs through dmlService.J_pCommand, whereas the Enter handler
					// uses the single-argument overload.
					drdShowDeducteePAN = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);

					if (drdShowDeducteePAN == null)
					{
						lstPANHelp.Visible = false;
						return;
					}
					lstPANHelp.Items.Clear();
					lstPANHelp.Height = 20;
					lstPANHelp.Visible = true;
					lstPANHelp.Items.Add(new ListBoxItem("Employees exist with same PAN - "));
					while (drdShowDeducteePAN.Read())
					{
						lstPANHelp.Items.Add(new ListBoxItem(drdShowDeducteePAN["EMPLOYEE_NAME"].ToString()));
						if (lstPANHelp.Height <= 260)
							lstPANHelp.Height = lstPANHelp.Height + 19;
					}

					drdShowDeducteePAN.Close();
					drdShowDeducteePAN.Dispose();
					// The reader is closed before the visibility check, and the list stays open
					// only if at least one name followed the header.
					if (!(lstPANHelp.Items.Count > 1))
						lstPANHelp.Visible = false;
				}
			}
			catch (Exception excep)
			{
				if (drdShowDeducteePAN != null)
				{
					drdShowDeducteePAN.Close();
					drdShowDeducteePAN.Dispose();
				}
				cmnService.J_UserMessage(excep.Message);
			}

		}

		private void cmbDeducteeCode_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}


		}

		private void mskDeducteeDate_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
		}

		private void txtDeducteeAmountOfPayment_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtDeducteeAmountOfPayment, ""))
				eventArgs.Handled = true;
		}

		private void txtDeducteeIncometax_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtDeducteeIncometax, ""))
				eventArgs.Handled = true;
		}

		private void txtDeducteeIncometax_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Income tax and surcharge edits both recompute the deductee total through
			// CalcDeducteeTotTax, the same way the challan components use CalcChallanTotTax.
			CalcDeducteeTotTax();
		}
		private void txtDeducteeSurcharge_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				SendKeys.Send("{tab}");
			}
			if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,12,2", txtDeducteeSurcharge, ""))
				eventArgs.Handled = true;
		}

		private void txtDeducteeSurcharge_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			CalcDeducteeTotTax();
		}
	}
}
