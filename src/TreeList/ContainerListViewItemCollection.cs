/*
 * Keeps the child rows of one ContainerListViewItem in an ArrayList and, alongside the list order,
 * maintains a doubly linked chain through each row's PreviousItem and NextItem. Every typed
 * insertion path ends in Insert(int, ContainerListViewItem), which splices the row into the chain
 * and then gives it this collection's parent and owner. Remove and both RemoveRange overloads go
 * through InternalRemove, which unlinks the row and detaches it. The owner list view is shared
 * state: most mutators bracket their work with owner.BeginUpdate/EndUpdate and also adjust its
 * selection, checked, visible and filter state. Non-generic IList and ICollection members forward
 * to the typed ones, casting with as.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroTro.Komponenty.TreeList
{
	public sealed class ContainerListViewItemCollection : ICollection, IEnumerable, IList
	{
		/// <summary>
		/// Rows in display order; index order here and the Previous/Next chain must describe the
		/// same sequence.
		/// </summary>
		private ArrayList innerList;

		/// <summary>
		/// The item whose children these rows are; each inserted row gets it through SetParent, and
		/// AddRange checks its ParentItem to detect the top level.
		/// </summary>
		private ContainerListViewItem parent;

		/// <summary>
		/// Stays null until SetOwner is called, because the constructor sets only the parent, so
		/// members that dereference owner need SetOwner first.
		/// </summary>
		private ContainerListView owner;

		public ContainerListViewItem this[int index]
		{
			get
			{
				// The cast uses as, so a non-row entry would read as null; an out-of-range index
				// throws from ArrayList.
				ContainerListViewItem containerListViewItems = this.innerList[index] as ContainerListViewItem;
				return containerListViewItems;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", "Nie mo¿na przypisaæ wartoœci pustej");
				}
				// Only a different row is swapped in: the old row loses its owner and the new one
				// gets this collection's owner, the old row's neighbours and its parent.
				if (value != this.innerList[index])
				{
					ContainerListViewItem item = this[index];
					item.SetOwner((ContainerListView)null);
					this.innerList[index] = value;
					// The old row's links are still intact here, so they supply the new row's
					// neighbours, and those neighbours are then pointed at the new row.
					value.SetPreviousItem(item.PreviousItem);
					value.SetNextItem(item.NextItem);
					if (item.PreviousItem != null) item.PreviousItem.SetNextItem(value);
					if (item.NextItem != null) item.NextItem.SetPreviousItem(value);
					value.SetParent(this.parent);
					value.SetOwner(this.owner);
				}
			}
		}


		/// <summary>
		/// The argument named owner is stored as the parent; the list view owner is left unset.
		/// </summary>
		internal ContainerListViewItemCollection(ContainerListViewItem owner)
		{
			this.innerList = new ArrayList();
			this.parent = owner;
		}

		/// <summary>
		/// Returns the count before insertion, which is the new row's index: with 3 rows the item
		/// goes to index 3 and 3 is returned.
		/// </summary>
		public int Add(ContainerListViewItem item)
		{
			int count = this.innerList.Count;
			this.Insert(count, item);
			int num = count;
			return num;
		}

		/// <summary>
		/// The string overloads build a new row and route it through Insert, returning that row.
		/// </summary>
		public ContainerListViewItem Add(string text)
		{
			ContainerListViewItem containerListViewItems = this.Insert(this.innerList.Count, text);
			return containerListViewItems;
		}

		public ContainerListViewItem Add(string text, int imageIndex)
		{
			ContainerListViewItem containerListViewItems = this.Insert(this.innerList.Count, text, imageIndex);
			return containerListViewItems;
		}

		public ContainerListViewItem Add(string text, int imageIndex, int selectedImageIndex)
		{
			ContainerListViewItem containerListViewItems = this.Insert(this.innerList.Count, text, imageIndex, selectedImageIndex);
			return containerListViewItems;
		}

		/// <summary>
		/// A null or empty array returns before the owner is touched.
		/// </summary>
		public void AddRange(ContainerListViewItem[] items)
		{
			if (items == null)
			{
				return;
			}

			if (items.Length == 0)
			{
				return;
			}

			this.owner.BeginUpdate();
            // Monitor locks are reentrant, so the lock Insert takes on the same SyncRoot does not
            // block this thread.
            lock (this.innerList.SyncRoot)
			{
				for (int i = 0; i < (int)items.Length; i++)
				{
					this.Add(items[i]);
				}
			}
            // Only at the top level are the filter text emptied, the filter reset and the first
            // row of this batch selected.
            if (this.parent.ParentItem == null)
            {
                if (this.owner.FilterTextBox != null)
                {
                    this.owner.FilterTextBox.Text = string.Empty;
                }
                this.owner.ResetFilter(true);
                this.owner.SetItemSelected(items[0], true, false, true);
            }
            this.owner.EndUpdate();
        }

		public bool Contains(ContainerListViewItem item)
		{
			bool flag = this.innerList.Contains(item);
			return flag;
		}

		/// <summary>
		/// Detaches every row, disposes hosted controls, empties the list, then resets the parent's
		/// filter and the owner's search result, visible and checked items and filter.
		/// </summary>
		public void Clear()
		{
            this.owner.BeginUpdate();
			if (this.owner.SelectedItems.Count > 0)
			{
                this.owner.SelectedItems.Clear();
			}
			for (int i = 0; i < this.innerList.Count; i++)
			{
				ContainerListViewItem item = this[i];
				item.Selected = false;
				item.Focused = false;
				item.SetOwner((ContainerListView)null);
				for (int j = 0; j < item.SubItems.Count; j++)
				{
					// A hosted control is detached from its parent control, hidden and disposed
					// before the reference is dropped.
					if (item.SubItems[j].ItemControl != null)
					{
						item.SubItems[j].ItemControl.Parent = (System.Windows.Forms.Control)null;
						item.SubItems[j].ItemControl.Visible = false;
						item.SubItems[j].ItemControl.Dispose();
						item.SubItems[j].ItemControl = null;
					}
					// The Item reached through each sub item has its chain links and parent
					// cleared.
					item.SubItems[j].Item.SetNextItem((ContainerListViewItem)null);
					item.SubItems[j].Item.SetParent((ContainerListViewItem)null);
					item.SubItems[j].Item.SetPreviousItem((ContainerListViewItem)null);
				}
				item.SubItems.Clear();
			}
			this.innerList.Clear();
			this.parent.SetFilter((IFilter)null, true);
            this.owner._searchResult_ = new List<ContainerListViewItem>();
            // EndUpdate runs before VisibleItems and CheckedItems are emptied and the owner filter
            // is cleared.
            this.owner.EndUpdate();
            this.owner.VisibleItems.Clear();
            this.owner.CheckedItems.Clear();	
			this.owner.ClearFilter();
		}


        /// <summary>
        /// Same steps as Clear(), except owner.ClearFilter runs only when czyscFiltr is true.
        /// </summary>
        public void Clear(bool czyscFiltr)
        {
            this.owner.BeginUpdate();
            if (this.owner.SelectedItems.Count > 0)
            {
                this.owner.SelectedItems.Clear();
            }
            for (int i = 0; i < this.innerList.Count; i++)
            {
                ContainerListViewItem item = this[i];
                item.Selected = false;
                item.Focused = false;
                item.SetOwner((ContainerListView)null);
                for (int j = 0; j < item.SubItems.Count; j++)
                {
                    if (item.SubItems[j].ItemControl != null)
                    {
                        item.SubItems[j].ItemControl.Parent = (System.Windows.Forms.Control)null;
                        item.SubItems[j].ItemControl.Visible = false;
                        item.SubItems[j].ItemControl.Dispose();
                        item.SubItems[j].ItemControl = null;
                    }
                    item.SubItems[j].Item.SetNextItem((ContainerListViewItem)null);
                    item.SubItems[j].Item.SetParent((ContainerListViewItem)null);
                    item.SubItems[j].Item.SetPreviousItem((ContainerListViewItem)null);
                }
                item.SubItems.Clear();
            }
            this.innerList.Clear();
            this.parent.SetFilter((IFilter)null, true);
            this.owner._searchResult_ = new List<ContainerListViewItem>();
            this.owner.EndUpdate();
            this.owner.VisibleItems.Clear();
            this.owner.CheckedItems.Clear();
            if (czyscFiltr)
            {
                this.owner.ClearFilter();
            }
        }


        /// <summary>
        /// ArrayList.CopyTo throws when array has too little room after arrayIndex.
        /// </summary>
        public void CopyTo(ContainerListViewItem[] array, int arrayIndex)
		{
			this.innerList.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get
			{
				int num = this.innerList.Count;
				return num;
			}
		}

		public int IndexOf(ContainerListViewItem item)
		{
			int num = this.innerList.IndexOf(item);
			return num;
		}

		/// <summary>
		/// Index must lie in 0..Count; an out-of-range index matches none of the linking branches,
		/// and ArrayList.Insert throws. Example: rows A,B,C and index 1 take the middle branch: X
		/// links to A and B, A.Next and B.Previous become X, and the list reads A,X,B,C.
		/// </summary>
		public void Insert(int index, ContainerListViewItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("Wartoœæ element nie mo¿e byæ pusta.");
			}
			// Links left from an earlier list are dropped; the branches below set the new ones.
			item.SetPreviousItem((ContainerListViewItem)null);
			item.SetNextItem((ContainerListViewItem)null);
			// Inserting at the front of a non-empty list; on an empty list every branch is skipped
			// and the row keeps no neighbours.
			if (this.innerList.Count != 0 && index == 0)
			{
				ContainerListViewItem containerListViewItems = this.innerList[0] as ContainerListViewItem;
				item.SetNextItem(containerListViewItems);
				containerListViewItems.SetPreviousItem(item);
			}
			if (this.innerList.Count != 0 && index > 0 && index < this.innerList.Count)
			{
				ContainerListViewItem containerListViewItems2 = this.innerList[index - 1] as ContainerListViewItem;
				ContainerListViewItem containerListViewItems3 = this.innerList[index] as ContainerListViewItem;
				item.SetPreviousItem(containerListViewItems2);
				item.SetNextItem(containerListViewItems3);
				containerListViewItems2.SetNextItem(item);
				containerListViewItems3.SetPreviousItem(item);
			}
			// Appending: the old last row is linked; the new row has no NextItem.
			if (this.innerList.Count != 0 && this.innerList.Count == index)
			{
				ContainerListViewItem containerListViewItems4 = this.innerList[index - 1] as ContainerListViewItem;
				item.SetPreviousItem(containerListViewItems4);
				containerListViewItems4.SetNextItem(item);
			}
			lock (this.innerList.SyncRoot)
			{
				this.innerList.Insert(index, item);
			}
			// Parent and owner are assigned only after the row is in the list.
			item.SetParent(this.parent);
			item.SetOwner(this.owner);
		}

		public ContainerListViewItem Insert(int index, string text)
		{
			ContainerListViewItem containerListViewItem = new ContainerListViewItem(text);
			this.Insert(index, containerListViewItem);
			ContainerListViewItem containerListViewItem1 = containerListViewItem;
            return containerListViewItem1;
		}

		public ContainerListViewItem Insert(int index, string text, int imageIndex)
		{
			ContainerListViewItem containerListViewItem = new ContainerListViewItem(text, imageIndex);
			this.Insert(index, containerListViewItem);
			ContainerListViewItem containerListViewItem1 = containerListViewItem;
            return containerListViewItem1;
		}

		public ContainerListViewItem Insert(int index, string text, int imageIndex, int selectedImageIndex)
		{
			ContainerListViewItem containerListViewItem = new ContainerListViewItem(text, imageIndex, selectedImageIndex);
			this.Insert(index, containerListViewItem);
			ContainerListViewItem containerListViewItem1 = containerListViewItem;
            return containerListViewItem1;
		}

        /// <summary>
        /// Unlinks the row and returns its predecessor, or null when it was first. Example: A,B,C
        /// removing B links A and C and returns A; removing A returns null. Sub-item controls are
        /// only hidden here, not disposed as in Clear, and callers supply BeginUpdate/EndUpdate.
        /// </summary>
        internal ContainerListViewItem InternalRemove(ContainerListViewItem a)
		{
			ContainerListViewItem containerListViewItems = null;
			if (a.PreviousItem != null && a.NextItem != null)
			{
				a.PreviousItem.SetNextItem(a.NextItem);
				a.NextItem.SetPreviousItem(a.PreviousItem);
				containerListViewItems = a.PreviousItem;
			}
			else if (a.PreviousItem != null)
			{
				a.PreviousItem.SetNextItem((ContainerListViewItem)null);
				containerListViewItems = a.PreviousItem;
			}
			else if (a.NextItem != null)
			{
				a.NextItem.SetPreviousItem((ContainerListViewItem)null);
			}
			lock (this.innerList.SyncRoot)
			{
				this.innerList.Remove(a);
			}
			a.Selected = false;
			a.Focused = false;
			a.SetOwner((ContainerListView)null);
			a.SetParent((ContainerListViewItem)null);
			foreach (ContainerListViewSubItem subItem in (IEnumerable)a.SubItems)
			{
				if (subItem.ItemControl != null)
				{
					subItem.ItemControl.Visible = false;
				}
			}
			// The row also leaves the owner's checked set.
			this.owner.CheckedItems.Remove(a);
			ContainerListViewItem containerListViewItems1 = containerListViewItems;
            return containerListViewItems1;
		}

        /// <summary>
        /// A null item is ignored; otherwise focus moves to the returned predecessor, which is null
        /// when the first row was removed.
        /// </summary>
        public void Remove(ContainerListViewItem item)
        {
            ContainerListViewItem containerListViewItem;
            if (item == null)
            {
            }
            else
            {
                this.owner.BeginUpdate();
                containerListViewItem = this.InternalRemove(item);				
                this.owner.FocusItem(containerListViewItem);
                this.owner.EndUpdate();				
            }
        }

        /// <summary>
        /// Rows are removed from the end backwards. The focus candidate is replaced while it is
        /// still null, when a removal returns null, or when the returned row has a lower
        /// LayoutIndex.
        /// </summary>
        public void RemoveRange(ContainerListViewItemCollection items)
		{
			if (items == null)
			{
				return;
			}
			this.owner.BeginUpdate();
			ContainerListViewItem containerListViewItem = null;
			for (int i = items.Count - 1; i >= 0; i--)
			{
				ContainerListViewItem containerListViewItem1 = this.InternalRemove(items[i]);
				if (containerListViewItem == null || containerListViewItem1 == null || containerListViewItem1.LayoutIndex < containerListViewItem.LayoutIndex)
				{
					containerListViewItem = containerListViewItem1;
				}
			}
            this.owner.FocusItem(containerListViewItem);
			this.owner.EndUpdate();
		}

		/// <summary>
		/// Starts from owner.LastVisibleItem; if that is null the candidate stays null and focus
		/// goes to null. Example: last visible at LayoutIndex 10 and predecessors at 7 then 4 leave
		/// the row at 4 focused.
		/// </summary>
		public void RemoveRange(IList<ContainerListViewItem> items)
		{
			if (items == null)
			{
				return;
			}
			this.owner.BeginUpdate();
			ContainerListViewItem lastVisibleItem = this.owner.LastVisibleItem;
			for (int i = items.Count - 1; i >= 0; i--)
			{
				ContainerListViewItem containerListViewItem = this.InternalRemove(items[i]);
				if (lastVisibleItem != null && (containerListViewItem == null || containerListViewItem.LayoutIndex < lastVisibleItem.LayoutIndex))
				{
					lastVisibleItem = containerListViewItem;
				}
			}
            this.owner.FocusItem(lastVisibleItem);
			this.owner.EndUpdate();
		}

		/// <summary>
		/// Sorts with the given comparer, or StandardSortComparer when none is given, then rebuilds
		/// the Previous/Next chain in the new order. An exception from the comparer reaches the
		/// caller, and the rows may be left in a partial order.
		/// </summary>
		public void Sort(IComparer comparer, bool recursiveSort)
		{
			try
			{
				if (comparer != null)
				{
					this.innerList.Sort(comparer);
				}
				else
				{
					StandardSortComparer standardSortComparer = new StandardSortComparer();
					this.innerList.Sort(standardSortComparer);
				}
				// Previous starts null so the first row gets no PreviousItem; each row then links
				// back to the one before it.
				ContainerListViewItem containerListViewItem = null;
				ContainerListViewItem containerListViewItem1 = null;
				for (int i = 0; i < this.innerList.Count; i++)
				{
					containerListViewItem1 = this[i];
					containerListViewItem1.SetPreviousItem(containerListViewItem);
					if (containerListViewItem != null)
					{
						containerListViewItem.SetNextItem(containerListViewItem1);
					}
					containerListViewItem = containerListViewItem1;
					if (recursiveSort && containerListViewItem1.HasChildren)
					{
						// The same comparer, possibly null, is passed down, so child lists also
						// fall back to StandardSortComparer.
						containerListViewItem1.Items.Sort(comparer, recursiveSort);
					}
				}
				// Clears the last row's NextItem, which may still point to a row that preceded it
				// before sorting.
				if (containerListViewItem1 != null)
				{
					containerListViewItem1.SetNextItem((ContainerListViewItem)null);
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// A value that is not a row becomes null, which Insert rejects with ArgumentNullException.
		/// </summary>
		int System.Collections.IList.Add(object value)
		{
			int num = this.Add(value as ContainerListViewItem);
			int num1 = num;
			return num1;
		}

		bool System.Collections.IList.Contains(object value)
		{
			bool flag = this.Contains(value as ContainerListViewItem);
			bool flag1 = flag;
			return flag1;
		}

		int System.Collections.IList.IndexOf(object value)
		{
			int num = this.IndexOf(value as ContainerListViewItem);
			int num1 = num;
			return num1;
		}

		void System.Collections.IList.Insert(int index, object value)
		{
			this.Insert(index, value as ContainerListViewItem);
		}

		/// <summary>
		/// A value that is not a row becomes null, which Remove ignores.
		/// </summary>
		void System.Collections.IList.Remove(object value)
		{
			this.Remove(value as ContainerListViewItem);
		}

		/// <summary>
		/// Removes the row at index as Remove does, unlinking it and resetting its owner.
		/// </summary>
		void System.Collections.IList.RemoveAt(int index)
		{
			this.Remove(this[index]);
		}

		/// <summary>
		/// The collection can grow, shrink and be written.
		/// </summary>
		bool System.Collections.IList.IsFixedSize
		{
			get
			{
				bool flag = false;
				bool flag1 = flag;
				return flag1;
			}
		}

		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				bool flag = false;
				bool flag1 = flag;
				return flag1;
			}
		}

		object System.Collections.IList.this[int index]
		{
			get
			{
				object obj = this[index];
				object obj1 = obj;
				return obj1;
			}
			set
			{
				// A value that is not a row becomes null and the typed indexer throws
				// ArgumentNullException.
				this[index] = value as ContainerListViewItem;
			}
		}

		void System.Collections.ICollection.CopyTo(Array array, int index)
		{
			this.innerList.CopyTo(array, index);
		}

		/// <summary>
		/// The same object that Insert, AddRange and InternalRemove lock on.
		/// </summary>
		object System.Collections.ICollection.SyncRoot
		{
			get
			{
				object syncRoot = this.innerList.SyncRoot;
				object obj = syncRoot;
				return obj;
			}
		}

		bool System.Collections.ICollection.IsSynchronized
		{
			get
			{
				bool synchronized = this.innerList.IsSynchronized;
				bool flag = synchronized;
				return flag;
			}
		}

		/// <summary>
		/// The ArrayList enumerator throws InvalidOperationException if the list is changed during
		/// enumeration.
		/// </summary>
		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			IEnumerator enumerator = this.innerList.GetEnumerator();
			IEnumerator enumerator1 = enumerator;
			return enumerator1;
		}

		/// <summary>
		/// Only the field changes; rows already in the list keep the owner they were given at
		/// insertion.
		/// </summary>
		internal void SetOwner(ContainerListView v)
		{
			this.owner = v;
		}
	}
}
