/*
 * Models one tree row: its cell texts, its child rows, links to its parent and siblings, and its
 * expansion, check and filter state. A row learns its list through SetOwner, which walks the whole
 * subtree so that every descendant and every child collection share that list; while owner is
 * null, the setters change only fields. Changes are reported back to the list: Expanded asks
 * CzyMoznaRozwinac first, and Checked keeps the list's CheckedItems in step. Selection and focus
 * are not stored on the row but read from the list.
 */
namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Wiersz listy ContainerListView: teksty komórek (SubItems), wiersze podrzędne (Items) i
    /// powiązania z sąsiadami, które utrzymuje ContainerListViewItemCollection.
    /// </summary>
    public class ContainerListViewItem
    {
        private ContainerListView owner;
        private ContainerListViewItem parentItem;
        private ContainerListViewItem previousItem;
        private ContainerListViewItem nextItem;
        private readonly ContainerListViewItemCollection items;
        private readonly ContainerListViewSubItemCollection subItems;
        private bool expanded;
        private bool isChecked;
        private IFilter filtr;
        /// <summary>
        /// Starts at -1, so a row that has never been laid out reports no position;
        /// UstawWlasciciela deliberately leaves it unchanged.
        /// </summary>
        internal int layoutIndex = -1;

        public ContainerListViewItem()
            : this(string.Empty)
        {
        }

        public ContainerListViewItem(string text)
            : this(text, -1, -1)
        {
        }

        public ContainerListViewItem(string text, int imageIndex)
            : this(text, imageIndex, -1)
        {
        }

        /// <summary>
        /// Every constructor ends here, and the first subitem is created from text, so subItems[0]
        /// backs Text and a new row always has one cell; the shorter constructors pass -1 for the
        /// missing image indexes.
        /// </summary>
        public ContainerListViewItem(string text, int imageIndex, int selectedImageIndex)
        {
            items = new ContainerListViewItemCollection(this);
            subItems = new ContainerListViewSubItemCollection(this);
            subItems.Add(text);
            ImageIndex = imageIndex;
            SelectedImageIndex = selectedImageIndex;
        }

        public string Text
        {
            // The empty fallback is reached only after SubItems.Clear; the setter recreates the
            // first cell in that case.
            get { return subItems.Count > 0 ? subItems[0].Text : string.Empty; }
            set
            {
                if (subItems.Count == 0)
                {
                    subItems.Add(value);
                }
                else
                {
                    subItems[0].Text = value;
                }
            }
        }

        public ContainerListViewSubItemCollection SubItems
        {
            get { return subItems; }
        }

        /// <summary>
        /// Wiersze podrzędne.
        /// </summary>
        public ContainerListViewItemCollection Items
        {
            get { return items; }
        }

        public ContainerListViewItem ParentItem
        {
            get { return parentItem; }
        }

        public ContainerListViewItem PreviousItem
        {
            get { return previousItem; }
        }

        public ContainerListViewItem NextItem
        {
            get { return nextItem; }
        }

        public bool HasChildren
        {
            get { return items.Count > 0; }
        }

        /// <summary>
        /// Rozwinięcie wiersza; lista zgłasza wcześniej ItemExpanding lub ItemCollapsing, a Cancel
        /// zostawia wiersz bez zmian.
        /// </summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                // Returning early on an unchanged value means no ItemExpanding or ItemCollapsing
                // is raised and no layout is redone.
                if (value == expanded)
                {
                    return;
                }
                // The list is asked before the field changes, so a cancelled handler leaves both
                // the flag and the layout untouched; a row outside any list changes without
                // asking.
                if (owner != null && !owner.CzyMoznaRozwinac(this, value))
                {
                    return;
                }
                expanded = value;
                if (owner != null)
                {
                    owner.OdswiezUklad();
                }
            }
        }

        public bool Selected
        {
            // Selection exists only in the list's SelectedItems, so a row without a list always
            // reads as not selected, and the setter then does nothing.
            get { return owner != null && owner.SelectedItems.Contains(this); }
            set
            {
                if (owner != null)
                {
                    owner.Zaznacz(this, value, false, false, true);
                }
            }
        }

        public bool Focused
        {
            get { return owner != null && owner.FocusedItem == this; }
            set
            {
                if (owner == null)
                {
                    return;
                }
                // Focus is cleared only when this row holds it, so setting Focused to false on any
                // other row never takes focus from the focused one.
                if (value)
                {
                    owner.FocusItem(this);
                }
                else if (owner.FocusedItem == this)
                {
                    owner.FocusItem(null);
                }
            }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // The flag is kept even without a list; when the row later joins one,
                // UstawWlasciciela adds it to that list's CheckedItems.
                isChecked = value;
                if (owner != null)
                {
                    owner.CheckedItems.Remove(this);
                    if (value)
                    {
                        owner.CheckedItems.Add(this);
                    }
                    owner.Invalidate();
                }
            }
        }

        public int ImageIndex { get; set; }

        public int SelectedImageIndex { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Indeks w VisibleItems listy po ostatnim ułożeniu, -1 gdy wiersz nie jest pokazany.
        /// </summary>
        public int LayoutIndex
        {
            get { return layoutIndex; }
        }

        internal ContainerListView Wlasciciel
        {
            get { return owner; }
        }

        internal IFilter Filtr
        {
            get { return filtr; }
        }

        /// <summary>
        /// Przekazuje listę temu wierszowi, jego kolekcji i wszystkim wierszom podrzędnym; poza
        /// BeginUpdate/EndUpdate lista układa się od nowa.
        /// </summary>
        internal void SetOwner(ContainerListView v)
        {
            // The recursive work in UstawWlasciciela refreshes nothing, so OdswiezUklad runs once
            // for the whole subtree rather than once per row.
            UstawWlasciciela(v);
            if (v != null)
            {
                v.OdswiezUklad();
            }
        }

        private void UstawWlasciciela(ContainerListView v)
        {
            // A row moving to another list, or leaving one with v null, is dropped from the old
            // list's CheckedItems; assigning the same list again keeps its entry.
            if (owner != null && owner != v)
            {
                owner.CheckedItems.Remove(this);
            }
            owner = v;
            // LayoutIndex stays until the list lays out again, so RemoveRange can still compare
            // the rows it has just removed.
            if (v != null && isChecked && !v.CheckedItems.Contains(this))
            {
                // The Contains check keeps a checked row from being listed twice when the same
                // list is assigned again.
                v.CheckedItems.Add(this);
            }
            // The child collection gets the list first; each child then repeats these steps, so
            // the whole subtree ends up pointing at v with its checked rows registered there.
            items.SetOwner(v);
            for (int i = 0; i < items.Count; i++)
            {
                items[i].UstawWlasciciela(v);
            }
        }

        /// <summary>
        /// These setters only store the link; nothing here checks it against the parent's Items.
        /// </summary>
        internal void SetParent(ContainerListViewItem parent)
        {
            parentItem = parent;
        }

        internal void SetNextItem(ContainerListViewItem item)
        {
            nextItem = item;
        }

        internal void SetPreviousItem(ContainerListViewItem item)
        {
            previousItem = item;
        }

        /// <summary>
        /// Ustawia filtr decydujący, które wiersze podrzędne są pokazane (null pokazuje wszystkie);
        /// recursive daje ten sam filtr wierszom podrzędnym.
        /// </summary>
        public void SetFilter(IFilter filter, bool recursive)
        {
            // As with SetOwner, the recursive part refreshes nothing, so one OdswiezUklad covers
            // the subtree; a row without a list only stores the filter.
            UstawFiltr(filter, recursive);
            if (owner != null)
            {
                owner.OdswiezUklad();
            }
        }

        private void UstawFiltr(IFilter filter, bool recursive)
        {
            filtr = filter;
            if (recursive)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].UstawFiltr(filter, true);
                }
            }
        }
    }
}
