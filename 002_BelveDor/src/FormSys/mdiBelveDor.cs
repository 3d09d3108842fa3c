/*
 * Main MDI window of the application: it loads connection settings and the visible assessment year
 * when it opens, fills the status bar, and sends each menu click to a child form, a report, or a
 * program in the startup folder. Load decodes the server and database names from an XML file into
 * J_Var. It then reads MST_ASSESSMENT into static fields of BelveDor.Classes.BelveDor and picks
 * the title, background and Excel menu items from T_pVersionType. Menu handlers read the same
 * statics: T_pVersionType gates several utilities and reports, and transaction handlers write
 * T_pFormNo before creating their form. Closing is decided by the boolean helper
 * mdiBelveDor_FormClosing, whose blnExit flag stops the closing event from asking twice, while a
 * timer keeps the server date and time current in the status bar.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormMst;
using BelveDor.FormRpt;
using BelveDor.FormTrn;
using BelveDor.FormUtl;
using System.Management;

namespace BelveDor.FormSys
{
	/// <summary>
	/// Static members of BelveDor.Classes.BelveDor carry the loaded year, the form number and the
	/// version type. This class writes the first two and reads the third throughout.
	/// </summary>
	public class mdiBelveDor: Form
	{
		/// <summary>
		/// Used only by Load, where it is opened for the MST_ASSESSMENT query and then closed and
		/// disposed before Load goes on.
		/// </summary>
		IDataReader reader;
		
		/// <summary>
		/// Serves the XML connection file, the SQL queries and the server date and time. The exit,
		/// closing, update and restore paths dispose it before the window goes away.
		/// </summary>
		private DMLService dmlService = new DMLService();
		private CommonService cmnService = new CommonService();
		/// <summary>
		/// This instance is used only for the resolution check and DeleteRegistry in Load;
		/// everything else on this class is reached through its static members.
		/// </summary>
		private BelveDor.Classes.BelveDor TdsMan = new BelveDor.Classes.BelveDor();
		/// <summary>
		/// Prints the group master, company list and employee list reports directly, without
		/// opening a child report form.
		/// </summary>
		private RptDialog rptDialog = new RptDialog();
		
		/// <summary>
		/// Holds the MST_ASSESSMENT query text built in Load.
		/// </summary>
		private string strSQL = string.Empty;
		private string strDatabaseDisplayTextInStatusBar = string.Empty;
		/// <summary>
		/// Set by mdiBelveDor_FormClosing() when exit is allowed. Once it is true, the FormClosing
		/// handler returns at its first line, so the user is not asked a second time.
		/// </summary>
		private bool blnExit = false;
		
		private System.ComponentModel.IContainer components = null;
		private MenuStrip menuStrip;
		private ToolStripMenuItem mnuHelpAbout;
		private ToolStripMenuItem mnuWindows;
		private ToolStripMenuItem mnuCloseAll;
		private ToolStripMenuItem mnuHelp;
		public System.Windows.Forms.ToolTip ToolTipCustom;
		/// <summary>
		/// Starts enabled at 1000 ms from InitializeComponent; tmrWait_Tick raises the interval to
		/// 10000 ms the first time it finds a message to clear.
		/// </summary>
		public System.Windows.Forms.Timer tmrWait;
		public System.Windows.Forms.StatusStrip stbMessage;
		private ToolStripStatusLabel sbText;
		private ToolStripStatusLabel sbServer;
		private ToolStripStatusLabel sbDatabase;
		private ToolStripStatusLabel sbUser;
		private ToolStripProgressBar sbProgressBar;
		private ToolStripStatusLabel sbDate;
		private ToolStripMenuItem mnuExit;
		private ToolStripStatusLabel sbBranchName;
		private ToolStripStatusLabel sbFAYear;
		private ToolStripMenuItem mnuParameters;
		private ToolStripMenuItem mnuPState;
		private ToolStripMenuItem mnuPCategory;
		private ToolStripMenuItem mnuPMinistry;
		private ToolStripSeparator mnuPSep10;
		private ToolStripMenuItem mnuHUserManual;
		private ToolStripSeparator mnuHSep10;
		private ToolStripMenuItem mnuHLicenseAgreement;
		private ToolStripMenuItem mnuMaster;
		private ToolStripMenuItem mnuGroupMaster;
		private ToolStripMenuItem mnuCompanyMaster;
		private ToolStripMenuItem mnuDeducteeMaster;
		private ToolStripMenuItem mnuEmployeeMaster;
		private ToolStripMenuItem mnuReceiptNoMaster;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnuCITDetails;
		private ToolStripMenuItem mnuTransaction;
		private ToolStripMenuItem mnuForm24Q;
		private ToolStripMenuItem mnuForm26Q;
		private ToolStripMenuItem mnuForm27Q;
		private ToolStripMenuItem mnuForm27EQ;
		private ToolStripMenuItem mnuUtilities;
		private ToolStripMenuItem mnuBackupRestore;
		private ToolStripMenuItem mnuViewForms;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem mnuMasterDataImport;
		private ToolStripSeparator mnuTlSepExcel;
		private ToolStripMenuItem mnuBlankExcelFileFormat;
		private ToolStripMenuItem mnuImportDatafromExcelFile;
		private ToolStripMenuItem mnuReports;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem mnuImportDataFromFVUFile;
		private ToolStripMenuItem mnuRForm24Q;
		private ToolStripMenuItem mnuRForm26Q;
		private ToolStripMenuItem mnuRForm27Q;
		private ToolStripMenuItem mnuRForm27EQ;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem mnuRForm24QAdditionalInformation;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem mnuRForm1624Q;
		private ToolStripMenuItem mnuRForm16A26Q;
		private ToolStripMenuItem mnuRForm16A27Q;
		private ToolStripMenuItem mnuRForm27D27EQ;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem mnuRGroupMaster;
		private ToolStripMenuItem mnuRGroupWiseCompanyList;
		private ToolStripMenuItem mnuRGroupWiseCompanyDetails;
		private ToolStripMenuItem mnuRGroupWiseDeducteeList;
		private ToolStripMenuItem mnuRGroupWiseEmployeeList;
		private ToolStripMenuItem mnuRFormGenerationLog;
		private ToolStripMenuItem mnuBackup;
		private ToolStripMenuItem mnuRestore;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem mnuUpdateNow;
		private ToolStripMenuItem mnuDeducteeDetailReport;
		private ToolStripSeparator toolStripSeparator10;
		
		/// <summary>
		/// Only builds the controls; the settings, status bar text and title are filled in by
		/// mdiTDSMAN_Load.
		/// </summary>
		public mdiBelveDor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The steps depend on each other: J_Var names must be read from the XML before the status
		/// bar shows them, and the assessment statics must be loaded before the title and Excel
		/// items are chosen. An early return on a null DataSet or reader leaves the designer
		/// defaults in place: project name as title, no background image, SandyBrown back colour
		/// and Excel items hidden.
		/// </summary>
		public void mdiTDSMAN_Load(object sender, System.EventArgs e)
		{
			// ******************
			// Check the minimum resolution the software needs. 
			// ******************
			
			if (!TdsMan.T_CheckIdealResolution()) 
				cmnService.J_UserMessage("Please increase the screen resolution as the current screen resolution does not match the minimum resolution (1024 * 768) the software needs.\nYou may not be able to view all the components correctly.");
			
			TdsMan.DeleteRegistry();
			
			// Provisional title; it is replaced near the end only when T_pVersionType is 0 or 1.
			this.Text = J_Var.J_pProjectName;
			// A null result ends Load here. The settings are read from Tables[0].Rows[0], so the
			// file needs at least one row; indexing an empty table would throw.
			DataSet ds = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
			
			if(ds == null) return; 
			
			// Column names in the file are stored encoded, so the lookup key is the encoded form
			// of the plain name, and the cell value is decoded back.
			J_Var.J_pServerName = cmnService.J_Decode(ds.Tables[0].Rows[0][cmnService.J_Encode("SERVERNAME")].ToString());

			// For an Access database on a single machine the decoded name is used as is; on a
			// network install it goes through J_ConvertMsAccessDatabasePath with J_Colon.YES. For
			// Access with any other application type, J_pDatabaseName is left unchanged.
			if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) 
			{
				if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_SingleMachine)
					J_Var.J_pDatabaseName = cmnService.J_Decode(ds.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
				else if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_Network)
					J_Var.J_pDatabaseName = cmnService.J_ConvertMsAccessDatabasePath(cmnService.J_Decode(ds.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString()), J_Colon.YES);
			}
			else
				J_Var.J_pDatabaseName = cmnService.J_Decode(ds.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
			
			// Clears the transient message panel that tmrWait_Tick also manages.
			cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "");
			
			// With a login screen, the year panel shows the begin and end dates joined by " - ",
			// and the branch panel shows the code and name separated by two spaces. Without one,
			// both panels are blanked; if neither value matches, they are left as they are.
			if (J_Var.J_pLoginScreen == J_LoginScreen.YES)
			{
				cmnService.J_PanelMessage(J_PanelIndex.e01_FAYear, 	J_Var.J_pFABegDate + " - " + J_Var.J_pFAEndDate);
				cmnService.J_PanelMessage(J_PanelIndex.e02_BranchName, 	J_Var.J_pBranchCode + "  " + J_Var.J_pBranchName);
			}
			else if (J_Var.J_pLoginScreen == J_LoginScreen.NO)
			{
				cmnService.J_PanelMessage(J_PanelIndex.e01_FAYear, 	"");
				cmnService.J_PanelMessage(J_PanelIndex.e02_BranchName, 	"");
			}
			
			// Access shows no server name and leaves the database panel untouched; other database
			// types show both the server and the database name.
			if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
			{
				cmnService.J_PanelMessage(J_PanelIndex.e03_ServerName, "");
			}
			else
			{
				cmnService.J_PanelMessage(J_PanelIndex.e03_ServerName, J_Var.J_pServerName);
				cmnService.J_PanelMessage(J_PanelIndex.e04_Database, J_Var.J_pDatabaseName);
			}
			
			cmnService.J_PanelMessage(J_PanelIndex.e05_UserDisplayName, "");
			
			// The DataSet is no longer needed once the names are in J_Var.
			ds.Dispose();
			
			// Only rows with VISIBILITY_FLAG = 0 are read.
			strSQL = "SELECT ASST_ID, " +
				 "FA_YEAR, " +
				 "ASST_YEAR " +
				 "FROM MST_ASSESSMENT " +
				 "WHERE VISIBILITY_FLAG = 0";
			
			reader = dmlService.J_ExecSqlReturnReader(strSQL);
			
			// On a null reader, Load stops before the title, background, Excel menu items and back
			// colour are set.
			if(reader==null) 
			{
				return;
			}
			
			// Each row overwrites the three statics, so with several visible rows the last one
			// read wins. With no rows they keep their earlier values, which matters because a zero
			// T_pFinancialYearId lets the window close without a prompt. A NULL ASST_ID becomes an
			// empty string, which Convert.ToInt32 rejects with a FormatException.
			while(reader.Read())
			{
				BelveDor.Classes.BelveDor.T_pFinancialYearId = Convert.ToInt32(Convert.ToString(reader["ASST_ID"]));
				BelveDor.Classes.BelveDor.T_pFinancialYear = Convert.ToString(reader["FA_YEAR"]);
				BelveDor.Classes.BelveDor.T_pAsstYear = Convert.ToString(reader["ASST_YEAR"]); 
			}
			// Closed and disposed here because reader is a field and nothing else in the class
			// closes it.
			reader.Close();
			reader.Dispose();
			
			string packageName = "RenleTor :-- [V:1112";
			string packageDate = "20110601";
			
			// The title is packageName, then a one-letter marker, then packageDate, then "]",
			// which closes the bracket opened inside packageName. The marker is "t" for version
			// type 1 and "r" for 0; any other type keeps the project-name title and gets no
			// background image.
			if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
			{
				this.Text = packageName + "t" + packageDate + "]";
				// The image is loaded only if the file exists beside the executable; a missing
				// file leaves the back colour showing.
				if (cmnService.J_IsFileExist(Path.Combine(Application.StartupPath, "BackGround-Trial.JPG"))) this.BackgroundImage = new Bitmap(Path.Combine(Application.StartupPath, "BackGround-Trial.JPG"));
			}
			else if (BelveDor.Classes.BelveDor.T_pVersionType == 0)
			{
				this.Text = packageName + "r" + packageDate + "]";
				if (cmnService.J_IsFileExist(Path.Combine(Application.StartupPath, "BackGround.JPG"))) this.BackgroundImage = new Bitmap(Path.Combine(Application.StartupPath, "BackGround.JPG"));
				
				// Convert.ToString turns a null scalar into an empty string, so a missing
				// MST_SETUP row or a NULL ExcelPlugin hides the items just as any value other than
				// "1" does. For version type 1 this block is skipped, and the items keep the
				// hidden state InitializeComponent gives them.
				string strISExcelPlugInInstalled = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT ExcelPlugin FROM MST_SETUP"));
				
				if (strISExcelPlugInInstalled == "1")
				{
					mnuTlSepExcel.Visible = true;
					mnuBlankExcelFileFormat.Visible = true;
					mnuImportDatafromExcelFile.Visible = true;
				}
				else
				{
					mnuTlSepExcel.Visible = false;
					mnuBlankExcelFileFormat.Visible = false;
					mnuImportDatafromExcelFile.Visible = false;
				}
			}
			
			// Set last, replacing the SandyBrown from InitializeComponent; it is reached only when
			// both the XML file and the assessment query produced results.
			this.BackColor = System.Drawing.Color.GreenYellow;
		}

		private void mdiTDSMAN_Activated(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Handles every close request, including the Close() calls made by the menu handlers. If
		/// blnExit is already true it returns at once and the close goes ahead; otherwise the
		/// helper decides. On Yes the event is left uncancelled, the data service is disposed and
		/// Close() is called; any further closing event then finds blnExit true and does not ask
		/// again. On No the close is cancelled.
		/// </summary>
		private void mdiBelveDor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (blnExit)
				return;
			
			if (this.mdiBelveDor_FormClosing())
			{
				e.Cancel = false;
				dmlService.Dispose();
				this.Close();
				base.Dispose();
			}
			else
				e.Cancel = true;
		}

		/// <summary>
		/// Sets the status bar tooltip to the Access database location, with D as J_pDatabaseName
		/// and F as J_pMsAccessDatabaseName. A single machine shows D\F. A network install shows
		/// S\\D\F, but only when this machine's name matches the server name after trimming and
		/// upper-casing, so on other machines the tooltip is not set here. Non-Access databases get
		/// no tooltip from this handler.
		/// </summary>
		private void stbMessage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_SingleMachine)
                {
                    ToolTipCustom.SetToolTip(stbMessage, J_Var.J_pDatabaseName + "\\" + J_Var.J_pMsAccessDatabaseName);
                }
                else if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_Network) 
                {
                    if (Environment.MachineName.Trim().ToUpper() == J_Var.J_pServerName.Trim().ToUpper())
                    {
                        ToolTipCustom.SetToolTip(stbMessage, J_Var.J_pServerName + "\\\\" + J_Var.J_pDatabaseName + "\\" + J_Var.J_pMsAccessDatabaseName);
                    }
                }
            }
		}
		
		/// <summary>
		/// Each tick first clears any transient message, then writes the server date and time to
		/// the date panel. While the server date comes back empty, the "Connection Failed" text is
		/// rewritten right after being cleared, so it stays visible. The first tick after the
		/// connection recovers clears it.
		/// </summary>
		private void tmrWait_Tick(object sender, EventArgs e)
		{
			// The enum value is cast to an index into stbMessage.Items, so it must match the
			// display panel's position in the order InitializeComponent adds the panels.
			if (stbMessage.Items[(int)J_PanelIndex.e00_DisplayText].Text != "")
			{
				// This is never set back to 1000, so after the first message is cleared the date
				// panel refreshes every ten seconds.
				tmrWait.Interval = 10000;
				cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "");
			}
			
			// The date is fetched again below for the failure check, so each tick makes three
			// service calls.
			cmnService.J_PanelMessage(J_PanelIndex.e07_DateTime, dmlService.J_ReturnServerDate() +  " " + dmlService.J_ReturnServerTime());

            if (dmlService.J_ReturnServerDate() == "")
                cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "Connection Failed .......");
		}
		
		//M A S T E R___ST A R T
        
		private void mnuGroupMaster_Click(object sender, System.EventArgs e)
		{
			// Each master handler creates a fresh form instance and passes it, this window and the
			// caption to J_ShowChildForm.
			cmnService.J_ShowChildForm(new MstGroup(), this, "GROUP MASTER");
		}

		private void mnuCompanyMaster_Click(object sender, System.EventArgs e)
		{
			cmnService.J_ShowChildForm(new MstCompany(), this, "COMPANY MASTER");
		}
		
		private void mnuDeducteeMaster_Click(object sender, EventArgs e)
		{
			cmnService.J_ShowChildForm(new MstDeductee(), this, "DEDUCTEE MASTER");
		}

		private void mnuEmployeeMaster_Click(object sender, System.EventArgs e)
		{
			cmnService.J_ShowChildForm(new MstEmployee(), this, "EMPLOYEE MASTER");
		}
		
		private void mnuReceiptNoMaster_Click(object sender, System.EventArgs e)
		{
			cmnService.J_ShowChildForm(new MstReceiptNoMaster(), this, "RECEIPT NO. MASTER");
		}
		
		private void mnuCITDetails_Click(object sender, System.EventArgs e)
		{
			cmnService.J_ShowChildForm(new MstCITDetails(), this, "CIT (TDS) MASTER");
		}
		//M A S T E R___ED	
	
		//T R A N S A C T I O N___ST A R T 
		private void mnuForm24Q_Click(object sender, System.EventArgs e)
		{
			// The form number is kept in a static field before the transaction form is
			// created; Form 24Q has its own form, 26Q, 27Q and 27EQ share TrnForm26Q1. The window
			// title repeats the form number.
			BelveDor.Classes.BelveDor.T_pFormNo = "24Q";
			cmnService.J_ShowChildForm(new TrnForm24Q(), this, "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo);
		}
		
		private void mnuForm26Q_Click(object sender, System.EventArgs e)
		{
			// T_pFormNo is static, so the value written last stays in effect until another
			// transaction handler changes it.
			BelveDor.Classes.BelveDor.T_pFormNo = "26Q";
			cmnService.J_ShowChildForm(new TrnForm26Q1(), this, "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo);
		}

		private void mnuForm27Q_Click(object sender, System.EventArgs e)
		{
			BelveDor.Classes.BelveDor.T_pFormNo = "27Q";
			cmnService.J_ShowChildForm(new TrnForm26Q1(), this, "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo);
		}

		private void mnuForm27EQ_Click(object sender, System.EventArgs e)
		{
			BelveDor.Classes.BelveDor.T_pFormNo = "27EQ";
			cmnService.J_ShowChildForm(new TrnForm26Q1(), this, "Form No. " + BelveDor.Classes.BelveDor.T_pFormNo);
		}
		//T R A N S A C T I O N___E N D 
		
		//U T I L I T I E S___ST A R T 
		
            private void mnuUCalculator_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;

                if (System.IO.File.Exists(Application.StartupPath + "/calc.exe"))
                    System.Diagnostics.Process.Start(Application.StartupPath + "/calc.exe");                
            }


            private void mnuUTBackup_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                {
                }
            }
            
            private void mnuImportFromFVU_Click(object sender, EventArgs e)
            {
                // Version type 1 is refused with T_pVersionTypeMessage before the window check;
                // the same gate guards Excel import and both correction reports.
                if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
                {
                    cmnService.J_UserMessage(BelveDor.Classes.BelveDor.T_pVersionTypeMessage);
                    return;
                }

                if (!this.CheckMdiChildren())
                    return;

                cmnService.J_ShowChildForm(new TrnFVUImport(), this, "Import from FVU");
            }

            private void mnuImportDatafromExcelFile_Click(object sender, System.EventArgs e)
            {
                if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
                {
                    cmnService.J_UserMessage(BelveDor.Classes.BelveDor.T_pVersionTypeMessage);
                    return;
                }

                if (!this.CheckMdiChildren())
                    return;

                cmnService.J_ShowChildForm(new TrnExcelImport(), this, "Import from Excel file");
            }

            private void mnuImportFromConsolidatedStatement_Click(object sender, System.EventArgs e)
            {
                
            }

            private void mnuQuickLinks_Click(object sender, System.EventArgs e)
            {
                if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
                {
                    cmnService.J_UserMessage(BelveDor.Classes.BelveDor.T_pVersionTypeMessage);
                    return;
                }

                if (!this.CheckMdiChildren())
                    return;
            }
		
            private void mnuUTRestore_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;

                
                if (cmnService.J_UserMessage("It is recommended to take a BACKUP before Restore. \n Proceed?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (File.Exists(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pRestoreApplication))
                    {
                        // The database service is disposed, and the form closed, before the
                        // restore program starts. That program is launched only when its file
                        // exists in the startup folder; otherwise nothing happens after the user
                        // answers Yes. As in Update Now, the id is reset so the close asks nothing.
                        this.dmlService.Dispose();
                        BelveDor.Classes.BelveDor.T_pFinancialYearId = 0;
                        this.Close();
                        this.Dispose();
                        System.Diagnostics.Process.Start(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pRestoreApplication);
                    }
                }
            }
            
            private void mnuUpdateNow_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;

                // Version type 2 is refused outright. Of the remaining types, only 0 and 1 have an
                // updater to launch, so for any other value a Yes answer does nothing.
                if (BelveDor.Classes.BelveDor.T_pVersionType == 2)
                {
                    cmnService.J_UserMessage("Not available in this version");
                    return;
                }

                if (cmnService.J_UserMessage("For updating of " + BelveDor.Classes.BelveDor.T_pPackageName + " software, the application will be closed and the update application will check for new updates\n" +
                    " and accordingly will synchronise " + BelveDor.Classes.BelveDor.T_pPackageName + " to the latest version.\n\n" + 
                    " Do you want to proceed?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
                    {
                        // If the updater file is missing from the startup folder, nothing happens
                        // after Yes: the window stays open and the service is not disposed.
                        if (File.Exists(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pTrialUpdateApplication))
                        {
                            this.dmlService.Dispose();
                            // The id is reset to 0 before Close() is called.
                            // mdiBelveDor_FormClosing then sees no loaded year and lets the window
                            // close without asking.
                            BelveDor.Classes.BelveDor.T_pFinancialYearId = 0;
                            this.Close();
                            this.Dispose();
                            System.Diagnostics.Process.Start(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pTrialUpdateApplication);
                        }
                    }
                    else if (BelveDor.Classes.BelveDor.T_pVersionType == 0)
                    {
                        // Version type 0 follows the same sequence, launching
                        // T_pLicensedUpdateApplication instead.
                        if (File.Exists(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pLicensedUpdateApplication))
                        {
                            this.dmlService.Dispose();
                            BelveDor.Classes.BelveDor.T_pFinancialYearId = 0;
                            this.Close();
                            this.Dispose();
                            System.Diagnostics.Process.Start(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pLicensedUpdateApplication);
                        }
                    }
                }
            }

            private void mnuBackup_Click(object sender, EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;

                // Backup runs inside the SysBackup child form and, unlike Restore, does not close
                // this window.
                cmnService.J_ShowChildForm(new SysBackup(), this, "Backup");
            }
            
            
            private void mnuRestore_Click(object sender, EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;

                // Mirrors mnuUTRestore_Click step for step, so a change to one should be made in
                // both.
                if (cmnService.J_UserMessage("It is recommended to take a BACKUP before Restore. \n Proceed?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (File.Exists(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pRestoreApplication))
                    {
                        this.dmlService.Dispose();
                        BelveDor.Classes.BelveDor.T_pFinancialYearId = 0;
                        this.Close();
                        this.Dispose();
                        System.Diagnostics.Process.Start(Application.StartupPath + "/" + BelveDor.Classes.BelveDor.T_pRestoreApplication);
                    }
                }
            }

            private void mnuMasterDataImport_Click(object sender, System.EventArgs e)
            {
                // Only a No answer returns here, since the dialog offers just Yes and No.
                if (cmnService.J_UserMessage("Through this option, one will be able to transfer the master information - such as Deductors, Deductees & Employees information from the previous versions of RenleTor software.\n\nImport of Master data will be permitted only in the fresh database where no master records have been created. Before proceeding, it is advisable to take a backup through the 'Backup' option.\n\nProceed ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;

                // The scalar is the GROUP_ID of the first row returned; any value above zero means
                // master data exists, and the import is refused. An empty MST_GROUP gives a null
                // scalar, which Convert.ToString turns into an empty string before
                // J_ReturnInt32Value reads it.
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT GROUP_ID FROM MST_GROUP"))) > 0)
                {
                    cmnService.J_UserMessage("Master data cannot be imported as already master data exists in the data file.\nThe import through this option is only permissible for the newly installed initialized data file.");
                    return;
                }

                // Shown as a separate window centred on the screen rather than through
                // J_ShowChildForm; no MdiParent is set, so it is not an MDI child of this window.
                TrnImportMaster frm = new TrnImportMaster();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show();
            }

            private void mnuBlankExcelFileFormat_Click(object sender, EventArgs e)
            {
                // The menu item is reachable only after Load has made the Excel items visible.
                cmnService.J_ShowChildForm(new TrnCreateNewExcel(), this, "Create Blank Excel sheet");
            }
            //U T I L I T I E S___ED 
            
            
            //R E P O R T S___ST A R T 
            private void mnuRForm16A26Q_Click(object sender, System.EventArgs e)
            {
                // Report handlers pass J_Var.frmMain rather than this as the parent, with a
                // J_Reports value choosing the report and the last argument giving the caption.
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CertForm16A26Q, "Form No. 16A [26Q]");
            }

            /// <summary>
            /// Wired to the Form 16A [27Q] menu item, whose field is mnuRForm16A27Q.
            /// </summary>
            private void mnuRCForm16A27Q_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CertForm16A27Q, "Form No. 16A [27Q]");
            }
            
            /// <summary>
            /// Wired to the Form 27D [27EQ] menu item, whose field is mnuRForm27D27EQ.
            /// </summary>
            private void mnuRCForm27D27EQ_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CertForm27D27EQ, "Form No. 27D [27EQ]");
            }

            private void mnuRForm24Q_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.QuarterWiseReportF24Q, "Form No. 24Q");
            }

            private void mnuRForm26Q_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.QuarterWiseReportF26Q, "Form No. 26Q");
            }

            private void mnuRForm27Q_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.QuarterWiseReportF27Q, "Form No. 27Q");
            }

            private void mnuRForm27EQ_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.QuarterWiseReportF27EQ, "Form No. 27EQ");
            }

            /// <summary>
            /// This handler and the company list and employee list handlers go straight to
            /// rptDialog instead of a child report form.
            /// </summary>
            private void mnuRGroupMaster_Click(object sender, System.EventArgs e)
            {
                rptDialog.PrintGroupMaster();
            }

            private void mnuRGroupWiseCompanyList_Click(object sender, System.EventArgs e)
            {
                rptDialog.PrintCompanyList();
            }

            private void mnuRGroupWiseCompanyDetails_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CompanyDetails, "Company Details");
            }

            /// <summary>
            /// Opens the same J_Reports.DeducteeList as mnuDeducteeList_Click; only the menu path
            /// differs.
            /// </summary>
            private void mnuRGroupWiseDeducteeList_Click(object sender, System.EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.DeducteeList, "Deductee List");
            }

            private void mnuRGroupWiseEmployeeList_Click(object sender, System.EventArgs e)
            {
                rptDialog.PrintEmployeeList();
            }

            /// <summary>
            /// The Deductee Detail Report menu item is wired to this handler, which opens
            /// J_Reports.PartyEmployeeWiseDetail.
            /// </summary>
            private void mnuRPDetailed_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.PartyEmployeeWiseDetail, "Party / Employee Wise Detail");
            }

            private void mnuRPSummary_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.PartyEmployeeWiseSummary, "Party / Employee Wise Summary");
            }

            private void mnuRChallanReport_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ChallanReport, "Challan Report");
            }

            private void mnuRQChallanReport_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.QuarterWiseChallanReport, "Quarter wise Challan Report");
            }

            private void mnuRQDeducteeReport_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.QuarterWiseDeducteeReport, "Quarter wise Deductee Report");
            }

            private void mnuChallanQueryReport_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.ChallanWiseQueryReport, "Challan wise Query Report");
            }

            private void mnuDeductionsSummary_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.DeductionsSummary, "Deductions Summary");
            }

            private void mnuRQuarterWiseReport_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.QuarterWiseReport, "Quarter wise Report");
            }

            private void mnuDeducteeQueryReport_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.DeducteeWiseQueryReport, "Deductee Wise Query Report");
            }

            private void mnuAllDeductionSummary_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.AllDeductionsSummary, "All Deductors Summary");
            }

            private void mnuEmployeeList_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.EmloyeeList, "Employee List");
            }

            private void mnuDeducteeList_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.DeducteeList, "Deductee List");
            }

            private void mnuCompanyList_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                {
                    return;
                }
            }

            private void mnuCompanyDetails_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CompanyDetails, "Company Details");
            }

            /// <summary>
            /// Wired to the Form Generation Log menu item.
            /// </summary>
            private void mnuFileGenerationLog_Click(object sender, System.EventArgs e)
            {
                if (!this.CheckMdiChildren())
                    return;
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.FileGenerationLog, "File Generation Log");
            }

            private void mnuRForm1624Q_Click(object sender, EventArgs e)
            {
                cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CertForm1624Q, "Form No. 16 [24Q]");
            }

            /// <summary>
            /// Version type 1 only sees T_pVersionTypeMessage; other types pass the window check
            /// and open the report.
            /// </summary>
            private void mnuRCorrectionStatement_Click(object sender, EventArgs e)
            {
                if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
                    cmnService.J_UserMessage(BelveDor.Classes.BelveDor.T_pVersionTypeMessage);
                else
                {
                    if (!this.CheckMdiChildren()) 
                        return;
                    cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CorrectionStatement, "Correction Statement");
                }
            }

            private void mnuRCorrectionLog_Click(object sender, System.EventArgs e)
            {
                if (BelveDor.Classes.BelveDor.T_pVersionType == 1)
                    cmnService.J_UserMessage(BelveDor.Classes.BelveDor.T_pVersionTypeMessage);
                else
                {
                    if (!this.CheckMdiChildren()) 
                        return;
                    cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.CorrectionLog, "Correction Log");
                }
            }
            //R E P O R T S___E N D 
            
            //H E L P___S T A R T 
            private void mnuHelpAbout_Click(object sender, System.EventArgs e)
            {
                // About and License Agreement open modally and block the main window until they
                // are closed.
                UtlAbout frm = new UtlAbout();
                frm.ShowDialog();
            }
            
            private void mnuHLicenseAgreement_Click(object sender, System.EventArgs e)
            {
                UtlLicenseAgreement frm = new UtlLicenseAgreement();
                frm.ShowDialog();
            }

            /// <summary>
            /// Closes every MDI child except one whose Name is "MstQuickLinks", which stays open.
            /// </summary>
            private void mnuCloseAll_Click(object sender, System.EventArgs e)
            {
                foreach(Form frm in this.MdiChildren)
                {
                    if(frm.Name != "MstQuickLinks") 
                        frm.Close();
                }
            }
            //H E L P___E N D 



        
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // The helper asks first. On Yes it has already set blnExit, so the FormClosing raised
            // by Close() returns without a second prompt; on No nothing happens.
            if (this.mdiBelveDor_FormClosing())
            {
                dmlService.Dispose();
                this.Close();
                base.Dispose();
            }
        }
        

        #region mdiTDSMAN_FormClosingEvent
        /// <summary>
        /// Decides whether the application may exit. It asks the user only when a financial year
        /// has been loaded (T_pFinancialYearId is non-zero). With an id of 0 it returns true
        /// without a prompt, so the closing handler lets the close proceed.
        /// </summary>
        private bool mdiBelveDor_FormClosing()
        {
            if (BelveDor.Classes.BelveDor.T_pFinancialYearId != 0)
            {
                if (cmnService.J_UserMessage("Want to exit from " + BelveDor.Classes.BelveDor.T_pPackageName + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    blnExit = true;
                    return true;
                }
                else
                {
                    // blnExit is reset so that a later close request asks again.
                    blnExit = false;
                    return false;
                }
            }
            else
            {
                blnExit = true;
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Opens UserManual.htm from the startup folder through the shell; if the file is missing,
        /// nothing happens.
        /// </summary>
        private void mnuHUserManual_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "UserManual.htm"))) 
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "UserManual.htm"));
        }

        private bool CheckMdiChildren()
        {
            Form frm = new Form();

            foreach (Form frmChild in this.MdiChildren)
            {
                if (frmChild.Name == "MstQuickLinks")
                { }
                else if (frmChild.GetType() != frm.GetType())
                { }
            }
            
            return true;
        }

        /// <summary>
        /// Disposes the designer container, which holds the tooltip and the timer, and then the
        /// form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It adds eight top menus, and the eight status panels in the order
        /// the J_PanelIndex casts depend on; it starts tmrWait at 1000 ms and wires Load,
        /// FormClosing and Activated. Several items start hidden: the three Excel entries, View
        /// Forms, Form 24 Additional Information with its separator, and the Parameters and Windows
        /// menus. Of these, only the Excel entries are made visible again, by Load. The SandyBrown
        /// back colour set here is replaced in Load when Load runs to the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiBelveDor));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeducteeMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmployeeMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReceiptNoMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCITDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForm24Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForm26Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForm27Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForm27EQ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackupRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewForms = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMasterDataImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTlSepExcel = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBlankExcelFileFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportDatafromExcelFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportDataFromFVUFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpdateNow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRForm24Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRForm26Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRForm27Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRForm27EQ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRForm24QAdditionalInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRForm1624Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRForm16A26Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRForm16A27Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRForm27D27EQ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeducteeDetailReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRGroupMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRGroupWiseCompanyList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRGroupWiseCompanyDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRGroupWiseDeducteeList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRGroupWiseEmployeeList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRFormGenerationLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPState = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPSep10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPMinistry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHUserManual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHSep10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHLicenseAgreement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTipCustom = new System.Windows.Forms.ToolTip(this.components);
            this.tmrWait = new System.Windows.Forms.Timer(this.components);
            this.stbMessage = new System.Windows.Forms.StatusStrip();
            this.sbText = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbFAYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbBranchName = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.sbDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.stbMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMaster,
            this.mnuTransaction,
            this.mnuUtilities,
            this.mnuReports,
            this.mnuParameters,
            this.mnuWindows,
            this.mnuHelp,
            this.mnuExit});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.mnuWindows;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1028, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // mnuMaster
            // 
            this.mnuMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupMaster,
            this.mnuCompanyMaster,
            this.mnuDeducteeMaster,
            this.mnuEmployeeMaster,
            this.toolStripSeparator8,
            this.mnuReceiptNoMaster,
            this.toolStripSeparator1,
            this.mnuCITDetails});
            this.mnuMaster.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuMaster.Name = "mnuMaster";
            this.mnuMaster.Size = new System.Drawing.Size(52, 20);
            this.mnuMaster.Text = "Master";
            // 
            // mnuGroupMaster
            // 
            this.mnuGroupMaster.Name = "mnuGroupMaster";
            this.mnuGroupMaster.Size = new System.Drawing.Size(173, 22);
            this.mnuGroupMaster.Text = "Group Master";
            this.mnuGroupMaster.Click += new System.EventHandler(this.mnuGroupMaster_Click);
            // 
            // mnuCompanyMaster
            // 
            this.mnuCompanyMaster.Name = "mnuCompanyMaster";
            this.mnuCompanyMaster.Size = new System.Drawing.Size(173, 22);
            this.mnuCompanyMaster.Text = "Company Master";
            this.mnuCompanyMaster.Click += new System.EventHandler(this.mnuCompanyMaster_Click);
            // 
            // mnuDeducteeMaster
            // 
            this.mnuDeducteeMaster.Name = "mnuDeducteeMaster";
            this.mnuDeducteeMaster.Size = new System.Drawing.Size(173, 22);
            this.mnuDeducteeMaster.Text = "Deductee Master";
            this.mnuDeducteeMaster.Click += new System.EventHandler(this.mnuDeducteeMaster_Click);
            // 
            // mnuEmployeeMaster
            // 
            this.mnuEmployeeMaster.Name = "mnuEmployeeMaster";
            this.mnuEmployeeMaster.Size = new System.Drawing.Size(173, 22);
            this.mnuEmployeeMaster.Text = "Employee Master";
            this.mnuEmployeeMaster.Click += new System.EventHandler(this.mnuEmployeeMaster_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuReceiptNoMaster
            // 
            this.mnuReceiptNoMaster.Name = "mnuReceiptNoMaster";
            this.mnuReceiptNoMaster.Size = new System.Drawing.Size(173, 22);
            this.mnuReceiptNoMaster.Text = "Receipt No. Master";
            this.mnuReceiptNoMaster.Click += new System.EventHandler(this.mnuReceiptNoMaster_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuCITDetails
            // 
            this.mnuCITDetails.Name = "mnuCITDetails";
            this.mnuCITDetails.Size = new System.Drawing.Size(173, 22);
            this.mnuCITDetails.Text = "CIT Details";
            this.mnuCITDetails.Click += new System.EventHandler(this.mnuCITDetails_Click);
            // 
            // mnuTransaction
            // 
            this.mnuTransaction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuForm24Q,
            this.mnuForm26Q,
            this.mnuForm27Q,
            this.mnuForm27EQ});
            this.mnuTransaction.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuTransaction.Name = "mnuTransaction";
            this.mnuTransaction.Size = new System.Drawing.Size(76, 20);
            this.mnuTransaction.Text = "Transaction";
            // 
            // mnuForm24Q
            // 
            this.mnuForm24Q.Name = "mnuForm24Q";
            this.mnuForm24Q.Size = new System.Drawing.Size(135, 22);
            this.mnuForm24Q.Text = "Form 24Q";
            this.mnuForm24Q.Click += new System.EventHandler(this.mnuForm24Q_Click);
            // 
            // mnuForm26Q
            // 
            this.mnuForm26Q.Name = "mnuForm26Q";
            this.mnuForm26Q.Size = new System.Drawing.Size(135, 22);
            this.mnuForm26Q.Text = "Form 26Q";
            this.mnuForm26Q.Click += new System.EventHandler(this.mnuForm26Q_Click);
            // 
            // mnuForm27Q
            // 
            this.mnuForm27Q.Name = "mnuForm27Q";
            this.mnuForm27Q.Size = new System.Drawing.Size(135, 22);
            this.mnuForm27Q.Text = "Form 27Q";
            this.mnuForm27Q.Click += new System.EventHandler(this.mnuForm27Q_Click);
            // 
            // mnuForm27EQ
            // 
            this.mnuForm27EQ.Name = "mnuForm27EQ";
            this.mnuForm27EQ.Size = new System.Drawing.Size(135, 22);
            this.mnuForm27EQ.Text = "Form 27EQ";
            this.mnuForm27EQ.Click += new System.EventHandler(this.mnuForm27EQ_Click);
            // 
            // mnuUtilities
            // 
            this.mnuUtilities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBackupRestore,
            this.mnuViewForms,
            this.toolStripSeparator2,
            this.mnuMasterDataImport,
            this.mnuTlSepExcel,
            this.mnuBlankExcelFileFormat,
            this.mnuImportDatafromExcelFile,
            this.toolStripSeparator4,
            this.mnuImportDataFromFVUFile,
            this.toolStripSeparator9,
            this.mnuUpdateNow});
            this.mnuUtilities.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuUtilities.Name = "mnuUtilities";
            this.mnuUtilities.Size = new System.Drawing.Size(52, 20);
            this.mnuUtilities.Text = "Utilities";
            // 
            // mnuBackupRestore
            // 
            this.mnuBackupRestore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBackup,
            this.mnuRestore});
            this.mnuBackupRestore.Name = "mnuBackupRestore";
            this.mnuBackupRestore.Size = new System.Drawing.Size(209, 22);
            this.mnuBackupRestore.Text = "Backup && Restore";
            // 
            // mnuBackup
            // 
            this.mnuBackup.Name = "mnuBackup";
            this.mnuBackup.Size = new System.Drawing.Size(120, 22);
            this.mnuBackup.Text = "Backup";
            this.mnuBackup.Click += new System.EventHandler(this.mnuBackup_Click);
            // 
            // mnuRestore
            // 
            this.mnuRestore.Name = "mnuRestore";
            this.mnuRestore.Size = new System.Drawing.Size(120, 22);
            this.mnuRestore.Text = "Restore";
            this.mnuRestore.Click += new System.EventHandler(this.mnuRestore_Click);
            // 
            // mnuViewForms
            // 
            this.mnuViewForms.Name = "mnuViewForms";
            this.mnuViewForms.Size = new System.Drawing.Size(209, 22);
            this.mnuViewForms.Text = "View Forms";
            this.mnuViewForms.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(206, 6);
            // 
            // mnuMasterDataImport
            // 
            this.mnuMasterDataImport.Name = "mnuMasterDataImport";
            this.mnuMasterDataImport.Size = new System.Drawing.Size(209, 22);
            this.mnuMasterDataImport.Text = "Master Data Import";
            this.mnuMasterDataImport.Click += new System.EventHandler(this.mnuMasterDataImport_Click);
            // 
            // mnuTlSepExcel
            // 
            this.mnuTlSepExcel.Name = "mnuTlSepExcel";
            this.mnuTlSepExcel.Size = new System.Drawing.Size(206, 6);
            this.mnuTlSepExcel.Visible = false;
            // 
            // mnuBlankExcelFileFormat
            // 
            this.mnuBlankExcelFileFormat.Name = "mnuBlankExcelFileFormat";
            this.mnuBlankExcelFileFormat.Size = new System.Drawing.Size(209, 22);
            this.mnuBlankExcelFileFormat.Text = "Blank Excel File Format";
            this.mnuBlankExcelFileFormat.Visible = false;
            this.mnuBlankExcelFileFormat.Click += new System.EventHandler(this.mnuBlankExcelFileFormat_Click);
            // 
            // mnuImportDatafromExcelFile
            // 
            this.mnuImportDatafromExcelFile.Name = "mnuImportDatafromExcelFile";
            this.mnuImportDatafromExcelFile.Size = new System.Drawing.Size(209, 22);
            this.mnuImportDatafromExcelFile.Text = "Import Data from Excel File";
            this.mnuImportDatafromExcelFile.Visible = false;
            this.mnuImportDatafromExcelFile.Click += new System.EventHandler(this.mnuImportDatafromExcelFile_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(206, 6);
            // 
            // mnuImportDataFromFVUFile
            // 
            this.mnuImportDataFromFVUFile.Name = "mnuImportDataFromFVUFile";
            this.mnuImportDataFromFVUFile.Size = new System.Drawing.Size(209, 22);
            this.mnuImportDataFromFVUFile.Text = "Import Data from FVU file";
            this.mnuImportDataFromFVUFile.Click += new System.EventHandler(this.mnuImportFromFVU_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(206, 6);
            // 
            // mnuUpdateNow
            // 
            this.mnuUpdateNow.Name = "mnuUpdateNow";
            this.mnuUpdateNow.Size = new System.Drawing.Size(209, 22);
            this.mnuUpdateNow.Text = "Update now";
            this.mnuUpdateNow.Click += new System.EventHandler(this.mnuUpdateNow_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRForm24Q,
            this.mnuRForm26Q,
            this.mnuRForm27Q,
            this.mnuRForm27EQ,
            this.toolStripSeparator5,
            this.mnuRForm24QAdditionalInformation,
            this.toolStripSeparator6,
            this.mnuRForm1624Q,
            this.mnuRForm16A26Q,
            this.mnuRForm16A27Q,
            this.mnuRForm27D27EQ,
            this.toolStripSeparator7,
            this.mnuDeducteeDetailReport,
            this.toolStripSeparator10,
            this.mnuRGroupMaster,
            this.mnuRGroupWiseCompanyList,
            this.mnuRGroupWiseCompanyDetails,
            this.mnuRGroupWiseDeducteeList,
            this.mnuRGroupWiseEmployeeList,
            this.mnuRFormGenerationLog});
            this.mnuReports.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(57, 20);
            this.mnuReports.Text = "Reports";
            // 
            // mnuRForm24Q
            // 
            this.mnuRForm24Q.Name = "mnuRForm24Q";
            this.mnuRForm24Q.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm24Q.Text = "Form 24Q";
            this.mnuRForm24Q.Click += new System.EventHandler(this.mnuRForm24Q_Click);
            // 
            // mnuRForm26Q
            // 
            this.mnuRForm26Q.Name = "mnuRForm26Q";
            this.mnuRForm26Q.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm26Q.Text = "Form 26Q";
            this.mnuRForm26Q.Click += new System.EventHandler(this.mnuRForm26Q_Click);
            // 
            // mnuRForm27Q
            // 
            this.mnuRForm27Q.Name = "mnuRForm27Q";
            this.mnuRForm27Q.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm27Q.Text = "Form 27Q";
            this.mnuRForm27Q.Click += new System.EventHandler(this.mnuRForm27Q_Click);
            // 
            // mnuRForm27EQ
            // 
            this.mnuRForm27EQ.Name = "mnuRForm27EQ";
            this.mnuRForm27EQ.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm27EQ.Text = "Form 27EQ";
            this.mnuRForm27EQ.Click += new System.EventHandler(this.mnuRForm27EQ_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(224, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // mnuRForm24QAdditionalInformation
            // 
            this.mnuRForm24QAdditionalInformation.Name = "mnuRForm24QAdditionalInformation";
            this.mnuRForm24QAdditionalInformation.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm24QAdditionalInformation.Text = "Form 24 Additional Information";
            this.mnuRForm24QAdditionalInformation.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuRForm1624Q
            // 
            this.mnuRForm1624Q.Name = "mnuRForm1624Q";
            this.mnuRForm1624Q.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm1624Q.Text = "Form 16 [24Q]";
            this.mnuRForm1624Q.Click += new System.EventHandler(this.mnuRForm1624Q_Click);
            // 
            // mnuRForm16A26Q
            // 
            this.mnuRForm16A26Q.Name = "mnuRForm16A26Q";
            this.mnuRForm16A26Q.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm16A26Q.Text = "Form 16A [26Q]";
            this.mnuRForm16A26Q.Click += new System.EventHandler(this.mnuRForm16A26Q_Click);
            // 
            // mnuRForm16A27Q
            // 
            this.mnuRForm16A27Q.Name = "mnuRForm16A27Q";
            this.mnuRForm16A27Q.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm16A27Q.Text = "Form 16A [27Q]";
            this.mnuRForm16A27Q.Click += new System.EventHandler(this.mnuRCForm16A27Q_Click);
            // 
            // mnuRForm27D27EQ
            // 
            this.mnuRForm27D27EQ.Name = "mnuRForm27D27EQ";
            this.mnuRForm27D27EQ.Size = new System.Drawing.Size(227, 22);
            this.mnuRForm27D27EQ.Text = "Form 27D [27EQ]";
            this.mnuRForm27D27EQ.Click += new System.EventHandler(this.mnuRCForm27D27EQ_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuDeducteeDetailReport
            // 
            this.mnuDeducteeDetailReport.Name = "mnuDeducteeDetailReport";
            this.mnuDeducteeDetailReport.Size = new System.Drawing.Size(227, 22);
            this.mnuDeducteeDetailReport.Text = "Deductee Detail Report";
            this.mnuDeducteeDetailReport.Click += new System.EventHandler(this.mnuRPDetailed_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuRGroupMaster
            // 
            this.mnuRGroupMaster.Name = "mnuRGroupMaster";
            this.mnuRGroupMaster.Size = new System.Drawing.Size(227, 22);
            this.mnuRGroupMaster.Text = "Group Master";
            this.mnuRGroupMaster.Click += new System.EventHandler(this.mnuRGroupMaster_Click);
            // 
            // mnuRGroupWiseCompanyList
            // 
            this.mnuRGroupWiseCompanyList.Name = "mnuRGroupWiseCompanyList";
            this.mnuRGroupWiseCompanyList.Size = new System.Drawing.Size(227, 22);
            this.mnuRGroupWiseCompanyList.Text = "Group-wise Company List";
            this.mnuRGroupWiseCompanyList.Click += new System.EventHandler(this.mnuRGroupWiseCompanyList_Click);
            // 
            // mnuRGroupWiseCompanyDetails
            // 
            this.mnuRGroupWiseCompanyDetails.Name = "mnuRGroupWiseCompanyDetails";
            this.mnuRGroupWiseCompanyDetails.Size = new System.Drawing.Size(227, 22);
            this.mnuRGroupWiseCompanyDetails.Text = "Group-wise Company Details";
            this.mnuRGroupWiseCompanyDetails.Click += new System.EventHandler(this.mnuRGroupWiseCompanyDetails_Click);
            // 
            // mnuRGroupWiseDeducteeList
            // 
            this.mnuRGroupWiseDeducteeList.Name = "mnuRGroupWiseDeducteeList";
            this.mnuRGroupWiseDeducteeList.Size = new System.Drawing.Size(227, 22);
            this.mnuRGroupWiseDeducteeList.Text = "Group-wise Deductee List";
            this.mnuRGroupWiseDeducteeList.Click += new System.EventHandler(this.mnuRGroupWiseDeducteeList_Click);
            // 
            // mnuRGroupWiseEmployeeList
            // 
            this.mnuRGroupWiseEmployeeList.Name = "mnuRGroupWiseEmployeeList";
            this.mnuRGroupWiseEmployeeList.Size = new System.Drawing.Size(227, 22);
            this.mnuRGroupWiseEmployeeList.Text = "Group-wise Employee List";
            this.mnuRGroupWiseEmployeeList.Click += new System.EventHandler(this.mnuRGroupWiseEmployeeList_Click);
            // 
            // mnuRFormGenerationLog
            // 
            this.mnuRFormGenerationLog.Name = "mnuRFormGenerationLog";
            this.mnuRFormGenerationLog.Size = new System.Drawing.Size(227, 22);
            this.mnuRFormGenerationLog.Text = "Form Generation Log";
            this.mnuRFormGenerationLog.Click += new System.EventHandler(this.mnuFileGenerationLog_Click);
            // 
            // mnuParameters
            // 
            this.mnuParameters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPState,
            this.mnuPSep10,
            this.mnuPCategory,
            this.mnuPMinistry});
            this.mnuParameters.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuParameters.Name = "mnuParameters";
            this.mnuParameters.Size = new System.Drawing.Size(74, 20);
            this.mnuParameters.Text = "&Parameters";
            this.mnuParameters.Visible = false;
            // 
            // mnuPState
            // 
            this.mnuPState.Name = "mnuPState";
            this.mnuPState.Size = new System.Drawing.Size(126, 22);
            this.mnuPState.Text = "&State";
            // 
            // mnuPSep10
            // 
            this.mnuPSep10.Name = "mnuPSep10";
            this.mnuPSep10.Size = new System.Drawing.Size(123, 6);
            // 
            // mnuPCategory
            // 
            this.mnuPCategory.Name = "mnuPCategory";
            this.mnuPCategory.Size = new System.Drawing.Size(126, 22);
            this.mnuPCategory.Text = "Category";
            // 
            // mnuPMinistry
            // 
            this.mnuPMinistry.Name = "mnuPMinistry";
            this.mnuPMinistry.Size = new System.Drawing.Size(126, 22);
            this.mnuPMinistry.Text = "Ministry";
            // 
            // mnuWindows
            // 
            this.mnuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCloseAll});
            this.mnuWindows.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuWindows.Name = "mnuWindows";
            this.mnuWindows.ShortcutKeyDisplayString = "Test - 1";
            this.mnuWindows.Size = new System.Drawing.Size(65, 20);
            this.mnuWindows.Text = "&Windows";
            this.mnuWindows.Visible = false;
            // 
            // mnuCloseAll
            // 
            this.mnuCloseAll.Name = "mnuCloseAll";
            this.mnuCloseAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.mnuCloseAll.Size = new System.Drawing.Size(179, 22);
            this.mnuCloseAll.Text = "C&lose All";
            this.mnuCloseAll.Click += new System.EventHandler(this.mnuCloseAll_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHUserManual,
            this.mnuHSep10,
            this.mnuHelpAbout,
            this.mnuHLicenseAgreement});
            this.mnuHelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHUserManual
            // 
            this.mnuHUserManual.Name = "mnuHUserManual";
            this.mnuHUserManual.Size = new System.Drawing.Size(176, 22);
            this.mnuHUserManual.Text = "User Manual";
            this.mnuHUserManual.Click += new System.EventHandler(this.mnuHUserManual_Click);
            // 
            // mnuHSep10
            // 
            this.mnuHSep10.Name = "mnuHSep10";
            this.mnuHSep10.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(176, 22);
            this.mnuHelpAbout.Text = "&About RenleTor";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuHLicenseAgreement
            // 
            this.mnuHLicenseAgreement.Name = "mnuHLicenseAgreement";
            this.mnuHLicenseAgreement.Size = new System.Drawing.Size(176, 22);
            this.mnuHLicenseAgreement.Text = "License Agreement";
            this.mnuHLicenseAgreement.Click += new System.EventHandler(this.mnuHLicenseAgreement_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(36, 20);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // tmrWait
            // 
            this.tmrWait.Enabled = true;
            this.tmrWait.Interval = 1000;
            this.tmrWait.Tick += new System.EventHandler(this.tmrWait_Tick);
            // 
            // stbMessage
            // 
            this.stbMessage.BackColor = System.Drawing.Color.Gray;
            this.stbMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbText,
            this.sbFAYear,
            this.sbBranchName,
            this.sbServer,
            this.sbDatabase,
            this.sbUser,
            this.sbProgressBar,
            this.sbDate});
            this.stbMessage.Location = new System.Drawing.Point(0, 531);
            this.stbMessage.Name = "stbMessage";
            this.stbMessage.Size = new System.Drawing.Size(1028, 22);
            this.stbMessage.TabIndex = 6;
            this.stbMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stbMessage_MouseMove);
            // 
            // sbText
            // 
            this.sbText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right; 
            this.sbText.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbText.Font = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold);
            this.sbText.ForeColor = System.Drawing.Color.Gold;
            this.sbText.Name = "sbText";
            this.sbText.Size = new System.Drawing.Size(887, 17);
            this.sbText.Spring = true;
            this.sbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbFAYear
            // 
            this.sbFAYear.BackColor = System.Drawing.Color.Transparent;
            this.sbFAYear.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right; 
            this.sbFAYear.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbFAYear.Font = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold);
            this.sbFAYear.ForeColor = System.Drawing.Color.Cyan;
            this.sbFAYear.Name = "sbFAYear";
            this.sbFAYear.Size = new System.Drawing.Size(4, 17);
            this.sbFAYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbBranchName
            // 
            this.sbBranchName.BackColor = System.Drawing.Color.Transparent;
            this.sbBranchName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right; 
            this.sbBranchName.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbBranchName.Font = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold);
            this.sbBranchName.ForeColor = System.Drawing.Color.Lime;
            this.sbBranchName.Name = "sbBranchName";
            this.sbBranchName.Size = new System.Drawing.Size(4, 17);
            this.sbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbServer
            // 
            this.sbServer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right; 
            this.sbServer.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbServer.Font = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbServer.ForeColor = System.Drawing.Color.Cyan;
            this.sbServer.Name = "sbServer";
            this.sbServer.Size = new System.Drawing.Size(4, 17);
            this.sbServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbDatabase
            // 
            this.sbDatabase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right; 
            this.sbDatabase.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDatabase.Font = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold);
            this.sbDatabase.ForeColor = System.Drawing.Color.Cyan;
            this.sbDatabase.Name = "sbDatabase";
            this.sbDatabase.Size = new System.Drawing.Size(4, 17);
            this.sbDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbUser
            // 
            this.sbUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right; 
            this.sbUser.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbUser.Font = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold);
            this.sbUser.ForeColor = System.Drawing.Color.Cyan;
            this.sbUser.Name = "sbUser";
            this.sbUser.Size = new System.Drawing.Size(4, 17);
            // 
            // sbProgressBar
            // 
            this.sbProgressBar.ForeColor = System.Drawing.Color.Cyan;
            this.sbProgressBar.Name = "sbProgressBar";
            this.sbProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // sbDate
            // 
            this.sbDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left; 
            this.sbDate.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDate.Font = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold);
            this.sbDate.ForeColor = System.Drawing.Color.Cyan;
            this.sbDate.Name = "sbDate";
            this.sbDate.Size = new System.Drawing.Size(4, 17);
            // 
            // mdiBelveDor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SandyBrown;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1028, 553);
            this.Controls.Add(this.stbMessage);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "mdiBelveDor";
            this.Text = "RenleTor";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.mdiTDSMAN_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiBelveDor_FormClosing);
            this.Load += new System.EventHandler(this.mdiTDSMAN_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.stbMessage.ResumeLayout(false);
            this.stbMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
