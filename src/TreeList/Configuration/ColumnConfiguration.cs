/*
 * Holds one column's saved order, visibility and width, set only through the constructor and
 * stored by XmlColumnsConfigurationManager as one row.
 */
namespace SelroTro.Komponenty.TreeList.Configuration
{
    public struct ColumnConfiguration
    {
        public ColumnConfiguration(int order, bool isVisible, int width)
        {
            Order = order;
            IsVisible = isVisible;
            Width = width;
        }

        public int Order { get; private set; }

        public bool IsVisible { get; private set; }

        public int Width { get; private set; }
    }
}
