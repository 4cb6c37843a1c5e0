namespace IcdAp
{
	/// <summary>
	/// プレーヤーの状態 (状態語 +2912：2 一時停止、3 再生、5 早送り、6 早戻し) と A-B リピートの設定指示
	/// </summary>
	public enum PLAYER_STATUS
	{
		STOP = 1,
		PAUSE = 2,
		PLAY = 3,
		CUE = 5,
		REVIEW = 6,
		ABREPEAT_PRESET_START = 7,
		ABREPEAT_PRESET_END = 8
	};
}
