namespace IcdAp
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;

	using IadMan;
	using IafMan;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Window Message

		private const int WM_HELP					= 0x0053;
		private const int WM_TIMER					= 0x0113;
		private const int WM_HSCROLL				= 0x0114;
		private const int WM_VSCROLL				= 0x0115;
		private const int WM_DEVICECHANGE			= 0x0219;
		private const int WM_HOTKEY					= 0x0312;
		private const int MM_MIXM_CONTROL_CHANGE	= 0x03D1;

		// プレーヤーからの通知 (Module1.NotifyPlayerEndOfFile は 37379 を投げる)
		internal const int WM_GRAPHNOTIFY			= 0x9202;
		/// <summary>
		/// These values must match what the player posts; 0x9203 is 37379 in decimal.
		/// </summary>
		internal const int WM_REQ_PLAYER			= 0x9203;

		// 本体のメッセージ (0xB202 は ReSelectTreeNode、0xB203 は Form6_KeyDown が投げる)
		private const int WM_PICWND_KEYDOWN			= 0xB203;
		internal const int WM_SET_HELP_ID			= 0xB210;	// lParam：ヘルプ ID
		// LabelEdit の編集終了 (名前の変更)
		internal const int WM_CHG_DEV_FOLDER_TITLE	= 0xB211;
		internal const int WM_CHG_DEV_USER_NAME		= 0xB212;
		internal const int WM_CHG_DEV_TITLE_NAME	= 0xB213;
		internal const int WM_CHG_PC_FILE_NAME		= 0xB214;
		internal const int WM_CHG_PC_USER_NAME		= 0xB215;
		internal const int WM_CHG_PC_TITLE_NAME		= 0xB216;

		//--------------------------
		// ウィンドウメッセージの振り分け
		//--------------------------
		protected override void WndProc(ref Message m)
		{
			// 編集中に別の編集欄を開くと前の欄の終了が届く：新しい欄はまだリストの上にあるので片付けない
			if (WM_CHG_DEV_FOLDER_TITLE <= m.Msg && m.Msg <= WM_CHG_PC_TITLE_NAME && null != m_LabelEdit.Parent)
			{
				// This return also skips base.WndProc. The test relies on the six rename codes
				// 0xB211 to 0xB216 staying contiguous, and m_LabelEdit must be non-null whenever
				// one of them arrives.
				return;
			}
			switch (m.Msg)
			{
				case IcdApDeviceManager.WM_IADMAN_FIND_DEVICE:
					WndProcIadmanFindDvice(ref m);
					break;
				case IcdApDeviceManager.WM_IADMAN_LOST_DEVICE:
					WndProcIadmanLostDvice(ref m);
					break;
				case IcdApDeviceManager.WM_IADMAN_DEVICE_OTHER:
					WndProcIadmanDeviceOther(ref m);
					break;
				case IcdApDeviceManager.WM_IADMAN_DIRWATCH:
					WndProcIadmanDirwatch(ref m);
					break;
				case IcdApFileManager.WM_IAFMAN_FILE_SEARCH_START:
					WndProcIafmanFileSearchStart(ref m);
					break;
				case IcdApFileManager.WM_IAFMAN_FILE_WATCHER_CHANGED:
					WndProcIafmanFileWatcherChanged(ref m);
					break;
				case IcdApFileManager.WM_IAFMAN_FILE_WATCHER_CREATED:
					WndProcIafmanFileWatcherCreated(ref m);
					break;
				case IcdApFileManager.WM_IAFMAN_FILE_WATCHER_DELETED:
					WndProcIafmanFileWatcherDeleted(ref m);
					break;
				case IcdApFileManager.WM_IAFMAN_FILE_WATCHER_RENAMED:
					WndProcIafmanFileWatcherRenamed(ref m);
					break;
				case WM_DEVICECHANGE:
					WndProcDevicechange(ref m);
					break;
				case WM_TIMER:
					WndProcTimer(ref m);
					break;
				case WM_GRAPHNOTIFY:
					WndProcGraphnotify(ref m);
					break;
				case WM_REQ_PLAYER:
					WndProcReqPlayer(ref m);
					break;
				case WM_HOTKEY:
					WndProcHotkey(ref m);
					break;
				case WM_HSCROLL:
				case WM_VSCROLL:
					WndProcScroll(ref m);
					break;
				case MM_MIXM_CONTROL_CHANGE:
					WndProcMixerCtrlChanged(ref m);
					break;
				case WM_CHG_DEV_FOLDER_TITLE:
					WndProcChgDevFolderTitle(ref m);
					break;
				case WM_CHG_DEV_USER_NAME:
					WndProcChgDevUserName(ref m);
					break;
				case WM_CHG_DEV_TITLE_NAME:
					WndProcChgDevTitleName(ref m);
					break;
				case WM_CHG_PC_FILE_NAME:
					WndProcChgPcFileName(ref m);
					break;
				case WM_CHG_PC_USER_NAME:
					WndProcChgPcUserName(ref m);
					break;
				case WM_CHG_PC_TITLE_NAME:
					WndProcChgPcTitleName(ref m);
					break;
				case WM_SET_HELP_ID:
					WndProcSetHelpId(ref m);
					break;
				case WM_HELP:
					WndProcHelp();
					// WM_HELP returns without calling base.WndProc, so the form's own help
					// handling does not also run.
					return;
				case WM_PICWND_KEYDOWN:
					MaximizedPictureWindow();
					break;
			}

			// All other messages, handled above or not, still go to the base procedure.
			base.WndProc(ref m);
		}

		//--------------------------
		// 名前の変更の終了：変わっていれば録音機へ書き、編集欄を片付ける
		//--------------------------
		private unsafe void EditChgDevFolderTitle(ref Message m)
		{
			// An unchanged name writes nothing to the device, but the edit box is still disposed.
			if (m_LabelEdit.Text != m_LabelEdit.BeforeText)
			{
				// The title goes to the native side as an ANSI copy that is freed right after the
				// call, so the callee must not keep the pointer.
				IntPtr pTitle = Marshal.StringToHGlobalAnsi(m_LabelEdit.Text);
				m_pIadManager.UpdateFolderTitle((short)m_LabelEdit.FolderIndex, (sbyte*)pTitle);
				Marshal.FreeHGlobal(pTitle);
				RefreshDeviceView();
			}
			m_LabelEdit.Dispose();
			// Cleared so the next rename creates a new edit box.
			m_LabelEdit = null;
		}

		private void EditChgDevTitleName(ref Message m)
		{
			ChangeDeviceMessageInfo(".title");
			m_LabelEdit.Dispose();
			m_LabelEdit = null;
		}

		// 用件のユーザー名 (".user") / タイトル (".title")
		private void ChangeDeviceMessageInfo(string strItem)
		{
			// SetMessageInfo is called only when the text changed, and the view is refreshed only
			// when it returns 0. MessageIndex indexes listView1.Items.
			if (m_LabelEdit.Text != m_LabelEdit.BeforeText &&
				m_pIadManager.SetMessageInfo((short)m_LabelEdit.FolderIndex,
				(short)((ListItemDevice)listView1.Items[m_LabelEdit.MessageIndex].Tag).m_nMessageNo, strItem, m_LabelEdit.Text) == 0)
			{
				RefreshDeviceView();
			}
		}

		#endregion

		#region Form Event

		//--------------------------
		// 起動後最初のアクティブ化
		//--------------------------
		private void MainForm_Activated(object sender, System.EventArgs e)
		{
			// Activated fires on every activation; this block runs on the first one only.
			if (m_bOneTimeActivateTaskCompleted)
			{
				return;
			}
			m_bOneTimeActivateTaskCompleted = true;

			// デバイス初期化のポーリングを確認
			CheckFirstDeviceCombo();

			// 録音機の内容変化の通知を受け付ける
			m_bDirWatchFlag = true;

			// 設定でオンならホットキーを登録
			ResumeHotKey();
		}

		//--------------------------
		// 終了時：配置と設定の保存、監視・ホットキー・プレーヤーの終了
		//--------------------------
		private unsafe void MainForm_Closed(object sender, System.EventArgs e)
		{
			try
			{
				// 最大化・最小化中は元の位置を保存する
				Rectangle rect = (this.WindowState == FormWindowState.Normal) ? this.DesktopBounds : this.RestoreBounds;
				// Stored as left, top, right, bottom: an 800x600 window at (100, 50) saves {100,
				// 50, 900, 650}.
				icdRegData.SetMainRectangle(new Int32[] { rect.Left, rect.Top, rect.Right, rect.Bottom });
				icdRegData.SetWindowState((int)this.WindowState);
				icdRegData.SetDevicePosition(device_height);
				icdRegData.SetPcPosition(pc_height);
				icdRegData.SetCenterPosition(center_height);
				icdRegData.SetViewSelection(ViewSelection);
				icdRegData.SetToolBarState(ToolBarState);
				icdRegData.SetFolderName(m_strCurrentLocatePath);

				// カラム幅 (initDeviceView / initPCView と同じ順)
				ColumnHeader[] columns = { columnHeader8, columnHeader9, columnHeader10, columnHeader11, columnHeader12,
					columnHeader13, columnHeader14, columnHeader15, columnHeader16, columnHeader1, columnHeader2,
					columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7 };
				// ListColumnWidth must hold at least these 16 entries. Each header's position in
				// this list is its slot in the saved widths.
				for (int i = 0; i < columns.Length; i++)
				{
					ListColumnWidth[i] = columns[i].Width;
				}
				icdRegData.SetListColumnsWidth(ListColumnWidth);

				// カラムの並び (initView が LVM_SETCOLUMNORDERARRAY で戻す)
				icdRegData.SetPCFileColumnOrder(GetColumnOrder(listView2));
				icdRegData.SetDeviceFolderColumnOrder(GetColumnOrder(listView3));

				// Written last. Any exception above skips the whole save, and it is caught so
				// shutdown still stops the watch, hotkeys and player below.
				icdRegData.SetRegistry();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}

			// ディレクトリ監視終了
			m_pIafManager.StopDirWatch();

			// ホットキー解除
			CancelHotKey();

			// 分離したピクチャーウィンドウを閉じる
			if (F6 != null)
			{
				F6.Close();
			}

			if (m_pVoicePlayer != null)
			{
				Module1.ClosePlayer(m_pVoicePlayer);
			}
		}

		//--------------------------
		// 表示順に並べたカラム番号
		//--------------------------
		private Int32[] GetColumnOrder(ListView listView)
		{
			Int32[] order = new Int32[listView.Columns.Count];

			foreach (ColumnHeader column in listView.Columns)
			{
				// This maps display position to column index, the form LVM_SETCOLUMNORDERARRAY
				// takes. For example, columns 0, 1, 2 shown at positions 2, 0, 1 give {1, 2, 0}.
				order[column.DisplayIndex] = column.Index;
			}
			return order;
		}

		#endregion

		#region Init Function

		//--------------------------
		// 起動中の画面
		//--------------------------
		private int ShowSplash(Form dlgForm)
		{
			splash_picture = new PictureBox();
			splash_picture.Dock = DockStyle.Fill;
			splash_picture.SizeMode = PictureBoxSizeMode.CenterImage;
			if (this.Icon != null)
			{
				splash_picture.Image = this.Icon.ToBitmap();
			}

			dlgForm.Text = this.Text;
			dlgForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			dlgForm.ClientSize = new Size(240, 80);
			dlgForm.Controls.Add(splash_picture);

			return ShowLoadingDialog(dlgForm);
		}

		//--------------------------
		// 自前で描く画面のちらつき防止
		//--------------------------
		private int SetControlStyle()
		{
			this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			this.UpdateStyles();
			return 0;
		}

		//--------------------------
		// プレーヤーの生成
		//--------------------------
		private unsafe int initPrayer()
		{
			// 開いたファイルの情報 (プレーヤーが書く)
			m_pVoiceFileInfo = (VoiceFileInfo*)Marshal.AllocHGlobal(sizeof(VoiceFileInfo)).ToPointer();
			*m_pVoiceFileInfo = new VoiceFileInfo();

			// プレーヤーは通知を本体のウィンドウに送る
			m_pVoicePlayer = Module1.CreatePlayer((HWND__*)this.Handle.ToPointer(), m_pVoiceFileInfo);
			// The AllocHGlobal block is not zeroed, hence the default struct written into it. It
			// is never moved by the collector, so its address stays valid for the player. A null
			// player only turns off playback; startup goes on.
			m_bCanUsePlayer = (m_pVoicePlayer != null);

			if (m_bCanUsePlayer)
			{
				// 早送り・早戻しの秒数
				Module1.SetPlayerEasySearch(m_pVoicePlayer, icdRegData.GetSrhSkip(), icdRegData.GetSrhBack());

				// 速度は段階 -10..40 (0 が等速)、音量はミキサーの 0..100
				trkBarDpc.m_nOffsetValue = 10;
				// Slider positions 0..50 map to speed steps by subtracting the offset of 10:
				// position 10 is normal speed, and position 30 is step 20.
				trkBarDpc.m_nMax = 50;
				trkBarDpc.SetValue(trkBarDpc.m_nOffsetValue);
				trkBarDpc.ValueChanged += new EventHandler(PlaySpeedTrackBar_ValueChanged);
				trkBarVolme.m_nMax = 100;
				trkBarVolme.ValueChanged += new EventHandler(VolumeTrackBar_ValueChanged);

				SetVolumeSliderValue(Module1.GetPlayerVolume(m_pVoicePlayer));
			}

			// Runs whether or not the player was created, so buttons follow m_bCanUsePlayer.
			UpdateBtnEnable();

			return 0;
		}

		//--------------------------
		// PC側の操作に用いる変数
		//--------------------------
		private void InitPCViewValiable()
		{
			m_lstUtil = new CListUtil();

			// PCフォルダの監視 (通知は本体のウィンドウへ)
			m_pIafManager = new IcdApFileManager(this.Handle);

			m_nPCFileSortColumnNo = 0;
			m_nPCFileSortOrder = 0;

			m_nClipFunction = 0;
			m_bClipBoadDataFromPCList = 0;
			m_bPCListContextOpen = 0;
			m_bReadyCMenuPCFile = false;

			m_strCurrentSearchPath = String.Empty;
			m_strCurrentLocatePath = String.Empty;
		}

		//--------------------------
		// デバイス側の操作に用いる変数
		//--------------------------
		private void InitDeviceViewValiable()
		{
			m_nDeviceFolderSortColumnNo = -1;
			m_nDeviceFolderSortOrder = 1;
			m_nDeviceFileSortColumnNo = -1;
			m_nDeviceFileSortOrder = 1;

			m_nSelectFolderNo = MyConst.IDC_ERR;
			m_nSelectMessageNo = MyConst.IDC_ERR;

			m_bReadyCMenuDeviceFolder = false;
			m_bReadyCMenuDeviceFile = false;

			listView3.SmallImageList = imageListFolderIcon;

			// 残量表示
			m_DeviceRemainInfo = new DeviceRemainInfo();
		}

		//--------------------------
		// スライダーの目盛り：10 等分、両端と中央は大きい目印
		//--------------------------
		private void initMemoryMark()
		{
			const int nDivide = 10;
			stSliderBar sliderBar = m_SliderCommon.m_stSliderBar;
			int nSize = m_SliderCommon.GetSliderSize(sliderBar);

			m_pMemoryMark = new Point[nDivide + 1];
			sliderBar.Memory.nMarkFlag = new int[nDivide + 1];

			for (int i = 0; i <= nDivide; i++)
			{
				Bitmap bmMark;

				// With 10 divisions, marks 0, 5 and 10 (i % 5 == 0) are large and the rest small.
				// Each mark is centered where the knob center sits at i/10 of the slider: with a
				// size of 300, mark 3 lies 90 pixels past the RepA width plus half the knob width.
				if (i % (nDivide / 2) == 0)
				{
					sliderBar.Memory.nMarkFlag[i] = (int)SLIDER_MEMORY_MARK.MEMORY_MARK_L;
					bmMark = sliderBar.Memory.bmMemory_L;
				}
				else
				{
					sliderBar.Memory.nMarkFlag[i] = (int)SLIDER_MEMORY_MARK.MEMORY_MARK_S;
					bmMark = sliderBar.Memory.bmMemory_S;
				}

				// つまみの中心が来る位置
				m_pMemoryMark[i] = new Point(sliderBar.RepA.nWidth + sliderBar.SeekNob.nWidth / 2 + nSize * i / nDivide - bmMark.Width / 2,
					pnlSliderBar.Height - bmMark.Height);
			}

			sliderBar.Memory.pMark = m_pMemoryMark;
			pnlSliderBar.Refresh();
		}

		//--------------------------
		// デバイス初期化のポーリングスレッド
		//--------------------------
		private unsafe bool InitThreadRun()
		{
			// This makes an unnamed manual-reset event that starts unsignaled; once set, it stays
			// set for every waiter. If it fails, no polling thread starts and false is returned.
			m_hEventDevInit = Module1.CreateEventA(null, 1, 0, null);
			if (m_hEventDevInit == null)
			{
				return false;
			}

			m_pWkThread = new Thread(new ThreadStart(DeviceInitPolling));
			// A background thread never keeps the process alive at exit.
			m_pWkThread.IsBackground = true;
			m_pWkThread.Start();

			return true;
		}

		private unsafe void DeviceInitPolling()
		{
			// デバイスの状態を取り直す (見つかったデバイスは WM_IADMAN_FIND_DEVICE で届く)
			m_pIadManager.GetState();

			// Signaled once GetState returns, whatever it found.
			Module1.SetEvent(m_hEventDevInit);
		}

		//--------------------------
		// ホットキーの登録 (MainOptionForm.SetHotKey と同じ並び、値は設定から)
		//--------------------------
		private unsafe void SetHotKey()
		{
			try {
				ICDHK_HOTKEY_ID[]	nIdList = {ICDHK_HOTKEY_ID.ICDHK_ID_PLAY, ICDHK_HOTKEY_ID.ICDHK_ID_STOP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_BACK, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_BACK};
				// The id, modifier and key arrays are parallel: entry i of each describes the same
				// hotkey, six in all.
				int [] nMods = new int[6] {icdRegData.GetPlayMod(), icdRegData.GetStopMod(), icdRegData.GetSrhSkipMod(),
					icdRegData.GetSrhBackMod(), icdRegData.GetMsgSkipMod(), icdRegData.GetMsgBackMod()};
				int [] nCods = new int[6] {icdRegData.GetPlayKey(), icdRegData.GetStopKey(), icdRegData.GetSrhSkipKey(),
					icdRegData.GetSrhBackKey(), icdRegData.GetMsgSkipKey(), icdRegData.GetMsgBackKey()};

				IcdApHotKey icdHk = new IcdApHotKey((HWND__*)this.Handle.ToPointer());

				icdHk.UpdateHotKey(nIdList, nMods, nCods);
			}
			catch(Exception ex) {
				Debug.WriteLine(ex.ToString());
			}
		}

		//--------------------------
		// ホットキーの解除
		//--------------------------
		private unsafe void CancelHotKey()
		{
			try {
				ICDHK_HOTKEY_ID[]	nIdList = {ICDHK_HOTKEY_ID.ICDHK_ID_PLAY, ICDHK_HOTKEY_ID.ICDHK_ID_STOP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_BACK, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_BACK};

				IcdApHotKey icdHk = new IcdApHotKey((HWND__*)this.Handle.ToPointer());

				// Cancels the same six ids that SetHotKey registers.
				icdHk.CancelHotKey(nIdList);
			}
			catch(Exception ex) {
				Debug.WriteLine(ex.ToString());
			}
		}

		//--------------------------
		// 音声認識に渡す言語
		//--------------------------
		private int GetCurrentCulture()
		{
			// The UI culture, not the formatting culture, supplies the LCID.
			return CultureInfo.CurrentUICulture.LCID;
		}

		#endregion
	}

	#endregion
}
