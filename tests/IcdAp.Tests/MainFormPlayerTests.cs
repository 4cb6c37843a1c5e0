using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The player, the picture window and undo, through the main window as the start makes it (the
	// transfer tests' window, with the recorder stand-in on a temporary folder).
	[Collection("MainForm")]
	public class MainFormPlayerTests
	{
		private readonly MainFormTransferTests.Window w;

		public MainFormPlayerTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		// 2 seconds of 8 kHz 8-bit mono PCM silence
		internal static void WriteSilence(string strPath)
		{
			// 8000 samples/s × 1 channel × 1 byte × 2 s = 16000 bytes. 0x80 is the midpoint of
			// unsigned 8-bit PCM, which is silence.
			TestWave.Write(strPath, 8000, 1, 8, Enumerable.Repeat((byte)0x80, 16000).ToArray());
		}

		[Fact]
		public void PlayAdvancesThePosition()
		{
			// Folder2 is item 1 of the recorder folder list, selected next.
			WriteSilence(Path.Combine(w.Root, "rec", "Folder2", "silence.wav"));
			w.Get<ListView>("listView3").Items[1].Selected = true;
			w.Pump();
			w.Call("DeviceFileList_Enter", w.Form, EventArgs.Empty);
			ListView listView1 = w.Get<ListView>("listView1");
			listView1.Items[0].Selected = true;
			listView1.Items[0].Focused = true;
			w.Call("SelectDeviceFileListItem");

			w.Get<Button>("button10").PerformClick();
			for (int i = 0; i < 5; i++)
			{
				w.Pump();
			}

			// The position is above 0, so it advanced, and at most the 2000 ms length.
			Assert.InRange((int)w.Call("GetPlayPosition"), 1, 2000);
		}

		[Fact]
		public void PictureWindowSeparatesAndDocksBack()
		{
			PictureBox pictureBox2 = w.Get<PictureBox>("pictureBox2");

			w.Call("SeparatePictureWindow");
			Form6 pictureWindow = w.Form.F6;
			Assert.Same(pictureWindow, pictureBox2.FindForm());

			// A second call docks the picture back and disposes the separate window.
			w.Call("SeparatePictureWindow");
			Assert.Null(w.Form.F6);
			Assert.Same(w.Get<Panel>("m_PicturePanel"), pictureBox2.Parent);
			Assert.True(pictureWindow.IsDisposed);
		}

		[Fact]
		public void UndoOfARenamedFileThatIsGoneIsDropped()
		{
			string strBefore = Path.Combine(w.Root, "before.wav");
			// gone.wav does not exist, so this rename cannot be undone; the entry must be dropped
			// without before.wav being created.
			Undo undo = new Undo(UNDO_TYPE.RENAME_FILE, Path.Combine(w.Root, "gone.wav"));
			undo.AddRestore(Path.Combine(w.Root, "gone.wav"), strBefore);
			w.Get<ArrayList>("m_arrUndoInfo").Add(undo);

			w.Form.ExecuteUndo();

			Assert.Empty(w.Get<ArrayList>("m_arrUndoInfo"));
			Assert.False(File.Exists(strBefore));
		}
	}
}
