/*
 * Runs a dialog that edits a recording's bookmarks on a zoomable timeline, keeping one record per
 * bookmark in m_stArrBM in offset order, each with its thumbnail panel, tick-marker panel and icon
 * position. Every on-screen position is derived from the millisecond offset through the Conv
 * helpers, which read m_nRecTime, m_nScale, the thumbnail trackbar's Maximum and the thumbnail
 * panel's scroll position. Add, delete, move and replace change the array, mirror the same
 * index-based change into m_bmEdit, and call BackupBMInfo first to fill a single undo slot that
 * m_btnUndo_Click restores. Deleted bookmarks stay in the array marked DEL and are skipped by
 * drawing, neighbour searches and offset correction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace IcdAp
{
	public partial class BookmarkEditForm : System.Windows.Forms.Form
	{
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_lblLineBottom;
		private System.Windows.Forms.Label m_lblScale;
		private System.Windows.Forms.Label m_lblTime;
		/// <summary>
		/// Zoom factor; UpdateTrackBar makes the thumbnail trackbar 326 value units wide per step,
		/// and ChangeScale keeps it within SCALE.MINNUM..SCALE.MAXNUM.
		/// </summary>
		private int m_nScale;
		/// <summary>
		/// Recording length in milliseconds; it is the divisor or multiplier in every ms/value
		/// conversion, so positions are meaningless until UpdateRecTime has set it.
		/// </summary>
		private int m_nRecTime;
		/// <summary>
		/// Number of entries in m_stArrBM, including entries marked DEL; loops over the array use
		/// this rather than the array length.
		/// </summary>
		private int m_nBMCount;
		/// <summary>
		/// Incremented by DeleteBMInfo and decremented when a DEL or DELSND edit is undone.
		/// </summary>
		private int m_nDelBMCount;
		/// <summary>
		/// Bookmark records in ascending offset order; each thumbnail panel's Tag holds its current
		/// index here, refreshed by UpdateBMIndex after any reorder.
		/// </summary>
		private stBookmarkImageInfo[] m_stArrBM;
		/// <summary>
		/// Kind of the last undoable edit; there is only one slot, so a new edit replaces the
		/// previous undo.
		/// </summary>
		private int m_nUndoOp;
		/// <summary>
		/// Snapshot taken by BackupBMInfo; its records are new objects but share the thumbnail and
		/// marker panels with the live records.
		/// </summary>
		private stBookmarkImageInfo[] m_stArrUndoBM;
		/// <summary>
		/// Index the undo restores, repositions or re-adds, depending on m_nUndoOp.
		/// </summary>
		private int m_nUndoIdx;
		/// <summary>
		/// Selection held before an add, so undoing the add can select it again.
		/// </summary>
		private int m_nUndoSelectedBMIdx;
		/// <summary>
		/// Index of the selected bookmark in m_stArrBM, or -1 when nothing is selected.
		/// </summary>
		private int m_nSelectedBMIdx;
		/// <summary>
		/// Thumbnail panel being dragged; ThumbnailMoveEnd reads its Tag and then clears it.
		/// </summary>
		private System.Windows.Forms.Panel m_pnlMoveThumbnail;
		private System.Drawing.Point m_pointMoveStart;
		/// <summary>
		/// ThumbnailMoveEnd commits a move only while this is true and resets it before doing so.
		/// </summary>
		private bool m_bMoved;
		/// <summary>
		/// Set by keyboard navigation on the thumbnail trackbar and by dragging the icon trackbar;
		/// cleared at the end of a thumbnail drag.
		/// </summary>
		private bool m_bIsSliderScroll;
		/// <summary>
		/// Holds a PLAYER_STATUS value; UpdateTrackBar and ScrollThumbnailView behave differently
		/// while it is PLAY.
		/// </summary>
		private int m_nPlayerStatus;
		private string m_strSoundFilePath;
		private unsafe IcdApVoicePlayer *m_pPlayer;
		/// <summary>
		/// Playback start in milliseconds, clamped to 0..m_nRecTime by SetPlayPosition.
		/// </summary>
		private int m_nPlayPos;
		private bool m_bIsEndOfTrack;
		private bool m_bIsOKClose;
		/// <summary>
		/// True only while the move undo calls SelectBM for the restored bookmark.
		/// </summary>
		private bool m_bIsMoveUndo;
		private bool m_bAutoScroll;
		/// <summary>
		/// Counts committed edits: a finished drag adds one and each undo subtracts one.
		/// </summary>
		private int m_nActionCount;
		private bool m_bNoScroll;
		/// <summary>
		/// True after a move of the picture lead bookmark inserted a no-picture lead at offset 0,
		/// so undoing that move or a delete also removes the inserted lead's controls.
		/// </summary>
		private bool m_bIsAddNoPicLead;
		/// <summary>
		/// Array index where AddNoPictureLeadBM inserted the lead.
		/// </summary>
		private int m_nAddNoPicLeadIdx;
		private System.Windows.Forms.Label m_lblRight;
		private System.Windows.Forms.PictureBox m_pctViewer;
		private System.Windows.Forms.Panel m_pnlThumbnail;
		private System.Windows.Forms.Panel m_pnlBookmarkIcon;
		private System.Windows.Forms.TrackBar m_trkThumbnail;
		private System.Windows.Forms.TrackBar m_trkBookmarkIcon;
		private System.Windows.Forms.Button m_btnAddBkm;
		private System.Windows.Forms.Button m_btnDelBkm;
		private System.Windows.Forms.Button m_btnDelBkmAndSnd;
		private System.Windows.Forms.Button m_btnReplaceBkm;
		private System.Windows.Forms.Button m_btnUndo;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.ImageList imageList_Play;
		private System.Windows.Forms.ImageList imageList_Stop;
		private System.Windows.Forms.ImageList imageList_Enlarge;
		private System.Windows.Forms.ImageList imageList_Reduce;
		private System.Drawing.Bitmap BookMarkBMP_N;
		private System.Drawing.Bitmap BookMarkBMP_S;
		private System.Windows.Forms.Panel pnlBookMarkPaint;
		private System.Resources.ResourceManager m_rmStr;
		private System.Resources.ResourceManager m_rmImg;
		/// <summary>
		/// Set when a thumbnail press or a trackbar click starts showing a position in the time
		/// counter; ThumbnailMoveEnd clears it.
		/// </summary>
		private bool m_bDispTime;
		private System.Windows.Forms.ToolTip toolTip1;
		private VVEButton.VVEButton m_btnPlay;
		private VVEButton.VVEButton m_btnStop;
		private VVEButton.VVEButton m_btnEnlarge;
		private VVEButton.VVEButton m_btnReduce;

		/// <summary>
		/// Edit model that receives every bookmark change by index; its indexes must stay in step
		/// with m_stArrBM.
		/// </summary>
		private BookmarkEdit m_bmEdit;
		//
		// 非同期ビットマップ読み込み用メンバ変数
		//
		private Thread m_pThread;
		/// <summary>
		/// Picture boxes allocated one per bookmark by CreateObjectForThread.
		/// </summary>
		private System.Windows.Forms.PictureBox [] m_ArrPct;
		/// <summary>
		/// Label triples allocated one per bookmark by CreateObjectForThread and laid out by
		/// CreateThumbnailOptionEx.
		/// </summary>
		private stBMLabelPos [] m_stBMlblPos;


		public BookmarkEditForm( BookmarkEdit bmEdit, int lPlayPos )
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Init runs after the model is stored and resets m_nPlayPos to 0, so the requested
			// play position must be assigned after it.
			m_bmEdit = bmEdit;
			Init();

			m_nPlayPos = lPlayPos;
		}

		//クリーンアップ処理はDisposeでおこなう。
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Puts every field into its empty state: no bookmarks, no selection, no undo, scale 1,
		/// zero recording time, player stopped, no drag in progress.
		/// </summary>
		private unsafe void Init()
		{
			//
			// ブックマーク情報初期化
			//
			m_stArrBM = new stBookmarkImageInfo[0];
			// Starts at zero because the array is empty; CreateBMInfo or CreateObjectForThread
			// replace both.
			m_nBMCount = m_stArrBM.Length;
			m_nSelectedBMIdx = -1;
			m_nDelBMCount = 0;

			//
			// Undo情報初期化
			//
			m_nUndoOp = (int)BM_OPERATION.NONE;
			// An empty snapshot with index -1 means nothing can be undone yet.
			m_stArrUndoBM = new stBookmarkImageInfo[0];
			m_nUndoIdx = -1;
			m_nUndoSelectedBMIdx = -1;

			//
			// タイムシリンダー初期化
			//
			m_nScale = 1;
			// Zero recording time means ChangeScale uses the whole trackbar range as one step
			// until the real length is known.
			m_nRecTime = 0;

			//
			// マウスムーブ情報初期化
			//
			m_pnlMoveThumbnail = null;
			m_pointMoveStart = Point.Empty;
			m_bMoved = false;

			//
			// 各種フラグ初期化
			//
			m_bIsMoveUndo = false;
			m_bAutoScroll = false;
			m_bNoScroll = false;
			m_bIsSliderScroll = false;
			m_bIsAddNoPicLead = false;
			m_bDispTime = false;

			//
			// プレーヤー情報初期化
			//
			m_pPlayer = null;
			// The player starts stopped with no sound file, so ChangeEnabledPlayerButton enables
			// Play and disables Stop.
			m_nPlayPos = 0;
			m_nPlayerStatus = (int)PLAYER_STATUS.STOP;
			m_strSoundFilePath = string.Empty;
			m_bIsEndOfTrack = false;

			//
			// 操作回数初期化
			//
			m_nActionCount = 0;

			//
			// ダイアログモード初期化
			//
			m_bIsOKClose = false;

			//
			// リソース読み込み
			//
			m_rmStr = new ResourceManager("IcdAp.Strings", Assembly.GetExecutingAssembly());
			// Both managers read embedded resources of this assembly; GetStringResource and
			// GetImageResource look names up through them.
			m_rmImg = new ResourceManager("IcdAp.Icon", Assembly.GetExecutingAssembly());
		}

		private bool CreateBMInfo()
		{
			// Loads every bookmark from m_bmEdit into a new m_stArrBM and returns true only when
			// all of them were built; any failure returns false with the array left partly filled.
			int i;
			bool bRet = false;
			stBookmarkImageInfo stBMImageInfo;
			int nRet;

			try
			{
				//
				// ブックマーク数取得
				//
				m_bmEdit.GetBookmarkCount(ref m_nBMCount);
				// A count of zero or less returns false and leaves m_stArrBM as it was.
				if(0 >= m_nBMCount)
				{
					bRet = false;
					return bRet;
				}

				//
				// ブックマーク情報格納用メモリ確保
				//
				m_stArrBM = new stBookmarkImageInfo[m_nBMCount];

				for(i = 0; i < m_nBMCount; i++)
				{
					int nBMOffset = 0;
					bool bBMExist = false;
					string strBMFilePath = string.Empty;

					nRet = -1;
					stBMImageInfo = null;

					// GetBMInfo reports failure with any non-zero result, which stops the load at
					// that index.
					nRet = m_bmEdit.GetBMInfo(i, ref bBMExist, ref nBMOffset, ref strBMFilePath);
					if(nRet != 0)
					{
						return bRet;
					}

					// Builds the thumbnail and marker controls for this bookmark; a null result
					// aborts the whole load.
					stBMImageInfo = CreateBMImageInfo(bBMExist, nBMOffset, strBMFilePath);
					if(null == stBMImageInfo)
					{
						return bRet;
					}

					m_stArrBM[i] = stBMImageInfo;
				}

				// Tags are written only after all entries exist, so every thumbnail knows its
				// index.
				UpdateBMIndex();

				bRet = true;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return bRet;
			}

			return bRet;
		}

		//
		// ブックマーク情報作成
		//
		private stBookmarkImageInfo CreateBMImageInfo(bool bExist, int nOffset, string strFilePath)
		{
			// Builds one bookmark record from its offset and picture path, creating its thumbnail
			// and its marker panel; returns null when either control cannot be made or anything
			// throws.
			stBookmarkImageInfo stBMImageInfo = null;

			try
			{
				Panel pnlThumnailOption = null;
				Panel pnlThumnail = null;

				//
				// ブックマーク情報構造体をメモリに確保
				//
				stBMImageInfo = new stBookmarkImageInfo();

				//
				// 値初期化
				//
				stBMImageInfo.m_nEditOp = (int)BM_OPERATION.NONE;
				// The icon location is computed from this offset, so it is stored before
				// SetBMIconLocation runs.
				stBMImageInfo.m_nMSec = nOffset;
				SetBMIconLocation(stBMImageInfo);

				// A bookmark without a picture is given an empty path, so its thumbnail is built
				// with no image file.
				if(false == bExist)
				{
					strFilePath = string.Empty;
				}

				//
				// サムネイル表示作成
				//
				pnlThumnail = CreateThumbnail(strFilePath);
				// A failed thumbnail discards the record; the caller treats null as failure.
				if(null == pnlThumnail)
				{
					return null;
				}
				else
				{
					stBMImageInfo.m_pnlThumbnail = pnlThumnail;
				}

				//
				// サムネイル表示オプション作成
				//
				pnlThumnailOption = CreateThumbnailOption();
				if(null == pnlThumnailOption)
				{
					return null;
				}
				else
				{
					// SetThumbnailLocation positions both panels, so it can run only after the
					// marker panel is stored.
					stBMImageInfo.m_pnlThumbnailPos = pnlThumnailOption;
					SetThumbnailLocation(stBMImageInfo);
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return null;
			}

			return stBMImageInfo;
		}

		//
		// ブックマークアイコン作成
		//
		private PictureBox CreateBMIcon()
		{
			// Creates a 10 by 10 picture box that stretches its image; it is not added to any
			// parent here and null is returned if creation throws.
			PictureBox pct = null;

			try
			{
				//
				// ブックマークアイコン作成
				//
				pct = new PictureBox();

				//
				// プロパティ設定
				//
				pct.Name = "pctBookmarkIcon";
				pct.SizeMode = PictureBoxSizeMode.StretchImage;
				pct.Size = new Size(10, 10);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return null;
			}

			return pct;
		}

		//
		// サムネイル表示オプション作成
		//
		private Panel CreateThumbnailOption()
		{
			// Builds a 2 by 20 marker panel holding three 1 by 5 bordered labels at y 0, 7 and 14,
			// which draw a dashed vertical tick, and adds it to the thumbnail area straight away.
			Panel pnl = null;

			try
			{
				Label lbl1 = null;
				Label lbl2 = null;
				Label lbl3 = null;

				//
				// パネルを作成する
				//
				pnl = new Panel();
				// Each label is 5 high with a 2 pixel gap: 0 to 5, 7 to 12, 14 to 19, filling the
				// 20 pixel panel.
				pnl.Size = new Size(2, 20);

				lbl1 = new Label();
				lbl1.BorderStyle = BorderStyle.FixedSingle;
				lbl1.Size = new Size(1, 5);
				lbl1.Location = new Point(0, 0);
				pnl.Controls.Add(lbl1);

				lbl2 = new Label();
				lbl2.BorderStyle = BorderStyle.FixedSingle;
				lbl2.Size = new Size(1, 5);
				lbl2.Location = new Point(0, 5+2);
				pnl.Controls.Add(lbl2);

				lbl3 = new Label();
				lbl3.BorderStyle = BorderStyle.FixedSingle;
				lbl3.Size = new Size(1, 5);
				lbl3.Location = new Point(0, 10+4);
				pnl.Controls.Add(lbl3);

				//
				// プロパティ設定
				//
				pnl.Enabled = false;

				// The panel is disabled before being added, so it does not take mouse input.
				m_pnlThumbnail.Controls.Add(pnl);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return null;
			}

			return pnl;
		}

		//
		// ブックマークインデックス修正
		//
		private void UpdateBMIndex()
		{
			// Writes each entry's array index into its thumbnail panel's Tag and brings the panels
			// forward in index order, so a later bookmark's thumbnail is drawn over an earlier
			// overlapping one.
			try
			{
				int i;

				//
				// ブックマークインデックス修正
				//
				for(i = 0; i < m_nBMCount; i++)
				{
					// SelectBM(Panel) and the drag code read this Tag as the array index, so every
					// reorder or insertion must be followed by this method.
					m_stArrBM[i].m_pnlThumbnail.Tag = i;
					m_stArrBM[i].m_pnlThumbnail.BringToFront();
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// オフセット値からブックマークインデックスを取得する
		//
		private int GetBMIndex(int nMSec)
		{
			// Returns the insertion index for an offset: the first entry whose offset is strictly
			// greater, or m_nBMCount when none is. With offsets 0, 2000 and 5000, nMSec 2000 gives
			// 2, so an equal offset goes after the existing entry. Entries marked DEL are counted
			// too.
			int i;
			int nBMIdx;

			nBMIdx = m_nBMCount;
			try
			{
				for(i = 0; i < m_nBMCount; i++)
				{
					if(m_stArrBM[i].m_nMSec > (nMSec))
					{
						nBMIdx = i;
						break;
					}
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nBMIdx;
		}

		//
		// ブックマークアイコン表示位置修正
		//
		private void SetBMIconLocation(stBookmarkImageInfo stBMImageInfo)
		{
			// Stores the icon position for the record's offset at y 0, going ms to trackbar value
			// to icon x; pnlBookMarkPaint_Paint draws the icon from this point.
			try
			{
				int nPos;
				int nValue;

				nPos = 0;
				nValue = 0;

				nValue = ConvMSecToValue(stBMImageInfo.m_nMSec);
				nPos = ConvValueToBMIconPos(nValue);
				stBMImageInfo.m_pBMLocation = new Point(nPos, 0);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// サムネイル表示位置修正
		//
		private void SetThumbnailLocation(stBookmarkImageInfo stBMImageInfo)
		{
			// Places the marker panel at y 62 and the thumbnail at y 2, both at the x for the
			// record's offset, including the current scroll offset of the thumbnail area.
			try
			{
				int nPos;
				int nValue;

				nPos = 0;
				nValue = 0;

				nValue = ConvMSecToValue(stBMImageInfo.m_nMSec);
				nPos = ConvValueToThumbnailPos(nValue);
				stBMImageInfo.m_pnlThumbnailPos.Location = new Point(nPos, 95-33);
				stBMImageInfo.m_pnlThumbnailPos.BringToFront();

				stBMImageInfo.m_pnlThumbnail.Location = new Point(nPos, 2);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// ブックマーク表示位置修正
		//
		private void UpdateBMIconLocation()
		{
			// Recomputes only the icon positions of every entry, including entries marked DEL.
			try
			{
				int i;

				for(i = 0; i < m_nBMCount; i++)
				{
					SetBMIconLocation(m_stArrBM[i]);
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// サムネイル表示位置修正
		//
		private void UpdateThumbnailLocation()
		{
			// Recomputes only the thumbnail and marker positions, as needed after the zoom changes
			// the trackbar Maximum.
			try
			{
				int i;

				for(i = 0; i < m_nBMCount; i++)
				{
					SetThumbnailLocation(m_stArrBM[i]);
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// ブックマーク位置修正
		//
		private void UpdateBMLocation()
		{
			// Recomputes both icon and thumbnail positions, as needed after m_nRecTime changes.
			try
			{
				int i;

				for(i = 0; i < m_nBMCount; i++)
				{
					SetBMIconLocation(m_stArrBM[i]);
					SetThumbnailLocation(m_stArrBM[i]);
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// トーンアーム表示修正
		//
		private void UpdateTrackBar()
		{
			try
			{
				// Sizes the thumbnail trackbar for the current zoom: Maximum is 326 per zoom step
				// and the width adds 19 pixels. At scale 2 this gives Maximum 652 and width 671,
				// one value per pixel, matching the 9 pixel offsets used by the position
				// conversions.
				int nTrkWidth = 0;

				// The label is moved to keep sitting at the trackbar's right edge.
				nTrkWidth = m_nScale * 326;
				m_trkThumbnail.Width = nTrkWidth + 19;
				m_trkThumbnail.Maximum = nTrkWidth;

				m_lblRight.Left = m_trkThumbnail.Right;

				if(m_nPlayerStatus != (int)PLAYER_STATUS.PLAY)
				{
					// While stopped, the thumbnail value follows the icon trackbar, which is
					// unscaled; while playing the value is left unchanged.
					m_trkThumbnail.Value = m_trkBookmarkIcon.Value * m_nScale;
				}
				m_trkThumbnail.SendToBack();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// 目盛り欄表示更新
		//
		private void UpdateScaleLabel()
		{
		}

		//
		// 時間カウンター初期化
		//
		private void InitTimeCounter()
		{
			// Shows 0 ms in the time counter.
			UpdateTimeCounter(0);
		}

		//
		// ブックマークボタン状態変更
		//
		private void ChangeEnabledBMButton()
		{
			// Enables the delete, delete-with-sound and replace buttons from the selected
			// bookmark's status and its distance to the recording's ends; all three stay disabled
			// with no selection or when the status cannot be read.
			try
			{
				//
				// ブックマークボタン初期化
				//
				m_btnDelBkm.Enabled = false;
				m_btnDelBkmAndSnd.Enabled = false;
				m_btnReplaceBkm.Enabled = false;

				// m_nSelectedBMIdx must index m_stArrBM here, since the same value is used for the
				// model and the array.
				if(0 < m_nBMCount && -1 != m_nSelectedBMIdx)
				{
					int i, nBefBlancMSec, nAftBlancMSec;
					BM_STATUS eBMStatus = BM_STATUS.NOPICTURE;
					int nRet = -1;

					nRet = m_bmEdit.GetBMStatus(m_nSelectedBMIdx, ref eBMStatus);
					if(nRet != 0)
					{
						return;
					}

					// The no-picture lead bookmark cannot be deleted; every other status can.
					if(BM_STATUS.NOPICTURE_LEAD != eBMStatus)
					{
						m_btnDelBkm.Enabled = true;
					}

					// nBefBlancMSec is the selected offset and nAftBlancMSec the next offset not
					// marked DEL, left at 0 when there is none.
					nBefBlancMSec = 0;
					nAftBlancMSec = 0;

					nBefBlancMSec = m_stArrBM[m_nSelectedBMIdx].m_nMSec;
					for(i = 0; i < m_nBMCount; i++)
					{
						if(i > m_nSelectedBMIdx && m_stArrBM[i].m_nEditOp != (int)BM_OPERATION.DEL)
						{
							nAftBlancMSec = m_stArrBM[i].m_nMSec;
							break;
						}
					}

					// The cut is allowed when the selected offset is at least 1 second in and at
					// least 1 second before the end, and the next bookmark, if any, is not in the
					// last second. With m_nRecTime 10000 and the selection at 3000, a next
					// bookmark at 9500 keeps the button off, while none at all turns it on.
					if(nBefBlancMSec >= 1000 && nBefBlancMSec <= m_nRecTime - 1000)
					{
						if(0 == nAftBlancMSec)
						{
							m_btnDelBkmAndSnd.Enabled = true;
						}
						else if(nAftBlancMSec <= m_nRecTime - 1000)
						{
							m_btnDelBkmAndSnd.Enabled = true;
						}
					}

					// A selection at offset 0 may cut only when the next bookmark lies between 1
					// second and 1 second before the end.
					if(0 == nBefBlancMSec && nAftBlancMSec >= 1000 && nAftBlancMSec <= m_nRecTime - 1000)
					{
						m_btnDelBkmAndSnd.Enabled = true;
					}

					// Replace is allowed for the no-picture lead and for status value 0.
					if(BM_STATUS.NOPICTURE_LEAD == eBMStatus ||
						0 == (int)eBMStatus)
					{
						m_btnReplaceBkm.Enabled = true;
					}
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// プレーヤーボタン状態変更
		//
		private void ChangeEnabledPlayerButton()
		{
			// Play and Stop are always in opposite enabled states, driven by m_nPlayerStatus.
			try
			{
				if(m_nPlayerStatus == (int)PLAYER_STATUS.PLAY)
				{
					m_btnPlay.Enabled = false;
					m_btnStop.Enabled = true;
				}
				else
				{
					m_btnPlay.Enabled = true;
					m_btnStop.Enabled = false;
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// 倍率変更ボタン状態変更
		//
		private void ChangeEnabledScaleButton()
		{
			// At the maximum zoom only Reduce is enabled, at the minimum only Enlarge, otherwise
			// both.
			try
			{
				if(m_nScale >= (int)SCALE.MAXNUM)
				{
					m_btnEnlarge.Enabled = false;
					m_btnReduce.Enabled = true;
				}
				else if(m_nScale <= (int)SCALE.MINNUM)
				{
					m_btnEnlarge.Enabled = true;
					m_btnReduce.Enabled = false;
				}
				else
				{
					m_btnEnlarge.Enabled = true;
					m_btnReduce.Enabled = true;
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// ブックマークの選択状態、位置の戻し
		//
		private void BackBMStatus()
		{
			//
			// ブックマークインデックス修正
			//
			UpdateBMIndex();

			//
			// 表示位置修正
			//
			MoveCtrl(m_stArrBM[m_nSelectedBMIdx]);

			//
			// トーンアーム修正
			//
			int nMoveValue = ConvThumbnailPosToValue(m_stArrBM[m_nSelectedBMIdx].m_pnlThumbnail.Left);
			// Puts the selected bookmark's controls back at the positions given by its stored
			// offset and moves the trackbar under the thumbnail; m_nSelectedBMIdx must be a valid
			// index, since nothing here catches a failure.
			m_trkThumbnail.Value = nMoveValue;
		}

		//
		// トーンアームをドラッグした時の処理
		//
		private void m_trkThumbnail_Scroll(object sender, System.EventArgs e)
		{
			try
			{
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		private void m_trkThumbnail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				Keys eKeyData = e.KeyCode;
				// Any navigation key that moves the slider marks the change as a slider scroll.
				if(eKeyData == Keys.Up ||
					eKeyData == Keys.Left ||
					eKeyData == Keys.Down ||
					eKeyData == Keys.Right ||
					eKeyData == Keys.PageUp ||
					eKeyData == Keys.PageDown ||
					eKeyData == Keys.Home ||
					eKeyData == Keys.End
					)
				{
					m_bIsSliderScroll = true;
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ブックマークをドラッグした時の処理
		//
		private void m_trkBookmarkIcon_Scroll(object sender, System.EventArgs e)
		{
			try
			{
				// The icon trackbar covers the unscaled range, so its value is multiplied by the
				// zoom: icon value 100 at scale 3 puts the thumbnail trackbar at 300.
				m_trkThumbnail.Value = m_trkBookmarkIcon.Value * m_nScale;
				m_bIsSliderScroll = true;
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// サムネイル表示エリアのスクロール
		//
		private void ScrollThumbnailView(int nThumbnailPos)
		{
			// Scrolls the thumbnail area so that a client x position stays at least 80 pixels
			// inside either edge; positions already inside that band cause no scroll.
			try
			{
				int nMargin = 80;
				int nMaxSizeWidth;

				// AutoScrollPosition reads as a non-positive offset but is set with a positive
				// one, which is why the scroll formulas subtract the value just read.
				nMaxSizeWidth = m_pnlThumbnail.ClientSize.Width - nMargin;
				
				if(nThumbnailPos <= nMargin && m_pnlThumbnail.AutoScrollPosition.X != 0)
				{
					Point pStart = new Point();

					// Left case: at scroll -300 a position of 50 sets the scroll to 50 + 300 - 80
					// = 270, moving the position to x 80.
					pStart.X = nThumbnailPos - m_pnlThumbnail.AutoScrollPosition .X - nMargin;
					pStart.Y = m_pnlThumbnail.AutoScrollPosition.Y;
					m_pnlThumbnail.AutoScrollPosition = pStart;

					// While stopped, the screen cursor is nudged one pixel, which makes Windows
					// raise a further mouse-move on the control under it.
					if(m_nPlayerStatus == (int)PLAYER_STATUS.STOP)
					{
						Point pMouse = new Point();
						pMouse = Cursor.Position;
						pMouse = new Point((pMouse.X + 1), pMouse.Y);
						Cursor.Position = pMouse;
					}
				}
				else if(nThumbnailPos >= nMaxSizeWidth)
				{
					Point pEnd = new Point();

					// Right case: with client width 400 the limit is 320; at scroll -100 a
					// position of 350 sets the scroll to 350 - 320 + 100 = 130, moving the
					// position to x 320.
					pEnd.X = nThumbnailPos - nMaxSizeWidth  - m_pnlThumbnail.AutoScrollPosition.X;
					pEnd.Y = m_pnlThumbnail.AutoScrollPosition.Y;
					m_pnlThumbnail.AutoScrollPosition = pEnd;

					if(m_nPlayerStatus == (int)PLAYER_STATUS.STOP)
					{
						Point pMouse = new Point();
						pMouse = Cursor.Position;
						pMouse = new Point((pMouse.X - 1), pMouse.Y);
						Cursor.Position = pMouse;
					}
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		private void ScrollThumbnailView()
		{
			try
			{
				int nThumbnailPos = 0;

				//
				// タイムシリンダーカーソルの位置をサムネイル表示エリアに合わせる
				//
				nThumbnailPos = ConvValueToThumbnailPos(m_trkThumbnail.Value);

				// Keeps the trackbar cursor's place in the thumbnail area visible by mapping its
				// value to a client x position first.
				ScrollThumbnailView(nThumbnailPos);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		//
		// 倍率拡大処理
		//
		private void m_btnEnlarge_Click(object sender, System.EventArgs e)
		{
			// Out-of-range zoom steps are ignored by ChangeScale, so no bounds check is needed
			// here.
			try
			{
				ChangeScale(m_nScale + 1);
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// 倍率縮小処理
		//
		private void m_btnReduce_Click(object sender, System.EventArgs e)
		{
			try
			{
				ChangeScale(m_nScale - 1);
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// 倍率変更
		//
		private void ChangeScale(int nScale)
		{
			// Applies a zoom level within SCALE.MINNUM..SCALE.MAXNUM: the trackbar is resized
			// first, because thumbnail positions are derived from its new Maximum, then thumbnails
			// are repositioned and the step sizes recomputed. Out-of-range values change nothing.
			if(nScale >= (int)SCALE.MINNUM && nScale <= (int)SCALE.MAXNUM)
			{
				try
				{
					//
					// 倍率保存
					//
					m_nScale = nScale;

					//
					// トーンアーム修正
					//
					UpdateTrackBar();

					//
					// サムネイル表示位置修正
					//
					UpdateThumbnailLocation();

					// Icon positions are not recomputed, since ConvValueToBMIconPos divides the
					// trackbar value by the zoom.
					ChangeEnabledScaleButton();

					//
					// ブックマークスライドバーの進み幅修正
					//
					double dLargeChange = 0d;
					double dRound = 0d;
					int nLargeChange = 0;

					// One arrow or page step is about one second of recording, rounded up: Maximum
					// 326 over 60000 ms gives 5.43, which becomes 6. With no recording length the
					// step is the whole range.
					if(0 != m_nRecTime)
					{
						// Math.Round may round either way, so a value above its rounded result
						// gets one added to reach the next whole number.
						dLargeChange = m_trkThumbnail.Maximum / (m_nRecTime * 0.001);
						dRound = Math.Round(dLargeChange);
						if(dLargeChange <= dRound)
						{
							dLargeChange = dRound;
						}
						else
						{
							dLargeChange = dRound + 1;
						}
					}
					else
					{
						dLargeChange = m_trkThumbnail.Maximum;
					}

					nLargeChange = (int)dLargeChange;
					m_trkThumbnail.SmallChange = nLargeChange;
					m_trkThumbnail.LargeChange = nLargeChange;
				}
				catch(Exception e)
				{
					Debug.WriteLine(e.ToString());
				}
			}
		}

		private void MoveSliderValue(MouseEventArgs e)
		{
			// Moves the thumbnail trackbar to the point clicked and shows that time; points
			// outside the trackbar's client area are ignored.
			int thumbPos, thumbX, nMSec;
			float ratio;
			Rectangle rect = m_trkThumbnail.ClientRectangle;
			Point pt = new Point(e.X, e.Y);
			if (rect.Contains(pt))
			{
				// The first 9 pixels are the trackbar's margin, so x below 9 means the minimum and
				// anything past Maximum + 9 means the maximum.
				if (e.X < 9)
				{
					thumbPos = m_trkThumbnail.Minimum;
				}
				else
					if ((e.X-9) > m_trkThumbnail.Maximum)
				{
					thumbPos = m_trkThumbnail.Maximum;
				}
				else
				{
					thumbPos = e.X - 9;
				}
				// Calculate the ratio of the thumb's position to the control.
				ratio = (float)thumbPos / (float)(m_trkThumbnail.Width - 18);
				// Calculate the position of the thumb based on the ratio.
				thumbX = (int)(m_trkThumbnail.Maximum*ratio);
				// With scale 1 (Maximum 326, width 345) a click at x 109 gives 100 / 327 times
				// 326, truncated to 99.
				if (thumbX < m_trkThumbnail.Minimum)
				{
					thumbX = m_trkThumbnail.Minimum;
				}
				else
					if (thumbX > m_trkThumbnail.Maximum)
				{
					thumbX = m_trkThumbnail.Maximum;
				}
				m_bDispTime = true;
				m_trkThumbnail.Value = thumbX;

				nMSec = ConvValueToMSec(thumbX);
				UpdateTimeCounter(nMSec);
			}
		}

		//
		// サムネイルがクリックされたときの処理
		//
		private void m_pctThumbnail_Click(object sender, System.EventArgs e)
		{
			// The picture box sits inside a thumbnail panel whose Tag holds the array index, so
			// selection goes through the parent.
			try
			{
				int nRet = -1;
				PictureBox pct = null;
				Panel pnl = null;

				pct = (PictureBox)sender;
				pnl = (Panel)pct.Parent;
				nRet = SelectBM(pnl);
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// サムネイルがクリックされたときの処理
		//
		private void m_pnlThumbnail_Click(object sender, System.EventArgs e)
		{
			// A click on the panel itself selects the same way as a click on its picture.
			try
			{
				int nRet = -1;
				Panel pnl = null;

				pnl = (Panel)sender;
				nRet = SelectBM(pnl);
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// サムネイルでマウスが押されたときの処理
		//
		private void m_pctThumbnail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A left press selects the bookmark and then records the drag start in the picture's
			// own coordinates; other buttons are ignored.
			try
			{
				if((int)e.Button == (int)System.Windows.Forms.MouseButtons.Left)
				{
					m_bDispTime = true;

					int nRet = -1;
					PictureBox pct = null;
					Panel pnl = null;

					pct = (PictureBox)sender;
					pnl = (Panel)pct.Parent;
					nRet = SelectBM(pnl);
					nRet = ThumbnailMoveStart(pnl, e.X, e.Y);
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// サムネイル表示エリアでマウスが押されたときの処理
		//
		private void m_pnlThumbnail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		//
		// サムネイルでマウスが動いたときの処理
		//
		private void m_pctThumbnail_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left-button drag moves the thumbnail.
			try
			{
				if((int)e.Button == (int)System.Windows.Forms.MouseButtons.Left)
				{
					int nRet = -1;
					PictureBox pct = null;
					Panel pnl = null;

					pct = (PictureBox)sender;
					pnl = (Panel)pct.Parent;
					nRet = ThumbnailMove(pnl, e.X, e.Y);
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// サムネイル表示エリアでマウスが動いたときの処理
		//
		private void m_pnlThumbnail_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		//
		// サムネイルでマウスが外れたときの処理
		//
		private void m_pctThumbnail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A left release ends the drag; if ThumbnailMoveEnd fails, the dragged panel's cursor
			// is set back to the default.
			try
			{
				if((int)e.Button == (int)System.Windows.Forms.MouseButtons.Left)
				{
					int nRet = -1;
					PictureBox pct = null;
					Panel pnl = null;

					pct = (PictureBox)sender;
					pnl = (Panel)pct.Parent;
					nRet = ThumbnailMoveEnd(pnl);
					if(nRet != 0)
					{
						m_pnlMoveThumbnail.Cursor = Cursors.Default;
					}
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// サムネイル表示エリアでマウスが外れたときの処理
		//
		private void m_pnlThumbnail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A release over the panel area itself also ends the drag.
			try
			{
				if((int)e.Button == (int)System.Windows.Forms.MouseButtons.Left)
				{
					int nRet = -1;
					Panel pnl = null;

					pnl = (Panel)sender;
					nRet = ThumbnailMoveEnd(pnl);
				}
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ブックマーク選択
		//
		private int SelectBM(Panel pnlThumbnail)
		{
			// Resolves a thumbnail panel to its array index through its Tag and selects it;
			// returns -1 for a null panel or a failure, otherwise the result of SelectBM(int).
			if(null == pnlThumbnail)
			{
				return -1;
			}

			try
			{
				int nRet = -1;
				int nSelectedIdx = -1;

				nSelectedIdx = Convert.ToInt32(pnlThumbnail.Tag);
				nRet = SelectBM(nSelectedIdx);
				if(0 != nRet)
				{
					return nRet;
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// ブックマーク移動終了
		//
		private int ThumbnailMoveEnd(Panel pnlThumbnail)
		{
			// Finishes a thumbnail drag: when the drag moved, the move is committed to the array
			// and model and, for the picture lead, a no-picture lead is added at 0; then the drag
			// state is cleared and the time counter shows the selected offset. Returns -1 when any
			// step fails, before the drag state is cleared.
			int nRet;

			nRet = -1;

			try
			{
				if(m_bMoved)
				{
					BM_STATUS eBMStatus = BM_STATUS.NOPICTURE;
					bool bIsBack = false;

					nRet = -1;
					eBMStatus = BM_STATUS.NOPICTURE;
					m_bMoved = false;

					nRet = m_bmEdit.GetBMStatus(m_nSelectedBMIdx, ref eBMStatus);
					if(nRet != 0)
					{
						nRet = -1;
						return nRet;
					}

					// Moving the picture lead is checked by CheckLeadPicBM first; a refusal puts
					// the controls back and nothing changes.
					if(eBMStatus == BM_STATUS.PICTURE_LEAD)
					{
						nRet = CheckLeadPicBM();
						if(nRet != 0)
						{
							BackBMStatus();
							nRet = -1;
							return nRet;
						}
					}

					//
					// ブックマーク情報修正
					//
					nRet = MoveBM();
					// MoveBM returns -2 for a drop within 500 ms of the old offset, which also
					// ends here with -1.
					if(nRet != 0)
					{
						nRet = -1;
						return nRet;
					}
					// After MoveBM the dragged panel's Tag has been rewritten, so it gives the
					// bookmark's new index.
					m_nSelectedBMIdx = Convert.ToInt32(m_pnlMoveThumbnail.Tag);

					m_bIsAddNoPicLead = false;

					//
					// 先頭がPictureの場合はNoPictureLeadを追加する
					//
					if(eBMStatus == BM_STATUS.PICTURE_LEAD)
					{
						// Inserting the lead shifts later indexes, so the tags are rewritten and
						// the index is read again below.
						nRet = AddNoPictureLeadBM();
						if(nRet != 0)
						{
							nRet = -1;
							return nRet;
						}
					}

					UpdateBMIndex();
					m_nSelectedBMIdx = Convert.ToInt32(m_pnlMoveThumbnail.Tag);
					m_nActionCount++;
				}

				//
				// 情報初期化
				//
				m_pointMoveStart = Point.Empty;
				// The drag panel is released here; a later release without a new press would find
				// it null.
				m_pnlMoveThumbnail.Cursor = Cursors.Default;
				m_pnlMoveThumbnail = null;
				if(m_bIsSliderScroll)
				{
					m_bIsSliderScroll = false;
				}

				int nSetPos = 0;
				nSetPos = m_stArrBM[m_nSelectedBMIdx].m_nMSec;
				UpdateTimeCounter(nSetPos);
				m_bDispTime = false;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		private void m_btnUndo_Click(object sender, System.EventArgs e)
		{
			// Reverts the single recorded edit: the model's own undo is called in every case, the
			// array is swapped back to the snapshot, and the controls are fixed up by edit kind.
			// Afterwards the undo slot is cleared and Undo disabled, so only one level exists.
			PictureBox pct;
			bool bImage = false;
			int nOffset = 0;
			string strFilePath = string.Empty;

			try
			{
				//
				// 変数初期化
				//
				pct = null;

				// The file is closed before the model undoes and is reopened after the controls
				// are fixed.
				FileClose();

				switch(m_nUndoOp)
				{
					//
					// 移動Undo
					//
					case((int)BM_OPERATION.MOVE):
						// When the move inserted a no-picture lead, that lead's controls are
						// removed, because the snapshot does not contain it.
						if(true == m_bIsAddNoPicLead)
						{
							m_bIsAddNoPicLead = false;
							DeleteCtrl(m_stArrBM[m_nAddNoPicLeadIdx]);
						}

						// The snapshot holds the old offsets and order, and MoveCtrl puts the
						// moved bookmark's controls back at its old place.
						m_stArrBM = m_stArrUndoBM;
						m_nBMCount = m_stArrBM.Length;
						m_bmEdit.Undo();

						MoveCtrl(m_stArrBM[m_nUndoIdx]);
						m_bIsMoveUndo = true;
						SelectBM(m_nUndoIdx);
						m_bIsMoveUndo = false;

						break;
					//
					// 追加Undo
					//
					case((int)BM_OPERATION.ADD):
						// The added bookmark's controls come off the thumbnail area, and its image
						// is disposed when it had a picture file on disk.
						DeleteCtrl(m_stArrBM[m_nUndoIdx]);

						pct = (PictureBox)m_stArrBM[m_nUndoIdx].m_pnlThumbnail.Controls[0];
						m_bmEdit.GetBMInfo(m_nUndoIdx, ref bImage, ref nOffset, ref strFilePath);
						if(true == bImage && File.Exists(strFilePath))
						{
							pct.Image.Dispose();
						}

						// The snapshot is the array as it was before the insert, so later indexes
						// fall back by one.
						m_stArrBM = m_stArrUndoBM;
						m_nBMCount = m_stArrBM.Length;
						m_bmEdit.Undo();
						SelectBM(m_nUndoSelectedBMIdx);

						m_nUndoSelectedBMIdx = -1;

						break;
					//
					// 削除Undo
					//
					case((int)BM_OPERATION.DEL):
						// The deleted entry in the snapshot is not marked DEL, so restoring the
						// array undeletes it and its controls are added again.
						if(true == m_bIsAddNoPicLead)
						{
							m_bIsAddNoPicLead = false;
							DeleteCtrl(m_stArrBM[m_nAddNoPicLeadIdx]);
						}

						m_stArrBM = m_stArrUndoBM;
						m_nBMCount = m_stArrBM.Length;
						m_nDelBMCount = m_nDelBMCount - 1;

						AddCtrl(m_stArrBM[m_nUndoIdx]);
						m_bmEdit.Undo();

						break;
					//
					// 音声削除Undo
					//
					case((int)BM_OPERATION.DELSND):
						// A sound cut changed the recording length and the offsets, so after the
						// model restores the cut the file is reopened, the counter reset, and
						// every position recomputed before the bookmark's controls come back.
						m_stArrBM = m_stArrUndoBM;
						m_nBMCount = m_stArrBM.Length;
						m_nDelBMCount = m_nDelBMCount - 1;
						m_bmEdit.Undo();

						//
						// 再度ストレージをオープンし直す
						//
						FileOpen();
						InitTimeCounter();
						UpdateBMLocation();
						AddCtrl(m_stArrBM[m_nUndoIdx]);

						break;
					//
					// 入れ替えUndo
					//
					case((int)BM_OPERATION.REP):
						// The thumbnail picture is restored by UndoReplaceBMInfo for the replaced
						// index.
						m_stArrBM = m_stArrUndoBM;
						m_nBMCount = m_stArrBM.Length;

						UndoReplaceBMInfo(m_nUndoIdx);
						m_bmEdit.Undo();

						SelectBM(m_nUndoIdx);
						break;
				}

				// The swapped-in array may order the panels differently, so every Tag is
				// rewritten.
				UpdateBMIndex();
				BackupBMInfo((int)BM_OPERATION.UNDO, -1);

				pnlBookMarkPaint.Refresh();

				if(m_nUndoOp != (int)BM_OPERATION.DELSND)
				{
					FileOpen();
				}

				m_nActionCount--;
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		private void pnlBookMarkPaint_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws each bookmark icon, the selected variant when m_nBMSelect is non-zero, centred
			// 4 pixels left of its stored x; entries marked DEL are skipped, and an entry whose
			// icon x is still 0 ends the loop so no later entry is drawn.
			if(m_stArrBM != null)
			{
				int i = 0;
				int cnt = m_stArrBM.Length;

				if(0<cnt)
				{
					do
					{
						if(m_stArrBM[i] != null && m_stArrBM[i].m_nEditOp != (int)BM_OPERATION.DEL)
						{
							if(0 == m_stArrBM[i].m_pBMLocation.X)
								break;

							if(0 == m_stArrBM[i].m_nBMSelect)
							{
								e.Graphics.DrawImage(BookMarkBMP_N, m_stArrBM[i].m_pBMLocation.X-4 ,m_stArrBM[i].m_pBMLocation.Y); 
							}
							else
							{
								e.Graphics.DrawImage(BookMarkBMP_S, m_stArrBM[i].m_pBMLocation.X-4 ,m_stArrBM[i].m_pBMLocation.Y);
							}
						}
						i++;
					}while(i<cnt);
				}
			}
		}

		//
		//
		// ブックマーク
		//
		//

		//
		// ブックマーク追加
		//
		private int AddBM(string strFilePath)
		{
			// Adds a bookmark at the trackbar's time with an optional picture; returns 0,
			// ERR_ADD_BM when no free offset exists within 500 ms rules, or -1 on failure. Any
			// failure after the backup clears the undo slot and disables Undo.
			try
			{
				stBookmarkImageInfo stBMImageInfo;
				int nRet;
				int nMSec, nBMIdx;
				bool bRet;
				bool bIsImage;
				int nOffset=0;

				nMSec = 0;
				bRet = false;
				nRet = 0;
				bIsImage = false;
				stBMImageInfo = null;
				nBMIdx = -1;

				// Kept so undoing the add can restore the old selection.
				m_nUndoSelectedBMIdx = m_nSelectedBMIdx;

				nOffset = ConvValueToMSec(m_trkThumbnail.Value);

				//
				// 追加ブックマークのオフセット値が登録済みブックマークのオフセット値の
				// 500ms以内の場合は値の補正を行う
				// (補正出来ない場合はエラー)
				//
				bRet = CorrectMSec(-1, nOffset, ref nMSec);
				// CorrectMSec moves the offset at least 500 ms away from every other live
				// bookmark, looking later first and then earlier; if neither works the add is
				// refused.
				if(false == bRet)
				{
					nRet = (int)MSG_RESULT.ERR_ADD_BM;
					return nRet;
				}

				//
				// 挿入インデックスを取得する
				//
				nBMIdx = GetBMIndex(nMSec);

				//
				// Undo用にブックマーク情報を退避
				//
				BackupBMInfo((int)BM_OPERATION.ADD, nBMIdx);

				//
				// ブックマークファイルパスが指定されていたら
				// イメージフラグを有効にしてブックマーク情報作成
				//
				if(false == strFilePath.Equals(string.Empty))
				{
					bIsImage = true;
				}
				else
				{
					bIsImage = false;
				}

				// An empty path means a bookmark without a picture.
				stBMImageInfo = CreateBMImageInfo(bIsImage, nMSec, strFilePath);
				if(null == stBMImageInfo)
				{
					BackupBMInfo((int)BM_OPERATION.UNDO, -1);
					nRet = -1;
					return nRet;
				}

				//
				// ブックマーク情報に追加する
				//
				nRet = AddBMInfo(nBMIdx, stBMImageInfo);
				// The record is inserted into the array before the model so both use the same
				// index from GetBMIndex.
				if(nRet != 0)
				{
					BackupBMInfo((int)BM_OPERATION.UNDO, -1);
					nRet = -1;
					return nRet;
				}

				//
				// Edit管理情報に追加する
				//
				bRet = m_bmEdit.AddBookmark(nBMIdx, bIsImage, nMSec, strFilePath);
				if(!bRet)
				{
					BackupBMInfo((int)BM_OPERATION.UNDO, -1);
					nRet = -1;
					return nRet;
				}

				// The new bookmark becomes the selection through its panel's Tag, which AddBMInfo
				// has already set.
				SelectBM(stBMImageInfo.m_pnlThumbnail);

				return 0;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				BackupBMInfo((int)BM_OPERATION.UNDO, -1);
				return -1;
			}
		}

		//
		// ブックマーク削除
		//
		private int DeleteBM()
		{
			// Deletes the selected bookmark by marking its record DEL, removing its controls and
			// telling the model; the record stays in the array so undo can restore it.
			// m_nSelectedBMIdx must be a valid index.
			int nDelIdx;
			int nRet;

			try
			{
				nRet = 0;

				nDelIdx = m_nSelectedBMIdx;

				m_bIsAddNoPicLead = false;

				//
				// Undo用にブックマークを保存する
				//
				BackupBMInfo((int)BM_OPERATION.DEL, nDelIdx);

				//
				// ブックマーク削除
				//
				DeleteCtrl(m_stArrBM[nDelIdx]);
				// DeleteCtrl has already cleared the selection, which is why the index was copied
				// first.
				nRet = DeleteBMInfo(nDelIdx);
				if(nRet != 0)
				{
					//
					// Undo情報を元の状態に復元
					//
					BackupBMInfo((int)BM_OPERATION.UNDO, -1);
					return nRet;
				}

				// The model removes the bookmark at the same index and then SetTitlePic is called
				// for that index.
				m_bmEdit.DeleteBookmark(nDelIdx);
				m_bmEdit.SetTitlePic(nDelIdx);
				m_nSelectedBMIdx = -1;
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
		// ブックマーク移動
		//
		private int MoveBM()
		{
			// Turns the dragged panel's left edge into an offset and moves that bookmark there;
			// returns -2 when the drop is within 500 ms of its stored offset, after snapping back,
			// and -1 on failure.
			int nMoveIdx, nMovedIdx, nRet, nCalcIdx, nCorrectMSec, nMSec;

			try
			{
				nRet = -1;
				nMoveIdx = 0;
				nMovedIdx = 0;
				nCalcIdx = 0;
				nMSec = 0;
				nCorrectMSec = 0;
				// The dragged panel's Tag gives the source index before any reordering.
				nMovedIdx = Convert.ToInt32(m_pnlMoveThumbnail.Tag);
				nCalcIdx = ConvThumbnailPosToValue(m_pnlMoveThumbnail.Left);
				nCorrectMSec = ConvValueToMSec(nCalcIdx);

				// Drops closer than 500 ms to the old offset in either direction are treated as no
				// move.
				if((Math.Abs(m_stArrBM[m_nSelectedBMIdx].m_nMSec - nCorrectMSec)) < 500)
				{
					BackBMStatus();
					nRet = -2;
					return nRet;
				}

				//
				// 移動ブックマークのオフセット値が登録済みブックマークのオフセット値の
				// 500ms以内の場合は値の補正を行う
				//
				CorrectMSec(nMovedIdx, nCorrectMSec, ref nMSec);

				//
				// ブックマークインデックス修正
				//
				nMoveIdx = GetBMIndex(nMSec);

				//
				// Undo情報を退避する
				//
				BackupBMInfo((int)BM_OPERATION.MOVE, nMovedIdx);

				//
				// ブックマーク情報修正
				//
				nRet = MoveBMInfo(nMovedIdx, nMoveIdx, nMSec);
				// Source index first, insertion index from GetBMIndex second; the model is then
				// given the same pair.
				if(nRet != 0)
				{
					BackupBMInfo((int)BM_OPERATION.UNDO, -1);
					return nRet;
				}
				m_bmEdit.MoveBookmark(nMovedIdx, nMoveIdx, nMSec);

				//
				// 位置修正
				//
				if(nCorrectMSec != nMSec)
				{
					// The record was removed before insertion, so a forward move lands one lower:
					// moving index 1 before index 4 leaves it at 3.
					if(nMovedIdx < nMoveIdx)
					{
						nMoveIdx = (nMoveIdx - 1);
					}

					MoveCtrl(m_stArrBM[nMoveIdx]);
					SelectBM(nMoveIdx);
				}

				ChangeEnabledBMButton();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				//
				// Undo情報を元の状態に復元
				//
				BackupBMInfo((int)BM_OPERATION.UNDO, -1);
				return -1;
			}

			return 0;
		}

		//
		// ブックマーク入れ替え
		//
		private int ReplaceBM(string strFilePath)
		{
			// Replaces the selected bookmark's picture with a file: backs up, swaps the image in
			// the thumbnail, then tells the model and reselects.
			int nReplaceIdx, nRet;

			try
			{
				nRet = -1;
				nReplaceIdx = 0;
				nReplaceIdx = m_nSelectedBMIdx;

				//
				// Undo情報を退避する
				//
				BackupBMInfo((int)BM_OPERATION.REP, nReplaceIdx);

				// A failure to load the image clears the undo slot and leaves the model untouched.
				nRet = ReplaceBMInfo(nReplaceIdx, strFilePath);
				if(nRet != 0)
				{
					BackupBMInfo((int)BM_OPERATION.UNDO, -1);
					return nRet;
				}

				m_bmEdit.ReplaceBookmark(nReplaceIdx, strFilePath);
				SelectBM(m_stArrBM[nReplaceIdx].m_pnlThumbnail);
				ChangeEnabledBMButton();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				//
				// Undo情報を元の状態に復元
				//
				BackupBMInfo((int)BM_OPERATION.UNDO, -1);
				return -1;
			}

			return 0;
		}

		//
		// 先頭にNoPictureLeadブックマークを追加する
		//
		private int AddNoPictureLeadBM()
		{
			// Inserts a no-picture bookmark at offset 0 into the array and model and flags it so
			// undo can remove it again.
			int nRet, nAddIdx;
			stBookmarkImageInfo stBMImageInfo;

			try
			{
				bool bRet = false;
				bool bIsImage = false;
				int nNoPicOffset=0;
				string strNoPicFilePath = string.Empty;

				bIsImage = false;
				nAddIdx = 0;
				nNoPicOffset = 0;
				strNoPicFilePath = string.Empty;
				stBMImageInfo = null;
				nRet = -1;

				// GetBMIndex(0) is the first index with a positive offset, so the lead goes after
				// any existing entries at 0.
				nAddIdx = GetBMIndex(0);
				m_nAddNoPicLeadIdx = nAddIdx;

				// A false flag and empty path build a record with no image.
				stBMImageInfo = CreateBMImageInfo(bIsImage, nNoPicOffset, strNoPicFilePath);

				nRet = AddBMInfo(nAddIdx, stBMImageInfo);
				if(nRet != 0)
				{
					return nRet;
				}

				// The model is told only after the array insert succeeded, keeping the two indexes
				// aligned.
				m_bmEdit.AddNoPicLeadBookmark(nAddIdx);
				m_bIsAddNoPicLead = true;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// ブックマーク情報を追加する
		//
		private int AddBMInfo(int nAddIdx, stBookmarkImageInfo stBMImageInfo)
		{
			// Grows m_stArrBM by one and inserts the record at nAddIdx, marking it ADD and keeping
			// the others in order: inserting X at 1 into A, B, C gives A, X, B, C. The count is
			// raised before the new array is allocated.
			int i, j;
			stBookmarkImageInfo[] stArr;

			try
			{
				//
				// 変数初期化
				//
				stArr = null;
				j = 0;

				//
				// 現在の情報を退避してメモリ再確保
				//
				stArr = m_stArrBM;
				m_nBMCount++;
				m_stArrBM = new stBookmarkImageInfo[m_nBMCount];

				//
				// ブックマーク情報追加
				//
				for(i = 0; i < m_nBMCount; i++)
				{
					if(i == nAddIdx)
					{
						stBMImageInfo.m_nEditOp = (int)BM_OPERATION.ADD;
						m_stArrBM[i] = stBMImageInfo;
					}
					else
					{
						m_stArrBM[i] = stArr[j];
						j++;
					}
				}

				// Every index from the insertion point on has shifted, so all Tags are rewritten.
				UpdateBMIndex();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// ブックマーク情報を削除する
		//
		private int DeleteBMInfo(int nDelIdx)
		{
			try
			{
				// Soft delete: the record stays in place with the same count, and DEL tells
				// drawing, neighbour searches and offset correction to skip it.
				m_stArrBM[nDelIdx].m_nEditOp = (int)BM_OPERATION.DEL;
				m_nDelBMCount++;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// ブックマーク情報を移動する
		//
		private int MoveBMInfo(int nMoveIdx, int nMovedIdx, int nOffset)
		{
			// Moves the record at the first index so it is inserted before the second index, which
			// comes from GetBMIndex, and gives it the new offset. A copy of the record is made
			// carrying only its edit kind, offset and panels; its icon location is recomputed
			// afterwards.
			try
			{
				int i, j;
				stBookmarkImageInfo stBMImageInfo;
				stBookmarkImageInfo[] stArr;

				//
				// 変数初期化
				//
				stBMImageInfo = null;
				stArr = null;
				j = 0;

				// When the target equals the source or the slot right after it, the order does not
				// change and only the offset and icon location are updated.
				if(nMoveIdx != nMovedIdx && nMoveIdx + 1 != nMovedIdx)
				{
					//
					// 引数で渡された対象を一時的に保存する
					//
					stBMImageInfo = new stBookmarkImageInfo();
					stBMImageInfo.m_nEditOp = m_stArrBM[nMoveIdx].m_nEditOp;
					stBMImageInfo.m_nMSec = nOffset;
					stBMImageInfo.m_pnlThumbnail = m_stArrBM[nMoveIdx].m_pnlThumbnail;
					stBMImageInfo.m_pnlThumbnailPos = m_stArrBM[nMoveIdx].m_pnlThumbnailPos;

					//
					// 移動対象を抜いた配列を作成する
					//
					stArr = new stBookmarkImageInfo[m_nBMCount-1];
					// stArr holds every record except the moving one, so it has m_nBMCount - 1
					// entries.
					for(i = 0; i < m_nBMCount; i++)
					{
						if(i != nMoveIdx)
						{
							stArr[j] = m_stArrBM[i];
							j++;
						}
					}

					//
					// 移動対象の移動先インデックスを修正
					//
					if(nMoveIdx < nMovedIdx)
					{
						// Removing the source shifts later slots down by one: with five entries,
						// moving 1 before 4 leaves the target at 3 and the result is 0, 2, 3,
						// moved, 4.
						nMovedIdx = (nMovedIdx - 1);
					}

					//
					// ブックマーク情報の位置を修正
					//
					j = 0;
					m_stArrBM = new stBookmarkImageInfo[m_nBMCount];
					for(i = 0; i < m_nBMCount; i++)
					{
						if(i == nMovedIdx)
						{
							m_stArrBM[i] = stBMImageInfo;
						}
						else
						{
							m_stArrBM[i] = stArr[j];
							j++;
						}
					}

					SetBMIconLocation(stBMImageInfo);
					UpdateBMIndex();
				}
				else
				{
					m_stArrBM[nMoveIdx].m_nMSec = nOffset;
					SetBMIconLocation(m_stArrBM[nMoveIdx]);
				}

				return 0;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}
		}

		//
		// ブックマーク情報を入れ替える
		//
		private int ReplaceBMInfo(int nReplaceIdx, string strFilePath)
		{
			try
			{
				FileStream fs = null;
				PictureBox pct = null;

				// The file must exist and be readable; any exception returns -1 with the thumbnail
				// unchanged.
				fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
				pct = (PictureBox)m_stArrBM[nReplaceIdx].m_pnlThumbnail.Controls[0];
				// The image is copied into a new Bitmap and the decoded image disposed, so the
				// thumbnail does not depend on the stream after it is closed.
				using(Image img = Image.FromStream(fs))
				{
					pct.Image = new Bitmap(img);
				}
				fs.Close();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// コントロール追加
		//
		private int AddCtrl(stBookmarkImageInfo stBMImageInfo)
		{
			// Puts a record's thumbnail and marker back into the thumbnail area, repositions them
			// from its offset and selects it; layout is suspended so the steps apply as one
			// change.
			try
			{
				m_pnlThumbnail.SuspendLayout();
				m_pnlBookmarkIcon.SuspendLayout();
				this.SuspendLayout();

				m_pnlThumbnail.Controls.Add(stBMImageInfo.m_pnlThumbnail);
				m_pnlThumbnail.Controls.Add(stBMImageInfo.m_pnlThumbnailPos);

				SetBMIconLocation(stBMImageInfo);
				SetThumbnailLocation(stBMImageInfo);

				SelectBM(stBMImageInfo.m_pnlThumbnail);

				m_pnlThumbnail.ResumeLayout(false);
				m_pnlBookmarkIcon.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// コントロール削除
		//
		private int DeleteCtrl(stBookmarkImageInfo stBMImageInfo)
		{
			// Removes a record's thumbnail and marker from the thumbnail area without disposing
			// them, so the record can be restored later, and clears the viewer and the selection.
			try
			{
				m_pnlThumbnail.SuspendLayout();
				m_pnlBookmarkIcon.SuspendLayout();
				this.SuspendLayout();

				m_pnlThumbnail.Controls.Remove(stBMImageInfo.m_pnlThumbnail);
				m_pnlThumbnail.Controls.Remove(stBMImageInfo.m_pnlThumbnailPos);

				// Whatever was shown in the viewer is dropped along with the selection.
				m_pctViewer.Image = null;
				m_nSelectedBMIdx = -1;

				m_pnlThumbnail.ResumeLayout(false);
				m_pnlBookmarkIcon.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// コントロール移動
		//
		private int MoveCtrl(stBookmarkImageInfo stBMImageInfo)
		{
			// Recomputes a record's icon and thumbnail positions from its stored offset.
			try
			{
				m_pnlThumbnail.SuspendLayout();
				m_pnlBookmarkIcon.SuspendLayout();
				this.SuspendLayout();

				SetBMIconLocation(stBMImageInfo);
				SetThumbnailLocation(stBMImageInfo);

				m_pnlThumbnail.ResumeLayout(false);
				m_pnlBookmarkIcon.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// コントロール入れ替え
		//
		private int ReplaceCtrl(stBookmarkImageInfo stBMImageInfo)
		{
			try
			{
				m_pnlThumbnail.SuspendLayout();
				m_pnlBookmarkIcon.SuspendLayout();
				this.SuspendLayout();

				m_pnlThumbnail.ResumeLayout(false);
				m_pnlBookmarkIcon.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		//
		// ストレージ情報
		//
		//

		//
		// ブックマークUndoクラス作成
		//
		private int BackupBMInfo(int nEditOp, int nUndoIdx)
		{
			// Keeps the single undo slot. NONE only records the kind; UNDO clears the snapshot and
			// disables Undo; every edit kind takes a snapshot and enables Undo. Callers must call
			// this before changing m_stArrBM so the snapshot holds the earlier state.
			try
			{
				int i;

				m_nUndoOp = nEditOp;

				switch(m_nUndoOp)
				{
					//
					// Undoを行わない
					//
					case((int)BM_OPERATION.NONE):
						break;
					//
					// Undo実行
					//
					case((int)BM_OPERATION.UNDO):
						// A null snapshot with the given index means nothing remains to undo.
						m_nUndoIdx = nUndoIdx;
						m_stArrUndoBM = null;
						m_btnUndo.Enabled = false;
						break;
					//
					// 移動、追加、削除、音声カットはそれぞれ
					// Undo前の情報をコピーする
					//
					case((int)BM_OPERATION.MOVE):
					case((int)BM_OPERATION.ADD):
					case((int)BM_OPERATION.DEL):
					case((int)BM_OPERATION.DELSND):
						// Each snapshot record is a new object with the edit kind, offset and icon
						// location, but it points at the same panels as the live record, so later
						// changes to those controls are not undone by the swap.
						m_nUndoIdx = nUndoIdx;

						m_stArrUndoBM = new stBookmarkImageInfo[m_nBMCount];
						for(i = 0; i < m_nBMCount; i++)
						{
							m_stArrUndoBM[i] = new stBookmarkImageInfo();
							m_stArrUndoBM[i].m_nEditOp = m_stArrBM[i].m_nEditOp;
							m_stArrUndoBM[i].m_nMSec = m_stArrBM[i].m_nMSec;
							// Every snapshot record is marked selected, which
							// pnlBookMarkPaint_Paint draws with the selected icon.
							m_stArrUndoBM[i].m_nBMSelect = 1;
							m_stArrUndoBM[i].m_pBMLocation = m_stArrBM[i].m_pBMLocation;
							m_stArrUndoBM[i].m_pnlThumbnail = m_stArrBM[i].m_pnlThumbnail;
							m_stArrUndoBM[i].m_pnlThumbnailPos = m_stArrBM[i].m_pnlThumbnailPos;
						}
						m_btnUndo.Enabled = true;

						break;
					//
					// 入れ替え
					//
					case((int)BM_OPERATION.REP):
						// A replace is snapshotted the same way as the other edits.
						m_nUndoIdx = nUndoIdx;
						m_stArrUndoBM = new stBookmarkImageInfo[m_nBMCount];
						for(i = 0; i < m_nBMCount; i++)
						{
							m_stArrUndoBM[i] = new stBookmarkImageInfo();
							m_stArrUndoBM[i].m_nEditOp = m_stArrBM[i].m_nEditOp;
							m_stArrUndoBM[i].m_nMSec = m_stArrBM[i].m_nMSec;
							m_stArrUndoBM[i].m_nBMSelect = 1;
							m_stArrUndoBM[i].m_pBMLocation = m_stArrBM[i].m_pBMLocation;
							m_stArrUndoBM[i].m_pnlThumbnail = m_stArrBM[i].m_pnlThumbnail;
							m_stArrUndoBM[i].m_pnlThumbnailPos = m_stArrBM[i].m_pnlThumbnailPos;
						}
						m_btnUndo.Enabled = true;
						break;
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Cuts the audio between the given bookmark's offset and the next live bookmark's offset,
		/// or the recording end, then shifts offsets to match and stores them in the model. Returns
		/// the model's non-zero result when the cut fails.
		/// </summary>
		private int DeleteSound(int nDelIdx)
		{
			try
			{
				//
				// Undoフラグを「DELSND」にする
				//
				m_nUndoOp = (int)BM_OPERATION.DELSND;
				
				//
				// 範囲終端の計算は利便性向上のために可能であればやる
				//
				int nStartMSec = 0;
				// With no live bookmark after it, the cut runs to the end of the recording.
				int nEndMSec = m_nRecTime;

				nStartMSec = m_stArrBM[nDelIdx].m_nMSec;

				for(int i=(nDelIdx+1); i<m_nBMCount; i++)
				{
					if(m_stArrBM[i].m_nEditOp != (int)BM_OPERATION.DEL)
					{
						nEndMSec = m_stArrBM[i].m_nMSec;
						break;
					}
				}

				//
				// 破壊的に削除指定したサウンドをカットする
				//
				int nRet = m_bmEdit.DeleteSound(nStartMSec, nEndMSec);
				// The model cuts the range from the sound itself.
				if( 0 != nRet )
				{
					return nRet;
				}

				//
				// MSec/Count情報を取得して更新する
				//
				int nNewRecTime = 0;
				// The length before the cut is kept, because FileOpen is followed by reading
				// m_nRecTime again as the length after it.
				nNewRecTime = m_nRecTime;

				//
				// 再度ストレージをオープンし直す
				//
				FileOpen();

				//
				// 削除後のMSec/Count情報を取得する
				//
				int nNewElapseTime = m_nRecTime;

				// Entries from nDelIdx on that are not marked DEL get new offsets and are written
				// back to the model one by one.
				for(int i = 0; i < m_nBMCount; i++ )
				{
					if(i >= nDelIdx && m_stArrBM[i].m_nEditOp != (int)BM_OPERATION.DEL)
					{
						if(i == (nDelIdx+1))
						{
							// The bookmark that ended the range moves back by the cut length:
							// cutting 10000 to 25000 puts it at 10000.
							m_stArrBM[i].m_nMSec = nStartMSec - nEndMSec + m_stArrBM[i].m_nMSec;
						}
						else
						{
							// Other entries shift by the change in recording length: 60000 ms
							// becoming 45000 moves 40000 to 25000.
							m_stArrBM[i].m_nMSec = nNewElapseTime - nNewRecTime + m_stArrBM[i].m_nMSec;
						}

						m_bmEdit.UpdateBookmark(i, m_stArrBM[i].m_nMSec);
					}
				}

				int nSetPos = 0;
				nSetPos = ConvValueToMSec(m_trkThumbnail.Value);
				UpdateTimeCounter(nSetPos);

				UpdateBMLocation();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		//
		// プレーヤー
		//
		//

		//
		// PlayHandler
		//
		private void m_btnPlay_Click(object sender, System.EventArgs e)
		{
			// Starts playback from the time under the thumbnail trackbar, clamped to the recording
			// by SetPlayPosition.
			try
			{
				int nSetPos = 0;
				int nRet = -1;

				//
				// 初期位置の再計算
				//
				nSetPos = ConvValueToMSec(m_trkThumbnail.Value);
				SetPlayPosition(nSetPos);

				nRet = Play();
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// StopHandler
		//
		private void m_btnStop_Click(object sender, System.EventArgs e)
		{
			// Stops playback; the result is not checked.
			try
			{
				int nRet = -1;

				nRet = Stop();
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// 録音時間を更新する
		//
		private int UpdateRecTime()
		{
			// Reads the recording length from the model; only the total time is kept, and without
			// a model it becomes 0.
			int nRecTime = 0;
			int nFrame, nElapseTime, nSkipFrame;
			int nRecType;

			try
			{
				nFrame = 0;
				nElapseTime = 0;
				nSkipFrame = 0;

				nRecType = 0;

				if(m_bmEdit != null)
				{
					m_bmEdit.GetRecTime(ref nRecTime, ref nElapseTime, ref nFrame,
										ref nSkipFrame, ref nRecType);
				}

				m_nRecTime = nRecTime;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		// 再生位置を変更する
		//
		private int SetPlayPosition(int nPos)
		{
			// Clamps the play position into 0..m_nRecTime: -5 becomes 0 and m_nRecTime + 100
			// becomes m_nRecTime.
			try
			{
				//
				// 再生可能範囲を超えていたら範囲内の先頭位置を再生位置にする
				//
				if(nPos < 0)
				{
					nPos = 0;
				}
				//
				// 再生可能範囲を超えていたら範囲内の終端位置を再生位置にする
				//
				else if(nPos > m_nRecTime)
				{
					nPos = m_nRecTime;
				}
				m_nPlayPos = nPos;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		//
		// ファイルを選択して画像を取得
		//
		private int SelectFilePath(ref string strFilePath)
		{
			// Asks for a JPEG file; returns 0 with the path on success, NORMAL_ADD_BM with an
			// empty path on cancel, ERR_ADD_BM_PICTURE when CheckPictureFile rejects it, and -1 on
			// an exception.
			int nRet;
			
			try
			{
				OpenFileDialog ofd;
				string strSelectFile;
				bool bRet;

				strFilePath = string.Empty;
				ofd = new OpenFileDialog();
				ofd.Filter = "JPEG (*.jpg)|*.JPG";
				if(ofd.ShowDialog() != DialogResult.OK)
				{
					//
					// Cancel時
					//
					nRet = (int)MSG_RESULT.NORMAL_ADD_BM;
					return nRet;
				}

				strSelectFile = ofd.FileName;
				// The path is handed back before the check, so a rejected file's path is still
				// returned with the error code.
				strFilePath = strSelectFile;

				bRet = CheckPictureFile(strSelectFile);
				if(!bRet)
				{
					nRet = (int)MSG_RESULT.ERR_ADD_BM_PICTURE;
					return nRet;
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}

			return 0;
		}

		//
		//
		// msec-Value変換
		//
		//

		//
		// msec⇒Value
		//
		private int ConvMSecToValue(int nMSec)
		{
			// Converts an offset to a trackbar value proportionally, then nudges it by one so that
			// converting back lands in the same whole second. With 60000 ms over Maximum 326, 1000
			// ms gives 5, which converts back to 920 ms (second 0), so it becomes 6.
			int nVal = 0;

			try
			{
				int nCurSec, nSec, nCurMSec;
				double dMaxVal = 0d;

				nSec = 0;
				dMaxVal = m_trkThumbnail.Maximum;
				nVal = (int)((double)nMSec/(double)m_nRecTime * dMaxVal);

				// The round trip goes through ConvValueToMSec, which truncates, so the check
				// matches what the time counter shows.
				nCurMSec = ConvValueToMSec(nVal);

				nCurSec = nCurMSec / 1000;
				nSec = nMSec / 1000;
				if(nCurSec < nSec)
				{
					nVal += 1;
				}
				else if(nCurSec > nSec)
				{
					nVal -= 1;
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nVal;
		}

		//
		// value⇒msec
		//
		private int ConvValueToMSec(int nVal)
		{
			// Scales a trackbar value to milliseconds and truncates: value 163 of Maximum 326 with
			// a 60000 ms recording gives 30000.
			int nMSec = 0;

			try
			{
				double dMaxVal;

				dMaxVal = 0d;
				dMaxVal = (double)(m_trkThumbnail.Maximum);

				nMSec = (int)(m_nRecTime * (nVal / dMaxVal));
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nMSec;
		}

		//
		// トーンアームの値⇒ブックマークアイコンの位置
		//
		private int ConvValueToBMIconPos(int nValue)
		{
			// Maps a thumbnail trackbar value to an x on the icon trackbar, which is not zoomed:
			// the value is divided by the zoom with integer division, then multiplied by 1/326 to
			// get a fraction of the unscaled range.
			double dRate;
			int nWidth;
			int nPos = 0;

			try
			{
				nWidth = 0;
				dRate = 0d;

				// The integer division drops remainders first: value 7 at scale 2 becomes 3.
				dRate = nValue / m_nScale * 0.003067484662576687;

				nWidth = m_trkBookmarkIcon.Width - 19;
				// The fraction spans the icon trackbar width minus 19, plus a 9 pixel margin: at
				// value 163, scale 1 and width 345, x is 163 + 9 = 172.
				nPos = (int)(nWidth * dRate) + 9;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nPos;
		}

		//
		// トーンアームの値⇒サムネイルの位置
		//
		private int ConvValueToThumbnailPos(int nVal)
		{
			// Turns a trackbar value into a client x in the scrolled thumbnail area: value plus
			// scroll offset plus 9. At scroll -200, value 300 gives 109.
			int nScrollPos = 0;
			int nThumbnailPos = 0;

			try
			{
				nScrollPos = 0;
				nThumbnailPos = 0;

				Point p = this.m_pnlThumbnail.AutoScrollPosition;
				nScrollPos = p.X;

				nThumbnailPos = nVal + nScrollPos + 9;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nThumbnailPos;
		}

		//
		// サムネイルの位置⇒トーンアームの値
		//
		private int ConvThumbnailPosToValue(int nThumbnailPos)
		{
			// Inverse of ConvValueToThumbnailPos: client x 109 at scroll -200 gives value 300.
			int nScrollPos = 0;
			int nVal = 0;

			try
			{
				nScrollPos = 0;
				nVal = 0;

				Point p = this.m_pnlThumbnail.AutoScrollPosition;
				nScrollPos = p.X;

				nVal = nThumbnailPos - nScrollPos - 9;
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nVal;
		}

		//
		// msec⇒ブックマークアイコンの位置
		//
		private int ConvMSecToBMIconPos(int nMSec)
		{
			// Offset to icon x via the trackbar value.
			int nVal;
			int nPos = 0;

			try
			{
				nVal = 0;

				nVal = ConvMSecToValue(nMSec);
				nPos = ConvValueToBMIconPos(nVal);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nPos;
		}

		//
		// msec⇒サムネイルの位置
		//
		private int ConvMSecToThumbnailPos(int nMSec)
		{
			// Offset to thumbnail client x via the trackbar value.
			int nVal;
			int nPos = 0;

			try
			{
				nVal = 0;

				nVal = ConvMSecToValue(nMSec);
				nPos = ConvValueToThumbnailPos(nVal);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nPos;
		}

		//
		// サムネイルの位置⇒msec
		//
		private int ConvThumbnailPosToMSec(int nThumbnailPos)
		{
			// Thumbnail client x to offset via the trackbar value.
			int nVal;
			int nPos = 0;

			try
			{
				nVal = 0;

				nVal = ConvThumbnailPosToValue(nThumbnailPos);
				nPos = ConvValueToMSec(nVal);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return nPos;
		}

		//
		//
		// ブックマーク補正
		//
		//

		//
		// ブックマークオフセット値補正
		//
		private bool CorrectMSec(int nIdx, int nMSec, ref int nCorrectMSec)
		{
			// Finds an offset at least 500 ms from every other live bookmark, skipping array index
			// nIdx, by trying later positions first and earlier ones only if that fails. With
			// m_nRecTime 60000 and a bookmark at 59800, a request for 59600 fails upward and
			// becomes 59300 downward.
			bool bRet;

			if(CorrectMSecPlus(nIdx, nMSec, ref nCorrectMSec))
			{
				return true;
			}
			
			bRet = CorrectMSecMinus(nIdx, nMSec, ref nCorrectMSec);
			return bRet;
		}

		//
		// ブックマークオフセット値補正(加算)
		//
		private bool CorrectMSecPlus(int nIdx, int nMSec, ref int nCorrectMSec)
		{
			// Offsets inside the last 500 ms snap to the end; each conflict with a live bookmark
			// within 500 ms retries from that bookmark plus 500. With bookmarks at 4000 and 4500,
			// 4200 becomes 4500, then 5000. Fails once the retry passes the recording end.
			nCorrectMSec = nMSec;

			int i;

			if((m_nRecTime-500) < nMSec && m_nRecTime > nMSec)
			{
				nCorrectMSec = m_nRecTime;
			}

			for(i = 0; i < m_nBMCount; i++)
			{
				if(i!=nIdx && m_stArrBM[i].m_nEditOp != (int)BM_OPERATION.DEL)
				{
					// The bounds are strict, so a bookmark exactly 500 ms away is not a conflict.
					if(m_stArrBM[i].m_nMSec > (nCorrectMSec-500) && m_stArrBM[i].m_nMSec < (nCorrectMSec+500))
					{
						int nPlusMSec;
						nPlusMSec = m_stArrBM[i].m_nMSec + 500;
						nMSec = nPlusMSec;
						if(nMSec <= m_nRecTime)
						{
							return CorrectMSecPlus(nIdx, nMSec, ref nCorrectMSec);
						}
						else
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		//
		// ブックマークオフセット値補正(減算)
		//
		private bool CorrectMSecMinus(int nIdx, int nMSec, ref int nCorrectMSec)
		{
			// Offsets inside the last 500 ms snap down to the end minus 500; each conflict retries
			// from that bookmark minus 500, and the search fails once it goes below 0.
			nCorrectMSec = nMSec;
	
			int i;

			if((m_nRecTime-500) < nMSec && m_nRecTime > nMSec)
			{
				nCorrectMSec = (m_nRecTime-500);
			}

			for(i = 0; i < m_nBMCount; i++)
			{
				if(i!=nIdx && m_stArrBM[i].m_nEditOp != (int)BM_OPERATION.DEL)
				{
					if(m_stArrBM[i].m_nMSec > (nCorrectMSec-500) && m_stArrBM[i].m_nMSec < (nCorrectMSec+500))
					{
						int nMinusMSec;
						nMinusMSec = m_stArrBM[i].m_nMSec - 500;
						nMSec = nMinusMSec;
						if(nMSec >= 0)
						{
							return CorrectMSecMinus(nIdx, nMSec, ref nCorrectMSec);
						}
						else
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		//
		//
		// その他
		//
		//

		//
		// 埋め込みリソースから文字列を取得する
		//
		private string GetStringResource(string strResName)
		{
			string strRet = string.Empty;

			try
			{
				// ResourceManager.GetString returns null for an unknown name; the empty string
				// remains only when the lookup throws.
				strRet =m_rmStr.GetString(strResName);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return strRet;
		}

		//
		// 埋め込みリソースから画像を取得する
		//
		private Image GetImageResource(string strResName)
		{
			Image imgRet = null;

			try
			{
				// A missing name or a resource that is not an Image leaves the result null.
				imgRet = (Image)m_rmImg.GetObject(strResName);
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}

			return imgRet;
		}

		/// <summary>
		/// The button image indexes act as states: 0 normal, 1 pointer over it, 2 pressed, 3 and 4
		/// the focused forms of 0 and 1, 5 disabled.
		/// </summary>
		private void m_btnPlay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.m_btnPlay.ImageIndex = 2;
		}

		private void m_btnPlay_MouseEnter(object sender, System.EventArgs e)
		{
			// Entering with the pointer keeps focus: 0 goes to 1 and 3 goes to 4.
			if(this.m_btnPlay.ImageIndex == 0)
			{
				this.m_btnPlay.ImageIndex = 1;
			}
			else if(this.m_btnPlay.ImageIndex == 3)
			{
				this.m_btnPlay.ImageIndex = 4;
			}
		}

		private void m_btnPlay_MouseLeave(object sender, System.EventArgs e)
		{
			// Leaving drops the pointer state; a press still held becomes the focused pointer
			// image 4.
			if(this.m_btnPlay.ImageIndex == 1)
			{
				this.m_btnPlay.ImageIndex = 0;
			}
			else if(this.m_btnPlay.ImageIndex == 2)
			{
				this.m_btnPlay.ImageIndex = 4;
			}
			else if(this.m_btnPlay.ImageIndex == 4)
			{
				this.m_btnPlay.ImageIndex = 3;
			}
		}

		private void m_btnStop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.m_btnStop.ImageIndex = 2;
		}

		private void m_btnStop_MouseEnter(object sender, System.EventArgs e)
		{
			if(this.m_btnStop.ImageIndex == 0)
			{
				this.m_btnStop.ImageIndex = 1;
			}
			else if(this.m_btnStop.ImageIndex == 3)
			{
				this.m_btnStop.ImageIndex = 4;
			}
		}

		private void m_btnStop_MouseLeave(object sender, System.EventArgs e)
		{
			if(this.m_btnStop.ImageIndex == 1)
			{
				this.m_btnStop.ImageIndex = 0;
			}
			else if(this.m_btnStop.ImageIndex == 2)
			{
				this.m_btnStop.ImageIndex = 4;
			}
			else if(this.m_btnStop.ImageIndex == 4)
			{
				this.m_btnStop.ImageIndex = 3;
			}
		}

		private void m_btnEnlarge_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.m_btnEnlarge.ImageIndex = 2;
		}

		private void m_btnEnlarge_MouseEnter(object sender, System.EventArgs e)
		{
			if(this.m_btnEnlarge.ImageIndex == 0)
			{
				this.m_btnEnlarge.ImageIndex = 1;
			}
			else if(this.m_btnEnlarge.ImageIndex == 3)
			{
				this.m_btnEnlarge.ImageIndex = 4;
			}
		}

		private void m_btnEnlarge_MouseLeave(object sender, System.EventArgs e)
		{
			if(this.m_btnEnlarge.ImageIndex == 1)
			{
				this.m_btnEnlarge.ImageIndex = 0;
			}
			else if(this.m_btnEnlarge.ImageIndex == 2)
			{
				this.m_btnEnlarge.ImageIndex = 4;
			}
			else if(this.m_btnEnlarge.ImageIndex == 4)
			{
				this.m_btnEnlarge.ImageIndex = 3;
			}
		}

		private void m_btnReduce_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.m_btnReduce.ImageIndex = 2;
		}

		private void m_btnReduce_MouseEnter(object sender, System.EventArgs e)
		{
			if(this.m_btnReduce.ImageIndex == 0)
			{
				this.m_btnReduce.ImageIndex = 1;
			}
			else if(this.m_btnReduce.ImageIndex == 3)
			{
				this.m_btnReduce.ImageIndex = 4;
			}
		}

		private void m_btnReduce_MouseLeave(object sender, System.EventArgs e)
		{
			if(this.m_btnReduce.ImageIndex == 1)
			{
				this.m_btnReduce.ImageIndex = 0;
			}
			else if(this.m_btnReduce.ImageIndex == 2)
			{
				this.m_btnReduce.ImageIndex = 4;
			}
			else if(this.m_btnReduce.ImageIndex == 4)
			{
				this.m_btnReduce.ImageIndex = 3;
			}
		}

		private void m_btnPlay_Enter(object sender, System.EventArgs e)
		{
			// Gaining focus turns 0 into 3 and 1 into 4.
			switch(this.m_btnPlay.ImageIndex)
			{
				case 0:
					this.m_btnPlay.ImageIndex = 3;
					break;
				case 1:
					this.m_btnPlay.ImageIndex = 4;
					break;
			}
		}

		private void m_btnPlay_Leave(object sender, System.EventArgs e)
		{
			// Losing focus turns 3 back into 0 and 4 back into 1.
			switch(this.m_btnPlay.ImageIndex)
			{
				case 3:
					this.m_btnPlay.ImageIndex = 0;
					break;
				case 4:
					this.m_btnPlay.ImageIndex = 1;
					break;
			}
		}

		private void m_btnPlay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Releasing a press shows 4; a release while already on 4 shows 3.
			switch(this.m_btnPlay.ImageIndex)
			{
				case 2:
					this.m_btnPlay.ImageIndex = 4;
					break;
				case 4:
					this.m_btnPlay.ImageIndex = 3;
					break;
			}
		}

		private void m_btnStop_Enter(object sender, System.EventArgs e)
		{
			switch(this.m_btnStop.ImageIndex)
			{
				case 0:
					this.m_btnStop.ImageIndex = 3;
					break;
				case 1:
					this.m_btnStop.ImageIndex = 4;
					break;
			}
		}

		private void m_btnStop_Leave(object sender, System.EventArgs e)
		{
			switch(this.m_btnStop.ImageIndex)
			{
				case 3:
					this.m_btnStop.ImageIndex = 0;
					break;
				case 4:
					this.m_btnStop.ImageIndex = 1;
					break;
			}
		}

		private void m_btnStop_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(this.m_btnStop.ImageIndex)
			{
				case 2:
					this.m_btnStop.ImageIndex = 4;
					break;
				case 4:
					this.m_btnStop.ImageIndex = 3;
					break;
			}
		}

		private void m_btnEnlarge_Enter(object sender, System.EventArgs e)
		{
			switch(this.m_btnEnlarge.ImageIndex)
			{
				case 0:
					this.m_btnEnlarge.ImageIndex = 3;
					break;
				case 1:
					this.m_btnEnlarge.ImageIndex = 4;
					break;
			}
		}

		private void m_btnEnlarge_Leave(object sender, System.EventArgs e)
		{
			switch(this.m_btnEnlarge.ImageIndex)
			{
				case 3:
					this.m_btnEnlarge.ImageIndex = 0;
					break;
				case 4:
					this.m_btnEnlarge.ImageIndex = 1;
					break;
			}
		}

		private void m_btnEnlarge_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(this.m_btnEnlarge.ImageIndex)
			{
				case 2:
					this.m_btnEnlarge.ImageIndex = 4;
					break;
				case 4:
					this.m_btnEnlarge.ImageIndex = 3;
					break;
			}
		}

		private void m_btnReduce_Enter(object sender, System.EventArgs e)
		{
			switch(this.m_btnReduce.ImageIndex)
			{
				case 0:
					this.m_btnReduce.ImageIndex = 3;
					break;
				case 1:
					this.m_btnReduce.ImageIndex = 4;
					break;
			}
		}

		private void m_btnReduce_Leave(object sender, System.EventArgs e)
		{
			switch(this.m_btnReduce.ImageIndex)
			{
				case 3:
					this.m_btnReduce.ImageIndex = 0;
					break;
				case 4:
					this.m_btnReduce.ImageIndex = 1;
					break;
			}
		}

		private void m_btnReduce_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(this.m_btnReduce.ImageIndex)
			{
				case 2:
					this.m_btnReduce.ImageIndex = 4;
					break;
				case 4:
					this.m_btnReduce.ImageIndex = 3;
					break;
			}
		}

		private void m_btnPlay_EnabledChanged(object sender, System.EventArgs e)
		{
			// Index 5 marks the disabled state; becoming enabled resets to the plain image,
			// discarding any focus or pointer state.
			if(this.m_btnPlay.Enabled)
			{
				this.m_btnPlay.ImageIndex = 0;
			}
			else
			{
				this.m_btnPlay.ImageIndex = 5;
			}
		}

		private void m_btnStop_EnabledChanged(object sender, System.EventArgs e)
		{
			if(this.m_btnStop.Enabled)
			{
				this.m_btnStop.ImageIndex = 0;
			}
			else
			{
				this.m_btnStop.ImageIndex = 5;
			}
		}

		private void m_btnEnlarge_EnabledChanged(object sender, System.EventArgs e)
		{
			if(this.m_btnEnlarge.Enabled)
			{
				this.m_btnEnlarge.ImageIndex = 0;
			}
			else
			{
				this.m_btnEnlarge.ImageIndex = 5;
			}
		}

		private void m_btnReduce_EnabledChanged(object sender, System.EventArgs e)
		{
			if(this.m_btnReduce.Enabled)
			{
				this.m_btnReduce.ImageIndex = 0;
			}
			else
			{
				this.m_btnReduce.ImageIndex = 5;
			}
		}


		//
		// サムネイル枠及び、ブックマークアイコンを生成する
		//
		public bool CreateObjectForThread()
		{
			// Allocates, for every bookmark the model reports, an empty record with two new
			// panels, a picture box and three labels, so that CreateBMImageInfoEx can later fill
			// them by index. Returns false when the model reports no bookmarks; nothing is added
			// to any parent here.
			this.m_bmEdit.GetBookmarkCount( ref this.m_nBMCount );
			
			if( 0 >= m_nBMCount )
			{
				//ブックマーク数がゼロなら失敗
				return false;
			}
			
			//
			// ブックマーク情報格納用メモリ確保
			//
			m_stArrBM = new stBookmarkImageInfo[m_nBMCount];
			
			if(null == m_stArrBM)
			{
				return false;
			}
			// サムネイルの表示エリアを作成
			for( int i=0; i<m_nBMCount; ++i )
			{
				// The records start with default offsets and no location; they are usable only
				// after CreateBMImageInfoEx has run for that index.
				m_stArrBM[i] = new stBookmarkImageInfo();
				
				if( null == m_stArrBM[i] )
				{
					return false;
				}
			
				m_stArrBM[i].m_pnlThumbnail = new Panel();
				m_stArrBM[i].m_pnlThumbnailPos = new Panel();
				
				if( null == m_stArrBM[i].m_pnlThumbnail )
				{
					return false;
				}

				if( null == m_stArrBM[i].m_pnlThumbnailPos )
				{
					return false;
				}
			}

			//
			// 動的ピクチャーボックス・クラスをゼロ初期化
			//
			m_ArrPct = new PictureBox[m_nBMCount];
			
			if(null == m_ArrPct)
			{
				return false;
			}
			
			// One picture box per bookmark, indexed like m_stArrBM.
			for( int i=0; i<m_nBMCount; ++i )
			{
				m_ArrPct[i] = new PictureBox();
				
				if( null == m_ArrPct[i] )
				{
					return false;
				}
			}

			//
			// const型ラベル座標クラスをゼロ初期化
			// 
			m_stBMlblPos = new stBMLabelPos[m_nBMCount];
			
			if(null == m_stBMlblPos)
			{
				return false;
			}

			// One label triple per bookmark, indexed like m_stArrBM, for CreateThumbnailOptionEx.
			for( int i=0; i<m_nBMCount; ++i )
			{
				m_stBMlblPos[i] = new stBMLabelPos();
				
				if( null == m_stBMlblPos[i] )
				{
					return false;
				}

				m_stBMlblPos[i].lbl1 = new Label();
				m_stBMlblPos[i].lbl2 = new Label();
				m_stBMlblPos[i].lbl3 = new Label();
			
				if( null == m_stBMlblPos[i].lbl1 )
				{
					return false;
				}

				if( null == m_stBMlblPos[i].lbl2 )
				{
					return false;
				}

				if( null == m_stBMlblPos[i].lbl3 )
				{
					return false;
				}

			}
			
			return true;
		}

		//
		// ブックマーク情報作成
		//
		public unsafe bool CreateBMImageInfoEx( bool bExist, int nOffset, string strFilePath, int* nIndex )
		{
			// Fills the preallocated record at *nIndex: offset and icon location first, then the
			// thumbnail, the marker, and finally their position. Returns false at the first step
			// that fails; CreateObjectForThread must have run so the record and its panels exist.
			bool bRet = false;

			try
			{
				Panel pnlThumnail = null;

				// *nIndex must lie within m_stArrBM; a pointer past it throws and returns false.
				m_stArrBM[*nIndex].m_nEditOp = (int)BM_OPERATION.NONE;
				m_stArrBM[*nIndex].m_nMSec = nOffset;
				SetBMIconLocation( m_stArrBM[*nIndex] );

				// A bookmark without a picture passes an empty path on to CreateThumbnailEx.
				if( false == bExist )
				{
					strFilePath = string.Empty;
				}
			
				//
				// サムネイル作成
				//
				bRet = CreateThumbnailEx( strFilePath, nIndex );
			
				if( false == bRet )
				{
					return bRet;
				}

				//
				// サムネイル位置作成
				//
				bRet = CreateThumbnailOptionEx( nIndex );
			
				if( false == bRet )
				{
					return bRet;
				}

				// Positions need both panels, so this follows the marker setup.
				SetThumbnailLocation( m_stArrBM[*nIndex] );
				bRet = true;
			
			}
			catch(Exception e)
			{
				Debug.WriteLine( e.ToString() );
				bRet = false;
			}

			return bRet;
		}
		
		//
		// サムネイル表示オプション作製
		//
		public unsafe bool CreateThumbnailOptionEx( int* nIndex )
		{
			// Lays out the preallocated marker panel for *nIndex with its preallocated labels, in
			// the same 2 by 20 dashed tick shape as CreateThumbnailOption; unlike that method, it
			// does not add the panel to the thumbnail area.
			Panel pnl = m_stArrBM[*nIndex].m_pnlThumbnailPos;
			
			Label lbl1;Label lbl2;Label lbl3;
			bool bRet = false;

			try
			{
				// The stored lbl1 goes on top at y 0 and the stored lbl3 at the bottom at y 14.
				lbl3 = m_stBMlblPos[*nIndex].lbl1;
				lbl2 = m_stBMlblPos[*nIndex].lbl2;
				lbl1 = m_stBMlblPos[*nIndex].lbl3;
				
				//
				// パネル内に配置
				//
				pnl.Size = new Size( 2, 20 );
				lbl3.BorderStyle = BorderStyle.FixedSingle;
				lbl3.Size = new Size( 1, 5 );
				lbl3.Location = new Point( 0, 0 );
				pnl.Controls.Add( lbl3 );
			
				lbl2.BorderStyle = BorderStyle.FixedSingle;
				lbl2.Size = new Size( 1, 5 );
				lbl2.Location = new Point( 0, 7 );
				pnl.Controls.Add( lbl2 );
			
				lbl1.BorderStyle = BorderStyle.FixedSingle;
				lbl1.Size = new Size( 1, 5 );
				lbl1.Location = new Point( 0, 14 );
				pnl.Controls.Add( lbl1 );
			
				// A disabled panel takes no mouse input, so clicks fall through to the controls
				// beneath.
				pnl.Enabled = false; 
				bRet = true;
			}
			catch(Exception e)
			{
				Debug.WriteLine( e.ToString() );
			}

			return bRet;
		}

		public void BMWndProcPicReadStart( ref Message m )
		{
			// Turns off the add, delete, cut, replace, undo, OK and zoom buttons; Play, Stop and
			// Cancel are left as they are.
			m_btnAddBkm.Enabled = false;
			m_btnDelBkm.Enabled = false;
			m_btnDelBkmAndSnd.Enabled = false;
			m_btnReplaceBkm.Enabled = false;
			m_btnUndo.Enabled = false;
			m_btnOK.Enabled = false;

			m_btnEnlarge.Enabled = false;
			m_btnReduce.Enabled = false;
		}

	}

}
