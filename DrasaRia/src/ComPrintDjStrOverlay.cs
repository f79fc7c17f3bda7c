/*
 * Formats point-of-sale events as semicolon-separated text and sends each segment as a line to a
 * networked text overlay device, logging every segment it sends. The DjStrOverlay overload that
 * takes a detail record queues the work: each call chains a continuation that copies its arguments
 * into the shared fields and then runs OutDjStrOverlay, which picks a layout by the Type code.
 * DJStrSb carries state between calls. The first type "0" on an empty buffer writes a transaction
 * header, and void, settle, hold and cash-drawer events clear the buffer so the next sale starts
 * with a header again. The SalesHMaster overload builds the settlement text and sends it directly
 * on the caller's thread, outside the queue.
 */
using System;
using System.Linq;
using System.Text;
using DrasaRia.TLog;
using System.Text.RegularExpressions;
using DrasaRia.Common;
using DrasaRia.Common.DrasaRiaBarCode;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.Entity;
namespace DrasaRia
{
    /// <summary>
    /// 后台打印单据
    /// </summary>
    public class ComPrintDjStrOverlay
    {

        /// <summary>
        /// 字符叠加器
        /// </summary>
        public StringBuilder DJStrSb = new StringBuilder();

        /// <summary>
        /// Item record read by OutDjStrOverlay for types 0, 1 and 6 to 11; it is replaced by each
        /// queued call before that call's text is built.
        /// </summary>
        public SalesDetailMaster objDetail;
        public SalesHMaster sales = new SalesHMaster();
        public CustMaster cust = new CustMaster();
        /// <summary>
        /// These fields are set just before each queued background send reads them.
        /// </summary>
        public string Type;

        /// <summary>
        /// Guards only the swap of overlayQueue, so two callers cannot both chain onto the same
        /// task and lose one of the continuations.
        /// </summary>
        private readonly object overlayLock = new object();
        /// <summary>
        /// Starts the chain with an empty task so the first ContinueWith has something to follow.
        /// </summary>
        private System.Threading.Tasks.Task overlayQueue = System.Threading.Tasks.Task.Factory.StartNew(() => { });

        /// <summary>
        /// 打印单据
        /// 根据单据类型 确定单据显示格式类型
        /// 0-开始交易 1-删除商品  2--取消交易  3--结算 4--挂单 5取单 6--商品优惠 7--商品赠送 8--修改数量 9--开钱箱
        /// 10增加商品数量 11减少商品数量
        /// </summary>
        public void DjStrOverlay(SalesDetailMaster objDetails, string Types = "0", SalesHMaster salesMaster = null, CustMaster Currentcust = null)
        {
            // When the overlay is disabled the call returns at once and nothing is queued.
            if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
            {
                // The device send runs on a background thread so the checkout is not blocked, and
                // the thread does not keep the application alive on exit. Sends run one at a time, in call order.
                lock (overlayLock)
                {
                    // A continuation created this way runs however the previous one finished, so a
                    // failed send does not stop later ones.
                    overlayQueue = overlayQueue.ContinueWith(t =>
                    {
                        // The arguments are copied into the shared fields inside the continuation
                        // rather than at call time. Each send then reads the values of its own
                        // call and not those of a later caller.
                        objDetail = objDetails;
                        this.Type = Types;
                        sales = salesMaster;
                        cust = Currentcust;
                        // OutDjStrOverlay takes no parameters and reads objDetail, Type and sales
                        // from the fields set just above.
                        OutDjStrOverlay();
                    }, System.Threading.Tasks.TaskScheduler.Default);
                }
            }
        }

        /// <summary>
        /// 打印方法，开启线程执行
        /// </summary>
        public void OutDjStrOverlay()
        {
            // Every failure inside, such as a missing record or a bad port, is caught and written
            // to the error log, so the queue keeps running.
            try
            {
                // The enable flag is checked again in case the configuration changed before the
                // thread ran.
                if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                {
                    //开始交易
                    if (string.IsNullOrEmpty(DJStrSb.ToString()) && Type == "0")
                    {
                        // The header is written only when the buffer is empty, which happens after
                        // a transaction ends or before the first one starts.
                        DJStrSb.Append(DateTime.Now.ToString() + ";");
                        DJStrSb.Append("                交易开始              ;");
                        DJStrSb.Append("开启新的交易;");
                        DJStrSb.Append("----------------------------------------;");
                        DJStrSb.Append(" 商品     数量      单价     金额;");
                        DJStrSb.Append(objDetail.ItemName + "(" + objDetail.ItemCode + ");");
                        // This segment has no trailing ";", so splitting the header text gives
                        // seven segments: date, banner, new-transaction line, rule, column header,
                        // item name and the number row.
                        DJStrSb.Append(string.Format("            {0}        {1}       {2}", objDetail.SalesQty, objDetail.SalesPrice, objDetail.ShopSalesAmt));
                    }
                    else if (Type == "0")
                    {
                        // Later type "0" calls reset the buffer, so each scan sends only its own
                        // item line.
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append(objDetail.ItemName + "(" + objDetail.ItemCode + ");");
                        DJStrSb.Append(string.Format("            {0}        {1}       {2}", objDetail.SalesQty, objDetail.SalesPrice, objDetail.ShopSalesAmt));
                    }
                    //删除商品
                    else if (Type == "1")
                    {
                        // Each non-"0" type replaces the buffer, so only its own text is sent. A
                        // Type value that matches no branch leaves the buffer as it is, and that
                        // content is sent again.
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始删除商品操作   " + DateTime.Now + ";");
                        DJStrSb.Append("商品<" + objDetail.ItemCode + ">被删除;");
                        DJStrSb.Append("金额：" + objDetail.ShopSalesAmt + "  收银员：" + SysConfig.GetInstance().G_LoginStaff.StaffName + ";");
                        DJStrSb.Append("退出删除商品操作   " + DateTime.Now);
                    }
                    //取消交易
                    else if (Type == "2")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("*               整单取消              *;");
                        DJStrSb.Append("----------------------------------------;");
                        DJStrSb.Append("                交易结束              ");
                    }
                    //结算
                    else if (Type == "3")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("*结算-现在开始付款.合计金额：" + sales.SalesAmt + ";");
                        // No separator follows PayInfo. Unless PayInfo holds its own semicolons,
                        // it shares one device line with the change-amount text. The text then
                        // splits into six segments, the last one empty because the text ends with
                        // ";".
                        DJStrSb.Append("*" + sales.PayInfo);
                        DJStrSb.Append("*结算完毕,找零金额：" + sales.ChangeAmt + ";");
                        DJStrSb.Append("*订单号：" + sales.SalesNo + ";");
                        DJStrSb.Append("----------------------------------------;");
                        DJStrSb.Append("                交易结束              ;");
                    }
                    //挂单
                    else if (Type == "4")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始挂单操作   " + DateTime.Now + ";");
                        DJStrSb.Append("成功挂单;");
                        DJStrSb.Append("退出挂单操作   " + DateTime.Now ?? "");
                    }
                    //取单
                    else if (Type == "5")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始取单操作   " + DateTime.Now + ";");
                        DJStrSb.Append("成功取单;");
                        DJStrSb.Append("                交易开始              ;");
                        DJStrSb.Append("开启新的交易;");
                        DJStrSb.Append("----------------------------------------;");
                        // Each recalled item repeats the column header, so every item is shown
                        // with its labels on the device.
                        foreach (SalesDetailMaster detail in sales.salesDetailMasterslist)
                        {
                            // Each recalled item gets a header line, a name line and a number row
                            // ending in ";", so a held sale with two items adds six segments.
                            DJStrSb.Append(" 商品     数量      单价     金额;");
                            DJStrSb.Append(detail.ItemName + "(" + detail.ItemCode + ");");
                            DJStrSb.Append(string.Format("            {0}        {1}       {2};", detail.SalesQty, detail.SalesPrice, detail.ShopSalesAmt));
                        }
                        // The buffer is not cleared after a recall, so later type "0" scans take
                        // the per-item branch and add no new header.
                        DJStrSb.Append("退出取单操作   " + DateTime.Now ?? "");
                    }
                    //商品优惠
                    else if (Type == "6")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始商品优惠操作   " + DateTime.Now + ";");
                        // SalesPrice is shown as the original price and RetailPrice as the
                        // discounted price.
                        DJStrSb.Append("商品" + objDetail.ItemCode + "，原价:" + objDetail.SalesPrice + " ，优惠价:" + objDetail.RetailPrice + ";");
                        DJStrSb.Append("退出商品优惠操作   " + DateTime.Now ?? "");
                    }
                    //赠送商品
                    else if (Type == "7")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始赠送商品操作   " + DateTime.Now + ";");
                        DJStrSb.Append("赠送商品" + objDetail.ItemCode + "，数量:" + objDetail.SalesQty + ";");
                        DJStrSb.Append("退出商品赠送操作   " + DateTime.Now ?? "");
                    }
                    //修改商品数量
                    else if (Type == "8")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始修改数量操作   " + DateTime.Now + ";");
                        // OldSalesQty and SalesQty give the quantity before and after the change.
                        DJStrSb.Append("商品" + objDetail.ItemCode + "，原数量:" + objDetail.OldSalesQty + "  ,新数量:" + objDetail.SalesQty + ";");
                        DJStrSb.Append("退出修改数量操作   " + DateTime.Now ?? "");
                    }
                    //开钱箱
                    else if (Type == "9")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始开钱箱操作   " + DateTime.Now + ";");
                        DJStrSb.Append("员工" + SysConfig.GetInstance().G_LoginStaff.StaffName + "打开了钱箱!;");
                        DJStrSb.Append("退出开钱箱操作   " + DateTime.Now ?? "");
                    }
                    //增加商品数量
                    else if (Type == "10")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始增加商品操作   " + DateTime.Now + ";");
                        DJStrSb.Append("增加商品" + objDetail.ItemCode + "一个数量;");
                        DJStrSb.Append("退出增加商品操作   " + DateTime.Now ?? "");
                    }
                    //减少商品数量
                    else if (Type == "11")
                    {
                        DJStrSb = new StringBuilder();
                        DJStrSb.Append("开始减少商品操作   " + DateTime.Now + ";");
                        DJStrSb.Append("减少商品" + objDetail.ItemCode + "一个数量;");
                        DJStrSb.Append("退出减少商品操作   " + DateTime.Now ?? "");
                    }

                    //字符串叠加器类型0=串口1=网口
                    if (SysConfig.GetInstance().SysINIData.StrOverlayType == "1")
                    {
                        // Text is sent only when the overlay type is "1". With any other value the
                        // buffer is still built, and cleared below for the ending types.
                        string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;

                        string port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                        // The text is split on ";", so every segment is sent to the device as a
                        // separate line.
                        string[] Temp = Regex.Split(DJStrSb.ToString(), ";", RegexOptions.IgnoreCase);
                        // If the configured port is not a valid unsigned number this throws, and
                        // the error is logged by the catch below.
                        uint usport = uint.Parse(port);
                        // One device call is made per segment, including an empty last segment
                        // when the text ends with ";".
                        for (int i = 0; i < Temp.Length; i++)
                        {
                            // Each segment goes to the overlay log before it is encoded and sent.
                            Log.SaveLogByStrOSD(Temp[i]);
                            // The system default code page is used, so the device must expect that
                            // same encoding.
                            byte[] buffer = System.Text.Encoding.Default.GetBytes(Temp[i]);
                            // len counts bytes, not characters, so Chinese text gives a larger
                            // value than its string length.
                            int len = buffer.Length;
                            // The host and parsed port come from configuration and are the same
                            // for every segment. The byte array is passed with its length.
                            OSDStrOverlay.WFOSD_set(ip, usport, buffer, (uint)len, 0, 0, 65535, null);
                            DJStrSb.Append(i);
                        }
                        
                    }
                    // Void, settle, hold and cash-drawer operations clear the buffer, so the next
                    // type "0" writes a fresh transaction header.
                    if (Type == "2" || Type == "3" || Type == "4" || Type == "9")
                    {
                        //结束交易
                        DJStrSb = new StringBuilder();
                    }
                   
                    
                }
            }
            catch (Exception ex)
            {
                // The exception, including its stack trace, is added to the error message.
                Log.SaveLogByError("字符叠加器报错：" + ex);
            }
        }
        /// <summary>
        /// 二维码显示
        /// </summary>
        /// <param name="sales"></param>
        public void DjStrOverlay(SalesHMaster sales)
        {
            try
            {
                // This overload ignores Type and the shared detail fields and always writes the
                // settlement layout of type "3" from the given sales record.
                if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                {
                    //字符串叠加器类型0=串口1=网口
                    
                    string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;

                    string port =SysConfig.GetInstance().SysINIData.StrOverlayPort;

                    // The buffer is replaced directly on the caller's thread while queued sends
                    // may be using it.
                    DJStrSb = new StringBuilder();
                    DJStrSb.Append("*结算-现在开始付款.合计金额：" + sales.SalesAmt + ";");
                    DJStrSb.Append("*" + sales.PayInfo);
                    DJStrSb.Append("*结算完毕,找零金额：" + sales.ChangeAmt + ";");
                    DJStrSb.Append("*订单号：" + sales.SalesNo + ";");
                    DJStrSb.Append("----------------------------------------;");
                    DJStrSb.Append("                交易结束              ;");

                    // After the send, or when the overlay type is not "1", the buffer is cleared
                    // so the next type "0" writes a fresh header.
                    if (SysConfig.GetInstance().SysINIData.StrOverlayType == "1")
                    {
                        string[] Temp = Regex.Split(DJStrSb.ToString(), ";", RegexOptions.IgnoreCase);
                        uint usport = uint.Parse(port);
                        for (int i = 0; i < Temp.Length; i++)
                        {
                            // Segments from this overload go to the business log instead of the
                            // overlay log.
                            Log.SaveLogByBusiness(Temp[i]);
                            byte[] buffer = System.Text.Encoding.Default.GetBytes(Temp[i]);
                            int len = buffer.Length;
                            OSDStrOverlay.WFOSD_set(ip, usport, buffer, (uint)len, 0, 0, 65535, null);
                            DJStrSb.Append(i);
                        }

                    }
                        //结束交易
                        DJStrSb = new StringBuilder();
                }
            }
            catch (Exception ex)
            {
                // A port that is not a valid unsigned number, or a null sales record, ends here as
                // a logged error.
                Log.SaveLogByError("字符叠加器报错：" + ex);
            }
        }
    }
}
