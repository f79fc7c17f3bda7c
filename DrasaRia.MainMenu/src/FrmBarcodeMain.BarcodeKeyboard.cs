/*
 * Handles the barcode-scale screen's on-screen keyboard, weight feed and category menu. Keyboard
 * events filter and page the right-hand item list, print labels, start AI recognition or training,
 * and flip persisted INI switches that take effect at once. Item paging state (nRightPageIndex,
 * nRightTTLPage, RightItemList, IsQuickSearch) is shared by the search and arrow handlers, and
 * each change is redrawn through BindRightItemKeyboard or BindRightItem. Weight readings come in
 * through a WeightUtil callback, are moved onto the UI thread, and are judged stable over the last
 * three values. GetCacheItemList and ShowCateMenuList fill the item and category data that the
 * bind methods draw.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.TControl;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.TData;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using OpenCvSharp;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.StockManage.BLL;
using DrasaRia.TLog;
using ZXing;
using DrasaRia.ResultModel;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class FrmBarcodeMain : BaseForm
    {
        /// <summary>
        /// Narrows RightItemList, not the full catalogue, so each call filters the previous result
        /// further. It always restarts at page 1 and renumbers LineNo from 1 so the bind methods
        /// can page by sequence. Any exception is swallowed and leaves the list and page state
        /// partly updated.
        /// </summary>
        private void SearchItemByCateOrCache(string strKeyword)
        {
            try
            {
                nRightPageIndex = 1;
                // In PLU mode an exact ElecPLUName match wins. Only when nothing matches does it
                // fall back to the same pinyin-or-code containment search used outside PLU mode.
                // Only PYCode is compared against the upper-cased keyword; ItemCode uses the
                // keyword as typed.
                if (IsPluSearch)
                {
                    List<ItemMaster> RightItemListPlu = RightItemList.Where(p => p.ElecPLUName == strKeyword).ToList();
                    if (RightItemListPlu != null && RightItemListPlu.Count > 0)
                    {
                        RightItemList = RightItemListPlu;
                    }
                    else
                    {
                        RightItemList = RightItemList.Where(p => p.PYCode.Contains(strKeyword.ToUpper()) || p.ItemCode.Contains(strKeyword)).ToList();
                    }
                }
                else
                {
                    RightItemList = RightItemList.Where(p => p.PYCode.Contains(strKeyword.ToUpper()) || p.ItemCode.Contains(strKeyword)).ToList();
                }

                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // Rounds up so a partial last page still counts. For example, 23 items with a
                    // page size of 10 give Ceiling(2.3) = 3 pages. An empty list gives 0, which
                    // keeps the right-arrow handler from ever advancing.
                    nRightTTLPage = (int)Math.Ceiling((double)(RightItemList.Count * 1.0) / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }

                int seq = 1;
                // LineNo is rewritten on the shared ItemMaster objects, so the numbering follows
                // the most recent search.
                RightItemList.ForEach(p => p.LineNo = seq++);
                if (IsQuickSearch)
                {
                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    BindRightItem(nRightPageIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 打印回调事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarKeyboardPrint_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            try
            {
                // The quantity comes from the weight label, parsed to 3 decimals, and is set
                // before the voice announcement so the spoken amount matches what will print.
                // Without a selected item only the print thread starts.
                if (fz_masterObj != null)
                {
                    fz_masterObj.SalesQty = DrasaRia.TData.DataParse.GetDecimal(lblWeight.Text, 3);
                    CommonVoice.AiVoiceOther(fz_masterObj.ItemName, fz_masterObj.UnitName, fz_masterObj.SalesQty, fz_masterObj.RetailPrice);
                }

                // doPrintWeight runs on a background thread, so printing does not block the UI and
                // the thread does not keep the process alive on exit.
                new Thread(doPrintWeight)
                {
                    IsBackground = true
                }.Start();

                // Image learning runs unless CloseAiStudy is exactly "1". It is passed _masterObj,
                // a different field from the fz_masterObj used above.
                if (SysConfig.GetInstance().SysINIData.CloseAiStudy != "1")
                {
                    AiIsImgStudy(_masterObj);
                }
            }
            catch { }
        }
        private void BarKeyboardConfirm_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            try
            {
                // Opens the training window only if intel mode is on and that window is not
                // already open. ShowDialog blocks until it closes.
                if (!Common.Utils.SHowOpen("FrmIntellectSettingThree") && SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    ChangeAiRegzStatu(AiOperationMode.TRAIN);
                    Form aiForm = new FrmIntellectSettingThree(this, "1");
                    aiForm.StartPosition = FormStartPosition.CenterScreen;
                    aiForm.WindowState = FormWindowState.Maximized;
                    aiForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
            finally
            {
                // The finally block returns the recognizer to inference whether the dialog ran,
                // was skipped or threw.
                ChangeAiRegzStatu(AiOperationMode.INFERENCE);
            }
        }

        /// <summary>
        /// 功能：凑整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarKeyboardKeyPrint_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            // All three toggle handlers follow one pattern. After the user confirms, the flag is
            // written both to the INI file under "POS" and to the in-memory SysINIData, so it
            // persists and applies at once. The caption is then swapped and the change is logged.
            // If the user declines, nothing changes.
            if (SysConfig.GetInstance().SysINIData.AiWeightSelectedNoPrint == "1")
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭凑整功能吗？", "凑整提示") == DialogResult.Yes)
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.AiWeightSelectedNoPrint, "0");
                    SysConfig.GetInstance().SysINIData.AiWeightSelectedNoPrint = "0";
                    ucBarcodekeyboard1.btnKeyPrint.Text = "凑整";
                    Log.SaveLogByAi("关闭凑整功能.");
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启凑整功能吗?开启后点击商品不打印标签,要点击键盘中'打印'按钮方可打印", "凑整提示") == DialogResult.Yes)
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.AiWeightSelectedNoPrint, "1");
                    SysConfig.GetInstance().SysINIData.AiWeightSelectedNoPrint = "1";
                    ucBarcodekeyboard1.btnKeyPrint.Text = "不凑整";
                    Log.SaveLogByAi("开启凑整功能.");
                }
            }
        }

        /// <summary>
        /// 功能：计份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarKeyboardWeightZCount_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            if (SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem == "1")
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭计份模式吗？", "计份提示") == DialogResult.Yes)
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.OpenWeightSetCountItem, "0");
                    SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem = "0";
                    ucBarcodekeyboard1.btnWeightZCount.Text = "计重模式";
                    Log.SaveLogByAi("关闭计份模式.");
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启计份模式吗？", "计份提示") == DialogResult.Yes)
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.OpenWeightSetCountItem, "1");
                    SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem = "1";
                    ucBarcodekeyboard1.btnWeightZCount.Text = "计份模式";
                    Log.SaveLogByAi("开启计份模式.");
                }
            }
        }

        /// <summary>
        /// 功能：连续打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarKeyboardMorePrint_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            if (SysConfig.GetInstance().SysINIData.AiBarCodePrint == "1")
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭连续打印功能吗？关闭后点击商品打印后会重新刷新商品列表,请谨慎操作!", "连续打印提示") == DialogResult.Yes)
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.AiBarCodePrint, "0");
                    SysConfig.GetInstance().SysINIData.AiBarCodePrint = "0";
                    ucBarcodekeyboard1.btnMorePrint.Text = "开启连续打印";
                    Log.SaveLogByAi("关闭连续打印功能.");
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启连续打印功能吗？", "连续打印提示") == DialogResult.Yes)
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.AiBarCodePrint, "1");
                    SysConfig.GetInstance().SysINIData.AiBarCodePrint = "1";
                    ucBarcodekeyboard1.btnMorePrint.Text = "关闭连续打印";
                    Log.SaveLogByAi("开启连续打印功能.");
                }
            }
        }

        private void BarKeyboardMorePrint_MouseHover(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            // Each tip appears after 500 ms and stays up for 20 seconds. The same settings are
            // used by all three hover handlers.
            ToolTip toolTip = new ToolTip() { AutoPopDelay = 20000, InitialDelay = 500, ShowAlways = true };
            toolTip.SetToolTip(this.ucBarcodekeyboard1.btnMorePrint, "应用场景:搜索后打印商品标签不清空输入框内容");
        }
        private void BarKeyboardKeyPrint_MouseHover(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            ToolTip toolTip = new ToolTip() { AutoPopDelay = 20000, InitialDelay = 500, ShowAlways = true };
            toolTip.SetToolTip(this.ucBarcodekeyboard1.btnKeyPrint, "应用场景:点击商品只想看金额,不想立即打印标签,可以开启当前设置");
        }
        private void BarKeyboardWeightZCount_MouseHover(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            ToolTip toolTip = new ToolTip() { AutoPopDelay = 20000, InitialDelay = 500, ShowAlways = true };
            toolTip.SetToolTip(this.ucBarcodekeyboard1.btnWeightZCount, "应用场景:促销计重商品按份数卖");
        }

        /// <summary>
        /// 功能：手动识别 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarKeyboardRecognize_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            // Types 4, 5, 7 and 9 use an external recognition engine and need a positive weight.
            // Every other type takes an OpenCV image-save path with no weight check.
            if (AiType == "4" || AiType == "5" || AiType == "7" || AiType == "9")
            {
                // LockSDSearch is shared with other recognition triggers, so triggerCount reset
                // and the mode switch are not interleaved with them.
                lock (LockSDSearch)
                {
                    try
                    {
                        if (DrasaRia.TData.DataParse.GetDecimal(aiWeight) <= decimal.Zero)
                        {
                            DrasaRiaMessageBox.ShowMsg("重量小等于0,不允许触发手动识别!");
                            return;
                        }
                        triggerCount = 0;
                        ChangeAiRegzStatu(AiOperationMode.INFERENCE);
                        // BeginInvoke queues the engine call on the form's message loop instead of
                        // running it inside the lock. The search box gets focus first, so scanning
                        // can go on.
                        BeginInvoke(new Action(() =>
                        {
                            if (AiType == "4")
                            {
                                YYAiRecognize();
                            }
                            else if (AiType == "5")
                            {
                                AiZLCommon.GetInstance().RegzProduct(true);
                            }
                            else if (AiType == "7")
                            {
                                if (SysConfig.GetInstance().m_AIHelper != null)
                                {
                                    // Type 7 is skipped silently when no AI helper has been
                                    // created.
                                    SysConfig.GetInstance().m_AIHelper.recongnize(5); //ai识别
                                }
                            }
                            else if (AiType == "9")
                            {
                                ASAiCommon.GetInstance().Recognition(true);
                            }
                        }));

                        ucBarcodekeyboard1.txtSearch.Focus();
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByAi("识别出错:" + ex.Message);
                        ucBarcodekeyboard1.txtSearch.Focus();
                    }
                }
            }
            else
            {
                try
                {
                    lock (LockSDSearch)
                    {
                        triggerCount = 0;
                        ChangeAiRegzStatu(AiOperationMode.INFERENCE);
                        // The "0" and the two empty strings are passed as they are to
                        // AiSaveImgOpenCV.
                        AiSaveImgOpenCV("0", string.Empty, string.Empty);//cv
                    }
                }
                catch
                {
                }
            }
        }
        private void BarKeyboardClose_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            try
            {
                // Leaving quick search restores the normal layout. The page-navigation row gets 80
                // px and the outer columns are 120 px around 1 px spacers. tlpItemPage is put back
                // into palItemPage, and the item grid is set to full height with the keyboard rows
                // collapsed to 0.
                IsQuickSearch = false;
                if (!IsQuickSearch)
                {
                    this.tableLayoutPanel1.RowStyles[5] = new RowStyle(SizeType.Absolute, 80);
                    this.tlpItemPage.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 120);
                    this.tlpItemPage.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 1);
                    this.tlpItemPage.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 1);
                    this.tlpItemPage.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 120);
                    this.palItemPage.Controls.Clear();
                    this.palItemPage.Controls.Add(this.tlpItemPage);
                    this.tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Percent, 100);
                    this.tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                    this.tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                }
                // Reselects the first top category so the item list is rebuilt from it, and only
                // then releases memory.
                ClickFirstTopMenu();
                DisposeMemory();
            }
            catch
            {
            }
        }
        private void BarKeyboardLeftItem_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            // Paging stays within 1..nRightTTLPage. Each move redraws with the binder that matches
            // the current layout, the keyboard one when IsQuickSearch is set.
            if (nRightPageIndex > 1)
            {
                if (nRightPageIndex - 1 >= 1)
                {
                    nRightPageIndex -= 1;
                    if (IsQuickSearch)
                    {
                        BindRightItemKeyboard(nRightPageIndex);
                    }
                    else
                    {
                        BindRightItem(nRightPageIndex);
                    }
                }
            }
        }
        private void BarKeyboardRightItem_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            try
            {
                // With nRightTTLPage at 0, after an empty search, this never advances.
                if (nRightPageIndex < nRightTTLPage)
                {
                    if (nRightPageIndex + 1 <= nRightTTLPage)
                    {
                        nRightPageIndex += 1;
                        if (IsQuickSearch)
                        {
                            BindRightItemKeyboard(nRightPageIndex);
                        }
                        else
                        {
                            BindRightItem(nRightPageIndex);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void BarKeyboardSwitch_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            try
            {
                // Line breaks are removed because the caption may be wrapped over two lines. Only
                // the one exact caption turns PLU search off; any other text turns it on. This
                // handler does not change the caption.
                string strVal = ucBarcodekeyboard1.btnSwitch.Text.Replace("\r", "").Replace("\n", "");
                if (strVal == "开启PLU")
                {
                    IsPluSearch = false;
                }
                else
                {
                    IsPluSearch = true;
                }
            }
            catch
            {
            }
        }
        private void RefreshParamBySet(object sender, Dictionary<Authorize, TransferParam> keyValues)
        {
            if (keyValues != null)
            {
                // A Dictionary cannot hold duplicate keys, so ParamSet runs at most once per
                // callback.
                foreach (var item in keyValues)
                {
                    Authorize key = item.Key;
                    if (key == Authorize.ParamSetSave)
                    {
                        ParamSet();
                    }
                }
            }
        }
        private void ParamSet()
        {
            // The weight reader is restarted before AI parameters are refreshed, so new hardware
            // settings are used by the next reading.
            LoadTakeWeight();//重新加载重量
            RefreshAiParamByProm();
        }
        /// <summary>
        /// 功能：加载条码秤重量
        /// </summary>
        private void LoadTakeWeight()
        {
            try
            {
                // Clearing the three-reading window stops old values from deciding stability after
                // a restart.
                CommonFormSet.GetInstance().LstWeight.Clear();
                WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
                // Unsubscribing before subscribing means repeated reloads leave exactly one
                // TakeWeight handler attached. Stopping the reader thread between the two steps
                // means no reading arrives while no handler is attached.
                WeightUtil.GetInstance().TakeWeight -= TakeWeight;
                WeightUtil.GetInstance().StopReadWeightDataThread();
                WeightUtil.GetInstance().TakeWeight += new Action<string, string>(TakeWeight);
                WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 采集重量
        /// </summary>
        /// <param name="obj"></param>
        private void TakeWeight(string obj, string dValue)
        {
            try
            {
                // Readings that arrive before the form handle exists are dropped, because Invoke
                // needs the handle. Empty readings are ignored too.
                if (this.IsHandleCreated)
                {
                    if (!string.IsNullOrEmpty(obj))
                    {
                        try
                        {
                            ProcessTakeWeight = true;// 正在采集重量，等待
                            // Invoke is synchronous, so ProcessTakeWeight stays true for the whole
                            // UI-thread update and is cleared only after it finishes.
                            base.Invoke(new Action(() =>
                            {
                                #region 稳定重量判定
                                List<string> lstWeight = CommonFormSet.GetInstance().LstWeight;
                                // Keeps a sliding window of the last three readings. Identical
                                // values count as stable; for example, "1.250", "1.250", "1.255"
                                // give two distinct values, so the reading is unstable. A
                                // non-empty status value from the scale overrides this, and then
                                // only "S" counts as stable.
                                if (lstWeight.Count >= 3)
                                {
                                    lstWeight.RemoveAt(0);
                                }
                                this.aiWeight = obj;
                                lstWeight.Add(obj);
                                bool isStable = lstWeight.Distinct().Count() > 1 ? false : true;
                                if (!string.IsNullOrEmpty(dValue))
                                {
                                    isStable = dValue.Equals("S") ? true : false;
                                }
                                this.aiStableflag = isStable;
                                // Automatic recognition on weight change needs intel mode on,
                                // AiAutoManual not "1", and IsAiAutoRegz set.
                                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && SysConfig.GetInstance().SysINIData.AiAutoManual != "1" && SysConfig.GetInstance().IsAiAutoRegz)
                                {
                                    WeightOpenAiRecognize(lstWeight);
                                }
                                decimal GrossWeight = 0.0M;
                                // If parsing fails, GrossWeight stays 0 and the label shows 0.
                                decimal.TryParse(obj, out GrossWeight);
                                //小秤自动取整
                                lblWeight.Text = decimal.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * GrossWeight * 1000) * 0.001M, 3).ToString();
                                Bitmap msg = isStable ? ResourceMain.twYellow : ResourceMain.twGray;
                                this.BtnStableWeight.Image = msg;
                                #endregion
                            }));
                            ProcessTakeWeight = false; // 重量采集结束
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 功能：获取缓存数据，按分类显示数据
        /// </summary>
        private void GetCacheItemList()
        {
            try
            {
                // The shared cache is used when it has items; only items with MeasureFlag "Z" or
                // "S" and a 5-character ItemCode are kept. Otherwise the list is loaded through
                // ItemBLL for strShoppId. In both cases only the first item's CateCode is checked,
                // and a log line is written if it is empty.
                if (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                {
                    SysConfig.GetInstance().lstBarcodeItem = SysConfig.GetInstance().G_LstItemCache.Where(p => (p.MeasureFlag == "Z" || p.MeasureFlag == "S") && p.ItemCode.Length == 5).ToList();
                    if (SysConfig.GetInstance().lstBarcodeItem != null && SysConfig.GetInstance().lstBarcodeItem.Count > 0 && string.IsNullOrEmpty(SysConfig.GetInstance().lstBarcodeItem[0].CateCode))
                    {
                        TLog.Log.SaveLogByBusiness("缓存数据2处商品数据分类为空！");
                    }
                }
                else
                {
                    SysConfig.GetInstance().lstBarcodeItem = ItemBLL.getInstance().GetBarcodeMainList(strShoppId);
                    if (SysConfig.GetInstance().lstBarcodeItem != null && SysConfig.GetInstance().lstBarcodeItem.Count > 0 && string.IsNullOrEmpty(SysConfig.GetInstance().lstBarcodeItem[0].CateCode))
                    {
                        TLog.Log.SaveLogByBusiness("缓存数据3处商品数据分类为空！");
                    }
                }

                DataTable dt_prom = PromItemBLL.GetInstance().GetPromItemByMeasureTagList(StoreId);

                // Copies promotion price and dates onto the matching cached ItemMaster objects.
                // ItemCode is compared case-insensitively. Rows without an ItemCode, or with no
                // matching item, are skipped, and null columns leave the existing values in place.
                for (int i = 0; dt_prom != null && i < dt_prom.Rows.Count; i++)
                {
                    string strItemCode = "";
                    DataRow dr = dt_prom.Rows[i];
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        strItemCode = dr["ItemCode"].ToString();
                        ItemMaster masterObj = SysConfig.GetInstance().lstBarcodeItem.FirstOrDefault(p => String.Compare(p.ItemCode, strItemCode, true) == 0);
                        if (masterObj != null)
                        {
                            if (dr["ItemValue"] != DBNull.Value)
                            {
                                string outprice = dr["ItemValue"].ToString();
                                masterObj.PromDiscPrice = ConvertData.GetDecimalValue(outprice);
                            }
                            if (dr["PromStartDate"] != DBNull.Value)
                            {
                                string newPromStartDate = dr["PromStartDate"].ToString();
                                if (!string.IsNullOrEmpty(newPromStartDate))
                                {
                                    // Dates are stored as "yyyy-MM-dd" strings, dropping any time
                                    // part.
                                    masterObj.PromStartDate = ConvertData.GetDateTime(newPromStartDate).Value.ToString("yyyy-MM-dd");
                                }
                            }
                            if (dr["PromEndDate"] != DBNull.Value)
                            {
                                string newPromEndDate = dr["PromEndDate"].ToString();
                                if (!string.IsNullOrEmpty(newPromEndDate))
                                {
                                    masterObj.PromEndDate = ConvertData.GetDateTime(newPromEndDate).Value.ToString("yyyy-MM-dd");
                                }
                            }
                        }
                    }
                }

                // Runs after the promotion merge, so the display sees the updated prices.
                SetItemShow();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取所有到一级或二级 一级+二级
        /// </summary>
        /// <returns></returns>
        private string GetCateIdStr()
        {
            try
            {
                string ids = string.Empty;
                // Builds a comma-separated id list. It starts from what GetCateStr returns for the
                // configured OpenItemCateShowTickCate, then appends what GetCateStr returns for
                // two further rounds of categories fetched by GetCateMore. An empty first result
                // returns an empty string, and any exception returns "".
                ids = CommonSales.GetCateStr(SysConfig.GetInstance().SysINIData.OpenItemCateShowTickCate);//根据一级获取二级
                if (!string.IsNullOrEmpty(ids))
                {
                    //根据二级获取三级
                    List<CategoryMaster> cateList2 = CategoryBLL.getInstance().GetCateMore(ids);
                    string Cate2Ids = "";
                    string Cate3Ids = "";
                    if (cateList2 != null && cateList2.Count > 0)
                    {
                        // Joins the ids with commas and no trailing comma; for example, ids 3, 7
                        // and 9 give "3,7,9".
                        for (int i = 0; i < cateList2.Count; i++)
                        {
                            if (i == cateList2.Count - 1)
                            {
                                Cate2Ids += cateList2[i].Id;
                            }
                            else
                            {
                                Cate2Ids += cateList2[i].Id + ",";
                            }
                        }
                        Cate3Ids = CommonSales.GetCateStr(Cate2Ids);
                        if (!string.IsNullOrEmpty(Cate3Ids))
                        {
                            ids += "," + Cate3Ids;
                        }
                    }
                    //根据三级获取四级
                    if (!string.IsNullOrEmpty(Cate3Ids))
                    {
                        List<CategoryMaster> cateList3 = CategoryBLL.getInstance().GetCateMore(Cate3Ids);
                        string Cate3Ids1 = "";
                        string Cate4Ids = "";
                        if (cateList3 != null && cateList3.Count > 0)
                        {
                            for (int i = 0; i < cateList3.Count; i++)
                            {
                                if (i == cateList3.Count - 1)
                                {
                                    Cate3Ids1 += cateList3[i].Id;
                                }
                                else
                                {
                                    Cate3Ids1 += cateList3[i].Id + ",";
                                }
                            }
                            Cate4Ids = CommonSales.GetCateStr(Cate3Ids1);
                            if (!string.IsNullOrEmpty(Cate4Ids))
                            {
                                ids += "," + Cate4Ids;
                            }
                        }
                    }

                }
                return ids;
            }
            catch { }
            return "";
        }

        private void ShowCateMenuList()
        {
            try
            {
                // With OpenItemCateShow set to "1", only the categories from GetCateIdStr are
                // shown; otherwise an empty filter is passed for the shop.
                if (SysConfig.GetInstance().SysINIData.OpenItemCateShow == "1")
                {
                    strShowItemCateList = this.GetCateIdStr();//根据一级获取root分类
                    LstCategory = CategoryBLL.getInstance().GetAIBarModelByRoot(strShowItemCateList, strShoppId);
                }
                else
                {
                    LstCategory = CategoryBLL.getInstance().GetAIBarModelByRoot(string.Empty, strShoppId);
                }

                if (LstCategory != null && LstCategory.Count > 0)
                {
                    int seq = 1;
                    // LineNo is numbered from 1 so BindTopMenu can page categories by sequence.
                    LstCategory.ForEach(p => p.LineNo = seq++);
                }

                tableFirstCateMenu = new TableLayoutPanel();
                tableFirstCateMenu.Name = "tableFirstCateMenu";
                tableFirstCateMenu.Dock = DockStyle.Fill;
                tableFirstCateMenu.Padding = new Padding(0, 0, 0, 0);
                tableFirstCateMenu.Margin = new Padding(0, 0, 0, 0);
                // Any earlier tableFirstCateMenu is removed by name before the new one is added,
                // so rebuilding does not stack menus.
                this.tlpCateContent.Controls.RemoveByKey("tableFirstCateMenu");
                this.tlpCateContent.Controls.Add(tableFirstCateMenu, 0, 0);
                tableFirstCateMenu.ColumnCount = nCatPageSize;
                nCatPageSize = 5;
                tableFirstCateMenu.RowCount = 1;
                tableFirstCateMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                if (LstCategory != null && LstCategory.Count > 0)
                {
                    // Because nCatPageSize was just set to 5, arrows appear only for more than
                    // five categories. Then five columns are used per page; otherwise six columns
                    // fit all categories on one page.
                    bool isVisibleLeftRight = LstCategory.Count > nCatPageSize ? true : false;
                    this.BtnLeftCate.Visible = isVisibleLeftRight;
                    this.BtnRightCate.Visible = isVisibleLeftRight;
                    if (isVisibleLeftRight)
                    {
                        // tlpCate.Width / 6 is integer division before conversion to float. On a
                        // 1366-wide screen with tlpCate 1200 wide, the content width is 5 × 200 +
                        // 4 = 1004 and each side column is (1200 − 1004 − 1) / 2 = 97.
                        float width = tlpCate.Width / 6;
                        float otherWidth = 0f;
                        if (Screen.PrimaryScreen.Bounds.Width == 1366)
                        {
                            this.tlpCateContent.Width = DrasaRia.TData.DataParse.GetInt((width * 5) + 4);
                            otherWidth = (tlpCate.Width - DrasaRia.TData.DataParse.GetInt((width * 5) + 4) - 1) / 2;
                        }
                        else if (Screen.PrimaryScreen.Bounds.Width == 1024)
                        {
                            this.tlpCateContent.Width = DrasaRia.TData.DataParse.GetInt((width * 5) + 60);
                            otherWidth = (tlpCate.Width - DrasaRia.TData.DataParse.GetInt((width * 5) + 60) - 1) / 2;
                        }
                        else
                        {
                            this.tlpCateContent.Width = DrasaRia.TData.DataParse.GetInt((width * 5) - 90);
                            otherWidth = (tlpCate.Width - DrasaRia.TData.DataParse.GetInt((width * 5) - 90) - 1) / 2;
                        }
                        tlpCate.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 5F);
                        tlpCate.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, otherWidth);
                        tlpCate.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 1F);
                        tlpCate.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, otherWidth);
                        nCatPageSize = 5;
                        for (int i = 0; i < nCatPageSize; i++)
                        {
                            tableFirstCateMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (100 / nCatPageSize) * 100));
                        }
                    }
                    else
                    {
                        tlpCate.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0F);
                        tlpCate.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0F);
                        tlpCate.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0F);
                        tlpCate.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, 0F);

                        nCatPageSize = 6;
                        for (int i = 0; i < nCatPageSize; i++)
                        {
                            tableFirstCateMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (100 / nCatPageSize) * 100));
                        }
                    }

                    // For example, 13 categories at 5 per page give Ceiling(2.6) = 3 pages; 4
                    // categories at 6 per page give 1. The first page is then drawn.
                    nCatTTLPage = (int)Math.Ceiling((double)(LstCategory.Count * 1.0) / nCatPageSize);
                    BindTopMenu(1);
                }
                else
                {
                    // With no categories, the arrows are hidden and the side columns collapse to
                    // zero width, and no page is drawn.
                    this.BtnLeftCate.Visible = false;
                    this.BtnRightCate.Visible = false;

                    tlpCate.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0F);
                    tlpCate.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0F);
                    tlpCate.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0F);
                    tlpCate.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, 0F);
                }
            }
            catch
            {
            }
        }
    }
}
