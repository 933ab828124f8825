/*
 * Exercises ContainerListView end to end inside a shown Form. xUnit builds a new instance for each
 * test, so every test starts with a fresh window holding a two-column list (Nazwa 120 px, Opis 100
 * px), and Dispose closes that window afterwards. Tests drive the list through its public
 * collections and properties, and through a subclass that feeds key, character and mouse events
 * straight into the protected handlers. They then check the visible rows, sibling links,
 * selection, focus and raised events, using Widoczne to flatten the visible rows into one
 * comma-joined string. Later tests cover painting, controls embedded in cells, both
 * column-configurator forms, the font-size control and the search helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.ExtensionMethods;
using SelroTro.Komponenty.kListView;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace SelroTro.Komponenty.Tests
{
    /// <summary>
    /// Dispose runs after each test, so the shown window and the list inside it are released before
    /// the next test builds its own.
    /// </summary>
    public class ListaTests : IDisposable
    {
        /// <summary>
        /// Lista z dostępem do chronionej obsługi myszy i klawiatury, tak jak wywołuje ją okno.
        /// </summary>
        private class Lista : ContainerListView
        {
            /// <summary>
            /// The protected key handler is called directly, with no window message, so the key
            /// takes effect even when the list lacks input focus.
            /// </summary>
            public void Nacisnij(Keys klawisz) { OnKeyDown(new KeyEventArgs(klawisz)); }
            /// <summary>
            /// One key-press event is sent per character, in order, so typing "st" makes two calls
            /// and the filter sees "s" and then "st".
            /// </summary>
            public void Wpisz(string tekst) { foreach (char c in tekst) OnKeyPress(new KeyPressEventArgs(c)); }
            /// <summary>
            /// Each call is a single press with one click and no wheel delta, at client
            /// coordinates. With the default 20 px header and 17 px rows, y = 20 + 17 + 5 lands in
            /// the second visible row.
            /// </summary>
            public void Kliknij(int x, int y, MouseButtons przycisk) { OnMouseDown(new MouseEventArgs(przycisk, 1, x, y, 0)); }
        }

        private readonly Form okno = new Form();
        /// <summary>
        /// The height is the 20 px header plus five 17 px rows (105 px), so exactly five rows fit.
        /// The drawing, scrolling and mouse tests work their coordinates out from these numbers.
        /// </summary>
        private readonly Lista lista = new Lista { Size = new Size(300, 20 + 5 * 17) };

        public ListaTests()
        {
            // The widths set the x ranges used later: Nazwa covers 0 to 119 and Opis starts at
            // 120, which is where the embedded button is expected.
            lista.Columns.Add("Nazwa", 120);
            lista.Columns.Add("Opis", 100);
            okno.Controls.Add(lista);
            // The window is shown so the list has a handle and its laid-out size before any test
            // body runs.
            okno.Show();
        }

        public void Dispose()
        {
            okno.Dispose();
        }

        /// <summary>
        /// Adds one sub-item for the Opis column. The filter test relies on that text being
        /// searched: Marchew matches "CZERW" only through "Czerwona".
        /// </summary>
        private static ContainerListViewItem Wiersz(string tekst, string opis = "")
        {
            var item = new ContainerListViewItem(tekst);
            item.SubItems.Add(opis);
            return item;
        }

        private string Widoczne()
        {
            // Gives the visible rows in display order, e.g. "a,a1,a2,x,b,c" once a is expanded,
            // and "" when nothing is visible.
            return string.Join(",", lista.VisibleItems.Select(i => i.Text));
        }

        private static T Znajdz<T>(Control rodzic, string nazwa) where T : Control
        {
            // Searches the whole control tree by name and takes the first match. If nothing
            // matches, indexing the empty array throws, and the test fails there.
            return (T)rodzic.Controls.Find(nazwa, true)[0];
        }

        [Fact]
        public void WierszeDodawaneWstawianeIUsuwaneZachowujaKolejnoscPowiazaniaIWidoczne()
        {
            ContainerListViewItem a = lista.Items.Add("a"), b = lista.Items.Add("b"), c = lista.Items.Add("c");
            // Insert at index 1 must splice x into the sibling chain, so a now points forward to x
            // and b points back to x.
            ContainerListViewItem x = lista.Items.Insert(1, "x");
            Assert.Equal("a,x,b,c", Widoczne());
            Assert.Same(a, x.PreviousItem);
            Assert.Same(b, x.NextItem);
            Assert.Same(x, b.PreviousItem);

            // Children of a collapsed row stay out of VisibleItems until the row is expanded.
            a.Items.Add("a1");
            a.Items.Add("a2");
            Assert.Equal("a,x,b,c", Widoczne());
            a.Expanded = true;
            Assert.Equal("a,a1,a2,x,b,c", Widoczne());
            // LayoutIndex counts visible rows from 0: a = 0, a1 = 1, a2 = 2.
            Assert.Equal(2, a.Items[1].LayoutIndex);
            Assert.Same(a, a.Items[0].ParentItem);

            // Removing x links a and b directly and resets x's LayoutIndex to -1, and focus is
            // expected to stay on a.
            lista.Items.Remove(x);
            Assert.Equal("a,a1,a2,b,c", Widoczne());
            Assert.Same(b, a.NextItem);
            Assert.Same(a, b.PreviousItem);
            Assert.Same(a, lista.FocusedItem);
            Assert.Equal(-1, x.LayoutIndex);

            // Removing both trailing rows at once leaves a as the last sibling, with a null
            // NextItem and focus unchanged.
            lista.Items.RemoveRange(new List<ContainerListViewItem> { b, c });
            Assert.Equal("a,a1,a2", Widoczne());
            Assert.Null(a.NextItem);
            Assert.Same(a, lista.FocusedItem);

            // A removed row added again is appended at the end, after a.
            lista.Items.Add(x); // x was removed between a and b
            Assert.Same(x, a.NextItem);
            Assert.Null(x.NextItem);
            var y = new ContainerListViewItem("y");
            // Assigning through the indexer replaces x at position 1. y takes over x's links and
            // ends up with the same parent as its sibling a.
            lista.Items[1] = y;
            Assert.Equal("a,a1,a2,y", Widoczne());
            Assert.Same(y, a.NextItem);
            Assert.Same(a, y.PreviousItem);
            Assert.Same(a.ParentItem, y.ParentItem);
            // y is removed so the clearing checks below start from a alone with its two children.
            lista.Items.Remove(y);

            // Clearing the children also resets HasChildren, so the still-expanded a is shown on
            // its own.
            a.Items.Clear();
            Assert.False(a.HasChildren);
            Assert.Equal("a", Widoczne());
            lista.Items.Clear();
            Assert.Empty(lista.Items);
            Assert.Empty(lista.VisibleItems);
        }

        [Fact]
        public void AddRangeNaNajwyzszymPoziomieCzysciFiltrIZaznaczaPierwszy()
        {
            // The box is assigned without being placed on the form; characters typed on the list
            // still go into it.
            lista.FilterTextBox = new FilterTextBox();
            lista.Items.Add("stary");
            lista.Wpisz("st");
            // A top-level AddRange while "st" filters the rows empties the filter and shows all
            // three rows. It also selects and focuses the first added row, nowy.
            lista.Items.AddRange(new[] { Wiersz("nowy"), Wiersz("inny") });
            Assert.Equal("", lista.FilterTextBox.Text);
            Assert.Equal("stary,nowy,inny", Widoczne());
            Assert.Equal("nowy", lista.GetSelectedItem().Text);
            Assert.Equal("nowy", lista.FocusedItem.Text);

            ContainerListViewItem rodzic = lista.Items[0];
            rodzic.Expanded = true;
            // AddRange on a child collection inserts under the expanded parent and leaves the
            // selection on nowy.
            rodzic.Items.AddRange(new[] { Wiersz("d1"), Wiersz("d2") });
            Assert.Equal("stary,d1,d2,nowy,inny", Widoczne());
            Assert.Equal("nowy", lista.GetSelectedItem().Text);
        }

        [Fact]
        public void SortowaniePorzadkujeWierszeIWierszePodrzedne()
        {
            ContainerListViewItem c = lista.Items.Add("c");
            lista.Items.Add("a");
            lista.Items.Add("b");
            c.Items.Add("c2");
            c.Items.Add("c1");
            c.Expanded = true;
            // The sort runs between BeginUpdate and EndUpdate. Called with a null first argument
            // and true, it is expected to order both the top rows and c's children by text and to
            // relink PreviousItem and NextItem accordingly.
            lista.BeginUpdate();
            lista.Items.Sort(null, true);
            lista.EndUpdate();
            Assert.Equal("a,b,c,c1,c2", Widoczne());
            Assert.Null(lista.Items[0].PreviousItem);
            Assert.Same(lista.Items[1], lista.Items[0].NextItem);
            Assert.Null(c.NextItem);
            Assert.Same(c.Items[1], c.Items[0].NextItem);
        }

        [Fact]
        public void ZaznaczenieFokusIZaznaczeniePolWyboru()
        {
            ContainerListViewItem a = lista.Items.Add("a"), b = lista.Items.Add("b");
            Assert.Null(lista.GetSelectedItem());
            int zdarzenia = 0;
            lista.SelectedItemChanged += (s, e) => zdarzenia++;

            // With the last two arguments false, SelectedItemChanged is not raised and focus stays
            // unset. With both true, b replaces a as the only selected row, takes focus, and the
            // event fires once.
            lista.SetItemSelected(a, true, false, false);
            Assert.Equal(0, zdarzenia);
            Assert.Null(lista.FocusedItem);
            lista.SetItemSelected(b, true, true, true);
            Assert.Equal(new[] { b }, lista.SelectedItems);
            Assert.Equal(1, zdarzenia);
            Assert.True(b.Focused);
            // Selecting the row that is already selected raises no second event.
            lista.SetItemSelected(b, true, true, true);
            Assert.Equal(1, zdarzenia);

            // Setting Selected adds a row to the selection rather than replacing it. SelectedItems
            // keeps the order rows were selected in, and GetSelectedItem still returns b, the
            // first one.
            a.Selected = true;
            Assert.Equal(new[] { b, a }, lista.SelectedItems);
            Assert.Same(b, lista.GetSelectedItem());
            a.Selected = false;
            Assert.Equal(new[] { b }, lista.SelectedItems);

            a.Checked = true;
            b.Checked = true;
            a.Checked = false;
            Assert.Equal(new[] { b }, lista.CheckedItems);
            // Removing b drops it from both CheckedItems and SelectedItems; adding it back lists
            // it as checked again.
            lista.Items.Remove(b);
            Assert.Empty(lista.CheckedItems);
            Assert.Empty(lista.SelectedItems);
            lista.Items.Add(b);
            Assert.Equal(new[] { b }, lista.CheckedItems);
        }

        [Fact]
        public void FiltrWpisywanyNaLiscieIdzieDoPolaIZostawiaPasujaceWiersze()
        {
            var pole = new FilterTextBox();
            okno.Controls.Add(pole);
            lista.FilterTextBox = pole;
            ContainerListViewItem owoce = lista.Items.Add("Owoce");
            owoce.Items.Add(Wiersz("Jabłko", "czerwone"));
            owoce.Items.Add(Wiersz("Banan", "żółty"));
            owoce.Expanded = true;
            lista.Items.Add(Wiersz("Marchew", "Czerwona"));
            lista.Items.Add("Kapusta");

            // Text typed on the list goes into the box. Matching ignores case and also searches
            // the Opis sub-item, and Owoce stays visible because a child matches. The first match,
            // Jabłko, becomes selected.
            lista.Wpisz("CZERW");
            Assert.Equal("CZERW", pole.Text);
            Assert.Equal("Owoce,Jabłko,Marchew", Widoczne());
            // _searchResult_ holds only the matching rows, not the parents kept visible for
            // context.
            Assert.Equal(new[] { "Jabłko", "Marchew" }, lista._searchResult_.Select(i => i.Text));
            Assert.Equal("Jabłko", lista.GetSelectedItem().Text);

            // Backspace removes the last character. The erase button clears the filter, restores
            // every row and empties _searchResult_.
            lista.Nacisnij(Keys.Back);
            Assert.Equal("CZER", pole.Text);
            pole.btErase_Click(pole, EventArgs.Empty);
            Assert.Equal("Owoce,Jabłko,Banan,Marchew,Kapusta", Widoczne());
            Assert.Empty(lista._searchResult_);

            lista.Wpisz("kap");
            Assert.Equal("Kapusta", Widoczne());
            // Escape clears the box and again shows all five rows, with Owoce still expanded.
            lista.Nacisnij(Keys.Escape);
            Assert.Equal("", pole.Text);
            Assert.Equal(5, lista.VisibleItems.Count);

            // With no box attached, typing still filters the rows. ResetFilter(false) then leaves
            // VisibleItems empty rather than restoring the rows.
            lista.FilterTextBox = null;
            lista.Wpisz("ban");
            Assert.Equal("Owoce,Banan", Widoczne());
            lista.ResetFilter(false);
            Assert.Empty(lista.VisibleItems);
        }

        [Fact]
        public void AnulowaneItemExpandingZostawiaWierszZwiniety()
        {
            ContainerListViewItem a = lista.Items.Add("a");
            a.Items.Add("a1");
            bool anuluj = true;
            // The handler receives the row being expanded. Setting Cancel keeps the row collapsed
            // and its children hidden; a second attempt without Cancel expands it.
            lista.ItemExpanding += (s, e) => { Assert.Same(a, e.Item); e.Cancel = anuluj; };
            a.Expanded = true;
            Assert.False(a.Expanded);
            Assert.Equal("a", Widoczne());
            anuluj = false;
            a.Expanded = true;
            Assert.Equal("a,a1", Widoczne());
        }

        [Fact]
        public void MyszIKlawiszeRozwijajaZaznaczajaIZglaszajaZdarzenia()
        {
            // With check boxes on, the x position picks the hit: x = 5 toggles expansion, x = 36
            // ticks the check box, and x = 60 only selects.
            lista.CheckBoxes = true;
            ContainerListViewItem a = lista.Items.Add("a"), b = lista.Items.Add("b");
            a.Items.Add("a1");
            var zdarzenia = new List<string>();
            lista.HeaderMenuEvent += (s, e) => zdarzenia.Add("nagłówek");
            lista.ItemMenuEvent += (s, e) => zdarzenia.Add("wiersz");
            lista.ContextMenuEvent += (s, e) => zdarzenia.Add("lista");
            lista.ZmianaStrony += (s, e) => zdarzenia.Add(e.Klawisz == Keys.PageDown ? "strona" : "?");

            // y = 25 falls in the first row under the 20 px header; adding 17 per row reaches a1
            // (y = 42) and then b (y = 59).
            lista.Kliknij(5, 20 + 5, MouseButtons.Left);
            Assert.True(a.Expanded);
            Assert.Same(a, lista.GetSelectedItem());
            lista.Kliknij(36, 20 + 17 + 5, MouseButtons.Left);
            Assert.True(a.Items[0].Checked);
            lista.Kliknij(60, 20 + 34 + 5, MouseButtons.Left);
            Assert.Same(b, lista.GetSelectedItem());
            Assert.False(b.Checked);

            // Up moves focus from b to a1, and Space then unticks a1's check box.
            lista.Nacisnij(Keys.Up);
            Assert.Same(a.Items[0], lista.FocusedItem);
            lista.Nacisnij(Keys.Space);
            Assert.False(a.Items[0].Checked);
            // Up reaches a, Left collapses a and hides a1, and Down moves the selection to b.
            lista.Nacisnij(Keys.Up);
            lista.Nacisnij(Keys.Left);
            Assert.Equal("a,b", Widoczne());
            lista.Nacisnij(Keys.Down);
            Assert.Same(b, lista.GetSelectedItem());
            // PageDown raises ZmianaStrony carrying the key, which is recorded as "strona".
            lista.Nacisnij(Keys.PageDown);

            // Right clicks at y = 5 (header), y = 25 (row a) and y = 100 (below the two rows)
            // raise the header, item and list menu events in that order. The click on a also
            // selects it.
            lista.Kliknij(5, 5, MouseButtons.Right);
            lista.Kliknij(60, 20 + 5, MouseButtons.Right);
            lista.Kliknij(60, 100, MouseButtons.Right);
            Assert.Equal(new[] { "strona", "nagłówek", "wiersz", "lista" }, zdarzenia);
            Assert.Same(a, lista.GetSelectedItem());
        }

        [Fact]
        public void RysowanieIKontrolkiWKomorkach()
        {
            // Eight rows overflow the five that fit, so bringing the last row into view later
            // moves row 1 off screen.
            for (int i = 0; i < 8; i++)
            {
                lista.Items.Add(Wiersz("w" + i, "opis"));
            }
            var pole = new Button();
            // A control put in a sub-item is parented to the list and placed over that cell: x 120
            // where Opis starts, y 37 for the second row, size 100 × 17.
            lista.Items[1].SubItems[1].ItemControl = pole;
            lista.SetItemSelected(lista.Items[0], true, false, true);
            Assert.Same(lista, pole.Parent);
            Assert.True(pole.Visible);
            Assert.Equal(new Rectangle(120, 20 + 17, 100, 17), pole.Bounds);

            using (var obraz = new Bitmap(lista.Width, lista.Height))
            {
                lista.DrawToBitmap(obraz, new Rectangle(Point.Empty, obraz.Size));
                // Pixel (100, 28) lies in the selected first row and must have the highlight
                // colour; (100, 62) lies in the unselected third row and must have the background
                // colour.
                Assert.Equal(SystemColors.Highlight.ToArgb(), obraz.GetPixel(100, 20 + 8).ToArgb());
                Assert.Equal(lista.BackColor.ToArgb(), obraz.GetPixel(100, 20 + 17 * 2 + 8).ToArgb());
            }

            // Selecting w7 with the last argument true is expected to bring it into view, which
            // hides the button on row 1. After the Opis column is hidden, focusing row 1 again
            // still leaves the button hidden.
            lista.SetItemSelected(lista.Items[7], true, false, true);
            Assert.False(pole.Visible);
            lista.Columns[1].Visible = false;
            lista.FocusItem(lista.Items[1]);
            Assert.False(pole.Visible);
        }

        [Fact]
        public void KonfiguratorKolumnTreeListPomijaUkryteNaStarcieIZwracaZaznaczone()
        {
            // Cena is added hidden. The list containing 1 leaves Opis, the column at index 1, out
            // of the box. Cena is listed but unchecked, and the visible Nazwa starts checked.
            lista.Columns.Add("Cena", 50).Visible = false;
            using (var fm = new TreeList.FmKonfiguratorKolumn(new ArrayList(lista.Columns), new List<int> { 1 }))
            {
                fm.Show();
                var kolumny = Znajdz<CheckedListBox>(fm, "clbKolumny");
                Assert.Equal(new[] { "Nazwa", "Cena" }, kolumny.Items.Cast<string>());
                Assert.Equal(new[] { "Nazwa" }, kolumny.CheckedItems.Cast<string>());
                // Checking Cena and pressing the run button returns both names in LKolumnChecked
                // and sets DialogResult to OK.
                kolumny.SetItemChecked(1, true);
                Znajdz<Button>(fm, "butWykonaj").PerformClick();
                Assert.Equal(new[] { "Nazwa", "Cena" }, fm.LKolumnChecked);
                Assert.Equal(DialogResult.OK, fm.DialogResult);
            }
        }

        [Fact]
        public void KonfiguratorKolumnKListViewUstawiaWidocznoscIZapisuje()
        {
            // Columns with WidocznaWKonfiguratorze false are left out, so only Nazwa and Opis are
            // offered. Unchecking Opis hides it, Ukryta keeps its Visible value, and the save
            // callback runs once.
            lista.Columns.Add("Ukryta", 50).WidocznaWKonfiguratorze = false;
            int zapisy = 0;
            using (var fm = new kListView.FmKonfiguratorKolumn(lista, () => zapisy++))
            {
                fm.Show();
                var kolumny = Znajdz<CheckedListBox>(fm, "clbKolumny");
                Assert.Equal(new[] { "Nazwa", "Opis" }, kolumny.Items.Cast<string>());
                kolumny.SetItemChecked(1, false);
                Znajdz<Button>(fm, "btWykonaj").PerformClick();
            }
            Assert.Equal(new[] { true, false, true }, lista.Columns.Cast<ContainerListViewColumnHeader>().Select(c => c.Visible));
            Assert.Equal(1, zapisy);
        }

        [Fact]
        public void KCzcionkiZmieniaCzcionkeWysokosciISzerokosciKolumn()
        {
            var czcionki = new kCzcionki { klist = lista };
            okno.Controls.Add(czcionki);
            // The snapshot holds font size, header height, row height and both column widths. It
            // is formatted with the invariant culture so 8.25 doesn't depend on the decimal
            // separator.
            Func<string> stan = () => FormattableString.Invariant($"{lista.Font.Size} {lista.HeaderHeight} {lista.DefaultItemHeight} {lista.Columns[0].Width} {lista.Columns[1].Width}");
            Znajdz<Button>(czcionki, "btSrednia").PerformClick();
            // Medium gives 10 pt, a 25 px header, 20 px rows and widths 145 and 125, i.e. 25 added
            // to 120 and 100; large adds 50 instead.
            Assert.Equal("10 25 20 145 125", stan());
            Znajdz<Button>(czcionki, "btDuza").PerformClick();
            Assert.Equal("12 30 23 170 150", stan());
            // Switching from large back to medium or normal gives the same values as starting from
            // normal, so size changes don't accumulate.
            Znajdz<Button>(czcionki, "btSrednia").PerformClick();
            Assert.Equal("10 25 20 145 125", stan());
            Znajdz<Button>(czcionki, "btNormalna").PerformClick();
            Assert.Equal("8.25 20 17 120 100", stan());
            Znajdz<Button>(czcionki, "btDuza").PerformClick();
            Znajdz<Button>(czcionki, "btNormalna").PerformClick();
            Assert.Equal("8.25 20 17 120 100", stan());
        }

        [Fact]
        public void HelpersKListViewSzukajaWWierszachZaznaczonychIKolumnach()
        {
            ContainerListViewItem a = lista.Items.Add("a"), b = lista.Items.Add("b");
            lista.Items.Add("ab");
            // Find returns the first matching row or null, and Where keeps the collection order.
            Assert.Same(b, lista.Items.Find(i => i.Text == "b"));
            Assert.Null(lista.Items.Find(i => i.Text == "z"));
            Assert.Equal(new[] { "a", "ab" }, lista.Items.Where(i => i.Text.StartsWith("a")).Select(i => i.Text));
            a.Selected = true;
            b.Selected = true;
            // The same helpers work on the selected rows and on the columns.
            Assert.Same(b, lista.SelectedItems.Find(i => i.Text == "b"));
            Assert.Equal(new[] { a }, lista.SelectedItems.Where(i => i.Text == "a"));
            Assert.Same(lista.Columns[1], lista.Columns.Find(c => c.Text == "Opis"));
            Assert.Empty(lista.Columns.Where(c => c.Width > 500));
        }
    }
}
