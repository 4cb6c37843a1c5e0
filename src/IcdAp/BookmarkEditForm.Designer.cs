namespace IcdAp
{
	public partial class BookmarkEditForm
	{
		private System.Windows.Forms.Timer m_tmrPlay;

		/// <summary> デザイナ サポートに必要なメソッドです。</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_pctViewer = new System.Windows.Forms.PictureBox();
			this.m_btnAddBkm = new System.Windows.Forms.Button();
			this.m_btnDelBkm = new System.Windows.Forms.Button();
			this.m_btnDelBkmAndSnd = new System.Windows.Forms.Button();
			this.m_btnReplaceBkm = new System.Windows.Forms.Button();
			this.m_btnUndo = new System.Windows.Forms.Button();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_lblTime = new System.Windows.Forms.Label();
			this.m_pnlBookmarkIcon = new System.Windows.Forms.Panel();
			this.pnlBookMarkPaint = new System.Windows.Forms.Panel();
			this.m_trkBookmarkIcon = new System.Windows.Forms.TrackBar();
			this.m_pnlThumbnail = new System.Windows.Forms.Panel();
			this.m_trkThumbnail = new System.Windows.Forms.TrackBar();
			this.m_lblRight = new System.Windows.Forms.Label();
			this.m_btnPlay = new VVEButton.VVEButton();
			this.m_btnStop = new VVEButton.VVEButton();
			this.m_btnEnlarge = new VVEButton.VVEButton();
			this.m_btnReduce = new VVEButton.VVEButton();
			this.imageList_Play = new System.Windows.Forms.ImageList(this.components);
			this.imageList_Stop = new System.Windows.Forms.ImageList(this.components);
			this.imageList_Enlarge = new System.Windows.Forms.ImageList(this.components);
			this.imageList_Reduce = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.m_tmrPlay = new System.Windows.Forms.Timer(this.components);
			this.BookMarkBMP_N = new System.Drawing.Bitmap(9, 12);
			this.BookMarkBMP_S = new System.Drawing.Bitmap(9, 12);
			((System.ComponentModel.ISupportInitialize)(this.m_trkBookmarkIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_trkThumbnail)).BeginInit();
			this.m_pnlBookmarkIcon.SuspendLayout();
			this.m_pnlThumbnail.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_pctViewer
			// 
			this.m_pctViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_pctViewer.Location = new System.Drawing.Point(10, 10);
			this.m_pctViewer.Name = "m_pctViewer";
			this.m_pctViewer.Size = new System.Drawing.Size(320, 240);
			this.m_pctViewer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// m_btnAddBkm
			// 
			this.m_btnAddBkm.Location = new System.Drawing.Point(340, 10);
			this.m_btnAddBkm.Name = "m_btnAddBkm";
			this.m_btnAddBkm.Size = new System.Drawing.Size(150, 26);
			this.m_btnAddBkm.Click += new System.EventHandler(this.m_btnAddBkm_Click);
			// 
			// m_btnDelBkm
			// 
			this.m_btnDelBkm.Location = new System.Drawing.Point(340, 42);
			this.m_btnDelBkm.Name = "m_btnDelBkm";
			this.m_btnDelBkm.Size = new System.Drawing.Size(150, 26);
			this.m_btnDelBkm.Click += new System.EventHandler(this.m_btnDelBkm_Click);
			// 
			// m_btnDelBkmAndSnd
			// 
			this.m_btnDelBkmAndSnd.Location = new System.Drawing.Point(340, 74);
			this.m_btnDelBkmAndSnd.Name = "m_btnDelBkmAndSnd";
			this.m_btnDelBkmAndSnd.Size = new System.Drawing.Size(150, 26);
			this.m_btnDelBkmAndSnd.Click += new System.EventHandler(this.m_btnDelBkmAndSnd_Click);
			// 
			// m_btnReplaceBkm
			// 
			this.m_btnReplaceBkm.Location = new System.Drawing.Point(340, 106);
			this.m_btnReplaceBkm.Name = "m_btnReplaceBkm";
			this.m_btnReplaceBkm.Size = new System.Drawing.Size(150, 26);
			this.m_btnReplaceBkm.Click += new System.EventHandler(this.m_btnReplaceBkm_Click);
			// 
			// m_btnUndo
			// 
			this.m_btnUndo.Location = new System.Drawing.Point(340, 138);
			this.m_btnUndo.Name = "m_btnUndo";
			this.m_btnUndo.Size = new System.Drawing.Size(150, 26);
			this.m_btnUndo.Click += new System.EventHandler(this.m_btnUndo_Click);
			// 
			// m_lblTime
			// 
			this.m_lblTime.Location = new System.Drawing.Point(340, 230);
			this.m_lblTime.Name = "m_lblTime";
			this.m_lblTime.Size = new System.Drawing.Size(150, 20);
			this.m_lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// imageList_Play
			// 
			this.imageList_Play.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_Play.ImageSize = new System.Drawing.Size(24, 24);
			// 
			// imageList_Stop
			// 
			this.imageList_Stop.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_Stop.ImageSize = new System.Drawing.Size(24, 24);
			// 
			// imageList_Enlarge
			// 
			this.imageList_Enlarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_Enlarge.ImageSize = new System.Drawing.Size(24, 24);
			// 
			// imageList_Reduce
			// 
			this.imageList_Reduce.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_Reduce.ImageSize = new System.Drawing.Size(24, 24);
			// 
			// m_btnPlay
			// 
			this.m_btnPlay.ImageIndex = 0;
			this.m_btnPlay.ImageList = this.imageList_Play;
			this.m_btnPlay.Location = new System.Drawing.Point(340, 262);
			this.m_btnPlay.Name = "m_btnPlay";
			this.m_btnPlay.Size = new System.Drawing.Size(32, 32);
			this.m_btnPlay.Click += new System.EventHandler(this.m_btnPlay_Click);
			this.m_btnPlay.EnabledChanged += new System.EventHandler(this.m_btnPlay_EnabledChanged);
			this.m_btnPlay.Enter += new System.EventHandler(this.m_btnPlay_Enter);
			this.m_btnPlay.Leave += new System.EventHandler(this.m_btnPlay_Leave);
			this.m_btnPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_btnPlay_MouseDown);
			this.m_btnPlay.MouseEnter += new System.EventHandler(this.m_btnPlay_MouseEnter);
			this.m_btnPlay.MouseLeave += new System.EventHandler(this.m_btnPlay_MouseLeave);
			this.m_btnPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_btnPlay_MouseUp);
			// 
			// m_btnStop
			// 
			this.m_btnStop.ImageIndex = 0;
			this.m_btnStop.ImageList = this.imageList_Stop;
			this.m_btnStop.Location = new System.Drawing.Point(374, 262);
			this.m_btnStop.Name = "m_btnStop";
			this.m_btnStop.Size = new System.Drawing.Size(32, 32);
			this.m_btnStop.Click += new System.EventHandler(this.m_btnStop_Click);
			this.m_btnStop.EnabledChanged += new System.EventHandler(this.m_btnStop_EnabledChanged);
			this.m_btnStop.Enter += new System.EventHandler(this.m_btnStop_Enter);
			this.m_btnStop.Leave += new System.EventHandler(this.m_btnStop_Leave);
			this.m_btnStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_btnStop_MouseDown);
			this.m_btnStop.MouseEnter += new System.EventHandler(this.m_btnStop_MouseEnter);
			this.m_btnStop.MouseLeave += new System.EventHandler(this.m_btnStop_MouseLeave);
			this.m_btnStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_btnStop_MouseUp);
			// 
			// m_btnEnlarge
			// 
			this.m_btnEnlarge.ImageIndex = 0;
			this.m_btnEnlarge.ImageList = this.imageList_Enlarge;
			this.m_btnEnlarge.Location = new System.Drawing.Point(420, 262);
			this.m_btnEnlarge.Name = "m_btnEnlarge";
			this.m_btnEnlarge.Size = new System.Drawing.Size(32, 32);
			this.m_btnEnlarge.Click += new System.EventHandler(this.m_btnEnlarge_Click);
			this.m_btnEnlarge.EnabledChanged += new System.EventHandler(this.m_btnEnlarge_EnabledChanged);
			this.m_btnEnlarge.Enter += new System.EventHandler(this.m_btnEnlarge_Enter);
			this.m_btnEnlarge.Leave += new System.EventHandler(this.m_btnEnlarge_Leave);
			this.m_btnEnlarge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_btnEnlarge_MouseDown);
			this.m_btnEnlarge.MouseEnter += new System.EventHandler(this.m_btnEnlarge_MouseEnter);
			this.m_btnEnlarge.MouseLeave += new System.EventHandler(this.m_btnEnlarge_MouseLeave);
			this.m_btnEnlarge.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_btnEnlarge_MouseUp);
			// 
			// m_btnReduce
			// 
			this.m_btnReduce.ImageIndex = 0;
			this.m_btnReduce.ImageList = this.imageList_Reduce;
			this.m_btnReduce.Location = new System.Drawing.Point(454, 262);
			this.m_btnReduce.Name = "m_btnReduce";
			this.m_btnReduce.Size = new System.Drawing.Size(32, 32);
			this.m_btnReduce.Click += new System.EventHandler(this.m_btnReduce_Click);
			this.m_btnReduce.EnabledChanged += new System.EventHandler(this.m_btnReduce_EnabledChanged);
			this.m_btnReduce.Enter += new System.EventHandler(this.m_btnReduce_Enter);
			this.m_btnReduce.Leave += new System.EventHandler(this.m_btnReduce_Leave);
			this.m_btnReduce.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_btnReduce_MouseDown);
			this.m_btnReduce.MouseEnter += new System.EventHandler(this.m_btnReduce_MouseEnter);
			this.m_btnReduce.MouseLeave += new System.EventHandler(this.m_btnReduce_MouseLeave);
			this.m_btnReduce.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_btnReduce_MouseUp);
			// 
			// pnlBookMarkPaint
			// 
			this.pnlBookMarkPaint.Location = new System.Drawing.Point(0, 0);
			this.pnlBookMarkPaint.Name = "pnlBookMarkPaint";
			this.pnlBookMarkPaint.Size = new System.Drawing.Size(345, 12);
			this.pnlBookMarkPaint.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBookMarkPaint_Paint);
			// 
			// m_trkBookmarkIcon
			// 
			this.m_trkBookmarkIcon.AutoSize = false;
			this.m_trkBookmarkIcon.Location = new System.Drawing.Point(0, 12);
			this.m_trkBookmarkIcon.Maximum = 326;
			this.m_trkBookmarkIcon.Name = "m_trkBookmarkIcon";
			this.m_trkBookmarkIcon.Size = new System.Drawing.Size(345, 30);
			this.m_trkBookmarkIcon.TickStyle = System.Windows.Forms.TickStyle.None;
			this.m_trkBookmarkIcon.Scroll += new System.EventHandler(this.m_trkBookmarkIcon_Scroll);
			// 
			// m_pnlBookmarkIcon
			// 
			this.m_pnlBookmarkIcon.Controls.Add(this.pnlBookMarkPaint);
			this.m_pnlBookmarkIcon.Controls.Add(this.m_trkBookmarkIcon);
			this.m_pnlBookmarkIcon.Location = new System.Drawing.Point(10, 256);
			this.m_pnlBookmarkIcon.Name = "m_pnlBookmarkIcon";
			this.m_pnlBookmarkIcon.Size = new System.Drawing.Size(345, 44);
			// 
			// m_trkThumbnail
			// 
			this.m_trkThumbnail.AutoSize = false;
			this.m_trkThumbnail.Location = new System.Drawing.Point(0, 82);
			this.m_trkThumbnail.Maximum = 326;
			this.m_trkThumbnail.Name = "m_trkThumbnail";
			this.m_trkThumbnail.Size = new System.Drawing.Size(345, 30);
			this.m_trkThumbnail.TickStyle = System.Windows.Forms.TickStyle.None;
			this.m_trkThumbnail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_trkThumbnail_KeyDown);
			this.m_trkThumbnail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_trkThumbnail_MouseDown);
			this.m_trkThumbnail.Scroll += new System.EventHandler(this.m_trkThumbnail_Scroll);
			this.m_trkThumbnail.ValueChanged += new System.EventHandler(this.m_trkThumbnail_ValueChanged);
			// 
			// m_lblRight
			// 
			this.m_lblRight.Location = new System.Drawing.Point(345, 82);
			this.m_lblRight.Name = "m_lblRight";
			this.m_lblRight.Size = new System.Drawing.Size(9, 30);
			// 
			// m_pnlThumbnail
			// 
			this.m_pnlThumbnail.AutoScroll = true;
			this.m_pnlThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_pnlThumbnail.Controls.Add(this.m_trkThumbnail);
			this.m_pnlThumbnail.Controls.Add(this.m_lblRight);
			this.m_pnlThumbnail.Location = new System.Drawing.Point(10, 304);
			this.m_pnlThumbnail.Name = "m_pnlThumbnail";
			this.m_pnlThumbnail.Size = new System.Drawing.Size(480, 134);
			this.m_pnlThumbnail.Click += new System.EventHandler(this.m_pnlThumbnail_Click);
			this.m_pnlThumbnail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pnlThumbnail_MouseDown);
			this.m_pnlThumbnail.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pnlThumbnail_MouseMove);
			this.m_pnlThumbnail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_pnlThumbnail_MouseUp);
			// 
			// m_btnOK
			// 
			this.m_btnOK.Location = new System.Drawing.Point(330, 448);
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Size = new System.Drawing.Size(78, 26);
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(412, 448);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(78, 26);
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// m_tmrPlay
			// 
			this.m_tmrPlay.Interval = 100;
			this.m_tmrPlay.Tick += new System.EventHandler(this.m_tmrPlay_Tick);
			// 
			// BookmarkEditForm
			// 
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(500, 484);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_pnlThumbnail);
			this.Controls.Add(this.m_pnlBookmarkIcon);
			this.Controls.Add(this.m_btnReduce);
			this.Controls.Add(this.m_btnEnlarge);
			this.Controls.Add(this.m_btnStop);
			this.Controls.Add(this.m_btnPlay);
			this.Controls.Add(this.m_lblTime);
			this.Controls.Add(this.m_btnUndo);
			this.Controls.Add(this.m_btnReplaceBkm);
			this.Controls.Add(this.m_btnDelBkmAndSnd);
			this.Controls.Add(this.m_btnDelBkm);
			this.Controls.Add(this.m_btnAddBkm);
			this.Controls.Add(this.m_pctViewer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BookmarkEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BookmarkEditForm_Closing);
			this.Load += new System.EventHandler(this.BookmarkEditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_trkBookmarkIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_trkThumbnail)).EndInit();
			this.m_pnlBookmarkIcon.ResumeLayout(false);
			this.m_pnlThumbnail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
