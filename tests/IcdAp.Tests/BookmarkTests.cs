using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using IadMan;
using Xunit;

namespace IcdAp.Tests
{
	// The bookmark editor's BookmarkEdit on a 5-second recording in the recorder stand-in.
	public class BookmarkTests
	{
		/// <summary>
		/// All tests in this class share these fixed paths. NewRecording wipes and remakes them
		/// each time, which works only because test parallelization is turned off for the assembly.
		/// </summary>
		private static readonly string s_strRecorder = Path.Combine(Path.GetTempPath(), "IcdApBmRecorder");
		private static readonly string s_strPicture = Path.Combine(Path.GetTempPath(), "IcdApBmPicture.jpg");

		// A fresh recording of 5 s of silence (8 kHz, 8-bit mono) in the recorder's first folder.
		private static IcdApDeviceManager NewRecording()
		{
			if (Directory.Exists(s_strRecorder))
			{
				Directory.Delete(s_strRecorder, true);
			}
			Directory.CreateDirectory(Path.Combine(s_strRecorder, "FOLDER_A"));
			// 40000 bytes at 8000 bytes per second (8 kHz, 8-bit, mono) is 5000 ms of sound.
			TestWave.Write(Path.Combine(s_strRecorder, "FOLDER_A", "REC0001.WAV"), 8000, 1, 8, new byte[40000]);
			using (Bitmap bmp = new Bitmap(640, 480))
			{
				bmp.Save(s_strPicture, ImageFormat.Jpeg);
			}
			// The variable must be set before CreateIcdApDevice, which is where the manager picks
			// up the recorder folder.
			Environment.SetEnvironmentVariable("ICDAP_RECORDER_DIR", s_strRecorder);
			IcdApDeviceManager mgr = IcdApDeviceManager.getInstance();
			mgr.CreateIcdApDevice();
			return mgr;
		}

		private static BookmarkEdit Open(IcdApDeviceManager mgr)
		{
			BookmarkEdit bmEdit = new BookmarkEdit();
			Assert.Equal(ICDBM_ERR.ICDBM_OK, bmEdit.Init(mgr, 0, 0));
			return bmEdit;
		}

		[Fact]
		public void AddDeleteSaveAndReadBack()
		{
			IcdApDeviceManager mgr = NewRecording();
			BookmarkEdit bmEdit = Open(mgr);
			bmEdit.AddBookmark(0, false, 1000, string.Empty);
			bmEdit.AddBookmark(1, true, 2000, s_strPicture);
			Assert.Equal(ICDBM_ERR.ICDBM_OK, bmEdit.UpdateBMInfo());
			bmEdit.Free();

			bmEdit = Open(mgr);
			int nCount = 0;
			bmEdit.GetBookmarkCount(ref nCount);
			Assert.Equal(2, nCount);
			bmEdit.AddBookmark(2, false, 3000, string.Empty);
			// After index 0 is deleted, the 2000 ms bookmark becomes index 0 and the 3000 ms one
			// becomes index 1, as the reads below expect.
			bmEdit.DeleteBookmark(0);
			Assert.Equal(ICDBM_ERR.ICDBM_OK, bmEdit.UpdateBMInfo());
			bmEdit.Free();

			bmEdit = Open(mgr);
			bmEdit.GetBookmarkCount(ref nCount);
			Assert.Equal(2, nCount);
			bool bExist = false;
			int nOffset = 0;
			string strPath = null;
			Assert.Equal(0, bmEdit.GetBMInfo(0, ref bExist, ref nOffset, ref strPath));
			Assert.True(bExist);
			Assert.Equal(2000, nOffset);
			Assert.True(File.Exists(strPath));
			// Backslashes are turned into slashes so GetFileName also splits the path where '\' is
			// not a separator.
			Assert.Equal(Path.GetFileName(strPath), Path.GetFileName(bmEdit.GetTitlePath().Replace('\\', '/')));
			Assert.Equal(0, bmEdit.GetBMInfo(1, ref bExist, ref nOffset, ref strPath));
			Assert.False(bExist);
			Assert.Equal(3000, nOffset);
			bmEdit.Free();
		}

		[Fact]
		public void BookmarkPastTheEndIsRefused()
		{
			IcdApDeviceManager mgr = NewRecording();
			BookmarkEdit bmEdit = Open(mgr);
			// 6000 ms lies past the 5000 ms recording, so the save fails and no bookmark is
			// written.
			bmEdit.AddBookmark(0, false, 6000, string.Empty);
			Assert.Equal(ICDBM_ERR.ICDBM_NG, bmEdit.UpdateBMInfo());
			bmEdit.Free();

			bmEdit = Open(mgr);
			// The count starts at -1 so the assert proves that GetBookmarkCount wrote it.
			int nCount = -1;
			bmEdit.GetBookmarkCount(ref nCount);
			Assert.Equal(0, nCount);
			bmEdit.Free();
		}

		[Fact]
		public void DeletingWithTheSoundShortensTheRecording()
		{
			IcdApDeviceManager mgr = NewRecording();
			BookmarkEdit bmEdit = Open(mgr);
			bmEdit.AddBookmark(0, false, 1000, string.Empty);
			bmEdit.AddBookmark(1, false, 3000, string.Empty);
			// As the editor does it: the bookmark goes, then its sound up to the next one.
			bmEdit.DeleteBookmark(0);
			// Cutting 1000 to 3000 removes 2 s of the 5 s, leaving 3000 ms. The bookmark that was
			// at 3000 now sits at 1000, and UpdateBookmark has to set that by hand.
			Assert.Equal(0, bmEdit.DeleteSound(1000, 3000));
			bmEdit.UpdateBookmark(1, 1000);
			Assert.Equal(ICDBM_ERR.ICDBM_OK, bmEdit.UpdateBMInfo());
			bmEdit.Free();

			bmEdit = Open(mgr);
			int nRecTime = 0, nCount = 0, nOffset = 0;
			bool bExist = false;
			string strPath = null;
			bmEdit.GetRecTime(ref nRecTime);
			bmEdit.GetBookmarkCount(ref nCount);
			bmEdit.GetBMInfo(0, ref bExist, ref nOffset, ref strPath);
			Assert.Equal(3000, nRecTime);
			Assert.Equal(1, nCount);
			Assert.Equal(1000, nOffset);
			bmEdit.Free();
		}

		[Fact]
		public void EditorShowsTheBookmarksAndSavesOnOK()
		{
			IcdApDeviceManager mgr = NewRecording();
			BookmarkEdit bmEdit = Open(mgr);
			bmEdit.AddBookmark(0, true, 2000, s_strPicture);
			using (BookmarkEditForm form = new BookmarkEditForm(bmEdit, 0))
			{
				form.Show();
				// Each bookmark has a thumbnail and a marker beside the slider and the end label.
				Assert.Equal(4, form.Controls.Find("m_pnlThumbnail", true)[0].Controls.Count);
				((Button)form.Controls.Find("m_btnOK", true)[0]).PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			bmEdit.Free();

			bmEdit = Open(mgr);
			int nCount = 0;
			bmEdit.GetBookmarkCount(ref nCount);
			Assert.Equal(1, nCount);
			bmEdit.Free();
		}
	}
}
