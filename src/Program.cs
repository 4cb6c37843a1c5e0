namespace IcdAp
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// プログラムの開始
	/// </summary>
	internal class Program
	{
		[STAThread]
		private static void Main()
		{
			// Win32 の代わりを WinForms のウィンドウにつなぐ (メインフォームより先に)
			Win32Bridge.Connect();

			Application.Run(new MainForm());
		}
	}
}
