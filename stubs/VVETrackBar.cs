// Stand-in for the outside VVETrackBar library: a track bar drawn on its background image, with its
// range and value in public fields; the mouse moves its thumb.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VVETrackBar
{
	public class VVETrackBar : Control
	{
		private const int THUMB_WIDTH = 7;

		public int m_nMin = 0;
		public int m_nMax = 10;
		public int m_nValue = 0;
		public int m_nOffsetValue = 0;

		public VVETrackBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>Raised when the value changes, by the mouse or by SetValue.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Moves the thumb to nValue, kept within m_nMin..m_nMax.</summary>
		public void SetValue(int nValue)
		{
			int nOld = m_nValue;
			m_nValue = (nValue < m_nMin) ? m_nMin : ((nValue > m_nMax) ? m_nMax : nValue);
			Invalidate();
			if (m_nValue != nOld && ValueChanged != null)
			{
				ValueChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int nRange = m_nMax - m_nMin;
			int nX = (nRange <= 0) ? 0 : (m_nValue - m_nMin) * (Width - THUMB_WIDTH) / nRange;
			ControlPaint.DrawButton(e.Graphics, new Rectangle(nX, 0, THUMB_WIDTH, Height), ButtonState.Normal);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			MoveThumb(e);
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			MoveThumb(e);
			base.OnMouseMove(e);
		}

		private void MoveThumb(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && Width > THUMB_WIDTH)
			{
				SetValue(m_nMin + ((e.X - THUMB_WIDTH / 2) * (m_nMax - m_nMin) + (Width - THUMB_WIDTH) / 2) / (Width - THUMB_WIDTH));
			}
		}
	}
}
