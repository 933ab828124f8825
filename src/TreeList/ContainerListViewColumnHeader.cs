/*
 * Keeps the list's columns. Each header stores its text, width and visibility. Once the
 * collection's Add has set the back reference kolekcja, every setter calls OdswiezUklad on the
 * owning list. Index is looked up on each read rather than stored, so it follows changes to the
 * collection.
 */
using System.Collections;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Kolumna listy ContainerListView. Zmiana szerokości lub widoczności odświeża listę.
    /// </summary>
    public class ContainerListViewColumnHeader
    {
        private string text = string.Empty;
        private int width = 100;
        private bool visible = true;
        /// <summary>
        /// Null until the collection's Add sets it; while it is null, Index reads -1 and the
        /// setters change only their own field.
        /// </summary>
        internal ContainerListViewColumnHeaderCollection kolekcja;

        public string Text
        {
            get { return text; }
            set { text = value; Odswiez(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Odswiez(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Odswiez(); }
        }

        /// <summary>
        /// Czy kolumna ma być pokazana w konfiguratorze kolumn.
        /// </summary>
        public bool WidocznaWKonfiguratorze { get; set; } = true;

        /// <summary>
        /// Pozycja w kolumnach listy, -1 przed dodaniem do listy.
        /// </summary>
        public int Index
        {
            get { return kolekcja == null ? -1 : kolekcja.IndexOf(this); }
        }

        private void Odswiez()
        {
            if (kolekcja != null)
            {
                kolekcja.Owner.OdswiezUklad();
            }
        }
    }

    public class ContainerListViewColumnHeaderCollection : CollectionBase
    {
        internal ContainerListView Owner { get; private set; }

        internal ContainerListViewColumnHeaderCollection(ContainerListView owner)
        {
            Owner = owner;
        }

        public ContainerListViewColumnHeader this[int index]
        {
            get { return (ContainerListViewColumnHeader)List[index]; }
        }

        public int Add(ContainerListViewColumnHeader header)
        {
            // The back reference is set before the header is stored, so its setters refresh the
            // list from then on; the list is then refreshed once for the new column.
            header.kolekcja = this;
            int index = List.Add(header);
            Owner.OdswiezUklad();
            return index;
        }

        /// <summary>
        /// Text and Width are set while kolekcja is still null, so the only refresh is the one made
        /// by Add(header).
        /// </summary>
        public ContainerListViewColumnHeader Add(string text, int width)
        {
            ContainerListViewColumnHeader header = new ContainerListViewColumnHeader();
            header.Text = text;
            header.Width = width;
            Add(header);
            return header;
        }

        internal int IndexOf(ContainerListViewColumnHeader header)
        {
            // Returns -1 for a header that is not in this collection, and Index passes that value
            // on.
            return List.IndexOf(header);
        }
    }
}
