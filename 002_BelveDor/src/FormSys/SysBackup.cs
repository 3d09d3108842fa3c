/*
 * Copies the program's data file into a folder the user picks, under a name stamped with today's
 * date. Browse fills the folder box from the folder dialog. Backup first checks that the box names
 * an existing folder. It then builds the source path below the program's own folder and the dated
 * target name, copies the file, and reports either the new path or the error message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BelveDor.Classes;

namespace BelveDor.FormSys
{
	/// <summary>
	/// Utilities > Backup: copies the data file into a folder the user picks, under a name that
	/// carries the date.
	/// </summary>
	public class SysBackup : Form
	{
		private CommonService cmnService = new CommonService();

		private Label lblFolder;
		private TextBox txtBackupFolder;
		private Button btnBrowse;
		private Button btnBackup;
		private Button btnClose;

		public SysBackup()
		{
			InitializeComponent();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			string strFolder = cmnService.J_OpenFolderDialog();
			// A cancelled dialog returns null or empty, which leaves the box as it was.
			if (strFolder != null && strFolder != "")
				txtBackupFolder.Text = strFolder;
		}

		/// <summary>
		/// The data file is copied as BelveDor_yyyyMMdd.db.
		/// </summary>
		private void btnBackup_Click(object sender, EventArgs e)
		{
			if (txtBackupFolder.Text.Trim() == "" || !Directory.Exists(txtBackupFolder.Text.Trim()))
			{
				cmnService.J_UserMessage("Select an existing folder for the backup");
				btnBrowse.Select();
				return;
			}

			string strDataFile = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, J_Var.J_pDatabaseName), J_Var.J_pMsAccessDatabaseName);
			// The stamp goes between the file's name and its extension, so a data file d.db
			// becomes d_yyyyMMdd.db in the chosen folder.
			string strBackupFile = Path.Combine(txtBackupFolder.Text.Trim(), Path.GetFileNameWithoutExtension(J_Var.J_pMsAccessDatabaseName) + "_" + DateTime.Now.ToString("yyyyMMdd") + Path.GetExtension(J_Var.J_pMsAccessDatabaseName));

			try
			{
				// Overwrite is on, so a second backup taken on the same day replaces the first.
				File.Copy(strDataFile, strBackupFile, true);
				cmnService.J_UserMessage("Backup taken in " + strBackupFile);
			}
			catch (Exception objError)
			{
				cmnService.J_UserMessage(objError.Message);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lblFolder = new Label();
			this.txtBackupFolder = new TextBox();
			this.btnBrowse = new Button();
			this.btnBackup = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.lblFolder.Location = new System.Drawing.Point(12, 18);
			this.lblFolder.Size = new System.Drawing.Size(90, 20);
			this.lblFolder.Text = "Backup folder";
			this.txtBackupFolder.Location = new System.Drawing.Point(105, 15);
			this.txtBackupFolder.Size = new System.Drawing.Size(300, 20);
			this.btnBrowse.Location = new System.Drawing.Point(410, 13);
			this.btnBrowse.Size = new System.Drawing.Size(30, 23);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.btnBackup.Location = new System.Drawing.Point(280, 50);
			this.btnBackup.Size = new System.Drawing.Size(75, 23);
			this.btnBackup.Text = "&Backup";
			this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
			this.btnClose.Location = new System.Drawing.Point(365, 50);
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.ClientSize = new System.Drawing.Size(455, 85);
			this.Controls.AddRange(new Control[] { this.lblFolder, this.txtBackupFolder, this.btnBrowse, this.btnBackup, this.btnClose });
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "SysBackup";
			this.Text = "Backup";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
