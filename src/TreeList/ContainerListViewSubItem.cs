/*
 * Holds a row's cells: each cell has text and, optionally, a control, and knows its row through
 * Item, which the collection's Add sets. Changes reach the list through Item.Wlasciciel. New text
 * only invalidates the list, while a new control or a new cell calls OdswiezUklad.
 */
using System.Collections;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Komórka wiersza: tekst w kolumnie o tym samym indeksie albo kontrolka (ItemControl)
    /// pokazywana nad komórką, gdy wiersz jest widoczny.
    /// </summary>
    public class ContainerListViewSubItem
    {
        private string text = string.Empty;
        private Control itemControl;

        public ContainerListViewSubItem()
        {
        }

        /// <summary>
        /// A cell created here has Item null until a collection adds it, so changing its Text
        /// redraws nothing.
        /// </summary>
        public ContainerListViewSubItem(string text)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (Item != null && Item.Wlasciciel != null)
                {
                    Item.Wlasciciel.Invalidate();
                }
            }
        }

        public Control ItemControl
        {
            get { return itemControl; }
            set
            {
                // The replaced control is hidden because this cell no longer refers to it after
                // the swap; assigning the same control again leaves it visible.
                if (itemControl != null && value != itemControl)
                {
                    itemControl.Visible = false;
                }
                itemControl = value;
                if (Item != null && Item.Wlasciciel != null)
                {
                    Item.Wlasciciel.OdswiezUklad();
                }
            }
        }

        /// <summary>
        /// Wiersz, do którego należy komórka.
        /// </summary>
        public ContainerListViewItem Item { get; internal set; }
    }

    public class ContainerListViewSubItemCollection : IEnumerable
    {
        private readonly ArrayList lista = new ArrayList();
        private readonly ContainerListViewItem item;

        internal ContainerListViewSubItemCollection(ContainerListViewItem item)
        {
            this.item = item;
        }

        public ContainerListViewSubItem this[int index]
        {
            get { return (ContainerListViewSubItem)lista[index]; }
        }

        public int Count
        {
            get { return lista.Count; }
        }

        public ContainerListViewSubItem Add(string text)
        {
            ContainerListViewSubItem subItem = new ContainerListViewSubItem(text);
            Add(subItem);
            return subItem;
        }

        public int Add(ContainerListViewSubItem subItem)
        {
            // The cell is linked to its row before it is stored, so later Text and ItemControl
            // changes reach the row's list.
            subItem.Item = item;
            int index = lista.Add(subItem);
            if (item.Wlasciciel != null)
            {
                item.Wlasciciel.OdswiezUklad();
            }
            return index;
        }

        public void Clear()
        {
            // Clear does not call OdswiezUklad; afterwards the row's Text reads as empty until a
            // new first cell is added.
            lista.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return lista.GetEnumerator();
        }
    }
}
