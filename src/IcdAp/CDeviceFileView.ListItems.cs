using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using IcdInfo;

namespace IcdAp
{
	internal partial class CDeviceFileView
	{
		/// <summary>Column 0 shows the row's 1-based message number</summary>
		void	UpdateDeviceFileListMessageNo()
		{
			for(int i=0; i<m_ListView.Items.Count; i++)
				m_ListView.Items[i].Text = (i+1).ToString();
		}

		/// <summary>
		/// The row of one recording: number, user, title, rec date, rec time, format, name. Its small
		/// image is the codec's icon; its large image, a copy of it, can be replaced by a title picture.
		/// </summary>
		ListViewItem	AddDeviceFileListEx(ICD_MESSAGE_INFO_t pMessageInfo, short nSelNo)
		{
			int		nSmall	= GetSmallListImageIndex(Path.GetExtension(pMessageInfo.szFileName).TrimStart('.'), pMessageInfo.wCodec);
			string	strCodec	= ConvertTool.GetCodecString(pMessageInfo.wExtType, pMessageInfo.wCodec);
			if (strCodec == null)
			{
				strCodec = string.Empty;
			}
			ListViewItem	lvItem	= new ListViewItem(new string[] {
				(pMessageInfo.nMessageNo+1).ToString(), pMessageInfo.szUserName, pMessageInfo.szTitle,
				pMessageInfo.szRecDate, pMessageInfo.szRecTime,
				strCodec,
				pMessageInfo.szFileName });

			lvItem.ImageIndex	= nSmall;
			lvItem.Tag			= new ListItemDevice(pMessageInfo.szFileName, pMessageInfo.szFullPath, nSelNo, pMessageInfo.nMessageNo);
			m_arrSmallListIndex.Add(nSmall);
			m_arrLargeListIndex.Add(imgDeviceFileList.Images.Count);
			imgDeviceFileList.Images.Add(m_ListView.SmallImageList.Images[nSmall]);
			return lvItem;
		}

		/// <summary>The large image of row nIndex shows the title picture, or the codec's icon when the path is empty</summary>
		public void	ReplaceImageList(string strTitlePicPath, int nIndex)
		{
			Image	img;
			if( strTitlePicPath.Length == 0 )
				img = m_ListView.SmallImageList.Images[(int)m_arrSmallListIndex[nIndex]];
			else
			{
				using( Image imgFile = Image.FromFile(strTitlePicPath) )
					img = new Bitmap(imgFile);
			}
			imgDeviceFileList.Images[(int)m_arrLargeListIndex[nIndex]] = img;
			m_ListView.Invalidate();
		}
	}
}
