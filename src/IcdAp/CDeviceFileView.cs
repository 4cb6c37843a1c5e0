/*
 * Keeps a device-file ListView in step with two index lists that hold one entry per row, and with
 * a message number held in each row's Tag. The batch add and insert methods mark each new row
 * selected. The batch add, insert and move methods then renumber the Tags to match row positions
 * and bring the last touched row into view. Sorting and moving rebuild both index lists from each
 * row's text, read as its former 1-based position. The batch add, insert, move and renumbering
 * methods only write exceptions to the debug output.
 */
using System;
using System.Diagnostics;
using System.Collections;

using System.Windows.Forms;		// ListView

using IcdInfo;

namespace IcdAp
{
	/// <summary>
	/// DEVICEÉtÉ@ÉCÉãÉäÉXÉg[ÅFListView]Class
	/// </summary>
	internal partial class CDeviceFileView
	{
		private ListView		m_ListView;
		/// <summary>
		/// Column and order of the most recent sort, stored by both SortDeviceFileList overloads.
		/// </summary>
		private int				m_nColumn;
		private int				m_nOrder;
		public ImageList	imgDeviceFileList;			// SmallImageList,LargeImageListÇ≈égópÇ∑ÇÈ	>++0.2a
		/// <summary>
		/// Entry i belongs to row i; sorting, moving and inserting reorder it together with
		/// m_arrLargeListIndex so the two lists stay aligned.
		/// </summary>
		public ArrayList	m_arrSmallListIndex;		// SmallListïÑê´ÇÃContentIndex					>++1.0c
		public ArrayList	m_arrLargeListIndex;		// LargeListïÑê´ÇÃContentIndex					>++1.0c

		public CDeviceFileView(ListView list)
		{
			m_ListView = list;

			m_arrLargeListIndex = new ArrayList();							// LargeListïÑê´ÇÃContentIndex
			m_arrSmallListIndex = new ArrayList();							// SmallListïÑê´ÇÃContentIndex
		}

		/// <summary> SmallListÉCÉìÉfÉbÉNÉXíºì¸åüçıÉÅÉ\ÉbÉh</summary>
		public int	GetSmallListImageIndex(string strExt, ushort wCodec)
		{
			int		nImageIndex = 0;

			// The first codec group gives image 0, the second 1, and any unlisted value 2; for the
			// third group the extension decides, compared ignoring case, so codec 34 with "msv"
			// gives 3, with "DVF" gives 1, and with any other extension keeps the initial 0.
			switch( wCodec )
			{
			case	2:
			case	5:
			case	7:
			case	9:
				nImageIndex = 0;
				break;

			case	18:
			case	21:
			case	23:
			case	25:
			case	50:
			case	53:
			case	55:
				nImageIndex = 1;
				break;

			case	34:
			case	36:
			case	38:
			case	40:
			case	42:
			case	44:
			case	74:
			case	76:
			case	4132:
			case	4136:
			case	4170:
			case	4172:
			case	8191:
				if( string.Compare( strExt, "DVF", true )==0 )
					nImageIndex = 1;
				else if( string.Compare( strExt, "MSV", true )==0 )
					nImageIndex = 3;
				break;

			default:
				nImageIndex = 2;
				break;
			}

			return	nImageIndex;
		}

		/// <summary>íPìÆóp</summary>
		public void	AddDeviceFileList(ArrayList arrLvItems)
		{
			try
			{
				// Declared outside the loop so that afterwards it holds the last item added; an
				// empty list leaves it null and skips the focus step.
				ListViewItem	lvItem		= null;

				m_ListView.BeginUpdate();

				for(int i=0; i<arrLvItems.Count; i++)
				{
					lvItem = (ListViewItem)arrLvItems[i];

					lvItem.Selected	= true;						// ëSÇƒÉŠÉXÉgÉÅÉìÉoÉ[ÇI
					m_ListView.Items.Add(lvItem);
				}

				// Tags are renumbered once the whole batch is in, since only then are the new
				// rows' positions final.
				UpdateDeviceFileListMessageNo();
				UpdateDeviceFileListItemTag();

				if( lvItem != null )
				{
					lvItem.Focused = true;						// 2001/11/30
					m_ListView.EnsureVisible(lvItem.Index);		// 2001/11/30
				}

				m_ListView.EndUpdate();

				m_ListView.Update();
			}
			catch (Exception theException)
			{
				Debug.WriteLine( theException.ToString() );
			}
		}
		/// <summary>íPìÆóp</summary>
		public void	AddDeviceFileList(ICD_MESSAGE_INFO_t pMessageInfo, short nSelNo)
		{
			ListViewItem   lvItem;

			// Unlike the batch overload, this neither selects nor focuses the item and does not
			// renumber the Tags.
			lvItem = AddDeviceFileListEx(pMessageInfo, nSelNo);
			m_ListView.Items.Add(lvItem);
		}
		/// <summary>ëÂó ÉäÉXÉgÇÃìríÜí«â¡</summary>
		public void	InsertDeviceFileList(ArrayList arrLvItems, int nInsertNo)
		{
			try
			{
				ListViewItem	lvItem		= null;

				m_ListView.BeginUpdate();

				for(int i=0; i<arrLvItems.Count; i++)
				{
					lvItem = (ListViewItem)arrLvItems[i];

					lvItem.Selected	= true;						// ëSÇƒÉŠÉXÉgÉÅÉìÉoÉ[ÇI

					// Moves the entry at the current row count to the insert position, so
					// both index lists need at least one more entry than there are rows;
					// otherwise it throws and the rest of the batch is not inserted.
					object		oLrg = m_arrLargeListIndex[m_ListView.Items.Count];
					object		oSml = m_arrSmallListIndex[m_ListView.Items.Count];
					m_arrLargeListIndex.RemoveAt(m_ListView.Items.Count);
					m_arrLargeListIndex.Insert(nInsertNo, oLrg);
					m_arrSmallListIndex.RemoveAt(m_ListView.Items.Count);
					m_arrSmallListIndex.Insert(nInsertNo, oSml);

					m_ListView.Items.Insert(nInsertNo, lvItem);

					// The position advances after each item so a batch keeps its own order:
					// inserting A and B at 2 puts A at row 2 and B at row 3.
					nInsertNo++;
				}

				UpdateDeviceFileListMessageNo();
				UpdateDeviceFileListItemTag();

				if( lvItem != null )
				{
					lvItem.Focused = true;						// 2001/11/30
					m_ListView.EnsureVisible(lvItem.Index);		// 2001/11/30
				}

				m_ListView.EndUpdate();

				m_ListView.Update();
			}
			catch (Exception theException)
			{
				Debug.WriteLine( theException.ToString() );
			}
		}

		/// <summary>ëÂó ÉäÉXÉgÇÃìÆìÆÉRÉ}ÉìÉh</summary>
		public void	MoveDeviceFileList(ListViewItem lvItem, int nMovedNo)
		{
			if( lvItem==null )
				return;

			try					//?++0.2h
			{
				m_ListView.BeginUpdate();

				// Removing first shifts later rows up, so nMovedNo counts positions in the list
				// without the item; moving row 1 to 4 in a five-row list puts it last.
				m_ListView.Items.Remove(lvItem);

				m_ListView.Items.Insert(nMovedNo, lvItem);		// çıâ¡Ç≥ÇÍÇÈà íuÅiindex!Åj

				// Reads each row's text as its previous 1-based position, so it has to run while
				// the texts still hold those numbers.
				UpdateImageListIndex4SortEtc();					// >++1.0c
				UpdateDeviceFileListMessageNo();
				UpdateDeviceFileListItemTag();					// >X0.3l(Move)

				// Assigning a comparer sorts the rows once with ListViewItemComparer(0, 0);
				// clearing it right after stops later inserts from being re-sorted, so they stay
				// where they are placed.
				m_ListView.ListViewItemSorter = new ListViewItemComparer(0, 0);	// ÇªÉÅÉÇ m_nColumn : m_nOrder
				m_ListView.ListViewItemSorter = null;					//ÅöÅöÅöóvë«£∫ãHÇΩÇÈê≠âÆ!

				lvItem.Focused = true;							// 2001/11/30
				m_ListView.EnsureVisible(nMovedNo);				// 2001/11/30

				m_ListView.EndUpdate();

				m_ListView.Update();
			}
			catch (Exception theException)
			{
				Debug.WriteLine( theException.ToString() );
			}
		}

		/// <summary>ëÂó ÉäÉXÉgÇÃÉ\Å[Ég</summary>
		public void	SortDeviceFileList(int nColumn, int nOrder)
		{
			m_nColumn	= nColumn;
			m_nOrder	= nOrder;

			// Same assign-then-clear sort as in MoveDeviceFileList; the index lists are then
			// rebuilt from the reordered rows.
			this.m_ListView.ListViewItemSorter = new ListViewItemComparer(nColumn, nOrder);
			this.m_ListView.ListViewItemSorter = null;

			UpdateImageListIndex4SortEtc();						// >++1.0c
			UpdateDeviceFileListMessageNo();
		}

		/// <summary>ëÂó ÉäÉXÉgÇÃÉ\Å[ÉgÅiÉ\Å[ÉgÉ}Å[ÉNïtÇ´Åj</summary>
		public void	SortDeviceFileList(int nColumn, int nOrder, ImageList imgLstSortMarkList)
		{
			m_nColumn	= nColumn;
			m_nOrder	= nOrder;

			// Sets the column header's sort mark before the rows are reordered.
			CIcdCommon.SetSortIcon(m_ListView, nColumn, nOrder, imgLstSortMarkList);
			this.m_ListView.ListViewItemSorter = new ListViewItemComparer(nColumn, nOrder);
			this.m_ListView.ListViewItemSorter = null;

			UpdateImageListIndex4SortEtc();						// >++1.0c
			UpdateDeviceFileListMessageNo();
		}

		/// <summary>ÉäÉXÉgìÆìÆåãâása(IndexÇåãÇ◊ïœÇ¶ÇÈîÕàÕÇ™éwíËÇ≥ÇÍÇÁÇÍÇÈéûÇÕçXêV >++1.4i)</summary>
		public void	UpdateDeviceFileListItemTag(ArrayList arrList)
		{
			try		//?++0.2h
			{
				ListViewItem		lvItem = null;
				ListItemDevice		theINFO = null;
				for(int i=0; i<m_ListView.Items.Count; i++)
				{
					// Contains compares boxed values with Equals, so arrList must hold int
					// entries; a long or short with the same value does not match.
					if( arrList.Contains(i) )
					{
						lvItem = m_ListView.Items[i];
						theINFO = (ListItemDevice)lvItem.Tag;
						theINFO.m_nMessageNo = i;
					}
				}
			}
			catch (Exception theException)
			{
				Debug.WriteLine( theException.ToString() );
			}
		}
		public void	UpdateDeviceFileListItemTag(int nIndex)
		{
			try		//?++0.2h
			{
				ListViewItem		lvItem = null;
				ListItemDevice		theINFO = null;
				for(int i=0; i<m_ListView.Items.Count; i++)
				{
					// Only rows at nIndex or later are renumbered: nIndex 3 on five rows touches
					// rows 3 and 4, and a negative nIndex touches all of them.
					if( nIndex<=i )
					{
						lvItem = m_ListView.Items[i];
						theINFO = (ListItemDevice)lvItem.Tag;
						theINFO.m_nMessageNo = i;
					}
				}
			}
			catch (Exception theException)
			{
				Debug.WriteLine( theException.ToString() );
			}
		}
		public void	UpdateDeviceFileListItemTag()
		{
			try		//?++0.2h
			{
				ListViewItem		lvItem = null;
				ListItemDevice		theINFO = null;
				for(int i=0; i<m_ListView.Items.Count; i++)
				{
					lvItem = m_ListView.Items[i];
					// Every row's Tag must be a ListItemDevice; any other Tag throws, and the rows
					// after it keep their old numbers.
					theINFO = (ListItemDevice)lvItem.Tag;
					theINFO.m_nMessageNo = i;
				}
			}
			catch (Exception theException)
			{
				Debug.WriteLine( theException.ToString() );
			}
		}

		/// <summary>SortèàóùÅïMoveèàóùÇÃÅCImageIndexÇÃãyÇ—AllWavListBoxIndexÇÃÇìØä˙Ç≥ÇπÇÈÅB>++1.0c</summary>
		public void	UpdateImageListIndex4SortEtc()
		{
			try		//?++0.2h
			{
				int		nMessageNo;
				ArrayList		arrContSml;	// >++1.0c
				ArrayList		arrContLrg;	// >++1.0c
				// The old lists are copied before clearing so that each row can look up the entry
				// it had at its former position.
				arrContSml = (ArrayList)m_arrSmallListIndex.Clone();
				m_arrSmallListIndex.Clear();
				arrContLrg = (ArrayList)m_arrLargeListIndex.Clone();
				m_arrLargeListIndex.Clear();

				for(int i=0; i<m_ListView.Items.Count; i++)
				{
					// m_arrAllWavListBoxIndexÇÕMessageNoÅ{1
					nMessageNo = int.Parse(m_ListView.Items[i].Text);
					nMessageNo--;
					m_arrSmallListIndex.Add(arrContSml[nMessageNo]);
					m_arrLargeListIndex.Add(arrContLrg[nMessageNo]);
				}
			}
			catch (Exception theException)
			{
				Debug.WriteLine( theException.ToString() );
			}
		}

		/// <summary>ObjectÇÃîjä¸</summary>
		~CDeviceFileView()
		{
		}

	}
}
