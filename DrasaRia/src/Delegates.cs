/*
 * Callback signatures: coupon select and delete pass a CouponMaster, a second item add passes a
 * ControlParam, and customer and sales-status events use sender plus args.
 */
namespace DrasaRia
{
    public delegate void DeleteCouponEventHandler(DrasaRia.Pay.CommBLL.CouponMaster coupon);

    public delegate void SecondAddItemHandler(ControlParam o);

    public delegate void SelectCouponEventHandler(DrasaRia.Pay.CommBLL.CouponMaster coupon);

    public delegate void SelectCustEventHandler(object sender, SelectCustEventArgs e);

    public delegate void UcSalesStatusEventHandler(object sender, UcSalesStatusEventArgs args);
}
