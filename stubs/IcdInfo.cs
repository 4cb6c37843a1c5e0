// Stand-in for the outside IcdInfo library: the recorder information types the program names.
// ICD_MESSAGE_INFO_t carries what CDeviceFileView shows of a recording; VMDInfoDLL and ICDInfoDLL are named only by using aliases
// (src/IcdAp/MainForm.SliderBar.cs), which look them up in the global namespace.
namespace IcdInfo
{
	public class CIcdInfo
	{
	}

	/// <summary>One recording on the recorder, as the device file list shows it.</summary>
	public struct ICD_MESSAGE_INFO_t
	{
		public short	nMessageNo;		// 0-based number in its folder
		public string	szUserName;
		public string	szTitle;
		public string	szRecDate;
		public string	szRecTime;
		public string	szFileName;
		public string	szFullPath;
		public ushort	wExtType;		// ConvertTool.GetCodecString's file type
		public ushort	wCodec;
	}
}

public static class VMDInfoDLL
{
	public enum DIR_ID { }
	public enum FOLDER_ICON { }
	public struct FOLDER_INFO { }
	public enum FORMAT_ID { }
	public struct GENERAL { }
	public enum LANG_IDExtra { }
	public struct MSGINFO { }
	public struct MSGINFOW { }
	public enum SAVEDLG_NUM { }
	public enum SAVE_STYLE { }
	public enum SELECT_AREA { }
}

public static class ICDInfoDLL
{
	public struct ButtonInfo { }
	public class CPath { }
	public struct DialogPosition { }
}
