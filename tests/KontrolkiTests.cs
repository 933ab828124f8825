/*
 * Exercises several WinForms components through xUnit. Each test builds a control and, where input
 * or painting matters, shows it on a real form before checking the results the control exposes.
 * Small subclasses open protected members: TestowyObrazek raises mouse moves and clicks,
 * TestowyPrzycisk calls OnPaint with a chosen area, and TestowyTextBox reads a private tooltip by
 * reflection and feeds a message to WndProc. Some tests depend on a visible form, the clipboard
 * and the screen. The configuration tests work in their own temporary folder and delete it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Komponenty.KoszykHelper;
using SelroTro.Komponenty.TreeList;
using SelroTro.Komponenty.TreeList.Configuration;
using Xunit;

namespace SelroTro.Komponenty.Tests
{
    public class KontrolkiTests
    {
        private class TestowyObrazek : PictureBoxClick
        {
            public TestowyObrazek() : base(new Container()) { }
            public void Ruch(int x, int y) => OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            public void Klik() => OnClick(EventArgs.Empty);
        }

        private class TestowyPrzycisk : kProgressButton
        {
            public void Rysuj(Graphics g, Rectangle obszar) => OnPaint(new PaintEventArgs(g, obszar));
        }

        private class TestowyTextBox : RestrictedTextBox
        {
            public string Tekst(int numer) => Teksty.ZwrocTekst(numer);
            /// <summary>
            /// Reads the private field chmurka by reflection, so renaming that field breaks these
            /// tests at run time, not at compile time.
            /// </summary>
            public ToolTip Chmurka => (ToolTip)typeof(RestrictedTextBox)
                .GetField("chmurka", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            public void Wklej()
            {
                // The message is built on the control's own handle and passed straight to WndProc,
                // so the control's message handling runs without any key presses.
                var m = Message.Create(Handle, 0x302, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        /// <summary>
        /// Showing the form and pumping messages once creates the handles and does the first
        /// layout, which the paste, screen-capture and tab-order checks depend on.
        /// </summary>
        private static Form Pokaz(params Control[] kontrolki)
        {
            var f = new Form { ClientSize = new Size(500, 500) };
            f.Controls.AddRange(kontrolki);
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void PictureBoxClick_NajechanieIKlikZwracaIdObszaru()
        {
            var pb = new TestowyObrazek { Size = new Size(400, 400), SizeMode = PictureBoxSizeMode.Zoom };
            using (var f = Pokaz(pb))
            {
                // The regions are added after the image is assigned, and their coordinates are in
                // image pixels, not control pixels.
                pb.Image = new Bitmap(200, 100);
                // Image 200x100 in 400x400: scale 2, offset y 100.
                pb.DodajObszar(3, 100, 60, 150, 90); // control (200,220)-(300,280)
                pb.DodajObszar(7, 10, 10, 60, 40);   // control (20,120)-(120,180)
                var kliki = new List<int>();
                pb.ObszarClick += (s, e) => kliki.Add(e.ObszarID);

                pb.Klik(); // nothing highlighted yet
                // The point (50,150) maps back to image point (25,25), from x 50/2 and y
                // (150-100)/2, which lies in region 7 only.
                pb.Ruch(50, 150); // first move only clears
                Application.DoEvents();
                pb.Ruch(50, 150); // second move highlights
                Assert.True(pb.CzyObszarAktywny);
                Application.DoEvents();
                using (var ekran = new Bitmap(1, 1))
                using (var g = Graphics.FromImage(ekran))
                {
                    // The outline on the screen outlives the repaints that follow.
                    g.CopyFromScreen(pb.PointToScreen(new Point(20, 150)), Point.Empty, new Size(1, 1));
                    // Control x 20 is the left edge of region 7's rectangle, so this pixel is
                    // expected to carry the outline colour.
                    Assert.Equal(Color.DarkMagenta.ToArgb(), ekran.GetPixel(0, 0).ToArgb());
                }
                pb.Klik();
                // Only the click made while region 7 was highlighted is counted; the click before
                // any highlight added nothing.
                Assert.Equal(new[] { 7 }, kliki);

                // x 450 lies beyond the 400-pixel-wide control, so no region can match.
                pb.Ruch(450, 10); // leaving the regions clears the highlight
                Assert.False(pb.CzyObszarAktywny);
                pb.Klik();
                Assert.Single(kliki);

                // (250,250) maps to image point (125,75), inside region 3, and the pointer is
                // placed there before the image is replaced.
                pb.Ruch(250, 250);
                pb.Image = new Bitmap(200, 100);
                Assert.Empty(pb.ZwrocObszary());
                pb.Klik(); // the old highlight is dropped with the regions
                Assert.Single(kliki);
            }
        }

        [Fact]
        public void RestrictedTextBox_WklejenieFiltrujeSchowekIPokazujeChmurke()
        {
            var tb = new TestowyTextBox { ZnakiNieprawidlowe = "# $" };
            using (var f = Pokaz(tb))
            {
                Clipboard.SetText("a#b$c d");
                tb.Wklej();
                Application.DoEvents();
                // The test expects '#' and '$' to be removed from "a#b$c d" while the space stays,
                // giving "abc d" on the clipboard.
                Assert.Equal("abc d", Clipboard.GetText());
                Assert.True(tb.Chmurka.Active);
                // The expected title and body come from the control's own Teksty, and the body is
                // formatted with the ZnakiNieprawidlowe string exactly as it was given.
                Assert.Equal(tb.Tekst(1765), tb.Chmurka.ToolTipTitle);
                Assert.Equal(string.Format(tb.Tekst(1766), "# $"), tb.Chmurka.GetToolTip(tb));

                // A clean paste closes the balloon.
                tb.Wklej();
                // The clipboard already holds the filtered text, so this paste removes nothing and
                // the balloon is expected to turn off.
                Assert.Equal("abc d", Clipboard.GetText());
                Assert.False(tb.Chmurka.Active);
            }
        }

        [Fact]
        public void RestrictedTextBox_WklejenieSamychNiedozwolonychCzysciSchowek()
        {
            var tb = new TestowyTextBox { ZnakiNieprawidlowe = "#$" };
            using (var f = Pokaz(tb))
            {
                Clipboard.SetText("#$#");
                tb.Wklej();
                Application.DoEvents();
                // When every character is forbidden, the test expects the clipboard to hold no
                // text at all rather than an empty string, with the balloon still active.
                Assert.False(Clipboard.ContainsText());
                Assert.True(tb.Chmurka.Active);
            }
        }

        [Fact]
        public void kProgressButton_ProcentIWypelnienie()
        {
            Assert.Equal(0f, new kProgressButton { Value = 5 }.Procent);
            using (var b = new TestowyPrzycisk { Size = new Size(106, 30), Maximum = 120, Value = 60 })
            using (var bmp = new Bitmap(106, 30))
            using (var czesc = new Bitmap(106, 30))
            {
                // Value 60 out of Maximum 120 gives Procent 0.5.
                Assert.Equal(0.5f, b.Procent);
                b.DrawToBitmap(bmp, new Rectangle(0, 0, 106, 30));
                int zielony = Color.LightGreen.ToArgb();
                // Inner area x 1..103, fill 51.5 px wide.
                Assert.Equal(zielony, bmp.GetPixel(5, 15).ToArgb());
                Assert.Equal(zielony, bmp.GetPixel(50, 15).ToArgb());
                // Half of the 103-pixel inner width is 51.5, so a fill starting at x 1 ends at
                // 52.5; the check starts at x 54, leaving the edge pixels unchecked.
                for (int x = 54; x < 106; x++)
                    Assert.NotEqual(zielony, bmp.GetPixel(x, 15).ToArgb());

                // Repainting only the right part draws it as the whole button has it.
                using (var g = Graphics.FromImage(czesc))
                {
                    // Only x 60..105 is painted, and that area is passed to OnPaint; the loop
                    // below expects the same pixels as the full render, so the fill must not be
                    // scaled to the painted area.
                    g.SetClip(new Rectangle(60, 0, 46, 30));
                    b.Rysuj(g, new Rectangle(60, 0, 46, 30));
                }
                for (int x = 60; x < 106; x++)
                    Assert.Equal(bmp.GetPixel(x, 15).ToArgb(), czesc.GetPixel(x, 15).ToArgb());
            }
        }

        [Fact]
        public void kLinia_TabulatorJaPomija()
        {
            var t1 = new TextBox();
            var linia = new kLinia { Top = 30 };
            var t2 = new TextBox { Top = 60 };
            using (var f = Pokaz(t1, linia, t2))
            {
                Assert.Equal(1, linia.Height);
                f.ActiveControl = t1;
                // Moving forward with tabStopOnly set goes from t1 straight to t2, which shows
                // that kLinia is not a tab stop.
                f.SelectNextControl(t1, true, true, true, true);
                Assert.Same(t2, f.ActiveControl);
            }
        }

        [Fact]
        public void kTreeViewExplorer_TworzyUchwyt()
        {
            using (var tv = new kTreeViewExplorer())
            {
                // Reading Handle forces the handle to be created even though the control is never
                // placed on a form.
                Assert.NotEqual(IntPtr.Zero, tv.Handle);
                Assert.True(tv.IsHandleCreated);
                tv.Nodes.Add("a").Nodes.Add("b");
                Assert.Single(tv.Nodes[0].Nodes);
            }
        }

        [Fact]
        public void ucPrintLZ_TrybKontrahentaBlokujeCheckbox()
        {
            var uc = new ucPrintLZ();
            using (var f = Pokaz(uc))
            {
                // Child controls are found by name, so the names chbPrintLZ, rbLocal and
                // rbContractor are part of what this test relies on.
                var chb = (CheckBox)uc.Controls.Find("chbPrintLZ", true)[0];
                var rbLocal = (RadioButton)uc.Controls.Find("rbLocal", true)[0];
                var rbContractor = (RadioButton)uc.Controls.Find("rbContractor", true)[0];

                // The contractor value is set to false and contractor mode is chosen; after
                // SetControl the checkbox is expected to follow that value, unchecked and
                // disabled, even though Checked was set to true.
                uc.SetContractorChecked(false);
                uc.ByContractor = true;
                uc.Checked = true;
                uc.SetControl();
                Assert.False(uc.Checked);
                Assert.False(chb.Checked);
                Assert.False(chb.Enabled);

                // Switching to local enables the checkbox, and checking it then sets Checked.
                rbLocal.Checked = true;
                Assert.True(chb.Enabled);
                Assert.True(uc.ByLocal);
                Assert.False(uc.ByContractor);
                chb.Checked = true;
                Assert.True(uc.Checked);

                rbContractor.Checked = true; // back to the contractor value
                Assert.False(uc.Checked);
                Assert.False(chb.Checked);
                Assert.False(chb.Enabled);
            }
        }

        private static string TymczasowyKatalog()
        {
            // A GUID in the folder name gives each test run its own folder, so XML and backup
            // files from other runs cannot mix.
            var kat = Path.Combine(Path.GetTempPath(), "kolumny_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(kat);
            return kat;
        }

        [Fact]
        public void XmlColumnsConfigurationManager_ZapisIOdczyt()
        {
            var kat = TymczasowyKatalog();
            try
            {
                var m = new XmlColumnsConfigurationManager(Path.Combine(kat, "kolumny.xml"));
                // A file that does not exist yet is expected to read as null for any name, not as
                // an empty configuration.
                Assert.Null(m.Read("Lista"));
                m.Save(new ColumnsConfiguration("Lista", new[] { new ColumnConfiguration(9, true, 9) }));
                m.Save(new ColumnsConfiguration("Drzewo", new[] { new ColumnConfiguration(0, true, 50) }));
                var lista = new[] { new ColumnConfiguration(1, false, 120), new ColumnConfiguration(0, true, 80) };
                // Saving "Lista" again replaces its earlier (9, true, 9) column entirely, while
                // "Drzewo" is left in place.
                m.Save(new ColumnsConfiguration("Lista", lista)); // replaces, keeps "Drzewo"

                // Assert.Equal compares the arrays element by element, so the columns must come
                // back in the order they were saved.
                Assert.Equal(lista, m.Read("Lista").Columns);
                Assert.Equal(new[] { new ColumnConfiguration(0, true, 50) }, m.Read("Drzewo").Columns);
            }
            finally { Directory.Delete(kat, true); }
        }

        [Fact]
        public void XmlColumnsConfigurationManager_UszkodzonyPlikIdzieDoKopii()
        {
            var kat = TymczasowyKatalog();
            try
            {
                var plik = Path.Combine(kat, "kolumny.xml");
                // The unclosed tags make the file invalid XML.
                File.WriteAllText(plik, "<KonfigKolumn><Lista>");
                var m = new XmlColumnsConfigurationManager(plik);

                Assert.Throws<ConfigurationErrorsException>(() => m.ValidateConfig());
                // The broken file is expected to be copied once to a name matching
                // kolumny.xml_*.bak, with its content unchanged.
                var kopie = Directory.GetFiles(kat, "kolumny.xml_*.bak");
                Assert.Single(kopie);
                Assert.Equal("<KonfigKolumn><Lista>", File.ReadAllText(kopie[0]));
                m.ValidateConfig(); // the recreated file is valid
                // Unlike the missing-file case, Read is expected here to return a configuration,
                // one with no columns.
                Assert.Empty(m.Read("Lista").Columns);
            }
            finally { Directory.Delete(kat, true); }
        }

        [Fact]
        public void Helpers_SwapTagIIsNumeric()
        {
            int a = 1, b = 2;
            Helpers.Swap(ref a, ref b);
            Assert.Equal((2, 1), (a, b));

            Assert.Equal("10000", Helpers.ConvertToStringFromTag(null));
            Assert.Equal("42", Helpers.ConvertToStringFromTag(42));

            Assert.True(Helpers.IsNumeric("1", "-20"));
            // With no arguments, IsNumeric is expected to return true.
            Assert.True(Helpers.IsNumeric());
            Assert.False(Helpers.IsNumeric("1", "1.5"));
            // 3000000000 is above Int32.MaxValue (2147483647); the test expects such a value to be
            // rejected, just as "1.5" is.
            Assert.False(Helpers.IsNumeric("3000000000"));
            Assert.False(Helpers.IsNumeric((string)null));
        }
    }
}
