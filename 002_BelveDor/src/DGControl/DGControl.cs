using System.Windows.Forms;

namespace DGControl
{
    /// <summary>
    /// The challan and deductee grids of the transaction forms. The forms set and read only the
    /// members of the DataGrid it is (CurrentRowIndex, the [row, column] cells, Select, HitTest);
    /// DMLService.J_ShowDataInGrid and J_setGridPosition take it by ref.
    /// </summary>
    public class DGControl : DataGrid
    {
        /// <summary>
        /// -1 while the grid shows no row, as the forms' click handlers expect before they read
        /// the key of the current row.
        /// </summary>
        public new int CurrentRowIndex
        {
            get { return (DataSource == null || BindingContext[DataSource, DataMember].Count == 0) ? -1 : base.CurrentRowIndex; }
            set { base.CurrentRowIndex = value; }
        }
    }
}
