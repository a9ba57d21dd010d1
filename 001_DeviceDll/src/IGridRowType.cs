using System.Windows.Forms;

namespace DeviceDll
{
    /// <summary>
    /// Takes the grid row the user picked in the device editor.
    /// </summary>
    public interface IGridRowType
    {
        void SelectType(DataGridViewRow nRow);
    }
}
