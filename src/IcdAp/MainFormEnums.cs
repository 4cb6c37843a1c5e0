namespace IcdAp
{
	/// <summary>
	/// DrawInformation の表示先 (switch の順に 1 から；スライダー操作の終わりは 10 で状態欄を消す)
	/// </summary>
	public enum DRAW_TYPE
	{
		DRAW_STATE = 1,
		DRAW_YOUKEN_NO,
		DRAW_USER_NAME,
		DRAW_SEP,
		DRAW_PLAYTITLE,
		DRAW_RECDATE,
		DRAW_NOW,
		DRAW_PICTURE,
		DRAW_STATE_MSG,
		DRAW_STATE_MSG_CNV
	};

	/// <summary>
	/// WM_HOTKEY の wParam：停止中の再生キー、再生中の停止キー (登録した ICDHK_HOTKEY_ID)
	/// </summary>
	public enum VP_STATUS
	{
		VP_STATUS_STOP = ICDHK_HOTKEY_ID.ICDHK_ID_PLAY,
		VP_STATUS_PLAY = ICDHK_HOTKEY_ID.ICDHK_ID_STOP
	};

	/// <summary>
	/// WM_HOTKEY の wParam：早送り、早戻し、次ファイル、前ファイル (登録した ICDHK_HOTKEY_ID)
	/// </summary>
	public enum HOTKEY_TYPE
	{
		HOTKEY_TYPE_F = ICDHK_HOTKEY_ID.ICDHK_ID_SRH_SKIP,
		HOTKEY_TYPE_B = ICDHK_HOTKEY_ID.ICDHK_ID_SRH_BACK,
		HOTKEY_TYPE_E = ICDHK_HOTKEY_ID.ICDHK_ID_MSG_SKIP,
		HOTKEY_TYPE_A = ICDHK_HOTKEY_ID.ICDHK_ID_MSG_BACK
	};

	/// <summary>
	/// 最後にフォーカスを持ったファイルリスト (m_nLastFocusView；0 はまだ無し)
	/// </summary>
	public enum PANEL_TYPE
	{
		DEVICE_FILE_LIST = 1,
		PC_FILE_LIST = 2
	};

	/// <summary>
	/// m_nLastFocusView (short) の case ラベル：PANEL_TYPE と同じ値
	/// </summary>
	public static class ICD_PICVIEW_WND
	{
		public const short PC_LSTVWCONFFILE = (short)PANEL_TYPE.DEVICE_FILE_LIST;
		public const short PC_LSTVWPCFILE = (short)PANEL_TYPE.PC_FILE_LIST;
	};

	/// <summary>
	/// 貼り付けの呼び出し元
	/// </summary>
	public enum CLIPPING_DATA_PASTE_TYPE
	{
		MENU_PASTE_MY_FILE,
		CONTEXT_PASTE_FOLDER,
		CONTEXT_PASTE_FILE,
		CONTEXT_PASTE_FILE_SPACE
	};

	/// <summary>
	/// 録音機への追加の種類 (中央の追加ボタンも 2 を渡す)
	/// </summary>
	public enum DEVICE_ADD_TYPE
	{
		FOLDER_ADD = 2
	};

	/// <summary>
	/// ViewSelection[0] (録音機) / [1] (PC) のリスト表示
	/// </summary>
	public enum LIST_VIEW_STYLE
	{
		TITLE_PIC = 0,
		DETAIL = 1
	};

	/// <summary>
	/// toolBar1 のボタン位置
	/// </summary>
	public enum TOOLBAR_BUTTON
	{
		BACK_POS = 0,
		FORWARD_POS = 1
	};

	/// <summary>
	/// Module1.m_nProcessMode (0 は通常の起動)
	/// </summary>
	public enum PROCESS_MODE
	{
		UTTERANCE_PROCESS_MODE = 1
	};

	/// <summary>
	/// 本体のタイマー ID (プレーヤーは 102 を使う)
	/// </summary>
	public enum TIMER_EVENT
	{
		ETQ_TIME_EVENT_VVE = 1
	};

	/// <summary>
	/// m_ShowFile の型 (宣言だけで値は使われない)
	/// </summary>
	public enum SHOW_FILE_LIST
	{
	};
}
