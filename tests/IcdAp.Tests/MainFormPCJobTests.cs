using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The PC side, the transfer by drag and drop, rename, undo and select all, through the menu and
	// toolbar handlers of the main window as the start makes it; each test in a PC folder of its own.
	[Collection("MainForm")]
	public class MainFormPCJobTests : IDisposable
	{
		/// <summary>
		/// One window serves every test in the "MainForm" collection, so whatever a test leaves
		/// shown there is seen by the tests that follow.
		/// </summary>
		private readonly MainFormTransferTests.Window w;

		public MainFormPCJobTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		// The other tests find the PC side on the folder the window showed first, and no recorder folder chosen
		public void Dispose()
		{
			// xUnit disposes this class after each test, so this restore runs even when a test's
			// assertion fails.
			Open(Path.Combine(w.Root, "pc"));
			w.Get<ListView>("listView3").SelectedItems.Clear();
		}

		// A new PC folder holding the given files (each holds its name), shown on the PC side
		private string Show(string strName, params string[] strFiles)
		{
			string strDir = Path.Combine(w.Root, "pcjobs", strName);
			Directory.CreateDirectory(strDir);
			foreach (string strFile in strFiles)
			{
				// A name such as inner/in.wav needs its folder to exist before the file can be
				// written.
				Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(strDir, strFile)));
				// Each file holds its own relative name, so a copy can be traced back to its
				// source, as the paste test does.
				File.WriteAllText(Path.Combine(strDir, strFile), strFile);
			}
			Open(strDir);
			return strDir;
		}

		private void Open(string strDir)
		{
			w.Call("m_PCFolderView", "PC_View_Init", strDir);
			w.Pump();
		}

		private string[] Names()
		{
			// Pumping first lets a refresh queued by the last handler reach the list before it is
			// read.
			w.Pump();
			return w.Get<ListView>("listView2").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		private static IEnumerable<string> Nodes(TreeNodeCollection nodes)
		{
			// Depth first, with each node listed before its children; FullPath joins names with
			// the tree's separator.
			return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.FullPath }.Concat(Nodes(n.Nodes)));
		}

		private void SelectPCFile(string strName)
		{
			ListView listView2 = w.Get<ListView>("listView2");
			foreach (ListViewItem item in listView2.Items)
			{
				// Every other item is deselected, so exactly one file is selected even if earlier
				// steps left more.
				item.Selected = (item.Text == strName);
			}
			// Entering the list first makes the handlers treat the PC list as the active side.
			w.Call("PCFileList_Enter", w.Form, EventArgs.Empty);
			w.Call("SelectPCFileListItem");
		}

		private void Menu(string strHandler)
		{
			w.Call(strHandler, w.Form, EventArgs.Empty);
			w.Pump();
		}

		// Runs the action while the next dialog that opens is handed to answer
		private void OnNextDialog(Action<Form> answer, Action action)
		{
			// A WinForms timer ticks on the UI thread, so it also fires inside the modal loop that
			// action starts, and the dialog can be answered while action() is still blocked.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != w.Form && f.Modal && f.Visible);
				if (box != null)
				{
					// Stopping before answering keeps a later tick from handing the same box to
					// answer again.
					timer.Stop();
					answer(box);
				}
			};
			timer.Start();
			action();
			// If no dialog opened, the timer is still stopped here, so it cannot catch a dialog
			// from a later test.
			timer.Stop();
			w.Pump();
		}

		private DragEventArgs DropAt(Control control, Point pt, IDataObject data)
		{
			Point ptScreen = control.PointToScreen(pt);
			// DragEventArgs carries screen coordinates, hence the conversion from the
			// control-relative point.
			return new DragEventArgs(data, 0, ptScreen.X, ptScreen.Y, DragDropEffects.All, DragDropEffects.Copy);
		}

		[Fact]
		public void UpAndBackMoveBetweenFolders()
		{
			string strDir = Show("browse", Path.Combine("inner", "in.wav"));
			Open(Path.Combine(strDir, "inner"));
			ToolBar toolBar1 = w.Get<ToolBar>("toolBar1");

			// Button 2 goes up to strDir, which shows only the folder inner; button 0 then goes
			// back into inner.
			w.Call("toolBar1_ButtonClick", toolBar1, new ToolBarButtonClickEventArgs(toolBar1.Buttons[2]));
			Assert.Equal(new[] { "inner" }, Names());
			w.Call("toolBar1_ButtonClick", toolBar1, new ToolBarButtonClickEventArgs(toolBar1.Buttons[0]));
			Assert.Equal(new[] { "in.wav" }, Names());
		}

		[Fact]
		public void FileTypeShowsOnlyThatType()
		{
			Show("filter", "a.wav", "b.txt");

			Menu("menuItem74_Click");
			string[] strNames = Names();
			// The filter is switched off again before the assertions, so a failure does not leave
			// the list filtered for the next test.
			Menu("menuItem74_Click");

			Assert.Equal(new[] { "a.wav" }, strNames);
			Assert.Equal(2, Names().Length);
		}

		[Fact]
		public void SortBySizeTurnsAround()
		{
			string strDir = Path.Combine(w.Root, "pcjobs", "sort");
			Directory.CreateDirectory(strDir);
			// The sizes are all different, so there is only one order by size: b (3000) < a
			// (20000) < c (100000).
			File.WriteAllBytes(Path.Combine(strDir, "a.wav"), new byte[20000]);
			File.WriteAllBytes(Path.Combine(strDir, "b.wav"), new byte[3000]);
			File.WriteAllBytes(Path.Combine(strDir, "c.wav"), new byte[100000]);
			Open(strDir);

			Menu("menuItem83_Click");
			string strOrders = string.Join(",", Names());
			Menu("menuItem83_Click");
			strOrders += " " + string.Join(",", Names());

			// Either direction may come first, but the second click must give the reverse of the
			// first.
			Assert.Contains(strOrders, new[] { "b.wav,a.wav,c.wav c.wav,a.wav,b.wav", "c.wav,a.wav,b.wav b.wav,a.wav,c.wav" });
		}

		[Fact]
		public void NewFolderTwiceGetsASecondName()
		{
			string strDir = Show("newfolder");

			Menu("menuItem15_Click");
			Menu("menuItem15_Click");
			System.Threading.Thread.Sleep(500);

			Assert.Equal(2, Directory.GetDirectories(strDir).Length);
			Assert.Equal(2, Names().Distinct().Count());
			Assert.Equal(2, Names().Length);
		}

		[Fact]
		public void CopyInTheListPasteOnTheTree()
		{
			string strDir = Show("clip", Path.Combine("src", "x.wav"), Path.Combine("dst", "y.wav"));
			Open(Path.Combine(strDir, "src"));
			SelectPCFile("x.wav");
			Menu("menuItem66_Click");

			Open(Path.Combine(strDir, "dst"));
			// With the tree entered, the paste goes to the tree's folder, dst, and not to a list
			// selection.
			w.Call("PCFolderTree_Enter", w.Form, EventArgs.Empty);
			Menu("menuItem67_Click");

			Assert.True(File.Exists(Path.Combine(strDir, "src", "x.wav")));
			// The pasted file's content names its source, so this is a copy from src, and the
			// source is kept.
			Assert.Equal(Path.Combine("src", "x.wav"), File.ReadAllText(Path.Combine(strDir, "dst", "x.wav")));
			Assert.Equal(new[] { "x.wav", "y.wav" }, Names().OrderBy(s => s));
		}

		[Fact]
		public void DeleteRemovesTheFileOnYes()
		{
			string strDir = Show("delete", "gone.wav", "kept.wav");
			SelectPCFile("gone.wav");

			// Yes answers the delete confirmation; without an answer the modal box would block the
			// test.
			OnNextDialog(f => f.DialogResult = DialogResult.Yes, () => w.Form.DeleteFolderAndFile());

			Assert.Equal(new[] { Path.Combine(strDir, "kept.wav") }, Directory.GetFiles(strDir));
			Assert.Equal(new[] { "kept.wav" }, Names());
		}

		[Fact]
		public void RenameAndUndo()
		{
			string strDir = Show("rename", "old.wav");
			SelectPCFile("old.wav");

			OnNextDialog(f =>
			{
				// The first text box of the rename dialog takes the new name, and the accept
				// button confirms it.
				f.Controls.OfType<TextBox>().First().Text = "new.wav";
				((Button)f.AcceptButton).PerformClick();
			}, () => Menu("menuItem10_Click"));
			System.Threading.Thread.Sleep(500);
			Assert.Equal(new[] { "new.wav" }, Names());

			Menu("menuItem17_Click");
			System.Threading.Thread.Sleep(500);
			Assert.Equal(new[] { Path.Combine(strDir, "old.wav") }, Directory.GetFiles(strDir));
			Assert.Equal(new[] { "old.wav" }, Names());
		}

		[Fact]
		public void RenameTheFolderOfTheTreeAndUndo()
		{
			string strDir = Show("treerename", Path.Combine("f", "x.wav"));
			Open(Path.Combine(strDir, "f"));
			w.Call("PCFolderTree_Enter", w.Form, EventArgs.Empty);

			// The popup handler sets the items' Enabled state, so it has to run before the rename
			// item is checked.
			Menu("MenuFile_Popup");
			Assert.True(w.Get<MenuItem>("m_miFile_ChangeFileName").Enabled);
			OnNextDialog(f =>
			{
				f.Controls.OfType<TextBox>().First().Text = "g";
				((Button)f.AcceptButton).PerformClick();
			}, () => Menu("menuItem10_Click"));

			Assert.Equal(new[] { Path.Combine(strDir, "g") }, Directory.GetDirectories(strDir));
			Assert.Equal(new[] { "x.wav" }, Names());

			Menu("menuItem17_Click");
			Assert.Equal(new[] { Path.Combine(strDir, "f") }, Directory.GetDirectories(strDir));
			string[] strNodes = Nodes(w.Get<TreeView>("treeView2").Nodes).ToArray();
			// FullPath uses the tree's backslash separator, whatever the platform's path separator
			// is.
			Assert.Contains(strNodes, s => s.EndsWith("treerename\\f"));
			Assert.DoesNotContain(strNodes, s => s.EndsWith("treerename\\g"));
		}

		[Fact]
		public void SelectAllSelectsEveryPCFile()
		{
			Show("all", "1.wav", "2.wav", "3.wav");
			w.Call("PCFileList_Enter", w.Form, EventArgs.Empty);

			Menu("menuItem28_Click");

			Assert.Equal(3, w.Get<ListView>("listView2").SelectedItems.Count);
		}

		[Fact]
		public void SaveAllMakesAFolderPerRecorderFolder()
		{
			string strDir = Show("saveall");
			ComboBox comboBox1 = w.Get<ComboBox>("comboBox1");

			Menu("menuItem47_Click");

			// comboBox1 shows the recorder's name, which becomes the top folder; "two" is one of
			// Folder1's recordings.
			Assert.Contains("two", Directory.GetFiles(Path.Combine(strDir, comboBox1.Text, "Folder1")).Select(File.ReadAllText));
			Assert.True(Directory.Exists(Path.Combine(strDir, comboBox1.Text, "Folder2")));
		}

		[Fact]
		public void DropARecordingOnThePCList()
		{
			string strDir = Show("droppc");
			ListView listView3 = w.Get<ListView>("listView3");
			ListView listView1 = w.Get<ListView>("listView1");
			// The dragged data holds only the format and an empty payload, so the recording
			// dropped is the one selected on the recorder side here.
			listView3.Items[0].Selected = true;
			w.Pump();
			listView1.Items[0].Selected = true;
			listView1.Items[0].Focused = true;
			w.Call("SelectDeviceFileListItem");
			string strFormat = (string)w.Call("GetDragFormat", new object[] { "DRAG_FORMAT_DEVICE_FILE" });

			ListView listView2 = w.Get<ListView>("listView2");
			w.Call("PCFileList_DragDrop", listView2, DropAt(listView2, new Point(5, listView2.Height - 5), new DataObject(strFormat, "")));

			Assert.Equal("one", File.ReadAllText(Directory.GetFiles(strDir).Single()));
		}

		[Fact]
		public void DropAPCFileOnARecorderFolder()
		{
			string strFile = Path.Combine(Show("dropdev", "zz.wav"), "zz.wav");
			ListView listView3 = w.Get<ListView>("listView3");
			// Item 1 of the recorder folder list is Folder2, where the assertion looks for the
			// file.
			Rectangle rc = listView3.Items[1].Bounds;

			w.Call("DeviceFolderList_DragDrop", listView3,
				DropAt(listView3, new Point(rc.X + 5, rc.Y + rc.Height / 2), new DataObject(DataFormats.FileDrop, new[] { strFile })));

			Assert.Contains("zz.wav", Directory.GetFiles(Path.Combine(w.Root, "rec", "Folder2")).Select(File.ReadAllText));
		}
	}
}
