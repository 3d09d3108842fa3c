/*
 * Prints a certificate report for the employees selected in grdvDescription. It covers only
 * records marked FORM_NO '24Q' in the financial year held in T_pFinancialYearId. One main query
 * and four subreport queries are built as plain SQL text, and each is filtered by the same
 * employee id list and year. The four subreport queries run at once and fill subreports of
 * crCertForm1624Q. The main query is handed as text to rptService.J_PreviewReport, together with
 * the report object and this form. Place and date text typed on the dialog are copied into the
 * report before the preview.
 */
namespace BelveDor.FormRpt
{
    using System;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using BelveDor.Classes;
    using BelveDor.Reports.Certificates;

    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the shared strQueryString and rptcls members of the form, which J_PreviewReport
        /// then uses. Any failure anywhere in the method, whether in SQL, data or the report
        /// layout, ends in a user message and no preview.
        /// </summary>
        private void PrintCertForm1624Q()
        {
            // These four strings exist only inside this call and are run here. The main query
            // lives in the form-level strQueryString because it goes to the preview helper.
            string strSalarayDeducteSummarySQLString = "";
            string strHraDetailsSQLString = "";
            string strAnnextureASQLString = "";
            string strAnnextureBSQLString = "";

            // Everything from building SQL to preview sits in one try, so an exception at any step
            // skips all the steps after it.
            try
            {
                // The main query joins a MASTER row set of company, employee and salary header
                // data to a DEDUCTEE row set of per-employee totals. The result gives one
                // certificate row for each employee's salary-details row.
                strQueryString = "SELECT MASTER.COMPANY_ID,";
                strQueryString += "       MASTER.ASST_ID,";
                strQueryString += "       MASTER.COMPANY_NAME,";
                strQueryString += "       MASTER.TAN_NO,";
                strQueryString += "       MASTER.PAN_NO,";
                strQueryString += "       MASTER.ADDRESS1,";
                strQueryString += "       MASTER.ADDRESS2,";
                strQueryString += "       MASTER.ADDRESS3,";
                strQueryString += "       MASTER.ADDRESS4,";
                strQueryString += "       MASTER.ADDRESS5,";
                strQueryString += "       MASTER.STATE_NAME,";
                strQueryString += "       MASTER.PIN_CODE,";
                strQueryString += "       MASTER.PERSON_NAME,";
                strQueryString += "       MASTER.FATHER_NAME,";
                strQueryString += "       MASTER.PERSON_DESIGNATION,";
                strQueryString += "       MASTER.EMPLOYEE_ID,";
                strQueryString += "       MASTER.EMPLOYEE_NAME,";
                strQueryString += "       MASTER.EMPLOYEE_PAN,";
                strQueryString += "       MASTER.DESIGNATION,";
                strQueryString += "       MASTER.CIT_TDS_ADDRESS,";
                strQueryString += "       MASTER.CIT_TDS_CITY,";
                strQueryString += "       MASTER.CIT_TDS_PINCODE,";
                strQueryString += "       MASTER.ASST_YEAR,";
                strQueryString += "       MASTER.FROM_DATE,";
                strQueryString += "       MASTER.TO_DATE,";
                strQueryString += "       MASTER.TOTAL_TDS_DEDUCTED,";
                strQueryString += "       DEDUCTEE.TOTAL_AMOUNT,";
                strQueryString += "       DEDUCTEE.TAX_DEPOSITED_AMOUNT";
                strQueryString += " FROM ";
                // MASTER inner-joins six tables, so an employee appears only if company, state,
                // assessment year, basic info and salary-details rows all match. An employee with
                // two salary-details rows under 24Q for the year produces two MASTER rows.
                strQueryString += "(SELECT MST_COMPANY.COMPANY_ID,";
                strQueryString += "        TRN_BASIC_INFO.ASST_ID,";
                strQueryString += "        MST_COMPANY.COMPANY_NAME,";
                strQueryString += "        MST_COMPANY.TAN_NO,";
                strQueryString += "        MST_COMPANY.PAN_NO,";
                strQueryString += "        MST_COMPANY.ADDRESS1,";
                strQueryString += "        MST_COMPANY.ADDRESS2,";
                strQueryString += "        MST_COMPANY.ADDRESS3,";
                strQueryString += "        MST_COMPANY.ADDRESS4,";
                strQueryString += "        MST_COMPANY.ADDRESS5,";
                strQueryString += "        MST_STATE.STATE_NAME,";
                strQueryString += "        MST_COMPANY.PIN_CODE,";
                strQueryString += "        MST_COMPANY.PERSON_NAME,";
                // J_SQLDBFormat returns a SQL expression for the column with the NullCheck option.
                // Aliasing it back to a plain name keeps the field names the report reads as
                // FATHER_NAME, PERSON_DESIGNATION and DESIGNATION. The two DESIGNATION columns
                // come from different tables, so the company one is renamed PERSON_DESIGNATION to
                // avoid a clash.
                strQueryString += "       "+ cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME",J_ColumnType.String,J_SQLColFormat.NullCheck) +"     AS FATHER_NAME,";
                strQueryString += "       "+ cmnService.J_SQLDBFormat("MST_COMPANY.DESIGNATION",J_ColumnType.String,J_SQLColFormat.NullCheck) +"     AS PERSON_DESIGNATION,";
                strQueryString += "        MST_EMPLOYEE.EMPLOYEE_ID,";
                strQueryString += "        MST_EMPLOYEE.EMPLOYEE_NAME,";
                strQueryString += "        MST_EMPLOYEE.EMPLOYEE_PAN,";
                strQueryString += "       "+ cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION",J_ColumnType.String,J_SQLColFormat.NullCheck) +"     AS DESIGNATION,";
                strQueryString += "        MST_COMPANY.CIT_TDS_ADDRESS,";
                strQueryString += "        MST_COMPANY.CIT_TDS_CITY,";
                strQueryString += "        MST_COMPANY.CIT_TDS_PINCODE,";
                strQueryString += "        MST_ASSESSMENT.ASST_YEAR,";
                // The dates are passed through the DateFormatDDMMYYYY option and aliased back to
                // FROM_DATE and TO_DATE, so the outer SELECT can name them unchanged.
                strQueryString += "       "+ cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE",J_ColumnType.Date,J_SQLColFormat.DateFormatDDMMYYYY) +"  AS FROM_DATE,";
                strQueryString += "       "+ cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE",J_ColumnType.Date,J_SQLColFormat.DateFormatDDMMYYYY) +"  AS TO_DATE,";
                strQueryString += "        TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED";
                strQueryString += " FROM    MST_COMPANY,";
                strQueryString += "        MST_EMPLOYEE,";
                strQueryString += "        TRN_BASIC_INFO,";
                strQueryString += "        MST_STATE,";
                strQueryString += "        MST_ASSESSMENT,";
                strQueryString += "        TRN_SALARY_DETAILS";
                // These joins use old-style comma syntax. Every condition in this WHERE acts as an
                // inner-join predicate, so dropping one would multiply rows across the listed
                // tables.
                strQueryString += " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID ";
                strQueryString += " AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID";
                strQueryString += " AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID";
                strQueryString += " AND    MST_COMPANY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID";
                strQueryString += " AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID";
                // The selected-id helper is called again for each query in this method. Each IN
                // list reflects the grid selection at the moment that string is built, and all
                // strings are built back to back before any query runs.
                strQueryString += " AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +")";
                // The year id is concatenated straight into the SQL text, with no quotes, as a
                // numeric ASST_ID comparison.
                strQueryString += " AND    MST_ASSESSMENT.ASST_ID  =  " + global::BelveDor.Classes.BelveDor.T_pFinancialYearId;
                strQueryString += " AND    TRN_BASIC_INFO.FORM_NO  ='24Q'";
                strQueryString += " AND    MST_COMPANY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER";

                // A LEFT JOIN keeps every MASTER row even when the employee has no deductee rows
                // for the year. In that case TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT come back as
                // NULL rather than the row being dropped.
                strQueryString += " LEFT JOIN";
                strQueryString += "      (SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,";
                strQueryString += "              TRN_BASIC_INFO.ASST_ID                      AS ASST_ID ,";
                strQueryString += "              SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,";
                strQueryString += "              SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT";
                strQueryString += "       FROM   TRN_BASIC_INFO,";
                strQueryString += "              TRN_DEDUCTEE_DETAILS";
                strQueryString += "       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID";
                strQueryString += "       AND    TRN_BASIC_INFO.ASST_ID  =  " + global::BelveDor.Classes.BelveDor.T_pFinancialYearId;
                strQueryString += "       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +")";
                strQueryString += "       AND    TRN_BASIC_INFO.FORM_NO  ='24Q'";
                // Grouping by party and year collapses all deductee rows across quarters into one
                // total per employee. For example, rows of 1000 and 500 for the same employee give
                // TOTAL_AMOUNT 1500.
                strQueryString += "       GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,";
                strQueryString += "                TRN_BASIC_INFO.ASST_ID )";
                strQueryString += " AS DEDUCTEE";
                // The join matches on both employee and year. Since both sides are already limited
                // to the same year, each MASTER row meets at most one DEDUCTEE row.
                strQueryString += " ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID";
                strQueryString += " AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";
                // Employee id follows the name in the sort, so two employees with the same name
                // still print in a fixed order.
                strQueryString += " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID";

                // This query breaks the same deductee totals down by quarter and receipt number,
                // giving one row per employee, quarter and receipt. It fills the
                // crSubRptDeductedSummary subreport.
                strSalarayDeducteSummarySQLString = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,";
                strSalarayDeducteSummarySQLString += "             TRN_BASIC_INFO.QTR                              AS QTR,";
                strSalarayDeducteSummarySQLString += "             TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,";
                strSalarayDeducteSummarySQLString += "             SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,";
                strSalarayDeducteSummarySQLString += "             SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT";
                strSalarayDeducteSummarySQLString += "      FROM   TRN_BASIC_INFO,";
                strSalarayDeducteSummarySQLString += "             TRN_DEDUCTEE_DETAILS";
                strSalarayDeducteSummarySQLString += "      WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID";
                strSalarayDeducteSummarySQLString += "      AND    TRN_BASIC_INFO.FORM_NO ='24Q'";
                strSalarayDeducteSummarySQLString += "      AND    TRN_BASIC_INFO.ASST_ID  =  " + global::BelveDor.Classes.BelveDor.T_pFinancialYearId;
                strSalarayDeducteSummarySQLString += "      AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +")";
                // Because RECEIPT_NO is part of the grouping, two receipts in one quarter give two
                // summary rows for that quarter, each with its own sums.
                strSalarayDeducteSummarySQLString += "       GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,";
                strSalarayDeducteSummarySQLString += "                TRN_BASIC_INFO.RECEIPT_NO,";
                strSalarayDeducteSummarySQLString += "               TRN_BASIC_INFO.QTR,";
                strSalarayDeducteSummarySQLString += "                TRN_BASIC_INFO.RECEIPT_NO";
                // Rows are sorted only by quarter. Within a quarter, the order of employees and
                // receipts is left to the database.
                strSalarayDeducteSummarySQLString += " ORDER BY TRN_BASIC_INFO.QTR ";

                // This query reads the salary-details columns as stored, with no ORDER BY, for the
                // crSubRptSalaryDetails subreport. Rows for every selected employee arrive in one
                // table and are told apart only by EMPLOYEE_ID.
                strHraDetailsSQLString = "SELECT SALARY_DETAILS_ID,";
                strHraDetailsSQLString += "       EMPLOYEE_ID,";
                strHraDetailsSQLString += "       TS_GS_SEC_17_1,";
                strHraDetailsSQLString += "       TS_GS_SEC_17_2,";
                strHraDetailsSQLString += "       TS_GS_SEC_17_3,";
                strHraDetailsSQLString += "       TS_GS_TOTAL,";
                strHraDetailsSQLString += "       TS_LA_ITEM_1_DESC,";
                strHraDetailsSQLString += "       TS_LA_ITEM_1,";
                strHraDetailsSQLString += "       TS_LA_ITEM_2_DESC,";
                strHraDetailsSQLString += "       TS_LA_ITEM_2,";
                strHraDetailsSQLString += "       TS_LA_TOTAL,";
                strHraDetailsSQLString += "       TS_BALANCE,";
                strHraDetailsSQLString += "       US_16_EA,";
                strHraDetailsSQLString += "       US_16_TE,";
                strHraDetailsSQLString += "       US_16_AGGREGATE,";
                strHraDetailsSQLString += "       INCOME_CHARGEABLE,";
                strHraDetailsSQLString += "       AIS_ITEM_1_DESC,";
                strHraDetailsSQLString += "       AIS_ITEM_1,";
                strHraDetailsSQLString += "       AIS_ITEM_2_DESC,";
                strHraDetailsSQLString += "       AIS_ITEM_2,";
                strHraDetailsSQLString += "       AIS_ITEM_3_DESC,";
                strHraDetailsSQLString += "       AIS_ITEM_3,";
                strHraDetailsSQLString += "       AIS_ITEM_4_DESC,";
                strHraDetailsSQLString += "       AIS_ITEM_4,";
                strHraDetailsSQLString += "       AIS_TOTAL,";
                strHraDetailsSQLString += "       GROSS_TOTAL_INCOME,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_1_DESC,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_1,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_2_DESC,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_2,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_3_DESC,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_3,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_4_DESC,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_4,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_5_DESC,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_5,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_6_DESC,";
                strHraDetailsSQLString += "       CVIA_SEC80C_ITEM_6,";
                strHraDetailsSQLString += "       CVIA_SEC80C_GROSS_TOTAL,";
                strHraDetailsSQLString += "       CVIA_SEC80C_DED_TOTAL,";
                strHraDetailsSQLString += "       CVIA_SEC80CCC_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_SEC80CCC_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_SEC80CCD_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_SEC80CCD_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_SEC80CCE_TOTAL_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_1_DESC,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_1_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_1_QUAL_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_1_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_2_DESC,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_2_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_2_QUAL_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_2_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_3_DESC,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_3_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_3_QUAL_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_3_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_4_DESC,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_4_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_4_QUAL_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_4_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_5_DESC,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_5_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_5_QUAL_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_ITEM_5_DED_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_OTH_DED_TOTAL,";
                strHraDetailsSQLString += "       CVIA_DED_TOTAL,";
                strHraDetailsSQLString += "       TOTAL_INCOME,";
                strHraDetailsSQLString += "       TAX_TOTAL_INCOME,";
                strHraDetailsSQLString += "       SCHG_TOTAL_INCOME,";
                strHraDetailsSQLString += "       ECESS_TOTAL_INCOME,";
                strHraDetailsSQLString += "       TAX_PAYABLE_AGGREGATE,";
                strHraDetailsSQLString += "       US_89_LESS,";
                strHraDetailsSQLString += "       TAX_PAYABLE,";
                strHraDetailsSQLString += "       TOTAL_TDS_DEDUCTED,";
                strHraDetailsSQLString += "       SHORTFALL_TAX,";
                strHraDetailsSQLString += "       ENTRY_MODE,";
                strHraDetailsSQLString += "       CVIA_SEC80CCF_GROSS_AMOUNT,";
                strHraDetailsSQLString += "       CVIA_SEC80CCF_DED_AMOUNT";
                strHraDetailsSQLString += " FROM   TRN_SALARY_DETAILS,";
                strHraDetailsSQLString += "       TRN_BASIC_INFO";
                // TRN_BASIC_INFO is joined only to apply the 24Q form filter and the year filter.
                // None of its columns are selected.
                strHraDetailsSQLString += " WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID";
                strHraDetailsSQLString += " AND   TRN_BASIC_INFO.FORM_NO ='24Q'";
                strHraDetailsSQLString += " AND   TRN_BASIC_INFO.ASST_ID  =  " + global::BelveDor.Classes.BelveDor.T_pFinancialYearId;
                strHraDetailsSQLString += " AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +") ";

                // Annexure A lists each deductee row together with its challan's BSR code, deposit
                // date and transfer voucher number. It is filtered to challans with BOOK_ENTRY =
                // 1.
                strAnnextureASQLString=" SELECT TRN_BASIC_INFO.BASIC_INFO_ID,";
                strAnnextureASQLString+="       TRN_BASIC_INFO.QTR,";
                strAnnextureASQLString+="       TRN_BASIC_INFO.FORM_NO,";
                strAnnextureASQLString+="       TRN_BASIC_INFO.ASST_ID,";
                strAnnextureASQLString+="       TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,";
                strAnnextureASQLString+="       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,";
                strAnnextureASQLString+="       TRN_CHALLAN.BSR_CODE,";
                strAnnextureASQLString+="       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_ColumnType.Date,J_SQLColFormat.DateFormatDDMMYYYY) +"  AS DEPOSIT_DATE,";
                strAnnextureASQLString+="       TRN_CHALLAN.TRANSFER_VOUCHER_NO";
                strAnnextureASQLString+=" FROM   TRN_CHALLAN,";
                strAnnextureASQLString+="       TRN_DEDUCTEE_DETAILS,";
                strAnnextureASQLString+="       TRN_BASIC_INFO";
                // Each deductee row joins to its own challan, and the challan joins to basic info.
                // A deductee row whose challan is missing, or belongs to another form or year, is
                // therefore left out.
                strAnnextureASQLString+=" WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID";
                strAnnextureASQLString+=" AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID";
                // Annexure A and Annexure B differ only in this flag and in the last column.
                // Challans with BOOK_ENTRY 1 go to A and those with 0 go to B, so a challan with
                // any other value appears in neither.
                strAnnextureASQLString+=" AND    TRN_CHALLAN.BOOK_ENTRY = 1";
                strAnnextureASQLString+=" AND    TRN_BASIC_INFO.FORM_NO ='24Q' ";
                strAnnextureASQLString+=" AND    TRN_BASIC_INFO.ASST_ID  =  " + global::BelveDor.Classes.BelveDor.T_pFinancialYearId;
                strAnnextureASQLString+="        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +")";
                // Rows are sorted by the raw DEPOSIT_DATE column, not by the formatted text alias.
                // DEDUCTEE_DETAIL_ID then breaks ties for deposits made on the same day.
                strAnnextureASQLString+="        ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                // Annexure B mirrors Annexure A, but it returns CHALLAN_NO in place of
                // TRANSFER_VOUCHER_NO.
                strAnnextureBSQLString="SELECT TRN_BASIC_INFO.BASIC_INFO_ID,";
                strAnnextureBSQLString+="       TRN_BASIC_INFO.QTR,";
                strAnnextureBSQLString+="       TRN_BASIC_INFO.FORM_NO,";
                strAnnextureBSQLString+="       TRN_BASIC_INFO.ASST_ID,";
                strAnnextureBSQLString+="       TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,";
                strAnnextureBSQLString+="       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,";
                strAnnextureBSQLString+="       TRN_CHALLAN.BSR_CODE,";
                strAnnextureBSQLString+="        " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_ColumnType.Date,J_SQLColFormat.DateFormatDDMMYYYY) +"  AS DEPOSIT_DATE,";
                strAnnextureBSQLString+="       TRN_CHALLAN.CHALLAN_NO";
                strAnnextureBSQLString+=" FROM   TRN_CHALLAN,";
                strAnnextureBSQLString+="       TRN_DEDUCTEE_DETAILS,";
                strAnnextureBSQLString+="       TRN_BASIC_INFO";
                strAnnextureBSQLString+="  WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID";
                strAnnextureBSQLString+="  AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID";
                // This selects the BOOK_ENTRY = 0 challans, which are the complement of Annexure
                // A's BOOK_ENTRY = 1.
                strAnnextureBSQLString+="  AND    TRN_CHALLAN.BOOK_ENTRY = 0";
                strAnnextureBSQLString+="  AND    TRN_BASIC_INFO.FORM_NO ='24Q' ";
                strAnnextureBSQLString+="  AND    TRN_BASIC_INFO.ASST_ID  =  " + global::BelveDor.Classes.BelveDor.T_pFinancialYearId;
                strAnnextureBSQLString+="  AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +")";
                strAnnextureBSQLString+="  ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";


                // A fresh report instance is created on each call, so the text values and
                // subreport data set below apply only to this print. The text objects are looked
                // up by name in section index 2 and cast to TextObject. A missing name or an
                // object of another type throws, and the catch below handles it.
                rptcls = new crCertForm1624Q();
                ((CrystalDecisions.CrystalReports.Engine.TextObject)(rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"])).Text=txtTextBox1.Text;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)(rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"])).Text=txtTextBox2.Text;

                // Each subreport name must match one inside crCertForm1624Q. Each query runs here,
                // synchronously, and only the first DataTable of each returned DataSet is bound.
                // The four queries run one after another, so a failure in a later one leaves the
                // earlier ones already bound on an instance that will not be previewed.
                rptcls.OpenSubreport("crSubRptDeductedSummary").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSalarayDeducteSummarySQLString).Tables[0]);
                rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strHraDetailsSQLString).Tables[0]);
                rptcls.OpenSubreport("crSubRptAnnextureA").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strAnnextureASQLString).Tables[0]);
                rptcls.OpenSubreport("crSubRptAnnextureB").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strAnnextureBSQLString).Tables[0]);

                // The report is passed by ref together with the main SQL text. The main rows are
                // therefore fetched inside the preview helper, not here, after all subreports are
                // already bound.
                rptService.J_PreviewReport(ref rptcls,this,strQueryString);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown to the user. The stack trace and inner
                // exceptions are not surfaced, and the method returns normally.
                cmnService.J_UserMessage(ex.Message);
            }

        }
    }
}
