/*
 * Turns A-B repeat on or off on the form. EnableABRepeat swaps button16 between paired image
 * indices, enables or disables button17 and button18, stores the flag in m_bSetABRepeat, calls
 * SetABRepeat and repaints the slider panel. Turning repeat off, and InitABRepeatPosition, put the
 * A marker at 0 and the B marker at the slider width minus its own width, so the pair spans the
 * whole bar. GetABRepeatStatus reads the stored flag back, and CheckIcon resets at most one button
 * image per call.
 */
using System;
using System.Windows.Forms;
using VVEButton;

namespace IcdAp
{
	public partial class MainForm : Form
	{
		public unsafe void EnableABRepeat(bool bEnable)
		{
			// The index is read before SetButtonImage_Mouse_Down_OnOff runs, so the click-path
			// switches test the earlier value, while the non-click path reads it fresh.
			int imageIndex = this.button16.ImageIndex;
			if (bEnable)
			{
				if (this.m_blRepClick)
				{
					this.SetButtonImage_Mouse_Down_OnOff(this.button16, EventArgs.Empty);
					if (!this.m_nKeyDownFlag)
					{
						// Only 8→3 and 9→4 are handled here; any other index is left as that call
						// set it.
						switch (imageIndex)
						{
						case 8:
							this.button16.ImageIndex = 3;
							break;
						case 9:
							this.button16.ImageIndex = 4;
							break;
						}
					}
				}
				else
				{
					// Paired indices differ by five (5→0, 6→1, 8→3, 9→4); the disable branch
					// applies the reverse mapping.
					switch (this.button16.ImageIndex)
					{
					case 5:
						this.button16.ImageIndex = 0;
						break;
					case 6:
						this.button16.ImageIndex = 1;
						break;
					case 8:
						this.button16.ImageIndex = 3;
						break;
					case 9:
						this.button16.ImageIndex = 4;
						break;
					}
				}
				// The click flag is cleared in both branches, so a later call takes the non-click
				// path unless something sets it again.
				this.m_blRepClick = false;
				this.button17.Enabled = true;
				this.button18.Enabled = true;
				this.button17.ImageIndex = 0;
				this.button18.ImageIndex = 0;
				// Writes a zero byte straight into the native player structure at a fixed offset;
				// skipped when GetPlayerStatus reports 3, so the field is left as is in that state.
				if (Module1.GetPlayerStatus(this.m_pVoicePlayer) != 3)
				{
					*(sbyte*)((long)this.m_pVoicePlayer + 2936L) = 0;
				}
				this.m_bSetABRepeat = bEnable;
				this.SetABRepeat();
			}
			else
			{
				if (this.m_blRepClick)
				{
					this.SetButtonImage_Mouse_Down_OnOff(this.button16, EventArgs.Empty);
					if (!this.m_nKeyDownFlag)
					{
						switch (imageIndex)
						{
						case 3:
							this.button16.ImageIndex = 8;
							break;
						case 4:
							this.button16.ImageIndex = 9;
							break;
						}
					}
				}
				else
				{
					switch (this.button16.ImageIndex)
					{
					case 0:
						this.button16.ImageIndex = 5;
						break;
					case 1:
						this.button16.ImageIndex = 6;
						break;
					case 3:
						this.button16.ImageIndex = 8;
						break;
					case 4:
						this.button16.ImageIndex = 9;
						break;
					}
				}
				this.m_blRepClick = false;
				this.m_SliderCommon.SetRepAPoint(this.m_SliderCommon.m_stSliderBar, 0);
				// B sits flush with the right end: a slider width of 300 and a B marker width of
				// 10 place B at 290.
				this.m_SliderCommon.SetRepBPoint(this.m_SliderCommon.m_stSliderBar, this.m_SliderCommon.m_stSliderBar.lSliderWidth - this.m_SliderCommon.m_stSliderBar.RepB.nWidth);
				this.button17.Enabled = false;
				this.button18.Enabled = false;
				// With both buttons at index 5, a later CheckIcon call can turn either one to
				// index 3.
				this.button17.ImageIndex = 5;
				this.button18.ImageIndex = 5;
				this.m_bSetABRepeat = false;
				this.SetABRepeat();
			}
			// The panel is repainted so the moved markers and the changed button state are drawn.
			this.pnlSliderBar.Refresh();
		}

		public void InitABRepeatPosition()
		{
			this.m_SliderCommon.SetRepAPoint(this.m_SliderCommon.m_stSliderBar, 0);
			this.m_SliderCommon.SetRepBPoint(this.m_SliderCommon.m_stSliderBar, this.m_SliderCommon.m_stSliderBar.lSliderWidth - this.m_SliderCommon.m_stSliderBar.RepB.nWidth);
			// The seek point is placed at A's lNowPoint plus A's width.
			this.m_SliderCommon.SetSeekPoint(this.m_SliderCommon.m_stSliderBar, this.m_SliderCommon.m_stSliderBar.RepA.nWidth + this.m_SliderCommon.m_stSliderBar.RepA.lNowPoint);
			this.SetABRepeat();
			this.pnlSliderBar.Refresh();
		}

		public bool GetABRepeatStatus()
		{
			return this.m_bSetABRepeat;
		}

		public void CheckIcon()
		{
			// Tests run in a fixed order and only the first match changes before returning. Most
			// buttons go from 4 to 3, buttons 5, 14 and 16 go from 7 to 5, and buttons 17 and 18
			// go from 5 to 3.
			if (this.button3.ImageIndex == 4)
			{
				this.button3.ImageIndex = 3;
				return;
			}
			if (this.button5.ImageIndex == 7)
			{
				this.button5.ImageIndex = 5;
				return;
			}
			if (this.button6.ImageIndex == 4)
			{
				this.button6.ImageIndex = 3;
				return;
			}
			if (this.button7.ImageIndex == 4)
			{
				this.button7.ImageIndex = 3;
				return;
			}
			if (this.button8.ImageIndex == 4)
			{
				this.button8.ImageIndex = 3;
				return;
			}
			if (this.button9.ImageIndex == 4)
			{
				this.button9.ImageIndex = 3;
				return;
			}
			if (this.button10.ImageIndex == 4)
			{
				this.button10.ImageIndex = 3;
				return;
			}
			if (this.button11.ImageIndex == 4)
			{
				this.button11.ImageIndex = 3;
				return;
			}
			if (this.button12.ImageIndex == 4)
			{
				this.button12.ImageIndex = 3;
				return;
			}
			if (this.button13.ImageIndex == 4)
			{
				this.button13.ImageIndex = 3;
				return;
			}
			if (this.button14.ImageIndex == 7)
			{
				this.button14.ImageIndex = 5;
				return;
			}
			if (this.button15.ImageIndex == 4)
			{
				this.button15.ImageIndex = 3;
				return;
			}
			if (this.button16.ImageIndex == 7)
			{
				this.button16.ImageIndex = 5;
				return;
			}
			if (this.button17.ImageIndex == 5)
			{
				this.button17.ImageIndex = 3;
				return;
			}
			if (this.button18.ImageIndex == 5)
			{
				this.button18.ImageIndex = 3;
				return;
			}
			if (this.button19.ImageIndex == 4)
			{
				this.button19.ImageIndex = 3;
				return;
			}
			if (this.button20.ImageIndex == 4)
			{
				this.button20.ImageIndex = 3;
				return;
			}
			if (this.button21.ImageIndex == 4)
			{
				this.button21.ImageIndex = 3;
				return;
			}
			if (this.button22.ImageIndex == 4)
			{
				this.button22.ImageIndex = 3;
			}
		}
	}
}
