/*
 * Declares the state behind the application's main Windows Forms window. This includes the panels,
 * list views, tree view, toolbars, menus, context menus, image lists and custom buttons that make
 * up its device, PC, thumbnail and player areas. It also includes the flags, counters, positions,
 * sort settings, collections and native pointers that record what the window is doing. Only field
 * declarations appear in the class body, so each field begins at its type's default (null, zero or
 * false), except m_bIsPlayIfOpened, which is initialized to false explicitly. The pointer fields
 * require unsafe code to be enabled, and only code in an unsafe context can read or write them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime;
using System.Collections.Specialized;
using Microsoft.Win32;
using IafMan;
using IadMan;
using IcdInfo;
using System.Threading;
using VVEButton;
using System.Security.Cryptography;

namespace IcdAp
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// A raw pointer to a VoiceFileInfo rather than a managed reference, so the garbage
        /// collector neither tracks nor frees what it addresses. It is null until assigned. Because
        /// it is public and unsafe, any other class that touches it must itself run in an unsafe
        /// context.
        /// </summary>
        public unsafe VoiceFileInfo* m_pVoiceFileInfo;
        /// <summary>
        /// Public fields that other classes can read and write directly. The three bools start
        /// false and m_DivideCnt starts at 0, so code that checks them before anything sets them
        /// sees the "off" state.
        /// </summary>
        public bool m_InsertMode, m_DivideFlg, m_DivideMode;
        public int m_DivideCnt;

        /// <summary>
        /// Another raw, untracked pointer, this time to an IcdApVoicePlayer. It is null until set,
        /// so dereferencing it before assignment fails at run time instead of being caught by the
        /// compiler.
        /// </summary>
        public unsafe IcdApVoicePlayer* m_pVoicePlayer;
        public bool m_PlayerButton;
        /// <summary>
        /// Two public ints declared together. Both start at 0 until written.
        /// </summary>
        public int m_drive, m_panel;

        /// <summary>
        /// Public, so other classes can replace or read this IcdApRegistryData object; it is null
        /// until assigned.
        /// </summary>
        public IcdApRegistryData icdRegData;
        /// <summary>
        /// An array reference that stays null until an array is created for it. Indexing it before
        /// then throws a NullReferenceException, and indexing past its length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Int32[] m_Rectangle;
        /// <summary>
        /// Three public ints declared on one line. Each starts at 0.
        /// </summary>
        public int DevicePos,PcPos,CenterPos;
        public int PlayerState ;
        /// <summary>
        /// Like m_Rectangle, this array has no length until one is allocated, so code that reads a
        /// width must first know the array exists and is long enough.
        /// </summary>
        public int[] ListColumnWidth;
        public Int32 ToolBarState;
        /// <summary>
        /// An Int32 array that is null until created, with the same indexing rules as the other
        /// array fields.
        /// </summary>
        public Int32[] ViewSelection;
        public Int32 WinState;
        public Form6 F6;
        /// <summary>
        /// Private, so only MainForm code can change it. It starts false.
        /// </summary>
        private bool m_bNoReDraw;

        private System.Windows.Forms.Label lblZanryou;
        /// <summary>
        /// Controls for the device side of the window: three panels, two list views, nine column
        /// headers and a splitter. Their layout and docking are set wherever they are created, not
        /// by these declarations.
        /// </summary>
        private Panel panelDev3D;
        private Panel panelDevInfo;
        private Panel panelDevList;
        private ListView listView3;
        private ColumnHeader columnHeader8; 
        private ColumnHeader columnHeader9;
        private Splitter splitter1;
        private ListView listView1;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;

        /// <summary>
        /// Controls for the PC side of the window: three panels, a TreeView, a splitter, a ListView
        /// and seven column headers.
        /// </summary>
        private Panel panelPC3D;
        private Panel panelPCInfo;
        private Panel panelPCList;
        private TreeView treeView2;
        private Splitter splitter2;
        private ListView listView2;
        private ColumnHeader columnHeader1; 
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Panel panelThumb3D;
        /// <summary>
        /// ImageList is the WinForms component that holds an indexed set of images for toolbars,
        /// list views and buttons. Each of these fields is null until an ImageList is created and
        /// filled.
        /// </summary>
        private ImageList imageList_ICRecorderLabel;
        private ImageList imageList_Save;
        private ImageList imageList_Add;
        private Panel panel6;
        private Label labelVolume;
        private Label labelVoiceUp;
        private Label labelSpeed;
        private Label labelMinus50;
        private Label labelZero;
        private Label labelPlus200;
        private Label labelRepeat;
        private Label labelEasySearch;
        private Label labelJump;
        private ImageList imageList_toolBar_Dev_Pc;
        private Panel pnlSliderBar;
        private ImageList imageList_Fw;
        private Label lblYoukenNo;
        private Label lblState;
        private Label lblUserName;
        private Label lblNowLabel;
        private Label lblNow;
        private Label lblRecDate;
        private Label lblRecDateLabel;
        private Label lblPlayTitle;
        private Label label4;
        /// <summary>
        /// A toolbar button and two menu items declared apart from the grouped toolbar and menu
        /// fields further down.
        /// </summary>
        private ToolBarButton m_tbtnMainAllSave;
        private MenuItem menuItem290;
        private MenuItem menuItem291;
        private ImageList imageListFolderIcon;
        private MenuItem menuItem2;
        private ToolBarButton m_tbtnFolderIcon;
        /// <summary>
        /// Three image lists whose names split them by folder, large file and small file images. In
        /// WinForms, a ListView takes separate large and small image lists for its icon views.
        /// </summary>
        private ImageList PCFolderImgLst;
        private ImageList PCFileLargeImgLst;
        private ImageList PCFileSmallImgLst;
        private Splitter splitter3;
        /// <summary>
        /// The field's type is LabelEdit; nothing in these declarations shows how it is created or
        /// used.
        /// </summary>
        private LabelEdit m_LabelEdit;
        private ImageList imageList_Mute;
        private ImageList imageList_Vup;
        private ImageList imageList_Speed;
        private ImageList imageList_Divide;
        private ImageList imageList_Combine;
        private ImageList imageList_Repeat;
        private ImageList imageList_Edit;
        private ImageList imageList_Picture;
        private ImageList imageList_JumpR;
        private ImageList imageList_JumpF;
        private ImageList imageList_EsearchR;
        private ImageList imageList_EsearchF;
        private ImageList imageList_Stop;
        private ImageList imageList_Play;
        private ImageList imageList_RepB;
        private ImageList imageList_RepA;
        private ImageList imageList_FileBefore;
        private ImageList imageList_FileNext;
        private ImageList SmallVoisImgLst;
        private ImageList LargeVoisImgLst;
        /// <summary>
        /// A PictureBox and a Label for the player area. They stay null until created.
        /// </summary>
        private PictureBox pbState;
        private Label lblSep;
        /// <summary>
        /// Three toolbars and their buttons. The button names carry the prefix of the toolbar they
        /// are named for (Device, PC or Main).
        /// </summary>
        private ToolBar m_toolBarDevice;
        private ToolBar m_toolBarPC;
        private ToolBar m_toolBarMain;
        private ToolBarButton m_tbtnDeviceUp;
        private ToolBarButton m_tbtnDeviceDown;
        private ToolBarButton m_tbtnDeviceSort;
        private ToolBarButton m_tbtnDeviceNew;
        private ToolBarButton m_tbtnDeviceView;
        private ToolBarButton m_tbtnPCCut;
        private ToolBarButton m_tbtnPCCopy;
        private ToolBarButton m_tbtnPCPast;
        private ToolBarButton m_tbtnPCSort;
        private ToolBarButton m_tbtnPCNew;
        private ToolBarButton m_tbtnPCView;
        private ToolBarButton m_tbtnMainDelete;
        private ToolBarButton m_tbtnMainUndo;
        private ToolBarButton m_tbtnMainSelectIcd;
        private ToolBarButton m_tbtnMainSetupIcd;
        private ToolBarButton m_tbtnMainVoiceRecognition;
        private ToolBarButton m_tbtnMainMail;
        private ToolBarButton m_tbtnMainCDRec;
        private ToolBarButton m_tbtnMainSimplePlayer;
        private ToolBarButton m_tbtnMainOption;
        private ToolBarButton m_tbtnMainHelp;

        /// <summary>
        /// The window's main menu and its top-level items. The fields below follow an
        /// m_mi&lt;Menu&gt;_&lt;Item&gt; naming pattern, and the _Bar fields are MenuItem objects
        /// like any other.
        /// </summary>
        private MainMenu         m_mainMenu;
        private MenuItem         m_miFile;
        private MenuItem         m_miEdit;
        private MenuItem         m_miView;
        private MenuItem         m_miICD;
        private MenuItem         m_miPC;
        private MenuItem         m_miPlayer;
        private MenuItem         m_miTool;
        private MenuItem         m_miHelp;
        
        /// <summary>
        /// Items named for the File menu. Among them are three _Bar entries.
        /// </summary>
        private MenuItem         m_miFile_New;
        private MenuItem         m_miFile_PCFolder;
        private MenuItem         m_miFile_ICDFolder;
        private MenuItem         m_miFile_Delete;
        private MenuItem         m_miFile_ChangeFileName;
        private MenuItem         m_miFile_Mail;
        private MenuItem         m_miFile_VoiceRecognition;
        private MenuItem         m_miFile_Exit;
        private MenuItem         m_miFile_Bar1;
        private MenuItem         m_miFile_Bar2;
        private MenuItem         m_miFile_Bar3;

        /// <summary>
        /// Items named for the Edit menu.
        /// </summary>
        private MenuItem         m_miEdit_Undo;
        private MenuItem         m_miEdit_ChangeUserName;
        private MenuItem         m_miEdit_ChangeMsgName;
        private MenuItem         m_miEdit_EditBookmark;
        private MenuItem         m_miEdit_Divide;
        private MenuItem         m_miEdit_Combine;
        private MenuItem         m_miEdit_SelectAll;
        private MenuItem         m_miEdit_Bar1;
        private MenuItem         m_miEdit_Bar2;
        private MenuItem         m_miEdit_Bar3;

        /// <summary>
        /// Items named for the View menu. These include separate ICD and PC entries and four _Bar
        /// entries.
        /// </summary>
        private MenuItem         m_miView_ToolBar;
        private MenuItem         m_miView_LargeIcon;
        private MenuItem         m_miView_SmallIcon;
        private MenuItem         m_miView_PictureWnd;
        private MenuItem         m_miView_SeparatePictureWnd;
        private MenuItem         m_miView_Thumbnail;
        private MenuItem         m_miView_ICD;
        private MenuItem         m_miView_TitlePictureICD;
        private MenuItem         m_miView_DetailsICD;
        private MenuItem         m_miView_PC;
        private MenuItem         m_miView_TitlePicturePC;
        private MenuItem         m_miView_DetailsPC;
        private MenuItem         m_miView_SimplePlayer;
        private MenuItem         m_miView_Refresh;
        private MenuItem         m_miView_Bar1;
        private MenuItem         m_miView_Bar2;
        private MenuItem         m_miView_Bar3;
        private MenuItem         m_miView_Bar4;

        /// <summary>
        /// Items named for the ICD menu.
        /// </summary>
        private MenuItem         m_miICD_PCSave;
        private MenuItem         m_miICD_Whole;
        private MenuItem         m_miICD_Save;
        private MenuItem         m_miICD_Delete;
        private MenuItem         m_miICD_Move;
        private MenuItem         m_miICD_Sort;
        private MenuItem         m_miICD_Reversely;
        private MenuItem         m_miICD_UserName;
        private MenuItem         m_miICD_MsgName;
        private MenuItem         m_miICD_RecDate;
        private MenuItem         m_miICD_Length;
        private MenuItem         m_miICD_FolderIcon;
        private MenuItem         m_miICD_SelectICD;
        private MenuItem         m_miICD_SettingICD;
        private MenuItem         m_miICD_Bar1;
        private MenuItem         m_miICD_Bar2;
        private MenuItem         m_miICD_Bar3;
        private MenuItem         m_miICD_Bar4;

        /// <summary>
        /// Items named for the PC menu. These include one item per file format name and one per
        /// sort key name.
        /// </summary>
        private MenuItem         m_miPC_Add;
        private MenuItem         m_miPC_Cut;
        private MenuItem         m_miPC_Copy;
        private MenuItem         m_miPC_Past;
        private MenuItem         m_miPC_FileType;
        private MenuItem         m_miPC_VOISCAPE;
        private MenuItem         m_miPC_DVF;
        private MenuItem         m_miPC_MSV;
        private MenuItem         m_miPC_MP3;
        private MenuItem         m_miPC_WAV;
        private MenuItem         m_miPC_ArrangeIcons;
        private MenuItem         m_miPC_FileName;
        private MenuItem         m_miPC_UserName;
        private MenuItem         m_miPC_MsgName;
        private MenuItem         m_miPC_RecDate;
        private MenuItem         m_miPC_Length;
        private MenuItem         m_miPC_Format;
        private MenuItem         m_miPC_Size;
        private MenuItem         m_miPC_ConvFileFormat;
        private MenuItem         m_miPC_Bar1;
        private MenuItem         m_miPC_Bar2;
        private MenuItem         m_miPC_Bar3;

        /// <summary>
        /// Items named for the Player menu. These include seven numbered speed items, Speed1
        /// through Speed7.
        /// </summary>
        private MenuItem         m_miPlayer_Play;
        private MenuItem         m_miPlayer_Stop;
        private MenuItem         m_miPlayer_Cue;
        private MenuItem         m_miPlayer_Review;
        private MenuItem         m_miPlayer_SkipFW;
        private MenuItem         m_miPlayer_SkipBW;
        private MenuItem         m_miPlayer_ABRepeat;
        private MenuItem         m_miPlayer_SetA;
        private MenuItem         m_miPlayer_SetB;
        private MenuItem         m_miPlayer_BookmarkFW;
        private MenuItem         m_miPlayer_BookmarkBW;
        private MenuItem         m_miPlayer_EasySearchFW;
        private MenuItem         m_miPlayer_EasySearchBW;
        private MenuItem         m_miPlayer_SetSpeed;
        private MenuItem         m_miPlayer_Speed1;
        private MenuItem         m_miPlayer_Speed2;
        private MenuItem         m_miPlayer_Speed3;
        private MenuItem         m_miPlayer_Speed4;
        private MenuItem         m_miPlayer_Speed5;
        private MenuItem         m_miPlayer_Speed6;
        private MenuItem         m_miPlayer_Speed7;
        private MenuItem         m_miPlayer_VoiceUp;
        private MenuItem         m_miPlayer_Volume;
        private MenuItem         m_miPlayer_VolumeUp;
        private MenuItem         m_miPlayer_VolumeDown;
        private MenuItem         m_miPlayer_VolumeMute;
        private MenuItem         m_miPlayer_Bar1;
        private MenuItem         m_miPlayer_Bar2;
        private MenuItem         m_miPlayer_Bar3;
        private MenuItem         m_miPlayer_Bar4;
        private MenuItem         m_miPlayer_Bar5;

        /// <summary>
        /// Items named for the Tool menu.
        /// </summary>
        private MenuItem         m_miTool_Option;
        private MenuItem         m_miTool_TranscribingKey;
        private MenuItem         m_miTool_CDRecTool;
        private MenuItem         m_miTool_Bar;

        /// <summary>
        /// Items named for the Help menu.
        /// </summary>
        private MenuItem         m_miHelp_HelpTopics;
        private MenuItem         m_miHelp_Version;
        private MenuItem         m_miHelp_Bar;

        /// <summary>
        /// Controls named only by type and number. Their role comes from the code that creates and
        /// wires them, not from these names.
        /// </summary>
        private ToolBar toolBar1;
        private ToolBarButton toolBarButton1;
        private Label label1;
        private Panel panel1;
        private Panel panel3;
        private Panel panel4;
        private ComboBox comboBox1;
        private ToolBarButton toolBarButton3;
        private ToolBarButton toolBarButton5;
        private Label label2;
        private ToolBarButton toolBarButton6;
        private ToolBarButton toolBarButton9;
        private ProgressBar progressBar1;
        private ImageList imageList2;
        private ImageList imageList3;
        private PictureBox pictureBox2;
        private Panel panel7;
        private Panel panel8;
        /// <summary>
        /// ContextMenu is the WinForms shortcut menu attached to a control. The declaration order
        /// of the numbered MenuItem fields that follow does not by itself tie any item to a
        /// particular ContextMenu.
        /// </summary>
        private ContextMenu contextMenu1;
        private MenuItem menuItem134;
        private MenuItem menuItem135;
        private MenuItem menuItem139;
        private MenuItem menuItem140;
        private MenuItem menuItem141;

        private MenuItem menuItem144;
        private MenuItem menuItem145;
        private MenuItem menuItem146;
        private ContextMenu contextMenu4;
        private MenuItem menuItem224;
        private MenuItem menuItem225;
        private MenuItem menuItem226;
        private MenuItem menuItem227;
        private MenuItem menuItem228;
        private MenuItem menuItem229;
        private MenuItem menuItem230;
        private ContextMenu contextMenu7;
        private MenuItem menuItem195;
        private MenuItem menuItem196;
        private MenuItem menuItem197;
        private MenuItem menuItem198;
        private MenuItem menuItem199;
        private MenuItem menuItem200;
        private MenuItem menuItem201;
        private MenuItem menuItem202;
        private ContextMenu contextMenu8;
        private MenuItem menuItem203;
        private MenuItem menuItem204;
        private MenuItem menuItem210;
        private MenuItem menuItem212;
        private MenuItem menuItem213;
        private MenuItem menuItem214;
        private MenuItem menuItem215;
        private MenuItem menuItem216;
        private MenuItem menuItem211;
        private MenuItem menuItem217;
        private MenuItem menuItem218;
        private MenuItem menuItem219;
        private MenuItem menuItem220;
        private MenuItem menuItem221;
        private MenuItem menuItem222;
        private MenuItem menuItem223;
        private MenuItem menuItem231;
        private MenuItem menuItem232;
        private MenuItem menuItem233;

        private MenuItem menuItem234;
        private MenuItem menuItem237;
        private ContextMenu contextMenu2;
        private MenuItem menuItem147;
        private ContextMenu contextMenu3;
        private MenuItem menuItem148;
        private MenuItem menuItem149;
        private MenuItem menuItem151;
        private MenuItem menuItem153;
        private MenuItem menuItem154;
        private MenuItem menuItem155;
        private MenuItem menuItem156;
        private MenuItem menuItem157;
        private MenuItem menuItem158;
        private MenuItem menuItem159;
        private MenuItem menuItem160;
        private MenuItem menuItem161;

        private MenuItem menuItem164;
        private MenuItem menuItem166;
        private MenuItem menuItem167;
        private MenuItem menuItem168;
        private MenuItem menuItem169;
        private MenuItem menuItem172;
        private ContextMenu contextMenu11;
        private MenuItem menuItem266;
        private MenuItem menuItem267;
        private MenuItem menuItem268;
        private MenuItem menuItem270;
        private ContextMenu contextMenu9;
        private MenuItem menuItem247;
        private MenuItem menuItem248;
        private MenuItem menuItem249;
        private ContextMenu contextMenu14;
        private MenuItem menuItem279;
        private ContextMenu contextMenu13;
        private MenuItem menuItem278;

        private Label lblThumbnail;
        /// <summary>
        /// The thumbnail area keeps arrays of PictureBoxEx and Label controls. Both arrays are null
        /// until allocated. Once allocated, each element is still null until a control is stored in
        /// it.
        /// </summary>
        private PictureBoxEx[] picArray;
        private Label[] lblArray;
        private Panel pnlThumbnail;
        /// <summary>
        /// Starts false, so a check of this flag is true only after code has explicitly set it.
        /// </summary>
        private bool m_bOneTimeActivateTaskCompleted;
        /// <summary>
        /// A single PictureBoxEx reference, separate from picArray. It is null until assigned.
        /// </summary>
        private PictureBoxEx m_picClickThumbnail;
        private bool m_bAddDeviceFromDD;
        private bool m_bRequestSavePC; // —v‹‚‚³‚ê‚½PCupdate
        /// <summary>
        /// A System.ComponentModel container. It is null until one is created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel m_PicturePanel;
        private Panel m_PictureTitlePanel;
        private Panel panel11;
        private Panel panel12;
        private Label label3;
        private MenuItem menuItem29;
        private MenuItem menuItem49;
        private MenuItem menuItem50;
        private MenuItem menuItem56;
        private MenuItem menuItem60;
        private MenuItem menuItem68;
        private MenuItem menuItem79;
        private MenuItem menuItem84;
        private MenuItem menuItem86;
        private MenuItem menuItem87;
        private MenuItem menuItem88;
        private MenuItem menuItem91;
        private MenuItem menuItem93;
        private MenuItem menuItem94;
        private MenuItem menuItem119;
        private MenuItem menuItem136;
        private MenuItem menuItem137;
        private MenuItem menuItem138;
        private MenuItem menuItem150;
        private MenuItem menuItem152;
        private MenuItem menuItem162;
        private MenuItem menuItem163;
        private MenuItem menuItem170;
        private MenuItem menuItem171;
        private MenuItem menuItem173;
        private MenuItem menuItem174;
        private MenuItem menuItem175;
        private MenuItem menuItem176;
        private MenuItem menuItem177;
        private MenuItem menuItem178;
        private MenuItem menuItem179;
        private MenuItem menuItem180;
        private MenuItem menuItem181;
        private MenuItem menuItem182;
        private MenuItem menuItem183;
        private MenuItem menuItem187;
        private MenuItem menuItem205;
        private MenuItem menuItem206;
        private MenuItem menuItem207;
        private MenuItem menuItem208;
        private MenuItem menuItem209;
        private MenuItem menuItem235;
        private MenuItem menuItem236;
        private MenuItem menuItem238;
        private MenuItem menuItem239;
        private MenuItem menuItem240;
        private MenuItem menuItem241;
        private MenuItem menuItem242;
        private MenuItem menuItem243;
        private MenuItem menuItem244;
        private MenuItem menuItem246;
        private MenuItem menuItem251;
        /// <summary>
        /// A ToolTip component; it shows tips only for controls that have been registered with it.
        /// </summary>
        private ToolTip toolTip1;
        private ContextMenu contextMenu15;
        private MenuItem menuItem128;
        private MenuItem menuItem142;
        private MenuItem menuItem252;
        private MenuItem menuItem253;
        private MenuItem menuItem254;
        private MenuItem menuItem255;
        private MenuItem menuItem256;
        private MenuItem menuItem257;
        private MenuItem menuItem261;
        private ContextMenu contextMenu16;
        private MenuItem menuItem269;
        private MenuItem menuItem271;
        private MenuItem menuItem280;
        private MenuItem menuItem281;
        private MenuItem menuItem282;
        private MenuItem menuItem283;
        private MenuItem menuItem284;
        private MenuItem menuItem285;
        private MenuItem menuItem286;
        private ImageList SortMarkList;
        private bool m_bShowThumbnail;
        /// <summary>
        /// Declared without an access modifier, so the field is private, just like the ones marked
        /// private explicitly.
        /// </summary>
        SHOW_FILE_LIST m_ShowFile;
        private ImageList imageList4;
        private PictureBox splash_picture;
        private bool m_bSetABRepeat;
        private bool m_bSetVoiceUp;
        private ImageList imageList_MemoryMark_L;
        private ImageList imageList_MemoryMark_S;
        /// <summary>
        /// Four private flags. Each starts false.
        /// </summary>
        private bool m_bCanUsePlayer;
        private bool m_bCanUndo;
        private bool m_bExistDragon;
        private ImageList imageList_Re;
        private bool bThumbnailView;

        /// <summary>
        /// Holds an IcdApDeviceManager object; it is null until assigned.
        /// </summary>
        private IadMan.IcdApDeviceManager m_pIadManager;
        /// <summary>
        /// A StringCollection stores only strings, so no casts are needed when reading from it. It
        /// is null until created.
        /// </summary>
        private System.Collections.Specialized.StringCollection m_fileNames;
        /// <summary>
        /// Two ints with no initializer, so both start at 0.
        /// </summary>
        private int startCnt;
        private int endCnt;
        private bool bNode;
        /// <summary>
        /// A System.Diagnostics.Process reference. It is null until a process object is assigned,
        /// and its HasExited and related members can be read only after that.
        /// </summary>
        private System.Diagnostics.Process m_CDRecProc;        
        /// <summary>
        /// An int that starts at 0.
        /// </summary>
        private int nSupportFile;

        /// <summary>
        /// Three integer X coordinates for drag operations, alongside the three bool move flags
        /// declared just below. Each starts at 0.
        /// </summary>
        private int		    m_nSliderMoveStartX;				                //Slider‘€ì‚Ìˆø‚«•ìŠJŽnƒf[ƒ^
        private int		    m_nRepeatBMoveStartX;				                //Slider‘€ì‚Ìˆø‚«•ìŠJŽnƒf[ƒ^
        private int		    m_nRepeatAMoveStartX;				                //Slider‘€ì‚Ìˆø‚«•ìŠJŽnƒf[ƒ^
        private bool 	    m_bSliderMove;
        private bool        m_bRepeatAMove;
        private bool        m_bRepeatBMove;
        /// <summary>
        /// Declared short, so it holds values from -32768 to 32767.
        /// </summary>
        private short		m_nPicWinBarFlag;

        /// <summary>
        /// A Label array, null until allocated, separate from lblArray and m_lblMemoryTime.
        /// </summary>
        private Label[]     m_lblBMArray;

        /// <summary>
        /// Seven ints with play_ names. Each starts at 0.
        /// </summary>
        private int play_resize_start ;
        private int play_width;
        private int play_width_r;
        private int play_width_l;
        private int play_chg_l ;
        private int play_chk_move_start_l;
        private int play_chk_move_start_r;
        /// <summary>
        /// Three doubles that start at 0.0. Their range comes only from whatever code assigns them.
        /// </summary>
        private double m_dRepeatAPositionRate;
        private double m_dRepeatBPositionRate;
        private double m_dSliderPositionRate;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool		m_bIsSeek;

        /// <summary>
        /// Four view objects of different types, one for each combination of device/PC and
        /// folder/file. Each is null until constructed.
        /// </summary>
        private CDeviceFolderView m_DEVFolderView;
	    private CDeviceFileView   m_DEVFileView;
	    private CPCFileView       m_PCFileView;
	    private CPCFolderView     m_PCFolderView;

        /// <summary>
        /// Height, start and change values for resizing the device, PC and centre areas. Each
        /// starts at 0.
        /// </summary>
        private int device_height;
        private int device_resize_start ;
        private int pc_height;
        private int pc_resize_start;
        private int center_height;
        private int center_resize_start;
        private int center_X;
        private int center_move_start;   
        private int rest_chang;
        private int device_view_chg;
        private int pc_view_chg;
        /// <summary>
        /// Two ints declared with odd spacing; both start at 0.
        /// </summary>
        private int		m_ExpandFlg ;
        private int		m_SearchFlg ;
        private int ListView_Click_State;

        /// <summary>
        /// Ints named for width, height and window state. Each starts at 0.
        /// </summary>
        private int f6_width_def;
        private int f6_height_def;
        private int f6_width_work;
        private int f6_height_work;
        private int f6_WinState;

        /// <summary>
        /// Three fields of the types LIST_TYPE and VIEW_SELECT_SIDE, which are not declared here.
        /// Each starts at its type's default value.
        /// </summary>
        private LIST_TYPE m_nPCListType;
	    private LIST_TYPE m_nDeviceLisType;
	    private VIEW_SELECT_SIDE m_nViewSelectSide;

        /// <summary>
        /// An int and three bools. They start at 0 and false.
        /// </summary>
        private int m_lLastSliderSize;
        private bool m_bReadyCMenuPCFile;
        private bool m_bReadyCMenuDeviceFolder;
        private bool m_bReadyCMenuDeviceFile;

        /// <summary>
        /// Three untyped ArrayLists: every element is stored as object, so reads need a cast and
        /// value types are boxed on insert. m_nRirekiCurrentIndex starts at 0, which is also the
        /// first valid index of a non-empty list.
        /// </summary>
        private System.Collections.ArrayList m_arrRireki;
	    private System.Collections.ArrayList m_arrRirekiMenuBack;
	    private System.Collections.ArrayList m_arrRirekiMenuForward;
	    private int m_nRirekiCurrentIndex;
	    private bool m_bRirekiClear;
	    private bool m_bRirekiNotUpdate;
	    /// <summary>
	    /// A CListUtil object and a FolderNode reference; both are null until assigned.
	    /// </summary>
	    private CListUtil m_lstUtil;
	    private FolderNode m_treeOld;
	    /// <summary>
	    /// Declared int despite the m_b prefix, so these fields can hold any integer and not just
	    /// two states.
	    /// </summary>
	    private int m_bClipBoadDataFromPCList;
	    private int m_bPCListContextOpen;

        /// <summary>
        /// A String that is null, not empty, until assigned, and an int that starts at 0.
        /// </summary>
        private String m_strHilightedPath ;
        private int m_nCombineIndex ;

        /// <summary>
        /// A System.Threading.Mutex holds a lock that only the thread which acquired it may
        /// release; ReleaseMutex on any other thread throws an ApplicationException. It is also
        /// IDisposable, so its handle lasts until it is disposed.
        /// </summary>
        private System.Threading.Mutex m_pMutexSelectFolderItem ;
        /// <summary>
        /// A SelectIcdForm reference. It is null until a form is created and assigned.
        /// </summary>
        private SelectIcdForm m_SelectIcdForm ;

        /// <summary>
        /// Mouse-down tracking: a flag, an index that starts at 0 and the TreeNode pressed, which
        /// is null until set.
        /// </summary>
        private bool m_bMouseDown;
	    private int m_nIndexAtMouseDown;
	    private TreeNode m_MouseDownNode;
	    private bool m_bTreeViewLock;
	    private bool m_bUpdatePCSide;
        /// <summary>
        /// An untyped void* that the runtime does not track. Only unsafe code can hold or pass it.
        /// </summary>
        private unsafe void* m_hTreeViewLock;
        private bool m_PictureBoxDocking;
        /// <summary>
        /// Another untyped ArrayList, null until created.
        /// </summary>
        private ArrayList m_arrDeviceIcon;
        private bool m_bOutDeleteFlag;
        private int m_nLastUpdateCnt;
        private bool m_bDevViewEnable;
        /// <summary>
        /// Two shorts that start at 0.
        /// </summary>
        private short m_nSelectFolderNo;
        private short m_nSelectMessageNo;
        private bool m_PCListViewFlg;
        private bool m_MotivePlay;
        /// <summary>
        /// Holds an IcdApFileManager object; it is null until assigned.
        /// </summary>
        private IafMan.IcdApFileManager m_pIafManager;
        private String m_ThisDirPath;
	    /// <summary>
	    /// A pointer to HWND__, the type through which Win32 window handles appear in C and C++
	    /// headers. It is null until set.
	    /// </summary>
	    private unsafe HWND__* m_hMainWnd;
        /// <summary>
        /// A raw pointer to a CVoiscapeFormat, untracked by the garbage collector.
        /// </summary>
        private unsafe CVoiscapeFormat* m_pVoiscapeFormat;
        /// <summary>
        /// Marked unsafe, yet its type has no *, so this field holds a CIcdMapiCtrl itself, not a
        /// pointer to one.
        /// </summary>
        private unsafe CIcdMapiCtrl m_pIcdMapiCtrl;
        /// <summary>
        /// Sort column numbers and sort orders for three lists: device folders, device files and PC
        /// files. All six are shorts that start at 0.
        /// </summary>
        private short m_nDeviceFolderSortColumnNo;
	    private short m_nDeviceFileSortColumnNo;
	    private short m_nPCFileSortColumnNo;
	    private short m_nDeviceFolderSortOrder;
	    private short m_nDeviceFileSortOrder;
	    private short m_nPCFileSortOrder;

        /// <summary>
        /// A short that starts at 0.
        /// </summary>
        private short       m_nLastFocusView;
	    /// <summary>
	    /// A DeviceRemainInfo value or reference, initialized to its type's default.
	    /// </summary>
	    private DeviceRemainInfo m_DeviceRemainInfo;
	    /// <summary>
	    /// Two strings that are null until assigned, so string methods called on them before then
	    /// throw.
	    /// </summary>
	    private String m_strCurrentSearchPath;
	    private String m_strCurrentLocatePath;
	    /// <summary>
	    /// A FolderNode and a TreeNode, both null until set, and an int that starts at 0.
	    /// </summary>
	    private FolderNode m_treeCurrent;
	    private TreeNode m_treeCutOffNodeParent;
	    private int		 m_nClipFunction;

        /// <summary>
        /// Undo information stored in an untyped ArrayList, so each element must be cast back to
        /// its real type when read.
        /// </summary>
        private System.Collections.ArrayList m_arrUndoInfo;
        /// <summary>
        /// Untyped native handles, with m_hEventLoad here and m_hEventDevInit below. Each is null
        /// until assigned.
        /// </summary>
        private unsafe void* m_hEventLoad;
        /// <summary>
        /// An int counter that starts at 0 and a flag that starts false.
        /// </summary>
        private int		m_nDirWatchCnt;
	    private bool m_bDirWatchFlag;
	    private unsafe void* m_hEventDevInit;
	    /// <summary>
	    /// Static, so one value is shared by every MainForm instance and by any thread that reaches
	    /// it. Nothing in the declaration guards concurrent access.
	    /// </summary>
	    private static int m_lInitRet;

        /// <summary>
        /// Three CListItemSelectOrder objects, each null until constructed.
        /// </summary>
        private CListItemSelectOrder	m_DeviceFileOrder;
	    private CListItemSelectOrder	m_DeviceFolderOrder;
	    private CListItemSelectOrder	m_PCFileOrder;
	    /// <summary>
	    /// A System.Threading.Thread reference. It is null until a thread object is assigned, and a
	    /// Thread does not run until Start is called on it.
	    /// </summary>
	    private Thread		m_pWkThread;

        /// <summary>
        /// This explicit false matches the default a bool field gets anyway. Field initializers
        /// like this run before any constructor body.
        /// </summary>
        bool m_bIsPlayIfOpened = false;

        /// <summary>
        /// This and the fields down to BookMarkBMP have no access modifier, so they are private.
        /// </summary>
        bool m_bIsPicWndSepForConvSimple;
        /// <summary>
        /// Point is a struct, so once these arrays are allocated each element starts at (0, 0)
        /// rather than null.
        /// </summary>
        Point[]      m_pMemoryMark;
        Label[]      m_lblMemoryTime;
        bool         m_bResizeFlag;
        Point[]      m_pBookMarkArray;
        /// <summary>
        /// Bitmap wraps GDI+ resources and implements IDisposable, so replacing the object without
        /// disposing the old one leaves its resources to the finalizer.
        /// </summary>
        Bitmap       BookMarkBMP;
        /// <summary>
        /// An unsigned 32-bit int, so it cannot hold negative values. It starts at 0.
        /// </summary>
        private uint m_dwHelpID;
        /// <summary>
        /// Both indexes start at 0, which is also the index of a list's first item, so a zero here
        /// does not on its own mean nothing is selected.
        /// </summary>
        private int m_nDevFileSelectedIdx;
        private int m_nPCFileSelectedIdx;
        /// <summary>
        /// Four selection flags. Each starts false.
        /// </summary>
        private bool m_bIsShiftDown;
        private bool m_bIsSecureSelectedIdx;
        private bool m_bIsSelectByDrag;
        private bool m_bIsSelectedByDrag;
        /// <summary>
        /// Two more IDisposable Bitmap references, null until assigned.
        /// </summary>
        private Bitmap bmpTrkVol;
        private Bitmap bmpTrkDpc;
        /// <summary>
        /// Click flags that start false.
        /// </summary>
        private bool m_blRepClick;
        private bool m_blVoiceUpClick;
        private bool m_blMuteClick;
        /// <summary>
        /// Declared bool despite the m_n prefix, so it holds only true or false.
        /// </summary>
        private bool m_nKeyDownFlag;
        private bool m_bIsPicWndShowForConvSimple;

        /// <summary>
        /// Written as VVEButton.VVEButton because a bare VVEButton inside this namespace binds to
        /// the namespace of that name before the using directive's types are considered.
        /// </summary>
        private VVEButton.VVEButton button1;
        private VVEButton.VVEButton button2;
        private VVEButton.VVEButton button5;
        private VVEButton.VVEButton button14;
        private VVEButton.VVEButton button15;
        private VVEButton.VVEButton button3;
        private VVEButton.VVEButton button21;
        private VVEButton.VVEButton button16;
        private VVEButton.VVEButton button17;
        private VVEButton.VVEButton button18;
        private VVEButton.VVEButton button22;
        private VVEButton.VVEButton button6;
        private VVEButton.VVEButton button7;
        private VVEButton.VVEButton button8;
        private VVEButton.VVEButton button9;
        private VVEButton.VVEButton button11;
        private VVEButton.VVEButton button10;
        private VVEButton.VVEButton button12;
        private VVEButton.VVEButton button13;
        private VVEButton.VVEButton button19;
        private VVEButton.VVEButton button20;
        /// <summary>
        /// Another VVEButton, named separately from the numbered buttons above.
        /// </summary>
        private VVEButton.VVEButton m_PictureButton;
        /// <summary>
        /// The VVETrackBar namespace has no using directive in this file, so its type must be
        /// written in full.
        /// </summary>
        private VVETrackBar.VVETrackBar trkBarDpc;
        private VVETrackBar.VVETrackBar trkBarVolme;
        /// <summary>
        /// A CSliderCommon reference. It is null until assigned.
        /// </summary>
        private CSliderCommon m_SliderCommon;
    }
}
