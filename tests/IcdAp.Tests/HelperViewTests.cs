using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The PC views and the list sort rule, as the main window drives them.
	public class HelperViewTests
	{
		private static string MakeFolder(params string[] strNames)
		{
			string strDir = Path.Combine(Path.GetTempPath(), "IcdApView" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(strDir, "sub"));
			foreach (string strName in strNames)
				File.WriteAllBytes(Path.Combine(strDir, strName), new byte[strName.Length * 700]);
			return strDir;
		}

		// what the folder watcher hands the window: the ANSI full path
		private static unsafe CIcdApFile* Watched(string strPath)
		{
			return (CIcdApFile*)Marshal.StringToHGlobalAnsi(strPath).ToPointer();
		}

		private static unsafe CPCFileView ListFolder(ListView lv, string strDir, params string[] strTypes)
		{
			CPCFileView fileView = new CPCFileView(lv, new CPCFolderView(new TreeView()), null, null, null);
			foreach (string strType in strTypes)
				fileView.LeaveFolder.Add(strType);
			foreach (string strPath in Directory.GetFileSystemEntries(strDir))
				fileView.DirWatch_Create(Watched(strPath));
			return fileView;
		}

		private static string[] Column(ListView lv, int nColumn)
		{
			return lv.Items.Cast<ListViewItem>().Select(item => item.SubItems[nColumn].Text).ToArray();
		}

		[Fact]
		public void PCFileListShowsTheFolderWithTheTypeFilter()
		{
			string strDir = MakeFolder("a.wav", "b.mp3", "c.txt");
			ListView lv = new ListView();
			ListFolder(lv, strDir, "WAV");

			Assert.Equal(new[] { "a.wav", "sub" }, Column(lv, 0).OrderBy(s => s).ToArray());
			ListViewItem wav = lv.Items.Cast<ListViewItem>().First(item => item.Text == "a.wav");
			Assert.Equal(Path.Combine(strDir, "a.wav"), wav.SubItems[7].Text);
			Assert.Equal("WAV", wav.SubItems[5].Text);
			Assert.Equal("4 KB", wav.SubItems[6].Text);
			Directory.Delete(strDir, true);
		}

		[Fact]
		public void PCTreeOpensAtTheSavedFolderOrTheNearestOneLeft()
		{
			string strDir = MakeFolder();
			TreeView tv = new TreeView();
			CPCFolderView folderView = new CPCFolderView(tv);
			folderView.ShowDesktopFolder();

			Assert.True(folderView.PC_View_Init(Path.Combine(strDir, "sub")));
			Assert.Equal("sub", tv.SelectedNode.Text);
			Assert.False(folderView.PC_View_Init(Path.Combine(strDir, "gone")));
			folderView.SelectPCFolder(Path.Combine(strDir, "gone", "deeper"));
			Assert.Equal(Path.GetFileName(strDir), tv.SelectedNode.Text);
			Directory.Delete(strDir, true);
		}

		[Fact]
		public void PCListSortsFoldersFirstThenByTheColumnsValue()
		{
			string strDir = MakeFolder("x.wav", "yyyyyyyyyyyyyyyy.wav");
			ListView lv = new ListView();
			lv.CreateControl();		// a list sorts once it has its window, as in the program
			CPCFileView fileView = ListFolder(lv, strDir);

			// size: 1 KB < 11 KB by value, where text would put "11 KB" first
			fileView.SortPCFileList(6, 0, null);
			Assert.Equal(new[] { "sub", "x.wav", "yyyyyyyyyyyyyyyy.wav" }, Column(lv, 0));
			fileView.SortPCFileList(6, 1, null);
			Assert.Equal(new[] { "sub", "yyyyyyyyyyyyyyyy.wav", "x.wav" }, Column(lv, 0));
			Directory.Delete(strDir, true);
		}

		[Fact]
		public void RecorderListSortsNumbersByValueAndTextAsText()
		{
			ListView lv = new ListView();
			lv.CreateControl();
			foreach (string str in new[] { "10", "9", "2" })
				lv.Items.Add(new ListViewItem(new[] { str, "user" + str }));
			lv.ListViewItemSorter = new ListViewItemComparer(0, 0);
			Assert.Equal(new[] { "2", "9", "10" }, Column(lv, 0));
			lv.ListViewItemSorter = new ListViewItemComparer(1, 1);
			Assert.Equal(new[] { "user9", "user2", "user10" }, Column(lv, 1));
		}
	}
}
