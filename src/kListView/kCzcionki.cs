/*
 * Switches a linked ContainerListView between three text sizes (8.25, 10 and 12 pt) from three
 * buttons. Each click replaces the list's font and shifts its header height, default item height
 * and every column width by fixed steps. aktualnyRozmiar remembers the size last applied, so a
 * click adds or removes only the steps between that size and the requested one. With no list
 * assigned, the buttons do nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Komponenty.kListView
{
    public partial class kCzcionki : UserControl
    {
        /// <summary>
        /// Medium sits one step above normal and large two steps above, which is what the
        /// multipliers in the click handlers rely on.
        /// </summary>
        private enum Wielkosc
        {
            Normalny,
            Sredni,
            Duzy
        }

        /// <summary>
        /// Base for every step calculation; it starts at Normalny, so the list is assumed to be at
        /// its normal dimensions when this control is created.
        /// </summary>
        private Wielkosc aktualnyRozmiar;
        /// <summary>
        /// One step adds 3 to item height, 5 to header height and 25 to each column width; large
        /// applies each step twice.
        /// </summary>
        private const int itemH = 3;
        private const int headerH = 5;
        private const int headerW = 25;

        [Category("Behavior")]
        [Description("ContainerListView na którego ma wpływać ustawienie czcionek.")]
        [DefaultValue(typeof(ContainerListView), "")]
        public ContainerListView klist { get; set; }


        public kCzcionki()
        {
            InitializeComponent();
            aktualnyRozmiar = Wielkosc.Normalny;
        }

        private void btNormalna_Click(object sender, EventArgs e)
        {
            if (klist != null)
            {
                // The font is replaced on every click, but the dimensions change only when the
                // stored size differs from the requested one.
                klist.Font = new Font(klist.Font.FontFamily, 8.25f);

                if (aktualnyRozmiar == Wielkosc.Sredni)
                {
                    klist.HeaderHeight -= headerH;
                    klist.DefaultItemHeight -= itemH;
                    // Throws if any column is not a ContainerListViewColumnHeader.
                    klist.Columns.Cast<ContainerListViewColumnHeader>().ToList()
                        .ForEach(c => c.Width -= headerW);
                }
                else if (aktualnyRozmiar == Wielkosc.Duzy)
                {
                    // Example: a header of 20 at normal becomes 30 at large, and this line takes
                    // off 10 to restore 20.
                    klist.HeaderHeight -= headerH * 2;
                    klist.DefaultItemHeight -= itemH * 2;
                    klist.Columns.Cast<ContainerListViewColumnHeader>().ToList()
                        .ForEach(c => c.Width -= headerW*2);
                }

                aktualnyRozmiar = Wielkosc.Normalny;
            }
        }

        private void btSrednia_Click(object sender, EventArgs e)
        {
            if (klist != null)
            {
                klist.Font = new Font(klist.Font.FontFamily, 10f);

                if (aktualnyRozmiar == Wielkosc.Normalny)
                {
                    klist.HeaderHeight += headerH;
                    klist.DefaultItemHeight += itemH;
                    klist.Columns.Cast<ContainerListViewColumnHeader>().ToList()
                        .ForEach(c => c.Width += headerW);
                }
                else if (aktualnyRozmiar == Wielkosc.Duzy)
                {
                    // Large to medium removes exactly one step: a column 150 wide at large becomes
                    // 125.
                    klist.HeaderHeight -= headerH;
                    klist.DefaultItemHeight -= itemH;
                    klist.Columns.Cast<ContainerListViewColumnHeader>().ToList()
                        .ForEach(c => c.Width -= headerW);
                }

                aktualnyRozmiar = Wielkosc.Sredni;
            }
        }
        private void btDuza_Click(object sender, EventArgs e)
        {
            if (klist != null)
            {
                klist.Font = new Font(klist.Font.FontFamily, 12f);

                if (aktualnyRozmiar == Wielkosc.Normalny)
                {
                    klist.HeaderHeight += headerH * 2;
                    klist.DefaultItemHeight += itemH * 2;
                    klist.Columns.Cast<ContainerListViewColumnHeader>().ToList()
                        .ForEach(c => c.Width += headerW*2);
                }
                else if (aktualnyRozmiar == Wielkosc.Sredni )
                {
                    klist.HeaderHeight += headerH;
                    klist.DefaultItemHeight += itemH;
                    klist.Columns.Cast<ContainerListViewColumnHeader>().ToList()
                        .ForEach(c => c.Width += headerW);
                }
                // Recorded only after the dimensions change, so the next click computes its delta
                // from this size.
                aktualnyRozmiar = Wielkosc.Duzy;
            }
        }
    }
}
