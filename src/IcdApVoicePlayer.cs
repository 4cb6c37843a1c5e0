using System.Runtime.InteropServices;

// The voice player, read by Module1 at byte offsets: +4 owner window, +12 opened name, +272 opened,
// +273 voiscape, +284 duration ms, +2376 requested name, +2636/+2638 folder/message no, +2640 name
// set, +2912 status, +2916/+2920 EasySearch ms, +2925 AB repeat, +2928/+2932 A/B, +2936 AB preset,
// +2940 speed level, +2944/+2948 max/min level, +2960/+2968 max/min rate, +2976 flag,
// +2984 CMVCtrl, +3024 play on open.
[StructLayout(LayoutKind.Explicit, Size = 3028)]
public struct IcdApVoicePlayer {}

// +0 name of the opened file, then the count of its pictures.
[StructLayout(LayoutKind.Explicit, Size = 264)]
public struct VoiceFileInfo
{
	[FieldOffset(260)] public int file_cnt;
}

// Volume control, held in the player at +2984.
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct CMVCtrl {}
