/*
 * Implements a tagged variant value in native memory, with operations to set, assign, read and
 * copy strings. Alongside it are wrappers that forward CVariableArray and CIcdApFileList calls to
 * the array helpers 4 bytes into each list. Player routines open a file by releasing the previous
 * one, copying the new name into the player block at 2376 and moving to state 0;
 * CompletePlayerOpen then fills in the duration, display name and repeat points and starts the
 * tick. Speed levels and rates convert through two linear segments that meet at level 0 and rate
 * 1.0, and volume and mute go through the control block at 2984. Codec-mode and offset-to-LSN
 * helpers read a format code at byte 64 of a Cvfa record.
 */
using System;
using ATL;

static partial class Module1
{
    /// <summary>
    /// The data slot is 8 bytes wide and holds either a value or a pointer; each getter reads it at
    /// the width it asks for.
    /// </summary>
    const Int32 offsetof_m_pAnyData = 16;
    const Int32 offsetof_VariableType = 24;
    const Int32 offsetof_vLength = 28;

    /// <summary>
    /// Pointer codes store only an address that the variable does not free; the three string codes
    /// at the end own a buffer that VariantClear releases.
    /// </summary>
    const Int32 VariableTypeEmpty = 0;
    const Int32 VariableTypeBool = 1;
    const Int32 VariableTypeChar = 2;
    const Int32 VariableTypeCharPtr = 3;
    const Int32 VariableTypeUChar = 4;
    const Int32 VariableTypeUCharPtr = 5;
    const Int32 VariableTypeShort = 6;
    const Int32 VariableTypeShortPtr = 7;
    const Int32 VariableTypeUShort = 8;
    const Int32 VariableTypeUShortPtr = 9;
    const Int32 VariableTypeLong = 10;
    const Int32 VariableTypeLongPtr = 11;
    const Int32 VariableTypeULong = 12;
    const Int32 VariableTypeULongPtr = 13;
    const Int32 VariableTypeInt = 14;
    const Int32 VariableTypeIntPtr = 15;
    const Int32 VariableTypeUInt = 16;
    const Int32 VariableTypeUIntPtr = 17;
    const Int32 VariableTypeFloat = 18;
    const Int32 VariableTypeDouble = 19;
    const Int32 VariableTypeVoidPtr = 26;
    const Int32 VariableTypeInt64 = 27;
    const Int32 VariableTypeUInt64 = 28;
    const Int32 VariableTypeCharString = 4099;
    const Int32 VariableTypeUCharString = 4101;
    const Int32 VariableTypeWideString = 4103;

    /// <summary>
    /// Modes 5 to 11 correspond to codes that OffsetToLSN gives a block size. Code 38 also has a
    /// block size there, but it yields mode -1 here.
    /// </summary>
    public static unsafe Int16 GetCodecMode(Cvfa* c)
    {
        // The format code at 64 selects the result; codes that are not listed, and code 38, give
        // -1.
        switch (*(UInt16*)(unchecked((IntPtr)c + 64)))
        {
            case 38:
                return -1;
            case 2:
            case 18:
            case 48:
                return 1;
            case 5:
            case 21:
            case 42:
            case 53:
            case 74:
            case 4170:
                return 2;
            case 7:
            case 23:
                return 3;
            case 9:
            case 25:
            case 44:
            case 55:
            case 76:
            case 4172:
                return 4;
            case 30:
                return 5;
            case 32:
                return 6;
            case 33:
                return 7;
            case 34:
                return 8;
            case 36:
            case 4132:
                return 9;
            case 40:
            case 4136:
                return 10;
            case 41:
                return 11;
        }
        return -1;
    }

    public static unsafe Int16 CheckFrameTable(Cvfa* c)
    {
        Cvfa* pcCframe;
        Int32 lCddcds_no, lI, lT_cddcds_no;
        // The entry count is read once; a count of 0 or less skips the loop and returns 0.
        lT_cddcds_no = *(Int32*)(unchecked((IntPtr)c + 32852));
        lCddcds_no = 0;
        lI = 0;
        pcCframe = (Cvfa*)(unchecked((IntPtr)c + 84));
        while (lI < lT_cddcds_no)
        {
            if (*(SByte*)pcCframe == 4)
            {
                // The count is raised only for frame entries whose first byte is 4, and a second
                // such entry makes the whole check fail with -1, so 0 means zero or one such
                // entry.
                if (2 <= ++lCddcds_no)
                {
                    return -1;
                }
            }
            lI++;
            // Frame entries are 8 bytes apart and start 84 bytes into the record; 32852 holds how
            // many to scan.
            pcCframe = (Cvfa*)(unchecked((IntPtr)pcCframe + 8));
        }
        return 0;
    }

    /// <summary>
    /// Turns a data offset into a position that counts 3 extra units for each block of the codec's
    /// block size, with a partial final block counting as a whole one.
    /// </summary>
    public static unsafe UInt32 OffsetToLSN(Cvfa* c, UInt32 p_dwOffset)
    {
        UInt32 dwLSN;
        switch (*(UInt16*)(unchecked((IntPtr)c + 64)))
        {
            case 4132:
            case 36:
                // Each full block of 280 input units adds 3 units of overhead, and a partial block
                // adds 3 more; e.g. offset 600 gives 600/280*3 = 6, plus 3 for the remainder 40,
                // so 609.
                dwLSN = unchecked(p_dwOffset / 280 * 3 + p_dwOffset);
                if (p_dwOffset % 280 != 0)
                {
                    dwLSN += 3;
                }
                break;
            case 30:
                // The same block rule with 1488-unit blocks; e.g. offset 1488 gives exactly 1491,
                // with no extra 3 because there is no remainder.
                dwLSN = unchecked(p_dwOffset / 1488 * 3 + p_dwOffset);
                if (p_dwOffset % 1488 != 0)
                {
                    dwLSN += 3;
                }
                break;
            // Block size 744: for example, offset 745 has one full block and remainder 1, so 745 +
            // 3 + 3 = 751.
            case 32:
                dwLSN = unchecked(p_dwOffset / 744    * 3 + p_dwOffset);
                if (p_dwOffset % 744 != 0)
                {
                    dwLSN += 3;
                }
                break;
            // Block size 560: for example, offset 1000 has one full block and remainder 440, so
            // 1000 + 3 + 3 = 1006.
            case 33:
                dwLSN = unchecked(p_dwOffset / 560    * 3 + p_dwOffset);
                if (p_dwOffset % 560 != 0)
                {
                    dwLSN += 3;
                }
                break;
            // Block size 376: for example, offset 752 is exactly two blocks, so 752 + 6 = 758.
            case 34:
                dwLSN = unchecked(p_dwOffset / 376    * 3 + p_dwOffset);
                if (p_dwOffset % 376 != 0)
                {
                    dwLSN += 3;
                }
                break;
            // Block size 184: offset 0 stays 0, since there is neither a full block nor a
            // remainder.
            case 38:
                dwLSN = unchecked(p_dwOffset / 184    * 3 + p_dwOffset);
                if (p_dwOffset % 184 != 0)
                {
                    dwLSN += 3;
                }
                break;
            // Block size 144: for example, offset 300 has two full blocks and remainder 12, so 300
            // + 6 + 3 = 309.
            case 4136:
            case 40:
                dwLSN = unchecked(p_dwOffset / 144    * 3 + p_dwOffset);
                if (p_dwOffset % 144 != 0)
                {
                    dwLSN += 3;
                }
                break;
            // Block size 96: the unchecked arithmetic lets offsets near the top of the UInt32
            // range wrap around instead of throwing.
            case 41:
                dwLSN = unchecked(p_dwOffset / 96     * 3 + p_dwOffset);
                if (p_dwOffset % 96 != 0)
                {
                    dwLSN += 3;
                }
                break;
            default:
                // Codes without a block size pass through, so the result equals the input offset.
                dwLSN = p_dwOffset;
                break;
        }
        return dwLSN;
    }

    /// <summary>
    /// Only the first 4 bytes are zeroed, and the same pointer comes back so the call can sit
    /// inside an expression.
    /// </summary>
    public static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.ah* InitSafeAlloca(ATL._ATL_SAFE_ALLOCA_IMPL.ah* c)
    {
        *(Int32*)c = 0;
        return c;
    }

    public unsafe static void FreeComBSTR(CComBSTR* c)
    {
        // The pointer is not cleared after it is freed, so calling this twice frees it twice.
        SysFreeString(*(UInt16**)c);
    }

    /// <summary>
    /// Returns the held BSTR itself, not a copy; the CComBSTR still owns it, and FreeComBSTR
    /// releases it.
    /// </summary>
    public unsafe static UInt16* GetComBSTR(CComBSTR* c)
    {
        return *(UInt16**)c;
    }

    public unsafe static CComBSTR* InitComBSTRFromAnsi(CComBSTR* c, SByte* pSrc)
    {
        if (pSrc != null)
        {
            // A failed conversion from a non-null source is reported to ThrowHResult with the out-of-memory
            // HRESULT; a null source leaves the BSTR null.
            if ((*(UInt16**)c = A2WBSTR(pSrc, -1)) == null)
            {
                ThrowHResult(-2147024882);
            }
        }
        else
        {
            *(UInt16**)c = null;
        }
        return c;
    }

    public static unsafe void InitPlayerMixer(IcdApVoicePlayer* c)
    {
        CMVCtrl* pVolumeCtrl = (CMVCtrl*)(unchecked((IntPtr)c + 2984));
        // MixerOpen does not write the mute field, so this reset is what starts the player
        // unmuted; MixerOpen then sets the volume to the full range.
        MixerReset(pVolumeCtrl);
        // The volume control is bound to the window handle at 4 with the value 100.
        MixerOpen(pVolumeCtrl, (UInt32)(*(Int32*)(unchecked((IntPtr)c + 4))), 100);
    }

    /// <summary>
    /// Returns 1 once the path passes the checks and the open has started, whether or not the
    /// engine can read the file. Whether it could is shown by the open flag at 272.
    /// </summary>
    public unsafe static Int32 OpenPlayerFile(IcdApVoicePlayer* c, SByte* tcPlayFileName, Int16 nFolderNo, Int16 nMessageNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bVOISCPAE)
    {
        SByte* pc;
        SByte* pcFileName;

        if (tcPlayFileName == null)
        {
            return 0;
        }

        // If the same file, folder and message are already loaded, this returns success without
        // reloading, and it skips the directory and existence checks as well.
        if (*(Byte*)(unchecked((IntPtr)c + 2640)) != 0 &&
            _mbscmp((Byte*)tcPlayFileName, (Byte*)(unchecked((IntPtr)c + 2376))) == 0 &&
            nFolderNo == *(Int16*)(unchecked((IntPtr)c + 2636)) &&
            nMessageNo == *(Int16*)(unchecked((IntPtr)c + 2638)))
        {
            return 1;
        }

        // A path with the directory attribute bit is rejected. The invalid-attribute result also
        // has that bit set, so a path whose attributes cannot be read is rejected here too.
        if ((GetFileAttributesA(tcPlayFileName) & 0x00000010) != 0)
        {
            return 0;
        }

        if (PathFileExistsA(tcPlayFileName) == 0)
        {
            return 0;
        }

        // ReleasePlayerFile runs before the new name is copied over the buffer at 2376, so it still sees the
        // previously loaded file.
        ReleasePlayerFile(c);

        // The name is copied only after ReleasePlayerFile, which clears the open flag at 272 and
        // the duration at 284.
        pc = tcPlayFileName;
        pcFileName = (SByte*)(unchecked((IntPtr)c + 2376));
        // This copies up to and including the terminator into a fixed buffer inside the player,
        // with no length limit; the name has to fit in that buffer.
        do
        {
            *pcFileName = *pc;
            pcFileName++;
        }
        while (*pc++ != 0);

        *(Int16*)(unchecked((IntPtr)c + 2636)) = nFolderNo;
        *(Int16*)(unchecked((IntPtr)c + 2638)) = nMessageNo;
        *(Boolean*)(unchecked((IntPtr)c + 273)) = bVOISCPAE;
        *(SByte*)(unchecked((IntPtr)c + 2640)) = 1;

        // Because the flag at 272 is cleared, state 0 lets CompletePlayerOpen run again for the
        // new file once the engine returns a duration of 0 or more.
        SetPlayerStatus(c, 0, 0);
        return 1;
    }

    /// <summary>
    /// This path does not store the folder and message numbers or the byte at 273, so they keep the
    /// previous file's values. The same-file check in OpenPlayerFile later compares against those
    /// values.
    /// </summary>
    public unsafe static Int32 OpenPlayerFileAt(IcdApVoicePlayer* c, SByte* tcPlayFileName, ICD_TIME_t* stTime)
    {
        SByte* pc;
        SByte* pcFileName;

        // Unlike OpenPlayerFile, this has no null check and no same-file shortcut, so it always reloads.
        if ((GetFileAttributesA(tcPlayFileName) & 0x00000010) != 0)
        {
            return 0;
        }

        if (PathFileExistsA(tcPlayFileName) == 0)
        {
            return 0;
        }

        ReleasePlayerFile(c);

        pc = tcPlayFileName;
        pcFileName = (SByte*)(unchecked((IntPtr)c + 2376));
        do
        {
            *pcFileName = *pc;
            pcFileName++;
        }
        while (*pc++ != 0);

        *(SByte*)(unchecked((IntPtr)c + 2640)) = 1;

        // SetPlayerStartTime receives the time before SetPlayerStatus runs, following the same order as OpenPlayerFile.
        SetPlayerStartTime(c, stTime);
        // InitPlayerOpenedFile, reached through CompletePlayerOpen, seeks to the stored start time
        // and then zeroes it. For example, 0:01:30.250 becomes ((0 * 60 + 1) * 60 + 30) * 1000 +
        // 250 = 90250. If the engine cannot open the file, the time stays stored for the next
        // open.
        SetPlayerStatus(c, 0, 0);
        return 1;
    }

    public unsafe static Int32 LoadPlayerFile(IcdApVoicePlayer* c)
    {
        // The called overload sees that source and destination are the same buffer and skips the
        // name copy, so the stored name is reopened.
        return LoadPlayerFile(c, (SByte*)(unchecked((IntPtr)c + 2376)));
    }

    /// <summary>
    /// Holds the duration set by CompletePlayerOpen; it reads 0 after ReleasePlayerFile until the
    /// next open completes.
    /// </summary>
    public unsafe static void GetPlayerDuration(IcdApVoicePlayer* c, Int32* plDulation)
    {
        *plDulation = *(Int32*)(unchecked((IntPtr)c + 284));
    }

    public unsafe static void SetPlayerTimer(IcdApVoicePlayer* c, Int32 lDelayTime)
    {
        // Killing the timer first restarts timer 102 with the new delay instead of leaving an
        // earlier countdown running.
        KillTimer((HWND__*)*(Int32*)(unchecked((IntPtr)c + 4)), 102);
        // With a null timer procedure, Windows posts WM_TIMER with id 102 to the player's window.
        SetTimer((HWND__*)*(Int32*)(unchecked((IntPtr)c + 4)), 102, (UInt32)lDelayTime, null);
    }

    /// <summary>
    /// Works as a single play/pause key. Paused (2) resumes, cue (5) and review (6) fall back to
    /// normal play, and any other state, playing included, pauses.
    /// </summary>
    public unsafe static void TogglePlayerPause(IcdApVoicePlayer* c)
    {
        // The playback state at 2912 picks the handler; any other state passes 2 to SetPlayerStatus.
        switch (*(Int16*)(unchecked((IntPtr)c + 2912)))
        {
            case 2:
                // StartPlayback does nothing until a file has finished opening, so a paused player
                // with no open file stays in state 2.
                StartPlayback(c);
                break;
            case 5:
                EndPlayerCue(c);
                break;
            case 6:
                EndPlayerReview(c);
                break;
            default:
                SetPlayerStatus(c, 2, 0);
                break;
        }
    }

    /// <summary>
    /// The stored values are the seconds times 1000, and integer division truncates: a stored 2500
    /// reads back as 2, while SetPlayerEasySearch with 3 stores 3000.
    /// </summary>
    public unsafe static void GetPlayerEasySearch(IcdApVoicePlayer* c, Int32* plEasyF, Int32* plEasyB)
    {
        *plEasyF = *(Int32*)(unchecked((IntPtr)c + 2916)) / 1000;
        *plEasyB = *(Int32*)(unchecked((IntPtr)c + 2920)) / 1000;
    }

    public unsafe static void SetPlayerEasySearch(IcdApVoicePlayer* c, Int32 lEasyF, Int32 lEasyB)
    {
        *(Int32*)(unchecked((IntPtr)c + 2916)) = lEasyF * 1000;
        *(Int32*)(unchecked((IntPtr)c + 2920)) = lEasyB * 1000;
    }

    /// <summary>
    /// The repeat flag is the single byte at 2925 copied into the Boolean. A comes from 2928, which
    /// ResetPlayerRepeatA zeroes; B comes from 2932, which CompletePlayerOpen sets to the duration.
    /// </summary>
    public unsafe static void GetPlayerABRepeat(IcdApVoicePlayer* c, Boolean* pbRepeat, Int32* plAPosition, Int32* plBPosition)
    {
        *(Byte*)pbRepeat = *(Byte*)(unchecked((IntPtr)c + 2925));
        *plAPosition = *(Int32*)(unchecked((IntPtr)c + 2928));
        *plBPosition = *(Int32*)(unchecked((IntPtr)c + 2932));
    }

    /// <summary>
    /// Fast-side example with CreatePlayer's values (40 at 2944, 3.0 at 2960): rate 2.0 gives 0.5 *
    /// 40 + 0.5 = 20.5, which the cast turns into 20. Rate 1.0 falls in the fast branch and gives
    /// 0. The slow branch rounds with Math.Floor, while the fast branch truncates with the cast.
    /// </summary>
    public unsafe static Int32 GetSpeedLevelFromRate(IcdApVoicePlayer* c, Double SpeedRate)
    {
        Int32 lSpeedLevel;
        if (SpeedRate < 1.0)
        {
            Double S = *(Int32*)(unchecked((IntPtr)c + 2948));
            Double f = *(Double*)(unchecked((IntPtr)c + 2968));
            // Below normal speed the level runs from S at the floor rate f down to 0 at rate 1.0,
            // so slow levels come out from 0 to S, rounded by adding 0.5; e.g. S = -10, f = 0.5
            // and rate 0.75 give -5.
            lSpeedLevel = (Int32)Math.Floor((SpeedRate - f) / (1.0 - f) * -S + S + 0.5);
        }
        else
        {
            // At or above normal speed the level grows linearly from 0 at rate 1.0 to the value at
            // 2944 at the rate stored at 2960, rounded by adding 0.5; adding 0.5 rounds toward the
            // higher level for negative inputs as well.
            lSpeedLevel = (Int32)((SpeedRate - 1.0) / (*(Double*)(unchecked((IntPtr)c + 2960)) - 1.0) * *(Int32*)(unchecked((IntPtr)c + 2944)) + 0.5);
        }
        return lSpeedLevel;
    }

    public unsafe static Double GetSpeedRateFromLevel(IcdApVoicePlayer* c, Int32 SpeedLevel)
    {
        Double dSpeedRate;
        // Level 0 takes the second branch and gives 1.0. With CreatePlayer's values, level -5
        // gives (-5 + 10) / 10 * 0.5 + 0.5 = 0.75, and level 20 gives 20 / 40 * 2.0 + 1.0 = 2.0.
        // Both levels round-trip through GetSpeedLevelFromRate.
        if (SpeedLevel < 0)
        {
            Double f = *(Double*)(unchecked((IntPtr)c + 2968));
            Double S = *(Int32*)(unchecked((IntPtr)c + 2948));
            // This is the inverse of the slow branch of GetSpeedLevelFromRate: level S maps to rate f and level 0
            // maps to rate 1.0.
            dSpeedRate = (SpeedLevel - S) / -S * (1.0 - f) + f;
        }
        else
        {
            // This is the inverse of the fast branch of GetSpeedLevelFromRate: level 0 gives 1.0 and the level at
            // 2944 gives the rate stored at 2960.
            dSpeedRate = ((Double)SpeedLevel / *(Int32*)(unchecked((IntPtr)c + 2944))) * (*(Double*)(unchecked((IntPtr)c + 2960)) - 1.0) + 1.0;
        }
        return dSpeedRate;
    }

    /// <summary>
    /// c is not read. Example: through (0, 10) and (4, 30), x = 1 gives 0.25 * 20 + 10 = 15. An x
    /// outside x1..x2 extrapolates along the same line.
    /// </summary>
    public unsafe static Double InterpolateLinear(IcdApVoicePlayer* c, Double x1, Double y1, Double x2, Double y2, Double x)
    {
        // Linear interpolation through (x1,y1) and (x2,y2); x1 equal to x2 divides by zero and
        // yields an infinity or NaN rather than an exception.
        return ((x - x1) / (x2 - x1)) * (y2 - y1) + y1;
    }

    /// <summary>
    /// Returns the raw level at 2940 that SetPlayerSpeed writes; GetPlayerSpeedRate converts it to
    /// a rate.
    /// </summary>
    public unsafe static Int32 GetPlayerSpeedLevel(IcdApVoicePlayer* c)
    {
        return *(Int32*)(unchecked((IntPtr)c + 2940));
    }

    public unsafe static Double GetPlayerSpeedRate(IcdApVoicePlayer* c)
    {
        // SetPlayerStatus passes this rate to the engine for state 3, so a new level at 2940 takes
        // effect the next time play starts.
        return GetSpeedRateFromLevel(c, *(Int32*)(unchecked((IntPtr)c + 2940)));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static Boolean GetPlayerVoiceUp(IcdApVoicePlayer* c)
    {
        // A 16-bit flag at 2976; any nonzero value reads as true.
        return *(Int16*)(unchecked((IntPtr)c + 2976)) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static Boolean GetPlayerMute(IcdApVoicePlayer* c)
    {
        return MixerGetMute((CMVCtrl*)(unchecked((IntPtr)c + 2984))) != 0;
    }

    public unsafe static void SetPlayerMute(IcdApVoicePlayer* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bMute)
    {
        // The volume control lives inside the player block at 2984. Setting mute or volume there
        // posts MM_MIXM_CONTROL_CHANGE to the player's window.
        MixerSetMute((CMVCtrl*)(unchecked((IntPtr)c + 2984)), bMute ? 1 : 0);
    }

    public unsafe static Int32 GetPlayerVolume(IcdApVoicePlayer* c)
    {
        return MixerGetVolume((CMVCtrl*)(unchecked((IntPtr)c + 2984)));
    }

    public unsafe static void SetPlayerVolume(IcdApVoicePlayer* c, Int32 lVolume)
    {
        // MixerSetVolume clamps the value to 0..range. With InitPlayerMixer's range of 100, 150
        // becomes 100 and -5 becomes 0.
        MixerSetVolume((CMVCtrl*)(unchecked((IntPtr)c + 2984)), lVolume);
    }

    /// <summary>
    /// Called from SetPlayerStatus(0) once the engine reports a duration. It sets up, in this
    /// order, the display name, duration, start position, repeat points, paused state and tick.
    /// </summary>
    public unsafe static void CompletePlayerOpen(IcdApVoicePlayer* c, UInt32 dwDuration)
    {
        // The flag at 272 makes this run once; a second call is ignored until something clears the
        // flag.
        if (*(Byte*)(unchecked((IntPtr)c + 272)) != 0)
        {
            return;
        }

        *(SByte*)(unchecked((IntPtr)c + 272)) = 1;

        {
            SByte* pcTargetAddr;
            SByte* pcSourceAddr;
            SByte bEWriteIndex;

            // The name is copied from the open buffer at 2376 to the display name at 12 before
            // InitPlayerOpenedFile runs, because that function reads the name at 12 for the
            // file-info block.
            pcTargetAddr = (SByte*)(unchecked((IntPtr)c + 12));
            pcSourceAddr = (SByte*)(unchecked((IntPtr)c + 2376));
            while(true)
            {
                bEWriteIndex = *pcSourceAddr;
                *pcTargetAddr = bEWriteIndex;
                if (bEWriteIndex == 0)
                {
                    break;
                }
                pcSourceAddr += 1;
                pcTargetAddr += 1;
            }
        }

        *(Int32*)(unchecked((IntPtr)c + 284)) = (Int32)dwDuration;
        *(Int32*)(unchecked((IntPtr)c + 2932)) = (Int32)dwDuration;
        InitPlayerOpenedFile(c);
        // A goes to 0 and the byte at 2936 is cleared, while B was just set to the duration, so
        // the repeat span covers the whole file.
        ResetPlayerRepeatA(c);
        // The player lands paused (state 2) with its tick running; it plays straight away only
        // when the byte at 3024 is set.
        SetPlayerStatus(c, 2, 0);
        StartPlayerTimer(c);

        // The byte at 3024 decides whether StartPlayback runs straight after setup.
        if (*(Byte*)(unchecked((IntPtr)c + 3024)) != 0)
        {
            StartPlayback(c);
        }
    }

    public unsafe static void NotifyPlayerEndOfFile(IcdApVoicePlayer* c)
    {
        // PostMessageA queues the notice to the player's window and returns without waiting for it
        // to be handled.
        PostMessageA((HWND__*)*(Int32*)(unchecked((IntPtr)c + 4)), 37379, 26, 0);
    }

    /// <summary>
    /// A CIcdApFileList keeps its IcdApFilePtrArray 4 bytes in, so the count lies at 4 + 8 = 12.
    /// The wrappers below add 4 before calling the pointer-array helpers.
    /// </summary>
    public unsafe static Int32 FileListGetCount(CIcdApFileList* c)
    {
        return *(Int32*)(unchecked((IntPtr)c + 12));
    }

    public unsafe static void FileListSetSize(CIcdApFileList* c, Int32 Size)
    {
        Int32 AlocSize;
        IcdApFilePtrArray* pFileList;
        UInt64* ppArray;

        pFileList = (IcdApFilePtrArray*)(unchecked((IntPtr)c + 4));
        ppArray = (UInt64*)(unchecked((IntPtr)pFileList + 16));
        // The old pointer array is freed and cleared before the new allocation, so existing
        // entries are dropped rather than kept.
        if (*ppArray != 0)
        {
            delete((void*)*ppArray);
            *ppArray = 0;
        }
        // Five spare slots are allocated beyond the requested size; the capacity is kept at offset
        // 12 and the count at offset 8.
        AlocSize = Size + 5;
        *(Int32*)(unchecked((IntPtr)pFileList + 12)) = AlocSize;
        *(Int32*)(unchecked((IntPtr)pFileList + 8)) = Size;
        FilePtrArrayAllocData(pFileList, (CIcdApFile***)ppArray, (UInt32)AlocSize);
    }

    public unsafe static void FileListAdd(CIcdApFileList* c, CIcdApFile* obj)
    {
        FilePtrArrayAdd((IcdApFilePtrArray*)(unchecked((IntPtr)c + 4)), obj);
    }

    public unsafe static void FileListSetAt(CIcdApFileList* c, Int32 Index, CIcdApFile* obj)
    {
        FilePtrArraySetAt((IcdApFilePtrArray*)(unchecked((IntPtr)c + 4)), Index, obj);
    }

    public unsafe static void FileListRemoveAt(CIcdApFileList* c, Int32 Index)
    {
        FilePtrArrayRemoveAt((IcdApFilePtrArray*)(unchecked((IntPtr)c + 4)), Index);
    }

    /// <summary>
    /// Frees only the block of pointers, not the CIcdApFile objects they point to. Count and
    /// capacity both go to 0, so the next Add allocates 5 slots.
    /// </summary>
    public unsafe static void FileListRemoveAll(CIcdApFileList* c)
    {
        UInt64* ppArray = (UInt64*)(unchecked((IntPtr)c + 4 + 16));
        if (*ppArray != 0)
        {
            delete((void*)*ppArray);
            *ppArray = 0;
        }
        *(Int32*)(unchecked((IntPtr)c + 4 + 8)) = 0;
        *(Int32*)(unchecked((IntPtr)c + 4 + 12)) = 0;
    }

    /// <summary>
    /// Keeps the block and the capacity, so later Adds reuse the slots without allocating.
    /// </summary>
    public unsafe static void FileListResetCount(CIcdApFileList* c)
    {
        *(Int32*)(unchecked((IntPtr)c + 12)) = 0;
    }

    /// <summary>
    /// Reuses the existing block and grows it through FilePtrArrayAdd as needed. For example,
    /// starting from capacity 0, adding 7 pointers allocates 5 slots on the first Add and 10 on the
    /// sixth. A Size of 0 simply leaves the list empty.
    /// </summary>
    public unsafe static void FileListSetFromArray(CIcdApFileList* c, CIcdApFile** ptr, UInt32 Size)
    {
        Int32 n;

        *(Int32*)(unchecked((IntPtr)c + 12)) = 0;
        n = 0;
        if (n < (Int32)Size)
        {
            do
            {
                FilePtrArrayAdd((IcdApFilePtrArray*)(unchecked((IntPtr)c + 4)), ptr[n]);
                n++;
            }
            while (n < (Int32)Size);
        }
    }

    /// <summary>
    /// Reads the count at 8, the field that FilePtrArrayAdd raises and FilePtrArrayRemoveAt lowers.
    /// </summary>
    public unsafe static Int32 FilePtrArrayGetCount(IcdApFilePtrArray* c)
    {
        return *(Int32*)(unchecked((IntPtr)c + 8));
    }

    /// <summary>
    /// FileListSetSize()と同じ実装
    /// 
    /// ポインタ配列pArrayを解放し、サイズSize+5で確保し直す。
    /// </summary>
    /// <param name="c">FileList</param>
    /// <param name="Size">サイズ</param>
    public unsafe static void FilePtrArraySetSize(IcdApFilePtrArray* c, Int32 Size)
    {
        Int32 AlocSize;
        UInt64* ppArray;

        ppArray = (UInt64*)(unchecked((IntPtr)c + 16));
        if (*ppArray != 0)
        {
            delete((void*)*ppArray);
            *ppArray = 0;
        }
        AlocSize = Size + 5;
        *(Int32*)(unchecked((IntPtr)c + 12)) = AlocSize;
        *(Int32*)(unchecked((IntPtr)c + 8)) = Size;
        FilePtrArrayAllocData(c, (CIcdApFile***)ppArray, (UInt32)AlocSize);
    }

    /// <summary>
    /// Works as FileListRemoveAll does, but is called on the pointer array itself.
    /// </summary>
    public unsafe static void FilePtrArrayRemoveAll(IcdApFilePtrArray* c)
    {
        UInt64* ppArray = (UInt64*)(unchecked((IntPtr)c + 16));
        if (*ppArray != 0)
        {
            delete((void*)*ppArray);
            *ppArray = 0;
        }
        *(Int32*)(unchecked((IntPtr)c + 8)) = 0;
        *(Int32*)(unchecked((IntPtr)c + 12)) = 0;
    }

    /// <summary>
    /// The block and the capacity stay, as in FileListResetCount.
    /// </summary>
    public unsafe static void FilePtrArrayResetCount(IcdApFilePtrArray* c)
    {
        *(Int32*)(unchecked((IntPtr)c + 8)) = 0;
    }

    public unsafe static void FilePtrArrayFreeData(IcdApFilePtrArray* c, CIcdApFile*** ptr, UInt32 Size)
    {
        // Only the array is freed here; Size is not used and the count fields are left unchanged.
        if (*ptr != null)
        {
            delete(*ptr);
            *ptr = null;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static Boolean VariantIsEmpty(CVariable *c)
    {
        // Zero-filled memory, and any variable after VariantClear, reads as empty, since type code
        // 0 is VariableTypeEmpty.
        return *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) == VariableTypeEmpty;
    }

    public unsafe static Int32 VariantGetLength(CVariable *c)
    {
        // Only CopyString and VariantCopyFrom write this byte length, and VariantFreeBuffer zeroes
        // it; the value setters leave it unchanged.
        return *(Int32*)(unchecked((IntPtr)c + offsetof_vLength));
    }

    public unsafe static Int32 VariantGetStringLength(CVariable *c)
    {
        // Only the three string types report a length; every other type, including empty, gives 0.
        switch (*(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)))
        {
            case VariableTypeCharString:
                return (Int32)strlen(*(SByte**)(unchecked((IntPtr)c + offsetof_m_pAnyData)));
            case VariableTypeUCharString:
                // _mbslen counts multibyte characters rather than bytes, so this may be smaller
                // than the byte length.
                return (Int32)_mbslen(*(Byte**)(unchecked((IntPtr)c + offsetof_m_pAnyData)));
            case VariableTypeWideString:
                return (Int32)wcslen(*(UInt16**)(unchecked((IntPtr)c + offsetof_m_pAnyData)));
        }

        return 0;
    }

    /// <summary>
    /// Boolean type set
    /// </summary>
    /// <param name="c"></param>
    /// <param name="v_bool"></param>
    public unsafe static void VariantSet(CVariable *c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean v_bool)
    {
        // VariantClear runs before the new type is written, so whatever the old type held is released
        // first.
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeBool;
        *(Boolean*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_bool;
    }

    /// <summary>
    /// SByte type set
    /// </summary>
    /// <param name="c"></param>
    /// <param name="v_char"></param>
    public unsafe static void VariantSet(CVariable *c, SByte v_char)
    {
        // VariantClear zeroes all 8 data bytes first, so a narrow setter leaves the upper bytes at
        // 0. For example, SByte -1 stores 0xFF, and VariantGetInt64 then reads 255.
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeChar;
        *(SByte*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_char;
    }

    public unsafe static void VariantSet(CVariable *c, SByte* p_char)
    {
        // Pointer setters keep only the address. The variable neither owns nor frees it, so the
        // memory it points to has to outlive the variable's use of it.
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeCharPtr;
        *(SByte**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_char;
    }

    public unsafe static void VariantSet(CVariable *c, Byte v_uchar)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUChar;
        *(Byte*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_uchar;
    }

    public unsafe static void VariantSet(CVariable *c, Byte* p_uchar)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUCharPtr;
        *(Byte**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_uchar;
    }

    public unsafe static void VariantSet(CVariable *c, Int16 v_short)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeShort;
        *(Int16*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_short;
    }

    public unsafe static void VariantSet(CVariable *c, Int16* p_short)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeShortPtr;
        *(Int16**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_short;
    }

    public unsafe static void VariantSet(CVariable *c, UInt16 v_ushort)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUShort;
        *(UInt16*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_ushort;
    }

    public unsafe static void VariantSet(CVariable *c, UInt16* p_ushort)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUShortPtr;
        *(UInt16**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_ushort;
    }

    public unsafe static void VariantSet(CVariable *c, Int32 v_long)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeLong;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_long;
    }

    public unsafe static void VariantSet(CVariable *c, Int32* p_long)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeLongPtr;
        *(Int32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_long;
    }

    public unsafe static void VariantSet(CVariable *c, UInt32 v_ulong)
    {
        // The UInt32 is stored by its bit pattern: 4294967295 is written as -1 and reads back as
        // 4294967295 through VariantGetULong, or as -1 through VariantGetLong.
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeULong;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = (Int32)v_ulong;
    }

    public unsafe static void VariantSet(CVariable *c, UInt32* p_ulong)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeULongPtr;
        *(UInt32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_ulong;
    }

    public unsafe static void VariantSetInt(CVariable* c, Int32 v_int)
    {
        // Int and Long share the same 4-byte storage and differ only in the type code, which
        // VariantCopyFrom carries over.
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeInt;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_int;
    }

    public unsafe static void VariantSetIntPtr(CVariable* c, Int32* p_int)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeIntPtr;
        *(Int32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_int;
    }

    public unsafe static void VariantSetUInt(CVariable* c, UInt32 v_uint)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUInt;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = (Int32)v_uint;
    }

    public unsafe static void VariantSetUIntPtr(CVariable* c, UInt32* p_uint)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUIntPtr;
        *(UInt32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_uint;
    }

    public unsafe static void VariantSet(CVariable *c, Single v_float)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeFloat;
        *(Single*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_float;
    }

    public unsafe static void VariantSet(CVariable *c, Double v_double)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeDouble;
        *(Double*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_double;
    }

    public unsafe static void VariantSet(CVariable *c, void* p_void)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeVoidPtr;
        *(void**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_void;
    }

    public unsafe static void VariantSet(CVariable *c, Int64 v_uint64)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeInt64;
        *(Int64*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_uint64;
    }

    public unsafe static void VariantSet(CVariable *c, UInt64 v_uint64)
    {
        // The cast keeps the bit pattern, so VariantGetUInt64 returns the original value.
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUInt64;
        *(Int64*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = (Int64)v_uint64;
    }

    ///////////////////////////////////////////////////////////////

    public unsafe static CVariable* VariantAssign(CVariable *c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean v_bool)
    {
        // Each VariantAssign overload does the same as the matching VariantSet and also returns c,
        // so assignments can be chained.
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeBool;
        *(Boolean*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_bool;

        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, SByte v_char)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeChar;
        *(SByte*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_char;

        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, SByte* p_char)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeCharPtr;
        *(SByte**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_char;

        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, Byte v_uchar)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUChar;
        *(Byte*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_uchar;

        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, Byte* p_uchar)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUCharPtr;
        *(Byte**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_uchar;

        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, Int16 v_short)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeShort;
        *(Int16*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_short;

        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, Int16* p_short)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeShortPtr;
        *(Int16**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_short;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, UInt16 v_ushort)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUShort;
        *(UInt16*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_ushort;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, UInt16* p_ushort)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUShortPtr;
        *(UInt16**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_ushort;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, Int32 v_long)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeLong;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_long;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, Int32* p_long)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeLongPtr;
        *(Int32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_long;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, UInt32 v_ulong)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeULong;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = (Int32)v_ulong;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, UInt32* p_ulong)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeULongPtr;
        *(UInt32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_ulong;
        return c;
    }

    public unsafe static CVariable* VariantAssignInt(CVariable *c, Int32 v_int)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeInt;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_int;
        return c;
    }

    public unsafe static CVariable* VariantAssignIntPtr(CVariable* c, Int32 *p_int)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeIntPtr;
        *(Int32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_int;
        return c;
    }

    public unsafe static CVariable* VariantAssignUInt(CVariable *c, UInt32 v_uint)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUInt;
        *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = (Int32)v_uint;
        return c;
    }

    public unsafe static CVariable* VariantAssignUIntPtr(CVariable* c, UInt32 *p_uint)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUIntPtr;
        *(UInt32**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_uint;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, Single v_float)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeFloat;
        *(Single*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_float;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, Double v_double)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeDouble;
        *(Double*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_double;
        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, void *p_void)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeVoidPtr;
        *(void**)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = p_void;
        return c;
    }

    public unsafe static CVariable* VariantAssign(CVariable *c, Int64 v_int64)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeInt64;
        *(Int64*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_int64;
        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable *c, UInt64 v_uint64)
    {
        VariantClear(c);
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUInt64;
        *(UInt64*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) = v_uint64;
        return c;
    }

    public unsafe static CVariable *VariantAssign(CVariable* c, CVariable *@ref)
    {
        // Assigning a variable to itself is skipped, so VariantCopyFrom never sees the same source and
        // destination.
        if (@ref != c)
        {
            VariantCopyFrom(c, @ref);
        }

        return c;
    }

    /////////////////////////////////////////////////////////////

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static Boolean VariantGetBool(CVariable* c)
    {
        // The result is only meaningful when the type is Bool; every getter reads the data slot
        // whatever the stored type is.
        return *(Byte*)(unchecked((IntPtr)c + offsetof_m_pAnyData)) != 0;
    }

    public unsafe static SByte VariantGetChar(CVariable *c)
    {
        return *(SByte*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static SByte* VariantGetCharPtr(CVariable *c)
    {
        return *(SByte**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Byte VariantGetUChar(CVariable *c)
    {
        return *(Byte*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Byte* VariantGetUCharPtr(CVariable *c)
    {
        return *(Byte**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Int16 VariantGetShort(CVariable *c)
    {
        return *(Int16*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Int16* VariantGetShortPtr(CVariable *c)
    {
        return *(Int16**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static UInt16 VariantGetUShort(CVariable *c)
    {
        return *(UInt16*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static UInt16* VariantGetUShortPtr(CVariable *c)
    {
        return *(UInt16**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Int32 VariantGetLong(CVariable *c)
    {
        // Reads the same 4 bytes of the slot that VariantGetInt reads.
        return *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Int32* VariantGetLongPtr(CVariable *c)
    {
        return *(Int32**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static UInt32 VariantGetULong(CVariable *c)
    {
        return *(UInt32*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static UInt32* VariantGetULongPtr(CVariable *c)
    {
        return *(UInt32**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Int32 VariantGetInt(CVariable *c)
    {
        return *(Int32*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Int32* VariantGetIntPtr(CVariable *c)
    {
        return *(Int32**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static UInt32 VariantGetUInt(CVariable *c)
    {
        return *(UInt32*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static UInt32* VariantGetUIntPtr(CVariable *c)
    {
        return *(UInt32**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Single VariantGetFloat(CVariable *c)
    {
        return *(Single*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Double VariantGetDouble(CVariable *c)
    {
        return *(Double*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static void *VariantGetVoidPtr(CVariable *c)
    {
        return *(void**)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static Int64 VariantGetInt64(CVariable* c)
    {
        // Reads all 8 slot bytes, which lets VariantCopyFrom copy any non-string value whatever
        // its width.
        return *(Int64*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static UInt64 VariantGetUInt64(CVariable *c)
    {
        return *(UInt64*)(unchecked((IntPtr)c + offsetof_m_pAnyData));
    }

    public unsafe static void VariantSetString(CVariable *c, SByte* pStr)
    {
        // An existing string of the same kind goes through VariantFreeString and any other content through VariantClear
        // before the type is switched to a string.
        if (*(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) != VariableTypeCharString)
        {
            VariantClear(c);
        }
        else
        {
            VariantFreeString(c);
        }
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeCharString;
        // The type is set before the copy; CopyString then writes the new buffer into the slot and
        // its byte length into vLength.
        VariantCopyCharString(c, pStr);
    }

    public unsafe static void VariantSetString(CVariable *c, Byte* pStr)
    {
        if (*(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) != VariableTypeUCharString)
        {
            VariantClear(c);
        }
        else
        {
            VariantFreeString(c);
        }
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeUCharString;
        VariantCopyUCharString(c, pStr);
    }

    public unsafe static void VariantSetString(CVariable *c, UInt16* pStr)
    {
        if (*(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) != VariableTypeWideString)
        {
            VariantClear(c);
        }
        else
        {
            VariantFreeString(c);
        }
        *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType)) = VariableTypeWideString;
        // VariantCopyWideString counts the string in 2-byte units before copying it.
        VariantCopyWideString(c, pStr);
    }

    public unsafe static Int32 VariantGetType(CVariable *c)
    {
        return *(Int32*)(unchecked((IntPtr)c + offsetof_VariableType));
    }

    public unsafe static void VariantFreeBuffer(CVariable *c, void **pValue)
    {
        // The length at vLength is reset only when a buffer was actually freed.
        if (*pValue != null)
        {
            delete(*pValue);
            *pValue = null;
            *(Int32*)(unchecked((IntPtr)c + offsetof_vLength)) = 0;
        }
    }

    /// <summary>
    /// Offset 12 is the count of the value array that starts 4 bytes into the CVariableArray; the
    /// elements and the block stay in place.
    /// </summary>
    public unsafe static void VariantArrayResetCount(CVariableArray* c)
    {
        *(Int32*)(unchecked((IntPtr)c + 12)) = 0;
    }

    public unsafe static void VariantArrayRemoveAll(CVariableArray* c)
    {
        // Each CVariableArray wrapper here adds 4 to reach the value array and forwards to the
        // matching VariantValueArray helper.
        VariantValueArrayRemoveAll((VariantValueArray*)(unchecked((IntPtr)c + 4)));
    }

    public unsafe static void VariantArraySetSize(CVariableArray* c, Int32 Size)
    {
        VariantValueArraySetSize((VariantValueArray*)(unchecked((IntPtr)c + 4)), Size);
    }

    public unsafe static void VariantArrayRemoveAt(CVariableArray* c, Int32 Index)
    {
        VariantValueArrayRemoveAt((VariantValueArray*)(unchecked((IntPtr)c + 4)), Index);
    }

    public unsafe static void VariantArrayAdd(CVariableArray *c, CVariable *refVariable)
    {
        VariantValueArrayAdd((VariantValueArray*)(unchecked((IntPtr)c + 4)), refVariable);
    }

    public unsafe static void VariantArraySetAt(CVariableArray* c, Int32 Index, CVariable* refVariable)
    {
        // ElementAt does no range check, so Index has to lie within the current count.
        VariantValueArraySetAt((VariantValueArray*)(unchecked((IntPtr)c + 4)), Index, refVariable);
    }
}
