// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.FormMst
{
    public class MstCITDetails : global::System.Windows.Forms.Form
    {
    }
    public class MstCompany : global::System.Windows.Forms.Form
    {
    }
    public class MstDeductee : global::System.Windows.Forms.Form
    {
    }
    public class MstEmployee : global::System.Windows.Forms.Form
    {
    }
    public class MstGroup : global::System.Windows.Forms.Form
    {
    }
    public class MstReceiptNoMaster : global::System.Windows.Forms.Form
    {
    }
}
