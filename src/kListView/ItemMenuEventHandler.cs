/*
 * Handler signature taking a sender and the originating mouse event arguments.
 */
using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
	public delegate void ItemMenuEventHandler(object sender, MouseEventArgs e);
}
