using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ConvertUtility;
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

		public DivideForm(bool blABRepeat)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			SetResource();
			// Kept so that cancel can tell whether the main window had A-B repeat on before the
			// dialog opened.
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

		unsafe private void SetCancelABRepeat()
		{
			bool m_bABRepeat = true;

			//주인 찾기...
			IntPtr Handle = new IntPtr(m_hAppWnd);
			MainForm myForm = (MainForm)MainForm.FromHandle(Handle);

			// If the main window had A-B repeat on, the saved A and B points are put back.
			// Otherwise A-B repeat is switched off.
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
			Module1.des(m_pPlayer);
		}

		unsafe private void StopABRepeat()
		{
			//주인 찾기...
			IntPtr Handle = new IntPtr(m_hAppWnd);
			MainForm myForm = (MainForm)MainForm.FromHandle(Handle);

			//중단하기 연결
			myForm.EnableABRepeat(false);
			Module1.des(m_pPlayer);
			// Setting this flag stops the Closing handler from restoring the old A-B repeat and
			// slider position after a completed divide.
			m_blDivided = true;
		}


		unsafe private bool CheckOutFileName(string strFileName)
		{
			bool nResult = false;
			IntPtr hFileName = Marshal.StringToHGlobalAnsi(strFileName);
			
			//다른 파일이름 확인
			if(Module1.PathFileExistsA((sbyte*)hFileName) == 0)
				nResult = true;
			else
				nResult = false;

			return nResult;
		}

		private void DisplayHelp()
		{
			CHtmlHelper.Open((int)THtmlHelp.THtml_Contents_Divide);
		}

		private void SetResource()
		{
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

		public void SetDivideSourceFile(string strFileName)
		{
			// string.Copy throws on null, so the caller must pass a path.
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

		unsafe public void SetAppWnd(HWND__* hAppWnd)
		{
			this.m_hAppWnd = hAppWnd;
		}

		// ICD / AP를 통한 처리후, 변경되는 메시지 번호
		public short GetDeviceNewMessageNo()
		{
			return this.m_newMessageNo;
		}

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
				// The click is mapped around the track's middle, with 20 pixels taken off the
				// width and 8 off the cursor. For example, width 220 gives nMid 100, and a click
				// at X 158 gives (150-100)/100 = 0.5, which is half of Maximum.
				int nMid = (tbarRect.Width - (int)20)/2;
				int xPos = (e.X-8);
				int nNewValue;
				if(e.X > nMid)
				{
					nNewValue = (int)(double)(this.tbarDivideLoc.Maximum * ((float)(xPos-nMid) / (float)nMid));
					// Assigning Value outside Minimum..Maximum throws, so each side clamps the
					// bound it can cross.
					if(nNewValue > this.tbarDivideLoc.Maximum)
						nNewValue = this.tbarDivideLoc.Maximum;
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

		private void tbarDivideLoc_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateAdjustSec();
			ChangeABRepeat();
		}

		private void DivideForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Close() from the cancel button also raises Closing, so cancel and the window's close
			// box both restore the main window here.
			if(!m_blDivided)
				SetCancelABRepeat();
		}

		private void btnMoveDefault_Click(object sender, System.EventArgs e)
		{
			// ValueChanged fires only when the value actually changes, so the updates are called
			// directly in case it is already 0.
			this.tbarDivideLoc.Value = 0;
			UpdateAdjustSec();
			ChangeABRepeat();
		}

		private double GetDivideAdjustSec()
		{
			// Value equal to Maximum gives 5. For example, Value 25 with Maximum 50 gives 2.5.
			double rAdjustPosition = (double)this.tbarDivideLoc.Value*5/this.tbarDivideLoc.Maximum;
			return rAdjustPosition;
			
		}

		private int GetCurrentDividePosition()
		{
			int nCurrentPosition = this.m_lAdjustSec + this.m_lDividePosition;
			// Keeps the split at least 1000 from each end. For example, duration 60000 with a sum
			// of 59500 gives 59000. The lower bound is checked first, so a sum under 1000 gives
			// 1000 even when duration-1000 is smaller.
			if(nCurrentPosition < 1000)
				nCurrentPosition = 1000;
			else if(nCurrentPosition > (this.m_lFileDuration-1000))
				nCurrentPosition = this.m_lFileDuration-1000;

			return nCurrentPosition;
		}

		unsafe private void DeleteDivideSourceFile(string strFilePath)
		{
			Module1.dex(m_pPlayer);
			try
			{
			System.IO.File.Delete(strFilePath);
			}
			catch(Exception err)
			{
				// A failed delete is only written to debug output. The caller is not told.
				Debug.WriteLine(err.Message);
			}
		}

		private void ReleaseFileReadOnly(string strFilePath)
		{
			// Clears only the ReadOnly bit and keeps the other attributes. File.Delete fails on
			// read-only files.
			System.IO.File.SetAttributes(strFilePath, System.IO.File.GetAttributes(strFilePath) & ~System.IO.FileAttributes.ReadOnly);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult	= System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			DisplayHelp();
		}

		private void txtBeforeMessage_TextChanged(object sender, System.EventArgs e)
		{
			// Setting Text inside this handler raises TextChanged again.
			if(this.m_strSelectFileFullPath.Length > 3)
			{
				int nSecond	= 0;
				int nMinute	= 0;

				ConvertTool.ChkFileLength(this.m_strSelectFileFullPath, ref nMinute, ref nSecond);

				if(Module1.ctm(txtBeforeMessage.Text) > nSecond)
				{
					this.txtBeforeMessage.Text		= Module1.ctn(txtBeforeMessage.Text, nSecond);
					// Replacing Text moves the caret to the start, so it is put back at the end.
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

				if(Module1.ctm(txtAfterMessage.Text) > nSecond)
				{
					this.txtAfterMessage.Text		= Module1.ctn(txtAfterMessage.Text, nSecond);
					this.txtAfterMessage.SelectionStart	= this.txtAfterMessage.Text.Length;
					this.txtAfterMessage.SelectionLength	= 0;
					return;
				}
			}
		}
	}
	#endregion
}
