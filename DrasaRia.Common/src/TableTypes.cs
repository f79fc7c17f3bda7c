/*
 * Names table and order actions in three runs: None alone at 9999, a run counted up from Zero, and
 * explicit codes from 10000.
 */
namespace DrasaRia.Common
{
    public enum TableTypes
    {
        /// <summary>
        /// None is 9999, not 0, so an unset value reads as Zero.
        /// </summary>
        None = 9999,
        Zero = 0,
        /// <summary>
        /// The names from One to End count up from Zero with no gaps, so Append is 4, Cancel is 5
        /// and End is 9.
        /// </summary>
        One,
        Two,
        Three,
        Append, //添加
        Cancel, //撤销
        Return,
        TakeOrder,
        Continue,
        End,
        AssistantOrder = 10000,
        AssistantRetreat = 10001,
        CloseTable = 10002,
        HoldFlow = 10003,
        Ingredient = 10004,
        OpenTable = 10005,
        OrderTake = 10006,
        Remark = 10007,
        Shop = 10008,
        堂食 = 10009,
        外卖 = 10010,
        寄存 = 10011,
        拆台 = 10012,
        挂单 = 10013,
        挂起桌单删除 = 10014,
        挂起桌单恢复 = 10015,
        桌清单 = 10016,
        营业桌台 = 10017,
        追加 = 10018,
        追加挂单 = 10019,
        追加自提 = 10020,
        追加配送 = 10021,
    }
}
