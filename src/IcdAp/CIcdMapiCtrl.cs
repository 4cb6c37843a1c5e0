using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace IcdAp
{
	/// <summary>
	/// Mail with the chosen files attached, through Simple MAPI: MAPISendMail opens the mail
	/// program's window with the message filled in.
	/// </summary>
	internal class CIcdMapiCtrl
	{
		/// <summary>
		/// Field order and types follow the Simple MAPI MapiMessage layout. MAPISendMail reads the
		/// fields by position, so they must not be reordered.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct MapiMessage
		{
			public int		ulReserved;
			public string	lpszSubject;
			public string	lpszNoteText;
			public string	lpszMessageType;
			public string	lpszDateReceived;
			public string	lpszConversationID;
			public int		flFlags;
			public IntPtr	lpOriginator;
			public int		nRecipCount;
			public IntPtr	lpRecips;
			public int		nFileCount;
			public IntPtr	lpFiles;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct MapiFileDesc
		{
			public int		ulReserved;
			public int		flFlags;
			public int		nPosition;
			public string	lpszPathName;
			public string	lpszFileName;
			public IntPtr	lpFileType;
		}

		private const uint MAPI_LOGON_UI	= 0x00000001;
		private const uint MAPI_DIALOG		= 0x00000008;

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
		private static extern uint MAPISendMail(IntPtr lhSession, IntPtr ulUIParam, ref MapiMessage lpMessage, uint flFlags, uint ulReserved);

		private IntPtr	m_hWnd;
		private string	m_strMessageText;

		/// <summary>The window the mail window belongs to; 0 = failure</summary>
		public unsafe int Init(HWND__* hWnd)
		{
			m_hWnd = (IntPtr)hWnd;
			return 1;
		}

		public static void SetMessageText(CIcdMapiCtrl pThis, string strText)
		{
			pThis.m_strMessageText = strText;
		}

		/// <summary>Attaches nCount files (full path, name shown); 0 = sent</summary>
		public static uint ShowMailWindow(CIcdMapiCtrl pThis, ArrayList alFullPath, ArrayList alFileName, uint nCount)
		{
			int			nSize	= Marshal.SizeOf(typeof(MapiFileDesc));
			// One unmanaged block holds nCount descriptors back to back. alFullPath and alFileName
			// must each hold at least nCount entries.
			IntPtr		pFiles	= Marshal.AllocHGlobal(nSize * (int)nCount);
			MapiMessage	msg		= new MapiMessage();

			for (int i = 0; i < nCount; i++)
			{
				MapiFileDesc fd = new MapiFileDesc();
				// -1 leaves the attachment's place in the body text to the mail program.
				fd.nPosition	= -1;
				fd.lpszPathName	= (string)alFullPath[i];
				fd.lpszFileName	= (string)alFileName[i];
				// false, because the fresh block holds no earlier strings to free.
				Marshal.StructureToPtr(fd, (IntPtr)((long)pFiles + i * nSize), false);
			}
			msg.lpszNoteText	= pThis.m_strMessageText;
			msg.nFileCount		= (int)nCount;
			msg.lpFiles			= pFiles;

			uint nRet = MAPISendMail(IntPtr.Zero, pThis.m_hWnd, ref msg, MAPI_LOGON_UI | MAPI_DIALOG, 0);

			// Frees the ANSI strings that StructureToPtr allocated. This happens only after
			// MAPISendMail returns, since the call reads them.
			for (int i = 0; i < nCount; i++)
				Marshal.DestroyStructure((IntPtr)((long)pFiles + i * nSize), typeof(MapiFileDesc));
			Marshal.FreeHGlobal(pFiles);
			return nRet;
		}
	}
}
