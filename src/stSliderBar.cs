/*
 * Groups every slider part with the total slider width in pixels.
 */
using System;

public class stSliderBar
{
    public stSeekNob SeekNob;
    public stRepA RepA;
    public stRepB RepB;
    public stBarM BarM;
    public stMemoryMark Memory;
    public int lSliderWidth;
}
