namespace IcdAp
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using IcdInfo;

	#region Public Class MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Clipboard

		//--------------------------
		// クリップボードが空か
		//--------------------------
		private bool isEmptyClipboard()
		{
			IDataObject data = Clipboard.GetDataObject();

			// No data object, or one with no formats, counts as empty.
			return (data == null || data.GetFormats().Length == 0);
		}

		//--------------------------
		// 切り取り・コピー：選んだファイル (ツリーならそのフォルダ) をクリップボードへ
		//--------------------------
		private void CutPC()
		{
			// Mode 1 is cut; SetPCListClippingData sets the paste to move for it.
			SetPCListClippingData(1);
		}

		private void CopyPC()
		{
			// Mode 2 is copy.
			SetPCListClippingData(2);
		}

		private void SetPCListClippingData(int nMode)
		{
			StringCollection strPaths = new StringCollection();

			if (m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE && m_nPCListType == LIST_TYPE.FOLDER_LIST)
			{
				// Nothing is put on the clipboard for a root node (no parent); otherwise the tree
				// side clips the current folder path, not list items.
				if (treeView2.SelectedNode == null || treeView2.SelectedNode.Parent == null)
				{
					return;
				}
				strPaths.Add(m_strCurrentLocatePath);
			}
			else
			{
				if (CheckErrBeforeSetPCListClippingData(nMode) != 0)
				{
					return;
				}
				foreach (ListViewItem item in listView2.SelectedItems)
				{
					strPaths.Add(CListUtil.GetPathFromPCFileList(listView2, item.Index));
				}
			}

			// 貼り付け時の動作 (2：移動、5：コピー)
			string[] arrPath = new string[strPaths.Count];
			strPaths.CopyTo(arrPath, 0);
			DataObject data = new DataObject(DataFormats.FileDrop, arrPath);
			// The drop effect is written as a 4-byte integer. Explorer reads this value, so a cut
			// here is pasted there as a move.
			data.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes((nMode == 1) ? 2 : 5)));
			// True keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject(data, true);

			m_nClipFunction = nMode;
			// Cut items are greyed only when they came from the file list. A folder cut from the
			// tree shows no cut icon.
			m_bClipBoadDataFromPCList = (m_nPCListType == LIST_TYPE.FILE_LIST) ? 1 : 0;
			m_PCFileView.CutIcon((nMode == 1 && m_bClipBoadDataFromPCList != 0) ? 1 : 0);
			EnabledPCToolBarButtons();
		}

		//--------------------------
		// 貼り付け (切り取りなら移動)
		//--------------------------
		private void ExecuteClippingData(CLIPPING_DATA_PASTE_TYPE type)
		{
			IDataObject data = Clipboard.GetDataObject();

			if (data == null || !data.GetDataPresent(DataFormats.FileDrop))
			{
				return;
			}

			// 貼り付け先：ファイルの上ならそのフォルダ、他は今のフォルダ
			string strTarget = m_strCurrentLocatePath;
			_SFOP sfop = new _SFOP();
			// Pasting onto an item goes into that item only when exactly one item is selected and
			// it is a directory.
			if (type == CLIPPING_DATA_PASTE_TYPE.CONTEXT_PASTE_FILE && listView2.SelectedItems.Count == 1)
			{
				string strPath = CListUtil.GetPathFromPCFileList(listView2, listView2.SelectedItems[0].Index);
				if (Directory.Exists(strPath))
				{
					strTarget = strPath;
					sfop.bFileListRightSelectFolder = 1;
				}
			}

			bool bMove = (m_nClipFunction == 1);
			string[] arrSrc = GetFileDropList(data);

			// The watcher is stopped before any path on disk changes.
			m_pIafManager.StopDirWatch();
			CopyPCPaths(arrSrc, strTarget, bMove);
			if (m_nPCListType == LIST_TYPE.FOLDER_LIST && strTarget == m_strCurrentSearchPath)
			{
				// ツリーから見ているフォルダへの貼り付け：一覧を探し直す
				RefreshPCFileView();
			}
			// After a move the source paths no longer exist, so the clipboard and the cut state
			// are reset.
			if (bMove)
			{
				// 移動したものはもう貼り付けられない
				Clipboard.Clear();
				m_nClipFunction = 0;
				m_bClipBoadDataFromPCList = 0;
				m_PCFileView.CutIcon(0);
			}

			sfop.DestPath = strTarget;
			sfop.nNumFiles = arrSrc.Length;
			// This is 1 when the paste went into a folder other than the one listed.
			sfop.bDifferntSelection = (strTarget != m_strCurrentSearchPath) ? 1 : 0;
			sfop.bIsDrive = CUnitFolder.isDrive(m_strCurrentLocatePath);
			sfop.bFindVoiscapeFile = 1;
			ExecTaskAfterExecuteClippingData(sfop);
			EnabledPCToolBarButtons();
		}

		//--------------------------
		// ファイル一覧 (他のプログラムからは StringCollection で来ることもある)
		//--------------------------
		private string[] GetFileDropList(IDataObject data)
		{
			// Other programs can put the list as a StringCollection instead of a string array;
			// both come back as an array.
			StringCollection strPaths = data.GetData(DataFormats.FileDrop) as StringCollection;

			if (strPaths == null)
			{
				return (string[])data.GetData(DataFormats.FileDrop);
			}
			string[] arrPath = new string[strPaths.Count];
			strPaths.CopyTo(arrPath, 0);
			return arrPath;
		}

		//--------------------------
		// PCのファイル・フォルダをフォルダへコピー (bMove：移動)；同じ名前があれば (2)... を付ける
		//--------------------------
		private void CopyPCPaths(string[] arrSrc, string strTarget, bool bMove)
		{
			foreach (string strSrc in arrSrc)
			{
				// The trailing separator is trimmed first, otherwise "C:\a\b\" would give an empty
				// name instead of "b".
				string strName = Path.GetFileName(strSrc.TrimEnd(Path.DirectorySeparatorChar));
				string strDst = Path.Combine(strTarget, strName);
				bool bDir = Directory.Exists(strSrc);

				// 自分の中には入れない、移動で場所が変わらなければ何もしない
				if ((bDir && (strTarget + Path.DirectorySeparatorChar).StartsWith(strSrc.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
					|| (bMove && strDst == strSrc))
				{
					continue;
				}
				// Free names are tried from 2 up, e.g. "memo.wav", then "memo (2).wav", then "memo
				// (3).wav".
				for (int i = 2; File.Exists(strDst) || Directory.Exists(strDst); i++)
				{
					strDst = Path.Combine(strTarget, Path.GetFileNameWithoutExtension(strName) + " (" + i + ")" + Path.GetExtension(strName));
				}
				// A failure is logged and the loop goes on with the next path. Items already
				// copied or moved stay.
				try
				{
					if (bMove)
					{
						if (bDir)
						{
							Directory.Move(strSrc, strDst);
						}
						else
						{
							File.Move(strSrc, strDst);
						}
					}
					else if (bDir)
					{
						CopyPCFolder(strSrc, strDst);
					}
					else
					{
						File.Copy(strSrc, strDst);
					}
				}
				catch (Exception ex)
				{
					CIcdCommon.DebugMessageOut(ex.Message);
				}
			}
		}

		/// <summary>
		/// Recursive. An exception part way through leaves a partial copy, which the caller only
		/// logs.
		/// </summary>
		private void CopyPCFolder(string strSrc, string strDst)
		{
			Directory.CreateDirectory(strDst);
			foreach (string strFile in Directory.GetFiles(strSrc))
			{
				File.Copy(strFile, Path.Combine(strDst, Path.GetFileName(strFile)));
			}
			foreach (string strDir in Directory.GetDirectories(strSrc))
			{
				CopyPCFolder(strDir, Path.Combine(strDst, Path.GetFileName(strDir)));
			}
		}

		#endregion

		#region Save To PC

		//--------------------------
		// PCへ保存：選んだ用件、またはフォルダ (フォルダごとにPC側にフォルダを作る)
		//--------------------------
		private void SaveDevice()
		{
			// Messages are saved only when the device file list is the selected view; every other
			// case saves the selected folders.
			if (m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE && m_nDeviceLisType == LIST_TYPE.FILE_LIST)
			{
				SaveDeviceFiles();
				return;
			}
			SaveDeviceFolders(m_strCurrentSearchPath);
		}

		private void SaveDeviceFiles()
		{
			SaveDeviceFilesTo(m_strCurrentSearchPath);
		}

		private void SaveDeviceFilesTo(string strTarget)
		{
			if (listView1.SelectedItems.Count < 1 || !Directory.Exists(strTarget) || ErrorCheckForSaveDeviceFiles() != 0)
			{
				return;
			}

			ArrayList arrSaved = new ArrayList();
			m_pIafManager.StopDirWatch();
			int lRet = SaveMessages(m_nSelectFolderNo, GetSelectMessageNos(), strTarget, arrSaved);
			FinishSaveDeviceFiles(lRet, arrSaved);
		}

		private void SaveDeviceFolders(string strTarget)
		{
			if (listView3.SelectedItems.Count < 1 || !Directory.Exists(strTarget) || ErrorCheckForSaveDeviceFolders() != 0)
			{
				return;
			}

			// The list index is used directly as the device folder number.
			short[] nFolderNo = new short[listView3.SelectedIndices.Count];
			for (int i = 0; i < nFolderNo.Length; i++)
			{
				nFolderNo[i] = (short)listView3.SelectedIndices[i];
			}
			m_pIafManager.StopDirWatch();
			SaveDeviceFoldersTo(nFolderNo, strTarget);
		}

		//--------------------------
		// フォルダの用件をPCのフォルダ (タイトル名) へ；失敗したら作ったフォルダを消す
		//--------------------------
		private int SaveDeviceFoldersTo(short[] nFolderNo, string strTarget)
		{
			// This snapshot is taken before any folder is created, so that on failure the new
			// folders can be told apart.
			string[] strBeforeFolders = Directory.GetDirectories(strTarget);
			ArrayList arrSaved = new ArrayList();
			int lRet = 0;

			foreach (short nNo in nFolderNo)
			{
				ushort wIconId = 0;
				string strTitle = String.Empty;
				m_pIadManager.GetFolderInfo(nNo, ref wIconId, ref strTitle);

				string strFolder = Path.Combine(strTarget, strTitle);
				// If a folder with the title already exists, it is reused.
				Directory.CreateDirectory(strFolder);

				// All messages in the folder are saved, numbered 0 to count-1.
				short[] nMsgNo = new short[m_pIadManager.GetMessageFiles(nNo).Length];
				for (short i = 0; i < nMsgNo.Length; i++)
				{
					nMsgNo[i] = i;
				}
				lRet = SaveMessages(nNo, nMsgNo, strFolder, arrSaved);
				// Any non-zero result stops the save, including 1 (a file with the same name).
				if (lRet != 0)
				{
					break;
				}
			}

			if (lRet != 0)
			{
				try
				{
					string[] strAfterFolders = Directory.GetDirectories(strTarget);
					ClearPathForSaveDeviceFolders(strBeforeFolders.Length, strAfterFolders.Length, strAfterFolders, strBeforeFolders);
				}
				catch (Exception ex)
				{
					CIcdCommon.DebugMessageOut(ex.Message);
				}
			}
			return FinishSaveDeviceFiles(lRet, arrSaved);
		}

		//--------------------------
		// 用件をPCのフォルダへ、オプションの保存タブの名前で；「WAVで保存」なら変換ライブラリでWAVに (PCMのWAVEはそのまま)
		// 0：保存した、1：同じ名前のファイルがあった、-1：保存・変換できなかった
		//--------------------------
		private unsafe int SaveMessages(short nFolderNo, short[] nMsgNo, string strTarget, ArrayList arrSaved)
		{
			string[] arrMsg = m_pIadManager.GetMessageFiles(nFolderNo);
			int lRet = 0;

			foreach (short nNo in nMsgNo)
			{
				string strDst = Path.Combine(strTarget, GetSaveFileName(nFolderNo, nNo, arrMsg[nNo]));
				int nRet = 1;
				// The file is saved unchanged when the WAV option is off or the codec is 1. nRet
				// starts at 1, so an existing target counts as "same name exists".
				if (!icdRegData.GetWavFormat() || GetDeviceMessageInfo(nFolderNo, nNo, arrMsg[nNo]).wCodec == 1)
				{
					nRet = m_pIadManager.SaveMessages(nFolderNo, new short[] { nNo }, new string[] { strDst }, false, arrSaved);
				}
				else if (!File.Exists(strDst))
				{
					// The converter takes ANSI paths. Both buffers are freed right after the call.
					sbyte* pIn = (sbyte*)Marshal.StringToHGlobalAnsi(arrMsg[nNo]).ToPointer();
					sbyte* pOut = (sbyte*)Marshal.StringToHGlobalAnsi(strDst).ToPointer();
					int nResult = 0;
					// 3：WAV_DEFAULT
					nRet = (Module1.convFileConvert(&pIn, 1, 3, &pOut, &nResult, 0) == 0) ? 0 : -1;
					Marshal.FreeHGlobal((IntPtr)pIn);
					Marshal.FreeHGlobal((IntPtr)pOut);
					if (nRet == 0)
					{
						arrSaved.Add(strDst);
					}
				}
				// -1 ends the save at once. Otherwise the worst result is kept, e.g. 0, 1, 0 gives
				// 1.
				if (nRet == -1)
				{
					return -1;
				}
				lRet = Math.Max(lRet, nRet);
			}
			return lRet;
		}

		//--------------------------
		// 保存するファイル名：オプションの保存タブでチェックした部品を、その例 (FORM_OP_EX_*) の順と形で
		//--------------------------
		private string GetSaveFileName(short nFolderNo, short nMsgNo, string strPath)
		{
			ICD_MESSAGE_INFO_t info = GetDeviceMessageInfo(nFolderNo, nMsgNo, strPath);
			ushort wIconId = 0;
			string strFolderTitle = String.Empty;
			m_pIadManager.GetFolderInfo(nFolderNo, ref wIconId, ref strFolderTitle);
			string strMode = ConvertTool.GetCodecString(info.wExtType, info.wCodec);
			DateTime dtRec = File.GetLastWriteTime(strPath);

			bool[] bPart = { icdRegData.GetModel(), icdRegData.GetFolderNo(), icdRegData.GetFolderTitle(), icdRegData.GetMsgNo(),
				icdRegData.GetUsername(), icdRegData.GetTitle(), icdRegData.GetRecMode(), icdRegData.GetRecDate(), icdRegData.GetRecTime() };
			// Folder 0 becomes "A", folder 2 becomes "C". Message 0 becomes "001". The recording
			// mode is the last word of the codec string. Date and time come from the file's last
			// write time.
			string[] strPart = { comboBox1.Text, ((char)('A' + nFolderNo)).ToString(), strFolderTitle, (nMsgNo + 1).ToString("000"),
				info.szUserName, info.szTitle, (strMode == null) ? String.Empty : strMode.Substring(strMode.LastIndexOf(' ') + 1),
				dtRec.ToString("yyyyMMdd"), dtRec.ToString("HHmm") };
			string strName = String.Empty;
			// 値の無い部品 (タイトルの無い用件など) は付けない
			for (int i = 0; i < bPart.Length; i++)
			{
				if (bPart[i] && strPart[i].Length > 0)
				{
					// Parts are joined with "_", e.g. model "X", folder 0, message 0 gives
					// "X_A_001".
					strName += ((i == 0) ? String.Empty : "_") + strPart[i];
				}
			}
			// With the WAV option on, the extension is ".wav" even for files saved unchanged.
			return strName + (icdRegData.GetWavFormat() ? ".wav" : Path.GetExtension(strPath));
		}

		//--------------------------
		// 保存後 (ExecTaskAfterSaveDeviceFiles に保存したファイル名を ANSI で渡す)
		//--------------------------
		private unsafe int FinishSaveDeviceFiles(int lRet, ArrayList arrSaved)
		{
			// At least one slot is allocated, so the block is never zero-sized when nothing was
			// saved.
			sbyte** tcNames = (sbyte**)Marshal.AllocHGlobal(Math.Max(1, arrSaved.Count) * IntPtr.Size).ToPointer();

			for (int i = 0; i < arrSaved.Count; i++)
			{
				tcNames[i] = (sbyte*)Marshal.StringToHGlobalAnsi((string)arrSaved[i]).ToPointer();
			}

			// 録音機のパスが無くなっていれば外れたとみなす
			int nRet = ExecTaskAfterSaveDeviceFiles(lRet, arrSaved.Count, 0,
				new ListItemDevice(String.Empty, CheckDeviceSelectPath(), m_nSelectFolderNo, MyConst.IDC_ERR), tcNames);

			// The strings are freed after the call returns, so the callee must copy them
			// (ExecOKTaskAfterSaveDeviceFiles does).
			for (int i = 0; i < arrSaved.Count; i++)
			{
				Marshal.FreeHGlobal((IntPtr)tcNames[i]);
			}
			Marshal.FreeHGlobal((IntPtr)tcNames);
			return nRet;
		}

		//--------------------------
		// 保存できた：保存したファイルを選ぶ (ExecTaskAfterSaveDeviceFiles が探し直す)
		//--------------------------
		private unsafe int ExecOKTaskAfterSaveDeviceFiles(int cnt, sbyte** names)
		{
			m_fileNames.Clear();
			for (int i = 0; i < cnt; i++)
			{
				// The text is copied into managed strings because the native buffers are freed
				// once the caller returns.
				m_fileNames.Add(new string(names[i]));
			}
			ClearListViewItemCheck();
			return 0;
		}

		//--------------------------
		// 保存できなかった (1：同じ名前のファイルがある)
		//--------------------------
		private int ExecNGTaskAfterSaveDeviceFiles(int lRet)
		{
			// Result 1 is a warning about an existing file. Every other failure is shown as an
			// error.
			CTasktrayMessageBox.Show(this, ConvertTool.GetString((lRet == 1) ? "FORM_MAIN_MSG_SAVE_EXIST" : "FORM_MAIN_MSG_SAVE_ERR"),
				ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.OK, (lRet == 1) ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
			return -1;
		}

		//--------------------------
		// 全て保存：今のフォルダに録音機の名前のフォルダを作り、録音機のフォルダごとに保存
		//--------------------------
		private unsafe void ExecSaveAll()
		{
			if (!m_bDevViewEnable || !Directory.Exists(m_strCurrentSearchPath))
			{
				return;
			}

			string strFolder = Path.Combine(m_strCurrentSearchPath, comboBox1.Text);
			sbyte* tcOutFolderName = (sbyte*)Marshal.StringToHGlobalAnsi(comboBox1.Text).ToPointer();
			// The ANSI copy of the name is only needed during the check.
			int nRet = CheckErrorForExecSaveAll(strFolder, tcOutFolderName);
			Marshal.FreeHGlobal((IntPtr)tcOutFolderName);
			if (nRet != 0)
			{
				return;
			}

			short[] nFolderNo = new short[m_pIadManager.GetFolderCount()];
			for (short i = 0; i < nFolderNo.Length; i++)
			{
				nFolderNo[i] = i;
			}
			m_pIafManager.StopDirWatch();
			// The device-named folder is created before the snapshot in SaveDeviceFoldersTo, so a
			// failed save does not remove it.
			Directory.CreateDirectory(strFolder);
			SaveDeviceFoldersTo(nFolderNo, strFolder);
		}

		//--------------------------
		// 保存先に同じ名前のフォルダがあるか
		//--------------------------
		private int CheckSameFolderNameForExecSaveAll(string path)
		{
			// A file with the same name also blocks the save.
			if (Directory.Exists(path) || File.Exists(path))
			{
				CTasktrayMessageBox.Show(this, ConvertTool.GetString("FORM_MAIN_MSG_SAME_FOLDER"),
					ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			return 0;
		}

		#endregion

		#region Add To Recorder

		//--------------------------
		// ICレコーダーへ追加：選んだPCのファイル (ツリーならそのフォルダのファイル) を選んでいるフォルダへ
		//--------------------------
		private void AddDevice(bool b, DEVICE_ADD_TYPE type, int insertIndex)
		{
			StringCollection strPaths = new StringCollection();

			if (m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE && m_nPCListType == LIST_TYPE.FOLDER_LIST)
			{
				// From the tree side, every item in the list is added, not just the selected ones.
				foreach (ListViewItem item in listView2.Items)
				{
					strPaths.Add(CListUtil.GetPathFromPCFileList(listView2, item.Index));
				}
			}
			else
			{
				foreach (ListViewItem item in listView2.SelectedItems)
				{
					strPaths.Add(CListUtil.GetPathFromPCFileList(listView2, item.Index));
				}
			}
			AddDeviceFiles(m_nSelectFolderNo, strPaths, insertIndex);
		}

		//--------------------------
		// ファイルを録音機のフォルダの nInsertNo 番目 (-1：最後) から追加 (フォルダは飛ばす)
		//--------------------------
		private void AddDeviceFiles(short nFolderNo, StringCollection strPaths, int nInsertNo)
		{
			// A negative folder number means no device folder is selected.
			if (!m_bDevViewEnable || nFolderNo < 0)
			{
				return;
			}

			InitializePlayer();
			foreach (string strPath in strPaths)
			{
				// Folders and paths that no longer exist are skipped.
				if (!File.Exists(strPath))
				{
					continue;
				}
				int nNo = m_pIadManager.AddMessage(nFolderNo, strPath, nInsertNo);
				if (nNo < 0)
				{
					CTasktrayMessageBox.Show(this, ConvertTool.GetString("FORM_MAIN_MSG_ADD_ERR"),
						ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					// The add stops at the first failure. Messages already added stay.
					break;
				}
				// Inserted files keep their order: with insert at 2, the first goes to 2 and the
				// next to 3. With -1 every file is appended.
				if (nInsertNo >= 0)
				{
					nInsertNo = nNo + 1;
				}
			}

			RefreshDeviceView();
			ClearUndoInfo();
			EnabledButtons();
		}

		#endregion

		#region Drag and Drop

		private string GetDragFormat(string strResKey)
		{
			// The custom formats are registered under names taken from string resources.
			return DataFormats.GetFormat(GetStringResource(strResKey)).Name;
		}

		//--------------------------
		// ドロップされたPCのパス (PCリストからなら選んだもの、他のプログラムからならファイル一覧)
		//--------------------------
		private StringCollection GetDropPCPaths(IDataObject data)
		{
			StringCollection strPaths = new StringCollection();

			// An internal drag carries only the format, so the paths are read from the current
			// list selection.
			if (data.GetDataPresent(GetDragFormat("DRAG_FORMAT_PC_FILE")))
			{
				foreach (ListViewItem item in listView2.SelectedItems)
				{
					strPaths.Add(CListUtil.GetPathFromPCFileList(listView2, item.Index));
				}
			}
			else if (data.GetDataPresent(DataFormats.FileDrop))
			{
				strPaths.AddRange(GetFileDropList(data));
			}
			return strPaths;
		}

		//--------------------------
		// ドロップの効果 (録音機から：コピー、PC内：移動、他から：コピー)
		//--------------------------
		private DragDropEffects GetPCDropEffect(IDataObject data)
		{
			// Device formats are tested first, so a device drag is always a copy (save).
			if (data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FILE")) || data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FOLDER")))
			{
				return DragDropEffects.Copy;
			}
			if (data.GetDataPresent(GetDragFormat("DRAG_FORMAT_PC_FILE")))
			{
				return DragDropEffects.Move;
			}
			return data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		//--------------------------
		// PCのフォルダへのドロップ：録音機の用件・フォルダは保存、PCのものは移動、他からはコピー
		//--------------------------
		private void DropOnPCFolder(IDataObject data, string strTarget)
		{
			if (!Directory.Exists(strTarget))
			{
				return;
			}

			if (data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FILE")))
			{
				SaveDeviceFilesTo(strTarget);
			}
			else if (data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FOLDER")))
			{
				SaveDeviceFolders(strTarget);
			}
			else
			{
				StringCollection strPaths = GetDropPCPaths(data);
				string[] arrSrc = new string[strPaths.Count];
				strPaths.CopyTo(arrSrc, 0);

				m_pIafManager.StopDirWatch();
				CopyPCPaths(arrSrc, strTarget, GetPCDropEffect(data) == DragDropEffects.Move);
				m_PCFolderView.RefreshPCFolderView(true);
				RefreshPCFileView();
			}
		}

		private void PCFileList_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = GetPCDropEffect(e.Data);
		}

		private void PCFileList_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = GetPCDropEffect(e.Data);
		}

		//--------------------------
		// PCリストへのドロップ：フォルダの上ならそのフォルダへ、他は今のフォルダへ
		//--------------------------
		private void PCFileList_DragDrop(object sender, DragEventArgs e)
		{
			Point pt = listView2.PointToClient(new Point(e.X, e.Y));
			ListViewItem item = listView2.GetItemAt(pt.X, pt.Y);
			string strTarget = m_strCurrentSearchPath;

			if (item != null && Directory.Exists(CListUtil.GetPathFromPCFileList(listView2, item.Index)))
			{
				strTarget = CListUtil.GetPathFromPCFileList(listView2, item.Index);
			}
			m_lstUtil.ClearDropHighlight(listView2);
			DropOnPCFolder(e.Data, strTarget);
		}

		//--------------------------
		// ツリーのフォルダのドラッグ (パスをファイル一覧で渡す)
		//--------------------------
		private unsafe void treeView2ItemDrag(object sender, ItemDragEventArgs e)
		{
			FolderNode node = e.Item as FolderNode;

			// Right-button drags and the root node are not dragged.
			if (e.Button == MouseButtons.Right || node == null || node.Parent == null)
			{
				return;
			}
			string strPath = CIcdCommon.GetName(null, node.m_pidl, (uint)SHGNO.SHGNO_FORPARSING, 0, m_PCFolderView.LeaveFolder);
			treeView2.DoDragDrop(new DataObject(DataFormats.FileDrop, new string[] { strPath }), DragDropEffects.Copy | DragDropEffects.Move);
		}

		private void treeView2DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = GetPCDropEffect(e.Data);
		}

		//--------------------------
		// カーソルの下のフォルダに合わせる (閉じていれば開く)
		//--------------------------
		private void treeView2DragOver(object sender, DragEventArgs e)
		{
			Point pt = treeView2.PointToClient(new Point(e.X, e.Y));
			TreeNode node = treeView2.GetNodeAt(pt);

			e.Effect = (node != null) ? GetPCDropEffect(e.Data) : DragDropEffects.None;
			// A collapsed node with children under the cursor is opened so its subfolders can be
			// reached.
			if (node != null && !node.IsExpanded && node.Nodes.Count > 0)
			{
				node.Expand();
			}
		}

		private unsafe void treeView2DragDrop(object sender, DragEventArgs e)
		{
			Point pt = treeView2.PointToClient(new Point(e.X, e.Y));
			FolderNode node = treeView2.GetNodeAt(pt) as FolderNode;

			m_lstUtil.ClearDropHighlight(treeView2);
			if (node == null)
			{
				return;
			}
			DropOnPCFolder(e.Data, CIcdCommon.GetName(null, node.m_pidl, (uint)SHGNO.SHGNO_FORPARSING, 0, m_PCFolderView.LeaveFolder));
		}

		//--------------------------
		// 用件リスト：カーソルの位置に挿入の印
		//--------------------------
		private void DeviceFileList_DragOver(object sender, DragEventArgs e)
		{
			Point pt = listView1.PointToClient(new Point(e.X, e.Y));
			ListViewItem item = listView1.GetItemAt(pt.X, pt.Y);

			if (e.Data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FILE")))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = (GetDropPCPaths(e.Data).Count > 0 && m_nSelectFolderNo >= 0) ? DragDropEffects.Copy : DragDropEffects.None;
			}
			// -1 hides the insertion mark.
			listView1.InsertionMark.Index = (item != null) ? item.Index : -1;
		}

		//--------------------------
		// 用件リストへのドロップ：用件は並べ替え、PCのファイルはその位置に追加
		//--------------------------
		private void DeviceFileList_DragDrop(object sender, DragEventArgs e)
		{
			Point pt = listView1.PointToClient(new Point(e.X, e.Y));
			ListViewItem item = listView1.GetItemAt(pt.X, pt.Y);
			int nInsert = (item != null) ? item.Index : -1;

			listView1.InsertionMark.Index = -1;
			if (e.Data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FILE")))
			{
				if (listView1.SelectedIndices.Count < 1)
				{
					return;
				}
				if (nInsert < 0)
				{
					// Dropping below the last item moves to the last position.
					nInsert = listView1.Items.Count - 1;
				}
				// 一つずつ動かす
				int nIndex = listView1.SelectedIndices[0];
				int nStep = (nIndex < nInsert) ? 1 : -1;
				for (; nIndex != nInsert; nIndex += nStep)
				{
					MoveDeviceMessage(nStep);
				}
				return;
			}

			// The flag marks the add as coming from drag and drop while it runs.
			m_bAddDeviceFromDD = true;
			AddDeviceFiles(m_nSelectFolderNo, GetDropPCPaths(e.Data), nInsert);
			m_bAddDeviceFromDD = false;
		}

		private void DeviceFolderList_DragOver(object sender, DragEventArgs e)
		{
			Point pt = listView3.PointToClient(new Point(e.X, e.Y));
			ListViewItem item = listView3.GetItemAt(pt.X, pt.Y);

			if (item == null)
			{
				e.Effect = DragDropEffects.None;
			}
			else if (e.Data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FILE")))
			{
				// The folder already shown is not a move target.
				e.Effect = (item.Index != m_nSelectFolderNo) ? DragDropEffects.Move : DragDropEffects.None;
			}
			else
			{
				e.Effect = (GetDropPCPaths(e.Data).Count > 0) ? DragDropEffects.Copy : DragDropEffects.None;
			}
		}

		//--------------------------
		// フォルダへのドロップ：用件はそのフォルダへ移動、PCのファイルはそのフォルダへ追加
		//--------------------------
		private unsafe void DeviceFolderList_DragDrop(object sender, DragEventArgs e)
		{
			Point pt = listView3.PointToClient(new Point(e.X, e.Y));
			ListViewItem item = listView3.GetItemAt(pt.X, pt.Y);

			m_lstUtil.ClearDropHighlight(listView3);
			if (item == null)
			{
				return;
			}

			if (e.Data.GetDataPresent(GetDragFormat("DRAG_FORMAT_DEVICE_FILE")))
			{
				short[] nMsgNo = GetSelectMessageNos();
				if (nMsgNo.Length < 1 || item.Index == m_nSelectFolderNo)
				{
					return;
				}
				InitializePlayer();
				// The array is pinned so the pointer stays valid during the call.
				fixed (short* nSelectNo = nMsgNo)
				{
					ExecMoveForMoveDevice(nSelectNo, item.Index, new int[0]);
				}
				return;
			}

			m_bAddDeviceFromDD = true;
			AddDeviceFiles((short)item.Index, GetDropPCPaths(e.Data), -1);
			m_bAddDeviceFromDD = false;
		}

		#endregion
	}

	#endregion
}
