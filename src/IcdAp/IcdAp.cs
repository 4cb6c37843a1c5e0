namespace IcdAp
{
	/// <summary>
	/// ホットキーの登録のためのIDの定義
	/// </summary>
	public enum ICDHK_HOTKEY_ID
	{
		/// <summary>
		///再生用ホットキーのID
		/// </summary>
		ICDHK_ID_PLAY			= 0,
		/// <summary>
		///停止用ホットキーのID
		/// </summary>
		ICDHK_ID_STOP			= 1,
		/// <summary>
		///検索戻し用ホットキーのID
		/// </summary>
		ICDHK_ID_SRH_BACK		= 3,
		/// <summary>
		///検索送り用ホットキーのID
		/// </summary>
		ICDHK_ID_SRH_SKIP		= 2,
		/// <summary>
		///ファイル戻し用ホットキーのID
		/// </summary>
		ICDHK_ID_MSG_BACK		= 5,
		/// <summary>
		///ファイル送り用ホットキーのID
		/// </summary>
		ICDHK_ID_MSG_SKIP		= 4,
	};

	/// <summary>
	/// ステータス定義
	/// </summary>
	public enum ICDHK_ERR
	{
		/// <summary>
		///エラー：登録できない（空きがない）
		/// </summary>
		ICDHK_REG_NG			= 4,
		/// <summary>
		///エラー：登録できないキーの組み合わせ
		/// </summary>
		ICDHK_KEY_NG			= 3,
		/// <summary>
		///エラー：未定義のID
		/// </summary>
		ICDHK_ID_NG				= 2,
		/// <summary>
		///モディファイアが指定されていない
		/// </summary>
		ICDHK_MOD_NOTIHNG		= 1,
		/// <summary>
		///成功の時
		/// </summary>
		ICDHK_OK				= 0,
	};
}
