/*
 * Numbers the payment channels. WX is 0, so it is the value of an unset ePayWay.
 */
using DrasaRia.CustManage;
using DrasaRia.ResultModel;
using DrasaRia.TLog;

namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    public enum ePayWay
    {
        WX = 0,
        SXF = 1,
        SQB = 2,
        FY = 3,
        LFT = 4,
        JL = 5,
        SB = 6,
        LS = 7,
        YS = 8,
        ABF = 9
    }
}
