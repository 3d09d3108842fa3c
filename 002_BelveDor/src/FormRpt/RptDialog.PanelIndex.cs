/*
 * Adds to the partial dialog form a nested enum naming eight indexed slots, from display text to
 * date-time.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BelveDor.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Members take implicit values 0 to 7 in declared order, so reordering or inserting shifts
		/// every later index.
		/// </summary>
		public enum enmPanelIndex
		{ 
			eDisplayText,
			eFAYear,
			eBranchName,
			eServerName,
			eDatabase,
			eUserName,
			eProgressBar,
			eDateTime
		}
	}
}
