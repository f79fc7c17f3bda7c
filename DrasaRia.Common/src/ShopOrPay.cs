namespace DrasaRia.Common
{
    public enum ShopOrPay
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        SHOP = Shop,
        IsShop = Shop,
        /// <summary>
        /// Shop is 0 and Pay is 1.
        /// </summary>
        Shop = 0,
        Shoping = Shop,
        购物 = Shop,
        Pay = 1,
        None = 2,
        会员价 = 3,
        商家展示 = 4,
        弹出收银界面 = 5,
        找零 = 6,
    }
}
