/*
 * Batches ListView items so they replace the list's contents in a single AddRange call, holding a
 * lock on the Items collection from BeginAddRange to EndAddRange.
 */
using System;
using System.Threading;
using System.Collections;
using System.Windows.Forms;	// ListView

namespace IcdAp
{
	/// <summary>
	/// DeviceÉtÉHÉãÉ_Te[ view
	/// </summary>
	internal class CDeviceFolderView
	{
		ListView		m_ListView;
		ArrayList		m_items;

		public CDeviceFolderView(ListView list)
		{
			m_ListView = list;
			m_items = new ArrayList();
		}

		/// <summary>AddƒŠƒXƒg‚ÌAddRange—p</summary>
		public	void	BeginAddRange()
		{
			// Must be paired with EndAddRange on the same thread, which releases this lock.
			Monitor.Enter(m_ListView.Items);
			m_items.Clear();
		}
		public	void	EndAddRange()
		{
			int			nMax		= m_items.Count;
			ListViewItem[]	itemsArray	= new ListViewItem[nMax];	// äeCopy
			for(int i=0; i<nMax; i++)
			{
				itemsArray[i] = (ListViewItem)m_items[i];
			}

			// With ten or fewer gathered items the current rows are left unchanged.
			if( 10<nMax )	// ‚S‚é‚²‚Æ‚Å‚»‚ñ‚È‚É•Ï‚í‚è‚Ü‚¹‚ñ‚ª‚àD–]‚È‚ç‚»‚Ì‚æ‚¤‚Éˆµ‚¤‚Ì‚à‚æ‚¢
			{
				m_ListView.Items.Clear();
				m_ListView.Items.AddRange(itemsArray);
			}

			Monitor.Exit(m_ListView.Items);
		}

		/// <summary>Object‚Ì”jŠü</summary>
		~CDeviceFolderView()
		{
		}
	}
}
