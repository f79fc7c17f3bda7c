using System.Text;
using System.Runtime.InteropServices;


namespace DrasaRia.Pay.NSBoxBLL
{
    /// <summary>
    /// Yunnan box bindings. The dll requires FT_Init to run once before the other calls. FT_DealEx
    /// writes into caller-sized StringBuilder buffers, and its useOutOrder flag decides whether the
    /// order number is produced inside the dll and returned in pOrderNum. It may return 5 (unknown
    /// state) or 6 (unknown failure). Neither code has a PAY_STATUUS member.
    /// </summary>
    public class NSBoxPayBLL
    {
        #region/** 云南农信盒子**/

        //函数名：FT_Init
        //函数功能：初始化设备，让设备与DaZhang的Dll建立关系
        //输入参数：无
        //返回结果：意义如下：
        //0：初始化成功
        //1：初始化失败，串口打开失败
        //2：初始化失败，串口波特率设置失败
        //3：串口其他错误
        //4：释放内存错误 函数 本函数程序必须执行一次
        [DllImport(@"/ComDll/NSBoxDll/YNNYBoxDll/FTDaZhangGui.dll")]
        public static extern int FT_Init();


        //函数名：FT_DealEx
        //函数功能例如：支付0元
        //输入参数：strAmt 支付金额
        //输入参数：useOutOrder 是否使用外部订单，true，使用新产生订单，
        //                                         false，使用原来的订单
        //使用新产生订单，需要返回订单，不使用外部新订单，内部会产生新订单，需要返回给调用者
        //输出参数：pOrderNum 支付后的订单号
        //输出参数：pBankOrder 交易流水号
        //输出参数：pPayTime 支付时间
        //pPayWay 支付方式
        //输出参数：pLastErrMsg 错误信息
        //返回结果：意义如下：
        //0：支付成功
        //1：支付失败
        //2：超时
        //3：用户中断
        //4：获取优惠券失败
        //5：未知状态
        //6：未知原因失败
        [DllImport(@"/ComDll/NSBoxDll/YNNYBoxDll/FTDaZhangGui.dll")]
        public static extern int FT_DealEx(int outTime, string strAmt,
                                            bool useOutOrder,
                                            System.Text.StringBuilder pOrderNum,
                                            System.Text.StringBuilder pBankOrder,
                                            System.Text.StringBuilder pCardNum,
                                            System.Text.StringBuilder pMerchantID,
                                            System.Text.StringBuilder pPayTime,
                                            out char pPayWay,
                                            System.Text.StringBuilder pCouponAmt,
                                            System.Text.StringBuilder pLastErrMsg);


        //函数功能：查询订单状态
        //输入参数：strOrderNum 支付后的订单号
        //输出参数：sbBankOrder 交易流水号
        //输出参数：pPayWay 支付方式
        //输出参数：pPayTime 支付时间
        //     本函数调用前，需要先调用FT_SetOrderNum(out temp, orderNum)将订单保存到DealOffLine类中
        //返回结果：意义如下：
        //0：交易成功
        //1：交易失败
        //2：未付款
        //3：订单不存在
        //4：支付超时
        //5：已退款
        //-1：其他错误
        [DllImport(@"/ComDll/NSBoxDll/YNNYBoxDll/FTDaZhangGui.dll")]
        public static extern int FT_QueryEx(string strOrderNum,
                                                out char sbBankOrder,
                                                out char sbCardNum,
                                                out char sbMerchantID,
                                                out char sbPayTime,
                                                out char sbPayWay);
        #endregion


    }
}
