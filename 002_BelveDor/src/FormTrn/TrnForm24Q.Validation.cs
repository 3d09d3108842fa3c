/*
 * Runs the validation side of a return form. ValidateTextFile checks that the FVU jar and the
 * input text file exist and are not already open. It then calls DownloadCSIFile, which can fetch a
 * challan file, writes RUN_FVU.BAT to launch the jar in the background, and starts
 * tmrShowValidationStatus. EnabilityLastGenerationStatus later finds the newest
 * TRN_FILE_GENERATION_LOG row, reports which result file the jar left, and records it as
 * VALIDATION_STATUS. The NIL return, address change, filing status and summary helpers read
 * TRN_BASIC_INFO, TRN_CHALLAN and TRN_DEDUCTEE_DETAILS for one BASIC_INFO_ID and set checkboxes,
 * groups and buttons. The shared form fields lngBasicInfoID, strSQL, newOutputFileName and
 * strCSIDownloadFilePath carry state between these methods.
 */
#region Using statements...	
using System;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;
using System.Data.OleDb;
using System.Net;
using BelveDor.Classes;
using BelveDor.FormGen;
#endregion

namespace BelveDor.FormTrn
{
	// -------------------------------------------------------------------
	// Class to view details...
	// -------------------------------------------------------------------
	public partial class TrnForm24Q: GenForm
	{
		/// <summary>
		/// Launches the jar without waiting for it. Each failed precondition shows a message,
		/// restores the default cursor and returns before any file is written. The success path
		/// leaves the cursor as it is, and the timer reports the result later.
		/// </summary>
		private void ValidateTextFile(string FVU_Version)
		{
			try
			{
				// Declared as null here and assigned only once the batch file exists.
				StreamWriter swText = (System.IO.StreamWriter)null;

				if (System.IO.File.Exists(this.txtFVUPath.Text) == false)
				{
					this.cmnService.J_UserMessage("FVU File not found");
					this.Cursor = Cursors.Default;
					return;
				}

				// J_IsProcessOpen is asked about the jar path itself; if it reports true, no
				// second run is started.
				if (this.cmnService.J_IsProcessOpen(this.txtFVUPath.Text) == true)
				{
					this.cmnService.J_UserMessage("FVU File RUNNING");
					this.Cursor = Cursors.Default;
					return;
				}


				if (File.Exists(this.txtTextFilePath.Text) == false)
				{
					this.cmnService.J_UserMessage("Input File not found");
					this.Cursor = Cursors.Default;
					return;
				}

				if (this.cmnService.J_IsProcessOpen(this.txtTextFilePath.Text) == true)
				{
					this.cmnService.J_UserMessage("Input File RUNNING");
					this.Cursor = Cursors.Default;
					return;
				}

				// DownloadCSIFile always sets strCSIDownloadFilePath and deletes any earlier file
				// at that path. If the box is unticked or the download fails, nothing exists
				// there, so the path is blanked and the batch gets an empty quoted argument in the
				// CSI position.
				this.DownloadCSIFile();
				if (System.IO.File.Exists(this.strCSIDownloadFilePath) == false) this.strCSIDownloadFilePath = "";

				// The batch file is deleted and recreated empty on every run, so only this run's
				// command is in it.
				this.strBatFile = System.IO.Path.Combine(Application.StartupPath, "RUN_FVU.BAT");
				if (System.IO.File.Exists(this.strBatFile)) System.IO.File.Delete(this.strBatFile);

				File.AppendAllText(this.strBatFile, "");

				// The output folder is created when missing, because the jar writes its .err or
				// .fvu file there.
				if (System.IO.Directory.Exists(this.txtOutputFolder.Text) == false) System.IO.Directory.CreateDirectory(this.txtOutputFolder.Text);
				// ChangeExtension swaps the extension of newOutputFileName, so "X.txt" becomes
				// "X.err" here and "X.fvu" on the next line.
				string strValidationFile = System.IO.Path.Combine(this.txtOutputFolder.Text, System.IO.Path.ChangeExtension(this.newOutputFileName, ".err"));
				string strOutputFile = System.IO.Path.Combine(this.txtOutputFolder.Text, System.IO.Path.ChangeExtension(this.newOutputFileName, ".fvu"));

				swText = this.cmnService.J_ReturnStreamWriter(this.strBatFile);
				// Argument order is jar, input file, error file, output file, "0", FVU version,
				// "1", CSI path. Every argument goes through QuoteBatchArgument, so a path with
				// spaces or % stays one literal argument.
				this.cmnService.J_WriteLine(ref swText, "start javaw -jar " + QuoteBatchArgument(this.txtFVUPath.Text) + " " + QuoteBatchArgument(this.txtTextFilePath.Text) + " " + QuoteBatchArgument(strValidationFile) + " " + QuoteBatchArgument(strOutputFile) + " " + QuoteBatchArgument("0") + " " + QuoteBatchArgument(FVU_Version) + " " + QuoteBatchArgument("1") + " " + QuoteBatchArgument(this.strCSIDownloadFilePath));
				// Flushed and closed before Start so the command shell reads a complete file.
				swText.Flush();
				swText.Close();

				// The batch uses start, so it returns without waiting for the jar. Results are
				// picked up later from the .err or .fvu file by EnabilityLastGenerationStatus,
				// which tmrShowValidationStatus runs until it finds one.
				// Disposing the Process only releases the handle.
				Process processValidate = new Process();
				processValidate.EnableRaisingEvents = false;
				processValidate.StartInfo.FileName = strBatFile;
				processValidate.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				processValidate.Start();
				// The timer is enabled only after Start returns. If Start throws, the catch shows
				// the message and no polling begins.
				this.tmrShowValidationStatus.Enabled = true;
				processValidate.Dispose();
			}
			catch (System.Exception excep)
			{
				this.Cursor = Cursors.Default;
				this.cmnService.J_UserMessage(excep.Message);
			}
		}
		/// <summary>
		/// Wraps a value in double quotes for a batch command line. Doubling % makes cmd print a
		/// literal percent sign, so "C:\50%\a.jar" becomes "C:\50%%\a.jar".
		/// </summary>
		internal static string QuoteBatchArgument(string value)
		{
			// A null value becomes the two-character argument "".
			value = value ?? "";
			// A double quote, CR or LF would end the quoted argument or the command line, so such
			// values throw. ValidateTextFile's catch shows the message and no batch is run.
			if (value.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0) throw new ArgumentException("Invalid character in path: " + value);
			return "\"" + value.Replace("%", "%%") + "\"";
		}
		/// <summary>
		/// Builds the CSI file path and, when chkCSIFileDownload is ticked, downloads the challan
		/// file for this return's deposit-date range into it. Errors are shown as messages and not
		/// rethrown, so ValidateTextFile always continues after this call.
		/// </summary>
		private void DownloadCSIFile()
		{
			try
			{
				// The file sits beside the input text file and is named TAN, then today's date as
				// six ddMMyy digits, then ".csi". For example, TAN "T1" gives "T1" followed by
				// those six digits and ".csi".
				this.strCSIDownloadFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.txtTextFilePath.Text), txtTAN.Text + string.Format("{0:ddMMyy}", DateTime.Now.Date)) + ".csi";
				// The old file is removed before the checkbox test, so a file left by an earlier
				// run is never passed to the jar.
				if (System.IO.File.Exists(this.strCSIDownloadFilePath)) System.IO.File.Delete(this.strCSIDownloadFilePath);

				if (this.chkCSIFileDownload.Checked == false) return;
				// Widens the range by one day on each side of the earliest and latest DEPOSIT_DATE
				// of this return's challans, storing the bounds in the masked boxes.
				this.mskViewCSIFileDownloadFrom.Text = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT MIN(DEPOSIT_DATE) - 1 AS MIN_DEPOSIT_DATE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + this.lngBasicInfoID));
				this.mskViewCSIFileDownloadTo.Text = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT MAX(DEPOSIT_DATE) + 1 AS MAX_DEPOSIT_DATE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + this.lngBasicInfoID));

				// The query string is built from slices of the two masked texts taken with J_Left,
				// J_Mid and J_Right. It therefore depends on those texts holding day, month and a
				// four-digit year in those positions.
				string strCSIDowload = ("https://tin.tin.nsdl.com/oltas/servlet/TanSearch/?appUser=T&TAN_NO=" + txtTAN.Text + "&TAN_FROM_DT_DD=" + this.cmnService.J_Left(this.mskViewCSIFileDownloadFrom.Text, 2) + "&TAN_FROM_DT_MM=" + this.cmnService.J_Mid(this.mskViewCSIFileDownloadFrom.Text, 3, 2) + "&TAN_FROM_DT_YY=" + this.cmnService.J_Right(this.mskViewCSIFileDownloadFrom.Text, 4) + "&TAN_TO_DT_DD=" + this.cmnService.J_Left(this.mskViewCSIFileDownloadTo.Text, 2) + "&TAN_TO_DT_MM=" + this.cmnService.J_Mid(this.mskViewCSIFileDownloadTo.Text, 3, 2) + "&TAN_TO_DT_YY=" + this.cmnService.J_Right(this.mskViewCSIFileDownloadTo.Text, 4) + "&submit=Download Challan file");
				WebClient client = new WebClient();
				// DownloadFile returns only after the download finishes, so the polling loop
				// below sees the complete file.
				client.DownloadFile(new System.Uri(strCSIDowload), "" + this.strCSIDownloadFilePath);
				client.Dispose();

				long lngStart = 0;
				Int64 position = 0;
				for (position = 0; position <= 2; position++)
				{
					// FileInfo.Length throws when the file is missing; the catch below turns that
					// into a user message.
					System.IO.FileInfo fi = new System.IO.FileInfo("" + strCSIDownloadFilePath);
					long fileSize = fi.Length;
					// Any non-empty download ends the method at once.
					if (fileSize > 0) return;
					lngStart += 1;
					if (lngStart > 152912) return;
					position = 0;
					position += 1;
				}
			}
			catch (System.Exception e)
			{
			   // Network, database and file errors all end up here as a message only; the caller's
			   // existence check then decides whether a CSI path is passed.
			   this.cmnService.J_UserMessage(e.Message);
			}
		}
		/// <summary>
		/// Handles toggling chkNILReturn. Ticking it asks for confirmation, ensures a basic info
		/// row exists, sets NIL_RETURN, clears challans and deductees, and inserts a single challan
		/// row dated at quarter end. Unticking reverses the flag and clears both tables.
		/// </summary>
		private void LoadNILReturn(System.Object sender, System.EventArgs e)
		{
			if (this.chkNILReturn.Checked)
			{
			    // Answering No unticks the box again and leaves the database untouched.
			    if (this.cmnService.J_UserMessage("NIL Return - Proceed??", MessageBoxButtons.YesNo) == DialogResult.No)
			    {
					this.chkNILReturn.Checked = false;
					this.chkNILReturn.Focus();
					return;
			    }

				// An id of 0 means no TRN_BASIC_INFO row exists yet. A row is generated for the
				// selected year, quarter, company and form, its id is read back, and company
				// details are copied in. If generation returns false, the id stays 0.
				if (this.lngBasicInfoID == 0)
				{
					if (this.TdsMan.T_GenerateBasicInfoId(this.dmlService.J_pCommand, System.Convert.ToInt32(Support.GetItemData(this.cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), this.cmbQuarter.Text, System.Convert.ToInt32(Support.GetItemData(this.cmbCompany, this.cmbCompany.SelectedIndex)), this.strFormNo))
					{
						this.lngBasicInfoID = this.TdsMan.T_ReturnBasicInfoId(this.dmlService.J_pCommand, System.Convert.ToInt32(Support.GetItemData(this.cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), this.cmbQuarter.Text, System.Convert.ToInt32(Support.GetItemData(this.cmbCompany, this.cmbCompany.SelectedIndex)), this.strFormNo);
						this.InsertCompanyBasicInfo(System.Convert.ToInt32(Support.GetItemData(this.cmbCompany, this.cmbCompany.SelectedIndex)), this.lngBasicInfoID);
					}
				}
				this.strSQL = "UPDATE TRN_BASIC_INFO SET " +
							"NIL_RETURN = 1 "+
							"WHERE BASIC_INFO_ID = " + this.lngBasicInfoID + " ";
				// Each failing statement unticks the box and stops. Statements already run are not
				// undone here, so a failure after the UPDATE leaves NIL_RETURN set.
				if (this.dmlService.J_ExecSql(this.strSQL) == false)
				{
					this.chkNILReturn.Checked = false;
					this.chkNILReturn.Focus();
					return;
				}
				this.strSQL = "DELETE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + this.lngBasicInfoID;
				if (this.dmlService.J_ExecSql(this.strSQL) == false)
				{
					this.chkNILReturn.Checked = false;
					this.chkNILReturn.Focus();
					return;
				}

				this.strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + this.lngBasicInfoID;
				if (this.dmlService.J_ExecSql(this.strSQL) == false)
				{
					this.chkNILReturn.Checked = false;
					this.chkNILReturn.Focus();
					return;
				}
				// The single row gets SL_NO 1 and DEPOSIT_DATE set to the quarter end from
				// T_ReturnQuarterEndDate, wrapped in the database's date delimiter from
				// J_DateOperator.
				this.strSQL = "INSERT INTO TRN_CHALLAN "+
							" (BASIC_INFO_ID, "+
							" SL_NO, "+
							" SECTION_ID, "+
							" DEPOSIT_DATE) " +
						"VALUES ("+this.lngBasicInfoID+",1,14,"+this.cmnService.J_DateOperator()+TdsMan.T_ReturnQuarterEndDate(this.cmbQuarter.Text, this.cmbFinancialYear.Text)+this.cmnService.J_DateOperator()+" )";
				if (this.dmlService.J_ExecSql(this.strSQL) == false)
				{
					this.chkNILReturn.Checked = false;
					this.chkNILReturn.Focus();
					return;
				}
				// While NIL return is on, challan and deductee entry is locked and Cancel is
				// available.
				this.btnChallanDeducteeEntry.Enabled = false;
				this.btnChallanDeducteeEntry.BackColor = Color.LightGray;
				this.BtnCancel.Enabled = true;
				this.BtnCancel.BackColor = Color.Lavender;

				// Refreshes the totals, which now show the one challan row inserted above.
				this.ControlSummaryBasicInfo(this.lngBasicInfoID);
				return;
			}
			else if (this.chkNILReturn.Checked == false)
			{
				// Answering No re-ticks the box so it matches the stored flag.
				if (this.cmnService.J_UserMessage("Undo NIL Return - Proceed??", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					this.chkNILReturn.Checked = true;
					this.cmbCompany.Focus();
					return;
				}
				
				this.strSQL = "UPDATE TRN_BASIC_INFO SET " +
							"NIL_RETURN = 0 " +
							"WHERE BASIC_INFO_ID = " + this.lngBasicInfoID;
				// These three statements run in turn whatever each one returns.
				this.dmlService.J_ExecSql(this.strSQL);
				this.strSQL = "DELETE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + this.lngBasicInfoID;
				this.dmlService.J_ExecSql(this.strSQL);
				this.strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + this.lngBasicInfoID;
				this.dmlService.J_ExecSql(this.strSQL);

				this.btnChallanDeducteeEntry.Enabled = true;
				this.btnChallanDeducteeEntry.BackColor = Color.Lavender;
				this.BtnCancel.Enabled = false;
				this.BtnCancel.BackColor = Color.LightGray;

				// Hides the summary label and text box pairs because both tables are now empty for
				// this return.
				this.ControlSummaryVisible(false, false, false, false, false, false, false);
			}
		}

		/// <summary>
		/// Sets the NIL return checkbox, its group and the entry buttons from
		/// TRN_BASIC_INFO.NIL_RETURN. When NIL_RETURN is not set, the group is enabled only while
		/// the return has no challan rows, so a return that already has challans cannot be switched
		/// to NIL here.
		/// </summary>
		private void EnabilityNILReturn(long BasicInfoId)
		{
			try
			{
				// An id of 0 resets the buttons and unticks the box; the queries below still run
				// with id 0.
				if (BasicInfoId == 0)
				{
					this.btnChallanDeducteeEntry.Enabled = true;
					this.btnChallanDeducteeEntry.BackColor = Color.Lavender;

					if (this.lblMode.Text == "Add Mode")
					{
						this.btnChallanDeducteeEntry.Enabled = true;
						this.btnChallanDeducteeEntry.BackColor = Color.Lavender;
						this.BtnEdit.Enabled = true;
						this.BtnEdit.BackColor = Color.Lavender;
					}
					this.BtnCancel.Enabled = true;
					this.BtnCancel.BackColor = Color.Lavender;

					this.chkNILReturn.Checked = false;
				}
				this.strSQL = "SELECT NIL_RETURN FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoId + "";
				// The scalar is turned into a number by J_ReturnDoubleValue, and any value above
				// zero counts as a NIL return.
				if (this.cmnService.J_ReturnDoubleValue(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) > 0)
				{
					this.grpNILReturn.Enabled = true;
					this.btnChallanDeducteeEntry.Enabled = false;
					this.btnChallanDeducteeEntry.BackColor = Color.LightGray;
					this.BtnCancel.Enabled = true;
					this.BtnCancel.BackColor = Color.Lavender;

					this.chkNILReturn.Checked = true;
					return;
				}

				this.btnChallanDeducteeEntry.Enabled = true;
				this.btnChallanDeducteeEntry.BackColor = Color.Lavender;

				if (this.lblMode.Text == "Add Mode")
				{
					this.btnChallanDeducteeEntry.Enabled = true;
					this.btnChallanDeducteeEntry.BackColor = Color.Lavender;
					this.BtnEdit.Enabled = true;
					this.BtnEdit.BackColor = Color.Lavender;
				}
				this.BtnCancel.Enabled = true;
				this.BtnCancel.BackColor = Color.Lavender;

				this.chkNILReturn.Checked = false;
				this.strSQL = "SELECT COUNT(*) AS REC_EXISTS FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoId + "";

				// Any challan row for this id disables the NIL return group.
				if (this.cmnService.J_ReturnDoubleValue(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) > 0)
				{
					this.grpNILReturn.Enabled = false;
					return;
				}
				this.grpNILReturn.Enabled = true;
			}
			catch (System.Exception excep)
			{
				this.cmnService.J_UserMessage(excep.Message);
			}
		}
		/// <summary>
		/// Enables the address change group only when the return has challan rows. Its two
		/// checkboxes mirror the ADDRESS_CHANGE and P_ADDRESS_CHANGE flags, and a value above zero
		/// means ticked.
		/// </summary>
		private void EnabilityAddressChange(long BasicInfoId)
		{
			try
			{
				if (BasicInfoId == 0)
				{
					this.chkAddressChange.Checked = false;
					this.chkRPAddressChange.Checked = false;
				}

				this.strSQL = "SELECT COUNT(*) AS REC_EXISTS FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoId + "";

				if (this.cmnService.J_ReturnDoubleValue(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) > 0)
				{
					this.grpAddressChange.Enabled = true;
				}
				else this.grpAddressChange.Enabled = false;

				this.strSQL = "SELECT ADDRESS_CHANGE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoId + "";
				if (this.cmnService.J_ReturnDoubleValue(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) > 0)
				{
					this.chkAddressChange.Checked = true;
				}
				else
				{
					this.chkAddressChange.Checked = false;
				}

				this.strSQL = "SELECT P_ADDRESS_CHANGE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoId + "";
				if (this.cmnService.J_ReturnDoubleValue(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) > 0)
				{
					this.chkRPAddressChange.Checked = true;
				}
				else
				{
					this.chkRPAddressChange.Checked = false;
				}
			}
			catch (System.Exception excep)
			{
				this.cmnService.J_UserMessage(excep.Message);
			}
		}

		/// <summary>
		/// Shows the receipt number, date of filing and PRN from TRN_BASIC_INFO. A blank receipt
		/// number hides those fields and enables Cancel; a receipt number shows them and disables
		/// Cancel. Only the first row is used, and when the query returns no row the fields keep
		/// their current values.
		/// </summary>
		private void EnabilityReturnFilingStatus(long BasicInfoId)
		{
			IDataReader oReader = null;
			try
			{
				if (BasicInfoId == 0)
				{
					this.ReturnFilingStatusVisible(false, false, false, false, false, false);
					return;
				}
				// J_SQLDBFormat formats DATE_OF_FILING as day, month and year in the SQL itself,
				// so the text box receives a ready string.
				this.strSQL = "SELECT RECEIPT_NO AS RECEIPT_NO, " +
							"	       " + this.cmnService.J_SQLDBFormat("DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, " +
							"       PRN_NO     AS PRN_NO  " +
							"	FROM   TRN_BASIC_INFO  " +
							"  WHERE  BASIC_INFO_ID = " + BasicInfoId;

				oReader = this.dmlService.J_ExecSqlReturnReader(this.strSQL);
				// A null reader means the query could not be run; the method leaves every control
				// unchanged.
				if (oReader == null) 
				{
					return;
				}
				while (oReader.Read())
				{
					//Read Receipts from Basic Info

					this.txtReceiptNo.Text = System.Convert.ToString(oReader["RECEIPT_NO"]);
					this.txtDateofFiling.Text = System.Convert.ToString(oReader["DATE_OF_FILING"]);
					this.txtTokenNo.Text = System.Convert.ToString(oReader["PRN_NO"]);

					//If Receipts are not there Cancel Button Enabled other wise its a final Submission

					if (this.txtReceiptNo.Text.Trim() == "")
					{
						this.ReturnFilingStatusVisible(false, false, false, false, false, false); 
						this.BtnCancel.Enabled = true;
						this.BtnCancel.BackColor = Color.Lavender;
					}
					else
					{
						this.ReturnFilingStatusVisible(true, true, true, true, true, true);
						this.BtnCancel.Enabled = false;
						this.BtnCancel.BackColor = Color.LightGray;
					}
					// The reader is closed on both paths, inside the loop after the first row and
					// after the loop when no row was read.
					oReader.Close();
					oReader.Dispose();
					return;
				}
				oReader.Close();
				oReader.Dispose();
			}
			catch (System.Exception excep)
			{
				this.cmnService.J_UserMessage(excep.Message);
			}
		}
		/// <summary>
		/// Cancel follows label46, whose visibility ReturnFilingStatusVisible sets from its first
		/// flag. A visible label means a receipt number exists and Cancel is disabled.
		/// </summary>
		private void EnabilityGrpButtons(long BasicInfoId)
		{
			try
			{
				// An id of 0 hides the summary and filing fields without changing Cancel.
				if (BasicInfoId == 0)
				{
					this.ControlSummaryVisible(false, false, false, false, false, false, false);
					this.ReturnFilingStatusVisible(false, false, false, false, false, false);
					return;
				}
				if (this.label46.Visible)
				{
					this.BtnCancel.Enabled = false;
					this.BtnCancel.BackColor = Color.LightGray;
				}
				else
				{
					this.BtnCancel.Enabled = true;
					this.BtnCancel.BackColor = Color.Lavender;
				}
			}
			catch (System.Exception excep)
			{
				this.cmnService.J_UserMessage(excep.Message);
			}
		}

		/// <summary>
		/// Shows the outcome of the newest file generation for a return and, when UpdtStatus is
		/// true, stores that outcome in the newest log row. Called from the validation timer, it
		/// leaves the timer running until one of the result files appears.
		/// </summary>
		private void EnabilityLastGenerationStatus(long BasicInfoId, bool UpdtStatus)
		{
			try
			{
				if (BasicInfoId == 0)
				{
					this.grpLastGenerationStatus.Visible = false;
					return;
				}
				// The base path is OUTPUT_FILE_PATH, a backslash, and the first 8 characters of
				// INPUT_FILE_NAME, taken from the newest log row by ordering on FG_LOG_ID
				// descending. With path "D:\out" and name "ABCDEFGH1.txt" the base is
				// "D:\out\ABCDEFGH".
				this.strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,8) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + BasicInfoId +	" ORDER BY FG_LOG_ID DESC";
				string strOutputFilePath = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.dmlService.J_pCommand, this.strSQL));

				// An empty result means no generation is logged, and the group is hidden in the
				// else branch.
				if (strOutputFilePath != "")
				{
					this.grpLastGenerationStatus.Visible = true;
					this.btnViewStatus.Visible = false;
					// The checks run in order: warning file (status 2), then .err (status 3), then
					// .fvu (status 1). The first match wins and stops the timer. If none of the
					// files exists, the group stays visible with the button hidden and the label
					// unchanged.
					if (System.IO.File.Exists(strOutputFilePath + "_Electronic_Statement_Warning_File.html"))
					{
						this.strSQL = "SELECT DATE_TIME_OF_CREATION FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + BasicInfoId + " ORDER BY FG_LOG_ID DESC";
						string strGenerateTime = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.dmlService.J_pCommand, this.strSQL));
						this.grpLastGenerationStatus.Visible = true;
						this.lblLastGenerationStatus.Text = "The file is successfully generated. However, there is a mismatch in the Challan records with that of the IT Dept. records. Click view the mismatch report. (" + strGenerateTime + ")";
						this.lblLastGenerationStatus.ForeColor = Color.Green;
						this.btnViewStatus.Visible = true;
						this.tmrShowValidationStatus.Enabled = false;

						if (UpdtStatus == true)
						{
							this.strSQL = "UPDATE TRN_FILE_GENERATION_LOG SET " +
										"VALIDATION_STATUS = 2 ";
							// AUTO_CSI_FILE_DOWNLOAD is written only when the box is ticked;
							// otherwise the column keeps its value.
							if (this.chkCSIFileDownload.Checked) this.strSQL += ", AUTO_CSI_FILE_DOWNLOAD = 1 ";
							// This updates the row with the highest FG_LOG_ID for this
							// BASIC_INFO_ID.
							this.strSQL += " WHERE  FG_LOG_ID = (SELECT MAX(FG_LOG_ID) AS FG_LOG_ID FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ?)";
							// J_ParamCommand binds BasicInfoId to the ? placeholder in the
							// subquery. A failed update is ignored, and the label still shows the
							// result.
							if (this.dmlService.J_ExecSql(this.dmlService.J_ParamCommand(BasicInfoId), this.strSQL) == false)
							{
								// UPDATE FAILED...
							}
						}
						return;
					}
					// ChangeExtension on the base path adds ".err", so "D:\out\ABCDEFGH" becomes
					// "D:\out\ABCDEFGH.err".
					if (File.Exists(System.IO.Path.ChangeExtension(strOutputFilePath, ".err")))
					{
						this.strSQL = "SELECT DATE_TIME_OF_CREATION FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + BasicInfoId + " ORDER BY FG_LOG_ID DESC";
                        string strGenerateTime = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.dmlService.J_pCommand, this.strSQL));
						this.grpLastGenerationStatus.Visible = true;
						this.lblLastGenerationStatus.Text = "An error has occurred while validation. Click on the button below to see the error report. ("+ strGenerateTime +")";
						this.lblLastGenerationStatus.ForeColor = Color.Red;
						this.btnViewStatus.Visible = true;
						this.tmrShowValidationStatus.Enabled = false;

						if (UpdtStatus == true)
						{
							this.strSQL = "UPDATE TRN_FILE_GENERATION_LOG SET " +
										"VALIDATION_STATUS = 3 ";
							if (this.chkCSIFileDownload.Checked) this.strSQL += ", AUTO_CSI_FILE_DOWNLOAD = 1 ";
							this.strSQL += " WHERE  FG_LOG_ID = (SELECT MAX(FG_LOG_ID) AS FG_LOG_ID FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ?)";
							if (this.dmlService.J_ExecSql(this.dmlService.J_ParamCommand(BasicInfoId), this.strSQL) == false)
							{
								// UPDATE FAILED...
							}
						}
						return;
					}
					if (File.Exists(System.IO.Path.ChangeExtension(strOutputFilePath, ".fvu")))
					{
						this.strSQL = "SELECT DATE_TIME_OF_CREATION FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + BasicInfoId + " ORDER BY FG_LOG_ID DESC";
						string strGenerateTime = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.dmlService.J_pCommand, this.strSQL));

						this.grpLastGenerationStatus.Visible = true;
						// On success the view button stays hidden.
						this.lblLastGenerationStatus.Text = "The file is successfully generated and is ready for submission. ("+ strGenerateTime +")";
						this.lblLastGenerationStatus.ForeColor = Color.Green;
						this.btnViewStatus.Visible = false;
						this.tmrShowValidationStatus.Enabled = false;

						if (UpdtStatus == true)
						{
							this.strSQL = "UPDATE TRN_FILE_GENERATION_LOG SET " +
										"VALIDATION_STATUS = 1 ";
							if (this.chkCSIFileDownload.Checked) this.strSQL += ", AUTO_CSI_FILE_DOWNLOAD = 1 ";
							this.strSQL += " WHERE  FG_LOG_ID = (SELECT MAX(FG_LOG_ID) AS FG_LOG_ID FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ?)";
							if (this.dmlService.J_ExecSql(this.dmlService.J_ParamCommand(BasicInfoId), this.strSQL) == false)
							{
								// UPDATE FAILED...
							}
						}
						return;
					}
				}
				else
				{
					this.grpLastGenerationStatus.Visible = false;
					return;
				}
			}
			catch (System.Exception excep)
			{
				this.cmnService.J_UserMessage(excep.Message);
			}

		}
		/// <summary>
		/// Prepares the eReturns folder under the startup path and creates an empty input text file
		/// named by T_GenerateOutputFile. It sets newOutputFileName, including ".txt", which
		/// ValidateTextFile later turns into the .err and .fvu names, and returns the full path.
		/// Any exception returns "" without a message.
		/// </summary>
		private string CreateOutputFile_Folder(string TAN, string FormNo, string FinancialYear, string Qtr, string CompanyName, long BasicInfoId)
		{
			try
			{				
				string strEReturnFolderPath = System.Windows.Forms.Application.StartupPath;
				strEReturnFolderPath = System.IO.Path.Combine(strEReturnFolderPath, "eReturns\\");
				
				if (System.IO.Directory.Exists(strEReturnFolderPath) == false) System.IO.Directory.CreateDirectory(strEReturnFolderPath);

				this.newOutputFileName = this.TdsMan.T_GenerateOutputFile(CompanyName, FinancialYear, Qtr, FormNo, BasicInfoId, GenerateOutputFile.Regular);

				// Only the first INPUT_FILE_NAME returned is used; an empty result means no
				// earlier generation and nothing is deleted.
				this.strSQL = "SELECT INPUT_FILE_NAME FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + BasicInfoId;
				string strPrevInputFileName = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.dmlService.J_pCommand, this.strSQL));

				if (strPrevInputFileName != "")
				{
					// The earlier input file is looked up in eReturns under its name with a .txt
					// extension.
					if (System.IO.File.Exists(System.IO.Path.Combine(strEReturnFolderPath, System.IO.Path.ChangeExtension(strPrevInputFileName, ".txt")))) System.IO.File.Delete(System.IO.Path.Combine(strEReturnFolderPath, System.IO.Path.ChangeExtension(strPrevInputFileName, ".txt")));

					foreach (string fileNames in System.IO.Directory.GetFiles(strEReturnFolderPath))
					{
						// ToUpper makes the match case-insensitive, and every .csi file in
						// eReturns is removed, not only those for this return.
						if (fileNames.ToUpper().EndsWith(".CSI")) System.IO.File.Delete(fileNames);
					}
				}
				this.newOutputFileName = this.newOutputFileName + ".txt";
				strEReturnFolderPath = System.IO.Path.Combine(strEReturnFolderPath, newOutputFileName);
				// AppendAllText with an empty string creates the file if it is missing and leaves
				// an existing file's content as is.
				File.AppendAllText(strEReturnFolderPath, "");
				return strEReturnFolderPath;
			}
			catch (System.Exception)
			{
				
			}
			return "";
		}
		// ---------------------------------------------------------------
		// Get the FVU File path..
		// ---------------------------------------------------------------
		private string GetFVUPath(T_FVU FVU_Version)
		{
			try
			{
				// FVU_3_0 maps to the jar under the startup folder, FVU_2_129 to an empty string,
				// and any other value to the literal text "FVU NOT FOUND".
				if (FVU_Version == T_FVU.FVU_3_0) 
				{
					return Application.StartupPath + "\\TDS_FVU_3.0\\TDS_FVU_STANDALONE.JAR";
				}
				else if (FVU_Version == T_FVU.FVU_2_129) 
				{
					return "";
				}
				else 
				{
					return "FVU NOT FOUND";
				}
			}
			catch (System.Exception e)
			{
				this.cmnService.J_UserMessage(e.Message);
				return "";
			}
		}
		/// <summary>
		/// Looks beside ErrorFilePath for the HTML report named after the file without its
		/// extension plus "err.html". For example, "D:\out\X.err" gives "D:\out\Xerr.html". When it
		/// exists, the error view group is shown and the browser loads it, returning true;
		/// otherwise, or on an exception, it returns false.
		/// </summary>
		private bool DisplayErrors(string ErrorFilePath)
		{
			try
			{
				if (File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ErrorFilePath), System.IO.Path.GetFileNameWithoutExtension(ErrorFilePath) + "err.html")))
				{
					this.btnErrorViewClose.Enabled = true;
					this.btnErrorViewClose.BackColor = Color.Blue;

					this.grpViewErrors.Visible = true;

					this.wbrDisplayErrors.Navigate(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ErrorFilePath), System.IO.Path.GetFileNameWithoutExtension(ErrorFilePath) + "err.html"));

					return true;
				}
				return false;
			}
			catch (System.Exception e)
			{
				this.cmnService.J_UserMessage(e.Message);
				return false;
			}
		}
		/// <summary>
		/// Sets five label and text box pairs, challan records, deductee records, challan amount,
		/// deductee TDS and amount paid, from the flags bVisible1 to bVisible5 in that order.
		/// </summary>
		private void ControlSummaryVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5, bool bVisible6)
		{
			this.lblLabel1.Visible = bVisible1;
			this.txtTotalChallanRecords.Visible = bVisible1;
			this.lblLabel2.Visible = bVisible2;
			this.txtTotalDeducteeRecords.Visible = bVisible2;
			this.lblLabel3.Visible = bVisible3;
			this.txtTotalChallanAmount.Visible = bVisible3;
			this.lblLabel4.Visible = bVisible4;
			this.txtTotalDeducteeTDS.Visible = bVisible4;
			this.label30.Visible = bVisible5;
			this.txtAmountPaid.Visible = bVisible5;
		}
		/// <summary>
		/// Fills the summary totals for a return. An id of 0 hides them and disables Cancel.
		/// Otherwise the fields are shown, reset to zero, then filled from counts and sums, and
		/// Cancel is enabled only when at least one challan row exists.
		/// </summary>
		private void ControlSummaryBasicInfo(long BasicInfoID)
		{
			if (BasicInfoID == 0)
			{
				this.ControlSummaryVisible(false, false, false, false, false, false, false);
				this.BtnCancel.Enabled = false;
				this.BtnCancel.BackColor = Color.LightGray;
			}
			else
			{
				this.ControlSummaryVisible(true, true, true, true, true, true, false);
				
				this.txtTotalChallanRecords.Text = "0";
				this.txtTotalDeducteeRecords.Text = "0";
				this.txtTotalChallanAmount.Text = "0.00";
				this.txtTotalDeducteeTDS.Text = "0.00";
				this.txtAmountPaid.Text = "0.00";
				
				this.txtTotalChallanRecords.Text = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT COUNT(CHALLAN_ID) AS COUNT_CHALLAN_ID FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID + ""));
				this.txtTotalDeducteeRecords.Text = System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + ""));
				// A SUM over no rows comes back as an empty string, which is replaced by "0"
				// before conversion. A sum of 1234.5 is shown as "1234.50".
				this.txtTotalChallanAmount.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOT_TAX) AS SUM_TOT_TAX FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID + "")) == "" ? "0" :System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOT_TAX) AS SUM_TOT_TAX FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID + ""))));
				this.txtTotalDeducteeTDS.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_AMOUNT) AS SUM_TOTAL_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + "")) == "" ? "0" :System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_AMOUNT) AS SUM_TOTAL_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + ""))));
				this.txtAmountPaid.Text = string.Format("{0:0.00}", System.Convert.ToDouble(System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + "")) == "" ? "0" :System.Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + ""))));
				
				// The count was just written as text, so it is converted back to decide on Cancel.
				if ((System.Convert.ToDouble(this.txtTotalChallanRecords.Text) > 0) == true && txtTotalChallanRecords.Visible == true)
				{
					this.BtnCancel.Enabled = true;
					this.BtnCancel.BackColor = Color.Lavender;
				}
				else
				{
					this.BtnCancel.Enabled = false;
					this.BtnCancel.BackColor = Color.LightGray;
				}
			}
		}
		private void ControlSummaryChallan(long ChallanID)
		{
			
		}
		/// <summary>
		/// Each flag sets one control in order: label46, receipt number, label45, token number,
		/// label36, date of filing. EnabilityGrpButtons reads label46's visibility afterwards.
		/// </summary>
		private void ReturnFilingStatusVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5)
		{
			this.label46.Visible = bVisible0;
			this.txtReceiptNo.Visible = bVisible1;
			this.label45.Visible = bVisible2;
			this.txtTokenNo.Visible = bVisible3;
			this.label36.Visible = bVisible4;
			this.txtDateofFiling.Visible = bVisible5;
		}
	}
}
