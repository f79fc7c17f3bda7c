/*
 * Nests a two-value enum that maps NO to 0 and YES to 1.
 */
namespace DrasaRia.MainMenu
{
    public static class SysBaseDataHelper
    {
        /// <summary>
        /// 标签打印开关/模板项是否打印(isNeedTagPrint, TicketContent.IsPrint)
        /// </summary>
        public enum LableYesNo
        {
            NO = 0,
            YES = 1,
        }
    }
}
