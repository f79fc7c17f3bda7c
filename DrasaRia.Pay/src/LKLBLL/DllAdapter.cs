/*
 * Declares the managed entry points into a native barcode and QR payment library loaded from
 * DllAdapter.dll, and holds no logic of its own. Each call goes straight through P/Invoke with the
 * Cdecl convention. Results come back either as a UInt32 status or as text that the native side
 * writes into a caller-supplied StringBuilder, which must have enough capacity before the call.
 * The SetTerm, SetApp, SetFingerprint and GetSDKVersion calls return void and so report no status.
 * Apart from the library name constant, the class has no fields, so any value set by one call and
 * read by another is kept inside the native library.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DrasaRia.Pay.LKLBLL
{
    /// <summary>
    /// All members are static, so an instance adds nothing. The library is loaded on the first call
    /// to any import, not at startup. A missing or wrong-architecture DllAdapter.dll therefore
    /// shows up at that call as DllNotFoundException or BadImageFormatException, and a missing
    /// export shows up as EntryPointNotFoundException. No CharSet is given here, so strings and
    /// StringBuilder buffers use the default ANSI marshalling on .NET Framework. Chinese text, such
    /// as a QR subject or description, passes through the system code page rather than UTF-8.
    /// </summary>
    public class DllAdapter
    {
        #region DllImport
        /// <summary>
        /// The other imports repeat the literal instead of this constant, so renaming the DLL means
        /// changing every attribute.
        /// </summary>
        public const string DllName = "DllAdapter.dll";
        /// <summary>
        /// The caller must pass a StringBuilder with enough capacity for the native side to write
        /// into.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSDKVersion(StringBuilder sbVersionNo);

        /// <summary>
        /// EntryPoint names the export explicitly, so renaming the C# method still binds to the
        /// same native function. The activeCode string is marshalled as ANSI by default. The
        /// returned UInt32 is the native status, and nothing in this class checks it, so each
        /// caller must test it.
        /// </summary>
        [DllImport("DllAdapter.dll", EntryPoint = "Active", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 Active(string activeCode);

        /// <summary>
        /// Takes no parameters and no output buffer, so the UInt32 status is the only result a
        /// caller can inspect.
        /// </summary>
        [DllImport("DllAdapter.dll", EntryPoint = "DeActive", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 DeActive();

        /// <summary>
        /// Takes no inputs and returns only a status. Nothing in this declaration forces the setter
        /// imports below, such as SetDeviceId, to run first. Any such ordering is up to the native
        /// library, not this class.
        /// </summary>
        [DllImport("DllAdapter.dll", EntryPoint = "RegisterLogin", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 RegisterLogin();

        //条码支付：消费（支付宝）
        [DllImport("DllAdapter.dll", EntryPoint = "TransCodeConsume", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 TransCodeConsume(string amount,          //交易金额
                                                    string channel,         //SF表示支付宝 
                                                    string code,            //条码
                                                    string third_order_no,  //商户订单号
                                                    string third_comment,   //备注
                                                    StringBuilder result     //交易结果反馈
                                                    );

        //条码支付：撤销交易
        [DllImport("DllAdapter.dll", EntryPoint = "TransCodeRevoke", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 TransCodeRevoke(string oriTransNo,      //原交易的交易流水号 
                                                   string oriBatchNo,       //原交易的交易批次号 
                                                   StringBuilder result //交易结果反馈
                                                   );

        //条码支付：退货（订单超时并且收不到消费响应需要主动发起退货）
        [DllImport("DllAdapter.dll", EntryPoint = "TransCodeRefund", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 TransCodeRefund(
                                                   string oriRefNo,         //原交易的交易流水号 
                                                   string oriDate,         //原交易时间（YYYYMMDD）
                                                   string amount,          //退款金额
                                                   StringBuilder result //交易结果反馈
                                                   );

        //条码支付：淘宝扫码支付查询
        [DllImport("DllAdapter.dll", EntryPoint = "TransCodeQuery", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 TransCodeQuery(string oriTransNo,      //交易的交易流水号 
                                                   string oriBatchNo,       //交易的交易批次号 
                                                   string oriDate,         //交易时间（YYYYMMDD）
                                                   StringBuilder result //交易结果反馈
                                                   );

        //条码支付：补单     
        [DllImport("DllAdapter.dll", EntryPoint = "TransCodeSupplement", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 TransCodeSupplement(string oriOrderNo, //原交易订单号
                                                        StringBuilder result //交易结果反馈
                                                        );

        //设置终端ID，必须调用
        [DllImport("DllAdapter.dll", EntryPoint = "SetDeviceId", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SetDeviceId(string deviceId);
        //获取商户号，默认500620000({“retCode”:“000000"})商户后续需要传
        [DllImport("DllAdapter.dll", EntryPoint = "GetMerchantId", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetMerchantId(StringBuilder merchantId);

        //获取终端号，默认00000001({“retCode”:“000000"})
        [DllImport("DllAdapter.dll", EntryPoint = "GetTerminalId", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetTerminalId(StringBuilder terminalId);

        //获取当前最大交易数 ({“retCode”:“000000","transNum":"500"})
        [DllImport("DllAdapter.dll", EntryPoint = "GetMaxTransNum", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetMaxTransNum();

        //设置当前最大交易数 ({“retCode”:“000000","transNum":"100"})
        [DllImport("DllAdapter.dll", EntryPoint = "SetMaxTransNum", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SetMaxTransNum(int maxTransNum);

        //获取当超时时间 ({“retCode”:“000000","transTimeout":"120"})
        [DllImport("DllAdapter.dll", EntryPoint = "GetTransTimeOut", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetTransTimeOut();

        //设置当超时时间：({“retCode”:“000000","transTimeout":"120"})
        [DllImport("DllAdapter.dll", EntryPoint = "SetTransTimeOut", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SetTransTimeOut(int timeOut);

        //获取质检商户名：用于查验打印小票（“商户名”：示例商户）
        [DllImport("DllAdapter.dll", EntryPoint = "GetMerchantName", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetMerchantName(StringBuilder merchantName);

        //获取当前交易流水号，系统初始为1 (“transNo”, “000001”)
        [DllImport("DllAdapter.dll", EntryPoint = "GetCurrentTransNo", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetCurrentTransNo(StringBuilder transNo);

        //设置当前交易流水号，以便自动生成下一个流水号 (“transNo”, “000001”)
        [DllImport("DllAdapter.dll", EntryPoint = "SetCurrentTransNo", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SetCurrentTransNo(string transNo);

        //获取当前批次号，系统初始为1 (“batchNo”, “000001”)
        [DllImport("DllAdapter.dll", EntryPoint = "GetCurrentBatchNo", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetCurrentBatchNo(StringBuilder transNo);

        //设置当前交易流水，以便自动生成下一批次号 (“batchNo”, “000001”)
        [DllImport("DllAdapter.dll", EntryPoint = "SetCurrentBatchNo", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SetCurrentBatchNo(string transNo);

        //设置终端经纬度
        [DllImport("DllAdapter.dll", EntryPoint = "SetTermLocation", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetTermLocation(string location);

        //设置终端型号
        [DllImport("DllAdapter.dll", EntryPoint = "SetTermModel", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetTermModel(string model);

        //设置终端厂商
        [DllImport("DllAdapter.dll", EntryPoint = "SetTermMfrs", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetTermMfrs(string mfrs);

        //设置APP标识码
        [DllImport("DllAdapter.dll", EntryPoint = "SetAppCode", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetAppCode(string appCode);

        //设置APP版本
        [DllImport("DllAdapter.dll", EntryPoint = "SetAppVer", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetAppVer(string appVer);

        //设置终端机sn号
        [DllImport("DllAdapter.dll", EntryPoint = "SetTermSN", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetTermSN(string sn);

        //设置系统指纹
        [DllImport("DllAdapter.dll", EntryPoint = "SetFingerprint", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetFingerprint(string fingerprint);

        //批结算，仅双离线码付有该功能，递增批次
        [DllImport("DllAdapter.dll", EntryPoint = "TransCodeSettle", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 TransCodeSettle();


        //QR功能，目前支持对公支付宝、微信QR
        //QR：金额消费  线下主扫、线下被扫、线上（模拟线上App支付）
        [DllImport("DllAdapter.dll", EntryPoint = "QRTransCodeConsume", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 QRTransCodeConsume(string amount,       //交易金额
                                                        string orderId,     // 订单号, 不超过32个字符, 同一商户不可重复
                                                        string subject,     // 订单的简短描述, 对于支付宝，对应商品标题，微信不要超过21个英文字母,最大长度21个字符串
                                                        string description, // 对交易或者商品的描述, 对于支付宝, 对应商品描述, 对于微信，商品详细描述, 不要超过16个汉字或者32个英文字符
                                                        string location,    //终端当前位置，格式：经度(纬度)，例如：117.880846(28.704682)
                                                        StringBuilder result     //交易结果反馈
                                                        );

        //QR：查询订单状态    线下主扫，线下被扫，线上（与客户后台交互获取上面序号）,
        [DllImport("DllAdapter.dll", EntryPoint = "QRTransCodeQueryState", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 QRTransCodeQueryState(string tradeNo,            //交易流水号, 线下支付必填	
                                                         string payNo,              //QRTransCodeConsume收到的payNo，线下主扫必填
                                                         string lklOrderNo,          //拉卡啦内部订单id，QRTransCodeConsume收到的orderNo，线下被扫必填
                                                         StringBuilder result     //交易结果反馈
                                                         );

        //QR：订单码刷新  线下主扫，线下被扫，线上（与客户后台交互获取上面序号）
        [DllImport("DllAdapter.dll", EntryPoint = "QRTransCodeRefreshCode", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 QRTransCodeRefreshCode(string tradeNo,     //交易流水号, 线下支付必填	
                                               string orderId,                //订单号, 不超过32个字符
                                               StringBuilder result        //交易结果反馈
                                               );

        //QR：关闭订单    线下主扫，线下被扫，线上（与客户后台交互获取上面序号）
        [DllImport("DllAdapter.dll", EntryPoint = "QRTransCodeCloseOrder", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 QRTransCodeCloseOrder(string tradeNo,    //交易流水号
                                                         StringBuilder result//交易结果反馈
                                                         );

        //QR：退款操作    线下主扫，线下被扫，线上（与客户后台交互获取上面序号）
        [DllImport("DllAdapter.dll", EntryPoint = "QRTransCodeRefund", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 QRTransCodeRefund(string sRefNo,  //退款哪笔交易的交易流水号
                                          string oriDate, //原交易时间（YYYYMMDD）
                                          string amount,  //退款金额
                                          StringBuilder result //交易结果反馈
                                          );
        #endregion
    }
}
