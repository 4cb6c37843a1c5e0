using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using MessageBoxTool;

namespace IcdAp
{
	public partial class BookmarkEditForm
	{
		// 入れ替え前の画像(入れ替えUndo用)
		private Image m_imgUndoReplace;

		//
		// ダイアログ表示
		//
		private unsafe void BookmarkEditForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Text = GetStringResource("BM_EDIT_CAPTION");
				m_btnAddBkm.Text = GetStringResource("BM_EDIT_ADD");
				m_btnDelBkm.Text = GetStringResource("BM_EDIT_DELETE");
				m_btnDelBkmAndSnd.Text = GetStringResource("BM_EDIT_DELETE_SOUND");
				m_btnReplaceBkm.Text = GetStringResource("BM_EDIT_REPLACE");
				m_btnUndo.Text = GetStringResource("BM_EDIT_UNDO");
				m_btnOK.Text = GetStringResource("BM_EDIT_OK");
				m_btnCancel.Text = GetStringResource("BM_EDIT_CANCEL");
				toolTip1.SetToolTip(m_btnPlay, GetStringResource("BM_EDIT_PLAY"));
				toolTip1.SetToolTip(m_btnStop, GetStringResource("BM_EDIT_STOP"));
				toolTip1.SetToolTip(m_btnEnlarge, GetStringResource("BM_EDIT_ENLARGE"));
				toolTip1.SetToolTip(m_btnReduce, GetStringResource("BM_EDIT_REDUCE"));
				DrawBookmarkBitmap(BookMarkBMP_N, Color.SteelBlue);
				DrawBookmarkBitmap(BookMarkBMP_S, Color.OrangeRed);

				//
				// 音声を開いて時間軸を作る
				//
				m_pPlayer = m_bmEdit.GetPlayerObject();
				// FileOpen runs UpdateRecTime, so the recording length is set before the scale and
				// the bookmarks are built.
				FileOpen();
				ChangeScale((int)SCALE.MINNUM);

				CreateBMInfo();
				// An UNDO backup with index -1 records the starting state.
				BackupBMInfo((int)BM_OPERATION.UNDO, -1);

				SetPlayPosition(m_nPlayPos);
				m_trkThumbnail.Value = Math.Min(ConvMSecToValue(m_nPlayPos), m_trkThumbnail.Maximum);
				UpdateTimeCounter(m_nPlayPos);

				ChangeEnabledBMButton();
				ChangeEnabledPlayerButton();
				pnlBookMarkPaint.Refresh();
			}
			catch(Exception ex)
			{
				// Load errors are only logged, and the dialog still shows.
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ダイアログ終了
		//
		private void BookmarkEditForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Playback stops before the prompt and before the player lets go of the sound.
				if(m_nPlayerStatus == (int)PLAYER_STATUS.PLAY)
				{
					Stop();
				}
				// Edits not saved with OK are dropped only when the user agrees.
				if(!m_bIsOKClose && 0 < m_nActionCount)
				{
					if(CMesseageBoxTool.Show(this, GetStringResource("BM_EDIT_MSG_DISCARD"),
						GetStringResource("FORM_CAPTION_TITLE"), MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) != DialogResult.Yes)
					{
						e.Cancel = true;
						// When closing is refused, the wait cursor is reset, since the form stays
						// open.
						Cursor.Current = Cursors.Default;
						return;
					}
				}
				FileClose();
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// 保存して終了
		//
		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(m_nPlayerStatus == (int)PLAYER_STATUS.PLAY)
				{
					Stop();
				}
				Cursor.Current = Cursors.WaitCursor;
				// The player lets go of the edit copy before UpdateBMInfo copies it back.
				FileClose();
				ICDBM_ERR eRet = m_bmEdit.UpdateBMInfo();
				Cursor.Current = Cursors.Default;
				if(eRet != ICDBM_ERR.ICDBM_OK)
				{
					CMesseageBoxTool.Show(this, GetStringResource("BM_EDIT_MSG_SAVE_ERR"),
						GetStringResource("FORM_CAPTION_TITLE"), MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					// On failure the sound is opened again and the dialog stays open with the
					// edits kept.
					FileOpen();
					return;
				}
				// This must be set before DialogResult, since setting DialogResult closes the form
				// and the Closing handler checks it.
				m_bIsOKClose = true;
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ブックマーク追加
		//
		private void m_btnAddBkm_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strFilePath = string.Empty;
				int nRet = SelectFilePath(ref strFilePath);
				// Cancelling the file choice adds a bookmark without a picture.
				if(nRet == (int)MSG_RESULT.NORMAL_ADD_BM)
				{
					strFilePath = string.Empty;
				}
				else if(nRet != 0)
				{
					return;
				}

				// Results other than 0 and ERR_ADD_BM end quietly and are not counted as edits.
				nRet = AddBM(strFilePath);
				if(nRet == (int)MSG_RESULT.ERR_ADD_BM)
				{
					CMesseageBoxTool.Show(this, GetStringResource("BM_EDIT_MSG_ERR_ADD_BM"),
						GetStringResource("FORM_CAPTION_TITLE"), MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
				if(nRet == 0)
				{
					m_nActionCount++;
					pnlBookMarkPaint.Refresh();
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ブックマーク削除
		//
		private void m_btnDelBkm_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(-1 == m_nSelectedBMIdx)
				{
					return;
				}
				BM_STATUS eBMStatus = BM_STATUS.NOPICTURE;
				// The status is read before DeleteBM, while the index still points at this
				// bookmark.
				if(m_bmEdit.GetBMStatus(m_nSelectedBMIdx, ref eBMStatus) != 0)
				{
					return;
				}
				if(DeleteBM() != 0)
				{
					return;
				}
				// As for a move, the start keeps a bookmark without a picture.
				if(eBMStatus == BM_STATUS.PICTURE_LEAD)
				{
					// A lead bookmark with a picture is replaced by one without a picture, then
					// the indexes are recomputed.
					AddNoPictureLeadBM();
					UpdateBMIndex();
				}
				m_nActionCount++;
				pnlBookMarkPaint.Refresh();
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ブックマークと音声の削除
		//
		private void m_btnDelBkmAndSnd_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The index is kept before the dialog, because the selection may change.
				int nDelIdx = m_nSelectedBMIdx;
				if(-1 == nDelIdx)
				{
					return;
				}
				if(CMesseageBoxTool.Show(this, GetStringResource("BM_EDIT_MSG_DELETE_SOUND"),
					GetStringResource("FORM_CAPTION_TITLE"), MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				if(m_nPlayerStatus == (int)PLAYER_STATUS.PLAY)
				{
					Stop();
				}
				Cursor.Current = Cursors.WaitCursor;

				// The bookmark goes with its sound; the model keeps both for one Undo.
				BackupBMInfo((int)BM_OPERATION.DELSND, nDelIdx);
				FileClose();
				DeleteCtrl(m_stArrBM[nDelIdx]);
				DeleteBMInfo(nDelIdx);
				m_bmEdit.DeleteBookmark(nDelIdx);
				m_bmEdit.SetTitlePic(nDelIdx);
				// If the division fails, the unchanged sound is reopened. The count still goes up,
				// since the bookmark is already gone.
				if(DeleteSound(nDelIdx) != 0)
				{
					FileOpen();
				}
				m_nActionCount++;
				ChangeEnabledBMButton();
				pnlBookMarkPaint.Refresh();
				Cursor.Current = Cursors.Default;
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ブックマーク画像の入れ替え
		//
		private void m_btnReplaceBkm_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(-1 == m_nSelectedBMIdx)
				{
					return;
				}
				string strFilePath = string.Empty;
				if(SelectFilePath(ref strFilePath) != 0 || strFilePath.Length == 0)
				{
					return;
				}
				// Only one picture is kept, so only the last replace can be undone.
				m_imgUndoReplace = ((PictureBox)m_stArrBM[m_nSelectedBMIdx].m_pnlThumbnail.Controls[0]).Image;
				if(ReplaceBM(strFilePath) == 0)
				{
					m_nActionCount++;
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// トーンアームをクリックした位置へ移動
		//
		private void m_trkThumbnail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				MoveSliderValue(e);
			}
		}

		//
		// トーンアームの値が変わった時の処理
		//
		private void m_trkThumbnail_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The icon slider carries the value without the scale.
				m_trkBookmarkIcon.Value = Math.Min(m_trkThumbnail.Value / m_nScale, m_trkBookmarkIcon.Maximum);
				if(m_nPlayerStatus != (int)PLAYER_STATUS.PLAY)
				{
					// During playback, the timer updates the counter.
					UpdateTimeCounter(ConvValueToMSec(m_trkThumbnail.Value));
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// 再生位置の表示
		//
		private unsafe void m_tmrPlay_Tick(object sender, System.EventArgs e)
		{
			try
			{
				if(m_nPlayerStatus != (int)PLAYER_STATUS.PLAY)
				{
					return;
				}
				// CurrentPosition is in seconds. Reaching the length, or the player stopping on
				// its own, pins the position to the end.
				int nPos = (int)(m_pPlayer->CurrentPosition * 1000);
				if(nPos >= m_nRecTime || m_pPlayer->GetStatus() != (short)PLAYER_STATUS.PLAY)
				{
					nPos = m_nRecTime;
					m_bIsEndOfTrack = true;
					Stop();
				}
				m_trkThumbnail.Value = Math.Max(0, Math.Min(ConvMSecToValue(nPos), m_trkThumbnail.Maximum));
				ScrollThumbnailView();
				UpdateTimeCounter(nPos);
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// サムネイル作成
		//
		private Panel CreateThumbnail(string strFilePath)
		{
			Panel pnl = null;

			try
			{
				pnl = new Panel();
				PictureBox pct = new PictureBox();
				SetThumbnail(pnl, pct, strFilePath);
				m_pnlThumbnail.Controls.Add(pnl);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				// null tells the caller no panel was added.
				return null;
			}

			return pnl;
		}

		public unsafe bool CreateThumbnailEx(string strFilePath, int* nIndex)
		{
			try
			{
				SetThumbnail(m_stArrBM[*nIndex].m_pnlThumbnail, m_ArrPct[*nIndex], strFilePath);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return false;
			}

			return true;
		}

		//
		// サムネイルのパネルと画像を設定する(画像なしは白地)
		//
		private void SetThumbnail(Panel pnl, PictureBox pct, string strFilePath)
		{
			// A 64×52 panel with a border holds the 60×48 picture at (1, 1).
			pnl.Size = new Size(64, 52);
			pnl.BorderStyle = BorderStyle.FixedSingle;
			pnl.BackColor = SystemColors.Control;

			pct.Location = new Point(1, 1);
			pct.Size = new Size(60, 48);
			pct.SizeMode = PictureBoxSizeMode.StretchImage;
			pct.BackColor = Color.White;
			if(strFilePath.Length != 0)
			{
				FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
				// Image.FromStream needs its stream for the life of the image. The Bitmap copy
				// lets the file be closed and left unlocked.
				using(Image img = Image.FromStream(fs))
				{
					pct.Image = new Bitmap(img);
				}
				fs.Close();
			}
			pct.Click += new System.EventHandler(this.m_pctThumbnail_Click);
			pct.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pctThumbnail_MouseDown);
			pct.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pctThumbnail_MouseMove);
			pct.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_pctThumbnail_MouseUp);
			pnl.Controls.Add(pct);
		}

		//
		// ブックマークアイコンの画像を描く
		//
		private void DrawBookmarkBitmap(Bitmap bmp, Color color)
		{
			using(Graphics g = Graphics.FromImage(bmp))
			using(Brush br = new SolidBrush(color))
			{
				g.Clear(Color.Transparent);
				// A pentagon 8 wide, pointing down to (4, 11).
				g.FillPolygon(br, new Point[] { new Point(0, 0), new Point(8, 0), new Point(8, 8), new Point(4, 11), new Point(0, 8) });
			}
		}

		//
		// 時間カウンター表示
		//
		private void UpdateTimeCounter(int nMSec)
		{
			m_lblTime.Text = FormatTime(nMSec) + " / " + FormatTime(m_nRecTime);
		}

		private string FormatTime(int nMSec)
		{
			// Negative times show as 0, and hours are not padded. For example, 3723456 ms shows as
			// 1:02:03.
			int nSec = Math.Max(0, nMSec) / 1000;
			return string.Format("{0}:{1:D2}:{2:D2}", nSec / 3600, (nSec / 60) % 60, nSec % 60);
		}

		//
		// サムネイル移動開始
		//
		private int ThumbnailMoveStart(Panel pnlThumbnail, int nX, int nY)
		{
			m_pnlMoveThumbnail = pnlThumbnail;
			m_pointMoveStart = new Point(nX, nY);
			// m_bMoved stays false until the thumbnail really moves, so a click without a move can
			// be told apart.
			m_bMoved = false;
			m_pnlMoveThumbnail.Cursor = Cursors.SizeWE;
			return 0;
		}

		//
		// サムネイル移動中
		//
		private int ThumbnailMove(Panel pnlThumbnail, int nX, int nY)
		{
			if(null == m_pnlMoveThumbnail || -1 == m_nSelectedBMIdx)
			{
				return -1;
			}

			try
			{
				// The thumbnail stays over the slider's range.
				int nLeft = pnlThumbnail.Left + nX - m_pointMoveStart.X;
				// The left edge is kept between the positions of value 0 and Maximum.
				nLeft = Math.Max(ConvValueToThumbnailPos(0), Math.Min(nLeft, ConvValueToThumbnailPos(m_trkThumbnail.Maximum)));
				if(nLeft == pnlThumbnail.Left)
				{
					return 0;
				}
				m_bMoved = true;
				pnlThumbnail.Left = nLeft;
				// The new position is also stored in the bookmark.
				m_stArrBM[m_nSelectedBMIdx].m_pnlThumbnailPos.Left = nLeft;

				int nValue = ConvThumbnailPosToValue(nLeft);
				m_trkThumbnail.Value = Math.Max(0, Math.Min(nValue, m_trkThumbnail.Maximum));
				UpdateTimeCounter(ConvValueToMSec(nValue));
				ScrollThumbnailView(nLeft);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// ブックマーク選択
		//
		private int SelectBM(int nSelectedIdx)
		{
			if(nSelectedIdx < 0 || nSelectedIdx >= m_nBMCount)
			{
				return -1;
			}

			try
			{
				int i;
				// Every bookmark is cleared first, so only one is ever highlighted.
				for(i = 0; i < m_nBMCount; i++)
				{
					m_stArrBM[i].m_nBMSelect = 0;
					m_stArrBM[i].m_pnlThumbnail.BackColor = SystemColors.Control;
				}
				m_nSelectedBMIdx = nSelectedIdx;
				m_stArrBM[nSelectedIdx].m_nBMSelect = 1;
				m_stArrBM[nSelectedIdx].m_pnlThumbnail.BackColor = Color.OrangeRed;
				// The viewer shows the same Image object as the thumbnail.
				m_pctViewer.Image = ((PictureBox)m_stArrBM[nSelectedIdx].m_pnlThumbnail.Controls[0]).Image;

				// Undoing a move leaves the slider where it is.
				if(!m_bIsMoveUndo)
				{
					m_trkThumbnail.Value = Math.Max(0, Math.Min(ConvMSecToValue(m_stArrBM[nSelectedIdx].m_nMSec), m_trkThumbnail.Maximum));
					UpdateTimeCounter(m_stArrBM[nSelectedIdx].m_nMSec);
				}

				ChangeEnabledBMButton();
				pnlBookMarkPaint.Refresh();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// 先頭の画像ありブックマークを移動できるか
		// (先頭に画像なしブックマークを置けること:先頭から500ms以内に他のブックマークがない)
		//
		private int CheckLeadPicBM()
		{
			int i;

			for(i = 0; i < m_nBMCount; i++)
			{
				// The selected bookmark itself and deleted ones don't count.
				if(i != m_nSelectedBMIdx && m_stArrBM[i].m_nEditOp != (int)BM_OPERATION.DEL &&
					m_stArrBM[i].m_nMSec < 500)
				{
					CMesseageBoxTool.Show(this, GetStringResource("BM_EDIT_MSG_LEAD"),
						GetStringResource("FORM_CAPTION_TITLE"), MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return -1;
				}
			}

			return 0;
		}

		//
		// 編集中の音声をプレーヤーで開く
		//
		private unsafe void FileOpen()
		{
			// The player always works on the edit copy, never on the saved sound.
			m_bmEdit.GetEditDvfPath(ref m_strSoundFilePath);
			if(m_pPlayer != null)
			{
				IntPtr pPath = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(m_strSoundFilePath);
				Module1.LoadPlayerFile(m_pPlayer, (sbyte*)pPath);
				System.Runtime.InteropServices.Marshal.FreeHGlobal(pPath);
			}
			m_bIsEndOfTrack = false;
			UpdateRecTime();
		}

		//
		// プレーヤーから音声を放す
		//
		private unsafe void FileClose()
		{
			if(m_pPlayer != null)
			{
				Module1.ResetPlayer(m_pPlayer);
			}
		}

		//
		// 入れ替え前の画像に戻す
		//
		private void UndoReplaceBMInfo(int nIdx)
		{
			PictureBox pct = (PictureBox)m_stArrBM[nIdx].m_pnlThumbnail.Controls[0];
			pct.Image = m_imgUndoReplace;
			// The kept image is used once and then dropped.
			m_imgUndoReplace = null;
		}

		//
		// 再生位置から再生する
		//
		private unsafe int Play()
		{
			if(m_pPlayer == null)
			{
				return -1;
			}

			try
			{
				ICD_TIME_t stTime = new ICD_TIME_t();
				// For example, 3723456 ms gives 1, 2, 3 and 456.
				stTime.hour = (short)(m_nPlayPos / 3600000);
				stTime.min = (short)((m_nPlayPos % 3600000) / 60000);
				stTime.sec = (short)((m_nPlayPos % 60000) / 1000);
				stTime.msec = (short)(m_nPlayPos % 1000);
				IntPtr pPath = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(m_strSoundFilePath);
				// Every play reopens the file at the play position.
				Module1.OpenPlayerFileAt(m_pPlayer, (sbyte*)pPath, &stTime);
				System.Runtime.InteropServices.Marshal.FreeHGlobal(pPath);
				Module1.StartPlayback(m_pPlayer);

				m_bIsEndOfTrack = false;
				m_nPlayerStatus = (int)PLAYER_STATUS.PLAY;
				m_tmrPlay.Start();
				ChangeEnabledPlayerButton();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// 再生停止
		//
		private unsafe int Stop()
		{
			try
			{
				// The timer stops first, so Tick doesn't read the player while it stops.
				m_tmrPlay.Stop();
				if(m_pPlayer != null)
				{
					Module1.StopPlayback(m_pPlayer);
				}
				m_nPlayerStatus = (int)PLAYER_STATUS.STOP;
				ChangeEnabledPlayerButton();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// 画像ファイルのチェック(エラーはメッセージを出す)
		//
		private unsafe bool CheckPictureFile(string strFilePath)
		{
			ulong ulLackSize = 0;
			int nRet = m_bmEdit.CheckPictureFile(strFilePath, &ulLackSize);
			if(0 == nRet)
			{
				return true;
			}
			// The message key is chosen by the result code. The lack is rounded up to whole KB: 1
			// byte and 1024 bytes both show as 1, and 1025 bytes shows as 2.
			string strMsg = string.Format(GetStringResource("BM_EDIT_MSG_PICTURE_" + nRet), (ulLackSize + 1023) / 1024);
			CMesseageBoxTool.Show(this, strMsg, GetStringResource("FORM_CAPTION_TITLE"),
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}
	}
}
