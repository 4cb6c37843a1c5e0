using System.Runtime.InteropServices;

// Native types of the program's native layer, as Module1 and the forms name them. Most are only
// seen through pointers (handles, or objects read at byte offsets by Module1), so they are empty;
// the few with named members give those members at offsets that keep clear of the offset users.

public struct HWND__ {}
public struct HDC__ {}
public struct HDROP__ {}
public struct HHOOK__ {}
public struct HINSTANCE__ {}
public struct HKEY__ {}
public struct HMIXER__ {}
public struct HMIXEROBJ__ {}
public struct HPEN__ {}
public struct IMalloc {}
public struct IShellFolder {}
public struct IUnknown {}
public struct _ACL {}
public struct _FILETIME {}
public struct _GUID {}
public struct _ITEMIDLIST {}
public struct _OSVERSIONINFOA {}
public struct _OVERLAPPED {}
public struct _PROCESS_INFORMATION {}
public struct _RTL_CRITICAL_SECTION {}
public struct _SECURITY_ATTRIBUTES {}
public struct _SHFILEINFOA {}
public struct _SHFILEOPSTRUCTA {}
public struct _SID_IDENTIFIER_AUTHORITY {}
public struct _STARTUPINFOA {}
public struct _SYSTEMTIME {}
public struct _ULARGE_INTEGER {}
public struct _WIN32_FIND_DATAA {}
public struct _browseinfoA {}
public struct _iobuf {}
public struct _s__ThrowInfo {}
public struct stat {}
public struct tm {}
public struct tMIXERCONTROLDETAILS {}
public struct tagMIXERLINEA {}
public struct tagMIXERLINECONTROLSA {}
public struct tagMSG {}
public struct tagPOINT {}
public struct tagRECT {}
public struct tagSCROLLINFO {}
public struct tagVARIANT {}
public struct tagWINDOWPLACEMENT {}
public struct CComBSTR {}

// Opaque handle of one PC file; never read through.
public struct CIcdApFile {}

// Variant: +16 value or pointer (8 bytes), +24 type code, +28 string length (Module1.Variables.cs).
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct CVariable {}

// Array of CVariable by value (CArray): +8 count, +12 capacity, +16 element pointer (8 bytes;
// the 4-byte slot at +4 cannot hold a 64-bit pointer).
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VariantValueArray {}

// Holds its `VariantValueArray` at +4, so the count is at +12 (VariantArrayResetCount).
[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct CVariableArray {}

// Array of CIcdApFile* (CArray): +8 count, +12 capacity, +16 pointer array, as for VariantValueArray.
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct IcdApFilePtrArray {}

// Holds its `IcdApFilePtrArray` at +4, so the count is at +12 (FileListGetCount).
[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct CIcdApFileList {}

// Voice file reader: +64 format code, +84 frame entries of 8 bytes, +32852 entry count.
[StructLayout(LayoutKind.Explicit, Size = 32856)]
public struct Cvfa {}

public struct CThumbnailData {}
// Picture entry list (count at +8) and thumbnail list.
public struct PictureEntryList {}
public struct ThumbnailList {}

public struct CVoicsapeBase {}
public struct CPictureIndexFormat {}
public struct CThumbnailFormat {}

// Voiscape container: +4 picture index, +12 thumbnails, +3264/+3268/+3272 file handles, +3276 flags.
[StructLayout(LayoutKind.Explicit)]
public struct CVoiscapeFormat
{
	[FieldOffset(3280)] public ushort fmttag;
}

// One picture of the index, allocated with 40 bytes.
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct CPictureEntry
{
	[FieldOffset(0)] public byte pid;
	[FieldOffset(1)] public byte reservePlay;
	[FieldOffset(4)] public int offset;
}

// Allocated with 8 bytes.
public struct ICD_TIME_t
{
	public short hour;
	public short min;
	public short sec;
	public short msec;
}

namespace std
{
	public struct _String_base {}
}

namespace ATL
{
	namespace _ATL_SAFE_ALLOCA_IMPL
	{
		public struct ah {}
	}
}
