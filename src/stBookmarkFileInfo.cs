	/// <summary>
	/// ブックマークファイル情報
	/// </summary>
	public class stBookmarkFileInfo
	{
		/// <summary>
		/// These are plain public fields with no logic; callers set and read them directly.
		/// </summary>
		public bool m_bExist;
		public int m_nOffset;
		public string m_strFilePath;
		public int m_nEditOp;
	}
