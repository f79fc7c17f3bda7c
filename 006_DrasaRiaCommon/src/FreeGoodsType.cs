namespace DrasaRia.Common
{
   /// <summary>
   /// Comments number these 0 to 3, which matches their implicit positions.
   /// </summary>
   public enum FreeGoodsType
    {
       /// <summary>
       /// 0----不限制
       /// </summary>
       N,

       /// <summary>
       /// 1---单笔满送
       /// </summary>
       M,
       /// <summary>
       /// 2--一定数量的送
       /// </summary>
       D,

       /// <summary>
       /// 3--一天赠送一次
       /// </summary>
       Hg
    }
}
