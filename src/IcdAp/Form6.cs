/*
 * Shows a picture box supplied by the caller inside a panel on a borderless-capable form. The
 * panel can fill the client area or be letterboxed to 4:3. The form restores its screen position
 * on Load and saves it on Closed through IcdApRegistryData. Alt+Enter and Esc are forwarded to the
 * owner form as a posted window message. Call Initialize after construction and before the form
 * closes, because Closed removes m_pctPicture from the panel and Load must run first to fill
 * icdRegData and m_nArrLocation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IcdAp
{
	/// <summary>
	/// Form6 の概要の説明です。
	/// </summary>
	public class Form6 : Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
        public PictureBox m_pctPicture;
        /// <summary>
        /// Holds the hosted picture. It is either docked to fill the form or sized and centred by
        /// the 4:3 logic in SetKeepAspectRatio and Form6_Resize.
        /// </summary>
        private Panel m_pnlBase;
        private ContextMenu cMenuSimplePlayer;
        private MenuItem m_miPlayer;
        private MenuItem m_miPlayback;
        private MenuItem m_miStop;
        private MenuItem m_miMsgSkip;
        private MenuItem m_miMsgBack;
        private MenuItem m_miRepeat;
        private MenuItem m_miSetA;
        private MenuItem m_miSetB;
        private MenuItem m_miBookmarkSkip;
        private MenuItem m_miBookmarkBack;
        private MenuItem m_miSrhSkip;
        private MenuItem m_miSrhBack;
        private MenuItem m_miSpeed;
        private MenuItem m_miSpeed1;
        private MenuItem m_miSpeed2;
        private MenuItem m_miSpeed3;
        private MenuItem m_miSpeed4;
        private MenuItem m_miSpeed5;
        private MenuItem m_miSpeed6;
        private MenuItem m_miSpeed7;
        private MenuItem m_miVoiceUp;
        private MenuItem m_miVolume;
        private MenuItem m_miVolumeUp;
        private MenuItem m_miVolumeDown;
        private MenuItem m_miVolumeMute;
        private MenuItem m_miPicWnd;
        private MenuItem m_miSeparatePicWnd;
        private MenuItem m_miTopMost;
        private MenuItem m_miHotKey;
        private MenuItem m_miClose;
        private MenuItem m_miSeparate1;
        private MenuItem m_miSeparate2;
        private MenuItem m_miSeparate3;
        private MenuItem m_miSeparate4;
        private MenuItem m_miSeparate5;
        private MenuItem m_miSeparate6;
        private MenuItem m_miSeparate7;
        private MenuItem m_miSeparate8;

        /// <summary>
        /// Set in Form6_Load. Form6_Closed uses it without a null check, so a close without a prior
        /// Load would fail here.
        /// </summary>
        private IcdApRegistryData icdRegData;
        /// <summary>
        /// Element 0 is the X and element 1 is the Y of the form's screen position. The array is
        /// read from the registry data on Load, overwritten on Closed, and written back.
        /// </summary>
        private int[] m_nArrLocation;
        /// <summary>
        /// When true, Form6_Resize re-fits the panel to 4:3 on every resize. When false, the
        /// panel's Fill docking handles layout.
        /// </summary>
        private bool m_bKeepAspectRatio;

        private Size m_size;
        private bool m_bResize;

        private Point m_ptCursor;

		private System.ComponentModel.Container components = null;

		public Form6()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
            InitializeComponent();

            // Must follow InitializeComponent, since it writes Text on menu items that are only
            // created there. The speed sub-items and m_miClose are not touched here, so they keep
            // their designer text, which is empty for m_miClose.
            SetResource();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form6));
            this.m_pnlBase = new System.Windows.Forms.Panel();
            this.cMenuSimplePlayer = new System.Windows.Forms.ContextMenu();
            this.m_miPlayer = new System.Windows.Forms.MenuItem();
            this.m_miPlayback = new System.Windows.Forms.MenuItem();
            this.m_miStop = new System.Windows.Forms.MenuItem();
            this.m_miMsgSkip = new System.Windows.Forms.MenuItem();
            this.m_miMsgBack = new System.Windows.Forms.MenuItem();
            this.m_miSeparate4 = new System.Windows.Forms.MenuItem();
            this.m_miRepeat = new System.Windows.Forms.MenuItem();
            this.m_miSetA = new System.Windows.Forms.MenuItem();
            this.m_miSetB = new System.Windows.Forms.MenuItem();
            this.m_miSeparate5 = new System.Windows.Forms.MenuItem();
            this.m_miBookmarkSkip = new System.Windows.Forms.MenuItem();
            this.m_miBookmarkBack = new System.Windows.Forms.MenuItem();
            this.m_miSeparate6 = new System.Windows.Forms.MenuItem();
            this.m_miSrhSkip = new System.Windows.Forms.MenuItem();
            this.m_miSrhBack = new System.Windows.Forms.MenuItem();
            this.m_miSeparate7 = new System.Windows.Forms.MenuItem();
            this.m_miSpeed = new System.Windows.Forms.MenuItem();
            this.m_miSpeed1 = new System.Windows.Forms.MenuItem();
            this.m_miSpeed2 = new System.Windows.Forms.MenuItem();
            this.m_miSpeed3 = new System.Windows.Forms.MenuItem();
            this.m_miSpeed4 = new System.Windows.Forms.MenuItem();
            this.m_miSpeed5 = new System.Windows.Forms.MenuItem();
            this.m_miSpeed6 = new System.Windows.Forms.MenuItem();
            this.m_miSpeed7 = new System.Windows.Forms.MenuItem();
            this.m_miSeparate8 = new System.Windows.Forms.MenuItem();
            this.m_miVoiceUp = new System.Windows.Forms.MenuItem();
            this.m_miVolume = new System.Windows.Forms.MenuItem();
            this.m_miVolumeUp = new System.Windows.Forms.MenuItem();
            this.m_miVolumeDown = new System.Windows.Forms.MenuItem();
            this.m_miVolumeMute = new System.Windows.Forms.MenuItem();
            this.m_miSeparate1 = new System.Windows.Forms.MenuItem();
            this.m_miPicWnd = new System.Windows.Forms.MenuItem();
            this.m_miSeparatePicWnd = new System.Windows.Forms.MenuItem();
            this.m_miTopMost = new System.Windows.Forms.MenuItem();
            this.m_miSeparate2 = new System.Windows.Forms.MenuItem();
            this.m_miHotKey = new System.Windows.Forms.MenuItem();
            this.m_miSeparate3 = new System.Windows.Forms.MenuItem();
            this.m_miClose = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // m_pnlBase
            // 
            this.m_pnlBase.BackColor = System.Drawing.SystemColors.Control;
            this.m_pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlBase.Location = new System.Drawing.Point(0, 0);
            this.m_pnlBase.Name = "m_pnlBase";
            this.m_pnlBase.Size = new System.Drawing.Size(420, 315);
            this.m_pnlBase.TabIndex = 0;
            this.m_pnlBase.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pnlBase_Paint);
            // 
            // cMenuSimplePlayer
            // 
            this.cMenuSimplePlayer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miPlayer,
            this.m_miSeparate1,
            this.m_miPicWnd,
            this.m_miSeparatePicWnd,
            this.m_miTopMost,
            this.m_miSeparate2,
            this.m_miHotKey,
            this.m_miSeparate3,
            this.m_miClose});
            // 
            // m_miPlayer
            // 
            this.m_miPlayer.Index = 0;
            this.m_miPlayer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miPlayback,
            this.m_miStop,
            this.m_miMsgSkip,
            this.m_miMsgBack,
            this.m_miSeparate4,
            this.m_miRepeat,
            this.m_miSetA,
            this.m_miSetB,
            this.m_miSeparate5,
            this.m_miBookmarkSkip,
            this.m_miBookmarkBack,
            this.m_miSeparate6,
            this.m_miSrhSkip,
            this.m_miSrhBack,
            this.m_miSeparate7,
            this.m_miSpeed,
            this.m_miSeparate8,
            this.m_miVoiceUp,
            this.m_miVolume});
            this.m_miPlayer.Text = "プレーヤー";
            // 
            // m_miPlayback
            // 
            this.m_miPlayback.Index = 0;
            this.m_miPlayback.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.m_miPlayback.Text = "再生(&P)";
            // 
            // m_miStop
            // 
            this.m_miStop.Index = 1;
            this.m_miStop.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
            this.m_miStop.Text = "停止(&S)";
            // 
            // m_miMsgSkip
            // 
            this.m_miMsgSkip.Index = 2;
            this.m_miMsgSkip.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.m_miMsgSkip.Text = "次の用件へ(&F)";
            // 
            // m_miMsgBack
            // 
            this.m_miMsgBack.Index = 3;
            this.m_miMsgBack.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            this.m_miMsgBack.Text = "用件の先頭へ(&W)";
            // 
            // m_miSeparate4
            // 
            this.m_miSeparate4.Index = 4;
            this.m_miSeparate4.Text = "-";
            // 
            // m_miRepeat
            // 
            this.m_miRepeat.Index = 5;
            this.m_miRepeat.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.m_miRepeat.Text = "ABリピート再生(&R)";
            // 
            // m_miSetA
            // 
            this.m_miSetA.Enabled = false;
            this.m_miSetA.Index = 6;
            this.m_miSetA.Text = "A点設定(&A)";
            // 
            // m_miSetB
            // 
            this.m_miSetB.Enabled = false;
            this.m_miSetB.Index = 7;
            this.m_miSetB.Text = "B点設定(&B)";
            // 
            // m_miSeparate5
            // 
            this.m_miSeparate5.Index = 8;
            this.m_miSeparate5.Text = "-";
            // 
            // m_miBookmarkSkip
            // 
            this.m_miBookmarkSkip.Index = 9;
            this.m_miBookmarkSkip.Shortcut = System.Windows.Forms.Shortcut.F7;
            this.m_miBookmarkSkip.Text = "次のブックマークへ(&O)";
            // 
            // m_miBookmarkBack
            // 
            this.m_miBookmarkBack.Index = 10;
            this.m_miBookmarkBack.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.m_miBookmarkBack.Text = "前のブックマークへ(&K)";
            // 
            // m_miSeparate6
            // 
            this.m_miSeparate6.Index = 11;
            this.m_miSeparate6.Text = "-";
            // 
            // m_miSrhSkip
            // 
            this.m_miSrhSkip.Index = 12;
            this.m_miSrhSkip.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.m_miSrhSkip.Text = "イージーサーチ進む(&E)";
            // 
            // m_miSrhBack
            // 
            this.m_miSrhBack.Index = 13;
            this.m_miSrhBack.Shortcut = System.Windows.Forms.Shortcut.F8;
            this.m_miSrhBack.Text = "イージーサーチ戻る(&Y)";
            // 
            // m_miSeparate7
            // 
            this.m_miSeparate7.Index = 14;
            this.m_miSeparate7.Text = "-";
            // 
            // m_miSpeed
            // 
            this.m_miSpeed.Index = 15;
            this.m_miSpeed.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miSpeed1,
            this.m_miSpeed2,
            this.m_miSpeed3,
            this.m_miSpeed4,
            this.m_miSpeed5,
            this.m_miSpeed6,
            this.m_miSpeed7});
            this.m_miSpeed.Text = "再生速度の設定(&T)";
            // 
            // m_miSpeed1
            // 
            this.m_miSpeed1.Index = 0;
            this.m_miSpeed1.Text = "-50%(&-)";
            // 
            // m_miSpeed2
            // 
            this.m_miSpeed2.Index = 1;
            this.m_miSpeed2.Text = "-25%(&2)";
            // 
            // m_miSpeed3
            // 
            this.m_miSpeed3.Index = 2;
            this.m_miSpeed3.Text = "+-0%(&0)";
            // 
            // m_miSpeed4
            // 
            this.m_miSpeed4.Index = 3;
            this.m_miSpeed4.Text = "+50%(&5)";
            // 
            // m_miSpeed5
            // 
            this.m_miSpeed5.Index = 4;
            this.m_miSpeed5.Text = "+100%(&1)";
            // 
            // m_miSpeed6
            // 
            this.m_miSpeed6.Index = 5;
            this.m_miSpeed6.Text = "+150%(&+)";
            // 
            // m_miSpeed7
            // 
            this.m_miSpeed7.Index = 6;
            this.m_miSpeed7.Text = "+200%(&2)";
            // 
            // m_miSeparate8
            // 
            this.m_miSeparate8.Index = 16;
            this.m_miSeparate8.Text = "-";
            // 
            // m_miVoiceUp
            // 
            this.m_miVoiceUp.Index = 17;
            this.m_miVoiceUp.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            this.m_miVoiceUp.Text = "デジタルボイスアップ(&V)";
            // 
            // m_miVolume
            // 
            this.m_miVolume.Index = 18;
            this.m_miVolume.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miVolumeUp,
            this.m_miVolumeDown,
            this.m_miVolumeMute});
            this.m_miVolume.Text = "音量(&M)";
            // 
            // m_miVolumeUp
            // 
            this.m_miVolumeUp.Index = 0;
            this.m_miVolumeUp.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.m_miVolumeUp.Text = "上げる(&U)";
            // 
            // m_miVolumeDown
            // 
            this.m_miVolumeDown.Index = 1;
            this.m_miVolumeDown.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.m_miVolumeDown.Text = "下げる(&D)";
            // 
            // m_miVolumeMute
            // 
            this.m_miVolumeMute.Index = 2;
            this.m_miVolumeMute.Shortcut = System.Windows.Forms.Shortcut.F12;
            this.m_miVolumeMute.Text = "ミュート(&M)";
            // 
            // m_miSeparate1
            // 
            this.m_miSeparate1.Index = 1;
            this.m_miSeparate1.Text = "-";
            // 
            // m_miPicWnd
            // 
            this.m_miPicWnd.Checked = true;
            this.m_miPicWnd.Index = 2;
            this.m_miPicWnd.Text = "ピクチャーウィンドウ";
            // 
            // m_miSeparatePicWnd
            // 
            this.m_miSeparatePicWnd.Index = 3;
            this.m_miSeparatePicWnd.Text = "ピクチャーウィンドウの分離";
            // 
            // m_miTopMost
            // 
            this.m_miTopMost.Index = 4;
            this.m_miTopMost.Text = "常に手前に表示";
            // 
            // m_miSeparate2
            // 
            this.m_miSeparate2.Index = 5;
            this.m_miSeparate2.Text = "-";
            // 
            // m_miHotKey
            // 
            this.m_miHotKey.Index = 6;
            this.m_miHotKey.Text = "書き起こしキー";
            // 
            // m_miSeparate3
            // 
            this.m_miSeparate3.Index = 7;
            this.m_miSeparate3.Text = "-";
            // 
            // m_miClose
            // 
            this.m_miClose.Index = 8;
            this.m_miClose.Text = "";
            // 
            // Form6
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(420, 315);
            this.Controls.Add(this.m_pnlBase);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Form6";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Visual and Voice Editor";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form6_KeyDown);
            this.Resize += new System.EventHandler(this.Form6_Resize);
            this.Load += new System.EventHandler(this.Form6_Load);
            this.Closed += new System.EventHandler(this.Form6_Closed);
            this.ResumeLayout(false);

        }
		#endregion



/// <summary>
/// 動画ピクチャーの登録
/// </summary>
        public void Initialize( PictureBox pPicBox, EventHandler fp_Closed )
        {
			// イベントを登録
            Closed += fp_Closed;

			// メンバの保持
            m_pctPicture = pPicBox;	
            
            // プレーヤーウィンドウの中にピクチャーコントロールを配置
			m_pnlBase.Controls.Add( m_pctPicture );
        }



        /// <summary>
        /// Each call adds one more subscription, so passing the same handler twice makes it run
        /// twice on close. ReleaseClosedEvent removes one subscription per call.
        /// </summary>
        public void SetClosedEvent( EventHandler fp_Closed )
        {
            Closed += fp_Closed;
        }



        public void ReleaseClosedEvent( EventHandler fp_Closed )
        {
            Closed -= fp_Closed;
        }



/// <summary>
/// ユーザーメニュー・アスペクト比切替
/// </summary>
		public void SetKeepAspectRatio( bool bKeepAspectRatio )
        {
            m_bKeepAspectRatio = bKeepAspectRatio;
            if ( m_bKeepAspectRatio == true )
            {
                // Docking must be switched off first, or Fill layout would override the explicit
                // Width, Height and Location set below.
                m_pnlBase.Dock = DockStyle.None;
                int nAreaHeight, nAreaWidth;
                nAreaWidth = this.ClientSize.Width;
                nAreaHeight = this.ClientSize.Height;
                int nAreaTempWidth;
                nAreaTempWidth = nAreaWidth * 3;
                // Compares width*3 with height*4 to test against 4:3 without division. True means
                // the client area is narrower than 4:3, so width is kept and the picture is
                // centred vertically. Example: 400x600 gives 1200 < 2400, so the panel becomes
                // 400x300 at y=150.
                if ( nAreaTempWidth < nAreaHeight * 4 )
                {
                    m_pnlBase.Width = nAreaWidth;
                    m_pnlBase.Height = nAreaTempWidth / 4 ;
                    m_pnlBase.Location = new Point( 0, ( nAreaHeight - m_pnlBase.Height ) / 2 );
                }
                else
                {
                    // Wider than or exactly 4:3, so height is kept and the panel is centred
                    // horizontally. Example: 800x300 gives width 400 at x=200. The designer size
                    // 420x315 is exactly 4:3, giving 420x315 at x=0.
                    m_pnlBase.Width = nAreaHeight * 4 / 3;
                    m_pnlBase.Height = nAreaHeight;
                    m_pnlBase.Location = new Point( ( nAreaWidth - m_pnlBase.Width ) / 2, 0 );
                }
            }
            else
            {
                // Restores filling. Form6_Resize then leaves the panel alone because the flag is
                // false.
                m_pnlBase.Dock = DockStyle.Fill;
            }
        }

		
/// <summary>
/// ユーザーメニュー・状態の取得
/// </summary>
        public bool GetKeepAspectRatio()
        {
            return m_bKeepAspectRatio;
        }

/// <summary>
/// ロードイベント
/// </summary>
        private void Form6_Load( object sender, System.EventArgs e )
        {
            // 保存されているウィンドウの座標を取得
            icdRegData = IcdApRegistryData.getInstance();
            // Assumes the returned array has at least two elements; indices 0 and 1 are read
            // below.
            m_nArrLocation = icdRegData.GetDockingPictureLocation();

			// フォーム位置を元に戻す。
            base.Location = new Point( m_nArrLocation[0], m_nArrLocation[1] );
        }



/// <summary>
/// クローズイベント
/// </summary>
        private void Form6_Closed( object sender, System.EventArgs e )	
		{
			// コントロールをリリース
            m_pnlBase.Controls.Remove( m_pctPicture );
            
			// フォーム位置をアプリに保存。
			m_nArrLocation[0] = this.Location.X;
            // Reuses the array loaded in Form6_Load, so the registry data receives the same array
            // instance with updated coordinates.
            m_nArrLocation[1] = this.Location.Y;
            icdRegData.SetDockingPictureLocation( m_nArrLocation );
            // Persists the stored values after the location has been updated in icdRegData.
            icdRegData.SetRegistryMainFormData();
        }


        /// <summary>
        /// Repeats the 4:3 fitting from SetKeepAspectRatio but does not touch Dock. Any change to
        /// the fitting rule must be made in both places.
        /// </summary>
        private void Form6_Resize( object sender, System.EventArgs e )
        {
            if ( m_bKeepAspectRatio == true )
            {
                int nAreaHeight, nAreaWidth;
                nAreaWidth = this.ClientSize.Width;
                nAreaHeight = this.ClientSize.Height;
                int nAreaTempWidth;
                nAreaTempWidth = nAreaWidth * 3;
                if ( nAreaTempWidth < nAreaHeight * 4 )
                {
                    m_pnlBase.Width = nAreaWidth;
                    m_pnlBase.Height = nAreaTempWidth / 4;
                    m_pnlBase.Location = new Point( 0, ( nAreaHeight - m_pnlBase.Height ) / 2 );
                }
                else
                {
                    m_pnlBase.Width = nAreaHeight * 4 / 3;
                    m_pnlBase.Height = nAreaHeight;
                    m_pnlBase.Location = new Point( ( nAreaWidth - m_pnlBase.Width ) / 2, 0 );
                }
            }
        }

        private void Form6_KeyDown( object sender, KeyEventArgs e )
        {
            // The same message is posted for both Alt+Enter and Esc. The owner receives no
            // parameters (both are 0), so it must decide from its own state whether to enter or
            // leave full screen.
            const int WM_PICWND_KEYDOWN = 0xb203;

            // ALT + ENTER で全画面表示を行うキーコンビネーションを親に投げる
            if ( e.Alt == true && e.KeyCode == Keys.Enter && this.Owner != null )
            {
                IntPtr hWnd = this.Owner.Handle;
                unsafe
                {
                    // PostMessageA queues the message and returns without waiting for the owner to
                    // handle it. Owner was checked for null in the condition above.
                    Module1.PostMessageA( ( HWND__* )hWnd.ToPointer(), ( uint )WM_PICWND_KEYDOWN, 0, 0 );
                }
            }
            // 全画面表示時にESCキーで通常の表示に戻す
            if ( e.KeyCode == Keys.Escape && this.Owner != null )
            {
                // Esc is forwarded only in the state the code treats as full screen, maximized
                // with no border. Otherwise Esc does nothing here.
                if ( this.WindowState == FormWindowState.Maximized &&
                    this.FormBorderStyle == FormBorderStyle.None )
                {
                    IntPtr hWnd = this.Owner.Handle;
                    unsafe
                    {
                        Module1.PostMessageA( ( HWND__* )hWnd.ToPointer(), ( uint )WM_PICWND_KEYDOWN, 0, 0 );
                    }
                }
            }
        }

        private void SetResource()
        {
            // Menu texts come from ConvertTool by key, replacing the Japanese texts set in
            // InitializeComponent.
            this.m_miPlayer.Text = ConvertTool.GetString( "MENU_STR_PLAYER" );
            this.m_miPlayback.Text = ConvertTool.GetString( "MENU_PLAYBACK" );		//再生
            this.m_miStop.Text = ConvertTool.GetString( "MENU_STOP" );				//停止
            this.m_miMsgSkip.Text = ConvertTool.GetString( "MENU_SKIP_FW" );				//次の用件へ
            this.m_miMsgBack.Text = ConvertTool.GetString( "MENU_SKIP_BW" );			//用件の先頭へ

            this.m_miRepeat.Text = ConvertTool.GetString( "MENU_AB_REPEAT" );			//ABリピート再生
            this.m_miSetA.Text = ConvertTool.GetString( "MENU_SET_A" );				//A-B
            this.m_miSetB.Text = ConvertTool.GetString( "MENU_SET_B" );				//A-B

            this.m_miBookmarkSkip.Text = ConvertTool.GetString( "MENU_BOOKMARK_FW" );//次のブックマークへ
            this.m_miBookmarkBack.Text = ConvertTool.GetString( "MENU_BOOKMARK_BW" );//前のブックマークへ

            this.m_miSrhSkip.Text = ConvertTool.GetString( "MENU_EASY_SEARCH_FW" );	//イージーサーチ進む
            this.m_miSrhBack.Text = ConvertTool.GetString( "MENU_EASY_SEARCH_BW" );	//イージーサーチ戻る
            
            this.m_miSpeed.Text = ConvertTool.GetString( "MENU_SET_SPEED" );		//再生速度

            this.m_miVoiceUp.Text = ConvertTool.GetString( "MENU_VOICEUP" );			//デジタルボイスアップ

            this.m_miVolume.Text = ConvertTool.GetString( "MENU_VOLUME" );			//音量
            this.m_miVolumeUp.Text = ConvertTool.GetString( "MENU_UP" );				//上げる
            this.m_miVolumeDown.Text = ConvertTool.GetString( "MENU_DOWN" );			//下げる
            this.m_miVolumeMute.Text = ConvertTool.GetString( "MENU_MUTING" );		//ミュート

            this.m_miPicWnd.Text = ConvertTool.GetString( "MENU_STR_PICTURE_WND" );
            this.m_miSeparatePicWnd.Text = ConvertTool.GetString( "MENU_STR_SEPARATE_PICTURE_WND" );
            this.m_miTopMost.Text = ConvertTool.GetString( "MENU_TOPMOST" );

            this.m_miHotKey.Text = ConvertTool.GetString( "FORM_OP_TAB_HOTKEY" );
        }

        private void m_pnlBase_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
	}
}
