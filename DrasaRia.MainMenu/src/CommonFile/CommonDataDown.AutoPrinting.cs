/*
 * Automatic label and receipt printing for takeaway orders and app-requested item labels. For app
 * labels, today's unprinted label records for the current store are fetched from the server and
 * enriched with item fields looked up by Id. They are then converted to printable items, restored
 * to the server's order, printed as big or small tags, and reported back as processed. For
 * takeaway orders, one routine receipt-prints newly waiting orders once each, using a shared list
 * of order ids. Another reprints orders left in a shared pending list that have no print record in
 * the database for today. Each routine runs under its own lock, and most failures are logged
 * rather than thrown.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DrasaRia.MainMenu.CommonFile
{
    public partial class CommonDataDown
    {
        #region 外卖接单自动打印
        /// <summary>
        /// 设置销售单明细(价签替代版)
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        private List<SalesDetailMaster> SetSalesDetailReplacePF(List<API.salesDetail> detail)
        {
            // The result has one entry per input row, in the same order; an empty input gives an
            // empty list.
            List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>();
            for (int i = 0; i < detail.Count; i++)
            {
                // Price, quantity and amount strings go through DataParse, so each text value from
                // the API becomes a decimal or int here.
                SalesDetailMaster salesDe = new SalesDetailMaster();
                salesDe.id = detail[i].id;
                salesDe.SalesNo = detail[i].salesNo;
                salesDe.ItemName = detail[i].itemName;
                salesDe.CreatedTime = detail[i].createdTime;
                salesDe.RetailPrice = DataParse.GetDecimal(detail[i].retailPrice);
                salesDe.VIPPrice = DataParse.GetDecimal(detail[i].vipprice);
                salesDe.SalesPrice = DataParse.GetDecimal(detail[i].salesPrice);
                salesDe.SalesQty = DataParse.GetDecimal(detail[i].salesQty);
                salesDe.SalesAmt = DataParse.GetDecimal(detail[i].salesAmt);
                salesDe.LineNo = DataParse.GetInt(detail[i].lineNo);
                salesDe.ItemCode = detail[i].itemCode;
                salesDe.ItemId = detail[i].itemId;
                salesDe.ReturnQty = detail[i].returnQty;
                salesDe.ItemType = detail[i].itemType;
                salesDe.IsStock = detail[i].IsStock;
                salesDe.CostPrice = DataParse.GetDecimal(detail[i].costPrice);
                salesDe.CategoryId = detail[i].categoryId;
                salesDe.CategoryName = detail[i].categoryName;
                salesDe.BrandId = detail[i].brandId;
                salesDe.BrandName = detail[i].brandName;
                salesDe.VendorId = detail[i].vendorId;
                salesDe.VendorName = detail[i].vendorName;
                salesDe.UnitName = detail[i].unitName;
                salesDe.SelfNum = detail[i].selfNum;
                salesDe.Specificateion = detail[i].specificateion;
                salesDe.PrintRemark1 = detail[i].printRemark1;
                // This overwrites the LineNo parsed above, so the final line number is the 1-based
                // position in the input list, not the value the API sent.
                salesDe.LineNo = i + 1;
                lstSalesDetail.Add(salesDe);
            }
            // The list is newly built, so later changes to it do not touch the API objects.
            return lstSalesDetail;
        }
        /// <summary>
        /// 接口返回的副标签打印记录
        /// </summary>
        List<API.ReturnPrintItemMaster> lstItemMaster { get; set; }
        /// <summary>
        /// 设置app副标签打印
        /// </summary>
        private void SetAutomaticAppPrintBQ()
        {
            // Any exception from fetching, looking up, printing or reporting state ends the run
            // and is only logged in the catch below; records that were not reported stay unprinted
            // on the server and come back on the next fetch.
            try
            {
                // The lock is held for the whole fetch, print and state update, so two runs cannot
                // print the same batch at once.
                lock (lockAppPrint)
                {

                    //通过接口获取到副标签打印记录
                    List<API.ReturnPrintItemMaster> lstItemspp = GetAppBQPrintList();
                    // A null result (request failed or a non-"0" code) and an empty list both end
                    // the run with nothing printed.
                    if (lstItemspp != null && lstItemspp.Count > 0)
                    {
                        //处理接口返回的数据
                        string strItemId = "";
                        // Builds a quoted, comma-separated id list; ids A, B and C become
                        // 'A','B','C', with no comma after the last one.
                        for (int i = 0; i < lstItemspp.Count; i++)
                        {
                            if (i == lstItemspp.Count - 1)
                            {
                                strItemId += "'" + lstItemspp[i].Id + "'";
                            }
                            else
                            {
                                strItemId += "'" + lstItemspp[i].Id + "',";
                            }
                        }
                        // With at least one record this string holds at least a pair of quotes, so
                        // this return is only reached if the loop adds nothing.
                        if (string.IsNullOrEmpty(strItemId))
                        {
                            return;
                        }
                        //通过Id获取到需要打印的商品信息
                        List<ItemMaster> lstItemMasterData = new List<ItemMaster>();
                        // The whole quoted list goes in one call, and the Data of the returned
                        // result is read directly, so a null result object would throw into the
                        // catch below.
                        lstItemMasterData = ItemBLL.getInstance().GetResultMoudlePrint(strItemId).Data;
                        // For each server record, the first local item with the same Id supplies
                        // its component, grade, extra material, vendor, promotion price, unit and
                        // user-defined fields; records with no match keep what the server sent.
                        for (int i = 0; i < lstItemspp.Count; i++)
                        {
                            if (lstItemMasterData != null && lstItemMasterData.Count > 0)
                            {
                                for (int j = 0; j < lstItemMasterData.Count; j++)
                                {
                                    // Ids are compared as exact strings, with no trimming or case
                                    // folding.
                                    if (lstItemspp[i].Id == lstItemMasterData[j].Id)
                                    {
                                        lstItemspp[i].component = lstItemMasterData[j].component;
                                        lstItemspp[i].grade = lstItemMasterData[j].grade;
                                        lstItemspp[i].plusMaterial = lstItemMasterData[j].plusMaterial;
                                        lstItemspp[i].VendorName = lstItemMasterData[j].VendorName;
                                        lstItemspp[i].PromDiscPrice = lstItemMasterData[j].PromDiscPrice;
                                        lstItemspp[i].VendorCode = lstItemMasterData[j].VendorCode;
                                        lstItemspp[i].UnitName = lstItemMasterData[j].UnitName;
                                        lstItemspp[i].userDefined1 = lstItemMasterData[j].userDefined1;
                                        lstItemspp[i].userDefined2 = lstItemMasterData[j].userDefined2;
                                        lstItemspp[i].userDefined3 = lstItemMasterData[j].userDefined3;
                                        lstItemspp[i].userDefined4 = lstItemMasterData[j].userDefined4;
                                        lstItemspp[i].userDefined5 = lstItemMasterData[j].userDefined5;
                                        // Stops at the first match, so if the local lookup returns
                                        // duplicate Ids only the first one is used.
                                        break;
                                    }
                                }
                            }
                        }
                        //将数据设置为打印数据源
                        List<ItemMaster> lstPrint = SetPrintItem(lstItemMaster);

                        // lstPrint was built from the lstItemMaster property, which
                        // GetAppBQPrintList set to the same list object it returned as lstItemspp,
                        // so the fields merged above are carried into it. SetPrintItem never
                        // returns null, so this branch is always taken.
                        if (lstPrint != null)
                        {
                            //根据传入id顺序重新组织数据
                            string[] arrStr = strItemId.Split(',');
                            // Split always returns at least one element, so this check always
                            // passes once the branch is reached.
                            if (arrStr != null && arrStr.Length > 0)
                            {
                                for (int i = 0; i < arrStr.Length; i++)
                                {
                                    // Removes the quotes added above, so 'B' becomes B before it
                                    // is compared with the item Id.
                                    string strId = arrStr[i].Replace("'", "");
                                    for (int j = 0; j < lstPrint.Count; j++)
                                    {
                                        if (lstPrint[j].Id == strId)
                                        {
                                            // Gives each item the 1-based position of its Id in
                                            // the request order; with ids 'B','A', item B gets 1
                                            // and item A gets 2. Only the first item with a given
                                            // Id is renumbered, and others keep the LineNo
                                            // converted from the server record.
                                            lstPrint[j].LineNo = i + 1;
                                            break;
                                        }
                                    }
                                }
                                // OrderBy is stable, so items with equal LineNo keep their
                                // relative order.
                                lstPrint = lstPrint.OrderBy(p => p.LineNo).ToList();
                            }
                            // Every record in lstPrint gets a state entry, whether it goes to the
                            // big or the small tag list.
                            List<API.PrintBQStateUpdate> lstState = new List<API.PrintBQStateUpdate>();
                            List<ItemMaster> lstBD = new List<ItemMaster>();
                            List<ItemMaster> lstSD = new List<ItemMaster>();
                            // The KGPrice setting is read once per run and picks the third
                            // argument passed to every tag print call below.
                            string strItemPrintType = SysConfig.GetInstance().SysINIData.KGPrice;
                            for (int i = 0; i < lstPrint.Count; i++)
                            {
                                // Only a printType of exactly "0" counts as a big tag; any other
                                // value, including null or empty, goes to the small tag list.
                                if (lstPrint[i].printType == "0")
                                {
                                    //大标
                                    lstBD.Add(lstPrint[i]);
                                }
                                else
                                {
                                    //小标
                                    lstSD.Add(lstPrint[i]);
                                }
                                // The state entry is keyed by printId, the id of the print record,
                                // not by the item Id used for matching above.
                                API.PrintBQStateUpdate pbs = new API.PrintBQStateUpdate();
                                pbs.id = lstPrint[i].printId;
                                // Status 2 is set for every record before printing starts, and the
                                // list is sent only after both print calls return. If a print call
                                // throws, no state is reported.
                                pbs.procStatus = 2;
                                pbs.procRemark = "";
                                lstState.Add(pbs);
                            }
                            #region  打印价签
                            // Only a KGPrice of exactly "1" passes true as the third argument; any
                            // other value passes false. Otherwise both branches match: big tags
                            // print first with true as the second argument, then small tags with
                            // false, each with a count of 1 and the same option array.
                            if (strItemPrintType == "1")
                            {
                                if (lstBD != null && lstBD.Count > 0)
                                {
                                    // Called only when the list has items, so an empty big or
                                    // small group never reaches the print routine.
                                    CommonPrintItem.doTagImportPrint(lstBD, true, true, 1, new string[] { "yms" });
                                }
                                if (lstSD != null && lstSD.Count > 0)
                                {
                                    CommonPrintItem.doTagImportPrint(lstSD, false, true, 1, new string[] { "yms" });
                                }
                            }
                            else
                            {
                                // Same calls as above with false as the third argument.
                                if (lstBD != null && lstBD.Count > 0)
                                {
                                    CommonPrintItem.doTagImportPrint(lstBD, true, false, 1, new string[] { "yms" });
                                }
                                if (lstSD != null && lstSD.Count > 0)
                                {
                                    CommonPrintItem.doTagImportPrint(lstSD, false, false, 1, new string[] { "yms" });
                                }
                            }
                            #endregion
                            //更新副标签打印状态
                            SetAppBQPrintState(lstState);
                        }
                    }
                }
            }
            catch (Exception exl)
            {
                // Only the message is logged, so the stack trace of the failure is lost.
                Log.SaveLogByError(exl.Message);
            }
        }
        /// <summary>
        /// 更新app副标签打印状态
        /// </summary>
        /// <param name="lstPrintBQState"></param>
        private void SetAppBQPrintState(List<API.PrintBQStateUpdate> lstPrintBQState)
        {
            // The catch only rethrows, so any exception, including a null result object, passes to
            // the caller's catch.
            try
            {
                ResultModel<API.ResultComDataBinDing> resultModel = null;
                // All state entries of one run go to the server in one call.
                resultModel = ItemCommealBLL.GetInstance().UpdatePrintState(lstPrintBQState);
                //如果有异常提示则记录异常提示
                if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                {
                    Log.SaveLogByError(resultModel.ErrorMessage);
                }
                // Failure is only logged; the records are not retried here, so any that stay
                // unprinted on the server are fetched again by a later run.
                if (!resultModel.IsSuccess || resultModel.Data == null || !resultModel.Data.code.Equals("0"))
                {
                    Log.SaveLogByError("更新销售单打印次数失败!");
                }
            }
            catch
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// 获取app副标签打印记录
        /// (后来的优化接口，用于打印未打印的商品)
        /// </summary>
        /// <returns></returns>
        private List<API.ReturnPrintItemMaster> GetAppBQPrintList()
        {
            // The catch only rethrows, so request and JSON errors reach SetAutomaticAppPrintBQ and
            // are logged there.
            try
            {
                //获取开始时间结束时间
                long ltDate = Common.Utils.ConvertDataTimeToLong(Convert.ToDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 00:00:00"));
                // The first 10 characters of the current date-time string are the date part; with
                // the times 00:00:00 and 23:59:59 appended, the two values cover the whole current
                // day, converted to the long form the service expects.
                long ltDateEnd = Common.Utils.ConvertDataTimeToLong(Convert.ToDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59"));
                // The request below passes an empty first argument, the current store's Id, 0 to
                // ask for unprinted records, and the day's start and end.
                ResultModel<API.ResultComDataBinDing> resultModel = null;
                //saveTime有值不为 0，saveTime 查询条件生效。saveTime无值或者为0. saveTime 查询条件无效
                //(资料保存) 查询字段.0. 未打印。 1. 已打印
                //0表示查询未打印1表示查询已经保存过的(资料保存)所以在此参数为0
                resultModel = ItemCommealBLL.GetInstance().GetAppPrintBQ("", SysConfig.GetInstance().G_StoreInfo.Id, 0, ltDate, ltDateEnd);
                //如果有异常提示则显示异常提示
                if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                {
                    // The error text is shown in a message box even on this automatic path, and
                    // the code below still runs.
                    DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage);
                }
                // A record list is returned only when the call succeeded, data is present and the
                // code is exactly "0"; in any other case the method returns null.
                if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code.Equals("0"))
                {
                    API.ResultComDataBinDing d = resultModel.Data;
                    JsonFile<List<API.ReturnPrintItemMaster>> json = new JsonFile<List<API.ReturnPrintItemMaster>>();
                    // The JSON string in data is parsed into the list and stored in the
                    // lstItemMaster property, and the same list object is returned, so the
                    // caller's changes to it are visible through the property.
                    lstItemMaster = json.GetInstanceByStr(d.data);
                    return lstItemMaster;
                }


                // Null here, not an empty list, tells the caller that the request did not give
                // usable data.
                return null;
            }
            catch
            {
                // A bare throw passes the original exception and stack trace to the caller.
                throw;
            }
        }
        /// <summary>
        /// 转换数据源
        /// </summary>
        /// <param name="lstItemMaster"></param>
        /// <returns></returns>
        private List<ItemMaster> SetPrintItem(List<API.ReturnPrintItemMaster> lstItemMaster)
        {
            // A null or empty input gives this empty list, never null.
            List<ItemMaster> lstItem = new List<ItemMaster>();
            // Copies each API record into a new ItemMaster field by field, in input order, with
            // one output item per input record.
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                for (int i = 0; i < lstItemMaster.Count; i++)
                {
                    ItemMaster item = new ItemMaster();
                    item.Id = lstItemMaster[i].Id;
                    item.printId = lstItemMaster[i].printId;
                    item.StoreId = lstItemMaster[i].StoreId;
                    item.ItemCode = lstItemMaster[i].ItemCode;
                    item.ItemName = lstItemMaster[i].ItemName;
                    item.FullName = lstItemMaster[i].FullName;
                    item.PYCode = lstItemMaster[i].PYCode;
                    item.Specification = lstItemMaster[i].Specification;
                    item.UnitId = lstItemMaster[i].UnitId;
                    item.UnitName = lstItemMaster[i].UnitName;
                    item.PlaceOrigin = lstItemMaster[i].PlaceOrigin;
                    item.CategoryId = lstItemMaster[i].CategoryId;
                    item.BrandId = lstItemMaster[i].BrandId;
                    // Numeric fields sent as text go through DataParse to decimal or int; other
                    // fields are assigned as they are.
                    item.PurchasePrice = DataParse.GetDecimal(lstItemMaster[i].PurchasePrice);
                    item.RetailPrice = DataParse.GetDecimal(lstItemMaster[i].RetailPrice);
                    item.PromDiscPrice = DataParse.GetDecimal(lstItemMaster[i].PromDiscPrice);
                    item.MinPrice = DataParse.GetDecimal(lstItemMaster[i].MinPrice);
                    item.VipPrice1 = DataParse.GetDecimal(lstItemMaster[i].VipPrice1);
                    item.VipPrice2 = DataParse.GetDecimal(lstItemMaster[i].VipPrice2);
                    item.VipPrice3 = DataParse.GetDecimal(lstItemMaster[i].VipPrice3);
                    item.VipPrice4 = DataParse.GetDecimal(lstItemMaster[i].VipPrice4);
                    item.VipPrice5 = DataParse.GetDecimal(lstItemMaster[i].VipPrice5);
                    item.IsDiscount = lstItemMaster[i].IsDiscount;
                    item.ItemType = lstItemMaster[i].ItemType;
                    item.PackFactor = DataParse.GetDecimal(lstItemMaster[i].PackFactor);
                    item.DeductType = lstItemMaster[i].DeductType;
                    item.DeductValue = DataParse.GetDecimal(lstItemMaster[i].DeductValue);
                    item.ValidityDays = DataParse.GetDecimal(lstItemMaster[i].ValidityDays);
                    item.Status = lstItemMaster[i].Status;
                    item.IsColorSize = lstItemMaster[i].IsColorSize;
                    item.FirstWord = lstItemMaster[i].FirstWord;
                    item.Remark = lstItemMaster[i].Remark;
                    item.IsStock = DataParse.GetInt(lstItemMaster[i].IsStock);
                    item.MeasureFlag = lstItemMaster[i].MeasureFlag;
                    item.ImageName = lstItemMaster[i].ImageName;
                    item.ImagePath = lstItemMaster[i].ImagePath;
                    item.ProductionDate = lstItemMaster[i].ProductionDate;
                    item.IsPoint = lstItemMaster[i].IsPoint;
                    item.PointValue = DataParse.GetInt(lstItemMaster[i].PointValue);
                    item.CreatedTime = lstItemMaster[i].CreatedTime;
                    item.CreatedBy = lstItemMaster[i].CreatedBy;
                    item.LastUpdateTime = lstItemMaster[i].LastUpdateTime;
                    item.LastUpdateBy = lstItemMaster[i].LastUpdateBy;
                    // The LineNo converted here is later replaced with the request position by
                    // SetAutomaticAppPrintBQ, except for duplicate Ids.
                    item.LineNo = DataParse.GetInt(lstItemMaster[i].LineNo);
                    item.InitStock = DataParse.GetDecimal(lstItemMaster[i].InitStock);
                    item.MinStock = DataParse.GetDecimal(lstItemMaster[i].MinStock);
                    item.MaxStock = DataParse.GetDecimal(lstItemMaster[i].MaxStock);
                    item.Qty = DataParse.GetDecimal(lstItemMaster[i].Qty);
                    item.CateName = lstItemMaster[i].CateName;
                    item.VendorId = lstItemMaster[i].VendorId;
                    item.Define1 = lstItemMaster[i].Define1;
                    item.Define2 = lstItemMaster[i].Define2;
                    item.Define3 = lstItemMaster[i].Define3;
                    item.Define4 = lstItemMaster[i].Define4;
                    item.IsStatus = lstItemMaster[i].IsStatus;
                    item.Pid = lstItemMaster[i].Pid;
                    item.PItemId = lstItemMaster[i].PItemId;
                    item.PageStatus = lstItemMaster[i].PageStatus;
                    item.ItemId = lstItemMaster[i].ItemId;
                    item.ItemImageName = lstItemMaster[i].ItemImageName;
                    item.UnPrice = lstItemMaster[i].UnPrice;
                    item.UnQuantity = lstItemMaster[i].UnQuantity;
                    item.IsLabelPrint = lstItemMaster[i].IsLabelPrint;
                    item.BarCode = lstItemMaster[i].BarCode;
                    item.IsEnjoyVIPPrice = lstItemMaster[i].IsEnjoyVIPPrice;
                    item.WholePrice1 = DataParse.GetDecimal(lstItemMaster[i].WholePrice1);
                    item.WholePrice2 = DataParse.GetDecimal(lstItemMaster[i].WholePrice2);
                    item.WholePrice3 = DataParse.GetDecimal(lstItemMaster[i].WholePrice3);
                    item.WholePrice4 = DataParse.GetDecimal(lstItemMaster[i].WholePrice4);
                    item.WholePrice5 = DataParse.GetDecimal(lstItemMaster[i].WholePrice5);
                    item.Color = lstItemMaster[i].Color;
                    item.Size = lstItemMaster[i].Size;
                    item.OrgPrice1 = DataParse.GetDecimal(lstItemMaster[i].OrgPrice1);
                    item.BrandName = lstItemMaster[i].BrandName;
                    item.VendorName = lstItemMaster[i].VendorName;
                    item.VendorCode = lstItemMaster[i].VendorCode;
                    item.SpuCode = lstItemMaster[i].SpuCode;
                    item.SpuId = lstItemMaster[i].SpuId;
                    item.SuperviseCode = lstItemMaster[i].SuperviseCode;
                    item.CateCode = lstItemMaster[i].CateCode;
                    item.SelfNum = lstItemMaster[i].SelfNum;
                    item.component = lstItemMaster[i].component;
                    item.grade = lstItemMaster[i].grade;
                    item.plusMaterial = lstItemMaster[i].plusMaterial;
                    item.userDefined1 = lstItemMaster[i].userDefined1;
                    item.userDefined2 = lstItemMaster[i].userDefined2;
                    item.userDefined3 = lstItemMaster[i].userDefined3;
                    item.userDefined4 = lstItemMaster[i].userDefined4;
                    item.userDefined5 = lstItemMaster[i].userDefined5;
                    item.grossWeight = DataParse.GetDecimal(lstItemMaster[i].grossWeight);
                    item.lyRate = DataParse.GetDecimal(lstItemMaster[i].lyRate);
                    item.returnCancel = lstItemMaster[i].returnCancel;
                    item.shoppeId = lstItemMaster[i].shoppeId;
                    item.shoppeNo = lstItemMaster[i].shoppeNo;
                    item.shoppeName = lstItemMaster[i].shoppeName;
                    item.CustProductionDate = lstItemMaster[i].CustProductionDate;
                    item.UProductionDate = lstItemMaster[i].UProductionDate;
                    item.InternalCode = lstItemMaster[i].InternalCode;
                    item.dynamicAttr = lstItemMaster[i].dynamicAttr;
                    item.isDefault = lstItemMaster[i].isDefault;
                    item.StyleId = lstItemMaster[i].StyleId;
                    item.IsInventory = lstItemMaster[i].IsInventory;
                    item.bqPrintedTime = lstItemMaster[i].bqPrintedTime;
                    item.printNum = lstItemMaster[i].printNum;
                    item.printType = lstItemMaster[i].printType;
                    item.procStatus = lstItemMaster[i].procStatus;
                    // printId, printType and procStatus are copied as well, because the caller
                    // needs them to sort items into big and small tags and to report print state.
                    lstItem.Add(item);
                }
            }
            // Only the new ItemMaster objects are returned; the API records are not changed.
            return lstItem;
        }


        #endregion

        #region  外卖接单自动打印
        /// <summary>
        /// 开始外卖商家轮训服务
        /// </summary>
        public static void StartWebStock()
        {
            // The polling interval is in seconds and becomes milliseconds below: 10 seconds gives
            // 10000.
            int nInsP = 10;
            // The timers are static members of SocketHardwareClient, so the settings apply
            // process-wide.
            SocketHardwareClient.Timer_WebSocket.Interval = nInsP * 1000;
            // Handlers are added with +=, so each call of this method attaches them again and a
            // handler then runs once per attachment on every tick.
            SocketHardwareClient.Timer_WebSocket.Elapsed += SocketHardwareClient.Timers_Websocket_Elapsed;
            SocketHardwareClient.Timer_WebSocket.Enabled = true;

            // The start-program timer fires every 5 seconds (5000 ms).
            SocketHardwareClient.Timer_StartProgram.Interval = 1000 * 5;
            SocketHardwareClient.Timer_StartProgram.Elapsed += SocketHardwareClient.Timer_StartProgram_Elapsed;
            SocketHardwareClient.Timer_StartProgram.Enabled = true;

            // The monitor timer fires every 30 minutes: 1000 × 60 × 30 = 1,800,000 ms.
            SocketHardwareClient.Timer_monitor.Interval = 1000 * 60 * 30;
            SocketHardwareClient.Timer_monitor.Elapsed += SocketHardwareClient.Timer_monitor_Elapsed;
            SocketHardwareClient.Timer_monitor.Enabled = true;

        }

        /// <summary>
        /// 自动打印小票
        /// </summary>
        private void DJDWMPrint()
        {
            // The lock stops two runs from overlapping, so an order cannot pass the duplicate
            // check in both runs before either adds its id.
            lock (lockDJDWMPrint)
            {
                try
                {
                    // Start and end are logged only when takeaway logging is turned on.
                    if (SysConfig.GetInstance().IsWMLog)
                    {
                        Log.SaveLogBySocket("开始2分钟轮询打印外卖数据.");
                    }
                    // The inner catch logs and ends this batch, so when ReceiptOrder throws, the
                    // orders after it in the list wait for the next run.
                    try
                    {
                        //1.获取外卖接单数据
                        List<WaimaiMaster> lstWaitingOrders = GetWaitingOrders();
                        // GetWaitingOrders must return a list; a null result would throw here and
                        // be logged by the inner catch.
                        foreach (var item in lstWaitingOrders)
                        {
                            //2.最近一次下载数据中，所有订单数据
                            if (SysConfig.GetInstance().lstReceiptOrderPrint.Contains(item.orderId))
                            {
                                if (SysConfig.GetInstance().IsWMLog)
                                {
                                    Log.SaveLogByBusiness("自动接单重复单据(已打印的单据),单号:" + item.orderId);
                                }
                                // An id already in the shared printed list is skipped, so each
                                // order is receipt-printed at most once while that list holds its
                                // id.
                                continue;  //已经打印过
                            }
                            //3.接单打印
                            ReceiptOrder(item);
                            // The id is added only after ReceiptOrder returns, so an order whose
                            // printing throws is not marked and is tried again on a later run.
                            SysConfig.GetInstance().lstReceiptOrderPrint.Add(item.orderId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged, and the run continues to the end log line.
                        Log.SaveLogByError("2分钟轮询打印外卖数据出错:" + ex.Message);
                    }
                    if (SysConfig.GetInstance().IsWMLog)
                    {
                        Log.SaveLogBySocket("结束2分钟轮询打印外卖数据.");
                    }
                }
                catch (Exception el)
                {
                    // Catches failures from the logging and config calls outside the inner try.
                    Log.SaveLogByError("2分钟轮询下载外卖数据:" + el.Message);
                }
            }
        }
        /// <summary>
        /// 补打已经接单，但是没有打印的单据
        /// </summary>
        private void SetWMPrint()
        {
            // The lock is held through the 20 second wait and the whole pass, so other callers of
            // SetWMPrint wait at least that long.
            lock (lockWMPrint)
            {
                // The thread waits 20 seconds inside the lock before it checks the pending list.
                try
                {
                    //当天所有打印的单据

                    Thread.Sleep(20000);

                    // Nothing is done when the shared pending list is null or empty.
                    if (SysConfig.GetInstance().lstWMPrint != null && SysConfig.GetInstance().lstWMPrint.Count > 0)
                    {
                        //获取当天有的打印数据
                        //4. 查询today 条件 substr(createdTime,1,10) = date('now')" 备注：提示表名不能加。
                        List<WaimaiPrintMaster> lstData = ItemBLL.getInstance().GetWMPrintModelList(string.Format(" where substr(createdTime,1,10) = date('now') "), null);
                        // Today's print records are read from the database with a date filter
                        // written in the query text; the result decides which branch below runs.
                        if (lstData != null && lstData.Count > 0)
                        {
                            // Entries are removed while looping; each RemoveAt(i) is followed by i
                            // -= 1, so the item that moves into slot i is not skipped.
                            for (int i = 0; i < SysConfig.GetInstance().lstWMPrint.Count; i++)
                            {
                                //已经打印的
                                if (SysConfig.GetInstance().lstWMPrint[i].strPrintState == "1")
                                {
                                    // Entries marked printed ("1") stay in the pending list and
                                    // are skipped on every pass.
                                    continue;
                                }
                                // An entry counts as reprinted only when no record of today has an
                                // orderNo equal to its orderId.
                                if (lstData.Where(p => p.orderNo == SysConfig.GetInstance().lstWMPrint[i].orderId).ToList().Count <= 0)
                                {
                                    //没有找到要打印的单据
                                    if (SysConfig.GetInstance().IsWMLog)
                                    {
                                        Log.SaveLogByBusiness("补打前检测到数据库当天有打印数据,但是没找到单号为:"
                                        + SysConfig.GetInstance().lstWMPrint[i].orderId + "的打印数据!");
                                    }
                                    // The rules below: an order whose isPre is not "1" prints at
                                    // once. An order with isPre "1" prints only if the takeaway
                                    // settings are loaded and, for the two named logistics types,
                                    // the matching print-type setting is "0" or "1".
                                    WaimaiMaster waimaiMaster = SysConfig.GetInstance().lstWMPrint[i];

                                    #region

                                    // Entries that fail these rules stay in the pending list and
                                    // are checked again on the next pass.
                                    if (waimaiMaster.isPre == "1")
                                    {
                                        // Without loaded takeaway settings, pre-orders cannot be
                                        // checked, so they are logged and kept.
                                        if (SysConfig.GetInstance().lstWaimaiLogisticsType != null)
                                        {
                                            // Logistics types other than the two handled here
                                            // print nothing and stay in the pending list.
                                            if (waimaiMaster.LogisticsTypeEnum == WMLogisticsType.商家配送)
                                            {
                                                //立即送达，解析程序打印预计送达时
                                                if (SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "0" || SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "1")
                                                {
                                                    #region 商家配送
                                                    //15.5版本立即送达只打印一次
                                                    //InsertWMPrint插入数据库需要自动验重，如果重复则不在进行插入和打印  
                                                    if (InsertWMPrint(waimaiMaster, 3))
                                                    {
                                                        //自动打印单据
                                                        CommonBasePrint.PrintWMSales(waimaiMaster, "1");
                                                        if (SysConfig.GetInstance().IsWMLog)
                                                        {
                                                            Log.SaveLogByBusiness("轮询补打,单号:" + waimaiMaster.orderId);
                                                        }
                                                        // The entry leaves the pending list only after
                                                        // InsertWMPrint returns true and the print call
                                                        // returns.
                                                        SysConfig.GetInstance().lstWMPrint.RemoveAt(i);
                                                        i -= 1;
                                                    }
                                                    else
                                                    {
                                                        // A failed insert leaves the entry in the pending
                                                        // list, so it is tried again on the next pass.
                                                        Log.SaveLogByBusiness("轮询补打入库失败,单号:" + waimaiMaster.orderId);
                                                    }
                                                    #endregion
                                                }
                                            }
                                            else if (waimaiMaster.LogisticsTypeEnum == WMLogisticsType.到店自提)
                                            {
                                                //到店自提
                                                if (SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "0" || SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "1")
                                                {
                                                    #region 到店自提
                                                    //销售单                                
                                                    //1.验证单据是否已经打印，已经打印则不在打印
                                                    //2.数据库插入建议打印小票数据
                                                    //InsertWMPrint插入数据库需要自动验重，如果重复则不在进行插入和打印  
                                                    if (InsertWMPrint(waimaiMaster, 3))
                                                    {
                                                        //自动打印单据
                                                        CommonBasePrint.PrintWMSales(waimaiMaster, "1");
                                                        if (SysConfig.GetInstance().IsWMLog)
                                                        {
                                                            Log.SaveLogByBusiness("轮询补打,单号:" + waimaiMaster.orderId);
                                                        }
                                                        SysConfig.GetInstance().lstWMPrint.RemoveAt(i);
                                                        i -= 1;
                                                    }
                                                    else
                                                    {
                                                        Log.SaveLogByBusiness("轮询补打入库失败,单号:" + waimaiMaster.orderId);
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Logged on every pass while the settings stay null,
                                            // once for each pending pre-order.
                                            Log.SaveLogByBusiness("获取外卖参数接口返回为空:posWaimaiShopParams/getWaimaiParam");
                                        }
                                    }
                                    else
                                    {
                                        //立即送达预计送达时间为空直接打印
                                        //InsertWMPrint插入数据库需要自动验重，如果重复则不在进行插入和打印  
                                        if (InsertWMPrint(waimaiMaster, 3))
                                        {
                                            //自动打印单据
                                            CommonBasePrint.PrintWMSales(waimaiMaster, "1");
                                            if (SysConfig.GetInstance().IsWMLog)
                                            {
                                                Log.SaveLogByBusiness("轮询补打,单号:" + waimaiMaster.orderId);
                                            }
                                            SysConfig.GetInstance().lstWMPrint.RemoveAt(i);
                                            i -= 1;
                                        }
                                        else
                                        {
                                            Log.SaveLogByBusiness("轮询补打入库失败,单号:" + waimaiMaster.orderId);
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // A print record for this order already exists today, so it is
                                    // dropped from the pending list without printing.
                                    SysConfig.GetInstance().lstWMPrint.RemoveAt(i);
                                    i -= 1;
                                }
                            }
                        }
                        else
                        {
                            // No records exist for today, so every pending entry not marked "1"
                            // goes through the same print rules without the database match check.
                            for (int i = 0; i < SysConfig.GetInstance().lstWMPrint.Count; i++)
                            {
                                //已经打印的
                                if (SysConfig.GetInstance().lstWMPrint[i].strPrintState == "1")
                                {
                                    continue;
                                }
                                if (SysConfig.GetInstance().IsWMLog)
                                {
                                    Log.SaveLogByBusiness("补打前检测到数据库当天没有打印数据,单号为:" + SysConfig.GetInstance().lstWMPrint[i].orderId);
                                }

                                #region
                                WaimaiMaster waimaiMaster = SysConfig.GetInstance().lstWMPrint[i];
                                // The same rules as the branch above: pre-orders need the settings
                                // and an allowed print type, and other orders print at once.
                                if (waimaiMaster.isPre == "1")
                                {
                                    if (SysConfig.GetInstance().lstWaimaiLogisticsType != null)
                                    {
                                        if (waimaiMaster.LogisticsTypeEnum == WMLogisticsType.商家配送)
                                        {
                                            //立即送达，解析程序打印预计送达时
                                            if (SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "0" || SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "1")
                                            {
                                                #region 商家配送
                                                //InsertWMPrint插入数据库需要自动验重，如果重复则不在进行插入和打印  
                                                if (InsertWMPrint(waimaiMaster, 3))
                                                {
                                                    //自动打印单据
                                                    CommonBasePrint.PrintWMSales(waimaiMaster, "1");
                                                    if (SysConfig.GetInstance().IsWMLog)
                                                    {
                                                        Log.SaveLogByBusiness("轮询补打,单号:" + waimaiMaster.orderId);
                                                    }
                                                    SysConfig.GetInstance().lstWMPrint.RemoveAt(i);
                                                    i -= 1;
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness("轮询补打入库失败,单号:" + waimaiMaster.orderId);
                                                }
                                                #endregion
                                            }
                                        }
                                        else if (waimaiMaster.LogisticsTypeEnum == WMLogisticsType.到店自提)
                                        {
                                            //到店自提
                                            if (SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "0" || SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "1")
                                            {
                                                #region 到店自提
                                                //销售单                                
                                                //1.验证单据是否已经打印，已经打印则不在打印
                                                //2.数据库插入建议打印小票数据
                                                //InsertWMPrint插入数据库需要自动验重，如果重复则不在进行插入和打印  
                                                if (InsertWMPrint(waimaiMaster, 3))
                                                {
                                                    //自动打印单据
                                                    CommonBasePrint.PrintWMSales(waimaiMaster, "1");
                                                    if (SysConfig.GetInstance().IsWMLog)
                                                    {
                                                        Log.SaveLogByBusiness("轮询补打,单号:" + waimaiMaster.orderId);
                                                    }
                                                    SysConfig.GetInstance().lstWMPrint.RemoveAt(i);
                                                    i -= 1;
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness("轮询补打入库失败,单号:" + waimaiMaster.orderId);
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Logged on every pass while the settings stay null, once
                                        // for each pending pre-order.
                                        Log.SaveLogByBusiness("获取外卖参数接口返回为空:posWaimaiShopParams/getWaimaiParam");
                                    }
                                }
                                else
                                {
                                    //立即送达预计送达时间为空直接打印
                                    //InsertWMPrint插入数据库需要自动验重，如果重复则不在进行插入和打印  
                                    if (InsertWMPrint(waimaiMaster, 3))
                                    {
                                        //自动打印单据
                                        CommonBasePrint.PrintWMSales(waimaiMaster, "1");
                                        if (SysConfig.GetInstance().IsWMLog)
                                        {
                                            Log.SaveLogByBusiness("轮询补打,单号:" + waimaiMaster.orderId);
                                        }
                                        // Removed only after a successful insert and print; the
                                        // index step keeps the loop from skipping the next entry.
                                        SysConfig.GetInstance().lstWMPrint.RemoveAt(i);
                                        i -= 1;
                                    }
                                    else
                                    {
                                        Log.SaveLogByBusiness("轮询补打入库失败,单号:" + waimaiMaster.orderId);
                                    }
                                }

                                #endregion

                            }
                        }
                    }
                }
                catch (Exception el)
                {
                    // Only the message is logged, and entries not yet handled stay in the pending
                    // list for the next call.
                    Log.SaveLogByError(el.Message);
                }
            }
        }


        #endregion
    }
}
