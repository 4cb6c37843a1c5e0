/// <summary>
/// メモリマークに使用される目印。大きい目印小さい目印、用途の幅がある
/// </summary>
public enum SLIDER_MEMORY_MARK
{
    /// <summary>
    /// 大きい目印
    /// </summary>
    MEMORY_MARK_L = 0,
    /// <summary>
    /// 小さい目印
    /// </summary>
    MEMORY_MARK_S = 1
}
