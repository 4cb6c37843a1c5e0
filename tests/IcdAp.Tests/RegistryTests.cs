using Microsoft.Win32;
using Xunit;

namespace IcdAp.Tests
{
	// IcdApRegistry's codes for a missing key and a missing value under Mono's registry.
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
