/*
 * Builds and previews one of four quarter-wise reports: company details, challan details,
 * per-party deduction details, or salary details. Which one is built depends on which of rbnSort1
 * to rbnSort4 is checked. The company comes from the item data of the selection in cmbCombo2, the
 * quarter from the text in cmbCombo3, and the financial year and form number from
 * BelveDor.Classes.BelveDor. Each branch writes its main SELECT into the strQueryString field and
 * creates a Crystal report object in the rptcls field. It fills some of the report's TextObjects
 * directly, then hands the query, the report and title pairs to rptService.J_PreviewReport. Any
 * exception along the way is shown to the user through cmnService.J_UserMessage instead of
 * propagating.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using CrystalDecisions.CrystalReports.Engine;

using BelveDor.Classes;
using BelveDor.Reports.Transaction;

namespace BelveDor.FormRpt
{
    public partial class RptDialog: System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads only form state (the radio buttons and combos) and static settings, and writes the
        /// shared fields strQueryString, strSQL and rptcls. If none of the four report radio
        /// buttons is checked, no branch runs and nothing is previewed.
        /// </summary>
        private void PrintQuarterWiseReport()
        {
            // A single try covers every branch. A failure anywhere, whether in a conversion, a
            // missing report object or a database call, stops the whole report and ends in the
            // message at the catch.
            try
            {
                // Doubles each single quote so the quarter text can sit inside the '...' literals
                // of every WHERE clause below without ending the string early. For example, a text
                // of a'b becomes a''b, which SQL reads back as a'b. Only the quarter is treated
                // this way; the other values are concatenated as they are.
                string strQtr = this.cmbCombo3.Text.Replace("'", "''");

                // The branches are mutually exclusive and tested in order, so if more than one
                // button were checked, the first one in this chain would decide the report.
                if (this.rbnSort1.Checked)
                {
                    // Each row pairs a SQL condition with an output, and the result is spliced
                    // into the SELECT list as the ADDRESS_CHANGE column. With ADDRESS_CHANGE = 1
                    // the output is "Yes", and with 0 it is "No". Outputs flagged "T" here are
                    // plain words, while those flagged "F" elsewhere are column names.
                    string[,] strFormat1 = { { "TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T" } };
                    // Same Yes/No mapping as strFormat1, applied to the P_ADDRESS_CHANGE flag for
                    // the P_ address block.
                    string[,] strFormat2 = { { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T" } };
                    // Chooses where the MINISTRY column comes from. A positive MINISTRY_ID takes
                    // the name from the left-joined MST_MINISTRY row, while an ID of 0 takes the
                    // free text in MINISTRY_OTHER. Both outputs are flagged "F" because they are
                    // column references, not literal words.
                    string[,] strFormat3 = { { "TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" }, { "TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F" } };

                    // Company details query. The joins are nested in parentheses one pair at a
                    // time, the style used by Access-type SQL, which also supplies the IIF and
                    // ISNULL calls further down. Category, main state, P state (aliased RP_STATE)
                    // and basic info are INNER joins, so a company missing any of those matches is
                    // left out of the report. D_STATE and MST_MINISTRY are LEFT joins, so rows
                    // survive with empty names when those IDs match nothing. The query is not run
                    // here; it is only passed to J_PreviewReport at the end of the branch.
                    this.strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID, "
                                        + "                    TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, "
                                        + "                    TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, "
                                        + "                    TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, "
                                        + "                    TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, "
                                        + "                    TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, "
                                        + "                    MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION, "
                                        + "                    MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE, " +
                                          cmnService.J_SQLDBFormat(strFormat1, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                                          "                     TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, "
                                        + "                    TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, "
                                        + "                    TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, "
                                        + "                    TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, "
                                        + "                    TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, "
                                        + "                    TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, "
                                        + "                    MST_STATE.STATE_NAME                   AS STATE_NAME, "
                                        + "                    TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, "
                                        + "                    TRN_COMPANY_INFO.STD                   AS STD, "
                                        + "                    TRN_COMPANY_INFO.PHONE                 AS PHONE, "
                                        + "                    TRN_COMPANY_INFO.EMAIL                 AS EMAIL, "
                                        + "                    TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, "
                                        + "                    TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, "
                                        + "                    TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, " +
                                          cmnService.J_SQLDBFormat(strFormat2, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                                          "                     TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, "
                                        + "                    TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, "
                                        + "                    TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, "
                                        + "                    TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, "
                                        + "                    TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, "
                                        + "                    TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, "
                                        + "                    RP_STATE.STATE_NAME                    AS RP_STATE_NAME, "
                                        + "                    TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, "
                                        + "                    TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, "
                                        + "                    TRN_COMPANY_INFO.P_STD                 AS P_STD, "
                                        + "                    TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, "
                                        + "                    TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, "
                                        + "                    TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, "
                                        + "                    TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, "
                                        + "                    TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, "
                                        + "                    TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, "
                                        + "                    TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, "
                                        + "                    D_STATE.STATE_NAME                     AS D_STATE_NAME, " +
                                          cmnService.J_SQLDBFormat(strFormat3, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                                        "                     TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO, " +
                                          cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING " +
                                        "              FROM    ((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY " +
                                        "                      ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                                        "                      INNER JOIN MST_STATE " +
                                        "                      ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID) " +
                                        "                      INNER JOIN MST_STATE AS RP_STATE " +
                                        "                      ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID) " +
                                        "                      LEFT JOIN  MST_STATE AS D_STATE " +
                                        "                      ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID) " +
                                        "                      LEFT JOIN  MST_MINISTRY " +
                                        "                      ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                                        "                     INNER JOIN TRN_BASIC_INFO " +
                                        "                      ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                                        "              WHERE   TRN_BASIC_INFO.COMPANY_ID         = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) +
                                        "              AND     TRN_BASIC_INFO.ASST_ID            = " + BelveDor.Classes.BelveDor.T_pFinancialYearId +
                                        "              AND     TRN_BASIC_INFO.FORM_NO            ='" + BelveDor.Classes.BelveDor.T_pFormNo +
                                        "'              AND     TRN_BASIC_INFO.QTR                ='" + strQtr + "' ";

                    // The report object is created before the summary queries because their
                    // results are written straight into its TextObjects.
                    crQuarterWiseCompanyDetails objrpt = new crQuarterWiseCompanyDetails();
                    // The object is stored in the rptcls field because J_PreviewReport takes that
                    // field by ref. All the text settings below go through this field. The section
                    // indices 2 and 3 and the object names are looked up at run time, so renaming
                    // or reordering them in the report layout makes these lines throw into the
                    // catch.
                    this.rptcls = objrpt;
                    ((TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text =
                        "From : " + TdsMan.T_ReturnQuarterStartDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear) + " To : " +
                        TdsMan.T_ReturnQuarterEndDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                    // Counts the challans linked to the same company, year, form and quarter as
                    // the main query. The result is shown as txtNoOfChallan. COUNT gives 0 rather
                    // than null when nothing matches, so the converted text is "0".
                    this.strSQL = "SELECT COUNT(TRN_CHALLAN.CHALLAN_ID) AS COUNT_CHALLAN_ID " +
                                  "      FROM   TRN_CHALLAN, " +
                                  "             TRN_BASIC_INFO " +
                                  "      WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                  "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                  "      AND    TRN_BASIC_INFO.ASST_ID       = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                  "      AND    TRN_BASIC_INFO.FORM_NO       ='" + BelveDor.Classes.BelveDor.T_pFormNo + "' " +
                                  "      AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                    ((TextObject)this.rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfChallan"]).Text = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL));

                    this.strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT " +
                                  "      FROM   TRN_DEDUCTEE_DETAILS, " +
                                  "             TRN_BASIC_INFO " +
                                  "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                  "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                  "      AND    TRN_BASIC_INFO.ASST_ID       = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                  "      AND    TRN_BASIC_INFO.FORM_NO       ='" + BelveDor.Classes.BelveDor.T_pFormNo + "' " +
                                  "      AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                    ((TextObject)this.rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"]).Text =
                        string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))));

                    // Counts the deductee detail rows for the same filter and shows the raw count
                    // in txtNoOfDeducteeRecords. No null guard is needed because COUNT returns 0
                    // on no rows.
                    this.strSQL = "SELECT COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " +
                                  "      FROM   TRN_DEDUCTEE_DETAILS, " +
                                  "             TRN_BASIC_INFO " +
                                  "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                  "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                  "      AND    TRN_BASIC_INFO.ASST_ID             = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                  "      AND    TRN_BASIC_INFO.FORM_NO             ='" + BelveDor.Classes.BelveDor.T_pFormNo + "' " +
                                  "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                    ((TextObject)this.rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"]).Text = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL));

                    // Same null-to-'0' guard and two-decimal formatting as the payment sum, here
                    // over TOTAL_AMOUNT into txtTotalTDS_TCS.
                    this.strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)) AS SUM_TOTAL_AMOUNT " +
                                  "      FROM   TRN_DEDUCTEE_DETAILS, " +
                                  "             TRN_BASIC_INFO " +
                                  "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                  "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                  "      AND    TRN_BASIC_INFO.ASST_ID             = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                  "      AND    TRN_BASIC_INFO.FORM_NO             ='" + BelveDor.Classes.BelveDor.T_pFormNo + "' " +
                                  "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                    ((TextObject)this.rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS_TCS"]).Text =
                        string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))));

                    // Same pattern over TAX_DEPOSITED_AMOUNT into txtTaxDeposited. The line after
                    // this one also writes the financial year text into txtFAYear in the same
                    // section.
                    this.strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)) AS SUM_TAX_DEPOSITED_AMOUNT " +
                                  "      FROM   TRN_DEDUCTEE_DETAILS, " +
                                  "             TRN_BASIC_INFO " +
                                  "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                  "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                  "      AND    TRN_BASIC_INFO.ASST_ID             = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                  "      AND    TRN_BASIC_INFO.FORM_NO             ='" + BelveDor.Classes.BelveDor.T_pFormNo + "' " +
                                  "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                    ((TextObject)this.rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"]).Text =
                        string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))));
                    
                    ((TextObject)this.rptcls.ReportDefinition.Sections[3].ReportObjects["txtFAYear"]).Text = BelveDor.Classes.BelveDor.T_pFinancialYear;

                    // Each row of strArrField is a report object name paired with its text, and is
                    // handed to J_PreviewReport. With form number 24Q the title reads "Form No.
                    // 24Q - Company Details".
                    string[,] strArrField = { { "txtReportTitle", "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo + " - Company Details" } };

                    // Runs only after every TextObject has been set. The report, this form, the
                    // still-unexecuted main query and the title pairs all go to the preview
                    // service together.
                    this.rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString, strArrField);
                }
                else if (this.rbnSort2.Checked)
                {
                    // Builds the CHALLAN_NO column. When CHALLAN_NO is an empty string the
                    // transfer voucher number is shown instead, and when the voucher number is
                    // empty the challan number is shown. A row that has both numbers filled meets
                    // neither condition.
                    string[,] strFormat1 = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
                    // Builds the REMARKS column. BOOK_ENTRY = 1 yields "BE" and TOT_TAX = 0 yields
                    // "NIL". A challan that is a book entry with zero tax meets both conditions at
                    // once.
                    string[,] strFormat2 = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" }, { "TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T" }, { "JAYA", "T", "", "T" } };

                    // Challan details query. It uses comma joins with the join conditions in
                    // WHERE, so a challan whose section, company or assessment row is missing
                    // drops out. The filters on company, year, form and quarter are the same as in
                    // the other branches. DEPOSIT_DATE is selected raw here, unlike DATE_OF_FILING
                    // in the company query.
                    this.strQueryString = "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                                        "                    MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME, " +
                                        "                    MST_COMPANY.TAN_NO              AS TAN_NO, " +
                                        "                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                                        "                    TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                                        "                    TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " +
                                        "                    TRN_BASIC_INFO.QTR              AS QTR, " +
                                        "                    TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                                        "                    MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                                        "                    MST_SECTION.SECTION_NO          AS SECTION_NO, " +
                                        "                    MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                                        "                    TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                                          cmnService.J_SQLDBFormat(strFormat1, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                        "                    TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
                                        "                    TRN_CHALLAN.TDS                 AS TDS, " +
                                        "                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                                        "                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                                        "                    TRN_CHALLAN.OTHERS              AS OTHERS, " +
                                        "                    TRN_CHALLAN.INTEREST            AS INTEREST, " +
                                        "                    TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                                          cmnService.J_SQLDBFormat(strFormat2, J_SQLColFormat.Case_End) + " AS REMARKS " +
                                        "              FROM   MST_SECTION, " +
                                        "                    TRN_CHALLAN, " +
                                        "                    TRN_BASIC_INFO, " +
                                        "                    MST_COMPANY, " +
                                        "                    MST_ASSESSMENT " +
                                        "              WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID " +
                                        "              AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID " +
                                        "              AND    TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID " +
                                        "              AND    TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID " +
                                        "              AND    TRN_BASIC_INFO.COMPANY_ID    = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                        "              AND    TRN_BASIC_INFO.ASST_ID       = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                        "              AND    TRN_BASIC_INFO.FORM_NO       ='" + BelveDor.Classes.BelveDor.T_pFormNo + "' " +
                                        "              AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                    // Sorts by deposit date first and then by CHALLAN_ID, so challans deposited on
                    // the same day still appear in a fixed order.
                    this.strQueryString = this.strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";

                    // A separate report class for challans. The From/To text below uses the same
                    // quarter and year helpers as the company branch.
                    crQuarterWiseChallanReport objrpt = new crQuarterWiseChallanReport();
                    // Stored in rptcls for the same by-ref hand-off to J_PreviewReport; this
                    // branch sets no section-3 totals.
                    this.rptcls = objrpt;
                    ((TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text =
                        "From : " + TdsMan.T_ReturnQuarterStartDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear) + " To : " +
                        TdsMan.T_ReturnQuarterEndDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                    // Title pair for the challan report, for example "Form No. 24Q - Challan
                    // Details".
                    string[,] strArrField = { { "txtReportTitle", "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo + " - Challan Details" } };

                    // Previews the challan report with the ordered query built above.
                    this.rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString, strArrField);
                }
                else if (this.rbnSort3.Checked)
                {
                    // Same CHALLAN_NO choice between challan number and transfer voucher number as
                    // in the challan branch.
                    string[,] strFormat1 = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
                    // Adds CHALLAN_NO_TEXT, which is the literal word TRANSFER_VOUCHER_NO when
                    // BOOK_ENTRY = 1 and CHALLAN_NO when it is 0. Each row therefore carries a
                    // word naming which kind of number its CHALLAN_NO column holds.
                    string[,] strFormat2 = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" }, { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" } };

                    // Form 24Q takes its parties from MST_EMPLOYEE, and every other form takes
                    // them from MST_DEDUCTEE. The test is an exact, case-sensitive string match,
                    // so any other spelling goes to the else branch.
                    if (BelveDor.Classes.BelveDor.T_pFormNo == "24Q")
                    {
                        // Employee version of the detail query. The employee columns are aliased
                        // as DEDUCTEE_ID, DEDUCTEE_NAME and DEDUCTEE_PAN, and PAYMENT_DATE as
                        // DEDUCTED_DATE, so both branches feed one report class through the same
                        // column names. MST_CATEGORY adds no column but is still joined in WHERE,
                        // so a company whose D_CATEGORY_ID has no category row yields no rows. The
                        // form number is written as the literal '24Q', the only value that reaches
                        // this branch.
                        this.strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " +
                                            "                    MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                            "                    MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                                            "                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
                                              cmnService.J_SQLDBFormat(strFormat1, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                            "                     " + cmnService.J_SQLDBFormat(strFormat2, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                                            "                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                                            "                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                                            "                    MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID, " +
                                            "                    MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME, " +
                                            "                    MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN, " +
                                            "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE        AS DEDUCTED_DATE, " +
                                            "                    MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                            "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                                            "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
                                            "                    MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +
                                            "                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " +
                                            "                    TRN_BASIC_INFO.QTR                        AS QTR " +
                                            "              FROM   TRN_BASIC_INFO, " +
                                            "                    TRN_CHALLAN, " +
                                            "                    TRN_DEDUCTEE_DETAILS, " +
                                            "                    MST_COMPANY, " +
                                            "                    MST_EMPLOYEE, " +
                                            "                    MST_SECTION, " +
                                            "                    MST_CATEGORY, " +
                                            "                    MST_ASSESSMENT " +
                                            "              WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " +
                                            "              AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                            "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                            "              AND    TRN_CHALLAN.SECTION_ID             = MST_SECTION.SECTION_ID " +
                                            "              AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " +
                                            "              AND    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID " +
                                            "              AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                                            "              AND    TRN_BASIC_INFO.COMPANY_ID          = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                            "              AND    TRN_BASIC_INFO.ASST_ID             = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                            "              AND    TRN_BASIC_INFO.FORM_NO             ='24Q' " +
                                            "              AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                        // Every sort option starts with CHALLAN_ID, so each challan's rows stay
                        // together. Within a challan the options order by employee name, by
                        // payment date or by entry order, with DEDUCTEE_DETAIL_ID breaking ties.
                        // If none of the three is checked, no ORDER BY is added and the database's
                        // order is used.
                        if (this.rbnSort1_1.Checked)
                            this.strQueryString = this.strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, MST_EMPLOYEE.EMPLOYEE_NAME, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                        else if (this.rbnSort1_2.Checked)
                            this.strQueryString = this.strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                        else if (this.rbnSort1_3.Checked)
                            this.strQueryString = this.strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                        // Same report class as the non-24Q branch; only the title text differs
                        // between the two.
                        crQuarterWiseDeducteeReport objrpt = new crQuarterWiseDeducteeReport();
                        // Kept in rptcls so J_PreviewReport can receive it by ref.
                        this.rptcls = objrpt;

                        // Gives "Employee Details" for 24Q. This pair is built before the date
                        // text is set, which is harmless because nothing is shown until the
                        // preview call.
                        string[,] strArrField = { { "txtReportTitle", "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo + " - Employee Details" } };

                        ((TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text =
                        "From : " + TdsMan.T_ReturnQuarterStartDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear) + " To : " +
                        TdsMan.T_ReturnQuarterEndDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                        // Previews the employee detail report with the ordered query.
                        this.rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString, strArrField);
                    }
                    else
                    {
                        // Deductee version of the same query. It joins
                        // TRN_DEDUCTEE_DETAILS.PARTY_ID to MST_DEDUCTEE instead of MST_EMPLOYEE
                        // and uses the current form number instead of a literal. The selected
                        // aliases match the 24Q query column for column, which the shared report
                        // class relies on.
                        this.strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " +
                                            "                    MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                            "                    MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                                            "                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
                                              cmnService.J_SQLDBFormat(strFormat1, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                            "                     " + cmnService.J_SQLDBFormat(strFormat2, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                                            "                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                                            "                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                                            "                    MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                                            "                    MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                                            "                    MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                                            "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE, " +
                                            "                    MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                            "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                                            "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                                            "                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
                                            "                    MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +
                                            "                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " +
                                            "                    TRN_BASIC_INFO.QTR                        AS QTR " +
                                            "              FROM   TRN_BASIC_INFO, " +
                                            "                    TRN_CHALLAN, " +
                                            "                    TRN_DEDUCTEE_DETAILS, " +
                                            "                    MST_COMPANY, " +
                                            "                    MST_DEDUCTEE, " +
                                            "                    MST_SECTION, " +
                                            "                    MST_CATEGORY, " +
                                            "                    MST_ASSESSMENT " +
                                            "              WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " +
                                            "              AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                            "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID " +
                                            "              AND    TRN_CHALLAN.SECTION_ID             = MST_SECTION.SECTION_ID " +
                                            "              AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " +
                                            "              AND    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID " +
                                            "              AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                                            "              AND    TRN_BASIC_INFO.COMPANY_ID          = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                            "              AND    TRN_BASIC_INFO.ASST_ID             = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " " +
                                            "              AND    TRN_BASIC_INFO.FORM_NO             ='" + BelveDor.Classes.BelveDor.T_pFormNo + "' " +
                                            "              AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                        // Same three sort options as the 24Q branch, with the name sort using
                        // MST_DEDUCTEE.DEDUCTEE_NAME.
                        if (this.rbnSort1_1.Checked)
                            this.strQueryString = this.strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, MST_DEDUCTEE.DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                        else if (this.rbnSort1_2.Checked)
                            this.strQueryString = this.strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                        else if (this.rbnSort1_3.Checked)
                            this.strQueryString = this.strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                        // Reuses the report class from the 24Q branch, filled from the deductee
                        // query.
                        crQuarterWiseDeducteeReport objrpt = new crQuarterWiseDeducteeReport();
                        this.rptcls = objrpt;

                        // Gives, for example, "Form No. 26Q - Deductee Details" when that form
                        // number is set.
                        string[,] strArrField = { { "txtReportTitle", "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo + " - Deductee Details" } };

                        ((TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text =
                            "From : " + TdsMan.T_ReturnQuarterStartDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear) + " To : " +
                            TdsMan.T_ReturnQuarterEndDate(this.cmbCombo3.Text, BelveDor.Classes.BelveDor.T_pFinancialYear);

                        // Previews the deductee detail report.
                        this.rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString, strArrField);
                    }
                }
                else if (this.rbnSort4.Checked)
                {
                    // Maps the employee category code to a label: G gives GENERAL, W gives WOMAN
                    // and S gives SR. CITIZEN. It is the only call in this method that passes
                    // J_ElsePart.YES to J_SQLDBFormat.
                    string[,] strFormat1 = { { "MST_EMPLOYEE.CATEGORY = 'G'", "F", "GENERAL", "T" }, { "MST_EMPLOYEE.CATEGORY = 'W'", "F", "WOMAN", "T" }, { "MST_EMPLOYEE.CATEGORY = 'S'", "F", "SR. CITIZEN", "T" } };

                    // Salary details query. It filters only on company and ASST_ID, with no
                    // FORM_NO or QTR condition, so the quarter chosen in cmbCombo3 does not narrow
                    // this report. It covers every salary row for the company in that year.
                    // FROM_DATE and TO_DATE go through J_SQLDBFormat with the date column type and
                    // the DDMMYYYY option. The other columns keep their own names without aliases.
                    this.strQueryString = "SELECT MST_COMPANY.COMPANY_ID," +
                                        "                    MST_COMPANY.COMPANY_NAME," +
                                        "                    MST_COMPANY.TAN_NO," +
                                        "                    MST_COMPANY.PAN_NO," +
                                        "                    TRN_BASIC_INFO.QTR," +
                                        "                    TRN_BASIC_INFO.FORM_NO," +
                                        "                    MST_EMPLOYEE.EMPLOYEE_ID," +
                                        "                    MST_EMPLOYEE.EMPLOYEE_NAME," +
                                        "                    MST_EMPLOYEE.EMPLOYEE_PAN," +
                                          cmnService.J_SQLDBFormat(strFormat1, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CATEGORY," +
                                          cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
                                          cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
                                        "                    TRN_SALARY_DETAILS.TS_BALANCE," +
                                        "                    TRN_SALARY_DETAILS.US_16_EA," +
                                        "                    TRN_SALARY_DETAILS.US_16_TE," +
                                        "                    TRN_SALARY_DETAILS.US_16_AGGREGATE," +
                                        "                    TRN_SALARY_DETAILS.INCOME_CHARGEABLE," +
                                        "                    TRN_SALARY_DETAILS.AIS_Total," +
                                        "                    TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME," +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL," +
                                        "                    TRN_SALARY_DETAILS.CVIA_DED_TOTAL," +
                                        "                    TRN_SALARY_DETAILS.TOTAL_INCOME," +
                                        "                    TRN_SALARY_DETAILS.TAX_TOTAL_INCOME," +
                                        "                    TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME," +
                                        "                    TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME," +
                                        "                    TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE," +
                                        "                    TRN_SALARY_DETAILS.US_89_LESS," +
                                        "                    TRN_SALARY_DETAILS.TAX_PAYABLE," +
                                        "                    TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," +
                                        "                    TRN_SALARY_DETAILS.SHORTFALL_TAX," +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT " +
                                        "              FROM   MST_COMPANY," +
                                        "                    MST_EMPLOYEE," +
                                        "                    TRN_BASIC_INFO," +
                                        "                    TRN_SALARY_DETAILS " +
                                        "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID " +
                                        "             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID " +
                                        "             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID " +
                                        "             AND    TRN_BASIC_INFO.COMPANY_ID    = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                        "              AND    TRN_BASIC_INFO.ASST_ID       = " + BelveDor.Classes.BelveDor.T_pFinancialYearId + " ";

                    // Sorts by employee name, by PAN or by entry order, with SALARY_DETAILS_ID
                    // breaking ties in the first two. With none of the three checked, no ORDER BY
                    // is added.
                    if (this.rbnSort1_1.Checked)
                        this.strQueryString = this.strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    else if (this.rbnSort1_2.Checked)
                        this.strQueryString = this.strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_PAN, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    else if (this.rbnSort1_3.Checked)
                        this.strQueryString = this.strQueryString + " ORDER BY TRN_SALARY_DETAILS.SALARY_DETAILS_ID";

                    // Salary report object; unlike the other branches no From/To date text is set,
                    // only the financial year.
                    crSalaryDetails objrpt = new crSalaryDetails();
                    // Stored in rptcls for the by-ref preview call; section 2 must hold a
                    // TextObject named txtFAYear or the next line throws.
                    this.rptcls = objrpt;

                    ((TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"]).Text = BelveDor.Classes.BelveDor.T_pFinancialYear;

                    // Title pair, for example "Form No. 24Q - Salary Details", even though the
                    // query itself does not filter on the form number.
                    string[,] strArrField = { { "txtReportTitle", "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo + " - Salary Details" } };

                    // Previews the salary report with the ordered query.
                    this.rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString, strArrField);
                }
            }
            catch (Exception _Err)
            {
                // Shows only the exception message, and the method then returns without a preview.
                // strQueryString, strSQL and rptcls may still hold whatever this attempt had
                // assigned before the failure.
                this.cmnService.J_UserMessage(_Err.Message);
            }
        }
    }
}
