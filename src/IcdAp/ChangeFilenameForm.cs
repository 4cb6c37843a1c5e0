/*
 * A modal dialog renames one file or folder, either the recorder's file or a PC file or folder,
 * and records an undo entry for the rename. The caller sets the view type, selected name, path or
 * device full path and length limit through the setters before showing it. On load the current
 * name is shown selected. OK validates the new name, moves the old path to a sibling with that
 * name and closes. Afterwards getFileName gives the accepted name and GetUndoObject the undo
 * entry.
 */
namespace IcdAp
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Drawing;
    using System.IO;

	public partial class ChangeFilenameForm : Form
	{
		private string m_strFormCaptionTitle;
		private IadMan.IcdApDeviceManager m_pIadMan;

		private int m_nViewType;
		private int m_nMaxFileNameLength;
		private unsafe CIcdApFile * m_pIaf;

		/// <summary>
		/// Stays null unless a rename with a changed name succeeds, so GetUndoObject can return
		/// null.
		/// </summary>
		private Undo m_pUndoRename;
		private string m_strSelectDeviceFullPath;

		private string m_strFileName;
		private string m_strSelectedFileName;
		private string m_strSelectedFilePath;
		private int m_nFolderNo;
		private int m_nMessageNo;
		/// <summary>
		/// Set in btn_OK_Click just before CheckFileExist reads it.
		/// </summary>
		private string m_strOldFilePath;

		private System.Windows.Forms.Label lab_filename;
		private System.Windows.Forms.TextBox txt_filename;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Unlike the parameterless constructor, this one skips SetResource, so the title, label
		/// and Cancel text keep their designer values.
		/// </summary>
		public ChangeFilenameForm(string strSelectedFileName, int nFolderNo, int nMessageNo)
		{
			InitializeComponent();
			m_strSelectedFileName = strSelectedFileName;
			m_nFolderNo = nFolderNo;
			m_nMessageNo = nMessageNo;
		}

		public ChangeFilenameForm()
		{
			InitializeComponent();
		
			// Resource of the control is setup
			SetResource();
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

		public string getFileName()
		{
			return m_strFileName;
		}

		public void setSelectedFileName(string strSelectedFileName)
		{
			m_strSelectedFileName = strSelectedFileName;
		}

		public void setSelectedFilePath(string strSelectedFilePath)
		{
			m_strSelectedFilePath = strSelectedFilePath;
		}

		public void setFolderNo(int nFolderNo)
		{
			m_nFolderNo = nFolderNo;
		}

		public void setMessageNo(int nMessageNo)
		{
			m_nMessageNo = nMessageNo;
		}

		/// <summary>
		/// Takes the path as existing if either PathIsDirectoryA (given an ANSI copy of the path)
		/// reports a directory or File.Exists finds a file.
		/// </summary>
		private unsafe bool CheckFileExist()
		{
			bool bResult;
			IntPtr lpFileApi = default(IntPtr);
            lpFileApi = Marshal.StringToHGlobalAnsi(m_strOldFilePath);

			if (Module1.PathIsDirectoryA((sbyte *)lpFileApi) != 0)
			{
				bResult = true;
			}
			else
			{
				bResult = File.Exists(m_strOldFilePath);
			}
			return bResult;
		}

		private void SetResource()
		{
			// Form title
			Text = ConvertTool.GetString("FORM_CHANGEFILENAME_TITLE");
			lab_filename.Text = ConvertTool.GetString("FORM_CHANGEFILENAME_FILEINFO");
			btn_Cancel.Text = ConvertTool.GetString("FORM_BTN_CANCEL");
			btn_OK.Text = ConvertTool.GetString("FORM_BTN_OK");
		}

		public void SetIcdApDeviceInfo(IadMan.IcdApDeviceManager pIadMan)
		{
			m_pIadMan = pIadMan;
		}

		public void SetViewType(int nType)
		{
			m_nViewType = nType;
		}

		/// <summary>
		/// While this stays 0, any text whose Module1.GetAnsiLength value is above 0 gets cut in
		/// txt_filename_TextChanged.
		/// </summary>
		public void SetMaxFileNameLength(int nLength)
		{
			m_nMaxFileNameLength = nLength;
		}

		public unsafe void SetIcdApFileInfo(CIcdApFile * pIaf)
		{
			m_pIaf = pIaf;
		}

		public Undo GetUndoObject()
		{
			return m_pUndoRename;
		}

		public void SetSelectDeviceFullPath(string strSelectFullPath)
		{
			m_strSelectDeviceFullPath = strSelectFullPath;
		}
        #region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lab_filename = new System.Windows.Forms.Label();
			this.txt_filename = new System.Windows.Forms.TextBox();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lab_filename
			// 
			this.lab_filename.Location = new System.Drawing.Point(5, 5);
			this.lab_filename.Name = "lab_filename";
			this.lab_filename.Size = new System.Drawing.Size(215, 15);
			this.lab_filename.TabIndex = 0;
			this.lab_filename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lab_filename.UseMnemonic = false;
			// 
			// txt_filename
			// 
			this.txt_filename.Location = new System.Drawing.Point(5, 25);
			this.txt_filename.MaxLength = 247;
			this.txt_filename.Name = "txt_filename";
			this.txt_filename.Size = new System.Drawing.Size(200, 19);
			this.txt_filename.TabIndex = 1;
			this.txt_filename.Text = "";
			this.txt_filename.TextChanged += new System.EventHandler(this.txt_filename_TextChanged);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(210, 50);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(70, 20);
			this.btn_Cancel.TabIndex = 3;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(210, 25);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(70, 20);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// ChangeFilenameForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(284, 75);
			this.Controls.Add(this.lab_filename);
			this.Controls.Add(this.txt_filename);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeFilenameForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ChangeFilenameForm_Load);
			this.ResumeLayout(false);

		}
        #endregion
		private void ChangeFilenameForm_Load(object sender, EventArgs e)
		{
			txt_filename.Text = m_strSelectedFileName;
			// Selecting the whole name lets the first keystroke replace it.
			txt_filename.SelectAll();
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			string strNewName = txt_filename.Text;
			string strNewPath;

			// An empty name is not taken; the dialog stays open.
			if (strNewName.Length == 0)
			{
				return;
			}
			// Rejects characters Windows forbids in names; for example "a:b" matches at index 1,
			// so the error box is shown.
			if (strNewName.IndexOfAny("\\/:*?\"<>|".ToCharArray()) > -1)
			{
				MessageBoxTool.CMesseageBoxTool.Show(this, ConvertTool.GetString("FORM_CFN_MSG_WRONG_FILE_NAME1")
					+ System.Environment.NewLine + ConvertTool.GetString("FORM_CFN_MSG_WRONG_FILE_NAME2"),
					ConvertTool.GetString("FORM_CAPTION_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// 0: the recorder's file, otherwise a PC file or folder.
			if (m_nViewType == 0)
			{
				m_strOldFilePath = m_strSelectDeviceFullPath;
			}
			else
			{
				m_strOldFilePath = Path.Combine(m_strSelectedFilePath, m_strSelectedFileName);
			}
			// The new name replaces only the last path part, e.g. old "C:\rec\a.wav" with "b.wav"
			// gives "C:\rec\b.wav".
			strNewPath = Path.Combine(Path.GetDirectoryName(m_strOldFilePath), strNewName);

			// An unchanged name skips the move and the undo entry but still closes with OK.
			if (strNewName != m_strSelectedFileName)
			{
				// A missing source or an existing target returns silently, leaving the dialog
				// open.
				if (!CheckFileExist() || File.Exists(strNewPath) || Directory.Exists(strNewPath))
				{
					return;
				}
				try
				{
					if (Directory.Exists(m_strOldFilePath))
					{
						Directory.Move(m_strOldFilePath, strNewPath);
					}
					else
					{
						File.Move(m_strOldFilePath, strNewPath);
					}
				}
				catch (Exception exc)
				{
					System.Diagnostics.Debug.WriteLine(exc.ToString());
					// A failed move is only logged; the dialog stays open and no undo entry is
					// made.
					return;
				}
				m_pUndoRename = new Undo(UNDO_TYPE.RENAME_FILE, strNewPath);
				// The restore step maps the new path back to the old one.
				m_pUndoRename.AddRestore(strNewPath, m_strOldFilePath);
			}

			m_strFileName = strNewName;
			// Setting DialogResult closes the modal dialog.
			DialogResult = DialogResult.OK;
		}

		private void txt_filename_TextChanged(object sender, EventArgs e)
		{
			// The limit is measured with Module1.GetAnsiLength, not Text.Length; MaxLength 247 caps the
			// character count separately.
			if (Module1.GetAnsiLength(txt_filename.Text) > m_nMaxFileNameLength)
			{
				// Assigning Text raises TextChanged again, but the cut text is within the limit,
				// so it does not recurse further; the caret then moves to the end.
				txt_filename.Text = Module1.CutToAnsiLength(txt_filename.Text, m_nMaxFileNameLength);
				txt_filename.SelectionStart = txt_filename.Text.Length;
				txt_filename.SelectionLength = 0;
			}
		}
	}
}
