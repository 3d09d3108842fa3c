using CrystalDecisions.CrystalReports.Engine;

namespace BelveDor.Reports.Certificates
{
    // The certificates. RptDialog writes the quarter dates, place, date and signatory into the
    // text objects of section 2 and fills each sub-report before the preview.

    public class crCertForm16A26Q : ReportClass
    {
        // The three Form 16A / 27D layouts hold the same objects and sub-reports.
        internal static readonly string[] TextObjectNames = { "txtStartDate", "txtEndDate", "txtPlace", "txtDate", "txtDesignation", "txtFullName" };
        internal static readonly string[] SubreportNames = { "crSubRptSummaryOfPayment", "crSubRptChlnDetails", "crSubRptBookEntry", "crSubRptAnnextureSummaryOfPayment", "crSubRptChallanEntry" };

        public crCertForm16A26Q()
        {
            AddTextObjects(2, TextObjectNames);
            AddSubreports(SubreportNames);
        }
    }

    public class crCertForm16A27Q : ReportClass
    {
        public crCertForm16A27Q()
        {
            AddTextObjects(2, crCertForm16A26Q.TextObjectNames);
            AddSubreports(crCertForm16A26Q.SubreportNames);
        }
    }

    public class crCertForm27D27EQ : ReportClass
    {
        public crCertForm27D27EQ()
        {
            AddTextObjects(2, crCertForm16A26Q.TextObjectNames);
            AddSubreports(crCertForm16A26Q.SubreportNames);
        }
    }

    public class crCertForm1624Q : ReportClass
    {
        public crCertForm1624Q()
        {
            AddTextObjects(2, "txtPlace", "txtDate");
            AddSubreports("crSubRptDeductedSummary", "crSubRptSalaryDetails", "crSubRptAnnextureA", "crSubRptAnnextureB");
        }
    }
}
