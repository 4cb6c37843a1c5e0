/*
 * Two mark images, plus arrays of mark points and flags.
 */
using System.Drawing;

public class stMemoryMark
{
    public Bitmap bmMemory_L;
    public Bitmap bmMemory_S;
    public Point[] pMark;
    public int[] nMarkFlag;
}
