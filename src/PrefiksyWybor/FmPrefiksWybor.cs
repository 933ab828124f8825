/*
 * Dialog for ticking prefixes. The caller sets `WybranePrefiksy` before showing the form so that
 * `Load` can pre-tick matching entries. After an OK result, the caller reads the rebuilt string
 * back. Rows are added in the order of the list given to the constructor, so checked index i
 * always maps to `prefiksy[i]`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.PrefiksyWybor
{
    /// <summary>
    /// Okno wyboru prefiksów: lista prefiksów z polami wyboru; "Wybierz" zwraca zaznaczone prefiksy
    /// w WybranePrefiksy, w postaci 'A','B'.
    /// </summary>
    public partial class FmPrefiksWybor : Form
    {
        private readonly List<PrefiksModel> prefiksy;

        /// <summary>
        /// Wybrane prefiksy w apostrofach, rozdzielone przecinkami, np. 'A','B'.
        /// </summary>
        public string WybranePrefiksy { get; set; } = "";

        public FmPrefiksWybor(List<PrefiksModel> listaPrefiksow)
        {
            InitializeComponent();
            // A null list gives an empty dialog instead of failing in `Load` or in
            // `btWybierz_Click`.
            prefiksy = listaPrefiksow ?? new List<PrefiksModel>();
        }

        private void FmPrefiksWybor_Load(object sender, EventArgs e)
        {
            // For example, "'WA','GD'" loses its quotes and splits into WA and GD. Empty pieces,
            // such as one from a trailing comma, are dropped.
            List<string> wybrane = (WybranePrefiksy ?? "").Replace("'", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (PrefiksModel prefiks in prefiksy)
            {
                clbPrefiksy.Items.Add($"{prefiks.Prefiks} - {prefiks.Wlasnosc}", wybrane.Contains(prefiks.Prefiks));
            }
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            // The order follows the list, not the order of clicking. With nothing ticked, the
            // result is an empty string.
            WybranePrefiksy = String.Join(",", clbPrefiksy.CheckedIndices.Cast<int>().Select(i => $"'{prefiksy[i].Prefiks}'"));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
