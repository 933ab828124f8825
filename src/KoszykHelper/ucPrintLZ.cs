/*
 * Lets the user choose whether the LZ print flag follows the contractor or a local setting. In
 * contractor mode the check box is disabled and shows the value passed to SetContractorChecked; in
 * local mode it is editable. Checked always mirrors the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.KoszykHelper
{
    public partial class ucPrintLZ : UserControl
    {
        private bool _contractorChecked = true;

        public bool ByLocal { get; set; }

        public bool Checked { get; set; }

        public bool ByContractor { get; set; } = true;

        public ucPrintLZ()
        {
            InitializeComponent();
            this.Size = new Size(new Point(235, 59));
        }

        private void rbContractor_CheckedChanged(object sender , EventArgs e)
        {
            chbPrintLZ.Enabled = !rbContractor.Checked;

            ByContractor = rbContractor.Checked;
            if (ByContractor)
            {
                Checked = _contractorChecked;
                chbPrintLZ.Checked = Checked;
            }
        }

        /// <summary>
        /// Setting the radio buttons fires their CheckedChanged handlers, which can rewrite ByLocal
        /// and Checked before Checked is copied to the box.
        /// </summary>
        public void SetControl()
        {
            rbContractor.Checked = ByContractor;
            rbLocal.Checked = ByLocal;

            chbPrintLZ.Checked = Checked;
            chbPrintLZ.Enabled = !rbContractor.Checked;
        }

        private void rbLocal_CheckedChanged(object sender , EventArgs e)
        {
            ByLocal = rbLocal.Checked;
            chbPrintLZ.Enabled = true;
        }

        private void chbPrintLZ_CheckedChanged(object sender , EventArgs e)
        {
            Checked = chbPrintLZ.Checked;
        }

        public void SetContractorChecked(bool check)
        {
            _contractorChecked = check;
        }

    }
}
