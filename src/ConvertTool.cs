/*
 * Loads images, icons and strings from the executing assembly's resources, names audio codecs,
 * handles ANSI path text and maps folder icon ids to list positions and back. Each resource lookup
 * builds a new ResourceManager: images and icons come from IcdAp.Icon, text from IcdAp.Strings.
 * The string-taking path methods copy the managed string into an ANSI buffer on the global heap.
 * They pass that pointer to an overload of the same name, free the buffer and return that
 * overload's answer. GetPath and FindRight work on null-terminated byte strings, and the caller
 * must supply destination buffers large enough.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

internal partial class ConvertTool
{
	public static Image LoadImageA(string strResName)
	{
		return (Image)new ResourceManager("IcdAp.Icon", Assembly.GetExecutingAssembly()).GetObject(strResName);
	}

	public static Icon LoadIconA(string strResName, short size)
	{
		// A size of 0 stands for the default, so LoadIconA(name, 0) yields a 16 by 16 icon.
		if (size == 0)
		{
			size = 16;
		}
		Icon icon = (Icon)new ResourceManager("IcdAp.Icon", Assembly.GetExecutingAssembly()).GetObject(strResName);
		// The Icon(Icon, int, int) constructor makes a new icon at the requested square size,
		// choosing the closest image the loaded icon holds.
		return new Icon(icon, (int)size, (int)size);
	}

	public static string GetString(string strResName)
	{
		return new ResourceManager("IcdAp.Strings", Assembly.GetExecutingAssembly()).GetString(strResName);
	}

	public static string GetCodecString(ushort wExtType, ushort wCodec)
	{
		string result = null;
		ResourceManager resourceManager = new ResourceManager("IcdAp.Strings", Assembly.GetExecutingAssembly());
		// The codec decides first. Only codecs 42 and 44 also look at wExtType, picking a DVF key
		// when it is 1 and an MSV key otherwise. For example, wCodec 44 with wExtType 2 returns
		// the text under MSV_LPEC_LP.
		switch (wCodec)
		{
		case 5:
			result = resourceManager.GetString("MSV_ADPCM_SP");
			break;
		case 9:
			result = resourceManager.GetString("MSV_ADPCM_LP");
			break;
		case 21:
			result = resourceManager.GetString("MSV_HAC_SP");
			break;
		case 25:
			result = resourceManager.GetString("MSV_HAC_LP");
			break;
		case 36:
			result = resourceManager.GetString("DVF_LPEC_ST");
			break;
		case 42:
			if (wExtType == 1)
			{
				result = resourceManager.GetString("DVF_LPEC_SP");
			}
			else
			{
				result = resourceManager.GetString("MSV_LPEC_SP");
			}
			break;
		case 44:
			if (wExtType == 1)
			{
				result = resourceManager.GetString("DVF_LPEC_LP");
			}
			else
			{
				result = resourceManager.GetString("MSV_LPEC_LP");
			}
			break;
		// These codecs leave the result null whatever wExtType is, so they never reach the
		// extension-type fallback below.
		case 2:
		case 7:
		case 18:
		case 23:
		case 34:
		case 38:
		case 40:
		case 50:
		case 53:
		case 55:
		case 74:
		case 76:
			break;
		default:
			// Any other codec is named by extension type alone: 3, 4 and 5 pick a WAV key, and any
			// other value leaves the result null. For example, wCodec 1 with wExtType 4 returns
			// the text under WAV_STEREO_44.
			switch (wExtType)
			{
			case 3:
				result = resourceManager.GetString("WAV_DEFAULT");
				break;
			case 4:
				result = resourceManager.GetString("WAV_STEREO_44");
				break;
			case 5:
				result = resourceManager.GetString("WAV_MONO_11");
				break;
			}
			break;
		}
		return result;
	}

	public unsafe static int FileLength(sbyte* strPath)
	{
		return (int)Module1.strlen(strPath);
	}

	public unsafe static int FileLength(string strPath)
	{
		// StringToHGlobalAnsi converts with the system ANSI code page, so characters that code
		// page lacks may reach the pointer overload replaced. The buffer is freed only after that
		// overload returns.
		IntPtr pPath = Marshal.StringToHGlobalAnsi(strPath);
		sbyte* szPath = (sbyte*)(void*)pPath;
		int result = ConvertTool.FileLength(szPath);
		Marshal.FreeHGlobal(pPath);
		return result;
	}

	public unsafe static bool ChkFileLength(string strPath, ref int iLen, ref int iSize)
	{
		IntPtr pPath = Marshal.StringToHGlobalAnsi(strPath);
		sbyte* szPath = (sbyte*)(void*)pPath;
		bool result = ConvertTool.ChkFileLength(szPath, ref iLen, ref iSize);
		Marshal.FreeHGlobal(pPath);
		return result;
	}

	public unsafe static bool ChkFileLength(string strPath)
	{
		IntPtr pPath = Marshal.StringToHGlobalAnsi(strPath);
		sbyte* szPath = (sbyte*)(void*)pPath;
		bool result = ConvertTool.ChkFileLength(szPath);
		Marshal.FreeHGlobal(pPath);
		return result;
	}

	/// <summary>
	/// Copies szSrc into szDst including the terminator, then cuts szDst just after its last
	/// backslash (92). For example, "C:\a\b.wav" becomes "C:\a\". With no backslash, pName stays at
	/// szDst and the result is an empty string. szDst must hold the whole of szSrc. The result is
	/// always 1.
	/// </summary>
	public unsafe static int GetPath(sbyte* szSrc, sbyte* szDst)
	{
		sbyte* pSrc = szSrc;
		sbyte ch;
		do
		{
			ch = pSrc[0];
			// Writes through pSrc at the fixed distance between the two buffers, so each byte
			// lands at the same index in szDst. The terminator is copied too, because the loop
			// tests each byte after storing it.
			pSrc[(long)szDst - (long)szSrc] = ch;
			pSrc++;
		}
		while (ch != 0);
		sbyte* pName = szDst;
		if (szDst != null)
		{
			// Each search resumes one byte past the previous hit, so pName ends just past the last
			// backslash in szDst.
			while (true)
			{
				sbyte* pFound = (sbyte*)Module1._mbschr((byte*)pName, 92u);
				if (pFound == null)
				{
					break;
				}
				pName = pFound + 1;
			}
		}
		pName[0] = 0;
		return 1;
	}

	public unsafe static int FindRight(sbyte* pSrc, sbyte* pDst, sbyte c)
	{
		// Starts at pSrc, so the whole string is copied when c never occurs. For example,
		// "dir\song.wav" with c set to backslash copies "song.wav" into pDst and returns 1.
		// "song.wav" is copied unchanged and returns 0.
		sbyte* pName = pSrc;
		if (pSrc != null)
		{
			while (true)
			{
				sbyte* pFound = (sbyte*)Module1._mbschr((byte*)pName, (uint)c);
				if (pFound == null)
				{
					break;
				}
				pName = pFound + 1;
			}
		}
		sbyte* pFrom = pName;
		sbyte* pTo = pDst;
		sbyte ch;
		do
		{
			ch = pFrom[0];
			pTo[0] = ch;
			pFrom++;
			pTo++;
		}
		while (ch != 0);
		int result;
		// pName moves off pSrc only when c was found, so a nonzero result means the text was split.
		if (pName != pSrc)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static void ConvFolderIconIdToListIndex(ushort wFldIconId, ref int p_nListIdx)
	{
		// Ids 2 to 25 map to their value minus 2, so 2 becomes 0 and 25 becomes 23. 1024 becomes
		// 25, 1025 and 1026 become 26 and 27, and 1029 to 1039 become 28 to 38.
		int nIconId = (int)wFldIconId;
		if (nIconId <= 1024)
		{
			if (nIconId == 1024)
			{
				p_nListIdx = 25;
				return;
			}
			switch (nIconId)
			{
			case 2:
				p_nListIdx = 0;
				return;
			case 3:
				p_nListIdx = 1;
				return;
			case 4:
				p_nListIdx = 2;
				return;
			case 5:
				p_nListIdx = 3;
				return;
			case 6:
				p_nListIdx = 4;
				return;
			case 7:
				p_nListIdx = 5;
				return;
			case 8:
				p_nListIdx = 6;
				return;
			case 9:
				p_nListIdx = 7;
				return;
			case 10:
				p_nListIdx = 8;
				return;
			case 11:
				p_nListIdx = 9;
				return;
			case 12:
				p_nListIdx = 10;
				return;
			case 13:
				p_nListIdx = 11;
				return;
			case 14:
				p_nListIdx = 12;
				return;
			case 15:
				p_nListIdx = 13;
				return;
			case 16:
				p_nListIdx = 14;
				return;
			case 17:
				p_nListIdx = 15;
				return;
			case 18:
				p_nListIdx = 16;
				return;
			case 19:
				p_nListIdx = 17;
				return;
			case 20:
				p_nListIdx = 18;
				return;
			case 21:
				p_nListIdx = 19;
				return;
			case 22:
				p_nListIdx = 20;
				return;
			case 23:
				p_nListIdx = 21;
				return;
			case 24:
				p_nListIdx = 22;
				return;
			case 25:
				p_nListIdx = 23;
				return;
			}
		}
		else
		{
			switch (nIconId)
			{
			case 1025:
				p_nListIdx = 26;
				return;
			case 1026:
				p_nListIdx = 27;
				return;
			case 1029:
				p_nListIdx = 28;
				return;
			case 1030:
				p_nListIdx = 29;
				return;
			case 1031:
				p_nListIdx = 30;
				return;
			case 1032:
				p_nListIdx = 31;
				return;
			case 1033:
				p_nListIdx = 32;
				return;
			case 1034:
				p_nListIdx = 33;
				return;
			case 1035:
				p_nListIdx = 34;
				return;
			case 1036:
				p_nListIdx = 35;
				return;
			case 1037:
				p_nListIdx = 36;
				return;
			case 1038:
				p_nListIdx = 37;
				return;
			case 1039:
				p_nListIdx = 38;
				return;
			}
		}
		// Every id not matched above, including 0, 1, 1027, 1028 and 1040, ends at index 24, which
		// ConvListIndexToFolderIconId turns into 1040.
		p_nListIdx = 24;
	}

	public unsafe static void ConvListIndexToFolderIconId(int nListIdx, ushort* p_wFldIconId)
	{
		// Reverses ConvFolderIconIdToListIndex, so any id listed there comes back unchanged after
		// a round trip. Index 24 and any index outside 0 to 38, negative ones included, write
		// 1040.
		switch (nListIdx)
		{
		case 0:
			p_wFldIconId[0] = 2;
			return;
		case 1:
			p_wFldIconId[0] = 3;
			return;
		case 2:
			p_wFldIconId[0] = 4;
			return;
		case 3:
			p_wFldIconId[0] = 5;
			return;
		case 4:
			p_wFldIconId[0] = 6;
			return;
		case 5:
			p_wFldIconId[0] = 7;
			return;
		case 6:
			p_wFldIconId[0] = 8;
			return;
		case 7:
			p_wFldIconId[0] = 9;
			return;
		case 8:
			p_wFldIconId[0] = 10;
			return;
		case 9:
			p_wFldIconId[0] = 11;
			return;
		case 10:
			p_wFldIconId[0] = 12;
			return;
		case 11:
			p_wFldIconId[0] = 13;
			return;
		case 12:
			p_wFldIconId[0] = 14;
			return;
		case 13:
			p_wFldIconId[0] = 15;
			return;
		case 14:
			p_wFldIconId[0] = 16;
			return;
		case 15:
			p_wFldIconId[0] = 17;
			return;
		case 16:
			p_wFldIconId[0] = 18;
			return;
		case 17:
			p_wFldIconId[0] = 19;
			return;
		case 18:
			p_wFldIconId[0] = 20;
			return;
		case 19:
			p_wFldIconId[0] = 21;
			return;
		case 20:
			p_wFldIconId[0] = 22;
			return;
		case 21:
			p_wFldIconId[0] = 23;
			return;
		case 22:
			p_wFldIconId[0] = 24;
			return;
		case 23:
			p_wFldIconId[0] = 25;
			return;
		case 24:
			p_wFldIconId[0] = 1040;
			return;
		case 25:
			p_wFldIconId[0] = 1024;
			return;
		case 26:
			p_wFldIconId[0] = 1025;
			return;
		case 27:
			p_wFldIconId[0] = 1026;
			return;
		case 28:
			p_wFldIconId[0] = 1029;
			return;
		case 29:
			p_wFldIconId[0] = 1030;
			return;
		case 30:
			p_wFldIconId[0] = 1031;
			return;
		case 31:
			p_wFldIconId[0] = 1032;
			return;
		case 32:
			p_wFldIconId[0] = 1033;
			return;
		case 33:
			p_wFldIconId[0] = 1034;
			return;
		case 34:
			p_wFldIconId[0] = 1035;
			return;
		case 35:
			p_wFldIconId[0] = 1036;
			return;
		case 36:
			p_wFldIconId[0] = 1037;
			return;
		case 37:
			p_wFldIconId[0] = 1038;
			return;
		case 38:
			p_wFldIconId[0] = 1039;
			return;
		default:
			p_wFldIconId[0] = 1040;
			return;
		}
	}

	public unsafe static bool ChkFileLengthForAdd(string strPath)
	{
		IntPtr pPath = Marshal.StringToHGlobalAnsi(strPath);
		sbyte* szPath = (sbyte*)(void*)pPath;
		bool result = ConvertTool.ChkFileLengthForAdd(szPath);
		Marshal.FreeHGlobal(pPath);
		return result;
	}
}
