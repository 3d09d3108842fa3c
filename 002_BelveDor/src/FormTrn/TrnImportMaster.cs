/*
 * Copies master records (groups, companies, deductees and employees) from a chosen Access .mdb
 * file into the tables that dmlService writes to. The browse button fills the path, ValidateFields
 * checks it, and Import_Masters does the work one table at a time. For each table it counts the
 * rows, sizes strArray, reads the rows into it with T_ExecSqlReturnReader, and then inserts each
 * row after looking up target ids by name or code. Groups go first because every later table finds
 * GROUP_ID by group name, and companies go before employees because employees look up COMPANY_ID.
 * The source connection lives in the shared fields J_IdbConn and J_IdbCommand, which
 * OpenConnectionImportMaster sets up.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

using BelveDor.Classes;
using BelveDor.FormRpt;
using JAYA.VB;
using DGControl;


using Microsoft.VisualBasic.Compatibility.VB6;


namespace BelveDor.FormTrn
{
    /// <summary>
    /// A small dialog with a read-only path box, a browse button, an Import Data button, a Close
    /// button and a progress bar inside a group box whose caption names the table being imported.
    /// </summary>
    public class TrnImportMaster : Form
    {
        #region User Defined Constructors

        /// <summary>
        /// Only the designer controls are built here. No connection to the source file is opened
        /// until the import runs.
        /// </summary>
        public TrnImportMaster()
        {
            InitializeComponent();
        }

        #endregion

        #region User Defined Enumeration

        /// <summary>
        /// Column layout of strArray for the group pass. Its single member, at index 0, matches the
        /// width of 1 that Import_Masters gives the array.
        /// </summary>
        public enum enmGROUPIndex
        {
            GROUP_NAME,
        }

        /// <summary>
        /// Column positions in strArray for the company pass. There are 50 members at indices 0 to
        /// 49, which matches the width of 50 used when the array is allocated. A new member
        /// therefore needs a wider array, or the last index (GroupName, 49) runs out of range.
        /// Values are stored by column name, so the member order does not have to match the SELECT
        /// order.
        /// </summary>
        public enum enmCompanyIndex
        {
            AsstID,
            GroupID,
            TanNO,
            PanNo,
            CompName,
            Address1,
            Address2,
            Address3,
            Address4,
            Address5,
            StateID,
            StateCode,
            Pincode,
            PersonName,
            Designation,
            PAddress1,
            PAddress2,
            PAddress3,
            PAddress4,
            PAddress5,
            PStateID,
            PStateCode,
            PPincode,
            AssessingOfficerCode,
            FilePrefix,
            Phone,
            STD,
            PPhone,
            PSTD,
            Status,
            BranchDiv,
            eMail,
            Pemail,
            TdsCircle,

            DStatus,
            DStateID,
            DStateCode,
            MinistryID,
            MinistryCode,
            MinistryOther,
            PAOCode,
            DDOCode,
            PAORegNo,
            DDORegNo,
            Father_Name,
            CIT_TDS_Address,
            CIT_TDS_City,
            CIT_TDS_PinCode,
            PMobileNo,

            GroupName
        }

        /// <summary>
        /// Column positions for the deductee pass. The 16 members match the array width of 16.
        /// GroupName is at index 15 and is read back to find the target GROUP_ID.
        /// </summary>
        public enum enmDEDUCTEEIndex
        {
            CompID,
            GroupId,
            DeducteeCode,
            PAN,
            PanRef,
            DeducteeName,
            Address1,
            Address2,
            Address3,
            Address4,
            Address5,
            State,
            StateCode,
            PIN,
            InWords,
            GroupName,
        }

        /// <summary>
        /// Column positions for the employee pass. The 11 members match the array width of 11.
        /// EmpID is the last member, at index 10, even though the SELECT lists it first.
        /// </summary>
        public enum enmEMPLOYEEIndex
        {
           CompID,
            GroupId,
            PAN,
            PanRef,
            EmpName,
            FromDate,
            ToDate,
            Designation,
            Category,
            GroupName,
            EmpID
        }


        #endregion

        #region User Defined Declarations


        long lngSearchId;

        /// <summary>
        /// Shared statement buffer. Every step of the import overwrites it just before running a
        /// statement, so its value only matters right after it is built.
        /// </summary>
        string strSQL;
        string strQuery;
        string strOrderBy;
        string strCheckFields;
        string strTempMode;

        string strSQLGridViewTabPages;


        long lngBasicInfoID;
        long lngChallanID;
        long lngDeducteeDetailID;
        long lngDeducteeID;

        string[,] strMatrix = null;

        /// <summary>
        /// Jet OLE DB connection string for the chosen source file. Import_Masters and
        /// OpenConnectionImportMaster both set it. The column-existence checks and T_ExecSql read
        /// it.
        /// </summary>
        string strConnectionString = "";
       
        /// <summary>
        /// All lookups and inserts against the target tables go through this service.
        /// btnClose_Click disposes it.
        /// </summary>
        private DMLService dmlService = new DMLService();
        /// <summary>
        /// Provides quote escaping for SQL literals, user messages and the file checks used by
        /// ValidateFields.
        /// </summary>
        private CommonService cmnService = new CommonService();
        private DateService dtService = new DateService();
        /// <summary>
        /// Used in this form only to check whether a table and column exist in the source file.
        /// </summary>
        private BelveDor.Classes.BelveDor Tdsman = new BelveDor.Classes.BelveDor();

        string strBatFile = "";
        string strFVUFile = "";
        string strCSIDownloadFilePath = "";

        DataSet dsetGridClone = new DataSet();
        DataSet dsetChallanGridClone = new DataSet();
        DataSet dsetChallanDetailsGridClone = new DataSet();

        RptDialog rptDialog = new RptDialog();

        JVBCommon mainVB = new JVBCommon();

        bool blnShowHelp = true;
        bool blnShowPANHelp = true;
        bool blnChkChanged = true;
         bool blnSectionDisplay = true;

        string strSQLShowHelpDeductee;
        string strSQLShowHelpPAN;

        IDataReader drdShowDeducteePAN = null;

        ToolTip tllTip = new ToolTip();

        string strStateCode;
        string strRPStateCode;
        string strDStateCode;
        string strMinistryCode;

        string newOutputFileName = "";

        /// <summary>
        /// Row-by-column buffer for the table being imported. It is reallocated at the start of
        /// each pass, sized by that table's row count and the member count of its index enum.
        /// </summary>
        string[,] strArray;

        /// <summary>
        /// Source-side connection state. OpenConnectionImportMaster creates it and
        /// CloseConnectionImportMaster releases it. The reader and scalar helpers both run their
        /// statements through J_IdbCommand.
        /// </summary>
        IDbConnection J_IdbConn;
        ADODB.Connection J_ADODBConn;
        IDbCommand J_IdbCommand;
        ADODB.Recordset J_ADODBRecordset;


        /// <summary>
        /// Uses a local dialog limited to .mdb files. If the user cancels, FileName stays empty and
        /// the method returns, so any path already in the box is kept.
        /// </summary>
        private void btnBrowseTextFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFldg = new OpenFileDialog();

            OFldg.Filter = "mdb files (*.mdb)|*.mdb";

            OFldg.ShowDialog();

            if (OFldg.FileName.Length == 0)
                return;

            // The path box is read-only, so this line is the only way the path gets set.
            txtImportFilePath.Text = OFldg.FileName;
        }

        /// <summary>
        /// dmlService is disposed before the form closes, so the form is not meant to be used again
        /// after this.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            dmlService.Dispose();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Import_Masters runs only when every check in ValidateFields passes.
        /// </summary>
        private void btnImportData_Click(object sender, EventArgs e)
        {
            if (!ValidateFields())
                return;

            Import_Masters();
        }

        #endregion

        #region User Defined Functions

        /// <summary>
        /// Runs the whole import on the UI thread and repaints by hand as it goes. The source file
        /// is tested first to decide which layout it has. Only the layout with mstGroup.GroupID is
        /// imported; a file that already has MST_GROUP.GROUP_ID is refused. Any exception goes to
        /// the catch below, which closes the source connection and shows the message.
        /// </summary>
        private void Import_Masters()
        {
            try
            {
                IDataReader IDtr = null;

                // lngRemaining holds the COUNT(*) for the current source table and sizes both
                // strArray and the progress bar. lngRctCnt counts the rows the reader actually
                // returned.
                long lngRemaining = 0;
                long lngRctCnt = 0;

                // These ids are resolved in the target database for each row. Convert.ToInt32
                // turns a null lookup result into 0, so an unmatched name or code is written as id
                // 0.
                long lngGroupID = 0;
                long lngCategoryID = 0;
                long lngStateID = 0;

                long lngPStateID = 0;
                long lngMinistryID = 0;
                long lngDStateID = 0;

                // Target COMPANY_ID for the current employee. It is found by TAN when possible and
                // otherwise falls back to the group's lowest company id.
                long lngEmpCompanyID = 0;

                // Set for each employee: W, S or G for category codes "0", "1" and "2", blank for any
                // other code.
                string strCategory = "";

                // The string is built here because the existence check on the next lines needs it
                // before OpenConnectionImportMaster runs.
                this.strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + txtImportFilePath.Text + ";Persist Security Info=False;Jet OLEDB:Database Password=" + J_Var.J_pMsAccessDatabasePassword + "";
                
                // Refresh forces a repaint now, because the import holds the UI thread and the
                // window would not redraw on its own.
                this.Cursor = Cursors.WaitCursor;
                prgBar.Value = 0;
                this.Refresh();

                // Source files that have mstGroup with a GroupID column are taken to be in the
                // layout this method reads.
                if (Tdsman.T_IsDatabaseObjectExistConn("mstGroup", "GroupID", strConnectionString))
                {
                    // Opens the shared command. The count query below runs on it without opening
                    // anything itself.
                    OpenConnectionImportMaster(txtImportFilePath.Text);

                    #region mstGroup

                    strSQL = "SELECT  COUNT(*) FROM mstGroup";
                    // A failed count comes back as null and becomes 0. That gives an empty array,
                    // and the insert loop is skipped.
                    lngRemaining = Convert.ToInt32(T_ExecSqlReturnScalar(strSQL));

                    // The bar's maximum becomes this table's row count, as returned by
                    // J_ReturnInt16Value.
                    prgBar.Maximum = (int)cmnService.J_ReturnInt16Value(lngRemaining.ToString());
                    grpBar.Text = "Importing Group";
                    this.Refresh();

                    // One column per row, holding only the group name.
                    strArray = new string[lngRemaining, 1];

                    strSQL = "SELECT  GroupName      FROM    mstGroup ";

                    // T_ExecSqlReturnReader opens a fresh connection into the shared fields before
                    // running the query.
                    IDtr = T_ExecSqlReturnReader(strSQL);

                    // A null reader means the query failed. Returning here stops the whole import,
                    // including every later table.
                    if (IDtr == null)
                    {
                        return;
                    }

                    lngRctCnt = 0;

                    while (IDtr.Read())
                    {
                        strArray[lngRctCnt, (long)TrnImportMaster.enmGROUPIndex.GROUP_NAME] = Convert.ToString(IDtr["GroupName"]);

                        lngRctCnt = lngRctCnt + 1;
                    }

                    /// Close Data Reader 
                    IDtr.Close();

                    #endregion

                    // The group query has no join, so it returns as many rows as COUNT(*) found.
                    // That is why this loop can use lngRemaining as its bound.
                    if (lngRemaining > 0)
                    {
                        for (long intRow = 0; intRow <= lngRemaining - 1; intRow++)
                        {
                            // Only the name is copied. The target assigns GROUP_ID, and every
                            // later pass finds that id again by this same name.
                            strSQL = "INSERT INTO MST_GROUP (GROUP_NAME)      VALUES('" + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmGROUPIndex.GROUP_NAME]) + "')";
                            // A failed insert ends the method at once, so no later rows or tables
                            // are imported.
                            if (dmlService.J_ExecSql(strSQL) == false)
                                return;

                            // The bar steps while it is below its maximum. Once full, it is held
                            // at the maximum instead of stepping again.
                            if (prgBar.Value < prgBar.Maximum)
                            {
                                this.Refresh();
                                prgBar.PerformStep();
                            }
                            else
                            {
                                this.Refresh();
                                prgBar.Value = prgBar.Maximum;
                            }
                        }
                    }

                    // Clears the bar between tables, before the next pass sets a new maximum.
                    prgBar.Value = 0;
                    this.Refresh();



                    #region mstCompany

                    // Each block from here down adds one column that the company SELECT names, if
                    // the source file lacks it, so the same SELECT works on older files. These
                    // ALTER statements change the chosen file itself.
                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "DStatus", strConnectionString) == false)
                    {
                        // Sent as DDL so that T_ExecSql reports success even though
                        // ExecuteNonQuery returns -1 for a DDL statement.
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN DStatus TEXT(1) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        // Fills the rows already in the table, which the DEFAULT clause on the new
                        // column does not cover.
                        strSQL = "UPDATE mstCompany SET DStatus = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "DStateID", strConnectionString) == false)
                    {
                        // Id columns are added as NUMBER with 0; code and text columns are added
                        // as TEXT with an empty string.
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN DStateID NUMBER DEFAULT 0";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET DStateID = 0";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "DStateCode", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN DStateCode TEXT(2) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET DStateCode = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }


                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "MinistryID", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN MinistryID NUMBER DEFAULT 0";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET MinistryID = 0";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "MinistryCode", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN MinistryCode TEXT(3) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET MinistryCode = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "MinistryOther", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN MinistryOther TEXT(150) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET MinistryOther = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "PAOCode", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN PAOCode TEXT(20) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET PAOCode = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "DDOCode", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN DDOCode TEXT(20) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET DDOCode = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "PAORegNo", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN PAORegNo TEXT(7) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET PAORegNo = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "DDORegNo", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN DDORegNo TEXT(10) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET DDORegNo = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "Father_Name", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN Father_Name TEXT(100) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET Father_Name = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "CIT_TDS_Address", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN CIT_TDS_Address TEXT(100) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET CIT_TDS_Address = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "CIT_TDS_City", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN CIT_TDS_City TEXT(50) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET CIT_TDS_City = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "CIT_TDS_PinCode", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN CIT_TDS_PinCode TEXT(20) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET CIT_TDS_PinCode = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }

                    if (Tdsman.T_IsDatabaseObjectExistConn("mstCompany", "PMobileNo", strConnectionString) == false)
                    {
                        strSQL = "ALTER TABLE mstCompany ADD COLUMN PMobileNo TEXT(10) DEFAULT \"\"";
                        T_ExecSql(strSQL, J_SQLType.DDL, strConnectionString);

                        strSQL = "UPDATE mstCompany SET PMobileNo = ''";
                        T_ExecSql(strSQL, J_SQLType.DML, strConnectionString);
                    }
                    

                    strSQL = "SELECT  COUNT(*) FROM mstCompany";
                    // This count is for the whole mstCompany table, before the join below can drop
                    // any rows.
                    lngRemaining = Convert.ToInt32(T_ExecSqlReturnScalar(strSQL));

                    // Width 50 matches the 50 members of enmCompanyIndex.
                    strArray = new string[lngRemaining, 50];

                    prgBar.Maximum = (int)cmnService.J_ReturnInt16Value(lngRemaining.ToString());
                    grpBar.Text = "Importing Company";
                    this.Refresh();

                    // The join to mstGroup carries GroupName along, which is later used to find
                    // the target group. As an inner join it leaves out any company whose GroupID
                    // has no match in mstGroup, so fewer rows than the count can come back.
                    strSQL = "SELECT  AsstID,        " +
                             "mstGroup.GroupID,        " +
                             "mstGroup.GroupName,        " +
                        "TanNO,        " +
                        "PanNo,        " +
                        "CompName,        " +
                        "Address1,        " +
                        "Address2,        " +
                        "Address3,        " +
                        "Address4,        " +
                        "Address5,        " +
                        "StateID,        " +
                        "StateCode,        " +
                        "Pincode,        " +
                        "PersonName,        " +
                        "Designation,        " +
                        "PAddress1,        " +
                        "PAddress2,        " +
                        "PAddress3,        " +
                        "PAddress4,        " +
                        "PAddress5,        " +
                        "PStateID,        " +
                        "PStateCode,        " +
                        "PPincode,        " +
                        "AssessingOfficerCode,        " +
                        "FilePrefix,        " +
                        "Phone,        " +
                        "STD,        " +
                        "PPhone,        " +
                        "PSTD,        " +
                        "Status,        " +
                        "BranchDiv,        " +
                        "eMail,        " +
                        "Pemail,        " +
                        "TdsCircle,        " +

                        "DStatus,        " +
                        "DStateID,        " +
                        "DStateCode,        " +
                        "MinistryID,        " +
                        "MinistryCode,        " +
                        "MinistryOther,        " +
                        "PAOCode,        " +
                        "DDOCode,        " +
                        "PAORegNo,        " +
                        "DDORegNo,        " +
                        "Father_Name,        " +
                        "CIT_TDS_Address,        " +
                        "CIT_TDS_City,        " +
                        "CIT_TDS_PinCode,        " +
                        "PMobileNo " +

                       "FROM    mstCompany,        " +
                       "mstGroup " +
                       "WHERE   mstCompany.GroupID = mstGroup.GroupID " +

                       "";

                    // A null reader means the SELECT failed, for example because of a column the
                    // checks above did not add, and the import stops.
                    IDtr = T_ExecSqlReturnReader(strSQL);

                    if (IDtr == null)
                        return;

                    lngRctCnt = 0;

                    while (IDtr.Read())
                    {

                        // Each value goes into the column named by its enum member.
                        // Convert.ToString turns DBNull into an empty string.
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.AsstID] = Convert.ToString(IDtr["AsstID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.GroupID] = Convert.ToString(IDtr["GroupID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.TanNO] = Convert.ToString(IDtr["TanNO"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PanNo] = Convert.ToString(IDtr["PanNo"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.CompName] = Convert.ToString(IDtr["CompName"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Address1] = Convert.ToString(IDtr["Address1"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Address2] = Convert.ToString(IDtr["Address2"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Address3] = Convert.ToString(IDtr["Address3"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Address4] = Convert.ToString(IDtr["Address4"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Address5] = Convert.ToString(IDtr["Address5"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.StateID] = Convert.ToString(IDtr["StateID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.StateCode] = Convert.ToString(IDtr["StateCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Pincode] = Convert.ToString(IDtr["Pincode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PersonName] = Convert.ToString(IDtr["PersonName"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Designation] = Convert.ToString(IDtr["Designation"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PAddress1] = Convert.ToString(IDtr["PAddress1"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PAddress2] = Convert.ToString(IDtr["PAddress2"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PAddress3] = Convert.ToString(IDtr["PAddress3"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PAddress4] = Convert.ToString(IDtr["PAddress4"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PAddress5] = Convert.ToString(IDtr["PAddress5"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PStateID] = Convert.ToString(IDtr["PStateID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PStateCode] = Convert.ToString(IDtr["PStateCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PPincode] = Convert.ToString(IDtr["PPincode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.AssessingOfficerCode] = Convert.ToString(IDtr["AssessingOfficerCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.FilePrefix] = Convert.ToString(IDtr["FilePrefix"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Phone] = Convert.ToString(IDtr["Phone"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.STD] = Convert.ToString(IDtr["STD"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PPhone] = Convert.ToString(IDtr["PPhone"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PSTD] = Convert.ToString(IDtr["PSTD"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Status] = Convert.ToString(IDtr["Status"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.BranchDiv] = Convert.ToString(IDtr["BranchDiv"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.eMail] = Convert.ToString(IDtr["eMail"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Pemail] = Convert.ToString(IDtr["Pemail"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.TdsCircle] = Convert.ToString(IDtr["TdsCircle"]);

                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.DStatus] = Convert.ToString(IDtr["DStatus"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.DStateID] = Convert.ToString(IDtr["DStateID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.DStateCode] = Convert.ToString(IDtr["DStateCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.MinistryID] = Convert.ToString(IDtr["MinistryID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.MinistryCode] = Convert.ToString(IDtr["MinistryCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.MinistryOther] = Convert.ToString(IDtr["MinistryOther"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PAOCode] = Convert.ToString(IDtr["PAOCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.DDOCode] = Convert.ToString(IDtr["DDOCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PAORegNo] = Convert.ToString(IDtr["PAORegNo"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.DDORegNo] = Convert.ToString(IDtr["DDORegNo"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.Father_Name] = Convert.ToString(IDtr["Father_Name"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.CIT_TDS_Address] = Convert.ToString(IDtr["CIT_TDS_Address"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.CIT_TDS_City] = Convert.ToString(IDtr["CIT_TDS_City"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.CIT_TDS_PinCode] = Convert.ToString(IDtr["CIT_TDS_PinCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.PMobileNo] = Convert.ToString(IDtr["PMobileNo"]);

                        // GroupName sits at index 49, the last column.
                        strArray[lngRctCnt, (long)TrnImportMaster.enmCompanyIndex.GroupName] = Convert.ToString(IDtr["GroupName"]);

                        lngRctCnt = lngRctCnt + 1;
                    }

                    // Close Data Reader 
                    IDtr.Close();
                    #endregion

                    if (lngRemaining > 0)
                    {
                        // The bound is lngRctCnt and not the count, so array rows left empty by
                        // the join are never inserted.
                        for (long intRow = 0; intRow <= lngRctCnt - 1; intRow++)
                        {
                            #region Get Ids

                            // Maps the source group to the target group by name. The name was
                            // inserted during the group pass.
                            strSQL = "SELECT GROUP_ID FROM MST_GROUP WHERE GROUP_NAME = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmCompanyIndex.GroupName]) + "'";
                            lngGroupID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                            // The source DStatus code is looked up as a CATEGORY_CODE, and the
                            // result fills D_CATEGORY_ID.
                            strSQL = "SELECT CATEGORY_ID FROM MST_CATEGORY WHERE CATEGORY_CODE ='" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmCompanyIndex.DStatus]) + "'";
                            lngCategoryID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                            // The three state lookups resolve the main, P-prefixed and D-prefixed
                            // state codes separately. Each one that finds no match gives 0.
                            strSQL = "SELECT STATE_ID FROM MST_STATE WHERE STATE_CODE = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmCompanyIndex.StateCode] ) + "'";
                            lngStateID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                            strSQL = "SELECT STATE_ID FROM MST_STATE WHERE STATE_CODE = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmCompanyIndex.PStateCode]) + "'";
                            lngPStateID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                            // The ministry is matched by its code. MinistryOther is copied as
                            // text.
                            strSQL = "SELECT MINISTRY_ID FROM MST_MINISTRY WHERE MINISTRY_CODE = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmCompanyIndex.MinistryCode] ) + "'";
                            lngMinistryID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                            strSQL = "SELECT STATE_ID FROM MST_STATE WHERE STATE_CODE = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmCompanyIndex.DStateCode]) + "'";
                            lngDStateID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                            
                            #endregion

                            // ASST_ID takes the current financial year id, not the source AsstID.
                            // Ids are embedded unquoted, and text values are quote-escaped inside
                            // single quotes. The last three values are left as ? placeholders.
                            strSQL = "INSERT INTO MST_COMPANY (            GROUP_ID,            ASST_ID,            TAN_NO,            PAN_NO,            COMPANY_NAME,            BRANCH_DIV,            D_CATEGORY_ID,            MINISTRY_ID,            MINISTRY_OTHER,            ADDRESS1,            ADDRESS2,            ADDRESS3,            ADDRESS4,            ADDRESS5,            STATE_ID,            PIN_CODE,            STD,            PHONE,            EMAIL,            PERSON_NAME,            DESIGNATION,            FATHER_NAME,            P_ADDRESS1,            P_ADDRESS2,            P_ADDRESS3,            P_ADDRESS4,            P_ADDRESS5,            P_STATE_ID,            P_PIN_CODE,            P_STD,            P_PHONE,            P_EMAIL,            P_MOBILE,            PAO_CODE,            PAO_REG_NO,            DDO_CODE,            DDO_REG_NO,            D_STATE_ID,            FILE_PREFIX,            CIT_TDS_ADDRESS,            CIT_TDS_CITY,            CIT_TDS_PINCODE)      VALUES( "
                              + lngGroupID + ",              "
                              + BelveDor.Classes.BelveDor.T_pFinancialYearId + ",            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.TanNO]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PanNo]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.CompName]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.BranchDiv]) + "',             "
                              + lngCategoryID + ",             "
                              + lngMinistryID + ",            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.MinistryOther]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Address1]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Address2]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Address3]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Address4]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Address5]) + "',             "
                              + lngStateID + ",            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Pincode]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.STD]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Phone]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.eMail]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PersonName]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Designation]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Father_Name]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PAddress1]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PAddress2]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PAddress3]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PAddress4]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PAddress5]) + "',             "
                              + lngPStateID + ",            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PPincode]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PSTD]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PPhone]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.Pemail]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PMobileNo]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PAOCode]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.PAORegNo]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.DDOCode]) + "',            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.DDORegNo]) + "',             "
                              + lngDStateID + ",            '"
                              + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmCompanyIndex.FilePrefix]) + "', ?, ?, ?)";

                            // J_ParamCommand supplies the CIT TDS address, city and pin code for
                            // the three placeholders. OLE DB binds ? markers by position, so these
                            // arguments must stay in the same order as the columns.
                            if (dmlService.J_ExecSql(dmlService.J_ParamCommand(strArray[intRow, (long)enmCompanyIndex.CIT_TDS_Address], strArray[intRow, (long)enmCompanyIndex.CIT_TDS_City], strArray[intRow, (long)enmCompanyIndex.CIT_TDS_PinCode]), strSQL) == false)
                                return;

                            // Same progress rule as the group pass.
                            if (prgBar.Value < prgBar.Maximum)
                            {
                                this.Refresh();
                                prgBar.PerformStep();
                            }
                            else
                            {
                                this.Refresh();
                                prgBar.Value = prgBar.Maximum;
                            }
                        }
                    }


                    prgBar.Value = 0;
                    this.Refresh();



                    #region mstDeductee

                    // Starts the deductee pass, which follows the same pattern as the company
                    // pass: count, allocate, read, then insert.
                    strSQL = "SELECT  COUNT(*) FROM mstDeductee";
                    lngRemaining = Convert.ToInt32(T_ExecSqlReturnScalar(strSQL));

                    // Width 16 matches enmDEDUCTEEIndex.
                    strArray = new string[lngRemaining, 16];

                    prgBar.Maximum = (int)cmnService.J_ReturnInt16Value(lngRemaining.ToString());
                    grpBar.Text = "Importing Deductee";
                    this.Refresh();

                    // The inner join to mstGroup again supplies GroupName and drops deductees with
                    // no matching group.
                    strSQL = "SELECT CompID,       " +
                               "mstGroup.GroupId,       " +
                               "mstGroup.GroupName,       " +
                               "DeducteeCode,       " +
                               "PAN,       " +
                               "PanRef,       " +
                               "DeducteeName,       " +
                               "Address1,       " +
                               "Address2,       " +
                               "Address3,       " +
                               "Address4,       " +
                               "Address5,       " +
                               "State,       " +
                               "StateCode,       " +
                               "PIN,       " +
                               "InWords  " +
                        "FROM   mstDeductee,       " +
                               "mstGroup " +
                        "WHERE  mstDeductee.GroupID = mstGroup.GroupID " +
                        "";

                    IDtr = T_ExecSqlReturnReader(strSQL);

                    if (IDtr == null)
                    {
                        return;
                    }

                    lngRctCnt = 0;

                    while (IDtr.Read())
                    {

                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.CompID] = Convert.ToString(IDtr["CompID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.GroupId] = Convert.ToString(IDtr["GroupId"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.DeducteeCode] = Convert.ToString(IDtr["DeducteeCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.PAN] = Convert.ToString(IDtr["PAN"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.PanRef] = Convert.ToString(IDtr["PanRef"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.DeducteeName] = Convert.ToString(IDtr["DeducteeName"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.Address1] = Convert.ToString(IDtr["Address1"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.Address2] = Convert.ToString(IDtr["Address2"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.Address3] = Convert.ToString(IDtr["Address3"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.Address4] = Convert.ToString(IDtr["Address4"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.Address5] = Convert.ToString(IDtr["Address5"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.State] = Convert.ToString(IDtr["State"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.StateCode] = Convert.ToString(IDtr["StateCode"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.PIN] = Convert.ToString(IDtr["PIN"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.InWords] = Convert.ToString(IDtr["InWords"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmDEDUCTEEIndex.GroupName] = Convert.ToString(IDtr["GroupName"]);

                        lngRctCnt = lngRctCnt + 1;
                    }

                    // Close Data Reader 
                    IDtr.Close();
                    #endregion

                    if (lngRemaining > 0)
                    {
                        // Bounded by the rows actually read, for the same reason as the company
                        // loop.
                        for (long intRow = 0; intRow <= lngRctCnt - 1; intRow++)
                        {
                            #region Get Ids

                            strSQL = "SELECT GROUP_ID FROM MST_GROUP WHERE GROUP_NAME = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmDEDUCTEEIndex.GroupName]) + "'";
                            lngGroupID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                            // STATE_ID is resolved from StateCode, so a code missing from
                            // MST_STATE is written as 0.
                            strSQL = "SELECT STATE_ID FROM MST_STATE WHERE STATE_CODE = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmDEDUCTEEIndex.StateCode] ) + "'";
                            lngStateID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                            #endregion


                            // GROUP_ID and STATE_ID are target ids. The text fields are escaped
                            // and quoted.
                            strSQL = "INSERT INTO MST_DEDUCTEE (            DEDUCTEE_CODE,            DEDUCTEE_NAME,            DEDUCTEE_PAN,            GROUP_ID,            ADDRESS1,            ADDRESS2,            ADDRESS3,            ADDRESS4,            ADDRESS5,            STATE_ID,            PIN_CODE)      VALUES('"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.DeducteeCode]) + "',            '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.DeducteeName]) + "',            '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.PAN]) + "',             "
                            + lngGroupID + ",             '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.Address1]) + "',            '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.Address2]) + "',            '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.Address3]) + "',            '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.Address4]) + "',            '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.Address5]) + "',             "
                            + lngStateID + ",            '"
                            + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmDEDUCTEEIndex.PIN]) + "')";

                            if (dmlService.J_ExecSql(strSQL) == false)
                                return;

                            if (prgBar.Value < prgBar.Maximum)
                            {
                                this.Refresh();
                                prgBar.PerformStep();
                            }
                            else
                            {
                                this.Refresh();
                                prgBar.Value = prgBar.Maximum;
                            }
                        }
                    }


                    prgBar.Value = 0;
                    this.Refresh();




                    #region mstEmployee

                    // Starts the employee pass. It needs the companies already imported, because
                    // it looks up COMPANY_ID.
                    strSQL = "SELECT  COUNT(*) FROM mstEmployee";
                    lngRemaining = Convert.ToInt32(T_ExecSqlReturnScalar(strSQL));

                    // Width 11 matches enmEMPLOYEEIndex.
                    strArray = new string[lngRemaining, 11];

                    prgBar.Maximum = (int)cmnService.J_ReturnInt16Value(lngRemaining.ToString());
                    grpBar.Text = "Importing Employee";
                    this.Refresh();

                    // EmpID is selected so that each employee's source company can be traced
                    // through TranEmployeeE24.
                    strSQL = "SELECT mstEmployee.EmpID,       " +
                                 "mstEmployee.CompID,       " +
                                 "mstGroup.GroupId,       " +
                                 "mstGroup.GroupName,       " +
                                 "mstEmployee.PAN,       " +
                                 "mstEmployee.PanRef,       " +
                                 "mstEmployee.EmpName,       " +
                                 "mstEmployee.FromDate,       " +
                                 "mstEmployee.ToDate,       " +
                                 "mstEmployee.Designation,       " +
                                 "mstEmployee.Category " +
                          "FROM   mstEmployee,       " +
                                 "mstGroup " +
                          "WHERE  mstEmployee.GroupID = mstGroup.GroupID";

                    IDtr = T_ExecSqlReturnReader(strSQL);

                    if (IDtr == null)
                    {
                        return;
                    }

                    lngRctCnt = 0;

                    while (IDtr.Read())
                    {

                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.CompID] = Convert.ToString(IDtr["CompID"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.GroupId] = Convert.ToString(IDtr["GroupId"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.PAN] = Convert.ToString(IDtr["PAN"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.PanRef] = Convert.ToString(IDtr["PanRef"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.EmpName] = Convert.ToString(IDtr["EmpName"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.FromDate] = Convert.ToString(IDtr["FromDate"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.ToDate] = Convert.ToString(IDtr["ToDate"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.Designation] = Convert.ToString(IDtr["Designation"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.Category] = Convert.ToString(IDtr["Category"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.GroupName] = Convert.ToString(IDtr["GroupName"]);
                        strArray[lngRctCnt, (long)TrnImportMaster.enmEMPLOYEEIndex.EmpID] = Convert.ToString(IDtr["EmpID"]);

                        lngRctCnt = lngRctCnt + 1;
                    }

                    // Close Data Reader 
                    IDtr.Close();
                    #endregion

                    if (lngRemaining > 0)
                    {
                        // Bounded by the rows read, as in the other joined passes.
                        for (long intRow = 0; intRow <= lngRctCnt - 1; intRow++)
                        {
                            #region Get Ids

                            strSQL = "SELECT GROUP_ID FROM MST_GROUP WHERE GROUP_NAME = '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)enmEMPLOYEEIndex.GroupName]) + "'";
                            lngGroupID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                            long lngEmpNo;
                            // A non-numeric or empty EmpID skips the source lookup and goes
                            // straight to the fallback, with id 0.
                            if (long.TryParse(strArray[intRow, (long)enmEMPLOYEEIndex.EmpID], out lngEmpNo))
                            {
                                // Runs on the source file. A missing row gives null, which becomes
                                // 0 and leads to the fallback below.
                                strSQL = "SELECT CompID FROM TranEmployeeE24 WHERE EmpNo = " + lngEmpNo + " ";
                                lngEmpCompanyID = Convert.ToInt32(T_ExecSqlReturnScalar(strSQL));
                            }
                            else
                                lngEmpCompanyID = 0;

                            // That source CompID is mapped through its TAN to the company imported
                            // with that TAN in the employee's group; none found gives 0.
                            if (lngEmpCompanyID != 0)
                            {
                                // Binds the source CompID to the ? in the TanNO query, which runs
                                // on the same shared command.
                                dmlService.J_ParamCommand(J_IdbCommand, lngEmpCompanyID);
                                string strTanNo = Convert.ToString(T_ExecSqlReturnScalar("SELECT TanNO FROM mstCompany WHERE CompID = ?"));
                                // The parameter is cleared so it does not stay attached to the
                                // next statement run on the shared command.
                                J_IdbCommand.Parameters.Clear();
                                // Finds the target company with that TAN in the employee's target
                                // group. No match gives 0.
                                lngEmpCompanyID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParamCommand(strTanNo, lngGroupID), "SELECT COMPANY_ID FROM MST_COMPANY WHERE TAN_NO = ? AND GROUP_ID = ?"));
                            }

                            // Falls back to the lowest company id in the group. For example, if
                            // the group holds companies 4 and 9, the employee is linked to 4.
                            if (lngEmpCompanyID == 0)
                            {
                                strSQL = "SELECT MIN(COMPANY_ID) FROM MST_COMPANY WHERE GROUP_ID = " + lngGroupID;
                                lngEmpCompanyID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                            }

                            // Reset for every row so a previous employee's category letter never
                            // carries over.
                            strCategory = "";
                            if (cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmEMPLOYEEIndex.Category]) == "0")
                                strCategory = "W";
                            else if (cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmEMPLOYEEIndex.Category]) == "1")
                                strCategory = "S";
                            else if (cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmEMPLOYEEIndex.Category]) == "2")
                                strCategory = "G";

                            #endregion

                            // The company id written here is the id in the target.
                            strSQL = "INSERT INTO MST_EMPLOYEE (            EMPLOYEE_PAN,            EMPLOYEE_NAME,            GROUP_ID,            COMPANY_ID,            DESIGNATION,            CATEGORY)      VALUES('" + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmEMPLOYEEIndex.PAN]) + "',            '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmEMPLOYEEIndex.EmpName]) + "',             " + lngGroupID + ",              " + lngEmpCompanyID + ",            '" + cmnService.J_ReplaceQuote(strArray[intRow, (long)TrnImportMaster.enmEMPLOYEEIndex.Designation]) + "',            '" + strCategory + "')";

                            // Same stop-on-failure rule as the other inserts.
                            if (dmlService.J_ExecSql(strSQL) == false)
                                return;

                            if (prgBar.Value < prgBar.Maximum)
                            {
                                this.Refresh();
                                prgBar.PerformStep();
                            }
                            else
                            {
                                this.Refresh();
                                prgBar.Value = prgBar.Maximum;
                            }
                        }
                    }
                }
                else if (Tdsman.T_IsDatabaseObjectExistConn("MST_GROUP", "GROUP_ID", strConnectionString))
                {
                    // A file that already has MST_GROUP with GROUP_ID is refused with a message
                    // and nothing is imported. The path is cleared so it has to be chosen again.
                    this.Cursor = Cursors.Default;
                    cmnService.J_UserMessage("Master Data can be imported only of FA Year 2010-11 & previous.");
                    txtImportFilePath.Text = "";
                    btnClose.Select();
                    return; 
                }

                // Releases the source command and connection before the success message.
                CloseConnectionImportMaster();

                this.Cursor = Cursors.Default;
                prgBar.Value = 0;
                grpBar.Text = "";
                cmnService.J_UserMessage("Master Data Imported");
                txtImportFilePath.Text = "";
                // After a successful import the button is disabled.
                btnImportData.Enabled = false;
                btnClose.Select();


            }
            catch (Exception objError)
            {
                // Any exception ends the import here. The cursor is restored and the source
                // connection closed before the message is shown.
                this.Cursor = Cursors.Default;
                CloseConnectionImportMaster();
                cmnService.J_UserMessage(objError.Message);
            }
        }


        /// <summary>
        /// Builds the Jet connection string and opens both an OLE DB connection and an ADODB
        /// connection with it. It then creates the shared command with the configured timeout and a
        /// new recordset. It returns true or throws. Each call replaces the objects held in the
        /// shared fields.
        /// </summary>
        private bool OpenConnectionImportMaster(string strFilePath)
        {

            this.strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + strFilePath + ";Persist Security Info=False;Jet OLEDB:Database Password=" + J_Var.J_pMsAccessDatabasePassword + "";

            J_IdbConn = new System.Data.OleDb.OleDbConnection();
            J_ADODBConn = new ADODB.Connection();

            J_IdbConn.ConnectionString = this.strConnectionString;
            J_IdbConn.Open();


            J_ADODBConn.Open(this.strConnectionString, null, null, 0);

            J_IdbCommand = J_IdbConn.CreateCommand();
            J_IdbCommand.CommandTimeout = J_Var.J_pCommandTimeout;
            J_ADODBRecordset = new ADODB.Recordset();
            return true;
        }


        /// <summary>
        /// Opens a fresh source connection through OpenConnectionImportMaster and returns a reader
        /// on it. Any exception, including a failed open, is turned into null, which every caller
        /// checks for.
        /// </summary>
        public IDataReader T_ExecSqlReturnReader(string SqlText)
        {
            try
            {
                OpenConnectionImportMaster(txtImportFilePath.Text);
                
                J_IdbCommand.CommandText = SqlText;
                J_IdbCommand.CommandTimeout = J_Var.J_pCommandTimeout;
                return J_IdbCommand.ExecuteReader();
            }
            catch
            {
                return null;
            }


        }


        /// <summary>
        /// Runs on whatever J_IdbCommand currently holds, without opening anything, so
        /// OpenConnectionImportMaster must have run first. Parameters already on the command are
        /// used for any ? in the text. Exceptions return null, which callers convert to 0.
        /// </summary>
        public object T_ExecSqlReturnScalar(string SqlText)
        {

            try
            {
                J_IdbCommand.CommandText = SqlText;
                J_IdbCommand.CommandTimeout = J_Var.J_pCommandTimeout;
                return J_IdbCommand.ExecuteScalar();
            }
            catch
            {
                return null;
            }


        }

        /// <summary>
        /// Each object is released only if present, so calling this twice, or after a failed open,
        /// does not throw on null fields.
        /// </summary>
        private void CloseConnectionImportMaster()
        {
            if (J_IdbCommand != null)
            {
                J_IdbCommand.Dispose();
                J_IdbCommand = null;
            }

            if (J_IdbConn != null)
            {
                J_IdbConn.Close();
                J_IdbConn.Dispose();
            }

            if (J_ADODBRecordset != null)
            {
                J_ADODBRecordset = null;
            }
        }


        /// <summary>
        /// Builds an INSERT ... SELECT in which the target server reads the same-named table from
        /// the Access file through OPENROWSET with the Access ODBC driver, passing the path and the
        /// configured password. A false result from J_ExecSql and any exception both end the method
        /// silently.
        /// </summary>
        private void ImportTableWithNewStructure(string strTableName, string strDatabasePath)
        {
            try
            {
                strSQL = "INSERT INTO " + strTableName + " " +
                         "SELECT A.* FROM OPENROWSET('MSDASQL',Driver={Microsoft Access Driver (*.mdb)};Dbq='" + strDatabasePath + "';'" + J_Var.J_pMsAccessDatabasePassword + "';'SELECT * FROM " + strTableName + "') AS A";

                if (dmlService.J_ExecSql(strSQL) == false)
                    return;
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The checks run in order: empty path, .mdb extension, file exists, file open. The first
        /// failure shows its message, moves focus to the browse button and returns false.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                if (txtImportFilePath.Text.Trim() == "")
                {
                    cmnService.J_UserMessage("No file selected");
                    btnBrowseTextFile.Select();
                    return false;
                }

                // ToUpper makes the comparison case-insensitive, so ".mdb" and ".MDB" both pass.
                if (System.IO.Path.GetExtension(txtImportFilePath.Text).ToUpper() != ".MDB")
                {
                    cmnService.J_UserMessage("Selected file should be a ACCESS file");
                    btnBrowseTextFile.Select();
                    return false;
                }

                if (cmnService.J_IsFileExist(txtImportFilePath.Text) == false)
                {
                    cmnService.J_UserMessage("Selected file not found");
                    btnBrowseTextFile.Select();
                    return false;
                }

                // The file is rejected when J_IsProcessOpen reports the path as open.
                if (cmnService.J_IsProcessOpen(txtImportFilePath.Text))
                {
                    cmnService.J_UserMessage("Selected file is open. Close it.");
                    btnBrowseTextFile.Select();
                    return false;
                }
                return true;
            }


            catch (Exception objError)
            {
                cmnService.J_UserMessage(objError.Message);
                return false;
            }

        }

        /// <summary>
        /// Runs one statement against the source through the shared command. It returns true for
        /// DDL, for DML affecting zero or more rows, and for a type that is neither. It returns
        /// false only on an exception.
        /// </summary>
        public bool T_ExecSql(string SqlText, J_SQLType SQLType, string ConnectionString)
        {
            try
            {
                int rval = 0;

                System.Data.OleDb.OleDbConnection _OleDbConn;
                

                // A local connection is opened from the given string, and it is opened again if it
                // reports Closed.
                _OleDbConn = new System.Data.OleDb.OleDbConnection(ConnectionString);
                _OleDbConn.Open();

                if (_OleDbConn.State == ConnectionState.Closed)
                    _OleDbConn.Open();

                // The statement itself runs on J_IdbCommand, so OpenConnectionImportMaster must
                // have run before this method is called.
                J_IdbCommand.CommandText = SqlText;

                J_IdbCommand.CommandTimeout = J_Var.J_pCommandTimeout;

                // ExecuteNonQuery returns -1 for DDL, so rval is forced to 1 to keep it from
                // counting as a failure.
                if (SQLType == J_SQLType.DDL)
                {
                    J_IdbCommand.ExecuteNonQuery();
                    rval = 1;
                }

                else if (SQLType == J_SQLType.DML)
                    rval = J_IdbCommand.ExecuteNonQuery();

                // For DML, rval is the number of rows affected. An UPDATE that touches 0 rows
                // still returns true.
                if (rval >= 0)
                    return true;
                else
                    return false;
            }

            catch
            {
                return false;
            }
        }
        
           


        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnl5;
        /// <summary>
        /// Read-only, so its text comes only from the browse handler, or is cleared after an
        /// import.
        /// </summary>
        private System.Windows.Forms.TextBox txtImportFilePath;
        private System.Windows.Forms.Button btnBrowseTextFile;
        private System.Windows.Forms.Label label76;
        /// <summary>
        /// The browse handler creates its own dialog and does not use this field.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OFldg;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnImportData;
        private System.Windows.Forms.GroupBox grpBar;
        /// <summary>
        /// The designer gives it a maximum of 1000. Import_Masters replaces that for each table.
        /// </summary>
        private System.Windows.Forms.ProgressBar prgBar;

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the path panel at the top, Close and Import Data below it, and the
        /// progress group at the bottom. It also wires the three click handlers. The form opens
        /// centered on its parent, without minimize or maximize buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl5 = new System.Windows.Forms.Panel();
            this.txtImportFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowseTextFile = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.OFldg = new System.Windows.Forms.OpenFileDialog();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnImportData = new System.Windows.Forms.Button();
            this.grpBar = new System.Windows.Forms.GroupBox();
            this.prgBar = new System.Windows.Forms.ProgressBar();
            this.pnl5.SuspendLayout();
            this.grpBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl5
            // 
            this.pnl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl5.Controls.Add(this.txtImportFilePath);
            this.pnl5.Controls.Add(this.btnBrowseTextFile);
            this.pnl5.Controls.Add(this.label76);
            this.pnl5.Location = new System.Drawing.Point(12, 12);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(783, 30);
            this.pnl5.TabIndex = 5;
            // 
            // txtImportFilePath
            // 
            this.txtImportFilePath.BackColor = System.Drawing.Color.Gainsboro;
            this.txtImportFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportFilePath.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImportFilePath.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.txtImportFilePath.Location = new System.Drawing.Point(72, 4);
            this.txtImportFilePath.Name = "txtImportFilePath";
            this.txtImportFilePath.ReadOnly = true;
            this.txtImportFilePath.Size = new System.Drawing.Size(670, 20);
            this.txtImportFilePath.TabIndex = 8;
            // 
            // btnBrowseTextFile
            // 
            this.btnBrowseTextFile.BackColor = System.Drawing.Color.Wheat;
            this.btnBrowseTextFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowseTextFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseTextFile.Location = new System.Drawing.Point(748, 3);
            this.btnBrowseTextFile.Name = "btnBrowseTextFile";
            this.btnBrowseTextFile.Size = new System.Drawing.Size(30, 22);
            this.btnBrowseTextFile.TabIndex = 7;
            this.btnBrowseTextFile.Text = "....";
            this.btnBrowseTextFile.UseVisualStyleBackColor = false;
            this.btnBrowseTextFile.Click += new System.EventHandler(this.btnBrowseTextFile_Click);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(6, 7);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(60, 14);
            this.label76.TabIndex = 0;
            this.label76.Text = "File Name";
            // 
            // OFldg
            // 
            this.OFldg.FileName = "openFileDialog1";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(12, 48);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 26);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnImportData
            // 
            this.btnImportData.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnImportData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportData.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportData.Location = new System.Drawing.Point(703, 48);
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Size = new System.Drawing.Size(92, 26);
            this.btnImportData.TabIndex = 8;
            this.btnImportData.Text = "Import Data";
            this.btnImportData.UseVisualStyleBackColor = false;
            this.btnImportData.Click += new System.EventHandler(this.btnImportData_Click);
            // 
            // grpBar
            // 
            this.grpBar.Controls.Add(this.prgBar);
            this.grpBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBar.ForeColor = System.Drawing.Color.Black;
            this.grpBar.Location = new System.Drawing.Point(14, 80);
            this.grpBar.Name = "grpBar";
            this.grpBar.Size = new System.Drawing.Size(777, 45);
            this.grpBar.TabIndex = 67;
            this.grpBar.TabStop = false;
            // 
            // prgBar
            // 
            this.prgBar.Location = new System.Drawing.Point(16, 19);
            this.prgBar.MarqueeAnimationSpeed = 10;
            this.prgBar.Maximum = 1000;
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(744, 14);
            this.prgBar.TabIndex = 147;
            // 
            // TrnImportMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(224)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(807, 132);
            this.Controls.Add(this.grpBar);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImportData);
            this.Controls.Add(this.pnl5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrnImportMaster";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Data from Previous to Current Database";
            this.pnl5.ResumeLayout(false);
            this.pnl5.PerformLayout();
            this.grpBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
