using System;
using System.Collections;
using System.Windows.Forms;
using IadMan;

namespace IcdAp
{
	/// <summary>
	/// ICレコーダー上の移動先フォルダを選ぶ (移動元フォルダは除く)
	/// </summary>
	public partial class MoveFolderForm : System.Windows.Forms.Form
	{
		private IcdApDeviceManager m_pIadMan;
		// 除外するフォルダ番号
		private ArrayList m_arrExcludeFolderNo;
		// コンボの項目ごとのフォルダ番号
		private ArrayList m_arrFolderNo;
		/// <summary>
		/// Stays -1 until OK is pressed with a selection.
		/// </summary>
		private int m_nSelectFolder;

		private System.Windows.Forms.ComboBox cmbFolder;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components;

		public MoveFolderForm()
		{
			InitializeComponent();
			SetResource();
			m_arrExcludeFolderNo = new ArrayList();
			m_arrFolderNo = new ArrayList();
			m_nSelectFolder = -1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void SetResource()
		{
			Text = ConvertTool.GetString("MENU_MOVE");
			btnOK.Text = ConvertTool.GetString("FORM_BTN_OK");
			btnCancel.Text = ConvertTool.GetString("FORM_BTN_CANCEL");
		}

		/// <summary>
		/// Must be called before InitializeControl. The number is stored boxed as an int, so
		/// Contains and the int unboxing only match int values.
		/// </summary>
		public void SetExcludeFolderNo(int nFolderNo)
		{
			m_arrExcludeFolderNo.Add(nFolderNo);
		}

		public void SetIcdApDeviceInfo(IcdApDeviceManager pIadMan)
		{
			m_pIadMan = pIadMan;
		}

		/// <summary>
		/// 移動先フォルダのコンボに、除外フォルダ以外のフォルダ名を並べる
		/// </summary>
		public void InitializeControl()
		{
			ushort wIconId = 0;
			string strTitle = String.Empty;

			cmbFolder.Items.Clear();
			m_arrFolderNo.Clear();
			// Combo index and folder number differ once folders are excluded. Excluding 1 of
			// folders 0..3 gives combo items 0, 1, 2 for folders 0, 2, 3.
			for (int i = 0; i < m_pIadMan.GetFolderCount(); i++)
			{
				if (m_arrExcludeFolderNo.Contains(i))
				{
					continue;
				}
				m_pIadMan.GetFolderInfo((short)i, ref wIconId, ref strTitle);
				cmbFolder.Items.Add(strTitle);
				m_arrFolderNo.Add(i);
			}
			if (cmbFolder.Items.Count > 0)
			{
				cmbFolder.SelectedIndex = 0;
			}
			// OK stays disabled when every folder is excluded.
			btnOK.Enabled = (cmbFolder.Items.Count > 0);
		}

		/// <summary>
		/// 選ばれた移動先フォルダ番号、-1:なし
		/// </summary>
		public int GetSelectFolder()
		{
			return m_nSelectFolder;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cmbFolder = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmbFolder
			// 
			this.cmbFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFolder.Location = new System.Drawing.Point(5, 5);
			this.cmbFolder.Name = "cmbFolder";
			this.cmbFolder.Size = new System.Drawing.Size(200, 20);
			this.cmbFolder.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(210, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(70, 20);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(210, 30);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 20);
			this.btnCancel.TabIndex = 2;
			// 
			// MoveFolderForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 55);
			this.Controls.Add(this.cmbFolder);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MoveFolderForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (cmbFolder.SelectedIndex < 0)
			{
				return;
			}
			// The combo index is mapped back to the real folder number.
			m_nSelectFolder = (int)m_arrFolderNo[cmbFolder.SelectedIndex];
			DialogResult = DialogResult.OK;
		}
	}
}
