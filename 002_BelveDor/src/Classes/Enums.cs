namespace BelveDor.Classes
{
    #region "General Enums"

    public enum J_ApplicationType { StandAlone_SingleMachine, StandAlone_Network }

    public enum J_DatabaseType { MsAccess }

    public enum J_LoginScreen { YES, NO }

    // Drive colon of a network database path: YES turns "C:\Data" into a share path (see
    // CommonService.J_ConvertMsAccessDatabasePath), NO leaves the path as it is.
    public enum J_Colon { YES, NO }

    public enum J_ShowMessage { YES, NO }

    public enum J_ComboBoxDefaultText { YES, NO }

    public enum J_ComboBoxSelectedIndex { YES, NO }

    public enum J_ColumnType { String, Integer, Date }

    public enum J_SQLColFormat { Case_End, DateFormatDDMMYYYY, NullCheck }

    public enum J_ElsePart { YES, NO }

    public enum J_SQLType { DDL, DML }

    // Index of the panels of mdiBelveDor.stbMessage, in the order they are added: text, FA year,
    // branch, server, database, user, progress bar, date.
    public enum J_PanelIndex
    {
        e00_DisplayText,
        e01_FAYear,
        e02_BranchName,
        e03_ServerName,
        e04_Database,
        e05_UserDisplayName,
        e06_ProgressBar,
        e07_DateTime
    }

    public enum J_Reports
    {
        User,
        EmloyeeList,
        DeducteeList,
        CertForm16A26Q,
        CertForm16A27Q,
        CertForm27D27EQ,
        QuarterWiseReportF24Q,
        QuarterWiseReportF26Q,
        QuarterWiseReportF27Q,
        QuarterWiseReportF27EQ,
        CompanyDetails,
        PartyEmployeeWiseDetail,
        PartyEmployeeWiseSummary,
        ChallanReport,
        QuarterWiseChallanReport,
        QuarterWiseDeducteeReport,
        ChallanWiseQueryReport,
        DeductionsSummary,
        QuarterWiseReport,
        DeducteeWiseQueryReport,
        AllDeductionsSummary,
        FileGenerationLog,
        CertForm1624Q,
        CorrectionStatement,
        CorrectionLog,
        CompanyList,
        Listing,
        Master,
        Transaction
    }

    #endregion

    #region "TDS Enums"

    public enum T_TANPAN { TAN, PAN }

    public enum T_SRL_NO { CHALLAN }

    public enum Updt_SrlNo { ChlnSrlNo, DeducteeSrlNo }

    public enum T_FVU { FVU_3_0, FVU_2_129 }

    public enum GenerateOutputFile { Regular }

    #endregion
}
