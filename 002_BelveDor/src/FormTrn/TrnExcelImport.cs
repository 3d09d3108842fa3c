using System.Windows.Forms;

namespace BelveDor.FormTrn
{
	/// <summary>
	/// Import from Excel file: opened only by a licensed copy (the trial check of the main window stands before it).
	/// The main window only creates it and shows it as a child.
	/// </summary>
	public class TrnExcelImport : Form
	{
		public TrnExcelImport()
		{
			this.Name = "TrnExcelImport";
		}
	}
}
