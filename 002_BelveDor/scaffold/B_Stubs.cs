// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace ADODB
{
    // real API: ADODB primary interop assembly (adodb.dll)
    public class Connection
    {
        public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1) { }
    }
    // real API: ADODB PIA; only the default constructor is used
    public class Recordset
    {
    }
}
namespace BelveDor.Reports.Certificates
{
    public class crCertForm1624Q : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crCertForm16A26Q : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crCertForm16A27Q : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crCertForm27D27EQ : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
namespace BelveDor.Reports.MasterListing
{
    public class crCompanyDetails : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crCompanyList : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crCompanyWiseDeducteeListWithAddress : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crCompanyWiseDeducteeListWithoutAddress : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crCompanyWiseEmployeeList : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crGroupMaster : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
namespace BelveDor.Reports.Transaction
{
    public class crEmployeeWiseDetail : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crFileGenerationLog : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crForm27A : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crForm27B : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crPartyEmployeeWiseDetail : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crQuarterWiseChallanReport : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crQuarterWiseCompanyDetails : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crQuarterWiseDeducteeReport : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
    public class crSalaryDetails : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
namespace CrystalDecisions.CrystalReports.Engine
{
    // real API; base class of the .rpt-generated report classes
    public class ReportClass : ReportDocument
    {
    }
    // real API
    public class ReportDefinition
    {
        public Sections Sections { get { return null; } }
    }
    // real API: SAP Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine.dll)
    public class ReportDocument
    {
        public ReportDefinition ReportDefinition { get { return null; } }
        public ReportDocument OpenSubreport(string subreportName) { return null; }
        public void SetDataSource(global::System.Data.DataTable dataTable) { }
    }
    // real API
    public class ReportObject
    {
    }
    public class ReportObjects
    {
        public ReportObject this[string name] { get { return null; } }
    }
    public class Section
    {
        public ReportObjects ReportObjects { get { return null; } }
    }
    public class Sections
    {
        public Section this[int index] { get { return null; } }
    }
    public class TextObject : ReportObject
    {
        public string Text { get; set; }
    }
}
namespace DGControl
{
    public class DGControl : global::System.Windows.Forms.DataGrid
    {
    }
}
namespace Microsoft.VisualBasic.Compatibility.VB6
{
    // real API: Microsoft.VisualBasic.Compatibility.dll
    public class ListBoxItem
    {
        public ListBoxItem(string itemString) { }
    }
    // real API: Microsoft.VisualBasic.Compatibility.dll (.NET Framework, obsolete); only members used are declared
    public static class Support
    {
        public static int GetItemData(global::System.Windows.Forms.Control listControl, int index) { return 0; }
        public static string Format(object expression, string style = "") { return null; }
    }
}
