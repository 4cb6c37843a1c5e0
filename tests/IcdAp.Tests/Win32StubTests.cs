using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The Win32 stand-in as the program calls it: a file call, and a posted message reaching a form.
	public unsafe class Win32StubTests
	{
		private class MessageForm : Form
		{
			public Message m_received;

			protected override void WndProc(ref Message m)
			{
				if (m.Msg == 0x8001)
					m_received = m;
				base.WndProc(ref m);
			}
		}

		[Fact]
		public void PathFileExistsTellsAFileFromAMissingOne()
		{
			string path = Path.GetTempFileName();
			IntPtr p = Marshal.StringToHGlobalAnsi(path);
			try
			{
				Assert.Equal(1, Module1.PathFileExistsA((sbyte*)p));
				File.Delete(path);
				Assert.Equal(0, Module1.PathFileExistsA((sbyte*)p));
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}

		[Fact]
		public void PostedMessageArrivesAtTheFormsWndProc()
		{
			Win32Bridge.Connect();
			using (MessageForm form = new MessageForm())
			{
				form.Show();
				Assert.Equal(1, Module1.PostMessageA((HWND__*)form.Handle.ToPointer(), 0x8001, 7, 9));
				Stopwatch watch = Stopwatch.StartNew();
				while (form.m_received.Msg == 0 && watch.ElapsedMilliseconds < 5000)
					Application.DoEvents();
				Assert.Equal((IntPtr)7, form.m_received.WParam);
				Assert.Equal((IntPtr)9, form.m_received.LParam);
			}
		}
	}
}
