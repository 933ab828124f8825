/*
 * Draws this TreeView with the Windows "explorer" visual theme by calling uxtheme's SetWindowTheme
 * on its handle.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using SelroTro.Ogolne;

namespace SelroTro.Komponenty
{
    public class kTreeViewExplorer : TreeView
    {
        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        /// <summary>
        /// Runs whenever the handle is created or recreated, so the theme is applied to every new
        /// window handle.
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            SetWindowTheme(this.Handle, "explorer", null);
        }
    }
}
