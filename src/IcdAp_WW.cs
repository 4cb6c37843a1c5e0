using System.Windows.Forms;

/// <summary>
/// 処理結果の定義
/// </summary>
public enum ICDBM_ERR
{
	/// <summary>
	///容量不足の時
	/// </summary>
	ICDBM_LACK_CAPACITY		= 7,
	/// <summary>
	///デバイス内のファイルフォーマットが異常です
	/// </summary>
	ICDBM_WRONG_FORMAT		= 6,
	/// <summary>
	///書き込みが禁止されています
	/// </summary>
	ICDBM_WRITE_PROTECT		= 5,
	/// <summary>
	///Read Only
	/// </summary>
	ICDBM_READ_ONLY			= 4,
	/// <summary>
	///エラー：ボイスケープが存在しない
	/// </summary>
	ICDBM_NO_VOISCAPE		= 3,
	/// <summary>
	///ファイルが見つからない
	/// </summary>
	ICDBM_NOT_FIND_FILE		= 2,
	/// <summary>
	///エラー：一般的なエラー
	/// </summary>
	ICDBM_NG				= 1,
	/// <summary>
	///成功の時
	/// </summary>
	ICDBM_OK				= 0,
};

/// <summary>
/// デバイスの初期化のために呼び出されるコールバック関数
/// </summary>
internal delegate void InitCallback( int lErrCode );

/// <summary>
/// コピーのスレッド処理のために使用するデリゲート
/// </summary>
internal delegate void ThreadCopy();
