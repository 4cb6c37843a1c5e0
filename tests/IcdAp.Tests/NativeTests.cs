using System;
using System.Runtime.InteropServices;
using Xunit;

namespace IcdAp.Tests
{
	// The native layer as the file queries use it: variants in an array, ANSI byte limits, codec names.
	public unsafe class NativeTests
	{
		[Fact]
		public void QueryResultsRoundTripThroughTheArray()
		{
			CVariableArray arr = default(CVariableArray);
			CVariable v = default(CVariable);
			IntPtr name = Marshal.StringToHGlobalAnsi("録音01.wav");
			try
			{
				// An int (commands 3 and 21) and a file name (command 1), added as the query adds them.
				Module1.VariantSetInt(&v, 6);
				Module1.VariantArrayAdd(&arr, &v);
				Module1.VariantSetString(&v, (sbyte*)name);
				Module1.VariantArrayAdd(&arr, &v);
				// The array keeps its own copy of the string.
				Module1.VariantClear(&v);
				Assert.Equal(6, Module1.CVAL_IntVal(Module1.CVAL_Element(&arr, 0)));
				Assert.Equal("録音01.wav", Marshal.PtrToStringAnsi(Module1.VariantGetVoidPtr(Module1.VariantArrayElementAt((IntPtr)(&arr), 1))));
				Assert.True(Module1.VariantIsEmpty(&v));
				// Removing element 0 moves the name down.
				Module1.VariantArrayRemoveAt(&arr, 0);
				Assert.Equal(4099, Module1.VariantGetType(Module1.VariantArrayElementAt(&arr, 0)));
				Assert.Equal("録音01.wav", Marshal.PtrToStringAnsi((IntPtr)Module1.VariantGetVoidPtr(Module1.VariantArrayElementAt(&arr, 0))));
				Module1.CVAL_KillVal(&arr, 1);
				Assert.Equal(0, *(int*)((byte*)&arr + 12));
			}
			finally
			{
				Marshal.FreeHGlobal(name);
			}
		}

		[Fact]
		public void CtmCountsAnsiBytesAndCtnKeepsCharactersWhole()
		{
			// Mono's ANSI is UTF-8: three bytes for a kana.
			Assert.Equal(7, Module1.GetAnsiLength("aあい"));
			Assert.Equal("aあ", Module1.CutToAnsiLength("aあい", 6));
			Assert.Equal("a", Module1.CutToAnsiLength("aあい", 3));
			Assert.Equal("aあい", Module1.CutToAnsiLength("aあい", 7));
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
