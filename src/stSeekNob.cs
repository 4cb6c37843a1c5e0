/*
 * Seek knob: image, left-edge x offset, size and lMouseDown.
 */
using System.Drawing;

public class stSeekNob
{
    public Bitmap bmSeekNob;
    public int lNowPoint;
    public int nWidth;
    public int nHeight;
    public int lMouseDown;
}
