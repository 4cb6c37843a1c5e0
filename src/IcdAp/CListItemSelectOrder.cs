/*
 * Records ListView items in the order they were selected, with the most recently added item last.
 * Init must run first: before it, the getters return null and additions are ignored, while Count
 * throws.
 */
using System;
using System.Collections;

using System.Windows.Forms;		// ListView

namespace IcdAp
{
	/// <summary>ListView Ú»‚â^“®“®—pClass</summary>
	internal class CListItemSelectOrder
	{
		private ArrayList		m_SelectOrder;

		public CListItemSelectOrder()
		{
			m_SelectOrder = null;
		}
		public bool	Init()
		{
			m_SelectOrder = new ArrayList();
			if (m_SelectOrder == null)
				return false;
			return true;
		}
		public void	Clear()
		{
			if (m_SelectOrder != null)
				m_SelectOrder.Clear();
		}
		public ListViewItem	GetAt(int index)
		{
			if (m_SelectOrder == null)
				return null;
			// Only an index past the end returns null; a negative index throws.
			if (m_SelectOrder.Count <= index)
				return null;
			return (ListViewItem)m_SelectOrder[index];
		}
		public ListViewItem	GetFirstItem()
		{
			if (m_SelectOrder == null)
				return null;

			if (m_SelectOrder.Count == 0)
				return null;

			return (ListViewItem)m_SelectOrder[0];
		}
		public ListViewItem	GetLastItem()
		{
			if (m_SelectOrder == null)
				return null;

			if (m_SelectOrder.Count == 0)
				return null;

			return (ListViewItem)m_SelectOrder[m_SelectOrder.Count-1];
		}
		public virtual int		Count
		{
			get
			{
				return m_SelectOrder.Count;
			}
		}

		public void	AddSelectOrderItem(ListViewItem item)
		{
			if (m_SelectOrder == null)
				return;
			// Removing first means a re-added item moves to the end instead of appearing twice.
			m_SelectOrder.Remove(item);
			m_SelectOrder.Add(item);
		}
		public void	SetSelectOrderReverse(ListView.SelectedListViewItemCollection items)
		{
			// Walks the selection backwards, so selected items A, B, C end up ordered C, B, A.
			for (int i = items.Count-1; i >= 0; i--)
				AddSelectOrderItem(items[i]);
		}

		~CListItemSelectOrder()
		{
		}

	}
}
