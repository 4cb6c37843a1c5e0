/// <summary>
/// BMの表示状態
/// </summary>
public enum BM_STATUS
{
    /// <summary>
    /// 画像なし
    /// </summary>
    NOPICTURE = 0,
    /// <summary>
    /// 画像なし（先頭）
    /// </summary>
    NOPICTURE_LEAD = 1,
    /// <summary>
    /// 画像あり
    /// </summary>
    PICTURE = 2,
    /// <summary>
    /// 画像あり（先頭）
    /// </summary>
    PICTURE_LEAD = 3
};
