using System;

namespace SelroTro.Komponenty.kListView
{
	/// <summary>
	/// Grid lines of the list view.
	/// </summary>
	[Flags]
	public enum GridLines
	{
		/// <summary>
		/// no grid lines
		/// </summary>
		None = 0,
		/// <summary>
		/// horizontal grid lines
		/// </summary>
		Horizontal = 1,
		/// <summary>
		/// vertical grid lines
		/// </summary>
		Vertical = 2,
		/// <summary>
		/// horizontal and vertical grid lines
		/// </summary>
		Both = Horizontal + Vertical
	}
}
