/*
 * Declares a handler signature taking a sender and ContainerListViewEventArgs.
 */
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Komponenty.kListView
{
    public delegate void kListViewEventHandler(object sender, ContainerListViewEventArgs e);
}
