/*
 * Sorts the right-hand product list, splits it into pages and fills a fixed grid of item tiles in
 * tableItemPanel, then turns a tile click or a list of candidate SKUs into an item added to the
 * sale. ShowItem orders RightItemList, stamps LineNo 1..n and computes the page count before
 * binding page 1. BindRightItem selects rows by LineNo, so it depends on that numbering having run
 * first. SelectedItem keeps the highlighted tile in SelectUcMsItem and passes the clicked product
 * to QueryLstItem. ScanSku picks the concrete item, sometimes through a dialog, fills a
 * TransferParam through GetParam and hands both to ScanSKUByBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.SysManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.Report;
using DrasaRia.CustManageUI;
using System.Net.Sockets;
using DrasaRia.Device;
using DrasaRia.API;
using DrasaRia.AiManage;
using System.Timers;
using DrasaRia.TLog;
using CommonHelper;
using DrasaRia.CustManage.Entity;
using DrasaRia.CommonTool;
using DrasaRia.ReportUI;
using DrasaRia.StockManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.GoodTraffic;
using System.Net.Http;
using System.Web;
using DrasaRia.Pay;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        /// <summary>
        /// 右侧显示商品
        /// </summary>
        private void ShowItem()
        {
            #region 显示商品
            // A group selection takes precedence over the SortDB setting. Any SortDB value other
            // than "0" to "4" leaves the list in its current order. LINQ OrderBy is stable, so
            // items with equal keys keep their previous relative order.
            if (isGroup)
            {
                //如果选择的是角色特有商品 则按照 spu列表内的收藏编号进行排序
                RightItemList = RightItemList.OrderBy(p => DataParse.GetInt(p.spufavoriteSeqNo)).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "0")
            {
                //按商品编码排序
                RightItemList = RightItemList.OrderBy(p => p.SpuCode).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
            {
                //按拼音码排序
                RightItemList = RightItemList.OrderBy(p => p.PyCode).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
            {
                //按排序号排序
                RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
            {
                //按价格排序
                RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "4")
            {
                //按销售方式排序
                RightItemList = RightItemList.OrderByDescending(p => p.FlagType).ToList();
            }
            // Numbering runs after sorting so that the page slices follow display order. For
            // example, 25 sorted items get LineNo 1 to 25.
            for (int i = 0; i < RightItemList.Count; i++)
            {
                RightItemList[i].LineNo = i + 1;
            }
            //计算出 分页数 
            if (RightItemList != null && RightItemList.Count > 0)
            {
                // Multiplying by 1.0 avoids integer division before rounding up. For example, 25
                // items with a page size of 12 give 25 / 12 = 2.08, which becomes 3 pages.
                nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }
            // The page navigator appears only when there is more than one page.
            UCNav.Visible = nRightTTLPage > 1 ? true : false;
            // Every re-sort starts again at the first page.
            BindRightItem(1);
            #endregion
        }

        /// <summary>
        /// 绑定当前页商品信息
        /// </summary>
        /// <param name="nPageIndex">页下标（1开始）</param>
        private void BindRightItem(int nPageIndex)
        {
            #region 绑定商品信息
            // rCount counts the tiles filled for this page. Tiles from rCount up to nRightPageSize
            // - 1 are hidden below.
            int rCount = 0;
            if (RightItemList != null)
            {
                // The page slice is chosen by LineNo. With a page size of 12, page 2 covers LineNo
                // 13 to 24. Page 3 of a 25-item list covers 25 to 36, so only one item matches and
                // rCount becomes 1.
                List<ItemSpuMaster> plist = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 &&
                                                              p.LineNo <= nPageIndex * nRightPageSize);
                if (plist != null)
                {
                    rCount = plist.Count;
                }
                for (int i = 0; plist != null && i < plist.Count; i++)
                {
                    ItemSpuMaster item = plist[i];
                    // The i-th control of the panel shows the i-th item of the page. A control
                    // that is not an IUCMsItem is left untouched.
                    IUCMsItem ucMs = tableItemPanel.Controls[i] as IUCMsItem;
                    IUCMsItem uControl = ucMs;
                    if (ucMs != null)
                    {
                        uControl.Visible = true;
                        uControl.LoadData(item);
                        // Each bound tile is reset to the unselected colour, so an old highlight
                        // does not carry over to a tile that now shows a different product.
                        SetUcMsItemBackColor(uControl, ItemUnSelectedColor);
                        // Removing the handler before adding it keeps exactly one subscription per
                        // tile. Without this, repeated binding would fire SelectedItem several
                        // times for a single click.
                        uControl.SelectedSpuItem -= SelectedItem;
                        uControl.SelectedSpuItem += SelectedItem;
                    }
                }
            }

            //当前显示的没有填满，则不显示 
            for (int i = rCount; i < nRightPageSize; i++)
            {
                // Tiles beyond the filled count are hidden and lose their click handler, so an
                // empty slot cannot raise a selection.
                IUCMsItem ucItem = tableItemPanel.Controls[i] as IUCMsItem;
                IUCMsItem uControlItem = ucItem;
                if (ucItem != null)
                {
                    uControlItem.Visible = false;
                    uControlItem.SelectedSpuItem -= SelectedItem;
                }
            }
            // IsInit marks the remembered tile as already repainted by this binding. The next
            // SelectedItem then skips recolouring it.
            if (SelectUcMsItem != null)
            {
                SelectUcMsItem.IsInit = true;
            }
            #endregion
        }

        /// <summary>
        /// 选中商品项单击事件
        /// </summary>
        private void SelectedItem(object sender, SelectSpuIemsEventArgs e)
        {
            // Focus returns to the keyword box both before and after handling the click, so that
            // following keyboard or scanner input lands there.
            txtKeyWord.Focus();
            #region 点选销售商品
            if (tableItemPanel != null)
            {
                if (SelectUcMsItem != null)
                {
                    // The previous tile is turned back to the unselected colour only if no
                    // rebinding has already done so. Its IsInit flag is then cleared.
                    if (!SelectUcMsItem.IsInit)
                    {
                        SetUcMsItemBackColor(SelectUcMsItem, ItemUnSelectedColor);
                    }
                    SelectUcMsItem.IsInit = false;
                }
                // If the event's control is not an IUCMsItem, SelectUcMsItem becomes null and no
                // query is made.
                SelectUcMsItem = e.UCItem as IUCMsItem;
                if (SelectUcMsItem != null)
                {
                    SetUcMsItemBackColor(SelectUcMsItem, ItemSelectedColor);
                    Log.SaveLogByBusiness($"点选商品:条码{e.Item.SpuCode},名称{e.Item.SpuName}");
                    QueryLstItem(e.Item.Id, "1", e.Item.FlagType, sender, e, null);
                }
            }
            #endregion
            // With table suspension enabled and at least one row already in the sale, the table
            // buttons are hidden.
            if (SysConfig.GetInstance().IsTableSuspend && UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
            {
                TableBtnShow(false);
            }

            txtKeyWord.Focus();
        }

        /// <summary>
        /// 扫码
        /// </summary>
        /// <param name="param"></param>
        private void ScanSku(TransferParam param, SelectSpuIemsEventArgs e, List<ItemMaster> lstItems, ItemMaster item, Panel panel, ItemMaster curItem)
        {
            // This is the dialog path. It applies when a panel is supplied, or when a grid tile
            // was clicked for a product with more than one SKU.
            if (panel != null || (e.UCItem is UCMsItem && lstItems != null && lstItems.Count > 1))
            {
                var isZero = false;
                param = CommonSales.GetItemParam(null, e.Item, null);
                // A non-positive SPU price switches to the first SKU. PriceIsZero can abort the
                // whole scan. When genShow is set, the item is flagged as sold at a user-entered
                // price.
                if (param.SinglePrice <= 0)
                {
                    item = lstItems[0];
                    if (!CommonFormSet.PriceIsZero(item, SelectedCustomer, out var genShow))
                        return;
                    if (genShow)
                    {
                        //直接销售商品零售价格为零
                        isZero = true;
                        Log.SaveLogByBusiness($"商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:{ item.RetailPrice}");
                    }
                    param = CommonSales.GetItemParam(null, null, item);
                    param.PriceIsZero = isZero;
                }
                // Count-type products skip the dialog and take the retail price with a quantity of
                // 1.
                if (e.Item.FlagType == MeasureFlagType.CountType)
                {
                    GetParam(item, param, null);
                }
                else
                {
                    // For other sale types, the detail dialog supplies the SKU, additions,
                    // attributes, quantity and remark. Cancelling clears the keyword and returns
                    // without adding anything.
                    using (FrmDiscountDetailMore frmMore = new FrmDiscountDetailMore(param, false))
                    {
                        frmMore.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        frmMore.ShowDialog();
                        if (frmMore.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            if (frmMore.ReturnItemSelect != null)
                            {
                                item = Clone<ItemMaster>.GetObject(frmMore.ReturnItemSelect);
                                item.PriceIsZero = isZero;
                                param.LstAdditionGroup = frmMore.ReturnLstAdditionGroup;
                                param.LstAddition = frmMore.ReturnLstAddition;
                                param.DynamicAttrList = frmMore.ReturnItemSelect.ReturnDynamicAttrList;
                                param.AlreadyOpen = true;
                                param.fsParentQty = frmMore.ReturnQty;
                                GetParam(item, param, frmMore);
                            }
                        }
                        else
                        {
                            txtKeyWord.Text = "";
                            txtKeyWord.Focus();
                            return;
                        }
                        DisposeControl(frmMore);
                    }
                }
            }
            else if (lstItems != null && lstItems.Count > 0 && SysConfig.GetInstance().G_StoreInfo.TradeType == "3")
            {
                // This branch applies to trade type "3". A single candidate is used directly, and
                // param is passed on unchanged.
                if (lstItems != null && lstItems.Count == 1)
                {
                    item = lstItems[0];
                }
                else
                {
                    HiddenFrmKeyword();
                    using (FrmSelectItem frmselectItem = new FrmSelectItem(frmKeyborad, lstItems))
                    {
                        frmselectItem.StartPosition = FormStartPosition.CenterScreen;
                        frmselectItem.ShowDialog();
                        if (frmselectItem.DialogResult == DialogResult.OK)
                        {
                            var itemMasters = frmselectItem.ReturnItemList;
                            if (itemMasters != null && itemMasters.Count > 0)
                            {
                                // Only the last returned entry survives this loop. If three items
                                // are chosen, only the third is sold.
                                foreach (var selectedItem in itemMasters)
                                {
                                    item = selectedItem;
                                }
                            }
                        }
                    }
                }
            }
            else if (lstItems != null && lstItems.Count == 1)
            {
                // A single SKU is added at its retail price with a quantity of 1. CenterPic is set
                // only when the click came from a grid tile.
                item = lstItems[0];
                param = new TransferParam();
                param.IsAddItem = true;
                if (e.UCItem is UCMsItem)
                {
                    param.CenterPic = true;
                }
                GetParam(item, param, null);
            }
            else if (lstItems != null && lstItems.Count > 0)
            {
                // The choice among several SKUs follows a set preference. The caller's curItem
                // comes first. Otherwise the StyleId "1" item is taken, and it is replaced by an
                // exact ItemCode match to the typed text. For example, typing "A02" when the
                // StyleId "1" item has code "A01" picks the "A02" SKU if one exists.
                ItemMaster itemFind = null;
                if (curItem != null)
                {
                    itemFind = curItem;
                }
                else
                {
                    string strItem = txtKeyWord.Text.Trim();
                    if (!string.IsNullOrEmpty(strItem))
                    {
                        itemFind = lstItems.Find(p => p.StyleId.Equals("1"));
                        if (itemFind != null && itemFind.ItemCode != strItem)
                        {
                            ItemMaster itemCodeFind = lstItems.Find(p => p.ItemCode == strItem);
                            if (itemCodeFind != null)
                            {
                                itemFind = itemCodeFind;
                            }
                        }
                    }
                    else
                    {
                        itemFind = lstItems.Find(p => p.StyleId.Equals("1"));
                    }
                }
                if (itemFind != null)
                {
                    item = itemFind;
                    param = new TransferParam();
                    GetParam(item, param, null);
                }
                else if (SysConfig.GetInstance().SysINIData.MsIsShowUpdateQty == "1")
                {
                    // When MsIsShowUpdateQty is "1" and there is no preferred SKU, the first
                    // candidate is sold without a dialog.
                    item = lstItems[0];
                    param = new TransferParam();
                    GetParam(item, param, null);
                }
                else
                {
                    // Otherwise the detail dialog decides. Cancelling or making no selection
                    // leaves item as it was passed in.
                    param = CommonSales.GetItemParam(null, e.Item, null);
                    using (FrmDiscountDetailMore frmMore = new FrmDiscountDetailMore(param, false))
                    {
                        frmMore.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        frmMore.ShowDialog();
                        if (frmMore.DialogResult == System.Windows.Forms.DialogResult.OK
                            && frmMore.ReturnItemSelect != null)
                        {
                            item = frmMore.ReturnItemSelect;
                            param.LstAdditionGroup = frmMore.ReturnLstAdditionGroup;
                            param.LstAddition = frmMore.ReturnLstAddition;
                            param.AlreadyOpen = true;
                            GetParam(frmMore.ReturnItemSelect, param, frmMore);
                        }
                        DisposeControl(frmMore);
                    }
                }
            }
            // item may still be the value passed by the caller when no branch above chose one.
            if (item != null)
            {
                ScanSKUByBase(item, param);

                #region 扫描子商品自动添加父商品到销售单后面
                // The present-item data is stored in SysConfig before PosFSItemJoinShop runs. This
                // is skipped when the item is itself a parent (IsFSParentItem "1").
                if (SalesMode && param.IsFSParentItem != "1")
                {
                    SysConfig.GetInstance().strPresentItem = item.presentItemJson;
                    PosFSItemJoinShop(item, param);
                }
                #endregion
            }
            // The early return after PriceIsZero skips this clearing, so the typed text stays in
            // that case.
            txtKeyWord.Text = string.Empty;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="item"></param>
        /// <param name="param"></param>
        /// <param name="frmMore"></param>
        private static void GetParam(ItemMaster item, TransferParam param, FrmDiscountDetailMore frmMore)
        {
            // GetParam uses the dialog's price, quantity and remark when a dialog was shown.
            // Otherwise it uses the retail price, a quantity of 1 and an empty remark.
            param.SalesPrice = frmMore != null ? frmMore.ReturnPrice : item.RetailPrice;
            param.SalesQty = frmMore != null ? frmMore.ReturnQty : 1;
            param.Define3 = frmMore != null ? frmMore.ReturnReMark : "";
        }

        /// <summary>
        /// 设置右侧商品的背景颜色
        /// </summary>
        /// <param name="uControl">商品ucMsItem</param>
        /// <param name="color">要设置的颜色</param>
        private void SetUcMsItemBackColor(IUCMsItem uControl, Color color)
        {
            // Every IUCMsItem passed here must derive from UserControl, or the cast throws. The
            // text colour is reset to black whatever background is applied.
            UserControl ucItem = (UserControl)uControl;
            ucItem.BackColor = color;
            ucItem.ForeColor = Color.Black;
        }
    }
}
