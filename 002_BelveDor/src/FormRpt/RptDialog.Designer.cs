using System;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;

using BelveDor.Classes;


namespace BelveDor.FormRpt
{
    public partial class RptDialog : Form
    {
        public void SetRptDialogOptions(J_Reports enmReport, string strFormText)
        {
            try
            {
                //----Updating Controls With Default Values
                mskAsOnDate.Text = dmlService.J_ReturnServerDate();
                mskFromDate.Text = dmlService.J_ReturnServerDate();
                mskToDate.Text = dmlService.J_ReturnServerDate();

                //----Get Last Worked Values
                intLastWorkedFinancialYearID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT ASST_ID FROM TRN_LAST_WORKED")));
                strLastWorkedFinancialYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FA_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = " + intLastWorkedFinancialYearID + ""));
                intLastWorkedCompanyID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_ID FROM TRN_LAST_WORKED")));
                strLastWorkedCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME FROM MST_COMPANY WHERE COMPANY_ID = " + intLastWorkedCompanyID + ""));
                strLastWorkedFormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_LAST_WORKED"));
                strLastWorkedQtr = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM TRN_LAST_WORKED"));
                //-------------------------

                Classes.J_Var.J_pReportEnumIndex = (int)enmReport;
                switch (enmReport)
                {
                    case J_Reports.User:                        
                        lblTitle.Text = strFormText;

                        BtnOK.Select();
                        return;
                    #region Reports
                    case J_Reports.EmloyeeList:



                        break;
                    #endregion
                    #region Master

                    case J_Reports.DeducteeList:
                        lblTitle.Text = strFormText;

                        grpSort.Visible = true;
                        grpSort.Location = new Point(11, 42);
                        grpSort.Height = 80;
                        grpSort.Text = "Select Type";
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "With Address";
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Without Address";
                        rbnSort1.Checked = true;

                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " + 
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, "All") == false) return;

                        cmbCombo1.Select();

                        break;
                    case J_Reports.CompanyList:
                        lblTitle.Text = strFormText;

                        BtnOK.Select();
                        break;
                    case J_Reports.CompanyDetails:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 100;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;

                        lblComboTitle2.Text = "Company";
                        lblComboTitle1.Text = "Group";
                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    #endregion
                    #region Form Report
                    case J_Reports.CertForm16A26Q:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 130;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        lblGridViewTitle.Text = "Deductee List";
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        grdvDescription.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;

                        grpTextBox.Visible = true;
                        grpTextBox.Location = new Point(11, 514);
                        lblTextBoxTitle1.Visible = true;
                        txtTextBox1.Visible = true;
                        lblTextBoxTitle2.Visible = true;
                        txtTextBox2.Visible = true;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";
                        lblComboTitle2.Text = "Company [TAN]";
                        lblComboTitle3.Text = "Quarter";

                        this.dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo3, J_ComboBoxDefaultText.NO);
                        cmbCombo3.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbCombo3.Text = strLastWorkedQtr;

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }


                        cmbCombo1.Select();
                        break;
                    case J_Reports.CertForm16A27Q:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 130;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        lblGridViewTitle.Text = "Deductee List";
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        grdvDescription.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;

                        grpTextBox.Visible = true;
                        grpTextBox.Location = new Point(11, 514);
                        lblTextBoxTitle1.Visible = true;
                        txtTextBox1.Visible = true;
                        lblTextBoxTitle2.Visible = true;
                        txtTextBox2.Visible = true;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";
                        lblComboTitle2.Text = "Company [TAN]";
                        lblComboTitle3.Text = "Quarter";

                        this.dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo3, J_ComboBoxDefaultText.NO);
                        cmbCombo3.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbCombo3.Text = strLastWorkedQtr;

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    case J_Reports.CertForm27D27EQ:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 130;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        lblGridViewTitle.Text = "Deductee List";
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        grdvDescription.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;

                        grpTextBox.Visible = true;
                        grpTextBox.Location = new Point(11, 514);
                        lblTextBoxTitle1.Visible = true;
                        txtTextBox1.Visible = true;
                        lblTextBoxTitle2.Visible = true;
                        txtTextBox2.Visible = true;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";
                        lblComboTitle2.Text = "Company [TAN]";
                        lblComboTitle3.Text = "Quarter";

                        this.dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo3, J_ComboBoxDefaultText.NO);
                        cmbCombo3.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbCombo3.Text = strLastWorkedQtr;

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    #endregion
                    #region Form Report
                    case J_Reports.CertForm1624Q:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(14, 42);
                        grpCombo.Height = 100;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        lblComboTitle2.Text = "Company [TAN]";
                        cmbCombo2.Visible = true;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        lblGridViewTitle.Text = "Employee List";
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        grdvDescription.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;

                        grpTextBox.Visible = true;
                        grpTextBox.Location = new Point(11, 514);
                        lblTextBoxTitle1.Visible = true;
                        txtTextBox1.Visible = true;
                        lblTextBoxTitle2.Visible = true;
                        txtTextBox2.Visible = true;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    case J_Reports.QuarterWiseReportF24Q:
                        lblTitle.Text = strFormText;
                        Classes.BelveDor.T_pFormNo = "24Q";

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 130;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        grpSort.Visible = true;
                        grpSort.Location = new Point(327, 42);
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "Company Info";
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Challan";
                        rbnSort3.Visible = true;
                        rbnSort3.Text = "Employee";
                        rbnSort4.Visible = true;
                        rbnSort4.Text = "Salary Details";

                        grpSort.Text = "Options";
                        grpSort.Height = 130;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";
                        lblComboTitle2.Text = "Company";
                        lblComboTitle3.Text = "Quarter";

                        this.dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo3, J_ComboBoxDefaultText.NO);
                        cmbCombo3.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbCombo3.Text = strLastWorkedQtr;

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    case J_Reports.QuarterWiseReportF26Q:
                        lblTitle.Text = strFormText;
                        Classes.BelveDor.T_pFormNo = "26Q";

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 130;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        grpSort.Visible = true;
                        grpSort.Location = new Point(327, 42);
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "Company Info";
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Challan";
                        rbnSort3.Visible = true;
                        rbnSort3.Text = "Deductee";

                        grpSort.Text = "Options";
                        grpSort.Height = 130;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";
                        lblComboTitle2.Text = "Company";
                        lblComboTitle3.Text = "Quarter";

                        this.dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo3, J_ComboBoxDefaultText.NO);
                        cmbCombo3.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbCombo3.Text = strLastWorkedQtr;

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    case J_Reports.QuarterWiseReportF27Q:
                        lblTitle.Text = strFormText;
                        Classes.BelveDor.T_pFormNo = "27Q";

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 130;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        grpSort.Visible = true;
                        grpSort.Location = new Point(327, 42);
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "Company Info";
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Challan";
                        rbnSort3.Visible = true;
                        rbnSort3.Text = "Deductee";

                        grpSort.Text = "Options";
                        grpSort.Height = 130;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";
                        lblComboTitle2.Text = "Company";
                        lblComboTitle3.Text = "Quarter";

                        this.dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo3, J_ComboBoxDefaultText.NO);
                        cmbCombo3.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbCombo3.Text = strLastWorkedQtr;

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    case J_Reports.QuarterWiseReportF27EQ:
                        lblTitle.Text = strFormText;
                        Classes.BelveDor.T_pFormNo = "27EQ";

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 130;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        grpSort.Visible = true;
                        grpSort.Location = new Point(327, 42);
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "Company Info";
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Challan";
                        rbnSort3.Visible = true;
                        rbnSort3.Text = "Deductee";

                        grpSort.Text = "Options";
                        grpSort.Height = 130;
                        grpTextBox.Text = "Print Option";
                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.TopRight;

                        lblTextBoxTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle1.Width = 153;
                        lblTextBoxTitle1.Text = "Place : ";
                        txtTextBox1.Location = new Point(200, 19);

                        lblTextBoxTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lblTextBoxTitle2.Width = 153;
                        lblTextBoxTitle2.Text = "Date of Issue : ";
                        txtTextBox2.Location = new Point(200, 46);

                        lblComboTitle1.Text = "Group";
                        lblComboTitle2.Text = "Company";
                        lblComboTitle3.Text = "Quarter";

                        this.dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo3, J_ComboBoxDefaultText.NO);
                        cmbCombo3.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbCombo3.Text = strLastWorkedQtr;

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME  " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, J_ComboBoxSelectedIndex.YES) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        cmbCombo1.Select();
                        break;
                    #endregion
                    #region Form Report
                    case J_Reports.PartyEmployeeWiseDetail:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(292, 41);
                        grpCombo.Height = 129;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        grpFromToDate.Visible = true;
                        grpFromToDate.Text = "Date range should be of same FA Year";
                        grpFromToDate.Font = new Font(grpFromToDate.Font, FontStyle.Bold);

                        strSQL = "SELECT " + cmnService.J_SQLDBFormat("START_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                                 " AS START_DATE FROM   MST_ASSESSMENT WHERE  FA_YEAR ='" + (Classes.BelveDor.T_pFinancialYear ?? "").Replace("'", "''") + "' ";
                        mskFromDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        strSQL = "SELECT " + cmnService.J_SQLDBFormat("END_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                                 " AS END_DATE FROM   MST_ASSESSMENT WHERE  FA_YEAR ='" + (Classes.BelveDor.T_pFinancialYear ?? "").Replace("'", "''") + "' ";
                        if (dtService.J_ConvertToIntYYYYMMDD(mskToDate.Text) > dtService.J_ConvertToIntYYYYMMDD(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
                            mskToDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        grpSort.Height = 71;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        lblGridViewTitle.Text = "Deductee List";
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;

                        lblComboTitle1.Text = "Group";

                        strSQL = " SELECT GROUP_ID, " +
                                 "        GROUP_NAME " +
                                 " FROM   MST_GROUP " +
                                 " ORDER BY GROUP_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;

                        if (cmbCombo1.Items.Count > 1)
                        {
                            cmbCombo1.SelectedIndex = 1;
                            cmbCombo2.SelectedIndex = Math.Max(0, cmbCombo2.FindStringExact(strLastWorkedCompanyName));
                        }

                        lblComboTitle2.Text = "Company";
                        lblComboTitle3.Text = "Form No.";
                        dmlService.J_PopulateComboBox(new string[] { "24Q", "26Q", "27Q", "27EQ" }, ref cmbCombo3);

                        grpSort.Text = "Sort Order";
                        rbnSort1.Text = "Date wise";
                        rbnSort2.Text = "Section wise";

                        cmbCombo1.Select();
                        break;
                    case J_Reports.PartyEmployeeWiseSummary:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;

                        grpCheckBox.Visible = true;
                        grpCheckBox.Location = new Point(605, 42);
                        chkBox1.Visible = true;
                        chkBox2.Visible = true;
                        chkBox3.Visible = true;


                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        grpSort.Height = 99;

                        grpSort1.Visible = true;
                        grpSort1.Location = new Point(350, 42);
                        rbnSort1_1.Visible = true;
                        rbnSort1_2.Visible = true;
                        grpSort1.Height = 71;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        lblGridViewTitle.Text = "Deductee List";
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;


                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2) == false) return;
                        cmbCombo2.Text = strLastWorkedFinancialYear;

                        lblComboTitle3.Text = "From";
                        lblComboTitle4.Text = "To";

                        grpCheckBox.Text = "Form No.";
                        chkBox1.Text = "26Q";
                        chkBox2.Text = "27Q";
                        chkBox3.Text = "27EQ";
                        grpSort.Text = "Summary Type";
                        rbnSort1.Text = "Monthly";
                        rbnSort2.Text = "Quarterly";
                        rbnSort3.Text = "Annual";
                        rbnSort3.Checked = true;

                        grpSort1.Text = "Select Party/Employee";
                        rbnSort1_1.Text = "Party";
                        rbnSort1_2.Text = "Employee";

                        cmbCombo1.Select();
                        break;
                    case J_Reports.ChallanReport:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        rbnSort4.Visible = true;
                        grpSort.Height = 121;


                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;

                        grpCheckedListBox1.Location = new Point(350, 42);
                        grpCheckedListBox1.Width = 137;
                        grpCheckedListBox1.Height = 121;
                        clbListBox1.Width = 115;
                        clbListBox1.Height = 79;
                        grpCheckedListBox1.Visible = true;
                        clbListBox1.Visible = true;

                        grpCheckedListBox2.Location = new Point(500, 42);
                        grpCheckedListBox2.Width = 137;
                        grpCheckedListBox2.Height = 121;
                        clbListBox2.Width = 115;
                        clbListBox2.Height = 79;
                        grpCheckedListBox2.Visible = true;
                        clbListBox2.Visible = true;



                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2) == false) return;
                        cmbCombo2.Text = strLastWorkedFinancialYear;

                        lblComboTitle3.Text = "Challan Type";

                        this.dmlService.J_PopulateComboBox(new string[] { "All","Bank Challan", "Book Entry", "NIL Challan"}, ref cmbCombo3, 1);

                        grpSort.Text = "SORT ORDER";
                        rbnSort1.Text = "Date";
                        rbnSort2.Text = "Form No.";
                        rbnSort3.Text = "Quarter";
                        rbnSort4.Text = "Section";
                        rbnSort1.Checked = true;

                        grpCheckedListBox1.Text = "Select Form";
                        this.clbListBox1.Items.Add("24Q");
                        this.clbListBox1.Items.Add("26Q");
                        this.clbListBox1.Items.Add("27Q");
                        this.clbListBox1.Items.Add("27EQ");


                        grpCheckedListBox2.Text = "Select Qtr";
                        this.clbListBox2.Items.Add("Q1");
                        this.clbListBox2.Items.Add("Q2");
                        this.clbListBox2.Items.Add("Q3");
                        this.clbListBox2.Items.Add("Q4");


                        cmbCombo1.Select();
                        break;
                    case J_Reports.ChallanWiseQueryReport:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 140;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;

                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        rbnSort4.Visible = true;
                        grpSort.Height = 121;


                        plnDetails.Visible = true;
                        plnDetails.Width = 497;
                        lblGridViewTitle.Text = "Section Select";
                        lblGridViewTitle.Visible = true;
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;

                        grpCheckedListBox1.Location = new Point(350, 42);
                        grpCheckedListBox1.Width = 137;
                        grpCheckedListBox1.Height = 121;
                        clbListBox1.Width = 115;
                        clbListBox1.Height = 79;
                        grpCheckedListBox1.Visible = true;
                        clbListBox1.Visible = true;

                        grpCheckedListBox2.Location = new Point(500, 42);
                        grpCheckedListBox2.Width = 137;
                        grpCheckedListBox2.Height = 121;
                        clbListBox2.Width = 115;
                        clbListBox2.Height = 79;
                        grpCheckedListBox2.Visible = true;
                        clbListBox2.Visible = true;



                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2) == false) return;
                        cmbCombo2.Text = strLastWorkedFinancialYear;

                        lblComboTitle3.Text = "Challan Type";
                        this.dmlService.J_PopulateComboBox(new string[] { "All", "Bank Challan", "Book Entry", "NIL Challan" }, ref cmbCombo3, 1);

                        grpSort.Text = "SORT ORDER";
                        grpSort.Location = new Point(650,42);
                        grpSort.Width = 110;
                        rbnSort1.Text = "Date";
                        rbnSort2.Text = "Form No.";
                        rbnSort3.Text = "Quarter";
                        rbnSort4.Text = "Section";
                        rbnSort1.Checked = true;

                        grpCheckedListBox1.Text = "Select Form";
                        this.clbListBox1.Items.Add("24Q");
                        this.clbListBox1.Items.Add("26Q");
                        this.clbListBox1.Items.Add("27Q");
                        this.clbListBox1.Items.Add("27EQ");


                        grpCheckedListBox2.Text = "Select Qtr";
                        this.clbListBox2.Items.Add("Q1");
                        this.clbListBox2.Items.Add("Q2");
                        this.clbListBox2.Items.Add("Q3");
                        this.clbListBox2.Items.Add("Q4");

                        grpComparisonBox.Visible = true;
                        grpComparisonBox.Location = new Point(530, 210);
                        grpComparisonBox.Height = 95;
                        grpComparisonBox.Text = "Create Filter";

                        lblComparisonBoxTitle1.Text = "BSR Code/24G Receipt No";
                        lblComparisonBoxTitle1.Visible = true;
                        cmbComparisonCombo1.Visible = true;
                        this.cmbComparisonCombo1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;

                        lblComparisonBoxTitle2.Text = "Challan Total Amount";
                        lblComparisonBoxTitle2.Visible = true;
                        cmbComparisonCombo2.Visible = true;
                        this.cmbComparisonCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                        txtComparisonTextBox2.Visible = true;
                        txtComparisonTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        txtComparisonTextBox2.Enabled = false;
                        txtComparisonTextBox2.TabStop = false;

                        dmlService.J_PopulateComboBox(new string[] { "ALL", "Equal to", "Greater Than", "Less than" }, ref cmbComparisonCombo2, 1);

                        cmbCombo1.Select();
                        break;
                    case J_Reports.QuarterWiseChallanReport:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;


                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        grpSort.Location = new Point(325, 42);
                        grpSort.Height = 99;




                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2) == false) return;
                        cmbCombo2.Text = strLastWorkedFinancialYear;

                        lblComboTitle3.Text = "Form No.";
                        dmlService.J_PopulateComboBox(new string[] { "24Q", "26Q", "27Q", "27EQ" }, ref cmbCombo3, 1);
                        cmbCombo3.Text = strLastWorkedFormNo;

                        lblComboTitle4.Text = "Quarter";
                        dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo4, 1);
                        cmbCombo4.Text = strLastWorkedQtr;

                        grpSort.Text = "SORT ORDER";
                        rbnSort1.Text = "Date";
                        rbnSort2.Text = "Section";
                        rbnSort3.Text = "As Entered";
                        rbnSort3.Checked = true;

                        cmbCombo1.Select();
                        break;
                    case J_Reports.QuarterWiseDeducteeReport:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;


                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        grpSort.Location = new Point(325, 42);
                        grpSort.Height = 99;


                        
                        lblComboTitle1.Text = "Company [TAN]";
                         strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2) == false) return;
                        cmbCombo2.Text = strLastWorkedFinancialYear;

                        lblComboTitle3.Text = "Form No.";
                        dmlService.J_PopulateComboBox(new string[] { "24Q", "26Q", "27Q", "27EQ" }, ref cmbCombo3, 1);
                        cmbCombo3.Text = strLastWorkedFormNo;

                        lblComboTitle4.Text = "Quarter";
                        dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo4, 1);
                        cmbCombo4.Text = strLastWorkedQtr;

                        grpSort.Text = "SORT ORDER";
                        rbnSort1.Text = "Deductee Name";
                        rbnSort2.Text = "Date";
                        rbnSort3.Text = "As Entered";
                        rbnSort3.Checked = true;

                        cmbCombo1.Select();
                        break;
                    case J_Reports.QuarterWiseReport:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;


                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        grpSort.Location = new Point(325, 42);
                        grpSort.Height = 99;



                        
                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2) == false) return;
                        cmbCombo2.Text = strLastWorkedFinancialYear;
                        
                        lblComboTitle3.Text = "Form No.";
                        dmlService.J_PopulateComboBox(new string[] { "24Q", "26Q", "27Q", "27EQ" }, ref cmbCombo3, 1);
                        cmbCombo3.Text = strLastWorkedFormNo;

                        lblComboTitle4.Text = "Quarter";
                        dmlService.J_PopulateComboBox(new string[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo4, 1);
                        cmbCombo4.Text = strLastWorkedQtr;

                        grpSort.Text = "Select Type";
                        rbnSort1.Text = "Company Info";
                        rbnSort2.Text = "Challan";
                        rbnSort3.Text = "Deductee";
                        rbnSort1.Checked = true;

                        cmbCombo1.Select();
                        break;
                    case J_Reports.DeducteeWiseQueryReport:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(292, 41);
                        grpCombo.Height = 87;
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;

                        grpCheckBox.Visible = true;
                        grpCheckBox.Location = new Point(605, 41);
                        chkBox1.Visible = true;
                        chkBox2.Visible = true;
                        chkBox3.Visible = true;

                        grpFromToDate.Visible = true;
                        grpFromToDate.Text = "Date range should be of same FA Year";
                        grpFromToDate.Font = new Font(grpFromToDate.Font, FontStyle.Bold);

                        strSQL = "SELECT " + cmnService.J_SQLDBFormat("START_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                                 " AS START_DATE FROM   MST_ASSESSMENT WHERE  ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";
                        mskFromDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        strSQL = "SELECT " + cmnService.J_SQLDBFormat("END_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                                 " AS END_DATE FROM   MST_ASSESSMENT WHERE  ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";
                        if (dtService.J_ConvertToIntYYYYMMDD(mskToDate.Text) > dtService.J_ConvertToIntYYYYMMDD(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
                            mskToDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        
                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        grpSort.Height = 71;

                        plnDetails.Visible = true;
                        plnDetails.Location = new Point(10, 138);
                        plnDetails.Width = 719;
                        lblGridViewTitle.Visible = true;
                        lblGridViewTitle.Text = "Deductee List";
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        chkSelectDeselect.Visible = true;
                        label2.Visible = true;
                        txtSearch.Visible = true;


                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "Party / Employee";
                        dmlService.J_PopulateComboBox(new string[] { "Party","Employee"}, ref cmbCombo2);

                        grpCheckBox.Text = "Form No.";
                        chkBox1.Text = "26Q";
                        chkBox2.Text = "27Q";
                        chkBox3.Text = "27EQ";
                        grpSort.Text = "Sort Order";
                        rbnSort1.Text = "Date wise";
                        rbnSort2.Text = "Section wise";


                        grpComparisonBox.Visible = true;
                        grpComparisonBox.Location = new Point(12 ,475);

                        lblComparisonBoxTitle1.Visible= true;
                        cmbComparisonCombo1.Visible = true;
                        txtComparisonTextBox1.Visible = true;
                        lblComparisonBoxTitle2.Visible = true;
                        cmbComparisonCombo2.Visible = true;
                        txtComparisonTextBox2.Visible = true;
                        lblComparisonBoxTitle3.Visible = true;
                        cmbComparisonCombo3.Visible = true;
                        txtComparisonTextBox3.Visible = true;
                        
                        //------------C O M P A R I S I O N     B O X-----------------------------

                         grpComparisonBox.Visible = true;
                        grpComparisonBox.Location = new Point(12, 475);
                        grpComparisonBox.Text = "Comparision Filter";

                       //-------------------------------------------------------------------------
                        lblComparisonBoxTitle1.Text = "Amount Paid";                        
                        cmbComparisonCombo1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                        dmlService.J_PopulateComboBox(new string[] { "ALL", "Equal to", "Greater Than", "Less than" }, ref cmbComparisonCombo1, 1);
                        txtComparisonTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        //-------------------------------------------------------------------------
                        lblComparisonBoxTitle2.Text = "TDS Amount";
                        cmbComparisonCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                        dmlService.J_PopulateComboBox(new string[] { "ALL", "Equal to", "Greater Than", "Less than" }, ref cmbComparisonCombo2, 1);
                        txtComparisonTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        //-------------------------------------------------------------------------
                        lblComparisonBoxTitle3.Text = "Rate";
                        cmbComparisonCombo3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                        dmlService.J_PopulateComboBox(new string[] { "ALL", "Equal to", "Greater Than", "Less than" }, ref cmbComparisonCombo3,1);
                        txtComparisonTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        cmbCombo1.Select();
                        //-------------------------------------------------------------------------
                        break;
                    #endregion
                    #region  User

                    #endregion
                    #region Summary
                    case J_Reports.DeductionsSummary:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle2.Visible = true;
                        cmbCombo2.Visible = true;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;


                        grpCheckedListBox1.Location = new Point(330, 42);
                        grpCheckedListBox1.Width = 137;
                        grpCheckedListBox1.Height = 121;
                        clbListBox1.Width = 115;
                        clbListBox1.Height = 79;
                        grpCheckedListBox1.Visible = true;
                        clbListBox1.Visible = true;



                        grpSort.Visible = true;
                        grpSort.Location = new Point(480, 42);                        
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        grpSort.Height = 99;


                        lblComboTitle1.Text = "Company [TAN]";
                        strSQL = " SELECT COMPANY_ID, " +
                                 "        COMPANY_NAME + ' [' + TAN_NO + ']'  " +
                                 " FROM   MST_COMPANY " +
                                 " ORDER BY COMPANY_NAME ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedCompanyName;

                        lblComboTitle2.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2) == false) return;
                        cmbCombo2.Text = strLastWorkedFinancialYear;

                        lblComboTitle3.Text = "From";
                        lblComboTitle4.Text = "To";



                        grpCheckedListBox1.Text = "Select Form";
                        this.clbListBox1.Items.Add("24Q");
                        this.clbListBox1.Items.Add("26Q");
                        this.clbListBox1.Items.Add("27Q");
                        this.clbListBox1.Items.Add("27EQ");

                        grpSort.Text = "Summary Type";
                        rbnSort1.Text = "Monthly";
                        rbnSort2.Text = "Quarterly";
                        rbnSort3.Text = "Annual";
                        rbnSort3.Checked = true;




                        cmbCombo1.Select();
                        break;
                    case J_Reports.AllDeductionsSummary:
                        lblTitle.Text = strFormText;

                        grpCombo.Visible = true;
                        grpCombo.Location = new Point(11, 42);
                        grpCombo.Height = 60;

                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        rbnSort3.Visible = true;
                        grpSort.Location = new Point(360, 42);
                        grpSort.Height = 99;
                        grpSort.Width = 210;
                        grpSort.Text = "Sort Order";
                        rbnSort1.Text = "Company Name";
                        rbnSort2.Text = "Form No.";
                        rbnSort3.Text = "Quarter";
                        rbnSort1.Checked = true;

                        lblComboTitle1.Visible = true;
                        cmbCombo1.Visible = true;
                        lblComboTitle1.Text = "FA Year";
                        strSQL = " SELECT ASST_ID, " +
                                 "        FA_YEAR " +
                                 " FROM   MST_ASSESSMENT " +
                                 " WHERE  VISIBILITY_FLAG = 0 " +
                                 " ORDER BY ASST_ID DESC ";
                        if (dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1) == false) return;
                        cmbCombo1.Text = strLastWorkedFinancialYear;


                        cmbCombo1.Select();
                        break;
                    case J_Reports.FileGenerationLog:
                        lblTitle.Text = strFormText;

                        grpSort.Visible = true;
                        grpSort.Location = new Point(11, 42);
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        grpSort.Height = 70;
                        grpSort.Text = "SORT ORDER";
                        rbnSort1.Text = "Date";
                        rbnSort2.Text = "Company Name";
                        rbnSort1.Checked = true;


                        break;
                    #endregion
                    #region Correction
                    case J_Reports.CorrectionStatement :
                        lblTitle.Text = strFormText;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        grdvDescription.Visible = true;

                        chkSelectDeselect.Visible = false;
                        label2.Visible = false;
                        txtSearch.Visible = false;
                        plnDetails.Height = 530;
                        grdvDescription.Height = 510;
                        plnDetails.Location = new Point(11, 41);

                        UpdateTotalCorrection();
                       
                        String[,] strValCorrection = new String[8, 7] 
                                                    {{"BATCH_HEADER_ID", "0" ,"","", "", "F", ""},
                                                     {"FA Year", "80" , "S", "", "", "", ""},
                                                     {"Form No", "60" , "S", "", "", "", ""},
                                                     {"Qtr", "60", "", "", "", "", ""},
                                                     {"Company Name", "400" , "", "", "", "", "T"},
                                                     {"TAN No.", "80", "", "", "", "", "T"},
                                                     {"Imported date & Time","100","dd/MM/yyyy", "", "", "", "T"},
                                                     {"Total Corrections.","100","", "Right", "", "", ""}
                                                    };

                        strSQL = @"SELECT COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID,
                                       MST_ASSESSMENT.FA_YEAR         AS FA_YEAR,
                                       COR_HDR_BATCH.FORM_NO          AS FORM_NO,
                                       COR_HDR_BATCH.QTR              AS QTR,
                                       COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME,
                                       COR_TRN_COMPANY.TAN_NO         AS TAN_NO,
                                       COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE,
                                       COR_HDR_BATCH.TOTAL_CORRECTION AS TOTAL_CORRECTION
                                FROM    COR_HDR_BATCH,
                                       MST_ASSESSMENT,
                                       COR_TRN_COMPANY
                                WHERE   COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND
                                    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID
                                ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID";

                        rptService.J_PopulateGridView(grdvDescription, strSQL, strValCorrection, ref cmbSearch, true);
                        break;

                    #endregion

                    #region Correction
                    case J_Reports.CorrectionLog:
                        lblTitle.Text = strFormText;

                        plnDetails.Visible = true;
                        lblGridViewTitle.Visible = true;
                        rbnIncrSearch.Visible = true;
                        rbnEmbddSearch.Visible = true;
                        grdvDescription.Visible = true;

                        chkSelectDeselect.Visible = false;
                        label2.Visible = false;
                        txtSearch.Visible = false;
                        plnDetails.Height = 530;
                        grdvDescription.Height = 510;
                        plnDetails.Location = new Point(11, 41);
                        UpdateTotalCorrection();
                        
                        strValCorrection = new String[8, 7] 
                                                    {{"BATCH_HEADER_ID", "0" ,"","", "", "F", ""},
                                                     {"FA Year", "80" , "S", "", "", "", ""},
                                                     {"Form No", "60" , "S", "", "", "", ""},
                                                     {"Qtr", "60", "", "", "", "", ""},
                                                     {"Company Name", "400" , "", "", "", "", "T"},
                                                     {"TAN No.", "80", "", "", "", "", "T"},
                                                     {"Imported date & Time","100","dd/MM/yyyy", "", "", "", "T"},
                                                     {"Total Corrections.","100","", "Right", "", "", ""}
                                                    };

                        strSQL = @"SELECT COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID,
                                       MST_ASSESSMENT.FA_YEAR         AS FA_YEAR,
                                       COR_HDR_BATCH.FORM_NO          AS FORM_NO,
                                       COR_HDR_BATCH.QTR              AS QTR,
                                       COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME,
                                       COR_TRN_COMPANY.TAN_NO         AS TAN_NO,
                                       COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE,
                                       COR_HDR_BATCH.TOTAL_CORRECTION AS TOTAL_CORRECTION
                                FROM    COR_HDR_BATCH,
                                       MST_ASSESSMENT,
                                       COR_TRN_COMPANY
                                WHERE   COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND
                                    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID
                                ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID";

                        rptService.J_PopulateGridView(grdvDescription, strSQL, strValCorrection, ref cmbSearch, true);
                        break;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
