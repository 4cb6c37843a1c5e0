/*
 * Bar image and its size; CSliderCommon sizes it to the slider width.
 */
using System.Drawing;

public class stBarM
{
    public Bitmap bmBar_M;
    public int nWidth;
    public int nHeight;
}
