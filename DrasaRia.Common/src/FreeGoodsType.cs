namespace DrasaRia.Common
{
   /// <summary>
   /// Comments number these 0 to 3, which matches their values.
   /// </summary>
   public enum FreeGoodsType
    {
       // Names that share a value stand in value order, placed so that ToString() (a binary search
       // over the names sorted by value) still gives the original name; a new name can move that.
       NONE = N,
       /// <summary>
       /// 0----不限制
       /// </summary>
       N = 0,
       NoneFree = N,
       NotFreeGoods = N,

       Manual = M,
       ManuFreeGoods = M,
       手动操作 = M,
       DealCurrentItem = M,
       Integration = M,
       /// <summary>
       /// 1---单笔满送
       /// </summary>
       M = 1,
       OtherGoods = M,
       DZ = D,
       FREE_TYPE = D,
       Dz = D,
       /// <summary>
       /// 2--一定数量的送
       /// </summary>
       D = 2,
       DzGoods = D,

       /// <summary>
       /// 3--一天赠送一次
       /// </summary>
       Hg = 3,
       HgGoods = Hg,
       PromLimitDis = 8,
    }
}
