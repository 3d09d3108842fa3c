using BelveDor.FormSys;

namespace BelveDor.Classes
{
    /// <summary>
    /// Settings shared by the whole application. The database folder and server name are read
    /// from the connection file by mdiBelveDor when it loads.
    /// </summary>
    public static class J_Var
    {
        #region "Application"

        public static string J_pProjectName = "BelveDor";
        public static J_ApplicationType J_pApplicationType = J_ApplicationType.StandAlone_SingleMachine;
        public static J_LoginScreen J_pLoginScreen = J_LoginScreen.NO;
        public static mdiBelveDor frmMain;
        // Holds (int)J_Reports of the report dialog being set up.
        public static int J_pReportEnumIndex;

        #endregion

        #region "Database"

        public static J_DatabaseType J_pDatabaseType = J_DatabaseType.MsAccess;
        // Connection file in the startup folder (columns SERVERNAME and DATABASENAME).
        public static string J_pXmlConnectionFileName = "BelveDorConnection.xml";
        public static string J_pServerName = "";
        // Folder of the data file; a relative folder is taken from the startup folder.
        public static string J_pDatabaseName = "";
        public static string J_pMsAccessDatabaseName = "BelveDor.db";
        public static string J_pMsAccessDatabasePassword = "";
        public static int J_pCommandTimeout = 30;

        #endregion

        #region "Login"

        public static string J_pFABegDate = "";
        public static string J_pFAEndDate = "";
        public static string J_pBranchCode = "";
        public static string J_pBranchName = "";

        #endregion
    }
}
