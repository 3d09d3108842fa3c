/*
 * Handles the events of a return-entry form. The form fills deductee fields from a help list and
 * keeps the challan-versus-deductee tax difference current. It also generates a return text file,
 * validates it with a Java-based FVU jar, and shows the warning or error HTML pages that
 * validation leaves in the output folder. Most handlers share the form fields lngBasicInfoID,
 * strFormNo and strSQL. The steps must run in order: generation sets txtInputFileName and inserts
 * a log row, validation checks that file and writes the output folder into the newest log row, and
 * the status and report buttons read that newest row back. ClearControls resets only the page
 * named in lblSearchMode, and InsertCompanyBasicInfo copies the form's company fields into a new
 * TRN_COMPANY_INFO row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using JAYA;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace BelveDor.FormTrn
{
    public partial class TrnForm26Q1 : BelveDor.FormGen.GenForm
    {
        /// <summary>
        /// Enter (key char 13) on this option button moves focus straight to BtnSave. The handlers
        /// for the other three deduction-type option buttons below do the same.
        /// </summary>
        private void rbnNoDeduction_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                this.BtnSave.Select();
        }

        private void rbnNormal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                this.BtnSave.Select();
        }

        private void rbnTransporter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                this.BtnSave.Select();
        }

        private void rbnHigherRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                this.BtnSave.Select();
        }

        /// <summary>
        /// Reads the selected help entry by position. The name is everything before the last 15
        /// characters and is trimmed. The PAN is the first 10 of the last 15 characters, read
        /// through J_Right(…, 15) and then J_Left(…, 10). The code comes from J_Right(…, 2). For a
        /// 40-character entry, the name is J_Mid from 0 with length 25, and the PAN and code come
        /// from characters 25–39.
        /// </summary>
        private void lstDeducteeHelp_Click(System.Object sender, System.EventArgs e)
        {
            this.cmbDeducteeCode.Text = cmnService.J_Right(this.lstDeducteeHelp.Text, 2);
            this.txtDeducteePAN.Text = cmnService.J_Left(cmnService.J_Right(this.lstDeducteeHelp.Text, 15), 10);
            this.txtDeducteeName.Text = cmnService.J_Mid(this.lstDeducteeHelp.Text, 0, this.lstDeducteeHelp.Text.Length - 15).Trim();
            // Hides the list and moves focus to the PAN box, so entry continues with the fields
            // just filled.
            this.lstDeducteeHelp.Visible = false;
            this.txtDeducteePAN.Select();
        }

        /// <summary>
        /// Enter accepts the entry exactly as a click does. Escape (27) closes the list without
        /// touching any field and returns focus to the name box.
        /// </summary>
        private void lstDeducteeHelp_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                lstDeducteeHelp_Click(sender, e);
            else if (Convert.ToInt64(e.KeyChar) == 27)
            {
                this.lstDeducteeHelp.Visible = false;
                this.txtDeducteeName.Select();
            }
        }

        private void txtViewDeducteeTotalTaxDeposited_TextChanged(System.Object sender, System.EventArgs e)
        {
            this.txtViewChallanDetailsDifference.Text = "0.00";
            this.txtViewChallanDetailsDifference.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToDouble(this.txtViewChallanDetailsTotalTax.Text) - Convert.ToDouble(this.txtViewDeducteeTotalTaxDeposited.Text)));

            if (Convert.ToDouble(this.txtViewChallanDetailsDifference.Text) != 0)
                this.txtViewChallanDetailsDifference.ForeColor = System.Drawing.Color.Red;
            else if (Convert.ToDouble(this.txtViewChallanDetailsDifference.Text) == 0)
                this.txtViewChallanDetailsDifference.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Reverses the tab swap that btnViewStatus_Click makes. The basic information page is
        /// appended again, the generate-return page is removed, and the two buttons it hid are
        /// shown again.
        /// </summary>
        private void btnErrorViewClose_Click(System.Object sender, System.EventArgs e)
        {
            tbcCompany.TabPages.Add(tbpBasicInformation);
            tbcCompany.TabPages.Remove(tbpGenerateTDSReturn);
            this.btnChallanDeducteeEntry.Visible = true;
            this.BtnCancel.Visible = true;
        }

        /// <summary>
        /// Runs three steps: choose the output path, write the file, then record a log row. Each of
        /// the first two failures restores the cursor, shows a message, puts focus back on this
        /// button and stops.
        /// </summary>
        private void btnGenerateTextFile_Click(System.Object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // CreateOutputFile_Folder returns the full file path built from TAN, form number,
            // year, quarter, name and basic info id. An empty string means the folder or file
            // could not be created.
            txtTextFilePath.Text = this.CreateOutputFile_Folder(txtTAN.Text, strFormNo, cmbFinancialYear.Text, cmbQuarter.Text, txtDedEmpColName.Text, lngBasicInfoID);
            if (txtTextFilePath.Text == "")
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                cmnService.J_UserMessage("Text File Creation Failed");
                btnGenerateTextFile.Select();
                return;
            }
            if (!GenerateTextFile(txtTextFilePath.Text))
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                cmnService.J_UserMessage("Text File Generation Failed");
                btnGenerateTextFile.Select();
                return;
            }

            // btnValidateTextFile_Click checks txtInputFileName for an existing file, so copying
            // the path here is what lets validation work on the file just generated.
            txtInputFileName.Text = txtTextFilePath.Text;
            // The log row stores path, timestamp, record counts and amounts. The count and amount
            // boxes go through Convert, so they must hold numeric text. If the insert returns
            // false, the success message is not shown.
            if (!TdsMan.T_InsertFileGenerationData(lngBasicInfoID, txtTextFilePath.Text, Convert.ToString(DateTime.Now), Convert.ToInt32(txtTotalChallanRecords.Text), Convert.ToInt32(txtTotalDeducteeRecords.Text), Convert.ToDouble(txtAmountPaid.Text), Convert.ToDouble(txtTotalDeducteeTDS.Text)))
                return;

            cmnService.J_UserMessage("Text File is successfully generated");
            btnValidateTextFile.Select();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Refreshed on every mouse move, so the tooltip always shows the full current folder even
        /// when it is longer than the box.
        /// </summary>
        private void txtOutputFolder_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            tllTip.SetToolTip(txtOutputFolder, txtOutputFolder.Text);
        }

        /// <summary>
        /// An empty string from the folder dialog is treated as no selection, and the previous
        /// folder is kept.
        /// </summary>
        private void btnOutputFolderChange_Click(System.Object sender, System.EventArgs e)
        {
            string strFolder = cmnService.J_OpenFolderDialog();
            if (strFolder == "")
            {
                cmnService.J_UserMessage("Select Folder to Save the Output File");
                btnOutputFolderChange.Select();
                return;
            }
            else
                txtOutputFolder.Text = strFolder;
        }

        /// <summary>
        /// Needs a generated input file first. Without a JRE, it only offers to launch the bundled
        /// installer, so the user must click again afterwards. With a JRE, it optionally checks
        /// connectivity, cleans the output folder, writes the folder into the newest log row, finds
        /// the FVU jar for the selected year, runs validation and refreshes the status.
        /// </summary>
        private void btnValidateTextFile_Click(System.Object sender, System.EventArgs e)
        {
            if (!cmnService.J_IsFileExist(txtInputFileName.Text))
            {
                cmnService.J_UserMessage("No Input Text File found. Generate Text File First");
                btnGenerateTextFile.Select();
                return;
            }

            if (!TdsMan.T_CheckJREInstalled())
            {
                if (cmnService.J_UserMessage("JAVA RUNTIME ENVIRONMENT (JRE) is not installed.. For Validation JRE is needed.. \nPress <YES> to install (once only) it & then Validate again..\n\n Proceed??", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The installer is expected next to the executable. Process.Start does not
                    // wait for it, so nothing further happens in this click.
                    string strInstallerPath = System.IO.Path.Combine(Application.StartupPath, "j2re-1_4_2_02-windows-i586-p.exe");
                    System.Diagnostics.Process o_Process = new System.Diagnostics.Process();
                    o_Process.StartInfo.FileName = strInstallerPath;
                    o_Process.Start();
                }
            }
            else
            {
                // Connectivity is checked only when automatic CSI download is ticked. Without it,
                // the handler stops before any cleaning or database update.
                if (chkCSIFileDownload.Checked)
                {
                    if (!TdsMan.T_CheckInternetConnectivty())
                    {
                        cmnService.J_UserMessage("No INTERNET Connectivity found. Uncheck the Automatic CSI file download");
                        chkCSIFileDownload.Select();
                        return;
                    }
                }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                TdsMan.T_CleanOutputFolder(lngBasicInfoID, txtOutputFolder.Text);

                // Writes the output folder into the log row with the highest FG_LOG_ID for this
                // return. The newest row is normally the one btnGenerateTextFile_Click just
                // inserted.
                strSQL = "UPDATE TRN_FILE_GENERATION_LOG " + "SET        OUTPUT_FILE_PATH = '" + cmnService.J_ReplaceQuote(txtOutputFolder.Text) + "' " + " WHERE FG_LOG_ID = (SELECT MAX(FG_LOG_ID) AS FG_LOG_ID FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ?)";

                // J_ParamCommand binds lngBasicInfoID to the ? in the subquery. A failed update
                // stops the handler before validation runs.
                if (!dmlService.J_ExecSql(dmlService.J_ParamCommand(lngBasicInfoID), strSQL))
                {
                    return;
                }
                string strFVUPath = "";
                string strVersion = "";
                // The FVU version comes from the MST_ASSESSMENT row whose ASST_ID is the item data
                // of the selected financial year. This means each year can use its own validator
                // folder.
                strVersion = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)) + ""));

                // For a version value v, the jar path becomes
                // StartupPath\TDS_FVU_v\TDS_FVU_STANDALONE.jar, shown in txtFVUPath.
                strFVUPath = "TDS_FVU_" + strVersion + @"\TDS_FVU_STANDALONE.jar";
                this.txtFVUPath.Text = System.IO.Path.Combine(Application.StartupPath, strFVUPath);

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.ValidateTextFile(strVersion);
                // Thread.Sleep blocks the UI thread for five seconds between starting validation
                // and refreshing the status, and the form does not repaint meanwhile.
                System.Threading.Thread.Sleep(5000);
                // This is the same status refresh that tmrShowValidationStatus_Tick runs on each
                // tick.
                this.EnabilityLastGenerationStatus(lngBasicInfoID, true);

                // The open-folder button becomes usable only after a validation run in the JRE
                // branch.
                btnOpenOutputFolder.Enabled = true;
                btnOpenOutputFolder.BackColor = Color.Lavender;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnOpenOutputFolder_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Explorer is started with the folder text as its argument. Only an exception from
                // Process.Start leads to the not-found message.
                System.Diagnostics.Process.Start("explorer.exe", txtOutputFolder.Text);
            }
            catch
            {
                cmnService.J_UserMessage("Output Folder not found");
            }
        }

        /// <summary>
        /// J_ExecSqlReturnScalar takes the first row, and because of the DESC order that is the
        /// newest log row. The base name is OUTPUT_FILE_PATH, a backslash, and the first 8
        /// characters of INPUT_FILE_NAME. With D:\Out and a name starting abcdefgh, it looks for
        /// D:\Out\abcdefgh_Electronic_Statement_Warning_File.html and D:\Out\abcdefgherr.html.
        /// </summary>
        private void btnViewStatus_Click(System.Object sender, System.EventArgs e)
        {
            // Despite its name, this is a counter: 1 means a log path was found, and each HTML
            // file found adds 1. If it is still 1 after both checks, neither file exists and the
            // message is shown. An empty path returns silently.
            int blnExist = 0;
            strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,8) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY FG_LOG_ID DESC";
            string strFileName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));

            if (strFileName != "")
            {
                blnExist = 1;

                if (System.IO.File.Exists(strFileName + "_Electronic_Statement_Warning_File.html"))
                {
                    tbcCompany.TabPages.Add(tbpGenerateTDSReturn);
                    tbcCompany.TabPages.Remove(tbpBasicInformation);

                    grpViewErrors.Visible = true;

                    this.wbrDisplayErrors.Navigate(strFileName + "_Electronic_Statement_Warning_File.html");

                    this.btnChallanDeducteeEntry.Visible = false;
                    this.BtnCancel.Visible = false;
                    blnExist += 1;
                }

                // When both files exist, this second Navigate runs last, so the browser ends up
                // showing the err.html page.
                if (System.IO.File.Exists(strFileName + "err.html"))
                {
                    tbcCompany.TabPages.Add(tbpGenerateTDSReturn);
                    tbcCompany.TabPages.Remove(tbpBasicInformation);

                    grpViewErrors.Visible = true;
                    wbrDisplayErrors.Navigate(strFileName + "err.html");
                    this.btnChallanDeducteeEntry.Visible = false;
                    this.BtnCancel.Visible = false;
                    blnExist += 1;
                }
                if (blnExist == 1)
                    cmnService.J_UserMessage("Error File Not Found");
            }
        }

        private void btnPrint27A_Click(System.Object sender, System.EventArgs e)
        {
            // Prints Form 27A for the current basic info id, quarter, year and form number. The
            // last two arguments are passed as empty strings.
            rptDialog.PrintForm27A(lngBasicInfoID, cmbQuarter.Text, cmbFinancialYear.Text, strFormNo, "", "");
        }

        private void btnPrintFVUReports_Click(System.Object sender, System.EventArgs e)
        {
            // Reads INPUT_FILE_PATH from the newest log row. The report is expected beside that
            // file with an .html extension, so D:\Out\abc.txt leads to D:\Out\abc.html, which
            // opens with the default handler.
            strSQL = "SELECT INPUT_FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY FG_LOG_ID DESC";
            string strFilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));
            if (strFilePath != "")
            {
                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(strFilePath, ".html")))
                    System.Diagnostics.Process.Start(System.IO.Path.ChangeExtension(strFilePath, ".html"));
                else
                    cmnService.J_UserMessage("File Not Found");
            }
        }

        private void btnPrintErrorReport_Click(System.Object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Prints whatever page the browser control currently holds, normally the warning or
            // error page loaded by btnViewStatus_Click.
            wbrDisplayErrors.Print();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void btnQuitGenerateReturns_Click(System.Object sender, System.EventArgs e)
        {
            // Quitting the generate-return page reuses BtnSort_Click with the same sender and
            // arguments.
            BtnSort_Click(sender, e);
        }

        private void tmrShowValidationStatus_Tick(System.Object sender, System.EventArgs e)
        {
            this.EnabilityLastGenerationStatus(lngBasicInfoID, true);
        }

        /// <summary>
        /// Enter triggers the search OK action and Escape the cancel action. A key char cannot
        /// equal both 13 and 27, so at most one of them runs.
        /// </summary>
        private void Searching_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                BtnSearchOK_Click(sender, e);
            if (Convert.ToInt64(e.KeyChar) == 27)
                BtnSearchCancel_Click(sender, e);
        }

        private void Sorting_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Its extra MaxLength parameter means this cannot be wired directly as a KeyPress handler
        /// and has to be called with a length. Enter sends a Tab to move focus, and the same key
        /// still goes on to gTextBoxValidation. The rule string is "N," + MaxLength + ",0", for
        /// example "N,6,0" for 6. A false result suppresses the key.
        /// </summary>
        private void NumericControl_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e, int MaxLength)
        {
            System.Windows.Forms.TextBox obj_txtBox = (System.Windows.Forms.TextBox)sender;

            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");

            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N," + MaxLength + ",0", obj_txtBox, ""))
                e.Handled = true;
        }

        /// <summary>
        /// A lone "." or an empty box becomes "0.00" first. The value from J_NumericData is then
        /// reformatted to two decimals, so "12.5" becomes "12.50".
        /// </summary>
        private void NumericCurrencyControl_Leave(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox obj_txtBox = (System.Windows.Forms.TextBox)sender;

            if (obj_txtBox.Text == "." || obj_txtBox.Text == "")
                obj_txtBox.Text = "0.00";

            obj_txtBox.Text = string.Format("{0:0.00}", Convert.ToDouble(cmnService.J_NumericData(obj_txtBox)));
        }

        /// <summary>
        /// Empty numeric boxes become "0", so later Convert calls on them get a number.
        /// </summary>
        private void NumericControl_Leave(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox obj_txtBox = (System.Windows.Forms.TextBox)sender;
            if (obj_txtBox.Text == "")
                obj_txtBox.Text = "0";
        }

        private void chkChange_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Acts only while the tab control is enabled and blnChkChanged is true. Otherwise the
            // checkbox change is not written to the database.
            if (tbcCompany.Enabled)
            {
                if (blnChkChanged)
                {
                    // If the return has no basic info id yet (0), one is generated and then read
                    // back using the same year, quarter, company and form keys. The company
                    // snapshot is then inserted under that id, and the flag updates below use it.
                    if (lngBasicInfoID == 0)
                    {
                        if (TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo))
                        {
                            lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);

                            InsertCompanyBasicInfo(Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID);
                        }
                    }

                    // Each checkbox is stored as 1 when ticked and 0 otherwise. With only the
                    // address box ticked, the updates set ADDRESS_CHANGE = 1 and P_ADDRESS_CHANGE
                    // = 0. A failed first update returns before the second one runs.
                    if (chkAddressChange.Checked)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET ADDRESS_CHANGE = 1 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }
                    else if (!chkAddressChange.Checked)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET ADDRESS_CHANGE = 0 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }

                    if (chkRPAddressChange.Checked)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET P_ADDRESS_CHANGE = 1 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }
                    else if (!chkRPAddressChange.Checked)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET P_ADDRESS_CHANGE = 0 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Resets only the page whose name is in lblSearchMode. There are four recognised names,
        /// and any other text leaves every control unchanged. In Basic Information mode, the other
        /// three tabs are removed and the state and ministry combos are refilled from the database.
        /// If a combo fill fails, the method returns and the fields after it are not cleared.
        /// </summary>
        private void ClearControls()
        {
            if (lblSearchMode.Text == "Basic Information")
            {
                tbcCompany.TabPages.Remove(tbpChallanDetails);
                tbcCompany.TabPages.Remove(tbpDeducteeDetails);
                tbcCompany.TabPages.Remove(tbpGenerateTDSReturn);

                this.txtAssessmentYear.Text = "";
                this.txtResponsiblePersonName.Text = "";
                this.txtTAN.Text = "";
                this.txtPAN.Text = "";
                this.txtType.Text = "";
                this.lblDedEmpColName.Text = "";

                this.txtTANNo.Text = "";
                this.txtPANNo.Text = "";
                this.txtBranch.Text = "";
                this.txtDeductorType.Text = "";
                this.txtCompanyPrefix.Text = "";
                this.txtAddress1.Text = "";
                this.txtAddress2.Text = "";
                this.txtAddress3.Text = "";
                this.txtAddress4.Text = "";
                this.txtAddress5.Text = "";
                strSQL = " SELECT STATE_ID,             STATE_NAME       FROM   MST_STATE       ORDER BY STATE_NAME ";

                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbState))
                    return;
                this.txtPIN.Text = "";
                this.txtSTD.Text = "";
                this.txtPhone.Text = "";
                this.txtEmail.Text = "";
                chkAddressChange.Checked = false;
                chkRPAddressChange.Checked = false;
                this.txtRPName.Text = "";
                this.txtRPDesignation.Text = "";
                this.txtRPFatherName.Text = "";
                this.txtRPAddress1.Text = "";
                this.txtRPAddress2.Text = "";
                this.txtRPAddress3.Text = "";
                this.txtRPAddress4.Text = "";
                this.txtRPAddress5.Text = "";
                strSQL = " SELECT STATE_ID,             STATE_NAME       FROM   MST_STATE       ORDER BY STATE_NAME ";

                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbRPState))
                    return;
                this.txtRPPIN.Text = "";
                this.txtRPSTD.Text = "";
                this.txtRPPhone.Text = "";
                this.txtRPMobileNo.Text = "";
                this.txtRPEmail.Text = "";
                this.txtPAOCode.Text = "";
                this.txtPAORegNo.Text = "";
                this.txtDDOCode.Text = "";
                this.txtDDORegNo.Text = "";
                strSQL = " SELECT STATE_ID,             STATE_NAME       FROM   MST_STATE       ORDER BY STATE_NAME ";

                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbGovtDedState))
                    return;
                strSQL = " SELECT MINISTRY_ID,             MINISTRY_NAME       FROM   MST_MINISTRY       ORDER BY MINISTRY_NAME ";

                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbMinistry))
                    return;
                this.txtOtherMinistry.Text = "";
            }
            else if (lblSearchMode.Text == "Challan Details")
            {
                this.txtChallanNo.Text = "";
                this.txtTransferVoucherNo.Text = "";
                this.chkBookEntry.Checked = false;
                this.txtTDS.Text = "0.00";
                this.txtSurcharge.Text = "0.00";
                this.txtEducationCess.Text = "0.00";
                this.txtInterests.Text = "0.00";
                this.txtOthers.Text = "0.00";
                this.txtTotalTax.Text = "0.00";
                txtInterestAllocated.Text = "0.00";
                txtOthersAllocated.Text = "0.00";
                this.txtRemarks.Text = "";

                // Transfer voucher entry is enabled only when the deductor type's first character
                // is A or S. Substring(0, 1) throws ArgumentOutOfRangeException if txtDeductorType
                // is empty, so this mode needs a deductor type already loaded.
                if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
                {
                    txtTransferVoucherNo.Enabled = true;
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    txtTransferVoucherNo.Enabled = false;
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.LightGray;
                }
            }
            else if (lblSearchMode.Text == "Deductee Details")
            {
                this.txtDeducteeName.Text = "";
                txtOldDeducteeName.Text = "";
                this.txtDeducteePAN.Text = "";
                // The code list is rebuilt as a blank entry followed by "01" and "02", with the
                // blank one selected. lstDeducteeHelp_Click later sets this combo's text to a
                // two-character code.
                cmbDeducteeCode.Items.Clear();
                cmbDeducteeCode.Items.Add("");
                cmbDeducteeCode.Items.Add("01");
                cmbDeducteeCode.Items.Add("02");
                cmbDeducteeCode.SelectedIndex = 0;
                // Each amount and its matching Old box are reset together to "0.00".
                this.txtDeducteeAmountOfPayment.Text = "0.00";
                this.txtDeducteeIncometax.Text = "0.00";
                txtOldDeducteeIncometax.Text = "0.00";
                this.txtDeducteeSurcharge.Text = "0.00";
                txtOldDeducteeSurcharge.Text = "0.00";
                this.txtDeducteeCess.Text = "0.00";
                txtOldDeducteeCess.Text = "0.00";
                this.txtDeducteeTotal.Text = "0.00";
                txtOldDeducteeTotal.Text = "0.00";
                this.txtDeducteeTaxDeposited.Text = "0.00";
                txtOldDeducteeTaxDeposited.Text = "0.00";
                this.rbnNormal.Checked = true;
            }
            else if (lblSearchMode.Text == "Generate TDS Return")
            {
                // Clears the CSI download options and hides the error view group, so an earlier
                // validation result is not left on screen.
                chkCSIFileDownload.Checked = false;
                mskViewCSIFileDownloadFrom.Text = "";
                mskViewCSIFileDownloadTo.Text = "";
                this.grpViewErrors.Visible = false;
            }
        }

        /// <summary>
        /// Builds a single INSERT from the form's current controls. Text values are trimmed and
        /// passed through J_ReplaceQuote before quoting. Ids in text boxes go through
        /// J_ReturnInt32Value, and state ids come from the combo item data. The group id comes from
        /// T_pGroupId. The column list and value list must stay in the same order; for example,
        /// P_EMAIL and P_MOBILE line up with txtRPEmail and txtRPMobileNo.
        /// </summary>
        private void InsertCompanyBasicInfo(long CompanyId, long BasicInfoId)
        {
            this.strSQL = "INSERT INTO TRN_COMPANY_INFO (" + "            BASIC_INFO_ID," + "            COMPANY_ID," + "            GROUP_ID," + "            TAN_NO," + "            PAN_NO," + "            COMPANY_NAME," + "            BRANCH_DIV," + "            D_CATEGORY_ID," + "            MINISTRY_ID," + "            MINISTRY_OTHER," + "            ADDRESS1," + "            ADDRESS2," + "            ADDRESS3," + "            ADDRESS4," + "            ADDRESS5," + "            STATE_ID," + "            PIN_CODE," + "            STD," + "            PHONE," + "            EMAIL," + "            PERSON_NAME," + "            DESIGNATION," + "            FATHER_NAME," + "            P_ADDRESS1," + "            P_ADDRESS2," + "            P_ADDRESS3," + "            P_ADDRESS4," + "            P_ADDRESS5," + "            P_STATE_ID," + "            P_PIN_CODE," + "            P_STD," + "            P_PHONE," + "            P_EMAIL," + "            P_MOBILE," + "            PAO_CODE," + "            PAO_REG_NO," + "            DDO_CODE," + "            DDO_REG_NO," + "            D_STATE_ID)" + "      VALUES( " + BasicInfoId + ",             " + CompanyId + ",             " + BelveDor.Classes.BelveDor.T_pGroupId + "" + ",            '" + cmnService.J_ReplaceQuote(this.txtTANNo.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtPANNo.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtDedEmpColName.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtBranch.Text.Trim()) + "'" + ",             " + cmnService.J_ReturnInt32Value(this.txtDeductorTypeID.Text) + "" + ",             " + cmnService.J_ReturnInt32Value(this.txtMinistryId.Text) + "" + ",            '" + cmnService.J_ReplaceQuote(this.txtOtherMinistry.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtAddress1.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtAddress2.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtAddress3.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtAddress4.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtAddress5.Text.Trim()) + "'" + ",             " + Convert.ToInt32(VB6.GetItemData(cmbState, cmbState.SelectedIndex)) + "" + ",            '" + cmnService.J_ReplaceQuote(this.txtPIN.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtSTD.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtPhone.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtEmail.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPName.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPDesignation.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPFatherName.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPAddress1.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPAddress2.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPAddress3.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPAddress4.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPAddress5.Text.Trim()) + "'" + ",             " + Convert.ToInt32(VB6.GetItemData(cmbRPState, cmbRPState.SelectedIndex)) + "" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPPIN.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPSTD.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPPhone.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPEmail.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtRPMobileNo.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtPAOCode.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtPAORegNo.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtDDOCode.Text.Trim()) + "'" + ",            '" + cmnService.J_ReplaceQuote(this.txtDDORegNo.Text.Trim()) + "'" + ",             " + cmnService.J_ReturnInt32Value(this.txtDeductorTypeStateID.Text) + "" + ")";

            // On failure only the focus moves to the name box. The method returns nothing, so
            // chkChange_CheckedChanged goes on to its flag updates either way.
            if (!dmlService.J_ExecSql(strSQL))
            {
                txtDedEmpColName.Select();
            }
        }
    }
}
