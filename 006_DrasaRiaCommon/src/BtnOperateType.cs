namespace DrasaRia.Common
{
    /// <summary>
    /// 数量加1，数量减1 ，赠送，改数量，改价，打折，
///扫码，取消/挂起，小票结算，选付方式，
///查价，查磅或打磅，累计,
    /// </summary>
    public enum BtnOperateType
    {
        /// <summary>
        /// The values run 0 to 11 with no gaps; if they are persisted, reordering members changes
        /// meaning.
        /// </summary>
        Add = 0,
        Reduce = 1,
        Del = 2,
        ChangeQty = 3,//改数量

        ChangePrice = 4,
        Discount = 5,

        Scan=6,//扫码
        Collction = 7,
Pay = 8,
         Other = 9,

         Query = 10,
         ElecBar = 11,
    }
}
