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
			UtlAbout.ShowProduct(this, "About", BelveDor.Classes.BelveDor.T_pPackageName + "\n" + (J_Var.frmMain == null ? "" : J_Var.frmMain.Text));
		}

		/// <summary>
		/// Lays out a plain dialog: the given text above an OK button.
		/// </summary>
		internal static void ShowProduct(Form frm, string strTitle, string strText)
		{
			Label lblProduct = new Label();
			Button btnOK = new Button();
			lblProduct.Location = new System.Drawing.Point(12, 12);
			lblProduct.Size = new System.Drawing.Size(360, 50);
			lblProduct.Text = strText;
			btnOK.Location = new System.Drawing.Point(297, 70);
			btnOK.Text = "&OK";
			btnOK.DialogResult = DialogResult.OK;
			frm.Controls.AddRange(new Control[] { lblProduct, btnOK });
			frm.AcceptButton = btnOK;
			frm.ClientSize = new System.Drawing.Size(384, 105);
			frm.FormBorderStyle = FormBorderStyle.FixedDialog;
			frm.MaximizeBox = false;
			frm.MinimizeBox = false;
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.Name = frm.GetType().Name;
			frm.Text = strTitle;
		}
	}
}
