/*
 * Maps four table states to integer codes, leaving 3 and 4 unassigned.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 台位状态（与StoreTable.status一致）
    /// </summary>
    public enum TableStatusEnum
    {
        未开台 = 0,
        已开台 = 1,
        已点单 = 2,
        已结账 = 5,
    }
}
