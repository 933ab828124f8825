namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Represents a value that is permitted to be a <see langword="true"/> or <see langword="false"/>.
    /// </summary>
    public enum NullableBoolean
    {
        /// <summary>
        /// Being first, NotSet is the enum's default value and means neither true nor false.
        /// </summary>
        NotSet,
        True,
        False
    }
}
