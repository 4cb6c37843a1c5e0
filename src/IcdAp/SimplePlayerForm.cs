using System;
using System.Drawing;
using System.Windows.Forms;

namespace IcdAp
{
	/// <summary>
	/// シンプルプレーヤーモードの小さなウィンドウ: タイトル、再生時間とスライダー。
	/// 操作はメインフォームが付けるコンテキストメニューで行う。ピクチャーウィンドウ (Form6) を預かり、
	/// 閉じるときにメインフォームが GetPictureWindow で持ち帰る。
	/// </summary>
	public class SimplePlayerForm : System.Windows.Forms.Form
	{
		private Form6 m_pPictureWindow;
		private SliderForm m_SliderForm;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblTime;
		private System.ComponentModel.Container components;

		public SimplePlayerForm( Form6 pPictureWindow )
		{
			InitializeComponent();
			m_pPictureWindow = pPictureWindow;

			// スライダーはフォームの下側に子として置く
			m_SliderForm = new SliderForm();
			// TopLevel has to be false before a Form can go into Controls; WinForms refuses to add
			// a top-level form as a child.
			m_SliderForm.TopLevel = false;
			// y = 40 is just below lblTime, which ends at 22 + 15 = 37.
			m_SliderForm.Location = new Point( 0, 40 );
			// ClientSize is read after InitializeComponent has set it, so the slider spans the
			// full 201-pixel client width.
			m_SliderForm.Width = ClientSize.Width;
			Controls.Add( m_SliderForm );
			m_SliderForm.Show();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public Form6 GetPictureWindow()
		{
			return m_pPictureWindow;
		}

		/// <summary>
		/// 再生中のファイル名と位置 (ミリ秒) を表示する
		/// </summary>
		public void SetPlayInfo( string strTitle, long i64Time, long i64Duration )
		{
			lblTitle.Text = strTitle;
			// Example: 61000 ms shows as 00:01:01. Hours are not wrapped, so 100 hours or more
			// shows three digits.
			lblTime.Text = String.Format( "{0:D2}:{1:D2}:{2:D2}", i64Time / 3600000, i64Time / 60000 % 60, i64Time / 1000 % 60 );
			// Seek is only called with a positive duration. With zero or an unknown length, only
			// the labels change.
			if( i64Duration > 0 )
			{
				m_SliderForm.Seek( i64Time, i64Duration );
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(5, 5);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(190, 15);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.UseMnemonic = false;
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(5, 22);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(190, 15);
			this.lblTime.TabIndex = 1;
			this.lblTime.Text = "00:00:00";
			// 
			// SimplePlayerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(201, 77);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimplePlayerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.SimplePlayerForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SimplePlayerForm_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 前回の位置と最前面表示をレジストリから戻す
		/// </summary>
		private void SimplePlayerForm_Load( object sender, EventArgs e )
		{
			IcdApRegistryData regData = IcdApRegistryData.getInstance();
			Int32[] nLocation = regData.GetSimplePlayerLocation();

			Text = ConvertTool.GetString( "MENU_STR_CHANGE_SPLAY" );
			// This needs GetSimplePlayerLocation to return at least two elements.
			Location = new Point( nLocation[0], nLocation[1] );
			TopMost = ( regData.GetSimplePlayerFront() != 0 );
		}

		private void SimplePlayerForm_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			IcdApRegistryData regData = IcdApRegistryData.getInstance();

			// The next Load reads this position and the TopMost flag back.
			regData.SetSimplePlayerLocation( new Int32[] { Location.X, Location.Y } );
			regData.SetSimplePlayerFront( TopMost ? 1 : 0 );
		}
	}
}
