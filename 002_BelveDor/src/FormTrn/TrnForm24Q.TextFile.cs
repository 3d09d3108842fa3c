/*
 * Builds a quarterly return text file from the form's fields and the database rows for the current
 * lngBasicInfoID, writing one line per record through cmnService.J_WriteLine. The method writes an
 * FH header line and a BH batch line first. For each challan row it then writes a CD line followed
 * by a DD line for each deductee row under that challan. When the quarter text is exactly "Q4", it
 * then writes an SD line per salary row, each followed by S16 and C6A lines for that row's
 * positive amounts. Every line begins with the running counter recCount, which is raised before
 * each write, so lines are numbered 1, 2, 3 and so on. The shared member strArray holds the
 * challan rows first and is then reallocated to hold the salary rows.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using BelveDor.FormGen;
using BelveDor.Classes;


namespace BelveDor.FormTrn
{
    public partial class TrnForm24Q : GenForm
    {
        /// <summary>
        /// Writes the whole file to strInputFilePath and returns true only after the writer is
        /// flushed and closed. It returns false if ValidateFields fails, if a reader comes back
        /// null, or if any exception is thrown; an exception's message is shown to the user before
        /// false is returned.
        /// </summary>
        private bool GenerateTextFile(string strInputFilePath)
        {
			// Reads the FVU version stored for the assessment chosen in cmbFinancialYear, using
			// the item data of the selected entry as ASST_ID. The value is compared numerically
			// twice: here, to decide whether the responsible person's mobile number is written,
			// and later, to decide how NON_DEDUCTION_FLAG is selected for the deductee lines.
			string fvuversion = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))));
			
			// Stays empty unless the version check below passes. The BH line always writes this
			// field, so on older versions the line keeps the same field count with an empty value
			// in this position.
			string strRPMobileNo = "";
			
			// Both sides go through J_ReturnDoubleValue, so the comparison is numeric rather than
			// textual. For example, "3.1" passes and the mobile number text is used, while "2.9"
			// fails and the empty string is written.
			if (cmnService.J_ReturnDoubleValue(fvuversion) >= cmnService.J_ReturnDoubleValue("3.0"))
				strRPMobileNo = txtRPMobileNo.Text;
			
            StreamWriter SWriter = null;
            Int32 recCount = 0;
            // Constant written as a field of the FH line.
            string strVersion = "1";
            string strChangeAddress = "";
            string strRPChangeAddress = "";
            IDataReader iDataReader = null;
            IDataReader iDataReader1 = null;
            // Holds the challan row count from SQL at first, then is reset and reused as the fill
            // index and the loop bound.
            Int64 recCHALLNCount = 0;
            // Follows the same pattern for salary rows: it holds the SQL count, is reset to 0, and
            // then counts the rows actually read.
            Int64 recSDCount = 0;
            // Holds the per-challan deductee count as text for the CD line and is cleared at the
            // start of each challan.
            string strDeducteeCount = "";
            Int64 intChlnID = 0;
			// Holds the per-challan value written near the end of the CD line. It is the cheque
			// number, "0" when that is blank, or empty for nil-amount or category-"Y" challans.
			string stramort  = "";
			// Holds the per-challan date. It is written on the CD line and on every DD line under
			// that challan.
			string strDOBDOE  = "";
			// Set per challan to "Y" when the challan's TOT_TAX is zero, otherwise "N".
			string strNilCInstGreaterAmt  = "N";
			// Set per challan to "Y" when there is a transfer voucher number, or in the
			// government-deductor case checked below.
			string strNilChlnCategory  = "N";
			// Holds the challan's TOT_TAX parsed as a number. It is used only for the zero test.
			double dblCTOT  = 0.0;
			
            try
            {
                // Validation runs before the writer is obtained, so a failed validation returns
                // without writing anything.
                if (ValidateFields() == false)
                {
                    return false;
                }

                // Converts the address-change checkbox into the "Y"/"N" value written on the BH
                // line.
                if (chkAddressChange.Checked == true)
                    strChangeAddress = "Y";
                else
                    strChangeAddress = "N";

                // Converts the responsible person's address-change checkbox into a "Y"/"N" value
                // in the same way.
                if (chkRPAddressChange.Checked == true)
                    strRPChangeAddress = "Y";
                else
                    strRPChangeAddress = "N";

                // The writer is passed by ref to every J_WriteLine call below and is flushed and
                // closed only on the success path.
                SWriter = cmnService.J_ReturnStreamWriter(strInputFilePath);

                // The FH line is always record 1.
                recCount = recCount + 1;
                

                // The FH line carries the record number, fixed tags, today's date converted by
                // J_ConvertToIntDDMMYYYY from the DateTime.Now string, strVersion, the TAN and
                // trailing blank fields.
                cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                            TdsMan.T_WriteField("FH") +
                                            TdsMan.T_WriteField("SL1") +
                                            TdsMan.T_WriteField("R") +
                                            TdsMan.T_WriteField(Convert.ToString(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(System.DateTime.Now)))) +
                                            TdsMan.T_WriteField(strVersion) +
                                            TdsMan.T_WriteField("D") +
                                            TdsMan.T_WriteField(txtTAN.Text) +
                                            TdsMan.T_WriteField("1") +
                                            TdsMan.T_WriteField("TDS-MAN") +
                                            TdsMan.T_WriteBlankField(6,"^")
                                            );

                // Counts the salary rows for this basic info ID. The count is written on the BH
                // line in every quarter, even though SD lines are written only for "Q4".
                string strRecCount = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) AS COUNT_SALARY_DETAILS FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID));
                // Sums GROSS_TOTAL_INCOME and passes the result through J_ReturnDoubleValue before
                // turning it back into text. The BH line then writes it with the "0.00" argument.
                string strTaxTotalIncome = Convert.ToString(cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(GROSS_TOTAL_INCOME) AS SUM_GROSS_TOTAL_INCOME FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID))));

                // The BH line is always record 2.
                recCount = recCount + 1;
                //assuming that for one Form24Q one Deductor exists because there is only one DeductorName, TAN, PAN in the Company Form
                cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                            TdsMan.T_WriteField("BH") +
                                            TdsMan.T_WriteField("1") +
                                            TdsMan.T_WriteField(txtTotalChallanRecords.Text) +
                                            TdsMan.T_WriteField(strFormNo) +
                                            TdsMan.T_WriteBlankField(7, "^") +
                                            TdsMan.T_WriteField(txtTAN.Text) +
                                            TdsMan.T_WriteBlankField(1, "^") +
                                            TdsMan.T_WriteField(txtPAN.Text) +
                                            TdsMan.T_WriteField(cmnService.J_Left(txtAssessmentYear.Text, 4) + cmnService.J_Right(txtAssessmentYear.Text, 2)) +
                                            TdsMan.T_WriteField(cmnService.J_Left(cmbFinancialYear.Text, 4) + cmnService.J_Right(cmbFinancialYear.Text, 2)) +
                                            TdsMan.T_WriteField(cmbQuarter.Text) +
                                            TdsMan.T_WriteField(txtDedEmpColName.Text) +
                                            TdsMan.T_WriteField(txtBranch.Text) +
                                            TdsMan.T_WriteField(txtAddress1.Text) +
                                            TdsMan.T_WriteField(txtAddress2.Text) +
                                            TdsMan.T_WriteField(txtAddress3.Text) +
                                            TdsMan.T_WriteField(txtAddress4.Text) +
                                            TdsMan.T_WriteField(txtAddress5.Text) +
                                            TdsMan.T_WriteField(strStateCode) +
                                            TdsMan.T_WriteField(txtPIN.Text) +
                                            TdsMan.T_WriteField(txtEmail.Text) +
                                            TdsMan.T_WriteField(txtSTD.Text) +
                                            TdsMan.T_WriteField(txtPhone.Text) +
                                            TdsMan.T_WriteField(strChangeAddress) +
                                            TdsMan.T_WriteField(cmnService.J_Left(txtDeductorType.Text, 2).Trim()) +
                                            TdsMan.T_WriteField(txtRPName.Text) +
                                            TdsMan.T_WriteField(txtRPDesignation.Text) +
                                            TdsMan.T_WriteField(txtRPAddress1.Text) +
                                            TdsMan.T_WriteField(txtRPAddress2.Text) +
                                            TdsMan.T_WriteField(txtRPAddress3.Text) +
                                            TdsMan.T_WriteField(txtRPAddress4.Text) +
                                            TdsMan.T_WriteField(txtRPAddress5.Text) +
                                            TdsMan.T_WriteField(strRPStateCode) +
                                            TdsMan.T_WriteField(txtRPPIN.Text) +
                                            TdsMan.T_WriteField(txtRPEmail.Text) +
                                           TdsMan.T_WriteField(strRPMobileNo) +
                                            TdsMan.T_WriteField(txtRPSTD.Text) +
                                            TdsMan.T_WriteField(txtRPPhone.Text) +
                                            TdsMan.T_WriteField(strRPChangeAddress) +
                                            TdsMan.T_WriteField(txtTotalChallanAmount.Text) +
                                            TdsMan.T_WriteBlankField(1, "^") +
                                            TdsMan.T_WriteField(strRecCount) +
                                            TdsMan.T_WriteField(strTaxTotalIncome, "0.00") +
                                            TdsMan.T_WriteField("N") +
                                            TdsMan.T_WriteBlankField(2, "^") +
                                            TdsMan.T_WriteField(strDStateCode) +
                                            TdsMan.T_WriteField(txtPAOCode.Text) +
                                            TdsMan.T_WriteField(txtDDOCode.Text) +
                                            TdsMan.T_WriteField(strMinistryCode) +
                                            TdsMan.T_WriteField(txtOtherMinistry.Text) +
                                            TdsMan.T_WriteBlankField(1, "^") +
                                            TdsMan.T_WriteField(txtPAORegNo.Text) +
                                            TdsMan.T_WriteField(txtDDORegNo.Text));


                //*****  CHALLAN DATA READING ****************
                strSQL = "SELECT COUNT(*) AS CHALLN_ROW_COUNT " +
                            "     FROM   TRN_CHALLAN " +
                            "     WHERE  BASIC_INFO_ID          = " + lngBasicInfoID + " ";

                // Sizes strArray with one row per challan and 23 columns. The join below may
                // return fewer rows than this count, but the fill loop recounts the rows, so only
                // filled rows are written later.
                recCHALLNCount = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                strArray = new string[recCHALLNCount, 23];

                // Challans are read in SL_NO order and joined to MST_SECTION for SECTION_NAME, and
                // DEPOSIT_DATE is formatted in the query as DDMMYYYY. The CD lines therefore come
                // out in SL_NO order, and SL_NO also ties each DD line to its challan.
                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                            "           TRN_CHALLAN.SL_NO               AS SL_NO, " +
                            "           TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
                            "           MST_SECTION.SECTION_NAME        AS SECTION_NAME, " +
                            "           " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE, " +
                            "           TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                            "           TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                            "           TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                            "           TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
                            "           TRN_CHALLAN.TDS                 AS TDS, " +
                            "           TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                            "           TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                            "           TRN_CHALLAN.INTEREST            AS INTEREST, " +
                            "           TRN_CHALLAN.OTHERS              AS OTHERS, " +
                            "           TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                            "           TRN_CHALLAN.CTRL_TDS            AS CTRL_TDS, " +
                            "           TRN_CHALLAN.CTRL_SURCHARGE      AS CTRL_SURCHARGE, " +
                            "           TRN_CHALLAN.CTRL_EDU_CESS       AS CTRL_EDU_CESS, " +
                            "           TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX, " +
                            "           TRN_CHALLAN.CTRL_TOT            AS CTRL_TOT, " +
                            "           TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +
                            "           TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +
							"           TRN_CHALLAN.REMARKS             AS REMARKS " +
						     "     FROM   TRN_CHALLAN, " +
						     "            MST_SECTION " +
					         "     WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
						     "     AND    BASIC_INFO_ID          = " + lngBasicInfoID + "" +
					         "      ORDER BY SL_NO";
                iDataReader = dmlService.J_ExecSqlReturnReader(strSQL);

                if (iDataReader == null)
                {
                    iDataReader.Close();
                    iDataReader.Dispose();
                    return false;
                }

                // Reset so the same variable indexes the rows as they are read. After the loop it
                // holds the number of rows actually stored.
                recCHALLNCount = 0;

                // Column map for strArray during the challan phase. Index 0 is the challan id and
                // 1 is SL_NO. Index 3 is the section name and 4 is the deposit date. Indexes 5 to
                // 8 are the BSR code, challan number, transfer voucher number and cheque number.
                // Indexes 9 to 14 are the tax amounts, with 14 being TOT_TAX. Indexes 15 to 19 are
                // the CTRL values, 20 and 21 are the allocated amounts, and 22 is REMARKS.
                while (iDataReader.Read())
                {
                    strArray[recCHALLNCount, 0] = iDataReader["CHALLAN_ID"].ToString();
                    strArray[recCHALLNCount, 1] = iDataReader["SL_NO"].ToString();
                    strArray[recCHALLNCount, 2] = iDataReader["SECTION_ID"].ToString();
                    strArray[recCHALLNCount, 3] = iDataReader["SECTION_NAME"].ToString();
                    strArray[recCHALLNCount, 4] = iDataReader["DEPOSIT_DATE"].ToString();
                    strArray[recCHALLNCount, 5] = iDataReader["BSR_CODE"].ToString();
                    strArray[recCHALLNCount, 6] = iDataReader["CHALLAN_NO"].ToString();
                    strArray[recCHALLNCount, 7] = iDataReader["TRANSFER_VOUCHER_NO"].ToString();
                    strArray[recCHALLNCount, 8] = iDataReader["CHEQUE_NO"].ToString();
                    strArray[recCHALLNCount, 9] = iDataReader["TDS"].ToString();
                    strArray[recCHALLNCount, 10] = iDataReader["SURCHARGE"].ToString();
                    strArray[recCHALLNCount, 11] = iDataReader["EDUCATION_CESS"].ToString();
                    strArray[recCHALLNCount, 12] = iDataReader["INTEREST"].ToString();
                    strArray[recCHALLNCount, 13] = iDataReader["OTHERS"].ToString();
                    strArray[recCHALLNCount, 14] = iDataReader["TOT_TAX"].ToString();
                    strArray[recCHALLNCount, 15] = iDataReader["CTRL_TDS"].ToString();
                    strArray[recCHALLNCount, 16] = iDataReader["CTRL_SURCHARGE"].ToString();
                    strArray[recCHALLNCount, 17] = iDataReader["CTRL_EDU_CESS"].ToString();
                    strArray[recCHALLNCount, 18] = iDataReader["CTRL_TOT_TAX"].ToString();
                    strArray[recCHALLNCount, 19] = iDataReader["CTRL_TOT"].ToString();
                    strArray[recCHALLNCount, 20] = iDataReader["INTEREST_ALLOCATED"].ToString();
                    strArray[recCHALLNCount, 21] = iDataReader["OTHERS_ALLOCATED"].ToString();
                    strArray[recCHALLNCount, 22] = iDataReader["REMARKS"].ToString();
                    recCHALLNCount = recCHALLNCount + 1;
                }
                // The challan reader is closed before the loop below opens a deductee reader for
                // each challan, so only one reader is open at a time.
                iDataReader.Close();

                if (recCHALLNCount > 0)
                {
                    // Walks only the rows that were filled, that is indexes 0 to recCHALLNCount -
                    // 1.
                    for (Int64 CHLNCount = 0; CHLNCount <= recCHALLNCount - 1; CHLNCount++)
                    {
                        // The CD line takes the next record number. Its DD lines then continue the
                        // numbering after it.
                        recCount = recCount + 1;
                        strNilCInstGreaterAmt = "N";
						strNilChlnCategory = "N";
                        // The per-challan values are reset here so that nothing carries over from
                        // the previous challan.
                        strDeducteeCount = "";
						
						dblCTOT = 0;
						
						// The challan id from column 0 keys both the deductee count and the
						// deductee query below.
						intChlnID = cmnService.J_ReturnInt32Value(strArray[CHLNCount, 0]);
						// The deductee count is taken by a separate query per challan. It is
						// written on the CD line as returned, as text.
						strDeducteeCount = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + intChlnID));
						
						// Column 14 is TOT_TAX. For example, "0" gives the nil flag "Y", the
						// quarter's end date and an empty stramort. A value of "1500" with a blank
						// cheque number gives the flag "N", the deposit date and a stramort of
						// "0".
						dblCTOT = cmnService.J_ReturnDoubleValue(strArray[CHLNCount, 14]);
						if (dblCTOT == 0)
						{
							strNilCInstGreaterAmt = "Y";
						 	// For a nil challan the date comes from T_ReturnQuarterEndDate for the
						 	// selected quarter and financial year instead of from the deposit
						 	// date.
						 	strDOBDOE = TdsMan.J_ConvertToIntDDMMYYYY(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text));
						 	stramort= "";
						}
						else
						{
							strNilCInstGreaterAmt = "N";
						 	// Column 4 is the deposit date, already formatted DDMMYYYY by the
						 	// query, and it is converted here.
						 	strDOBDOE = TdsMan.J_ConvertToIntDDMMYYYY(strArray[CHLNCount, 4]);
							stramort = strArray[CHLNCount, 8];
							if (stramort == "")
								stramort = "0";
						}
						
						// A non-blank transfer voucher number (column 7) sets the category flag
						// and blanks stramort.
						if (strArray[CHLNCount, 7].Trim() != "")
						{
							strNilChlnCategory = "Y";
							stramort= "";
						}
						else
							strNilChlnCategory = "N";
						
						// Deductor types whose text starts with "A" or "S" get a further test. A
						// positive TOT_TAX with a blank transfer voucher number, BSR code and
						// challan number also sets the category flag. Substring(0, 1) throws on
						// empty deductor type text; the catch block handles that and returns
						// false.
						if ((txtDeductorType.Text.Substring(0, 1) == "A") || ((txtDeductorType.Text.Substring(0, 1) == "S")))
						{
							if (cmnService.J_ReturnDoubleValue(strArray[CHLNCount, 14]) > 0)
							{
								if ((strArray[CHLNCount, 7].Trim() == "") && (strArray[CHLNCount, 5].Trim() == "") && (strArray[CHLNCount, 6].Trim() == ""))
								{
									strNilChlnCategory = "Y";
								}
							}
						}
						
						// Blanks stramort whenever the category flag is "Y", including the case
						// set just above, where the earlier blanking did not run.
						if (strNilChlnCategory == "Y")
						{
							stramort= "";
						}
						
                        // The CD line's amount fields are not in column order. After TOT_TAX (14)
                        // the line writes column 18 first, then 15, 16, 17, then 19, 20 and 21.
                        // Keep this order if columns are added.
                        cmnService.J_WriteLine(ref SWriter,TdsMan.T_WriteField(recCount.ToString()) +
                                                     TdsMan.T_WriteField("CD") +
                                                     TdsMan.T_WriteField("1") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 1]) +
                                                     TdsMan.T_WriteField(strDeducteeCount) +
                                                     TdsMan.T_WriteField(strNilCInstGreaterAmt) +
                                                     TdsMan.T_WriteBlankField(5, "^") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 6]) +
                                                     TdsMan.T_WriteBlankField(1, "^") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 7]) +
                                                     TdsMan.T_WriteBlankField(1, "^") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 5]) +
                                                     TdsMan.T_WriteBlankField(1, "^") +
                                                     TdsMan.T_WriteField(strDOBDOE) +
                                                     TdsMan.T_WriteBlankField(2,"^") +
													 TdsMan.T_WriteField(strArray[CHLNCount, 3]) +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 9],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 10],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 11],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 12],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 13],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 14],"0.00") +
                                                     TdsMan.T_WriteBlankField(1,"^") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 18],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 15],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 16],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 17],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 19],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 20],"0.00") +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 21],"0.00") +
													 TdsMan.T_WriteField(stramort) +
													 TdsMan.T_WriteField(Convert.ToString(strNilChlnCategory)) +
                                                     TdsMan.T_WriteField(strArray[CHLNCount, 22])
                                                      );

                        // Two rows of condition and value entries, split on EMPLOYEE_PAN equal to
                        // or different from 'PANNOTAVBL'. They are used only for version 3.0 and
                        // above, where J_SQLDBFormat with Case_End turns them into the
                        // NON_DEDUCTION_FLAG expression.
                        string[,] searchSQLDEDCTTCODE ={
													   {"MST_EMPLOYEE.EMPLOYEE_PAN = 'PANNOTAVBL'","F","C","T"},
													   {"MST_EMPLOYEE.EMPLOYEE_PAN <> 'PANNOTAVBL'","F","TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG","F"}
													   };

                        // Deductee rows for one challan are joined to MST_EMPLOYEE for the name
                        // and PAN. The payment and deduction dates are formatted in the query as
                        // DDMMYYYY.
                        strSQL = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID, " +
														"           TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +
														"           MST_EMPLOYEE.EMPLOYEE_ID                  AS EMPLOYEE_ID, " +
														"           MST_EMPLOYEE.EMPLOYEE_NAME                AS EMPLOYEE_NAME, " +
														"           MST_EMPLOYEE.EMPLOYEE_PAN                 AS EMPLOYEE_PAN, " +
														"           " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE, " +
														"           " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE, " +
														"           TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
														"           TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
														"           TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
														"           TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
														"           TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
														"           TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,";
                        // This uses the same version test as the mobile number. Older versions
                        // read NON_DEDUCTION_FLAG straight from the table; newer ones use the
                        // PAN-based expression.
                        if (cmnService.J_ReturnDoubleValue(fvuversion) >= cmnService.J_ReturnDoubleValue("3.0"))
                            strSQL += cmnService.J_SQLDBFormat(searchSQLDEDCTTCODE, J_SQLColFormat.Case_End) + " AS NON_DEDUCTION_FLAG ";
                        else
                            strSQL += "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG ";
						
						// The FROM, join and filter are appended after the version-dependent
						// column, so the column list must end without a trailing comma.
						strSQL +=
														"FROM   TRN_DEDUCTEE_DETAILS, " +
														"           MST_EMPLOYEE " +
														"     WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
														"     AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID = " + intChlnID + "" +
														"      ORDER BY TRN_DEDUCTEE_DETAILS.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.SL_NO";


                        // Opened once per challan into the shared iDataReader1 and closed after
                        // its rows are written.
                        iDataReader1 = dmlService.J_ExecSqlReturnReader(strSQL);

                        if (iDataReader1 == null)
                        {
                            iDataReader1.Close();
                            iDataReader1.Dispose();
                            return false;
                        }

                        // Each deductee row becomes one DD line. The challan's SL_NO is written in
                        // two fields, followed by the row's own SL_NO as the deductee sequence.
                        while (iDataReader1.Read())
                        {
                            // DD records continue the numbering from their CD line. For example, a
                            // challan at record 3 with two deductees produces records 4 and 5.
                            recCount = recCount + 1;
							
                            // Both dates arrive as DDMMYYYY strings and are converted with the
                            // same helper as the challan dates.
                            string strPmtDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(iDataReader1["PAYMENT_DATE"]));
                            string strDedDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(iDataReader1["DEDUCTED_DATE"]));
							
                            string strEmpPanNo = Convert.ToString(iDataReader1["EMPLOYEE_PAN"]);

                            // The DD line also repeats strDOBDOE from the enclosing challan, so
                            // every deductee under a nil challan carries the quarter-end date.
                            cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                           TdsMan.T_WriteField("DD") +
                                           TdsMan.T_WriteField("1") +
                                           TdsMan.T_WriteField(strArray[CHLNCount, 1]) +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["SL_NO"])) +
                                           TdsMan.T_WriteField("O") +
                                           TdsMan.T_WriteField(strArray[CHLNCount, 1]) +
                                           TdsMan.T_WriteBlankField(2, "^") +
                                           TdsMan.T_WriteField(strEmpPanNo) +
										   TdsMan.T_WriteBlankField(2, "^") +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["EMPLOYEE_NAME"])) +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["TAX_AMOUNT"]), "0.00") +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["SURCHARGE_AMOUNT"]), "0.00") +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["CESS_AMOUNT"]), "0.00") +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["TOTAL_AMOUNT"]), "0.00") +
                                           TdsMan.T_WriteBlankField(1, "^") +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["TAX_DEPOSITED_AMOUNT"]), "0.00") +
                                           TdsMan.T_WriteBlankField(2, "^") +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["PAYMENT_AMOUNT"]), "0.00") +
                                           TdsMan.T_WriteField(strPmtDate) +
                                           TdsMan.T_WriteField(strDedDate) +
                                           TdsMan.T_WriteField(strDOBDOE) +
                                           TdsMan.T_WriteBlankField(4, "^") +
                                           TdsMan.T_WriteField(Convert.ToString(iDataReader1["NON_DEDUCTION_FLAG"])) +
                                           TdsMan.T_WriteBlankField(2, "^")
                                           );
                        }
                        // Closed before the next challan opens a new reader into the same
                        // variable.
                        iDataReader1.Close();
                    }
                }

                // The exact text "Q4" is required; any other quarter value skips the salary
                // section entirely.
                if (cmbQuarter.Text == "Q4")
                {
                    //*****************  SALARY DETAILS 
                    strSQL = "SELECT COUNT(*) AS SD_ROW_COUNT " +
                                "     FROM   TRN_SALARY_DETAILS " +
                                "     WHERE  BASIC_INFO_ID = " + lngBasicInfoID + " ";

                    // Reallocating strArray discards the challan data, which is no longer needed
                    // because every CD and DD line has already been written.
                    recSDCount = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                    strArray = new string[recSDCount, 22];

                    // Salary rows are read in SL_NO order and joined to MST_EMPLOYEE for the name,
                    // PAN and category.
                    strSQL = "SELECT TRN_SALARY_DETAILS.SALARY_DETAILS_ID     AS SALARY_DETAILS_ID, " +
                                "           TRN_SALARY_DETAILS.SL_NO                 AS SL_NO, " +
                                "           MST_EMPLOYEE.EMPLOYEE_NAME               AS EMPLOYEE_NAME, " +
                                "           MST_EMPLOYEE.EMPLOYEE_PAN                AS EMPLOYEE_PAN, " +
                                "           MST_EMPLOYEE.CATEGORY                    AS EMPLOYEE_CATEGORY, " +
                                "           " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS FROM_DATE, " +
                                "           " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "   AS TO_DATE, " +
                                "           TRN_SALARY_DETAILS.TS_BALANCE            AS TS_BALANCE, " +
                                "           TRN_SALARY_DETAILS.US_16_AGGREGATE       AS US_16_AGGREGATE, " +
                                "           TRN_SALARY_DETAILS.INCOME_CHARGEABLE     AS INCOME_CHARGEABLE, " +
                                "           TRN_SALARY_DETAILS.AIS_TOTAL             AS AIS_TOTAL, " +
                                "           TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME    AS GROSS_TOTAL_INCOME, " +
                                "           TRN_SALARY_DETAILS.CVIA_DED_TOTAL        AS CVIA_DED_TOTAL, " +
                                "           TRN_SALARY_DETAILS.TOTAL_INCOME          AS TOTAL_INCOME, " +
                                "           TRN_SALARY_DETAILS.TAX_TOTAL_INCOME      AS TAX_TOTAL_INCOME, " +
                                "           TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME     AS SCHG_TOTAL_INCOME, " +
                                "           TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME    AS ECESS_TOTAL_INCOME, " +
                                "           TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE AS TAX_PAYABLE_AGGREGATE, " +
                                "           TRN_SALARY_DETAILS.US_89_LESS            AS US_89_LESS, " +
                                "           TRN_SALARY_DETAILS.TAX_PAYABLE           AS TAX_PAYABLE, " +
                                "           TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED    AS TOTAL_TDS_DEDUCTED, " +
                                "           TRN_SALARY_DETAILS.SHORTFALL_TAX         AS SHORTFALL_TAX " +
                                "     FROM   TRN_SALARY_DETAILS, " +
                                "            MST_EMPLOYEE " +
                                "     WHERE  TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                                "     AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + "" +
                                "      ORDER BY TRN_SALARY_DETAILS.SL_NO";

                    iDataReader1 = dmlService.J_ExecSqlReturnReader(strSQL);
					
					if (iDataReader1 == null)
                    {
                        iDataReader1.Close();
                        iDataReader1.Dispose();
                        return false;
                    }
					
                    // Reset so the variable indexes rows as they are read, ending as the number of
                    // rows stored.
                    recSDCount = 0;

                    while (iDataReader1.Read())
                    {
                        // Unlike the challan date, the salary from and to dates are converted
                        // before they are stored, so columns 5 and 6 already hold converted
                        // values.
                        string strFromDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(iDataReader1["FROM_DATE"]));
                        string strToDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(iDataReader1["TO_DATE"]));

                        // Column map for the salary phase. Index 0 is the id and 1 is SL_NO.
                        // Indexes 2 to 4 are the name, PAN and category, and 5 and 6 are the
                        // converted dates. Indexes 7 to 21 are the amounts, in the order of the
                        // query.
                        strArray[recSDCount, 0] = iDataReader1["SALARY_DETAILS_ID"].ToString();
                        strArray[recSDCount, 1] = iDataReader1["SL_NO"].ToString();
                        strArray[recSDCount, 2] = iDataReader1["EMPLOYEE_NAME"].ToString();
                        strArray[recSDCount, 3] = iDataReader1["EMPLOYEE_PAN"].ToString();
                        strArray[recSDCount, 4] = iDataReader1["EMPLOYEE_CATEGORY"].ToString();
                        strArray[recSDCount, 5] = strFromDate;
                        strArray[recSDCount, 6] = strToDate;
                        strArray[recSDCount, 7] = iDataReader1["TS_BALANCE"].ToString();
                        strArray[recSDCount, 8] = iDataReader1["US_16_AGGREGATE"].ToString();
                        strArray[recSDCount, 9] = iDataReader1["INCOME_CHARGEABLE"].ToString();
                        strArray[recSDCount, 10] = iDataReader1["AIS_TOTAL"].ToString();
                        strArray[recSDCount, 11] = iDataReader1["GROSS_TOTAL_INCOME"].ToString();
                        strArray[recSDCount, 12] = iDataReader1["CVIA_DED_TOTAL"].ToString();
                        strArray[recSDCount, 13] = iDataReader1["TOTAL_INCOME"].ToString();
                        strArray[recSDCount, 14] = iDataReader1["TAX_TOTAL_INCOME"].ToString();
                        strArray[recSDCount, 15] = iDataReader1["SCHG_TOTAL_INCOME"].ToString();
                        strArray[recSDCount, 16] = iDataReader1["ECESS_TOTAL_INCOME"].ToString();
                        strArray[recSDCount, 17] = iDataReader1["TAX_PAYABLE_AGGREGATE"].ToString();
                        strArray[recSDCount, 18] = iDataReader1["US_89_LESS"].ToString();
                        strArray[recSDCount, 19] = iDataReader1["TAX_PAYABLE"].ToString();
                        strArray[recSDCount, 20] = iDataReader1["TOTAL_TDS_DEDUCTED"].ToString();
                        strArray[recSDCount, 21] = iDataReader1["SHORTFALL_TAX"].ToString();

                        recSDCount = recSDCount + 1;
                    }
                    // Closed before the per-row scalar queries and writes below.
                    iDataReader1.Close();

                    if (recSDCount > 0)
                    {
                        // Each stored salary row produces one SD line, then up to two S16 lines
                        // and up to three C6A lines.
                        for (Int64 SDCount = 0; SDCount <= recSDCount - 1; SDCount++)
                        {
                            // The SD line takes the next record number. Its S16 and C6A lines
                            // follow with consecutive numbers.
                            recCount = recCount + 1;

                            // Counts how many of US_16_EA and US_16_TE are positive for this row,
                            // so it ends at 0, 1 or 2. For example, US_16_EA 5000 and US_16_TE 0
                            // give 1.
                            Int32 recordCountUS16 = 0;

                            // Each query targets a single row by SALARY_DETAILS_ID, so its
                            // COUNT(*) is 0 or 1 and only the test against 0 matters.
                            strSQL = "SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE US_16_EA > 0 AND BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0];
                            if (cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                                recordCountUS16 = recordCountUS16 + 1;

                            if (cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE US_16_TE > 0 AND BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0]))) > 0)
                                recordCountUS16 = recordCountUS16 + 1;

                            // Counts how many of the 80CCE, 80CCF and other deduction totals are
                            // positive, so it ends between 0 and 3.
                            Int32 recordCountUS6A = 0;

                            if (cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE CVIA_SEC80CCE_TOTAL_DED_AMOUNT > 0 AND BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0]))) > 0)
                                recordCountUS6A = recordCountUS6A + 1;

                            if (cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE CVIA_SEC80CCF_DED_AMOUNT > 0 AND BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0]))) > 0)
                                recordCountUS6A = recordCountUS6A + 1;

                            if (cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE CVIA_OTH_DED_TOTAL > 0 AND BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0]))) > 0)
                                recordCountUS6A = recordCountUS6A + 1;




                            // The SD line writes recordCountUS16 and recordCountUS6A, which must
                            // equal the number of S16 and C6A lines written after it. Both rely on
                            // the same "greater than 0" tests on the same columns.
                            cmnService.J_WriteLine(ref SWriter,
                                                   TdsMan.T_WriteField(recCount.ToString()) +
                                                   TdsMan.T_WriteField("SD") +
                                                   TdsMan.T_WriteField("1") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 1]) +
                                                   TdsMan.T_WriteField("A") +
                                                   TdsMan.T_WriteBlankField(1, "^") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 3]) +
                                                   TdsMan.T_WriteBlankField(1, "^") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 2]) +
                                                   TdsMan.T_WriteField(strArray[SDCount, 4]) +
                                                   TdsMan.T_WriteField(strArray[SDCount, 5]) +
                                                   TdsMan.T_WriteField(strArray[SDCount, 6]) +
                                                   TdsMan.T_WriteField(strArray[SDCount, 7], "0.00") +
                                                   TdsMan.T_WriteBlankField(1, "^") +
                                                   TdsMan.T_WriteField(Convert.ToString(recordCountUS16)) +
                                                   TdsMan.T_WriteField(strArray[SDCount, 8], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 9], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 10], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 11], "0.00") +
                                                   TdsMan.T_WriteBlankField(1, "^") +
                                                   TdsMan.T_WriteField(Convert.ToString(recordCountUS6A)) +
                                                   TdsMan.T_WriteField(strArray[SDCount, 12], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 13], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 14], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 15], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 16], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 18], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 19], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 20], "0.00") +
                                                   TdsMan.T_WriteField(strArray[SDCount, 21], "0.00") +
                                                   TdsMan.T_WriteBlankField(3, "^"));



                            // Numbers the S16 lines within one salary row starting at 1. If only
                            // US_16_TE is positive, its single line carries sequence 1.
                            Int32 i_Rec_16 = 0;
                            double dblAmt = 0;

                            // Re-reads the amount itself, because the count above only recorded
                            // whether it was positive. A positive value produces an S16 line
                            // tagged "16(ii)".
                            dblAmt = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT US_16_EA FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0] + "")));
                            if (dblAmt > 0)
                            {
                                recCount = recCount + 1;
                                i_Rec_16 = i_Rec_16 + 1;

                                cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                                            TdsMan.T_WriteField("S16") +
                                                            TdsMan.T_WriteField("1") +
                                                            TdsMan.T_WriteField(strArray[SDCount, 1]) +
                                                            TdsMan.T_WriteField(Convert.ToString(i_Rec_16)) +
                                                            TdsMan.T_WriteField("16(ii)") +
                                                            TdsMan.T_WriteField(Convert.ToString(dblAmt),"0.00"));
                            }


                            // Same as above for US_16_TE, producing an S16 line tagged "16(iii)"
                            // with the next sequence number.
                            dblAmt = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT US_16_TE FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0] + "")));
                            if (dblAmt > 0)
                            {
                                recCount = recCount + 1;
                                i_Rec_16 = i_Rec_16 + 1;

                                cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                                            TdsMan.T_WriteField("S16") +
                                                            TdsMan.T_WriteField("1") +
                                                            TdsMan.T_WriteField(strArray[SDCount, 1]) +
                                                            TdsMan.T_WriteField(Convert.ToString(i_Rec_16)) +
                                                            TdsMan.T_WriteField("16(iii)") +
                                                            TdsMan.T_WriteField(Convert.ToString(dblAmt),"0.00"));
                            }
  


                            // Numbers the C6A lines within one salary row in the order 80CCE,
                            // 80CCF, OTHERS. For example, if only 80CCF and OTHERS are positive,
                            // they get sequences 1 and 2.
                            Int32 i_Rec_6A = 0;

                            // A positive 80CCE total produces a C6A line tagged "80CCE".
                            dblAmt = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CVIA_SEC80CCE_TOTAL_DED_AMOUNT FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0] + "")));
                            if (dblAmt > 0)
                            {
                                recCount = recCount + 1;
                                i_Rec_6A = i_Rec_6A + 1;

                                cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                                            TdsMan.T_WriteField("C6A") +
                                                            TdsMan.T_WriteField("1") +
                                                            TdsMan.T_WriteField(strArray[SDCount, 1]) +
                                                            TdsMan.T_WriteField(Convert.ToString(i_Rec_6A)) +
                                                            TdsMan.T_WriteField("80CCE") +
                                                            TdsMan.T_WriteField(Convert.ToString(dblAmt),"0.00"));
                            }



                            // A positive 80CCF amount produces a C6A line tagged "80CCF".
                            dblAmt = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CVIA_SEC80CCF_DED_AMOUNT FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0] + "")));
                            if (dblAmt > 0)
                            {
                                recCount = recCount + 1;
                                i_Rec_6A = i_Rec_6A + 1;

                                cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                                            TdsMan.T_WriteField("C6A") +
                                                            TdsMan.T_WriteField("1") +
                                                            TdsMan.T_WriteField(strArray[SDCount, 1]) +
                                                            TdsMan.T_WriteField(Convert.ToString(i_Rec_6A)) +
                                                            TdsMan.T_WriteField("80CCF") +
                                                            TdsMan.T_WriteField(Convert.ToString(dblAmt),"0.00"));
                            }


                            // A positive other-deductions total produces a C6A line tagged
                            // "OTHERS".
                            dblAmt = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CVIA_OTH_DED_TOTAL FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SALARY_DETAILS_ID = " + strArray[SDCount, 0] + "")));
                            if (dblAmt > 0)
                            {
                                recCount = recCount + 1;
                                i_Rec_6A = i_Rec_6A + 1;

                                cmnService.J_WriteLine(ref SWriter, TdsMan.T_WriteField(recCount.ToString()) +
                                                            TdsMan.T_WriteField("C6A") +
                                                            TdsMan.T_WriteField("1") +
                                                            TdsMan.T_WriteField(strArray[SDCount, 1]) +
                                                            TdsMan.T_WriteField(Convert.ToString(i_Rec_6A)) +
                                                            TdsMan.T_WriteField("OTHERS") +
                                                            TdsMan.T_WriteField(Convert.ToString(dblAmt),"0.00"));
                            }
                        }
                    }
                }
				
                // Flush and Close run only on this success path; the method reports success only
                // after both have completed.
                SWriter.Flush();
                SWriter.Close();
                return true;
            }
            catch (Exception err)
            {
                // Any exception in the steps above, including index or conversion errors, is shown
                // as a message, and control falls through to return false.
                cmnService.J_UserMessage(err.Message);
            }
            return false;
        }
    }
}
