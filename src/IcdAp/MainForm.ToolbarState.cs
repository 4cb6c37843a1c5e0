/*
 * Decides which toolbar buttons, context menu items and player buttons of the main form are
 * enabled. The decision uses the focused or selected PC or device view, the current PC location
 * and the permission bits on each folder node or file. EnabledPCToolBarButtons runs
 * UpdateBtnEnable, resets the PC edit buttons and then enables them branch by branch.
 * SetTreeViewContextEnable stores the clicked node in m_treeCurrent and its path in
 * m_strCurrentLocatePath before calling it, because the folder-tree branch reads both. Playback
 * helpers for A-B repeat, mute, volume and voice-up share m_pVoicePlayer, the slider state in
 * m_SliderCommon and click flags that the mute and voice-up handlers clear when done.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.IO;

using IcdInfo;

namespace IcdAp
{
    /// <summary>
    /// IcdApのメインフォーム
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// PC側リスト表示切替。
        /// ツールバー,ツールバーﾎﾞﾀﾝ,ﾒﾆｭｰ制御
        /// </summary>
        private unsafe void EnabledPCToolBarButtons()
        {
            try
            {
                // UpdateBtnEnable settles the player buttons first. Sort and View are then turned
                // on and Cut, Copy, Paste and New off, so every early return below leaves at least
                // this baseline.
                UpdateBtnEnable();

                m_tbtnPCSort.Enabled = true;
                m_tbtnPCView.Enabled = true;
                m_tbtnPCCut.Enabled = false;
                m_tbtnPCCopy.Enabled = false;
                m_tbtnPCPast.Enabled = false;
                m_tbtnPCNew.Enabled = false;

                uint flag;
                int cnt;
                FolderNode _treeNode;
                FolderNode node;
                DataObject data;
                TreeNode current;
                bool bPcFolder;
                bool bPcFile;
                bool bPcFileSelected;

                // Only the two device focus results feed the early returns below. When either
                // device list has focus, the PC edit buttons stay at the disabled baseline.
                bool bDevFolderFocused = this.IsFocusedDeviceFolderList();
                bool bDevFolderSel = this.IsSelectedDeviceFolderList();
                bool bDevFileFocused = this.IsFocusedDeviceFileList();
                bool bDevFileSel = this.IsSelectedDeviceFileList();

                bPcFolder = this.IsFocusedPCFolderTree();
                bPcFile = this.IsFocusedPCFileList();
                bPcFileSelected = this.IsSelectedPCFileList();

                if (bDevFolderFocused == true)
                {
                    return;
                }

                if (bDevFileFocused == true)
                {
                    return;
                }

                // Folder-tree focus reads m_treeCurrent, the node stored by
                // SetTreeViewContextEnable, not the tree's SelectedNode. A null current node
                // leaves the baseline and still returns.
                if (bPcFolder == true)
                {
                    current = this.m_treeCurrent;
                    if (current != null)
                    {
                        _treeNode = (FolderNode)current;

                        // m_RenewFlag is a bit set in which 0x1 allows Cut, 0x2 Copy and 0x4 New,
                        // and each check can only turn a button on. For example, a flag of 0x5
                        // enables Cut and New but leaves Copy off.
                        flag = _treeNode.m_RenewFlag;

                        //メインメニュー(PC側):編集 > 切り取り:Ctrl+X
                        if ((flag & 0x00000001) == 1)
                        {
                            m_tbtnPCCut.Enabled = true;
                        }

                        //メインメニュー(PC側):編集 > コピー:Ctrl+C
                        if ((flag & 0x00000002) == 2)
                        {
                            m_tbtnPCCopy.Enabled = true;
                        }

                        // On a floppy location Cut and Copy are turned back off whatever the flag
                        // says. Paste is turned on by a non-empty clipboard alone, even when bit
                        // 0x4 is clear.
                        if (CUnitFolder.isFloppyDrive(m_strCurrentLocatePath) != 0)
                        {
                            m_tbtnPCCut.Enabled = false;
                            m_tbtnPCCopy.Enabled = false;

                            if (isEmptyClipboard() == false)
                            {
                                m_tbtnPCPast.Enabled = true;
                            }
                        }


                        //メインメニュー(PC側):編集 > 作成:Ctrl+N
                        if ((flag & 0x00000004) == 4)
                        {
                            //ツールバー(PC側):ペースト（増設機能対応の為貼付アイコンの有効化を行う）
                            //増設機能でフォルダ弐上でのペースト作業を可能とする為、
                            //RenewFlag:常時貼付OK操作として単純にIAFで貼付OK操作と捉え貼付アイコン有効化
                            if (isEmptyClipboard() == false)
                            {
                                m_tbtnPCPast.Enabled = true;
                            }

                            m_tbtnPCNew.Enabled = true;									//ツールバー(PC側):新規フォルダ作成
                        }



                        //----------------
                        // 各ドライブに対し処理の無効化
                        //----------------
                        //CDドライブの処理を無効へ
                        if (CUnitFolder.isCdDrive(m_strCurrentLocatePath) != 0)
                        {

                            // The drive checks run after the flag checks so that they override
                            // them. A CD location turns all four edit buttons off here, whatever
                            // bits the node carries.
                            m_tbtnPCCut.Enabled = false;
                            m_tbtnPCCopy.Enabled = false;
                            m_tbtnPCPast.Enabled = false;
                            m_tbtnPCNew.Enabled = false;

                        }
                        //フロッピドライブの処理を無効へ
                        else if (CUnitFolder.isFloppyDrive(m_strCurrentLocatePath) != 0)
                        {
                            // Paste and New are disabled on a floppy only when the path does not
                            // exist as a directory.
                            if (Directory.Exists(m_strCurrentLocatePath) == false)
                            {
                                m_tbtnPCNew.Enabled = false;
                                m_tbtnPCPast.Enabled = false;
                            }
                        }
                        //フロッピドライブ/CDドライブfolder
                        else if ((CUnitFolder.isDrive(m_strCurrentLocatePath) != 0) &&
                                 (CUnitFolder.isCdDrive(Path.GetPathRoot(m_strCurrentLocatePath)) != 0) &&
                                 (Path.GetDirectoryName(m_strCurrentLocatePath).Equals(string.Empty) == false))
                        {

                            // This branch is reached only when the path is neither reported as a
                            // CD drive nor as a floppy, but is a drive path whose root is reported
                            // as a CD drive and which has a parent directory. Cut and Copy are
                            // forced on, Paste follows the clipboard and New is forced off,
                            // regardless of m_RenewFlag.
                            m_tbtnPCCut.Enabled = true;
                            m_tbtnPCCopy.Enabled = true;

                            if (isEmptyClipboard() == true)
                            {
                                m_tbtnPCPast.Enabled = false;
                            }
                            else
                            {
                                m_tbtnPCPast.Enabled = true;
                            }

                            m_tbtnPCNew.Enabled = false;
                        }
                    }
                    // The folder-tree branch always returns here, so the file-list and side-based
                    // checks below never run while the tree has focus.
                    return;
                }


                if (bPcFile == true)
                {
                    // When the PC file list has focus, SetEnablePCToolbarInPCFile makes the whole
                    // decision and the method returns.
                    this.SetEnablePCToolbarInPCFile();
                    return;
                }


                // When neither side has focus and both list types equal JUSTVIEW_FLAG, the method
                // ends with the baseline.
                if (this.m_nDeviceLisType == LIST_TYPE.JUSTVIEW_FLAG && this.m_nPCListType == LIST_TYPE.JUSTVIEW_FLAG)
                {
                    return;
                }

                if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE)
                {
                    if (this.m_nPCListType == LIST_TYPE.FOLDER_LIST)
                    {

                        // Without tree focus, the PC folder list reads its flag from
                        // treeView2.SelectedNode instead of m_treeCurrent. It uses the same bit
                        // meanings and floppy override as the folder-tree branch.
                        node = (FolderNode)this.treeView2.SelectedNode;

                        if ((node.m_RenewFlag & 0x00000001) == 1)	//メインメニュー(PC側):編集 > 切り取り:Ctrl+X
                        {
                            m_tbtnPCCut.Enabled = true;
                        }
                        if ((node.m_RenewFlag & 0x00000002) == 2)	//メインメニュー(PC側):編集 > コピー:Ctrl+C
                        {
                            m_tbtnPCCopy.Enabled = true;
                        }

                        if (CUnitFolder.isFloppyDrive(m_strCurrentLocatePath) != 0)
                        {
                            m_tbtnPCCut.Enabled = false;
                            m_tbtnPCCopy.Enabled = false;

                            //ツールバー(PC側):ペースト（増設機能対応の為貼付アイコンの有効化を行う）
                            //増設機能でフォルダ弐上でのペースト作業を可能とする為、
                            //RenewFlag:常時貼付OK操作として単純にIAFで貼付OK操作と捉え貼付アイコン有効化
                            if (isEmptyClipboard() == false)
                            {
                                m_tbtnPCPast.Enabled = true;
                            }
                        }

                        // A set 0x4 bit with a non-empty clipboard changes the Paste item of the
                        // main menu here, not a toolbar button, and then New is enabled.
                        if ((node.m_RenewFlag & 0x00000004) == 4)	//メインメニュー(PC側):編集 > 作成:Ctrl+N
                        {

                            if (isEmptyClipboard() == false)
                            {
                                m_miPC_Past.Enabled = true;			//メインメニュー(PC側):編集 > 貼り付け:Ctrl+V
                            }

                            m_tbtnPCNew.Enabled = true;									//ツールバー(PC側):新規フォルダ作成
                        }
                        return;
                    }
                    else if (this.m_nPCListType == LIST_TYPE.FILE_LIST && bPcFileSelected == true)
                    {
                        // Starting from all bits set makes the AND a no-op for the first item, so
                        // with several selected files flag keeps only the bits every file shares.
                        // For example, flags 0x3 and 0x1 give 0x1, which turns Cut on and leaves
                        // Copy off.
                        flag = 0xFFFFFFFF;

                        if (this.listView2.SelectedItems.Count == 1)
                        {
                            flag = this.m_PCFileView.GetRenewFileSystem(((ListItemFile)this.listView2.SelectedItems[0].Tag).m_pIaf);
                        }
                        if (this.listView2.SelectedItems.Count > 1)
                        {
                            for (cnt = 0; cnt < this.listView2.SelectedItems.Count; cnt++)
                            {
                                flag = flag & this.m_PCFileView.GetRenewFileSystem(((ListItemFile)this.listView2.SelectedItems[cnt].Tag).m_pIaf);
                            }
                        }

                        //メインメニュー(PC側):編集 > 切り取り:Ctrl+X
                        if ((flag & 0x00000001) == 1)
                        {
                            m_tbtnPCCut.Enabled = true;
                        }

                        //メインメニュー(PC側):編集 > コピー:Ctrl+C
                        if ((flag & 0x00000002) == 2)
                        {
                            m_tbtnPCCopy.Enabled = true;
                        }

                        //メインメニュー(PC側):編集 > 作成:Ctrl+N
                        if ((flag & 0x00000004) == 4)
                        {
                            // Paste is decided here by asking the clipboard for a DataObject with
                            // at least one format, not by isEmptyClipboard. It is checked only
                            // when bit 0x4 is common to the whole selection.
                            data = (DataObject)Clipboard.GetDataObject();
                            if (data != null)
                            {
                                if (data.GetFormats().Length > 0)
                                {
                                    m_tbtnPCPast.Enabled = true;
                                }
                            }
                        }

                        // New is enabled for a selected file list no matter which bits the
                        // selection carries.
                        m_tbtnPCNew.Enabled = true;									//ツールバー(PC側):新規フォルダ作成

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the method after being written to debug output, leaving each
                // button in whatever state was last assigned.
                Debug.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// デバイス側ツールバー　プレーヤー部ボタン制御
        /// </summary>
        private void EnabledPCSaveButton()
        {

            // && binds tighter than ||, so the condition holds when the device side is active and
            // the list matching the list type has a selection. That list is listView3 for the
            // folder list and listView1 for the file list.
            if ((m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE) &&
                (m_nDeviceLisType == LIST_TYPE.FOLDER_LIST && listView3.SelectedItems.Count > 0) ||
                (m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE) &&
                (m_nDeviceLisType == LIST_TYPE.FILE_LIST && listView1.SelectedItems.Count > 0))
            {

                // Enabled and ImageIndex change together, using index 0 when enabled and 5 when
                // disabled.
                this.button1.Enabled = true;
                this.button1.ImageIndex = 0;
            }
            else
            {
                this.button1.Enabled = false;
                this.button1.ImageIndex = 5;
            }
        }

        /// <summary>
        /// 試聴ICレコーダボタン制御。
        /// </summary>
        private void EnabledAddICRecorderButton()
        {

            bool bFlg = true;

            // Three conditions must all hold: IsSelectedDevice returns true, the PC file list has
            // keyboard focus and at least one PC file is selected. Otherwise button2 is disabled
            // with image 5.
            if (IsSelectedDevice() == bFlg &&
                this.listView2.Focused == bFlg &&
                this.listView2.SelectedItems.Count > 0)
            {

                this.button2.Enabled = true;
                this.button2.ImageIndex = 0;
            }
            else
            {
                this.button2.Enabled = false;
                this.button2.ImageIndex = 5;
            }
        }



        /// <summary>
        /// デバイス側ツールバー　上下ボタン制御
        /// </summary>
        /// <returns></returns>
        private int SetEnableDeviceToolbarUpDown()
        {

            // At least one device file must be selected, since SelectedIndices[0] throws on an
            // empty selection. Only the first selected index is used.
            int index = this.listView1.SelectedIndices[0];

            // Both buttons are only ever turned on here, never off, so callers must disable them
            // first for a correct result. With five items and index 4, Up is enabled and Down is
            // left as it was; with a single item neither changes.
            if (index != 0)
            {
                m_tbtnDeviceUp.Enabled = true;
            }
            if (index != (listView1.Items.Count - 1))
            {
                m_tbtnDeviceDown.Enabled = true;
            }
            return 0;
        }


        /// <summary>
        /// ブックマークアイコン削除
        /// </summary>
        private void DeleteBookmarkIcon()
        {
            try
            {
                // The slider panel is repainted only when there was an array to drop, so a call
                // with no bookmarks does nothing visible.
                if (m_pBookMarkArray != null)
                {
                    m_pBookMarkArray = null;
                    pnlSliderBar.Refresh();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// マップ管理インスタンス取得
        /// </summary>
        /// <returns></returns>
        private unsafe CIcdMapiCtrl GetMapiCtrl()
        {
            // The controller is created on first use and kept in m_pIcdMapiCtrl, so later calls
            // return the same instance.
            if (m_pIcdMapiCtrl == null)
            {
                m_pIcdMapiCtrl = new CIcdMapiCtrl();

                if (m_pIcdMapiCtrl != null)
                {
                    // Reading Handle gives Init the form's native window, and creates that handle
                    // at this point if the form has none yet.
                    IntPtr ptrTarget = this.Handle;

                    // If Init returns 0, the instance is handed to TEST_DELETE and the field reset
                    // to null. This call then returns null and the next call tries again, so
                    // callers must handle a null result.
                    if (m_pIcdMapiCtrl.Init((HWND__*)ptrTarget.ToPointer()) == 0)
                    {
                        TEST_DELETE(m_pIcdMapiCtrl);
                        m_pIcdMapiCtrl = null;
                    }
                }
            }
            return m_pIcdMapiCtrl;
        }




        /// <summary>
        /// 次のファイル探索処理
        /// </summary>
        /// <param name="flg"></param>
        private void NextPlayFile(bool flg)
        {
            System.Windows.Forms.ListView lv = null;
            ListViewItem lvi = null;


            // The move to the next file happens only when GetSelection returns 0; any other result
            // leaves playback untouched.
            int iRet = GetSelection(ref lv, ref lvi, false);

            if (iRet == 0)
            {
                GotoNextPlayFile(lv, lvi, false, flg);
            }

        }

        /// <summary>
        /// 前のファイル(３秒前より大の場合は先頭に移動する)探索処理
        /// </summary>
        /// <param name="lPos"></param>
        private void LastPlayFile(int lPos)
        {
            System.Windows.Forms.ListView lv = null;
            ListViewItem lvi = null;

            // This follows the same pattern as NextPlayFile, and lPos is passed to
            // GotoLastPlayFile unchanged.
            int iRet = GetSelection(ref lv, ref lvi, false);

            if (iRet == 0)
            {
                GotoLastPlayFile(lv, lvi, false, lPos);
            }
        }

        /// <summary>
        /// 最終ファイル探索処理
        /// </summary>
        private void LastPlayFileAtLast()
        {
            System.Windows.Forms.ListView lv = null;
            ListViewItem lvi = null;

            // Unlike the two methods above, no result is checked here. GotoLastPlayFileAtLast
            // receives whatever this call left in lv and lvi, which start as null.
            GetSelectionLastPlayFileAtLast(ref lv, ref lvi);


            GotoLastPlayFileAtLast(lv, lvi);
        }

        /// <summary>
        /// AB間リピート状態の変更。
        /// ON/OFF
        /// </summary>
        private void EnabledChangeABRepeat()
        {
            // Passing the negation of the current flag makes each call toggle A-B repeat.
            EnableABRepeat(!m_bSetABRepeat);
        }

        /// <summary>
        /// 表示画面からのA-B点設定（A点設定）
        /// ツールバー「リピートＡ設定」
        ///
        /// メニュー「リピートA設定」
        /// </summary>
        private unsafe void SetRepeatPositionA()
        {
            // Nothing happens unless A-B repeat is on. Without a player the player step is
            // skipped, but the slider marker and stored rate are still updated.
            if (m_bSetABRepeat == true)
            {
                if (m_pVoicePlayer != null)
                {
                    m_pVoicePlayer->StartABRepeat(PLAYER_STATUS.ABREPEAT_PRESET_START, 1500);
                    m_pVoicePlayer->SkipForward();
                }

                // The A marker is placed at the seek knob position minus the A marker width, the
                // same value GetSliderPosition returns. For example, a knob at 200 with an A width
                // of 8 puts A at 192.
                m_SliderCommon.SetRepAPoint(m_SliderCommon.m_stSliderBar, (m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint - m_SliderCommon.m_stSliderBar.RepA.nWidth));

                this.pnlSliderBar.Refresh();
                this.SetABRepeatA();

                double dSliderSize = m_SliderCommon.GetSliderSize(m_SliderCommon.m_stSliderBar);

                // The A point is stored as a fraction of the slider size rather than in slider
                // units. For example, A at 150 on a slider of size 600 gives 0.25.
                m_dRepeatAPositionRate = (double)m_SliderCommon.m_stSliderBar.RepA.lNowPoint / dSliderSize;
            }
        }

        /// <summary>
        /// 表示画面よりのA-B点設定（B点設定）
        /// ツールバー「リピートＢ設定」
        ///
        /// メニュー「リピートＢ」
        /// </summary>
        private unsafe void SetRepeatPositionB()
        {
            if (m_bSetABRepeat == true)
            {
                if (m_pVoicePlayer != null)
                {
                    m_pVoicePlayer->StartABRepeat(PLAYER_STATUS.ABREPEAT_PRESET_END, 1500);
                    m_pVoicePlayer->SkipForward();
                }

                // Unlike A, the B marker sits after the knob, at knob width plus knob position.
                // For example, a knob at 200 with a width of 10 puts B at 210.
                m_SliderCommon.SetRepBPoint(m_SliderCommon.m_stSliderBar, (m_SliderCommon.m_stSliderBar.SeekNob.nWidth + m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint));

                pnlSliderBar.Refresh();

                SetABRepeatB();

                double dSliderSize = m_SliderCommon.GetSliderSize(m_SliderCommon.m_stSliderBar);
                // The rate uses the B position read back from the slider state, not the value just
                // passed to SetRepBPoint.
                double dRepeatB = m_SliderCommon.GetRepeatPositionB(m_SliderCommon.m_stSliderBar);


                m_dRepeatBPositionRate = dRepeatB / dSliderSize;
            }
        }

        /// <summary>
        /// AB間のリピート値を設定
        /// </summary>
        /// <param name="lRepeatTimeA">A位置</param>
        /// <param name="lRepeatTimeB">B位置</param>
        private unsafe void SetABRepeat(int lRepeatTimeA, int lRepeatTimeB)
        {
            // The player is dereferenced without a null check, so this may only be called while
            // m_pVoicePlayer is set. The current on/off flag is sent together with both times.
            m_pVoicePlayer->SetABRepeat(m_bSetABRepeat, lRepeatTimeA, lRepeatTimeB);
        }

        private int GetSliderPosition()
        {
            return (m_SliderCommon.m_stSliderBar.SeekNob.lNowPoint - m_SliderCommon.m_stSliderBar.RepA.nWidth);
        }

        private void SuspendHotKey()
        {
            bool bFlag = true;
            // Hot keys are cancelled only when the stored setting says they are in use.
            // ResumeHotKey checks the same setting before registering them again, so the pair does
            // nothing while the setting is off.
            bool bSetHotKey = icdRegData.GetSetHotKey();

            if (bSetHotKey == bFlag)
            {
                CancelHotKey();
            }
        }

        private void ResumeHotKey()
        {
            bool bFlag = true;
            bool bSetHotKey = icdRegData.GetSetHotKey();

            if (bSetHotKey == bFlag)
            {
                SetHotKey();
            }
        }


        /// <summary>
        /// PCツリーコンテキストメニューの制御
        ///
        /// (マウスダウンイベント)
        /// </summary>
        /// <param name="point"></param>
        private unsafe void SetTreeViewContextEnable(Point point)
        {
            FolderNode _treeNode;
            string pathFromTree;

            // GetNodeAt returns null when the point is not over a node. Casting null is harmless,
            // and the whole method body is skipped in that case.
            TreeNode nodeAtPoint = treeView2.GetNodeAt(point.X, point.Y);
            _treeNode = (FolderNode)nodeAtPoint;

            if (nodeAtPoint != null)
            {
                // A node with a parent gets its parsing path from the parent's shell folder and
                // its own pidl. The parentless root node uses DesktopPath instead.
                if (_treeNode.Parent != null)
                {
                    pathFromTree = CIcdCommon.GetName(((FolderNode)_treeNode.Parent).m_pShellFolder, _treeNode.m_pidl, (uint)SHGNO.SHGNO_FORPARSING, 0, m_PCFolderView.LeaveFolder);
                    CIcdCommon.DebugMessageOut("treeView2_MouseDown Select Path = " + pathFromTree);
                    m_strCurrentLocatePath = String.Copy(pathFromTree);

                }
                else
                {
                    m_strCurrentLocatePath = m_PCFolderView.DesktopPath;
                }

                // Menu item 7 is enabled for a fixed drive path or an existing path on a drive,
                // and these checks never disable it. The device-view check must therefore come
                // after them to force it off.
                if (CUnitFolder.isFixedDrive(m_strCurrentLocatePath) != 0)
                {
                    treeView2.ContextMenu.MenuItems[7].Enabled = true;
                }

                if (CUnitFolder.isDrive(m_strCurrentLocatePath) != 0)
                {
                    if (Directory.Exists(m_strCurrentLocatePath) == true)
                    {
                        treeView2.ContextMenu.MenuItems[7].Enabled = true;
                    }

                }

                if (!m_bDevViewEnable)
                {
                    treeView2.ContextMenu.MenuItems[7].Enabled = false;
                }

                // Each call links one bit of the node's flag to a context menu index: 0x1 to 0,
                // 0x2 to 1, 0x4 to 2, and 0x8 to both 4 and 5.
                EnableMenu(_treeNode, 1u, 0);
                EnableMenu(_treeNode, 2u, 1);
                EnableMenu(_treeNode, 4u, 2);
                EnableMenu(_treeNode, 8u, 4);
                EnableMenu(_treeNode, 8u, 5);

                // m_treeCurrent must be set before EnabledPCToolBarButtons runs, because its
                // folder-tree branch reads this node together with m_strCurrentLocatePath.
                // m_treeOld keeps the node that was selected before the click.
                m_treeOld = (FolderNode)treeView2.SelectedNode;
                m_treeCurrent = _treeNode;
                // The floppy check stands alone, while the CD test and the CD-rooted subfolder
                // test form one chain, passing codes 0, 1 and 2 to EnableDrive. The last condition
                // is the same one used in EnabledPCToolBarButtons.
                if (CUnitFolder.isFloppyDrive(m_strCurrentLocatePath) != 0)
                {
                    EnableDrive(0, m_strCurrentLocatePath);
                }
                if (CUnitFolder.isCdDrive(m_strCurrentLocatePath) != 0)
                {
                    EnableDrive(1, m_strCurrentLocatePath);
                }
                else if ((CUnitFolder.isDrive(m_strCurrentLocatePath) != 0) &&
                          (CUnitFolder.isCdDrive(Path.GetPathRoot(m_strCurrentLocatePath)) != 0) &&
                          (Path.GetDirectoryName(m_strCurrentLocatePath).Equals(string.Empty) == false))
                {
                    EnableDrive(2, m_strCurrentLocatePath);

                }
                EnabledPCToolBarButtons();
            }
        }

        private unsafe void UpdateBtnEnable()
        {

            // When the player is unusable, all player buttons are turned off and the focus-based
            // rules are skipped.
            if (m_bCanUsePlayer == false)
            {
                PlayerButtonEnable(false);
                return;
            }
            else
            {
                PlayerButtonEnable(true);
            }

            switch (m_nLastFocusView)
            {
                // For the PC file list, every selected entry must be a non-directory on a drive
                // path with bit 0x200 set. The first entry that fails clears bSelect and stops the
                // scan, so three files where one lacks 0x200 leave button21 disabled.
                case ICD_PICVIEW_WND.PC_LSTVWPCFILE:
                    {
                        int i;
                        ListViewItem item;
                        bool bSelect = true;

                        for (i = 0; i < listView2.SelectedItems.Count; i++)
                        {

                            string strSelectPath = CListUtil.GetPathFromPCFileList(this.listView2, listView2.SelectedItems[i].Index);
                            if (CUnitFolder.isDirectory(strSelectPath) != 0 || CUnitFolder.isDrive(strSelectPath) == 0)
                            {
                                bSelect = false;
                                break;
                            }
                            uint nFlag = m_PCFileView.GetRenewFileSystem(((ListItemFile)this.listView2.SelectedItems[i].Tag).m_pIaf);
                            if ((nFlag & 0x00000200) == 0)
                            {
                                bSelect = false;
                                break;
                            }

                        }

                        button21.Enabled = bSelect; // ［別名で保存］

                        // A selection of fewer than two files always disables button21. This also
                        // covers an empty selection, where bSelect stayed true.
                        if (this.listView2.SelectedItems.Count < 2)
                        {
                            button21.Enabled = false;
                        }

                        // The remaining checks use the last item in m_PCFileOrder, not the
                        // selection, and can only turn button3 and button22 off. Bit 0x80 is
                        // required for button22 and 0x100 for button3.
                        item = m_PCFileOrder.GetLastItem();

                        if (item != null)
                        {
                            string sPath = CListUtil.GetPathFromPCFileList(this.listView2, item.Index);
                            if (CUnitFolder.isDirectory(sPath) != 0 || CUnitFolder.isDrive(sPath) == 0)
                            {
                                button3.Enabled = false; // ［ファイル削除］
                                button22.Enabled = false; // ［保存］
                            }

                            uint nFlag = m_PCFileView.GetRenewFileSystem(((ListItemFile)item.Tag).m_pIaf);

                            if ((nFlag & 0x00000080) == 0)
                            {
                                button22.Enabled = false;
                            }
                            if ((nFlag & 0x00000100) == 0)
                            {
                                button3.Enabled = false;
                            }
                        }

                        // A current location that is not a drive path turns off every player
                        // button, overriding all of the above.
                        if (CUnitFolder.isDrive(m_strCurrentLocatePath) == 0)
                        {
                            PlayerButtonEnable(false);
                        }
                        break;
                    }

                case ICD_PICVIEW_WND.PC_LSTVWCONFFILE:
                    {
                        // For the other file list the player buttons are turned on, and button21
                        // depends only on the selection count of listView1.
                        PlayerButtonEnable(true);

                        if (listView1.SelectedItems.Count < 2)
                        {
                            button21.Enabled = false;
                        }
                        break;
                    }

                default:
                    {
                        PlayerButtonEnable(false);
                        break;
                    }
            }

        }

        private unsafe void ReSelectTreeNode()
        {
            // Both flags are set before posting, because PostMessageA only queues the message. The
            // window handles it later, after this method has returned.
            m_bTreeViewLock = true;
            m_bUpdatePCSide = true;
            IntPtr handle = this.Handle;
            PostMessageA((HWND__*)handle.ToPointer(), 0xB202u, 0, 0);
        }

        [DllImport("user32.dll")]
        private static extern unsafe int PostMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam);

        /// <summary>
        /// デバイスアイコン用配列
        /// </summary>
        private void SetDeviceIcon()
        {
            // The array is cleared and rebuilt with one icon per plugin in plugin list order, so
            // icon index i belongs to plugin i. Device types without their own case get the same
            // icon as type 0x02.
            this.m_arrDeviceIcon.Clear();

            int nUseDevNum = this.m_pIadManager.m_PluginManagerList.Count;
            int i;

            for (i = 0; i < nUseDevNum; i++)
            {
                //デバイスタイプの取得
                int nDevType = ((PluginManageInfo)this.m_pIadManager.m_PluginManagerList[i]).GetDevType();
                switch (nDevType)
                {
                    case 0x80:
                        this.m_arrDeviceIcon.Add(ConvertTool.LoadIconA("ICON_DRV_NANCY", 16));
                        break;
                    case 0x02:
                        this.m_arrDeviceIcon.Add(ConvertTool.LoadIconA("ICON_DRV_HDD", 16));
                        break;
                    case 0x07:
                        this.m_arrDeviceIcon.Add(ConvertTool.LoadIconA("ICON_DRV_MS", 16));
                        break;
                    default:
                        this.m_arrDeviceIcon.Add(ConvertTool.LoadIconA("ICON_DRV_HDD", 16));
                        break;
                }
            }

        }

        private void EditChgDevUserName(ref Message m)
        {
            // Only the device user-name edit sends ChangeDeviceMessageInfo, and it does so before
            // the label editor is disposed. Every variant then disposes m_LabelEdit and clears the
            // field, so each needs it non-null.
            ChangeDeviceMessageInfo(".user");
            this.m_LabelEdit.Dispose();
            this.m_LabelEdit = null;
        }

        private void EditChgPCFileName(ref Message m)
        {
            this.m_LabelEdit.Dispose();
            this.m_LabelEdit = null;
        }

        private void EditChgPCUserName(ref Message m)
        {
            this.m_LabelEdit.Dispose();
            this.m_LabelEdit = null;
        }

        private void EditChgPCTitleName(ref Message m)
        {
            this.m_LabelEdit.Dispose();
            this.m_LabelEdit = null;
        }

        /// <summary>
        /// ミュート状態の変更。
        /// ON/OFF
        /// </summary>
        private unsafe void EnabledChangeMute()
        {
            // The new state is the opposite of the player's current mute state; without a player
            // nothing happens.
            if (this.m_pVoicePlayer != null)
            {
                SetMute(!this.m_pVoicePlayer->GetMute());
            }
        }

        /// <summary>
        /// ミュート状態を設定する。
        /// </summary>
        /// <param name="bMute"></param>
        private unsafe void SetMute(bool bMute)
        {
            if (this.m_pVoicePlayer != null)
            {
                this.m_pVoicePlayer->SetMute(bMute);

                // The image index is captured before SetButtonImage_Mouse_Down_OnOff runs, so the
                // switch below maps the index the button had before that call.
                int nIndex = this.button5.ImageIndex;

                if (m_blMuteClick == true)
                {
                    SetButtonImage_Mouse_Down_OnOff(this.button5, EventArgs.Empty);
                    if (m_nKeyDownFlag == false)
                    {

                        // On a click not driven by a key, indices 3 and 8 swap, as do 4 and 9,
                        // while 5 to 7 are left alone. For example, index 3 becomes 8.
                        switch (nIndex)
                        {
                            //Normal
                            case 3:
                                this.button5.ImageIndex = 8;
                                break;
                            case 4:
                                this.button5.ImageIndex = 9;
                                break;
                            case 5:
                                break;
                            case 6:
                                break;
                            case 7:
                                break;
                            case 8:
                                this.button5.ImageIndex = 3;
                                break;
                            case 9:
                                this.button5.ImageIndex = 4;
                                break;
                        }
                    }
                }
                else
                {
                    // Without a click, muting maps 5 to 0, 6 to 1, 8 to 3 and 9 to 4. Unmuting
                    // maps 0 to 5, 1 to 6, 3 to 8 and 4 to 9, and any other index stays.
                    if (bMute == true)
                    {

                        switch (this.button5.ImageIndex)
                        {
                            //Normal
                            case 5:
                                this.button5.ImageIndex = 0;
                                break;
                            case 6:
                                this.button5.ImageIndex = 1;
                                break;
                            case 7:
                                break;
                            case 8:
                                this.button5.ImageIndex = 3;
                                break;
                            case 9:
                                this.button5.ImageIndex = 4;
                                break;
                        }
                    }
                    else
                    {

                        switch (this.button5.ImageIndex)
                        {
                            //Normal
                            case 0:
                                this.button5.ImageIndex = 5;
                                break;
                            case 1:
                                this.button5.ImageIndex = 6;
                                break;
                            case 2:
                                break;
                            case 3:
                                this.button5.ImageIndex = 8;
                                break;
                            case 4:
                                this.button5.ImageIndex = 9;
                                break;
                        }
                    }
                }

                // The click flag is cleared after every call with a player, so the next call takes
                // the non-click path unless a click sets it again.
                m_blMuteClick = false;
            }
        }

        private void SetVolumeSliderValue(int nValue)
        {
            // The value is clamped into the slider range before it is applied. For example, 120
            // with a maximum of 100 becomes 100, and -5 with a minimum of 0 becomes 0.
            if (trkBarVolme.m_nMax < nValue)
            {
                nValue = trkBarVolme.m_nMax;
            }
            else
            {
                if (this.trkBarVolme.m_nMin > nValue)
                {
                    nValue = trkBarVolme.m_nMin;
                }
            }
            this.trkBarVolme.SetValue(nValue);
            this.trkBarVolme.Refresh();
        }

        /// <summary>
        /// ボリューム値アップ
        /// </summary>
        private void SetVolumeUpSliderValue()
        {

            // The value steps by one only while it is below the maximum, so at the limit the call
            // changes nothing and does not repaint.
            if (this.trkBarVolme.m_nMax > this.trkBarVolme.m_nValue)
            {
                this.trkBarVolme.SetValue(trkBarVolme.m_nValue + 1);
                this.trkBarVolme.Refresh();
            }
        }

        /// <summary>
        /// ボリューム値ダウン
        /// </summary>
        private void SetVolumeDownSliderValue()
        {
            // This mirrors the step up: at the minimum the call changes nothing and does not
            // repaint.
            if (this.trkBarVolme.m_nMin < this.trkBarVolme.m_nValue)
            {
                this.trkBarVolme.SetValue(trkBarVolme.m_nValue - 1);
                this.trkBarVolme.Refresh();
            }
        }


        /// <summary>
        /// 音量強調状態の変更。
        /// </summary>
        private unsafe void EnabledChangeVoiceUp()
        {
            if (this.m_pVoicePlayer != null)
            {
                // The player's display arrow is updated only when a player exists, but
                // m_bSetVoiceUp flips on every call.
                m_pVoicePlayer->SetDisplayArrow();
            }

            this.m_bSetVoiceUp = !this.m_bSetVoiceUp;

            int nIndex;
            nIndex = this.button14.ImageIndex;
            if (m_blVoiceUpClick == true)
            {
                SetButtonImage_Mouse_Down_OnOff(this.button14, EventArgs.Empty);
                if (m_nKeyDownFlag == false)
                {

                    // After a click not driven by a key, 3 and 8 swap and 4 and 9 swap; every
                    // other index keeps its image.
                    switch (nIndex)
                    {
                        case 3:
                            this.button14.ImageIndex = 8;
                            break;
                        case 4:
                            this.button14.ImageIndex = 9;
                            break;
                        case 8:
                            this.button14.ImageIndex = 3;
                            break;
                        case 9:
                            this.button14.ImageIndex = 4;
                            break;
                    }
                }
            }
            else
            {

                // Otherwise the image toggles in pairs: 0 with 5, 1 with 6, 3 with 8 and 4 with 9,
                // while 2 and 7 stay. For example, index 1 becomes 6 and the next call turns it
                // back to 1.
                switch (this.button14.ImageIndex)
                {
                    //Normal
                    case 0:
                        this.button14.ImageIndex = 5;
                        break;
                    case 1:
                        this.button14.ImageIndex = 6;
                        break;
                    case 2:
                        break;
                    case 3:
                        this.button14.ImageIndex = 8;
                        break;
                    case 4:
                        this.button14.ImageIndex = 9;
                        break;
                    //Button_Mouse_Down
                    case 5:
                        this.button14.ImageIndex = 0;
                        break;
                    case 6:
                        this.button14.ImageIndex = 1;
                        break;
                    case 7:
                        break;
                    case 8:
                        this.button14.ImageIndex = 3;
                        break;
                    case 9:
                        this.button14.ImageIndex = 4;
                        break;
                }
            }
            // Clearing the click flag makes the next call use the toggle path unless a click sets
            // it again.
            m_blVoiceUpClick = false;
        }

        /// <summary>
        /// 選択されているリビューを取得する
        /// </summary>
        /// <param name="lv"></param>
        /// <returns></returns>
        private int GetActiveListView(ref System.Windows.Forms.ListView lv)
        {

            // The method returns 0 with lv set for the device folder list, the device file list
            // and the PC file list. Any other combination, including the PC folder list, returns
            // -1 and leaves lv unchanged.
            if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE && this.m_nDeviceLisType == LIST_TYPE.FOLDER_LIST)
            {
                lv = this.listView3;
            }
            else if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE && this.m_nDeviceLisType == LIST_TYPE.FILE_LIST)
            {
                lv = this.listView1;
            }
            else if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE && this.m_nPCListType == LIST_TYPE.FILE_LIST)
            {
                lv = this.listView2;
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 指定リストビューの指定アイテムを制御
        /// </summary>
        /// <param name="lv">目的リストビュー</param>
        /// <param name="index">目的インデックス</param>
        /// <param name="value">制御(true=選択中制御)</param>
        /// <param name="Recursive">複数(true=-指定時の再分割制御)</param>
        /// <returns></returns>
        private int SetListViewItemSelect(System.Windows.Forms.ListView lv, int index, bool value, bool Recursive)
        {

            bool bFlag = true;

            // Argument checks run only for recursive calls, where an index below -1 or at or past
            // Count gives -1. A non-recursive call must pass a non-null list view and an index
            // from -1 up to Count - 1.
            if (Recursive == bFlag)
            {
                if (lv == null)
                {
                    return -1;
                }
                if (index < -1)
                {
                    return -1;
                }
                if (lv.Items.Count <= index)
                {
                    return -1;
                }
            }

            // A negative index applies value to every item, from last to first, through recursive
            // calls.
            if (index < 0)
            {
                for (int i = (lv.Items.Count - 1); i >= 0; i--)
                {
                    this.SetListViewItemSelect(lv, i, value, true);
                }
            }
            else
            {
                ListViewItem lvi = lv.Items[index];

                lvi.Selected = value;
                lvi.Focused = value;
                if (value == bFlag)
                {
                    // In recursive calls only the last item is scrolled into view, so selecting
                    // the whole list scrolls once. With three items and index -1, items 2, 1 and 0
                    // are selected and only item 2 gets EnsureVisible.
                    if (Recursive == false || (lv.Items.Count) == (index + 1))
                    {
                        lvi.EnsureVisible();
                    }
                }
            }
            return 0;
        }

        private int GetListViewItemByType(System.Windows.Forms.ListView lv, LISTVIEW_ITEM_DEMAND_TYPE type, ArrayList list)
        {
            bool bFlag = true;

            if (lv == null)
            {
                return -1;
            }

            // SELECTED adds the index of every selected item, FOCUS adds the first focused item
            // and stops, and any other type adds nothing.
            for (int i = 0; i < lv.Items.Count; i++)
            {
                ListViewItem lvi = lv.Items[i];
                if (type == LISTVIEW_ITEM_DEMAND_TYPE.SELECTED)
                {
                    if (lvi.Selected == bFlag)
                    {
                        list.Add(i);
                    }
                }
                else
                {
                    if (type == LISTVIEW_ITEM_DEMAND_TYPE.FOCUS)
                    {
                        if (lvi.Focused == bFlag)
                        {
                            list.Add(i);
                            break;
                        }
                    }
                }
            }
            // The returned count covers the whole list, including any entries the caller put in
            // before the call.
            return list.Count;
        }

        private int ChangeToolBarIconSize(TOOLBAR_TYPE type)
        {

            // Asking for the type already shown hides the toolbar and sets the state to
            // TOOLBAR_NON, so the same command toggles it. With LARGE shown, asking for LARGE
            // hides the toolbar, while asking for SMALL switches to the small image list.
            if (this.ToolBarState == (int)type)
            {
                m_toolBarMain.Visible = false;
                this.ToolBarState = (int)TOOLBAR_TYPE.TOOLBAR_NON;
            }
            else
            {
                m_toolBarMain.Visible = true;
                this.ToolBarState = (int)type;
                // SMALL uses imageList4 and LARGE uses imageList2. Any other type returns -1 after
                // the toolbar has been shown and ToolBarState set, without calling
                // Command_size_change.
                if (this.ToolBarState == (int)TOOLBAR_TYPE.TOOLBAR_SMALL)
                {
                    this.m_toolBarMain.ImageList = this.imageList4;
                }
                else
                {
                    if (this.ToolBarState == (int)TOOLBAR_TYPE.TOOLBAR_LARGE)
                    {
                        this.m_toolBarMain.ImageList = this.imageList2;
                    }
                    else
                    {
                        return -1;
                    }
                }
                this.ToolBarState = (int)type;
                this.Command_size_change();
            }
            return 0;
        }

        /// <summary>
        /// 最終アイテム番号を取得して設定
        /// </summary>
        /// <returns></returns>
        private int SetSelectMessageNo()
        {
            // The number comes from the last item of m_DeviceFileOrder, cast to short. With no
            // item, m_nSelectMessageNo keeps its value and 0 is still returned.
            ListViewItem lvi = m_DeviceFileOrder.GetLastItem();

            if (lvi != null)
            {
                m_nSelectMessageNo = (short)lvi.Index;
            }
            return 0;
        }

        private int ControlPictureWindow()
        {
            // A stored docking value of 1 counts as docked. The window is shown or hidden only
            // when that setting disagrees with the current flag.
            bool dockingState = icdRegData.GetDockingPictureState() == 1;

            // 接続状態に依存せず画像紹介関係は見せるように
            if (dockingState == true)
            {
                //ドッキング接続中であれば
                if (this.m_bIsPicWndShowForConvSimple == false)
                {
                    this.ShowPictureWindow();
                }
            }
            else
            {
                //ドッキング接続中でなければ
                if (this.m_bIsPicWndShowForConvSimple == true)
                {
                    this.HidePictureWindow();
                }
            }

            //画像紹介ビュー浮遊状態指定時の分岐処理
            if (icdRegData.GetDockingPictureSeparation() == 1)
            {
                // The floating state follows the separation setting the same way. A value of 1
                // detaches the window when it is not floating, and any other value closes it when
                // it is.
                if (this.m_bIsPicWndSepForConvSimple == false)
                {
                    //浮遊状態でなければ

                    //画像紹介ビュー浮遊状態へ
                    this.SeparatePictureWindow();
                }
            }
            else
            {
                if (this.m_bIsPicWndSepForConvSimple == true)
                {
                    //浮遊状態なれば

                    //画像紹介ビュー浮遊状態解除へ
                    this.ClosePictureWindow();
                }
            }
            return 0;
        }

        /// <summary>
        /// Errorチェック
        /// </summary>
        /// <returns></returns>
        private int ErrorCheckForSaveDeviceFolders()
        {
            // Both save checks return 0 unconditionally.
            return 0;
        }

        private int ErrorCheckForSaveDeviceFiles()
        {
            return 0;
        }


        /// <summary>
        /// 再生停止。
        /// </summary>
        /// <returns></returns>
        private unsafe int PausePlayer()
        {
            // The wave view is refreshed after the pause. With no player nothing happens, and 0 is
            // returned either way.
            if (m_pVoicePlayer != null)
            {
                m_pVoicePlayer->TransPause();
                m_pVoicePlayer->SetRefreshWaveView();
            }
            return 0;
        }


        /// <summary>
        /// PC-Dev 上下
        /// </summary>
        /// <param name="side">PC-Dev</param>
        /// <param name="type">フォルダ0　ファイル1</param>
        /// <returns></returns>

        private int RefreshView(VIEW_SELECT_SIDE side, LIST_TYPE type)
        {
            // JUSTVIEW_FLAG refreshes both sides, PC before device, and type is used only for the
            // PC side.
            if (side == VIEW_SELECT_SIDE.PC_SIDE || side == VIEW_SELECT_SIDE.JUSTVIEW_FLAG)
            {
                this.RefreshPCView(type);
            }

            if (side == VIEW_SELECT_SIDE.DEVICE_SIDE || side == VIEW_SELECT_SIDE.JUSTVIEW_FLAG)
            {
                this.RefreshDeviceView();
            }
            return 0;
        }

        /// <summary>
        /// フォルダ、ファイル双方をリフレッシュ。
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int RefreshPCView(LIST_TYPE type)
        {//PC
            // m_bRirekiNotUpdate is set before either refresh runs. JUSTVIEW_FLAG refreshes the
            // folder tree first, then the file list.
            this.m_bRirekiNotUpdate = true;
            if (type == LIST_TYPE.FOLDER_LIST || type == LIST_TYPE.JUSTVIEW_FLAG)
            {
                this.RefreshPCFolderView();
            }

            if (type == LIST_TYPE.FILE_LIST || type == LIST_TYPE.JUSTVIEW_FLAG)
            {
                this.RefreshPCFileView();
            }
            return 0;
        }

        /// <summary>
        /// フォルダのリフレッシュ。
        /// </summary>
        /// <returns></returns>
        private int RefreshPCFolderView()
        {
            this.m_PCFolderView.RefreshPCFolderView(true);
            return 0;
        }

        /// <summary>
        /// ファイルのリフレッシュ
        /// </summary>
        /// <returns></returns>
        private int RefreshPCFileView()
        {
            // A new empty StringBuilder is passed to the overload and dropped afterwards, so
            // whatever it collects is not used here; the overload's result is returned.
            StringBuilder sb = new StringBuilder();
            return RefreshPCFileView(sb);
        }
    }
}
