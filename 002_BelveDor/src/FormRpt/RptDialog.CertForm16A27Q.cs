/*
 * Builds and previews a certificate report for the deductees ticked in grdvDescription under one
 * basic-info record, lngBasicInfoID. PrintCertForm16A27Q creates the report object and composes a
 * main query plus five subreport queries, all filtered by the same basic-info id and the same
 * selected party ids. It fills header text from form controls and two scalar lookups, binds each
 * subreport to its own result table, then hands the report and the main query text to
 * rptService.J_PreviewReport. The report object and the main query text are kept in the form
 * fields rptcls and strQueryString, so both are set here before the preview call. Any failure
 * along the way is shown to the user as a message rather than passed on.
 */
#region "Imports"
using System;
using System.Windows.Forms;
//
using CrystalDecisions.CrystalReports.Engine;
//
using BelveDor.Reports;
using BelveDor.Classes;
#endregion

namespace BelveDor.FormRpt
{
	/// <summary>
	/// Summary description for RptDialog.
	/// </summary>
	public partial class RptDialog : System.Windows.Forms.Form
	{
		//
		#region "CLASS LEVEL OBJECT DECLARATIONS"

		private void PrintCertForm16A27Q()
		{
			// One try block covers every step: building the queries, looking up named report
			// objects, running the subreport queries and previewing. An error in any of them skips
			// all the steps after it.
			try
			{
				// A fresh report instance is created on each print, so text and data sources set
				// below never carry over from an earlier run. Every later step reaches the report
				// by casting rptcls to ReportDocument.
				rptcls = new BelveDor.Reports.Certificates.crCertForm16A27Q();
				// The main query chains inner joins from company info through company master,
				// state, basic info, assessment, challan and deductee details to the deductee
				// master. A row therefore survives only if every link exists. The deductee's state
				// alone is left-joined through the MST_STATE_D alias, so a deductee whose state id
				// has no match still appears. Optional text columns go through J_SQLDBFormat with
				// NullCheck. GROUP BY repeats every non-aggregated column, so SUM yields one tax
				// total per deductee per challan. For example, two detail rows of 1000 and 500 for
				// party 7 on challan 12 collapse to one row with DEDUCTEE_TOTAL 1500. The ORDER BY
				// clause sorts by deductee name, then id, section and deposit date.
				strQueryString = "SELECT " +
					"TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
					"TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
					"TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
					"TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
					"TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
					cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
					cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
					cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
					cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
					"TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
					"MST_STATE.STATE_NAME                 AS STATE_NAME, " +
					"TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
					"TRN_COMPANY_INFO.PHONE               AS PHONE, " +
					"TRN_COMPANY_INFO.STD                 AS STD, " +
					"TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
					cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
					cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
					cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
					cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
					cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.FATHER_NAME",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
					cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
					"MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
					"MST_ASSESSMENT.START_DATE           AS START_DATE, " +
					"MST_ASSESSMENT.END_DATE             AS END_DATE, " +
					"MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
					"MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
					"MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
					"MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
					"MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
					cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
					cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
					cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
					cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
					cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID",BelveDor.Classes.J_ColumnType.Integer, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " + 
					cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME",BelveDor.Classes.J_ColumnType.String, BelveDor.Classes.J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " + 
					"MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
					"MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
					"MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
					"TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
					"TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
					"TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
					"TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
					"TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
					"TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
					"TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
					"SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
					"TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY " +
					"FROM " +
					"((((((((TRN_COMPANY_INFO INNER JOIN MST_COMPANY " +
					"ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID) " +
					"INNER JOIN MST_STATE " +
					"ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) " +
					"INNER JOIN TRN_BASIC_INFO " +
					"ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
					"INNER JOIN MST_ASSESSMENT " +
					"ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) " +
					"INNER JOIN TRN_CHALLAN " +
					"ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) " +
					"INNER JOIN TRN_DEDUCTEE_DETAILS " +
					"ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
					"INNER JOIN MST_DEDUCTEE " +
					"ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) " +
					"LEFT JOIN  MST_STATE AS MST_STATE_D " +
					"ON MST_DEDUCTEE.STATE_ID          = MST_STATE_D.STATE_ID) " +
					"WHERE " +
					"TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID +
					" AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
					"     (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
					"GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
					"      TRN_COMPANY_INFO.COMPANY_NAME, " +
					"      TRN_COMPANY_INFO.TAN_NO, " +
					"      TRN_COMPANY_INFO.PAN_NO, " +
					"      TRN_COMPANY_INFO.ADDRESS1, " +
					"      TRN_COMPANY_INFO.ADDRESS2, " +
					"      TRN_COMPANY_INFO.ADDRESS3, " +
					"      TRN_COMPANY_INFO.ADDRESS4, " +
					"      TRN_COMPANY_INFO.ADDRESS5, " +
					"      TRN_COMPANY_INFO.STATE_ID, " +
					"      MST_STATE.STATE_NAME, " +
					"      TRN_COMPANY_INFO.PIN_CODE, " +
					"      TRN_COMPANY_INFO.PHONE, " +
					"      TRN_COMPANY_INFO.STD, " +
					"      TRN_COMPANY_INFO.EMAIL, " +
					"      MST_COMPANY.CIT_TDS_ADDRESS, " +
					"      MST_COMPANY.CIT_TDS_CITY, " +
					"      MST_COMPANY.CIT_TDS_PINCODE, " +
					"      TRN_COMPANY_INFO.PERSON_NAME, " +
					"      TRN_COMPANY_INFO.FATHER_NAME, " +
					"      TRN_COMPANY_INFO.DESIGNATION, " +
					"      MST_ASSESSMENT.ASST_YEAR, " +
					"      MST_ASSESSMENT.START_DATE, " +
					"      MST_ASSESSMENT.END_DATE, " +
					"      MST_DEDUCTEE.DEDUCTEE_ID, " +
					"      MST_DEDUCTEE.DEDUCTEE_CODE, " +
					"      MST_DEDUCTEE.DEDUCTEE_NAME, " +
					"      MST_DEDUCTEE.DEDUCTEE_PAN, " +
					"      MST_DEDUCTEE.ADDRESS1, " +
					"      MST_DEDUCTEE.ADDRESS2, " +
					"      MST_DEDUCTEE.ADDRESS3, " +
					"      MST_DEDUCTEE.ADDRESS4, " +
					"      MST_DEDUCTEE.ADDRESS5, " +
					"      MST_DEDUCTEE.STATE_ID, " +
					"      MST_STATE_D.STATE_NAME, " +
					"      MST_DEDUCTEE.PIN_CODE, " +
					"      MST_DEDUCTEE.MOBILE_NO, " +
					"      MST_DEDUCTEE.EMAIL, " +
					"      TRN_CHALLAN.CHALLAN_ID, " +
					"      TRN_CHALLAN.SECTION_ID, " +
					"      TRN_CHALLAN.DEPOSIT_DATE, " +
					"      TRN_CHALLAN.BSR_CODE, " +
					"      TRN_CHALLAN.CHALLAN_NO, " +
					"      TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
					"      TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
					"      TRN_CHALLAN.BOOK_ENTRY ORDER BY " +
					"MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
					"      TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE       ";

				// The payment summary uses comma joins with the join conditions in WHERE, and it
				// has no grouping. It returns one row per deductee detail line, carrying that
				// line's payment amount and its section's number, name and description, in
				// payment-date order. A challan whose SECTION_ID has no MST_SECTION row drops out
				// of this result. The query that follows sums TOTAL_AMOUNT and
				// TAX_DEPOSITED_AMOUNT per party, section, quarter and receipt number, adding
				// across challans. For example, party 7 under section 3 on challans 12 and 15,
				// with taxes of 1000 and 2000, gives a single row of 3000.
				string strSQLSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " + 
					"TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
					"TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
					"TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
					"MST_SECTION.SECTION_NO              AS SECTION_NO," +
					"MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
					"MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
					"TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE " +
					"FROM   TRN_BASIC_INFO," +
					"TRN_CHALLAN," +
					"TRN_DEDUCTEE_DETAILS," +
					"MST_SECTION " +
					"WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
					"AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
					"AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID " +
					"AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + 
					" AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " + 
					"ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

				//Challan Details-Regular
				string strSQLChallanDetailsRegular = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " +
					"TRN_CHALLAN.SECTION_ID                         AS SECTION_ID, " +
					"TRN_BASIC_INFO.QTR                             AS QTR, " +
					"TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
					"SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
					"SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
					"FROM   TRN_BASIC_INFO, " +
					"TRN_CHALLAN, " +
					"TRN_DEDUCTEE_DETAILS " +
					"WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
					"AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
					"AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
					"AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
					"GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
					"TRN_CHALLAN.SECTION_ID, " +
					"TRN_BASIC_INFO.RECEIPT_NO, " +
					"TRN_BASIC_INFO.QTR, " +
					"TRN_BASIC_INFO.RECEIPT_NO";

				// This query and the later strSQLChallanBookEntryRegular have the same columns,
				// joins, grouping and ordering. They differ only in the BOOK_ENTRY filter: this
				// one keeps challans with BOOK_ENTRY = 1 and feeds the crSubRptBookEntry
				// subreport. The other keeps BOOK_ENTRY = 0 and feeds crSubRptChallanEntry.
				// Together they split the challans that the main query lists without a filter.
				// Between them sits the annexure query, which repeats the payment summary but also
				// joins the deductee name and PAN and the assessment year.
				string strSQLChallanDetailsForForm16AButRegular =
					"SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
					"                               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
					"                               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
					"                               TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
					"                               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
					"                               TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
					"                               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
					"                               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
					"                               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
					"                               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
					"                               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
					"                         FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
					"                                    ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
					"                                INNER JOIN TRN_CHALLAN " +
					"                                 ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
					"                                INNER JOIN TRN_DEDUCTEE_DETAILS " +
					"                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
					"                                INNER JOIN MST_DEDUCTEE " +
					"                                 ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
					"                          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1 " +
					"                          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + 
					"                          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " + 
					"                          GROUP BY MST_COMPANY.COMPANY_ID, " +
					"                                MST_DEDUCTEE.DEDUCTEE_ID, " +
					"                                TRN_CHALLAN.CHALLAN_ID, " +
					"                                TRN_CHALLAN.SECTION_ID, " +
					"                                TRN_CHALLAN.DEPOSIT_DATE, " +
					"                                TRN_CHALLAN.BSR_CODE, " +
					"                                TRN_CHALLAN.CHALLAN_NO, " +
					"                                TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
					"                                TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
					"                                TRN_CHALLAN.BOOK_ENTRY " +
					"                          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, " +
					"                                TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
					"                                ";

				//Annexture
				string strSQLSummaryOfPaymentToDeducteeRegular =
					"SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
					"              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
					"              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
					"              TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
					"              MST_SECTION.SECTION_NO              AS SECTION_NO, " +
					"              MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
					"              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
					"              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE, " +
					"              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
					"              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
					"              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR " +
					"        FROM   TRN_BASIC_INFO, " +
					"              TRN_CHALLAN, " +
					"              TRN_DEDUCTEE_DETAILS, " +
					"              MST_SECTION, " +
					"              MST_DEDUCTEE, " +
					"              MST_ASSESSMENT " +
					"        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
					"        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
					"        AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID " +
					"        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID " +
					"        AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID " +
					"        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
					"        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
					"        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
                        
				//Payment Details from Book Entry
				string strSQLChallanBookEntryRegular = 
					"SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID, " +
					"               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
					"               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
					"               TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
					"               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
					"               TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
					"               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
					"               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
					"               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
					"               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
					"               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
					"         FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
					"                    ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
					"                INNER JOIN TRN_CHALLAN " +
					"                    ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
					"                INNER JOIN TRN_DEDUCTEE_DETAILS " +
					"                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
					"                INNER JOIN MST_DEDUCTEE " +
					"                    ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
					"          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0 " +
					"          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
					"          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
					"          GROUP BY MST_COMPANY.COMPANY_ID, " +
					"                MST_DEDUCTEE.DEDUCTEE_ID, " +
					"                TRN_CHALLAN.CHALLAN_ID, " +
					"                TRN_CHALLAN.SECTION_ID, " +
					"                TRN_CHALLAN.DEPOSIT_DATE, " +
					"                TRN_CHALLAN.BSR_CODE, " +
					"                TRN_CHALLAN.CHALLAN_NO, " +
					"                TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
					"                TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
					"                TRN_CHALLAN.BOOK_ENTRY " +
					"          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, " +
					"                TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

				// Each header field is found by name in section index 2 of the report definition,
				// then cast to TextObject. If the report layout moves or renames one of these
				// objects, or makes it a different kind of object, the lookup or the cast throws.
				// The catch below then reports that exception and no preview opens.
				TextObject txtStartDate = (TextObject) ((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
				// The quarter's start date comes from the quarter chosen in cmbCombo3 together
				// with the global financial year, T_pFinancialYear. Both inputs must be set before
				// printing, because TdsMan derives the date from the two of them.
				txtStartDate.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);
				 
				// Uses the same index-2 section lookup and the same name-and-cast rule as the
				// start date field.
				TextObject txtEndDate = (TextObject) ((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
				// Gets the quarter's end date from the same two inputs as the start date, so both
				// dates describe one quarter.
				txtEndDate.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);
				
				// The place printed on the certificate is taken as typed in txtTextBox1.
				TextObject txtPlace = (TextObject) ((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtPlace"];
				// The text is copied as it is, so an empty box prints an empty place field.
				txtPlace.Text = txtTextBox1.Text;

				// The certificate date comes from txtTextBox2 as typed. It is not parsed here, so
				// any text the user enters appears on the report.
				TextObject txtDate = (TextObject) ((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtDate"];
				// Like the place, this copies the text unchanged into the report object.
				txtDate.Text = txtTextBox2.Text;

				//Designation
				TextObject txtDesignation = (TextObject) ((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
				// The designation is read straight from TRN_COMPANY_INFO for this basic-info id,
				// rather than from the main query's DESIGNATION column. If the scalar comes back
				// as null or DBNull, Convert.ToString turns it into an empty string, so the field
				// prints blank rather than throwing.
				txtDesignation.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));
			
				//FullName
				TextObject txtFullName = (TextObject) ((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtFullName"];
				// The signatory's name is read the same way, from PERSON_NAME for the same
				// basic-info id. Each of the five subreports is then opened by name and bound to
				// the first table of its own query's result. These five queries run here, before
				// the preview, so a failure in any of them stops the preview from opening.
				txtFullName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

				((ReportDocument)rptcls).OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSummaryOfPayment).Tables[0]);
				((ReportDocument)rptcls).OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLChallanDetailsRegular).Tables[0]);
				((ReportDocument)rptcls).OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLChallanDetailsForForm16AButRegular).Tables[0]);
				((ReportDocument)rptcls).OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSummaryOfPaymentToDeducteeRegular).Tables[0]);
				((ReportDocument)rptcls).OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLChallanBookEntryRegular).Tables[0]);

				// The main query is passed along only as text, together with the report, for the
				// preview routine to use. The subreports are already bound and the header text is
				// already set at this point. The report is passed by ref, so the called method may
				// replace rptcls itself.
				rptService.J_PreviewReport(ref rptcls, this, strQueryString);
			}
			catch(Exception errObj)
			{
				// Only the exception's message is shown, and the method then returns normally. No
				// preview opens, and the caller gets no sign that printing failed.
				cmnService.J_UserMessage(errObj.Message);
			}
		}

		#endregion
	}
}
