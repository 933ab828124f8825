using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
	public class StandardSortComparer : IComparer
	{
		int IComparer.Compare(Object item1, Object item2)
		{
			// Both items must be ContainerListViewItem, otherwise the cast yields null and this throws.
			return String.Compare((item1 as ContainerListViewItem).Text, (item2 as ContainerListViewItem).Text);
		}
	}
}
