/*
 * Shows a dialog that converts a batch of files into a chosen output format and writes the results
 * into a chosen folder. Each output name is built from an ordered, checkable list of three parts:
 * keyword text, the source name without extension, and a running number. The caller passes in the
 * folder, an example file name and the full input paths through the setters before showing the
 * form. Load then fills the device list, checks the source-name part and selects the FILE setting,
 * which in turn fills the format list and sets the extension. Any edit to the parts, their order,
 * the keyword or the format rebuilds the preview through MakeOutName. The Change button checks
 * every output path first, then hands ANSI copies of the paths and a format code to a native
 * converter, closes with OK on success, and GetConFileName returns the generated paths.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace IcdAp
{
	/// <summary>
	/// ファイル名を変更するフォーム。
	/// </summary>
	public partial class ChangeFormatForm : System.Windows.Forms.Form
	{
		protected string strKeyword;
		protected string strNo;
		protected int iSeriesNo;

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.FolderBrowserDialog saveFolderBrowserDialog;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblMessageChangeFormat;
		private System.Windows.Forms.PictureBox pbChangeFormatIcon;
		private System.Windows.Forms.ComboBox cmbSetting;
		private System.Windows.Forms.Label lblSetting;
		private System.Windows.Forms.ComboBox cmbAfterFormat;
		private System.Windows.Forms.Label lblAfterFormat;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Label lblDeviceList;
		private System.Windows.Forms.ListBox listDeviceList;
		private System.Windows.Forms.Label lblAfterName;
		private System.Windows.Forms.Label lblAfterNameData;
		private System.Windows.Forms.Label lblKeyword;
		private System.Windows.Forms.TextBox txtKeyword;
		private System.Windows.Forms.TextBox txtSaveFolder;
		private System.Windows.Forms.Label lblSaveFolder;
		private System.Windows.Forms.Button btnReference;
		private System.Windows.Forms.ListView listNameMsgNo;
		private System.Windows.Forms.ColumnHeader columnHeader;

		private IcdInfo.CIcdInfo icdInfo;

		#region メンバ
		// 入力ファイル名
		private int m_iFileCnt;
		
		// 入力ファイル
		private StringCollection m_inFileNames;

		// 生成ファイル
		private StringCollection m_outFileNames;

		// 選択ファイル名
		private string m_strPath;

		// パス付きファイル名
		private string m_strExample;

		// 文字位置
		private int m_iIndex;

		// 拡張子
		private string m_strExtension;
		
		/// <summary>換装変換コード</summary>
		private StringCollection	m_ConvCode = null;
		/// <summary>キーワード部品</summary>
		private string	m_strKeyword;
		/// <summary>変換前ファイル名部品</summary>
		private string	m_strOrdName;
		/// <summary>連番部品</summary>
		private string	m_strSNum;
		/// <summary>言語リソース</summary>
		private int		m_nLanguage;

		private System.ComponentModel.Container components;
		#endregion

		#region メソッド

		/// <summary>
		/// 初期化
		/// </summary>
		public ChangeFormatForm()
		{
			// InitializeComponent must run first, because SetResource writes into the controls and
			// into the three list items that it creates.
			InitializeComponent();

			// リソース適用
			SetResource();
			
			// 言語の選択
			m_nLanguage = GetCurrentCulture();
			
			//文字スタイル
			m_strKeyword = ConvertTool.GetString( "FORM_CHANGEFORMAT_KEYWORD" );
			// These texts come from the same resource keys that SetResource puts on the three list
			// items, so MakeOutName can tell each part by comparing the item text with them.
			m_strOrdName = ConvertTool.GetString( "FORM_CHANGEFORMAT_BEFORENAME" );
			m_strSNum    = ConvertTool.GetString( "FORM_CHANGEFORMAT_CONSECUTIVE" );
		}

		public void SetFilePath( string strSelectFilePath )
		{
			// Set this before the form loads, because Load copies it into the save-folder box.
			m_strPath = string.Copy( strSelectFilePath );
		}
		
		public void SetSelectFileName( string strSelectFileName )
		{
			// Serves only as the sample for the preview label; MakeOutName drops its directory and
			// extension.
			m_strExample = string.Copy( strSelectFileName );
		}

		/// <summary>
		/// 変換するファイル (フルパス)
		/// </summary>
		public void SetFileNames( StringCollection inFileNames )
		{
			m_inFileNames = inFileNames;
			// The count is captured here, and both Load and btnChange_Click loop up to it rather
			// than over the collection.
			m_iFileCnt = inFileNames.Count;
		}

	
		/// <summary>
		/// ファイルの存在チェック
		/// </summary>
		/// <param name="strFileName">ファイル名</param>
		/// <returns> 1：存在する     0：存在しない</returns>
		public int FileExists( string strFileName )
		{
			int			idx			= 0;
			IntPtr		buff;

			// The native check takes an ANSI string, so the name is copied to unmanaged memory,
			// which is freed on both paths before returning.
			buff = Marshal.StringToHGlobalAnsi(strFileName);
			unsafe
			{
				sbyte* sp1 = (sbyte*)(void*)buff;
				if (Module1.PathFileExistsA(sp1) != 0)
				{
					Marshal.FreeHGlobal(new IntPtr((void*)sp1));
					return 1;
				}
				Marshal.FreeHGlobal(new IntPtr((void*)sp1));

				// A name that is not on disk still counts as taken if an earlier file in this
				// batch already got it, compared case-insensitively. For example, with only the
				// keyword checked every input gets the same name, and the second file matches
				// here. m_outFileNames is created in Load, so this needs a loaded form.
				for(idx = 0; idx < m_outFileNames.Count; idx++ )
				{
					if( string.Compare( strFileName, m_outFileNames[idx], true ) == 0 )
					{
						return 1;
					}
				}

			}
			
			return 0;
		}

	
		/// <summary>
		/// ファイル名を取得する
		/// </summary>
		/// <returns>入力ファイル名リスト</returns>
		public StringCollection GetConFileName()
		{
			return m_outFileNames;
		}
		
		/// <summary>
		/// 出力設定がバイオスクープならTrue	
		/// </summary>
		/// <returns>
		/// True:バイオスクープ
		/// False:正しくない組み合わせ
		/// </returns>
		public bool CheckAfterFormatVoiscape()
		{
			bool rtv = false;
			int cmbSetti = cmbSetting.SelectedIndex;
			int cmbFormat = cmbAfterFormat.SelectedIndex;
			// With IC there is only format index 0. With FILE, indexes 0-3 are the entries coded
			// 12-15 and indexes 4-6 are the WAV entries, which give false. Any other setting
			// index, including -1, gives false.
			switch(cmbSetti){
				case 0: //Electrocoordinograph-log(IC Set)領域設定(IC)
					if(cmbFormat == 0){rtv = true;}
				break;
				case 1: //Electrocoordinograph-log(File Set)領域設定(FILE)
					if( 0 <= cmbFormat && cmbFormat <=3 ){rtv = true;}
				break;
			}
			return rtv;
		}
		#endregion
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 画面部品設定
		//リソース変更
		private void SetResource()
		{
			// cmbSetting index 0 is IC and index 1 is FILE; cmbSetting_SelectedIndexChanged and
			// CheckAfterFormatVoiscape depend on this order.
			lblMessageChangeFormat.Text = ConvertTool.GetString("FORM_CHANGEFORMAT_INFO");
			lblSetting.Text          = ConvertTool.GetString("FORM_CHANGEFORMAT_SETTING");
			lblAfterFormat.Text      = ConvertTool.GetString("FORM_CHANGEFORMAT_AFTERFORMAT");
			lblDeviceList.Text       = ConvertTool.GetString("FORM_CHANGEFORMAT_DEVICELIST");
			lblAfterName.Text        = ConvertTool.GetString("FORM_CHANGEFORMAT_AFTERNAME");
			lblKeyword.Text          = ConvertTool.GetString("FORM_CHANGEFORMAT_KEYWORD");
			lblSaveFolder.Text       = ConvertTool.GetString("FORM_CHANGEFORMAT_SAVEFOLDER");
			btnCancel.Text           = ConvertTool.GetString("FORM_BTN_CANCEL");
			btnChange.Text           = ConvertTool.GetString("FORM_CHANGEFORMAT_BTN_CHANGE");
			btnDown.Text             = ConvertTool.GetString("FORM_W_BTN_DOWN");
			btnUp.Text               = ConvertTool.GetString("FORM_OP_BTN_UP");
			btnReference.Text        = ConvertTool.GetString("FORM_CHANGEFORMAT_BTN_REFERENCE");
			Text                   = ConvertTool.GetString("FORM_CHANGEFORMAT_TITLE");
			cmbSetting.Items.Add(ConvertTool.GetString("FORM_CHANGEFORMAT_IC"));
			cmbSetting.Items.Add(ConvertTool.GetString("FORM_CHANGEFORMAT_FILE"));
			// These texts also identify the parts in MakeOutName, so changing them changes how
			// names are built.
			listNameMsgNo.Items[0].Text = ConvertTool.GetString("FORM_CHANGEFORMAT_KEYWORD");
			listNameMsgNo.Items[1].Text = ConvertTool.GetString("FORM_CHANGEFORMAT_BEFORENAME");
			listNameMsgNo.Items[2].Text = ConvertTool.GetString("FORM_CHANGEFORMAT_CONSECUTIVE");
		}
		
		/// <summary>
		/// 初期化表示
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChangeFormatForm));
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
			this.lblMessageChangeFormat = new System.Windows.Forms.Label();
			this.pbChangeFormatIcon = new System.Windows.Forms.PictureBox();
			this.cmbSetting = new System.Windows.Forms.ComboBox();
			this.lblSetting = new System.Windows.Forms.Label();
			this.cmbAfterFormat = new System.Windows.Forms.ComboBox();
			this.lblAfterFormat = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnChange = new System.Windows.Forms.Button();
			this.lblDeviceList = new System.Windows.Forms.Label();
			this.listDeviceList = new System.Windows.Forms.ListBox();
			this.lblAfterName = new System.Windows.Forms.Label();
			this.lblAfterNameData = new System.Windows.Forms.Label();
			this.lblKeyword = new System.Windows.Forms.Label();
			this.txtKeyword = new System.Windows.Forms.TextBox();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.txtSaveFolder = new System.Windows.Forms.TextBox();
			this.lblSaveFolder = new System.Windows.Forms.Label();
			this.btnReference = new System.Windows.Forms.Button();
			this.saveFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.listNameMsgNo = new System.Windows.Forms.ListView();
			this.columnHeader = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lblMessageChangeFormat
			// 
			this.lblMessageChangeFormat.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblMessageChangeFormat.Location = new System.Drawing.Point(64, 24);
			this.lblMessageChangeFormat.Name = "lblMessageChangeFormat";
			this.lblMessageChangeFormat.Size = new System.Drawing.Size(200, 16);
			this.lblMessageChangeFormat.TabIndex = 10;
			// 
			// pbChangeFormatIcon
			// 
			this.pbChangeFormatIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbChangeFormatIcon.Image")));
			this.pbChangeFormatIcon.Location = new System.Drawing.Point(8, 8);
			this.pbChangeFormatIcon.Name = "pbChangeFormatIcon";
			this.pbChangeFormatIcon.Size = new System.Drawing.Size(32, 32);
			this.pbChangeFormatIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbChangeFormatIcon.TabIndex = 9;
			this.pbChangeFormatIcon.TabStop = false;
			// 
			// cmbSetting
			// 
			this.cmbSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSetting.Location = new System.Drawing.Point(128, 56);
			this.cmbSetting.Name = "cmbSetting";
			this.cmbSetting.Size = new System.Drawing.Size(224, 20);
			this.cmbSetting.TabIndex = 12;
			this.cmbSetting.SelectedIndexChanged += new System.EventHandler(this.cmbSetting_SelectedIndexChanged);
			// 
			// lblSetting
			// 
			this.lblSetting.Location = new System.Drawing.Point(8, 56);
			this.lblSetting.Name = "lblSetting";
			this.lblSetting.Size = new System.Drawing.Size(112, 16);
			this.lblSetting.TabIndex = 11;
			this.lblSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbAfterFormat
			// 
			this.cmbAfterFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAfterFormat.Items.AddRange(new object[] {
																"Nancy用"});
			this.cmbAfterFormat.Location = new System.Drawing.Point(128, 80);
			this.cmbAfterFormat.Name = "cmbAfterFormat";
			this.cmbAfterFormat.Size = new System.Drawing.Size(224, 20);
			this.cmbAfterFormat.TabIndex = 14;
			this.cmbAfterFormat.SelectedIndexChanged += new System.EventHandler(this.cmbAfterFormat_SelectedIndexChanged);
			// 
			// lblAfterFormat
			// 
			this.lblAfterFormat.Location = new System.Drawing.Point(8, 80);
			this.lblAfterFormat.Name = "lblAfterFormat";
			this.lblAfterFormat.Size = new System.Drawing.Size(112, 16);
			this.lblAfterFormat.TabIndex = 13;
			this.lblAfterFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(368, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 16;
			// 
			// btnChange
			// 
			this.btnChange.Location = new System.Drawing.Point(368, 56);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(88, 23);
			this.btnChange.TabIndex = 15;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// lblDeviceList
			// 
			this.lblDeviceList.Location = new System.Drawing.Point(8, 104);
			this.lblDeviceList.Name = "lblDeviceList";
			this.lblDeviceList.Size = new System.Drawing.Size(104, 16);
			this.lblDeviceList.TabIndex = 18;
			this.lblDeviceList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// listDeviceList
			// 
			this.listDeviceList.ForeColor = System.Drawing.SystemColors.WindowText;
			this.listDeviceList.ItemHeight = 12;
			this.listDeviceList.Location = new System.Drawing.Point(8, 120);
			this.listDeviceList.Name = "listDeviceList";
			this.listDeviceList.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.listDeviceList.Size = new System.Drawing.Size(344, 64);
			this.listDeviceList.TabIndex = 19;
			this.listDeviceList.TabStop = false;
			// 
			// lblAfterName
			// 
			this.lblAfterName.Location = new System.Drawing.Point(8, 200);
			this.lblAfterName.Name = "lblAfterName";
			this.lblAfterName.Size = new System.Drawing.Size(88, 16);
			this.lblAfterName.TabIndex = 20;
			this.lblAfterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAfterNameData
			// 
			this.lblAfterNameData.Location = new System.Drawing.Point(104, 200);
			this.lblAfterNameData.Name = "lblAfterNameData";
			this.lblAfterNameData.Size = new System.Drawing.Size(328, 16);
			this.lblAfterNameData.TabIndex = 21;
			this.lblAfterNameData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblKeyword
			// 
			this.lblKeyword.Location = new System.Drawing.Point(8, 224);
			this.lblKeyword.Name = "lblKeyword";
			this.lblKeyword.Size = new System.Drawing.Size(88, 16);
			this.lblKeyword.TabIndex = 22;
			this.lblKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtKeyword
			// 
			this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtKeyword.Location = new System.Drawing.Point(104, 224);
			this.txtKeyword.MaxLength = 32;
			this.txtKeyword.Name = "txtKeyword";
			this.txtKeyword.Size = new System.Drawing.Size(248, 19);
			this.txtKeyword.TabIndex = 23;
			this.txtKeyword.Text = "";
			this.txtKeyword.TextChanged += new System.EventHandler(this.txtKeyword_TextChanged);
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(96, 312);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(80, 23);
			this.btnDown.TabIndex = 26;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(8, 312);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(80, 23);
			this.btnUp.TabIndex = 25;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// txtSaveFolder
			// 
			this.txtSaveFolder.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSaveFolder.Location = new System.Drawing.Point(8, 368);
			this.txtSaveFolder.MaxLength = 247;
			this.txtSaveFolder.Name = "txtSaveFolder";
			this.txtSaveFolder.Size = new System.Drawing.Size(344, 19);
			this.txtSaveFolder.TabIndex = 28;
			this.txtSaveFolder.Text = "";
			this.txtSaveFolder.TextChanged += new System.EventHandler(this.txtSaveFolder_TextChanged);
			// 
			// lblSaveFolder
			// 
			this.lblSaveFolder.Location = new System.Drawing.Point(8, 352);
			this.lblSaveFolder.Name = "lblSaveFolder";
			this.lblSaveFolder.Size = new System.Drawing.Size(88, 16);
			this.lblSaveFolder.TabIndex = 27;
			this.lblSaveFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReference
			// 
			this.btnReference.Location = new System.Drawing.Point(368, 368);
			this.btnReference.Name = "btnReference";
			this.btnReference.Size = new System.Drawing.Size(88, 23);
			this.btnReference.TabIndex = 29;
			this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
			// 
			// lblLine1
			// 
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(8, 48);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(448, 2);
			this.lblLine1.TabIndex = 30;
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Location = new System.Drawing.Point(8, 192);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(344, 2);
			this.label7.TabIndex = 31;
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Location = new System.Drawing.Point(8, 344);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(344, 2);
			this.label8.TabIndex = 32;
			// 
			// listNameMsgNo
			// 
			this.listNameMsgNo.AllowDrop = true;
			this.listNameMsgNo.CheckBoxes = true;
			this.listNameMsgNo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader});
			this.listNameMsgNo.FullRowSelect = true;
			this.listNameMsgNo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listNameMsgNo.HideSelection = false;
			listViewItem1.StateImageIndex = 0;
			listViewItem2.StateImageIndex = 0;
			listViewItem3.StateImageIndex = 0;
			this.listNameMsgNo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						  listViewItem1,
																						  listViewItem2,
																						  listViewItem3});
			this.listNameMsgNo.Location = new System.Drawing.Point(8, 248);
			this.listNameMsgNo.MultiSelect = false;
			this.listNameMsgNo.Name = "listNameMsgNo";
			this.listNameMsgNo.Scrollable = false;
			this.listNameMsgNo.Size = new System.Drawing.Size(344, 56);
			this.listNameMsgNo.TabIndex = 33;
			this.listNameMsgNo.View = System.Windows.Forms.View.Details;
			this.listNameMsgNo.DragOver += new System.Windows.Forms.DragEventHandler(this.listNameMsgNo_DragOvered);
			this.listNameMsgNo.DragEnter += new System.Windows.Forms.DragEventHandler(this.listNameMsgNo_DragEntered);
			this.listNameMsgNo.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listNameMsgNo_ItemDraged);
			this.listNameMsgNo.SelectedIndexChanged += new System.EventHandler(this.listNameMsgNo_SelectedIndexChanged);
			this.listNameMsgNo.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listNameMsgNo_CheckBoxChanged);
			// 
			// columnHeader
			// 
			this.columnHeader.Width = 344;
			// 
			// ChangeFormatForm
			// 
			this.AcceptButton = this.btnChange;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(466, 399);
			this.Controls.Add(this.listNameMsgNo);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblLine1);
			this.Controls.Add(this.btnReference);
			this.Controls.Add(this.txtSaveFolder);
			this.Controls.Add(this.txtKeyword);
			this.Controls.Add(this.lblSaveFolder);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.lblKeyword);
			this.Controls.Add(this.lblAfterNameData);
			this.Controls.Add(this.lblAfterName);
			this.Controls.Add(this.listDeviceList);
			this.Controls.Add(this.lblDeviceList);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.cmbAfterFormat);
			this.Controls.Add(this.lblAfterFormat);
			this.Controls.Add(this.cmbSetting);
			this.Controls.Add(this.lblSetting);
			this.Controls.Add(this.lblMessageChangeFormat);
			this.Controls.Add(this.pbChangeFormatIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeFormatForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ChangeFormatForm_Load);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// 言語: 0 日本語, 1 その他
		/// </summary>
		private int GetCurrentCulture()
		{
			// The result is passed to the native converter as its language argument and is tested
			// by GetAfterFormatTrueIdx.
			return ( System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ) ? 0 : 1;
		}

		private void ChangeFormatForm_Load(object sender, System.EventArgs e)
		{
			// Created here so that FileExists and GetConFileName have a collection even before
			// Change is pressed.
			m_outFileNames = new StringCollection();
			for( int i = 0; i < m_iFileCnt; i++ ){
				listDeviceList.Items.Add( Path.GetFileName( m_inFileNames[i] ) );
			}
			txtSaveFolder.Text = m_strPath;
			// The source-name part starts as the only checked part, so the default output names
			// are the input names without their extensions.
			listNameMsgNo.Items[1].Checked = true;
			// Selecting FILE fills the format list and selects its first entry, which sets
			// m_strExtension before the UpdateFileName call below reads it.
			cmbSetting.SelectedIndex = 1;
			UpdateFileName();
		}

		/// <summary>
		/// 領域設定: IC なら本体の形式のみ、FILE ならバイオスクープの4形式と WAV の3形式
		/// </summary>
		private void cmbSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// m_ConvCode is rebuilt in step with the items, so each combo index picks the matching
			// native conversion code in btnChange_Click.
			cmbAfterFormat.Items.Clear();
			m_ConvCode = new StringCollection();
			AddAfterFormat( "CONVERT_ITEM_VOISCAPE_LPEC_ST", 12 );
			if( cmbSetting.SelectedIndex == 1 ){
				AddAfterFormat( "CONVERT_ITEM_VOISCAPE_LPEC_STLP", 13 );
				AddAfterFormat( "CONVERT_ITEM_VOISCAPE_LPEC_SP", 14 );
				AddAfterFormat( "CONVERT_ITEM_VOISCAPE_LPEC_LP", 15 );
				AddAfterFormat( "WAV_DEFAULT", 3 );
				AddAfterFormat( "WAV_STEREO_44", 4 );
				AddAfterFormat( "WAV_MONO_11", 5 );
			}
			// Selecting index 0 raises cmbAfterFormat_SelectedIndexChanged, which resets the
			// extension and the preview.
			cmbAfterFormat.SelectedIndex = 0;
		}

		private void AddAfterFormat( string strRes, int nConvCode )
		{
			cmbAfterFormat.Items.Add( ConvertTool.GetString( strRes ) );
			// Stored as a string and turned back into a number with ToUInt32 when converting.
			m_ConvCode.Add( Convert.ToString( nConvCode ) );
		}

		/// <summary>
		/// 変換後の拡張子: バイオスクープはフォルダなので無し
		/// </summary>
		private void cmbAfterFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Indexes that CheckAfterFormatVoiscape accepts get no extension; the WAV entries get
			// .wav.
			m_strExtension = CheckAfterFormatVoiscape() ? "" : ".wav";
			UpdateFileName();
		}

		private void btnReference_Click(object sender, System.EventArgs e)
		{
			// Opens the browser at the typed folder; cancelling leaves the text unchanged.
			saveFolderBrowserDialog.SelectedPath = txtSaveFolder.Text;
			if( saveFolderBrowserDialog.ShowDialog( this ) == DialogResult.OK ){
				txtSaveFolder.Text = saveFolderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// 変換: 保存先フォルダに、チェックされた部品の順で作ったファイル名で
		/// </summary>
		private void btnChange_Click(object sender, System.EventArgs e)
		{
			int i;
			int nRet;
			string strOut;

			// If no format is chosen or the folder does not exist, the click does nothing and the
			// dialog stays open.
			if( cmbAfterFormat.SelectedIndex < 0 || !Directory.Exists( txtSaveFolder.Text ) ){
				return;
			}
			// All output paths are worked out and checked before anything is converted, so a
			// single clash stops the whole batch without a message. Running numbers start at 1, so
			// the third input gets 3.
			m_outFileNames = new StringCollection();
			for( i = 0; i < m_iFileCnt; i++ ){
				strOut = Path.Combine( txtSaveFolder.Text, MakeOutName( m_inFileNames[i], i + 1, -1 ) );
				if( FileExists( strOut ) == 1 ){
					return;
				}
				m_outFileNames.Add( strOut );
			}

			// Each path gets an unmanaged ANSI copy. The pointer arrays live on the stack only for
			// the native call, and the copies are freed after it returns.
			IntPtr[] hIn = new IntPtr[m_iFileCnt];
			IntPtr[] hOut = new IntPtr[m_iFileCnt];
			for( i = 0; i < m_iFileCnt; i++ ){
				hIn[i] = Marshal.StringToHGlobalAnsi( m_inFileNames[i] );
				hOut[i] = Marshal.StringToHGlobalAnsi( m_outFileNames[i] );
			}
			unsafe
			{
				sbyte** ppIn = stackalloc sbyte*[m_iFileCnt];
				sbyte** ppOut = stackalloc sbyte*[m_iFileCnt];
				int* pResult = stackalloc int[m_iFileCnt];
				for( i = 0; i < m_iFileCnt; i++ ){
					ppIn[i] = (sbyte*)hIn[i].ToPointer();
					ppOut[i] = (sbyte*)hOut[i].ToPointer();
				}
				// The conversion code comes from m_ConvCode at the index of the chosen format. For
				// example, FILE with the fifth entry selected sends 3.
				nRet = Module1.convFileConvert( ppIn, m_iFileCnt, Convert.ToUInt32( m_ConvCode[cmbAfterFormat.SelectedIndex] ), ppOut, pResult, (short)m_nLanguage );
			}
			for( i = 0; i < m_iFileCnt; i++ ){
				Marshal.FreeHGlobal( hIn[i] );
				Marshal.FreeHGlobal( hOut[i] );
			}
			// A nonzero result shows a warning and keeps the dialog open. Zero sets DialogResult,
			// which closes the modal form with OK.
			if( nRet != 0 ){
				Module1.ShowToolMessageBox( this, ConvertTool.GetString( "CONVERT_MSG_CANNOT_CONVERT" ), ConvertTool.GetString( "FORM_CAPTION_TITLE" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 変換後の名前の見本
		/// </summary>
		private void UpdateFileName()
		{
			// The preview uses the example file and running number 1 with the current check
			// states.
			lblAfterNameData.Text = MakeOutName( m_strExample, 1, -1 );
		}

		/// <summary>
		/// ItemCheck ではチェック状態が変わる前なので、checkedIndex の項目は逆の状態で見本を作る
		/// </summary>
		private void UpdateFileName( int checkedIndex )
		{
			lblAfterNameData.Text = MakeOutName( m_strExample, 1, checkedIndex );
		}

		/// <summary>
		/// Walks the items in their on-screen order and appends each checked part: the keyword
		/// text, the source name without extension, or the running number for any other item text.
		/// It then adds m_strExtension. Example: with source name then number checked, rec01.dat,
		/// nNo 2 and .wav, the result is rec012.wav.
		/// </summary>
		private string MakeOutName( string strOrgName, int nNo, int nToggle )
		{
			StringBuilder sb = new StringBuilder();
			for( int i = 0; i < listNameMsgNo.Items.Count; i++ ){
				ListViewItem item = listNameMsgNo.Items[i];
				// Unchecked items are skipped. The item at nToggle is taken in its opposite state,
				// and -1 matches no item.
				if( item.Checked == ( i == nToggle ) ){
					continue;
				}
				if( item.Text == m_strKeyword ){
					sb.Append( txtKeyword.Text );
				}else if( item.Text == m_strOrdName ){
					sb.Append( Path.GetFileNameWithoutExtension( strOrgName ) );
				}else{
					sb.Append( Convert.ToString( nNo ) );
				}
			}
			return sb.ToString() + m_strExtension;
		}

		#region リストボックス選択
		// リストボックスのアイテム選択地での挙動
		private void listNameMsgNo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clearing the selection leaves the buttons as they were.
			if( this.listNameMsgNo.SelectedIndices.Count == 0 ){
				return;
			}

			// 選択されているアイテム番号を参照
			int n = this.listNameMsgNo.SelectedIndices[0];
			int count = listNameMsgNo.Items.Count;
			
			// 上下の矢印ボタンの活性制御
			bool up = true;
			bool down = true;
			// With three items, index 0 disables Up and index 2 disables Down; the middle index
			// enables both.
			if( n == 0 ){
				up = false;
			}else if( n == count - 1 ){
				down = false;
			}
			btnUp.Enabled   = up;
			btnDown.Enabled = down;
			
			// This also refreshes the preview after MoveRow or a drag reorders the items, because
			// both reselect the moved item.
			UpdateFileName();
		}
		
		/// <summary>
		/// リストのチェックボックスが操作された時
		/// </summary>
		private void listNameMsgNo_CheckBoxChanged(object sender, System.Windows.Forms.ItemCheckEventArgs e){
			// ItemCheck fires before the state changes, so this count still reflects the old check
			// states.
			int idx = listNameMsgNo.CheckedItems.Count;
			int n = e.Index;
			// Unchecking the only checked part is refused with a warning, so the user cannot leave
			// every part unchecked.
			if(idx == 1 && e.CurrentValue != CheckState.Unchecked){
				Module1.ShowToolMessageBox ( (System.Windows.Forms.IWin32Window)this,ConvertTool.GetString( "CONVERT_MSG_ALL_CHECKOUT" ),( ConvertTool.GetString( "FORM_CAPTION_TITLE" ) ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				e.NewValue = CheckState.Checked;
			}else{
				if(e.CurrentValue == CheckState.Checked){
					e.NewValue = CheckState.Unchecked;
				}else if(e.CurrentValue == CheckState.Unchecked){
					e.NewValue = CheckState.Checked;
				}
				// The preview treats item n as already toggled, because its Checked property still
				// holds the old state.
				UpdateFileName(n);
			}
		}

		/// <summary>
		/// ドラッグ開始
		/// </summary>
		private void listNameMsgNo_ItemDraged(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// Only left-button drags start a move; the drop position is decided in DragOver, not
			// from the carried item.
			if( e.Button == MouseButtons.Left){
				// ドラッグ＆ドロップの項目作成をする
				listNameMsgNo.DoDragDrop(e.Item, DragDropEffects.Move);
			}
		}
		/// <summary>
		/// ドラッグ中：文字列を渡す
		/// </summary>
		private void listNameMsgNo_DragEntered(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// マウスカーソルを渡して良い受け取る
			e.Effect = DragDropEffects.Move;

		}

		/// <summary>
		/// ドラッグ中：上に重なった時
		/// </summary>
		private void listNameMsgNo_DragOvered(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ListViewItem ins;
			int dgNum = 0;
			int insNum = 0;
			// マウス座標
			System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
			// Cursor.Position is in screen coordinates, so it is converted to list coordinates
			// before hit-testing.
			p = listNameMsgNo.PointToClient(p);
			ins = listNameMsgNo.GetItemAt(p.X, p.Y);
			if( ins != null ){
				// 項目Nｏの取得
				ListView.ListViewItemCollection src  = listNameMsgNo.Items;
				int n = src.Count;
				// 選択中の要素と重なった要素を検索
				int i;
				// dgNum becomes the selected item and insNum the item under the cursor; each stays
				// 0 if no match is found.
				for(i=0; i<n;i++){
					if(src[i].Selected == true){
						dgNum = i;
					}
					if(ins.Equals(src[i])){
						insNum = i;
					}
			    }
				if(dgNum != insNum){
					// 要素交換を行う
					ListViewItem tmp = (ListViewItem)src[dgNum].Clone();
					// The selected item is removed and a clone is inserted at the hovered index,
					// so it follows the cursor on each DragOver. In three items, dragging index 0
					// over index 2 leaves it last.
					src.RemoveAt(dgNum);
					src.Insert(insNum,tmp);
					
					// リストビューのフォーカス設定
					listNameMsgNo.Focus();
					// handle the newly inserted node 
					// フォーカスを合わせる
					src[insNum].Selected = true;
					// Reselecting the moved item keeps dgNum on it for the next DragOver, and
					// raises SelectedIndexChanged, which refreshes the buttons and the preview.
					src[insNum].Focused = true;
				}
			}
		}

		/// <summary>
		/// 上ボタン押下の挙動　リスト項目移動
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			MoveRow(-1);
		}

		/// <summary>
		/// 下ボタン押下の挙動　リスト項目移動
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			MoveRow(1);
		}
		
		/// <summary>
		/// キーワード部品の変更を設定する
		/// </summary>
		private void txtKeyword_TextChanged(object sender, System.EventArgs e)
		{
			// The preview reads the control text directly; this field only keeps a copy.
			this.strKeyword = txtKeyword.Text;
			UpdateFileName();
		}

		
		/// <summary>
		/// リスト項目を上下移動。
		/// </summary>
		/// <param name="nMove">-1:上に移動させる/+1:下に移動させる</param>
		private void MoveRow(int nMove)
		{
			int selectIdx;
			int insIndex;
			
			// A selection is required. listNameMsgNo_SelectedIndexChanged disables Up on the first
			// item and Down on the last, which keeps insIndex inside the list when the buttons are
			// used.
			if( listNameMsgNo.SelectedIndices.Count == 0 ){
				return;
			}

			//選択されている項目を確認する
			selectIdx = listNameMsgNo.SelectedIndices[0];
			
			// 要素交換を行うポイントを計算
			insIndex = selectIdx + nMove;

			// リストビューの項目を参照
			ListView.ListViewItemCollection src  = listNameMsgNo.Items;
	
			ListViewItem tmp = (ListViewItem)src[selectIdx].Clone();
			src.RemoveAt(selectIdx);
			// Example: selected index 1 with nMove -1 is removed and reinserted at 0, swapping
			// places with the first item.
			src.Insert(insIndex,tmp);
	
			// リストビューのフォーカス設定
			listNameMsgNo.Focus();
			// handle the newly inserted node 
			// フォーカスを合わせる
			src[insIndex].Selected = true;
			src[insIndex].Focused = true;
			
		}
		
		/// <summary>
		/// 出力設定のIndexを補正
		/// 出力設定一覧がIndex12までしかないので、補正する。
		/// </summary>
		private int GetAfterFormatTrueIdx(int selectIdx)
		{
			int after;
			after = selectIdx;
			// With a Japanese UI, indexes above 12 shift up by one, so 13 becomes 14; every other
			// case passes through unchanged.
			if(this.GetCurrentCulture() == 0 && 12 < selectIdx){
				after = selectIdx + 1;
			}
			return after;
		}
		
		/// <summary>
		/// 保存先のフォルダ設定テキスト
		/// </summary>
		private void txtSaveFolder_TextChanged(object sender, System.EventArgs e)
		{
			// MaxLength counts characters, but this limit is 247 ANSI bytes, which double-byte
			// characters reach sooner. The text is cut to fit and the caret is moved to the end.
			// Assigning Text raises this handler again, and that second pass passes the check.
			if(Module1.GetAnsiLength(txtSaveFolder.Text) > 247){
				txtSaveFolder.Text = Module1.CutToAnsiLength(txtSaveFolder.Text, 247);
				this.txtSaveFolder.SelectionStart = txtSaveFolder.Text.Length;
				txtSaveFolder.SelectionLength = 0;
			}
			// m_strPath mirrors the box, so it holds the last typed or browsed folder.
			this.m_strPath = txtSaveFolder.Text;
		}
		#endregion	
		#endregion
	}
}
