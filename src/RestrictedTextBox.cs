/*
 * Removes a configured set of forbidden characters from text pasted into the box. Before the
 * default paste handling, it rewrites the clipboard itself with the filtered text. When anything
 * was removed, it shows a balloon near the caret listing the forbidden characters.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SelroTro.Ogolne;

namespace SelroTro.Komponenty
{
    public class RestrictedTextBox : TextBox
    {
        private string znakiNieprawidlowe;
        /// <summary>
        /// Forbidden characters with spaces removed; "a b" yields 'a' and 'b', so a space can never
        /// be forbidden.
        /// </summary>
        private char[] tablica;
        private ToolTip chmurka;

        [DllImport("user32.dll")]
        private static extern bool GetCaretPos(out Point lpPoint);

        [System.ComponentModel.Browsable(true)]
        public string ZnakiNieprawidlowe
        {
            protected get
            {
                return znakiNieprawidlowe;
            }
            set
            {
                znakiNieprawidlowe = value;
                tablica = znakiNieprawidlowe.Replace(" ", string.Empty).ToArray();
            }
        }

        protected CLKomunikaty Teksty;

        public RestrictedTextBox()
            : base()
        {
            Teksty = new CLKomunikaty();
            
            ZnakiNieprawidlowe = string.Empty;

            chmurka = new ToolTip();
            chmurka.IsBalloon = true;
        }

        /// <summary>
        /// 770 is WM_PASTE. The filtered text replaces the clipboard contents. If everything was
        /// removed, the clipboard is emptied, so the base paste inserts nothing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_PASTE = 770;

            if (m.Msg == WM_PASTE && Clipboard.ContainsText())
            {
                string tekst = Clipboard.GetText();
                string tekstTmp = tablica.Aggregate(tekst, (current, c) => current.Replace(c.ToString(), string.Empty));
                if (tekstTmp.Length > 0)
                { Clipboard.SetText(tekstTmp); }
                else
                { Clipboard.Clear(); }

                // Any earlier balloon is hidden before a new one may be shown.
                chmurka.Hide(this);
                chmurka.Active = false;

                if (tekst != tekstTmp)
                { WyswietlChmurkeNieprawidlowyZnak(); }
            }

            base.WndProc(ref m);
        }
        
        /// <summary>
        /// The caret position is in client coordinates, moved down one font height so the balloon
        /// sits below the text line. It shows for 10000 ms with the forbidden characters formatted
        /// into the message.
        /// </summary>
        private void WyswietlChmurkeNieprawidlowyZnak()
        {
            Point punkt;
            GetCaretPos(out punkt);
            punkt.Y += (Font.Height);

            Focus();
            base.Select();

            chmurka.ToolTipTitle = Teksty.ZwrocTekst(1765);
            chmurka.Active = true;
            chmurka.SetToolTip(this, string.Format(Teksty.ZwrocTekst(1766), znakiNieprawidlowe));
            chmurka.Show(string.Format(Teksty.ZwrocTekst(1766), znakiNieprawidlowe), this, punkt, 10000);
        }

        /// <summary>
        /// Leaving the box hides and deactivates the balloon.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            chmurka.Hide(this);
            chmurka.Active = false;

            base.OnLeave(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            { chmurka.Dispose(); }

            base.Dispose(disposing);
        }
    }
}
