/*
 * Loads one database record at a time into the controls of this form. Each method builds a SQL
 * string in the shared strSQL field, with the id concatenated in, and opens a reader through
 * dmlService. It copies the first returned row into text boxes, combos and labels, then closes the
 * reader and returns true. If the reader is null, no row comes back or an exception is thrown, the
 * method returns false, and cmnService.J_UserMessage shows a message for the last two cases. The
 * two challan methods share lngChallanID and, when nothing is found, rebuild the dgcViewChallan
 * grid from strQuery, strCheckFields, strOrderBy, objCheckValues and strMatrix.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using System.Data.OracleClient;
#region Using
using BelveDor.Classes;
using ADODB;
using DGControl;
using BelveDor.FormMst;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using BelveDor.FormRpt;
using System.Xml.Serialization;
using System.Xml.Schema;
#endregion
namespace BelveDor.FormTrn
{
	public partial class TrnForm26Q1:BelveDor.FormGen.GenForm
	{
		#region "Procedures"
		
		/// <summary>
		/// Fills the header, deductor, person-responsible and government-deductor controls for one
		/// company. A BasicInfoId of 0 reads MST_COMPANY filtered only by COMPANY_ID. A positive
		/// BasicInfoId reads TRN_COMPANY_INFO filtered by both COMPANY_ID and BASIC_INFO_ID. A
		/// negative value selects TRN_COMPANY_INFO but adds no BASIC_INFO_ID filter, because that
		/// filter is added only when the id is greater than zero.
		/// </summary>
		private bool LoadBasicDetails(long Company, long BasicInfoId)
		{
			// Declared outside the try so the catch block can still close the reader if a later
			// step throws.
			System.Data.IDataReader idrLoadBasicDetails = null;
			
			string strCompanyInfoMergeTableName = "";
			
			try
			{
				// For example, BasicInfoId 0 gives "MST_COMPANY.COMPANY_NAME" in every column
				// reference, while BasicInfoId 7 gives "TRN_COMPANY_INFO.COMPANY_NAME" and later
				// adds "AND TRN_COMPANY_INFO.BASIC_INFO_ID = 7".
				if (BasicInfoId == 0)
					strCompanyInfoMergeTableName = "MST_COMPANY";
				else
					strCompanyInfoMergeTableName = "TRN_COMPANY_INFO";
				
				// Every company column is prefixed with the table chosen above, and MST_STATE is
				// joined three times under different aliases: the deductor address state, RP_STATE
				// for the person responsible and D_STATE for the government deductor. Category,
				// state and RP_STATE are inner joins, so a company without a matching row in any
				// of them returns nothing and takes the "Data does not exist" path. D_STATE and
				// MST_MINISTRY are left joins, so their columns can be null, and Convert.ToString
				// turns a null into an empty string.
				strSQL = "SELECT  " +
                                "" + strCompanyInfoMergeTableName + ".COMPANY_ID            AS COMPANY_ID, " +
                                "" + strCompanyInfoMergeTableName + ".COMPANY_NAME          AS COMPANY_NAME, " +
                                "" + strCompanyInfoMergeTableName + ".TAN_NO                AS TAN_NO, " +
                                "" + strCompanyInfoMergeTableName + ".PAN_NO                AS PAN_NO, " +
                                "" + strCompanyInfoMergeTableName + ".BRANCH_DIV            AS BRANCH_DIV, " +
                                "" + strCompanyInfoMergeTableName + ".D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                                "MST_CATEGORY.CATEGORY_DESCRIPTION                 AS CATEGORY_DESCRIPTION, " +
                                "MST_CATEGORY.CATEGORY_CODE                        AS CATEGORY_CODE, " +
                                "" + strCompanyInfoMergeTableName + ".FILE_PREFIX           AS FILE_PREFIX, " +
                                "" + strCompanyInfoMergeTableName + ".ADDRESS1              AS ADDRESS1, " +
                                "" + strCompanyInfoMergeTableName + ".ADDRESS2              AS ADDRESS2, " +
                                "" + strCompanyInfoMergeTableName + ".ADDRESS3              AS ADDRESS3, " +
                                "" + strCompanyInfoMergeTableName + ".ADDRESS4              AS ADDRESS4, " +
                                "" + strCompanyInfoMergeTableName + ".ADDRESS5              AS ADDRESS5, " +
                                "" + strCompanyInfoMergeTableName + ".STATE_ID              AS STATE_ID, " +
                                "MST_STATE.STATE_CODE                              AS STATE_CODE, " +
                                "MST_STATE.STATE_NAME                              AS STATE_NAME, " +
                                "" + strCompanyInfoMergeTableName + ".PIN_CODE              AS PIN_CODE, " +
                                "" + strCompanyInfoMergeTableName + ".STD                   AS STD, " +
                                "" + strCompanyInfoMergeTableName + ".PHONE                 AS PHONE, " +
                                "" + strCompanyInfoMergeTableName + ".EMAIL                 AS EMAIL, " +
                                "" + strCompanyInfoMergeTableName + ".PERSON_NAME           AS PERSON_NAME, " +
                                "" + strCompanyInfoMergeTableName + ".DESIGNATION           AS DESIGNATION, " +
                                "" + strCompanyInfoMergeTableName + ".FATHER_NAME           AS FATHER_NAME, " +
                                "" + strCompanyInfoMergeTableName + ".P_ADDRESS1            AS P_ADDRESS1, " +
                                "" + strCompanyInfoMergeTableName + ".P_ADDRESS2            AS P_ADDRESS2, " +
                                "" + strCompanyInfoMergeTableName + ".P_ADDRESS3            AS P_ADDRESS3, " +
                                "" + strCompanyInfoMergeTableName + ".P_ADDRESS4            AS P_ADDRESS4, " +
                                "" + strCompanyInfoMergeTableName + ".P_ADDRESS5            AS P_ADDRESS5, " +
                                "" + strCompanyInfoMergeTableName + ".P_STATE_ID            AS P_STATE_ID, " +
                                "RP_STATE.STATE_CODE                               AS RP_STATE_CODE, " +
                                "RP_STATE.STATE_NAME                               AS RP_STATE_NAME, " +
                                "" + strCompanyInfoMergeTableName + ".P_PIN_CODE            AS P_PIN_CODE, " +
                                "" + strCompanyInfoMergeTableName + ".P_PHONE               AS P_PHONE, " +
                                "" + strCompanyInfoMergeTableName + ".P_STD                 AS P_STD, " +
                                "" + strCompanyInfoMergeTableName + ".P_EMAIL               AS P_EMAIL, " +
                                "" + strCompanyInfoMergeTableName + ".P_MOBILE              AS P_MOBILE, " +
                                "" + strCompanyInfoMergeTableName + ".PAO_CODE              AS PAO_CODE, " +
                                "" + strCompanyInfoMergeTableName + ".PAO_REG_NO            AS PAO_REG_NO, " +
                                "" + strCompanyInfoMergeTableName + ".DDO_CODE              AS DDO_CODE, " +
                                "" + strCompanyInfoMergeTableName + ".DDO_REG_NO            AS DDO_REG_NO, " +
                                "" + strCompanyInfoMergeTableName + ".D_STATE_ID            AS D_STATE_ID, " +
                                "D_STATE.STATE_CODE                                AS D_STATE_CODE, " +
                                "D_STATE.STATE_NAME                                AS D_STATE_NAME, " +
                                "" + strCompanyInfoMergeTableName + ".MINISTRY_ID           AS MINISTRY_ID, " +
                                "MST_MINISTRY.MINISTRY_CODE                        AS MINISTRY_CODE, " +
                                "MST_MINISTRY.MINISTRY_NAME                        AS MINISTRY_NAME, " +
                                "" + strCompanyInfoMergeTableName + ".MINISTRY_OTHER        AS MINISTRY_OTHER " +
                                "FROM    (((((" + strCompanyInfoMergeTableName + " " +
                                " INNER JOIN MST_CATEGORY              ON " + strCompanyInfoMergeTableName + ".D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                                "      INNER JOIN MST_STATE              ON " + strCompanyInfoMergeTableName + ".STATE_ID      = MST_STATE.STATE_ID) " +
                                "      INNER JOIN MST_STATE AS RP_STATE              ON " + strCompanyInfoMergeTableName + ".P_STATE_ID    = RP_STATE.STATE_ID) " +
                                "      LEFT JOIN  MST_STATE AS D_STATE              ON " + strCompanyInfoMergeTableName + ".D_STATE_ID    = D_STATE.STATE_ID) " +
                                "      LEFT JOIN  MST_MINISTRY              ON " + strCompanyInfoMergeTableName + ".MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                                "WHERE   " + strCompanyInfoMergeTableName + ".COMPANY_ID       = " + Company + " ";

				// Appended after the WHERE clause, so the query filters on both COMPANY_ID and
				// BASIC_INFO_ID.
				if (BasicInfoId > 0)
					strSQL = strSQL + " AND " + strCompanyInfoMergeTableName + ".BASIC_INFO_ID = " + BasicInfoId + " ";
				// A null reader is treated as failure with no message from this method.
				idrLoadBasicDetails = dmlService.J_ExecSqlReturnReader(strSQL);
				
				if (idrLoadBasicDetails == null)
				{
					return false;
				}
				
				// Works as an if rather than a loop: the body returns after the first row, so any
				// further matching rows are ignored.
				while (idrLoadBasicDetails.Read())
				{
					//Show the details of Company in the controls
					//Header
					lblDedEmpColName.Text = System.Convert.ToString(idrLoadBasicDetails["COMPANY_NAME"]);
					// The company name is shown in both the header label and the deductor name
					// text box, and the person name in both txtResponsiblePersonName and txtRPName
					// below, so both copies of each start with the same value.
					txtDedEmpColName.Text = System.Convert.ToString(idrLoadBasicDetails["COMPANY_NAME"]);
					txtResponsiblePersonName.Text = System.Convert.ToString(idrLoadBasicDetails["PERSON_NAME"]);
					
					txtTAN.Text = System.Convert.ToString(idrLoadBasicDetails["TAN_NO"]);
					txtPAN.Text = System.Convert.ToString(idrLoadBasicDetails["PAN_NO"]);
					// Category is shown as "code - description". The bare D_CATEGORY_ID,
					// MINISTRY_ID and D_STATE_ID are kept in separate text boxes alongside it.
					txtType.Text = System.Convert.ToString(idrLoadBasicDetails["CATEGORY_CODE"]) + " - " + System.Convert.ToString(idrLoadBasicDetails["CATEGORY_DESCRIPTION"]);
					txtDeductorTypeID.Text = System.Convert.ToString(idrLoadBasicDetails["D_CATEGORY_ID"]);
					txtMinistryId.Text = System.Convert.ToString(idrLoadBasicDetails["MINISTRY_ID"]);
					txtDeductorTypeStateID.Text = System.Convert.ToString(idrLoadBasicDetails["D_STATE_ID"]);
					txtTANNo.Text = System.Convert.ToString(idrLoadBasicDetails["TAN_NO"]);
					txtPANNo.Text = System.Convert.ToString(idrLoadBasicDetails["PAN_NO"]);
					txtDeductorType.Text = System.Convert.ToString(idrLoadBasicDetails["CATEGORY_CODE"]) + " - " + System.Convert.ToString(idrLoadBasicDetails["CATEGORY_DESCRIPTION"]);
					txtBranch.Text = System.Convert.ToString(idrLoadBasicDetails["BRANCH_DIV"]);
					txtCompanyPrefix.Text = System.Convert.ToString(idrLoadBasicDetails["FILE_PREFIX"]);
					//Controls on Deductor details page
					txtAddress1.Text = System.Convert.ToString(idrLoadBasicDetails["ADDRESS1"]);
					txtAddress2.Text = System.Convert.ToString(idrLoadBasicDetails["ADDRESS2"]);
					txtAddress3.Text = System.Convert.ToString(idrLoadBasicDetails["ADDRESS3"]);
					txtAddress4.Text = System.Convert.ToString(idrLoadBasicDetails["ADDRESS4"]);
					txtAddress5.Text = System.Convert.ToString(idrLoadBasicDetails["ADDRESS5"]);
					// The state combo is set by its displayed name, and the matching STATE_CODE is
					// kept in strStateCode. The person-responsible and government-deductor states
					// below follow the same name-plus-code pattern.
					cmbState.Text = System.Convert.ToString(idrLoadBasicDetails["STATE_NAME"]);
					strStateCode = System.Convert.ToString(idrLoadBasicDetails["STATE_CODE"]);
					txtPIN.Text = System.Convert.ToString(idrLoadBasicDetails["PIN_CODE"]);
					txtSTD.Text = System.Convert.ToString(idrLoadBasicDetails["STD"]);
					txtPhone.Text = System.Convert.ToString(idrLoadBasicDetails["PHONE"]);
					txtEmail.Text = System.Convert.ToString(idrLoadBasicDetails["EMAIL"]);
					//Controls on Person Responsible details page
					txtRPName.Text = System.Convert.ToString(idrLoadBasicDetails["PERSON_NAME"]);
					txtRPDesignation.Text = System.Convert.ToString(idrLoadBasicDetails["DESIGNATION"]);
					txtRPFatherName.Text = System.Convert.ToString(idrLoadBasicDetails["FATHER_NAME"]);
					txtRPAddress1.Text = System.Convert.ToString(idrLoadBasicDetails["P_ADDRESS1"]);
					txtRPAddress2.Text = System.Convert.ToString(idrLoadBasicDetails["P_ADDRESS2"]);
					txtRPAddress3.Text = System.Convert.ToString(idrLoadBasicDetails["P_ADDRESS3"]);
					txtRPAddress4.Text = System.Convert.ToString(idrLoadBasicDetails["P_ADDRESS4"]);
					txtRPAddress5.Text = System.Convert.ToString(idrLoadBasicDetails["P_ADDRESS5"]);
					cmbRPState.Text = System.Convert.ToString(idrLoadBasicDetails["RP_STATE_NAME"]);
					strRPStateCode = System.Convert.ToString(idrLoadBasicDetails["RP_STATE_CODE"]);
					txtRPPIN.Text = System.Convert.ToString(idrLoadBasicDetails["P_PIN_CODE"]);
					txtRPSTD.Text = System.Convert.ToString(idrLoadBasicDetails["P_STD"]);
					txtRPPhone.Text = System.Convert.ToString(idrLoadBasicDetails["P_PHONE"]);
					txtRPMobileNo.Text = System.Convert.ToString(idrLoadBasicDetails["P_MOBILE"]);
					txtRPEmail.Text = System.Convert.ToString(idrLoadBasicDetails["P_EMAIL"]);
					//Controls on Government Deductor's details page
					txtPAOCode.Text = System.Convert.ToString(idrLoadBasicDetails["PAO_CODE"]);
					txtPAORegNo.Text = System.Convert.ToString(idrLoadBasicDetails["PAO_REG_NO"]);
					txtDDOCode.Text = System.Convert.ToString(idrLoadBasicDetails["DDO_CODE"]);
					txtDDORegNo.Text = System.Convert.ToString(idrLoadBasicDetails["DDO_REG_NO"]);
					
					cmbGovtDedState.Text = System.Convert.ToString(idrLoadBasicDetails["D_STATE_NAME"]);
					strDStateCode = System.Convert.ToString(idrLoadBasicDetails["D_STATE_CODE"]);
					
					// Ministry comes from the left join, so a company with no ministry gets empty
					// code and name, and only MINISTRY_OTHER may carry text.
					strMinistryCode = System.Convert.ToString(idrLoadBasicDetails["MINISTRY_CODE"]);
					cmbMinistry.Text = System.Convert.ToString(idrLoadBasicDetails["MINISTRY_NAME"]);
					txtOtherMinistry.Text = System.Convert.ToString(idrLoadBasicDetails["MINISTRY_OTHER"]);
					
					// The form-level blnChkChanged flag is set only after every control holds the
					// loaded values.
					blnChkChanged = true;
					
					// The reader is closed here because the return skips the cleanup after the
					// loop.
					idrLoadBasicDetails.Close();
					idrLoadBasicDetails.Dispose();

					return true;
				}
				
				// Reached only when the query returned no row. The reader is closed, the user is
				// told, and lngSearchId is cleared so no company stays selected.
				idrLoadBasicDetails.Close();
				idrLoadBasicDetails.Dispose();
				
				cmnService.J_UserMessage("Data does not exist");
				lngSearchId = 0;
				return false;
			}
			catch (System.Exception excep)
			{
				// The reader is still null if the exception happened before or during
				// J_ExecSqlReturnReader, so it is closed only when it exists.
				if (idrLoadBasicDetails != null)
				{
					idrLoadBasicDetails.Close();
					idrLoadBasicDetails.Dispose();
				}
				cmnService.J_UserMessage(excep.Message);
				return false;
			}
		}
		/// <summary>
		/// Fills the challan entry controls from one TRN_CHALLAN row joined to MST_SECTION. It
		/// returns true and sets lngChallanID when the row exists. Otherwise it clears
		/// lngChallanID, reloads the challan grid and returns false.
		/// </summary>
		private bool ShowChallanRecord(long Id)
		{
			System.Data.IDataReader idrShowChallanRecord = null;
			
			try
			{
				// The deposit date is formatted in SQL by J_SQLDBFormat with DateFormatDDMMYYYY,
				// so the text can go straight into the masked date box. The comma join with the
				// WHERE condition acts as an inner join, so a challan whose SECTION_ID has no
				// MST_SECTION row is reported as not existing.
				strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
				"TRN_CHALLAN.SL_NO               AS SL_NO, " +
				"TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
				"MST_SECTION.SECTION_NO          AS SECTION_NO, " +
				"MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
				"" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE, " +
				"TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
				"TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
				"TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
				"TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
				"TRN_CHALLAN.TDS                 AS TDS, " +
				"TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
				"TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
				"TRN_CHALLAN.INTEREST            AS INTEREST, " +
				"TRN_CHALLAN.OTHERS              AS OTHERS, " +
				"TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
				"TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +
				"TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +
				"TRN_CHALLAN.REMARKS             AS REMARKS, " +
				"TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
				"FROM   TRN_CHALLAN, " +
				"MST_SECTION " +
				"WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
				"AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";
				idrShowChallanRecord = dmlService.J_ExecSqlReturnReader(strSQL);
				
				if (idrShowChallanRecord == null)
				{
					return false;
				}
				
				while (idrShowChallanRecord.Read())
				{
					// The current challan id is recorded only when the row was actually found.
					lngChallanID = Id;
					
					txtChallanSrlNo.Text = System.Convert.ToString(idrShowChallanRecord["SL_NO"]);
					// The section number is assigned while blnSectionDisplay is false. The flag
					// goes back to true only after the description label has been filled from the
					// same row.
					blnSectionDisplay = false;
					cmbSection.Text = System.Convert.ToString(idrShowChallanRecord["SECTION_NO"]);
					lblSectionDisplay.Visible = true;
					lblSectionDisplay.Text = System.Convert.ToString(idrShowChallanRecord["SECTION_DESCRIPTION"]);
					blnSectionDisplay = true;
					mskDateOfPayment.Text = System.Convert.ToString(idrShowChallanRecord["DEPOSIT_DATE"]);
					txtBSRCode.Text = System.Convert.ToString(idrShowChallanRecord["BSR_CODE"]);
					txtChallanNo.Text = System.Convert.ToString(idrShowChallanRecord["CHALLAN_NO"]);
					txtTransferVoucherNo.Text = System.Convert.ToString(idrShowChallanRecord["TRANSFER_VOUCHER_NO"]);
					txtChequeNo.Text = System.Convert.ToString(idrShowChallanRecord["CHEQUE_NO"]);
					// Each amount column goes through the same steps: a null reads as an empty
					// string, is replaced by "0", is converted to double and is shown with two
					// decimals. For example, TDS 1500 becomes "1500.00", 12.5 becomes "12.50" and
					// null becomes "0.00".
					txtTDS.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["TDS"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["TDS"])));
					txtSurcharge.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["SURCHARGE"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["SURCHARGE"])));
					txtEducationCess.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["EDUCATION_CESS"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["EDUCATION_CESS"])));
					txtInterests.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["INTEREST"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["INTEREST"])));
					txtOthers.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["OTHERS"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["OTHERS"])));
					txtTotalTax.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["TOT_TAX"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["TOT_TAX"])));
					txtInterestAllocated.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["INTEREST_ALLOCATED"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["INTEREST_ALLOCATED"])));
					txtOthersAllocated.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanRecord["OTHERS_ALLOCATED"]) == "" ? "0" : System.Convert.ToString(idrShowChallanRecord["OTHERS_ALLOCATED"])));
					
					txtRemarks.Text = System.Convert.ToString(idrShowChallanRecord["REMARKS"]);
					
					// BOOK_ENTRY "1" ticks the box and "0" clears it. Any other value, including
					// null, leaves the check box as it was before the load.
					if (System.Convert.ToString(idrShowChallanRecord["BOOK_ENTRY"]) == "1")
						chkBookEntry.Checked = true;
					else if (System.Convert.ToString(idrShowChallanRecord["BOOK_ENTRY"]) == "0")
						chkBookEntry.Checked = false;
					
					idrShowChallanRecord.Close();
					idrShowChallanRecord.Dispose();
					// After loading, focus moves to the section combo so editing starts there.
					cmbSection.Select();
					
					return true;
				}
				
				// No-row path: close the reader, tell the user, clear lngChallanID and refresh the
				// challan grid.
				idrShowChallanRecord.Close();
				idrShowChallanRecord.Dispose();
				
				cmnService.J_UserMessage("Data does not exist");
				lngChallanID = 0;
				// The grid query is strQuery followed by the optional filter text in
				// strCheckFields and then "order by " plus strOrderBy. This overwrites strSQL, so
				// the field no longer holds the challan query afterwards.
				if (strCheckFields == "")
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
				
				// The previous grid dataset is cleared before J_ShowDataInGrid returns a new one.
				// The new one is bound to dgcViewChallan, with parameters built from
				// objCheckValues by J_ParamCommand.
				if (dsetChallanGridClone != null)
					dsetChallanGridClone.Clear();
				dsetChallanGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, dmlService.J_ParamCommand(objCheckValues), strSQL, strMatrix);
				
				return false;
			}
			catch (System.Exception excep)
			{
				// The reader may be null here if the exception came before it was opened.
				if (idrShowChallanRecord != null)
				{
					idrShowChallanRecord.Close();
					idrShowChallanRecord.Dispose();
				}
				cmnService.J_UserMessage(excep.Message);
				return false;
			}
		}
		/// <summary>
		/// Fills the view-challan-details controls for one challan and sets which deduction-reason
		/// radio buttons are visible from its section and the selected financial year. Focus then
		/// goes to the deductee name box. On no row it clears lngChallanID, reloads the grid and
		/// returns false.
		/// </summary>
		private bool ShowChallanDetailsRecord(long Id)
		{
			System.Data.IDataReader idrShowChallanDetailsRecord = null;
			
			try
			{
				// Two rows for the Case_End format of J_SQLDBFormat, pairing a condition with a
				// column. When BOOK_ENTRY is 1 the displayed number is TRANSFER_VOUCHER_NO, and
				// when it is 0 it is CHALLAN_NO. Either way the result is aliased CHALLAN_NO.
				string[,] strBookEntryFields = {
				{
					"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"
				},
				{
					"TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "TRN_CHALLAN.CHALLAN_NO", "F"
				}
				};
				
				// TOT_TAX here is the challan total minus the allocated interest and the allocated
				// others. For example, 10000 - 200 - 100 gives 9700. If any of the three is null,
				// the SQL result is null and is shown as 0.00 below. CTRL_TOT_TAX is read
				// unchanged.
				strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
				"TRN_CHALLAN.SL_NO               AS SL_NO, " +
				"TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
				"MST_SECTION.SECTION_NO          AS SECTION_NO, " +
				"" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE, " +
				"TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
				"" + cmnService.J_SQLDBFormat(strBookEntryFields, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
				"TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
				"TRN_CHALLAN.TDS                 AS TDS, " +
				"TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
				"TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
				"TRN_CHALLAN.INTEREST            AS INTEREST, " +
				"TRN_CHALLAN.OTHERS              AS OTHERS, " +
				"TRN_CHALLAN.TOT_TAX - " +
				"TRN_CHALLAN.INTEREST_ALLOCATED - " +
				"TRN_CHALLAN.OTHERS_ALLOCATED    AS TOT_TAX, " +
				"TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX, " +
				"TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +
				"TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +
				"TRN_CHALLAN.REMARKS             AS REMARKS, " +
				"TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
				"FROM   TRN_CHALLAN, " +
				"MST_SECTION " +
				"WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
				"AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";
				idrShowChallanDetailsRecord = dmlService.J_ExecSqlReturnReader(strSQL);
				
				if (idrShowChallanDetailsRecord == null)
				{
					return false;
				}
				
				while (idrShowChallanDetailsRecord.Read())
				{
					// The current challan id is set only when the row exists, as in
					// ShowChallanRecord.
					lngChallanID = Id;
					
					txtViewChallanDetailsSrlNo.Text = System.Convert.ToString(idrShowChallanDetailsRecord["SL_NO"]);
					txtViewChallanDetailsSection.Text = System.Convert.ToString(idrShowChallanDetailsRecord["SECTION_NO"]);
					mskViewChallanDetailsDate.Text = System.Convert.ToString(idrShowChallanDetailsRecord["DEPOSIT_DATE"]);
					txtViewChallanDetailsChallanNo.Text = System.Convert.ToString(idrShowChallanDetailsRecord["CHALLAN_NO"]);
					// The label is chosen by the same BOOK_ENTRY values as the CASE column above,
					// so label and number stay in step. Any other BOOK_ENTRY value leaves the
					// label text unchanged.
					if (System.Convert.ToString(idrShowChallanDetailsRecord["BOOK_ENTRY"]) == "1")
						lblViewChallanDetailsChallanNo.Text = "Trf Vchr(DDO Sl.)";
					else if (System.Convert.ToString(idrShowChallanDetailsRecord["BOOK_ENTRY"]) == "0")
						lblViewChallanDetailsChallanNo.Text = "Challan No.";
					// Same null-to-zero and two-decimal formatting as the challan entry amounts.
					// The net TOT_TAX and the CTRL_TOT_TAX total are shown side by side.
					txtViewChallanDetailsTotalTax.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanDetailsRecord["TOT_TAX"]) == "" ? "0" : System.Convert.ToString(idrShowChallanDetailsRecord["TOT_TAX"])));
					txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(idrShowChallanDetailsRecord["CTRL_TOT_TAX"]) == "" ? "0" : System.Convert.ToString(idrShowChallanDetailsRecord["CTRL_TOT_TAX"])));
					
					// Section rules: 194C shows only the transporter option; 194, 194A, 194EE and
					// 193 show only the no-deduction option; every other section hides both. For
					// example, section 194J hides both, and section 194A shows rbnNoDeduction and
					// hides rbnTransporter.
					if (txtViewChallanDetailsSection.Text == "194C")
					{
						rbnTransporter.Visible = true;
						rbnNoDeduction.Visible = false;
					}
					else if (txtViewChallanDetailsSection.Text == "194" || txtViewChallanDetailsSection.Text == "194A" || txtViewChallanDetailsSection.Text == "194EE" || txtViewChallanDetailsSection.Text == "193")
					{
						rbnNoDeduction.Visible = true;
						rbnTransporter.Visible = false;
					}
					else
					{
						rbnNoDeduction.Visible = false;
						rbnTransporter.Visible = false;
					}
					
					// The threshold-limit option is hidden only for section 194F and shown for
					// every other section, before the financial-year check below can hide it
					// again.
					if (txtViewChallanDetailsSection.Text == "194F")
						rbnThresholdLimit.Visible = false;
					else
						rbnThresholdLimit.Visible = true;
					
					// Runs after the section rules so it overrides them. When the selected
					// financial year's item data is below 4, the transporter, higher-rate and
					// threshold options are hidden whatever the section is; otherwise rbnHigherRate is
					// shown.
					if (System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 4)
					{
						rbnTransporter.Visible = false;
						rbnHigherRate.Visible = false;
						rbnThresholdLimit.Visible = false;
					}
					else rbnHigherRate.Visible = true;

					// The reader is closed before focus moves to the deductee name box, where
					// entry of deductee rows starts.
					idrShowChallanDetailsRecord.Close();
					idrShowChallanDetailsRecord.Dispose();
					txtDeducteeName.Select();
					
					return true;
				}
				
				// No-row path, mirroring ShowChallanRecord: close the reader, tell the user and
				// clear lngChallanID.
				idrShowChallanDetailsRecord.Close();
				idrShowChallanDetailsRecord.Dispose();
				
				cmnService.J_UserMessage("Data does not exist");
				lngChallanID = 0;
				// The grid query is rebuilt from strQuery, the optional strCheckFields and
				// strOrderBy, overwriting strSQL.
				if (strCheckFields == "")
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
				
				// The result is stored in dsetChallanDetailsGridClone, but it is bound to
				// dgcViewChallan, the same grid ShowChallanRecord refreshes.
				if (dsetChallanDetailsGridClone != null)
					dsetChallanDetailsGridClone.Clear();
				dsetChallanDetailsGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, dmlService.J_ParamCommand(objCheckValues), strSQL, strMatrix);
				
				return false;
			}
			catch (System.Exception excep)
			{
				// The reader is closed only if it was created before the exception. The error text
				// is then shown and false returned.
				if (idrShowChallanDetailsRecord != null)
				{
					idrShowChallanDetailsRecord.Close();
					idrShowChallanDetailsRecord.Dispose();
				}
				cmnService.J_UserMessage(excep.Message);
				return false;
			}
		}
		#endregion
	}
}
