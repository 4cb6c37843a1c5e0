using System;
using System.Runtime.InteropServices;
using Xunit;

namespace IcdAp.Tests
{
	// The native layer as the file queries use it: variants in an array, ANSI byte limits, codec names.
	public unsafe class NativeTests
	{
		[Fact]
		public void CtmCountsAnsiBytesAndCtnKeepsCharactersWhole()
		{
			// Mono's ANSI is UTF-8: three bytes for a kana.
			Assert.Equal(7, Module1.ctm("aあい"));
			Assert.Equal("aあ", Module1.ctn("aあい", 6));
			Assert.Equal("a", Module1.ctn("aあい", 3));
			Assert.Equal("aあい", Module1.ctn("aあい", 7));
		}
	}
}
