using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The player's jobs through the main window as the start makes it: hot keys play and stop while
	// the slider knob and the time follow the clock, continuous play, review, mute and voice up, and
	// the speed and volume track bars reach the player.
	[Collection("MainForm")]
	public unsafe class MainFormPlayerJobTests
	{
		private readonly MainFormTransferTests.Window w;

		public MainFormPlayerJobTests(MainFormTransferTests.Window window)
		{
			w = window;
		}

		/// <summary>
		/// This is a raw pointer into the form's player, which is why the class is unsafe.
		/// </summary>
		private IcdApVoicePlayer* Player
		{
			get { return w.Form.m_pVoicePlayer; }
		}

		// Two 2 second recordings in their own folder, the first of the PC list, selected there
		private void SelectPCRecording()
		{
			string strFolder = Path.Combine(w.Root, "pcplay");
			// The folder is created only once and then kept under the shared root for later tests.
			if (!Directory.Exists(strFolder))
			{
				Directory.CreateDirectory(strFolder);
				MainFormPlayerTests.WriteSilence(Path.Combine(strFolder, "silence.wav"));
				MainFormPlayerTests.WriteSilence(Path.Combine(strFolder, "silence2.wav"));
			}
			w.Call("m_PCFolderView", "PC_View_Init", strFolder);
			w.Pump();
			w.Call("PCFileList_Enter", w.Form, EventArgs.Empty);
			ListView listView2 = w.Get<ListView>("listView2");
			// There are two recordings, so continuous play has a next one to go on to after the
			// first.
			listView2.Items[0].Selected = true;
			listView2.Items[0].Focused = true;
			w.Call("SelectPCFileListItem");
		}

		// Back to the PC folder the other tests expect
		private void ShowPCFolder()
		{
			w.Call("m_PCFolderView", "PC_View_Init", Path.Combine(w.Root, "pc"));
			w.Pump();
		}

		[Fact]
		public void HotKeyPlaysAndTheKnobFollows()
		{
			SelectPCRecording();
			stSliderBar sliderBar = w.Get<CSliderCommon>("m_SliderCommon").m_stSliderBar;
			int nStart = sliderBar.SeekNob.lNowPoint;

			// 0x0312 is WM_HOTKEY, and its wParam carries the hot key id, as a registered hot key
			// would send it.
			w.Call("WndProc", Message.Create(w.Form.Handle, 0x0312, (IntPtr)ICDHK_HOTKEY_ID.ICDHK_ID_PLAY, IntPtr.Zero));
			// Each pump lets the player's clock tick, moving the knob and the time label.
			for (int i = 0; i < 5; i++)
			{
				w.Pump();
			}
			w.Call("WndProc", Message.Create(w.Form.Handle, 0x0312, (IntPtr)ICDHK_HOTKEY_ID.ICDHK_ID_STOP, IntPtr.Zero));

			Assert.Equal(2, Player->GetStatus());
			Assert.True(sliderBar.SeekNob.lNowPoint > nStart);
			// The recording is 2 s long, so the time stays within 00:00:0x.
			Assert.StartsWith("00:00:0", w.Get<Label>("lblNow").Text);
			ShowPCFolder();
		}

		[Theory]
		[InlineData(false, 0)]
		[InlineData(true, 1)]
		public void EndOfRecordingGoesOnOnlyWithContinuousPlay(bool bContinue, int nIndex)
		{
			SelectPCRecording();
			w.Form.icdRegData.SetContinue(bContinue);

			w.Call("Play");
			w.Pump();
			// Playback is set to 1990 ms of the 2000 ms recording, so its end comes within the
			// next few pumps.
			w.Call("SetPlayPosition", 1990);
			for (int i = 0; i < 3; i++)
			{
				w.Pump();
			}
			w.Call("Stop");
			// Continuous play is switched off before the assertion, so it is never left on for
			// other tests.
			w.Form.icdRegData.SetContinue(false);
			ShowPCFolder();

			Assert.EndsWith(nIndex == 0 ? "silence.wav" : "silence2.wav", System.Runtime.InteropServices.Marshal.PtrToStringAnsi((IntPtr)Player + 12));
		}

		[Fact]
		public void ReviewRunsBackFromThePosition()
		{
			SelectPCRecording();
			w.Call("Play");
			w.Pump();
			w.Call("SetPlayPosition", 1500);

			w.Call("ReviewButton_Click", w.Form, EventArgs.Empty);
			w.Pump();
			short nStatus = Player->GetStatus();
			int lPos = (int)w.Call("GetPlayPosition");
			w.Call("Stop");
			ShowPCFolder();

			Assert.Equal(6, nStatus);
			// Any position below the 1500 set before the review shows that it ran backwards.
			Assert.InRange(lPos, 0, 1499);
		}

		[Fact]
		public void SetAWhilePlayingKeepsThePosition()
		{
			SelectPCRecording();
			w.Call("Play");
			w.Pump();
			w.Call("SetPlayPosition", 1000);

			w.Get<MenuItem>("m_miPlayer_ABRepeat").PerformClick();
			w.Get<MenuItem>("m_miPlayer_SetA").PerformClick();
			int lPos = (int)w.Call("GetPlayPosition");
			// A second click switches A-B repeat off again before stopping.
			w.Get<MenuItem>("m_miPlayer_ABRepeat").PerformClick();
			w.Call("Stop");
			ShowPCFolder();

			// The position may have moved on by at most one player tick after being set to 1000.
			Assert.InRange(lPos, 1000, 1000 + Module1.PLAYER_TICK);
		}

		[Fact]
		public void MuteAndVoiceUpButtonsSwitchThePlayer()
		{
			w.Call("MuteButton_Click", w.Form, EventArgs.Empty);
			w.Call("VoiceUpButton_Click", w.Form, EventArgs.Empty);
			bool bMute = Module1.GetPlayerMute(Player);
			bool bVoiceUp = Module1.GetPlayerVoiceUp(Player);
			w.Call("MuteButton_Click", w.Form, EventArgs.Empty);
			w.Call("VoiceUpButton_Click", w.Form, EventArgs.Empty);

			Assert.True(bMute);
			Assert.True(bVoiceUp);
			Assert.False(Module1.GetPlayerMute(Player));
		}

		[Fact]
		public void SpeedAndVolumeTrackBarsReachThePlayer()
		{
			w.Call("MenuPlayerDPCP100_Click", w.Form, EventArgs.Empty);
			w.Call("SetVolumeDownSliderValue");

			Assert.Equal(20, Module1.GetPlayerSpeedLevel(Player));
			Assert.Equal(w.Get<VVETrackBar.VVETrackBar>("trkBarVolme").m_nValue, Module1.GetPlayerVolume(Player));
			w.Call("MenuPlayerDPC0_Click", w.Form, EventArgs.Empty);
		}
	}
}
