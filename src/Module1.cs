internal partial class Module1
{
/// <summary>
/// No CallingConvention is given, so the platform default applies, which is stdcall on Windows. No
/// CharSet is given, so the C# default of ANSI marshaling converts both strings through the system
/// code page. Because ExactSpelling is false, the runtime first looks for the plain export name and
/// then falls back to MessageBoxExA. The result is the ID of the button the user pressed, or zero
/// on failure. A null owner window gives an unowned box. wLanguageId picks the language of the
/// predefined button texts. Unlike every other import here, it carries no security or MethodImpl
/// attribute.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("user32", EntryPoint="MessageBoxEx")]
public static extern unsafe int MsgBoxEx(HWND__* hWnd, string pText, string pCaption, uint uType, ushort wLanguageId);

/// <summary>
/// The @ prefix lets the C# keyword new serve as the method name, while EntryPoint binds it to the
/// export called new. SuppressUnmanagedCodeSecurity skips the per-call stack walk for
/// unmanaged-code permission wherever code access security is enforced. PreserveSig hands the
/// native return back unchanged instead of mapping it to an exception. Cdecl means the caller pops
/// the arguments, and this must match the export or the stack is left unbalanced. It takes one
/// 32-bit unsigned value and returns an untyped pointer.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="new", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* @new(uint p0);

/// <summary>
/// This binds the export named delete, which takes one untyped pointer and returns nothing. The
/// same pointer must not be passed twice, and it must come from the allocator this export is
/// written for.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="delete", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void delete(void* p0);

/// <summary>
/// p0 is the path to expand and p1 receives the long form, with p2 giving p1's capacity in
/// characters. On success the result is the copied length without the terminator. If p1 is too
/// small, the result is the size needed including the terminator, so a result greater than p2 means
/// "retry with a bigger buffer". Zero means failure, with the reason in GetLastError. p0 and p1 may
/// point to the same buffer.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetLongPathNameA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetLongPathNameA(sbyte* p0, sbyte* p1, uint p2);

/// <summary>
/// This is the counterpart of GetLongPathNameA at 17 and uses the same buffer rules. It returns the
/// copied length on success, the required size including the terminator when p2 is too small, and
/// zero on failure. On volumes where 8.3 name generation is disabled, the output can equal the
/// input.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetShortPathNameA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetShortPathNameA(sbyte* p0, sbyte* p1, uint p2);

/// <summary>
/// This C runtime helper for C++ exception objects takes a buffer pointer and an int, and it is the
/// counterpart of the registration call at 32. The helpers at 27 to 47 form one group and should be
/// kept together so that their entry points stay consistent.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="__CxxUnregisterExceptionObject", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

/// <summary>
/// This registration helper from MSVCRT.dll takes two pointers and returns an int status. Whatever
/// it registers is later handed to the unregistration call at 27.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="__CxxRegisterExceptionObject", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

/// <summary>
/// This takes no arguments and returns an int; being a size query, its result is what a caller
/// would use to size the buffer passed to the register and unregister helpers.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="__CxxQueryExceptionSize", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int __CxxQueryExceptionSize();

/// <summary>
/// This takes one pointer and returns an int. It belongs to the same group of C runtime exception
/// helpers as 27 to 47.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="__CxxDetectRethrow", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int __CxxDetectRethrow(void* p0);

/// <summary>
/// This takes three pointers and an int and returns an int. As an exception-filter helper, its int
/// result decides whether a handler accepts an exception, so the value must be passed on unchanged.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="__CxxExceptionFilter", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

/// <summary>
/// p0 names any directory on the volume, and null means the current drive. p1 receives the bytes
/// free to the calling user, which respects disk quotas. p2 receives the total bytes and p3
/// receives all free bytes. Any of the three outputs may be null. The result is nonzero on success.
/// These 64-bit values do not wrap the way the 32-bit cluster counts from GetDiskFreeSpaceA at 1067
/// can on large volumes.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetDiskFreeSpaceExA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetDiskFreeSpaceExA(sbyte* p0, _ULARGE_INTEGER* p1, _ULARGE_INTEGER* p2, _ULARGE_INTEGER* p3);

/// <summary>
/// This raises a C++ exception whose object is at p0, with p1 describing its type for catch
/// matching. The call does not return normally, so code after it runs only if a handler resumes
/// execution. The object at p0 must stay valid while handlers examine it.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_CxxThrowException", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

/// <summary>
/// This sends a zero-terminated ANSI string to an attached debugger, or to a system debug monitor.
/// It has no visible effect otherwise and returns nothing, so it cannot report whether anyone
/// received the text.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="OutputDebugStringA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void OutputDebugStringA(sbyte* p0);

/// <summary>
/// This atomically stores p1 into the 32-bit int at p0 and returns the previous value, so only one
/// of several racing threads sees any given old value. p0 must be 4-byte aligned. If it points into
/// managed memory, that memory must be pinned for the call.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="InterlockedExchange", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int InterlockedExchange(int* p0, int p1);

/// <summary>
/// This returns the system ANSI code page identifier. Every A-suffixed import in this class, and
/// every sbyte* string they take, is read in that code page, as is code page 0 (CP_ACP) in
/// MultiByteToWideChar at 972.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetACP", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint GetACP();

/// <summary>
/// p0 is a locale ID, p1 selects which piece of locale data to return, p2 is the output buffer and
/// p3 is its size in characters. With p3 set to zero, p2 is not written and the result is the size
/// needed including the terminator. Zero means failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetLocaleInfoA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);

/// <summary>
/// This returns the locale ID of the calling thread, which suits p0 of GetLocaleInfoA at 77 and the
/// locale argument of the date and time formatters at 977 and 982.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetThreadLocale", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint GetThreadLocale();

/// <summary>
/// Before the call, the caller must set the first field of the struct, dwOSVersionInfoSize, to the
/// struct's byte size, or the call fails. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetVersionExA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetVersionExA(_OSVERSIONINFOA* p0);

/// <summary>
/// p0 is the exception code and p1 holds flags such as noncontinuable. p2 counts the pointer-sized
/// arguments stored at p3. When p2 is zero, p3 may be null. Arguments beyond the system maximum per
/// exception are not delivered. The call returns only if a handler continues execution.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="RaiseException", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void RaiseException(uint p0, uint p1, uint p2, uint* p3);

/// <summary>
/// The system keeps using this structure between calls, so it must live at a fixed address for the
/// whole life of the lock. Managed memory therefore has to be pinned or allocated natively. It must
/// be initialized exactly once before any thread enters it.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="InitializeCriticalSection", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

/// <summary>
/// This frees the system resources of a critical section initialized through 97. No thread may own
/// or wait on it at that point, and it must be initialized again before any later use.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="DeleteCriticalSection", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

/// <summary>
/// This reads the BSTR's length prefix and returns the byte count without the terminator, so
/// embedded zero bytes are counted. A null BSTR gives zero.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLEAUT32.dll", EntryPoint="SysStringByteLen", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint SysStringByteLen(ushort* p0);

/// <summary>
/// This allocates a BSTR and copies p1 raw bytes from p0 with no character conversion, then adds a
/// terminator. If p0 is null, the contents are left uninitialized. The result is null when memory
/// runs out and must be released with SysFreeString at 1157.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLEAUT32.dll", EntryPoint="SysAllocStringByteLen", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe ushort* SysAllocStringByteLen(sbyte* p0, uint p1);

/// <summary>
/// p0 is the destination and p1 the source. The destination is cleared first, so it must already
/// hold a valid or VT_EMPTY variant; VariantInit at 1087 provides that. Strings are duplicated and
/// interfaces gain a reference, so the two variants own separate copies. The HRESULT comes back as
/// an int, and a negative value means failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLEAUT32.dll", EntryPoint="VariantCopy", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

/// <summary>
/// p0 is the hook handle, p1 the hook code, and p2 and p3 the message parameters, declared here as
/// 32-bit values. A hook procedure passes the event on by calling this and normally returns its
/// result, so that later hooks in the chain still see the event.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="CallNextHookEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int CallNextHookEx(HHOOK__* p0, int p1, uint p2, int p3);

/// <summary>
/// This removes a hook installed earlier, and the handle is dead afterwards. The result is nonzero
/// on success. A hook procedure can still be running on another thread while this returns.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="UnhookWindowsHookEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int UnhookWindowsHookEx(HHOOK__* p0);

/// <summary>
/// p1 and p2 give the new left and top corner, p3 and p4 the width and height, and p5 nonzero
/// forces a repaint. Top-level windows use screen coordinates and child windows use their parent's
/// client coordinates. For example, a 400-pixel-wide window on a 1024-pixel-wide screen is
/// horizontally centred at x = (1024 − 400) / 2 = 312.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="MoveWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

/// <summary>
/// p0 selects a metric, such as the screen width. An unknown index returns zero and sets no error
/// code, so zero cannot be told apart from a metric whose value really is zero.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetSystemMetrics", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int GetSystemMetrics(int p0);

/// <summary>
/// This returns the handle of the desktop window, which fills the whole screen. The handle belongs
/// to the system and is never released.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetDesktopWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HWND__* GetDesktopWindow();

/// <summary>
/// This fills the rectangle in screen coordinates, and right and bottom lie just outside the
/// window. Width is therefore right − left: left 100 and right 500 give 400 pixels. The result is
/// nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetWindowRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

/// <summary>
/// This returns the window the user is currently working with. It can be null while activation is
/// moving between windows, so callers must handle a null handle.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetForegroundWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HWND__* GetForegroundWindow();

/// <summary>
/// The returned ID identifies the calling thread system-wide, for example as the target of
/// PostThreadMessageA at 1177. It is unique only while the thread runs and may be reused after the
/// thread exits.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetCurrentThreadId", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint GetCurrentThreadId();

/// <summary>
/// This writes the cursor position in screen coordinates into p0. ScreenToClient at 707 converts it
/// to a window's client coordinates. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetCursorPos", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetCursorPos(tagPOINT* p0);

/// <summary>
/// p0 and p1 must be the same window and timer ID that created the timer. Timer messages already in
/// the queue are not removed, so one tick can still arrive after the timer is killed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="KillTimer", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int KillTimer(HWND__* p0, uint p1);

/// <summary>
/// Every successful CoInitialize at 1212 or CoInitializeEx at 197 on a thread, including one that
/// returned S_FALSE, needs exactly one matching call here on the same thread. COM interface
/// pointers from that thread must be released before the last call.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("ole32.dll", EntryPoint="CoUninitialize", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void CoUninitialize();

/// <summary>
/// This binds the export named free in _ICOMMON_.dll. It takes one untyped pointer, returns nothing
/// and uses cdecl. A pointer must not be passed to it more than once.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="free", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void free(void* p0);

/// <summary>
/// p0 is the class name, which may instead carry an atom in its low word, and p1 is the module
/// instance that registered the class. The call fails while any window of that class still exists.
/// The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="UnregisterClassA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int UnregisterClassA(sbyte* p0, HINSTANCE__* p1);

/// <summary>
/// p0 and p1 are screen coordinates. If the cursor is confined to a rectangle, the position is
/// clipped to it. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SetCursorPos", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int SetCursorPos(int p0, int p1);

/// <summary>
/// p0 is the class ID, and p1 must be null unless the object is being aggregated. p2 selects the
/// server context, p3 is the interface ID, and p4 receives the interface pointer. On success the
/// caller owns one reference and must Release it. COM must already be initialized on the calling
/// thread, or the call fails. The HRESULT comes back as an int, and a negative value means failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLE32.dll", EntryPoint="CoCreateInstance", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

/// <summary>
/// p0 is reserved and must be null, and p1 picks the threading model. The result is S_OK on first
/// initialization, or S_FALSE if the thread was already initialized, which still needs a
/// CoUninitialize at 172. It is RPC_E_CHANGED_MODE when the thread already runs a different model,
/// and that case must not be balanced.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLE32.dll", EntryPoint="CoInitializeEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int CoInitializeEx(void* p0, uint p1);

/// <summary>
/// This calls the target window procedure and waits for it to return, then passes back that
/// procedure's result. If the window belongs to another thread, the call blocks until that thread
/// processes messages. p1 is the message, and p2 and p3 are the parameters at 32-bit width.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SendMessageA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

/// <summary>
/// The C runtime calls this when a pure virtual function is invoked through a partly built or
/// partly destroyed object. By default it ends the process, so it is not meant to be called
/// directly.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_purecall", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void _purecall();

/// <summary>
/// This copies p2 bytes from p1 to p0 and gives the correct result even when the two ranges
/// overlap. It returns p0.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="memmove", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

/// <summary>
/// The result is nonzero when the path names an existing directory and zero otherwise. The nonzero
/// value need not be 1, so tests must compare against zero.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shlwapi.dll", EntryPoint="PathIsDirectoryA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int PathIsDirectoryA(sbyte* p0);

/// <summary>
/// The struct's source and destination fields must each be lists of paths ended by an extra zero
/// byte, so even a single path needs two terminators. Zero means success. A nonzero result is a
/// shell code, not necessarily a GetLastError value. The struct's aborted flag is set when the user
/// cancels. Requested name mappings are released with SHFreeNameMappings at 812.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="SHFileOperationA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SHFileOperationA(_SHFILEOPSTRUCTA* p0);

/// <summary>
/// The result is nonzero when the path exists, whether it is a file or a directory. Paths longer
/// than the classic MAX_PATH of 260 characters are not supported by this ANSI form.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shlwapi.dll", EntryPoint="PathFileExistsA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int PathFileExistsA(sbyte* p0);

/// <summary>
/// This takes the address of a C++ standard-library string base object and returns nothing. The
/// native side reads or changes that object in place, so it must stay at a fixed address for the
/// call.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvd", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void dvd(std._String_base* p0);

/// <summary>
/// This has the same signature as dve's sibling at 232: a pointer to a standard-library string base
/// object and no result, bound by its exact export name.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dve", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void dve(std._String_base* p0);

/// <summary>
/// This compares at most p2 bytes, not characters, of two multibyte strings under the current
/// multibyte code page, and stops early at a terminator. The result is negative, zero or positive,
/// and only its sign is meaningful.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsnbcmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int _mbsnbcmp(byte* p0, byte* p1, uint p2);

/// <summary>
/// This counts bytes before the first zero byte. It has no upper bound, so the buffer must be
/// terminated. For double-byte text this is a byte count, unlike _mbslen at 1222, which counts
/// characters.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="strlen", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint strlen(sbyte* p0);

/// <summary>
/// This edits the buffer in place, removing the trailing file name and its backslash:
/// "C:\dir\file.txt" becomes "C:\dir", while a root such as "C:\" is left unchanged. The result is
/// nonzero only when something was removed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shlwapi.dll", EntryPoint="PathRemoveFileSpecA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int PathRemoveFileSpecA(sbyte* p0);

/// <summary>
/// This takes a byte-string pointer and a 32-bit unsigned value and returns an int. The string must
/// be zero-terminated and must stay valid until the call returns.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convGetConvertSize", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int convGetConvertSize(sbyte* p0, uint p1);

/// <summary>
/// This closes a C runtime file descriptor, not a Win32 handle. It returns 0 on success and -1 on
/// failure. The descriptor number may be reused by a later open.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_close", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int _close(int p0);

/// <summary>
/// p1 must have room for at least MAX_PATH, which is 260 bytes. The call returns zero for ID lists
/// that have no file-system path, such as virtual shell folders. The ID list remains owned by the
/// caller.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="SHGetPathFromIDListA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SHGetPathFromIDListA(_ITEMIDLIST* p0, sbyte* p1);

/// <summary>
/// The C# name is AllocMemory, but binding uses only the EntryPoint string dvf. Renaming the method
/// leaves the native link unchanged, while editing EntryPoint rebinds it. It takes a 32-bit
/// unsigned value and returns an untyped pointer.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvf", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* AllocMemory(uint p0);

/// <summary>
/// This shows the folder picker and returns an item ID list, or null if the user cancels. The list
/// is allocated by the shell allocator and must be freed through it, either with the IMalloc from
/// SHGetMalloc at 427 or with CoTaskMemFree at 912. SHGetPathFromIDListA at 267 turns it into a
/// path.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="SHBrowseForFolderA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe _ITEMIDLIST* SHBrowseForFolderA(_browseinfoA* p0);

/// <summary>
/// This copies at most p2 bytes of a multibyte string. When the source is p2 bytes or longer, no
/// terminator is written, so the caller must terminate p0. It returns p0.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsnbcpy", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe byte* _mbsnbcpy(byte* p0, byte* p1, uint p2);

/// <summary>
/// This takes a zero-terminated byte string and a 32-bit unsigned value and returns an int, bound
/// by exact export name with cdecl.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convCheckCanConvertFileToFileType", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int convCheckCanConvertFileToFileType(sbyte* p0, uint p1);

/// <summary>
/// p0 is the address of an array of byte-string pointers. The array and every string it points to
/// must stay valid and unmoved until the call returns, because no marshaler pins them. The other
/// arguments are an int, a further string and a 16-bit short, and the result is an int.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convFileCombine", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int convFileCombine(sbyte** p0, int p1, sbyte* p2, short p3);

/// <summary>
/// This has the same signature and pinning rules as the export at 292, but is a separate export
/// resolved by its own exact name.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convFileCombineForNancy", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int convFileCombineForNancy(sbyte** p0, int p1, sbyte* p2, short p3);

/// <summary>
/// The C# name FreeMemory maps to the export dvg. It takes one untyped pointer and returns nothing,
/// and as at 272 only EntryPoint decides which native function runs.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvg", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void FreeMemory(void* p0);

/// <summary>
/// p1 gives file attributes that are used only when the flags ask for them. p2 receives the result,
/// p3 must be its byte size, and p4 selects what is returned. What the return value means depends
/// on p4. When an icon is requested, the icon handle placed in the struct belongs to the caller and
/// must be destroyed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="SHGetFileInfoA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint SHGetFileInfoA(sbyte* p0, uint p1, _SHFILEINFOA* p2, uint p3, uint p4);

/// <summary>
/// This replaces the window's title, or the text of a control, and the result is nonzero on
/// success. For a window on another thread, the call waits for that thread to process the update.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SetWindowTextA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SetWindowTextA(HWND__* p0, sbyte* p1);

/// <summary>
/// p0 is in milliseconds, and zero gives up the rest of the current time slice. On a thread that
/// owns windows, no messages are handled while it sleeps, so those windows stop responding for that
/// time.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="Sleep", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void Sleep(uint p0);

/// <summary>
/// The system limits which process may take the foreground. When the request is refused, the
/// taskbar button may flash instead, and the result is zero. Nonzero means the window was brought
/// forward.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SetForegroundWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SetForegroundWindow(HWND__* p0);

/// <summary>
/// This returns a pointer into p0 at the first occurrence of p1, or null when p1 does not occur.
/// The pointer is valid only while p0's buffer is.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="strstr", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* strstr(sbyte* p0, sbyte* p1);

/// <summary>
/// p2 is the buffer size in characters including the terminator, and longer text is cut off. The
/// result is the number of characters copied without the terminator. Zero covers both a window with
/// no text and an error.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetWindowTextA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetWindowTextA(HWND__* p0, sbyte* p1, int p2);

/// <summary>
/// The result is nonzero only if the window and all its ancestors have the visible style. It can be
/// nonzero even when other windows cover it completely.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="IsWindowVisible", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int IsWindowVisible(HWND__* p0);

/// <summary>
/// Window handles can be reused after a window is destroyed. A nonzero result therefore proves only
/// that some window has this handle, not that it is the window originally obtained.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="IsWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int IsWindow(HWND__* p0);

/// <summary>
/// p1 selects the relationship, such as first child, next sibling or owner. The result is null when
/// no such window exists. Windows created or destroyed during a walk of siblings can make the walk
/// skip or revisit entries.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HWND__* GetWindow(HWND__* p0, uint p1);

/// <summary>
/// This appends p1 to the end of p0 and returns p0. p0 must have room for both strings plus one
/// terminator: "C:\dir" (6 bytes) plus "\a.txt" (6 bytes) needs 13.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="strcat", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* strcat(sbyte* p0, sbyte* p1);

/// <summary>
/// This fails for read-only files, which must first lose that attribute through SetFileAttributesA
/// at 482, and it fails for directories. If the file is open elsewhere with delete sharing, removal
/// waits until the last handle closes. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="DeleteFileA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int DeleteFileA(sbyte* p0);

/// <summary>
/// Each handle is closed exactly once. This is for kernel handles such as those from CreateFileA at
/// 372, OpenProcess at 577 and the event and mutex creators at 777 and 902. Search handles use
/// FindClose at 472 and registry keys use RegCloseKey at 387.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="CloseHandle", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int CloseHandle(void* p0);

/// <summary>
/// The value is per thread, so it must be read right after the failing call, before anything else
/// can overwrite it. None of these imports sets DllImport SetLastError, so
/// Marshal.GetLastWin32Error does not hold their codes. This direct call reads the thread's current
/// value, which the runtime's own work in between can replace.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetLastError", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint GetLastError();

/// <summary>
/// p1 is the access mask, p2 the sharing mode, p3 optional security, p4 the create or open
/// disposition, p5 attributes and flags, and p6 an optional template. Failure returns
/// INVALID_HANDLE_VALUE, a pointer with all bits set, not null. Callers must test for that value,
/// and every other handle must go to CloseHandle at 362.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="CreateFileA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

/// <summary>
/// This takes three zero-terminated byte strings, a 32-bit unsigned value and a short, and returns
/// an int. All three strings must stay valid and unmoved until the call returns.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convFileDivide", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int convFileDivide(sbyte* p0, sbyte* p1, sbyte* p2, uint p3, short p4);

/// <summary>
/// This has the same signature and string-lifetime rules as 377, but binds a separate export by its
/// exact name.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convFileDivideForNancy", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int convFileDivideForNancy(sbyte* p0, sbyte* p1, sbyte* p2, uint p3, short p4);

/// <summary>
/// The result is a Win32 error code, where zero is success, not a BOOL, and nothing is set for
/// GetLastError. Predefined root keys need not be closed, but each key opened by RegOpenKeyExA at
/// 397 must be closed once.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="RegCloseKey", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int RegCloseKey(HKEY__* p0);

/// <summary>
/// p2 is reserved and must be null, and p3 receives the value type. p5 is an in-out size in bytes:
/// pass the buffer size in, get the stored size out. When p4 is null or too small, the call reports
/// the size needed, with ERROR_MORE_DATA in the too-small case. The error code is returned
/// directly. String data may lack a terminator, so buffers need a spare byte.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="RegQueryValueExA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

/// <summary>
/// p0 is an open or predefined parent key and p1 the subkey path. p2 is options, normally zero, and
/// p3 the access mask. p4 receives the opened key, which must later go to RegCloseKey at 387. The
/// result is an error code, and zero means success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="RegOpenKeyExA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);

/// <summary>
/// A null p0 names the running executable. The result is the number of characters copied without
/// the terminator. A result equal to p2 means the path was cut off, and older systems then leave it
/// unterminated. PathRemoveFileSpecA at 252 turns "C:\App\tool.exe" into "C:\App".
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetModuleFileNameA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

/// <summary>
/// This returns the handle of a module already loaded in the process, or of the executable when p0
/// is null. It does not add a reference, so the handle must not be passed to FreeLibrary at 437.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetModuleHandleA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* p0);

/// <summary>
/// This compares two multibyte strings ignoring case under the current multibyte code page. A
/// negative, zero or positive result gives the order, and _NLSCMPERROR signals an error.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsicmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int _mbsicmp(byte* p0, byte* p1);

/// <summary>
/// This takes one 32-bit unsigned value and returns an int, with no pointers involved, so nothing
/// needs pinning.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convCheckCanConvertType", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int convCheckCanConvertType(uint p0);

/// <summary>
/// p0 is an address of byte-string pointers, with int and unsigned values after it. p3 and p4 are
/// addresses the native side can write through, so they must point to storage that stays valid
/// until the call returns. The last argument is a short, and the result is an int.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convFileConvert", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int convFileConvert(sbyte** p0, int p1, uint p2, sbyte** p3, int* p4, short p5);

/// <summary>
/// This yields the shell's allocator interface, which frees item ID lists such as those from
/// SHBrowseForFolderA at 277 and SHGetSpecialFolderLocation at 747. The interface must be released
/// after use. The HRESULT comes back as an int.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="SHGetMalloc", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SHGetMalloc(IMalloc** p0);

/// <summary>
/// This queues the message and returns at once without waiting for handling. Any pointer packed
/// into p2 or p3 must stay valid until the message is processed, which rules out stack buffers. The
/// result is nonzero when the message was queued.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="PostMessageA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);

/// <summary>
/// This lowers the module's load count, and the module is unmapped when the count reaches zero.
/// Each successful LoadLibraryA at 447 needs one call here. Calling into the module afterwards
/// jumps to unmapped memory.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FreeLibrary", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int FreeLibrary(HINSTANCE__* p0);

/// <summary>
/// p0 is the owner window and p1 the help file, which may carry a topic suffix. p2 is the command
/// and p3 its command-specific data, declared as 32-bit. The result is the help window's handle, or
/// null if nothing was shown.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("HHCTRL.dll", EntryPoint="HtmlHelpA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HWND__* HtmlHelpA(HWND__* p0, sbyte* p1, uint p2, uint p3);

/// <summary>
/// This loads the module, or adds a reference if it is already loaded, and returns its handle. It
/// returns null on failure. Relative names are resolved through the system's DLL search order.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="LoadLibraryA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HINSTANCE__* LoadLibraryA(sbyte* p0);

/// <summary>
/// p1 is an ID that must be unique for the window. p2 holds the modifier keys and p3 the virtual
/// key. The call fails if another registration already holds the same combination. WM_HOTKEY then
/// arrives at p0, or in the thread's queue when p0 is null.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="RegisterHotKey", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int RegisterHotKey(HWND__* p0, int p1, uint p2, uint p3);

/// <summary>
/// p0 and p1 must match the window and ID passed to RegisterHotKey at 452, or nothing is removed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="UnregisterHotKey", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int UnregisterHotKey(HWND__* p0, int p1);

/// <summary>
/// Like _mbsnbcmp at 242, this limits the comparison to p2 bytes, but it ignores letter case.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsnbicmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int _mbsnbicmp(byte* p0, byte* p1, uint p2);

/// <summary>
/// This writes all cached data for the file to the device and blocks until that is done, which can
/// be slow. The handle needs write access, and the result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FlushFileBuffers", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int FlushFileBuffers(void* p0);

/// <summary>
/// This closes a search handle from FindFirstFileA at 487, and only such handles. Passing one to
/// CloseHandle at 362 instead is not a valid way to end the search.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FindClose", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int FindClose(void* p0);

/// <summary>
/// Each call fills p1 with the next match. At the end, the result is zero and GetLastError gives
/// ERROR_NO_MORE_FILES, which tells normal completion apart from a real error. Directory listings
/// include the "." and ".." entries.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FindNextFileA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int FindNextFileA(void* p0, _WIN32_FIND_DATAA* p1);

/// <summary>
/// This replaces the whole attribute set rather than adding to it. To clear only the read-only bit,
/// read the current value with GetFileAttributesA at 667, clear that bit and write the rest back.
/// The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SetFileAttributesA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SetFileAttributesA(sbyte* p0, uint p1);

/// <summary>
/// p0 is a pattern such as "C:\dir\*". Failure returns INVALID_HANDLE_VALUE, a pointer with all
/// bits set, rather than null. The required order is one call here, then FindNextFileA at 477 until
/// it returns zero, then FindClose at 472.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FindFirstFileA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

/// <summary>
/// This compares two byte strings ignoring case by lowering ASCII letters first. Only the sign of
/// the result is meaningful.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="strcmpi", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int strcmpi(sbyte* p0, sbyte* p1);

/// <summary>
/// p1 is a zero-based index below the ACL's entry count, which GetAclInformation at 502 provides.
/// p2 receives a pointer into the ACL itself, not a copy, so it is valid only while the ACL's
/// memory is.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="GetAce", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetAce(_ACL* p0, uint p1, void** p2);

/// <summary>
/// p3 selects the information class and p2 gives the byte size of p1. The size class reports how
/// many entries the ACL holds, which bounds the index for GetAce at 497. The result is nonzero on
/// success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="GetAclInformation", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetAclInformation(_ACL* p0, void* p1, uint p2, int p3);

/// <summary>
/// p1 receives whether a DACL is present, p2 a pointer into the descriptor and p3 whether it was
/// defaulted. A present but null DACL grants everyone full access, which differs from no DACL at
/// all. The pointer stays valid only while the descriptor's buffer does.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="GetSecurityDescriptorDacl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetSecurityDescriptorDacl(void* p0, int* p1, _ACL** p2, int* p3);

/// <summary>
/// The sense is inverted: null means success and the original handle means failure. Memory that
/// SetClipboardData at 787 accepted belongs to the system and must not be freed here.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalFree", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* GlobalFree(void* p0);

/// <summary>
/// p0 holds the flags and p1 the byte count. A moveable block returns a handle, not an address, and
/// GlobalLock at 807 yields the pointer. Clipboard data must be moveable. The result is null on
/// failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalAlloc", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* GlobalAlloc(uint p0, uint p1);

/// <summary>
/// p1 chooses which parts of the security descriptor to return. Called with p3 set to zero, it
/// fails with ERROR_INSUFFICIENT_BUFFER and stores the needed size in p4. The caller then allocates
/// that many bytes and calls again.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="GetFileSecurityA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetFileSecurityA(sbyte* p0, uint p1, void* p2, uint p3, uint* p4);

/// <summary>
/// This is only for SIDs created by AllocateAndInitializeSid at 552. SIDs that point into other
/// buffers, such as those from GetAce or token data, are freed with their buffer instead.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="FreeSid", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* FreeSid(void* p0);

/// <summary>
/// This copies p1 into p0 including the terminator, with no length limit, so p0 must be large
/// enough. It returns p0, or null on failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="lstrcpyA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

/// <summary>
/// p0 is the system name, with null meaning local. p1 is the SID. p2 and p4 are the name and domain
/// buffers, with p3 and p5 holding their sizes in characters in and out. p6 receives the account
/// type. If a buffer is too small, the call fails with ERROR_INSUFFICIENT_BUFFER and the sizes are
/// updated for a retry.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="LookupAccountSidA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int LookupAccountSidA(sbyte* p0, void* p1, sbyte* p2, uint* p3, sbyte* p4, uint* p5, int* p6);

/// <summary>
/// This compares revision, authority and every sub-authority, and the result is nonzero when all
/// match. Both arguments must be valid SIDs, since the result is undefined otherwise.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="EqualSid", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int EqualSid(void* p0, void* p1);

/// <summary>
/// p0 must be the heap that produced p2, such as GetProcessHeap at 557 for blocks from HeapAlloc at
/// 562. p1 holds the flags. Freeing a block twice or on the wrong heap corrupts the heap. The
/// result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="HeapFree", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int HeapFree(void* p0, uint p1, void* p2);

/// <summary>
/// p1 counts the sub-authorities, from 1 to 8. Of p2 through p9 only the first p1 are used, so with
/// p1 = 2 only p2 and p3 matter. p10 receives the new SID, which must go to FreeSid at 527. The
/// result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="AllocateAndInitializeSid", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int AllocateAndInitializeSid(_SID_IDENTIFIER_AUTHORITY* p0, byte p1, uint p2, uint p3, uint p4, uint p5, uint p6, uint p7, uint p8, uint p9, void** p10);

/// <summary>
/// This returns the process's default heap for HeapAlloc and HeapFree. The heap belongs to the
/// process and must never be destroyed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetProcessHeap", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* GetProcessHeap();

/// <summary>
/// p0 is the heap, p1 holds flags such as zero-filling and p2 is the byte count. On failure the
/// result is null unless the flags ask for exceptions. The block must be freed with HeapFree at 547
/// on the same heap.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="HeapAlloc", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* HeapAlloc(void* p0, uint p1, uint p2);

/// <summary>
/// p0 is a token, p1 the information class, p2 the buffer and p3 its size. With p3 set to zero, the
/// call fails and p4 gets the needed size, so the usual pattern is query, allocate, call again,
/// much like GetFileSecurityA at 522.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="GetTokenInformation", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetTokenInformation(void* p0, int p1, void* p2, uint p3, uint* p4);

/// <summary>
/// p0 is a process handle, such as one from OpenProcess at 577. p1 is the access wanted on the
/// token, and p2 receives the token handle, which must go to CloseHandle at 362.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="OpenProcessToken", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int OpenProcessToken(void* p0, uint p1, void** p2);

/// <summary>
/// p0 is the access mask, p1 says whether child processes inherit the handle, and p2 is a process
/// ID such as GetCurrentProcessId at 582 returns. Failure gives null, unlike CreateFileA at 372,
/// which uses all bits set. The handle must go to CloseHandle.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="OpenProcess", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* OpenProcess(uint p0, int p1, uint p2);

/// <summary>
/// This returns the calling process's ID, which stays unique until the process ends and can be
/// passed as p2 of OpenProcess at 577.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetCurrentProcessId", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint GetCurrentProcessId();

/// <summary>
/// p3 receives the count actually written, which can be less than p2. p4 is null for a synchronous
/// write, and then p3 must not be null. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="WriteFile", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

/// <summary>
/// p0 may be null, with the program then taken from the start of p1, which needs quotes if the path
/// has spaces. p8 must have its size field set. p9 receives handles to the new process and its main
/// thread, and both must be closed. WaitForSingleObject at 757 on the process handle waits for it
/// to exit.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="CreateProcessA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int CreateProcessA(sbyte* p0, sbyte* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, sbyte* p7, _STARTUPINFOA* p8, _PROCESS_INFORMATION* p9);

/// <summary>
/// This fills the struct with the startup settings that the launching process gave to this one,
/// such as the window show command. It returns nothing and cannot fail.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetStartupInfoA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void GetStartupInfoA(_STARTUPINFOA* p0);

/// <summary>
/// This compares byte by byte as unsigned values up to the first difference or terminator. Only the
/// sign of the result is meaningful.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="strcmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int strcmp(sbyte* p0, sbyte* p1);

/// <summary>
/// Parsing stops at the first non-digit, so "42px" gives 42. No digits gives 0, so "0" and "abc"
/// cannot be told apart, and no error is reported.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="atoi", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int atoi(sbyte* p0);

/// <summary>
/// This stops at the first character that cannot continue a number, so "3.5kg" gives 3.5. It
/// returns 0.0 when nothing parses. The decimal separator follows the C runtime's numeric locale.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="atof", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe double atof(sbyte* p0);

/// <summary>
/// p0 is a block filled by GetFileVersionInfoA at 622, and p1 is a path inside it, where "\"
/// returns the fixed-size version structure. p2 receives a pointer into p0 and p3 its length, so
/// the result lives only as long as the block. The order is: size at 627, allocate, fill at 622,
/// then query here.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("version.dll", EntryPoint="VerQueryValueA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int VerQueryValueA(void* p0, sbyte* p1, void** p2, uint* p3);

/// <summary>
/// p1 is ignored, and p2 must be the size returned by GetFileVersionInfoSizeA at 627 with p3 at
/// least that large. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("version.dll", EntryPoint="GetFileVersionInfoA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetFileVersionInfoA(sbyte* p0, uint p1, uint p2, void* p3);

/// <summary>
/// This returns the byte size needed for the file's version data, or zero when there is none or on
/// failure. p1 receives zero and exists only for the signature.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("version.dll", EntryPoint="GetFileVersionInfoSizeA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetFileVersionInfoSizeA(sbyte* p0, uint* p1);

/// <summary>
/// p1 starts at zero and goes up by one until the result is ERROR_NO_MORE_ITEMS. p3 is in-out and
/// is overwritten each call, so it must be reset to the buffer size before every call. p4 is
/// reserved and null.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="RegEnumKeyExA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int RegEnumKeyExA(HKEY__* p0, uint p1, sbyte* p2, uint* p3, uint* p4, sbyte* p5, uint* p6, _FILETIME* p7);

/// <summary>
/// This adds a backslash only if one is not already there, so "C:\dir" becomes "C:\dir\". It
/// returns a pointer to the new terminator, or null when the buffer has no room. Buffers should
/// hold MAX_PATH, which is 260 bytes.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shlwapi.dll", EntryPoint="PathAddBackslashA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* PathAddBackslashA(sbyte* p0);

/// <summary>
/// This removes one trailing backslash but keeps a root such as "C:\" intact, so "C:\dir\" becomes
/// "C:\dir". It returns a pointer to where the change was made, or to the last character when there
/// was no backslash.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shlwapi.dll", EntryPoint="PathRemoveBackslashA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* PathRemoveBackslashA(sbyte* p0);

/// <summary>
/// Unlike GetWindowsDirectoryA at 652, the size comes first and the buffer second. The path ends in
/// a backslash. A result greater than p0 is the size needed, and zero is failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetTempPathA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetTempPathA(uint p0, sbyte* p1);

/// <summary>
/// The buffer comes first and then its size. The path has no trailing backslash unless it is a
/// root. A result greater than p1 is the size needed including the terminator, and zero is failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetWindowsDirectoryA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetWindowsDirectoryA(sbyte* p0, uint p1);

/// <summary>
/// p0 points to a 32-bit time count. The returned struct is shared storage that the next call
/// overwrites, so its fields must be copied out first. It can be null for invalid input. tm_mon
/// counts from 0, so January is 0, and tm_year counts years from 1900.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="localtime", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe tm* localtime(int* p0);

/// <summary>
/// This returns seconds since the C runtime epoch as a 32-bit int, and also stores them at p0
/// unless p0 is null. localtime at 657 turns that count into calendar fields.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="time", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int time(int* p0);

/// <summary>
/// Failure returns a value with all bits set, which would also pass a test for any single attribute
/// bit. Callers must check for failure before testing, for example, the directory bit.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetFileAttributesA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetFileAttributesA(sbyte* p0);

/// <summary>
/// This has the same argument layout as RegQueryValueExA at 392. It also expands environment-style
/// strings and makes sure the returned string data is terminated. The result is an error code as an
/// unsigned value, where zero is success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shlwapi.dll", EntryPoint="SHQueryValueExA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint SHQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, void* p4, uint* p5);

/// <summary>
/// p1 is an index from zero, stepping until ERROR_NO_MORE_ITEMS. p3 is the name buffer size in
/// characters and p7 the data size in bytes. Both are overwritten, so they must be reset on each
/// call. p4 is reserved and null.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("advapi32.dll", EntryPoint="RegEnumValueA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int RegEnumValueA(HKEY__* p0, uint p1, sbyte* p2, uint* p3, uint* p4, uint* p5, byte* p6, uint* p7);

/// <summary>
/// Only the last path part is created, so for "C:\a\b\c" the folder "C:\a\b" must already exist. If
/// the target exists, the call fails with ERROR_ALREADY_EXISTS. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="CreateDirectoryA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

/// <summary>
/// p0 holds the flags, p1 the message source, p2 the message ID and p3 the language. When the
/// allocate-buffer flag is set, p4 is really the address of a pointer and receives a LocalAlloc
/// block, which LocalFree at 1167 must release. p5 is then the minimum size. The result counts the
/// characters stored, and zero is failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FormatMessageA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint FormatMessageA(uint p0, void* p1, uint p2, uint p3, sbyte* p4, uint p5, sbyte** p6);

/// <summary>
/// This reads an integer from the classic system profile. It returns p2 when the key is missing,
/// and zero for negative stored values.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetProfileIntA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetProfileIntA(sbyte* p0, sbyte* p1, int p2);

/// <summary>
/// This returns the system locale's language identifier. Its low 10 bits hold the primary language
/// and the upper 6 bits the sublanguage. It fits the wLanguageId argument of MsgBoxEx at 4.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetSystemDefaultLangID", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern ushort GetSystemDefaultLangID();

/// <summary>
/// The caller must set the struct's size and mask fields first, and only the fields the mask names
/// are filled in. p1 chooses the horizontal bar, the vertical bar or a scroll-bar control.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetScrollInfo", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetScrollInfo(HWND__* p0, int p1, tagSCROLLINFO* p2);

/// <summary>
/// This converts the point in place from screen coordinates to p0's client coordinates, for example
/// turning GetCursorPos output into a position within a window.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="ScreenToClient", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int ScreenToClient(HWND__* p0, tagPOINT* p1);

/// <summary>
/// An object still selected into a device context must not be deleted. The earlier object must be
/// selected back with SelectObject at 727 first. The result is nonzero on success.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("gdi32.dll", EntryPoint="DeleteObject", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int DeleteObject(void* p0);

/// <summary>
/// This draws from the current position up to, but not including, the point (p1, p2), and then
/// makes that point the new current position. MoveToEx at 722 sets the starting point.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("gdi32.dll", EntryPoint="LineTo", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int LineTo(HDC__* p0, int p1, int p2);

/// <summary>
/// This moves the current position to (p1, p2) without drawing. p3 receives the old position or may
/// be null. It must come before LineTo at 717 to start a new segment.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("gdi32.dll", EntryPoint="MoveToEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int MoveToEx(HDC__* p0, int p1, int p2, tagPOINT* p3);

/// <summary>
/// This returns the object previously selected, or null on failure. That object should be kept and
/// selected back before the new one is deleted.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("gdi32.dll", EntryPoint="SelectObject", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* SelectObject(HDC__* p0, void* p1);

/// <summary>
/// p0 is the style, p1 the width and p2 a color laid out as 0x00BBGGRR, so pure red is 0x000000FF.
/// The pen must go to DeleteObject at 712 once it is no longer selected.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("gdi32.dll", EntryPoint="CreatePen", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HPEN__* CreatePen(int p0, int p1, uint p2);

/// <summary>
/// This returns the previous drawing mode so it can be restored. With an XOR mode, drawing the same
/// line twice restores the original pixels, which lets a temporary line be erased by drawing it
/// again.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("gdi32.dll", EntryPoint="SetROP2", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SetROP2(HDC__* p0, int p1);

/// <summary>
/// A null p0 gives a context for the whole screen. Every context obtained here must be released
/// with ReleaseDC on the same window, because common contexts are a shared resource.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetDC", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HDC__* GetDC(HWND__* p0);

/// <summary>
/// p1 selects a special folder, and p2 receives an item ID list that the caller frees with the
/// shell allocator. SHGetPathFromIDListA at 267 gives its file-system path.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="SHGetSpecialFolderLocation", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SHGetSpecialFolderLocation(HWND__* p0, int p1, _ITEMIDLIST** p2);

/// <summary>
/// This puts the event into the nonsignaled state. Manual-reset events stay signaled until this is
/// called, while auto-reset events reset themselves when a wait succeeds.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="ResetEvent", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int ResetEvent(void* p0);

/// <summary>
/// p1 is the timeout in milliseconds, where all bits set means no timeout. The result is zero when
/// the object was signaled, a timeout code, an abandoned code for mutexes whose owner exited, or
/// all bits set on failure. On a thread that owns windows, waiting blocks message handling.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="WaitForSingleObject", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint WaitForSingleObject(void* p0, uint p1);

/// <summary>
/// The struct's length field must be set to its size before the call. The normal-position rectangle
/// uses workspace coordinates, which differ from screen coordinates when the taskbar sits at the
/// top or left.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetWindowPlacement", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetWindowPlacement(HWND__* p0, tagWINDOWPLACEMENT* p1);

/// <summary>
/// This signals the event. For an auto-reset event, one waiting thread is released and the event
/// resets; for a manual-reset event, all waiters are released until ResetEvent at 752.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SetEvent", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SetEvent(void* p0);

/// <summary>
/// This takes one int and returns nothing. Any effect stays in the native module's own state.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="convSetApplication", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void convSetApplication(int p0);

/// <summary>
/// p1 nonzero gives a manual-reset event and p2 sets the initial state. p3 names it, or null leaves
/// it unnamed. If a named event already exists, its handle is returned with ERROR_ALREADY_EXISTS
/// and p1 and p2 are ignored. Failure gives null.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="CreateEventA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);

/// <summary>
/// This counts characters, not bytes. For two double-byte characters, p2 = 2 covers 4 bytes here
/// but only 2 bytes in _mbsnbcmp at 242.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsncmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int _mbsncmp(byte* p0, byte* p1, uint p2);

/// <summary>
/// The clipboard must be open through 832 and normally emptied through 792 first. The memory must
/// be a moveable block from GlobalAlloc at 517 and must be unlocked. On success the system owns it
/// and the caller must not free it. On failure the caller still owns it.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SetClipboardData", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* SetClipboardData(uint p0, void* p1);

/// <summary>
/// This needs an open clipboard and makes the window given to OpenClipboard the new owner. If that
/// window was null, the owner becomes null and later SetClipboardData calls fail.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="EmptyClipboard", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int EmptyClipboard();

/// <summary>
/// The same name gives the same ID in every process for the session, within the registered-format
/// range 0xC000 to 0xFFFF. The result is zero on failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="RegisterClipboardFormatA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint RegisterClipboardFormatA(sbyte* p0);

/// <summary>
/// This lowers the block's lock count. Zero is returned both on failure and when the count reaches
/// zero, so GetLastError must be checked to tell the two apart.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalUnlock", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GlobalUnlock(void* p0);

/// <summary>
/// This returns the block's address and adds to its lock count. Each call needs one GlobalUnlock at
/// 802, and the block must be fully unlocked before it is given to the clipboard. The result is
/// null on failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalLock", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* GlobalLock(void* p0);

/// <summary>
/// This releases the name-mapping data that SHFileOperationA at 222 can return, and it is called
/// once with that struct's mapping handle.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shlwapi.dll", EntryPoint="SHFreeNameMappings", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void SHFreeNameMappings(void* p0);

/// <summary>
/// Each successful OpenClipboard at 832 needs exactly one call here. Until then, no other window
/// can open the clipboard.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="CloseClipboard", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int CloseClipboard();

/// <summary>
/// With p1 set to all bits, the result is the number of dropped files. With a valid index and a
/// null p2, it is that name's length without the terminator. Otherwise the name is copied into p2,
/// which holds p3 characters. For 3 files, indices 0 to 2 are valid, and each buffer needs its
/// length plus one.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="DragQueryFileA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint DragQueryFileA(HDROP__* p0, uint p1, sbyte* p2, uint p3);

/// <summary>
/// The clipboard must be open. The handle stays owned by the clipboard, so the caller must not free
/// it, and it becomes invalid after CloseClipboard. Data must be locked, copied out and unlocked
/// before closing.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetClipboardData", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* GetClipboardData(uint p0);

/// <summary>
/// This fails while another window has the clipboard open, and the result is nonzero on success. A
/// null p0 ties the clipboard to the current task, which affects EmptyClipboard at 792.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="OpenClipboard", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int OpenClipboard(HWND__* p0);

/// <summary>
/// The result reports the window's previous state: nonzero if it was disabled. It is not a success
/// flag. p1 nonzero enables the window and zero disables it.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="EnableWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int EnableWindow(HWND__* p0, int p1);

/// <summary>
/// This compares two multibyte strings by characters under the current multibyte code page. Only
/// the sign of the result is meaningful.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbscmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int _mbscmp(byte* p0, byte* p1);

/// <summary>
/// This overwrites every character of p0 up to its terminator with p1 and returns p0. The string's
/// length is not changed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsset", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe byte* _mbsset(byte* p0, uint p1);

/// <summary>
/// The result is nonzero when the window accepts mouse and keyboard input. Disabled windows, such
/// as an owner behind a modal dialog, give zero.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="IsWindowEnabled", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int IsWindowEnabled(HWND__* p0);

/// <summary>
/// This takes no arguments and returns an int, bound by exact export name in _ICOMMON_.dll with
/// cdecl.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="mainCRTStartup", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int mainCRTStartup();

/// <summary>
/// This compares ignoring case in the same way as strcmpi at 492. Only the sign of the result
/// counts.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="stricmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int stricmp(sbyte* p0, sbyte* p1);

/// <summary>
/// This lowers the atom's reference count and removes it at zero. The result is zero on success and
/// the atom itself on failure, which is inverted compared with most of these calls.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalDeleteAtom", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern ushort GlobalDeleteAtom(ushort p0);

/// <summary>
/// An existing string gets its count raised and the same atom returned, so each add needs one
/// GlobalDeleteAtom at 867. The table is shared by all processes and has limited room. The result
/// is zero on failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalAddAtomA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe ushort GlobalAddAtomA(sbyte* p0);

/// <summary>
/// The window must belong to the calling thread's message queue. The result is the previously
/// active window, or null.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SetActiveWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HWND__* SetActiveWindow(HWND__* p0);

/// <summary>
/// The result reports the previous visibility: nonzero if the window was visible before. It is not
/// a success flag. p1 is the show command. A program's first call may take its command from the
/// startup info described at 597.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="ShowWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int ShowWindow(HWND__* p0, int p1);

/// <summary>
/// The result is nonzero when the window is minimized, which helps decide whether it must be
/// restored before it is brought forward.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="IsIconic", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int IsIconic(HWND__* p0);

/// <summary>
/// p0 is the class name and p1 the title, and either may be null to match anything. Only top-level
/// windows are searched, and titles must match in full, ignoring case. The result is the first
/// match, or null.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="FindWindowA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe HWND__* FindWindowA(sbyte* p0, sbyte* p1);

/// <summary>
/// Only the thread that owns the mutex may release it. Each successful wait, and initial ownership
/// requested in CreateMutexA, needs one release. A thread that exits while owning it leaves it
/// abandoned.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="ReleaseMutex", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int ReleaseMutex(void* p0);

/// <summary>
/// p1 asks for initial ownership and p2 names the mutex. If the name already exists, the existing
/// mutex is returned with ERROR_ALREADY_EXISTS and p1 is ignored. That code must be read straight
/// away, as noted at 367. Failure gives null.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="CreateMutexA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* CreateMutexA(_SECURITY_ATTRIBUTES* p0, int p1, sbyte* p2);

/// <summary>
/// p2 is the buffer size in characters. The result is the copied length without the terminator, and
/// zero means failure or an unknown atom.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalGetAtomNameA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GlobalGetAtomNameA(ushort p0, sbyte* p1, int p2);

/// <summary>
/// This frees task-allocator memory, such as strings from StringFromCLSID at 1027 or shell item ID
/// lists. A null pointer does nothing.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLE32.dll", EntryPoint="CoTaskMemFree", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void CoTaskMemFree(void* p0);

/// <summary>
/// p1 holds the low 32 bits of the move and p2 points to the high 32 bits, in and out, or is null.
/// p3 picks start, current or end as the base. To reach 5368709120, pass high 1 and low 1073741824.
/// A result with all bits set can be a valid low part, so GetLastError tells whether the call
/// failed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SetFilePointer", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint SetFilePointer(void* p0, int p1, int* p2, uint p3);

/// <summary>
/// p3 receives the count read. A nonzero result with a count of zero means end of file. p4 is null
/// for a synchronous read. The count can be less than p2 even before the end.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="ReadFile", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

/// <summary>
/// This compares p2 bytes as unsigned values and ignores terminators, so zero bytes are compared
/// like any others. Only the sign of the result is meaningful.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="memcmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int memcmp(void* p0, void* p1, uint p2);

/// <summary>
/// The low 32 bits come back as the result and the high 32 bits are stored at p1. For example, high
/// 1 and low 10 give 4294967306 bytes. A result with all bits set is also a valid low part, so
/// GetLastError must confirm a failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetFileSize", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetFileSize(void* p0, uint* p1);

/// <summary>
/// This closes a handle from mixerOpen at 952. The result is a multimedia error code, where zero
/// means no error.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WINMM.dll", EntryPoint="mixerClose", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint mixerClose(HMIXER__* p0);

/// <summary>
/// The caller fills the struct with its size, which line or control to look up, a control count and
/// a caller-owned array with its element size. p2 chooses the lookup kind, combined with a flag
/// telling how to read p0. A handle from mixerOpen is passed through a pointer cast.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WINMM.dll", EntryPoint="mixerGetLineControlsA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint mixerGetLineControlsA(HMIXEROBJ__* p0, tagMIXERLINECONTROLSA* p1, uint p2);

/// <summary>
/// The struct's size field must be set and the field matching the lookup mode in p2 filled in. The
/// rest is written by the call. The result is a multimedia error code.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WINMM.dll", EntryPoint="mixerGetLineInfoA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint mixerGetLineInfoA(HMIXEROBJ__* p0, tagMIXERLINEA* p1, uint p2);

/// <summary>
/// p0 receives the handle and p1 is the device ID. p2 and p3 are a callback target and its data,
/// held here as 32-bit values, and p4 says how the callback is used. The result is a multimedia
/// error code. The handle must go to mixerClose at 937.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WINMM.dll", EntryPoint="mixerOpen", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint mixerOpen(HMIXER__** p0, uint p1, uint p2, uint p3, uint p4);

/// <summary>
/// The struct names the control, its channel count and a detail buffer the caller owns. With one
/// channel, the value is applied uniformly to all channels. The result is a multimedia error code.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WINMM.dll", EntryPoint="mixerSetControlDetails", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint mixerSetControlDetails(HMIXEROBJ__* p0, tMIXERCONTROLDETAILS* p1, uint p2);

/// <summary>
/// The layout is the same as mixerSetControlDetails at 957, but the call reads the current values
/// into the caller's buffer, which must be large enough for channels times items.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WINMM.dll", EntryPoint="mixerGetControlDetailsA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint mixerGetControlDetailsA(HMIXEROBJ__* p0, tMIXERCONTROLDETAILS* p1, uint p2);

/// <summary>
/// This yields the desktop folder interface, the root of the shell namespace. The caller owns one
/// reference and must release it. The HRESULT comes back as an int.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="SHGetDesktopFolder", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SHGetDesktopFolder(IShellFolder** p0);

/// <summary>
/// p0 is the source code page, where 0 means the value GetACP at 72 returns. A p3 of -1 converts
/// through the terminator and counts it, so "abc" yields 4. p5 is the output size in wide
/// characters. With p5 set to zero, only the needed size is returned. Zero means failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="MultiByteToWideChar", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, ushort* p4, int p5);

/// <summary>
/// p2 null means the current local time and p3 null means the locale's default format. p5 is the
/// buffer size, and zero returns the size needed including the terminator. Zero means failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetTimeFormatA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetTimeFormatA(uint p0, uint p1, _SYSTEMTIME* p2, sbyte* p3, sbyte* p4, int p5);

/// <summary>
/// This follows the same rules as GetTimeFormatA at 977 but formats the date part: p2 null uses
/// today, p3 null uses the locale format and p5 set to zero queries the size.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetDateFormatA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetDateFormatA(uint p0, uint p1, _SYSTEMTIME* p2, sbyte* p3, sbyte* p4, int p5);

/// <summary>
/// This splits a file time into calendar fields without any time-zone change. File system times are
/// UTC, so FileTimeToLocalFileTime at 992 should run first when local dates are wanted, before
/// formatting with GetDateFormatA at 982.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FileTimeToSystemTime", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int FileTimeToSystemTime(_FILETIME* p0, _SYSTEMTIME* p1);

/// <summary>
/// This converts a UTC file time in 100-nanosecond units to local time. The current time-zone bias
/// is applied, including any daylight offset in force now, not the one in force at that moment.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FileTimeToLocalFileTime", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int FileTimeToLocalFileTime(_FILETIME* p0, _FILETIME* p1);

/// <summary>
/// This takes no arguments and returns nothing, so whatever it does stays inside _ICOMMON_.dll. It
/// binds only to the exact name dvh.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvh", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void dvh();

/// <summary>
/// Like dvh at 997, this takes no arguments and returns nothing, and it binds to the export named
/// dvi.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvi", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void dvi();

/// <summary>
/// This has no arguments and no result and is bound by exact name with cdecl.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvj", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void dvj();

/// <summary>
/// This has no arguments and no result; its effect cannot be observed through its signature.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvk", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void dvk();

/// <summary>
/// This has no arguments and no result, bound by exact export name with cdecl.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvl", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void dvl();

/// <summary>
/// This allocates a new item ID list holding p0 followed by p1 and leaves both inputs unchanged.
/// The result must be freed with the shell allocator, and it is null on failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("shell32.dll", EntryPoint="ILCombine", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe _ITEMIDLIST* ILCombine(_ITEMIDLIST* p0, _ITEMIDLIST* p1);

/// <summary>
/// p1 receives a new braced string of 38 wide characters plus a terminator, allocated by the task
/// allocator, so it must be freed with CoTaskMemFree at 912. wcslen at 1227 would return 38 for it.
/// The HRESULT comes back as an int.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLE32.dll", EntryPoint="StringFromCLSID", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int StringFromCLSID(_GUID* p0, ushort** p1);

/// <summary>
/// The result is negative when the key was down at the time the current message was generated. Its
/// low bit shows toggle state, such as Caps Lock. It follows the message queue, not the live
/// hardware.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetKeyState", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern short GetKeyState(int p0);

/// <summary>
/// p1 selects a window value, such as the style. Zero is returned on failure but can also be a
/// valid value. To tell them apart, call SetLastError(0) at 1147 first and read GetLastError after
/// a zero result.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetWindowLongA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetWindowLongA(HWND__* p0, int p1);

/// <summary>
/// This returns values from 0 to 32767 and repeats the same sequence each run unless seeded. With
/// rand() % 6, 32768 = 6 × 5461 + 2, so 0 and 1 each come up once more per full cycle than 2 to 5.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="rand", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int rand();

/// <summary>
/// p0 is the directory and p1 the prefix, of which at most three characters are used. With p2 set
/// to zero, a unique name is chosen and an empty file is created that the caller must delete. With
/// nonzero p2, only the name is built. p3 needs MAX_PATH, 260 bytes. Zero means failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetTempFileNameA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetTempFileNameA(sbyte* p0, sbyte* p1, uint p2, sbyte* p3);

/// <summary>
/// p0 is the target code page. A p3 of -1 converts through the terminator, and p5 set to zero
/// returns the byte size needed. p6 supplies a fallback character and p7 reports whether it was
/// used. Both must be null for UTF-8. Zero means failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="WideCharToMultiByte", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

/// <summary>
/// The major version is value &amp; 0xFF, the minor version (value &gt;&gt; 8) &amp; 0xFF, and the
/// build is in the upper 16 bits. A low word of 0x0105 reads as major 5, minor 1.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetVersion", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint GetVersion();

/// <summary>
/// p0 should be a root with a trailing backslash, such as "C:\". Without it, the result can be the
/// no-root-directory code instead of the drive's real type.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetDriveTypeA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetDriveTypeA(sbyte* p0);

/// <summary>
/// p1 is sectors per cluster, p2 bytes per sector, p3 free clusters and p4 total clusters. Free
/// bytes are p1 × p2 × p3: 8 × 512 × 1000 = 4096000. With 2000000 clusters the product is
/// 8192000000, which exceeds 32 bits, so it must be computed in 64-bit arithmetic.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetDiskFreeSpaceA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetDiskFreeSpaceA(sbyte* p0, uint* p1, uint* p2, uint* p3, uint* p4);

/// <summary>
/// The buffer comes first, then its size. A result greater than p1 is the size needed including the
/// terminator, and zero is failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GetSystemDirectoryA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint GetSystemDirectoryA(sbyte* p0, uint p1);

/// <summary>
/// This takes an HRESULT as an int and, as the COM support library defines it, reports it by
/// throwing a C++ COM error exception, so it does not return normally.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("comsupp.lib", EntryPoint="_com_issue_error", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void _com_issue_error(int p0);

/// <summary>
/// This atomically adds one to the int at p0 and returns the new value, so 4 becomes 5 and 5 is
/// returned. p0 must be 4-byte aligned and, if managed, pinned.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="InterlockedIncrement", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int InterlockedIncrement(int* p0);

/// <summary>
/// This sets the variant to empty without freeing what it held before. It is therefore only for
/// fresh memory, and it prepares a destination for VariantCopy at 117, which clears its target
/// first.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLEAUT32.dll", EntryPoint="VariantInit", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void VariantInit(tagVARIANT* p0);

/// <summary>
/// p1 is the offset and p2 the origin: start, current or end. It returns zero on success and clears
/// the end-of-file flag. In text mode, only offsets from earlier position queries are reliable.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="fseek", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

/// <summary>
/// On a little-endian host this swaps the two bytes. A port stored on the wire as 0x00, 0x50 reads
/// as 0x5000 and comes back as 0x0050, which is 80.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WSOCK32.dll", EntryPoint="ntohs", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern ushort ntohs(ushort p0);

/// <summary>
/// On a little-endian host this reverses all four bytes, so 0x12345678 becomes 0x78563412. Applying
/// it twice gives back the original value.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WSOCK32.dll", EntryPoint="ntohl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint ntohl(uint p0);

/// <summary>
/// This flushes buffered output, closes the stream and frees it. It returns zero or EOF, and the
/// pointer must not be used afterwards.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="fclose", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int fclose(_iobuf* p0);

/// <summary>
/// p1 is the element size and p2 the element count. The result counts whole elements read. With
/// size 4 and count 10 on a 30-byte file it returns 7, because the trailing 2 bytes are not a full
/// element. A short count can mean end of file or an error.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="fread", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

/// <summary>
/// p1 is the mode string. Without "b", text mode turns CRLF into LF on read. The result is null on
/// failure, and every stream opened must go to fclose at 1107.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="fopen", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

/// <summary>
/// This fills p1 with the file's size, times and mode and returns zero, or -1 on failure. The
/// struct type and this method share the name stat, and in the parameter list the name refers to
/// the struct.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="stat", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int stat(sbyte* p0, stat* p1);

/// <summary>
/// This returns an uninitialized block of p0 bytes, or null on failure. The block must go back to
/// the release routine of the same C runtime that allocated it.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="malloc", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* malloc(uint p0);

/// <summary>
/// On a little-endian host this gives the same four-byte reversal as ntohl at 1102. It is used in
/// the opposite direction, before writing a value to the network.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WSOCK32.dll", EntryPoint="htonl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint htonl(uint p0);

/// <summary>
/// This writes out buffered data for the stream. A null stream flushes every output stream. It
/// returns zero or EOF.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="fflush", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int fflush(_iobuf* p0);

/// <summary>
/// This returns the number of whole elements written. A count below p2 means a write error
/// occurred.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="fwrite", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

/// <summary>
/// This sets the calling thread's error value. Setting zero before a call whose zero result is
/// ambiguous, as at 1037, lets GetLastError show whether that call really failed.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SetLastError", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void SetLastError(uint p0);

/// <summary>
/// On a little-endian host, port 80 (0x0050) becomes 0x5000 in memory, so its bytes go out as 0x00,
/// 0x50 in network order.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("WSOCK32.dll", EntryPoint="htons", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern ushort htons(ushort p0);

/// <summary>
/// The pointer is the first character after the BSTR's length prefix, as returned by 112 or 1162. A
/// null pointer is accepted. Freeing it twice corrupts the heap.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLEAUT32.dll", EntryPoint="SysFreeString", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void SysFreeString(ushort* p0);

/// <summary>
/// This copies p1 wide characters from p0, or leaves them uninitialized when p0 is null, and adds a
/// terminator. p1 = 5 stores a prefix of 10 and takes 4 + 10 + 2 bytes in total.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("OLEAUT32.dll", EntryPoint="SysAllocStringLen", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe ushort* SysAllocStringLen(ushort* p0, uint p1);

/// <summary>
/// The result is null on success and the handle on failure. This releases buffers that
/// FormatMessageA at 687 allocated on the caller's behalf.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="LocalFree", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* LocalFree(void* p0);

/// <summary>
/// This takes no arguments and returns nothing, bound to the export named dvm with cdecl.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvm", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void dvm();

/// <summary>
/// The target thread must already have a message queue, which it gets on its first message call
/// such as PeekMessageA at 1187. Before that the post fails. Messages posted this way carry no
/// window, so DispatchMessageA at 1197 does not deliver them and the loop must handle them itself.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="PostThreadMessageA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int PostThreadMessageA(uint p0, uint p1, uint p2, int p3);

/// <summary>
/// With the continuous flag, the requirement lasts until the next continuous call. Without it, the
/// idle timer is only reset once. The result is the previous state, or zero on failure.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SetThreadExecutionState", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern uint SetThreadExecutionState(uint p0);

/// <summary>
/// p4 decides whether the message is removed from the queue. The result is nonzero when a message
/// was found, and the call never waits. Its first use also creates the thread's queue, which
/// PostThreadMessageA at 1177 relies on.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="PeekMessageA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

/// <summary>
/// p0 is the access wanted and p1 the inherit flag. The call only opens an existing event of name
/// p2 and never creates one, returning null if none exists.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="OpenEventA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe void* OpenEventA(uint p0, int p1, sbyte* p2);

/// <summary>
/// This calls the window procedure of the message's window and returns that procedure's result. A
/// message with no window is not delivered anywhere.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="DispatchMessageA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int DispatchMessageA(tagMSG* p0);

/// <summary>
/// This posts character messages made from key messages and leaves the original unchanged. It is
/// called before DispatchMessageA at 1197 in each loop pass.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="TranslateMessage", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int TranslateMessage(tagMSG* p0);

/// <summary>
/// The result is nonzero for a message, zero for the quit message and -1 on error, such as an
/// invalid p1. Loops should therefore continue only while the result is greater than zero.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="GetMessageA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int GetMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3);

/// <summary>
/// This sets up a single-threaded apartment. p0 is reserved and null. S_OK or S_FALSE must each be
/// balanced by CoUninitialize at 172 on the same thread.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("ole32.dll", EntryPoint="CoInitialize", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int CoInitialize(void* p0);

/// <summary>
/// This takes no arguments and returns nothing, bound to the export named dvn with cdecl.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("_ICOMMON_.dll", EntryPoint="dvn", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern void dvn();

/// <summary>
/// This counts characters, not bytes. Two single-byte characters and one double-byte character take
/// 4 bytes, so strlen at 247 gives 4 and this gives 3.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbslen", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint _mbslen(byte* p0);

/// <summary>
/// This counts 16-bit units before the terminator, so a surrogate pair counts as 2.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="wcslen", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe uint wcslen(ushort* p0);

/// <summary>
/// This copies at most p2 bytes and zero-fills the remainder when the source is shorter: "abc" with
/// p2 = 5 writes a, b, c, 0, 0. "abcdef" with p2 = 5 writes abcde with no terminator.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="strncpy", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

/// <summary>
/// p2 counts characters, so up to 2 × p2 bytes may be written. Three double-byte characters with p2
/// = 3 write 6 bytes, and the destination must be sized for that.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsncpy", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe byte* _mbsncpy(byte* p0, byte* p1, uint p2);

/// <summary>
/// p2 counts 16-bit units, so the destination needs 2 × p2 bytes. As with strncpy at 1232, a source
/// of p2 or more units leaves no terminator.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="wcsncpy", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe ushort* wcsncpy(ushort* p0, ushort* p1, uint p2);

/// <summary>
/// This checks the fields and fails on values out of range, such as month 13, and it ignores the
/// day-of-week field. The result is a UTC-style file time in 100-nanosecond units.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SystemTimeToFileTime", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int SystemTimeToFileTime(_SYSTEMTIME* p0, _FILETIME* p1);

/// <summary>
/// This compares at most p2 bytes, stopping early at a terminator. Only the sign of the result
/// counts.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="strncmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int strncmp(sbyte* p0, sbyte* p1, uint p2);

/// <summary>
/// This finds the last occurrence while respecting double-byte characters, so a trail byte equal to
/// '\' is not mistaken for a separator. In "C:\dir\file" it points at the backslash before "file",
/// and one past it is the file name.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsrchr", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe byte* _mbsrchr(byte* p0, uint p1);

/// <summary>
/// This finds the first occurrence with the same double-byte awareness as _mbsrchr at 1257, and
/// returns null when the character does not appear.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbschr", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe byte* _mbschr(byte* p0, uint p1);

/// <summary>
/// p0 carries the lead byte in bits 8 to 15 and the trail byte in bits 0 to 7. The result is
/// nonzero only when both form a legal double-byte character in the current multibyte code page,
/// and it is always zero under a single-byte code page.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_ismbclegal", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern int _ismbclegal(uint p0);

/// <summary>
/// This compares at most p2 characters, not bytes, ignoring case, under the current multibyte code
/// page. Only the sign of the result is meaningful.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute()]
[System.Runtime.InteropServices.DllImportAttribute("MSVCRT.dll", EntryPoint="_mbsnicmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
public static extern unsafe int _mbsnicmp(byte* p0, byte* p1, uint p2);
}
