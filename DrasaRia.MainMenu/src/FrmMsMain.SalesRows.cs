/*
 * Manages the sales line list on the main sales screen: it decides whether an added item merges
 * into an existing line or becomes a new row, keeps the visible page of rows in step with the full
 * SalesItemList, and handles row selection, deletion, keyboard movement, quantity edits and
 * paging. Rows are located by SalesDetailMaster.LineNo, and the paging arithmetic assumes LineNo
 * runs from 1 up to the list count. CurrentUcSalesRow is shared state that most methods read and
 * then resync from UcMsSalesRowList.CurrentUcSalesRow after changing the list. The file also pages
 * and binds the second-level category menu and the item and category arrow buttons.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DrasaRia.TLog;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        public void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue = true, bool IgnoreMerge = false, params object[] sku)
        {
            // A new row is forced when merging is off, IgnoreMerge is set, MeasureFlag is "Z" or
            // "J" (case-insensitive), the line has additions, or it is a limit item; IgnoreMerge
            // is how the paging code re-adds existing lines without merging them.
            if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.No || IgnoreMerge ||
                string.Compare(objDetail.MeasureFlag, "Z", true) == 0 || string.Compare(objDetail.MeasureFlag, "J", true) == 0 ||
                (objDetail.LstAddition != null && objDetail.LstAddition.Count > 0) || objDetail.IsLimitItem)
            {
                AddNewUCSalesRow(objDetail, AddValue);
            }
            else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.No)
            {
                AddNewUCSalesRow(objDetail, AddValue);
            }
            else if (UcCustomer != null && !string.IsNullOrEmpty(UcCustomer.lblTableNo.Text) && UcCustomer.lblTableNo.Text != "桌号")
            {
                AddNewUCSalesRow(objDetail, AddValue);
            }
            else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.TransFate)
            {
                if (CurrentUcSalesRow != null)
                {
                    UCMsSalesRow row = (UCMsSalesRow)UcMsSalesRowList.Controls[UcMsSalesRowList.Controls.Count - 1];
                    if (row != null)
                    {
                        SalesDetailMaster salesDetail = row.SalesItem;
                        // Merging here needs the same item code (case-insensitive) and price, a
                        // MeasureFlag of exactly "P" or "S" (case-sensitive), equal Define5, one
                        // of the discount, group or promotion conditions, and a passing combo
                        // check; any failed test adds a new row.
                        if (string.Compare(salesDetail.ItemCode, objDetail.ItemCode, true) == 0 && salesDetail.SalesPrice == objDetail.SalesPrice)
                        {
                            if (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S"))
                            {
                                if (objDetail.Define5 == salesDetail.Define5)
                                {
                                    if (((!salesDetail.IsDiscountAmount && string.IsNullOrEmpty(salesDetail.GroupId) && !salesDetail.FixedFullOrgPrice)
                                        || (salesDetail.IsDiscount && salesDetail.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt))
                                        || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(salesDetail.PromCode)))
                                    {
                                        if (CommonSales.VerifyComboItem(salesDetail, objDetail))
                                        {
                                            MergeSales(objDetail, salesDetail, sku);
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
                            AddNewUCSalesRow(objDetail, AddValue);
                        }
                    }
                }
                else
                {
                    AddNewUCSalesRow(objDetail, AddValue);
                }
            }
            else
            {
                // In the remaining merge modes the whole SalesItemList is searched, not just the
                // visible rows.
                bool isMerge = false;
                var IsTwo = CommonSales.CheckSalesByProm(objDetail, SelectedCustomer);
                #region 多买
                // For the three "More" promotion types, isMerge lets an item merge even when the
                // discount, group, promotion and lyRate conditions below fail.
                if (IsTwo == PromTypeEnum.MoreBoth || IsTwo == PromTypeEnum.More || IsTwo == PromTypeEnum.MoreThan)
                {
                    isMerge = true;
                }
                #endregion
                List<SalesDetailMaster> SaleDetailList = UcMsSalesRowList.SalesItemList.FindAll(p =>
                {
                    // Candidates need an exact (case-sensitive) item code match, equal price and
                    // neither line on an electronic barcode; unlike the TransFate branch, the
                    // discount and promotion conditions also require equal lyRate.
                    if (p.ItemCode == objDetail.ItemCode && p.SalesPrice == objDetail.SalesPrice && !p.ElecBar && !objDetail.ElecBar)
                    {
                        if (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S"))
                        {
                            if (objDetail.Define5 == p.Define5)
                            {
                                if (((!p.IsDiscountAmount && string.IsNullOrEmpty(p.GroupId) && !p.FixedFullOrgPrice
                                    && p.lyRate == objDetail.lyRate) || (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt
                                    && p.lyRate == objDetail.lyRate)) || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(p.PromCode)
                                    && p.lyRate == objDetail.lyRate) || isMerge)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            return false;
                        }
                    }
                    return false;
                }).ToList();
                if (SaleDetailList != null && SaleDetailList.Count > 0)
                {
                    // When several lines qualify, the first in list order receives the merge.
                    SalesDetailMaster newSalesDetail = SaleDetailList[0];
                    if (CommonSales.VerifyComboItem(newSalesDetail, objDetail))
                    {
                        MergeSales(objDetail, newSalesDetail, sku);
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
            // Only genuinely new sales (AddValue true) get secondary processing; rows re-added for
            // display pass false. DjStrOverlay below runs in both cases.
            if (AddValue)
            {
                AddSecondary(objDetail);
            }
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(objDetail, "0");
        }

        /// <summary>
        /// 合并商品
        /// </summary>
        private void MergeSales(SalesDetailMaster objDetail, SalesDetailMaster salesDetail, params object[] sku)
        {
            // In sales mode, SpecialReforms items and Yuan, Fen or Jiao price-quantity items add
            // their own quantity; every other item adds exactly 1. For example, an existing line
            // of 2 becomes 2.5 when 0.5 is added as Yuan, but 3 when 3 is added as a plain item.
            if (SalesMode)
            {
                if (objDetail.SpecialReforms)
                {
                    salesDetail.SalesQty += objDetail.SalesQty;
                }
                else
                {
                    if (objDetail.PriceQtyType == UnPriceQtyType.Yuan || objDetail.PriceQtyType == UnPriceQtyType.Fen || objDetail.PriceQtyType == UnPriceQtyType.Jiao)
                    {
                        salesDetail.SalesQty += objDetail.SalesQty;
                    }
                    else
                    {
                        salesDetail.SalesQty += 1;
                    }
                }
            }
            else
            {
                // Outside sales mode the merged line is always decremented by one.
                salesDetail.SalesQty -= 1;                
            }


            // Passing any sku values skips the refresh and the current-row update, so the display
            // and CurrentUcSalesRow are left as they were.
            if(sku == null || sku.Count() == 0)
            {
                UcMsSalesRowList.RefreashAllData();
                UcMsSalesRowList.GetCurrentSalesRow(salesDetail);
                CurrentUcSalesRow = UcMsSalesRowList.CurrentUcSalesRow;
            }
        }

        /// <summary>
        /// 新增行
        /// </summary>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            // Before a new line is appended, the page is checked: if the lines after the current
            // row do not fit in the slots below it, the last page is rebound so that the new row
            // lands at the end of the view.
            if (AddValue)
            {
                var LstSales = UcMsSalesRowList.SalesItemList;
                int nTTL = LstSales.Count;
                // If the current row is already the last line (LineNo equals the count), no
                // rebinding is needed.
                if (CurrentUcSalesRow != null && CurrentUcSalesRow.SalesItem.LineNo != nTTL)
                {
                    int currentLineNo = CurrentUcSalesRow.SalesItem.LineNo;
                    int nPageSize = GetPageSize();
                    int nIndex = UcMsSalesRowList.Controls.IndexOf(CurrentUcSalesRow);//取出当前的index                    
                    if (nTTL - currentLineNo > (nPageSize - nIndex - 1))//已经显示的数据
                    {
                        UcMsSalesRowList.Controls.Clear();
                        var lastPageRows = LstSales.FindAll(p => p.LineNo > nTTL - nPageSize);//找出需要重新绑定的数据
                        if (lastPageRows != null)
                        {
                            foreach (var item in lastPageRows.OrderBy(p => p.LineNo))
                            {
                                // Rebound lines go through AddUCSalesRow with AddValue false and
                                // IgnoreMerge true, so they become display rows without merging,
                                // paging again or secondary processing.
                                AddUCSalesRow(item, false, true);
                            }
                        }
                    }
                }
            }

            // The list control takes ownership of the new row and picks the current row, which the
            // form then copies.
            UcMsSalesRowList.AddSalesItem(objDetail, AddValue);
            CurrentUcSalesRow = UcMsSalesRowList.CurrentUcSalesRow;
        }

        /// <summary>
        /// 绑定二级菜单
        /// </summary>
        /// <param name="strCatCode"></param>
        private void ShowSecondMenu(string strCatCode)
        {
            // Loads the child categories of strCatCode, resets the second menu to page 1 and shows
            // the arrow buttons only when there is more than one page.
            CatSecondList = CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);

            BtnSecondCateLeft.Visible = CatSecondList != null && CatSecondList.Count > nCatSecondPageSize;
            BtnSecondCateRight.Visible = CatSecondList != null && CatSecondList.Count > nCatSecondPageSize;

            if (CatSecondList != null && CatSecondList.Count > 0)
            {
                // Total pages is the ceiling of count / page size; for example, 13 categories with
                // a page size of 6 give 3 pages.
                nCatSecondTTLPage = (int)Math.Ceiling(CatSecondList.Count * 1.0 / nCatSecondPageSize);
            }
            else
            {
                nCatSecondTTLPage = 0;
            }
            nCatSecondPageIndex = 1;
            BindSecondMenu(1);
        }

        private void BindSecondMenu(int nPageIndex)
        {
            if (CatSecondList == null) return;

            // Picks categories by LineNo rather than list position. With a page size of 6, page 2
            // selects LineNo 7 to 12, so it relies on LineNo being numbered from 1 without gaps.
            var lstSecondCat = CatSecondList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatSecondPageSize + 1 && p.LineNo <= nPageIndex * nCatSecondPageSize);

            tableSecondTopMenu.Controls.Clear();
            for (int i = 0; lstSecondCat != null && i < lstSecondCat.Count; i++)
            {
                CategoryMaster objCateMaster = lstSecondCat[i];
                UCHorizontalItem uCHorizontalItem = new UCHorizontalItem();
                uCHorizontalItem.SelectedColor = Color.FromArgb(223, 110, 65);
                // The final argument 134 is the GDI character set passed to the Font constructor.
                uCHorizontalItem.Font = new System.Drawing.Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize,
                                                    System.Drawing.FontStyle.Regular,
                                                    System.Drawing.GraphicsUnit.Point, 134);
                uCHorizontalItem.DataSource = new KeyValuePair<string, string>(objCateMaster.CateCode, objCateMaster.CateName);
                uCHorizontalItem.SelectedItem += new EventHandler(SecondCateClick);
                // The Tag holds the category code that SecondCateClick reads to load that
                // category's items.
                uCHorizontalItem.Name = objCateMaster.Id;
                uCHorizontalItem.Tag = objCateMaster.CateCode;
                uCHorizontalItem.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                uCHorizontalItem.Dock = System.Windows.Forms.DockStyle.Fill;
                tableSecondTopMenu.Controls.Add(uCHorizontalItem);
            }
        }

        private void SecondCateClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Clears the previous selection only if that button still exists; the buttons are
            // rebuilt whenever a page is bound.
            if (SecondSelectCateItem != null && !SecondSelectCateItem.IsDisposed)
            {
                SecondSelectCateItem.SetSelect(false);
            }
            SecondSelectCateItem = sender as UCHorizontalItem;
            SecondSelectCateItem.SetSelect(true);

            // Item paging restarts at page 1 for the new category before its items are loaded and
            // shown.
            nRightPageIndex = 1;

            // The code is also stored in selectCateCode as the current category.
            string strCode = selectCateCode = SecondSelectCateItem.Tag.ToString();
            RightItemList = ItemBLL.getInstance().GetModelSpuListByCat(strCode);
            ShowItem();
            txtKeyWord.Focus();
        }

        private void BtnFirstCateLeftClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves back one page only while above page 1; otherwise it just returns focus to the
            // keyword box.
            if ((nCatPageIndex > 1) && ((nCatPageIndex - 1) >= 1))
            {
                nCatPageIndex--;
                BindTopMenu(nCatPageIndex);
            }
            txtKeyWord.Focus();
        }

        private void BtnFirstCateRightClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves forward one page only while below nCatTTLPage.
            if ((nCatPageIndex < nCatTTLPage) && ((nCatPageIndex + 1) <= nCatTTLPage))
            {
                nCatPageIndex++;
                BindTopMenu(nCatPageIndex);
            }
            txtKeyWord.Focus();
        }

        private void BtnSecondCateLeftClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Same bounds rule as the first-level arrows, applied to the second-level page index.
            if ((nCatSecondPageIndex > 1) && ((nCatSecondPageIndex - 1) >= 1))
            {
                nCatSecondPageIndex--;
                BindSecondMenu(nCatSecondPageIndex);
            }
            txtKeyWord.Focus();
        }

        private void BtnSecondCateRightClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Stops at nCatSecondTTLPage, which ShowSecondMenu sets to 0 for an empty list, so the
            // arrow then does nothing.
            if ((nCatSecondPageIndex < nCatSecondTTLPage) && ((nCatSecondPageIndex + 1) <= nCatSecondTTLPage))
            {
                nCatSecondPageIndex++;
                BindSecondMenu(nCatSecondPageIndex);
            }
            txtKeyWord.Focus();
        }

        private void BtnItemRightClick(object sender, EventArgs e)
        {
            // Unlike the category arrows, the item arrows do not call HiddenFrmKeyword before
            // paging.
            if ((nRightPageIndex < nRightTTLPage) && ((nRightPageIndex + 1) <= nRightTTLPage))
            {
                nRightPageIndex++;
                BindRightItem(nRightPageIndex);
            }
            txtKeyWord.Focus();
        }

        private void BtnItemLeftClick(object sender, EventArgs e)
        {
            if ((nRightPageIndex > 1) && ((nRightPageIndex - 1) >= 1))
            {
                nRightPageIndex--;
                BindRightItem(nRightPageIndex);
            }
            txtKeyWord.Focus();
        }

        private void UcMsSalesRowSelectedItem(object sender, SelectMsSalesItemEventArgs e)
        {
            // The selected row is highlighted and made current before anything else, even when the
            // sender is a text box.
            SetSalesRowColor(e.UCSalesRow, true);
            var ss = sender as Control;
            // Selection raised from a UCTextBox stops here, so the combo popup opens only for row
            // clicks.
            if (ss is UCTextBox) return;
            var type = e.SalesItem.ItemType;
            var CommboList = e.SalesItem.LstComboSales;
            // Only type "G" lines with a non-empty combo list open a popup of their combo
            // components, anchored to the row and sized to its width.
            if (!string.IsNullOrEmpty(type) && type.Equals("G"))
            {
                if (CommboList != null && CommboList.Count > 0)
                {
                    UCMsSalesRow SelectUcmRow = sender as UCMsSalesRow;
                    var mulupSku = new UCMsSalesComboList(e.SalesItem.LstComboSales, e.SalesItem, SelectUcmRow.Width);
                    FrmUcAnchor = new FrmUCAnchor(SelectUcmRow, mulupSku, new Point(0, 0), true);
                    FrmUcAnchor.Show(this.FindForm());
                }
            }
        }

        /// <summary>
        /// 设置选中行的颜色
        /// </summary>
        private void SetSalesRowColor(UCMsSalesRow uCMsSalesRow, bool actionColor)
        {
            // First resets the old current row to the normal style (black, 12pt name, 10pt price);
            // with actionColor false nothing else changes, which is how UcMsSalesRowUpDown removes
            // a highlight.
            if (CurrentUcSalesRow != null && !CurrentUcSalesRow.IsDisposed)
            {
                CurrentUcSalesRow.ForeColor = Color.Black;
                CurrentUcSalesRow.lblSalesPrice.ForeColor = Color.Black;
                CurrentUcSalesRow.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F);
                CurrentUcSalesRow.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            }
            if (actionColor)
            {
                // The given row becomes CurrentUcSalesRow and gets the orange, bold,
                // one-point-larger style.
                CurrentUcSalesRow = uCMsSalesRow;
                CurrentUcSalesRow.ForeColor = ColorTranslator.FromHtml("#ff6c00");
                CurrentUcSalesRow.lblSalesPrice.ForeColor = CurrentUcSalesRow.ForeColor ;
                CurrentUcSalesRow.lblItemNameCode.Font = new System.Drawing.Font("宋体", 13F, FontStyle.Bold);
                CurrentUcSalesRow.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 11F, FontStyle.Bold);
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void UcMsSalesRowDelete(object sender, SelectMsSalesItemEventArgs e)
        {
            // The delete confirmation is asked only when IsDelSalesItem is on; answering No leaves
            // the line untouched.
            if (SysConfig.GetInstance().SysINIData.IsDelSalesItem)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除?", "删除提示", null) == DialogResult.No)
                {
                    return;
                }
            }
            // Staff without AbridgedQuantity must pass the ItemNumEditAuthority check before a
            // line can be removed.
            if (!SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity)
            {
                if (!GetStaffRule(Authorize.ItemNumEditAuthority, StaffCode))//权限验证不通过 返回
                {
                    return;
                }
            }
            //删除框里的数据
            SalesDetailMaster objDetail = e.UCSalesRow.SalesItem;
            UcMsSalesRowList.RemoveUCSalesRow(e.UCSalesRow);

            // If removing the row empties the visible page while lines still remain, the view
            // pages up so it is not left blank.
            if (UcMsSalesRowList.Controls.Count <= 0 && UcMsSalesRowList.SalesItemList.Count > 0)    //如果显示的没有了 同时有数据 则 向上翻页
            {
                BtnUpClick(null, null);
            }
            CurrentUcSalesRow = UcMsSalesRowList.CurrentUcSalesRow;

            // Promotions are recalculated across all lines after the removal, since deleting a
            // line can change which promotions apply.
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Delete,true);

            Log.SaveLogByBusiness(String.Format("删除商品 操作人员:{0}; 商品条码:{1}-商品名称{2}-行号:{3}.",
              StaffCode, objDetail.ItemCode, objDetail.ItemName, objDetail.LineNo));

            // Removing the last line finishes the sale through SalesCompleteByClear(false).
            if (UcMsSalesRowList.SalesItemList == null || UcMsSalesRowList.SalesItemList.Count == 0)
            {
                SalesCompleteByClear(false);
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 数量改变
        /// </summary>
        private void UcMsSalesRowNumChanged(object sender, SelectMsSalesItemEventArgs e)
        {
            if (e.UCSalesRow != null && e.SalesItem != null)
            {
                // e.OriginalQty is the quantity before the edit; salesItem.SalesQty already holds
                // the new value, and actualQty is its magnitude.
                decimal originalQty = e.OriginalQty;
                var salesItem = e.SalesItem;
                decimal actualQty = Math.Abs(salesItem.SalesQty);

                // Monitor items cannot change quantity: the old value is restored and a message
                // shown.
                if (salesItem.FlagType == MeasureFlagType.Monitor)
                {
                    RecalcCopySales(originalQty, salesItem);
                    DrasaRiaMessageBox.ShowMsg("监管商品,不允许加减！");
                    return;
                }

                // Outside sales mode quantities are kept negative, and Up grows the magnitude. For
                // example, from -2, Up gives -3 and Down gives -1; from -1, Down gives 0 and the
                // line is deleted.
                if (!SalesMode && salesItem.SalesQty <= 0)
                {
                    salesItem.SalesQty = e.ButtonType == TControl.ButtonType.Up ? -(Math.Abs(e.OriginalQty) + 1) : -(Math.Abs(e.OriginalQty) - 1);
                    if (salesItem.SalesQty == 0)
                    {
                        DelSalesItem(e.UCSalesRow);
                        txtKeyWord.Focus();
                        return;
                    }
                }

                if (SalesMode)
                {
                    // Lowering a quantity without AbridgedQuantity needs ItemNumEditAuthority; if
                    // that is refused, the original quantity is restored and processing continues
                    // with it.
                    if ((salesItem.SalesQty < originalQty) && !SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity)
                    {
                        if (!GetStaffRule(Authorize.ItemNumEditAuthority, StaffCode))//权限验证不通过 返回
                        {
                            salesItem.SalesQty = originalQty;
                            actualQty = Math.Abs(salesItem.SalesQty);
                        }
                    }
                    // A quantity of zero removes the line instead of keeping an empty row.
                    if ((actualQty) == 0)
                    {
                        DelSalesItem(e.UCSalesRow);
                        txtKeyWord.Focus();
                        return;
                    }
                    e.SalesItem.SpecialLimit = false;
                    // Promotional free goods with IsPromDz, service items and electronic-barcode
                    // lines cannot change quantity here and are reverted.
                    if (salesItem.FreeGoods && !string.IsNullOrEmpty(salesItem.PromCode) && salesItem.IsPromDz)
                    {
                        RecalcCopySales(originalQty, salesItem);
                        txtKeyWord.Focus();
                        return;
                    }

                    if (e.SalesItem.FlagType == MeasureFlagType.Service || e.SalesItem.ElecBar)
                    {
                        RecalcCopySales(originalQty, salesItem);
                        txtKeyWord.Focus();
                        return;
                    }

                    // Stock is checked only when sales against negative stock are not allowed.
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                    {
                        string strLinesPrompt = "";
                        decimal ttlQty = 0;
                        List<SalesDetailMaster> LstSales = UcMsSalesRowList.SalesItemList;
                        if (LstSales != null && LstSales.Count > 0)//相同商品数量总和
                        {
                            // The quantity checked is the sum over all lines with this item code
                            // (including this line's new value), minus originalQty, plus 1. For
                            // example, lines of 4 (was 3) and 2 give 6 - 3 + 1 = 4.
                            ttlQty = LstSales.FindAll(p => { return string.Compare(p.ItemCode, salesItem.ItemCode, true) == 0; }).Sum(p => p.SalesQty);
                            ttlQty -= originalQty;
                            ttlQty += 1;
                        }
                        if (!CommonSales.CompareQty(ttlQty, salesItem.ItemId, salesItem.ItemType, salesItem.ItemCode, salesItem.isSaleDicount, ref strLinesPrompt))
                        {
                            RecalcCopySales(originalQty, salesItem);
                            if (!string.IsNullOrEmpty(strLinesPrompt))
                            {
                                DrasaRiaMessageBox.ShowMsg(strLinesPrompt);
                            }
                            txtKeyWord.Focus();
                            return;
                        }
                    }
                    string strLinesN = "";
                    // The CompareGuQingQty check runs on every quantity change in sales mode,
                    // whatever the stock setting; a failure reverts the quantity and shows its
                    // message.
                    if (!CommonSales.CompareGuQingQty(UcMsSalesRowList.SalesItemList, salesItem, ref strLinesN))
                    {
                        RecalcCopySales(originalQty, salesItem);
                        if (!string.IsNullOrEmpty(strLinesN))
                        {
                            DrasaRiaMessageBox.ShowMsg(strLinesN);
                        }
                        txtKeyWord.Focus();
                        return;
                    }
                }

                // The operation log, which records the authorizer, is written only when
                // IsChangeQty is false, and strauthorizer is then cleared; when IsChangeQty is
                // true the flag is reset and this log is skipped.
                if (!IsChangeQty)
                {
                    DailyOperateLog.SaveOpeLog("3",
                    string.Format("商品:{0}[{1}],原数量:{2},修改后数量:{3},行号:{4}", salesItem.ItemName, salesItem.ItemCode, originalQty, actualQty, salesItem.LineNo), null, strauthorizer);
                    strauthorizer = string.Empty;
                }
                else
                {
                    IsChangeQty = false;
                }
                // DjStrOverlay gets "11" when the quantity went down and "10" otherwise, including
                // when it is unchanged.
                if (salesItem.SalesQty < originalQty)
                {
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItem, "11");
                }
                else
                {
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItem, "10");
                }
                Log.SaveLogByBusiness(String.Format("商品:{0}[{1}],原数量:{2},修改后数量:{3},行号:{4}",
               salesItem.ItemName, salesItem.ItemCode, originalQty, actualQty, salesItem.LineNo));
                // After the checks pass, the change is passed on and the line is recalculated
                // before promotions are refreshed across all lines.
                PosFSChangeSalesRow(originalQty, actualQty, salesItem);
                CommonSales.RecalculationSales(e.SalesItem);
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Num, true);
            }
        }

        /// <summary>
        /// 重新计算以实际库存为准
        /// </summary>
        private void RecalcCopySales(decimal originalQty, SalesDetailMaster salesItem)
        {
            // The line is found by both ItemId and id, so two lines of the same item are kept
            // apart.
            int index = UcMsSalesRowList.SalesItemList.FindIndex(p => { return p.ItemId.Equals(salesItem.ItemId) && p.id.Equals(salesItem.id); });
            // Restores the pre-edit quantity on the line, whatever the stock situation.
            salesItem.SalesQty = originalQty;
            UcMsSalesRowList.SalesItemList[index] = salesItem;
            // NumChanged is detached while the current row is refilled, so that any quantity event
            // raised by SetDataSource does not re-enter UcMsSalesRowNumChanged; it is then
            // attached again.
            UcMsSalesRowList.NumChanged -= new EventHandler<SelectMsSalesItemEventArgs>(UcMsSalesRowNumChanged);
            UcMsSalesRowList.CurrentUcSalesRow.SetDataSource(salesItem);
            UcMsSalesRowList.NumChanged += new EventHandler<SelectMsSalesItemEventArgs>(UcMsSalesRowNumChanged);
        }

        private void UcMsSalesRowUpDown(KeyEventArgs e)
        {
            // Moves the highlight one row within the visible rows only; it stops at the first or
            // last visible row and never pages.
            if (UcMsSalesRowList == null || UcMsSalesRowList.Controls.Count == 0) return;
            int nIndex = UcMsSalesRowList.Controls.IndexOf(UcMsSalesRowList.CurrentUcSalesRow);//取出当前的index
            // Any key other than Up is treated as a move down.
            if (e.KeyCode == Keys.Up)
            {
                if (nIndex == 0) return;
            }
            else
            {
                if (nIndex == (UcMsSalesRowList.Controls.Count - 1)) return;
            }
            // The old row is un-highlighted before the neighbour is highlighted, and both the
            // form's and the list's current row are updated.
            if (CurrentUcSalesRow != null && !CurrentUcSalesRow.IsDisposed)
            {
                SetSalesRowColor(CurrentUcSalesRow, false);
            }
            UCMsSalesRow uCSalesRow = null;
            if (e.KeyCode == Keys.Up)
            {
                uCSalesRow = (UCMsSalesRow)UcMsSalesRowList.Controls[nIndex - 1];
            }
            else
            {
                uCSalesRow = (UCMsSalesRow)UcMsSalesRowList.Controls[nIndex + 1];
            }
            if (uCSalesRow != null)
            {
                CurrentUcSalesRow = uCSalesRow;
                SetSalesRowColor(CurrentUcSalesRow, true);
                UcMsSalesRowList.CurrentUcSalesRow = uCSalesRow;
            }
        }

        private void BtnDownClick(object sender, EventArgs e)
        {
            // Both page buttons are disabled while the page is rebuilt, so another click cannot
            // start before this one ends.
            BtnUp.Enabled = false;
            BtnDown.Enabled = false;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.NextpageVoice();
            }
            if (UcMsSalesRowList != null && UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
            {
                List<SalesDetailMaster> LstSales = UcMsSalesRowList.SalesItemList;
                int nPageSize = GetPageSize();
                int nLineNo = 0;
                List<SalesDetailMaster> list = null;
                if (UcMsSalesRowList.CurrentUcSalesRow != null)
                {
                    // Paging starts from the LineNo of the last visible row and needs a current
                    // row to be set.
                    nLineNo = ((UCMsSalesRow)UcMsSalesRowList.Controls[UcMsSalesRowList.Controls.Count - 1]).SalesItem.LineNo;
                    int nTTL = LstSales.Count;
                    // Nothing happens when all lines fit on one page or the last line is already
                    // shown.
                    if (nTTL > nPageSize && nLineNo != nTTL)
                    {
                        if (nLineNo < nTTL && (nLineNo + nPageSize) < nTTL)
                        {
                            UcMsSalesRowDispose();
                            list = LstSales.FindAll(p => p.LineNo > nLineNo && p.LineNo <= (nLineNo + nPageSize));
                        }
                        else if (nLineNo < nTTL && (nLineNo + nPageSize) >= nTTL)
                        {
                            UcMsSalesRowDispose();
                            list = LstSales.FindAll(p => p.LineNo > nLineNo);
                        }
                    }
                }
                if (list != null)
                {
                    foreach (var item in list.OrderBy(p => p.LineNo))
                    {
                        // The lines are re-added in LineNo order as display-only rows, with
                        // AddValue false and IgnoreMerge true.
                        AddUCSalesRow(item, false, true);
                    }
                }
            }
            BtnUp.Enabled = true;
            BtnDown.Enabled = true;
            txtKeyWord.Focus();
        }
    }
}
