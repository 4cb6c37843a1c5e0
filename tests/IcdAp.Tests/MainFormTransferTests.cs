using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The recorder side, the PC side and the transfer between them, through the main window as the
	// start makes it, with the recorder stand-in on a temporary folder.
	// One main window for both classes of MainForm tests, as the program has one.
	[CollectionDefinition("MainForm")]
	public class MainFormCollection : ICollectionFixture<MainFormTransferTests.Window>
	{
	}

	[Collection("MainForm")]
	public class MainFormTransferTests
	{
		public class Window : IDisposable
		{
			public readonly string Root = Path.Combine(Path.GetTempPath(), "IcdApTransferTests");
			public readonly MainForm Form;

			public Window()
			{
				// Detaching first drops a recorder that another test class left attached before
				// its folder is deleted and rebuilt.
				Detach();
				if (Directory.Exists(Root))
				{
					Directory.Delete(Root, true);
				}
				// Folder1's two recordings hold "one" and "two", the texts the save tests later
				// look for in pc.
				Directory.CreateDirectory(Path.Combine(Root, "rec", "Folder1"));
				Directory.CreateDirectory(Path.Combine(Root, "rec", "Folder2"));
				Directory.CreateDirectory(Path.Combine(Root, "pc"));
				File.WriteAllText(Path.Combine(Root, "rec", "Folder1", "msg1.wav"), "one");
				File.WriteAllText(Path.Combine(Root, "rec", "Folder1", "msg2.wav"), "two");
				File.WriteAllText(Path.Combine(Root, "pc", "voice.wav"), "pc");
				Environment.SetEnvironmentVariable("ICDAP_RECORDER_DIR", Path.Combine(Root, "rec"));

				Win32Bridge.Connect();
				Form = new MainForm();
				Form.Show();
				Pump();
				// The PC pane is pointed at the temporary pc folder, so saves land there and
				// voice.wav is listed.
				Call("m_PCFolderView", "PC_View_Init", Path.Combine(Root, "pc"));
				Pump();
			}

			// Unplugs the recorder stand-in (a singleton) that this or another test class attached
			public static void Detach()
			{
				Environment.SetEnvironmentVariable("ICDAP_RECORDER_DIR", null);
				IadMan.IcdApDeviceManager.getInstance().CreateIcdApDevice();
			}

			public void Pump()
			{
				// Twenty rounds of DoEvents with 10 ms sleeps, about 200 ms, give posted messages
				// time to arrive and be handled.
				for (int i = 0; i < 20; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
			}

			public T Get<T>(string strField)
			{
				return (T)typeof(MainForm).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
			}

			public object Call(string strMethod, params object[] args)
			{
				// The first non-public instance method with this name and parameter count is
				// taken; argument types play no part in the choice.
				return typeof(MainForm).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
					.First(m => m.Name == strMethod && m.GetParameters().Length == args.Length).Invoke(Form, args);
			}

			public object Call(string strField, string strMethod, params object[] args)
			{
				object obj = typeof(MainForm).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
				// Here the method is matched by the arguments' runtime types among the field
				// object's public methods, as PC_View_Init(string) is.
				return obj.GetType().GetMethod(strMethod, args.Select(a => a.GetType()).ToArray()).Invoke(obj, args);
			}

			// Closes the next message box and gives back the text of its controls (null when none came)
			public string CloseNextMessageBox(Action action)
			{
				string strText = null;
				// The timer ticks on the UI thread while the message box's own modal loop runs
				// inside action, which lets it find the box and close it with OK.
				Timer timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					// Mono's message box keeps its text in msgbox_text
					FieldInfo text = typeof(MessageBox).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && text.DeclaringType.IsInstanceOfType(f));
					if (box != null)
					{
						timer.Stop();
						strText = (string)text.GetValue(box);
						box.DialogResult = DialogResult.OK;
					}
				};
				timer.Start();
				action();
				// Stopping here as well covers the case where no box came, so the timer can't
				// close a box that a later step opens.
				timer.Stop();
				return strText;
			}

			public void Dispose()
			{
				Form.Close();
				Form.Dispose();
				Detach();
			}
		}

		private readonly Window w;

		public MainFormTransferTests(Window window)
		{
			w = window;
		}

		/// <summary>
		/// An nIndex of -1 leaves every recording unselected, which the delete test needs.
		/// </summary>
		private void SelectRecording(int nFolder, int nIndex)
		{
			ListView listView3 = w.Get<ListView>("listView3");
			listView3.Items[nFolder].Selected = true;
			w.Pump();
			w.Call("DeviceFileList_Enter", w.Form, EventArgs.Empty);
			ListView listView1 = w.Get<ListView>("listView1");
			foreach (ListViewItem item in listView1.Items)
			{
				item.Selected = false;
			}
			if (nIndex >= 0)
			{
				listView1.Items[nIndex].Selected = true;
				listView1.Items[nIndex].Focused = true;
			}
			w.Call("SelectDeviceFileListItem");
		}

		[Fact]
		public void RecorderFoldersAreListed()
		{
			ListView listView3 = w.Get<ListView>("listView3");

			Assert.Equal(new[] { "Folder1", "Folder2" }, listView3.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
		}

		[Fact]
		public void PCFolderListsItsFiles()
		{
			ListView listView2 = w.Get<ListView>("listView2");

			Assert.Contains("voice.wav", listView2.Items.Cast<ListViewItem>().Select(i => i.Text));
		}

		[Fact]
		public void SaveToPCCopiesTheRecording()
		{
			SelectRecording(0, 1);
			w.Get<Button>("button1").PerformClick();

			Assert.Contains("two", Directory.GetFiles(Path.Combine(w.Root, "pc")).Select(File.ReadAllText));
		}

		// The recordings list's own menu key, with nothing right-clicked before
		[Fact]
		public void CtrlSInTheRecordingListSavesTheRecording()
		{
			SelectRecording(0, 0);
			string[] strBefore = Directory.GetFiles(Path.Combine(w.Root, "pc"));
			ListView listView1 = w.Get<ListView>("listView1");
			// A key-down as the message loop hands it to the list (the Ctrl state rides in the key code)
			Message msg = Message.Create(listView1.Handle, 0x100, (IntPtr)(int)(Keys.Control | Keys.S), IntPtr.Zero);
			listView1.PreProcessControlMessage(ref msg);

			// Except finds the files that the key press added, and Single fails unless exactly one
			// new file appeared.
			Assert.Equal("one", File.ReadAllText(Directory.GetFiles(Path.Combine(w.Root, "pc")).Except(strBefore).Single()));
		}

		[Fact]
		public void DeleteWithNothingSelectedKeepsTheRecordings()
		{
			SelectRecording(0, -1);
			w.Form.DeleteFolderAndFile();

			Assert.Equal(2, Directory.GetFiles(Path.Combine(w.Root, "rec", "Folder1")).Length);
		}

		[Fact]
		public void SaveAllIntoAnExistingFolderIsRefused()
		{
			// With pc/rec made beforehand, ExecSaveAll meets an existing folder; the test expects
			// a message box and that folder left empty.
			Directory.CreateDirectory(Path.Combine(w.Root, "pc", "rec"));
			string strText = w.CloseNextMessageBox(() => w.Call("ExecSaveAll"));

			Assert.NotNull(strText);
			Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(w.Root, "pc", "rec")));
		}
	}
}
