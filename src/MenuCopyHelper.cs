/*
 * Builds or refreshes a context menu with three copy entries: the chosen cell, the whole row as
 * tab-separated text, and that row preceded by a header line. Each entry is looked up by its text
 * and created only when absent, so repeated calls on one menu reuse the items and just reset their
 * Tag and Enabled state.
 */
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.Properties;

namespace SelroTro.Komponenty
{
    internal class MenuCopyHelper 
    {
        /// <summary>
        /// These texts double as lookup keys for finding items already added to the menu.
        /// </summary>
        private const string CopyCell = "Kopiuj komórkę";
        private const string CopyRow = "Kopiuj wiersz";
        private const string CopyRowWithHeaders = "Kopiuj wiersz z nagłówkami";

        internal static ContextMenuStrip AttachMenuCopy(ContextMenuStrip itemMenu, int cellIndex, string[] rowTexts, string[] headersTexts = null)
        {
            var textColumns = rowTexts.ToList();
            var txtColumns = string.Join("\t", textColumns) ?? "";
            // Without headers this stays empty, which later disables the header entry.
            var txtHead = headersTexts != null ? string.Join("\t", headersTexts) ?? "" : "";
            if (itemMenu == null)
            {
                itemMenu = new ContextMenuStrip();
            }
            var copyColumnMenuItem = itemMenu.Items.Cast<ToolStripItem>()
                .FirstOrDefault(d => d.Text == CopyCell);
            if (copyColumnMenuItem == null)
            {
                // The separator is added only when the copy entries are first created and the menu
                // already holds items.
                if (itemMenu.Items.Count > 0) itemMenu.Items.Add(new ToolStripSeparator());
                copyColumnMenuItem = new ToolStripMenuItem(CopyCell, Resources.copyCell);
                // The handler reads Tag at click time, so later calls change what is copied
                // without subscribing again.
                copyColumnMenuItem.Click += (s, a) =>
                    Clipboard.SetText((s as ToolStripItem)?.Tag as string ?? "");
                itemMenu.Items.Add(copyColumnMenuItem);
            }
            // cellIndex must be a valid index into rowTexts.
            copyColumnMenuItem.Enabled = !string.IsNullOrWhiteSpace(rowTexts[cellIndex]);
            copyColumnMenuItem.Tag = rowTexts[cellIndex];
            var copyRowMenuItem = itemMenu.Items.Cast<ToolStripItem>()
                .FirstOrDefault(d => d.Text == CopyRow);
            if (copyRowMenuItem == null)
            {
                copyRowMenuItem = new ToolStripMenuItem(CopyRow, Resources.copyRow);
                copyRowMenuItem.Click += (s, a) => Clipboard.SetText((s as ToolStripItem)?.Tag as string ?? "", TextDataFormat.Text);
                itemMenu.Items.Add(copyRowMenuItem);
            }
            copyRowMenuItem.Tag = txtColumns;
            copyRowMenuItem.Enabled = !string.IsNullOrWhiteSpace(txtColumns);
            var copyRowWthHeadMenuItem = itemMenu.Items.Cast<ToolStripItem>()
            .FirstOrDefault(d => d.Text == CopyRowWithHeaders);
            if (copyRowWthHeadMenuItem == null)
            {
                copyRowWthHeadMenuItem = new ToolStripMenuItem(CopyRowWithHeaders, Resources.copyRow);
                copyRowWthHeadMenuItem.Click += (s, a) => Clipboard.SetText((s as ToolStripItem)?.Tag as string ?? "", TextDataFormat.Text);
                itemMenu.Items.Add(copyRowWthHeadMenuItem);
            }
            // With headers {"A","B"} and row {"1","2"} this gives "A\tB\n1\t2".
            copyRowWthHeadMenuItem.Tag = txtHead + "\n" + txtColumns;
            copyRowWthHeadMenuItem.Enabled = !string.IsNullOrWhiteSpace(txtColumns) && !string.IsNullOrWhiteSpace(txtHead);

            return itemMenu;
        }

        /// <summary>
        /// For "Double" and "Integer" it removes ordinary and non-breaking spaces, so "1 234"
        /// becomes "1234"; other types are returned unchanged.
        /// </summary>
        private static string ZwrocZawartoscKomorki(string typKolumny, string komorka)
        {
            switch (typKolumny)
            {
                case "String":
                    return komorka;
                case "Double":
                case "Integer":
                    return komorka.Replace(" ", "").Replace('\u00A0'.ToString(), "");

                default:
                    return komorka;
            }
        }
    }
}
