/*
 * Handles the form's custom window messages, restores the saved window layout, builds the PC and
 * device panes, and decides which PC, file and edit menu items are enabled. Most stored settings
 * come from icdRegData: window rectangle, view selection, column widths and order, folder name and
 * toolbar state. initView loads ViewSelection and ListColumnWidth before it calls initPCView and
 * initDeviceView, because both index those arrays. The menu methods only switch items on or off
 * under some conditions, so the final state of an item also depends on its value before the call.
 * Later checks in each method override earlier ones, so the order of the blocks decides the
 * result.
 */
namespace IcdAp
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Security;
	using System.Text;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	
	using IcdAp;
	
	#region Public Class MainForm
	
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Private Function
		
		//--------------------------
		// デバイス内容更新時のレジスタ監視
		//--------------------------
		private int WndProcIadmanDirwatch(ref Message m)
		{
			// Every call increments m_nDirWatchCnt, but the device is refreshed only when the
			// count is already above zero and m_bDirWatchFlag is set. After the count is reset to
			// 0, the first notification is counted but skipped. WParam carries the plugin id
			// passed to UpdateDeviceInfo.
			IntPtr pluginId;
			
			pluginId = IntPtr.Zero;
			
			Debug.WriteLine("イベントハンドラ：WM_IADMAN_DIRWATCH");
			
			if (m_nDirWatchCnt > 0 && m_bDirWatchFlag)
			{
				pluginId = m.WParam;
				UpdateDeviceInfo(pluginId);
			}
			
			// The count rises even when no update was done, so the second and later notifications
			// can trigger updates.
			m_nDirWatchCnt ++;
			return 0;
		}
		
		//--------------------------
		// スクロール時に実行
		//--------------------------
		private int WndProcScroll(ref Message m)
		{
			// Scrolling closes any open in-place label editor; a null m_LabelEdit means none is
			// open.
			if(m_LabelEdit != null){
				m_LabelEdit.Close();
			}
			
			return 0;
		}
		
		//--------------------------
		// デバイスフォルダ名変更
		//--------------------------
		private int WndProcChgDevFolderTitle(ref Message m)
		{
			// The rename handlers all pass the message by reference to the matching Edit method
			// and always return 0.
			EditChgDevFolderTitle(ref m);
			return 0;
		}
		
		//--------------------------
		// デバイスメッセージ名変更
		//--------------------------
		private int WndProcChgDevUserName(ref Message m)
		{
			EditChgDevUserName(ref m);
			return 0;
		}
		
		//--------------------------
		// デバイスファイル名変更
		//--------------------------
		private int WndProcChgDevTitleName(ref Message m)
		{
			EditChgDevTitleName(ref m);
			return 0;
		}
		
		//--------------------------
		// PCファイル名変更
		//--------------------------
		private int WndProcChgPcFileName(ref Message m)
		{
			EditChgPCFileName(ref m);
			return 0;
		}
		
		//--------------------------
		// PCメッセージ名変更
		//--------------------------
		private int WndProcChgPcUserName(ref Message m)
		{
			EditChgPCUserName(ref m);
			return 0;
		}
		
		//--------------------------
		// PCファイル名
		//--------------------------
		private int WndProcChgPcTitleName(ref Message m)
		{
			EditChgPCTitleName(ref m);
			return 0;
		}
		
		//--------------------------
		// ヘルプ
		//--------------------------
		private int WndProcHelp()
		{
			// Opens help for the current context id, then sets it back to 1. An id stored by
			// WndProcSetHelpId therefore applies to one help request only.
			CHtmlHelper.Open(m_dwHelpID);
			
			m_dwHelpID = (UInt32) 1;
			
			return 0;
		}
		
		//--------------------------
		// ヘルプのID設定
		//--------------------------
		private int WndProcSetHelpId(ref Message m)
		{
			IntPtr dwHelpId = m.LParam;
			
			// LParam is narrowed to a 32-bit int and cast to UInt32 in an unchecked context, so a
			// negative int becomes a large unsigned id.
			m_dwHelpID = (UInt32) dwHelpId.ToInt32();
			
			return 0;
		}
		
		//--------------------------
		// ボリュームフェイダボタン変更
		//--------------------------
		private unsafe int WndProcMixerCtrlChanged(ref Message m)
		{
			bool buttonflag;
			
			buttonflag = false;
			
			// Without a voice player, nothing is read and -1 is returned.
			if(m_pVoicePlayer == null)
			{
				return -1;
			}
			
			unsafe
			{
				buttonflag = Module1.GetPlayerMute(m_pVoicePlayer);
			}
			
			// Image indices 0–4 and 5–9 form two button image sets, and the mute state picks which
			// set is shown. Muted maps 5→0, 6→1, 8→0 and 9→4, and leaves 7 unchanged. Example:
			// index 6 while muted becomes 1.
			if (buttonflag == true)
			{
				switch (button5.ImageIndex)
				{
					case 5:
						button5.ImageIndex = 0;
						break;
					case 6:
						button5.ImageIndex = 1;
						break;
					case 7:
						break;
					case 8:
						button5.ImageIndex = 0;
						break;
					case 9:
						button5.ImageIndex = 4;
						break;
					default:
						break;
				}
			}
			else
			{
				// Not muted maps 0→5, 1→6, 3→5 and 4→9, and leaves 2 unchanged. Any index outside
				// 0–9 stays as it is in both branches.
				switch (button5.ImageIndex)
				{
					case 0:
						button5.ImageIndex = 5;
						break;
					case 1:
						button5.ImageIndex = 6;
						break;
					case 2:
						break;
					case 3:
						button5.ImageIndex = 5;
						break;
					case 4:
						button5.ImageIndex = 9;
						break;
					default:
						break;
				}
			}
			unsafe
			{
				// The volume slider is resynchronized from the player after every mixer change,
				// whatever the mute state.
				SetVolumeSliderValue(Module1.GetPlayerVolume(m_pVoicePlayer));
			}
			
			return 0;
		}
		
		/// <summary>
		/// Restores the form from the stored rectangle, whose four elements are read as left, top,
		/// right, bottom. Example: {100, 50, 900, 650} puts the form at (100, 50) with a size of
		/// 800×600. It then chooses the picture window mode and restores the center split position.
		/// </summary>
		private int SetMainFormPlacement()
		{
			unsafe
			{
				//ポインタ渡し
				HWND__ * hwd =(HWND__*) this.Handle.ToPointer();
				
				m_Rectangle = icdRegData.GetMainRectangle();
				Point p = new Point(m_Rectangle[0],m_Rectangle[1]);
				this.DesktopLocation=p;
			}
			
			this.Width  = m_Rectangle[2] - m_Rectangle[0];
			this.Height = m_Rectangle[3] - m_Rectangle[1];
			
			// F6 is cleared before one of the picture window routines runs. The separation setting
			// wins over the show/hide state when both are 1.
			F6 = null;
			
			if(icdRegData.GetDockingPictureSeparation() == 1)
			{
				/* ピクチャーウィンドウ分離 */
				SeparatePictureWindow();
			}
			else if(icdRegData.GetDockingPictureState() == 1)
			{
				/* ピクチャーウィンドウ表示 */
				ShowPictureWindow();
			}
			else
			{
				/* ピクチャーウィンドウ非表示 */
				HidePictureWindow();
			}
			
			CenterPos = icdRegData.GetCenterPosition();
			center_height = CenterPos;
			
			return 0;
		}
		
		/// <summary>
		/// Resets the view state flags, loads the view selection and column widths, and recolors
		/// the sort mark images. It then builds the PC side and then the device side, stopping with
		/// the first nonzero result. Finally it applies the stored column order to both list views.
		/// The column widths must be loaded here first, because initPCView reads widths 9–15 and
		/// initDeviceView reads widths 0–8.
		/// </summary>
		private int initView()
		{
			m_bNoReDraw = false;
			bNode = false;
			bThumbnailView = false;
			m_SearchFlg = 1;
			m_fileNames = new System.Collections.Specialized.StringCollection();
			m_bOutDeleteFlag = false;
			m_InsertMode = false;
			m_DivideFlg = false;
			m_DivideCnt = 0;
			m_LabelEdit = null;
			m_nLastUpdateCnt = 0;
			
			m_nViewSelectSide = VIEW_SELECT_SIDE.NOTHING;
			ViewSelection = icdRegData.GetViewSelection();
			ListColumnWidth = icdRegData.GetListColumnsWidth();
			
			// The remap table turns pure black pixels into the system gray text color. Each sort
			// mark image is cloned and redrawn onto itself with this table, and the recolored
			// clone replaces the entry in the image list.
			ColorMap[] colorMap = new ColorMap[1];
			colorMap[0] = new ColorMap();
			colorMap[0].OldColor = Color.Black;
			colorMap[0].NewColor = SystemColors.GrayText;
			
			ImageAttributes imgAttr = new ImageAttributes();
			imgAttr.SetRemapTable(colorMap);
			
			for (int index=0; index < SortMarkList.Images.Count; index++)
			{
				Bitmap bmp = (Bitmap)SortMarkList.Images[index].Clone();
				
				Graphics g = Graphics.FromImage(bmp);
				
				Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
				g.DrawImage(bmp,rect,0,0,bmp.Width,bmp.Height,GraphicsUnit.Pixel,imgAttr);
				
				SortMarkList.Images[index] = bmp;
				
				g.Dispose();
			}
			
			imgAttr.Dispose();
			
			try
			{
				colorMap = null;
			}
			catch(Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e.ToString());
			}
			
			int ret = 0;
			//-------------------
			// PCメディアの初期化
			//-------------------
			ret = initPCView();
			
			if (ret != 0)
			{
				return ret;
			}
			
			//-------------------
			// デバイスメディアの初期化
			//-------------------
			ret = initDeviceView();
			
			if (ret != 0)
			{
				return ret;
			}
			
			//-------------------
			// PCメディアの表示フォーマット
			//-------------------
			unsafe
			{
				//ptr
				HWND__ * hwd =(HWND__*) listView2.Handle.ToPointer();
			
				// The column count is read from the list view's header control: LVM_GETHEADER
				// returns the header handle, and HDM_GETITEMCOUNT is sent to it. The stored order
				// array must hold at least this many entries.
				int columncount = Module1.SendMessageA(Module1.SendMessageA(hwd,Module1.LVM_GETHEADER,0,null),Module1.HDM_GETITEMCOUNT,0,null);
				// LVM_SETCOLUMNORDERARRAY needs an unmanaged int array. The stored order is copied
				// into a temporary native buffer, which is freed once the synchronous SendMessage
				// call returns.
				int * indexarray =(int*) Module1.AllocMemory((uint)(columncount*sizeof(int)));
				
				int[] orderarray = icdRegData.GetPCFileColumnOrder();
				
				for(int index=0;index<columncount;index++)
				{
					indexarray[index] = orderarray[index];
				}
				
				Module1.SendMessageA(hwd,Module1.LVM_SETCOLUMNORDERARRAY,(uint)columncount,indexarray);
				
				Module1.FreeMemory(indexarray);
			}
			
			//-------------------
			// デバイスフォルダのの表示フォーマット
			//-------------------
			unsafe
			{
				//ptr
				HWND__ * hwd =(HWND__*) listView3.Handle.ToPointer();
			
				// Does the same as the PC list, but for the device folder list, using the device
				// folder column order.
				int columncount = Module1.SendMessageA(Module1.SendMessageA(hwd,Module1.LVM_GETHEADER,0,null),Module1.HDM_GETITEMCOUNT,0,null);
				int * indexarray =(int*) Module1.AllocMemory((uint)(columncount*sizeof(int)));
				
				int[] orderarray = icdRegData.GetDeviceFolderColumnOrder();
				
				for(int index=0;index<columncount;index++)
				{
					indexarray[index] = orderarray[index];
				}
				
				Module1.SendMessageA(hwd,Module1.LVM_SETCOLUMNORDERARRAY,(uint)columncount,indexarray);
				
				Module1.FreeMemory(indexarray);
			}
			
			return 0;
		}
		
		/// <summary>
		/// The existing bookmark icons are deleted before new ones are made, so repeated
		/// initialization does not stack duplicate icons.
		/// </summary>
		private int initBookmark()
		{
			//-------------------
			// アイコン情報の削除
			//-------------------
			DeleteBookmarkIcon();
			
			//-------------------
			// アイコン情報の生成
			//-------------------
			MakeBookmarkIcon();

			
			return 0;
		}
		
		/// <summary>
		/// Starts with undo disabled and an empty undo list.
		/// </summary>
		private int initUndo()
		{
			//-------------------
			// やりなおしボタンを無効に
			//-------------------
			m_tbtnMainUndo.Enabled = false;
			
			//-------------------
			// やりなおし情報の確保
			//-------------------
			m_arrUndoInfo = new ArrayList();
			
			m_arrUndoInfo.Clear();
			
			return 0;
		}
		
		/// <summary>
		/// The voice recognition registry paths are written before CheckDragon runs. A negative
		/// CheckDragon result means the software is absent. The method returns 0 whether or not it
		/// is found.
		/// </summary>
		private int initRecogSoftware()
		{
			//-------------------
			// 音声認識環境の確認
			//-------------------
			// レジストリにパスを設定しておく(ドラゴンなど)
			icdRegData.SetRegistryForVoiceRecogSoftware();
			
			int ret;
			string szDirPath = null;

			ret = new IcdApVoiceRecog().CheckDragon(ref szDirPath);
			
			this.m_bExistDragon = ret < 0 ? false : true;
			
			return 0;
		}
		
		/// <summary>
		/// Adds one combo entry per plugin, in plugin list order, so a combo index matches the
		/// index in m_PluginManagerList. It also clears the combine index to -1 and rebuilds the
		/// device icon list.
		/// </summary>
		private int initDriveSelectCombo()
		{
			comboBox1.Items.Clear();
			string strComboList;
			int nPluginNum;
			
			nPluginNum = m_pIadManager.m_PluginManagerList.Count;
			
			m_nCombineIndex = -1;
			
			for(int pluginIndex = 0 ; pluginIndex < nPluginNum ; pluginIndex ++)
			{
				strComboList = ((PluginManageInfo)m_pIadManager.m_PluginManagerList[pluginIndex]).GetDevDispName();
			
				comboBox1.Items.Add(strComboList);
				
				Debug.WriteLine(strComboList);
			}
			
			m_arrDeviceIcon = new ArrayList();
			SetDeviceIcon();
			return 0;
		}
		
		private int initMenuButton()
		{
			//-------------------
			// 右メニューの表示
			//-------------------
			CreateMenuBar();
			
			//-------------------
			// ツールバーの表示
			//-------------------
			ToolBarState = icdRegData.GetToolBarState();
			// The toolbar is arranged before the state is applied. State 0 hides the toolbar, 1
			// shows it with imageList4 and 2 shows it with imageList2. Any other value leaves the
			// visibility and images unchanged.
			ArrangeMainToolBar();
			
			switch(ToolBarState)
			{
				case 0:		// ツールバー非表示
					m_toolBarMain.Visible = false;
					break;
				case 1:		// ツールバー：標準ボタンイメージ
					m_toolBarMain.Visible = true;
					m_toolBarMain.ImageList = imageList4;
					break;
				case 2:		// ツールバー：ユーザーボタンイメージ
					m_toolBarMain.Visible = true;
					m_toolBarMain.ImageList = imageList2;
					break;
			}
			
			//-------------------
			// ボタンバーなどコマンドのイネーブルオブジェクトを更新
			//-------------------
			Command_renewal();
			
			// After Command_renewal, toolbar button 2 is enabled only when the selected folder
			// node has a parent. A selected node must exist here; initPCView sets it to the top
			// node.
			if(treeView2.SelectedNode.Parent != null)
			{
				toolBar1.Buttons[2].Enabled = true;
			}
			else
			{
				toolBar1.Buttons[2].Enabled = false;
			}
			
			// 戻る進むの更新
			EnabledButtons();
			
			return 0;
		}
		
		/// <summary>
		/// Creates the device folder view on listView3 and the device file view on listView1,
		/// together with their selection order trackers. It starts with the device pane disabled,
		/// sets up its image lists and column widths 0–8, and then picks large icon or detail mode
		/// from ViewSelection[0].
		/// </summary>
		private int initDeviceView()
		{
			m_bAddDeviceFromDD = false;
			m_nDevFileSelectedIdx = 0;
			m_bIsSecureSelectedIdx = true;
			
			m_bIsShiftDown = false;
			// The selection and drag flags are also reset by initPCView, so both panes begin with
			// no drag selection.
			m_bIsSelectByDrag = false;		// true:デバイスがドラッグ選択されている
			m_bIsSelectedByDrag = false;	// true:PCがドラッグ選択されている
			
			// デバイスフォルダ/デバイスファイルイメージリスト
			ImageList imageList = new ImageList();
			
			m_nDeviceLisType = LIST_TYPE.NOTHING;
			
			//----------
			// CDevFolderViewクラスを生成
			//----------
			m_DEVFolderView = new CDeviceFolderView(listView3);	//デバイスフォルダ用
			m_DEVFileView = new CDeviceFileView(listView1);		//デバイスファイル用
			
			//----------
			// CListItemSelectOrderクラスを生成
			//----------
			m_DeviceFileOrder = new CListItemSelectOrder();
			m_DeviceFolderOrder = new CListItemSelectOrder();
			
			//----------
			// CListItemSelectOrderクラスを初期化
			//----------
			m_DeviceFileOrder.Init();
			m_DeviceFolderOrder.Init();
			
			//----------
			// デバイス関連の操作に用いる変数の初期化
			// 詳しくはソース先頭の定義部を
			//----------
			InitDeviceViewValiable();
			
			//----------
			// デバイス表示を無効に
			//----------
			EnableDeviceView(false);
			
			//-------------------
			// デバイスメディアのリストの大アイコン表示用イメージリストの生成及び得良く差
			//-------------------
			m_DEVFileView.imgDeviceFileList = new ImageList();
			
			// Large device file icons are 32×32. The small list gets four icons, loaded here in a
			// fixed order, so the icon index assigned to each item follows that order.
			m_DEVFileView.imgDeviceFileList.ImageSize	  = new Size(32, 32);
			listView1.LargeImageList       = m_DEVFileView.imgDeviceFileList;
			
			//-------------------
			// デバイスメディアのリストの小アイコン表示用イメージリストの生成及び得良く差
			//-------------------
			imageList.Images.Add(ConvertTool.LoadIconA("ICON_ADPCM", 16));
			imageList.Images.Add(ConvertTool.LoadIconA("ICON_DVF",   16));
			imageList.Images.Add(ConvertTool.LoadIconA("ICON_HAC",   16));
			imageList.Images.Add(ConvertTool.LoadIconA("ICON_MSV",   16));
			listView1.SmallImageList = imageList;					//imageList
			
			DevicePos = icdRegData.GetDevicePosition();
			device_height = DevicePos;
			
			//-------------------
			// カラム幅設定
			//-------------------
			columnHeader8.Width = ListColumnWidth[0];
			columnHeader9.Width = ListColumnWidth[1];
			columnHeader10.Width =  ListColumnWidth[2];
			columnHeader11.Width =  ListColumnWidth[3];
			columnHeader12.Width =  ListColumnWidth[4];
			columnHeader13.Width =  ListColumnWidth[5];
			columnHeader14.Width =  ListColumnWidth[6];
			columnHeader15.Width =  ListColumnWidth[7];
			columnHeader16.Width =  ListColumnWidth[8];
			
			//リストビュータイプの初期化
			if(ViewSelection[0] == 0)
			{
				//ボタンバー入れ替え
				ChangeDeviceListLargePic();
			}
			else
			{
				//ボタンバー入れ替え
				ChangeDeviceListDetail();
			}
			
			return 0;
		}
		
		/// <summary>
		/// Builds the PC side: it resets selection, drag and history state, and clears the three
		/// image lists. It creates the folder view on treeView2 and the file view on listView2,
		/// applies column widths 9–15, and shows the desktop. It then opens the stored folder,
		/// reduces the history to the current node and refreshes the file list.
		/// </summary>
		private int initPCView()
		{
			//-------------------
			// 右クリックの項目初期化
			//-------------------
			m_MouseDownNode = null;
			
			// PCフォルダ/PCファイル用初期化
			m_bRequestSavePC = false;			// PCファイル全体保存確認要求
			m_strHilightedPath = String.Empty;	// PC側ドラッグ中の一時保存変数
			m_nPCFileSelectedIdx = 0;			//PCファイル選択表示状態(0:通常 1:ドラッグ用一時保存)
			
			m_bIsSecureSelectedIdx = true;
			

			m_bIsShiftDown = false;
			m_bIsSelectByDrag = false;		// true:デバイスがドラッグ選択されている
			m_bIsSelectedByDrag = false;	// true:PCがドラッグ選択されている
			
			// 履歴確保
			m_arrRireki = new ArrayList();
			m_arrRirekiMenuBack = new ArrayList();
			m_arrRirekiMenuForward = new ArrayList();
			
			m_ExpandFlg = 0;
			
			//ファイルアップデートフラグ（一時しのぎ）
			m_bUpdatePCSide = false;
			
			//ファイルリストビューの使用の有り無し
			m_PCListViewFlg = false;
			
			//PCファイルリストの表示タイプを"NOTHING"にセット
			m_nPCListType = LIST_TYPE.NOTHING;
			
			//イメージリストをクリア
			PCFolderImgLst.Images.Clear();
			
			//イメージリスト(大)のクリア
			PCFileLargeImgLst.Images.Clear();
			
			//イメージリスト(小)のクリア
			PCFileSmallImgLst.Images.Clear();
			
			//-------------------
			// 木クラスを生成し、サブディレクトリの取得メソッドを設定
			//-------------------
			// CPCFolderViewクラスを生成
			m_PCFolderView = new CPCFolderView(treeView2);
			
			//
			// CPCFileViewクラスを生成
			m_PCFileView = new CPCFileView(
			listView2,
			m_PCFolderView,
			SortMarkList,
			LargeVoisImgLst.Images[0],
			SmallVoisImgLst.Images[0]);
			
			//
			// CListItemSelectOrderクラスを生成
			m_PCFileOrder = new CListItemSelectOrder();
			
			//
			// CPCFileOrderクラスを初期化
			m_PCFileOrder.Init();
			
			//
			// PC関連の操作に用いる変数の初期化
			// 詳しくはソース先頭の定義部を
			InitPCViewValiable();
			
			PcPos = icdRegData.GetPcPosition();
			pc_height = PcPos;
			
			//-------------------
			// カラム幅設定
			//-------------------
			columnHeader1.Width =  ListColumnWidth[9];
			columnHeader2.Width =  ListColumnWidth[10];
			columnHeader3.Width =  ListColumnWidth[11];
			columnHeader4.Width =  ListColumnWidth[12];
			columnHeader5.Width =  ListColumnWidth[13];
			columnHeader6.Width =  ListColumnWidth[14];
			columnHeader7.Width =  ListColumnWidth[15];
			
			//ソートの世ットの設定
			m_nPCFileSortColumnNo = 0;
			
			// デスクトップをフォルダリストへ登録
			m_PCFolderView.ShowDesktopFolder();
	
			// After the desktop is listed, the top node is selected, so treeView2.SelectedNode is
			// non-null for the later initMenuButton.
			treeView2.SelectedNode = treeView2.TopNode;
			
			ListView_Click_State = 0;
			
			//----------
			//リストビュータイプの初期化
			//----------
			if(ViewSelection[1] == 0)
			{
				//ボタンバー入れ替え
				ChangePCListLargePic();
			}
			else
			{
				//ボタンバー入れ替え
				ChangePCListDetail();
			}
			
			// If PC_View_Init returns false for the stored folder name, that folder is selected in
			// the tree directly.
			if(m_PCFolderView.PC_View_Init(icdRegData.GetFolderName()) == false)
			{
				m_PCFolderView.SelectPCFolder(icdRegData.GetFolderName());
			}
			
			// 履歴更新
			_RIREKI rireki;
			// When history exists, only the last entry's node is kept, and it is stored again as
			// the single entry with index 0. With an empty history nothing is added.
			int count = m_arrRireki.Count;
			
			if( count > 0 )
			{
				System.Windows.Forms.TreeNode node = ((_RIREKI)m_arrRireki[count - 1]).node;
				
				rireki = new _RIREKI();
				m_arrRireki.Clear();
				rireki.index = 0;
				rireki.node = node;
				m_arrRireki.Add(rireki);
			}
			
			// 履歴番号
			m_nRirekiCurrentIndex = 0;
			
			// 履歴クリアしない
			m_bRirekiClear = false;
			
			// 履歴リスト更新しない
			m_bRirekiNotUpdate = false;
			// 履歴前後メニュー表示更新
			ClearHistroryItem(true);
			ClearHistroryItem(false);
			
			// 戻る進むの更新
			toolBar1.Buttons[0].Enabled = false;
			toolBar1.Buttons[1].Enabled = false;
			
			// The list view flag is set before the refresh, so RefreshPCFileView runs with the PC
			// list marked as in use.
			m_PCListViewFlg = true;
			RefreshPCFileView();
			
			return 0;
		}
		
		/// <summary>
		/// Enables PC file context menu items from the renew flag bits of the selected files, then
		/// applies restrictions for the kind of current location. It never disables Add or Convert
		/// File Format, so those keep their earlier state when the bits are absent.
		/// </summary>
		private unsafe int MenuPCPCFile()
		{
			uint renewflag;
			
			// 選択中のファイルのフォルダー作成状態を取得する。
			bool bSelected = IsSelectedPCFileList();
			
			// クリップボードが空でない場合はTrue
			if( !isEmptyClipboard() )
			{
				m_miPC_Past.Enabled = true;
			}
			
			if(bSelected)
			{
				//	ファイルの属性を取得する
				renewflag = 0xFFFFFFFF;
				
				//	選択項目が１件の場合
				if( listView2.SelectedItems.Count == 1)
				{
					renewflag = m_PCFileView.GetRenewFileSystem(((ListItemFile)listView2.SelectedItems[0].Tag).m_pIaf);
				}
				
				//	選択項目が２件以上の場合
				if( listView2.SelectedItems.Count > 1)
				{
					for(int i=0;i<listView2.SelectedItems.Count;i++)
					{
						renewflag &= m_PCFileView.GetRenewFileSystem( (((ListItemFile)listView2.SelectedItems[i].Tag).m_pIaf) );
					}
				}
				
				// Add needs any of the bits 0x1000, 0x0400 or 0x0200 (mask 0x1600) and an enabled
				// device view. Bit 0x0001 allows Cut, 0x0002 allows Copy and 0x0800 allows Convert
				// File Format.
				if( (renewflag & 0x1600) != 0 && m_bDevViewEnable )
				{
					//「→」を使用可能とする。
					m_miPC_Add.Enabled = true;
				}
				if( (renewflag & 0x0001) != 0)
				{
					//「カット」を使用可能とする。
					m_miPC_Cut.Enabled = true;
				}
				if( (renewflag & 0x0002) != 0)
				{
					//「コピー」を使用可能とする。
					m_miPC_Copy.Enabled = true;
				}
				//	Convert File Format 使用可能
				if( (renewflag & 0x0800) != 0 )
				{
					m_miPC_ConvFileFormat.Enabled = true;
				}
			}
			
			//	ドライブ、またはフロッピー、CDドライブ上にカレントフォルダがあった場合
			if (CUnitFolder.isDrive(m_strCurrentLocatePath) == 0)
			{
				//「カット」を使用不可とする。
				m_miPC_Cut.Enabled = false;

				//「コピー」を使用不可とする。
				m_miPC_Copy.Enabled = false;

				//「貼り付け」を使用不可とする。
				m_miPC_Past.Enabled = false;
			}
			
			//	CDドライブ上にカレントフォルダがあった場合
			if (CUnitFolder.isDrive(m_strCurrentLocatePath) != 0 &&
				CUnitFolder.isCdDrive(Path.GetPathRoot(m_strCurrentLocatePath)) != 0&&
				listView2.SelectedItems.Count > 0)
			{
				m_miPC_Cut.Enabled = true;
				m_miPC_Copy.Enabled = true;
				
				// クリップボードが空でない場合はTrue
				if( isEmptyClipboard() )
				{
					m_miPC_Past.Enabled = false;
				}
				else
				{
					m_miPC_Past.Enabled = true;
				}
			}
			else if (CUnitFolder.isDrive(m_strCurrentLocatePath) != 0 &&
				CUnitFolder.isCdDrive(Path.GetPathRoot(m_strCurrentLocatePath)) != 0)
			{
				m_miPC_Cut.Enabled = false;
				m_miPC_Copy.Enabled = false;
				
				// クリップボードが空でない場合はTrue
				if( isEmptyClipboard() )
				{
					m_miPC_Past.Enabled = false;
				}
				else
				{
					m_miPC_Past.Enabled = true;
				}
			}

			// マイドキュメントがカレントフォルダだった場合
			if (IsSelectedMyDocuments() == 0)
			{
				//「カット」を使用不可とする。
				m_miPC_Cut.Enabled = false;

				//「コピー」を使用不可とする。
				m_miPC_Copy.Enabled = false;
			}
			
			return 0;
		}
		
		/// <summary>
		/// Enables PC folder context items from the renew flags of m_treeCurrent, once the tree has
		/// a selected node. It then restricts them for floppy, CD and CD subfolder locations.
		/// </summary>
		private int MenuPCPCFolder()
		{
			// 選択中のツリーのノード情報を取得する。
			if (treeView2.SelectedNode != null)
			{
				FolderNode node = m_treeCurrent;
				
				// カットファイルを貼り付け可能
				if ((node.m_RenewFlag & 0x0001) != 0)
				{
					//「カット」を使用可能とする。
					m_miPC_Cut.Enabled = true;
				}
				// コピーファイルを貼り付け可能
				if ((node.m_RenewFlag & 0x0002) != 0 )
				{
					//「コピー」を使用可能とする。
					m_miPC_Copy.Enabled = true;
				}
				if( (node.m_RenewFlag & 0x0004) != 0 &&
					!isEmptyClipboard() )
				{
					//「貼り付け」を使用可能とする。
					m_miPC_Past.Enabled = true;
				}
				//	フロッピーの処理
				if (CUnitFolder.isFloppyDrive(m_strCurrentLocatePath) != 0)
				{
					//ＰＣファイルリストメニュー「カット」処理を選択不可とする
					m_miPC_Cut.Enabled = false;
					
					//ＰＣファイルリストメニュー「コピー」処理を選択不可とする
					m_miPC_Copy.Enabled = false;
					
					//PCファイルリスト「追加」処理を選択不可とする
					m_miPC_Add.Enabled = false;
					
					//PCファイルリスト右クリック「名前の変更」処理を選択不可とする
					m_miPC_FileName.Enabled = false;
					
					//	クリップボードが空でない場合はTrue
					if( !isEmptyClipboard() && Directory.Exists(m_strCurrentLocatePath) )
					{
						m_miPC_Past.Enabled = true;
					}
					else
					{
						m_miPC_Past.Enabled = false;
					}
				}
				//	CDドライブの処理
				if (CUnitFolder.isCdDrive(m_strCurrentLocatePath) != 0)
				{
					//「カット」を使用不可とする。
					m_miPC_Cut.Enabled = false;

					//「コピー」を使用不可とする。
					m_miPC_Copy.Enabled = false;

					//「貼り付け」を使用不可とする。
					m_miPC_Past.Enabled = false;
				}
				//	CDルートドライブの処理
				else if (CUnitFolder.isDrive(m_strCurrentLocatePath) != 0 && CUnitFolder.isCdDrive(Path.GetPathRoot(m_strCurrentLocatePath)) != 0 &&
					!Path.GetDirectoryName (m_strCurrentLocatePath).Equals(string.Empty) )
				{
					m_miPC_Cut.Enabled = true;
					m_miPC_Copy.Enabled = true;
					m_miPC_Past.Enabled = false;
				}

				// カレントフォルダがデバイス設定時、デバイスFileを追加可能
				if ((node.m_RenewFlag & 0x1600) != 0 && m_bDevViewEnable)
				{
					//「→」を使用可能とする。
					m_miPC_Add.Enabled = true;
				}
			}
			
			return 0;
		}
		
		/// <summary>
		/// Sets File menu items for the PC file list. Rename follows the ordered selection, and the
		/// other items follow the list's selected items.
		/// </summary>
		private unsafe int MenuFilePCFile()
		{
			bool b = true;
			
			// Rename starts enabled whenever any PC file is in the selection order. It is turned
			// off when the current location or the last selected path gives isDrive 0, or when
			// that path equals My Documents.
			if( m_PCFileOrder.Count > 0)
			{
				//「ファイル名の変更」を使用可能とする。
				m_miFile_ChangeFileName.Enabled = true;
				
				//ドライブ上にカレントフォルダがあった場合
				if (CUnitFolder.isDrive(m_strCurrentLocatePath) == 0)
				{
					//「ファイル名の変更」を使用しないとする。
					m_miFile_ChangeFileName.Enabled = false;
				}
				
				string strfile = string.Empty;
				string strdir = string.Empty;
				ListViewItem lvItem = m_PCFileOrder.GetLastItem();
				if( lvItem != null ) 
				{
				    strfile = CListUtil.GetPathFromPCFileList(listView2, lvItem.Index);
					strdir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				
					//	ドライブ上にカレントフォルダがあった場合ＯＲマイドキュメントだった場合
					if (CUnitFolder.isDrive(strfile) == 0 ||
						strdir.Equals(strfile))
					{
						//「ファイル名の変更」を使用しないとする。
						m_miFile_ChangeFileName.Enabled = false;
					}
				}
			}
			
			// With a selection, PC Folder, Delete and Mail are switched on first. Mail stays on
			// only for exactly one selected item, and Voice Recognition only when Dragon was
			// detected.
			if (IsSelectedPCFileList() == true)
			{
				//PCファイルメニュー「PCフォルダへ」処理を選択可能とする。
				m_miFile_PCFolder.Enabled = true;
				
				//	選択項目が１件の場合
				if( listView2.SelectedItems.Count == 1)
				{
					m_PCFileView.GetRenewFileSystem(((ListItemFile)listView2.SelectedItems[0].Tag).m_pIaf);
					
				}
				//	選択項目が２件以上の場合
				if( listView2.SelectedItems.Count > 1)
				{
					for(int i=0;i<listView2.SelectedItems.Count;i++)
					{
						m_PCFileView.GetRenewFileSystem( (((ListItemFile)listView2.SelectedItems[i].Tag).m_pIaf) );
					}
				}
				
				//「ファイルメニュー」内「削除」を選択可能とする。
				m_miFile_Delete.Enabled = true;
				
				//「ファイルメニュー」内「メール」を選択可能とする。
				m_miFile_Mail.Enabled = true;
				//ＰＣファイルリストで複数データ選択時を除く
				if(listView2.SelectedItems.Count != 1)
				{
					m_miFile_Mail.Enabled = false;
				}

				//	ドラゴンが存在した場合は、
				if ( m_bExistDragon == b )
				{
					//「ファイルメニュー」内「音声認識」を選択可能とする。
					m_miFile_VoiceRecognition.Enabled = true;
				}
				//カレントフォルダ状態
				//ドライブ上にカレントフォルダがあった場合
				if (CUnitFolder.isDrive(m_strCurrentLocatePath) == 0)
				{
					//「ファイルメニュー」内「PCフォルダへ」を選択不可とする
					m_miFile_PCFolder.Enabled = false;
					//「ファイルメニュー」内「削除」を選択不可とする。
					m_miFile_Delete.Enabled = false;
					//「ファイルメニュー」内「メール」を選択不可とする。
					m_miFile_Mail.Enabled = false;
					//「ファイルメニュー」内「音声認識」を選択不可とする。
					m_miFile_VoiceRecognition.Enabled = false;
				}
				
				// 選択ファイルがドライブ上ルートＯＲマイドキュメントだった場合
				string strMyDocPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				
				ListViewItem lvItem = null;
				
				// Every selected item is checked: one drive-root or My Documents path is enough to
				// turn off Delete, Voice Recognition and Mail.
				for (int i=0; i < listView2.SelectedItems.Count; i++)
				{
					lvItem = listView2.SelectedItems[i];
					if( lvItem != null ) 
					{
						string strPath = CListUtil.GetPathFromPCFileList(listView2, lvItem.Index);

						//	ドライブ上にカレントフォルダがあった場合ＯＲマイドキュメントだった場合
						if (CUnitFolder.isDrive(strPath) == 0 ||
							strMyDocPath.Equals(strPath))
						
						{
							//「ファイルメニュー」内「削除」を選択不可とする。
							m_miFile_Delete.Enabled = false;
							//「ファイルメニュー」内「音声認識」を選択不可とする。
							m_miFile_VoiceRecognition.Enabled = false;
							//「ファイルメニュー」内「メール」を選択不可とする。
							m_miFile_Mail.Enabled = false;
						}
					}					
				}
				//「フォルダから選ばれた時(ドライブ上ルートの除く)
				if (IsSelectedDirectory() == 0)
				{
					//「ファイルメニュー」内「メール」を選択不可とする。
					m_miFile_Mail.Enabled = false;
					
					//「ファイルメニュー」内「音声認識」を選択不可とする。
					m_miFile_VoiceRecognition.Enabled = false;
				}
			}
			else
			{
				//ドライブ上にカレントフォルダがあった場合
				if (CUnitFolder.isDrive(m_strCurrentLocatePath) != 0)
				{
					//	ファイル一覧にフォーカスがある場合
					//「ファイルメニュー」内「PCフォルダへ」を選択可能とする。
					m_miFile_PCFolder.Enabled = true;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Sets File menu items for the PC folder tree. It starts with PC Folder on and Delete,
		/// Rename and Mail off, then lets flags and location checks change them in order. Mail is
		/// never enabled here.
		/// </summary>
		private unsafe int MenuFilePCFolder()
		{
			string strPath;
			FolderNode node;
			
			// 選択中のツリーのノード情報を取得する。
			TreeNode selectedNode = treeView2.SelectedNode;
			
			//メニューバーの「ファイル」メニュー内の「PCフォルダへ」処理を使用可能とする。
			m_miFile_PCFolder.Enabled = true;

			//メニューバーの「ファイル」メニュー内の「削除」処理を使用不可とする。
			m_miFile_Delete.Enabled = false;

			//メニューバーの「ファイル」メニュー内の「ファイル名の変更」を使用不可とする。
			m_miFile_ChangeFileName.Enabled = false;

			//メニューバーの「ファイル」メニュー内の「メール」を使用不可とする。
			m_miFile_Mail.Enabled = false;

			if (selectedNode != null)
			{
				// TreeNodeを子クラスのFolderNodeにキャストする
				node = (FolderNode)selectedNode;

				// 選択ファイル削除可能
				if ((node.m_RenewFlag & 0x0008) != 0)
				{
					//「削除」を使用可能とする。
					m_miFile_Delete.Enabled = true;
				}
				// 選択ファイル名変更可能
				if ((node.m_RenewFlag & 0x0010) != 0)
				{
					//「ファイル名の変更」を使用可能とする。
					m_miFile_ChangeFileName.Enabled = true;
				}
			}
				
			// isDrive 0, a floppy location and a CD location each turn off all four items.
			if (CUnitFolder.isDrive(m_strCurrentLocatePath) == 0)
			{
				//「PCフォルダへ」を使用しないとする。
				m_miFile_PCFolder.Enabled = false;

				//「削除」を使用しないとする。
				m_miFile_Delete.Enabled = false;

				//「ファイル名の変更」を使用しないとする。
				m_miFile_ChangeFileName.Enabled = false;

				//「メール」を使用しないとする。
				m_miFile_Mail.Enabled = false;
			}
			
			//	ドライブがフロッピー上にカレントフォルダがあった場合
			if (CUnitFolder.isFloppyDrive(m_strCurrentLocatePath) != 0)
			{
				//「PCフォルダへ」を使用しないとする。
				m_miFile_PCFolder.Enabled = false;

				//「削除」を使用しないとする。
				m_miFile_Delete.Enabled = false;

				//「ファイル名の変更」を使用しないとする。
				m_miFile_ChangeFileName.Enabled = false;
				
				//「メール」を使用しないとする。
				m_miFile_Mail.Enabled = false;
			}

			//	ドライブがCD上にカレントフォルダがあった場合
			if (CUnitFolder.isCdDrive(m_strCurrentLocatePath) != 0)
			{
				//「PCフォルダへ」を使用しないとする。
				m_miFile_PCFolder.Enabled = false;

				//「削除」を使用しないとする。
				m_miFile_Delete.Enabled = false;

				//「ファイル名の変更」を使用しないとする。
				m_miFile_ChangeFileName.Enabled = false;

				//「メール」を使用しないとする。
				m_miFile_Mail.Enabled = false;
			}
			//	CDルートドライブの処理
			else if (CUnitFolder.isDrive(m_strCurrentLocatePath) != 0 &&
				CUnitFolder.isCdDrive(Path.GetPathRoot(m_strCurrentLocatePath)) != 0 &&
				!Path.GetDirectoryName (m_strCurrentLocatePath).Equals(string.Empty))
			{
				m_miFile_PCFolder.Enabled = false;
				m_miFile_Delete.Enabled = true;
				m_miFile_ChangeFileName.Enabled = true;
				m_miFile_Mail.Enabled = false;
			}

			//	デスクトップ直下の場合も削除、ファイル名の変更は使用しない
			if( m_treeCurrent.Parent != null && m_treeCurrent.Parent.FullPath.Equals( ConvertTool.GetString("SKIP_FOLDER") ) )
			{
				m_miFile_Delete.Enabled = false;
				m_miFile_ChangeFileName.Enabled = false;
				m_miFile_Mail.Enabled = false;
			}

			//	カレントフォルダがマイドキュメントになっている場合
			if (Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments).Equals(m_strCurrentLocatePath))
			{
				//「PCフォルダへ」を使用可能とする。
				m_miFile_PCFolder.Enabled = true;

				//「削除」を使用不可とする。
				m_miFile_Delete.Enabled = false;

				//「ファイル名の変更」を使用不可とする。
				m_miFile_ChangeFileName.Enabled = false;

				//「メール」を使用不可とする。
				m_miFile_Mail.Enabled = false;

				return 0;
			}
			//	カレントフォルダがデスクトップになっている場合
			else
			{
				strPath = m_PCFolderView.DesktopPath;
				// A null desktop path returns -1 before the desktop comparison. At the desktop,
				// only PC Folder stays on.
				if (strPath == null)
					{
					return -1;
				}
				if (strPath.Equals(m_strCurrentLocatePath))
				{
					//「PCフォルダへ」を使用可能とする。
					m_miFile_PCFolder.Enabled = true;

					//「削除」などを使用不可とする。
					m_miFile_Delete.Enabled = false;
					m_miFile_ChangeFileName.Enabled = false;
					m_miFile_Mail.Enabled = false;
					return 0;
				}
			}

			return 0;
		}
		
		/// <summary>
		/// The dialog is shown without a control box or taskbar entry and kept on top. It is then
		/// centered over the main form. Example: a form at Left 100 that is 800 wide and a dialog
		/// 300 wide give x = 250 + 100 = 350.
		/// </summary>
		private int ShowLoadingDialog( Form loadingDlg)
		{
			int x, y;
			Rectangle rect;
			Point point;

			rect = new Rectangle();

			// 読み込み中の第２ダイアログの常時表示を制御する。
			loadingDlg.ControlBox = false;
			loadingDlg.ShowInTaskbar = false;
			loadingDlg.TopMost = true;
			loadingDlg.Show();

			// 読み込み中ダイアログの「初期表示位置をメインウインドウの中央」

			// 左上座標を算出
			x = ((this.Width - loadingDlg.Width) / 2) + this.Left;
			y = ((this.Height - loadingDlg.Height) / 2) + this.Top;

			// 画面からはみ出していないか調べる
			if (x < 0)
			{
				x = 0;
			}
			if (y < 0)
			{
				y = 0;
			}
			rect = Screen.GetWorkingArea(this);
			
			if (rect.Right < (loadingDlg.Width + x))
			{
				x = rect.Right - loadingDlg.Width;
			}
			if (rect.Bottom < (loadingDlg.Height + y))
			{
				y = rect.Bottom - loadingDlg.Height;
			}

			point = new Point(new Size(x, y));
			loadingDlg.Location = point;
			// Update paints the dialog at once, before the caller goes on with its work.
			loadingDlg.Update();
			
			return 0;
		}
		
		/// <summary>
		/// A wait with a zero timeout only polls the init event; a nonzero result means it is not
		/// signaled. In that case the polling thread is started again, and -1 is returned if that
		/// fails. A signaled event is reset, and the field is cleared to null.
		/// </summary>
		private unsafe int CheckFirstDeviceCombo()
		{
			// ポーリングスレッドが終了しているか確認
			if( Module1.WaitForSingleObject( m_hEventDevInit, 0 ) != 0)
			{
				//	待っていない場合再生成
				if (!InitThreadRun())
				{
					//	再生成失敗
					return -1;
				}
				
			}
			else
			{
				//	初期化ポーリングが終了していた場合イベントをリセットしておく
				Module1.ResetEvent(m_hEventDevInit);
				m_hEventDevInit = null;
			}
			
			return 0;
		}
		
		/// <summary>
		/// Select All is always unavailable for the folder tree. This method always returns -1.
		/// </summary>
		private int MenuEditPCFolder()
		{
			//編集メニューの「すべて選択」処理を使用不可とする。
			m_miEdit_SelectAll.Enabled = false;
			
			return -1;
		}

		private unsafe int MenuEditPCFile()
		{
			// Decides Edit menu items from the flags of the last item in the selection order. Bit
			// 0x0020 allows User Name, 0x0040 allows Message and 0x0080 allows Edit Bookmark. When
			// isDrive returns 0 for the current location, all five items are turned off.
			if (m_PCFileOrder.Count > 0)
			{
				uint renewflag;
				bool bCanCombine = true;
				string strfile;
				
				// カレントフォルダ直下から編集メニュー表示状態判断
				ListViewItem lvItem = m_PCFileOrder.GetLastItem();
				
				// ファイルの属性を取得する
				renewflag = m_PCFileView.GetRenewFileSystem(((ListItemFile)lvItem.Tag).m_pIaf);
				//編集メニュー「ユーザー名」が有効の場合
				if ((renewflag & 0x0020) != 0)
				{
					//「編集メニュー」内「ユーザー名」を選択可能に
					m_miEdit_ChangeUserName.Enabled = true;
				}
				//編集メニュー「メッセージ」が有効の場合
				if ((renewflag & 0x0040) != 0)
				{
					//「編集メニュー」内「メッセージ」を選択可能に
					m_miEdit_ChangeMsgName.Enabled = true;
				}
				//編集メニュー「しおり」有効の場合
				if ((renewflag & 0x0080) != 0)
				{
					//「編集メニュー」内「しおりの編集」を選択可能に
					m_miEdit_EditBookmark.Enabled = true;
				}
				
				//ドライブ上にカレントフォルダがあった場合
				if( CUnitFolder.isDrive( m_strCurrentLocatePath ) == 0 )
				{
					//編集メニューの絵「ユーザー名」処理をえらほう不可とする。
					m_miEdit_ChangeUserName.Enabled = false;
					//編集メニューの絵「メッセージ」処理をえらほう不可とする。
					m_miEdit_ChangeMsgName.Enabled = false;
					//編集メニューの絵「しおりの編集」処理をえらほう不可とする。
					m_miEdit_EditBookmark.Enabled = false;
					//編集メニューの絵「メッセージの分割」処理をえらほう不可とする。
					m_miEdit_Divide.Enabled = false;
					//編集メニューの絵「メッセージの結合」処理をえらほう不可とする。
					m_miEdit_Combine.Enabled = false;
				}
				
				//編集メニュー「デコード分割」が有効の場合
				if ((m_PCFileOrder.Count == 1) &&
					((renewflag & 0x0100) != 0)
					)
				{
					//「編集メニュー」内「デコード分割」を選択可能に
					m_miEdit_Divide.Enabled = true;
				}

				// チェックボックスを使用できるか判定する。
				if (listView2.SelectedItems.Count > 1)
				{
					for (int i=0; i<listView2.SelectedItems.Count; i++)
					{
						strfile = CListUtil.GetPathFromPCFileList(listView2,listView2.SelectedItems[i].Index);

						if(CUnitFolder.isDirectory(strfile) != 0 ||
							CUnitFolder.isDrive( strfile ) == 0)
						{
							bCanCombine = false;
							break;  	// ループを抜ける
						}
						renewflag = m_PCFileView.GetRenewFileSystem(((ListItemFile)listView2.SelectedItems[i].Tag).m_pIaf);
						
						//	１つだけ操作不可な状態が混じった場合
						if( ( renewflag & 0x0200 ) == 0 )
						{
							bCanCombine = false;
							break;
						}
					}
					m_miEdit_Combine.Enabled = bCanCombine;
				}
			}

			return 0;
		}
		
		/// <summary>
		/// Message rename is enabled when a device folder is selected; otherwise it is left
		/// unchanged.
		/// </summary>
		private int MenuEditDeviceFolder()
		{
			// デバイスフォルダから名前の変更可能状態を取得する
			if (IsSelectedDeviceFolderList() == true)
			{
				//「編集メニュー」内「メッセージ」を選択可能に
				m_miEdit_ChangeMsgName.Enabled = true;
			}
			return 0;
		}
		
		/// <summary>
		/// Any ordered device file enables User Name, Message and Edit Bookmark. More than one
		/// selected item in listView1 enables Combine, and exactly one ordered file enables Divide.
		/// No item is disabled here.
		/// </summary>
		private int MenuEditDeviceFile()
		{
			//メッセージリストがある場合
			if (m_DeviceFileOrder.Count > 0)
			{
				//編集メニューの「ユーザー名」処理を選択可能とする。
				m_miEdit_ChangeUserName.Enabled = true;

				//編集メニューの「メッセージ」処理を選択可能とする。
				m_miEdit_ChangeMsgName.Enabled = true;

				//編集メニューの「しおりの編集」処理を選択可能とする。
				m_miEdit_EditBookmark.Enabled = true;
			}
			//チェックボックスを使用できるか判定する
			if (listView1.SelectedItems.Count > 1)
			{
				//編集メニューの「メッセージの結合」処理を選択可能とする。
				m_miEdit_Combine.Enabled = true;
			}

			if ((m_DeviceFileOrder.Count == 1))
			{
				//編集メニューの「メッセージの分割」処理を選択可能とする。
				m_miEdit_Divide.Enabled = true;
			}
			return 0;
		}

		#endregion
	}
	
	#endregion
}
