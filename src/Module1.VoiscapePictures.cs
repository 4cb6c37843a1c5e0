/*
 * Routes picture and thumbnail operations on a CVoiscapeFormat through a flag word at byte offset
 * 3276 and two embedded parts: a picture index at offset 4 and thumbnail data at offset 12. Bit 1
 * of the flag word gates every picture operation, and bit 2 says whether thumbnails follow along.
 * Each operation returns 9 when bit 1 is clear. Otherwise it runs the picture-index call and
 * returns any nonzero code at once. If bit 2 is set, it then repeats the same index or name
 * against the thumbnail part. Zero means every step run succeeded. The _tcs helpers forward to the
 * Module1 _mbs functions unchanged.
 */
using System;


internal partial class Module1
{
	public unsafe static sbyte* _tcsrchr(sbyte* _s1, uint _c)
	{
		return (sbyte*)Module1._mbsrchr((byte*)_s1, _c);
	}

	/// <summary>
	/// Passes the three handles at offsets 3264, 3272 and 3268 to VoiscapeBaseCloseHandle in that order, then clears
	/// the flag word at 3276, so due, VoiscapeGetPictureFlag and VoiscapeGetThumbnailFlag all report 0 afterwards.
	/// </summary>
	public unsafe static void VoiscapeClose(CVoiscapeFormat* c)
	{
		Module1.VoiscapeBaseCloseHandle((CVoicsapeBase*)c, *(int*)((byte*)c + 3264));
		Module1.VoiscapeBaseCloseHandle((CVoicsapeBase*)c, *(int*)((byte*)c + 3272));
		Module1.VoiscapeBaseCloseHandle((CVoicsapeBase*)c, *(int*)((byte*)c + 3268));
		*(int*)((byte*)c + 3276) = 0;
	}

	public unsafe static int due(CVoiscapeFormat* c)
	{
		// Example: a flag word of 6 gives due 0, VoiscapeGetPictureFlag 1 and
		// VoiscapeGetThumbnailFlag 1, while a word of 1 gives 1, 0 and 0.
		return *(int*)((byte*)c + 3276) & 1;
	}

	public unsafe static int VoiscapeGetPictureFlag(CVoiscapeFormat* c)
	{
		return *(int*)((byte*)c + 3276) >> 1 & 1;
	}

	public unsafe static int VoiscapeGetThumbnailFlag(CVoiscapeFormat* c)
	{
		return *(int*)((byte*)c + 3276) >> 2 & 1;
	}

	public unsafe static int VoiscapeReadAllPictures(CVoiscapeFormat* c, PictureEntryList* PEntryList, ThumbnailList* Thumbnails)
	{
		// With bit 1 clear this returns 9 before anything is written. That includes the zeroing of
		// the int at offset 8 of PEntryList, which otherwise comes just before the index read.
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		*(int*)((byte*)PEntryList + 8) = 0;
		// The picture index comes first. A later thumbnail failure does not undo what PictureIndexReadAll has
		// already written.
		int result = Module1.PictureIndexReadAll((CPictureIndexFormat*)((byte*)c + 4), PEntryList);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailReadAll((CThumbnailFormat*)((byte*)c + 12), Thumbnails);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeGetPictureByIndex(CVoiscapeFormat* c, int Index, CPictureEntry* PEntry, CThumbnailData* Thumbnail)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		// Index goes unchanged to both parts, so an entry and its thumbnail are fetched from the
		// same position. No range check happens in this method.
		int result = Module1.PictureIndexGetByIndex((CPictureIndexFormat*)((byte*)c + 4), Index, PEntry);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailGetByIndex((CThumbnailFormat*)((byte*)c + 12), Index, Thumbnail);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeGetPictureByName(CVoiscapeFormat* c, sbyte* pName, CPictureEntry* PEntry, CThumbnailData* Thumbnail)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		// The same pName is passed to the thumbnail lookup, so both parts are searched by one
		// name.
		int result = Module1.PictureIndexGetByName((CPictureIndexFormat*)((byte*)c + 4), pName, PEntry);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailGetByName((CThumbnailFormat*)((byte*)c + 12), pName, Thumbnail);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeWriteAllPictures(CVoiscapeFormat* c, PictureEntryList* PEntryList, ThumbnailList* Thumbnails)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		// The index is written first. If the thumbnail write then fails, its code is returned with
		// the index already written.
		int result = Module1.PictureIndexWriteAll((CPictureIndexFormat*)((byte*)c + 4), PEntryList);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailWriteAll((CThumbnailFormat*)((byte*)c + 12), Thumbnails);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeSetPictureByIndex(CVoiscapeFormat* c, int Index, CPictureEntry* PEntry, CThumbnailData* Thumbnail)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		int result = Module1.PictureIndexSetByIndex((CPictureIndexFormat*)((byte*)c + 4), Index, PEntry);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailSetByIndex((CThumbnailFormat*)((byte*)c + 12), Index, Thumbnail);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeSetPictureByName(CVoiscapeFormat* c, sbyte* pName, CPictureEntry* PEntry, CThumbnailData* Thumbnail)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		int result = Module1.PictureIndexSetByName((CPictureIndexFormat*)((byte*)c + 4), pName, PEntry);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailSetByName((CThumbnailFormat*)((byte*)c + 12), pName, Thumbnail);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeAddPicture(CVoiscapeFormat* c, CPictureEntry* PEntry, CThumbnailData* Thumbnail)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		// Add takes no position; the thumbnail part receives only Thumbnail, with nothing from the
		// picture step.
		int result = Module1.PictureIndexAdd((CPictureIndexFormat*)((byte*)c + 4), PEntry);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailAdd((CThumbnailFormat*)((byte*)c + 12), Thumbnail);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeInsertPictureAtIndex(CVoiscapeFormat* c, int Index, CPictureEntry* PEntry, CThumbnailData* Thumbnail)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		// The index insert runs first. A failing thumbnail insert returns its code without undoing
		// the index insert.
		int result = Module1.PictureIndexInsertAtIndex((CPictureIndexFormat*)((byte*)c + 4), Index, PEntry);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailInsertAtIndex((CThumbnailFormat*)((byte*)c + 12), Index, Thumbnail);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeDeletePictureByIndex(CVoiscapeFormat* c, int Index)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		// When bit 2 is clear only the index entry is deleted and the thumbnail part is left as it
		// is.
		int result = Module1.PictureIndexDeleteByIndex((CPictureIndexFormat*)((byte*)c + 4), Index);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailDeleteByIndex((CThumbnailFormat*)((byte*)c + 12), Index);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static int VoiscapeDeletePictureByName(CVoiscapeFormat* c, sbyte* pName)
	{
		if ((*(int*)((byte*)c + 3276) & 2) == 0)
		{
			return 9;
		}
		int result = Module1.PictureIndexDeleteByName((CPictureIndexFormat*)((byte*)c + 4), pName);
		if (result != 0)
		{
			return result;
		}
		if ((*(int*)((byte*)c + 3276) & 4) != 0)
		{
			result = Module1.ThumbnailDeleteByName((CThumbnailFormat*)((byte*)c + 12), pName);
			if (result != 0)
			{
				return result;
			}
		}
		return 0;
	}

	public unsafe static sbyte* _tcschr(sbyte* _s1, uint _c)
	{
		return (sbyte*)Module1._mbschr((byte*)_s1, _c);
	}

	public unsafe static int _tcsncicmp(sbyte* _s1, sbyte* _s2, uint _n)
	{
		return Module1._mbsnicmp((byte*)_s1, (byte*)_s2, _n);
	}
}
