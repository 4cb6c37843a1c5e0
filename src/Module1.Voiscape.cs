using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

// The voiscape handle and picture-index/thumbnail functions that Module1.VoiscapePictures.cs calls.
// A voiscape is a folder holding one sound file, its picture index (PICTURE.PIN), its thumbnail
// index (THUMB.PIN) and the JPEG files these name. Both indexes are files of 40-byte records: a
// CPictureEntry (pid at 0, reservePlay at 1, offset into the sound data at 4) or a CThumbnailData
// (pid at 0), each with the picture's file name at 8 (ANSI, NUL-terminated, at most 31 bytes), so
// a picture and its thumbnail go by the same name. The files of the folder named like the picture
// with any extension (P1.jpg, and a thumbnail P1.s.jpg) belong to that picture.
// A CPictureIndexFormat or CThumbnailFormat holds at 0 the ANSI path of its index file. The lists
// PictureEntryList and ThumbnailList are CArrays of records: count at 8, capacity at 12, the records at 16.
// The functions return 0, 2 when the index, index number or name is not there, or 1 when the index
// can't be written.
internal partial class Module1
{
	public const string VOISCAPE_PICTURE_INDEX = "PICTURE.PIN";
	public const string VOISCAPE_THUMB_INDEX = "THUMB.PIN";
	const int VOISCAPE_RECORD = 40;
	const int VOISCAPE_NAME = 8;

	public unsafe static void VoiscapeBaseCloseHandle(CVoicsapeBase* c, int hHandle)
	{
		if (hHandle != 0 && hHandle != -1)
		{
			Module1.CloseHandle((void*)hHandle);
		}
	}

	/// <summary>
	/// Nonzero when pPath is a voiscape: a folder that holds a picture index.
	/// </summary>
	public unsafe static int VoiscapeIsVoiscapeFolder(CVoiscapeFormat* c, sbyte* pPath)
	{
		string strPath = new string(pPath);
		return (Directory.Exists(strPath) && File.Exists(Path.Combine(strPath, VOISCAPE_PICTURE_INDEX))) ? 1 : 0;
	}

	public unsafe static int VoiscapeIsVoiscapeFolder(IntPtr cVsc, IntPtr strPointer)
	{
		return VoiscapeIsVoiscapeFolder((CVoiscapeFormat*)cVsc, (sbyte*)strPointer);
	}

	/// <summary>
	/// The voiscape's sound file: the first of its files that is neither an index nor a JPEG, or
	/// null.
	/// </summary>
	public static string VoiscapeSound(string strDir)
	{
		foreach (string strFile in Directory.GetFiles(strDir))
		{
			string strName = Path.GetFileName(strFile);
			if (string.Compare(strName, VOISCAPE_PICTURE_INDEX, true) != 0 && string.Compare(strName, VOISCAPE_THUMB_INDEX, true) != 0
				&& string.Compare(Path.GetExtension(strName), ".jpg", true) != 0)
			{
				return strFile;
			}
		}
		return null;
	}

	/// <summary>
	/// Copies the files of the picture a record names (the picture and its thumbnail) from one
	/// voiscape folder to another.
	/// </summary>
	public static void VoiscapeCopyPicture(string strSrcDir, string strDstDir, byte[] rec)
	{
		string strStem = Path.GetFileNameWithoutExtension(VoiscapeName(rec));
		if (strStem.Length == 0)
		{
			return;
		}
		foreach (string strFile in Directory.GetFiles(strSrcDir, strStem + ".*"))
		{
			File.Copy(strFile, Path.Combine(strDstDir, Path.GetFileName(strFile)), true);
		}
	}

	/// <summary>
	/// The records of an index file; none when it does not exist.
	/// </summary>
	public static ArrayList VoiscapeLoad(string strIndex)
	{
		ArrayList arrRec = new ArrayList();
		if (File.Exists(strIndex))
		{
			byte[] data = File.ReadAllBytes(strIndex);
			for (int n = 0; n + VOISCAPE_RECORD <= data.Length; n += VOISCAPE_RECORD)
			{
				byte[] rec = new byte[VOISCAPE_RECORD];
				Buffer.BlockCopy(data, n, rec, 0, VOISCAPE_RECORD);
				arrRec.Add(rec);
			}
		}
		return arrRec;
	}

	public static int VoiscapeSave(string strIndex, ArrayList arrRec)
	{
		try
		{
			using (FileStream fs = File.Create(strIndex))
			{
				foreach (byte[] rec in arrRec)
				{
					fs.Write(rec, 0, VOISCAPE_RECORD);
				}
			}
		}
		catch (Exception)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// The picture's file name in a record.
	/// </summary>
	public unsafe static string VoiscapeName(byte[] rec)
	{
		int n = Array.IndexOf(rec, (byte)0, VOISCAPE_NAME);
		fixed (byte* p = rec)
		{
			return new string((sbyte*)p, VOISCAPE_NAME, (n < 0 ? VOISCAPE_RECORD : n) - VOISCAPE_NAME);
		}
	}

	unsafe static string VoiscapeIndex(void* c)
	{
		return new string(*(sbyte**)c);
	}

	unsafe static int VoiscapeFind(ArrayList arrRec, sbyte* pName)
	{
		string strName = new string(pName);
		for (int n = 0; n < arrRec.Count; n++)
		{
			if (string.Compare(VoiscapeName((byte[])arrRec[n]), strName, true) == 0)
			{
				return n;
			}
		}
		return -1;
	}

	/// <summary>
	/// Reads the whole index into the CArray pList.
	/// </summary>
	unsafe static int VoiscapeReadAll(void* c, void* pList)
	{
		if (!File.Exists(VoiscapeIndex(c)))
		{
			return 2;
		}
		ArrayList arrRec = VoiscapeLoad(VoiscapeIndex(c));
		byte** ppData = (byte**)((byte*)pList + 16);
		if (*ppData != null)
		{
			Module1.delete(*ppData);
		}
		*ppData = (byte*)Module1.@new((uint)(arrRec.Count * VOISCAPE_RECORD));
		for (int n = 0; n < arrRec.Count; n++)
		{
			Marshal.Copy((byte[])arrRec[n], 0, (IntPtr)(*ppData + n * VOISCAPE_RECORD), VOISCAPE_RECORD);
		}
		*(int*)((byte*)pList + 8) = arrRec.Count;
		*(int*)((byte*)pList + 12) = arrRec.Count;
		return 0;
	}

	unsafe static int VoiscapeWriteAll(void* c, void* pList)
	{
		ArrayList arrRec = new ArrayList();
		byte* pData = *(byte**)((byte*)pList + 16);
		for (int n = 0; n < *(int*)((byte*)pList + 8); n++)
		{
			byte[] rec = new byte[VOISCAPE_RECORD];
			Marshal.Copy((IntPtr)(pData + n * VOISCAPE_RECORD), rec, 0, VOISCAPE_RECORD);
			arrRec.Add(rec);
		}
		return VoiscapeSave(VoiscapeIndex(c), arrRec);
	}

	/// <summary>
	/// Copies the record at nIndex, or the one named pName when pName is not null, into pRec.
	/// </summary>
	unsafe static int VoiscapeGet(void* c, int nIndex, sbyte* pName, void* pRec)
	{
		ArrayList arrRec = VoiscapeLoad(VoiscapeIndex(c));
		if (pName != null)
		{
			nIndex = VoiscapeFind(arrRec, pName);
		}
		if (nIndex < 0 || nIndex >= arrRec.Count)
		{
			return 2;
		}
		Marshal.Copy((byte[])arrRec[nIndex], 0, (IntPtr)pRec, VOISCAPE_RECORD);
		return 0;
	}

	/// <summary>
	/// Replaces (nMode 0), inserts before (1) or deletes (2) the record at nIndex, or the one named
	/// pName when pName is not null, and writes the index back. An index of the count inserts at
	/// the end.
	/// </summary>
	unsafe static int VoiscapeChange(void* c, int nIndex, sbyte* pName, void* pRec, int nMode)
	{
		ArrayList arrRec = VoiscapeLoad(VoiscapeIndex(c));
		if (pName != null)
		{
			nIndex = VoiscapeFind(arrRec, pName);
		}
		if (nIndex < 0 || nIndex > arrRec.Count || (nIndex == arrRec.Count && nMode != 1))
		{
			return 2;
		}
		byte[] rec = new byte[VOISCAPE_RECORD];
		if (pRec != null)
		{
			Marshal.Copy((IntPtr)pRec, rec, 0, VOISCAPE_RECORD);
		}
		if (nMode == 0)
		{
			arrRec[nIndex] = rec;
		}
		else if (nMode == 1)
		{
			arrRec.Insert(nIndex, rec);
		}
		else
		{
			arrRec.RemoveAt(nIndex);
		}
		return VoiscapeSave(VoiscapeIndex(c), arrRec);
	}

	public unsafe static int PictureIndexReadAll(CPictureIndexFormat* c, PictureEntryList* PEntryList)
	{
		return VoiscapeReadAll(c, PEntryList);
	}

	public unsafe static int PictureIndexGetByIndex(CPictureIndexFormat* c, int Index, CPictureEntry* PEntry)
	{
		return VoiscapeGet(c, Index, null, PEntry);
	}

	public unsafe static int PictureIndexGetByName(CPictureIndexFormat* c, sbyte* pName, CPictureEntry* PEntry)
	{
		return VoiscapeGet(c, -1, pName, PEntry);
	}

	public unsafe static int PictureIndexWriteAll(CPictureIndexFormat* c, PictureEntryList* PEntryList)
	{
		return VoiscapeWriteAll(c, PEntryList);
	}

	public unsafe static int PictureIndexSetByIndex(CPictureIndexFormat* c, int Index, CPictureEntry* PEntry)
	{
		return VoiscapeChange(c, Index, null, PEntry, 0);
	}

	public unsafe static int PictureIndexSetByName(CPictureIndexFormat* c, sbyte* pName, CPictureEntry* PEntry)
	{
		return VoiscapeChange(c, -1, pName, PEntry, 0);
	}

	public unsafe static int PictureIndexAdd(CPictureIndexFormat* c, CPictureEntry* PEntry)
	{
		return VoiscapeChange(c, VoiscapeLoad(VoiscapeIndex(c)).Count, null, PEntry, 1);
	}

	public unsafe static int PictureIndexInsertAtIndex(CPictureIndexFormat* c, int Index, CPictureEntry* PEntry)
	{
		return VoiscapeChange(c, Index, null, PEntry, 1);
	}

	public unsafe static int PictureIndexDeleteByIndex(CPictureIndexFormat* c, int Index)
	{
		return VoiscapeChange(c, Index, null, null, 2);
	}

	public unsafe static int PictureIndexDeleteByName(CPictureIndexFormat* c, sbyte* pName)
	{
		return VoiscapeChange(c, -1, pName, null, 2);
	}

	public unsafe static int ThumbnailReadAll(CThumbnailFormat* c, ThumbnailList* Thumbnails)
	{
		return VoiscapeReadAll(c, Thumbnails);
	}

	public unsafe static int ThumbnailGetByIndex(CThumbnailFormat* c, int Index, CThumbnailData* Thumbnail)
	{
		return VoiscapeGet(c, Index, null, Thumbnail);
	}

	public unsafe static int ThumbnailGetByName(CThumbnailFormat* c, sbyte* pName, CThumbnailData* Thumbnail)
	{
		return VoiscapeGet(c, -1, pName, Thumbnail);
	}

	public unsafe static int ThumbnailWriteAll(CThumbnailFormat* c, ThumbnailList* Thumbnails)
	{
		return VoiscapeWriteAll(c, Thumbnails);
	}

	public unsafe static int ThumbnailSetByIndex(CThumbnailFormat* c, int Index, CThumbnailData* Thumbnail)
	{
		return VoiscapeChange(c, Index, null, Thumbnail, 0);
	}

	public unsafe static int ThumbnailSetByName(CThumbnailFormat* c, sbyte* pName, CThumbnailData* Thumbnail)
	{
		return VoiscapeChange(c, -1, pName, Thumbnail, 0);
	}

	public unsafe static int ThumbnailAdd(CThumbnailFormat* c, CThumbnailData* Thumbnail)
	{
		return VoiscapeChange(c, VoiscapeLoad(VoiscapeIndex(c)).Count, null, Thumbnail, 1);
	}

	public unsafe static int ThumbnailInsertAtIndex(CThumbnailFormat* c, int Index, CThumbnailData* Thumbnail)
	{
		return VoiscapeChange(c, Index, null, Thumbnail, 1);
	}

	public unsafe static int ThumbnailDeleteByIndex(CThumbnailFormat* c, int Index)
	{
		return VoiscapeChange(c, Index, null, null, 2);
	}

	public unsafe static int ThumbnailDeleteByName(CThumbnailFormat* c, sbyte* pName)
	{
		return VoiscapeChange(c, -1, pName, null, 2);
	}
}
