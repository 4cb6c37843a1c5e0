using System;
using System.IO;
using Xunit;

namespace IcdAp.Tests
{
	// The helper classes the main window's jobs run through.
	public class HelperTests
	{
		private static IcdApRegistryData Reload()
		{
			return (IcdApRegistryData)Activator.CreateInstance(typeof(IcdApRegistryData), true);
		}

		[Fact]
		public void PlayTabSettingsComeBackFromTheRegistry()
		{
			IcdApRegistryData data = IcdApRegistryData.getInstance();
			int nOld = data.GetSrhSkip();
			bool bOld = data.GetContinue();
			try
			{
				data.SetSrhSkip(nOld + 7);
				data.SetContinue(!bOld);
				data.SetRegistryMainOptionFormData();
				IcdApRegistryData fresh = Reload();
				Assert.Equal(nOld + 7, fresh.GetSrhSkip());
				Assert.Equal(!bOld, fresh.GetContinue());
			}
			finally
			{
				data.SetSrhSkip(nOld);
				data.SetContinue(bOld);
				data.SetRegistryMainOptionFormData();
			}
		}

		[Fact]
		public void StoredCommandOrderOutOfRangeGivesTheDefault()
		{
			IcdApRegistryData data = IcdApRegistryData.getInstance();
			int[] nOld = data.GetCmdOrder();
			try
			{
				data.SetCmdOrder(new int[] { 2, 12 });
				data.SetRegistryMainOptionFormData();
				Assert.Equal(new int[] { 2, 3, 4, 0, 5, 6, 7, 8, 9, 10, 11 }, Reload().GetCmdOrder());
			}
			finally
			{
				data.SetCmdOrder(nOld);
				data.SetRegistryMainOptionFormData();
			}
		}

		[Fact]
		public void UndoOfARenameRestoresTheName()
		{
			string strDir = Path.Combine(Path.GetTempPath(), "IcdApUndo" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strDir);
			string strOld = Path.Combine(strDir, "a.wav"), strNew = Path.Combine(strDir, "b.wav");
			File.WriteAllText(strOld, "x");
			File.Move(strOld, strNew);
			Undo undo = new Undo(UNDO_TYPE.RENAME_FILE, strNew);
			undo.AddRestore(strNew, strOld);

			Assert.Equal(0, undo.Execute());
			Assert.True(File.Exists(strOld));
			Assert.False(File.Exists(strNew));
			// a second run finds nothing to move back
			Assert.NotEqual(0, undo.Execute());
			Directory.Delete(strDir, true);
		}
	}
}
