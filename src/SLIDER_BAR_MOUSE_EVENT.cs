/// <summary>
/// スライダーに対するマウスイベントの状態を表す
/// </summary>
public enum SLIDER_BAR_MOUSE_EVENT
{
	/// <summary>
	/// 繰り返し区間A地点指定マーカーの操作
	/// </summary>
	SLIDER_BAR_MOUSE_EVENT_REP_A = 0,
	/// <summary>
	/// 繰り返し区間B地点指定マーカーの操作
	/// </summary>
	SLIDER_BAR_MOUSE_EVENT_REP_B = 1,
	/// <summary>
	/// シークノブの操作
	/// </summary>
	SLIDER_BAR_MOUSE_EVENT_SEEKNOB = 2,
	/// <summary>
	/// バー地点の操作
	/// </summary>
	SLIDER_BAR_MOUSE_EVENT_BAR = 3,
	/// <summary>
	/// 操作なし
	/// </summary>
	SLIDER_BAR_MOUSE_EVENT_NOTHING = 4
}
