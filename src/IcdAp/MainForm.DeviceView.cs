namespace IcdAp
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	using IadMan;
	using IcdInfo;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		// 残量表示 (false：MB、true：空きの割合)
		private bool m_bRemainPercent;

		#region Device Combo

		//--------------------------
		// 録音機の選択：フォルダの一覧と残量を表示
		//--------------------------
		private void DeviceCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A device status of 0 counts as unusable. Disabling the view clears both lists and
			// the remaining-space display.
			if (comboBox1.SelectedIndex < 0 || m_pIadManager.GetCurrentSelectDeviceStatus() == 0)
			{
				EnableDeviceView(false);
				EnabledButtons();
				return;
			}

			EnableDeviceView(true);
			ShowDeviceFolderList();
			UpdateRemainInfo();
			EnabledButtons();
		}

		//--------------------------
		// 録音機コンボの項目 (アイコンは SetDeviceIcon が同じ順に作る)
		//--------------------------
		private void DeviceSelectComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			// Index can be -1 or out of range while the combo is empty or changing, so only valid
			// items are drawn. The icon is drawn only when the icon list has that index, and the
			// text then moves right by 18 px (16 px icon plus 2 px gap).
			if (0 <= e.Index && e.Index < comboBox1.Items.Count)
			{
				int nLeft = e.Bounds.Left;

				if (e.Index < m_arrDeviceIcon.Count)
				{
					e.Graphics.DrawIcon((Icon)m_arrDeviceIcon[e.Index], new Rectangle(nLeft, e.Bounds.Top, 16, 16));
					nLeft += 18;
				}
				using (Brush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(comboBox1.Items[e.Index].ToString(), e.Font, brush, nLeft, e.Bounds.Top);
				}
			}
			e.DrawFocusRectangle();
		}

		//--------------------------
		// 録音機の表示の可否
		//--------------------------
		private void EnableDeviceView(bool bEnable)
		{
			m_bDevViewEnable = bEnable;
			listView1.Enabled = bEnable;
			listView3.Enabled = bEnable;
			m_toolBarDevice.Enabled = bEnable;

			if (!bEnable)
			{
				// 初期化中はまだ大アイコンのイメージリストが無いので一覧だけ消す
				listView3.Items.Clear();
				listView1.Items.Clear();
				m_DeviceFileOrder.Clear();
				m_nSelectFolderNo = MyConst.IDC_ERR;
				m_nSelectMessageNo = MyConst.IDC_ERR;
				lblZanryou.Text = String.Empty;
				progressBar1.Value = 0;
			}
		}

		//--------------------------
		// 録音機が見つかった (WM_IADMAN_FIND_DEVICE)
		//--------------------------
		private int ExecTaskAttachForFindDevice(string path, string name)
		{
			// 起動時に initDriveSelectCombo が並べたものは足さない (コンボは録音機の一覧と同じ順)
			if (comboBox1.Items.Count < m_pIadManager.m_PluginManagerList.Count)
			{
				comboBox1.Items.Add(name);
			}

			// 何も選ばれていなければ録音機の選んでいるものにする
			if (comboBox1.SelectedIndex < 0)
			{
				// Setting SelectedIndex raises SelectedIndexChanged, so the folder list and
				// remaining space load from here.
				comboBox1.SelectedIndex = m_pIadManager.GetCurrentSelectDeviceNo();
			}

			UpdatePCSide(false);
			EnabledMainToolBarButtons();
			return 0;
		}

		//--------------------------
		// 接続中の録音機の状態を取り直す
		//--------------------------
		private void GetDevicePathNowConnecting(bool bRefresh)
		{
			m_pIadManager.GetState();
			if (bRefresh)
			{
				RefreshDeviceView();
			}
		}

		//--------------------------
		// 選んでいる録音機のパス
		//--------------------------
		private string CheckDeviceSelectPath()
		{
			return m_pIadManager.GetDevicePath();
		}

		//--------------------------
		// 録音機の選択ダイアログ
		//--------------------------
		private void SelectICRecorder()
		{
			m_SelectIcdForm = new SelectIcdForm();
			m_SelectIcdForm.SetIcdApDeviceInfo(m_pIadManager);

			// Cancel or a negative device number leaves the selection as it is. The modal form is
			// disposed explicitly because closing a ShowDialog form does not dispose it.
			if (m_SelectIcdForm.ShowDialog(this) == DialogResult.OK && m_SelectIcdForm.GetSelectDeviceNo() >= 0)
			{
				comboBox1.SelectedIndex = m_SelectIcdForm.GetSelectDeviceNo();
			}
			m_SelectIcdForm.Dispose();
			m_SelectIcdForm = null;
		}

		//--------------------------
		// 録音機の設定ダイアログ
		//--------------------------
		private void SetupICRecorder()
		{
			SetupIcdForm setupForm = new SetupIcdForm();

			setupForm.SetIcdApDeviceInfo(m_pIadManager);
			if (setupForm.ShowDialog(this) == DialogResult.OK)
			{
				RefreshDeviceView();
			}
			setupForm.Dispose();
		}

		#endregion

		#region Device Folder List

		//--------------------------
		// フォルダの一覧 (タイトル、用件数)
		//--------------------------
		private void ShowDeviceFolderList()
		{
			listView3.BeginUpdate();
			listView3.Items.Clear();
			for (short i = 0; i < m_pIadManager.GetFolderCount(); i++)
			{
				ushort wIconId = 0;
				string strTitle = String.Empty;

				int nIconIndex = 0;
				m_pIadManager.GetFolderInfo(i, ref wIconId, ref strTitle);
				ConvertTool.ConvFolderIconIdToListIndex(wIconId, ref nIconIndex);
				// The second column is the folder's message count. The row's position is the
				// folder number, which DeviceFolderView_SelectedIndexChanged relies on.
				listView3.Items.Add(new ListViewItem(new string[] { strTitle, m_pIadManager.GetMessageFiles(i).Length.ToString() }, nIconIndex));
			}
			listView3.EndUpdate();
		}

		//--------------------------
		// フォルダの選択：その用件をファイルリストへ
		//--------------------------
		private void DeviceFolderView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listView3.SelectedItems.Count < 1)
			{
				return;
			}

			// The list position is taken as the folder number, so this list must stay in device
			// order and unsorted.
			m_nSelectFolderNo = (short)listView3.SelectedItems[0].Index;
			ShowDeviceFileList();
			ClearSortIconAndSortIndex();
			EnabledButtons();
		}

		//--------------------------
		// 選んでいるフォルダの用件
		//--------------------------
		private void ShowDeviceFileList()
		{
			ClearDeviceFileView();
			m_DeviceFileOrder.Clear();
			m_nSelectMessageNo = MyConst.IDC_ERR;

			// 録音機の順に並べる
			listView1.ListViewItemSorter = null;
			string[] arrFile = m_pIadManager.GetMessageFiles(m_nSelectFolderNo);
			listView1.BeginUpdate();
			for (short i = 0; i < arrFile.Length; i++)
			{
				m_DEVFileView.AddDeviceFileList(GetDeviceMessageInfo(m_nSelectFolderNo, i, arrFile[i]), m_nSelectFolderNo);
			}
			listView1.EndUpdate();
		}

		//--------------------------
		// 録音機の用件ひとつ (一覧の行、PCへ保存するファイル名の部品)
		//--------------------------
		private ICD_MESSAGE_INFO_t GetDeviceMessageInfo(short nFolderNo, short nMessageNo, string strPath)
		{
			ICD_MESSAGE_INFO_t info = new ICD_MESSAGE_INFO_t();

			info.nMessageNo = nMessageNo;
			info.szUserName = m_pIadManager.GetMessageInfo(nFolderNo, nMessageNo, ".user");
			info.szTitle = m_pIadManager.GetMessageInfo(nFolderNo, nMessageNo, ".title");
			info.szRecDate = File.GetLastWriteTime(strPath).ToString();
			int nRate = 0, nAlign = 0, nSize = 0;
			bool bWave = ConvertTool.GetWaveFormat(strPath, ref nRate, ref nAlign, ref nSize);
			// Length in ms is bytes / block align = frames, times 1000 / rate. The multiply is
			// done in long: in int, frames * 1000 overflows above 2,147,483 frames. Example:
			// 1,764,000 bytes, align 4, rate 44100 gives 441,000 frames and 10,000 ms.
			info.szRecTime = bWave ? TimeToString((int)((long)(nSize / nAlign) * 1000 / nRate)) : String.Empty;
			// The format column (ConvertTool.GetCodecString): file types 1 DVF, 2 MSV, 3 WAV; a PCM WAVE file's codec is its format tag 1
			info.wExtType = (ushort)(Array.IndexOf(new string[] { ".DVF", ".MSV", ".WAV" }, Path.GetExtension(strPath).ToUpper()) + 1);
			info.wCodec = bWave ? (ushort)1 : (ushort)0;
			info.szFileName = Path.GetFileName(strPath);
			info.szFullPath = strPath;
			return info;
		}

		//--------------------------
		// 録音機の表示を読み直す (選択は残す)
		//--------------------------
		private void RefreshDeviceView()
		{
			if (!m_bDevViewEnable)
			{
				return;
			}

			// Both the folder number and the selected rows must be saved first, because the
			// reloads below clear both lists. The ArrayList keeps a copy of the indices, not the
			// live collection.
			short nFolderNo = m_nSelectFolderNo;
			ArrayList arrSelect = new ArrayList(listView1.SelectedIndices);

			ShowDeviceFolderList();
			if (0 <= nFolderNo && nFolderNo < listView3.Items.Count)
			{
				listView3.Items[nFolderNo].Selected = true;
				listView3.Items[nFolderNo].Focused = true;
				m_nSelectFolderNo = nFolderNo;
				ShowDeviceFileList();
				foreach (int nIndex in arrSelect)
				{
					// Rows past the new end are skipped, for example after messages were deleted.
					if (nIndex < listView1.Items.Count)
					{
						listView1.Items[nIndex].Selected = true;
					}
				}
				// ShowDeviceFileList removes the sorter, so an active sort has to be applied
				// again. The restored selection moves with its items.
				if (m_nDeviceFileSortColumnNo >= 0)
				{
					SortDeviceList();
				}
			}
			else
			{
				ClearDeviceFileView();
				m_nSelectFolderNo = MyConst.IDC_ERR;
			}
			UpdateRemainInfo();
		}

		//--------------------------
		// 録音機の内容が変わった (WM_IADMAN_DIRWATCH)
		//--------------------------
		private void UpdateDeviceInfo(IntPtr pluginId)
		{
			// The pointer argument carries a device number. Only a change on the selected device
			// reloads the view.
			if ((int)pluginId == m_pIadManager.GetCurrentSelectDeviceNo())
			{
				RefreshDeviceView();
			}
		}

		//--------------------------
		// 新しいフォルダ (引数は常に null)
		//--------------------------
		private void CreateDeviceNewFolder(object arg)
		{
			// A non-zero result means no folder can be created. The returned number is used only
			// if it falls inside the reloaded list.
			if (m_pIadManager.CanCreateNewFolder() != 0)
			{
				return;
			}

			int nFolderNo = m_pIadManager.CreateFolder(ConvertTool.GetString("FORM_MAIN_NEW_FOLDER"));
			ShowDeviceFolderList();
			if (0 <= nFolderNo && nFolderNo < listView3.Items.Count)
			{
				listView3.SelectedItems.Clear();
				listView3.Items[nFolderNo].Selected = true;
				listView3.Items[nFolderNo].Focused = true;
				listView3.EnsureVisible(nFolderNo);
			}
			EnabledButtons();
		}

		//--------------------------
		// フォルダアイコンの変更
		//--------------------------
		private unsafe void ChangeFolderIcon()
		{
			if (listView3.SelectedItems.Count < 1)
			{
				return;
			}

			ChangeFolderIconForm iconForm = new ChangeFolderIconForm(m_pIadManager, listView3.SelectedItems[0].Index);
			if (iconForm.ShowDialog(this) == DialogResult.OK)
			{
				RefreshDeviceView();
			}
			iconForm.Dispose();
		}

		//--------------------------
		// フォルダの削除
		//--------------------------
		private void DeleteDeviceFolder()
		{
			if (m_pIadManager.CanDeleteFolders() != 0 || !ConfirmDelete())
			{
				return;
			}

			// SelectDeviceFileListItem keeps the selected file open in the player, so the player
			// is reset before files change.
			InitializePlayer();

			// 後ろのフォルダから消す (番号がずれないように)
			for (int i = listView3.SelectedIndices.Count - 1; i >= 0; i--)
			{
				// The first failure stops the loop, and the folders deleted up to that point stay
				// deleted. The view is reloaded either way.
				if (m_pIadManager.DeleteFolder((short)listView3.SelectedIndices[i]) != 0)
				{
					ShowDeleteError();
					break;
				}
			}

			m_nSelectFolderNo = MyConst.IDC_ERR;
			ClearDeviceFileView();
			RefreshDeviceView();
			ClearUndoInfo();
			EnabledButtons();
		}

		//--------------------------
		// 用件の削除
		//--------------------------
		private void DeleteDeviceFile()
		{
			if (!ConfirmDelete())
			{
				return;
			}

			InitializePlayer();

			if (m_pIadManager.DeleteMessages(m_nSelectFolderNo, GetSelectMessageNos()) != 0)
			{
				ShowDeleteError();
			}

			listView1.SelectedItems.Clear();
			RefreshDeviceView();
			ClearUndoInfo();
			EnabledButtons();
		}

		//--------------------------
		// 全用件の削除
		//--------------------------
		private void ExecDeleteAll()
		{
			if (!m_bDevViewEnable || !ConfirmDelete())
			{
				return;
			}

			InitializePlayer();

			for (short nFolderNo = 0; nFolderNo < m_pIadManager.GetFolderCount(); nFolderNo++)
			{
				// This builds message numbers 0 to n-1, which covers every message in the folder.
				short[] nMsgNo = new short[m_pIadManager.GetMessageFiles(nFolderNo).Length];
				for (short i = 0; i < nMsgNo.Length; i++)
				{
					nMsgNo[i] = i;
				}
				if (m_pIadManager.DeleteMessages(nFolderNo, nMsgNo) != 0)
				{
					ShowDeleteError();
					break;
				}
			}

			listView1.SelectedItems.Clear();
			RefreshDeviceView();
			ClearUndoInfo();
			EnabledButtons();
		}

		private bool ConfirmDelete()
		{
			return CTasktrayMessageBox.Show(this, ConvertTool.GetString("FORM_MAIN_MSG_DELETE_CONFIRM"),
				ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		private void ShowDeleteError()
		{
			CTasktrayMessageBox.Show(this, ConvertTool.GetString("DELETE_MESSAGES_ERR_OTHER_EXCEPTION"),
				ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		//--------------------------
		// フォルダタイトルの変更 (終わると WM_CHG_DEV_FOLDER_TITLE)
		//--------------------------
		private void UpdateDeviceFolderTitle()
		{
			// At least one folder must be selected, or indexing SelectedItems[0] throws.
			int nIndex = listView3.SelectedItems[0].Index;

			m_LabelEdit = new LabelEdit(listView3, 32, WM_CHG_DEV_FOLDER_TITLE);
			m_LabelEdit.Show(nIndex, 0, nIndex);
		}

		//--------------------------
		// 用件タイトルの変更 (終わると WM_CHG_DEV_TITLE_NAME)
		//--------------------------
		private void UpdateDeviceFileTitle()
		{
			m_LabelEdit = new LabelEdit(listView1, 32, WM_CHG_DEV_TITLE_NAME);
			// The last-selected message is edited in column 2 (title). UpdateUserName uses column
			// 1.
			m_LabelEdit.Show(m_DeviceFileOrder.GetLastItem().Index, 2, (int)m_nSelectFolderNo);
		}

		//--------------------------
		// ユーザー名の変更 (終わると WM_CHG_DEV_USER_NAME)
		//--------------------------
		private void UpdateUserName()
		{
			if (m_DeviceFileOrder.Count < 1)
			{
				return;
			}
			m_LabelEdit = new LabelEdit(listView1, 32, WM_CHG_DEV_USER_NAME);
			m_LabelEdit.Show(m_DeviceFileOrder.GetLastItem().Index, 1, (int)m_nSelectFolderNo);
		}

		#endregion

		#region Device File List

		//--------------------------
		// 用件の選択：選択順を合わせ、最後に選んだ用件の情報を表示
		//--------------------------
		private int SelectDeviceFileListItem()
		{
			ListViewItem lvi = SyncSelectOrder(listView1, m_DeviceFileOrder);

			m_nLastFocusView = (short)PANEL_TYPE.DEVICE_FILE_LIST;
			ListView_Click_State = 1;
			if (lvi == null)
			{
				EnabledButtons();
				return -1;
			}

			m_nDevFileSelectedIdx = lvi.Index;
			SetSelectMessageNo();
			DrawListItemInformation(lvi, lvi.Text);
			// プレーヤーは選んだファイルを開いておく (再生はしない)
			if (!IsPlayerOpenedFile(GetPlayFilePath(listView1, lvi)))
			{
				OpenPlayFile(listView1, lvi, false);
			}
			EnabledButtons();
			return lvi.Index;
		}

		private int SelectDeviceFileListItem(int nIndex)
		{
			if (nIndex < 0 || listView1.Items.Count <= nIndex)
			{
				return -1;
			}
			listView1.Items[nIndex].Selected = true;
			listView1.Items[nIndex].Focused = true;
			listView1.EnsureVisible(nIndex);
			return SelectDeviceFileListItem();
		}

		//--------------------------
		// 選択順からリストで選ばれていないものを外し、新しく選ばれたものを足す (フォーカスのあるものが最後)
		//--------------------------
		private ListViewItem SyncSelectOrder(ListView lv, CListItemSelectOrder order)
		{
			// Still-selected items keep their old order, new ones follow, and the focused item
			// goes last. Example: order [A, B], selection B, C, D with focus on C gives [B, D, C].
			// Items from another ListView are dropped.
			ArrayList arrKeep = new ArrayList();

			for (int i = 0; i < order.Count; i++)
			{
				ListViewItem item = order.GetAt(i);
				if (item.ListView == lv && item.Selected)
				{
					arrKeep.Add(item);
				}
			}
			order.Clear();
			foreach (ListViewItem item in arrKeep)
			{
				order.AddSelectOrderItem(item);
			}
			foreach (ListViewItem item in lv.SelectedItems)
			{
				if (!arrKeep.Contains(item) && item != lv.FocusedItem)
				{
					order.AddSelectOrderItem(item);
				}
			}
			// If the focused item was already kept, it stays where it was. The last item is then
			// not necessarily the focused one.
			if (lv.FocusedItem != null && lv.FocusedItem.Selected && !arrKeep.Contains(lv.FocusedItem))
			{
				order.AddSelectOrderItem(lv.FocusedItem);
			}
			return order.GetLastItem();
		}

		//--------------------------
		// プレーヤー部に選んだファイルの情報 (列：1 ユーザー名、2 タイトル、3 録音日時)
		//--------------------------
		private void DrawListItemInformation(ListViewItem lvi, string strNo)
		{
			DrawInformation(strNo, (short)DRAW_TYPE.DRAW_YOUKEN_NO);
			DrawInformation(lvi.SubItems[1].Text, (short)DRAW_TYPE.DRAW_USER_NAME);
			// If the title is empty, the row's No. text is shown instead.
			DrawInformation((lvi.SubItems[2].Text.Length > 0) ? lvi.SubItems[2].Text : lvi.Text, (short)DRAW_TYPE.DRAW_PLAYTITLE);
			DrawInformation(lvi.SubItems[3].Text, (short)DRAW_TYPE.DRAW_RECDATE);
		}

		//--------------------------
		// 選ばれた用件の番号
		//--------------------------
		private short[] GetSelectMessageNos()
		{
			short[] nMsgNo = new short[listView1.SelectedItems.Count];

			for (int i = 0; i < nMsgNo.Length; i++)
			{
				// The Tag holds the device message number, which differs from the row position
				// once the list is sorted.
				nMsgNo[i] = (short)((ListItemDevice)listView1.SelectedItems[i].Tag).m_nMessageNo;
			}
			return nMsgNo;
		}

		//--------------------------
		// 並べ替え (DeviceFileList_ColumnClick が列と順を決めた後)
		//--------------------------
		private void SortDeviceMessages()
		{
			SortDeviceList();
		}

		private void SortDeviceMessagesReverse()
		{
			// 並べ替えていなければ録音機の順 (No. の昇順) を逆にする
			if (m_nDeviceFileSortColumnNo < 0)
			{
				m_nDeviceFileSortColumnNo = 0;
				m_nDeviceFileSortOrder = 0;
			}
			// The sort order switches between 0 and 1.
			m_nDeviceFileSortOrder = (short)((m_nDeviceFileSortOrder == 0) ? 1 : 0);
			SortDeviceMessages();
		}

		private void SortDeviceMessagesByUserName()
		{
			// Columns 1 to 4 are user name, title, recording date and recording length.
			DeviceFileList_ColumnClick(listView1, new ColumnClickEventArgs(1));
		}

		private void SortDeviceMessagesByTitle()
		{
			DeviceFileList_ColumnClick(listView1, new ColumnClickEventArgs(2));
		}

		private void SortDeviceMessagesByRecDate()
		{
			DeviceFileList_ColumnClick(listView1, new ColumnClickEventArgs(3));
		}

		private void SortDeviceMessagesByRecTime()
		{
			DeviceFileList_ColumnClick(listView1, new ColumnClickEventArgs(4));
		}

		//--------------------------
		// 用件を一つ上・下へ
		//--------------------------
		private void DeviceUp()
		{
			MoveDeviceMessage(-1);
		}

		private void DeviceDown()
		{
			MoveDeviceMessage(1);
		}

		private void MoveDeviceMessage(int nStep)
		{
			if (listView1.SelectedIndices.Count < 1)
			{
				return;
			}

			// Only the first selected row moves. Its neighbour is taken in display order, which
			// may be sorted, so the swap uses the device numbers from the Tags.
			int nIndex = listView1.SelectedIndices[0];
			int nMoved = nIndex + nStep;
			if (nMoved < 0 || listView1.Items.Count <= nMoved)
			{
				return;
			}

			InitializePlayer();
			if (m_pIadManager.SwapMessages(m_nSelectFolderNo,
				(short)((ListItemDevice)listView1.Items[nIndex].Tag).m_nMessageNo,
				(short)((ListItemDevice)listView1.Items[nMoved].Tag).m_nMessageNo) != 0)
			{
				return;
			}

			// 録音機の順で表示し直し、動かした用件を選ぶ
			ResetDeviceListSortCondition();
			ClearSortIconAndSortIndex();
			ShowDeviceFileList();
			SelectDeviceFileListItem(nMoved);
		}

		//--------------------------
		// 表示：タイトル画像 / 詳細
		//--------------------------
		private void ChangeDeviceListLargePic()
		{
			listView1.View = View.LargeIcon;
			ViewSelection[0] = (int)LIST_VIEW_STYLE.TITLE_PIC;
		}

		private void ChangeDeviceListDetail()
		{
			listView1.View = View.Details;
			ViewSelection[0] = (int)LIST_VIEW_STYLE.DETAIL;
			if (m_nDeviceFileSortColumnNo >= 0)
			{
				SortDeviceList();
			}
		}

		#endregion

		#region Move

		//--------------------------
		// 別フォルダへ移動
		//--------------------------
		private unsafe void MoveDeviceFile()
		{
			int nCount = listView1.SelectedItems.Count;
			if (nCount < 1)
			{
				return;
			}

			// This buffer first holds list positions, which are overwritten below with message
			// numbers. Its size equals the selection count, which is at least 1.
			short* nSelectNo = stackalloc short[nCount];
			int[] nFolderSelectNo = new int[listView3.SelectedItems.Count];
			System.Collections.Specialized.StringCollection strMoveItems = new System.Collections.Specialized.StringCollection();
			DialogResult result = DialogResult.Cancel;
			int nMoveFolderNo = -1;

			PreserveSelectItemForMoveDeviceFile(nSelectNo, nFolderSelectNo, strMoveItems);
			ShowMoveFolderForm(ref result, -1, &nMoveFolderNo, nFolderSelectNo);
			// Cancel, or no destination folder chosen, leaves everything unchanged.
			if (result != DialogResult.OK || nMoveFolderNo < 0)
			{
				return;
			}

			// 一覧の位置ではなく録音機の番号で渡す
			for (int i = 0; i < nCount; i++)
			{
				nSelectNo[i] = (short)((ListItemDevice)listView1.Items[nSelectNo[i]].Tag).m_nMessageNo;
			}

			InitializePlayer();
			ExecMoveForMoveDevice(nSelectNo, nMoveFolderNo, nFolderSelectNo);
		}

		//--------------------------
		// 移動できた：表示を読み直し、移動元のフォルダを選び直す
		//--------------------------
		private int ExecOKTaskAfterMoveDevice(int[] nFolderSelectNo)
		{
			listView1.SelectedItems.Clear();
			RefreshDeviceView();
			ClearUndoInfo();
			EnabledButtons();
			return 0;
		}

		#endregion

		#region Remain

		//--------------------------
		// 残量 (m_DeviceRemainInfo)
		//--------------------------
		private void UpdateRemainInfo()
		{
			long lRemain = m_pIadManager.GetRemainDisk();
			string strPath = m_pIadManager.GetDevicePath();
			// With an empty path the total is 0, and both percentages below then show 0 instead of
			// dividing by zero.
			long lTotal = (strPath.Length > 0) ? new DriveInfo(Path.GetPathRoot(Path.GetFullPath(strPath))).TotalSize : 0;

			// Bytes become MB, for example 262,144,000 bytes gives 250.0.
			m_DeviceRemainInfo.m_dRemainDisk = lRemain / (1024.0 * 1024.0);
			// The bar shows space used and the label shows space free, both as whole percents in
			// long arithmetic. Example: total 1000, free 250 gives a bar of 75 and a label of 25.
			progressBar1.Value = (lTotal > 0) ? (int)((lTotal - lRemain) * 100 / lTotal) : 0;
			if (m_bRemainPercent)
			{
				lblZanryou.Text = (lTotal > 0) ? (lRemain * 100 / lTotal).ToString() : "0";
				label3.Text = "%";
			}
			else
			{
				lblZanryou.Text = m_DeviceRemainInfo.m_dRemainDisk.ToString("F1");
				label3.Text = ConvertTool.GetString(ResourceDB.m_strResGUI, "MENU_MB_SIZE");
			}
			// 数値の幅に合わせ、単位をその後ろへ
			lblZanryou.Width = lblZanryou.PreferredWidth;
			label3.Left = lblZanryou.Right;
		}

		//--------------------------
		// 残量表示の切り替え (MB / 割合)
		//--------------------------
		private void RemainInfoChange_Click(object sender, System.EventArgs e)
		{
			if (!m_bDevViewEnable)
			{
				return;
			}
			m_bRemainPercent = !m_bRemainPercent;
			UpdateRemainInfo();
		}

		private void lblZanryou_MouseEnter(object sender, System.EventArgs e)
		{
			lblZanryou.Cursor = Cursors.Hand;
			lblZanryou.Font = new Font(lblZanryou.Font, FontStyle.Underline);
		}

		private void lblZanryou_MouseLeave(object sender, System.EventArgs e)
		{
			lblZanryou.Font = new Font(lblZanryou.Font, FontStyle.Regular);
		}

		private void lblZanryou_MouseDown(object sender, MouseEventArgs e)
		{
			lblZanryou.BorderStyle = BorderStyle.Fixed3D;
		}

		private void lblZanryou_MouseUp(object sender, MouseEventArgs e)
		{
			lblZanryou.BorderStyle = BorderStyle.None;
		}

		#endregion
	}

	#endregion
}
