using Microsoft.Win32;
using Xunit;

namespace IcdAp.Tests
{
	// IcdApRegistry writing and reading back its values under Mono's registry.
	public class RegistryTests
	{
		private static IcdApRegistry Open()
		{
			IcdApRegistry reg = new IcdApRegistry();
			reg.ChangeBaseKey(Registry.CurrentUser);
			reg.ChangeBaseSubKey("Software\\IcdApTests\\");
			return reg;
		}

		[Fact]
		public void ValuesRoundTrip()
		{
			IcdApRegistry reg = Open();
			Assert.Equal(0, reg.SetValueDataDword("Window", "Left", 42));
			Assert.Equal(0, reg.SetValueDataSz("Window", "Title", "abc"));
			Assert.Equal(0, reg.SetValueDataBinary("Window", "Cols", "1,2,3"));
			int n = 0;
			string str = null, bin = null;
			Assert.Equal(0, reg.GetValueDataDword("Window", "Left", ref n));
			Assert.Equal(0, reg.GetValueDataSz("Window", "Title", ref str));
			Assert.Equal(0, reg.GetValueDataBinary("Window", "Cols", ref bin));
			Assert.Equal(42, n);
			Assert.Equal("abc", str);
			Assert.Equal("1,2,3", bin);
		}

		[Fact]
		public void MissingKeyAndValueGiveTheirCodes()
		{
			IcdApRegistry reg = Open();
			reg.SetValueDataDword("Window", "Left", 1);
			int n = 7;
			Assert.Equal(1, reg.GetValueDataDword("NoSuchKey", "Left", ref n));
			Assert.Equal(2, reg.GetValueDataDword("Window", "NoSuchValue", ref n));
			Assert.Equal(7, n);
		}
	}
}
