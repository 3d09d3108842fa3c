using System;
using System.Windows.Forms;
using BelveDor.Classes;

namespace BelveDor.FormUtl
{
	/// <summary>
	/// Help > About: the product name with the version and date that the main window's title holds.
	/// </summary>
	public class UtlAbout : Form
	{
		public UtlAbout()
		{
			Label lblProduct = new Label();
			Button btnOK = new Button();
			lblProduct.Location = new System.Drawing.Point(12, 12);
			lblProduct.Size = new System.Drawing.Size(360, 50);
			lblProduct.Text = BelveDor.Classes.BelveDor.T_pPackageName + "\n" + (J_Var.frmMain == null ? "" : J_Var.frmMain.Text);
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
			this.Name = "UtlAbout";
			this.Text = "About";
		}
	}
}
