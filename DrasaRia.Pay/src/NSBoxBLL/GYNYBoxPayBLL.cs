/*
 * Declares P/Invoke bindings to a native payment-box DLL loaded from a fixed path. FT_DealEx takes
 * a timeout value and an amount, fills StringBuilder buffers allocated by the caller and returns
 * an int code. FT_QueryEx looks up an order by its number. NYBoxCommPayBLL calls both bindings for
 * any pay code other than NSBOX.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace DrasaRia.Pay.NSBoxBLL
{
    public class GYNYBoxPayBLL
    {
        //20181102 贵州农行新协议
        #region 贵州农行盒子
        [DllImport(@"/ComDll/NSBoxDll/GYNYBoxDll/FTDaZhangGui.dll")]//dll存放路径
        public static extern int FT_DealEx(int second, string sumofmoney, 
            System.Text.StringBuilder ordernum,//AiBao订单号，可不必返回（如为空，系统自动产生）
            System.Text.StringBuilder bankliushui,//第三方订单号，必须返回
            System.Text.StringBuilder cardnum,//用户付款账号，可不必返回（如不返回，系统默认为空），如有该字段，必须返回
            System.Text.StringBuilder merchantID,//商户号，可返回旗下商户号
            System.Text.StringBuilder submerchantID,//子商户号，可返回空值
            System.Text.StringBuilder paytime,//支付时间，可返回空值
            out char payway,//付款方式1：支付宝2：微信3：银行卡，可返回空值
            System.Text.StringBuilder lasterrmsg);//提示信息，可返回空值
        [DllImport(@"/ComDll/NSBoxDll/GYNYBoxDll/FTDaZhangGui.dll")]//dll存放路径
        public static extern int FT_QueryEx
         (string ordernum,//传入支付时填写的ordernum订单号
         out char bankliushui,//流水号，可返回空值
         out char merchantID,//商户号，可返回旗下商户号
         out char submerchantID,//子商户号，可返回空值
         out char paytime);//交易时间，可返回空值

        #endregion

    }
}
