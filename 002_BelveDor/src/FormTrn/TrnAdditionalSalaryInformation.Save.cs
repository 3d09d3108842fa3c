/*
 * Checks and saves one salary detail record from the form. Insert_Update_Delete_Data acts only in
 * Edit Mode: it runs ValidateFields, asks for confirmation and then opens a transaction on
 * dmlService. Inside that transaction it writes the entry boxes and total labels into a single
 * UPDATE of TRN_SALARY_DETAILS, keyed by lblSalaryDetailID, records the last worked period through
 * TdsMan and commits. After the commit, ClearControls resets the entries and the form closes and
 * disposes itself. ValidateFields and the UPDATE read the same text boxes and total labels, so a
 * control added to one should be handled in the other too.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormMst;
using BelveDor.FormTrn;
using CrystalDecisions.CrystalReports.Engine;


namespace BelveDor.FormTrn
{
	/// <summary>
	/// Summary description for TrnAdditionalSalaryInformation.
	/// </summary>
	public partial class TrnAdditionalSalaryInformation : System.Windows.Forms.Form
	{
		/// <summary>
		/// ClearControls is procedure is used to clear all the 
		/// controls
		/// </summary>
		private void ClearControls()
		{
			//Gross Salary
			txtSec17i.Text = "0.00";
			// Resets every entry to its empty state: amount boxes get "0.00" and description boxes
			// get empty text. ValidateFields treats that state as an unused row, because it asks
			// for a description only once an amount parses above zero.
			txtSec17ii.Text = "0.00";
			txtSec17iii.Text = "0.00";
			//Less:Allowance u/s 10
			txtAllowanceus10Rem1.Text = "";
			txtAllowanceus10Rem2.Text = "";
			txtAllowanceus10Val1.Text = "0.00";
			txtAllowanceus10Val2.Text = "0.00";
			//Any Income other than Salary:
			txtIncomeOtherThanSalaryRem1.Text = "";
			txtIncomeOtherThanSalaryVal1.Text = "0.00";
			txtIncomeOtherThanSalaryRem2.Text = "";
			txtIncomeOtherThanSalaryVal2.Text = "0.00";
			txtIncomeOtherThanSalaryRem3.Text = "";
			txtIncomeOtherThanSalaryVal3.Text = "0.00";
			txtIncomeOtherThanSalaryRem4.Text = "";
			txtIncomeOtherThanSalaryVal4.Text = "0.00";
			//80C
			txtSec80CRem1.Text = "";
			txtSec80CVal1.Text = "0.00";
			txtSec80CRem2.Text = "";
			txtSec80CVal2.Text = "0.00";
			txtSec80CRem3.Text = "";
			txtSec80CVal3.Text = "0.00";
			txtSec80CRem4.Text = "";
			txtSec80CVal4.Text = "0.00";
			txtSec80CRem5.Text = "";
			txtSec80CVal5.Text = "0.00";
			txtSec80CRem6.Text = "";
			txtSec80CVal6.Text = "0.00";

			// Section 80C has only a deductible box here. Its gross figure is the label
			// lblSec80CGA, which is reset further down with the other total labels.
			txtSec80CDA.Text = "0.00";
			
			// 80CCC, 80CCD and 80CCF each have a gross box and a deductible box. ValidateFields
			// checks each pair so that the deductible does not exceed the gross.
			txtSec80CCCGA.Text = "0.00";
			txtSec80CCCDA.Text = "0.00";

			txtSec80CCDGA.Text = "0.00";
			txtSec80CCDDA.Text = "0.00";

			txtChViA80CCFGA.Text = "0.00";
			txtChViA80CCFDA.Text = "0.00";

			//Others
			txtChViAOthersRem1.Text = "";
			// Each of the five Others rows has a description plus gross, qualifying and deductible
			// amounts, which are the three values ValidateFields links by its per-row limits.
			txtChViAOthersGA1.Text = "0.00";
			txtChViAOthersQA1.Text = "0.00";
			txtChViAOthersDA1.Text = "0.00";

			txtChViAOthersRem2.Text = "";
			txtChViAOthersGA2.Text = "0.00";
			txtChViAOthersQA2.Text = "0.00";
			txtChViAOthersDA2.Text = "0.00";

			txtChViAOthersRem3.Text = "";
			txtChViAOthersGA3.Text = "0.00";
			txtChViAOthersQA3.Text = "0.00";
			txtChViAOthersDA3.Text = "0.00";

			txtChViAOthersRem4.Text = "";
			txtChViAOthersGA4.Text = "0.00";
			txtChViAOthersQA4.Text = "0.00";
			txtChViAOthersDA4.Text = "0.00";

			txtChViAOthersRem5.Text = "";
			txtChViAOthersGA5.Text = "0.00";
			txtChViAOthersQA5.Text = "0.00";
			txtChViAOthersDA5.Text = "0.00";

			txtTDSus192DA.Text="0.00";
			txtTaxDeducted192DA.Text="0.00";
			//Labels
			lblGrossSalaryAmount.Text = "0.00";
			lblAllowanceus10Amount.Text = "0.00";
			lblIncomeOtherThanSalaryTotal.Text = "0.00";
			lblGrossSalaryAllowance.Text = "0.00";
			lblSec80CGA.Text = "0.00";
			lblSec80Total.Text = "0.00";
			lblChViAOthersTotal.Text = "0.00";
			lblTDSDeductedTotal.Text = "0.00";
		}

		/// <summary>
		/// ValidateFields is a procedure is used to validate the fields
		/// </summary>
		/// <returns></returns>
		private bool ValidateFields()
		{
			// Runs the checks in screen order and stops at the first failure. It shows one
			// message, moves focus to the box to correct and returns false, so the user fixes one
			// problem per save attempt. True comes back only when every check passes.
			try
			{
				//Total of  'Gross Salary' must match with 'Total Salary'
				if (lblGrossSalaryAllowance.Text!=lblTotalSalaryAmount.Text)
				{
					// The comparison is on label text, not on numbers, so both labels must show
					// the same string. For example, "1000.00" and "1000" would not match.
					cmnService.J_UserMessage("Total Salary should match");
					txtSec17i.Select();
					return false;
				}

				//Less:Allowance u/s 10 ---> item1
				if (cmnService.J_ReturnDoubleValue(txtAllowanceus10Val1.Text)>0)
				{
					// Only a value above zero needs a description. A zero or negative amount
					// passes with the description left empty.
					if(txtAllowanceus10Rem1.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Less:Allowance u/s 10' First Description");
						txtAllowanceus10Rem1.Select();
						return false;
					}
				}
				//Less:Allowance u/s 10 ---> item2
				if (cmnService.J_ReturnDoubleValue(txtAllowanceus10Val2.Text)>0)
				{
					if(txtAllowanceus10Rem2.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Less:Allowance u/s 10' Second Description");
						txtAllowanceus10Rem2.Select();
						return false;
					}
				}

				//Any Income other than Salary: ---> item1
				if (cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal1.Text)>0)
				{
					// Each of the four income rows follows the same rule: an amount above zero
					// needs a description. Trim means a description made only of spaces counts as
					// blank.
					if(txtIncomeOtherThanSalaryRem1.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Any Income other than Salary' First Description");
						txtIncomeOtherThanSalaryRem1.Select();
						return false;
					}
				}

				//Any Income other than Salary: ---> item2
				if (cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal2.Text)>0)
				{
					if(txtIncomeOtherThanSalaryRem2.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Any Income other than Salary' Second Description");
						txtIncomeOtherThanSalaryRem2.Select();
						return false;
					}
				}

				//Any Income other than Salary: ---> item3
				if (cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal3.Text)>0)
				{
					if(txtIncomeOtherThanSalaryRem3.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Any Income other than Salary' Third Description");
						txtIncomeOtherThanSalaryRem3.Select();
						return false;
					}
				}

				//Any Income other than Salary: ---> item4
				if (cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal4.Text)>0)
				{
					if(txtIncomeOtherThanSalaryRem4.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Any Income other than Salary' Fourth Description");
						txtIncomeOtherThanSalaryRem4.Select();
						return false;
					}
				}

				//'Any Income other than Salary'
				if (lblIncomeOtherThanSalary.Text!=lblIncomeOtherThanSalaryTotal.Text)
				{
					// This total check runs after the row checks, so missing descriptions are
					// reported before a mismatch. The comparison is again on the exact label text.
					cmnService.J_UserMessage("Any Income other than Salary should match");
					txtIncomeOtherThanSalaryVal1.Select();
					return false;
				}

				//Chapter VIA --->80C---> item1
				if (cmnService.J_ReturnDoubleValue(txtSec80CVal1.Text)>0)
				{
					// The six 80C rows repeat the same rule, each with its own ordinal word in the
					// message.
					if(txtSec80CRem1.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Section 80C' First Description");
						txtSec80CRem1.Select();
						return false;
					}
				}

				//Chapter VIA --->80C---> item2
				if (cmnService.J_ReturnDoubleValue(txtSec80CVal2.Text)>0)
				{
					if(txtSec80CRem2.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Section 80C' Second Description");
						txtSec80CRem2.Select();
						return false;
					}
				}

				//Chapter VIA --->80C---> item3
				if (cmnService.J_ReturnDoubleValue(txtSec80CVal3.Text)>0)
				{
					if(txtSec80CRem3.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Section 80C' Third Description");
						txtSec80CRem3.Select();
						return false;
					}
				}

				//Chapter VIA --->80C---> item4
				if (cmnService.J_ReturnDoubleValue(txtSec80CVal4.Text)>0)
				{
					if(txtSec80CRem4.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Section 80C' Fourth Description");
						txtSec80CRem4.Select();
						return false;
					}
				}

				//Chapter VIA --->80C---> item5
				if (cmnService.J_ReturnDoubleValue(txtSec80CVal5.Text)>0)
				{
					if(txtSec80CRem5.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Section 80C' Fifth Description");
						txtSec80CRem5.Select();
						return false;
					}
				}

				//Chapter VIA --->80C---> item6
				if (cmnService.J_ReturnDoubleValue(txtSec80CVal6.Text)>0)
				{
					if(txtSec80CRem6.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Section 80C' Sixth Description");
						txtSec80CRem6.Select();
						return false;
					}
				}

				//Chapter VIA--->80C Deductible Amount
				if (cmnService.J_ReturnDoubleValue(txtSec80CDA.Text)>cmnService.J_ReturnDoubleValue(lblSec80CGA.Text))
				{
					// The 80C deductible is capped by lblSec80CGA, the computed gross label, while
					// the 80CCC, 80CCD and 80CCF checks below compare against their own gross text
					// boxes. For example, a gross of 150000.00 with a deductible of 160000.00
					// fails here.
					cmnService.J_UserMessage("Chapter VIA Section 80C Deductible Amount should not be greater than Gross Amount");
					txtSec80CDA.Select();
					return false;
				}
				//Chapter VIA--->80CCC Deductible Amount
				if (cmnService.J_ReturnDoubleValue(txtSec80CCCDA.Text)>cmnService.J_ReturnDoubleValue(txtSec80CCCGA.Text))
				{
					cmnService.J_UserMessage("Chapter VIA Section 80CCC Deductible Amount should not be greater than Gross Amount");
					txtSec80CCCDA.Select();
					return false;
				}
				//Chapter VIA--->80CCD Deductible Amount
				if (cmnService.J_ReturnDoubleValue(txtSec80CCDDA.Text)>cmnService.J_ReturnDoubleValue(txtSec80CCDGA.Text))
				{
					cmnService.J_UserMessage("Chapter VIA Section 80CCD Deductible Amount should not be greater than Gross Amount");
					txtSec80CCDDA.Select();
					return false;
				}
				//Chapter VIA--->80CCF Deductible Amount
				if (cmnService.J_ReturnDoubleValue(txtChViA80CCFDA.Text)>cmnService.J_ReturnDoubleValue(txtChViA80CCFGA.Text))
				{
					cmnService.J_UserMessage("Chapter VIA Section 80CCF Deductible Amount should not be greater than Gross Amount");
					txtChViA80CCFDA.Select();
					return false;
				}

				//'Chapter VIA-80CCE' conditions
				if (lblSec80Total.Text!=lblChVIA80CCEAmount.Text)
				{
					// This runs after the four individual caps, so each section already sits
					// within its gross. The combined lblSec80Total text must then equal
					// lblChVIA80CCEAmount exactly.
					cmnService.J_UserMessage("Chapter VIA-80CCE should match");
					txtSec80CDA.Select();
					return false;
				}

				//Chapter VIA - Others -->item1---> Gross Assesable amount
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA1.Text)>0)
				{
					// A deductible amount with a gross of zero is reported as a missing gross.
					// This check comes first, so for gross 0, qualifying 0 and deductible 100 the
					// user is asked for the gross rather than told the qualifying limit was
					// exceeded.
					if(cmnService.J_ReturnDoubleValue(txtChViAOthersGA1.Text)==0)
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' First Gross Amount");
						txtChViAOthersGA1.Select();
						return false;
					}
				}
				//Chapter VIA - Others -->item1
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersQA1.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersGA1.Text))
				{
					// The three amounts must satisfy deductible <= qualifying <= gross. With gross
					// 5000 and qualifying 6000 this check fails; with gross 5000, qualifying 4000
					// and deductible 4500 the next check fails.
					cmnService.J_UserMessage("Chapter VIA - Others Qualifying Amount should not be greater than Gross Amount");
					txtChViAOthersQA1.Select();
					return false;
				}
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA1.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersQA1.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Deductible Amount should not be greater than Qualifying Amount");
					txtChViAOthersDA1.Select();
					return false;
				}
				//Condition for Item1
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersGA1.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersQA1.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersDA1.Text)>0)
				{
					// A description is required once any of the three amounts is above zero. It is
					// checked last, after the amount limits.
					if(txtChViAOthersRem1.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' First Description");
						txtChViAOthersRem1.Select();
						return false;
					}
				}

				//Chapter VIA - Others -->item2---> Gross Assesable amount
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA2.Text)>0)
				{
					// Items two to five repeat the item one rules, each with its own boxes and
					// ordinal word in the message.
					if(cmnService.J_ReturnDoubleValue(txtChViAOthersGA2.Text)==0)
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Second Gross Amount");
						txtChViAOthersGA2.Select();
						return false;
					}
				}
				//Chapter VIA - Others -->item2
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersQA2.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersGA2.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Qualifying Amount should not be greater than Gross Amount");
					txtChViAOthersQA2.Select();
					return false;
				}
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA2.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersQA2.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Deductible Amount should not be greater than Qualifying Amount");
					txtChViAOthersDA2.Select();
					return false;
				}
				//Condition for Item2
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersGA2.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersQA2.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersDA2.Text)>0)
				{
					if(txtChViAOthersRem2.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Second Description");
						txtChViAOthersRem2.Select();
						return false;
					}
				}

				//Chapter VIA - Others -->item3---> Gross Assesable amount
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA3.Text)>0)
				{
					if(cmnService.J_ReturnDoubleValue(txtChViAOthersGA3.Text)==0)
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Third Gross Amount");
						txtChViAOthersGA3.Select();
						return false;
					}
				}
				//Chapter VIA - Others -->item3
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersQA3.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersGA3.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Qualifying Amount should not be greater than Gross Amount");
					txtChViAOthersQA3.Select();
					return false;
				}
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA3.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersQA3.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Deductible Amount should not be greater than Qualifying Amount");
					txtChViAOthersDA3.Select();
					return false;
				}
				//Condition for Item3
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersGA3.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersQA3.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersDA3.Text)>0)
				{
					if(txtChViAOthersRem3.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Third Description");
						txtChViAOthersRem3.Select();
						return false;
					}
				}

				//Chapter VIA - Others -->item4---> Gross Assesable amount
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA4.Text)>0)
				{
					if(cmnService.J_ReturnDoubleValue(txtChViAOthersGA4.Text)==0)
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Fourth Gross Amount");
						txtChViAOthersGA4.Select();
						return false;
					}
				}
				//Chapter VIA - Others -->item4
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersQA4.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersGA4.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Qualifying Amount should not be greater than Gross Amount");
					txtChViAOthersQA4.Select();
					return false;
				}
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA4.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersQA4.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Deductible Amount should not be greater than Qualifying Amount");
					txtChViAOthersDA4.Select();
					return false;
				}
				//Condition for Item4
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersGA4.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersQA4.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersDA4.Text)>0)
				{
					if(txtChViAOthersRem4.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Fourth Description");
						txtChViAOthersRem4.Select();
						return false;
					}
				}

				//Chapter VIA - Others -->item5---> Gross Assesable amount
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA5.Text)>0)
				{
					if(cmnService.J_ReturnDoubleValue(txtChViAOthersGA5.Text)==0)
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Fifth Gross Amount");
						txtChViAOthersGA5.Select();
						return false;
					}
				}
				//Chapter VIA - Others -->item5
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersQA5.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersGA5.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Qualifying Amount should not be greater than Gross Amount");
					txtChViAOthersQA5.Select();
					return false;
				}
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersDA5.Text)>cmnService.J_ReturnDoubleValue(txtChViAOthersQA5.Text))
				{
					cmnService.J_UserMessage("Chapter VIA - Others Deductible Amount should not be greater than Qualifying Amount");
					txtChViAOthersDA5.Select();
					return false;
				}
				//Condition for Item5
				if (cmnService.J_ReturnDoubleValue(txtChViAOthersGA5.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersQA5.Text)>0
					|| cmnService.J_ReturnDoubleValue(txtChViAOthersDA5.Text)>0)
				{
					if(txtChViAOthersRem5.Text.Trim()=="")
					{
						cmnService.J_UserMessage("Enter the 'Chapter VIA - Others' Fifth Description");
						txtChViAOthersRem5.Select();
						return false;
					}
				}

				// 'Chapter VIA - Others'
				if (lblChViAOthersTotal.Text != lblChViAOthersAmount.Text)
				{
					// Compared only after all five items pass, as exact label text against
					// lblChViAOthersAmount.
					cmnService.J_UserMessage("Chapter VIA - Others should match");
					txtChViAOthersDA1.Select();
					return false;
				}
				
				return true;
			}
			catch
			{
				// An exception in any parse or comparison lands here and blocks the save without a
				// message, leaving focus where it was.
				return false;
			}
		}

		/// <summary>
		/// Insert_Update_Delete_Data is a procdure is used to 
		/// update the Salary Details Data
		/// </summary>
		private void Insert_Update_Delete_Data()
		{
			// Acts only when lblMode.Text equals "Edit Mode". "Add Mode", "Delete Mode" and any
			// other text leave the method without touching the database. The handler below covers
			// the whole switch.
			try
			{
				switch(lblMode.Text)
				{
					// Add Mode performs no action in this method.
					case "Add Mode":
						break;
					case "Edit Mode":
						// Validation runs before the confirmation prompt, so the user is asked to
						// confirm only entries that pass every check.
						if(ValidateFields())
						{
							// A true result ends the method here, before any transaction is
							// opened, so nothing has to be rolled back.
							if(cmnService.J_SaveConfirmationMessage(ref txtDispEmpName))
								return;

							// From here on, the UPDATE, the last worked call and the commit run
							// inside this transaction. An exception at any of these steps reaches
							// the catch, which calls J_Rollback.
							dmlService.J_BeginTransaction();

							//Update Salary Details
							strSQL = 
								"UPDATE TRN_SALARY_DETAILS SET "+		
								"        TS_GS_SEC_17_1 = "+cmnService.J_ReturnDoubleValue(txtSec17i.Text)+","+		
								"        TS_GS_SEC_17_2 = "+cmnService.J_ReturnDoubleValue(txtSec17ii.Text)+","+		
								"        TS_GS_SEC_17_3 = "+cmnService.J_ReturnDoubleValue(txtSec17iii.Text)+","+		
								"        TS_GS_TOTAL = "+cmnService.J_ReturnDoubleValue(lblGrossSalaryAmount.Text)+","+		
								"        TS_LA_ITEM_1_DESC ='"+cmnService.J_ReplaceQuote(txtAllowanceus10Rem1.Text.Trim())+"',"+		
								"        TS_LA_ITEM_1 = "+cmnService.J_ReturnDoubleValue(txtAllowanceus10Val1.Text)+","+		
								"        TS_LA_ITEM_2_DESC ='"+cmnService.J_ReplaceQuote(txtAllowanceus10Rem2.Text.Trim())+"',"+		
								"        TS_LA_ITEM_2 = "+cmnService.J_ReturnDoubleValue(txtAllowanceus10Val2.Text)+","+	
								"        TS_LA_TOTAL = "+cmnService.J_ReturnDoubleValue(lblAllowanceus10Amount.Text)+","+		
								"        AIS_ITEM_1_DESC ='"+cmnService.J_ReplaceQuote(txtIncomeOtherThanSalaryRem1.Text.Trim())+"',"+		
								"        AIS_ITEM_1 = "+cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal1.Text)+","+		
								"        AIS_ITEM_2_DESC ='"+cmnService.J_ReplaceQuote(txtIncomeOtherThanSalaryRem2.Text.Trim())+"',"+		
								"        AIS_ITEM_2 = "+cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal2.Text)+","+
								"        AIS_ITEM_3_DESC ='"+cmnService.J_ReplaceQuote(txtIncomeOtherThanSalaryRem3.Text.Trim())+"',"+		
								"        AIS_ITEM_3 = "+cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal3.Text)+","+		
								"        AIS_ITEM_4_DESC ='"+cmnService.J_ReplaceQuote(txtIncomeOtherThanSalaryRem4.Text.Trim())+"',"+
								"        AIS_ITEM_4 = "+cmnService.J_ReturnDoubleValue(txtIncomeOtherThanSalaryVal4.Text)+","+		
								"        AIS_Total = "+cmnService.J_ReturnDoubleValue(lblIncomeOtherThanSalaryTotal.Text)+","+
								"        CVIA_SEC80C_ITEM_1_DESC ='"+cmnService.J_ReplaceQuote(txtSec80CRem1.Text.Trim())+"',"+		
								"        CVIA_SEC80C_ITEM_1 = "+cmnService.J_ReturnDoubleValue(txtSec80CVal1.Text)+","+		
								"        CVIA_SEC80C_ITEM_2_DESC ='"+cmnService.J_ReplaceQuote(txtSec80CRem2.Text.Trim())+"',"+		
								"        CVIA_SEC80C_ITEM_2 = "+cmnService.J_ReturnDoubleValue(txtSec80CVal2.Text)+","+
								"        CVIA_SEC80C_ITEM_3_DESC ='"+cmnService.J_ReplaceQuote(txtSec80CRem3.Text.Trim())+"',"+		
								"        CVIA_SEC80C_ITEM_3 = "+cmnService.J_ReturnDoubleValue(txtSec80CVal3.Text)+","+		
								"        CVIA_SEC80C_ITEM_4_DESC ='"+cmnService.J_ReplaceQuote(txtSec80CRem4.Text.Trim())+"',"+
								"        CVIA_SEC80C_ITEM_4 = "+cmnService.J_ReturnDoubleValue(txtSec80CVal4.Text)+","+
								"        CVIA_SEC80C_ITEM_5_DESC ='"+cmnService.J_ReplaceQuote(txtSec80CRem5.Text.Trim())+"',"+		
								"        CVIA_SEC80C_ITEM_5 = "+cmnService.J_ReturnDoubleValue(txtSec80CVal5.Text)+","+		
								"        CVIA_SEC80C_ITEM_6_DESC ='"+cmnService.J_ReplaceQuote(txtSec80CRem6.Text.Trim())+"',"+
								"        CVIA_SEC80C_ITEM_6 = "+cmnService.J_ReturnDoubleValue(txtSec80CVal6.Text)+","+
								"        CVIA_SEC80C_GROSS_TOTAL = "+cmnService.J_ReturnDoubleValue(lblSec80CGA.Text)+","+		
								"        CVIA_SEC80C_DED_TOTAL = "+cmnService.J_ReturnDoubleValue(txtSec80CDA.Text)+","+
								"        CVIA_SEC80CCC_GROSS_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtSec80CCCGA.Text)+","+		
								"        CVIA_SEC80CCC_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtSec80CCCDA.Text)+","+		
								"        CVIA_SEC80CCD_GROSS_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtSec80CCDGA.Text)+","+
								"        CVIA_SEC80CCD_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtSec80CCDDA.Text)+","+		
								"        CVIA_SEC80CCF_GROSS_AMOUNT = ?,"+
								"        CVIA_SEC80CCF_DED_AMOUNT = ?,"+
								"        CVIA_SEC80CCE_TOTAL_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(lblSec80Total.Text)+","+
								"        CVIA_OTH_ITEM_1_DESC ='"+cmnService.J_ReplaceQuote(txtChViAOthersRem1.Text.Trim())+"',"+		
								"        CVIA_OTH_ITEM_1_GROSS_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersGA1.Text)+","+		
								"        CVIA_OTH_ITEM_1_QUAL_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersQA1.Text)+","+		
								"        CVIA_OTH_ITEM_1_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersDA1.Text)+","+
								"        CVIA_OTH_ITEM_2_DESC ='"+cmnService.J_ReplaceQuote(txtChViAOthersRem2.Text.Trim())+"',"+		
								"        CVIA_OTH_ITEM_2_GROSS_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersGA2.Text)+","+		
								"        CVIA_OTH_ITEM_2_QUAL_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersQA2.Text)+","+		
								"        CVIA_OTH_ITEM_2_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersDA2.Text)+","+
								"        CVIA_OTH_ITEM_3_DESC ='"+cmnService.J_ReplaceQuote(txtChViAOthersRem3.Text.Trim())+"',"+		
								"        CVIA_OTH_ITEM_3_GROSS_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersGA3.Text)+","+		
								"        CVIA_OTH_ITEM_3_QUAL_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersQA3.Text)+","+
								"        CVIA_OTH_ITEM_3_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersDA3.Text)+","+		
								"        CVIA_OTH_ITEM_4_DESC ='"+cmnService.J_ReplaceQuote(txtChViAOthersRem4.Text.Trim())+"',"+		
								"        CVIA_OTH_ITEM_4_GROSS_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersGA4.Text)+","+
								"        CVIA_OTH_ITEM_4_QUAL_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersQA4.Text)+","+		
								"        CVIA_OTH_ITEM_4_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersDA4.Text)+","+		
								"        CVIA_OTH_ITEM_5_DESC ='"+cmnService.J_ReplaceQuote(txtChViAOthersRem5.Text.Trim())+"',"+
								"        CVIA_OTH_ITEM_5_GROSS_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersGA5.Text)+","+		
								"        CVIA_OTH_ITEM_5_QUAL_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersQA5.Text)+","+		
								"        CVIA_OTH_ITEM_5_DED_AMOUNT = "+cmnService.J_ReturnDoubleValue(txtChViAOthersDA5.Text)+","+
								"        CVIA_OTH_DED_TOTAL = "+cmnService.J_ReturnDoubleValue(lblChViAOthersTotal.Text)+" "+		
								"WHERE   SALARY_DETAILS_ID = "+cmnService.J_ReturnInt32Value(lblSalaryDetailID.Text)+"";
							// The two ? placeholders take the 80CCF gross and deductible values
							// passed to J_ParamCommand, given in the same order as the
							// placeholders, so reordering either would swap the stored values. All
							// other values are built into the text: amounts through
							// J_ReturnDoubleValue, descriptions trimmed and passed through
							// J_ReplaceQuote, and totals copied from the labels as displayed, not
							// recomputed.
							if(!dmlService.J_ExecSql(dmlService.J_ParamCommand(cmnService.J_ReturnDoubleValue(txtChViA80CCFGA.Text), cmnService.J_ReturnDoubleValue(txtChViA80CCFDA.Text)), strSQL))
							{
								// A false result leaves the method before T_UpdateLastWorked and
								// J_Commit, without a message and with the form still open.
								return;
							}

							// Runs only after the UPDATE reported success and before the commit.
							// It receives the financial year, quarter, form number and company
							// held in the static fields of BelveDor.Classes.BelveDor.
							TdsMan.T_UpdateLastWorked(BelveDor.Classes.BelveDor.T_pFinancialYearId, BelveDor.Classes.BelveDor.T_pQuarter, BelveDor.Classes.BelveDor.T_pFormNo,BelveDor.Classes.BelveDor.T_pCompanyId);
							dmlService.J_Commit();
							// Reports the update on the status panel before the modal confirmation
							// message is shown.
							cmnService.J_PanelMessage(BelveDor.Classes.J_PanelIndex.e00_DisplayText,"  Existing data updated");
							// The controls are cleared only after the commit, so a failed save
							// leaves the user's entries in place for correction.
							ClearControls();
							cmnService.J_UserMessage("Data Saved");

							// dmlService is disposed before the form closes, so no code after this
							// point in the success path may use it.
							dmlService.Dispose();
							// After a successful save the form closes and disposes itself, so the
							// caller cannot reuse this instance.
							this.Close();

							//Releases all resources used by the Control. 
							this.Dispose();
						}
						break;
					// Delete Mode is accepted but performs no action.
					case "Delete Mode":
						break;
				}//end of switch
			}//end of try
			catch (System.Exception e)
			{
				// When a step after J_BeginTransaction throws, this undoes the pending UPDATE and
				// then shows the exception text. The form stays open with the entries intact.
				dmlService.J_Rollback();
				cmnService.J_UserMessage(e.Message);
			}
		}

	}
}
