using System;
using Xunit;

namespace IcdAp.Tests
{
	// The helper classes the main window's jobs run through.
	public class HelperTests
	{
		private static IcdApRegistryData Reload()
		{
			// The non-public constructor makes a fresh instance that reads the stored values
			// instead of the cached singleton.
			return (IcdApRegistryData)Activator.CreateInstance(typeof(IcdApRegistryData), true);
		}

		[Fact]
		public void StoredCommandOrderOutOfRangeGivesTheDefault()
		{
			IcdApRegistryData data = IcdApRegistryData.getInstance();
			int[] nOld = data.GetCmdOrder();
			try
			{
				// 12 is out of range, so the whole order falls back to the eleven-entry default;
				// the valid 2 is not kept on its own.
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
	}
}
