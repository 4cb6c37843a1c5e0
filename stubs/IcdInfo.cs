// Stand-in for the outside IcdInfo library: the recorder information types the program names.
// No member of them is used yet; VMDInfoDLL and ICDInfoDLL are named only by using aliases
// (src/IcdAp/MainForm.11.cs), which look them up in the global namespace.
namespace IcdInfo
{
	public class CIcdInfo
	{
	}

	/// <summary>One recording on the recorder, as the device file list shows it.</summary>
	public struct ICD_MESSAGE_INFO_t
	{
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
