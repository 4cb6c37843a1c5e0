/*
 * Support types for a PC-side folder tree and file list. FolderNode attaches a shell item id list
 * to each TreeView node and can free a whole subtree. CPCFolderView wraps the TreeView, its main
 * node and an icon id list. CPCFileView wraps the ListView, with sort state, selection and search
 * flags, and it adds file entries and then redraws the selected tree folder. CUnitFolder turns
 * GetDriveTypeA and directory checks into 1/0 results.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using IcdInfo;

/// <summary>
/// Pairs a device file's path and full path with its folder and message numbers; both strings are
/// copied with string.Copy.
/// </summary>
internal class ListItemDevice: Object
{
	public string		m_strDeviceFilePath;
	public string		m_strDeviceFileFullPath;
	public int			m_nFolderNo;
	public int			m_nMessageNo;

	public ListItemDevice( string strPath, string strFullPath, int nFolderNo, int nMessageNo )
	{
		m_strDeviceFilePath		= string.Copy(strPath);
		m_strDeviceFileFullPath	= string.Copy(strFullPath);
		m_nFolderNo				= nFolderNo;
		m_nMessageNo			= nMessageNo;
	}
}

/// <summary>
/// Holds a raw CIcdApFile pointer and does nothing to free it.
/// </summary>
unsafe internal class ListItemFile : Object
{
	public CIcdApFile* m_pIaf;

	public ListItemFile( CIcdApFile* pIaf )
	{
		m_pIaf = pIaf;
	}
}

unsafe internal partial class FolderNode : System.Windows.Forms.TreeNode
{
	/// <summary>
	/// Starts null; the constructor sets only the id list.
	/// </summary>
	public IShellFolder*	m_pShellFolder;
	public _ITEMIDLIST*	m_pidl;
	public uint				m_RenewFlag;

	public FolderNode( string text, _ITEMIDLIST* pidl ):base(text)
	{
		m_pidl				= pidl;
		m_pShellFolder		= null;		//NULLで初期化
		m_RenewFlag			= 0;
	}

	public void Release()
	{
		// Children are released from the last index down, because each child's Release removes it
		// from Nodes; the indices still to be visited then stay valid.
		for( int n=Nodes.Count-1; n >= 0; n-- )
			((FolderNode)Nodes[n]).Release();
		this.Remove();
		// The id list must come from the COM task allocator, since it is freed with FreeCoTaskMem
		// after the node is detached.
		Marshal.FreeCoTaskMem( (IntPtr)m_pidl );
	}
} // end of class FolderNode

unsafe internal class TreeItemList
{
	public	_ITEMIDLIST*	m_pidl;

	public TreeItemList( _ITEMIDLIST* pidl )
	{
		m_pidl = pidl;
	}
}

unsafe internal partial class CPCFolderView
{
	private System.Windows.Forms.TreeView						m_TreeView				= null;
	private FolderNode						m_MainNode				=null;
	private StringCollection				m_clLeaveFolder;
	private string							m_DesktopPath			=null;
	private ArrayList						 m_ImageIcon;
	private System.Windows.Forms.TreeNode	 m_CutIconNode			=null;

	public CPCFolderView(  System.Windows.Forms.TreeView tree )
	{
		m_TreeView = tree;
		m_CutIconNode = null;
	}

	public int ShowTreeFolder(  FolderNode node )
	{
		return ShowTreeFolder(  node, false );
	}

	// アイコンイメージリストを作成
	public void SetImageList()
	{
		m_ImageIcon = new ArrayList();
		m_ImageIcon.Clear();
	}

	// TreeView の各フォルダノードでリフレッシュ
	public void RefreshPCFolderView( FolderNode node )
	{
		// Reloads this node with the second argument true, then recurses only into expanded
		// children; collapsed branches are not refreshed. The child count is read again on each
		// pass.
		ShowTreeFolder( node, true );
		int n = 0;
		if( n < node.Nodes.Count )
		do
		{
			if( ((FolderNode)node.Nodes[n]).IsExpanded )
			RefreshPCFolderView( (FolderNode)node.Nodes[n] );
			n++;
		} while( n < node.Nodes.Count );
	}

	public void RefreshPCFolderView()
	{
		RefreshPCFolderView(false);
	}

	public void SelectMyComputer()
	{
		// Requires m_MainNode to be set. Only direct children are scanned, and the first whose
		// FullPath equals the localized SKIP_FOLDER string is selected; with no match the
		// selection is left unchanged.
		System.Windows.Forms.TreeNode node = m_MainNode.FirstNode;
		if(node != null)
		{
			do{
				if( node.FullPath.Equals( ConvertTool.GetString("SKIP_FOLDER")) )
				{
					m_TreeView.SelectedNode = node;
					return;
				}
				node = node.NextNode;
			}while( node != null );
		}
	}



	public int SearchIconIndex( int Index )
	{
		// BinarySearch needs m_ImageIcon sorted in ascending order. Every negative result is
		// reduced to -1; for example, with {3,7,9}, searching 7 gives 1 and searching 8 gives -1.
		int nRet = m_ImageIcon.BinarySearch(Index);
		if( 0 <= nRet )
		{
			return nRet;
		}
		else
		{
			return (-1);
		}
	}

	public virtual System.Windows.Forms.TreeView PCTreeView
	{
		get
		{
			return m_TreeView;
		}
	}

	public virtual FolderNode MainNode
	{
		get
		{
			return m_MainNode;
		}
	}

	public virtual StringCollection LeaveFolder
	{
		get
		{
			return m_clLeaveFolder;
		}
	}

	public virtual string DesktopPath
	{
		get
		{
			return m_DesktopPath;
		}
	}
} // end of class CPCFolderView

unsafe internal partial class CPCFileView
{
	private System.Windows.Forms.ListView m_ListView				= null;
	private CPCFolderView				m_PCFolderView			= null;
	private CConditionalList			m_pCList;

	private ArrayList					m_PCListTitleImage;
	private ArrayList					m_PCImageIndex;
	/// <summary>
	/// Starts at -1 and is read and written through VoiscapePasteCnt.
	/// </summary>
	private int							m_nVoiscapePaste			= -1;
	private int							m_nColumn;
	private int							m_nOrder;
	private System.Windows.Forms.ImageList m_SortMarkList;
	private bool						m_bSelectedFlg				= false;
	private System.Drawing.Image		m_LargeVoisIcon;
	private System.Drawing.Image		m_SmallVoisIcon;
	private ArrayList					m_lstListViewItems;
	private bool						m_bSearchEnd				= false;
	/// <summary>
	/// A public Mutex, created unowned by this constructor.
	/// </summary>
	public Mutex						m_pMutex;

	/// <summary>
	/// When set, the next tree redraw after a file is added passes true; DirWatch_Create and
	/// DirWatch_Create_Combine then reset it, so it covers one redraw only.
	/// </summary>
	public  bool						m_PCFolderSortFlg			= false;
	public  int							m_SearchID					= 0;

	public CPCFileView( System.Windows.Forms.ListView list, CPCFolderView pcFolderView, System.Windows.Forms.ImageList SortMarkList, System.Drawing.Image LargeIcon, System.Drawing.Image SmallIcon )
	{
		m_ListView = list;
		m_PCFolderView = pcFolderView;
		m_SortMarkList = SortMarkList;
		m_pCList = new CConditionalList();
		m_pMutex = new Mutex();

		m_PCListTitleImage = new ArrayList();

		m_PCImageIndex = new ArrayList();
		m_PCFolderSortFlg = false;
		m_nVoiscapePaste = -1;
		m_SearchID = 0;

		m_LargeVoisIcon = LargeIcon;
		m_SmallVoisIcon = SmallIcon;

		m_lstListViewItems = new ArrayList();
	}

	/// <summary>
	/// ファイルをファイルリストに追加
	/// </summary>
	/// <param name="pIaf">追加するファイル</param>
	unsafe public void DirWatch_Create( CIcdApFile* pIaf /*ファイル*/ )
	{
		System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();

		ShowFileInfo(  item, pIaf);
		AddFileList( item );
		// Redraws the folder currently selected in the tree, passing the sort flag.
		m_PCFolderView.ShowTreeFolder( (FolderNode)m_PCFolderView.PCTreeView.SelectedNode, m_PCFolderSortFlg );
		m_PCFolderSortFlg = false;
	}

	/// <summary>
	/// ファイルをファイルリストに追加（グループ化情報付き）
	/// 追加先のインデックス指定あり
	/// </summary>
	/// <param name="pIaf">追加するファイル</param>
	/// <param name="nIndex">挿入先のインデックス</param>
	unsafe public void DirWatch_Create_Combine( CIcdApFile* pIaf /*ファイル*/, int nIndex /*挿入先のインデックス*/ )
	{
		System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();

		ShowFileInfo(  item, pIaf);
		// Unlike DirWatch_Create, this places the item at nIndex instead of appending it.
		InsertFileList( item, nIndex );

		m_PCFolderView.ShowTreeFolder( (FolderNode)m_PCFolderView.PCTreeView.SelectedNode, m_PCFolderSortFlg );
		m_PCFolderSortFlg = false;
	}


	/// <summary>
	/// リストにアイテム追加
	/// </summary>
	/// <param name="pItem">追加するリストアイテムのポインタ</param>
	public void AddFileList( System.Windows.Forms.ListViewItem pItem)
	{
		AddFileList( pItem, false );
	}

	public void RemoveImageList()
	{
		// Empties both ListView image lists together with the title-image and icon-id lists.
		m_ListView.LargeImageList.Images.Clear();
		m_ListView.SmallImageList.Images.Clear();
		this.m_PCListTitleImage.Clear();
		m_PCImageIndex.Clear();
	}

	/// <summary>
	/// ファイルリストのイメージリストを検索
	/// </summary>
	/// <param name="Index">検索するアイコンID</param>
	/// <returns></returns>
	public int SearchIconIndex( int Index )
	{
		// Same lookup as CPCFolderView.SearchIconIndex, with m_PCImageIndex kept in ascending
		// order.
		int nRet = m_PCImageIndex.BinarySearch(Index);
		if( 0 <= nRet )
		{
			return nRet;
		}
		else
		{
			return (-1);
		}
	}

	/// <summary>
	/// ファイルリストのソート（ドラッグ＆ドロップ時）
	/// </summary>
	/// <param name="Column">ソートする列</param>
	/// <param name="Order">順序</param>
	/// <param name="SortMarkList">ソートマークのイメージリスト</param>
	public void SortPCFileList( int Column, int Order, System.Windows.Forms.ImageList SortMarkList )
	{
		m_nColumn = Column;
		m_nOrder = Order;

		CIcdCommon.SetSortIcon( m_ListView, Column, Order, SortMarkList );
		// Assigning ListViewItemSorter makes the ListView sort at once; the comparer also receives
		// the tree's main node.
		m_ListView.ListViewItemSorter = new ListViewItemComparer( Column, Order, m_PCFolderView.MainNode ); 
	}


	/// <summary>
	/// 選択状態の解除
	/// </summary>
	public void CancelSelection()
	{
		int n = 0;
		// The do-while is guarded so that an empty list is skipped; every item loses both
		// selection and focus.
		if( n < m_ListView.Items.Count )
		do
		{
			m_ListView.Items[n].Selected = false;
			m_ListView.Items[n].Focused = false;
			n++;
		} while( n < m_ListView.Items.Count );
	}
	/// <summary>
	/// ファイルリストアイテム選択フラグ取得
	/// </summary>
	/// <returns>ファイルリストアイテム選択フラグ</returns>
	unsafe public bool GetSelectedFlg()
	{
		return m_bSelectedFlg;
	}
	
	/// <summary>
	/// ファイルリストアイテム選択フラグ設定
	/// </summary>
	unsafe public void SetSelectedFlg()
	{
		m_bSelectedFlg = true;
	}

	/// <summary>
	/// ファイルリストアイテム選択フラグクリア
	/// </summary>
	unsafe public void ResetSelectedFlg()
	{
		m_bSelectedFlg = false;
	}

	/// <summary>
	/// 表示用リストアイテムクリア
	/// </summary>
	unsafe public void ClearListItem()
	{
		// Clears the backing item list as well as the visible items.
		m_lstListViewItems.Clear();

		m_ListView.Items.Clear();
	}

	public virtual int VoiscapePasteCnt
	{
		set
		{
			m_nVoiscapePaste = value;
		}

		get
		{
			return m_nVoiscapePaste;
		}
	}

	public virtual CConditionalList LeaveFolder
	{
		get
		{
			return m_pCList;
		}
	}

	public void SetSerachEnd( bool bFlg )
	{
		// Stores the search-end flag that GetSerachEnd returns.
		m_bSearchEnd = bFlg;
	} 

	public bool GetSerachEnd()
	{
		return m_bSearchEnd;
	}

	public virtual ArrayList TitleImage
	{
		get
		{
			return m_PCListTitleImage;
		}
	}
} // end of class CPCFileView

public class CUnitFolder
{
	public CUnitFolder()
	{
		

	}

	[DllImport("kernel32.dll")]
	unsafe private static extern uint GetDriveTypeA( sbyte* lpRootPathName );

	unsafe public static int isFloppyDrive( string path )
	{
		IntPtr hGMemHand;
		// The path is marshalled to a temporary ANSI buffer for GetDriveTypeA and freed right
		// after the call; the API expects a root path such as "A:\".
		hGMemHand = Marshal.StringToHGlobalAnsi( path );
		uint nType = GetDriveTypeA((sbyte*)hGMemHand);
		Marshal.FreeHGlobal( hGMemHand );
		if( nType == 2 )// '2' DRIVE_REMOVABLE:
		{
			return 1;
		}
		return 0;
	}

	unsafe public static int isCdDrive( string path )
	{
		IntPtr hGMemHand;
		hGMemHand = Marshal.StringToHGlobalAnsi( path );
		uint nType = GetDriveTypeA((sbyte*)hGMemHand);
		Marshal.FreeHGlobal( hGMemHand );
		if( nType == 5 )// '5' DRIVE_CDROM:
		{
			return 1;
		}
		return 0;
	}

	public static int isDirectory( string path )
	{
		// Returns 1 when the directory exists, otherwise 0.
		return System.IO.Directory.Exists( path ) ? 1 : 0;
	}

	public static int isDrive( string path )
	{
		// Tests only whether Path.GetFullPath accepts the string, so any path that can be
		// normalized returns 1, drive or not. Only ArgumentException is caught, and the result
		// string is not used.
		try
		{
			string str = System.IO.Path.GetFullPath(path);
		}
		catch( ArgumentException exc)
		{
			System.Diagnostics.Debug.WriteLine(exc.ToString());
			return 0;
		}
		return 1;
		
	}

	unsafe public static int isAvailableDrive( string path )
	{
		IntPtr hGMemHand;
		hGMemHand = Marshal.StringToHGlobalAnsi( path );
		uint nType = GetDriveTypeA((sbyte*)hGMemHand);
		Marshal.FreeHGlobal( hGMemHand );
		// Also rejects type 0, DRIVE_UNKNOWN, so any recognised drive type returns 1.
		if( nType > 1 )// '1' DRIVE_NO_ROOT_DIR:   ではない
		{
			return 1;
		}
		return 0;
	}

	unsafe public static int isFixedDrive( string path )
	{
		IntPtr hGMemHand;
		hGMemHand = Marshal.StringToHGlobalAnsi( path );
		uint nType = GetDriveTypeA((sbyte*)hGMemHand);
		Marshal.FreeHGlobal( hGMemHand );
		// Returns 1 only for a fixed disk.
		if( nType == 3 )// '3' DRIVE_FIXED:
		{
			return 1;
		}
		return 0;
	}
	unsafe public static int isRemoteDrive( string path )
	{
		IntPtr hGMemHand;
		hGMemHand = Marshal.StringToHGlobalAnsi( path );
		uint nType = GetDriveTypeA((sbyte*)hGMemHand);
		Marshal.FreeHGlobal( hGMemHand );
		// Returns 1 only for a network drive.
		if( nType == 4 )// '4' DRIVE_REMOTE:
		{
			return 1;
		}
		return 0;
	}
} // end of class CUnitFolder
