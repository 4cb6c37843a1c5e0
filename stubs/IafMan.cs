// Stand-in for the outside IafMan library: it watches a PC folder and tells the window of changes.
// A FileSystemWatcher watches the folder; each change reaches the window as a WM_IAFMAN_FILE_WATCHER_*
// message whose wParam and lParam point to ANSI full paths. The strings stay allocated, since the
// window reads them later.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace IafMan
{
	public class IcdApFileManager
	{
		public const int WM_IAFMAN_FILE_SEARCH_START		= 0xA101;	// a folder listing starts
		public const int WM_IAFMAN_FILE_WATCHER_CHANGED	= 0xA102;	// wParam: full path, lParam: name in the folder
		public const int WM_IAFMAN_FILE_WATCHER_CREATED	= 0xA103;	// wParam: full path of the new file
		public const int WM_IAFMAN_FILE_WATCHER_DELETED	= 0xA104;	// wParam: full path of the deleted file
		public const int WM_IAFMAN_FILE_WATCHER_RENAMED	= 0xA105;	// wParam: old full path, lParam: new full path

		private IntPtr				m_hWnd;
		private FileSystemWatcher	m_Watcher;

		/// <summary>hWnd: the window that gets the messages.</summary>
		public IcdApFileManager(IntPtr hWnd)
		{
			m_hWnd = hWnd;
		}

		public void StartDirWatch(string strPath)
		{
			if (m_Watcher != null && m_Watcher.Path != strPath)
			{
				UpdateDirectory();
			}
			if (m_Watcher == null)
			{
				if (!Directory.Exists(strPath))
				{
					return;
				}
				m_Watcher = new FileSystemWatcher(strPath);
				m_Watcher.Changed += (s, e) => Post(WM_IAFMAN_FILE_WATCHER_CHANGED, e.FullPath, e.Name);
				m_Watcher.Created += (s, e) => Post(WM_IAFMAN_FILE_WATCHER_CREATED, e.FullPath, null);
				m_Watcher.Deleted += (s, e) => Post(WM_IAFMAN_FILE_WATCHER_DELETED, e.FullPath, null);
				m_Watcher.Renamed += (s, e) => Post(WM_IAFMAN_FILE_WATCHER_RENAMED, e.OldFullPath, e.FullPath);
			}
			m_Watcher.EnableRaisingEvents = true;
		}

		public void StopDirWatch()
		{
			if (m_Watcher != null)
			{
				m_Watcher.EnableRaisingEvents = false;
			}
		}

		/// <summary>Drops the watch, so that the next StartDirWatch begins afresh.</summary>
		public void UpdateDirectory()
		{
			if (m_Watcher != null)
			{
				m_Watcher.Dispose();
				m_Watcher = null;
			}
		}

		private void Post(int nMsg, string strW, string strL)
		{
			// names starting with "." are hidden, as in the folder's listing
			if (Path.GetFileName(strW).StartsWith("."))
			{
				return;
			}
			Win32Bridge.Post(m_hWnd, nMsg, Marshal.StringToHGlobalAnsi(strW), (strL == null) ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(strL));
		}
	}
}
