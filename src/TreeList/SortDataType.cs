namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Specifies how the group items in a column are sorted.
    /// </summary>
    public enum SortDataType
    {
        /// <summary>
        /// Data is not sorted.
        /// </summary>
        None,
        /// <summary>
        /// Data is sorted as a string.
        /// </summary>
        String,
        /// <summary>
        /// Data is sorted as a 32-bit signed integer.
        /// </summary>
        Integer,
        /// <summary>
        /// Data is sorted as a double-precision floating-point number.
        /// </summary>
        Double,
        /// <summary>
        /// Data is sorted as a <see cref="System.DateTime"/>
        /// </summary>
        Date,
        /// <summary>
        /// Data is sorted using a callback routine set by the <see cref="ContainerListViewSubItem.SortData"/> property.
        /// </summary>
        Custom,
		/// <summary>
		/// Data contains an image in icon etc.
		/// </summary>
		Graphics
    }
}
