/*
 * Static sales helpers for table orders. The main steps are saving a pending table order to the
 * local sales database, repricing order lines for the selected customer or for no customer,
 * pulsing a serial-port demagnetizer, printing labels for weighed items, updating deduction
 * records and checking sale price against cost. Repricing flows from GetCustInfoByCustCodeAPI to
 * GetPriceByConditionAPI. That method picks GetVipPriceAPI or GetWholePriceAPI for each line, and
 * both pass their result through GetCustPriceAPI. SetVipPriceAPI then writes the result onto the
 * line. Every method reads its switches from the shared SysConfig singleton, and the repricing
 * methods change the passed line objects in place.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.CommonTool;
using DrasaRia.ReportUI;
using DrasaRia.Device;
using DrasaRia.AiManage;
using Newtonsoft.Json;
using CommonHelper;
using FrmHelper;
using System.Speech.Synthesis;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售公用类
    /// </summary>
    public partial class CommonSales
    {

        #region  ===================餐饮====================

        #region  挂单

        /// <summary>
        /// 保存挂单
        /// </summary>
        /// <param name="TableParam"></param>
        /// <returns></returns>
        public static TableTransferParam SaveSalesLocal(TableTransferParam TableParam)
        {
            // Any exception is logged and its message shown to the user; control then falls
            // through to the final null return.
            try
            {
                // A missing parameter, table or order header is only logged, with no message to
                // the user, and null is returned.
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                {
                    // The four required fields are checked in order, so only the first empty one
                    // is reported before returning null.
                    if (string.IsNullOrEmpty(TableParam.AreaCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("区域编号不能为空!");
                        return null;
                    }

                    if (string.IsNullOrEmpty(TableParam.AreaName))
                    {
                        DrasaRiaMessageBox.ShowMsg("区域名称不能为空!");
                        return null;
                    }

                    if (string.IsNullOrEmpty(TableParam.TableCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("桌台编号不能为空!");
                        return null;
                    }

                    if (string.IsNullOrEmpty(TableParam.TableName))
                    {
                        DrasaRiaMessageBox.ShowMsg("桌台名称不能为空!");
                        return null;
                    }

                    TableSalesHMaster preTableMaster = new TableSalesHMaster();

                    // Each line's price times quantity goes through DataParse.GetDecimal with
                    // precision 2 before summing, so the header amount equals the sum of the line
                    // amounts set two steps below.
                    TableParam.apiStoreTable.preSaleshDto.salesAmt = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Sum(p => DataParse.GetDecimal(p.salesPrice * p.salesQty, 2));

                    // The quantity total is a plain sum with no rounding.
                    TableParam.apiStoreTable.preSaleshDto.salesQty = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Sum(p => p.salesQty);

                    // Line amounts use the same expression as the header total so that header and
                    // lines agree.
                    TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.ForEach(p => p.salesAmt = DataParse.GetDecimal(p.salesPrice * p.salesQty, 2));

                    // The DTO is a reference type, because its members are assigned through the
                    // property chain above. So the customer fields below are written onto the same
                    // object that TableParam holds.
                    preTableMaster = TableParam.apiStoreTable.preSaleshDto;


                    // A customer counts only with a non-empty id. Otherwise every customer field
                    // is cleared to an empty string, so a previously attached customer is removed
                    // from the order.
                    if (TableParam.SelectedCustomer != null && !string.IsNullOrEmpty(TableParam.SelectedCustomer.id))
                    {
                        preTableMaster.custId = TableParam.SelectedCustomer.id;
                        preTableMaster.custCode = TableParam.SelectedCustomer.custCode;
                        preTableMaster.custName = TableParam.SelectedCustomer.custName;
                        preTableMaster.custPhone = TableParam.SelectedCustomer.custMobile;
                        preTableMaster.custAddr = TableParam.SelectedCustomer.addr;
                    }
                    else
                    {
                        preTableMaster.custId = string.Empty;
                        preTableMaster.custCode = string.Empty;
                        preTableMaster.custName = string.Empty;
                        preTableMaster.custPhone = string.Empty;
                        preTableMaster.custAddr = string.Empty;
                    }

                    // The header is serialized to JSON and read back as PreSalesHMaster,
                    // converting between the two entity types by their JSON field names.
                    string strPre = new JsonFile<TableSalesHMaster>().GetJsonString(preTableMaster);
                    JsonFile<PreSalesHMaster> newPreTableMaster = new JsonFile<PreSalesHMaster>();
                    PreSalesHMaster pm = newPreTableMaster.GetInstanceByStr(strPre);
                    // The header update comes first, then one Replace command per detail line. All
                    // of them are handed together to ExecuteSqlTran.
                    List<DBSQLCommand> Cmds = new List<DBSQLCommand>();
                    Cmds.Add(PreSalesHBLL.GetInstance().Update(pm));

                    foreach (PreSalesDetailMaster p in pm.posPreSalesdetailList)
                    {
                        Cmds.Add(PreSalesDetailBLL.GetInstance().Replace(p));
                    }

                    string errMsg;
                    // Sets up the default sales connection before the SQL helper runs the command
                    // list.
                    Utils.GetDefaultSalesConnect(out errMsg);
                    bool bl = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(Cmds);

                    // A false transaction result ends in a null return with no message to the
                    // user; an exception is logged and shown. Callers must treat null as "not saved".
                    if (bl)
                    {
                        // On success the same parameter object is returned with its header
                        // reference set again.
                        TableParam.apiStoreTable.preSaleshDto = preTableMaster;
                        return TableParam;
                    }
                }
                else
                {
                    Log.SaveLogByBusiness("销售数据为空!");
                    return null;
                }

            }
            catch (System.Exception ex)
            {
                Log.SaveLogByBusiness(ex.ToString());
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
            return null;
        }

        #endregion

        #endregion
        /// <summary>
        /// Reprices lstItem in place for the selected customer and returns that same list.
        /// SelectedCustomer may be null, which resets the eligible lines to retail price.
        /// </summary>
        public static List<TableSalesDetailMaster> GetCustInfoByCustCodeAPI(TableTransferParam TableParam, List<TableSalesDetailMaster> lstItem)
        {
            GetPriceByConditionAPI(TableParam.SelectedCustomer, lstItem);
            return lstItem;
        }

        #region 公共方法
        /// <summary>
        /// 根据折扣信息转换商品价格
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="LstSales"></param>
        public static void GetPriceByConditionAPI(CustMaster objCust, List<TableSalesDetailMaster> LstSales)
        {
            // Divisor for percentage rates. A discountRate of 85 means 85% of retail, so a retail
            // price of 20 becomes 20 × 85 / 100 = 17.
            int nRoundTo3 = 100;

            // The catch below swallows every exception without logging. A failure midway leaves
            // some lines repriced and others not.
            try
            {
                // Only lines flagged enjoyVIPPrice that are not free goods are touched. With none,
                // the method returns and the list is unchanged.
                List<TableSalesDetailMaster> objLst = LstSales.FindAll(p => p.enjoyVIPPrice && !p.freeGoods);
                if (objLst == null || objLst.Count == 0)
                {
                    return;
                }


                // Three paths follow: a customer in common sales mode, a customer in any other
                // mode (wholesale pricing), and no customer.
                if (objCust != null)
                {
                    if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Common)
                    {
                        // In common mode discountType "0" changes nothing. Type "2" is handled
                        // below with a rate check, and all other types go through GetVipPriceAPI.
                        if (objCust.discountType != "0")
                        {
                            if (objCust.discountType != "2")
                            {
                                // Eligible lines are non-"S" items, or "S" items whose define5 is
                                // "0", that carry no line discount, no amount discount, no single
                                // discount price, are not free and do not use unit price.
                                objLst
                                .FindAll(p => (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")) && p.isDiscount == false && p.isDiscountAmount == false && p.singleDiscPrice == 0 && (!p.freeGoods) && !p.isUseUnPrice)
                                .ForEach(p =>
                                {
                                    // Lines with an electronic-scale barcode are repriced only
                                    // when SysConfig.ElecIsDiscount is on.
                                    if ((p.elecBar && SysConfig.ElecIsDiscount) || (!p.elecBar))
                                    {
                                        decimal vipPrice = GetVipPriceAPI(objCust, p);
                                        SetVipPriceAPI(p, vipPrice, objCust);
                                    }
                                });
                            }



                            if (objCust.discountType == "2")
                            {
                                // The rate must lie in (0, 100]. A rate of 0 or 120 leaves every
                                // price unchanged.
                                if (objCust.discountRate > 0 && objCust.discountRate <= nRoundTo3)
                                {
                                    objLst
                                   .FindAll(p => (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")) && p.isDiscount == false && p.isDiscountAmount == false && p.singleDiscPrice == 0 && (!p.freeGoods) && !p.isUseUnPrice)
                                   .ForEach(p =>
                                   {
                                       if ((p.elecBar && SysConfig.ElecIsDiscount) || (!p.elecBar))
                                       {
                                           // Example: retail 20 at rate 85 gives 17.
                                           // GetCustPriceAPI may then put retail back when the
                                           // balance rule applies.
                                           decimal price = ConvertData.GetDecimalValue(p.retailPrice * objCust.discountRate / nRoundTo3);

                                           price = GetCustPriceAPI(objCust, p, price, SalesStatusEnum.Common);

                                           SetVipPriceAPI(p, price, objCust);
                                       }
                                   });
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty wholesale tier defaults to "1". The default is written onto the
                        // caller's customer object, so it stays there.
                        if (string.IsNullOrEmpty(objCust.wholePriceType))
                        {
                            objCust.wholePriceType = "1";
                        }

                        //批发价特价商品不变价格
                        objLst
                             .FindAll(p => (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")) && p.singleDiscPrice == 0 && (!p.freeGoods) && !p.isUseUnPrice)
                             .ForEach(p =>
                             {
                                 if ((p.elecBar && SysConfig.ElecIsDiscount) || (!p.elecBar))
                                 {
                                     decimal price = GetWholePriceAPI(objCust, p);
                                     p.retailPrice = price;
                                     p.orgSalesPrice = price;
                                     p.shopSalesPrice = price;
                                     p.salesPrice = price;
                                     p.sellingPrice = price;
                                 }
                             });

                    }
                }
                else
                {
                    // With no customer, VIP flags and amounts are cleared and all sale price
                    // fields are reset to retailPrice.
                    objLst.FindAll(p => p.itemType != "S" || (p.itemType == "S" && p.define5 == "0"))
                        .ForEach(p =>
                        {
                            p.vIPDiscAmt = 0;
                            p.orgSalesPrice = p.shopSalesPrice = p.sellingPrice = p.salesPrice = p.retailPrice;
                            p.isVIPDiscount = false;
                        });


                    // In wholesale mode lines without a single discount price are then set to
                    // wholePrice1, with 0 when that is null.
                    if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.WholesaleMarket)
                    {
                        objLst
                          .FindAll(p => p.singleDiscPrice == 0 && (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")))
                          .ForEach(p =>
                          {
                              p.retailPrice = p.orgSalesPrice = p.shopSalesPrice = p.sellingPrice = p.salesPrice = p.wholePrice1.GetValueOrDefault();
                          });
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the chosen price into the four sale price fields. With a customer, the discount
        /// amount is retail minus that price. Retail 20 and price 17 give 3 and isVIPDiscount true.
        /// A price above retail gives a negative amount, and equal prices give 0 and false.
        /// </summary>
        public static void SetVipPriceAPI(TableSalesDetailMaster p, decimal nVipPrice, CustMaster cust)
        {
            p.orgSalesPrice = nVipPrice;
            p.salesPrice = nVipPrice;
            p.sellingPrice = nVipPrice;
            p.shopSalesPrice = nVipPrice;
            if (cust != null)
            {
                p.isVIPDiscount = (p.retailPrice == nVipPrice ? false : true);
                p.vIPDiscAmt = p.retailPrice - nVipPrice;
            }
            else
            {
                p.isVIPDiscount = false;
                p.vIPDiscAmt = 0.00M;
            }
        }

        /// <summary>
        /// Maps discountType to a price source. "0" gives retail, "1" vipprice, "2" the retail
        /// percentage, and "3" to "6" vipprice2 to vipprice5, with null tiers read as 0. Any other
        /// type leaves 0. The result then passes through the balance rule in GetCustPriceAPI.
        /// </summary>
        public static decimal GetVipPriceAPI(CustMaster cust, TableSalesDetailMaster p)
        {
            int nRoundTo3 = 100;
            decimal price = 0;
            if (cust.discountType == "0")
            {
                price = DataParse.GetDecimal(p.retailPrice);
            }

            if (cust.discountType == "1")
            {
                price = DataParse.GetDecimal(p.vipprice);
            }

            if (cust.discountType == "2")
            {
                // Example: retail 12.50 at rate 80 gives 12.50 × 80 / 100 = 10.
                price = ConvertData.GetDecimalValue(p.retailPrice * cust.discountRate / nRoundTo3);
            }
            if (cust.discountType == "3")
            {
                price = p.vipprice2.GetValueOrDefault();
            }

            if (cust.discountType == "4")
            {
                price = p.vipprice3.GetValueOrDefault();
            }

            if (cust.discountType == "5")
            {
                price = p.vipprice4.GetValueOrDefault();
            }

            if (cust.discountType == "6")
            {
                price = p.vipprice5.GetValueOrDefault();
            }

            price = GetCustPriceAPI(cust, p, price, SalesStatusEnum.Common);
            return price;
        }

        /// <summary>
        /// Maps wholePriceType "1" to "5" onto wholePrice1 to wholePrice5, with null tiers read as
        /// 0. Any other value leaves 0 before the balance rule runs.
        /// </summary>
        public static decimal GetWholePriceAPI(CustMaster cust, TableSalesDetailMaster p)
        {
            decimal price = 0;
            if (cust.wholePriceType == "1")
            {
                price = p.wholePrice1.GetValueOrDefault();
            }

            if (cust.wholePriceType == "2")
            {
                price = p.wholePrice2.GetValueOrDefault();
            }

            if (cust.wholePriceType == "3")
            {
                price = p.wholePrice3.GetValueOrDefault();
            }

            if (cust.wholePriceType == "4")
            {
                price = p.wholePrice4.GetValueOrDefault();
            }

            if (cust.wholePriceType == "5")
            {
                price = p.wholePrice5.GetValueOrDefault();
            }

            price = GetCustPriceAPI(cust, p, price, SalesStatusEnum.WholesaleMarket);
            return price;
        }

        /// <summary>
        /// Returns nPrice unchanged unless the store system code is set, IsBaseNoVNDiscout is on
        /// and the customer's recharge balance is zero or below. In that case the retail price
        /// replaces the member or wholesale price and the fallback is logged.
        /// </summary>
        private static decimal GetCustPriceAPI(CustMaster objCust, TableSalesDetailMaster p, decimal nPrice, SalesStatusEnum salesStatus)
        {
            decimal price = nPrice;
            //会员卡余额为零时不享受零售价/会员价/批发价
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (SysConfig.GetInstance().G_BaseParamConfig.IsBaseNoVNDiscout && objCust.ttlUseRecharge <= 0)
                {
                    // Common sales use retailPrice. Wholesale uses orgRetailPrice, because the
                    // wholesale path overwrites retailPrice.
                    price = salesStatus == SalesStatusEnum.Common ? DataParse.GetDecimal(p.retailPrice) : DataParse.GetDecimal(p.orgRetailPrice); ;
                    Log.SaveLogByBusiness("会员卡号:" + objCust.custCode + ",余额为零,不享受会员价/批发价,按零售价销售！");
                }
            }
            return price;
        }

        #endregion


        #region 电子称销售='

        /// <summary>
        /// Runs the demagnetizer on a background thread, so the method returns at once and the wait
        /// does not block the UI. The thread opens the configured port, sends the open command,
        /// waits, then sends the close command. Nothing happens unless both switches are off, or
        /// any of the four port settings is empty.
        /// </summary>
        public static void OpenDemagnetizing()
        {
            if (SysConfig.GetInstance().G_hardwareConfig.OpenDemagnetizing || SysConfig.GetInstance().G_hardwareConfig.OpenXcScanDegen)
            {
                //消磁开关需要打开并且配置正确
                new Thread(() =>
                {
                    SerialPort sp = null;
                    try
                    {
                        string port = SysConfig.GetInstance().G_hardwareConfig.LinkXcPort;
                        string baud = SysConfig.GetInstance().G_hardwareConfig.LinkXcBaudrate;
                        string xctype = SysConfig.GetInstance().G_hardwareConfig.LinkXcControllerType;
                        string xctime = SysConfig.GetInstance().G_hardwareConfig.LinkXcConnectTime;

                        if (!string.IsNullOrEmpty(port) && !string.IsNullOrEmpty(baud) && !string.IsNullOrEmpty(xctype) && !string.IsNullOrEmpty(xctime))
                        {
                            // A non-numeric baud rate makes int.Parse throw. The exception is
                            // caught and logged, and the finally block still runs.
                            sp = new SerialPort(port, int.Parse(baud), Parity.None, 8, StopBits.One);
                            if (!sp.IsOpen)
                            {
                                sp.Open();
                                sp.ReceivedBytesThreshold = 1;
                                sp.Write(OpenSends, 0, OpenSends.Length);
                                int nxcttime = 0;
                                int.TryParse(xctime, out nxcttime);
                                // The wait is clamped: an unparsable value, 0 or below, or 3600
                                // and above becomes 5 seconds. For example, "10" waits 10 seconds
                                // and "abc" waits 5.
                                if (nxcttime <= 0 || nxcttime >= 3600)
                                {
                                    nxcttime = 5;
                                }
                                Thread.Sleep(nxcttime * 1000);
                                sp.Write(CloseSends, 0, CloseSends.Length);
                                Log.SaveLogByElec(string.Format("已发送消磁指令！ {0}秒后自动发送关闭消磁指令！", xctime));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByElec(ex.Message.ToString());
                    }
                    finally
                    {

                        // The port is closed and disposed whether or not the writes succeeded.
                        if (sp != null)
                        {
                            sp.Close();
                            sp.Dispose();
                            sp = null;
                        }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// 称重打印标签调用
        /// </summary>
        /// <param name="CurrentSalesCommmon"></param>
        public void doPrintWeight(List<SalesDetailMaster> CurrentSalesCommmon)
        {
            // Instance method, unlike the static helpers above. A null list prints nothing.
            if (CurrentSalesCommmon == null)
            {
                return;
            }

            List<ItemMaster> listPrint = new List<ItemMaster>();

            foreach (SalesDetailMaster p in CurrentSalesCommmon)
            {
                // Only lines with MeasureFlag "Z" become label items. If there are none, the empty
                // list still goes to the printer call below.
                if (p.MeasureFlag == "Z")
                {
                    ItemMaster objPrint = new ItemMaster();
                    objPrint.IsStock = p.IsStock;
                    objPrint.ItemCode = p.ItemCode;
                    objPrint.ItemName = p.ItemNameColorSize;
                    objPrint.Id = p.ItemId;

                    objPrint.RetailPrice = p.SalesPrice;
                    objPrint.PurchasePrice = p.CostPrice;
                    objPrint.VipPrice1 = p.VIPPrice;

                    // Nullable VIP tiers are printed as 0 when they have no value.
                    objPrint.VipPrice2 = p.VIPPrice2 == null ? 0 : Convert.ToDecimal(p.VIPPrice2);
                    objPrint.VipPrice3 = p.VIPPrice3 == null ? 0 : Convert.ToDecimal(p.VIPPrice3);
                    objPrint.VipPrice4 = p.VIPPrice4 == null ? 0 : Convert.ToDecimal(p.VIPPrice4);
                    objPrint.VipPrice5 = p.VIPPrice5 == null ? 0 : Convert.ToDecimal(p.VIPPrice5);

                    objPrint.grossWeight = p.grossWeight;

                    // In wholesale mode the first wholesale tier on the label takes the line's
                    // RetailPrice, and the other tiers default to 0.
                    if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.WholesaleMarket)
                    {
                        objPrint.WholePrice1 = p.RetailPrice;
                        objPrint.WholePrice2 = p.WholePrice2.GetValueOrDefault();
                        objPrint.WholePrice3 = p.WholePrice3.GetValueOrDefault();
                        objPrint.WholePrice4 = p.WholePrice4.GetValueOrDefault();
                        objPrint.WholePrice5 = p.WholePrice5.GetValueOrDefault();
                    }

                    objPrint.ItemType = p.ItemType;
                    objPrint.MeasureFlag = p.MeasureFlag;
                    objPrint.BrandId = p.BrandId;
                    objPrint.CategoryId = p.CategoryId;
                    objPrint.ImageName = p.PicPath;
                    objPrint.UnPrice = p.UnPrice;
                    objPrint.UnQuantity = p.UnQuantity;
                    objPrint.IsLabelPrint = p.IsLabelPrint;
                    objPrint.IsEnjoyVIPPrice = p.IsEnjoyVIPPrice;
                    objPrint.PYCode = p.PYCode;
                    objPrint.Remark = p.ItemRemark;

                    //积分信息
                    objPrint.DeductType = p.DeductType;
                    objPrint.DeductValue = p.DeductValue;
                    objPrint.IsPoint = p.IsPoint;
                    objPrint.PointValue = p.PointValue;

                    objPrint.CateName = p.CategoryName;
                    objPrint.BrandName = p.BrandName;
                    objPrint.VendorId = p.VendorId;
                    objPrint.VendorName = p.VendorName;
                    objPrint.Specification = p.Specificateion;
                    objPrint.SelfNum = p.SelfNum;


                    objPrint.SourceGoodsId = p.SourceGoodsId;
                    objPrint.IsInventory = p.IsInventory;

                    //自定义字段
                    objPrint.userDefined1 = p.userDefined1;
                    objPrint.userDefined2 = p.userDefined2;
                    objPrint.userDefined3 = p.userDefined3;
                    objPrint.userDefined4 = p.userDefined4;
                    objPrint.userDefined5 = p.userDefined5;

                    //扣率信息
                    if (!string.IsNullOrEmpty(p.shoppeId))
                    {
                        objPrint.shoppeId = p.shoppeId;
                        objPrint.shoppeNo = p.shoppeNo;
                        objPrint.shoppeName = p.shoppeName;
                        objPrint.lyRate = p.lyRate;
                    }

                    objPrint.ReturnDynamicAttrList = p.DynamicAttrList;

                    objPrint.Define3 = p.Define3;
                    objPrint.SpuId = p.SpuId;

                    // Both SumSalesQty and OrgPrice1 carry the sold quantity.
                    objPrint.SumSalesQty = p.SalesQty;
                    objPrint.UnitName = p.UnitName;
                    objPrint.OrgPrice1 = p.SalesQty;
                    // The label shows the line amount, not the unit price. It is rounded by
                    // ParamBLL's label rule and then by Math.Round to 2 places, which on decimal
                    // uses round-half-to-even.
                    decimal price = p.SalesAmt;
                    string roundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    SRoundType srountdType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    decimal labelPrice = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(price, roundtype, srountdType), 2);
                    objPrint.Price = labelPrice;

                    listPrint.Add(objPrint);
                }

            }


            #region 新增选择当前条码指定小数位标签打印

            // Maps the power-of-ten scale setting to its exponent: 10 gives 1 and so on up to
            // 100000, which gives 5. Any other setting leaves 10. The value is passed as
            // PrintCount to every printer call.
            int place = SysConfig.LinkElecZLPlace;
            int PrintCount = 10;
            if (place == 10)
            {
                PrintCount = 1;
            }
            else if (place == 100)
            {
                PrintCount = 2;
            }
            else if (place == 1000)
            {
                PrintCount = 3;
            }
            else if (place == 10000)
            {
                PrintCount = 4;
            }
            else if (place == 100000)
            {
                PrintCount = 5;
            }
            #endregion



            // Printer exceptions are swallowed without logging.
            try
            {
                // A ".grf" template only constructs FrmCommonPrint with the list and disposes it
                // at once. Otherwise PrintZhiLing "1" sends weight print commands, "2" prints
                // through the YK label routine, and any other value uses the default weight print.
                if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                {
                    using (FrmCommonPrint f = new FrmCommonPrint(listPrint, PrintCount))
                    {

                    }
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                    {
                        CommonPrintItem.doWeightPrintCmd(listPrint, CommonPrintItem.OperationType.Sales, PrintCount);

                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                    {
                        CommonPrintItem.doYKPrintItemLabel(listPrint, CommonPrintItem.OperationType.Sales, PrintCount);
                    }
                    else
                    {
                        CommonPrintItem.doWeightPrint(listPrint, CommonPrintItem.OperationType.Sales, PrintCount);
                    }

                }
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// 商品称重超时手动删除商品时进行修改次卡使用记录和状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="status"></param>
        public static void CustTimeDeductionAmtAUpdate(string id, string status)
        {
            // Passes the id and status to UpdateLogByKitDocyc. A non-empty return is treated as
            // error text and logged, and exceptions are swallowed.
            try
            {
                string _updteId = id;
                string _Status = status;
                string thmsg = BLog.GetInstance().UpdateLogByKitDocyc(_updteId, _Status);
                if (!string.IsNullOrEmpty(thmsg))
                {
                    Log.SaveLogByError("次卡抵扣购物车商品金额修改:" + thmsg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 销售价与成本价对比，判断销售价格是否高于成本价，true 可以进行销售，false 不能进行销售
        /// </summary>
        /// <param name="retailPrice"></param>
        /// <param name="costPrice"></param>
        /// <returns></returns>
        public static bool SalesPriceIsLowCostPrice(decimal retailPrice, decimal costPrice)
        {
            // Returns false only when the config exists, the check is enabled and the price is
            // strictly below cost; the user is then shown a message. A price equal to cost passes:
            // 10 against cost 10 gives true, while 9.99 gives false. A missing config always
            // passes.
            bool IsSales = true;
            if (SysConfig.GetInstance().G_BaseParamConfig != null && SysConfig.GetInstance().G_BaseParamConfig.SalesPriceIsLowCostPrice)
            {
                if (retailPrice < costPrice)
                {
                    DrasaRiaMessageBox.ShowMsg("当前销售金额不允许低于成本价！\r\n请到：其他-参数设置-设置！");
                    IsSales = false;
                }
            }
            return IsSales;
        }
    }
}
