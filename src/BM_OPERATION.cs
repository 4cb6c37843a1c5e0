/// <summary>
/// ブックマーク編集操作。MOVE..DELSND are the codes BookmarkEdit keeps as raw ints.
/// </summary>
public enum BM_OPERATION
{
    NONE = 0,
    MOVE = 1,
    ADD = 2,
    DEL = 3,
    DELSND = 4,
    REP = 5,
    UNDO = 6
}

/// <summary>
/// ブックマーク編集画面の時間軸の倍率
/// </summary>
public enum SCALE
{
    MINNUM = 1,
    MAXNUM = 3
}

/// <summary>
/// ブックマーク追加の結果 (0 is a chosen picture)
/// </summary>
public enum MSG_RESULT
{
    /// <summary>
    /// 画像なしのブックマークを追加する
    /// </summary>
    NORMAL_ADD_BM = 1,
    ERR_ADD_BM = 2,
    ERR_ADD_BM_PICTURE = 3
}
