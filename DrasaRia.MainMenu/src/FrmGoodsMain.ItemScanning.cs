/*
 * Handles three jobs for the goods form: weight-triggered AI recognition, the right-hand item grid
 * and its search keyboard, and adding scanned items as rows in ucGoodsRowList1. A scan goes from
 * ScanSKU to ScanSKUByBase, which copies the item into a new SalesDetailMaster. It gets the
 * quantity from commGoods (a dialog) or RunWeightTaking (the scale or a weight dialog) and checks
 * the quantity against GoodType. It then hands the row to AddUCSalesRow, which merges it with an
 * existing row or appends it and repages. A SalesQty of -1 marks a cancelled entry.
 * RunWeightTaking passes _changeQty and _currentSumWeight to GetWeightDataEvent through fields.
 */
using DrasaRia.AiManage.CommonFile;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmGoodsMain : BaseForm
    {
        #region 指定商品重量识别

        /// <summary>
        /// 仅适用于AI识别方案，触发重量总和计数
        /// </summary>
        /// <param name="aiWeight"></param>
        private void WeightOpenAiRecognize(string aiWeight)
        {
            // Any exception from parsing, triggering or rebinding is caught by the empty catch
            // below, and the method simply returns.
            try
            {
                decimal d = new decimal(0.000);
                // If the text does not parse, TryParse sets d to 0, so a bad reading counts as an
                // empty scale.
                decimal.TryParse(aiWeight, out d);
                // Scales the reading by 1000 and truncates to an int. For example, "1.2345" gives
                // 1234.5, which becomes 1234.
                globalWeight = (int)(d * 1000);
                // When AiType is "4" but IsLoginNoStartYY is "1", none of the AiType branches
                // match, so control falls to the final else and uses AiWorkingRecognize.
                if (AiType == "4" && SysConfig.GetInstance().SysINIData.IsLoginNoStartYY != "1")
                {
                    // YYAiWeightJudge decides whether this weight starts a recognition. The
                    // recognition is queued on the UI thread with BeginInvoke, so this method
                    // returns without waiting for it.
                    if (YYAiWeightJudge(globalWeight))
                    {
                        Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                        // Setting aiRecognizeCount to 1 arms the zero-weight reset at the end of
                        // this method.
                        aiRecognizeCount = 1;
                        this.BeginInvoke(new Action(() =>
                        {
                            YYAiRecognize();
                        }));
                    }
                }
                else if (AiType == "5")
                {
                    // An AiTriggerType of "1" selects TriggerByWeight and any other value selects
                    // FasterTriggerByWeight. The same split repeats in the AiType "7" branch and
                    // the fallback branch.
                    if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                    {
                        if (TriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                            aiRecognizeCount = 1;
                            this.BeginInvoke(new Action(() =>
                            {
                                // Bumps the AiUtils recognition counter before calling
                                // RegzProduct(false). Both run later on the UI thread.
                                AiUtils.GetInstance().AiRegzCount = AiUtils.GetInstance().AiRegzCount + 1;
                                AiZLCommon.GetInstance().RegzProduct(false);
                            }));
                        }
                    }
                    else
                    {
                        if (FasterTriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                            aiRecognizeCount = 1;
                            this.BeginInvoke(new Action(() =>
                            {
                                AiUtils.GetInstance().AiRegzCount = AiUtils.GetInstance().AiRegzCount + 1;
                                AiZLCommon.GetInstance().RegzProduct(false);
                            }));
                        }
                    }
                }
                else if (AiType == "7")
                {
                    if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                    {
                        if (TriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                            aiRecognizeCount = 1;
                            this.BeginInvoke(new Action(() =>
                            {
                                // m_AIHelper is checked inside the queued action because it is
                                // read only when the action runs, not when it is queued.
                                if (SysConfig.GetInstance().m_AIHelper != null)
                                {
                                    SysConfig.GetInstance().m_AIHelper.recongnize(5);
                                }
                            }));
                        }
                    }
                    else
                    {
                        if (FasterTriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                            aiRecognizeCount = 1;
                            this.BeginInvoke(new Action(() =>
                            {
                                if (SysConfig.GetInstance().m_AIHelper != null)
                                {
                                    SysConfig.GetInstance().m_AIHelper.recongnize(5);
                                }
                            }));
                        }
                    }

                }
                else
                {
                    // This is the fallback for every other AiType value. Unlike the branches
                    // above, it calls AiWorkingRecognize directly instead of through BeginInvoke.
                    if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                    {
                        if (TriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("稳定【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                            aiRecognizeCount = 1;
                            AiWorkingRecognize();
                        }
                    }
                    else
                    {
                        if (FasterTriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                            aiRecognizeCount = 1;
                            AiWorkingRecognize();
                        }
                    }
                }

                // This check runs whatever branch ran above. A reading of 0.01 or less, rounded to
                // three decimals, counts as the scale returning to zero.
                if (DataParse.GetDecimal(aiWeight, 3) <= 0.01m)
                {
                    // The reset runs only once per recognition because it clears both flags. Later
                    // readings of 0.000 then do nothing until a new recognition sets
                    // aiRecognizeCount again.
                    if (aiRecognizeCount == 1 || aiCompatibleLastTimes == 1)
                    {
                        Log.SaveLogByAi("电子秤已归零：0.000");

                        aiRecognizeCount = 0;
                        aiCompatibleLastTimes = 0;
                        triggerCount = 0;
                        if (pictureBoxSF != null)
                        {
                            // The picture box is disposed before the field is nulled, so its
                            // resources are released and not only dropped.
                            pictureBoxSF.Dispose();
                            pictureBoxSF = null;
                        }

                        // The recognition result, right-hand list and page count are cleared
                        // before page 1 is bound again.
                        regzResultItemCode = string.Empty;
                        RightItemList = null;
                        nRightTTLPage = 0;

                        // Without the search keyboard, page 1 is bound with BindRightItem. With
                        // the keyboard, BindRightItem is still used when OpenAiKeyBord is "1";
                        // otherwise BindRightItemKeyboard is used.
                        if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                        {
                            BindRightItem(1);
                        }
                        else
                        {
                            //AI自动挪走开启状态下
                            if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                BindRightItem(1);
                            }
                            else
                            {
                                BindRightItemKeyboard(1);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 右侧商品列表
        /// </summary>
        private void RemoveSearchGoodMain()
        {
            // Rows 3, 4 and 5 of tRightMenu switch between the plain item grid (row 3) and the
            // keyboard layout (rows 4 and 5). The row and column counts decide nRightPageSize.
            int uiItemColumn = 4, uiItemRow = 4;
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                // Keyboard layout: row 5 is a fixed 276 px, row 4 takes the remaining height, and
                // row 3 collapses. The grid is a fixed 4 x 4, so the page size is 16 and the page
                // index goes back to 1.
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 276F);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 100F);
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 0F);
                var ucItemStyle = CommonFormSet.GetUcItemStyle();
                uiItemColumn = 4;
                uiItemRow = 4;
                nRightPageSize = uiItemColumn * uiItemRow;
                nRightPageIndex = 1;

            }
            else
            {
                // Plain layout: rows 4 and 5 collapse and row 3 fills the space. The grid size
                // comes from the UI config instead of the fixed 4 x 4, and this branch leaves
                // nRightPageIndex unchanged.
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 0F);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 0F);
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100F);
                uiItemColumn = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
                uiItemRow = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
                var ucItemStyle = CommonFormSet.GetUcItemStyle();
                // GetScreenSize may change both counts through ref. The page size is their product
                // after that adjustment, e.g. 5 columns x 3 rows gives 15.
                CommonFormSet.GetScreenSize(ref uiItemColumn, ref uiItemRow, ucItemStyle);
                nRightPageSize = uiItemColumn * uiItemRow;
            }
        }

        /// <summary>
        /// Only returns focus to the keyword box.
        /// </summary>
        private void Keyboardother_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyword.Focus();
        }

        private void Keyboardclear_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // The box is emptied first, so words below is normally empty when this handler runs.
            this.txtKeyword.Text = string.Empty;

            // With the search keyboard hidden, the handler stops here and does not return focus to
            // the box.
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                return;
            }
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                string words = this.txtKeyword.Text.Trim();
                // isKey is recomputed only when count is 0 or less and text is present; otherwise
                // it keeps its earlier value.
                if (count <= 0 && !string.IsNullOrEmpty(words))
                {
                    isKey = isNumberic(words);
                }

                // Non-numeric text searches at once. Empty text searches only when the previous
                // keyword was not empty, so clearing refreshes the results once and not on every
                // call.
                if ((isKey == false && !string.IsNullOrEmpty(words)) || (string.IsNullOrEmpty(words) && !string.IsNullOrEmpty(preSearchKeyword)))
                {
                    searchItemByCateOrCache(true, words.ToUpper());
                }
                else
                {

                    // Numeric input is timed. While the text is shorter than 3, odd lengths stamp
                    // ts1 and even lengths stamp ts2, so only the first two keystrokes are timed.
                    if (words.Length % 2 != 0)
                    {
                        if (words.Length < 3)
                        {
                            DateTime now = System.DateTime.Now;
                            ts1 = new System.TimeSpan(now.Ticks);
                        }

                    }
                    else
                    {
                        if (words.Length < 3)
                        {
                            DateTime now = System.DateTime.Now;
                            ts2 = new System.TimeSpan(now.Ticks);
                        }
                    }
                    // Duration makes the gap positive whichever stamp is later. For example, "1"
                    // at 0 ms and "12" at 300 ms give a 300 ms gap, so a search runs. If "12" came
                    // after 50 ms, there is no search, and longer input no longer updates the
                    // stamps.
                    TimeSpan ts = ts1.Subtract(ts2).Duration();
                    if (words.Length > 1 && ts.TotalMilliseconds > 200)
                    {
                        searchItemByCateOrCache(true, words.ToUpper());
                    }
                }
                // The keyword is remembered so that the next empty input knows whether earlier
                // results need clearing.
                preSearchKeyword = words;
            }
            this.txtKeyword.Focus();
        }

        /// <summary>
        /// Returns true only when the text parses as a long. For example, "007", "-3" and " 12 "
        /// are true, while "12.5", "A1" and digit strings beyond the long range are false.
        /// </summary>
        private bool isNumberic(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            long vchar = 0;
            if (long.TryParse(obj.ToString(), out vchar))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hides the search keyboard. The setting is written to the POS section of the INI file and
        /// to the in-memory flag, and the grid is resized the same way as the plain layout in
        /// RemoveSearchGoodMain.
        /// </summary>
        private void Keyboardputaway_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            string ostr = "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, ostr);

            this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 0F);
            this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 0F);
            this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100F);
            // ostr is always "false" here, so the saved setting and the in-memory flag agree.
            SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = (ostr == "false" ? false : true);

            int uiItemColumn = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            int uiItemRow = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
            var ucItemStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref uiItemColumn, ref uiItemRow, ucItemStyle);
            nRightPageSize = uiItemColumn * uiItemRow;
            // Page count is rounded up. For example, 37 items with a page size of 16 give 3 pages,
            // and an empty or null list gives 0.
            nRightPageIndex = 1;

            if (RightItemList != null && RightItemList.Count > 0)
                nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
            else
                nRightTTLPage = 0;

            BindRightItem(1);
        }

        private void picExit_Click(object sender, EventArgs e)
        {
            // Only TakeStock saves its pending rows on exit. The other modes close without saving,
            // and every mode calls LoadAiPromEvent("2") first.
            if (string.Compare(this.GoodType, "TakeStock", true) == 0)
            {
                if (this.ucGoodsRowList1.SalesItemList != null && this.ucGoodsRowList1.SalesItemList.Count > 0)
                {
                    Save(this.ucGoodsRowList1.SalesItemList);
                }
            }
            LoadAiPromEvent("2");
            this.Close();
        }

        private void FrmGoodsMain_Shown(object sender, EventArgs e)
        {
            // In TakeStock mode, stock data is loaded before the lists and menus are built. The
            // permission is read before SetDisplayCloumn uses it.
            if (string.Compare(this.GoodType, "TakeStock", true) == 0)
            {
                this.GetTakeStock();
            }

            ShowItemList();
            ShowItemListKeyboard();
            RemoveCustByMain();
            ShowTopMenuList();
            ClickFirstTopMenu();

            this.IsUpdatePer = this.GetPermission(this.GoodType);
            this.SetDisplayCloumn();

            // The weight-polling timer starts only if all of these hold: the intel setting is "1",
            // login recognition is active, a scale is linked, and cached weights exist. It polls
            // every 50 ms.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && SysConfig.GetInstance().IsLoginRegzStatu && HardConfig != null && HardConfig.LinkElecScale && CommonFormSet.GetInstance().LstWeight != null && CommonFormSet.GetInstance().LstWeight.Count > 0)
            {
                if (SysConfig.GetInstance().OpenDebug)
                {
                    Log.SaveLogByElec("弹窗取重,窗体Shown事件,自动时钟开启...");
                }

                TakeWeightTimer.Enabled = true;

                TakeWeightTimer.Interval = 50;

                TakeWeightTimer.Start();
            }
        }

        /// <summary>
        /// Only the first weight argument is passed on, and 0 is passed when none is given. elecBar
        /// is always false from this entry point.
        /// </summary>
        public void ScanSKU(ItemMaster obj, params decimal[] weight)
        {
            if (weight.Length > 0)
            {
                ScanSKUByBase(obj, false, 0, weight[0]);
            }
            else
            {
                ScanSKUByBase(obj, false, 0, 0);
            }
        }

        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty = null)
        {
            // The last row is checked before the new row is built.
            CheckSalesLastRow();

            SalesDetailMaster salesDetailMaster = new SalesDetailMaster();
            salesDetailMaster.IsStock = obj.IsStock;
            salesDetailMaster.ItemCode = obj.ItemCode;

            //如果是餐饮版只显示菜名
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Catering)
            {
                salesDetailMaster.ItemName = obj.ItemName;
            }
            else if (SysConfig.GetInstance().TradeType == TradeTypeEnum.ClothWine)
            {
                salesDetailMaster.ItemName = obj.ItemNameColorSize;
            }
            else
            {
                salesDetailMaster.ItemName = obj.ItemName;
            }

            salesDetailMaster.ItemId = obj.Id;
            salesDetailMaster.RetailPrice = obj.RetailPrice;
            // SalesPrice starts as the item's PurchasePrice. The quantity dialogs may overwrite it
            // later.
            salesDetailMaster.SalesPrice = obj.PurchasePrice;
            salesDetailMaster.VIPPrice = obj.VipPrice1;
            salesDetailMaster.grossWeight = obj.grossWeight.GetValueOrDefault();
            salesDetailMaster.ItemType = obj.ItemType;
            salesDetailMaster.MeasureFlag = obj.MeasureFlag;
            salesDetailMaster.BrandId = obj.BrandId;
            salesDetailMaster.CategoryId = obj.CategoryId;
            salesDetailMaster.CategoryName = obj.CateName;
            salesDetailMaster.BrandName = obj.BrandName;
            salesDetailMaster.VendorId = obj.VendorId;
            salesDetailMaster.VendorName = obj.VendorName;
            salesDetailMaster.Specificateion = obj.Specification;
            salesDetailMaster.SelfNum = obj.SelfNum;
            salesDetailMaster.BatchCtl = obj.isBatchCtl;
            salesDetailMaster.itemStatus = obj.itemSource;
            salesDetailMaster.VIPPrice2 = obj.VipPrice2;
            salesDetailMaster.VIPPrice3 = obj.VipPrice3;
            salesDetailMaster.VIPPrice4 = obj.VipPrice4;
            salesDetailMaster.VIPPrice5 = obj.VipPrice5;
            salesDetailMaster.WholePrice1 = obj.WholePrice1;
            salesDetailMaster.WholePrice2 = obj.WholePrice2;
            salesDetailMaster.WholePrice3 = obj.WholePrice3;
            salesDetailMaster.WholePrice4 = obj.WholePrice4;
            salesDetailMaster.WholePrice5 = obj.WholePrice5;
            salesDetailMaster.mapCode = obj.mapCode;
            // stkmapCode is set to "1" here. So when RunWeightTaking reaches its direct-scale
            // branch for these rows, it always opens the weight dialog instead.
            salesDetailMaster.stkmapCode = "1";
            // Subtotal is the item's Qty rounded to the configured number of quantity decimals.
            salesDetailMaster.Subtotal = DataParse.GetDecimal(obj.Qty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

            if (elecBar)
            {
                salesDetailMaster.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, salesDetailMaster, ttlAmt, ttlQty, null);
                salesDetailMaster.SalesPrice = obj.PurchasePrice;
            }

            salesDetailMaster.UnitName = obj.UnitName;

            // Quantity entry is skipped for barcode rows and free-goods rows.
            if (!elecBar && !salesDetailMaster.FreeGoods)
            {
                // Price-change mode only opens the price dialog and returns, so no row is added.
                if (GoodType == "KSPrice")
                {
                    #region 商品改价

                    using (FrmModifyPriceItems vFrmModifyPriceItems = new FrmModifyPriceItems(obj))
                    {
                        vFrmModifyPriceItems.StartPosition = FormStartPosition.CenterScreen;
                        vFrmModifyPriceItems.ShowDialog();
                    }
                    return;
                    #endregion
                }
                else if (obj.FlagType == MeasureFlagType.WeighFlag)
                {
                    // Weighed items abort when no usable weight is obtained, and focus goes back
                    // to the keyword box.
                    if (!this.RunWeightTaking(obj, salesDetailMaster))
                    {
                        this.txtKeyword.Focus();
                        return;
                    }
                }
                else
                {
                    #region 获取商品信息

                    // Marking the item as Add lets commGoods turn a cancelled or zero entry into
                    // the -1 marker that the checks below reject.
                    obj.ObjectState = DataState.Add;
                    commGoods(obj, salesDetailMaster);

                    #endregion
                }
            }

            // TakeStock accepts a quantity of zero but rejects negative quantities. A counted item
            // with a negative quantity is still accepted when its ReturnQty is positive.
            if (string.Compare(this.GoodType, "TakeStock", true) == 0)
            {
                if ((salesDetailMaster.SalesQty < 0) && obj.FlagType == MeasureFlagType.WeighFlag)
                {
                    ShownSeledColor();
                    this.txtKeyword.Focus();
                    return;
                }
                else if (obj.FlagType == MeasureFlagType.NumFlag && salesDetailMaster.SalesQty < 0 && DataParse.GetDecimal(salesDetailMaster.ReturnQty) <= 0)
                {
                    ShownSeledColor();
                    this.txtKeyword.Focus();
                    return;
                }
            }
            else
            {
                // Other modes reject a quantity of zero unless a counted item has a positive
                // ReturnQty, and they reject any negative quantity. For example, a Breakage entry
                // with quantity 0 becomes -1 in commGoods and stops here.
                if (salesDetailMaster.SalesQty == 0 && obj.FlagType == MeasureFlagType.WeighFlag)
                {

                    this.txtKeyword.Focus();
                    return;
                }
                else if (obj.FlagType == MeasureFlagType.NumFlag && salesDetailMaster.SalesQty == 0 && DataParse.GetDecimal(salesDetailMaster.ReturnQty) <= 0)
                {
                    this.txtKeyword.Focus();
                    return;
                }
                else if (salesDetailMaster.SalesQty < 0)
                {

                    this.txtKeyword.Focus();
                    return;
                }
            }

            if (this.ucGoodsRowList1.SalesItemList != null)
            {
                // LineNo is the next position in the list. It is ignored when AddUCSalesRow merges
                // the row into an existing one.
                salesDetailMaster.LineNo = this.ucGoodsRowList1.SalesItemList.Count + 1;
            }
            else
            {
                salesDetailMaster.LineNo = 1;
            }

            this.AddUCSalesRow(salesDetailMaster, true);
            RefreshAmt();
            this.txtKeyword.Focus();
            ShownSeledColor();
        }

        /// <summary>
        /// 合并出仓同商品的数量方法
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objDetail"></param>
        public void commGoods(ItemMaster obj, SalesDetailMaster objDetail)
        {
            // Uses -1 as a marker in SalesQty, SalesPrice and ReturnQty so the caller can tell
            // that the entry was rejected.
            int defaultValue = -1;

            FrmGoodItems vFrmGoodItems = new FrmGoodItems(objDetail, this.GoodType, this.IsUpdatePer);
            vFrmGoodItems.StartPosition = FormStartPosition.CenterScreen;
            vFrmGoodItems.ShowDialog();
            // The dialog result counts only when it is OK and Qty is not negative.
            if (vFrmGoodItems.DialogResult == DialogResult.OK && vFrmGoodItems.Qty >= 0)
            {
                // TakeStock accepts a count of zero as a real value. Any positive quantity is
                // accepted in every mode. With zero in any other mode, objDetail is left as it
                // was, except in the Breakage case below.
                if ((string.Compare(this.GoodType, "TakeStock", true) == 0) && (vFrmGoodItems.Qty == 0))
                {
                    objDetail.SalesQty = vFrmGoodItems.Qty;
                    objDetail.SalesPrice = vFrmGoodItems.price;
                    objDetail.ReturnQty = vFrmGoodItems.freeQty;
                    return;
                }
                else
                     if (vFrmGoodItems.Qty > 0)
                {
                    objDetail.SalesQty = vFrmGoodItems.Qty;
                    objDetail.SalesPrice = vFrmGoodItems.price;
                    objDetail.ReturnQty = vFrmGoodItems.freeQty;
                    return;
                }
                else if ((string.Compare(this.GoodType, "Breakage", true) == 0) && (vFrmGoodItems.Qty == 0) && obj.ObjectState == DataState.Add)
                {
                    objDetail.SalesQty = -1;
                    objDetail.SalesPrice = -1;
                    objDetail.ReturnQty = defaultValue;
                    return;
                }
            }
            else
            {
                // On cancel or a negative Qty, only new items get the -1 marker. Items in any
                // other state are left unchanged.
                if (obj.ObjectState == DataState.Add)
                {
                    objDetail.SalesQty = -1;
                    objDetail.SalesPrice = -1;
                    objDetail.ReturnQty = defaultValue;
                    return;
                }
            }
        }

        /// <summary>
        /// 商品取重方法
        /// </summary>
        private bool RunWeightTaking(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty = false, decimal currentSumWeight = 0)
        {
            // Copies Breakage onto the item for the weight dialog to use.
            obj.breakage = this.Breakage;   //加入 Breakage字段 在Take的窗体弹出时使用

            // These values are kept in fields because GetWeightDataEvent reads them from there
            // instead of taking them as parameters. They must be set before it runs.
            _changeQty = changeQty;
            _currentSumWeight = currentSumWeight;

            //读取配置文件
            HardwareSettingMaster hardwareConfig = SysConfig.GetInstance().G_hardwareConfig;
            // With no hardware config, a message is shown and false is returned. With no scale
            // linked, Robot terminals refuse, and every other terminal uses the manual weight
            // dialog.
            if (hardwareConfig != null)
            {
                if (!hardwareConfig.LinkElecScale)
                {
                    if (SysConfig.GetInstance().G_POSCategory == POSCategory.Robot)
                    {
                        DrasaRiaMessageBox.ShowMsg("取重商品，需要开启电子秤设备，请先设置！");
                        return false;
                    }
                    else
                    {
                        if (!OpenWinWeight(obj, objDetail, changeQty, currentSumWeight))
                        {
                            return false;
                        }

                        return true;
                    }
                }
                else
                {
                    // With a scale linked, the dialog is used when LinkElecOpenWin is "Y" or
                    // OpenWin is Close. Otherwise the scale is read directly.
                    if (hardwareConfig.LinkElecOpenWin.Equals("Y"))
                    {
                        if (!OpenWinWeight(obj, objDetail, changeQty, currentSumWeight))
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        if (hardwareConfig.OpenWin == ElecOpenWin.Close || !hardwareConfig.LinkElecScale)
                        {
                            if (!OpenWinWeight(obj, objDetail, changeQty, currentSumWeight))
                            {
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            // The dialog is also used for rows with an stkmapCode other than empty
                            // or "0", or with one of the listed PriceQtyType values.
                            if ((!string.IsNullOrEmpty(objDetail.stkmapCode) && !objDetail.stkmapCode.Equals("0")) || (obj.PriceQtyType == UnPriceQtyType.PriceQty || obj.PriceQtyType == UnPriceQtyType.Qty || obj.PriceQtyType == UnPriceQtyType.Price))
                            {
                                //处理餐饮服务中 套餐含称打包售卖的用弹框方式
                                if (!OpenWinWeight(obj, objDetail, changeQty, currentSumWeight))
                                {
                                    return false;
                                }
                                return true;
                            }

                            // The shared ItemElecWeight instance is given this row before the
                            // weight is read.
                            ItemElecWeight hemElecWeight = ItemElecWeight.GetInstance();
                            hemElecWeight.salesDetailMaster = objDetail;
                            ItemElecWeight.GetWeightDataArgs args = hemElecWeight.GetWeightData(hardwareConfig);

                            if (args != null)
                            {
                                // An empty reading falls back to the last cached weight.
                                if (string.IsNullOrEmpty(args.WeightData))
                                {
                                    args.WeightData = CommonFormSet.GetInstance().GetLastWeight();
                                }

                                return GetWeightDataEvent(args);
                            }
                            // If no weight data comes back, false is returned.
                            return false;
                        }
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
                return false;
            }
        }

        #region 取开始选中的重量
        /// <summary>
        /// 电子秤取得重量后的返回事件
        /// </summary>
        /// <param name="args"></param>
        /// <returns>是否取重成功</returns>
        private bool GetWeightDataEvent(ItemElecWeight.GetWeightDataArgs args)
        {
            // The weight is written to args.ItemWeight.salesDetailMaster, not to a row passed in
            // directly.
            ItemElecWeight wight = args.ItemWeight;
            string weight = args.WeightData;

            // Empty or unparsable readings return false without showing a message.
            if (!string.IsNullOrEmpty(weight))
            {
                decimal gweight = 0.0m;
                decimal sum = 0.0m;
                if (decimal.TryParse(weight, out gweight))
                {
                    // In accumulation mode, the weight already on the list is subtracted: either
                    // the sum passed in for a quantity change, or the total of the weighed rows.
                    // This way each new row gets only the added weight.
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecAccum.Equals("Y"))
                    {
                        if (_changeQty)
                        {
                            sum = _currentSumWeight;
                        }
                        else
                        {
                            sum = GetSalesItemsWeight();
                        }
                    }

                    // The reading is multiplied by the scale factor, truncated to thousandths,
                    // then rounded to QtyNumber places. For example, with factor 1 and a reading
                    // of 1.23456: 1234.56 truncates to 1234, giving 1.234, which rounds to 1.23 at
                    // two places.
                    gweight = decimal.Round((Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * gweight * 1000) * 0.001m), QtyNumber);
                    // Continuing the example, with 0.80 already on the scale the row gets 0.43.
                    gweight = gweight - sum;

                    // A result of zero or less, for example when the scale holds only earlier
                    // items, shows a message and fails.
                    if (gweight <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品重量不允许等于或者小于零.", "商品取重");
                        return false;
                    }

                    //抛射副屏 重量
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        // The weight is shown on the second screen before it is stored on the row.
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(gweight.ToString());
                    }
                    wight.salesDetailMaster.SalesQty = gweight;
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
        #region 取弹框中输入的重量

        /// <summary>
        /// Opens the modal weight dialog with the current row list and the accumulation inputs. On
        /// OK, the entered weight is copied to the row and logged. Otherwise false is returned and
        /// SalesQty is left unchanged.
        /// </summary>
        private bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty = false, decimal currentSumWeight = 0) {
            obj.IsShow = true;
            FrmTakeWeight vFrmTakeWeight = new FrmTakeWeight(objDetail.SalesPrice, objDetail, this.ucGoodsRowList1.SalesItemList, changeQty, currentSumWeight, obj);
            vFrmTakeWeight.StartPosition = FormStartPosition.CenterScreen;
            vFrmTakeWeight.ShowDialog();
            if (vFrmTakeWeight.DialogResult == DialogResult.OK)
            {
                objDetail.SalesQty = vFrmTakeWeight.SalesQty;
                Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},价格:{2},重量:{3}", obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2"), objDetail.SalesQty));
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 计算取重中，已有商品的累加重量
        /// </summary>
        /// <returns></returns>
        private decimal GetSalesItemsWeight()
        {
            // Sums SalesQty over rows whose MeasureFlag is "Z" and returns the absolute value of
            // that total. For example, rows of -0.5 and -0.3 give 0.8, and rows of 1.0 and -0.4
            // give 0.6. A null list gives 0.
            decimal tempa = 0.000m;
            if (this.ucGoodsRowList1.SalesItemList != null)
            {
                this.ucGoodsRowList1.SalesItemList.ForEach(p =>
                {
                    if (p.MeasureFlag.Equals("Z"))
                    {
                        tempa += p.SalesQty;
                    }
                });
            }

            if (tempa < 0)
            {
                tempa = -tempa;
            }
            return tempa;
        }

        /// <summary>
        /// Merges by the first row with the same ItemCode unless IgnoreMerge is set. The display is
        /// always refreshed at the end, including during the recursive repaging calls.
        /// </summary>
        public void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue, bool IgnoreMerge = false, params object[] sku)
        {
            var arrList = this.ucGoodsRowList1.SalesItemList;
            if ((arrList != null) && (arrList.Count > 0))
            {
                var v = arrList.Find(p => p.ItemCode == objDetail.ItemCode);
                if ((v != null) && !IgnoreMerge)
                {
                    if ((string.Compare(this.GoodType, "TakeStock", true) == 0))
                    {
                        // When chk is checked, quantities and return quantities are added and the
                        // price is replaced. For example, 2 then 3 gives 5. When unchecked,
                        // TakeStock overwrites the existing row.
                        if (this.chk.Checked)
                        {
                            v.SalesQty += objDetail.SalesQty;
                            v.ReturnQty = v.ReturnQty + objDetail.ReturnQty;
                            v.SalesPrice = objDetail.SalesPrice;
                        }
                        else
                        {
                            v.SalesQty = objDetail.SalesQty;
                            v.ReturnQty = objDetail.ReturnQty;
                            v.SalesPrice = objDetail.SalesPrice;
                        }
                    }
                    else
                    {
                        if (this.chk.Checked)
                        {
                            v.SalesQty += objDetail.SalesQty;
                            v.ReturnQty = v.ReturnQty + objDetail.ReturnQty;
                            v.SalesPrice = objDetail.SalesPrice;
                        }
                        else
                        {
                            // Outside TakeStock, an unchecked chk keeps the two scans of the same
                            // item as separate rows.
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
                AddNewUCSalesRow(objDetail, AddValue);
            }
            this.ucGoodsRowList1.RefreashAllData();
        }

        /// <summary>
        /// When AddValue is true, SalesItemList must not be null, because its Count is read. nTTL
        /// is read before the new row is added.
        /// </summary>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            if (AddValue)
            {
                var list = this.ucGoodsRowList1.SalesItemList;
                int nTTL = list.Count;
                if (this.CurrentUCSalesRow != null)
                {
                    if (this.CurrentUCSalesRow.salesItem.LineNo != nTTL)
                    {
                        int curLineNo = this.CurrentUCSalesRow.salesItem.LineNo;
                        int nPageSize = this.GetPageSize();
                        int nCurrIndex = this.ucGoodsRowList1.Controls.IndexOf(this.CurrentUCSalesRow);
                        if ((nTTL - curLineNo > ((nPageSize) - nCurrIndex) - 1))
                        {
                            this.ucGoodsRowList1.Controls.Clear();
                            var salesItemlist = list.FindAll(p => p.LineNo > (nTTL - nPageSize));
                            if (salesItemlist != null)
                            {
                                foreach (var item in salesItemlist.OrderBy(p => p.LineNo))
                                {
                                    // These rows are re-added with AddValue false and IgnoreMerge
                                    // true, so they skip both the merge check and this paging
                                    // check.
                                    this.AddUCSalesRow(item, false, true);
                                }
                            }
                        }
                    }
                }
            }
            this.ucGoodsRowList1.AddSalesItem(objDetail, AddValue);
            // The newly added row becomes the current row.
            this.CurrentUCSalesRow = this.ucGoodsRowList1.CurrentUCSales;
        }

        /// <summary>
        /// 关联促销信息
        /// </summary>
        private void RefreshProm(object sender, EventArgs e)
        {
            // If sender is null, delItem is skipped. A sender of another type makes the cast
            // throw.
            if (((UCGoodsRowList)sender) != null)
            {
                delItem();
            }

            // Amounts are refreshed before the rows are redrawn and the selection colour is
            // applied.
            this.RefreshAmt();

            this.ucGoodsRowList1.RefreashAllData();

            ShownSeledColor();
        }

        public void delItem()
        {
            // Both branches page up. Only when no row controls remain is the current row taken
            // again from the list control.
            if (ucGoodsRowList1.Controls.Count == 0)
            {
                //往上翻一页
                btnPageUp_Click(null, null);
                CurrentUCSalesRow = ucGoodsRowList1.CurrentUCSales;
            }
            else
            {
                //非0时也要往上翻一页
                if (ucGoodsRowList1.Controls.Count > 0)
                {
                    btnPageUp_Click(null, null);
                }
            }
        }
    }
}
