// Stand-in for the Windows message queue: posts a window message into Mono's own WinForms queue, so
// that the form's WndProc receives it with its wParam and lParam, as PostMessage does on Windows.
// The native Win32 stand-in (stubs/native) and the managed stand-ins call it.
using System;
using System.Reflection;
using System.Windows.Forms;

public static class Win32Bridge
{
	private static readonly Type s_xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
	private static readonly Type s_msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
	private static readonly MethodInfo s_post = s_xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), s_msg, typeof(IntPtr), typeof(IntPtr) }, null);

	/// <summary>Posts nMsg to the window hWnd; false when the window does not take it.</summary>
	public static bool Post(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam)
	{
		return (bool)s_post.Invoke(null, new object[] { hWnd, Enum.ToObject(s_msg, nMsg), wParam, lParam });
	}
}
