using System.Drawing;
using Xunit;

namespace IcdAp.Tests
{
	// The rules the seek slider rests on: where a click lands, and how A, the knob and B keep their order.
	public class SliderCommonTests
	{
		private static CSliderCommon Slider()
		{
			// As MainForm's constructor makes it: the slider panel's width, parts at the left.
			return new CSliderCommon(300, 0);
		}

		[Fact]
		public void ClickLandsOnThePartUnderIt()
		{
			CSliderCommon s = Slider();
			stSliderBar b = s.m_stSliderBar;
			s.SetSeekPoint(b, 100);
			s.SetRepAPoint(b, 20);
			Assert.Equal(4, s.GetMouseDownFlag());
			Assert.Equal(0, s.MousePointJudge(new Point(25, 5), b));
			Assert.Equal(2, s.MousePointJudge(new Point(105, 5), b));
			Assert.Equal(1, s.MousePointJudge(new Point(295, 5), b));
			Assert.Equal(3, s.MousePointJudge(new Point(200, 5), b));
			Assert.Equal(4, s.MousePointJudge(new Point(5, 5), b));
			// Edges are strict: the knob's own left pixel is the gap between the markers.
			Assert.Equal(3, s.MousePointJudge(new Point(100, 5), b));
			Assert.Equal(268, s.GetSliderSize(b));
		}

		[Fact]
		public void PartsKeepTheirOrder()
		{
			CSliderCommon s = Slider();
			stSliderBar b = s.m_stSliderBar;
			s.SetSeekPoint(b, 150);
			s.SetRepAPoint(b, 200);
			Assert.Equal(140, b.RepA.lNowPoint);
			s.SetRepBPoint(b, 100);
			Assert.Equal(162, b.RepB.lNowPoint);
			s.SetSeekPoint(b, 500);
			Assert.Equal(150, b.SeekNob.lNowPoint);
			s.SetSeekPoint(b, 0);
			Assert.Equal(150, b.SeekNob.lNowPoint);
		}

		[Fact]
		public void RightThenLeftMovesAllParts()
		{
			CSliderCommon s = Slider();
			stSliderBar b = s.m_stSliderBar;
			s.SetRightPoint(b);
			Assert.Equal(new[] { 268, 278, 290 }, new[] { b.RepA.lNowPoint, b.SeekNob.lNowPoint, b.RepB.lNowPoint });
			s.SetLeftPoint(b);
			Assert.Equal(new[] { 0, 10, 22 }, new[] { b.RepA.lNowPoint, b.SeekNob.lNowPoint, b.RepB.lNowPoint });
		}
	}
}
