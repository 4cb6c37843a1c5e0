using System;
using System.Windows.Forms;
using IadMan;

namespace IcdAp
{
	/// <summary>
	/// 接続されているICレコーダーから使うものを選ぶ
	/// </summary>
	public partial class SelectIcdForm : System.Windows.Forms.Form
	{
		private IcdApDeviceManager m_pIadMan;
		private int m_nSelectDeviceNo;

		private System.Windows.Forms.ListBox lstDevice;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components;

		public SelectIcdForm()
		{
			InitializeComponent();
			SetResource();
			m_nSelectDeviceNo = -1;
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
			Text = ConvertTool.GetString("MENU_STR_SELECT_ICD");
			btnOK.Text = ConvertTool.GetString("FORM_BTN_OK");
			btnCancel.Text = ConvertTool.GetString("FORM_BTN_CANCEL");
		}

		public void SetIcdApDeviceInfo(IcdApDeviceManager pIadMan)
		{
			m_pIadMan = pIadMan;
		}

		/// <summary>
		/// 選ばれたデバイス番号 (デバイスコンボのインデックス)、-1:なし
		/// </summary>
		public int GetSelectDeviceNo()
		{
			return m_nSelectDeviceNo;
		}

		/// <summary>
		/// 表示中に外されたデバイスをリストから除く; 後ろのデバイスの番号は1つずつ詰まる
		/// </summary>
		public void RemoveDeviceByNo(int nDeviceNo)
		{
			// An index out of range is ignored.
			if (0 <= nDeviceNo && nDeviceNo < lstDevice.Items.Count)
			{
				lstDevice.Items.RemoveAt(nDeviceNo);
			}
			// Removing an item can change the selection, so OK is evaluated again.
			btnOK.Enabled = (lstDevice.SelectedIndex >= 0);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstDevice = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstDevice
			// 
			this.lstDevice.ItemHeight = 12;
			this.lstDevice.Location = new System.Drawing.Point(5, 5);
			this.lstDevice.Name = "lstDevice";
			this.lstDevice.Size = new System.Drawing.Size(200, 100);
			this.lstDevice.TabIndex = 1;
			this.lstDevice.SelectedIndexChanged += new System.EventHandler(this.lstDevice_SelectedIndexChanged);
			this.lstDevice.DoubleClick += new System.EventHandler(this.btnOK_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(210, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(70, 20);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(210, 30);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 20);
			this.btnCancel.TabIndex = 3;
			// 
			// SelectIcdForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 110);
			this.Controls.Add(this.lstDevice);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectIcdForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.SelectIcdForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// デバイスコンボと同じ順で表示し、今のデバイスを選んでおく
		/// </summary>
		private void SelectIcdForm_Load(object sender, EventArgs e)
		{
			lstDevice.Items.Clear();
			if (m_pIadMan != null)
			{
				// Items are added in the order of the plugin list, so a list index is also a
				// device number.
				for (int i = 0; i < m_pIadMan.m_PluginManagerList.Count; i++)
				{
					lstDevice.Items.Add(((PluginManageInfo)m_pIadMan.m_PluginManagerList[i]).GetDevDispName());
				}
				// The current device is preselected only when its number is within the list.
				if (m_pIadMan.GetCurrentSelectDeviceNo() < lstDevice.Items.Count)
				{
					lstDevice.SelectedIndex = m_pIadMan.GetCurrentSelectDeviceNo();
				}
			}
			btnOK.Enabled = (lstDevice.SelectedIndex >= 0);
		}

		private void lstDevice_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = (lstDevice.SelectedIndex >= 0);
		}

		/// <summary>
		/// Double-clicking the list also comes here, so the empty selection is checked again.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lstDevice.SelectedIndex < 0)
			{
				return;
			}
			m_nSelectDeviceNo = lstDevice.SelectedIndex;
			DialogResult = DialogResult.OK;
		}
	}
}
