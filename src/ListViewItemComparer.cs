using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// Sort rule of the recorder and PC file lists (ListView.ListViewItemSorter). Order 0 is
/// ascending and 1 descending. Numbers and sizes compare by value, dates by time, the rest as
/// text. In the PC list (the constructor with the main node) folders come before files.
/// </summary>
internal class ListViewItemComparer : IComparer
{
	private int		m_nColumn;
	private int		m_nOrder;
	private bool	m_bPCList;

	private static Regex m_rxSize = new Regex(@"^\s*([\d,]+(?:\.\d+)?)\s*([KMG]?B)?\s*$", RegexOptions.IgnoreCase);

	public ListViewItemComparer(int nColumn, int nOrder)
	{
		m_nColumn	= (nColumn < 0) ? 0 : nColumn;
		m_nOrder	= nOrder;
	}

	public ListViewItemComparer(int nColumn, int nOrder, FolderNode mainNode) : this(nColumn, nOrder)
	{
		m_bPCList	= true;
	}

	public int Compare(object x, object y)
	{
		ListViewItem	lvX = (ListViewItem)x;
		ListViewItem	lvY = (ListViewItem)y;

		if (m_bPCList)
		{
			bool bDirX = IsFolder(lvX);
			if (bDirX != IsFolder(lvY))
				return bDirX ? -1 : 1;
		}
		int nRet = CompareText(GetText(lvX), GetText(lvY));
		return (m_nOrder == 1) ? -nRet : nRet;
	}

	private string GetText(ListViewItem lvItem)
	{
		if (lvItem.SubItems.Count <= m_nColumn)
			return string.Empty;
		return lvItem.SubItems[m_nColumn].Text;
	}

	// column 7 of the PC list holds the full path
	private static bool IsFolder(ListViewItem lvItem)
	{
		return 7 < lvItem.SubItems.Count && Directory.Exists(lvItem.SubItems[7].Text);
	}

	private static int CompareText(string strX, string strY)
	{
		Match		mX = m_rxSize.Match(strX);
		Match		mY = m_rxSize.Match(strY);
		DateTime	dtX, dtY;

		if (mX.Success && mY.Success)
			return SizeOf(mX).CompareTo(SizeOf(mY));
		if (DateTime.TryParse(strX, out dtX) && DateTime.TryParse(strY, out dtY))
			return dtX.CompareTo(dtY);
		return string.Compare(strX, strY, StringComparison.CurrentCultureIgnoreCase);
	}

	private static double SizeOf(Match m)
	{
		double	dValue = double.Parse(m.Groups[1].Value.Replace(",", ""), CultureInfo.InvariantCulture);
		string	strUnit = m.Groups[2].Value.ToUpperInvariant();
		int		nShift = "BKMG".IndexOf(strUnit.Length == 2 ? strUnit[0] : 'B');
		return dValue * Math.Pow(1024, nShift);
	}
}
