using System.Windows.Forms;

namespace IcdAp
{
	/// <summary>
	/// The message box the main window shows, the same one as Module1.ShowToolMessageBox.
	/// </summary>
	internal class CTasktrayMessageBox
	{
		public static DialogResult Show(IWin32Window pWnd, string pText, string pCaption, MessageBoxButtons Mbb, MessageBoxIcon Mbi)
		{
			return Module1.ShowToolMessageBox(pWnd, pText, pCaption, Mbb, Mbi);
		}
	}
}
