using System.Drawing;
using System.Windows.Forms;

partial class CListUtil
{
	// 아이템을 선택하고 포커스를 줌
	public void SetSelectWithFocus(ListView lst, int index)
	{
		lst.Items[index].Selected = true;
		lst.Items[index].Focused = true;
	}

	// 드롭 하이라이트를 지움 (ListView, TreeView)
	public void ClearDropHighlight(Control ctl)
	{
		if (ctl is TreeView)
			m_HilitedNode = null;
		ctl.Invalidate();
	}

	// 패널에 오목한 3D 테두리를 그림
	public static void Paint3D(Graphics g, Control ctl)
	{
		ControlPaint.DrawBorder3D(g, ctl.ClientRectangle, Border3DStyle.Sunken);
	}
}

public partial class LabelEdit
{
	// 트리뷰의 선택된 노드 영역
	private void GetItemSize(ref Rectangle rc)
	{
		rc = m_TreeView.SelectedNode.Bounds;
	}

	// 리스트뷰 아이템의 해당 컬럼 영역
	private void GetItemSize(int index, int column, ref Rectangle rc)
	{
		rc = m_ListView.Items[index].SubItems[column].Bounds;
	}

	// 아이템이 보이도록 스크롤하고 컬럼의 왼쪽 위치를 리턴
	private int Scroll(int column)
	{
		Rectangle rc = new Rectangle();
		m_ListView.EnsureVisible(m_MessageIndex);
		GetItemSize(m_MessageIndex, column, ref rc);
		return rc.X;
	}
}
