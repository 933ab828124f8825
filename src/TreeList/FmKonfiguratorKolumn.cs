/*
 * Dialog that lets the user pick which list columns are visible. The constructor takes all column
 * headers and the indexes of columns to leave out. Load lists the remaining headers by text,
 * ticking those currently visible. Wykonaj copies the ticked texts to LKolumnChecked and closes
 * with OK, while Anuluj closes with Cancel and leaves the list empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    public partial class FmKonfiguratorKolumn : Form
    {
        private List<String> _lKolumnChecked;

        /// <summary>
        /// Lista checkowanych kolumn do zwrócenia do aplikacji.
        /// </summary>
        public List<String> LKolumnChecked
        {
            get { return _lKolumnChecked; }
            set { _lKolumnChecked = value; }
        }

        //Lista wszystkich kolumn.
        ArrayList ar = new ArrayList();
        List<int> startNiewidoczneKolumny;


        /// <summary>
        /// Konstruktor z listą kolumn z klasy dziedziczącej z contextmenu.
        /// </summary>
        public FmKonfiguratorKolumn(ArrayList _ar, List<int> _startNiewidoczneKolumny)
        {           
            InitializeComponent();
            // The culture name is matched by substring in the order cs, en, de. For example, cs-CZ
            // gets Czech captions, and a culture matching none of them gets Polish.
            String nazwa = System.Globalization.CultureInfo.CurrentCulture.Name;
            if (nazwa.Contains("cs"))
            {
                this.lab.Text = "Konfigurátor sloupců";
                this.Text = "Konfigurátor sloupců";
                this.butAnuluj.Text = "Zrušit";
                this.butWykonaj.Text = "Provést";
            }
            else if (nazwa.Contains("en"))
            {
                this.lab.Text = "Column visibility";
                this.Text = " Column configurator";
                this.butAnuluj.Text = "Cancel";
                this.butWykonaj.Text = "Execute";
            }
            else if(nazwa.Contains("de"))
            {
                this.lab.Text = "Spaltensicht";
                this.Text = "Spaltenkonfiguration";
                this.butAnuluj.Text = "Löschen";
                this.butWykonaj.Text = "Ausführen";
            }
            else
            {
                this.lab.Text = "Widoczność kolumn";
                this.Text = "Konfigurator kolumn";
                this.butAnuluj.Text = "Anuluj";
                this.butWykonaj.Text = "Wykonaj";
            }
            _lKolumnChecked = new List<String>();
            ar = _ar;
            startNiewidoczneKolumny = new List<int>();
            startNiewidoczneKolumny = _startNiewidoczneKolumny;
        }


        /// <summary>
        /// W checkboxie umieszczamy jedynie kolumny spoza listy startowo niewidocznych.
        /// </summary>
        private void FmKonfiguratorKolumn_Load(object sender, EventArgs e)
        {
            // Each element is cast to ContainerListViewColumnHeader, so any other type in the list
            // throws InvalidCastException.
            foreach (ContainerListViewColumnHeader item in ar)
            { 
                // A null exclusion list shows every column; otherwise a header is skipped when its
                // Index is in the list.
                if (startNiewidoczneKolumny == null || !startNiewidoczneKolumny.Contains(item.Index))
                {
                    this.clbKolumny.Items.Add(item.Text, item.Visible);
                }
            }

        }


        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }


        private void button2_Click(object sender, EventArgs e)
        {
            // Items are header texts, so the result identifies columns only by text, and two
            // headers with the same text both appear.
            foreach (String item in this.clbKolumny.CheckedItems)
            {
                _lKolumnChecked.Add(item);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
