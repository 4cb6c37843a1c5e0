using System;
using System.Reflection;
using System.Resources;

/// <summary>
/// Names of the program's resource tables.
/// </summary>
internal class ResourceDB
{
	public static string m_strResGUI = "IcdAp.Strings";
}

internal partial class ConvertTool
{
	const int MAX_PATH = 260;

	public static string GetString(string strResGUI, string strResName)
	{
		return new ResourceManager(strResGUI, Assembly.GetExecutingAssembly()).GetString(strResName);
	}

	/// <summary>
	/// iLen gets the ANSI byte length of strPath and iSize the bytes left under MAX_PATH for a
	/// name in its folder. True when strPath itself fits.
	/// </summary>
	public unsafe static bool ChkFileLength(sbyte* strPath, ref int iLen, ref int iSize)
	{
		iLen = ConvertTool.FileLength(strPath);
		sbyte* szPath = stackalloc sbyte[iLen + 1];
		ConvertTool.GetPath(strPath, szPath);
		iSize = MAX_PATH - 1 - ConvertTool.FileLength(szPath);
		return iLen < MAX_PATH;
	}

	public unsafe static bool ChkFileLength(sbyte* strPath)
	{
		return ConvertTool.FileLength(strPath) < MAX_PATH;
	}

	/// <summary>
	/// A folder takes a file only while 12 bytes (an 8.3 name) are left under MAX_PATH.
	/// </summary>
	public unsafe static bool ChkFileLengthForAdd(sbyte* strPath)
	{
		return ConvertTool.FileLength(strPath) < MAX_PATH - 12;
	}
}
