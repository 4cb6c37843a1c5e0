// Stand-in for the Windows message queue: posts a window message into Mono's own WinForms queue, so
// that the form's WndProc receives it with its wParam and lParam, as PostMessage does on Windows.
// Connect hands the native Win32 stand-in (stubs/native, libIcdApStubs.so) its managed halves: posting,
// sending to the program's own windows, IsWindowEnabled and GetSystemMetrics; and it turns the F1 key
// into WM_HELP for the window that holds the focus, as Windows does and Mono's X11 driver does not.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public static class Win32Bridge
{
	private const int WM_KEYDOWN = 0x0100, WM_HELP = 0x0053, VK_F1 = 0x70;
	private const int LVM_GETHEADER = 0x101F, LVM_SETCOLUMNORDERARRAY = 0x103A, HDM_GETITEMCOUNT = 0x1200;
	private const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	private static readonly Type s_xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
	private static readonly Type s_msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
	private static readonly MethodInfo s_post = s_xplat.GetMethod("PostMessage", Any, null, new[] { typeof(IntPtr), s_msg, typeof(IntPtr), typeof(IntPtr) }, null);
	private static readonly MethodInfo s_send = s_xplat.GetMethod("SendMessage", Any, null, new[] { typeof(IntPtr), s_msg, typeof(IntPtr), typeof(IntPtr) }, null);
	private static readonly Type s_hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
	private static readonly FieldInfo s_header = typeof(ListView).GetField("header_control", Any);

	private delegate IntPtr WindowCall(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam);
	private delegate int WindowQuery(IntPtr hWnd);
	private delegate int MetricQuery(int nIndex);
	// Kept here so that the collector leaves the delegates the native library calls.
	private static WindowCall s_postCall, s_sendCall;
	private static WindowQuery s_enabledQuery;
	private static MetricQuery s_metricQuery;

	[DllImport("libIcdApStubs.so")]
	private static extern void Win32Connect(WindowCall post, WindowCall send, WindowQuery enabled, MetricQuery metric);

	/// <summary>Connects the native stand-in to the WinForms windows; the program's start calls it once.</summary>
	public static void Connect()
	{
		s_postCall = (h, n, w, l) => Guard(() => Post(h, n, w, l) ? (IntPtr)1 : IntPtr.Zero);
		s_sendCall = (h, n, w, l) => Guard(() => Send(h, n, w, l));
		s_enabledQuery = h => (int)Guard(() => (IntPtr)(IsEnabled(h) ? 1 : 0));
		s_metricQuery = n => (int)Guard(() => (IntPtr)Metric(n));
		Win32Connect(s_postCall, s_sendCall, s_enabledQuery, s_metricQuery);
		Application.AddMessageFilter(new HelpKeyFilter());
	}

	// F1 sends WM_HELP to the form of the focused control; the key itself still reaches the control.
	private class HelpKeyFilter : IMessageFilter
	{
		public bool PreFilterMessage(ref Message m)
		{
			Control control = (m.Msg == WM_KEYDOWN && (int)m.WParam == VK_F1) ? Control.FromChildHandle(m.HWnd) : null;
			Form form = (control as Form) ?? ((control != null) ? control.FindForm() : null);
			if (form != null)
			{
				Send(form.Handle, WM_HELP, IntPtr.Zero, IntPtr.Zero);
			}
			return false;
		}
	}

	/// <summary>Posts nMsg to the window hWnd; false when the window does not take it.</summary>
	public static bool Post(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam)
	{
		return FindHwnd(hWnd) != null && (bool)s_post.Invoke(null, new object[] { hWnd, Enum.ToObject(s_msg, nMsg), wParam, lParam });
	}

	// A failing call answers 0, as Windows does for a window that is gone; no exception may reach
	// the native caller.
	private static IntPtr Guard(Func<IntPtr> call)
	{
		try
		{
			return call();
		}
		catch (Exception)
		{
			return IntPtr.Zero;
		}
	}

	// Mono's ListView keeps its header in an internal control and answers no LVM_/HDM_ message, so
	// those the program sends are done on the controls here; other messages go to the WndProc.
	private static unsafe IntPtr Send(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam)
	{
		Control control = Control.FromHandle(hWnd);
		ListView list = control as ListView;
		if (list != null && nMsg == LVM_GETHEADER)
		{
			return ((Control)s_header.GetValue(list)).Handle;
		}
		if (control != null && nMsg == HDM_GETITEMCOUNT && s_header.FieldType.IsInstanceOfType(control))
		{
			return (IntPtr)((ListView)s_header.FieldType.GetField("owner", Any).GetValue(control)).Columns.Count;
		}
		if (list != null && nMsg == LVM_SETCOLUMNORDERARRAY)
		{
			int* order = (int*)lParam;
			for (int i = 0; i < (int)wParam; i++)
			{
				list.Columns[order[i]].DisplayIndex = i;
			}
			return (IntPtr)1;
		}
		return (IntPtr)s_send.Invoke(null, new object[] { hWnd, Enum.ToObject(s_msg, nMsg), wParam, lParam });
	}

	// Mono's own enabled state of the window, which a modal dialog clears on the other forms.
	private static bool IsEnabled(IntPtr hWnd)
	{
		object hwnd = FindHwnd(hWnd);
		return hwnd != null && (bool)s_hwnd.GetProperty("Enabled", Any).GetValue(hwnd);
	}

	// Mono's record of the window, or null when there is no such window.
	private static object FindHwnd(IntPtr hWnd)
	{
		return s_hwnd.GetMethod("ObjectFromHandle", Any).Invoke(null, new object[] { hWnd });
	}

	// The GetSystemMetrics values the program asks for, from Mono's SystemInformation; 0 otherwise.
	private static int Metric(int nIndex)
	{
		switch (nIndex)
		{
			case 11: return SystemInformation.IconSize.Width;		// SM_CXICON
			case 12: return SystemInformation.IconSize.Height;		// SM_CYICON
		}
		return 0;
	}
}
