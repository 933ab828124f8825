using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
    /// <summary>
    /// Handlers receive kListViewCancelEventArgs, so setting its cancel flag can stop the pending
    /// item action.
    /// </summary>
    public delegate void kListViewCancelEventHandler(object sender, kListViewCancelEventArgs e);
}
