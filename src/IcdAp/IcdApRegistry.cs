/*
 * Reads and writes registry values under a subkey built from a settable base key and base path,
 * and reports the outcome as an integer code instead of throwing. ChangeBaseKey and
 * ChangeBaseSubKey set the shared state that every later call uses. The typed getters and setters
 * all pass through GetValueData or SetValueData, which open the key, act on it and close it on
 * each call.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace IcdAp
{
	public class IcdApRegistry
	{
		/// <summary>
		/// Until ChangeBaseKey is called this is null, so reads return 2 and writes return 3 from
		/// the caught exception.
		/// </summary>
		private RegistryKey m_rgkBaseKey;
		private string		m_strBaseSubKey;

		public void		ChangeBaseKey(RegistryKey rgkNewBaseKey)
		{
			m_rgkBaseKey = rgkNewBaseKey;
		}

		public void		ChangeBaseSubKey(string strNewBaseSubKey)
		{
			m_strBaseSubKey = strNewBaseSubKey;
		}

		/// <summary>
		/// Returns 0 on success, 1 if the key does not exist, and 2 if the value is missing or any
		/// exception occurs; objData gets the value, or null.
		/// </summary>
		public	int		GetValueData(string strSubKey, string strValue, ref object objData)
		{
			RegistryKey rgkSubKey = null;
			int nReturn = 0;
			
			try
			{
				// No separator is added: base path Software\App\ plus Sub gives Software\App\Sub,
				// so the backslash must be in one of the two strings.
				string strKeyToOpen = m_strBaseSubKey + strSubKey;

				rgkSubKey = m_rgkBaseKey.OpenSubKey(strKeyToOpen);
				if (rgkSubKey == null)
				{
					nReturn = 1;
					return (nReturn);
				}

				object objValue = rgkSubKey.GetValue(strValue);
				objData = objValue;
				if (objValue == null)
				{
					nReturn = 2;
				}

				rgkSubKey.Close();
			}
			catch (Exception e)
			{
				if (rgkSubKey != null)
				{
					rgkSubKey.Close();
				}
				nReturn = 2;
				Debug.WriteLine(e.ToString());
			}

			return (nReturn);
		}

		public	int		GetValueDataDword(string strSubKey, string strValue, ref int nData)
		{
			int nReturn;
			object objData = null;

			nReturn = GetValueData(strSubKey, strValue, ref objData);
			if (nReturn == 0)
			{
				// Unboxing succeeds only if the stored value is an int, such as a DWORD.
				nData = (int)objData;
			}

			return (nReturn);
		}

		public	int		GetValueDataSz(string strSubKey, string strValue, ref string strData)
		{
			int nReturn;
			object objData = null;

			nReturn = GetValueData(strSubKey, strValue, ref objData);
			if (nReturn == 0)
			{
				strData = (string)objData;
			}

			return (nReturn);
		}

		public	int		GetValueDataBinary(string strSubKey, string strValue, ref string strData)
		{
			int nReturn;
			object objData = null;

			nReturn = GetValueData(strSubKey, strValue, ref objData);
			if (nReturn == 0)
			{
				strData = (string)objData;
			}

			return (nReturn);
		}

		public	int		SetValueData(string strSubKey, string strValue, object objData)
		{
			RegistryKey rgkSubKey = null;
			int nReturn = 0;
			
			try
			{
				string strKeyToOpen = m_strBaseSubKey + strSubKey;

				// CreateSubKey opens the key or creates any missing levels, so a write needs no
				// existing path.
				rgkSubKey = m_rgkBaseKey.CreateSubKey(strKeyToOpen);
				if (rgkSubKey == null)
				{
					nReturn = 1;
					return (nReturn);
				}

				rgkSubKey.SetValue(strValue, objData);
				rgkSubKey.Close();
			}
			catch (Exception e)
			{
				if (rgkSubKey != null)
				{
					rgkSubKey.Close();
				}
				nReturn = 3;
				Debug.WriteLine(e.ToString());
			}

			return (nReturn);
		}

		public	int		SetValueDataDword(string strSubKey, string strValue, int nData)
		{
			object objData = (object)nData;

			return SetValueData(strSubKey, strValue, objData);
		}

		public	int		SetValueDataSz(string strSubKey, string strValue, string strData)
		{
			return SetValueData(strSubKey, strValue, strData);
		}

		public	int		SetValueDataBinary(string strSubKey, string strValue, string strData)
		{
			return SetValueData(strSubKey, strValue, strData);
		}
	}
}
