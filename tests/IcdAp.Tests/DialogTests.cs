using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's WinForms (one X driver per process, fontconfig underneath) is not safe to use from several
// threads at once; test classes that open windows crashed when run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IcdAp.Tests
{
	// The dialogs driven as the main window drives them: input set, the dialog shown, its button
	// pressed, the result read back from the file system.
	public class DialogTests : IDisposable
	{
		private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "IcdApDialogTests" + Guid.NewGuid().ToString("N"));

		public DialogTests()
		{
			Directory.CreateDirectory(m_strDir);
		}

		public void Dispose()
		{
			Directory.Delete(m_strDir, true);
		}

		private static T Ctl<T>(Form f, string strName)
		{
			// Controls are read from private fields by name. Renaming a designer field makes
			// GetField return null, and this throws.
			return (T)f.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		}

		// 16-bit mono PCM at 8 kHz whose samples are the given values
		private string MakeWav(string strName, params short[] samples)
		{
			byte[] data = new byte[samples.Length * 2];
			Buffer.BlockCopy(samples, 0, data, 0, data.Length);
			return TestWave.Write(Path.Combine(m_strDir, strName), 8000, 1, 16, data);
		}

		private static short[] Samples(string strPath)
		{
			byte[] b = File.ReadAllBytes(strPath);
			// This skips a 44-byte header, which assumes TestWave writes no chunks beyond fmt and
			// data.
			short[] s = new short[(b.Length - 44) / 2];
			Buffer.BlockCopy(b, 44, s, 0, s.Length * 2);
			return s;
		}

		private ChangeFilenameForm ShowRename(string strName)
		{
			// The source file exists so the test can show that it survives the refused rename.
			File.WriteAllText(Path.Combine(m_strDir, "a.wav"), "x");
			ChangeFilenameForm f = new ChangeFilenameForm();
			f.SetViewType(1);
			f.setSelectedFilePath(m_strDir);
			f.setSelectedFileName("a.wav");
			f.SetMaxFileNameLength(247);
			f.Show();
			Ctl<TextBox>(f, "txt_filename").Text = strName;
			Ctl<Button>(f, "btn_OK").PerformClick();
			return f;
		}

		[Fact]
		public void RenameRefusesAnEmptyName()
		{
			using (ChangeFilenameForm f = ShowRename(""))
			{
				// DialogResult stays None, so the dialog stays open and nothing is renamed.
				Assert.Equal(DialogResult.None, f.DialogResult);
				Assert.True(File.Exists(Path.Combine(m_strDir, "a.wav")));
			}
		}

		private CombineForm ShowCombine(params string[] strPaths)
		{
			CombineForm f = new CombineForm();
			f.SetViewType(1);
			f.SetFileNames(strPaths);
			foreach (string strPath in strPaths)
			{
				// The item has five columns, one per list column the dialog shows.
				f.SetListViewItem(new ListViewItem(new string[] { Path.GetFileName(strPath), "", "", "", "" }));
			}
			f.Show();
			return f;
		}

		[Fact]
		public void CombineNeedsTwoFiles()
		{
			using (CombineForm f = ShowCombine(MakeWav("a.wav", 1)))
			{
				Ctl<Button>(f, "btnCombine").PerformClick();
				Assert.Equal(DialogResult.None, f.DialogResult);
				// a_c.wav is the name a combine would give its output.
				Assert.False(File.Exists(Path.Combine(m_strDir, "a_c.wav")));
			}
		}

		[Fact]
		public void SelectIcdGivesTheChosenRecorderAfterOneIsDetached()
		{
			IadMan.IcdApDeviceManager pIadMan = new IadMan.IcdApDeviceManager();
			pIadMan.m_PluginManagerList.Add(new PluginManageInfo("R1"));
			pIadMan.m_PluginManagerList.Add(new PluginManageInfo("R2"));
			using (SelectIcdForm f = new SelectIcdForm())
			{
				f.SetIcdApDeviceInfo(pIadMan);
				f.Show();
				ListBox lstDevice = Ctl<ListBox>(f, "lstDevice");
				Assert.Equal(2, lstDevice.Items.Count);
				// Removing entry 0 moves R2 to position 0. The 0 asserted below is a position in
				// the shortened list, not the recorder's first number.
				f.RemoveDeviceByNo(0);
				Assert.Equal(new object[] { "R2" }, new System.Collections.ArrayList(lstDevice.Items).ToArray());
				lstDevice.SelectedIndex = 0;
				Ctl<Button>(f, "btnOK").PerformClick();
				Assert.Equal(DialogResult.OK, f.DialogResult);
				Assert.Equal(0, f.GetSelectDeviceNo());
			}
		}

		[Fact]
		public void SimplePlayerShowsThePositionAndKeepsItsPlaceOnClose()
		{
			IcdApRegistryData regData = IcdApRegistryData.getInstance();
			// Closing writes to the shared registry data, so the old location is saved here and
			// put back afterwards.
			Int32[] nOld = regData.GetSimplePlayerLocation();
			using (Form6 f6 = new Form6())
			using (SimplePlayerForm f = new SimplePlayerForm(f6))
			{
				f.Show();
				// 61000 of 120000 ms is about 51 %, so the handle centre must fall between 40 %
				// and 60 % of the bar.
				f.SetPlayInfo("a.wav", 61000, 120000);
				Assert.Equal("00:01:01", Ctl<Label>(f, "lblTime").Text);
				// about half played: the handle stands near the middle of the bar
				SliderForm slider = Ctl<SliderForm>(f, "m_SliderForm");
				Panel seek = Ctl<Panel>(slider, "m_SeekPanel");
				int nBarWidth = Ctl<Panel>(slider, "m_SliderPanel").Width;
				Assert.InRange(seek.Left + seek.Width / 2, nBarWidth * 2 / 5, nBarWidth * 3 / 5);
				Assert.Same(f6, f.GetPictureWindow());
				f.Location = new System.Drawing.Point(40, 30);
				f.Close();
				Assert.Equal(new Int32[] { 40, 30 }, regData.GetSimplePlayerLocation());
			}
			regData.SetSimplePlayerLocation(nOld);
		}

		private unsafe MainOptionForm ShowOption(Form owner)
		{
			MainOptionForm f = new MainOptionForm((HWND__*)owner.Handle.ToPointer());
			f.Show();
			return f;
		}

		[Fact]
		public void OptionRefusesOneHotKeyForTwoActions()
		{
			using (Form owner = new Form())
			using (MainOptionForm f = ShowOption(owner))
			{
				System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
				MethodInfo validating = typeof(MainOptionForm).GetMethod("hotKey_Validating", BindingFlags.NonPublic | BindingFlags.Instance);
				// The handler is called by reflection with a null sender. With default settings it
				// must not cancel.
				validating.Invoke(f, new object[] { null, e });
				Assert.False(e.Cancel);
				// Stop gets Play's modifier and key, so one hotkey is bound to two actions.
				Ctl<ComboBox>(f, "cmbStopMod").SelectedIndex = Ctl<ComboBox>(f, "cmbPlayMod").SelectedIndex;
				Ctl<ComboBox>(f, "cmbStopKey").SelectedIndex = Ctl<ComboBox>(f, "cmbPlayKey").SelectedIndex;
				validating.Invoke(f, new object[] { null, e });
				Assert.True(e.Cancel);
			}
		}

		// The recorder stand-in on a folder of the test with the folders F0, F1, F2
		private IadMan.IcdApDeviceManager Recorder()
		{
			string strRec = Path.Combine(m_strDir, "rec");
			foreach (string strFolder in new string[] { "F0", "F1", "F2" })
				Directory.CreateDirectory(Path.Combine(strRec, strFolder));
			string strOld = Environment.GetEnvironmentVariable("ICDAP_RECORDER_DIR");
			// The manager reads the folder during CreateIcdApDevice. The old value is put back
			// right after so other tests see it unchanged.
			Environment.SetEnvironmentVariable("ICDAP_RECORDER_DIR", strRec);
			IadMan.IcdApDeviceManager pIadMan = new IadMan.IcdApDeviceManager();
			pIadMan.CreateIcdApDevice();
			Environment.SetEnvironmentVariable("ICDAP_RECORDER_DIR", strOld);
			return pIadMan;
		}

		[Fact]
		public unsafe void FolderIconIsWrittenToTheRecorderFolder()
		{
			IadMan.IcdApDeviceManager pIadMan = Recorder();
			ushort wIconId = 0, wNewId = 0;
			string strTitle = null;
			using (ChangeFolderIconForm f = new ChangeFolderIconForm(pIadMan, 1))
			{
				f.Show();
				Ctl<ListView>(f, "m_lstIcon").Items[5].Selected = true;
				Ctl<Button>(f, "m_btnOK").PerformClick();
				Assert.Equal(DialogResult.OK, f.DialogResult);
				// List index 5 is mapped to a folder icon ID, because the recorder stores IDs
				// rather than list positions.
				ConvertTool.ConvListIndexToFolderIconId(5, &wNewId);
				pIadMan.GetFolderInfo(1, ref wIconId, ref strTitle);
				Assert.Equal(wNewId, wIconId);
				ushort wChanged = 0;
				f.GetChangedFolderIconId(&wChanged);
				Assert.Equal(wNewId, wChanged);
			}
		}

		[Fact]
		public void MoveFolderOffersAllButTheSourceFolders()
		{
			using (MoveFolderForm f = new MoveFolderForm())
			{
				// With folder 0 excluded, only F1 and F2 are offered. Combo index 1 must come back
				// as folder number 2, not as 1.
				f.SetExcludeFolderNo(0);
				f.SetIcdApDeviceInfo(Recorder());
				f.InitializeControl();
				f.Show();
				ComboBox cmbFolder = Ctl<ComboBox>(f, "cmbFolder");
				Assert.Equal(new object[] { "F1", "F2" }, new System.Collections.ArrayList(cmbFolder.Items).ToArray());
				cmbFolder.SelectedIndex = 1;
				Ctl<Button>(f, "btnOK").PerformClick();
				Assert.Equal(2, f.GetSelectFolder());
			}
		}

		[Fact]
		public void RecorderSettingsAreShownAndWrittenBack()
		{
			IadMan.IcdApDeviceManager pIadMan = Recorder();
			string strValue = null;
			// RecMode "2" must show as rdoSp. Choosing rdoLp then writes "3".
			pIadMan.SetDeviceSetting("RecMode", "2");
			pIadMan.SetDeviceSetting("UserName", "abc");
			using (SetupIcdForm f = new SetupIcdForm())
			{
				f.SetIcdApDeviceInfo(pIadMan);
				f.Show();
				Assert.True(Ctl<RadioButton>(f, "rdoSp").Checked);
				Assert.Equal("abc", Ctl<TextBox>(f, "txtUser").Text);
				Ctl<RadioButton>(f, "rdoLp").Checked = true;
				Ctl<Button>(f, "btnOk").PerformClick();
				Assert.Equal(DialogResult.OK, f.DialogResult);
				pIadMan.GetDeviceSetting("RecMode", ref strValue);
				Assert.Equal("3", strValue);
			}
		}
	}
}
