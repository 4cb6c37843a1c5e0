using System;

// The player functions that Module1.2.cs and the forms call and nothing defines yet. Their work
// is issue 6; until then each says so.
static partial class Module1
{
    public unsafe static void den(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dem(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dej(IcdApVoicePlayer* c, ICD_TIME_t* stTime)
    {
        throw new NotImplementedException();
    }

    public unsafe static Int32 del(IcdApVoicePlayer* c, SByte* tcPlayFileName)
    {
        throw new NotImplementedException();
    }

    public unsafe static Int16 deq(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void der(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void des(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dex(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dfd(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dfe(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dgk(IcdApVoicePlayer* c, Int32 nStatus, Int32 lParam)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dgl(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dgm(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dgq(IcdApVoicePlayer* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dbg(CMVCtrl* c, UInt32 hWnd, Int32 nRange)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dbh(CMVCtrl* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dbi(CMVCtrl* c, Int32 lVolume)
    {
        throw new NotImplementedException();
    }

    public unsafe static Int32 dbj(CMVCtrl* c)
    {
        throw new NotImplementedException();
    }

    public unsafe static void dbk(CMVCtrl* c, Int32 nMute)
    {
        throw new NotImplementedException();
    }

    public unsafe static Int32 dbl(CMVCtrl* c)
    {
        throw new NotImplementedException();
    }

    [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SetTimer", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern unsafe UInt32 SetTimer(HWND__* hWnd, UInt32 nIDEvent, UInt32 uElapse, void* lpTimerFunc);
}
