namespace SelroTro.Komponenty.kListView
{
	/// <summary>
	/// Zachowanie sie listview
	/// </summary>
	public enum ControlResizeBehavior
	{
		/// <summary>
		/// Zmienny
		/// </summary>
		None,
		/// <summary>
		/// Wysokościowy
		/// </summary>
		HeightFit,
		/// <summary>
		/// Wysokościowy z maintain
		/// </summary>
		HeightFitMaintainRatio,
		/// <summary>
		/// Szerokościowy
		/// </summary>
		WidthFit,
		/// <summary>
		/// Szerokościowy z maintain
		/// </summary>
		WidthFitMaintainRatio,
		/// <summary>
		/// Pełny
		/// </summary>
		BothFit
	}
}
