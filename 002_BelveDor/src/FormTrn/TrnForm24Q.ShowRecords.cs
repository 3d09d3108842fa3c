/*
 * Loads single records from the database into this form's controls: deductor details, a challan
 * for editing, and a challan summary shown before deductee entry. Each method builds a SQL string
 * with the ids written directly into it and stores it in the shared strSQL field. It runs the
 * query through dmlService.J_ExecSqlReturnReader and copies the first row into text boxes, combos
 * and form fields such as strStateCode and lngChallanID. A method returns true when a row was
 * found, and false when the reader is null, no row matches or an exception is caught. When no row
 * matches, the user sees "Data does not exist" and the id field is reset; the two challan methods
 * also reload the challan grid from strQuery, strCheckFields and strOrderBy.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ADODB;
using DGControl;
using BelveDor.FormGen;
using BelveDor.Classes;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace BelveDor.FormTrn
{
    public partial class TrnForm24Q : GenForm
    {
        /// <summary>
        /// Fills the deductor, address, responsible-person and government fields for Company. When
        /// BasicInfoId is 0 it reads the company master; otherwise it reads a company-info record.
        /// The result is true only when a row was loaded into the controls.
        /// </summary>
        private bool LoadBasicDetails(long Company, long BasicInfoId)
        {
            IDataReader dr = null;
            string strBasicInfo = "";

            try
            {

                if (BasicInfoId == 0)
                    strBasicInfo = "MST_COMPANY";
                else
                    strBasicInfo = "TRN_COMPANY_INFO";

                // Every column is prefixed with the chosen table name, so one column list serves
                // both tables. MST_STATE is joined three times under different aliases: plain for
                // the deductor address, RP_STATE for the responsible person and D_STATE for the
                // deductor-state field. Category, state and responsible-person state use inner
                // joins, so a record lacking any of them returns no row. Deductor state and
                // ministry use left joins and may come back null.
                strSQL =
                        "SELECT  " + strBasicInfo + ".COMPANY_ID            AS COMPANY_ID,             " +
                        strBasicInfo + ".COMPANY_NAME          AS COMPANY_NAME,             " +
                        strBasicInfo + ".TAN_NO                AS TAN_NO,             " +
                        strBasicInfo + ".PAN_NO                AS PAN_NO,             " +
                        strBasicInfo + ".BRANCH_DIV            AS BRANCH_DIV,             " +
                        strBasicInfo + ".D_CATEGORY_ID         AS D_CATEGORY_ID," +
                        "MST_CATEGORY.CATEGORY_DESCRIPTION                 AS CATEGORY_DESCRIPTION," +
                        "MST_CATEGORY.CATEGORY_CODE                        AS CATEGORY_CODE," +
                        strBasicInfo + ".FILE_PREFIX           AS FILE_PREFIX," +
                        strBasicInfo + ".ADDRESS1              AS ADDRESS1," +
                        strBasicInfo + ".ADDRESS2              AS ADDRESS2," +
                        strBasicInfo + ".ADDRESS3              AS ADDRESS3," +
                        strBasicInfo + ".ADDRESS4              AS ADDRESS4," +
                        strBasicInfo + ".ADDRESS5              AS ADDRESS5," +
                        strBasicInfo + ".STATE_ID              AS STATE_ID," +
                        "MST_STATE.STATE_CODE                              AS STATE_CODE," +
                        "MST_STATE.STATE_NAME                              AS STATE_NAME," +
                        strBasicInfo + ".PIN_CODE              AS PIN_CODE," +
                        strBasicInfo + ".STD                   AS STD," +
                        strBasicInfo + ".PHONE                 AS PHONE," +
                        strBasicInfo + ".EMAIL                 AS EMAIL," +
                        strBasicInfo + ".PERSON_NAME           AS PERSON_NAME," +
                        strBasicInfo + ".DESIGNATION           AS DESIGNATION," +
                        strBasicInfo + ".FATHER_NAME           AS FATHER_NAME," +
                        strBasicInfo + ".P_ADDRESS1            AS P_ADDRESS1," +
                        strBasicInfo + ".P_ADDRESS2            AS P_ADDRESS2," +
                        strBasicInfo + ".P_ADDRESS3            AS P_ADDRESS3," +
                        strBasicInfo + ".P_ADDRESS4            AS P_ADDRESS4," +
                        strBasicInfo + ".P_ADDRESS5            AS P_ADDRESS5," +
                        strBasicInfo + ".P_STATE_ID            AS P_STATE_ID," +
                        "RP_STATE.STATE_CODE                               AS RP_STATE_CODE," +
                        "RP_STATE.STATE_NAME                               AS RP_STATE_NAME," +
                        strBasicInfo + ".P_PIN_CODE            AS P_PIN_CODE," +
                        strBasicInfo + ".P_PHONE               AS P_PHONE," +
                        strBasicInfo + ".P_STD                 AS P_STD," +
                        strBasicInfo + ".P_EMAIL               AS P_EMAIL," +
                        strBasicInfo + ".P_MOBILE              AS P_MOBILE," +
                        strBasicInfo + ".PAO_CODE              AS PAO_CODE," +
                        strBasicInfo + ".PAO_REG_NO            AS PAO_REG_NO," +
                        strBasicInfo + ".DDO_CODE              AS DDO_CODE," +
                        strBasicInfo + ".DDO_REG_NO            AS DDO_REG_NO," +
                        strBasicInfo + ".D_STATE_ID            AS D_STATE_ID," +
                        "D_STATE.STATE_CODE                                AS D_STATE_CODE," +
                        "D_STATE.STATE_NAME                                AS D_STATE_NAME," +
                        strBasicInfo + ".MINISTRY_ID           AS MINISTRY_ID," +
                        "MST_MINISTRY.MINISTRY_CODE                        AS MINISTRY_CODE," +
                        "MST_MINISTRY.MINISTRY_NAME                        AS MINISTRY_NAME," +
                        strBasicInfo + ".MINISTRY_OTHER        AS MINISTRY_OTHER " +

                        "FROM    (((((" + strBasicInfo + " INNER JOIN MST_CATEGORY              ON " + strBasicInfo +
                        ".D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                        "     INNER JOIN MST_STATE              ON " + strBasicInfo + ".STATE_ID      = MST_STATE.STATE_ID) " +
                        "     INNER JOIN MST_STATE AS RP_STATE              ON " + strBasicInfo +
                        ".P_STATE_ID    = RP_STATE.STATE_ID) " +
                        "     LEFT JOIN  MST_STATE AS D_STATE              ON " + strBasicInfo +
                        ".D_STATE_ID    = D_STATE.STATE_ID) " +
                        "     LEFT JOIN  MST_MINISTRY              ON " + strBasicInfo + ".MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                        "WHERE   " + strBasicInfo + ".COMPANY_ID       = " + Company + " ";

                // The BASIC_INFO_ID filter only applies to TRN_COMPANY_INFO. MST_COMPANY is
                // filtered by company id alone.
                if (BasicInfoId > 0)
                    strSQL = strSQL + " AND " + strBasicInfo + ".BASIC_INFO_ID = " + BasicInfoId + " ";

                // A null reader returns false without a message and without touching the controls.
                dr = dmlService.J_ExecSqlReturnReader(strSQL);
                if (dr == null)
                {
                    return false;
                }
                // Only the first row is used, because the body returns after copying it.
                while (dr.Read())
                {
                    lblDedEmpColName.Text = Convert.ToString(dr["COMPANY_NAME"]);
                    txtDedEmpColName.Text = Convert.ToString(dr["COMPANY_NAME"]);
                    txtResponsiblePersonName.Text = Convert.ToString(dr["PERSON_NAME"]);

                    txtTAN.Text = Convert.ToString(dr["TAN_NO"]);
                    txtPAN.Text = Convert.ToString(dr["PAN_NO"]);
                    // Category is shown as code and description joined by " - ". For example, code
                    // "A" with description "Central" becomes "A - Central".
                    txtType.Text = Convert.ToString(dr["CATEGORY_CODE"]) + " - " + Convert.ToString(dr["CATEGORY_DESCRIPTION"]);
                    // The raw ids are kept in text boxes beside the displayed names. A null
                    // MINISTRY_ID or D_STATE_ID from the left joins becomes an empty string
                    // through Convert.ToString.
                    txtDeductorTypeID.Text = Convert.ToString(dr["D_CATEGORY_ID"]);
                    txtMinistryId.Text = Convert.ToString(dr["MINISTRY_ID"]);
                    txtDeductorTypeStateID.Text = Convert.ToString(dr["D_STATE_ID"]);
                    
                    
                    // TAN, PAN and deductor type are written again into a second set of controls,
                    // so both copies start from the same values.
                    txtTANNo.Text = Convert.ToString(dr["TAN_NO"]);
                    txtPANNo.Text = Convert.ToString(dr["PAN_NO"]);
                    txtDeductorType.Text = Convert.ToString(dr["CATEGORY_CODE"]) + " - " + Convert.ToString(dr["CATEGORY_DESCRIPTION"]);
                    txtBranch.Text = Convert.ToString(dr["BRANCH_DIV"]);
                    txtCompanyPrefix.Text = Convert.ToString(dr["FILE_PREFIX"]);

                    txtAddress1.Text = Convert.ToString(dr["ADDRESS1"]);
                    txtAddress2.Text = Convert.ToString(dr["ADDRESS2"]);
                    txtAddress3.Text = Convert.ToString(dr["ADDRESS3"]);
                    txtAddress4.Text = Convert.ToString(dr["ADDRESS4"]);
                    txtAddress5.Text = Convert.ToString(dr["ADDRESS5"]);
                    // The combos are set by display text only. The matching state code is kept
                    // separately in strStateCode, as is done for strRPStateCode and strDStateCode
                    // below.
                    cmbState.Text = Convert.ToString(dr["STATE_NAME"]);
                    strStateCode = Convert.ToString(dr["STATE_CODE"]);
                    txtPIN.Text = Convert.ToString(dr["PIN_CODE"]);
                    txtSTD.Text = Convert.ToString(dr["STD"]);
                    txtPhone.Text = Convert.ToString(dr["PHONE"]);
                    txtEmail.Text = Convert.ToString(dr["EMAIL"]);

                    txtRPName.Text = Convert.ToString(dr["PERSON_NAME"]);
                    txtRPDesignation.Text = Convert.ToString(dr["DESIGNATION"]);
                    txtRPFatherName.Text = Convert.ToString(dr["FATHER_NAME"]);
                    txtRPAddress1.Text = Convert.ToString(dr["P_ADDRESS1"]);
                    txtRPAddress2.Text = Convert.ToString(dr["P_ADDRESS2"]);
                    txtRPAddress3.Text = Convert.ToString(dr["P_ADDRESS3"]);
                    txtRPAddress4.Text = Convert.ToString(dr["P_ADDRESS4"]);
                    txtRPAddress5.Text = Convert.ToString(dr["P_ADDRESS5"]);
                    cmbRPState.Text = Convert.ToString(dr["RP_STATE_NAME"]);
                    strRPStateCode = Convert.ToString(dr["RP_STATE_CODE"]);
                    txtRPPIN.Text = Convert.ToString(dr["P_PIN_CODE"]);
                    txtRPSTD.Text = Convert.ToString(dr["P_STD"]);
                    txtRPPhone.Text = Convert.ToString(dr["P_PHONE"]);
                    txtRPMobileNo.Text = Convert.ToString(dr["P_MOBILE"]);
                    txtRPEmail.Text = Convert.ToString(dr["P_EMAIL"]);

                    txtPAOCode.Text = Convert.ToString(dr["PAO_CODE"]);
                    txtPAORegNo.Text = Convert.ToString(dr["PAO_REG_NO"]);
                    txtDDOCode.Text = Convert.ToString(dr["DDO_CODE"]);
                    txtDDORegNo.Text = Convert.ToString(dr["DDO_REG_NO"]);
                    // D_STATE_NAME and MINISTRY_NAME come from left joins. Without a match, the
                    // combos receive empty text and the stored codes are empty strings.
                    cmbGovtDedState.Text = Convert.ToString(dr["D_STATE_NAME"]);
                    strDStateCode = Convert.ToString(dr["D_STATE_CODE"]);
                    strMinistryCode = Convert.ToString(dr["MINISTRY_CODE"]);
                    cmbMinistry.Text = Convert.ToString(dr["MINISTRY_NAME"]);
                    txtOtherMinistry.Text = Convert.ToString(dr["MINISTRY_OTHER"]);
                    // blnChkChanged is set to true only on a successful load; the no-row and error
                    // paths leave it unchanged.
                    blnChkChanged = true;

                    // The reader is closed here because the return leaves before the cleanup after
                    // the loop.
                    dr.Close();
                    dr.Dispose();
                    return true;
                }
                dr.Close();
                dr.Dispose();
                // When no row matches, lngSearchId is cleared so the form no longer holds the id
                // that failed.
                cmnService.J_UserMessage("Data does not exist");
                lngSearchId = 0;
                return false;
            }
            catch (Exception Ex)
            {
                // The reader may still be null if the query call itself threw, so it is only
                // closed when one was obtained.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                cmnService.J_UserMessage(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads one challan by CHALLAN_ID into the editing controls and records it in
        /// lngChallanID. When the id does not exist, the method clears lngChallanID, refreshes the
        /// challan grid and returns false.
        /// </summary>
        private bool ShowChallanRecord(long Id)
        {
            IDataReader dr = null;

            try
            {
                // J_SQLDBFormat wraps DEPOSIT_DATE so the database returns it as DD/MM/YYYY text,
                // ready for the masked date box. The WHERE equality on SECTION_ID acts as an inner
                // join, so a challan whose section is missing from MST_SECTION reads as not found.
                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                        "TRN_CHALLAN.SL_NO               AS SL_NO," +
                        "TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                        "MST_SECTION.SECTION_NO          AS SECTION_NO," +
                        "MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION," +
                        "" +
                        cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                        " AS DEPOSIT_DATE," +
                        "TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                        "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                        "TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                        "TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO," +
                        "TRN_CHALLAN.TDS                 AS TDS," +
                        "TRN_CHALLAN.SURCHARGE           AS SURCHARGE," +
                        "TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS," +
                        "TRN_CHALLAN.INTEREST            AS INTEREST," +
                        "TRN_CHALLAN.OTHERS              AS OTHERS," +
                        "TRN_CHALLAN.TOT_TAX             AS TOT_TAX," +
                        "TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED," +
                        "TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED," +
                        "TRN_CHALLAN.REMARKS             AS REMARKS," +
                        "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                        "FROM   TRN_CHALLAN," +
                        "MST_SECTION " +
                        "WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
                        "AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";

                dr = dmlService.J_ExecSqlReturnReader(strSQL);
                if (dr == null)
                {
                    return false;
                }
                while (dr.Read())
                {
                    // lngChallanID is set only after a row is confirmed; the no-row path sets it
                    // to 0.
                    lngChallanID = Id;

                    txtChallanSrlNo.Text = Convert.ToString(dr["SL_NO"]);
                    // blnSectionDisplay is false while cmbSection.Text is assigned. It becomes
                    // true again only after the section description label has been filled.
                    blnSectionDisplay = false;
                    cmbSection.Text = Convert.ToString(dr["SECTION_NO"]);
                    lblSectionDisplay.Visible = true;
                    lblSectionDisplay.Text = Convert.ToString(dr["SECTION_DESCRIPTION"]);
                    blnSectionDisplay = true;
                    mskDateOfPayment.Text = Convert.ToString(dr["DEPOSIT_DATE"]);
                    txtBSRCode.Text = Convert.ToString(dr["BSR_CODE"]);
                    txtChallanNo.Text = Convert.ToString(dr["CHALLAN_NO"]);
                    txtTransferVoucherNo.Text = Convert.ToString(dr["TRANSFER_VOUCHER_NO"]);
                    txtChequeNo.Text = Convert.ToString(dr["CHEQUE_NO"]);
                    // Each amount turns an empty value into "0" before parsing, and
                    // Convert.ToString turns a null column into "". As a result, null shows as
                    // "0.00" and 1234.5 shows as "1234.50". A non-numeric text value would throw
                    // and end in the catch block.
                    txtTDS.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["TDS"]) == "") ? "0" : Convert.ToString(dr["TDS"])));
                    txtSurcharge.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["SURCHARGE"]) == "") ? "0" : Convert.ToString(dr["SURCHARGE"])));
                    txtEducationCess.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["EDUCATION_CESS"]) == "") ? "0" : Convert.ToString(dr["EDUCATION_CESS"])));
                    txtInterests.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["INTEREST"]) == "") ? "0" : Convert.ToString(dr["INTEREST"])));
                    txtOthers.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["OTHERS"]) == "") ? "0" : Convert.ToString(dr["OTHERS"])));
                    txtTotalTax.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["TOT_TAX"]) == "") ? "0" : Convert.ToString(dr["TOT_TAX"])));
                    txtInterestAllocated.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["INTEREST_ALLOCATED"]) == "") ? "0" : Convert.ToString(dr["INTEREST_ALLOCATED"])));
                    txtOthersAllocated.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["OTHERS_ALLOCATED"]) == "") ? "0" : Convert.ToString(dr["OTHERS_ALLOCATED"])));
                    txtRemarks.Text = Convert.ToString(dr["REMARKS"]);
                    // BOOK_ENTRY "1" checks the box and "0" clears it. Any other value, including
                    // null, leaves the checkbox in its previous state.
                    if (Convert.ToString(dr["BOOK_ENTRY"]) == "1")
                        chkBookEntry.Checked = true;
                    else if (Convert.ToString(dr["BOOK_ENTRY"]) == "0")
                        chkBookEntry.Checked = false;

                    dr.Close();
                    dr.Dispose();
                    // Focus moves to the section combo after a successful load.
                    cmbSection.Select();
                    return true;
                }

                dr.Close();
                dr.Dispose();
                cmnService.J_UserMessage("Data does not exist");
                lngChallanID = 0;

                // The grid query appends strCheckFields, when present, between strQuery and the
                // ORDER BY. The values from lstCheckValues are passed as command parameters
                // through J_ParamCommand.
                if (strCheckFields == "")
                    strSQL = strQuery + "order by " + strOrderBy;
                else
                    strSQL = strQuery + strCheckFields + "order by " + strOrderBy;

                // The previous grid dataset is cleared before J_ShowDataInGrid replaces the
                // reference.
                if (dsetChallanGridClone != null)
                    dsetChallanGridClone.Clear();
                dsetChallanGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, dmlService.J_ParamCommand(lstCheckValues.ToArray()), strSQL, strMatrix);
                return false;
            }
            catch (Exception Ex)
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                cmnService.J_UserMessage(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads a challan summary into the read-only challan-details controls and sets
        /// lngChallanID. It also toggles the higher-rate option based on the selected financial
        /// year. A missing id refreshes the grid and returns false.
        /// </summary>
        private bool ShowChallanDetailsRecord(long Id)
        {
            IDataReader dr = null;

            try
            {
                // Each row pairs a condition with a column for J_SQLDBFormat's Case_End form.
                // BOOK_ENTRY = 1 yields TRANSFER_VOUCHER_NO and BOOK_ENTRY = 0 yields CHALLAN_NO.
                // The result is aliased CHALLAN_NO, so one text box shows whichever number
                // applies.
                string[,] strDateFields ={ { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO","F" }, 
                                                        { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}};

                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                        "TRN_CHALLAN.SL_NO               AS SL_NO," +
                        "TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                        "MST_SECTION.SECTION_NO          AS SECTION_NO," +
                        "" +
                        cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                        " AS DEPOSIT_DATE," +
                        "TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                        "" + cmnService.J_SQLDBFormat(strDateFields, J_SQLColFormat.Case_End) +
                        " AS CHALLAN_NO," +
                        "TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO," +
                        "TRN_CHALLAN.TDS                 AS TDS," +
                        "TRN_CHALLAN.SURCHARGE           AS SURCHARGE," +
                        "TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS," +
                        "TRN_CHALLAN.INTEREST            AS INTEREST," +
                        "TRN_CHALLAN.OTHERS              AS OTHERS," +
                        "TRN_CHALLAN.TOT_TAX - " + 
                        "TRN_CHALLAN.INTEREST_ALLOCATED - " +
                        "TRN_CHALLAN.OTHERS_ALLOCATED    AS TOT_TAX," +
                        "TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX," +
                        "TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED," +
                        "TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED," +
                        "TRN_CHALLAN.REMARKS             AS REMARKS," +
                        "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                        "FROM   TRN_CHALLAN," +
                        "MST_SECTION " +
                        "WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
                        "AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";

                dr = dmlService.J_ExecSqlReturnReader(strSQL);
                if (dr == null)
                {
                    return false;
                }
                // As in the other loaders, only the first row is read before returning.
                while (dr.Read())
                {
                    lngChallanID = Id;
                    txtViewChallanDetailsSrlNo.Text = Convert.ToString(dr["SL_NO"]);
                    txtViewChallanDetailsSection.Text = Convert.ToString(dr["SECTION_NO"]);
                    mskViewChallanDetailsDate.Text = Convert.ToString(dr["DEPOSIT_DATE"]);
                    txtViewChallanDetailsChallanNo.Text = Convert.ToString(dr["CHALLAN_NO"]);
                    // The caption follows the same BOOK_ENTRY choice as the CASE expression, so
                    // the label matches the number shown. Any other BOOK_ENTRY value leaves the
                    // caption unchanged.
                    if (Convert.ToString(dr["BOOK_ENTRY"]) == "1")
                        lblViewChallanDetailsChallanNo.Text = "Trf Vchr(DDO Sl.)";
                    else if (Convert.ToString(dr["BOOK_ENTRY"]) == "0")
                        lblViewChallanDetailsChallanNo.Text = "Challan No.";
                    txtViewChallanDetailsTotalTax.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["TOT_TAX"]) == "") ? "0" : Convert.ToString(dr["TOT_TAX"])));
                    // CTRL_TOT_TAX is copied unchanged into the deductee total box, with the same
                    // empty-to-zero formatting.
                    txtViewDeducteeTotalTaxDeposited.Text = String.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dr["CTRL_TOT_TAX"]) == "") ? "0" : Convert.ToString(dr["CTRL_TOT_TAX"])));
                    // The item data of the selected financial-year entry decides visibility. For
                    // example, item data 3 hides rbnHigherRate and 4 or above shows it.
                    if (Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 4)
                        rbnHigherRate.Visible = false;
                    else rbnHigherRate.Visible = true;

                    dr.Close();
                    dr.Dispose();
                    // Focus moves to the deductee name so entry can continue after the summary
                    // loads.
                    txtDeducteeName.Select();
                    return true;
                }
                dr.Close();
                dr.Dispose();
                cmnService.J_UserMessage("Data does not exist");
                // lngChallanID is cleared, so no challan stays selected after a failed lookup.
                lngChallanID = 0;

                // The grid query is rebuilt the same way as in ShowChallanRecord, from the shared
                // strQuery, strCheckFields and strOrderBy fields.
                if (strCheckFields == "")
                    strSQL = strQuery + "order by " + strOrderBy;
                else
                    strSQL = strQuery + strCheckFields + "order by " + strOrderBy;

                if (dsetChallanDetailsGridClone != null)
                    dsetChallanDetailsGridClone.Clear();
                // The refreshed rows go into dgcViewChallan, and the returned dataset is kept in
                // dsetChallanDetailsGridClone.
                dsetChallanDetailsGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, dmlService.J_ParamCommand(lstCheckValues.ToArray()), strSQL, strMatrix);
                return false;
            }
            catch (Exception Ex)
            {
                // Same cleanup as the other loaders: the reader is closed only if it was created,
                // then the exception text is shown and false is returned.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                cmnService.J_UserMessage(Ex.Message);
                return false;
            }
        }
    }
}
