/*
 * Builds and previews a certificate report for one basic-info record, limited to the deductees
 * whose ids come from the selected rows of grdvDescription. PrintCertForm27D27EQ assembles six SQL
 * strings from lngBasicInfoID and that id list: one main query of company, assessment, deductee
 * and challan data, and five more that feed named subreports. It then fills text objects in
 * section 2 of the report from form inputs, quarter-date helpers and two scalar lookups, and binds
 * each subreport to the first table of its query result. Finally it hands the report and the main
 * query to rptService.J_PreviewReport. The text values and subreport bindings must be set before
 * that call, and any exception along the way ends the method with a message instead of a preview.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DGControl;
using BelveDor.Classes;

namespace BelveDor.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no parameters and reads its inputs from class members. lngBasicInfoID picks the
        /// basic-info record, grdvDescription supplies the selected deductee ids, and cmbCombo3
        /// gives the quarter. txtTextBox1 and txtTextBox2 give the place and date printed on the
        /// certificate. The new report is left in rptcls and the main SQL in strQueryString, both
        /// class members, before they are passed to the preview.
        /// </summary>
        private void PrintCertForm27D27EQ()
        {
            // One try block covers building, querying and previewing. A failure at any step, such
            // as a query error or a failed cast of a report object, skips all later steps and goes
            // straight to the single handler at the end.
            try
            {
                // A fresh report instance is created on each call and stored in rptcls, so the
                // text objects and subreport data set below start from the report design rather
                // than from a previous print.
                rptcls = new BelveDor.Reports.Certificates.crCertForm27D27EQ();

                // Main report query, one row per deductee per challan: every non-summed column is
                // in GROUP BY, so DEDUCTEE_TOTAL adds TAX_DEPOSITED_AMOUNT over that pair's detail
                // lines, e.g. lines of 500 and 300 give 800. Inner joins drop rows lacking any
                // linked company, state, assessment, challan or deductee record. Only the
                // deductee's state is a LEFT JOIN, through alias MST_STATE_D, so a deductee
                // without a matching state still appears. Optional text columns pass through
                // J_SQLDBFormat with NullCheck. Sorting by name and then DEDUCTEE_ID keeps two
                // deductees with the same name apart.
                strQueryString = "SELECT " +
                             " TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                             " TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                             " TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                             " TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                             " TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                             " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                             " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                             " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                             " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                             " TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                             " MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                             " TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                             " TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                             " TRN_COMPANY_INFO.STD                 AS STD, " +
                             " TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
                             " " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                             " " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                             " " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
                             " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                             " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                             " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                             " MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                             " MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                             " MST_ASSESSMENT.END_DATE             AS END_DATE, " +
                             " MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                             " MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                             " MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                             " MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                             " MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                             " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                             " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                             " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                             " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                             " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                             " " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                             " MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
                             " MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
                             " MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
                             " TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                             " TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                             " TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                             " TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                             " TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                             " TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                             " TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                             " SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                             " TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY " +
                             "FROM   ((((((((TRN_COMPANY_INFO " +
                             "INNER JOIN MST_COMPANY " +
                             "    ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID) " +
                             "INNER JOIN MST_STATE " +
                             "    ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) " +
                             "INNER JOIN TRN_BASIC_INFO " +
                             "    ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                             "INNER JOIN MST_ASSESSMENT " +
                             "    ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) " +
                             "INNER JOIN TRN_CHALLAN " +
                             "    ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) " +
                             "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                             "    ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                             "INNER JOIN MST_DEDUCTEE " +
                             "    ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) " +
                             "LEFT JOIN  MST_STATE AS MST_STATE_D " +
                             "    ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) " +
                             "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID +
                             " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                             "    (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
                             " GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                             "       TRN_COMPANY_INFO.COMPANY_NAME, " +
                             "       TRN_COMPANY_INFO.TAN_NO, " +
                             "       TRN_COMPANY_INFO.PAN_NO, " +
                             "       TRN_COMPANY_INFO.ADDRESS1, " +
                             "       TRN_COMPANY_INFO.ADDRESS2, " +
                             "       TRN_COMPANY_INFO.ADDRESS3, " +
                             "       TRN_COMPANY_INFO.ADDRESS4, " +
                             "       TRN_COMPANY_INFO.ADDRESS5, " +
                             "       TRN_COMPANY_INFO.STATE_ID, " +
                             "       MST_STATE.STATE_NAME, " +
                             "       TRN_COMPANY_INFO.PIN_CODE, " +
                             "       TRN_COMPANY_INFO.PHONE, " +
                             "       TRN_COMPANY_INFO.STD, " +
                             "       TRN_COMPANY_INFO.EMAIL, " +
                             "       MST_COMPANY.CIT_TDS_ADDRESS, " +
                             "       MST_COMPANY.CIT_TDS_CITY, " +
                             "       MST_COMPANY.CIT_TDS_PINCODE, " +
                             "       TRN_COMPANY_INFO.PERSON_NAME, " +
                             "       TRN_COMPANY_INFO.FATHER_NAME, " +
                             "       TRN_COMPANY_INFO.DESIGNATION, " +
                             "       MST_ASSESSMENT.ASST_YEAR, " +
                             "       MST_ASSESSMENT.START_DATE, " +
                             "       MST_ASSESSMENT.END_DATE, " +
                             "       MST_DEDUCTEE.DEDUCTEE_ID, " +
                             "       MST_DEDUCTEE.DEDUCTEE_CODE, " +
                             "       MST_DEDUCTEE.DEDUCTEE_NAME, " +
                             "       MST_DEDUCTEE.DEDUCTEE_PAN, " +
                             "       MST_DEDUCTEE.ADDRESS1, " +
                             "       MST_DEDUCTEE.ADDRESS2, " +
                             "       MST_DEDUCTEE.ADDRESS3, " +
                             "       MST_DEDUCTEE.ADDRESS4, " +
                             "       MST_DEDUCTEE.ADDRESS5, " +
                             "       MST_DEDUCTEE.STATE_ID, " +
                             "       MST_STATE_D.STATE_NAME, " +
                             "       MST_DEDUCTEE.PIN_CODE, " +
                             "       MST_DEDUCTEE.MOBILE_NO, " +
                             "       MST_DEDUCTEE.EMAIL, " +
                             "       TRN_CHALLAN.CHALLAN_ID, " +
                             "       TRN_CHALLAN.SECTION_ID, " +
                             "       TRN_CHALLAN.DEPOSIT_DATE, " +
                             "       TRN_CHALLAN.BSR_CODE, " +
                             "       TRN_CHALLAN.CHALLAN_NO, " +
                             "       TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                             "       TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                             "       TRN_CHALLAN.BOOK_ENTRY " +
                             "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                             "       TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                             "       ";

                // Rows for the payment-summary subreport: one row per deductee detail line, with
                // no grouping, carrying that line's payment amount and date plus the section
                // number, name and description of its challan. The joins are written as WHERE
                // conditions, so a challan whose SECTION_ID has no MST_SECTION row drops out. It
                // uses the same basic-info and selected-party filter as the main query, and rows
                // are ordered by payment date.
                string strSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                             "              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                             "              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                             "              TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                             "              MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                             "              MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                             "              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                             "              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE " +
                             "        FROM   TRN_BASIC_INFO, " +
                             "              TRN_CHALLAN, " +
                             "              TRN_DEDUCTEE_DETAILS, " +
                             "              MST_SECTION " +
                             "        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                             "        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                             "        AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID " +
                             "        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                             "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
                             "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // Totals for the challan-details subreport, one row per deductee and section:
                // TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT are summed over the detail lines of every
                // challan in that section. The filter fixes a single BASIC_INFO_ID, so QTR and
                // RECEIPT_NO each hold one value and grouping by them does not split rows further.
                // For example, a deductee with two challans under one section, carrying tax of 100
                // and 250, yields one row with 350. No ORDER BY is given, so the database decides
                // the row order.
                string strChallanDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " +
                             "                 TRN_CHALLAN.SECTION_ID                         AS SECTION_ID, " +
                             "                 TRN_BASIC_INFO.QTR                             AS QTR, " +
                             "                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
                             "                 SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                             "                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                             "           FROM   TRN_BASIC_INFO, " +
                             "                 TRN_CHALLAN, " +
                             "                 TRN_DEDUCTEE_DETAILS " +
                             "           WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                             "           AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                             "           AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                             "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
                             "           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                             "                 TRN_CHALLAN.SECTION_ID, " +
                             "                 TRN_BASIC_INFO.RECEIPT_NO, " +
                             "                 TRN_BASIC_INFO.QTR, " +
                             "                 TRN_BASIC_INFO.RECEIPT_NO";

                // Challans with BOOK_ENTRY = 1, for the crSubRptBookEntry subreport, one row per
                // challan per deductee with the summed tax deposited. Unlike the main query,
                // MST_COMPANY is joined directly on TRN_BASIC_INFO.COMPANY_ID rather than through
                // TRN_COMPANY_INFO. Its columns and grouping match strBookEntry2; the two differ
                // only in the BOOK_ENTRY value tested. A challan flagged 1 shows here and one
                // flagged 0 shows in the other, while any other value, or null, shows in neither.
                string strBookEntry1 = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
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
                             "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                             "                                INNER JOIN TRN_DEDUCTEE_DETAILS " +
                             "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                             "                                INNER JOIN MST_DEDUCTEE " +
                             "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                             "                          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1 " +
                             "                          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                             "                          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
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

                // Rows for the annexure subreport: the same ungrouped per-detail-line data as
                // strSummaryOfPayment, ordered by payment date, plus deductee name, PAN and
                // assessment year. Adding those columns needs extra joins to MST_DEDUCTEE and
                // MST_ASSESSMENT. Because these are inner-style WHERE joins, a detail line whose
                // party or assessment has no match is left out here even though
                // strSummaryOfPayment keeps it.
                string strAnnexture = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                             "         TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                             "         TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                             "         TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                             "         MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                             "         MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                             "         MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                             "         TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE, " +
                             "         MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                             "         MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                             "         MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR " +
                             "   FROM   TRN_BASIC_INFO, " +
                             "         TRN_CHALLAN, " +
                             "         TRN_DEDUCTEE_DETAILS, " +
                             "         MST_SECTION, " +
                             "         MST_DEDUCTEE, " +
                             "         MST_ASSESSMENT " +
                             "   WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                             "   AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                             "   AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID " +
                             "   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID " +
                             "   AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID " +
                             "   AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                             "   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
                             "   ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // Counterpart of strBookEntry1 that selects challans with BOOK_ENTRY = 0 and feeds
                // the crSubRptChallanEntry subreport. Rows are ordered by deductee id, section and
                // deposit date, as in strBookEntry1.
                string strBookEntry2 = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID, " +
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
                             "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                             "                                INNER JOIN TRN_DEDUCTEE_DETAILS " +
                             "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                             "                                INNER JOIN MST_DEDUCTEE " +
                             "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                             "                          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0 " +
                             "                          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                             "                          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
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
                             "                                TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                // One variable is reused for each named text object. Each lookup is cast to
                // TextObject, so a report object of another kind under that name throws, and the
                // catch block reports the error.
                TextObject txtObject;

                // Every text object is looked up in section index 2 of the report definition, so
                // that is where these names must be placed in the report design.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                // Start and end dates come from TdsMan helpers, given the quarter text chosen in
                // cmbCombo3 and the financial year in BelveDor.Classes.BelveDor.T_pFinancialYear.
                // The result is written as plain text, so the report prints whatever string the
                // helper returns.
                txtObject.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                // The end date uses the same quarter and year inputs as the start date, so both
                // dates come from one quarter selection.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                txtObject.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                // Place is copied as typed, so an empty box leaves the field empty.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                txtObject.Text = txtTextBox1.Text;

                // The date is taken as typed and not parsed, so it appears on the certificate in
                // whatever format the user entered.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                txtObject.Text = txtTextBox2.Text;

                // Designation and full name are read with two separate scalar queries on
                // TRN_COMPANY_INFO for the same BASIC_INFO_ID. Convert.ToString turns a null or
                // DBNull result into an empty string, so such a result prints as a blank field.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));


                // Same lookup pattern as the designation above, reading PERSON_NAME into the
                // txtFullName field.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                // Each subreport is bound to the first table of its query's DataSet, and each name
                // passed to OpenSubreport must match a subreport in the report design. The queries
                // run here in order, and if one fails, the remaining bindings and the preview are
                // skipped.
                rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummaryOfPayment).Tables[0]);
                // Per-section totals for each selected deductee go to crSubRptChlnDetails.
                rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanDetails).Tables[0]);
                // Challans flagged BOOK_ENTRY = 1 are bound to crSubRptBookEntry.
                rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strBookEntry1).Tables[0]);
                // Per-payment rows with deductee name, PAN and assessment year are bound to the
                // annexure subreport.
                rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strAnnexture).Tables[0]);
                // Challans flagged BOOK_ENTRY = 0 are bound to crSubRptChallanEntry, so the two
                // book-entry subreports together cover challans flagged 0 or 1.
                rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strBookEntry2).Tables[0]);


                // The preview comes last so that it sees the text values and subreport data set
                // above. The main query is not run in this method; strQueryString is handed to
                // rptService.J_PreviewReport together with the form. rptcls is passed by ref, so
                // the service can assign a different report object to it.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);

            }
            catch (Exception ex)
            {
                // Any exception is reduced to its message and shown through
                // cmnService.J_UserMessage. The method then returns normally without rethrowing,
                // so callers see no exception. If the failure came before J_PreviewReport, no
                // preview is shown.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
