using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// ファイルリストに表示するファイルの種類（拡張子、"." なし）。空なら全て表示。フォルダは常に表示。
/// </summary>
internal class CConditionalList : StringCollection
{
	public bool IsShown( string strPath )
	{
		if( Count == 0 || Directory.Exists( strPath ) )
			return true;
		string strExt = Path.GetExtension( strPath ).TrimStart( '.' );
		foreach( string str in this )
		{
			if( string.Compare( str, strExt, true ) == 0 )
				return true;
		}
		return false;
	}
}

unsafe internal partial class FolderNode
{
	/// <summary>
	/// A node of the folder at strPath: its item ID list holds the path (CIcdCommon.GetName).
	/// </summary>
	public FolderNode( string text, string strPath ) : this( text, (_ITEMIDLIST*)Marshal.StringToCoTaskMemAnsi( strPath ).ToPointer() )
	{
	}
}

/// <summary>
/// The tree: the desktop at the root, under it My Computer (the file system's root) and the
/// desktop's folders; under every other node its folders, hidden ones left out.
/// </summary>
unsafe internal partial class CPCFolderView
{
	private string m_strMyComputer;

	private string NodePath( FolderNode node )
	{
		return CIcdCommon.GetName( null, node.m_pidl, (uint)SHGNO.SHGNO_FORPARSING, 0, m_clLeaveFolder );
	}

	/// <summary>The root and My Computer are named by SKIP_FOLDER, the path the tree shows for My Computer</summary>
	public void ShowDesktopFolder()
	{
		string[] strNames = ConvertTool.GetString( "SKIP_FOLDER" ).Split( new string[] { m_TreeView.PathSeparator }, StringSplitOptions.None );

		if( m_MainNode != null )
			m_MainNode.Release();
		m_clLeaveFolder = new StringCollection();
		m_DesktopPath = Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
		if( !Directory.Exists( m_DesktopPath ) )
			m_DesktopPath = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
		m_strMyComputer = strNames[strNames.Length - 1];
		m_MainNode = new FolderNode( strNames[0], m_DesktopPath );
		m_TreeView.Nodes.Add( m_MainNode );
		ShowTreeFolder( m_MainNode, true );
		m_MainNode.Expand();
	}

	/// <summary>
	/// Brings the node's folders up to date and reads one level below them, so that a folder
	/// with folders in it can be expanded. Returns the number of folders.
	/// </summary>
	public int ShowTreeFolder( FolderNode node, bool resort )
	{
		if( node == null )
			return -1;
		AddChildFolders( node );
		foreach( FolderNode child in node.Nodes )
		{
			if( child.Nodes.Count == 0 )
				AddChildFolders( child );
		}
		return node.Nodes.Count;
	}

	private void AddChildFolders( FolderNode node )
	{
		ArrayList	arrPath = new ArrayList();
		string[]	strDirs;

		if( node == m_MainNode )
			arrPath.Add( Path.GetPathRoot( m_DesktopPath ) );
		try
		{
			strDirs = Directory.GetDirectories( NodePath( node ) );
		}
		catch( Exception )
		{
			strDirs = new string[0];
		}
		Array.Sort( strDirs, StringComparer.CurrentCultureIgnoreCase );
		foreach( string str in strDirs )
		{
			if( !Path.GetFileName( str ).StartsWith( "." ) )
				arrPath.Add( str );
		}

		// 無くなったフォルダを外し、新しいフォルダを順番の位置に入れる
		for( int n = node.Nodes.Count - 1; n >= 0; n-- )
		{
			if( !arrPath.Contains( NodePath( (FolderNode)node.Nodes[n] ) ) )
				((FolderNode)node.Nodes[n]).Release();
		}
		for( int n = 0; n < arrPath.Count; n++ )
		{
			string strPath = (string)arrPath[n];
			if( n < node.Nodes.Count && NodePath( (FolderNode)node.Nodes[n] ).Equals( strPath ) )
				continue;
			FolderNode child = new FolderNode( ( node == m_MainNode && n == 0 ) ? m_strMyComputer : Path.GetFileName( strPath ), strPath );
			child.m_RenewFlag = GetRenewFlag( strPath, !( node == m_MainNode && n == 0 ) );
			node.Nodes.Insert( n, child );
		}
	}

	/// <summary>1 cut, 2 copy, 4 new folder inside, 8 delete, 0x10 rename: by write access</summary>
	private static uint GetRenewFlag( string strPath, bool bMovable )
	{
		uint nFlag = 2;
		try
		{
			if( ( File.GetAttributes( strPath ) & FileAttributes.ReadOnly ) == 0 )
				nFlag |= 4;
			string strParent = Path.GetDirectoryName( strPath );
			if( bMovable && strParent != null && ( File.GetAttributes( strParent ) & FileAttributes.ReadOnly ) == 0 )
				nFlag |= 1 | 8 | 0x10;
		}
		catch( Exception )
		{
		}
		return nFlag;
	}

	public void RefreshPCFolderView( bool resort )
	{
		if( m_MainNode != null )
			RefreshPCFolderView( m_MainNode );
	}

	/// <summary>Expands the tree down to the folder and selects it; false when the tree has no such folder</summary>
	public bool PC_View_Init( string path )
	{
		if( path == null || path.Length == 0 || m_MainNode == null )
			return false;

		FolderNode node = m_MainNode;
		while( !IsPathUnder( path, NodePath( node ), true ) )
		{
			FolderNode next = null;
			ShowTreeFolder( node, false );
			foreach( FolderNode child in node.Nodes )
			{
				if( IsPathUnder( path, NodePath( child ), false ) &&
					( next == null || NodePath( next ).Length < NodePath( child ).Length ) )
					next = child;
			}
			if( next == null )
				return false;
			node.Expand();
			node = next;
		}
		m_TreeView.SelectedNode = node;
		return true;
	}

	// path がフォルダ strDir そのもの（bSame）か、その中にあるか
	private static bool IsPathUnder( string path, string strDir, bool bSame )
	{
		string strTrim = strDir.TrimEnd( Path.DirectorySeparatorChar );
		if( path.TrimEnd( Path.DirectorySeparatorChar ).Equals( strTrim ) )
			return true;
		return !bSame && path.StartsWith( strTrim + Path.DirectorySeparatorChar );
	}

	/// <summary>Selects the nearest folder of the path that the tree has; the desktop when none</summary>
	public void SelectPCFolder( string path )
	{
		for( string str = path; str != null && str.Length != 0; str = Path.GetDirectoryName( str ) )
		{
			if( PC_View_Init( str ) )
				return;
		}
		m_TreeView.SelectedNode = m_MainNode;
	}
}

/// <summary>
/// Every file object the list gets (CIcdApFile*, or the pointer a watcher message carries) holds
/// the file's full path as an ANSI string.
/// </summary>
unsafe internal partial class CPCFileView
{
	private static string FilePath( void* pIaf )
	{
		return new string( (sbyte*)pIaf );
	}

	/// <summary>Columns: name, user, title, rec date, rec time, format, size; column 7 the full path</summary>
	void ShowFileInfo( ListViewItem item, CIcdApFile* pIaf )
	{
		string			strPath	= FilePath( pIaf );
		bool			bDir	= Directory.Exists( strPath );
		FileSystemInfo	fi		= bDir ? (FileSystemInfo)new DirectoryInfo( strPath ) : new FileInfo( strPath );
		int				nRate	= 0, nAlign = 0, nSize = 0;

		item.SubItems.Clear();
		item.Text = fi.Name;
		item.SubItems.Add( string.Empty );		// ユーザー名
		item.SubItems.Add( string.Empty );		// タイトル
		item.SubItems.Add( fi.Exists ? fi.LastWriteTime.ToString() : string.Empty );
		item.SubItems.Add( !bDir && ConvertTool.GetWaveFormat( strPath, ref nRate, ref nAlign, ref nSize ) ? IcdAp.MainForm.TimeToString( (int)( (long)( nSize / nAlign ) * 1000 / nRate ) ) : string.Empty );		// 録音時間
		item.SubItems.Add( bDir ? string.Empty : fi.Extension.TrimStart( '.' ).ToUpper() );
		item.SubItems.Add( ( bDir || !fi.Exists ) ? string.Empty : string.Format( System.Globalization.CultureInfo.InvariantCulture, "{0:N0} KB", ( ((FileInfo)fi).Length + 1023 ) / 1024 ) );
		item.SubItems.Add( strPath );
		item.Tag = new ListItemFile( pIaf );
	}

	/// <summary>Only the types of the conditional list go in, a path already listed not again; a new item gets its own image</summary>
	private bool AdmitFileList( ListViewItem pItem )
	{
		if( !m_pCList.IsShown( pItem.SubItems[7].Text ) || FindFileList( pItem.SubItems[7].Text ) != null )
			return false;
		if( pItem.ImageIndex < 0 && m_ListView.LargeImageList != null && m_ListView.SmallImageList != null )
		{
			m_ListView.LargeImageList.Images.Add( m_LargeVoisIcon );
			m_ListView.SmallImageList.Images.Add( m_SmallVoisIcon );
			m_PCListTitleImage.Add( string.Empty );
			pItem.ImageIndex = m_ListView.LargeImageList.Images.Count - 1;
		}
		m_lstListViewItems.Add( pItem );
		return true;
	}

	public void AddFileList( ListViewItem pItem, bool bSelect )
	{
		if( !AdmitFileList( pItem ) )
			return;
		m_ListView.Items.Add( pItem );
		if( bSelect )
		{
			pItem.Selected = true;
			pItem.Focused = true;
			pItem.EnsureVisible();
		}
	}

	void InsertFileList( ListViewItem pItem, int nIndex )
	{
		if( AdmitFileList( pItem ) )
			m_ListView.Items.Insert( Math.Min( nIndex, m_ListView.Items.Count ), pItem );
	}

	/// <summary>
	/// What may be done with the file: 2 copy; when writable 1 cut, 8 and 0x100 delete, 0x10 rename;
	/// for a voice file 0x80 save and bookmarks, 0x200 play and divide, 0x400 and 0x1000 add to the
	/// recorder, 0x800 change format; for the recorder's own formats also 0x20 user name and 0x40 title.
	/// </summary>
	public uint GetRenewFileSystem( CIcdApFile* pIaf )
	{
		string	strPath	= FilePath( pIaf );
		uint	nFlag	= 2;

		if( !File.Exists( strPath ) && !Directory.Exists( strPath ) )
			return 0;
		if( ( File.GetAttributes( strPath ) & FileAttributes.ReadOnly ) == 0 )
			nFlag |= 0x1 | 0x8 | 0x10 | 0x100;
		switch( Path.GetExtension( strPath ).ToUpper() )
		{
		case ".DVF":
		case ".MSV":
			nFlag |= 0x20 | 0x40 | 0x80 | 0x200 | 0x400 | 0x800 | 0x1000;
			break;
		case ".WAV":
		case ".MP3":
			nFlag |= 0x80 | 0x200 | 0x400 | 0x800 | 0x1000;
			break;
		}
		return nFlag;
	}

	private ListViewItem FindFileList( string strPath )
	{
		foreach( ListViewItem item in m_ListView.Items )
		{
			if( 7 < item.SubItems.Count && item.SubItems[7].Text.Equals( strPath ) )
				return item;
		}
		return null;
	}

	/// <summary>wParam: the changed file</summary>
	public void DirWatch_Change( void* wParam, void* lParam, IafMan.IcdApFileManager pIafMan )
	{
		ListViewItem item = FindFileList( FilePath( wParam ) );
		if( item != null )
			ShowFileInfo( item, (CIcdApFile*)wParam );
	}

	/// <summary>wParam: the deleted file or folder</summary>
	public void DirWatch_Delete( void* wParam, IafMan.IcdApFileManager pIafMan )
	{
		ListViewItem item = FindFileList( FilePath( wParam ) );
		if( item != null )
		{
			m_lstListViewItems.Remove( item );
			item.Remove();
		}
		m_PCFolderView.ShowTreeFolder( (FolderNode)m_PCFolderView.PCTreeView.SelectedNode, m_PCFolderSortFlg );
	}

	/// <summary>wParam: the old full path, lParam: the new one</summary>
	public void DirWatch_ReName( void* wParam, void* lParam, IafMan.IcdApFileManager pIafMan )
	{
		ListViewItem item = FindFileList( FilePath( wParam ) );
		if( item != null )
			ShowFileInfo( item, (CIcdApFile*)lParam );
		m_PCFolderView.ShowTreeFolder( (FolderNode)m_PCFolderView.PCTreeView.SelectedNode, m_PCFolderSortFlg );
	}

	/// <summary>The large image nIndex shows the title picture, or the file icon again when the path is empty</summary>
	public void ReplaceImageList( string strTitlePath, int nIndex )
	{
		if( m_ListView.LargeImageList == null || nIndex < 0 || m_ListView.LargeImageList.Images.Count <= nIndex )
			return;
		Image img = m_LargeVoisIcon;
		if( strTitlePath.Length != 0 )
		{
			using( Image imgFile = Image.FromFile( strTitlePath ) )
				img = new Bitmap( imgFile );
		}
		m_ListView.LargeImageList.Images[nIndex] = img;
		m_PCListTitleImage[nIndex] = strTitlePath;
		m_ListView.Invalidate();
	}

	/// <summary>Nonzero shows the selected items dimmed as cut; 0 shows every item normally again</summary>
	public void CutIcon( int nCut )
	{
		foreach( ListViewItem item in m_ListView.Items )
			item.ForeColor = ( nCut != 0 && item.Selected ) ? SystemColors.GrayText : m_ListView.ForeColor;
	}
}
