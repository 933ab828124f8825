using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
	public class StandardSortComparer : IComparer
	{
		int IComparer.Compare(Object item1, Object item2)
		{
			// Both items must be kListViewItem, otherwise the cast yields null and this throws.
			return String.Compare((item1 as kListViewItem).Text, (item2 as kListViewItem).Text);
		}
	}
}
