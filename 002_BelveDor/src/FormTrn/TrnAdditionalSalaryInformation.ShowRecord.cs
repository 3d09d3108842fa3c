/*
 * Loads one salary-details record by its id and copies it into the form's text boxes and labels.
 * ShowRecord builds a SELECT over TRN_SALARY_DETAILS, runs it through dmlService and reads the
 * first row. Numeric columns are shown with two decimals, and empty values show as 0.00.
 * Description columns are copied as they are. On success the id is kept in lngSearchId. A missing
 * row or any exception shows a message through cmnService and returns false. The SQL text goes
 * through the shared strSQL field, and the reader is closed on the found, not-found and exception
 * paths.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelveDor.Classes;

namespace BelveDor.FormTrn
{
	public partial class TrnAdditionalSalaryInformation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true only when a row was read and every control was filled. Id is a long, so it
		/// is joined into the WHERE clause as plain digits: Id 42 gives "WHERE SALARY_DETAILS_ID =
		/// 42 ".
		/// </summary>
		private bool ShowRecord(long Id)
		{
			// Declared outside the try block so the catch block can still close a reader that was
			// opened before the exception.
			IDataReader dr=null;

			try
			{

				// Each alias repeats its column name, and the dr["..."] lookups below use these
				// exact aliases. Renaming or dropping a column here means changing the matching
				// lookup too, or that lookup throws when the row is read. The query takes
				// gross-salary amounts, two allowance items, four income items, six 80C items, the
				// 80CCC/80CCD/80CCE/80CCF amounts and five other deduction items with their
				// totals.
				strSQL = "SELECT  	TS_GS_SEC_17_1 						AS TS_GS_SEC_17_1,	"+
					"			TS_GS_SEC_17_2 						AS TS_GS_SEC_17_2,	"+
					"			TS_GS_SEC_17_3						AS TS_GS_SEC_17_3,	"+
					"			TS_GS_TOTAL							AS TS_GS_TOTAL,	"+
					"			TS_LA_ITEM_1_DESC					AS TS_LA_ITEM_1_DESC,	"+
					"			TS_LA_ITEM_1						AS TS_LA_ITEM_1,	"+
					"			TS_LA_ITEM_2_DESC					AS TS_LA_ITEM_2_DESC,	"+
					"			TS_LA_ITEM_2						AS TS_LA_ITEM_2,	"+
					"			TS_LA_TOTAL							AS TS_LA_TOTAL,	"+
					"			AIS_ITEM_1_DESC						AS AIS_ITEM_1_DESC,	"+
					"			AIS_ITEM_1							AS AIS_ITEM_1,	"+
					"			AIS_ITEM_2_DESC						AS AIS_ITEM_2_DESC,	"+
					"			AIS_ITEM_2							AS AIS_ITEM_2,	"+
					"			AIS_ITEM_3_DESC						AS AIS_ITEM_3_DESC,	"+
					"			AIS_ITEM_3							AS AIS_ITEM_3,	"+
					"			AIS_ITEM_4_DESC						AS AIS_ITEM_4_DESC,	"+
					"			AIS_ITEM_4							AS AIS_ITEM_4,	"+
					"			AIS_Total							AS AIS_Total,	"+
					"			CVIA_SEC80C_ITEM_1_DESC				AS CVIA_SEC80C_ITEM_1_DESC,	"+
					"			CVIA_SEC80C_ITEM_1					AS CVIA_SEC80C_ITEM_1,	"+
					"			CVIA_SEC80C_ITEM_2_DESC				AS CVIA_SEC80C_ITEM_2_DESC,	"+
					"			CVIA_SEC80C_ITEM_2					AS CVIA_SEC80C_ITEM_2,	"+
					"			CVIA_SEC80C_ITEM_3_DESC				AS CVIA_SEC80C_ITEM_3_DESC,	"+
					"			CVIA_SEC80C_ITEM_3					AS CVIA_SEC80C_ITEM_3,	"+
					"			CVIA_SEC80C_ITEM_4_DESC				AS CVIA_SEC80C_ITEM_4_DESC,	"+
					"			CVIA_SEC80C_ITEM_4					AS CVIA_SEC80C_ITEM_4,	"+
					"			CVIA_SEC80C_ITEM_5_DESC				AS CVIA_SEC80C_ITEM_5_DESC,	"+
					"			CVIA_SEC80C_ITEM_5					AS CVIA_SEC80C_ITEM_5,	"+
					"			CVIA_SEC80C_ITEM_6_DESC				AS CVIA_SEC80C_ITEM_6_DESC,	"+
					"			CVIA_SEC80C_ITEM_6					AS CVIA_SEC80C_ITEM_6,	"+
					"			CVIA_SEC80C_GROSS_TOTAL				AS CVIA_SEC80C_GROSS_TOTAL,	"+
					"			CVIA_SEC80C_DED_TOTAL				AS CVIA_SEC80C_DED_TOTAL,	"+
					"			CVIA_SEC80CCC_GROSS_AMOUNT			AS CVIA_SEC80CCC_GROSS_AMOUNT,	"+
					"			CVIA_SEC80CCC_DED_AMOUNT			AS CVIA_SEC80CCC_DED_AMOUNT,	"+
					"			CVIA_SEC80CCD_GROSS_AMOUNT			AS CVIA_SEC80CCD_GROSS_AMOUNT,	"+
					"			CVIA_SEC80CCD_DED_AMOUNT			AS CVIA_SEC80CCD_DED_AMOUNT,	"+
					"			CVIA_SEC80CCE_TOTAL_DED_AMOUNT		AS CVIA_SEC80CCE_TOTAL_DED_AMOUNT,	"+
					"			CVIA_SEC80CCF_GROSS_AMOUNT			AS CVIA_SEC80CCF_GROSS_AMOUNT,	"+
					"			CVIA_SEC80CCF_DED_AMOUNT			AS CVIA_SEC80CCF_DED_AMOUNT,	"+
					"			CVIA_OTH_ITEM_1_DESC				AS CVIA_OTH_ITEM_1_DESC,	"+
					"			CVIA_OTH_ITEM_1_GROSS_AMOUNT		AS CVIA_OTH_ITEM_1_GROSS_AMOUNT,	"+
					"			CVIA_OTH_ITEM_1_QUAL_AMOUNT			AS CVIA_OTH_ITEM_1_QUAL_AMOUNT,	"+
					"			CVIA_OTH_ITEM_1_DED_AMOUNT			AS CVIA_OTH_ITEM_1_DED_AMOUNT,	"+
					"			CVIA_OTH_ITEM_2_DESC				AS CVIA_OTH_ITEM_2_DESC,	"+
					"			CVIA_OTH_ITEM_2_GROSS_AMOUNT		AS CVIA_OTH_ITEM_2_GROSS_AMOUNT,	"+
					"			CVIA_OTH_ITEM_2_QUAL_AMOUNT			AS CVIA_OTH_ITEM_2_QUAL_AMOUNT,	"+
					"			CVIA_OTH_ITEM_2_DED_AMOUNT			AS CVIA_OTH_ITEM_2_DED_AMOUNT,	"+
					"			CVIA_OTH_ITEM_3_DESC				AS CVIA_OTH_ITEM_3_DESC,	"+
					"			CVIA_OTH_ITEM_3_GROSS_AMOUNT		AS CVIA_OTH_ITEM_3_GROSS_AMOUNT,	"+
					"			CVIA_OTH_ITEM_3_QUAL_AMOUNT			AS CVIA_OTH_ITEM_3_QUAL_AMOUNT,	"+
					"			CVIA_OTH_ITEM_3_DED_AMOUNT			AS CVIA_OTH_ITEM_3_DED_AMOUNT,	"+
					"			CVIA_OTH_ITEM_4_DESC				AS CVIA_OTH_ITEM_4_DESC,	"+
					"			CVIA_OTH_ITEM_4_GROSS_AMOUNT		AS CVIA_OTH_ITEM_4_GROSS_AMOUNT,	"+
					"			CVIA_OTH_ITEM_4_QUAL_AMOUNT			AS CVIA_OTH_ITEM_4_QUAL_AMOUNT,	"+
					"			CVIA_OTH_ITEM_4_DED_AMOUNT			AS CVIA_OTH_ITEM_4_DED_AMOUNT,	"+
					"			CVIA_OTH_ITEM_5_DESC				AS CVIA_OTH_ITEM_5_DESC,	"+
					"			CVIA_OTH_ITEM_5_GROSS_AMOUNT		AS CVIA_OTH_ITEM_5_GROSS_AMOUNT,	"+
					"			CVIA_OTH_ITEM_5_QUAL_AMOUNT			AS CVIA_OTH_ITEM_5_QUAL_AMOUNT,	"+
					"			CVIA_OTH_ITEM_5_DED_AMOUNT			AS CVIA_OTH_ITEM_5_DED_AMOUNT,	"+
					"			CVIA_OTH_DED_TOTAL					AS CVIA_OTH_DED_TOTAL	"+
					"FROM    	TRN_SALARY_DETAILS	"+
					"WHERE  	SALARY_DETAILS_ID	= "+Id+" ";

				// A null reader returns false without any message, unlike the not-found path
				// further down, which tells the user.
				dr = dmlService.J_ExecSqlReturnReader(strSQL);
				if (dr == null) 
				{
					return false;
				}

				// The body returns after the first row, so this acts as a single read: at most one
				// row is shown, even if the id matched more than one.
				while (dr.Read())
				{
					// Set before the controls are filled. If a later conversion throws,
					// lngSearchId already holds Id while the method returns false with the
					// controls only partly filled.
					lngSearchId = Id;
					txtSec17i.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["TS_GS_SEC_17_1"])== "")?"0":Convert.ToString(dr["TS_GS_SEC_17_1"])));
					txtSec17ii.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["TS_GS_SEC_17_2"])== "")?"0":Convert.ToString(dr["TS_GS_SEC_17_2"])));
					txtSec17iii.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["TS_GS_SEC_17_3"])== "")?"0":Convert.ToString(dr["TS_GS_SEC_17_3"])));
					// The gross total is shown as stored, not added up from the three fields
					// above, so it can differ from their sum if the stored data does.
					lblGrossSalaryAmount.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["TS_GS_TOTAL"])== "")?"0":Convert.ToString(dr["TS_GS_TOTAL"])));
					// Description columns bypass the numeric conversion, so NULL shows as an empty
					// box and any text is copied unchanged.
					txtAllowanceus10Rem1.Text = Convert.ToString(dr["TS_LA_ITEM_1_DESC"]);
					txtAllowanceus10Val1.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["TS_LA_ITEM_1"])== "")?"0":Convert.ToString(dr["TS_LA_ITEM_1"])));
					txtAllowanceus10Rem2.Text = Convert.ToString(dr["TS_LA_ITEM_2_DESC"]);
					txtAllowanceus10Val2.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["TS_LA_ITEM_2"])== "")?"0":Convert.ToString(dr["TS_LA_ITEM_2"])));
					// The allowance total is also taken from the database rather than computed
					// from the two item values.
					lblAllowanceus10Amount.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["TS_LA_TOTAL"])== "")?"0":Convert.ToString(dr["TS_LA_TOTAL"])));
					txtIncomeOtherThanSalaryRem1.Text = Convert.ToString(dr["AIS_ITEM_1_DESC"]);
					// The four income items follow the same pattern: a free-text description in a
					// Rem box and its amount in the matching Val box.
					txtIncomeOtherThanSalaryVal1.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["AIS_ITEM_1"])== "")?"0":Convert.ToString(dr["AIS_ITEM_1"])));
					txtIncomeOtherThanSalaryRem2.Text = Convert.ToString(dr["AIS_ITEM_2_DESC"]);
					txtIncomeOtherThanSalaryVal2.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["AIS_ITEM_2"])== "")?"0":Convert.ToString(dr["AIS_ITEM_2"])));
					txtIncomeOtherThanSalaryRem3.Text = Convert.ToString(dr["AIS_ITEM_3_DESC"]);
					txtIncomeOtherThanSalaryVal3.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["AIS_ITEM_3"])== "")?"0":Convert.ToString(dr["AIS_ITEM_3"])));
					txtIncomeOtherThanSalaryRem4.Text = Convert.ToString(dr["AIS_ITEM_4_DESC"]);
					txtIncomeOtherThanSalaryVal4.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["AIS_ITEM_4"])== "")?"0":Convert.ToString(dr["AIS_ITEM_4"])));
					// The column is read as AIS_Total, matching the mixed-case alias in the
					// SELECT, rather than in full capitals like the other columns.
					lblIncomeOtherThanSalaryTotal.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["AIS_Total"])== "")?"0":Convert.ToString(dr["AIS_Total"])));
					// The six 80C items use the same Rem/Val pairing; item n goes to txtSec80CRemn
					// and txtSec80CValn.
					txtSec80CRem1.Text = Convert.ToString(dr["CVIA_SEC80C_ITEM_1_DESC"]);
					txtSec80CVal1.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_ITEM_1"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_ITEM_1"])));
					txtSec80CRem2.Text = Convert.ToString(dr["CVIA_SEC80C_ITEM_2_DESC"]);
					txtSec80CVal2.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_ITEM_2"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_ITEM_2"])));
					txtSec80CRem3.Text = Convert.ToString(dr["CVIA_SEC80C_ITEM_3_DESC"]);
					txtSec80CVal3.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_ITEM_3"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_ITEM_3"])));
					txtSec80CRem4.Text = Convert.ToString(dr["CVIA_SEC80C_ITEM_4_DESC"]);
					txtSec80CVal4.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_ITEM_4"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_ITEM_4"])));
					txtSec80CRem5.Text = Convert.ToString(dr["CVIA_SEC80C_ITEM_5_DESC"]);
					txtSec80CVal5.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_ITEM_5"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_ITEM_5"])));
					txtSec80CRem6.Text = Convert.ToString(dr["CVIA_SEC80C_ITEM_6_DESC"]);
					txtSec80CVal6.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_ITEM_6"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_ITEM_6"])));
					// The 80C gross total goes into a label, but the 80C deduction total on the
					// next line goes into a text box like the item amounts.
					lblSec80CGA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_GROSS_TOTAL"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_GROSS_TOTAL"])));
					txtSec80CDA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80C_DED_TOTAL"])== "")?"0":Convert.ToString(dr["CVIA_SEC80C_DED_TOTAL"])));

					// The 80CCC, 80CCD and 80CCF amounts each come as a gross and a deduction
					// column, filled in the same NULL-to-0.00 way.
					txtSec80CCCGA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80CCC_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_SEC80CCC_GROSS_AMOUNT"])));
					txtSec80CCCDA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80CCC_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_SEC80CCC_DED_AMOUNT"])));
					txtSec80CCDGA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80CCD_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_SEC80CCD_GROSS_AMOUNT"])));
					txtSec80CCDDA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80CCD_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_SEC80CCD_DED_AMOUNT"])));
					// The 80CCE total deduction column fills lblSec80Total, so this label shows
					// the stored combined figure and not a sum worked out here.
					lblSec80Total.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80CCE_TOTAL_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_SEC80CCE_TOTAL_DED_AMOUNT"])));
					txtChViA80CCFGA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80CCF_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_SEC80CCF_GROSS_AMOUNT"])));
					txtChViA80CCFDA.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_SEC80CCF_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_SEC80CCF_DED_AMOUNT"])));
					// Each of the five other deduction items has four columns: description, gross,
					// qualifying and deduction amount. They fill the Rem, GA, QA and DA boxes with
					// the same item number.
					txtChViAOthersRem1.Text = Convert.ToString(dr["CVIA_OTH_ITEM_1_DESC"]);
					txtChViAOthersGA1.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_1_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_1_GROSS_AMOUNT"])));
					txtChViAOthersQA1.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_1_QUAL_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_1_QUAL_AMOUNT"])));
					txtChViAOthersDA1.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_1_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_1_DED_AMOUNT"])));
					txtChViAOthersRem2.Text = Convert.ToString(dr["CVIA_OTH_ITEM_2_DESC"]);
					txtChViAOthersGA2.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_2_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_2_GROSS_AMOUNT"])));
					txtChViAOthersQA2.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_2_QUAL_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_2_QUAL_AMOUNT"])));
					txtChViAOthersDA2.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_2_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_2_DED_AMOUNT"])));
					txtChViAOthersRem3.Text = Convert.ToString(dr["CVIA_OTH_ITEM_3_DESC"]);
					txtChViAOthersGA3.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_3_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_3_GROSS_AMOUNT"])));
					txtChViAOthersQA3.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_3_QUAL_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_3_QUAL_AMOUNT"])));
					txtChViAOthersDA3.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_3_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_3_DED_AMOUNT"])));
					txtChViAOthersRem4.Text = Convert.ToString(dr["CVIA_OTH_ITEM_4_DESC"]);
					txtChViAOthersGA4.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_4_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_4_GROSS_AMOUNT"])));
					txtChViAOthersQA4.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_4_QUAL_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_4_QUAL_AMOUNT"])));
					txtChViAOthersDA4.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_4_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_4_DED_AMOUNT"])));
					txtChViAOthersRem5.Text = Convert.ToString(dr["CVIA_OTH_ITEM_5_DESC"]);
					txtChViAOthersGA5.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_5_GROSS_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_5_GROSS_AMOUNT"])));
					txtChViAOthersQA5.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_5_QUAL_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_5_QUAL_AMOUNT"])));
					txtChViAOthersDA5.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_ITEM_5_DED_AMOUNT"])== "")?"0":Convert.ToString(dr["CVIA_OTH_ITEM_5_DED_AMOUNT"])));
					// Only the deduction total of the other items is read; there are no gross or
					// qualifying totals for them in the query.
					lblChViAOthersTotal.Text = string.Format("{0:0.00}",Convert.ToDouble((Convert.ToString(dr["CVIA_OTH_DED_TOTAL"])== "")?"0":Convert.ToString(dr["CVIA_OTH_DED_TOTAL"])));

					// The reader is closed before the early return, because the return leaves the
					// method without reaching the close calls after the loop.
					dr.Close();
					dr.Dispose();
					return true;
				}

				// Reached only when the first Read returned false, meaning no row matched Id.
				dr.Close();
				dr.Dispose();

				// The not-found case is reported to the user, while a null reader above returns
				// false without a message.
				cmnService.J_UserMessage("Data does not exist");
				// Clears any id kept by an earlier successful call, so lngSearchId does not keep
				// pointing at a record that could not be loaded.
				lngSearchId = 0;
				return false;
			}
			catch (Exception ex)
			{
				// dr is still null if the exception came before or from J_ExecSqlReturnReader, so
				// the guard stops Close from being called on null.
				if (dr != null)
				{
					dr.Close();
					dr.Dispose();
				}
				// Only the exception message is shown and lngSearchId is left as it was. It may
				// already hold Id if the failure happened while the controls were being filled.
				cmnService.J_UserMessage(ex.Message);
				return false;
			}
		} 
	}
}
