/*
 * Event handlers and helpers for the main window: read-only scans before a PC delete, merging of
 * temporary file lists, drag and resize of the centre divider, toolbar dispatch, drag starts,
 * parsing of a split duration, a file type check through native variant arrays, and enabling of
 * the PC toolbar buttons. Most handlers return 0, and a few return -1 when they refuse an action.
 * The centre divider handlers share center_move_start, center_X and center_resize_start. MouseDown
 * sets them, MouseMove moves panel3 and panel1 only while center_move_start is 1, MouseUp clears
 * it, and Main_Resize clears center_resize_start so LocationChanged stops recording the width
 * ratio. Toolbar handlers pick their action by button index or by Tag reference, so the button
 * order and the Tag objects assigned elsewhere decide what runs.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using IcdAp;
using Runtime = System.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;
using System.Diagnostics;
using System.ComponentModel;

namespace IcdAp
{
	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Collects read-only entries before a PC delete: for each file in strVcapeFiles it checks
		/// the file itself and, when Module1.VoiscapeIsVoiscapeFolder accepts it, the files matching strFilterAll under
		/// that path. For each directory in strDirFiles it checks the directory, its subdirectories
		/// and their files. It appends to strReadOnlyFiles and adds to nReadOnlyCnt without
		/// resetting either, and it always returns 0.
		/// </summary>
		private int CheckExistenceOfReadOnlyFileOnDeletePCFileAndFolders( StringCollection strVcapeFiles, 
			StringCollection strDirFiles,  ref StringCollection strReadOnlyFiles, ref string strFilterAll, ref int nReadOnlyCnt, IntPtr cVsc )
		{
			// index is reused by both passes and is reset to 0 before each one.
			int index;

			// ファイルのチェック
			index = 0;
			// The Count guard is required because a do-while runs its body before testing, so an
			// empty collection would otherwise index element 0 and throw.
			if( 0 < strVcapeFiles.Count )
			{	// ファイルがあれば
				do
				{
					if( IsReadOnlyFile( strVcapeFiles[index] ) != 0 )
					{	// Readonly属性のファイルを検出
						strReadOnlyFiles.Add( strVcapeFiles[index] );
						nReadOnlyCnt++;
					}
					String strTmp = strVcapeFiles[index];
					// The ANSI copy is unmanaged memory for Module1.VoiscapeIsVoiscapeFolder. It is released only by
					// the FreeHGlobal at the end of this pass, so an exception from GetFiles in
					// between leaves it allocated.
					IntPtr strPointer = Runtime.Marshal.StringToHGlobalAnsi(strTmp);
					if( IsReadOnlyFile( strTmp ) != 0 )
					{	// Readonly属性のファイルを検出
						strReadOnlyFiles.Add( strTmp );
						nReadOnlyCnt++;
					}

					// Only a nonzero result from the native check leads to listing the path's
					// files. Directory.GetFiles with a search pattern returns matches in that
					// directory alone, not in its subdirectories.
					if( Module1.VoiscapeIsVoiscapeFolder( cVsc, strPointer ) != 0 )
					{
						string[] files;
						files = System.IO.Directory.GetFiles( strVcapeFiles[index], strFilterAll );
						if( 0 < files.Length )
						{	// フォルダ内にファイルがあれば
							int i;
							for(i = 0; i < files.Length; i++ )
							{
								string fileTmp = files[i];
								if( IsReadOnlyFile( fileTmp ) != 0 )
								{	// Readonly属性のファイルを検出
									strReadOnlyFiles.Add( fileTmp );
									nReadOnlyCnt++;
								}
							}
						}
					}
					Runtime.Marshal.FreeHGlobal( strPointer );
				} while( ++index < strVcapeFiles.Count );
			}
			// ディレクトリのチェック
			index = 0;
			if( 0 < strDirFiles.Count )
			{	// ディレクトリがあれば
				do
				{
					// A read-only directory adds one entry and one to the count, and the else
					// branch means nothing inside it is scanned. For example, a read-only D with
					// read-only children yields only D.
					if( IsReadOnlyFile( strDirFiles[index] ) != 0 )
					{	// Readonly属性のディレクトリを検出
						strReadOnlyFiles.Add( strDirFiles[index] );
						nReadOnlyCnt++;
					}
					else
					{
						// Only one level of subdirectories matching strFilterAll is examined. Each
						// one is checked itself, then its top-level files are checked when the
						// native folder test accepts it.
						string[] ddirs = System.IO.Directory.GetDirectories( strDirFiles[index], strFilterAll );
						{	// フォルダあれば
							string dirsTmp;
							int i = 0;
							for(; i < ddirs.Length; i++ )
							{
								dirsTmp = ddirs[i];
								// A read-only subdirectory raises nReadOnlyCnt by one, and the
								// folder test below still runs for it.
								if( IsReadOnlyFile( dirsTmp ) != 0 )
								{	// Readonly属性のディレクトリを検出
									strReadOnlyFiles.Add( strDirFiles[index] );
									nReadOnlyCnt++;
								}
								String strTmp = ddirs[i];
								IntPtr strPointer = Runtime.Marshal.StringToHGlobalAnsi(strTmp);

								if( Module1.VoiscapeIsVoiscapeFolder( cVsc, strPointer ) != 0 )
								{
									string[] files;
									files = System.IO.Directory.GetFiles( ddirs[i], strFilterAll );
									int j=0;
									if( 0 < files.Length )
									{	// フォルダ内にファイルがあれば
										for(; j<files.Length; j++ )
										{
											string fileTmp = files[j];
											if( IsReadOnlyFile( fileTmp ) != 0 )
											{	// Readonly属性のファイルを検出
												strReadOnlyFiles.Add( fileTmp );
												nReadOnlyCnt++;
											}
										}
									}
								}
								// Freed on every pass, whether or not VoiscapeIsVoiscapeFolder returned nonzero.
								Runtime.Marshal.FreeHGlobal( strPointer );
							}
						}
						{	// ファイルチェック
							// Files directly inside the directory are checked after its
							// subdirectories, so for one directory entry the subdirectory hits
							// come first in strReadOnlyFiles.
							String[] fs = System.IO.Directory.GetFiles( strDirFiles[index],strFilterAll );
							if( 0 < fs.Length )
							{	// フォルダ内にファイルがあれば
								int i=0;
								for(;i<fs.Length; i++ )
								{
									if( IsReadOnlyFile( fs[i] ) != 0 )
									{	// Readonly属性のファイルを検出
										strReadOnlyFiles.Add( fs[i] );
										nReadOnlyCnt++;
									}
								}
							}
						}
					}
				} while( ++index < strDirFiles.Count );
			}
			// The return value carries nothing. Callers read the results from strReadOnlyFiles and
			// nReadOnlyCnt, which must be set up by the caller because neither is cleared here.
			return 0;
		}
		
		/// <summary>
		/// Runs the same read-only scan for a DVF list and a voiscape list without any native
		/// folder test. Each DVF path is checked alone. Each voiscape path is checked itself, and
		/// then its top-level files matching strFilterAll are checked. GetFiles is called on every
		/// voiscape entry, so an entry that is not an existing directory makes the method throw.
		/// Results are appended without a reset, and the method returns 0.
		/// </summary>
		private int CheckExistenceOfReadOnlyFileOnDeletePCFileAndVoiscapes( StringCollection strDvfFiles, 
			StringCollection strVcapeFiles, ref StringCollection strReadOnlyFiles, ref string strFilterAll, ref int nReadOnlyCnt )
		{
			int index;

			// DVFのチェック
			index = 0;
			if( 0 < strDvfFiles.Count )
			{	// DVF があれば
				do
				{
					if( IsReadOnlyFile( strDvfFiles[index] ) != 0 )
					{	// Readonly属性のファイルを検出
						strReadOnlyFiles.Add( strDvfFiles[index] );
						nReadOnlyCnt++;
					}
				} while( ++index < strDvfFiles.Count );
			}
			// ファイルのチェック
			index = 0;
			if( 0 < strVcapeFiles.Count )
			{	// ファイルがあれば
				do
				{
					if( IsReadOnlyFile( strVcapeFiles[index] ) != 0 )
					{	// Readonly属性のファイルを検出
						strReadOnlyFiles.Add( strVcapeFiles[index] );
						nReadOnlyCnt++;
					}
					string[] files;
					files = System.IO.Directory.GetFiles( strVcapeFiles[index], strFilterAll );
					if( null != files )
					{	// フォルダがあれば
						int i;
						for(i=0; i<files.Length;i++ )
						{
							string fileTmp = files[i];
							if( IsReadOnlyFile( fileTmp ) != 0 )
							{	// Readonly属性のファイルを検出
								strReadOnlyFiles.Add( fileTmp );
								nReadOnlyCnt++;
							}
						}
					}
				} while( ++index < strVcapeFiles.Count );
			}
			return 0;
		}

		/// <summary>
		/// nGetTempType chooses how the picture lists feed the main lists. With 1, the main lists
		/// are kept and the picture lists are emptied. With 2, the main lists are replaced by the
		/// picture lists. With 3, the picture entries are appended. Any other value changes
		/// nothing. alPicFullPath must hold at least as many entries as alPicFileName because both
		/// are read at the same index.
		/// </summary>
		private int AdjustTempFileBasedOnSelectedRadioButton( ref int nGetTempType, ref int nTempFileCnt, 
			ref ArrayList alFullPath, ref ArrayList alFileName, ArrayList alPicFullPath, ArrayList alPicFileName )
		{
			int tmpIndex;

			switch( nGetTempType )
			{
				case 1:
					break;
				case 2:
					// The caller's original lists are cleared first. The ref parameters are then
					// pointed at the picture list objects themselves, so both names share the same
					// lists afterwards. nTempFileCnt is set to the picture count rather than added
					// to.
					alFileName.Clear();
					alFullPath.Clear();
					alFileName = alPicFileName;
					alFullPath = alPicFullPath;
					nTempFileCnt = alPicFileName.Count;
					break;
				case 3:
					tmpIndex = 0;
					if( 0 < alPicFileName.Count )
					{
						do
						{
							string fileName = (string)alPicFileName[tmpIndex];
							string filePath = (string)alPicFullPath[tmpIndex];
							alFileName.Add( fileName );
							alFullPath.Add( filePath );
							// Each appended entry adds one to the count. For example, 2 main
							// entries with nTempFileCnt 2 plus 3 picture entries gives 5 entries
							// and a count of 5.
							nTempFileCnt++;
						} while( ++tmpIndex < alPicFileName.Count );
					}
					break;
				default:
					// なし
					break;
			}
			// The picture lists are cleared after the switch only for type 1. Type 3 leaves them
			// intact after copying.
			if( 1 == nGetTempType )
			{
				alPicFileName.Clear();
				alPicFullPath.Clear();
			}
			return 0;
		}

		/// <summary>
		/// 日系品番の場合に時間表記を消去する。
		/// </summary>
		private void DeleteMemoryTime()
		{
			// Each label is removed from panel12 and then disposed. An exception ends the loop
			// early, and any labels not yet reached stay in the panel.
			try
			{
				if( m_lblMemoryTime != null )
				{
					for( int i = 0; i < m_lblMemoryTime.Length; i++ )
					{
						if( null != m_lblMemoryTime[i] )
						{
							this.panel12.Controls.Remove( m_lblMemoryTime[i] );
							m_lblMemoryTime[i].Dispose();
						}
					}
				}
			}
			catch( Exception e )
			{
				Debug.WriteLine( e.ToString() );
			}
			// This second try block nulls the array even when the removal loop threw. Because of
			// the null checks, a later call does nothing.
			try
			{
				if( m_lblMemoryTime != null )
				{
					m_lblMemoryTime = null;
				}
			}
			catch( Exception e )
			{
				Debug.WriteLine( e.ToString() );
			}
		}
		
		private int CenterSplitter_Move(object sender, EventArgs e)
		{
			//２ペインの左端のビューとセンターパネルＬＥＦＴの場所を合わせる
			panel3.Left = splitter3.Left;
			return 0;
		}

		private int CenterPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			center_move_start = 0;
			return 0;
		}

		private int CenterPanel_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a drag. center_X keeps the grab offset inside the panel,
			// which CenterPanel_MouseMove subtracts from each later e.X.
			if( e.Button == MouseButtons.Left )
			{
				center_move_start = 1;
				center_X = e.X;
				center_resize_start = 1;
			}
			return 0;
		}

		private int CenterPanel_LocationChanged(object sender, EventArgs e)
		{
			if( 1 == center_resize_start )
			{
				// This stores panel1's share of the client width in ten-thousandths, using integer
				// division. For example, panel1 at 300 with a client width of 1200 gives 2500.
				center_height = panel1.Width * 10000 / 
					this.ClientSize.Width;
			}
			return 0;
		}

		private int Device_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Paint failures are written to the debug output and swallowed, so the handler
				// returns 0 either way.
				CListUtil.Paint3D( e.Graphics, panelDev3D );
			}
			catch( Exception exc )
			{
				Debug.WriteLine( exc.ToString() );
			}
			return 0;
		}

		private int DeviceFileList_DragEnter(object sender, 
			System.Windows.Forms.DragEventArgs e)
		{
			// Scroll, Copy and Move are all offered whatever the dragged data is. The folder list
			// below offers only Copy.
			e.Effect = DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move;
			return 0;
		}

		private int DeviceFileList_DragLeave(object sender, EventArgs e)
		{
			// listView1 is invalidated after DrawLine, so the whole list repaints once the drag
			// leaves it.
			m_lstUtil.DrawLine( listView1, 0 );
			listView1.Invalidate();
			return 0;
		}

		private int DeviceFileList_Click(object sender, EventArgs e)
		{
			// Clicks are ignored while m_bIsSelectByDrag is set. Otherwise the result of
			// SelectDeviceFileListItem becomes the handler's result.
			if( m_bIsSelectByDrag ) 
			{
				return 0;
			}

			if( (Control.ModifierKeys & Keys.Shift) == Keys.Shift )
			{
				m_bIsShiftDown = true;
				m_bIsSecureSelectedIdx = false;		// リスト変わるので不要にする
			}

			return SelectDeviceFileListItem();
		}

		private unsafe int DeviceFileList_DoubleClick( object sender, EventArgs e ) 
		{	
			// 再生するファイルをセットしてからプレイ画面に移る
			if( (IntPtr)m_pVoicePlayer != IntPtr.Zero )
			{
				// The byte 1 is written at offset 3024 of the memory that m_pVoicePlayer points
				// to, and only when that pointer is non-null. button10_Click then runs with a null
				// EventArgs in either case.
				Runtime.Marshal.WriteByte( (IntPtr)m_pVoicePlayer, 3024, 1 );
			}
			
			button10_Click( sender, null );
			
			return 0;
		}

		private int DeviceFolderList_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
			return 0;
		}

		private int DeviceFolderList_DragLeave(object sender, EventArgs e)
		{
			m_lstUtil.DrawLine( listView3, 0 );
			m_lstUtil.ClearDropHighlight( listView3 );
			return 0;
		}

		private int PC_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				CListUtil.Paint3D( e.Graphics, panelPC3D );
			}
			catch( Exception exc )
			{
				Debug.WriteLine( exc.ToString() );
			}
			return 0;
		}

		private int PCFileList_DragLeave( object sender, EventArgs e )
		{
			m_lstUtil.ClearDropHighlight( listView2 );
			m_lstUtil.ResetHilitedIndex();
			return 0;
		}

		private int PCFileList_Click(object sender, EventArgs e)
		{
			if( m_bIsSelectByDrag ) 
			{
				return 0;
			}

			if( (Control.ModifierKeys & Keys.Shift) == Keys.Shift )
			{
				m_bIsShiftDown = true;
				m_bIsSecureSelectedIdx = false;		// リスト変わるので不要にする
			}

			return SelectPCFileListItem();
		}

		private int PCToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The action depends on the button's position in toolBar1.Buttons, so reordering the
			// buttons changes what each one does. Index 3 does nothing.
			switch( toolBar1.Buttons.IndexOf(e.Button) )
			{
				case 0:		// back
					BackHistory( 0 );
					break;
				case 1:		// forward
					ForwardHistory( 0 );
					break;
				case 2:		// 「一つ上へ移動」ボタン
					MoveParentDirectory();
					break;
				case 3:		// -
					break;
				case 4:	// 種別選択 
					Rectangle r = toolBarButton9.Rectangle;
					Point p;
					Point m_toolBarMainLoc = this.toolBar1.Location;
					Point m_toolBarPCLoc = this.panel4.Location;
					Point m_toolPanelloc = this.toolBar1.Location;

					// The menu point lies just below button 4. For example, r.X 100 with panel4.X
					// 400 gives x 500, and a main toolbar height of 30 plus r.Height 22 plus r.Y 2
					// plus toolBar1.Y 0 gives y 54.
					p = new Point( r.X + m_toolPanelloc.X + m_toolBarPCLoc.X,
									this.m_toolBarMain.Height + r.Height + r.Y + m_toolBarMainLoc.Y );
					ShowContextMenu_PCFileType( p );
					break;
				default:
					break;
			}
			return 0;
		}

		private int PCToolBar2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch( m_toolBarPC.Buttons.IndexOf(e.Button) )
			{
				case 0:		// 「切り取り」ボタン
					CutPC();
					break;
				case 1:		// 「コピー」ボタン
					CopyPC();
					break;
				case 2:		// 「貼り付け」ボタン
					// The locate path and the tree node are set before the paste. Because of the
					// as cast, m_treeCurrent becomes null when the selected node is not a
					// FolderNode.
					m_strCurrentLocatePath = m_strCurrentSearchPath;
					m_treeCurrent = treeView2.SelectedNode as FolderNode;
					ExecuteClippingData( (CLIPPING_DATA_PASTE_TYPE)4 );
					break;
				case 3:
					Rectangle r = m_tbtnPCSort.Rectangle;
					Point p;
					Point m_toolBarPCLoc = this.m_toolBarPC.Location;
					Point m_tooptionBarLoc = this.m_toolBarPC.Location;
					Point m_toolPanelloc = this.panel4.Location;

					p = new Point( r.X + +m_toolPanelloc.X + m_tooptionBarLoc.X,
									this.m_toolBarMain.Height + r.Height + r.Y + m_toolBarPCLoc.Y );
					ShowContextMenu_PCArrangeIcons( p );
					break;
				case 4:		// 「新規作成」ボタン
					m_strCurrentLocatePath = m_strCurrentSearchPath;
					CreatePCNewFolder();
					break;
				case 5:		// 表示切替ボタン
					// The view toggles: Details switches to large pictures, and any other view
					// switches to Details.
					if( listView2.View == View.Details ) 
					{
						ChangePCListLargePic();
					} 
					else 
					{
						ChangePCListDetail();
					}
					break;
			}
			return 0;
		}

		private int DeviceToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// There is no default case, so an index above 5, or -1 for a button not in the
			// collection, does nothing.
			switch( m_toolBarDevice.Buttons.IndexOf(e.Button) )
			{
				case 0:		// 「一つ上へ移動」ボタン
					DeviceUp();
					break;
				case 1:		// 「一つ下へ移動」ボタン
					DeviceDown();
					break;
				case 2:
					Rectangle r = m_tbtnDeviceSort.Rectangle;
					Point p;
					Point m_toolBarDevLoc = this.m_toolBarDevice.Location;
					Point m_toolPanelloc = this.m_toolBarDevice.Location;

					p = new Point( r.X + m_toolPanelloc.X,
									this.m_toolBarMain.Height + r.Height + r.Y + m_toolBarDevLoc.Y );
					ShowContextMenu_ICDSort( p );
					break;
				case 3:		// 「新規フォルダ」ボタン
					CreateDeviceNewFolder( null );
					break;
				case 4:		// 「フォルダアイコン変更」ボタン
					ChangeFolderIcon();
					break;
				case 5:		// 表示切替ボタン
					if( listView1.View == View.Details ) 
					{
						ChangeDeviceListLargePic();
					} 
					else 
					{
						ChangeDeviceListDetail();
					}
					break;
			}
			return 0;
		}
		
		private int MainBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Tags are compared as object references, and the first matching branch wins. Each
			// button therefore needs its own Tag instance, otherwise an earlier branch captures
			// the click.
			if( e.Button.Tag == m_tbtnMainDelete.Tag )
			{
				DeleteFolderAndFile();
			}
			else if( e.Button.Tag == m_tbtnMainUndo.Tag )
			{
				menuItem17_Click(sender, e);
			}
			else if( e.Button.Tag == m_tbtnMainAllSave.Tag )
			{
				menuItem47_Click(sender, e);
			}
			else if( e.Button.Tag == m_tbtnMainSelectIcd.Tag )
			{
				SelectICRecorder();
			}
			else if( e.Button.Tag == m_tbtnMainSetupIcd.Tag )
			{
				SetupICRecorder();
			}
			else if( e.Button.Tag == m_tbtnMainVoiceRecognition.Tag )
			{
				VoiceRecognition();
			}
			else if( e.Button.Tag == m_tbtnMainMail.Tag )
			{
				SendMail();
			}
			else if( e.Button.Tag == m_tbtnMainCDRec.Tag )
			{
				ExecuteCDRecorder();
			}
			else if( e.Button.Tag == m_tbtnMainSimplePlayer.Tag )
			{
				ConvertSimplePlayerMode();
			}
			else if( e.Button.Tag == m_tbtnMainOption.Tag )
			{
				ShowOptionForm();
			}
			else if( e.Button.Tag == m_tbtnMainHelp.Tag )
			{
				ShowHelpTopics();
			}

			return 0;
		}

		private int SaveButton_Click(object sender, EventArgs e)
		{
			SaveDevice();
			return 0;
		}

		private int AddButton_Click(object sender, EventArgs e)
		{
			AddDevice( true, DEVICE_ADD_TYPE.FOLDER_ADD, -1 );
			return 0;
		}

		/// <summary>
		/// Starts a drag from list lv (1 device, 2 PC, 3 device folders) using the format named by
		/// resource strFormatKey. A right-button drag returns -1, and a PC drag is refused while Copy
		/// is disabled. Any other lv does nothing but still returns 0.
		/// </summary>
		private int ListView_ItemDrag(object sender, ItemDragEventArgs e, string strFormatKey, int lv)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				return -1;
			}

			// DataFormats.GetFormat registers the resource string as a format name if it is new. A
			// drop target must look up the same resource key to read e.Item back.
			DataObject dragData = new DataObject(
				DataFormats.GetFormat(GetStringResource(strFormatKey)).Name, e.Item);

			if( lv == 1 )
			{
				listView1.DoDragDrop(dragData, DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move);
			}
			else if( lv == 2 )
			{
				if( false == m_tbtnPCCopy.Enabled )
				{
					return -1;
				}
				listView2.DoDragDrop(dragData, DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move);
			}
			else if( lv == 3 )
			{
				// listView3 becomes the active control before DoDragDrop, which does not return
				// until the drag ends.
				this.ActiveControl = listView3;
				listView3.DoDragDrop(dragData, DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move);
			}

			return 0;
		}

		private int PCTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			// The wait cursor is reset straight after m_ExpandFlg is cleared. e.Cancel is never
			// set, so the collapse always proceeds.
			this.Cursor = Cursors.WaitCursor;

			m_ExpandFlg = 0;

			this.Cursor = Cursors.Default;

			return 0;
		}

		private int Main_Resize(object sender, EventArgs e)
		{
			// Clearing center_resize_start here stops CenterPanel_LocationChanged from updating
			// center_height until the next left MouseDown.
			device_resize_start = 0;
			pc_resize_start = 0;
			center_resize_start = 0;
			play_resize_start = 1;
			ResizeMainFormPlayerView();

			ResizeMainFormShowTitle();
			if( !m_bSetABRepeat )
			{
				// Without an A-B repeat, the B marker is moved to the right end of the slider. For
				// example, a width of 400 and nWidth of 8 give 392.
				m_SliderCommon.SetRepBPoint( m_SliderCommon.m_stSliderBar, pnlSliderBar.Width-m_SliderCommon.m_stSliderBar.RepB.nWidth );
			}
			m_lLastSliderSize = m_SliderCommon.GetSliderSize( m_SliderCommon.m_stSliderBar);
			// The bookmark icons are rebuilt after m_lLastSliderSize holds the new slider size.
			DeleteBookmarkIcon();
			MakeBookmarkIcon();
			
			// サムネイル
			ResizeMainFormThumbnailView();

			// ツールバー表示時はその下にパネルを配置
			if( 0 != ToolBarState )
			{
				// panel7 fills the space between the main toolbar and panel8. For example, a
				// toolbar height of 40 and panel8.Top of 500 give Top 40 and Height 460.
				panel7.Top = m_toolBarMain.Height;
				panel7.Height = panel8.Top - m_toolBarMain.Height;
			}
			else
			{
				panel7.Top = 0;
				panel7.Height = panel8.Top;
			}

			panel7.Width = this.ClientSize.Width;
			panel3.Height = panel7.Height;

			// センターパネルにボタン配置
			button1.Top = panel3.Height / 2 - button1.Height - 10;
			button2.Top = panel3.Height / 2 + 10;

			ResizeMainFormDeviceView();
			ResizeMainFormPCView();
			ResizeMainFormCenterView();
			ResizeMainFormCenterPanel();

			// The progress bar keeps a fixed width of 80 while panel1 is 329 or narrower.
			// Otherwise it stretches from its own X to the right edge of panelDevInfo.
			// CenterPanel_MouseMove applies the same rule.
			if (panel1.Width <= 329 )
			{
				progressBar1.Width = 80;
			}
			else
			{
				var mPoint = progressBar1.Location;
				progressBar1.Width = panelDevInfo.Width - mPoint.X;
			}
			initMemoryMark();

			// Update paints the invalidated areas immediately instead of waiting for the message
			// queue.
			panel1.Update();
			panel3.Update();
			button1.Update();
			button2.Update();
			panel4.Update();
			panel12.Update();
			panel6.Update();
			panelDev3D.Update();
			panelPC3D.Update();
			return 0;
		}

		private int CenterPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( 1 == center_move_start )
			{
				// The new Left is panel3.Left plus e.X minus center_X, clamped to at least 50 and
				// at most ClientSize.Width minus panel3.Width minus 50. For example, Left 300,
				// center_X 5 and e.X 25 give 320.
				if( ( panel3.Left - center_X + e.X ) < 50 )
				{
					panel3.Left = 50;
				}
				else if( ( panel3.Left - center_X + e.X ) > ( -50 - panel3.Width + this.ClientSize.Width ) )
				{
					panel3.Left = -50 - panel3.Width + this.ClientSize.Width;
				}
				else
				{
					panel3.Left = panel3.Left - center_X + e.X;
				}
				// panel1's width follows the divider, so the device side always ends where panel3
				// begins.
				panel1.Width = panel3.Location.X;

				if (panel1.Width <= 329 )
				{
					progressBar1.Width = 80;
				}
				else
				{
					var mPoint = progressBar1.Location;
					progressBar1.Width = panelDevInfo.Width - mPoint.X;
				}
				panel1.Update();
				panel3.Update();
				button1.Update();
				button2.Update();
				panel4.Update();
				// Refresh invalidates and repaints the 3D border panels so that Paint3D draws them
				// at the new size.
				panelDev3D.Refresh();
				panelPC3D.Refresh();
			}
			return 0;
		}

		/// <summary>
		/// [ファイル]メニュー ＞[メール送信]メニューをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private int MenuFileMail( object sender, System.EventArgs e )
		{
			SendMail();
			return 0;
		}

		private int MenuFileChangeFileName(object sender, System.EventArgs e)
		{
			// Like paste and new folder, renaming first copies the search path into
			// m_strCurrentLocatePath.
			m_strCurrentLocatePath = m_strCurrentSearchPath;
			UpdateFolderAndFileName();
			return 0;
		}

		private void BookMarkEditRedrawListView(int nEditType, CListItemSelectOrder lstOrder, BookmarkEdit bmeEdit)
		{
			int markIndex;
			String strTitlePath;
	
			// For type 2, the mark index is the last item's ImageIndex; for any other type it is
			// the item's list Index. The title path is used only when m_bExist is true, otherwise
			// an empty string is passed.
			strTitlePath = bmeEdit.GetTitlePath();
			if( 2 == nEditType )
			{
				// PC
				markIndex = lstOrder. GetLastItem().ImageIndex;
				if( true == bmeEdit.GetBMTitleInfo().m_bExist )
				{
					m_PCFileView.ReplaceImageList( strTitlePath, markIndex );
				}
				else
				{
					m_PCFileView.ReplaceImageList( string.Empty, markIndex );
				}
			}
			else
			{
				// device
				markIndex = lstOrder. GetLastItem().Index;
				if( true == bmeEdit.GetBMTitleInfo().m_bExist )
				{
					m_DEVFileView.ReplaceImageList( strTitlePath, markIndex );
				}
				else
				{
					m_DEVFileView.ReplaceImageList( string.Empty, markIndex );
				}
			}
		}

		private int SetDivideDuration(DivideForm divideForm, string strDuration)
		{
			// An empty string gives 0. Otherwise the text is split on the resource delimiters into
			// hours, minutes and seconds, and converted to milliseconds. For example, "01:02:03"
			// gives 3600000 plus 120000 plus 3000, which is 3723000. Fewer than three parts or
			// non-numeric parts throw.
			if(strDuration.Equals(string.Empty))
			{
				divideForm.SetDivideFileDuration(0);
			}
			else
			{
				string[] strParts;
				int duration, hour, min;

				char[] delimiters = ConvertTool.GetString("STR_DELIMITER_COLON").ToCharArray();
				strParts = strDuration.Split(delimiters);
				
				hour = Convert.ToInt32(strParts[0])*1000*60*60;		// 時間を収録時間に
				min = Convert.ToInt32(strParts[1])*1000*60;	// 分を収録時間に
				duration = Convert.ToInt32(strParts[2])*1000 + min + hour;	// 秒を加えて収録時間に
				divideForm.SetDivideFileDuration(duration);
			}
			return 0;
		}

		private int CheckPCFileTypeInDivide(ref int nPCDivideType, IntPtr pIaf, IntPtr pIn, 
			IntPtr pOut , ref string strSelectFileName )
		{
			// The file type is read from pOut element 0 before command 1 runs, so the caller must
			// have left the type there. Command 1 then replaces that element with a pointer to the
			// ANSI file name.
			int iPCFileType = Module1.VariantGetInt( Module1.VariantArrayElementAt(pOut, 0) );
			CIcdCommon.IcdAPFileCommandGet( pIaf, 1, pIn, pOut );
			// The name is copied out before command 21, because that command reuses pOut element 0
			// for its result read below.
			strSelectFileName = Runtime.Marshal.PtrToStringAnsi( Module1.VariantGetVoidPtr( Module1.VariantArrayElementAt(pOut, 0) ) );
			if( iPCFileType == 3 )
			{
				// wavファイルの時には再生不可ファイルチェック実施
				if( !CIcdCommon.IcdAPFileCommandGet( pIaf, 21, pIn, pOut ) )
				{
					Module1.ShowFormMessageBox( this,
						"分割例外エラー",
						ConvertTool.GetString( "FORM_CAPTION_TITLE" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning );
					return -1;
				}
				switch( Module1.VariantGetInt( Module1.VariantArrayElementAt(pOut, 0) ) )
				{
					case 2:
					case 5:
					case 7:
					case 9:
						Module1.ShowFormMessageBox( this,
							"'" + strSelectFileName + "'"
							+ ConvertTool.GetString( "FORM_DIV_MSG_FILE_CANNOT_DIVIDE" ),
							this.GetStringResource( "FORM_CAPTION_TITLE" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning );
						return -1;
					default:
						break;
				}
				// Type 3 gives 1 and type 6 gives 2. Every refusal returns -1 with nPCDivideType
				// left unchanged.
				nPCDivideType = 1;
			}
			else if( iPCFileType == 6 )
			{
				nPCDivideType = 2;
			}
			else
			{
				Module1.ShowFormMessageBox( this,
					"'" + strSelectFileName + "'"
					+ GetStringResource( "FORM_DIV_MSG_FILE_CANNOT_DIVIDE" ),
					this.GetStringResource( "FORM_CAPTION_TITLE" ),
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning );
				return -1;
			}

			return 0;
		}

		private int IsNotFocusedInAllList(ref bool bFocus)
		{
			// bFocus is only ever set to true, when none of the four controls has focus. The
			// caller must initialise it to false.
			bool boolSelectedListDev;
			bool boolSelectedListPC;
			bool boolSelectedListFolder;
			bool boolSelectedListTree;

			// 選択されているのはどのListViewか
			boolSelectedListDev = this.listView1.Focused;
			boolSelectedListPC = this.listView2.Focused;
			boolSelectedListFolder = this.listView3.Focused;
			boolSelectedListTree = this.treeView2.Focused;

			if( false == boolSelectedListDev	// どのListViewにもフォーカス無し
				&& false == boolSelectedListPC
				&& false == boolSelectedListFolder
				&& false == boolSelectedListTree )
			{
				bFocus = true;
			}

			return 0;
		}

		private unsafe int SetEnableToolbarInPCFile()
		{
			int i;

			// The flags start with every bit set. One selection takes that item's flags, and
			// several selections AND all items together, so a bit survives only if every item has
			// it. For example, 0xC and 0x8 give 0x8, which enables Delete. With nothing selected
			// the value stays all ones.
			uint uiRenewF = 0xFFFFFFFF;

			if( 1 == this.listView2.SelectedItems.Count )
			{
				uiRenewF = m_PCFileView.GetRenewFileSystem( ((ListItemFile)listView2.SelectedItems[0].Tag).m_pIaf );
			}
			if( 1 < this.listView2.SelectedItems.Count )
			{
				for( i = 0; i < this.listView2.SelectedItems.Count; ++i )
				{
					uiRenewF &= m_PCFileView.GetRenewFileSystem(((ListItemFile)listView2.SelectedItems[i].Tag).m_pIaf);
				}
			}

			// Buttons are only switched on in this part and only switched off in the checks below.
			// Any button that no branch touches keeps the state it had on entry.
			if( ( uiRenewF & 8u ) != 0  )
			{
				// メインツールバー削除ボタンの設定
				m_tbtnMainDelete.Enabled = true;
			}
			if( 1 == this.listView2.SelectedItems.Count )
			{
				// メインツールバーメール送信ボタンの設定
				m_tbtnMainMail.Enabled = true;
			}
			if( true == m_bExistDragon )
			{	// メインツールバー音声認識ボタンの設定
				m_tbtnMainVoiceRecognition.Enabled = true;
			}

			// アンマウント状態にドライブ取られた場合にツールバーボタンを消す
			for(i=0; i<listView2.SelectedItems.Count; ++i )
			{
				// Sub-item 7 holds the path tested for each selected item, so every row needs at
				// least eight sub-items.
				if( CUnitFolder.isDrive(listView2.SelectedItems[i].SubItems[7].Text)==0 )
				{
					m_tbtnMainVoiceRecognition.Enabled = false;//音声認識実行不能(マウントされてない)
				}
			}
			
			// パソコンのドライブをアンマウント状態にすると・・・
			if( CUnitFolder.isDrive(m_strCurrentLocatePath) == 0 )
			{
				m_tbtnMainDelete.Enabled = false;
				m_tbtnMainMail.Enabled = false;
				m_tbtnMainSimplePlayer.Enabled = false;
				m_tbtnMainVoiceRecognition.Enabled = false;//音声認識実行不能
			}

			// マイドキュメントを選択した場合にツールバーボタンを消す
			String mydoc = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			String strItemPath;
			ListViewItem item;	
			for( i = 0; i < this.listView2.SelectedItems.Count; ++i )
			{
				item = listView2.SelectedItems[i];
				if( item != null )
				{
					strItemPath = CListUtil.GetPathFromPCFileList( listView2, item.Index);
					if ( (CUnitFolder.isDrive(strItemPath) == 0) || (mydoc.Equals( strItemPath )) )
					{
						m_tbtnMainDelete.Enabled = false;
						m_tbtnMainMail.Enabled = false;
						m_tbtnMainVoiceRecognition.Enabled = false;//音声認識実行不能[フォルダの場合]
						break;
					}
				}
			}
			
			if( IsSelectedDirectory() == 0 )
			{	// フォルダ選択時
				m_tbtnMainMail.Enabled = false;
				m_tbtnMainVoiceRecognition.Enabled = false;
			}
			return 0;
		}

	}
}
