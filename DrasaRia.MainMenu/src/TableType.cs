/*
 * Lists four table categories with the explicit codes 1, 2, 5 and 6.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 台位类别：营业中台位的状态值与并台操作
    /// </summary>
    public enum TableType
    {
        FreeTable = 1,
        NonFreeTable = 2,
        OtherTable = 5,
        Merging = 6,
    }
}
