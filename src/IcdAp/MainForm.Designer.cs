using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IcdInfo;
using IadMan;

using IafMan;
using VVEButton;
using VVETrackBar;

namespace IcdAp
{
	public partial class MainForm : Form
	{
		private int SeparationButton_MouseEnter(object sender, EventArgs e)
		{
			int result;
			if (this.m_PictureButton.ImageIndex == 2)
			{
				this.m_PictureButton.ImageIndex = 1;
				result = 0;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		private int SeparationButton_MouseHover(object sender, EventArgs e)
		{
			this.m_PictureButton.ImageIndex = 1;
			return 0;
		}

		private int SeparationButton_MouseDown(object sender, MouseEventArgs e)
		{
			this.m_PictureButton.ImageIndex = 2;
			return 0;
		}

		private int SeparationButton_MouseUp(object sender, MouseEventArgs e)
		{
			int result;
			if (this.m_PictureButton.ImageIndex == 0)
			{
				this.m_PictureButton.ImageIndex = 2;
				result = 0;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		private int SeparationButton_MouseLeave(object sender, EventArgs e)
		{
			this.m_PictureButton.ImageIndex = 0;
			return 0;
		}

		private int PlayButton_Click(object sender, EventArgs e)
		{
			this.Play();
			return 0;
		}

		private int StopButton_Click(object sender, EventArgs e)
		{
			this.Stop();
			return 0;
		}

		private int ReviewButton_Click(object sender, EventArgs e)
		{
			this.Review();
			return 0;
		}

		private int CueButton_Click(object sender, EventArgs e)
		{
			this.Cue();
			return 0;
		}

		private int EasySearchBackButton_Click(object sender, EventArgs e)
		{
			this.EasySearchBack();
			return 0;
		}

		private int EasySearchForwardButton_Click(object sender, EventArgs e)
		{
			this.EasySearchForward();
			return 0;
		}

		private int LastBookMarkButton_Click(object sender, EventArgs e)
		{
			this.LastBookmark();
			return 0;
		}

		private int NextBookMarkButton_Click(object sender, EventArgs e)
		{
			this.NextBookmark();
			return 0;
		}

		private int LastMessageButton_Click(object sender, EventArgs e)
		{
			this.LastMessage();
			return 0;
		}

		private int NextMessageButton_Click(object sender, EventArgs e)
		{
			this.NextMessage();
			return 0;
		}

		private int VoiceUpButton_Click(object sender, EventArgs e)
		{
			this.m_blVoiceUpClick = true;
			this.EnabledChangeVoiceUp();
			return 0;
		}

		private int MuteButton_Click(object sender, EventArgs e)
		{
			this.m_blMuteClick = true;
			this.EnabledChangeMute();
			return 0;
		}

		private int PlaySpeedButton_Click(object sender, EventArgs e)
		{
			Point location = this.panel6.Location;
			Point point = this.button15.Location;
			Point pt = new Point(point.X, this.button15.Height + point.Y + location.Y);
			this.ShowContextMenu_PlaySpeed(pt);
			return 0;
		}

		private int ABRepeatButton_Click(object sender, EventArgs e)
		{
			this.m_blRepClick = true;
			this.EnabledChangeABRepeat();
			return 0;
		}

		private int RepeatAButton_Click(object sender, EventArgs e)
		{
			this.SetRepeatPositionA();
			return 0;
		}

		private int RepeatBButton_Click(object sender, EventArgs e)
		{
			this.SetRepeatPositionB();
			return 0;
		}

		private int SetButtonImage_Enter_Normal(Button btn, EventArgs e)
		{
			int result;
			switch (btn.ImageIndex)
			{
			case 0:
				btn.ImageIndex = 3;
				result = 0;
				break;
			case 1:
				btn.ImageIndex = 4;
				result = 0;
				break;
			default:
				result = 0;
				break;
			}
			return result;
		}

		private int SetButtonImage_Enter_OnOff(Button btn, EventArgs e)
		{
			switch (btn.ImageIndex)
			{
			case 0:
				btn.ImageIndex = 3;
				break;
			case 1:
				btn.ImageIndex = 4;
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
				break;
			case 5:
				btn.ImageIndex = 8;
				break;
			default:
				if (btn.ImageIndex == 6)
				{
					btn.ImageIndex = 9;
				}
				break;
			}
			return 0;
		}

		private int SetButtonImage_Leave_Normal(Button btn, EventArgs e)
		{
			int result;
			switch (btn.ImageIndex)
			{
			case 3:
				btn.ImageIndex = 0;
				result = 0;
				break;
			case 4:
				btn.ImageIndex = 1;
				result = 0;
				break;
			default:
				result = 0;
				break;
			}
			return result;
		}

		private int SetButtonImage_Leave_OnOff(Button btn, EventArgs e)
		{
			switch (btn.ImageIndex - 3)
			{
			case 0:
				btn.ImageIndex = 0;
				break;
			case 1:
				btn.ImageIndex = 1;
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
				break;
			case 5:
				btn.ImageIndex = 5;
				break;
			default:
				if (btn.ImageIndex == 9)
				{
					btn.ImageIndex = 6;
				}
				break;
			}
			return 0;
		}

		private int SetButtonImage_Mouse_Enter_Normal(Button btn, EventArgs e)
		{
			int result;
			switch (btn.ImageIndex)
			{
			case 0:
				btn.ImageIndex = 1;
				result = 0;
				break;
			case 3:
				btn.ImageIndex = 4;
				result = 0;
				break;
			default:
				result = 0;
				break;
			}
			return result;
		}

		private int SetButtonImage_Mouse_Enter_OnOff(Button btn, EventArgs e)
		{
			switch (btn.ImageIndex)
			{
			case 0:
				btn.ImageIndex = 1;
				break;
			case 1:
				break;
			case 2:
				break;
			case 3:
				btn.ImageIndex = 4;
				break;
			case 4:
				break;
			case 5:
				btn.ImageIndex = 6;
				break;
			case 6:
				break;
			case 7:
				break;
			case 8:
				btn.ImageIndex = 9;
				break;
			}
			return 0;
		}

		private int SetButtonImage_Mouse_Leave_Normal(Button btn, EventArgs e)
		{
			int imageIndex = btn.ImageIndex;
			if (imageIndex != 1)
			{
				if (imageIndex == 2)
				{
					btn.ImageIndex = 3;
				}
				else if (imageIndex == 4)
				{
					btn.ImageIndex = 3;
				}
			}
			else
			{
				btn.ImageIndex = 0;
			}
			return 0;
		}

		private int SetButtonImage_Mouse_Leave_OnOff(Button btn, EventArgs e)
		{
			switch (btn.ImageIndex - 1)
			{
			case 0:
				btn.ImageIndex = 0;
				break;
			case 1:
				btn.ImageIndex = 3;
				break;
			case 2:
				break;
			case 3:
				btn.ImageIndex = 3;
				break;
			case 4:
				break;
			case 5:
				btn.ImageIndex = 5;
				break;
			case 6:
				btn.ImageIndex = 8;
				break;
			case 7:
				break;
			default:
				if (btn.ImageIndex == 9)
				{
					btn.ImageIndex = 8;
				}
				break;
			}
			return 0;
		}

		private int SetButtonImage_Mouse_Down_Normal(Button btn, EventArgs e)
		{
			btn.ImageIndex = 2;
			return 0;
		}

		private int SetButtonImage_Mouse_Down_OnOff(Button btn, EventArgs e)
		{
			switch (btn.ImageIndex)
			{
			case 0:
			case 1:
			case 3:
			case 4:
				btn.ImageIndex = 2;
				break;
			case 5:
			case 6:
			case 8:
			case 9:
				btn.ImageIndex = 7;
				break;
			}
			return 0;
		}

		private int SetButtonImage_Mouse_Up_Normal(Button btn, EventArgs e)
		{
			int result;
			switch (btn.ImageIndex)
			{
			case 2:
				btn.ImageIndex = 4;
				result = 0;
				break;
			case 3:
				btn.ImageIndex = 3;
				result = 0;
				break;
			default:
				result = 0;
				break;
			}
			return result;
		}

		private int SetButtonImage_Mouse_Up_OnOff(Button btn, EventArgs e, bool blFlag)
		{
			if (!blFlag)
			{
				switch (btn.ImageIndex - 2)
				{
				case 0:
					btn.ImageIndex = 9;
					break;
				case 1:
					btn.ImageIndex = 8;
					break;
				}
				switch (btn.ImageIndex - 2)
				{
				case 5:
					btn.ImageIndex = 9;
					break;
				case 6:
					btn.ImageIndex = 8;
					break;
				}
			}
			else
			{
				switch (btn.ImageIndex - 2)
				{
				case 0:
					btn.ImageIndex = 4;
					break;
				case 1:
					btn.ImageIndex = 3;
					break;
				}
				switch (btn.ImageIndex - 2)
				{
				case 5:
					btn.ImageIndex = 4;
					break;
				case 6:
					btn.ImageIndex = 3;
					break;
				}
			}
			return 0;
		}

		private int SetButtonImage_EnabledChanged(Button btn, EventArgs e)
		{
			if (btn.Enabled)
			{
				btn.ImageIndex = 0;
			}
			else
			{
				btn.ImageIndex = 5;
			}
			return 0;
		}

		private int TreeView2KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Apps || (e.Shift && e.KeyCode == Keys.F10))
			{
				this.m_strCurrentLocatePath = this.m_strCurrentSearchPath;
				this.m_treeCurrent = (this.treeView2.SelectedNode as FolderNode);
				Rectangle bounds = this.treeView2.SelectedNode.Bounds;
				Point pt = new Point(bounds.X, bounds.Y + 8);
				this.SetTreeViewContextEnable(pt);
				this.treeView2.ContextMenu.Show(this.treeView2, pt);
			}
			if (e.KeyCode == Keys.Delete)
			{
				FolderNode folderNode = this.treeView2.SelectedNode as FolderNode;
				if (!this.m_PCFolderView.MainNode.Equals(folderNode))
				{
					if ((folderNode.m_RenewFlag & 8u) != 0u)
					{
						if (CUnitFolder.isFloppyDrive(this.m_strCurrentLocatePath) == 0)
						{
							this.DeleteFolderAndFile();
						}
					}
				}
			}
			if (e.KeyCode == Keys.Escape)
			{
				this.m_bPCListContextOpen = 0;
			}
			return 0;
		}

		private int TreeView2Leave(object sender, EventArgs e)
		{
			this.EnabledButtons();
			return 0;
		}

		private void MenuFile_Popup(object sender, EventArgs e)
		{
			try
			{
				bool bFocusedDeviceFolder = false;
				bool bSelectedDeviceFolder = false;
				bool bFocusedDeviceFile = false;
				bool bSelectedDeviceFile = false;
				bool bFocusedPCFolder = false;
				bool bFocusedPCFile = false;
				if (this.IsSelectedDevice() && this.m_pIadManager.CanCreateNewFolder() == 0)
				{
					this.m_miFile_ICDFolder.Enabled = true;
				}
				else
				{
					this.m_miFile_ICDFolder.Enabled = false;
				}
				this.m_miFile_PCFolder.Enabled = false;
				this.m_miFile_Delete.Enabled = false;
				this.m_miFile_ChangeFileName.Enabled = false;
				this.m_miFile_Mail.Enabled = false;
				this.m_miFile_VoiceRecognition.Enabled = false;
				bFocusedDeviceFolder = this.IsFocusedDeviceFolderList();
				bSelectedDeviceFolder = this.IsSelectedDeviceFolderList();
				bFocusedDeviceFile = this.IsFocusedDeviceFileList();
				bSelectedDeviceFile = this.IsSelectedDeviceFileList();
				bFocusedPCFolder = this.IsFocusedPCFolderTree();
				bFocusedPCFile = this.IsFocusedPCFileList();
				if (bFocusedDeviceFolder)
				{
					if (bSelectedDeviceFolder)
					{
						if (this.m_pIadManager.CanDeleteFolders() == 0)
						{
							this.m_miFile_Delete.Enabled = true;
						}
					}
				}
				else if (bFocusedDeviceFile)
				{
					if (bSelectedDeviceFile)
					{
						this.m_miFile_Delete.Enabled = true;
						if (this.listView1.SelectedItems.Count == 1)
						{
							this.m_miFile_Mail.Enabled = true;
						}
						if (this.m_bExistDragon)
						{
							this.m_miFile_VoiceRecognition.Enabled = true;
						}
					}
				}
				else if (bFocusedPCFolder)
				{
					this.MenuFilePCFolder();
				}
				else if (bFocusedPCFile)
				{
					this.MenuFilePCFile();
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		private void MenuEdit_Popup(object sender, EventArgs e)
		{
			this.MenuEdit_Update(sender, e);
		}

		private void MenuView_Popup(object sender, EventArgs e)
		{
			this.MenuView_Update(sender, e);
		}

		private void MenuICD_Popup(object sender, EventArgs e)
		{
			this.MenuICD_Update(sender, e);
		}

		private void MenuPC_Popup(object sender, EventArgs e)
		{
			this.MenuPC_Update(sender, e);
		}

		private void MenuPlayer_Popup(object sender, EventArgs e)
		{
			this.MenuPlayer_Update(sender, e);
		}

		private void MenuTool_Popup(object sender, EventArgs e)
		{
			this.MenuTool_Click(sender, e);
		}

		private void MenuHelp_Popup(object sender, EventArgs e)
		{
			this.MenuHelp_Click(sender, e);
		}

		private bool IsSelectedDevice()
		{
			bool result;
			if (this.m_pIadManager != null)
			{
				if (this.m_pIadManager.GetCurrentSelectDeviceStatus() == 1)
				{
					this.m_pIadManager.GetState();
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool IsSelectedPCFolderTree()
		{
			return this.treeView2.SelectedNode.Nodes.Count > 0;
		}

		private bool IsSelectedPCFileList()
		{
			return this.listView2.SelectedItems.Count > 0;
		}

		private bool IsSelectedDeviceFolderList()
		{
			return this.listView3.SelectedItems.Count > 0;
		}

		private bool IsSelectedDeviceFileList()
		{
			return this.listView1.SelectedItems.Count > 0;
		}

		private bool IsFocusedPCFolderTree()
		{
			bool result;
			if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE)
			{
				if (this.m_nPCListType == LIST_TYPE.FOLDER_LIST)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool IsFocusedPCFileList()
		{
			bool result;
			if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.PC_SIDE)
			{
				if (this.m_nPCListType == LIST_TYPE.FILE_LIST)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool IsFocusedDeviceFolderList()
		{
			bool result;
			if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE)
			{
				if (this.m_nDeviceLisType == LIST_TYPE.FOLDER_LIST)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool IsFocusedDeviceFileList()
		{
			bool result;
			if (this.m_nViewSelectSide == VIEW_SELECT_SIDE.DEVICE_SIDE)
			{
				if (this.m_nDeviceLisType == LIST_TYPE.FILE_LIST)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool IsDeviceFileListCount()
		{
			return this.listView1.Items.Count > 0;
		}

		private void ShowContextMenu_PCArrangeIcons(Point pt)
		{
			ContextMenu contextMenu = new ContextMenu();
			MenuItem[] items = new MenuItem[]
			{
				this.m_miPC_FileName.CloneMenu(),
				this.m_miPC_UserName.CloneMenu(),
				this.m_miPC_MsgName.CloneMenu(),
				this.m_miPC_RecDate.CloneMenu(),
				this.m_miPC_Length.CloneMenu(),
				this.m_miPC_Format.CloneMenu(),
				this.m_miPC_Size.CloneMenu()
			};
			contextMenu.MenuItems.AddRange(items);
			contextMenu.Show(this, pt);
		}

		private void ShowContextMenu_ICDSort(Point pt)
		{
			ContextMenu contextMenu = new ContextMenu();
			MenuItem menuReversely = this.m_miICD_Reversely.CloneMenu();
			MenuItem menuUserName = this.m_miICD_UserName.CloneMenu();
			MenuItem menuMsgName = this.m_miICD_MsgName.CloneMenu();
			MenuItem menuRecDate = this.m_miICD_RecDate.CloneMenu();
			MenuItem menuLength = this.m_miICD_Length.CloneMenu();
			MenuItem[] items = new MenuItem[]
			{
				menuReversely,
				menuUserName,
				menuMsgName,
				menuRecDate,
				menuLength
			};
			contextMenu.MenuItems.AddRange(items);
			bool bDevice = false;
			if (this.IsSelectedDevice())
			{
				bDevice = true;
			}
			menuReversely.Enabled = bDevice;
			menuUserName.Enabled = bDevice;
			menuMsgName.Enabled = bDevice;
			menuRecDate.Enabled = bDevice;
			menuLength.Enabled = bDevice;
			contextMenu.Show(this, pt);
		}

		private void ShowContextMenu_PlaySpeed(Point pt)
		{
			ContextMenu contextMenu = new ContextMenu();
			MenuItem[] items = new MenuItem[]
			{
				this.m_miPlayer_Speed1.CloneMenu(),
				this.m_miPlayer_Speed3.CloneMenu(),
				this.m_miPlayer_Speed5.CloneMenu(),
				this.m_miPlayer_Speed7.CloneMenu()
			};
			contextMenu.MenuItems.AddRange(items);
			contextMenu.Show(this, pt);
		}

		private void ShowContextMenu_PCFolder(Point pt)
		{
		}

		private string GetStringResource(string strResName)
		{
			return ConvertTool.GetString(strResName);
		}
	}
}
