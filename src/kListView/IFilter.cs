namespace SelroTro.Komponenty.kListView
{
	/// <summary>
	/// Interface for filtering
	/// </summary>
	public interface IFilter
	{
		/// <summary>
		/// Belongs to filter
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		bool Belongs(object o);
	}
}
