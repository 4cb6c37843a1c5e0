/*
 * Holds the geometry of a horizontal slider made of a left marker A, a seek knob and a right
 * marker B, each placed by the x offset of its left edge in pixels on a bar lSliderWidth wide. The
 * constructor lays the parts out from left to right. MousePointJudge maps a point to the part
 * under it. The Set methods move one part at a time: each passes the requested move as a delta to
 * a CheckOver test and clamps against a neighbour, so A's right edge cannot pass the knob and the
 * knob's right edge cannot pass B. SetLeftPoint and SetRightPoint pack all three parts against one
 * end by calling those setters in a fixed order.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

internal class CSliderCommon : IDisposable
{
    /// <summary>
    /// Holds whatever SetMouseDownFlag stores; it starts at 4, the value MousePointJudge returns
    /// for a point on no part.
    /// </summary>
    private int m_nMouseDown;

    /// <summary>
    /// Builds the slider parts for a slider of lSliderWidth pixels, A and the knob at lStartPoint
    /// and B at the right end, with nothing held. The part images are blank placeholders.
    /// </summary>
    public CSliderCommon(int lSliderWidth, int lStartPoint)
    {
        m_stSliderBar = new stSliderBar();
        m_stSliderBar.lSliderWidth = lSliderWidth;
        m_stSliderBar.RepA = new stRepA { bmRepA_N = new Bitmap(10, 8), bmRepA_M = new Bitmap(10, 8), nWidth = 10, nHeight = 8 };
        m_stSliderBar.RepB = new stRepB { bmRepB_N = new Bitmap(10, 8), bmRepB_M = new Bitmap(10, 8), nWidth = 10, nHeight = 8 };
        m_stSliderBar.SeekNob = new stSeekNob { bmSeekNob = new Bitmap(12, 12), nWidth = 12, nHeight = 12 };
        m_stSliderBar.BarM = new stBarM { bmBar_M = new Bitmap(lSliderWidth, 4), nWidth = lSliderWidth, nHeight = 4 };
        m_stSliderBar.Memory = new stMemoryMark { bmMemory_L = new Bitmap(5, 9), bmMemory_S = new Bitmap(5, 5) };
        // With lSliderWidth 200 and lStartPoint 0, A sits at 0, the knob at 10 and B at 190, so A
        // and the knob abut.
        m_stSliderBar.RepA.lNowPoint = lStartPoint;
        m_stSliderBar.SeekNob.lNowPoint = lStartPoint + m_stSliderBar.RepA.nWidth;
        m_stSliderBar.RepB.lNowPoint = lSliderWidth - m_stSliderBar.RepB.nWidth;
        m_nMouseDown = 4;
    }

    public void SetMouseDownFlag(int nMouseDown)
    {
        m_nMouseDown = nMouseDown;
    }

    public int GetMouseDownFlag()
    {
        return m_nMouseDown;
    }

    /// <summary>
    /// Returns 0 for A, 1 for B, 2 for the knob, 3 for the bar and 4 for anything else; the
    /// comparisons are strict, so a point exactly on an edge misses that part, and where regions
    /// overlap the earlier test wins.
    /// </summary>
    public int MousePointJudge(Point point, stSliderBar SliderBar)
    {
        try
        {
            if (m_stSliderBar.RepA.lNowPoint < point.X && SliderBar.RepA.nWidth + SliderBar.RepA.lNowPoint > point.X)
            {
                return 0;
            }

            if (SliderBar.RepB.lNowPoint < point.X && SliderBar.RepB.nWidth + SliderBar.RepB.lNowPoint > point.X)
            {
                return 1;
            }

            if (SliderBar.SeekNob.lNowPoint < point.X && SliderBar.SeekNob.nWidth + SliderBar.SeekNob.lNowPoint > point.X)
            {
                return 2;
            }

            // This span runs from A's right edge to B's left edge, so it includes the knob, but a
            // point on the knob has already returned 2.
            if (SliderBar.RepA.nWidth + SliderBar.RepA.lNowPoint < point.X && SliderBar.RepB.lNowPoint > point.X)
            {
                return 3;
            }

            return 4;
        }
        catch (Exception ex)
        {
            // After an exception is logged, 0 is returned, the same code as a hit on A.
            Debug.WriteLine(ex);
        }

        return 0;
    }

    /// <summary>
    /// The travel left for the knob: with widths 200, 10, 10 and 12 this gives 168.
    /// </summary>
    public int GetSliderSize(stSliderBar SliderBar)
    {
        return SliderBar.lSliderWidth - SliderBar.RepA.nWidth - SliderBar.RepB.nWidth - SliderBar.SeekNob.nWidth;
    }

    /// <summary>
    /// With B at 190 this gives 190 - 10 - 12 = 168, equal to GetSliderSize when B is at the right
    /// end.
    /// </summary>
    public int GetRepeatPositionB(stSliderBar SliderBar)
    {
        return SliderBar.RepB.lNowPoint - SliderBar.RepA.nWidth - SliderBar.SeekNob.nWidth;
    }

    public void SetRepAPoint(stSliderBar SliderBar, int lNowPoint)
    {
        // The test receives the move as a delta from A's current position. With A at 0 and the
        // knob at 10, a request for 5 gives 10 + 0 + 5 > 10, so A is clamped to 10 - 10 = 0.
        if (CheckOverRepA_Seek(SliderBar, lNowPoint - SliderBar.RepA.lNowPoint))
        {
            SliderBar.RepA.lNowPoint = SliderBar.SeekNob.lNowPoint - SliderBar.RepA.nWidth;
            return;
        }
        SliderBar.RepA.lNowPoint = lNowPoint;
    }

    public void SetRepBPoint(stSliderBar SliderBar, int lNowPoint)
    {
        // With the knob at 10 and 12 wide its right edge is 22, so a request for 15 is clamped to
        // 22.
        if (CheckOverRepB_Seek(SliderBar, lNowPoint - SliderBar.RepB.lNowPoint))
        {
            SliderBar.RepB.lNowPoint = SliderBar.SeekNob.nWidth + SliderBar.SeekNob.lNowPoint;
            return;
        }
        SliderBar.RepB.lNowPoint = lNowPoint;
    }

    public void SetSeekPoint(stSliderBar SliderBar, int lNowPoint)
    {
        // A is tested first, so the knob is held between A's right edge and B's left edge minus
        // the knob width.
        if (CheckOverSeek_RepA(SliderBar, lNowPoint - SliderBar.SeekNob.lNowPoint))
        {
            SliderBar.SeekNob.lNowPoint = SliderBar.RepA.nWidth + SliderBar.RepA.lNowPoint;
            return;
        }
        if (CheckOverSeek_RepB(SliderBar, lNowPoint - SliderBar.SeekNob.lNowPoint))
        {
            SliderBar.SeekNob.lNowPoint = SliderBar.RepB.lNowPoint - SliderBar.SeekNob.nWidth;
            return;
        }
        SliderBar.SeekNob.lNowPoint = lNowPoint;
    }

    /// <summary>
    /// Order matters because each clamp reads its neighbour's current position. On a 200 bar this
    /// gives B 190, knob 178 and A 168.
    /// </summary>
    public void SetRightPoint(stSliderBar SliderBar)
    {
        SetRepBPoint(SliderBar, SliderBar.lSliderWidth - SliderBar.RepB.nWidth);
        SetSeekPoint(SliderBar, SliderBar.RepB.lNowPoint - SliderBar.SeekNob.nWidth);
        SetRepAPoint(SliderBar, SliderBar.SeekNob.lNowPoint - SliderBar.RepA.nWidth);
    }

    /// <summary>
    /// Mirror of SetRightPoint: A 0, knob 10, B 22 with the default widths.
    /// </summary>
    public void SetLeftPoint(stSliderBar SliderBar)
    {
        SetRepAPoint(SliderBar, 0);
        SetSeekPoint(SliderBar, SliderBar.RepA.nWidth + SliderBar.RepA.lNowPoint);
        SetRepBPoint(SliderBar, SliderBar.SeekNob.nWidth + SliderBar.SeekNob.lNowPoint);
    }

    public void SetSeekNextRepA(stSliderBar SliderBar)
    {
        SetSeekPoint(SliderBar, SliderBar.RepA.nWidth + SliderBar.RepA.lNowPoint);
    }

    public void SetSeekNextRepB(stSliderBar SliderBar)
    {
        SetSeekPoint(SliderBar, SliderBar.RepB.lNowPoint - SliderBar.SeekNob.nWidth);
    }

    /// <summary>
    /// nMoveX is a delta from A's current position; the bool is marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckOverRepA_Seek(stSliderBar SliderBar, int nMoveX)
    {
        return SliderBar.RepA.nWidth + SliderBar.RepA.lNowPoint + nMoveX > SliderBar.SeekNob.lNowPoint;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckOverSeek_RepB(stSliderBar SliderBar, int nMoveX)
    {
        return SliderBar.SeekNob.nWidth + SliderBar.SeekNob.lNowPoint + nMoveX > SliderBar.RepB.lNowPoint;
    }

    /// <summary>
    /// True when B's right edge, moved by nMoveX, would pass the end of the slider.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckOverRepB_MAX(stSliderBar SliderBar, int nMoveX)
    {
        return SliderBar.RepB.nWidth + SliderBar.RepB.lNowPoint + nMoveX > SliderBar.lSliderWidth;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckOverRepB_Seek(stSliderBar SliderBar, int nMoveX)
    {
        return SliderBar.RepB.lNowPoint + nMoveX < SliderBar.SeekNob.nWidth + SliderBar.SeekNob.lNowPoint;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckOverSeek_RepA(stSliderBar SliderBar, int nMoveX)
    {
        return SliderBar.SeekNob.lNowPoint + nMoveX < SliderBar.RepA.nWidth + SliderBar.RepA.lNowPoint;
    }

    /// <summary>
    /// Frees the A, B, bar and knob bitmaps and nulls the parts; afterwards m_stSliderBar is null,
    /// so the object must not be used again.
    /// </summary>
    public void Dispose()
    {
        m_stSliderBar.RepA.bmRepA_M.Dispose();
        m_stSliderBar.RepA.bmRepA_N.Dispose();
        m_stSliderBar.RepA = null;
        m_stSliderBar.RepB.bmRepB_M.Dispose();
        m_stSliderBar.RepB.bmRepB_N.Dispose();
        m_stSliderBar.RepB = null;
        m_stSliderBar.BarM.bmBar_M.Dispose();
        m_stSliderBar.BarM = null;
        m_stSliderBar.SeekNob.bmSeekNob.Dispose();
        m_stSliderBar.SeekNob = null;
        m_stSliderBar = null;
    }

    /// <summary>
    /// Built by the constructor and released by Dispose; the positioning methods act on whichever
    /// bar they are passed.
    /// </summary>
    public stSliderBar m_stSliderBar;
}
