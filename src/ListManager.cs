/// <summary>
/// toolbarの状態
/// </summary>
internal enum TOOLBAR_TYPE
{
    /// <summary>
    /// ボタンなし
    /// </summary>
    NOTHING,
    /// <summary>
    /// 大きいボタン（日本語）
    /// </summary>
    LARGEICON,
    /// <summary>
    /// 小さいボタン（英語）
    /// </summary>
    SMALLICON,
    TOOLBAR_NON = NOTHING, TOOLBAR_SMALL = LARGEICON, TOOLBAR_LARGE = SMALLICON    // MainForm の名前 (SMALL に imageList4 24px)
};

/// <summary>
/// リストの状態
/// </summary>
internal enum LIST_TYPE
{
    /// <summary>
    /// 何も表示されていない
    ///  ※ルートパスがMyComputerのとき
    ///  （ファイルのパス指定がおかしくてメッセージダイアログが
    ///    出た時など）
    /// </summary>
    NOTHING,
    /// <summary>
    /// ファイル群
    ///  ※ファイルのみ表示されているとき
    /// </summary>
    FILE_LIST,
    /// <summary>
    /// フォルダエントリのみ　または　フォルダファイル混在
    ///  ※ファイルおよびフォルダが表示されているときと
    ///  　フォルダのみ表示されているとき
    /// </summary>
    FOLDER_LIST,
    JUSTVIEW_FLAG = NOTHING    // 両方
};

/// <summary>
/// PCとDeviceを扱うのに用いる
/// </summary>
internal enum LISTVIEW_TYPE
{
    /// <summary>
    /// Device側の扱いの時。
    /// </summary>
    DEVICE,
    /// <summary>
    /// PC側の扱いのとき。
    /// </summary>
    PC
};

/// <summary>
/// 転送可能なリストの状態
/// </summary>
internal enum VIEW_SELECT_SIDE
{
    /// <summary>
    /// どちらのビューでもない
    /// </summary>
    NOTHING,
    /// <summary>
    /// デバイス側
    /// </summary>
    DEVICE_SIDE,
    /// <summary>
    /// PC側
    /// </summary>
    PC_SIDE,
    JUSTVIEW_FLAG = NOTHING    // 両方
};

/// <summary>
/// リスト項目に対する要求の種類を示します
/// </summary>
internal enum LISTVIEW_ITEM_DEMAND_TYPE
{
    /// <summary>
    /// 被フォーカス状態
    /// </summary>
    FOCUS = 1,
    /// <summary>
    /// 被選択状態
    /// </summary>
    SELECT = 0,
    SELECTED = SELECT
};

/// <summary>
/// 大アイコンから小アイコンへ変更する時のごま化しを行う．
/// </summary>
internal enum LIST_ICON_TYPE
{
    /// <summary>
    /// 大アイコン
    /// </summary>
    LARGE,
    /// <summary>
    /// 小アイコン
    /// </summary>
    SMALL
};
/// <summary>
/// メール送信時のテンポラリファイル生成時
/// </summary>
internal enum MAIL_TEMP_TYPE
{
    /// <summary>
    /// 無し
    /// </summary>
    MAIL_TEMP_NONE = 0,
    /// <summary>
    /// ファイルのみ
    /// </summary>
    MAIL_TEMP_FILE,
    /// <summary>
    /// jpgのみ
    /// </summary>
    MAIL_TEMP_JPG,
    /// <summary>
    /// 両方
    /// </summary>
    MAIL_TEMP_FILE_AND_JPG
};
