using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The selection order of the recording and file lists, through the main window as the start
	// makes it.
	[Collection("MainForm")]
	public class MainFormSelectionJobTests : IDisposable
	{
		private readonly MainFormTransferTests.Window w;

		public MainFormSelectionJobTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		// The other tests find the PC side on its first folder, and no recorder folder chosen
		public void Dispose()
		{
			w.Call("m_PCFolderView", "PC_View_Init", Path.Combine(w.Root, "pc"));
			w.Get<ListView>("listView3").SelectedItems.Clear();
			w.Pump();
		}

		private ListView ShowFolder()
		{
			w.Get<ListView>("listView3").Items[0].Selected = true;
			w.Pump();
			return w.Get<ListView>("listView1");
		}

		// Two items selected, then a plain click on the first: the list drops the second only on
		// mouse-up, after the mouse-down handler has read the selection
		private void ClickFirstOfTwo(ListView lv, string strList, string strSelect, string strEnter)
		{
			w.Call(strEnter, lv, EventArgs.Empty);
			lv.SelectedItems.Clear();
			lv.Items[0].Selected = true;
			lv.Items[1].Selected = true;
			lv.Items[1].Focused = true;
			w.Call(strSelect);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, lv.Items[0].Bounds.X + 2, lv.Items[0].Bounds.Y + 2, 0);
			w.Call(strList + "_MouseDown", lv, e);
			lv.Items[1].Selected = false;
			w.Call(strList + "_MouseUp", lv, e);
			w.Call("MenuEdit_Popup", w.Get<MenuItem>("m_miEdit"), EventArgs.Empty);

			Assert.True(w.Get<MenuItem>("m_miEdit_Divide").Enabled);
			Assert.Equal(lv.Items[0].Text, w.Get<Label>("lblPlayTitle").Tag);
		}

		[Fact]
		public void PlainClickOnOneOfTwoSelectedLeavesOneToDivide()
		{
			ClickFirstOfTwo(ShowFolder(), "listView1", "SelectDeviceFileListItem", "DeviceFileList_Enter");

			string strDir = Path.Combine(w.Root, "selection");
			Directory.CreateDirectory(strDir);
			File.WriteAllText(Path.Combine(strDir, "a.wav"), "a");
			File.WriteAllText(Path.Combine(strDir, "b.wav"), "b");
			w.Call("m_PCFolderView", "PC_View_Init", strDir);
			w.Pump();
			ClickFirstOfTwo(w.Get<ListView>("listView2"), "listView2", "SelectPCFileListItem", "PCFileList_Enter");
		}
	}
}
