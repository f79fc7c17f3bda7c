/*
 * Part of the main sales form that turns a picked style or item into a sale line and keeps the
 * paged sales list and its totals current. ScanSku and ScanCombo resolve the item and its
 * TransferParam, either automatically or through the FrmAutoDiscountDetailMore dialog, and then
 * hand both to ScanSKUByBase. GetPromDiscountBySKU checks the promotion headers cached in
 * SysConfig against one SKU, writes the discount into the sale line it is given, and returns the
 * price. The paging methods read and rebuild the controls of the ucAndroidSalesRowList1 field and
 * copy its totals into the SysConfig singleton, which other screens read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.API;
using Newtonsoft.Json;
using DrasaRia.CustManage;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmAndroidMsMain : BaseForm
    {
        #region 方法

        /// <summary>
        /// Picks which item of a style to sell and how to fill param, then adds it through
        /// ScanSKUByBase unless it is one of the configured packing items. The item and param
        /// arguments are only starting values. A branch that finds nothing, such as a null or empty
        /// lstItems or a cancelled dialog, leaves them unchanged, so a non-null item passed in is
        /// still added with the param passed in.
        /// </summary>
        private void ScanSku(TransferParam param, SelectSpuIemsEventArgs e, List<ItemMaster> lstItems, ItemMaster item, Panel panel, ItemMaster curItem)
        {

            // The automatic path is taken when there is no panel or the store trade type is "kc",
            // but never for a UCMsItem that has more than one item. Every other case opens the
            // detail dialog in the else branch.
            if ((panel == null || SysConfig.GetInstance().G_StoreInfo.TradeType == "kc") && !(e.UCItem is UCMsItem && lstItems?.Count > 1))
            {
                // With exactly one item there is nothing to choose, so it is used directly with
                // the default price, quantity and remark from GetParam.
                if (lstItems != null && lstItems.Count == 1)
                {
                    item = lstItems[0];
                    param = new TransferParam();
                    if (e.UCItem is UCMsItem)
                    {
                        param.CenterPic = true;
                    }
                    // Passing no dialog makes GetParam fill the item's RetailPrice, a quantity of
                    // 1 and an empty remark.
                    GetParam(item, param, null);
                }
                else if (lstItems != null && lstItems.Count > 0)
                {
                    // With several items the choice goes in this order: the curItem passed in,
                    // then the item whose StyleId is "1", then the first item when
                    // MsIsShowUpdateQty is "1", and otherwise the dialog.
                    ItemMaster ByAny = null;

                    if (curItem != null)
                    {
                        ByAny = curItem;
                    }
                    else
                    {
                        ByAny = lstItems.Find(p => p.StyleId.Equals("1"));
                    }

                    if (ByAny != null)
                    {
                        item = ByAny;
                        param = new TransferParam();
                        GetParam(item, param, null);
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.MsIsShowUpdateQty == "1")
                        {
                            //根据配置或,得到第一个SPU
                            item = lstItems[0];
                            param = new TransferParam();
                            GetParam(item, param, null);
                        }
                        else
                        {

                            // The dialog is built from e.Item and not from lstItems, and it opens
                            // at the top-left corner of the screen.
                            param = CommonSales.GetItemParam(null, e.Item, null);
                            using (FrmAutoDiscountDetailMore confirm1 = new FrmAutoDiscountDetailMore(param))
                            {
                                confirm1.StartPosition = FormStartPosition.Manual;
                                confirm1.Location = new Point(0, 0);
                                confirm1.ShowDialog();
                                // Only OK with a selected item changes item and param. Any other
                                // result leaves both as they came in, and the code after the
                                // branch still runs.
                                if (confirm1.DialogResult == DialogResult.OK && confirm1.ReturnItemSelect != null)
                                {
                                    item = confirm1.ReturnItemSelect;

                                    param.LstAdditionGroup = confirm1.ReturnLstAdditionGroup;
                                    param.LstAddition = confirm1.ReturnLstAddition;
                                    param.DynamicAttrList = confirm1.ReturnItemSelect.ReturnDynamicAttrList;
                                    // AlreadyOpen marks that the add-on dialog has already been
                                    // shown for this line. The source comment on the same step in
                                    // the else branch calls it the key line for add-ons.
                                    param.AlreadyOpen = true;
                                    // Because the dialog is passed here, the price, quantity and
                                    // remark come from what the user entered and not from
                                    // RetailPrice.
                                    GetParam(confirm1.ReturnItemSelect, param, confirm1);
                                }
                                // DisposeControl runs inside the using block, so the dialog is
                                // disposed here and again when the block exits.
                                this.DisposeControl(confirm1);
                            }
                        }

                    }
                }
            }
            else
            {
                // Same dialog flow as above, used when a panel exists in a non-"kc" store or a
                // UCMsItem has several items.
                param = CommonSales.GetItemParam(null, e.Item, null);
                using (FrmAutoDiscountDetailMore confirm = new FrmAutoDiscountDetailMore(param))
                {
                    confirm.StartPosition = FormStartPosition.Manual;
                    confirm.Location = new Point(0, 0);
                    confirm.ShowDialog();
                    if (confirm.DialogResult == DialogResult.OK && confirm.ReturnItemSelect != null)
                    {
                        item = confirm.ReturnItemSelect;
                        param.LstAdditionGroup = confirm.ReturnLstAdditionGroup;

                        param.LstAddition = confirm.ReturnLstAddition;

                        param.DynamicAttrList = confirm.ReturnItemSelect.ReturnDynamicAttrList;
                        //加料关键代码
                        param.AlreadyOpen = true;
                        GetParam(item, param, confirm);
                    }
                    this.DisposeControl(confirm);
                }
            }

            // The packing-item check uses SysConfig.DBItem, which holds either a single item code
            // or a comma-separated list. An exact, case-sensitive match shows the message and
            // returns before anything is added.
            if (item != null)
            {
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().DBItem))
                {
                    if (SysConfig.GetInstance().DBItem.Contains(","))
                    {
                        // A value such as "A,B" splits into two codes and each is compared. A
                        // trailing comma yields an empty extra entry, which matches no real code.
                        var arry = SysConfig.GetInstance().DBItem.Split(',');
                        if (arry != null && arry.Length > 1)
                        {
                            foreach (var itemCode in arry)
                            {
                                if (item.ItemCode == itemCode)
                                {
                                    DrasaRiaMessageBox.ShowMsg("不能手动添加打包商品,选择外带会自动加入购物车!");
                                    return;
                                }
                            }
                        }
                    }
                    else if (item.ItemCode == SysConfig.GetInstance().DBItem)
                    {
                        DrasaRiaMessageBox.ShowMsg("不能手动添加打包商品,选择外带会自动加入购物车!");
                        return;
                    }
                }

                // Only reached with a resolved item that is not a packing item. From here
                // ScanSKUByBase owns adding the line.
                ScanSKUByBase(item, param);
            }
        }

        /// <summary>
        /// Fills the price, quantity and remark (Define3) of param. When a detail dialog is given,
        /// all three come from its return values. Otherwise they are the item's RetailPrice, 1 and
        /// an empty string. Fields of param that are not named here keep their values.
        /// </summary>
        private static void GetParam(ItemMaster item, TransferParam param, FrmAutoDiscountDetailMore frmMore)
        {
            param.SalesPrice = frmMore != null ? frmMore.ReturnPrice : item.RetailPrice;
            param.SalesQty = frmMore != null ? frmMore.ReturnQty : 1m;
            param.Define3 = frmMore != null ? frmMore.ReturnReMark : "";
        }

        /// <summary>
        /// Fills param for a set meal from its groups, members and item list, with a quantity of 1,
        /// and passes it to ScanSKUByBase. When the SPU is not marked SamePrice, creasePrice is
        /// added to both the item's own RetailPrice and the sale price. For example, a RetailPrice
        /// of 20 with creasePrice 3 gives 23 for both.
        /// </summary>
        private void ScanCombo(ItemMaster item, TransferParam param, ItemSpuMaster spuItem, List<ItemComBoGroup> lstGroup, List<ItemComBo> lstCombo, List<ItemMaster> lstItem, decimal creasePrice)
        {
            //普通套餐
            param.LstCombo = lstCombo;
            param.LstComboGroup = lstGroup;
            param.LstItems = lstItem;
            param.SalesQty = 1;
            param.SalesPrice = item.RetailPrice;

            //加价标识
            if (!spuItem.SamePrice)
            {
                // item.RetailPrice is changed in place, so the caller's ItemMaster carries the
                // raised price after this call.
                param.CreasePrice = creasePrice;
                item.RetailPrice = item.RetailPrice + creasePrice;
                param.SalesPrice = param.SalesPrice + creasePrice;
            }
            ScanSKUByBase(item, param);
        }

        /// <summary>
        /// Disposes the control, then forces two full garbage collections, each followed by a wait
        /// for pending finalizers, with a 1 ms sleep between them. This blocks the UI thread while
        /// the collections run. Setting the parameter to null clears only the local copy.
        /// </summary>
        private void DisposeControl(Control control)
        {
            if (control != null)
            {
                control.Dispose();
                control = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                Thread.Sleep(1);
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// The IUCMsItem passed in must be a UserControl, or the cast throws InvalidCastException.
        /// Only the back colour varies; the fore colour is always set to black.
        /// </summary>
        private void SetUcMsItemBackColor(IUCMsItem uControl, Color color)
        {
            UserControl ucMsItem = (UserControl)uControl;
            ucMsItem.BackColor = color;
            ucMsItem.ForeColor = Color.Black;
        }

        #region 当前促销获取

        /// <summary>
        /// Looks up the promotion price for one SKU from the cached promotion headers and stops at
        /// the first promotion that applies. Data holds the unit price or value the promotion
        /// gives, and objDetail receives DiscountByOne plus one SalesPromMaster record. When
        /// nothing applies, the model is returned as constructed, with Data left at 0.
        /// </summary>
        public ResultModel<decimal> GetPromDiscountBySKU(string SKUId, string StoreCode, CustMaster objCust, ref SalesDetailMaster objDetail, List<SalesDetailMaster> lstSalesDetail)
        {
            // 100 is the upper bound of a percentage promotion's value and the base of its
            // discount formula.
            int _disCount = 100;
            var model = new ResultModel<decimal>();
            decimal discountValue = 0.00m;
            if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0)
            {
                DateTime _curNow = DateTime.Today;
                // The current time is cut to whole minutes, so an end time of "11:30" still covers
                // 11:30:45.
                DateTime _curDateDateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                DayOfWeek _sysWeek = DateTime.Today.DayOfWeek;
                // The second OrderByDescending replaces the first as the primary sort, and LINQ
                // sorts are stable. The result is ordered by PromCode descending, with PromType
                // descending kept only among equal codes. That order decides which promotion wins.
                List<PromHMaster> _listProm = SysConfig.GetInstance().PromHList.OrderByDescending(p => p.PromType).OrderByDescending(p => p.PromCode).ToList();//相关促销活动
                foreach (var item in _listProm)
                {
                    //判断当前活动是否全场折扣 全场折扣直接不管
                    if (string.Compare(item.PromType, "F", true) != 0)
                    {
                        #region 拿到那些促销商品
                        // SKU codes are compared case-insensitively, both here and in the cart
                        // lookups below.
                        var row = item.lstPromItem.FirstOrDefault<PromItemMaster>(p => string.Compare(p.ItemCode, SKUId, true) == 0);//是否是促销商品
                        if (row != null)
                        {
                            // Every date, time and weekday check is nested inside this block, so a
                            // promotion with an empty PromGradeId never applies. NONE applies to
                            // anyone, NOVIP only without a customer, VIP only with one, and any
                            // other value must equal the customer's gradeId, ignoring case.
                            if (!string.IsNullOrEmpty(item.PromGradeId))
                            {
                                if (string.Compare(item.PromGradeId, "NONE", true) == 0)
                                {
                                    //PromGradeId=NONE 为跟会员无关
                                }
                                else if (string.Compare(item.PromGradeId, "NOVIP", true) == 0)
                                {
                                    //PromGradeId=NOVIP 为非会员
                                    if (objCust != null)
                                        continue;
                                }
                                else if (string.Compare(item.PromGradeId, "VIP", true) == 0)
                                {
                                    //PromGradeId=VIP 非游客
                                    if (objCust == null)
                                        continue;
                                }
                                else if (objCust == null || string.Compare(item.PromGradeId, objCust.gradeId, true) != 0)
                                {
                                    continue;
                                }
                                //满足条件继续                        
                                if (item.PromEndDate >= _curNow && item.PromStartDate <= _curNow)
                                {
                                    // Start and end times are strings joined to today's date and
                                    // parsed, so a time string that cannot be parsed throws here.
                                    // A window that crosses midnight, such as 22:00 to 02:00,
                                    // never matches, because both ends are set on the same day.
                                    DateTime _dtCurStarTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + item.PromStartTime);
                                    DateTime _dtCurEndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + item.PromEndTime);
                                    //先纯粹区时间点
                                    if (_dtCurEndTime >= _curDateDateTime && _dtCurStarTime <= _curDateDateTime)
                                    {
                                        //在判断是否再活动的周期里面 
                                        if ((DayOfWeek.Saturday == _sysWeek && item.EFSat == 1)
                                            || (DayOfWeek.Friday == _sysWeek && item.EFFri == 1)
                                            || (DayOfWeek.Monday == _sysWeek && item.EFMon == 1)
                                            || (DayOfWeek.Sunday == _sysWeek && item.EFSun == 1)
                                            || (DayOfWeek.Thursday == _sysWeek && item.EFThu == 1)
                                            || (DayOfWeek.Tuesday == _sysWeek && item.EFTue == 1)
                                            || (DayOfWeek.Wednesday == _sysWeek && item.EFWed == 1))
                                        {
                                            //满足条件获取循环的单个商品
                                            var _curObject = item.lstPromItem.FirstOrDefault<PromItemMaster>(p => string.Compare(p.ItemCode, SKUId, true) == 0);
                                            // The weekday flags EFMon to EFSun must equal 1 for
                                            // today. Type S (fixed price), D (percentage) and C
                                            // (cart-based) are handled below. Any other type falls
                                            // through to the next promotion.
                                            if (_curObject != null)
                                            {
                                                //折扣
                                                if (string.Compare(item.PromType, "S", true) == 0)
                                                {
                                                    //循环规则是根据固化售价折扣，所以保持一致                                                                         
                                                    discountValue = _curObject.ItemValue.GetDecimalValue();//取得对应的值
                                                    // For type S, ItemValue is the sale price itself. A
                                                    // RetailPrice of 25 with an ItemValue of 19.9
                                                    // returns 19.9, and DiscountByOne becomes 5.10.
                                                    model.Data = discountValue;
                                                    model.IsSuccess = true;

                                                    //返回给前端 显示用
                                                    objDetail.DiscountByOne = Math.Round((objDetail.RetailPrice - discountValue), 2);
                                                    //后面写入过滤
                                                    SalesPromMaster objProm = new SalesPromMaster
                                                    {
                                                        campaignCode = item.PromCode,
                                                        campaignId = item.Id,
                                                        campaignName = item.PromName,
                                                        salesDate = objDetail.SalesDate,
                                                        discountAmt = objDetail.DiscountByOne,
                                                        limitDateRange = item.limitDateRange,
                                                        limitCustQty = _curObject.limitCustQty,
                                                        lineNo = objDetail.SalesPromList.Count + 1,
                                                    };
                                                    // Customer fields are filled only for a member.
                                                    // lineNo continues the numbering of the promotions
                                                    // already on this line.
                                                    if (objCust != null)
                                                    {
                                                        objProm.custId = objCust.id;
                                                        objProm.custCode = objCust.custCode;
                                                        objProm.custName = objCust.custName;
                                                    }
                                                    objDetail.SalesPromList.Add(objProm);

                                                    return model;
                                                }
                                                else if (string.Compare(item.PromType, "D", true) == 0)
                                                {
                                                    //折扣
                                                    if (!(_curObject.ItemValue >= 0 && _curObject.ItemValue <= _disCount))
                                                    {
                                                        // A null ItemValue fails this range check too,
                                                        // because comparisons with null are false. The
                                                        // promotion is then skipped, and the loop moves on
                                                        // to the next one.
                                                        continue;//不满足折扣继续遍历
                                                    }
                                                    //2015-06-03 折扣百分比做处理 例如7折 价格 objDetail.RetailPrice* (100-7)/100 = 91.11就是7折价格
                                                    if (objDetail.RetailPrice == 0)//吧零售价转换成成交价格，但是零售价为0，并且促销全部是折扣，则强制原价
                                                    {
                                                        // With a zero retail price the result is 0 and
                                                        // counts as a success. No promotion record is added,
                                                        // and DiscountByOne is left as it was.
                                                        discountValue = 0;
                                                        model.Data = discountValue;
                                                        model.IsSuccess = true;
                                                    }
                                                    else
                                                    {
                                                        // ItemValue is the percentage still paid. A
                                                        // RetailPrice of 30 with an ItemValue of 70 gives a
                                                        // discount of 30 × (100 − 70) / 100 = 9, so the
                                                        // price returned is 21.
                                                        decimal curDiscount = objDetail.RetailPrice * ((_disCount - _curObject.ItemValue.GetValueOrDefault()) / 100);
                                                        discountValue = Math.Round(objDetail.RetailPrice - curDiscount, 2);//实际价
                                                        model.Data = discountValue;
                                                        model.IsSuccess = true;

                                                        //返回给前端 显示用
                                                        objDetail.DiscountByOne = Math.Round(curDiscount, 2);
                                                        //后面写入过滤
                                                        SalesPromMaster objProm = new SalesPromMaster
                                                        {
                                                            campaignCode = item.PromCode,
                                                            campaignId = item.Id,
                                                            campaignName = item.PromName,
                                                            salesDate = objDetail.SalesDate,
                                                            discountAmt = objDetail.DiscountByOne,
                                                            limitDateRange = item.limitDateRange,
                                                            limitCustQty = _curObject.limitCustQty,
                                                            lineNo = objDetail.SalesPromList.Count + 1,
                                                        };
                                                        if (objCust != null)
                                                        {
                                                            objProm.custId = objCust.id;
                                                            objProm.custCode = objCust.custCode;
                                                            objProm.custName = objCust.custName;
                                                        }
                                                        objDetail.SalesPromList.Add(objProm);
                                                    }
                                                    return model;

                                                }
                                                else if (string.Compare(item.PromType, "C", true) == 0 && lstSalesDetail != null && lstSalesDetail.Count > 0)
                                                {
                                                    //循环购物车
                                                    var lstChange = lstSalesDetail.FindAll(p => p.AllowChangeQtyAmt && string.Compare(p.ItemCode, SKUId, true) == 0);
                                                    // Type C compares the cart lines of this SKU whose
                                                    // quantity and amount can still change against those
                                                    // already locked. It applies only if at least one
                                                    // changeable line exists and locked lines are fewer
                                                    // than changeable ones.
                                                    var lstNoChange = lstSalesDetail.FindAll(p => p.AllowChangeQtyAmt == false && string.Compare(p.ItemCode, SKUId, true) == 0);
                                                    var iChangerow = 0;
                                                    var iNoChangerow = 0;
                                                    if (lstChange != null && lstChange.Count > 0)
                                                    {
                                                        iChangerow = lstChange.Count;
                                                        if (lstNoChange != null && lstNoChange.Count > 0)
                                                        {
                                                            iNoChangerow = lstNoChange.Count;
                                                        }
                                                        // For example, two changeable lines and one locked
                                                        // line apply the promotion, while one of each does
                                                        // not. In that case the loop goes on to the next
                                                        // promotion.
                                                        if (iNoChangerow < iChangerow)
                                                        {
                                                            // As with type S, ItemValue is used as the price
                                                            // directly.
                                                            discountValue = _curObject.ItemValue.GetDecimalValue();//取得对应的值；
                                                            model.Data = discountValue;
                                                            model.IsSuccess = true;

                                                            //返回给前端 显示用
                                                            objDetail.DiscountByOne = Math.Round((objDetail.RetailPrice - discountValue), 2);
                                                            // Locks this line's quantity and amount, which is
                                                            // the state the locked count above looks for when
                                                            // the line is in the cart list.
                                                            objDetail.AllowChangeQtyAmt = false;
                                                            //后面写入过滤
                                                            SalesPromMaster objProm = new SalesPromMaster
                                                            {
                                                                campaignCode = item.PromCode,
                                                                campaignId = item.Id,
                                                                campaignName = item.PromName,
                                                                salesDate = objDetail.SalesDate,
                                                                discountAmt = objDetail.DiscountByOne,
                                                                limitDateRange = item.limitDateRange,
                                                                limitCustQty = _curObject.limitCustQty,
                                                                lineNo = objDetail.SalesPromList.Count + 1,
                                                            };
                                                            if (objCust != null)
                                                            {
                                                                objProm.custId = objCust.id;
                                                                objProm.custCode = objCust.custCode;
                                                                objProm.custName = objCust.custName;
                                                            }
                                                            objDetail.SalesPromList.Add(objProm);

                                                            return model;
                                                        } 
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            // Reached when no promotion applied, including when the cache is null or empty.
            return model;
        }

        /// <summary>
        /// After a row is removed, redraws the last page of the sales list unless the current line
        /// is already on it. The current line's LineNo is compared with the total row count and the
        /// page size.
        /// </summary>
        private void CheckSalesLastRow()
        {
            if (ucAndroidSalesRowList1 != null)
            {
                // The page size comes from GetPageSize, which depends on configuration and screen
                // height.
                int nPageSize = this.GetPageSize();

                //需要获取onlie数据
                List<SalesDetailMaster> lstSalesItemAllData = this.ucAndroidSalesRowList1.SalesItemList;
                if (ucAndroidSalesRowList1.CurrentSalesItem != null && lstSalesItemAllData != null)
                {
                    int nTTLRow = lstSalesItemAllData.Count;
                    int nPageIndex = ucAndroidSalesRowList1.CurrentSalesItem.LineNo;
                    // Nothing is redrawn when the current line is the last row, nor when it lies
                    // within the last page.
                    if (ucAndroidSalesRowList1.CurrentSalesItem.LineNo != nTTLRow)
                    {
                        //判断删除掉的对象是不是最后一页的最后一个，如果是刷新为最后一页，否则只刷新焦点索引下面的
                        if (nPageIndex < nTTLRow - nPageSize)
                        {
                            this.ucAndroidSalesRowList1.Controls.Clear();
                            List<SalesDetailMaster> lstSalesItemData = lstSalesItemAllData.FindAll(p => p.LineNo > nTTLRow - nPageSize);
                            if (lstSalesItemData != null)
                            {
                                foreach (SalesDetailMaster salesRow in lstSalesItemData.OrderBy(p => p.LineNo))
                                {
                                    this.AddUCSalesRow(salesRow, false, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Publishes the totals of the current sales list. In normal sales, quantity and amount go
        /// into SysConfig. Wholesale and refund modes set lblPay with the configured pay symbol
        /// instead. Any other sales status changes nothing.
        /// </summary>
        public void BindTTLSales()
        {
            if (DrasaRia.BaseForm.SalesMode)
            {
                //销售模式
                if (this.SalesStatus == SalesStatusEnum.SalesNormal)
                {
                    // When the quantity is not positive, the totals are zeroed. The quantity label
                    // is not hidden in that case.
                    if (this.ucAndroidSalesRowList1.TTLSalesQty > 0)
                    {
                        lblShopQty.Visible = true;
                        this.ucAndroidSalesRowList1.Visible = true;
                        SysConfig.GetInstance().salesShopQty = this.ucAndroidSalesRowList1.TTLSalesTotalQty;
                        SysConfig.GetInstance().salesAmt = string.Format("¥ {0}", this.ucAndroidSalesRowList1.ShopTTLSalesAmt.ToString("N2"));
                    }
                    else
                    {
                        // The amount is formatted as "¥ " plus two decimals with group separators,
                        // for example "¥ 1,234.50".
                        SysConfig.GetInstance().salesShopQty = 0.00m;
                        SysConfig.GetInstance().salesAmt = string.Format("¥ {0}", 0.00.ToString("N2"));
                    }
                }
                else if (this.SalesStatus == SalesStatusEnum.Sales)
                {
                    //批发价
                    this.lblPay.Text = string.Format("批发    " + SysConfig.GetInstance().paySymbol + "{0}", this.ucAndroidSalesRowList1.ShopTTLSalesAmt.ToString("N2"));
                }
            }
            else
            {
                //退货
                this.lblPay.Text = string.Format("退款    " + SysConfig.GetInstance().paySymbol + "{0}", this.ucAndroidSalesRowList1.ShopTTLSalesAmt.ToString("N2"));
            }

        }

        /// <summary>
        /// Takes over the given list as ucAndroidSalesRowList1 and refreshes the totals. In normal
        /// sales it then chooses how to redraw: page up, clear the sale, or refresh. Finally it
        /// fills the page with at most one more row. The field is replaced first, so every later
        /// read, including those inside BindTTLSales and the paging methods, uses the new list.
        /// </summary>
        public void ReturnBindTTLSales(UCAndroidSalesRowList ucAndroidSalesRowList)
        {
            // Everything below reads the list through this field, so this assignment has to come
            // first.
            this.ucAndroidSalesRowList1 = ucAndroidSalesRowList;
            if (DrasaRia.BaseForm.SalesMode)
            {
                if (this.SalesStatus == SalesStatusEnum.SalesNormal)
                {
                    //销售模式
                    if (ucAndroidSalesRowList1.TTLSalesQty > 0)
                    {
                        //显示数量
                        lblShopQty.Visible = true;
                        this.ucAndroidSalesRowList1.Visible = true;
                        // Unlike BindTTLSales, this also stores the line count and the discount
                        // total. The source comment says ALLDiscountValue is the giveaway total
                        // from before the refresh.
                        SysConfig.GetInstance().salesQty = ucAndroidSalesRowList1.TTLSalesQty;
                        SysConfig.GetInstance().salesShopQty = ucAndroidSalesRowList1.TTLSalesTotalQty;
                        SysConfig.GetInstance().salesAmt = string.Format("¥ {0}", ucAndroidSalesRowList1.ShopTTLSalesAmt.ToString("N2"));
                        //ALLDiscountValue是刷新之前的赠送
                        SysConfig.GetInstance().salesDiscount = ucAndroidSalesRowList1.ALLDiscountValue;
                    }
                    else
                    {
                        SysConfig.GetInstance().salesQty = 0;
                        SysConfig.GetInstance().salesShopQty = 0.00m;
                        // In the empty case the amount is still taken from the list rather than
                        // forced to zero.
                        SysConfig.GetInstance().salesAmt = string.Format("¥ {0}", ucAndroidSalesRowList1.ShopTTLSalesAmt.ToString("N2"));
                        SysConfig.GetInstance().salesDiscount = 0.00m;
                    }
                    // Sales items with no row controls means nothing is drawn, so a page-up call
                    // rebuilds the page.
                    if (ucAndroidSalesRowList1.SalesItemList.Count != 0 && ucAndroidSalesRowList1.Controls.Count == 0)
                    {
                        this.btnPageUp_Click(null, null);
                    }
                    else if (ucAndroidSalesRowList1.SalesItemList.Count == 0 && ucAndroidSalesRowList1.Controls.Count == 0)
                    {
                        // No items and no controls means the sale is empty, so it is cleared and
                        // the list panel is hidden.
                        this.SalesCompleteByClear(false);
                        this.palSalesList.Visible = false;
                        ucAndroidSalesRowList1.Visible = false;
                    }
                    else
                    {
                        // Otherwise the row controls are refreshed from the data, and the totals
                        // are published again through BindTTLSales.
                        this.RefreshSalesUCData();
                        this.BindTTLSales();
                    }
                }
                else if (this.SalesStatus == SalesStatusEnum.Sales)
                {
                    //批发价格
                    this.lblPay.Text = string.Format("批发    ¥ {0}", this.ucAndroidSalesRowList1.ShopTTLSalesAmt.ToString("N2"));
                }
            }
            else
            {
                this.lblPay.Text = string.Format("退款    ¥ {0}", this.ucAndroidSalesRowList1.ShopTTLSalesAmt.ToString("N2"));
            }

            #region 空数据

            // This section runs in every mode, including wholesale and refund, and runs even after
            // the branches above have paged or cleared. With no controls it pages up and takes the
            // list's current row as the form's current row.
            if (ucAndroidSalesRowList1.Controls.Count == 0)
            {
                //转动到未添加的
                this.btnPageUp.PerformClick();
                CurrentUCAndroidSalesRow = ucAndroidSalesRowList1.CurrentUCAndroidSales;
            }
            else
            {
                if (ucAndroidSalesRowList1.SalesItemList.Count != 0 && ucAndroidSalesRowList1.Controls.Count > 0)
                {
                    //每次添加当前商品都动态展示
                    UCAndroidSalesRow ucAndroidSales = (UCAndroidSalesRow)ucAndroidSalesRowList1.Controls[ucAndroidSalesRowList1.Controls.Count - 1];
                    // The last control must be a UCAndroidSalesRow, or the cast above throws. Its
                    // LineNo is the highest line drawn.
                    if (ucAndroidSales != null && ucAndroidSales.salesItem != null)
                    {
                        int nMax = ucAndroidSales.salesItem.LineNo;
                        // When the last drawn line equals the page size, the page is full, so it
                        // pages up instead of appending.
                        if (nMax == this.GetPageSize())
                        {
                            this.btnPageUp_Click(null, null);
                        }
                        else
                        {
                            List<SalesDetailMaster> lstSalesItemData = ucAndroidSalesRowList1.SalesItemList;
                            if (lstSalesItemData != null && lstSalesItemData.Count > 0)
                            {
                                if (this.GetPageSize() != ucAndroidSalesRowList1.Controls.Count)
                                {
                                    SalesDetailMaster objSales = lstSalesItemData.Find(p => p.LineNo == nMax + 1);
                                    if (objSales != null)
                                    {
                                        this.AddUCSalesRow(objSales, false, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            #endregion

        }

        /// <summary>
        /// Returns how many sales rows fit on a page. The result is 1 when the list field is null,
        /// 6 when IsOpenUpScreenMain is "1", and otherwise 2 for a primary screen exactly 1080
        /// pixels high and 9 for any other height.
        /// </summary>
        private int GetPageSize()
        {
            int nPageSize = 1;
            if (ucAndroidSalesRowList1 != null)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")
                {
                    nPageSize = 6;
                }
                else
                {
                    // Only an exact height of 1080 selects 2. Every other height, larger or
                    // smaller, selects 9.
                    if (Screen.PrimaryScreen.Bounds.Height == 1080)
                    {
                        nPageSize = 2;
                    }
                    else
                    {
                        nPageSize = 9;
                    }
                }
            }
            return nPageSize;
        }
        #endregion



        #endregion
    }
}
