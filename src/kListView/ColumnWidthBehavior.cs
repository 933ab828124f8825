namespace SelroTro.Komponenty.kListView
{
	/// <summary>
	/// Zachowywanie się kolumn listview
	/// </summary>
	public enum ColumnWidthBehavior
	{
		/// <summary>
		/// Obsługa niezmieniana
		/// </summary>
		Normal,
		/// <summary>
		/// Zachowana proporcja
		/// </summary>
		MaintainPercent,
		/// <summary>
		/// 100 procent
		/// </summary>
		Fill
	}
}
