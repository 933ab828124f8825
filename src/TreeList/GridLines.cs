using System;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Specifies which grid lines are visible between items in a <see cref="ContainerListView"/>.
    /// </summary>
    [Flags]
    public enum GridLines
    {
        None = 0x00,
        Horizontal = 0x01,
        Vertical = 0x02,
        /// <summary>
        /// Both equals Horizontal | Vertical, so test single lines with a bitwise AND, not
        /// equality.
        /// </summary>
        Both = 0x03
    }
}
