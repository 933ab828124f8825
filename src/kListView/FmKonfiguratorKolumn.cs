/*
 * Lets the user show or hide grid columns whose WidocznaWKonfiguratorze is set. The constructor
 * lists each such column's Text, checked if it is visible now. Wykonaj writes the check states
 * back, runs the optional save callback, and closes with OK. Anuluj closes with Cancel and changes
 * no column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Komponenty.kListView
{
    public partial class FmKonfiguratorKolumn : Form
    {
        public delegate void SaveMethodHandler();

        private ContainerListView grid;

        private SaveMethodHandler Zapisz;

        public FmKonfiguratorKolumn(ContainerListView grid, SaveMethodHandler metodaZapisu)
        {
            InitializeComponent();
            this.grid = grid;
            this.Zapisz = metodaZapisu;
            foreach (ContainerListViewColumnHeader column in grid.Columns)
            {
                if (column.WidocznaWKonfiguratorze)
                {
                    clbKolumny.Items.Add(column.Text, column.Visible);
                }
            }       
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btWykonaj_Click(object sender, EventArgs e)
        {
            grid.BeginUpdate();
            foreach(ContainerListViewColumnHeader column in grid.Columns)
            {
                // A column not listed in the dialog keeps its Visible.
                if (!column.WidocznaWKonfiguratorze) continue;
                // Columns are matched to list entries by header text, so two columns with the same
                // Text share one state: if either entry is checked, both become visible.
                if (clbKolumny.CheckedItems.Contains(column.Text)) column.Visible = true;
                else column.Visible = false;
            }
            grid.EndUpdate();
            // The callback runs after EndUpdate; a null callback means nothing is saved.
            if(this.Zapisz != null)this.Zapisz();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
