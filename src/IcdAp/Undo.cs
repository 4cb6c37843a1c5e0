using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

namespace IcdAp
{
	/// <summary>What an undo record undoes (Undo.GetUndoType)</summary>
	public enum UNDO_TYPE
	{
		RENAME_FILE,
		DIVIDE_FILE,
		COMBINE_FILE,
		INSEART_BOOKMARK_FILE,
		INSERT_BOOKMARK_CURSOR,
	}

	/// <summary>
	/// Undo record of one edit. The dialog that made the edit notes each path it changed with
	/// AddRestore; Execute puts them back, the last change first.
	/// </summary>
	public class Undo
	{
		private int			m_nUndoType;
		private string		m_strFileName;		// file the edit touched
		private ArrayList	m_arrRestore;		// string[2]: path now, path before (null: remove)

		public Undo(UNDO_TYPE nUndoType, string strFileName)
		{
			m_nUndoType		= (int)nUndoType;
			m_strFileName	= strFileName;
			m_arrRestore	= new ArrayList();
		}

		/// <summary>strNowPath goes back to strBeforePath; with strBeforePath null it is removed</summary>
		public void AddRestore(string strNowPath, string strBeforePath)
		{
			m_arrRestore.Add(new string[] { strNowPath, strBeforePath });
		}

		/// <summary>0 = done</summary>
		public int Execute()
		{
			try
			{
				for (int i = m_arrRestore.Count-1; i >= 0; i--)
				{
					string[] strPath = (string[])m_arrRestore[i];
					bool bDir = Directory.Exists(strPath[0]);
					if (strPath[1] == null)
					{
						if (bDir)
							Directory.Delete(strPath[0], true);
						else
							File.Delete(strPath[0]);
					}
					else if (bDir)
						Directory.Move(strPath[0], strPath[1]);
					else
						File.Move(strPath[0], strPath[1]);
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				return -1;
			}
			return 0;
		}

		public string GetFileName()
		{
			return m_strFileName;
		}

		public int GetUndoType()
		{
			return m_nUndoType;
		}
	}
}
