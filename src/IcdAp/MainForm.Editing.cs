namespace IcdAp
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Edit

		//--------------------------
		// ブックマークの編集 (最後に選んだファイル)
		//--------------------------
		private unsafe void EditBookmark()
		{
			ListView lv = null;
			ListViewItem lvi = null;

			// GetSelection returns nonzero on failure. Both outputs must also be non-null, since
			// lvi is the item the bookmark editor works on.
			if (GetSelection(ref lv, ref lvi, false) != 0 || lv == null || lvi == null)
			{
				return;
			}

			// 編集画面がプレーヤーで編集中の音声を開く
			int lPlayPos = GetPlayPosition();
			// The position is read before the player is paused and closed, so the edit form opens
			// at the spot being heard. The player, its bookmark data and the bookmark icons are
			// all released first, because the edit form opens the same file.
			PausePlayer();
			if (m_pVoicePlayer != null)
			{
				Module1.ClosePlayer(m_pVoicePlayer);
			}
			ReleasePlayFileBookmark();
			DeleteBookmarkIcon();

			BookmarkEdit bmEdit = CreateBookmarkEdit(lv, lvi);
			// A null result returns with the player already closed; hotkeys have not been
			// suspended yet.
			if (bmEdit == null)
			{
				return;
			}

			BookmarkEditForm editForm = new BookmarkEditForm(bmEdit, lPlayPos);
			// Global hotkeys are off for the whole modal dialog, so they cannot drive the player
			// meanwhile. Every path after this point must reach ResumeHotKey.
			SuspendHotKey();
			if (editForm.ShowDialog(this) == DialogResult.OK)
			{
				// Side 2 goes with the PC order list and side 1 with the device order list. Both
				// choices must test the same list.
				BookMarkEditRedrawListView((lv == listView2) ? 2 : 1, (lv == listView2) ? m_PCFileOrder : m_DeviceFileOrder, bmEdit);
			}
			ResumeHotKey();
			// The form is disposed before bmEdit is freed, because the form was built on it.
			editForm.Dispose();
			bmEdit.Free();
			EnabledButtons();
		}

		//--------------------------
		// 分割 (最後に選んだファイル)
		//--------------------------
		private unsafe void DivideVoiceFiles()
		{
			ListView lv = null;
			ListViewItem lvi = null;

			if (GetSelection(ref lv, ref lvi, false) != 0 || lv == null || lvi == null)
			{
				return;
			}

			string strPath = GetPlayFilePath(lv, lvi);
			DivideForm divideForm = new DivideForm(m_bSetABRepeat);

			if (lv == listView1)
			{
				// Device items carry ListItemDevice in Tag. Folder and message numbers are
				// narrowed to short.
				ListItemDevice lipDevice = (ListItemDevice)lvi.Tag;
				divideForm.SetViewType(0);
				divideForm.SetFolderNo((short)lipDevice.m_nFolderNo);
				divideForm.SetMessageNo((short)lipDevice.m_nMessageNo);
				divideForm.SetDivideType(0);
			}
			else
			{
				// PCファイルは種類で分割の仕方を決める (分割できない種類はメッセージを出して -1)
				int nPCDivideType = 0;
				int nID = 0;
				string strSelectFileName = string.Empty;
				CVariableArray varIn = new CVariableArray();
				CVariableArray varOut = new CVariableArray();
				ListItemFile lip = (ListItemFile)lvi.Tag;

				GetPlayFileID(lip, lvi, &nID, &varIn, &varOut);
				int nRet = CheckPCFileTypeInDivide(ref nPCDivideType, (IntPtr)lip.m_pIaf, (IntPtr)(&varIn), (IntPtr)(&varOut), ref strSelectFileName);
				// varOut is released right after the type check, before the early return.
				Module1.CVAL_KillVal(&varOut, 1);
				if (nRet != 0)
				{
					return;
				}
				divideForm.SetViewType(1);
				divideForm.SetDivideType(nPCDivideType);
			}

			divideForm.SetDivideSourceFile(strPath);
			divideForm.SetSelectFilePath(Path.GetDirectoryName(strPath));
			divideForm.SetSelectFileName(Path.GetFileName(strPath));
			divideForm.SetVoicePlayer(m_pVoicePlayer);
			divideForm.SetAppWnd((HWND__*)this.Handle.ToPointer());
			divideForm.SetCallback(new CallbackDivide(SetDisplayFileName));

			// A-B リピートで分割位置を聞くのでプレーヤーに開いておく
			if (!IsPlayerOpenedFile(strPath))
			{
				// Opening the file here makes the slider value read below belong to this file.
				OpenPlayFile(lv, lvi, false);
			}
			divideForm.SetDividePosition(GetSliderValue());

			// 録音時間の欄が空ならプレーヤーの長さ
			SetDivideDuration(divideForm, lvi.SubItems[4].Text);
			// Column 4 is the recording time, so the row must have at least five subitems.
			if (lvi.SubItems[4].Text.Length == 0)
			{
				divideForm.SetDivideFileDuration(GetPlayDuration());
			}

			SuspendHotKey();
			if (divideForm.ShowDialog(this) == DialogResult.OK)
			{
				AddUndoInfo(divideForm.GetUndoObject());
				RefreshEditedSide(lv);
			}
			ResumeHotKey();
			divideForm.Dispose();
		}

		//--------------------------
		// 結合 (選んだ順)
		//--------------------------
		private unsafe void CombineVoiceFiles()
		{
			ListView lv = null;
			ListViewItem lvi = null;

			// Combining needs two or more selected items; lvi itself is not used.
			if (GetSelection(ref lv, ref lvi, false) != 0 || lv == null || lv.SelectedItems.Count < 2)
			{
				return;
			}

			CListItemSelectOrder order = (lv == listView1) ? m_DeviceFileOrder : m_PCFileOrder;
			// Files come from the selection-order list, so the array is sized from it, not from
			// SelectedItems.
			string[] strFileNames = new string[order.Count];
			CombineForm combineForm = new CombineForm();

			combineForm.InitializeListItem();
			for (int i = 0; i < order.Count; i++)
			{
				ListViewItem item = order.GetAt(i);
				strFileNames[i] = GetPlayFilePath(lv, item);
				combineForm.SetListViewItem(item);
			}
			combineForm.SetFileNames(strFileNames);
			combineForm.SetViewType((lv == listView1) ? 0 : 1);
			combineForm.SetIcdApDeviceInfo(m_pIadManager);
			combineForm.SetVoicePlayer(m_pVoicePlayer);

			// The player is reset before the dialog so it does not hold a source file.
			InitializePlayer();
			SuspendHotKey();
			if (combineForm.ShowDialog(this) == DialogResult.OK)
			{
				AddUndoInfo(combineForm.GetUndoObject());

				// 結合後に元のファイルを削除
				if (combineForm.GetCombineAfterAction())
				{
					// The player is closed before deleting so it holds none of the source files
					// open.
					if (m_pVoicePlayer != null)
					{
						Module1.ClosePlayer(m_pVoicePlayer);
					}
					foreach (string strFileName in strFileNames)
					{
						File.Delete(strFileName);
					}
				}
				RefreshEditedSide(lv);
			}
			ResumeHotKey();
			combineForm.Dispose();
		}

		//--------------------------
		// 形式変換 (選んだPCファイル)
		//--------------------------
		private void ConvertFormat()
		{
			StringCollection strFiles = new StringCollection();

			foreach (ListViewItem item in listView2.SelectedItems)
			{
				strFiles.Add(CListUtil.GetPathFromPCFileList(listView2, item.Index));
			}
			// With nothing selected, no dialog is created.
			if (strFiles.Count == 0)
			{
				return;
			}

			ChangeFormatForm formatForm = new ChangeFormatForm();
			// The folder and name shown in the dialog come from the first selected file.
			formatForm.SetFilePath(Path.GetDirectoryName(strFiles[0]));
			formatForm.SetSelectFileName(Path.GetFileName(strFiles[0]));
			formatForm.SetFileNames(strFiles);

			InitializePlayer();
			SuspendHotKey();
			if (formatForm.ShowDialog(this) == DialogResult.OK)
			{
				RefreshPCFileView();
			}
			ResumeHotKey();
			formatForm.Dispose();
		}

		//--------------------------
		// 編集後の一覧の更新
		//--------------------------
		private void RefreshEditedSide(ListView lv)
		{
			// Any list other than listView1 is treated as the PC side.
			if (lv == listView1)
			{
				RefreshDeviceView();
			}
			else
			{
				RefreshPCFileView();
			}
			EnabledButtons();
		}

		#endregion

		#region Mail

		//--------------------------
		// メール送信：録音機のファイル・PCのファイル
		//--------------------------
		private void SendMailDeviceFile(int nFocusBmNo, int nFocusCnt)
		{
			// Mail sends only the last item in selection order.
			ListViewItem lvi = m_DeviceFileOrder.GetLastItem();

			if (lvi != null)
			{
				SendMailFile(((ListItemDevice)lvi.Tag).m_strDeviceFileFullPath, nFocusBmNo, nFocusCnt);
			}
		}

		private void SendMailPCFile(int nFocusBmNo, int nFocusCnt)
		{
			ListViewItem lvi = m_PCFileOrder.GetLastItem();

			if (lvi != null)
			{
				SendMailFile(CListUtil.GetPathFromPCFileList(listView2, lvi.Index), nFocusBmNo, nFocusCnt);
			}
		}

		//--------------------------
		// 音声ファイル (とサムネールで選んだブックマークの画像) を添付
		//--------------------------
		private void SendMailFile(string strPath, int nFocusBmNo, int nFocusCnt)
		{
			ArrayList alFullPath = new ArrayList();
			ArrayList alFileName = new ArrayList();
			ArrayList alPicFullPath = new ArrayList();
			ArrayList alPicFileName = new ArrayList();
			// These are the defaults for an audio-only attachment; nGetTempType becomes 3 when a
			// bookmark picture is added.
			int nTempFileCnt = 1;
			int nGetTempType = 1;

			alFullPath.Add(strPath);
			alFileName.Add(Path.GetFileName(strPath));

			// nFocusBmNo is 1-based, hence the minus one below. An nFocusCnt of zero means no
			// bookmark picture is sought.
			if (nFocusCnt > 0 && m_bmePlayFile != null)
			{
				bool bExist = false;
				int nOffset = 0;
				string strPicPath = string.Empty;

				m_bmePlayFile.GetBMInfo(nFocusBmNo - 1, ref bExist, ref nOffset, ref strPicPath);
				if (bExist)
				{
					alPicFullPath.Add(strPicPath);
					alPicFileName.Add(Path.GetFileName(strPicPath));
					nGetTempType = 3;
				}
			}

			AdjustTempFileBasedOnSelectedRadioButton(ref nGetTempType, ref nTempFileCnt, ref alFullPath, ref alFileName, alPicFullPath, alPicFileName);
			SetFileNameAndShowMailWindow(alFullPath, alFileName, nTempFileCnt, nGetTempType);
		}

		#endregion

		#region Voice Recognition

		private StringCollection GetDeviceFilesForVoiceRecognition()
		{
			StringCollection strFiles = new StringCollection();

			foreach (ListViewItem item in listView1.SelectedItems)
			{
				strFiles.Add(((ListItemDevice)item.Tag).m_strDeviceFileFullPath);
			}
			return strFiles;
		}

		private StringCollection GetPCFilesForVoiceRecognition()
		{
			StringCollection strFiles = new StringCollection();

			foreach (ListViewItem item in listView2.SelectedItems)
			{
				string strPath = CListUtil.GetPathFromPCFileList(listView2, item.Index);
				// PC files that no longer exist are left out, so the result may be empty. Device
				// paths are not checked.
				if (File.Exists(strPath))
				{
					strFiles.Add(strPath);
				}
			}
			return strFiles;
		}

		#endregion

		#region Undo

		private void AddUndoInfo(Undo undo)
		{
			// A null undo is ignored and leaves the history and the button unchanged.
			if (undo != null)
			{
				m_arrUndoInfo.Add(undo);
				m_bCanUndo = true;
				m_tbtnMainUndo.Enabled = true;
			}
		}

		private void ClearUndoInfo()
		{
			m_arrUndoInfo.Clear();
			m_bCanUndo = false;
			m_tbtnMainUndo.Enabled = false;
		}

		//--------------------------
		// まだ元に戻せるか (変更後のファイルが残っていること)
		//--------------------------
		private int CheckUndo(Undo undo)
		{
			string strFileName = undo.GetFileName();

			// Only rename and combine undos depend on the changed path, which may be a file or a
			// folder. When it is gone, the whole history is cleared, not just this entry, and -1
			// is returned.
			if ((undo.GetUndoType() == (int)UNDO_TYPE.RENAME_FILE || undo.GetUndoType() == (int)UNDO_TYPE.COMBINE_FILE) &&
				!File.Exists(strFileName) && !Directory.Exists(strFileName))
			{
				ClearUndoInfo();
				return -1;
			}
			return 0;
		}

		//--------------------------
		// 元に戻す前：プレーヤーを止める
		//--------------------------
		private int PrepareBeforeUndo(Undo undo)
		{
			InitializePlayer();
			// The watch is stopped so the undo's own file changes do not come back as watcher
			// messages. ReRrawAfterUndo restarts it on the current search path.
			m_pIafManager.StopDirWatch();
			return 0;
		}

		//--------------------------
		// 元に戻した後：一覧を描き直す
		//--------------------------
		private int ReRrawAfterUndo(Undo undo)
		{
			m_PCFolderView.RefreshPCFolderView(true);
			// The list refreshed is the one on the side that has focus.
			RefreshEditedSide((m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE) ? listView1 : listView2);
			m_pIafManager.StartDirWatch(m_strCurrentSearchPath);
			return 0;
		}

		#endregion

		#region Tool

		//--------------------------
		// CD 録音ツール (本体と同じフォルダの外部プログラム；起動中なら何もしない)
		//--------------------------
		private void ExecuteCDRecorder()
		{
			// Only one copy of the tool runs at a time; a process that has exited is started
			// again.
			if (m_CDRecProc != null && !m_CDRecProc.HasExited)
			{
				return;
			}

			try
			{
				ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, "cdrec"));
				startInfo.UseShellExecute = false;
				m_CDRecProc = Process.Start(startInfo);
			}
			catch (Exception ex)
			{
				// A start failure is only logged, and m_CDRecProc keeps its previous value.
				Debug.WriteLine(ex.ToString());
			}
		}

		#endregion
	}

	#endregion
}
