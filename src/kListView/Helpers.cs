/*
 * Swap exchanges two variables through a temporary. The other methods are LINQ-style filters over
 * the list view's item and column collections and over a typed item list. Find returns the first
 * match in collection order, or null. Where copies all matches into a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Komponenty.kListView
{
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
         /// an element is not a ContainerListViewItem.
         /// </summary>
         public static ContainerListViewItem Find(this ContainerListViewItemCollection kolekcja, Func<ContainerListViewItem, bool> func)
         {
             return kolekcja.Cast<ContainerListViewItem>().Where(item => func(item)).FirstOrDefault();
         }

         /// <summary>
         /// With no matches the result is an empty list, not null. Because the list is a copy,
         /// later changes to the collection do not alter it.
         /// </summary>
         public static IList<ContainerListViewItem> Where(this ContainerListViewItemCollection kolekcja, Func<ContainerListViewItem, bool> func)
         {
             return kolekcja.Cast<ContainerListViewItem>().Where(item => func(item)).ToList();
         }

         /// <summary>
         /// A lambda argument binds to List&lt;T&gt;'s own Find(Predicate&lt;T&gt;), because
         /// instance methods win over extensions. This overload is reached only when a Func
         /// variable is passed.
         /// </summary>
         public static ContainerListViewItem Find(this List<ContainerListViewItem> kolekcja, Func<ContainerListViewItem, bool> func)
         {
             return kolekcja.Cast<ContainerListViewItem>().Where(item => func(item)).FirstOrDefault();
         }

         /// <summary>
         /// Cast on a list that is already typed passes its items through unchanged.
         /// </summary>
         public static IList<ContainerListViewItem> Where(this List<ContainerListViewItem> kolekcja, Func<ContainerListViewItem, bool> func)
         {
             return kolekcja.Cast<ContainerListViewItem>().Where(item => func(item)).ToList();
         }

         /// <summary>
         /// Same first-match-or-null rule, applied to column headers, for example finding a column
         /// by its Text.
         /// </summary>
         public static ContainerListViewColumnHeader Find(this ContainerListViewColumnHeaderCollection kolekcja, Func<ContainerListViewColumnHeader, bool> func)
         {
             return kolekcja.Cast<ContainerListViewColumnHeader>().Where(item => func(item)).FirstOrDefault();
         }

         public static IList<ContainerListViewColumnHeader> Where(this ContainerListViewColumnHeaderCollection kolekcja, Func<ContainerListViewColumnHeader, bool> func)
         {
             return kolekcja.Cast<ContainerListViewColumnHeader>().Where(item => func(item)).ToList();
         }

    }
}
