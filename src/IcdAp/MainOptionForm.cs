/*
 * Implements the options dialog: five tabs (save, view, play, mail, hot keys) are filled from the
 * shared IcdApRegistryData object and written back when OK is pressed. On load, the command list
 * store, icon list, combo box items and hot key lookup table are built first, and then each tab's
 * Init method fills its controls, either from the stored values or from DEF_ resource defaults.
 * The view tab keeps two owner-drawn list boxes in step, adding and removing commands through one
 * set of helpers, with drag and drop driven by shared fields set during mouse handling. OK cancels
 * any hot keys currently registered, tries to register the new ones, and saves only if that
 * succeeds or hot keys are switched off. The bInInitCtrl flag tells change handlers to stay quiet
 * while code, rather than the user, is setting control values.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.Text;


namespace IcdAp
{
	public partial class MainOptionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabOption;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;

		private System.Windows.Forms.TabPage pcSave;
		private System.Windows.Forms.Button btnDefaultPcSave;
		private System.Windows.Forms.PictureBox pctIconPcSave;
		private System.Windows.Forms.Label lblExpPcSave;
		private System.Windows.Forms.Label lblEx;
		private System.Windows.Forms.Label lblExString;
		private System.Windows.Forms.CheckBox chkModel;
		private System.Windows.Forms.CheckBox chkFolderNo;
		private System.Windows.Forms.CheckBox chkFolderTitle;
		private System.Windows.Forms.CheckBox chkMsgNo;
		private System.Windows.Forms.CheckBox chkUsername;
		private System.Windows.Forms.CheckBox chkTitle;
		private System.Windows.Forms.CheckBox chkRecMode;
		private System.Windows.Forms.CheckBox chkRecDate;
		private System.Windows.Forms.CheckBox chkRecTime;
		private System.Windows.Forms.CheckBox chkWav;

		private System.Windows.Forms.GroupBox grpSaveFilename;
		private System.Windows.Forms.GroupBox grpSaveAction;

		private System.Windows.Forms.TabPage view;
		private System.Windows.Forms.Button btnDefaultView;

		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDel;

		private System.Windows.Forms.PictureBox pctIconView;
		private System.Windows.Forms.Label lblExpView;
		private System.Windows.Forms.Label lblCurrentCmd;
		private System.Windows.Forms.Label lblAvailableCmd;
		private System.Windows.Forms.ListBox lstbCurrentCmd;
		private System.Windows.Forms.ListBox lstbAvailableCmd;
		private System.Windows.Forms.ListView lstvBaseCmd;
		private System.Windows.Forms.ColumnHeader clmhBaseCmd;
		private System.Windows.Forms.ImageList ilstCmd;

		private System.Windows.Forms.GroupBox grpCmd;

		private System.Windows.Forms.TabPage play;
		private System.Windows.Forms.Button btnDefaultPlay;
		private System.Windows.Forms.PictureBox pctIconPlay;
		private System.Windows.Forms.Label lblExpPlay;
		private System.Windows.Forms.Label lblSkip;
		private System.Windows.Forms.Label lblBack;
		private System.Windows.Forms.ComboBox cmbSrhSkip;
		private System.Windows.Forms.ComboBox cmbSrhBack;
		private System.Windows.Forms.CheckBox chkContinue;
		private System.Windows.Forms.GroupBox grpContinue;
		private System.Windows.Forms.GroupBox grpESearch;

		private System.Windows.Forms.TabPage hotKey;
		private System.Windows.Forms.Button btnDefaultHotKey;
		private System.Windows.Forms.PictureBox pctIconHotKey;
		private System.Windows.Forms.Label lblExpHotKey;
		private System.Windows.Forms.Label lblPlay;
		private System.Windows.Forms.Label lblPlayPlus;
		private System.Windows.Forms.Label lblStop;
		private System.Windows.Forms.Label lblStopPlus;
		private System.Windows.Forms.Label lblSrhSkip;
		private System.Windows.Forms.Label lblSrhSkipPlus;
		private System.Windows.Forms.Label lblSrhBack;
		private System.Windows.Forms.Label lblSrhBackPlus;
		private System.Windows.Forms.Label lblMsgSkip;
		private System.Windows.Forms.Label lblMsgSkipPlus;
		private System.Windows.Forms.Label lblMsgBack;
		private System.Windows.Forms.Label lblMsgBackPlus;
		private System.Windows.Forms.ComboBox cmbPlayMod;
		private System.Windows.Forms.ComboBox cmbPlayKey;
		private System.Windows.Forms.ComboBox cmbStopMod;
		private System.Windows.Forms.ComboBox cmbStopKey;
		private System.Windows.Forms.ComboBox cmbSrhSKipMod;
		private System.Windows.Forms.ComboBox cmbSrhSKipKey;
		private System.Windows.Forms.ComboBox cmbSrhBackMod;
		private System.Windows.Forms.ComboBox cmbSrhBackKey;
		private System.Windows.Forms.ComboBox cmbMsgSkipMod;
		private System.Windows.Forms.ComboBox cmbMsgSkipKey;
		private System.Windows.Forms.ComboBox cmbMsgBackMod;
		private System.Windows.Forms.ComboBox cmbMsgBackKey;
		private System.Windows.Forms.CheckBox chkSetHotKey;
		private System.Windows.Forms.CheckBox chkAutoSrhBack;
		private System.Windows.Forms.GroupBox grpHotKey;
		private System.Windows.Forms.TabPage mail;
		private System.Windows.Forms.PictureBox pctIconMail;
		private System.Windows.Forms.Label lblExpMail;
		private System.Windows.Forms.GroupBox grpMail;
		private System.Windows.Forms.CheckBox chkMailPlayerSend;
		private System.Windows.Forms.Label lblMailExplan;
		private System.Windows.Forms.Label lblMailCaution;
		private System.Windows.Forms.Button btnDefaultMail;
		private System.Windows.Forms.CheckBox chkShowMsg;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Singleton settings object taken from IcdApRegistryData.getInstance() in the Load
		/// handler; every Init method reads from it and every SetRegData method writes to it, so
		/// none of them may run before Load.
		/// </summary>
		IcdApRegistryData   m_icdRegData;

		/// <summary>
		/// Passed unchanged to each IcdApHotKey created in SetHotKey and CancelHotKey; it is set by
		/// the handle-taking constructor or by Init.
		/// </summary>
		private unsafe HWND__* m_hWndMainForm;						// メインウィンドウのハンドル

		/// <summary>
		/// While true, saveFileName_CheckedChanged does not rebuild the example file name, so a
		/// batch of checkbox updates triggers only the single UpdateExString call made at the end
		/// of InitPcSaveTab.
		/// </summary>
		private bool bInInitCtrl;							// コントロールの値を取得しているか

		private bool   m_bHotKeyErr;

		private ResourceManager m_rsmngStr;					// 文字列リソース
		private ResourceManager m_rsmngImg;					// 画像リソース

		/// <summary>
		/// Passed to CHtmlHelper.Open; set to 25 on load and to 25 plus the selected tab index when
		/// the tab changes.
		/// </summary>
		private int m_nHelpContextId;

		/// <summary>
		/// Stored by SetUseUnicodeFlg; the parameterless constructor sets it to 0.
		/// </summary>
		private int m_nUseUnicodeFlg;

		// 表示タブ

		private int	nCountDelimiter;						// 左のリストボックス内の区切り線(-----)の数
		/// <summary>
		/// nCountBaseItem holds the number of entries in lstvBaseCmd, which is 11 (the separator
		/// plus ten commands). It also caps how many separator clones may sit in the current list:
		/// once nCountDelimiter reaches it, the separator can no longer be added or dragged, and it
		/// is drawn greyed.
		/// </summary>
		private int	nCountBaseItem;						// 基本の表示項目の数

		/// <summary>
		/// Item rectangle, shrunk vertically, recorded on mouse down; a drag starts only once the
		/// pointer leaves it, and Rectangle.Empty means no drag is armed.
		/// </summary>
		private Rectangle rectNoMove;					// ドラッグ＆ドロップを開始する項目の領域
		private bool	  bDragItemCurrentCmd;			// 左のリストボックス内のアイテムがドラッグされているか
		private int		  nDragItemIdx;					// ドラッグされているアイテムのindex

		// ホットキータブ

		private Hashtable htHotKey;

		/// <summary>
		/// Loads captions and tab icons from the IcdAp.Strings and IcdAp.Icon resources straight
		/// after the designer setup, so every later GetStringResource call depends on this
		/// constructor having run.
		/// </summary>
		public unsafe MainOptionForm( HWND__* hWnd )
		{
			//
			// Windwos フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_hWndMainForm = hWnd;
			
			// リソース マネージャを初期化して、リソースを格納しているメイン アセンブリを指定します。
			m_rsmngStr = new ResourceManager("IcdAp.Strings", Assembly.GetExecutingAssembly());
			m_rsmngImg = new ResourceManager("IcdAp.Icon", Assembly.GetExecutingAssembly());

			// 文字列リソースを読み込む
			LoadStringResources();

			// 画像リソースを読み込む
			LoadImageResources();
		}
		/// <summary>
		/// Unlike the handle-taking constructor, this one creates no resource managers and loads no
		/// text or images; it only runs the designer setup and sets the Unicode flag to 0.
		/// </summary>
		public MainOptionForm()
		{
			//
			// Windwos フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			m_nUseUnicodeFlg = 0;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed disposal only: the designer container owns components such as the image
			// list.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabOption = new System.Windows.Forms.TabControl();
			this.pcSave = new System.Windows.Forms.TabPage();
			this.pctIconPcSave = new System.Windows.Forms.PictureBox();
			this.btnDefaultPcSave = new System.Windows.Forms.Button();
			this.grpSaveAction = new System.Windows.Forms.GroupBox();
			this.chkWav = new System.Windows.Forms.CheckBox();
			this.grpSaveFilename = new System.Windows.Forms.GroupBox();
			this.lblExString = new System.Windows.Forms.Label();
			this.lblEx = new System.Windows.Forms.Label();
			this.chkRecDate = new System.Windows.Forms.CheckBox();
			this.chkTitle = new System.Windows.Forms.CheckBox();
			this.chkMsgNo = new System.Windows.Forms.CheckBox();
			this.chkFolderNo = new System.Windows.Forms.CheckBox();
			this.chkRecTime = new System.Windows.Forms.CheckBox();
			this.chkRecMode = new System.Windows.Forms.CheckBox();
			this.chkUsername = new System.Windows.Forms.CheckBox();
			this.chkFolderTitle = new System.Windows.Forms.CheckBox();
			this.chkModel = new System.Windows.Forms.CheckBox();
			this.lblExpPcSave = new System.Windows.Forms.Label();
			this.view = new System.Windows.Forms.TabPage();
			this.chkShowMsg = new System.Windows.Forms.CheckBox();
			this.pctIconView = new System.Windows.Forms.PictureBox();
			this.btnDefaultView = new System.Windows.Forms.Button();
			this.grpCmd = new System.Windows.Forms.GroupBox();
			this.lstbCurrentCmd = new System.Windows.Forms.ListBox();
			this.lstbAvailableCmd = new System.Windows.Forms.ListBox();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lblAvailableCmd = new System.Windows.Forms.Label();
			this.lblCurrentCmd = new System.Windows.Forms.Label();
			this.lblExpView = new System.Windows.Forms.Label();
			this.play = new System.Windows.Forms.TabPage();
			this.btnDefaultPlay = new System.Windows.Forms.Button();
			this.grpESearch = new System.Windows.Forms.GroupBox();
			this.cmbSrhBack = new System.Windows.Forms.ComboBox();
			this.cmbSrhSkip = new System.Windows.Forms.ComboBox();
			this.lblBack = new System.Windows.Forms.Label();
			this.lblSkip = new System.Windows.Forms.Label();
			this.grpContinue = new System.Windows.Forms.GroupBox();
			this.chkContinue = new System.Windows.Forms.CheckBox();
			this.pctIconPlay = new System.Windows.Forms.PictureBox();
			this.lblExpPlay = new System.Windows.Forms.Label();
			this.mail = new System.Windows.Forms.TabPage();
			this.btnDefaultMail = new System.Windows.Forms.Button();
			this.grpMail = new System.Windows.Forms.GroupBox();
			this.lblMailCaution = new System.Windows.Forms.Label();
			this.lblMailExplan = new System.Windows.Forms.Label();
			this.chkMailPlayerSend = new System.Windows.Forms.CheckBox();
			this.lblExpMail = new System.Windows.Forms.Label();
			this.pctIconMail = new System.Windows.Forms.PictureBox();
			this.hotKey = new System.Windows.Forms.TabPage();
			this.btnDefaultHotKey = new System.Windows.Forms.Button();
			this.grpHotKey = new System.Windows.Forms.GroupBox();
			this.chkAutoSrhBack = new System.Windows.Forms.CheckBox();
			this.lblMsgBackPlus = new System.Windows.Forms.Label();
			this.cmbMsgBackKey = new System.Windows.Forms.ComboBox();
			this.cmbMsgBackMod = new System.Windows.Forms.ComboBox();
			this.lblMsgBack = new System.Windows.Forms.Label();
			this.lblMsgSkipPlus = new System.Windows.Forms.Label();
			this.cmbMsgSkipKey = new System.Windows.Forms.ComboBox();
			this.cmbMsgSkipMod = new System.Windows.Forms.ComboBox();
			this.lblMsgSkip = new System.Windows.Forms.Label();
			this.lblSrhBackPlus = new System.Windows.Forms.Label();
			this.cmbSrhBackKey = new System.Windows.Forms.ComboBox();
			this.cmbSrhBackMod = new System.Windows.Forms.ComboBox();
			this.lblSrhBack = new System.Windows.Forms.Label();
			this.lblSrhSkipPlus = new System.Windows.Forms.Label();
			this.cmbSrhSKipKey = new System.Windows.Forms.ComboBox();
			this.cmbSrhSKipMod = new System.Windows.Forms.ComboBox();
			this.lblSrhSkip = new System.Windows.Forms.Label();
			this.lblStopPlus = new System.Windows.Forms.Label();
			this.cmbStopKey = new System.Windows.Forms.ComboBox();
			this.cmbStopMod = new System.Windows.Forms.ComboBox();
			this.lblStop = new System.Windows.Forms.Label();
			this.lblPlayPlus = new System.Windows.Forms.Label();
			this.cmbPlayKey = new System.Windows.Forms.ComboBox();
			this.cmbPlayMod = new System.Windows.Forms.ComboBox();
			this.lblPlay = new System.Windows.Forms.Label();
			this.chkSetHotKey = new System.Windows.Forms.CheckBox();
			this.lblExpHotKey = new System.Windows.Forms.Label();
			this.pctIconHotKey = new System.Windows.Forms.PictureBox();
			this.ilstCmd = new System.Windows.Forms.ImageList(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.tabOption.SuspendLayout();
			this.pcSave.SuspendLayout();
			this.grpSaveAction.SuspendLayout();
			this.grpSaveFilename.SuspendLayout();
			this.view.SuspendLayout();
			this.grpCmd.SuspendLayout();
			this.play.SuspendLayout();
			this.grpESearch.SuspendLayout();
			this.grpContinue.SuspendLayout();
			this.mail.SuspendLayout();
			this.grpMail.SuspendLayout();
			this.hotKey.SuspendLayout();
			this.grpHotKey.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabOption
			// 
			this.tabOption.Controls.Add(this.pcSave);
			this.tabOption.Controls.Add(this.view);
			this.tabOption.Controls.Add(this.play);
			this.tabOption.Controls.Add(this.mail);
			this.tabOption.Controls.Add(this.hotKey);
			this.tabOption.ItemSize = new System.Drawing.Size(90, 19);
			this.tabOption.Location = new System.Drawing.Point(8, 8);
			this.tabOption.Name = "tabOption";
			this.tabOption.Padding = new System.Drawing.Point(0, 3);
			this.tabOption.SelectedIndex = 0;
			this.tabOption.Size = new System.Drawing.Size(456, 372);
			this.tabOption.TabIndex = 0;
			this.tabOption.SelectedIndexChanged += new System.EventHandler(this.tabOption_SelectedIndexChanged);
			// 
			// pcSave
			// 
			this.pcSave.Controls.Add(this.pctIconPcSave);
			this.pcSave.Controls.Add(this.btnDefaultPcSave);
			this.pcSave.Controls.Add(this.grpSaveAction);
			this.pcSave.Controls.Add(this.grpSaveFilename);
			this.pcSave.Controls.Add(this.lblExpPcSave);
			this.pcSave.Location = new System.Drawing.Point(4, 23);
			this.pcSave.Name = "pcSave";
			this.pcSave.Size = new System.Drawing.Size(448, 345);
			this.pcSave.TabIndex = 0;
			// 
			// pctIconPcSave
			// 
			this.pctIconPcSave.Location = new System.Drawing.Point(8, 8);
			this.pctIconPcSave.Name = "pctIconPcSave";
			this.pctIconPcSave.Size = new System.Drawing.Size(32, 32);
			this.pctIconPcSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctIconPcSave.TabIndex = 4;
			this.pctIconPcSave.TabStop = false;
			// 
			// btnDefaultPcSave
			// 
			this.btnDefaultPcSave.Location = new System.Drawing.Point(304, 300);
			this.btnDefaultPcSave.Name = "btnDefaultPcSave";
			this.btnDefaultPcSave.Size = new System.Drawing.Size(136, 24);
			this.btnDefaultPcSave.TabIndex = 3;
			this.btnDefaultPcSave.Click += new System.EventHandler(this.btnDefaultSettings_Click);
			// 
			// grpSaveAction
			// 
			this.grpSaveAction.Controls.Add(this.chkWav);
			this.grpSaveAction.Location = new System.Drawing.Point(8, 242);
			this.grpSaveAction.Name = "grpSaveAction";
			this.grpSaveAction.Size = new System.Drawing.Size(432, 50);
			this.grpSaveAction.TabIndex = 2;
			this.grpSaveAction.TabStop = false;
			// 
			// chkWav
			// 
			this.chkWav.Location = new System.Drawing.Point(12, 24);
			this.chkWav.Name = "chkWav";
			this.chkWav.Size = new System.Drawing.Size(410, 16);
			this.chkWav.TabIndex = 0;
			// 
			// grpSaveFilename
			// 
			this.grpSaveFilename.Controls.Add(this.lblExString);
			this.grpSaveFilename.Controls.Add(this.lblEx);
			this.grpSaveFilename.Controls.Add(this.chkRecDate);
			this.grpSaveFilename.Controls.Add(this.chkTitle);
			this.grpSaveFilename.Controls.Add(this.chkMsgNo);
			this.grpSaveFilename.Controls.Add(this.chkFolderNo);
			this.grpSaveFilename.Controls.Add(this.chkRecTime);
			this.grpSaveFilename.Controls.Add(this.chkRecMode);
			this.grpSaveFilename.Controls.Add(this.chkUsername);
			this.grpSaveFilename.Controls.Add(this.chkFolderTitle);
			this.grpSaveFilename.Controls.Add(this.chkModel);
			this.grpSaveFilename.Location = new System.Drawing.Point(8, 48);
			this.grpSaveFilename.Name = "grpSaveFilename";
			this.grpSaveFilename.Size = new System.Drawing.Size(432, 186);
			this.grpSaveFilename.TabIndex = 1;
			this.grpSaveFilename.TabStop = false;
			// 
			// lblExString
			// 
			this.lblExString.Location = new System.Drawing.Point(12, 160);
			this.lblExString.Name = "lblExString";
			this.lblExString.Size = new System.Drawing.Size(408, 16);
			this.lblExString.TabIndex = 10;
			this.lblExString.UseMnemonic = false;
			// 
			// lblEx
			// 
			this.lblEx.Location = new System.Drawing.Point(12, 144);
			this.lblEx.Name = "lblEx";
			this.lblEx.Size = new System.Drawing.Size(408, 16);
			this.lblEx.TabIndex = 9;
			this.lblEx.UseMnemonic = false;
			// 
			// chkRecDate
			// 
			this.chkRecDate.Location = new System.Drawing.Point(221, 96);
			this.chkRecDate.Name = "chkRecDate";
			this.chkRecDate.Size = new System.Drawing.Size(200, 16);
			this.chkRecDate.TabIndex = 7;
			this.chkRecDate.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkTitle
			// 
			this.chkTitle.Location = new System.Drawing.Point(221, 72);
			this.chkTitle.Name = "chkTitle";
			this.chkTitle.Size = new System.Drawing.Size(200, 16);
			this.chkTitle.TabIndex = 5;
			this.chkTitle.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkMsgNo
			// 
			this.chkMsgNo.Location = new System.Drawing.Point(221, 48);
			this.chkMsgNo.Name = "chkMsgNo";
			this.chkMsgNo.Size = new System.Drawing.Size(200, 16);
			this.chkMsgNo.TabIndex = 3;
			this.chkMsgNo.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkFolderNo
			// 
			this.chkFolderNo.Location = new System.Drawing.Point(221, 24);
			this.chkFolderNo.Name = "chkFolderNo";
			this.chkFolderNo.Size = new System.Drawing.Size(200, 16);
			this.chkFolderNo.TabIndex = 1;
			this.chkFolderNo.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkRecTime
			// 
			this.chkRecTime.Location = new System.Drawing.Point(12, 120);
			this.chkRecTime.Name = "chkRecTime";
			this.chkRecTime.Size = new System.Drawing.Size(200, 16);
			this.chkRecTime.TabIndex = 8;
			this.chkRecTime.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkRecMode
			// 
			this.chkRecMode.Location = new System.Drawing.Point(12, 96);
			this.chkRecMode.Name = "chkRecMode";
			this.chkRecMode.Size = new System.Drawing.Size(200, 16);
			this.chkRecMode.TabIndex = 6;
			this.chkRecMode.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkUsername
			// 
			this.chkUsername.Location = new System.Drawing.Point(12, 72);
			this.chkUsername.Name = "chkUsername";
			this.chkUsername.Size = new System.Drawing.Size(200, 16);
			this.chkUsername.TabIndex = 4;
			this.chkUsername.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkFolderTitle
			// 
			this.chkFolderTitle.Location = new System.Drawing.Point(12, 48);
			this.chkFolderTitle.Name = "chkFolderTitle";
			this.chkFolderTitle.Size = new System.Drawing.Size(200, 16);
			this.chkFolderTitle.TabIndex = 2;
			this.chkFolderTitle.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// chkModel
			// 
			this.chkModel.Location = new System.Drawing.Point(12, 24);
			this.chkModel.Name = "chkModel";
			this.chkModel.Size = new System.Drawing.Size(200, 16);
			this.chkModel.TabIndex = 0;
			this.chkModel.CheckedChanged += new System.EventHandler(this.saveFileName_CheckedChanged);
			// 
			// lblExpPcSave
			// 
			this.lblExpPcSave.Location = new System.Drawing.Point(48, 8);
			this.lblExpPcSave.Name = "lblExpPcSave";
			this.lblExpPcSave.Size = new System.Drawing.Size(392, 16);
			this.lblExpPcSave.TabIndex = 0;
			this.lblExpPcSave.UseMnemonic = false;
			// 
			// view
			// 
			this.view.Controls.Add(this.chkShowMsg);
			this.view.Controls.Add(this.pctIconView);
			this.view.Controls.Add(this.btnDefaultView);
			this.view.Controls.Add(this.grpCmd);
			this.view.Controls.Add(this.lblExpView);
			this.view.Location = new System.Drawing.Point(4, 23);
			this.view.Name = "view";
			this.view.Size = new System.Drawing.Size(448, 345);
			this.view.TabIndex = 5;
			// 
			// chkShowMsg
			// 
			this.chkShowMsg.Location = new System.Drawing.Point(8, 278);
			this.chkShowMsg.Name = "chkShowMsg";
			this.chkShowMsg.Size = new System.Drawing.Size(432, 16);
			this.chkShowMsg.TabIndex = 7;
			this.chkShowMsg.Visible = false;
			// 
			// pctIconView
			// 
			this.pctIconView.Location = new System.Drawing.Point(8, 8);
			this.pctIconView.Name = "pctIconView";
			this.pctIconView.Size = new System.Drawing.Size(32, 32);
			this.pctIconView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctIconView.TabIndex = 5;
			this.pctIconView.TabStop = false;
			// 
			// btnDefaultView
			// 
			this.btnDefaultView.Location = new System.Drawing.Point(304, 300);
			this.btnDefaultView.Name = "btnDefaultView";
			this.btnDefaultView.Size = new System.Drawing.Size(136, 24);
			this.btnDefaultView.TabIndex = 2;
			this.btnDefaultView.Click += new System.EventHandler(this.btnDefaultSettings_Click);
			// 
			// grpCmd
			// 
			this.grpCmd.Controls.Add(this.lstbCurrentCmd);
			this.grpCmd.Controls.Add(this.lstbAvailableCmd);
			this.grpCmd.Controls.Add(this.btnDown);
			this.grpCmd.Controls.Add(this.btnUp);
			this.grpCmd.Controls.Add(this.btnDel);
			this.grpCmd.Controls.Add(this.btnAdd);
			this.grpCmd.Controls.Add(this.lblAvailableCmd);
			this.grpCmd.Controls.Add(this.lblCurrentCmd);
			this.grpCmd.Location = new System.Drawing.Point(8, 48);
			this.grpCmd.Name = "grpCmd";
			this.grpCmd.Size = new System.Drawing.Size(432, 222);
			this.grpCmd.TabIndex = 1;
			this.grpCmd.TabStop = false;
			// 
			// lstbCurrentCmd
			// 
			this.lstbCurrentCmd.AllowDrop = true;
			this.lstbCurrentCmd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstbCurrentCmd.HorizontalScrollbar = true;
			this.lstbCurrentCmd.ItemHeight = 18;
			this.lstbCurrentCmd.Location = new System.Drawing.Point(12, 35);
			this.lstbCurrentCmd.Name = "lstbCurrentCmd";
			this.lstbCurrentCmd.ScrollAlwaysVisible = true;
			this.lstbCurrentCmd.Size = new System.Drawing.Size(160, 148);
			this.lstbCurrentCmd.TabIndex = 1;
			this.lstbCurrentCmd.UseTabStops = false;
			this.lstbCurrentCmd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstbCurrentCmd_MouseDown);
			this.lstbCurrentCmd.DragOver += new System.Windows.Forms.DragEventHandler(this.lstbCurrentCmd_DragOver);
			this.lstbCurrentCmd.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstbCurrentCmd_DragDrop);
			this.lstbCurrentCmd.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lstbCurrentCmd_QueryContinueDrag);
			this.lstbCurrentCmd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstbCurrentCmd_MouseUp);
			this.lstbCurrentCmd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstbCurrentCmd_MouseMove);
			this.lstbCurrentCmd.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstbCurrentCmd_DrawItem);
			this.lstbCurrentCmd.SelectedIndexChanged += new System.EventHandler(this.lstbCurrentCmd_SelectedIndexChanged);
			// 
			// lstbAvailableCmd
			// 
			this.lstbAvailableCmd.AllowDrop = true;
			this.lstbAvailableCmd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstbAvailableCmd.HorizontalScrollbar = true;
			this.lstbAvailableCmd.ItemHeight = 18;
			this.lstbAvailableCmd.Location = new System.Drawing.Point(260, 35);
			this.lstbAvailableCmd.Name = "lstbAvailableCmd";
			this.lstbAvailableCmd.ScrollAlwaysVisible = true;
			this.lstbAvailableCmd.Size = new System.Drawing.Size(160, 148);
			this.lstbAvailableCmd.TabIndex = 7;
			this.lstbAvailableCmd.UseTabStops = false;
			this.lstbAvailableCmd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstbAvailableCmd_MouseDown);
			this.lstbAvailableCmd.DragOver += new System.Windows.Forms.DragEventHandler(this.lstbAvailableCmd_DragOver);
			this.lstbAvailableCmd.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstbAvailableCmd_DragDrop);
			this.lstbAvailableCmd.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lstbAvailableCmd_QueryContinueDrag);
			this.lstbAvailableCmd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstbAvailableCmd_MouseUp);
			this.lstbAvailableCmd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstbAvailableCmd_MouseMove);
			this.lstbAvailableCmd.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstbAvailableCmd_DrawItem);
			this.lstbAvailableCmd.SelectedIndexChanged += new System.EventHandler(this.lstbAvailableCmd_SelectedIndexChanged);
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(84, 191);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(64, 24);
			this.btnDown.TabIndex = 3;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(12, 191);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(64, 24);
			this.btnUp.TabIndex = 2;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(180, 91);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(72, 24);
			this.btnDel.TabIndex = 5;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(180, 59);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(72, 24);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lblAvailableCmd
			// 
			this.lblAvailableCmd.Location = new System.Drawing.Point(260, 19);
			this.lblAvailableCmd.Name = "lblAvailableCmd";
			this.lblAvailableCmd.Size = new System.Drawing.Size(144, 16);
			this.lblAvailableCmd.TabIndex = 6;
			this.lblAvailableCmd.UseMnemonic = false;
			// 
			// lblCurrentCmd
			// 
			this.lblCurrentCmd.Location = new System.Drawing.Point(12, 19);
			this.lblCurrentCmd.Name = "lblCurrentCmd";
			this.lblCurrentCmd.Size = new System.Drawing.Size(152, 16);
			this.lblCurrentCmd.TabIndex = 0;
			this.lblCurrentCmd.UseMnemonic = false;
			// 
			// lblExpView
			// 
			this.lblExpView.Location = new System.Drawing.Point(48, 8);
			this.lblExpView.Name = "lblExpView";
			this.lblExpView.Size = new System.Drawing.Size(392, 16);
			this.lblExpView.TabIndex = 0;
			this.lblExpView.UseMnemonic = false;
			// 
			// play
			// 
			this.play.Controls.Add(this.btnDefaultPlay);
			this.play.Controls.Add(this.grpESearch);
			this.play.Controls.Add(this.grpContinue);
			this.play.Controls.Add(this.pctIconPlay);
			this.play.Controls.Add(this.lblExpPlay);
			this.play.Location = new System.Drawing.Point(4, 23);
			this.play.Name = "play";
			this.play.Size = new System.Drawing.Size(448, 345);
			this.play.TabIndex = 6;
			// 
			// btnDefaultPlay
			// 
			this.btnDefaultPlay.Location = new System.Drawing.Point(304, 300);
			this.btnDefaultPlay.Name = "btnDefaultPlay";
			this.btnDefaultPlay.Size = new System.Drawing.Size(136, 24);
			this.btnDefaultPlay.TabIndex = 3;
			this.btnDefaultPlay.Click += new System.EventHandler(this.btnDefaultSettings_Click);
			// 
			// grpESearch
			// 
			this.grpESearch.Controls.Add(this.cmbSrhBack);
			this.grpESearch.Controls.Add(this.cmbSrhSkip);
			this.grpESearch.Controls.Add(this.lblBack);
			this.grpESearch.Controls.Add(this.lblSkip);
			this.grpESearch.Location = new System.Drawing.Point(8, 106);
			this.grpESearch.Name = "grpESearch";
			this.grpESearch.Size = new System.Drawing.Size(432, 82);
			this.grpESearch.TabIndex = 2;
			this.grpESearch.TabStop = false;
			// 
			// cmbSrhBack
			// 
			this.cmbSrhBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSrhBack.Location = new System.Drawing.Point(221, 52);
			this.cmbSrhBack.Name = "cmbSrhBack";
			this.cmbSrhBack.Size = new System.Drawing.Size(150, 20);
			this.cmbSrhBack.TabIndex = 3;
			// 
			// cmbSrhSkip
			// 
			this.cmbSrhSkip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSrhSkip.ItemHeight = 12;
			this.cmbSrhSkip.Location = new System.Drawing.Point(221, 24);
			this.cmbSrhSkip.Name = "cmbSrhSkip";
			this.cmbSrhSkip.Size = new System.Drawing.Size(150, 20);
			this.cmbSrhSkip.TabIndex = 1;
			// 
			// lblBack
			// 
			this.lblBack.Location = new System.Drawing.Point(12, 52);
			this.lblBack.Name = "lblBack";
			this.lblBack.Size = new System.Drawing.Size(201, 20);
			this.lblBack.TabIndex = 2;
			this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSkip
			// 
			this.lblSkip.Location = new System.Drawing.Point(12, 24);
			this.lblSkip.Name = "lblSkip";
			this.lblSkip.Size = new System.Drawing.Size(201, 20);
			this.lblSkip.TabIndex = 0;
			this.lblSkip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpContinue
			// 
			this.grpContinue.Controls.Add(this.chkContinue);
			this.grpContinue.Location = new System.Drawing.Point(8, 48);
			this.grpContinue.Name = "grpContinue";
			this.grpContinue.Size = new System.Drawing.Size(432, 50);
			this.grpContinue.TabIndex = 1;
			this.grpContinue.TabStop = false;
			// 
			// chkContinue
			// 
			this.chkContinue.Location = new System.Drawing.Point(12, 24);
			this.chkContinue.Name = "chkContinue";
			this.chkContinue.Size = new System.Drawing.Size(410, 16);
			this.chkContinue.TabIndex = 0;
			// 
			// pctIconPlay
			// 
			this.pctIconPlay.Location = new System.Drawing.Point(8, 8);
			this.pctIconPlay.Name = "pctIconPlay";
			this.pctIconPlay.Size = new System.Drawing.Size(32, 32);
			this.pctIconPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctIconPlay.TabIndex = 7;
			this.pctIconPlay.TabStop = false;
			// 
			// lblExpPlay
			// 
			this.lblExpPlay.Location = new System.Drawing.Point(48, 8);
			this.lblExpPlay.Name = "lblExpPlay";
			this.lblExpPlay.Size = new System.Drawing.Size(392, 16);
			this.lblExpPlay.TabIndex = 0;
			this.lblExpPlay.UseMnemonic = false;
			// 
			// mail
			// 
			this.mail.Controls.Add(this.btnDefaultMail);
			this.mail.Controls.Add(this.grpMail);
			this.mail.Controls.Add(this.lblExpMail);
			this.mail.Controls.Add(this.pctIconMail);
			this.mail.Location = new System.Drawing.Point(4, 23);
			this.mail.Name = "mail";
			this.mail.Size = new System.Drawing.Size(448, 345);
			this.mail.TabIndex = 9;
			// 
			// btnDefaultMail
			// 
			this.btnDefaultMail.Location = new System.Drawing.Point(304, 300);
			this.btnDefaultMail.Name = "btnDefaultMail";
			this.btnDefaultMail.Size = new System.Drawing.Size(136, 24);
			this.btnDefaultMail.TabIndex = 3;
			this.btnDefaultMail.Click += new System.EventHandler(this.btnDefaultSettings_Click);
			// 
			// grpMail
			// 
			this.grpMail.Controls.Add(this.lblMailCaution);
			this.grpMail.Controls.Add(this.lblMailExplan);
			this.grpMail.Controls.Add(this.chkMailPlayerSend);
			this.grpMail.Location = new System.Drawing.Point(8, 48);
			this.grpMail.Name = "grpMail";
			this.grpMail.Size = new System.Drawing.Size(432, 162);
			this.grpMail.TabIndex = 2;
			this.grpMail.TabStop = false;
			// 
			// lblMailCaution
			// 
			this.lblMailCaution.Location = new System.Drawing.Point(11, 115);
			this.lblMailCaution.Name = "lblMailCaution";
			this.lblMailCaution.Size = new System.Drawing.Size(410, 37);
			this.lblMailCaution.TabIndex = 2;
			// 
			// lblMailExplan
			// 
			this.lblMailExplan.Location = new System.Drawing.Point(12, 55);
			this.lblMailExplan.Name = "lblMailExplan";
			this.lblMailExplan.Size = new System.Drawing.Size(410, 57);
			this.lblMailExplan.TabIndex = 1;
			// 
			// chkMailPlayerSend
			// 
			this.chkMailPlayerSend.Location = new System.Drawing.Point(12, 24);
			this.chkMailPlayerSend.Name = "chkMailPlayerSend";
			this.chkMailPlayerSend.Size = new System.Drawing.Size(410, 16);
			this.chkMailPlayerSend.TabIndex = 0;
			this.chkMailPlayerSend.Click += new System.EventHandler(this.chkMailPlayerSend_Click);
			// 
			// lblExpMail
			// 
			this.lblExpMail.Location = new System.Drawing.Point(48, 8);
			this.lblExpMail.Name = "lblExpMail";
			this.lblExpMail.Size = new System.Drawing.Size(392, 16);
			this.lblExpMail.TabIndex = 1;
			// 
			// pctIconMail
			// 
			this.pctIconMail.Location = new System.Drawing.Point(8, 8);
			this.pctIconMail.Name = "pctIconMail";
			this.pctIconMail.Size = new System.Drawing.Size(32, 32);
			this.pctIconMail.TabIndex = 0;
			this.pctIconMail.TabStop = false;
			// 
			// hotKey
			// 
			this.hotKey.Controls.Add(this.btnDefaultHotKey);
			this.hotKey.Controls.Add(this.grpHotKey);
			this.hotKey.Controls.Add(this.chkSetHotKey);
			this.hotKey.Controls.Add(this.lblExpHotKey);
			this.hotKey.Controls.Add(this.pctIconHotKey);
			this.hotKey.Location = new System.Drawing.Point(4, 23);
			this.hotKey.Name = "hotKey";
			this.hotKey.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.hotKey.Size = new System.Drawing.Size(448, 345);
			this.hotKey.TabIndex = 8;
			this.hotKey.Validating += new System.ComponentModel.CancelEventHandler(this.hotKey_Validating);
			// 
			// btnDefaultHotKey
			// 
			this.btnDefaultHotKey.Location = new System.Drawing.Point(304, 300);
			this.btnDefaultHotKey.Name = "btnDefaultHotKey";
			this.btnDefaultHotKey.Size = new System.Drawing.Size(136, 24);
			this.btnDefaultHotKey.TabIndex = 3;
			this.btnDefaultHotKey.Click += new System.EventHandler(this.btnDefaultSettings_Click);
			// 
			// grpHotKey
			// 
			this.grpHotKey.Controls.Add(this.chkAutoSrhBack);
			this.grpHotKey.Controls.Add(this.lblMsgBackPlus);
			this.grpHotKey.Controls.Add(this.cmbMsgBackKey);
			this.grpHotKey.Controls.Add(this.cmbMsgBackMod);
			this.grpHotKey.Controls.Add(this.lblMsgBack);
			this.grpHotKey.Controls.Add(this.lblMsgSkipPlus);
			this.grpHotKey.Controls.Add(this.cmbMsgSkipKey);
			this.grpHotKey.Controls.Add(this.cmbMsgSkipMod);
			this.grpHotKey.Controls.Add(this.lblMsgSkip);
			this.grpHotKey.Controls.Add(this.lblSrhBackPlus);
			this.grpHotKey.Controls.Add(this.cmbSrhBackKey);
			this.grpHotKey.Controls.Add(this.cmbSrhBackMod);
			this.grpHotKey.Controls.Add(this.lblSrhBack);
			this.grpHotKey.Controls.Add(this.lblSrhSkipPlus);
			this.grpHotKey.Controls.Add(this.cmbSrhSKipKey);
			this.grpHotKey.Controls.Add(this.cmbSrhSKipMod);
			this.grpHotKey.Controls.Add(this.lblSrhSkip);
			this.grpHotKey.Controls.Add(this.lblStopPlus);
			this.grpHotKey.Controls.Add(this.cmbStopKey);
			this.grpHotKey.Controls.Add(this.cmbStopMod);
			this.grpHotKey.Controls.Add(this.lblStop);
			this.grpHotKey.Controls.Add(this.lblPlayPlus);
			this.grpHotKey.Controls.Add(this.cmbPlayKey);
			this.grpHotKey.Controls.Add(this.cmbPlayMod);
			this.grpHotKey.Controls.Add(this.lblPlay);
			this.grpHotKey.Enabled = false;
			this.grpHotKey.Location = new System.Drawing.Point(8, 72);
			this.grpHotKey.Name = "grpHotKey";
			this.grpHotKey.Size = new System.Drawing.Size(432, 216);
			this.grpHotKey.TabIndex = 2;
			this.grpHotKey.TabStop = false;
			// 
			// chkAutoSrhBack
			// 
			this.chkAutoSrhBack.Location = new System.Drawing.Point(12, 190);
			this.chkAutoSrhBack.Name = "chkAutoSrhBack";
			this.chkAutoSrhBack.Size = new System.Drawing.Size(410, 16);
			this.chkAutoSrhBack.TabIndex = 24;
			// 
			// lblMsgBackPlus
			// 
			this.lblMsgBackPlus.Location = new System.Drawing.Point(286, 136);
			this.lblMsgBackPlus.Name = "lblMsgBackPlus";
			this.lblMsgBackPlus.Size = new System.Drawing.Size(16, 20);
			this.lblMsgBackPlus.TabIndex = 18;
			this.lblMsgBackPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMsgBackPlus.UseMnemonic = false;
			// 
			// cmbMsgBackKey
			// 
			this.cmbMsgBackKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMsgBackKey.Location = new System.Drawing.Point(310, 136);
			this.cmbMsgBackKey.MaxDropDownItems = 30;
			this.cmbMsgBackKey.Name = "cmbMsgBackKey";
			this.cmbMsgBackKey.Size = new System.Drawing.Size(112, 20);
			this.cmbMsgBackKey.TabIndex = 19;
			// 
			// cmbMsgBackMod
			// 
			this.cmbMsgBackMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMsgBackMod.Location = new System.Drawing.Point(166, 136);
			this.cmbMsgBackMod.MaxDropDownItems = 30;
			this.cmbMsgBackMod.Name = "cmbMsgBackMod";
			this.cmbMsgBackMod.Size = new System.Drawing.Size(112, 20);
			this.cmbMsgBackMod.TabIndex = 17;
			this.cmbMsgBackMod.EnabledChanged += new System.EventHandler(this.cmbModMsgBack_EnabledChanged);
			this.cmbMsgBackMod.SelectedIndexChanged += new System.EventHandler(this.cmbModMsgBack_SelectedIndexChanged);
			// 
			// lblMsgBack
			// 
			this.lblMsgBack.Location = new System.Drawing.Point(12, 136);
			this.lblMsgBack.Name = "lblMsgBack";
			this.lblMsgBack.Size = new System.Drawing.Size(148, 20);
			this.lblMsgBack.TabIndex = 16;
			this.lblMsgBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMsgSkipPlus
			// 
			this.lblMsgSkipPlus.Location = new System.Drawing.Point(286, 162);
			this.lblMsgSkipPlus.Name = "lblMsgSkipPlus";
			this.lblMsgSkipPlus.Size = new System.Drawing.Size(16, 20);
			this.lblMsgSkipPlus.TabIndex = 22;
			this.lblMsgSkipPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMsgSkipPlus.UseMnemonic = false;
			// 
			// cmbMsgSkipKey
			// 
			this.cmbMsgSkipKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMsgSkipKey.Location = new System.Drawing.Point(310, 162);
			this.cmbMsgSkipKey.MaxDropDownItems = 30;
			this.cmbMsgSkipKey.Name = "cmbMsgSkipKey";
			this.cmbMsgSkipKey.Size = new System.Drawing.Size(112, 20);
			this.cmbMsgSkipKey.TabIndex = 23;
			// 
			// cmbMsgSkipMod
			// 
			this.cmbMsgSkipMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMsgSkipMod.Location = new System.Drawing.Point(166, 162);
			this.cmbMsgSkipMod.MaxDropDownItems = 30;
			this.cmbMsgSkipMod.Name = "cmbMsgSkipMod";
			this.cmbMsgSkipMod.Size = new System.Drawing.Size(112, 20);
			this.cmbMsgSkipMod.TabIndex = 21;
			this.cmbMsgSkipMod.EnabledChanged += new System.EventHandler(this.cmbModMsgSkip_EnabledChanged);
			this.cmbMsgSkipMod.SelectedIndexChanged += new System.EventHandler(this.cmbModMsgSkip_SelectedIndexChanged);
			// 
			// lblMsgSkip
			// 
			this.lblMsgSkip.Location = new System.Drawing.Point(12, 162);
			this.lblMsgSkip.Name = "lblMsgSkip";
			this.lblMsgSkip.Size = new System.Drawing.Size(148, 20);
			this.lblMsgSkip.TabIndex = 20;
			this.lblMsgSkip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSrhBackPlus
			// 
			this.lblSrhBackPlus.Location = new System.Drawing.Point(286, 108);
			this.lblSrhBackPlus.Name = "lblSrhBackPlus";
			this.lblSrhBackPlus.Size = new System.Drawing.Size(16, 20);
			this.lblSrhBackPlus.TabIndex = 14;
			this.lblSrhBackPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSrhBackPlus.UseMnemonic = false;
			// 
			// cmbSrhBackKey
			// 
			this.cmbSrhBackKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSrhBackKey.Location = new System.Drawing.Point(310, 108);
			this.cmbSrhBackKey.MaxDropDownItems = 30;
			this.cmbSrhBackKey.Name = "cmbSrhBackKey";
			this.cmbSrhBackKey.Size = new System.Drawing.Size(112, 20);
			this.cmbSrhBackKey.TabIndex = 15;
			// 
			// cmbSrhBackMod
			// 
			this.cmbSrhBackMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSrhBackMod.Location = new System.Drawing.Point(166, 108);
			this.cmbSrhBackMod.MaxDropDownItems = 30;
			this.cmbSrhBackMod.Name = "cmbSrhBackMod";
			this.cmbSrhBackMod.Size = new System.Drawing.Size(112, 20);
			this.cmbSrhBackMod.TabIndex = 13;
			this.cmbSrhBackMod.EnabledChanged += new System.EventHandler(this.cmbModSrhBack_EnabledChanged);
			this.cmbSrhBackMod.SelectedIndexChanged += new System.EventHandler(this.cmbModSrhBack_SelectedIndexChanged);
			// 
			// lblSrhBack
			// 
			this.lblSrhBack.Location = new System.Drawing.Point(12, 108);
			this.lblSrhBack.Name = "lblSrhBack";
			this.lblSrhBack.Size = new System.Drawing.Size(148, 20);
			this.lblSrhBack.TabIndex = 12;
			this.lblSrhBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSrhSkipPlus
			// 
			this.lblSrhSkipPlus.Location = new System.Drawing.Point(286, 80);
			this.lblSrhSkipPlus.Name = "lblSrhSkipPlus";
			this.lblSrhSkipPlus.Size = new System.Drawing.Size(16, 20);
			this.lblSrhSkipPlus.TabIndex = 10;
			this.lblSrhSkipPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSrhSkipPlus.UseMnemonic = false;
			// 
			// cmbSrhSKipKey
			// 
			this.cmbSrhSKipKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSrhSKipKey.Location = new System.Drawing.Point(310, 80);
			this.cmbSrhSKipKey.MaxDropDownItems = 30;
			this.cmbSrhSKipKey.Name = "cmbSrhSKipKey";
			this.cmbSrhSKipKey.Size = new System.Drawing.Size(112, 20);
			this.cmbSrhSKipKey.TabIndex = 11;
			// 
			// cmbSrhSKipMod
			// 
			this.cmbSrhSKipMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSrhSKipMod.Location = new System.Drawing.Point(166, 80);
			this.cmbSrhSKipMod.MaxDropDownItems = 30;
			this.cmbSrhSKipMod.Name = "cmbSrhSKipMod";
			this.cmbSrhSKipMod.Size = new System.Drawing.Size(112, 20);
			this.cmbSrhSKipMod.TabIndex = 9;
			this.cmbSrhSKipMod.EnabledChanged += new System.EventHandler(this.cmbModSrhSKip_EnabledChanged);
			this.cmbSrhSKipMod.SelectedIndexChanged += new System.EventHandler(this.cmbModSrhSKip_SelectedIndexChanged);
			// 
			// lblSrhSkip
			// 
			this.lblSrhSkip.Location = new System.Drawing.Point(12, 80);
			this.lblSrhSkip.Name = "lblSrhSkip";
			this.lblSrhSkip.Size = new System.Drawing.Size(148, 20);
			this.lblSrhSkip.TabIndex = 8;
			this.lblSrhSkip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStopPlus
			// 
			this.lblStopPlus.Location = new System.Drawing.Point(286, 52);
			this.lblStopPlus.Name = "lblStopPlus";
			this.lblStopPlus.Size = new System.Drawing.Size(16, 20);
			this.lblStopPlus.TabIndex = 6;
			this.lblStopPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStopPlus.UseMnemonic = false;
			// 
			// cmbStopKey
			// 
			this.cmbStopKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStopKey.Location = new System.Drawing.Point(310, 52);
			this.cmbStopKey.MaxDropDownItems = 30;
			this.cmbStopKey.Name = "cmbStopKey";
			this.cmbStopKey.Size = new System.Drawing.Size(112, 20);
			this.cmbStopKey.TabIndex = 7;
			// 
			// cmbStopMod
			// 
			this.cmbStopMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStopMod.Location = new System.Drawing.Point(166, 52);
			this.cmbStopMod.MaxDropDownItems = 30;
			this.cmbStopMod.Name = "cmbStopMod";
			this.cmbStopMod.Size = new System.Drawing.Size(112, 20);
			this.cmbStopMod.TabIndex = 5;
			this.cmbStopMod.EnabledChanged += new System.EventHandler(this.cmbModStop_EnabledChanged);
			this.cmbStopMod.SelectedIndexChanged += new System.EventHandler(this.cmbModStop_SelectedIndexChanged);
			// 
			// lblStop
			// 
			this.lblStop.Location = new System.Drawing.Point(12, 52);
			this.lblStop.Name = "lblStop";
			this.lblStop.Size = new System.Drawing.Size(148, 20);
			this.lblStop.TabIndex = 4;
			this.lblStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPlayPlus
			// 
			this.lblPlayPlus.Location = new System.Drawing.Point(286, 24);
			this.lblPlayPlus.Name = "lblPlayPlus";
			this.lblPlayPlus.Size = new System.Drawing.Size(16, 20);
			this.lblPlayPlus.TabIndex = 2;
			this.lblPlayPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPlayPlus.UseMnemonic = false;
			// 
			// cmbPlayKey
			// 
			this.cmbPlayKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPlayKey.Location = new System.Drawing.Point(310, 24);
			this.cmbPlayKey.MaxDropDownItems = 30;
			this.cmbPlayKey.Name = "cmbPlayKey";
			this.cmbPlayKey.Size = new System.Drawing.Size(112, 20);
			this.cmbPlayKey.TabIndex = 3;
			// 
			// cmbPlayMod
			// 
			this.cmbPlayMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPlayMod.Location = new System.Drawing.Point(166, 24);
			this.cmbPlayMod.MaxDropDownItems = 30;
			this.cmbPlayMod.Name = "cmbPlayMod";
			this.cmbPlayMod.Size = new System.Drawing.Size(112, 20);
			this.cmbPlayMod.TabIndex = 1;
			this.cmbPlayMod.EnabledChanged += new System.EventHandler(this.cmbModPlay_EnabledChanged);
			this.cmbPlayMod.SelectedIndexChanged += new System.EventHandler(this.cmbModPlay_SelectedIndexChanged);
			// 
			// lblPlay
			// 
			this.lblPlay.Location = new System.Drawing.Point(12, 24);
			this.lblPlay.Name = "lblPlay";
			this.lblPlay.Size = new System.Drawing.Size(148, 20);
			this.lblPlay.TabIndex = 0;
			this.lblPlay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkSetHotKey
			// 
			this.chkSetHotKey.Location = new System.Drawing.Point(8, 48);
			this.chkSetHotKey.Name = "chkSetHotKey";
			this.chkSetHotKey.Size = new System.Drawing.Size(432, 16);
			this.chkSetHotKey.TabIndex = 1;
			this.chkSetHotKey.CheckedChanged += new System.EventHandler(this.chkSetHotKey_CheckedChanged);
			// 
			// lblExpHotKey
			// 
			this.lblExpHotKey.Location = new System.Drawing.Point(48, 8);
			this.lblExpHotKey.Name = "lblExpHotKey";
			this.lblExpHotKey.Size = new System.Drawing.Size(392, 32);
			this.lblExpHotKey.TabIndex = 0;
			this.lblExpHotKey.UseMnemonic = false;
			// 
			// pctIconHotKey
			// 
			this.pctIconHotKey.Location = new System.Drawing.Point(8, 8);
			this.pctIconHotKey.Name = "pctIconHotKey";
			this.pctIconHotKey.Size = new System.Drawing.Size(32, 32);
			this.pctIconHotKey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctIconHotKey.TabIndex = 0;
			this.pctIconHotKey.TabStop = false;
			// 
			// ilstCmd
			// 
			this.ilstCmd.ImageSize = new System.Drawing.Size(16, 16);
			this.ilstCmd.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(232, 384);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(312, 384);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 2;
			// 
			// btnHelp
			// 
			this.btnHelp.CausesValidation = false;
			this.btnHelp.Location = new System.Drawing.Point(392, 384);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(72, 24);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// MainOptionForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(470, 411);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabOption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainOptionForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.MainOptionForm_Load);
			this.tabOption.ResumeLayout(false);
			this.pcSave.ResumeLayout(false);
			this.grpSaveAction.ResumeLayout(false);
			this.grpSaveFilename.ResumeLayout(false);
			this.view.ResumeLayout(false);
			this.grpCmd.ResumeLayout(false);
			this.play.ResumeLayout(false);
			this.grpESearch.ResumeLayout(false);
			this.grpContinue.ResumeLayout(false);
			this.mail.ResumeLayout(false);
			this.grpMail.ResumeLayout(false);
			this.hotKey.ResumeLayout(false);
			this.grpHotKey.ResumeLayout(false);
			this.ResumeLayout(false);

	}
		#endregion

		/*******************
		  public メソッド
		 *******************/
		// フォームの初期化
		public unsafe void Init(HWND__* hWnd)
		{
			// Replaces the window handle that later hot key registration and cancellation will
			// use.
			this.m_hWndMainForm = hWnd;
		}

		// 回線に投げる文字コード
		public void SetUseUnicodeFlg( int nFlg )
		{
			// Only stores the flag.
			this.m_nUseUnicodeFlg = nFlg;
		}

		// 使用メッセージ表示非表示
		public void ShowUseMsg(int nSMsg)
		{
			// Makes the otherwise hidden checkbox visible; a nonzero value checks it, but zero
			// leaves its current state as it is rather than unchecking it.
			chkShowMsg.Visible = true;
			if( nSMsg != 0 )
			{
				chkShowMsg.Checked = true;
			}
		}

		/*******************
		 非 public メソッド
		*******************/
		private void MainOptionForm_Load(object sender, System.EventArgs e)
		{
			// Runs the whole tab setup inside one try block; an exception is only written to debug
			// output, and the dialog then shows whatever was filled in before the failure.
			this.StartPosition = FormStartPosition.CenterParent;
			Point pt = new Point(this.Left, this.Top);

			this.Location = pt;


			// 初期化処理
			try{

				// Must come first, because every Init method called below reads stored values
				// through m_icdRegData.
				m_icdRegData = IcdApRegistryData.getInstance();
				
				// コントロールの値を取得します前に、コントロールをスリーブにします。
				bInInitCtrl = true;

				// Layout is suspended while many controls change, then resumed in the same nesting
				// order after all tabs are filled.
				this.tabOption.SuspendLayout();
				this.pcSave.SuspendLayout();
				this.grpSaveAction.SuspendLayout();
				this.grpSaveFilename.SuspendLayout();
				this.view.SuspendLayout();
				this.grpCmd.SuspendLayout();
				this.play.SuspendLayout();
				this.grpESearch.SuspendLayout();
				this.grpContinue.SuspendLayout();
				this.hotKey.SuspendLayout();
				this.grpHotKey.SuspendLayout();
				this.SuspendLayout();

				// 表示タブ作成
				chkMsgNo.Enabled = false;
				// The message number checkbox is forced on and cannot be changed or tabbed to, so
				// the message number is always part of the saved file name and shows in the
				// example.
				chkMsgNo.TabStop = false;
				chkMsgNo.Checked = true;
				// リストビュー作成
				CreateImageList();
				// The image list and base list view must exist before InitViewTab, because the
				// list boxes hold ListViewItem objects from lstvBaseCmd and draw icons from
				// ilstCmd.
				CreateBaseListView();

				// 再生タブ作成
				string[] tabList = CreatePlayTabList();
				// Both play combos share one seconds array; InitPlayTab then selects by matching
				// item text, so the items must be added first.
				cmbSrhSkip.Items.AddRange( tabList );
				cmbSrhBack.Items.AddRange( tabList );

				// ホットキータブ作成
				CreateHotKeyHashtable();

				// htHotKey is built first because GetHotKeyTabComboBoxItemToInt looks selections
				// up in it; all six modifier combos and all six key combos get the same lists, so
				// selected indices are comparable across rows in CheckDuplicationHotKeyComboBox.
				string [] modifierList = CreateHotKeyTabModifierList();
				string [] keyList = CreateHotKeyTabKeyList();
				cmbPlayMod.Items.AddRange( modifierList );
				cmbPlayKey.Items.AddRange( keyList );
				cmbStopMod.Items.AddRange( modifierList );
				cmbStopKey.Items.AddRange( keyList );
				cmbSrhSKipMod.Items.AddRange( modifierList );
				cmbSrhSKipKey.Items.AddRange( keyList );
				cmbSrhBackMod.Items.AddRange( modifierList );
				cmbSrhBackKey.Items.AddRange( keyList );
				cmbMsgSkipMod.Items.AddRange( modifierList );
				cmbMsgSkipKey.Items.AddRange( keyList );
				cmbMsgBackMod.Items.AddRange( modifierList );
				cmbMsgBackKey.Items.AddRange( keyList );


				// 初期化する
				InitPcSaveTab( true );

				// Passing true to each Init method loads the stored values; the default buttons
				// pass false to load resource defaults instead.
				InitViewTab( true );

				InitPlayTab( true );

				InitMailTab( true );

				InitHotKeyTab( true );


				// Help context 25 matches the first tab, in line with the 25 plus tab index rule
				// in tabOption_SelectedIndexChanged.
				this.tabOption.ResumeLayout(false);
				this.pcSave.ResumeLayout(false);
				this.grpSaveAction.ResumeLayout(false);
				this.grpSaveFilename.ResumeLayout(false);
				this.view.ResumeLayout(false);
				this.grpCmd.ResumeLayout(false);
				this.play.ResumeLayout(false);
				this.grpESearch.ResumeLayout(false);
				this.grpContinue.ResumeLayout(false);
				this.hotKey.ResumeLayout(false);
				this.grpHotKey.ResumeLayout(false);
				this.ResumeLayout(false);
	
				// コントロールの値を取得しました
				bInInitCtrl = false;

				// ヘルプ.現在のタブ表示
				m_nHelpContextId = 25;

			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		// [ OK ]ボタンを押した時の処理
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// bOld is a constant true, so the condition below reads: hot keys switched off, or
			// SetHotKey succeeded.
			bool bOld = true;
			// Hot keys stored as active are cancelled before any new ones are registered; this
			// runs even when the user has switched hot keys off.
			if( m_icdRegData.GetSetHotKey() )
				CancelHotKey();
			// When hot keys are on and registration fails, nothing is saved and the dialog stays
			// open; otherwise all five tabs are copied into m_icdRegData and then written out in
			// one call.
			if( chkSetHotKey.Checked != bOld || SetHotKey() )
			{
				SetRegDataPcSaveTab();

				SetRegDataViewTab();

				SetRegDataPlayTab();

				SetRegDataMailTab();

				SetRegDataHotKeyTab();


				// レジストリに書き込む
				m_icdRegData.SetRegistryMainOptionFormData();

				// ダイアログを閉じる
				this.DialogResult = DialogResult.OK;

				// 自ダイアログを閉じる
				this.Close();
			}
		}
		// デフォルトボタンを押した時の処理
		private void btnDefaultSettings_Click(object sender, System.EventArgs e)
		{
			// Raised so that checkbox changes made by the Init methods do not each rebuild the
			// example string.
			bInInitCtrl = true;

			// One handler serves all five default buttons; the sender decides which tab is reset,
			// and only that tab changes.
			Button btn = (Button)sender;

			if(btn == btnDefaultPcSave){
				InitPcSaveTab( false );
			}else if(btn == btnDefaultView){
				InitViewTab( false );
			}else if(btn == btnDefaultPlay){
				InitPlayTab( false );
			}else if(btn == btnDefaultMail){
				InitMailTab( false );
			}else if(btn == btnDefaultHotKey){
				InitHotKeyTab( false );
			}

			bInInitCtrl = false;
		}
		// [ヘルプ]ボタンを押した時の処理
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			this.DisplayHelp();
		}
		/// <summary>
		/// The stored value is used when bRegInit is true; otherwise the named resource is parsed
		/// as an integer and any nonzero value checks the box. A resource that is not numeric
		/// throws, is logged, and leaves the checkbox as it was.
		/// </summary>
		private void InitCheckBox(bool bRegInit, bool bRegVal, string strDefVal, CheckBox chkCtrl)
		{
			try{
				// 初期値はレジストリデータが初期化されてなければ、ヘルプ画面のデフォルトを参照する
				bool val = bRegVal;
				if (!bRegInit){ 
					val = (Convert.ToInt32(this.GetStringResource(strDefVal)) == 0 ? false : true);
				}
				chkCtrl.Checked = val;
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		// 文字列リソースを取得
		private string GetStringResource(string strResName)
		{
			// 引数で受け取ったリソース名に対応した文字列を返す
			return m_rsmngStr.GetString(strResName);
		}
		// 画像リソースを取得
		private Image GetImageResource(string strResName)
		{
			// 引数で受け取ったリソース名に対応した画像を返す
			return m_rsmngImg.GetObject(strResName) as Image;
		}
		// 保存・再生するファイル名への要素にチェックが入ったときの処理
		private void saveFileName_CheckedChanged(object sender, System.EventArgs e)
		{
			// 拡張子の取得
			if(!bInInitCtrl){
				// Only user clicks reach UpdateExString here; code-driven changes are suppressed
				// by bInInitCtrl.
				UpdateExString();
			}
		}

		/*******************
		  保存タブ
		 *******************/
		private void SetRegDataPcSaveTab()
		{
			// Copies each save-tab checkbox into m_icdRegData; nothing is persisted until
			// SetRegistryMainOptionFormData runs in btnOK_Click.
			try{
				
				// 保存するファイル名への要素をレジストリデータにセットする
				m_icdRegData.SetModel(chkModel.Checked);
				m_icdRegData.SetFolderNo(chkFolderNo.Checked);
				m_icdRegData.SetFolderTitle(chkFolderTitle.Checked);
				m_icdRegData.SetMsgNo(chkMsgNo.Checked);
				m_icdRegData.SetUsername(chkUsername.Checked);
				m_icdRegData.SetTitle(chkTitle.Checked);
				m_icdRegData.SetRecMode(chkRecMode.Checked);
				m_icdRegData.SetRecDate(chkRecDate.Checked);
				m_icdRegData.SetRecTime(chkRecTime.Checked);
				m_icdRegData.SetWavFormat(chkWav.Checked);
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/*******************
		  表示タブ
		 *******************/
		private void AppendExString(StringBuilder strbExString, string strAppendString, CheckBox chkCtrl)
		{
			// Appends the named resource fragment only when the checkbox is checked, so the
			// example string lists only the parts chosen.
			try{
				if(chkCtrl.Checked){
					strbExString.Append(this.GetStringResource(strAppendString));
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try{
				// The current selection is used as the insertion point, so a new command lands
				// just above the selected row; with the closing separator row selected, it goes at
				// the end of the real entries.
				int idx = lstbCurrentCmd.SelectedIndex;				// 左のリストボックスの選択されている行を取得

				bool result = AddViewTabListBox(lstbAvailableCmd.SelectedIndex, idx);
	
				// ＞ボタンにフォーカスが移る
				btnAdd.Focus();
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try{
				int idx = lstbCurrentCmd.SelectedIndex;				// 左のリストボックスの選択されている行を取得

				// After the row is removed, DelViewTabListBox reselects the same index, which now
				// holds the next row or the closing separator.
				bool result = DelViewTabListBox(idx);
				
				// The count here is taken after removal; reaching the last row means the closing
				// separator is now selected, so focus returns to the list box.
				if(result && idx >= lstbCurrentCmd.Items.Count-1){
					// これ以上選択できないのであれば、左のリストボックスにフォーカスを戻す
					lstbCurrentCmd.Focus();
				}else{
					// ＜ボタンへフォーカスが移る
					btnDel.Focus();
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Moves the selected row up by one; row 0 cannot move.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			try{
				int idx = lstbCurrentCmd.SelectedIndex;				// 左のリストボックスの選択されている行を取得

				if(idx > 0){

					// ボタンにフォーカスがあるか
					bool bFocusBtn = btnUp.Focused?true:false;

					// Because the source index is greater than the target,
					// UpDownViewTabListBoxItem inserts at idx-1 unchanged; for example, row 2 ends
					// up at row 1.
					UpDownViewTabListBoxItem(idx, idx-1);

					// Once the item reaches the top, the up button is disabled by the selection
					// handler, so focus moves to the list instead.
					if(lstbCurrentCmd.SelectedIndex > 0){
						// ▲ボタンへフォーカスが戻る
						if(bFocusBtn){
							btnUp.Focus();
						}
					}else{
						// これ以上選択できないのであれば、左のリストボックスにフォーカスを戻す
						lstbCurrentCmd.Focus();
					}
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Moves the selected row down by one, never past the closing separator.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			try{
				int idx = lstbCurrentCmd.SelectedIndex;				// 左のリストボックスの選択されている行を取得

				// Rows from 0 to Count-2 pass; the closing separator at Count-1 does not.
				if(idx < lstbCurrentCmd.Items.Count-1){

					// ボタンにフォーカスがあるか
					bool bFocusBtn = btnDown.Focused?true:false;

					// The target is idx+2 because UpDownViewTabListBoxItem removes the item before
					// inserting and then subtracts one when moving downward; for example, row 1
					// with target 3 is reinserted at 2, which swaps it with its lower neighbour.
					UpDownViewTabListBoxItem(idx, idx+2);

					// Count-2 is the last real row; reaching it disables the down button, so focus
					// goes to the list.
					if(lstbCurrentCmd.SelectedIndex < lstbCurrentCmd.Items.Count-2){
						// ▼ボタンへフォーカスが戻る
						if(bFocusBtn){
							btnDown.Focus();
						}
					}else{
						// これ以上選択できないのであれば、左のリストボックスにフォーカスを戻す
						lstbCurrentCmd.Focus();
					}

				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// The last row is always the closing separator added during init, so it cannot be deleted
		/// or moved and acts like no selection at all.
		/// </summary>
		private void lstbCurrentCmd_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try{
				int idx = lstbCurrentCmd.SelectedIndex;				// 左のリストボックスの選択されている行を取得
				// With n=5 (four entries plus the separator), idx 0 disables up, idx 3 disables
				// down, and idx 4 or -1 disables all three buttons.
				int n   = lstbCurrentCmd.Items.Count;

				// ボタンの有効無効を切り替える
				if(idx >= 0 && idx < n-1){

					btnDel.Enabled = true;

					// ▲ボタン
					if(idx == 0){
						btnUp.Enabled = false;
					}else{
						btnUp.Enabled = true;
					}

					// ▼ボタン
					if(idx == n-2){
						btnDown.Enabled = false;
					}else{
						btnDown.Enabled = true;
					}

				}else{
					btnDel.Enabled  = false;
					btnUp.Enabled   = false;
					btnDown.Enabled = false;
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Row 0 of the available list is always the base separator; adding is blocked when nothing
		/// is selected or when the separator is selected after the clone cap has been reached.
		/// </summary>
		private void lstbAvailableCmd_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try{
				int idx = lstbAvailableCmd.SelectedIndex;

				bool bEnable = true;
				
				if(idx < 0 || (idx == 0 && nCountDelimiter >= nCountBaseItem)){
					bEnable = false;
				}

				btnAdd.Enabled  = bEnable;
				
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

		}
		/// <summary>
		/// Arms a possible drag by recording the row under the pointer; the drag itself starts only
		/// in the move handler.
		/// </summary>
		private void lstbCurrentCmd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				if(e.Button == MouseButtons.Left){
					ReadyDragDropViewTabListBox(sender, e);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Releasing the button before the pointer leaves the row disarms the drag, so a plain
		/// click only selects.
		/// </summary>
		private void lstbCurrentCmd_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				if(e.Button == MouseButtons.Left){
					CancelDragDropViewTabListBox(sender, e);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		private void lstbCurrentCmd_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				if(e.Button == MouseButtons.Left){
					// The drop handlers use this flag to tell an internal reorder from an add
					// coming from the available list.
					bDragItemCurrentCmd = true;
					StartDragDropViewTabListBox(sender, e);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Only drags whose data object offers the Serializable format are considered; any other
		/// drag keeps its default effect.
		/// </summary>
		private void lstbCurrentCmd_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try{
				if(e.Data.GetDataPresent(DataFormats.Serializable)){

					Point p,pt;

					Rectangle rt = lstbCurrentCmd.ClientRectangle;

					pt = new Point(e.X, e.Y);

					// DragEventArgs gives screen coordinates, so they are converted to client
					// coordinates before the bounds and row tests.
					p = lstbCurrentCmd.PointToClient(pt);

					// A move is allowed only over an existing row, because the drop needs a target
					// index.
					if(!rt.Contains(p)){
						e.Effect = DragDropEffects.None;
					}else if(lstbCurrentCmd.IndexFromPoint(p) == ListBox.NoMatches){
						e.Effect = DragDropEffects.None;
					}else{
						e.Effect = DragDropEffects.Move;
					}
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// A drop in empty space gives no target row, and DragOver has already refused it.
		/// </summary>
		private void lstbCurrentCmd_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try{
				if(e.Data.GetDataPresent(DataFormats.Serializable)){

					Point pt = new Point(e.X, e.Y);

					Point p = lstbCurrentCmd.PointToClient(pt);

					int idx = lstbCurrentCmd.IndexFromPoint(p);

					// nDragItemIdx still holds the row recorded on mouse down, because DoDragDrop
					// has not yet returned.
					if(bDragItemCurrentCmd){
						// Dropping a row onto itself does nothing; any other target within this
						// list is handled as a move, and moving downward lands the item just above
						// the row under the pointer.
						if(idx == nDragItemIdx){
							e.Effect = DragDropEffects.None;
							return;
						}
						// 左のリストボックス内を移動する
						UpDownViewTabListBoxItem(nDragItemIdx, idx);
					}else{
						// A drag from the available list inserts above the target row; the target
						// index is then selected, and after a successful insert that is the new
						// item.
						AddViewTabListBox(nDragItemIdx, idx);
						// 移動先の選択肢を指定する
						lstbCurrentCmd.ClearSelected();
						lstbCurrentCmd.SelectedIndex = idx;
					}
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Raised on the source list during a drag started from it, so it can cancel the drag or
		/// scroll the list.
		/// </summary>
		private void lstbCurrentCmd_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			try{
				// The closing separator row cannot be dragged, so a drag that began on it is
				// cancelled at once.
				if(nDragItemIdx == lstbCurrentCmd.Items.Count-1){
					// ドラッグ＆ドロップ中止
					e.Action = DragAction.Cancel;
					rectNoMove = Rectangle.Empty;
					return;
				}else{
					ScrollViewTabListBox();
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Uses the same arming logic as the current list, so the field meanings do not depend on
		/// which list the drag came from.
		/// </summary>
		private void lstbAvailableCmd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				if(e.Button == MouseButtons.Left){
					ReadyDragDropViewTabListBox(sender, e);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		private void lstbAvailableCmd_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				if(e.Button == MouseButtons.Left){
					CancelDragDropViewTabListBox(sender, e);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		private void lstbAvailableCmd_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				if(e.Button == MouseButtons.Left){
					// Cleared so that a drop on the current list is treated as an add rather than
					// a reorder.
					bDragItemCurrentCmd = false;
					StartDragDropViewTabListBox(sender, e);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Dropping on the available list is only meaningful for items dragged out of the current
		/// list.
		/// </summary>
		private void lstbAvailableCmd_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try{
				if(e.Data.GetDataPresent(DataFormats.Serializable)){

					// Drags that start inside this list are refused over it, so reordering the
					// available list is impossible.
					if(!bDragItemCurrentCmd){
						e.Effect = DragDropEffects.None;
					}else{
						e.Effect = DragDropEffects.Move;
					}
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		private void lstbAvailableCmd_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try{
				if(e.Data.GetDataPresent(DataFormats.Serializable)){
					// Removes the dragged row from the current list and returns it to the
					// available list in base order, or drops the clone count if it was a
					// separator.
					DelViewTabListBox(nDragItemIdx);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Stops a drag of the separator once the clone cap is reached, matching the greyed drawing
		/// and the disabled add button.
		/// </summary>
		private void lstbAvailableCmd_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			try{
				// Any other drag from this list keeps auto-scrolling the current list while the
				// pointer is outside it.
				if(nDragItemIdx == 0 && nCountDelimiter >= nCountBaseItem){
					// ドラッグ＆ドロップ中止
					e.Action = DragAction.Cancel;
					rectNoMove = Rectangle.Empty;
					return;
				}else{
					ScrollViewTabListBox();
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Owner-draw routine for the available list: icon on the left, text to its right, and the
		/// separator greyed while no more clones may be added.
		/// </summary>
		private void lstbAvailableCmd_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try{
				if(e.Index == -1){
					// 描画項目のIndecなしは抜ける
					return;
				}

				// ドロー用の背景の描画
				e.DrawBackground();

				// Selected rows draw text in the system highlight foreground; unselected rows
				// refill their background inset by 1 pixel on each side before drawing.
				Brush brush;

				// 描画色の変更
				// 項目が選択された場合
				if((e.State & DrawItemState.Selected) == DrawItemState.Selected){
					brush = new SolidBrush(e.ForeColor);
				}else{
					brush = new SolidBrush(System.Drawing.SystemColors.WindowText);

					Brush bckBrush = new SolidBrush(System.Drawing.SystemColors.Window);
					e.Graphics.FillRectangle( bckBrush, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width -2, e.Bounds.Height -2));
					bckBrush.Dispose();
				}

				// 区切り線の描画色の変更
				if(e.Index == 0 && nCountDelimiter >= nCountBaseItem){
					// This overrides the selection colour, so the separator stays grey even when
					// it is selected.
					brush = new SolidBrush(System.Drawing.SystemColors.GrayText);
				}


				ListViewItem item = (ListViewItem)lstbAvailableCmd.Items[e.Index];

				// With ItemHeight 18, the icon is drawn 16 by 16 at (X+1, Y+1) and the text starts
				// at X+18, Y+3; a negative ImageIndex, as on separators, means no icon is drawn.
				int imgHeight = lstbAvailableCmd.ItemHeight-2;		// 画像の高さは項目幅から2ドット引いた大きさ
				int imgWidth  = lstbAvailableCmd.ItemHeight-2;		// 画像の幅は項目幅から2ドット引いた大きさ

				// イメージリストから画像を取得
				int imgIdx = item.ImageIndex;
				if(imgIdx >= 0){
					Image imgCmd = this.ilstCmd.Images[imgIdx];
					e.Graphics.DrawImage( imgCmd, e.Bounds.X + 1, e.Bounds.Y + 1, imgWidth, imgHeight );
				}

				// 文字列の描画
				e.Graphics.DrawString(item.Text, 
					e.Font,
					brush,
					e.Bounds.X + imgWidth + 2, e.Bounds.Y + 3);

				brush.Dispose();

				// 後始末
				e.DrawFocusRectangle();
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Same drawing steps as the available list, except that the greyed row here is the closing
		/// separator at the end of the list.
		/// </summary>
		private void lstbCurrentCmd_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try{
				if(e.Index == -1){
					// 描画項目のIndecなしは抜ける
					return;
				}

				// ドロー用の背景の描画
				e.DrawBackground();

				Brush brush;

				// 描画色の変更
				// 項目が選択された場合
				if((e.State & DrawItemState.Selected) == DrawItemState.Selected){
					brush = new SolidBrush(e.ForeColor);
				}else{
					brush = new SolidBrush(System.Drawing.SystemColors.WindowText);

					Brush bckBrush = new SolidBrush(System.Drawing.SystemColors.Window);
					e.Graphics.FillRectangle( bckBrush, new Rectangle(e.Bounds.X + 1, e.Bounds.Y +1, e.Bounds.Width -2, e.Bounds.Height -2));
					bckBrush.Dispose();
				}

				ListBox listBox = (ListBox)sender;

				// 区切り線の描画色の変更
				if(e.Index == listBox.Items.Count-1){
					// Only the final row is greyed; separator clones higher up are drawn in the
					// normal text colour.
					brush = new SolidBrush(System.Drawing.SystemColors.GrayText);
				}


				ListViewItem item = (ListViewItem)lstbCurrentCmd.Items[e.Index];

				int imgHeight = lstbCurrentCmd.ItemHeight-2;		// 画像の高さは項目幅から2ドット引いた大きさ
				int imgWidth  = lstbCurrentCmd.ItemHeight-2;		// 画像の幅は項目幅から2ドット引いた大きさ

				// イメージリストから画像を取得
				int imgIdx = item.ImageIndex;
				if(imgIdx >= 0){
					Image imgCmd = this.ilstCmd.Images[imgIdx];
					e.Graphics.DrawImage( imgCmd, e.Bounds.X + 1, e.Bounds.Y + 1, imgWidth, imgHeight );
				}

				// 文字列の描画
				e.Graphics.DrawString(item.Text, 
					e.Font,
					brush,
					e.Bounds.X + imgWidth + 2, e.Bounds.Y + 3);

				brush.Dispose();

				// 後始末
				e.DrawFocusRectangle();
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	
		/// <summary>
		/// The stored order is used when bRegInit is true; otherwise the DEF_CMD_ORDER resource
		/// string is converted by IcdApRegistryData.StringToInt32Arg. The clone counter is reset
		/// before the current list is rebuilt, because that rebuild counts the clones it creates.
		/// </summary>
		private void InitViewTabListBox(bool bRegInit, int[] nRegVal, string strDefVal)
		{
			try{

				// 初期化
				int [] nCmdList = nRegVal;

				if (!bRegInit){
					nCmdList = IcdApRegistryData.StringToInt32Arg(this.GetStringResource(strDefVal));
				}

				// The available list must be built from the same nCmdList, so that each command
				// appears in exactly one of the two lists.
				nCountBaseItem = lstvBaseCmd.Items.Count;
				nCountDelimiter = 0;

				// 現在の表示項目の作成
				InitViewTabCurrentCmdListBox(nCmdList);

				// 利用できる表示項目の作成
				InitViewTabAvailableCmdListBox(nCmdList);

			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
			
		}

		// 現在の表示項目の作成
		private void InitViewTabCurrentCmdListBox(int[] nCmdList)
		{
			// Rebuilds the current list from stored values; updates are batched, and EndUpdate
			// runs even after a logged exception.
			lstbCurrentCmd.BeginUpdate();

			try{
				lstbCurrentCmd.Items.Clear();

				for(int i = 0; i < nCmdList.Length; i++)
				{
					int regVal = nCmdList[i];

					// Stored value 0 is the separator, and values 2 and up are base index plus
					// one; a stored 5 becomes base item 4. A stored 1 also maps to base item 1,
					// the same as a stored 2.
					int idx = regVal;
					if(idx >= 2){
						idx = idx -1;
					}

					// Values that map beyond the base list are skipped silently.
					if(idx < nCountBaseItem){
						//重複チェック
						bool result = false;
						for(int j = 0; j < i; j++)
						{
							// Separator values are never treated as duplicates, so several
							// separators can be restored; the scan breaks at once because regVal
							// is the same on every pass.
							if(regVal == 0)
								break;
							// A command value seen earlier in the array is skipped, so each
							// command appears at most once.
							if(regVal == nCmdList[j]){
								result = true;
								break;
							}
						}

						// 基本の一覧からアイテム取得
						if(!result){
							// Only base index 0 is the separator; command items are added as the
							// base objects themselves, not as copies.
							ListViewItem item = lstvBaseCmd.Items[idx];

							// 区切り線の場合
							if(item.Index == 0){
								// Separators beyond the clone cap are dropped.
								if(nCountDelimiter >= nCountBaseItem){
									continue;
								}
								// Each separator becomes a clone, which has Index -1; that is how
								// DelViewTabListBox and GetListViewTabListBox tell it apart from
								// the base separator.
								item = (ListViewItem)item.Clone();
								nCountDelimiter++;
							}

							// リストに追加
							lstbCurrentCmd.Items.Add(item);
						}
					}
				}

				// 最後にオプションを追加
				lstbCurrentCmd.Items.Add(lstvBaseCmd.Items[0]);

				// The base separator itself, with Index 0, is appended last as the fixed closing
				// row and selected, so the first Add inserts at the end; it is never counted in
				// nCountDelimiter.
				lstbCurrentCmd.SelectedIndex = lstbCurrentCmd.Items.Count-1;

			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

			lstbCurrentCmd.EndUpdate();
		}

		// 利用できる表示項目の作成
		private void InitViewTabAvailableCmdListBox(int[] nCmdList)
		{
			// Lists every command that does not appear in the stored order, in base order; mapping
			// the values the same way as the current list keeps the two lists complementary.
			lstbAvailableCmd.BeginUpdate();

			try{
				lstbAvailableCmd.Items.Clear();

				ListView.ListViewItemCollection lstvItems = lstvBaseCmd.Items;
				int itemCount = lstvItems.Count;

				// Starts at 1 because the separator is handled separately and is always available.
				for(int i = 1; i < itemCount; i++)
				{
					bool result = true;

					for(int j = 0; j < nCmdList.Length; j++)
					{
						int regVal = nCmdList[j];

						int idx = regVal;
						if(idx >= 2){
							idx = idx -1;
						}
						// A stored 0 maps to index 0 and never equals i, so separators exclude
						// nothing.
						if(i == idx){
							result = false;
							break;
						}
					}
					// 使われていない場合、項目を追加する
					if(result){
						lstbAvailableCmd.Items.Add(lstvItems[i]);
					}
				}

				// 先頭にオプションを追加
				lstbAvailableCmd.Items.Insert(0, lstvItems[0]);

				// The base separator is inserted at row 0 and selected, so the first row of this
				// list is always the separator.
				lstbAvailableCmd.SelectedIndex = 0;
				
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

			lstbAvailableCmd.EndUpdate();
		}
		/// <summary>
		/// Copies the current command order and the show-message checkbox into the settings object;
		/// the checkbox is stored as 1 or 0.
		/// </summary>
		private void SetRegDataViewTab()
		{
			try{
				// 表示項目の取得
				int[] nNew = GetListViewTabListBox(lstbCurrentCmd);
				m_icdRegData.SetCmdOrder(nNew);

				// レジストリ書き込み
				m_icdRegData.SetShowMsg(chkShowMsg.Checked?1:0);
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Converts the current list back into stored command values; if an exception occurs
		/// partway, the array is still returned with the remaining slots left at 0.
		/// </summary>
		private int[] GetListViewTabListBox(ListBox lstbCtrl)
		{
			int[]	nCmdList = new int[0];		// 現在の表示項目一覧

			try{
				// The final row is always the closing separator, which is not stored; a list
				// holding only that row gives an empty array.
				int itemCount = lstbCtrl.Items.Count-1;		// 区切り線は削除
				nCmdList = new int[itemCount];

				for(int i = 0 ; i < itemCount ; i++)
				{
					int nIdx = ((ListViewItem)lstbCtrl.Items[i]).Index;

					// This reverses the load mapping. A cloned delimiter has no owning list view,
					// so its Index is -1 and it is stored as 0. Commands are stored one higher
					// (their toolbar button's Tag), so index 3 is written as 4.
					if(nIdx == -1){
						nIdx = 0;
					}else if(nIdx >= 1){
						nIdx = nIdx + 1;
					}

					nCmdList[i] = nIdx;
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

			return nCmdList;
		}
		/// <summary>
		/// Moves one row within the current list and selects it at its new position; an
		/// out-of-range source index returns without change.
		/// </summary>
		private void UpDownViewTabListBoxItem(int nSelectedIdx, int nInsertIdx)
		{
			// nSelectedIdx…移動するアイテムのインデックス
			// nInsertIdx…移動先のアイテムのインデックス
			try{
				// Only the upper bound is checked here; the callers pass either a row under the
				// pointer or a selection that their buttons' enable rules keep valid.
				if(nSelectedIdx >= lstbCurrentCmd.Items.Count){
					return;
				}
				// 表示コマンド一覧から移動するアイテムを取得
				ListViewItem item = (ListViewItem)lstbCurrentCmd.Items[nSelectedIdx];
				if(item == null)
					return;

				// アイテムの移動
				lstbCurrentCmd.BeginUpdate();
				lstbCurrentCmd.Items.Remove(item);
				int nNewIdx  = nInsertIdx;
				// Removing the item first shifts every later row up by one, so a downward target
				// is reduced by one; for example, moving 1 toward 4 reinserts at 3.
				if(nSelectedIdx < nInsertIdx){
					nNewIdx = nInsertIdx-1;
				}
				lstbCurrentCmd.Items.Insert(nNewIdx, item);
				// 移動したアイテムを選択状態にする
				lstbCurrentCmd.ClearSelected();
				lstbCurrentCmd.SelectedIndex = nNewIdx;
				lstbCurrentCmd.EndUpdate();

			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Moves an item from the available list into the current list at nInsertIdx and returns
		/// true on success; a refused separator or an out-of-range index returns false with no
		/// change.
		/// </summary>
		private bool AddViewTabListBox(int nSelectedIdx, int nInsertIdx)
		{
			// nSelectedIdx…選択されているアイテムのインデックス
			// nInsertIdx…挿入先のアイテムのインデックス
			bool bResult = false;

			try{
				// An index of -1 is not rejected here; the indexer throws, and the exception is
				// caught and logged, so the method returns false.
				if(nSelectedIdx >= lstbAvailableCmd.Items.Count){
					return false;
				}
				// 選択肢から追加するアイテムを取得
				ListViewItem item = (ListViewItem)lstbAvailableCmd.Items[nSelectedIdx];
				if(item == null)
					return false;

				// The separator row refuses further clones once the cap is reached.
				if(item.Index == 0 && nCountDelimiter >= nCountBaseItem){
					return false;
				}

				// The separator is cloned and stays in the available list, while a command is
				// taken out of it, so every command exists in only one list.
				lstbAvailableCmd.BeginUpdate();
				lstbCurrentCmd.BeginUpdate();

				// 表示コマンド一覧に移動するアイテムを挿入する
				if(item.Index == 0){
					// -----をクローンにする
					item = (ListViewItem)item.Clone();
					nCountDelimiter++;
				}else{
					// 利用可能なコマンド一覧からアイテムを削除する
					lstbAvailableCmd.Items.Remove(item);
				}

				// 表示するコマンド一覧にアイテムを挿入する
				lstbCurrentCmd.Items.Insert(nInsertIdx, item);

				// 利用可能なコマンド一覧の選択肢
				lstbAvailableCmd.ClearSelected();
				// When the last available row was removed, the selection moves back one; for
				// example, with 3 rows and row 2 taken, row 1 is selected.
				if(nSelectedIdx >= lstbAvailableCmd.Items.Count){
					lstbAvailableCmd.SelectedIndex = nSelectedIdx-1;
				}else{
					lstbAvailableCmd.SelectedIndex = nSelectedIdx;
				}

				lstbAvailableCmd.EndUpdate();
				lstbCurrentCmd.EndUpdate();

				bResult = true;

			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

			return bResult;
		}
		/// <summary>
		/// Removes a row from the current list and returns it to the available list in base order,
		/// or simply drops it if it is a separator clone.
		/// </summary>
		private bool DelViewTabListBox(int nSelectedIdx)
		{
			// nSelectedIdx…選択されているアイテムのインデックス
			bool bResult = false;

			try{
				if(nSelectedIdx >= lstbCurrentCmd.Items.Count){
					return false;
				}
				// 表示コマンド一覧から削除するアイテムを取得
				ListViewItem item = (ListViewItem)lstbCurrentCmd.Items[nSelectedIdx];
				if(item == null)
					return false;

				lstbAvailableCmd.BeginUpdate();
				lstbCurrentCmd.BeginUpdate();

				// 表示コマンド一覧のアイテムの削除
				lstbCurrentCmd.Items.Remove(item);

				// 利用可能なコマンド一覧に移動するアイテムを挿入する
				int dropIdx = 0;
				// Index -1 marks a clone; any other row is a base command, or the base separator
				// if the closing row itself was passed in.
				if(item.Index != -1){
					int count = lstbAvailableCmd.Items.Count;
					for(int j = 0 ; j < count; j++)
					{
						// 利用可能なコマンド一覧からアイテムのListViewのインデックスを取得
						ListViewItem clmh = (ListViewItem)lstbAvailableCmd.Items[j];
						// The insertion point is the count of available rows whose base Index is
						// not greater than the item's; with rows 0, 2 and 5, an item of Index 3
						// goes in at position 2.
						if(item.Index < clmh.Index){
							break;
						}else{
							dropIdx++;
						}
					}
					lstbAvailableCmd.Items.Insert(dropIdx, item);
				}else{
					// -----を削除する
					if(nCountDelimiter > 0){
						nCountDelimiter--;
					}
				}

				// 利用可能なコマンド一覧の選択肢
				lstbAvailableCmd.ClearSelected();
				// For a removed clone dropIdx stays 0, so the separator row is selected in the
				// available list.
				lstbAvailableCmd.SelectedIndex = dropIdx;

				// 表示するコマンド一覧の選択肢
				lstbCurrentCmd.ClearSelected();
				// Reselects the same position, which now holds the following row or the closing
				// separator.
				lstbCurrentCmd.SelectedIndex = nSelectedIdx;

				lstbAvailableCmd.EndUpdate();
				lstbCurrentCmd.EndUpdate();

				bResult = true;
				
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

			return bResult;
		}
		/// <summary>
		/// Auto-scrolls the current list by one row per call while the pointer is above or below it
		/// and within its horizontal span; it is driven by repeated QueryContinueDrag events.
		/// </summary>
		private void ScrollViewTabListBox()
		{
			try{
				Rectangle rt = lstbCurrentCmd.ClientRectangle;
				rt = lstbCurrentCmd.RectangleToScreen(rt);

				Point p		= Control.MousePosition;			// マウスポインタのスクリーン座標

				// Both the list bounds and the pointer are in screen coordinates, so they can be
				// compared directly.
				if(rt.Top > p.Y && rt.Left < p.X && rt.Right > p.X)
				{
					if(lstbCurrentCmd.TopIndex > 0)
					{
						Module1.Sleep(70);
						lstbCurrentCmd.TopIndex--;
					}
				}else if(rt.Bottom < p.Y && rt.Left < p.X && rt.Right > p.X)
				{
					// Downward scrolling stops once TopIndex reaches Count minus 7; with 10 rows,
					// TopIndex stops at 3.
					if(lstbCurrentCmd.TopIndex < lstbCurrentCmd.Items.Count-7)
					{
						Module1.Sleep(70);
						lstbCurrentCmd.TopIndex++;
					}
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Records the row under the pointer and an inset rectangle around it; if there is no row,
		/// the drag is disarmed.
		/// </summary>
		private void ReadyDragDropViewTabListBox(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				ListBox lstbCtrl = (ListBox)sender;

				// マウスの下に表示されている一覧表示ボックスのアイテムのインデックスが返る、カーソルの下に何もない場合は ListBox.NoMatches が返る
				nDragItemIdx = lstbCtrl.IndexFromPoint(e.X, e.Y);

				if(nDragItemIdx != ListBox.NoMatches){
					rectNoMove = lstbCtrl.GetItemRectangle(nDragItemIdx);

					// ドラッグ禁止領域を少し小さくする
					Rectangle tmp = rectNoMove;
					// The rectangle keeps the full width but loses 2 pixels at the top and bottom;
					// an 18-pixel row at Y 36 becomes Y 38 with height 14.
					rectNoMove = new Rectangle(tmp.X, tmp.Y+2, tmp.Width, tmp.Height-4);
				}else{
					rectNoMove = Rectangle.Empty;
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Disarms any pending drag.
		/// </summary>
		private void CancelDragDropViewTabListBox(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			rectNoMove = Rectangle.Empty;
		}
		/// <summary>
		/// Runs on every move with the left button held; the drag starts only while armed and once
		/// the pointer has left the recorded row rectangle.
		/// </summary>
		private void StartDragDropViewTabListBox(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				// ドラッグ開始
				if(rectNoMove != Rectangle.Empty && !rectNoMove.Contains(e.X, e.Y))
				{
					// 移動するアイテム
					ListBox lstbCtrl = (ListBox)sender;

					// The ListViewItem object itself is the drag data, but the drop handlers use
					// only nDragItemIdx and the flag, never the data's contents.
					ListViewItem item = (ListViewItem)lstbCtrl.Items[nDragItemIdx];

					// DoDragDrop does not return until the drag ends. The drop handlers therefore
					// read nDragItemIdx from the mouse-down and bDragItemCurrentCmd from the move
					// handler, which sets it before calling here.
					DragDropEffects dde = lstbCtrl.DoDragDrop(item,
						DragDropEffects.All);

					// Focus returns to the source list after the drag ends.
					lstbCtrl.Focus();

				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/*******************
		  再生タブ
		 *******************/
		private void InitPlayTabComboBox(int nVal, ComboBox cmbCtrl)
		{
			// Selects the first item whose numeric text equals nVal; if none matches, the current
			// selection is left untouched.
			try{
				for(int i = 0 ; i < cmbCtrl.Items.Count ; i++)
				{
					// コンボボックスのデータをボタンの連続再生の有無の値に変換
					int nComboVal = this.GetPlayTabComboBoxItemToInt(cmbCtrl, i);

					// ボタンの連続再生の有無の値とコンボボックスのデータが同値の場合
					if(nComboVal == nVal){
						cmbCtrl.SelectedIndex = i;
						break;
					}
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Tries the stored or default value first, then falls back to the DEF_ resource value if
		/// nothing is selected; a stored 7 is not in the list of seconds and so falls back.
		/// </summary>
		private void InitPlayTabComboBox(bool bRegInit, int nRegVal, string strDefVal, ComboBox cmbCtrl)
		{
			try{

				// 初期化
				// 初期値はレジストリデータが初期化されてなければ、ヘルプ画面のデフォルトを参照する
				int val = nRegVal;

				// If the default resource also matches no item, the combo stays unselected, and
				// saving it stores 0.
				if (!bRegInit){
					val = Convert.ToInt32(this.GetStringResource(strDefVal));
				}
				InitPlayTabComboBox(val, cmbCtrl);

				// 選択されていない場合はデフォルトを選択する
				if(cmbCtrl.SelectedIndex == -1){
					// 項目のデフォルト値を取得
					val = Convert.ToInt32(this.GetStringResource(strDefVal));

					// デフォルト値でコンボボックスを作成しなおす
					InitPlayTabComboBox(val, cmbCtrl);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Stores the continue flag and both seconds values; an unselected combo is stored as 0 by
		/// GetPlayTabComboBoxItemToInt.
		/// </summary>
		private void SetRegDataPlayTab()
		{
			try{
				// レジストリにセットする
				m_icdRegData.SetContinue(chkContinue.Checked);
				// The selected item's text is converted back to an int, so the stored value is the
				// number of seconds shown, not the list position.
				m_icdRegData.SetSrhSkip(this.GetPlayTabComboBoxItemToInt(cmbSrhSkip, cmbSrhSkip.SelectedIndex));
				m_icdRegData.SetSrhBack(this.GetPlayTabComboBoxItemToInt(cmbSrhBack, cmbSrhBack.SelectedIndex));
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/*******************
		  メールタブ
		 *******************/
		private void SetRegDataMailTab()
		{
			// Stores the attach setting from the checkbox.
			try{

				// レジストリにセットする
				m_icdRegData.SetAtchTool(chkMailPlayerSend.Checked);
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}

		/*******************
		  ホットキータブ
		 *******************/
		
		// ホットキーを使用するにチェックボックスをクリックしたとき
		private void chkSetHotKey_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking reloads all six pairs from the stored values, discarding edits made in
			// the group, and the group's enabled state follows the checkbox.
			try{
				bool bChecked = chkSetHotKey.Checked;

				// ホットキーを使用しない場合、ホットキーグループを初期化する
				if(bChecked == false)
				{
					InitHotKeyTabGroup(true);
				}
				// 使用するチェックのチェック時にグループコントロールの有効を切り替える
				grpHotKey.Enabled = bChecked;
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		// 修飾キーにグレーが描画された場合、キーキーもグレーを描画する
		private void cmbModPlay_EnabledChanged(object sender, System.EventArgs e)
		{
			// These six handlers run when a modifier combo raises EnabledChanged and reapply the
			// rule that F-key-only rows have no key combo or plus sign.
			ChangeEnableHotKeyTabKeyComboBox(this.cmbPlayKey, this.lblPlayPlus, cmbPlayMod.SelectedIndex);
		}
		private void cmbModStop_EnabledChanged(object sender, System.EventArgs e)
		{
			ChangeEnableHotKeyTabKeyComboBox(this.cmbStopKey, this.lblStopPlus, cmbStopMod.SelectedIndex);
		}
		private void cmbModSrhSKip_EnabledChanged(object sender, System.EventArgs e)
		{
			ChangeEnableHotKeyTabKeyComboBox(this.cmbSrhSKipKey, this.lblSrhSkipPlus, cmbSrhSKipMod.SelectedIndex);
		}
		private void cmbModSrhBack_EnabledChanged(object sender, System.EventArgs e)
		{
			ChangeEnableHotKeyTabKeyComboBox(this.cmbSrhBackKey, this.lblSrhBackPlus, cmbSrhBackMod.SelectedIndex);
		}
		private void cmbModMsgSkip_EnabledChanged(object sender, System.EventArgs e)
		{
			ChangeEnableHotKeyTabKeyComboBox(this.cmbMsgSkipKey, this.lblMsgSkipPlus, cmbMsgSkipMod.SelectedIndex);
		}
		private void cmbModMsgBack_EnabledChanged(object sender, System.EventArgs e)
		{
			ChangeEnableHotKeyTabKeyComboBox(this.cmbMsgBackKey, this.lblMsgBackPlus, cmbMsgBackMod.SelectedIndex);
		}
		// 値をバリデートする
		private void hotKey_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 重複チェック
			if(!CheckDuplicationHotKeyComboBox()){
				// Cancelling Validating keeps focus on the hot key tab; Cancel and Help still work
				// because their CausesValidation is false.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Selects the first item whose table value equals nVal, comparing values rather than
		/// positions.
		/// </summary>
		private void InitHotKeyTabComboBox(int nVal, ComboBox cmbCtrl)
		{
			try{
				for(int i = 0 ; i < cmbCtrl.Items.Count ; i++)
				{
					// コンボボックスのデータを値に変換
					int nComboVal = this.GetHotKeyTabComboBoxItemToInt(cmbCtrl, i);

					// 値とコンボボックスのデータが同値の場合
					if(nComboVal == nVal){
						cmbCtrl.SelectedIndex = i;
						break;
					}
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Same fallback as the play tab: stored or default value first, then the DEF_ resource
		/// value if nothing was selected.
		/// </summary>
		private void InitHotKeyTabComboBox(bool bRegInit, int nRegVal, string strDefVal, ComboBox cmbCtrl)
		{
			try{

				// val値の初期化
				// 初期値はレジストリデータが初期化されてなければ、ヘルプ画面のデフォルトを参照する
				int val = nRegVal;

				if (!bRegInit){
					val = Convert.ToInt32(this.GetStringResource(strDefVal));
				}
				InitHotKeyTabComboBox(val, cmbCtrl);

				// 選択されていない場合はデフォルトを選択する
				if(cmbCtrl.SelectedIndex == -1){
					// 項目のデフォルト値を取得
					val = Convert.ToInt32(this.GetStringResource(strDefVal));

					// デフォルト値でコンボボックスを作成しなおす
					InitHotKeyTabComboBox(val, cmbCtrl);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Sets up a key combo according to the already-selected modifier, so the modifier combo
		/// for the row must be initialised first.
		/// </summary>
		private void InitHotKeyTabKeyComboBox(bool bRegInit, int nRegVal, string strDefVal, ComboBox cmbCtrl, int nSelectedIdx)
		{
			try{

				bool bEnable = true;

				// Positions 6 to 17 of the modifier list are F1 to F12 on their own; such a row
				// has no key, so the key combo is cleared and disabled.
				if(nSelectedIdx > 5 && nSelectedIdx < 18){
					// 修飾キーが Ctrl～Shift+Alt+Win、Ctrl+Alt～Shift+Winの場合
					// Alt GrやWinキーはWindows側で他のコマンドで使用されているため登録失敗
					// Shift+Ctrl+Altを押下していると、F1などがWindows側で横取りされてしまう為登録失敗
					bEnable = false;

					cmbCtrl.SelectedIndex = -1;

				}else{
					bEnable = true;

					// For a real modifier, the key combo is selected from the stored or default
					// value.
					InitHotKeyTabComboBox(bRegInit, nRegVal, strDefVal, cmbCtrl);
				}
				cmbCtrl.Enabled = bEnable;
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Stores each combo's table value, not its position; an unselected combo is stored as 0.
		/// </summary>
		private void SetRegDataHotKeyTab()
		{
			try{
				// レジストリにセットする
				m_icdRegData.SetSetHotKey(chkSetHotKey.Checked);
				m_icdRegData.SetAutoSrhBack(chkAutoSrhBack.Checked);
				m_icdRegData.SetPlayMod(this.GetHotKeyTabComboBoxItemToInt(cmbPlayMod, cmbPlayMod.SelectedIndex));
				m_icdRegData.SetPlayKey(this.GetHotKeyTabComboBoxItemToInt(cmbPlayKey, cmbPlayKey.SelectedIndex));
				m_icdRegData.SetStopMod(this.GetHotKeyTabComboBoxItemToInt(cmbStopMod, cmbStopMod.SelectedIndex));
				m_icdRegData.SetStopKey(this.GetHotKeyTabComboBoxItemToInt(cmbStopKey, cmbStopKey.SelectedIndex));
				m_icdRegData.SetSrhSkipMod(this.GetHotKeyTabComboBoxItemToInt(cmbSrhSKipMod, cmbSrhSKipMod.SelectedIndex));
				m_icdRegData.SetSrhSkipKey(this.GetHotKeyTabComboBoxItemToInt(cmbSrhSKipKey, cmbSrhSKipKey.SelectedIndex));
				m_icdRegData.SetSrhBackMod(this.GetHotKeyTabComboBoxItemToInt(cmbSrhBackMod, cmbSrhBackMod.SelectedIndex));
				m_icdRegData.SetSrhBackKey(this.GetHotKeyTabComboBoxItemToInt(cmbSrhBackKey, cmbSrhBackKey.SelectedIndex));
				m_icdRegData.SetMsgSkipMod(this.GetHotKeyTabComboBoxItemToInt(cmbMsgSkipMod, cmbMsgSkipMod.SelectedIndex));
				m_icdRegData.SetMsgSkipKey(this.GetHotKeyTabComboBoxItemToInt(cmbMsgSkipKey, cmbMsgSkipKey.SelectedIndex));
				m_icdRegData.SetMsgBackMod(this.GetHotKeyTabComboBoxItemToInt(cmbMsgBackMod, cmbMsgBackMod.SelectedIndex));
				m_icdRegData.SetMsgBackKey(this.GetHotKeyTabComboBoxItemToInt(cmbMsgBackKey, cmbMsgBackKey.SelectedIndex));

			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		// コンボボックスのデータをホットキーの値に変換
		private int GetHotKeyTabComboBoxItemToInt(ComboBox cmbCtrl, int nIdx )
		{
			// Returns 0 when nothing is selected or when the text is not in htHotKey, since a
			// missing entry reads as null and converts to 0.
			int nVal = 0;

			try{
				if(nIdx >= 0){
					// コンボボックスから値を取得
					string strSelectedItem = (string)cmbCtrl.Items[nIdx];
					// Hashtableから値を取得
					nVal = Convert.ToInt32(htHotKey[strSelectedItem]);
				}
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
			return nVal;
		}

		// 修飾キーの状態からキーキーの有効無効を切り替える
		private void ChangeHotKeyTabKeyComboBox(string strDefVal, ComboBox cmbCtrl, int nSelectedIdx)
		{
			// Runs when a modifier changes: an F-key modifier clears and disables the key combo,
			// and any other modifier gives an empty key combo the row's resource default.
			try{
				bool bEnable = true;

				if(nSelectedIdx > 5 && nSelectedIdx < 18){
					// 修飾キーが Ctrl～Shift+Alt+Win、Ctrl+Alt～Shift+Winの場合
					// Alt GrやWinキーはWindows側で他のコマンドで使用されているため登録失敗
					// Shift+Ctrl+Altを押下していると、F1などがWindows側で横取りされてしまう為登録失敗
					bEnable = false;

					cmbCtrl.SelectedIndex = -1;

				}else{
					bEnable = true;

					// 選択されていない場合はデフォルトを選択する
					if(cmbCtrl.SelectedIndex == -1){
						// bRegInit false with a stored value of 0 forces the DEF_ resource default
						// to be used.
						InitHotKeyTabComboBox(false, 0, strDefVal, cmbCtrl);
					}
				}
				cmbCtrl.Enabled = bEnable;
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		// ボタンの有効無効を切り替える
		private void ChangeEnableHotKeyTabKeyComboBox(ComboBox cmbMod, Label lblPlus, int nSelectedIdx)
		{
			// Despite its name, cmbMod receives the row's key combo; that combo and the plus label
			// are enabled unless the modifier index is in the F-key range 6 to 17.
			try{
				bool bEnable = true;

				if(nSelectedIdx > 5 && nSelectedIdx < 18){
					// 修飾キーが Ctrl～Shift+Alt+Win、Ctrl+Alt～Shift+Winの場合
					// Alt GrやWinキーはWindows側で他のコマンドで使用されているため登録失敗
					// Shift+Ctrl+Altを押下していると、F1などがWindows側で横取りされてしまう為登録失敗
					bEnable = false;
				}else{
					bEnable = true;
				}
				cmbMod.Enabled = bEnable;
				lblPlus.Enabled= bEnable;
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Registers all six hot keys in one call and returns its result; any exception makes it
		/// return false, which keeps the dialog open.
		/// </summary>
		private unsafe bool SetHotKey()
		{
			bool bResult = false;

			try{
				// [ OK ]をクリック時、ホットキーを書き換える

				// ホットキーの登録
				ICDHK_HOTKEY_ID[]	nIdList = {ICDHK_HOTKEY_ID.ICDHK_ID_PLAY, ICDHK_HOTKEY_ID.ICDHK_ID_STOP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_BACK, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_BACK};
				// The three arrays run in parallel in the order play, stop, search skip, search
				// back, message skip, message back; an F-key row passes the key's table value as
				// the modifier and 0 as the code.
				int [] nMods = new int[6] {GetHotKeyTabComboBoxItemToInt(cmbPlayMod    , cmbPlayMod.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbStopMod    , cmbStopMod.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbSrhSKipMod , cmbSrhSKipMod.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbSrhBackMod , cmbSrhBackMod.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbMsgSkipMod , cmbMsgSkipMod.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbMsgBackMod , cmbMsgBackMod.SelectedIndex)};
				int [] nCods = new int[6] {GetHotKeyTabComboBoxItemToInt(cmbPlayKey   , cmbPlayKey.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbStopKey   , cmbStopKey.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbSrhSKipKey, cmbSrhSKipKey.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbSrhBackKey, cmbSrhBackKey.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbMsgSkipKey, cmbMsgSkipKey.SelectedIndex),
					GetHotKeyTabComboBoxItemToInt(cmbMsgBackKey, cmbMsgBackKey.SelectedIndex)};


				// A new IcdApHotKey is created for each call, bound to the main window handle.
				IcdApHotKey icdHk = new IcdApHotKey(m_hWndMainForm);
				
				bResult = icdHk.UpdateHotKey(nIdList, nMods, nCods);


			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
			return bResult;
		}

		// ホットキーを解除する
		private unsafe bool CancelHotKey()
		{
			// Unregisters the same six IDs in the same order as SetHotKey; the result is returned
			// but btnOK_Click does not check it.
			bool bResult = false;
			try{
				// ホットキーの解除
				ICDHK_HOTKEY_ID[]	nIdList = {ICDHK_HOTKEY_ID.ICDHK_ID_PLAY, ICDHK_HOTKEY_ID.ICDHK_ID_STOP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_SRH_BACK, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_SKIP, ICDHK_HOTKEY_ID.ICDHK_ID_MSG_BACK};

				IcdApHotKey icdHk = new IcdApHotKey(m_hWndMainForm);

				bResult = icdHk.CancelHotKey(nIdList);
			}catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

			return bResult;
		}
	
		/*******************
		  リソース・初期化
		 *******************/
		// 文字列リソースを読み込む
		private void LoadStringResources()
		{
			// Fills every caption from the string resources; it is called only by the
			// handle-taking constructor, after the resource managers exist.
			this.Text = this.GetStringResource("MENU_STR_CHANGE_SET");
			btnOK.Text = this.GetStringResource("FORM_BTN_OK");
			btnCancel.Text = this.GetStringResource("FORM_BTN_CANCEL");
			btnHelp.Text = this.GetStringResource("MENU_HELP");
			btnUp.Text = this.GetStringResource("FORM_OP_BTN_UP");
			btnDown.Text = this.GetStringResource("FORM_W_BTN_DOWN");
			btnAdd.Text = this.GetStringResource("FORM_OP_BTN_ADD");
			btnDel.Text = this.GetStringResource("FORM_OP_BTN_DEL");
			btnDefaultPcSave.Text = this.GetStringResource("FORM_OP_BTN_DEFAULT");
			// All five default buttons share one caption, read once.
			btnDefaultView.Text = btnDefaultPcSave.Text;
			btnDefaultPlay.Text = btnDefaultPcSave.Text;
			btnDefaultMail.Text = btnDefaultPcSave.Text;
			btnDefaultHotKey.Text = btnDefaultPcSave.Text;

			// 保存タブ
			pcSave.Text = this.GetStringResource("FORM_OP_TAB_PCSAVE");
			lblExpPcSave.Text = this.GetStringResource("FORM_OP_EXP_PCSAVE");
			lblEx.Text = this.GetStringResource("FORM_OP_EX");
			grpSaveFilename.Text = this.GetStringResource("FORM_OP_GRP_SAVEFILENAME");
			grpSaveAction.Text = this.GetStringResource("FORM_OP_GRP_SAVEACTION");
			chkModel.Text = this.GetStringResource("FORM_OP_CHK_MODEL");
			chkFolderNo.Text = this.GetStringResource("FORM_OP_CHK_FOLDERNO");
			chkFolderTitle.Text = this.GetStringResource("FORM_OP_CHK_FOLDERTITLE");
			chkMsgNo.Text = this.GetStringResource("FORM_OP_CHK_MSGNO");
			chkUsername.Text = this.GetStringResource("FORM_OP_CHK_USERNAME");
			chkTitle.Text = this.GetStringResource("FORM_OP_CHK_TITLE");
			chkRecMode.Text = this.GetStringResource("FORM_OP_CHK_RECMODE");
			chkRecDate.Text = this.GetStringResource("FORM_OP_CHK_RECDATE");
			chkRecTime.Text = this.GetStringResource("FORM_OP_CHK_RECTIME");
			chkWav.Text = this.GetStringResource("FORM_OP_CHK_WAV");

			// 表示タブ
			view.Text = this.GetStringResource("FORM_OP_TAB_VIEW");
			lblExpView.Text = this.GetStringResource("FORM_OP_EXP_VIEW");
			lblCurrentCmd.Text = this.GetStringResource("FORM_OP_CURRENTCMD");
			lblAvailableCmd.Text = this.GetStringResource("FORM_OP_AVAILABLECMD");
			grpCmd.Text = this.GetStringResource("FORM_OP_GRP_CMD");
			chkShowMsg.Text = this.GetStringResource("FORM_OP_CHK_SHOWMSG");

			// 再生タブ
			play.Text = this.GetStringResource("FORM_OP_TAB_PLAY");
			lblExpPlay.Text = this.GetStringResource("FORM_OP_EXP_PLAY");
			lblSkip.Text = this.GetStringResource("MENU_STR_EASY_SEARCH_FW");
			lblBack.Text = this.GetStringResource("MENU_STR_EASY_SEARCH_BW");
			chkContinue.Text = this.GetStringResource("FORM_OP_CHK_CONTINUE");
			grpContinue.Text = this.GetStringResource("FORM_OP_GRP_CONTINUE");
			grpESearch.Text = this.GetStringResource("FORM_OP_GRP_ESEARCH");

			// メールタブ
			mail.Text = this.GetStringResource("FORM_OP_TAB_MAIL");
			lblExpMail.Text = this.GetStringResource("FORM_OP_EXP_MAIL");
			grpMail.Text = this.GetStringResource("FORM_OP_GRP_MAIL");
			chkMailPlayerSend.Text = this.GetStringResource("FORM_OP_CHK_MAILPLAYERSEND");
			lblMailExplan.Text = this.GetStringResource("FORM_OP_MAIL_EXPLAN");
			lblMailCaution.Text = this.GetStringResource("FORM_OP_MAIL_CAUTION");

			// ホットキータブ
			hotKey.Text = this.GetStringResource("FORM_OP_TAB_HOTKEY");
			lblExpHotKey.Text = this.GetStringResource("FORM_OP_EXP_HOTKEY");
			grpHotKey.Text = this.GetStringResource("FORM_OP_GRP_HOTKEY");
			chkSetHotKey.Text = this.GetStringResource("FORM_OP_CHK_SETHOTKEY");
			chkAutoSrhBack.Text = this.GetStringResource("FORM_OP_CHK_AUTOSRHBACK");
			lblPlay.Text = this.GetStringResource("HOTKEY_ID_STRING_PLAY");
			lblStop.Text = this.GetStringResource("HOTKEY_ID_STRING_STOP");
			lblSrhSkip.Text = this.GetStringResource("MENU_STR_EASY_SEARCH_FW");
			lblSrhBack.Text = this.GetStringResource("MENU_STR_EASY_SEARCH_BW");
			lblMsgSkip.Text = this.GetStringResource("HOTKEY_ID_STRING_MSG_SKIP");
			lblMsgBack.Text = this.GetStringResource("HOTKEY_ID_STRING_MSG_BACK");
			// The plus labels are fixed text, not resources.
			lblPlayPlus.Text = "+";
			lblStopPlus.Text = "+";
			lblSrhSkipPlus.Text = "+";
			lblSrhBackPlus.Text = "+";
			lblMsgSkipPlus.Text = "+";
			lblMsgBackPlus.Text = "+";
		}

		// 画像リソースを読み込む: 画像が無ければ空のまま
		private void LoadImageResources()
		{
			// A missing image gives null from GetImageResource, and the picture box is left empty.
			pctIconPcSave.Image = this.GetImageResource("OPTION_PCSAVE");
			pctIconView.Image = this.GetImageResource("OPTION_VIEW");
			pctIconPlay.Image = this.GetImageResource("OPTION_PLAY");
			pctIconMail.Image = this.GetImageResource("OPTION_MAIL");
			pctIconHotKey.Image = this.GetImageResource("OPTION_HOTKEY");
		}

		// タブごとのヘルプ
		private void tabOption_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tab order is save, view, play, mail, hot keys, so their help IDs are 25 to 29.
			m_nHelpContextId = 25 + tabOption.SelectedIndex;
		}

		// プレーヤー添付: 添付の注意を表示する
		private void chkMailPlayerSend_Click(object sender, System.EventArgs e)
		{
			// The caution text is shown only while attaching is checked.
			lblMailCaution.Visible = chkMailPlayerSend.Checked;
		}

		// 修飾キーの選択でキーキーを切り替える
		private void cmbModPlay_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clears or defaults the key combo first, then sets its enabled state; both calls use
			// the modifier's new index.
			ChangeHotKeyTabKeyComboBox("DEF_PLAY_KEY", cmbPlayKey, cmbPlayMod.SelectedIndex);
			ChangeEnableHotKeyTabKeyComboBox(cmbPlayKey, lblPlayPlus, cmbPlayMod.SelectedIndex);
		}
		private void cmbModStop_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ChangeHotKeyTabKeyComboBox("DEF_STOP_KEY", cmbStopKey, cmbStopMod.SelectedIndex);
			ChangeEnableHotKeyTabKeyComboBox(cmbStopKey, lblStopPlus, cmbStopMod.SelectedIndex);
		}
		private void cmbModSrhSKip_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ChangeHotKeyTabKeyComboBox("DEF_SRH_SKIP_KEY", cmbSrhSKipKey, cmbSrhSKipMod.SelectedIndex);
			ChangeEnableHotKeyTabKeyComboBox(cmbSrhSKipKey, lblSrhSkipPlus, cmbSrhSKipMod.SelectedIndex);
		}
		private void cmbModSrhBack_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ChangeHotKeyTabKeyComboBox("DEF_SRH_BACK_KEY", cmbSrhBackKey, cmbSrhBackMod.SelectedIndex);
			ChangeEnableHotKeyTabKeyComboBox(cmbSrhBackKey, lblSrhBackPlus, cmbSrhBackMod.SelectedIndex);
		}
		private void cmbModMsgSkip_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ChangeHotKeyTabKeyComboBox("DEF_MSG_SKIP_KEY", cmbMsgSkipKey, cmbMsgSkipMod.SelectedIndex);
			ChangeEnableHotKeyTabKeyComboBox(cmbMsgSkipKey, lblMsgSkipPlus, cmbMsgSkipMod.SelectedIndex);
		}
		private void cmbModMsgBack_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ChangeHotKeyTabKeyComboBox("DEF_MSG_BACK_KEY", cmbMsgBackKey, cmbMsgBackMod.SelectedIndex);
			ChangeEnableHotKeyTabKeyComboBox(cmbMsgBackKey, lblMsgBackPlus, cmbMsgBackMod.SelectedIndex);
		}

		// 表示項目のアイコン: メインツールバーのボタンの順 (削除ボタンを除く)
		private void CreateImageList()
		{
			// Holds exactly ten icons, so base command k (from 1 to 10) uses image k-1, the
			// resource TOOLBAR_CMD_(k+1).
			ilstCmd.Images.Clear();
			for(int i = 0; i < 10; i++)
			{
				Image img = this.GetImageResource("TOOLBAR_CMD_" + (i + 2));
				// A blank 16 by 16 bitmap stands in for a missing image so that later image
				// indices do not shift.
				ilstCmd.Images.Add(img != null ? img : new Bitmap(16, 16));
			}
		}

		// 基本の表示項目: 0 は区切り線、1～10 はツールバーのボタン (Tag 2～11)
		private void CreateBaseListView()
		{
			// The array order defines base indices 1 to 10 and each item's stored value;
			// MENU_STR_SELECT_ICD is base item 3, uses image 2 and is stored as 4.
			string[] strCmd = {"MENU_STR_UNDO", "MENU_STR_ALLMSG_DELETE", "MENU_STR_SELECT_ICD", "MENU_STR_EXCHANGE_ICD",
				"MENU_STR_VOICE_RECOG", "MENU_STR_SEND_MSG", "MENU_STR_REC", "MENU_STR_CHANGE_SPLAY", "MENU_STR_CHANGE_SET", "MENU_STR_DISP_USING"};

			// This list view is never added to the form; it only owns the items so that each one
			// carries a fixed Index.
			lstvBaseCmd = new ListView();
			clmhBaseCmd = new ColumnHeader();
			lstvBaseCmd.Columns.Add(clmhBaseCmd);
			// The separator has no image (-1) and Index 0.
			lstvBaseCmd.Items.Add(new ListViewItem("----------", -1));
			for(int i = 0; i < strCmd.Length; i++)
			{
				lstvBaseCmd.Items.Add(new ListViewItem(this.GetStringResource(strCmd[i]), i));
			}
		}

		// 簡易サーチの秒数
		private string[] CreatePlayTabList()
		{
			// The ten seconds values offered by both play combos, parsed back with Convert.ToInt32
			// on save.
			return new string[] {"1", "2", "3", "4", "5", "10", "15", "20", "30", "60"};
		}

		// コンボボックスのデータを秒数に変換
		private int GetPlayTabComboBoxItemToInt(ComboBox cmbCtrl, int nIdx)
		{
			// Returns 0 when nothing is selected; otherwise the item text must be numeric.
			if(nIdx < 0){
				return 0;
			}
			return Convert.ToInt32((string)cmbCtrl.Items[nIdx]);
		}

		// ホットキーの文字列と値
		private void CreateHotKeyHashtable()
		{
			// Maps each modifier and key caption to its stored integer; the display lists and this
			// table must use identical strings.
			htHotKey = new Hashtable();
			// Combined entries equal the sum of their single parts: Ctrl+Alt is 2+1=3, and both
			// Shift pairs add 4 to Ctrl or Alt.
			htHotKey["Ctrl"] = 2;
			htHotKey["Alt"] = 1;
			htHotKey["Win"] = 8;
			htHotKey["Ctrl+Shift"] = 6;
			htHotKey["Alt+Shift"] = 5;
			htHotKey["Ctrl+Alt"] = 3;
			string[] strMods = CreateHotKeyTabModifierList();
			// Entries 6 to 17 (F1 to F12) take their System.Windows.Forms.Keys values through
			// Enum.Parse, so their names must match enum member names.
			for(int i = 6; i < strMods.Length; i++)
			{
				htHotKey[strMods[i]] = (int)Enum.Parse(typeof(Keys), strMods[i]);
			}
			// Key captions are likewise parsed as Keys members, which includes Space, the arrow
			// keys, Home, End and the letters A to Z.
			foreach(string strKey in CreateHotKeyTabKeyList())
			{
				htHotKey[strKey] = (int)Enum.Parse(typeof(Keys), strKey);
			}
		}

		// 修飾キー: 6～17 はファンクションキー単体 (キーキーなし)
		private string[] CreateHotKeyTabModifierList()
		{
			// Positions 0 to 5 are true modifiers and 6 to 17 are function keys used alone; the 5
			// and 18 bounds in the hot key methods depend on this order.
			return new string[] {"Ctrl", "Alt", "Win", "Ctrl+Shift", "Alt+Shift", "Ctrl+Alt",
				"F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12"};
		}

		// キーキー
		private string[] CreateHotKeyTabKeyList()
		{
			// 33 slots: seven named keys followed by the 26 letters.
			string[] strKeys = new string[33];
			string[] strOther = {"Space", "Up", "Down", "Right", "Left", "Home", "End"};
			strOther.CopyTo(strKeys, 0);
			for(int i = 0; i < 26; i++)
			{
				// Letters fill slots 7 onward; for example, i=2 puts "C" in slot 9.
				strKeys[7 + i] = ((char)('A' + i)).ToString();
			}
			return strKeys;
		}

		// bRegInit: true はレジストリの値、false はリソースのデフォルト
		private void InitPcSaveTab(bool bRegInit)
		{
			// chkMsgNo is not reset here, because the Load handler fixes it as checked and
			// disabled.
			InitCheckBox(bRegInit, m_icdRegData.GetModel(), "DEF_MODEL", chkModel);
			InitCheckBox(bRegInit, m_icdRegData.GetFolderNo(), "DEF_FOLDER_NO", chkFolderNo);
			InitCheckBox(bRegInit, m_icdRegData.GetFolderTitle(), "DEF_FOLDER_TITLE", chkFolderTitle);
			InitCheckBox(bRegInit, m_icdRegData.GetUsername(), "DEF_USERNAME", chkUsername);
			InitCheckBox(bRegInit, m_icdRegData.GetTitle(), "DEF_TITLE", chkTitle);
			InitCheckBox(bRegInit, m_icdRegData.GetRecMode(), "DEF_REC_MODE", chkRecMode);
			InitCheckBox(bRegInit, m_icdRegData.GetRecDate(), "DEF_REC_DATE", chkRecDate);
			InitCheckBox(bRegInit, m_icdRegData.GetRecTime(), "DEF_REC_TIME", chkRecTime);
			InitCheckBox(bRegInit, m_icdRegData.GetWavFormat(), "DEF_WAV_FORMAT", chkWav);
			// Rebuilt once at the end, because bInInitCtrl suppressed the per-checkbox updates.
			UpdateExString();
		}

		private void InitViewTab(bool bRegInit)
		{
			// The stored order and the resource default feed the same rebuild of both list boxes.
			InitViewTabListBox(bRegInit, m_icdRegData.GetCmdOrder(), "DEF_CMD_ORDER");
		}

		private void InitPlayTab(bool bRegInit)
		{
			// The continue checkbox and both seconds combos follow the same stored-or-default
			// rule.
			InitCheckBox(bRegInit, m_icdRegData.GetContinue(), "DEF_CONTINUE", chkContinue);
			InitPlayTabComboBox(bRegInit, m_icdRegData.GetSrhSkip(), "DEF_SRH_SKIP", cmbSrhSkip);
			InitPlayTabComboBox(bRegInit, m_icdRegData.GetSrhBack(), "DEF_SRH_BACK", cmbSrhBack);
		}

		private void InitMailTab(bool bRegInit)
		{
			// The caution label's visibility is synced here because setting Checked in code does
			// not raise the Click handler.
			InitCheckBox(bRegInit, m_icdRegData.GetAtchTool(), "DEF_ATCH_TOOL", chkMailPlayerSend);
			lblMailCaution.Visible = chkMailPlayerSend.Checked;
		}

		private void InitHotKeyTab(bool bRegInit)
		{
			// The enable checkbox is set before the group is filled, and its CheckedChanged
			// handler may already reload the group from stored values.
			InitCheckBox(bRegInit, m_icdRegData.GetSetHotKey(), "DEF_SET_HOT_KEY", chkSetHotKey);
			InitCheckBox(bRegInit, m_icdRegData.GetAutoSrhBack(), "DEF_AUTO_SRH_BACK", chkAutoSrhBack);
			// The group is then filled again with the requested source, so the default button's
			// values win over any reload done by that handler.
			InitHotKeyTabGroup(bRegInit);
			// Set again explicitly, because CheckedChanged does not fire when the checked state
			// does not change.
			grpHotKey.Enabled = chkSetHotKey.Checked;
		}

		// 6つのホットキーの修飾キーとキーキー
		private void InitHotKeyTabGroup(bool bRegInit)
		{
			// Each modifier is set before its key: InitHotKeyTabKeyComboBox needs the modifier's
			// SelectedIndex, and the modifier's change handler may pre-fill a default key that the
			// key call then replaces.
			InitHotKeyTabComboBox(bRegInit, m_icdRegData.GetPlayMod(), "DEF_PLAY_MOD", cmbPlayMod);
			InitHotKeyTabKeyComboBox(bRegInit, m_icdRegData.GetPlayKey(), "DEF_PLAY_KEY", cmbPlayKey, cmbPlayMod.SelectedIndex);
			InitHotKeyTabComboBox(bRegInit, m_icdRegData.GetStopMod(), "DEF_STOP_MOD", cmbStopMod);
			InitHotKeyTabKeyComboBox(bRegInit, m_icdRegData.GetStopKey(), "DEF_STOP_KEY", cmbStopKey, cmbStopMod.SelectedIndex);
			InitHotKeyTabComboBox(bRegInit, m_icdRegData.GetSrhSkipMod(), "DEF_SRH_SKIP_MOD", cmbSrhSKipMod);
			InitHotKeyTabKeyComboBox(bRegInit, m_icdRegData.GetSrhSkipKey(), "DEF_SRH_SKIP_KEY", cmbSrhSKipKey, cmbSrhSKipMod.SelectedIndex);
			InitHotKeyTabComboBox(bRegInit, m_icdRegData.GetSrhBackMod(), "DEF_SRH_BACK_MOD", cmbSrhBackMod);
			InitHotKeyTabKeyComboBox(bRegInit, m_icdRegData.GetSrhBackKey(), "DEF_SRH_BACK_KEY", cmbSrhBackKey, cmbSrhBackMod.SelectedIndex);
			InitHotKeyTabComboBox(bRegInit, m_icdRegData.GetMsgSkipMod(), "DEF_MSG_SKIP_MOD", cmbMsgSkipMod);
			InitHotKeyTabKeyComboBox(bRegInit, m_icdRegData.GetMsgSkipKey(), "DEF_MSG_SKIP_KEY", cmbMsgSkipKey, cmbMsgSkipMod.SelectedIndex);
			InitHotKeyTabComboBox(bRegInit, m_icdRegData.GetMsgBackMod(), "DEF_MSG_BACK_MOD", cmbMsgBackMod);
			InitHotKeyTabKeyComboBox(bRegInit, m_icdRegData.GetMsgBackKey(), "DEF_MSG_BACK_KEY", cmbMsgBackKey, cmbMsgBackMod.SelectedIndex);
		}

		// 同じ修飾キーとキーキーの組を2つの操作に使っていないか
		private bool CheckDuplicationHotKeyComboBox()
		{
			// Compares all 15 row pairs by selected positions, which works because every row
			// shares the same item lists.
			ComboBox[] cmbMod = {cmbPlayMod, cmbStopMod, cmbSrhSKipMod, cmbSrhBackMod, cmbMsgSkipMod, cmbMsgBackMod};
			ComboBox[] cmbKey = {cmbPlayKey, cmbStopKey, cmbSrhSKipKey, cmbSrhBackKey, cmbMsgSkipKey, cmbMsgBackKey};
			for(int i = 0; i < cmbMod.Length; i++)
			{
				for(int j = i + 1; j < cmbMod.Length; j++)
				{
					// Two rows match when both indices are equal; two rows with the same F-key
					// modifier both have key index -1 and so count as duplicates.
					if(cmbMod[i].SelectedIndex == cmbMod[j].SelectedIndex && cmbKey[i].SelectedIndex == cmbKey[j].SelectedIndex){
						return false;
					}
				}
			}
			return true;
		}

		// 保存ファイル名の例
		private void UpdateExString()
		{
			// Concatenates fragments in a fixed order, model first and record time last, for each
			// checked option, then appends the extension.
			StringBuilder strbExString = new StringBuilder();
			AppendExString(strbExString, "FORM_OP_EX_MODEL", chkModel);
			AppendExString(strbExString, "FORM_OP_EX_FOLDERNO", chkFolderNo);
			AppendExString(strbExString, "FORM_OP_EX_FOLDERTITLE", chkFolderTitle);
			AppendExString(strbExString, "FORM_OP_EX_MSGNO", chkMsgNo);
			AppendExString(strbExString, "FORM_OP_EX_USERNAME", chkUsername);
			AppendExString(strbExString, "FORM_OP_EX_TITLE", chkTitle);
			AppendExString(strbExString, "FORM_OP_EX_RECMODE", chkRecMode);
			AppendExString(strbExString, "FORM_OP_EX_RECDATE", chkRecDate);
			AppendExString(strbExString, "FORM_OP_EX_RECTIME", chkRecTime);
			// The extension follows the WAV checkbox: checked gives .wav, otherwise .dvf.
			strbExString.Append(chkWav.Checked ? ".wav" : ".dvf");
			lblExString.Text = strbExString.ToString();
		}

		/*******************
		  共通メソッド
		 *******************/
		// テキストを全て消す
		private void ClearText()
		{
			// 保存タブ
			btnDefaultPcSave.Text = "";
			// Blanks the captions of every tab's controls; the window title and the OK, Cancel and
			// Help buttons are not touched.
			lblExpPcSave.Text = "";
			lblEx.Text = "";
			chkModel.Text = "";
			chkFolderNo.Text = "";
			chkFolderTitle.Text = "";
			chkMsgNo.Text = "";
			chkUsername.Text = "";
			chkTitle.Text = "";
			chkRecMode.Text = "";
			chkRecDate.Text = "";
			chkRecTime.Text = "";
			chkWav.Text = "";
			grpSaveFilename.Text = "";
			grpSaveAction.Text = "";

			// 表示タブ
			btnDefaultView.Text = "";
			btnUp.Text = "";
			btnDown.Text = "";
			btnAdd.Text = "";
			btnDel.Text = "";
			lblExpView.Text = "";
			lblCurrentCmd.Text = "";
			lblAvailableCmd.Text = "";
			grpCmd.Text = "";
			chkShowMsg.Text = "";

			// 再生タブ
			btnDefaultPlay.Text = "";
			lblExpPlay.Text = "";
			lblSkip.Text = "";
			lblBack.Text = "";
			chkContinue.Text = "";
			grpContinue.Text = "";
			grpESearch.Text = "";

			// メールタブ
			lblExpMail.Text = "";
			grpMail.Text = "";
			chkMailPlayerSend.Text = "";
			lblMailExplan.Text = "";
			lblMailCaution.Text = "";
			btnDefaultMail.Text = "";

			// ホットキータブ
			btnDefaultHotKey.Text = "";
			lblExpHotKey.Text = "";
			lblPlay.Text = "";
			lblPlayPlus.Text = "";
			lblStop.Text = "";
			lblStopPlus.Text = "";
			lblSrhSkip.Text = "";
			lblSrhSkipPlus.Text = "";
			lblSrhBack.Text = "";
			lblSrhBackPlus.Text = "";
			lblMsgSkip.Text = "";
			lblMsgSkipPlus.Text = "";
			lblMsgBack.Text = "";
			lblMsgBackPlus.Text = "";
			chkSetHotKey.Text = "";
			chkAutoSrhBack.Text = "";
			grpHotKey.Text = "";
		}
		// [ヘルプ]ボタンを押した時の処理
		private void DisplayHelp()
		{
			// Opens help at the context ID kept in step with the selected tab.
			CHtmlHelper.Open((uint)m_nHelpContextId);

		}
	}
}
