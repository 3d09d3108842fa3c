/*
 * Handles the input, navigation and button events of a tax-return entry form and keeps its
 * database rows in step with the screen. Enter keys move focus or pick a list row, and numeric
 * boxes filter keystrokes and normalise text when focus leaves. For a return, the steps must run
 * in order: Generate writes the text file, logs it and puts its path in txtInputFileName; Validate
 * then needs that file, stamps the output folder on the newest log row and runs the validator jar;
 * View Status reads that row to find and show the HTML report files. Every step is keyed on the
 * shared lngBasicInfoID, and every query goes through the shared strSQL field.
 * chkChange_CheckedChanged creates the basic-info and company rows the first time a flag is saved
 * while lngBasicInfoID is still zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Diagnostics;
using ADODB;
using BelveDor;
using BelveDor.Classes;
using BelveDor.FormGen;

namespace BelveDor.FormTrn
{
    public partial class TrnForm24Q: GenForm
    {
        #region "Form Related"

        #region "Events"

        private void txtDeducteeCess_KeyPress(Object sender,KeyPressEventArgs e)
        {
            // Enter (character 13) becomes a Tab keystroke, so focus moves to the next control.
            // The same character is still passed to the validation check below.
            if(Convert.ToInt64(e.KeyChar) == 13) {	
                SendKeys.Send("{tab}");
            }

            // gTextBoxValidation gets the character code, the spec "N,12,2" and the box. When it
            // returns false, Handled is set, so the keystroke never reaches the text.
            if(!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", this.txtDeducteeCess)) {
                e.Handled = true;
            }
        }

        private void txtDeducteeCess_TextChanged(Object sender, EventArgs e)
        {
            // Each change of the cess text recalculates total tax through CalcDeducteeTotTax. Code
            // assignments, such as ClearControls writing "0.00", also raise this event whenever
            // the text actually changes.
            CalcDeducteeTotTax();
        }

        private void txtDeducteeTotal_KeyPress(Object sender,KeyPressEventArgs e)
        {
            // This box only moves focus on Enter. Unlike the cess and tax-deposited boxes, it
            // applies no character filtering.
            if(Convert.ToInt64(e.KeyChar) == 13) {	
                SendKeys.Send("{tab}");
            }
        }

        private void txtDeducteeTaxDeposited_KeyPress(Object sender,KeyPressEventArgs e)
        {
            if(Convert.ToInt64(e.KeyChar) == 13) {
                // With grpRemarks enabled, Enter tabs on as usual. With it disabled, focus jumps
                // straight to BtnSave, skipping the group.
                if(grpRemarks.Enabled) {
                    SendKeys.Send("{tab}");
                } else {
                    this.BtnSave.Select();	
                }
            }

            // Uses the same "N,12,2" spec as the cess box. Rejected characters are swallowed
            // through Handled.
            if(!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtDeducteeTaxDeposited)) {
                e.Handled = true;
            }
        }

        private void txtDeducteeTotalTaxDeposited_KeyPress(Object sender,KeyPressEventArgs e)
        {
            if(Convert.ToInt64(e.KeyChar) == 13) {	
                SendKeys.Send("{tab}");
            } 
        }

        private void rbnLowerNoDeduction_KeyPress(Object sender,KeyPressEventArgs e)
        {
            // This and the other four radio-button handlers share one rule: Enter only gives
            // BtnSave the focus and does not press it, so saving still needs a further key or
            // click.
            if(Convert.ToInt64(e.KeyChar) == 13) {	
                BtnSave.Select();
            }
        }

        private void rbnNoDeduction_KeyPress(Object sender,KeyPressEventArgs e)
        {
            if(Convert.ToInt64(e.KeyChar) == 13) {
                BtnSave.Select();
            }
        }

        private void rbnNormal_KeyPress(Object sender,KeyPressEventArgs e)
        {
            if(Convert.ToInt64(e.KeyChar) == 13) {
                BtnSave.Select();
            }
        }

        private void rbnTransporter_KeyPress(Object sender,KeyPressEventArgs e)
        {
            if(Convert.ToInt64(e.KeyChar) == 13) {
                BtnSave.Select();
            }
        }

        private void rbnHigherRate_KeyPress(Object sender,KeyPressEventArgs e)
        {
            if(Convert.ToInt64(e.KeyChar) == 13) {
                BtnSave.Select();
            }
        }

        private void lstDeducteeHelp_Click(Object sender, EventArgs e)
        {
            // Help-list rows are read as fixed-width text. The name is the left 45 characters,
            // trimmed. The PAN comes from J_Mid at 45 for 10 characters. The category runs from
            // zero-based index 58 to the end of the row.
            string strDisplay = "";

            strDisplay = lstDeducteeHelp.Text;
            txtDeducteePAN.Text = cmnService.J_Mid(strDisplay,45,10);
            txtDeducteeName.Text = cmnService.J_Left(strDisplay,45).Trim();
            // Substring(58) needs a row at least 58 characters long. Otherwise it throws
            // ArgumentOutOfRangeException.
            cmbEmployeeCategory.Text = strDisplay.Substring(58).Trim();
            // The list is hidden after a pick and focus goes to the PAN box, so the user can check
            // the filled values.
            lstDeducteeHelp.Visible = false;
            txtDeducteePAN.Select();
        }

        private void lstDeducteeHelp_KeyPress(Object sender,KeyPressEventArgs e)
        {
            // Enter reuses the click handler, which fills the boxes from the highlighted row. Esc
            // (27) hides the list without filling anything and returns focus to the name box.
            if(Convert.ToInt64(e.KeyChar) == 13 ) {
                lstDeducteeHelp_Click(sender, e);
            } else if(Convert.ToInt64(e.KeyChar) == 27 ) {
                lstDeducteeHelp.Visible = false;
                txtDeducteeName.Select();
            }
        }

        private void txtViewDeducteeTotalTaxDeposited_TextChanged(Object sender, EventArgs e)
        {
            txtViewChallanDetailsDifference.Text = "0.00";
            txtViewChallanDetailsDifference.Text = System.String.Format("{0:0.00}", Convert.ToDouble(Convert.ToDouble(txtViewChallanDetailsTotalTax.Text) - Convert.ToDouble(txtViewDeducteeTotalTaxDeposited.Text)));

            // Any non-zero difference, positive or negative, turns the text red. Only an exact
            // 0.00 sets it back to black.
            if(Convert.ToDouble(txtViewChallanDetailsDifference.Text) != 0) {
                txtViewChallanDetailsDifference.ForeColor = System.Drawing.Color.Red;
            } else if(Convert.ToDouble(txtViewChallanDetailsDifference.Text) == 0) {
                txtViewChallanDetailsDifference.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// This reverses the tab swap and hidden buttons done in btnViewStatus, Salary Detail for Q4
        /// only. TabPages.Add appends, so Basic Information returns as the last tab.
        /// </summary>
        private void btnErrorViewClose_Click(Object sender, EventArgs e)
        {
            tbcCompany.TabPages.Add(tbpBasicInformation);
            tbcCompany.TabPages.Remove(tbpGenerateTDSReturn);

            btnChallanDeducteeEntry.Visible = true;
            BtnCancel.Visible = true;
            btnSalaryDetail.Visible = cmbQuarter.Text == "Q4";
        }

        private void btnGenerateTextFile_Click(Object sender, EventArgs e)
        {
            // Only when T_pVersionType is 1 is the number of TRN_DEDUCTEE_DETAILS rows checked
            // against T_pMaxDeducteeDetailsCount. A count above the limit ends the click with no
            // message. A count equal to the limit still proceeds.
            if(BelveDor.Classes.BelveDor.T_pVersionType == 1) {
                strSQL = "SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_COUNT FROM TRN_DEDUCTEE_DETAILS";

                if(cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > BelveDor.Classes.BelveDor.T_pMaxDeducteeDetailsCount) {
                    return;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // CreateOutputFile_Folder builds the target path from TAN, form number, year, quarter,
            // name and lngBasicInfoID. An empty return is treated as failure just below.
            txtTextFilePath.Text = this.CreateOutputFile_Folder(txtTAN.Text, this.strFormNo, cmbFinancialYear.Text, cmbQuarter.Text, txtDedEmpColName.Text, lngBasicInfoID );

            if(txtTextFilePath.Text == "") {
                // Each failure path resets the cursor first, so the message box is not shown under
                // a wait cursor.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                cmnService.J_UserMessage("Creation of Text File failed");
                btnGenerateTextFile.Select();
                return;
            }

            // GenerateTextFile writes the return to the path now held in txtTextFilePath. A false
            // result stops the flow before anything is logged.
            if(this.GenerateTextFile(txtTextFilePath.Text) == false) {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                cmnService.J_UserMessage("Generation of Text File failed");
                btnGenerateTextFile.Select();
                return;
            }

            // btnValidateTextFile checks that the file in txtInputFileName exists, so this copy is
            // what lets validation run after generation.
            txtInputFileName.Text = txtTextFilePath.Text;

            // Logs the generated file with the current time as text, plus the challan and deductee
            // counts and the amounts parsed from the summary boxes. Those boxes must hold valid
            // numbers, or the Convert calls throw. Validation and View Status later find this
            // return's log rows by BASIC_INFO_ID.
            if(TdsMan.T_InsertFileGenerationData(lngBasicInfoID, txtTextFilePath.Text, System.Convert.ToString(System.DateTime.Now), Convert.ToInt32(txtTotalChallanRecords.Text), 
                                                        Convert.ToInt32(txtTotalDeducteeRecords.Text), Convert.ToDouble(txtAmountPaid.Text), Convert.ToDouble(txtTotalDeducteeTDS.Text)) == false) {
                return;
            }

            cmnService.J_UserMessage("Text File is successfully generated"); 

            // Focus moves to the Validate button, the next step after generation.
            btnValidateTextFile.Select();

           Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void txtOutputFolder_MouseMove(Object sender, MouseEventArgs e)
        {
            // The tooltip is refreshed on every mouse move, so it always shows the full current
            // folder path, even when the text is wider than the box.
            tllTip.SetToolTip(txtOutputFolder, txtOutputFolder.Text);
        }

        private void btnOutputFolderChange_Click(Object sender, EventArgs e)
        {
            string strFOlder = "";

            strFOlder = cmnService.J_OpenFolderDialog();

            // An empty result from the folder dialog is treated as no choice. The existing folder
            // text is left unchanged.
            if(strFOlder == "") {
                cmnService.J_UserMessage("Select Folder to Save the Output File");
                btnOutputFolderChange.Select();
            } else {
                txtOutputFolder.Text = strFOlder;
            }
        }

        private void btnValidateTextFile_Click(Object sender, EventArgs e)
        {
            string strFVUNo = "";
            string javaPath = "";

            // txtInputFileName is filled by btnGenerateTextFile. This check therefore stops
            // validation until a text file has been generated and still exists.
            if(!cmnService.J_IsFileExist(txtInputFileName.Text)) {
                cmnService.J_UserMessage("No Input File found. Generate Text File first");
                btnGenerateTextFile.Select();
                return;
            }

            // Without a JRE, the user may launch the installer shipped in the application's
            // startup folder. Process.Start does not wait, and the method returns either way, so
            // the user must click Validate again after installing.
            if(!TdsMan.T_CheckJREInstalled()) { 
                if(cmnService.J_UserMessage("JAVA RUNTIME ENVIRONMENT (JRE) is not installed.. For Validation JRE is needed.. \nPress <YES> to install (once only) it & then Validate again..\n\n Proceed??", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    javaPath = Path.Combine(Application.StartupPath, "j2re-1_4_2_02-windows-i586-p.exe");
                    Process proInstallJRE = new Process();
                    proInstallJRE.StartInfo.FileName = javaPath;
                    proInstallJRE.Start();
                }

                return;
            }
            
            // Internet connectivity is tested only when automatic CSI download is checked.
            // Otherwise validation runs offline.
            if(chkCSIFileDownload.Checked) {
                if(!TdsMan.T_CheckInternetConnectivty()) { 
                    cmnService.J_UserMessage("No INTERNET Connectivity found. Uncheck the Automatic CSI file download");
                    chkCSIFileDownload.Select();
                    return;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // T_CleanOutputFolder gets the return id and the chosen folder. It runs before the log
            // row is updated and before the validator starts.
            TdsMan.T_CleanOutputFolder(lngBasicInfoID, txtOutputFolder.Text);
            
            // The output folder goes onto this return's log row with the highest FG_LOG_ID.
            // btnViewStatus later joins this folder to the input file name to find the
            // reports.
            strSQL = @"UPDATE TRN_FILE_GENERATION_LOG 
                   SET        OUTPUT_FILE_PATH = '" + cmnService.J_ReplaceQuote(txtOutputFolder.Text) + @"' 
                   WHERE FG_LOG_ID = (SELECT MAX(FG_LOG_ID) AS FG_LOG_ID FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ?)";

            // J_ParamCommand supplies lngBasicInfoID for the single ? placeholder. If the update
            // fails, the method returns before the validator runs.
            if(dmlService.J_ExecSql(dmlService.J_ParamCommand(lngBasicInfoID), strSQL) == false) {
                return;
            }

            string strFileName = "";

            // The validator version is read from MST_ASSESSMENT for the year whose item data is
            // attached to the selected financial-year entry. A version V gives
            // StartupPath\TDS_FVU_V\TDS_FVU_STANDALONE.jar.
            strFVUNo = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))));
            strFileName = "TDS_FVU_" + strFVUNo + @"\TDS_FVU_STANDALONE.jar";
            txtFVUPath.Text = Path.Combine(Application.StartupPath, strFileName);
            
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // txtFVUPath is set before ValidateTextFile is called with the same version string.
            ValidateTextFile(strFVUNo);

            // Blocks the UI thread for 5000 ms before the generation status is refreshed. The
            // window does not respond during this pause.
            System.Threading.Thread.Sleep(5000);
 
            // The same status refresh is repeated on each tick of tmrShowValidationStatus.
            EnabilityLastGenerationStatus(lngBasicInfoID, true);

            // The Open Output Folder button is enabled and recoloured only after a validation run.
            btnOpenOutputFolder.Enabled = true;
            btnOpenOutputFolder.BackColor = System.Drawing.Color.Lavender;

            this.Cursor = System.Windows.Forms.Cursors.Default;           
        }

        private void btnOpenOutputFolder_Click(Object sender, EventArgs e)
        {
            try {
                // Explorer is started with the folder as its argument. Any exception from
                // Process.Start is reported as a missing folder.
                System.Diagnostics.Process.Start("explorer.exe", txtOutputFolder.Text);
            } catch {
                cmnService.J_UserMessage("Output Folder not found");
            }
        }

        private void btnViewStatus_Click(Object sender, EventArgs e)
        {
            int intCheck = 0;
            
            // Builds a report prefix from the output folder, a backslash and the first 8
            // characters of the input file name, taking the newest log row first. For example,
            // folder C:\Out and input name ABCDEFGHxyz.txt give C:\Out\ABCDEFGH. An empty result
            // skips the whole check.
            strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,8) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY FG_LOG_ID DESC";
            string strFilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));

            if(strFilePath != "") {
                // intCheck becomes 1 once a path is found and goes up by one for each report file
                // shown. If it is still 1 afterwards, neither file existed.
                intCheck = 1;

                // The warning report name is the prefix plus
                // "_Electronic_Statement_Warning_File.html".
                if(File.Exists(strFilePath + "_Electronic_Statement_Warning_File.html")) {                
                    // Display the Warning File and remove unused Tabs
                    tbcCompany.TabPages.Add(tbpGenerateTDSReturn);
                    tbcCompany.TabPages.Remove(tbpBasicInformation);
                    grpViewErrors.Visible = true;
            
                    wbrDisplayErrors.Navigate(strFilePath + "_Electronic_Statement_Warning_File.html");

                    btnChallanDeducteeEntry.Visible = false;
                    BtnCancel.Visible = false;
                    btnSalaryDetail.Visible = false;

                    intCheck = intCheck + 1;
                }
            
                // The error report name is the prefix plus "err.html", with no underscore. If both
                // files exist, this one is navigated last, so the browser ends up showing it.
                if(File.Exists(strFilePath + "err.html")) {                
                    // Display the Error File and remove unused Tabs
                    tbcCompany.TabPages.Add(tbpGenerateTDSReturn);
                    tbcCompany.TabPages.Remove(tbpBasicInformation);
                    grpViewErrors.Visible = true;
            
                    wbrDisplayErrors.Navigate(strFilePath + "err.html");

                    btnChallanDeducteeEntry.Visible = false;
                    BtnCancel.Visible = false;
                    btnSalaryDetail.Visible = false;

                    intCheck = intCheck + 1;            
                }
                
                if(intCheck == 1) {
                    cmnService.J_UserMessage("Error File not found");
                }            
            }
        }
        
        private void btnPrint27A_Click(Object sender, EventArgs e)
        {
            // PrintForm27A gets the return id, quarter, financial year, form number and two empty
            // strings.
            rptDialog.PrintForm27A(lngBasicInfoID, cmbQuarter.Text, cmbFinancialYear.Text, strFormNo, "", "");
        }

        private void btnPrintFVUReports_Click(Object sender, EventArgs e)
        {
            // Takes INPUT_FILE_PATH from the newest log row of this return. The report sits next
            // to the input file with an .html extension: C:\Out\abc.txt becomes C:\Out\abc.html.
            strSQL = @"SELECT INPUT_FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + lngBasicInfoID + @" ORDER BY FG_LOG_ID DESC"; 
            string strFilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));

            if(strFilePath != "") {
                if(File.Exists(Path.ChangeExtension(strFilePath, ".html"))) {
                    // Process.Start on an .html path opens it with the shell's default program for
                    // that file type.
                    System.Diagnostics.Process.Start(Path.ChangeExtension(strFilePath, ".html"));
                } else {
                    cmnService.J_UserMessage("File not Found");
                }
            }
        }

        private void btnPrintErrorReport_Click(Object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // WebBrowser.Print prints whatever document wbrDisplayErrors currently holds, which is
            // the report last loaded by btnViewStatus.
            wbrDisplayErrors.Print();          

            this.Cursor = System.Windows.Forms.Cursors.Default;           
        }

        private void btnQuitGenerateReturns_Click(Object sender, EventArgs e)
        {
            // Quitting the generate screen runs the same code as the Sort button.
            BtnSort_Click(sender, e);
        }

        private void tmrShowValidationStatus_Tick(Object sender, EventArgs e)
        {
            // Each timer tick reloads the last generation status for the current return, the same
            // refresh done after validation.
            EnabilityLastGenerationStatus(lngBasicInfoID, true);
        }

        private void btnSalaryDetails_Click(Object sender, EventArgs e)
        {
            // TrnForm24QSalaryDetails is created without arguments, so the current selections are
            // first copied into static BelveDor fields. The company and year ids come from the
            // item data of the selected combo entries.
            BelveDor.Classes.BelveDor.T_pFinancialYear = cmbFinancialYear.Text;
            BelveDor.Classes.BelveDor.T_pQuarter = cmbQuarter.Text;
            BelveDor.Classes.BelveDor.T_pCompanyName = cmbCompany.Text;
            BelveDor.Classes.BelveDor.T_pCompanyId = System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
            BelveDor.Classes.BelveDor.T_pFinancialYearId = System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex));
            BelveDor.Classes.BelveDor.T_pFormNo = strFormNo;

            TrnForm24QSalaryDetails objForm = new TrnForm24QSalaryDetails();
            objForm.MdiParent = Form.ActiveForm;
            objForm.Show();
        }
        #endregion

        #endregion

        #region "Common Methods"

        private void Searching_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // In search controls, Enter confirms the search and Esc cancels it, each by calling
            // the matching button handler.
            if(Convert.ToInt64(e.KeyChar) == 13) {
                BtnSearchOK_Click(sender, e);
            } else if(Convert.ToInt64(e.KeyChar) == 27) {
                BtnSearchCancel_Click(sender, e);
            }
        }

        private void Sorting_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Not an event signature: the extra MaxLength parameter means this is called from
        /// wrappers. The spec becomes "N," + MaxLength + ",0", so MaxLength 6 gives "N,6,0".
        /// </summary>
        private void NumericControl_KeyPress(Object sender, KeyPressEventArgs e, int MaxLength)
        {
            TextBox ctl = (TextBox)sender;

            // Enter tabs forward here too, before the character is validated.
            if(Convert.ToInt64(e.KeyChar) == 13) {
                System.Windows.Forms.SendKeys.Send("{tab}");
            }

            if(!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N," + MaxLength + ",0", ctl)) {
                e.Handled = true;
            }
        }

        private void NumericCurrencyControl_Leave(Object sender, EventArgs e)
        {
            TextBox objText = (TextBox)sender;

            // A lone "." or empty text would not parse, so it is set to "0.00" first. The value
            // from J_NumericData is then formatted to two decimals: 12.5 becomes "12.50".
            if(objText.Text == "." || objText.Text == "") {
               objText.Text = "0.00";
            }

            objText.Text = System.String.Format("{0:0.00}", Convert.ToDouble(cmnService.J_NumericData(objText)));
        }
        
        private void NumericControl_Leave(Object sender, EventArgs e)
        {
            TextBox objText = (TextBox)sender;

            // Only empty text is replaced, with "0". Unlike the currency variant, nothing is
            // reformatted.
            if(objText.Text == "") {
               objText.Text = "0";
            }
        }
        #endregion

        #region "Common Procedures & Functions"

        private void chkChange_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Nothing is written unless tbcCompany is enabled and blnChkChanged is true.
            if(tbcCompany.Enabled == true) {
                if(blnChkChanged == true) {
                    // The first save for a new return creates the basic-info row from year,
                    // quarter, company and form number, reads back its id, and copies the company
                    // details into TRN_COMPANY_INFO. If generation returns false, lngBasicInfoID
                    // stays 0 and the updates below target BASIC_INFO_ID 0.
                    if(lngBasicInfoID == 0){
                        if(TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany,cmbCompany.SelectedIndex)), this.strFormNo) == true) {
                            lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany,cmbCompany.SelectedIndex)), this.strFormNo);
                            InsertCompanyBasicInfo(System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID);
                        }
                    }

                    // Both flags are written on every call, whichever box raised the event. Each
                    // box maps to 1 when checked and 0 when not. The first failed update returns
                    // and skips the second.
                    if(chkAddressChange.Checked == true ) {
                        strSQL = "UPDATE TRN_BASIC_INFO SET ADDRESS_CHANGE = 1 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";

                        if(dmlService.J_ExecSql(strSQL) == false) {
                            return;
                        }
                    } else if(chkAddressChange.Checked == false ) {
                        strSQL = "UPDATE TRN_BASIC_INFO SET ADDRESS_CHANGE = 0 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";

                        if(dmlService.J_ExecSql(strSQL) == false) {
                            return;
                        }
                    }

                    if(chkRPAddressChange.Checked == true) {
                        strSQL = "UPDATE TRN_BASIC_INFO SET P_ADDRESS_CHANGE = 1 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";

                        if(dmlService.J_ExecSql(strSQL) == false) {
                            return;
                        }
                    } else if(chkRPAddressChange.Checked == false ) {
                        strSQL = "UPDATE TRN_BASIC_INFO SET P_ADDRESS_CHANGE = 0 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";

                        if(dmlService.J_ExecSql(strSQL) == false) {
                            return;
                        }
                    }
                }
            }
        }
        
        private void ClearControls()
        {
            // lblSearchMode selects which section is reset. Any other text leaves every control
            // unchanged.
            if(lblSearchMode.Text == "Basic Information") {
                // Resetting basic information also removes the challan, deductee and generate
                // tabs, leaving the later steps hidden.
                tbcCompany.TabPages.Remove(tbpChallanDetails);
                tbcCompany.TabPages.Remove(tbpDeducteeDetails);
                tbcCompany.TabPages.Remove(tbpGenerateTDSReturn);

                txtAssessmentYear.Text = "";
                txtResponsiblePersonName.Text = "";
                txtTAN.Text = "";
                txtPAN.Text = "";
                txtType.Text = "";
                lblDedEmpColName.Text = "";
                txtTANNo.Text = "";
                txtPANNo.Text = "";
                txtBranch.Text = "";
                txtDeductorType.Text = "";
                txtCompanyPrefix.Text = "";
                txtAddress1.Text = "";
                txtAddress2.Text = "";
                txtAddress3.Text = "";
                txtAddress4.Text = "";
                txtAddress5.Text = "";

                strSQL = @" SELECT STATE_ID, 
                            STATE_NAME 
                      FROM   MST_STATE
                      ORDER BY STATE_NAME ";

                // The three state combos are each refilled from MST_STATE ordered by name. A
                // failed fill returns at once and leaves the remaining fields uncleared.
                if(dmlService.J_PopulateComboBox(strSQL, ref cmbState)==false)	return;

                txtPIN.Text = "";
                txtSTD.Text = "";
                txtPhone.Text = "";
                txtEmail.Text = "";
                chkAddressChange.Checked = false;
                chkRPAddressChange.Checked = false;
                txtRPName.Text = "";
                txtRPDesignation.Text = "";
                txtRPFatherName.Text = "";
                txtRPAddress1.Text = "";
                txtRPAddress2.Text = "";
                txtRPAddress3.Text = "";
                txtRPAddress4.Text = "";
                txtRPAddress5.Text = "";

                strSQL = @" SELECT STATE_ID, 
                                   STATE_NAME 
                             FROM   MST_STATE
                             ORDER BY STATE_NAME ";

                if(dmlService.J_PopulateComboBox(strSQL, ref cmbRPState)==false)	return;

                txtRPPIN.Text = "";
                txtRPSTD.Text = "";
                txtRPPhone.Text = "";
                txtRPMobileNo.Text = "";
                txtRPEmail.Text = "";
                txtPAOCode.Text = "";
                txtPAORegNo.Text = "";
                txtDDOCode.Text = "";
                txtDDORegNo.Text = "";

                strSQL = @" SELECT STATE_ID, 
                                   STATE_NAME 
                            FROM   MST_STATE
                            ORDER BY STATE_NAME ";

                if(dmlService.J_PopulateComboBox(strSQL, ref cmbGovtDedState)==false)	return;

                strSQL = @" SELECT MINISTRY_ID, 
                                   MINISTRY_NAME 
                            FROM   MST_MINISTRY
                            ORDER BY MINISTRY_NAME ";

                // The ministry combo is refilled from MST_MINISTRY the same way. Its failure also
                // skips clearing txtOtherMinistry.
                if(dmlService.J_PopulateComboBox(strSQL, ref cmbMinistry)==false)	return;

                txtOtherMinistry.Text = "";
            } else if(lblSearchMode.Text == "Challan Details") {
                txtChallanNo.Text = "";
                txtTransferVoucherNo.Text = "";
                chkBookEntry.Checked = false;
                txtTDS.Text = "0.00";
                txtSurcharge.Text = "0.00";
                txtEducationCess.Text = "0.00";
                txtInterests.Text = "0.00";
                txtOthers.Text = "0.00";
                txtTotalTax.Text = "0.00";
                txtInterestAllocated.Text = "0.00";
                txtOthersAllocated.Text = "0.00";
                txtRemarks.Text = "";
                
                // Substring(0, 1) needs txtDeductorType to hold at least one character. The
                // transfer voucher box is enabled and white only when the deductor type starts
                // with "A" or "S"; otherwise it is disabled and grey.
                if(txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S") {
                    txtTransferVoucherNo.Enabled = true;
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.White;
                } else {
                    txtTransferVoucherNo.Enabled = false;
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.LightGray;
                }
            } else if(lblSearchMode.Text == "Employee Details") {
                txtDeducteeName.Text = "";
                txtOldDeducteeName.Text = "";
                txtDeducteePAN.Text = "";
                // The employee category combo is rebuilt from three fixed items rather than from a
                // table.
                string[] strItems = {"General", "Woman", "SeniorCitizen"};
                dmlService.J_PopulateComboBox(strItems, ref this.cmbEmployeeCategory, 1, BelveDor.Classes.J_ComboBoxSelectedIndex.YES);
                txtDeducteeAmountOfPayment.Text = "0.00";
                txtDeducteeIncometax.Text = "0.00";
                txtOldDeducteeIncometax.Text = "0.00";
                txtDeducteeSurcharge.Text = "0.00";
                txtOldDeducteeSurcharge.Text = "0.00";
                txtDeducteeCess.Text = "0.00";
                txtOldDeducteeCess.Text = "0.00";
                txtDeducteeTotal.Text = "0.00";
                txtOldDeducteeTotal.Text = "0.00";
                txtDeducteeTaxDeposited.Text = "0.00";
                txtOldDeducteeTaxDeposited.Text = "0.00";
                // Normal becomes the default radio choice for a fresh deductee entry.
                rbnNormal.Checked = true;
            } else if(lblSearchMode.Text == "Generate TDS Return") {
                // Resetting the generate step unchecks CSI download, clears both date masks and
                // hides the error viewer group.
                chkCSIFileDownload.Checked = false;
                mskViewCSIFileDownloadFrom.Text="";
                mskViewCSIFileDownloadTo.Text="";
                grpViewErrors.Visible = false;
            }
        }

        /// <summary>
        /// Copies the company details shown on the form into TRN_COMPANY_INFO, tied to BasicInfoId.
        /// Text fields are trimmed and passed through J_ReplaceQuote. Numeric ids come from
        /// J_ReturnInt32Value or from the item data of the selected state combos. COMPANY_NAME is
        /// taken from txtDedEmpColName. Values are matched to columns by position, so a new column
        /// needs its value at the same place in the VALUES list.
        /// </summary>
        private void InsertCompanyBasicInfo(long CompanyId, long BasicInfoId)
        {
            strSQL = @"INSERT INTO TRN_COMPANY_INFO (
                                    BASIC_INFO_ID,
                                    COMPANY_ID,
                                    GROUP_ID,
                                    TAN_NO,
                                    PAN_NO,
                                    COMPANY_NAME,
                                    BRANCH_DIV,
                                    D_CATEGORY_ID,
                                    MINISTRY_ID,
                                    MINISTRY_OTHER,
                                    ADDRESS1,
                                    ADDRESS2,
                                    ADDRESS3,
                                    ADDRESS4,
                                    ADDRESS5,
                                    STATE_ID,
                                    PIN_CODE,
                                    STD,
                                    PHONE,
                                    EMAIL,
                                    PERSON_NAME,
                                    DESIGNATION,
                                    FATHER_NAME,
                                    P_ADDRESS1,
                                    P_ADDRESS2,
                                    P_ADDRESS3,
                                    P_ADDRESS4,
                                    P_ADDRESS5,
                                    P_STATE_ID,
                                    P_PIN_CODE,
                                    P_STD,
                                    P_PHONE,
                                    P_EMAIL,
                                    P_MOBILE,
                                    PAO_CODE,
                                    PAO_REG_NO,
                                    DDO_CODE,
                                    DDO_REG_NO,
                                    D_STATE_ID)
                              VALUES( " + BasicInfoId + @", 
                                        " + CompanyId + @", 
                                        " + BelveDor.Classes.BelveDor.T_pGroupId + @",
                                        '" + cmnService.J_ReplaceQuote(txtTANNo.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtPANNo.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtDedEmpColName.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtBranch.Text.Trim()) + @"',
                                        "+ cmnService.J_ReturnInt32Value(txtDeductorTypeID.Text) + @",
                                        " + cmnService.J_ReturnInt32Value(txtMinistryId.Text) + @",
                                        '" + cmnService.J_ReplaceQuote(txtOtherMinistry.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtAddress1.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtAddress2.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtAddress3.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtAddress4.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtAddress5.Text.Trim()) + @"',
                                        " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbState, cmbState.SelectedIndex)) + @",
                                        '" + cmnService.J_ReplaceQuote(txtPIN.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtSTD.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtPhone.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtEmail.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPName.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPDesignation.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPFatherName.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPAddress1.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPAddress2.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPAddress3.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPAddress4.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPAddress5.Text.Trim()) + @"',
                                        " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbRPState, cmbRPState.SelectedIndex)) + @",
                                        '" + cmnService.J_ReplaceQuote(txtRPPIN.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPSTD.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPPhone.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPEmail.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtRPMobileNo.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtPAOCode.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtPAORegNo.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtDDOCode.Text.Trim()) + @"',
                                        '" + cmnService.J_ReplaceQuote(txtDDORegNo.Text.Trim()) + @"',
                                        " + cmnService.J_ReturnInt32Value(txtDeductorTypeStateID.Text) + @")";

            // On failure, focus goes to the name box, and the caller continues with the id it
            // already holds.
            if(dmlService.J_ExecSql(strSQL) == false) {
                txtDedEmpColName.Select();
                return;
            }
        }
        #endregion
    }
}
