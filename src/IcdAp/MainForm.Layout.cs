/*
 * Keeps MainForm's panels, splitters, menus and buttons sized, placed and enabled to match the
 * form's current state. The splits are stored as proportions in ten-thousandths of the parent
 * size: device_height, pc_height and center_height. The resize helpers rebuild pixel sizes from
 * these values and write them back whenever a clamp moves a control. bThumbnailView and
 * m_PictureBoxDocking are shared flags that several helpers read to decide heights and widths.
 * ThumNailLabel_Click toggles the thumbnail strip and then reruns the dependent layout steps in
 * order. GetTitle returns -1 when the chosen list has no selection; every other method returns 0.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.IO;


using VVEButton;

//参考資料 C# 技術解説　サンプルコード
//http://www.atmarkit.co.jp/fdotnet/dotnettips/368savewindow/savewindow.html

namespace IcdAp
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Docks the picture window: stores 1 through icdRegData.SetDockingPictureSeparation,
        /// checks menuItem60 and enables menuItem68, 84 and 86 together. RemoveCheck below is its
        /// exact mirror, so both must be changed together to keep the menu and the stored setting
        /// in step.
        /// </summary>
        int SetCheck()
        {
            icdRegData.SetDockingPictureSeparation(1);

            menuItem60.Checked = true;
            menuItem68.Enabled = true;
            menuItem84.Enabled = true;
            menuItem86.Enabled = true;
            return 0;
        }

        int RemoveCheck()
        {
            icdRegData.SetDockingPictureSeparation(0);

            menuItem60.Checked = false;
            menuItem68.Enabled = false;
            menuItem84.Enabled = false;
            menuItem86.Enabled = false;
            return 0;
        }

        /// <summary>
        /// (add_2005/06/15)
        /// PictureWindowを別ウィンドウにした時の、PlayerViewの大きさをMainFormにあわせて再計算する。
        /// </summary>
        /// <returns></returns>
        int SetPlayerViewForSeparatePictureWindow()
        {
            // When the picture window is separate, the footer panel6 spans the whole client width,
            // since nothing shares its row.
            panel6.Width = this.ClientSize.Width;
            return 0;
        }

        /// <summary>
        /// (add_2005/06/15)
        /// PictureWindowを閉じた時の、PlayerViewの大きさをMainFormにあわせて再計算する。
        /// </summary>
        /// <returns></returns>
        int SetPlayerViewForClosePictureWindow()
        {
            // Once the picture window is closed back into the form, m_PicturePanel takes the right
            // end of the footer row, so panel6 gets the remaining width.
            panel6.Width = this.ClientSize.Width - m_PicturePanel.Width;
            return 0;
        }

        /// <summary>
        /// (add_2005/05/25)
        /// Resizeイベントが走るときに、ラベルの名前も変更するようにする。
        /// </summary>
        /// <returns></returns>
        int LabelResize()
        {
            return 0;
        }

        /// <summary>
        /// (add_2005/05/25)
        /// Panel6（フッタ）のResize部分
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int ResizeMainFormPlayerView()
        {
            // When docked, the footer and the picture panel share one bottom row. Example: with a
            // 1000x700 client, a 200-wide picture panel and a 100-high panel6, panel6 becomes 800
            // wide at Top 600, and m_PicturePanel moves to Left 800, Top 600.
            if (m_PictureBoxDocking == true)
            {
                panel6.Width = this.ClientSize.Width - m_PicturePanel.Width;

                panel6.Top = this.ClientSize.Height - panel6.Height;

                m_PicturePanel.Left = this.ClientSize.Width - m_PicturePanel.Width;
                m_PicturePanel.Top = panel6.Top;
            }
            else
            {
                panel6.Width = this.ClientSize.Width;
                panel6.Top = this.ClientSize.Height - panel6.Height;
            }

            return 0;
        }

        /// <summary>
        /// (add_2005/06/14)
        ///  Panel6（フッタ）のResize部分 タイトル表示プロパティ変更時
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int ResizeMainFormShowTitle()
        {

            // Same layout as ResizeMainFormPlayerView, run when the title display setting changes,
            // so the footer row is rebuilt for the current docking state.
            if (m_PictureBoxDocking == true)
            {
                panel6.Width = this.ClientSize.Width - m_PicturePanel.Width;

                panel6.Top = this.ClientSize.Height - panel6.Height;

                m_PicturePanel.Left = this.ClientSize.Width - m_PicturePanel.Width;
                m_PicturePanel.Top = panel6.Top;
            }
            else
            {
                panel6.Width = this.ClientSize.Width;
                panel6.Top = this.ClientSize.Height - panel6.Height;
            }

            return 0;
        }

        /// <summary>
        /// (add_2005/05/25)
        /// サムネールWindow(Panel8)とサムネール表示窓(Panel7)のResized
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int ResizeMainFormThumbnailView()
        {
            // panel8 always spans the client width. Its height is 92 while thumbnails show and 23
            // otherwise, the same two values ThumNailLabelViewEnableChange uses. Its Top is
            // computed from panel6.Top, so the footer must be placed first or panel8 will sit at a
            // stale position.
            panel8.Width = this.ClientSize.Width;

            //サムネール表示中ならリサイズ
            if (bThumbnailView == true)
            {
                panel8.Height = 92;
            }
            else
            {
                panel8.Height = 23;
            }
            //一旦、panel8（サムネイル表示窓部分）をリサイズすると、panel7（サムネイル表示Window部分）と右寄せが不正確になるので、
            //最後に、panel8を再度所定の位置に変更する。
            panel8.Top = panel6.Top - panel8.Height;
            panel8.Refresh();
            panelThumb3D.Refresh();

            return 0;
        }

        /// <summary>
        /// (add_2005/05/25)
        /// デバイス側側のResize部分
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int ResizeMainFormDeviceView()
        {
            // device_height holds listView3's share of panelDevList in ten-thousandths. A zero in
            // either value means no usable ratio, so the else branch splits the panel evenly
            // instead.
            if (listView3.Height != 0 && device_height != 0)
            {
                //パネルのリサイズ
                listView3.Height = panelDevList.Height * device_height / 10000;
                // Example: with panelDevList 400 high and device_height 500, the list would be 20
                // px. It is raised to 48, and the ratio is written back as 48*10000/400 = 1200 so
                // later resizes keep the clamped size.
                if (listView3.Height < 48)
                {
                    listView3.Height = 48;
                    if (panelDevList.Height != 0)
                        device_height = (listView3.Height) * 10000 / panelDevList.Height;
                }
                else if (panelDevList.Height - listView3.Height - splitter1.Height < 48)
                {
                    // Keeps at least 48 px below the splitter. Example: panel 400, splitter 4,
                    // list 380 leaves 16 px, so the list becomes 400-4-48 = 348 and device_height
                    // becomes 8700.
                    listView3.Height = -48 - splitter1.Height + panelDevList.Height;
                    if (panelDevList.Height != 0)
                        device_height = (listView3.Height) * 10000 / panelDevList.Height;
                }
            }
            else
            {
                // Even split: with panel 400 and splitter 4 the list gets (400-4)/2 = 198, and
                // device_height is stored as 4950.
                listView3.Height = (panelDevList.Height - splitter1.Height) / 2 ;
                if (panelDevList.Height != 0)
                    device_height = (listView3.Height) * 10000 / panelDevList.Height;
            }
            panelDev3D.Refresh();
            return 0;
        }

        /// <summary>
        /// (add_2005/05/25)
        /// PC側側のResize部分
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int ResizeMainFormPCView()
        {
                // Same proportional sizing and 48-pixel clamps as the device side, applied to
                // treeView2 inside panelPCList with splitter2 and pc_height.
                if (treeView2.Height != 0 && pc_height != 0)
                {
                    //パネルのリサイズ
                    treeView2.Height = panelPCList.Height * pc_height / 10000;
                    if (treeView2.Height < 48)
                    {
                        treeView2.Height = 48;
                    if (panelPCList.Height != 0)
                        pc_height = (treeView2.Height) * 10000 / panelPCList.Height;
                    }
                    else if (panelPCList.Height - treeView2.Height - splitter2.Height < 48)
                    {
                        treeView2.Height = -48 - splitter2.Height + panelPCList.Height;
                    if (panelPCList.Height != 0)
                        pc_height = (treeView2.Height) * 10000 / panelPCList.Height;
                    }
                }
                else
                {
                    treeView2.Height = (panelPCList.Height - splitter2.Height) / 2;
                if (panelPCList.Height != 0)
                    pc_height = (treeView2.Height) * 10000 / panelPCList.Height;
                }
                panelPC3D.Refresh();
            return 0;
        }

        // メインパネル左右サイズ変更
        int ResizeMainFormCenterView()
        {
            // center_height is panel1's share of the client width in ten-thousandths. Example:
            // width 1000 and ratio 3000 give panel1 300 px.
            if (center_height != 0)
            {
                Size clsize = this.ClientSize;
                panel1.Width = clsize.Width * center_height / 10000;
                // After panel1 is resized, panel3 is moved to splitter3's current Left.
                panel3.Left = splitter3.Left;
            }
            else
            {
                Size clsize = this.ClientSize;
                // With no stored ratio, panel1 takes half of the width left after the splitter.
                // For example, (1000-4)/2 = 498, which is saved as center_height 4980. The Width
                // check guards the division when the client width is zero.
                panel1.Width = (clsize.Width - splitter3.Width) / 2;
                Size clsize2 = this.ClientSize;
                if (clsize2.Width != 0)
                {
                    Size clsize3 = this.ClientSize;
                    center_height = panel1.Width * 10000 / clsize3.Width;
                }
            }
            return 0;

        }

        /// <summary>
        /// (add_2005/05/25)
        /// CenterPanel(相互ドラッグの場所)のResized
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int ResizeMainFormCenterPanel()
        {
            // Keeps panel3 at least 50 px from the left edge. panel1's width follows panel3's new
            // X, and center_height is recomputed so the next ResizeMainFormCenterView keeps that
            // position.
            if (panel3.Left < 50)
            {
                panel3.Left = 50;
                //移動しているのでpanel1のサイズを変更する
                panel1.Width = panel3.Location.X;

                Size clsize = this.ClientSize;
                if (clsize.Width != 0)
                {
                    Size clsize2 = this.ClientSize;
                    center_height = panel1.Width * 10000 / clsize2.Width;
                }
            }
            else
            {
                Size clsize = this.ClientSize;
                // Keeps 50 px to the right of panel3. Example: with client 1000, panel3 100 wide
                // at Left 900, the sum 1050 exceeds 1000, so Left becomes 850, panel1 becomes 850
                // and center_height becomes 8500.
                if (clsize.Width < panel3.Left + panel3.Width + 50)
                {
                    Size clsize2 = this.ClientSize;
                    panel3.Left = -50 - panel3.Width + clsize2.Width;

                    //移動しているのでpanel1のサイズを変更する
                    panel1.Width = panel3.Location.X;
                    Size clsize3 = this.ClientSize;
                    if (clsize3.Width != 0)
                    {
                        Size clsize4 = this.ClientSize;
                        center_height = panel1.Width * 10000 / clsize4.Width;
                    }
                }
            }

            return 0;
        }

        int ResizeABRepeatPanel()
        {
            return 0;
        }

        ///////////////////// ListViewをクリックした時のメニューグレーアウト処理

        /// <summary>
        /// (add_2004/11/26)
        /// PlayerWindowをOpenしていない時のメニューのグレーアウト処理。
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int EnableMenu(FolderNode node, uint flagBit, int menuIndex)
        {

            //メニューをグレーアウトするかどうか
            //デバイスを操作中にも、「クリップボードから貼り付け」メニューの表示を変更する。
            if ((node.m_RenewFlag & flagBit) != 0)
            {
                // The node enables menuIndex when its m_RenewFlag shares any bit with flagBit. For
                // example, flag 0x5 with bit 0x4 is nonzero. Index 2 is an exception: it stays
                // disabled while the clipboard is empty, even when the bit is set.
                if (menuIndex == 2 && isEmptyClipboard() == true)
                {
                    this.treeView2.ContextMenu.MenuItems[2].Enabled = false;
                }
                else
                    this.treeView2.ContextMenu.MenuItems[menuIndex].Enabled = true;
            }
            else
            {
                this.treeView2.ContextMenu.MenuItems[menuIndex].Enabled = false;
            }

            return 0;
        }

        //////////////////////////////////////////////////////////////
        /// <summary>
        /// (add_2004/12/02)
        /// 再生ボタンの使用可能不可能処理。
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int PlayerButtonEnable(bool bEnable)
        {
            // All three player buttons always take the same state. DevideAndCombineButtonEnable
            // can only narrow this afterwards.
            if (bEnable)
            {
                // 選択したファイルの数が１個以上ある時のみ有効
                button22.Enabled = true;

                //Select the one file at least.
                button3.Enabled = true;

                //Select the two file at least.
                button21.Enabled = true;
            }
            else
            {
                // 選択したファイルの数が１個以上ある時のみ有効
                button22.Enabled = false;

                //Select the one file at least.
                button3.Enabled = false;

                //Select the two file at least.
                button21.Enabled = false;
            }
            return 0;
        }

        //------------------------------------------
        // AB Repeat Panel
        //-------------------------------------------

        /// <summary>
        /// (add_2004/12/02)
        /// 録音機再生ボタンの、「分割」「統合」ボタンの使用可能不可能処理。
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int DevideAndCombineButtonEnable(System.Windows.Forms.ListView listView)
        {
            // 選択したファイルの数が１個以上ある時のみ有効
            if (listView.SelectedItems.Count > 1)
            {
                //Select the one file at least.
                this.button3.Enabled = false;
            }
            // This method only ever turns buttons off. With two or more items selected, button3 is
            // disabled. With fewer than two, button21 is disabled. With zero selected, button3
            // keeps its earlier state, so callers rely on PlayerButtonEnable having set it first.
            if (listView.SelectedItems.Count < 2)
            {
                //Select the two file at least.
                this.button21.Enabled = false;
            }
            return 0;
        }

        /// <summary>
        /// (add_2004/12/02)
        /// ドライブの状態によって、作成メニューの活性、非活性の処理
        /// </summary>
        /// <returns>成功０、失敗−１</returns>
        int EnableDrive(int nDriveType, String strPath)
        {
            // Types 0 and 1 disable context items 0, 1 and 7, and other types enable them. The
            // m_bDevViewEnable check just below runs afterwards and overrides item 7, so its final
            // state depends only on that flag.
            if ((nDriveType == 0) || (nDriveType == 1))
            {
                this.treeView2.ContextMenu.MenuItems[0].Enabled = false;
                this.treeView2.ContextMenu.MenuItems[1].Enabled = false;
                this.treeView2.ContextMenu.MenuItems[7].Enabled = false;
            }
            else
            {
                this.treeView2.ContextMenu.MenuItems[0].Enabled = true;
                this.treeView2.ContextMenu.MenuItems[1].Enabled = true;
                this.treeView2.ContextMenu.MenuItems[7].Enabled = true;
            }

            //MODIFY，REMOVE コマンドはデバイスビューが有効な場合は常に有効
            if (m_bDevViewEnable == true)
                this.treeView2.ContextMenu.MenuItems[7].Enabled = true;
            else
                this.treeView2.ContextMenu.MenuItems[7].Enabled = false;

            // Type 0 enables item 2 only when the clipboard has data and strPath exists as a
            // directory. Items 4 and 5 are enabled for type 2 only and disabled for every other
            // type.
            if (nDriveType == 0)
            {
                if (isEmptyClipboard() == false &&
                   Directory.Exists(strPath) == true)
                    this.treeView2.ContextMenu.MenuItems[2].Enabled = true;
                else
                    this.treeView2.ContextMenu.MenuItems[2].Enabled = false;

                this.treeView2.ContextMenu.MenuItems[4].Enabled = false;
                this.treeView2.ContextMenu.MenuItems[5].Enabled = false;
            }
            else if (nDriveType == 2)
            {
                this.treeView2.ContextMenu.MenuItems[4].Enabled = true;
                this.treeView2.ContextMenu.MenuItems[5].Enabled = true;
            }
            else
            {
                this.treeView2.ContextMenu.MenuItems[4].Enabled = false;
                this.treeView2.ContextMenu.MenuItems[5].Enabled = false;
            }


            return 0;
        }

        /// <summary>
        /// Resets listView1's sort mark through CIcdCommon.SetSortIcon with -1, -1, and stores
        /// order 1 and column -1 as the device file sort state.
        /// </summary>
        int ClearSortIconAndSortIndex()
        {
            //ソートアイコン初期化
            CIcdCommon.SetSortIcon(this.listView1, -1, -1, SortMarkList);

            //ソートインデックスを初期化
            m_nDeviceFileSortOrder = 1;
            m_nDeviceFileSortColumnNo = -1;

            return 0;
        }

        ////////////////// 情報ラベル表示処理  

        unsafe int SetFocusType(
                    int* FocusType,
                    int DEVICE_FOLDER,
                    int DEVICE_FILE,
                    int PC_FOLDER,
                    int PC_FILE
            )
        {
            // Picks one of the four caller-supplied codes from the selected side and that side's
            // list type. If no pair matches, *FocusType is left as the caller set it, so callers
            // should initialise it.
            if ((m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE) &&
                 (m_nDeviceLisType == LIST_TYPE.FOLDER_LIST))
            {
                *FocusType = DEVICE_FOLDER;
            }
            else if ((m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE) &&
                 (m_nDeviceLisType == LIST_TYPE.FILE_LIST))
            {
                *FocusType = DEVICE_FILE;
            }
            else if ((m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE) &&
                (m_nPCListType == LIST_TYPE.FOLDER_LIST))
            {
                *FocusType = PC_FOLDER;
            }
            else if ((m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE) &&
                (m_nPCListType == LIST_TYPE.FILE_LIST))
            {
                *FocusType = PC_FILE;
            }

            return 0;
        }

        // IcdMoveCmdsクラス_MoveFileで使われた
        int MoveFileErrorLog(Exception e,
                MessageBoxButtons buttons,
                string caption,
                string strOutMessage)
        {
            string strTitle = ConvertTool.GetString("FORM_CAPTION_TITLE");
            string strMessage = ConvertTool.GetString("MOVE_MESSAGES_ERR_OTHER_EXCEPTION");

            return 0;
        }



        /// <summary>
        /// //picture
        /// </summary>
        /// <param Name="lip"></param>
        /// <param Name="lvItem"></param>
        /// <param Name="nID"></param>
        /// <param Name="pIn"></param>
        /// <param Name="pOut"></param>
        unsafe int GetPlayFileID(ListItemFile lip, ListViewItem lvItem,
                int* nID, CVariableArray* pIn, CVariableArray* pOut)
        {
            // pOut is passed to Module1.CVAL_KillVal before the device file command with code 3
            // runs on lip.m_pIaf. The ID is then read as an integer from element 0 of pOut. The
            // caller owns both variable arrays.
            Module1.CVAL_KillVal(pOut, 1);
            //デバイス読み込み
            CIcdCommon.IcdAPFileCommandGet(lip.m_pIaf, 3, pIn, pOut);
            *nID = Module1.CVAL_IntVal(Module1.CVAL_Element(pOut, 0));
            return 0;
        }

        //////////////// CtlPage11.cpp のメインビュラベルに関する処理を移植した。
        int MainViewLabel()
        {
            return 0;
        }

        // frmSplash.csで使われた
        int ShowCenterOfMain(Form loadingDlg)
        {
            int x;
            int y;

            // Centres the dialog on the main form in screen coordinates. Example: a form at Left
            // 100, 800 wide, with a 400-wide dialog gives x = (800-400)/2+100 = 300. Negative
            // results are then raised to 0.
            x = (this.Width - loadingDlg.Width) / 2 + this.Left;
            y = (this.Height - loadingDlg.Height) / 2 + this.Top;

            if (x < 0)
            {
                x = 0;
            }
            if (y < 0)
            {
                y = 0;
            }

            /*現在のメインフォームのディスプレイ座標取得（マルチモニタ対応）　*/
            Rectangle DispRect = Screen.GetWorkingArea(this);
            // The working area comes from the screen showing this form, so on multiple monitors
            // the dialog is pulled back inside that screen's right and bottom edges. These clamps
            // run after the zero clamps, so they win if the dialog is larger than the space left.
            if (DispRect.Right < (loadingDlg.Width + x))
            {
                x = DispRect.Right - loadingDlg.Width;
            }

            if (DispRect.Bottom < (loadingDlg.Height + y))
            {
                y = DispRect.Bottom - loadingDlg.Height;
            }

            // Builds the point from a Size holding x and y, then forces Normal state so the
            // location applies to a restored window.
            loadingDlg.Location = new Point(new Size(x, y));
            loadingDlg.WindowState = FormWindowState.Normal;
            return 0;
        }

        // クリアボタンのクリック処理で使われた
        int ErasePicture()
        {
            // Clears the Tag and disposes the image before detaching it, so the bitmap's resources
            // are released. The null check makes repeated calls harmless.
            if (this.pictureBox2.Image != null)
            {
                pictureBox2.Tag = null;
                this.pictureBox2.Image.Dispose();
                this.pictureBox2.Image = null;
            }
            return 0;
        }

        // ファイル情報表示の処理で使われた
        int GetTitle(ref String strTitle)
        {
            //録音機ファイルまたはパソコンファイル
            ListViewItem LvItem = null;

            // ListView_Click_State 1 reads listView1 with m_DeviceFileOrder, and 2 reads listView2
            // with m_PCFileOrder. The title is taken from the last item tracked by that order
            // object, not from SelectedItems. The list's third subitem is assumed to hold it.
            if (ListView_Click_State == 1)
            {

                if (listView1.SelectedItems.Count == 0)
                {
                    return -1;
                }

                LvItem = m_DeviceFileOrder.GetLastItem();
            }
            else if (ListView_Click_State == 2)
            {
                if (listView2.SelectedItems.Count == 0)
                {
                    return -1;
                }

                LvItem = m_PCFileOrder.GetLastItem();
            }

            //ファイル情報表示・タイトル名称取得
            strTitle = LvItem.SubItems[2].Text;

            return 0;
        }

        /// <summary>
        /// Same clamp logic as ResizeMainFormDeviceView, but with no zero check or even-split
        /// fallback and no repaint. Example: device_height 0 gives height 0, which is raised to 48,
        /// and the ratio is rebuilt from that.
        /// </summary>
        int ThumNailLabelDeviceView()
        {
            //Event_OnResize※本当はOnResizeイベントが走ればいいが、こっちに変更する。
            //パネルのリサイズ
            listView3.Height = panelDevList.Height * device_height / 10000;
            if (listView3.Height < 48)
            {
                listView3.Height = 48;
                if (panelDevList.Height != 0)
                    device_height = (listView3.Height) * 10000 / panelDevList.Height;
            }
            else if (panelDevList.Height - listView3.Height - splitter1.Height < 48)
            {
                listView3.Height = -48 - splitter1.Height + panelDevList.Height;
                if (panelDevList.Height != 0)
                    device_height = (listView3.Height) * 10000 / panelDevList.Height;
            }

            return 0;
        }


        /// <summary>
        /// PC-side counterpart of ThumNailLabelDeviceView, sizing treeView2 from pc_height with the
        /// same 48-pixel clamps.
        /// </summary>
        int ThumNailLabelPCView()
        {
            //パネルのリサイズ
            treeView2.Height = panelPCList.Height * pc_height / 10000;
            if (treeView2.Height < 48)
            {
                treeView2.Height = 48;
                if (panelPCList.Height != 0)
                    pc_height = (treeView2.Height) * 10000 / panelPCList.Height;
            }
            else if (panelPCList.Height - treeView2.Height - splitter2.Height < 48)
            {
                treeView2.Height = -48 - splitter2.Height + panelPCList.Height;
                if (panelPCList.Height != 0)
                    pc_height = (treeView2.Height) * 10000 / panelPCList.Height;
            }
            return 0;
        }



        unsafe int ThumNailLabelViewEnableChange()
        {
            //Thumbnail Label Clickイベント処理

                          //////////////////////////////////////////////////////////////////
                          //サムネール情報を表示する
                          //////////////////////////////////////////////////////////////////
            if (!bThumbnailView)
            {
                // Opening path: the wait cursor is set only here, but the Default cursor at the
                // end runs on both paths.
                this.Cursor = Cursors.WaitCursor;	// 砂時計

                //表示状態フラグを更新
                bThumbnailView = true;

                //ラベルの文字を変更
                lblThumbnail.Text = ConvertTool.GetString("MENU_PICTURE_BOOKMARK_OPN");

                // panel7 takes the height from the top down to the 92-pixel thumbnail strip above
                // panel6, less the main toolbar height when the toolbar is visible.
                if (m_toolBarMain.Visible == true)
                {
                    //サムネールパネルの大きさを保持しておく
                    panel7.Height = -92 - m_toolBarMain.Height + panel6.Top;
                }
                else
                {
                    //サムネールパネルの大きさを保持しておく
                    panel7.Height = panel6.Top - 92;
                }
                panel8.Top = panel6.Top - 92;
                panel8.Height = 92;
                // A new pnlThumbnail is built on every open, because the closing path disposes the
                // previous one. Layout is suspended while its properties are set, and it is docked
                // to the bottom of panelThumb3D, leaving room for the label plus 4 px.
                pnlThumbnail = new Panel();
                pnlThumbnail.SuspendLayout();

                pnlThumbnail.Height = -4 - lblThumbnail.Height + panelThumb3D.Height;
                pnlThumbnail.Name = "pnlThumbnail";
                pnlThumbnail.AutoScroll = true;

                pnlThumbnail.Anchor = System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Right;

                //コントロール内でのタブ順序を設定（TreeView2の次にしておく）
                pnlThumbnail.TabIndex = treeView2.TabIndex + 1;
                pnlThumbnail.TabStop = true;
                pnlThumbnail.ResumeLayout();
                panelThumb3D.Controls.Add(pnlThumbnail);
                pnlThumbnail.Dock = DockStyle.Bottom;

                int nFileCnt; //録音機ファイル数 
                //録音機ファイル数の取得。
                nFileCnt = (*m_pVoiceFileInfo).file_cnt;

                // One picture box and one label slot are allocated per recorder file, using
                // file_cnt read through the m_pVoiceFileInfo pointer. The count must be
                // non-negative or the array allocation throws.
                picArray = new PictureBoxEx[nFileCnt];

                lblArray = new System.Windows.Forms.Label[nFileCnt];

                //「画像取得」し「サムネール窓に表示」を実行する。
                short nThumbIndex = 0;
                int nThumbLast = nFileCnt - 1;
                // Runs while nThumbIndex is less than nFileCnt - 1, so the last array slot gets
                // no MakeThumbnail call.
                for (; nThumbIndex < nThumbLast; ++nThumbIndex)
                {
                    MakeThumbnail(ref picArray[nThumbIndex], ref lblArray[nThumbIndex], nThumbIndex);
                }

                // The View menu check and m_bShowThumbnail are kept in step with bThumbnailView on
                // both paths.
                m_miView_Thumbnail.Checked = true;

                //サムネールを表示（サムネール）
                m_bShowThumbnail = true;
            }
            else
            {
                //表示状態フラグを更新
                bThumbnailView = false;

                //ラベルの文字を変更
                lblThumbnail.Text = ConvertTool.GetString("MENU_PICTURE_BOOKMARK_CLS");

                // Closing path: the panel is hidden, removed from panelThumb3D and disposed.
                // pnlThumbnail must therefore have been created by a previous open, or this
                // throws.
                pnlThumbnail.Hide();

                panelThumb3D.Controls.Remove(pnlThumbnail);
                pnlThumbnail.Dispose();

                // The strip shrinks back to the 23-pixel label row directly above panel6, and
                // panel7 grows down to meet it, allowing for the toolbar when visible.
                panel8.Height = 23;
                panel8.Top = panel6.Top - panel8.Height;

                if (m_toolBarMain.Visible == true)
                {
                    //Tabbar
                    panel7.Height = panel8.Top - m_toolBarMain.Height;
                }
                else
                {
                    panel7.Height = panel8.Top;
                }

    	        //サムネールを非表示
	            m_bShowThumbnail = false;

            }
            panelThumb3D.Refresh();
            this.Cursor = Cursors.Default;       // 元に戻す
            return 0;
        }

        /////////////////////////////////////////////////////
        //  ここから、メインビュラベルに関するクリックイベントに関する処理
        /////////////////////////////////////////////////////

        /// <summary>
        /// サムネールラベルをクリックで、サムネールの表示・非表示
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        int ThumNailLabel_Click(System.Object sender,
                System.EventArgs e)
        {
            // Order matters: the toggle first updates panel7's height, which the next lines copy
            // into panel3, and only then are both list splits recomputed.
            ThumNailLabelViewEnableChange();

            //Form1に飛ばした移動処理

                //要素の大きさは、panel7に依存する。
                panel3.Height = panel7.Height;
                // The two buttons sit symmetrically around panel3's middle with a 10 px gap on
                // each side. Example: height 400 and button1 30 high give button1.Top 160 and
                // button2.Top 210.
                button1.Top = panel3.Height / 2 - button1.Height - 10;
                button2.Top = panel3.Height / 2 + 10;

            //Form1onresizeから飛ばしてきた処理
                ThumNailLabelDeviceView();

                ThumNailLabelPCView();

            return 0;
        }

        /// <summary>
        /// panel8のPaint
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        int Thumbnail_Paint(System.Object sender,
                System.Windows.Forms.PaintEventArgs e)
        {
            // Any exception from the 3D border drawing is only written to debug output, so a paint
            // failure never escapes the paint handler.
            try
            {
                CListUtil.Paint3D(e.Graphics, panelThumb3D);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return 0;
        }

        /// <summary>
        /// テーブ配列から、ファイル形式文字列配列に変換
        /// </summary>
        unsafe int GetFormat(
            CVoiscapeFormat* cVsc,
            StringCollection scFormats)
        {
            String szFormat;

            short wFmtTag;

            // fmttag is truncated to short before comparison. The ST string is the default, so
            // 4132 and any tag outside the three listed values keep it.
            wFmtTag = (short)cVsc->fmttag;

            szFormat = GetStringResource(
                "CONVERT_ITEM_VOISCAPE_LPEC_ST");

            if (wFmtTag != 4132)
            {
                if (wFmtTag == 4170)
                {
                    szFormat = GetStringResource(
                        "CONVERT_ITEM_VOISCAPE_LPEC_SP");
                }
                else if (wFmtTag == 4172)
                {
                    szFormat = GetStringResource(
                        "CONVERT_ITEM_VOISCAPE_LPEC_LP");
                }
                else if (wFmtTag == 4136)
                {
                    szFormat = GetStringResource(
                        "CONVERT_ITEM_VOISCAPE_LPEC_STLP");
                }
            }

            // Exactly one string is appended per call, so the collection's index matches the order
            // of calls. SetFormat later reads it back by that index.
            scFormats.Add(szFormat);
            return 0;
        }

        unsafe int SetFileNameAndShowMailWindow(
                ArrayList alFullPath,
                ArrayList alFileName,
                int nTempFileCnt,
                int nTempType)
        {
            String strNewLine;

            // Nothing happens when GetMapiCtrl returns null; the method still returns 0.
            CIcdMapiCtrl pIcdMapiCtrl = GetMapiCtrl();

            if (pIcdMapiCtrl != null)
            {
                strNewLine = Environment.NewLine;

                String szMessageText = strNewLine +
                    strNewLine + strNewLine +
                    GetStringResource("MAIL_SEND_MSG_ATTACH_NOTETEXT1") + strNewLine +
                    GetStringResource("MAIL_SEND_MSG_ATTACH_NOTETEXT2") + strNewLine +
                    GetStringResource("MAIL_SEND_MSG_ATTACH_NOTETEXT3") + strNewLine +
                    GetStringResource("MAIL_SEND_MSG_ATTACH_NOTETEXT4") + strNewLine +
                    GetStringResource("MAIL_SEND_MSG_ATTACH_NOTETEXT5") + strNewLine +
                    GetStringResource("MAIL_SEND_MSG_ATTACH_NOTETEXT6") + strNewLine +
                    GetStringResource("MAIL_SEND_MSG_ATTACH_NOTETEXT7");

                // The body is three blank lines followed by seven resource note lines. It is set
                // only when nTempType is not 2, and the mail window opens in either case.
                if (nTempType != 2)
                {
                    //メタデータ付きファイル&Voiscapeファイルの場合本文を入力する。
                    CIcdMapiCtrl.SetMessageText(pIcdMapiCtrl, szMessageText);
                }
                // alFullPath and alFileName are passed as parallel lists, and the file count is
                // cast to uint.
                CIcdMapiCtrl.ShowMailWindow(
                    m_pIcdMapiCtrl,
                    alFullPath, // フルパス
                    alFileName,  // ファイル名
                    (uint)nTempFileCnt);
            }
            return 0;
        }

        /// <summary>
        /// テーブルコンボ順の変更。(7 → 12からの設定）
        /// </summary>
        unsafe int SetFormat(
            StringCollection scFormats,
            int* nConvertIndex,
            int* nFileCnt)
        {
            String szFormat = scFormats[*nFileCnt];

           //コンボ順変更対応

           *nConvertIndex = 12;

               // Maps the string that GetFormat stored back to a combo index: ST to 12, STLP to
               // 13, SP to 14 and LP to 15. An unmatched string stays at 12. Both methods must use
               // the same resource keys, and *nFileCnt must be a valid index into scFormats.
               if (szFormat.CompareTo(GetStringResource(
                   "CONVERT_ITEM_VOISCAPE_LPEC_ST")) == 0)
               {
                   *nConvertIndex = 12;
               }
               else if (szFormat.CompareTo(GetStringResource(
                   "CONVERT_ITEM_VOISCAPE_LPEC_SP")) == 0)
               {
                   *nConvertIndex = 14;
               }
               else if (szFormat.CompareTo(GetStringResource(
                   "CONVERT_ITEM_VOISCAPE_LPEC_LP")) == 0)
               {
                   *nConvertIndex = 15;
               }
               else if (szFormat.CompareTo(GetStringResource(
                   "CONVERT_ITEM_VOISCAPE_LPEC_STLP")) == 0)
               {
                   *nConvertIndex = 13;
               }
           return 0;
       }

       /// <summary>
       /// 読み取り専用ファイルが存在するかを調べる。
       /// </summary>
       /// <returns></returns>
       unsafe int CheckExistenceOfReadOnlyFileOnDeleteVoiscapeFiles(
           StringCollection strVcapeFiles,
           ref StringCollection strReadOnlyFiles,
           ref string strFilterAll,
           int* nReadOnlyCnt)
       {
           int i;
           int nFileIdx;
           String[] pFiles; // 取得ファイルのデータ
           int nFileNum;
           String strFile;

           i = 0;

           // Each entry is checked itself and then every file directly inside it that matches
           // strFilterAll. An IsReadOnlyFile result other than zero counts as read-only. An empty
           // collection adds nothing.
           if (0 < strVcapeFiles.Count)
           {
               for (; i < strVcapeFiles.Count; ++i)
               {
                   if ((IsReadOnlyFile(strVcapeFiles[i])) != 0)
                   {
                       strReadOnlyFiles.Add(strVcapeFiles[i]);
                       // The count is incremented, never reset, so *nReadOnlyCnt must be
                       // initialised by the caller, and it grows across calls.
                       ++(*nReadOnlyCnt);
                   }
                    // Directory.GetFiles with a pattern searches only the top directory and throws
                    // if the path does not exist as a directory.
                    if ((pFiles = Directory.GetFiles(
                                    strVcapeFiles[i],
                                    strFilterAll
                                   )) != null)
                   {
                       nFileNum = pFiles.Length;
                       nFileIdx = 0;
                       if (0 < nFileNum)
                       {
                           for (; nFileIdx < nFileNum; ++nFileIdx)
                           {
                               strFile = pFiles[nFileIdx];

                               if ((IsReadOnlyFile(strFile)) != 0)
                               {
                                   strReadOnlyFiles.Add(strFile);
                                   ++(*nReadOnlyCnt);
                               }
                           }
                       }
                   }
               }
           }
           return 0;
       }
   }
}
