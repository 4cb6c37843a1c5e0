using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace IcdAp
{
	public partial class MainForm : Form
	{
		// ピクチャーウィンドウ (分離したときの Form6) の別名
		private Form6 m_pPictureWindowForm
		{
			// This alias reads and writes F6 directly, so assigning null here also clears F6.
			get { return this.F6; }
			set { this.F6 = value; }
		}

		// デバッグ用の削除：マネージドのオブジェクトはガベージコレクタが解放するので記録だけ
		[Conditional("DEBUG")]
		private void TEST_DELETE(object pObject)
		{
			// Because of Conditional("DEBUG"), release builds drop the call along with its
			// arguments. In debug builds pObject must not be null.
			Debug.WriteLine("TEST_DELETE " + pObject.GetType().Name);
		}

		private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Each list passes its own drag format name and number. Keep the string and number
			// paired with the same view.
			this.ListView_ItemDrag(sender, e, "DRAG_FORMAT_DEVICE_FILE", 1);
		}

		private void listView2_ItemDrag(object sender, ItemDragEventArgs e)
		{
			this.ListView_ItemDrag(sender, e, "DRAG_FORMAT_PC_FILE", 2);
		}

		private void listView3_ItemDrag(object sender, ItemDragEventArgs e)
		{
			this.ListView_ItemDrag(sender, e, "DRAG_FORMAT_DEVICE_FOLDER", 3);
		}

		/// <summary>
		/// These hover helpers never fail and always return 0. They all pass a fixed button, not
		/// sender.
		/// </summary>
		private int SaveButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button1, e);
			return 0;
		}

		private int AddButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button2, e);
			return 0;
		}

		private int DivideButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button3, e);
			return 0;
		}

		private int CombineButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button21, e);
			return 0;
		}

		private int EditBookmarkButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button22, e);
			return 0;
		}

		private int PlayButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button10, e);
			return 0;
		}

		private int StopButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button11, e);
			return 0;
		}

		private int ReviewButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button7, e);
			return 0;
		}

		private int CueButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button9, e);
			return 0;
		}

		private int EasySearchBackButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button12, e);
			return 0;
		}

		private int EasySearchForwardButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button13, e);
			return 0;
		}

		private int LastBookMarkButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button19, e);
			return 0;
		}

		private int NextBookMarkButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button20, e);
			return 0;
		}

		private int LastMessageButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button6, e);
			return 0;
		}

		private int NextMessageButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button8, e);
			return 0;
		}

		private int VoiceUpButton_MouseEnter(object sender, EventArgs e)
		{
			// Volume up, mute and A-B repeat use the OnOff variant. Keep toggle buttons on that
			// variant and the others on Normal.
			this.SetButtonImage_Mouse_Enter_OnOff(this.button14, e);
			return 0;
		}

		private int MuteButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_OnOff(this.button5, e);
			return 0;
		}

		private int PlaySpeedButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button15, e);
			return 0;
		}

		private int ABRepeatButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_OnOff(this.button16, e);
			return 0;
		}

		private int RepeatAButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button17, e);
			return 0;
		}

		private int RepeatBButton_MouseEnter(object sender, EventArgs e)
		{
			this.SetButtonImage_Mouse_Enter_Normal(this.button18, e);
			return 0;
		}
	}
}
