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

        /// <summary>
        /// Mono's grid starts editing its current cell when it takes the focus, and throws when it
        /// shows no row: an empty grid takes the focus without that.
        /// </summary>
        protected override void OnEnter(System.EventArgs e)
        {
            if (CurrentRowIndex >= 0)
                base.OnEnter(e);
        }
    }
}
