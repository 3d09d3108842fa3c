/*
 * Runs the six master forms against a fresh data file: the Add, Save, Edit and Delete buttons held
 * by GenForm are pressed on each, fields are filled through the controls, and the results are read
 * back with plain SQL. Groups and companies a form depends on are inserted directly before the
 * form is opened. The base class answers questions with Yes, and CommonService.J_pLastMessage
 * shows which question or refusal came up last.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BelveDor.Classes;
using BelveDor.FormGen;
using BelveDor.FormMst;
using Xunit;

namespace BelveDor.Tests
{
    /// <summary>
    /// The six masters on a fresh data file: each row goes in through the form's own fields and
    /// buttons (Add, Save, Edit, Delete) and is read back from the data file.
    /// </summary>
    public class MasterTests : DataFileTest
    {
        public MasterTests() : base(DialogResult.Yes)
        {
        }

        #region Helpers
        /// <summary>
        /// Shown so the form's load handlers run before the test touches it.
        /// </summary>
        private static T Open<T>() where T : Form, new()
        {
            T frm = new T();
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Find searches nested containers too; a missing name throws IndexOutOfRangeException from
        /// [0].
        /// </summary>
        private static T Get<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The button field is looked up on GenForm, so frm has to be a GenForm.
        /// </summary>
        private static void Click(Form frm, string button)
        {
            ((Button)typeof(GenForm).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
        }

        /// <summary>
        /// FindStringExact gives -1 for a missing text, which clears the selection; the assertion
        /// then names the text and the combo.
        /// </summary>
        private static void Pick(Form frm, string combo, string text)
        {
            ComboBox cmb = Get<ComboBox>(frm, combo);
            cmb.SelectedIndex = cmb.FindStringExact(text);
            Assert.True(cmb.SelectedIndex >= 0, text + " in " + combo);
        }

        private static void PickIndex(Form frm, string combo, int index)
        {
            Get<ComboBox>(frm, combo).SelectedIndex = index;
        }

        private static void Type(Form frm, string field, string text)
        {
            Get<Control>(frm, field).Text = text;
        }

        /// <summary>
        /// Convert.ToString turns DBNull into "", so a null column reads as empty.
        /// </summary>
        private string Read(string sql)
        {
            return Convert.ToString(dml.J_ExecSqlReturnScalar(sql));
        }

        /// <summary>The columns of the first row, joined by |.</summary>
        private string ReadRow(string sql)
        {
            // Only the first row is read; null columns become "", so a row of two nulls gives "|".
            object[] items = dml.J_ExecSqlReturnDataSet(sql).Tables[0].Rows[0].ItemArray;
            return string.Join("|", Array.ConvertAll(items, Convert.ToString));
        }

        private void Insert(string sql)
        {
            Assert.True(dml.J_ExecSql(sql), sql);
        }

        /// <summary>
        /// The largest GROUP_ID is taken as the one just inserted.
        /// </summary>
        private int GroupId(string name)
        {
            Insert("INSERT INTO MST_GROUP (GROUP_NAME) VALUES ('" + name + "')");
            return Convert.ToInt32(Read("SELECT MAX(GROUP_ID) FROM MST_GROUP"));
        }

        /// <summary>
        /// Each company gets a group of its own, named "G " plus the company name, and the same TAN
        /// and person.
        /// </summary>
        private int CompanyId(string name)
        {
            Insert("INSERT INTO MST_COMPANY (GROUP_ID, COMPANY_NAME, TAN_NO, D_CATEGORY_ID, STATE_ID, P_STATE_ID, PERSON_NAME) " +
                   "VALUES (" + GroupId("G " + name) + ", '" + name + "', 'CALA12345B', 1, 1, 1, 'R P')");
            return Convert.ToInt32(Read("SELECT MAX(COMPANY_ID) FROM MST_COMPANY"));
        }

        /// <summary>Add, fill, Save; then Edit the saved row, change one field, Save; then Delete it.</summary>
        private static void AddEditDelete(Form frm, Action fill, string editField, string editText, Action afterEdit)
        {
            Click(frm, "BtnAdd");
            fill();
            Click(frm, "BtnSave");
            // The confirmation was the last message, and the Yes answer let the save go on.
            Assert.Equal("Save the Record?", CommonService.J_pLastMessage);
            // Edit works on the row just saved; afterEdit reads the file before Delete removes or
            // clears that row.
            Click(frm, "BtnEdit");
            Type(frm, editField, editText);
            Click(frm, "BtnSave");
            afterEdit();
            Click(frm, "BtnDelete");
        }
        #endregion

        [Fact]
        public void GroupIsAddedEditedAndDeleted()
        {
            MstGroup frm = Open<MstGroup>();
            string strDeletedId = null;
            // The id is captured in afterEdit, while the row still exists.
            AddEditDelete(frm, () => Type(frm, "txtGroupName", "NORTH"), "txtGroupName", "NORTH ZONE",
                          () => { Assert.Equal("NORTH ZONE", Read("SELECT GROUP_NAME FROM MST_GROUP")); strDeletedId = Read("SELECT GROUP_ID FROM MST_GROUP"); });
            Assert.Equal("0", Read("SELECT COUNT(*) FROM MST_GROUP"));

            // The next new group does not take the deleted group's id.
            Click(frm, "BtnAdd");
            Type(frm, "txtGroupName", "SOUTH");
            Click(frm, "BtnSave");
            // After a delete, the file does not give the freed id to the next group.
            Assert.NotEqual(strDeletedId, Read("SELECT GROUP_ID FROM MST_GROUP WHERE GROUP_NAME = 'SOUTH'"));
        }

        [Fact]
        public void CompanyIsAddedEditedAndDeleted()
        {
            // Inserted before the form opens, because cmbGroup must list it for Pick.
            GroupId("EAST");
            MstCompany frm = Open<MstCompany>();
            AddEditDelete(frm, () =>
            {
                Pick(frm, "cmbGroup", "EAST");
                PickIndex(frm, "cmbCategory", 1);
                Type(frm, "txtCompanyName", "ABC LTD");
                Type(frm, "txtTANNo", "CALA12345B");
                Type(frm, "txtPANNo", "AAACA1234B");
                Type(frm, "txtAddress1", "1 MAIN ROAD");
                PickIndex(frm, "cmbState", 1);
                Type(frm, "txtRPName", "R P SHARMA");
                PickIndex(frm, "cmbRPState", 1);
            }, "txtCompanyName", "ABC PVT LTD", () =>
            {
                // The edited name replaced the old one, and the other fields kept their values.
                Assert.Equal("ABC PVT LTD|CALA12345B|AAACA1234B|1 MAIN ROAD|R P SHARMA",
                             ReadRow("SELECT COMPANY_NAME, TAN_NO, PAN_NO, ADDRESS1, PERSON_NAME FROM MST_COMPANY"));
                // The company reads back through the joins of the transaction forms' basic details.
                Assert.Equal("1", Read("SELECT COUNT(*) FROM ((((MST_COMPANY INNER JOIN MST_GROUP ON MST_COMPANY.GROUP_ID = MST_GROUP.GROUP_ID) " +
                                       "INNER JOIN MST_CATEGORY ON MST_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                                       "INNER JOIN MST_STATE ON MST_COMPANY.STATE_ID = MST_STATE.STATE_ID) " +
                                       "INNER JOIN MST_STATE AS RP_STATE ON MST_COMPANY.P_STATE_ID = RP_STATE.STATE_ID) WHERE MST_GROUP.GROUP_NAME = 'EAST'"));
            });
            Assert.Equal("0", Read("SELECT COUNT(*) FROM MST_COMPANY"));
        }

        [Fact]
        public void SearchGroupShowsItsButtonsAboveTheButtonBarAndNarrowsTheGrid()
        {
            CompanyId("SHAH & CO");
            CompanyId("ZEN LTD");
            MstCompany frm = Open<MstCompany>();
            // For each of the six masters, the search group must end above the button bar.
            foreach (Form frmMaster in new Form[] { Open<MstGroup>(), frm, Open<MstDeductee>(), Open<MstEmployee>(), Open<MstReceiptNoMaster>(), Open<MstCITDetails>() })
                Assert.True(Get<GroupBox>(frmMaster, "grpSearch").Bottom <= Get<GroupBox>(frmMaster, "grpButton").Top, frmMaster.Text);
            Click(frm, "BtnSearch");
            // The lower-case Sha still matches the upper-case company name, and the other company
            // drops out, leaving one row.
            Type(frm, "txtSearch", "Sha");
            Click(frm, "BtnSearchOK");
            Assert.Equal(1, Get<DataGridView>(frm, "ViewGrid").Rows.Count);
        }

        [Fact]
        public void DeducteeIsAddedEditedAndDeleted()
        {
            GroupId("WEST");
            MstDeductee frm = Open<MstDeductee>();
            // No PAN is typed, so the row is stored with PANNOTAVBL; the & in the edited name is
            // kept.
            AddEditDelete(frm, () =>
            {
                Pick(frm, "cmbGroup", "WEST");
                Type(frm, "txtDeducteeName", "KUMAR");
                Pick(frm, "cmbDeducteeCode", "02");
                Type(frm, "txtAddress1", "2 HILL ROAD");
                PickIndex(frm, "cmbState", 1);
            }, "txtDeducteeName", "KUMAR & SONS", () =>
                Assert.Equal("KUMAR & SONS|PANNOTAVBL|02|2 HILL ROAD|WEST",
                             ReadRow("SELECT DEDUCTEE_NAME, DEDUCTEE_PAN, DEDUCTEE_CODE, ADDRESS1, GROUP_NAME " +
                                  "FROM MST_DEDUCTEE, MST_GROUP WHERE MST_DEDUCTEE.GROUP_ID = MST_GROUP.GROUP_ID")));
            Assert.Equal("0", Read("SELECT COUNT(*) FROM MST_DEDUCTEE"));
        }

        [Fact]
        public void EmployeeIsAddedEditedAndDeleted()
        {
            int intCompanyId = CompanyId("XYZ LTD");
            MstEmployee frm = Open<MstEmployee>();
            // The stored row gets category W for Woman and the company's GROUP_ID, though no group
            // is picked on the form.
            AddEditDelete(frm, () =>
            {
                Pick(frm, "cmbCompany", "XYZ LTD");
                Type(frm, "txtEmployeeName", "ANITA");
                Type(frm, "txtEmployeePAN", "ABCPA1234K");
                Pick(frm, "cmbEmployeeCategory", "Woman");
            }, "txtDesignation", "CLERK", () =>
                Assert.Equal("ANITA|ABCPA1234K|W|CLERK|" + intCompanyId + "|" + Read("SELECT GROUP_ID FROM MST_COMPANY"),
                             ReadRow("SELECT EMPLOYEE_NAME, EMPLOYEE_PAN, CATEGORY, DESIGNATION, COMPANY_ID, GROUP_ID FROM MST_EMPLOYEE")));
            Assert.Equal("0", Read("SELECT COUNT(*) FROM MST_EMPLOYEE"));
        }

        [Fact]
        public void ReceiptNoIsRecordedForAnExistingReturnAndCleared()
        {
            int intCompanyId = CompanyId("PQR LTD");
            int intYearId = Convert.ToInt32(Read("SELECT MAX(ASST_ID) FROM MST_ASSESSMENT WHERE VISIBILITY_FLAG = 0"));
            // The receipt is entered against an existing return, so the TRN_BASIC_INFO row for
            // this year, Q2, the company and 26Q is created first.
            Assert.True(new BelveDor.Classes.BelveDor().T_GenerateBasicInfoId(dml.J_pCommand, intYearId, "Q2", intCompanyId, "26Q"));
            MstReceiptNoMaster frm = Open<MstReceiptNoMaster>();
            AddEditDelete(frm, () =>
            {
                Pick(frm, "cmbFinancialYear", Read("SELECT FA_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = " + intYearId));
                Pick(frm, "cmbQuarter", "Q2");
                Pick(frm, "cmbFormNo", "26Q");
                Pick(frm, "cmbCompany", "PQR LTD");
                Type(frm, "txtReceiptNo", "123456789012345");
                Type(frm, "mskDateOfFiling", "15/10/2010");
            }, "txtReceiptNo", "999999999999999", () =>
                Assert.Equal("999999999999999|15/10/2010",
                             ReadRow("SELECT RECEIPT_NO, " + new CommonService().J_SQLDBFormat("DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) +
                                  " FROM TRN_BASIC_INFO WHERE QTR = 'Q2' AND FORM_NO = '26Q'")));
            // Delete leaves the return in place and empties both fields: ReadRow still finds a
            // row, and the two nulls read "|".
            Assert.Equal("|", ReadRow("SELECT RECEIPT_NO, DATE_OF_FILING FROM TRN_BASIC_INFO"));
        }

        [Fact]
        public void CitAddressIsSetOnTheCompanyAndCleared()
        {
            CompanyId("LMN LTD");
            MstCITDetails frm = Open<MstCITDetails>();
            AddEditDelete(frm, () =>
            {
                Pick(frm, "cmbCompany", "LMN LTD");
                Type(frm, "txtCITAddress", "AAYAKAR BHAWAN");
                Type(frm, "txtCITCity", "KOLKATA");
                Type(frm, "txtCITPinCode", "700069");
            }, "txtCITCity", "CALCUTTA", () =>
                Assert.Equal("AAYAKAR BHAWAN|CALCUTTA|700069",
                             ReadRow("SELECT CIT_TDS_ADDRESS, CIT_TDS_CITY, CIT_TDS_PINCODE FROM MST_COMPANY")));
            // Delete clears only the CIT fields; the company row stays.
            Assert.Equal("LMN LTD||", ReadRow("SELECT COMPANY_NAME, CIT_TDS_ADDRESS, CIT_TDS_CITY FROM MST_COMPANY"));
        }

        [Fact]
        public void EmptyNamesAndBadTanPanAreRefused()
        {
            // This also inserts this company's own group, the one group the count below expects.
            CompanyId("USED LTD");
            MstGroup frmGroup = Open<MstGroup>();
            Click(frmGroup, "BtnAdd");
            Click(frmGroup, "BtnSave");
            Assert.Equal("Group Name - Cannot be Blank", CommonService.J_pLastMessage);
            Assert.Equal("1", Read("SELECT COUNT(*) FROM MST_GROUP"));

            MstCompany frmCompany = Open<MstCompany>();
            Click(frmCompany, "BtnAdd");
            PickIndex(frmCompany, "cmbGroup", 1);
            PickIndex(frmCompany, "cmbCategory", 1);
            Click(frmCompany, "BtnSave");
            Assert.Equal("Company Name - Cannot be Blank", CommonService.J_pLastMessage);
            Type(frmCompany, "txtCompanyName", "NEW LTD");
            // Eight characters where ten are needed.
            Type(frmCompany, "txtTANNo", "CALA1234");
            Click(frmCompany, "BtnSave");
            Assert.Equal("TAN No. - Should be of 10 characters", CommonService.J_pLastMessage);
            Assert.Equal("1", Read("SELECT COUNT(*) FROM MST_COMPANY"));

            // Key presses that do not fit the shape of a TAN or a PAN are dropped.
            Assert.False(KeyTaken(Get<TextBox>(frmCompany, "txtTANNo"), "CALA", 'B'));
            // After four letters a TAN takes a digit, not a letter.
            Assert.True(KeyTaken(Get<TextBox>(frmCompany, "txtTANNo"), "CALA", '1'));
            // After five letters a PAN takes no further letter.
            Assert.False(KeyTaken(Get<TextBox>(frmCompany, "txtPANNo"), "AAACA", 'B'));

            MstEmployee frmEmployee = Open<MstEmployee>();
            Click(frmEmployee, "BtnAdd");
            Pick(frmEmployee, "cmbCompany", "USED LTD");
            Click(frmEmployee, "BtnSave");
            Assert.Equal("Employee Name - Cannot be Blank", CommonService.J_pLastMessage);
            // An empty PAN does not take a digit either.
            Assert.False(KeyTaken(Get<TextBox>(frmEmployee, "txtEmployeePAN"), "", '9'));
            Assert.Equal("0", Read("SELECT COUNT(*) FROM MST_EMPLOYEE"));
        }

        /// <summary>
        /// Raises KeyPress on the box as a typed key would, with the caret at the end; the key
        /// counts as taken unless a handler set Handled.
        /// </summary>
        private static bool KeyTaken(TextBox txt, string text, char key)
        {
            txt.Text = text;
            txt.SelectionStart = text.Length;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txt, new object[] { e });
            return !e.Handled;
        }
    }
}
