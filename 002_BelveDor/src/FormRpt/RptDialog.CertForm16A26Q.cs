/*
 * Prints a tax certificate for the deductees ticked in grdvDescription, limited to the return
 * record in lngBasicInfoID. It builds one main SQL statement and five subreport statements, each
 * filtered by that record and that selection. It then fills the header text on a new Crystal
 * Reports certificate and binds each subreport to its own query result. Last, it passes the report
 * and the main query to rptService for preview. The form fields rptcls, strQueryString,
 * lngBasicInfoID, grdvDescription, cmbCombo3 and the two text boxes are shared with the rest of
 * the partial RptDialog class.
 */
using System;
using System.Windows.Forms;

using BelveDor.Classes;
using BelveDor.Reports;

namespace BelveDor.FormRpt
{
    public partial class RptDialog : Form
    {
        #region PrintCertForm16A26Q
        /// <summary>
        /// Function to show the Certificate of Tax Deposited Report
        /// Or Certificate of Tax deducted Report
        /// </summary>
        private void PrintCertForm16A26Q()
        {
            // Every query, text lookup and subreport binding runs inside this block, so any
            // failure skips the preview and ends in the message shown by the catch.
            try
            {
                // Five subreport queries follow, each bound to one named subreport below; the
                // pairing is set only by the order of the OpenSubreport and SetDataSource calls.
                string strSection;
                string strSummary;
                string strDeductee;
                string strCompanyInfo;
                string strChallanEntry;
                // One handle is reused for every header text object, each filled from a form
                // control or a scalar query.
                CrystalDecisions.CrystalReports.Engine.TextObject objTxt;

                // A fresh report object is created on each call and stored in the form field
                // rptcls, so text and data sources set on an earlier print are not reused.
                rptcls = new BelveDor.Reports.Certificates.crCertForm16A26Q();
                strQueryString = "SELECT " +

                             "TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                             "TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                             "TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                             "TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                             "TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                             cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                             cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                             cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                             cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                             "TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                             "MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                             "TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                             "TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                             "TRN_COMPANY_INFO.STD                 AS STD, " +
                             "TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +

                             cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                             cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                             cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +

                             cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                             cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                             cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +

                             "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                             "MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                             "MST_ASSESSMENT.END_DATE             AS END_DATE, " +

                             "MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                             "MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                             "MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                             "MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                             "MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                             cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                             cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                             cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                             cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                             cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                             cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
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

                             "FROM   ((((((((TRN_COMPANY_INFO " +

                                    "INNER JOIN MST_COMPANY " +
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
                                            "ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) " +

                             "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID +

                             " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                                    "(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +

                             "GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                                    "TRN_COMPANY_INFO.COMPANY_NAME, " +
                                    "TRN_COMPANY_INFO.TAN_NO, " +
                                    "TRN_COMPANY_INFO.PAN_NO, " +
                                    "TRN_COMPANY_INFO.ADDRESS1, " +
                                    "TRN_COMPANY_INFO.ADDRESS2, " +
                                    "TRN_COMPANY_INFO.ADDRESS3, " +
                                    "TRN_COMPANY_INFO.ADDRESS4, " +
                                    "TRN_COMPANY_INFO.ADDRESS5, " +
                                    "TRN_COMPANY_INFO.STATE_ID, " +
                                    "MST_STATE.STATE_NAME, " +
                                    "TRN_COMPANY_INFO.PIN_CODE, " +
                                    "TRN_COMPANY_INFO.PHONE, " +
                                    "TRN_COMPANY_INFO.STD, " +
                                    "TRN_COMPANY_INFO.EMAIL, " +
                                    "MST_COMPANY.CIT_TDS_ADDRESS, " +
                                    "MST_COMPANY.CIT_TDS_CITY, " +
                                    "MST_COMPANY.CIT_TDS_PINCODE, " +
                                    "TRN_COMPANY_INFO.PERSON_NAME, " +
                                    "TRN_COMPANY_INFO.FATHER_NAME, " +
                                    "TRN_COMPANY_INFO.DESIGNATION, " +

                                    "MST_ASSESSMENT.ASST_YEAR, " +
                                    "MST_ASSESSMENT.START_DATE, " +
                                    "MST_ASSESSMENT.END_DATE, " +

                                    "MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "MST_DEDUCTEE.DEDUCTEE_CODE, " +
                                    "MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                    "MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                    "MST_DEDUCTEE.ADDRESS1, " +
                                    "MST_DEDUCTEE.ADDRESS2, " +
                                    "MST_DEDUCTEE.ADDRESS3, " +
                                    "MST_DEDUCTEE.ADDRESS4, " +
                                    "MST_DEDUCTEE.ADDRESS5, " +
                                    "MST_DEDUCTEE.STATE_ID, " +
                                    "MST_STATE_D.STATE_NAME, " +
                                    "MST_DEDUCTEE.PIN_CODE, " +
                                    "MST_DEDUCTEE.MOBILE_NO, " +
                                    "MST_DEDUCTEE.EMAIL, " +

                                    "TRN_CHALLAN.CHALLAN_ID, " +
                                    "TRN_CHALLAN.SECTION_ID, " +
                                    "TRN_CHALLAN.DEPOSIT_DATE, " +
                                    "TRN_CHALLAN.BSR_CODE, " +
                                    "TRN_CHALLAN.CHALLAN_NO, " +
                                    "TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +

                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                    "TRN_CHALLAN.BOOK_ENTRY " +

                                    "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                                    "       ";

                // Gives one row per deductee-detail line, with no grouping, carrying the payment
                // amount, payment date and the section's number, name and description. The
                // comma-separated FROM list with WHERE equalities acts as inner joins, so a
                // challan whose SECTION_ID has no MST_SECTION row is dropped here. Rows are
                // ordered by payment date. This result feeds crSubRptSummaryOfPayment.
                strSection = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                             "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                             "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                             "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                             "       MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                             "       MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                             "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                             "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE " +

                             "FROM   TRN_BASIC_INFO, " +
                             "       TRN_CHALLAN, " +
                             "       TRN_DEDUCTEE_DETAILS, " +
                             "       MST_SECTION " +

                             "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                             "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                             "AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                             " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                             "(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +

                             "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                // Totals the gross and deposited amounts per party and section within the record,
                // adding the quarter and receipt number. QTR and RECEIPT_NO come from the single
                // filtered basic-info row, so grouping on them does not split a party's section
                // total. For example, two challans under one section with tax of 100 and 40 for
                // the same party give one row of 140. This result feeds crSubRptChlnDetails.
                strSummary = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " +
                             "       TRN_CHALLAN.SECTION_ID                         AS SECTION_ID, " +
                             "       TRN_BASIC_INFO.QTR                             AS QTR, " +
                             "       TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
                             "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                             "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +

                             "FROM   TRN_BASIC_INFO, " +
                             "       TRN_CHALLAN, " +
                             "       TRN_DEDUCTEE_DETAILS " +

                             "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                             "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                             " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                             "(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +

                             "GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                             "       TRN_CHALLAN.SECTION_ID, " +
                             "       TRN_BASIC_INFO.RECEIPT_NO, " +
                             "       TRN_BASIC_INFO.QTR, " +
                             "       TRN_BASIC_INFO.RECEIPT_NO";


                // Lists only challans with BOOK_ENTRY = 1, one row per deductee per challan with
                // the deposited tax summed. It reaches the company through
                // TRN_BASIC_INFO.COMPANY_ID rather than through TRN_COMPANY_INFO as the main query
                // does. This result feeds crSubRptBookEntry.
                strDeductee = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                                     "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                                     "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                                     "TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
                                     "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                                     "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                                     "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                                     "TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                                     "TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
                                     "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                     "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +

                              "FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
                                           "ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
                                       "INNER JOIN TRN_CHALLAN " +
                                           "ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                                       "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                           "ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                       "INNER JOIN MST_DEDUCTEE " +
                                           "ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +

                                 "WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1 " +
                                 "AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                 " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                                           "(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +

                                 "GROUP BY MST_COMPANY.COMPANY_ID, "
                                         + "MST_DEDUCTEE.DEDUCTEE_ID, "
                                         + "TRN_CHALLAN.CHALLAN_ID, "
                                         + "TRN_CHALLAN.SECTION_ID, "
                                         + "TRN_CHALLAN.DEPOSIT_DATE, "
                                         + "TRN_CHALLAN.BSR_CODE, "
                                         + "TRN_CHALLAN.CHALLAN_NO, "
                                         + "TRN_CHALLAN.TRANSFER_VOUCHER_NO, "
                                         + "TRN_DEDUCTEE_DETAILS.PARTY_ID, "
                                         + "TRN_CHALLAN.BOOK_ENTRY "

                                 + "ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, "
                                         + "TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " + "";

                // Returns the same per-line payment and section rows as strSection, plus deductee
                // name, PAN and assessment year from inner joins to MST_DEDUCTEE and
                // MST_ASSESSMENT. A line is dropped if either of those lookups has no match. Rows
                // are ordered by payment date. This result feeds
                // crSubRptAnnextureSummaryOfPayment.
                strCompanyInfo = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                                "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                                "       MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                                "       MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                                "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                                "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE, " +
                                "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                                "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR " +

                                "FROM   TRN_BASIC_INFO, " +
                                "       TRN_CHALLAN, " +
                                "       TRN_DEDUCTEE_DETAILS, " +
                                "       MST_SECTION, " +
                                "       MST_DEDUCTEE, " +
                                "       MST_ASSESSMENT " +

                                "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                                "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                "AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID " +
                                "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID " +
                                "AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID " +
                                "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                                        "(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +

                                "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                // Matches strDeductee column for column but keeps only BOOK_ENTRY = 0. Together
                // the two subreports split a deductee's challans by that flag, while the main
                // query carries challans regardless of its value. This result feeds
                // crSubRptChallanEntry.
                strChallanEntry = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                                     "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                                     "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                                     "TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
                                     "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                                     "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                                     "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                                     "TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                                     "TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
                                     "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                     "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +

                              "FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
                                           "ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
                                       "INNER JOIN TRN_CHALLAN " +
                                           "ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                                       "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                           "ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                       "INNER JOIN MST_DEDUCTEE " +
                                           "ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +

                                 "WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0 " +
                                 "AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                 " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                                           "(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +

                                 "GROUP BY MST_COMPANY.COMPANY_ID, "
                                         + "MST_DEDUCTEE.DEDUCTEE_ID, "
                                         + "TRN_CHALLAN.CHALLAN_ID, "
                                         + "TRN_CHALLAN.SECTION_ID, "
                                         + "TRN_CHALLAN.DEPOSIT_DATE, "
                                         + "TRN_CHALLAN.BSR_CODE, "
                                         + "TRN_CHALLAN.CHALLAN_NO, "
                                         + "TRN_CHALLAN.TRANSFER_VOUCHER_NO, "
                                         + "TRN_DEDUCTEE_DETAILS.PARTY_ID, "
                                         + "TRN_CHALLAN.BOOK_ENTRY "

                                 + "ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, "
                                         + "TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";


                // Starts as null and is reassigned to each subreport in turn; only the current one
                // is held.
                CrystalDecisions.CrystalReports.Engine.ReportDocument subRptDoc = default(CrystalDecisions.CrystalReports.Engine.ReportDocument);

                //Text Objects
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                // Header text objects are looked up by name in section index 2 of the report
                // definition. If a name is missing from that section, the cast or the Text
                // assignment throws and the catch reports it. The start date text comes from
                // TdsMan, given the quarter text chosen in cmbCombo3 and the global financial
                // year.
                objTxt.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                // Uses the same lookup in section index 2 as the start date.
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                // Takes the same inputs as the start date, so both ends of the printed period
                // follow the one quarter selection.
                objTxt.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                // Filled from the form's first text box.
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                // Copied as typed, with no validation or trimming.
                objTxt.Text = txtTextBox1.Text;

                // Filled from the form's second text box.
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                // Copied as typed, not parsed as a date, so whatever format the user entered is
                // what prints.
                objTxt.Text = txtTextBox2.Text;

                // Filled by a separate scalar query rather than from the main query, which also
                // returns DESIGNATION.
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                // Reads the signatory's designation for the current record; the scalar result is
                // turned to text by Convert.ToString.
                objTxt.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                // Looked up in the same header section as the other text objects.
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                // Reads PERSON_NAME for the current record the same way as the designation.
                objTxt.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));


                //Open SubReports
                subRptDoc = rptcls.OpenSubreport("crSubRptSummaryOfPayment");
                // Subreport names must match those stored in the report definition, and only the
                // first table of each returned DataSet is bound.
                subRptDoc.SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSection).Tables[0]);

                // Bound next to the per-party, per-section totals query.
                subRptDoc = rptcls.OpenSubreport("crSubRptChlnDetails");
                // Uses the summary query, so this subreport gets one row per party and section.
                subRptDoc.SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummary).Tables[0]);

                // Bound next to the book-entry challans.
                subRptDoc = rptcls.OpenSubreport("crSubRptBookEntry");
                // Only challans flagged BOOK_ENTRY = 1 reach this subreport.
                subRptDoc.SetDataSource(dmlService.J_ExecSqlReturnDataSet(strDeductee).Tables[0]);

                // Bound next to the annexure payment lines.
                subRptDoc = rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment");
                // Uses the per-line payment query that also carries deductee name, PAN and
                // assessment year.
                subRptDoc.SetDataSource(dmlService.J_ExecSqlReturnDataSet(strCompanyInfo).Tables[0]);

                // Bound last, to the non-book-entry challans.
                subRptDoc = rptcls.OpenSubreport("crSubRptChallanEntry");
                // Only challans flagged BOOK_ENTRY = 0 reach this subreport. All text objects and
                // subreport sources are set before the preview call below, which receives rptcls
                // by reference along with the main query text.
                subRptDoc.SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanEntry).Tables[0]);

                //Preview The Report
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user; no preview is opened, and the
                // report object already built stays in rptcls.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
    }
}
