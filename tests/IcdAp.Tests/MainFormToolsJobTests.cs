/*
 * Drives the main window's menus, option dialog and toolbar through the shared test window `w`,
 * then checks the effects on disk, in the registry, in the toolbar or in the logs that helper
 * programs write. `ClickModal` starts a timer before clicking a menu item, so the timer catches
 * the modal dialog while the click is still blocked inside it. `NextStart` re-reads the saved
 * settings so each assert sees what was persisted. Tests that change options restore the defaults
 * in `finally`, because every test in the "MainForm" collection shares one window and one
 * temporary root.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// Options, toolbar, layout, mail, voice recognition, help, version and the CD tool, through the
	// main window's own menu (the transfer tests' window, with the recorder stand-in on a temporary folder).
	[Collection("MainForm")]
	public class MainFormToolsJobTests
	{
		/// <summary>
		/// The shared window, injected by the collection, holding the form, its root folder and its
		/// reflection helpers.
		/// </summary>
		private readonly MainFormTransferTests.Window w;

		public MainFormToolsJobTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		// The settings as the next start reads them from the registry
		private static IcdApRegistryData NextStart()
		{
			// A fresh instance from the non-public constructor, not `w.Form.icdRegData`, so
			// asserts compare the written settings rather than the in-memory copy.
			return (IcdApRegistryData)Activator.CreateInstance(typeof(IcdApRegistryData), true);
		}

		private void Click(string strMenuItem)
		{
			// `Pump` lets queued messages from the click run before the caller checks anything.
			w.Get<MenuItem>(strMenuItem).PerformClick();
			w.Pump();
		}

		private void SelectRecording(int nIndex)
		{
			// The device list's first entry must be selected and entered before `listView1` holds
			// recordings.
			w.Get<ListView>("listView3").Items[0].Selected = true;
			w.Pump();
			w.Call("DeviceFileList_Enter", w.Form, EventArgs.Empty);
			ListView listView1 = w.Get<ListView>("listView1");
			// Clears every other selection so exactly `nIndex` stays selected; `nIndex` must lie
			// inside `listView1.Items`.
			foreach (ListViewItem item in listView1.Items)
			{
				item.Selected = (item.Index == nIndex);
			}
			listView1.Items[nIndex].Focused = true;
			w.Call("SelectDeviceFileListItem");
		}

		// A log file of a stand-in, named by its environment variable; empty when nothing was logged
		private string Log(string strVariable, Action action)
		{
			string strLog = Path.Combine(w.Root, strVariable + ".log");
			// Deleting first keeps a log from an earlier run from passing as this one's.
			File.Delete(strLog);
			// Set on this process, so the launched program inherits the path when it starts.
			Environment.SetEnvironmentVariable(strVariable, strLog);
			action();
			// Waits up to 50 pumps for the file, then pumps once more so it is fully written.
			for (int i = 0; i < 50 && !File.Exists(strLog); i++)
			{
				w.Pump();
			}
			w.Pump();
			return File.Exists(strLog) ? File.ReadAllText(strLog) : string.Empty;
		}

		// Clicks the menu item and hands the modal window it opens to onShown
		private void ClickModal(string strMenuItem, Action<Form> onShown)
		{
			// Ticks every 200 ms inside the dialog's own message loop, because `Click` does not
			// return until the dialog closes.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != w.Form && f.Modal && f.Visible);
				if (box != null)
				{
					timer.Stop();
					onShown(box);
				}
			};
			timer.Start();
			Click(strMenuItem);
			// Stops the timer in case no modal window ever appeared.
			timer.Stop();
		}

		[Fact]
		public void OptionsOKWritesTheSettingsForTheNextStart()
		{
			bool bContinue = w.Form.icdRegData.GetContinue();
			ClickModal("m_miTool_Option", dialog =>
			{
				CheckBox chkContinue = (CheckBox)dialog.Controls.Find("chkContinue", true)[0];
				chkContinue.Checked = !chkContinue.Checked;
				((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
			});

			// The flag must be saved inverted, which proves OK wrote it.
			Assert.Equal(!bContinue, NextStart().GetContinue());
		}

		private static void Press(Form dialog, string strButton)
		{
			((Button)dialog.Controls.Find(strButton, true)[0]).PerformClick();
		}

		[Fact]
		public void SaveToPCNamesTheFileFromTheTickedParts()
		{
			// Only the folder title is ticked, so the expected name below has the folder title and
			// the index, with no model, date or time parts.
			ClickModal("m_miTool_Option", dialog =>
			{
				foreach (string strCheck in new[] { "chkModel", "chkFolderNo", "chkFolderTitle", "chkUsername", "chkTitle", "chkRecMode", "chkRecDate", "chkRecTime", "chkWav" })
				{
					((CheckBox)dialog.Controls.Find(strCheck, true)[0]).Checked = (strCheck == "chkFolderTitle");
				}
				Press(dialog, "btnOK");
			});
			try
			{
				SelectRecording(1);
				w.Get<Button>("button1").PerformClick();

				Assert.Equal("two", File.ReadAllText(Path.Combine(w.Root, "pc", "_Folder1_002.wav")));
			}
			finally
			{
				// Restores the default naming, since the next tests share this window.
				ClickModal("m_miTool_Option", dialog => { Press(dialog, "btnDefaultPcSave"); Press(dialog, "btnOK"); });
			}
		}

		[Fact]
		public void SaveAsWavOfARecordingTheLibraryRefusesSavesNothingAndSaysSo()
		{
			string strCodec = Path.Combine(w.Root, "rec", "Folder1", "msg3.dvf");
			// Text in the recording's file gives the WAVE conversion something it cannot read.
			File.WriteAllText(strCodec, "not a WAVE file");
			// Counted before saving, so the assert shows that no file was added.
			int nPCFiles = Directory.GetFiles(Path.Combine(w.Root, "pc")).Length;
			ClickModal("m_miTool_Option", dialog =>
			{
				((CheckBox)dialog.Controls.Find("chkWav", true)[0]).Checked = true;
				Press(dialog, "btnOK");
			});
			try
			{
				SelectRecording(2);
				// `CloseNextMessageBox` returns the box's text; null would mean no message was
				// shown.
				string strText = w.CloseNextMessageBox(() => w.Get<Button>("button1").PerformClick());

				Assert.NotNull(strText);
				Assert.Equal(nPCFiles, Directory.GetFiles(Path.Combine(w.Root, "pc")).Length);
			}
			finally
			{
				File.Delete(strCodec);
				ClickModal("m_miTool_Option", dialog => { Press(dialog, "btnDefaultPcSave"); Press(dialog, "btnOK"); });
			}
		}

		[Fact]
		public void ToolbarFollowsTheCommandOrderChosenInOptions()
		{
			ClickModal("m_miTool_Option", dialog =>
			{
				// The command order list is on the "view" tab page.
				TabControl tabOption = (TabControl)dialog.Controls.Find("tabOption", true)[0];
				tabOption.SelectedTab = tabOption.TabPages["view"];
				ListBox lstbCurrentCmd = (ListBox)dialog.Controls.Find("lstbCurrentCmd", true)[0];
				lstbCurrentCmd.SelectedIndex = 1;
				Press(dialog, "btnUp");
				lstbCurrentCmd.SelectedIndex = 4;
				Press(dialog, "btnDel");
				Press(dialog, "btnOK");
			});
			try
			{
				ToolBar toolBar = w.Get<ToolBar>("m_toolBarMain");
				// Separators are shown as "-"; other buttons are identified by their `Tag`.
				Assert.Equal(new[] { "1", "3", "2", "4", "-", "6", "7", "8", "9", "10", "11" },
					toolBar.Buttons.Cast<ToolBarButton>().Select(b => b.Style == ToolBarButtonStyle.Separator ? "-" : (string)b.Tag));
				// The saved order is compared with its own expected array, which differs from the
				// toolbar list above.
				Assert.Equal(new[] { 3, 2, 4, 0, 6, 7, 8, 9, 10, 11 }, NextStart().GetCmdOrder());
			}
			finally
			{
				// Restores the default command order for the other tests.
				ClickModal("m_miTool_Option", dialog => { Press(dialog, "btnDefaultView"); Press(dialog, "btnOK"); });
			}

			// A row pressed near its edge starts its drag on the first move; dropped on another row,
			// it moves there. The drop comes while DoDragDrop runs, then the button is released.
			ClickModal("m_miTool_Option", dialog =>
			{
				TabControl tabOption = (TabControl)dialog.Controls.Find("tabOption", true)[0];
				tabOption.SelectedTab = tabOption.TabPages["view"];
				ListBox lstbCurrentCmd = (ListBox)dialog.Controls.Find("lstbCurrentCmd", true)[0];
				// With the list scrolled to the top, row rectangles start at y 0, so y `Height * 3
				// + 5` lies in the fourth row.
				lstbCurrentCmd.TopIndex = 0;
				object first = lstbCurrentCmd.Items[0];
				System.Drawing.Rectangle rtRow = lstbCurrentCmd.GetItemRectangle(0);
				Timer drop = new Timer { Interval = 100 };
				// This timer fires inside `DoDragDrop`'s loop, which the move below starts, and
				// hands the handler the first item as the dragged data.
				drop.Tick += (s, e) =>
				{
					drop.Stop();
					System.Drawing.Point pt = lstbCurrentCmd.PointToScreen(new System.Drawing.Point(5, rtRow.Height * 3 + 5));
					CallOn(dialog, "lstbCurrentCmd_DragDrop", lstbCurrentCmd, new DragEventArgs(new DataObject(DataFormats.Serializable, first), 0, pt.X, pt.Y, DragDropEffects.All, DragDropEffects.Move));
					// Without the release, `DoDragDrop` would keep waiting and the dialog would
					// not return.
					ReleaseLeftButton(lstbCurrentCmd);
				};
				drop.Start();
				// Pressed on the last pixel row of row 0, near its lower edge.
				CallOn(dialog, "lstbCurrentCmd_MouseDown", lstbCurrentCmd, new MouseEventArgs(MouseButtons.Left, 1, 5, rtRow.Bottom - 1, 0));
				CallOn(dialog, "lstbCurrentCmd_MouseMove", lstbCurrentCmd, new MouseEventArgs(MouseButtons.Left, 0, 5, rtRow.Bottom + 20, 0));

				Assert.Same(first, lstbCurrentCmd.Items[2]);
				// Cancel throws the reordering away, so the saved order stays the default.
				Press(dialog, "btnCancel");
			});
		}

		/// <summary>
		/// Raw Xlib calls, so this only runs where an X display is available.
		/// </summary>
		[DllImport("libX11")]
		private static extern IntPtr XOpenDisplay(IntPtr pName);
		[DllImport("libX11")]
		private static extern int XSendEvent(IntPtr pDisplay, IntPtr hWindow, bool bPropagate, IntPtr nEventMask, long[] xevent);
		[DllImport("libX11")]
		private static extern int XCloseDisplay(IntPtr pDisplay);

		// Sends the control's window the release of the left button, which ends a drag
		private static void ReleaseLeftButton(Control control)
		{
			// 24 longs make the 192-byte XEvent on a 64-bit system.
			long[] xevent = new long[24];
			xevent[0] = 5;									// ButtonRelease
			xevent[4] = control.Handle.ToInt64();			// window
			xevent[10] = (1L << 32) | 0x100;				// button 1, Button1Mask held
			xevent[11] = 1;									// same_screen
			// A null name opens the display given by `DISPLAY`.
			IntPtr pDisplay = XOpenDisplay(IntPtr.Zero);
			XSendEvent(pDisplay, control.Handle, false, IntPtr.Zero, xevent);
			XCloseDisplay(pDisplay);
		}

		private static void CallOn(Form dialog, string strMethod, params object[] args)
		{
			// Private handler called by name; a wrong name makes `GetMethod` return null and
			// `Invoke` throw.
			dialog.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, args);
		}

		[Fact]
		public void ToolbarSizeChangesAndTheSameSizeAgainHidesIt()
		{
			ToolBar toolBar = w.Get<ToolBar>("m_toolBarMain");

			Click("m_miView_SmallIcon");
			Assert.True(toolBar.Visible);
			// 16 and 24 are the image widths of the small and large icon sets.
			Assert.Equal(16, toolBar.ImageList.ImageSize.Width);
			Click("m_miView_LargeIcon");
			Assert.Equal(24, toolBar.ImageList.ImageSize.Width);
			// Choosing the size already shown hides the toolbar.
			Click("m_miView_LargeIcon");

			Assert.False(toolBar.Visible);
			Assert.Equal((int)TOOLBAR_TYPE.NOTHING, w.Form.ToolBarState);
			// Runs only if every assert above passed.
			Click("m_miView_LargeIcon");
		}

		[Fact]
		public void ColumnWidthIsKeptForTheNextStart()
		{
			ListView listView1 = w.Get<ListView>("listView1");
			listView1.Columns[0].Width = 123;

			// Calls the closing handler directly, so the settings are saved without closing the
			// shared window.
			w.Call("MainForm_Closed", w.Form, EventArgs.Empty);
			// The directory watch on the pc folder is started again here, so the tests that follow
			// keep using the same window.
			w.Get<IafMan.IcdApFileManager>("m_pIafManager").StartDirWatch(Path.Combine(w.Root, "pc"));

			// The saved width array holds `listView1`'s first column at index 2.
			Assert.Equal(123, NextStart().GetListColumnsWidth()[2]);
		}

		[Fact]
		public void MailAttachesTheSelectedRecording()
		{
			string strOutbox = Path.Combine(w.Root, "outbox");
			// Mail is written to this folder; `Single` needs it to hold exactly one message folder
			// afterwards.
			Environment.SetEnvironmentVariable("ICDAP_MAIL_OUTBOX", strOutbox);
			SelectRecording(0);

			Click("m_miFile_Mail");

			string strMail = Directory.GetDirectories(strOutbox).Single();
			Assert.Equal("one", File.ReadAllText(Path.Combine(strMail, "msg1.wav")));
		}

		[Fact]
		public void FileMenuOffersMailForOneRecordingOnly()
		{
			// `OnPopup` is protected, so reflection raises the menu's Popup handling without
			// opening the menu.
			MethodInfo onPopup = typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance);
			SelectRecording(0);
			// A second selection is added after `SelectRecording`'s single one.
			w.Get<ListView>("listView1").Items[1].Selected = true;
			onPopup.Invoke(w.Get<MenuItem>("m_miFile"), new object[] { EventArgs.Empty });
			Assert.False(w.Get<MenuItem>("m_miFile_Mail").Enabled);

			SelectRecording(0);
			onPopup.Invoke(w.Get<MenuItem>("m_miFile"), new object[] { EventArgs.Empty });
			Assert.True(w.Get<MenuItem>("m_miFile_Mail").Enabled);
		}

		[Fact]
		public void VoiceRecognitionGetsTheSelectedRecordings()
		{
			// The voice-recognition stand-in, registered as its --register does
			string strProgram = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries until the helper is found; if it is never found,
			// `GetDirectoryName` eventually returns null and `Path.Combine` throws.
			while (!File.Exists(Path.Combine(strProgram, "stubs", "voicerecog", "voicerecog")))
			{
				// Trimming '/' keeps `GetDirectoryName` from just removing a trailing separator.
				strProgram = Path.GetDirectoryName(strProgram.TrimEnd('/'));
			}
			strProgram = Path.Combine(strProgram, "stubs", "voicerecog", "voicerecog");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\VoiceRecognition", "AppPath", strProgram);
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\VoiceRecognition", "Version", "7.2");
			SelectRecording(1);

			string strLog = Log("ICDAP_VOICE_RECOG_LOG", () => Click("m_miFile_VoiceRecognition"));

			// The log must name the file path of the recording at index 1.
			Assert.Contains(Path.Combine(w.Root, "rec", "Folder1", "msg2.wav"), strLog);
		}

		[Fact]
		public void HelpTopicsAndF1OpenTheHelp()
		{
			Assert.Contains("IcdAp.chm\t15\t1", Log("ICDAP_HELP_LOG", () => Click("m_miHelp_HelpTopics")));

			ListView listView3 = w.Get<ListView>("listView3");
			// A message posted to `listView3`'s window has to reach the help through the form's
			// key handling, not through the menu.
			string strLog = Log("ICDAP_HELP_LOG", () => Win32Bridge.Post(listView3.Handle, 0x0100, (IntPtr)0x70, IntPtr.Zero));
			Assert.Contains("IcdAp.chm\t15\t1", strLog);
		}

		[Fact]
		public void VersionShowsTheProgramVersion()
		{
			string strText = null;
			ClickModal("m_miHelp_Version", box =>
			{
				// Mono's message box draws its text itself
				strText = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
				// Setting `DialogResult` closes the modal box and lets the click return.
				box.DialogResult = DialogResult.OK;
			});

			Assert.Contains(typeof(MainForm).Assembly.GetName().Version.ToString(), strText);
		}

		[Fact]
		public void CDRecordingToolIsStarted()
		{
			// The build puts the tool beside the program; here the program's folder is the runner's
			string strTool = Path.Combine(Application.StartupPath, "cdrec");
			// Copied only once, because `File.Copy` without overwrite would throw on later runs.
			if (!File.Exists(strTool))
			{
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cdrec"), strTool);
			}
			string strLog = Log("ICDAP_CD_REC_LOG", () => Click("m_miTool_CDRecTool"));

			// Any log text shows the tool was started.
			Assert.NotEmpty(strLog);
		}
	}
}
