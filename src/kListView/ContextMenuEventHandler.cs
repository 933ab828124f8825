/*
 * Handler signature taking the sender and the triggering mouse event data.
 */
using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
	public delegate void ContextMenuEventHandler(object sender, MouseEventArgs e);
}
