namespace IcdAp
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Main Menu

		//--------------------------
		// メニュー項目の生成 (文字列はリソースから)
		//--------------------------
		private MenuItem CreateMenuItem(string strResKey, EventHandler onClick)
		{
			// Menu text comes from the GUI resource table under strResKey.
			MenuItem menuItem = new MenuItem(ConvertTool.GetString(ResourceDB.m_strResGUI, strResKey));

			// Parent menus pass null and get no Click handler.
			if (onClick != null)
			{
				menuItem.Click += onClick;
			}
			return menuItem;
		}

		//--------------------------
		// メインメニューの作成
		//--------------------------
		private void CreateMenuBar()
		{
			// ファイル
			m_miFile_PCFolder			= CreateMenuItem("MENU_MAIN_PC_FOLDER", new EventHandler(menuItem15_Click));
			m_miFile_ICDFolder			= CreateMenuItem("MENU_MAIN_ICD_FOLDER", new EventHandler(menuItem16_Click));
			m_miFile_New				= CreateMenuItem("MENU_MAIN_NEW", null);
			m_miFile_New.MenuItems.AddRange(new MenuItem[] { m_miFile_PCFolder, m_miFile_ICDFolder });
			m_miFile_Delete				= CreateMenuItem("MENU_WHOLE_DELETE", new EventHandler(menuItem9_Click));
			m_miFile_ChangeFileName		= CreateMenuItem("MENU_CHANGE_FILENAME", new EventHandler(menuItem10_Click));
			m_miFile_Mail				= CreateMenuItem("MENU_MAIL", new EventHandler(menuItem12_Click));
			m_miFile_VoiceRecognition	= CreateMenuItem("MENU_VOICE_RECOGNITION", new EventHandler(menuItem13_Click));
			m_miFile_Exit				= CreateMenuItem("MENU_MAIN_EXIT", new EventHandler(menuItem14_Click));
			// A MenuItem whose text is "-" is drawn as a separator line.
			m_miFile_Bar1				= new MenuItem("-");
			m_miFile_Bar2				= new MenuItem("-");
			m_miFile_Bar3				= new MenuItem("-");
			m_miFile					= CreateMenuItem("MENU_MAIN_FILE", null);
			m_miFile.MenuItems.AddRange(new MenuItem[] {
				m_miFile_New, m_miFile_Bar1, m_miFile_Delete, m_miFile_ChangeFileName, m_miFile_Bar2,
				m_miFile_Mail, m_miFile_VoiceRecognition, m_miFile_Bar3, m_miFile_Exit });
			// Each top-level Popup handler refreshes enabled and checked states every time the
			// menu opens.
			m_miFile.Popup += new EventHandler(MenuFile_Popup);

			// 編集
			m_miEdit_Undo				= CreateMenuItem("MENU_MAIN_UNDO", new EventHandler(menuItem17_Click));
			m_miEdit_ChangeUserName		= CreateMenuItem("MENU_CHANGE_USERNAME", new EventHandler(menuItem18_Click));
			m_miEdit_ChangeMsgName		= CreateMenuItem("MENU_RENAME_MSG", new EventHandler(menuItem19_Click));
			m_miEdit_EditBookmark		= CreateMenuItem("MENU_EDIT_BOOKMARK", new EventHandler(menuItem21_Click));
			m_miEdit_Divide				= CreateMenuItem("MENU_DIVIDE", new EventHandler(menuItem26_Click));
			m_miEdit_Combine			= CreateMenuItem("MENU_COMBINE", new EventHandler(menuItem27_Click));
			m_miEdit_SelectAll			= CreateMenuItem("MENU_MAIN_SELECT_ALL", new EventHandler(menuItem28_Click));
			m_miEdit_Bar1				= new MenuItem("-");
			m_miEdit_Bar2				= new MenuItem("-");
			m_miEdit_Bar3				= new MenuItem("-");
			m_miEdit					= CreateMenuItem("MENU_MAIN_EDIT", null);
			m_miEdit.MenuItems.AddRange(new MenuItem[] {
				m_miEdit_Undo, m_miEdit_Bar1, m_miEdit_ChangeUserName, m_miEdit_ChangeMsgName, m_miEdit_Bar2,
				m_miEdit_EditBookmark, m_miEdit_Divide, m_miEdit_Combine, m_miEdit_Bar3, m_miEdit_SelectAll });
			m_miEdit.Popup += new EventHandler(MenuEdit_Popup);

			// 表示
			m_miView_LargeIcon			= CreateMenuItem("MENU_MAIN_LARGE_ICON", new EventHandler(menuItem288_Click));
			m_miView_SmallIcon			= CreateMenuItem("MENU_MAIN_SMALL_ICON", new EventHandler(menuItem289_Click));
			m_miView_ToolBar			= CreateMenuItem("MENU_MAIN_TOOLBAR", null);
			m_miView_ToolBar.MenuItems.AddRange(new MenuItem[] { m_miView_LargeIcon, m_miView_SmallIcon });
			m_miView_PictureWnd			= CreateMenuItem("MENU_STR_PICTURE_WND", new EventHandler(menuItem37_Click));
			m_miView_SeparatePictureWnd	= CreateMenuItem("MENU_SEPARATE_PICTURE_WND", new EventHandler(menuItem38_Click));
			m_miView_Thumbnail			= CreateMenuItem("MENU_MAIN_THUMBNAIL", new EventHandler(menuItem39_Click));
			m_miView_TitlePictureICD	= CreateMenuItem("MENU_MAIN_TITLE_PICTURE", new EventHandler(menuItem33_Click));
			m_miView_DetailsICD			= CreateMenuItem("MENU_MAIN_DETAILS", new EventHandler(menuItem34_Click));
			m_miView_ICD				= CreateMenuItem("MENU_MAIN_ICD", null);
			m_miView_ICD.MenuItems.AddRange(new MenuItem[] { m_miView_TitlePictureICD, m_miView_DetailsICD });
			// These use the same resource keys as the ICD view items but are separate objects,
			// since a MenuItem can sit in only one menu.
			m_miView_TitlePicturePC		= CreateMenuItem("MENU_MAIN_TITLE_PICTURE", new EventHandler(menuItem35_Click));
			m_miView_DetailsPC			= CreateMenuItem("MENU_MAIN_DETAILS", new EventHandler(menuItem36_Click));
			m_miView_PC					= CreateMenuItem("MENU_MAIN_PC", null);
			m_miView_PC.MenuItems.AddRange(new MenuItem[] { m_miView_TitlePicturePC, m_miView_DetailsPC });
			m_miView_SimplePlayer		= CreateMenuItem("MENU_STR_CHANGE_SPLAY", new EventHandler(menuItem40_Click));
			m_miView_Refresh			= CreateMenuItem("MENU_MAIN_REFRESH", new EventHandler(menuItem41_Click));
			m_miView_Bar1				= new MenuItem("-");
			m_miView_Bar2				= new MenuItem("-");
			m_miView_Bar3				= new MenuItem("-");
			m_miView_Bar4				= new MenuItem("-");
			m_miView					= CreateMenuItem("MENU_MAIN_VIEW", null);
			m_miView.MenuItems.AddRange(new MenuItem[] {
				m_miView_ToolBar, m_miView_Bar1, m_miView_PictureWnd, m_miView_SeparatePictureWnd, m_miView_Thumbnail,
				m_miView_Bar2, m_miView_ICD, m_miView_PC, m_miView_Bar3, m_miView_SimplePlayer, m_miView_Bar4, m_miView_Refresh });
			m_miView.Popup += new EventHandler(MenuView_Popup);

			// ICレコーダー
			m_miICD_PCSave				= CreateMenuItem("MENU_PC_SAVE", new EventHandler(menuItem44_Click));
			m_miICD_Save				= CreateMenuItem("MENU_MAIN_SAVE_ALL", new EventHandler(menuItem47_Click));
			m_miICD_Delete				= CreateMenuItem("MENU_MAIN_DELETE_ALL", new EventHandler(menuItem48_Click));
			m_miICD_Whole				= CreateMenuItem("MENU_MAIN_WHOLE", null);
			m_miICD_Whole.MenuItems.AddRange(new MenuItem[] { m_miICD_Save, m_miICD_Delete });
			m_miICD_Move				= CreateMenuItem("MENU_MOVE", new EventHandler(menuItem51_Click));
			m_miICD_Reversely			= CreateMenuItem("MENU_STR_REVERSE_SORT", new EventHandler(menuItem53_Click));
			m_miICD_UserName			= CreateMenuItem("FORM_COMBINEFORM_COL_USER", new EventHandler(menuItem54_Click));
			m_miICD_MsgName				= CreateMenuItem("FORM_COMBINEFORM_COL_TITLE", new EventHandler(menuItem55_Click));
			m_miICD_RecDate				= CreateMenuItem("MENU_RECDATE", new EventHandler(menuItem57_Click));
			m_miICD_Length				= CreateMenuItem("FORM_COMBINEFORM_COL_RECTIME", new EventHandler(menuItem58_Click));
			m_miICD_Sort				= CreateMenuItem("MENU_STR_MSG_SORT", null);
			m_miICD_Sort.MenuItems.AddRange(new MenuItem[] {
				m_miICD_Reversely, m_miICD_UserName, m_miICD_MsgName, m_miICD_RecDate, m_miICD_Length });
			m_miICD_FolderIcon			= CreateMenuItem("MENU_CHANGE_FOLDER_ICON", new EventHandler(m_miICD_FolderIcon_Click));
			m_miICD_SelectICD			= CreateMenuItem("MENU_STR_SELECT_ICD", new EventHandler(menuItem118_Click));
			m_miICD_SettingICD			= CreateMenuItem("MENU_STR_EXCHANGE_ICD", new EventHandler(menuItem59_Click));
			m_miICD_Bar1				= new MenuItem("-");
			m_miICD_Bar2				= new MenuItem("-");
			m_miICD_Bar3				= new MenuItem("-");
			m_miICD_Bar4				= new MenuItem("-");
			m_miICD						= CreateMenuItem("MENU_MAIN_ICD", null);
			m_miICD.MenuItems.AddRange(new MenuItem[] {
				m_miICD_PCSave, m_miICD_Whole, m_miICD_Bar1, m_miICD_Move, m_miICD_Bar2, m_miICD_Sort, m_miICD_Bar3,
				m_miICD_FolderIcon, m_miICD_Bar4, m_miICD_SelectICD, m_miICD_SettingICD });
			m_miICD.Popup += new EventHandler(MenuICD_Popup);

			// PC
			m_miPC_Add					= CreateMenuItem("MENU_ADD_ICD", new EventHandler(menuItem64_Click));
			m_miPC_Cut					= CreateMenuItem("MENU_CUT", new EventHandler(menuItem65_Click));
			m_miPC_Copy					= CreateMenuItem("MENU_COPY", new EventHandler(menuItem66_Click));
			m_miPC_Past					= CreateMenuItem("MENU_PASTE", new EventHandler(menuItem67_Click));
			m_miPC_VOISCAPE				= CreateMenuItem("MENU_MAIN_TYPE_VOISCAPE", new EventHandler(menuItem70_Click));
			m_miPC_DVF					= CreateMenuItem("MENU_MAIN_TYPE_DVF", new EventHandler(menuItem71_Click));
			m_miPC_MSV					= CreateMenuItem("MENU_MAIN_TYPE_MSV", new EventHandler(menuItem72_Click));
			m_miPC_MP3					= CreateMenuItem("MENU_MAIN_TYPE_MP3", new EventHandler(menuItem73_Click));
			m_miPC_WAV					= CreateMenuItem("MENU_MAIN_TYPE_WAV", new EventHandler(menuItem74_Click));
			m_miPC_FileType				= CreateMenuItem("MENU_MAIN_FILE_TYPE", null);
			m_miPC_FileType.MenuItems.AddRange(new MenuItem[] { m_miPC_VOISCAPE, m_miPC_DVF, m_miPC_MSV, m_miPC_MP3, m_miPC_WAV });
			m_miPC_FileName				= CreateMenuItem("FORM_COMBINEFORM_COL_FILENAME", new EventHandler(menuItem76_Click));
			m_miPC_UserName				= CreateMenuItem("FORM_COMBINEFORM_COL_USER", new EventHandler(menuItem77_Click));
			m_miPC_MsgName				= CreateMenuItem("FORM_COMBINEFORM_COL_TITLE", new EventHandler(menuItem78_Click));
			m_miPC_RecDate				= CreateMenuItem("MENU_RECDATE", new EventHandler(menuItem80_Click));
			m_miPC_Length				= CreateMenuItem("FORM_COMBINEFORM_COL_RECTIME", new EventHandler(menuItem81_Click));
			m_miPC_Format				= CreateMenuItem("MENU_FORMAT", new EventHandler(menuItem82_Click));
			m_miPC_Size					= CreateMenuItem("MENU_SIZE", new EventHandler(menuItem83_Click));
			m_miPC_ArrangeIcons			= CreateMenuItem("MENU_STR_ARRANGE_ICONS", null);
			m_miPC_ArrangeIcons.MenuItems.AddRange(new MenuItem[] {
				m_miPC_FileName, m_miPC_UserName, m_miPC_MsgName, m_miPC_RecDate, m_miPC_Length, m_miPC_Format, m_miPC_Size });
			m_miPC_ConvFileFormat		= CreateMenuItem("MENU_CONVERT_FILEFORMAT", new EventHandler(menuItem85_Click));
			m_miPC_Bar1					= new MenuItem("-");
			m_miPC_Bar2					= new MenuItem("-");
			m_miPC_Bar3					= new MenuItem("-");
			m_miPC						= CreateMenuItem("MENU_MAIN_PC", null);
			m_miPC.MenuItems.AddRange(new MenuItem[] {
				m_miPC_Add, m_miPC_Bar1, m_miPC_Cut, m_miPC_Copy, m_miPC_Past, m_miPC_Bar2,
				m_miPC_FileType, m_miPC_ArrangeIcons, m_miPC_Bar3, m_miPC_ConvFileFormat });
			m_miPC.Popup += new EventHandler(MenuPC_Popup);

			// プレーヤー
			m_miPlayer_Play				= CreateMenuItem("MENU_PLAYBACK", new EventHandler(menuItem95_Click));
			m_miPlayer_Stop				= CreateMenuItem("MENU_STOP", new EventHandler(menuItem96_Click));
			m_miPlayer_Cue				= CreateMenuItem("MENU_STR_CUE", new EventHandler(menuItem97_Click));
			m_miPlayer_Review			= CreateMenuItem("MENU_STR_REVIEW", new EventHandler(menuItem98_Click));
			m_miPlayer_SkipFW			= CreateMenuItem("MENU_SKIP_FW", new EventHandler(menuItem99_Click));
			m_miPlayer_SkipBW			= CreateMenuItem("MENU_SKIP_BW", new EventHandler(menuItem100_Click));
			m_miPlayer_ABRepeat			= CreateMenuItem("MENU_AB_REPEAT", new EventHandler(menuItem101_Click));
			m_miPlayer_SetA				= CreateMenuItem("MENU_SET_A", new EventHandler(menuItem102_Click));
			m_miPlayer_SetB				= CreateMenuItem("MENU_SET_B", new EventHandler(menuItem103_Click));
			m_miPlayer_BookmarkFW		= CreateMenuItem("MENU_BOOKMARK_FW", new EventHandler(menuItem104_Click));
			m_miPlayer_BookmarkBW		= CreateMenuItem("MENU_BOOKMARK_BW", new EventHandler(menuItem105_Click));
			m_miPlayer_EasySearchFW		= CreateMenuItem("MENU_EASY_SEARCH_FW", new EventHandler(menuItem106_Click));
			m_miPlayer_EasySearchBW		= CreateMenuItem("MENU_EASY_SEARCH_BW", new EventHandler(menuItem107_Click));
			// 再生速度 (-50% … +200%)
			m_miPlayer_Speed1			= new MenuItem("-50%", new EventHandler(menuItem109_Click));
			// The speed labels are fixed text, not resources.
			m_miPlayer_Speed2			= new MenuItem("-25%", new EventHandler(menuItem110_Click));
			m_miPlayer_Speed3			= new MenuItem("0%", new EventHandler(menuItem111_Click));
			m_miPlayer_Speed4			= new MenuItem("+50%", new EventHandler(menuItem112_Click));
			m_miPlayer_Speed5			= new MenuItem("+100%", new EventHandler(menuItem113_Click));
			m_miPlayer_Speed6			= new MenuItem("+150%", new EventHandler(menuItem114_Click));
			m_miPlayer_Speed7			= new MenuItem("+200%", new EventHandler(menuItem245_Click));
			m_miPlayer_SetSpeed			= CreateMenuItem("MENU_SET_SPEED", null);
			m_miPlayer_SetSpeed.MenuItems.AddRange(new MenuItem[] {
				m_miPlayer_Speed1, m_miPlayer_Speed2, m_miPlayer_Speed3, m_miPlayer_Speed4,
				m_miPlayer_Speed5, m_miPlayer_Speed6, m_miPlayer_Speed7 });
			m_miPlayer_VoiceUp			= CreateMenuItem("MENU_VOICEUP", new EventHandler(menuItem117_Click));
			m_miPlayer_VolumeUp			= CreateMenuItem("MENU_UP", new EventHandler(menuItem120_Click));
			m_miPlayer_VolumeDown		= CreateMenuItem("MENU_DOWN", new EventHandler(menuItem143_Click));
			m_miPlayer_VolumeMute		= CreateMenuItem("MENU_MUTING", new EventHandler(menuItem165_Click));
			m_miPlayer_Volume			= CreateMenuItem("MENU_VOLUME", null);
			m_miPlayer_Volume.MenuItems.AddRange(new MenuItem[] { m_miPlayer_VolumeUp, m_miPlayer_VolumeDown, m_miPlayer_VolumeMute });
			m_miPlayer_Bar1				= new MenuItem("-");
			m_miPlayer_Bar2				= new MenuItem("-");
			m_miPlayer_Bar3				= new MenuItem("-");
			m_miPlayer_Bar4				= new MenuItem("-");
			m_miPlayer_Bar5				= new MenuItem("-");
			m_miPlayer					= CreateMenuItem("MENU_STR_PLAYER", null);
			m_miPlayer.MenuItems.AddRange(new MenuItem[] {
				m_miPlayer_Play, m_miPlayer_Stop, m_miPlayer_Cue, m_miPlayer_Review, m_miPlayer_Bar1,
				m_miPlayer_SkipFW, m_miPlayer_SkipBW, m_miPlayer_Bar2, m_miPlayer_ABRepeat, m_miPlayer_SetA, m_miPlayer_SetB,
				m_miPlayer_Bar3, m_miPlayer_BookmarkFW, m_miPlayer_BookmarkBW, m_miPlayer_EasySearchFW, m_miPlayer_EasySearchBW,
				m_miPlayer_Bar4, m_miPlayer_SetSpeed, m_miPlayer_VoiceUp, m_miPlayer_Bar5, m_miPlayer_Volume });
			m_miPlayer.Popup += new EventHandler(MenuPlayer_Popup);

			// ツール
			m_miTool_Option				= CreateMenuItem("MENU_MAIN_OPTION", new EventHandler(menuItem127_Click));
			m_miTool_TranscribingKey	= CreateMenuItem("FORM_OP_TAB_HOTKEY", new EventHandler(menuItem129_Click));
			m_miTool_CDRecTool			= CreateMenuItem("MENU_STR_REC", new EventHandler(menuItem115_Click));
			m_miTool_Bar				= new MenuItem("-");
			m_miTool					= CreateMenuItem("MENU_MAIN_TOOL", null);
			m_miTool.MenuItems.AddRange(new MenuItem[] { m_miTool_Option, m_miTool_Bar, m_miTool_TranscribingKey, m_miTool_CDRecTool });
			m_miTool.Popup += new EventHandler(MenuTool_Popup);

			// ヘルプ
			m_miHelp_HelpTopics			= CreateMenuItem("MENU_MAIN_HELP_TOPICS", new EventHandler(menuItem130_Click));
			m_miHelp_Version			= CreateMenuItem("MENU_MAIN_VERSION", new EventHandler(menuItem131_Click));
			m_miHelp_Bar				= new MenuItem("-");
			m_miHelp					= CreateMenuItem("MENU_HELP", null);
			m_miHelp.MenuItems.AddRange(new MenuItem[] { m_miHelp_HelpTopics, m_miHelp_Bar, m_miHelp_Version });
			m_miHelp.Popup += new EventHandler(MenuHelp_Popup);

			// The order here is the order of the menu bar.
			m_mainMenu.MenuItems.AddRange(new MenuItem[] { m_miFile, m_miEdit, m_miView, m_miICD, m_miPC, m_miPlayer, m_miTool, m_miHelp });
		}

		//--------------------------
		// 編集メニュー
		//--------------------------
		private int MenuEdit_Update(System.Object sender, System.EventArgs e)
		{
			try {
				// 全て不可にしてから、フォーカスのあるリストで使えるものを可にする
				m_miEdit_ChangeUserName.Enabled = false;
				// Resetting first means an exception or an unfocused list leaves these items
				// disabled. Select All stays enabled in every case.
				m_miEdit_ChangeMsgName.Enabled = false;
				m_miEdit_EditBookmark.Enabled = false;
				m_miEdit_Divide.Enabled = false;
				m_miEdit_Combine.Enabled = false;
				m_miEdit_SelectAll.Enabled = true;

				// やり直し情報がある場合
				m_miEdit_Undo.Enabled = (m_arrUndoInfo.Count > 0);

				// The first focused list that matches wins. With none focused, only Undo and
				// Select All can be enabled.
				if(IsFocusedDeviceFolderList()) {
					MenuEditDeviceFolder();
				}
				else if(IsFocusedDeviceFileList()) {
					MenuEditDeviceFile();
				}
				else if(IsFocusedPCFolderTree()) {
					MenuEditPCFolder();
				}
				else if(IsFocusedPCFileList()) {
					MenuEditPCFile();
				}
			}
			catch(Exception exc) {
				// An exception keeps the items set so far and is only logged; the return value is
				// always 0.
				Debug.WriteLine(exc.ToString());
			}

			return (0);
		}

		//--------------------------
		// ICレコーダーメニュー
		//--------------------------
		private int MenuICD_Update(System.Object sender, System.EventArgs e)
		{
			try {
				// Device commands need both a selected device and an enabled device view.
				bool bDevice = IsSelectedDevice() && m_bDevViewEnable;

				// PCへ保存：フォーカスのあるデバイス側リストで選択がある場合
				m_miICD_PCSave.Enabled = bDevice &&
					((IsFocusedDeviceFolderList() && IsSelectedDeviceFolderList()) ||
					(IsFocusedDeviceFileList() && IsSelectedDeviceFileList()));
				m_miICD_Whole.Enabled = bDevice;
				m_miICD_Move.Enabled = bDevice && IsFocusedDeviceFileList() && IsSelectedDeviceFileList();
				m_miICD_Sort.Enabled = bDevice;
				// Changing the folder icon needs exactly one folder selected.
				m_miICD_FolderIcon.Enabled = bDevice && (listView3.SelectedItems.Count == 1);
				// Selecting a device only needs one entry in the combo box, not a current device.
				m_miICD_SelectICD.Enabled = (comboBox1.Items.Count > 0);
				m_miICD_SettingICD.Enabled = bDevice;

				// 並べ替えの列 (1 ユーザー名、2 タイトル、3 録音日、4 録音時間)
				m_miICD_UserName.Checked = (m_nDeviceFileSortColumnNo == 1);
				// The column number starts at -1 after InitDeviceViewValiable, which checks none
				// of these items.
				m_miICD_MsgName.Checked = (m_nDeviceFileSortColumnNo == 2);
				m_miICD_RecDate.Checked = (m_nDeviceFileSortColumnNo == 3);
				m_miICD_Length.Checked = (m_nDeviceFileSortColumnNo == 4);
			}
			catch(Exception exc) {
				Debug.WriteLine(exc.ToString());
			}

			return (0);
		}

		//--------------------------
		// PCメニュー
		//--------------------------
		private int MenuPC_Update(System.Object sender, System.EventArgs e)
		{
			try {
				m_miPC_Add.Enabled = false;
				m_miPC_Cut.Enabled = false;
				m_miPC_Copy.Enabled = false;
				m_miPC_Past.Enabled = false;
				m_miPC_ConvFileFormat.Enabled = false;
				// Sorting by file name is always available; the other arrange items keep their
				// enabled state.
				m_miPC_FileName.Enabled = true;

				if(IsFocusedPCFolderTree()) {
					MenuPCPCFolder();
				}
				else if(IsFocusedPCFileList()) {
					MenuPCPCFile();
				}

				// 並べ替えの列 (listView2 の列の順)
				MenuItem[] arrangeItems = { m_miPC_FileName, m_miPC_UserName, m_miPC_MsgName, m_miPC_RecDate,
					m_miPC_Length, m_miPC_Format, m_miPC_Size };
				// The array index is the sort column number: 0 checks File name, 6 checks Size,
				// and any other value checks nothing.
				for(int i = 0; i < arrangeItems.Length; i++) {
					arrangeItems[i].Checked = (m_nPCFileSortColumnNo == i);
				}
			}
			catch(Exception exc) {
				Debug.WriteLine(exc.ToString());
			}

			return (0);
		}

		//--------------------------
		// ツールメニュー
		//--------------------------
		private int MenuTool_Click(System.Object sender, System.EventArgs e)
		{
			try {
				// Only the check mark follows the setting here.
				m_miTool_TranscribingKey.Checked = icdRegData.GetSetHotKey();
			}
			catch(Exception exc) {
				Debug.WriteLine(exc.ToString());
			}

			return (0);
		}

		//--------------------------
		// メインメニューの状態をフォーカスのあるリストに合わせる (コンテキストメニューが写す)
		//--------------------------
		private void UpdateMainMenuState()
		{
			// Context menus copy enabled states from these four menus, so every ShowContextMenu_*
			// method calls this first. The View, Player, Tool and Help menus are not refreshed.
			MenuFile_Popup(this, EventArgs.Empty);
			MenuEdit_Update(this, EventArgs.Empty);
			MenuICD_Update(this, EventArgs.Empty);
			MenuPC_Update(this, EventArgs.Empty);
		}

		#endregion

		#region Context Menu

		//--------------------------
		// デバイスフォルダ
		//--------------------------
		private void ShowContextMenu_DeviceFolder(Point pt)
		{
			UpdateMainMenuState();

			// Each context item mirrors the main menu item for the same command, as refreshed just
			// above.
			menuItem134.Enabled = m_miEdit_ChangeMsgName.Enabled;		// タイトルの変更
			menuItem2.Enabled = m_miICD_FolderIcon.Enabled;
			menuItem139.Enabled = m_miFile_Delete.Enabled;
			menuItem140.Enabled = m_miFile_ChangeFileName.Enabled;
			menuItem144.Enabled = m_miFile_ICDFolder.Enabled;
			menuItem146.Enabled = m_miICD_PCSave.Enabled;

			// The menu is attached even when it is not shown, so its shortcuts work from the
			// keyboard.
			listView3.ContextMenu = contextMenu1;
			if(m_bReadyCMenuDeviceFolder) {		// 右クリックから、一度だけ (キーからは呼ぶ側が表示する)
				m_bReadyCMenuDeviceFolder = false;
				contextMenu1.Show(listView3, pt);
			}
		}

		//--------------------------
		// デバイスフォルダリストの空白部
		//--------------------------
		private void ShowContextMenu_DeviceFolderList(Point pt)
		{
			UpdateMainMenuState();

			menuItem147.Enabled = m_miFile_ICDFolder.Enabled;

			listView3.ContextMenu = contextMenu2;
			if(m_bReadyCMenuDeviceFolder) {
				m_bReadyCMenuDeviceFolder = false;
				contextMenu2.Show(listView3, pt);
			}
		}

		//--------------------------
		// デバイスファイル
		//--------------------------
		private void ShowContextMenu_DeviceFile(Point pt)
		{
			UpdateMainMenuState();

			menuItem148.Enabled = m_miEdit_ChangeUserName.Enabled;
			menuItem149.Enabled = m_miEdit_ChangeMsgName.Enabled;
			menuItem151.Enabled = m_miEdit_EditBookmark.Enabled;
			menuItem154.Enabled = m_miEdit_Divide.Enabled;
			menuItem155.Enabled = m_miEdit_Combine.Enabled;
			// Play needs a usable player and exactly one selected file.
			menuItem157.Enabled = m_bCanUsePlayer && (listView1.SelectedItems.Count == 1);	// 再生
			menuItem159.Enabled = m_miFile_Mail.Enabled;
			menuItem160.Enabled = m_miFile_VoiceRecognition.Enabled;
			menuItem164.Enabled = m_miICD_Move.Enabled;
			menuItem167.Enabled = m_miFile_Delete.Enabled;
			menuItem168.Enabled = m_miFile_ChangeFileName.Enabled;
			menuItem172.Enabled = m_miICD_PCSave.Enabled;

			listView1.ContextMenu = contextMenu3;
			if(m_bReadyCMenuDeviceFile) {
				m_bReadyCMenuDeviceFile = false;
				contextMenu3.Show(listView1, pt);
			}
		}

		//--------------------------
		// PCファイル
		//--------------------------
		private void ShowContextMenu_PCFile(Point pt)
		{
			UpdateMainMenuState();

			menuItem203.Enabled = m_miEdit_ChangeUserName.Enabled;
			menuItem204.Enabled = m_miEdit_ChangeMsgName.Enabled;
			menuItem210.Enabled = m_miEdit_EditBookmark.Enabled;
			menuItem213.Enabled = m_miEdit_Divide.Enabled;
			menuItem214.Enabled = m_miEdit_Combine.Enabled;
			menuItem216.Enabled = m_bCanUsePlayer && (listView2.SelectedItems.Count == 1);	// 再生
			menuItem211.Enabled = m_miPC_ConvFileFormat.Enabled;
			menuItem218.Enabled = m_miFile_Mail.Enabled;
			menuItem219.Enabled = m_miFile_VoiceRecognition.Enabled;
			menuItem221.Enabled = m_miPC_Cut.Enabled;
			menuItem222.Enabled = m_miPC_Copy.Enabled;
			menuItem223.Enabled = m_miPC_Past.Enabled;
			menuItem232.Enabled = m_miFile_Delete.Enabled;
			menuItem233.Enabled = m_miFile_ChangeFileName.Enabled;
			menuItem237.Enabled = m_miPC_Add.Enabled;

			// Marks that the PC file menu was opened; nothing here resets it.
			m_bPCListContextOpen = 1;
			listView2.ContextMenu = contextMenu8;
			if(m_bReadyCMenuPCFile) {
				m_bReadyCMenuPCFile = false;
				contextMenu8.Show(listView2, pt);
			}
		}

		//--------------------------
		// PCファイルリストの空白部
		//--------------------------
		private void ShowContextMenu_PCFileList(Point pt)
		{
			UpdateMainMenuState();

			// Paste follows the clipboard content rather than m_miPC_Past.
			menuItem247.Enabled = !isEmptyClipboard();		// 貼り付け
			menuItem249.Enabled = m_miFile_PCFolder.Enabled;

			listView2.ContextMenu = contextMenu9;
			if(m_bReadyCMenuPCFile) {
				m_bReadyCMenuPCFile = false;
				contextMenu9.Show(listView2, pt);
			}
		}

		//--------------------------
		// キーを押したリストに、いまのメニューを付ける (付いているメニューのショートカットが効く)
		//--------------------------
		private void ListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			bool bSelected = (((ListView)sender).SelectedItems.Count != 0);
			// The ready flags are false on keyboard entry, so these calls only attach menus and
			// never pop them up.
			if(sender == listView3 && bSelected) {
				ShowContextMenu_DeviceFolder(Point.Empty);
			}
			else if(sender == listView3) {
				ShowContextMenu_DeviceFolderList(Point.Empty);
			}
			else if(sender == listView2 && bSelected) {
				ShowContextMenu_PCFile(Point.Empty);
			}
			else if(sender == listView2) {
				ShowContextMenu_PCFileList(Point.Empty);
			}
			else if(bSelected) {
				ShowContextMenu_DeviceFile(Point.Empty);
			}
			else {
				// With no device file selected, the device file list gets no menu, so none of its
				// shortcuts apply.
				listView1.ContextMenu = null;
			}
		}

		//--------------------------
		// PCのファイルの種類 (toolBar1 の種類ボタン)
		//--------------------------
		private void ShowContextMenu_PCFileType(Point pt)
		{
			ContextMenu contextMenu = new ContextMenu();
			// Clones are needed because the originals already belong to m_miPC_FileType; CloneMenu
			// carries their Click handlers. A new menu is built on every call.
			MenuItem[] items = new MenuItem[]
			{
				m_miPC_VOISCAPE.CloneMenu(),
				m_miPC_DVF.CloneMenu(),
				m_miPC_MSV.CloneMenu(),
				m_miPC_MP3.CloneMenu(),
				m_miPC_WAV.CloneMenu()
			};
			contextMenu.MenuItems.AddRange(items);
			contextMenu.Show(this, pt);
		}

		#endregion

		#region Focus

		//--------------------------
		// フォーカスのあるリスト (m_nViewSelectSide と各リストの種類)
		//--------------------------
		private void PCFolderTree_Enter(object sender, System.EventArgs e)
		{
			m_nViewSelectSide = VIEW_SELECT_SIDE.PC_SIDE;
			m_nPCListType = LIST_TYPE.FOLDER_LIST;
			EnabledButtons();
		}

		private void PCFileList_Enter(object sender, System.EventArgs e)
		{
			m_nViewSelectSide = VIEW_SELECT_SIDE.PC_SIDE;
			m_nPCListType = LIST_TYPE.FILE_LIST;
			// m_nLastFocusView changes only on the two file lists. After the folder list or tree
			// takes focus, the divide and combine buttons keep following the last file list.
			m_nLastFocusView = (short)PANEL_TYPE.PC_FILE_LIST;
			// ListView_Click_State is 1 for the device file list and 2 for the PC file list.
			ListView_Click_State = 2;
			EnabledButtons();
		}

		private void ListView3Enter(object sender, System.EventArgs e)
		{
			m_nViewSelectSide = VIEW_SELECT_SIDE.DEVICE_SIDE;
			m_nDeviceLisType = LIST_TYPE.FOLDER_LIST;
			EnabledButtons();
		}

		private void DeviceFileList_Enter(object sender, System.EventArgs e)
		{
			m_nViewSelectSide = VIEW_SELECT_SIDE.DEVICE_SIDE;
			m_nDeviceLisType = LIST_TYPE.FILE_LIST;
			m_nLastFocusView = (short)PANEL_TYPE.DEVICE_FILE_LIST;
			ListView_Click_State = 1;
			EnabledButtons();
		}

		#endregion

		#region Button State

		//--------------------------
		// ボタンバーなどコマンドのイネーブル更新
		//--------------------------
		private void Command_renewal()
		{
			EnabledMainToolBarButtons();
			EnabledPCToolBarButtons();
		}

		//--------------------------
		// ツールバーの大きさを変えた後：設定に残す
		//--------------------------
		private void Command_size_change()
		{
			icdRegData.SetToolBarState(ToolBarState);
		}

		//--------------------------
		// ツールバー、中央ボタン、プレーヤーボタンの更新
		//--------------------------
		private void EnabledButtons()
		{
			Command_renewal();

			// ［PCへ保存］［ICレコーダーへ追加］
			EnabledPCSaveButton();
			EnabledAddICRecorderButton();

			// デバイスファイルの上下 (選択が必要、可にするだけなので先に不可に)
			m_tbtnDeviceUp.Enabled = false;
			m_tbtnDeviceDown.Enabled = false;
			if(IsFocusedDeviceFileList() && IsSelectedDeviceFileList()) {
				SetEnableDeviceToolbarUpDown();
			}

			// 分割・結合ボタン
			if(m_nLastFocusView == (short)PANEL_TYPE.DEVICE_FILE_LIST) {
				// This follows the last file list that had focus, not the current focus.
				DevideAndCombineButtonEnable(listView1);
			}
			else if(m_nLastFocusView == (short)PANEL_TYPE.PC_FILE_LIST) {
				DevideAndCombineButtonEnable(listView2);
			}
		}

		//--------------------------
		// メインツールバー
		//--------------------------
		private void EnabledMainToolBarButtons()
		{
			bool bDevice = IsSelectedDevice();

			// 全て不可にしてから、フォーカスのあるリストで使えるものを可にする
			m_tbtnMainDelete.Enabled = false;
			m_tbtnMainMail.Enabled = false;
			m_tbtnMainVoiceRecognition.Enabled = false;

			// Unlike the Edit menu, this check tolerates a null undo list.
			m_tbtnMainUndo.Enabled = (m_arrUndoInfo != null && m_arrUndoInfo.Count > 0);
			m_tbtnMainAllSave.Enabled = bDevice;
			m_tbtnMainSelectIcd.Enabled = (comboBox1.Items.Count > 0);
			m_tbtnMainSetupIcd.Enabled = bDevice;
			m_tbtnMainSimplePlayer.Enabled = m_bCanUsePlayer;

			if(IsFocusedDeviceFolderList()) {
				// Folders can be deleted only when CanDeleteFolders returns 0.
				if(IsSelectedDeviceFolderList() && m_pIadManager.CanDeleteFolders() == 0) {
					m_tbtnMainDelete.Enabled = true;
				}
			}
			else if(IsFocusedDeviceFileList()) {
				if(IsSelectedDeviceFileList()) {
					m_tbtnMainDelete.Enabled = true;
					m_tbtnMainMail.Enabled = (listView1.SelectedItems.Count == 1);
					// Mail needs exactly one file, and voice recognition needs m_bExistDragon.
					m_tbtnMainVoiceRecognition.Enabled = m_bExistDragon;
				}
			}
			else if(IsFocusedPCFolderTree()) {
				FolderNode node = treeView2.SelectedNode as FolderNode;
				// Only tree nodes with bit 0x0008 set in m_RenewFlag allow deletion.
				if(node != null && (node.m_RenewFlag & 0x0008) != 0) {
					m_tbtnMainDelete.Enabled = true;
				}
			}
			else if(IsFocusedPCFileList()) {
				SetEnableToolbarInPCFile();
			}
		}

		//--------------------------
		// メインツールバーのボタン：オプションの表示タブの順 (0 は区切り線、他はボタンの Tag；1 と 2 は「元に戻す」)、削除ボタンは先頭
		//--------------------------
		private void ArrangeMainToolBar()
		{
			// Each code maps to index nCmd - 1: codes 1 and 2 both give Undo, 3 gives All Save, 11
			// gives Help, and codes above 11 throw. For example, {3, 0, 9} builds Delete, All
			// Save, a separator, Simple Player.
			ToolBarButton[] tbtnCmd = { m_tbtnMainUndo, m_tbtnMainUndo, m_tbtnMainAllSave, m_tbtnMainSelectIcd, m_tbtnMainSetupIcd,
				m_tbtnMainVoiceRecognition, m_tbtnMainMail, m_tbtnMainCDRec, m_tbtnMainSimplePlayer, m_tbtnMainOption, m_tbtnMainHelp };

			m_toolBarMain.Buttons.Clear();
			// Delete is always the first button, whatever the saved order says.
			m_toolBarMain.Buttons.Add(m_tbtnMainDelete);
			foreach (int nCmd in icdRegData.GetCmdOrder())
			{
				// A fresh separator is made for each code, so separators are never dropped as
				// duplicates, while a button listed twice (Undo via 1 and 2) is added once. Codes
				// of 0 or below give a separator.
				ToolBarButton tbtn = new ToolBarButton();
				tbtn.Style = ToolBarButtonStyle.Separator;
				if (nCmd > 0)
				{
					tbtn = tbtnCmd[nCmd - 1];
				}
				if (!m_toolBarMain.Buttons.Contains(tbtn))
				{
					m_toolBarMain.Buttons.Add(tbtn);
				}
			}
		}

		#endregion

		#region Dialog

		//--------------------------
		// オプション
		//--------------------------
		private unsafe void ShowOptionForm()
		{
			MainOptionForm optionForm = new MainOptionForm((HWND__*)this.Handle.ToPointer());

			if(optionForm.ShowDialog(this) == DialogResult.OK) {
				// 再生タブ：早送り・早戻しの秒数
				if(m_bCanUsePlayer) {
					// The search seconds are applied again because the option form may have
					// changed them in the settings.
					Module1.SetPlayerEasySearch(m_pVoicePlayer, icdRegData.GetSrhSkip(), icdRegData.GetSrhBack());
				}
				// 表示タブ：ツールバーのボタン、一覧の表示項目
				ArrangeMainToolBar();
				RefreshView(VIEW_SELECT_SIDE.JUSTVIEW_FLAG, LIST_TYPE.JUSTVIEW_FLAG);
			}
			optionForm.Dispose();
		}

		//--------------------------
		// ヘルプの目次
		//--------------------------
		private void ShowHelpTopics()
		{
			CHtmlHelper.Open(1);
		}

		//--------------------------
		// バージョン情報
		//--------------------------
		private void ShowVersionInfo()
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;

			// The version comes from the running assembly and is shown after the window title.
			MessageBox.Show(this, this.Text + "  " + version.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion
	}

	#endregion
}
