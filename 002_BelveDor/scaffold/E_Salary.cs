// TEMPORARY SCAFFOLD (throwaway signatures from shared/signatures.cs.txt) so that the build compiles while
// the real code is written. Each owner deletes the entries it implements; no scaffold file may remain.
#pragma warning disable
namespace BelveDor.FormTrn
{
    public partial class TrnAdditionalSalaryInformation
    {
        private void InitializeComponent() { }
    }
    public class TrnForm24QSalaryDetails : global::System.Windows.Forms.Form
    {
    }
}
