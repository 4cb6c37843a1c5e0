using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Cryptography;
using System.IO;

using IadMan;
using IcdInfo;
using IafMan;

internal static class MyConst
{
	public const int R2_XORPEN = 7;
	public const int PS_SOLID = 0;
	public const uint RGB_WHITE = 0xFFFFFF;
	public const int LINE_THICKNESS = 3;
	public const int LB_ERR = -1;
	public const int IDC_ERR = -1;
	public const int IMAGE_SIZE_SMALL = 16;
	public const int IMAGE_SIZE_LARGE = 32;
	public const int LISTVIEW_HEADER_HEIGHT = 17;
	public const int SM_CXICON = 11;
	public const int LIST_LABEL_OFFSET = 4;
	public const int WM_HSCROLL = 0x114;
	public const int WM_VSCROLL = 0x115;
}

//-----------------------------------------------
// List view에서 Drag & drop 처리를 위한 클래스
//-----------------------------------------------
partial class CListUtil
{
	private Rectangle m_rcDropLine;
	private int m_HilitedIndex;
	private int m_InsertIndex;
	private int m_oldSelectedIndex;
	private TreeNode m_HilitedNode;
	private StringCollection m_fileNames;
	private int[] m_indexCollection;

	[DllImport("user32.dll")]
	private static extern bool GetCursorPos(ref Point lpPoint);

	[DllImport("user32.dll")]
	private static extern bool ScreenToClient(IntPtr hWnd, ref Point lpPoint);

	[DllImport("user32.dll")]
	private static extern IntPtr GetDC(IntPtr hWnd);

	[DllImport("user32.dll")]
	private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

	[DllImport("gdi32.dll")]
	private static extern int SetROP2(IntPtr hdc, int fnDrawMode);

	[DllImport("gdi32.dll")]
	private static extern IntPtr CreatePen(int fnPenStyle, int nWidth, uint crColor);

	[DllImport("gdi32.dll")]
	private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

	[DllImport("gdi32.dll")]
	private static extern bool MoveToEx(IntPtr hdc, int X, int Y, IntPtr lpPoint);

	[DllImport("gdi32.dll")]
	private static extern bool LineTo(IntPtr hdc, int nXEnd, int nYEnd);

	[DllImport("gdi32.dll")]
	private static extern bool DeleteObject(IntPtr hObject);
	
	// 생성자
	public CListUtil()
	{
		this.m_rcDropLine.X = 0;
		this.m_rcDropLine.Y = 0;
		this.m_rcDropLine.Width = 0;
		this.m_rcDropLine.Height = 0;
		this.m_fileNames = new StringCollection();
		this.m_HilitedNode = null;
	}

	

	// 리스트에 드롭라인을 표시할 마우스 포지션
	public void GetMousePosition (IntPtr hWnd, ref Point point)
	{
		GetCursorPos(ref point);
		ScreenToClient(hWnd, ref point);
	}

	// 매개변수에 따라 드롭라인을 그림
	public void DrawLine (ListView lst, int bDraw)
	{
		IntPtr hWnd = lst.Handle;
		IntPtr hdc = GetDC(hWnd);
		int cnt;

		// XOR drawing makes a second call with the same m_rcDropLine erase the line it drew, so
		// callers draw once to show and once more to hide, with the rectangle unchanged in
		// between.
		SetROP2(hdc, MyConst.R2_XORPEN);

		IntPtr hpen = CreatePen(MyConst.PS_SOLID, 1, MyConst.RGB_WHITE);
		IntPtr oldHPen = SelectObject(hdc, hpen);

		// The 1-pixel pen is drawn on LINE_THICKNESS rows, Top through Top+2, to make a 3-pixel
		// line.
		for (cnt = 0; cnt < MyConst.LINE_THICKNESS; cnt++)
		{
			MoveToEx(hdc, m_rcDropLine.Left, m_rcDropLine.Top + cnt, IntPtr.Zero);
			LineTo(hdc, m_rcDropLine.Right, m_rcDropLine.Top + cnt);
		}

		// The old pen is put back before DeleteObject, because a pen still selected into the DC
		// should not be deleted.
		SelectObject(hdc, oldHPen);

		DeleteObject(hpen);
		ReleaseDC(hWnd, hdc);

		// The rectangle is cleared only after the XOR pass, so a call with bDraw 0 first erases
		// the old line and then forgets its position; clearing it first would leave the line on
		// screen.
		if (bDraw == 0)
		{
			m_rcDropLine.X = 0;
			m_rcDropLine.Y = 0;
			m_rcDropLine.Width = 0;
			m_rcDropLine.Height = 0;
		}
	}

	// Hilit index를 얻음
	public int GetHilitedIndex()
	{
		return m_HilitedIndex;
	}
	
	// Hilit index를 초기화
	public void ResetHilitedIndex()
	{
		m_HilitedIndex = MyConst.LB_ERR;
	}

	// Insert Index를 얻음
	public int GetInsertIndex()
	{
		return m_InsertIndex;
	}
	
	// Insert Index를 초기화
	public void ResetInsertIndex()
	{
		m_InsertIndex = MyConst.LB_ERR;
	}

	// 리스트의 모든 index를 선택 취소함
	public void CancelSelection(ListView lst)
	{
		int cnt = 0;
		if (0 < lst.Items.Count)
		{
			do
			{
				lst.Items[cnt].Selected = false;
				cnt++;
			} while (cnt < lst.Items.Count);
		}
	}

	// old selected index 값을 얻음
	public int GetOldSelectedIndex()
	{
		return m_oldSelectedIndex;
	}

	// old selected index 값을 설정함
	public void SetOldSelectedIndex(int value)
	{
		m_oldSelectedIndex = value;
	}

	// 리스트의 아이템 높이를 구함
	public int GetItemHeighat(ListView lst)
	{
		// The height of item 0 is used for all items, so the list must not be empty.
		Rectangle rc = lst.GetItemRect(0);
		return rc.Height;
	}

	// 선택된 마지막 아이템의 위치
	public Point GetSelectedItemPosition(ListView lst)
	{
		Rectangle rc;
		int nOffset;
		Point pt = new Point();

		// At least one item must be selected, or the index is -1 and this throws.
		rc = lst.SelectedItems[lst.SelectedItems.Count - 1].Bounds;

		// The offset is half the icon size, so the point is the icon's centre: 8 pixels in from
		// the corner in small views and 16 in LargeIcon.
		if (lst.View != View.LargeIcon)
			// 라지아이콘 외의 뷰
			nOffset = MyConst.IMAGE_SIZE_SMALL / 2;
		else
			// 라지아이콘 뷰
			nOffset = MyConst.IMAGE_SIZE_LARGE / 2;

		pt = new Point(rc.X + nOffset, rc.Y + nOffset);
		
		return pt;
	}

	// item rect 사용 여부를 리턴
	public static bool isLargeVisibleItemRect(ListView lst)
	{
		// True only when the item count equals that computed row count exactly, not when it is
		// smaller.
		return (lst.Items.Count == GetVisibleItemCnt(lst)) ? true : false;
	}

	// 리스트에 표시할 수 있는 아이템수를 계산
	public static int GetVisibleItemCnt(ListView lst)
	{
		Rectangle rc = lst.ClientRectangle;

		// Client height is divided by a fixed row height of 17, so a 170-pixel client gives 10,
		// whatever the real row height is.
		return rc.Height / MyConst.LISTVIEW_HEADER_HEIGHT;
	}

	public void EnsureSelection(ListView lst)
	{
	}

	// 파일 Drag & drop시 선택을 유지하기 위해 선택된
	// 파일을 배열에 저장
	public void BeginSelection(ListView lst)
	{
		int cnt = 0;
		int total = lst.SelectedItems.Count;

		if (0 < total)
		{
			do
			{
				m_fileNames.Add(lst.SelectedItems[cnt].Text);
				cnt++;
			} while (cnt < total);
		}
	}

	// 파일 Drag & drop후 보관해 둔 배열의 정보를 가지고 다시 선택함
	public void EndSelection(ListView lst)
	{
		string file, srcFile;
		int cnt, itemCnt;

		// index 보관 배열이 유효할 경우
		if (1 <= m_fileNames.Count)
		{
			itemCnt = lst.Items.Count;
			for (int cnt2 = 0; cnt2 < itemCnt; cnt2++)
			{
				file = lst.Items[cnt2].Text;
				for (cnt = 0; cnt < m_fileNames.Count; cnt++)
				{
					srcFile = m_fileNames[cnt];
					// Matching goes by item text, so two items with the same text can both match
					// saved names; each saved name is removed once it matches, so it selects only
					// the first such item.
					if (file.Equals(srcFile))
					{
						SetSelectWithFocus(lst, cnt2);
						m_fileNames.RemoveAt(cnt);
						break;
					}
				}
			}

			// Names that matched no item are dropped here, so a later BeginSelection starts from
			// an empty collection.
			m_fileNames.Clear();
		}
	}

	// 파일 Drag & drop시 선택을 유지하기 위해 선택된
	// 파일을 배열에 저장
	public void BeginSelectionByIndex(ListView lst)
	{
		if (lst.SelectedIndices != null)
		{
			// Indices are stored, not names, so this works only if items keep their positions
			// during the drop.
			m_indexCollection = new int[lst.SelectedIndices.Count];
			m_indexCollection.Initialize();
			lst.SelectedIndices.CopyTo(m_indexCollection, 0);
		}
	}

	// 파일 Drag & drop후 보관해 둔 배열의 정보를 가지고 다시 선택함
	public void EndSelectionByIndex(ListView lst, int lastIndex)
	{
		// index 보관 배열이 유효할 경우
		if (m_indexCollection != null)
		{
			for (int cnt = 0; cnt < m_indexCollection.Length; cnt++)
			{
				// The item at lastIndex is skipped in the loop and selected last below, so it gets
				// focus after the others.
				if (lastIndex != m_indexCollection[cnt])
					SetSelectWithFocus(lst, m_indexCollection[cnt]);
			}
			
			// A negative lastIndex means no item should get focus last; only the saved indices are
			// selected again.
			if(lastIndex >= 0)
				SetSelectWithFocus(lst, lastIndex);

			m_indexCollection = null;
		}
	}

	// 파일 Drag & drop시 선택을 유지하기 위해 선택된
	// 파일의 subitem 지정 부분을 배열에 저장
	public void BeginSelectionBySubIndex(ListView lst, int subIndex)
	{
		int cnt = 0;
		string str;
		int total = lst.SelectedItems.Count;

		if (0 < total)
		{
			do
			{
				// subIndex must be a valid column for every selected item, or SubItems throws.
				str = lst.SelectedItems[cnt].SubItems[subIndex].Text;
				m_fileNames.Add(str);
				Debug.WriteLine(str);

				cnt++;
			} while (cnt < total);
		}
	}

	// 파일 Drag & drop후 보관해 둔 배열의 subitem 지정 부분 정보를
	// 가지고 다시 선택함
	public void EndSelectionBySubIndex(ListView lst, int subIndex)
	{
		string file, srcFile;
		int cnt, itemCnt;

		// index 보관 배열이 유효할 경우
		if (1 <= m_fileNames.Count)
		{
			itemCnt = lst.Items.Count;
			for (int cnt2 = 0; cnt2 < itemCnt; cnt2++)
			{
				file = lst.Items[cnt2].SubItems[subIndex].Text;
				for (cnt = 0; cnt < m_fileNames.Count; cnt++)
				{
					srcFile = m_fileNames[(cnt)];
					if (file.Equals(srcFile))
					{
						SetSelectWithFocus(lst, cnt2);
						m_fileNames.RemoveAt(cnt);
						break;
					}
				}
			}

			m_fileNames.Clear();
		}
	}

	// PC File list에서 해당 위치의 파일 path를 추출함
	public static String GetPathFromPCFileList(ListView lst, int index)
	{
		// An empty list returns an empty string; a non-empty list still needs a valid index and at
		// least 8 subitems, since column 7 is read.
		if (1 > lst.Items.Count)
			return String.Empty;

		return lst.Items[index].SubItems[7].Text;
	}

	// Drag할 노드를 얻음
	public TreeNode GetHilightedNode()
	{
		return m_HilitedNode;
	}

	public static void ChangeListHeaderArray(ListView lst, ArrayList lpi)
	{
	}

	public static void GetListHeaderArray(ListView lst, ArrayList lpi)
	{
	}
}

//-----------------------------------------------
// List view에서 아이템의 내용을 editing하는 클래스
//-----------------------------------------------
public partial class LabelEdit : TextBox
{
	// 리스트뷰
	private ListView m_ListView;
	private TreeView m_TreeView;
	// editing 전 string
	private String m_startText;
	// 최대 변경될 수 있는 사이즈
	private int m_MaxSize;
	private int m_MessageID;

	private int m_MessageIndex;
	private int m_FolderIndex;
	private string m_strFilePath;
	
	private TreeNode m_Node;

	[DllImport("user32.dll", EntryPoint = "SendMessageA")]
	private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

	[DllImport("user32.dll")]
	private static extern int GetSystemMetrics(int nIndex);

	private void LeaveEdit(Object sender, EventArgs e)
	{
		// The handle is read before the control is removed from its parent, because
		// TopLevelControl can't be found once it is detached.
		IntPtr hWnd = this.TopLevelControl.Handle;
		// Removing the box while it has the focus raises Leave once more: end only once.
		this.Leave -= new System.EventHandler(LeaveEdit);

		if (null != m_ListView)
		{
			int idx = m_ListView.Controls.GetChildIndex(this, false);
			// 컨트롤이 리스트판에 붙어 있으면
			if (0 <= idx)
				m_ListView.Controls.Remove(this);
		}
		else if ((null != m_TreeView))
		{
			int idx = m_TreeView.Controls.GetChildIndex(this, false);
			// 컨트롤이 리스트판에 붙어 있으면
			if (0 <= idx)
				m_TreeView.Controls.Remove(this);
		}

		// parent 창에 계기판 텍스트 변경 사실 알림
		SendMessage(hWnd, m_MessageID, IntPtr.Zero, IntPtr.Zero);
	}

	// Max 값 이상의 글자가 입력되는 걸 막음
	private void TextChangedEdit(Object sender, EventArgs e)
	{
		// When the length from GetAnsiLength is over m_MaxSize, the text is cut with CutToAnsiLength and the caret moved
		// to the end, so typing continues after the kept part.
		if (Module1.GetAnsiLength(Text) > m_MaxSize)
		{
			Text = Module1.CutToAnsiLength(Text, m_MaxSize);
			this.SelectionStart = Text.Length;
			this.SelectionLength = 0;
		}
	}

	// 엔터키 누르면 에디팅 모드 종료
	private void KeyUpEdit(Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
		{
			if (null != m_ListView)
			{
				m_ListView.Focus();
			}
			else if (null != m_TreeView)
			{
				m_TreeView.Focus();
			}
		}
		else if (e.KeyCode == Keys.Escape)
		{
			// Escape puts back the starting text before focus moves; the focus change raises
			// Leave, which sends the notice with the restored text.
			Text = m_startText;
			if (null != m_ListView)
			{
				m_ListView.Focus();
			}
			else if (null != m_TreeView)
			{
				m_TreeView.Focus();
			}
		}
	}

	//	생성자
	public LabelEdit(TreeView treeView, int size, int id)
	{
		m_ListView = null;
		m_TreeView = treeView;
		m_MaxSize = size;
		m_MessageID = id;
		m_FolderIndex = MyConst.IDC_ERR;
		m_MessageIndex = MyConst.IDC_ERR;
		m_strFilePath = null;
		m_Node = null;
	}

	public LabelEdit(ListView listView, int size, int id)
	{
		m_ListView = listView;
		m_TreeView = null;
		m_MaxSize = size;
		m_MessageID = id;
		m_FolderIndex = MyConst.IDC_ERR;
		m_MessageIndex = MyConst.IDC_ERR;
		m_strFilePath = null;
		m_Node = null;
	}

	// 폼에서 트리뷰에 컨트롤을 달아서 editing을 시작함
	public Boolean Show()
	{
		if (null == m_TreeView)
			return false;

		// 기본적으로 클릭으로 인해 이미 selected된 item이므로		
		m_Node = m_TreeView.SelectedNode;
		
		Rectangle rc = new Rectangle();
		Point pt = new Point();
		base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		AutoSize = false;
		this.Font = m_TreeView.Font;
		m_startText = m_TreeView.SelectedNode.Text;

		GetItemSize(ref rc);

		pt.Y = rc.Y;
		pt.X = rc.X;

		this.Location = pt;
		Width = rc.Width;
		Height = rc.Height;
		Name = "ListEdit";

		Text = m_startText;

		// The handlers are added on each Show, so calling Show twice on one instance runs each
		// handler twice.
		this.Leave += new System.EventHandler(LeaveEdit);
		this.TextChanged += new System.EventHandler(TextChangedEdit);

		this.KeyUp += new KeyEventHandler(KeyUpEdit);
		m_TreeView.Controls.Add(this);
		// Child index 0 puts the box on top of the other child controls so it shows over the item.
		m_TreeView.Controls.SetChildIndex(this, 0);
		Focus();

		return true;
	}

	// 폼에서 리스트뷰에 컨트롤을 달아서 editing을 시작함
	public Boolean Show(int index)
	{
		m_FolderIndex = index;
		return Show(index, 0);
	}

	// 폼에서 리스트뷰에 컨트롤을 달아서 editing을 시작함
	public Boolean Show(int index, int column, int fIndex)
	{
		m_FolderIndex = fIndex;
		return Show(index, column);
	}

	// 폼에서 리스트뷰에 컨트롤을 달아서 editing을 시작함
	public Boolean Show(int index, int column, string strPath)
	{
		m_strFilePath = strPath;
		return Show(index, column);
	}

	// 폼에서 리스트뷰에 컨트롤을 달아서 editing을 시작함
	private Boolean Show(int index, int column)
	{
		if (null == m_ListView)
			return false;
		
		m_MessageIndex = index;

		// Scroll(column) gives the horizontal offset used below to keep the box inside the client
		// width.
		int scroll = Scroll(column);

		Rectangle rc = new Rectangle();
		Point pt = new Point();
		BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		AutoSize = false;
		this.Font = m_ListView.Font;
		m_startText = m_ListView.Items[index].SubItems[column].Text;

		GetItemSize(index, column, ref rc);

		pt.Y = rc.Y;
		pt.X = rc.X;

		// In column 0 the box starts after half the system icon width plus LIST_LABEL_OFFSET, so
		// the label is edited and the icon stays visible; the same amount is taken off the width
		// below.
		if (0 == column)
			pt.X = GetSystemMetrics(MyConst.SM_CXICON) / 2 + pt.X + MyConst.LIST_LABEL_OFFSET;

		this.Location = pt;

		int total;
		total = m_ListView.Columns[column].Width;
		// 편집 박스의 폭이 컨트롤 영역을 벗어날 경우
		if (total + scroll > m_ListView.ClientSize.Width)
			total = m_ListView.ClientSize.Width - scroll;
		if (0 == column)
			total = -MyConst.LIST_LABEL_OFFSET - GetSystemMetrics(MyConst.SM_CXICON) / 2 + total;

		Width = total;
		Height = rc.Height;

		Name = "ListEdit";

		Text = m_startText;

		this.Leave += new System.EventHandler(LeaveEdit);
		this.TextChanged += new System.EventHandler(TextChangedEdit);

		this.KeyUp += new KeyEventHandler(KeyUpEdit);
		m_ListView.Controls.Add(this);
		
		m_ListView.Controls.SetChildIndex(this, 0);
		Focus();

		return true;
	}

	// 리스트뷰에 붙어 있는 컨트롤을 제거
	public void Close()
	{
		LeaveEdit(null, null);
	}

	public virtual TreeNode TreeNode
	{
		get { return m_Node; }
	}

	public virtual int FolderIndex
	{
		get { return m_FolderIndex; }
	}

	public virtual int MessageIndex
	{
		get { return m_MessageIndex; }
	}

	public virtual String FilePath
	{
		get { return m_strFilePath; }
	}

	public virtual String BeforeText
	{
		get { return m_startText; }
	}
}

// ListView가 Focus를 받아들이도록
class ListViewEx : ListView
{
	protected override void WndProc(ref Message m)
	{
		int msg = m.Msg;

		// WM_HSCROLL and WM_VSCROLL are 0x114 and 0x115, so this range covers just the two scroll
		// messages; taking focus ends any open LabelEdit through its Leave handler.
		if (msg >= MyConst.WM_HSCROLL && msg <= MyConst.WM_VSCROLL)
		{
			Focus();
		}
		// The base call always runs, so scrolling still works after focus is taken.
		base.WndProc(ref m);
	}
}
