using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The PC folder tree and the recorder list's sort rule, as the main window drives them.
	public class HelperViewTests
	{
		private static string MakeFolder()
		{
			string strDir = Path.Combine(Path.GetTempPath(), "IcdApView" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(strDir, "sub"));
			return strDir;
		}

		private static string[] Column(ListView lv, int nColumn)
		{
			return lv.Items.Cast<ListViewItem>().Select(item => item.SubItems[nColumn].Text).ToArray();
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
			// A missing path two levels deep selects its nearest existing ancestor, the test
			// folder.
			folderView.SelectPCFolder(Path.Combine(strDir, "gone", "deeper"));
			Assert.Equal(Path.GetFileName(strDir), tv.SelectedNode.Text);
			Directory.Delete(strDir, true);
		}

		[Fact]
		public void RecorderListSortsNumbersByValueAndTextAsText()
		{
			ListView lv = new ListView();
			// A created handle lets setting ListViewItemSorter sort the items at once, before the
			// asserts read them.
			lv.CreateControl();
			foreach (string str in new[] { "10", "9", "2" })
				lv.Items.Add(new ListViewItem(new[] { str, "user" + str }));
			lv.ListViewItemSorter = new ListViewItemComparer(0, 0);
			// Values compare as numbers, so 10 comes after 9.
			Assert.Equal(new[] { "2", "9", "10" }, Column(lv, 0));
			lv.ListViewItemSorter = new ListViewItemComparer(1, 1);
			// Text compares character by character, so "user10" sorts before "user2". The expected
			// result is that order reversed.
			Assert.Equal(new[] { "user9", "user2", "user10" }, Column(lv, 1));
		}
	}
}
