using System;

// The voiscape handle and picture-index/thumbnail functions that Module1.3.cs calls and nothing
// defines yet. Their work is issue 7; until then each says so.
internal partial class Module1
{
	public unsafe static void dtq(CVoicsapeBase* c, int hHandle)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dnr(CPictureIndexFormat* c, i* PEntryList)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dns(CPictureIndexFormat* c, int Index, CPictureEntry* PEntry)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dnt(CPictureIndexFormat* c, sbyte* pName, CPictureEntry* PEntry)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dnu(CPictureIndexFormat* c, i* PEntryList)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dnv(CPictureIndexFormat* c, int Index, CPictureEntry* PEntry)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dnw(CPictureIndexFormat* c, sbyte* pName, CPictureEntry* PEntry)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dnx(CPictureIndexFormat* c, CPictureEntry* PEntry)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dny(CPictureIndexFormat* c, int Index, CPictureEntry* PEntry)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dnz(CPictureIndexFormat* c, int Index)
	{
		throw new NotImplementedException();
	}

	public unsafe static int doa(CPictureIndexFormat* c, sbyte* pName)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dqr(CThumbnailFormat* c, l* Thumbnails)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dqs(CThumbnailFormat* c, int Index, CThumbnailData* Thumbnail)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dqt(CThumbnailFormat* c, sbyte* pName, CThumbnailData* Thumbnail)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dqx(CThumbnailFormat* c, l* Thumbnails)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dqy(CThumbnailFormat* c, int Index, CThumbnailData* Thumbnail)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dqz(CThumbnailFormat* c, sbyte* pName, CThumbnailData* Thumbnail)
	{
		throw new NotImplementedException();
	}

	public unsafe static int dra(CThumbnailFormat* c, CThumbnailData* Thumbnail)
	{
		throw new NotImplementedException();
	}

	public unsafe static int drb(CThumbnailFormat* c, int Index, CThumbnailData* Thumbnail)
	{
		throw new NotImplementedException();
	}

	public unsafe static int drc(CThumbnailFormat* c, int Index)
	{
		throw new NotImplementedException();
	}

	public unsafe static int drd(CThumbnailFormat* c, sbyte* pName)
	{
		throw new NotImplementedException();
	}
}
