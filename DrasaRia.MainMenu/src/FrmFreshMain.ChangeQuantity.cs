/*
 * Runs the cart panel, the category menus and the quantity change on the fresh-sales main form.
 * Cart paging works in windows of GetPageSize() lines, picked by SalesDetailMaster.LineNo and
 * rebuilt with AddUCSalesRow. The form's CurrentSalesRow and UcFreshSalesRowList.CurrentSalesRow
 * both name the highlighted row, and SetSalesRowColor moves the highlight from one row to the
 * next. BtnChangeQtyClick runs a chain of guards and an authority lookup, then either a weighing
 * dialog or a quantity/price dialog, a stock check on a cloned cart, the write-back, logging and a
 * promotion refresh. Every button and menu click handler here ends by moving focus back to
 * txtKeyWord.
 */
using System;
using System.Collections.Generic;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using System.Drawing;
using System.Resources;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using System.Linq;
using FrmHelper;
using System.Collections;
using System.Windows.Forms;
using DrasaRia.StockManage.BLL;
using System.Data;
using DrasaRia.StockManage.Entity;
using AForge.Video;
using AForge.Video.DirectShow;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : DrasaRia.BaseForm
    {
        #region 方法
        /// <summary>
        /// 添加新的一行用户控件
        /// </summary>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            // Only a real add can push the cart past the visible page; with AddValue false the
            // panel is left as it is.
            if (AddValue)
            {
                List<SalesDetailMaster> salesItemList = UcFreshSalesRowList.SalesItemList;
                int ttl = salesItemList.Count;
                // LineNo is treated as a position from 1 to Count, so a current row whose LineNo
                // equals the count is already the last line and needs no repaging.
                if (CurrentSalesRow != null && CurrentSalesRow.SalesItem.LineNo != ttl)
                {
                    int lineNo = CurrentSalesRow.SalesItem.LineNo;
                    int nPageSize = GetPageSize();
                    var rowIndex = this.UcFreshSalesRowList.Controls.IndexOf(CurrentSalesRow);
                    if ((ttl - lineNo) > (nPageSize - rowIndex - 1)) 
                    {
                        // Controls.Clear only removes the rows from the panel and does not dispose
                        // them, unlike UcSalesRowDispose.
                        this.UcFreshSalesRowList.Controls.Clear();
                        // Picks the last page. With ttl 20 and page size 8 this keeps LineNo 13 to
                        // 20.
                        List<SalesDetailMaster> salesDetailList = salesItemList.FindAll( p => p.LineNo > (ttl-nPageSize));
                        if (salesDetailList != null)
                        {
                            foreach (var item in salesDetailList.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(item, false, true);
                            }
                        }
                    }
                }
            }

            // The list control appends the line. CurrentSalesRow is then read back from it so the
            // form and the list agree on which row is selected.
            UcFreshSalesRowList.AddSalesItem(objDetail, AddValue);

            CurrentSalesRow = UcFreshSalesRowList.CurrentSalesRow;
        }

        /// <summary>
        /// 显示子菜单
        /// </summary>
        private void ShowSecondMenu(string strCatCode)
        {
            // The UICateIncludeItem setting is passed with the parent code when loading the child
            // categories.
            CatSecondList = CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);
            // The paging arrows show only when there is more than one page. Example: with a page
            // size of 6, a list of 6 hides them and a list of 7 shows them.
            BtnSecondCateLeft.Visible = BtnSecondCateRight.Visible = CatSecondList != null && CatSecondList.Count > nCatSecondPageSize ? true : false;
            if (CatSecondList != null && CatSecondList.Count > 0)
            {
                // The page count divides by nCatSecondPageSize, the same size the buttons and
                // BindSecondMenu use.
                nCatSecondTTLPage = (int)Math.Ceiling(CatSecondList.Count * 1.0 / nCatSecondPageSize);
            }
            else
            {
                nCatSecondTTLPage = 0;
            }
            // A new parent always restarts at page 1, so a page index left from an earlier parent
            // can't point past the new list.
            nCatSecondPageIndex = 1;
            BindSecondMenu(1);//绑定数据
        }

        /// <summary>
        /// 显示次级菜单
        /// </summary>
        private void BindSecondMenu(int nPageIndex)
        {
            if (null == CatSecondList)
                return;
            // Each page is a LineNo window, which assumes categories are numbered from 1 in order.
            // Example: page 2 with a page size of 6 keeps LineNo 7 to 12.
            List<CategoryMaster> subCateList = CatSecondList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatSecondPageSize + 1 && p.LineNo <= nPageIndex * nCatSecondPageSize);
            TableSecondTopMenu.Controls.Clear();
            for (int i = 0; subCateList != null && i < subCateList.Count; i++)
            {
                var CateMaster = subCateList[i];

                var uiHItem = new TControl.UCHorizontalItem
                {
                    Font = new Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134),
                    SelectedColor = Color.FromArgb(223, 110, 65),
                    DataSource = new KeyValuePair<string, string>(CateMaster.CateCode, CateMaster.CateName)
                };
                uiHItem.SelectedItem += new EventHandler(this.SecondCateClick);
                uiHItem.Name = CateMaster.Id;
                // SecondCateClick reads the category code back from Tag, so Tag must hold CateCode
                // and not the Id stored in Name.
                uiHItem.Tag = CateMaster.CateCode;
                uiHItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                uiHItem.Dock = DockStyle.Fill;
                TableSecondTopMenu.Controls.Add(uiHItem);
            }

        }

        #endregion

        #region 事件

        /// <summary>
        /// Swaps the highlighted second-level category, stores its code in selectCateCode, reloads
        /// the item list for that code from page 1 and redraws it through ShowItem.
        /// </summary>
        private void SecondCateClick(object sender, EventArgs e)
        {
            // The old item may have been disposed when BindSecondMenu rebuilt the table, so it is
            // only reset while it is still alive.
            if (this.SecondSelectCateItem != null && !this.SecondSelectCateItem.IsDisposed)
            {
                this.SecondSelectCateItem.SetSelect(false);
            }

            SecondSelectCateItem = sender as UCHorizontalItem;
            SecondSelectCateItem.SetSelect(true);

            string strCode = selectCateCode = SecondSelectCateItem.Tag.ToString();
            // The item page goes back to 1 because the new category's list may have fewer pages
            // than the old one.
            nRightPageIndex = 1;

            RightItemList = ItemBLL.getInstance().GetModelListByCat(strCode);
            ShowItem();
            txtKeyWord.Focus();
           
        }


        //上一页2级菜单
        private void BtnFirstCateLeftClick(object sender, EventArgs e)
        {
            // Moves back only when a previous page exists, and rebinds the top-level menu for that
            // page.
            if (nCatPageIndex > 1 && (nCatPageIndex - 1) >= 1)
            {
                nCatPageIndex--;
                BindTopMenu(nCatPageIndex);
            }
            txtKeyWord.Focus();
        }

        //下一页2级菜单
        private void BtnFirstCateRightClick(object sender, EventArgs e)
        {
            // Moves forward only while the index is below nCatTTLPage, so a total of 0 or 1 leaves
            // the page unchanged.
            if (nCatPageIndex < nCatTTLPage && (nCatPageIndex + 1) <= nCatTTLPage)
            {
                nCatPageIndex++;
                BindTopMenu(nCatPageIndex);
            }
            txtKeyWord.Focus();
        }

        //上一页次级菜单
        private void BtnSecondCateLeftClick(object sender, EventArgs e)
        {
            if (nCatSecondPageIndex > 1 && (nCatSecondPageIndex - 1) >= 1)
            {
                nCatSecondPageIndex--;
                BindSecondMenu(nCatSecondPageIndex);
            }
            txtKeyWord.Focus();
        }

        //下一页次级菜单
        private void BtnSecondCateRightClick(object sender, EventArgs e)
        {
            if (nCatSecondPageIndex < nCatSecondTTLPage && (nCatSecondPageIndex + 1) <= nCatSecondTTLPage)
            {
                nCatSecondPageIndex++;
                BindSecondMenu(nCatSecondPageIndex);
            }
            txtKeyWord.Focus();
        }

        private void BtnItemRightClick(object sender, EventArgs e)
        {
            if (nRightPageIndex < nRightTTLPage && (nRightPageIndex + 1) <= nRightTTLPage)
            {
                nRightPageIndex++;
                // Both item paging buttons choose the binder with this same test, which must match
                // the layout the item buttons were first built in.
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard && SysConfig.GetInstance().SysINIData.OpenAiKeyBord != "1")
                {
                    //商品按钮放在底部
                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    //商品按钮放在右侧
                    BindRightItem(nRightPageIndex);
                }
            }
            txtKeyWord.Focus();
        }

        private void BtnItemLeftClick(object sender, EventArgs e)
        {
            if (nRightPageIndex > 1 && (nRightPageIndex - 1) >= 1)
            {
                nRightPageIndex--;
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard && SysConfig.GetInstance().SysINIData.OpenAiKeyBord != "1")
                {
                    //商品按钮放在底部
                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    //商品按钮放在右侧
                    BindRightItem(nRightPageIndex);
                }
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// Raised by the cart list when a row is picked, and makes that row the highlighted one.
        /// </summary>
        private void SelectedRowItem(Object sender, SelectSalesItemEventArgs e)
        {
            SetSalesRowColor(e.FreshSalesRow, true);
        }

        private void SetSalesRowColor(UCFreshSalesRow uCFreshSalesRow, bool actionColor)
        {
            // The configured cart font size is the base, and the sizes below are offsets from it.
            var forsize = Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);

            // Resets the previously highlighted row first, so at most one row looks selected.
            // Example with base size 14: a plain row gets a bold name at 13 and a price at 11.
            if (CurrentSalesRow != null && !CurrentSalesRow.IsDisposed)
            {
                CurrentSalesRow.ForeColor = Color.Black;
                CurrentSalesRow.lblSalesPrice.ForeColor = Color.Black;
                CurrentSalesRow.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, forsize - 1, FontStyle.Bold);
                CurrentSalesRow.lblSalesPrice.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, forsize - 3);
            }
            // With actionColor false only the reset above runs and CurrentSalesRow keeps its old
            // reference. With true the new row turns orange and gets a bold name at the base size
            // and a price one point below it (14 and 12 for base 14).
            if (actionColor)
            {
                this.CurrentSalesRow = uCFreshSalesRow;
                CurrentSalesRow.ForeColor = Color.FromArgb(255, 108, 0);
                CurrentSalesRow.lblSalesPrice.ForeColor = CurrentSalesRow.ForeColor;
                CurrentSalesRow.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, forsize, FontStyle.Bold);
                CurrentSalesRow.lblSalesPrice.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, forsize - 2);
            }

            txtKeyWord.Focus();
        }

        #endregion

        /// <summary>
        /// Moves the highlight one row up or down within the rows now on the panel. It never pages,
        /// so it stops at the first and last visible rows.
        /// </summary>
        private void UpDownUcFreshSalesRow(KeyEventArgs e)
        {
            if (UcFreshSalesRowList == null || UcFreshSalesRowList.Controls.Count == 0) return;
            // The position comes from the list's CurrentSalesRow. IndexOf gives -1 if that row is
            // not on the panel.
            int nRowIndex = UcFreshSalesRowList.Controls.IndexOf(UcFreshSalesRowList.CurrentSalesRow); //判断当前选择index
            if (e.KeyCode == Keys.Up)
            {
                if (nRowIndex == 0)
                    return;
            }
            else
            {
                // Any key other than Up is treated as Down.
                if (nRowIndex == UcFreshSalesRowList.Controls.Count - 1)
                    return;
            }
            // The old row is unhighlighted before the move. If the lookup below fails, no row is
            // left highlighted.
            if (CurrentSalesRow != null && !CurrentSalesRow.IsDisposed)
            {
                SetSalesRowColor(CurrentSalesRow, false);
            }
            try
            {
                // An index that falls outside the panel, for example -2 when IndexOf returned -1
                // and Up was pressed, throws, and the catch ends the move quietly.
                int rowiIndex = (e.KeyCode == Keys.Up) ? nRowIndex - 1 : nRowIndex + 1;  //判断是向上还是向下
                UCFreshSalesRow ucr = (UCFreshSalesRow)UcFreshSalesRowList.Controls[rowiIndex];
                if (ucr != null)
                {
                    CurrentSalesRow = ucr;
                    SetSalesRowColor(CurrentSalesRow, true);
                    // Both references are updated so later reads through either the form or the
                    // list see the same row.
                    UcFreshSalesRowList.CurrentSalesRow = ucr;
                }
            }
            catch
            {
                return;
            }
        }
        private void BtnDownClick(object sender, EventArgs e)
        {
            // Both paging buttons stay disabled while the panel is rebuilt and are enabled again
            // at the end.
            BtnUp.Enabled = false;
            BtnDown.Enabled = false;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.NextpageVoice();
            }
            if (null != UcFreshSalesRowList)
            {
                if (null != UcFreshSalesRowList.SalesItemList && UcFreshSalesRowList.SalesItemList.Count > 0)
                {
                    List<SalesDetailMaster> salesDetailList = UcFreshSalesRowList.SalesItemList;
                    var nPageSize = GetPageSize();  //获取热敏纸默认行数
                    int nLineNo = 0;
                    List<SalesDetailMaster> lstSalesUCRTem = null;
                    if (UcFreshSalesRowList.CurrentSalesRow != null)
                    {
                        // Paging forward starts from the LineNo of the last row on the panel. This
                        // expects at least one row on the panel whenever a current row exists.
                        nLineNo = ((UCFreshSalesRow)UcFreshSalesRowList.Controls[UcFreshSalesRowList.Controls.Count - 1]).SalesItem.LineNo; //获取当前面板最后一项lineno
                        var nTTL = salesDetailList.Count;
                        // Nothing happens when the whole cart fits on one page or the final line
                        // is already shown.
                        if (nTTL > nPageSize && nLineNo != nTTL)
                        {
                            // A full next page follows when it still leaves lines after it.
                            // Example: 20 lines, page size 8, last shown 8 gives LineNo 9 to 16.
                            // From last shown 16, 16 + 8 >= 20, so the branch below shows 17 to
                            // 20.
                            if (nLineNo < nTTL && (nLineNo + nPageSize) < nTTL)
                            {
                                UcSalesRowDispose();
                                lstSalesUCRTem = salesDetailList.FindAll(p => p.LineNo > nLineNo && p.LineNo <= (nLineNo + nPageSize));
                            }
                            else if (nLineNo < nTTL && (nLineNo + nPageSize) >= nTTL)
                            {
                                UcSalesRowDispose();
                                lstSalesUCRTem = salesDetailList.FindAll(p => p.LineNo > nLineNo);
                            }
                        }
                    }
                    // The new window is drawn in LineNo order, because FindAll keeps list order
                    // and that order is not assumed to follow LineNo.
                    if (lstSalesUCRTem != null)
                    {
                        foreach (var item in lstSalesUCRTem.OrderBy(p => p.LineNo))
                        {
                            AddUCSalesRow(item, false, true);
                        }
                    }
                }
            }
            BtnUp.Enabled = true;
            BtnDown.Enabled = true;
            txtKeyWord.Focus();
        }
        private void BtnUpClick(object sender, EventArgs e)
        {
            BtnUp.Enabled = false;
            BtnDown.Enabled = false;
            // While isDel is set, the page sound is skipped for this call. The flag is cleared on
            // every call.
            if (!isDel)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.LastpageVoice();
                }
            }
            isDel = false;
            if (null != UcFreshSalesRowList)
            {
                if (null != UcFreshSalesRowList.SalesItemList && UcFreshSalesRowList.SalesItemList.Count > 0)
                {
                    List<SalesDetailMaster> salesDetailList = UcFreshSalesRowList.SalesItemList;
                    var nPageSize = GetPageSize();  //获取热敏纸默认行数
                    int nLineNo = 0;
                    List<SalesDetailMaster> lstSalesUCRTem = null;
                    if (UcFreshSalesRowList.CurrentSalesRow != null)
                    {
                        var nFirstLast = ((UCFreshSalesRow)UcFreshSalesRowList.Controls[0]).SalesItem.LineNo; //获取当前面板第一项lineno
                        nLineNo = ((UCFreshSalesRow)UcFreshSalesRowList.Controls[UcFreshSalesRowList.Controls.Count - 1]).SalesItem.LineNo; //获取当前面板最后一项lineno

                        // Moves one page back from the first shown line while the last shown line
                        // is more than two pages in. Example with page size 8: panel 17 to 24
                        // gives 24 - 16 > 0, so LineNo 9 to 16 are shown. Panel 13 to 20 gives 5
                        // to 12.
                        if (nLineNo > nPageSize && ((nLineNo - nPageSize * 2) > 0))
                        {
                            UcSalesRowDispose();
                            lstSalesUCRTem = salesDetailList.FindAll(p => p.LineNo >= nFirstLast - nPageSize && p.LineNo < nFirstLast);
                        }
                        else if (nLineNo >= nPageSize && ((nLineNo - nPageSize * 2) <= 0))
                        {
                            // When the last shown line is within the first two pages (16 or less
                            // for page size 8), the first page 1 to 8 is shown instead of a
                            // partial page.
                            UcSalesRowDispose();
                            lstSalesUCRTem = salesDetailList.FindAll(p => p.LineNo <= nPageSize);
                        }
                        else if (nLineNo <= nPageSize && UcFreshSalesRowList.SalesItemList.Count >= nPageSize)
                        {
                            // The first page is redrawn only when the cart holds at least a page
                            // of lines. A shorter cart on its first page is left as it is.
                            UcSalesRowDispose();
                            lstSalesUCRTem = salesDetailList.FindAll(p => p.LineNo <= nPageSize);
                        }
                    }
                    else
                    {
                        // 商品>2页 首次按上键时
                        UcSalesRowDispose();
                        // With no current row, Up jumps to the last page. Example: 20 lines, page
                        // size 8 gives LineNo 13 to 20.
                        nLineNo = UcFreshSalesRowList.SalesItemList.Count;
                        lstSalesUCRTem = salesDetailList.FindAll(p => p.LineNo > (nLineNo - nPageSize)); ;
                    }

                    if (lstSalesUCRTem != null)
                    {
                        foreach (var item in lstSalesUCRTem.OrderBy(p => p.LineNo))
                        {
                            AddUCSalesRow(item, false, true);
                        }
                    }
                }
            }
            BtnUp.Enabled = true;
            BtnDown.Enabled = true;
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 释放掉 更新另一个面板
        /// </summary>
        private void UcSalesRowDispose()
        {
            if (UcFreshSalesRowList.Controls.Count > 0)
            {
                // Dispose removes a control from its parent's Controls, so the rows are copied to
                // an array first. Looping over the live collection would skip every other row.
                foreach (var obj in UcFreshSalesRowList.Controls.Cast<Control>().ToArray())
                {
                    UCFreshSalesRow uCFreshSalesRow = obj as UCFreshSalesRow;
                    if (uCFreshSalesRow != null && !uCFreshSalesRow.IsDisposed)
                    {

                        uCFreshSalesRow.Dispose();
                    }
                }
                // Clear then removes any controls that are not cart rows, which the loop left
                // alone.
                UcFreshSalesRowList.Controls.Clear();
            }
        }

        /// <summary>
        /// Changes the quantity of the selected cart line, and for weighed lines its weight or
        /// price. Each guard below returns without changing the line, and only a finished change
        /// sets blChange and refreshes promotions for the whole cart.
        /// </summary>
        private void BtnChangeQtyClick(object sender, EventArgs e)
        {
            txtKeyWord.Focus();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.UpQtyVoice();
            }
            SalesDetailMaster objSelLft = UcFreshSalesRowList.CurrentSalesItem;
            if (null == objSelLft)
            {
                txtKeyWord.Focus();
                return;
            }
            // An electronic-barcode line can be changed only when its MeasureFlag is "Z" or "S".
            if (objSelLft.ElecBar && !objSelLft.MeasureFlag.Equals("Z") && !objSelLft.MeasureFlag.Equals("S"))
            {
                txtKeyWord.Focus();
                return;
            }
            // CheckCurrentItem may refuse without a message, so a message is shown only when it
            // returns text.
            if (!CommonSales.CheckCurrentItem(out string sErTex, objSelLft, "数量", BtnOperateType.数量))
            {
                if (!string.IsNullOrEmpty(sErTex))
                {
                    DrasaRiaMessageBox.ShowMsg(sErTex);
                }
                txtKeyWord.Focus();
                return;
            }
            if (objSelLft.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyWord.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(objSelLft.stkmapCode))
            {
                // When stkmapCode is "1" with no mapCodeQty (null or 0), or is "2", the line can't
                // be changed.
                if (objSelLft.stkmapCode.Equals("1") && (objSelLft.mapCodeQty == null || objSelLft.mapCodeQty == 0)
                    || objSelLft.stkmapCode.Equals("2")
                    )
                {
                    txtKeyWord.Focus();
                    return;
                }
            }
            // A free-goods line that belongs to a group can't be changed.
            if (objSelLft.FreeGoods && !string.IsNullOrEmpty(objSelLft.GroupId))
            {
                txtKeyWord.Focus();
                return;
            }
            #region 获取上级审核人员
            List<DictionaryEntry> lstTex = null;
            // With no TranParam, the authority list is fetched for StaffCode and "Qty". With a
            // TranParam, its DicAuthority is used. In both cases an empty result ends the change.
            if (null == TranParam)
            {
                lstTex = CommonSales.GetAuthority(StaffCode, "Qty", false, "");
                if (lstTex == null || lstTex.Count <= 0)
                {
                    txtKeyWord.Focus();
                    return;
                }
            }
            else if (null != TranParam && TranParam.DicAuthority != null && TranParam.DicAuthority.Count > 0)
            {
                // A TranParam whose DicAuthority is null or empty leaves lstTex null, so the check
                // below returns.
                lstTex = TranParam.DicAuthority;
            }
            if (lstTex == null || lstTex.Count <= 0)
            {
                txtKeyWord.Focus();
                return;
            }
            #endregion
            bool blChange = false;
            // The quantity and price before any change are kept for the operation log written
            // after a change.
            decimal oldSalesQty = objSelLft.SalesQty;
            decimal oldSalesPrice = objSelLft.ShopSalesPrice;
            // The map codes are coalesced to empty strings so the Equals calls below can't hit
            // null.
            string Mapcode = objSelLft.mapCode??"";
            string StkMapcode = objSelLft.stkmapCode??"";
            //如果是计重模式数量修改重量
            if (objSelLft.FlagType == MeasureFlagType.计重模式)
            {
                // A weighed line with no map code, or with stkmapCode "0", is re-weighed. A
                // weighed line with a map code goes to the same quantity/price dialog as
                // non-weighed lines.
                if (string.IsNullOrEmpty(Mapcode) || StkMapcode.Equals("0"))
                {
                    decimal oldWeight = objSelLft.SalesQty;
                    decimal oldWeightPrice = objSelLft.ShopSalesPrice;
                    // This deep copy is taken before the weight dialog edits the line, and is the
                    // version put back if the stock check fails.
                    SalesDetailMaster oldSales = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objSelLft);
                    List<ItemMaster> lstItem = new List<ItemMaster>();
                    // The item is looked up by its code, and only the first match is given to the
                    // weight dialog.
                    lstItem = ItemBLL.getInstance().GetModelByKeywordOther(objSelLft.ItemCode, "", string.Empty);
                    if (null == lstItem || lstItem.Count <= 0)
                    {
                        txtKeyWord.Focus();
                        return;
                    }
                    // The dialog writes the new weight onto objSelLft itself. A false result (for
                    // example a cancel) ends the change.
                    if (!CommonSales.OpenWinWeight(lstItem[0], objSelLft, UcFreshSalesRowList.SalesItemList, true))
                    {
                        txtKeyWord.Focus();
                        return;
                    }
                    TLog.Log.SaveLogByElec(string.Format("用户：{0},对记重商品{1}重新修改重量，原重量为：{2},原来的价格为{3}", StaffCode, objSelLft.ItemName, oldWeight, oldWeightPrice));
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(objSelLft, "8");
                    // The stock check runs only when negative-stock sales are disallowed. Unlike
                    // the dialog branches, it does not also require SalesMode.
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                    {
                        // Stock is checked for stocked items, type "G" items, and lines with
                        // stkmapCode "1", a map code and a positive mapCodeQty.
                        if (objSelLft.IsStock == 1 || objSelLft.ItemType.Equals("G") 
                            || (!string.IsNullOrEmpty(objSelLft.stkmapCode) && objSelLft.stkmapCode.Equals("1") && !string.IsNullOrEmpty(objSelLft.mapCode) && objSelLft.mapCodeQty > 0))
                        {
                            // Checks stock on a deep copy of the cart, so the check cannot alter
                            // the live lines. The weight dialog has already written the new weight
                            // (and portions, and an unpriced item's price) onto the line, so a
                            // failed check puts the line from before it back in its place.
                            if (!CommonSales.CompareAllQty(CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcFreshSalesRowList.SalesItemList), SalesMode, out string strRTex))
                            {
                                UcFreshSalesRowList.SalesItemList[UcFreshSalesRowList.SalesItemList.IndexOf(objSelLft)] = oldSales;
                                UcFreshSalesRowList.CurrentSalesRow.SetDataSource(oldSales);
                                if (!string.IsNullOrEmpty(strRTex))
                                {
                                    DrasaRiaMessageBox.ShowMsg(strRTex);
                                }
                                txtKeyWord.Focus();
                                return;
                            }
                        }
                    }
                    // Lines with dynamic attributes get Define5 rebuilt from them and are flagged
                    // with AginCalcKouWei.
                    if (objSelLft.DynamicAttrList != null && objSelLft.DynamicAttrList.Count > 0)
                    {
                        objSelLft.Define5 =  CommonSales.GetDynamicAttr(null,objSelLft.DynamicAttrList);
                        objSelLft.AginCalcKouWei = true;
                    }
                    // Batches are flagged for recalculation only when the line has more than one
                    // batch, and RereshBatchs runs after that.
                    objSelLft.AginCalcBatch = (objSelLft.LstBatchs != null && objSelLft.LstBatchs.Count > 1 );
                    CommonSales.RereshBatchs(objSelLft);
                    objSelLft.SpecialLimit = false;
                    blChange = true;
                    DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", objSelLft.ItemName, objSelLft.ItemCode, oldSalesPrice, objSelLft.ShopSalesPrice, oldSalesQty, objSelLft.SalesQty, objSelLft.LineNo), null, BaseForm.strauthorizer);
                    // The approver name is cleared after logging, so a later operation's log does
                    // not reuse it.
                    BaseForm.strauthorizer = string.Empty;             //清空一级审核人信息
                }
                else
                {
                    decimal oldWeightPrice = objSelLft.ShopSalesPrice;
                    decimal oldWeight = objSelLft.SalesQty;
                    string title = "修改商品数量，单价-" + objSelLft.ItemName;
                    // Starts at 0.00 with scale 2, and both branches below overwrite it.
                    decimal DefRateQty = new decimal(0, 0, 0, false, 2);
                    // The dialog gets the line amount: the original amount of an
                    // electronic-barcode item when it is non-zero, otherwise price times quantity.
                    // Example: 12.50 × 3 = 37.50.
                    if (objSelLft.ElecBarItem && objSelLft.OrgSalesAmt != 0M)
                    {
                        DefRateQty = objSelLft.OrgSalesAmt;
                    }
                    else
                    {
                        DefRateQty = objSelLft.ShopSalesPrice * objSelLft.SalesQty;
                    }
                    decimal oldPice = objSelLft.ShopSalesPrice;
                    decimal oldQty = objSelLft.SalesQty;
                    // The dialog is modal and disposed by the using block. Only an OK result
                    // changes anything, and a cancel falls through to the end with blChange still
                    // false.
                    using (FrmDiscountDetail frmDiscountDetail = new FrmDiscountDetail(title, objSelLft.RetailPrice, objSelLft.ShopSalesPrice, DefRateQty, objSelLft.SalesQty, true, objSelLft, lstTex, false))
                    {
                        frmDiscountDetail.StartPosition = FormStartPosition.CenterParent;
                        frmDiscountDetail.ShowInTaskbar = false;
                        frmDiscountDetail.ShowDialog();
                        if (frmDiscountDetail.DialogResult == DialogResult.OK)
                        {
                            decimal newQty = frmDiscountDetail.ReturnQty;
                            decimal newPice = frmDiscountDetail.ReturnPrice;
                            bool newUpdatePrice = frmDiscountDetail.ReturnUpdatePrice;
                            // Stock is checked only in sales mode with negative-stock sales
                            // disallowed.
                            if (SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                            {
                                if (objSelLft.IsStock == 1 || objSelLft.ItemType.Equals("G")
                            || (!string.IsNullOrEmpty(objSelLft.stkmapCode) && objSelLft.stkmapCode.Equals("1") && !string.IsNullOrEmpty(objSelLft.mapCode) && objSelLft.mapCodeQty > 0))
                                {
                                    // The new quantity goes into a deep copy of the cart (the line
                                    // is found by id). A failed check therefore leaves the real
                                    // line untouched.
                                    List<SalesDetailMaster> lstTem = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcFreshSalesRowList.SalesItemList);
                                    lstTem.Find(p => p.id.Equals(objSelLft.id)).SalesQty = newQty;
                                    if (!CommonSales.CompareAllQty(lstTem, SalesMode, out string strRTex))
                                    {
                                        if (!string.IsNullOrEmpty(strRTex))
                                        {
                                            DrasaRiaMessageBox.ShowMsg(strRTex);
                                        }
                                        txtKeyWord.Focus();
                                        return;
                                    }
                                }
                            }
                            // Outside sales mode the entered quantity is negated, so entering 2
                            // stores -2.
                            if (!SalesMode)
                            {
                                newQty = -newQty;
                            }
                            // The remark and attributes are written before ChangeCurrentSales, so
                            // they stay on the line even when that call returns false.
                            objSelLft.Define3 = frmDiscountDetail.ReturnReMark;
                            objSelLft.DynamicAttrList = frmDiscountDetail.ReturnDynamicAttrList;
                            if (frmDiscountDetail.ReturnDynamicAttrList != null && frmDiscountDetail.ReturnDynamicAttrList.Count > 0)
                            {
                                objSelLft.Define5 =  CommonSales.GetDynamicAttr(null,frmDiscountDetail.ReturnDynamicAttrList);
                                objSelLft.AginCalcKouWei = true;
                            }
                            // ChangeCurrentSales applies the new price and quantity, and
                            // newUpdatePrice is passed through from the dialog. A false result
                            // ends the change without logging or a promotion refresh.
                            if (!CommonSales.ChangeCurrentSales(objSelLft, oldPice, oldQty, newPice, newQty, newUpdatePrice))
                            {
                                txtKeyWord.Focus();
                                return;
                            }
                            // A nullable mapCodeQty that is null still passes this test, and
                            // GetValueOrDefault then gives 0. For stkmapCode "1" the minimum
                            // quantity follows the new quantity. Example: 3 × 6 = 18, or -18
                            // outside sales mode, because the sign was applied above.
                            if (objSelLft.mapCodeQty != 0 && StkMapcode.Equals("1"))
                            {
                                objSelLft.minPgQty = newQty * objSelLft.mapCodeQty.GetValueOrDefault();
                            }
                            // OldSalesQty keeps the quantity from before the dialog.
                            objSelLft.OldSalesQty = oldQty;
                            blChange = true;
                            DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", objSelLft.ItemName, objSelLft.ItemCode, oldSalesPrice, objSelLft.ShopSalesPrice, oldSalesQty, objSelLft.SalesQty, objSelLft.LineNo), null, BaseForm.strauthorizer);
                            BaseForm.strauthorizer = string.Empty;             //清空一级审核人信息
                        }
                    }
                }
            }
            else
            {
                // Non-weighed lines use the same dialog, stock check and write-back as the weighed
                // map-code branch above, so a change to one block has to be made in both.
                string title = "修改商品数量，单价-" + objSelLft.ItemName;
                decimal DefRateQty = new decimal(0, 0, 0, false, 2);
                if (objSelLft.ElecBarItem && objSelLft.OrgSalesAmt != 0M)
                {
                    DefRateQty = objSelLft.OrgSalesAmt;
                }
                else
                {
                    DefRateQty = objSelLft.ShopSalesPrice * objSelLft.SalesQty;
                }
                decimal oldPice = objSelLft.ShopSalesPrice;
                decimal oldQty = objSelLft.SalesQty;
                using (FrmDiscountDetail frmDiscountDetail = new FrmDiscountDetail(title, objSelLft.RetailPrice, objSelLft.ShopSalesPrice, DefRateQty, objSelLft.SalesQty, true, objSelLft, lstTex, false))
                {
                    frmDiscountDetail.StartPosition = FormStartPosition.CenterParent;
                    frmDiscountDetail.ShowInTaskbar = false;
                    frmDiscountDetail.ShowDialog();
                    if (frmDiscountDetail.DialogResult == DialogResult.OK)
                    {
                        decimal newQty = frmDiscountDetail.ReturnQty;
                        decimal newPice = frmDiscountDetail.ReturnPrice;
                        bool newUpdatePrice = frmDiscountDetail.ReturnUpdatePrice;
                        if (SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            if (objSelLft.IsStock == 1 || objSelLft.ItemType.Equals("G")
                            || (!string.IsNullOrEmpty(objSelLft.stkmapCode) && objSelLft.stkmapCode.Equals("1") && !string.IsNullOrEmpty(objSelLft.mapCode) && objSelLft.mapCodeQty > 0))
                            {
                                List<SalesDetailMaster> lstTem = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcFreshSalesRowList.SalesItemList);
                                lstTem.Find(p => p.id.Equals(objSelLft.id)).SalesQty = newQty;
                                if (!CommonSales.CompareAllQty(lstTem, SalesMode, out string strRTex))
                                {
                                    if (!string.IsNullOrEmpty(strRTex))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(strRTex);
                                    }
                                    txtKeyWord.Focus();
                                    return;
                                }
                            }
                        }
                        if (!SalesMode)
                        {
                            newQty = -newQty;
                        }
                        objSelLft.Define3 = frmDiscountDetail.ReturnReMark;
                        objSelLft.DynamicAttrList = frmDiscountDetail.ReturnDynamicAttrList;
                        if (frmDiscountDetail.ReturnDynamicAttrList != null && frmDiscountDetail.ReturnDynamicAttrList.Count > 0)
                        {
                            objSelLft.Define5 = CommonSales.GetDynamicAttr(null, frmDiscountDetail.ReturnDynamicAttrList);
                            objSelLft.AginCalcKouWei = true;
                        }
                        if (!CommonSales.ChangeCurrentSales(objSelLft, oldPice, oldQty, newPice, newQty, newUpdatePrice))
                        {
                            txtKeyWord.Focus();
                            return;
                        }
                        if (objSelLft.mapCodeQty != 0 && StkMapcode.Equals("1"))
                        {
                            objSelLft.minPgQty = newQty * objSelLft.mapCodeQty.GetValueOrDefault();
                        }
                        objSelLft.OldSalesQty = oldQty;
                        blChange = true;
                        DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", objSelLft.ItemName, objSelLft.ItemCode, oldSalesPrice, objSelLft.ShopSalesPrice, oldSalesQty, objSelLft.SalesQty, objSelLft.LineNo), null, BaseForm.strauthorizer);
                        BaseForm.strauthorizer = string.Empty;             //清空一级审核人信息
                    }
                }
            }            
            // After a successful change, promotions are recalculated for the whole cart, because a
            // new quantity or price can change which promotions apply.
            if (blChange)
            {
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.单价数量, true);
            }
            txtKeyWord.Focus();
            this.txtKeyWord.Text = string.Empty;
            // TranParam is cleared here, so a passed-in authority covers a single change. Early
            // returns above leave it set.
            if (TranParam != null)
            {
                TranParam = null;
            }
        }
    }
}
