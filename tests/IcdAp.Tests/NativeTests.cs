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

		[Fact]
		public void GetCodecStringPicksTheKeyByCodecThenExtType()
		{
			Assert.Equal(ConvertTool.GetString(ResourceDB.m_strResGUI, "DVF_LPEC_SP"), ConvertTool.GetCodecString(1, 42));
			Assert.Equal(ConvertTool.GetString("MSV_LPEC_SP"), ConvertTool.GetCodecString(2, 42));
			Assert.Equal(ConvertTool.GetString("WAV_STEREO_44"), ConvertTool.GetCodecString(4, 99));
			Assert.NotNull(ConvertTool.GetCodecString(4, 99));
			Assert.Null(ConvertTool.GetCodecString(4, 7));
		}
	}
}
