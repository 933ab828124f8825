/*
 * Entry point: turns on visual styles and GDI text rendering by default, then runs the demo form.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.Komponenty.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FmPrzyklad());
        }
    }
}
