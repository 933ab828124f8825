using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace SelroTro.Komponenty.kListView
{
    /// <summary>
    /// LINQ-style lookups over the grid's item, selected-item and column collections.
    /// </summary>
    public static class Helpers
    {
         public static void Swap<T>(ref T a, ref T b)
         {
             T t = a;
             a = b;
             b = t;
         }


         /// <summary>
         /// Returns the first match in collection order, or null when none matches. Cast throws if
         /// an element is not a kListViewItem.
         /// </summary>
         public static kListViewItem Find(this kListViewItemCollection kolekcja, Func<kListViewItem, bool> func)
         {
             return kolekcja.Cast<kListViewItem>().Where(item => func(item)).FirstOrDefault();
         }

         /// <summary>
         /// Returns a new list, empty when nothing matches, so later changes to the collection do
         /// not alter it.
         /// </summary>
         public static IList<kListViewItem> Where(this kListViewItemCollection kolekcja, Func<kListViewItem, bool> func)
         {
             return kolekcja.Cast<kListViewItem>().Where(item => func(item)).ToList();
         }

         public static kListViewItem Find(this kListViewSelectedItemCollection kolekcja, Func<kListViewItem, bool> func)
         {
             return kolekcja.Cast<kListViewItem>().Where(item => func(item)).FirstOrDefault();
         }

         public static IList<kListViewItem> Where(this kListViewSelectedItemCollection kolekcja, Func<kListViewItem, bool> func)
         {
             return kolekcja.Cast<kListViewItem>().Where(item => func(item)).ToList();
         }

         public static kListViewColumnHeader Find(this kListViewColumnHeaderCollection kolekcja, Func<kListViewColumnHeader, bool> func)
         {
             return kolekcja.Cast<kListViewColumnHeader>().Where(item => func(item)).FirstOrDefault();
         }

         public static IList<kListViewColumnHeader> Where(this kListViewColumnHeaderCollection kolekcja, Func<kListViewColumnHeader, bool> func)
         {
             return kolekcja.Cast<kListViewColumnHeader>().Where(item => func(item)).ToList();
         }

    }
}
