/*
 * Handler signature receiving the sender and a StronaEventArgs instance.
 */
namespace SelroTro.Komponenty.kListView
{
	public delegate void StronaEventHandler(object sender, StronaEventArgs e);
}
