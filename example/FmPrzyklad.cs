/*
 * Builds a demo form for the library's controls. The constructor fills a multi-column tree list
 * with two group rows, each holding two child rows, plus one plain row. It links the list to a
 * filter box and to the `czcionki` control, gives the prefix picker four prefixes, fills an
 * explorer tree, and draws a picture with three clickable regions. Two buttons open different
 * column configurators over the same list. The first applies visibility from the names checked in
 * its dialog; the second hands over `ZapiszKolumny`, which writes the column layout to an XML file
 * and reports which columns are visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.PrefiksyWybor;
using SelroTro.Komponenty.TreeList;
using SelroTro.Komponenty.TreeList.Configuration;

namespace SelroTro.Komponenty.Example
{
    public partial class FmPrzyklad : Form
    {
        public FmPrzyklad()
        {
            InitializeComponent();

            // Each row gets one text per column here: the first text is the row caption and the
            // rest become sub-items, so group rows pass empty strings to keep four columns.
            lista.Columns.Add("Nazwa", 160);
            lista.Columns.Add("Ilość", 70);
            lista.Columns.Add("Cena", 80);
            lista.Columns.Add("Dostawca", 140);
            // `Wiersz` returns the new row so children can be added through its own `Items`
            // collection.
            var owoce = Wiersz(lista.Items, "Owoce", "", "", "");
            Wiersz(owoce.Items, "Jabłka", "120", "2,50", "Sad Kowalski");
            Wiersz(owoce.Items, "Gruszki", "40", "4,20", "Sad Nowak");
            var warzywa = Wiersz(lista.Items, "Warzywa", "", "", "");
            Wiersz(warzywa.Items, "Marchew", "300", "1,80", "Gospodarstwo Wiśniewski");
            Wiersz(warzywa.Items, "Ziemniaki", "900", "1,20", "Gospodarstwo Wiśniewski");
            Wiersz(lista.Items, "Chleb", "25", "5,00", "Piekarnia Zając");
            // Only the fruit group starts expanded; the vegetable rows stay hidden until their
            // parent is opened.
            owoce.Expanded = true;
            lista.FilterTextBox = filtr;
            czcionki.klist = lista;

            prefiks.ListaPrefiksow = new List<PrefiksModel>
            {
                new PrefiksModel { Prefiks = "WA", Wlasnosc = "Warszawa" },
                new PrefiksModel { Prefiks = "KR", Wlasnosc = "Kraków" },
                new PrefiksModel { Prefiks = "GD", Wlasnosc = "Gdańsk", Warsztatowy = true },
                new PrefiksModel { Prefiks = "PO", Wlasnosc = "Poznań" },
            };
            drukLZ.SetControl();

            var wezel = drzewo.Nodes.Add("Dokumenty");
            wezel.Nodes.Add("Faktury");
            wezel.Nodes.Add("Zamówienia");
            drzewo.Nodes.Add("Kontrahenci").Nodes.Add("Hurtownie");
            drzewo.ExpandAll();

            // Each number is drawn inside its shape. The regions below use the same corners: the
            // rectangle drawn at (20,20) with size 120×70 ends at (140,90).
            var rysunek = new Bitmap(300, 200);
            using (var g = Graphics.FromImage(rysunek))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.LightSkyBlue, 20, 20, 120, 70);
                g.FillRectangle(Brushes.LightSkyBlue, 160, 110, 120, 70);
                g.FillEllipse(Brushes.Orange, 170, 20, 100, 70);
                g.DrawString("1", Font, Brushes.Black, 75, 50);
                g.DrawString("1", Font, Brushes.Black, 215, 140);
                g.DrawString("2", Font, Brushes.Black, 215, 50);
            }
            obrazek.Image = rysunek;
            // Two regions share id 1, so clicking either blue rectangle reports 1, while the
            // ellipse reports 2.
            obrazek.DodajObszar(1, 20, 20, 140, 90);
            obrazek.DodajObszar(1, 160, 110, 280, 180);
            obrazek.DodajObszar(2, 170, 20, 270, 90);
        }

        /// <summary>
        /// `teksty` must hold at least one string, since `teksty[0]` becomes the row caption.
        /// </summary>
        private static ContainerListViewItem Wiersz(ContainerListViewItemCollection gdzie, params string[] teksty)
        {
            var wiersz = new ContainerListViewItem(teksty[0]);
            foreach (var tekst in teksty.Skip(1)) wiersz.SubItems.Add(tekst);
            gdzie.Add(wiersz);
            return wiersz;
        }

        /// <summary>
        /// Typed view over `lista.Columns`, so the LINQ queries below can read `Visible`, `Text`,
        /// `Index` and `Width`.
        /// </summary>
        private IEnumerable<ContainerListViewColumnHeader> Kolumny
        {
            get { return lista.Columns.Cast<ContainerListViewColumnHeader>(); }
        }

        private void btKolumnyTreeList_Click(object sender, EventArgs e)
        {
            // The dialog gets a copy of the column collection in an `ArrayList`. A cancelled
            // dialog leaves visibility unchanged.
            using (var okno = new TreeList.FmKonfiguratorKolumn(new ArrayList(lista.Columns), null))
            {
                if (okno.ShowDialog(this) != DialogResult.OK) return;
                // Columns are matched by header text, so two columns with the same text would
                // always get the same visibility.
                foreach (var kolumna in Kolumny) kolumna.Visible = okno.LKolumnChecked.Contains(kolumna.Text);
            }
        }

        private void btKolumnyKListView_Click(object sender, EventArgs e)
        {
            // This form saves nothing by itself; saving happens only when the dialog invokes the
            // `ZapiszKolumny` callback.
            using (var okno = new kListView.FmKonfiguratorKolumn(lista, ZapiszKolumny))
            {
                okno.ShowDialog(this);
            }
        }

        private void ZapiszKolumny()
        {
            // The file has a fixed name in the user's temp folder, so every save targets the same
            // path.
            string plik = Path.Combine(Path.GetTempPath(), "kolumny_przyklad.xml");
            new XmlColumnsConfigurationManager(plik).Save(new ColumnsConfiguration("Lista",
                Kolumny.Select(k => new ColumnConfiguration(k.Index, k.Visible, k.Width)).ToList()));
            // For example, with "Ilość" and "Dostawca" hidden, the label reads "Zapisano: Nazwa,
            // Cena".
            lbZapis.Text = "Zapisano: " + string.Join(", ", Kolumny.Where(k => k.Visible).Select(k => k.Text));
        }

        private void obrazek_ObszarClick(object sender, PictureBoxClickEventArgs e)
        {
            // `ObszarID` is the id passed to `DodajObszar` for the clicked region.
            lbObszar.Text = "Kliknięto obszar " + e.ObszarID;
        }
    }
}
