/*
 * Supports POS sales screens on the partial CommonSales class. It builds the item list and
 * surcharge for a set meal, pushes a finished sale to a cloud-print API, writes off a meal number
 * through a remote call run behind a waiting dialog, and checks scanned items and code suffixes.
 * It also turns a limited-time promotion code into a sales detail line and filters cached
 * promotion headers by type and by current validity. Shared state comes from the SysConfig
 * singleton: the combo list, store info, INI settings, the promotion list and the item cache. User
 * feedback is given through message boxes, and the input control passed in is cleared and
 * refocused.
 */
#region 20210421 新增文件

using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 负责POS销售业务公共方法
    /// </summary>
    public partial class CommonSales
    {
        #region 销售通用方法

        #region 套餐方法
        /// <summary>
        /// 生成套餐
        /// </summary>
        /// <param name="lstGroup"></param>
        /// <param name="lstCombo"></param>
        /// <param name="lstItem"></param>
        /// <param name="CreasePrice"></param>
        public void GetItemCombo(List<ItemComBoGroup> lstGroup, out List<ItemComBo> lstCombo, out List<ItemMaster> lstItem, out decimal CreasePrice)
        {
            // Outputs are set first, so an early return leaves lstCombo and lstItem null and
            // CreasePrice 0. When no combo rows match, lstCombo is left as an empty list and
            // lstItem stays null.
            lstCombo = null; lstItem = null; CreasePrice = 0;
            if (lstGroup == null || lstGroup.Count == 0) return;
            // Only the first group's refSpuId is used, so every group passed in is expected to
            // belong to the same combo product.
            lstCombo = SysConfig.GetInstance().G_Combo.FindAll(p => p.refSpuId.Equals(lstGroup[0].refSpuId));
            if (lstCombo == null || lstCombo.Count == 0) return;
            // Deep-cloning keeps the edits below (sCombo, salesQty, groupName, gLineNo) off the
            // rows cached in G_Combo.
            lstCombo = DrasaRia.Common.CommonClone.ObjClone<List<ItemComBo>>.DeepClone(lstCombo);
            decimal creasePrice = 0;
            lstItem = new List<ItemMaster>();
            lstCombo.ForEach(p =>
            {
                // Every row starts as selected ("1"), with its default quantity taken from
                // mustNum; a null mustNum gives 0.
                p.sCombo = "1";
                p.salesQty = p.mustNum ?? 0;
            });
            if (lstCombo != null && lstCombo.Count > 0)
            {
                lstCombo.ForEach(p =>
                {
                    //查找分组
             
                    ItemComBoGroup group = lstGroup.Find(g => g.id.Equals(p.groupId));
                    // Each combo row takes its group's display name and line number, which drive
                    // the ordering below.
                    p.groupName = group.comboName;
                    p.gLineNo = group.lineNo.ToString();
                });
                // gLineNo is a string, so groups sort as text: a group line number "10" comes
                // before "2". Rows within a group sort by their own lineNo.
                lstCombo = lstCombo.OrderBy(p => p.gLineNo).ThenBy(p => p.lineNo).ToList();
                foreach (var combo in lstCombo)
                {
                    // Items that GetItemById cannot resolve are skipped, so lstItem can be shorter
                    // than lstCombo.
                    ItemMaster item = GetItemById(combo.itemId);
                    if (item != null)
                    {
                        // The item carries the combo row's default quantity and ids, so later
                        // steps can link the sold item back to its combo detail row.
                        item.ChoiceQty = combo.salesQty ?? 0;
                        item.refSpuId = combo.refSpuId;
                        item.comboDetailId = combo.id;
                        lstItem.Add(item);
                    }
                }

            }
            foreach (var p in lstGroup)
            {
                // Every row was marked "1" above, so this effectively collects each group's rows.
                // Example: rows with qty 1 × surcharge 3 and qty 2 × surcharge 1.5 add 6 to the
                // total.
                var tmpLst = lstCombo.FindAll(row => !string.IsNullOrEmpty(row.sCombo) && row.sCombo.Equals("1") && row.groupId.Equals(p.id)).ToList();
                if (tmpLst != null && tmpLst.Count > 0)
                {
                    tmpLst.ForEach(combo =>
                    {
                        creasePrice += (combo.salesQty ?? 0) * (combo.increasePrice ?? 0);
                    });
                }
            }
            CreasePrice = creasePrice;
        }
        #endregion

        #region 云打印推送
        /// <summary>
        /// 云打印推送
        /// </summary>
        public void YunPrintItems(SalesCommonMaster commonMaster)
        {
            // Any exception is logged with the order number and not rethrown, so a failed push
            // never interrupts the sale.
            try
            {
                if (commonMaster != null)
                {
                    YunPrintItemMaster yPItem = new YunPrintItemMaster();
                    YunPrintSalesh sh = new YunPrintSalesh();
                    List<YunPrintSalesdetail> lstDetail = new List<YunPrintSalesdetail>();
                    // A JSON round trip copies the sales header's properties into the print header
                    // by matching property names.
                    sh = JsonConvert.DeserializeObject<YunPrintSalesh>(JsonConvert.SerializeObject(commonMaster.objSalesH));
                    // Box fee is forced to 0 and the channel to "pos" before the details are
                    // built, because each detail copies its channel from this header.
                    sh.boxFee = 0;
                    sh.orderChannel = "pos";
                    foreach (var item in commonMaster.lstSalesDetail)
                    {
                        YunPrintSalesdetail temDetail = new YunPrintSalesdetail();
                        // Each sales detail line is converted the same way, then stamped with the
                        // cashier, customer, grade, channel and POS id from the converted header.
                        temDetail = JsonConvert.DeserializeObject<YunPrintSalesdetail>(JsonConvert.SerializeObject(item));
                        temDetail.boxFee = 0;
                        temDetail.cashierCode = sh.cashierCode;
                        temDetail.cashierName = sh.cashierName;
                        temDetail.custGradeId = sh.custGradeId;
                        temDetail.custGradeName = sh.custGradeName;
                        temDetail.custName = sh.custName;
                        temDetail.orderChannel = sh.orderChannel;
                        temDetail.posId = sh.posid;

                        lstDetail.Add(temDetail);
                    }
                    yPItem.posSalesdetailList = lstDetail;
                    yPItem.posSalesh = sh;
                    // The whole payload, header plus details, is sent as one JSON string, and only
                    // the returned Data is inspected.
                    var YuningRetData = YunPrintAPI.doYunPrint(Newtonsoft.Json.JsonConvert.SerializeObject(yPItem)).Data;
                    if (YuningRetData != null && YuningRetData.code != null)
                    {
                        // Only a code of "0" (compared case-insensitively) marks the sale as
                        // printed. Any other code, or a null result, leaves the print status
                        // unchanged and shows nothing.
                        if (string.Compare(YuningRetData.code, "0", true) == 0)
                        {
                            SalesCommonBLL.GetInstance().UpdatePrintStatu(sh.salesNo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI(string.Format("云打印推送商品信息失败：{0},订单号：{1}", ex.ToString(), commonMaster.objSalesH.SalesNo));
            }
        }
        #endregion

        /// <summary>
        /// 核销牌号中
        /// </summary>
        /// <param name="strSalesNo">要核销的牌号</param>
        public string UpdateMealStatus(string strSalesNo, string storeId)
        {
            // Returns the meal number on success. Every failure path, including any exception,
            // returns an empty string, so callers can test for "".
            try
            {
                string strMealNo = string.Empty;//牌号
                DrasaRia.API.MealStatusUpdate objData = new MealStatusUpdate();
                objData.salesNo = strSalesNo;
                objData.storeId = storeId;
                objData.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;

                ResultModel<ResultParamData> rm = new ResultModel<ResultParamData>();
                // The remote write-off runs inside the waiting form's delegate. rm is assigned in
                // that closure and read only after ShowDialog returns.
                FrmWaiting f = new FrmWaiting((obj, args) =>
                {
                    rm = DrasaRia.ItemManage.BLL.WMCommonlBLL.PutMealnoStatusUpdate(objData);
                }, 30, "正在更新牌号信息,请稍后...", false, true)
#region 20191022 成都产品线BUG测试提出页面大小问题 START    
                { StartPosition = FormStartPosition.CenterScreen };
#endregion 20191022 成都产品线BUG测试提出页面大小问题 END    

                f.ShowDialog();

                //通讯异常显示
                if (!string.IsNullOrEmpty(f.Message))
                {                 
                    Log.SaveLogByBusiness(f.Message);
                    
                    DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                    return "";
                }

                // Failure text is chosen by precedence: the server's msg first, then the transport
                // ErrorMessage, then a generic message.
                if (!rm.IsSuccess)
                {
                    if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg("核销牌号信息失败:" + rm.Data.msg);
                        Log.SaveLogByBusiness("核销牌号信息失败:" + rm.Data.msg);
                    }
                    else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg("核销牌号信息失败:" + rm.ErrorMessage);
                        Log.SaveLogByBusiness("核销牌号信息失败:" + rm.ErrorMessage);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("核销牌号信息失败!");
                        Log.SaveLogByBusiness("核销牌号信息失败!");
                    }
                    return "";
                }

                if (rm.IsSuccess)
                {
                    // A code of "0" means the server accepted the write-off; any other code falls
                    // to the failure branch below.
                    if (rm.Data.code.Equals("0"))
                    {
                        if (rm.Data != null)
                        {
                            string mealRet = rm.Data.data;
                            JsonFile<MealMaster> jsonFile = new JsonFile<MealMaster>();
                            // The returned data string is parsed as a MealMaster, whose
                            // posStoreMealno holds the meal number and its status.
                            MealMaster mealMaster = jsonFile.GetInstanceByStr(mealRet);
                            if (mealMaster != null && mealMaster.posStoreMealno != null)
                            {
                                // Status 2 means the meal was already picked up, and anything
                                // above 2 means it is finished. Both are refused with "". Lower
                                // values go on to return the number.
                                if (mealMaster.posStoreMealno.numStatus == 2)
                                {
                                    DrasaRiaMessageBox.ShowMsg("核销牌号:" + strSalesNo + "-已取餐!");
                                    Log.SaveLogByBusiness("核销牌号:" + strSalesNo + "-已取餐!");
                                    return "";
                                }
                                else if (mealMaster.posStoreMealno.numStatus > 2)
                                {
                                    DrasaRiaMessageBox.ShowMsg("核销牌号:" + strSalesNo + "-已完成!");
                                    Log.SaveLogByBusiness("核销牌号:" + strSalesNo + "-已完成!");
                                    return "";
                                }

                                // If mealNo is empty, strMealNo stays "" and the method returns ""
                                // even though success is logged.
                                if (mealMaster.posStoreMealno != null && !string.IsNullOrEmpty(mealMaster.posStoreMealno.mealNo))
                                {
                                    strMealNo = mealMaster.posStoreMealno.mealNo;
                                }
                                Log.SaveLogByBusiness("核销牌号信息成功,牌号:" + strSalesNo);
                            }
                            else
                            {
                                // When the server returns no meal record, the sales number passed
                                // in is returned as the meal number.
                                strMealNo = strSalesNo;
                                Log.SaveLogByBusiness("核销牌号信息成功,取餐对象(mealMaster.posStoreMealno)为空,牌号:" + strSalesNo);
                            }
                        }
                        return strMealNo;
                    }
                    else
                    {
                        // A non-zero server code uses the same message precedence as a transport
                        // failure.
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg("核销牌号信息失败:" + rm.Data.msg);
                            Log.SaveLogByBusiness("核销牌号信息失败:" + rm.Data.msg);
                        }
                        else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg("核销牌号信息失败:" + rm.ErrorMessage);
                            Log.SaveLogByBusiness("核销牌号信息失败:" + rm.ErrorMessage);
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("核销牌号信息失败!");
                            Log.SaveLogByBusiness("核销牌号信息失败!");
                        }
                        return "";
                    }
                }
            }
            catch { }
            return "";
        }

        #region 商品基本判断
        /// <summary>
        /// 商品基本判断
        /// </summary>
        /// <param name="objItem"></param>
        public static bool CheckItemMaster(ItemMaster objItem, Control control)
        {
            // A null item passes. A Status of "1" (stopped) is checked before IsSys == 1 (not
            // addable). Either one clears and refocuses the control and returns false.
            bool isOk = true;
            if (objItem != null && objItem.Status == "1")
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", objItem.ItemCode, objItem.ItemName), "商品");
                control.Text = string.Empty; control.Focus();
                isOk = false;
            }
            else if (objItem != null && objItem.IsSys == 1)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", objItem.ItemCode, objItem.ItemName), "商品");
                control.Text = string.Empty; control.Focus();
                isOk = false;
            }
            return isOk;
        }
        #endregion

        #region 商品校验位判断
        /// <summary>
        /// 商品校验位判断
        /// </summary>
        /// <param name="strItem">商品编码</param>
        /// <returns>true:符合   false:不符合</returns>
        public static bool CheckItemWhere(string strWhere, string strItem)
        {
            // Matches only when both strings are at least MatchLength long and strWhere ends with
            // strItem. Example with MatchLength 4: "6901234" and "1234" match, but "234" is
            // refused because it is too short.
            bool isOk = false;
            int PWeightLen = SysConfig.GetInstance().SysINIData.MatchLength;
            if (strWhere.Length >= PWeightLen && strItem.Length >= PWeightLen
                && strWhere.EndsWith(strItem))
            {
                isOk = true;
            }
            return isOk;
        }
        #endregion

        #region 关联限时促销商品信息
        /// <summary>
        /// Turns a scanned code into a sales detail line for a limited-time promotion. Each
        /// rejection clears and refocuses the control and returns null.
        /// </summary>
        public static SalesDetailMaster GetLimitItemBySales(string strItem, Control control)
        {
            SalesDetailMaster item = null;
            // The local lookup is tried first; the remote query runs behind a waiting dialog only
            // when it returns nothing.
            ItemLimitProm limitItem = ItemBLL.getInstance().GetLimitItems(strItem);
            if (limitItem == null)
            {
                FrmWaiting from = new FrmWaiting((org, e) =>
                {
                    limitItem = ItemBLL.getInstance().GetItemLimitProm(SysConfig.GetInstance().G_StoreInfo.Id, strItem);
                }, 10, "正在获取限时促销商品...", true, true)
                { StartPosition = FormStartPosition.CenterScreen, TopMost = true };
              
                from.ShowDialog();
                // The waiting form's timers are disposed and nulled before the form itself is
                // disposed.
                from.timer1.Dispose(); from.timer1 = null; from._Timer.Dispose(); from._Timer = null;
                from.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers();
            }

            // If both lookups fail, a voice prompt plays when OpenItemNoExist is "1", and null is
            // returned.
            if (limitItem == null)
            {
                if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                {
                    DrasaRia.Common.Voice.ProductNotExist();
                }
                control.Text = ""; control.Focus();
                return item;
            }
            // A failed parse leaves DateTime.MinValue. An unparsable end time therefore counts as
            // expired, while an unparsable start time counts as already started.
            DateTime dtEndTime; DateTime.TryParse(limitItem.limitPromEndTime, out dtEndTime);
            // Formatting as "yyyy-MM-dd HH:mm" and parsing back drops the seconds, so the time
            // window is compared to the minute. An end of 12:30:45 still allows a sale at
            // 12:30:10.
            DateTime saleEntDate; DateTime.TryParse(dtEndTime.ToString("yyyy-MM-dd HH:mm"), out saleEntDate);
            DateTime dtStartTime; DateTime.TryParse(limitItem.limitPromStartTime, out dtStartTime);
            DateTime saleStartDate; DateTime.TryParse(dtStartTime.ToString("yyyy-MM-dd HH:mm"), out saleStartDate);
            DateTime now; DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), out now);
            if (saleEntDate < now)
            {
                DrasaRiaMessageBox.ShowMsg("已过期商品无法销售!");
                control.Text = ""; control.Focus();
                return item;
            }

            if (saleStartDate > now)
            {
                DrasaRiaMessageBox.ShowMsg("促销商品还未开始无法销售!");
                control.Text = ""; control.Focus();
                return item;
            }

            ItemMaster itemMaster = null;
            // When CacheSearchItem is on, the item cache is searched first and the database is
            // used only on a cache miss.
            if (SysConfig.GetInstance().CacheSearchItem)
            {
                itemMaster = SysConfig.GetInstance().G_LstItemCache.Find(p => p.Id.Equals(limitItem.itemId));
                if (itemMaster == null)
                {
                    itemMaster = ItemBLL.getInstance().GetModelItemByItemId(limitItem.itemId);
                }
            }
            else
            {
                itemMaster = ItemBLL.getInstance().GetModelItemByItemId(limitItem.itemId);
            }


            // A missing item is always rejected here. The not-exist voice prompt plays only when
            // it is enabled.
            if (itemMaster == null)
            {
                if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    DrasaRia.Common.Voice.ProductNotExist();

                control.Text = ""; control.Focus();
                return item;
            }
            // CheckItemMaster shows its own message and clears the control, so this line only
            // returns.
            if (!CheckItemMaster(itemMaster, control)) return item;
            // A copy of the item is used so the detail line does not change the cached or loaded
            // item.
            ItemMaster objItem = Clone<ItemMaster>.GetObject(itemMaster);

            TransferParam pParam = new TransferParam();
            var PType = limitItem.pType;
            // When pType is false, the quantity is 1; otherwise it is promValue, and a value of 0
            // falls back to 1. In return mode the quantity is negated, so promValue 3 becomes -3.
            pParam.SalesQty = PType == false ? 1 : limitItem.promValue;
            if (pParam.SalesQty == 0) pParam.SalesQty = 1;
            if (!BaseForm.SalesMode) pParam.SalesQty = -pParam.SalesQty;
            pParam.CurrentItem = objItem;
            pParam.Define3 = limitItem.itemPromCode;
            pParam.LimitItemFlag = true;
            pParam.PType = PType;
            pParam.discSalesPrice = limitItem.discSalesPrice;
            pParam.limitSalesPrice = limitItem.limitSalesPrice;
            // GetDataBaseByDetail builds the detail line from the copied item and the promotion
            // prices and flags set in pParam.
            item = GetDataBaseByDetail(objItem, pParam);
            control.Text = ""; control.Focus();
            return item;
        }
        #endregion

        #region 筛选促销方案
        /// <summary>
        /// 筛选(当前客户群体、当前日期、当前时间、当前星期)有效的促销方案
        /// </summary>
        /// <param name="objCust">当前会员客户</param>
        /// <param name="scanType">当前扫描的促销方案类型</param>
        /// <returns>返回筛选好有效的促销方案</returns>
        public static List<PromHMaster> GetVerifyLstProm(CustMaster objCust, PromTypeEnum scanType)
        {
            // Returns null, not an empty list, when there are no promotions or none are valid, so
            // callers must check for null.
            List<PromHMaster> LstProm = null;
            if (SysConfig.GetInstance().PromHList == null || SysConfig.GetInstance().PromHList.Count == 0) return LstProm;
            List<PromHMaster> lstPromRows = null;
            #region     【排序】方案类型样式同时多种时 按优先级优先
            #region 打折促销方案
            if (scanType == PromTypeEnum.PromTypeDiscount)
            {
                // A discount scan covers both item-level and store-level discount schemes, ordered
                // by type and then by code, both descending.
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => (p.PromTypeE == PromTypeEnum.PromTypeItemDiscount || p.PromTypeE == PromTypeEnum.PromTypeStoreDiscount)).OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            #endregion

            #region 商品促销方案
            if (scanType == PromTypeEnum.PromTypeItemDiscount)
            {
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.PromTypeItemDiscount).OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            #endregion

            #region 满满减级 排序
            if (scanType == PromTypeEnum.PromTypeFullDiscount)
            {
                // Full-reduction schemes are ordered by threshold, highest first, then by reduce
                // amount, ascending.
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.PromTypeFullDiscount).OrderByDescending(p => p.FullAmount ?? 0).ThenBy(p => p.ReduceAmount).ToList();
            }
            #endregion

            #region 买M送N排序
            if (scanType == PromTypeEnum.PromTypeGetDes)
            {
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.PromTypeGetDes).OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();

            }
            #endregion

            #region 特价方案排序
            if (scanType == PromTypeEnum.PromTypeItemSPrice)
            {
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.PromTypeItemSPrice).OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            #endregion

            #region 组合排序
            if (scanType == PromTypeEnum.PromTypeItemDiscountGroup)
            {
                // Group schemes are ordered by code and then by creation time, both descending.
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.PromTypeItemDiscountGroup).OrderByDescending(p => p.PromCode).ThenByDescending(p => p.CreatedTime).ToList();
            }
            #endregion

            #region 第N件附加条件排序
            if (scanType == PromTypeEnum.PromTypeItemDiscountN)
            {
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.PromTypeItemDiscountN).OrderByDescending(p => p.FullAmount ?? 0).ThenByDescending(p => p.PromItemCount).ToList();
            }
            #endregion

            #region 换购排序
            if (scanType == PromTypeEnum.PromTypeBuyChange)
            {
                lstPromRows = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.PromTypeBuyChange).OrderByDescending(p => p.FullAmount ?? 0).ThenByDescending(p => p.CreatedTime).ToList();
            }
            #endregion

            #region 其他方案排序处理
            // NoSale takes every cached scheme regardless of type.
            if (scanType == PromTypeEnum.NoSale)
            {
                lstPromRows = SysConfig.GetInstance().PromHList.OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            #endregion
            #endregion

            // A scanType matched by none of the branches above leaves lstPromRows null, so null is
            // returned.
            if (lstPromRows == null || lstPromRows.Count == 0) return LstProm;
            DateTime currentDate = DateTime.Today;
            // The current time is cut to the minute, matching the minute-level comparison used for
            // limited-time items.
            DateTime currentTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            DayOfWeek currentWeek = DateTime.Today.DayOfWeek;
            lstPromRows.ForEach(objProm =>
            {
                // Each scheme is kept only if ValidatorPromDateTime accepts it for this customer,
                // date, time and weekday. The sort order above is preserved in the result.
                if (ValidatorPromDateTime(objProm, objCust, currentDate, currentTime, currentWeek))
                {
                    if (LstProm == null) LstProm = new List<PromHMaster>();
                    LstProm.Add(objProm);
                }
            });
            return LstProm;
        }
        #endregion
        #endregion

    }

}
#endregion 20210421 新增文件
