using System;
using System.ComponentModel;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Dane zdarzenia listy dotyczącego jednego wiersza.
    /// </summary>
    public class ContainerListViewEventArgs : EventArgs
    {
        public ContainerListViewEventArgs(ContainerListViewItem item)
        {
            Item = item;
        }

        public ContainerListViewItem Item { get; private set; }
    }

    /// <summary>
    /// Dane zdarzenia listy, które obsługa może anulować (Cancel).
    /// </summary>
    public class ContainerListViewCancelEventArgs : CancelEventArgs
    {
        public ContainerListViewCancelEventArgs(ContainerListViewItem item)
        {
            Item = item;
        }

        public ContainerListViewItem Item { get; private set; }
    }
}
