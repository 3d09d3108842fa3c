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
    }
}
