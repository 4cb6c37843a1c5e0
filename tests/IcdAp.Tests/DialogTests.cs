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
			return (T)f.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		}

		// 16-bit mono PCM at 8 kHz whose samples are the given values
		private string MakeWav(string strName, params short[] samples)
		{
			string strPath = Path.Combine(m_strDir, strName);
			using (BinaryWriter w = new BinaryWriter(File.Create(strPath)))
			{
				w.Write("RIFF".ToCharArray()); w.Write(36 + samples.Length * 2); w.Write("WAVEfmt ".ToCharArray());
				w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
				w.Write("data".ToCharArray()); w.Write(samples.Length * 2);
				foreach (short s in samples) w.Write(s);
			}
			return strPath;
		}

		private ChangeFilenameForm ShowRename(string strName)
		{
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
		public void RenameRenamesThePCFile()
		{
			using (ChangeFilenameForm f = ShowRename("b.wav"))
			{
				Assert.Equal(DialogResult.OK, f.DialogResult);
				Assert.Equal("b.wav", f.getFileName());
				Assert.True(File.Exists(Path.Combine(m_strDir, "b.wav")));
				Assert.False(File.Exists(Path.Combine(m_strDir, "a.wav")));
				Assert.Equal((int)UNDO_TYPE.RENAME_FILE, f.GetUndoObject().GetUndoType());
			}
		}

		[Fact]
		public void RenameRefusesAnEmptyName()
		{
			using (ChangeFilenameForm f = ShowRename(""))
			{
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
				f.SetListViewItem(new ListViewItem(new string[] { Path.GetFileName(strPath), "", "", "", "00:00:01" }));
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
			Int32[] nOld = regData.GetSimplePlayerLocation();
			using (Form6 f6 = new Form6())
			using (SimplePlayerForm f = new SimplePlayerForm(f6))
			{
				f.Show();
				f.SetPlayInfo("a.wav", 61000, 120000);
				Assert.Equal("00:01:01", Ctl<Label>(f, "lblTime").Text);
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
		public void OptionOKWritesTheSettingToTheRegistry()
		{
			IcdApRegistryData regData = IcdApRegistryData.getInstance();
			int nOld = regData.GetSrhSkip();
			using (Form owner = new Form())
			using (MainOptionForm f = ShowOption(owner))
			{
				Ctl<ComboBox>(f, "cmbSrhSkip").SelectedItem = nOld == 5 ? "20" : "5";
				Ctl<Button>(f, "btnOK").PerformClick();
				Assert.Equal(DialogResult.OK, f.DialogResult);
				IcdApRegistryData fresh = (IcdApRegistryData)Activator.CreateInstance(typeof(IcdApRegistryData), true);
				Assert.Equal(nOld == 5 ? 20 : 5, fresh.GetSrhSkip());
			}
			regData.SetSrhSkip(nOld);
			regData.SetRegistryMainOptionFormData();
		}

		[Fact]
		public void OptionRefusesOneHotKeyForTwoActions()
		{
			using (Form owner = new Form())
			using (MainOptionForm f = ShowOption(owner))
			{
				System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
				MethodInfo validating = typeof(MainOptionForm).GetMethod("hotKey_Validating", BindingFlags.NonPublic | BindingFlags.Instance);
				validating.Invoke(f, new object[] { null, e });
				Assert.False(e.Cancel);
				Ctl<ComboBox>(f, "cmbStopMod").SelectedIndex = Ctl<ComboBox>(f, "cmbPlayMod").SelectedIndex;
				Ctl<ComboBox>(f, "cmbStopKey").SelectedIndex = Ctl<ComboBox>(f, "cmbPlayKey").SelectedIndex;
				validating.Invoke(f, new object[] { null, e });
				Assert.True(e.Cancel);
			}
		}
	}
}
