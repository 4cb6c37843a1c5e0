/*
 * A modal dialog that splits one audio file into two new files at a chosen time and can then
 * delete the source. Before showing it, the caller supplies the source path, its duration, a base
 * divide position, the player, the main window handle and an optional callback. On load the dialog
 * saves the main window's AB Repeat points and slider value, proposes the names "name_1" and
 * "name_2", and loops two seconds on each side of the cut. The trackbar moves the cut up to five
 * seconds either way, and every change re-derives the position and the loop. A successful divide
 * builds an Undo record, calls the callback and returns OK; any other close restores the main
 * window's saved state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using IadMan;
using IafMan;
using IcdAp;
using IcdInfo;


namespace IcdAp
{
	#region DivideForm
	/// <summary>
	/// DivideForm에 대한 요약 설명입니다.
	/// </summary>
	public partial class DivideForm : System.Windows.Forms.Form
	{
		IadMan.IcdApDeviceManager m_pIadMan;
		unsafe CIcdApFile* m_pIaf;

		// Divide가 가능한 파일의 경로
		private string m_strDivideSourceFile;
		
		// Divide Bar의 위치 정보
		private int m_lDividePosition;

		// 나뉘어진 파일에 대한 정보(각 파일의 경로)
		private string m_strDivideFile1;
		private string m_strDivideFile2;

		// 선택된 파일의 확장자(wav or v8k)
		private string m_strExtension;

		// 나누기 후, 현재의 파일을 삭제할 것인지에 대한 정보
		private	bool m_bCheckAfterDelete;

		// 나누기 파일의 전체 시간
		private int m_lFileDuration;

		// 초단위로 재설정할 Divide position
		private int m_lAdjustSec;

		// 메시지의 전체 길이
		private int m_lDuration;

		private string m_strSelectFileFullPath;
		private string m_strSelectFileName;
		private short m_nFolderNo;
		private short m_nMessageNo;
		unsafe private IcdApVoicePlayer* m_pPlayer;
		private int m_nViewType;
		private int m_nPCDivideType;
		private Undo m_pUndoDivide;
		private int m_nDeleteMode;
		// 메인으로 연결하기 위한 포인터
		unsafe private HWND__* m_hAppWnd;

		private short m_newMessageNo;

		private CallbackDivide callback;

		private bool m_bMainABRepeatStatus;					// 이벤를 벗어날 경우 기존값으로 복귀
		private int m_lMainSliderTime;			// 이벤트를 벗어날 경우 기존값으로 복귀
		private	int m_lRepeatTimeA;				// 원확인 원래의 AB Repeat 값
		private int m_lRepeatTimeB;				// 원확인 원래의 AB Repeat 값
		/// <summary>
		/// Set only by StopABRepeat after a successful divide, so DivideForm_Closing skips
		/// restoring the old AB Repeat state.
		/// </summary>
		private bool m_blDivided;					// divide가 성공적으로 완료되었는지 확인
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblMessageDivide;
		private System.Windows.Forms.PictureBox pbDivideIcon;
		private System.Windows.Forms.Label lblDivideName;
		private System.Windows.Forms.Button btnDivide;
		private System.Windows.Forms.Label lblBeforeMessage;
		private System.Windows.Forms.Label lblAfterMessage;
		private System.Windows.Forms.TextBox txtBeforeMessage;
		private System.Windows.Forms.TextBox txtAfterMessage;
		private System.Windows.Forms.Label lblDivideLoc;
		private System.Windows.Forms.TrackBar tbarDivideLoc;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.Label lblMax;
		private System.Windows.Forms.Label lblZero;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Button btnMoveDefault;
		private System.Windows.Forms.Label lblPlayDivideLoc;
		private System.Windows.Forms.CheckBox chkDelete;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Label lblLine3;
		private System.Windows.Forms.Label lblLine2;
		private System.Windows.Forms.Button btnHelp;

		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// blABRepeat records whether AB Repeat was on in the main window; on cancel it decides
		/// between restoring the saved A/B points and turning AB Repeat off.
		/// </summary>
		public DivideForm(bool blABRepeat)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			// Must run after InitializeComponent, because it writes text into the controls created
			// there.
			SetResource();
			this.m_bMainABRepeatStatus = blABRepeat;
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.pbDivideIcon = new System.Windows.Forms.PictureBox();
			this.lblMessageDivide = new System.Windows.Forms.Label();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.lblDivideLoc = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.tbarDivideLoc = new System.Windows.Forms.TrackBar();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblZero = new System.Windows.Forms.Label();
			this.lblMax = new System.Windows.Forms.Label();
			this.btnMoveDefault = new System.Windows.Forms.Button();
			this.lblPlayDivideLoc = new System.Windows.Forms.Label();
			this.lblLine2 = new System.Windows.Forms.Label();
			this.lblDivideName = new System.Windows.Forms.Label();
			this.lblBeforeMessage = new System.Windows.Forms.Label();
			this.txtBeforeMessage = new System.Windows.Forms.TextBox();
			this.lblAfterMessage = new System.Windows.Forms.Label();
			this.txtAfterMessage = new System.Windows.Forms.TextBox();
			this.lblLine3 = new System.Windows.Forms.Label();
			this.chkDelete = new System.Windows.Forms.CheckBox();
			this.btnDivide = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pbDivideIcon
			// 
			this.pbDivideIcon.Location = new System.Drawing.Point(8, 8);
			this.pbDivideIcon.Size = new System.Drawing.Size(32, 32);
			this.pbDivideIcon.TabIndex = 0;
			this.pbDivideIcon.TabStop = false;
			this.pbDivideIcon.Name = "pbDivideIcon";
			// 
			// lblMessageDivide
			// 
			this.lblMessageDivide.Location = new System.Drawing.Point(64, 16);
			this.lblMessageDivide.Size = new System.Drawing.Size(224, 32);
			this.lblMessageDivide.TabIndex = 1;
			this.lblMessageDivide.Name = "lblMessageDivide";
			// 
			// lblLine1
			// 
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(8, 48);
			this.lblLine1.Size = new System.Drawing.Size(448, 2);
			this.lblLine1.TabIndex = 2;
			this.lblLine1.Name = "lblLine1";
			// 
			// lblDivideLoc
			// 
			this.lblDivideLoc.Location = new System.Drawing.Point(8, 56);
			this.lblDivideLoc.Size = new System.Drawing.Size(120, 16);
			this.lblDivideLoc.TabIndex = 3;
			this.lblDivideLoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDivideLoc.Name = "lblDivideLoc";
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(136, 56);
			this.lblTime.Size = new System.Drawing.Size(80, 16);
			this.lblTime.TabIndex = 4;
			this.lblTime.Text = "00:00:00";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblTime.Name = "lblTime";
			// 
			// tbarDivideLoc
			// 
			this.tbarDivideLoc.Location = new System.Drawing.Point(8, 76);
			this.tbarDivideLoc.Size = new System.Drawing.Size(352, 30);
			this.tbarDivideLoc.TabIndex = 5;
			this.tbarDivideLoc.Minimum = -50;
			this.tbarDivideLoc.Maximum = 50;
			this.tbarDivideLoc.TickFrequency = 10;
			this.tbarDivideLoc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbarDivideLoc_MouseDown);
			this.tbarDivideLoc.ValueChanged += new System.EventHandler(this.tbarDivideLoc_ValueChanged);
			this.tbarDivideLoc.Name = "tbarDivideLoc";
			// 
			// lblMin
			// 
			this.lblMin.Location = new System.Drawing.Point(8, 108);
			this.lblMin.Size = new System.Drawing.Size(40, 16);
			this.lblMin.TabIndex = 6;
			this.lblMin.Text = "-5";
			this.lblMin.Name = "lblMin";
			// 
			// lblZero
			// 
			this.lblZero.Location = new System.Drawing.Point(164, 108);
			this.lblZero.Size = new System.Drawing.Size(40, 16);
			this.lblZero.TabIndex = 7;
			this.lblZero.Text = "0";
			this.lblZero.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblZero.Name = "lblZero";
			// 
			// lblMax
			// 
			this.lblMax.Location = new System.Drawing.Point(320, 108);
			this.lblMax.Size = new System.Drawing.Size(40, 16);
			this.lblMax.TabIndex = 8;
			this.lblMax.Text = "+5";
			this.lblMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblMax.Name = "lblMax";
			// 
			// btnMoveDefault
			// 
			this.btnMoveDefault.Location = new System.Drawing.Point(8, 128);
			this.btnMoveDefault.Size = new System.Drawing.Size(88, 23);
			this.btnMoveDefault.TabIndex = 9;
			this.btnMoveDefault.Click += new System.EventHandler(this.btnMoveDefault_Click);
			this.btnMoveDefault.Name = "btnMoveDefault";
			// 
			// lblPlayDivideLoc
			// 
			this.lblPlayDivideLoc.Location = new System.Drawing.Point(104, 128);
			this.lblPlayDivideLoc.Size = new System.Drawing.Size(256, 23);
			this.lblPlayDivideLoc.TabIndex = 10;
			this.lblPlayDivideLoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPlayDivideLoc.Name = "lblPlayDivideLoc";
			// 
			// lblLine2
			// 
			this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine2.Location = new System.Drawing.Point(8, 156);
			this.lblLine2.Size = new System.Drawing.Size(352, 8);
			this.lblLine2.TabIndex = 11;
			this.lblLine2.Name = "lblLine2";
			// 
			// lblDivideName
			// 
			this.lblDivideName.Location = new System.Drawing.Point(8, 166);
			this.lblDivideName.Size = new System.Drawing.Size(352, 16);
			this.lblDivideName.TabIndex = 12;
			this.lblDivideName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDivideName.Name = "lblDivideName";
			// 
			// lblBeforeMessage
			// 
			this.lblBeforeMessage.Location = new System.Drawing.Point(8, 188);
			this.lblBeforeMessage.Size = new System.Drawing.Size(96, 20);
			this.lblBeforeMessage.TabIndex = 13;
			this.lblBeforeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBeforeMessage.Name = "lblBeforeMessage";
			// 
			// txtBeforeMessage
			// 
			this.txtBeforeMessage.Location = new System.Drawing.Point(104, 188);
			this.txtBeforeMessage.Size = new System.Drawing.Size(256, 19);
			this.txtBeforeMessage.TabIndex = 14;
			this.txtBeforeMessage.Text = "";
			this.txtBeforeMessage.TextChanged += new System.EventHandler(this.txtBeforeMessage_TextChanged);
			this.txtBeforeMessage.Name = "txtBeforeMessage";
			// 
			// lblAfterMessage
			// 
			this.lblAfterMessage.Location = new System.Drawing.Point(8, 212);
			this.lblAfterMessage.Size = new System.Drawing.Size(96, 20);
			this.lblAfterMessage.TabIndex = 15;
			this.lblAfterMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAfterMessage.Name = "lblAfterMessage";
			// 
			// txtAfterMessage
			// 
			this.txtAfterMessage.Location = new System.Drawing.Point(104, 212);
			this.txtAfterMessage.Size = new System.Drawing.Size(256, 19);
			this.txtAfterMessage.TabIndex = 16;
			this.txtAfterMessage.Text = "";
			this.txtAfterMessage.TextChanged += new System.EventHandler(this.txtAfterMessage_TextChanged);
			this.txtAfterMessage.Name = "txtAfterMessage";
			// 
			// lblLine3
			// 
			this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine3.Location = new System.Drawing.Point(8, 238);
			this.lblLine3.Size = new System.Drawing.Size(352, 8);
			this.lblLine3.TabIndex = 17;
			this.lblLine3.Name = "lblLine3";
			// 
			// chkDelete
			// 
			this.chkDelete.Location = new System.Drawing.Point(8, 248);
			this.chkDelete.Size = new System.Drawing.Size(240, 24);
			this.chkDelete.TabIndex = 18;
			this.chkDelete.Name = "chkDelete";
			// 
			// btnDivide
			// 
			this.btnDivide.Location = new System.Drawing.Point(368, 64);
			this.btnDivide.Size = new System.Drawing.Size(88, 23);
			this.btnDivide.TabIndex = 19;
			this.btnDivide.Click += new System.EventHandler(this.btnDivide_Click);
			this.btnDivide.Name = "btnDivide";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(368, 96);
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(368, 128);
			this.btnHelp.Size = new System.Drawing.Size(88, 24);
			this.btnHelp.TabIndex = 21;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			this.btnHelp.Name = "btnHelp";
			// 
			// DivideForm
			// 
			this.AcceptButton = this.btnDivide;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(466, 280);
			this.Controls.Add(this.pbDivideIcon);
			this.Controls.Add(this.lblMessageDivide);
			this.Controls.Add(this.lblLine1);
			this.Controls.Add(this.lblDivideLoc);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.tbarDivideLoc);
			this.Controls.Add(this.lblMin);
			this.Controls.Add(this.lblZero);
			this.Controls.Add(this.lblMax);
			this.Controls.Add(this.btnMoveDefault);
			this.Controls.Add(this.lblPlayDivideLoc);
			this.Controls.Add(this.lblLine2);
			this.Controls.Add(this.lblDivideName);
			this.Controls.Add(this.lblBeforeMessage);
			this.Controls.Add(this.txtBeforeMessage);
			this.Controls.Add(this.lblAfterMessage);
			this.Controls.Add(this.txtAfterMessage);
			this.Controls.Add(this.lblLine3);
			this.Controls.Add(this.chkDelete);
			this.Controls.Add(this.btnDivide);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DivideForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DivideForm_Closing);
			this.Load += new System.EventHandler(this.DivideForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Undoes what the dialog did to the main window, restoring AB Repeat or disabling it, then
		/// the slider, then stopping playback.
		/// </summary>
		unsafe private void SetCancelABRepeat()
		{
			bool m_bABRepeat = true;

			//주인 찾기...
			IntPtr hAppWnd = new IntPtr(m_hAppWnd);
			MainForm myForm = (MainForm)MainForm.FromHandle(hAppWnd);

			if(m_bMainABRepeatStatus == m_bABRepeat)
			{
				myForm.SetRepeatPosition(m_lRepeatTimeA,m_lRepeatTimeB);
			}
			else
			{
				myForm.EnableABRepeat(false);
			}

			//Slider 값 복귀
			myForm.SetSliderValue(m_lMainSliderTime);
			Module1.StopPlayback(m_pPlayer);
		}

		/// <summary>
		/// Used after a successful divide: the preview loop is switched off rather than restored.
		/// </summary>
		unsafe private void StopABRepeat()
		{
			//주인 찾기...
			IntPtr hAppWnd = new IntPtr(m_hAppWnd);
			MainForm myForm = (MainForm)MainForm.FromHandle(hAppWnd);

			//중단하기 연결
			myForm.EnableABRepeat(false);
			Module1.StopPlayback(m_pPlayer);
			m_blDivided = true;
		}


		/// <summary>
		/// Returns true only when no file exists at the path, so the divide never overwrites an
		/// existing file.
		/// </summary>
		unsafe private bool CheckOutFileName(string strFileName)
		{
			bool bResult = false;
			IntPtr hFileName = Marshal.StringToHGlobalAnsi(strFileName);
			
			//다른 파일이름 확인
			if(Module1.PathFileExistsA((sbyte*)hFileName) == 0)
				bResult = true;
			else
				bResult = false;

			return bResult;
		}

		private void DisplayHelp()
		{
			CHtmlHelper.Open((int)THtmlHelp.THtml_Contents_Divide);
		}

		private void SetResource()
		{
			// Each caption is a localized string looked up by key.
			this.lblDivideName.Text = ConvertTool.GetString("FORM_DIVIDE_DIVIDEDFILENAME");
			this.btnCancel.Text = ConvertTool.GetString("FORM_BTN_CANCEL");
			this.btnDivide.Text = ConvertTool.GetString("FORM_DIVIDE_DIVIDEFILE");

			this.lblBeforeMessage.Text = ConvertTool.GetString("FORM_DIVIDE_FILE1");
			this.lblAfterMessage.Text = ConvertTool.GetString("FORM_DIVIDE_FILE2");
			this.lblDivideLoc.Text = ConvertTool.GetString("FORM_DIVIDE_LOC");
			this.btnMoveDefault.Text = ConvertTool.GetString("FORM_DIVIDE_DEFAULT");
			this.lblPlayDivideLoc.Text = ConvertTool.GetString("FORM_DIVIDE_PLAYDIVIDELOC");
			this.chkDelete.Text = ConvertTool.GetString("FORM_DIVIDE_DELETEFILE");
			this.btnHelp.Text = ConvertTool.GetString("MENU_HELP");
			this.Text = ConvertTool.GetString("FORM_DIVIDE_TITLE");
		}

		// 장표 CIA 파일에 대한 정보
		unsafe public void SetIcdApDeviceInfo(IcdApDeviceManager pIadMan)
		{
			this.m_pIadMan = pIadMan;
		}

		unsafe public void SetIcdApFileInfo(CIcdApFile* pIaf)
		{
			this.m_pIaf = pIaf;
		}

		/// <summary>
		/// A copy is stored; its directory and extension become those of both output files.
		/// </summary>
		public void SetDivideSourceFile(string strFileName)
		{
			this.m_strDivideSourceFile = string.Copy(strFileName);
		}

		// Divide된 두 파일에 대한 정보
		public int GetDividePosition()
		{
				return this.m_lDividePosition;
		}

		public void SetDividePosition(int lPosition)
		{
			this.m_lDividePosition = lPosition;
		}

		public string GetDivideFile1()
		{
			return this.m_strDivideFile1;
		}

		public string GetDivideFile2()
		{
			return this.m_strDivideFile2;
		}

		public string GetExtension()
		{
			return this.m_strExtension;
		}

		public bool GetDivideAfterAction()
		{
			return this.m_bCheckAfterDelete;
		}

		// PC에 있는 파일의 길이
		public void SetDivideFileDuration(int lDuration)
		{
			// Duration in milliseconds; it bounds the cut position and the end of the preview
			// loop.
			this.m_lFileDuration = lDuration;
		}

		public void SetSelectFilePath(string strSelectFilePath)
		{
			this.m_strSelectFileFullPath = string.Copy(strSelectFilePath);
		}

		public void SetSelectFileName(string strSelectFileName)
		{
			this.m_strSelectFileName	= string.Copy(strSelectFileName);
		}

		public void SetFolderNo(short nFolderNo)
		{
			this.m_nFolderNo	= nFolderNo;
		}

		public void SetMessageNo(short nMessageNo)
		{
			this.m_nMessageNo	= nMessageNo;
		}

		unsafe public void SetVoicePlayer(IcdApVoicePlayer* pPlayer)
		{
			this.m_pPlayer		= pPlayer;
		}

		public void SetViewType(int nType)
		{
			this.m_nViewType = nType;
		}

		public void SetDivideType(int nDivideType)
		{
			this.m_nPCDivideType = nDivideType;
		}

		public Undo GetUndoObject()
		{
			return this.m_pUndoDivide;
		}

		/// <summary>
		/// Required before Load, since each handler finds MainForm through this handle.
		/// </summary>
		unsafe public void SetAppWnd(HWND__* hAppWnd)
		{
			this.m_hAppWnd = hAppWnd;
		}

		// ICD / AP를 통한 처리후, 변경되는 메시지 번호
		public short GetDeviceNewMessageNo()
		{
			return this.m_newMessageNo;
		}

		/// <summary>
		/// Called after a successful divide with the first output path and the delete choice,
		/// before the source is deleted.
		/// </summary>
		public void SetCallback(CallbackDivide callback)
		{
			this.callback = callback;
		}

		private void tbarDivideLoc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Rectangle tbarRect = this.tbarDivideLoc.ClientRectangle;
			Point CursorPoint = new Point(e.X, e.Y);
			if(tbarRect.Contains(CursorPoint))
			{
				// Maps the click's x position straight to a value instead of paging. For a client
				// width of 352, nMid is 166; a click at x=250 gives xPos 242 and 50*(76/166) =
				// 22.9, stored as 22. A click at x=0 gives -52, clamped to -50.
				int nMid = (tbarRect.Width - 20)/2;
				int xPos = (e.X-8);
				int nNewValue;
				if(e.X > nMid)
				{
					nNewValue = (int)(double)(this.tbarDivideLoc.Maximum * ((float)(xPos-nMid) / (float)nMid));
					if(nNewValue > this.tbarDivideLoc.Maximum)
						nNewValue = this.tbarDivideLoc.Maximum;
					// Setting Value raises ValueChanged, which updates the time label and the
					// preview loop.
					this.tbarDivideLoc.Value = nNewValue;
				}
				else if(e.X < nMid)
				{
					nNewValue = (int)(double)(this.tbarDivideLoc.Maximum * ((float)(xPos-nMid) / (float)nMid));
					if(nNewValue < this.tbarDivideLoc.Minimum)
						nNewValue = this.tbarDivideLoc.Minimum;
					this.tbarDivideLoc.Value = nNewValue;
				}
				else
				{
					this.tbarDivideLoc.Value = 0;
				}
			}
		}

		unsafe private void DivideForm_Load(object sender, System.EventArgs e)
		{
			//주인 찾기...
			IntPtr hAppWnd = new IntPtr(m_hAppWnd);
			MainForm myForm = (MainForm)MainForm.FromHandle(hAppWnd);

			// 취소할 때 복귀할 AB Repeat 값과 Slider 값
			myForm.GetRepeatPosition(ref this.m_lRepeatTimeA, ref this.m_lRepeatTimeB);
			// Saved so that closing without a divide can put the slider back.
			this.m_lMainSliderTime = myForm.GetSliderValue();
			this.m_blDivided = false;

			// 나뉘어진 파일의 기본 이름: 원래 이름_1, 원래 이름_2
			this.m_strExtension = Path.GetExtension(this.m_strDivideSourceFile);
			this.txtBeforeMessage.Text = Path.GetFileNameWithoutExtension(this.m_strDivideSourceFile) + "_1";
			this.txtAfterMessage.Text = Path.GetFileNameWithoutExtension(this.m_strDivideSourceFile) + "_2";
			// UpdateAdjustSec must run first, because ChangeABRepeat reads the position that
			// depends on m_lAdjustSec.
			UpdateAdjustSec();
			ChangeABRepeat();
		}

		unsafe private void btnDivide_Click(object sender, System.EventArgs e)
		{
			int nRet;
			// Already clamped to [1000, duration-1000] milliseconds. If the file is shorter than
			// 2000 ms, the clamp yields 1000, which exceeds duration-1000, and the check below
			// rejects the divide.
			int lPosition = GetCurrentDividePosition();
			string strDir = Path.GetDirectoryName(this.m_strDivideSourceFile);

			// 나누기 위치는 녹음 안에 있어야 한다 (양 끝에서 1초 이상)
			if(this.m_lDividePosition < 0 || this.m_lDividePosition > this.m_lFileDuration || lPosition > this.m_lFileDuration-1000)
				return;
			if(this.txtBeforeMessage.Text.Length == 0 || this.txtAfterMessage.Text.Length == 0)
				return;
			this.m_strDivideFile1 = Path.Combine(strDir, this.txtBeforeMessage.Text + this.m_strExtension);
			this.m_strDivideFile2 = Path.Combine(strDir, this.txtAfterMessage.Text + this.m_strExtension);
			if(!CheckOutFileName(this.m_strDivideFile1) || !CheckOutFileName(this.m_strDivideFile2))
				return;

			IntPtr hSource = Marshal.StringToHGlobalAnsi(this.m_strDivideSourceFile);
			IntPtr hFile1 = Marshal.StringToHGlobalAnsi(this.m_strDivideFile1);
			IntPtr hFile2 = Marshal.StringToHGlobalAnsi(this.m_strDivideFile2);
			// The time is passed in seconds (milliseconds * 0.001) and converted to a byte offset
			// for the source file.
			uint nOffset = (uint)ConvertTool.CnvTimeToOffset((sbyte*)hSource, lPosition * 0.001);
			// Type 0 selects convFileDivide; any other value selects convFileDivideForNancy.
			if(this.m_nPCDivideType == 0)
				nRet = Module1.convFileDivide((sbyte*)hSource, (sbyte*)hFile1, (sbyte*)hFile2, nOffset, 0);
			else
				nRet = Module1.convFileDivideForNancy((sbyte*)hSource, (sbyte*)hFile1, (sbyte*)hFile2, nOffset, 0);
			Marshal.FreeHGlobal(hSource);
			Marshal.FreeHGlobal(hFile1);
			Marshal.FreeHGlobal(hFile2);
			// A nonzero result means the native split failed, and nothing is recorded.
			if(nRet != 0)
				return;

			this.m_bCheckAfterDelete = this.chkDelete.Checked;
			this.m_pUndoDivide = new Undo(UNDO_TYPE.DIVIDE_FILE, this.m_strDivideSourceFile);
			this.m_pUndoDivide.AddRestore(this.m_strDivideFile1, null);
			this.m_pUndoDivide.AddRestore(this.m_strDivideFile2, null);
			if(this.callback != null)
				this.callback(this.m_strDivideFile1, this.m_bCheckAfterDelete);
			StopABRepeat();
			if(this.m_bCheckAfterDelete)
			{
				// The read-only bit is cleared first, because File.Delete throws on a read-only
				// file.
				ReleaseFileReadOnly(this.m_strDivideSourceFile);
				DeleteDivideSourceFile(this.m_strDivideSourceFile);
			}
			// Setting DialogResult closes the modal form; m_blDivided is already true, so Closing
			// leaves the main window as StopABRepeat set it.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		// 조정 초 (±5초)와 현재 나누기 위치 표시
		private void UpdateAdjustSec()
		{
			// For a trackbar value of 25: 25*5/50 = 2.5 s, giving m_lAdjustSec 2500.
			this.m_lAdjustSec = (int)(GetDivideAdjustSec()*1000);
			int lPosition = GetCurrentDividePosition();
			// Shown as hours:minutes:seconds; 3,725,000 ms displays as 01:02:05.
			this.lblTime.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", lPosition/3600000, lPosition/60000%60, lPosition/1000%60);
		}

		// 나누기 위치 앞뒤 2초를 AB Repeat 로 재생
		unsafe private void ChangeABRepeat()
		{
			IntPtr hAppWnd = new IntPtr(m_hAppWnd);
			MainForm myForm = (MainForm)MainForm.FromHandle(hAppWnd);
			int lPosition = GetCurrentDividePosition();

			// Loops 2 s on either side of the cut, clipped to the file. For a cut at 1000 ms in a
			// 60000 ms file, the loop is 0 to 3000.
			myForm.SetRepeatPosition(Math.Max(lPosition-2000, 0), Math.Min(lPosition+2000, this.m_lFileDuration));
		}

		private void tbarDivideLoc_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateAdjustSec();
			ChangeABRepeat();
		}

		private void DivideForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close, including the Cancel button and the Escape key.
			if(!m_blDivided)
				SetCancelABRepeat();
		}

		private void btnMoveDefault_Click(object sender, System.EventArgs e)
		{
			this.tbarDivideLoc.Value = 0;
			UpdateAdjustSec();
			ChangeABRepeat();
		}

		private double GetDivideAdjustSec()
		{
			// Scales the value range -50..50 to -5..+5 seconds, matching the lblMin and lblMax
			// captions.
			return (double)this.tbarDivideLoc.Value*5/this.tbarDivideLoc.Maximum;
			
		}

		private int GetCurrentDividePosition()
		{
			// With a base of 30000 and an offset of -5000, the result is 25000. It always stays at
			// least 1 s from either end.
			int nCurrentPosition = this.m_lAdjustSec + this.m_lDividePosition;
			if(nCurrentPosition < 1000)
				nCurrentPosition = 1000;
			else if(nCurrentPosition > (this.m_lFileDuration-1000))
				nCurrentPosition = this.m_lFileDuration-1000;

			return nCurrentPosition;
		}

		unsafe private void DeleteDivideSourceFile(string strFilePath)
		{
			// The player is reset before the file is deleted.
			Module1.ResetPlayer(m_pPlayer);
			try
			{
			System.IO.File.Delete(strFilePath);
			}
			catch(Exception err)
			{
				// A failed delete is only written to debug output; the divide still ends with OK.
				Debug.WriteLine(err.Message);
			}
		}

		private void ReleaseFileReadOnly(string strFilePath)
		{
			// Clears only the ReadOnly bit and keeps every other attribute.
			System.IO.File.SetAttributes(strFilePath, System.IO.File.GetAttributes(strFilePath) & ~System.IO.FileAttributes.ReadOnly);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult	= System.Windows.Forms.DialogResult.Cancel;
			// Close raises Closing, which restores the main window's AB Repeat and slider.
			this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			DisplayHelp();
		}

		private void txtBeforeMessage_TextChanged(object sender, System.EventArgs e)
		{
			// SetSelectFilePath must be called before Load assigns the default names, because
			// Length is read here without a null check.
			if(this.m_strSelectFileFullPath.Length > 3)
			{
				int nSecond	= 0;
				int nMinute	= 0;

				ConvertTool.ChkFileLength(this.m_strSelectFileFullPath, ref nMinute, ref nSecond);

				// The nSecond value filled by ChkFileLength serves as the maximum ANSI byte length
				// of the name. Longer text is cut and the caret moved to the end. Setting Text
				// fires this handler again, and the second pass finds the text within the limit.
				if(Module1.GetAnsiLength(txtBeforeMessage.Text) > nSecond)
				{
					this.txtBeforeMessage.Text		= Module1.CutToAnsiLength(txtBeforeMessage.Text, nSecond);
					this.txtBeforeMessage.SelectionStart	= this.txtBeforeMessage.Text.Length;
					this.txtBeforeMessage.SelectionLength	= 0;
					return;
				}
			}
		}

		private void txtAfterMessage_TextChanged(object sender, System.EventArgs e)
		{
			if(this.m_strSelectFileFullPath.Length > 3)
			{
				int nSecond	= 0;
				int nMinute	= 0;

				ConvertTool.ChkFileLength(this.m_strSelectFileFullPath, ref nMinute, ref nSecond);

				// Same length limit as the first name box, applied to the second file name.
				if(Module1.GetAnsiLength(txtAfterMessage.Text) > nSecond)
				{
					this.txtAfterMessage.Text		= Module1.CutToAnsiLength(txtAfterMessage.Text, nSecond);
					this.txtAfterMessage.SelectionStart	= this.txtAfterMessage.Text.Length;
					this.txtAfterMessage.SelectionLength	= 0;
					return;
				}
			}
		}
	}
	#endregion
}
