/*
 * Handler signature receiving the sender plus the mouse event that triggered it.
 */
using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
	public delegate void HeaderMenuEventHandler(object sender, MouseEventArgs e);
}
