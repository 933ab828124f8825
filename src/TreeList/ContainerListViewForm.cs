/*
 * Delegate signatures for list view events: plain and cancelable ContainerListView events,
 * mouse-driven context, item and header menu events, and StronaEventArgs events.
 */
using System.Windows.Forms;
using SelroTro.Komponenty.kListView;

namespace SelroTro.Komponenty.TreeList
{
    public delegate void ContainerListViewEventHandler(object sender, ContainerListViewEventArgs e);

    public delegate void ContainerListViewCancelEventHandler(object sender, ContainerListViewCancelEventArgs e);

    public delegate void ContextMenuEventHandler(object sender, MouseEventArgs e);

    public delegate void ItemMenuEventHandler(object sender, MouseEventArgs e);   
    
    public delegate void HeaderMenuEventHandler(object sender, MouseEventArgs e);

    public delegate void StronaEventHandler(object sender, StronaEventArgs e);
    }
