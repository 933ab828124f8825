/*
 * Tests kPrefiks, a control for choosing prefixes A to E that shows the choice in the label
 * lbPrefiksy. NaFormie builds the control on a shown form. Each test either calls UstawPrefiksy
 * and WyczyscPrefiksy directly or opens the choose dialog through Kliknij, whose timer acts on the
 * dialog while PerformClick is still waiting. Results are read as the quoted list WybranePrefiksy,
 * as WybranePrefiksyLista and as the label text, and ZapiszPrefiksy is counted to tell a confirmed
 * choice from a cancelled one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.PrefiksyWybor;
using Xunit;

namespace SelroTro.Komponenty.Tests
{
    public class PrefiksyTests
    {
        /// <summary>
        /// Builds five models, A to E, with Wlasnosc set to "W" plus the letter; index 0 is A and
        /// index 4 is E.
        /// </summary>
        private static List<PrefiksModel> Lista() =>
            "ABCDE".Select(c => new PrefiksModel { Prefiks = c.ToString(), Wlasnosc = "W" + c }).ToList();

        /// <summary>
        /// Single throws unless exactly one control with that name exists in the whole tree.
        /// </summary>
        private static T Znajdz<T>(Control gdzie, string nazwa) where T : Control =>
            (T)gdzie.Controls.Find(nazwa, true).Single();

        // Clicks kPrefiks's choose button; while the dialog is open, runs obsluga on it.
        // If obsluga fails, the dialog is cancelled and the error rethrown after it closes.
        private static void Kliknij(kPrefiks k, Action<FmPrefiksWybor> obsluga)
        {
            Exception blad = null;
            bool obsluzono = false;
            using (var timer = new Timer { Interval = 50 })
            {
                // Each tick, every 50 ms, looks for a visible dialog. The timer stops before
                // obsluga runs, so a later tick can't run it a second time.
                timer.Tick += (s, e) =>
                {
                    var okno = Application.OpenForms.OfType<FmPrefiksWybor>().FirstOrDefault(f => f.Visible);
                    if (okno == null) return;
                    timer.Stop();
                    obsluzono = true;
                    try { obsluga(okno); }
                    catch (Exception ex) { blad = ex; }
                    // A dialog still open after obsluga is cancelled and closed, so that
                    // PerformClick can return.
                    if (okno.Visible)
                    {
                        okno.DialogResult = DialogResult.Cancel;
                        okno.Close();
                    }
                };
                timer.Start();
                Znajdz<Button>(k, "btWybierzPrefiksy").PerformClick();
            }
            // This fails when no tick found the dialog before the click returned.
            Assert.True(obsluzono, "dialog was not shown");
            if (blad != null) throw new Exception("dialog handling failed", blad);
        }

        private static void NaFormie(Action<kPrefiks> test)
        {
            using (var form = new Form())
            {
                var k = new kPrefiks { ListaPrefiksow = Lista() };
                form.Controls.Add(k);
                form.Show();
                test(k);
            }
        }

        [Fact]
        public void WyborZOknaPokazujePrefiksyIZglaszaZapis()
        {
            NaFormie(k =>
            {
                int zapisano = 0;
                k.ZapiszPrefiksy += (s, e) => zapisano++;
                Kliknij(k, okno =>
                {
                    var clb = Znajdz<CheckedListBox>(okno, "clbPrefiksy");
                    // Ticking indices 4, 2, 1, 0 in mixed order still yields A,B,C,E in list
                    // order. The label shows the first three, then an ellipsis.
                    foreach (int i in new[] { 4, 2, 1, 0 }) clb.SetItemChecked(i, true);
                    Znajdz<Button>(okno, "btWybierz").PerformClick();
                });
                Assert.Equal("( A,B,C ... )", Znajdz<Label>(k, "lbPrefiksy").Text);
                Assert.Equal("'A','B','C','E'", k.WybranePrefiksy);
                Assert.Equal(new[] { "A", "B", "C", "E" }, k.WybranePrefiksyLista);
                Assert.Equal(1, zapisano);
            });
        }

        [Fact]
        public void OknoZaznaczaWybraneAAnulujNicNieZmienia()
        {
            NaFormie(k =>
            {
                int zapisano = 0;
                k.ZapiszPrefiksy += (s, e) => zapisano++;
                // The dialog opens with B and D ticked. Ticking A and then cancelling keeps the
                // earlier choice and raises no save.
                k.UstawPrefiksy("'B','D'");
                List<string> zaznaczone = null;
                Kliknij(k, okno =>
                {
                    var clb = Znajdz<CheckedListBox>(okno, "clbPrefiksy");
                    zaznaczone = clb.CheckedItems.Cast<object>().Select(o => o.ToString()).ToList();
                    clb.SetItemChecked(0, true);
                    Znajdz<Button>(okno, "btAnuluj").PerformClick();
                });
                Assert.Equal(2, zaznaczone.Count);
                Assert.StartsWith("B", zaznaczone[0]);
                Assert.StartsWith("D", zaznaczone[1]);
                Assert.Equal("'B','D'", k.WybranePrefiksy);
                Assert.Equal("( B,D )", Znajdz<Label>(k, "lbPrefiksy").Text);
                Assert.Equal(0, zapisano);
            });
        }

        [Fact]
        public void PustyNapisZachowujeWyborACzyszczeniePokazujeBrak()
        {
            NaFormie(k =>
            {
                var etykieta = Znajdz<Label>(k, "lbPrefiksy");
                k.UstawPrefiksy("'A'");
                // An empty string leaves the earlier choice in place. WyczyscPrefiksy empties it,
                // and the label then reads "Brak prefiksów".
                k.UstawPrefiksy("");
                Assert.Equal("'A'", k.WybranePrefiksy);
                Assert.Equal("( A )", etykieta.Text);
                k.WyczyscPrefiksy();
                Assert.Empty(k.WybranePrefiksyLista);
                Assert.Equal("Brak prefiksów", etykieta.Text);
            });
        }
    }
}
