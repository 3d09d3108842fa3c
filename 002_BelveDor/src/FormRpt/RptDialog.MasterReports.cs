/*
 * Builds the master-listing reports for the RptDialog form: groups, employees, deductees,
 * companies and one company's filed details. Each print method follows the same path. It creates a
 * report object in the shared rptcls member and writes a SELECT into the shared strQueryString
 * member. It then fills a one-row parameter array that sets the report title and hands all three,
 * with the form, to rptService.J_PreviewReport. Some queries build a column from a condition table
 * through cmnService.J_SQLDBFormat, and the company-details query filters on the entry chosen in
 * cmbCombo2.
 */
#region Namespaces

using System;
using System.Windows.Forms;
using BelveDor.Classes;
using ADODB;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;

using JAYA.VB;
using Microsoft.VisualBasic.Compatibility.VB6;
using BelveDor.Reports.MasterListing;

#endregion

namespace BelveDor.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
        #region MASTER LISTING
        
        /// <summary>
        /// Previews every group sorted by name, with no filter, so the report lists all rows of
        /// MST_GROUP.
        /// </summary>
        public void PrintGroupMaster()
        {
                // rptcls is a form member shared by all print methods, so each one overwrites it
                // before passing it by reference to J_PreviewReport.
                rptcls = new BelveDor.Reports.MasterListing.crGroupMaster();

            strQueryString = "SELECT GROUP_ID, "
                           + "       GROUP_NAME "
                           + "FROM   MST_GROUP "
                           + "ORDER BY GROUP_NAME";

            // A 1x2 array carries one report parameter per row: column 0 is the parameter name and
            // column 1 its value, here "txtReportTitle" set to "Group Master List".
            string[,] strParam = new string[1, 2];

            strParam[0, 0] = "txtReportTitle";
            strParam[0, 1] = "Group Master List";

            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strParam);
        }

        /// <summary>
        /// Previews employees grouped under their company and group, with the employee category
        /// shown as a text label instead of its stored code.
        /// </summary>
        public void PrintEmployeeList()
        {
            // Each row's first column is an SQL condition on MST_EMPLOYEE.CATEGORY, and the third
            // is the label paired with it: for example, 'W' pairs with "Woman". The table goes to
            // J_SQLDBFormat with Case_End, and the result is spliced into the SELECT as the
            // CATEGORY column.
            string[,] strCategory;
            strCategory = new string[4,4] 
                            {
                                {"MST_EMPLOYEE.CATEGORY = 'G'", "F", "General", "T"} ,
                                {"MST_EMPLOYEE.CATEGORY = 'W'", "F", "Woman", "T"} ,
                                {"MST_EMPLOYEE.CATEGORY = 'S'", "F", "SeniorCitizen", "T"} ,
                                {"JAYA", "F", "", "T"} 
                            };

            // The comma joins with the WHERE conditions keep only employees whose company exists
            // and whose company belongs to an existing group. Rows are ordered by group name, then
            // company name, then employee name, which gives the nested company-wise layout.
            strQueryString = "SELECT MST_GROUP.GROUP_ID,"
             + "                    MST_GROUP.GROUP_NAME,"
             + "                    MST_COMPANY.COMPANY_ID,"
             + "                    MST_COMPANY.COMPANY_NAME,"
             + "                    MST_COMPANY.TAN_NO,"
             + "                    MST_EMPLOYEE.EMPLOYEE_ID,"
             + "                    MST_EMPLOYEE.EMPLOYEE_NAME,"
             + "                    MST_EMPLOYEE.EMPLOYEE_PAN,"
             + "                    MST_EMPLOYEE.DESIGNATION, "
             + cmnService.J_SQLDBFormat(strCategory, J_SQLColFormat.Case_End) + " AS CATEGORY "
             + "              FROM   MST_EMPLOYEE,"
             + "                    MST_COMPANY,"
             + "                    MST_GROUP"
             + "              WHERE  MST_GROUP.GROUP_ID      =  MST_COMPANY.GROUP_ID"
             + "              AND    MST_EMPLOYEE.COMPANY_ID =  MST_COMPANY.COMPANY_ID"
             + "              ORDER BY MST_GROUP.GROUP_NAME,MST_COMPANY.COMPANY_NAME,MST_EMPLOYEE.EMPLOYEE_NAME";

            rptcls = new BelveDor.Reports.MasterListing.crCompanyWiseEmployeeList();
            string[,] strParam = new string[1, 2];

            strParam[0, 0] = "txtReportTitle";
            strParam[0, 1] = "Employee List";

            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strParam);
        }

        /// <summary>
        /// Previews deductees by group, choosing a layout with or without address columns from the
        /// sort radio buttons. Both layouts run the same query.
        /// </summary>
        private void PrintDeducteeList()
        {
            string strTanNo = "";
            string strTitle = " TAN :";

            // Maps DEDUCTEE_CODE '01' to "COMPANY" and '02' to "NON-COMPANY" through the same
            // condition-table format used for employee categories, and returns the label as
            // DEDUCTEE_CODE.
            string[,] strDedCode;
            strDedCode = new string[2, 4] 
                           {
                                {"MST_DEDUCTEE.DEDUCTEE_CODE = '01'", "F", "COMPANY", "T"} ,
                                {"MST_DEDUCTEE.DEDUCTEE_CODE = '02'", "F", "NON-COMPANY", "T"} 
                           };

            // The INNER JOIN keeps only deductees with a matching group. The LEFT JOIN to
            // MST_STATE keeps deductees whose STATE_ID has no match and leaves STATE_NAME null for
            // them. DISTINCT removes duplicate rows that have identical selected columns.
            strQueryString = " SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID, "
                          + "                   MST_DEDUCTEE.DEDUCTEE_NAME, "
                          + cmnService.J_SQLDBFormat(strDedCode, J_SQLColFormat.Case_End) + " AS DEDUCTEE_CODE, "
                          + "                  MST_DEDUCTEE.DEDUCTEE_PAN, "
                          + "                 MST_DEDUCTEE.ADDRESS1, "
                          + "                 MST_DEDUCTEE.ADDRESS2, "
                          + "                 MST_DEDUCTEE.ADDRESS3, "
                          + "                 MST_DEDUCTEE.ADDRESS4, "
                          + "                 MST_DEDUCTEE.ADDRESS5, "
                          + "                 MST_STATE.STATE_NAME, "
                          + "                 MST_DEDUCTEE.PIN_CODE, "
                          + "                 MST_GROUP.GROUP_ID, "
                          + "                 MST_GROUP.GROUP_NAME "
                          + "            FROM ((MST_GROUP INNER JOIN MST_DEDUCTEE "
                          + "                  ON MST_GROUP.GROUP_ID = MST_DEDUCTEE.GROUP_ID) "
                          + "                 LEFT JOIN MST_STATE "
                          + "                  ON MST_DEDUCTEE.STATE_ID        = MST_STATE.STATE_ID) "
                          + "           ORDER BY MST_GROUP.GROUP_NAME, MST_DEDUCTEE.DEDUCTEE_NAME";

            // rbnSort1 selects the report with address fields and rbnSort2 the one without. Both
            // receive the full column list from the query above.
            if (this.rbnSort1.Checked)
            {
                rptcls = new BelveDor.Reports.MasterListing.crCompanyWiseDeducteeListWithAddress();
            }
            else if (this.rbnSort2.Checked)
            {
                rptcls = new BelveDor.Reports.MasterListing.crCompanyWiseDeducteeListWithoutAddress();
            }

            // Sets the report title parameter to "Deductee List" in the same name/value form as
            // the other listings.
            string[,] strParam = new string[1, 2];

            strParam[0, 0] = "txtReportTitle";
            strParam[0, 1] = "Deductee List";

            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strParam);
        }

        /// <summary>
        /// Previews deductor companies with their TAN, PAN and contact person, grouped under their
        /// group.
        /// </summary>
        public void PrintCompanyList()
        {
            // Only companies whose GROUP_ID matches a row in MST_GROUP appear. The order by group
            // name and then company name matches the grouping used by crCompanyList.
            strQueryString = " SELECT MST_COMPANY.TAN_NO, "
                          + "        MST_COMPANY.PAN_NO, "
                          + "        MST_COMPANY.COMPANY_NAME, "
                          + "        MST_COMPANY.PERSON_NAME, "
                          + "        MST_GROUP.GROUP_ID, "
                          + "        MST_GROUP.GROUP_NAME "
                          + "FROM   MST_COMPANY, "
                          + "      MST_GROUP "
                          + "WHERE  MST_COMPANY.GROUP_ID = MST_GROUP.GROUP_ID "
                          + "ORDER BY MST_GROUP.GROUP_NAME, MST_COMPANY.COMPANY_NAME";


            rptcls = new BelveDor.Reports.MasterListing.crCompanyList();
            string[,] strParam = new string[1, 2];

            strParam[0, 0] = "txtReportTitle";
            strParam[0, 1] = "Company List (Deductors)";

            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strParam);
        }

        /// <summary>
        /// Previews the filed company information for the company chosen in cmbCombo2. The work
        /// sits in a try block, so any exception raised while building or previewing is shown to
        /// the user as a message and not passed up to the caller.
        /// </summary>
        private void PrintCompanyDetails()
        {
            try
            {
            string[,] strMinistry;


            // Both rows use a column name, not a quoted label, as the value. So the MINISTRY
            // column shows MST_MINISTRY.MINISTRY_NAME when MINISTRY_ID is above 0 and the
            // free-text MINISTRY_OTHER when it equals 0.
            strMinistry = new string[2, 4] 
                           {
                                {"TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F"} ,
                                {"TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER" , "F"} 
                           };


            // MST_STATE is joined three times under different aliases: the plain name for the
            // company address state, RP_STATE for the P_ address state and D_STATE for D_STATE_ID.
            // The joins to category, the two address states and TRN_BASIC_INFO are INNER, so a
            // company missing any of these drops out. D_STATE and MST_MINISTRY are LEFT joins, so
            // a company missing either still appears with null names. DATE_OF_FILING is formatted
            // through J_SQLDBFormat with DateFormatDDMMYYYY. The filter value is the item data of
            // the selected cmbCombo2 entry, passed through Convert.ToInt32 so that only an integer
            // is concatenated into the SQL.
            this.strQueryString = "SELECT DISTINCT TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID, "
                                + "                TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, "
                                + "                TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, "
                                + "                TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, "
                                + "                TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, "
                                + "                TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, "
                                + "                MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY_DESCRIPTION, "
                                + "                MST_CATEGORY.CATEGORY_CODE        AS CATEGORY_CODE, "
                                + "                TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, "
                                + "                TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, "
                                + "                TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, "
                                + "                TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, "
                                + "                TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, "
                                + "                TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, "
                                + "                MST_STATE.STATE_NAME              AS STATE_NAME, "
                                + "                TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, "
                                + "                TRN_COMPANY_INFO.STD                   AS STD, "
                                + "                TRN_COMPANY_INFO.PHONE                 AS PHONE, "
                                + "                TRN_COMPANY_INFO.EMAIL                 AS EMAIL, "
                                + "                TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, "
                                + "                TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, "
                                + "                TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, "
                                + "                TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, "
                                + "                TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, "
                                + "                TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, "
                                + "                TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, "
                                + "                TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, "
                                + "                TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, "
                                + "                RP_STATE.STATE_NAME               AS RP_STATE_NAME, "
                                + "                TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, "
                                + "                TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, "
                                + "                TRN_COMPANY_INFO.P_STD                 AS P_STD, "
                                + "                TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, "
                                + "                TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, "
                                + "                TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, "
                                + "                TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, "
                                + "                TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, "
                                + "                TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, "
                                + "                TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, "
                                + "                D_STATE.STATE_NAME                AS D_STATE_NAME, "
                            + cmnService.J_SQLDBFormat(strMinistry, J_SQLColFormat.Case_End) + " AS MINISTRY, "
                                + "                TRN_BASIC_INFO.RECEIPT_NO         AS RECEIPT_NO, "
                            + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING "
                            + "       FROM    ((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY "
                                + "                     ON TRN_COMPANY_INFO.D_CATEGORY_ID     = MST_CATEGORY.CATEGORY_ID) "
                                + "                     INNER JOIN MST_STATE "
                                + "                     ON TRN_COMPANY_INFO.STATE_ID    = MST_STATE.STATE_ID) "
                                + "                     INNER JOIN MST_STATE AS RP_STATE "
                                + "                     ON TRN_COMPANY_INFO.P_STATE_ID = RP_STATE.STATE_ID) "
                                + "                     LEFT JOIN  MST_STATE AS D_STATE "
                                + "                     ON TRN_COMPANY_INFO.D_STATE_ID = D_STATE.STATE_ID) "
                                + "                     LEFT JOIN  MST_MINISTRY "
                                + "                     ON TRN_COMPANY_INFO.MINISTRY_ID       = MST_MINISTRY.MINISTRY_ID) "
                                + "                    INNER JOIN TRN_BASIC_INFO "
                                + "                     ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) "
                            + "      WHERE   TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " ";


            // The company-details report is created only after the query string has been built, so
            // an exception while building the query leaves rptcls unchanged.
            rptcls = new BelveDor.Reports.MasterListing.crCompanyDetails();
            string[,] strParam = new string[1, 2];

            strParam[0, 0] = "txtReportTitle";
            strParam[0, 1] = "Company Details";

            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strParam);
            }
            catch (System.Exception ex)
            {
                // Only the exception message reaches the user. The stack trace is discarded, and
                // the method returns normally after the message.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion MASTER LISTING
    }
}
