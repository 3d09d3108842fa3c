using System;
using System.Windows.Forms;

namespace BelveDor.FormUtl
{
	/// <summary>
	/// Help > License Agreement. The files of the product hold no agreement text, so the dialog
	/// names the product only.
	/// </summary>
	public class UtlLicenseAgreement : Form
	{
		public UtlLicenseAgreement()
		{
			UtlAbout.ShowProduct(this, "License Agreement", "License Agreement of " + BelveDor.Classes.BelveDor.T_pPackageName);
		}
	}
}
