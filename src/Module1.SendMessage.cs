using System;

static partial class Module1
{
    // SendMessageA as initView calls it: a pointer in lParam, and the header's handle as the int the
    // first call returns.
    [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SendMessageA")]
    public static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, void* p3);

    [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SendMessageA")]
    public static extern unsafe int SendMessageA(int p0, uint p1, uint p2, void* p3);
}
