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
			Label lblProduct = new Label();
			Button btnOK = new Button();
			lblProduct.Location = new System.Drawing.Point(12, 12);
			lblProduct.Size = new System.Drawing.Size(360, 50);
			lblProduct.Text = "License Agreement of " + BelveDor.Classes.BelveDor.T_pPackageName;
			btnOK.Location = new System.Drawing.Point(297, 70);
			btnOK.Text = "&OK";
			btnOK.DialogResult = DialogResult.OK;
			this.Controls.AddRange(new Control[] { lblProduct, btnOK });
			this.AcceptButton = btnOK;
			this.ClientSize = new System.Drawing.Size(384, 105);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "UtlLicenseAgreement";
			this.Text = "License Agreement";
		}
	}
}
