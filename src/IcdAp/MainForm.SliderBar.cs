/*
 * Loads localized text into the main form's menus, toolbar tooltips, list column headers and
 * labels, and runs the slider bar with its seek knob and A-B repeat markers. Mouse-down asks
 * m_SliderCommon.MousePointJudge what was hit and stores that as a flag: 0 for A, 1 for B, 2 for a
 * knob drag, 3 for a click in the seek area. Mouse-move reads the flag to move the right markers
 * by the pointer's change in X since the last event, with clamping. Mouse-up seeks or sets the
 * play area, then sets the flag to 4, which no mouse-move case handles. m_bIsSeek records whether
 * a marker drag also pushed the knob.
 */
namespace IcdAp
{
	using System;
	using System.Drawing;
	using System.Media;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;
	using System.Text;
	using System.Resources;
	using Microsoft.Win32;
	using Microsoft.VisualC;
	using System.Security.Permissions;

	using ButtonInfo = ICDInfoDLL.ButtonInfo;
	using CPath = ICDInfoDLL.CPath;
	using DialogPosition = ICDInfoDLL.DialogPosition;
	using DIR_ID = VMDInfoDLL.DIR_ID;
	using FOLDER_ICON = VMDInfoDLL.FOLDER_ICON;
	using FOLDER_INFO = VMDInfoDLL.FOLDER_INFO;
	using FORMAT_ID = VMDInfoDLL.FORMAT_ID;
	using GENERAL = VMDInfoDLL.GENERAL;
	using LANG_IDExtra = VMDInfoDLL.LANG_IDExtra;
	using MSGINFO = VMDInfoDLL.MSGINFO;
	using MSGINFOW = VMDInfoDLL.MSGINFOW;
	using SAVEDLG_NUM = VMDInfoDLL.SAVEDLG_NUM;
	using SAVE_STYLE = VMDInfoDLL.SAVE_STYLE;
	using SELECT_AREA = VMDInfoDLL.SELECT_AREA;
	using tick_t = System.Int64;

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each text comes from ConvertTool.GetString with a key in ResourceDB.m_strResGUI. Some
		/// keys are reused, such as MENU_WHOLE_DELETE for several menus, so changing one entry
		/// renames every item that shares it.
		/// </summary>
		private void SetResource()
		{
			toolBarButton1.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_MAIN_BACK");
			toolBarButton3.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_MAIN_GO");
			toolBarButton5.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_MAIN_UP");
			toolBarButton9.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_MAIN_VIEW");

			menuItem195.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CUT");
			menuItem196.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_COPY");
			menuItem197.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PASTE");
			menuItem199.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_WHOLE_DELETE");
			menuItem200.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CHANGE_FOLDERNAME");
			menuItem202.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_ADD_ICD");

			columnHeader10.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_NUMBER");
			columnHeader11.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_USER");
			columnHeader12.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_TITLE");
			columnHeader13.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_RECDATE");
			columnHeader14.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_RECTIME");
			columnHeader15.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_FORMAT");
			columnHeader16.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_FILENAME");

			// A second list uses the same keys as columnHeader10 to columnHeader16, except that
			// this one ends with a size column instead of a number column.
			columnHeader1.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_FILENAME");
			columnHeader2.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_USER");
			columnHeader3.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_TITLE");
			columnHeader4.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_RECDATE");
			columnHeader5.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_RECTIME");
			columnHeader6.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_FORMAT");
			columnHeader7.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_SIZE");

			menuItem148.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CHANGE_USERNAME");
			menuItem149.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_RENAME_MSG");
			menuItem151.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_EDIT_BOOKMARK");
			menuItem154.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_DIVIDE");
			menuItem155.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_COMBINE");
			menuItem157.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PLAYBACK");
			menuItem159.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MAIL");
			menuItem160.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_VOICE_RECOGNITION");
			menuItem164.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MOVE");
			menuItem167.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_WHOLE_DELETE");
			menuItem168.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CHANGE_FILENAME");
			menuItem172.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PC_SAVE");

			menuItem203.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CHANGE_USERNAME");
			menuItem204.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_RENAME_MSG");
			menuItem210.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_EDIT_BOOKMARK");
			menuItem213.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_DIVIDE");
			menuItem214.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_COMBINE");
			menuItem216.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PLAYBACK");
			menuItem211.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CONVERT_FILEFORMAT");
			menuItem218.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MAIL");
			menuItem219.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_VOICE_RECOGNITION");
			menuItem221.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CUT");
			menuItem222.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_COPY");
			menuItem223.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PASTE");
			menuItem232.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_WHOLE_DELETE");
			menuItem233.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CHANGE_FILENAME");
			menuItem237.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_ADD_ICD");

			label4.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_REST");
			label3.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MB_SIZE");

			columnHeader8.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_FOLDERTITLE");
			columnHeader9.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MSG_NUMBER");
			m_tbtnDeviceUp.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MSG_UP");
			m_tbtnDeviceDown.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MSG_DOWN");
			m_tbtnDeviceSort.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_SORT");
			m_tbtnDeviceNew.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_NEW_CREATE_FOLDER");
			m_tbtnFolderIcon.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_CHANGEFOLDERICON_TITLE");
			m_tbtnDeviceView.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_VIEW_CHANGE");
			menuItem134.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_RENAME_MSG");
			menuItem2.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CHANGE_FOLDER_ICON");
			menuItem139.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_WHOLE_DELETE");
			menuItem140.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CHANGE_FILENAME");
			menuItem144.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_NEW_CREATE_FOLDER");
			menuItem146.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PC_SAVE");

			m_tbtnPCCut.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_CUT");
			m_tbtnPCCopy.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_COPY");
			m_tbtnPCPast.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_PASTE");
			m_tbtnPCSort.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_ARRANGE_ICONS");
			m_tbtnPCNew.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_NEW_CREATE_FOLDER");
			m_tbtnPCView.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_VIEW_CHANGE");

			menuItem278.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PLAYBACK");
			menuItem29.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STOP");
			menuItem49.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_BOOKMARK_FW");
			menuItem50.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_BOOKMARK_BW");
			menuItem60.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_SEPARATE_PICTURE_WND");
			menuItem68.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_KEEP_ASPECT_RATIO");
			menuItem84.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_FULL_SCREEN");
			menuItem86.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PICTURE_SIZE_EX");

			menuItem279.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_PLAYER");

			menuItem93.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "HOTKEY_ID_STRING_PLAY");
			menuItem94.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "HOTKEY_ID_STRING_STOP");
			menuItem119.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_CUE");
			menuItem136.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_REVIEW");
			menuItem138.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "HOTKEY_ID_STRING_MSG_BACK");
			menuItem137.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "HOTKEY_ID_STRING_MSG_SKIP");
			menuItem152.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_AB_REPEAT");
			menuItem162.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_SET_A");
			menuItem163.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_SET_B");
			menuItem171.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_BOOKMARK_FW");
			menuItem173.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_BOOKMARK_BW");
			menuItem175.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_EASY_SEARCH_FW");
			menuItem176.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_EASY_SEARCH_BW");
			menuItem178.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_SET_SPEED");
			menuItem206.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_VOICEUP");
			menuItem207.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_VOLUME");
			menuItem208.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_UP");
			menuItem209.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_DOWN");
			menuItem235.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_MUTING");
			menuItem238.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_PICTURE_WND");
			menuItem239.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_SEPARATE_PICTURE_WND");
			menuItem240.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_TOPMOST");
			menuItem242.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_OP_TAB_HOTKEY");
			menuItem244.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_CLOSE_BACKTO_MAIN");
			lblThumbnail.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PICTURE_BOOKMARK_CLS");

			m_tbtnMainDelete.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_MSG_CUT");
			m_tbtnMainUndo.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_UNDO");
			m_tbtnMainAllSave.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_ALLMSG_DELETE");
			m_tbtnMainSelectIcd.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_SELECT_ICD");
			m_tbtnMainSetupIcd.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_EXCHANGE_ICD");
			m_tbtnMainVoiceRecognition.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_VOICE_RECOG");
			m_tbtnMainMail.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_SEND_MSG");
			m_tbtnMainCDRec.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_REC");
			m_tbtnMainSimplePlayer.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_CHANGE_SPLAY");
			m_tbtnMainOption.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_CHANGE_SET");
			m_tbtnMainHelp.ToolTipText = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_DISP_USING");

			menuItem224.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_MSG_SORT");
			menuItem225.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_REVERSE_SORT");
			menuItem226.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_USER");
			menuItem227.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_TITLE");
			menuItem228.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_STR_IMP");
			menuItem229.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_RECDATE");
			menuItem230.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_COMBINEFORM_COL_RECTIME");
			menuItem147.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_NEW_CREATE_FOLDER");

			menuItem266.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PLAYBACK");
			menuItem246.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_SAVE_PICTURE_EX");
			menuItem268.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_SET_TITLE_PICTURE_EX");
			menuItem270.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_EDIT_BOOKMARK_EX");
			menuItem291.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MAIL_EX");
			menuItem247.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PASTE");
			menuItem249.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_NEW_CREATE_FOLDER");

			lblRecDateLabel.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_MAIN_PLAYER_STR_RECDATE");
			lblNowLabel.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "FORM_MAIN_PLAYER_STR_NOWTIME");
			menuItem87.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PERCENT_50");
			menuItem88.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PERCENT_100");
			menuItem91.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_PERCENT_200");
		}

		/// <summary>
		/// These four handlers pass their events unchanged to the SliderBarPanel_ methods, which do
		/// the work.
		/// </summary>
		private unsafe void pnlSliderBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SliderBarPanel_Paint(sender, e);
		}

		private void pnlSliderBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SliderBarPanel_MouseMove(sender, e);
		}

		private void pnlSliderBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SliderBarPanel_MouseDown(sender, e);
		}

		private void pnlSliderBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SliderBarPanel_MouseUp(sender, e);
		}

		/// <summary>
		/// Draw order sets what is on top: bookmarks, then memory marks, then the repeat markers
		/// and bar pieces, and last the seek knob, so the knob is never hidden.
		/// </summary>
		private unsafe void SliderBarPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int nPaintCntMemory;

			//	Bookmark Draw
			if (m_pBookMarkArray != null)
			{
				for (int nCntBM = 0; nCntBM < m_pBookMarkArray.Length; nCntBM++)
				{
					// Each bookmark bitmap goes at its stored point; a null array draws no
					// bookmarks.
					e.Graphics.DrawImage(BookMarkBMP, m_pBookMarkArray[nCntBM].X, m_pBookMarkArray[nCntBM].Y);
				}
			}

			//	Memory Draw
			if (m_SliderCommon.m_stSliderBar.Memory.pMark != null)
			{
				for (nPaintCntMemory = 0; nPaintCntMemory < m_SliderCommon.m_stSliderBar.Memory.pMark.Length; nPaintCntMemory++)
				{
					// Each mark has a flag beside it: 0 draws bmMemory_L and any other value draws
					// bmMemory_S.
					if (m_SliderCommon.m_stSliderBar.Memory.nMarkFlag[nPaintCntMemory] == 0)
					{
						e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.Memory.bmMemory_L, m_SliderCommon.m_stSliderBar.Memory.pMark[nPaintCntMemory].X, m_SliderCommon.m_stSliderBar.Memory.pMark[nPaintCntMemory].Y);
					}
					else
					{
						e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.Memory.bmMemory_S, m_SliderCommon.m_stSliderBar.Memory.pMark[nPaintCntMemory].X, m_SliderCommon.m_stSliderBar.Memory.pMark[nPaintCntMemory].Y);
					}
				}
			}

			if (m_SliderCommon != null)
			{
				// With A-B repeat on, A and B use the _N bitmaps and bmBar_M covers the parts
				// outside the repeat range. With it off, they use the _M bitmaps and no bar pieces
				// are drawn.
				if (m_bSetABRepeat)
				{
					e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.RepA.bmRepA_N, m_SliderCommon.m_stSliderBar.RepA.lNowPoint, 14);
					e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.RepB.bmRepB_N, m_SliderCommon.m_stSliderBar.RepB.lNowPoint, 14);
					// The bar piece left of A runs from x 0 with width RepA.lNowPoint.
					e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.BarM.bmBar_M, 0, 21, m_SliderCommon.m_stSliderBar.RepA.lNowPoint, m_SliderCommon.m_stSliderBar.BarM.nHeight);
					// The bar piece right of B starts at B's right edge and runs to the slider
					// end. With a slider width of 300 and B at 200 with width 8, it starts at 208
					// and is 92 wide.
					e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.BarM.bmBar_M, m_SliderCommon.m_stSliderBar.RepB.nWidth + m_SliderCommon.m_stSliderBar.RepB.lNowPoint, 21, m_SliderCommon.m_stSliderBar.lSliderWidth - m_SliderCommon.m_stSliderBar.RepB.lNowPoint - m_SliderCommon.m_stSliderBar.RepB.nWidth, m_SliderCommon.m_stSliderBar.BarM.nHeight);
				}
				else
				{
					e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.RepA.bmRepA_M, m_SliderCommon.m_stSliderBar.RepA.lNowPoint, 14);
					e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.RepB.bmRepB_M, m_SliderCommon.m_stSliderBar.RepB.lNowPoint, 14);
				}

				// The knob is drawn at y 12, two pixels above the markers at y 14, and at its
				// current X.
				e.Graphics.DrawImage(m_SliderCommon.m_stSliderBar.SeekNob.bmSeekNob, m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint, 12);
			}
		}

		/// <summary>
		/// The button is not checked here. Only the flag set on mouse-down decides what moves, and
		/// after mouse-up sets it to 4 no case matches, so only the Refresh at the end runs.
		/// </summary>
		private unsafe void SliderBarPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (m_SliderCommon.GetMouseDownFlag())
			{
				case 0:
					// The move is relative to the last event's X. With lMouseDown at 100 and e.X
					// at 106, nMoveA is 6; the base then becomes 106 so the next move is counted
					// from there.
					int nMoveA = e.X - m_SliderCommon.m_stSliderBar.RepA.lMouseDown;
					if (nMoveA < 0)
					{
						// Moving A left past 0 pins it at 0 through SetRepAPoint rather than
						// adding the move.
						if (m_SliderCommon.m_stSliderBar.RepA.lNowPoint + nMoveA < 0)
						{
							m_SliderCommon.SetRepAPoint(m_SliderCommon.m_stSliderBar, 0);
						}
						else
						{
							m_SliderCommon.m_stSliderBar.RepA.lNowPoint += nMoveA;
							SetABRepeatA();
						}
					}
					else
					{
						// Moving right, A alone moves when CheckOverRepA_Seek reports false. When
						// it reports true, the knob moves with A. When CheckOverSeek_RepB is also
						// true, B moves too, unless CheckOverRepB_MAX is true, in which case
						// SetRightPoint places them.
						if (m_SliderCommon.CheckOverRepA_Seek(m_SliderCommon.m_stSliderBar, nMoveA))
						{
							if (m_SliderCommon.CheckOverSeek_RepB(m_SliderCommon.m_stSliderBar, nMoveA))
							{
								if (m_SliderCommon.CheckOverRepB_MAX(m_SliderCommon.m_stSliderBar, nMoveA))
								{
									m_SliderCommon.SetRightPoint(m_SliderCommon.m_stSliderBar);
								}
								else
								{
									m_SliderCommon.m_stSliderBar.RepB.lNowPoint += nMoveA;
									m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint += nMoveA;
									m_SliderCommon.m_stSliderBar.RepA.lNowPoint += nMoveA;
									SetABRepeat();
									// The knob moved, so m_bIsSeek tells mouse-up to call Seek.
									m_bIsSeek = true;
								}
							}
							else
							{
								m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint += nMoveA;
								m_SliderCommon.m_stSliderBar.RepA.lNowPoint += nMoveA;
								SetABRepeatA();
								m_bIsSeek = true;
							}
						}
						else
						{
							m_SliderCommon.m_stSliderBar.RepA.lNowPoint += nMoveA;
							SetABRepeatA();
						}
					}
					// Updating the base after the move keeps each step incremental, so a move is
					// not added twice.
					m_SliderCommon.m_stSliderBar.RepA.lMouseDown = e.X;
					DrawInformationRepeatTimeAMouseMove();
					break;

				case 1:
					int nMoveB = e.X - m_SliderCommon.m_stSliderBar.RepB.lMouseDown;
					// B mirrors A's logic: moving right is clamped at the slider end, and moving
					// left can push the knob and then A.
					if (nMoveB > 0)
					{
						if (m_SliderCommon.m_stSliderBar.RepB.nWidth + m_SliderCommon.m_stSliderBar.RepB.lNowPoint + nMoveB > m_SliderCommon.m_stSliderBar.lSliderWidth)
						{
							// Pins B so its right edge meets lSliderWidth. With width 300, B width
							// 8, B at 290 and a move of +5, 8 + 290 + 5 = 303 > 300, so B is set
							// to 292.
							m_SliderCommon.SetRepBPoint(m_SliderCommon.m_stSliderBar, m_SliderCommon.m_stSliderBar.lSliderWidth - m_SliderCommon.m_stSliderBar.RepB.nWidth);
						}
						else
						{
							m_SliderCommon.m_stSliderBar.RepB.lNowPoint += nMoveB;
							SetABRepeatB();
						}
					}
					else
					{
						if (m_SliderCommon.CheckOverRepB_Seek(m_SliderCommon.m_stSliderBar, nMoveB))
						{
							if (m_SliderCommon.CheckOverSeek_RepA(m_SliderCommon.m_stSliderBar, nMoveB))
							{
								// When A would go below 0, SetLeftPoint places the markers instead
								// of moving all three.
								if (m_SliderCommon.m_stSliderBar.RepA.lNowPoint + nMoveB < 0)
								{
									m_SliderCommon.SetLeftPoint(m_SliderCommon.m_stSliderBar);
								}
								else
								{
									m_SliderCommon.m_stSliderBar.RepA.lNowPoint += nMoveB;
									m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint += nMoveB;
									m_SliderCommon.m_stSliderBar.RepB.lNowPoint += nMoveB;
									SetABRepeat();
									m_bIsSeek = true;
								}
							}
							else
							{								
								m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint += nMoveB;
								m_SliderCommon.m_stSliderBar.RepB.lNowPoint += nMoveB;
								SetABRepeatB();
								m_bIsSeek = true;
							}
						}
						else
						{
							m_SliderCommon.m_stSliderBar.RepB.lNowPoint += nMoveB;
							SetABRepeatB();
						}
					}
					m_SliderCommon.m_stSliderBar.RepB.lMouseDown = e.X;
					DrawInformationRepeatTimeBMouseMove();
					break;

				case 2:
				case 3:
					// The base for the next move is updated before the clamp checks, so a move cut
					// short by a clamp is not carried over to the next event.
					int nMove = e.X - m_SliderCommon.m_stSliderBar.SeekNob.lMouseDown;

					m_SliderCommon.m_stSliderBar.SeekNob.lMouseDown = e.X;

					// The knob's right edge may not pass B's position; if it would,
					// SetSeekNextRepB places it next to B.
					if (m_SliderCommon.m_stSliderBar.SeekNob.nWidth + m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint + nMove > m_SliderCommon.m_stSliderBar.RepB.lNowPoint)
					{
						m_SliderCommon.SetSeekNextRepB(m_SliderCommon.m_stSliderBar);
					}
					else
					{
						// The knob's left edge may not pass A's right edge. With A at 10 and width
						// 8, the edge is at 18, so the knob at 20 moving -5 reaches 15 < 18 and
						// SetSeekNextRepA places it.
						if (m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint + nMove < m_SliderCommon.m_stSliderBar.RepA.nWidth + m_SliderCommon.m_stSliderBar.RepA.lNowPoint)
						{
							m_SliderCommon.SetSeekNextRepA(m_SliderCommon.m_stSliderBar);
						}
						else
						{
							m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint += nMove;
						}
					}
					DrawInformationMouseMove();
					break;
			}
			// Repaints on every move, even when nothing changed, so the panel shows the current
			// positions.
			pnlSliderBar.Refresh();
		}

		private unsafe void SliderBarPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int nDst, nDelta;
			Point stPoint = new Point();  //  0 ‰Šú‰»
			stPoint.X = e.X;
			stPoint.Y = e.Y;

			// Only the left button starts a drag; other buttons leave the flag unchanged.
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				switch (m_SliderCommon.MousePointJudge(stPoint, m_SliderCommon.m_stSliderBar))
				{
					case 0: // Repeat point A
						// A and B can be grabbed only while A-B repeat is on; otherwise the click
						// does nothing and the flag is not set.
						if (!m_bSetABRepeat) break;
						m_SliderCommon.SetMouseDownFlag(0);
						m_SliderCommon.m_stSliderBar.RepA.lMouseDown = e.X;
						DrawInformationRepeatTimeAMouseDown();
						break;

					case 1: // Repeat point B
						if (!m_bSetABRepeat) break;
						m_SliderCommon.SetMouseDownFlag(1);
						m_SliderCommon.m_stSliderBar.RepB.lMouseDown = e.X;
						DrawInformationRepeatTimeBMouseDown();
						break;

					case 2: // Drag
						m_SliderCommon.SetMouseDownFlag(2);
						m_SliderCommon.m_stSliderBar.SeekNob.lMouseDown = e.X;
						DrawInformationMouseDown();
						// bSeekEndAlways is cleared on the player while the knob is dragged;
						// mouse-up case 2 sets it back to 1.
						m_pVoicePlayer->bSeekEndAlways = 0; // 0.87_0_EXTRA04
						break;

					case 3: // SeekArea
						m_SliderCommon.SetMouseDownFlag(3);
						m_SliderCommon.m_stSliderBar.SeekNob.lMouseDown = e.X;
						DrawInformationMouseDown();
						m_pVoicePlayer->bSeekEndAlways = 0;	// 0.87_0_EXTRA04

						// nDst centers the knob on the click. With e.X at 150 and knob width 10,
						// nDst is 145; with the knob at 100, nDelta is 45, so the B-side check
						// runs.
						nDst = e.X - (m_SliderCommon.m_stSliderBar.SeekNob.nWidth / 2);
						nDelta = nDst - m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint;

						// A jump left is checked against A and a jump right against B. If the
						// check reports an overrun, the knob is placed next to that marker instead
						// of at nDst.
						if (nDelta < 0)
						{
							if (m_SliderCommon.CheckOverSeek_RepA(m_SliderCommon.m_stSliderBar, nDelta))
							{
								m_SliderCommon.SetSeekNextRepA(m_SliderCommon.m_stSliderBar);
							}
							else
							{
								m_SliderCommon.SetSeekPoint(
									m_SliderCommon.m_stSliderBar,
									nDst);
							}
						}
						else
						{
							if (m_SliderCommon.CheckOverSeek_RepB(m_SliderCommon.m_stSliderBar, nDelta))
							{
								m_SliderCommon.SetSeekNextRepB(m_SliderCommon.m_stSliderBar);
							}
							else
							{
								m_SliderCommon.SetSeekPoint(
									m_SliderCommon.m_stSliderBar,
									nDst);
							}
						}

						// The seek-area jump changes the knob position right away, so the panel
						// repaints here, not just on the next move.
						pnlSliderBar.Refresh();
						break;
				}
			}
		}

		private unsafe void SliderBarPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// The flag set on mouse-down chooses the release action, and every case ends with
				// the flag set to 4.
				switch (m_SliderCommon.GetMouseDownFlag())
				{
					case 0:
					case 1:
						// After a marker drag, the info area returns to DRAW_STATE_MSG_CNV with
						// empty text and the player's wave view is refreshed. Seek runs only when
						// the drag pushed the knob, and then m_bIsSeek is cleared for the next
						// drag.
						DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_STATE_MSG_CNV);
                        Module1.RefreshPlayerWaveView(m_pVoicePlayer);
						if (m_bIsSeek)
						{
							Seek();
							m_bIsSeek = false;
						}
						break;

					case 2:
						// Restores bSeekEndAlways, which was cleared when the drag began, then
						// seeks to the knob's final position.
						m_pVoicePlayer->bSeekEndAlways = 1;		// 0.87_0_EXTRA04
						DrawInformation(string.Empty, (short)DRAW_TYPE.DRAW_STATE_MSG_CNV);
						Module1.RefreshPlayerWaveView(m_pVoicePlayer);
						if (m_pVoicePlayer != null)
						{
							Seek();
						}
						break;

					case 3:
						// A click in the seek area ends with SetPlayArea rather than Seek.
						SetPlayArea();
						break;
				}
				// Value 4 matches no case in the mouse-move switch, so moving the mouse after
				// release changes nothing.
				m_SliderCommon.SetMouseDownFlag(4);
			}
		}

		/// <summary>
		/// Holds an index together with a TreeNode.
		/// </summary>
		private class _RIREKI
		{
			public int index;

			public TreeNode node;
		}

		/// <summary>
		/// Holds the values for one file operation: a drop handle, file and target path buffers, a
		/// destination string, a _SHFILEOPSTRUCTA pointer, a CVoiscapeFormat pointer, and int
		/// fields with b-prefixed names next to one bool.
		/// </summary>
		private class _SFOP
		{
			public int index;

			public int nNumFiles;

			public int nSrc;

			public unsafe void* hDrop;

			public unsafe sbyte* tcDropFile;

			public unsafe sbyte* tcTargetPath;

			public string DestPath;

			public unsafe _SHFILEOPSTRUCTA* FileOp;

			public unsafe CVoiscapeFormat* cVoisFmt;

			public int bDifferntSelection;

			public int bFileListRightSelectFolder;

			public int bIsVoiscape;

			public int bNotDirWatchStop;

			public int bIsDrive;

			public int bFindVoiscapeFile;

			public bool bVoiscapeOverwriteMsg;

			public int bNotClearSelect;
		}
	}
}
