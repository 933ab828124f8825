using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Komponenty.kListView
{
    /// <summary>
    /// Handlers receive ContainerListViewCancelEventArgs, so setting its cancel flag can stop the pending
    /// item action.
    /// </summary>
    public delegate void kListViewCancelEventHandler(object sender, ContainerListViewCancelEventArgs e);
}
