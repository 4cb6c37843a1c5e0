/*
 * A modal dialog that lets the user pick a new icon for one device folder from a fixed list of 39
 * icon rows, and applies the choice through IcdApDeviceManager. The constructor reads the folder's
 * current icon id and title, keeps a native ANSI copy of that title, and labels every row with a
 * localized name. On Load, the row for the current icon is selected. OK or a double-click turns
 * the selected row into an icon id, updates the icon, may rename the folder to the icon's name,
 * and sets DialogResult. The caller then reads the applied id through GetChangedFolderIconId.
 */
using System;
using System.Runtime.InteropServices;
using IadMan;

namespace IcdAp
{
	unsafe public partial class ChangeFolderIconForm : System.Windows.Forms.Form
	{
        private IcdApDeviceManager m_pIadManager;
        private System.Resources.ResourceManager m_rsmgrStr;
		private int m_nFolderNo;
		/// <summary>
		/// Icon id the folder had when the dialog opened, as returned by GetFolderInfo, or 0
		/// without a manager.
		/// </summary>
		private UInt16 m_wBfFldIconId;
		/// <summary>
		/// Icon id after the change; it starts equal to m_wBfFldIconId and changes only when the
		/// device accepts an update.
		/// </summary>
		private UInt16 m_wAfFldIconId;
		/// <summary>
		/// Native ANSI copy of the title before the change, allocated in Init and freed in Dispose;
		/// IsUpdateFolderTitle rebuilds a string from it.
		/// </summary>
		private sbyte* m_tcBfFldTitle;
		private string m_strAfFldTitle;
		private System.Windows.Forms.PictureBox m_pctIcon;
		private System.Windows.Forms.Label m_labExp;
		private System.Windows.Forms.ListView m_lstIcon;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.ImageList m_imgListFldIcon;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.ComponentModel.IContainer components;

		public ChangeFolderIconForm( IcdApDeviceManager pIadManager, int nFolderNo)
		{
			InitializeComponent();
            this.m_pIadManager = pIadManager;
			m_nFolderNo = nFolderNo;
			// Init must run before InitFolderIconList because it creates m_rsmgrStr, which
			// supplies the row names.
			this.Init();
			this.InitFolderIconList();
            SetResource();	
		}

		public ChangeFolderIconForm()
		{
			InitializeComponent();
            SetResource();
		}

		override protected void Dispose( System.Boolean disposing )
		{
			// Releases the HGlobal title buffer that Init allocated with StringToHGlobalAnsi.
			Marshal.FreeHGlobal( (IntPtr)m_tcBfFldTitle );
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// ストリングテーブルから文字列取得
		/// </summary>
		void SetResource()
		{
            this.Text							= ConvertTool.GetString("FORM_CHANGEFOLDERICON_TITLE");		// フォーム名称
			m_labExp.Text						= ConvertTool.GetString("FORM_CHANGEFOLDERICON_INFO");		// 説明ラベル
			m_btnCancel.Text					= ConvertTool.GetString("FORM_BTN_CANCEL");					// キャンセルボタン
			m_btnOK.Text						= ConvertTool.GetString("FORM_BTN_OK");						// OKボタン
		}

		/// <summary>
		/// コンポーネントデザイナ .
		/// メソッドの内容を変更しないでください.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChangeFolderIconForm));
			this.m_pctIcon = new System.Windows.Forms.PictureBox();
			this.m_labExp = new System.Windows.Forms.Label();
			this.m_lstIcon = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_imgListFldIcon = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_pctIcon
			// 
			this.m_pctIcon.Image = ((System.Drawing.Image)(resources.GetObject("m_pctIcon.Image")));
			this.m_pctIcon.Location = new System.Drawing.Point(8, 8);
			this.m_pctIcon.Name = "m_pctIcon";
			this.m_pctIcon.Size = new System.Drawing.Size(32, 32);
			this.m_pctIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.m_pctIcon.TabIndex = 0;
			this.m_pctIcon.TabStop = false;
			// 
			// m_labExp
			// 
			this.m_labExp.Location = new System.Drawing.Point(48, 8);
			this.m_labExp.Name = "m_labExp";
			this.m_labExp.Size = new System.Drawing.Size(240, 32);
			this.m_labExp.TabIndex = 3;
			this.m_labExp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_labExp.UseMnemonic = false;
			// 
			// m_lstIcon
			// 
			this.m_lstIcon.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.m_lstIcon.AutoArrange = false;
			this.m_lstIcon.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1});
			this.m_lstIcon.FullRowSelect = true;
			this.m_lstIcon.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.m_lstIcon.HideSelection = false;
			this.m_lstIcon.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  new System.Windows.Forms.ListViewItem("", 0),
																					  new System.Windows.Forms.ListViewItem("", 1),
																					  new System.Windows.Forms.ListViewItem("", 2),
																					  new System.Windows.Forms.ListViewItem("", 3),
																					  new System.Windows.Forms.ListViewItem("", 4),
																					  new System.Windows.Forms.ListViewItem("", 5),
																					  new System.Windows.Forms.ListViewItem("", 6),
																					  new System.Windows.Forms.ListViewItem("", 7),
																					  new System.Windows.Forms.ListViewItem("", 8),
																					  new System.Windows.Forms.ListViewItem("", 9),
																					  new System.Windows.Forms.ListViewItem("", 10),
																					  new System.Windows.Forms.ListViewItem("", 11),
																					  new System.Windows.Forms.ListViewItem("", 12),
																					  new System.Windows.Forms.ListViewItem("", 13),
																					  new System.Windows.Forms.ListViewItem("", 14),
																					  new System.Windows.Forms.ListViewItem("", 15),
																					  new System.Windows.Forms.ListViewItem("", 16),
																					  new System.Windows.Forms.ListViewItem("", 17),
																					  new System.Windows.Forms.ListViewItem("", 18),
																					  new System.Windows.Forms.ListViewItem("", 19),
																					  new System.Windows.Forms.ListViewItem("", 20),
																					  new System.Windows.Forms.ListViewItem("", 21),
																					  new System.Windows.Forms.ListViewItem("", 22),
																					  new System.Windows.Forms.ListViewItem("", 23),
																					  new System.Windows.Forms.ListViewItem("", 24),
																					  new System.Windows.Forms.ListViewItem("", 25),
																					  new System.Windows.Forms.ListViewItem("", 26),
																					  new System.Windows.Forms.ListViewItem("", 27),
																					  new System.Windows.Forms.ListViewItem("", 28),
																					  new System.Windows.Forms.ListViewItem("", 29),
																					  new System.Windows.Forms.ListViewItem("", 30),
																					  new System.Windows.Forms.ListViewItem("", 31),
																					  new System.Windows.Forms.ListViewItem("", 32),
																					  new System.Windows.Forms.ListViewItem("", 33),
																					  new System.Windows.Forms.ListViewItem("", 34),
																					  new System.Windows.Forms.ListViewItem("", 35),
																					  new System.Windows.Forms.ListViewItem("", 36),
																					  new System.Windows.Forms.ListViewItem("", 37),
																					  new System.Windows.Forms.ListViewItem("", 38)});
			this.m_lstIcon.LargeImageList = this.m_imgListFldIcon;
			this.m_lstIcon.Location = new System.Drawing.Point(8, 48);
			this.m_lstIcon.MultiSelect = false;
			this.m_lstIcon.Name = "m_lstIcon";
			this.m_lstIcon.Size = new System.Drawing.Size(200, 220);
			this.m_lstIcon.SmallImageList = this.m_imgListFldIcon;
			this.m_lstIcon.TabIndex = 0;
			this.m_lstIcon.View = System.Windows.Forms.View.Details;
			this.m_lstIcon.DoubleClick += new System.EventHandler(this.m_lstIcon_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 180;
			// 
			// m_btnOK
			// 
			this.m_btnOK.Location = new System.Drawing.Point(216, 48);
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.TabIndex = 1;
			this.m_btnOK.Text = "OK";
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(216, 79);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.TabIndex = 2;
			// 
			// m_imgListFldIcon
			// 
			this.m_imgListFldIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.m_imgListFldIcon.ImageSize = new System.Drawing.Size(32, 32);
			this.m_imgListFldIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgListFldIcon.ImageStream")));
			this.m_imgListFldIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ChangeFolderIconForm
			// 
			this.AcceptButton = this.m_btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 275);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_lstIcon);
			this.Controls.Add(this.m_labExp);
			this.Controls.Add(this.m_pctIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeFolderIconForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ChangeFolderIconForm_Load);
			this.ResumeLayout(false);

		}

		#region Event

		private void ChangeFolderIconForm_Load(object sender, System.EventArgs e)
		{
			SetSelectedFolderIconList();
		}

		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			UInt16 wFldIconId = 0;

			// With nothing selected the handler returns without setting DialogResult, so the
			// dialog stays open.
			if ( m_lstIcon.SelectedIndices.Count == 0 )
			{
				return;
			}
			ConvertTool.ConvListIndexToFolderIconId( m_lstIcon.SelectedIndices[0], &wFldIconId );
			// The || short-circuits, so a failed icon update skips the title update; either
			// failure closes the dialog with Cancel, and m_wAfFldIconId holds the id only if the
			// icon update itself succeeded.
			if ( 0 != UpdateFolderIcon( wFldIconId ) || 0 != UpdateFolderTitle( wFldIconId ) )
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void m_lstIcon_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click on a row does the same as pressing OK for the row it selects.
			m_btnOK_Click( sender, e );
		}

		#endregion

		#region Member functions

		/// <summary>
		/// 変更前のフォルダアイコンIDとフォルダ名を取得
		/// </summary>
		private void Init()
		{
			string strTitle = String.Empty;

			m_rsmgrStr = new System.Resources.ResourceManager( "IcdAp.Strings", typeof(ChangeFolderIconForm).Assembly );
			m_wBfFldIconId = 0;
			if ( m_pIadManager != null )
			{
				// Fills the old icon id and title from the device; without a manager they stay 0
				// and empty.
				m_pIadManager.GetFolderInfo( (short)m_nFolderNo, ref m_wBfFldIconId, ref strTitle );
			}
			m_tcBfFldTitle = (sbyte*)Marshal.StringToHGlobalAnsi( strTitle );
			// Until an update succeeds, the after-change values mirror the before-change values.
			m_wAfFldIconId = m_wBfFldIconId;
			m_strAfFldTitle = strTitle;
		}

		/// <summary>
		/// フォルダアイコン名をリストに設定
		/// </summary>
		private void InitFolderIconList()
		{
			for ( int i = 0; i < m_lstIcon.Items.Count; i++ )
			{
				// Row i is labelled with resource key "FOLDER_ICON_NAME_" plus i, for example row
				// 5 reads FOLDER_ICON_NAME_5.
				m_lstIcon.Items[i].Text = m_rsmgrStr.GetString( "FOLDER_ICON_NAME_" + i );
			}
		}

		/// <summary>
		/// フォルダ名をアイコン名に変更するか: 変更前の名前が空か、変更前アイコンの名前のままの時
		/// </summary>
		/// <returns>0:成功, -1:失敗</returns>
		private int IsUpdateFolderTitle( UInt16 wFldIconId, ref bool bTrans )
		{
			int		nBfIdx		= -1;
			string	strBfTitle	= new string( m_tcBfFldTitle );

			ConvertTool.ConvFolderIconIdToListIndex( m_wBfFldIconId, ref nBfIdx );
			// The title is replaced only when the icon really changes and the old title is either
			// empty or still equals the list name of the old icon. For example, if the old icon
			// maps to row 3, the title equals row 3's text and the user picks another row, then
			// bTrans is true; a title the user typed is kept. The method always returns 0.
			bTrans = ( wFldIconId != m_wBfFldIconId ) &&
				( strBfTitle.Length == 0 ||
				( 0 <= nBfIdx && nBfIdx < m_lstIcon.Items.Count && strBfTitle == m_lstIcon.Items[nBfIdx].Text ) );
			return 0;
		}

		/// <summary>
		/// フォルダアイコンリスト選択
		/// </summary>
		/// <returns>0:成功, -1:失敗</returns>
		private int SetSelectedFolderIconList()
		{
			try
			{
				int nListIdx = 0 ;
				ConvertTool.ConvFolderIconIdToListIndex( m_wBfFldIconId, ref nListIdx );
				// An icon id that maps outside the list leaves every row unselected.
				if ( 0 <= nListIdx && m_lstIcon.Items.Count > nListIdx )
				{
					m_lstIcon.EnsureVisible(nListIdx);
					m_lstIcon.Items[nListIdx].Selected = true;
					m_lstIcon.Items[nListIdx].Focused = true;
				}
			}
			catch ( Exception exc )
			{
				System.Diagnostics.Debug.WriteLine(exc.ToString());
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// フォルダアイコンIDアップデート
		/// </summary>
		/// <param name="wFldIconId">フォルダアイコンID</param>
		/// <returns>0:成功, -1:失敗</returns>
		private int UpdateFolderIcon( UInt16 wFldIconId )
		{
            if (m_pIadManager == null)
            {
                return -1;
            }
			try
			{
				int nRet = 1;
                nRet = m_pIadManager.UpdateFolderIcon(
                    (short)(m_nFolderNo),
					wFldIconId
					);
				if ( 0 != nRet )
				{
                    return -1;
				}

				// The applied id is recorded only after the device returns 0.
				m_wAfFldIconId = wFldIconId;
			}
			catch ( Exception exc )
			{
				System.Diagnostics.Debug.WriteLine(exc.ToString());
                return -1;
			}

			return 0;

		}

		/// <summary>
		/// フォルダ名変更
		/// </summary>
		/// <param name="wFldIconId">フォルダアイコンID</param>
		/// <returns>0:成功, -1:失敗</returns>
		private int UpdateFolderTitle( UInt16 wFldIconId )
		{
			try
			{
				int		nRet		= -1;
				int		nApiRet		= 1;
				bool	bTrans		= false;
				string	strIcnName	= String.Empty;
				IntPtr	hGMemHand;
				sbyte *	ifm_pFldTitle;
				ifm_pFldTitle = null;

				nRet = IsUpdateFolderTitle( wFldIconId, ref bTrans );
				if ( 0 != nRet )
				{
					return nRet;
				}
				
				// Not renaming still counts as success, so OK proceeds.
				if (!bTrans)
				{
					nRet = 0;
					return nRet;
				}

				// GetFolderIconName ignores the id and reads the text of the currently selected
				// row.
				nRet = GetFolderIconName( wFldIconId, ref strIcnName );
				if ( 0 != nRet )
				{
					return nRet;
				}

				hGMemHand = Marshal.StringToHGlobalAnsi( strIcnName );
				ifm_pFldTitle = (sbyte*)hGMemHand;

                nApiRet = m_pIadManager.UpdateFolderTitle((short)(m_nFolderNo), ifm_pFldTitle);
				
				// The temporary ANSI buffer is freed as soon as the call returns, before the
				// result is checked.
				Marshal.FreeHGlobal(( IntPtr )ifm_pFldTitle );
				if ( 0 != nApiRet )
				{
                    return -1;
				}

				m_strAfFldTitle = strIcnName;

			}
			catch ( Exception exc )
			{
				System.Diagnostics.Debug.WriteLine(exc.ToString());
                return -1;
			}

			return 0;
		}


		/// <summary>
		/// フォルダアイコン名取得
		/// </summary>
		/// <param name="wFldIconId">フォルダアイコンID</param>
		/// <param name="strFldIconName">フォルダアイコン名</param>
		/// <returns>0:成功, -1:失敗</returns>
		private int GetFolderIconName( UInt16 wFldIconId, ref string strFldIconName )
		{
			try
			{
				strFldIconName = m_lstIcon.SelectedItems[0].Text;
			}
			catch ( Exception exc )
			{
				System.Diagnostics.Debug.WriteLine(exc.ToString());
                return -1;
			}

			return 0;
		}

		/// <summary>
		/// 変更後アイコンID取得
		/// </summary>
		/// <param name="nFldIconId">フォルダアイコンID</param>
		/// <returns>0:成功, -1:失敗</returns>
		public int GetChangedFolderIconId(UInt16* nFldIconId) 
		{
			if ( null == nFldIconId ) 
			{
				return -1;
			}

			try 
			{
				*nFldIconId = m_wAfFldIconId;
			}
			catch ( Exception exc )
			{
				System.Diagnostics.Debug.WriteLine(exc.ToString());
                return -1;
			}

			return 0;
		}

		#endregion

	}
}
