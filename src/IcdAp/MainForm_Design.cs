/*
 * Builds the main window's controls, menus and image lists, and wires their events to MainForm
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IcdAp
{
	public partial class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Layout stays suspended on each panel until every child is added and configured.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.m_mainMenu = new System.Windows.Forms.MainMenu();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.contextMenu15 = new System.Windows.Forms.ContextMenu();
			this.menuItem128 = new System.Windows.Forms.MenuItem();
			this.menuItem142 = new System.Windows.Forms.MenuItem();
			this.menuItem252 = new System.Windows.Forms.MenuItem();
			this.menuItem253 = new System.Windows.Forms.MenuItem();
			this.menuItem254 = new System.Windows.Forms.MenuItem();
			this.menuItem255 = new System.Windows.Forms.MenuItem();
			this.menuItem256 = new System.Windows.Forms.MenuItem();
			this.menuItem257 = new System.Windows.Forms.MenuItem();
			this.menuItem261 = new System.Windows.Forms.MenuItem();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.contextMenu16 = new System.Windows.Forms.ContextMenu();
			this.menuItem269 = new System.Windows.Forms.MenuItem();
			this.menuItem271 = new System.Windows.Forms.MenuItem();
			this.menuItem280 = new System.Windows.Forms.MenuItem();
			this.menuItem281 = new System.Windows.Forms.MenuItem();
			this.menuItem282 = new System.Windows.Forms.MenuItem();
			this.menuItem283 = new System.Windows.Forms.MenuItem();
			this.menuItem284 = new System.Windows.Forms.MenuItem();
			this.menuItem285 = new System.Windows.Forms.MenuItem();
			this.menuItem286 = new System.Windows.Forms.MenuItem();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.imageList_toolBar_Dev_Pc = new System.Windows.Forms.ImageList(this.components);
			this.imageList_Save = new System.Windows.Forms.ImageList(this.components);
			this.imageList_Add = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu7 = new System.Windows.Forms.ContextMenu();
			this.menuItem195 = new System.Windows.Forms.MenuItem();
			this.menuItem196 = new System.Windows.Forms.MenuItem();
			this.menuItem197 = new System.Windows.Forms.MenuItem();
			this.menuItem198 = new System.Windows.Forms.MenuItem();
			this.menuItem199 = new System.Windows.Forms.MenuItem();
			this.menuItem200 = new System.Windows.Forms.MenuItem();
			this.menuItem201 = new System.Windows.Forms.MenuItem();
			this.menuItem202 = new System.Windows.Forms.MenuItem();
			this.PCFolderImgLst = new System.Windows.Forms.ImageList(this.components);
			this.PCFileLargeImgLst = new System.Windows.Forms.ImageList(this.components);
			this.PCFileSmallImgLst = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu3 = new System.Windows.Forms.ContextMenu();
			this.menuItem148 = new System.Windows.Forms.MenuItem();
			this.menuItem149 = new System.Windows.Forms.MenuItem();
			this.menuItem151 = new System.Windows.Forms.MenuItem();
			this.menuItem153 = new System.Windows.Forms.MenuItem();
			this.menuItem154 = new System.Windows.Forms.MenuItem();
			this.menuItem155 = new System.Windows.Forms.MenuItem();
			this.menuItem156 = new System.Windows.Forms.MenuItem();
			this.menuItem157 = new System.Windows.Forms.MenuItem();
			this.menuItem158 = new System.Windows.Forms.MenuItem();
			this.menuItem159 = new System.Windows.Forms.MenuItem();
			this.menuItem160 = new System.Windows.Forms.MenuItem();
			this.menuItem161 = new System.Windows.Forms.MenuItem();
			this.menuItem164 = new System.Windows.Forms.MenuItem();
			this.menuItem166 = new System.Windows.Forms.MenuItem();
			this.menuItem167 = new System.Windows.Forms.MenuItem();
			this.menuItem168 = new System.Windows.Forms.MenuItem();
			this.menuItem169 = new System.Windows.Forms.MenuItem();
			this.menuItem172 = new System.Windows.Forms.MenuItem();
			this.contextMenu8 = new System.Windows.Forms.ContextMenu();
			this.menuItem203 = new System.Windows.Forms.MenuItem();
			this.menuItem204 = new System.Windows.Forms.MenuItem();
			this.menuItem210 = new System.Windows.Forms.MenuItem();
			this.menuItem212 = new System.Windows.Forms.MenuItem();
			this.menuItem213 = new System.Windows.Forms.MenuItem();
			this.menuItem214 = new System.Windows.Forms.MenuItem();
			this.menuItem215 = new System.Windows.Forms.MenuItem();
			this.menuItem216 = new System.Windows.Forms.MenuItem();
			this.menuItem211 = new System.Windows.Forms.MenuItem();
			this.menuItem217 = new System.Windows.Forms.MenuItem();
			this.menuItem218 = new System.Windows.Forms.MenuItem();
			this.menuItem219 = new System.Windows.Forms.MenuItem();
			this.menuItem220 = new System.Windows.Forms.MenuItem();
			this.menuItem221 = new System.Windows.Forms.MenuItem();
			this.menuItem222 = new System.Windows.Forms.MenuItem();
			this.menuItem223 = new System.Windows.Forms.MenuItem();
			this.menuItem231 = new System.Windows.Forms.MenuItem();
			this.menuItem232 = new System.Windows.Forms.MenuItem();
			this.menuItem233 = new System.Windows.Forms.MenuItem();
			this.menuItem234 = new System.Windows.Forms.MenuItem();
			this.menuItem237 = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelDev3D = new System.Windows.Forms.Panel();
			this.panelDevList = new System.Windows.Forms.Panel();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.listView3 = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.panelDevInfo = new System.Windows.Forms.Panel();
			this.lblZanryou = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.m_toolBarDevice = new System.Windows.Forms.ToolBar();
			this.m_tbtnDeviceUp = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnDeviceDown = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnDeviceSort = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnDeviceNew = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnFolderIcon = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnDeviceView = new System.Windows.Forms.ToolBarButton();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem134 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem135 = new System.Windows.Forms.MenuItem();
			this.menuItem139 = new System.Windows.Forms.MenuItem();
			this.menuItem140 = new System.Windows.Forms.MenuItem();
			this.menuItem141 = new System.Windows.Forms.MenuItem();
			this.menuItem144 = new System.Windows.Forms.MenuItem();
			this.menuItem145 = new System.Windows.Forms.MenuItem();
			this.menuItem146 = new System.Windows.Forms.MenuItem();
			this.panel3 = new System.Windows.Forms.Panel();
			this.button2 = new VVEButton.VVEButton();
			this.button1 = new VVEButton.VVEButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelPC3D = new System.Windows.Forms.Panel();
			this.panelPCList = new System.Windows.Forms.Panel();
			this.listView2 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.treeView2 = new System.Windows.Forms.TreeView();
			this.panelPCInfo = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.m_toolBarPC = new System.Windows.Forms.ToolBar();
			this.m_tbtnPCCut = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnPCCopy = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnPCPast = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnPCSort = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnPCNew = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnPCView = new System.Windows.Forms.ToolBarButton();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.contextMenu13 = new System.Windows.Forms.ContextMenu();
			this.menuItem278 = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem49 = new System.Windows.Forms.MenuItem();
			this.menuItem50 = new System.Windows.Forms.MenuItem();
			this.menuItem56 = new System.Windows.Forms.MenuItem();
			this.menuItem60 = new System.Windows.Forms.MenuItem();
			this.menuItem68 = new System.Windows.Forms.MenuItem();
			this.menuItem79 = new System.Windows.Forms.MenuItem();
			this.menuItem84 = new System.Windows.Forms.MenuItem();
			this.menuItem86 = new System.Windows.Forms.MenuItem();
			this.menuItem87 = new System.Windows.Forms.MenuItem();
			this.menuItem88 = new System.Windows.Forms.MenuItem();
			this.menuItem91 = new System.Windows.Forms.MenuItem();
			this.contextMenu14 = new System.Windows.Forms.ContextMenu();
			this.menuItem279 = new System.Windows.Forms.MenuItem();
			this.menuItem93 = new System.Windows.Forms.MenuItem();
			this.menuItem94 = new System.Windows.Forms.MenuItem();
			this.menuItem119 = new System.Windows.Forms.MenuItem();
			this.menuItem136 = new System.Windows.Forms.MenuItem();
			this.menuItem138 = new System.Windows.Forms.MenuItem();
			this.menuItem137 = new System.Windows.Forms.MenuItem();
			this.menuItem150 = new System.Windows.Forms.MenuItem();
			this.menuItem152 = new System.Windows.Forms.MenuItem();
			this.menuItem162 = new System.Windows.Forms.MenuItem();
			this.menuItem163 = new System.Windows.Forms.MenuItem();
			this.menuItem170 = new System.Windows.Forms.MenuItem();
			this.menuItem171 = new System.Windows.Forms.MenuItem();
			this.menuItem173 = new System.Windows.Forms.MenuItem();
			this.menuItem174 = new System.Windows.Forms.MenuItem();
			this.menuItem175 = new System.Windows.Forms.MenuItem();
			this.menuItem176 = new System.Windows.Forms.MenuItem();
			this.menuItem177 = new System.Windows.Forms.MenuItem();
			this.menuItem178 = new System.Windows.Forms.MenuItem();
			this.menuItem179 = new System.Windows.Forms.MenuItem();
			this.menuItem180 = new System.Windows.Forms.MenuItem();
			this.menuItem181 = new System.Windows.Forms.MenuItem();
			this.menuItem182 = new System.Windows.Forms.MenuItem();
			this.menuItem183 = new System.Windows.Forms.MenuItem();
			this.menuItem187 = new System.Windows.Forms.MenuItem();
			this.menuItem251 = new System.Windows.Forms.MenuItem();
			this.menuItem205 = new System.Windows.Forms.MenuItem();
			this.menuItem206 = new System.Windows.Forms.MenuItem();
			this.menuItem207 = new System.Windows.Forms.MenuItem();
			this.menuItem208 = new System.Windows.Forms.MenuItem();
			this.menuItem209 = new System.Windows.Forms.MenuItem();
			this.menuItem235 = new System.Windows.Forms.MenuItem();
			this.menuItem236 = new System.Windows.Forms.MenuItem();
			this.menuItem238 = new System.Windows.Forms.MenuItem();
			this.menuItem239 = new System.Windows.Forms.MenuItem();
			this.menuItem240 = new System.Windows.Forms.MenuItem();
			this.menuItem241 = new System.Windows.Forms.MenuItem();
			this.menuItem242 = new System.Windows.Forms.MenuItem();
			this.menuItem243 = new System.Windows.Forms.MenuItem();
			this.menuItem244 = new System.Windows.Forms.MenuItem();
			this.panel7 = new System.Windows.Forms.Panel();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.panel6 = new System.Windows.Forms.Panel();
			this.trkBarDpc = new VVETrackBar.VVETrackBar();
			this.trkBarVolme = new VVETrackBar.VVETrackBar();
			this.button20 = new VVEButton.VVEButton();
			this.imageList_JumpF = new System.Windows.Forms.ImageList(this.components);
			this.button19 = new VVEButton.VVEButton();
			this.imageList_JumpR = new System.Windows.Forms.ImageList(this.components);
			this.button13 = new VVEButton.VVEButton();
			this.imageList_EsearchF = new System.Windows.Forms.ImageList(this.components);
			this.button12 = new VVEButton.VVEButton();
			this.imageList_EsearchR = new System.Windows.Forms.ImageList(this.components);
			this.button10 = new VVEButton.VVEButton();
			this.imageList_Play = new System.Windows.Forms.ImageList(this.components);
			this.button11 = new VVEButton.VVEButton();
			this.imageList_Stop = new System.Windows.Forms.ImageList(this.components);
			this.button9 = new VVEButton.VVEButton();
			this.imageList_Fw = new System.Windows.Forms.ImageList(this.components);
			this.button8 = new VVEButton.VVEButton();
			this.imageList_FileNext = new System.Windows.Forms.ImageList(this.components);
			this.button7 = new VVEButton.VVEButton();
			this.imageList_Re = new System.Windows.Forms.ImageList(this.components);
			this.button6 = new VVEButton.VVEButton();
			this.imageList_FileBefore = new System.Windows.Forms.ImageList(this.components);
			this.button22 = new VVEButton.VVEButton();
			this.imageList_Edit = new System.Windows.Forms.ImageList(this.components);
			this.button18 = new VVEButton.VVEButton();
			this.imageList_RepB = new System.Windows.Forms.ImageList(this.components);
			this.button17 = new VVEButton.VVEButton();
			this.imageList_RepA = new System.Windows.Forms.ImageList(this.components);
			this.button16 = new VVEButton.VVEButton();
			this.imageList_Repeat = new System.Windows.Forms.ImageList(this.components);
			this.button21 = new VVEButton.VVEButton();
			this.imageList_Combine = new System.Windows.Forms.ImageList(this.components);
			this.button3 = new VVEButton.VVEButton();
			this.imageList_Divide = new System.Windows.Forms.ImageList(this.components);
			this.button15 = new VVEButton.VVEButton();
			this.imageList_Speed = new System.Windows.Forms.ImageList(this.components);
			this.button14 = new VVEButton.VVEButton();
			this.imageList_Vup = new System.Windows.Forms.ImageList(this.components);
			this.button5 = new VVEButton.VVEButton();
			this.imageList_Mute = new System.Windows.Forms.ImageList(this.components);
			this.labelJump = new System.Windows.Forms.Label();
			this.labelEasySearch = new System.Windows.Forms.Label();
			this.labelRepeat = new System.Windows.Forms.Label();
			this.labelPlus200 = new System.Windows.Forms.Label();
			this.labelZero = new System.Windows.Forms.Label();
			this.labelMinus50 = new System.Windows.Forms.Label();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.labelVoiceUp = new System.Windows.Forms.Label();
			this.labelVolume = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.pnlSliderBar = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.lblPlayTitle = new System.Windows.Forms.Label();
			this.lblRecDateLabel = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblRecDate = new System.Windows.Forms.Label();
			this.lblNowLabel = new System.Windows.Forms.Label();
			this.lblNow = new System.Windows.Forms.Label();
			this.lblYoukenNo = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.pbState = new System.Windows.Forms.PictureBox();
			this.lblSep = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panelThumb3D = new System.Windows.Forms.Panel();
			this.lblThumbnail = new System.Windows.Forms.Label();
			this.m_toolBarMain = new System.Windows.Forms.ToolBar();
			this.m_tbtnMainDelete = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainUndo = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainAllSave = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainSelectIcd = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainSetupIcd = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainVoiceRecognition = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainMail = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainCDRec = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainSimplePlayer = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainOption = new System.Windows.Forms.ToolBarButton();
			this.m_tbtnMainHelp = new System.Windows.Forms.ToolBarButton();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu4 = new System.Windows.Forms.ContextMenu();
			this.menuItem224 = new System.Windows.Forms.MenuItem();
			this.menuItem225 = new System.Windows.Forms.MenuItem();
			this.menuItem226 = new System.Windows.Forms.MenuItem();
			this.menuItem227 = new System.Windows.Forms.MenuItem();
			this.menuItem228 = new System.Windows.Forms.MenuItem();
			this.menuItem229 = new System.Windows.Forms.MenuItem();
			this.menuItem230 = new System.Windows.Forms.MenuItem();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.menuItem147 = new System.Windows.Forms.MenuItem();
			this.contextMenu11 = new System.Windows.Forms.ContextMenu();
			this.menuItem266 = new System.Windows.Forms.MenuItem();
			this.menuItem267 = new System.Windows.Forms.MenuItem();
			this.menuItem246 = new System.Windows.Forms.MenuItem();
			this.menuItem268 = new System.Windows.Forms.MenuItem();
			this.menuItem270 = new System.Windows.Forms.MenuItem();
			this.menuItem290 = new System.Windows.Forms.MenuItem();
			this.menuItem291 = new System.Windows.Forms.MenuItem();
			this.contextMenu9 = new System.Windows.Forms.ContextMenu();
			this.menuItem247 = new System.Windows.Forms.MenuItem();
			this.menuItem248 = new System.Windows.Forms.MenuItem();
			this.menuItem249 = new System.Windows.Forms.MenuItem();
			this.m_PicturePanel = new System.Windows.Forms.Panel();
			this.m_PictureTitlePanel = new System.Windows.Forms.Panel();
			this.m_PictureButton = new VVEButton.VVEButton();
			this.imageList_Picture = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SortMarkList = new System.Windows.Forms.ImageList(this.components);
			this.imageList4 = new System.Windows.Forms.ImageList(this.components);
			this.imageListFolderIcon = new System.Windows.Forms.ImageList(this.components);
			this.SmallVoisImgLst = new System.Windows.Forms.ImageList(this.components);
			this.LargeVoisImgLst = new System.Windows.Forms.ImageList(this.components);
			this.imageList_ICRecorderLabel = new System.Windows.Forms.ImageList(this.components);
			this.imageList_MemoryMark_L = new System.Windows.Forms.ImageList(this.components);
			this.imageList_MemoryMark_S = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.panelDev3D.SuspendLayout();
			this.panelDevList.SuspendLayout();
			this.panelDevInfo.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelPC3D.SuspendLayout();
			this.panelPCList.SuspendLayout();
			this.panelPCInfo.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panelThumb3D.SuspendLayout();
			this.m_PicturePanel.SuspendLayout();
			this.m_PictureTitlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolBar1
			// 
            toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.toolBarButton1,
				this.toolBarButton3,
				this.toolBarButton5,
				this.toolBarButton6,
				this.toolBarButton9});
			this.toolBar1.ButtonSize = new System.Drawing.Size(24, 24);
			this.toolBar1.Divider = false;
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList3;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(170, 26);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.Wrappable = false;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.DropDownMenu = this.contextMenu15;
			this.toolBarButton1.Enabled = false;
			this.toolBarButton1.ImageIndex = 0;
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButton1.Tag = "";
			this.toolBarButton1.ToolTipText = "戻る";
			// 
			// contextMenu15
			// 
			this.contextMenu15.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem128,
				this.menuItem142,
				this.menuItem252,
				this.menuItem253,
				this.menuItem254,
				this.menuItem255,
				this.menuItem256,
				this.menuItem257,
				this.menuItem261});
			// 
			// menuItem128
			// 
			this.menuItem128.Index = 0;
			this.menuItem128.Text = "";
			this.menuItem128.Visible = false;
			this.menuItem128.Click += new System.EventHandler(this.menuItem128_Click);
			// 
			// menuItem142
			// 
			this.menuItem142.Index = 1;
			this.menuItem142.Text = "";
			this.menuItem142.Visible = false;
			this.menuItem142.Click += new System.EventHandler(this.menuItem142_Click);
			// 
			// menuItem252
			// 
			this.menuItem252.Index = 2;
			this.menuItem252.Text = "";
			this.menuItem252.Visible = false;
			this.menuItem252.Click += new System.EventHandler(this.menuItem252_Click);
			// 
			// menuItem253
			// 
			this.menuItem253.Index = 3;
			this.menuItem253.Text = "";
			this.menuItem253.Visible = false;
			this.menuItem253.Click += new System.EventHandler(this.menuItem253_Click);
			// 
			// menuItem254
			// 
			this.menuItem254.Index = 4;
			this.menuItem254.Text = "";
			this.menuItem254.Visible = false;
			this.menuItem254.Click += new System.EventHandler(this.menuItem254_Click);
			// 
			// menuItem255
			// 
			this.menuItem255.Index = 5;
			this.menuItem255.Text = "";
			this.menuItem255.Visible = false;
			this.menuItem255.Click += new System.EventHandler(this.menuItem255_Click);
			// 
			// menuItem256
			// 
			this.menuItem256.Index = 6;
			this.menuItem256.Text = "";
			this.menuItem256.Visible = false;
			this.menuItem256.Click += new System.EventHandler(this.menuItem256_Click);
			// 
			// menuItem257
			// 
			this.menuItem257.Index = 7;
			this.menuItem257.Text = "";
			this.menuItem257.Visible = false;
			this.menuItem257.Click += new System.EventHandler(this.menuItem257_Click);
			// 
			// menuItem261
			// 
			this.menuItem261.Index = 8;
			this.menuItem261.Text = "";
			this.menuItem261.Visible = false;
			this.menuItem261.Click += new System.EventHandler(this.menuItem261_Click);
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.DropDownMenu = this.contextMenu16;
			this.toolBarButton3.Enabled = false;
			this.toolBarButton3.ImageIndex = 1;
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButton3.ToolTipText = "進む";
			// 
			// contextMenu16
			// 
			this.contextMenu16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem269,
				this.menuItem271,
				this.menuItem280,
				this.menuItem281,
				this.menuItem282,
				this.menuItem283,
				this.menuItem284,
				this.menuItem285,
				this.menuItem286});
			// 
			// menuItem269
			// 
			this.menuItem269.Index = 0;
			this.menuItem269.Text = "";
			this.menuItem269.Visible = false;
			this.menuItem269.Click += new System.EventHandler(this.menuItem269_Click);
			// 
			// menuItem271
			// 
			this.menuItem271.Index = 1;
			this.menuItem271.Text = "";
			this.menuItem271.Visible = false;
			this.menuItem271.Click += new System.EventHandler(this.menuItem271_Click);
			// 
			// menuItem280
			// 
			this.menuItem280.Index = 2;
			this.menuItem280.Text = "";
			this.menuItem280.Visible = false;
			this.menuItem280.Click += new System.EventHandler(this.menuItem280_Click);
			// 
			// menuItem281
			// 
			this.menuItem281.Index = 3;
			this.menuItem281.Text = "";
			this.menuItem281.Visible = false;
			this.menuItem281.Click += new System.EventHandler(this.menuItem281_Click);
			// 
			// menuItem282
			// 
			this.menuItem282.Index = 4;
			this.menuItem282.Text = "";
			this.menuItem282.Visible = false;
			this.menuItem282.Click += new System.EventHandler(this.menuItem282_Click);
			// 
			// menuItem283
			// 
			this.menuItem283.Index = 5;
			this.menuItem283.Text = "";
			this.menuItem283.Visible = false;
			this.menuItem283.Click += new System.EventHandler(this.menuItem283_Click);
			// 
			// menuItem284
			// 
			this.menuItem284.Index = 6;
			this.menuItem284.Text = "";
			this.menuItem284.Visible = false;
			this.menuItem284.Click += new System.EventHandler(this.menuItem284_Click);
			// 
			// menuItem285
			// 
			this.menuItem285.Index = 7;
			this.menuItem285.Text = "";
			this.menuItem285.Visible = false;
			this.menuItem285.Click += new System.EventHandler(this.menuItem285_Click);
			// 
			// menuItem286
			// 
			this.menuItem286.Index = 8;
			this.menuItem286.Text = "";
			this.menuItem286.Visible = false;
			this.menuItem286.Click += new System.EventHandler(this.menuItem286_Click);
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Enabled = false;
			this.toolBarButton5.ImageIndex = 2;
			this.toolBarButton5.ToolTipText = "上へ";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.ImageIndex = 3;
			this.toolBarButton9.ToolTipText = "表示";
			// 
			// imageList3
			// 
			this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList3.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_toolBar_Dev_Pc
			// 
			this.imageList_toolBar_Dev_Pc.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_toolBar_Dev_Pc.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList_toolBar_Dev_Pc.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_toolBar_Dev_Pc.ImageStream")));
			this.imageList_toolBar_Dev_Pc.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_Save
			// 
			this.imageList_Save.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Save.ImageSize = new System.Drawing.Size(39, 33);
			this.imageList_Save.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Save.ImageStream")));
			this.imageList_Save.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_Add
			// 
			this.imageList_Add.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Add.ImageSize = new System.Drawing.Size(39, 33);
			this.imageList_Add.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Add.ImageStream")));
			this.imageList_Add.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// contextMenu7
			// 
			this.contextMenu7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem195,
				this.menuItem196,
				this.menuItem197,
				this.menuItem198,
				this.menuItem199,
				this.menuItem200,
				this.menuItem201,
				this.menuItem202});
			// 
			// menuItem195
			// 
			this.menuItem195.Index = 0;
			this.menuItem195.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.menuItem195.Text = "切り取り(&U)";
			this.menuItem195.Click += new System.EventHandler(this.menuItem195_Click);
			// 
			// menuItem196
			// 
			this.menuItem196.Index = 1;
			this.menuItem196.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItem196.Text = "コピー(&C)";
			this.menuItem196.Click += new System.EventHandler(this.menuItem196_Click);
			// 
			// menuItem197
			// 
			this.menuItem197.Index = 2;
			this.menuItem197.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItem197.Text = "貼り付け(&P)";
			this.menuItem197.Click += new System.EventHandler(this.menuItem197_Click);
			// 
			// menuItem198
			// 
			this.menuItem198.Index = 3;
			this.menuItem198.Text = "-";
			// 
			// menuItem199
			// 
			this.menuItem199.Index = 4;
			this.menuItem199.Text = "削除(&D)";
			this.menuItem199.Click += new System.EventHandler(this.menuItem199_Click);
			// 
			// menuItem200
			// 
			this.menuItem200.Index = 5;
			this.menuItem200.Text = "ファイル名/フォルダ名の変更(&M)...";
			this.menuItem200.Click += new System.EventHandler(this.menuItem200_Click);
			// 
			// menuItem201
			// 
			this.menuItem201.Index = 6;
			this.menuItem201.Text = "-";
			// 
			// menuItem202
			// 
			this.menuItem202.Index = 7;
			this.menuItem202.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.menuItem202.Text = "ICレコーダーへ追加(&A)";
			this.menuItem202.Click += new System.EventHandler(this.menuItem202_Click);
			// 
			// PCFolderImgLst
			// 
			this.PCFolderImgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PCFolderImgLst.ImageSize = new System.Drawing.Size(16, 16);
			this.PCFolderImgLst.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// PCFileLargeImgLst
			// 
			this.PCFileLargeImgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PCFileLargeImgLst.ImageSize = new System.Drawing.Size(32, 32);
			this.PCFileLargeImgLst.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// PCFileSmallImgLst
			// 
			this.PCFileSmallImgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PCFileSmallImgLst.ImageSize = new System.Drawing.Size(16, 16);
			this.PCFileSmallImgLst.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// contextMenu3
			// 
			this.contextMenu3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem148,
				this.menuItem149,
				this.menuItem151,
				this.menuItem153,
				this.menuItem154,
				this.menuItem155,
				this.menuItem156,
				this.menuItem157,
				this.menuItem158,
				this.menuItem159,
				this.menuItem160,
				this.menuItem161,
				this.menuItem164,
				this.menuItem166,
				this.menuItem167,
				this.menuItem168,
				this.menuItem169,
				this.menuItem172});
			// 
			// menuItem148
			// 
			this.menuItem148.Index = 0;
			this.menuItem148.Text = "ユーザー名の変更(&N)...";
			this.menuItem148.Click += new System.EventHandler(this.menuItem148_Click);
			// 
			// menuItem149
			// 
			this.menuItem149.Index = 1;
			this.menuItem149.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.menuItem149.Text = "タイトルの変更(&R)...";
			this.menuItem149.Click += new System.EventHandler(this.menuItem149_Click);
			// 
			// menuItem151
			// 
			this.menuItem151.Enabled = false;
			this.menuItem151.Index = 2;
			this.menuItem151.Text = "ブックマークの編集(&T)...";
			this.menuItem151.Click += new System.EventHandler(this.menuItem151_Click);
			// 
			// menuItem153
			// 
			this.menuItem153.Index = 3;
			this.menuItem153.Text = "-";
			// 
			// menuItem154
			// 
			this.menuItem154.Index = 4;
			this.menuItem154.Text = "分割(&I)...";
			this.menuItem154.Click += new System.EventHandler(this.menuItem154_Click);
			// 
			// menuItem155
			// 
			this.menuItem155.Index = 5;
			this.menuItem155.Text = "結合(&O)...";
			this.menuItem155.Click += new System.EventHandler(this.menuItem155_Click);
			// 
			// menuItem156
			// 
			this.menuItem156.Index = 6;
			this.menuItem156.Text = "-";
			// 
			// menuItem157
			// 
			this.menuItem157.Enabled = false;
			this.menuItem157.Index = 7;
			this.menuItem157.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItem157.Text = "再生(&P)";
			this.menuItem157.Click += new System.EventHandler(this.menuItem157_Click);
			// 
			// menuItem158
			// 
			this.menuItem158.Index = 8;
			this.menuItem158.Text = "-";
			// 
			// menuItem159
			// 
			this.menuItem159.Enabled = false;
			this.menuItem159.Index = 9;
			this.menuItem159.Text = "メール送信(&L)...";
			this.menuItem159.Click += new System.EventHandler(this.menuItem159_Click);
			// 
			// menuItem160
			// 
			this.menuItem160.Enabled = false;
			this.menuItem160.Index = 10;
			this.menuItem160.Text = "音声認識(&V)";
			this.menuItem160.Click += new System.EventHandler(this.menuItem160_Click);
			// 
			// menuItem161
			// 
			this.menuItem161.Index = 11;
			this.menuItem161.Text = "-";
			// 
			// menuItem164
			// 
			this.menuItem164.Index = 12;
			this.menuItem164.Text = "別フォルダへ移動(&E)...";
			this.menuItem164.Click += new System.EventHandler(this.menuItem164_Click);
			// 
			// menuItem166
			// 
			this.menuItem166.Index = 13;
			this.menuItem166.Text = "-";
			// 
			// menuItem167
			// 
			this.menuItem167.Index = 14;
			this.menuItem167.Text = "削除(&D)";
			this.menuItem167.Click += new System.EventHandler(this.menuItem167_Click);
			// 
			// menuItem168
			// 
			this.menuItem168.Index = 15;
			this.menuItem168.Text = "ファイル名/フォルダ名の変更(&M)...";
			this.menuItem168.Click += new System.EventHandler(this.menuItem168_Click);
			// 
			// menuItem169
			// 
			this.menuItem169.Index = 16;
			this.menuItem169.Text = "-";
			// 
			// menuItem172
			// 
			this.menuItem172.Enabled = false;
			this.menuItem172.Index = 17;
			this.menuItem172.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItem172.Text = "PCへ保存(&S)...";
			this.menuItem172.Click += new System.EventHandler(this.menuItem172_Click);
			// 
			// contextMenu8
			// 
			this.contextMenu8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem203,
				this.menuItem204,
				this.menuItem210,
				this.menuItem212,
				this.menuItem213,
				this.menuItem214,
				this.menuItem215,
				this.menuItem216,
				this.menuItem211,
				this.menuItem217,
				this.menuItem218,
				this.menuItem219,
				this.menuItem220,
				this.menuItem221,
				this.menuItem222,
				this.menuItem223,
				this.menuItem231,
				this.menuItem232,
				this.menuItem233,
				this.menuItem234,
				this.menuItem237});
			// 
			// menuItem203
			// 
			this.menuItem203.Index = 0;
			this.menuItem203.Text = "ユーザー名の変更(&N)...";
			this.menuItem203.Click += new System.EventHandler(this.menuItem203_Click);
			// 
			// menuItem204
			// 
			this.menuItem204.Index = 1;
			this.menuItem204.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.menuItem204.Text = "タイトルの変更(&R)...";
			this.menuItem204.Click += new System.EventHandler(this.menuItem204_Click);
			// 
			// menuItem210
			// 
			this.menuItem210.Index = 2;
			this.menuItem210.Text = "ブックマークの編集(&T)...";
			this.menuItem210.Click += new System.EventHandler(this.menuItem210_Click);
			// 
			// menuItem212
			// 
			this.menuItem212.Index = 3;
			this.menuItem212.Text = "-";
			// 
			// menuItem213
			// 
			this.menuItem213.Index = 4;
			this.menuItem213.Text = "分割(&I)...";
			this.menuItem213.Click += new System.EventHandler(this.menuItem213_Click);
			// 
			// menuItem214
			// 
			this.menuItem214.Index = 5;
			this.menuItem214.Text = "結合(&O)...";
			this.menuItem214.Click += new System.EventHandler(this.menuItem214_Click);
			// 
			// menuItem215
			// 
			this.menuItem215.Index = 6;
			this.menuItem215.Text = "-";
			// 
			// menuItem216
			// 
			this.menuItem216.Enabled = false;
			this.menuItem216.Index = 7;
			this.menuItem216.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItem216.Text = "再生(&P)";
			this.menuItem216.Click += new System.EventHandler(this.menuItem216_Click);
			// 
			// menuItem211
			// 
			this.menuItem211.Enabled = false;
			this.menuItem211.Index = 8;
			this.menuItem211.Text = "フォーマットの変更(&F)...";
			this.menuItem211.Click += new System.EventHandler(this.menuItem211_Click);
			// 
			// menuItem217
			// 
			this.menuItem217.Index = 9;
			this.menuItem217.Text = "-";
			// 
			// menuItem218
			// 
			this.menuItem218.Enabled = false;
			this.menuItem218.Index = 10;
			this.menuItem218.Text = "メール送信(&L)...";
			this.menuItem218.Click += new System.EventHandler(this.menuItem218_Click);
			// 
			// menuItem219
			// 
			this.menuItem219.Enabled = false;
			this.menuItem219.Index = 11;
			this.menuItem219.Text = "音声認識(&V)";
			this.menuItem219.Click += new System.EventHandler(this.menuItem219_Click);
			// 
			// menuItem220
			// 
			this.menuItem220.Index = 12;
			this.menuItem220.Text = "-";
			// 
			// menuItem221
			// 
			this.menuItem221.Index = 13;
			this.menuItem221.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.menuItem221.Text = "切り取り(&U)";
			this.menuItem221.Click += new System.EventHandler(this.menuItem221_Click);
			// 
			// menuItem222
			// 
			this.menuItem222.Index = 14;
			this.menuItem222.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItem222.Text = "コピー(&C)";
			this.menuItem222.Click += new System.EventHandler(this.menuItem222_Click);
			// 
			// menuItem223
			// 
			this.menuItem223.Index = 15;
			this.menuItem223.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItem223.Text = "貼り付け(&S)";
			this.menuItem223.Click += new System.EventHandler(this.menuItem223_Click);
			// 
			// menuItem231
			// 
			this.menuItem231.Index = 16;
			this.menuItem231.Text = "-";
			// 
			// menuItem232
			// 
			this.menuItem232.Index = 17;
			this.menuItem232.Text = "削除(&D)";
			this.menuItem232.Click += new System.EventHandler(this.menuItem232_Click);
			// 
			// menuItem233
			// 
			this.menuItem233.Index = 18;
			this.menuItem233.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.menuItem233.Text = "ファイル名/フォルダ名の変更(&M)...";
			this.menuItem233.Click += new System.EventHandler(this.menuItem233_Click);
			// 
			// menuItem234
			// 
			this.menuItem234.Index = 19;
			this.menuItem234.Text = "-";
			// 
			// menuItem237
			// 
			this.menuItem237.Enabled = false;
			this.menuItem237.Index = 20;
			this.menuItem237.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.menuItem237.Text = "ICレコーダーへ追加(&A)";
			this.menuItem237.Click += new System.EventHandler(this.menuItem237_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.Location = new System.Drawing.Point(2, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(362, 15);
			this.label1.TabIndex = 8;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.panelDev3D);
			this.panel1.Controls.Add(this.m_toolBarDevice);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.DockPadding.Left = 6;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(372, 220);
			this.panel1.TabIndex = 13;
			this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
			// 
			// panelDev3D
			// 
			this.panelDev3D.Controls.Add(this.panelDevList);
			this.panelDev3D.Controls.Add(this.panelDevInfo);
			this.panelDev3D.Controls.Add(this.label1);
			this.panelDev3D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDev3D.DockPadding.All = 2;
			this.panelDev3D.Location = new System.Drawing.Point(6, 0);
			this.panelDev3D.Name = "panelDev3D";
			this.panelDev3D.Size = new System.Drawing.Size(366, 194);
			this.panelDev3D.TabIndex = 10;
			this.panelDev3D.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDev3D_Paint);
			// 
			// panelDevList
			// 
			this.panelDevList.Controls.Add(this.listView1);
			this.panelDevList.Controls.Add(this.splitter1);
			this.panelDevList.Controls.Add(this.listView3);
			this.panelDevList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDevList.Location = new System.Drawing.Point(2, 45);
			this.panelDevList.Name = "panelDevList";
			this.panelDevList.Size = new System.Drawing.Size(362, 147);
			this.panelDevList.TabIndex = 14;
			// 
			// listView1
			// 
			this.listView1.AllowColumnReorder = true;
			this.listView1.AllowDrop = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader10,
				this.columnHeader11,
				this.columnHeader12,
				this.columnHeader13,
				this.columnHeader14,
				this.columnHeader15,
				this.columnHeader16});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.LabelEdit = false;
			this.listView1.Location = new System.Drawing.Point(0, 71);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(362, 76);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.listView1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ListView_PreviewKeyDown);
			this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
			this.listView1.Click += new System.EventHandler(this.listView1_Click);
			this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
			this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
			this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
			this.listView1.Leave += new System.EventHandler(this.listView1_Leave);
			this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeviceFileListColumnClick);
			this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
			this.listView1.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_BeforeLabelEdit);
			this.listView1.DragLeave += new System.EventHandler(this.listView1_DragLeave);
			this.listView1.Enter += new System.EventHandler(this.listView1_Enter);
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "番号";
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "ユーザー名";
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "タイトル";
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "録音日時";
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "録音時間";
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "フォーマット";
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "名前";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 68);
			this.splitter1.MinExtra = 52;
			this.splitter1.MinSize = 52;
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(362, 3);
			this.splitter1.TabIndex = 8;
			this.splitter1.TabStop = false;
			this.splitter1.LocationChanged += new System.EventHandler(this.splitter1_LocationChanged);
			this.splitter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter1_MouseDown);
			// 
			// listView3
			// 
			this.listView3.AllowColumnReorder = true;
			this.listView3.AllowDrop = true;
			this.listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader8,
				this.columnHeader9});
			this.listView3.Dock = System.Windows.Forms.DockStyle.Top;
			this.listView3.FullRowSelect = true;
			this.listView3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView3.HideSelection = false;
			this.listView3.LabelEdit = false;
			this.listView3.Location = new System.Drawing.Point(0, 0);
			this.listView3.Name = "listView3";
			this.listView3.Size = new System.Drawing.Size(362, 68);
			this.listView3.TabIndex = 0;
			this.listView3.View = System.Windows.Forms.View.Details;
			this.listView3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView3_KeyDown);
			this.listView3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ListView_PreviewKeyDown);
			this.listView3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView3_MouseDown);
			this.listView3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView3_MouseUp);
			this.listView3.DragOver += new System.Windows.Forms.DragEventHandler(this.listView3_DragOver);
			this.listView3.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView3_DragDrop);
			this.listView3.Leave += new System.EventHandler(this.listView3_Leave);
			this.listView3.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView3_DragEnter);
			this.listView3.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeviceFolderListColumnClick);
			this.listView3.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView3_ItemDrag);
			this.listView3.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView3_BeforeLabelEdit);
			this.listView3.DragLeave += new System.EventHandler(this.listView3_DragLeave);
			this.listView3.Enter += new System.EventHandler(this.listView3_Enter);
			this.listView3.SelectedIndexChanged += new System.EventHandler(this.listView3_SelectedIndexChanged);
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "フォルダタイトル";
			this.columnHeader8.Width = 112;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "用件数";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// panelDevInfo
			// 
			this.panelDevInfo.Controls.Add(this.lblZanryou);
			this.panelDevInfo.Controls.Add(this.comboBox1);
			this.panelDevInfo.Controls.Add(this.label4);
			this.panelDevInfo.Controls.Add(this.label3);
			this.panelDevInfo.Controls.Add(this.progressBar1);
			this.panelDevInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDevInfo.Location = new System.Drawing.Point(2, 17);
			this.panelDevInfo.Name = "panelDevInfo";
			this.panelDevInfo.Size = new System.Drawing.Size(362, 28);
			this.panelDevInfo.TabIndex = 9;
			// 
			// lblZanryou
			// 
			this.lblZanryou.Location = new System.Drawing.Point(232, 7);
			this.lblZanryou.Name = "lblZanryou";
			this.lblZanryou.Size = new System.Drawing.Size(8, 13);
			this.lblZanryou.TabIndex = 18;
			this.lblZanryou.Click += new System.EventHandler(this.lblZanryou_Click);
			this.lblZanryou.MouseEnter += new System.EventHandler(this.lblZanryou_MouseEnter);
			this.lblZanryou.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblZanryou_MouseUp);
			this.lblZanryou.MouseLeave += new System.EventHandler(this.lblZanryou_MouseLeave);
			this.lblZanryou.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblZanryou_MouseDown);
			// 
			// comboBox1
			// 
			this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(0, 2);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(196, 20);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.comboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox1_DrawItem);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.Location = new System.Drawing.Point(198, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 14);
			this.label4.TabIndex = 20;
			this.label4.Text = "残量";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.Location = new System.Drawing.Point(240, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 14);
			this.label3.TabIndex = 19;
			this.label3.Text = "MB(サイズ)";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(240, 16);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(119, 10);
			this.progressBar1.TabIndex = 17;
			// 
			// m_toolBarDevice
			// 
			this.m_toolBarDevice.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.m_toolBarDevice.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.m_tbtnDeviceUp,
				this.m_tbtnDeviceDown,
				this.m_tbtnDeviceSort,
				this.m_tbtnDeviceNew,
				this.m_tbtnFolderIcon,
				this.m_tbtnDeviceView});
			this.m_toolBarDevice.ButtonSize = new System.Drawing.Size(16, 16);
			this.m_toolBarDevice.Divider = false;
			this.m_toolBarDevice.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_toolBarDevice.DropDownArrows = true;
			this.m_toolBarDevice.ImageList = this.imageList_toolBar_Dev_Pc;
			this.m_toolBarDevice.Location = new System.Drawing.Point(6, 194);
			this.m_toolBarDevice.Name = "m_toolBarDevice";
			this.m_toolBarDevice.ShowToolTips = true;
			this.m_toolBarDevice.Size = new System.Drawing.Size(366, 26);
			this.m_toolBarDevice.TabIndex = 9;
			this.m_toolBarDevice.Wrappable = false;
			this.m_toolBarDevice.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar3_ButtonClick);
			// 
			// m_tbtnDeviceUp
			// 
			this.m_tbtnDeviceUp.ImageIndex = 0;
			this.m_tbtnDeviceUp.ToolTipText = "用件上へ";
			// 
			// m_tbtnDeviceDown
			// 
			this.m_tbtnDeviceDown.ImageIndex = 1;
			this.m_tbtnDeviceDown.ToolTipText = "用件下へ";
			// 
			// m_tbtnDeviceSort
			// 
			this.m_tbtnDeviceSort.ImageIndex = 2;
			this.m_tbtnDeviceSort.ToolTipText = "用件の並べ替え";
			// 
			// m_tbtnDeviceNew
			// 
			this.m_tbtnDeviceNew.ImageIndex = 3;
			this.m_tbtnDeviceNew.ToolTipText = "新規フォルダの作成";
			// 
			// m_tbtnFolderIcon
			// 
			this.m_tbtnFolderIcon.ImageIndex = 4;
			this.m_tbtnFolderIcon.ToolTipText = "フォルダアイコンの変更";
			// 
			// m_tbtnDeviceView
			// 
			this.m_tbtnDeviceView.ImageIndex = 5;
			this.m_tbtnDeviceView.ToolTipText = "表示切替";
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem134,
				this.menuItem2,
				this.menuItem135,
				this.menuItem139,
				this.menuItem140,
				this.menuItem141,
				this.menuItem144,
				this.menuItem145,
				this.menuItem146});
			// 
			// menuItem134
			// 
			this.menuItem134.Index = 0;
			this.menuItem134.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.menuItem134.Text = "タイトルの変更(&R)";
			this.menuItem134.Click += new System.EventHandler(this.menuItem134_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "フォルダアイコンの変更(&C)...";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem135
			// 
			this.menuItem135.Index = 2;
			this.menuItem135.Text = "-";
			// 
			// menuItem139
			// 
			this.menuItem139.Index = 3;
			this.menuItem139.Text = "削除(&D)";
			this.menuItem139.Click += new System.EventHandler(this.menuItem139_Click);
			// 
			// menuItem140
			// 
			this.menuItem140.Index = 4;
			this.menuItem140.Text = "ファイル名/フォルダ名の変更(&M)...";
			this.menuItem140.Click += new System.EventHandler(this.menuItem140_Click);
			// 
			// menuItem141
			// 
			this.menuItem141.Index = 5;
			this.menuItem141.Text = "-";
			// 
			// menuItem144
			// 
			this.menuItem144.Index = 6;
			this.menuItem144.Text = "新規フォルダの作成(&W)";
			this.menuItem144.Click += new System.EventHandler(this.menuItem144_Click);
			// 
			// menuItem145
			// 
			this.menuItem145.Index = 7;
			this.menuItem145.Text = "-";
			// 
			// menuItem146
			// 
			this.menuItem146.Enabled = false;
			this.menuItem146.Index = 8;
			this.menuItem146.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItem146.Text = "PCへ保存(&S)";
			this.menuItem146.Click += new System.EventHandler(this.menuItem146_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.Control;
			this.panel3.Controls.Add(this.button2);
			this.panel3.Controls.Add(this.button1);
			this.panel3.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.panel3.Location = new System.Drawing.Point(370, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(47, 220);
			this.panel3.TabIndex = 14;
			this.panel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseUp);
			this.panel3.LocationChanged += new System.EventHandler(this.panel3_LocationChanged);
			this.panel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseMove);
			this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.Cursor = System.Windows.Forms.Cursors.Default;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Font = new System.Drawing.Font("MS UI Gothic", 6F);
			this.button2.ForeColor = System.Drawing.Color.Transparent;
			this.button2.ImageList = this.imageList_Add;
			this.button2.Location = new System.Drawing.Point(4, 130);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(39, 33);
			this.button2.TabIndex = 2;
			this.button2.TabStop = false;
			this.button2.Text = "VVEButton";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button2_MouseUp);
			this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
			this.button2.Leave += new System.EventHandler(this.button2_Leave);
			this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
			this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button2_MouseDown);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Cursor = System.Windows.Forms.Cursors.Default;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("MS UI Gothic", 6F);
			this.button1.ForeColor = System.Drawing.Color.Transparent;
			this.button1.ImageList = this.imageList_Save;
			this.button1.Location = new System.Drawing.Point(4, 60);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(39, 33);
			this.button1.TabIndex = 1;
			this.button1.TabStop = false;
			this.button1.Text = "VVEButton";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			this.button1.Leave += new System.EventHandler(this.button1_Leave);
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panelPC3D);
			this.panel4.Controls.Add(this.m_toolBarPC);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.DockPadding.Right = 6;
			this.panel4.Location = new System.Drawing.Point(419, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(369, 220);
			this.panel4.TabIndex = 15;
			this.panel4.Resize += new System.EventHandler(this.panel4_Resize);
			// 
			// panelPC3D
			// 
			this.panelPC3D.Controls.Add(this.panelPCList);
			this.panelPC3D.Controls.Add(this.panelPCInfo);
			this.panelPC3D.Controls.Add(this.label2);
			this.panelPC3D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPC3D.DockPadding.All = 2;
			this.panelPC3D.Location = new System.Drawing.Point(0, 0);
			this.panelPC3D.Name = "panelPC3D";
			this.panelPC3D.Size = new System.Drawing.Size(363, 194);
			this.panelPC3D.TabIndex = 0;
			this.panelPC3D.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPC3D_Paint);
			// 
			// panelPCList
			// 
			this.panelPCList.Controls.Add(this.listView2);
			this.panelPCList.Controls.Add(this.splitter2);
			this.panelPCList.Controls.Add(this.treeView2);
			this.panelPCList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPCList.Location = new System.Drawing.Point(2, 45);
			this.panelPCList.Name = "panelPCList";
			this.panelPCList.Size = new System.Drawing.Size(359, 147);
			this.panelPCList.TabIndex = 11;
			// 
			// listView2
			// 
			this.listView2.AllowColumnReorder = true;
			this.listView2.AllowDrop = true;
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader7});
			this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView2.FullRowSelect = true;
			this.listView2.HideSelection = false;
			this.listView2.LabelEdit = false;
			this.listView2.LargeImageList = this.PCFileLargeImgLst;
			this.listView2.Location = new System.Drawing.Point(0, 53);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(359, 94);
			this.listView2.SmallImageList = this.PCFileSmallImgLst;
			this.listView2.TabIndex = 1;
			this.listView2.View = System.Windows.Forms.View.Details;
			this.listView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView2_KeyDown);
			this.listView2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ListView_PreviewKeyDown);
			this.listView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView2_MouseDown);
			this.listView2.Click += new System.EventHandler(this.listView2_Click);
			this.listView2.DoubleClick += new System.EventHandler(this.listView2_DoubleClick);
			this.listView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView2_MouseUp);
			this.listView2.DragOver += new System.Windows.Forms.DragEventHandler(this.listView2_DragOver);
			this.listView2.LocationChanged += new System.EventHandler(this.listView2_LocationChanged);
			this.listView2.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView2_DragDrop);
			this.listView2.Leave += new System.EventHandler(this.listView2_Leave);
			this.listView2.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView2_DragEnter);
			this.listView2.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.PCFileListColumnClick);
			this.listView2.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView2_ItemDrag);
			this.listView2.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView2_BeforeLabelEdit);
			this.listView2.DragLeave += new System.EventHandler(this.listView2_DragLeave);
			this.listView2.Enter += new System.EventHandler(this.listView2_Enter);
			this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "名前";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "ユーザー名";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "タイトル";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "録音日時";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "録音時間";
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "フォーマット";
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "サイズ";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 50);
			this.splitter2.MinExtra = 52;
			this.splitter2.MinSize = 52;
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(359, 3);
			this.splitter2.TabIndex = 9;
			this.splitter2.TabStop = false;
			this.splitter2.LocationChanged += new System.EventHandler(this.splitter2_LocationChanged);
			this.splitter2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter2_MouseDown);
			// 
			// treeView2
			// 
			this.treeView2.AllowDrop = true;
			this.treeView2.ContextMenu = this.contextMenu7;
			this.treeView2.Dock = System.Windows.Forms.DockStyle.Top;
			this.treeView2.HideSelection = false;
			this.treeView2.ImageList = this.PCFolderImgLst;
			this.treeView2.Location = new System.Drawing.Point(0, 0);
			this.treeView2.Name = "treeView2";
			this.treeView2.ShowRootLines = false;
			this.treeView2.Size = new System.Drawing.Size(359, 50);
			this.treeView2.TabIndex = 0;
			this.treeView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView2_KeyDown);
			this.treeView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView2_MouseDown);
			this.treeView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView2_MouseUp);
			this.treeView2.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView2_DragOver);
			this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
			this.treeView2.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView2_BeforeSelect);
			this.treeView2.Leave += new System.EventHandler(this.treeView2_Leave);
			this.treeView2.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView2_BeforeCollapse);
			this.treeView2.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView2_BeforeExpand);
			this.treeView2.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView2_DragEnter);
			this.treeView2.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView2_ItemDrag);
			this.treeView2.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView2_BeforeLabelEdit);
			this.treeView2.DragLeave += new System.EventHandler(this.treeView2_DragLeave);
			this.treeView2.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView2_DragDrop);
			this.treeView2.Enter += new System.EventHandler(this.treeView2_Enter);
			// 
			// panelPCInfo
			// 
			this.panelPCInfo.Controls.Add(this.toolBar1);
			this.panelPCInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPCInfo.Location = new System.Drawing.Point(2, 17);
			this.panelPCInfo.Name = "panelPCInfo";
			this.panelPCInfo.Size = new System.Drawing.Size(359, 28);
			this.panelPCInfo.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.Location = new System.Drawing.Point(2, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(359, 15);
			this.label2.TabIndex = 9;
			this.label2.Text = "PC";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_toolBarPC
			// 
			this.m_toolBarPC.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.m_toolBarPC.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.m_tbtnPCCut,
				this.m_tbtnPCCopy,
				this.m_tbtnPCPast,
				this.m_tbtnPCSort,
				this.m_tbtnPCNew,
				this.m_tbtnPCView});
			this.m_toolBarPC.ButtonSize = new System.Drawing.Size(16, 16);
			this.m_toolBarPC.Divider = false;
			this.m_toolBarPC.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_toolBarPC.DropDownArrows = true;
			this.m_toolBarPC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.m_toolBarPC.ImageList = this.imageList_toolBar_Dev_Pc;
			this.m_toolBarPC.Location = new System.Drawing.Point(0, 194);
			this.m_toolBarPC.Name = "m_toolBarPC";
			this.m_toolBarPC.ShowToolTips = true;
			this.m_toolBarPC.Size = new System.Drawing.Size(363, 26);
			this.m_toolBarPC.TabIndex = 10;
			this.m_toolBarPC.Wrappable = false;
			this.m_toolBarPC.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar2_ButtonClick);
			// 
			// m_tbtnPCCut
			// 
			this.m_tbtnPCCut.ImageIndex = 6;
			this.m_tbtnPCCut.ToolTipText = "切り取り";
			// 
			// m_tbtnPCCopy
			// 
			this.m_tbtnPCCopy.ImageIndex = 7;
			this.m_tbtnPCCopy.ToolTipText = "コピー";
			// 
			// m_tbtnPCPast
			// 
			this.m_tbtnPCPast.ImageIndex = 8;
			this.m_tbtnPCPast.ToolTipText = "貼付け";
			// 
			// m_tbtnPCSort
			// 
			this.m_tbtnPCSort.ImageIndex = 2;
			this.m_tbtnPCSort.ToolTipText = "アイコンの整列";
			// 
			// m_tbtnPCNew
			// 
			this.m_tbtnPCNew.ImageIndex = 3;
			this.m_tbtnPCNew.ToolTipText = "新規フォルダの作成";
			// 
			// m_tbtnPCView
			// 
			this.m_tbtnPCView.ImageIndex = 5;
			this.m_tbtnPCView.ToolTipText = "表示切替";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.ContextMenu = this.contextMenu13;
			this.pictureBox2.Location = new System.Drawing.Point(4, 16);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(115, 90);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 0;
			this.pictureBox2.TabStop = false;
			// 
			// contextMenu13
			// 
			this.contextMenu13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem278,
				this.menuItem29,
				this.menuItem49,
				this.menuItem50,
				this.menuItem56,
				this.menuItem60,
				this.menuItem68,
				this.menuItem79,
				this.menuItem84,
				this.menuItem86});
			// 
			// menuItem278
			// 
			this.menuItem278.Index = 0;
			this.menuItem278.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItem278.Text = "再生(&P)";
			this.menuItem278.Click += new System.EventHandler(this.menuItem278_Click);
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 1;
			this.menuItem29.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.menuItem29.Text = "停止(&S)";
			this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
			// 
			// menuItem49
			// 
			this.menuItem49.Index = 2;
			this.menuItem49.Shortcut = System.Windows.Forms.Shortcut.F7;
			this.menuItem49.Text = "次のブックマークへ(&O)";
			this.menuItem49.Click += new System.EventHandler(this.menuItem49_Click);
			// 
			// menuItem50
			// 
			this.menuItem50.Index = 3;
			this.menuItem50.Shortcut = System.Windows.Forms.Shortcut.F6;
			this.menuItem50.Text = "前のブックマークへ(&K)";
			this.menuItem50.Click += new System.EventHandler(this.menuItem50_Click);
			// 
			// menuItem56
			// 
			this.menuItem56.Index = 4;
			this.menuItem56.Text = "-";
			// 
			// menuItem60
			// 
			this.menuItem60.Index = 5;
			this.menuItem60.Text = "ピクチャウィンドウの分離(&W)";
			this.menuItem60.Click += new System.EventHandler(this.menuItem60_Click);
			// 
			// menuItem68
			// 
			this.menuItem68.Checked = true;
			this.menuItem68.Enabled = false;
			this.menuItem68.Index = 6;
			this.menuItem68.Text = "縦横比を保つ(&A)";
			this.menuItem68.Click += new System.EventHandler(this.menuItem68_Click);
			// 
			// menuItem79
			// 
			this.menuItem79.Index = 7;
			this.menuItem79.Text = "-";
			// 
			// menuItem84
			// 
			this.menuItem84.Enabled = false;
			this.menuItem84.Index = 8;
			this.menuItem84.Text = "全画面表示(&F)\tAlt+Enter";
			this.menuItem84.Click += new System.EventHandler(this.menuItem84_Click);
			// 
			// menuItem86
			// 
			this.menuItem86.Enabled = false;
			this.menuItem86.Index = 9;
			this.menuItem86.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem87,
				this.menuItem88,
				this.menuItem91});
			this.menuItem86.Text = "ピクチャのサイズ(&I)";
			// 
			// menuItem87
			// 
			this.menuItem87.Index = 0;
			this.menuItem87.Text = "50%(&5)";
			this.menuItem87.Click += new System.EventHandler(this.menuItem87_Click);
			// 
			// menuItem88
			// 
			this.menuItem88.Index = 1;
			this.menuItem88.Text = "100%(&1)";
			this.menuItem88.Click += new System.EventHandler(this.menuItem88_Click);
			// 
			// menuItem91
			// 
			this.menuItem91.Index = 2;
			this.menuItem91.Text = "200%(&2)";
			this.menuItem91.Click += new System.EventHandler(this.menuItem91_Click);
			// 
			// contextMenu14
			// 
			this.contextMenu14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem279,
				this.menuItem236,
				this.menuItem238,
				this.menuItem239,
				this.menuItem240,
				this.menuItem241,
				this.menuItem242,
				this.menuItem243,
				this.menuItem244});
			this.contextMenu14.Popup += new System.EventHandler(this.contextMenu14_Popup);
			// 
			// menuItem279
			// 
			this.menuItem279.Index = 0;
			this.menuItem279.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem93,
				this.menuItem94,
				this.menuItem119,
				this.menuItem136,
				this.menuItem138,
				this.menuItem137,
				this.menuItem150,
				this.menuItem152,
				this.menuItem162,
				this.menuItem163,
				this.menuItem170,
				this.menuItem171,
				this.menuItem173,
				this.menuItem174,
				this.menuItem175,
				this.menuItem176,
				this.menuItem177,
				this.menuItem178,
				this.menuItem205,
				this.menuItem206,
				this.menuItem207});
			this.menuItem279.Text = "プレーヤー";
			// 
			// menuItem93
			// 
			this.menuItem93.Index = 0;
			this.menuItem93.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItem93.Text = "再生";
			this.menuItem93.Click += new System.EventHandler(this.menuItem95_Click);
			// 
			// menuItem94
			// 
			this.menuItem94.Index = 1;
			this.menuItem94.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.menuItem94.Text = "停止";
			this.menuItem94.Click += new System.EventHandler(this.menuItem96_Click);
			// 
			// menuItem119
			// 
			this.menuItem119.Index = 2;
			this.menuItem119.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
			this.menuItem119.Text = "早送り";
			this.menuItem119.Click += new System.EventHandler(this.menuItem97_Click);
			// 
			// menuItem136
			// 
			this.menuItem136.Index = 3;
			this.menuItem136.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftB;
			this.menuItem136.Text = "早戻し";
			this.menuItem136.Click += new System.EventHandler(this.menuItem98_Click);
			// 
			// menuItem138
			// 
			this.menuItem138.Index = 4;
			this.menuItem138.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			this.menuItem138.Text = "用件の先頭へ";
			this.menuItem138.Click += new System.EventHandler(this.menuItem100_Click);
			// 
			// menuItem137
			// 
			this.menuItem137.Index = 5;
			this.menuItem137.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.menuItem137.Text = "次の用件へ";
			this.menuItem137.Click += new System.EventHandler(this.menuItem99_Click);
			// 
			// menuItem150
			// 
			this.menuItem150.Index = 6;
			this.menuItem150.Text = "-";
			// 
			// menuItem152
			// 
			this.menuItem152.Checked = true;
			this.menuItem152.Index = 7;
			this.menuItem152.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.menuItem152.Text = "ABリピート再生";
			this.menuItem152.Click += new System.EventHandler(this.menuItem101_Click);
			// 
			// menuItem162
			// 
			this.menuItem162.Index = 8;
			this.menuItem162.Text = "A点設定";
			this.menuItem162.Click += new System.EventHandler(this.menuItem102_Click);
			// 
			// menuItem163
			// 
			this.menuItem163.Index = 9;
			this.menuItem163.Text = "B点設定";
			this.menuItem163.Click += new System.EventHandler(this.menuItem103_Click);
			// 
			// menuItem170
			// 
			this.menuItem170.Index = 10;
			this.menuItem170.Text = "-";
			// 
			// menuItem171
			// 
			this.menuItem171.Index = 11;
			this.menuItem171.Shortcut = System.Windows.Forms.Shortcut.F7;
			this.menuItem171.Text = "次のブックマークへ";
			this.menuItem171.Click += new System.EventHandler(this.menuItem104_Click);
			// 
			// menuItem173
			// 
			this.menuItem173.Index = 12;
			this.menuItem173.Shortcut = System.Windows.Forms.Shortcut.F6;
			this.menuItem173.Text = "前のブックマークへ";
			this.menuItem173.Click += new System.EventHandler(this.menuItem105_Click);
			// 
			// menuItem174
			// 
			this.menuItem174.Index = 13;
			this.menuItem174.Text = "-";
			// 
			// menuItem175
			// 
			this.menuItem175.Index = 14;
			this.menuItem175.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.menuItem175.Text = "イージーサーチ進む";
			this.menuItem175.Click += new System.EventHandler(this.menuItem106_Click);
			// 
			// menuItem176
			// 
			this.menuItem176.Index = 15;
			this.menuItem176.Shortcut = System.Windows.Forms.Shortcut.F8;
			this.menuItem176.Text = "イージーサーチ戻る";
			this.menuItem176.Click += new System.EventHandler(this.menuItem107_Click);
			// 
			// menuItem177
			// 
			this.menuItem177.Index = 16;
			this.menuItem177.Text = "-";
			// 
			// menuItem178
			// 
			this.menuItem178.Index = 17;
			this.menuItem178.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem179,
				this.menuItem180,
				this.menuItem181,
				this.menuItem182,
				this.menuItem183,
				this.menuItem187,
				this.menuItem251});
			this.menuItem178.Text = "再生速度の設定";
			// 
			// menuItem179
			// 
			this.menuItem179.Index = 0;
			this.menuItem179.Text = "-50%";
			this.menuItem179.Click += new System.EventHandler(this.menuItem109_Click);
			// 
			// menuItem180
			// 
			this.menuItem180.Index = 1;
			this.menuItem180.Text = "-25%";
			this.menuItem180.Click += new System.EventHandler(this.menuItem110_Click);
			// 
			// menuItem181
			// 
			this.menuItem181.Index = 2;
			this.menuItem181.Text = "+-0%";
			this.menuItem181.Click += new System.EventHandler(this.menuItem111_Click);
			// 
			// menuItem182
			// 
			this.menuItem182.Index = 3;
			this.menuItem182.Text = "+50%";
			this.menuItem182.Click += new System.EventHandler(this.menuItem112_Click);
			// 
			// menuItem183
			// 
			this.menuItem183.Index = 4;
			this.menuItem183.Text = "+100%";
			this.menuItem183.Click += new System.EventHandler(this.menuItem113_Click);
			// 
			// menuItem187
			// 
			this.menuItem187.Index = 5;
			this.menuItem187.Text = "+150%";
			this.menuItem187.Click += new System.EventHandler(this.menuItem114_Click);
			// 
			// menuItem251
			// 
			this.menuItem251.Index = 6;
			this.menuItem251.Text = "+200%";
			this.menuItem251.Click += new System.EventHandler(this.menuItem245_Click);
			// 
			// menuItem205
			// 
			this.menuItem205.Index = 18;
			this.menuItem205.Text = "-";
			// 
			// menuItem206
			// 
			this.menuItem206.Checked = true;
			this.menuItem206.Index = 19;
			this.menuItem206.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.menuItem206.Text = "デジタルボイスアップ";
			this.menuItem206.Click += new System.EventHandler(this.menuItem117_Click);
			// 
			// menuItem207
			// 
			this.menuItem207.Index = 20;
			this.menuItem207.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem208,
				this.menuItem209,
				this.menuItem235});
			this.menuItem207.Text = "音量";
			// 
			// menuItem208
			// 
			this.menuItem208.Index = 0;
			this.menuItem208.Shortcut = System.Windows.Forms.Shortcut.F10;
			this.menuItem208.Text = "上げる";
			this.menuItem208.Click += new System.EventHandler(this.menuItem120_Click);
			// 
			// menuItem209
			// 
			this.menuItem209.Index = 1;
			this.menuItem209.Shortcut = System.Windows.Forms.Shortcut.F11;
			this.menuItem209.Text = "下げる";
			this.menuItem209.Click += new System.EventHandler(this.menuItem143_Click);
			// 
			// menuItem235
			// 
			this.menuItem235.Checked = true;
			this.menuItem235.Index = 2;
			this.menuItem235.Shortcut = System.Windows.Forms.Shortcut.F12;
			this.menuItem235.Text = "ミュート";
			this.menuItem235.Click += new System.EventHandler(this.menuItem165_Click);
			// 
			// menuItem236
			// 
			this.menuItem236.Index = 1;
			this.menuItem236.Text = "-";
			// 
			// menuItem238
			// 
			this.menuItem238.Checked = true;
			this.menuItem238.Index = 2;
			this.menuItem238.Text = "ピクチャウィンドウ";
			this.menuItem238.Click += new System.EventHandler(this.menuItem37_Click);
			// 
			// menuItem239
			// 
			this.menuItem239.Index = 3;
			this.menuItem239.Text = "ピクチャウィンドウの分離";
			this.menuItem239.Click += new System.EventHandler(this.menuItem38_Click);
			// 
			// menuItem240
			// 
			this.menuItem240.Checked = true;
			this.menuItem240.Index = 4;
			this.menuItem240.Text = "常に手前に表示";
			this.menuItem240.Click += new System.EventHandler(this.menuItem240_Click);
			// 
			// menuItem241
			// 
			this.menuItem241.Index = 5;
			this.menuItem241.Text = "-";
			// 
			// menuItem242
			// 
			this.menuItem242.Checked = true;
			this.menuItem242.Index = 6;
			this.menuItem242.Text = "書き起こしキー";
			this.menuItem242.Click += new System.EventHandler(this.menuItem129_Click);
			// 
			// menuItem243
			// 
			this.menuItem243.Index = 7;
			this.menuItem243.Text = "-";
			// 
			// menuItem244
			// 
			this.menuItem244.Index = 8;
			this.menuItem244.Text = "閉じる／メイン画面に戻る";
			this.menuItem244.Click += new System.EventHandler(this.menuItem244_Click);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panel3);
			this.panel7.Controls.Add(this.panel4);
			this.panel7.Controls.Add(this.splitter3);
			this.panel7.Controls.Add(this.panel1);
			this.panel7.Location = new System.Drawing.Point(0, 26);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(788, 220);
			this.panel7.TabIndex = 17;
			// 
			// splitter3
			// 
			this.splitter3.BackColor = System.Drawing.SystemColors.Control;
			this.splitter3.Location = new System.Drawing.Point(372, 0);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(47, 220);
			this.splitter3.TabIndex = 16;
			this.splitter3.TabStop = false;
			this.splitter3.Move += new System.EventHandler(this.splitter3_Move);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
			this.panel6.Controls.Add(this.trkBarDpc);
			this.panel6.Controls.Add(this.trkBarVolme);
			this.panel6.Controls.Add(this.button20);
			this.panel6.Controls.Add(this.button19);
			this.panel6.Controls.Add(this.button13);
			this.panel6.Controls.Add(this.button12);
			this.panel6.Controls.Add(this.button10);
			this.panel6.Controls.Add(this.button11);
			this.panel6.Controls.Add(this.button9);
			this.panel6.Controls.Add(this.button8);
			this.panel6.Controls.Add(this.button7);
			this.panel6.Controls.Add(this.button6);
			this.panel6.Controls.Add(this.button22);
			this.panel6.Controls.Add(this.button18);
			this.panel6.Controls.Add(this.button17);
			this.panel6.Controls.Add(this.button16);
			this.panel6.Controls.Add(this.button21);
			this.panel6.Controls.Add(this.button3);
			this.panel6.Controls.Add(this.button15);
			this.panel6.Controls.Add(this.button14);
			this.panel6.Controls.Add(this.button5);
			this.panel6.Controls.Add(this.labelJump);
			this.panel6.Controls.Add(this.labelEasySearch);
			this.panel6.Controls.Add(this.labelRepeat);
			this.panel6.Controls.Add(this.labelPlus200);
			this.panel6.Controls.Add(this.labelZero);
			this.panel6.Controls.Add(this.labelMinus50);
			this.panel6.Controls.Add(this.labelSpeed);
			this.panel6.Controls.Add(this.labelVoiceUp);
			this.panel6.Controls.Add(this.labelVolume);
			this.panel6.Controls.Add(this.panel12);
			this.panel6.Controls.Add(this.panel11);
			this.panel6.Location = new System.Drawing.Point(0, 305);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(670, 110);
			this.panel6.TabIndex = 19;
			// 
			// trkBarDpc
			// 
			this.trkBarDpc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trkBarDpc.BackgroundImage")));
			this.trkBarDpc.Location = new System.Drawing.Point(301, 30);
			this.trkBarDpc.Name = "trkBarDpc";
			this.trkBarDpc.Size = new System.Drawing.Size(63, 23);
			this.trkBarDpc.TabIndex = 14;
			this.trkBarDpc.TabStop = false;
			this.trkBarDpc.Text = "VVETrackBar";
			this.trkBarDpc.MouseEnter += new System.EventHandler(this.trkBarDpc_MouseEnter);
			// 
			// trkBarVolme
			// 
			this.trkBarVolme.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trkBarVolme.BackgroundImage")));
			this.trkBarVolme.Location = new System.Drawing.Point(87, 30);
			this.trkBarVolme.Name = "trkBarVolme";
			this.trkBarVolme.Size = new System.Drawing.Size(63, 23);
			this.trkBarVolme.TabIndex = 11;
			this.trkBarVolme.TabStop = false;
			this.trkBarVolme.Text = "VVETrackBar";
			this.trkBarVolme.MouseEnter += new System.EventHandler(this.trkBarVolme_MouseEnter);
			// 
			// button20
			// 
			this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button20.ImageIndex = 0;
			this.button20.ImageList = this.imageList_JumpF;
			this.button20.Location = new System.Drawing.Point(327, 76);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(37, 27);
			this.button20.TabIndex = 9;
			this.button20.Text = "VVEButton";
			this.button20.Click += new System.EventHandler(this.button20_Click);
			this.button20.Enter += new System.EventHandler(this.button20_Enter);
			this.button20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button20_MouseUp);
			this.button20.MouseEnter += new System.EventHandler(this.button20_MouseEnter);
			this.button20.MouseHover += new System.EventHandler(this.button20_MouseHover);
			this.button20.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button20_KeyUp);
			this.button20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button20_KeyDown);
			this.button20.Leave += new System.EventHandler(this.button20_Leave);
			this.button20.MouseLeave += new System.EventHandler(this.button20_MouseLeave);
			this.button20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button20_MouseDown);
			// 
			// imageList_JumpF
			// 
			this.imageList_JumpF.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_JumpF.ImageSize = new System.Drawing.Size(37, 27);
			this.imageList_JumpF.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_JumpF.ImageStream")));
			this.imageList_JumpF.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button19
			// 
			this.button19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button19.ImageIndex = 0;
			this.button19.ImageList = this.imageList_JumpR;
			this.button19.Location = new System.Drawing.Point(290, 76);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(37, 27);
			this.button19.TabIndex = 8;
			this.button19.Text = "VVEButton";
			this.button19.Click += new System.EventHandler(this.button19_Click);
			this.button19.Enter += new System.EventHandler(this.button19_Enter);
			this.button19.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button19_MouseUp);
			this.button19.MouseEnter += new System.EventHandler(this.button19_MouseEnter);
			this.button19.MouseHover += new System.EventHandler(this.button19_MouseHover);
			this.button19.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button19_KeyUp);
			this.button19.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button19_KeyDown);
			this.button19.Leave += new System.EventHandler(this.button19_Leave);
			this.button19.MouseLeave += new System.EventHandler(this.button19_MouseLeave);
			this.button19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button19_MouseDown);
			// 
			// imageList_JumpR
			// 
			this.imageList_JumpR.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_JumpR.ImageSize = new System.Drawing.Size(37, 27);
			this.imageList_JumpR.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_JumpR.ImageStream")));
			this.imageList_JumpR.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button13
			// 
			this.button13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button13.ImageIndex = 0;
			this.button13.ImageList = this.imageList_EsearchF;
			this.button13.Location = new System.Drawing.Point(252, 76);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(38, 27);
			this.button13.TabIndex = 7;
			this.button13.Text = "VVEButton";
			this.button13.Click += new System.EventHandler(this.button13_Click);
			this.button13.Enter += new System.EventHandler(this.button13_Enter);
			this.button13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button13_MouseUp);
			this.button13.MouseEnter += new System.EventHandler(this.button13_MouseEnter);
			this.button13.MouseHover += new System.EventHandler(this.button13_MouseHover);
			this.button13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button13_KeyUp);
			this.button13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button13_KeyDown);
			this.button13.Leave += new System.EventHandler(this.button13_Leave);
			this.button13.MouseLeave += new System.EventHandler(this.button13_MouseLeave);
			this.button13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button13_MouseDown);
			// 
			// imageList_EsearchF
			// 
			this.imageList_EsearchF.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_EsearchF.ImageSize = new System.Drawing.Size(37, 27);
			this.imageList_EsearchF.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_EsearchF.ImageStream")));
			this.imageList_EsearchF.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button12
			// 
			this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button12.ImageIndex = 0;
			this.button12.ImageList = this.imageList_EsearchR;
			this.button12.Location = new System.Drawing.Point(215, 76);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(37, 27);
			this.button12.TabIndex = 6;
			this.button12.Text = "VVEButton";
			this.button12.Click += new System.EventHandler(this.button12_Click);
			this.button12.Enter += new System.EventHandler(this.button12_Enter);
			this.button12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button12_MouseUp);
			this.button12.MouseEnter += new System.EventHandler(this.button12_MouseEnter);
			this.button12.MouseHover += new System.EventHandler(this.button12_MouseHover);
			this.button12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button12_KeyUp);
			this.button12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button12_KeyDown);
			this.button12.Leave += new System.EventHandler(this.button12_Leave);
			this.button12.MouseLeave += new System.EventHandler(this.button12_MouseLeave);
			this.button12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button12_MouseDown);
			// 
			// imageList_EsearchR
			// 
			this.imageList_EsearchR.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_EsearchR.ImageSize = new System.Drawing.Size(37, 27);
			this.imageList_EsearchR.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_EsearchR.ImageStream")));
			this.imageList_EsearchR.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button10
			// 
			this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button10.ImageIndex = 0;
			this.button10.ImageList = this.imageList_Play;
			this.button10.Location = new System.Drawing.Point(147, 61);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(63, 42);
			this.button10.TabIndex = 5;
			this.button10.Text = "VVEButton";
			this.button10.Click += new System.EventHandler(this.button10_Click);
			this.button10.Enter += new System.EventHandler(this.button10_Enter);
			this.button10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button10_MouseUp);
			this.button10.MouseEnter += new System.EventHandler(this.button10_MouseEnter);
			this.button10.MouseHover += new System.EventHandler(this.button10_MouseHover);
			this.button10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button10_KeyUp);
			this.button10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button10_KeyDown);
			this.button10.Leave += new System.EventHandler(this.button10_Leave);
			this.button10.MouseLeave += new System.EventHandler(this.button10_MouseLeave);
			this.button10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button10_MouseDown);
			// 
			// imageList_Play
			// 
			this.imageList_Play.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Play.ImageSize = new System.Drawing.Size(63, 42);
			this.imageList_Play.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Play.ImageStream")));
			this.imageList_Play.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button11
			// 
			this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button11.ImageIndex = 0;
			this.button11.ImageList = this.imageList_Stop;
			this.button11.Location = new System.Drawing.Point(96, 61);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(51, 42);
			this.button11.TabIndex = 4;
			this.button11.Text = "VVEButton";
			this.button11.Click += new System.EventHandler(this.button11_Click);
			this.button11.Enter += new System.EventHandler(this.button11_Enter);
			this.button11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button11_MouseUp);
			this.button11.MouseEnter += new System.EventHandler(this.button11_MouseEnter);
			this.button11.MouseHover += new System.EventHandler(this.button11_MouseHover);
			this.button11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button11_KeyUp);
			this.button11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button11_KeyDown);
			this.button11.Leave += new System.EventHandler(this.button11_Leave);
			this.button11.MouseLeave += new System.EventHandler(this.button11_MouseLeave);
			this.button11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button11_MouseDown);
			// 
			// imageList_Stop
			// 
			this.imageList_Stop.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Stop.ImageSize = new System.Drawing.Size(51, 42);
			this.imageList_Stop.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Stop.ImageStream")));
			this.imageList_Stop.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button9
			// 
			this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button9.ImageIndex = 0;
			this.button9.ImageList = this.imageList_Fw;
			this.button9.Location = new System.Drawing.Point(55, 82);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(37, 21);
			this.button9.TabIndex = 3;
			this.button9.Text = "VVEButton";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.button9.Enter += new System.EventHandler(this.button9_Enter);
			this.button9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button9_MouseUp);
			this.button9.MouseEnter += new System.EventHandler(this.button9_MouseEnter);
			this.button9.MouseHover += new System.EventHandler(this.button9_MouseHover);
			this.button9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button9_KeyUp);
			this.button9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button9_KeyDown);
			this.button9.Leave += new System.EventHandler(this.button9_Leave);
			this.button9.MouseLeave += new System.EventHandler(this.button9_MouseLeave);
			this.button9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button9_MouseDown);
			// 
			// imageList_Fw
			// 
			this.imageList_Fw.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Fw.ImageSize = new System.Drawing.Size(37, 21);
			this.imageList_Fw.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Fw.ImageStream")));
			this.imageList_Fw.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button8
			// 
			this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button8.ImageIndex = 0;
			this.button8.ImageList = this.imageList_FileNext;
			this.button8.Location = new System.Drawing.Point(55, 61);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(37, 21);
			this.button8.TabIndex = 1;
			this.button8.Text = "VVEButton";
			this.button8.Click += new System.EventHandler(this.button8_Click);
			this.button8.Enter += new System.EventHandler(this.button8_Enter);
			this.button8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button8_MouseUp);
			this.button8.MouseEnter += new System.EventHandler(this.button8_MouseEnter);
			this.button8.MouseHover += new System.EventHandler(this.button8_MouseHover);
			this.button8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button8_KeyUp);
			this.button8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button8_KeyDown);
			this.button8.Leave += new System.EventHandler(this.button8_Leave);
			this.button8.MouseLeave += new System.EventHandler(this.button8_MouseLeave);
			this.button8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button8_MouseDown);
			// 
			// imageList_FileNext
			// 
			this.imageList_FileNext.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_FileNext.ImageSize = new System.Drawing.Size(37, 21);
			this.imageList_FileNext.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_FileNext.ImageStream")));
			this.imageList_FileNext.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button7
			// 
			this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button7.ImageIndex = 0;
			this.button7.ImageList = this.imageList_Re;
			this.button7.Location = new System.Drawing.Point(18, 82);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(37, 21);
			this.button7.TabIndex = 2;
			this.button7.Text = "vveButton1";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			this.button7.Enter += new System.EventHandler(this.button7_Enter);
			this.button7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button7_MouseUp);
			this.button7.MouseEnter += new System.EventHandler(this.button7_MouseEnter);
			this.button7.MouseHover += new System.EventHandler(this.button7_MouseHover);
			this.button7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button7_KeyUp);
			this.button7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button7_KeyDown);
			this.button7.Leave += new System.EventHandler(this.button7_Leave);
			this.button7.MouseLeave += new System.EventHandler(this.button7_MouseLeave);
			this.button7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button7_MouseDown);
			// 
			// imageList_Re
			// 
			this.imageList_Re.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Re.ImageSize = new System.Drawing.Size(37, 21);
			this.imageList_Re.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Re.ImageStream")));
			this.imageList_Re.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button6
			// 
			this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button6.ImageIndex = 0;
			this.button6.ImageList = this.imageList_FileBefore;
			this.button6.Location = new System.Drawing.Point(18, 61);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(37, 21);
			this.button6.TabIndex = 0;
			this.button6.Text = "VVEButton";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button6.Enter += new System.EventHandler(this.button6_Enter);
			this.button6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button6_MouseUp);
			this.button6.MouseEnter += new System.EventHandler(this.button6_MouseEnter);
			this.button6.MouseHover += new System.EventHandler(this.button6_MouseHover);
			this.button6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button6_KeyUp);
			this.button6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button6_KeyDown);
			this.button6.Leave += new System.EventHandler(this.button6_Leave);
			this.button6.MouseLeave += new System.EventHandler(this.button6_MouseLeave);
			this.button6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button6_MouseDown);
			// 
			// imageList_FileBefore
			// 
			this.imageList_FileBefore.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_FileBefore.ImageSize = new System.Drawing.Size(37, 21);
			this.imageList_FileBefore.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_FileBefore.ImageStream")));
			this.imageList_FileBefore.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button22
			// 
			this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button22.Font = new System.Drawing.Font("MS UI Gothic", 7F);
			this.button22.ImageIndex = 0;
			this.button22.ImageList = this.imageList_Edit;
			this.button22.Location = new System.Drawing.Point(607, 30);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(52, 23);
			this.button22.TabIndex = 20;
			this.button22.Text = "VVEButton";
			this.button22.Click += new System.EventHandler(this.button22_Click);
			this.button22.Enter += new System.EventHandler(this.button22_Enter);
			this.button22.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button22_MouseUp);
			this.button22.MouseEnter += new System.EventHandler(this.button22_MouseEnter);
			this.button22.MouseHover += new System.EventHandler(this.button22_MouseHover);
			this.button22.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button22_KeyUp);
			this.button22.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button22_KeyDown);
			this.button22.Leave += new System.EventHandler(this.button22_Leave);
			this.button22.MouseLeave += new System.EventHandler(this.button22_MouseLeave);
			this.button22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button22_MouseDown);
			// 
			// imageList_Edit
			// 
			this.imageList_Edit.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Edit.ImageSize = new System.Drawing.Size(52, 23);
			this.imageList_Edit.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Edit.ImageStream")));
			this.imageList_Edit.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button18
			// 
			this.button18.Enabled = false;
			this.button18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button18.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.button18.ImageIndex = 5;
			this.button18.ImageList = this.imageList_RepB;
			this.button18.Location = new System.Drawing.Point(571, 30);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(24, 23);
			this.button18.TabIndex = 19;
			this.button18.Text = "VVEButton";
			this.button18.Click += new System.EventHandler(this.button18_Click);
			this.button18.Enter += new System.EventHandler(this.button18_Enter);
			this.button18.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button18_MouseUp);
			this.button18.MouseEnter += new System.EventHandler(this.button18_MouseEnter);
			this.button18.MouseHover += new System.EventHandler(this.button18_MouseHover);
			this.button18.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button18_KeyUp);
			this.button18.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button18_KeyDown);
			this.button18.Leave += new System.EventHandler(this.button18_Leave);
			this.button18.MouseLeave += new System.EventHandler(this.button18_MouseLeave);
			this.button18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button18_MouseDown);
			// 
			// imageList_RepB
			// 
			this.imageList_RepB.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_RepB.ImageSize = new System.Drawing.Size(24, 23);
			this.imageList_RepB.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_RepB.ImageStream")));
			this.imageList_RepB.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button17
			// 
			this.button17.Enabled = false;
			this.button17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button17.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.button17.ImageIndex = 5;
			this.button17.ImageList = this.imageList_RepA;
			this.button17.Location = new System.Drawing.Point(547, 30);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(24, 23);
			this.button17.TabIndex = 18;
			this.button17.Text = "VVEButton";
			this.button17.Click += new System.EventHandler(this.button17_Click);
			this.button17.Enter += new System.EventHandler(this.button17_Enter);
			this.button17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button17_MouseUp);
			this.button17.MouseEnter += new System.EventHandler(this.button17_MouseEnter);
			this.button17.MouseHover += new System.EventHandler(this.button17_MouseHover);
			this.button17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button17_KeyUp);
			this.button17.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button17_KeyDown);
			this.button17.Leave += new System.EventHandler(this.button17_Leave);
			this.button17.MouseLeave += new System.EventHandler(this.button17_MouseLeave);
			this.button17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button17_MouseDown);
			// 
			// imageList_RepA
			// 
			this.imageList_RepA.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_RepA.ImageSize = new System.Drawing.Size(24, 23);
			this.imageList_RepA.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_RepA.ImageStream")));
			this.imageList_RepA.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button16
			// 
			this.button16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button16.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.button16.ImageIndex = 5;
			this.button16.ImageList = this.imageList_Repeat;
			this.button16.Location = new System.Drawing.Point(509, 30);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(38, 23);
			this.button16.TabIndex = 17;
			this.button16.Text = "VVEButton";
			this.button16.Click += new System.EventHandler(this.button16_Click);
			this.button16.Enter += new System.EventHandler(this.button16_Enter);
			this.button16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button16_MouseUp);
			this.button16.MouseEnter += new System.EventHandler(this.button16_MouseEnter);
			this.button16.MouseHover += new System.EventHandler(this.button16_MouseHover);
			this.button16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button16_KeyUp);
			this.button16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button16_KeyDown);
			this.button16.Leave += new System.EventHandler(this.button16_Leave);
			this.button16.MouseLeave += new System.EventHandler(this.button16_MouseLeave);
			this.button16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button16_MouseDown);
			// 
			// imageList_Repeat
			// 
			this.imageList_Repeat.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Repeat.ImageSize = new System.Drawing.Size(38, 23);
			this.imageList_Repeat.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Repeat.ImageStream")));
			this.imageList_Repeat.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button21
			// 
			this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button21.ImageIndex = 0;
			this.button21.ImageList = this.imageList_Combine;
			this.button21.Location = new System.Drawing.Point(422, 30);
			this.button21.Name = "button21";
			this.button21.Size = new System.Drawing.Size(38, 23);
			this.button21.TabIndex = 16;
			this.button21.Text = "VVEButton";
			this.button21.Click += new System.EventHandler(this.button21_Click);
			this.button21.EnabledChanged += new System.EventHandler(this.button21_EnabledChanged);
			this.button21.Enter += new System.EventHandler(this.button21_Enter);
			this.button21.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button21_MouseUp);
			this.button21.MouseEnter += new System.EventHandler(this.button21_MouseEnter);
			this.button21.MouseHover += new System.EventHandler(this.button21_MouseHover);
			this.button21.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button21_KeyUp);
			this.button21.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button21_KeyDown);
			this.button21.Leave += new System.EventHandler(this.button21_Leave);
			this.button21.MouseLeave += new System.EventHandler(this.button21_MouseLeave);
			this.button21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button21_MouseDown);
			// 
			// imageList_Combine
			// 
			this.imageList_Combine.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Combine.ImageSize = new System.Drawing.Size(38, 23);
			this.imageList_Combine.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Combine.ImageStream")));
			this.imageList_Combine.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button3
			// 
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.ImageIndex = 0;
			this.button3.ImageList = this.imageList_Divide;
			this.button3.Location = new System.Drawing.Point(384, 30);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(38, 23);
			this.button3.TabIndex = 15;
			this.button3.Text = "VVEButton";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.EnabledChanged += new System.EventHandler(this.button3_EnabledChanged);
			this.button3.Enter += new System.EventHandler(this.button3_Enter);
			this.button3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button3_MouseUp);
			this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
			this.button3.MouseHover += new System.EventHandler(this.button3_MouseHover);
			this.button3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button3_KeyUp);
			this.button3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button3_KeyDown);
			this.button3.Leave += new System.EventHandler(this.button3_Leave);
			this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
			this.button3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button3_MouseDown);
			// 
			// imageList_Divide
			// 
			this.imageList_Divide.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Divide.ImageSize = new System.Drawing.Size(38, 23);
			this.imageList_Divide.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Divide.ImageStream")));
			this.imageList_Divide.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button15
			// 
			this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button15.Font = new System.Drawing.Font("MS UI Gothic", 5F);
			this.button15.ImageIndex = 0;
			this.button15.ImageList = this.imageList_Speed;
			this.button15.Location = new System.Drawing.Point(264, 30);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(37, 23);
			this.button15.TabIndex = 13;
			this.button15.Text = "VVEButton";
			this.button15.Click += new System.EventHandler(this.button15_Click);
			this.button15.Enter += new System.EventHandler(this.button15_Enter);
			this.button15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button15_MouseUp);
			this.button15.MouseEnter += new System.EventHandler(this.button15_MouseEnter);
			this.button15.MouseHover += new System.EventHandler(this.button15_MouseHover);
			this.button15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button15_KeyUp);
			this.button15.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button15_KeyDown);
			this.button15.Leave += new System.EventHandler(this.button15_Leave);
			this.button15.MouseLeave += new System.EventHandler(this.button15_MouseLeave);
			this.button15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button15_MouseDown);
			// 
			// imageList_Speed
			// 
			this.imageList_Speed.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Speed.ImageSize = new System.Drawing.Size(37, 23);
			this.imageList_Speed.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Speed.ImageStream")));
			this.imageList_Speed.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button14
			// 
			this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button14.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.button14.ImageIndex = 5;
			this.button14.ImageList = this.imageList_Vup;
			this.button14.Location = new System.Drawing.Point(194, 30);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(38, 23);
			this.button14.TabIndex = 12;
			this.button14.Text = "VVEButton";
			this.button14.Click += new System.EventHandler(this.button14_Click);
			this.button14.Enter += new System.EventHandler(this.button14_Enter);
			this.button14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button14_MouseUp);
			this.button14.MouseEnter += new System.EventHandler(this.button14_MouseEnter);
			this.button14.MouseHover += new System.EventHandler(this.button14_MouseHover);
			this.button14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button14_KeyUp);
			this.button14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button14_KeyDown);
			this.button14.Leave += new System.EventHandler(this.button14_Leave);
			this.button14.MouseLeave += new System.EventHandler(this.button14_MouseLeave);
			this.button14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button14_MouseDown);
			// 
			// imageList_Vup
			// 
			this.imageList_Vup.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Vup.ImageSize = new System.Drawing.Size(38, 23);
			this.imageList_Vup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Vup.ImageStream")));
			this.imageList_Vup.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// button5
			// 
			this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button5.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.button5.ImageIndex = 5;
			this.button5.ImageList = this.imageList_Mute;
			this.button5.Location = new System.Drawing.Point(50, 30);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(37, 23);
			this.button5.TabIndex = 10;
			this.button5.Text = "VVEButton";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button5.Enter += new System.EventHandler(this.button5_Enter);
			this.button5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button5_MouseUp);
			this.button5.MouseEnter += new System.EventHandler(this.button5_MouseEnter);
			this.button5.MouseHover += new System.EventHandler(this.button5_MouseHover);
			this.button5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button5_KeyUp);
			this.button5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button5_KeyDown);
			this.button5.Leave += new System.EventHandler(this.button5_Leave);
			this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
			this.button5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button5_MouseDown);
			// 
			// imageList_Mute
			// 
			this.imageList_Mute.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_Mute.ImageSize = new System.Drawing.Size(37, 23);
			this.imageList_Mute.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Mute.ImageStream")));
			this.imageList_Mute.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// labelJump
			// 
			this.labelJump.Image = ((System.Drawing.Image)(resources.GetObject("labelJump.Image")));
			this.labelJump.Location = new System.Drawing.Point(298, 58);
			this.labelJump.Name = "labelJump";
			this.labelJump.Size = new System.Drawing.Size(58, 15);
			this.labelJump.TabIndex = 34;
			// 
			// labelEasySearch
			// 
			this.labelEasySearch.Image = ((System.Drawing.Image)(resources.GetObject("labelEasySearch.Image")));
			this.labelEasySearch.Location = new System.Drawing.Point(220, 62);
			this.labelEasySearch.Name = "labelEasySearch";
			this.labelEasySearch.Size = new System.Drawing.Size(64, 11);
			this.labelEasySearch.TabIndex = 33;
			// 
			// labelRepeat
			// 
			this.labelRepeat.Image = ((System.Drawing.Image)(resources.GetObject("labelRepeat.Image")));
			this.labelRepeat.Location = new System.Drawing.Point(474, 30);
			this.labelRepeat.Name = "labelRepeat";
			this.labelRepeat.Size = new System.Drawing.Size(32, 23);
			this.labelRepeat.TabIndex = 32;
			// 
			// labelPlus200
			// 
			this.labelPlus200.Image = ((System.Drawing.Image)(resources.GetObject("labelPlus200.Image")));
			this.labelPlus200.Location = new System.Drawing.Point(354, 22);
			this.labelPlus200.Name = "labelPlus200";
			this.labelPlus200.Size = new System.Drawing.Size(29, 7);
			this.labelPlus200.TabIndex = 31;
			// 
			// labelZero
			// 
			this.labelZero.Image = ((System.Drawing.Image)(resources.GetObject("labelZero.Image")));
			this.labelZero.Location = new System.Drawing.Point(314, 24);
			this.labelZero.Name = "labelZero";
			this.labelZero.Size = new System.Drawing.Size(5, 5);
			this.labelZero.TabIndex = 30;
			// 
			// labelMinus50
			// 
			this.labelMinus50.Image = ((System.Drawing.Image)(resources.GetObject("labelMinus50.Image")));
			this.labelMinus50.Location = new System.Drawing.Point(284, 22);
			this.labelMinus50.Name = "labelMinus50";
			this.labelMinus50.Size = new System.Drawing.Size(22, 7);
			this.labelMinus50.TabIndex = 29;
			// 
			// labelSpeed
			// 
			this.labelSpeed.Image = ((System.Drawing.Image)(resources.GetObject("labelSpeed.Image")));
			this.labelSpeed.Location = new System.Drawing.Point(238, 36);
			this.labelSpeed.Name = "labelSpeed";
			this.labelSpeed.Size = new System.Drawing.Size(24, 10);
			this.labelSpeed.TabIndex = 26;
			// 
			// labelVoiceUp
			// 
			this.labelVoiceUp.Image = ((System.Drawing.Image)(resources.GetObject("labelVoiceUp.Image")));
			this.labelVoiceUp.Location = new System.Drawing.Point(160, 30);
			this.labelVoiceUp.Name = "labelVoiceUp";
			this.labelVoiceUp.Size = new System.Drawing.Size(29, 22);
			this.labelVoiceUp.TabIndex = 25;
			// 
			// labelVolume
			// 
			this.labelVolume.Image = ((System.Drawing.Image)(resources.GetObject("labelVolume.Image")));
			this.labelVolume.Location = new System.Drawing.Point(20, 34);
			this.labelVolume.Name = "labelVolume";
			this.labelVolume.Size = new System.Drawing.Size(26, 12);
			this.labelVolume.TabIndex = 22;
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.Transparent;
			this.panel12.Controls.Add(this.pnlSliderBar);
			this.panel12.Location = new System.Drawing.Point(384, 59);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(273, 54);
			this.panel12.TabIndex = 35;
			// 
			// pnlSliderBar
			// 
			this.pnlSliderBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSliderBar.BackgroundImage")));
			this.pnlSliderBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSliderBar.Location = new System.Drawing.Point(0, 0);
			this.pnlSliderBar.Name = "pnlSliderBar";
			this.pnlSliderBar.Size = new System.Drawing.Size(273, 36);
			this.pnlSliderBar.TabIndex = 10;
			this.pnlSliderBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlSliderBar_MouseUp);
			this.pnlSliderBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSliderBar_Paint);
			this.pnlSliderBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlSliderBar_MouseMove);
			this.pnlSliderBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlSliderBar_MouseDown);
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.Color.White;
			this.panel11.Controls.Add(this.lblPlayTitle);
			this.panel11.Controls.Add(this.lblRecDateLabel);
			this.panel11.Controls.Add(this.lblUserName);
			this.panel11.Controls.Add(this.lblRecDate);
			this.panel11.Controls.Add(this.lblNowLabel);
			this.panel11.Controls.Add(this.lblNow);
			this.panel11.Controls.Add(this.lblYoukenNo);
			this.panel11.Controls.Add(this.lblState);
			this.panel11.Controls.Add(this.pbState);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(670, 20);
			this.panel11.TabIndex = 21;
			// 
			// lblPlayTitle
			// 
			this.lblPlayTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPlayTitle.Location = new System.Drawing.Point(194, 0);
			this.lblPlayTitle.Name = "lblPlayTitle";
			this.lblPlayTitle.Size = new System.Drawing.Size(161, 20);
			this.lblPlayTitle.TabIndex = 3;
			this.lblPlayTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblPlayTitle.Resize += new System.EventHandler(this.lblPlayTitle_Resize);
			// 
			// lblRecDateLabel
			// 
			this.lblRecDateLabel.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblRecDateLabel.Location = new System.Drawing.Point(355, 0);
			this.lblRecDateLabel.Name = "lblRecDateLabel";
			this.lblRecDateLabel.Size = new System.Drawing.Size(52, 20);
			this.lblRecDateLabel.TabIndex = 4;
			this.lblRecDateLabel.Text = "RecDate:";
			this.lblRecDateLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblUserName
			// 
			this.lblUserName.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblUserName.Location = new System.Drawing.Point(124, 0);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(70, 20);
			this.lblUserName.TabIndex = 1;
			this.lblUserName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblRecDate
			// 
			this.lblRecDate.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblRecDate.Location = new System.Drawing.Point(407, 0);
			this.lblRecDate.Name = "lblRecDate";
			this.lblRecDate.Size = new System.Drawing.Size(112, 20);
			this.lblRecDate.TabIndex = 5;
			this.lblRecDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblNowLabel
			// 
			this.lblNowLabel.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblNowLabel.Location = new System.Drawing.Point(519, 0);
			this.lblNowLabel.Name = "lblNowLabel";
			this.lblNowLabel.Size = new System.Drawing.Size(29, 20);
			this.lblNowLabel.TabIndex = 6;
			this.lblNowLabel.Text = "Now:";
			this.lblNowLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblNow
			// 
			this.lblNow.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblNow.Location = new System.Drawing.Point(548, 0);
			this.lblNow.Name = "lblNow";
			this.lblNow.Size = new System.Drawing.Size(122, 20);
			this.lblNow.TabIndex = 7;
			this.lblNow.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblYoukenNo
			// 
			this.lblYoukenNo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblYoukenNo.Location = new System.Drawing.Point(101, 0);
			this.lblYoukenNo.Name = "lblYoukenNo";
			this.lblYoukenNo.Size = new System.Drawing.Size(23, 20);
			this.lblYoukenNo.TabIndex = 2;
			this.lblYoukenNo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblState
			// 
			this.lblState.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblState.ForeColor = System.Drawing.Color.Teal;
			this.lblState.Location = new System.Drawing.Point(22, 0);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(79, 20);
			this.lblState.TabIndex = 0;
			this.lblState.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pbState
			// 
			this.pbState.Dock = System.Windows.Forms.DockStyle.Left;
			this.pbState.Location = new System.Drawing.Point(0, 0);
			this.pbState.Name = "pbState";
			this.pbState.Size = new System.Drawing.Size(22, 20);
			this.pbState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbState.TabIndex = 0;
			this.pbState.TabStop = false;
			// 
			// lblSep
			// 
			this.lblSep.Location = new System.Drawing.Point(126, 402);
			this.lblSep.Name = "lblSep";
			this.lblSep.Size = new System.Drawing.Size(14, 18);
			this.lblSep.TabIndex = 3;
			this.lblSep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.SystemColors.Control;
			this.panel8.Controls.Add(this.panelThumb3D);
			this.panel8.DockPadding.Bottom = 4;
			this.panel8.DockPadding.Left = 6;
			this.panel8.DockPadding.Right = 6;
			this.panel8.Location = new System.Drawing.Point(0, 250);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(792, 42);
			this.panel8.TabIndex = 18;
			this.panel8.TabStop = true;
			// 
			// panelThumb3D
			// 
			this.panelThumb3D.Controls.Add(this.lblThumbnail);
			this.panelThumb3D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelThumb3D.DockPadding.All = 2;
			this.panelThumb3D.Location = new System.Drawing.Point(6, 0);
			this.panelThumb3D.Name = "panelThumb3D";
			this.panelThumb3D.Size = new System.Drawing.Size(780, 38);
			this.panelThumb3D.TabIndex = 0;
			this.panelThumb3D.TabStop = true;
			this.panelThumb3D.Paint += new System.Windows.Forms.PaintEventHandler(this.panelThumb3D_Paint);
			// 
			// lblThumbnail
			// 
			this.lblThumbnail.BackColor = System.Drawing.Color.Transparent;
			this.lblThumbnail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblThumbnail.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("lblThumbnail.Image")));
			this.lblThumbnail.Location = new System.Drawing.Point(2, 2);
			this.lblThumbnail.Name = "lblThumbnail";
			this.lblThumbnail.Size = new System.Drawing.Size(776, 15);
			this.lblThumbnail.TabIndex = 0;
			this.lblThumbnail.Text = "▲  ピクチャーブックマーク";
			this.lblThumbnail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblThumbnail.Click += new System.EventHandler(this.lblThumbnail_Click);
			this.lblThumbnail.MouseEnter += new System.EventHandler(this.lblThumbnail_MouseEnter);
			this.lblThumbnail.MouseLeave += new System.EventHandler(this.lblThumbnail_MouseLeave);
			// 
			// m_toolBarMain
			// 
			this.m_toolBarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.m_toolBarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.m_tbtnMainDelete,
				this.m_tbtnMainUndo,
				this.m_tbtnMainAllSave,
				this.m_tbtnMainSelectIcd,
				this.m_tbtnMainSetupIcd,
				this.m_tbtnMainVoiceRecognition,
				this.m_tbtnMainMail,
				this.m_tbtnMainCDRec,
				this.m_tbtnMainSimplePlayer,
				this.m_tbtnMainOption,
				this.m_tbtnMainHelp});
			this.m_toolBarMain.ButtonSize = new System.Drawing.Size(22, 22);
			this.m_toolBarMain.Divider = false;
			this.m_toolBarMain.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolBarMain.DropDownArrows = true;
			this.m_toolBarMain.Font = new System.Drawing.Font("MS UI Gothic", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.m_toolBarMain.ImageList = this.imageList2;
			this.m_toolBarMain.Location = new System.Drawing.Point(0, 0);
			this.m_toolBarMain.Name = "m_toolBarMain";
			this.m_toolBarMain.ShowToolTips = true;
			this.m_toolBarMain.Size = new System.Drawing.Size(262, 26);
			this.m_toolBarMain.TabIndex = 20;
			this.m_toolBarMain.Wrappable = false;
			this.m_toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar4_ButtonClick);
			// 
			// m_tbtnMainDelete
			// 
			this.m_tbtnMainDelete.ImageIndex = 0;
			this.m_tbtnMainDelete.Tag = "1";
			this.m_tbtnMainDelete.ToolTipText = "用件を削除します";
			// 
			// m_tbtnMainUndo
			// 
			this.m_tbtnMainUndo.ImageIndex = 1;
			this.m_tbtnMainUndo.Tag = "2";
			this.m_tbtnMainUndo.ToolTipText = "元に戻す (戻す内容)";
			// 
			// m_tbtnMainAllSave
			// 
			this.m_tbtnMainAllSave.ImageIndex = 2;
			this.m_tbtnMainAllSave.Tag = "3";
			this.m_tbtnMainAllSave.ToolTipText = "ICレコーダー内全ての用件を保存します";
			// 
			// m_tbtnMainSelectIcd
			// 
			this.m_tbtnMainSelectIcd.ImageIndex = 3;
			this.m_tbtnMainSelectIcd.Tag = "4";
			this.m_tbtnMainSelectIcd.ToolTipText = "ICレコーダーの選択を行います";
			// 
			// m_tbtnMainSetupIcd
			// 
			this.m_tbtnMainSetupIcd.ImageIndex = 4;
			this.m_tbtnMainSetupIcd.Tag = "5";
			this.m_tbtnMainSetupIcd.ToolTipText = "ICレコーダーの設定を変更します";
			// 
			// m_tbtnMainVoiceRecognition
			// 
			this.m_tbtnMainVoiceRecognition.ImageIndex = 5;
			this.m_tbtnMainVoiceRecognition.Tag = "6";
			this.m_tbtnMainVoiceRecognition.ToolTipText = "用件を音声認識します";
			// 
			// m_tbtnMainMail
			// 
			this.m_tbtnMainMail.ImageIndex = 6;
			this.m_tbtnMainMail.Tag = "7";
			this.m_tbtnMainMail.ToolTipText = "用件をメール送信します";
			// 
			// m_tbtnMainCDRec
			// 
			this.m_tbtnMainCDRec.ImageIndex = 7;
			this.m_tbtnMainCDRec.Tag = "8";
			this.m_tbtnMainCDRec.ToolTipText = "CDからPCへ録音します";
			// 
			// m_tbtnMainSimplePlayer
			// 
			this.m_tbtnMainSimplePlayer.ImageIndex = 8;
			this.m_tbtnMainSimplePlayer.Tag = "9";
			this.m_tbtnMainSimplePlayer.ToolTipText = "シンプルプレーヤーモードへ切り替えます";
			// 
			// m_tbtnMainOption
			// 
			this.m_tbtnMainOption.ImageIndex = 9;
			this.m_tbtnMainOption.Tag = "10";
			this.m_tbtnMainOption.ToolTipText = "設定の変更を行います";
			// 
			// m_tbtnMainHelp
			// 
			this.m_tbtnMainHelp.ImageIndex = 10;
			this.m_tbtnMainHelp.Tag = "11";
			this.m_tbtnMainHelp.ToolTipText = "使用方法を表示します";
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// contextMenu4
			// 
			this.contextMenu4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem224});
			// 
			// menuItem224
			// 
			this.menuItem224.Index = 0;
			this.menuItem224.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem225,
				this.menuItem226,
				this.menuItem227,
				this.menuItem228,
				this.menuItem229,
				this.menuItem230});
			this.menuItem224.Text = "用件の並び替え";
			// 
			// menuItem225
			// 
			this.menuItem225.Index = 0;
			this.menuItem225.Text = "逆順";
			// 
			// menuItem226
			// 
			this.menuItem226.Index = 1;
			this.menuItem226.Text = "ユーザー名";
			// 
			// menuItem227
			// 
			this.menuItem227.Index = 2;
			this.menuItem227.Text = "タイトル";
			// 
			// menuItem228
			// 
			this.menuItem228.Index = 3;
			this.menuItem228.Text = "重要度";
			// 
			// menuItem229
			// 
			this.menuItem229.Index = 4;
			this.menuItem229.Text = "録音日時";
			// 
			// menuItem230
			// 
			this.menuItem230.Index = 5;
			this.menuItem230.Text = "録音時間";
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem147});
			// 
			// menuItem147
			// 
			this.menuItem147.Index = 0;
			this.menuItem147.Text = "新規フォルダの作成(&W)";
			this.menuItem147.Click += new System.EventHandler(this.menuItem147_Click);
			// 
			// contextMenu11
			// 
			this.contextMenu11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem266,
				this.menuItem267,
				this.menuItem246,
				this.menuItem268,
				this.menuItem270,
				this.menuItem290,
				this.menuItem291});
			// 
			// menuItem266
			// 
			this.menuItem266.Index = 0;
			this.menuItem266.Text = "再生(&P)";
			this.menuItem266.Click += new System.EventHandler(this.menuItem266_Click);
			// 
			// menuItem267
			// 
			this.menuItem267.Index = 1;
			this.menuItem267.Text = "-";
			// 
			// menuItem246
			// 
			this.menuItem246.Index = 2;
			this.menuItem246.Text = "画像をPCへ保存(&S)...";
			this.menuItem246.Click += new System.EventHandler(this.menuItem246_Click);
			// 
			// menuItem268
			// 
			this.menuItem268.Index = 3;
			this.menuItem268.Text = "タイトル画像に設定(&T)";
			this.menuItem268.Click += new System.EventHandler(this.menuItem268_Click);
			// 
			// menuItem270
			// 
			this.menuItem270.Index = 4;
			this.menuItem270.Text = "ブックマークの編集(&B)...";
			this.menuItem270.Click += new System.EventHandler(this.menuItem270_Click);
			// 
			// menuItem290
			// 
			this.menuItem290.Index = 5;
			this.menuItem290.Text = "-";
			// 
			// menuItem291
			// 
			this.menuItem291.Index = 6;
			this.menuItem291.Text = "メール送信(&M)...";
			this.menuItem291.Click += new System.EventHandler(this.menuItem291_Click);
			// 
			// contextMenu9
			// 
			this.contextMenu9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem247,
				this.menuItem248,
				this.menuItem249});
			// 
			// menuItem247
			// 
			this.menuItem247.Index = 0;
			this.menuItem247.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItem247.Text = "貼り付け(&P)";
			this.menuItem247.Click += new System.EventHandler(this.menuItem247_Click);
			// 
			// menuItem248
			// 
			this.menuItem248.Index = 1;
			this.menuItem248.Text = "-";
			// 
			// menuItem249
			// 
			this.menuItem249.Enabled = false;
			this.menuItem249.Index = 2;
			this.menuItem249.Text = "新規フォルダの作成(&W)";
			this.menuItem249.Click += new System.EventHandler(this.menuItem249_Click);
			// 
			// m_PicturePanel
			// 
			this.m_PicturePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_PicturePanel.BackgroundImage")));
			this.m_PicturePanel.Controls.Add(this.pictureBox2);
			this.m_PicturePanel.Controls.Add(this.m_PictureTitlePanel);
			this.m_PicturePanel.Location = new System.Drawing.Point(670, 304);
			this.m_PicturePanel.Name = "m_PicturePanel";
			this.m_PicturePanel.Size = new System.Drawing.Size(122, 110);
			this.m_PicturePanel.TabIndex = 22;
			// 
			// m_PictureTitlePanel
			// 
			this.m_PictureTitlePanel.BackColor = System.Drawing.Color.Transparent;
			this.m_PictureTitlePanel.Controls.Add(this.m_PictureButton);
			this.m_PictureTitlePanel.Location = new System.Drawing.Point(4, 0);
			this.m_PictureTitlePanel.Name = "m_PictureTitlePanel";
			this.m_PictureTitlePanel.Size = new System.Drawing.Size(114, 20);
			this.m_PictureTitlePanel.TabIndex = 0;
			// 
			// m_PictureButton
			// 
			this.m_PictureButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_PictureButton.ImageIndex = 0;
			this.m_PictureButton.ImageList = this.imageList_Picture;
			this.m_PictureButton.Location = new System.Drawing.Point(96, 2);
			this.m_PictureButton.Name = "m_PictureButton";
			this.m_PictureButton.Size = new System.Drawing.Size(13, 13);
			this.m_PictureButton.TabIndex = 0;
			this.m_PictureButton.TabStop = false;
			this.m_PictureButton.Text = "VVEButton";
			this.m_PictureButton.Click += new System.EventHandler(this.m_PictureButton_Click);
			this.m_PictureButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PictureButton_MouseUp);
			this.m_PictureButton.MouseEnter += new System.EventHandler(this.m_PictureButton_MouseEnter);
			this.m_PictureButton.MouseHover += new System.EventHandler(this.m_PictureButton_MouseHover);
			this.m_PictureButton.MouseLeave += new System.EventHandler(this.m_PictureButton_MouseLeave);
			this.m_PictureButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_PictureButton_MouseDown);
			// 
			// imageList_Picture
			// 
			this.imageList_Picture.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_Picture.ImageSize = new System.Drawing.Size(13, 13);
			this.imageList_Picture.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Picture.ImageStream")));
			this.imageList_Picture.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// SortMarkList
			// 
			this.SortMarkList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.SortMarkList.ImageSize = new System.Drawing.Size(11, 6);
			this.SortMarkList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SortMarkList.ImageStream")));
			this.SortMarkList.TransparentColor = System.Drawing.Color.White;
			// 
			// imageList4
			// 
			this.imageList4.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList4.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList4.ImageStream")));
			this.imageList4.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListFolderIcon
			// 
			this.imageListFolderIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListFolderIcon.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListFolderIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFolderIcon.ImageStream")));
			this.imageListFolderIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// SmallVoisImgLst
			// 
			this.SmallVoisImgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.SmallVoisImgLst.ImageSize = new System.Drawing.Size(16, 16);
			this.SmallVoisImgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SmallVoisImgLst.ImageStream")));
			this.SmallVoisImgLst.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// LargeVoisImgLst
			// 
			this.LargeVoisImgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.LargeVoisImgLst.ImageSize = new System.Drawing.Size(32, 32);
			this.LargeVoisImgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LargeVoisImgLst.ImageStream")));
			this.LargeVoisImgLst.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_ICRecorderLabel
			// 
			this.imageList_ICRecorderLabel.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList_ICRecorderLabel.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_MemoryMark_L
			// 
			this.imageList_MemoryMark_L.ImageSize = new System.Drawing.Size(4, 4);
			this.imageList_MemoryMark_L.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_MemoryMark_L.ImageStream")));
			this.imageList_MemoryMark_L.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_MemoryMark_S
			// 
			this.imageList_MemoryMark_S.ImageSize = new System.Drawing.Size(2, 2);
			this.imageList_MemoryMark_S.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_MemoryMark_S.ImageStream")));
			this.imageList_MemoryMark_S.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(792, 423);
			this.Controls.Add(this.m_PicturePanel);
			this.Controls.Add(this.m_toolBarMain);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.lblSep);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.m_mainMenu;
			this.MinimumSize = new System.Drawing.Size(800, 450);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Visual and Voice Editor";
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.panel1.ResumeLayout(false);
			this.panelDev3D.ResumeLayout(false);
			this.panelDevList.ResumeLayout(false);
			this.panelDevInfo.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panelPC3D.ResumeLayout(false);
			this.panelPCList.ResumeLayout(false);
			this.panelPCInfo.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panelThumb3D.ResumeLayout(false);
			this.m_PicturePanel.ResumeLayout(false);
			this.m_PictureTitlePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}

}
