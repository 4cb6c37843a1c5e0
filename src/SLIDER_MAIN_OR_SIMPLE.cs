using System.Windows.Forms;

/// <summary>
/// スライダーバーのメインに使用される状態を表す。
/// </summary>
public enum SLIDER_MAIN_OR_SIMPLE
{
	/// <summary>
	/// メイン
	/// </summary>
	SLIDER_MAIN		= 0,
	/// <summary>
	/// シンプル
	/// </summary>
	SLIDER_SIMPLE	= 1		
};
