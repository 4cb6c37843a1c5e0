/*
 * Shows and edits a device's settings through an IcdApDeviceManager, which the caller hands over
 * with SetIcdApDeviceInfo before the form loads. On Load, ReadDeviceSetting reads each named
 * setting and checks the radio button at the returned index. It also turns the stored DPC
 * percentage into a trackbar position. On OK, btnOk_Click writes back the index of the checked
 * button for each name, plus the DPC percentage and the user name, and closes with
 * DialogResult.OK. The setting names in m_strSettingItem and the button rows from
 * GetSettingRadioButtons are matched by position, so both tables must keep the same order.
 */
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
		/// <summary>
		/// Set only by SetIcdApDeviceInfo. While it is null, Load reads nothing and OK writes
		/// nothing but still closes with DialogResult.OK.
		/// </summary>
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
		/// <summary>
		/// Designer container that Dispose releases when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SetupIcdForm()
		{
			InitializeComponent();
			
			// Must follow InitializeComponent, because SetResource sets Text on controls that are
			// only created there.
			SetResource();
		}

		/// <summary>
		/// Removes the hook stored in Module1.m_hKeyHook through UnhookWindowsHookEx, and returns
		/// at once when none is stored.
		/// </summary>
		unsafe void ReleaseKeyHook()
		{
			if( null == Module1.m_hKeyHook )
				return;
			Module1.UnhookWindowsHookEx( Module1.m_hKeyHook );
		}

		/// <summary>
		/// Call this before the form is shown, because the Load handler reads device settings only
		/// when a manager is present.
		/// </summary>
		public void SetIcdApDeviceInfo( IcdApDeviceManager pIadMan )
		{
			m_pIadMan		= pIadMan;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Most captions are left empty here and are filled by SetResource. The trackbar runs from
		/// -10 to 20, and GetDpcValue maps that range to -50..+200 percent to match the scale
		/// labels. The user name is capped at 16 characters, and Cancel closes the dialog through
		/// its DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.tclDevice = new System.Windows.Forms.TabControl();
			this.tbpDevice = new System.Windows.Forms.TabPage();
			this.pctIcoIcd = new System.Windows.Forms.PictureBox();
			this.lblExpIcd = new System.Windows.Forms.Label();
			this.grpAll = new System.Windows.Forms.GroupBox();
			this.lblLight = new System.Windows.Forms.Label();
			this.pnlBackLight = new System.Windows.Forms.Panel();
			this.rdoLightOn = new System.Windows.Forms.RadioButton();
			this.rdoLightOff = new System.Windows.Forms.RadioButton();
			this.lblBeep = new System.Windows.Forms.Label();
			this.pnlBeep = new System.Windows.Forms.Panel();
			this.rdoBeepOn = new System.Windows.Forms.RadioButton();
			this.rdoBeepOff = new System.Windows.Forms.RadioButton();
			this.lblClock = new System.Windows.Forms.Label();
			this.pnlTime = new System.Windows.Forms.Panel();
			this.rdoAuto = new System.Windows.Forms.RadioButton();
			this.rdoManual = new System.Windows.Forms.RadioButton();
			this.lblPic = new System.Windows.Forms.Label();
			this.pnlSize = new System.Windows.Forms.Panel();
			this.rdoBig = new System.Windows.Forms.RadioButton();
			this.rdoSmall = new System.Windows.Forms.RadioButton();
			this.lblShow = new System.Windows.Forms.Label();
			this.pnlCounter = new System.Windows.Forms.Panel();
			this.rdoCounter = new System.Windows.Forms.RadioButton();
			this.rdoTime = new System.Windows.Forms.RadioButton();
			this.rdoRecDate = new System.Windows.Forms.RadioButton();
			this.rdoRecTime = new System.Windows.Forms.RadioButton();
			this.grpRec = new System.Windows.Forms.GroupBox();
			this.lblRec = new System.Windows.Forms.Label();
			this.pnlMode = new System.Windows.Forms.Panel();
			this.rdoSt = new System.Windows.Forms.RadioButton();
			this.rdoStlp = new System.Windows.Forms.RadioButton();
			this.rdoSp = new System.Windows.Forms.RadioButton();
			this.rdoLp = new System.Windows.Forms.RadioButton();
			this.grpPlay = new System.Windows.Forms.GroupBox();
			this.lblRep = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdoRepOn = new System.Windows.Forms.RadioButton();
			this.rdoRepOff = new System.Windows.Forms.RadioButton();
			this.lblDpc = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rdoDpcOn = new System.Windows.Forms.RadioButton();
			this.rdoDpcOff = new System.Windows.Forms.RadioButton();
			this.trcDpc = new System.Windows.Forms.TrackBar();
			this.txtDpc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblZero = new System.Windows.Forms.Label();
			this.lblMax = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tclDevice
			// 
			this.tclDevice.Location = new System.Drawing.Point(8, 8);
			this.tclDevice.Size = new System.Drawing.Size(384, 392);
			this.tclDevice.SelectedIndex = 0;
			this.tclDevice.TabIndex = 0;
			this.tclDevice.Name = "tclDevice";
			this.tclDevice.Controls.Add(this.tbpDevice);
			// 
			// tbpDevice
			// 
			this.tbpDevice.Location = new System.Drawing.Point(4, 21);
			this.tbpDevice.Size = new System.Drawing.Size(376, 367);
			this.tbpDevice.TabIndex = 0;
			this.tbpDevice.Name = "tbpDevice";
			this.tbpDevice.Controls.Add(this.pctIcoIcd);
			this.tbpDevice.Controls.Add(this.lblExpIcd);
			this.tbpDevice.Controls.Add(this.grpAll);
			this.tbpDevice.Controls.Add(this.grpRec);
			this.tbpDevice.Controls.Add(this.grpPlay);
			this.tbpDevice.Controls.Add(this.lblUser);
			this.tbpDevice.Controls.Add(this.txtUser);
			// 
			// pctIcoIcd
			// 
			this.pctIcoIcd.Location = new System.Drawing.Point(8, 8);
			this.pctIcoIcd.Size = new System.Drawing.Size(32, 32);
			this.pctIcoIcd.TabIndex = 0;
			this.pctIcoIcd.TabStop = false;
			this.pctIcoIcd.Name = "pctIcoIcd";
			// 
			// lblExpIcd
			// 
			this.lblExpIcd.Location = new System.Drawing.Point(48, 8);
			this.lblExpIcd.Size = new System.Drawing.Size(312, 32);
			this.lblExpIcd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblExpIcd.Name = "lblExpIcd";
			// 
			// grpAll
			// 
			this.grpAll.Location = new System.Drawing.Point(8, 48);
			this.grpAll.Size = new System.Drawing.Size(360, 124);
			this.grpAll.TabIndex = 1;
			this.grpAll.Name = "grpAll";
			this.grpAll.Controls.Add(this.lblLight);
			this.grpAll.Controls.Add(this.pnlBackLight);
			this.grpAll.Controls.Add(this.lblBeep);
			this.grpAll.Controls.Add(this.pnlBeep);
			this.grpAll.Controls.Add(this.lblClock);
			this.grpAll.Controls.Add(this.pnlTime);
			this.grpAll.Controls.Add(this.lblPic);
			this.grpAll.Controls.Add(this.pnlSize);
			this.grpAll.Controls.Add(this.lblShow);
			this.grpAll.Controls.Add(this.pnlCounter);
			// 
			// lblLight
			// 
			this.lblLight.Location = new System.Drawing.Point(8, 16);
			this.lblLight.Size = new System.Drawing.Size(96, 20);
			this.lblLight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLight.Name = "lblLight";
			// 
			// pnlBackLight
			// 
			this.pnlBackLight.Location = new System.Drawing.Point(104, 16);
			this.pnlBackLight.Size = new System.Drawing.Size(248, 20);
			this.pnlBackLight.TabIndex = 1;
			this.pnlBackLight.Name = "pnlBackLight";
			this.pnlBackLight.Controls.Add(this.rdoLightOn);
			this.pnlBackLight.Controls.Add(this.rdoLightOff);
			// 
			// rdoLightOn
			// 
			this.rdoLightOn.Location = new System.Drawing.Point(0, 0);
			this.rdoLightOn.Size = new System.Drawing.Size(80, 20);
			this.rdoLightOn.TabIndex = 1;
			this.rdoLightOn.CheckedChanged += new System.EventHandler(this.rdoLightOn_CheckedChanged_1);
			this.rdoLightOn.Name = "rdoLightOn";
			// 
			// rdoLightOff
			// 
			this.rdoLightOff.Location = new System.Drawing.Point(82, 0);
			this.rdoLightOff.Size = new System.Drawing.Size(80, 20);
			this.rdoLightOff.TabIndex = 2;
			this.rdoLightOff.CheckedChanged += new System.EventHandler(this.rdoLightOff_CheckedChanged_1);
			this.rdoLightOff.Name = "rdoLightOff";
			// 
			// lblBeep
			// 
			this.lblBeep.Location = new System.Drawing.Point(8, 36);
			this.lblBeep.Size = new System.Drawing.Size(96, 20);
			this.lblBeep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBeep.Name = "lblBeep";
			// 
			// pnlBeep
			// 
			this.pnlBeep.Location = new System.Drawing.Point(104, 36);
			this.pnlBeep.Size = new System.Drawing.Size(248, 20);
			this.pnlBeep.TabIndex = 3;
			this.pnlBeep.Name = "pnlBeep";
			this.pnlBeep.Controls.Add(this.rdoBeepOn);
			this.pnlBeep.Controls.Add(this.rdoBeepOff);
			// 
			// rdoBeepOn
			// 
			this.rdoBeepOn.Location = new System.Drawing.Point(0, 0);
			this.rdoBeepOn.Size = new System.Drawing.Size(80, 20);
			this.rdoBeepOn.TabIndex = 1;
			this.rdoBeepOn.CheckedChanged += new System.EventHandler(this.rdoBeepOn_CheckedChanged_1);
			this.rdoBeepOn.Name = "rdoBeepOn";
			// 
			// rdoBeepOff
			// 
			this.rdoBeepOff.Location = new System.Drawing.Point(82, 0);
			this.rdoBeepOff.Size = new System.Drawing.Size(80, 20);
			this.rdoBeepOff.TabIndex = 2;
			this.rdoBeepOff.CheckedChanged += new System.EventHandler(this.rdoBeepOff_CheckedChanged_1);
			this.rdoBeepOff.Name = "rdoBeepOff";
			// 
			// lblClock
			// 
			this.lblClock.Location = new System.Drawing.Point(8, 56);
			this.lblClock.Size = new System.Drawing.Size(96, 20);
			this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblClock.Name = "lblClock";
			// 
			// pnlTime
			// 
			this.pnlTime.Location = new System.Drawing.Point(104, 56);
			this.pnlTime.Size = new System.Drawing.Size(248, 20);
			this.pnlTime.TabIndex = 5;
			this.pnlTime.Name = "pnlTime";
			this.pnlTime.Controls.Add(this.rdoAuto);
			this.pnlTime.Controls.Add(this.rdoManual);
			// 
			// rdoAuto
			// 
			this.rdoAuto.Location = new System.Drawing.Point(0, 0);
			this.rdoAuto.Size = new System.Drawing.Size(80, 20);
			this.rdoAuto.TabIndex = 1;
			this.rdoAuto.CheckedChanged += new System.EventHandler(this.rdoAuto_CheckedChanged_1);
			this.rdoAuto.Name = "rdoAuto";
			// 
			// rdoManual
			// 
			this.rdoManual.Location = new System.Drawing.Point(82, 0);
			this.rdoManual.Size = new System.Drawing.Size(80, 20);
			this.rdoManual.TabIndex = 2;
			this.rdoManual.CheckedChanged += new System.EventHandler(this.rdoManual_CheckedChanged_1);
			this.rdoManual.Name = "rdoManual";
			// 
			// lblPic
			// 
			this.lblPic.Location = new System.Drawing.Point(8, 76);
			this.lblPic.Size = new System.Drawing.Size(96, 20);
			this.lblPic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPic.Name = "lblPic";
			// 
			// pnlSize
			// 
			this.pnlSize.Location = new System.Drawing.Point(104, 76);
			this.pnlSize.Size = new System.Drawing.Size(248, 20);
			this.pnlSize.TabIndex = 7;
			this.pnlSize.Name = "pnlSize";
			this.pnlSize.Controls.Add(this.rdoBig);
			this.pnlSize.Controls.Add(this.rdoSmall);
			// 
			// rdoBig
			// 
			this.rdoBig.Location = new System.Drawing.Point(0, 0);
			this.rdoBig.Size = new System.Drawing.Size(80, 20);
			this.rdoBig.TabIndex = 1;
			this.rdoBig.CheckedChanged += new System.EventHandler(this.rdoBig_CheckedChanged_1);
			this.rdoBig.Name = "rdoBig";
			// 
			// rdoSmall
			// 
			this.rdoSmall.Location = new System.Drawing.Point(82, 0);
			this.rdoSmall.Size = new System.Drawing.Size(80, 20);
			this.rdoSmall.TabIndex = 2;
			this.rdoSmall.CheckedChanged += new System.EventHandler(this.rdoSmall_CheckedChanged_1);
			this.rdoSmall.Name = "rdoSmall";
			// 
			// lblShow
			// 
			this.lblShow.Location = new System.Drawing.Point(8, 96);
			this.lblShow.Size = new System.Drawing.Size(96, 20);
			this.lblShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblShow.Name = "lblShow";
			// 
			// pnlCounter
			// 
			this.pnlCounter.Location = new System.Drawing.Point(104, 96);
			this.pnlCounter.Size = new System.Drawing.Size(248, 20);
			this.pnlCounter.TabIndex = 9;
			this.pnlCounter.Name = "pnlCounter";
			this.pnlCounter.Controls.Add(this.rdoCounter);
			this.pnlCounter.Controls.Add(this.rdoTime);
			this.pnlCounter.Controls.Add(this.rdoRecDate);
			this.pnlCounter.Controls.Add(this.rdoRecTime);
			// 
			// rdoCounter
			// 
			this.rdoCounter.Location = new System.Drawing.Point(0, 0);
			this.rdoCounter.Size = new System.Drawing.Size(60, 20);
			this.rdoCounter.TabIndex = 1;
			this.rdoCounter.CheckedChanged += new System.EventHandler(this.rdoCounter_CheckedChanged_1);
			this.rdoCounter.Name = "rdoCounter";
			// 
			// rdoTime
			// 
			this.rdoTime.Location = new System.Drawing.Point(62, 0);
			this.rdoTime.Size = new System.Drawing.Size(60, 20);
			this.rdoTime.TabIndex = 2;
			this.rdoTime.CheckedChanged += new System.EventHandler(this.rdoTime_CheckedChanged_1);
			this.rdoTime.Name = "rdoTime";
			// 
			// rdoRecDate
			// 
			this.rdoRecDate.Location = new System.Drawing.Point(124, 0);
			this.rdoRecDate.Size = new System.Drawing.Size(60, 20);
			this.rdoRecDate.TabIndex = 3;
			this.rdoRecDate.CheckedChanged += new System.EventHandler(this.rdoRecDate_CheckedChanged_1);
			this.rdoRecDate.Name = "rdoRecDate";
			// 
			// rdoRecTime
			// 
			this.rdoRecTime.Location = new System.Drawing.Point(186, 0);
			this.rdoRecTime.Size = new System.Drawing.Size(60, 20);
			this.rdoRecTime.TabIndex = 4;
			this.rdoRecTime.CheckedChanged += new System.EventHandler(this.rdoRecTime_CheckedChanged_1);
			this.rdoRecTime.Name = "rdoRecTime";
			// 
			// grpRec
			// 
			this.grpRec.Location = new System.Drawing.Point(8, 176);
			this.grpRec.Size = new System.Drawing.Size(360, 44);
			this.grpRec.TabIndex = 2;
			this.grpRec.Name = "grpRec";
			this.grpRec.Controls.Add(this.lblRec);
			this.grpRec.Controls.Add(this.pnlMode);
			// 
			// lblRec
			// 
			this.lblRec.Location = new System.Drawing.Point(8, 16);
			this.lblRec.Size = new System.Drawing.Size(96, 20);
			this.lblRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblRec.Name = "lblRec";
			// 
			// pnlMode
			// 
			this.pnlMode.Location = new System.Drawing.Point(104, 16);
			this.pnlMode.Size = new System.Drawing.Size(248, 20);
			this.pnlMode.TabIndex = 1;
			this.pnlMode.Name = "pnlMode";
			this.pnlMode.Controls.Add(this.rdoSt);
			this.pnlMode.Controls.Add(this.rdoStlp);
			this.pnlMode.Controls.Add(this.rdoSp);
			this.pnlMode.Controls.Add(this.rdoLp);
			// 
			// rdoSt
			// 
			this.rdoSt.Location = new System.Drawing.Point(0, 0);
			this.rdoSt.Size = new System.Drawing.Size(60, 20);
			this.rdoSt.TabIndex = 1;
			this.rdoSt.CheckedChanged += new System.EventHandler(this.rdoSt_CheckedChanged_1);
			this.rdoSt.Name = "rdoSt";
			// 
			// rdoStlp
			// 
			this.rdoStlp.Location = new System.Drawing.Point(62, 0);
			this.rdoStlp.Size = new System.Drawing.Size(60, 20);
			this.rdoStlp.TabIndex = 2;
			this.rdoStlp.CheckedChanged += new System.EventHandler(this.rdoStlp_CheckedChanged);
			this.rdoStlp.Name = "rdoStlp";
			// 
			// rdoSp
			// 
			this.rdoSp.Location = new System.Drawing.Point(124, 0);
			this.rdoSp.Size = new System.Drawing.Size(60, 20);
			this.rdoSp.TabIndex = 3;
			this.rdoSp.CheckedChanged += new System.EventHandler(this.rdoSp_CheckedChanged_1);
			this.rdoSp.Name = "rdoSp";
			// 
			// rdoLp
			// 
			this.rdoLp.Location = new System.Drawing.Point(186, 0);
			this.rdoLp.Size = new System.Drawing.Size(60, 20);
			this.rdoLp.TabIndex = 4;
			this.rdoLp.CheckedChanged += new System.EventHandler(this.rdoLp_CheckedChanged_1);
			this.rdoLp.Name = "rdoLp";
			// 
			// grpPlay
			// 
			this.grpPlay.Location = new System.Drawing.Point(8, 224);
			this.grpPlay.Size = new System.Drawing.Size(360, 108);
			this.grpPlay.TabIndex = 3;
			this.grpPlay.Name = "grpPlay";
			this.grpPlay.Controls.Add(this.lblRep);
			this.grpPlay.Controls.Add(this.panel1);
			this.grpPlay.Controls.Add(this.lblDpc);
			this.grpPlay.Controls.Add(this.panel2);
			this.grpPlay.Controls.Add(this.trcDpc);
			this.grpPlay.Controls.Add(this.txtDpc);
			this.grpPlay.Controls.Add(this.label2);
			this.grpPlay.Controls.Add(this.lblMin);
			this.grpPlay.Controls.Add(this.lblZero);
			this.grpPlay.Controls.Add(this.lblMax);
			// 
			// lblRep
			// 
			this.lblRep.Location = new System.Drawing.Point(8, 16);
			this.lblRep.Size = new System.Drawing.Size(96, 20);
			this.lblRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblRep.Name = "lblRep";
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(104, 16);
			this.panel1.Size = new System.Drawing.Size(248, 20);
			this.panel1.TabIndex = 1;
			this.panel1.Name = "panel1";
			this.panel1.Controls.Add(this.rdoRepOn);
			this.panel1.Controls.Add(this.rdoRepOff);
			// 
			// rdoRepOn
			// 
			this.rdoRepOn.Location = new System.Drawing.Point(0, 0);
			this.rdoRepOn.Size = new System.Drawing.Size(80, 20);
			this.rdoRepOn.TabIndex = 1;
			this.rdoRepOn.CheckedChanged += new System.EventHandler(this.rdoRepOn_CheckedChanged_1);
			this.rdoRepOn.Name = "rdoRepOn";
			// 
			// rdoRepOff
			// 
			this.rdoRepOff.Location = new System.Drawing.Point(82, 0);
			this.rdoRepOff.Size = new System.Drawing.Size(80, 20);
			this.rdoRepOff.TabIndex = 2;
			this.rdoRepOff.CheckedChanged += new System.EventHandler(this.rdoRepOff_CheckedChanged_1);
			this.rdoRepOff.Name = "rdoRepOff";
			// 
			// lblDpc
			// 
			this.lblDpc.Location = new System.Drawing.Point(8, 36);
			this.lblDpc.Size = new System.Drawing.Size(96, 20);
			this.lblDpc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDpc.Name = "lblDpc";
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(104, 36);
			this.panel2.Size = new System.Drawing.Size(248, 20);
			this.panel2.TabIndex = 2;
			this.panel2.Name = "panel2";
			this.panel2.Controls.Add(this.rdoDpcOn);
			this.panel2.Controls.Add(this.rdoDpcOff);
			// 
			// rdoDpcOn
			// 
			this.rdoDpcOn.Location = new System.Drawing.Point(0, 0);
			this.rdoDpcOn.Size = new System.Drawing.Size(80, 20);
			this.rdoDpcOn.TabIndex = 1;
			this.rdoDpcOn.CheckedChanged += new System.EventHandler(this.rdoDpcOn_CheckedChanged);
			this.rdoDpcOn.Name = "rdoDpcOn";
			// 
			// rdoDpcOff
			// 
			this.rdoDpcOff.Location = new System.Drawing.Point(82, 0);
			this.rdoDpcOff.Size = new System.Drawing.Size(80, 20);
			this.rdoDpcOff.TabIndex = 2;
			this.rdoDpcOff.CheckedChanged += new System.EventHandler(this.rdoDpcOff_CheckedChanged);
			this.rdoDpcOff.Name = "rdoDpcOff";
			// 
			// trcDpc
			// 
			this.trcDpc.Location = new System.Drawing.Point(104, 56);
			this.trcDpc.Size = new System.Drawing.Size(168, 30);
			this.trcDpc.Minimum = -10;
			this.trcDpc.Maximum = 20;
			this.trcDpc.TabIndex = 3;
			this.trcDpc.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trcDpc.Scroll += new System.EventHandler(this.trcDpc_Scroll);
			this.trcDpc.Name = "trcDpc";
			// 
			// txtDpc
			// 
			this.txtDpc.Location = new System.Drawing.Point(280, 60);
			this.txtDpc.Size = new System.Drawing.Size(48, 19);
			this.txtDpc.ReadOnly = true;
			this.txtDpc.TabIndex = 4;
			this.txtDpc.Text = "0";
			this.txtDpc.Name = "txtDpc";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(332, 60);
			this.label2.Size = new System.Drawing.Size(20, 20);
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Text = "%";
			this.label2.Name = "label2";
			// 
			// lblMin
			// 
			this.lblMin.Location = new System.Drawing.Point(104, 84);
			this.lblMin.Size = new System.Drawing.Size(40, 20);
			this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMin.Text = "-50";
			this.lblMin.Name = "lblMin";
			// 
			// lblZero
			// 
			this.lblZero.Location = new System.Drawing.Point(168, 84);
			this.lblZero.Size = new System.Drawing.Size(40, 20);
			this.lblZero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblZero.Text = "0";
			this.lblZero.Name = "lblZero";
			// 
			// lblMax
			// 
			this.lblMax.Location = new System.Drawing.Point(232, 84);
			this.lblMax.Size = new System.Drawing.Size(40, 20);
			this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMax.Text = "+200";
			this.lblMax.Name = "lblMax";
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(8, 340);
			this.lblUser.Size = new System.Drawing.Size(96, 20);
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUser.Name = "lblUser";
			// 
			// txtUser
			// 
			this.txtUser.Location = new System.Drawing.Point(104, 340);
			this.txtUser.Size = new System.Drawing.Size(264, 19);
			this.txtUser.MaxLength = 16;
			this.txtUser.TabIndex = 4;
			this.txtUser.Name = "txtUser";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(400, 29);
			this.btnOk.Size = new System.Drawing.Size(88, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnOk.Name = "btnOk";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(400, 61);
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Name = "btnCancel";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(400, 93);
			this.btnHelp.Size = new System.Drawing.Size(88, 23);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			this.btnHelp.Name = "btnHelp";
			// 
			// SetupIcdForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(496, 408);
			this.Controls.Add(this.tclDevice);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetupIcdForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SetupIcdForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the HTML help at a fixed topic number through CHtmlHelper.
			CHtmlHelper.Open( 81u );
		}

		/// <summary>
		/// For each row i, the value written is the index j of its checked button as a string. For
		/// example, with rdoSp checked, "RecMode" gets "2". A row with no checked button writes
		/// nothing for that name.
		/// </summary>
		public void btnOk_Click(object sender, System.EventArgs e)
		{
			RadioButton[][] rdoSetting = GetSettingRadioButtons();

			if( m_pIadMan != null )
			{
				for( int i = 0; i < m_strSettingItem.Length; i++ )
				{
					for( int j = 0; j < rdoSetting[i].Length; j++ )
					{
						if( rdoSetting[i][j].Checked )
							m_pIadMan.SetDeviceSetting( m_strSettingItem[i], Convert.ToString( j ) );
					}
				}
				// Writes the percentage derived from the trackbar, not the text box contents, for
				// example position -3 gives "-15".
				m_pIadMan.SetDeviceSetting( "DpcValue", Convert.ToString( GetDpcValue() ) );
				m_pIadMan.SetDeviceSetting( "UserName", txtUser.Text );
			}
			// Setting DialogResult closes the modal dialog; this runs whether or not a manager was
			// supplied.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 設定項目の名前; 値は選ばれたラジオボタンの番号 (GetSettingRadioButtons の順)
		/// </summary>
		private static readonly string[] m_strSettingItem = { "BackLight", "Beep", "Clock", "DisplaySize", "Counter", "RecMode", "Repeat", "Dpc" };

		/// <summary>
		/// Builds a new jagged array on each call. Row i holds the buttons for m_strSettingItem[i],
		/// and a button's position in the row is its stored value. In the on/off rows Off is 0 and
		/// On is 1, although On sits first on screen; in the display row Counter is 0, Time 1,
		/// RecDate 2 and RecTime 3.
		/// </summary>
		private RadioButton[][] GetSettingRadioButtons()
		{
			return new RadioButton[][] {
				new RadioButton[] { rdoLightOff, rdoLightOn },
				new RadioButton[] { rdoBeepOff, rdoBeepOn },
				new RadioButton[] { rdoAuto, rdoManual },
				new RadioButton[] { rdoBig, rdoSmall },
				new RadioButton[] { rdoCounter, rdoTime, rdoRecDate, rdoRecTime },
				new RadioButton[] { rdoSt, rdoStlp, rdoSp, rdoLp },
				new RadioButton[] { rdoRepOff, rdoRepOn },
				new RadioButton[] { rdoDpcOff, rdoDpcOn } };
		}

		/// <summary>
		/// ICレコーダーの設定を読んで表示する
		/// </summary>
		private void ReadDeviceSetting()
		{
			// Reused as the ref target for every read, so it holds the last value that was read.
			string strValue = null;
			RadioButton[][] rdoSetting = GetSettingRadioButtons();

			for( int i = 0; i < m_strSettingItem.Length; i++ )
			{
				// A return of 0 means the value was read. The text is then used as the index into
				// the row, so "1" for Beep checks rdoBeepOn. The text must parse as an integer
				// within the row's length, or Convert.ToInt32 or the array index throws.
				if( m_pIadMan.GetDeviceSetting( m_strSettingItem[i], ref strValue ) == 0 )
					rdoSetting[i][Convert.ToInt32( strValue )].Checked = true;
			}
			if( m_pIadMan.GetDeviceSetting( "DpcValue", ref strValue ) == 0 )
				SetDpcValue( Convert.ToInt32( strValue ) );
			// Refreshed from the trackbar so that the box shows the rounded value: a stored 25
			// becomes position 2 and is shown as 20, and a stored -12 becomes -2 and is shown as
			// -10.
			txtDpc.Text = Convert.ToString( GetDpcValue() );
			if( m_pIadMan.GetDeviceSetting( "UserName", ref strValue ) == 0 )
				txtUser.Text = strValue;
			// Runs after all settings are loaded. Beep and clock fall back to Off and Manual when
			// their first button is not checked, and DPC enabling follows the loaded Dpc row.
			SetBeepState();
			SetTimeDateState();
			SetCounterState();
			SetDPCEnabled();
		}

		/// <summary>
		/// ストリングテーブルから文字列取得
		/// </summary>
		private void SetResource()
		{
			Text				= ConvertTool.GetString( "MENU_STR_EXCHANGE_ICD" );
			tbpDevice.Text		= ConvertTool.GetString( "FORM_SETUPICD_TAB_DEVICE" );
			lblExpIcd.Text		= ConvertTool.GetString( "FORM_SETUPICD_INFO" );
			grpAll.Text			= ConvertTool.GetString( "FORM_SETUPICD_GRP_ALL" );
			grpRec.Text			= ConvertTool.GetString( "FORM_SETUPICD_GRP_REC" );
			grpPlay.Text		= ConvertTool.GetString( "FORM_SETUPICD_GRP_PLAY" );
			lblLight.Text		= ConvertTool.GetString( "FORM_SETUPICD_LIGHT" );
			lblBeep.Text		= ConvertTool.GetString( "FORM_SETUPICD_BEEP" );
			lblClock.Text		= ConvertTool.GetString( "FORM_SETUPICD_CLOCK" );
			lblPic.Text			= ConvertTool.GetString( "FORM_SETUPICD_SIZE" );
			lblShow.Text		= ConvertTool.GetString( "FORM_SETUPICD_SHOW" );
			lblRec.Text			= ConvertTool.GetString( "FORM_SETUPICD_RECMODE" );
			lblRep.Text			= ConvertTool.GetString( "FORM_SETUPICD_REPEAT" );
			lblDpc.Text			= ConvertTool.GetString( "FORM_SETUPICD_DPC" );
			lblUser.Text		= ConvertTool.GetString( "FORM_SETUPICD_USER" );
			rdoLightOn.Text		= ConvertTool.GetString( "FORM_SETUPICD_ON" );
			// The On and Off captions are copied from the backlight buttons, so those two must be
			// set first.
			rdoBeepOn.Text		= rdoLightOn.Text;
			rdoRepOn.Text		= rdoLightOn.Text;
			rdoDpcOn.Text		= rdoLightOn.Text;
			rdoLightOff.Text	= ConvertTool.GetString( "FORM_SETUPICD_OFF" );
			rdoBeepOff.Text		= rdoLightOff.Text;
			rdoRepOff.Text		= rdoLightOff.Text;
			rdoDpcOff.Text		= rdoLightOff.Text;
			rdoAuto.Text		= ConvertTool.GetString( "FORM_SETUPICD_AUTO" );
			rdoManual.Text		= ConvertTool.GetString( "FORM_SETUPICD_MANUAL" );
			rdoBig.Text			= ConvertTool.GetString( "FORM_SETUPICD_BIG" );
			rdoSmall.Text		= ConvertTool.GetString( "FORM_SETUPICD_SMALL" );
			rdoCounter.Text		= ConvertTool.GetString( "FORM_SETUPICD_COUNTER" );
			rdoTime.Text		= ConvertTool.GetString( "FORM_SETUPICD_TIME" );
			rdoRecDate.Text		= ConvertTool.GetString( "FORM_SETUPICD_RECDATE" );
			rdoRecTime.Text		= ConvertTool.GetString( "FORM_SETUPICD_RECTIME" );
			// The recording mode captions are fixed literals rather than entries from the string
			// table.
			rdoSt.Text			= "ST";
			rdoStlp.Text		= "STLP";
			rdoSp.Text			= "SP";
			rdoLp.Text			= "LP";
			btnOk.Text			= ConvertTool.GetString( "FORM_BTN_OK" );
			btnCancel.Text		= ConvertTool.GetString( "FORM_BTN_CANCEL" );
			btnHelp.Text		= ConvertTool.GetString( "MENU_HELP" );
		}

		private void trcDpc_Scroll(object sender, System.EventArgs e)
		{
		    // Shows the percentage for the new position, not the raw position.
		    txtDpc.Text = Convert.ToString( GetDpcValue() );
		}

		/// <summary>
		/// Inverse of GetDpcValue: a positive percentage is divided by 10 and a negative one by 5,
		/// with C# integer division truncating toward zero. For example, 150 gives 15 and -30 gives
		/// -6. A percentage outside -50..+200 yields a position outside the trackbar's -10..20
		/// range, which TrackBar.Value rejects with an exception.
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
		/// The two sides of zero use different scales: each step above zero is 10 percent and each
		/// step below is 5 percent. Position 20 therefore gives 200, position -10 gives -50, and 0
		/// stays 0.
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

			// Reassigns Location from the form's current Left and Top, by way of a Size converted
			// into a Point.
			szItem =  new Size( Left, Top);
			ptPoint = new Point( szItem );
			Location = ptPoint;

			// Without a manager, the controls keep their designer state: no button checked and the
			// trackbar at 0.
			if( m_pIadMan != null )
				ReadDeviceSetting();
		}

		/// <summary>
		/// The trackbar, the value box and the three scale labels are enabled only while DPC On is
		/// checked.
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
		/// CheckedChanged fires when this button gains or loses its check. The handler puts On
		/// first in the panel's tab order and refreshes the DPC enabling either way.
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
		/// Moves focus to whichever backlight button is checked, and to Off when On is not checked.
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
		/// Leaves exactly one beep button checked, choosing Off whenever On is not checked,
		/// including when neither was checked.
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
		/// Same rule as SetBeepState: Manual is checked whenever Auto is not.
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
		/// Keeps the first checked button in Counter, Time, RecDate, RecTime order and unchecks the
		/// rest. When none is checked, nothing changes.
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

		/// <summary>
		/// Wired in InitializeComponent. Gives the named button tab index 1 and its partner 2; the
		/// other two-button handlers follow the same pattern.
		/// </summary>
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
		/// The four-button handlers rotate tab indices so that the named button gets 1 and the rest
		/// follow in layout order, wrapping around.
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

		/// <summary>
		/// For example, RecDate gets 1, RecTime 2, Counter 3 and Time 4.
		/// </summary>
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

		/// <summary>
		/// Wired to rdoStlp, with the same rotation over the ST, STLP, SP and LP buttons.
		/// </summary>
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
