/*
 * A control meant as a thin separator line: 100 by 1 pixels, filled with ControlDark and skipped
 * by tab navigation.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelroTro.Ogolne;

namespace SelroTro.Komponenty
{
    public class kLinia : System.Windows.Forms.Control
    {
        private System.ComponentModel.Container components;

        public kLinia()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Height 1 makes the background colour read as a line; callers can resize it for other
        /// lengths or thickness.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Size = new System.Drawing.Size(100, 1);
            this.TabStop = false;
        }       
    }
}
