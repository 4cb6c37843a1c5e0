using System;
using System.IO;
using System.Text;

// What the program reads of a PC sound file itself: the form of a PCM WAVE file, and time to
// sound-data offset for the bookmark editor.
internal partial class ConvertTool
{
	/// <summary>
	/// Reads samples per second, bytes per sample frame and whole frames' bytes of sound of a PCM
	/// WAVE file. False when strPath is not one (a recorder codec, or no WAVE file at all).
	/// </summary>
	public static bool GetWaveFormat(string strPath, ref int nRate, ref int nAlign, ref int nSize)
	{
		int nTag = 0;
		return GetWaveFormat(strPath, ref nTag, ref nRate, ref nAlign, ref nSize);
	}

	/// <summary>
	/// The same, and nTag the format tag of the file's fmt chunk as soon as it is read, whatever
	/// the sound is (nTag is left as it was when the file has none).
	/// </summary>
	public static bool GetWaveFormat(string strPath, ref int nTag, ref int nRate, ref int nAlign, ref int nSize)
	{
		try
		{
			using (BinaryReader br = new BinaryReader(File.OpenRead(strPath)))
			{
				Stream st = br.BaseStream;
				byte[] head = br.ReadBytes(12);
				if (head.Length < 12 || Encoding.ASCII.GetString(head, 0, 4) != "RIFF" || BitConverter.ToUInt32(head, 4) < 4 || Encoding.ASCII.GetString(head, 8, 4) != "WAVE")
				{
					return false;
				}
				while (st.Position + 8 <= st.Length)
				{
					string strId = Encoding.ASCII.GetString(br.ReadBytes(4));
					long lLen = br.ReadUInt32();
					long lNext = st.Position + lLen + (lLen & 1);
					if (strId == "fmt " && lLen >= 16)
					{
						nTag = br.ReadInt16();
						br.ReadInt16();
						nRate = br.ReadInt32();
						br.ReadInt32();
						nAlign = br.ReadInt16();
					}
					else if (strId == "data")
					{
						if (nTag != 1 || nAlign <= 0)
						{
							return false;
						}
						nSize = (int)Math.Min(lLen, st.Length - st.Position);
						nSize -= nSize % nAlign;
						return true;
					}
					st.Position = lNext;
				}
			}
		}
		catch (IOException)
		{
		}
		catch (UnauthorizedAccessException)
		{
			// a file this user may not read
		}
		return false;
	}

	/// <summary>
	/// The byte offset into the sound data of the file strPath at dSec seconds, whole sample
	/// frames; -1 when the file is not PCM WAVE (a recorder codec can't be timed here).
	/// </summary>
	public unsafe static int CnvTimeToOffset(sbyte* strPath, double dSec)
	{
		int nRate = 0;
		int nAlign = 0;
		int nSize = 0;
		if (!ConvertTool.GetWaveFormat(new string(strPath), ref nRate, ref nAlign, ref nSize))
		{
			return -1;
		}
		return (int)(dSec * nRate) * nAlign;
	}
}
