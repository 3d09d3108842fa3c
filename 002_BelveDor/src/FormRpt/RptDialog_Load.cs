/*
 * Fills the report dialog's description grid with the rows a user can pick for the chosen report:
 * deductees, employees or tax sections. The report value is stored in a shared index first. The
 * switch then checks that report's inputs (combo boxes, date boxes, check boxes, radio buttons or
 * checked lists), builds a SQL string in the shared strSQL field and hands it to
 * rptService.J_PopulateGridView. The helper also receives cmbSearch by reference, together with a
 * heading array whose three rows match the three selected columns in order. A missing input makes
 * the method return false. Most input checks hide the grid first; the certificate checks leave it
 * as it was.
 */
#region "Imports Directives"

using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using BelveDor.Classes;
using Microsoft.VisualBasic;
using JAYA.VB;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;

#endregion

namespace BelveDor.FormRpt
{
	public partial class RptDialog : Form
	{

		#region "Form Load"

		/// <summary>
		/// Returns true once the selected report's grid has been loaded, and also when the report
		/// needs no grid. This covers FileGenerationLog, report values with no case, and branches
		/// where no radio button or combo text matched. Returns false when an input is missing or
		/// invalid, when the BSR combo fill fails, or when any step throws.
		/// </summary>
		public bool LOADgrdvDescription(J_Reports enmReport)
		{
			try
			{
				// Stored before any check, so the shared index names the requested report even
				// when the method then returns false.
				BelveDor.Classes.J_Var.J_pReportEnumIndex = Convert.ToInt32(enmReport);
				// These two lists are only assigned in the challan cases, where they become
				// quoted, comma-separated IN lists.
				string strFormNoList;
				string strQtrList;
				switch (enmReport)
				{
					case BelveDor.Classes.J_Reports.CertForm16A26Q:
						// Certificate cases check the selected index rather than the text, and
						// return false silently without hiding the grid.
						if (cmbCombo1.SelectedIndex < 0)
						return false;

						if (cmbCombo2.SelectedIndex < 0)
						return false;

						if (cmbCombo3.SelectedIndex < 0)
						return false;

						// The basic-info id is found from the financial year, the quarter text in
						// cmbCombo3, the company id in cmbCombo2's item data and the form number.
						// A zero id is not rejected, so the query runs and the grid may come back
						// empty.
						lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, BelveDor.Classes.BelveDor.T_pFinancialYearId, cmbCombo3.Text, Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), "26Q");

						// Each row describes one grid column, in the same order as the SELECT
						// list, and starts with the heading text.
						string[,] strHeading_16A26Q = new string[,] {{
							"Deductee ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Deductee Name",
							"500",
							"S",
							"",
							"",
							"T",
							"fill"
						}, {
							"Deductee PAN",
							"100",
							"S",
							"",
							"",
							"T",
							"fill"
						}};

						// DISTINCT is needed because one deductee can have many detail rows under
						// the same return. Rows are sorted by name, then by id, so people with the
						// same name keep a stable order.
						strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN " + "FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS " + "WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID " + "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " " + "ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";

						// Passing cmbSearch by reference lets the grid helper work with the search
						// combo. The final argument is true here and in every other call except
						// the challan-wise query report.
						rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_16A26Q, ref cmbSearch, true);
						// Cleared after every reload so the check box does not claim a selection
						// state the new rows lack.
						chkSelectDeselect.Checked = false;
						break;

					// Same as the 26Q certificate, but the basic-info id is looked up with form
					// number "27Q".
					case BelveDor.Classes.J_Reports.CertForm16A27Q:
						if (cmbCombo1.SelectedIndex < 0)
						return false;

						if (cmbCombo2.SelectedIndex < 0)
						return false;

						if (cmbCombo3.SelectedIndex < 0)
						return false;

						// Uses the same inputs as the 26Q case: the financial year, the quarter
						// text in cmbCombo3 and the company id in cmbCombo2's item data.
						lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, BelveDor.Classes.BelveDor.T_pFinancialYearId, cmbCombo3.Text, Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), "27Q");

						string[,] strHeading_16A27Q = new string[,] {{
							"Deductee ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Deductee Name",
							"500",
							"S",
							"",
							"",
							"T",
							"fill"
						}, {
							"Deductee PAN",
							"100",
							"S",
							"",
							"",
							"T",
							"fill"
						}};

						strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN " + "FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS " + "WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID " + "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " " + "ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";

						rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_16A27Q, ref cmbSearch, true);
						chkSelectDeselect.Checked = false;
						break;

					// Same shape again, with form number "27EQ" used for the basic-info lookup.
					case BelveDor.Classes.J_Reports.CertForm27D27EQ:
						if (cmbCombo1.SelectedIndex < 0)
						return false;

						if (cmbCombo2.SelectedIndex < 0)
						return false;

						if (cmbCombo3.SelectedIndex < 0)
						return false;

						lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, BelveDor.Classes.BelveDor.T_pFinancialYearId, cmbCombo3.Text, Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), "27EQ");

						string[,] strHeading_27D27EQ = new string[,] {{
							"Deductee ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Deductee Name",
							"500",
							"S",
							"",
							"",
							"T",
							"fill"
						}, {
							"Deductee PAN",
							"100",
							"S",
							"",
							"",
							"T",
							"fill"
						}};

						strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN " + "FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS " + "WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID " + "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " " + "ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";

						rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_27D27EQ, ref cmbSearch, true);
						chkSelectDeselect.Checked = false;
						break;

					case BelveDor.Classes.J_Reports.PartyEmployeeWiseDetail:
						// The date checks run in a fixed order: from-date blank, from-date valid,
						// to-date blank, to-date valid, then range. Later checks convert the text,
						// so they rely on the earlier ones having passed.
						if (dtService.J_IsBlankDateCheck(ref mskFromDate, BelveDor.Classes.J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (!dtService.J_IsDateValid(mskFromDate))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (dtService.J_IsBlankDateCheck(ref mskToDate, BelveDor.Classes.J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (!dtService.J_IsDateValid(mskToDate))
						{
							grdvDescription.Visible = false;
							return false;
						}

						// Receives both boxes with J_ShowMessage.NO. A false result ends the load
						// with the grid hidden.
						if (!dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, BelveDor.Classes.J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}

						// The two dates must also fall in one financial year, as judged by
						// T_CheckSameFAYear on their text.
						if (!TdsMan.T_CheckSameFAYear(mskFromDate.Text, mskToDate.Text))
						{
							grdvDescription.Visible = false;
							return false;
						}

						// These cases test the combo text, not the index, so an empty combo text
						// is treated as no choice.
						if (cmbCombo1.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (cmbCombo2.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						// cmbCombo3 holds a form number. "24Q" lists employees; any other form
						// lists deductees.
						if (cmbCombo3.Text != "24Q")
						{
							strFormNoSelected = "";

							if (strFormNoSelected == "")
							{
								strFormNoSelected = "'JAYA'";
							}

							if (cmnService.J_Right(strFormNoSelected, 1) == ",")
								strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

							string[,] strHeading_PartyWiseDetail = new string[,] {{
								"Deductee ID",
								"0",
								"",
								"R",
								"",
								"F",
								""
							}, {
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							}, {
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}};

							// Joins basic info, challan, deductee details and deductee, filtered
							// by three things. The first is the exact form number (single quotes
							// doubled, so "26Q" gives FORM_NO ='26Q'). The second is the company
							// id from cmbCombo2's item data. The third is an inclusive
							// payment-date range: each date is converted with J_ConvertMMddyyyy
							// and wrapped in J_DateOperator on both sides.
							strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,         MST_DEDUCTEE.DEDUCTEE_NAME,         MST_DEDUCTEE.DEDUCTEE_PAN   " + "FROM   TRN_BASIC_INFO,         TRN_CHALLAN,         TRN_DEDUCTEE_DETAILS,         MST_DEDUCTEE   " + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID        = TRN_CHALLAN.BASIC_INFO_ID   " + "AND    TRN_CHALLAN.CHALLAN_ID              = TRN_DEDUCTEE_DETAILS.CHALLAN_ID   " + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID       = MST_DEDUCTEE.DEDUCTEE_ID   " + "AND    TRN_BASIC_INFO.FORM_NO              ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "   " + "AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "   " + "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + "   " + "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + "   " + "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME,           MST_DEDUCTEE.DEDUCTEE_PAN";

							// Made visible again because an earlier failed load may have hidden
							// it.
							grdvDescription.Visible = true;
							rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_PartyWiseDetail, ref cmbSearch, true);
							chkSelectDeselect.Checked = false;
						}
						else if (cmbCombo3.Text == "24Q")
						{
							string[,] strHeading_EmployeeWiseDetail = new string[,] {{
								"Employee ID",
								"0",
								"",
								"R",
								"",
								"F",
								""
							}, {
								"Employee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							}, {
								"Employee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}};
							// Same joins and filters as the deductee branch, but detail rows join
							// to MST_EMPLOYEE through PARTY_ID.
							strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID,       MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN " + "FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_EMPLOYEE " + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " + "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " + "AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" + " AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
								"AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " + "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
							grdvDescription.Visible = true;
							rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_EmployeeWiseDetail, ref cmbSearch, true);
							chkSelectDeselect.Checked = false;
						}
						break;

					// The summary takes no dates. The company comes from cmbCombo1 and ASST_ID
					// from cmbCombo2, unlike the detail case, where cmbCombo2 holds the company.
					case BelveDor.Classes.J_Reports.PartyEmployeeWiseSummary:
						if (cmbCombo1.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (cmbCombo2.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						// rbnSort1_1 lists deductees and rbnSort1_2 lists employees. If neither is
						// checked, nothing is loaded and the method still returns true.
						if (rbnSort1_1.Checked == true)
						{
							strFormNoSelected = "";
							// Each checked box adds a quoted form number and a comma. For example,
							// boxes 1 and 3 give "'26Q','27EQ',", and the trailing comma is
							// removed below.
							if (chkBox1.Checked == true)
								strFormNoSelected = "'26Q',";
							if (chkBox2.Checked == true)
								strFormNoSelected = strFormNoSelected + "'27Q',";
							if (chkBox3.Checked == true)
								strFormNoSelected = strFormNoSelected + "'27EQ',";
							// The placeholder keeps the IN list from being empty, since "IN ()" is
							// not valid SQL.
							if (strFormNoSelected == "")
							{
								strFormNoSelected = "'JAYA'";
							}

							// Removes the last character when it is a comma, so "'26Q','27Q',"
							// becomes "'26Q','27Q'".
							if (cmnService.J_Right(strFormNoSelected, 1) == ",")
								strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

							string[,] strHeading_16APartyWiseSummary = new string[,] {{
								"Deductee ID",
								"0",
								"",
								"R",
								"",
								"F",
								""
							}, {
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							}, {
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}};

							// Filters on every selected form number at once through the IN list,
							// then by company and ASST_ID.
							strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,         MST_DEDUCTEE.DEDUCTEE_NAME,         MST_DEDUCTEE.DEDUCTEE_PAN   " + "FROM   TRN_BASIC_INFO,         TRN_CHALLAN,         TRN_DEDUCTEE_DETAILS,         MST_DEDUCTEE   " + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID   " + "AND    TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID   " + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID   " + "AND    TRN_BASIC_INFO.FORM_NO IN     " + "(" + strFormNoSelected + ")" +
							"   " + "AND    TRN_BASIC_INFO.COMPANY_ID     = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "   " + "AND    TRN_BASIC_INFO.ASST_ID        = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "   " + "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME,           MST_DEDUCTEE.DEDUCTEE_PAN";

							grdvDescription.Visible = true;
							rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_16APartyWiseSummary, ref cmbSearch, true);
							chkSelectDeselect.Checked = false;
						}
						else if (rbnSort1_2.Checked == true)
						{
							// The employee branch always uses the single form number "24Q" and
							// ignores the check boxes.
							strFormNoSelected = "'24Q'";

							string[,] strHeading_EmployeeWiseSummary = new string[,] {{
								"Employee ID",
								"0",
								"",
								"R",
								"",
								"F",
								""
							}, {
								"Employee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							}, {
								"Employee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}};
							strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID,       MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN " + "FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_EMPLOYEE " + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID " + "AND    TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID " + "AND    TRN_BASIC_INFO.FORM_NO IN     " + "(" + strFormNoSelected + ") " + "AND    TRN_BASIC_INFO.COMPANY_ID     = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
								"AND    TRN_BASIC_INFO.ASST_ID        = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " + "ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN";
							grdvDescription.Visible = true;
							rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_EmployeeWiseSummary, ref cmbSearch, true);
							chkSelectDeselect.Checked = false;
						}
						break;

					// Challan reports need at least one checked form number in clbListBox1 and at
					// least one checked quarter in clbListBox2. An empty checked list would leave
					// an IN clause empty.
					case BelveDor.Classes.J_Reports.ChallanReport:
						if (cmbCombo1.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (cmbCombo2.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (clbListBox1.CheckedItems.Count == 0)
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (clbListBox2.CheckedItems.Count == 0)
						{
							grdvDescription.Visible = false;
							return false;
						}

						strFormNoList = "";
						// Checked indices are read back from Items. Each text has its single
						// quotes doubled and is wrapped in quotes, so checked Q1 and Q2 give
						// "'Q1','Q2'" after trimming.
						foreach (int strCheckFormNoIndices in clbListBox1.CheckedIndices)
						{
							strFormNoList = strFormNoList + "'" + clbListBox1.Items[strCheckFormNoIndices].ToString().Replace("'", "''") + "',";
						}
						if (cmnService.J_Right(strFormNoList, 1) == ",")
							strFormNoList = cmnService.J_Mid(strFormNoList, 0, strFormNoList.Length - 1);

						strQtrList = "";
						foreach (int strCheckQtrIndices in clbListBox2.CheckedIndices)
						{
							strQtrList = strQtrList + "'" + clbListBox2.Items[strCheckQtrIndices].ToString().Replace("'", "''") + "',";
						}
						if (cmnService.J_Right(strQtrList, 1) == ",")
							strQtrList = cmnService.J_Mid(strQtrList, 0, strQtrList.Length - 1);

						string[,] strHeading_ChallanReport = new string[,] {{
							"Section ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Section No",
							"500",
							"S",
							"",
							"",
							"T",
							"fill"
						}, {
							"Section Description",
							"100",
							"S",
							"",
							"",
							"T",
							"fill"
						}};

						// Lists the distinct sections that have a challan under a basic-info row
						// with the chosen company, ASST_ID, any checked quarter and any checked
						// form. Rows are sorted by section number.
						strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID          AS SECTION_ID,            MST_SECTION.SECTION_NO          AS SECTION_NO,            MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION      FROM   MST_SECTION,            TRN_CHALLAN,            TRN_BASIC_INFO      WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID      AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.QTR          IN (" + strQtrList + ")      AND    TRN_BASIC_INFO.FORM_NO      IN (" + strFormNoList + ")     ORDER BY MST_SECTION.SECTION_NO";

						grdvDescription.Visible = true;
						rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_ChallanReport, ref cmbSearch, true);
						chkSelectDeselect.Checked = false;
						break;

					// Builds the same form and quarter lists and section grid as the challan
					// report. This case also fills a BSR code combo.
					case BelveDor.Classes.J_Reports.ChallanWiseQueryReport:
						if (cmbCombo1.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (cmbCombo2.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (clbListBox1.CheckedItems.Count == 0)
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (clbListBox2.CheckedItems.Count == 0)
						{
							grdvDescription.Visible = false;
							return false;
						}

						strFormNoList = "";
						foreach (int strCheckFormNoIndices in clbListBox1.CheckedIndices)
						{
							strFormNoList = strFormNoList + "'" + clbListBox1.Items[strCheckFormNoIndices].ToString().Replace("'", "''") + "',";
						}
						if (cmnService.J_Right(strFormNoList, 1) == ",")
							strFormNoList = cmnService.J_Mid(strFormNoList, 0, strFormNoList.Length - 1);

						strQtrList = "";
						foreach (int strCheckQtrIndices in clbListBox2.CheckedIndices)
						{
							strQtrList = strQtrList + "'" + clbListBox2.Items[strCheckQtrIndices].ToString().Replace("'", "''") + "',";
						}
						if (cmnService.J_Right(strQtrList, 1) == ",")
							strQtrList = cmnService.J_Mid(strQtrList, 0, strQtrList.Length - 1);

						// The same three columns as the challan report, with different values in
						// the second position and no "fill" on the section-number row.
						string[,] strHeading_ReportA = new string[,] {{
							"Section ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Section No",
							"90",
							"S",
							"",
							"",
							"T",
							""
						}, {
							"Section Description",
							"200",
							"S",
							"",
							"",
							"T",
							"fill"
						}};

						strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID          AS SECTION_ID,            MST_SECTION.SECTION_NO          AS SECTION_NO,            MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION      FROM   MST_SECTION,            TRN_CHALLAN,            TRN_BASIC_INFO      WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID      AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.QTR          IN (" + strQtrList + ")      AND    TRN_BASIC_INFO.FORM_NO      IN (" + strFormNoList + ")     ORDER BY MST_SECTION.SECTION_NO";

						grdvDescription.Visible = true;
						// Here the final argument is false, unlike every other call in this
						// method.
						rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_ReportA, ref cmbSearch, false);
						chkSelectDeselect.Checked = false;

						// Collects the distinct non-empty BSR codes for the same company, ASST_ID,
						// quarters and forms, sorted by code.
						strSQL = "SELECT DISTINCT TRN_CHALLAN.BSR_CODE,TRN_CHALLAN.BSR_CODE      FROM TRN_CHALLAN,          TRN_BASIC_INFO     WHERE TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID     AND  TRN_BASIC_INFO.COMPANY_ID  = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND  TRN_BASIC_INFO.ASST_ID     = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "     AND  TRN_BASIC_INFO.QTR         IN (" + strQtrList + ")     AND  TRN_BASIC_INFO.FORM_NO     IN (" + strFormNoList + ")     AND  TRN_CHALLAN.BSR_CODE <>''     ORDER BY TRN_CHALLAN.BSR_CODE";

						// The combo fill receives "ALL" as an extra argument. If it fails, the
						// method returns false even though the grid has already been loaded.
						if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, "ALL"))
							return false;

						// The label is only retitled when cmbCombo1's index is above 2; otherwise
						// it keeps whatever text it had.
						if (cmbCombo1.SelectedIndex > 2)
							lblComparisonBoxTitle1.Text = "BSR Code";
						break;

					case BelveDor.Classes.J_Reports.DeducteeWiseQueryReport:
						// The same five date checks as the detail report, in the same order, each
						// hiding the grid on failure.
						if (dtService.J_IsBlankDateCheck(ref mskFromDate, BelveDor.Classes.J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (!dtService.J_IsDateValid(mskFromDate))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (dtService.J_IsBlankDateCheck(ref mskToDate, BelveDor.Classes.J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (!dtService.J_IsDateValid(mskToDate))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (!dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, BelveDor.Classes.J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (!TdsMan.T_CheckSameFAYear(mskFromDate.Text, mskToDate.Text))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (cmbCombo1.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if (cmbCombo2.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						// The literal text of cmbCombo2 picks the branch. Any text other than
						// "Party" or "Employee" loads nothing and returns true.
						if (cmbCombo2.Text == "Party")
						{
							strFormNoSelected = "";
							if (chkBox1.Checked == true)
								strFormNoSelected = "'26Q',";
							if (chkBox2.Checked == true)
								strFormNoSelected = strFormNoSelected + "'27Q',";
							if (chkBox3.Checked == true)
								strFormNoSelected = strFormNoSelected + "'27EQ',";
							if (strFormNoSelected == "")
							{
								strFormNoSelected = "'JAYA'";
							}

							if (cmnService.J_Right(strFormNoSelected, 1) == ",")
								strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

							string[,] strHeading_26QDDeducteeWiseQueryReport = new string[,] {{
								"Deductee ID",
								"0",
								"",
								"R",
								"",
								"F",
								""
							}, {
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							}, {
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}};

							// Filters on the checked form numbers, the company from cmbCombo1 and
							// the inclusive payment-date range. Unlike the summary, there is no
							// ASST_ID filter.
							strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,         MST_DEDUCTEE.DEDUCTEE_NAME,         MST_DEDUCTEE.DEDUCTEE_PAN   FROM   TRN_BASIC_INFO,         TRN_CHALLAN,         TRN_DEDUCTEE_DETAILS,         MST_DEDUCTEE   WHERE  TRN_BASIC_INFO.BASIC_INFO_ID        = TRN_CHALLAN.BASIC_INFO_ID   AND    TRN_CHALLAN.CHALLAN_ID              = TRN_DEDUCTEE_DETAILS.CHALLAN_ID   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID       = MST_DEDUCTEE.DEDUCTEE_ID   AND    TRN_BASIC_INFO.FORM_NO IN          (" + strFormNoSelected + ")" + "   AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "   AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + "   AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + "   ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME,           MST_DEDUCTEE.DEDUCTEE_PAN";

							grdvDescription.Visible = true;
							rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_26QDDeducteeWiseQueryReport, ref cmbSearch, true);
							chkSelectDeselect.Checked = false;
						}
						else if (cmbCombo2.Text == "Employee")
						{
							// Employees are always matched against form "24Q" only.
							strFormNoSelected = "'24Q'";
							string[,] strHeading_24QDeducteeWiseQueryReport = new string[,] {{
								"Employee ID",
								"0",
								"",
								"R",
								"",
								"F",
								""
							}, {
								"Employee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							}, {
								"Employee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}};
							strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID,       MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN " + "FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_EMPLOYEE " + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " + "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " + "AND    TRN_BASIC_INFO.FORM_NO IN         (" + strFormNoSelected + ") " +
							"AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
							" AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " + "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

							grdvDescription.Visible = true;
							rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_24QDeducteeWiseQueryReport, ref cmbSearch, true);
							chkSelectDeselect.Checked = false;
						}
						break;

					// No grid is loaded for this report; the grid and its visibility stay as they
					// were, and the method returns true.
					case BelveDor.Classes.J_Reports.FileGenerationLog:
						break;

					// Needs only two combos. The quarter is fixed at "Q4" and the form at "24Q",
					// and the company id comes from cmbCombo2's item data.
					case BelveDor.Classes.J_Reports.CertForm1624Q:
						if (cmbCombo1.SelectedIndex < 0)
							return false;

						if (cmbCombo2.SelectedIndex < 0)
							return false;

						lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, BelveDor.Classes.BelveDor.T_pFinancialYearId, "Q4", Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), "24Q");
						string[,] strHeading_16A24Q1 = new string[,] {{
							"Employee ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Employee Name",
							"500",
							"S",
							"",
							"",
							"T",
							"fill"
						}, {
							"Employee PAN",
							"100",
							"S",
							"",
							"",
							"T",
							"fill"
						}};

						// A zero id, no Q4 24Q return, leaves the list empty.
						strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID,             MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_PAN      FROM    TRN_BASIC_INFO,             MST_EMPLOYEE,             TRN_SALARY_DETAILS      WHERE   TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID      AND     TRN_SALARY_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, MST_EMPLOYEE.EMPLOYEE_ID ";
						// The query reads from salary detail rows rather than deductee details, so
						// only employees with salary rows under that return appear.
						rptService.J_PopulateGridView(grdvDescription, strSQL, strHeading_16A24Q1, ref cmbSearch, true);
						chkSelectDeselect.Checked = false;
						break;
				}
				// Reached by every case that did not return early, including cases where no inner
				// branch ran.
				return true;
			}
			catch (Exception ex)
			{
				// Any exception, from a lookup, a conversion or the grid helper, is shown as a
				// message and turned into false. The grid is left however the failed step left it.
				cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}
		#endregion
	}
}
