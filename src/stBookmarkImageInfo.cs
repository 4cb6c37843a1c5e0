using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// ブックマーク編集画面のブックマーク情報
/// </summary>
public class stBookmarkImageInfo
{
    /// <summary>
    /// BM_OPERATION value of the last edit.
    /// </summary>
    public int m_nEditOp;
    public int m_nMSec;
    /// <summary>
    /// 0 normal icon, otherwise the selected one.
    /// </summary>
    public int m_nBMSelect;
    public Point m_pBMLocation;
    public Panel m_pnlThumbnail;
    public Panel m_pnlThumbnailPos;
}

/// <summary>
/// サムネイル位置表示のラベル
/// </summary>
public class stBMLabelPos
{
    public Label lbl1;
    public Label lbl2;
    public Label lbl3;
}
