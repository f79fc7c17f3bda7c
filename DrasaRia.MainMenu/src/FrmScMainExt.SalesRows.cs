/*
 * Builds and maintains the cashier's list of sale lines on the main sales form. It takes a weight
 * for weighed items, either read straight from the scale or through a modal weighing dialog. It
 * then decides whether a new detail merges into an existing row or gets its own row, based on the
 * MergeSales and MergeItemType settings and the item's MeasureFlag. New rows are added with
 * last-page paging, and merges change the quantity of an existing row. The same state is shared
 * across these steps and the handlers that follow: UcSalesRowList.SalesItemList, the current row
 * (CurrentSalesRow and UcSalesRowList.CurrentUCSales), and the DelFlag and strauthorizer fields.
 * The row-selection, delete, logout/handover and on-screen keyboard handlers read and change that
 * state too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Linq;
using System.Data;
using DrasaRia.CustManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRiaBarCode = DrasaRia.Common.DrasaRiaBarCode;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage;
using DrasaRia.ItemManage.BLL;
using Newtonsoft.Json.Linq;
using DrasaRia.API;
using FrmHelper;
using DrasaRia.Device;
using DrasaRia.TBLog;
using System.Speech.Synthesis;
using DrasaRia.StockManage;
using DrasaRia.AiManage;
using DrasaRia.CommonTool;
using Google.Protobuf;
using AxWMPLib;
using System.Collections.Concurrent;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia;
using System.CodeDom;

using DrasaRia.ReportUI;


using DrasaRia.TLog;
using DrasaRia.GoodTraffic;
using OpenCvSharp;



namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// Returns true once objDetail has a quantity and false when weighing is cancelled or no
        /// hardware config exists. The dialog path is chosen for old-window mode, for an unlinked
        /// scale, for a stkmapCode other than empty or "0", or for PriceQtyType P, O or S.
        /// Otherwise CommonFormSet.ReturnWeight writes the scale reading into objDetail directly.
        /// Each cancel path calls TakeWeightCust.GetUnitName() first when EntranceMarking is on.
        /// </summary>
        private bool RunWeightTaking(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal totalWeight)
        {
            var G_hardwareConfig = SysConfig.GetInstance().G_hardwareConfig;
            if (G_hardwareConfig != null)
            {
                // Example: with the scale linked, a non-Old window mode, an empty stkmapCode and
                // PriceQtyType not P/O/S, every clause is false, so the scale is read directly and
                // no dialog opens.
                if (G_hardwareConfig.OpenWin == ElecOpenWin.Old || G_hardwareConfig.LinkElecScale == false || ((!string.IsNullOrEmpty(objDetail.stkmapCode) && !objDetail.stkmapCode.Equals("0")) || obj.PriceQtyType == UnPriceQtyType.P || obj.PriceQtyType == UnPriceQtyType.O || obj.PriceQtyType == UnPriceQtyType.S))
                { //老窗大或者打开电子秤设置面板
                    if (!OpenWinWeight(obj, objDetail, changeQty, totalWeight))
                    {
						if (SysConfig.GetInstance().EntranceMarking)
						{
							TakeWeightCust.GetUnitName();
						}
                        return false;
                    }
                }
                else
                {
                    CommonFormSet.ReturnWeight(objDetail, this.UcSalesRowList.SalesItemList, changeQty, totalWeight);
                    // A reading of exactly zero counts as a failed read. The dialog is then the
                    // second chance, and cancelling it fails the whole call even though the direct
                    // read ran.
                    if (objDetail.SalesQty == 0) //如果等于0表示没有读取到重量的~可以显示弹出重量的窗口来处理~业务上已经出现不管无行重量商品直接销售的情况~需特殊处理！！
                    {
                        if (!OpenWinWeight(obj, objDetail, changeQty, totalWeight))
                        {
							if (SysConfig.GetInstance().EntranceMarking)
							{
								TakeWeightCust.GetUnitName();
							}
							return false;
                        }
                    }
                }
                return true;
            }
            else
            {
                // The message is shown and false is returned, so the caller does not add the
                // weighed item.
                DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
                return false;
            }
        }

        //老窗大或者打开电子秤设置面板
        private bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            List<SalesDetailMaster> lstSalesDetail = this.UcSalesRowList.SalesItemList;
            // With IsRestartElecAccum on, the dialog only sees rows whose CheckFlag is false.
            // FindAll builds a new list, so the on-screen row list itself is not filtered.
            if (SysConfig.GetInstance().SysINIData.IsRestartElecAccum)
            {
                lstSalesDetail = this.UcSalesRowList.SalesItemList.FindAll(delegate (SalesDetailMaster p)
                {
                    return p.CheckFlag == false;
                });
            }
            // The results are read inside the using block, before the form is disposed.
            using (FrmTakeWeight TakeWeight = new FrmTakeWeight(objDetail.SalesPrice, objDetail, lstSalesDetail, changeQty, currentSumWeight, obj))
            {
                TakeWeight.StartPosition = FormStartPosition.CenterScreen;
                TakeWeight.ShowDialog();
                if (TakeWeight.DialogResult == DialogResult.OK)
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        // "N3" always shows three decimals, for example 1.25 becomes "1.250".
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(TakeWeight.SalesQty.ToString("N3")); //如果打开了第二屏，提示重量
                    }
                    objDetail.SalesQty = TakeWeight.SalesQty; //取重返回的数量
                    objDetail.minPgQty = TakeWeight.MapQty; //满足返回的数量
                    Log.SaveLogByBusiness($"商品取重:{obj.ItemCode}-{obj.ItemName},价格:{objDetail.SalesPrice.ToString("N2")},重量:{objDetail.SalesQty}");
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Central entry point for putting a detail on screen; it either merges into an existing
        /// row via MergeSales or appends via AddNewUCSalesRow. The first branch covers MergeSales
        /// OnOff, IgnoreMerge and flags Z/S/J. The later branches use the MergeSales mode: All
        /// searches the whole list, and any other mode compares only with the last row on the page.
        /// AddNewUCSalesRow also calls this method with AddValue false and IgnoreMerge true to
        /// redraw rows.
        /// </summary>
        public void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue = true, bool IgnoreMerge = false, bool upDown = false, params object[] sku)
        {

            // These string.Compare calls ignore case, so "z", "s" and "j" also take this branch.
            // The lambdas further down use case-sensitive Equals.
            if ((SysConfig.GetInstance().SysINIData.MergeSales == MergeType.OnOff) || IgnoreMerge || string.Compare(objDetail.MeasureFlag, "Z", true) == 0 || string.Compare(objDetail.MeasureFlag, "S", true) == 0 || string.Compare(objDetail.MeasureFlag, "J", true) == 0)
            {
                // In this block, a pending delete (DelFlag), IgnoreMerge, IsRestartElecAccum, or
                // flag S or J always gives a new row. Only the remaining cases reach the Z merge
                // logic.
                if (DelFlag || IgnoreMerge || SysConfig.GetInstance().SysINIData.IsRestartElecAccum || string.Compare(objDetail.MeasureFlag, "S", true) == 0 || string.Compare(objDetail.MeasureFlag, "J", true) == 0)
                {
                    AddNewUCSalesRow(objDetail, AddValue); //加入销售明细已重启则不需要合并功能
                }
                else
                {
                    // Z items are merged only when MergeItemType is "1". Any other value falls to
                    // the new-row else branch further down.
                    if (SysConfig.GetInstance().SysINIData.MergeItemType == "1" && string.Compare(objDetail.MeasureFlag, "Z", true) == 0)
                    {
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.OnOff)
                        {
                            AddNewUCSalesRow(objDetail, AddValue);
                        }
                        else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.All) //全部合并
                        {
                            //获取当前的data中是否存在
                            List<SalesDetailMaster> lists = new List<SalesDetailMaster>();
                            // For item code 999999999 the match also needs the same ItemName, and
                            // the incoming ElecBar is not checked.
                            if (objDetail.ItemCode == "999999999")
                            {
                                lists = UcSalesRowList.SalesItemList.FindAll(p =>
                                {
                                    // A row qualifies only if AllowChangeQtyAmt is true and it has
                                    // the same code, price, name and flag "Z". A row with an
                                    // amount discount, a GroupId or FixedFullOrgPrice still
                                    // qualifies if both sides are discountable and changeable, or
                                    // if neither side has a PromCode.
                                    if (p.AllowChangeQtyAmt == true && p.ItemCode.Equals(objDetail.ItemCode))
                                    {
                                        if (p.SalesPrice.Equals(objDetail.SalesPrice)
                                         && p.ItemName.Equals(objDetail.ItemName)
                                         && p.MeasureFlag.Equals("Z")
                                         )
                                        {
                                            if (p.IsDiscountAmount || p.GroupId.IsNotEmptyOrNull() || p.FixedFullOrgPrice)
                                            {
                                                if (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt)
                                                    return true; //如果行金额已经传过来，我们只能把进行优惠不允许改变金额状态的放开合并方式，如果是整单金额变别了，不进行行合并
                                                return (objDetail.PromCode.IsEmptyOrNull() && p.PromCode.IsEmptyOrNull());
                                            }
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                });
                            }
                            else
                            {
                                // For other codes, an ElecBar detail never matches. A lyRate that
                                // differs from the row's pushes the row into the restricted case,
                                // where both exits need equal lyRate. Example: row lyRate 0.9 and
                                // incoming 1.0 gives false, so a new row is added.
                                lists = UcSalesRowList.SalesItemList.FindAll(p =>
                                {
                                    if (p.AllowChangeQtyAmt == true && p.ItemCode.Equals(objDetail.ItemCode))
                                    {
                                        if (p.SalesPrice.Equals(objDetail.SalesPrice)
                                         && p.MeasureFlag.Equals("Z")
                                           && !objDetail.ElecBar) //当前商品是非称重商品
                                        {
                                            if (p.IsDiscountAmount || p.GroupId.IsNotEmptyOrNull() || p.FixedFullOrgPrice || p.lyRate != objDetail.lyRate)
                                            {
                                                if (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && p.lyRate == objDetail.lyRate)
                                                    return true; //如果行金额已经传过来，我们只能把进行优惠不允许改变金额状态的放开合并方式，如果是整单金额变别了，不进行行合并
                                                return (objDetail.PromCode.IsEmptyOrNull() && p.PromCode.IsEmptyOrNull() && p.lyRate == objDetail.lyRate);
                                            }
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                });
                            }

                            // With upDown set and a match found, a new row is still added. It gets
                            // false instead of AddValue, which skips the paging step in
                            // AddNewUCSalesRow.
                            if (lists != null && lists.Count > 0 && upDown)
                            {
                                AddNewUCSalesRow(objDetail, false);
                            }
                            else
                            {
                                if (lists != null && lists.Count > 0 &&
                                    (string.IsNullOrEmpty(objDetail.stkmapCode) ||
                                    (!string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("0")))
                                    ) //如果是电子卷菜单~处理逻辑只能加行不能合并

                                {
                                    // The incoming quantity goes into lists[0], the first matching
                                    // row in SalesItemList order.
                                    MergeSales(objDetail, lists[0], sku);
                                }
                                else
                                {
                                    AddNewUCSalesRow(objDetail, AddValue);
                                }
                            }
                        }
                        else
                        {
                            //只和前一行合并  当前选中的行记录
                            if (CurrentSalesRow != null)
                            {
                                // The comparison uses the last control on the visible page, not
                                // CurrentSalesRow; CurrentSalesRow only has to be non-null.
                                UCSalesRow lstItem = (UCSalesRow)UcSalesRowList.Controls[UcSalesRowList.Controls.Count - 1];
                                if (lstItem != null)
                                {
                                    SalesDetailMaster objLast = lstItem.salesItem;
                                    if (objDetail.ItemCode != "999999999")
                                    {
                                        if (string.Compare(objLast.ItemCode, objDetail.ItemCode, true) == 0
                                                                     && objLast.SalesPrice == objDetail.SalesPrice && objDetail.MeasureFlag.Equals("Z") && !objDetail.ElecBar)
                                        {
                                            // The three tests are OR'ed. Example: the last row has
                                            // GroupId set, but if neither side has a PromCode the
                                            // third test holds and the lines still merge.
                                            if ((!objLast.IsDiscountAmount && objLast.GroupId.IsEmptyOrNull() && !objLast.FixedFullOrgPrice)
                                                || (objLast.IsDiscount && objLast.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt)
                                                || (objDetail.PromCode.IsEmptyOrNull() && objLast.PromCode.IsEmptyOrNull()))
                                            {
                                                MergeSales(objDetail, objLast, sku);
                                            }
                                            else
                                            {
                                                AddNewUCSalesRow(objDetail, AddValue);
                                            }
                                        }
                                        else
                                        {
                                            AddNewUCSalesRow(objDetail, AddValue);
                                        }
                                    }
                                    else
                                    {
                                        // This variant for code 999999999 also requires the same
                                        // ItemName and skips the ElecBar test.
                                        if (string.Compare(objLast.ItemCode, objDetail.ItemCode, true) == 0
                                             && objLast.SalesPrice == objDetail.SalesPrice
                                             && objLast.ItemName == objDetail.ItemName && objDetail.MeasureFlag.Equals("Z"))
                                        {
                                            if ((!objLast.IsDiscountAmount && objLast.GroupId.IsEmptyOrNull() && !objLast.FixedFullOrgPrice) ||
                                                (objLast.IsDiscount && objLast.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt)
                                              || (objDetail.PromCode.IsEmptyOrNull() && objLast.PromCode.IsEmptyOrNull()))
                                            {
                                                MergeSales(objDetail, objLast, sku);
                                            }
                                            else
                                            {
                                                AddNewUCSalesRow(objDetail, AddValue);
                                            }
                                        }
                                        else
                                        {
                                            AddNewUCSalesRow(objDetail, AddValue);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                AddNewUCSalesRow(objDetail, AddValue);
                            }
                        }
                    }
                    else
                    {
                        // Z items with MergeItemType not "1", and any other flag reaching here,
                        // always get their own row.
                        AddNewUCSalesRow(objDetail, AddValue);
                    }
                }
            }
            else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.OnOff)
            {
                AddNewUCSalesRow(objDetail, AddValue);
            }
            else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.All) //全部合并
            {
                //获取当前的data中是否存在
                List<SalesDetailMaster> lists = new List<SalesDetailMaster>();
                // In All mode, code 999999999 needs flag "P" on both the row and the incoming
                // detail, plus the same name and price.
                if (objDetail.ItemCode == "999999999")
                {
                    lists = UcSalesRowList.SalesItemList.FindAll(p =>
                    {
                        if (p.AllowChangeQtyAmt == true && p.ItemCode.Equals(objDetail.ItemCode))
                        {
                            if (p.SalesPrice.Equals(objDetail.SalesPrice)
                            && p.ItemName.Equals(objDetail.ItemName)
                            && p.MeasureFlag.Equals("P")
                            && objDetail.MeasureFlag.Equals("P"))
                            {
                                if (p.IsDiscountAmount || p.GroupId.IsNotEmptyOrNull() || p.FixedFullOrgPrice)
                                {
                                    if (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt)
                                        return true; //如果行金额已经传过来，我们只能把进行优惠不允许改变金额状态的放开合并方式，如果是整单金额变别了，不进行行合并
                                    return (objDetail.PromCode.IsEmptyOrNull() && p.PromCode.IsEmptyOrNull());
                                }
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    });
                }
                else
                {
                    // isMerge is true for the BUY_SATISFY_ASSIGNED_AMOUNT,
                    // BUY_SATISFY_ASSIGNED_QTY and DISCOUNT promotion types from CheckSalesByProm.
                    // In the restricted case it lets a row match despite a PromCode or lyRate
                    // difference.
                    bool isMerge = false;
                    var type = CommonSales.CheckSalesByProm(objDetail, SelectedCustomer);
                    if (type == PromTypeEnum.BUY_SATISFY_ASSIGNED_AMOUNT|| type == PromTypeEnum.BUY_SATISFY_ASSIGNED_QTY ||
                        type == PromTypeEnum.DISCOUNT)
                        isMerge = true;
                    lists = UcSalesRowList.SalesItemList.FindAll(p =>
                    {
                        if (p.AllowChangeQtyAmt == true && p.ItemCode.Equals(objDetail.ItemCode))
                        {
                            if (p.SalesPrice.Equals(objDetail.SalesPrice))
                            {
                                // Both sides must be P, or both must be S; a P row never absorbs
                                // an S detail, or the reverse.
                                if ((p.MeasureFlag.Equals("P") && objDetail.MeasureFlag.Equals("P")) ||
                                    (p.MeasureFlag.Equals("S") && objDetail.MeasureFlag.Equals("S")))
                                {
                                    // An ElecBar detail falls through to return false, so it
                                    // always gets a new row in this mode.
                                    if (!objDetail.ElecBar)
                                    {
                                        if (p.IsDiscountAmount || p.GroupId.IsNotEmptyOrNull() || p.FixedFullOrgPrice || p.lyRate != objDetail.lyRate)
                                        {
                                            if (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && p.lyRate == objDetail.lyRate)
                                                return true; //如果行金额已经传过来，我们只能把进行优惠不允许改变金额状态的放开合并方式，如果是整单金额变别了，不进行行合并
                                            return (objDetail.PromCode.IsEmptyOrNull() && p.PromCode.IsEmptyOrNull() && p.lyRate == objDetail.lyRate) || isMerge; //防止优惠活动带到一行   
                                        }
                                        return true || isMerge;
                                    }
                                }
                            }
                        }
                        return false;
                    });
                }
                //  有记录 并且 非称重（P）  规格类商品（S）
                //如果是货架出来的SKU商品，不能合并行，只能添加行
                if (lists != null && lists.Count > 0 && (string.IsNullOrEmpty(objDetail.stkmapCode) || (!string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("0"))))

                {
                    // The first matching row in list order receives the merge, even if several
                    // rows match.
                    MergeSales(objDetail, lists[0], sku);
                }
                else
                {
                    AddNewUCSalesRow(objDetail, AddValue);
                }
            }
            else //只和前一行合并  当前选中的行记录
            {
                //当前记录不空时
                if (CurrentSalesRow != null)
                {
                    // Same last-row comparison as the Z branch, here for flags P or S.
                    UCSalesRow lstItem = (UCSalesRow)UcSalesRowList.Controls[UcSalesRowList.Controls.Count - 1];
                    if (lstItem != null)
                    {
                        SalesDetailMaster objLast = lstItem.salesItem;
                        if (objDetail.ItemCode != "999999999")
                        {
                            if (string.Compare(objLast.ItemCode, objDetail.ItemCode, true) == 0
                            && objLast.SalesPrice == objDetail.SalesPrice && (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S")) && !objDetail.ElecBar)
                            {
                                if ((!objLast.IsDiscountAmount && objLast.GroupId.IsEmptyOrNull() && !objLast.FixedFullOrgPrice)
                                                || (objLast.IsDiscount && objLast.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt)
                                                || (objDetail.PromCode.IsEmptyOrNull() && objLast.PromCode.IsEmptyOrNull()))
                                {
                                    MergeSales(objDetail, objLast, sku);
                                }
                                else
                                {
                                    AddNewUCSalesRow(objDetail, AddValue);
                                }
                            }
                            else
                            {
                                AddNewUCSalesRow(objDetail, AddValue);
                            }
                        }
                        else
                        {
                            if (string.Compare(objLast.ItemCode, objDetail.ItemCode, true) == 0
                            && objLast.SalesPrice == objDetail.SalesPrice && objLast.ItemName == objDetail.ItemName && (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S")))
                            {
                                if ((!objLast.IsDiscountAmount && objLast.GroupId.IsEmptyOrNull() && !objLast.FixedFullOrgPrice) ||
                                                (objLast.IsDiscount && objLast.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt) ||
                                    (objDetail.PromCode.IsEmptyOrNull() && objLast.PromCode.IsEmptyOrNull()))
                                {
                                    MergeSales(objDetail, objLast, sku);
                                }
                                else
                                {
                                    AddNewUCSalesRow(objDetail, AddValue);
                                }
                            }
                            else
                            {
                                AddNewUCSalesRow(objDetail, AddValue);
                            }
                        }
                    }
                }
                else //没记录，添加
                {
                    AddNewUCSalesRow(objDetail, AddValue);
                }
            }

            // The second screen is only updated for real additions. Redraw calls with AddValue
            // false skip it, but BindTTLSales still recomputes totals on every call.
            if (AddValue)
            {
                AddSecondScreenSalesItem(objDetail);
            }
            this.BindTTLSales();
        }

        /// <summary>
        ///  添加新的销售行
        /// </summary>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            // Paging only runs for real additions. If the current row is not the last line and
            // more lines follow it than there are free slots below it on the page, the panel is
            // cleared and the last page is redrawn before the new row is appended.
            if (AddValue)
            {
                var list = UcSalesRowList.SalesItemList; //获取销售集合的所有数据，判断是否需要加入新的信息
                int nTTL = list.Count;//计算数量
                if (CurrentSalesRow != null)
                {
                    // The current row counts as the last line when its LineNo equals the number of
                    // details in the list.
                    if (CurrentSalesRow.salesItem.LineNo != nTTL)
                    {
                        int nLineNo = CurrentSalesRow.salesItem.LineNo;
                        int nPageSize = GetPageSize();
                        int nIndexOfUCSales = UcSalesRowList.Controls.IndexOf(CurrentSalesRow);
                        if (((nTTL - nLineNo) > (nPageSize - nIndexOfUCSales - 1)))
                        {
                            UcSalesRowList.Controls.Clear();
                            var lastPageRows = list.FindAll(p => p.LineNo > (nTTL - nPageSize));
                            if (lastPageRows != null)
                            {
                                foreach (var rowItem in lastPageRows.OrderBy(p => p.LineNo))
                                {
                                    // IgnoreMerge true forces the new-row path so redrawn rows
                                    // never merge, and AddValue false skips the paging and
                                    // second-screen steps.
                                    AddUCSalesRow(rowItem, false, true);
                                }
                            }
                        }
                    }
                }
            }
            UcSalesRowList.AddSalesItem(objDetail, AddValue);
            // CurrentSalesRow follows whatever row the list control marks current after the
            // addition.
            CurrentSalesRow = UcSalesRowList.CurrentUCSales;
        }

        /// <summary>
        /// 合并UC
        /// </summary>
        private void MergeSales(SalesDetailMaster objDetail, SalesDetailMaster salesDetail, params object[] sku)
        {
            // When SalesMode is set the quantity grows. SpecialReforms, MergeItemType "1" with a Z
            // row, or PriceQtyType S/P/O add the incoming SalesQty. Any other detail adds exactly
            // 1 whatever its own SalesQty. Example: a row at 2 with an incoming weighed P detail
            // of 0.5 becomes 2.5, but with an ordinary detail of 3 it becomes 3.
            if (SalesMode)
            {
                if (objDetail.SpecialReforms)
                {
                    salesDetail.SalesQty = salesDetail.SalesQty + objDetail.SalesQty;
                }
                else if(SysConfig.GetInstance().SysINIData.MergeItemType == "1" && salesDetail.MeasureFlag.Equals("Z"))
                {
                    salesDetail.SalesQty = salesDetail.SalesQty + objDetail.SalesQty;
                }
                else if (objDetail.PriceQtyType == UnPriceQtyType.S || objDetail.PriceQtyType == UnPriceQtyType.P || objDetail.PriceQtyType == UnPriceQtyType.O)
                {
                    salesDetail.SalesQty = salesDetail.SalesQty + objDetail.SalesQty;
                }
                else
                {
                    salesDetail.SalesQty = salesDetail.SalesQty + 1;
                }
            }
            else
            {
                // When SalesMode is off, each merge lowers the existing row by one.
                salesDetail.SalesQty = salesDetail.SalesQty - 1;
            }
            // sku is a params array, so it is empty rather than null when nothing is passed. Only
            // then is the current row reselected and the panel refreshed.
            if (sku == null || sku.Count() == 0) //如果是货架卖出来的SKU商品，是不能合并主柜台的~如果不是SKU  
            {
                UCSalesRow lstItem = null;
                // Selects the first visible control with the same ItemCode. If none is on the
                // page, CurrentUCSales keeps its previous value.
                for (int i = 0; i < UcSalesRowList.Controls.Count; i++)
                {
                    lstItem = (UCSalesRow)UcSalesRowList.Controls[i];
                    if (lstItem.salesItem.ItemCode == salesDetail.ItemCode)
                    {
                        UcSalesRowList.CurrentUCSales = lstItem;
                        break;
                    }
                }
                CurrentSalesRow = UcSalesRowList.CurrentUCSales;
                // The data is refreshed first and the current row is updated after, using the row
                // chosen above.
                UcSalesRowList.RefreashAllData();
                UcSalesRowList.UpCurrentUC(CurrentSalesRow);
            }
        }

        #region Uc操作事件

        /// <summary>
        /// Any row showing the highlight background is put back to its normal look, then
        /// UcSalesRowList.CurrentUCSales is highlighted. The restore colour differs from the
        /// highlight colour in its last digit, so a restored row no longer matches the check on a
        /// later selection.
        /// </summary>
        private void ucSalesRowList1_Selected(object sender, SelectSalesItemEventArgs e)
        {
            //恢复背景色
            foreach (object control in this.UcSalesRowList.Controls)
            {
                if (control is UCSalesRow)
                {
                    if ((control as UCSalesRow).BackColor == ColorTranslator.FromHtml("#f8f1e5"))
                    {
                        (control as UCSalesRow).BackColor = ColorTranslator.FromHtml("#f8f1e6");
                        (control as UCSalesRow).ForeColor = Color.Black;
                        (control as UCSalesRow).lblSalesPrice.ForeColor = Color.Black;
                        (control as UCSalesRow).lblItemNameCode.Font = new Font("宋体", 12F);
                        (control as UCSalesRow).lblSalesPrice.Font = new Font("Microsoft JhengHei", 10F);
                    }
                }
            }
            // CurrentSalesRow is synced to the list control's selection before it is styled.
            CurrentSalesRow = UcSalesRowList.CurrentUCSales;
            UcSalesRowList.CurrentUCSales.BackColor = ColorTranslator.FromHtml("#f8f1e5");
            UcSalesRowList.CurrentUCSales.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            UcSalesRowList.CurrentUCSales.lblSalesPrice.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            UcSalesRowList.CurrentUCSales.lblItemNameCode.Font = new Font("宋体", 13F, FontStyle.Bold);
            UcSalesRowList.CurrentUCSales.lblSalesPrice.Font = new Font("Microsoft JhengHei", 11F, FontStyle.Bold);
            // Focus goes back to txtKeyword after each selection.
            txtKeyword.Focus();

            //添加库存的显示
            if (SysConfig.GetInstance().SysINIData.IsShowStock)
            {
                if (CurrentSalesRow != null && CurrentSalesRow.salesItem != null)
                {
                    // Looks up the cached LstItemStock entry by ItemId and shows its Remark. With
                    // no entry the label shows a stock of 0.
                    CommonSales.ItemStock objStock = CommonSales.GetInstance().LstItemStock.Find(p => p.PItemId.Equals(CurrentSalesRow.salesItem.ItemId));
                    LblShowStock.Text = objStock != null ? objStock.Remark : $"参考库存:0";
                }
                else
                {
                    LblShowStock.Text = $"参考库存:0";
                }
            }
        }
        #region EVENT
        /// <summary>
        /// Removes the current row after optional authorisation and confirmation. It then repages,
        /// recomputes promotions, writes the business and operation logs, and updates the character
        /// overlay. IsDel is set even when no row is removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.HiddenFrmKeyword();
            txtKeyword.Focus();
            CurrentSalesRow = UcSalesRowList.CurrentUCSales;
            //添加声音提示
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.DelectVoice();
            }
            IsDel = true;
            if (CurrentSalesRow != null)
            {
                SalesDetailMaster currentLine = CurrentSalesRow.salesItem;
                if (currentLine == null)
                    return;

                // Staff with CutQuantity need the SalesDetailDelete right from GetStaffRule, or
                // the delete stops here.
                if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.SalesDetailDelete, base.StaffCode))
                {
                    return;
                }

                if (SysConfig.GetInstance().SysINIData.IsDelSalesItem)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除?", "删除提示") == DialogResult.No)
                    {
                        return;
                    }
                }
                // DelFlag stays true during removal and repaging, so any AddUCSalesRow call made
                // meanwhile adds rows instead of merging.
                DelFlag = true;
                UcSalesRowList.RemoveUCSalesRow(UcSalesRowList.CurrentUCSales);
                // An emptied page triggers page-up to show the previous rows. If the last visible
                // row's LineNo equals the page size, page-up is triggered as well.
                if (UcSalesRowList.Controls.Count == 0)
                {
                    btnPageUp.PerformClick();
                    CurrentSalesRow = UcSalesRowList.CurrentUCSales;
                }
                else if (UcSalesRowList.Controls.Count > 0)
                {
                    UCSalesRow lstItem = (UCSalesRow)UcSalesRowList.Controls[UcSalesRowList.Controls.Count - 1];
                    if (lstItem != null && lstItem.salesItem != null && lstItem.salesItem.LineNo == GetPageSize())
                    {
                        btnPageUp.PerformClick();
                    }
                }

                if (UcSalesRowList.SalesItemList == null || UcSalesRowList.SalesItemList.Count == 0)
                {
                    // Once no details remain, pending AdvanceOrder data is cleared before
                    // promotions are recomputed.
                    CommonSales.AdvanceOrder.Clear();
                }
                // Promotions are recomputed for the whole sale after the removal.
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Remove, true);

                Log.SaveLogByBusiness(string.Format("删除商品 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", StaffCode, currentLine.ItemCode, currentLine.ItemName, currentLine.RetailPrice, currentLine.LineNo));
                DelFlag = false;

                // The authoriser recorded for this delete is logged and then cleared, so it does
                // not carry over to the next operation.
                DailyOperateLog.SaveOpeLog("1", $"商品:{currentLine.ItemName}[{currentLine.ItemCode}],零售价格:{currentLine.RetailPrice},数量:{currentLine.SalesQty},行号:{currentLine.LineNo}",
                    null, strauthorizer);
                strauthorizer = string.Empty;


                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(currentLine, "1");
            }
            // This check runs even when there was no current row, so an empty sale always clears
            // the stock cache and resets through SalesCompleteByClear(false).
            if (this.UcSalesRowList.SalesItemList == null || this.UcSalesRowList.SalesItemList.Count <= 0)
            {
                CommonSales.GetInstance().LstItemStock.Clear();
                SalesCompleteByClear(false);
            }
            txtKeyword.Focus();
        }


        /// <summary>
        /// Logout is refused while the sale has lines. isLeave marks a handover exit and isExit a
        /// plain confirmed close; only these two close the scale port.
        /// </summary>
        private void picExit_Click(object sender, EventArgs e)
        {
            if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("不允许在有商品销售状态下登出系统.", "登出系统提示");
                return;
            }

            var isExit = false;
            var isLeave = false;
            if (SysConfig.GetInstance().NeedHandover) //如果需要交班
            {
                // Staff code "1001" goes straight to the handover dialog and skips DelSuspendData.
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
                    // Other staff must have their suspended data removed first; if that fails,
                    // logout stops.
                    if (!CommonSales.DelSuspendData(StaffCode))
                    {
                        return;
                    }
                    // In blind handover the keypad result decides the outcome. Yes stores the
                    // entered amount in inputAmt, runs the handover exit on an unshown
                    // FrmHandOver, and closes this form and the software. OK only calls
                    // CloseStartPos.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string prompt = $"请输入盲交金额";
                        Log.SaveLogByBusiness("零售版:退出系统按钮触发盲交");
                        using (FrmHandKeyBoard fh = new FrmHandKeyBoard(prompt))
                        {
                            fh.StartPosition = FormStartPosition.CenterParent;
                            fh.ShowInTaskbar = false;
                            fh.ShowDialog();
                            if (fh.DialogResult == DialogResult.Yes)
                            {
                                isLeave = true;
                                decimal inputAmt = fh.ReturnValue;
                                SysConfig.GetInstance().inputAmt = inputAmt;
                                // The handover form is never shown; its exit handler is called
                                // directly with null arguments.
                                FrmHandOver frmHandOver = new FrmHandOver();
                                frmHandOver.btnExisSys_Click(null, null);
                                frmHandOver.Hide();
                                frmHandOver.Close();
                                this.Close();
                                CommonFormSet.CloseSoft();
                            }
                            else if (fh.DialogResult == DialogResult.OK)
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
            else //不需要交班
            {
                // Without handover, a confirmed close first saves the current skin to the INI file
                // and to the in-memory settings.
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否关闭程序？", "提示") == DialogResult.Yes)
                {
                    var iSkin = SysConfig.GetInstance().Skin;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.SkinBD, iSkin.ToString());
                    SysConfig.GetInstance().SysINIData.SkinBD = iSkin.ToString();
                    isExit = true;
                }
            }
            // Any error while clearing the character overlay is logged and does not stop the exit.
            try
            {
                if (SysConfig.GetInstance().SysINIData.StrOverlayType == "1" && SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")//1代表迪杰
                {
                    string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                    uint port = uint.Parse(SysConfig.GetInstance().SysINIData.StrOverlayType);
                    DrasaRiaBarCode.OSDStrOverlay.WFOSD_clear(ip, port, null);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("迪杰字符叠加器关闭失败:" + ex);
            }
            //程序退出前关闭电子秤
            if (isExit || isLeave)
                CommonSales.CloseElecPort();
            // CloseSoft here only runs for the no-handover close; the handover paths close the
            // program themselves or only call CloseStartPos.
            if (isExit)
                CommonFormSet.CloseSoft();

        }



        /// <summary>
        /// 单击小键盘按钮弹出显示小键盘按钮列表
        /// </summary>
        private void picKeyboard_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: if the search keyboard is already shown, CloseKeyboard runs and
            // nothing else happens.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard == true)
            {
                CloseKeyboard(); return;
            }
            string confValue = "true";
            // The shown state is saved both to the INI file and to SysINIData, so it persists
            // across restarts.
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, confValue);
            SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = true;
            this.tRightMenu.Controls.Add(this.ucOtherkeyboard1);
            // Row 3 of the right menu is collapsed, and rows 4 and 5 share the height 57% to 43%
            // to make room for the keyboard.
            this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Absolute, 0F);
            this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 57F);
            this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 43F);
            nRightPageSize = CommonFormSet.GetPageSize("1"); //初始化按钮数量获取数目
            nRightPageIndex = 1;//初始化第一页
            if (RightItemList != null && RightItemList.Count > 0) //如果菜单商品不为空
            {
                // Page count is rounded up; for example 25 items with a page size of 12 give 3
                // pages.
                nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);//总共可以拆分的菜单页面数
            }
            else
            {
                nRightTTLPage = 0;
            }
            if (tabPanelRightContentKeyboard.Controls != null && tabPanelRightContentKeyboard.Controls.Count > 0)
            {
                // The nav control is expected right after the nRightPageSize item buttons, at
                // index nRightPageSize in the panel. It is hidden when there is at most one page.
                if (tabPanelRightContentKeyboard.Controls[nRightPageSize] is UCNav)//菜单只有n个按钮+翻页控件
                {
                    UCNav objUCNav = (UCNav)tabPanelRightContentKeyboard.Controls[nRightPageSize]; //拿到现有按钮数这个控件下面的内容
                    if (objUCNav != null)
                    {
                        if (nRightTTLPage <= 1)//总页数不超过一页时隐藏翻页控件
                        {
                            objUCNav.Visible = false;
                        }
                        else
                        {
                            objUCNav.Visible = true;
                        }
                    }
                }
            }
            // Binds page 1 after the page size, index and count are reset above.
            BindRightItemKeyboard(1);//初始化~~调用这个菜单
        }


        #endregion






        #endregion
    }
}
