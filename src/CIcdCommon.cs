using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>Display-name flags of the shell (SHGDN)</summary>
internal enum SHGNO : uint
{
	SHGNO_NORMAL		= 0x0000,
	SHGNO_FORPARSING	= 0x8000,
}

/// <summary>
/// Helpers shared by the recorder and PC views. An item ID list of the PC tree holds the item's
/// full path as an ANSI string.
/// </summary>
unsafe internal static class CIcdCommon
{
	private const string SORT_MARK_UP	= " \u25B2";
	private const string SORT_MARK_DOWN	= " \u25BC";

	/// <summary>
	/// Marks the sorted column's header (order 0 ascending, 1 descending); column -1 clears the
	/// mark.
	/// </summary>
	public static void SetSortIcon(ListView lv, int nColumn, int nOrder, ImageList imgSortMark)
	{
		foreach (ColumnHeader ch in lv.Columns)
		{
			string str = ch.Text;
			if (str.EndsWith(SORT_MARK_UP) || str.EndsWith(SORT_MARK_DOWN))
				ch.Text = str.Substring(0, str.Length - SORT_MARK_UP.Length);
			if (ch.Index == nColumn)
				ch.Text += (nOrder == 1) ? SORT_MARK_DOWN : SORT_MARK_UP;
		}
	}

	public static void DebugMessageOut(string strMessage)
	{
		Debug.WriteLine(strMessage);
	}

	/// <summary>The item's full path (SHGNO_FORPARSING) or the name it is shown with</summary>
	public static string GetName(IShellFolder* psf, _ITEMIDLIST* pidl, uint uFlags, int nReserved, StringCollection clLeaveFolder)
	{
		string strPath = new string((sbyte*)pidl);
		if ((uFlags & (uint)SHGNO.SHGNO_FORPARSING) != 0)
			return strPath;
		string strName = Path.GetFileName(strPath.TrimEnd(Path.DirectorySeparatorChar));
		return (strName.Length == 0) ? strPath : strName;
	}

	/// <summary>
	/// One item of a PC file into pOut[0]: command 1 its name (ANSI string), 3 its type (int: 3 WAV,
	/// 6 voiscape), 21 the format tag of its WAV data (int). False for a file that can't answer, or another command.
	/// </summary>
	public static bool IcdAPFileCommandGet(CIcdApFile* pIaf, int nCommand, CVariableArray* pIn, CVariableArray* pOut)
	{
		string strPath = new string((sbyte*)pIaf);
		if (*(int*)((byte*)pOut + 12) < 1)		// count (VariantArrayResetCount)
			Module1.VariantArraySetSize(pOut, 1);
		switch (nCommand)
		{
		case 1:
			IntPtr hName = Marshal.StringToHGlobalAnsi(Path.GetFileName(strPath));
			Module1.VariantSetString(Module1.VariantArrayElementAt(pOut, 0), (sbyte*)hName);
			Marshal.FreeHGlobal(hName);
			return true;
		case 3:
			int nType = (Module1.VoiscapeIsVoiscapeFolder(null, (sbyte*)pIaf) != 0) ? 6 : (GetWaveFormatTag(strPath) < 0) ? -1 : 3;
			if (nType < 0)
				return false;
			Module1.VariantSetInt(Module1.VariantArrayElementAt(pOut, 0), nType);
			return true;
		case 21:
			int nFormatTag = GetWaveFormatTag(strPath);
			if (nFormatTag < 0)
				return false;
			Module1.VariantSetInt(Module1.VariantArrayElementAt(pOut, 0), nFormatTag);
			return true;
		}
		return false;
	}

	public static bool IcdAPFileCommandGet(IntPtr pIaf, int nCommand, IntPtr pIn, IntPtr pOut)
	{
		return IcdAPFileCommandGet((CIcdApFile*)pIaf, nCommand, (CVariableArray*)pIn, (CVariableArray*)pOut);
	}

	// The format tag of the fmt chunk of a RIFF WAVE file; -1 when it is none
	private static int GetWaveFormatTag(string strPath)
	{
		int nTag = -1, nRate = 0, nAlign = 0, nSize = 0;
		try
		{
			ConvertTool.GetWaveFormat(strPath, ref nTag, ref nRate, ref nAlign, ref nSize);
		}
		catch (Exception)
		{
			return -1;
		}
		return nTag;
	}

	/// <summary>Nonzero when the file, or a file of the folder (a Voiscape set), is read-only</summary>
	public static int IsReadOnlyAllFile(string strPath)
	{
		if (Directory.Exists(strPath))
		{
			foreach (string strFile in Directory.GetFiles(strPath))
			{
				if (Combine.IsReadOnlyFile(strFile))
					return 1;
			}
			return 0;
		}
		return Combine.IsReadOnlyFile(strPath) ? 1 : 0;
	}
}
