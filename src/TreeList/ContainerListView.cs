/*
 * Owner-drawn tree list. Rows live in a tree under a hidden root item. Each layout pass flattens
 * the expanded rows that pass their parent's filter into `VisibleItems` and stamps each row with
 * its position. Painting, mouse hit-testing, keyboard navigation and the placement of cell
 * controls all read that flat list together with `pierwszyWiersz`, the index of the top row shown.
 * `BeginUpdate` and `EndUpdate` keep a counter that defers relayout and painting. Printable keys
 * build a filter text, either here or in an attached `FilterTextBox`. Rows whose cells contain
 * that text stay visible, together with their ancestors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty.kListView;
using SelroTro.Komponenty.Properties;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Lista wielokolumnowa z wierszami zagnieżdżonymi (drzewo), polami wyboru, obrazkami,
    /// kontrolkami w komórkach i filtrem wpisywanym z klawiatury.
    /// </summary>
    public class ContainerListView : Control
    {
        /// <summary>
        /// Pixel width of one tree level, and also the width of the expand glyph slot and the
        /// checkbox slot in the first column.
        /// </summary>
        private const int szerokoscWciecia = 16;

        private readonly ContainerListViewColumnHeaderCollection columns;
        private readonly ContainerListViewItem root;
        private readonly VScrollBar pasekPrzewijania;
        /// <summary>
        /// Cell controls shown on the previous layout, kept so that controls scrolled off the page
        /// can be hidden.
        /// </summary>
        private List<Control> pokazaneKontrolki = new List<Control>();
        /// <summary>
        /// Nesting depth of `BeginUpdate` calls. While it is above zero, layout, scrolling side
        /// effects and painting are skipped.
        /// </summary>
        private int licznikAktualizacji;
        /// <summary>
        /// Index in `VisibleItems` of the top row in the viewport.
        /// </summary>
        private int pierwszyWiersz;
        private int headerHeight = 20;
        private int defaultItemHeight = 17;
        private bool checkBoxes;
        private ImageList smallImageList;
        private FilterTextBox filterTextBox;
        private string tekstFiltra = string.Empty;

        /// <summary>
        /// Wiersze znalezione przez ostatnie filtrowanie.
        /// </summary>
        internal List<ContainerListViewItem> _searchResult_ = new List<ContainerListViewItem>();

        public event ContainerListViewEventHandler SelectedItemChanged;
        public event ContainerListViewCancelEventHandler ItemExpanding;
        public event ContainerListViewCancelEventHandler ItemCollapsing;
        public event ItemMenuEventHandler ItemMenuEvent;
        public event HeaderMenuEventHandler HeaderMenuEvent;
        public event ContextMenuEventHandler ContextMenuEvent;
        public event StronaEventHandler ZmianaStrony;

        public ContainerListView()
        {
            // With `UserPaint` and `AllPaintingInWmPaint`, `OnPaint` alone draws the control, and
            // double buffering avoids flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            TabStop = true;
            SelectedItems = new List<ContainerListViewItem>();
            CheckedItems = new List<ContainerListViewItem>();
            VisibleItems = new List<ContainerListViewItem>();
            columns = new ContainerListViewColumnHeaderCollection(this);
            pasekPrzewijania = new VScrollBar();
            pasekPrzewijania.Visible = false;
            pasekPrzewijania.ValueChanged += pasekPrzewijania_ValueChanged;
            Controls.Add(pasekPrzewijania);
            // The hidden root holds the top-level rows. It is never added to `VisibleItems`, and
            // `Poziom` stops counting at it.
            root = new ContainerListViewItem();
            root.SetOwner(this);
        }

        #region Properties

        public ContainerListViewColumnHeaderCollection Columns
        {
            get { return columns; }
        }

        /// <summary>
        /// Wiersze najwyższego poziomu (wiersze podrzędne ukrytego korzenia).
        /// </summary>
        public ContainerListViewItemCollection Items
        {
            get { return root.Items; }
        }

        public List<ContainerListViewItem> SelectedItems { get; private set; }

        public List<ContainerListViewItem> CheckedItems { get; private set; }

        /// <summary>
        /// Wiersze pokazane po ostatnim ułożeniu, w kolejności wyświetlania.
        /// </summary>
        public List<ContainerListViewItem> VisibleItems { get; private set; }

        public ContainerListViewItem FocusedItem { get; private set; }

        public ContainerListViewItem LastVisibleItem
        {
            // Returns null when nothing is laid out.
            get { return VisibleItems.Count > 0 ? VisibleItems[VisibleItems.Count - 1] : null; }
        }

        [DefaultValue(20)]
        public int HeaderHeight
        {
            get { return headerHeight; }
            // Header height and row height change the number of rows per page and every row
            // position, so a full relayout is needed.
            set { headerHeight = value; OdswiezUklad(); }
        }

        [DefaultValue(17)]
        public int DefaultItemHeight
        {
            get { return defaultItemHeight; }
            set { defaultItemHeight = value; OdswiezUklad(); }
        }

        [DefaultValue(false)]
        public bool CheckBoxes
        {
            get { return checkBoxes; }
            // Checkboxes and images do not change row positions, so a repaint is enough.
            set { checkBoxes = value; Invalidate(); }
        }

        [DefaultValue(null)]
        public ImageList SmallImageList
        {
            get { return smallImageList; }
            set { smallImageList = value; Invalidate(); }
        }

        /// <summary>
        /// Pole, w którym widać tekst filtra wpisywany na liście; jego zmiana filtruje listę.
        /// </summary>
        [DefaultValue(null)]
        public FilterTextBox FilterTextBox
        {
            get { return filterTextBox; }
            set
            {
                // The old box is unhooked first, so only the box attached now drives filtering.
                if (filterTextBox != null)
                {
                    filterTextBox.TextChanged -= filterTextBox_TextChanged;
                }
                filterTextBox = value;
                if (filterTextBox != null)
                {
                    filterTextBox.TextChanged += filterTextBox_TextChanged;
                }
            }
        }

        private string TekstFiltra
        {
            // With a box attached, its text is the single source of the filter; the private field
            // is used only without one.
            get { return filterTextBox != null ? filterTextBox.Text : tekstFiltra; }
            set
            {
                tekstFiltra = value;
                if (filterTextBox != null)
                {
                    // Zdarzenie TextChanged pola filtruje listę.
                    filterTextBox.Text = value;
                }
                else
                {
                    ResetFilter(true);
                }
            }
        }

        #endregion

        #region Update and layout

        public void BeginUpdate()
        {
            // Calls may nest; each `BeginUpdate` needs a matching `EndUpdate`.
            licznikAktualizacji++;
        }

        public void EndUpdate()
        {
            // The counter never goes below zero. `OdswiezUklad` still does nothing until the
            // outermost `EndUpdate`.
            if (licznikAktualizacji > 0)
            {
                licznikAktualizacji--;
            }
            OdswiezUklad();
        }

        /// <summary>
        /// Poza BeginUpdate/EndUpdate układa wiersze od nowa i odświeża listę.
        /// </summary>
        internal void OdswiezUklad()
        {
            if (licznikAktualizacji > 0)
            {
                return;
            }
            UlozWiersze();
            Invalidate();
        }

        private void UlozWiersze()
        {
            // Rows laid out last time get -1, so a row that was collapsed away or filtered out no
            // longer reports a position, and `FocusItem` will not scroll to it.
            foreach (ContainerListViewItem item in VisibleItems)
            {
                item.layoutIndex = -1;
            }
            VisibleItems.Clear();
            DodajWidoczne(root);
            UstawPasek();
            UlozKontrolki();
        }

        /// <summary>
        /// Depth-first walk in display order. A row that fails its parent's filter is skipped
        /// together with its whole subtree, and children of collapsed rows are skipped.
        /// </summary>
        private void DodajWidoczne(ContainerListViewItem rodzic)
        {
            for (int i = 0; i < rodzic.Items.Count; i++)
            {
                ContainerListViewItem item = rodzic.Items[i];
                if (rodzic.Filtr == null || rodzic.Filtr.Belongs(item))
                {
                    item.layoutIndex = VisibleItems.Count;
                    VisibleItems.Add(item);
                    if (item.Expanded)
                    {
                        DodajWidoczne(item);
                    }
                }
            }
        }

        private int WierszyNaStronie
        {
            // Rows that fit fully below the header, at least 1, with a guard against a zero row
            // height. For example, height 230, header 20 and rows of 17 give (230-20)/17 = 12.
            get { return Math.Max(1, (ClientSize.Height - headerHeight) / Math.Max(1, defaultItemHeight)); }
        }

        private void UstawPasek()
        {
            int naStronie = WierszyNaStronie;
            // Clamps the top row so the last page is full. With 20 rows and 12 per page, the top
            // row can be 0 to 8.
            pierwszyWiersz = Math.Max(0, Math.Min(pierwszyWiersz, VisibleItems.Count - naStronie));
            pasekPrzewijania.Bounds = new Rectangle(ClientSize.Width - pasekPrzewijania.Width, headerHeight,
                pasekPrzewijania.Width, Math.Max(0, ClientSize.Height - headerHeight));
            pasekPrzewijania.Visible = VisibleItems.Count > naStronie;
            pasekPrzewijania.Minimum = 0;
            // With `Maximum` 19 and `LargeChange` 12, the highest value the user can reach is
            // 19-12+1 = 8, the same limit as the clamp above.
            pasekPrzewijania.Maximum = Math.Max(0, VisibleItems.Count - 1);
            pasekPrzewijania.LargeChange = naStronie;
            pasekPrzewijania.SmallChange = 1;
            pasekPrzewijania.Value = pierwszyWiersz;
        }

        private void Przewin(int wiersz)
        {
            // The position is stored even during an update, so the next layout uses it.
            pierwszyWiersz = Math.Max(0, Math.Min(wiersz, VisibleItems.Count - WierszyNaStronie));
            if (licznikAktualizacji > 0)
            {
                return;
            }
            // The value is written only when it differs, and the handler below scrolls only when
            // it differs. Together, these stop `ValueChanged` and `Przewin` from calling each
            // other in a loop.
            if (pasekPrzewijania.Value != pierwszyWiersz)
            {
                pasekPrzewijania.Value = pierwszyWiersz;
            }
            UlozKontrolki();
            Invalidate();
        }

        private void pasekPrzewijania_ValueChanged(object sender, EventArgs e)
        {
            if (pasekPrzewijania.Value != pierwszyWiersz)
            {
                Przewin(pasekPrzewijania.Value);
            }
        }

        /// <summary>
        /// Pokazuje kontrolki komórek nad wierszami widocznymi w oknie, pozostałe ukrywa.
        /// </summary>
        private void UlozKontrolki()
        {
            List<Control> nowe = new List<Control>();
            // Covers only the rows on the current page. For example, with top row 8, 12 per page
            // and 20 rows, that is rows 8 to 19.
            int ostatni = Math.Min(VisibleItems.Count, pierwszyWiersz + WierszyNaStronie);
            for (int i = pierwszyWiersz; i < ostatni; i++)
            {
                ContainerListViewItem item = VisibleItems[i];
                int x = 0;
                for (int k = 0; k < columns.Count; k++)
                {
                    if (!columns[k].Visible)
                    {
                        continue;
                    }
                    if (k < item.SubItems.Count && item.SubItems[k].ItemControl != null)
                    {
                        Control kontrolka = item.SubItems[k].ItemControl;
                        // Cell controls are re-parented onto this control, so their bounds are in
                        // list coordinates.
                        if (kontrolka.Parent != this)
                        {
                            kontrolka.Parent = this;
                        }
                        // The control fills the cell: the column's left edge, found by adding up
                        // the widths of the visible columns before it, and the row's top.
                        kontrolka.Bounds = new Rectangle(x, GoraWiersza(i), columns[k].Width, defaultItemHeight);
                        kontrolka.Visible = true;
                        nowe.Add(kontrolka);
                    }
                    x += columns[k].Width;
                }
            }
            // Controls that were on the page before but not now are hidden rather than removed, so
            // they can be shown again when their row scrolls back.
            foreach (Control kontrolka in pokazaneKontrolki)
            {
                if (!nowe.Contains(kontrolka))
                {
                    kontrolka.Visible = false;
                }
            }
            pokazaneKontrolki = nowe;
        }

        private int GoraWiersza(int layoutIndex)
        {
            // For example, row 10 with top row 8, header 20 and height 17 gives 20 + 2×17 = 54.
            return headerHeight + (layoutIndex - pierwszyWiersz) * defaultItemHeight;
        }

        private int Poziom(ContainerListViewItem item)
        {
            int poziom = 0;
            // Counts ancestors below the hidden root, so a top-level row is level 0 and its
            // children are level 1.
            for (ContainerListViewItem p = item.ParentItem; p != null && p != root; p = p.ParentItem)
            {
                poziom++;
            }
            return poziom;
        }

        private ContainerListViewItem WierszW(int y)
        {
            if (y < headerHeight)
            {
                return null;
            }
            // This is the inverse of `GoraWiersza`: y = 54 gives 8 + 34/17 = 10. Clicks below the
            // last row return null.
            int i = pierwszyWiersz + (y - headerHeight) / Math.Max(1, defaultItemHeight);
            return i < VisibleItems.Count ? VisibleItems[i] : null;
        }

        #endregion

        #region Selection and focus

        /// <summary>
        /// Zwykłe wywołanie zostawia item jedynym zaznaczonym wierszem, z wciśniętym Ctrl dodaje
        /// lub usuwa go z zaznaczenia; sendEvent zgłasza SelectedItemChanged, gdy zaznaczenie się
        /// zmieniło, a userAction ustawia też fokus na wierszu.
        /// </summary>
        public void SetItemSelected(ContainerListViewItem item, bool selected, bool sendEvent, bool userAction)
        {
            // The Ctrl state is read at the moment of the call, so a programmatic call made while
            // the user holds Ctrl also adds to the selection.
            Zaznacz(item, selected, sendEvent, userAction, (Control.ModifierKeys & Keys.Control) == Keys.Control);
        }

        internal void Zaznacz(ContainerListViewItem item, bool selected, bool sendEvent, bool userAction, bool dodaj)
        {
            if (item == null)
            {
                return;
            }
            bool zmiana = false;
            if (selected)
            {
                // A plain select clears the selection unless the item is already the only one
                // selected. For example, [A, B] then B gives [B] and reports a change, while [B]
                // then B changes nothing and raises no event.
                if (!dodaj && (SelectedItems.Count != 1 || SelectedItems[0] != item))
                {
                    zmiana = SelectedItems.Count > 0;
                    SelectedItems.Clear();
                }
                if (!SelectedItems.Contains(item))
                {
                    SelectedItems.Add(item);
                    zmiana = true;
                }
            }
            else if (SelectedItems.Remove(item))
            {
                zmiana = true;
            }
            // Focus moves even when the selection did not change, so a keyboard or mouse action
            // always scrolls to the row.
            if (userAction)
            {
                FocusItem(item);
            }
            if (zmiana && sendEvent && SelectedItemChanged != null)
            {
                SelectedItemChanged(this, new ContainerListViewEventArgs(item));
            }
            Invalidate();
        }

        /// <summary>
        /// Ustawia wiersz z fokusem (null: żaden) i przewija listę tak, by był widoczny.
        /// </summary>
        public void FocusItem(ContainerListViewItem item)
        {
            FocusedItem = item;
            // Rows that are not laid out (-1) take focus without scrolling.
            if (item != null && item.LayoutIndex >= 0)
            {
                if (item.LayoutIndex < pierwszyWiersz)
                {
                    Przewin(item.LayoutIndex);
                }
                else if (item.LayoutIndex >= pierwszyWiersz + WierszyNaStronie)
                {
                    // A row below the page becomes the bottom row. For example, index 15 with 12
                    // rows per page scrolls to top row 4, showing rows 4 to 15.
                    Przewin(item.LayoutIndex - WierszyNaStronie + 1);
                }
            }
            Invalidate();
        }

        internal bool CzyMoznaRozwinac(ContainerListViewItem item, bool rozwin)
        {
            // Without a handler, expanding or collapsing is always allowed; a handler vetoes it by
            // setting `Cancel`.
            ContainerListViewCancelEventHandler zdarzenie = rozwin ? ItemExpanding : ItemCollapsing;
            if (zdarzenie == null)
            {
                return true;
            }
            ContainerListViewCancelEventArgs args = new ContainerListViewCancelEventArgs(item);
            zdarzenie(this, args);
            return !args.Cancel;
        }

        #endregion

        #region Filter

        private void filterTextBox_TextChanged()
        {
            ResetFilter(true);
        }

        /// <summary>
        /// Filtruje wiersze tekstem filtra: pokazane zostają wiersze, których tekst w dowolnej
        /// kolumnie zawiera ten tekst (bez względu na wielkość liter), i ich wiersze nadrzędne;
        /// recursive przeszukuje wszystkie poziomy, inaczej tylko najwyższy.
        /// </summary>
        public void ResetFilter(bool recursive)
        {
            string tekst = TekstFiltra;
            BeginUpdate();
            // A fresh list replaces the old one, so `FiltrWynikow` and the selection below see
            // only this search.
            _searchResult_ = new List<ContainerListViewItem>();
            // All filters are removed first, so an empty text shows every row again.
            root.SetFilter(null, true);
            if (!string.IsNullOrEmpty(tekst))
            {
                Szukaj(root, tekst, recursive);
                // The filter lets through matches and their ancestors; the `recursive` flag is
                // passed on to `SetFilter`.
                root.SetFilter(new FiltrWynikow(_searchResult_), recursive);
            }
            // Relayout runs once here instead of during each filter change above.
            EndUpdate();
            if (_searchResult_.Count > 0)
            {
                // The first match in tree order becomes the only selected row and takes focus,
                // which scrolls it into view.
                SetItemSelected(_searchResult_[0], true, true, true);
            }
        }

        /// <summary>
        /// Rows are searched whether or not their parent is expanded. Column k draws `SubItems[k]`,
        /// so the caption in `SubItems[0]` is searched along with the other cells.
        /// </summary>
        private void Szukaj(ContainerListViewItem rodzic, string tekst, bool recursive)
        {
            for (int i = 0; i < rodzic.Items.Count; i++)
            {
                ContainerListViewItem item = rodzic.Items[i];
                foreach (ContainerListViewSubItem subItem in item.SubItems)
                {
                    if (subItem.Text != null && subItem.Text.IndexOf(tekst, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        _searchResult_.Add(item);
                        // One matching cell is enough; `break` keeps each row in the results at
                        // most once.
                        break;
                    }
                }
                // Children are searched even when the parent matched, so nested matches are found
                // too.
                if (recursive)
                {
                    Szukaj(item, tekst, true);
                }
            }
        }

        /// <summary>
        /// Czyści tekst filtra (i pole filtra) i pokazuje wszystkie wiersze.
        /// </summary>
        public void ClearFilter()
        {
            // The field is cleared too, so the filter is empty when no box is attached.
            tekstFiltra = string.Empty;
            if (filterTextBox != null)
            {
                filterTextBox.Text = string.Empty;
            }
            ResetFilter(true);
        }

        /// <summary>
        /// Przepuszcza wiersze znalezione i te, które mają znalezione wiersze podrzędne.
        /// </summary>
        private sealed class FiltrWynikow : IFilter
        {
            private readonly HashSet<ContainerListViewItem> przepuszczone = new HashSet<ContainerListViewItem>();

            public FiltrWynikow(List<ContainerListViewItem> znalezione)
            {
                foreach (ContainerListViewItem item in znalezione)
                {
                    // Walks up from each match and stops at the first ancestor already added,
                    // because that ancestor's own ancestors were added earlier. For example, a
                    // second child of the same group adds only itself.
                    for (ContainerListViewItem p = item; p != null && przepuszczone.Add(p); p = p.ParentItem)
                    {
                    }
                }
            }

            public bool Belongs(object o)
            {
                ContainerListViewItem item = o as ContainerListViewItem;
                // Objects that are not rows never pass.
                return item != null && przepuszczone.Contains(item);
            }
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // `Focus` comes first, so later key presses reach this control.
            ContainerListViewItem item = WierszW(e.Y);
            if (e.Button == MouseButtons.Right)
            {
                // A right click raises one of three events: on the header, on a row (after
                // selecting it), or on the empty area below the rows.
                if (e.Y < headerHeight)
                {
                    if (HeaderMenuEvent != null) HeaderMenuEvent(this, e);
                }
                else if (item != null)
                {
                    SetItemSelected(item, true, true, true);
                    if (ItemMenuEvent != null) ItemMenuEvent(this, e);
                }
                else if (ContextMenuEvent != null)
                {
                    ContextMenuEvent(this, e);
                }
                return;
            }
            if (e.Button != MouseButtons.Left || item == null)
            {
                return;
            }
            // The first visible column starts at x = 0, since hidden columns add no width. At
            // level 1, the glyph slot is x 16–31 and the checkbox slot is x 32–47, matching
            // `RysujWiersz`.
            int x = Poziom(item) * szerokoscWciecia;
            if (item.HasChildren && e.X >= x && e.X < x + szerokoscWciecia)
            {
                item.Expanded = !item.Expanded;
            }
            else if (checkBoxes && e.X >= x + szerokoscWciecia && e.X < x + 2 * szerokoscWciecia)
            {
                item.Checked = !item.Checked;
            }
            // The row is also selected after a glyph or checkbox click. A Ctrl click toggles the
            // row in and out of the selection.
            SetItemSelected(item, (Control.ModifierKeys & Keys.Control) == Keys.Control ? !item.Selected : true, true, true);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ContainerListViewItem item = WierszW(e.Y);
            int x = item == null ? 0 : Poziom(item) * szerokoscWciecia;
            // A double click on the glyph slot is ignored, since the single click there has
            // already toggled the row; anywhere else on the row, it toggles expansion.
            if (e.Button == MouseButtons.Left && item != null && item.HasChildren && (e.X < x || e.X >= x + szerokoscWciecia))
            {
                item.Expanded = !item.Expanded;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each 120 units of wheel delta scroll by the system's lines-per-notch. For example,
            // one notch up with 3 lines moves the top row up by 3. Deltas under 120 are truncated
            // to no movement.
            Przewin(pierwszyWiersz - e.Delta / 120 * SystemInformation.MouseWheelScrollLines);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Claiming these keys makes them reach `OnKeyDown` instead of being used for focus or
            // dialog navigation.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // With no focused row, Down moves to index 0 and Up does nothing.
            int indeks = FocusedItem == null ? -1 : FocusedItem.LayoutIndex;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (indeks > 0) SetItemSelected(VisibleItems[indeks - 1], true, true, true);
                    break;
                case Keys.Down:
                    if (indeks + 1 < VisibleItems.Count) SetItemSelected(VisibleItems[indeks + 1], true, true, true);
                    break;
                case Keys.Right:
                    if (FocusedItem != null) FocusedItem.Expanded = true;
                    break;
                case Keys.Left:
                    if (FocusedItem != null) FocusedItem.Expanded = false;
                    break;
                case Keys.Space:
                    if (checkBoxes && FocusedItem != null) FocusedItem.Checked = !FocusedItem.Checked;
                    break;
                case Keys.PageUp:
                case Keys.PageDown:
                    // Page keys do not scroll here; they only raise `ZmianaStrony` with the key.
                    if (ZmianaStrony != null) ZmianaStrony(this, new StronaEventArgs(e.KeyCode));
                    break;
                case Keys.Back:
                    // Backspace removes the last typed character, which re-filters the list
                    // through the `TekstFiltra` setter.
                    if (TekstFiltra.Length > 0) TekstFiltra = TekstFiltra.Substring(0, TekstFiltra.Length - 1);
                    break;
                case Keys.Escape:
                    ClearFilter();
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Printable characters extend the filter. Space is kept for toggling checkboxes when
            // they are shown, because `OnKeyDown` handles it then.
            if (!char.IsControl(e.KeyChar) && !(e.KeyChar == ' ' && checkBoxes))
            {
                TekstFiltra = TekstFiltra + e.KeyChar;
                e.Handled = true;
            }
        }

        #endregion

        #region Paint

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The number of rows per page depends on height, so the scroll clamp and cell controls
            // must be recalculated.
            OdswiezUklad();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn during an update, so half-built data is never painted.
            if (licznikAktualizacji > 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            // The scrollbar's width is excluded, so row highlights do not run under the scrollbar.
            int szerokosc = ClientSize.Width - (pasekPrzewijania.Visible ? pasekPrzewijania.Width : 0);
            int x = 0;
            foreach (ContainerListViewColumnHeader kolumna in columns)
            {
                if (!kolumna.Visible)
                {
                    continue;
                }
                Rectangle naglowek = new Rectangle(x, 0, kolumna.Width, headerHeight);
                ControlPaint.DrawButton(g, naglowek, ButtonState.Normal);
                TextRenderer.DrawText(g, kolumna.Text, Font, Rectangle.Inflate(naglowek, -3, 0), SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                x += kolumna.Width;
            }
            // Rows are drawn while their top is inside the client area, so a partly visible last
            // row is drawn too.
            for (int i = pierwszyWiersz; i < VisibleItems.Count && GoraWiersza(i) < ClientSize.Height; i++)
            {
                RysujWiersz(g, VisibleItems[i], GoraWiersza(i), szerokosc);
            }
        }

        private void RysujWiersz(Graphics g, ContainerListViewItem item, int y, int szerokosc)
        {
            bool zaznaczony = item.Selected;
            Rectangle wiersz = new Rectangle(0, y, szerokosc, defaultItemHeight);
            if (zaznaczony)
            {
                using (SolidBrush tlo = new SolidBrush(SystemColors.Highlight))
                {
                    g.FillRectangle(tlo, wiersz);
                }
            }
            Color kolor = zaznaczony ? SystemColors.HighlightText : ForeColor;
            int x = 0;
            bool pierwsza = true;
            for (int k = 0; k < columns.Count; k++)
            {
                if (!columns[k].Visible)
                {
                    continue;
                }
                int tekstX = x;
                if (pierwsza)
                {
                    // Only the first visible column gets indentation, glyph, checkbox and image;
                    // the other columns draw text only.
                    tekstX += Poziom(item) * szerokoscWciecia;
                    if (item.HasChildren)
                    {
                        // The glyph is centred in its 16-pixel slot.
                        Image znak = item.Expanded ? Resources.tv_minus : Resources.tv_plus;
                        g.DrawImage(znak, tekstX + (szerokoscWciecia - znak.Width) / 2, y + (defaultItemHeight - znak.Height) / 2);
                    }
                    tekstX += szerokoscWciecia;
                    if (checkBoxes)
                    {
                        // The box is 13 pixels square, centred vertically in a 16-pixel slot.
                        ControlPaint.DrawCheckBox(g, new Rectangle(tekstX + 1, y + (defaultItemHeight - 13) / 2, 13, 13),
                            item.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                        tekstX += szerokoscWciecia;
                    }
                    // The selected image is used only when the row is selected and has one (≥ 0);
                    // an index outside the image list draws nothing and takes no space.
                    int obrazek = zaznaczony && item.SelectedImageIndex >= 0 ? item.SelectedImageIndex : item.ImageIndex;
                    if (smallImageList != null && obrazek >= 0 && obrazek < smallImageList.Images.Count)
                    {
                        smallImageList.Draw(g, tekstX, y + (defaultItemHeight - smallImageList.ImageSize.Height) / 2, obrazek);
                        tekstX += smallImageList.ImageSize.Width + 2;
                    }
                    pierwsza = false;
                }
                if (k < item.SubItems.Count)
                {
                    // The text area spans to the column's right edge with 2-pixel margins. For
                    // example, with a level 1 row, checkboxes on and no image in a 160-pixel
                    // column, the text starts at 50 and is 108 wide.
                    TextRenderer.DrawText(g, item.SubItems[k].Text, Font,
                        new Rectangle(tekstX + 2, y, x + columns[k].Width - tekstX - 4, defaultItemHeight), kolor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                }
                x += columns[k].Width;
            }
            // The focus frame spans the whole row width, apart from the scrollbar.
            if (item == FocusedItem)
            {
                ControlPaint.DrawFocusRectangle(g, wiersz);
            }
        }

        #endregion
    }
}
