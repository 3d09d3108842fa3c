using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelveDor.Classes
{
    /// <summary>
    /// TDS rules shared by the return forms (quarters, serial numbers, the basic information of
    /// a return, the FVU text file) and the session state of the package (T_p*).
    /// </summary>
    public class BelveDor
    {
        #region "Session State"

        public static string T_pPackageName = "BelveDor";
        // 1 = trial, 0 = licensed. Nothing in this package can verify a licence, so it is a trial.
        public static int T_pVersionType = 1;
        public static string T_pVersionTypeMessage = "This option is not available in the Trial Version.\nPurchase the licensed version of " + T_pPackageName + " to use it.";
        // A trial generates the text file only while the deductee rows stay within this count.
        public static long T_pMaxDeducteeDetailsCount = 50;

        // The restore and update programs of the package, in the startup folder.
        public static string T_pRestoreApplication = "Restore.exe";
        public static string T_pTrialUpdateApplication = "UpdateTrial.exe";
        public static string T_pLicensedUpdateApplication = "UpdateLicensed.exe";

        public static int T_pFinancialYearId;
        public static string T_pFinancialYear;
        public static string T_pAsstYear;
        public static int T_pGroupId;
        public static int T_pCompanyId;
        public static string T_pCompanyName;
        public static string T_pFormNo;
        public static string T_pQuarter;

        #endregion

        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();

        #region "Quarters & Dates"

        /// <summary>
        /// First day of a quarter ("Q1".."Q4") of a financial year ("2010-2011") as dd/MM/yyyy:
        /// Q1 starts 01/04/2010 and Q4 starts 01/01/2011. An unknown quarter gives "".
        /// </summary>
        public string T_ReturnQuarterStartDate(string quarter, string financialYear)
        {
            DateTime dtStart;
            if (!T_QuarterStart(quarter, financialYear, out dtStart))
                return "";
            return dtStart.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        // Last day of the quarter, e.g. Q1 of 2010-2011 ends 30/06/2010 and Q4 ends 31/03/2011.
        public string T_ReturnQuarterEndDate(string quarter, string financialYear)
        {
            DateTime dtStart;
            if (!T_QuarterStart(quarter, financialYear, out dtStart))
                return "";
            return dtStart.AddMonths(3).AddDays(-1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        private bool T_QuarterStart(string quarter, string financialYear, out DateTime start)
        {
            start = DateTime.MinValue;
            int intQuarter = Array.IndexOf(new string[] { "Q1", "Q2", "Q3", "Q4" }, quarter);
            int intYear = cmnService.J_ReturnInt32Value(cmnService.J_Left(financialYear, 4));
            if (intQuarter < 0 || intYear == 0)
                return false;
            start = new DateTime(intYear, 4, 1).AddMonths(3 * intQuarter);
            return true;
        }

        /// <summary>
        /// A date as ddMMyyyy, the form of dates in the FVU text file: "31/03/2011" gives
        /// "31032011". Besides dd/MM/yyyy it takes a date and time in the form of the current
        /// culture (Convert.ToString(DateTime.Now)). Blank or other text gives "".
        /// </summary>
        public string J_ConvertToIntDDMMYYYY(string date)
        {
            DateTime dtDate;
            date = (date ?? "").Trim();
            if (!DateTime.TryParseExact(date, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate) &&
                !DateTime.TryParse(date, CultureInfo.CurrentCulture, DateTimeStyles.None, out dtDate))
                return "";
            return dtDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
        }

        // True when both dd/MM/yyyy dates fall in the same April-March financial year.
        public bool T_CheckSameFAYear(string fromDate, string toDate)
        {
            DateTime dtFrom, dtTo;
            if (!DateTime.TryParseExact(fromDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFrom) ||
                !DateTime.TryParseExact(toDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTo))
                return false;
            return dtFrom.AddMonths(-3).Year == dtTo.AddMonths(-3).Year;
        }

        #endregion

        #region "FVU Text File"

        // Each field of a record is followed by the caret, so the last caret of a line opens the
        // (empty) record hash field.
        public string T_WriteField(string value)
        {
            return value + "^";
        }

        // An amount field: the value formatted with the given format ("0.00"); blank counts as 0.
        public string T_WriteField(string value, string defaultValue)
        {
            return T_WriteField(cmnService.J_ReturnDoubleValue(value).ToString(defaultValue, CultureInfo.InvariantCulture));
        }

        // count empty fields.
        public string T_WriteBlankField(int count, string delimiter)
        {
            return new string(' ', count).Replace(" ", delimiter);
        }

        /// <summary>
        /// Name (without extension) of the text file of a return: the form number without its Q,
        /// the quarter number and the basic information id, eight characters in all, e.g. form
        /// 24Q, Q4, id 12 gives "24400012". The FVU reports are found by these eight characters
        /// (LEFT(INPUT_FILE_NAME,8)), so the name must not be longer.
        /// </summary>
        public string T_GenerateOutputFile(string companyName, string financialYear, string quarter, string formNo, long basicInfoId, GenerateOutputFile fileType)
        {
            string strPrefix = formNo.Replace("Q", "") + cmnService.J_Right(quarter, 1);
            return strPrefix + basicInfoId.ToString(CultureInfo.InvariantCulture).PadLeft(8 - strPrefix.Length, '0');
        }

        /// <summary>
        /// Logs a generated text file in TRN_FILE_GENERATION_LOG, not yet validated. The log has
        /// no columns for the amounts, so amountPaid and totalTds are not kept.
        /// </summary>
        public bool T_InsertFileGenerationData(long basicInfoId, string textFilePath, string generatedOn, int challanCount, int deducteeCount, double amountPaid, double totalTds)
        {
            try
            {
                return dmlService.J_ExecSql(dmlService.J_ParamCommand(basicInfoId, Path.GetFileName(textFilePath), textFilePath, Convert.ToDateTime(generatedOn, CultureInfo.CurrentCulture), challanCount, deducteeCount),
                          "INSERT INTO TRN_FILE_GENERATION_LOG (BASIC_INFO_ID, INPUT_FILE_NAME, INPUT_FILE_PATH, DATE_TIME_OF_CREATION, NO_OF_CHALLAN, NO_OF_DEDUCTEES, VALIDATION_STATUS, AUTO_CSI_FILE_DOWNLOAD) " +
                          "VALUES (?, ?, ?, ?, ?, ?, 0, 0)");
            }
            catch (Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes the reports of a return's previous validation from the output folder, so the
        /// status read after the new run cannot come from an old one. The validator names them
        /// after the first 8 characters of the input file: .err, .fvu and the .html reports.
        /// </summary>
        public void T_CleanOutputFolder(long basicInfoId, string outputFolder)
        {
            try
            {
                string strFileName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(basicInfoId), "SELECT INPUT_FILE_NAME FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ? ORDER BY FG_LOG_ID DESC"));
                if (strFileName == "" || Directory.Exists(outputFolder) == false)
                    return;

                foreach (string strFile in Directory.GetFiles(outputFolder, cmnService.J_Left(strFileName, 8) + "*"))
                {
                    string strExtension = Path.GetExtension(strFile).ToUpper();
                    if (strExtension == ".ERR" || strExtension == ".FVU" || strExtension == ".HTML")
                        File.Delete(strFile);
                }
            }
            catch (Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
            }
        }

        #endregion

        #region "Basic Information & Serial Numbers"

        // Creates the TRN_BASIC_INFO row of a return on the caller's command, so that it belongs
        // to the caller's transaction.
        public bool T_GenerateBasicInfoId(IDbCommand command, int financialYearId, string quarter, int companyId, string formNo)
        {
            return dmlService.J_ExecSql(dmlService.J_ParamCommand(command, financialYearId, quarter, companyId, formNo),
                                        "INSERT INTO TRN_BASIC_INFO (ASST_ID, QTR, COMPANY_ID, FORM_NO) VALUES (?, ?, ?, ?)");
        }

        // The BASIC_INFO_ID of a return, 0 when it has none yet.
        public long T_ReturnBasicInfoId(IDbCommand command, int financialYearId, string quarter, int companyId, string formNo)
        {
            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(command, financialYearId, quarter, companyId, formNo),
                                                                            "SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO WHERE ASST_ID = ? AND QTR = ? AND COMPANY_ID = ? AND FORM_NO = ?"));
        }

        // The next serial number of a return's challans.
        public long T_ReturnSrlNo(long basicInfoId, T_SRL_NO srlNoType)
        {
            return dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + basicInfoId) + 1;
        }

        /// <summary>
        /// Closes the gap a deleted row leaves: the challans of the return (or the deductee rows
        /// of the challan) numbered after deletedSrlNo move up by one.
        /// </summary>
        public bool T_UpdateSrlNo(int deletedSrlNo, long parentId, Updt_SrlNo srlNoType)
        {
            if (srlNoType == Updt_SrlNo.ChlnSrlNo)
                return dmlService.J_ExecSql(dmlService.J_ParamCommand(parentId, deletedSrlNo), "UPDATE TRN_CHALLAN SET SL_NO = SL_NO - 1 WHERE BASIC_INFO_ID = ? AND SL_NO > ?");
            return dmlService.J_ExecSql(dmlService.J_ParamCommand(parentId, deletedSrlNo), "UPDATE TRN_DEDUCTEE_DETAILS SET SL_NO = SL_NO - 1 WHERE CHALLAN_ID = ? AND SL_NO > ?");
        }

        // TRN_LAST_WORKED keeps one row: the return worked on last, which the reports start from.
        public void T_UpdateLastWorked(int financialYearId, string quarter, string formNo, int companyId)
        {
            if (dmlService.J_ExecSql("DELETE FROM TRN_LAST_WORKED"))
                dmlService.J_ExecSql(dmlService.J_ParamCommand(financialYearId, quarter, formNo, companyId), "INSERT INTO TRN_LAST_WORKED (ASST_ID, QTR, FORM_NO, COMPANY_ID) VALUES (?, ?, ?, ?)");
        }

        /// <summary>
        /// True when the table of the database behind connectionString has the column; false when
        /// either is missing or the database cannot be opened.
        /// </summary>
        public bool T_IsDatabaseObjectExistConn(string tableName, string columnName, string connectionString)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(connectionString))
                {
                    conn.Open();
                    using (OleDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT " + columnName + " FROM " + tableName + " WHERE 1 = 0";
                        cmd.ExecuteReader().Close();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region "Key Press Checks"

        /// <summary>
        /// Key-press rule of a TAN (4 letters, 5 digits, 1 letter, e.g. MUMA12345B) or a PAN (5
        /// letters, 4 digits, 1 letter, e.g. ABCDE1234F): the key must fit the place it is typed
        /// at. Letters are taken as capitals; control keys always pass.
        /// </summary>
        public bool gTANNoPANNoValidation(TextBox textBox, KeyPressEventArgs e, T_TANPAN kind)
        {
            if (char.IsControl(e.KeyChar))
                return true;

            string strPattern = (kind == T_TANPAN.TAN) ? "AAAA99999A" : "AAAAA9999A";
            int intPosition = textBox.SelectionStart;
            if (intPosition >= strPattern.Length || textBox.Text.Length - textBox.SelectionLength >= strPattern.Length)
                return false;

            e.KeyChar = char.ToUpper(e.KeyChar);
            if (strPattern[intPosition] == 'A')
                return e.KeyChar >= 'A' && e.KeyChar <= 'Z';
            return e.KeyChar >= '0' && e.KeyChar <= '9';
        }

        #endregion

        #region "Machine Checks"

        // The package keeps no settings in the registry; a key left under its name is removed.
        public void DeleteRegistry()
        {
            try
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\" + T_pPackageName, false);
            }
            catch (Exception)
            {
            }
        }

        // The screens are laid out for at least 1024 x 768.
        public bool T_CheckIdealResolution()
        {
            return Screen.PrimaryScreen.Bounds.Width >= 1024 && Screen.PrimaryScreen.Bounds.Height >= 768;
        }

        // The FVU validator is a Java program: java must be on the PATH.
        public bool T_CheckJREInstalled()
        {
            foreach (string strFolder in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
            {
                if (strFolder.Trim() == "")
                    continue;
                if (File.Exists(Path.Combine(strFolder, "java")) || File.Exists(Path.Combine(strFolder, "java.exe")))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when a connection to the site the challan (CSI) file comes from can be made
        /// within a few seconds; any failure, including a name that cannot be resolved, is false.
        /// </summary>
        public bool T_CheckInternetConnectivty()
        {
            try
            {
                IAsyncResult arLookup = Dns.BeginGetHostAddresses("tin.tin.nsdl.com", null, null);
                if (!arLookup.AsyncWaitHandle.WaitOne(3000))
                    return false;
                IPAddress[] addresses = Dns.EndGetHostAddresses(arLookup);
                using (TcpClient client = new TcpClient(addresses[0].AddressFamily))
                {
                    IAsyncResult arConnect = client.BeginConnect(addresses, 443, null, null);
                    if (!arConnect.AsyncWaitHandle.WaitOne(3000))
                        return false;
                    client.EndConnect(arConnect);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
