namespace IcdAp
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows.Forms;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Picture Window

		//--------------------------
		// ピクチャーウィンドウをメインフォームに表示する・隠す
		//--------------------------
		private void ShowPictureWindow()
		{
			DockPictureWindow(true);
		}

		private void HidePictureWindow()
		{
			DockPictureWindow(false);
		}

		/// <summary>
		/// Saves the docked state as 1 or 0 in the registry data; ClosePictureWindow reads it back
		/// to decide whether to dock again. The resize runs last so the layout sees the new
		/// visibility.
		/// </summary>
		private void DockPictureWindow(bool bShow)
		{
			m_PictureBoxDocking = bShow;
			m_PicturePanel.Visible = bShow;
			icdRegData.SetDockingPictureState(bShow ? 1 : 0);
			m_bIsPicWndShowForConvSimple = bShow;
			ResizeMainFormPlayerView();
		}

		//--------------------------
		// ピクチャーウィンドウの分離 (分離中なら戻す)
		//--------------------------
		private void SeparatePictureWindow()
		{
			// A second call while the window is separated works as a toggle and puts the picture
			// back.
			if (F6 != null)
			{
				ClosePictureWindow();
				return;
			}

			F6 = new Form6();
			// The same close handler is released in ClosePictureWindow before the form is closed
			// from there.
			F6.Initialize(pictureBox2, new EventHandler(m_PictureFormClose));
			F6.Owner = this;
			F6.ContextMenu = contextMenu13;
			F6.SetKeepAspectRatio(menuItem68.Checked);

			// The docked panel is hidden without changing the saved docking state, so closing the
			// separate window can restore it.
			m_PictureBoxDocking = false;
			m_PicturePanel.Visible = false;
			SetCheck();
			SetPlayerViewForSeparatePictureWindow();
			m_bIsPicWndSepForConvSimple = true;

			F6.Show();
		}

		//--------------------------
		// 分離したピクチャーウィンドウを閉じてメインフォームに戻す
		//--------------------------
		private void ClosePictureWindow()
		{
			// F6 is cleared before closing, so any call made while the form is closing finds no
			// separated window.
			Form6 pictureWindow = F6;

			F6 = null;
			if (pictureWindow != null)
			{
				pictureWindow.ReleaseClosedEvent(new EventHandler(m_PictureFormClose));
				// 閉じる途中 (Form6_Closed が外した後) でなければ閉じる
				if (pictureBox2.Parent != null)
				{
					pictureWindow.Close();
				}
			}

			// pictureBox2 goes back on the panel whether or not a separate window was open;
			// Controls.Add takes it from Form6 if it is still there.
			m_PicturePanel.Controls.Add(pictureBox2);
			RemoveCheck();
			m_bIsPicWndSepForConvSimple = false;

			// Dock again only if the saved state from DockPictureWindow is 1.
			if (icdRegData.GetDockingPictureState() == 1)
			{
				m_PictureBoxDocking = true;
				m_PicturePanel.Visible = true;
				SetPlayerViewForClosePictureWindow();
			}
			ResizeMainFormPlayerView();
		}

		//--------------------------
		// 全画面表示の切り替え (Alt+Enter、全画面中の Esc)
		//--------------------------
		private int MaximizedPictureWindow()
		{
			// Only the separated window can go full screen; the result is 0 in every case.
			if (F6 == null)
			{
				return 0;
			}

			// No border means full screen, so this goes back to a sizable normal window;
			// menuItem84 follows the state.
			if (F6.FormBorderStyle == FormBorderStyle.None)
			{
				F6.FormBorderStyle = FormBorderStyle.Sizable;
				F6.WindowState = FormWindowState.Normal;
				menuItem84.Checked = false;
			}
			else
			{
				F6.FormBorderStyle = FormBorderStyle.None;
				F6.WindowState = FormWindowState.Maximized;
				menuItem84.Checked = true;
			}
			return 0;
		}

		//--------------------------
		// 再生位置までの最後の画像付きブックマークをピクチャーウィンドウに (プレーヤーのタイマーから)
		//--------------------------
		private void DrawPlayPositionPicture()
		{
			// Picks the picture bookmark with the largest offset not past the play position,
			// without assuming sorted bookmarks. With offsets 0, 5000 and 12000 at 8000 ms, 5000
			// wins.
			int lPos = GetPlayPosition();
			int nCount = 0;
			int nPictureOffset = -1;
			string strPicture = string.Empty;

			if (m_bmePlayFile == null)
			{
				return;
			}
			m_bmePlayFile.GetBookmarkCount(ref nCount);
			for (int i = 0; i < nCount; i++)
			{
				bool bExist = false;
				int nOffset = 0;
				string strFilePath = string.Empty;

				m_bmePlayFile.GetBMInfo(i, ref bExist, ref nOffset, ref strFilePath);
				if (bExist && nOffset <= lPos && nOffset > nPictureOffset)
				{
					nPictureOffset = nOffset;
					strPicture = strFilePath;
				}
			}
			// Redraws only when the chosen file differs from the one in pictureBox2.Tag, so the
			// timer does not reload the image every tick. A null Tag counts as empty.
			if (strPicture != (pictureBox2.Tag != null ? (string)pictureBox2.Tag : string.Empty))
			{
				DrawInformation(strPicture, (short)DRAW_TYPE.DRAW_PICTURE);
			}
		}

		#endregion

		#region Thumbnail

		//--------------------------
		// ブックマーク index の画像と時間をサムネール窓に
		//--------------------------
		private void MakeThumbnail(ref PictureBoxEx pic, ref Label lbl, short index)
		{
			// Thumbnails are 64x48 and spaced 72 px from a 4 px margin, so index 2 sits at x = 4 +
			// 2 * 72 = 148.
			const int nThumbWidth	= 64;
			const int nThumbHeight	= 48;
			bool bExist = false;
			int nOffset = 0;
			string strFilePath = string.Empty;

			if (m_bmePlayFile != null)
			{
				// Without a bookmark file the thumbnail has no image and the label shows 00:00:00.
				m_bmePlayFile.GetBMInfo(index, ref bExist, ref nOffset, ref strFilePath);
			}

			pic = new PictureBoxEx();
			pic.Location = new Point(4 + index * (nThumbWidth + 8), 2);
			pic.Size = new Size(nThumbWidth, nThumbHeight);
			pic.SizeMode = PictureBoxSizeMode.StretchImage;
			pic.BorderStyle = BorderStyle.FixedSingle;
			pic.TabStop = true;
			pic.ContextMenu = contextMenu11;
			if (bExist && File.Exists(strFilePath))
			{
				try
				{
					// The loaded image is copied and disposed so the file is not kept open; a load
					// failure leaves the thumbnail without an image.
					using (Image img = Image.FromFile(strFilePath))
					{
						pic.Image = new Bitmap(img);
					}
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
			pic.MouseDown += new MouseEventHandler(Thumbnail_MouseDown);
			pic.KeyPress += new KeyPressEventHandler(Thumbnail_KeyPress);
			pic.DoubleClick += new EventHandler(Thumbnail_DoubleClick);

			lbl = new Label();
			lbl.Location = new Point(pic.Left, pic.Bottom + 2);
			lbl.Size = new Size(nThumbWidth, 12);
			lbl.TextAlign = ContentAlignment.MiddleCenter;
			lbl.Text = TimeToString(nOffset);

			pnlThumbnail.Controls.Add(pic);
			pnlThumbnail.Controls.Add(lbl);
		}

		//--------------------------
		// サムネールの表示を消す
		//--------------------------
		private void DeleteThumbnail(bool b)
		{
			// The selection is cleared even when there are no thumbnails.
			m_picClickThumbnail = null;
			if (picArray == null)
			{
				return;
			}

			// lblArray is indexed with picArray's length, so both arrays must be the same length.
			for (int i = 0; i < picArray.Length; i++)
			{
				if (picArray[i] != null)
				{
					picArray[i].Dispose();
					picArray[i] = null;
				}
				if (lblArray[i] != null)
				{
					lblArray[i].Dispose();
					lblArray[i] = null;
				}
			}
		}

		//--------------------------
		// サムネールの選択 (黄色が選択中：SendMail が数える)
		//--------------------------
		private void ThumbnailMouseDown(object sender, MouseEventArgs e)
		{
			// All thumbnails are reset first so only the clicked one shows the selection colour.
			for (int i = 0; i < picArray.Length; i++)
			{
				if (picArray[i] != null)
				{
					picArray[i].BackColor = SystemColors.Control;
				}
			}
			m_picClickThumbnail = (PictureBoxEx)sender;
			m_picClickThumbnail.BackColor = Color.FromArgb(246, 235, 43);
			m_picClickThumbnail.Focus();
		}

		private void ThumbnailDoubleClick(object sender, EventArgs e)
		{
			ContextThumbnailPlay_Click(sender, e);
		}

		//--------------------------
		// 選んだサムネールのブックマーク (false：選んでいない)
		//--------------------------
		private bool GetClickThumbnailBookmark(ref bool bExist, ref int nOffset, ref string strFilePath)
		{
			if (picArray == null || m_picClickThumbnail == null || m_bmePlayFile == null)
			{
				return false;
			}
			// The thumbnail's position in picArray is the bookmark index, so picArray must be in
			// bookmark order. True only when GetBMInfo returns 0.
			return m_bmePlayFile.GetBMInfo(Array.IndexOf(picArray, m_picClickThumbnail), ref bExist, ref nOffset, ref strFilePath) == 0;
		}

		//--------------------------
		// ブックマークの位置から再生
		//--------------------------
		private int ContextThumbnailPlay_Click(object sender, EventArgs e)
		{
			bool bExist = false;
			int nOffset = 0;
			string strFilePath = string.Empty;

			if (GetClickThumbnailBookmark(ref bExist, ref nOffset, ref strFilePath))
			{
				SetPlayPosition(nOffset);
				Play();
			}
			return 0;
		}

		//--------------------------
		// 画像をPCに保存
		//--------------------------
		private int ContextThumbnailPicSave_Click(object sender, EventArgs e)
		{
			if (m_picClickThumbnail == null || m_picClickThumbnail.Image == null)
			{
				return 0;
			}

			// The image is always written as JPEG, whatever its source format.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "JPEG (*.jpg)|*.jpg";
			dlg.DefaultExt = "jpg";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				m_picClickThumbnail.Image.Save(dlg.FileName, ImageFormat.Jpeg);
			}
			dlg.Dispose();
			return 0;
		}

		//--------------------------
		// 選んだブックマークの画像をタイトル画像に (BookmarkEdit.SetTitlePic と同じ設定)
		//--------------------------
		private int ContextThumbnailTitlePic_Click(object sender, EventArgs e)
		{
			bool bExist = false;
			int nOffset = 0;
			string strFilePath = string.Empty;

			// Only a bookmark that has a picture can become the title picture.
			if (!GetClickThumbnailBookmark(ref bExist, ref nOffset, ref strFilePath) || !bExist)
			{
				return 0;
			}

			stBookmarkFileInfo stTitle = m_bmePlayFile.GetBMTitleInfo();
			stTitle.m_bExist = true;
			stTitle.m_nOffset = 0;
			stTitle.m_strFilePath = strFilePath;
			stTitle.m_nEditOp = 3;
			m_bmePlayFile.SetTitlePath(strFilePath);

			// The list is redrawn only when the update succeeds; click state 2 uses the PC file
			// order, any other the device order.
			if (m_bmePlayFile.UpdateBMInfo() == ICDBM_ERR.ICDBM_OK)
			{
				BookMarkEditRedrawListView(ListView_Click_State, (ListView_Click_State == 2) ? m_PCFileOrder : m_DeviceFileOrder, m_bmePlayFile);
			}
			return 0;
		}

		//--------------------------
		// ピクチャーブックマークのラベル (クリックで開閉)
		//--------------------------
		private void lblThumbnail_MouseEnter(object sender, EventArgs e)
		{
			lblThumbnail.Cursor = Cursors.Hand;
			lblThumbnail.Font = new Font(lblThumbnail.Font, FontStyle.Bold | FontStyle.Underline);
		}

		private void lblThumbnail_MouseLeave(object sender, EventArgs e)
		{
			lblThumbnail.Font = new Font(lblThumbnail.Font, FontStyle.Bold);
		}

		//--------------------------
		// 終了時：サムネールと画像の後始末 (何度呼んでもよい)
		//--------------------------
		private void ReleaseCtrl()
		{
			// Both calls return early when there is nothing left to release, and each bitmap is
			// nulled after Dispose, so a second call does nothing.
			DeleteThumbnail(true);
			ReleasePlayFileBookmark();

			if (BookMarkBMP != null)
			{
				BookMarkBMP.Dispose();
				BookMarkBMP = null;
			}
			if (bmpTrkVol != null)
			{
				bmpTrkVol.Dispose();
				bmpTrkVol = null;
			}
			if (bmpTrkDpc != null)
			{
				bmpTrkDpc.Dispose();
				bmpTrkDpc = null;
			}
		}

		#endregion

		#region Simple Player

		private SimplePlayerForm m_SimplePlayerForm;

		//--------------------------
		// シンプルプレーヤーモードへ (ピクチャーウィンドウを預ける)
		//--------------------------
		private void ConvertSimplePlayerMode()
		{
			// Without a usable player the main form stays shown.
			if (!m_bCanUsePlayer)
			{
				return;
			}

			// 閉じたときに SetPictureWindowForSimplePlayerClosed が再登録する
			if (F6 != null)
			{
				F6.ReleaseClosedEvent(new EventHandler(m_PictureFormClose));
			}

			// F6 is passed even when null, meaning no separated window.
			SimplePlayerForm simplePlayer = new SimplePlayerForm(F6);
			simplePlayer.Closed += new EventHandler(SimplePlayerForm_Closed);
			simplePlayer.ContextMenu = contextMenu14;
			if (F6 != null)
			{
				F6.ContextMenu = contextMenu14;
			}
			m_SimplePlayerForm = simplePlayer;
			// The main form is hidden, not closed; SimplePlayerForm_Close shows it again.
			this.Hide();
			simplePlayer.Show();
		}

		//--------------------------
		// シンプルプレーヤーのメニュー：チェックはメインのメニューと同じ
		//--------------------------
		private void contextMenu14_Popup(object sender, EventArgs e)
		{
			MenuView_Update(sender, e);
			MenuPlayer_Update(sender, e);
			menuItem152.Checked = m_miPlayer_ABRepeat.Checked;
			menuItem206.Checked = m_miPlayer_VoiceUp.Checked;
			menuItem235.Checked = m_miPlayer_VolumeMute.Checked;
			menuItem238.Checked = m_miView_PictureWnd.Checked;
			// m_SimplePlayerForm is used directly, so this menu must only pop up while the simple
			// player exists.
			menuItem240.Checked = m_SimplePlayerForm.TopMost;
			menuItem242.Checked = icdRegData.GetSetHotKey();
		}

		private void menuItem240_Click(object sender, EventArgs e)
		{
			m_SimplePlayerForm.TopMost = !m_SimplePlayerForm.TopMost;
		}

		private void menuItem244_Click(object sender, EventArgs e)
		{
			m_SimplePlayerForm.Close();
		}

		//--------------------------
		// 再生中のファイル名と位置をシンプルプレーヤーに (プレーヤーのタイマーから)
		//--------------------------
		private void SetSimplePlayerPlayInfo()
		{
			if (m_SimplePlayerForm != null)
			{
				// Tag holds the full title; the label text may be shortened with "...".
				m_SimplePlayerForm.SetPlayInfo((string)lblPlayTitle.Tag, GetPlayPosition(), GetPlayDuration());
			}
		}

		//--------------------------
		// シンプルプレーヤーから戻る
		//--------------------------
		private void SimplePlayerForm_Close(object sender, EventArgs e)
		{
			// Cleared first so SetSimplePlayerPlayInfo stops sending to the closing form.
			m_SimplePlayerForm = null;
			SetPictureWindowForSimplePlayerClosed((SimplePlayerForm)sender);
			ControlPictureWindow();

			this.Show();
			this.Activate();
			EnabledButtons();
		}

		#endregion
	}

	#endregion
}
