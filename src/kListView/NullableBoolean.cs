namespace SelroTro.Komponenty.kListView
{
	/// <summary>
	/// Nullable boolean for filtering
	/// </summary>
	public enum NullableBoolean
	{
		/// <summary>
		/// not set
		/// </summary>
		NotSet = 0,
		/// <summary>
		/// true
		/// </summary>
		True = 1,
		/// <summary>
		/// false
		/// </summary>
		False = 2
	}
}
