/*
 * Marker A: two images, left-edge x offset, size and lMouseDown.
 */
using System.Drawing;

public class stRepA
{
    public Bitmap bmRepA_N;
    public Bitmap bmRepA_M;
    public int lNowPoint;
    public int nWidth;
    public int nHeight;
    public int lMouseDown;
}
