using System.IO;

namespace IcdAp.Tests
{
	// The tests' RIFF WAVE files: a 44-byte PCM header for the given format, then the sample bytes.
	internal static class TestWave
	{
		internal static string Write(string strPath, int nRate, short nChannels, short nBits, byte[] data)
		{
			using (BinaryWriter bw = new BinaryWriter(File.Create(strPath)))
			{
				bw.Write(0x46464952); bw.Write(36 + data.Length); bw.Write(0x45564157);
				bw.Write(0x20746D66); bw.Write(16); bw.Write((short)1); bw.Write(nChannels);
				bw.Write(nRate); bw.Write(nRate * nChannels * nBits / 8); bw.Write((short)(nChannels * nBits / 8)); bw.Write(nBits);
				bw.Write(0x61746164); bw.Write(data.Length); bw.Write(data);
			}
			return strPath;
		}
	}
}
