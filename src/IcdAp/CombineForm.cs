/*
 * Shows a modal dialog that lets the user put two or more recording files in order, name the
 * result, and join them into one file through the native combine routines in Module1. Before
 * showing it, the caller adds source rows with SetListViewItem, passes the matching paths in the
 * same order with SetFileNames, and picks the column layout with SetViewType. On Load the rows are
 * rebuilt with rank numbers and the paths as Tags, the recording times are summed, and a free
 * output name is proposed. The Up and Down buttons and dragging reorder the rows, and the final
 * list order is the combine order. After a successful combine the dialog keeps the name, the
 * delete choice and an Undo object, sets DialogResult to OK, and the caller reads them back
 * through the getters.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using HANDLE = System.IntPtr;

using IadMan;
using IcdInfo;

namespace IcdAp
{
	/// <summary>
	/// CombineFrom の概要の説明。
	/// </summary>
	public partial class CombineForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// 0 selects Module1.convFileCombine; any other value selects
        /// Module1.convFileCombineForNancy.
        /// </summary>
        public int m_nPCCombineType;

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListView listMessage;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.CheckBox chkDelete;
		private System.Windows.Forms.Label lblMessageCombine;
		private System.Windows.Forms.PictureBox pbCombineIcon;
		private System.Windows.Forms.Label lblCombineOrder;
		private System.Windows.Forms.Button btnCombine;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Label lblRecodeTime;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblCombineName;
		private System.Windows.Forms.TextBox txtCombineName;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Label lblLine3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList liIcon;
		private System.Windows.Forms.ImageList SmallVoisImgLst;
		private System.ComponentModel.IContainer components;

		public CombineForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            // This list must exist before the caller's first SetListViewItem call, which is why it
            // is created in the constructor.
            m_arrListViewItems = new System.Collections.ArrayList();
            m_arrListViewItems.Clear();
            SetResource();

            m_ComImageIndex = new ArrayList();
            m_ComImageIndex.Clear();
            // Appends the first SmallVoisImgLst image to listMessage's image list (liIcon), so the
            // image index 0 that Load gives every row points to it; m_ComImageIndex gets a
            // matching null entry at the same position.
            listMessage.SmallImageList.Images.Add(SmallVoisImgLst.Images[0]);
            m_ComImageIndex.Add(null);
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( System.Boolean disposing )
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CombineForm));
			this.lblMessageCombine = new System.Windows.Forms.Label();
			this.pbCombineIcon = new System.Windows.Forms.PictureBox();
			this.lblCombineOrder = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCombine = new System.Windows.Forms.Button();
			this.listMessage = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.liIcon = new System.Windows.Forms.ImageList(this.components);
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.lblRecodeTime = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblCombineName = new System.Windows.Forms.Label();
			this.txtCombineName = new System.Windows.Forms.TextBox();
			this.chkDelete = new System.Windows.Forms.CheckBox();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.lblLine3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.SmallVoisImgLst = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// lblMessageCombine
			// 
			this.lblMessageCombine.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblMessageCombine.Location = new System.Drawing.Point(64, 16);
			this.lblMessageCombine.Name = "lblMessageCombine";
			this.lblMessageCombine.Size = new System.Drawing.Size(224, 32);
			this.lblMessageCombine.TabIndex = 13;
			// 
			// pbCombineIcon
			// 
			this.pbCombineIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbCombineIcon.Image")));
			this.pbCombineIcon.Location = new System.Drawing.Point(8, 8);
			this.pbCombineIcon.Name = "pbCombineIcon";
			this.pbCombineIcon.Size = new System.Drawing.Size(32, 32);
			this.pbCombineIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbCombineIcon.TabIndex = 7;
			this.pbCombineIcon.TabStop = false;
			// 
			// lblCombineOrder
			// 
			this.lblCombineOrder.Location = new System.Drawing.Point(8, 56);
			this.lblCombineOrder.Name = "lblCombineOrder";
			this.lblCombineOrder.Size = new System.Drawing.Size(80, 16);
			this.lblCombineOrder.TabIndex = 15;
			this.lblCombineOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(368, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 11;
			// 
			// btnCombine
			// 
			this.btnCombine.Location = new System.Drawing.Point(368, 64);
			this.btnCombine.Name = "btnCombine";
			this.btnCombine.Size = new System.Drawing.Size(88, 23);
			this.btnCombine.TabIndex = 10;
			this.btnCombine.Click += new System.EventHandler(this.btnCombine_Click);
			// 
			// listMessage
			// 
			this.listMessage.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.listMessage.AllowDrop = true;
			this.listMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2,
																						  this.columnHeader3,
																						  this.columnHeader4,
																						  this.columnHeader5});
			this.listMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listMessage.FullRowSelect = true;
			this.listMessage.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listMessage.HideSelection = false;
			this.listMessage.LabelWrap = false;
			this.listMessage.Location = new System.Drawing.Point(8, 64);
			this.listMessage.MultiSelect = false;
			this.listMessage.Name = "listMessage";
			this.listMessage.Size = new System.Drawing.Size(352, 128);
			this.listMessage.SmallImageList = this.liIcon;
			this.listMessage.TabIndex = 0;
			this.listMessage.View = System.Windows.Forms.View.Details;
			this.listMessage.DragOver += new System.Windows.Forms.DragEventHandler(this.listMessage_DragOvered);
			this.listMessage.DragEnter += new System.Windows.Forms.DragEventHandler(this.listMessage_DragEntered);
			this.listMessage.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listMessage_ItemDraged);
			this.listMessage.SelectedIndexChanged += new System.EventHandler(this.listMessage_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "順位";
			this.columnHeader1.Width = 40;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "ファイル名";
			this.columnHeader2.Width = 80;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "ユーザー名";
			this.columnHeader3.Width = 80;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "タイトル";
			this.columnHeader4.Width = 110;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "録音時間";
			// 
			// liIcon
			// 
			this.liIcon.ImageSize = new System.Drawing.Size(16, 16);
			this.liIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(96, 197);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(80, 23);
			this.btnDown.TabIndex = 2;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(8, 197);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(80, 23);
			this.btnUp.TabIndex = 1;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// lblRecodeTime
			// 
			this.lblRecodeTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblRecodeTime.Location = new System.Drawing.Point(200, 197);
			this.lblRecodeTime.Name = "lblRecodeTime";
			this.lblRecodeTime.Size = new System.Drawing.Size(80, 24);
			this.lblRecodeTime.TabIndex = 3;
			this.lblRecodeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTime
			// 
			this.lblTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTime.Location = new System.Drawing.Point(288, 197);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(56, 24);
			this.lblTime.TabIndex = 4;
			this.lblTime.Text = "00:00:00";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCombineName
			// 
			this.lblCombineName.Location = new System.Drawing.Point(8, 232);
			this.lblCombineName.Name = "lblCombineName";
			this.lblCombineName.Size = new System.Drawing.Size(128, 24);
			this.lblCombineName.TabIndex = 6;
			this.lblCombineName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCombineName
			// 
			this.txtCombineName.Location = new System.Drawing.Point(8, 256);
			this.txtCombineName.Name = "txtCombineName";
			this.txtCombineName.Size = new System.Drawing.Size(352, 19);
			this.txtCombineName.TabIndex = 7;
			this.txtCombineName.Text = "";
			this.txtCombineName.TextChanged += new System.EventHandler(this.txtCombineName_TextChanged);
			// 
			// chkDelete
			// 
			this.chkDelete.Checked = true;
			this.chkDelete.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDelete.Location = new System.Drawing.Point(8, 294);
			this.chkDelete.Name = "chkDelete";
			this.chkDelete.Size = new System.Drawing.Size(240, 24);
			this.chkDelete.TabIndex = 9;
			// 
			// lblLine1
			// 
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(8, 48);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(448, 2);
			this.lblLine1.TabIndex = 14;
			// 
			// lblLine3
			// 
			this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine3.Location = new System.Drawing.Point(8, 224);
			this.lblLine3.Name = "lblLine3";
			this.lblLine3.Size = new System.Drawing.Size(352, 8);
			this.lblLine3.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(8, 284);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(352, 8);
			this.label1.TabIndex = 8;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(368, 128);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(88, 24);
			this.btnHelp.TabIndex = 12;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// SmallVoisImgLst
			// 
			this.SmallVoisImgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.SmallVoisImgLst.ImageSize = new System.Drawing.Size(16, 16);
			this.SmallVoisImgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SmallVoisImgLst.ImageStream")));
			this.SmallVoisImgLst.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CombineForm
			// 
			this.AcceptButton = this.btnCombine;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(466, 327);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblLine3);
			this.Controls.Add(this.lblLine1);
			this.Controls.Add(this.chkDelete);
			this.Controls.Add(this.txtCombineName);
			this.Controls.Add(this.lblCombineName);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.lblRecodeTime);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.listMessage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnCombine);
			this.Controls.Add(this.lblCombineOrder);
			this.Controls.Add(this.lblMessageCombine);
			this.Controls.Add(this.pbCombineIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CombineForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.CombineForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region	private		変数
		/// <summary>
		/// 0 means the rows use the recorder layout, with the file name in subitem 6; any other
		/// value takes the file name from the row's Text.
		/// </summary>
		private int		m_nViewType;			//	本体メモリのDisplay(0)
		private int		m_nDeviceNewMessageNo;	//	コンバインしたメッセージ
		private Undo	m_pUndoCombine;

		private IcdApDeviceManager	m_pIadMan;

		private ArrayList	m_ComImageIndex;

		#endregion

		#region	body		変数
		#endregion

		#region CombineForm  に属するコードをここに記述＆アドインしてください。

		//コンバインのinitializeに使う配列
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// These paths parallel m_arrListViewItems: entry i becomes row i's Tag, and entry 0
		/// supplies the output directory, extension and default name, so Load needs at least one
		/// entry and at least as many entries as rows.
		/// </summary>
		private string[] m_strCombineFileNames;
		//ListItemをClearするための配列
		private System.Collections.ArrayList m_arrListViewItems;

		//	-------------------		表示		-------------------
		// Rows come from the main lists: the recorder's (0: number, user, title, rec date, rec time,
		// format, file name) or the PC's (0: file name, user, title, rec date, rec time, ...).
		private void CombineForm_Load(object sender, System.EventArgs e)
		{
			int i;
			ListViewItem srcItem;
			ListViewItem item;

			m_lTotalDuration = 0;
			listMessage.Items.Clear();
			for(i = 0;i < m_arrListViewItems.Count;i++)
			{
				srcItem = (ListViewItem)m_arrListViewItems[i];
				item = new ListViewItem(Convert.ToString(i + 1), 0);
				// Only the file name column depends on the view type; user, title and recording
				// time come from subitems 1, 2 and 4 in both layouts.
				item.SubItems.Add(m_nViewType == 0 ? srcItem.SubItems[6].Text : srcItem.Text);
				item.SubItems.Add(srcItem.SubItems[1].Text);
				item.SubItems.Add(srcItem.SubItems[2].Text);
				item.SubItems.Add(srcItem.SubItems[4].Text);
				item.Tag = m_strCombineFileNames[i];
				listMessage.Items.Add(item);

				//	録音時間 (HH:MM:SS) を秒で加算
				//	(空の欄は 0 秒)
				int nSec = 0;
				int nPart;
				// Each colon-separated part shifts the total by 60, so "01:02:03" gives
				// ((0*60+1)*60+2)*60+3 = 3723 seconds, while a two-part "1:30" is read as 90
				// seconds; a part that fails TryParse adds 0.
				foreach(string strPart in srcItem.SubItems[4].Text.Split(':'))
				{
					int.TryParse(strPart, out nPart);
					nSec = nSec * 60 + nPart;
				}
				m_lTotalDuration += nSec;
			}
			lblTime.Text = SecToCounterCaption(m_lTotalDuration);

			//	コンバイン後のファイル名は先頭ファイルの名前 + _c
			m_strCombineFilePath = Path.GetDirectoryName(m_strCombineFileNames[0]);
			m_strCombineExt = Path.GetExtension(m_strCombineFileNames[0]);
			// Starts from the first source file, which normally exists, so MakeFileName proposes
			// "name_c", then "name_c1" and so on, until a name is free in that directory.
			txtCombineName.Text = MakeFileName(m_strCombineFileNames[0], Path.GetFileNameWithoutExtension(m_strCombineFileNames[0]));
			SetDeleteCheck(m_strCombineFileNames);
			// The same rule (more than one row and a non-empty name) is checked again in
			// txtCombineName_TextChanged and at the start of btnCombine_Click.
			btnCombine.Enabled = (listMessage.Items.Count > 1 && txtCombineName.Text.Length > 0);
		}

		//	-------------------		コンバイン		-------------------
		private void btnCombine_Click(object sender, System.EventArgs e)
		{
			int i;
			int nRet;
			int nCount = listMessage.Items.Count;
			string strOutPath;

			//	2ファイル以上でコンバインする
			if(nCount < 2 || txtCombineName.Text.Length == 0)
			{
				return;
			}
			// The output goes to the first file's directory with the first file's extension; if
			// that path already exists, the click returns and the dialog stays open.
			strOutPath = Path.Combine(m_strCombineFilePath, txtCombineName.Text + m_strCombineExt);
			if(!CheckOutFileName(strOutPath))
			{
				return;
			}

			//	リストの順番でコンバインする
			IntPtr[] hIn = new IntPtr[nCount];
			// Each path is copied to unmanaged ANSI memory for the native call, and every copy is
			// freed after the call, whatever the result.
			IntPtr hOut = Marshal.StringToHGlobalAnsi(strOutPath);
			// Replaces the caller's rows with this dialog's rows in their current order, so
			// GetCombineListItem afterwards returns the paths in combine order.
			m_arrListViewItems.Clear();
			for(i = 0;i < nCount;i++)
			{
				hIn[i] = Marshal.StringToHGlobalAnsi((string)listMessage.Items[i].Tag);
				m_arrListViewItems.Add(listMessage.Items[i]);
			}
			unsafe
			{
				// The pointer array lives on the stack only inside this unsafe block, which is
				// long enough because the native call finishes before the block ends.
				sbyte** ppIn = stackalloc sbyte*[nCount];
				for(i = 0;i < nCount;i++)
				{
					ppIn[i] = (sbyte*)hIn[i].ToPointer();
				}
				if(m_nPCCombineType == 0)
				{
					nRet = Module1.convFileCombine(ppIn, nCount, (sbyte*)hOut.ToPointer(), 0);
				}
				else
				{
					nRet = Module1.convFileCombineForNancy(ppIn, nCount, (sbyte*)hOut.ToPointer(), 0);
				}
			}
			for(i = 0;i < nCount;i++)
			{
				Marshal.FreeHGlobal(hIn[i]);
			}
			Marshal.FreeHGlobal(hOut);
			// If the native routine returns non-zero, the dialog stays open and no result, delete
			// choice or Undo object is stored.
			if(nRet != 0)
			{
				return;
			}

			m_strCombineFileName = txtCombineName.Text;
			m_bCheckAfterDelete = chkDelete.Checked;
			// The Undo object, keyed by the output path, is handed out by GetUndoObject; setting
			// DialogResult on the modal form then closes it.
			m_pUndoCombine = new Undo(UNDO_TYPE.COMBINE_FILE, strOutPath);
			m_pUndoCombine.AddRestore(strOutPath, null);
			DialogResult = DialogResult.OK;
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			MoveRow(-1);
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			MoveRow(1);
		}

		private void listMessage_ItemDraged(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// Only left-button drags start a move; rows are reordered live in DragOver, because
			// InitializeComponent subscribes no DragDrop handler.
			if( e.Button == MouseButtons.Left)
			{
				listMessage.DoDragDrop(e.Item, DragDropEffects.Move);
			}
		}

		private void txtCombineName_TextChanged(object sender, System.EventArgs e)
		{
			// When the name is longer than 247 ANSI bytes, it is cut back and the caret moved to
			// the end; setting Text raises TextChanged again, and that second pass finds the name
			// within the limit.
			if(Module1.GetAnsiLength(txtCombineName.Text) > 247)
			{
				txtCombineName.Text = Module1.CutToAnsiLength(txtCombineName.Text, 247);
				txtCombineName.SelectionStart = txtCombineName.Text.Length;
				txtCombineName.SelectionLength = 0;
			}
			btnCombine.Enabled = (listMessage.Items.Count > 1 && txtCombineName.Text.Length > 0);
		}

		//コンバインする top を0に
		private void MoveRow(int nMove)
		{
			ListView.ListViewItemCollection Items;
			int selectedIndex;
			int moveindex;

			// MultiSelect is off, so index 0 holds the only selection; callers rely on the Up and
			// Down buttons being disabled at the ends so that moveindex stays in range.
			selectedIndex = listMessage.SelectedIndices[0];
			moveindex = selectedIndex + nMove;

			Items = listMessage.Items;			//	マスターListView
			ListViewItem moveitem = (ListViewItem)Items[selectedIndex].Clone( );
			// The rank text stays with the position, not the row. For example, moving index 2
			// ("3") up gives the clone the text "2" and it is inserted at 1, while the row that
			// was at 1 becomes "3", so the first column still reads 1, 2, 3.
			moveitem.Text = Items[moveindex].Text;
			Items[moveindex].Text = Items[selectedIndex].Text;
			Items.RemoveAt( selectedIndex );
			Items.Insert( moveindex, moveitem );

			// Selecting the moved row raises SelectedIndexChanged, which refreshes Up and Down,
			// and lets further clicks keep moving the same row.
			listMessage.Focus();
			Items[moveindex].Selected = true;
			Items[moveindex].Focused = true;

		}
		
		private void listMessage_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			
			if (listMessage.SelectedIndices.Count == 0)
			{
				btnUp.Enabled = false;			//	更新ボタンを折る
				btnDown.Enabled = false;		//	更新ボタンを折る
			}
			else
			{
				bool bUpEnable;
				bool bDownEnable;
				int	 SelectedIndex;
				int	 listmsgCount;					//	listMessageの数
				
				SelectedIndex = listMessage.SelectedIndices[0];
				listmsgCount = listMessage.Items.Count;
				bUpEnable = true;
				bDownEnable = true;
				// The first row disables Up and the last row disables Down; any row in between
				// enables both.
				if(SelectedIndex == 0)
				{
					bUpEnable = false;
				}
				else if(SelectedIndex == listmsgCount - 1)
				{
					bDownEnable = false;
				}

				btnUp.Enabled = bUpEnable;			//	更新ボタンを折る
				btnDown.Enabled = bDownEnable;			//	更新ボタンを折る
				return;
			}
		}


		private void listMessage_DragEntered(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//Moveに設定
			e.Effect = DragDropEffects.Move;

		}

		/// <summary>
		/// Each DragOver moves the selected row to the row under the cursor, numbering it the same
		/// way MoveRow does. Because the moved row is then selected again, the next event compares
		/// against its new place, so the row follows the pointer.
		/// </summary>
		private void listMessage_DragOvered(object sender, System.Windows.Forms.DragEventArgs e)
		{
			bool	IsSelect = true;
			ListView.ListViewItemCollection Items;
			int i,selectedIndex=0,moveindex=0;

			//マウスの現在のスクリーン座標を取得
			Point scp = System.Windows.Forms.Cursor.Position;

			//スクリーン座標からリストコントロール上のクライアント座標に変換
			Point clp = listMessage.PointToClient(scp);

			ListViewItem SearchItem;
			// Over empty space GetItemAt returns null and nothing moves; if no row is selected,
			// selectedIndex stays 0.
			SearchItem = listMessage.GetItemAt(clp.X,clp.Y);
			if(SearchItem != null)
			{
				Items = listMessage.Items;			//	マスターListView
				int listCount = Items.Count;		//	listViewのリスト数
				for(i=0;i < listCount;i++)			//　Select Indexを探す
				{
					if(Items[i].Selected == IsSelect)
					{
						selectedIndex = i;
						break;
					}
				}
				for(i=0;i < listCount;i++)
				{
					if(SearchItem.Equals(Items[i]))
					{
						moveindex = i;
						break;
					}
				}

				if(selectedIndex != moveindex)
				{

					ListViewItem srcitem = (ListViewItem)Items[selectedIndex].Clone( );
		
					srcitem.Text = Items[moveindex].Text;
					Items[moveindex].Text = Items[selectedIndex].Text;

					Items.RemoveAt( selectedIndex );
					Items.Insert( moveindex, srcitem );
				
					listMessage.Focus();
					Items[moveindex].Selected = true;
					Items[moveindex].Focused = true;


				}
			}
			return;
		}


		/// <summary>
		/// Returns only the bare name. For "dir\A.wav" with name "A": if "A_c.wav" exists, it tries
		/// "A_c1.wav", then "A_c2.wav"; names taken by directories are also skipped. If path itself
		/// does not exist, the loop never runs and null is returned.
		/// </summary>
		private string MakeFileName(string path, string name)
		{
			int nCount = 0;

			string outreturnMakeName=null;
			//1.拡張子を得る
			string ext = Path.GetExtension(path);

			// 1.5ディレクトリ
			string dir = Path.GetDirectoryName(path);

			// 2.ナンバリングしたファイル名で存在をチェック
			while (File.Exists(path) || Directory.Exists(path))
			{
				if(nCount > 0)
				{
					outreturnMakeName = name + "_c" + Convert.ToString(nCount);
					//	2ヶ目のファイル名は、DDDD_cn.wavになる
				}
				else
				{
					outreturnMakeName = name + "_c";		//	１ヶ目のファイル名は、DDDD_c.wavになる
				}
			    // 3.パスにくっつける
				path = Path.Combine(dir, outreturnMakeName + ext);
				
				nCount ++;
			}
			
			return outreturnMakeName;						//	ファイル名だけのReturn値
		}


		// 実数を時間表記に変換する(HH:MM:SS)
		private	string	SecToCounterCaption(int Sec)
		{

			int outSec;
			int outMin;
			int outHour;

			outHour = Sec / 3600;
			outMin = Sec / 60 % 60;
			outSec = Sec % 60;
			
			return String.Format("{0:D2}:{1:D2}:{2:D2}",outHour,outMin,outSec);
		}

		public void	SetListViewItem(ListViewItem lvItem)
		{
			m_arrListViewItems.Add(lvItem);
			
		}

		/// <summary>
		/// Converts each stored row's Tag with ToString. After a Combine click these are the
		/// dialog's rows, whose Tags are the file paths in list order.
		/// </summary>
		public System.Collections.ArrayList GetCombineListItem()
		{
			int i;
			System.Collections.ArrayList arrayListString = new System.Collections.ArrayList();

			for(i = 0;i < m_arrListViewItems.Count;i++)
			{
				object tag;
				tag = ((ListViewItem)m_arrListViewItems[i]).Tag;
				arrayListString.Add(tag.ToString());

			}
			return arrayListString;
		}


		//	-------------------		ヘルプボタン		-------------------
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			DisplayHelp();

		}

		//	-------------------		ヘルプが起動		-------------------
		public void DisplayHelp()
		{
			CHtmlHelper.Open(67u);
		}

		/// <summary>
		/// Binary-searches m_ComImageIndex, which holds a null entry added in the constructor, and
		/// returns the position found or -1; BinarySearch needs the list sorted.
		/// </summary>
		public int SearchIconIndex(int Index)
		{
			int iReturn = 0;

			iReturn = m_ComImageIndex.BinarySearch(Index);
			if(iReturn >= 0)
			{
				return iReturn;
			}
			return -1;
		}
		//	-------------------		コンバインしたファイル名		-------------------
		public string	GetOutCombineFileName()
		{
			return m_strCombineFileName;
		}
		public string GetOutCombineFilePath()
		{
			return m_strCombineFilePath;
		}
		public string GetOutCombineFileExt()
		{
			return m_strCombineExt;
		}
		//	-------------------		コンバインするxxの順番		-------------------
		public void	SetFileNames(string[] strFileNames)
		{
			m_strCombineFileNames = strFileNames;
		}

		public void	InitializeListItem()
		{
			m_arrListViewItems.Clear();
		}

		public	void	SetIcdApDeviceInfo(IcdApDeviceManager pIadMan)	
		{
			m_pIadMan = pIadMan;
		}

		//	-------------------		チェック処理		-------------------
		public	bool	GetCombineAfterAction()
		{
			return m_bCheckAfterDelete;
		}

		/// <summary>
		/// The first file for which IsReadOnlyAllFile returns non-zero unchecks and disables the
		/// delete option; otherwise the option keeps the designer default, which is checked.
		/// </summary>
		public void SetDeleteCheck(	System.String[] strCombineItem	)		//Combineした後の操作処理
		{
			int check;
			for(int i = 0;i < strCombineItem.Length;i++)
			{ 
				check = CIcdCommon.IsReadOnlyAllFile(strCombineItem[i]);
				if(check != 0)
				{
					chkDelete.Checked = false;
					chkDelete.Enabled = false;
					return;
				}
			}		
		}
		/// <summary>
		/// Returns true only when PathFileExistsA reports 0, meaning the path is absent; the ANSI
		/// buffer is freed before the result is tested.
		/// </summary>
		public bool CheckOutFileName(string strFileName)
		{
			IntPtr hFileName=Marshal.StringToHGlobalAnsi(strFileName);
			int nExists;

			unsafe
			{
				nExists = Module1.PathFileExistsA((sbyte *)hFileName.ToPointer());
				Marshal.FreeHGlobal(hFileName);
			
				if(nExists == 0)
				{
					return true;
				}	
			    else return false;
			}					
		}

		public unsafe void	SetVoicePlayer(IcdApVoicePlayer* pPlayer)
		{
			m_pPlayer = pPlayer;
		}

		// 0:Device W
		public void	SetViewType( int nType )
		{
			m_nViewType = nType;
		}
		//	-------------------		Downloadにて、コンバイン先のMessageNoを返す	-------------------
		public int GetDeviceNewMessageNo()
		{
			return m_nDeviceNewMessageNo;
		}
		//	--  Download Dlgから呼び出してUndoを起動する --
		public Undo GetUndoObject()
		{
			return m_pUndoCombine;
		}

		#endregion


		/// <summary>
		/// Set only by a successful combine, from chkDelete, and read back through
		/// GetCombineAfterAction.
		/// </summary>
		private bool m_bCheckAfterDelete;

        private string m_strCombineFileName;
        private string m_strCombineFilePath;

        /// <summary>
        /// The total in seconds, reset to 0 at each Load before the rows are summed.
        /// </summary>
        private int	m_lTotalDuration;//	録音時間格納用

		/// <summary>
		/// Runs in the constructor after InitializeComponent and replaces the designer's fixed
		/// texts, including the column headers, with strings looked up through ConvertTool.
		/// </summary>
		private void SetResource()
		{
			btnCancel.Text             = ConvertTool.GetString("FORM_BTN_CANCEL");
			btnCombine.Text            = ConvertTool.GetString("FORM_COMBINEFORM_COMBINE");
			columnHeader1.Text         = ConvertTool.GetString("FORM_COMBINEFORM_COL_ORDER");
			columnHeader2.Text         = ConvertTool.GetString("FORM_COMBINEFORM_COL_FILENAME");
			columnHeader3.Text         = ConvertTool.GetString("FORM_COMBINEFORM_COL_USER");
			columnHeader4.Text         = ConvertTool.GetString("FORM_COMBINEFORM_COL_TITLE");
			columnHeader5.Text         = ConvertTool.GetString("FORM_COMBINEFORM_COL_RECTIME");
			btnDown.Text               = ConvertTool.GetString("FORM_W_BTN_DOWN");
			btnUp.Text                 = ConvertTool.GetString("FORM_OP_BTN_UP");
			lblRecodeTime.Text         = ConvertTool.GetString("FORM_COMBINEFORM_TOTALRECTIME");
			lblCombineName.Text        = ConvertTool.GetString("FORM_COMBINEFORM_COMBINEDFILENAME");
			chkDelete.Text             = ConvertTool.GetString("FORM_COMBINEFORM_DELETEFILE");
			btnHelp.Text               = ConvertTool.GetString("MENU_HELP");
            this.Text                  = ConvertTool.GetString("FORM_COMBINEFORM_TITLE");
		}

        unsafe private IcdApVoicePlayer*	m_pPlayer;
        private string m_strCombineExt;

    }
}
