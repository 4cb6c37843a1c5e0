// Stand-in for the outside IadMan library: the IC recorder (a device this machine lacks) as a folder on this machine.
// The folder is named by the environment variable ICDAP_RECORDER_DIR. Its subfolders are the recorder's
// folders and their files its recordings, both numbered from 0: the folders in name order, the recordings in
// the order of their folder's .order file (one name a line; the others after them in name order); names
// starting with '.' are neither. A folder's icon id and title are kept in its files .icon and .title, a
// recording's user name and title in .user and .title of its bookmark folder (which goes with it), the
// recorder's settings in .settings at its root. The manager tells the window of the recorder with the
// WM_IADMAN_* messages below, looking for its folder every second.
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace IadMan
{
	public class IcdApDeviceManager
	{
		public const int WM_IADMAN_FIND_DEVICE	= 0xA001;	// wParam: ANSI device name, lParam: ANSI path of the device
		public const int WM_IADMAN_LOST_DEVICE	= 0xA002;	// wParam: ANSI device name, lParam: device number
		public const int WM_IADMAN_DEVICE_OTHER	= 0xA003;	// a device change that is not the recorder's
		public const int WM_IADMAN_DIRWATCH		= 0xA004;	// wParam: device number whose contents changed

		private static IcdApDeviceManager s_pInstance;

		private IntPtr	m_hWnd;
		private string	m_strDevicePath;
		private int		m_nSelectDeviceNo = -1;
		private System.Threading.Timer m_watch;

		/// <summary>One PluginManageInfo per attached recorder, in device-number order.</summary>
		public ArrayList m_PluginManagerList = new ArrayList();

		public static IcdApDeviceManager getInstance()
		{
			if (s_pInstance == null)
			{
				s_pInstance = new IcdApDeviceManager();
			}
			return s_pInstance;
		}

		public int InitializeManager(IntPtr hWnd)
		{
			m_hWnd = hWnd;
			if (m_watch == null)
			{
				m_watch = new System.Threading.Timer(new System.Threading.TimerCallback(Watch), null, 1000, 1000);
			}
			return 0;
		}

		// As a device change would: the recorder folder that came or went is told to the window
		private void Watch(object state)
		{
			CheckDevice();
		}

		public int CreateIcdApDevice()
		{
			CheckDevice();
			return 0;
		}

		public void DeviceStateChange(uint wParam, int lParam)
		{
			if (!CheckDevice())
			{
				Win32Bridge.Post(m_hWnd, WM_IADMAN_DEVICE_OTHER, IntPtr.Zero, IntPtr.Zero);
			}
		}

		public int GetState()
		{
			CheckDevice();
			return GetCurrentSelectDeviceStatus();
		}

		public int GetCurrentSelectDeviceNo()
		{
			return m_nSelectDeviceNo;
		}

		/// <summary>1 when a recorder is selected, else 0.</summary>
		public int GetCurrentSelectDeviceStatus()
		{
			return (m_nSelectDeviceNo < 0) ? 0 : 1;
		}

		public int CanCreateNewFolder()
		{
			return Directory.Exists(m_strDevicePath) ? 0 : -1;
		}

		public int CanDeleteFolders()
		{
			return Directory.Exists(m_strDevicePath) ? 0 : -1;
		}

		/// <summary>Moves nCount recordings of one folder to another: 0 done, 2 nothing to do, 1 failed.</summary>
		unsafe public int MoveMessages(short nSrcFolderNo, short nCount, short* pMsgNo, short nDstFolderNo)
		{
			if (nCount <= 0 || nSrcFolderNo == nDstFolderNo)
			{
				return 2;
			}
			try
			{
				string[] arrFolder = List(Directory.GetDirectories(m_strDevicePath));
				ArrayList arrSrc = Messages(arrFolder[nSrcFolderNo]);
				ArrayList arrDst = Messages(arrFolder[nDstFolderNo]);
				string[] arrMove = new string[nCount];
				for (int i = 0; i < nCount; i++)
				{
					arrMove[i] = (string)arrSrc[pMsgNo[i]];
				}
				foreach (string strMsg in arrMove)
				{
					string strDst = Path.Combine(arrFolder[nDstFolderNo], Path.GetFileName(strMsg));
					File.Move(strMsg, strDst);
					if (Directory.Exists(SideFolder(strMsg)))
					{
						Directory.Move(SideFolder(strMsg), SideFolder(strDst));
					}
					arrSrc.Remove(strMsg);
					arrDst.Add(strDst);
				}
				WriteOrder(arrFolder[nSrcFolderNo], arrSrc);
				WriteOrder(arrFolder[nDstFolderNo], arrDst);
			}
			catch (Exception)
			{
				return 1;
			}
			return 0;
		}

		public int UpdateFolderIcon(short nFolderNo, ushort wIconId)
		{
			return WriteFolderFile(nFolderNo, ".icon", wIconId.ToString());
		}

		unsafe public int UpdateFolderTitle(short nFolderNo, sbyte* pTitle)
		{
			return WriteFolderFile(nFolderNo, ".title", Marshal.PtrToStringAnsi((IntPtr)pTitle));
		}

		/// <summary>Deletes one bookmark picture of a recording; 0 done, -1 failed.</summary>
		unsafe public int DeleteBookmarkPicture(short nFolderNo, short nMsgNo, sbyte* pPath)
		{
			try
			{
				File.Delete(Marshal.PtrToStringAnsi((IntPtr)pPath));
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		private int WriteFolderFile(short nFolderNo, string strName, string strText)
		{
			try
			{
				File.WriteAllText(Path.Combine(List(Directory.GetDirectories(m_strDevicePath))[nFolderNo], strName), strText);
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>The paths without names starting with '.', in name order.</summary>
		private static string[] List(string[] arrPath)
		{
			ArrayList arrList = new ArrayList();
			foreach (string strPath in arrPath)
			{
				if (!Path.GetFileName(strPath).StartsWith("."))
				{
					arrList.Add(strPath);
				}
			}
			arrList.Sort(StringComparer.Ordinal);
			return (string[])arrList.ToArray(typeof(string));
		}

		/// <summary>Full paths of a folder's recordings: those its .order file names, in that order, then the others.</summary>
		private static ArrayList Messages(string strFolder)
		{
			string[] arrFile = List(Directory.GetFiles(strFolder));
			string strOrder = Path.Combine(strFolder, ".order");
			ArrayList arrList = new ArrayList();
			foreach (string strName in File.Exists(strOrder) ? File.ReadAllLines(strOrder) : new string[0])
			{
				string strPath = Path.Combine(strFolder, strName);
				if (Array.IndexOf(arrFile, strPath) >= 0 && !arrList.Contains(strPath))
				{
					arrList.Add(strPath);
				}
			}
			foreach (string strPath in arrFile)
			{
				if (!arrList.Contains(strPath))
				{
					arrList.Add(strPath);
				}
			}
			return arrList;
		}

		/// <summary>Keeps the order of a folder's recordings (full paths) in its .order file.</summary>
		private static void WriteOrder(string strFolder, ArrayList arrMsg)
		{
			ArrayList arrName = new ArrayList();
			foreach (string strPath in arrMsg)
			{
				arrName.Add(Path.GetFileName(strPath));
			}
			File.WriteAllLines(Path.Combine(strFolder, ".order"), (string[])arrName.ToArray(typeof(string)));
		}

		/// <summary>A recording's bookmark folder: its name with '.' in front, beside it.</summary>
		private static string SideFolder(string strPath)
		{
			return Path.Combine(Path.GetDirectoryName(strPath), "." + Path.GetFileName(strPath));
		}

		/// <summary>
		/// Looks for the recorder folder and tells the window when it came or went; false when
		/// nothing changed. The posted strings stay allocated, since the window reads them later.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private bool CheckDevice()
		{
			string strPath = Environment.GetEnvironmentVariable("ICDAP_RECORDER_DIR");
			bool bExist = !string.IsNullOrEmpty(strPath) && Directory.Exists(strPath);
			if (bExist == (m_PluginManagerList.Count > 0))
			{
				return false;
			}
			if (bExist)
			{
				string strName = Path.GetFileName(Path.GetFullPath(strPath).TrimEnd(Path.DirectorySeparatorChar));
				m_PluginManagerList.Add(new PluginManageInfo(strName));
				m_strDevicePath = strPath;
				m_nSelectDeviceNo = 0;
				Win32Bridge.Post(m_hWnd, WM_IADMAN_FIND_DEVICE, Marshal.StringToHGlobalAnsi(strName), Marshal.StringToHGlobalAnsi(strPath));
			}
			else
			{
				string strName = ((PluginManageInfo)m_PluginManagerList[0]).GetDevDispName();
				m_PluginManagerList.RemoveAt(0);
				m_strDevicePath = null;
				m_nSelectDeviceNo = -1;
				Win32Bridge.Post(m_hWnd, WM_IADMAN_LOST_DEVICE, Marshal.StringToHGlobalAnsi(strName), IntPtr.Zero);
			}
			return true;
		}

		/// <summary>Number of folders of the recorder; 0 without one.</summary>
		public int GetFolderCount()
		{
			return Directory.Exists(m_strDevicePath) ? List(Directory.GetDirectories(m_strDevicePath)).Length : 0;
		}

		/// <summary>A folder's icon id and title (its name until a title is set); 0 done, -1 no such folder.</summary>
		public int GetFolderInfo(short nFolderNo, ref ushort wIconId, ref string strTitle)
		{
			try
			{
				string strFolder = List(Directory.GetDirectories(m_strDevicePath))[nFolderNo];
				string strIcon = Path.Combine(strFolder, ".icon");
				string strTitleFile = Path.Combine(strFolder, ".title");
				wIconId = File.Exists(strIcon) ? ushort.Parse(File.ReadAllText(strIcon)) : (ushort)0;
				strTitle = File.Exists(strTitleFile) ? File.ReadAllText(strTitleFile) : Path.GetFileName(strFolder);
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>Full paths of a folder's recordings in their order; none when there is no such folder.</summary>
		public string[] GetMessageFiles(short nFolderNo)
		{
			try
			{
				return (string[])Messages(List(Directory.GetDirectories(m_strDevicePath))[nFolderNo]).ToArray(typeof(string));
			}
			catch (Exception)
			{
				return new string[0];
			}
		}

		/// <summary>The folder that holds the selected recorder; empty without one.</summary>
		public string GetDevicePath()
		{
			return (m_strDevicePath == null) ? string.Empty : m_strDevicePath;
		}

		/// <summary>Free bytes on the recorder's drive; 0 without one.</summary>
		public long GetRemainDisk()
		{
			if (!Directory.Exists(m_strDevicePath))
			{
				return 0;
			}
			return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(m_strDevicePath))).AvailableFreeSpace;
		}

		/// <summary>Makes a folder named strName, or strName (2), (3)... while the name is taken; its number, -1 failed.</summary>
		public int CreateFolder(string strName)
		{
			try
			{
				string strFolder = Path.Combine(m_strDevicePath, strName);
				for (int i = 2; Directory.Exists(strFolder) || File.Exists(strFolder); i++)
				{
					strFolder = Path.Combine(m_strDevicePath, strName + " (" + i + ")");
				}
				Directory.CreateDirectory(strFolder);
				return Array.IndexOf(List(Directory.GetDirectories(m_strDevicePath)), strFolder);
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>Deletes a folder with its recordings; 0 done, -1 failed.</summary>
		public int DeleteFolder(short nFolderNo)
		{
			try
			{
				Directory.Delete(List(Directory.GetDirectories(m_strDevicePath))[nFolderNo], true);
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>Deletes recordings of a folder by number, each with its bookmark folder; 0 done, -1 failed.</summary>
		public int DeleteMessages(short nFolderNo, short[] nMsgNo)
		{
			try
			{
				string strFolder = List(Directory.GetDirectories(m_strDevicePath))[nFolderNo];
				ArrayList arrList = Messages(strFolder);
				string[] arrMsg = (string[])arrList.ToArray(typeof(string));
				foreach (short n in nMsgNo)
				{
					File.Delete(arrMsg[n]);
					if (Directory.Exists(SideFolder(arrMsg[n])))
					{
						Directory.Delete(SideFolder(arrMsg[n]), true);
					}
					arrList.Remove(arrMsg[n]);
				}
				WriteOrder(strFolder, arrList);
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>Swaps the places of two recordings of a folder in its order; 0 done, -1 failed.</summary>
		public int SwapMessages(short nFolderNo, short nMsgNoA, short nMsgNoB)
		{
			try
			{
				string strFolder = List(Directory.GetDirectories(m_strDevicePath))[nFolderNo];
				ArrayList arrMsg = Messages(strFolder);
				object objA = arrMsg[nMsgNoA];
				arrMsg[nMsgNoA] = arrMsg[nMsgNoB];
				arrMsg[nMsgNoB] = objA;
				WriteOrder(strFolder, arrMsg);
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Copies recordings to the PC, each to its path in strDstPath, and adds each copy's path to arrSaved;
		/// a name that is taken is overwritten only with bOverwrite. 0 done, 1 a name was taken, -1 failed.
		/// </summary>
		public int SaveMessages(short nFolderNo, short[] nMsgNo, string[] strDstPath, bool bOverwrite, ArrayList arrSaved)
		{
			int nRet = 0;
			try
			{
				string[] arrMsg = GetMessageFiles(nFolderNo);
				for (int i = 0; i < nMsgNo.Length; i++)
				{
					string strDst = strDstPath[i];
					if (File.Exists(strDst) && !bOverwrite)
					{
						nRet = 1;
						continue;
					}
					File.Copy(arrMsg[nMsgNo[i]], strDst, true);
					arrSaved.Add(strDst);
				}
			}
			catch (Exception)
			{
				return -1;
			}
			return nRet;
		}

		/// <summary>
		/// Adds a copy of a PC file to a folder as the recording nInsertNo (-1: the last), moving
		/// the later ones one place on; its number, -1 failed.
		/// </summary>
		public int AddMessage(short nFolderNo, string strPath, int nInsertNo)
		{
			try
			{
				string strFolder = List(Directory.GetDirectories(m_strDevicePath))[nFolderNo];
				string strDst = Path.Combine(strFolder, Path.GetFileName(strPath));
				for (int i = 2; File.Exists(strDst); i++)
				{
					strDst = Path.Combine(strFolder, Path.GetFileNameWithoutExtension(strPath) + " (" + i + ")" + Path.GetExtension(strPath));
				}
				File.Copy(strPath, strDst);
				ArrayList arrMsg = Messages(strFolder);
				arrMsg.Remove(strDst);
				int nNo = (nInsertNo < 0 || arrMsg.Count < nInsertNo) ? arrMsg.Count : nInsertNo;
				arrMsg.Insert(nNo, strDst);
				WriteOrder(strFolder, arrMsg);
				return nNo;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>One setting of the recorder (kept in its file .settings as name=value lines); 0 read, -1 not set.</summary>
		public int GetDeviceSetting(string strItem, ref string strValue)
		{
			string strFile = Path.Combine(GetDevicePath(), ".settings");
			if (File.Exists(strFile))
			{
				foreach (string strLine in File.ReadAllLines(strFile))
				{
					if (strLine.StartsWith(strItem + "="))
					{
						strValue = strLine.Substring(strItem.Length + 1);
						return 0;
					}
				}
			}
			return -1;
		}

		/// <summary>Sets one setting of the recorder; 0 done, -1 failed.</summary>
		public int SetDeviceSetting(string strItem, string strValue)
		{
			try
			{
				string strFile = Path.Combine(m_strDevicePath, ".settings");
				ArrayList arrLine = new ArrayList();
				if (File.Exists(strFile))
				{
					foreach (string strLine in File.ReadAllLines(strFile))
					{
						if (!strLine.StartsWith(strItem + "="))
						{
							arrLine.Add(strLine);
						}
					}
				}
				arrLine.Add(strItem + "=" + strValue);
				File.WriteAllLines(strFile, (string[])arrLine.ToArray(typeof(string)));
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The folder of one recording's bookmark pictures and picture index: its name with '.' in
		/// front, beside it. Null when there is no such recording.
		/// </summary>
		public string GetBookmarkFolder(short nFolderNo, short nMsgNo)
		{
			string[] arrMsg = GetMessageFiles(nFolderNo);
			if (nMsgNo < 0 || nMsgNo >= arrMsg.Length)
			{
				return null;
			}
			return SideFolder(arrMsg[nMsgNo]);
		}

		/// <summary>A recording's user name (strItem ".user") or title (".title"), kept in its bookmark folder; empty when not set.</summary>
		public string GetMessageInfo(short nFolderNo, short nMsgNo, string strItem)
		{
			string strFolder = GetBookmarkFolder(nFolderNo, nMsgNo);
			return (strFolder != null && File.Exists(Path.Combine(strFolder, strItem))) ? File.ReadAllText(Path.Combine(strFolder, strItem)) : string.Empty;
		}

		/// <summary>Sets a recording's user name (".user") or title (".title"); 0 done, -1 failed.</summary>
		public int SetMessageInfo(short nFolderNo, short nMsgNo, string strItem, string strValue)
		{
			try
			{
				string strFolder = GetBookmarkFolder(nFolderNo, nMsgNo);
				Directory.CreateDirectory(strFolder);
				File.WriteAllText(Path.Combine(strFolder, strItem), strValue);
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>Copies a bookmark picture or the picture index into the recording's bookmark folder; 0 done, -1 failed.</summary>
		unsafe public int WriteBookmarkFile(short nFolderNo, short nMsgNo, sbyte* pPath)
		{
			try
			{
				string strPath = Marshal.PtrToStringAnsi((IntPtr)pPath);
				string strFolder = GetBookmarkFolder(nFolderNo, nMsgNo);
				Directory.CreateDirectory(strFolder);
				File.Copy(strPath, Path.Combine(strFolder, Path.GetFileName(strPath)), true);
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}
	}

	/// <summary>The library's device and message handles, which the settings dialog only declares.</summary>
	public struct CIcdApDevice {}
	public struct MessageReference {}
}

/// <summary>One attached recorder in IcdApDeviceManager.m_PluginManagerList.</summary>
public class PluginManageInfo
{
	private string m_strDispName;

	public PluginManageInfo(string strDispName)
	{
		m_strDispName = strDispName;
	}

	/// <summary>0x80: the IC recorder (the program also knows 0x02 hard disk and 0x07 memory stick).</summary>
	public int GetDevType()
	{
		return 0x80;
	}

	public string GetDevDispName()
	{
		return m_strDispName;
	}
}
