/*
 * Builds and prints several kinds of retail output from one form class: data for item label
 * reports, a sales summary ticket, and a printer check before doPrintCancelOrder runs. Static
 * helpers work out scale-barcode amount strings and EAN-13 check digits. For label printing, the
 * constructor stores the item list in PrintItemMaster and runs ItemLabelPrint on a worker thread,
 * waiting for it to finish. ItemReportFetchRecord turns the list into a string-column DataTable
 * for Utility.FillRecordToReportData. The sales summary first checks the configured SalePrinter
 * (or the system default), then builds a Ticket from the sale-ticket templates and prints it the
 * configured number of times. Other helpers merge handover payment rows and apply the configured
 * rounding mode.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using gregn6Lib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {

        #region 方法
        /// <summary>
        /// Returns a two-element array: index 0 is the total string, padded through GetLengthString
        /// to length 5, and index 1 is the formatted amount string. Callers must read the elements
        /// by position.
        /// </summary>
        public static string[] ElecJeBarMult(ItemMaster obj, string strAmtFormatTMCC)
        {
            string[] amtOrTotal = new string[2];
            string AmtTMCC = string.Empty;
            string TotalTMCC = string.Empty;
            // The multiplier path applies only when LinkElecJEPlace is exactly 1 and ElecJeMult is
            // above 1. Every other combination uses the plain formatted price.
            if (SysConfig.LinkElecJEPlace == 1 &&
                SysConfig.ElecJeMult > 1)
            {
                // The price is floored twice, so fractions are dropped before and after the
                // division. For example, Price 123.45 with multiplier 10 gives floor(123) / 10 =
                // 12.3, floored to 12.
                decimal tempAmt = Math.Floor(Math.Floor(obj.Price) / SysConfig.ElecJeMult);
                TotalTMCC = GetLengthString(tempAmt.ToString(), 5);
                // Multiplying back gives the amount the barcode can express, such as 12 × 10 =
                // 120. N0 drops decimals and adds culture group separators, so 1200 becomes
                // "1,200".
                AmtTMCC = (Math.Floor(tempAmt * SysConfig.ElecJeMult)).ToString("N0");//转换后金额（字符串类型）
               Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", obj.ItemCode, obj.Price, SysConfig.ElecJeMult, AmtTMCC));
            }
            else
            {
                // Math.Round on a decimal defaults to banker's rounding. With format "0.00", Price
                // 12.345 becomes "12.34", not "12.35".
                AmtTMCC = Math.Round(obj.Price, 2).ToString(strAmtFormatTMCC);//原始金额（字符串类型）（加背景）
                // The formatted amount is parsed back and scaled by LinkElecJEPlace. For example,
                // "12.34" × 100 rounds to 1234 before padding.
                TotalTMCC = GetLengthString((decimal.Round(DataParse.GetDecimal(AmtTMCC) * SysConfig.LinkElecJEPlace, 0)).ToString(), 5);
            }

            amtOrTotal[0] = TotalTMCC;
            amtOrTotal[1] = AmtTMCC;
            return amtOrTotal;
        }

        /// <summary>
        /// 获取EAN13等13位条码最后一位校验码
        /// </summary>
        /// <param name="Numbers12bit">条码前12位数字</param>
        /// <returns>完整的13位条码</returns>
        private static string getENA13Code(string Numbers12bit)
        {
            // Only the first 12 characters are read, and each must be a digit, otherwise int.Parse
            // or the indexer throws. The result is the input with one check digit appended.
            int OddNumbersSum = 0;    //奇数位数字之和
            int EvenNumbersSum = 0;   //偶数位数字之和
            // The loop runs for i = 0, 2, ..., 10, six times. It adds digits at indexes 0,2,...,10
            // into one sum and digits at indexes 1,3,...,11 into the other. For "690123456789"
            // these sums are 26 and 34.
            for (int i = 0; i < 11; i += 2)
            {
                OddNumbersSum += int.Parse(Numbers12bit[i].ToString());
                EvenNumbersSum += int.Parse(Numbers12bit[i + 1].ToString());
            }
            int Sum = OddNumbersSum + EvenNumbersSum * 3;
            // Subtracting (Sum / 10) * 10 with integer division leaves Sum mod 10. For example, 26
            // + 34 × 3 = 128 leaves 8.
            Sum = Sum - (Sum / 10) * 10;//取余数，偶数位和*3 如果不是10的倍数加一个数
            if (Sum == 0)
            {
                // A remainder of 0 gives check digit 0, because 10 - 0 would append "10".
                return Numbers12bit + 0;
            }
            else
            {
                // From remainder 8 the check digit is 2, so "690123456789" becomes
                // "6901234567892".
                int LastNumber = 10 - Sum;
                return Numbers12bit + LastNumber;
            }
        }
        #endregion
        public FrmCommonPrint(List<ItemMaster> item)
        {
            // On a null or empty list, the constructor logs and returns before
            // InitializeComponent, so nothing is printed.
            if (item == null || item.Count <= 0)
            {
                Log.SaveLogByBusiness("XH商品标签报表参数为null，跳出打印流程!");
                return;
            }
            InitializeComponent();
            try
            {
                PrintItemMaster = item;
                // Apartment state can only be set before Start. STA is the threading model that
                // COM-based report objects and WinForms printing components generally expect.
                Thread t = new Thread(ItemLabelPrint);
                t.SetApartmentState(ApartmentState.STA);
                t.IsBackground = true;
                t.Start();
                // Join blocks the constructor until ItemLabelPrint completes, so printing is
                // synchronous for the caller. The catch below covers creating, starting and
                // joining the thread; an exception thrown inside ItemLabelPrint on the worker
                // thread does not reach it.
                t.Join();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("打印错误 星河商品标签报表打印FrmCommonPrint：{0}.", ex.Message));
            }
        }


        /// <summary>
        /// 商品标签报表绑定数据
        /// </summary>
        public void ItemLabelReportFetchRecord()
        {
            // Binds the form's own Report to the list stored by the constructor, so the
            // constructor must have set PrintItemMaster first.
            ItemReportFetchRecord(Report, PrintItemMaster);
        }

        /// <summary>
        /// 商品标签报表绑定数据
        /// </summary>
        public static void ItemReportFetchRecord(IGridppReport Report, List<DrasaRia.ItemManage.Entity.ItemMaster> itemMaster)
        {

            // A null list binds nothing. Otherwise the first element's runtime type sets the
            // column layout, so the list needs at least one non-null item.
            if (itemMaster == null)
            {
                return;
            }
            DataTable dt = new DataTable("tableName");
            //添加当前报表数据列
            //PropertyInfo[] 是包含类中所有属性的数组
            //下面的Type的很关键的类，命名空间在System.Reflection，它是程序集元数据的访问入口，通过它可以访问某个类型的任何信息
            PropertyInfo[] ps = itemMaster.FirstOrDefault().GetType().GetProperties();

            // Adds one column per public property, named after the property. Columns added without
            // a type are string columns, so every value below is stored as text. Each dr["..."]
            // name written later must match one of these properties, or the indexer throws.
            foreach (PropertyInfo item in ps)
            {

                dt.Columns.Add(item.Name);
            }
            // These seven columns are computed per row and do not come from item properties.
            dt.Columns.Add("storeName");
            dt.Columns.Add("SalesPriceInt");
            dt.Columns.Add("SalesPriceDecimal");
            dt.Columns.Add("SelfNumItemCode");
            dt.Columns.Add("RetroactiveCode");
            dt.Columns.Add("OrderCount");
            dt.Columns.Add("CurrentDate");
            // KG mode is on only when the INI value is exactly "1". In that mode the "Z" measure
            // flag below does not halve prices.
            bool IsKG = SysConfig.GetInstance().SysINIData.KGPrice == "1" ? true : false;
            int OrderCount = 0;
            itemMaster.ForEach(item =>
            {
                // OrderCount is a 1-based row counter captured by the lambda. It increments before
                // the row is built, so the first row shows 1.
                OrderCount++;
                DataRow dr = dt.NewRow();
                #region 添加报表行数据
                dr["storeName"] = SysConfig.GetInstance().G_StoreInfo.StoreName;
                string finalSalesNo = item.SalesNo;
                // Keeps only the last five characters when there are at least five, so
                // "SO0000012345" becomes "12345". Shorter or empty values pass through unchanged.
                if (!string.IsNullOrEmpty(item.SalesNo) && item.SalesNo.Length >= 5)
                {
                    finalSalesNo = item.SalesNo.Substring(item.SalesNo.Length - 5, 5);
                }
                dr["SalesNo"] = finalSalesNo;
                // The numerator counts rows, but the denominator is the summed SalesQty of the
                // whole list. For example, items with quantities 2, 3 and 5 give "1/10", "2/10"
                // and "3/10". If the total is zero or less, the cell is empty.
                dr["OrderCount"] = itemMaster.Sum(p => p.SalesQty) <= 0 ? "" : OrderCount + "/" + itemMaster.Sum(p => p.SalesQty);
                dr["CurrentDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                // Quantities of zero or less print as an empty string instead of "0".
                dr["SalesQty"] = item.SalesQty <= 0 ? "" : item.SalesQty.ToString();
                dr["ItemName"] = item.ItemName;
                dr["Specification"] = item.Specification;
                dr["SelfNum"] = item.SelfNum;
                dr["PlaceOrigin"] = item.PlaceOrigin;
                dr["ItemCode"] = item.ItemCode;
                // The case-insensitive match accepts "z" or "Z". Outside KG mode, every price
                // column is halved and rounded to two places before formatting.
                if (!IsKG && string.Compare(item.MeasureFlag, "Z", true) == 0)
                {
                    // Halving uses banker's rounding. For example, 25.99 / 2 = 12.995, which
                    // rounds to 13.00 because the even last digit wins.
                    dr["Price"] = Math.Round(item.Price / 2, 2).ToString("N2");
                    dr["RetailPrice"] = Math.Round(item.RetailPrice / 2, 2).ToString("N2");
                    dr["VipPrice1"] = Math.Round(item.VipPrice1 / 2, 2).ToString("N2");
                    dr["VipPrice2"] = Math.Round(item.VipPrice2 / 2, 2).ToString("N2");
                    dr["VipPrice3"] = Math.Round(item.VipPrice3 / 2, 2).ToString("N2");
                    dr["VipPrice4"] = Math.Round(item.VipPrice4 / 2, 2).ToString("N2");
                    dr["VipPrice5"] = Math.Round(item.VipPrice5 / 2, 2).ToString("N2");
                    dr["PromDiscPrice"] = Math.Round(item.PromDiscPrice / 2, 2).ToString("N2");

                    dr["WholePrice1"] = Math.Round(item.WholePrice1 / 2, 2).ToString("N2");
                    // WholePrice2 to WholePrice5 go through GetDecimal before the division, while
                    // WholePrice1 is divided directly.
                    dr["WholePrice2"] = Math.Round(item.WholePrice2.GetDecimal() / 2, 2).ToString("N2");
                    dr["WholePrice3"] = Math.Round(item.WholePrice3.GetDecimal() / 2, 2).ToString("N2");
                    dr["WholePrice4"] = Math.Round(item.WholePrice4.GetDecimal() / 2, 2).ToString("N2");
                    dr["WholePrice5"] = Math.Round(item.WholePrice5.GetDecimal() / 2, 2).ToString("N2");
                    // For halved rows, a non-empty TxtPrintCompany setting replaces the item's own
                    // unit name on the label.
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TxtPrintCompany))
                    {
                        dr["UnitName"] = SysConfig.GetInstance().SysINIData.TxtPrintCompany;
                    }
                    else
                    {
                        dr["UnitName"] = item.UnitName;
                    }
                }
                else
                {
                    // Unhalved prices are only formatted. N2 adds culture group separators and two
                    // decimals, so 1234.5 becomes "1,234.50".
                    dr["Price"] = item.Price.ToString("N2");
                    dr["RetailPrice"] = item.RetailPrice.ToString("N2");
                    dr["VipPrice1"] = item.VipPrice1.ToString("N2");
                    dr["VipPrice2"] = item.VipPrice2.ToString("N2");
                    dr["VipPrice3"] = item.VipPrice3.ToString("N2");
                    dr["VipPrice4"] = item.VipPrice4.ToString("N2");
                    dr["VipPrice5"] = item.VipPrice5.ToString("N2");
                    dr["UnitName"] = item.UnitName;
                    dr["PromDiscPrice"] = item.PromDiscPrice.ToString("N2");

                    dr["WholePrice1"] = item.WholePrice1.ToString("N2");
                    dr["WholePrice2"] = item.WholePrice2.GetDecimal().ToString("N2");
                    dr["WholePrice3"] = item.WholePrice3.GetDecimal().ToString("N2");
                    dr["WholePrice4"] = item.WholePrice4.GetDecimal().ToString("N2");
                    dr["WholePrice5"] = item.WholePrice5.GetDecimal().ToString("N2");
                }

                dr["ProductionDate"] = item.ProductionDate;
                dr["Color"] = item.Color;
                dr["Size"] = item.Size;
                dr["component"] = item.component;
                dr["grade"] = item.grade;
                dr["plusMaterial"] = item.plusMaterial;
                dr["VendorName"] = item.VendorName;
                dr["dynamicAttr"] = item.dynamicAttr;
                dr["ValidityDaysName"] = item.ValidityDaysName;
                dr["BrandName"] = item.BrandName;
                dr["userDefined1"] = item.userDefined1;
                dr["userDefined2"] = item.userDefined2;
                dr["userDefined3"] = item.userDefined3;
                dr["userDefined4"] = item.userDefined4;
                dr["userDefined5"] = item.userDefined5;
                dr["PromStartDate"] = item.PromStartDate;
                dr["PromEndDate"] = item.PromEndDate;
                dr["SpuCode"] = item.SpuCode;
                dr["VendorCode"] = item.VendorCode;
                dr["CreatedTime"] = item.CreatedTime;

                // The integer/decimal split reads the already formatted RetailPrice string, so it
                // follows whichever branch above set it.
                string sPrice = dr["RetailPrice"].ToString();
                string intPriceStr = "";
                string decimalPriceStr = "";
                if (!string.IsNullOrEmpty(sPrice))
                {
                    // Splitting "1,234.50" gives "1,234" and "50". In a culture whose decimal
                    // separator is not '.', no split occurs and the decimal part becomes "00".
                    string[] priceArr = sPrice.Split('.');
                    if (priceArr.Length == 2)
                    {
                        intPriceStr = priceArr[0];
                        decimalPriceStr = priceArr[1];
                    }
                    else if (priceArr.Length == 1)
                    {
                        intPriceStr = priceArr[0];
                        decimalPriceStr = "00";
                    }
                    else
                    {
                        // This branch runs only when the string contains more than one '.', and it
                        // then shows "00.00".
                        intPriceStr = "00";
                        decimalPriceStr = "00";
                    }

                }
                dr["SalesPriceInt"] = intPriceStr;
                dr["SalesPriceDecimal"] = decimalPriceStr;

                dr["InitStock"] = item.InitStock;
                // SelfNum takes priority, and ItemCode is the fallback when SelfNum is null or
                // empty.
                dr["SelfNumItemCode"] = string.IsNullOrEmpty(item.SelfNum) ? item.ItemCode : item.SelfNum;
                string url_true = "";//这个为真实的追溯地址
                // The traceability link is built only when a login token with a non-empty API
                // domain exists. Otherwise the column holds an empty string.
                if ((APICommonData.GetInstance().loginToken != null) && (!string.IsNullOrEmpty(APICommonData.GetInstance().loginToken.apos_api_domain)))
                {
                    string url = string.Format(@"storeSysCode={0}&itemCode={1}&vendorId={2}&type={3}", CommonParam.GetInstance().StoreSysCode, item.ItemCode, item.VendorId, CommonParam.GetInstance().AreaCode);
                    // The whole query string is encoded, including '=' and '&', and it travels as
                    // one encoded block after '?'.
                    string enurl = HttpUtility.UrlEncode(url);
                    // The domain is joined to the page path with no separator added, so any needed
                    // trailing slash must already be in the domain value.
                    url_true = string.Format(@"{0}", APICommonData.GetInstance().loginToken.apos_api_domain) + string.Format("wxZxGoods/goodsDetail.html?{0}", enurl);
                }
                dr["RetroactiveCode"] = url_true;
                dr["Remark"] = item.Remark;
                #endregion
                dt.Rows.Add(dr);
            });

            //填充报表数据
            Utility.FillRecordToReportData(Report, dt);
        }
        /// <summary>
        /// 判断表中的角色是否具有进货价权限
        /// </summary>
        /// <returns></returns>
        private bool GetIsPurchasePrice()
        {
            bool WHetherPurchasePrice = false;
            // Returns true as soon as one comma-separated entry equals "9000" exactly. Entries are
            // not trimmed, so " 9000" does not match. A null or empty list gives false.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] comComissions = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string item in comComissions)
                {
                    if (item == "9000" && !WHetherPurchasePrice)
                    {
                        WHetherPurchasePrice = true; break;
                    }
                }
            }
            return WHetherPurchasePrice;
        }


        /// <summary>
        /// 汇总表打印详情
        /// </summary>
        /// <param name="printSalesInfo"></param>
        public FrmCommonPrint(SalesInfoPrint printSalesInfo)
        {
            // This printer check runs before doSaleInfoPrint, so an unusable printer stops the
            // print with a message and no ticket is built.
            if (printSalesInfo == null || printSalesInfo == null)
            {
                return;
            }
            InitializeComponent();
            // The PrintDocument here only checks the printer name and is disposed right after the
            // check.
            using (PrintDocument PrintCurDoc = new PrintDocument())
            {
                string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty SalePrinter setting falls back to the system default printer name.
                PrintCurDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? PrintCurDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                if (!PrintCurDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doSaleInfoPrint(printSalesInfo);
        }
        /// <summary>
        /// 打印详情
        /// </summary>
        /// <param name="printSalesInfo">汇总打印数据</param>
        private void doSaleInfoPrint(SalesInfoPrint printSalesInfo)
        {
            // Every template key read below (TICKETNAME, MEALNO, SSPLIT1, ITEMNAME, ITEMQTY) must
            // exist in the dictionary, or its indexer throws.
            System.Collections.Generic.Dictionary<string, PrintTemplateMaster> dutComm = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            if (dutComm == null || dutComm.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }

            if (printSalesInfo != null)
            {
                using (PrintDocument PrintCurDoc = new PrintDocument())
                {
                    string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                    PrintCurDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? PrintCurDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                    if (!PrintCurDoc.PrinterSettings.IsValid)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                        return;
                    }
                    // Margins are cleared on the document's default page settings before any
                    // ticket content is printed.
                    PrintCurDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                    PrintCurDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                    PrintCurDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                    PrintCurDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                    // The copy count comes from print settings. A value of zero or less skips the
                    // print loop entirely.
                    short SalesPrintNum = (short)(SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum);
                    Ticket mTicket = new Ticket();
                    if (mTicket == null) return;

                    // Each ticket line is taken from a template by key, then its text and layout
                    // fields are overwritten. Lines are added to mTicket.Content in print order.
                    TicketContent mTitle = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["TICKETNAME"]);
                    mTitle.Content = "商品销售统计";
                    mTitle.IsPrint = 1;
                    mTitle.FixedMode = 3; //居中 TextAlign是单行居左
                    mTicket.Content.Add(mTitle);
                    //店铺名称
                    TicketContent mTitle1 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["TICKETNAME"]);
                    mTitle1.Content = "店铺名称:" + CommonLablePrint.GetCustomStoreName();
                    mTitle1.IsPrint = 1;
                    mTitle1.TextAlign = 0;
                    mTitle1.FixedMode = 3;
                    mTitle1.FontSize = 9;
                    mTicket.Content.Add(mTitle1);
                    //收银编号
                    TicketContent mPosId = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["MEALNO"]);
                    mPosId.Content = "收银编号:" + POSId;
                    mPosId.FixedMode = 3;
                    mPosId.IsPrint = 1;
                    mTicket.Content.Add(mPosId);

                    TicketContent mPosId0 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["MEALNO"]);
                    mPosId0.Content = "开始日期:" + printSalesInfo.startTime;
                    mPosId0.FixedMode = 3;
                    mPosId0.IsPrint = 1;
                    mTicket.Content.Add(mPosId0);

                    TicketContent mPosId1 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["MEALNO"]);
                    // The end date line is filled from endTime.
                    mPosId1.Content = "结束日期:" + printSalesInfo.endTime;
                    mPosId1.FixedMode = 3;
                    mPosId1.IsPrint = 1;
                    mTicket.Content.Add(mPosId1);

                    //打印时间
                    TicketContent mPrintTime = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["MEALNO"]);
                    mPrintTime.Content = "打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    mPrintTime.FixedMode = 3;
                    mPrintTime.IsPrint = 1;
                    mTicket.Content.Add(mPrintTime);

                    //打印人
                    TicketContent mPrintName = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["MEALNO"]);
                    mPrintName.Content = "打印人:" + printSalesInfo.printName;
                    mPrintName.FixedMode = 3;
                    mPrintName.IsPrint = 1;
                    mTicket.Content.Add(mPrintName);

                    //分割线
                    TicketContent mSSplit1 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["SSPLIT1"]);
                    mTicket.Content.Add(mSSplit1);

                    //统计标题
                    TicketContent mTitleRank = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["TICKETNAME"]);
                    // The four header cells use widths 40/20/20/20, totalling 100, and only the
                    // first has IsLineHead set, so they share one line. Each cell ends with
                    // FixedMode 3 because the later assignment replaces the earlier 1.
                    mTitleRank.Content = "品名";
                    mTitleRank.FixedMode = 1;
                    mTitleRank.IsLineHead = 1;
                    mTitleRank.IsWrap = 0;
                    mTitleRank.TextAlign = 0;
                    mTitleRank.WidthPercent = 40;
                    mTitleRank.IsPrint = 1;
                    mTitleRank.FixedMode = 3;
                    mTitleRank.FontSize = 9;
                    mTicket.Content.Add(mTitleRank);

                    TicketContent mTitleRank0 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["TICKETNAME"]);
                    mTitleRank0.Content = "销售均价";
                    mTitleRank0.WidthPercent = 20;
                    mTitleRank0.IsLineHead = 0;
                    mTitleRank0.IsWrap = 0;
                    mTitleRank0.TextAlign = 2;
                    mTitleRank0.FixedMode = 1;
                    mTitleRank0.IsPrint = 1;
                    mTitleRank0.FixedMode = 3;
                    mTitleRank0.FontSize = 9;
                    mTicket.Content.Add(mTitleRank0);

                    TicketContent mTitleRank1 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["TICKETNAME"]);
                    mTitleRank1.Content = "销售数量";
                    mTitleRank1.WidthPercent = 20;
                    mTitleRank1.IsLineHead = 0;
                    mTitleRank1.IsWrap = 0;
                    mTitleRank1.TextAlign = 2;
                    mTitleRank1.FixedMode = 1;
                    mTitleRank1.IsPrint = 1;
                    mTitleRank1.FixedMode = 3;
                    mTitleRank1.FontSize = 9;
                    mTicket.Content.Add(mTitleRank1);

                    TicketContent mTitleRank2 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["TICKETNAME"]);
                    mTitleRank2.Content = "销售金额";
                    mTitleRank2.WidthPercent = 20;
                    mTitleRank2.IsLineHead = 0;
                    mTitleRank2.IsWrap = 0;
                    mTitleRank2.TextAlign = 2;
                    mTitleRank2.FixedMode = 1;
                    mTitleRank2.IsPrint = 1;
                    mTitleRank2.FixedMode = 3;
                    mTitleRank2.FontSize = 9;
                    mTicket.Content.Add(mTitleRank2);

                    //分割线
                    TicketContent mSSplit11 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["SSPLIT1"]);
                    mTicket.Content.Add(mSSplit11);

                    // The item section and totals print only when the list holds more than one
                    // entry. A list with a single entry prints only the header.
                    if (printSalesInfo.lstSalesInfo != null && printSalesInfo.lstSalesInfo.Count > 1)
                    {
                        // Rows whose ItemCode is one of the two summary marker strings are
                        // dropped, so totals are recomputed from the detail rows alone.
                        List<SalesHInfoMaster> lstsales = printSalesInfo.lstSalesInfo.FindAll(p => p.ItemCode != "总计:").FindAll(j => j.ItemCode != "当前页总计:").ToList();
                        foreach (SalesHInfoMaster item in lstsales)
                        {
                            // Each sale row produces four cells: "LineNo.ItemName", then average
                            // price, quantity and amount, matching the header widths.
                            TicketContent mItemName = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["ITEMNAME"]);
                            mItemName.Content = string.Format("{0}.{1}", item.LineNo, item.ItemName);
                            mItemName.TextAlign = 0;
                            mItemName.FixedMode = 0;
                            mItemName.WidthPercent = 40;
                            mTicket.Content.Add(mItemName);

                            TicketContent mItemWeight = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["ITEMQTY"]);
                            mItemWeight.Content = item.SalesPrice.GetDecimal().ToString();
                            mItemWeight.TextAlign = 2;
                            mItemWeight.FixedMode = 0;
                            mItemWeight.WidthPercent = 20;
                            mTicket.Content.Add(mItemWeight);

                            TicketContent mItemQty = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["ITEMQTY"]);
                            mItemQty.Content = item.SalesQty.GetDecimal().ToString();
                            mItemQty.TextAlign = 2;
                            mItemQty.FixedMode = 0;
                            mItemQty.WidthPercent = 20;
                            mTicket.Content.Add(mItemQty);

                            TicketContent mItemAmt = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["ITEMQTY"]);
                            mItemAmt.Content = item.SalesAmt.GetDecimal().ToString();
                            mItemAmt.TextAlign = 2;
                            mItemAmt.FixedMode = 0;
                            mItemAmt.WidthPercent = 20;
                            mTicket.Content.Add(mItemAmt);
                        }

                        //分割线
                        TicketContent mSSplit12 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["SSPLIT1"]);
                        mTicket.Content.Add(mSSplit12);

                        // The totals line has a label, the summed quantity and the summed amount,
                        // all taken from the filtered list.
                        TicketContent mTitleRank3 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["ITEMQTY"]);
                        mTitleRank3.Content = "合计:";
                        mTitleRank3.TextAlign = 0;
                        mTitleRank3.FixedMode = 0;
                        mTitleRank3.WidthPercent = 40;
                        mTicket.Content.Add(mTitleRank3);

                        TicketContent mTitleRank4 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["ITEMQTY"]);
                        mTitleRank4.Content = lstsales.Sum(p => p.SalesQty).GetDecimal().ToString();
                        mTitleRank4.TextAlign = 2;
                        mTitleRank4.FixedMode = 0;
                        mTitleRank4.WidthPercent = 40;
                        mTicket.Content.Add(mTitleRank4);

                        TicketContent mTitleRank5 = PrintTpl.GetInstance().ConvertDB2Ticket(dutComm["ITEMQTY"]);
                        mTitleRank5.Content =lstsales.Sum(p => p.SalesAmt).GetDecimal().ToString();
                        mTitleRank5.TextAlign = 2;
                        mTitleRank5.FixedMode = 0;
                        mTitleRank5.WidthPercent = 20;
                        mTicket.Content.Add(mTitleRank5);
                    }
                    string rs = null;
                    // Each copy is sent to the printer separately with the same Ticket and
                    // settings.
                    for (int i = 0; i < SalesPrintNum; i++)
                    {
                         rs = Printer.GetInstance().DoPrint
                            (PrintCurDoc, mTicket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                        // A non-empty DoPrint result is shown as the error text for that copy. An
                        // empty result leads to a printer status check.
                        if (!string.IsNullOrEmpty(rs))
                        {
                            DrasaRiaMessageBox.ShowMsg(rs, "提示");
                        }
                        else
                        {
                            // A false status shows the hardware-settings hint, and the loop
                            // continues to the next copy.
                            if (!Printer.GetInstance().GetPrintStatus(PrintCurDoc.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 拿到缴款数据，设置交班缴款对应页面的 辅币缴款 数据
        /// </summary>
        /// <param name="dsRecharge"></param>
        /// <param name="dsItemTimes"></param>
        /// <param name="dsAdvanceAccount"></param>
        /// <returns></returns>
        private List<TableSalesPayDetail> SetHandoverPayInfo(DataSet dsRecharge, DataSet dsItemTimes, DataSet dsAdvanceAccount)
        {
            List<TableSalesPayDetail> lstHanoverPayCodeInfos = new List<TableSalesPayDetail>();
            // Each non-null DataSet must have a first table with PayName, PayCode and PayAmt
            // columns. Rows from the three sets are appended in order: recharge, item times, then
            // advance account.
            if (dsRecharge != null && dsRecharge.Tables[0].Rows.Count > 0)//充值卡支付明细
            {
                for (int i = 0; i < dsRecharge.Tables[0].Rows.Count; i++)
                {
                    TableSalesPayDetail handoverPayInfo = new TableSalesPayDetail();
                    handoverPayInfo.payName = dsRecharge.Tables[0].Rows[i]["PayName"].ToString();
                    handoverPayInfo.payCode = dsRecharge.Tables[0].Rows[i]["PayCode"].ToString();
                    handoverPayInfo.payAmt = dsRecharge.Tables[0].Rows[i]["PayAmt"].GetDecimal();
                    lstHanoverPayCodeInfos.Add(handoverPayInfo);
                }
            }
            if (dsItemTimes != null && dsItemTimes.Tables[0].Rows.Count > 0)//次卡支付
            {
                for (int i = 0; i < dsItemTimes.Tables[0].Rows.Count; i++)
                {
                    TableSalesPayDetail handoverPayInfo = new TableSalesPayDetail();
                    handoverPayInfo.payName = dsItemTimes.Tables[0].Rows[i]["PayName"].ToString();
                    handoverPayInfo.payCode = dsItemTimes.Tables[0].Rows[i]["PayCode"].ToString();
                    handoverPayInfo.payAmt = dsItemTimes.Tables[0].Rows[i]["PayAmt"].GetDecimal();
                    lstHanoverPayCodeInfos.Add(handoverPayInfo);
                }
            }
            if (dsAdvanceAccount != null && dsAdvanceAccount.Tables[0].Rows.Count > 0)//定金预售支付
            {
                for (int i = 0; i < dsAdvanceAccount.Tables[0].Rows.Count; i++)
                {
                    TableSalesPayDetail handoverPayInfo = new TableSalesPayDetail();
                    handoverPayInfo.payName = dsAdvanceAccount.Tables[0].Rows[i]["PayName"].ToString();
                    handoverPayInfo.payCode = dsAdvanceAccount.Tables[0].Rows[i]["PayCode"].ToString();
                    handoverPayInfo.payAmt = dsAdvanceAccount.Tables[0].Rows[i]["PayAmt"].GetDecimal();
                    lstHanoverPayCodeInfos.Add(handoverPayInfo);
                }
            }
            // Groups rows by payCode, keeping the first payName ("" if null) and summing payAmt.
            // For example, A 10, A 5.5 and B 3 become A 15.5 and B 3. Groups keep the order in
            // which each code first appears.
            var temp = lstHanoverPayCodeInfos.GroupBy(l => l.payCode).
           Select(grouped => new { n = grouped.Key, m = grouped.Select(x => x.payName).FirstOrDefault() ?? "", l = grouped.Sum(x => x.payAmt) }).ToList();
            if (temp != null && temp.Count > 0)
            {
                // The merged list replaces the flat one. With no input rows, the empty list is
                // returned as is.
                lstHanoverPayCodeInfos = new List<TableSalesPayDetail>();
                for (int i = 0; i < temp.Count; i++)
                {
                    TableSalesPayDetail handoverPayInfo = new TableSalesPayDetail();
                    handoverPayInfo.payCode = temp[i].n;
                    handoverPayInfo.payName = temp[i].m;
                    handoverPayInfo.payAmt = temp[i].l;
                    lstHanoverPayCodeInfos.Add(handoverPayInfo);
                }
            }
            return lstHanoverPayCodeInfos;
        }

        /// <summary>
        /// 数值处理
        /// </summary>
        /// <param name="amt"></param>
        /// <returns></returns>
        private decimal ReturnAmt(decimal amt)
        {
            string RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            // Zero returns immediately without any rounding.
            if (amt == 0)
                return 0.00M;

            // The amount is first rounded to three places using banker's rounding, and every mode
            // below works on that value.
            decimal value = decimal.Round(amt, 3);//先四舍五入
            decimal val = value;
            if (RoundType == "1")
            { //抹分
                // Mode "1" floors to a whole unit, so 12.987 becomes 12. Math.Floor moves
                // negatives down, so -12.34 becomes -13.
                val = Math.Floor(value);
            }
            else if (RoundType == "2")
            {
                // Mode "2" floors to one decimal, so 12.987 becomes 129.87, floors to 129, and
                // gives 12.9.
                val = Math.Floor(value * 10) / 10;
            }
            else if (RoundType == "3")
            {
                // Mode "3" rounds to a whole unit with midpoints away from zero, so 12.5 becomes
                // 13.
                val = Math.Round(value, 0, MidpointRounding.AwayFromZero);
            }
            else if (RoundType == "4")
            {
                // Mode "4" rounds to one decimal with midpoints away from zero, so 12.45 becomes
                // 12.5.
                val = Math.Round(value, 1, MidpointRounding.AwayFromZero);
            }

            // Any other RoundType returns the three-place value unchanged.
            return val;
        }


        public FrmCommonPrint(List<SalesDetailMaster> lstsalesDetails, string cashier, string storeName)
        {
            // This constructor has no null check on its inputs and always initializes the form
            // before checking the printer.
            InitializeComponent();
            using (PrintDocument PrintCurDoc = new PrintDocument())
            {
                string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                PrintCurDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? PrintCurDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                if (!PrintCurDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // Runs only when the SalePrinter (or default) check above succeeds. It passes the
            // details, cashier and store name to doPrintCancelOrder.
            doPrintCancelOrder(lstsalesDetails, cashier, storeName);
        }
    }
}
