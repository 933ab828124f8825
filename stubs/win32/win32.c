/* Stand-in for the two Windows API calls the library makes, which don't exist under Mono:
   user32.dll GetCaretPos (RestrictedTextBox) and uxtheme.dll SetWindowTheme (kTreeViewExplorer).
   SelroTro.Komponenty.dll.config maps both DLLs here. */
typedef struct { int x; int y; } POINT;

int GetCaretPos(POINT *lpPoint)
{
    lpPoint->x = 0;
    lpPoint->y = 0;
    return 1;
}

int SetWindowTheme(void *hWnd, const void *pszSubAppName, const void *pszSubIdList)
{
    return 0;
}
