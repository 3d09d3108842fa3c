/*
 * Handles keyboard, text-change and grid events for the challan and deductee entry screens of the
 * form. Most text boxes turn Enter into a Tab keystroke, and amount boxes pass each keystroke to
 * mainVB.gTextBoxValidation. Tax-component edits recompute totals through CalcChallanTotTax,
 * CalcDeducteeTax and CalcDeducteeTotTax. btnChallanDeducteeEntry_Click moves between screens
 * according to lblSearchMode.Text. The deductee grid handlers keep lngDeducteeID on the current
 * row. The name and PAN boxes query MST_DEDUCTEE to fill suggestion lists. lblMode.Text,
 * lblSearchMode.Text, lngChallanID, lngDeducteeID and the drdShowDeducteePAN reader are shared
 * with the other parts of the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace BelveDor.FormTrn
{
	public partial class TrnForm26Q1 : BelveDor.FormGen.GenForm
	{		

		/// <summary>
		/// Challan number and transfer voucher number exclude each other: any non-blank text here
		/// disables and greys the voucher box, and clearing it re-enables it. Because of Trim, text
		/// made only of spaces counts as empty.
		/// </summary>
		private void txtChallanNo_TextChanged(object sender, System.EventArgs e)
		{
			if(txtChallanNo.Text.Trim() == "")
			{
				txtTransferVoucherNo.Enabled = true;
				txtTransferVoucherNo.BackColor = System.Drawing.Color.White;
			}
			else
			{
				txtTransferVoucherNo.Enabled=false;
				txtTransferVoucherNo.BackColor=System.Drawing.Color.LightGray;
			}
		}

		/// <summary>
		/// Character 13 is Enter, and it is replaced by a Tab keystroke so focus moves to the next
		/// control in tab order. The Enter key itself is not marked handled.
		/// </summary>
		private void txtTransferVoucherNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}

		/// <summary>
		/// Mirrors txtChallanNo_TextChanged, so once either box has text the other is locked until
		/// that text is cleared.
		/// </summary>
		private void txtTransferVoucherNo_TextChanged(object sender, System.EventArgs e)
		{
			if(txtTransferVoucherNo.Text.Trim() == "")
			{
				txtChallanNo.Enabled = true;
				txtChallanNo.BackColor = System.Drawing.Color.White;				
			}
			else
			{
				txtChallanNo.Enabled=false;
				txtChallanNo.BackColor=System.Drawing.Color.LightGray;
			}

		}
		private void txtChequeNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");	
		}

		/// <summary>
		/// Every challan tax component (TDS, surcharge, cess, interest, others) recomputes the
		/// challan total on each text change, so the total follows every keystroke.
		/// </summary>
		private void txtTDS_TextChanged(object sender, System.EventArgs e)
		{
			CalcChallanTotTax();	
		}

		/// <summary>
		/// After Enter is turned into Tab, the same key is still passed to validation. When
		/// validation returns false, Handled is set and the character is not inserted.
		/// Convert.ToInt16 on the char gives its character code.
		/// </summary>
		private void txtTDS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtTDS,""))
				e.Handled=true;
		}

		private void txtSurcharge_TextChanged(object sender, System.EventArgs e)
		{
			CalcChallanTotTax();	
		}

		private void txtSurcharge_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtSurcharge,""))
				e.Handled=true;
		}

		private void txtEducationCess_TextChanged(object sender, System.EventArgs e)
		{
			CalcChallanTotTax();	
		}

		private void txtEducationCess_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtEducationCess,""))
				e.Handled=true;
		}

		/// <summary>
		/// The allocated interest box copies the interest amount on every change. In challan Add
		/// Mode that box is hidden, so the copied value travels along unseen.
		/// </summary>
		private void txtInterests_TextChanged(object sender, System.EventArgs e)
		{
			CalcChallanTotTax();	
            txtInterestAllocated.Text=txtInterests.Text;
		}

		private void txtInterests_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtInterests,""))
				e.Handled=true;
		}

		/// <summary>
		/// The allocated others box copies the others amount in the same way as interest, and it is
		/// hidden in challan Add Mode too.
		/// </summary>
		private void txtOthers_TextChanged(object sender, System.EventArgs e)
		{
			CalcChallanTotTax();	
            txtOthersAllocated.Text=txtOthers.Text;
		}

		private void txtOthers_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtOthers,""))
				e.Handled=true;
		}

		private void txtTotalTax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");			
		}		

		/// <summary>
		/// Allocated amounts take the same numeric keystroke filter and format string as the other
		/// challan amounts.
		/// </summary>
		private void txtInterestAllocated_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtInterestAllocated,""))
				e.Handled=true;
		}

		private void txtOthersAllocated_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtOthersAllocated,""))
				e.Handled=true;
		}

		

		private void txtRemarks_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");			
		}

		/// <summary>
		/// Leaving remarks always puts focus on Save, whatever the tab order says after it.
		/// </summary>
		private void txtRemarks_Leave(object sender, System.EventArgs e)
		{
			BtnSave.Select();	
		}

		/// <summary>
		/// Acts as a three-state switch on lblSearchMode.Text. "Basic Information" opens the
		/// challan screen, "Challan Details" opens the deductee screen for lngChallanID, and
		/// "Deductee Details" returns to the challan screen. With any other text, only the two
		/// search groups are hidden.
		/// </summary>
		private void btnChallanDeducteeEntry_Click(object sender, System.EventArgs e)
		{
			grpSearch.Visible=false;
			grpSearchDeductee.Visible=false;
			if(lblSearchMode.Text=="Basic Information")
			{
				// The basic-information page is removed and the challan page added, so only the
				// challan page is shown.
				tbcCompany.TabPages.Remove(tbpBasicInformation); 
				tbcCompany.TabPages.Add(tbpChallanDetails); 
				
				lblMode.Text="Add Mode";
				lblMode.ForeColor=System.Drawing.Color.GreenYellow;
				lblSearchMode.Text="Challan Details";

				// The background colours are set from the mode text, so lblMode.Text must be
				// assigned before this call.
				BackgroundColorChangeChallan(lblMode.Text);

				btnChallanDeducteeEntry.Text="Deductee Details";
				BtnSave.Enabled=true;
				BtnSave.BackColor=System.Drawing.Color.Lavender;
				BtnCancel.Enabled=true;
				BtnCancel.BackColor=System.Drawing.Color.Lavender;
				BtnCancel.Text="Back to Home Screen";
				BtnSort.Enabled=true;
				BtnSort.BackColor=System.Drawing.Color.Lavender;
				BtnSearch.Enabled=true;
				BtnSearch.BackColor=System.Drawing.Color.Lavender;
				BtnRefresh.Enabled=true;
				BtnRefresh.BackColor=System.Drawing.Color.Lavender;

				// In challan Add Mode the allocated fields are hidden, and remarks are moved up
				// into the space they free.
				lblInterestAllocated.Visible=false;
				txtInterestAllocated.Visible=false;
				lblOthersAllocated.Visible=false;
				txtOthersAllocated.Visible=false;
				lblRemarks.Location = new System.Drawing.Point(14, 334);
				txtRemarks.Location = new System.Drawing.Point(74, 331);
				btnChallanDeducteeEntry.Visible=true;
				// The entry button stays visible but disabled and grey here, so the deductee
				// screen cannot be opened from a fresh challan screen by this button.
				btnChallanDeducteeEntry.Enabled=false;
				btnChallanDeducteeEntry.BackColor=System.Drawing.Color.LightGray;

				grpMain.Enabled=false;

				// Clearing comes before the defaults below, so the date, serial number and combo
				// contents set afterwards are not wiped.
				ClearControls();
				
				// Only sections whose FORM_NAME equals strFormNo are listed, ordered by
				// SECTION_ID.
				strSQL="		SELECT SECTION_ID,"+
					"					SECTION_NO"+
					"		FROM   MST_SECTION"+
					"		WHERE  FORM_NAME = '" + strFormNo + "'" +
					"		ORDER BY SECTION_ID";
				// If the section combo cannot be filled, the rest of the setup is skipped, while
				// the tab swap and button states above stay in place.
				if(!dmlService.J_PopulateComboBox(strSQL,ref cmbSection))
					return;
				
				// The date is formatted with the invariant culture, so the mask always gets a
				// day/month/year string with "/" separators whatever the machine locale. For
				// example, 5 March gives "05/03/yyyy".
				mskDateOfPayment.Text=System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
				txtBSRCode.Text ="";				
				txtChequeNo.Text="";
				// The next challan serial is the highest SL_NO among challans of this
				// basic-information record plus one. For example, if the existing maximum is 7,
				// the box shows 8.
				txtChallanSrlNo.Text=Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "")+1);
				// Only the first character of the deductor type is tested. For "A" or "S" the
				// book-entry checkbox is shown and the serial label and box sit 68 pixels further
				// left (17 against 85, 102 against 170) to make room. Otherwise the checkbox is
				// hidden and they move right.
				if(txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
				{
					chkBookEntry.Visible = true;
					lblSrlNo.Location = new System.Drawing.Point(17, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(102, 10);
				}
				else
				{
					chkBookEntry.Visible=false;
					lblSrlNo.Location = new System.Drawing.Point(85, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(170, 10);
				}
				// The grid is loaded before focus goes to the section combo. All seven summary
				// controls are hidden.
				LoadChallanGrid(lngBasicInfoID,sender, e);
				cmbSection.Select();
                ControlSummaryVisible(false, false, false, false, false, false, false);
			}
			else if(lblSearchMode.Text=="Challan Details")
			{
				// Second state: the challan page is swapped for the deductee page, and the
				// button's caption becomes the way back.
				tbcCompany.TabPages.Remove(tbpChallanDetails); 
				tbcCompany.TabPages.Add(tbpDeducteeDetails); 

				lblMode.Text="Add Mode";
				lblSearchMode.Text="Deductee Details";

				BackgroundColorChangeDeductee(lblMode.Text);

				btnChallanDeducteeEntry.Text="Back to Challan Screen";
				grpSearch.Visible=false;
				ClearControls();
				mskDeducteeDate.Text="";
				// After ClearControls, the rate is set to "0.0000", the four-decimal form that
				// txtDeducteeRate_Leave also produces.
				txtDeducteeRate.Text = "0.0000";

				// If the selected challan cannot be shown, the challan grid is moved back to
				// lngChallanID. With no grid clone the method returns at once, leaving the
				// deductee page open without the grid, serial or button setup below.
				if(!ShowChallanDetailsRecord(lngChallanID))
				{
					if(dsetGridClone==null)
						return;
					dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
				}
				LoadDeducteeGrid(lngChallanID,sender,e);

				// The deductee serial is the highest SL_NO within this challan plus one, so
				// numbering restarts for each challan.
				txtDeducteeSrlNo.Text=Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "")+1);
				
				BtnSave.Enabled=true;
				BtnSave.BackColor=System.Drawing.Color.Lavender;
				// Edit and Delete stay off until a deductee row is clicked, because
				// dgcViewDeductee_Click enables them only for a positive id in Add Mode.
				BtnEdit.Enabled=false;
				BtnEdit.BackColor=System.Drawing.Color.LightGray;				
				BtnDelete.Enabled=false;
				BtnDelete.BackColor=System.Drawing.Color.LightGray;

				// strCheckFields is reset to empty both here and when a deductee is opened for
				// editing.
				strCheckFields="";

				txtDeducteeName.Select();

                ControlSummaryVisible(false, false, false, false, false, false, false);
			}
			else if(lblSearchMode.Text=="Deductee Details")
			{
				tbcCompany.TabPages.Add(tbpChallanDetails);
				tbcCompany.TabPages.Remove(tbpDeducteeDetails);

				tbcCompany.SelectTab(tbpChallanDetails);
				lblMode.Text="Add Mode";
				lblMode.ForeColor=System.Drawing.Color.GreenYellow;
				lblSearchMode.Text="Challan Details";

				BackgroundColorChangeChallan(lblMode.Text);

				btnChallanDeducteeEntry.Text="Deductee Details";
				BtnSave.Enabled=true;
				BtnSave.BackColor=System.Drawing.Color.Lavender;
				BtnCancel.Enabled=true;
				BtnCancel.BackColor=System.Drawing.Color.Lavender;
				BtnCancel.Text="Back to Home Screen";
				BtnSort.Enabled=true;
				BtnSort.BackColor=System.Drawing.Color.Lavender;
				BtnSearch.Enabled=true;
				BtnSearch.BackColor=System.Drawing.Color.Lavender;
				BtnRefresh.Enabled=true;
				BtnRefresh.BackColor=System.Drawing.Color.Lavender;

				lblInterestAllocated.Visible=false;
				txtInterestAllocated.Visible=false;
				lblOthersAllocated.Visible=false;
				txtOthersAllocated.Visible=false;
				lblRemarks.Location = new System.Drawing.Point(14, 334);
				txtRemarks.Location = new System.Drawing.Point(74, 331);
				btnChallanDeducteeEntry.Visible=true;
				btnChallanDeducteeEntry.Enabled=false;
				btnChallanDeducteeEntry.BackColor=System.Drawing.Color.LightGray;

				grpMain.Enabled=false;

				ClearControls();
				
				strSQL="		SELECT SECTION_ID,"+
					"					SECTION_NO"+
					"		FROM   MST_SECTION"+
					"		WHERE  FORM_NAME = '" + strFormNo + "'" +
					"		ORDER BY SECTION_ID";
				if(!dmlService.J_PopulateComboBox(strSQL,ref cmbSection))
					return;
				
				mskDateOfPayment.Text=System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
				txtBSRCode.Text ="";				
				txtChequeNo.Text="";
				txtChallanSrlNo.Text=Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "")+1);
				if(txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
				{
					chkBookEntry.Visible = true;
					lblSrlNo.Location = new System.Drawing.Point(17, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(102, 10);
				}
				else
				{
					chkBookEntry.Visible=false;
					lblSrlNo.Location = new System.Drawing.Point(85, 14);
					txtChallanSrlNo.Location = new System.Drawing.Point(170, 10);
				}
				LoadChallanGrid(lngBasicInfoID,sender, e);
				cmbSection.Select();
				// Hides any higher-rate message that txtDeducteePAN_TextChanged may have left
				// visible on the deductee screen.
				lblMsgDisplay.Visible = false;	
                ControlSummaryVisible(false, false, false, false, false, false, false);
			}
		}

		/// <summary>
		/// With no current row, focus goes back to the name box. Otherwise column 0 of the row is
		/// read as the deductee id.
		/// </summary>
		private void dgcViewDeductee_Click(object sender, System.EventArgs e)
		{
			if(dgcViewDeductee.CurrentRowIndex<0)   
			{ 
				txtDeducteeName.Focus();
				return;
			}
			lngDeducteeID=Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex,0]));
			// Edit and Delete become available only for a positive id while in Add Mode. In Edit
			// Mode a click only moves the selection.
			if(lngDeducteeID>0 && lblMode.Text=="Add Mode")
			{			
				BtnEdit.Enabled = true;
				BtnEdit.BackColor=System.Drawing.Color.Lavender;
				BtnDelete.Enabled=true;
				BtnDelete.BackColor=System.Drawing.Color.Lavender;
			}
			dgcViewDeductee.Select(dgcViewDeductee.CurrentRowIndex);
			dgcViewDeductee.Select();
			dgcViewDeductee.Focus();
		}

		/// <summary>
		/// Opens the clicked deductee in Edit Mode. With no current row, a message is shown and the
		/// grid is moved back to the last lngDeducteeID.
		/// </summary>
		private void dgcViewDeductee_DoubleClick(object sender, System.EventArgs e)
		{			
			try
			{
				if(dgcViewDeductee.CurrentRowIndex<0)
				{
					cmnService.J_UserMessage("Record not found");
					if(dsetGridClone==null)
						return;					
					dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeID);
					return;
				}				
				ClearControls();
				// If the record cannot be shown, the grid is repositioned. Unless the clone is
				// null, execution still continues into Edit Mode below.
				if(!ShowDeducteeRecord(Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex,0]))))
				{					
					if(dsetGridClone==null)
						return;					
					dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeID);
				}		
				lblMode.Text="Edit Mode";				
				// J_StatusButton sets the buttons for the mode first. Sort and Exit are then
				// switched on explicitly after it.
				cmnService.J_StatusButton(this,lblMode.Text);
				BackgroundColorChangeDeductee(lblMode.Text);				
				BtnSort.Enabled = true;
				BtnSort.BackColor=System.Drawing.Color.Lavender;				
				BtnExit.Enabled = true;			
				BtnExit.BackColor=System.Drawing.Color.Lavender;				

				strCheckFields="";
			}
			catch(Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// lngDeducteeID is refreshed before the key is dispatched, so Delete acts on the row under
		/// the cursor. Return opens that row as a double-click would.
		/// </summary>
		private void dgcViewDeductee_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				
				if(dgcViewDeductee.CurrentRowIndex==-1)
					return;                
				lngDeducteeID=Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex,0]));

				if(e.KeyCode == System.Windows.Forms.Keys.Return)				
					dgcViewDeductee_DoubleClick(sender,e);
				if(e.KeyCode == System.Windows.Forms.Keys.Delete)
					BtnDelete_Click(sender, e);	
			}
			catch(Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// Keeps lngDeducteeID in step with keyboard navigation, which Click does not see.
		/// </summary>
		private void dgcViewDeductee_CurrentCellChanged(object sender, System.EventArgs e)
		{			
			if(dgcViewDeductee.CurrentRowIndex<0)
				return;
			lngDeducteeID=Convert.ToInt64(Convert.ToString(dgcViewDeductee[dgcViewDeductee.CurrentRowIndex,0]));		
		}

		/// <summary>
		/// A mouse click is forwarded to the Click handler.
		/// </summary>
		private void dgcViewDeductee_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dgcViewDeductee_Click(sender, e);
		}

		/// <summary>
		/// The tooltip follows the grid cell under the mouse pointer.
		/// </summary>
		private void dgcViewDeductee_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			cmnService.J_GridToolTip(dgcViewDeductee, e.X, e.Y);	
		}

		private void txtDeducteeSrlNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}

		/// <summary>
		/// Type-ahead lookup for deductee names. Empty text hides the list. When blnShowHelp is
		/// false, the list is left exactly as it was.
		/// </summary>
		private void txtDeducteeName_TextChanged(object sender, System.EventArgs e)
		{
			System.Data.IDataReader drd=null;
			
			try
			{	
				if(txtDeducteeName.Text.Trim()=="")
				{
					lstDeducteeHelp.Visible=false;
					return;
				}
				if(!blnShowHelp)
					return;

				// Matches master deductees whose name starts with the typed text. Quotes in the
				// text go through J_ReplaceQuote before being placed in the SQL.
				strSQLShowHelpDeductee="SELECT DEDUCTEE_ID,"+
					"						DEDUCTEE_NAME,"+
					"						DEDUCTEE_PAN,"+
					"						DEDUCTEE_CODE"+
					"				FROM   MST_DEDUCTEE"+ 
					"				WHERE  DEDUCTEE_NAME LIKE '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "%'" + 
					"				ORDER BY DEDUCTEE_NAME, DEDUCTEE_ID";
						
				drd=dmlService.J_ExecSqlReturnReader(strSQLShowHelpDeductee);
				if(drd==null)
				{
					lstDeducteeHelp.Visible=false;
					return;
				}

				lstDeducteeHelp.Items.Clear();
				// The list starts one row high at 19 pixels and grows 19 per match while it is at
				// most 300. For example, three matches give 76. Growth stops at 304, which is
				// sixteen rows.
				lstDeducteeHelp.Height=19;
				lstDeducteeHelp.Visible=true;
				while(drd.Read())
				{
					// Each entry joins the name padded to 58 characters, the PAN padded to 13, and
					// then the code, so the parts start at fixed character positions.
					lstDeducteeHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(((string)drd["DEDUCTEE_NAME"].ToString().PadRight(58) + drd["DEDUCTEE_PAN"].ToString().PadRight(13)+ drd["DEDUCTEE_CODE"])));
					if(lstDeducteeHelp.Height<=300)
						lstDeducteeHelp.Height=lstDeducteeHelp.Height+19;
				}
				// With no matches the list is hidden again. The reader is closed on this path and
				// also in the catch block.
				if(lstDeducteeHelp.Items.Count <=0)
					lstDeducteeHelp.Visible=false;
				drd.Close();
				drd.Dispose();
				return;
				
			}
			catch(Exception ex)
			{
				if(drd!=null)
				{
					drd.Close();
					drd.Dispose();
				}
				cmnService.J_UserMessage(ex.Message);               
			}
		}		

		/// <summary>
		/// When the suggestion list is showing, Enter moves focus into it with the first entry
		/// selected instead of tabbing on.
		/// </summary>
		private void txtDeducteeName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
			{
				if(lstDeducteeHelp.Visible)
				{
					lstDeducteeHelp.Focus();
					lstDeducteeHelp.SelectedIndex=0;
				}
				else
					System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}  

		private void txtDeducteeName_Leave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The tooltip shows the full name text, which may be wider than the box.
		/// </summary>
		private void txtDeducteeName_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			tllTip.SetToolTip(txtDeducteeName,txtDeducteeName.Text);	
		}

		/// <summary>
		/// On entering the PAN box, the name list is hidden. The same-PAN lookup runs only for a
		/// ten-character PAN that is not "PANNOTAVBL" and only while blnShowPANHelp is set.
		/// </summary>
		private void txtDeducteePAN_Enter(object sender, System.EventArgs e)
		{
			try
			{
				
				lstDeducteeHelp.Visible=false;
				if(txtDeducteePAN.Text.Length!=10)
				{
					lstPANHelp.Visible=false;
					return;
				}
				if(txtDeducteePAN.Text == "PANNOTAVBL")
					return;

				if(!blnShowPANHelp)
					return;

				// Lists other master deductees that share this PAN but have a different name from
				// the one typed.
				strSQLShowHelpDeductee="SELECT DEDUCTEE_ID,"+
					"						DEDUCTEE_NAME"+
					"				FROM   MST_DEDUCTEE"+ 
					"				WHERE  DEDUCTEE_PAN   = '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "'" +
					"				AND    DEDUCTEE_NAME <> '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "'" +
					"				ORDER BY DEDUCTEE_NAME";
						
				// drdShowDeducteePAN is a form-level reader shared with
				// txtDeducteePAN_TextChanged. It is closed on both the success path and the error
				// path.
				drdShowDeducteePAN=dmlService.J_ExecSqlReturnReader(strSQLShowHelpDeductee);
				if(drdShowDeducteePAN==null)
				{
					lstPANHelp.Visible=false;
					return;
				}

				lstPANHelp.Items.Clear();
				// The list starts at 20 pixels with a header line, then grows 19 per name while it
				// is at most 260, so it stops at 267. Because the header is always added, a count
				// of one or less means no matches, and the list is hidden.
				lstPANHelp.Height=20;
				lstPANHelp.Visible=true;
                lstPANHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem("Deductees exist with same PAN - "));
				while(drdShowDeducteePAN.Read())
				{
					lstPANHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(drdShowDeducteePAN["DEDUCTEE_NAME"].ToString()));
					if(lstPANHelp.Height<=260)
						lstPANHelp.Height=lstPANHelp.Height+19;
				}
				drdShowDeducteePAN.Close();
				drdShowDeducteePAN.Dispose();

				if(lstPANHelp.Items.Count <=1)
					lstPANHelp.Visible=false;
				return;
				
			}
			catch(Exception ex)
			{
				if(drdShowDeducteePAN!=null)
				{
					drdShowDeducteePAN.Close();
					drdShowDeducteePAN.Dispose();
				}
				cmnService.J_UserMessage(ex.Message);               
			}
		}

		/// <summary>
		/// Enter jumps straight to the deductee code combo. Other keys go through the PAN check in
		/// TdsMan.gTANNoPANNoValidation, and a false result drops the keystroke.
		/// </summary>
		private void txtDeducteePAN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				cmbDeducteeCode.Select();
			else 
				if (!TdsMan.gTANNoPANNoValidation(txtDeducteePAN, e, BelveDor.Classes.T_TANPAN.PAN))
				e.Handled = true;
		}

		/// <summary>
		/// A blank PAN becomes the placeholder "PANNOTAVBL" when focus leaves. That change fires
		/// TextChanged, which may switch on the higher rate.
		/// </summary>
		private void txtDeducteePAN_Leave(object sender, System.EventArgs e)
		{
			if(txtDeducteePAN.Text.Trim() == "")
				txtDeducteePAN.Text="PANNOTAVBL";
			lstPANHelp.Visible=false;
		}

		/// <summary>
		/// If the PAN is "PANNOTAVBL" and the selected financial year's item data is 4 or more, the
		/// higher-rate option is checked and a message is shown. Otherwise the normal rate is
		/// restored and the same-PAN lookup runs as on Enter.
		/// </summary>
		private void txtDeducteePAN_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(txtDeducteePAN.Text=="PANNOTAVBL" && Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 4)
				{
					rbnHigherRate.Checked=true;
					lblMsgDisplay.Visible=true;
					lblMsgDisplay.Text = "Higher rate of TDS applicable as PANNOTAVBL.";
				}
				else
				{
					rbnHigherRate.Checked=false;
					rbnNormal.Checked=true;
					lblMsgDisplay.Visible=false;
					lblMsgDisplay.Text = "";
                    
					// The same-PAN lookup is skipped while the name suggestion list is showing, so
					// the two lists are not open together.
					if(lstDeducteeHelp.Visible)
						return;
					// Unlike the Enter handler, this branch does not exclude "PANNOTAVBL". With a
					// year value below 4 the placeholder is ten characters long and is looked up
					// like any other PAN.
					if(txtDeducteePAN.Text.Length!=10)
					{
						lstPANHelp.Visible=false;
						return;
					}
					if(!blnShowPANHelp)
						return;

					strSQLShowHelpDeductee="SELECT DEDUCTEE_ID,"+
						"						DEDUCTEE_NAME"+
						"				FROM   MST_DEDUCTEE"+ 
						"				WHERE  DEDUCTEE_PAN   = '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "'" +
						"				AND    DEDUCTEE_NAME <> '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text) + "'" +
						"				ORDER BY DEDUCTEE_NAME";
						
					// This query uses the overload that takes dmlService.J_pCommand. The filling
					// and sizing that follow match the Enter handler.
					drdShowDeducteePAN=dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand,strSQLShowHelpDeductee);
					if(drdShowDeducteePAN==null)
					{
						lstPANHelp.Visible=false;
						return;
					}

					lstPANHelp.Items.Clear();
					lstPANHelp.Height=20;
					lstPANHelp.Visible=true;
                    lstPANHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem("Deductees exist with same PAN - "));
					while(drdShowDeducteePAN.Read())
					{
						lstPANHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(drdShowDeducteePAN["DEDUCTEE_NAME"].ToString()));
						if(lstPANHelp.Height<=260)
							lstPANHelp.Height=lstPANHelp.Height+19;
					}
					drdShowDeducteePAN.Close();
					drdShowDeducteePAN.Dispose();

					if(lstPANHelp.Items.Count <=1)
						lstPANHelp.Visible=false;
					return;
				}
			}
			catch(Exception ex)
			{
				if(drdShowDeducteePAN!=null)
				{
					drdShowDeducteePAN.Close();
					drdShowDeducteePAN.Dispose();
				}
				cmnService.J_UserMessage(ex.Message);               
			}
		}

		private void cmbDeducteeCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}

		private void mskDeducteeDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}

		private void txtDeducteeAmountOfPayment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtDeducteeAmountOfPayment,""))
				e.Handled=true;
		}

		/// <summary>
		/// Changing the amount or the rate reruns CalcDeducteeTax. Changing income tax, surcharge
		/// or cess reruns CalcDeducteeTotTax instead.
		/// </summary>
		private void txtDeducteeAmountOfPayment_TextChanged(object sender, System.EventArgs e)
		{
			CalcDeducteeTax();
		}

		private void txtDeducteeRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			// The rate uses the "N,6,4" format string, unlike the "N,12,2" used for amounts.
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,6,4", txtDeducteeRate,""))
				e.Handled=true;
		}

		/// <summary>
		/// A lone "." or empty text becomes "0.0000" first. The value is then rewritten with four
		/// decimals, so 5 becomes 5.0000 and 1.23456 becomes 1.2346. The new text fires TextChanged
		/// and the tax is recalculated.
		/// </summary>
		private void txtDeducteeRate_Leave(object sender, System.EventArgs e)
		{
			if(txtDeducteeRate.Text == "." || txtDeducteeRate.Text == "")
				txtDeducteeRate.Text="0.0000";
			txtDeducteeRate.Text=string.Format("{0:0.0000}", (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeRate))));
		}

		private void txtDeducteeRate_TextChanged(object sender, System.EventArgs e)
		{
			CalcDeducteeTax();
		}

		private void txtDeducteeIncometax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtDeducteeIncometax,""))
				e.Handled=true;
		}

		private void txtDeducteeIncometax_TextChanged(object sender, System.EventArgs e)
		{
			CalcDeducteeTotTax();
		}

		private void txtDeducteeSurcharge_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtDeducteeSurcharge,""))
				e.Handled=true;
		}

		private void txtDeducteeSurcharge_TextChanged(object sender, System.EventArgs e)
		{
			CalcDeducteeTotTax();
		}

		private void txtDeducteeCess_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtDeducteeCess,""))
				e.Handled=true;
		}

		private void txtDeducteeCess_TextChanged(object sender, System.EventArgs e)
		{
			CalcDeducteeTotTax();
		}
		
		private void txtDeducteeTotal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}

		/// <summary>
		/// Enter tabs on only while the remarks group is enabled, and otherwise jumps to Save. The
		/// key is still passed to validation afterwards.
		/// </summary>
		private void txtDeducteeTaxDeposited_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
			{
				if(grpRemarks.Enabled)
					System.Windows.Forms.SendKeys.Send("{tab}");
				else
					BtnSave.Select();
			}
			if(!mainVB.gTextBoxValidation((int)Convert.ToInt16(e.KeyChar), "N,12,2", txtDeducteeTaxDeposited,""))
				e.Handled=true;
		}

		private void txtDeducteeTotalTaxDeposited_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}		

		/// <summary>
		/// Enter on this option moves focus straight to Save.
		/// </summary>
		private void rbnLowerNoDeduction_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt64(e.KeyChar)==13)
				BtnSave.Select();
		}
	}
}
