// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.FormSys
{
    public class SysBackup : global::System.Windows.Forms.Form
    {
    }
}
namespace BelveDor.FormTrn
{
    public class TrnCreateNewExcel : global::System.Windows.Forms.Form
    {
    }
    public class TrnExcelImport : global::System.Windows.Forms.Form
    {
    }
    public class TrnFVUImport : global::System.Windows.Forms.Form
    {
    }
}
namespace BelveDor.FormUtl
{
    public class UtlAbout : global::System.Windows.Forms.Form
    {
    }
    public class UtlLicenseAgreement : global::System.Windows.Forms.Form
    {
    }
}
