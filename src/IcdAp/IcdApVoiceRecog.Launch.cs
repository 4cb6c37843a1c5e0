namespace IcdAp
{
	using System;
	using System.Collections.Specialized;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Text;
	using Microsoft.Win32;

	/// <summary>
	/// The voice-recognition program registers itself under REG_KEY_VOICE_RECOG: AppPath (the
	/// program) and Version. VoiceRecog starts it with the files to recognise.
	/// </summary>
	public partial class IcdApVoiceRecog
	{
		private const string REG_KEY_VOICE_RECOG = "Software\\VoiceRecognition";

		/// <summary>
		/// 0 and the program's folder when a usable version is installed; -1 when it is not
		/// installed, -2 when it is too old.
		/// </summary>
		public unsafe int CheckDragon(ref string strDirPath)
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(REG_KEY_VOICE_RECOG);
			if (key == null)
				return -1;
			m_strAppPath = key.GetValue("AppPath") as string;
			string strVersion = key.GetValue("Version") as string;
			key.Close();
			if (m_strAppPath == null || strVersion == null || !File.Exists(m_strAppPath))
				return -1;

			int bVersion = 0, bRestriction = 0;
			IntPtr hVersion = Marshal.StringToHGlobalAnsi(GetVersionLight(strVersion));
			CheckDetailVersion((sbyte*)hVersion, &bVersion);
			CheckDetailVersionUserRestriction((sbyte*)hVersion, &bRestriction);
			Marshal.FreeHGlobal(hVersion);
			m_bRestrictionUser = bRestriction;
			if (bVersion == 0)
				return -2;

			strDirPath = Path.GetDirectoryName(m_strAppPath);
			return 0;
		}

		/// <summary>Hands the files to the program; 0 when it was started</summary>
		public int VoiceRecog(StringCollection scFiles, uint nMode, short nLangId)
		{
			string strDir = null;
			if (CheckDragon(ref strDir) != 0)
				return -1;

			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("/mode:{0:X8} /lang:{1}", nMode, nLangId);
			foreach (string strFile in scFiles)
				sb.Append(" \"").Append(strFile).Append('"');
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo(m_strAppPath, sb.ToString());
				psi.UseShellExecute = false;
				psi.WorkingDirectory = strDir;
				Process.Start(psi);
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}
			return 0;
		}

		/// <summary>The first nLevel + 2 parts of a dotted version ("7.2.1" gives "7.2")</summary>
		public string GetVersionLight(string str, int nLevel)
		{
			string[] strPart = str.Trim().Split('.');
			return string.Join(".", strPart, 0, Math.Min(strPart.Length, nLevel + 2));
		}
	}
}
