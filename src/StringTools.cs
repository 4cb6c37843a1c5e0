namespace StringTools
{
	/// <summary>String helpers</summary>
	internal class CStringTools
	{
		/// <summary>The part after the last separator (the whole string when there is none)</summary>
		public static string StrCutOfLeftAtLast(string strSrc, string strSep)
		{
			int nPos = strSrc.LastIndexOf(strSep);
			if (nPos < 0)
				return strSrc;
			return strSrc.Substring(nPos + strSep.Length);
		}
	}
}
