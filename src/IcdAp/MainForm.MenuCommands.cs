/*
 * Handles the main window's menu and context-menu commands, mostly by forwarding each click to one
 * form operation and returning 0. It keeps the check marks and enabled states of the View and
 * Player menus in step with form fields and stored settings. It also removes a detached device
 * from the device combo and selection form, and reacts to expansion and selection in the PC folder
 * tree. Each folder selection is appended to a navigation history held in m_arrRireki with
 * m_nRirekiCurrentIndex. The back and forward drop-down menus each mirror up to nine neighbouring
 * entries, and their position lists map a clicked item back to a history index.
 * MoveParentDirectory sets m_bRirekiClear so that the next history append drops the forward
 * entries.
 */
namespace IcdAp
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Resources;

    public partial class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Removes a detached device from the device combo box and from the device selection form,
		/// then restores the device selection and refreshes the PC side. The combo index is read
		/// before RemoveAt because removal shifts later entries down. For example, with devices 0,
		/// 1 and 2 and index 1 selected, detaching 1 makes nComboIndex equal nDetachDeviceNo, so
		/// the device view is disabled. Always returns 0.
		/// </summary>
		private int ExecTaskDetachForFindDevice(int nDetachDeviceNo, String strDevStr)
		{
			int			nSelectDevice = -1;
			int			retEnabled;
			String		strCombo = "";
			int			nComboIndex = 0;

			// IsWindowEnabled (Win32) returns nonzero when the form accepts input; the selection
			// below is restored only in that case.
			retEnabled = IsWindowEnabled(this.Handle);

			if(m_pIadManager != null) {
				// The device number comes from the manager rather than the combo, and stays -1
				// when there is no manager.
				nSelectDevice = m_pIadManager.GetCurrentSelectDeviceNo();
			}

			strCombo = this.comboBox1.Text;
			nComboIndex = this.comboBox1.SelectedIndex;

			this.comboBox1.Items.RemoveAt(nDetachDeviceNo);

			if(m_SelectIcdForm != null) {
				m_SelectIcdForm.RemoveDeviceByNo(nDetachDeviceNo);
			}

			if(( m_bDevViewEnable )&&(retEnabled != 0)) {
				// Setting -1 clears the combo selection; this runs only when the device view is on
				// and the window is enabled.
				this.comboBox1.SelectedIndex = nSelectDevice;
			}

			m_lstUtil.BeginSelection(this.listView2);


			// 現在選択されているデバイスがないなら、デバイスの内容を削除
			// 切り離す

			if(nComboIndex == nDetachDeviceNo) {
				EnableDeviceView(false);
			}

			// When the current PC path is on a drive that is no longer available, the tree moves
			// to My Computer instead of refreshing a path that cannot be listed. Any other path is
			// redrawn with UpdatePCSide(false).
			if(CUnitFolder.isDrive(m_strCurrentLocatePath) != 0) {
				if(CUnitFolder.isAvailableDrive(Path.GetPathRoot(m_strCurrentLocatePath)) == 0) {
					m_PCFolderView.SelectMyComputer();
				}
				else {
					UpdatePCSide(false);
				}
			}
			else {
				UpdatePCSide(false);
			}
			
			// Toolbar buttons are re-evaluated last, after the device list and PC view have
			// changed.
			EnabledMainToolBarButtons();

			return (0);
		}

		/// <summary>
		/// Selects every item in whichever list view has focus, then rebuilds that side's selection
		/// order and makes its entry 0 the current item. Nothing happens when GetActiveListView or
		/// SetListViewItemSelect returns -1. The order is rebuilt only when the focused side shows
		/// a file list with at least one item. Returns 0.
		/// </summary>
		private int MenuEditSelectAll_Click(System.Object sender, System.EventArgs e) 
		{
			ListView	lstChangeListView = null;
			int			nApiRetSetFocus;
			int			nApiRetFocus;

			nApiRetFocus = GetActiveListView(ref lstChangeListView);

			// ListViewのフォーカスを切り替え
			if(nApiRetFocus != -1) {
				// Index -1 with true is the select-all form of this call; its result is checked
				// for -1 in the same way as the focus lookup.
				nApiRetSetFocus = SetListViewItemSelect(lstChangeListView, -1, true, false);

				if(nApiRetSetFocus != -1) {
					if(lstChangeListView.Items.Count > 0 ) {
						if( m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE ) {
							if( m_nDeviceLisType == LIST_TYPE.FILE_LIST ) {
								// The old order is cleared first so that SetSelectOrderReverse
								// builds it only from the items now selected.
								m_DeviceFileOrder.Clear();
								m_DeviceFileOrder.SetSelectOrderReverse(lstChangeListView.SelectedItems);
								SelectDeviceFileListItem(0);
							}
						}
						else if( m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE ) {
							if( m_nPCListType == LIST_TYPE.FILE_LIST ) {
								m_PCFileOrder.Clear();
								m_PCFileOrder.SetSelectOrderReverse(lstChangeListView.SelectedItems);
								SelectPCFileListItem(0);
							}
						}
					}
				}
			}
                
			return (0);
		}

		private int MenuViewToolBarBigicon_Click(System.Object sender, System.EventArgs e) 
		{
			int	nApiRetToolBar;

			// MainForm_Resize is re-run after a successful change so the layout follows the new
			// toolbar; this is skipped when the change returns -1.
			nApiRetToolBar = ChangeToolBarIconSize(TOOLBAR_TYPE.LARGEICON);

			if(nApiRetToolBar != -1) {
				MainForm_Resize(sender, e);
			}

			return (0);
		}

		private int MenuViewToolBarSmallicon_Click(System.Object sender, System.EventArgs e) 
		{
			int	nApiRetToolBar;

			// Same as the large-icon handler, using the small icon size.
			nApiRetToolBar = ChangeToolBarIconSize(TOOLBAR_TYPE.SMALLICON);

			if(nApiRetToolBar != -1) {
				MainForm_Resize(sender, e);
			}

			return (0);
		}

		private int MenuViewPictureWindow_Click(System.Object sender, System.EventArgs e) 
		{
			// Toggles the window: a docking state of 0 shows the picture window, and any other
			// value hides it.
			if(icdRegData.GetDockingPictureState() == 0) {
				ShowPictureWindow();
			}
			else {
				HidePictureWindow();
			}

			return (0);
		}

		private int MenuViewPictureWindowSeparation_Click(System.Object sender, System.EventArgs e) 
		{
			SeparatePictureWindow();

			return (0);
		}

		private int MenuViewThumbnail_Click(System.Object sender, System.EventArgs e) 
		{
			// Reuses the thumbnail label's click handler, so the menu and the label take the same
			// path.
			lblThumbnail_Click (sender,e);

			return (0);
		}

		private int MenuViewICRecTitlePic_Click(System.Object sender, System.EventArgs e) 
		{
			ChangeDeviceListLargePic();
  
			return (0);
		}

		private int MenuViewICRecDetail_Click(System.Object sender, System.EventArgs e) 
		{
			ChangeDeviceListDetail();

			return (0);
		}

		private int MenuViewPCTitlePic_Click(System.Object sender, System.EventArgs e) 
		{
			ChangePCListLargePic();
  
			return (0);
		}

		private int MenuViewPCDetail_Click(System.Object sender, System.EventArgs e) 
		{
			ChangePCListDetail();

			return (0);
		}

		private int MenuViewSimplePlayerMode_Click(Object sender, System.EventArgs e) 
		{
			ConvertSimplePlayerMode();

			return (0);
		}

		private int MenuViewUpdate_Click(System.Object sender, System.EventArgs e) 
		{
			// Clears the list check marks and the player before RefreshView, so nothing from the
			// old view stays loaded; NOTHING in both arguments passes no side or list type.
			ClearListViewItemCheck();
			ClearPlayer();
			RefreshView(VIEW_SELECT_SIDE.NOTHING, LIST_TYPE.NOTHING);

			return(0);
		}


		// IC Recorder Menu
		private int MenuICRecPC_Click(System.Object sender, System.EventArgs e) 
		{
			SaveDevice();

			return (0);
		}

		private int MenuICRecAllSave_Click(System.Object sender, System.EventArgs e)
		{
			ExecSaveAll();
			return(0);
		}

		private int MenuICRecAllDelete_Click(System.Object sender, System.EventArgs e)
		{
			ExecDeleteAll();
			return(0);
		}

		private int MenuICRecMove_Click(System.Object sender, System.EventArgs e) 
		{
			MoveDeviceFile();
			return (0);
		}

		private int MenuICRecSortReverseOrder_Click(System.Object sender, System.EventArgs e) 
		{
			SortDeviceMessagesReverse();
			return (0);
		}

		private int MenuICRecSortUsername_Click(System.Object sender, System.EventArgs e) 
		{
			SortDeviceMessagesByUserName();
			return (0);
		}

		private int MenuICRecSortTitle_Click(System.Object sender, System.EventArgs e) 
		{
			SortDeviceMessagesByTitle();
			return (0);
		}

		private int MenuICRecSortRecDate_Click(System.Object sender, System.EventArgs e) 
		{
			SortDeviceMessagesByRecDate();
			return (0);
		}

		private int MenuICRecSortRecTime_Click(System.Object sender, System.EventArgs e) 
		{
			SortDeviceMessagesByRecTime();
			return (0);
		}

		private int MenuICRecChangeFoldeIcon_Click(System.Object sender, System.EventArgs e) 
		{
			ChangeFolderIcon();

			return (0);
		}

		private int MenuICRecSelect_Click(System.Object sender, System.EventArgs e)
		{
			SelectICRecorder();
			return (0);
		}

		private int MenuICRecSetup_Click(System.Object sender, System.EventArgs e)
		{
			SetupICRecorder();

			return (0);
		}


		// PC Menu
		private int MenuPcAddtoICRec_Click(System.Object sender, System.EventArgs e) 
		{
			// The PC folder and PC file context menus make this same AddDevice call (true,
			// FOLDER_ADD, -1).
			AddDevice(true, DEVICE_ADD_TYPE.FOLDER_ADD, -1);
			return (0);
		}

		private int MenuPCCut_Click(System.Object sender, System.EventArgs e) 
		{
			CutPC();
			return (0);
		}

		private int MenuPCCopy_Click(System.Object sender, System.EventArgs e) 
		{
			CopyPC();
			return (0);
		}

		private int MenuPCPaste_Click(System.Object sender, System.EventArgs e) 
		{
			// The paste target is taken from the search path and the tree's selected node before
			// pasting. m_treeCurrent becomes null when the selected node is not a FolderNode.
			m_strCurrentLocatePath = m_strCurrentSearchPath;
			m_treeCurrent = this.treeView2.SelectedNode as FolderNode;
			ExecuteClippingData(CLIPPING_DATA_PASTE_TYPE.MENU_PASTE_MY_FILE);
			return (0);
		}

		private int MenuPCIconOrderFilename_Click(System.Object sender, System.EventArgs e) 
		{
			SortPCFileListByFileName();
			return (0);
		}

		private int MenuPCIconOrderUsername_Click(System.Object sender, System.EventArgs e) 
		{
			SortPCFileListByUserName();
			return (0);
		}

		private int MenuPCIconOrderTitle_Click(System.Object sender, System.EventArgs e) 
		{
			SortPCFileListByTitle();
			return (0);
		}

		private int MenuPCIconOrderRecDate_Click(System.Object sender, System.EventArgs e) 
		{
			SortPCFileListByRecDate();
			return (0);
		}

		private int MenuPCIconOrderRecTime_Click(System.Object sender, System.EventArgs e) 
		{
			SortPCFileListByRecTime();
			return (0);
		}

		private int MenuPCIconOrderFormat_Click(System.Object sender, System.EventArgs e) 
		{
			SortPCFileListByFormat();
			return (0);
		}

		private int MenuPCIconOrderSize_Click(System.Object sender, System.EventArgs e)
		{
			SortPCFileListBySize();
			return (0);
		}

		private int MenuPCConvertFormat_Click(object sender, System.EventArgs e) 
		{
			ConvertFormat();
			return (0);
		}


		// Player Menu
		private int MenuPlayerPlay_Click(object sender, System.EventArgs e) 
		{
			Play();

			return (0);
		}

		private int MenuPlayerStop_Click(object sender, System.EventArgs e) 
		{
			Stop();

			return (0);
		}

		private int MenuPlayerCue_Click(object sender, System.EventArgs e) 
		{
			Cue();

			return (0);
		}

		private int MenuPlayerReview_Click(object sender, System.EventArgs e) 
		{
			Review();

			return (0);
		}

		private int MenuPlayerNextMessage_Click(object sender, System.EventArgs e) 
		{
			NextMessage();

			return (0);
		}

		private int MenuPlayerLastMessage_Click(object sender, System.EventArgs e) 
		{
			LastMessage();

			return (0);
		}

		private int MenuPlayerABRepeat_Click(object sender, System.EventArgs e) 
		{
			EnabledChangeABRepeat();

			return (0);
		}

		private int MenuPlayerPositionA_Click(object sender, System.EventArgs e) 
		{
			SetRepeatPositionA();

			return (0);
		}

		private int MenuPlayerPositionB_Click(object sender, System.EventArgs e) 
		{
			SetRepeatPositionB();

			return (0);
		}

		private int MenuPlayerNextBookmark_Click(object sender, System.EventArgs e) 
		{
			NextBookmark();

			return (0);
		}

		private int MenuPlayerLastBookmark_Click(object sender, System.EventArgs e) 
		{
			LastBookmark();

			return (0);
		}

		private int MenuPlayerEasySearchForward_Click(object sender, System.EventArgs e) 
		{
			EasySearchForward();

			return (0);
		}

		private int MenuPlayerEasySearchBack_Click(object sender, System.EventArgs e) 
		{
			EasySearchBack();

			return (0);
		}

		private int MenuPlayerDPCM50_Click(object sender, System.EventArgs e) 
		{
			// Each DPC menu handler passes one fixed slider position straight to
			// SetDPCSliderValue, from -10 here up to 40 in the P200 handler.
			SetDPCSliderValue(-10);

			return (0);
		}

		private int MenuPlayerDPCM25_Click(object sender, System.EventArgs e) 
		{
			SetDPCSliderValue(-5);

			return (0);
		}

		private int MenuPlayerDPC0_Click(object sender, System.EventArgs e) 
		{
			SetDPCSliderValue(0);

			return (0);
		}

		private int MenuPlayerDPCP50_Click(object sender, System.EventArgs e) 
		{
			SetDPCSliderValue(10);

			return (0);
		}

		private int MenuPlayerDPCP100_Click(object sender, System.EventArgs e) 
		{
			SetDPCSliderValue(20);

			return (0);
		}

		private int MenuPlayerDPCP150_Click(object sender, System.EventArgs e) 
		{
			SetDPCSliderValue(30);

			return (0);
		}

		private int MenuPlayerDPCP200_Click(object sender, System.EventArgs e) 
		{
			SetDPCSliderValue(40);

			return (0);
		}

		private int MenuPlayerDigitalVoiceUp_Click(object sender, System.EventArgs e) 
		{
			EnabledChangeVoiceUp();

			return (0);
		}

		private int MenuPlayerVoiceUp_Click(object sender, System.EventArgs e) 
		{
			SetVolumeUpSliderValue();

			return (0);
		}

		private int MenuPlayerVoiceDown_Click(object sender, System.EventArgs e) 
		{
			SetVolumeDownSliderValue();

			return (0);
		}

		private int MenuPlayerMute_Click(object sender, System.EventArgs e) 
		{
			EnabledChangeMute();

			return (0);
		}

		private int MenuToolOption_Click(object sender, System.EventArgs e) 
		{
			ShowOptionForm();

			return (0);
		}

		private int MenuToolHotKey_Click(object sender, System.EventArgs e) 
		{
			// Flips the stored hot-key setting first, then registers or cancels the hot key to
			// match the new value.
			if(icdRegData.GetSetHotKey() == false) {
				icdRegData.SetSetHotKey(true);
				SetHotKey();
			}
			else {
				icdRegData.SetSetHotKey(false);
				CancelHotKey();
			}

			return (0);
		}

		private int MenuToolCDR_Click(object sender, System.EventArgs e) 
		{
			ExecuteCDRecorder();

			return (0);
		}

		private int MenuHelpTopics_Click(object sender, System.EventArgs e)
		{
            ShowHelpTopics();
			return (0);
		}

		private int MenuHelpVersion_Click(object sender, System.EventArgs e) 
		{
			ShowVersionInfo();

			return (0);
		}


		// Context Message(Folder)
		private int ContextMessageFolderTitle_Click(object sender, System.EventArgs e) 
		{
			UpdateTitle();

			return (0);
		}

		private int ContextMessageFolderIcon_Click(object sender, System.EventArgs e) 
		{
			ChangeFolderIcon();

			return (0);
		}

		private int ContextMessageFolderDelete_Click(object sender, System.EventArgs e) 
		{
			DeleteFolderAndFile();

			return (0);
		}

		private int ContextMessageFolderFilename_Click(object sender, System.EventArgs e) 
		{
			return (0);
		}

		private int ContextMessageFolderNew_Click(object sender, System.EventArgs e) 
		{
			CreateDeviceNewFolder(null);
			return (0);
		}

		private int ContextMessageFolderSave_Click(object sender, System.EventArgs e) 
		{
			SaveDevice();

			return (0);
		}

		private int ContextMessageFolderNewSpace_Click(object sender, System.EventArgs e) 
		{
			// Makes the same call as the New Folder handler above.
			CreateDeviceNewFolder(null);
			return (0);
		}


		// Context Message(File)
		private int ContextMessageFileUser_Click(object sender, System.EventArgs e) 
		{
			UpdateUserName();

			return (0);
		}

		private int ContextMessageFileTitle_Click(object sender, System.EventArgs e) 
		{
			UpdateTitle();

			return (0);
		}

		private int ContextMessageFileBookmark_Click(object sender, System.EventArgs e) 
		{
			EditBookmark();

			return (0);
		}

		private int ContextMessageFileDivide_Click(object sender, System.EventArgs e) 
		{
			DivideVoiceFiles();

			return (0);
		}

		private int ContextMessageFileCombine_Click(object sender, System.EventArgs e) 
		{
			CombineVoiceFiles();

			return (0);
		}

		private int ContextMessageFilePlay_Click(object sender, System.EventArgs e) 
		{
			// Reuses the button's click handler, so playing from this menu takes the same path as
			// the button.
			button10_Click(sender,e);
			return (0);
		}

		private int ContextMessageFileMail_Click(object sender, System.EventArgs e) 
		{
			SendMail();

			return (0);
		}

		private int ContextMessageFileVoiceRecog_Click(object sender, System.EventArgs e) 
		{
			VoiceRecognition();
			return (0);
		}

		private int ContextMessageFileMove_Click(object sender, System.EventArgs e) 
		{
			MoveDeviceFile();
			return (0);
		}

		private int ContextMessageFileDelete_Click(object sender, System.EventArgs e) 
		{
			DeleteFolderAndFile();
			return (0);
		}

		private int ContextMessageFileFilename_Click(object sender, System.EventArgs e) 
		{
			UpdateFolderAndFileName();

			return (0);
		}

		private int ContextMessageFileSave_Click(object sender, System.EventArgs e) 
		{
			SaveDeviceFiles();
			return (0);
		}


		// Context PC(Folder)
		private	int ContextPCFolderCut_Click(object sender, System.EventArgs e) 
		{
			CutPC();
			return (0);
		}

		private int ContextPCFolderCopy_Click(object sender, System.EventArgs e) 
		{
			CopyPC();

			return (0);
		}

		private int ContextPCFolderPaste_Click(object sender, System.EventArgs e) 
		{
			ExecuteClippingData(CLIPPING_DATA_PASTE_TYPE.CONTEXT_PASTE_FOLDER);
			return (0);
		}

		private int ContextPCFolderDelete_Click(object sender, System.EventArgs e) 
		{
			DeleteFolderAndFile();

			return (0);
		}

		private int ContextPCFolderFilename_Click(object sender, System.EventArgs e) 
		{
			UpdateFolderAndFileName();
			return (0);
		}

		private int ContextPCFolderAddDevicee_Click(object sender, System.EventArgs e) 
		{
			AddDevice(true, DEVICE_ADD_TYPE.FOLDER_ADD, -1);

			return (0);
		}

		// Context PC(File)
		private int ContextPCFileUser_Click(object sender, System.EventArgs e) 
		{
			// Each PC-file context handler that clears m_bPCListContextOpen does so before it runs
			// its command.
			m_bPCListContextOpen = 0;
			UpdatePCFileUserName();
			return (0);
		}

		private int ContextPCFileTitle_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			UpdateTitle();

			return (0);
		}

		private int ContextPCFileBookmark_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			EditBookmark();

			return (0);
		}

		private int ContextPCFileDivide_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			DivideVoiceFiles();
			return (0);
		}

		private int ContextPCFileCombine_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			CombineVoiceFiles();
			return (0);
		}

		private int ContextPCFilePlay_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			PlayButton_Click(sender,e);
			return (0);
		}

		private int ContextPCFileConvert_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			ConvertFormat();
			return (0);
		}

		private int ContextPCFileMail_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			SendMail();
			return (0);
		}

		private int ContextPCFileVoiceRecog_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			VoiceRecognition();

			return (0);
		}

		private int ContextPCFileCut_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			CutPC();

			return (0);
		}

		private int ContextPCFileCopy_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			CopyPC();

			return (0);
		}

		private int ContextPCFilePaste_Click(object sender, System.EventArgs e) 
		{
			// The paste type tells ExecuteClippingData which context menu the command came from;
			// the folder, file and file-space handlers each pass their own value.
			ExecuteClippingData(CLIPPING_DATA_PASTE_TYPE.CONTEXT_PASTE_FILE);
			return (0);
		}

		private int ContextPCFileDelete_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			DeleteFolderAndFile();

			return (0);
		}

		private int ContextPCFileFilename_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			UpdateFolderAndFileName();
			return (0);
		}

		private int ContextPCFileAddDevice_Click(object sender, System.EventArgs e) 
		{
			m_bPCListContextOpen = 0;
			AddDevice(true, DEVICE_ADD_TYPE.FOLDER_ADD, -1);

			return (0);
		}

		private int ContextPCFilePasteSpace_Click(object sender, System.EventArgs e) 
		{
			ExecuteClippingData(CLIPPING_DATA_PASTE_TYPE.CONTEXT_PASTE_FILE_SPACE);
			return (0);
		}

		private int ContextPCFileNewSpace_Click(object sender, System.EventArgs e) 
		{
			CreatePCNewFolder();
			return (0);
		}


		// Context Thumbnail
		private int ContextThumbnailBookmark_Click(object sender, System.EventArgs e) 
		{
			EditBookmark();

			return (0);
		}

		private int ContextThumbnailMail_Click(object sender, System.EventArgs e) 
		{
			SendMail();

			return (0);
		}

		//
		// Context PictureWindow
		//
		private int ContextPicWindowPlay_Click(System.Object sender, System.EventArgs e) 
		{
			Play();

			return (0);
		}

		private int ContextPicWindowStop_Click(System.Object sender, System.EventArgs e) 
		{
			Stop();

			return (0);
		}

		private int ContextPicWindowNextBookmark_Click(System.Object sender, System.EventArgs e) 
		{
			NextBookmark();

			return (0);
		}

		private int ContextPicWindowLastBookmark_Click(System.Object sender, System.EventArgs e) 
		{
			LastBookmark();

			return (0);
		}

		private int ContextPicWindowSeparation_Click(System.Object sender, System.EventArgs e) 
		{
			SeparatePictureWindow();

			return (0);
		}

		private int ContextPicWindowRatio_Click(System.Object sender, System.EventArgs e) 
		{
			// Without a picture window, the check mark is left as it is and nothing else changes.
			if(m_pPictureWindowForm == null) {
				return (0);
			}

			// Toggles menuItem68, hands the new state to the picture window, and repaints it so
			// the aspect setting shows at once.
			if(menuItem68.Checked == false) {
				menuItem68.Checked = true;
			} 
			else {
				menuItem68.Checked = false;
			}

			m_pPictureWindowForm.SetKeepAspectRatio(menuItem68.Checked);
			m_pPictureWindowForm.Refresh();

			return (0);
		}

		/// <summary>
		/// This is the only handler here that returns its callee's result instead of a plain 0.
		/// </summary>
		private int ContextPicWindowMaximized_Click(System.Object sender, System.EventArgs e) 
		{
			return (MaximizedPictureWindow());
		}

		private int ContextPicWindowSize50_Click(System.Object sender, System.EventArgs e) 
		{
			// The outer size is a fixed client size plus the frame: two border widths across, and
			// one caption height plus one border height down.
			Size	theSize = SystemInformation.FrameBorderSize;

			if(m_pPictureWindowForm == null) {
				return (0);
			}

			// With a 4-pixel border and a 23-pixel caption, this gives 216 by 183.
			m_pPictureWindowForm.Width = theSize.Width * 2 + 208;
			m_pPictureWindowForm.Height = SystemInformation.CaptionHeight + theSize.Height + 156;

			return (0);
		}

		private int ContextPicWindowSize100_Click(System.Object sender, System.EventArgs e) 
		{
			Size	theSize = SystemInformation.FrameBorderSize;

			if(m_pPictureWindowForm == null) {
				return (0);
			}

			// With the same 4-pixel border and 23-pixel caption, this gives 428 by 342.
			m_pPictureWindowForm.Width = theSize.Width * 2 + 420;
			m_pPictureWindowForm.Height = SystemInformation.CaptionHeight + theSize.Height + 315;

			return (0);
		}

		private int ContextPicWindowSize200_Click(System.Object sender, System.EventArgs e) 
		{
			Size	theSize = SystemInformation.FrameBorderSize;

			if(m_pPictureWindowForm == null) {
				return (0);
			}

			// With the same 4-pixel border and 23-pixel caption, this gives 848 by 657.
			m_pPictureWindowForm.Width = theSize.Width * 2 + 840;
			m_pPictureWindowForm.Height = SystemInformation.CaptionHeight + theSize.Height + 630;

			return (0);
		}

		/// <summary>
		/// Sets the View menu's check marks and enabled states from the current fields and stored
		/// settings. Any exception is written to debug output and swallowed, and 0 is returned
		/// either way.
		/// </summary>
		private int MenuView_Update(System.Object sender, System.EventArgs e)
		{
			try {
				// Both icon items are cleared first, so neither is checked when ToolBarState
				// matches neither size.
				m_miView_LargeIcon.Checked = false;
				m_miView_SmallIcon.Checked = false;

				if(ToolBarState == (int)TOOLBAR_TYPE.LARGEICON) {
					m_miView_LargeIcon.Checked = true;
				}
				else if(ToolBarState == (int)TOOLBAR_TYPE.SMALLICON) {
					m_miView_SmallIcon.Checked = true;
				}

				if(icdRegData.GetDockingPictureState() == 1) {
					m_miView_PictureWnd.Checked = true;
					m_miView_SeparatePictureWnd.Enabled = true;
				} 
				else {
					m_miView_PictureWnd.Checked = false;
					m_miView_SeparatePictureWnd.Enabled = false;
				}

				// The docked item's enabled state depends only on the separation setting, and the
				// separate item's enabled state depends only on the docking state, so the two
				// blocks do not overwrite each other.
				if(icdRegData.GetDockingPictureSeparation() == 1) {
					m_miView_SeparatePictureWnd.Checked = true;
					m_miView_PictureWnd.Enabled = false;
				}
				else {
					m_miView_SeparatePictureWnd.Checked = false;
					m_miView_PictureWnd.Enabled = true;
				}

				if(m_bShowThumbnail) {
					m_miView_Thumbnail.Checked = true;
				}
				else {
					m_miView_Thumbnail.Checked = false;
				}

				// ViewSelection[0] drives the IC recorder items and ViewSelection[1] drives the PC
				// items; any style other than TITLE_PIC counts as details.
				if(ViewSelection[0] == (int)LIST_VIEW_STYLE.TITLE_PIC) {
					m_miView_TitlePictureICD.Checked = true;
					m_miView_DetailsICD.Checked = false;
				}
				else {
					m_miView_TitlePictureICD.Checked = false;
					m_miView_DetailsICD.Checked = true;
				}

				if(ViewSelection[1] == (int)LIST_VIEW_STYLE.TITLE_PIC) {
					m_miView_TitlePicturePC.Checked = true;
					m_miView_DetailsPC.Checked = false;
				}
				else {
					m_miView_TitlePicturePC.Checked = false;
					m_miView_DetailsPC.Checked = true;
				}

				// The item is disabled by default and enabled only when the flag is set; the
				// simple-player item below follows the same pattern.
				m_miView_ICD.Enabled = false;
				if(m_bDevViewEnable) {
					m_miView_ICD.Enabled = true;
				}

				// シンプルプレイヤーメニュー
				m_miView_SimplePlayer.Enabled = false;
				if(m_bCanUsePlayer) {
					m_miView_SimplePlayer.Enabled = true;
				}
			}
			catch(Exception exc) {
				Debug.WriteLine(exc.ToString());
			}

			return (0);
		}

		/// <summary>
		/// Syncs the Player menu with the A-B repeat, voice-up and mute states. The method is
		/// unsafe because the voice player is reached through a native pointer, and when that
		/// pointer is null the mute item keeps its previous check. Exceptions are logged to debug
		/// output and 0 is returned.
		/// </summary>
		private unsafe int MenuPlayer_Update(System.Object sender, System.EventArgs e)
		{
			try {
				// A-Bリピート
				if(m_bSetABRepeat) {
					// Points A and B can only be set while A-B repeat is on.
					m_miPlayer_ABRepeat.Checked = true;
					m_miPlayer_SetA.Enabled = true;
					m_miPlayer_SetB.Enabled = true;
				}
				else {
					m_miPlayer_ABRepeat.Checked = false;
					m_miPlayer_SetA.Enabled = false;
					m_miPlayer_SetB.Enabled = false;
				}

				// 音声強調
				if(m_bSetVoiceUp) {
					m_miPlayer_VoiceUp.Checked = true;
				}
				else {
					m_miPlayer_VoiceUp.Checked = false;
				}

				// 音声のミュート
				if(m_pVoicePlayer != null) {
					if(m_pVoicePlayer->GetMute()) {
						m_miPlayer_VolumeMute.Checked = true;
					}
					else {
						m_miPlayer_VolumeMute.Checked = false;
					}
				}
			}
			catch(Exception exc) {
				Debug.WriteLine(exc.ToString());
			}
			return (0);
		}

		/// <summary>
		/// Fills the node's children before it expands, and shows the wait cursor while
		/// ShowTreeFolder runs.
		/// </summary>
		private int PCFolderView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			FolderNode node = e.Node as FolderNode;
			m_PCFolderView.ShowTreeFolder(node,true);
			this.Cursor = Cursors.Default;

			return (0);
		}

		/// <summary>
		/// Handles a new folder selection in the PC tree. It resets the PC file selection,
		/// thumbnails and player position, checks the drive and device state, lists the folder,
		/// updates the toolbars and records the node in the navigation history. A nonzero result
		/// from either check or from the refresh ends the handler early, skipping the steps after
		/// it. Always returns 0.
		/// </summary>
		private unsafe int PCFolderView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			FolderNode	selectNode = e.Node as FolderNode;
			StringBuilder	pathBuffer = new StringBuilder();
         
			if(e.Node == null) {
				return (0);
			}
			// Waits on the shared mutex before changing the selection state below.
			m_pMutexSelectFolderItem.WaitOne();

			// 前のファイル一覧
			m_PCFileOrder.Clear();
			m_nPCFileSelectedIdx = 0;

			// サムネイル表示のクリア
			DeleteThumbnail(true);

			// Resets playback to position 0, because the previous folder's file list has just been
			// cleared.
			m_pVoicePlayer->CurrentPosition = 0.0;

			// pathBuffer is passed through both checks and the refresh, and its text is later used
			// for the debug line and the CD-R folder step.
			if(CheckDriveExistsForTreeAfterSelect(selectNode , pathBuffer) != 0) {
				return (0);
			}

			if(CheckDeviceSelectStatus(selectNode, pathBuffer) != 0) {
				return (0);
			}

			m_PCFolderView.ShowTreeFolder(selectNode , true);

			m_treeCurrent = selectNode;

			m_ExpandFlg = 0;

			if(RefreshPCFileView(pathBuffer) != 0) {
				return (0);
			}

			CIcdCommon.DebugMessageOut("PC Current Folder = " + pathBuffer);

			EnabledPCToolBarButtons();
			
			EnabledMainToolBarButtons();

			// 親フォルダーへ戻るボタンの表示
			if(this.treeView2.SelectedNode.Parent != null) {
				// Enabled only when the selected node has a parent, that is, when it is not a tree
				// root.
				this.toolBar1.Buttons[2].Enabled = true;
			}
			else {
				this.toolBar1.Buttons[2].Enabled = false;
			}

			// CD-Rフォルダ自動追加機能
			ChangeFolderCDRecorder(pathBuffer.ToString());

			// 次、前へ機能用
			AddHistrory(e.Node);

			return (0);
		}


		/// <summary>
		/// Appends a tree node to the history list m_arrRireki and makes it current. Two one-shot
		/// flags change this: m_bRirekiNotUpdate skips the append once, and m_bRirekiClear first
		/// drops every entry after the current index. For example, entries 0 to 4 with current 2
		/// and the clear flag set leave entries 0 to 2; the new node is then stored at 3 with index
		/// 3, and the back menu lists 2, 1, 0.
		/// </summary>
		private int AddHistrory(TreeNode node)
		{
			int		intI;
			_RIREKI	theHistory;

			// The flag is consumed on first use, so only the next selection skips recording.
			if(m_bRirekiNotUpdate == true) {
				m_bRirekiNotUpdate = false;
				return (0);
			}
            
			if(m_bRirekiClear == true) {
				m_bRirekiClear = false;

				// Walks from the end down to just after the current index, removing one entry per
				// pass.
				intI = m_arrRireki.Count - 1;
				while(intI > m_nRirekiCurrentIndex) {
					m_arrRireki.RemoveAt(intI);
					
					intI = intI - 1;
				}

				m_nRirekiCurrentIndex = m_nRirekiCurrentIndex + 1;

				SetHistoryItemBack();
				SetHistoryItemForward();
			}


			// 現在の位置を取得
			m_nRirekiCurrentIndex = m_arrRireki.Count;

			if(m_nRirekiCurrentIndex > -1) {
				SetHistoryItemBack();
			}

			// Each entry keeps its own position in index, which the back and forward menus store
			// and MoveHistory later receives.
			theHistory = new _RIREKI();

			theHistory.node = node;
			theHistory.index = m_arrRireki.Count;

			m_arrRireki.Add(theHistory);

			return (0);
		}

		/// <summary>
		/// Rebuilds the back drop-down (contextMenu15) from the entries before the current index,
		/// nearest first, at most nine. All nine items are hidden first. Item j then shows entry
		/// current-1-j, and m_arrRirekiMenuBack[j] holds its index, so a menu position maps
		/// straight to a history index. With current 3, items 0 to 2 show entries 2, 1 and 0. The
		/// back button is enabled only if at least one item was shown.
		/// </summary>
		private int SetHistoryItemBack()
		{
			int			intI;
			int			intJ;
			int			intCurrent;
			_RIREKI		theHistory;

			bool		bRet = false;

			intCurrent = m_nRirekiCurrentIndex;
			for(intI = 0; intI < 9; intI++) {
				contextMenu15.MenuItems[intI].Visible = false;
			}
			m_arrRirekiMenuBack.Clear();
			intJ = 0;
			while(true) {
				intCurrent = intCurrent - 1;

				if(intCurrent < 0) break;

				theHistory = (_RIREKI)m_arrRireki[intCurrent];
				contextMenu15.MenuItems[intJ].Visible = true;
				contextMenu15.MenuItems[intJ].Text = theHistory.node.Text;
				m_arrRirekiMenuBack.Add(theHistory.index);
				bRet = true;
				intJ = intJ + 1;

				if(intJ >= 9) break;
			} 

			if(bRet) {
				toolBar1.Buttons[(int)TOOLBAR_BUTTON.BACK_POS].Enabled = true;
			}
			else {
				toolBar1.Buttons[(int)TOOLBAR_BUTTON.BACK_POS].Enabled = false;
			}

			return (0);
		}

		/// <summary>
		/// Mirrors the back menu for contextMenu16. It walks forward from current+1 to the last
		/// entry, at most nine, and fills m_arrRirekiMenuForward in the same position order. The
		/// forward button is enabled only when an entry exists. With 5 entries and current 2, items
		/// 0 and 1 show entries 3 and 4.
		/// </summary>
		private int SetHistoryItemForward()
		{
			int		intI;
			int		intJ;
			int		intCurrent;
			_RIREKI	theHistory;

			bool	bRet = false;

			intCurrent = m_nRirekiCurrentIndex;
			for(intI = 0; intI < 9; intI++) {
				contextMenu16.MenuItems[intI].Visible = false;
			}
			m_arrRirekiMenuForward.Clear();
			intJ = 0;

			while(true) {
				intCurrent = intCurrent + 1;

				if(intCurrent > m_arrRireki.Count - 1) {
					break;
				}

				theHistory = (_RIREKI)m_arrRireki[intCurrent];
				contextMenu16.MenuItems[intJ].Visible = true;
				contextMenu16.MenuItems[intJ].Text = theHistory.node.Text;
				m_arrRirekiMenuForward.Add(theHistory.index);
				bRet = true;
				intJ = intJ + 1;

				if(intJ >= 9) break;
			} 

			if(bRet) {
				toolBar1.Buttons[(int)TOOLBAR_BUTTON.FORWARD_POS].Enabled = true;
			}
			else {
				toolBar1.Buttons[(int)TOOLBAR_BUTTON.FORWARD_POS].Enabled = false;
			}

			return (0);
		}

		/// <summary>
		/// Turns a back-menu position into the stored history index, converting the stored object
		/// with Convert.ToInt32, and moves there. The position must be below the number of items
		/// built by the last SetHistoryItemBack.
		/// </summary>
		private int BackHistory(int index)
		{
			int	i = Convert.ToInt32(m_arrRirekiMenuBack[index]);
			return (MoveHistory(i));
		}

		/// <summary>
		/// Same mapping, through the forward-menu list.
		/// </summary>
		private int ForwardHistory(int index)
		{
			int	i = Convert.ToInt32(m_arrRirekiMenuForward[index]);
			return (MoveHistory(i));
		}





		/// <summary>
		/// Selects the parent of the current tree node. m_bRirekiClear is set first so that the
		/// history update for the new selection drops the forward entries. Button 2 is disabled
		/// once the new node is a root.
		/// </summary>
		private int MoveParentDirectory()
		{
			m_bRirekiClear = true;
			treeView2.SelectedNode = treeView2.SelectedNode.Parent;
			treeView2.Focus();

			if(this.treeView2.SelectedNode.Parent == null) {
				this.toolBar1.Buttons[2].Enabled = false;
			}

			return (0);
		}

		private void treeView2DragLeave(object sender, System.EventArgs e)
		{	
			// Removes the drop highlight when a drag leaves the tree.
			m_lstUtil.ClearDropHighlight(treeView2);
		}


		/// <summary>
		/// Finds the current item in whichever file list last had focus. With a selection, the item
		/// is the last one in that list's selection order, and -1 is returned if the order holds
		/// none. Without a selection, the items are scanned and the list ref is set only when a
		/// focused item is found. Otherwise it returns 0, and it leaves both refs unchanged when
		/// the last focus was on neither file list.
		/// </summary>
		private int GetSelection(ref ListView listView, ref ListViewItem lvSelItem, bool bIsPCFile)
		{
			int				i;
			ListViewItem	lvItem;
			ListViewItem	lvPCItem;

			if(m_nLastFocusView == (int)PANEL_TYPE.DEVICE_FILE_LIST) {
				if(this.listView1.SelectedItems.Count > 0) {
					listView = this.listView1;
					lvItem = m_DeviceFileOrder.GetLastItem();
					lvSelItem = lvItem;
					if(lvItem == null)
						return (-1);
				}
				else {
					for(i = 0; i < this.listView1.Items.Count; i++) {
						lvItem = this.listView1.Items[i];
						lvSelItem = lvItem;
						if(lvItem.Focused) {
							listView = this.listView1;
							break;
						}
					}
				}
			}
			else if(m_nLastFocusView == (int)PANEL_TYPE.PC_FILE_LIST) {
				if(this.listView2.SelectedItems.Count > 0) {
					listView = this.listView2;
					lvPCItem = m_PCFileOrder.GetLastItem();
					lvSelItem = lvPCItem;
					if(lvPCItem == null)
						return (-1);
				}
				else {
					for(i = 0; i < this.listView2.Items.Count; i++) {
						lvItem = this.listView2.Items[i];
						lvSelItem = lvItem;
						if(lvItem.Focused) {
							listView = this.listView2;
							break;
						}
					} 
				}
			}

			return (0);
		}


		/// <summary>
		/// Like GetSelection, but always takes the item from the selection order of the
		/// last-focused file list, even when nothing is selected; the list ref is set only when
		/// that list has a selection. Returns 0.
		/// </summary>
		private int GetSelectionLastPlayFileAtLast(ref ListView listView, ref ListViewItem lvItem)
		{
			if(m_nLastFocusView == (int)PANEL_TYPE.DEVICE_FILE_LIST) {
				if(this.listView1.SelectedItems.Count > 0) {
					listView = listView1;
				}

				lvItem = m_DeviceFileOrder.GetLastItem();
			}
			else if(m_nLastFocusView == (int)PANEL_TYPE.PC_FILE_LIST) {
				if(this.listView2.SelectedItems.Count > 0) {
					listView = listView2;
				}

				lvItem = m_PCFileOrder.GetLastItem();
			}

			return (0);
		}



	}
}
