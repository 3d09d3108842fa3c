using System.Windows.Forms;

namespace BelveDor.FormTrn
{
	/// <summary>
	/// Blank Excel File Format: shown only for a licensed copy with the Excel plug-in set in MST_SETUP.
	/// The main window only creates it and shows it as a child.
	/// </summary>
	public class TrnCreateNewExcel : Form
	{
		public TrnCreateNewExcel()
		{
			this.Name = "TrnCreateNewExcel";
		}
	}
}
