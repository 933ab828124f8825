namespace SelroTro.Komponenty.kListView
{
	/// <summary>
	/// Type enum for column sorting 
	/// </summary>
	public enum SortDataType
	{
		/// <summary>
		/// Nothing special
		/// </summary>
		None,
		/// <summary>
		/// String
		/// </summary>
		String,
		/// <summary>
		/// Integer
		/// </summary>
		Integer,
		/// <summary>
		/// Double
		/// </summary>
		Double,
		/// <summary>
		/// Date types
		/// </summary>
		Date,
		/// <summary>
		/// Custom class
		/// </summary>
		Custom
	}
}
