/*
 * Reacts to edits in a shared report-options dialog and checks its inputs before a report runs.
 * Most handlers switch on the static J_Var.J_pReportEnumIndex, so the same control event does
 * different things for each report, and many of them rebuild the selectable grid through
 * LOADgrdvDescription for the active report. Other handlers show, hide, relabel and resize combo
 * and radio groups so that the options match the choices already made. Key-press handlers turn
 * Enter into Tab, and some also filter keystrokes through a character validator. ValidateFields
 * receives the report explicitly and stops at the first failed rule: it shows a message, moves
 * focus to the offending control and returns false.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using JAYA.VB;
using BelveDor.Classes;
using System.Diagnostics;

namespace BelveDor.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        //Declaration of ComboBoxes

        private System.Windows.Forms.ComboBox cmbCombo1;

        //End of Declaration
        #region "ComboBox Events"

        private void cmbCombo2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The char converts to its UTF-16 code, and 13 is the carriage return that Enter
            // produces. Sending Tab moves focus to the next control in tab order. The key press
            // itself is not marked handled, so the combo still receives it.
            Int32 KeyAscii = Convert.ToInt32(e.KeyChar);
            if (KeyAscii == 13) SendKeys.Send("{tab}");
        }


        /// <summary>
        /// SelectedItem is null whenever no list entry is selected, for example when typed text
        /// matches no item or the box is blank. Either case shows the message, with the text
        /// appended, and pulls focus back to the combo so the user returns to fix the value.
        /// </summary>
        private void cmbCombo2_Leave(object sender, EventArgs e)
        {
            object oSelList = cmbCombo2.SelectedItem;
            if (oSelList == null)
            { //Not in the list
                cmnService.J_UserMessage("Data does not exist : " + cmbCombo2.Text);
                cmbCombo2.Focus();
            }
        }


        /// <summary>
        /// For the three certificate reports and the detailed party report, a change of the third
        /// combo reloads the grid for that report. The return on failure and the break have the
        /// same effect, because nothing follows the switch.
        /// </summary>
        private void cmbCombo3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.CertForm16A26Q:       //TCS Form No. - 26Q
                    if (!LOADgrdvDescription(J_Reports.CertForm16A26Q)) return;
                    break;
                case (int)J_Reports.CertForm16A27Q:       //TCS Form No. - 27Q
                    if (!LOADgrdvDescription(J_Reports.CertForm16A27Q)) return;
                    break;
                case (int)J_Reports.CertForm27D27EQ:      //TCS Form No. - 27EQ
                    if (!LOADgrdvDescription(J_Reports.CertForm27D27EQ)) return;
                    break;
                case (int)J_Reports.PartyEmployeeWiseDetail:      //Party / Employee Wise Detailed Report
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseDetail)) return;
                    break;
                case (int)J_Reports.QuarterWiseDeducteeReport:    //Quarter Wise Deductee Report
                    // The label of the third sort option depends on the exact form text: "24Q"
                    // gives Employee, "27EQ" gives Collectee, and any other text gives Deductee.
                    if (cmbCombo3.Text == "24Q") rbnSort3.Text = "Employee";
                    else if (cmbCombo3.Text == "27EQ") rbnSort3.Text = "Collectee";
                    else rbnSort3.Text = "Deductee";

                    // The fourth sort option appears only for form 24Q together with quarter Q4,
                    // and the group grows to make room for it. The same test is repeated in the
                    // fourth combo's handler, and both read both combos, so the layout comes out
                    // the same whichever combo the user changes last. Example: 24Q with Q3 gives
                    // height 99 and a hidden option.
                    if (cmbCombo3.Text == "24Q" && cmbCombo4.Text == "Q4")
                    {
                        grpSort.Height = 121;
                        rbnSort4.Visible = true;
                        rbnSort4.Text = "Salary Details";
                    }
                    else
                    {
                        grpSort.Height = 99;
                        rbnSort4.Visible = false;
                        // If the option being hidden is the checked one, the check moves to the
                        // first sort option, so a hidden button never stays as the active choice.
                        if (rbnSort4.Checked) rbnSort1.Checked = true;
                    }
                    break;
                case (int)J_Reports.QuarterWiseChallanReport:     //Quarter Wise Challan Report
                    // For this report the fourth combo holds the quarter, and the fourth sort
                    // option is enabled only for Q4.
                    if (cmbCombo4.Text == "Q4") rbnSort4.Enabled = true;
                    else rbnSort4.Enabled = false;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Handles only the quarter-dependent parts of the layout. The challan report enables or
        /// disables the fourth sort option. The deductee report repeats the show-or-hide logic from
        /// the third combo's handler, so changing the quarter alone updates the sort group as well.
        /// </summary>
        private void cmbCombo4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.QuarterWiseChallanReport:     //Quarter Wise Challan Report
                    // The comparison is an exact, case-sensitive match on the displayed text, so
                    // only "Q4" enables the option and every other quarter disables it.
                    if (cmbCombo4.Text == "Q4") rbnSort4.Enabled = true;
                    else rbnSort4.Enabled = false;
                    break;
                case (int)J_Reports.QuarterWiseDeducteeReport:    //Quarter Wise Deductee Report
                    // Both the form-number text and the quarter text must match here. Q4 with form
                    // 26Q, for example, still hides the fourth option and shrinks the group to 99.
                    if (cmbCombo3.Text == "24Q" && cmbCombo4.Text == "Q4")
                    {
                        grpSort.Height = 121;
                        rbnSort4.Visible = true;
                        rbnSort4.Text = "Salary Details";
                    }
                    else
                    {
                        grpSort.Height = 99;
                        rbnSort4.Visible = false;
                        if (rbnSort4.Checked) rbnSort1.Checked = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns Enter into Tab in the same way as the second combo's key handler.
        /// </summary>
        private void cmbCombo3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Int32 KeyAscii = Convert.ToInt32(e.KeyChar);
            if (KeyAscii == 13) SendKeys.Send("{tab}");
        }

        private void cmbCombo3_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter moves focus onward. No character filtering is applied to this text box.
        /// </summary>
        private void txtTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            Int32 KeyAscii = Convert.ToInt32(e.KeyChar);
            if (KeyAscii == 13) SendKeys.Send("{tab}");
        }

        private void txtTextBox1_Leave(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.FileGenerationLog:        //File Generation Log
                    break;
            }
        }

        #region "Check Box Events"

        /// <summary>
        /// The detailed party report does nothing on a check-box change. The summary report and the
        /// deductee query report rebuild the grid, so the rows offered for selection follow the
        /// check-box state.
        /// </summary>
        private void chkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.PartyEmployeeWiseDetail:      //Party / Employee Wise Detailed Report
                    break;
                case (int)J_Reports.PartyEmployeeWiseSummary:     //Party / Employee Wise Summary Report
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary)) return;
                    break;
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (!LOADgrdvDescription(J_Reports.DeducteeWiseQueryReport)) return;
                    break;
            }
        }
        #endregion

        #region "Mask Edit Box Events"

        /// <summary>
        /// TextChanged fires on each change to the masked text, so for these two reports the grid
        /// reloads on every edit of the date, including partial entries.
        /// </summary>
        private void mskDate_TextChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.PartyEmployeeWiseDetail:      //Party / Employee Wise Detailed Report
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseDetail)) return;
                    break;
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (!LOADgrdvDescription(J_Reports.DeducteeWiseQueryReport)) return;
                    break;
            }
        }
        #endregion

        #region "Radio Button Events"

        /// <summary>
        /// For the summary report, the check-box group is visible only while rbnSort1_1 is checked.
        /// The grid is then reloaded so it matches the new choice.
        /// </summary>
        private void rbnSort1_123_CheckedChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.PartyEmployeeWiseSummary:     //Party / Employee Wise Summary Report
                    if (rbnSort1_1.Checked) grpCheckBox.Visible = true;
                    else grpCheckBox.Visible = false;
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary)) return;
                    break;
            }
        }

        /// <summary>
        /// Switches the period selector between months, quarters and none for the summary report
        /// and the quarter-wise report; both cases hold identical code. Months and quarters show
        /// both period combos at the taller group height, and the third choice hides them and
        /// shrinks the group to 87. The deductee report instead configures a secondary sort group.
        /// </summary>
        private void rbnSort12345_CheckedChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.PartyEmployeeWiseSummary:     //Party / Employee Wise Summary Report
                    if (rbnSort1.Checked)
                    {
                        grpCombo.Height = 165;

                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;

                        // The month list comes from MST_MONTH ordered by MONTH_ORDER, so the
                        // combos list months in that table's order, not by MONTH_ID. If filling
                        // the first combo fails, the method returns before the second combo is
                        // filled. The two calls differ only in their numeric argument.
                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo3, 1, J_ComboBoxSelectedIndex.YES)) return;
                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo4, 12, J_ComboBoxSelectedIndex.YES)) return;
                    }
                    else if (rbnSort2.Checked)
                    {
                        grpCombo.Height = 165;

                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;

                        // Quarters come from a fixed array, not the database. The fill calls here
                        // have their results ignored, unlike the month path, so a failure does not
                        // stop the handler.
                        string[] Comp = { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(Comp, ref cmbCombo3, 1);
                        dmlService.J_PopulateComboBox(Comp, ref cmbCombo4, 4);
                    }
                    else if (rbnSort3.Checked)
                    {
                        // Hiding the combos does not clear them. Any earlier selections remain in
                        // place while they are out of view.
                        grpCombo.Height = 87;

                        lblComboTitle3.Visible = false;
                        cmbCombo3.Visible = false;
                        lblComboTitle4.Visible = false;
                        cmbCombo4.Visible = false;
                    }
                    break;
                // Same layout and fill logic as the summary report above, applied when the
                // quarter-wise report is active.
                case (int)J_Reports.QuarterWiseReport:            //Quarter Wise Reports
                    if (rbnSort1.Checked)
                    {
                        grpCombo.Height = 165;

                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;

                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo3, 1, J_ComboBoxSelectedIndex.YES)) return;
                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo4, 12, J_ComboBoxSelectedIndex.YES)) return;
                    }
                    else if (rbnSort2.Checked)
                    {
                        grpCombo.Height = 165;

                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;

                        string[] Comp = { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(Comp, ref cmbCombo3, 1);
                        dmlService.J_PopulateComboBox(Comp, ref cmbCombo4, 4);
                    }
                    else if (rbnSort3.Checked)
                    {
                        grpCombo.Height = 87;

                        lblComboTitle3.Visible = false;
                        cmbCombo3.Visible = false;
                        lblComboTitle4.Visible = false;
                        cmbCombo4.Visible = false;
                    }
                    break;
                // The first main sort choice hides the secondary sort group. Each other choice
                // shows it at the same place and size, relabels its three options to suit that
                // choice, and resets the secondary order to "As Entered". So switching main sort
                // always discards the secondary choice made before.
                case (int)J_Reports.QuarterWiseDeducteeReport:    //Quarter Wise Deductee Report
                    if (rbnSort1.Checked) grpSort1.Visible = false;
                    else if (rbnSort2.Checked)
                    {
                        grpSort1.Visible = true;
                        rbnSort1_1.Visible = true;
                        rbnSort1_2.Visible = true;
                        rbnSort1_3.Visible = true;

                        // Location and height are set again on every switch, so the group looks
                        // the same whichever choice opens it.
                        grpSort1.Location = new Point(550, 42);
                        grpSort1.Height = 99;
                        grpSort1.Text = "Sort order";
                        rbnSort1_1.Text = "Date";
                        rbnSort1_2.Text = "Section";
                        rbnSort1_3.Text = "As Entered";
                        rbnSort1_3.Checked = true;
                    }
                    else if (rbnSort3.Checked)
                    {
                        grpSort1.Visible = true;
                        rbnSort1_1.Visible = true;
                        rbnSort1_2.Visible = true;
                        rbnSort1_3.Visible = true;

                        grpSort1.Location = new Point(550, 42);
                        grpSort1.Height = 99;
                        // With the third main choice, the secondary group sorts within a challan,
                        // by deductee name, by date or in entry order.
                        grpSort1.Text = "Sort order within Challan";
                        rbnSort1_1.Text = "Deductee Name";
                        rbnSort1_2.Text = "Date";
                        rbnSort1_3.Text = "As Entered";
                        rbnSort1_3.Checked = true;
                    }
                    else if (rbnSort4.Checked)
                    {
                        grpSort1.Visible = true;
                        rbnSort1_1.Visible = true;
                        rbnSort1_2.Visible = true;
                        rbnSort1_3.Visible = true;

                        grpSort1.Location = new Point(550, 42);
                        grpSort1.Height = 99;
                        grpSort1.Text = "Sort order";
                        rbnSort1_1.Text = "Employee Name";
                        rbnSort1_2.Text = "Employee PAN";
                        rbnSort1_3.Text = "As Entered";
                        rbnSort1_3.Checked = true;
                    }
                    break;
            }
        }
        #endregion

        #region "List Box Events"

        /// <summary>
        /// A change in the first list reloads the grid for the two challan reports. The deductions
        /// summary reacts only later, when ValidateFields counts its checked items.
        /// </summary>
        private void clbListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.ChallanReport:        //Challan Report
                    if (!LOADgrdvDescription(J_Reports.ChallanReport)) return;
                    break;
                case (int)J_Reports.ChallanWiseQueryReport:
                    if (!LOADgrdvDescription(J_Reports.ChallanWiseQueryReport)) return;
                    break;
                case (int)J_Reports.DeductionsSummary:
                    break;
            }
        }

        /// <summary>
        /// Mirrors the first list's handler, so a change in either list rebuilds the challan grid.
        /// </summary>
        private void clbListBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.ChallanReport:        //Challan Report
                    if (!LOADgrdvDescription(J_Reports.ChallanReport)) return;
                    break;
                case (int)J_Reports.ChallanWiseQueryReport:
                    if (!LOADgrdvDescription(J_Reports.ChallanWiseQueryReport)) return;
                    break;
                case (int)J_Reports.DeductionsSummary:
                    break;
            }
        }
        #endregion

        #region "Comparison ComboBox Events"

        private void cmbComparisonCombo1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Int32 KeyAscii = Convert.ToInt32(e.KeyChar);
            if (KeyAscii == 13) SendKeys.Send("{tab}");
        }

        private void cmbComparisonCombo1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Indices 0 and 1 disable and blank the value box, and so does -1 when nothing is
        /// selected. Any higher index enables the box and seeds it with "0.00". Example: choosing
        /// index 2 enables the box with "0.00", and going back to index 1 greys it out and empties
        /// it. Each new selection overwrites a value already typed.
        /// </summary>
        private void cmbComparisonCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (cmbComparisonCombo1.SelectedIndex > 1)
                    {
                        txtComparisonTextBox1.Enabled = true;
                        txtComparisonTextBox1.BackColor = Color.White;
                        txtComparisonTextBox1.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox1.Enabled = false;
                        txtComparisonTextBox1.BackColor = Color.LightGray;
                        txtComparisonTextBox1.Text = "";
                    }
                    break;
            }
        }
        #endregion

        #region "Comparison ComboBox Events"

        private void cmbComparisonCombo2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Int32 KeyAscii = Convert.ToInt32(e.KeyChar);
            if (KeyAscii == 13) SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Same rule as the second combo's Leave handler: with no list entry selected, the text is
        /// reported and focus returns to this comparison combo.
        /// </summary>
        private void cmbComparisonCombo2_Leave(object sender, EventArgs e)
        {
            object oSelList = cmbComparisonCombo2.SelectedItem;
            if (oSelList == null)
            { //Not in the list
                cmnService.J_UserMessage("Data does not exist : " + cmbComparisonCombo2.Text);
                cmbComparisonCombo2.Focus();
            }
        }

        /// <summary>
        /// Applies the index rule from the first comparison combo to the second pair. It does so
        /// for both the challan query report and the deductee query report, with identical code in
        /// each case.
        /// </summary>
        private void cmbComparisonCombo2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.ChallanWiseQueryReport:       //Challan Wise Query Report
                    if (cmbComparisonCombo2.SelectedIndex > 1)
                    {
                        txtComparisonTextBox2.Enabled = true;
                        txtComparisonTextBox2.BackColor = Color.White;
                        txtComparisonTextBox2.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox2.Enabled = false;
                        txtComparisonTextBox2.BackColor = Color.LightGray;
                        txtComparisonTextBox2.Text = "";
                    }
                    break;
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (cmbComparisonCombo2.SelectedIndex > 1)
                    {
                        txtComparisonTextBox2.Enabled = true;
                        txtComparisonTextBox2.BackColor = Color.White;
                        txtComparisonTextBox2.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox2.Enabled = false;
                        txtComparisonTextBox2.BackColor = Color.LightGray;
                        txtComparisonTextBox2.Text = "";
                    }
                    break;
            }
        }
        #endregion

        #region "Comparison ComboBox Events"

        private void cmbComparisonCombo3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Int32 KeyAscii = Convert.ToInt32(e.KeyChar);
            if (KeyAscii == 13) SendKeys.Send("{tab}");
        }

        private void cmbComparisonCombo3_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same enable-and-seed rule for the third comparison pair, active only for the deductee
        /// query report.
        /// </summary>
        private void cmbComparisonCombo3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (cmbComparisonCombo3.SelectedIndex > 1)
                    {
                        txtComparisonTextBox3.Enabled = true;
                        txtComparisonTextBox3.BackColor = Color.White;
                        txtComparisonTextBox3.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox3.Enabled = false;
                        txtComparisonTextBox3.BackColor = Color.LightGray;
                        txtComparisonTextBox3.Text = "";
                    }
                    break;
            }
        }

        /// <summary>
        /// For both query reports, Enter is first turned into Tab, and then the key code, cast to
        /// Int16, goes to gTextBoxValidation with spec "N,18,2". A false result sets Handled, which
        /// stops the character from reaching the box. Enter also passes through the validator after
        /// the Tab is queued.
        /// </summary>
        private void txtComparisonTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.ChallanWiseQueryReport:       //Challan Wise Query Report
                    if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
                    // The spec string given here differs from the one used for the first and third
                    // comparison boxes.
                    if (!mainVB.gTextBoxValidation((Int16)(Convert.ToInt16(e.KeyChar)), "N,18,2", txtComparisonTextBox2, ""))
                    {
                        e.Handled = true;
                    }
                    break;
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
                    if (!mainVB.gTextBoxValidation((Int16)(Convert.ToInt16(e.KeyChar)), "N,18,2", txtComparisonTextBox2, ""))
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlike the second comparison box, this one does not turn Enter into Tab; keys only pass
        /// through the validator, with spec "N,12,2".
        /// </summary>
        private void txtComparisonTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (!mainVB.gTextBoxValidation((Int16)(Convert.ToInt16(e.KeyChar)), "N,12,2", txtComparisonTextBox1, ""))
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Filters keys for the third comparison box with the same spec as the first box. Enter is
        /// not converted to Tab here.
        /// </summary>
        private void txtComparisonTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Reports.DeducteeWiseQueryReport:      //Deductee Wise Query Report
                    if (!mainVB.gTextBoxValidation((Int16)(Convert.ToInt16(e.KeyChar)), "N,12,2", txtComparisonTextBox3, ""))
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }
        #endregion

        #region "Validate Fields"

        /// <summary>
        /// Returns true when the inputs for the given report satisfy its rules. Within each case
        /// the checks run in the order written, and the first failure shows one message, selects or
        /// focuses the control to fix and returns false, so the user sees one problem at a time.
        /// Reports with no case, or with an empty case, pass straight to true. Any exception raised
        /// during a check is shown as a message and also yields false.
        /// </summary>
        public bool ValidateFields(J_Reports enmReport)
        {
            try
            {
                switch (enmReport)
                {
                    #region "Open Reports"

                    // The open reports need no inputs, so they always pass.
                    case J_Reports.Listing:
                        break;
                    case J_Reports.Master:
                        break;
                    case J_Reports.Transaction:
                        break;
                        #endregion

                    #region "Process Reports"

                    // The certificate reports require the first three combos to be non-blank, in
                    // order, and then at least one selected grid row. An empty id string from
                    // J_GenerateDataGridViewSelectedId is treated as no selection, and focus then
                    // goes to the select/deselect check box.
                    case J_Reports.CertForm16A26Q:        //TCS Form No. - 26Q
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Same four checks, with the same messages, as the previous certificate
                    // report.
                    case J_Reports.CertForm16A27Q:        //TCS Form No. - 27Q
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Same four checks again for this certificate form.
                    case J_Reports.CertForm27D27EQ:       //TCS Form No. - 27EQ
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // The four quarter-wise form reports check only the first three combos. Unlike
                    // the certificate reports, they do not require any grid rows.
                    case J_Reports.QuarterWiseReportF24Q:                    //Quarter Wise Reports
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        break;
                    case J_Reports.QuarterWiseReportF26Q:                    //Quarter Wise Reports
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        break;
                    case J_Reports.QuarterWiseReportF27Q:                    //Quarter Wise Reports
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        break;
                    case J_Reports.QuarterWiseReportF27EQ:                    //Quarter Wise Reports
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        break;
                    // The detailed party report needs only a grid selection. Its combos and date
                    // are not checked here.
                    case J_Reports.PartyEmployeeWiseDetail:               //Party / Employee Wise Detailed Report
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // The grid selection is checked first. The period range is then checked only
                    // for the month or quarter mode, and the third mode skips the range checks
                    // because its combos are hidden.
                    case J_Reports.PartyEmployeeWiseSummary:              //Party / Employee Wise Summary Report
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        if (rbnSort1.Checked)
                        {
                            if (cmbCombo3.Text == "")//Month
                            {
                                cmnService.J_UserMessage("FROM MONTH - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }
                            if (cmbCombo4.Text == "")//Month
                            {
                                cmnService.J_UserMessage("TO MONTH - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }
                            // Each month combo's item data is read as a MONTH_ID and looked up in
                            // MST_MONTH to get its MONTH_ORDER, so the comparison follows the
                            // table's ordering, not the IDs. The check fails when the first
                            // combo's order is greater than the second's. Example: orders 5 and 3
                            // are rejected, while 3 and 5 or 4 and 4 pass.
                            if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT MONTH_ORDER FROM MST_MONTH WHERE MONTH_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)))) >
                                Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT MONTH_ORDER FROM MST_MONTH WHERE MONTH_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)))))
                            {
                                cmnService.J_UserMessage("TO MONTH cannot be greater than FROM MONTH");
                                cmbCombo4.Select();
                                return false;
                            }
                        }
                        else if (rbnSort2.Checked)
                        {
                            if (cmbCombo3.Text == "")//Quarter
                            {
                                cmnService.J_UserMessage("FROM QUARTER - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }
                            if (cmbCombo4.Text == "")//Quarter
                            {
                                cmnService.J_UserMessage("TO QUARTER - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }
                            // The last character of each quarter text is read as a number, so "Q3"
                            // becomes 3. Example: Q3 in the first combo and Q2 in the second gives
                            // 3 > 2, which is rejected; Q2 and Q2 passes. Text that does not end
                            // in a digit throws, which the catch below reports.
                            if (Convert.ToInt16(cmnService.J_Right(cmbCombo3.Text, 1)) > Convert.ToInt16(cmnService.J_Right(cmbCombo4.Text, 1)))
                            {
                                cmnService.J_UserMessage("TO QUARTER cannot be greater than FROM QUARTER");
                                cmbCombo4.Select();
                                return false;
                            }
                        }
                        break;
                    // Both challan reports need at least one selected grid row. Their lists are
                    // not checked.
                    case J_Reports.ChallanReport:     //Challan Report
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Section No.");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    case J_Reports.ChallanWiseQueryReport:     //Challan Wise Query Report
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Section No.");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // This report and the deductee report that follows check the year, company,
                    // form number and quarter. The form number is in the third combo and the
                    // quarter is in the fourth, matching the layout handlers above.
                    case J_Reports.QuarterWiseChallanReport:              //Quarter Wise Challan Report
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//FormNoCombo
                        {
                            cmnService.J_UserMessage("Form No. - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        break;
                    case J_Reports.QuarterWiseDeducteeReport:
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//FormNoCombo
                        {
                            cmnService.J_UserMessage("Form No. - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        break;
                    // Same four fields as the previous two reports, but the company is checked
                    // before the year, so that order decides which message appears first.
                    case J_Reports.QuarterWiseReport:                     //Quarter Wise Reports
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")//FormNoCombo
                        {
                            cmnService.J_UserMessage("Form No. - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")//QuarterCombo
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        break;
                    case J_Reports.DeducteeWiseQueryReport:               //Deductee Wise Query Report
                        // The section list is required only while its group is visible. The
                        // checked items are joined into a string of quoted, comma-separated texts,
                        // and the trailing comma is trimmed. Example: checked items A and B give
                        // "'A','B'". Only whether the result is empty matters here; none checked
                        // gives "" and the check fails.
                        if (grpCheckedListBox1.Visible)
                        {
                            string myString = "";
                            foreach (object indexChecked in clbListBox1.CheckedIndices)
                            {
                                Int32 index = (Int32)indexChecked;
                                myString = myString + "'" + clbListBox1.Items[index] + "',";
                            }
                            if (myString != "") if (cmnService.J_Right(myString, 1) == ",") myString = cmnService.J_Mid(myString, 0, (myString).Length - 1);
                            if (myString == "")//List1
                            {
                                cmnService.J_UserMessage("Select at least one Section No.");
                                grpCheckedListBox1.Focus();
                                return false;
                            }
                        }

                        // After the section check, the deductee report also needs at least one
                        // selected grid row.
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    case J_Reports.DeductionsSummary:                     //Deductions Summary
                        // For this report the first combo is the company and the second is the
                        // year, the reverse of the order used by the quarter reports.
                        if (cmbCombo1.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }

                        // The loop only counts the checked entries, so the count equals the number
                        // of checked indices. When it is zero, the first item is highlighted and
                        // the list is focused. Setting SelectedIndex to 0 on an empty list throws,
                        // and the catch below then shows that exception's message instead.
                        Int32 myCountDeductionsSummary = 0;
                        foreach (object indexChecked in clbListBox1.CheckedIndices)
                        {
                            Int32 index = (Int32)indexChecked;
                            myCountDeductionsSummary++;
                        }
                        if (!(myCountDeductionsSummary > 0))//LstIncomeType
                        {
                            cmnService.J_UserMessage("Forms Name - Cannot be Blank");
                            clbListBox1.SelectedIndex = 0;
                            clbListBox1.Focus();
                            return false;
                        }
                        break;
                    // Only the first combo is required for this report.
                    case J_Reports.AllDeductionsSummary:                  //All Deductions Summary
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        break;
                    case J_Reports.EmloyeeList:                           //Employee List
                        break;
                    case J_Reports.DeducteeList:                          //Deductee List
                        break;
                    // The first two combos must be non-blank, checked in order. No grid selection
                    // is needed.
                    case J_Reports.CompanyDetails:                        //Company Details
                        if (cmbCombo1.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        break;
                    case J_Reports.FileGenerationLog:                     //File Generation Log
                        break;
                        #endregion

                    #region "Correction Statement Reports"

                    // Requires the first two combos and at least one selected employee row. Unlike
                    // the other certificate reports, this one has no quarter check.
                    case J_Reports.CertForm1624Q:                        //Form No. - 24Q
                        if (cmbCombo1.Text == "")//AssessmentYrCombo
                        {
                            cmnService.J_UserMessage("Group - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")//CompanyCombo
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView1
                        {
                            cmnService.J_UserMessage("Select at least one Employee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // The correction statement and correction log reports need a selected grid
                    // row, and here focus goes to the grid itself, not the select/deselect check
                    // box.
                    case J_Reports.CorrectionStatement:                   //Correction Statement
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView1
                        {
                            cmnService.J_UserMessage("Select at least one Record");
                            grdvDescription.Select();
                            return false;
                        }
                        break;
                    case J_Reports.CorrectionLog:                         //Correction Log
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")//GridView1
                        {
                            cmnService.J_UserMessage("Select at least one Record");
                            grdvDescription.Select();
                            return false;
                        }
                        break;
                        #endregion
                }
                // Reached once every check for the report has passed, or when the report has no
                // case in the switch.
                return true;
            }
            catch (Exception ex)
            {
                // Failures inside the checks, such as the numeric conversions or scalar queries
                // above, are shown to the user and reported as a validation failure rather than
                // passed to the caller.
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }
        #endregion
    }
}
