/*
 * Routes the main form's menu, context-menu, combo box, tree view, list view, splitter, panel and
 * thumbnail events to the handlers that do the work. Almost every method passes its sender and
 * event arguments unchanged to one named handler, so the handler names show what each control
 * event does. Only the keyboard handlers for listView3, listView1 and listView2 hold their own
 * logic. In those, the Apps key or Shift+F10 prepares and then shows that list's context menu at
 * the selected item or at the list's corner, and Delete goes to the same DeleteFolderAndFile that
 * menuItem9 uses. In the PC file list, Escape ends a pending cut from that list by clearing icon
 * state and the Win32 clipboard, and it reads the clipboard fields m_nClipFunction and
 * m_bClipBoadDataFromPCList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IadMan;
using IafMan;

namespace IcdAp
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handler numbers do not follow menu order; for example menuItem28 leads to select-all and
		/// menuItem288 to big toolbar icons. When changing wiring, go by the called method, not by
		/// the handler's number.
		/// </summary>
		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			PCFolderMenu_Click(sender, e);
		}

		/// <summary>
		/// This is the one menu entry here that passes an argument of its own rather than sender
		/// and e. Passing null means CreateDeviceNewFolder must keep null acceptable for this
		/// caller.
		/// </summary>
		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			CreateDeviceNewFolder(null);
		}

		/// <summary>
		/// The Delete key in listView3, listView1 and listView2 ends in this same call, so menu and
		/// keyboard deletion share one path.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			DeleteFolderAndFile();
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			MenuFileChangeFileName(sender,e);	
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			MenuFileMail(sender,e);	
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			VoiceRecognition();
		}

		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			// Form.Close starts the normal closing sequence, so the form's closing events run just
			// as they do when the window is closed from its title bar.
			Close();
		}

		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			ExecuteUndo();
		}

		private void menuItem18_Click(object sender, System.EventArgs e)
		{
			UpdateUserName();	
		}

		private void menuItem19_Click(object sender, System.EventArgs e)
		{
			UpdateTitle();	
		}

		private void menuItem21_Click(object sender, System.EventArgs e)
		{
			EditBookmark();	
		}

		private void menuItem26_Click(object sender, System.EventArgs e)
		{
			DivideVoiceFiles();	
		}

		private void menuItem27_Click(object sender, System.EventArgs e)
		{
			CombineVoiceFiles();	
		}

		private void menuItem28_Click(object sender, System.EventArgs e)
		{
			MenuEditSelectAll_Click(sender, e);	
		}

		private void menuItem288_Click(object sender, System.EventArgs e)
		{
			MenuViewToolBarBigicon_Click(sender,e);	
		}

		private void menuItem289_Click(object sender, System.EventArgs e)
		{
			MenuViewToolBarSmallicon_Click(sender,e);	
		}

		private void menuItem37_Click(object sender, System.EventArgs e)
		{
			MenuViewPictureWindow_Click(sender,e);	
		}

		private void menuItem38_Click(object sender, System.EventArgs e)
		{
			MenuViewPictureWindowSeparation_Click(sender,e);	
		}

		private void menuItem39_Click(object sender, System.EventArgs e)
		{
			MenuViewThumbnail_Click(sender,e);	
		}

		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			MenuViewICRecTitlePic_Click(sender,e);	
		}

		private void menuItem34_Click(object sender, System.EventArgs e)
		{
			MenuViewICRecDetail_Click(sender,e);
		}

		private void menuItem35_Click(object sender, System.EventArgs e)
		{
			MenuViewPCTitlePic_Click(sender,e);	
		}

		private void menuItem36_Click(object sender, System.EventArgs e)
		{
			MenuViewPCDetail_Click(sender,e);
		}

		private void menuItem40_Click(object sender, System.EventArgs e)
		{
			MenuViewSimplePlayerMode_Click(sender,e);
		}

		private void menuItem41_Click(object sender, System.EventArgs e)
		{
			MenuViewUpdate_Click(sender,e);
		}

		private void menuItem44_Click(object sender, System.EventArgs e)
		{
			MenuICRecPC_Click(sender,e);
		}

		private void menuItem47_Click(object sender, System.EventArgs e)
		{
			MenuICRecAllSave_Click(sender,e);	
		}

		private void menuItem48_Click(object sender, System.EventArgs e)
		{
			MenuICRecAllDelete_Click(sender,e);	
		}

		private void menuItem51_Click(object sender, System.EventArgs e)
		{
			MenuICRecMove_Click(sender,e);	
		}

		private void menuItem53_Click(object sender, System.EventArgs e)
		{
			MenuICRecSortReverseOrder_Click(sender,e);	
		}

		private void menuItem54_Click(object sender, System.EventArgs e)
		{
			MenuICRecSortUsername_Click(sender,e);
		}

		private void menuItem55_Click(object sender, System.EventArgs e)
		{
			MenuICRecSortTitle_Click(sender,e);	
		}

		private void menuItem57_Click(object sender, System.EventArgs e)
		{
			MenuICRecSortRecDate_Click(sender,e);	
		}

		private void menuItem58_Click(object sender, System.EventArgs e)
		{
			MenuICRecSortRecTime_Click(sender,e);
		}

		private void m_miICD_FolderIcon_Click(object sender, System.EventArgs e)
		{
			MenuICRecChangeFoldeIcon_Click(sender,e);
		}

		private void menuItem118_Click(object sender, System.EventArgs e)
		{
			MenuICRecSelect_Click(sender,e);	
		}

		private void menuItem59_Click(object sender, System.EventArgs e)
		{
			MenuICRecSetup_Click(sender,e);
		}

		private void menuItem64_Click(object sender, System.EventArgs e)
		{
			MenuPcAddtoICRec_Click(sender,e);
		}

		private void menuItem65_Click(object sender, System.EventArgs e)
		{
			MenuPCCut_Click(sender,e);	
		}

		private void menuItem66_Click(object sender, System.EventArgs e)
		{
			MenuPCCopy_Click(sender,e);	
		}

		private void menuItem67_Click(object sender, System.EventArgs e)
		{
			MenuPCPaste_Click(sender,e);
		}

		private void menuItem70_Click(object sender, System.EventArgs e)
		{
			MenuPCDispTypeVoiscape_Click(sender,e);	
		}

		private void menuItem71_Click(object sender, System.EventArgs e)
		{
			MenuPCDispTypeDVF_Click(sender,e);	
		}

		private void menuItem72_Click(object sender, System.EventArgs e)
		{
			MenuPCDispTypeMSV_Click(sender,e);
		}

		private void menuItem73_Click(object sender, System.EventArgs e)
		{
			MenuPCDispTypeMP3_Click(sender,e);
		}

		private void menuItem74_Click(object sender, System.EventArgs e)
		{
			MenuPCDispTypeWAV_Click(sender,e);
		}

		private void menuItem76_Click(object sender, System.EventArgs e)
		{
			MenuPCIconOrderFilename_Click(sender,e);
		}

		private void menuItem77_Click(object sender, System.EventArgs e)
		{
			MenuPCIconOrderUsername_Click(sender,e);
		}

		private void menuItem78_Click(object sender, System.EventArgs e)
		{
			MenuPCIconOrderTitle_Click(sender,e);
		}

		private void menuItem80_Click(object sender, System.EventArgs e)
		{
			MenuPCIconOrderRecDate_Click(sender,e);
		}

		private void menuItem81_Click(object sender, System.EventArgs e)
		{
			MenuPCIconOrderRecTime_Click(sender,e);
		}

		private void menuItem82_Click(object sender, System.EventArgs e)
		{
			MenuPCIconOrderFormat_Click(sender,e);
		}
		
		private void menuItem83_Click(object sender, System.EventArgs e)
		{
			MenuPCIconOrderSize_Click(sender,e);
		}
	
		private void menuItem85_Click(object sender, System.EventArgs e)
		{
			MenuPCConvertFormat_Click(sender,e);
		}

		private void menuItem95_Click(object sender, System.EventArgs e)
		{
			MenuPlayerPlay_Click(sender,e);	
		}

		private void menuItem96_Click(object sender, System.EventArgs e)
		{
			MenuPlayerStop_Click(sender,e);	
		}

		private void menuItem97_Click(object sender, System.EventArgs e)
		{
			MenuPlayerCue_Click(sender,e);	
		}

		private void menuItem98_Click(object sender, System.EventArgs e)
		{
			MenuPlayerReview_Click(sender,e);	
		}

		private void menuItem99_Click(object sender, System.EventArgs e)
		{
			MenuPlayerNextMessage_Click(sender,e);	
		}

		private void menuItem100_Click(object sender, System.EventArgs e)
		{
			MenuPlayerLastMessage_Click(sender,e);	
		}

		private void menuItem101_Click(object sender, System.EventArgs e)
		{
			MenuPlayerABRepeat_Click(sender,e);	
		}

		private void menuItem102_Click(object sender, System.EventArgs e)
		{
			MenuPlayerPositionA_Click(sender,e);	
		}

		private void menuItem103_Click(object sender, System.EventArgs e)
		{
			MenuPlayerPositionB_Click(sender,e);	
		}

		private void menuItem104_Click(object sender, System.EventArgs e)
		{
			MenuPlayerNextBookmark_Click(sender,e);	
		}

		private void menuItem105_Click(object sender, System.EventArgs e)
		{
			MenuPlayerLastBookmark_Click(sender,e);	
		}

		private void menuItem106_Click(object sender, System.EventArgs e)
		{
			MenuPlayerEasySearchForward_Click(sender,e);
		}

		private void menuItem107_Click(object sender, System.EventArgs e)
		{
			MenuPlayerEasySearchBack_Click(sender,e);	
		}

		/// <summary>
		/// The DPCM and DPCP entries run through menuItem109 to menuItem114 and then menuItem245.
		/// Their names end in the step values 50, 25, 0, 50, 100, 150 and 200.
		/// </summary>
		private void menuItem109_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDPCM50_Click(sender,e);	
		}

		private void menuItem110_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDPCM25_Click(sender,e);	
		}

		private void menuItem111_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDPC0_Click(sender,e);	
		}

		private void menuItem112_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDPCP50_Click(sender,e);	
		}

		private void menuItem113_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDPCP100_Click(sender,e);	
		}

		private void menuItem114_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDPCP150_Click(sender,e);
		}

		/// <summary>
		/// The 200 step of this group is wired through menuItem245, not through a number that
		/// follows menuItem114, so search by the target name when editing the group.
		/// </summary>
		private void menuItem245_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDPCP200_Click(sender, e);
		}

		private void menuItem117_Click(object sender, System.EventArgs e)
		{
			MenuPlayerDigitalVoiceUp_Click(sender,e);	
		}

		private void menuItem120_Click(object sender, System.EventArgs e)
		{
			MenuPlayerVoiceUp_Click(sender,e);	
		}
		
		private void menuItem143_Click(object sender, System.EventArgs e)
		{
			MenuPlayerVoiceDown_Click(sender,e);
		}

		private void menuItem165_Click(object sender, System.EventArgs e)
		{
			MenuPlayerMute_Click(sender,e);	
		}

		private void menuItem127_Click(object sender, System.EventArgs e)
		{
			MenuToolOption_Click(sender,e);	
		}

		private void menuItem129_Click(object sender, System.EventArgs e)
		{
			MenuToolHotKey_Click(sender,e);	
		}

		private void menuItem115_Click(object sender, System.EventArgs e)
		{
			MenuToolCDR_Click(sender,e);
		}

		private void menuItem130_Click(object sender, System.EventArgs e)
		{
			MenuHelpTopics_Click(sender,e);	
		}

		private void menuItem131_Click(object sender, System.EventArgs e)
		{
			MenuHelpVersion_Click(sender,e);	
		}

		/// <summary>
		/// From here most menuItem handlers serve context menus. Their targets are grouped by the
		/// prefixes ContextMessage, ContextPC, ContextThumbnail and ContextPicWindow.
		/// </summary>
		private void menuItem134_Click(object sender, System.EventArgs e)
		{
			ContextMessageFolderTitle_Click(sender,e);	
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			ContextMessageFolderIcon_Click(sender,e);
		}

		private void menuItem139_Click(object sender, System.EventArgs e)
		{
			ContextMessageFolderDelete_Click(sender,e);	
		}

		private void menuItem140_Click(object sender, System.EventArgs e)
		{
			ContextMessageFolderFilename_Click(sender,e);	
		}

		private void menuItem144_Click(object sender, System.EventArgs e)
		{
			ContextMessageFolderNew_Click(sender,e);	
		}

		private void menuItem146_Click(object sender, System.EventArgs e)
		{
			ContextMessageFolderSave_Click(sender,e);	
		}

		private void menuItem147_Click(object sender, System.EventArgs e)
		{
			ContextMessageFolderNewSpace_Click(sender,e);
		}

		private void menuItem148_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileUser_Click(sender,e);	
		}

		private void menuItem149_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileTitle_Click(sender,e);	
		}

		private void menuItem151_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileBookmark_Click(sender,e);	
		}

		private void menuItem154_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileDivide_Click(sender,e);	
		}

		private void menuItem155_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileCombine_Click(sender,e);
		}

		private void menuItem157_Click(object sender, System.EventArgs e)
		{
			ContextMessageFilePlay_Click(sender,e);
		}

		private void menuItem159_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileMail_Click(sender,e);	
		}

		private void menuItem160_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileVoiceRecog_Click(sender,e);
		}

		private void menuItem164_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileMove_Click(sender,e);
		}

		private void menuItem167_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileDelete_Click(sender,e);	
		}

		private void menuItem168_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileFilename_Click(sender,e);	
		}

		private void menuItem172_Click(object sender, System.EventArgs e)
		{
			ContextMessageFileSave_Click(sender,e);	
		}

		private void menuItem195_Click(object sender, System.EventArgs e)
		{
			ContextPCFolderCut_Click(sender,e);	
		}

		private void menuItem196_Click(object sender, System.EventArgs e)
		{
			ContextPCFolderCopy_Click(sender,e);	
		}

		private void menuItem197_Click(object sender, System.EventArgs e)
		{
			ContextPCFolderPaste_Click(sender,e);	
		}

		private void menuItem199_Click(object sender, System.EventArgs e)
		{
			ContextPCFolderDelete_Click(sender,e);	
		}

		private void menuItem200_Click(object sender, System.EventArgs e)
		{
			ContextPCFolderFilename_Click(sender,e);	
		}

		private void menuItem202_Click(object sender, System.EventArgs e)
		{
			ContextPCFolderAddDevicee_Click(sender,e);	
		}

		private void menuItem203_Click(object sender, System.EventArgs e)
		{
			ContextPCFileUser_Click(sender,e);	
		}

		private void menuItem204_Click(object sender, System.EventArgs e)
		{
			ContextPCFileTitle_Click(sender,e);	
		}

		private void menuItem210_Click(object sender, System.EventArgs e)
		{
			ContextPCFileBookmark_Click(sender,e);	
		}

		private void menuItem213_Click(object sender, System.EventArgs e)
		{
			ContextPCFileDivide_Click(sender,e);	
		}

		private void menuItem214_Click(object sender, System.EventArgs e)
		{
			ContextPCFileCombine_Click(sender,e);		
		}

		private void menuItem216_Click(object sender, System.EventArgs e)
		{
			ContextPCFilePlay_Click(sender,e);	
		}

		private void menuItem211_Click(object sender, System.EventArgs e)
		{
			ContextPCFileConvert_Click(sender,e);	
		}

		private void menuItem218_Click(object sender, System.EventArgs e)
		{
			ContextPCFileMail_Click(sender,e);	
		}

		private void menuItem219_Click(object sender, System.EventArgs e)
		{
			ContextPCFileVoiceRecog_Click(sender,e);	
		}

		private void menuItem221_Click(object sender, System.EventArgs e)
		{
			ContextPCFileCut_Click(sender,e);
		}

		private void menuItem222_Click(object sender, System.EventArgs e)
		{
			ContextPCFileCopy_Click(sender,e);
		}

		private void menuItem223_Click(object sender, System.EventArgs e)
		{
			ContextPCFilePaste_Click(sender,e);	
		}
	
		private void menuItem232_Click(object sender, System.EventArgs e)
		{
			ContextPCFileDelete_Click(sender,e);
		}

		private void menuItem233_Click(object sender, System.EventArgs e)
		{
			ContextPCFileFilename_Click(sender,e);
		}

		private void menuItem237_Click(object sender, System.EventArgs e)
		{
			ContextPCFileAddDevice_Click(sender,e);	
		}

		private void menuItem247_Click(object sender, System.EventArgs e)
		{
			ContextPCFilePasteSpace_Click(sender,e);
		}

		private void menuItem249_Click(object sender, System.EventArgs e)
		{
			ContextPCFileNewSpace_Click(sender,e);
		}

		private void menuItem266_Click(object sender, System.EventArgs e)
		{
			ContextThumbnailPlay_Click(sender,e);	
		}

		private void menuItem246_Click(object sender, System.EventArgs e)
		{
			ContextThumbnailPicSave_Click(sender,e);	
		}

		private void menuItem268_Click(object sender, System.EventArgs e)
		{
			ContextThumbnailTitlePic_Click(sender,e);
		}

		private void menuItem270_Click(object sender, System.EventArgs e)
		{
			ContextThumbnailBookmark_Click(sender,e);	
		}

		private void menuItem291_Click(object sender, System.EventArgs e)
		{
			ContextThumbnailMail_Click(sender, e);
		}

		private void menuItem278_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowPlay_Click(sender,e);
		}

		private void menuItem29_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowStop_Click(sender,e);	
		}

		private void menuItem49_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowNextBookmark_Click(sender,e);
		}

		private void menuItem50_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowLastBookmark_Click(sender,e);
		}

		private void menuItem60_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowSeparation_Click(sender,e);
		}

		private void menuItem68_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowRatio_Click(sender,e);
		}

		private void menuItem84_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowMaximized_Click(sender,e);	
		}

		private void menuItem87_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowSize50_Click(sender,e);	
		}

		private void menuItem88_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowSize100_Click(sender,e);
		}

		private void menuItem91_Click(object sender, System.EventArgs e)
		{
			ContextPicWindowSize200_Click(sender,e);	
		}

		/// <summary>
		/// WinForms raises DrawItem only when the combo box's DrawMode is an owner-draw mode, so
		/// this forward is reached only in that setting.
		/// </summary>
		private void comboBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			DeviceSelectComboBox_DrawItem(sender,e);	
		}

		/// <summary>
		/// The Before events carry TreeViewCancelEventArgs. Because the same e object is passed on,
		/// setting e.Cancel in the target still stops the collapse, expand or selection change on
		/// treeView2.
		/// </summary>
		private void treeView2_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			PCTreeView_BeforeCollapse(sender, e);	
		}

		private void treeView2_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			PCFolderView_BeforeExpand(sender,e);	
		}

		private void treeView2_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			PCFolderTree_BeforeSelect(sender,e);
		}

		private void treeView2_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			PCFolderView_AfterSelect(sender,e);
		}

		/// <summary>
		/// Selection changes for each control go to a handler named for that control's role.
		/// comboBox1 maps to DeviceCombo, listView2 to PCFileList, listView3 to DeviceFolderView
		/// and listView1 to DeviceFileListView.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DeviceCombo_SelectedIndexChanged(sender,e);	
		}

		private void listView2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PCFileList_SelectedIndexChanged(sender, e);	
		}

		private void listView3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DeviceFolderView_SelectedIndexChanged(sender,e);	
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DeviceFileListView_SelectedIndexChanged(sender,e);	
		}

		private void listView2_DoubleClick(object sender, System.EventArgs e)
		{
			PCFileList_DoubleClick(sender, e);	
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			DeviceFileList_DoubleClick(sender,e);	
		}

		/// <summary>
		/// Single clicks on listView2 and listView1 do nothing in these two methods. Reactions to
		/// the user picking items arrive through the SelectedIndexChanged and DoubleClick forwards
		/// above.
		/// </summary>
		private void listView2_Click(object sender, System.EventArgs e)
		{
		}

		private void listView1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Enter and Leave for the four navigation controls are forwarded in matching pairs. The
		/// shown Leave targets for listView3, listView1 and listView2 each end by calling
		/// EnabledButtons.
		/// </summary>
		private void treeView2_Enter(object sender, System.EventArgs e)
		{		
			PCFolderTree_Enter(sender,e);
		}

		private void listView2_Enter(object sender, System.EventArgs e)
		{
			PCFileList_Enter(sender,e);	
		}

		private void listView3_Enter(object sender, System.EventArgs e)
		{
			ListView3Enter(sender,e);
		}

		private void listView1_Enter(object sender, System.EventArgs e)
		{
			DeviceFileList_Enter(sender,e);
		}

		private void treeView2_Leave(object sender, System.EventArgs e)
		{
			TreeView2Leave(sender,e);
		}

		private void listView2_Leave(object sender, System.EventArgs e)
		{
			PCFileList_Leave(sender, e);	
		}

		private void listView3_Leave(object sender, System.EventArgs e)
		{
			ListView3Leave(sender,e);
		}

		private void listView1_Leave(object sender, System.EventArgs e)
		{
			DeviceFileList_Leave(sender, e);
		}

		/// <summary>
		/// Each KeyDown target returns an int, and these wrappers discard it. ListView3KeyDown,
		/// DeviceFileList_KeyDown and PCFileList_KeyDown always return 0.
		/// </summary>
		private void treeView2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TreeView2KeyDown(sender,e);	
		}

		private void listView2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			PCFileList_KeyDown(sender, e);	
		}

		private void listView3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ListView3KeyDown(sender,e);
		}

		private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			DeviceFileList_KeyDown(sender, e);
		}

		/// <summary>
		/// KeyChar 13 is carriage return, which the Enter key produces. Enter in listView1 is
		/// handled here through KeyPress, not in DeviceFileList_KeyDown. button10_Click receives a
		/// null EventArgs, so it must not read its second parameter.
		/// </summary>
		private void listView1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
				button10_Click(sender, null);
		}

		/// <summary>
		/// LabelEditEventArgs and NodeLabelEditEventArgs carry CancelEdit. Passing e through
		/// unchanged lets each target refuse an in-place rename on its control.
		/// </summary>
		private void treeView2_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			PCFolderTree_BeforeLabelEdit(sender, e);
		}

		private void listView2_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			PCFileList_BeforeLabelEdit(sender, e);
		}

		private void listView3_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			DeviceFolderList_BeforeLabelEdit(sender,e);
		}

		private void listView1_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			DeviceFileList_BeforeLabelEdit(sender, e);
		}

		/// <summary>
		/// Whenever listView2 moves, the sort mark is applied again from the saved column number
		/// m_nPCFileSortColumnNo and order m_nPCFileSortOrder, with images from SortMarkList.
		/// </summary>
		private void listView2_LocationChanged(object sender, System.EventArgs e)
		{
			CIcdCommon.SetSortIcon(listView2, m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);	
		}

		/// <summary>
		/// Mouse presses and releases on the four navigation controls are forwarded per control.
		/// Any state carried from a press to its release lives in the targets.
		/// </summary>
		private void treeView2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PCFolderList_MouseDown(sender, e);	
		}

		private void listView2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PCFileList_MouseDown(sender, e);	
		}

		private void listView3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DeviceFolderList_MouseDown(sender,e);
		}

		private void listView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DeviceFileList_MouseDown(sender,e);
		}

		private void treeView2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PCFolderTree_MouseUp(sender, e);	
		}

		private void listView2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PCFileList_MouseUp(sender, e);	
		}

		private void listView3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DeviceFolderList_MouseUp(sender,e);
		}

		private void listView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DeviceFileList_MouseUp(sender,e);
		}

		/// <summary>
		/// WinForms raises DragDrop only when the Effect left on the args by DragEnter or DragOver
		/// is not None. So whether a drop onto treeView2 is allowed is decided by the Effect that
		/// treeView2DragEnter and treeView2DragOver leave on the passed-through args.
		/// </summary>
		private void treeView2_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			treeView2ItemDrag(sender, e);	
		}

		private void treeView2_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			treeView2DragDrop(sender,e);	
		}

		private void treeView2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			treeView2DragEnter(sender,e);	
		}

		private void treeView2_DragLeave(object sender, System.EventArgs e)
		{
			treeView2DragLeave(sender,e);	
		}

		private void treeView2_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			treeView2DragOver(sender,e);	
		}

		/// <summary>
		/// listView2, listView3 and listView1 below follow the same pattern. Each has four drag
		/// events forwarded to the PCFileList, DeviceFolderList or DeviceFileList drag handlers.
		/// </summary>
		private void listView2_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			PCFileList_DragDrop(sender,e);		
		}

		private void listView2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			PCFileList_DragEnter(sender, e);	
		}

		private void listView2_DragLeave(object sender, System.EventArgs e)
		{
			PCFileList_DragLeave(sender,e);	
		}

		private void listView2_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			PCFileList_DragOver(sender,e);	
		}

		private void listView3_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DeviceFolderList_DragDrop(sender,e);
		}

		private void listView3_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DeviceFolderList_DragEnter(sender,e);
		}

		private void listView3_DragLeave(object sender, System.EventArgs e)
		{
			DeviceFolderList_DragLeave(sender,e);
		}

		private void listView3_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DeviceFolderList_DragOver(sender,e);
		}

		private void listView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DeviceFileList_DragDrop(sender,e);
		}

		private void listView1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DeviceFileList_DragEnter(sender,e);
		}

		private void listView1_DragLeave(object sender, System.EventArgs e)
		{
			DeviceFileList_DragLeave(sender,e);
		}

		private void listView1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DeviceFileList_DragOver(sender,e);
		}

		/// <summary>
		/// This handler is named for SimplePlayerForm's Closed event. It hands the closing of that
		/// window to SimplePlayerForm_Close on the main form.
		/// </summary>
		private void SimplePlayerForm_Closed(object sender, System.EventArgs e)
		{
			SimplePlayerForm_Close(sender,e);	
		}

		/// <summary>
		/// MouseDown, KeyPress and DoubleClick from the thumbnail go to separate handlers,
		/// ThumbnailMouseDown, ThumbnailField_KeyPress and ThumbnailDoubleClick.
		/// </summary>
		private void Thumbnail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ThumbnailMouseDown(sender, e);
		}

		private void Thumbnail_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			ThumbnailField_KeyPress(sender, e);
		}

		private void Thumbnail_DoubleClick(object sender, System.EventArgs e)
		{
     		ThumbnailDoubleClick(sender, e);	
		}

		/// <summary>
		/// Column clicks on the device folder list are accepted and nothing is forwarded.
		/// DeviceFileListColumnClick and PCFileListColumnClick, by contrast, pass theirs on to the
		/// column-click handlers.
		/// </summary>
		private void DeviceFolderListColumnClick(Object o, System.Windows.Forms.ColumnClickEventArgs e)
		{
		}

		/// <summary>
		/// Handles keys on the device folder list (listView3). The tests are separate ifs, but a
		/// KeyEventArgs has one KeyCode, so at most one of the two branches runs per key press.
		/// </summary>
		private int ListView3KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Apps key and Shift+F10 are the standard Windows keyboard ways to open a context
			// menu. Both lead to the same code here.
			if(e.KeyCode == Keys.Apps || (e.Shift && e.KeyCode == Keys.F10))
			{
				Point pointListView = new Point();
				// With a selection, the menu is placed at the position m_lstUtil reports for the
				// selected item, and ShowContextMenu_DeviceFolder is called. With no selection,
				// ShowContextMenu_DeviceFolderList is called instead.
				if(listView3.SelectedItems.Count != 0)
				{
					pointListView = m_lstUtil.GetSelectedItemPosition(listView3);
					ShowContextMenu_DeviceFolder(pointListView);
				}
				else
				{
					// Point (0,0) relative to listView3 is the top-left corner of the list's
					// client area, which is where the menu opens when nothing is selected.
					pointListView.X = 0;
					pointListView.Y = 0;
					ShowContextMenu_DeviceFolderList(pointListView);
				}
				// Show runs only after the ShowContextMenu_ call for the chosen branch. Whatever
				// those calls set on the menu is in place before it appears. The point is taken
				// relative to listView3, not to the screen.
				listView3.ContextMenu.Show(listView3, pointListView);
			}

			// Delete removes through the same DeleteFolderAndFile used by menuItem9 and by the
			// other two lists' key handlers.
			if(e.KeyCode == Keys.Delete)
			{
				DeleteFolderAndFile();
			}

			return 0;
		}

		/// <summary>
		/// When focus leaves listView3, EnabledButtons runs so button states are checked again for
		/// the new focus.
		/// </summary>
		private int ListView3Leave(object sender, System.EventArgs e)
		{
			EnabledButtons();
			return 0;
		}

		private void DeviceFileListColumnClick(Object o, System.Windows.Forms.ColumnClickEventArgs e)
		{
			DeviceFileList_ColumnClick(o, e);
		}

		/// <summary>
		/// Handles keys for the device file list. Unlike the other lists, it never shows a menu
		/// when nothing is selected.
		/// </summary>
		private int DeviceFileList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The same key test as in ListView3KeyDown. Here the menu point comes from the
			// selected item of listView1 and ShowContextMenu_DeviceFile is called.
			if(e.KeyCode == Keys.Apps || (e.Shift && e.KeyCode == Keys.F10))
			{
				if(listView1.SelectedItems.Count != 0)
				{
					Point pointListView = new Point();
					pointListView = m_lstUtil.GetSelectedItemPosition(listView1);
					ShowContextMenu_DeviceFile(pointListView);
					listView1.ContextMenu.Show(listView1, pointListView);
				}
			}

			if(e.KeyCode == Keys.Delete)
			{
				DeleteFolderAndFile();
			}

			// This runs after the branches above whenever Alt is not held. Delete, Apps and
			// Shift+F10 therefore also reach SelectDeviceFileListItemByKey.
			if(!e.Alt)
				SelectDeviceFileListItemByKey(e);
		
			return 0;
		}

		private int DeviceFileList_Leave(object sender, System.EventArgs e)
		{
			EnabledButtons();
			return 0;
		}

		private void PCFileListColumnClick(Object o, System.Windows.Forms.ColumnClickEventArgs e)
		{
			PCFileList_ColumnClick(o, e);				
		}

		/// <summary>
		/// Marked unsafe because the form's window handle is turned into an HWND__ pointer for the
		/// Win32 clipboard calls. Like the other key handlers, it tests each key with a separate if
		/// and always returns 0.
		/// </summary>
		private unsafe int PCFileList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Context-menu keys work as in ListView3KeyDown. With a selection the point comes from
			// the selected item of listView2 and ShowContextMenu_PCFile is called. Without one the
			// point is the list's corner and ShowContextMenu_PCFileList is called.
			if(e.KeyCode == Keys.Apps || (e.Shift && e.KeyCode == Keys.F10))
			{
				Point pointListView = new Point();
				if(listView2.SelectedItems.Count != 0)
				{
					pointListView = m_lstUtil.GetSelectedItemPosition(listView2);
					ShowContextMenu_PCFile(pointListView);
				}
				else
				{
					pointListView.X = 0;
					pointListView.Y = 0;
					ShowContextMenu_PCFileList(pointListView);
				}
				listView2.ContextMenu.Show(listView2, pointListView);
			}

			if(e.KeyCode == Keys.Delete)
			{
				DeleteFolderAndFile();
			}

			// Escape acts only when m_nClipFunction is 1 and m_bClipBoadDataFromPCList is nonzero.
			// With any other combination, Escape falls through to the later checks only.
			if(e.KeyCode == Keys.Escape && m_nClipFunction == 1 && m_bClipBoadDataFromPCList != 0)
			{
				// CutIcon(0) runs before the clipboard is opened, so it takes effect even when
				// OpenClipboard fails and the rest of the block is skipped.
				m_PCFileView.CutIcon(0);

				// The form's own handle is given to OpenClipboard as the window that opens the
				// clipboard. OpenClipboard returns nonzero on success.
				IntPtr hwnd = this.Handle;
				//クリップボードを開く
				if(Module1.OpenClipboard((HWND__*)hwnd.ToPointer())!=0)
				{
					//クリップボードを空にする
					Module1.EmptyClipboard();
					// The toolbar is refreshed after EmptyClipboard and before CloseClipboard, so
					// it is set for an empty clipboard.
					EnabledPCToolBarButtons();

					//クリップボードを閉じる
					Module1.CloseClipboard();
				}
			}

			// Enter starts playback through PlayButton_Click with a null EventArgs. In the device
			// file list the same key goes through listView1_KeyPress instead.
			if(e.KeyCode == Keys.Enter)
			{
				PlayButton_Click(sender, null);
			}

			// As in DeviceFileList_KeyDown, every key without Alt, including the ones handled
			// above, also goes to SelectPCFileListItemByKey.
			if(!e.Alt)
				SelectPCFileListItemByKey(e);

			return 0;
		}

		/// <summary>
		/// Leaving listView2 re-checks button states through EnabledButtons, just as leaving
		/// listView3 or listView1 does.
		/// </summary>
		private int PCFileList_Leave(object sender, System.EventArgs e)
		{
			EnabledButtons();
			return 0;
		}

		/// <summary>
		/// splitter1 and splitter2 forward MouseDown and LocationChanged to the DeviceSplitter and
		/// PCSplitter handlers.
		/// </summary>
		private void splitter1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DeviceSplitter_MouseDown(sender,e);	
		}

		private void splitter2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PCSplitter_MouseDown(sender,e);	
		}

		private void splitter1_LocationChanged(object sender, System.EventArgs e)
		{
			DeviceSplitter_LocationChanged(sender,e);
		}

		private void splitter2_LocationChanged(object sender, System.EventArgs e)
		{
			PCSplitter_LocationChanged(sender,e);
		}

    	/// <summary>
    	/// The centre splitter's Move event is forwarded to CenterSplitter_Move.
    	/// </summary>
    	private void splitter3_Move(object sender, System.EventArgs e)
		{
			CenterSplitter_Move(sender,e);
		}

		private void panel3_LocationChanged(object sender, System.EventArgs e)
		{
			CenterPanel_LocationChanged(sender,e);
		}

		/// <summary>
		/// During one press-drag-release on panel3, these three forwards fire in the order
		/// MouseDown, MouseMove, MouseUp.
		/// </summary>
		private void panel3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CenterPanel_MouseDown(sender,e);
		}

		private void panel3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CenterPanel_MouseMove(sender,e);
		}

		private void panel3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CenterPanel_MouseUp(sender,e);
		}
	}
}
