/*
 * Manages the cashier's cart rows on the main form: adding scanned items, merging them into
 * matching rows, keeping the visible page in step, highlighting the selected row, deleting rows,
 * and handling logout or exit. AddUCSalesRow chooses between merging and adding a new row. The
 * choice depends on the MergeSales setting, the item's MeasureFlag, promotion and discount state,
 * and flags such as DelFlag. New rows go through AddNewUCSalesRow, which may first rebuild the
 * last page, and merges go through MergeSales. CurrentUCSalesRow is shared by every method here
 * and is re-read from ucSalesRowList1.CurrentUCSales after each change to the list.
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.Report;
using DrasaRia.ReportUI;
using DrasaRia.StockManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using Aliyun.OSS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using TextBoxWatermark;
using System.Management;
using DrasaRia.ResultModel;
using DrasaRia.API;
using CommonHelper;
using DrasaRia.Pay;
using Image = System.Drawing.Image;
using System.Collections.Concurrent;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        #region 字段/属性
        /// <summary>
        /// 添加商品内容
        /// </summary>
        public void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue = true, bool IgnoreMerge = false, bool upDown = false, params object[] sku)
        {
            // The first branch is taken when merging is off, when the caller forces no merge, or
            // when the item's MeasureFlag is Z or J, compared case-insensitively; only Z items can
            // merge in it. Other flags such as P and S reach the else branch, which runs only when
            // merging is on and not ignored.
            if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.N || IgnoreMerge || string.Compare(objDetail.MeasureFlag, "Z", true) == 0 || string.Compare(objDetail.MeasureFlag, "J", true) == 0)
            {
                // 1、不合并条码商品；2、称重商品不合并;
                //和上一笔的商品名称是否一样,如果一样则合并,否则新增
                if (DelFlag || IgnoreMerge || SysConfig.GetInstance().SysINIData.IsRestartElecAccum || string.Compare(objDetail.MeasureFlag, "J", true) == 0 || objDetail.IsLimitItem)
                    AddNewUCSalesRow(objDetail, AddValue);
                else if (SysConfig.GetInstance().SysINIData.MergeItemType == "1" && string.Compare(objDetail.MeasureFlag, "Z", true) == 0)
                {
                    // This branch can also be reached through the Z flag alone, so
                    // MergeSales set to N still has to be honoured here.
                    if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.N)
                    {
                        // Within the first branch, J items, limit items, the IsRestartElecAccum
                        // setting and a set DelFlag were already sent to a new row; only Z items
                        // with MergeItemType "1" arrive here.
                        AddNewUCSalesRow(objDetail, AddValue);
                    }
                    else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.M)
                    {
                        // In M mode a new item may merge into any earlier row in the whole list,
                        // not only the last one, and the first match found wins.
                        var ucSales = new List<SalesDetailMaster>();
                        // The item code 999999999 merges only when IsNoCodeMerger is on and the
                        // item name also matches; with the setting off, ucSales stays empty and
                        // the item gets a new row.
                        if (objDetail.ItemCode == "999999999")
                        {
                            if (SysConfig.GetInstance().SysINIData.IsNoCodeMerger)
                            {
                                // A candidate row must allow quantity changes, share code, price
                                // and name, and be a Z row. It must also meet one of three
                                // conditions: it has no discount amount, group or fixed full
                                // original price; both rows are discounted and adjustable; or
                                // neither row has a PromCode.
                                ucSales = ucSalesRowList1.SalesItemList.FindAll(p => p.AllowChangeQtyAmt && p.ItemCode.Equals(objDetail.ItemCode) && p.SalesPrice.Equals(objDetail.SalesPrice) && p.ItemName.Equals(objDetail.ItemName) && p.MeasureFlag.Equals("Z") && (!(p.IsDiscountAmount || !string.IsNullOrEmpty(p.GroupId) || p.FixedFullOrgPrice) || (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(p.PromCode))));
                            }
                        }
                        else
                        {
                            // Same rules as for coded items, but the new item must not be an
                            // ElecBar item and every alternative also requires equal lyRate. For
                            // example, two rows at the same price with lyRate 1 and 0.9 never
                            // merge.
                            ucSales = ucSalesRowList1.SalesItemList.FindAll(p => p.AllowChangeQtyAmt && p.ItemCode.Equals(objDetail.ItemCode) && p.SalesPrice.Equals(objDetail.SalesPrice) && p.MeasureFlag.Equals("Z") && !objDetail.ElecBar && (!(p.IsDiscountAmount || !string.IsNullOrEmpty(p.GroupId) || p.FixedFullOrgPrice || p.lyRate != objDetail.lyRate) || (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && p.lyRate == objDetail.lyRate) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(p.PromCode) && p.lyRate == objDetail.lyRate)));
                        }

                        // When upDown is set, a match still produces a separate row, added with
                        // AddValue false, so the paging step and the second-screen update are
                        // skipped for it.
                        if (ucSales != null && ucSales.Count > 0 && upDown)
                        {
                            AddNewUCSalesRow(objDetail, false);
                        }
                        else
                        {
                            // Merging also requires the new item's stkmapCode to be empty or "0";
                            // any other value gives a new row even when a match exists.
                            if (ucSales != null && ucSales.Count > 0 && (string.IsNullOrEmpty(objDetail.stkmapCode) || (!string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("0"))))
                                MergeSales(objDetail, ucSales[0], sku);
                            else
                                AddNewUCSalesRow(objDetail, AddValue);
                        }
                    }
                    else
                    {
                        //不市区顺序合并
                        if (CurrentUCSalesRow == null)
                        {
                            // With no current row there is nothing to compare against, so the item
                            // always starts a new row.
                            AddNewUCSalesRow(objDetail, AddValue);
                        }
                        else
                        {
                            // Only the last row on the visible page is compared, so merging is
                            // sequential. Scanning A, A gives one row with quantity 2, while A, B,
                            // A gives three rows.
                            UCSalesRow lastUC = ((UCSalesRow)ucSalesRowList1.Controls[ucSalesRowList1.Controls.Count - 1]);
                            if (lastUC != null)
                            {
                                var lastSale = lastUC.salesItem;
                                if (objDetail.ItemCode != "999999999")
                                {
                                    // The && terms bind tighter than ||, so the last line means:
                                    // no discount amount, no group and no fixed full original
                                    // price, or both rows discounted and adjustable, or neither
                                    // row has a PromCode.
                                    if (string.Compare(lastSale.ItemCode, objDetail.ItemCode, true) == 0
                                        && lastSale.SalesPrice == objDetail.SalesPrice && objDetail.MeasureFlag.Equals("Z") && !objDetail.ElecBar
                                        && (!lastSale.IsDiscountAmount && string.IsNullOrEmpty(lastSale.GroupId) && !lastSale.FixedFullOrgPrice || ((lastSale.IsDiscount && lastSale.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(lastSale.PromCode)))))
                                    {
                                        MergeSales(objDetail, lastSale, sku);
                                    }
                                    else
                                    {
                                        AddNewUCSalesRow(objDetail, AddValue);
                                    }
                                }
                                else
                                {
                                    // For item code 999999999 the name must also match, since the
                                    // code alone does not tell such items apart; unlike coded Z
                                    // items, ElecBar is not checked here.
                                    if (string.Compare(lastSale.ItemCode, objDetail.ItemCode, true) == 0
                                        && lastSale.SalesPrice == objDetail.SalesPrice && lastSale.ItemName == objDetail.ItemName && objDetail.MeasureFlag.Equals("Z")
                                        && (!lastSale.IsDiscountAmount && string.IsNullOrEmpty(lastSale.GroupId) && !lastSale.FixedFullOrgPrice || ((lastSale.IsDiscount && lastSale.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(lastSale.PromCode)))))
                                    {
                                        MergeSales(objDetail, lastSale, sku);
                                    }
                                    else
                                    {
                                        AddNewUCSalesRow(objDetail, AddValue);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Z items with a MergeItemType other than "1", and P or S items while merging
                    // is off, always get their own row.
                    AddNewUCSalesRow(objDetail, AddValue);
                }
            }
            else
            {
                if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.N)
                {
                    AddNewUCSalesRow(objDetail, AddValue);
                }
                else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.M)
                {
                    List<SalesDetailMaster> ucSales = new List<SalesDetailMaster>();
                    if (objDetail.ItemCode == "999999999")
                    {
                        if (SysConfig.GetInstance().SysINIData.IsNoCodeMerger)
                        {
                            // Both the existing row and the new item must be P rows here; S rows
                            // with this code never merge in M mode.
                            ucSales = ucSalesRowList1.SalesItemList.FindAll(p => p.AllowChangeQtyAmt && p.ItemCode.Equals(objDetail.ItemCode) && p.SalesPrice.Equals(objDetail.SalesPrice) && p.ItemName.Equals(objDetail.ItemName) && p.MeasureFlag.Equals("P") && objDetail.MeasureFlag.Equals("P") && (!(p.IsDiscountAmount || !string.IsNullOrEmpty(p.GroupId) || p.FixedFullOrgPrice) || (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(p.PromCode))));
                        }
                    }
                    else
                    {
                        // mergeProm is true when CheckSalesByProm reports DiscountByCust, BuyGift
                        // or GiftUserProm for this item and the selected customer. In that case
                        // the discount, group, promotion and lyRate conditions below are bypassed,
                        // but code, price, flag and ElecBar must still match.
                        var mergeProm = false;
                        PromTypeEnum promType = CommonSales.CheckSalesByProm(objDetail, SelectedCustomer);
                        if (promType == PromTypeEnum.DiscountByCust || promType == PromTypeEnum.BuyGift || promType == PromTypeEnum.GiftUserProm)
                        {
                            mergeProm = true;
                        }
                        // P rows match P items, and S rows match S items only when neither the
                        // existing row nor the new item is an ElecBar item.
                        ucSales = ucSalesRowList1.SalesItemList.FindAll(p => p.AllowChangeQtyAmt && p.ItemCode.Equals(objDetail.ItemCode) && p.SalesPrice.Equals(objDetail.SalesPrice) && ((p.MeasureFlag.Equals("P") && objDetail.MeasureFlag.Equals("P")) || (p.MeasureFlag.Equals("S") && objDetail.MeasureFlag.Equals("S") && !p.ElecBar)) && !objDetail.ElecBar && (!(p.IsDiscountAmount || !string.IsNullOrEmpty(p.GroupId) || p.FixedFullOrgPrice || p.lyRate != objDetail.lyRate) || (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && p.lyRate == objDetail.lyRate) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(p.PromCode) && p.lyRate == objDetail.lyRate) || mergeProm)); //有促销商品进来都给合并
                    }

                    // The same stkmapCode rule as for Z items applies: only an empty value or "0"
                    // allows merging into the first match.
                    if (ucSales != null && ucSales.Count > 0 && (string.IsNullOrEmpty(objDetail.stkmapCode) || (!string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("0"))))
                        MergeSales(objDetail, ucSales[0], sku);
                    else
                        AddNewUCSalesRow(objDetail, AddValue);
                }
                else
                {
                    //不市区顺序合并
                    if (CurrentUCSalesRow == null)
                    {
                        AddNewUCSalesRow(objDetail, AddValue);
                    }
                    else
                    {
                        UCSalesRow lastUC = ((UCSalesRow)ucSalesRowList1.Controls[ucSalesRowList1.Controls.Count - 1]);
                        if (lastUC != null)
                        {
                            var lastSale = lastUC.salesItem;
                            if (objDetail.ItemCode != "999999999")
                            {
                                // P and S items both merge with the last row here. The last row's
                                // own MeasureFlag is not checked, only the new item's.
                                if (string.Compare(lastSale.ItemCode, objDetail.ItemCode, true) == 0
                                && lastSale.SalesPrice == objDetail.SalesPrice && (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S")) && !objDetail.ElecBar
                                && (!lastSale.IsDiscountAmount && string.IsNullOrEmpty(lastSale.GroupId) && !lastSale.FixedFullOrgPrice || ((lastSale.IsDiscount && lastSale.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(lastSale.PromCode)))))
                                {
                                    MergeSales(objDetail, lastSale, sku);
                                }
                                else
                                {
                                    AddNewUCSalesRow(objDetail, AddValue);
                                }
                            }
                            else
                            {
                                if (string.Compare(lastSale.ItemCode, objDetail.ItemCode, true) == 0
                                && lastSale.SalesPrice == objDetail.SalesPrice && lastSale.ItemName == objDetail.ItemName && (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S")) && !objDetail.ElecBar
                                && (!lastSale.IsDiscountAmount && string.IsNullOrEmpty(lastSale.GroupId) && !lastSale.FixedFullOrgPrice || ((lastSale.IsDiscount && lastSale.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(lastSale.PromCode)))))
                                {
                                    // Even after every field matches, item code 999999999 merges
                                    // only when IsNoCodeMerger is on.
                                    if (SysConfig.GetInstance().SysINIData.IsNoCodeMerger)
                                        MergeSales(objDetail, lastSale, sku);
                                    else
                                        AddNewUCSalesRow(objDetail, AddValue);
                                }
                                else
                                {
                                    AddNewUCSalesRow(objDetail, AddValue);
                                }
                            }
                        }
                    }
                }
            }
            // Only new additions are pushed to the second screen; rows rebuilt with AddValue
            // false, for example during page reloads, are not sent again.
            if (AddValue)
            {
                this.AddSecondScreenSalesItem(objDetail);
            }
            // Totals are rebound after every call, including each row re-added while
            // AddNewUCSalesRow rebuilds a page.
            BindTTLSales();
        }

        /// <summary>
        /// 添加新的商品记录
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            // Paging is only considered for real additions; the recursive rebuild calls pass
            // AddValue false, so they cannot trigger another rebuild.
            if (AddValue)                //如果是新加商品,要判断当前焦点是否在当页最后并且LineNo不是最后一行; 否则加载最后一页(或直接执行翻到最后一页事件)
            {
                List<SalesDetailMaster> salesItemList = ucSalesRowList1.SalesItemList;
                int nTTL = salesItemList.Count;
                // The row whose LineNo equals the list count is treated as the last row, and when
                // it is current no reload is needed.
                if (CurrentUCSalesRow != null && CurrentUCSalesRow.salesItem.LineNo != nTTL) //当前操作行为最后一行时不处理
                {
                    int currentNo = CurrentUCSalesRow.salesItem.LineNo;
                    int nPageSize = GetPageSize();
                    int thisUCIndex = ucSalesRowList1.Controls.IndexOf(CurrentUCSalesRow);
                    // This checks whether the rows after the current one fit below it on the
                    // current page. Example: 20 items, current LineNo 5, page size 8, current at
                    // index 4: 15 > 8-4-1 = 3, so the page is rebuilt.
                    if (nTTL - currentNo > nPageSize - thisUCIndex - 1)    //大于最后一页显示行数加载最后一页(防止出现断层情况)
                    {
                        ucSalesRowList1.Controls.Clear();

                        // With 20 items and page size 8 this selects LineNo 13 to 20, the last
                        // full page, before the new item is appended.
                        List<SalesDetailMaster> lstSales = salesItemList.FindAll(p => p.LineNo > nTTL - nPageSize);

                        if (lstSales != null)
                        {
                            // Each row is re-added with IgnoreMerge true, so it goes straight to
                            // AddNewUCSalesRow as its own row and is never folded into a neighbour
                            // during the rebuild.
                            foreach (var item in lstSales.OrderBy(p => p.LineNo))
                                AddUCSalesRow(item, false, true);
                        }
                    }
                }

            }
            // The item itself is only appended after the last page is showing, so the new row
            // lands at the end of the visible list.
            ucSalesRowList1.AddSalesItem(objDetail, AddValue);
            // The list control marks the added row as current, and the form copies that reference.
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            // Package items of type G with package lines and a positive quantity get UpCurrentUC,
            // but only in HalfAndFull trade mode.
            if (!string.IsNullOrEmpty(objDetail.ItemType) &&
                string.Compare(objDetail.ItemType, "G", true) == 0 &&
                objDetail.SalesQty > 0 && objDetail.LstPackageSales != null && objDetail.LstPackageSales.Count > 0 && SysConfig.GetInstance().TradeType == TradeTypeEnum.HalfAndFull)
            {
                ucSalesRowList1.UpCurrentUC(CurrentUCSalesRow);
            }
        }

        /// <summary>
        /// 合并销售商品记录
        /// </summary>
        /// <param name="objDetail"></param>
        private void MergeSales(SalesDetailMaster objDetail, SalesDetailMaster salesDetail, params object[] sku)
        {
            // With SalesMode off, the merge lowers the matched row by one instead of raising it.
            if (SalesMode)
            {
                //是从读码创建过来的,数量可以调整(合并)
                if (objDetail.SpecialReforms)
                {
                    // SpecialReforms items add their own quantity, so an incoming quantity of 3
                    // raises the row by 3.
                    salesDetail.SalesQty = salesDetail.SalesQty + objDetail.SalesQty;
                }
                else if (SysConfig.GetInstance().SysINIData.MergeItemType == "1" && salesDetail.MeasureFlag.Equals("Z"))
                {
                    // Z rows under MergeItemType "1" add the incoming quantity, so weights
                    // accumulate. For example, 0.35 plus 0.5 gives 0.85.
                    salesDetail.SalesQty = salesDetail.SalesQty + objDetail.SalesQty;
                }
                else if (objDetail.PriceQtyType == UnPriceQtyType.Fixed2 || objDetail.PriceQtyType == UnPriceQtyType.Fixed3 || objDetail.PriceQtyType == UnPriceQtyType.Fixed4)
                {
                    // Fixed2, Fixed3 and Fixed4 price-quantity types also add the incoming
                    // quantity rather than one.
                    salesDetail.SalesQty = salesDetail.SalesQty + objDetail.SalesQty;
                }
                else
                {
                    // Every other item adds exactly one, whatever objDetail.SalesQty holds, so an
                    // incoming quantity of 3 still raises the row by 1.
                    salesDetail.SalesQty = salesDetail.SalesQty + 1;
                }
            }
            else
            {
                // The row is decremented by one with no lower bound here; a row at 1 becomes 0.
                salesDetail.SalesQty = salesDetail.SalesQty - 1;

            }

            //特殊豆腐行里套餐数量重新计算
            if (!string.IsNullOrEmpty(salesDetail.ItemType) &&
                string.Compare(salesDetail.ItemType, "G", true) == 0 &&
                salesDetail.SalesQty > 0 && salesDetail.LstPackageSales != null && salesDetail.LstPackageSales.Count > 0 && SysConfig.GetInstance().TradeType == TradeTypeEnum.HalfAndFull)
            {
                // Each package line's quantity is its set quantity times the row quantity, rounded
                // to 3 decimals. For example, OriginalSetQty 0.5 with row quantity 3 gives 1.5.
                // The SalesQty > 0 check keeps package lines from going to zero or negative.
                salesDetail.LstPackageSales.ForEach(package =>
                {
                    package.SalesQty = Math.Round(package.OriginalSetQty * salesDetail.SalesQty, 3);
                });
            }

            // When sku values are passed, the list is not refreshed and the current row is not
            // moved by this method.
            if (sku == null || sku.Count() == 0)
            {
                ucSalesRowList1.RefreashAllData();
                // After the refresh the merged row is looked up again so the current row follows
                // the line that changed, not the last one.
                ucSalesRowList1.GetCurrentSalesRow(salesDetail);
                CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            }
        }

        /// <summary>
        /// 处理当前选中的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SalesRowListSelected(object sender, SelectSalesItemEventArgs e)
        {
            // The cart font size setting is the base: selected rows use it for the name and size
            // minus 2 for the figures, while cleared rows use minus 1 and minus 3. With 14, that
            // gives 14 and 12 versus 13 and 11.
            int nFontSize = Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
            foreach (var UC in ucSalesRowList1.Controls)
            {
                UCSalesRow objUC = UC as UCSalesRow;
                if (objUC != null)
                {
                    // The exact #f8f1e5 back colour marks the previously highlighted row, so any
                    // row with that colour is returned to the unselected style.
                    if (objUC.BackColor == ColorTranslator.FromHtml("#f8f1e5"))
                    {
                        objUC.BackColor = ColorTranslator.FromHtml("#f8f1e6");
                        objUC.ForeColor = Color.Black;
                        objUC.lblSalesPrice.ForeColor = Color.Black;
                        objUC.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFontSize - 1, FontStyle.Bold);
                        Font font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFontSize - 3);
                        objUC.lblSalesPrice.Font = objUC.lblRetailPrice.Font = objUC.lblSalesQty.Font = objUC.lblSalesAmt.Font = font;
                    }
                }
            }
            // The highlight is applied after all rows are reset, so only the newly current row
            // keeps #f8f1e5 and the orange text.
            ucSalesRowList1.CurrentUCSales.BackColor = ColorTranslator.FromHtml("#f8f1e5");
            ucSalesRowList1.CurrentUCSales.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            ucSalesRowList1.CurrentUCSales.lblSalesPrice.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            ucSalesRowList1.CurrentUCSales.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFontSize, FontStyle.Bold);
            Font fonts = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFontSize - 2);
            ucSalesRowList1.CurrentUCSales.lblRetailPrice.Font = ucSalesRowList1.CurrentUCSales.lblSalesPrice.Font = ucSalesRowList1.CurrentUCSales.lblSalesQty.Font = ucSalesRowList1.CurrentUCSales.lblSalesAmt.Font = fonts;
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            // Focus returns to the keyword box so the next scan goes to input rather than to the
            // row.
            txtKeyword.Focus();
         
            if (SysConfig.GetInstance().SysINIData.IsShowStock)
            {
                if (CurrentUCSalesRow != null && CurrentUCSalesRow.salesItem != null)
                {
                    // Stock is looked up by ItemId in the cached stock list; if no entry is found,
                    // the label shows zero.
                    CommonSales.ItemStock qtyItem = CommonSales.GetInstance().LstItemStock.Find(p => p.ItemId.Equals(CurrentUCSalesRow.salesItem.ItemId));
                    LblShowStock.Text = qtyItem != null ? qtyItem.Remark : String.Format("参考库存:{0}", 0);
                }
                else
                {
                    LblShowStock.Text = String.Format("参考库存:{0}", 0);
                }
            }
            if (CurrentUCSalesRow != null)
            {
                string itemtype = CurrentUCSalesRow.salesItem.ItemType;
                List<SalesDetailMaster> lstSales = CurrentUCSalesRow.salesItem.LstPackageSales;
                // Selecting a package row of type G with package lines, in HalfAndFull trade mode,
                // opens a popup listing its components anchored to the row.
                if (!string.IsNullOrEmpty(itemtype) && itemtype.Equals("G") && lstSales != null && lstSales.Count > 0 && SysConfig.GetInstance().TradeType == TradeTypeEnum.HalfAndFull)
                {
                    var com = new ComboList(lstSales, CurrentUCSalesRow.Width);
                    ItemManageUI.FrmUCAnchor Popframe = new ItemManageUI.FrmUCAnchor(CurrentUCSalesRow, com, new Point(0, 0),true);
                    Popframe.Show(this.FindForm());
                }
            }

        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            txtKeyword.Focus();
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1") Common.Voice.DelectVoice();//语音提示
            // IsDel is set before any permission or confirmation check, so it stays true even when
            // the delete is refused below.
            IsDel = true;
            if (CurrentUCSalesRow != null)
            {
                SalesDetailMaster salesItem = CurrentUCSalesRow.salesItem;
                if (salesItem == null) return;
                // Staff flagged with CutQuantity need the CutQuantity authorization from
                // GetStaffRule; without it the delete stops silently.
                if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.CutQuantity, StaffCode)) return;
                if (SysConfig.GetInstance().SysINIData.IsDelSalesItem && DrasaRiaMessageBox.ShowConfirmMsg("是否删除?", "删除提示") == DialogResult.No)
                    return;
                //删除行
                DelFlag = true;
                // DelFlag is true during removal and paging, so any AddUCSalesRow call that
                // reaches its first branch adds a separate row instead of merging.
                ucSalesRowList1.RemoveUCSalesRow(ucSalesRowList1.CurrentUCSales);
                // If the removal emptied the visible page, the previous page is loaded and its
                // current row adopted.
                if (ucSalesRowList1.Controls.Count == 0)
                {
                    btnPageUp.PerformClick();
                    CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
                }
                else if (ucSalesRowList1.Controls.Count > 0)
                {
                    UCSalesRow lastUC = ((UCSalesRow)ucSalesRowList1.Controls[ucSalesRowList1.Controls.Count - 1]);
                    // A page whose last row has LineNo equal to the page size is the first full
                    // page; in that case the form also pages up.
                    if (lastUC != null && lastUC.salesItem != null && lastUC.salesItem.LineNo == GetPageSize())
                    {
                        btnPageUp.PerformClick();
                    }
                }

                // Once the cart is empty, the advance-order data held for coupons is cleared as
                // well.
                if (ucSalesRowList1.SalesItemList == null || ucSalesRowList1.SalesItemList.Count == 0)
                {
                    //清空优惠券商品信息
                    CommonSales.AdvanceOrder.Clear();
                }
                // Promotions are recalculated for the remaining rows after the removal, with the
                // delete operation type.
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.DelSales, true);

                //记录日志信息
                TLog.Log.SaveLogByBusiness(String.Format("删除商品 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", StaffCode, salesItem.ItemCode, salesItem.ItemName, salesItem.RetailPrice, salesItem.LineNo));

                DelFlag = false;

                //保存日常操作日志
                DailyOperateLog.SaveOpeLog("1", String.Format("商品:{0}[{1}],零售价格:{2},数量:{3},行号:{4}", salesItem.ItemName, salesItem.ItemCode,
                     salesItem.RetailPrice, salesItem.SalesQty, salesItem.LineNo), null, BaseForm.strauthorizer);
                BaseForm.strauthorizer = string.Empty;
                //【删除商品】 > 迪杰叠加器硬件对接
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItem, "1");
            }
            // This runs whether or not a row was selected. An empty cart clears the stock cache
            // and resets the sale through SalesCompleteByClear.
            if (ucSalesRowList1.SalesItemList == null || ucSalesRowList1.SalesItemList.Count <= 0)
            {
                CommonSales.GetInstance().LstItemStock.Clear();
                SalesCompleteByClear(false);
            }
            txtKeyword.Focus();
        }
        #endregion

        /// <summary>
        /// 获取当前焦点控件
        /// </summary>
        /// <returns></returns>
        private string GetFocusedControl()
        {
            // Initialize the return value.执行结果初始时为null
            string ret = null;
            // Get the handle of the focused window. 获取一个拥有输入焦点的窗口句柄
            IntPtr focusedHandle = (IntPtr)GetFocus();
            // Get the .NET focused control corresponding to the handle. 根据句柄获取一个.NET 控制器
            Control focusedControl = Control.FromHandle(focusedHandle);//hwnd是窗口句柄

            // The loop body runs at most once: a control with a parent yields its top-level form's
            // name, and one without a parent ends the loop with null.
            while (focusedControl != null)
            {
                if (focusedControl.Parent != null)
                {
                    // The name comes from the top-level control that holds the focused control,
                    // not from the focused control itself.
                    ret = focusedControl.Parent.TopLevelControl.Name.ToString();
                    break;
                }
                focusedControl = focusedControl.Parent;
            }
            // return the name, which is null if nothing found.返回名称  
            return ret;
        }


        /// <summary>
        /// 系统登出退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picExit_Click(object sender, EventArgs e)
        {
            // Logout is refused while the cart holds any item.
            if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("不允许在有商品销售状态下登出系统.", "登出系统提示");
                return;
            }

            //处理支付异常订单
            if (SysConfig.GetInstance().SysINIData.ShowAbnormal)
            {
                // Pending abnormal payment orders are offered for handling first; declining still
                // lets the logout continue.
                int pendingCount = ReplaceOrder.ReplaceGetPutOrderCount();
                if (pendingCount > 0 && DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前存在【{0}】条未处理支付异常订单,是否确认处理", pendingCount), "确认") == DialogResult.Yes)
                {
                    using (FrmThreeAbnormal frmPayAbnormal = new FrmThreeAbnormal())
                    {
                        frmPayAbnormal.StartPosition = FormStartPosition.CenterParent;
                        frmPayAbnormal.ShowDialog();
                    }
                }
            }

            // isCloseSoft means the program will close, and isLeave means the sales screen is
            // being left; both decide whether the electronic port is closed at the end.
            bool isCloseSoft = false;
            bool isLeave = false;
            //退出是否需要交接班
            if (SysConfig.GetInstance().NeedHandover)
            {
                //退出系统弹出交班窗口
                if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                {
                    using (FrmHandOver frmHandOver = new FrmHandOver())
                    {
                        frmHandOver.StartPosition = FormStartPosition.CenterParent;
                        frmHandOver.ShowDialog();
                        if (frmHandOver.DialogResult == DialogResult.Yes)
                        {
                            isLeave = true;
                            CommonFormSet.CloseStartPos();
                        }
                    }
                }
                else
                {
                    //13年7月25号添加,退出系统先解挂
                    if (!CommonSales.DelSuspendData(StaffCode)) return;
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        //盲交
                        string strTitle = "请输入盲交金额";
                        TLog.Log.SaveLogByBusiness("零售版:退出系统按钮触发盲交");
                        using (FrmHandKeyBoard frmHandKeyBoard = new FrmHandKeyBoard(strTitle))
                        {
                            frmHandKeyBoard.StartPosition = FormStartPosition.CenterParent;
                            frmHandKeyBoard.ShowInTaskbar = false;
                            frmHandKeyBoard.ShowDialog();
                            // Yes on the blind-handover keypad stores the entered amount and runs
                            // the handover form's exit handler without showing that form. It then
                            // closes this form and the software; OK only returns to the start
                            // position.
                            if (frmHandKeyBoard.DialogResult == DialogResult.Yes)
                            {
                                SysConfig.GetInstance().inputAmt = frmHandKeyBoard.ReturnValue;
                                FrmHandOver frmHandOver = new FrmHandOver();
                                frmHandOver.btnExisSys_Click(null, null);
                                frmHandOver.Hide();
                                frmHandOver.Close();
                                isLeave = true;
                                base.Close();
                                CommonFormSet.CloseSoft();
                            }
                            else if (frmHandKeyBoard.DialogResult == DialogResult.OK)
                            {
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                    else
                    {
                        using (FrmHandOver frmHandOver = new FrmHandOver())
                        {
                            frmHandOver.StartPosition = FormStartPosition.CenterScreen;
                            frmHandOver.ShowDialog();
                            if (frmHandOver.DialogResult == DialogResult.Yes)
                            {
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                }
            }
            else//不需要交接班
            {
                // Without handover, the program closes only after confirmation, and the current
                // skin is saved both to the INI file and to the in-memory settings.
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否关闭程序？", "提示") == DialogResult.Yes)
                {
                    string skinbg = SysConfig.GetInstance().Skin.ToString();
                    INIFile.GetInstance().IniWriteValue("POS", INIType.SkinBD, skinbg);        //记录背景图片、皮肤
                    SysConfig.GetInstance().SysINIData.SkinBD = skinbg;
                    isCloseSoft = true;
                }
            }
            try
            {
                // The overlay is cleared only when its type and open flag are both "1", so the
                // parsed device number is 1. A failure here is logged and does not stop the exit.
                if (SysConfig.GetInstance().SysINIData.StrOverlayType == "1" && SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                {
                    string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                    uint device = uint.Parse(SysConfig.GetInstance().SysINIData.StrOverlayType);
                    Common.DrasaRiaBarCode.OSDStrOverlay.WFOSD_clear(ip, device, null);
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("迪杰字符叠加器关闭失败:" + ex);
            }
            // The electronic port is closed only when the screen is left or the program closes,
            // not after a declined close confirmation or a cancelled handover.
            if (isLeave || isCloseSoft)
            {
                CommonSales.CloseElecPort();
            }
            // The form and software are closed only after the overlay and port cleanup above have
            // run.
            if (isCloseSoft)
            {
                base.Close();
                CommonFormSet.CloseSoft();
            }
        }

    }
}
