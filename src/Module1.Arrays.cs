/*
 * Manages growable native arrays in a CArray-style layout for two element kinds: raw CIcdApFile
 * pointers and CVariable values. It also holds the helpers that free, copy and assign CVariable
 * contents. When full, the pointer array grows by five spare slots. The variant array grows to
 * exactly the requested size and zero-fills new slots so they read as empty. Removal shifts the
 * tail down with a byte copy, and the variant side releases an element's string buffer before the
 * slot is dropped or overwritten. Message-box helpers forward to one tool class, and two ANSI
 * helpers measure and trim text by code-page bytes.
 */
using System;
using System.Windows.Forms;

static partial class Module1
{
    // The CArray types IcdApFilePtrArray and VariantValueArray: count at 8, capacity at 12 and the array at 16, where a 64-bit
    // pointer fits.
    const Int32 offsetof_m_nSize = 8;
    const Int32 offsetof_m_nMaxSize = 12;
    const Int32 offsetof_m_pData = 16;

    public static unsafe HHOOK__* m_hKeyHook;
    public static Int32 m_nProcessMode;

    public const UInt32 LVM_GETHEADER = 0x101F;
    public const UInt32 HDM_GETITEMCOUNT = 0x1200;
    public const UInt32 LVM_SETCOLUMNORDERARRAY = 0x103A;

    /// <summary>
    /// Length of strText in bytes of the ANSI code page, so a double-byte character counts more
    /// than one.
    /// </summary>
    public static Int32 GetAnsiLength(String strText)
    {
        // Delegates to ConvertTool.FileLength. CutToAnsiLength calls this once per candidate
        // prefix, so cutting a long string measures many prefixes.
        return ConvertTool.FileLength(strText);
    }

    /// <summary>
    /// strText cut to at most nLength ANSI bytes, never inside a character.
    /// </summary>
    public static String CutToAnsiLength(String strText, Int32 nLength)
    {
        // Starts from the whole string and drops one UTF-16 unit at a time from the end. A prefix
        // ending on a high surrogate is dropped as well, so a surrogate pair is never split. For
        // example, if the text measures 7 bytes and nLength is 4, units come off until a prefix
        // measures 4 or less. The loop stops at n = 0 at the latest, which gives an empty string.
        Int32 n = strText.Length;
        while (n > 0 && (GetAnsiLength(strText.Substring(0, n)) > nLength || Char.IsHighSurrogate(strText[n - 1])))
        {
            n--;
        }
        return strText.Substring(0, n);
    }

    /// <summary>
    /// ShowFormMessageBox and ShowOwnedMessageBox forward here unchanged, so all three owner-window
    /// variants behave alike.
    /// </summary>
    public static DialogResult ShowToolMessageBox(IWin32Window pWnd, String pText, String pCaption, MessageBoxButtons Mbb, MessageBoxIcon Mbi)
    {
        return MessageBoxTool.CMesseageBoxTool.Show(pWnd, pText, pCaption, Mbb, Mbi);
    }

    public static DialogResult ShowFormMessageBox(IWin32Window pWnd, String pText, String pCaption, MessageBoxButtons Mbb, MessageBoxIcon Mbi)
    {
        return ShowToolMessageBox(pWnd, pText, pCaption, Mbb, Mbi);
    }

    public static DialogResult ShowOwnedMessageBox(IWin32Window pWnd, String pText, String pCaption, MessageBoxButtons Mbb, MessageBoxIcon Mbi)
    {
        return ShowToolMessageBox(pWnd, pText, pCaption, Mbb, Mbi);
    }

    /// <summary>
    /// The only variant with no owner window and with a default-button choice.
    /// </summary>
    public static DialogResult ShowMessageBox(String pText, String pCaption, MessageBoxButtons Mbb, MessageBoxIcon Mbi, MessageBoxDefaultButton Mbdb)
    {
        return MessageBoxTool.CMesseageBoxTool.Show(pText, pCaption, Mbb, Mbi, Mbdb);
    }

    /// <summary>
    /// A negative nLen reads the bytes up to their terminator; otherwise exactly nLen bytes are
    /// taken. The result comes from Marshal.StringToBSTR, so it is released with SysFreeString, as
    /// FreeComBSTR does.
    /// </summary>
    public unsafe static UInt16* A2WBSTR(SByte* lp, Int32 nLen)
    {
        return (UInt16*)System.Runtime.InteropServices.Marshal.StringToBSTR(nLen < 0 ? new String(lp) : new String(lp, 0, nLen));
    }

    public static void ThrowHResult(Int32 hr)
    {
        // Marshal.ThrowExceptionForHR throws only for failure codes (negative HRESULTs); a success
        // code returns without effect.
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
    }

    public unsafe static void FilePtrArrayAllocData(IcdApFilePtrArray* c, CIcdApFile*** ptr, UInt32 Size)
    {
        *ptr = (CIcdApFile**)@new(Size * (UInt32)sizeof(CIcdApFile*));
    }

    public unsafe static void FilePtrArrayAdd(IcdApFilePtrArray* c, CIcdApFile* obj)
    {
        // Example: count 5 and capacity 5 raise the capacity to 10, copy the 5 existing pointers
        // into the new block, free the old one, store obj in slot 5 and set the count to 6. An
        // array with capacity 0 gets 5 slots on its first Add.
        Int32 nSize = *(Int32*)(unchecked((IntPtr)c + offsetof_m_nSize));
        CIcdApFile*** ppArray = (CIcdApFile***)(unchecked((IntPtr)c + offsetof_m_pData));
        if (nSize >= *(Int32*)(unchecked((IntPtr)c + offsetof_m_nMaxSize)))
        {
            // The array grows with five spare slots, as in FileListSetSize and FilePtrArraySetSize.
            CIcdApFile** pOld = *ppArray;
            *(Int32*)(unchecked((IntPtr)c + offsetof_m_nMaxSize)) = nSize + 5;
            FilePtrArrayAllocData(c, ppArray, (UInt32)(nSize + 5));
            // pOld holds the only reference to the old block until its pointers are copied and it
            // is deleted; a null block has nothing to copy.
            if (pOld != null)
            {
                Buffer.MemoryCopy(pOld, *ppArray, nSize * sizeof(CIcdApFile*), nSize * sizeof(CIcdApFile*));
                delete(pOld);
            }
        }
        (*ppArray)[nSize] = obj;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_nSize)) = nSize + 1;
    }

    /// <summary>
    /// Index is expected within 0..count-1; the pointer already in that slot is simply replaced,
    /// not freed.
    /// </summary>
    public unsafe static void FilePtrArraySetAt(IcdApFilePtrArray* c, Int32 Index, CIcdApFile* obj)
    {
        (*(CIcdApFile***)(unchecked((IntPtr)c + offsetof_m_pData)))[Index] = obj;
    }

    public unsafe static void FilePtrArrayRemoveAt(IcdApFilePtrArray* c, Int32 Index)
    {
        CIcdApFile** pArray = *(CIcdApFile***)(unchecked((IntPtr)c + offsetof_m_pData));
        // The count is lowered first, so nSize - Index is the number of pointers after the removed
        // one. For example, count 5 and Index 1 leave count 4 and move the 3 pointers in slots 2-4
        // into slots 1-3. Removing the last slot moves nothing, and the removed pointer's object
        // is not freed.
        Int32 nSize = --*(Int32*)(unchecked((IntPtr)c + offsetof_m_nSize));
        Buffer.MemoryCopy(pArray + Index + 1, pArray + Index, (nSize - Index) * sizeof(CIcdApFile*), (nSize - Index) * sizeof(CIcdApFile*));
    }

    /// <summary>
    /// Releases the string the variable owns and leaves it empty.
    /// </summary>
    public unsafe static void VariantClear(CVariable* c)
    {
        // Only the three string codes own a buffer; pointer codes hold an address that the
        // variable does not free.
        switch (*(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)))
        {
            case VariableTypeCharString:
            case VariableTypeUCharString:
            case VariableTypeWideString:
                VariantFreeString(c);
                break;
        }
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeEmpty;
        *(Int64*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = 0;
    }

    public unsafe static void VariantFreeString(CVariable* c)
    {
        // Passing the slot's address lets VariantFreeBuffer null the slot and zero vLength in one
        // place.
        VariantFreeBuffer(c, (void**)(unchecked((IntPtr)c + offsetof_m_pAnyData)));
    }

    public unsafe static void VariantCopyCharString(CVariable* c, SByte* pStr)
    {
        // strlen gives the byte count without the terminator, so CopyString copies that many bytes
        // plus one.
        CopyString(c, pStr, (Int32)strlen(pStr), 1);
    }

    public unsafe static void VariantCopyUCharString(CVariable* c, Byte* pStr)
    {
        CopyString(c, pStr, (Int32)strlen((SByte*)pStr), 1);
    }

    public unsafe static void VariantCopyWideString(CVariable* c, UInt16* pStr)
    {
        // wcslen counts 4-byte characters on Linux, so the UTF-16 units are counted here.
        Int32 nLength = 0;
        while (pStr[nLength] != 0)
        {
            nLength++;
        }
        CopyString(c, pStr, nLength, 2);
    }

    /// <summary>
    /// Copies nLength characters of nCharSize bytes and the terminator into a new buffer at the
    /// data slot; vLength gets the byte length without the terminator.
    /// </summary>
    unsafe static void CopyString(CVariable* c, void* pStr, Int32 nLength, Int32 nCharSize)
    {
        // Example: a wide string of 3 units gives nBytes (3 + 1) * 2 = 8 and vLength 6. CopyString
        // does not free a buffer already in the slot, so its VariantSetString callers free or
        // clear it first.
        Int32 nBytes = (nLength + 1) * nCharSize;
        void* pBuffer = @new((UInt32)nBytes);
        Buffer.MemoryCopy(pStr, pBuffer, nBytes, nBytes);
        *(void**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = pBuffer;
        *(Int32*)(unchecked((IntPtr)c + offsetof_vLength)) = nLength * nCharSize;
    }

    /// <summary>
    /// Assignment: a string is copied into a buffer of its own, any other value as it is.
    /// </summary>
    public unsafe static void VariantCopyFrom(CVariable* c, CVariable* @ref)
    {
        // Strings are deep-copied through VariantSetString, so c and @ref each own a separate
        // buffer. The default branch copies the type, all 8 data bytes and the length, so a
        // pointer type leaves both variables pointing at the same memory.
        switch (VariantGetType(@ref))
        {
            case VariableTypeCharString:
                VariantSetString(c, VariantGetCharPtr(@ref));
                break;
            case VariableTypeUCharString:
                VariantSetString(c, VariantGetUCharPtr(@ref));
                break;
            case VariableTypeWideString:
                VariantSetString(c, VariantGetUShortPtr(@ref));
                break;
            default:
                VariantClear(c);
                *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariantGetType(@ref);
                *(Int64*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = VariantGetInt64(@ref);
                *(Int32*)(unchecked((IntPtr)c + offsetof_vLength)) = VariantGetLength(@ref);
                break;
        }
    }

    unsafe static CVariable* ElementAt(VariantValueArray* c, Int32 Index)
    {
        // Index is scaled by sizeof(CVariable) through pointer arithmetic and is not compared with
        // the count or capacity.
        return *(CVariable**)(unchecked((IntPtr)c + offsetof_m_pData)) + Index;
    }

    /// <summary>
    /// SetSize: new elements start empty, and elements past the new size are released.
    /// </summary>
    public unsafe static void VariantValueArraySetSize(VariantValueArray* c, Int32 Size)
    {
        Int32 nSize = *(Int32*)(unchecked((IntPtr)c + offsetof_m_nSize));
        CVariable** ppData = (CVariable**)(unchecked((IntPtr)c + offsetof_m_pData));
        // Growth sets the capacity to exactly Size, with no spare slots, so VariantValueArrayAdd
        // reallocates whenever the count reaches the capacity. Elements move by byte copy, so
        // their string buffers pass to the new block without being copied or freed.
        if (Size > *(Int32*)(unchecked((IntPtr)c + offsetof_m_nMaxSize)))
        {
            CVariable* pOld = *ppData;
            *ppData = (CVariable*)@new((UInt32)(Size * sizeof(CVariable)));
            *(Int32*)(unchecked((IntPtr)c + offsetof_m_nMaxSize)) = Size;
            if (pOld != null)
            {
                Buffer.MemoryCopy(pOld, *ppData, nSize * sizeof(CVariable), nSize * sizeof(CVariable));
                delete(pOld);
            }
        }
        // default(CVariable) zeroes the element, and type 0 is VariableTypeEmpty. Example: count
        // 2, capacity 2 and Size 5 give a 5-slot block with 2 copied and 3 empty elements.
        // Shrinking from 5 to 1 clears elements 1-4 but keeps the capacity at 5.
        for (Int32 n = nSize; n < Size; n++)
        {
            (*ppData)[n] = default(CVariable);
        }
        for (Int32 n = Size; n < nSize; n++)
        {
            VariantClear(*ppData + n);
        }
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_nSize)) = Size;
    }

    public unsafe static void VariantValueArrayAdd(VariantValueArray* c, CVariable* refVariable)
    {
        Int32 nSize = *(Int32*)(unchecked((IntPtr)c + offsetof_m_nSize));
        // After SetSize the new last element is empty, so VariantAssign fills a fresh slot with a
        // copy of refVariable.
        VariantValueArraySetSize(c, nSize + 1);
        VariantAssign(ElementAt(c, nSize), refVariable);
    }

    public unsafe static void VariantValueArraySetAt(VariantValueArray* c, Int32 Index, CVariable* refVariable)
    {
        VariantAssign(ElementAt(c, Index), refVariable);
    }

    public unsafe static void VariantValueArrayRemoveAt(VariantValueArray* c, Int32 Index)
    {
        // The element is cleared before the shift overwrites it, so its string buffer is freed and
        // not left unreferenced. The shift then works as in FilePtrArrayRemoveAt.
        VariantClear(ElementAt(c, Index));
        Int32 nSize = --*(Int32*)(unchecked((IntPtr)c + offsetof_m_nSize));
        Buffer.MemoryCopy(ElementAt(c, Index + 1), ElementAt(c, Index), (nSize - Index) * sizeof(CVariable), (nSize - Index) * sizeof(CVariable));
    }

    public unsafe static void VariantValueArrayRemoveAll(VariantValueArray* c)
    {
        // SetSize(0) first clears each element's string; only then is the block freed and the
        // capacity set to zero.
        VariantValueArraySetSize(c, 0);
        CVariable** ppData = (CVariable**)(unchecked((IntPtr)c + offsetof_m_pData));
        if (*ppData != null)
        {
            delete(*ppData);
            *ppData = null;
        }
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_nMaxSize)) = 0;
    }

    public unsafe static CVariable* VariantArrayElementAt(CVariableArray* c, Int32 Index)
    {
        // A CVariableArray keeps its value array 4 bytes in, so its count field sits at 4 + 8 =
        // 12, the field VariantArrayResetCount writes.
        return ElementAt((VariantValueArray*)(unchecked((IntPtr)c + 4)), Index);
    }

    /// <summary>
    /// These IntPtr overloads let callers that hold plain handles reach the same element and data
    /// helpers.
    /// </summary>
    public unsafe static IntPtr VariantArrayElementAt(IntPtr c, Int32 Index)
    {
        return (IntPtr)VariantArrayElementAt((CVariableArray*)c, Index);
    }

    public unsafe static Int32 VariantGetInt(IntPtr c)
    {
        return VariantGetInt((CVariable*)c);
    }

    public unsafe static IntPtr VariantGetVoidPtr(IntPtr c)
    {
        return (IntPtr)VariantGetVoidPtr((CVariable*)c);
    }

    public unsafe static void CVAL_KillVal(CVariableArray* c, Int32 bFree)
    {
        // A nonzero bFree releases the elements and the block. Zero only sets the count to 0 and
        // keeps the block and capacity for reuse.
        if (bFree != 0)
        {
            VariantArrayRemoveAll(c);
        }
        else
        {
            VariantArrayResetCount(c);
        }
    }

    public unsafe static CVariable* CVAL_Element(CVariableArray* c, Int32 Index)
    {
        return VariantArrayElementAt(c, Index);
    }

    public unsafe static Int32 CVAL_IntVal(CVariable* c)
    {
        return VariantGetInt(c);
    }
}
