using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
    /// <summary>
    /// Handler signature for kListView item events; sender is the raising control, e carries the
    /// item details.
    /// </summary>
    public delegate void kListViewEventHandler(object sender, kListViewEventArgs e);
}
