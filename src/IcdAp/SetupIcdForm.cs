#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IadMan;

#endregion

//*************************************************************************

namespace IcdAp
{
	public partial class SetupIcdForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlBeep;
		private System.Windows.Forms.RadioButton rdoBeepOn;
		private System.Windows.Forms.RadioButton rdoBeepOff;
		private System.Windows.Forms.Panel pnlTime;
		private System.Windows.Forms.RadioButton rdoAuto;
		private System.Windows.Forms.RadioButton rdoManual;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rdoSt;
		private System.Windows.Forms.RadioButton rdoSp;
		private System.Windows.Forms.RadioButton rdoLp;
		private System.Windows.Forms.Panel pnlMode;
		private System.Windows.Forms.Panel pnlSize;
		private System.Windows.Forms.RadioButton rdoBig;
		private System.Windows.Forms.RadioButton rdoSmall;
		private System.Windows.Forms.RadioButton rdoStlp;
		private System.Windows.Forms.RadioButton rdoRepOn;
		private System.Windows.Forms.RadioButton rdoRepOff;
		private System.Windows.Forms.Panel pnlCounter;
		private System.Windows.Forms.RadioButton rdoCounter;
		private System.Windows.Forms.RadioButton rdoTime;
		private System.Windows.Forms.RadioButton rdoRecDate;
		private System.Windows.Forms.RadioButton rdoRecTime;
		private System.Windows.Forms.Label lblShow;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rdoDpcOn;
		private System.Windows.Forms.RadioButton rdoDpcOff;
		private System.Windows.Forms.TextBox txtDpc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblZero;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.RadioButton rdoLightOff;
		private System.Windows.Forms.RadioButton rdoLightOn;
		private System.Windows.Forms.Label lblLight;
		private System.Windows.Forms.Panel pnlBackLight;
		unsafe private CIcdApDevice *m_pIad;
		private IcdApDeviceManager m_pIadMan;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tclDevice;
		private System.Windows.Forms.TabPage tbpDevice;
		private System.Windows.Forms.PictureBox pctIcoIcd;
		private System.Windows.Forms.Label lblExpIcd;
		private System.Windows.Forms.GroupBox grpAll;
		private System.Windows.Forms.GroupBox grpPlay;
		private System.Windows.Forms.GroupBox grpRec;
		private System.Windows.Forms.Label lblPic;
		private System.Windows.Forms.Label lblRec;
		private System.Windows.Forms.Label lblMax;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.TrackBar trcDpc;
		private System.Windows.Forms.Label lblDpc;
		private System.Windows.Forms.Label lblRep;
		private System.Windows.Forms.Label lblClock;
		private System.Windows.Forms.Label lblBeep;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.Container components = null;

		public SetupIcdForm()
		{
			InitializeComponent();
			
			// Runs after InitializeComponent, which is where the designer creates the controls.
			SetResource();
		}

		/// <summary>
		/// Returns early when no hook is held, so it can be called when no hook was installed.
		/// </summary>
		unsafe void ReleaseKeyHook()
		{
			if( null == Module1.ccb )
				return;
			Module1.UnhookWindowsHookEx( Module1.ccb );
		}

		/// <summary>
		/// Stores the reference as given. Null is not rejected here.
		/// </summary>
		public void SetIcdApDeviceInfo( IcdApDeviceManager pIadMan )
		{
			m_pIadMan		= pIadMan;
		}

		/// <summary>
		/// The container is disposed only on an explicit Dispose, not when called from the
		/// finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			CHtmlHelper.Open( 81u );
		}

		public void btnOk_Click(object sender, System.EventArgs e)
		{
		}

		private void trcDpc_Scroll(object sender, System.EventArgs e)
		{
		    // Shows the scaled percentage, not the raw tick, so the text box and SetDpcValue use
		    // the same units.
		    txtDpc.Text = Convert.ToString( GetDpcValue() );
		}

		/// <summary>
		/// Inverse of GetDpcValue: positive values are divided by 10 and negative ones by 5, so 30
		/// gives tick 3 and -20 gives tick -4. Integer division truncates toward zero, so 25 gives
		/// tick 2 and reads back as 20. Only multiples of 10 above zero and of 5 below zero survive
		/// the round trip. TrackBar.Value throws ArgumentOutOfRangeException if the tick falls
		/// outside Minimum..Maximum.
		/// </summary>
		private void SetDpcValue( int nPos )
		{
			if( nPos > 0 )
				trcDpc.Value = nPos/10;
			else if( nPos < 0 )
				trcDpc.Value = nPos/5;
			else
				trcDpc.Value = nPos;
		}

		/// <summary>
		/// Converts the slider tick to the displayed percentage. The two sides use different steps:
		/// tick 3 gives 30 and tick -4 gives -20. Zero stays 0.
		/// </summary>
		private int GetDpcValue()
		{
			int nPos = trcDpc.Value;

			if( nPos > 0 )
				nPos = nPos * 10;
			else if( nPos < 0 )
				nPos = nPos * 5;

			return nPos;
		}

		private void rdoLightOn_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoLightOff_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoBeepOn_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoBeepOff_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoAuto_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoManual_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoCounter_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoTime_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Sets all four counter-display choices by hand so that only this one is left checked.
		/// </summary>
		private void rdoRecDate_CheckedChanged(object sender, System.EventArgs e)
		{
			rdoCounter.Checked = false;
			rdoTime.Checked    = false;
			rdoRecDate.Checked = true;
			rdoRecTime.Checked = false;
		}

		private void rdoRecTime_CheckedChanged(object sender, System.EventArgs e)
		{
			rdoCounter.Checked = false;
			rdoTime.Checked    = false;
			rdoRecDate.Checked = false;
			rdoRecTime.Checked = true;
		}

		private void rdoRepOn_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoRepOff_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoSt_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoSp_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoLp_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoBig_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoSmall_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void SetupIcdForm_Load(object sender, System.EventArgs e)
		{
			Size szItem;
			Point ptPoint = new Point();
			this.StartPosition = FormStartPosition.CenterParent;

			szItem =  new Size( Left, Top);
			ptPoint = new Point( szItem );
			Location = ptPoint;
		}

		/// <summary>
		/// The slider, the text box and the three scale labels are enabled only while speed control
		/// is on.
		/// </summary>
		private void SetDPCEnabled()
		{
			bool bState = true;
			if( rdoDpcOn.Checked == bState )
			{
				trcDpc.Enabled  = true;
				txtDpc.Enabled  = true;
				lblMin.Enabled  = true;
				lblMax.Enabled  = true;
				lblZero.Enabled = true;
			}
			else
			{
				trcDpc.Enabled  = false;
				txtDpc.Enabled  = false;
				lblMin.Enabled  = false;
				lblMax.Enabled  = false;
				lblZero.Enabled = false;
			}
		}

		/// <summary>
		/// Puts the checked choice first in tab order before the dependent controls are enabled.
		/// </summary>
		private void rdoDpcOn_CheckedChanged(object sender, System.EventArgs e)
		{
			rdoDpcOn.TabIndex  = 1;
			rdoDpcOff.TabIndex = 2;

			SetDPCEnabled();
		}

		private void rdoDpcOff_CheckedChanged(object sender, System.EventArgs e)
		{
			rdoDpcOn.TabIndex  = 2;
			rdoDpcOff.TabIndex = 1;

			SetDPCEnabled();
		}

		/// <summary>
		/// Moves focus to the checked backlight choice. Off gets it whenever On is not checked.
		/// </summary>
		private void SetLEDBackLightState()
		{
			bool bState = true;
			if( rdoLightOn.Checked == bState )
				rdoLightOn.Focus();
			else
				rdoLightOff.Focus();
		}

		/// <summary>
		/// If On is not checked, Off is forced on, so a state with neither checked ends up as Off.
		/// </summary>
		private void SetBeepState()
		{
			bool bState = true;
			if( rdoBeepOn.Checked == bState )
			{
				rdoBeepOn.Checked  = true;
				rdoBeepOff.Checked = false;
			}
			else
			{
				rdoBeepOn.Checked  = false;
				rdoBeepOff.Checked = true;
			}
		}

		/// <summary>
		/// If Auto is not checked, Manual is forced on, so a state with neither checked ends up as
		/// Manual.
		/// </summary>
		private void SetTimeDateState()
		{
			bool bState = true;
			if( rdoAuto.Checked == bState )
			{
				rdoAuto.Checked   = true;
				rdoManual.Checked = false;
			}
			else
			{
				rdoAuto.Checked   = false;
				rdoManual.Checked = true;
			}
		}

		/// <summary>
		/// The first checked choice wins, in the order counter, time, record date, record time. The
		/// other three are then cleared. If none is checked, nothing changes.
		/// </summary>
		private void SetCounterState()
		{
			bool bState = true;
			if( rdoCounter.Checked == bState )
			{
				rdoCounter.Checked = true;
				rdoTime.Checked    = false;
				rdoRecDate.Checked = false;
				rdoRecTime.Checked = false;
			}
			else if( rdoTime.Checked == bState )
			{
				rdoCounter.Checked = false;
				rdoTime.Checked    = true;
				rdoRecDate.Checked = false;
				rdoRecTime.Checked = false;
			}
			else if( rdoRecDate.Checked == bState )
			{
				rdoCounter.Checked = false;
				rdoTime.Checked    = false;
				rdoRecDate.Checked = true;
				rdoRecTime.Checked = false;
			}
			else if( rdoRecTime.Checked == bState )
			{
				rdoCounter.Checked = false;
				rdoTime.Checked    = false;
				rdoRecDate.Checked = false;
				rdoRecTime.Checked = true;
			}
		}

		private void rdoLightOn_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoLightOn.TabIndex  = 1;
			rdoLightOff.TabIndex = 2;
		}

		private void rdoLightOff_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoLightOn.TabIndex  = 2;
			rdoLightOff.TabIndex = 1;
		}

		private void rdoAuto_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoAuto.TabIndex   = 1;
			rdoManual.TabIndex = 2;
		}

		private void rdoManual_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoAuto.TabIndex   = 2;
			rdoManual.TabIndex = 1;
		}

		private void rdoBeepOn_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoBeepOn.TabIndex  = 1;
			rdoBeepOff.TabIndex = 2;
		}

		private void rdoBeepOff_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoBeepOn.TabIndex  = 2;
			rdoBeepOff.TabIndex = 1;
		}

		/// <summary>
		/// Each of these handlers gives the checked button TabIndex 1 and numbers the rest of its
		/// group in cyclic order after it. For example, when time is checked: time 1, record date
		/// 2, record time 3, counter 4.
		/// </summary>
		private void rdoCounter_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoCounter.TabIndex = 1;
			rdoTime.TabIndex    = 2;
			rdoRecDate.TabIndex = 3;
			rdoRecTime.TabIndex = 4;
		}

		private void rdoTime_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoCounter.TabIndex = 4;
			rdoTime.TabIndex    = 1;
			rdoRecDate.TabIndex = 2;
			rdoRecTime.TabIndex = 3;
		}

		private void rdoRecDate_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoCounter.TabIndex = 3;
			rdoTime.TabIndex    = 4;
			rdoRecDate.TabIndex = 1;
			rdoRecTime.TabIndex = 2;
		}

		private void rdoRecTime_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoCounter.TabIndex = 2;
			rdoTime.TabIndex    = 3;
			rdoRecDate.TabIndex = 4;
			rdoRecTime.TabIndex = 1;
		}

		private void rdoRepOn_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoRepOn.TabIndex  = 1;
			rdoRepOff.TabIndex = 2;
		}

		private void rdoRepOff_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoRepOn.TabIndex  = 2;
			rdoRepOff.TabIndex = 1;
		}

		private void rdoSt_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoSt.TabIndex    = 1;
			rdoStlp.TabIndex  = 2;
			rdoSp.TabIndex    = 3;
			rdoLp.TabIndex    = 4;
		}

		private void rdoStlp_CheckedChanged(object sender, System.EventArgs e)
		{
			rdoSt.TabIndex   = 4;
			rdoStlp.TabIndex = 1;
			rdoSp.TabIndex   = 2;
			rdoLp.TabIndex   = 3;
		}

		private void rdoSp_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoSt.TabIndex   = 3;
			rdoStlp.TabIndex = 4;
			rdoSp.TabIndex   = 1;
			rdoLp.TabIndex   = 2;
		}

		private void rdoLp_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoSt.TabIndex   = 2;
			rdoStlp.TabIndex = 3;
			rdoSp.TabIndex   = 4;
			rdoLp.TabIndex   = 1;
		}

		private void rdoBig_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoBig.TabIndex   = 1;
			rdoSmall.TabIndex = 2;
		}

		private void rdoSmall_CheckedChanged_1(object sender, System.EventArgs e)
		{
			rdoBig.TabIndex   = 2;
			rdoSmall.TabIndex = 1;
		}

		private MessageReference msgRefer;
		private short m_nRefFolderNo;
		private short m_nRefMessageNo;

	}
}
