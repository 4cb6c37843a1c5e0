/*
 * Handles mouse, keyboard, column-click and splitter events for the form's device-side and PC-side
 * lists, and runs the delete, retitle, mail, voice-recognition and undo commands. Each right-click
 * handler works in two steps. Mouse-down raises a "menu pending" flag and detaches the list's
 * context menu. Mouse-up then shows the right menu for the settled selection and clears the flag.
 * Drag flags and sort column and order fields carry state from one event to the next, and
 * m_bTreeViewLock makes the PC tree ignore clicks while a delete runs. Commands that may touch the
 * open file pause, stop or close the voice player through m_pVoicePlayer before or after their
 * work.
 */
namespace IcdAp
{
	using System;
	using System.Drawing;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;
	using Microsoft.Win32;
	using IafMan;
	using IadMan;
	using System.IO;
	using IcdInfo;
	using VVETrackBar;

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets the PC-side toolbar buttons from the file-system masks of the selected PC files.
		/// Later checks override earlier ones, so the order of the blocks below decides the final
		/// state.
		/// </summary>
		private unsafe int SetEnablePCToolbarInPCFile()
		{
			// Starts with every bit set so the AND below keeps only rights shared by all selected
			// items. With no selection the mask stays all ones.
			uint mask = uint.MaxValue;
			// リストにアイテムが１つ選択されている場合
			if( listView2.SelectedItems.Count == 1 )
			{
				mask = m_PCFileView.GetRenewFileSystem( ((ListItemFile)listView2.SelectedItems[0].Tag).m_pIaf );
			}
			// リストで複数アイテムが選択されている場合
			if( listView2.SelectedItems.Count > 1 )
			{
				// Example: item masks 7 (cut, copy, paste) and 3 (cut, copy) give 3, so paste is
				// not enabled from the mask.
				for( int i = 0; i < listView2.SelectedItems.Count; i++ )
				{
					mask &= m_PCFileView.GetRenewFileSystem( ((ListItemFile)listView2.SelectedItems[i].Tag).m_pIaf );
				}
			}

			// カットの可不可のチェック
			if( ( mask & 1u ) != 0 )
			{
				// These mask checks only ever turn a button on, so a button not enabled here keeps
				// its previous state unless a later block clears it.
				m_tbtnPCCut.Enabled = true;
			}

			// コピーの可不可のチェック
			if( ( mask & 2u ) != 0 )
			{
				m_tbtnPCCopy.Enabled = true;
			}

			// 貼り付けの可不可
			if( (mask & 4u) != 0 )
			{
				if( isEmptyClipboard() == false )
				{
					m_tbtnPCPast.Enabled = true;
				}
			}
			
			// カレントパスがデスクトップ用パスに等しかったら貼り付けを有効に
			if( m_strCurrentLocatePath.Equals(m_PCFolderView.DesktopPath) )
			{
				if( isEmptyClipboard() == false )
				{
					m_tbtnPCPast.Enabled = true;
				}
			}
			
			// With nothing selected, cut and copy are cleared even though an all-ones mask may
			// have enabled them above.
			if( listView2.SelectedItems.Count < 1 )
			{
				m_tbtnPCCut.Enabled = false;
				m_tbtnPCCopy.Enabled = false;
			}

			// ドライブのチェック
			if( CUnitFolder.isDrive(m_strCurrentLocatePath) == 0 )
			{
				// When isDrive returns 0 for the current path, all three edit buttons are cleared,
				// overriding the mask and desktop checks.
				m_tbtnPCCut.Enabled = false;
				m_tbtnPCCopy.Enabled = false;
				m_tbtnPCPast.Enabled = false;
			}

			// CDドライブ対応	--------------------->>>
			if( CUnitFolder.isDrive(m_strCurrentLocatePath) != 0 )
			{
				// On a path whose root isDrive and isCdDrive accept, the mask is ignored. Cut and
				// copy follow the selection count, and paste follows the clipboard alone.
				if( CUnitFolder.isCdDrive( System.IO.Path.GetPathRoot( m_strCurrentLocatePath ) ) != 0 )
				{
					if( listView2.SelectedItems.Count > 0 )
					{
						m_tbtnPCCut.Enabled = true;
						m_tbtnPCCopy.Enabled = true;
					}
					else
					{
						m_tbtnPCCut.Enabled = false;
						m_tbtnPCCopy.Enabled = false;
					}

					if( isEmptyClipboard() == true )
					{
						m_tbtnPCPast.Enabled = false;
					}
					else
					{
						m_tbtnPCPast.Enabled = true;
					}
				}
			}
			// <<<---------------

			// 新規フォルダボタン処理
			if( CUnitFolder.isDrive(m_strCurrentLocatePath) == 0 )
			{
				m_tbtnPCNew.Enabled = false;
			}
			else
			{
				m_tbtnPCNew.Enabled = true;
			}

			// マイドキュメントが選択状態であるかをチェック	0:選択されている -1:されていない
			if( IsSelectedMyDocuments() == 0 )
			{
				m_tbtnPCCut.Enabled = false;
				m_tbtnPCCopy.Enabled = false;
			}
			// Always returns 0.
			return 0;
		}	// private int SetEnablePCToolbarInPCFile()
		
		// ＰＣ－マイドキュメント選択状態のチェック
		private int IsSelectedMyDocuments()
		{
			// Returns 0 as soon as any selected item's path equals the user's Documents folder
			// path, otherwise -1. The comparison is exact and case-sensitive.
			int nRet = -1;
			string strDocumentsPath = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
			
			for( int i=0; i<listView2.SelectedItems.Count; i++ )
			{
				ListViewItem item = listView2.SelectedItems[i];
				if( item != null )
				{
					string itemPath = CListUtil.GetPathFromPCFileList(listView2, item.Index);
					if( strDocumentsPath.Equals(itemPath) )
					{
						nRet = 0;
						break;
					}
				}
			}
			return nRet;
		}
		
		// ＰＣ－フォルダ選択状態のチェック
		private int IsSelectedDirectory()
		{
			// Returns 0 if any selected item's path is accepted by CUnitFolder.isDirectory
			// (nonzero result), otherwise -1.
			int nRet = -1;
			for( int i=0; i<listView2.SelectedItems.Count; i++ )
			{
				ListViewItem item = listView2.SelectedItems[i];
				if( item != null )
				{
					if( CUnitFolder.isDirectory(CListUtil.GetPathFromPCFileList(listView2, item.Index)) != 0 )
					{
						nRet = 0;
						break;
					}
				}
			}
			return nRet;
		}	// private int IsSelectedDirectory()

		private int MenuHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
			}
			catch( System.Exception ex )
			{
				// デバックのためにTraceを出力する
				Debug.WriteLine(ex.ToString());
			}
			return 0;
		}	// private int MenuHelp_Click(object sender, System.EventArgs e)

		/// <summary>
		/// An Enter key press reaching the thumbnail control is passed to menuItem266_Click with
		/// null event args.
		/// </summary>
		private int ThumbnailField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//大元のフォーカスが無くなった場合、エンターキーがPictureBoxイベントKeyPressへ回ってくるため
			//ファイル選択ダイアログを起動してしまう動作を直した。
			if( e.KeyChar == '\r' )
			{
				menuItem266_Click(sender, null);
			}
			return 0;
		}	// private int ThumbnailField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)

		private int PCFolderTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			return 0;

		}	// private int PCFolderTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		
		private int DeviceFolderList_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// Always cancels in-place renaming in the device folder list.
			e.CancelEdit = true;
			return 0;
		}	// private int DeviceFolderList_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)

		private int DeviceFileList_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit = true;
			return 0;
		}	// private int DeviceFileList_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)

		/// <summary>
		/// Unlike the three list handlers, this one leaves the edit uncancelled.
		/// </summary>
		private int PCFolderTree_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			return 0;
		}	// private int PCFolderTree_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)

		private int PCFileList_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit = true;
			return 0;
		}	// private int PCFileList_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)

		private int DeviceSplitter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left )
			{
				// Marks that a left-button drag of the splitter has begun, so LocationChanged
				// starts recording. Nothing in these handlers resets the flag.
				device_resize_start = 1;
			}
			return 0;
		}	// private int DeviceSplitter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)

		private int DeviceSplitter_LocationChanged(object sender, System.EventArgs e)
		{
			//パネルのサイズは変わらないものとして座標値を計算し保持する
			if( device_resize_start == 1 )
			{
				// Stores the list height as a fraction of the panel height scaled by 10000,
				// truncated by integer division. Example: list 150 and panel 600 give 2500.
				device_height = listView3.Height * 10000 / panelDevList.Height;
			}
			return 0;
		}	// private int DeviceSplitter_LocationChanged(object sender, System.EventArgs e)

		private int PCSplitter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				pc_resize_start = 1;
			}
			return 0;
		}	// private int PCSplitter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)

		private int PCSplitter_LocationChanged(object sender, System.EventArgs e)
		{
			//パネルのサイズは変わらないものとして座標値を計算し保持する
			if( pc_resize_start == 1 )
			{
				// Same ratio for the PC tree: tree height 200 in a 800 panel stores 2500.
				pc_height = treeView2.Height * 10000 / panelPCList.Height;
			}
			return 0;
		}	// private int PCSplitter_LocationChanged(object sender, System.EventArgs e)

		private int DeviceFileListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only acts during a drag selection started on empty list space (set in mouse-down,
			// cleared in mouse-up).
			if( m_bIsSelectByDrag == true )
			{
				if( listView1.SelectedItems.Count > 0 )
				{
					// Records the last item's index, not the selected item's, and notes that the
					// drag has selected something.
					m_nDevFileSelectedIdx = listView1.Items.Count-1;
					m_bIsSelectedByDrag = true;
				}
				else
				{
					if( m_bIsSelectedByDrag == true )
					{
						// Once the drag had selected items and the selection empties again, the
						// index falls back to 0.
						m_nDevFileSelectedIdx = 0;
					}
				}
			}
			return 0;
		}	// private int DeviceFileListView_SelectedIndexChanged(object sender, System.EventArgs e)

		/// <summary>
		/// PC-side twin of the device handler above, using listView2 and m_nPCFileSelectedIdx.
		/// </summary>
		private int PCFileList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( m_bIsSelectByDrag == true )
			{
				if( listView2.SelectedItems.Count > 0 )
				{
					m_nPCFileSelectedIdx = listView2.Items.Count-1;
					m_bIsSelectedByDrag = true;
				}
				else
				{
					if( m_bIsSelectedByDrag == true )
					{
						m_nPCFileSelectedIdx = 0;
					}
				}
			}
			return 0;
		}	// private int PCFileList_SelectedIndexChanged(object sender, System.EventArgs e)

		private int DeviceFileList_ColumnClick(object o, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Clicks on columns 5 and 6 do not sort.
			if( e.Column == 5 )
			{
				return 0;
			}
			if( e.Column == 6 )
			{
				return 0;
			}

			// 'No. ソートの処理
			if( e.Column == 0 )
			{
				// Column 0 always sorts with order 1 instead of toggling, even on repeated clicks.
				m_nDeviceFileSortOrder = 1;
				m_nDeviceFileSortColumnNo = (short)e.Column;
				// 再度ソート情報をメッセージに送信する
				SortDeviceMessages();
				return 0;
			}

			// 昇順、降順をチェック
			if( m_nDeviceFileSortColumnNo == e.Column )
			{
				// Clicking the same column again flips the order between 0 and 1. Example: column
				// 2 clicked twice gives 0, then 1.
				if( m_nDeviceFileSortOrder == 0 )
				{
					m_nDeviceFileSortOrder = 1;
				}
				else
				{
					m_nDeviceFileSortOrder = 0;
				}
			}
			else
			{
				// 列が異なる場合は昇順で表示
				m_nDeviceFileSortOrder = 0;
			}
			// ソート表示のために列数を保持
			m_nDeviceFileSortColumnNo = (short)e.Column;
		
			// 再度ソート情報をメッセージに送信する
			SortDeviceMessages();
			return 0;
		}	// private int DeviceFileList_ColumnClick(object o, System.Windows.Forms.ColumnClickEventArgs e)

		/// <summary>
		/// Uses the same toggle rule as the device list but sorts every column, including column 0,
		/// and passes SortMarkList to the sort.
		/// </summary>
		private int PCFileList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// PC側の並び替えがおかしくなっていたので昇順降順を変更する
			
			// 昇順、降順をチェック
			if( m_nPCFileSortColumnNo == e.Column )
			{
				if( m_nPCFileSortOrder == 0 )
				{
					m_nPCFileSortOrder = 1;
				}
				else
				{
					m_nPCFileSortOrder = 0;
				}
			}
			else
			{
				// 列が異なる場合は昇順で表示
				m_nPCFileSortOrder = 0;
			}
			// ソート表示のために列数を保持
			m_nPCFileSortColumnNo = (short)e.Column;

			// ソートの実行
			m_PCFileView.SortPCFileList( m_nPCFileSortColumnNo, m_nPCFileSortOrder, SortMarkList );

			// アイコンを消す為に必要みたい
			listView2.ListViewItemSorter = null;
			return 0;
		}	// private int PCFileList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)

		private int PCFolderList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ignored while a delete holds the tree lock.
			if( m_bTreeViewLock ){ return 0; }

			if( e.Button == System.Windows.Forms.MouseButtons.Left )
			{
				// Only a left press records a node for later use; any other button clears it. A
				// miss records null.
				m_MouseDownNode = treeView2.GetNodeAt(e.X, e.Y);
			}
			else
			{
				m_MouseDownNode = null;
			}

			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				Point mousePosition = new Point(e.X, e.Y);
				// A right press sets menu item enablement for the clicked position before the menu
				// appears.
				SetTreeViewContextEnable(mousePosition);
			}

			return 0;
		}	// private int PCFolderList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)

		private int PCFileList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 右クリックの場合は、コンテキストメニューを表示可能にする
			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				// The flag stays set until mouse-up consumes it, which is how mouse-up tells a
				// right click from a left one.
				m_bReadyCMenuPCFile = true;
				listView2.ContextMenu = null;		// Mono は付いているメニューを MouseUp より前に出す。メニューは MouseUp で出す
			}

			int selIndex = -1;

			// シフトキーの押下判定
			if( (Control.ModifierKeys & Keys.Shift) == Keys.Shift )
			{
				// The Shift flag is set here but never cleared in this file.
				m_bIsShiftDown = true;
				m_bIsSecureSelectedIdx = false;
			}

			bool bCtrl = false;

			// CTRLキーの押下判定
			if( (Control.ModifierKeys & Keys.Control) == Keys.Control )
			{
				bCtrl = true;
			}

			// マウスダウンしたアイテムのインデックスを取得
			ListViewItem item = listView2.GetItemAt( e.X, e.Y );
			if( item != null )
			{
				if( item.Index >= 0 && item.Index < listView2.Items.Count )
				{
					// 右クリックの場合
					if( m_bReadyCMenuPCFile == true )
					{
						// 主にシフトキーと一緒に使われる
						if( m_bIsShiftDown == false && bCtrl == false )
						{
							// Toggles the item, lets SelectPCFileListItem record the changed
							// state, then toggles it back. The list's own click handling then
							// settles the real selection, which mouse-up reads again.
							item.Selected = !item.Selected;
							item.Focused = true;
							selIndex = SelectPCFileListItem();
							item.Selected = !item.Selected;
						}
					}
					// マウスダウン及びマウスアップ毎に選択状態がクリアに
					else
					{
						// 主にCTRLキーと一緒に使われる
						if( bCtrl == true )
						{
							item.Selected = !item.Selected;
							item.Focused = true;
							selIndex = SelectPCFileListItem();
							item.Selected = !item.Selected;
						}
						else
						{
							// A plain left click treats the item as selected for
							// SelectPCFileListItem, then restores its real state.
							bool bBackupState = item.Selected;	// バックアップしておく
							item.Selected = true;
							item.Focused = true;
							selIndex = SelectPCFileListItem();
							item.Selected = bBackupState;		// 復元する
						}
					}
				}
			}
			else
			{
				// A press on empty space clears every selection and starts a drag selection, which
				// SelectedIndexChanged and mouse-up read.
				for( int i=0; i<listView2.Items.Count; i++ )
				{
					listView2.Items[i].Selected = false;
				}
				m_bIsSelectByDrag = true;		// アイテム部以外でのマウスダウンから選択状態を一掃する
			}

			listView2.Focus();
	
			// Returns SelectPCFileListItem's result, or -1 when no item was hit or no branch
			// called it.
			return selIndex;
		}	// private int PCFileList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		private int PCFileList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Re-reads the selection once it has settled after mouse-up.
			SelectPCFileListItem();		// as on the device list: the select order follows the settled selection

			// PC側でアイテムを選択し、リストファイルのコンテクストメニューの表示
			if( m_bIsSelectByDrag == true && listView2.SelectedItems.Count < 1 )
			{
				if( listView2.Items.Count > 0 )
				{
					// After a drag from empty space that selected nothing, the select order is
					// reset to hold just the focused item.
					m_PCFileOrder.Clear();
					m_PCFileOrder.AddSelectOrderItem(listView2.FocusedItem);
				}
			}
			
			// Both drag flags end with the mouse-up, whatever the drag did.
			m_bIsSelectByDrag = false;
			m_bIsSelectedByDrag = false;

			if( m_bReadyCMenuPCFile == true )
			{
				if( listView2.SelectedItems.Count != 0 )
				{
					Point mousePosition = new Point(e.X,e.Y);
					// With items selected the item menu appears, otherwise the menu for the list
					// itself.
					ShowContextMenu_PCFile(mousePosition);
				}
				else
				{
					Point mousePosition2 = new Point(e.X,e.Y);
					ShowContextMenu_PCFileList(mousePosition2);
				}
				//右クリックならば、コンテキストメニューを持たない設定に
				m_bReadyCMenuPCFile = false;
			}

			EnabledButtons();
			return 0;
		}	// private int PCFileList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)

		private int DeviceFolderList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 右クリックの場合は、コンテキストメニューを表示可能にする
			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				m_bReadyCMenuDeviceFolder = true;
				// Detaching the menu here leaves mouse-up to decide which menu to show.
				listView3.ContextMenu = null;		// Mono は付いているメニューを MouseUp より前に出す。メニューは MouseUp で出す
			}
			return 0;
		}	// private int DeviceFolderList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)

		private int DeviceFolderList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( m_bReadyCMenuDeviceFolder == true )
			{
				if( listView3.SelectedItems.Count != 0 )
				{
					Point mousePosition = new Point(e.X,e.Y);
					ShowContextMenu_DeviceFolder(mousePosition);
				}
				else
				{
					// With nothing selected, the list menu appears only while the list's back
					// color differs from SystemColors.Control.
					if( SystemColors.Control != (listView3.BackColor) )
					{
						Point mousePosition = new Point(e.X,e.Y);
						ShowContextMenu_DeviceFolderList(mousePosition);
					}

				}
				//右クリックならば、コンテキストメニューを持たない設定に
				m_bReadyCMenuDeviceFolder = false;
			}
			
			EnabledButtons();
			return 0;
		}	// private int DeviceFolderList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)


		/// <summary>
		/// Mirrors PCFileList_MouseDown for the device file list, calling SelectDeviceFileListItem.
		/// </summary>
		private int DeviceFileList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 右クリックの場合は、コンテキストメニューを表示可能にする
			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				m_bReadyCMenuDeviceFile = true;
				listView1.ContextMenu = null;		// Mono は付いているメニューを MouseUp より前に出す。メニューは MouseUp で出す
			}

			int selIndex = -1;

			// シフトキーの押下判定
			if( (Control.ModifierKeys & Keys.Shift) == Keys.Shift )
			{
				m_bIsShiftDown = true;
				m_bIsSecureSelectedIdx = false;
			}

			bool bCtrl = false;

			// CTRLキーの押下判定
			if( (Control.ModifierKeys & Keys.Control) == Keys.Control )
			{
				bCtrl = true;
			}

			// マウスダウンしたアイテムのインデックスを取得
			ListViewItem item = listView1.GetItemAt( e.X, e.Y );
			if( item != null )
			{
				if( item.Index >= 0 && item.Index < listView1.Items.Count )
				{
					// 右クリックの場合
					if( m_bReadyCMenuDeviceFile == true )
					{
						// 主にシフトキーと一緒に使われる
						if( !m_bIsShiftDown && !bCtrl )
						{
							item.Selected = !item.Selected;
							item.Focused = true;
							selIndex = SelectDeviceFileListItem();
							item.Selected = !item.Selected;
						}
					}
					// マウスダウン及びマウスアップ毎に選択状態がクリアに
					else
					{
						// 主にCTRLキーと一緒に使われる
						if( bCtrl )
						{
							item.Selected = !item.Selected;
							item.Focused = true;
							selIndex = SelectDeviceFileListItem();
							item.Selected = !item.Selected;
						}
						else
						{
							bool bBackupState = item.Selected;	// バックアップしておく
							item.Selected = true;
							item.Focused = true;
							selIndex = SelectDeviceFileListItem();
							item.Selected = bBackupState;		// 復元する
						}
					}
				}
			}
			else
			{
				for( int i=0; i<listView1.Items.Count; i++ )
				{
					listView1.Items[i].Selected = false;
				}
				m_bIsSelectByDrag = true;		// アイテム部以外でのマウスダウンから選択状態を一掃する
			}
			
			listView1.Focus();
	
			return selIndex;
		}	// private int DeviceFileList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)

		private int DeviceFileList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The list settles its selection by now (a plain click on one of several selected items drops
			// the others only on mouse-up), so the select order follows it here
			SelectDeviceFileListItem();

			// デバイス側でアイテムを選択し、リストファイルのコンテクストメニューの表示
			if( m_bIsSelectByDrag == true && listView1.SelectedItems.Count < 1 )
			{
				if( listView1.Items.Count > 0 )		//アイテムが存在していて
				{
					m_DeviceFileOrder.Clear();
					m_DeviceFileOrder.AddSelectOrderItem(listView1.FocusedItem);
				}
			}

			m_bIsSelectByDrag = false;
			m_bIsSelectedByDrag = false;

			if( m_bReadyCMenuDeviceFile == true )
			{
				// Unlike the PC list, a right click with nothing selected shows no menu.
				if( listView1.SelectedItems.Count != 0 )
				{
					Point mousePosition = new Point(e.X,e.Y);
					ShowContextMenu_DeviceFile(mousePosition);
				}
				//右クリックならば、コンテキストメニューを持たない設定に
				m_bReadyCMenuDeviceFile = false;
			}

			EnabledButtons();
			return 0;

		}	// private int DeviceFileList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)

		private int PCFolderMenu_Click(object sender, System.EventArgs e)
		{
			// Makes the folder found by the tree search the current location, since
			// CreatePCNewFolder works on the current path.
			m_strCurrentLocatePath = m_strCurrentSearchPath;		// 探索されたフォルダをカレントに
			CreatePCNewFolder();
			return 0;
		}	// private int PCFolderMenu_Click(object sender, System.EventArgs e)

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>

		protected override void Dispose( bool disposing )
		{

			// Releases the thumbnail controls on every call, including finalizer-path calls with
			// disposing false.
			ReleaseCtrl();			// サムネイル用ピクチャーボックスの後処理

			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public unsafe MainForm()
		{
			// These fields are set before InitializeComponent so they hold their values when the
			// controls are built.
			m_PictureBoxDocking = true;
			m_pVoiscapeFormat = null;
			m_bResizeFlag = false;
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// for SliderCommon
			m_SliderCommon = new CSliderCommon(pnlSliderBar.Width, 0);
		}

		public void SetDisplayFileName( string strFileName, bool bFileDelete )
		{
			// Switches to insert mode with dividing on. The list keeps only the given file.
			m_InsertMode	= true;				// 音声編集挿入モード
			m_DivideFlg		= true;				// 分割フラグON

			if( !bFileDelete )
			{
				// The combine index advances only when the file is not being deleted.
				m_nCombineIndex++;
			}
			m_fileNames.Clear();
			m_fileNames.Add( strFileName ) ;
		}
		/// <summary>
		/// Returns false when the path names an existing file. Otherwise returns true for an empty
		/// path or one ending in a backslash. Example: a missing "dir\" gives true, a missing
		/// "a.wav" gives false.
		/// </summary>
		public bool IsNoPictureBookmark( string pstrFilePath )
		{
			if( System.IO.File.Exists( pstrFilePath ) == true ){ return false; }
			if( pstrFilePath.Length <= 0 ){ return true; }
			if( pstrFilePath[pstrFilePath.Length - 1] == '\\' ){ return true; }

			return false;
		}
		
		// ファイル詳細情報の右横にあるスライダーのカーソルの位置を動的に変化させる
		// カレント位置の変更
		public void SetDPCSliderValue( int nValue )
		{
			// Adds the control's own offset, so callers pass a position relative to it.
			trkBarDpc.SetValue( (trkBarDpc.m_nOffsetValue + nValue) );
			trkBarDpc.Refresh();
		}
		
		public void NextMessage()
		{
			// Only advances when the player can be used.
			if ( m_bCanUsePlayer )
				NextPlayFile( true);		//PlayFirst == true　：常に先頭を再生
		}

		public void DeleteFolderAndFile()
		{
			System.Windows.Forms.TreeNode tmpParentNode;
			string	strTitle;
			
			try
			{
				// Locks the PC tree against clicks and shows a wait cursor. Each branch below
				// restores both before returning.
				m_bTreeViewLock = true;

				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// Deletion goes to the device folder list, device file list, PC folder tree or PC
				// file list, based on which side is active and that side's list type.
				if( m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE &&
					m_nDeviceLisType == LIST_TYPE.FOLDER_LIST )
				{
					if( listView3.SelectedItems.Count >= 1 )
					{
						DeleteDeviceFolder();
					}
					this.Cursor = System.Windows.Forms.Cursors.Default;
					m_bTreeViewLock = false;
					return; 
				}
				else if( m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE &&
						m_nDeviceLisType == LIST_TYPE.FILE_LIST )
				{
					if( listView1.SelectedItems.Count >= 1 )
					{
						DeleteDeviceFile();
					}
					this.Cursor = System.Windows.Forms.Cursors.Default;
					m_bTreeViewLock = false;
					return;
				}
				else if( m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE &&
						m_nPCListType == LIST_TYPE.FOLDER_LIST )
				{
					if( m_strCurrentLocatePath.Length > 0 )
					{
						DeletePCFolder();
						//削除したフォルダの親フォルダを選択状態に
						if( string.Compare(m_strCurrentLocatePath, m_strCurrentSearchPath ) == 0 )
						{
							tmpParentNode = treeView2.SelectedNode.Parent;
						}
						else
						{
							tmpParentNode = m_treeCurrent.Parent;
						}
						// パスを切り出して親フォルダがあるか調べる。
						if ( null != tmpParentNode)
						{	// 親フォルダがある場合
							// Moves to the parent only when bNode is set, and clears it so that
							// happens once.
							if ( bNode == true )
							{
								bNode = false;
								treeView2.SelectedNode = tmpParentNode;
							}
						}
						else
						{	// 親フォルダが無い場合
							System.Windows.Forms.TreeNode tmpSelectedNode = treeView2.SelectedNode;

							// パスが再選択状態になるように一度消してから再度選択させる。
							treeView2.SelectedNode = null;
							treeView2.SelectedNode = tmpSelectedNode;

						}
					}
					this.Cursor = System.Windows.Forms.Cursors.Default;
					m_bTreeViewLock = false;
					return;
				}
				else if( m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE &&
						m_nPCListType == LIST_TYPE.FILE_LIST )
				{
					if( listView2.SelectedItems.Count >= 1 )
					{
						DeletePCFile();
					}
					this.Cursor = System.Windows.Forms.Cursors.Default;
					m_bTreeViewLock = false;
					return;
				}
			}
			catch( Exception e )
			{
				//DebugMessageOut
				CIcdCommon.DebugMessageOut(e.Message);

				// Any failure is logged and reported in an error box, and cursor and lock are
				// restored.
				strTitle = ConvertTool.GetString( "FORM_CAPTION_TITLE" );			//Form特有の番号は一連で管理する

				Module1.ShowMessageBox( ConvertTool.GetString( "DELETE_MESSAGES_ERR_OTHER_EXCEPTION" ),
					strTitle,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error,
					System.Windows.Forms.MessageBoxDefaultButton.Button1 );

				this.Cursor = System.Windows.Forms.Cursors.Default;
				m_bTreeViewLock = false;
				return;
			}

			// Reached only when no branch matched, such as a PC folder view with no list type
			// match.
			m_bTreeViewLock = false;
			this.Cursor = System.Windows.Forms.Cursors.Default;
		} //public void DeleteFolderAndFile()

		public unsafe void UpdateTitle()
		{
			// 音声プレイヤーを停止
			if( m_pVoicePlayer != (void *)0 )
			{
				// Playback is paused and stopped before any title change.
				Module1.PausePlayer(m_pVoicePlayer);
				Module1.StopPlayer(m_pVoicePlayer);
			}

			if( m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE &&
				m_nDeviceLisType == LIST_TYPE.FOLDER_LIST )
			{
				if( listView3.SelectedItems.Count >= 1 )
				{
					// Titles are renamed for the device folder list or for either file list. The
					// PC folder view renames nothing but still stops playback without closing the
					// player.
					UpdateDeviceFolderTitle();
				}
				if( m_pVoicePlayer != (void *)0 )
				{
					Module1.ClosePlayer(m_pVoicePlayer);
				}
			}
			else if( m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE &&
				m_nDeviceLisType == LIST_TYPE.FILE_LIST )
			{
				// The file branches check the recorded select order count, not the list's
				// selection.
				if( m_DeviceFileOrder.Count >= 1 )
				{
					UpdateDeviceFileTitle();
				}
				if( m_pVoicePlayer != (void *)0 )
				{
					Module1.ClosePlayer(m_pVoicePlayer);
				}
			}
			else if( m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE &&
				m_nPCListType == LIST_TYPE.FILE_LIST )
			{
				if( m_PCFileOrder.Count >= 1 )
				{
					UpdatePCFileTitle();
				}
				if( m_pVoicePlayer != (void *)0 )
				{
					Module1.ClosePlayer(m_pVoicePlayer);
				}
			}
		}

		public unsafe void SendMail()
		{
			// 音声プレイヤーを停止
			Module1.StopPlayer(m_pVoicePlayer);

			int i;
			int nFocusCnt = 0;
			int nFocusBmNo = 1;

			// When the clicked thumbnail has focus, counts thumbnails whose back color matches a
			// fixed color over indices 0 to Length-2. nFocusBmNo becomes the last match's index
			// plus one.
			if( m_picClickThumbnail != null )
			{
				if( m_picClickThumbnail.Focused == true )
				{
					for( i = 0; i < picArray.Length - 1; i++ )
					{
						if( Color.FromArgb(246,235,43) == picArray[i].BackColor )
						{
							nFocusCnt = nFocusCnt + 1;
							nFocusBmNo = i + 1;
						}
					}
					// More than one match falls back to 1. Example: matches at 1 and 3 give count
					// 2 and number 1; a single match at 2 gives number 3.
					if( nFocusCnt > 1 )
					{
						nFocusBmNo = 1;
					}
				}
			}
			// Mail is sent only from a file list; other views leave the player stopped but open.
			if( m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE && m_nDeviceLisType == LIST_TYPE.FILE_LIST )
			{
				SendMailDeviceFile( nFocusBmNo, nFocusCnt);
				Module1.ClosePlayer(m_pVoicePlayer);
			}
			else if( m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE && m_nPCListType == LIST_TYPE.FILE_LIST )
			{
				SendMailPCFile( nFocusBmNo, nFocusCnt );
				Module1.ClosePlayer(m_pVoicePlayer);
			}
		}

		public unsafe void VoiceRecognition()
		{
			bool IsCurrentFile = true;
			StringCollection strArray = null;
			
			// 音声プレイヤーを停止
			if( m_pVoicePlayer != (void *)0 )
			{
				Module1.SuspendPlayer(m_pVoicePlayer);
			}
			// 再生ウィンドウの表示を消す（空白文字で）
			Module1.ClearPlayerDisplay(m_pVoicePlayer);
			

			try
			{
				// Each focused file list needs a selection; otherwise a warning is shown and
				// nothing runs. If both report focus, the PC list's files replace the device
				// list's.
				if( IsFocusedDeviceFileList() == IsCurrentFile )
				{
					if( listView1.SelectedItems.Count >= 1 )
					{
						strArray = GetDeviceFilesForVoiceRecognition();
					}
					else
					{
						Module1.ShowOwnedMessageBox(this, string.Format(ConvertTool.GetString( "FORM_VTP_NOT_SEL" ), Environment.NewLine),
							ConvertTool.GetString( "FORM_CAPTION_TITLE" ), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}

				if( IsFocusedPCFileList() == IsCurrentFile )
				{
					if( listView2.SelectedItems.Count >= 1 )
					{
						strArray = GetPCFilesForVoiceRecognition();
					}
					else
					{
						Module1.ShowOwnedMessageBox(this, string.Format(ConvertTool.GetString( "FORM_VTP_NOT_SEL" ), Environment.NewLine),
							ConvertTool.GetString( "FORM_CAPTION_TITLE" ), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}

				// Neither list focused means there is nothing to recognise.
				if( strArray == null )
				{
					return;
				}

				uint mode = 0;

				if( Module1.m_nProcessMode == (int)PROCESS_MODE.UTTERANCE_PROCESS_MODE )
				{
					// Only utterance process mode passes a nonzero mode flag.
					mode = 0x01000000u;
				}

				// 言語情報を取得
				short langId = (short)GetCurrentCulture();

				IcdApVoiceRecog icdapVoiceRecog = new IcdApVoiceRecog();
				if( icdapVoiceRecog.VoiceRecog( strArray, mode, langId ) == 0 )
				{
					// In utterance mode, a successful recognition (0) closes the form.
					if( Module1.m_nProcessMode == (int)PROCESS_MODE.UTTERANCE_PROCESS_MODE )
					{
						base.Close();
					}
				}

				Module1.SuspendPlayer(m_pVoicePlayer);

				// Reopens the player on the current file info after recognition.
				Module1.ReopenPlayer(m_pVoicePlayer, m_pVoiceFileInfo);


			}
			catch( Exception e1 )
			{
				Debug.WriteLine(e1.ToString());
			}
		}

		public unsafe void ExecuteUndo()
		{
			Undo undo;
			// m_arrUndoInfo must hold at least one entry, since the last index is read directly.
			int nCnt = m_arrUndoInfo.Count;

			undo = (Undo)m_arrUndoInfo[nCnt-1];
			// The undo runs only when it passes both CheckUndo and PrepareBeforeUndo with 0.
			if( undo != null &&
				CheckUndo(undo) == 0 &&
				PrepareBeforeUndo(undo) == 0 )
			{
				if( undo.Execute() == 0)
				{
					// 再生中のファイルに対して操作した場合は音声プレイヤーを閉じる 
					if( m_pVoicePlayer != (void *)0 &&
						string.Compare( new string( (sbyte *)m_pVoiceFileInfo ), undo.GetFileName() ) == 0 )
					{
						Module1.ClosePlayer(m_pVoicePlayer);
					}
					ClearUndoInfo();
				}

				// ReRraw を実施する
				if( ReRrawAfterUndo(undo) == 0 )
				{
					if( IsPlayerOpenedFile( undo.GetFileName() ) == true )
					{
						Module1.ClosePlayer(m_pVoicePlayer);

						if( undo.GetUndoType() == (int)UNDO_TYPE.INSEART_BOOKMARK_FILE ||
							undo.GetUndoType() == (int)UNDO_TYPE.INSERT_BOOKMARK_CURSOR )
						{
							DeleteBookmarkIcon();
							MakeBookmarkIcon();
						}
					}
					ClearUndoInfo();
				}
			}
		}

		public int IsReadOnlyFile(string strFilePath)
		{
			FileAttributes fa = System.IO.File.GetAttributes(strFilePath);
			// Returns the ReadOnly bit itself: nonzero for a read-only file, 0 otherwise.
			return (((int)fa) & (int)FileAttributes.ReadOnly);
		}

		public void ReleaseFileReadOnly(string strFilePath)
		{
			// Clears only the read-only bit and keeps every other attribute.
			System.IO.File.SetAttributes(strFilePath,
				System.IO.File.GetAttributes(strFilePath) & ~FileAttributes.ReadOnly );
		}

		public void DrawInformation( string strInfo, short nDrawType )
		{
			// Each draw type updates one control. Update repaints it at once instead of waiting
			// for the message loop, and unknown types are ignored.
			switch( nDrawType )
			{
				case (int)DRAW_TYPE.DRAW_STATE		:
						// 処理状態表示部の表示アイコンを更新する
						try
						{
							// strInfo names an image to load; a load failure is only logged.
							pbState.Image = ConvertTool.LoadImageA(strInfo);
							pbState.Update();
						}
						catch( Exception e )
						{
							CIcdCommon.DebugMessageOut(e.Message);
						}
						break;
					case (int)DRAW_TYPE.DRAW_YOUKEN_NO	:
						lblYoukenNo.Text = strInfo;
						lblYoukenNo.Update();
						break;
					case (int)DRAW_TYPE.DRAW_USER_NAME	:
						lblUserName.Text = TrimmingPlayerLabel( strInfo, lblUserName );		// 表示領域の最大を越えた文字列を省略して提示
						lblUserName.Update();
						break;
					case (int)DRAW_TYPE.DRAW_SEP		:
						lblSep.Text = strInfo;
						lblSep.Update();
						break;
					case (int)DRAW_TYPE.DRAW_PLAYTITLE	:
						// Keeps the full title in Tag while Text shows the shortened form.
						lblPlayTitle.Tag = strInfo;
						lblPlayTitle.Text = TrimmingPlayerLabel( strInfo, lblPlayTitle );		// 表示領域の最大を越えた文字列を省略して提示
						lblPlayTitle.Update();
						break;
					case (int)DRAW_TYPE.DRAW_RECDATE	:
						lblRecDate.Text = strInfo;
						lblRecDate.Update();
						break;
					case (int)DRAW_TYPE.DRAW_NOW		:
						lblNow.Text = strInfo;
						lblNow.Update();
						break;
					case (int)DRAW_TYPE.DRAW_PICTURE	:
						DrawPicture( strInfo );			//音声ファイルの詳細情報
						break;
					case (int)DRAW_TYPE.DRAW_STATE_MSG	:
						// 状態表示メッセージ表示
						try
						{
							// strInfo is a string key to look up here, while DRAW_STATE_MSG_CNV
							// shows strInfo as given.
							lblState.Text = ConvertTool.GetString(strInfo);
							lblState.Update();
						}
						catch( Exception e )
						{
							CIcdCommon.DebugMessageOut(e.Message);
						}
						break;
					case (int)DRAW_TYPE.DRAW_STATE_MSG_CNV	:
						lblState.Text = strInfo;
						lblState.Update();
						break;

				default:
					break;
				}
		}

	}	// public partial class MainForm : System.Windows.Forms.Form
}
