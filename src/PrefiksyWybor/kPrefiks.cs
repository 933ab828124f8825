/*
 * Keeps the selected prefixes as one comma-separated string, shows up to three of them in the
 * label, and lets the user pick them in a modal dialog or clear them. That string is the only
 * selection state: the dialog reads and replaces it, WybranePrefiksyLista parses it, and the label
 * is redrawn from it after each change. ListaPrefiksow, set directly or through WczytajPrefiksy,
 * is passed to the dialog, and ZapiszPrefiksy is raised only after the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.Komponenty.PrefiksyWybor
{
    public partial class kPrefiks : UserControl
    {

        private string Prefiksy = "";
        public List<PrefiksModel> ListaPrefiksow { get; set; }
        public string WybranePrefiksy { get => Prefiksy; }
        /// <summary>
        /// Single quotes are stripped and empty pieces dropped, so "'A','B'," gives ["A","B"]; the
        /// list is rebuilt on every read.
        /// </summary>
        public List<string> WybranePrefiksyLista { get => Prefiksy.Replace("'", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(); }

        public EventHandler ZapiszPrefiksy = null;

        public kPrefiks()
        {
            InitializeComponent();
        }

        internal void WczytajPrefiksy(List<PrefiksModel> prefiksy)
        {
            ListaPrefiksow = prefiksy;
        }

        private void btUsunPrefiksy_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(Prefiksy))
            {
                // Confirmation is asked only when something is selected; answering No keeps the
                // selection.
                if (MessageBox.Show("Czy usunąć zaznaczone prefiksy?", "Usuwanie zaznaczenia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            }
            WyczyscPrefiksy();
        }

        private void btWybierzPrefiksy_Click(object sender, EventArgs e)
        {
            var okno = new FmPrefiksWybor(ListaPrefiksow) { WybranePrefiksy = Prefiksy };
            // Puts the dialog just under the pick button, 5 px left of it and 2 px below its
            // bottom edge, in screen coordinates.
            okno.Location = btWybierzPrefiksy.PointToScreen(new System.Drawing.Point(-5, btWybierzPrefiksy.Size.Height + 2));
            if (okno.ShowDialog() == DialogResult.OK)
            {
                Prefiksy = okno.WybranePrefiksy;
                WyswietlPrefiksy();
                if (ZapiszPrefiksy != null)
                {
                    ZapiszPrefiksy(sender, e);
                }
            }
            okno.Dispose();
        }
        public void WyczyscPrefiksy()
        {
            Prefiksy = "";
            WyswietlPrefiksy();
        }
        public void UstawPrefiksy(string iPrefiksy)
        {
            // Null or empty input is ignored rather than clearing the selection; WyczyscPrefiksy
            // clears it.
            if (String.IsNullOrEmpty(iPrefiksy)) return;

            Prefiksy = iPrefiksy;
            WyswietlPrefiksy();
        }

        private void WyswietlPrefiksy()
        {
            var prefiksyDoWyświetlenia = WybranePrefiksyLista.Take(3);
            if (WybranePrefiksyLista.Count > 0)
            {
                // Four entries A,B,C,D give "( A,B,C ... )"; three or fewer give no ellipsis.
                lbPrefiksy.Text = $"( {String.Join(",", prefiksyDoWyświetlenia)}{(WybranePrefiksyLista.Count > prefiksyDoWyświetlenia.Count() ? " ..." : "")} )";
            }
            else
            {
                lbPrefiksy.Text = "Brak prefiksów";
            }
        }
    }
}
