/*
 * Recomputes a total correction count for every batch header in COR_HDR_BATCH and writes it back
 * to that table's TOTAL_CORRECTION column. UpdateTotalCorrection first counts the batches to size
 * an id array, then reads the ids in ascending order. For each id it runs eight scalar queries
 * against the company, challan, deductee and salary tables through dmlService, turns each result
 * into a number with cmnService, and stores the sum. The SQL text is built in strSQL, a field
 * shared by the rest of this partial form. Dispose releases the form's designer components.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using BelveDor.Classes;
namespace BelveDor.FormRpt
{
    #region FORM RptDialog
    public partial class RptDialog : System.Windows.Forms.Form
	{
        #region[UpdateTotalCorrection]
        /// <summary>
        /// Works per batch: its eight counts are added together and written before the next batch
        /// is read. If an update fails, the method stops, so earlier batches keep their new totals
        /// and later ones keep whatever they held before.
        /// </summary>
        private void UpdateTotalCorrection()
        {
            string[,] gstrConsolidationId;
            IDataReader rdrReader = null;
            long lngCondition;
            long lngIdx;
            long lngTotalCorrection;
            long lngBatchUpdationIndicator;
            long lngChallanUpdationIndicator;
            long lngNewDeducteeInd;
            long lngNewChallanInd;
            long lngPanNotAvblDeductee;
            long lngNatureOfPaymentCnt;
            long lngSalaryCnt;
            long lngTokenNoCnt;

            strSQL = "SELECT COUNT(BATCH_HEADER_ID) AS COUNT_BATCH_HEADER_ID " + 
                     " FROM COR_HDR_BATCH";
            // The row count sets the first dimension of the id array, which has one string column
            // per batch.
            lngCondition = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
            gstrConsolidationId = new string[lngCondition, 1];
            
            strSQL = "SELECT BATCH_HEADER_ID " +
                     " FROM COR_HDR_BATCH ORDER BY BATCH_HEADER_ID";
            rdrReader = dmlService.J_ExecSqlReturnReader(strSQL);
            // If the reader cannot be obtained, the method returns and no batch total is changed.
            if (rdrReader == null)
            {
                return;
            }
            lngIdx = 0;
            while (rdrReader.Read())
            {
                // Ids are kept as strings here and turned back into integers with
                // J_ReturnInt32Value each time they go into a query.
                gstrConsolidationId[lngIdx, 0] = rdrReader["BATCH_HEADER_ID"].ToString();
                lngIdx += 1;
            }
            rdrReader.Close();

            // With no batch rows the loop is skipped and nothing is written.
            if (lngIdx > 0)
            {
                for(long lngCnt = 0; lngCnt <= lngIdx - 1; lngCnt++)
                {
                    // For Batch Updation Indication    

                    #region[BATCH UPDATION INDICATOR]
                    lngBatchUpdationIndicator = 0;
                    // Unlike the other seven terms, this is the stored indicator value read from
                    // COR_TRN_COMPANY for the batch, not a row count. It is added to the total as
                    // it is.
                    lngBatchUpdationIndicator = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_UPDATION_INDICATOR " +
                                                    " FROM COR_TRN_COMPANY" +
                                                    " WHERE BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]))));
                    #endregion


                    #region[CHALLAN UPDATION INDICATOR]
                    // For Challan Updation Indication
                    lngChallanUpdationIndicator = 0;
                    // Counts the batch's challan rows whose CHALLAN_UPDATION_INDICATOR equals 1.
                    lngChallanUpdationIndicator = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(CHALLAN_UPDATION_INDICATOR) FROM COR_TRN_CHALLAN WHERE " +
                                                    " CHALLAN_UPDATION_INDICATOR =" +
                                                    1 +
                                                    " AND BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]))));
                    #endregion


                    #region[NEW DEDUCTEE INDICATOR]
                    // For NewDeductee Indication
                    lngNewDeducteeInd = 0;
                    // Counts deductee rows of the batch whose MODE is U, D or A. These rows never
                    // overlap the MODE = 'O' count below.
                    lngNewDeducteeInd = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE IN ('U','D','A') AND " +
                                                    " BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]))));
                    #endregion


                    #region [PAN UPDATION INDICATOR]
                    // For PAN Updation Indication
                    lngPanNotAvblDeductee = 0;
                    // A deductee row can match both this PAN condition and the MODE condition
                    // above. When it does, it adds to the total twice.
                    lngPanNotAvblDeductee = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE " +
                                                    " PAN_UPDATION_INDICATOR =" +
                                                    1 +
                                                    " AND BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]))));
                    #endregion


                    #region[CHALLAN]
                    // For New Challan 
                    lngNewChallanInd = 0;
                    // Counts the batch's challans whose HDR_CHALLAN_ID is 0.
                    lngNewChallanInd = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_CHALLAN_ID) " +
                                                    " FROM COR_TRN_CHALLAN " +
                                                    " WHERE HDR_CHALLAN_ID =0 " +
                                                    " AND BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]))));
                    #endregion

                    #region[Nature of Payment]
                    // Nature Of Payment
                    lngNatureOfPaymentCnt = 0;
                    // Counts deductee rows of the batch whose MODE is 'O'.
                    lngNatureOfPaymentCnt = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) " +
                                                    " FROM COR_TRN_DEDUCTEE_DETAILS " +
                                                    " WHERE MODE = 'O' " +
                                                    " AND BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]))));
                    #endregion

                    #region[PAN For Salary]
                    // For PAN Updation Indication
                    lngSalaryCnt = 0;
                    // Salary rows are filtered by the batch id of the current loop pass.
                    lngSalaryCnt = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) " +
                                                    " FROM COR_TRN_SALARY_DETAILS" +
                                                    " WHERE " +
                                                    " PAN_UPDATION_INDICATOR =" +
                                                    1 +
                                                    " AND BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]) + " ")));
                    #endregion


                    #region[Token No]
                    // Token NO Indication
                    lngTokenNoCnt = 0;
                    // Counts salary rows whose MODE is not an empty string, filtered by the same
                    // batch id.
                    lngTokenNoCnt = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) " +
                                                    " FROM COR_TRN_SALARY_DETAILS" +
                                                    " WHERE " +
                                                    " MODE <> '' " +
                                                    " AND BATCH_HEADER_ID = " +
                                                    cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]) + " ")));
                    #endregion


                    #region[WRITE TOTAL CORRCTION COUNT IN COR_HDR_BATCH]
                    // Example: indicator 1, two flagged challans, three U/D/A deductees, one
                    // PAN-flagged deductee, no challans with header id 0, two 'O' deductees, one
                    // PAN-flagged salary row and four salary rows with a non-empty MODE give
                    // 1+2+3+1+0+2+1+4 = 14.
                    lngTotalCorrection = lngBatchUpdationIndicator + lngChallanUpdationIndicator
                                          + lngNewDeducteeInd + lngPanNotAvblDeductee
                                          + lngNewChallanInd + lngNatureOfPaymentCnt + lngSalaryCnt + lngTokenNoCnt;

                        // The total is written only to the row of the batch currently being
                        // processed in the loop.
                        strSQL = "UPDATE COR_HDR_BATCH SET " +
                                 "              TOTAL_CORRECTION = " +
                                 lngTotalCorrection +
                                 "      WHERE  BATCH_HEADER_ID  = " +
                                 cmnService.J_ReturnInt32Value(gstrConsolidationId[lngCnt, 0]);

                        // J_ExecSql reports success as a boolean. A false result ends the whole
                        // method, not just this pass of the loop.
                        if (!dmlService.J_ExecSql(strSQL))
                        {
                            return;
                        }

                    #endregion
                }
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Standard form disposal: the components container is released only on an explicit dispose
        /// and only if the designer created it. The base form is then disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
    #endregion
}
