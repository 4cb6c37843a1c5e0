namespace IcdAp
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Player

		// プレーヤーから本体への要求 (WM_REQ_PLAYER の wParam；Module1.NotifyPlayerEndOfFile は 26 を投げる)
		private const int REQ_PLAYER_END_OF_FILE	= 26;	// 最後まで再生した：次のファイルへ

		// プレーヤーで開いているファイルのブックマーク (画像・オフセット)
		private BookmarkEdit m_bmePlayFile;

		//--------------------------
		// 再生：選んだファイルを開いて (開き終わると再生) 、開いているファイルは再開
		//--------------------------
		private unsafe void Play()
		{
			ListView lv = null;
			ListViewItem lvi = null;

			// Does nothing unless GetSelection returns 0 and gives both a list and an item.
			if (!m_bCanUsePlayer || GetSelection(ref lv, ref lvi, false) != 0 || lv == null || lvi == null)
			{
				return;
			}

			if (!IsPlayerOpenedFile(GetPlayFilePath(lv, lvi)))
			{
				OpenPlayFile(lv, lvi, true);
			}
			// 一時停止・早送り・早戻し中は再生に戻す
			else if (m_pVoicePlayer->GetStatus() != (short)PLAYER_STATUS.PLAY)
			{
				// The same toggle resumes from pause, cue or review.
				Module1.TogglePlayerPause(m_pVoicePlayer);
			}
		}

		//--------------------------
		// リストの項目のファイル
		//--------------------------
		private string GetPlayFilePath(ListView lv, ListViewItem lvi)
		{
			// Device list items carry ListItemDevice in Tag; any other list is read as the PC
			// list.
			if (lv == listView1)
			{
				return ((ListItemDevice)lvi.Tag).m_strDeviceFileFullPath;
			}
			return CListUtil.GetPathFromPCFileList(listView2, lvi.Index);
		}

		//--------------------------
		// プレーヤーに開く (bPlay：開き終わったら再生)
		//--------------------------
		private unsafe void OpenPlayFile(ListView lv, ListViewItem lvi, bool bPlay)
		{
			// PC files are opened with -1 as folder and message numbers.
			short nFolderNo = -1;
			short nMessageNo = -1;

			if (m_pVoicePlayer == null)
			{
				return;
			}
			if (lv == listView1)
			{
				nFolderNo = (short)((ListItemDevice)lvi.Tag).m_nFolderNo;
				nMessageNo = (short)((ListItemDevice)lvi.Tag).m_nMessageNo;
			}

			*((byte*)m_pVoicePlayer + 3024) = (byte)(bPlay ? 1 : 0);

			// The ANSI copy is freed right after the call, so OpenPlayerFile must not keep the
			// pointer.
			IntPtr pPath = Marshal.StringToHGlobalAnsi(GetPlayFilePath(lv, lvi));
			int nRet = Module1.OpenPlayerFile(m_pVoicePlayer, (sbyte*)pPath, nFolderNo, nMessageNo, false);
			Marshal.FreeHGlobal(pPath);

			// Bookmarks are loaded only when OpenPlayerFile returns nonzero.
			if (nRet != 0)
			{
				LoadPlayFileBookmark(lv, lvi);
			}
		}

		//--------------------------
		// 停止 (一時停止し波形表示を更新)
		//--------------------------
		private void Stop()
		{
			PausePlayer();
		}

		//--------------------------
		// 早送り・早戻し
		//--------------------------
		private unsafe void Cue()
		{
			if (m_pVoicePlayer != null)
			{
				Module1.SetPlayerStatus(m_pVoicePlayer, (int)PLAYER_STATUS.CUE, 0);
			}
		}

		private unsafe void Review()
		{
			if (m_pVoicePlayer != null)
			{
				Module1.SetPlayerStatus(m_pVoicePlayer, (int)PLAYER_STATUS.REVIEW, 0);
			}
		}

		//--------------------------
		// イージーサーチ：設定の秒数だけ進む・戻る
		//--------------------------
		private unsafe void EasySearchForward()
		{
			if (m_pVoicePlayer != null)
			{
				int lEasyF, lEasyB;
				Module1.GetPlayerEasySearch(m_pVoicePlayer, &lEasyF, &lEasyB);
				// Easy search values are seconds, scaled to milliseconds; SetPlayPosition clamps,
				// so 10 s forward at 55000 ms in a 60000 ms file ends at 60000.
				SetPlayPosition(GetPlayPosition() + lEasyF * 1000);
			}
		}

		private unsafe void EasySearchBack()
		{
			if (m_pVoicePlayer != null)
			{
				int lEasyF, lEasyB;
				Module1.GetPlayerEasySearch(m_pVoicePlayer, &lEasyF, &lEasyB);
				SetPlayPosition(GetPlayPosition() - lEasyB * 1000);
			}
		}

		//--------------------------
		// 前の用件 (再生位置が 3 秒を越えていればファイルの先頭へ)
		//--------------------------
		public void LastMessage()
		{
			if (m_bCanUsePlayer)
			{
				LastPlayFile(GetPlayPosition());
			}
		}

		//--------------------------
		// 次・前のブックマークへ
		//--------------------------
		private void NextBookmark()
		{
			// Relies on ascending offsets; the first one strictly past the position wins, and past
			// the last bookmark nothing moves.
			int lPos = GetPlayPosition();
			int[] nOffset = GetPlayFileBookmarkOffsets();

			for (int i = 0; i < nOffset.Length; i++)
			{
				if (nOffset[i] > lPos)
				{
					SetPlayPosition(nOffset[i]);
					return;
				}
			}
		}

		private void LastBookmark()
		{
			// 再生中に押すと今のブックマークに留まらないよう 1 秒の余裕
			int lPos = GetPlayPosition() - 1000;
			int[] nOffset = GetPlayFileBookmarkOffsets();

			// At 5400 ms with a bookmark at 5000, the limit is 4400, so 5000 is skipped and an
			// earlier one chosen; with none earlier, play goes to 0.
			for (int i = nOffset.Length - 1; i >= 0; i--)
			{
				if (nOffset[i] < lPos)
				{
					SetPlayPosition(nOffset[i]);
					return;
				}
			}
			SetPlayPosition(0);
		}

		//--------------------------
		// 次のファイルへ (bPlayFirst：先頭から再生)
		//--------------------------
		private void GotoNextPlayFile(ListView lv, ListViewItem lvi, bool b, bool bPlayFirst)
		{
			// At the last item nothing happens and playback is not restarted.
			if (lv == null || lvi == null || lvi.Index + 1 >= lv.Items.Count)
			{
				return;
			}
			SelectPlayFileListItem(lv, lvi.Index + 1);
			Play();
		}

		//--------------------------
		// 前のファイルへ (lPos が 3 秒を越えていれば今のファイルの先頭へ)
		//--------------------------
		private void GotoLastPlayFile(ListView lv, ListViewItem lvi, bool b, int lPos)
		{
			// Past 3000 ms, on the first item, or with no item, the current file restarts instead.
			if (lv == null || lvi == null || lPos > 3000 || lvi.Index == 0)
			{
				SetPlayPosition(0);
				return;
			}
			SelectPlayFileListItem(lv, lvi.Index - 1);
			Play();
		}

		//--------------------------
		// 前のファイルの最後へ (lv・lvi は null のこともある)
		//--------------------------
		private void GotoLastPlayFileAtLast(ListView lv, ListViewItem lvi)
		{
			// On the first item, or with no item, nothing happens.
			if (lv == null || lvi == null || lvi.Index == 0)
			{
				return;
			}
			SelectPlayFileListItem(lv, lvi.Index - 1);
			Play();
		}

		private void SelectPlayFileListItem(ListView lv, int nIndex)
		{
			// The old selection is cleared so that Play, which reads the selection, opens the new
			// item.
			lv.SelectedItems.Clear();
			if (lv == listView1)
			{
				SelectDeviceFileListItem(nIndex);
			}
			else
			{
				SelectPCFileListItem(nIndex);
			}
		}

		//--------------------------
		// プレーヤーからの要求
		//--------------------------
		private void OperateVoicePlayer(ref Message m)
		{
			// Only end of file is handled; other requests are ignored.
			switch ((int)m.WParam)
			{
				case REQ_PLAYER_END_OF_FILE:
					// 連続再生 (オプション・再生タブ) のときだけ次のファイルへ
					if (icdRegData.GetContinue())
					{
						NextPlayFile(false);
					}
					break;
			}
		}

		//--------------------------
		// 開いているファイルか (VoiceFileInfo の先頭はプレーヤーが開いたファイル名)
		//--------------------------
		private unsafe bool IsPlayerOpenedFile(string strPath)
		{
			if (m_pVoicePlayer == null || m_pVoiceFileInfo == null)
			{
				return false;
			}
			// The file info is read as a null-terminated ANSI string and compared without case.
			return string.Compare(new string((sbyte*)m_pVoiceFileInfo), strPath, true) == 0;
		}

		//--------------------------
		// 再生部の表示を消す (表示－更新)
		//--------------------------
		private unsafe void ClearPlayer()
		{
			if (m_pVoicePlayer != null)
			{
				// The bookmark object was given this player in CreateBookmarkEdit, so it is
				// released along with closing the player.
				Module1.ClosePlayer(m_pVoicePlayer);
			}
			ReleasePlayFileBookmark();

			DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_YOUKEN_NO);
			DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_USER_NAME);
			DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_PLAYTITLE);
			DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_RECDATE);
			DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_NOW);
			DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_STATE_MSG_CNV);
			ErasePicture();
			DeleteBookmarkIcon();
			InitABRepeatPosition();
		}

		//--------------------------
		// 再生位置・長さ (ミリ秒；CurrentPosition は秒)
		//--------------------------
		private unsafe int GetPlayPosition()
		{
			if (m_pVoicePlayer == null)
			{
				return 0;
			}
			// CurrentPosition is in seconds; 12.3456 s gives 12345 ms, truncated.
			return (int)(m_pVoicePlayer->CurrentPosition * 1000);
		}

		private unsafe void SetPlayPosition(int lPos)
		{
			if (m_pVoicePlayer == null)
			{
				return;
			}
			// Clamped to 0..duration before going back to seconds; with a duration of 0 every seek
			// lands on 0.
			m_pVoicePlayer->CurrentPosition = Math.Max(0, Math.Min(lPos, GetPlayDuration())) / 1000.0;
		}

		private unsafe int GetPlayDuration()
		{
			int lDuration = 0;

			if (m_pVoicePlayer != null)
			{
				Module1.GetPlayerDuration(m_pVoicePlayer, &lDuration);
			}
			return lDuration;
		}

		#endregion

		#region Bookmark

		//--------------------------
		// 開いたファイルのブックマークを読む
		//--------------------------
		private unsafe void LoadPlayFileBookmark(ListView lv, ListViewItem lvi)
		{
			// The previous file's bookmarks are freed first, so if the new ones fail to load
			// m_bmePlayFile stays null.
			ReleasePlayFileBookmark();

			// サムネール窓は音声と画像のファイル数 (ブックマーク数 + 1) を数える
			int nCount = 0;
			BookmarkEdit bmEdit = CreateBookmarkEdit(lv, lvi);
			if (bmEdit != null)
			{
				bmEdit.GetBookmarkCount(ref nCount);
				m_bmePlayFile = bmEdit;
			}
			// A file without bookmarks still counts as 1.
			m_pVoiceFileInfo->file_cnt = nCount + 1;
			DeleteBookmarkIcon();
			MakeBookmarkIcon();

			// 開いているサムネール窓は閉じて開き直し、このファイルのブックマークで作り直す
			if (bThumbnailView)
			{
				ThumNailLabelViewEnableChange();
				ThumNailLabelViewEnableChange();
			}
		}

		private void ReleasePlayFileBookmark()
		{
			if (m_bmePlayFile != null)
			{
				m_bmePlayFile.Free();
				m_bmePlayFile = null;
			}
		}

		//--------------------------
		// リストの項目のブックマーク (録音機は番号、PC はファイル)
		//--------------------------
		private unsafe BookmarkEdit CreateBookmarkEdit(ListView lv, ListViewItem lvi)
		{
			BookmarkEdit bmEdit = new BookmarkEdit();
			ICDBM_ERR eRet;

			if (lv == listView1)
			{
				ListItemDevice lipDevice = (ListItemDevice)lvi.Tag;
				eRet = bmEdit.Init(m_pIadManager, lipDevice.m_nFolderNo, lipDevice.m_nMessageNo);
			}
			else
			{
				eRet = bmEdit.Init(((ListItemFile)lvi.Tag).m_pIaf);
			}
			// A failed object is freed here, so callers get either null or a ready object.
			if (eRet != ICDBM_ERR.ICDBM_OK)
			{
				bmEdit.Free();
				return null;
			}
			bmEdit.SetPlayerObject(m_pVoicePlayer);
			return bmEdit;
		}

		//--------------------------
		// ブックマークのオフセット (ミリ秒、昇順)
		//--------------------------
		private int[] GetPlayFileBookmarkOffsets()
		{
			int nCount = 0;

			if (m_bmePlayFile == null)
			{
				return new int[0];
			}
			m_bmePlayFile.GetBookmarkCount(ref nCount);

			// Each offset starts at 0, so one not filled by GetBMInfo stays 0.
			int[] nOffset = new int[nCount];
			for (int i = 0; i < nCount; i++)
			{
				bool bExist = false;
				string strFilePath = string.Empty;
				m_bmePlayFile.GetBMInfo(i, ref bExist, ref nOffset[i], ref strFilePath);
			}
			// Sorted so NextBookmark and LastBookmark can scan in order.
			Array.Sort(nOffset);
			return nOffset;
		}

		//--------------------------
		// スライダーのブックマークの目印
		//--------------------------
		private void MakeBookmarkIcon()
		{
			int lDuration = GetPlayDuration();
			int[] nOffset = GetPlayFileBookmarkOffsets();

			// No marks without a known duration, which also keeps the division below from dividing
			// by zero.
			if (lDuration <= 0 || nOffset.Length == 0)
			{
				return;
			}

			if (BookMarkBMP == null)
			{
				// The 5x5 yellow mark is made once and kept until ReleaseCtrl.
				BookMarkBMP = new Bitmap(5, 5);
				using (Graphics g = Graphics.FromImage(BookMarkBMP))
				{
					g.Clear(Color.FromArgb(246, 235, 43));
				}
			}

			stSliderBar sliderBar = m_SliderCommon.m_stSliderBar;
			int nSize = m_SliderCommon.GetSliderSize(sliderBar);

			// Marks are centred on the knob: RepA width 10, knob width 12, a 400 px slider and a
			// bookmark at 30000 of 60000 ms give x = 10 + 6 + 200 - 2 = 214. The product is taken
			// in long so it cannot overflow int.
			m_pBookMarkArray = new Point[nOffset.Length];
			for (int i = 0; i < nOffset.Length; i++)
			{
				// つまみの中心が来る位置 (initMemoryMark と同じ)
				m_pBookMarkArray[i] = new Point(sliderBar.RepA.nWidth + sliderBar.SeekNob.nWidth / 2 + (int)((long)nSize * nOffset[i] / lDuration) - BookMarkBMP.Width / 2, 0);
			}
			pnlSliderBar.Refresh();
		}

		#endregion

		#region Slider

		//--------------------------
		// スライダーの位置 (ピクセル) と時間 (ミリ秒)
		//--------------------------
		private int SliderPointToTime(int nPoint)
		{
			// A 60000 ms file on a 400 px slider maps point 100 to 15000 ms; a zero slider size
			// gives 0.
			int nSize = m_SliderCommon.GetSliderSize(m_SliderCommon.m_stSliderBar);

			if (nSize <= 0)
			{
				return 0;
			}
			return (int)((long)GetPlayDuration() * nPoint / nSize);
		}

		private int TimeToSliderPoint(int lTime)
		{
			// The inverse of SliderPointToTime; a zero duration gives 0.
			int lDuration = GetPlayDuration();

			if (lDuration <= 0)
			{
				return 0;
			}
			return (int)((long)m_SliderCommon.GetSliderSize(m_SliderCommon.m_stSliderBar) * lTime / lDuration);
		}

		//--------------------------
		// A-B 点をプレーヤーへ
		//--------------------------
		private unsafe void SetABRepeat()
		{
			if (m_pVoicePlayer == null)
			{
				return;
			}
			SetABRepeat(SliderPointToTime(m_SliderCommon.m_stSliderBar.RepA.lNowPoint),
				SliderPointToTime(m_SliderCommon.GetRepeatPositionB(m_SliderCommon.m_stSliderBar)));
		}

		private void SetABRepeatA()
		{
			SetABRepeat();
		}

		private void SetABRepeatB()
		{
			SetABRepeat();
		}

		//--------------------------
		// つまみの位置へ再生位置を移す
		//--------------------------
		private void Seek()
		{
			SetPlayPosition(SliderPointToTime(GetSliderPosition()));
		}

		//--------------------------
		// 再生エリアのクリック (つまみを動かしたときと同じ終わり方)
		//--------------------------
		private unsafe void SetPlayArea()
		{
			if (m_pVoicePlayer == null)
			{
				return;
			}
			m_pVoicePlayer->bSeekEndAlways = 1;
			DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_STATE_MSG_CNV);
			Module1.RefreshPlayerWaveView(m_pVoicePlayer);
			Seek();
		}

		//--------------------------
		// 分割画面から：A-B 点 (ミリ秒) を付けてリピート
		//--------------------------
		public unsafe void SetRepeatPosition(int lRepeatTimeA, int lRepeatTimeB)
		{
			if (m_pVoicePlayer == null)
			{
				return;
			}
			// A-B repeat is turned on first if it is off.
			if (!m_bSetABRepeat)
			{
				EnableABRepeat(true);
			}

			stSliderBar sliderBar = m_SliderCommon.m_stSliderBar;
			int nPointA = TimeToSliderPoint(lRepeatTimeA);

			// Points on the bar include the widths in front: the knob is offset by RepA's width, B
			// by RepA's and the knob's.
			sliderBar.RepA.lNowPoint = nPointA;
			sliderBar.SeekNob.lNowPoint = nPointA + sliderBar.RepA.nWidth;
			sliderBar.RepB.lNowPoint = TimeToSliderPoint(lRepeatTimeB) + sliderBar.RepA.nWidth + sliderBar.SeekNob.nWidth;

			double dSliderSize = m_SliderCommon.GetSliderSize(sliderBar);
			m_dRepeatAPositionRate = sliderBar.RepA.lNowPoint / dSliderSize;
			m_dRepeatBPositionRate = m_SliderCommon.GetRepeatPositionB(sliderBar) / dSliderSize;

			pnlSliderBar.Refresh();
			SetABRepeat(lRepeatTimeA, lRepeatTimeB);
		}

		public unsafe void GetRepeatPosition(ref int lRepeatTimeA, ref int lRepeatTimeB)
		{
			bool bRepeat;
			int lPosA = 0;
			int lPosB = 0;

			// Without a player both times are 0.
			if (m_pVoicePlayer != null)
			{
				Module1.GetPlayerABRepeat(m_pVoicePlayer, &bRepeat, &lPosA, &lPosB);
			}
			lRepeatTimeA = lPosA;
			lRepeatTimeB = lPosB;
		}

		//--------------------------
		// 分割画面から：つまみと再生位置 (ミリ秒)
		//--------------------------
		public void SetSliderValue(int lTime)
		{
			m_SliderCommon.SetSeekPoint(m_SliderCommon.m_stSliderBar, TimeToSliderPoint(lTime) + m_SliderCommon.m_stSliderBar.RepA.nWidth);
			pnlSliderBar.Refresh();
			SetPlayPosition(lTime);
		}

		public int GetSliderValue()
		{
			return SliderPointToTime(GetSliderPosition());
		}

		//--------------------------
		// スライダー操作中の時間表示 (離すと DrawInformation(string.Empty, 10) で消える)
		//--------------------------
		private void DrawSliderTime(int nPoint)
		{
			DrawInformation(TimeToString(SliderPointToTime(nPoint)), (short)DRAW_TYPE.DRAW_STATE_MSG_CNV);
		}

		internal static string TimeToString(int lTime)
		{
			// 3723000 ms gives "01:02:03"; hours do not wrap, so past 99 hours more digits appear.
			return String.Format("{0:D2}:{1:D2}:{2:D2}", lTime / 3600000, lTime / 60000 % 60, lTime / 1000 % 60);
		}

		//--------------------------
		// プレーヤーの時計ごと：再生位置を表示しつまみを動かす (つまみ・A・B を持っている間は動かさない)
		//--------------------------
		private void DrawPlayPosition()
		{
			int lPos = GetPlayPosition();
			int lNowPoint = m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint;

			// 閉じた後に残っていた時計は表示を戻さない
			if (GetPlayDuration() <= 0)
			{
				return;
			}
			DrawInformation(TimeToString(lPos), (short)DRAW_TYPE.DRAW_NOW);
			if (m_SliderCommon.GetMouseDownFlag() != (int)SLIDER_BAR_MOUSE_EVENT.SLIDER_BAR_MOUSE_EVENT_NOTHING)
			{
				return;
			}
			m_SliderCommon.SetSeekPoint(m_SliderCommon.m_stSliderBar, TimeToSliderPoint(lPos) + m_SliderCommon.m_stSliderBar.RepA.nWidth);
			// Repaints only when the knob moved, not every tick.
			if (m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint != lNowPoint)
			{
				pnlSliderBar.Refresh();
			}
		}

		private void DrawInformationMouseDown()
		{
			DrawSliderTime(GetSliderPosition());
		}

		private void DrawInformationMouseMove()
		{
			DrawSliderTime(GetSliderPosition());
		}

		private void DrawInformationRepeatTimeAMouseDown()
		{
			DrawSliderTime(m_SliderCommon.m_stSliderBar.RepA.lNowPoint);
		}

		private void DrawInformationRepeatTimeAMouseMove()
		{
			DrawSliderTime(m_SliderCommon.m_stSliderBar.RepA.lNowPoint);
		}

		private void DrawInformationRepeatTimeBMouseDown()
		{
			DrawSliderTime(m_SliderCommon.GetRepeatPositionB(m_SliderCommon.m_stSliderBar));
		}

		private void DrawInformationRepeatTimeBMouseMove()
		{
			DrawSliderTime(m_SliderCommon.GetRepeatPositionB(m_SliderCommon.m_stSliderBar));
		}

		#endregion

		#region Player View

		//--------------------------
		// 画像ファイルを表示 (空なら消す)
		//--------------------------
		private void DrawPicture(string strInfo)
		{
			// Erased first, so an empty path or a missing or unreadable file leaves the box empty.
			ErasePicture();
			if (strInfo.Length == 0 || !File.Exists(strInfo))
			{
				return;
			}
			try
			{
				// ファイルを開いたままにしない
				using (Image img = Image.FromFile(strInfo))
				{
					pictureBox2.Image = new Bitmap(img);
				}
				// Tag is set only after a successful load; DrawPlayPositionPicture compares
				// against it.
				pictureBox2.Tag = strInfo;
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//--------------------------
		// 表示領域を越える文字列を「...」で省略 (元の文字列は Tag に)
		//--------------------------
		private string TrimmingPlayerLabel(string strText, Label lbl)
		{
			const string strOmit = "...";

			// The full text stays in Tag so PlayTitle_Resize can trim again from it.
			lbl.Tag = strText;
			if (TextRenderer.MeasureText(strText, lbl.Font).Width <= lbl.Width)
			{
				return strText;
			}

			int nLength = strText.Length;
			// Drops one character at a time until the text plus "..." fits; if nothing fits, only
			// "..." is returned.
			while (nLength > 0 && TextRenderer.MeasureText(strText.Substring(0, nLength) + strOmit, lbl.Font).Width > lbl.Width)
			{
				nLength--;
			}
			return strText.Substring(0, nLength) + strOmit;
		}

		private void PlayTitle_Resize(object sender, EventArgs e)
		{
			string strTitle = lblPlayTitle.Tag as string;

			if (strTitle != null)
			{
				lblPlayTitle.Text = TrimmingPlayerLabel(strTitle, lblPlayTitle);
			}
		}

		//--------------------------
		// 本体のタイマー (ETQ_TIME_EVENT_VVE)：このタイマーを始めるところは無く、更新するものも無い
		//--------------------------
		private void UpdateFileUpdate(ref Message m)
		{
		}

		//--------------------------
		// 速度・音量のトラックバー：ボタンと違いマウスが乗ったときの画像は無い
		//--------------------------
		private int PlaySpeedTrackBar_MouseEnter(object sender, EventArgs e)
		{
			return 0;
		}

		//--------------------------
		// 速度・音量のトラックバーの値をプレーヤーへ (メニューの SetDPCSliderValue・音量アップ/ダウンもここを通る)
		//--------------------------
		private unsafe void PlaySpeedTrackBar_ValueChanged(object sender, EventArgs e)
		{
			Module1.SetPlayerSpeed(m_pVoicePlayer, trkBarDpc.m_nValue - trkBarDpc.m_nOffsetValue);
		}

		private unsafe void VolumeTrackBar_ValueChanged(object sender, EventArgs e)
		{
			Module1.SetPlayerVolume(m_pVoicePlayer, trkBarVolme.m_nValue);
		}

		private int VolumeTrackBar_MouseEnter(object sender, EventArgs e)
		{
			return 0;
		}

		#endregion
	}

	#endregion
}
