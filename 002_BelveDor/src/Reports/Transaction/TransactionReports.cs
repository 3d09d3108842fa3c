/*
 * Sets, for each transaction layout, which named text objects sit in which of the five sections (0
 * to 4). Every constructor adds the title first, and the viewer prints objects in the order they
 * were added, so the call order is the order of its "name: text" lines.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BelveDor.Reports.Transaction
{
    // The transaction reports. Each gets its title through J_PreviewReport ("txtReportTitle",
    // section 1); RptDialog writes the other text objects into section 2 or 3, as each layout
    // places them.

    public class crEmployeeWiseDetail : ReportClass
    {
        public crEmployeeWiseDetail()
        {
            AddTextObjects(1, "txtReportTitle");
            // crPartyEmployeeWiseDetail declares the same date pair, so a caller can fill both
            // reports the same way.
            AddTextObjects(2, "txtFromDate", "txtToDate");
        }
    }

    public class crPartyEmployeeWiseDetail : ReportClass
    {
        public crPartyEmployeeWiseDetail()
        {
            AddTextObjects(1, "txtReportTitle");
            AddTextObjects(2, "txtFromDate", "txtToDate");
        }
    }

    public class crForm27A : ReportClass
    {
        // Form 27A and Form 27B hold the same objects.
        internal static readonly string[] FooterNames = { "txtFrom", "txtTo", "txtNoOfAnnextures", "txtOtherInformation", "txtTotalTax", "txtNoOfDeducteeRecords", "txtTotalTDS", "txtTaxDeposited" };

        public crForm27A()
        {
            AddTextObjects(1, "txtReportTitle");
            // FooterNames is shared with crForm27B, so a name added to it reaches both forms. The
            // section index must stay within 0 to 4, or the Sections indexer throws.
            AddTextObjects(3, FooterNames);
        }
    }

    public class crForm27B : ReportClass
    {
        public crForm27B()
        {
            AddTextObjects(1, "txtReportTitle");
            AddTextObjects(3, crForm27A.FooterNames);
        }
    }

    public class crFileGenerationLog : ReportClass
    {
        public crFileGenerationLog()
        {
            AddTextObjects(1, "txtReportTitle");
            AddTextObjects(2, "txtFAYear");
        }
    }

    public class crQuarterWiseCompanyDetails : ReportClass
    {
        public crQuarterWiseCompanyDetails()
        {
            AddTextObjects(1, "txtReportTitle");
            AddTextObjects(2, "txtFromToDate");
            // Here txtFAYear sits in section 3, while crFileGenerationLog and crSalaryDetails hold
            // it in section 2, so a lookup through a single section must use that report's index.
            AddTextObjects(3, "txtNoOfChallan", "txtTotalTax", "txtNoOfDeducteeRecords", "txtTotalTDS_TCS", "txtTaxDeposited", "txtFAYear");
        }
    }

    public class crQuarterWiseChallanReport : ReportClass
    {
        public crQuarterWiseChallanReport()
        {
            AddTextObjects(1, "txtReportTitle");
            AddTextObjects(2, "txtFromToDate");
        }
    }

    public class crQuarterWiseDeducteeReport : ReportClass
    {
        public crQuarterWiseDeducteeReport()
        {
            AddTextObjects(1, "txtReportTitle");
            AddTextObjects(2, "txtFromToDate");
        }
    }

    public class crSalaryDetails : ReportClass
    {
        public crSalaryDetails()
        {
            AddTextObjects(1, "txtReportTitle");
            AddTextObjects(2, "txtFAYear");
        }
    }
}
