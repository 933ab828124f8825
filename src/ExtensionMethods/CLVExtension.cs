using SelroTro.Komponenty.TreeList;

namespace SelroTro.Komponenty.ExtensionMethods
{
    public static class CLVExtension
    {
        /// <summary>
        /// Zwraca ContainerListViewItem będący aktualnym zaznaczonym itemem. W przypadku braku elementu zwraca null.
        /// </summary>
        public static ContainerListViewItem GetSelectedItem(this ContainerListView clvList)
        {
            // Null when the list is empty or nothing is selected. With several selected, only the
            // first of SelectedItems is returned.
            if (clvList.Items.Count > 0 && clvList.SelectedItems.Count > 0)
            {
                return clvList.SelectedItems[0];
            }
            else
            {
                return null;
            }
        }
    }
}
