// Stand-in for the outside VVEButton library: an image button that shows ImageList[ImageIndex] and no
// text. The program swaps ImageIndex to show the hover, pressed, focused and on/off states.
using System.Windows.Forms;

namespace VVEButton
{
	public class VVEButton : Button
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
			{
				ImageList.Draw(e.Graphics, (Width - ImageList.ImageSize.Width) / 2, (Height - ImageList.ImageSize.Height) / 2, ImageIndex);
			}
		}
	}
}
