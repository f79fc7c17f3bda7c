/*
 * Drives the product tile grid on the right of the main sales form. ShowItem sorts RightItemList,
 * numbers each item through LineNo, works out the page size and page count from the layout, then
 * fills page 1 of either the keyboard-search panel or the regular tile panel. Both Bind methods
 * pick a page by LineNo range, load it into the existing tile controls in order, hide the unused
 * tiles and detach their click handler. A tile click raises SelectedItem, which highlights the
 * tile, picks the price object and sells it through ScanSku, or hands it to ModifyPriceItem in
 * modify-price mode. SelectUcItem holds the highlighted tile between these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using Aliyun.OSS;
using DrasaRia.TBLog;
using customer = DrasaRia.CustManage.Entity.CustMaster;
using DrasaRia.SysManage.Entity;
using System.Drawing;
using System.Linq;
using DrasaRia.GoodTraffic;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.Pay;
using FrmHelper;
using DrasaRia.Device;
using Newtonsoft.Json;
using DrasaRia.AiManage;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using DrasaRia.CommonTool;
using DrasaRia.ManageUI;




namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain
    {
        /// <summary>商品图片显示</summary>
        private void ShowItem()
        {
            //排序商品数据源
            if (RightItemList != null && RightItemList.Count > 0)
            {
                //根据图片分组设置必须得到第一排序
                if (isGroup)
                {
                    // Grouping takes priority: the list is ordered by favoriteSeqNo passed through
                    // GetInt, and the SortDB setting is ignored.
                    RightItemList = RightItemList.OrderBy(p => p.favoriteSeqNo.GetInt()).ToList();
                }
                else
                {
                    //商品图片排序
                    if (SysConfig.GetInstance().SysINIData.SortDB == "0")
                    {
                        // SortDB picks the sort key: 0 item code, 1 PYCode, 2 SortNo, 3 retail
                        // price ascending, 4 FlagType descending. Any other value leaves the list
                        // in the order it arrived.
                        RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
                    }
                    else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
                    {
                        RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
                    }
                    else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
                    {
                        RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
                    }
                    else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
                    {
                        RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
                    }
                    else if (SysConfig.GetInstance().SysINIData.SortDB == "4")
                    {
                        RightItemList = RightItemList.OrderByDescending(p => p.FlagType).ToList();
                    }
                }

                // LineNo becomes the 1-based position after sorting. Both Bind methods select a
                // page by LineNo range, so this numbering must be redone after every re-sort and
                // before binding.
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    RightItemList[i].LineNo = i + 1;
                }
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // nRightPageSize here may still be the value from the last layout, so the
                    // count is computed again once the page size is recalculated further down;
                    // for example, 23 items at 25 per page gives 1 page, and at 10 per page gives 3.
                    nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
                }
            }
            else
            {
                // A null or empty list gives zero pages, which hides the page navigator below.
                nRightTTLPage = 0;
            }
            UCNav.Visible = nRightTTLPage > 1 ? true : false;
            Rectangle tRect = Screen.PrimaryScreen.Bounds;//获取工作区大小
            // The check uses the primary screen's bounds, not the form's size. On screens 1024
            // wide or narrower, two buttons are hidden and the panel shrinks to 240.
            if (tRect.Width <= 1024)//1024宽度的屏幕显示优化
            {
                BtnOrderBy.Visible = false;
                BtnBusinessOrder.Visible = false;
                flowLayoutPanel3.Width = 240;
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) && SysConfig.GetInstance().G_StoreInfo.ParentId.Equals("86d0b263ec8f1ce9951944785a0e6b51"))
                {
                    // Shrinks further to 156 only when the store's ParentId equals this fixed id.
                    flowLayoutPanel3.Width = 156;
                }
            }
            // Keyboard-search layout: the page size comes from GetPageSize("fs") and the method
            // returns early, so the grid size calculation and BindRightItem are skipped.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard && SysConfig.GetInstance().SysINIData.OpenAiKeyBord != "1")//服务台改为显示搜索关键字弹窗
            {
                nRightPageSize = CommonFormSet.GetPageSize("fs");
                // The count is recomputed with the new page size. For example, 17 items at 8 per
                // page gives 3 pages, and an empty list gives 0.
                nRightTTLPage = (RightItemList != null && RightItemList.Count > 0) ? (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize) : 0;
                UCNav.Visible = nRightTTLPage > 1 ? true : false;
                BindRightItemKeyboard(1);
                return;
            }
            else
            {
                #region 计算商品图片显示个数
                // 5 by 5 is only the starting value. GetScreenSize may change both through ref for
                // the current tile style, and the page size is their product, e.g. 4 columns by 6
                // rows gives 24.
                int nCol = 5;
                int nRow = 5;
                UcItemStyle uiStyle = CommonFormSet.GetUcItemStyle();
                CommonFormSet.GetScreenSize(ref nCol, ref nRow, uiStyle);
                nRightPageSize = nCol * nRow;
                nRightTTLPage = (RightItemList != null && RightItemList.Count > 0) ? (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize) : 0;
                UCNav.Visible = nRightTTLPage > 1 ? true : false;
                #endregion
            }

            // Every call to ShowItem starts again at page 1.
            BindRightItem(1);
        }
        /// <summary>绑定右边服务购物车商品</summary>
        private void BindRightItem(int nPageIndex)
        {
            // Shows "current/total", e.g. "2/3". With an empty list it reads "1/0".
            lblPage.Text = string.Format("{0}/{1}", nPageIndex, nRightTTLPage);
            //无词商品显示
            if (aiNoItemShow)
            {
                // When aiNoItemShow is set, row 4 is collapsed and row 2 takes the full height.
                // The keyboard variant gives row 3 the height instead.
                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Percent, 100);
            }
            int i = 0;
            if (RightItemList != null && RightItemList.Count > 0)
            {
                // Page n covers LineNo values from (n-1)*size+1 to n*size. For example, page 2 at
                // 25 per page takes LineNo 26 to 50.
                List<ItemMaster> RightCurrentListSp = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);//取页面显示要展示的数据
                if (RightCurrentListSp != null)
                {
                    // i counts the tiles filled, and the hiding loop below starts from it.
                    i = RightCurrentListSp.Count;
                }
                for (int j = 0; RightCurrentListSp != null && j < RightCurrentListSp.Count; j++)
                {
                    ItemMaster TempItem = RightCurrentListSp[j];

                    // Tiles are matched to items by index in the panel's Controls, so the panel
                    // needs at least nRightPageSize children. A child that does not implement
                    // IUcItem is skipped.
                    var uItem = TableItemPanel.Controls[j] as IUcItem<ItemMaster, SelectUcItemEventArgs>;
                    if (uItem != null)
                    {
                        var ucontrol = uItem;
                        (uItem as Control).Visible = true;
                        ucontrol.LoadData(TempItem);
                        SetUcItemBackColor(ucontrol, ItemUnSelectedColor, false);
                        // Removing the handler before adding it keeps one subscription per tile,
                        // because the same tiles are rebound on every page change. Without the
                        // removal, one click would run SelectedItem several times.
                        ucontrol.SelectedItem -= SelectedItem;
                        ucontrol.SelectedItem += SelectedItem;
                    }
                }
            }
            // Hides the tiles left over on a short page. For example, 23 items at 10 per page on
            // page 3 gives i=3, so tiles 3 to 9 are hidden and their handler is removed.
            for (int k = i; k < nRightPageSize; k++)
            {
                var uItem = TableItemPanel.Controls[k] as IUcItem<ItemMaster, SelectUcItemEventArgs>;
                if (uItem != null)
                {
                    var ucontrol = uItem;
                    (uItem as Control).Visible = false;
                    ucontrol.SelectedItem -= SelectedItem;
                }
            }
            // The previously selected tile is reset to the unselected color and flagged IsInit.
            // That tells SelectedItem the tile has already been repainted.
            if (SelectUcItem != null)
            {
                (SelectUcItem as Control).BackColor = ItemUnSelectedColor;
                SelectUcItem.IsInit = true;
            }
        }

        /// <summary>绑定右边自定义键盘搜索商品</summary>
        private void BindRightItemKeyboard(int nPageIndex)
        {
            // Only the keyboard variant records the current page in nRightPageIndex.
            nRightPageIndex = nPageIndex;
            lblPage.Text = string.Format("{0}/{1}", nPageIndex, nRightTTLPage);
            //无词商品显示
            if (aiNoItemShow)
            {
                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Percent, 100);
            }
            int i = 0;
            if (RightItemList != null && RightItemList.Count > 0)
            {
                List<ItemMaster> RightCurrentListSp = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);//取页面显示要展示的数据
                if (RightCurrentListSp != null)
                {
                    i = RightCurrentListSp.Count;
                }
                for (int j = 0; RightCurrentListSp != null && j < RightCurrentListSp.Count; j++)
                {
                    ItemMaster TempItem = RightCurrentListSp[j];

                    // Same paging logic as BindRightItem, but applied to the keyboard panel's
                    // tiles.
                    var uItem = TableItemPanelKeyboard.Controls[j] as IUcItem<ItemMaster, SelectUcItemEventArgs>;
                    if (uItem != null)
                    {
                        var ucontrol = uItem;
                        (uItem as Control).Visible = true;
                        ucontrol.LoadData(TempItem);
                        SetUcItemBackColor(ucontrol, ItemUnSelectedColor, false);
                        ucontrol.SelectedItem -= SelectedItem;
                        ucontrol.SelectedItem += SelectedItem;
                    }
                }
            }
            for (int k = i; k < nRightPageSize; k++)
            {
                var uItem = TableItemPanelKeyboard.Controls[k] as IUcItem<ItemMaster, SelectUcItemEventArgs>;
                if (uItem != null)
                {
                    var ucontrol = uItem;
                    (uItem as Control).Visible = false;
                    ucontrol.SelectedItem -= SelectedItem;
                }
            }
            if (SelectUcItem != null)
            {
                (SelectUcItem as Control).BackColor = ItemUnSelectedColor;
                SelectUcItem.IsInit = true;
            }
        }
        /// <summary>选择商品选项卡</summary>
        private void SelectedItem(SelectUcItemEventArgs e)
        {
            // TranParam stays null except around the BtnChangeQtyClick call further down.
            TranParam = null;
            txtKeyWord.Focus();
            if (!IsModifyPrice)
            {
                // This checks the regular tile panel even when the click came from the keyboard
                // panel.
                if (this.TableItemPanel != null)
                {
                    if (SelectUcItem != null)
                    {
                        // IsInit false means the old tile still shows the color from an earlier
                        // click, so it is repainted here. When IsInit is true, a rebind has
                        // already reset it.
                        if (!SelectUcItem.IsInit)
                        {
                            SetUcItemBackColor(SelectUcItem, ItemUnSelectedColor, false);
                        }
                        SelectUcItem.IsInit = false;
                    }
                    // If the sender is not an IUcItem, SelectUcItem becomes null and nothing is
                    // sold.
                    SelectUcItem = e.UcItem as IUcItem<ItemMaster, SelectUcItemEventArgs>;
                    ItemMaster masterLastPrice = null;//商品最新价格
                    TransferParam param = new TransferParam();
                    if (SelectUcItem != null)
                    {
                        // 选中状态
                        SetUcItemBackColor(SelectUcItem, ItemSelectedColor, true);
                        // 确定价格
                        // 原价
                        ItemMaster objOld = Clone<ItemMaster>.GetObject(e.Item);
                        // With CacheSearchItem on, the cached item with the same Id supplies the
                        // latest price. The clicked item is used when the cache is empty or has no
                        // match.
                        if (SysConfig.GetInstance().CacheSearchItem)
                        {
                            if (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                            {
                                masterLastPrice = SysConfig.GetInstance().G_LstItemCache.Find(p => p.Id.Equals(e.Item.Id));
                                if (masterLastPrice == null)
                                {
                                    masterLastPrice = e.Item;
                                }
                            }
                            else
                            {
                                masterLastPrice = e.Item;
                            }
                        }
                        else
                        {
                            masterLastPrice = e.Item;
                        }
                        TLog.Log.SaveLogByBusiness("商品最新价格:" + masterLastPrice.RetailPrice + "(" + masterLastPrice.ItemCode + ")");
                        // If IsShopTrolleyPrice is false, the tile is refreshed with the
                        // latest-price object, and that object is sold. If it is true, the result
                        // of cloning the clicked item is sold instead, so the looked-up price only
                        // appears in the log.
                        if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            SelectUcItem.LoadDataRefresh(masterLastPrice);
                        }
                        else
                        {
                            //实时价销售
                            masterLastPrice = objOld;
                            SelectUcItem.LoadDataRefresh(e.Item);
                        }
                        //销售
                        if (masterLastPrice != null)
                        {
                            // Barter items go straight to AddShopSales and print setup, skipping
                            // ScanSku and its zero-price check.
                            if (e.Item.FlagType == MeasureFlagType.Barter)
                            {
                                this.AddShopSales(masterLastPrice, false, false);

                                this.SetPicJoinShopPrint(true);
                            }
                            else
                            {
                                // IsTouch marks the sale as coming from a tile click.
                                param.IsTouch = true;
                                ScanSku(param, masterLastPrice);
                                //开价改数量
                                if (e.Sender != null && e.Sender is Panel && SysConfig.GetInstance().SysINIData.KjGsl && (string.Compare(masterLastPrice.MeasureFlag, "S", true) == 0 || string.Compare(masterLastPrice.MeasureFlag, "P", true) == 0))
                                {
                                    // Open-price quantity change applies only when the sender is a
                                    // Panel, KjGsl is on, and MeasureFlag is S or P
                                    // (case-insensitive). TranParam exposes param to
                                    // BtnChangeQtyClick only for that call.
                                    TranParam = param;
                                    BtnChangeQtyClick(null, null);
                                    TranParam = null;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // In modify-price mode, the old tile's highlight is left as it is, and the item
                // and tile go to ModifyPriceItem.
                SelectUcItem = e.UcItem as IUcItem<ItemMaster, SelectUcItemEventArgs>;
                if (SelectUcItem != null)
                {
                    //修改价格状态
                    ModifyPriceItem(e.Item, SelectUcItem);
                }
            }
            // Focus goes back to the keyword box after the handlers above have run.
            txtKeyWord.Focus();
        }
        /// <summary>扫描商品条码</summary>
        private void ScanSku(TransferParam param, ItemMaster obj)
        {
            if (obj != null)
            {
                // With IsShopTrolleyPrice on, the rest of the method works on the object returned
                // by Clone<ItemMaster>.GetObject rather than on obj.
                ItemMaster objOld = obj;
                if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                {
                    objOld = Clone<ItemMaster>.GetObject(obj);
                }
                #region 检测当前商品是否价格为零
                bool isMember = false;
                // When PriceIsZero returns false, nothing is added, but the keyword box below is
                // still cleared. The isMember out value only controls the log line.
                if (!CommonFormSet.PriceIsZero(objOld, SelectedCustomer, out isMember))
                {
                    return;
                }
                if (isMember)
                {
                    TLog.Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + objOld.RetailPrice);
                }
                #endregion
                // Each scan adds quantity 1 at the price from GetPriceCustom, with Define3 empty,
                // through ScanSKUByBase.
                param.SalesPrice = CommonSales.GetPriceCustom(objOld);
                param.SalesQty = 1;
                param.Define3 = "";
                ScanSKUByBase(objOld, param);
            }

            // Runs even when obj is null.
            txtKeyWord.Text = string.Empty;
        }
        /// <summary>
        /// Paints a tile's selected or unselected state. In Rect style with images shown, a
        /// selected tile gets the fixed color #e2eadb and the color argument is ignored. With
        /// images hidden, background images are swapped in over a transparent back color. In other
        /// styles, the color is applied only when DefaultImage is true.
        /// </summary>
        private void SetUcItemBackColor(IUcItem<ItemMaster, SelectUcItemEventArgs> uControl, Color color, bool IsChecked)
        {
            Control uItem = uControl as Control;
            if (CommonFormSet.GetUcItemStyle() == UcItemStyle.Rect)
            {
                //隐藏背景
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    uItem.BackColor = IsChecked ? ColorTranslator.FromHtml("#e2eadb") : color;
                    uItem.ForeColor = Color.Black;
                }
                else
                {
                    Image img = IsChecked ? ResourceMain.main_product_check1 : ResourceMain.main_product1;
                    uItem.BackgroundImageLayout = ImageLayout.Stretch;
                    uItem.BackgroundImage = img;
                    uItem.BackColor = Color.Transparent;
                    uItem.ForeColor = Color.Black;
                }
            }
            else
            {
                if (uControl.DefaultImage)
                {
                    uItem.BackColor = color;
                }
                uItem.ForeColor = Color.Black;
            }
        }
    }
}
