using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IcdAp
{
	/// <summary>Help topics named in the code (the others are plain numbers)</summary>
	public enum THtmlHelp
	{
		THtml_Contents_Divide	= 66,
	}

	/// <summary>Opens the program's HTML Help file at a topic</summary>
	internal class CHtmlHelper
	{
		private const uint HH_HELP_CONTEXT = 0x000F;

		public static unsafe void Open(uint dwContextId)
		{
			IntPtr hFile = Marshal.StringToHGlobalAnsi(Path.Combine(Application.StartupPath, "IcdAp.chm"));
			Module1.HtmlHelpA(null, (sbyte*)hFile, HH_HELP_CONTEXT, dwContextId);
			Marshal.FreeHGlobal(hFile);
		}
	}
}
