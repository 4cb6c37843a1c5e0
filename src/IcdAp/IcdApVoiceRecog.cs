/*
 * Keeps one Win32 file handle in m_hFile and adds version-string checks plus a test of which modes
 * allow voice recognition. Open and Create close any handle already held before calling
 * CreateFileA, so the class holds at most one handle at a time. Close flushes the handle, releases
 * it and resets m_hFile to zero. Open and Create report failures as codes with 0x80040000 set, and
 * map a few Win32 errors to fixed values.
 */
namespace IcdAp
{
	using System;
	using System.Windows.Forms;
	using Microsoft.VisualC;

	public partial class IcdApVoiceRecog
	{
		protected unsafe void* m_hFile;
		int m_bRestrictionUser;
		public ushort m_wNew;
		public string m_strAppPath;
		public string m_strNatlinkPath;

		public unsafe IcdApVoiceRecog()
		{
			this.m_hFile = (void*)0;
		}
		
		/// <summary>
		/// Skips leading spaces, then sets *pbRet to 1 when the integer prefix is at least 4; for
		/// example "  5.1" parses as 5 and gives 1. Always returns 0.
		/// </summary>
		protected unsafe uint CheckDetailVersion(sbyte* lpszSrc, int* pbRet)
		{
			sbyte* ptr = lpszSrc;
			if (ptr[0] == ' ')
			{
				do
				{
					ptr++;
				}
				while (*ptr == ' ');
			}
			*pbRet = ((Module1.atoi(ptr) >= 4) ? 1 : 0);
			return 0;
		}

		/// <summary>
		/// Uses the same space skip, but compares the value as a double against 7.2: "7.1" sets 0
		/// and "7.2" sets 1.
		/// </summary>
		protected unsafe uint CheckDetailVersionUserRestriction(sbyte* szSrc, int* p_pboolRet)
		{
			sbyte* ptr = szSrc;
			if (ptr[0] == ' ')
			{
				do
				{
					ptr++;
				}
				while (*ptr == ' ');
			}
			if (Module1.atof(ptr) < 7.2)
			{
				*p_pboolRet = 0;
			}
			else
			{
				*p_pboolRet = 1;
			}
			return 0;
		}

		bool CanVoiceRecognition(int nMode)
		{
			switch (nMode)
			{
				case 2:
				case 5:
					return true;
			}
			return false;
		}

		public unsafe uint Open(sbyte* lpszFile, uint dwDesiredAccess, uint dwShareMode)
		{
			uint dwErr;
			if (this.m_hFile != null)
			{
				this.Close();
			}
			// Opens only an existing file (OPEN_EXISTING) and shares it for both read and write.
			this.m_hFile = Module1.CreateFileA(lpszFile, dwDesiredAccess, 3, null, 3, 0, null);
			if (((int)this.m_hFile != -1))
			{
				return 0;
			}
			this.m_hFile = (void*)0;
			switch (dwErr = Module1.GetLastError())
			{
				case 2:
				{
					return 0x800403f4;
				}
				case 3:
				{
					return 0x800403ec;
				}
				case 5:
				{
					return 0x800403f7;
				}
				case 32:
				{
					return 0x800403fe;
				}
			}
			// Unmapped errors keep their Win32 code in the low bits, so error 87 becomes
			// 0x80040057.
			return (dwErr | 0x80040000);
		}

		public unsafe uint Flush()
		{
			return ((Module1.FlushFileBuffers(this.m_hFile) == 0) ? 0x80004005 : 0);
		}

		public unsafe uint Close()
		{
			if (((int)this.m_hFile != 0))
			{
				this.Flush();
				if (((Module1.CloseHandle(this.m_hFile) != 0) ? 0 : 1) != 0)
				{
					return 0x80004005;
				}
				this.m_hFile = (void*)0;
			}
			return 0;
		}

		public unsafe uint Create(sbyte* lpszIdxFileName)
		{
			uint dwErr;
			if (this.m_hFile != null)
			{
				this.Close();
			}
			// CREATE_ALWAYS creates the file or truncates it, opened for both read and write.
			this.m_hFile = Module1.CreateFileA(lpszIdxFileName, 0xc0000000, 3, null, 2, 0, null);
			if (((int)this.m_hFile != -1))
			{
				return 0;
			}
			switch (dwErr = Module1.GetLastError())
			{
				case 3:
				{
					return 0x800403ec;
				}
			}
			return (dwErr | 0x80040000);
		}

		public string GetVersionLight(string str)
		{
			return GetVersionLight(str,0);
		}

		~IcdApVoiceRecog()
		{
			ReleaseStrings();
		}

		public void __dtor()
		{
			// Stops the finalizer so the strings are released only once, here.
			GC.SuppressFinalize(this);
			ReleaseStrings();
		}

		private void ReleaseStrings()
		{
			this.m_strAppPath = null;
			this.m_strNatlinkPath = null;
		}
	}
}
