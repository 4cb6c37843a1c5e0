/*
 * Keyboard navigation for the PC file list (listView2) and the device file list (listView1) turns
 * a key press into a target index, rebuilds an ordered selection list around a Shift anchor index,
 * and then selects the result; both lists use the same algorithm, each with its own state. The
 * same partial MainForm also sets and resets list sorting, runs follow-up steps after device
 * saves, device moves and PC cut/copy operations, and holds small handlers that unpack Windows
 * message WParam/LParam values. Those handlers hand ANSI strings, raw pointers or plain integers
 * to m_pIadManager, m_pIafManager, the file views and the unmanaged m_pVoicePlayer pointer.
 * Several follow-ups restart directory watching on m_strCurrentLocatePath by calling
 * UpdateDirectory and then StartDirWatch, and they re-apply the listView2 sort icon after the list
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IafMan;
using IadMan;
using IcdInfo;
using StringTools;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace IcdAp
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region 関数
		/// <summary>
		/// The Win32 IsWindowEnabled call returns zero when the window is disabled for input;
		/// WndProcHotkey uses it to ignore global hotkeys while the form is disabled.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int IsWindowEnabled(System.IntPtr hWnd);

		/// <summary>
		/// Moves the focus and selection in the PC file list for one key press and records the
		/// result in m_PCFileOrder. It returns -1 only for an empty list and 0 otherwise, including
		/// for keys it ignores. Details view steps one row per item, while the other views measure
		/// items per row from item bounds. m_nPCFileSelectedIdx is the Shift anchor: plain moves
		/// and Ctrl+Space update it, Shift moves leave it unchanged.
		/// </summary>
		private int SelectPCFileListItemByKey(System.Windows.Forms.KeyEventArgs e)
		{
			// Returning here keeps the FocusedItem and Items[0] accesses below from running on an
			// empty list.
			if (listView2.Items.Count <= 0)
			{
				return -1;
			}

			// 移動先のインデックス
			int nIndex = -1;

			// Every Ctrl combination ends here with 0, and only Ctrl+Space does anything. It adds
			// the focused item to the order without clearing it, so the selection grows one item
			// at a time, and makes that item the anchor. With Shift also held, the order is
			// cleared first and holds just this item.
			if (e.Control == true)
			{
				// Ctrl+Space
				if (e.KeyCode == Keys.Space)
				{
					if (e.Shift == true)
					{
						// 複数選択順配列をクリアする。
						m_PCFileOrder.Clear();
					}

					// フォーカスのあるアイテムを選択する。
					nIndex = listView2.FocusedItem.Index;
					m_PCFileOrder.AddSelectOrderItem(listView2.Items[nIndex]);
					m_nPCFileSelectedIdx = nIndex;
					SelectPCFileListItem(nIndex);
				}
				return 0;
			}

			if (listView2.View == View.Details)
			{
				switch(e.KeyCode)
				{
					// Plain Space selects the focused item and returns without moving the anchor.
					// Shift+Space breaks out with nIndex on the focused item, so the shared block
					// below selects the range from the anchor to that item.
					case Keys.Space:
						// フォーカスのあるアイテム
						nIndex = listView2.FocusedItem.Index;
						if (e.Shift == false)
						{
							// Space
							// フォーカスのあるアイテムを選択する。
							m_PCFileOrder.AddSelectOrderItem(listView2.Items[nIndex]);
							SelectPCFileListItem(nIndex);
							return 0;
						}
						// Shift+Space
						break;

					// If the focus is not on TopItem, PageUp only jumps to TopItem. When the focus
					// is already there, it moves up by the visible count minus one, clamped at 0.
					// Example: 10 visible items with top and focus at 20 gives 20 - 9 = 11.
					case Keys.PageUp:
					{
						// アイテム移動数
						int nMoveItemCnt = CListUtil.GetVisibleItemCnt(listView2) - 1;
						nIndex = listView2.TopItem.Index;

						if (nIndex == listView2.FocusedItem.Index)
						{
							// 表示範囲の上へ移動する
							nIndex = nIndex - nMoveItemCnt;

							if (nIndex < 0)
							{
								nIndex = 0;
							}
						}
						break;
					}

					case Keys.PageDown:
					{
						// アイテム移動数
						int nMoveItemCnt	= CListUtil.GetVisibleItemCnt(listView2) - 1;
						// The first target is TopItem + visible - 2. Example: 10 visible with top
						// 20 gives 9 + 20 - 1 = 28. If the focus is already on 28, it advances
						// another 9 to 37, and either result is clamped to the last index.
						nIndex				= nMoveItemCnt + listView2.TopItem.Index - 1;

						if (nIndex == listView2.FocusedItem.Index)
						{
							// 表示範囲の下へ移動する
							nIndex = nMoveItemCnt + nIndex;
						}

						if (nIndex > listView2.Items.Count - 1)
						{
							nIndex = listView2.Items.Count - 1;
						}
						break;
					}

					case Keys.End:
						// リストの最後まで選択位置を移動する
						nIndex = listView2.Items.Count - 1;
						break;

					case Keys.Home:
						// リストの一番先頭に移動
						nIndex = 0;
						break;

					// Down and Up can yield Count or -1 at the ends of the list; the range check
					// below treats those as no move.
					case Keys.Down:
						// 移動位置
						nIndex = listView2.FocusedItem.Index + 1;
						break;

					case Keys.Up:
						// 移動位置
						nIndex = listView2.FocusedItem.Index - 1;
						break;

					// Any other key returns without changing the selection or the order list.
					default:
						return 0;
				}
			}
			else
			{
				// 一列の数
				int nLineCnt = 1;

				// Items per row are counted by walking from item 0 while each item's Bounds.Top
				// equals item 0's. Example: items 0 to 4 share a Top and item 5 does not, giving
				// nLineCnt 5. A one-item list keeps nLineCnt at 1.
				Rectangle rcSelItem = new Rectangle();
				Rectangle rcCompareItem = new Rectangle();
				rcSelItem = listView2.Items[0].Bounds;

				// 一列の数を求める
				for(int i = 1; i < listView2.Items.Count; i++)
				{
					rcCompareItem = listView2.Items[i].Bounds;

					if (rcSelItem.Top != rcCompareItem.Top)
					{
						break;
					}

					nLineCnt++;
				}

				// nVisibleItemCnt is the client height divided by (item height + 23), plus one.
				// Example: height 300 and item height 77 give 300 / 100 + 1 = 4. It caps how many
				// rows PageUp and PageDown move.
				Rectangle rcList = new Rectangle();
				rcList		= listView2.ClientRectangle;	// リストの表示領域を取得
				rcSelItem	= listView2.Items[0].Bounds;	// アイテムのサイズ

				// リストに表示されているアイテム数
				int nVisibleItemCnt = (rcList.Height / (rcSelItem.Height + 23)) + 1;
				switch(e.KeyCode)
				{
					case Keys.Space:
						// フォーカスのあるアイテム
						nIndex = listView2.FocusedItem.Index;
						if (e.Shift == false)
						{
							// Space
							// フォーカスのあるアイテムを選択する。
							m_PCFileOrder.AddSelectOrderItem(listView2.Items[nIndex]);
							SelectPCFileListItem(nIndex);
							return 0;
						}
						// Shift+Space
						break;

					// PageUp does nothing when the focus is in the first row or only one row fits.
					// Otherwise it steps back whole rows, at most nVisibleItemCnt - 1 of them, and
					// stops at the first result inside the first row. Example with 5 per row and 4
					// visible: focus 27 steps to 22, 17 and ends on 12; focus 12 steps to 7, then
					// to 2, which is in the first row, so it ends on 2.
					case Keys.PageUp:
					{
						// 先頭行にいる場合はＰａｇｅＵＰしない
						if (listView2.FocusedItem.Index < nLineCnt || nVisibleItemCnt <= 1)
						{
							return 0;
						}

						// 移動量
						int nMoveCnt = nLineCnt;
						for(int i = 1; i < nVisibleItemCnt; i++)
						{
							// 前ページに移動
							nIndex = listView2.FocusedItem.Index - nMoveCnt;

							if (nIndex < nLineCnt)
							{
								break;
							}

							nMoveCnt = nMoveCnt + nLineCnt;
						}
						break;
					}

					// Within the last nLineCnt indexes, only index Count - nLineCnt jumps to the
					// last item; the others return with no move. Otherwise PageDown steps forward
					// whole rows, at most nVisibleItemCnt - 1, and stops at the first result at or
					// past Count - nLineCnt, so the result stays below Count. Example with Count
					// 23, 5 per row and 4 visible: focus 3 steps to 8, 13, then 18.
					case Keys.PageDown:
					{
						if (listView2.FocusedItem.Index >= listView2.Items.Count - nLineCnt)
						{
							// 最終行にいる場合はＰａｇｅＤＯＷＮしない
							if (listView2.FocusedItem.Index != listView2.Items.Count - nLineCnt)
							{
								return 0;
							}
							// 左端にいる場合は最終アイテムを選択する
							nIndex = listView2.Items.Count - 1;
							break;
						}

						if (nVisibleItemCnt <= 1)
						{
							return 0;
						}

						// 移動量
						int nMoveCnt = nLineCnt;
						for(int i = 1; i < nVisibleItemCnt; i++)
						{
							// 次ページに移動
							nIndex = listView2.FocusedItem.Index + nMoveCnt;

							if (nIndex >= listView2.Items.Count - nLineCnt)
							{
								break;
							}

							nMoveCnt = nMoveCnt + nLineCnt;
						}
						break;
					}

					case Keys.End:
						// リストの最後まで選択位置を移動する
						nIndex = listView2.Items.Count - 1;
						break;

					case Keys.Home:
						// リストの一番先頭に移動
						nIndex = 0;
						break;

					// (index + 1) % nLineCnt == 1 marks the first column. Example: index 5 with 5
					// per row gives 6 % 5 = 1, so Left does nothing. With nLineCnt 1 the remainder
					// is always 0, so Left always steps back one item.
					case Keys.Left:
						if ((listView2.FocusedItem.Index + 1) % nLineCnt == 1)
						{
							// 移動しない
							return 0;
						}
						// 移動位置
						nIndex = listView2.FocusedItem.Index - 1;
						break;

					case Keys.Right:
						// A remainder of 0 marks the last column, as for index 4 with 5 per row.
						// With nLineCnt 1 every index matches, so Right never moves.
						if ((listView2.FocusedItem.Index + 1) % nLineCnt == 0)
						{
							// 移動しない
							return 0;
						}

						nIndex = listView2.FocusedItem.Index + 1;

						// Moving right past the end of a short last row goes to the next column of
						// the row above. Example: Count 23, 5 per row, focus 22 gives 23, which is
						// replaced by 22 + 1 - 5 = 18.
						if (nIndex >= listView2.Items.Count)
						{
							nIndex = listView2.FocusedItem.Index + (1 - nLineCnt);
						}
						break;

					// Up and Down move a full row; results outside 0 to Count - 1 are rejected by
					// the range check below.
					case Keys.Down:
						// 移動位置
						nIndex = listView2.FocusedItem.Index + nLineCnt;
						break;

					case Keys.Up:
						// 移動位置
						nIndex = listView2.FocusedItem.Index - nLineCnt;
						break;

					default:
						return 0;
				}
			}

			// さらに移動できるか？
			if (nIndex > -1 && nIndex < listView2.Items.Count)
			{
				// 複数選択順配列をクリアする。
				m_PCFileOrder.Clear();
				// This block runs only for an in-range target, and the order list has just been
				// cleared. With Shift, the list is refilled from the anchor toward nIndex
				// inclusive, in walking order. Example: anchor 3 and target 6 add 3, 4, 5, 6;
				// anchor 6 and target 3 add 6, 5, 4, 3. The anchor stays where it is, so repeated
				// Shift moves keep extending from the same item.
				if (e.Shift == true)
				{
					// 元からの選択位置が移動先の選択位置より下にある場合
					if (m_nPCFileSelectedIdx > nIndex)
					{
						for(int i = m_nPCFileSelectedIdx; i >= nIndex; i--)
						{
							m_PCFileOrder.AddSelectOrderItem(listView2.Items[i]);
						}
					}
					else
					{
						// 元からの選択位置が移動先の選択位置より上にある場合
						for(int i = m_nPCFileSelectedIdx; i <= nIndex; i++)
						{
							m_PCFileOrder.AddSelectOrderItem(listView2.Items[i]);
						}
					}
				}
				else
				{
					// 移動先アイテムのインデックスを複数選択順配列に追加しておく。
					m_PCFileOrder.AddSelectOrderItem(listView2.Items[nIndex]);
					// Without Shift, the target becomes the only item in the order list and the
					// new anchor.
					m_nPCFileSelectedIdx = nIndex;
				}

				// 移動先を選択する。
				SelectPCFileListItem(nIndex);
			}

			return 0;
		}


		/// <summary>
		/// PCファイルのリストのソート条件を戻す
		/// </summary>
		/// <returns></returns>
		private int ResetPCListSortCondition()
		{
			// PCリストのソート条件設定
			m_PCFileView.SortPCFileList(m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);

			// カスタムソートを停止する
			listView2.ListViewItemSorter = null;

			return 0;
		}

		/// <summary>
		/// Sets the header sort icon, then assigns a ListViewItemComparer built from the stored
		/// device column and order; assigning ListViewItemSorter makes the ListView sort itself
		/// with that comparer. ResetDeviceListSortCondition sorts through m_DEVFileView instead and
		/// sets the sorter back to null.
		/// </summary>
		private int SortDeviceList()
		{
			// ソートアイコンを設定する。
			CIcdCommon.SetSortIcon(listView1, m_nDeviceFileSortColumnNo, m_nDeviceFileSortOrder, SortMarkList);

			// コンパレータクラスのインスタンスを生成する。
			listView1.ListViewItemSorter = new ListViewItemComparer((int) m_nDeviceFileSortColumnNo, (int) m_nDeviceFileSortOrder);
			
			return 0;
		}


		/// <summary>
		/// デバイスファイルのリストのソート条件を戻す
		/// </summary>
		/// <returns></returns>
		private int ResetDeviceListSortCondition()
		{
			// デバイスリストのソート条件設定
			m_DEVFileView.SortDeviceFileList((int)m_nDeviceFileSortColumnNo, (int)m_nDeviceFileSortOrder, SortMarkList);

			// カスタムソートを停止する
			listView1.ListViewItemSorter = null;


			return 0;
		}

		/// <summary>
		/// シンプルプレーヤーが閉じたときは子フォームへの参照をメインフォームに持ち帰る
		/// </summary>
		/// <param name="simplePlayerForm"></param>
		/// <returns></returns>
		private int SetPictureWindowForSimplePlayerClosed(SimplePlayerForm simplePlayerForm)
		{
            // ある状態で、シンプルプレーヤーを閉じる時にObjectDisposedExceptionが出る対処。
            F6 = simplePlayerForm.GetPictureWindow();
            // F6 is replaced by the picture window taken back from the closing player. When that
            // window exists, it is closed and F6 is set to null. SeparatePictureWindow then runs,
            // and the close handler, context menu and aspect-ratio check mark are applied to
            // whatever F6 holds after that call.
            if (F6 != null)
            {
                F6.Close();
                F6 = null;

                // ピクチャーウインドウを初期化完了するだけ
                SeparatePictureWindow();

                // ピクチャー画面イベントの再登録
                F6.SetClosedEvent(new EventHandler(m_PictureFormClose));

                // コンテキストメニューの再登録
                F6.ContextMenu = contextMenu13;

                // 縦横比を変更するメニューに結果を反映させる
                menuItem68.Checked = F6.GetKeepAspectRatio();
            }

			return(0);
		}

        /// <summary>
        /// デバイスリスト、PCリストのチェックボックス選択状態を全て外す
        /// </summary>
        /// <returns></returns>
        private int ClearListViewItemCheck()
        {
            // Only the SelectedItems of listView1 and listView2 are visited, so checked items that
            // are not selected keep their check marks.
            for (int i = 0; i < listView1.SelectedItems.Count; i++)
            {
                listView1.SelectedItems[i].Checked = false;
            }

            for (int i = 0; i < listView2.SelectedItems.Count; i++)
            {
                listView2.SelectedItems[i].Checked = false;
            }

            return 0;
        }

		/// <summary>
		/// Applies the same navigation as SelectPCFileListItemByKey to listView1, using
		/// m_DeviceFileOrder as the order list and m_nDevFileSelectedIdx as the Shift anchor. The
		/// paging, row-counting and range rules, and the worked examples there, hold here
		/// unchanged.
		/// </summary>
		private int SelectDeviceFileListItemByKey(System.Windows.Forms.KeyEventArgs e)
		{
			if (listView1.Items.Count <= 0)
			{
				return -1;
			}

			// 移動先のインデックス
			int nIndex = -1;

			// Ctrl+Space adds the focused item to the device order, clearing the order first only
			// when Shift is held; every other Ctrl key is swallowed with 0.
			if (e.Control == true)
			{
				// Ctrl+Space
				if (e.KeyCode == Keys.Space)
				{
					if (e.Shift == true)
					{
						// 複数選択順配列をクリアする。
						m_DeviceFileOrder.Clear();
					}

					// フォーカスのあるアイテムを選択する。
					nIndex = listView1.FocusedItem.Index;
					m_DeviceFileOrder.AddSelectOrderItem(listView1.Items[nIndex]);
					m_nDevFileSelectedIdx = nIndex;
					SelectDeviceFileListItem(nIndex);
				}
				return 0;
			}

			if (listView1.View == View.Details)
			{
				switch(e.KeyCode)
				{
					case Keys.Space:
						// フォーカスのあるアイテム
						nIndex = listView1.FocusedItem.Index;
						if (e.Shift == false)
						{
							// Space
							// フォーカスのあるアイテムを選択する。
							m_DeviceFileOrder.AddSelectOrderItem(listView1.Items[nIndex]);
							SelectDeviceFileListItem(nIndex);
							return 0;
						}
						// Shift+Space
						break;

					case Keys.PageUp:
					{
						// アイテム移動数
						int nMoveItemCnt = CListUtil.GetVisibleItemCnt(listView1) - 1;
						nIndex = listView1.TopItem.Index;
					
						if (nIndex == listView1.FocusedItem.Index)
						{
							// 表示範囲の上へ移動する
							nIndex = nIndex - nMoveItemCnt;
						
							if (nIndex < 0)
							{
								nIndex = 0;
							}
						}
						break;
					}

					case Keys.PageDown:
					{
						// アイテム移動数
						int nMoveItemCnt	= CListUtil.GetVisibleItemCnt(listView1) - 1;
						nIndex				= nMoveItemCnt + listView1.TopItem.Index - 1;

						if (nIndex == listView1.FocusedItem.Index)
						{
							// 表示範囲の下へ移動する
							nIndex = nMoveItemCnt + nIndex;
						}

						if (nIndex > listView1.Items.Count - 1)
						{
							nIndex = listView1.Items.Count - 1;
						}
						break;
					}

					case Keys.End:
						// リストの最後まで選択位置を移動する
						nIndex = listView1.Items.Count - 1;
						break;

					case Keys.Home:
						// リストの一番先頭に移動
						nIndex = 0;
						break;

					case Keys.Down:
						// 移動位置
						nIndex = listView1.FocusedItem.Index + 1;
						break;

					case Keys.Up:
						// 移動位置
						nIndex = listView1.FocusedItem.Index - 1;
						break;

					default:
						return 0;
				}
			}
			else
			{
				// 一列の数
				int nLineCnt = 1;

				// The row width is measured against item 0's Top, exactly as in the PC list.
				Rectangle rcSelItem = new Rectangle();
				Rectangle rcCompareItem = new Rectangle();
				rcSelItem = listView1.Items[0].Bounds;

				// 一列の数を求める
				for(int i = 1; i < listView1.Items.Count; i++)
				{
					rcCompareItem = listView1.Items[i].Bounds;

					if (rcSelItem.Top != rcCompareItem.Top)
					{
						break;
					}

					nLineCnt++;
				}

				Rectangle rcList = new Rectangle();
				rcList		= listView1.ClientRectangle;	// リストの表示領域を取得
				rcSelItem	= listView1.Items[0].Bounds;	// アイテムのサイズ

				// リストに表示されているアイテム数
				int nVisibleItemCnt = (rcList.Height / (rcSelItem.Height + 23)) + 1;
				switch(e.KeyCode)
				{
					case Keys.Space:
						// フォーカスのあるアイテム
						nIndex = listView1.FocusedItem.Index;
						if (e.Shift == false)
						{
							// Space
							// フォーカスのあるアイテムを選択する。
							m_DeviceFileOrder.AddSelectOrderItem(listView1.Items[nIndex]);
							SelectDeviceFileListItem(nIndex);
							return 0;
						}
						// Shift+Space
						break;

					case Keys.PageUp:
					{
						// 先頭行にいる場合はＰａｇｅＵＰしない
						if (listView1.FocusedItem.Index < nLineCnt || nVisibleItemCnt <= 1)
						{
							return 0;
						}

						// 移動量
						int nMoveCnt = nLineCnt;
						for(int i = 1; i < nVisibleItemCnt; i++)
						{
							// 前ページに移動
							nIndex = listView1.FocusedItem.Index - nMoveCnt;

							if (nIndex < nLineCnt)
							{
								break;
							}

							nMoveCnt = nMoveCnt + nLineCnt;
						}
						break;
					}

					case Keys.PageDown:
					{
						if (listView1.FocusedItem.Index >= listView1.Items.Count - nLineCnt)
						{
							// 最終行にいる場合はＰａｇｅＤＯＷＮしない
							if (listView1.FocusedItem.Index != listView1.Items.Count - nLineCnt)
							{
								return 0;
							}
							// 左端にいる場合は最終アイテムを選択する
							nIndex = listView1.Items.Count - 1;
							break;
						}

						if (nVisibleItemCnt <= 1)
						{
							return 0;
						}

						// 移動量
						int nMoveCnt = nLineCnt;
						for(int i = 1; i < nVisibleItemCnt; i++)
						{
							// 次ページに移動
							nIndex = listView1.FocusedItem.Index + nMoveCnt;

							if (nIndex >= listView1.Items.Count - nLineCnt)
							{
								break;
							}

							nMoveCnt = nMoveCnt + nLineCnt;
						}
						break;
					}

					case Keys.End:
						// リストの最後まで選択位置を移動する
						nIndex = listView1.Items.Count - 1;
						break;

					case Keys.Home:
						// リストの一番先頭に移動
						nIndex = 0;
						break;

					case Keys.Left:
						if ((listView1.FocusedItem.Index + 1) % nLineCnt == 1)
						{
							// 移動しない
							return 0;
						}
						// 移動位置
						nIndex = listView1.FocusedItem.Index - 1;
						break;

					case Keys.Right:
						if ((listView1.FocusedItem.Index + 1) % nLineCnt == 0)
						{
							// 移動しない
							return 0;
						}

						nIndex = listView1.FocusedItem.Index + 1;

						if (nIndex >= listView1.Items.Count)
						{
							nIndex = listView1.FocusedItem.Index + (1 - nLineCnt);
						}
						break;

					case Keys.Down:
						// 移動位置
						nIndex = listView1.FocusedItem.Index + nLineCnt;
						break;

					case Keys.Up:
						// 移動位置
						nIndex = listView1.FocusedItem.Index - nLineCnt;
						break;

					default:
						return 0;
				}
			}

			// さらに移動できるか？
			if (nIndex > -1 && nIndex < listView1.Items.Count)
			{
				// 複数選択順配列をクリアする。
				m_DeviceFileOrder.Clear();
				// The Shift range runs from m_nDevFileSelectedIdx to nIndex inclusive, and the
				// anchor does not change on Shift moves.
				if (e.Shift == true)
				{
					// 元からの選択位置が移動先の選択位置より下にある場合
					if (m_nDevFileSelectedIdx > nIndex)
					{
						for(int i = m_nDevFileSelectedIdx; i >= nIndex; i--)
						{
							m_DeviceFileOrder.AddSelectOrderItem(listView1.Items[i]);
						}
					}
					else
					{
						// 元からの選択位置が移動先の選択位置より上にある場合
						for(int i = m_nDevFileSelectedIdx; i <= nIndex; i++)
						{
							m_DeviceFileOrder.AddSelectOrderItem(listView1.Items[i]);
						}
					}
				}
				else
				{
					// 移動先アイテムのインデックスを複数選択順配列に追加しておく。
					m_DeviceFileOrder.AddSelectOrderItem(listView1.Items[nIndex]);
					m_nDevFileSelectedIdx = nIndex;
				}
				
				// 移動先を選択する。
				SelectDeviceFileListItem(nIndex);
			}

			return 0;
		}
		
		/// <summary>
		/// デバイスに保存されるフォルダーの出力保存先のパスを消去する
		/// </summary>
		/// <param name="beforeCnt">保存前フォルダの件数</param>
		/// <param name="afterCnt">保存後フォルダの件数</param>
		/// <param name="strAfterFolders">保存後フォルダの名前一覧</param>
		/// <param name="strBeforeFolders">保存前フォルダの名前一覧</param>
		/// <returns></returns>
		private int ClearPathForSaveDeviceFolders(int beforeCnt, int afterCnt, string[] strAfterFolders, string[] strBeforeFolders)
		{
			// Deletes each after-folder whose path has no exact, case-sensitive match among the
			// first beforeCnt before-folders. Example: before {A, B} and after {A, B, C} deletes
			// only C. afterCnt and beforeCnt must not exceed their array lengths. Directory.Delete
			// without the recursive flag throws IOException if the folder is not empty.
			for(int i = 0; i < afterCnt; i++)
			{
				string strPathAfter	= strAfterFolders[i];
				string strPathBefore	= string.Empty;
				int nCheckCnt = 0;

				// 保存前フォルダのパスと比較
				for(int j = 0; j < beforeCnt; j++)
				{
					strPathBefore = strBeforeFolders[j];
					if (strPathAfter.Equals(strPathBefore) == true)
					{
						nCheckCnt++;
					}
				}

				// nCheckCntが0の場合は保存前フォルダと名称が被っていないので削除する
				if (nCheckCnt == 0)
				{
					Directory.Delete(strPathAfter);
				}
			}
			
			return 0;
		}

        unsafe private int ReplayPlayer()
        {
            // m_pVoicePlayer is an unmanaged pointer, so Replay is called only when it is
            // non-null; the method returns 0 either way.
            if (m_pVoicePlayer != null)
            {
                m_pVoicePlayer->Replay();
            }
            return 0;
        }

		/// <summary>
		/// デバイスファイル保存後のファイルの保存先が存在するかチェックする
		/// </summary>
		/// <param name="lipDeviceDetach"></param>
		/// <returns>-1 NG 0 OK</returns>
		private int CheckPathAfterSaveDeviceFiles(ListItemDevice lipDeviceDetach)
		{
			// If the device path no longer exists, selecting the current device number in
			// comboBox1 fires its SelectedIndexChanged handler. The -1 result then stops
			// ExecTaskAfterSaveDeviceFiles.
			if ( !Directory.Exists(lipDeviceDetach.m_strDeviceFileFullPath) )
			{
				// Device Detach
				int nDeviceNo = m_pIadManager.GetCurrentSelectDeviceNo();
			
				// デバイス管理クラスに登録されていないパス
				comboBox1.SelectedIndex = nDeviceNo;	// ※ここでOnSelectedIndexChanged
				return -1;
			}
		
			
			// When CUnitFolder.isDrive reports the current PC path as a drive, the directory
			// watcher is updated and restarted on that path.
			if (CUnitFolder.isDrive(m_strCurrentLocatePath) != 0)
			{
				// ディレクトリ監視の開始&クリア
				m_pIafManager.UpdateDirectory();
				DateTime Time = System.DateTime.Now;
				Debug.WriteLine(Time.ToString() + " ディレクトリ監視再開" + m_strCurrentLocatePath);
				m_pIafManager.StartDirWatch(m_strCurrentLocatePath);
			}
			return 0;
		}

		/// <summary>
		/// デバイスファイル保存後のタスク
		/// </summary>
		private unsafe int ExecTaskAfterSaveDeviceFiles(int lRet,
				int nSaveCompleteCnt, int bOverwrite,
				ListItemDevice lipDeviceDetach, sbyte** tcOutFileNamesComplete)
		{
            // After a failed save (lRet nonzero), playback is replayed before the path check, so
            // it happens even if that check aborts. The return value is -1 from the path check or
            // the result of the NG or OK follow-up. The tree reselect, file re-search and undo
            // clearing run only after the path check passes.
            if (lRet != 0)
            {
                ReplayPlayer();
            }
			int nRet = CheckPathAfterSaveDeviceFiles(lipDeviceDetach);
			if ( nRet != 0 )
			{
				return nRet;
			}
			
			// リストビューのソートマークを入れる
			CIcdCommon.SetSortIcon(listView2, m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);

			if (lRet != 0)
			{
				nRet = ExecNGTaskAfterSaveDeviceFiles(lRet);
			}
			else
			{
				nRet = ExecOKTaskAfterSaveDeviceFiles(nSaveCompleteCnt, tcOutFileNamesComplete);
			}

			// 再生中のファイルが無く、上書きした場合はツリーを再選択する
			if ( m_strHilightedPath.Equals(string.Empty)
                && bOverwrite != 0)
			{
				// The tree is reselected only when m_strHilightedPath is empty and bOverwrite is
				// nonzero. The re-search below needs only the empty path, so after an overwrite
				// both run, tree first.
				ReSelectTreeNode();
			}
		
			// 再生中のファイルが無い場合はファイルを再検索する
			if ( m_strHilightedPath.Equals(string.Empty) )
			{
				SelectFiles(false, true);
			}

			// アンドゥ情報のクリア
			ClearUndoInfo();

			return nRet;
		}

		/// <summary>
		/// 保存先フォルダのエラーチェック
		/// </summary>
		/// <param name="strSaveOutFolderFullPath"></param>
		/// <param name="tcOutFolderName"></param>
		/// <returns></returns>
		private unsafe int CheckErrorForExecSaveAll(string strSaveOutFolderFullPath, sbyte* tcOutFolderName)
		{
			// Runs two checks in order. First, a nonzero result from the same-name folder check is
			// passed straight back. Second, the text StrCutOfLeftAtLast returns for the directory
			// separator is tested for any of the nine characters in strInvalidChars; a match shows
			// an error box and returns -1. Passing both checks returns 0.
			int nRet;
			string strMessage;

			// Unusable characters for a filename
			string strInvalidChars = "\\/:*?\"<>|";

			// 保存先に既に同名フォルダが無いかをチェック
			nRet = CheckSameFolderNameForExecSaveAll(strSaveOutFolderFullPath);
			if (nRet != 0)
			{
				return nRet;
			}

			if (StringTools.CStringTools.StrCutOfLeftAtLast(strSaveOutFolderFullPath, Path.DirectorySeparatorChar.ToString()).IndexOfAny(strInvalidChars.ToCharArray()) > -1)
			{
				strMessage = ConvertTool.GetString("FORM_CFN_MSG_WRONG_FILE_NAME1")
					+ System.Environment.NewLine
					+ ConvertTool.GetString("FORM_CFN_MSG_WRONG_FILE_NAME2");
				CTasktrayMessageBox.Show(this, strMessage,
					ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// デバイスファイルビューを初期化
		/// </summary>
		private int ClearDeviceFileView()
		{
			// Empties listView1, clears the large image list only when it holds images, and clears
			// m_DEVFileView's large and small index arrays along with the items.
			listView1.Items.Clear();
    
			// 表示をクリア
			if ( listView1.LargeImageList.Images.Count > 0 )
			{
				listView1.LargeImageList.Images.Clear();
			}

			m_DEVFileView.m_arrLargeListIndex.Clear();
			m_DEVFileView.m_arrSmallListIndex.Clear();
    
			return 0;
		}

		/// <summary>
		/// デバイスサイドに対して移動処理の前に移動後に選ばれるインデックスを
		/// 確保して置く
		/// </summary>
		/// <param name="nSelectNo"></param>
		/// <param name="nFolderSelectNo"></param>
		/// <param name="strMoveItems"></param>
		/// <returns></returns>
		private unsafe int PreserveSelectItemForMoveDeviceFile(short* nSelectNo, int[] nFolderSelectNo, System.Collections.Specialized.StringCollection strMoveItems)
		{
			// ファイル移動
			int nIndex;
			// nSelectNo must hold at least listView1.SelectedItems.Count entries, and
			// nFolderSelectNo at least listView3.SelectedItems.Count. Indexes are written in
			// SelectedItems order, and the file indexes are narrowed to short.
			for (nIndex = 0; nIndex < listView1.SelectedItems.Count; nIndex++)
			{
				System.Windows.Forms.ListViewItem item = listView1.SelectedItems[nIndex];
				
				// 移動先で選択されるファイルの番号を求めて、配列に格納する。
				nSelectNo[nIndex] = (short)item.Index;
			}

			// フォルダ移動
			for (nIndex = 0; nIndex < listView3.SelectedItems.Count; nIndex++)
			{
				System.Windows.Forms.ListViewItem item = listView3.SelectedItems[nIndex];
				
				// 移動先で選択されるフォルダの番号を求めて、配列に格納する。
				nFolderSelectNo[nIndex] = item.Index;
			}
			
			// 移動前の配列を確保しておく
			for (int i = 0; i < listView1.SelectedItems.Count; i++)
			{
				ListItemDevice	lipDeviceDetach;
                // Each selected item's Tag must be a ListItemDevice, or the cast throws
                // InvalidCastException; its full path is appended to strMoveItems in selection
                // order.
                lipDeviceDetach = (ListItemDevice)listView1.SelectedItems[i].Tag;

				strMoveItems.Add(lipDeviceDetach.m_strDeviceFileFullPath);
			}

			return 0;
		}

		private unsafe int ShowMoveFolderForm(ref System.Windows.Forms.DialogResult result, int folderNumber, int* comboSelect, int[] nFolderSelectNo)
		{
			// Every selected folder index in nFolderSelectNo is excluded from the target list. The
			// dialog is shown, and result assigned, only when folderNumber is negative.
			// *comboSelect is written from GetSelectFolder in both cases, so comboSelect must
			// point to writable memory.
			short nFolderCnt = (short)listView3.SelectedItems.Count;

            MoveFolderForm moveFolderForm = new MoveFolderForm();
			

			// 移動先フォームのコンボボックスに、移動元デバイスファイルと、
			// 移動元フォルダを除外するように設定する。
			for (int i = 0; i < nFolderCnt; i++)
			{
				moveFolderForm.SetExcludeFolderNo( nFolderSelectNo[i] );
			}

			// 表示を移動先フォルダ指定にする
			if (folderNumber < 0)
			{
				moveFolderForm.SetIcdApDeviceInfo(m_pIadManager);
				moveFolderForm.InitializeControl();
				result = moveFolderForm.ShowDialog(this);
			}
			
			*comboSelect = moveFolderForm.GetSelectFolder();

			return 0;
		}

		unsafe private int InitializePlayer()
        {
            // Stops the player before reinitializing it; a null player pointer skips both calls.
            if (m_pVoicePlayer != null)
            {
                m_pVoicePlayer->Stop();
                m_pVoicePlayer->Initialize();
            }
            return 0;
        }

		/// <summary>
		/// 移動処理を行い応答を処理する
		/// </summary>
		/// <param name="nSelectNo"></param>
		/// <param name="nMoveFolderNo"></param>
		/// <param name="nFolderSelectNo"></param>
		/// <returns></returns>
		private unsafe int ExecMoveForMoveDevice(short* nSelectNo, int nMoveFolderNo, int[] nFolderSelectNo)
		{
			// 先に移動を行う

			short nSelItemCnt = (short)listView1.SelectedItems.Count;

			// MoveMessages receives the source folder, the count, the nSelectNo indexes (at least
			// nSelItemCnt of them) and the target folder. Result 0 runs the OK follow-up, 2 does
			// nothing, -1 shows the no-disk-space warning, and any other value runs the NG
			// follow-up. A nonzero follow-up result is returned; otherwise the method returns 0.
			int nReturn = m_pIadManager.MoveMessages(
				m_nSelectFolderNo, nSelItemCnt, nSelectNo, (short)nMoveFolderNo);

			if (nReturn == 0)
			{
				// OK
				int ret = ExecOKTaskAfterMoveDevice(nFolderSelectNo);

				if (ret != 0)
				{
					return ret;
				}
			} 
			else if (nReturn == 2)
			{
				// 何もしない
			} 
			else if(nReturn == -1)
			{
				// -1 -> 移動先のドライブの空きがない
				CTasktrayMessageBox.Show(this,
					ConvertTool.GetString("FORM_MAIN_MSG_NOT_DISK"),
					ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

			} 
			else 
			{
				// NG
				int ret = ExecNGTaskAfterMoveDevice();

				if (ret != 0)
				{
					return ret;
				}
			}

			return 0;
		}

		/// <summary>
		/// 移動処理のNGタスク
		/// </summary>
		/// <returns></returns>
		private int ExecNGTaskAfterMoveDevice()
		{
			int nMoveIndex;
			int nSelIndex;

			// 接続中のデバイスのパスを取得
			GetDevicePathNowConnecting(false);

			// フォルダを再選択
			System.Collections.Specialized.StringCollection strSelItems = new System.Collections.Specialized.StringCollection();
			
			// Selected folder names are captured by Text. Every listView3 item whose Text matches
			// one of them is then selected and focused, so all items sharing a name end up
			// selected and the last match keeps the focus.
			short nfolderSelCnt = (short)listView3.SelectedItems.Count;
			for(nSelIndex = 0; nSelIndex < nfolderSelCnt; nSelIndex++)
            {
                strSelItems.Add(listView3.SelectedItems[nSelIndex].Text);
			}

			short nFolderCnt = (short)listView3.Items.Count;

			for(nMoveIndex = 0; nMoveIndex < nFolderCnt; nMoveIndex++)
            {
                string strMove = listView3.Items[nMoveIndex].Text;

                for(nSelIndex = 0; nSelIndex < strSelItems.Count; nSelIndex++)
                {
                    if (strMove.Equals(strSelItems[nSelIndex]) == true)
					{
						listView3.Items[nMoveIndex].Selected = true;
						listView3.Items[nMoveIndex].Focused = true;
					}
				}
			}
			
			RefreshDeviceView();

			return 0;
		}

		private int CheckDevicePath()
		{
			// As after a save, a missing device path resets comboBox1 to the current device, which
			// fires its handler, and returns -1.
			if (!Directory.Exists(CheckDeviceSelectPath()))
			{
				int nDeviceNo = m_pIadManager.GetCurrentSelectDeviceNo();
				
				// デバイス管理クラスに登録されていないパス
				comboBox1.SelectedIndex = nDeviceNo;	// ※ここでOnSelectedIndexChanged
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// 切り取り・コピーのエラーチェック
		/// </summary>
		/// <param name="nMode"></param>
		/// <returns></returns>
		private int CheckErrBeforeSetPCListClippingData(int nMode)
		{
			int item_count = listView2.SelectedItems.Count;
		
			// Returns -1 with no message when either the PC cut or the copy toolbar button is
			// disabled. With both enabled and nothing selected, mode 1 shows the cut message, mode
			// 2 the copy message and any other mode none, and -1 is returned. Any selection gives
			// 0.
			if (m_tbtnPCCut.Enabled && m_tbtnPCCopy.Enabled)
            {
                if (item_count < 1)
                {
                    if (nMode == 1)
                    {
                        // 切り取りのメッセージ
                        CTasktrayMessageBox.Show(this,
                            GetStringResource("FORM_MAIN_MSG_MENU_PC_CUT_NO_SEL"),
                            GetStringResource("FORM_CAPTION_TITLE"), MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    else if (nMode == 2)
                    {
                        // コピーのメッセージ
                        CTasktrayMessageBox.Show(this,
                            GetStringResource("FORM_MAIN_MSG_MENU_PC_COPY_NO_SEL"),
                            GetStringResource("FORM_CAPTION_TITLE"), MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    return -1;
                }
                return 0;
			} else {
			return -1;
			}
		}

		private int ExecTaskAfterExecuteClippingData(MainForm._SFOP lpsfop)
		{
			this.Cursor = Cursors.WaitCursor;

			// PCフォルダービューの更新
            m_PCFolderView.RefreshPCFolderView();
			// The wait cursor is set again after RefreshPCFolderView, so it is in place for the
			// file re-search that follows.
			this.Cursor = Cursors.WaitCursor;

			// Files are re-searched only when the selection is not kept, the list shows files, and
			// no folder was selected on the file-list side.
			if (lpsfop.bNotClearSelect == 0
				&& m_nPCListType == LIST_TYPE.FILE_LIST
				&& lpsfop.bFileListRightSelectFolder == 0
				)
			{
				// TRUE:見ているフォルダ内の全ファイル再検索
				SelectFiles(false, true);
			}

			// Watcher handling requires bFindVoiscapeFile set, bNotDirWatchStop clear and bIsDrive
			// set. When the selection differs or a folder was selected on the file-list side, the
			// watcher is started on the current path and stopped at once, before it is updated and
			// started again below.
			if ((lpsfop.bFindVoiscapeFile != 0)
				&& (lpsfop.bNotDirWatchStop == 0)
				&& (lpsfop.bIsDrive != 0))
			{
				if (lpsfop.bDifferntSelection != 0 || lpsfop.bFileListRightSelectFolder != 0)
				{
					// 監視先を戻す
					DateTime Time = System.DateTime.Now;
					Debug.WriteLine(Time.ToString() + " ディレクトリ監視再開(監視先変更のため)");
					m_pIafManager.StartDirWatch(m_strCurrentLocatePath);
					// 監視終了
					m_pIafManager.StopDirWatch();
					Time = System.DateTime.Now;
					Debug.WriteLine( Time.ToString() + " ディレクトリ監視停止");
				}

				// リストビューのソートマークを入れる
				CIcdCommon.SetSortIcon(listView2, m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);

				// ディレクトリ監視の開始&クリア
				m_pIafManager.UpdateDirectory();
				DateTime Time2 = System.DateTime.Now;
				Debug.WriteLine(Time2.ToString() + " ディレクトリ監視再開");
				m_pIafManager.StartDirWatch(m_strCurrentLocatePath);

			}
            return 0;
        }

		/// <summary>
		/// Answers a device state change by refreshing the PC side through UpdatePCSide, and always
		/// returns 0.
		/// </summary>
		private int WndProcIadmanDeviceOther(ref System.Windows.Forms.Message m)
		{
			// デバイスの状態変化
			//「WM_IADMAN_DEVICE_OTHER」
			//意味：デバイスの状態に変化があったとき。
			
			UpdatePCSide();
			return 0;
		}

		/// <summary>
		/// WParam and LParam point to ANSI strings, the device name and the path, which
		/// Marshal.PtrToStringAnsi copies into managed strings. The device icon is set before
		/// ExecTaskAttachForFindDevice runs, and its result is returned.
		/// </summary>
		unsafe private int WndProcIadmanFindDvice(ref System.Windows.Forms.Message m)
		{
			// アタッチしたデバイスの情報がLparamに入っている
			System.IntPtr lParam;
			System.IntPtr wParam;
			string strDeviceName = string.Empty;
			string strPathName = string.Empty;

			// デバイス名を取得
			wParam = m.WParam;
			unsafe 
			{
				strDeviceName = Marshal.PtrToStringAnsi(wParam);
			}
			
			// パス名
			CIcdCommon.DebugMessageOut("WM_IADMAN_FIND_DEVICE received");
			lParam = m.LParam;
			unsafe 
			{
				strPathName = Marshal.PtrToStringAnsi(lParam);
			}
							
			// ポータブル再生機の絵
			SetDeviceIcon();

			return ExecTaskAttachForFindDevice(strPathName, strDeviceName);
		}

		unsafe private int WndProcIadmanLostDvice(ref System.Windows.Forms.Message m)
		{
			// 外されたデバイスの情報がwParamに入っている
			System.IntPtr lParam;
			int diskno;
			System.IntPtr wParam;
			string strDeviceName = string.Empty;

			// デバイス名を取得
			wParam = m.WParam;
			unsafe 
			{
				strDeviceName = Marshal.PtrToStringAnsi(wParam);
			}

			CIcdCommon.DebugMessageOut("WM_IADMAN_LOST_DEVICE received");
			lParam = m.LParam;
			// Here LParam carries the disk number as an integer rather than a pointer, while
			// WParam is an ANSI device name; both go to ExecTaskDetachForFindDevice.
			diskno = (int)lParam;

			return ExecTaskDetachForFindDevice(diskno, strDeviceName);
		}

		private int WndProcDevicechange(ref System.Windows.Forms.Message m)
		{
			System.IntPtr lParam = m.LParam;
			System.IntPtr wParam = m.WParam;
						
			// WParam is passed as uint and LParam as int. In a 64-bit process, ToInt32 throws
			// OverflowException for values outside the int range.
			m_pIadManager.DeviceStateChange((uint)wParam.ToInt32(), lParam.ToInt32());
			return 0;
		}

		private int WndProcIafmanFileSearchStart(ref System.Windows.Forms.Message m)
		{
			Debug.WriteLine("WM_IAFMAN_FILE_SEARCH_START");

			// Shows the wait cursor and empties the PC file list, then returns 0.
			this.Cursor = Cursors.WaitCursor;

			// リストの初期化
			m_PCFileView.ClearListItem();

			return 0;
		}
		
		unsafe private int WndProcIafmanFileWatcherChanged(ref System.Windows.Forms.Message m)
		{
			// ワーカースレッドからリスト表示の処理の依頼がきました。

			System.IntPtr lParamPtr = m.LParam;
			System.IntPtr wParamPtr = m.WParam;
			// WParam and LParam go to DirWatch_Change as raw pointers together with the watcher
			// manager, and the sort icon is re-applied afterwards.
			m_PCFileView.DirWatch_Change(wParamPtr.ToPointer(), lParamPtr.ToPointer(), m_pIafManager);
			// リストビューのソートマークを入れる
			CIcdCommon.SetSortIcon(listView2, m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);

			return 0;
		}

		unsafe private int WndProcIafmanFileWatcherCreated(ref System.Windows.Forms.Message m)
		{
			bool result = true;
			// m_pMutexSelectFolderItem is held from here until ReleaseMutex at the end, covering
			// both the insert and SelectFiles.
			m_pMutexSelectFolderItem.WaitOne();
			// ワーカースレッドからリスト表示の処理の依頼がきました。
			//        wParam
			//        新規ファイルのフルパス

			System.IntPtr wParamPtr;

			DateTime Time = System.DateTime.Now;
			Debug.WriteLine(Time.ToString()+" WM_IAFMAN_FILE_WATCHER_CREATED受信");

			// Outside insert mode, WParam is a CIcdApFile pointer added through DirWatch_Create.
			// In insert mode it is inserted at m_nCombineIndex. Without m_DivideFlg, insert mode
			// ends after one message. With it, two messages are taken: the first inserts at k and
			// moves the index to k+1, the second inserts at k+1, and then m_DivideCnt and both
			// flags reset.
			if ( !m_InsertMode ) 
			{
				wParamPtr = m.WParam;
				m_PCFileView.DirWatch_Create((CIcdApFile*)wParamPtr.ToPointer());
				// リストビューのソートマークを入れる
				CIcdCommon.SetSortIcon(listView2, m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);
			} 
			else if (m_InsertMode == result )
			{
				wParamPtr = m.WParam;
				m_PCFileView.DirWatch_Create_Combine((CIcdApFile*)wParamPtr.ToPointer(), m_nCombineIndex);                

                if (!m_DivideFlg)
                {
                    m_InsertMode = false;
                }
                else 
                {
                    m_DivideCnt++;	// 二度呼ばれるのを防ぐため
					
		            m_nCombineIndex++;
        		    if (m_DivideCnt==2) {
                		m_InsertMode = false;
						m_DivideCnt = 0;
                    	m_DivideFlg=false;
					}
                }
			}

			// SelectFiles(false, false) runs for every created-file message, whichever branch
			// handled it.
			SelectFiles(false, false);
			m_pMutexSelectFolderItem.ReleaseMutex();
		
			
			return 0;
		}
		
		unsafe private int WndProcIafmanFileWatcherDeleted(ref System.Windows.Forms.Message m)
		{
			// ワーカースレッドからリスト表示の処理の依頼がきました。

			System.IntPtr wParamPtr = m.WParam;
			// Removes the entry given by WParam and sets m_bOutDeleteFlag; unlike the change,
			// create and rename handlers, this one does not re-apply the sort icon.
			m_PCFileView.DirWatch_Delete(wParamPtr.ToPointer(), m_pIafManager);
			m_bOutDeleteFlag = true;
			return 0;
		}

		unsafe private int WndProcIafmanFileWatcherRenamed(ref System.Windows.Forms.Message m)
		{
			System.IntPtr lParamPtr;
			System.IntPtr wParamPtr;
			// ワーカースレッドからリスト表示の処理の依頼がきました。
			//        wParam                LParam
			//        変更前のファイルのフルパス
			//                               変更後のファイルのフルパス

			lParamPtr = m.LParam;
			wParamPtr = m.WParam;
			// As with changes and creations, the sort icon is re-applied after DirWatch_ReName
			// updates the list.
			m_PCFileView.DirWatch_ReName(wParamPtr.ToPointer(), lParamPtr.ToPointer(), m_pIafManager);
			
			// リストビューのソートマークを入れる
			CIcdCommon.SetSortIcon(listView2, m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList);

			return 0;
		}

		unsafe private int WndProcTimer(ref System.Windows.Forms.Message m)
		{
			// タイマー処理
			System.IntPtr wParamPtr = m.WParam;
			int			  nEventNo  = (int)wParamPtr;

			// WParam is the timer event number. The VVE event goes to UpdateFileUpdate; any other
			// event goes to the voice player, and then the play position is redrawn in the main
			// form, the simple player and the picture window. m_pVoicePlayer is dereferenced
			// without a check here, so it must exist whenever non-VVE timer events arrive.
			if (nEventNo == (int)TIMER_EVENT.ETQ_TIME_EVENT_VVE)
			{								
				UpdateFileUpdate(ref m);
			}
            else
            {
                m_pVoicePlayer->TimerEvent(nEventNo);
                DrawPlayPosition();
                SetSimplePlayerPlayInfo();
                DrawPlayPositionPicture();
            }

			return 0;
		}
		
		unsafe private int WndProcGraphnotify(ref System.Windows.Forms.Message m)
		{
			System.IntPtr wParamPtr = m.WParam;
            // WParam is forwarded as an int to the player's GraphNotify; m_pVoicePlayer must be
            // non-null here as well.
            m_pVoicePlayer->GraphNotify((int)wParamPtr);
            return 0;
		}

		unsafe private int WndProcHotkey(ref System.Windows.Forms.Message m)
		{
			short		  nCommand;
			System.IntPtr wParamPtr;
			System.IntPtr hWnd;

			// グローバルホットキーの使用
			hWnd = Handle;
			// A disabled form returns -1, so hotkeys do nothing while the form is disabled.
			if (IsWindowEnabled(hWnd) == 0)
			{
				return -1;	// ダイアログが表示されているときは反応しない
			}

			wParamPtr = m.WParam;

			// WParam is the hotkey id, compared against VP_STATUS and HOTKEY_TYPE values. Ids that
			// match no case do nothing and return 0.
			switch((int)wParamPtr)
			{
				case (int)VP_STATUS.VP_STATUS_STOP:
					Play();
					break;
				case (int)VP_STATUS.VP_STATUS_PLAY: // pause
					// When the player status is 3, 5 or 6 and automatic search-back is enabled in
					// icdRegData, EasySearchBack runs first; Stop runs in every case for this id.
					nCommand = m_pVoicePlayer->GetStatus();
                    if (3 == nCommand || 5 == nCommand || 6 == nCommand)
                    {
                        if (icdRegData.GetAutoSrhBack() == true)
                        {
                            EasySearchBack();
                        }
                    
                    }
					Stop();
					break;
				case (int)HOTKEY_TYPE.HOTKEY_TYPE_F:
					EasySearchForward();
					break;
				case (int)HOTKEY_TYPE.HOTKEY_TYPE_B:
					EasySearchBack();
					break;
				case (int)HOTKEY_TYPE.HOTKEY_TYPE_E:
					NextMessage();
					break;
				case (int)HOTKEY_TYPE.HOTKEY_TYPE_A:
					LastMessage();
					break;
			}

			return 0;
		}

		private int WndProcReqPlayer(ref System.Windows.Forms.Message m)
		{
			// Passes the whole message to OperateVoicePlayer and always returns 0.
			OperateVoicePlayer(ref m);
			return 0;
		}
		#endregion 
	}
}
