namespace IcdAp
{
	using System;
	using System.Collections.Specialized;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region PC Folder Tree

		//--------------------------
		// フォルダが変わる前：元のフォルダを覚え、監視を止める
		//--------------------------
		private void PCFolderTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Kept so a failed selection can return to it; the watch restarts only once the new
			// folder is listed.
			m_treeOld = treeView2.SelectedNode as FolderNode;
			m_pIafManager.StopDirWatch();
		}

		//--------------------------
		// 選んだフォルダのパス (ドライブが無ければ元のフォルダに戻す)
		//--------------------------
		private unsafe int CheckDriveExistsForTreeAfterSelect(FolderNode node, StringBuilder path)
		{
			string strPath = CIcdCommon.GetName(null, node.m_pidl, (uint)SHGNO.SHGNO_FORPARSING, 0, m_PCFolderView.LeaveFolder);

			// A folder that no longer exists sends the tree back and returns -1 so the caller
			// stops.
			if (!Directory.Exists(strPath))
			{
				ReselectOldTreeNode(node);
				return -1;
			}
			path.Append(strPath);
			return 0;
		}

		private unsafe void ReselectOldTreeNode(FolderNode node)
		{
			// 元のフォルダも無くなっていれば戻さない (二つのフォルダの間を行き来しない)
			if (m_treeOld != null && m_treeOld != node && m_treeOld.TreeView != null &&
				Directory.Exists(CIcdCommon.GetName(null, m_treeOld.m_pidl, (uint)SHGNO.SHGNO_FORPARSING, 0, m_PCFolderView.LeaveFolder)))
			{
				treeView2.SelectedNode = m_treeOld;
			}
		}

		//--------------------------
		// 録音機そのものの場所は PC 側では開かない
		//--------------------------
		private int CheckDeviceSelectStatus(FolderNode node, StringBuilder path)
		{
			string strDevice = CheckDeviceSelectPath();

			// Both paths are made full and stripped of a trailing separator, so "X:\A\" and "X:\A"
			// count as the same place. Only checked while the device view is on and a device path
			// is known.
			if (m_bDevViewEnable && strDevice.Length > 0 &&
				Path.GetFullPath(path.ToString()).TrimEnd(Path.DirectorySeparatorChar).Equals(Path.GetFullPath(strDevice).TrimEnd(Path.DirectorySeparatorChar)))
			{
				ReselectOldTreeNode(node);
				return -1;
			}
			return 0;
		}

		//--------------------------
		// CD 録音ツールは実在するフォルダでだけ使う
		//--------------------------
		private void ChangeFolderCDRecorder(string path)
		{
			m_tbtnMainCDRec.Enabled = Directory.Exists(path);
		}

		//--------------------------
		// 録音機の状態が変わった：PC側を表示し直す
		//--------------------------
		private void UpdatePCSide()
		{
			UpdatePCSide(true);
		}

		//--------------------------
		// 録音機の状態が変わった：PC側を表示し直す (bRefreshFiles：ファイルも)
		//--------------------------
		private void UpdatePCSide(bool bRefreshFiles)
		{
			m_PCFolderView.RefreshPCFolderView(true);
			if (bRefreshFiles)
			{
				RefreshPCFileView();
			}
			EnabledPCToolBarButtons();
		}

		//--------------------------
		// 履歴の項目を隠す (bBack：戻る側)
		//--------------------------
		private void ClearHistroryItem(bool bBack)
		{
			ContextMenu contextMenu = bBack ? contextMenu15 : contextMenu16;

			// The history menus must hold at least nine items.
			for (int i = 0; i < 9; i++)
			{
				contextMenu.MenuItems[i].Visible = false;
			}
			if (bBack)
			{
				m_arrRirekiMenuBack.Clear();
			}
			else
			{
				m_arrRirekiMenuForward.Clear();
			}
		}

		//--------------------------
		// 履歴の index 番目のフォルダへ (履歴には足さない)
		//--------------------------
		private int MoveHistory(int index)
		{
			// index must be within m_arrRireki. Returns -1 when the node has left the tree or is
			// already selected.
			TreeNode node = ((_RIREKI)m_arrRireki[index]).node;

			if (node.TreeView == null || node == treeView2.SelectedNode)
			{
				return -1;
			}
			m_nRirekiCurrentIndex = index;
			// Set before changing the selection so the selection handlers do not add this move to
			// the history as a new entry.
			m_bRirekiNotUpdate = true;
			treeView2.SelectedNode = node;
			SetHistoryItemBack();
			SetHistoryItemForward();
			return 0;
		}

		//--------------------------
		// 新しいフォルダ (呼ぶ側が m_strCurrentLocatePath を決める)
		//--------------------------
		private void CreatePCNewFolder()
		{
			string strName = ConvertTool.GetString("FORM_MAIN_NEW_FOLDER");
			string strPath = Path.Combine(m_strCurrentLocatePath, strName);

			// Skips names used by a folder or a file, e.g. "New Folder", then "New Folder (2)",
			// "New Folder (3)", taking the first free one.
			for (int i = 2; Directory.Exists(strPath) || File.Exists(strPath); i++)
			{
				strPath = Path.Combine(m_strCurrentLocatePath, strName + " (" + i + ")");
			}
			m_pIafManager.StopDirWatch();
			try
			{
				Directory.CreateDirectory(strPath);
			}
			catch (Exception ex)
			{
				CIcdCommon.DebugMessageOut(ex.Message);
				return;
			}

			m_PCFolderView.RefreshPCFolderView(true);
			RefreshPCFileView();
			// The list was rebuilt, so the new folder is looked up by path to select it. Matching
			// is exact and case-sensitive.
			SelectPCFileListItemByPath(strPath);
		}

		//--------------------------
		// フォルダの削除 (m_strCurrentLocatePath)
		//--------------------------
		private void DeletePCFolder()
		{
			StringCollection strDirs = new StringCollection();

			strDirs.Add(m_strCurrentLocatePath);
			// A folder delete has no loose files, so the file collection is empty.
			if (DeletePCPaths(new StringCollection(), strDirs))
			{
				// 親フォルダを選ばせる (DeleteFolderAndFile)
				bNode = true;
				m_PCFolderView.RefreshPCFolderView(true);
			}
		}

		//--------------------------
		// ファイルリストで選んだファイル・フォルダの削除
		//--------------------------
		private void DeletePCFile()
		{
			StringCollection strFiles = new StringCollection();
			StringCollection strDirs = new StringCollection();

			foreach (ListViewItem item in listView2.SelectedItems)
			{
				string strPath = CListUtil.GetPathFromPCFileList(listView2, item.Index);
				if (Directory.Exists(strPath))
				{
					strDirs.Add(strPath);
				}
				else
				{
					strFiles.Add(strPath);
				}
			}
			if (DeletePCPaths(strFiles, strDirs))
			{
				m_PCFolderView.RefreshPCFolderView(true);
				RefreshPCFileView();
			}
		}

		//--------------------------
		// 確認して消す (読み取り専用のものはもう一度確認して属性を外す)
		//--------------------------
		private bool DeletePCPaths(StringCollection strFiles, StringCollection strDirs)
		{
			StringCollection strReadOnlyFiles = new StringCollection();
			string strFilterAll = "*";
			int nReadOnlyCnt = 0;

			if (!ConfirmDelete())
			{
				return false;
			}

			// The player keeps the selected file open (see SelectPCFileListItem), so it is reset
			// before anything is deleted.
			InitializePlayer();
			m_pIafManager.StopDirWatch();

			CheckExistenceOfReadOnlyFileOnDeletePCFileAndFolders(strFiles, strDirs, ref strReadOnlyFiles, ref strFilterAll, ref nReadOnlyCnt, IntPtr.Zero);
			if (nReadOnlyCnt > 0)
			{
				if (CTasktrayMessageBox.Show(this, ConvertTool.GetString("FORM_MAIN_MSG_DELETE_READONLY"),
					ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				{
					// Declining deletes nothing, including the files that are not read-only.
					return false;
				}
				foreach (string strPath in strReadOnlyFiles)
				{
					ReleaseFileReadOnly(strPath);
				}
			}

			// Files go before folders; the first failure stops the rest, yet true is still
			// returned so the caller refreshes and shows what was removed.
			try
			{
				foreach (string strPath in strFiles)
				{
					File.Delete(strPath);
				}
				foreach (string strPath in strDirs)
				{
					Directory.Delete(strPath, true);
				}
			}
			catch (Exception ex)
			{
				CIcdCommon.DebugMessageOut(ex.Message);
				ShowDeleteError();
			}
			// Paths held for undo may no longer exist after a delete.
			ClearUndoInfo();
			return true;
		}

		#endregion

		#region PC File List

		//--------------------------
		// フォルダの内容をファイルリストへ (path が空なら今のフォルダ)
		//--------------------------
		private unsafe int RefreshPCFileView(StringBuilder path)
		{
			// The caller's builder receives the folder actually shown.
			if (path.Length == 0)
			{
				path.Append(m_strCurrentLocatePath);
			}

			string strPath = path.ToString();
			// A missing folder leaves the list, the paths and the watch as they were.
			if (!Directory.Exists(strPath))
			{
				return 0;
			}

			this.Cursor = Cursors.WaitCursor;
			// The watch is stopped while the list is rebuilt and restarted on the new folder at
			// the end.
			m_pIafManager.StopDirWatch();
			m_strCurrentSearchPath = strPath;
			m_strCurrentLocatePath = strPath;

			m_PCFileView.ClearListItem();
			m_PCFileOrder.Clear();
			listView2.BeginUpdate();
			try
			{
				string[] arrDir = Directory.GetDirectories(strPath);
				string[] arrFile = Directory.GetFiles(strPath);
				Array.Sort(arrDir, StringComparer.CurrentCultureIgnoreCase);
				Array.Sort(arrFile, StringComparer.CurrentCultureIgnoreCase);

				// Folders are listed before files, each group sorted case-insensitively in the
				// current culture, before the user's sort column is applied.
				foreach (string[] arrPath in new string[][] { arrDir, arrFile })
				{
					foreach (string str in arrPath)
					{
						// Names starting with "." are not listed.
						if (!Path.GetFileName(str).StartsWith("."))
						{
							// 一覧の項目が指す文字列 (ListItemFile) なので解放しない
							m_PCFileView.DirWatch_Create((CIcdApFile*)Marshal.StringToHGlobalAnsi(str).ToPointer());
						}
					}
				}
			}
			catch (Exception ex)
			{
				CIcdCommon.DebugMessageOut(ex.Message);
			}
			// Also reached after an exception, so a partly filled list is still shown.
			listView2.EndUpdate();

			m_PCFileView.SortPCFileList(m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);
			// With no sorter set, items added later are not re-sorted automatically on insert.
			listView2.ListViewItemSorter = null;

			m_pIafManager.UpdateDirectory();
			m_pIafManager.StartDirWatch(strPath);
			this.Cursor = Cursors.Default;
			return 0;
		}

		//--------------------------
		// ファイルを選び直す (bAll：フォルダの全ファイルを探し直す、m_fileNames を選ぶ)
		//--------------------------
		private void SelectFiles(bool b1, bool bAll)
		{
			if (bAll)
			{
				RefreshPCFileView();
			}
			// An empty list of names keeps the current selection.
			if (m_fileNames.Count == 0)
			{
				return;
			}
			foreach (ListViewItem item in listView2.Items)
			{
				item.Selected = m_fileNames.Contains(CListUtil.GetPathFromPCFileList(listView2, item.Index));
			}
			SelectPCFileListItem();
		}

		private void SelectPCFileListItemByPath(string strPath)
		{
			foreach (ListViewItem item in listView2.Items)
			{
				if (CListUtil.GetPathFromPCFileList(listView2, item.Index).Equals(strPath))
				{
					SelectPCFileListItem(item.Index);
					return;
				}
			}
		}

		//--------------------------
		// ファイルの選択：選択順を合わせ、最後に選んだファイルの情報を表示
		//--------------------------
		private int SelectPCFileListItem()
		{
			ListViewItem lvi = SyncSelectOrder(listView2, m_PCFileOrder);

			m_nLastFocusView = (short)PANEL_TYPE.PC_FILE_LIST;
			ListView_Click_State = 2;
			// Nothing selected still updates the buttons; the return is -1.
			if (lvi == null)
			{
				EnabledButtons();
				return -1;
			}

			m_nPCFileSelectedIdx = lvi.Index;
			DrawListItemInformation(lvi, String.Empty);
			// プレーヤーは選んだファイルを開いておく (再生はしない)
			if (!IsPlayerOpenedFile(GetPlayFilePath(listView2, lvi)))
			{
				OpenPlayFile(listView2, lvi, false);
			}
			EnabledButtons();
			return lvi.Index;
		}

		private int SelectPCFileListItem(int nIndex)
		{
			// An index outside the list returns -1 and changes nothing.
			if (nIndex < 0 || listView2.Items.Count <= nIndex)
			{
				return -1;
			}
			listView2.Items[nIndex].Selected = true;
			listView2.Items[nIndex].Focused = true;
			listView2.EnsureVisible(nIndex);
			return SelectPCFileListItem();
		}

		//--------------------------
		// ダブルクリック：フォルダは開き、音声ファイルは再生
		//--------------------------
		private void PCFileList_DoubleClick(object sender, System.EventArgs e)
		{
			if (listView2.FocusedItem == null)
			{
				return;
			}

			string strPath = CListUtil.GetPathFromPCFileList(listView2, listView2.FocusedItem.Index);
			// Folders are opened in the tree; anything else goes to the play button's handler.
			if (Directory.Exists(strPath))
			{
				m_PCFolderView.PC_View_Init(strPath);
				return;
			}
			button10_Click(sender, null);
		}

		//--------------------------
		// 表示：タイトル画像 / 詳細
		//--------------------------
		private void ChangePCListLargePic()
		{
			listView2.View = View.LargeIcon;
			ViewSelection[1] = (int)LIST_VIEW_STYLE.TITLE_PIC;
		}

		private void ChangePCListDetail()
		{
			listView2.View = View.Details;
			ViewSelection[1] = (int)LIST_VIEW_STYLE.DETAIL;
			CIcdCommon.SetSortIcon(listView2, m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);
		}

		//--------------------------
		// 並べ替え (列の見出しのクリックと同じ)
		//--------------------------
		private void SortPCFileListByFileName()
		{
			// The index is the column position; 0 to 6 must match the column order of the detail
			// view.
			PCFileList_ColumnClick(listView2, new ColumnClickEventArgs(0));
		}

		private void SortPCFileListByUserName()
		{
			PCFileList_ColumnClick(listView2, new ColumnClickEventArgs(1));
		}

		private void SortPCFileListByTitle()
		{
			PCFileList_ColumnClick(listView2, new ColumnClickEventArgs(2));
		}

		private void SortPCFileListByRecDate()
		{
			PCFileList_ColumnClick(listView2, new ColumnClickEventArgs(3));
		}

		private void SortPCFileListByRecTime()
		{
			PCFileList_ColumnClick(listView2, new ColumnClickEventArgs(4));
		}

		private void SortPCFileListByFormat()
		{
			PCFileList_ColumnClick(listView2, new ColumnClickEventArgs(5));
		}

		private void SortPCFileListBySize()
		{
			PCFileList_ColumnClick(listView2, new ColumnClickEventArgs(6));
		}

		//--------------------------
		// 表示するファイルの種類 (チェックした種類だけ、無ければ全て；VOISCAPE は DVF の形)
		//--------------------------
		private int MenuPCDispTypeVoiscape_Click(object sender, System.EventArgs e)
		{
			return ChangePCDispType(m_miPC_VOISCAPE);
		}

		private int MenuPCDispTypeDVF_Click(object sender, System.EventArgs e)
		{
			return ChangePCDispType(m_miPC_DVF);
		}

		private int MenuPCDispTypeMSV_Click(object sender, System.EventArgs e)
		{
			return ChangePCDispType(m_miPC_MSV);
		}

		private int MenuPCDispTypeMP3_Click(object sender, System.EventArgs e)
		{
			return ChangePCDispType(m_miPC_MP3);
		}

		private int MenuPCDispTypeWAV_Click(object sender, System.EventArgs e)
		{
			return ChangePCDispType(m_miPC_WAV);
		}

		private int ChangePCDispType(MenuItem menuItem)
		{
			MenuItem[] items = { m_miPC_VOISCAPE, m_miPC_DVF, m_miPC_MSV, m_miPC_MP3, m_miPC_WAV };
			string[] strExt = { "DVF", "DVF", "MSV", "MP3", "WAV" };

			menuItem.Checked = !menuItem.Checked;
			m_PCFileView.LeaveFolder.Clear();
			// The list is rebuilt from every checked item, not only the one toggled. VOISCAPE and
			// DVF both give "DVF", so checking both yields one "DVF" entry. Nothing checked leaves
			// the list empty.
			for (int i = 0; i < items.Length; i++)
			{
				if (items[i].Checked && !m_PCFileView.LeaveFolder.Contains(strExt[i]))
				{
					m_PCFileView.LeaveFolder.Add(strExt[i]);
				}
			}
			return RefreshPCFileView();
		}

		#endregion

		#region Rename

		//--------------------------
		// タイトル・ユーザー名の変更 (終わると WM_CHG_PC_TITLE_NAME / WM_CHG_PC_USER_NAME)
		//--------------------------
		private void UpdatePCFileTitle()
		{
			ShowPCFileLabelEdit(2, WM_CHG_PC_TITLE_NAME);
		}

		private void UpdatePCFileUserName()
		{
			ShowPCFileLabelEdit(1, WM_CHG_PC_USER_NAME);
		}

		private void ShowPCFileLabelEdit(int nColumn, int nMessageId)
		{
			// Acts on the item selected last, not on the focused one.
			ListViewItem lvi = m_PCFileOrder.GetLastItem();

			if (lvi == null)
			{
				return;
			}
			m_LabelEdit = new LabelEdit(listView2, 32, nMessageId);
			m_LabelEdit.Show(lvi.Index, nColumn, CListUtil.GetPathFromPCFileList(listView2, lvi.Index));
		}

		//--------------------------
		// 名前の変更 (フォーカスのあるリストのもの)
		//--------------------------
		private void UpdateFolderAndFileName()
		{
			ChangeFilenameForm nameForm = new ChangeFilenameForm();
			string strPath;

			if (m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE && m_nDeviceLisType == LIST_TYPE.FOLDER_LIST)
			{
				if (listView3.SelectedItems.Count >= 1)
				{
					UpdateDeviceFolderTitle();
				}
				return;
			}
			else if (m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE && m_nDeviceLisType == LIST_TYPE.FILE_LIST)
			{
				if (m_DeviceFileOrder.GetLastItem() == null)
				{
					return;
				}
				ListItemDevice lid = (ListItemDevice)m_DeviceFileOrder.GetLastItem().Tag;
				strPath = lid.m_strDeviceFileFullPath;
				nameForm.SetViewType(0);
				nameForm.SetSelectDeviceFullPath(strPath);
				nameForm.SetIcdApDeviceInfo(m_pIadManager);
				nameForm.setFolderNo(lid.m_nFolderNo);
				nameForm.setMessageNo(lid.m_nMessageNo);
			}
			else if (m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE && m_nPCListType == LIST_TYPE.FILE_LIST)
			{
				if (m_PCFileOrder.GetLastItem() == null)
				{
					return;
				}
				strPath = CListUtil.GetPathFromPCFileList(listView2, m_PCFileOrder.GetLastItem().Index);
				nameForm.SetViewType(1);
			}
			else if (m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE && m_nPCListType == LIST_TYPE.FOLDER_LIST)
			{
				// The tree root has no parent and cannot be renamed.
				if (treeView2.SelectedNode == null || treeView2.SelectedNode.Parent == null)
				{
					return;
				}
				strPath = m_strCurrentLocatePath;
				nameForm.SetViewType(1);
			}
			else
			{
				return;
			}

			InitializePlayer();
			m_pIafManager.StopDirWatch();
			nameForm.SetMaxFileNameLength(247);		// 名前欄の MaxLength と同じ
			nameForm.setSelectedFilePath(Path.GetDirectoryName(strPath));
			nameForm.setSelectedFileName(Path.GetFileName(strPath));
			if (nameForm.ShowDialog(this) == DialogResult.OK)
			{
				// Only a rename that produced undo information is added.
				if (nameForm.GetUndoObject() != null)
				{
					m_arrUndoInfo.Add(nameForm.GetUndoObject());
				}
				if (m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE)
				{
					RefreshDeviceView();
				}
				else
				{
					m_PCFolderView.RefreshPCFolderView(true);
					if (m_nPCListType == LIST_TYPE.FOLDER_LIST)
					{
						// The new folder path is the old parent plus the new name, e.g. "C:\A\Old"
						// renamed to "New" opens "C:\A\New".
						m_PCFolderView.PC_View_Init(Path.Combine(Path.GetDirectoryName(strPath), nameForm.getFileName()));
					}
					else
					{
						RefreshPCFileView();
					}
				}
			}
			nameForm.Dispose();
			// Restarted whether the dialog was accepted or cancelled, since it was stopped before
			// the dialog opened.
			m_pIafManager.StartDirWatch(m_strCurrentSearchPath);
			EnabledButtons();
		}

		#endregion
	}

	#endregion
}
