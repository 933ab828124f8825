/*
 * Event data holding one key; only code in this assembly can construct it, yet Klawisz stays
 * publicly writable.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
    public class StronaEventArgs : EventArgs
    {
        private Keys _klawisz;
        public Keys Klawisz { get { return _klawisz; } set { _klawisz = value; } }
        internal StronaEventArgs(Keys klaw)
        {
            _klawisz = klaw;
        }
    }
}
