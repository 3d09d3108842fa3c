/*
 * Six master-list layouts, each declaring only txtReportTitle in section 1 and no sub-reports, so
 * a name lookup finds the title and OpenSubreport on any of them throws ArgumentException.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BelveDor.Reports.MasterListing
{
    // The master lists. Each one gets its title through J_PreviewReport ("txtReportTitle",
    // section 1) and its rows from the query given there.

    public class crGroupMaster : ReportClass
    {
        /// <summary>
        /// Without this call, a lookup of txtReportTitle by name returns null, because the
        /// ReportObjects indexer yields null for an unknown name.
        /// </summary>
        public crGroupMaster() { AddTextObjects(1, "txtReportTitle"); }
    }

    public class crCompanyList : ReportClass
    {
        public crCompanyList() { AddTextObjects(1, "txtReportTitle"); }
    }

    public class crCompanyDetails : ReportClass
    {
        public crCompanyDetails() { AddTextObjects(1, "txtReportTitle"); }
    }

    public class crCompanyWiseDeducteeListWithAddress : ReportClass
    {
        public crCompanyWiseDeducteeListWithAddress() { AddTextObjects(1, "txtReportTitle"); }
    }

    public class crCompanyWiseDeducteeListWithoutAddress : ReportClass
    {
        public crCompanyWiseDeducteeListWithoutAddress() { AddTextObjects(1, "txtReportTitle"); }
    }

    public class crCompanyWiseEmployeeList : ReportClass
    {
        public crCompanyWiseEmployeeList() { AddTextObjects(1, "txtReportTitle"); }
    }
}
