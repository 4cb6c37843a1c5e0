using System;
using System.Runtime.InteropServices;

// The voice player, read by Module1 at byte offsets: +4 owner window, +12 opened name, +272 opened,
// +273 voiscape, +284 duration ms, +2376 requested name, +2636/+2638 folder/message no, +2640 name
// set, +2912 status, +2916/+2920 EasySearch ms, +2925 AB repeat, +2928/+2932 A/B, +2936 AB preset,
// +2940 speed level, +2944/+2948 max/min level, +2960/+2968 max/min rate, +2976 voice up,
// +2984 CMVCtrl, +3024 play on open; then the named fields below. Module1.CreatePlayer makes it.
// Status: 0 nothing open, 2 stopped, 3 playing, 5 cue, 6 review.
[StructLayout(LayoutKind.Explicit, Size = 3048)]
public unsafe struct IcdApVoicePlayer
{
	// 1: a seek to the end of the recording ends it at once; 0 while the slider knob is held.
	[FieldOffset(3028)] public int bSeekEndAlways;
	[FieldOffset(3032)] public VoiceFileInfo* pFileInfo;
	// Where the next opened file starts, in ms (SetPlayerStartTime).
	[FieldOffset(3040)] public int lStartTime;

	/// <summary>Opens the current file again.</summary>
	public void Replay()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			Module1.LoadPlayerFile(c);
		}
	}

	public void Stop()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			Module1.StopPlayback(c);
		}
	}

	/// <summary>Back to the start-up state: no file open.</summary>
	public void Initialize()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			Module1.ResetPlayer(c);
		}
	}

	public short GetStatus()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			return Module1.GetPlayerStatus(c);
		}
	}

	public bool GetMute()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			return Module1.GetPlayerMute(c);
		}
	}

	public void SetMute(bool bMute)
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			Module1.SetPlayerMute(c, bMute);
		}
	}

	/// <summary>Pauses play, cue or review; other states stay.</summary>
	public void TransPause()
	{
		short nStatus = GetStatus();
		if (nStatus == 3 || nStatus == 5 || nStatus == 6)
		{
			Stop();
		}
	}

	public void SetRefreshWaveView()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			Module1.RefreshPlayerWaveView(c);
		}
	}

	/// <summary>Turns voice up on or off (the flag GetPlayerVoiceUp reads).</summary>
	public void SetDisplayArrow()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			*(Int16*)((byte*)c + 2976) = (Int16)(Module1.GetPlayerVoiceUp(c) ? 0 : 1);
		}
	}

	/// <summary>A-B repeat on or off between lRepeatTimeA and lRepeatTimeB (ms), as GetPlayerABRepeat reads it.</summary>
	public void SetABRepeat(bool bRepeat, int lRepeatTimeA, int lRepeatTimeB)
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			*((byte*)c + 2925) = (byte)(bRepeat ? 1 : 0);
			*(Int32*)((byte*)c + 2928) = lRepeatTimeA;
			*(Int32*)((byte*)c + 2932) = lRepeatTimeB;
		}
	}

	/// <summary>Marks an A or B point being set; the next clock tick comes lDelayTime ms later.</summary>
	public void StartABRepeat(IcdAp.PLAYER_STATUS nPreset, int lDelayTime)
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			*((sbyte*)c + 2936) = (sbyte)nPreset;
			Module1.SetPlayerTimer(c, lDelayTime);
		}
	}

	/// <summary>After StartABRepeat: the preset point (A or B) is where playback is, and it plays on from there.</summary>
	public void SkipForward()
	{
		fixed (IcdApVoicePlayer* c = &this)
		{
			*(Int32*)((byte*)c + (*((sbyte*)c + 2936) == (sbyte)IcdAp.PLAYER_STATUS.ABREPEAT_PRESET_START ? 2928 : 2932)) = VoicePlayerEngine.Of((IntPtr)c).Position;
		}
	}

	/// <summary>The play position in seconds. With bSeekEndAlways a seek to the end ends the recording.</summary>
	public double CurrentPosition
	{
		get
		{
			fixed (IcdApVoicePlayer* c = &this)
			{
				return VoicePlayerEngine.Of((IntPtr)c).Position / 1000.0;
			}
		}
		set
		{
			fixed (IcdApVoicePlayer* c = &this)
			{
				VoicePlayerEngine engine = VoicePlayerEngine.Of((IntPtr)c);
				engine.Position = (int)(value * 1000);
				int lDuration = *(Int32*)((byte*)c + 284);
				if (bSeekEndAlways != 0 && lDuration > 0 && engine.Position >= lDuration)
				{
					EndOfStream(c, engine);
				}
			}
		}
	}

	/// <summary>
	/// The clock tick (timer 102): the sound output gets the samples played since, A-B repeat goes
	/// back to A at B, and at the end of the recording the graph tells the window.
	/// </summary>
	public void TimerEvent(int nEventNo)
	{
		if (nEventNo != 102)
		{
			return;
		}
		fixed (IcdApVoicePlayer* c = &this)
		{
			if (*((sbyte*)c + 2936) != 0)
			{
				*((sbyte*)c + 2936) = 0;
				Module1.SetPlayerTimer(c, Module1.PLAYER_TICK);
			}
			VoicePlayerEngine engine = VoicePlayerEngine.Of((IntPtr)c);
			int lPos = engine.Feed();
			if (*((byte*)c + 2925) != 0 && Module1.GetPlayerStatus(c) == 3 && lPos >= *(Int32*)((byte*)c + 2932))
			{
				engine.Position = *(Int32*)((byte*)c + 2928);
			}
			else if (engine.IsPlaying && lPos >= *(Int32*)((byte*)c + 284))
			{
				EndOfStream(c, engine);
			}
		}
	}

	// The stream has ended: the clock holds there, and the window hears it once, as WM_GRAPHNOTIFY.
	private static void EndOfStream(IcdApVoicePlayer* c, VoicePlayerEngine engine)
	{
		engine.Pause();
		Module1.PostMessageA((HWND__*)*(Int32*)((byte*)c + 4), Module1.WM_GRAPHNOTIFY, Module1.EC_COMPLETE, 0);
	}

	/// <summary>A graph event: at the end of the recording it stops at the start and asks the window (NotifyPlayerEndOfFile).</summary>
	public void GraphNotify(int lEventCode)
	{
		if (lEventCode != Module1.EC_COMPLETE)
		{
			return;
		}
		fixed (IcdApVoicePlayer* c = &this)
		{
			Module1.StopPlayback(c);
			VoicePlayerEngine.Of((IntPtr)c).Position = 0;
			Module1.NotifyPlayerEndOfFile(c);
		}
	}
}

// +0 name of the opened file, then the count of its pictures.
[StructLayout(LayoutKind.Explicit, Size = 264)]
public struct VoiceFileInfo
{
	[FieldOffset(260)] public int file_cnt;
}

// Volume control, held in the player at +2984: +0 window, +4 range, +8 volume, +12 mute.
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct CMVCtrl {}
