namespace SelroTro.Komponenty.kListView
{
	/// <summary>
	/// Enum for filtering
	/// </summary>
	public enum EnumTypDanych
	{
		/// <summary>
		/// String
		/// </summary>
		Tekst,
		/// <summary>
		/// Long
		/// </summary>
		LCalkowita,
		/// <summary>
		/// 2 decimals
		/// </summary>
		L2Miejsca,
		/// <summary>
		/// 3 decimals
		/// </summary>
		L3Miejsca,
		/// <summary>
		/// 4 decimals
		/// </summary>
		L4Miejsca,
		/// <summary>
		/// Date
		/// </summary>
		Data,
		/// <summary>
		/// Date and time
		/// </summary>
		DataGodzina
	}
}
