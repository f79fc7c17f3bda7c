/*
 * Runs checks and helpers for the sales screen, most of them for suspended (held) sales:
 * validating amounts and quantities before saving, listing, backing up and deleting held-sale
 * files, and reloading a held sale's member. CalcAdZjPay cuts the member's AD and ZJ payments so
 * they never exceed what the goods allowed for them are worth. GetSuspendData is the shared source
 * of held sales, and DelSuspendData builds on it. The rest sets button images and the theme
 * colour, raises the ClearPosSales and ChangeTheme events, and joins an item's chosen dynamic
 * attributes into display strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DrasaRia.TLog;
using DrasaRia.TControl;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Device;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.TData;
using System.Net.NetworkInformation;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using System.IO;
using DrasaRia.Report;
using DrasaRia.ReportUI;
using DrasaRia.SysManageUI;
using DrasaRia.StockManageUI;
using DrasaRia.CustManageUI;
using DrasaRia.ManageUI;
using DrasaRia.CommonTool;
using DrasaRia.ResultModel;
using DrasaRia.Sockets;
using System.Speech.Synthesis;
using System.Security.Cryptography;
using DrasaRia.GoodTraffic;
using DrasaRia.Pay.WKXFJBLL;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 计算爱豆和赠卷，计算完后更改会员支付爱豆和赠卷的金额为正确的金额
        /// </summary>
        /// <param name="selectedCustomer">会员</param>
        /// <param name="lstSalesDetails">当前销售商品集合</param>
        /// <param name="lstTmPay">当前支付集合</param>
        private static void CalcAdZjPay(CustMaster selectedCustomer, List<SalesDetailMaster> lstSalesDetails, List<CustCardPay> lstTmPay)
        {
            // Starts empty, so a member with no excluded categories leaves every payment as it is.
            List<string> excludeItemList = new List<string>();//不可使用爱豆或赠卷的商品分类集合
            string excludeItem = selectedCustomer.excludeItem ?? ""; //会员不可用的商品分类
            if (!string.IsNullOrEmpty(excludeItem))
            {
                // Each comma-separated entry is a category code prefix. An empty entry, as from a
                // trailing comma, matches every category through StartsWith and so removes every
                // sale line.
                excludeItemList = excludeItem.Split(',').ToList();
            }
            //如果存在长度大于0的不可使用爱豆或赠卷的商品分类
            if (excludeItemList != null && excludeItemList.Count > 0)
            {
                // AD and ZJ payments are matched by exact, case-sensitive PayCode. The rest of the
                // method works only on these entries, which are the same objects held in lstTmPay,
                // so changing their PayAmt changes the caller's payments.
                List<CustCardPay> lstADZJPay = lstTmPay.FindAll(p => p.PayCode.Equals("AD") || p.PayCode.Equals("ZJ"));
                //当前传入的会员支付-爱豆,赠卷支付的金额
                decimal lstADZJPayAmt = lstADZJPay.Sum(p => p.PayAmt);
                //如果有爱豆和赠卷的支付并且支付的金额大于0
                if (lstADZJPay != null && lstADZJPay.Count > 0 && lstADZJPayAmt > 0)
                {
                    // Lines are removed from the caller's lstSalesDetails in place, so afterwards
                    // the list holds only the lines that AD and ZJ may pay for.
                    excludeItemList.ForEach(p =>
                    {
                        // Removes the excluded category and all categories below it. For the entry
                        // "0012" this removes categories "0012", "001234" and so on.
                        lstSalesDetails.RemoveAll(sale => sale.CategoryCode.StartsWith(p));
                        //如果当前销售集合不等于0
                        if (lstSalesDetails.Count > 0)
                        {
                            //如果设置的商品分类代码的长度大于2
                            if (p.Length > 2)
                            {
                                //去除商品分类的的末尾数量,一次除2位数,如果分类代码是0012,则末尾去除00后移除分类为001的商品
                                for (var i = p.Length / 2; i > 0; i--)
                                {
                                    // Walks up the code two characters at a time and removes exact
                                    // matches. For "0012" the loop runs with i=2 and i=1, so it
                                    // removes lines whose category is exactly "0012" and then
                                    // exactly "00". The loop is skipped for entries of two
                                    // characters or fewer.
                                    var code = p.Substring(0, i * 2);
                                    lstSalesDetails.RemoveAll(sale => sale.CategoryCode.Equals(code));
                                }
                            }
                        }
                    });
                    //如果还存在一些发生变化具有规则的商品分类
                    if (lstSalesDetails.Count > 0)
                    {
                        //合计具有规则的商品分类的商品金额
                        decimal lstSalesDetailsAmt = lstSalesDetails.Sum(p => p.SellingAmt);
                        //如果合计金额小于爱豆和赠卷的支付金额,就设置同比例的爱豆和赠卷支付
                        if (lstSalesDetailsAmt < lstADZJPayAmt)
                        {
                            List<CustCardPay> lstADPay = lstADZJPay.FindAll(p => p.PayCode.Equals("AD"));
                            List<CustCardPay> lstZJPay = lstADZJPay.FindAll(p => p.PayCode.Equals("ZJ"));
                            //同时存在爱豆和赠卷支付的话
                            if (lstADPay != null && lstADPay.Count > 0 && lstZJPay != null && lstZJPay.Count > 0)
                            {
                                decimal lstADPayAmt = lstADPay.Sum(p => p.PayAmt);
                                // Splits the allowed total in the same ratio as the original
                                // payments. Example: AD 30 and ZJ 20 (total 50) with 40 of allowed
                                // goods gives AD 30/50*40 = 24, and ZJ gets the remaining 16, so
                                // the two add up exactly to 40.
                                lstADPayAmt = lstADPayAmt / lstADZJPayAmt * lstSalesDetailsAmt;
                                decimal zjAmt = lstSalesDetailsAmt - lstADPayAmt;
                                // Only the first AD entry and the first ZJ entry are overwritten.
                                // Any further entries with the same code keep their amounts.
                                lstADPay[0].PayAmt = lstADPayAmt;
                                lstZJPay[0].PayAmt = zjAmt;
                            }
                            else if (lstADPay != null && lstADPay.Count > 0)
                            {
                                lstADPay[0].PayAmt = lstSalesDetailsAmt;
                            }
                            else if (lstZJPay != null && lstZJPay.Count > 0)
                            {
                                lstZJPay[0].PayAmt = lstSalesDetailsAmt;
                            }
                        }
                    }
                    else
                    {
                        // Nothing left that AD or ZJ may pay for, so every AD and ZJ payment is
                        // dropped from the caller's payment list.
                        lstTmPay.RemoveAll(p => p.PayCode.Equals("AD") || p.PayCode.Equals("ZJ"));
                    }
                }
            }
        }

        /// <summary>
        /// 关闭电子称和豆香芋
        /// </summary>
        public static void CloseElecPort()
        {
            // Without hardware settings there is no scale port name to close, so only the second
            // device is handled.
            if (SysConfig.GetInstance().G_hardwareConfig != null)
            {
                //关闭电子称
                try
                {
                    // Any error while closing the scale port is swallowed, so the second device
                    // below is still closed.
                    SerialPortUtil.GetInstance().CloseSerialPort(SysConfig.GetInstance().G_hardwareConfig.LinkElecScalePort);
                }
                catch
                {

                }
            }
            //关闭豆香芋
            if (WKXFJHelper.SerialPort != null && WKXFJHelper.SerialPort.IsOpen)
            {
                // Closed only when the port exists and is open, which makes calling this twice
                // harmless.
                WKXFJHelper.CloseSerialPort();
            }
        }

        /// <summary>
        /// 验证传入的金额是否超出数据库字段长度
        /// </summary>
        /// <param name="isSalesH">是否销售表头,true:销售表头验证,false:销售表体验证</param>
        /// <param name="salesHMaster">销售表头对象</param>
        /// <param name="salesDetail">销售表体对象</param>
        /// <returns></returns>
        public static bool VerifyAmt(bool isSalesH, SalesHMaster salesHMaster, SalesDetailMaster salesDetail)
        {
            // Every field that is checked starts at 0. Fields that belong only to the other mode
            // (header or detail) stay 0 and can never trip the limit check.
            Dictionary<string, decimal> dicAmts = new Dictionary<string, decimal>();
            dicAmts.Add("原销售金额", 0);
            dicAmts.Add("销售金额", 0);
            dicAmts.Add("销售数量", 0);
            dicAmts.Add("会员折扣金额", 0);
            dicAmts.Add("促销金额", 0);
            dicAmts.Add("满减金额", 0);
            dicAmts.Add("整单折扣金额", 0);
            dicAmts.Add("实付金额", 0);
            dicAmts.Add("找零金额", 0);
            dicAmts.Add("单品优惠", 0);
            dicAmts.Add("整单折扣", 0);
            dicAmts.Add("零售价", 0);
            dicAmts.Add("销售价", 0);
            dicAmts.Add("会员价格", 0);
            dicAmts.Add("单品折扣价格", 0);
            dicAmts.Add("单品折扣", 0);
            dicAmts.Add("提成金额", 0);
            dicAmts.Add("成本价格", 0);
            dicAmts.Add("成本金额", 0);
            dicAmts.Add("购物车价格", 0);
            dicAmts.Add("购物车金额", 0);
            dicAmts.Add("单品销售价格", 0);
            dicAmts.Add("单品销售金额", 0);
            #region 获取金额

            // Absolute values are stored, so large negative amounts on returns are caught by the
            // same ceiling as positive ones. In header mode salesDetail may be null. In detail
            // mode salesHMaster is not read.
            if (isSalesH)
            {
                dicAmts["原销售金额"] = Math.Abs(salesHMaster.RetailAmt);
                dicAmts["销售金额"] = Math.Abs(salesHMaster.SalesAmt);
                dicAmts["销售数量"] = Math.Abs(salesHMaster.SalesQty);
                dicAmts["会员折扣金额"] = Math.Abs(salesHMaster.VIPDiscAmt);
                dicAmts["促销金额"] = Math.Abs(salesHMaster.DiscountAmt);
                dicAmts["满减金额"] = Math.Abs(salesHMaster.FullMarkdownAmt);
                dicAmts["整单折扣金额"] = Math.Abs(salesHMaster.TTLDiscAmt);
                dicAmts["实付金额"] = Math.Abs(salesHMaster.PayAmt);
                dicAmts["找零金额"] = Math.Abs(DataParse.GetDecimal(salesHMaster.ChangeAmt));
                dicAmts["单品优惠"] = Math.Abs(salesHMaster.SingleTTLDiscAmt);
                dicAmts["整单折扣"] = Math.Abs(salesHMaster.FullOrderTTLDiscAmt);
                dicAmts["成本金额"] = Math.Abs(salesHMaster.CostAmt);
            }
            else
            {
                dicAmts["销售金额"] = Math.Abs(salesDetail.SalesAmt);
                dicAmts["销售数量"] = Math.Abs(salesDetail.SalesQty);
                dicAmts["会员折扣金额"] = Math.Abs(salesDetail.VIPDiscAmt);
                dicAmts["促销金额"] = Math.Abs(salesDetail.DiscountAmt);
                dicAmts["满减金额"] = Math.Abs(salesDetail.FullMarkdownAmt);
                dicAmts["整单折扣金额"] = Math.Abs(salesDetail.TTLDiscAmt);
                dicAmts["单品优惠"] = Math.Abs(salesDetail.SingleTTLDiscAmt);
                dicAmts["整单折扣"] = Math.Abs(salesDetail.FullOrderTTLDiscAmt);
                dicAmts["零售价"] = Math.Abs(salesDetail.RetailPrice);
                dicAmts["销售价"] = Math.Abs(salesDetail.SalesPrice);
                dicAmts["会员价格"] = Math.Abs(salesDetail.VIPPrice);
                dicAmts["单品折扣价格"] = Math.Abs(salesDetail.SingleDiscPrice);
                // This key was not added above; the indexer assignment adds it here, so detail
                // mode checks one more entry than header mode.
                dicAmts["单品折扣金额"] = Math.Abs(salesDetail.SingleDiscAmt);
                dicAmts["提成金额"] = Math.Abs(salesDetail.DeductValue);
                dicAmts["成本价格"] = Math.Abs(salesDetail.CostPrice);
                dicAmts["购物车价格"] = Math.Abs(salesDetail.ShopPrice);
                dicAmts["购物车金额"] = Math.Abs(salesDetail.ShopAmt);
                dicAmts["单品销售价格"] = Math.Abs(salesDetail.ShopSalesPrice);
                dicAmts["单品销售金额"] = Math.Abs(salesDetail.ShopSalesAmt);
            }
            #endregion

            #region 当销售单明细数目为0时

            // Quantity rules run whenever a detail object is passed, even when isSalesH is true.
            if (salesDetail != null)
            {
                if (salesDetail.SalesQty == 0)
                {
                    string message = string.Format("商品条码:{0},商品名称:{1}数量为0,不允许销售！", salesDetail.ItemCode, salesDetail.ItemName);
                    //检查赠品是否为0
                    if (salesDetail.FreeGoods) { message = string.Format("商品条码:{0},商品名称:{1}赠送数量为0,不允许销售！", salesDetail.ItemCode, salesDetail.ItemName); }
                    DrasaRia.TLog.Log.SaveLogByBusiness(message);
                    DrasaRiaMessageBox.ShowMsg(message);
                    return false;
                }
                //检测近0的数量不允许销售
                if (decimal.Round(salesDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
                {
                    // Rejects quantities that round to zero at the configured number of decimals.
                    // With QtyNumber = 2, 0.004 becomes 0.00 and is refused. decimal.Round rounds
                    // halves to even, so 0.005 also becomes 0.00.
                    string message = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", salesDetail.ItemName, salesDetail.ItemCode);
                    DrasaRia.TLog.Log.SaveLogByBusiness(message);
                    DrasaRiaMessageBox.ShowMsg(message);
                    return false;
                }
            }
            #endregion

            //是否验证超限【商品销售时长销售数量、销售金额要求必须为正数，不可超过21.4亿】
            //如果不勾选，则允许大于21.4亿，但是超过99999999时候需要提示装是否提交数据库。
            if (SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling == "0")
            {
                // Runs only when the no-ceiling option is "0". Any value at or above 99999999
                // fails, and the message names the first failing entry found.
                List<KeyValuePair<string, decimal>> lstDics = dicAmts.ToList().FindAll(p => p.Value >= 99999999);
                if (lstDics != null && lstDics.Count > 0)
                {
                    string message = string.Format("{0}不能大于1亿", lstDics[0].Key);
                    if (!isSalesH)
                    {
                        message = string.Format("{0}中{1}", salesDetail.ItemName, message);
                    }
                    TLog.Log.SaveLogByBusiness(message);
                    DrasaRiaMessageBox.ShowMsg(message);
                    return false;
                }
            }

            //是否批次强制验证
            if (SysConfig.GetInstance().SysINIData.IsBatchMandatory && salesDetail != null && salesDetail.IsOpenBatch)
            {
                // Runs only when batches are mandatory and the detail line has batch handling
                // turned on. A null or empty batch list blocks the sale.
                if (salesDetail.LstBatchs == null || salesDetail.LstBatchs.Count == 0)
                {
                    string message = string.Format("必选批次商品[条码:{0},名称:{1}]\r\n缺少批次", salesDetail.ItemCode, salesDetail.ItemName);
                    TLog.Log.SaveLogByBusiness(message);
                    DrasaRiaMessageBox.ShowMsg(message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证小计
        /// </summary>
        /// <param name="objDetail"></param>
        public static bool VerifySubtotal(SalesDetailMaster objDetail)
        {
            // Defaults to allowed. It becomes false only for a zero-amount line in sales mode that
            // has no promotion code, is not a free gift and is not a times-card item.
            bool isOption = true;
            if (SysConfig.GetInstance().SalesMode
                && objDetail.SalesAmt == 0
                && string.IsNullOrEmpty(objDetail.PromCode)
                && !objDetail.FreeGoods
                && !objDetail.TimesDKGoods)
            {   //允许0元销售
                // A staff minimum discount above zero blocks such a line unless its price is
                // marked.
                if (SysConfig.GetInstance().G_LoginStaff.MinDiscount > 0 && !objDetail.MarkOfPrice)
                {
                    isOption = false;
                }
                // A maximum allowed discount value of 0 lifts that block again, so the result is
                // false only when MinDiscount > 0, MarkOfPrice is false and MinDiscountValue is
                // not 0.
                if (!isOption && SysConfig.GetInstance().G_LoginStaff.MinDiscountValue == 0)
                {   //当员工信息【最大允许折扣】为0时，除促销、赠品、次数卡商品外可以做0元销售，促销、赠品、次数卡0元销售需要员工有【强制折扣】权限。
                    isOption = true;
                }
            }
            return isOption;
        }

        /// <summary>
        /// 备份单据
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public static bool BackupSuspend(string fileName, string filePath)
        {
            try
            {
                // Uses only the drive letter of the startup path. A program under "D:\Pos" backs
                // up to "D:\suspendbackup".
                string path = Application.StartupPath.Split(':')[0] + ":\\suspendbackup";
                if (!Directory.Exists(path))
                {
                    // Path.Combine with a single argument returns that path unchanged.
                    path = System.IO.Path.Combine(path);
                    Directory.CreateDirectory(path);
                }

                string fileFullPath = filePath;
                // 检查磁盘空间
                if (!string.IsNullOrEmpty(fileFullPath))
                {
                    // The amount checked is given as 1024, and the warning message reports it in
                    // M. The check runs only when a source path was given.
                    double checkSize = 1024;
                    if (!Utils.CheckDiskSpace(checkSize))
                    {

                        DrasaRiaMessageBox.ShowMsg(string.Format("安装程序磁盘空间低于{0}M,将无法使用,您必须先清理磁盘空间再做操作.", checkSize));
                        return false;
                    }
                    string dt = DateTime.Now.ToString("yyyyMMdd");
                    // The name is the date plus the original name, such as "20240101_x.bat" for
                    // "x.bat". A second backup on the same day overwrites the first, because Copy
                    // is called with overwrite set to true.
                    string NewfileName = path + "\\" + dt + "_" + fileName;
                    File.Copy(fileFullPath, NewfileName, true);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 取得挂单数据
        /// </summary>
        /// <returns></returns>
        public static List<SalesCommonMaster> GetSuspendData()
        {
            // Returns an empty list, never null, when the held-sale folder does not exist.
            List<SalesCommonMaster> salesSuspendList = new List<SalesCommonMaster>();
            //取得文件目录
            string dirName = Utils.GetSuspendDir();
            //若实现文件目录不存在，则退出
            if (!Directory.Exists(dirName))
                return salesSuspendList;
            //用于保存取单数据
            List<FileInfo> lstfileInfo = new List<FileInfo>();
            //查找目标下的所有文件
            string[] strFiles = Directory.GetFiles(dirName);
            foreach (string file in strFiles)
            {
                // Only files ending in ".bat", in any letter case, are treated as held sales. All
                // other files in the folder are ignored.
                if (!file.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                    continue;
                lstfileInfo.Add(new FileInfo(file)); ;
            }
            //未处理的挂单序号以1001开始
            int index = 1001;
            // Files are read newest first by creation time. Numbers start at 1001 and go up only
            // when a file is added to the list, so the numbers stay in sequence with no gaps.
            JsonFile<SalesCommonMaster> objJsonFile = new JsonFile<SalesCommonMaster>();
            //取得文件后读出保存json格式的集合中
            foreach (FileInfo fileInfo in lstfileInfo.OrderByDescending(p => p.CreationTime))
            {
                string strJsonPath = fileInfo.FullName;
                if (string.IsNullOrEmpty(strJsonPath))
                    continue;
                try
                {
                    //读取序列化文件转换为json字符串
                    SalesCommonMaster sp = objJsonFile.GetInstance(strJsonPath);
                    var salesHType = DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType;
                    if (sp != null || (string.Compare(salesHType, "HP", true) == 0 && !string.IsNullOrEmpty(sp.tableId)))
                    {
                        // LineNo, FilePath and FileName are set here, not read from the file.
                        // DelSuspendData relies on FilePath and FileName to delete the files.
                        sp.LineNo = index;
                        sp.CreatedTime = fileInfo.CreationTime.ToString("yyyy-MM-dd HH-mm-ss");
                        sp.FilePath = fileInfo.FullName;
                        sp.FileName = fileInfo.Name;
                        // Builds a display number such as "T1001_2024-01-01 09:30:00". CreatedTime
                        // above uses hyphens in the time part instead.
                        string fileCode = "T" + index.ToString().PadLeft(4, '0');
                        sp.DocNo = fileCode + "_" + fileInfo.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                        index += 1;
                        salesSuspendList.Add(sp);
                    }
                }
                catch
                {
                    // 挂单读取失败时
                    try
                    {
                        // A file that cannot be read is copied to SuspendSales\back under the
                        // startup folder and then deleted from the held-sale folder, so later
                        // listings no longer try to read it.
                        string dirFullName = Application.StartupPath + @"\SuspendSales\back\"; //用于备份文件文件夹
                        if (!Directory.Exists(dirFullName)) { Directory.CreateDirectory(dirFullName); }
                        string beforeFileName = strJsonPath;
                        string afterFileName = Application.StartupPath + @"\SuspendSales\back\" + fileInfo.Name;
                        //复制文件
                        Utils.SaveFile(beforeFileName, afterFileName);
                        //删除源文件
                        File.Delete(beforeFileName);
                        //重新读取数据
                        GetSuspendData();
                    }
                    catch (Exception ex)
                    {
                        DrasaRia.TLog.Log.SaveLogByError("取单:" + ex.Message);
                        continue;
                    }
                }
            }
            return salesSuspendList;
        }

        /// <summary>
        /// 删除挂起数据
        /// </summary>
        /// <returns></returns>
        public static bool DelSuspendData(string staffcode)
        {
            // Reads the held sales from disk again, so the count shown is up to date.
            List<SalesCommonMaster> salesSuspendList = GetSuspendData();
            // The prompt appears only when held sales exist and the head-office setting
            // HOAllowSuspend is off. In every other case the method returns true and deletes
            // nothing.
            if (salesSuspendList != null && salesSuspendList.Count > 0 && !SysConfig.GetInstance().G_BaseParamConfig.HOAllowSuspend)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("您还有" + salesSuspendList.Count + "条挂单未处理，是否删除?") == DialogResult.Yes)
                {
                    // Either the logged-in staff member has the DeleteBills right, or the
                    // staffcode passed in is checked through GetStaffRule. If both fail, nothing
                    // is deleted and false is returned.
                    if (!SysConfig.GetInstance().G_LoginStaff.DeleteBills && !DrasaRia.BaseForm.GetStaffRule(DrasaRia.BaseForm.Authorize.DeleteBills, staffcode))
                        return false;
                    if (salesSuspendList != null)
                    {
                        foreach (SalesCommonMaster sp in salesSuspendList)
                        {
                            Utils.DeleteSuspendByFileName(sp.FilePath, sp.FileName);
                        }
                    }
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 获取挂单的会员
        /// </summary>
        /// <param name="obj">挂单信息</param>
        /// <returns>挂单会员</returns>
        public static CustMaster GetSuspendCust(SalesCommonMaster obj)
        {
            CustMaster cust = null;
            // Read before any lookup. The value "1" turns on automatic printing at the end.
            string pos = INIFile.GetInstance().IniReadValue("POS", INIType.挂单提醒打印.ToString());

            if (obj.objSalesH != null && !string.IsNullOrEmpty(obj.objSalesH.CustId))
            {
                // Without a store system code the member is looked up locally by CustId. Otherwise
                // the online lookup is used, which goes by CustCode.
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    cust = CustBLL.GetInstance().GetModel(obj.objSalesH.CustId);
                }
                else
                {
                    AccessType access = AccessType.NoNet;
                    string messages = "";
                    CommonCust common = new CommonCust();
                    // The messages and access values are filled in by the call but not used here.
                    cust = common.GetCustomerForCloud(obj.objSalesH.CustCode, "1", "", ref messages, ref access);
                }
                if (cust == null)
                {
                    // The warning is shown only in online mode. A failed local lookup returns null
                    // without telling the user.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        //商户登录后已经缓存了该会员的但是商户修改了登录密码导致获取在线会员错误，提示需要退出重新登录商户
                        TLog.Log.SaveLogByBusiness(string.Format("取回挂单单据:{0}", obj.FileName + ",却因为商户修改信息或者网络状况，导致获取在线会员失败！"));
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("无法取得会员信息，请先检查商户信息或者网络状况！\r\n商户是否改过密码或网络是否存在异常！");
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("取回挂单单据:{0}，成功获取会员信息:{1},{2}", obj.FileName, cust.custCode, cust.custName));
                }
            }
            //挂单自动打印
            if (pos == "1")
            {
                // The print form is only constructed and then disposed. It is never shown.
                using (FrmCommonPrint frm = new FrmCommonPrint(obj, "1"))
                {
                }
            }
            return cust;
        }

        /// <summary>
        /// 修改当前金米模式换肤按钮样式
        /// </summary>
        /// <param name="table">tablelayout</param>
        /// <param name="curBtn">当前button</param>
        public static void SetMsBtnStyle(TableLayoutPanel table, Control curBtn)
        {
            // Each Button or UCButton gets the pair of images that matches its name. The normal
            // image is applied to every button, and then only the button whose name equals
            // curBtn.Name gets its highlighted image.
            Image currentImg = null;
            Image normalImage = null;
            foreach (Control con in table.Controls)
            {
                if (con is System.Windows.Forms.Button || con is UCButton)
                {
                    Control con2 = con;
                    if (con.Name.Equals("BtnPos"))
                    {
                        currentImg = ResourceMain.SalesPos_o;
                        normalImage = ResourceMain.SalesPos_w;
                    }
                    if (con2.Name.Equals("BtnOpenTable"))
                    {
                        currentImg = ResourceMain.ms_OpenTable_o;
                        normalImage = ResourceMain.ms_OpenTable_w;
                    }
                    if (con2.Name.Equals("BtnHandover"))
                    {
                        currentImg = ResourceMain.Handover_o;
                        normalImage = ResourceMain.Handover_w;
                    }
                    if (con2.Name.Equals("BtnItem"))
                    {
                        currentImg = ResourceMain.Item_o;
                        normalImage = ResourceMain.Item_w;
                    }
                    if (con2.Name.Equals("BtnSmcodeOrder"))
                    {
                        currentImg = ResourceMain.Smcode_o;
                        normalImage = ResourceMain.Smcode_w;
                    }
                    if (con2.Name.Equals("BtnLock"))
                    {
                        currentImg = ResourceMain.ms_Lock_o;
                        normalImage = ResourceMain.ms_Lock_w;
                    }
                    if (con2.Name.Equals("BtnBilling"))
                    {
                        currentImg = ResourceMain.Billing_o;
                        normalImage = ResourceMain.Billing_w;
                    }
                    if (con2.Name.Equals("BtnBillingP"))
                    {
                        currentImg = ResourceMain.Billing_p_o;
                        normalImage = ResourceMain.Billing_p_w;
                    }
                    if (con2.Name.Equals("BtnOrder"))
                    {
                        currentImg = ResourceMain.order_o;
                        normalImage = ResourceMain.order_w;
                    }
                    if (con2.Name.Equals("BtnMerger"))
                    {
                        currentImg = ResourceMain.bingdan_o;
                        normalImage = ResourceMain.bingdan_w;
                    }
                    if (con2.Name.Equals("BtnCust"))
                    {
                        currentImg = ResourceMain.cust_o;
                        normalImage = ResourceMain.cust_w;
                    }
                    if (con2.Name.Equals("BtnYuyue"))
                    {
                        currentImg = ResourceMain.Yuyue_o;
                        normalImage = ResourceMain.Yuyue_w;
                    }
                    if (con2.Name.Equals("BtnBill"))
                    {
                        currentImg = ResourceMain.xx_desk_o;
                        normalImage = ResourceMain.xx_desk_w;
                    }
                    if (con2.Name.Equals("BtnProgrammeRule"))
                    {
                        currentImg = ResourceMain.time_fa_o;
                        normalImage = ResourceMain.time_fa_w;
                    }
                    if (con2.Name.Equals("BtnHzTable"))
                    {
                        currentImg = ResourceMain.hz_o;
                        normalImage = ResourceMain.hz_w;
                    }
                    if (con2.Name.Equals("btnAssessOutStock"))
                    {
                        currentImg = ResourceMain.ms_AssessOutStock_o;
                        normalImage = ResourceMain.ms_AssessOutStock_w;
                    }
                    if (con2.Name.Equals("BtnBack"))
                    {
                        currentImg = ResourceMain.Back_o;
                        normalImage = ResourceMain.Back_w;
                    }
                    if (con2.Name.Equals("BtnOther"))
                    {
                        currentImg = ResourceMain.Other_o;
                        normalImage = ResourceMain.Other_w;
                    }
                    if (con2.Name.Equals("BtnShopOrder"))
                    {
                        currentImg = ResourceMain.ms_ShopOrder_o;
                        normalImage = ResourceMain.ms_ShopOrder_w;
                    }
                    if (con2.Name.Equals("BtnReturn"))
                    {
                        currentImg = ResourceMain.ms_ReturnItem_o;
                        normalImage = ResourceMain.ms_ReturnItem_w;
                    }
                    if (con2.Name.Equals("BtnAllBillsManage"))
                    {
                        currentImg = ResourceMain.AllBillsManage_o;
                        normalImage = ResourceMain.AllBillsManage_w;
                    }

                    // Every button is set to its normal image first, so the button that was
                    // highlighted before goes back to normal.
                    con2.BackgroundImage = normalImage;
                    con2.BackgroundImageLayout = ImageLayout.Stretch;
                    con2.Refresh();
                    // Matching is done by Name, so curBtn must share its name with a control in
                    // the table to be highlighted.
                    if (con2.Name.Equals(curBtn.Name))
                    {
                        curBtn.BackgroundImage = currentImg;
                        curBtn.BackgroundImageLayout = ImageLayout.Stretch;
                        curBtn.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// 主题切换
        /// </summary>
        /// <param name="obj"></param>
        public static void ChangeThemeStyle(object obj)
        {
            #region 默认的颜色
            // An empty INI value falls back to "58, 88, 170", and the stored value "60,108,196" is
            // replaced with that same default.
            string currColor = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.POS主题皮肤.ToString())) ? "58, 88, 170" : INIFile.GetInstance().IniReadValue("POS", INIType.POS主题皮肤.ToString());
            if (currColor == "60,108,196")
            {
                currColor = "58, 88, 170";
            }
            var color = GetCurrentColor(currColor);
            #endregion

            SysConfig.GetInstance().ColorStr = currColor;   //主题色/头部
            CommonAPI.HeaderColor = currColor;

            #region 必须声名参数决定是否换肤
            // A null obj only reapplies the saved colour. A non-null obj opens the skin picker,
            // and a non-empty colour chosen with OK is written to the INI file and to the runtime
            // settings.
            if (obj != null)
            {
                using (FrmGridPiFu frm = new FrmGridPiFu())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        currColor = frm.returnColorStr;
                        if (!string.IsNullOrEmpty(currColor))
                        {
                            //设置换肤的ini文件
                            color = GetCurrentColor(currColor);
                            INIFile.GetInstance().IniWriteValue("POS", INIType.POS主题皮肤, currColor);
                            //设置换肤当前的用户的本地配置数据，用于优先加载
                            SysConfig.GetInstance().ColorStr = currColor;
                            CommonAPI.HeaderColor = currColor;
                        }
                    }
                }
            }
            #endregion
            //触发改变主题事件
            ChangeTheme?.Invoke(color);
        }

        /// <summary>
        /// 获取 当前大致的颜色
        /// </summary>
        /// <param name="colorStr"></param>
        /// <returns></returns>
        public static Color GetCurrentColor(string colorStr)
        {
            Color color = Color.FromArgb(69, 103, 185);
            if (!string.IsNullOrEmpty(colorStr))
            {
                // Expects at least three comma-separated parts in the order red, green, blue, such
                // as "58, 88, 170". An empty string returns the built-in colour.
                string[] sArray = colorStr.Split(',');
                color = Color.FromArgb(DataParse.GetInt(sArray[0]), DataParse.GetInt(sArray[1]), DataParse.GetInt(sArray[2]));
            }
            return color;
        }

        /// <summary>
        /// pos销售页面清屏
        /// </summary>
        public static void PosSalesByClear()
        {
            // Raises ClearPosSales with a null sender and null arguments. If no handler is
            // attached, nothing happens.
            ClearPosSales?.Invoke(null, null);
        }


        /// <summary>
        /// 返回动态属性的以逗号的结果方式在本地动态属性
        /// </summary>
        /// <param name="obj">商品主表</param>
        /// <param name="dynamicAttrList">本地动态属性的数据</param> 
        /// <returns></returns>
        public static string GetDynamicAttr(ItemMaster obj, List<ItemDynamicAttrHMaster> dynamicAttrList)
        {
            // The item's own attribute list, when it has entries, takes priority and is cloned
            // before use. Otherwise the given local list is used as it is.
            List<ItemDynamicAttrHMaster> tempAttrHList = dynamicAttrList;
            if (obj != null && obj.ReturnDynamicAttrList != null && obj.ReturnDynamicAttrList.Count > 0)
            {
                tempAttrHList = Common.Clone<List<ItemDynamicAttrHMaster>>.GetObject(obj.ReturnDynamicAttrList);
            }
            return ReturnDynamicAttr(tempAttrHList);
        }

        /// <summary>
        /// 返回动态属性的以逗号的结果方式
        /// </summary>
        /// <param name="dynamicAttrList">动态属性的数据</param> 
        /// <returns></returns>
        private static string ReturnDynamicAttr(List<ItemDynamicAttrHMaster> dynamicAttrList)
        {
            // Joins every checked value (isCheck "1") from all groups, in list order. Example:
            // group A with "Red" checked and group B with "L" checked gives "Red,L". A null value
            // adds an empty item.
            string dynamicAttr = "";
            if (dynamicAttrList != null && dynamicAttrList.Count > 0)
            {
                List<string> dynamicAttrLst = new List<string>();
                dynamicAttrList.ForEach(p =>
                {
                    if (p.allAttr != null && p.allAttr.Count > 0)
                    {
                        p.allAttr.ForEach(a =>
                        {
                            if (!string.IsNullOrEmpty(a.isCheck) && a.isCheck.Equals("1"))
                            {
                                dynamicAttrLst.Add(a.value ?? "");
                            }
                        });
                    }
                });
                if (dynamicAttrLst != null && dynamicAttrLst.Count > 0)
                {
                    dynamicAttr = string.Join(",", dynamicAttrLst.ToArray());
                }
            }
            return dynamicAttr;
        }

        /// <summary>
        /// 取得销售明细的动态属性
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetSalesDynamicAttr(SalesDetailMaster obj)
        {
            string dynamicAttr = "";
            List<ItemDynamicAttrHMaster> dynamicAttrList = obj.DynamicAttrList;
            if (dynamicAttrList != null && dynamicAttrList.Count > 0)
            {
                // Keys are group names and must be unique. Dictionary.Add throws if two groups in
                // the list share attrGroupName. Groups with nothing checked are left out.
                Dictionary<string, List<string>> dynamicAttrDic = new Dictionary<string, List<string>>();
                dynamicAttrList.ForEach(p =>
                {
                    List<string> dynamicLst = new List<string>();
                    if (p.allAttr != null && p.allAttr.Count > 0)
                    {
                        p.allAttr.ForEach(a =>
                        {
                            if (!string.IsNullOrEmpty(a.isCheck) && a.isCheck.Equals("1"))
                            {
                                dynamicLst.Add(a.value ?? "");
                            }
                        });
                    }
                    if (dynamicLst != null && dynamicLst.Count > 0)
                    {
                        dynamicAttrDic.Add(p.attrGroupName, dynamicLst);
                    }
                });
                if (dynamicAttrDic != null && dynamicAttrDic.Count > 0)
                {
                    dynamicAttrDic.ToList().ForEach(p =>
                    {
                        dynamicAttr += string.Format("{0}:{1};", p.Key, string.Join(",", p.Value.ToArray()));
                    });
                }
            }
            // Produces "Colour:Red,Blue;Size:L". The trailing ';' left by the loop is removed. No
            // checked values gives "".
            if (!string.IsNullOrEmpty(dynamicAttr) && dynamicAttr.Contains(";"))
            {
                dynamicAttr = dynamicAttr.TrimEnd(';');
            }
            return dynamicAttr.Trim();
        }

        /// <summary>
        /// 返回动态属性的以逗号的结果方式（默认添加的属性）
        /// </summary>
        /// <param name="dynamicAttrList">动态属性的数据</param> 
        /// <returns></returns>
        private static string GetDynamicAttr(List<ItemDynamicAttrHMaster> dynamicAttrList)
        {
            // Unlike ReturnDynamicAttr, this uses each group's default value instead of the
            // checked flags, and only for groups that have attributes and a non-empty default.
            string dynamicAttr = "";
            if (dynamicAttrList != null && dynamicAttrList.Count > 0)
            {
                List<string> dynamicAttrLst = new List<string>();
                dynamicAttrList.ForEach(p =>
                {
                    if (p.allAttr != null && p.allAttr.Count > 0 && !string.IsNullOrEmpty(p.defaultVal))
                    {
                        dynamicAttrLst.Add(p.defaultVal);
                    }
                });
                if (dynamicAttrLst != null && dynamicAttrLst.Count > 0)
                {
                    dynamicAttr = string.Join(",", dynamicAttrLst.ToArray());
                }
            }
            return dynamicAttr;
        }
    }
}
