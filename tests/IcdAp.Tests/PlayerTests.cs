using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IcdAp.Tests
{
	// The voice player as the program drives it: a player block from Module1.CreatePlayer, opened
	// with OpenPlayerFile, played with TogglePlayerPause, read back through its status word and position.
	public unsafe class PlayerTests : IDisposable
	{
		private readonly IcdApVoicePlayer* m_pPlayer = Module1.CreatePlayer(null, (VoiceFileInfo*)Marshal.AllocHGlobal(sizeof(VoiceFileInfo)));
		private readonly string m_strWav = Wav();

		// Closing stops the player's clock, so no timer outlives the test.
		public void Dispose()
		{
			Module1.ClosePlayer(m_pPlayer);
			File.Delete(m_strWav);
		}

		// A 3-second 8 kHz 16-bit mono WAV of silence.
		private static string Wav()
		{
			// At 8000 samples a second, 2 bytes each, one channel, a second is 16000 bytes, so
			// 48000 bytes give 3 seconds.
			return TestWave.Write(Path.GetTempFileName(), 8000, 1, 16, new byte[16000 * 3]);
		}

		private int Open(string strPath)
		{
			IntPtr pName = Marshal.StringToHGlobalAnsi(strPath);
			try
			{
				return Module1.OpenPlayerFile(m_pPlayer, (sbyte*)pName, 0, 0, false);
			}
			finally
			{
				Marshal.FreeHGlobal(pName);
			}
		}

		[Fact]
		public void OpenedWavHasItsLength()
		{
			Assert.Equal(1, Open(m_strWav));
			int lDuration;
			Module1.GetPlayerDuration(m_pPlayer, &lDuration);
			Assert.Equal(3000, lDuration);
			Assert.Equal(2, m_pPlayer->GetStatus());
			// The file info block begins with the opened path as a null-terminated ANSI string.
			Assert.Equal(m_strWav, new string((sbyte*)m_pPlayer->pFileInfo));
		}

		[Fact]
		public void EndOfRecordingStopsAtTheStart()
		{
			Open(m_strWav);
			m_pPlayer->CurrentPosition = 2.95;
			Module1.TogglePlayerPause(m_pPlayer);
			Thread.Sleep(150);
			m_pPlayer->TimerEvent(102);
			// 150 ms from 2.95 s runs past the end, yet the tick caps the position at the 3.0 s
			// length.
			Assert.Equal(3.0, m_pPlayer->CurrentPosition);
			// The graph's end-of-stream notice, as WndProc hands it on.
			m_pPlayer->GraphNotify(Module1.EC_COMPLETE);
			Assert.Equal(2, m_pPlayer->GetStatus());
			Assert.Equal(0.0, m_pPlayer->CurrentPosition);
		}

		private class MixerForm : Form
		{
			public int m_nChanges;

			protected override void WndProc(ref Message m)
			{
				if (m.Msg == Module1.MM_MIXM_CONTROL_CHANGE)
					m_nChanges++;
				base.WndProc(ref m);
			}
		}

		[Fact]
		public void VolumeChangeIsAnnouncedToTheWindow()
		{
			Win32Bridge.Connect();
			using (MixerForm form = new MixerForm())
			{
				form.Show();
				IcdApVoicePlayer* pPlayer = Module1.CreatePlayer((HWND__*)form.Handle, m_pPlayer->pFileInfo);
				Module1.SetPlayerVolume(pPlayer, 30);
				Stopwatch sw = Stopwatch.StartNew();
				// Pumping messages lets the mixer notice reach WndProc; the 5-second cap keeps a
				// lost notice from hanging the test.
				while (form.m_nChanges == 0 && sw.ElapsedMilliseconds < 5000)
					Application.DoEvents();
				Assert.Equal(1, form.m_nChanges);
				Assert.Equal(30, Module1.GetPlayerVolume(pPlayer));
			}
		}

		[Fact]
		public void MissingFileOrFolderIsRefused()
		{
			Assert.Equal(0, Open(Path.Combine(Path.GetTempPath(), "no-such-recording.wav")));
			Assert.Equal(0, Open(Path.GetTempPath()));
			Assert.Equal(0, m_pPlayer->GetStatus());
		}

		[Fact]
		public void SpeedChangesTheRate()
		{
			Open(m_strWav);
			// Level 40 is the top rate, 3.0 times.
			Module1.SetPlayerSpeed(m_pPlayer, 40);
			Stopwatch sw = Stopwatch.StartNew();
			Module1.TogglePlayerPause(m_pPlayer);
			Thread.Sleep(200);
			// At 3.0 times, 200 ms of playing reaches about 0.6 s. The top bound is three times
			// the real elapsed time.
			Assert.InRange(m_pPlayer->CurrentPosition, 0.59, 3 * sw.Elapsed.TotalSeconds);
		}

		[Fact]
		public void ABRepeatGoesBackToAAtB()
		{
			Open(m_strWav);
			m_pPlayer->SetABRepeat(true, 1000, 1100);
			m_pPlayer->CurrentPosition = 1.0;
			Module1.TogglePlayerPause(m_pPlayer);
			Thread.Sleep(200);
			m_pPlayer->TimerEvent(102);
			// Starting at A, 200 ms would pass B at 1.1 s, so a position inside A to B shows the
			// jump back.
			Assert.InRange(m_pPlayer->CurrentPosition, 1.0, 1.1);
		}
	}
}
