using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// Bookmark jumps while playing and the recorder list's recording time and format, through the
	// main window as the start makes it, on WAV recordings in the recorder stand-in's second folder.
	[Collection("MainForm")]
	public unsafe class MainFormGapJobTests
	{
		private readonly MainFormTransferTests.Window w;

		public MainFormGapJobTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		// Shows the recorder's second folder and selects the recording strName there
		private ListView SelectRecording(string strName)
		{
			ListView listView3 = w.Get<ListView>("listView3");
			listView3.SelectedItems.Clear();
			listView3.Items[1].Selected = true;
			w.Pump();
			w.Call("DeviceFileList_Enter", w.Form, EventArgs.Empty);
			ListView listView1 = w.Get<ListView>("listView1");
			listView1.SelectedItems.Clear();
			ListViewItem lvi = listView1.Items.Cast<ListViewItem>().First(i => i.SubItems[6].Text == strName);
			lvi.Selected = true;
			lvi.Focused = true;
			w.Call("SelectDeviceFileListItem");
			return listView1;
		}

		[Fact]
		public void BookmarkMenuJumpsToTheNextAndTheLastBookmarkWhilePlaying()
		{
			// 4 seconds of 8 kHz 8-bit mono silence (a bookmark can't be in the last second)
			TestWave.Write(Path.Combine(w.Root, "rec", "Folder2", "gbm.wav"), 8000, 1, 8, Enumerable.Repeat((byte)0x80, 32000).ToArray());
			ListViewItem lvi = SelectRecording("gbm.wav").SelectedItems[0];
			BookmarkEdit bmEdit = new BookmarkEdit();
			bmEdit.Init(w.Get<IadMan.IcdApDeviceManager>("m_pIadManager"), 1, ((ListItemDevice)lvi.Tag).m_nMessageNo);
			bmEdit.AddBookmark(0, false, 300, string.Empty);
			bmEdit.AddBookmark(1, false, 2000, string.Empty);
			Assert.Equal(ICDBM_ERR.ICDBM_OK, bmEdit.UpdateBMInfo());
			bmEdit.Free();
			w.Call("OpenPlayFile", lvi.ListView, lvi, false);
			w.Call("Play");
			Func<int> position = () => (int)w.Call("GetPlayPosition");

			w.Get<MenuItem>("m_miPlayer_BookmarkFW").PerformClick();
			Assert.InRange(position(), 300, 500);
			w.Get<MenuItem>("m_miPlayer_BookmarkFW").PerformClick();
			Assert.InRange(position(), 2000, 2200);
			w.Get<MenuItem>("m_miPlayer_BookmarkBW").PerformClick();
			Assert.InRange(position(), 300, 500);
			w.Call("Stop");
		}

		[Fact]
		public void RecorderListShowsTheLengthAndFormatOfAWaveRecording()
		{
			MainFormPlayerTests.WriteSilence(Path.Combine(w.Root, "rec", "Folder2", "glen.wav"));

			ListView listView1 = SelectRecording("glen.wav");

			Assert.Equal("00:00:02", listView1.SelectedItems[0].SubItems[4].Text);
			Assert.Equal("WAV", listView1.SelectedItems[0].SubItems[5].Text);
		}
	}
}
