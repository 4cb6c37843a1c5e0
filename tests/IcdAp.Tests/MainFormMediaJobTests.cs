using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// Picture window, thumbnails, simple player, bookmarks, divide, combine and format change, through
	// the main window as the start makes it (the transfer tests' window), on WAV files written here.
	[Collection("MainForm")]
	public class MainFormMediaJobTests
	{
		/// <summary>
		/// The window is shared through the "MainForm" collection, so files under w.Root carry over
		/// between tests.
		/// </summary>
		private readonly MainFormTransferTests.Window w;

		public MainFormMediaJobTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		// nSec seconds of 8 kHz 8-bit mono PCM whose samples are the second they are in
		private static string WriteWave(string strPath, int nSec)
		{
			// Sample i is i / 8000, so byte 8000·k holds k. One second is 8000 bytes.
			return TestWave.Write(strPath, 8000, 1, 8, Enumerable.Range(0, 8000 * nSec).Select(i => (byte)(i / 8000)).ToArray());
		}

		private string PCFile(string strName)
		{
			return Path.Combine(w.Root, "pc", strName);
		}

		private ListViewItem SelectPCFiles(params string[] strPaths)
		{
			w.Call("RefreshPCFileView");
			w.Pump();
			// The Enter handler makes the PC list the active one before files are selected.
			w.Call("PCFileList_Enter", w.Form, EventArgs.Empty);
			ListView listView2 = w.Get<ListView>("listView2");
			listView2.SelectedItems.Clear();
			foreach (string strPath in strPaths)
			{
				w.Call("SelectPCFileListItemByPath", (object)strPath);
			}
			// This throws if no path matched an item.
			return listView2.SelectedItems[0];
		}

		// Runs action; onDialog gets the dialog T when it shows, other modal boxes are cancelled
		private void WithDialog<T>(Action action, Action<T> onDialog) where T : Form
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// Every other modal box is cancelled so the action never blocks on a message.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is T) && f != w.Form && f.Modal).ToArray())
				{
					f.DialogResult = DialogResult.Cancel;
				}
				T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dlg != null && onDialog != null)
				{
					Action<T> a = onDialog;
					// The callback is cleared before it runs, so it fires once even while the
					// dialog stays visible on later ticks.
					onDialog = null;
					a(dlg);
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// The timer is stopped in finally so a failing action leaves nothing that would
				// close dialogs in later tests.
				timer.Stop();
			}
		}

		private static T Field<T>(object obj, string strField)
		{
			return (T)obj.GetType().GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
		}

		private void Open(ListViewItem lvi)
		{
			w.Call("OpenPlayFile", lvi.ListView, lvi, false);
		}

		// A PC recording with a picture bookmark at 2 s, made in the bookmark editor; gives the picture's path
		private string MakeBookmarkedFile(string strName)
		{
			string strJpg = Path.Combine(w.Root, "pic.jpg");
			using (Bitmap bmp = new Bitmap(32, 24))
			{
				bmp.Save(strJpg, ImageFormat.Jpeg);
			}
			Open(SelectPCFiles(WriteWave(PCFile(strName), 4)));
			// The 4 s file has the slider at 2000 ms, so the bookmark lands at 2 s.
			w.Form.SetSliderValue(2000);
			WithDialog<BookmarkEditForm>(() => w.Call("EditBookmark"), dlg =>
			{
				dlg.GetType().GetMethod("AddBM", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { strJpg });
				Field<Button>(dlg, "m_btnOK").PerformClick();
			});
			// Reopening loads the bookmarks the editor saved on OK into m_bmePlayFile.
			Open(SelectPCFiles(PCFile(strName)));
			bool bExist = false;
			int nOffset = 0;
			string strPicture = null;
			w.Get<BookmarkEdit>("m_bmePlayFile").GetBMInfo(0, ref bExist, ref nOffset, ref strPicture);
			return strPicture;
		}

		[Fact]
		public void BookmarkEditorSavesAPictureBookmark()
		{
			string strPicture = MakeBookmarkedFile("bm.wav");

			int nCount = 0;
			w.Get<BookmarkEdit>("m_bmePlayFile").GetBookmarkCount(ref nCount);
			Assert.Equal(1, nCount);
			Assert.True(File.Exists(strPicture));
		}

		[Fact]
		public void ThumbnailStripShowsTheBookmarkAndPlaysFromIt()
		{
			MakeBookmarkedFile("thumb.wav");

			w.Call("lblThumbnail_Click", w.Form, EventArgs.Empty);
			PictureBoxEx pic = w.Get<PictureBoxEx[]>("picArray")[0];
			Image img = pic.Image;
			w.Call("Thumbnail_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
			w.Call("menuItem266_Click", w.Form, EventArgs.Empty);
			int lPos = (int)w.Call("GetPlayPosition");
			w.Call("menuItem96_Click", w.Form, EventArgs.Empty);
			w.Call("lblThumbnail_Click", w.Form, EventArgs.Empty);

			Assert.NotNull(img);
			// Playback starts from the 2000 ms bookmark. The range allows 500 ms of progress
			// before the stop.
			Assert.InRange(lPos, 2000, 2500);
		}

		[Fact]
		public void TitlePictureFromTheThumbnailMenuLeavesTheSoundAsItIs()
		{
			string strPicture = MakeBookmarkedFile("titlepic.wav");
			byte[] abSound = File.ReadAllBytes(PCFile("titlepic.wav"));
			// the bookmark editor cuts sound in its copy, in the temp folder the player's bookmarks share
			ListView listView2 = w.Get<ListView>("listView2");
			BookmarkEdit bmEditor = (BookmarkEdit)w.Call("CreateBookmarkEdit", listView2, listView2.SelectedItems[0]);
			// The cut happens in the editor's copy, and the file's own bytes must stay the same.
			Assert.Equal(0, bmEditor.DeleteSound(1000, 3000));

			w.Call("lblThumbnail_Click", w.Form, EventArgs.Empty);
			w.Call("Thumbnail_MouseDown", w.Get<PictureBoxEx[]>("picArray")[0], new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
			w.Call("ContextThumbnailTitlePic_Click", w.Form, EventArgs.Empty);
			w.Call("lblThumbnail_Click", w.Form, EventArgs.Empty);
			// The editor is freed before the file is opened again.
			bmEditor.Free();
			Open(SelectPCFiles(PCFile("titlepic.wav")));

			Assert.Equal(abSound, File.ReadAllBytes(PCFile("titlepic.wav")));
			Assert.Equal(Path.GetFileName(strPicture), Path.GetFileName(w.Get<BookmarkEdit>("m_bmePlayFile").GetBMTitleInfo().m_strFilePath));
		}

		[Fact]
		public void PictureWindowShowsTheBookmarkPictureWhilePlaying()
		{
			string strPicture = MakeBookmarkedFile("picwnd.wav");
			// 1900 ms is just before the 2000 ms bookmark, so playing reaches the picture within
			// the pump loop.
			w.Form.SetSliderValue(1900);

			w.Call("menuItem95_Click", w.Form, EventArgs.Empty);
			for (int i = 0; i < 10 && w.Get<PictureBox>("pictureBox2").Tag == null; i++)
			{
				w.Pump();
			}
			w.Call("menuItem96_Click", w.Form, EventArgs.Empty);

			Assert.Equal(strPicture, w.Get<PictureBox>("pictureBox2").Tag);
		}

		[Fact]
		public void SimplePlayerHasItsMenuAndReturnsToTheMainWindow()
		{
			Open(SelectPCFiles(WriteWave(PCFile("simple.wav"), 2)));

			w.Call("ConvertSimplePlayerMode");
			SimplePlayerForm simplePlayer = Application.OpenForms.OfType<SimplePlayerForm>().Single();
			bool bMainShown = w.Form.Visible;
			ContextMenu menu = simplePlayer.ContextMenu;
			w.Call("menuItem95_Click", w.Form, EventArgs.Empty);
			w.Pump();
			string strTitle = Field<Label>(simplePlayer, "lblTitle").Text;
			// The last menu item takes the player back to the main window.
			menu.MenuItems[menu.MenuItems.Count - 1].PerformClick();
			w.Call("menuItem96_Click", w.Form, EventArgs.Empty);

			Assert.False(bMainShown);
			Assert.Same(w.Get<ContextMenu>("contextMenu14"), menu);
			Assert.Equal("simple.wav", strTitle);
			Assert.True(w.Form.Visible);
		}

		[Fact]
		public void DivideCutsAtTheSliderPosition()
		{
			Open(SelectPCFiles(WriteWave(PCFile("div.wav"), 6)));
			w.Form.SetSliderValue(3000);

			WithDialog<DivideForm>(() => w.Call("DivideVoiceFiles"), dlg => Field<Button>(dlg, "btnDivide").PerformClick());

			// 3000 ms at 8 bytes per ms is 24000 bytes. The range allows 50 ms less: 23600 to
			// 24000.
			Assert.InRange(new FileInfo(PCFile("div_1.wav")).Length - 44, 2950 * 8, 3000 * 8);
			Assert.True(File.Exists(PCFile("div_2.wav")));
		}

		[Fact]
		public void DivideOutsideTheRecordingIsRefused()
		{
			Open(SelectPCFiles(WriteWave(PCFile("far.wav"), 3)));

			WithDialog<DivideForm>(() => w.Call("DivideVoiceFiles"), dlg =>
			{
				dlg.SetDividePosition(10000);
				Field<Button>(dlg, "btnDivide").PerformClick();
				dlg.Close();
			});

			Assert.False(File.Exists(PCFile("far_1.wav")));
		}

		[Fact]
		public void CombineJoinsRecorderFilesInTheOrderChosen()
		{
			string strFolder = Path.Combine(w.Root, "rec", "Folder2");
			WriteWave(Path.Combine(strFolder, "zc_a.wav"), 1);
			WriteWave(Path.Combine(strFolder, "zc_b.wav"), 2);
			w.Call("RefreshDeviceView");
			w.Get<ListView>("listView3").Items[1].Selected = true;
			w.Pump();
			w.Call("DeviceFileList_Enter", w.Form, EventArgs.Empty);
			ListView listView1 = w.Get<ListView>("listView1");
			listView1.SelectedItems.Clear();
			// b is selected before a; selection order sets the join order and names the output
			// after the first file, zc_b_c.wav.
			foreach (string strName in new[] { "zc_b.wav", "zc_a.wav" })
			{
				listView1.Items.Cast<ListViewItem>().First(i => ((ListItemDevice)i.Tag).m_strDeviceFileFullPath.EndsWith(strName)).Selected = true;
				w.Call("SelectDeviceFileListItem");
			}

			WithDialog<CombineForm>(() => w.Call("CombineVoiceFiles"), dlg => Field<Button>(dlg, "btnCombine").PerformClick());

			byte[] data = File.ReadAllBytes(Path.Combine(strFolder, "zc_b_c.wav")).Skip(44).ToArray();
			// b (2 s) then a (1 s) gives 24000 bytes. Byte 0 is b's second 0, byte 8000 is b's
			// second 1, and byte 16000 is a's second 0.
			Assert.Equal(new byte[] { 0, 1, 0 }, new[] { data[0], data[8000], data[16000] });
			Assert.Equal(24000, data.Length);
		}

		[Fact]
		public void CombineOfOneFileIsRefused()
		{
			SelectPCFiles(WriteWave(PCFile("one.wav"), 1));
			bool bShown = false;

			WithDialog<CombineForm>(() => w.Call("CombineVoiceFiles"), dlg => { bShown = true; dlg.Close(); });

			Assert.False(bShown);
		}

		[Fact]
		public void FormatChangeWritesTheChosenFormatIntoTheChosenFolder()
		{
			string strOut = Path.Combine(w.Root, "converted");
			Directory.CreateDirectory(strOut);
			SelectPCFiles(WriteWave(PCFile("fmt.wav"), 1));
			w.Call("MenuPC_Update", w.Form, EventArgs.Empty);
			MenuItem menu = w.Get<MenuItem>("m_miPC_ConvFileFormat");
			Assert.True(menu.Enabled);

			WithDialog<ChangeFormatForm>(() => menu.PerformClick(), dlg =>
			{
				ComboBox cmbAfterFormat = Field<ComboBox>(dlg, "cmbAfterFormat");
				cmbAfterFormat.SelectedIndex = cmbAfterFormat.Items.Count - 1;
				Field<TextBox>(dlg, "txtSaveFolder").Text = strOut;
				Field<Button>(dlg, "btnChange").PerformClick();
			});

			byte[] header = File.ReadAllBytes(Path.Combine(strOut, "fmt.wav")).Take(28).ToArray();
			// Byte 22 of the header holds the channel count and byte 24 the sample rate, so this
			// checks mono at 11025 Hz.
			Assert.Equal(1, BitConverter.ToInt16(header, 22));
			Assert.Equal(11025, BitConverter.ToInt32(header, 24));
		}

		[Fact]
		public void FormatChangeTheLibraryRefusesGetsTheMessage()
		{
			SelectPCFiles(WriteWave(PCFile("lpec.wav"), 1));
			string strText = null;

			// the first target, LPEC ST, is one the conversion library here can't write
			WithDialog<ChangeFormatForm>(() => w.Call("ConvertFormat"), dlg =>
			{
				strText = w.CloseNextMessageBox(() => Field<Button>(dlg, "btnChange").PerformClick());
				dlg.Close();
			});

			Assert.NotNull(strText);
			Assert.Equal(ConvertTool.GetString("CONVERT_MSG_CANNOT_CONVERT"), strText);
			Assert.False(File.Exists(PCFile("lpec")));
		}

		[Fact]
		public void CombineTotalsTheLengthsOfPCFiles()
		{
			SelectPCFiles(WriteWave(PCFile("len_a.wav"), 1), WriteWave(PCFile("len_b.wav"), 2));
			string strTotal = null;

			WithDialog<CombineForm>(() => w.Call("CombineVoiceFiles"), dlg => { strTotal = Field<Label>(dlg, "lblTime").Text; dlg.Close(); });

			// 1 s + 2 s totals 00:00:03.
			Assert.Equal("00:00:03", strTotal);
		}

		[Fact]
		public void CombinedFileIsListedOnceWhenTheWatcherReportsItLate()
		{
			SelectPCFiles(WriteWave(PCFile("late_a.wav"), 1), WriteWave(PCFile("late_b.wav"), 1));
			WithDialog<CombineForm>(() => w.Call("CombineVoiceFiles"), dlg => Field<Button>(dlg, "btnCombine").PerformClick());

			// the folder watcher's "created" message for the new file, come after the list's own refresh
			Win32Bridge.Post(w.Form.Handle, IafMan.IcdApFileManager.WM_IAFMAN_FILE_WATCHER_CREATED, System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(PCFile("late_a_c.wav")), IntPtr.Zero);
			w.Pump();

			Assert.Single(w.Get<ListView>("listView2").Items.Cast<ListViewItem>(), i => i.Text == "late_a_c.wav");
		}
	}
}
