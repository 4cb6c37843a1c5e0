/*
 * Marker B: two images, left-edge x offset, size and lMouseDown.
 */
using System.Drawing;

public class stRepB
{
    public Bitmap bmRepB_N;
    public Bitmap bmRepB_M;
    public int lNowPoint;
    public int nWidth;
    public int nHeight;
    public int lMouseDown;
}
