namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Specifies the behavior of a <see cref="ContainerListViewColumnHeader"/> whenever the control is resized
    /// </summary>
    public enum ColumnWidthBehavior
    {
        /// <summary>
        /// Column keeps its width the same.
        /// </summary>
        Normal,      
        /// <summary>
        /// Column maintain the same percent of total column width.
        /// </summary>
        MaintainPercent,
        /// <summary>
        /// Column checks width of first column with fill bahavior and takes that amount of space
        /// </summary>
        Fill,
    }
}
