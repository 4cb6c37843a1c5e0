using System;
using System.Runtime.InteropServices;

// The player functions that Module1.Variables.cs and the forms call, on the player block laid out in
// IcdApVoicePlayer.cs; the sound side of each block is its VoicePlayerEngine.
static partial class Module1
{
    // Messages the player posts to its window besides its clock's WM_TIMER (id 102): WM_GRAPHNOTIFY
    // when the graph has an event, MM_MIXM_CONTROL_CHANGE when the volume or mute changes.
    public const Int32 WM_GRAPHNOTIFY = 0x9202;
    public const Int32 MM_MIXM_CONTROL_CHANGE = 0x03D1;
    public const Int32 EC_COMPLETE = 1;
    internal const Int32 PLAYER_TICK = 100;

    /// <summary>
    /// The player for the window hWnd, ready from start-up with nothing open: full volume, the
    /// speed levels -10..40 for 0.5..3.0 times, and the opened file's name kept in pInfo.
    /// </summary>
    public unsafe static IcdApVoicePlayer* CreatePlayer(HWND__* hWnd, VoiceFileInfo* pInfo)
    {
        Byte* pb = (Byte*)Marshal.AllocHGlobal(sizeof(IcdApVoicePlayer));
        for (Int32 i = 0; i < sizeof(IcdApVoicePlayer); i++)
        {
            pb[i] = 0;
        }
        IcdApVoicePlayer* c = (IcdApVoicePlayer*)pb;
        *(Int32*)(unchecked((IntPtr)c + 4)) = (Int32)hWnd;
        *(Int32*)(unchecked((IntPtr)c + 2944)) = 40;
        *(Int32*)(unchecked((IntPtr)c + 2948)) = -10;
        *(Double*)(unchecked((IntPtr)c + 2960)) = 3.0;
        *(Double*)(unchecked((IntPtr)c + 2968)) = 0.5;
        c->pFileInfo = pInfo;
        c->bSeekEndAlways = 1;
        InitPlayerMixer(c);
        return c;
    }

    public unsafe static void PausePlayer(IcdApVoicePlayer* p)
    {
        p->TransPause();
    }

    public unsafe static void StopPlayer(IcdApVoicePlayer* p)
    {
        StopPlayback(p);
    }

    public unsafe static void ClosePlayer(IcdApVoicePlayer* p)
    {
        ResetPlayer(p);
    }

    /// <summary>Stops and lets the file go for a while; ReopenPlayer opens it again.</summary>
    public unsafe static void SuspendPlayer(IcdApVoicePlayer* p)
    {
        StopPlayback(p);
        ReleasePlayerFile(p);
    }

    public unsafe static void ReopenPlayer(IcdApVoicePlayer* p, VoiceFileInfo* pInfo)
    {
        if (*(SByte*)pInfo != 0)
        {
            LoadPlayerFile(p, (SByte*)pInfo);
        }
    }

    /// <summary>Blanks the name the player shows; it may be called with no player.</summary>
    public unsafe static void ClearPlayerDisplay(IcdApVoicePlayer* p)
    {
        if (p != null)
        {
            *(SByte*)(unchecked((IntPtr)p + 12)) = 0;
            RefreshPlayerWaveView(p);
        }
    }

    /// <summary>Sets the speed level (GetSpeedRateFromLevel turns it into the rate) and plays on at the new rate.</summary>
    public unsafe static void SetPlayerSpeed(IcdApVoicePlayer* p, Int32 lSpeedLevel)
    {
        *(Int32*)(unchecked((IntPtr)p + 2940)) = lSpeedLevel;
        if (GetPlayerStatus(p) == 3)
        {
            SetPlayerStatus(p, 3, 0);
        }
    }

    /// <summary>Closes the file that is open and stops its clock; its name stays for LoadPlayerFile(c).</summary>
    public unsafe static void ReleasePlayerFile(IcdApVoicePlayer* c)
    {
        KillTimer((HWND__*)*(Int32*)(unchecked((IntPtr)c + 4)), 102);
        VoicePlayerEngine.Of((IntPtr)c).Close();
        *(Byte*)(unchecked((IntPtr)c + 272)) = 0;
        *(Int32*)(unchecked((IntPtr)c + 284)) = 0;
    }

    /// <summary>Open-complete: the file-info block gets the name, play starts at the SetPlayerStartTime time.</summary>
    public unsafe static void InitPlayerOpenedFile(IcdApVoicePlayer* c)
    {
        SByte* pcName = (SByte*)(unchecked((IntPtr)c + 12));
        SByte* pcInfo = (SByte*)c->pFileInfo;
        if (pcInfo != null)
        {
            while ((*pcInfo++ = *pcName++) != 0)
            {
            }
            c->pFileInfo->file_cnt = 0;
        }
        VoicePlayerEngine.Of((IntPtr)c).Position = c->lStartTime;
        c->lStartTime = 0;
    }

    /// <summary>The position the next opened file starts at.</summary>
    public unsafe static void SetPlayerStartTime(IcdApVoicePlayer* c, ICD_TIME_t* stTime)
    {
        c->lStartTime = ((stTime->hour * 60 + stTime->min) * 60 + stTime->sec) * 1000 + stTime->msec;
    }

    /// <summary>Opens tcPlayFileName (again); 1 when it could be read.</summary>
    public unsafe static Int32 LoadPlayerFile(IcdApVoicePlayer* c, SByte* tcPlayFileName)
    {
        SByte* pcFileName = (SByte*)(unchecked((IntPtr)c + 2376));
        ReleasePlayerFile(c);
        if (tcPlayFileName != pcFileName)
        {
            while ((*pcFileName++ = *tcPlayFileName++) != 0)
            {
            }
        }
        *(SByte*)(unchecked((IntPtr)c + 2640)) = 1;
        SetPlayerStatus(c, 0, 0);
        return *(Byte*)(unchecked((IntPtr)c + 272));
    }

    public unsafe static Int16 GetPlayerStatus(IcdApVoicePlayer* c)
    {
        return *(Int16*)(unchecked((IntPtr)c + 2912));
    }

    /// <summary>Plays from the position, once a file is open.</summary>
    public unsafe static void StartPlayback(IcdApVoicePlayer* c)
    {
        if (*(Byte*)(unchecked((IntPtr)c + 272)) != 0)
        {
            SetPlayerStatus(c, 3, 0);
        }
    }

    /// <summary>Stops where it is.</summary>
    public unsafe static void StopPlayback(IcdApVoicePlayer* c)
    {
        if (*(Byte*)(unchecked((IntPtr)c + 272)) != 0)
        {
            SetPlayerStatus(c, 2, 0);
        }
    }

    /// <summary>Stops and lets the file go, forgetting it, so it can be changed or deleted.</summary>
    public unsafe static void ResetPlayer(IcdApVoicePlayer* c)
    {
        ReleasePlayerFile(c);
        *(SByte*)(unchecked((IntPtr)c + 2640)) = 0;
        *(Int16*)(unchecked((IntPtr)c + 2912)) = 0;
        if (c->pFileInfo != null)
        {
            *(SByte*)c->pFileInfo = 0;
        }
    }

    /// <summary>Review (state 6) ends: normal play goes on from there.</summary>
    public unsafe static void EndPlayerReview(IcdApVoicePlayer* c)
    {
        SetPlayerStatus(c, 3, 0);
    }

    /// <summary>Cue (state 5) ends: normal play goes on from there.</summary>
    public unsafe static void EndPlayerCue(IcdApVoicePlayer* c)
    {
        EndPlayerReview(c);
    }

    /// <summary>
    /// Moves to state nStatus: 0 opens the file named at 2376 (open-complete follows when it can be
    /// read), 3 plays at the speed rate, 5 cues and 6 reviews at four times, 2 and the rest hold.
    /// </summary>
    public unsafe static void SetPlayerStatus(IcdApVoicePlayer* c, Int32 nStatus, Int32 lParam)
    {
        VoicePlayerEngine engine = VoicePlayerEngine.Of((IntPtr)c);
        *(Int16*)(unchecked((IntPtr)c + 2912)) = (Int16)nStatus;
        switch (nStatus)
        {
            case 0:
                Int32 lDuration = engine.Open(Marshal.PtrToStringAnsi(unchecked((IntPtr)c + 2376)));
                if (lDuration >= 0)
                {
                    CompletePlayerOpen(c, (UInt32)lDuration);
                }
                break;
            case 3:
                engine.Play(GetPlayerSpeedRate(c));
                break;
            case 5:
                engine.Play(4.0);
                break;
            case 6:
                engine.Play(-4.0);
                break;
            default:
                engine.Pause();
                break;
        }
    }

    /// <summary>Brings the player up to its clock now (what a timer tick does).</summary>
    public unsafe static void RefreshPlayerWaveView(IcdApVoicePlayer* c)
    {
        c->TimerEvent(102);
    }

    /// <summary>Open-complete: A goes back to the start (CompletePlayerOpen put B at the end).</summary>
    public unsafe static void ResetPlayerRepeatA(IcdApVoicePlayer* c)
    {
        *(Int32*)(unchecked((IntPtr)c + 2928)) = 0;
        *(SByte*)(unchecked((IntPtr)c + 2936)) = 0;
    }

    /// <summary>Open-complete: the clock ticks to the window every PLAYER_TICK ms.</summary>
    public unsafe static void StartPlayerTimer(IcdApVoicePlayer* c)
    {
        SetPlayerTimer(c, PLAYER_TICK);
    }

    // The volume control CMVCtrl: +0 window, +4 range, +8 volume, +12 mute. The machine's mixer is
    // a device it lacks, so the control keeps the values and tells the window as a mixer would.

    public unsafe static void MixerOpen(CMVCtrl* c, UInt32 hWnd, Int32 nRange)
    {
        *(Int32*)c = (Int32)hWnd;
        *(Int32*)(unchecked((IntPtr)c + 4)) = nRange;
        *(Int32*)(unchecked((IntPtr)c + 8)) = nRange;
    }

    public unsafe static void MixerReset(CMVCtrl* c)
    {
        *(Int32*)c = 0;
        *(Int32*)(unchecked((IntPtr)c + 4)) = 0;
        *(Int32*)(unchecked((IntPtr)c + 8)) = 0;
        *(Int32*)(unchecked((IntPtr)c + 12)) = 0;
    }

    public unsafe static void MixerSetVolume(CMVCtrl* c, Int32 lVolume)
    {
        *(Int32*)(unchecked((IntPtr)c + 8)) = Math.Max(0, Math.Min(*(Int32*)(unchecked((IntPtr)c + 4)), lVolume));
        PostMessageA((HWND__*)*(Int32*)c, MM_MIXM_CONTROL_CHANGE, 0, 0);
    }

    public unsafe static Int32 MixerGetVolume(CMVCtrl* c)
    {
        return *(Int32*)(unchecked((IntPtr)c + 8));
    }

    public unsafe static void MixerSetMute(CMVCtrl* c, Int32 nMute)
    {
        *(Int32*)(unchecked((IntPtr)c + 12)) = nMute;
        PostMessageA((HWND__*)*(Int32*)c, MM_MIXM_CONTROL_CHANGE, 0, 0);
    }

    public unsafe static Int32 MixerGetMute(CMVCtrl* c)
    {
        return *(Int32*)(unchecked((IntPtr)c + 12));
    }

    [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint="SetTimer", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern unsafe UInt32 SetTimer(HWND__* hWnd, UInt32 nIDEvent, UInt32 uElapse, void* lpTimerFunc);
}
