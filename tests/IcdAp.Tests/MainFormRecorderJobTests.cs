using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The recorder side's jobs through the main window as the start makes it; each test leaves the
	// recorder stand-in's folder as it found it.
	[Collection("MainForm")]
	public class MainFormRecorderJobTests
	{
		private readonly MainFormTransferTests.Window w;

		public MainFormRecorderJobTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		private string Rec(params string[] arrPart)
		{
			// With no parts this gives the recorder's top folder.
			return Path.Combine(new[] { w.Root, "rec" }.Concat(arrPart).ToArray());
		}

		private ListView SelectFolder(int nFolder)
		{
			ListView listView3 = w.Get<ListView>("listView3");
			// Clearing first leaves only the one folder selected.
			listView3.SelectedItems.Clear();
			listView3.Items[nFolder].Selected = true;
			w.Pump();
			return w.Get<ListView>("listView1");
		}

		private string[] Column(ListView lv, int nColumn)
		{
			return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[nColumn].Text).ToArray();
		}

		// Types a name into the in-place editor the rename opened and ends it as a scroll does
		private void TypeName(string strName)
		{
			TextBox edit = w.Get<TextBox>("m_LabelEdit");
			edit.Text = strName;
			// Close is looked up on the runtime type of the editor and invoked the way a scroll
			// ends the edit.
			edit.GetType().GetMethod("Close").Invoke(edit, null);
			w.Pump();
		}

		[Fact]
		public void RecorderUnpluggedAndPluggedAgain()
		{
			string strDir = Environment.GetEnvironmentVariable("ICDAP_RECORDER_DIR");
			MainFormTransferTests.Window.Detach();
			w.Pump();
			int nGone = w.Get<ListView>("listView3").Items.Count;

			// The variable is set again from the saved value before the device is created anew, so
			// the same folder is found again.
			Environment.SetEnvironmentVariable("ICDAP_RECORDER_DIR", strDir);
			IadMan.IcdApDeviceManager.getInstance().CreateIcdApDevice();
			w.Pump();

			Assert.Equal(0, nGone);
			Assert.Equal(new[] { "rec" }, w.Get<ComboBox>("comboBox1").Items.Cast<object>().Select(o => o.ToString()).ToArray());
			Assert.Equal(2, w.Get<ListView>("listView3").Items.Count);
		}

		[Fact]
		public void FolderShowsItsRecordingsAndARecordingItsDetails()
		{
			ListView listView1 = SelectFolder(0);
			listView1.Items[1].Selected = true;
			listView1.Items[1].Focused = true;
			w.Call("SelectDeviceFileListItem");

			// Column 6 holds the recordings' file names.
			Assert.Equal(new[] { "msg1.wav", "msg2.wav" }, Column(listView1, 6));
			// The label's Tag holds the number of the selected recording: item 1 gives "2".
			Assert.Equal("2", w.Get<Label>("lblPlayTitle").Tag);
		}

		[Fact]
		public void ReverseOrderOfAnUnsortedListReversesIt()
		{
			ListView listView1 = SelectFolder(0);
			w.Call("SortDeviceMessagesReverse");

			Assert.Equal(new[] { "2", "1" }, Column(listView1, 0));
			// Choosing another folder reloads the list, so later tests do not see it reversed.
			SelectFolder(1);
		}

		[Fact]
		public void AddedAndMovedRecordingsKeepTheirSoundTitleAndUserName()
		{
			ListView listView1 = SelectFolder(0);
			// The hidden .msg1.wav folder holds msg1.wav's user name and title files.
			Directory.CreateDirectory(Rec("Folder1", ".msg1.wav"));
			File.WriteAllText(Rec("Folder1", ".msg1.wav", ".user"), "anna");
			File.WriteAllText(Rec("Folder1", ".msg1.wav", ".title"), "Zeta");
			Rectangle rc = listView1.Items[0].Bounds;
			Point pt = listView1.PointToScreen(new Point(rc.X + 5, rc.Y + rc.Height / 2));
			DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(w.Root, "pc", "voice.wav") });
			w.Call("DeviceFileList_DragDrop", listView1, new DragEventArgs(data, 0, pt.X, pt.Y, DragDropEffects.All, DragDropEffects.Copy));
			listView1.SelectedItems.Clear();
			listView1.Items[1].Selected = true;
			// Item 1 moves down, which puts msg1.wav after msg2.wav.
			w.Call("DeviceDown");
			string[] arrRow = listView1.Items.Cast<ListViewItem>()
				.Select(i => File.ReadAllText(Rec("Folder1", i.SubItems[6].Text)) + "/" + i.SubItems[1].Text + "/" + i.SubItems[2].Text).ToArray();
			// These deletions undo the drop, the saved order and the metadata, leaving the folder
			// as it was found.
			File.Delete(Rec("Folder1", "voice.wav"));
			File.Delete(Rec("Folder1", ".order"));
			Directory.Delete(Rec("Folder1", ".msg1.wav"), true);
			w.Call("RefreshDeviceView");

			// Each row is content/user/title: the dropped file comes first, and msg1 keeps its
			// user and title after the move.
			Assert.Equal(new[] { "pc//", "two//", "one/anna/Zeta" }, arrRow);
		}

		[Fact]
		public void ListViewStyleSwitches()
		{
			w.Call("ChangeDeviceListLargePic");
			View view = w.Get<ListView>("listView1").View;
			w.Call("ChangeDeviceListDetail");

			Assert.Equal(View.LargeIcon, view);
			Assert.Equal(View.Details, w.Get<ListView>("listView1").View);
		}

		[Fact]
		public void NewFolderWhoseNameExistsGetsAnotherName()
		{
			w.Call("CreateDeviceNewFolder", new object[] { null });
			w.Call("CreateDeviceNewFolder", new object[] { null });
			// The recorder's own folders start with "Folder", so the rest are the two just
			// created.
			string[] arrNew = Directory.GetDirectories(Rec()).Select(Path.GetFileName).Where(s => !s.StartsWith("Folder")).ToArray();
			foreach (string strDir in arrNew)
			{
				Directory.Delete(Rec(strDir));
			}
			w.Call("RefreshDeviceView");

			Assert.Equal(2, arrNew.Length);
			// The second folder gets the first folder's name followed by " (2)".
			Assert.Equal(arrNew[0] + " (2)", arrNew[1]);
		}

		[Fact]
		public void FolderShowsTheIconSetOnTheRecorder()
		{
			IadMan.IcdApDeviceManager.getInstance().UpdateFolderIcon(1, 3);
			w.Call("RefreshDeviceView");
			int nIcon = w.Get<ListView>("listView3").Items[1].ImageIndex;
			// The icon setting is kept in Folder2's .icon file; deleting it restores the folder.
			File.Delete(Rec("Folder2", ".icon"));
			w.Call("RefreshDeviceView");

			Assert.Equal(1, nIcon);
		}

		[Fact]
		public void RemainingCapacityTogglesToPercent()
		{
			SelectFolder(0);
			w.Call("RemainInfoChange_Click", w.Form, EventArgs.Empty);
			string strUnit = w.Get<Label>("label3").Text;
			w.Call("RemainInfoChange_Click", w.Form, EventArgs.Empty);

			Assert.Equal("%", strUnit);
			// The second click goes back from percent.
			Assert.NotEqual("%", w.Get<Label>("label3").Text);
		}

		[Fact]
		public void FolderTitleTypedInPlaceIsWritten()
		{
			SelectFolder(1);
			w.Call("ListView3Enter", w.Form, EventArgs.Empty);
			// With the folder list entered, the title update opens the in-place editor for the
			// folder's title.
			w.Form.UpdateTitle();
			TypeName("Meetings");
			string strTitle = w.Get<ListView>("listView3").Items[1].Text;
			File.Delete(Rec("Folder2", ".title"));
			w.Call("RefreshDeviceView");

			Assert.Equal("Meetings", strTitle);
		}

		// A second Change Title while the first edit is open (as F2 in the editor does), then Return
		[Fact]
		public void FolderTitleEditOpenedAgainEndsByReturn()
		{
			ListView listView3 = w.Get<ListView>("listView3");
			SelectFolder(1);
			w.Call("ListView3Enter", w.Form, EventArgs.Empty);
			w.Form.UpdateTitle();
			// Calling it again while the editor is open must not open a second editor.
			w.Form.UpdateTitle();
			TextBox edit = w.Get<TextBox>("m_LabelEdit");
			edit.Text = "Meetings";
			// OnKeyUp is protected, so reflection sends Return to the editor.
			typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { new KeyEventArgs(Keys.Enter) });
			w.Pump();
			string strTitle = listView3.Items[1].Text;
			File.Delete(Rec("Folder2", ".title"));
			w.Call("RefreshDeviceView");

			Assert.True(w.Form.Visible);
			// Ending the edit removes the editor from the list.
			Assert.Empty(listView3.Controls.OfType<TextBox>());
			Assert.Equal("Meetings", strTitle);
		}

		private ListView SelectFirstRecording()
		{
			ListView listView1 = w.Get<ListView>("listView1");
			listView1.Items[0].Selected = true;
			listView1.Items[0].Focused = true;
			w.Call("SelectDeviceFileListItem");
			return listView1;
		}

		[Fact]
		public void RecordingTitleAndUserNameTypedInPlaceAreWritten()
		{
			SelectFolder(0);
			w.Call("DeviceFileList_Enter", w.Form, EventArgs.Empty);
			SelectFirstRecording();
			w.Form.UpdateTitle();
			TypeName("Minutes");
			SelectFirstRecording();
			w.Call("UpdateUserName");
			TypeName("Ann");
			ListView listView1 = w.Get<ListView>("listView1");
			string[] arrRow = { listView1.Items[0].SubItems[1].Text, listView1.Items[0].SubItems[2].Text };
			Directory.Delete(Rec("Folder1", ".msg1.wav"), true);
			w.Call("RefreshDeviceView");

			Assert.Equal(new[] { "Ann", "Minutes" }, arrRow);
		}
	}
}
