using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace IcdAp.Tests
{
	// Voiscapes divided and combined by the program's Divide/Combine, and their picture calls.
	public unsafe class ConvertTests : IDisposable
	{
		/// <summary>
		/// Each test instance gets its own folder, and Dispose removes it.
		/// </summary>
		readonly string m_strDir = Path.Combine(Path.GetTempPath(), "IcdApConvertTests" + Guid.NewGuid().ToString("N"));

		public ConvertTests()
		{
			Directory.CreateDirectory(m_strDir);
		}

		public void Dispose()
		{
			Directory.Delete(m_strDir, true);
		}

		string P(string strName)
		{
			return Path.Combine(m_strDir, strName);
		}

		// A 16-bit PCM WAVE file of nFrames distinct sample frames; returns its sound.
		static byte[] MakeWave(string strPath, int nRate, int nChannels, int nFrames)
		{
			// Each sample frame takes 2 bytes per channel.
			byte[] data = new byte[nFrames * nChannels * 2];
			for (int n = 0; n < data.Length / 2; n++)
			{
				// Past n = 7538 the cast wraps, but 7 and 65536 share no factor, so values stay
				// distinct for up to 65536 samples.
				BitConverter.GetBytes((short)(n * 7 - 20000)).CopyTo(data, n * 2);
			}
			TestWave.Write(strPath, nRate, (short)nChannels, 16, data);
			return data;
		}

		static sbyte* Ansi(string str)
		{
			return (sbyte*)Marshal.StringToHGlobalAnsi(str);
		}

		static byte[][] Index(string strIndex)
		{
			return (byte[][])Module1.VoiscapeLoad(strIndex).ToArray(typeof(byte[]));
		}

		static byte[] Picture(string strName, int nOffset)
		{
			// A record is 40 bytes: an Int32 offset at byte 4 and the ASCII name from byte 8. A
			// name longer than 32 bytes makes CopyTo throw.
			byte[] rec = new byte[40];
			BitConverter.GetBytes(nOffset).CopyTo(rec, 4);
			Encoding.ASCII.GetBytes(strName).CopyTo(rec, 8);
			return rec;
		}

		[Fact]
		public void VoiscapeDivideKeepsPicturesWithTheirPartAndCombineMovesThemBack()
		{
			string strSrc = P("vs");
			Directory.CreateDirectory(strSrc);
			MakeWave(Path.Combine(strSrc, "memo.wav"), 8000, 1, 8000);
			File.WriteAllText(Path.Combine(strSrc, "P1.jpg"), "1");
			File.WriteAllText(Path.Combine(strSrc, "P2.jpg"), "2");
			byte[] index = new byte[80];
			Picture("P1.jpg", 2000).CopyTo(index, 0);
			// The wave is 8000 frames × 2 bytes = 16000 bytes. Offset 12000 lies past the divide
			// point of 8000.
			Picture("P2.jpg", 12000).CopyTo(index, 40);
			File.WriteAllBytes(Path.Combine(strSrc, Module1.VOISCAPE_PICTURE_INDEX), index);
			Assert.NotEqual(0, Module1.VoiscapeIsVoiscapeFolder(IntPtr.Zero, (IntPtr)Ansi(strSrc)));

			// 0.5 s of 8 kHz 16-bit mono is 8000 bytes.
			int nOffset = ConvertTool.CnvTimeToOffset(Ansi(Path.Combine(strSrc, "memo.wav")), 0.5);
			Assert.Equal(8000, nOffset);
			Assert.Equal(0, new Divide().DoVoiscapeDivide(strSrc, P("d1"), P("d2"), nOffset, 0));
			byte[][] part1 = Index(Path.Combine(P("d1"), Module1.VOISCAPE_PICTURE_INDEX));
			byte[][] part2 = Index(Path.Combine(P("d2"), Module1.VOISCAPE_PICTURE_INDEX));
			Assert.Equal(new[] { "P1.jpg" }, Array.ConvertAll(part1, Module1.VoiscapeName));
			Assert.Equal(2000, BitConverter.ToInt32(part1[0], 4));
			Assert.Equal(new[] { "P2.jpg" }, Array.ConvertAll(part2, Module1.VoiscapeName));
			// The picture offset is rebased to its part: 12000 - 8000 = 4000.
			Assert.Equal(4000, BitConverter.ToInt32(part2[0], 4));
			Assert.True(File.Exists(Path.Combine(P("d2"), "P2.jpg")) && !File.Exists(Path.Combine(P("d2"), "P1.jpg")));

			Assert.Equal(0, new Combine().DoVoiscapeCombine(new[] { P("d1"), P("d2") }, P("c"), 0));
			// Combine shifts the offset back by 8000, so the index matches the original byte for
			// byte.
			Assert.Equal(index, File.ReadAllBytes(Path.Combine(P("c"), Module1.VOISCAPE_PICTURE_INDEX)));
			Assert.Equal(File.ReadAllBytes(Path.Combine(strSrc, "memo.wav")), File.ReadAllBytes(Path.Combine(P("c"), "memo.wav")));
		}

		[Fact]
		public void PictureCallsKeepIndexAndThumbnailsInStep()
		{
			// The block is viewed as CVoiscapeFormat. The pointer slots at 4 and 12 are 8 bytes
			// apart, which fits 64-bit pointers.
			byte* c = (byte*)Marshal.AllocHGlobal(3288);
			new Span<byte>(c, 3288).Clear();
			*(sbyte**)(c + 4) = Ansi(P(Module1.VOISCAPE_PICTURE_INDEX));
			*(sbyte**)(c + 12) = Ansi(P(Module1.VOISCAPE_THUMB_INDEX));
			byte[] rec1 = Picture("P1.jpg", 100), rec2 = Picture("P2.jpg", 200);
			CVoiscapeFormat* vsc = (CVoiscapeFormat*)c;
			fixed (byte* p1 = rec1, p2 = rec2)
			{
				// No pictures until bit 1 of the flags is set; thumbnails follow with bit 2.
				Assert.Equal(9, Module1.VoiscapeAddPicture(vsc, (CPictureEntry*)p1, (CThumbnailData*)p1));
				*(int*)(c + 3276) = 6;
				Assert.Equal(0, Module1.VoiscapeAddPicture(vsc, (CPictureEntry*)p2, (CThumbnailData*)p2));
				Assert.Equal(0, Module1.VoiscapeInsertPictureAtIndex(vsc, 0, (CPictureEntry*)p1, (CThumbnailData*)p1));
				// The name match ignores case: "p2.JPG" removes P2.jpg, so deleting the exact name
				// again returns 2.
				Assert.Equal(0, Module1.VoiscapeDeletePictureByName(vsc, Ansi("p2.JPG")));
				Assert.Equal(2, Module1.VoiscapeDeletePictureByName(vsc, Ansi("P2.jpg")));
			}
			Assert.Equal(new[] { "P1.jpg" }, Array.ConvertAll(Index(P(Module1.VOISCAPE_PICTURE_INDEX)), Module1.VoiscapeName));
			// Each record is passed as both entry and thumbnail, so the two files end up
			// byte-equal.
			Assert.Equal(File.ReadAllBytes(P(Module1.VOISCAPE_PICTURE_INDEX)), File.ReadAllBytes(P(Module1.VOISCAPE_THUMB_INDEX)));
		}
	}
}
