/*
 * Builds three Crystal Reports previews from SQL text assembled at run time: a deductee or
 * employee transaction detail, the Form 27A or 27B summary for one return, and the file generation
 * log. Each method writes its SELECT into the form-level strQueryString, assigns a new report
 * object to rptcls, fills named text objects in the report definition, and then passes report,
 * form, query and a title pair to rptService.J_PreviewReport, so text objects must be set before
 * that call. Conditional columns come from cmnService.J_SQLDBFormat, fed with rows of four
 * strings. Filters come from the dialog's combos, grid, date boxes and sort buttons, or from
 * arguments; the first two methods catch any exception and show its message, and the log method
 * does not.
 */
#region USING DIRECTIVES
using System;
using System.Windows.Forms;
using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using BelveDor.Classes;
using BelveDor.Reports.Transaction;
using BelveDor.Reports.Certificates;
#endregion


namespace BelveDor.FormRpt
{
    #region PUBLIC CLASS
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region FUNCTION : PRINT PARTY EMPLOYEE WISE DETAIL
        /// <summary>
        /// Previews transactions for the parties selected in grdvDescription, for the company
        /// chosen in cmbCombo2, between the two masked dates inclusive, for the form number in
        /// cmbCombo3. Form "24Q" reads parties from MST_EMPLOYEE and uses crEmployeeWiseDetail; any
        /// other form reads MST_DEDUCTEE and uses crPartyEmployeeWiseDetail, with a sort order
        /// picked by the radio buttons.
        /// </summary>
        private void PrintPartyEmployeeWiseDetail()
        {
            // Any failure while building the query, reading the combos or loading the report, such
            // as non-numeric item data in cmbCombo2 making Convert.ToInt32 throw, lands in the
            // catch below and is shown to the user, so no preview appears.
            try
            {
                // Rows that turn the stored category or deductee code into a readable label for
                // the DEDUCTEE_CODE column; each row holds a match, a flag, the label and a flag,
                // in the layout J_SQLDBFormat takes.
                string[,] strFormName;
                // Used twice: first as the rows for the PAY_DOC_NO column, then overwritten with
                // the text object and title pair handed to J_PreviewReport, so it must be read
                // into the query before it is reassigned.
                string[,] strQtrName;

                // Reused for each text object looked up and filled in the report's section 2.
                TextObject txtObj;
 
                //GET THE DEDUCTEE CATEGORY NAME
                if ((cmbCombo3.Text == "24Q"))
                {
                    // Employee rows for form 24Q match the single-letter codes W, S and G stored
                    // in MST_EMPLOYEE.CATEGORY to their labels; a code outside these three matches
                    // no row.
                    strFormName = new string[,] {{"='W'", "T", "Woman",         "T"} 
                                               , {"='S'", "T", "Senior Citizen","T"} 
                                               , {"='G'", "T", "General",       "T"} };
                }
                else
                {
                    // For every other form the two-digit codes stored in
                    // MST_DEDUCTEE.DEDUCTEE_CODE are matched instead: '01' gives Company and '02'
                    // gives Non-Company.
                    strFormName = new string[,] {{"='01'", "T", "Company",     "T"}
                                               , {"='02'", "T", "Non-Company", "T"}};

                }

                //GET THE PAYMENT DOCUMENT NUMBER
                strQtrName = new string[,] {{"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}, 
                                            {"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}};

                ///GET THE EMPLOYEE WISE DEDUCTION
                if ((string.CompareOrdinal(cmbCombo3.Text, "24Q") == 0))
                {
                    
                    // The 24Q query links return, challan, deductee detail, company, employee,
                    // section, category and assessment rows with plain WHERE equalities, so a
                    // detail row missing any of these links is left out. PAY_DOC_NO takes the
                    // transfer voucher number when the challan number is empty, and the challan
                    // number when the voucher number is empty. The form number is quoted with
                    // embedded single quotes doubled, both dates are wrapped in J_DateOperator on
                    // each side, and >= with <= makes the range inclusive. Rows come out by
                    // employee name, then payment date, then challan.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " + 
                                     "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " + 
                                     "       MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                                     "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " + 
                                     "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY, " + 
                                     "       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID, " +                       
                                     "      " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, strFormName) + " AS DEDUCTEE_CODE, " + 
                                     "       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME, " +     
                                     "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN, " + 
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +
                                     "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " +    
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +     
                                     "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +     
                                     "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " + 
                                     "       " + cmnService.J_SQLDBFormat(strQtrName, J_SQLColFormat.Case_End) + " AS PAY_DOC_NO, " +
                                     "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE, " +
                                     "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " + 
                                     "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +   
                                     "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO " + 
                                     "FROM   TRN_BASIC_INFO, " + 
                                     "       TRN_CHALLAN, " + 
                                     "       TRN_DEDUCTEE_DETAILS, " +
                                     "       MST_COMPANY, " +
                                     "       MST_EMPLOYEE, " +
                                     "       MST_SECTION, " +
                                     "       MST_CATEGORY, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND " +
                                     "    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND " +
                                     "    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID AND " +
                                     "    TRN_CHALLAN.SECTION_ID             = MST_SECTION.SECTION_ID AND " +
                                     "    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND " +
                                     "    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID AND " +
                                     "    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +  
                                     "AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "' " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
                                     "AND    TRN_BASIC_INFO.COMPANY_ID           = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " + 
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + 
                                     " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME," +
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                                     "       TRN_CHALLAN.CHALLAN_ID";
                    // The 24Q query also returns CESS_AMOUNT and TAX_AMOUNT, which the deductee
                    // query does not, so it is paired with its own report class.
                    crEmployeeWiseDetail crEWDetail = new crEmployeeWiseDetail();
                    // rptcls is a form-level field shared with the other report methods; whichever
                    // method ran last leaves its report there.
                    rptcls =  crEWDetail;
                    
                    // Sections[2] is read by index, so these lookups depend on the section order
                    // in the report's design.
                    txtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"];
                    // The dates are copied as typed in the masked boxes, not through the
                    // conversion used in the query.
                    txtObj.Text = mskFromDate.Text;
                    txtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"];
                    txtObj.Text = mskToDate.Text;
                    
                    // Pair of text object name and text; the deductee branch puts "Deductee
                    // Transactions" into the same object.
                    strQtrName = new string[,] { { "txtReportTitle", "Employee Transactions" } };
                    // rptcls is passed by ref, so J_PreviewReport may replace the form-level
                    // report reference.
                    rptService.J_PreviewReport(ref rptcls,this, strQueryString, strQtrName);
                    
                }
                else
                {
                    
                    // For all forms other than 24Q the parties come from MST_DEDUCTEE and RATE is
                    // selected in place of the cess and tax amounts; joins, filters and the
                    // PAY_DOC_NO logic match the 24Q query. The string ends in a space without
                    // ORDER BY so one of the sort clauses below can be appended.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " + 
                                     "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " + 
                                     "       MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                                     "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " + 
                                     "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY, " + 
                                     "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +                       
                                     "      " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", J_SQLColFormat.Case_End, strFormName) + " AS DEDUCTEE_CODE, " + 
                                     "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +     
                                     "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " + 
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +
                                     "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " +    
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +     
                                     "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +     
                                     "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " + 
                                     "       " + cmnService.J_SQLDBFormat(strQtrName, J_SQLColFormat.Case_End) + " AS PAY_DOC_NO, " +
                                     "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE, " +
                                     "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " + 
                                     "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +   
                                     "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO " + 
                                     "FROM   TRN_BASIC_INFO, " + 
                                     "       TRN_CHALLAN, " + 
                                     "       TRN_DEDUCTEE_DETAILS, " +
                                     "       MST_COMPANY, " +
                                     "       MST_DEDUCTEE, " +
                                     "       MST_SECTION, " +
                                     "       MST_CATEGORY, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND " +
                                     "    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND " +
                                     "    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID AND " +
                                     "    TRN_CHALLAN.SECTION_ID             = MST_SECTION.SECTION_ID AND " +
                                     "    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND " +
                                     "    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID AND " +
                                     "    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +  
                                     "AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "' " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
                                     "AND    TRN_BASIC_INFO.COMPANY_ID           = " + System.Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " + 
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
                    
                    // rbnSort1 orders each deductee's rows by payment date before section;
                    // rbnSort2 puts section first, so all of one section's payments for a deductee
                    // come together before the next section. With neither checked no ORDER BY is
                    // added.
                    if ((rbnSort1.Checked == true))
                    {
                        strQueryString = strQueryString + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME," +
                                                          "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                                                          "       MST_SECTION.SECTION_NO," +
                                                          "       TRN_CHALLAN.CHALLAN_ID";
                    }
                    else if ((rbnSort2.Checked == true))
                    {
                        // Challan id stays the last key in both orders, so rows with equal name,
                        // date and section are still ordered by challan.
                        strQueryString = strQueryString + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME," +
                                                          "       MST_SECTION.SECTION_NO," +
                                                          "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                                                          "       TRN_CHALLAN.CHALLAN_ID";
                    }

                    // The same txtFromDate and txtToDate names are looked up in Sections[2] of
                    // this report, so both report designs need these objects in that section.
                    crPartyEmployeeWiseDetail crPEWDetail = new crPartyEmployeeWiseDetail();
                    rptcls =  crPEWDetail;
                    
                    txtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"];
                    txtObj.Text = mskFromDate.Text;
                    txtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"];
                    txtObj.Text = mskToDate.Text;
                  
                    strQtrName = new string[,]
                                { { "txtReportTitle", "Deductee Transactions" } };


                    rptService.J_PreviewReport(ref rptcls,this, strQueryString, strQtrName);
                    

                }

            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the method then returns normally without a
                // preview.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
        #region FUNCTION : PRINT FORM 27A
        /// <summary>
        /// Previews Form 27B when FormNo is "27EQ" and Form 27A otherwise, for the return
        /// identified by BasicInfoID. The main query reads company, address, contact and filing
        /// details; separate scalar queries fill payment, record count, total and deposited figures
        /// into the report before preview. Qtr and FYear are used only to print the quarter start
        /// and end dates, and NoOfAnnextures and OtherInformation are printed as given.
        /// </summary>
        public void PrintForm27A(long BasicInfoID,
                                 string Qtr,
                                 string FYear,
                                 string FormNo,
                                 string NoOfAnnextures,
                                 string OtherInformation)
        {
            // A failure in any scalar query or text object lookup lands in the catch, so the
            // preview is skipped entirely rather than shown with partial figures.
            try
            {
                // Rows for the ADDRESS_CHANGE column: a stored 1 shows Yes and a stored 0 shows
                // No.
                string[,] strChooseYesNoDesc;
                string[,] strChooseYesPAddressNoDesc;
                // MINISTRY shows the joined MST_MINISTRY.MINISTRY_NAME when MINISTRY_ID is above
                // zero and the free text TRN_COMPANY_INFO.MINISTRY_OTHER when it is zero.
                string[,] strChooseMinistry;


                // Holds the title pair passed to J_PreviewReport.
                string[,] strChoose;

                //DECISION REGION
                strChooseYesNoDesc = new string[,] {{"TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T"}, 
                                                    {"TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T"}};
               

                // Same Yes and No mapping, applied to the P_ADDRESS_CHANGE flag.
                strChooseYesPAddressNoDesc = new string[,] {{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T"}, 
                                                    {"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T"}};
               

                //MINISTRY
                strChooseMinistry = new string[,] {{"TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F"}, 
                                                    {"TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F"}};

                // Company details come from TRN_COMPANY_INFO, the row tied to this return by
                // BASIC_INFO_ID, not from MST_COMPANY. MST_STATE is joined three times, as
                // MST_STATE, RP_STATE and D_STATE, for the three state ids. Category, both address
                // states, basic info and assessment are inner joins, so if any of those ids has no
                // match the query returns no row; D_STATE and MST_MINISTRY are left joins, so a
                // zero or unmatched id still keeps the row. Each join is nested in parentheses
                // around the ones before it. DATE_OF_FILING is formatted as day, month, year by
                // J_SQLDBFormat.
                strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID, " +
                                 "         TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, " +
                                 "         TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, " +
                                 "         TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, " +
                                 "         TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, " +
                                 "         TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                                 "         MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION, " +
                                 "         MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE, " +
                                 "      " + cmnService.J_SQLDBFormat(strChooseYesNoDesc, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                                 "         TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, " +
                                 "         TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, " +
                                 "         TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, " +
                                 "         TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, " +
                                 "         TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, " +
                                 "         TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, " +
                                 "         MST_STATE.STATE_NAME                   AS STATE_NAME, " +
                                 "         TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, " +
                                 "         TRN_COMPANY_INFO.STD                   AS STD, " +
                                 "         TRN_COMPANY_INFO.PHONE                 AS PHONE, " +
                                 "         TRN_COMPANY_INFO.EMAIL                 AS EMAIL, " +
                                 "         TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, " +
                                 "         TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, " +
                                 "         TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, " +
                                 "      " + cmnService.J_SQLDBFormat(strChooseYesPAddressNoDesc, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                                 "         TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, " +
                                 "         TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, " +
                                 "         TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, " +
                                 "         TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, " +
                                 "         TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, " +
                                 "         TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, " +
                                 "         RP_STATE.STATE_NAME                    AS RP_STATE_NAME, " +
                                 "         TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, " +
                                 "         TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, " +
                                 "         TRN_COMPANY_INFO.P_STD                 AS P_STD, " +
                                 "         TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, " +
                                 "         TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, " +
                                 "         TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, " +
                                 "         TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, " +
                                 "         TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, " +
                                 "         TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, " +
                                 "         TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, " +
                                 "         D_STATE.STATE_NAME                     AS D_STATE_NAME, " +
                                 "      " + cmnService.J_SQLDBFormat(strChooseMinistry, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                                 "         TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO, " +
                                 "      " + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, " +
                                 "         MST_ASSESSMENT.ASST_YEAR               AS ASST_YEAR, " +
                                 "         MST_ASSESSMENT.FA_YEAR                 AS FA_YEAR, " +
                                 "         TRN_BASIC_INFO.FORM_NO                 AS FORM_NO " +
                                 "FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY " +
                                 "                     ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                                 "                     INNER JOIN MST_STATE " +
                                 "                     ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID) " +
                                 "                     INNER JOIN MST_STATE AS RP_STATE " +
                                 "                     ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID) " +
                                 "                     LEFT JOIN  MST_STATE AS D_STATE " +
                                 "                     ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID) " +
                                 "                     LEFT JOIN  MST_MINISTRY " +
                                 "                     ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                                 "                    INNER JOIN TRN_BASIC_INFO " +
                                 "                     ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                                 "                     INNER JOIN MST_ASSESSMENT " +
                                 "                     ON MST_ASSESSMENT.ASST_ID         = TRN_BASIC_INFO.ASST_ID ) where " +
                                 "    TRN_BASIC_INFO.BASIC_INFO_ID      = " + BasicInfoID + " ";
                
                // The report class is chosen before the text objects are filled, since those
                // objects are looked up on rptcls; both designs must carry the same object names
                // in Sections[3].
                if ((FormNo == "27EQ"))
                {
                    crForm27B cr27B = new crForm27B();
                    rptcls = cr27B;
                    
                }
                else
                {

                    crForm27A cr27A = new crForm27A();
                    rptcls = cr27A;
                }

                
                TextObject txtObj;
                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFrom"];
                // T_ReturnQuarterStartDate and T_ReturnQuarterEndDate turn the quarter and
                // financial year arguments into printable dates.
                txtObj.Text = TdsMan.T_ReturnQuarterStartDate(Qtr, FYear);
                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTo"];
                // A closing parenthesis is appended to the end date text.
                txtObj.Text = TdsMan.T_ReturnQuarterEndDate(Qtr, FYear) + ")";
                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfAnnextures"];
                txtObj.Text = NoOfAnnextures;
                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtOtherInformation"];
                txtObj.Text = OtherInformation;
                
                strSQL = "SELECT IIF(ISNULL(SUM(PAYMENT_AMOUNT)),'0',SUM(PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT " +
                          "FROM   TRN_DEDUCTEE_DETAILS, " +
                          "       TRN_BASIC_INFO " +
                          "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                          "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";

                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"];
                // The scalar is turned to text, parsed as a double and printed with two decimals,
                // so a sum of 1234.5 prints as 1234.50; parsing and formatting follow the current
                // culture. txtTotalTax receives the PAYMENT_AMOUNT sum.
                txtObj.Text = String.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                // COUNT returns 0 rather than NULL on no rows, so this figure needs no IIF guard
                // and is printed as returned, without decimals.
                strSQL = "SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " +
                         "FROM   TRN_DEDUCTEE_DETAILS, " +
                         "       TRN_BASIC_INFO " +
                         "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                         "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";

                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"];
                txtObj.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                // The TOTAL_AMOUNT sum goes to txtTotalTDS, with the same NULL guard and
                // two-decimal formatting.
                strSQL = "SELECT IIF(ISNULL(SUM(TOTAL_AMOUNT)),'0',SUM(TOTAL_AMOUNT)) AS SUM_TOTAL_AMOUNT " +
                          "FROM   TRN_DEDUCTEE_DETAILS, " +
                          "       TRN_BASIC_INFO " +
                          "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                          "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";


                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS"];
                txtObj.Text = String.Format("{0:0.00}", (System.Convert.ToDouble(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))));

                // The TAX_DEPOSITED_AMOUNT sum goes to txtTaxDeposited, guarded and formatted the
                // same way.
                strSQL = "SELECT IIF(ISNULL(SUM(TAX_DEPOSITED_AMOUNT)),'0',SUM(TAX_DEPOSITED_AMOUNT)) AS SUM_TAX_DEPOSITED_AMOUNT " +
                         "FROM   TRN_DEDUCTEE_DETAILS, " +
                         "       TRN_BASIC_INFO " +
                         "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                         "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";

                txtObj = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"];
                txtObj.Text = String.Format("{0:0.00}", (System.Convert.ToDouble(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))));

                // The same FormNo test as above picks the title, so the title always matches the
                // report class chosen earlier.
                if ((FormNo == "27EQ"))
                {
                    
                    strChoose = new string[,] { { "txtReportTitle", "Form 27B" } };
                    rptService.J_PreviewReport(ref rptcls,this, strQueryString, strChoose);
                }
                else
                {
                    
                    strChoose = new string[,] { { "txtReportTitle", "Form 27A" } };
                    rptService.J_PreviewReport(ref rptcls,this, strQueryString, strChoose);
                }

            }
            catch (Exception ex)
            {
                // As in the detail report, only the message is shown and no preview opens.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
        #region FUNCTION : PRINT FILE GENERATION LOG
        /// <summary>
        /// Previews every file generation log entry across all companies, with no date or company
        /// filter, each joined to its return and company. A STATUS column labels each entry from
        /// its AUTO_CSI_FILE_DOWNLOAD flag and VALIDATION_STATUS, and rows are sorted by creation
        /// time or by company name. Unlike the other two methods it has no try block, so errors
        /// reach the caller.
        /// </summary>
        private void PrintFileGenerationLog()
        {
            
            string strOrderBy = "";
            string[,] strCase;
            
            TextObject txtObj;
            string[,] strQtrName;
         

            // The first three rows map flag pairs to labels: download 0 with status 1 gives
            // OK-CNV, download 1 with status 1 gives OK, and download 1 with status 2 gives OK-CM.
            // A pair such as download 0 with status 2 matches none of them. The fourth row, with
            // an empty result, is passed together with J_ElsePart.YES below.
            strCase = new string[,] {{"(TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD=0 AND TRN_FILE_GENERATION_LOG.VALIDATION_STATUS=1) ", "F", "OK-CNV", "T"}, 
                                     {"(TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD=1 AND TRN_FILE_GENERATION_LOG.VALIDATION_STATUS=1)", "F", "OK", "T"}, 
                                     {"(TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD=1 AND TRN_FILE_GENERATION_LOG.VALIDATION_STATUS=2)", "F", "OK-CM", "T"}, 
                                     {"JAYA", "T", "", "T"}};


            // FORM_QTR joins form number and quarter with a hyphen, so form 24Q and quarter Q3
            // give 24Q-Q3.
            strQueryString = "SELECT MST_COMPANY.COMPANY_ID, " +
                             "       TRN_FILE_GENERATION_LOG.FG_LOG_ID, " +
                             "       MST_COMPANY.COMPANY_NAME, " +
                             "      (TRN_BASIC_INFO.FORM_NO +'-' + TRN_BASIC_INFO.QTR) AS FORM_QTR, " +
                             "       TRN_FILE_GENERATION_LOG.NO_OF_CHALLAN, " +
                             "       TRN_FILE_GENERATION_LOG.NO_OF_DEDUCTEES, " +
                             "       TRN_FILE_GENERATION_LOG.INPUT_FILE_NAME, " +
                             "       TRN_FILE_GENERATION_LOG.DATE_TIME_OF_CREATION, " +
                             "       TRN_FILE_GENERATION_LOG.VALIDATION_STATUS, " +
                             "       TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD, " +
                             "     " + cmnService.J_SQLDBFormat(strCase, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS STATUS " +
                             "FROM   TRN_FILE_GENERATION_LOG, " +
                             "       TRN_BASIC_INFO, " +
                             "       MST_COMPANY " +
                             "WHERE TRN_FILE_GENERATION_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                             "AND   TRN_BASIC_INFO.COMPANY_ID             = MST_COMPANY.COMPANY_ID ";


            
            // rbnSort1 lists the newest files first across companies; rbnSort2 groups by company
            // name and lists each company's newest first. FG_LOG_ID DESC breaks ties between
            // entries with the same creation time, higher id first.
            if ((this.rbnSort1.Checked == true))
            {
                strOrderBy = "TRN_FILE_GENERATION_LOG.DATE_TIME_OF_CREATION DESC," +
                             "MST_COMPANY.COMPANY_NAME,TRN_FILE_GENERATION_LOG.FG_LOG_ID DESC ";
            }
            else if ((this.rbnSort2.Checked == true))
            {
                strOrderBy = " MST_COMPANY.COMPANY_NAME, TRN_FILE_GENERATION_LOG.DATE_TIME_OF_CREATION DESC," +
                             "TRN_FILE_GENERATION_LOG.FG_LOG_ID DESC ";
            }

            strQueryString = strQueryString + " ORDER BY " + strOrderBy;
            // The report object is created on each call and replaces whatever rptcls held from an
            // earlier preview.
            crFileGenerationLog crFileGenLog = new crFileGenerationLog();
            rptcls =  crFileGenLog;
            
           

            txtObj = ((TextObject)(rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"]));
             
            strQtrName = new string[,] { { "txtReportTitle", "File Generation Log" } };
            rptService.J_PreviewReport(ref rptcls,this, strQueryString, strQtrName);


        }
        #endregion

    } 
    #endregion
}
