/*
 * Shows a borderless slider window, at zero opacity when built, with a seek handle between two
 * repeat markers, A and B, on a track. Seek turns a play time into the handle's position, and the
 * mouse handlers let the user drag the handle and the markers. Each marker is placed indirectly:
 * its position is set by the width of a panel docked between it and the track edge. The drag
 * handlers keep the order A, handle, B by pushing the handle, and then the other marker, along
 * ahead of a moving marker. Each drag uses a move flag and a grab offset, set on MouseDown, read
 * on MouseMove and cleared on MouseUp; the A and B handlers act only while m_bIsRepeat is true.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using IadMan;
using IafMan;
using IcdInfo;

namespace IcdAp
{
	public class SliderForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList m_RepImgList;
		private System.Windows.Forms.Panel m_AllPanel;
		private System.Windows.Forms.Panel m_SeekPanel;
		private System.Windows.Forms.Panel m_SliderPanel;
		private System.Windows.Forms.Label m_RepBLabel;
		private System.Windows.Forms.Panel m_InvBPanel;
		private System.ComponentModel.IContainer components;

		//[ 再生関連情報 ]
		private		bool		m_bIsRepeat;			 //リピート許可状態(true:許可 false:不許可)

		//[ 再生関連情報 ]
		private		long		m_i64Duration;			 // 音楽ファイルの長さ
		/// <summary>
		/// Each move flag is set by a MouseDown handler and cleared by a MouseUp handler; MouseMove
		/// changes the layout only while the matching flag is true.
		/// </summary>
		private		bool		m_bIsMoveRepA;			 // リピートＡをつかんで移動しているかどうか
		private		bool		m_bIsMoveRepB;			 // リピートＢをつかんで移動しているかどうか
		private		bool		m_bIsMoveSeek;			 // シークをつかんで移動しているかどうか
		/// <summary>
		/// The X position inside the marker where the grab started. Because e.X is relative to the
		/// marker, and the marker moves with each step, e.X minus this offset is the distance moved
		/// since the last event.
		/// </summary>
		private		int			m_nRepAPos;				 // リピートＡのカーソルからの相対位置
		private		int			m_nRepBPos;				 // リピートＢのカーソルからの相対位置

		private System.Windows.Forms.Panel m_InvAPanel;
		private System.Windows.Forms.Label m_RepALabel;

		#region [ マウスにて操作用[ m_nSeekPos ]]
		/// <summary>
		/// The same kind of grab offset, for the seek handle.
		/// </summary>
		private		int			m_nSeekPos;				 // シークのカーソルからの相対位置
		#endregion

		public SliderForm()
		{

			// The controls must exist before Init and before any handler touches their widths.
			InitializeComponent();

			Init();
		}

		// 使用されているリソースに後処理を実行します。
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region [ 外部アクセス方法 ]
		//======================================================
		// 外部アクセス方法
		//======================================================

		//-----------------
		//シーク
		public int Seek( long i64SeekTime, long i64Duration ) {
			double	l_dPos;

			// Scales the played ratio onto the bar width less the three marker widths, then offsets by
			// half the handle plus A. With a 201 bar, widths 10, 18, 18 and half the track played:
			// 155 * 0.5 = 77.5, Left = 5 + 18 + 77 = 100. i64Duration must not be zero, or the ratio is not
			// finite and the int cast gives no usable position.
			l_dPos =	((double)(m_SliderPanel.Width - m_SeekPanel.Width - m_RepBLabel.Width -
						 m_RepALabel.Width)) * ((double)i64SeekTime / (double)i64Duration);

			// Adding half the handle width and the A width puts position zero just right of marker
			// A.
			m_SeekPanel.Left = m_SeekPanel.Width / 2 + m_RepALabel.Width + (int)l_dPos;

			return 0;
		}
		#endregion


		// フォームのメッセージを受け取るメソッドを(奪い取ろうとする)オーバーライド
		protected override void WndProc(ref Message m)
		{
			//基本クラスのWndProcメッセージもキャッチさせようとする
			base.WndProc (ref m);
		}

		#region [ レイアウトメソッド ]
		//======================================================
		// レイアウトメソッド
		//======================================================

		//-----------------
		//全レイアウトの初期化
		private void Init() { 

			//[ 再生関連情報 ]
			m_bIsRepeat =			true;
			// Resets the repeat switch, the drag flags and the grab offsets to their starting
			// values.
			m_i64Duration =			0;
			m_bIsMoveRepA =			false;
			m_bIsMoveRepB =			false;
			m_bIsMoveSeek =			false;
			m_nRepAPos =			0;
			m_nRepBPos =			0;

			#region [ マウスにて操作用[ m_nSeekPos ]]
			m_nSeekPos =			0;
			#endregion
		}

		//-----------------
		// リサイズ開始
		private void SuspendLayoutAll() {
			// Each drag step calls this and then ResumeLayoutAll around its width and Left
			// changes. ResumeLayout(false) does not force an immediate layout.
			m_InvAPanel.SuspendLayout();
			m_InvBPanel.SuspendLayout();
			m_RepALabel.SuspendLayout();
			m_RepBLabel.SuspendLayout();
			m_SeekPanel.SuspendLayout();
		}

		//-----------------
		// リサイズ終了
		private void ResumeLayoutAll() {
			m_InvAPanel.ResumeLayout(false);
			m_InvBPanel.ResumeLayout(false);
			m_RepALabel.ResumeLayout(false);
			m_RepBLabel.ResumeLayout(false);
			m_SeekPanel.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The 18x18 images match the 18-pixel marker labels. InvAPanel and InvBPanel start at
		/// width 0, so A starts at the left end and B at the right end; the seek handle sits in
		/// m_AllPanel, whose X positions match the track's because the track's Left is 0.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SliderForm));
			this.m_RepImgList = new System.Windows.Forms.ImageList(this.components);
			this.m_AllPanel = new System.Windows.Forms.Panel();
			this.m_SeekPanel = new System.Windows.Forms.Panel();
			this.m_SliderPanel = new System.Windows.Forms.Panel();
			this.m_RepALabel = new System.Windows.Forms.Label();
			this.m_InvAPanel = new System.Windows.Forms.Panel();
			this.m_RepBLabel = new System.Windows.Forms.Label();
			this.m_InvBPanel = new System.Windows.Forms.Panel();
			this.m_AllPanel.SuspendLayout();
			this.m_SliderPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_RepImgList
			// 
			this.m_RepImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.m_RepImgList.ImageSize = new System.Drawing.Size(18, 18);
			this.m_RepImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_RepImgList.ImageStream")));
			this.m_RepImgList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_AllPanel
			// 
			this.m_AllPanel.BackColor = System.Drawing.SystemColors.Control;
			this.m_AllPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_AllPanel.BackgroundImage")));
			this.m_AllPanel.Controls.Add(this.m_SeekPanel);
			this.m_AllPanel.Controls.Add(this.m_SliderPanel);
			this.m_AllPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_AllPanel.Location = new System.Drawing.Point(0, 0);
			this.m_AllPanel.Name = "m_AllPanel";
			this.m_AllPanel.Size = new System.Drawing.Size(201, 37);
			this.m_AllPanel.TabIndex = 1;
			// 
			// m_SeekPanel
			// 
			this.m_SeekPanel.BackColor = System.Drawing.SystemColors.Control;
			this.m_SeekPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_SeekPanel.BackgroundImage")));
			this.m_SeekPanel.Location = new System.Drawing.Point(100, 14);
			this.m_SeekPanel.Name = "m_SeekPanel";
			this.m_SeekPanel.Size = new System.Drawing.Size(10, 20);
			this.m_SeekPanel.TabIndex = 6;
			this.m_SeekPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_SeekPanel_MouseUp);
			this.m_SeekPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_SeekPanel_MouseMove);
			this.m_SeekPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_SeekPanel_MouseDown);
			// 
			// m_SliderPanel
			// 
			this.m_SliderPanel.BackColor = System.Drawing.SystemColors.Control;
			this.m_SliderPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_SliderPanel.BackgroundImage")));
			this.m_SliderPanel.Controls.Add(this.m_RepALabel);
			this.m_SliderPanel.Controls.Add(this.m_InvAPanel);
			this.m_SliderPanel.Controls.Add(this.m_RepBLabel);
			this.m_SliderPanel.Controls.Add(this.m_InvBPanel);
			this.m_SliderPanel.Location = new System.Drawing.Point(0, 15);
			this.m_SliderPanel.Name = "m_SliderPanel";
			this.m_SliderPanel.Size = new System.Drawing.Size(201, 18);
			this.m_SliderPanel.TabIndex = 5;
			this.m_SliderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_SliderPanel_MouseUp);
			this.m_SliderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_SliderPanel_MouseMove);
			this.m_SliderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_SliderPanel_MouseDown);
			// 
			// m_RepALabel
			// 
			this.m_RepALabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_RepALabel.ImageIndex = 0;
			this.m_RepALabel.ImageList = this.m_RepImgList;
			this.m_RepALabel.Location = new System.Drawing.Point(0, 0);
			this.m_RepALabel.Name = "m_RepALabel";
			this.m_RepALabel.Size = new System.Drawing.Size(18, 18);
			this.m_RepALabel.TabIndex = 9;
			this.m_RepALabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_RepALabel_MouseUp);
			this.m_RepALabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_RepALabel_MouseMove);
			this.m_RepALabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_RepALabel_MouseDown);
			// 
			// m_InvAPanel
			// 
			this.m_InvAPanel.BackColor = System.Drawing.SystemColors.Control;
			this.m_InvAPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_InvAPanel.BackgroundImage")));
			this.m_InvAPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_InvAPanel.Location = new System.Drawing.Point(0, 0);
			this.m_InvAPanel.Name = "m_InvAPanel";
			this.m_InvAPanel.Size = new System.Drawing.Size(0, 18);
			this.m_InvAPanel.TabIndex = 6;
			this.m_InvAPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_InvAPanel_MouseUp);
			this.m_InvAPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_InvAPanel_MouseMove);
			this.m_InvAPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_InvAPanel_MouseDown);
			// 
			// m_RepBLabel
			// 
			this.m_RepBLabel.BackColor = System.Drawing.SystemColors.Control;
			this.m_RepBLabel.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_RepBLabel.ImageIndex = 2;
			this.m_RepBLabel.ImageList = this.m_RepImgList;
			this.m_RepBLabel.Location = new System.Drawing.Point(183, 0);
			this.m_RepBLabel.Name = "m_RepBLabel";
			this.m_RepBLabel.Size = new System.Drawing.Size(18, 18);
			this.m_RepBLabel.TabIndex = 5;
			this.m_RepBLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_RepBLabel_MouseUp);
			this.m_RepBLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_RepBLabel_MouseMove);
			this.m_RepBLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_RepBLabel_MouseDown);
			// 
			// m_InvBPanel
			// 
			this.m_InvBPanel.BackColor = System.Drawing.SystemColors.Control;
			this.m_InvBPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_InvBPanel.BackgroundImage")));
			this.m_InvBPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_InvBPanel.Location = new System.Drawing.Point(201, 0);
			this.m_InvBPanel.Name = "m_InvBPanel";
			this.m_InvBPanel.Size = new System.Drawing.Size(0, 18);
			this.m_InvBPanel.TabIndex = 1;
			this.m_InvBPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_InvBPanel_MouseUp);
			this.m_InvBPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_InvBPanel_MouseMove);
			this.m_InvBPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_InvBPanel_MouseDown);
			// 
			// SliderForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(201, 37);
			this.Controls.Add(this.m_AllPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SliderForm";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Resize += new System.EventHandler(this.SliderForm_Resize);
			this.m_AllPanel.ResumeLayout(false);
			this.m_SliderPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//=========================================
		// マウスで操作 Slider window 全体のリサイズ
		//=========================================

		//-----------------
		// Slider window 全体のパネルのリサイズ
		private void SliderForm_Resize(object sender, System.EventArgs e)
		{
			// The position limits and the Seek scale are read from m_SliderPanel.Width, so they
			// follow the window's width.
			m_SliderPanel.Width = Width;
		}

		#region [ マウスにて操作 : リピートＡ操作関連 ]
		//-----------------
		// RepALabel 押下
		private void m_RepALabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {
					m_bIsMoveRepA = true;
					m_nRepAPos = e.X;
				}
			}
		}

		//-----------------
		// RepALabel マウス移動
		private void m_RepALabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( (m_bIsRepeat == true) && ( m_bIsMoveRepA == true ) ) {
					SuspendLayoutAll();

					int l_nPos;
					int l_nFixedPos;
					// This is the widest InvA can be, with the handle and B packed to the right.
					// For 201, 18, 10 and 18 it is 155.
					l_nFixedPos = m_SliderPanel.Width - m_RepALabel.Width - m_SeekPanel.Width - m_RepBLabel.Width;

					l_nPos = e.X - m_nRepAPos;

					// Moving left only shrinks InvA, and the width stops at 0.
					if ( 0 > l_nPos ) {
						if ( m_InvAPanel.Width + l_nPos > 0 ) {
							m_InvAPanel.Width += l_nPos;
						} else {
							m_InvAPanel.Width = 0;
						}
					} else {
						if ( m_InvAPanel.Width + l_nPos < l_nFixedPos ) {
							m_InvAPanel.Width += l_nPos;

							// If A would pass the handle, the handle is placed at A's right edge.
							// If the handle would then pass B, InvB is resized so that B starts at
							// the handle's right edge.
							if ( m_RepALabel.Right + l_nPos > m_SeekPanel.Left ) {
								m_SeekPanel.Left = m_RepALabel.Right;

								if ( m_SeekPanel.Right + l_nPos > m_RepBLabel.Left ) {
									m_InvBPanel.Width = (m_SliderPanel.Width - m_SeekPanel.Right - m_RepBLabel.Width);
								}
							}
						} else {
							// At the limit, A, the handle and B are packed together at the right
							// end.
							m_InvAPanel.Width = l_nFixedPos;
							m_InvBPanel.Width = 0;
							m_SeekPanel.Left = m_SliderPanel.Width - m_SeekPanel.Width - m_RepBLabel.Width;
						}
					}

					ResumeLayoutAll();
				}
			}
		}

		//-----------------
		// RepALabel 押下解除
		private void m_RepALabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {
					m_bIsMoveRepA = false;
				}
			}
		}
		#endregion

		#region [ マウスにて操作 : リピートＢ操作関連 ]
		//-----------------
		// RepBLabel 押下
		private void m_RepBLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {
					m_bIsMoveRepB = true;
					m_nRepBPos = e.X;
				}
			}
		}
	
		//-----------------
		// RepBLabel マウス移動
		private void m_RepBLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {
				if ( (m_bIsRepeat == true) && ( m_bIsMoveRepB == true ) ) {
					SuspendLayoutAll();

					int l_nPos;
					int l_nFixedPos;
					l_nFixedPos = m_SliderPanel.Width - m_RepALabel.Width - m_SeekPanel.Width - m_RepBLabel.Width;

					l_nPos = e.X - m_nRepBPos;

					if ( 0 > l_nPos ) {
						// This mirrors the A drag. Moving left widens InvB, pushing the handle,
						// and then A, to the left.
						if ( m_InvBPanel.Width - l_nPos < l_nFixedPos ) {
							m_InvBPanel.Width -= l_nPos;

							if ( m_RepBLabel.Left + l_nPos < m_SeekPanel.Right ) {
								m_SeekPanel.Left = m_RepBLabel.Left - m_SeekPanel.Width;

								if ( m_SeekPanel.Left + l_nPos < m_RepALabel.Right ) {
									m_InvAPanel.Width = (m_SeekPanel.Left - m_RepALabel.Width);
								}
							}
						} else {
							// At the limit, A, the handle and B are packed together at the left
							// end.
							m_InvAPanel.Width = 0;
							m_InvBPanel.Width = (l_nFixedPos);
							m_SeekPanel.Left = m_RepALabel.Width;
						}
					} else {
						// Moving right only shrinks InvB, and the width stops at 0.
						if ( m_InvBPanel.Width - l_nPos > 0 ) {
							m_InvBPanel.Width -= l_nPos;
						} else {
							m_InvBPanel.Width = 0;
						}
					}

					ResumeLayoutAll();
				}
			}
		}
	
		//-----------------
		// RepBLabel 押下解除
		private void m_RepBLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {
					m_bIsMoveRepB = false;
				}
			}
		}
		#endregion

		#region [ マウスにて操作 : シーク操作関連 ]
		//-----------------
		// SeekPanel 押下
		private void m_SeekPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				m_bIsMoveSeek = true;
				m_nSeekPos = e.X;
			}
		}
	
		//-----------------
		// SeekPanel マウス移動
		private void m_SeekPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsMoveSeek == true ) {
					m_SeekPanel.SuspendLayout();

					int l_nPos;
					l_nPos = e.X - m_nSeekPos;

					// The handle stays between A's right edge and B's left edge. With A ending at
					// 18 and B starting at 183, a 10-wide handle is held between Left 18 and Left
					// 173.
					if ( 0 > l_nPos ) {
						if ( m_RepALabel.Right < m_SeekPanel.Left + l_nPos ) {
							m_SeekPanel.Left += l_nPos;
						}  else {
							m_SeekPanel.Left = m_RepALabel.Right;
						}
					} else {
						if ( m_RepBLabel.Left > m_SeekPanel.Right + l_nPos ) {
							m_SeekPanel.Left += l_nPos;
						} else {
							m_SeekPanel.Left = m_RepBLabel.Left - m_SeekPanel.Width;
						}
					}

					m_SeekPanel.ResumeLayout();
				}
			}
		}
	
		//-----------------
		// SeekPanel 押下解除
		private void m_SeekPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				m_bIsMoveSeek = false;

			}
		}
		#endregion

		#region [ マウスにて操作 : リピートＡエリア操作関連 ]
		//-----------------
		// InvAPanel 押下
		private void m_InvAPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {
					SuspendLayoutAll();
					
					// InvAPanel starts at the track's left edge, so this width centres A under the
					// click: with e.X = 50, A spans 41 to 59. The drag then continues with the
					// grab offset at A's centre.
					m_InvAPanel.Width = e.X - (m_RepALabel.Width / 2);
					
					ResumeLayoutAll();

					m_bIsMoveRepA = true;
					m_nRepAPos = (m_RepALabel.Width / 2);
				}
			}
		}
	
		//-----------------
		// InvAPanel マウス移動
		private void m_InvAPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Does nothing, so dragging on this panel changes nothing here.
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {
			}
		}
	
		//-----------------
		// InvAPanel 押下解除
		private void m_InvAPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {

					m_bIsMoveRepA = false; 

				}
			}
		}
		#endregion

		#region [ マウスにて操作 : リピートＢエリア操作関連 ]
		//-----------------
		// InvBPanel 押下
		private void m_InvBPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {
					SuspendLayoutAll();
				
					// e.X is relative to InvBPanel, so this centres B under the click. With a
					// width of 50 and e.X = 20, the new width is 21 and B spans 162 to 180 on a
					// 201 track.
					m_InvBPanel.Width = m_InvBPanel.Width - (m_RepBLabel.Width / 2) - e.X;
				
					ResumeLayoutAll();

					m_bIsMoveRepB = true;
					m_RepBLabel.Focus();
					m_nRepBPos = (m_RepBLabel.Width / 2);
				}
			}
		}
	
		//-----------------
		// InvBPanel マウス移動
		private void m_InvBPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Does nothing, so dragging on this panel changes nothing here.
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {
			}
		}
	
		//-----------------
		// InvBPanel 押下解除
		private void m_InvBPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {

					m_bIsMoveRepB = false; 

				}
			}
		}
		#endregion

		#region [ マウスにて操作 : リピートエリア操作関連 ]
		//-----------------
		// SliderPanel 押下
		private void m_SliderPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {

				if ( m_bIsRepeat == true ) {

					// A click left of the handle moves A there, and a click right of it moves B
					// there, each centred on the click. A click over the handle's span changes
					// nothing.
					if ( e.X < m_SeekPanel.Left) {
						SuspendLayoutAll();
				
						m_InvAPanel.Width = e.X - (m_RepALabel.Width / 2);
						
						ResumeLayoutAll();

						m_bIsMoveRepA = true;
						m_RepALabel.Focus();
						m_nRepAPos = (m_RepALabel.Width / 2);
					} else if ( e.X > m_SeekPanel.Right ) {
						SuspendLayoutAll();
				
						// On a 201 track, a click at 150 gives 201 - 9 - 150 = 42, so B spans 141
						// to 159.
						m_InvBPanel.Width = m_SliderPanel.Width - (m_RepBLabel.Width / 2) - e.X;
				
						ResumeLayoutAll();

						m_bIsMoveRepB = true;
						m_RepBLabel.Focus();
						m_nRepBPos = (m_RepBLabel.Width / 2);
					}
				}

			}
		}
	
		//-----------------
		// SliderPanel マウス移動
		private void m_SliderPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Does nothing, so dragging on this panel changes nothing here.
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {
			}			
		}
	
		//-----------------
		// SliderPanel 押下解除
		private void m_SliderPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Left ) {
				if ( m_bIsRepeat == true ) {

					// Only one flag is cleared per release: A's if it is set, otherwise B's.
					if ( m_bIsMoveRepA == true ) {
						m_bIsMoveRepA = false; 
					} else {
						m_bIsMoveRepB = false; 
					}

				}
			}	
		}
		#endregion

	}
}
