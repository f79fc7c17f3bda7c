/*
 * Handles the barcode-scale sales screen: selecting an item tile, working out its price and amount
 * from the scale weight, and printing a weighed label. ucBarcodeItem_Selected picks the price to
 * use (stored, promotional, temporary or newly saved) and puts it on a deep clone in the
 * fz_masterObj field. It then starts doPrintWeight on a background thread, which reads that field
 * and lblWeight, may show a count dialog through Invoke, computes the net weight and amount, and
 * sends one label to the configured print route. lblWeight_TextChanged keeps lblAmt in step with
 * the weight, the paging buttons and ItemClick rebind the right-hand item list, and OpenKeyboard
 * switches the screen into quick-search layout. The other handlers exit the program after
 * releasing AI resources, zero the scale, and open the settings or data-import dialogs with AI
 * recognition switched to manual until they close.
 */
using DrasaRia.AiManage;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.Device.IntellectSetting;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace DrasaRia.MainMenu
{
    public partial class FrmBarcodeMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// 选中商品事件
        /// </summary>
        private void ucBarcodeItem_Selected(object sender, SelectBarcodeItemEventArgs e)
        {
            try
            {
                // Clears the highlight from every tile in the active panel before the new tile is
                // marked. The keyboard panel is used while quick search is on, and the normal
                // panel otherwise.
                if (tableItemPanel != null)
                {
                    if (IsQuickSearch)
                    {
                        foreach (var x in tableItemPanelKeyboard.Controls)
                        {
                            // Tiles already in the base colour, and blank tiles with no item code,
                            // are left as they are.
                            if (x is UCBarcodeItem && (x as UCBarcodeItem).BackColor != ColorTranslator.FromHtml("#D2E5AD") && !string.IsNullOrEmpty((x as UCBarcodeItem).lblItemCode.Text.ToString()))
                            {
                                (x as UCBarcodeItem).BackColor = ColorTranslator.FromHtml("#D2E5AD");
                                (x as UCBarcodeItem).ForeColor = Color.Black;
                            }
                        }
                    }
                    else
                    {
                        foreach (var x in tableItemPanel.Controls)
                        {
                            if (x is UCBarcodeItem && (x as UCBarcodeItem).BackColor != ColorTranslator.FromHtml("#D2E5AD") && !string.IsNullOrEmpty((x as UCBarcodeItem).lblItemCode.Text.ToString()))
                            {
                                (x as UCBarcodeItem).BackColor = ColorTranslator.FromHtml("#D2E5AD");
                                (x as UCBarcodeItem).ForeColor = Color.Black;
                            }
                        }
                    }
                }
                //获得UI传给下一个事件的参数
                UCBarcodeItem selectedItemControl = (UCBarcodeItem)sender;
                if (selectedItemControl != null)
                {
                    ItemMaster selectedItem = e.Item;//获得商品
                    if (selectedItem != null)
                    {
                        // The price label starts with the stored retail price. The promotional or
                        // temporary branches below may overwrite it and the amount.
                        lblPrice.Text = selectedItem.RetailPrice.ToString("N2");

                        // Amount is price times the weight label, each taken to 3 places, then
                        // passed through the configured label rounding rule and rounded to 2
                        // places. Example: 12.50 × 0.456 = 5.7000, then rounded by LabelRoundtype
                        // and sRoundType.
                        decimal m_amt = DataParse.GetDecimal(selectedItem.RetailPrice, 3) * DataParse.GetDecimal(lblWeight.Text, 3);
                        string labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                        SRoundType SRT = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                        lblAmt.Text = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(m_amt, labelRoundtype, SRT), 2).ToString(strAmtFormatTMCC);

                        selectedItemControl.SetDataSource(selectedItem);
                        // Removing before adding leaves exactly one subscription of this handler
                        // on the tile, so selecting the same tile again does not make the handler
                        // run twice.
                        selectedItemControl.Selected -= ucBarcodeItem_Selected;
                        selectedItemControl.Selected += ucBarcodeItem_Selected;

                        // In permanent price-change mode the new price is entered in a number
                        // dialog prefilled with the current retail price. The in-memory item
                        // changes only if the entry is non-blank and UpdatePrice reports success.
                        // Nothing is printed in this branch.
                        if (IsUpdatePrice)
                        {
                            selectedItemControl.BackColor = ColorTranslator.FromHtml("#FFC402");
                            selectedItemControl.ForeColor = Color.Black;
                            FrmNumber frmNumber = new FrmNumber("请输入零售价", selectedItem.RetailPrice.ToString(), 2);
                            frmNumber.StartPosition = FormStartPosition.CenterScreen;
                            frmNumber.ShowDialog(this);
                            if (frmNumber.DialogResult == DialogResult.OK)
                            {
                                string qty = frmNumber.ReturnQty.ToString();
                                if (!string.IsNullOrWhiteSpace(qty) && UpdatePrice(selectedItem.Id, selectedItem.PurchasePrice, qty))
                                {
                                    TLog.Log.SaveLogByAi("永久改价:商品条码" + selectedItem.ItemCode + "由原单价" + selectedItem.RetailPrice + "修改成" + qty);
                                    // Equal promotional and retail prices mean no promotion is
                                    // active, so both are set to the new price and the promotion
                                    // test in the normal branch still finds none. Otherwise only
                                    // the retail price changes and the promotion keeps its own
                                    // price.
                                    if (selectedItem.PromDiscPrice == selectedItem.RetailPrice)
                                    {
                                        selectedItem.RetailPrice = DataParse.GetDecimal(qty);//改价成功以后修改当前零售价
                                        selectedItem.PromDiscPrice = DataParse.GetDecimal(qty);//改价成功以后修改 -->活动价
                                    }
                                    else {
                                        selectedItem.RetailPrice = DataParse.GetDecimal(qty);//改价成功以后修改当前零售价
                                    }
                                    selectedItemControl.SetDataSource(selectedItem);
                                }
                            }
                        }
                        else
                        {
                            if (IsLsUpdatePrice)
                            {
                                // Cleared first, so if the dialog is cancelled or left blank
                                // fz_masterObj stays null and the print step below is skipped.
                                fz_masterObj = null;
                                selectedItemControl.BackColor = ColorTranslator.FromHtml("#FFC402");
                                selectedItemControl.ForeColor = Color.Black;
                                FrmNumber frmNumber = new FrmNumber("请输入临时价", selectedItem.RetailPrice.ToString(), 2);
                                frmNumber.StartPosition = FormStartPosition.CenterScreen;
                                frmNumber.ShowDialog(this);

                                if (frmNumber.DialogResult == DialogResult.OK)
                                {
                                    string qty = frmNumber.ReturnQty.ToString();
                                    if (!string.IsNullOrWhiteSpace(qty))
                                    {
                                        TLog.Log.SaveLogByAi("临时改价:商品条码" + selectedItem.ItemCode + "由原单价" + selectedItem.RetailPrice + "修改成" + qty);
                                        // The temporary price is set only on the deep clone, so
                                        // the tile's item and the cached item list keep the stored
                                        // retail price.
                                        _masterObj = selectedItem;
                                        fz_masterObj = ObjClone<ItemMaster>.DeepClone(_masterObj);
                                        fz_masterObj.RetailPrice = DataParse.GetDecimal(qty);
                                        // Labels are recomputed only when the temporary price
                                        // really differs. Otherwise the values set at the top of
                                        // the method stay.
                                        if (fz_masterObj.RetailPrice != selectedItem.RetailPrice)
                                        {
                                            lblPrice.Text = fz_masterObj.RetailPrice.ToString("N2");

                                            m_amt = DataParse.GetDecimal(fz_masterObj.RetailPrice, 3) * DataParse.GetDecimal(lblWeight.Text, 3);
                                            labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                                            SRT = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                                            lblAmt.Text = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(m_amt, labelRoundtype, SRT), 2).ToString(strAmtFormatTMCC);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A deep clone is used so that the promotional price and the
                                // fields doPrintWeight writes (Qty, printNum, OrgPrice1, Price,
                                // RetailPrice) never touch the shared item. Example: retail 10.00
                                // and promotion 8.00 print at 8.00 while the tile still holds
                                // 10.00. A promotional price of 0 is ignored.
                                _masterObj = selectedItem;
                                fz_masterObj = ObjClone<ItemMaster>.DeepClone(_masterObj);
                                if (fz_masterObj!=null && fz_masterObj.PromDiscPrice!= fz_masterObj.RetailPrice && fz_masterObj.PromDiscPrice != 0)//如果存在活动价格，则使用活动价格
                                {
                                    fz_masterObj.RetailPrice = fz_masterObj.PromDiscPrice;
                                }

                                if (fz_masterObj.RetailPrice != selectedItem.RetailPrice)
                                {
                                    lblPrice.Text = fz_masterObj.RetailPrice.ToString("N2");

                                    m_amt = DataParse.GetDecimal(fz_masterObj.RetailPrice, 3) * DataParse.GetDecimal(lblWeight.Text, 3);
                                    labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                                    SRT = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                                    lblAmt.Text = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(m_amt, labelRoundtype, SRT), 2).ToString(strAmtFormatTMCC);
                                }
                            }
                            if (fz_masterObj != null)
                            {
                                // The copy count starts empty. doPrintWeight treats empty as one
                                // copy unless a count dialog sets it.
                                fz_masterObj.printNum = string.Empty;
                            }

                            // Printing starts unless AiWeightSelectedNoPrint is "1". A null
                            // fz_masterObj, as after a cancelled temporary price, also falls to
                            // the highlight-only branch.
                            if (fz_masterObj != null && SysConfig.GetInstance().SysINIData.AiWeightSelectedNoPrint != "1")//不需要开启选中不打印的模式，直接打印
                            {
                                selectedItemControl.BackColor = ColorTranslator.FromHtml("#FFC402");
                                selectedItemControl.ForeColor = Color.Black;
                                // All three unit labels fall back to "kg" when the item has no
                                // unit name.
                                lblPiWeight.Text = string.IsNullOrEmpty(fz_masterObj.UnitName) ? "kg" : fz_masterObj.UnitName;
                                lblUnit.Text = string.IsNullOrEmpty(fz_masterObj.UnitName) ? "kg" : fz_masterObj.UnitName;
                                lblPriceUnit.Text = "元/" + (string.IsNullOrEmpty(fz_masterObj.UnitName) ? "kg" : fz_masterObj.UnitName);
                                // With AiBarCodePrint other than "1", the right-hand list goes
                                // back to the selected category. With "1", only the search text is
                                // cleared and the current view stays.
                                if (SysConfig.GetInstance().SysINIData.AiBarCodePrint != "1")
                                {
                                    ItemClick(selectedItemControl);//点击左侧条码自动切换回商品搜索界面
                                }
                                else
                                {
                                    ucBarcodekeyboard1.txtSearch.Text = string.Empty;//只清空条码框条码，不查询，当前界面不切换
                                }
                                TLog.Log.SaveLogByBusiness("云条码秤打印标签,品名:" + fz_masterObj.ItemName + ",条码:" + fz_masterObj.ItemCode + ",价格:" + fz_masterObj.RetailPrice);
                                // SalesQty is taken from the weight label at selection time for
                                // the voice prompt. doPrintWeight reads the label again itself.
                                fz_masterObj.SalesQty = DataParse.GetDecimal(lblWeight.Text, 3);
                                // Only weighed items in normal mode with a positive weight are
                                // announced here. Counting items and count-dialog mode are
                                // announced inside doPrintWeight once the dialog returns.
                                if (fz_masterObj.FlagType != MeasureFlagType.counting && SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem != "1" && fz_masterObj.SalesQty > 0)
                                {
                                    CommonVoice.AiVoiceOther(fz_masterObj.ItemName, fz_masterObj.UnitName, fz_masterObj.SalesQty, fz_masterObj.RetailPrice);//加入购物车语音
                                }
                                // Printing runs on a background thread so this handler returns at
                                // once. The thread reads the fz_masterObj field when it starts, so
                                // that field must be set before Start.
                                Thread asynDoPrintWeight = new Thread(doPrintWeight) { IsBackground = true };
                                asynDoPrintWeight.Start();
                                // AI sample feedback is sent only when study is not turned off and
                                // the weight label parses to more than zero.
                                if (SysConfig.GetInstance().SysINIData.CloseAiStudy != "1" && DataParse.GetDecimal(lblWeight.Text) > 0)
                                {
                                    AiIsImgStudy(fz_masterObj);//给AI样本回传预包装数据
                                }
                            }
                            else
                            {
                                selectedItemControl.BackColor = ColorTranslator.FromHtml("#FFC402");//选中的商品变颜色但不打印
                                selectedItemControl.ForeColor = Color.Black;
                            }
                        }
                        // The customer display uses selectedItem.RetailPrice, not the promotional
                        // or temporary price on the clone. Its amount is weight times price
                        // rounded to 2 places without the label rounding rule, e.g. 0.456 × 12.50
                        // = 5.70.
                        if (SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
                        {//联动客屏（VFD 数字标价钱包）
                            ShowType wallettype = SysConfig.GetInstance().IsPriceOrTotal ? ShowType.Wallet_ShowPriceOrTotal : ShowType.Wallet_ShowPrice;//是否显示单价，如果关闭显示单价则显示小计
                            decimal custPrice = selectedItem.RetailPrice;//商品单价（零售价）
                            decimal finalPrice = decimal.Round(DataParse.GetDecimal(lblWeight.Text, 3) * selectedItem.RetailPrice, 2);//应收金额
                            CommonSales.CustomerDisplayShow(custPrice, finalPrice, wallettype);
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 切换到指定的品类下面，并且显示一级品类下面的商品
        /// </summary>
        /// <param name="uc"></param>
        private void ItemClick(UCBarcodeItem uc)
        {
            try
            {
                if (ucBarcodekeyboard1 != null)
                {
                    ucBarcodekeyboard1.txtSearch.Text = string.Empty;

                    // The list is rebuilt from every cached barcode item whose category code
                    // begins with selectCateCode, so items in sub-categories under that prefix are
                    // included.
                    RightItemList = SysConfig.GetInstance().lstBarcodeItem.Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();

                    int seq = 1;
                    // Rows are numbered 1, 2, 3… in list order before paging.
                    RightItemList.ForEach(p => p.LineNo = seq++);
                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        // Page count rounds up. Example: 25 items with a page size of 12 give
                        // Math.Ceiling(25 / 12.0) = 3 pages. Binding then starts at page 1 in
                        // whichever panel is active.
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);//总页码
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }
                    if (IsQuickSearch)
                    {
                        BindRightItemKeyboard(1);
                    }
                    else
                    {
                        BindRightItem(1);
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        private void BtnExitSystemClick(object sender, EventArgs e)
        {
            try
            {
                // On confirmation, AI resources are released first, then the form closes, then
                // CloseSoft ends the remaining processes.
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认退出系统吗？") == DialogResult.Yes)
                {
                    ExitAI();//退出AI
                    this.Close();
                    CloseSoft();
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// Does work only when intelligent recognition is on (IsOpenIntel "1"); errors are
        /// discarded so exit continues. It closes and drops the AI socket, exits YoTooAi for brand
        /// "4" and stops helper processes by name, killing only the first match of each. For brands
        /// "0" and "1" it disposes the camera frame and capture and sets them to null.
        /// </summary>
        private static void ExitAI()
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    if (SysConfig.GetInstance().pAITCPScoket != null && SysConfig.GetInstance().pAITCPScoket.TcpScoketData != null)
                    {
                        SysConfig.GetInstance().pAITCPScoket.TcpScoketData.Close();
                        SysConfig.GetInstance().pAITCPScoket = null;
                    }
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
                    {
                        YoTooAi.GetInstance().Exit();
                    }
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "7" && Utils.GetServerIsRun("SFScalePlugin"))
                    {
                        Process.GetProcessesByName("SFScalePlugin")[0].Kill();
                    }

                    if (Utils.GetServerIsRun("craft_cata_32"))
                    {
                        Process.GetProcessesByName("craft_cata_32")[0].Kill();
                    }

                    if (Utils.GetServerIsRun("OSAIService"))
                    {
                        Process.GetProcessesByName("OSAIService")[0].Kill();
                    }
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "0" || SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {
                        if (SysConfig.GetInstance().capVideo != null)
                        {
                            if (SysConfig.GetInstance().capVideo.frame != null)
                            {
                                SysConfig.GetInstance().capVideo.frame.Dispose();
                                SysConfig.GetInstance().capVideo.frame = null;
                            }
                            if (SysConfig.GetInstance().capVideo.capture != null)
                            {
                                SysConfig.GetInstance().capVideo.capture.Dispose();
                                SysConfig.GetInstance().capVideo.capture = null;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Static and public, so it can be called without a form instance. It goes through every
        /// running process, not only child processes.
        /// </summary>
        public static void CloseSoft()
        {
            try
            {
                // Each Kill has its own try, so a process that has exited or cannot be killed does
                // not stop the loop. Matching is on "DrasaRia" in the process name.
                Process[] ps = Process.GetProcesses();
                for (int i = 0; i < ps.Length; i++)
                {
                    //清除名称包含AiBao的进程
                    try
                    {
                        if (ps[i].ProcessName.ToString().Contains("DrasaRia"))
                        {
                            ps[i].Kill();
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void BtnReset_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The zero command is sent only when hardware settings are loaded and an
                // electronic scale is linked.
                if (Hardonfig != null && Hardonfig.LinkElecScale)
                {
                    WeightUtil.GetInstance().SendElecCmd(SendType.ZeroCmd);
                }
            }
            catch { }
        }

        /// <summary>
        /// 分单 控制显示金额
        /// </summary>
        private void lblWeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Recomputes the amount whenever the weight text changes, using whatever price the
                // price label holds, which may be promotional or temporary. An empty weight shows
                // 0.00. A weight or price that does not parse leaves the amount unchanged.
                string qty = lblWeight.Text;
                if (!string.IsNullOrEmpty(qty))
                {
                    decimal denqty = 0.000M;
                    if (decimal.TryParse(qty, out denqty))
                    {
                        string lblMulPrice = lblPrice.Text.Trim();
                        if (!string.IsNullOrEmpty(lblMulPrice))
                        {
                            decimal retPrice = 0.00M;
                            if (decimal.TryParse(lblMulPrice, out retPrice))
                            {
                                // Example: price 8.00 and weight 1.250 give 10.000 before the
                                // label rounding rule and 2-place rounding.
                                decimal m_amt = DataParse.GetDecimal(retPrice, 3) * DataParse.GetDecimal(denqty, 3);
                                string labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                                SRoundType SRT = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                                lblAmt.Text = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(m_amt, labelRoundtype, SRT), 2).ToString(strAmtFormatTMCC); ;
                            }
                        }
                    }
                }
                else
                {
                    lblAmt.Text = "0.00";
                }
            }
            catch{}
        }

        private void BtnParamSetClick(object sender, EventArgs e)
        {
            try
            {
                // AI recognition is set to manual while settings are open. The finally block sets
                // it back to auto even when the dialog or a refresh throws.
                SysManageUI.CommonUitls.ParamBySet();
                ChangeAiRegzStatu(AiOperationMode.Manual);//区分自动模式
                Image bg = Image.FromFile(Common.Utils.GetFilePath(@"icon/SalesPic/main_button.jpg"));
                SysConfig.GetInstance().BtnBasicImg = bg;
                // The settings form is opened only if one is not already showing. Once it closes,
                // the chosen parameters are applied back to this form before memory is collected.
                if (!Utils.SHowOpen("FrmParamUI"))
                {
                    FrmParamUI frmparam = new FrmParamUI();
                    if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                    {
                        frmparam.StartPosition = FormStartPosition.Manual;
                        frmparam.Location = new Point(0, 0);
                        frmparam.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        frmparam.WindowState = FormWindowState.Maximized;
                    }
                    frmparam.ShowDialog();
                    CommonFormSet.RefreshParamBySet(this, CommonFormSet.GetParamBySet(Authorize.Barcode, new TransferParam()));
                    DisposeMemory();
                }
            }
            catch
            {

            }
            finally {
                ChangeAiRegzStatu(AiOperationMode.Auto);//区分自动模式
            }
        }

        /// <summary>
        /// 参数设置后调用GC手动释放
        /// </summary>
        private static void DisposeMemory()
        {
            try
            {
                // Forces a full collection and then blocks until pending finalizers have run.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("释放内存:" + ex.Message);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void doPrintWeight()
        {
            try
            {
                // Taken once so that a later selection does not change the item being printed.
                ItemMaster fz_masterObj = this.fz_masterObj;
                CommonAI.GetInstance().FirstAiPrintDataLog("AI加入购物车打印预包装开始！");
                if (fz_masterObj == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请选中需要打印的商品!");
                    return;
                }
                // Turns the scale division setting into the number of decimal places for weights:
                // 10→1, 100→2, 1000→3, 10000→4, 100000→5. Any other value leaves weightNumber at
                // 10. The field is also passed to every print route.
                int weightNum = SysConfig.LinkElecZLPlace;
                weightNumber = 10;
                if (weightNum == 10)
                {
                    weightNumber = 1;
                }
                else if (weightNum == 100)
                {
                    weightNumber = 2;
                }
                else if (weightNum == 1000)
                {
                    weightNumber = 3;
                }
                else if (weightNum == 10000)
                {
                    weightNumber = 4;
                }
                else if (weightNum == 100000)
                {
                    weightNumber = 5;
                }

                string qty = lblWeight.Text;
                decimal weight = 0.00M;
                // Keeps the retail price from before the count dialog, which may replace it. It is
                // written back to the printed item once printing is done.
                decimal rateAmt = fz_masterObj.RetailPrice;//保存下原来的零售价
                // Counting items open the count dialog on the UI thread. Because Invoke waits for
                // it to close, the result can be read straight after. OK replaces price, quantity
                // and copy count, and the weight becomes the quantity at weightNumber places.
                // Cancel ends without printing.
                if (fz_masterObj.FlagType == MeasureFlagType.counting)
                {//计点商品

                    FrmWeightSetCount frm = new FrmWeightSetCount(fz_masterObj, OtherType.AiCode);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    // This runs on the print thread; the dialog is shown on the screen's thread
                    // (Mono's X11 windows taken from a second thread crashed the program natively).
                    this.Invoke(new Action(() => frm.ShowDialog()));
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        fz_masterObj.RetailPrice = frm.ReturnRetailPrice;
                        fz_masterObj.Qty = frm.ReturnQty;
                        fz_masterObj.printNum = frm.PrintNum.ToString();
                        weight = DrasaRia.TData.DataParse.GetDecimal(DrasaRia.TData.DataParse.ToDBC(fz_masterObj.Qty.ToString()), weightNumber);
                        if (fz_masterObj.Qty > 0)
                        {
                            CommonVoice.AiVoiceOther(fz_masterObj.ItemName, fz_masterObj.UnitName, DrasaRia.TData.DataParse.GetDecimal(fz_masterObj.Qty, 3), fz_masterObj.RetailPrice);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem == "1")
                {
                    FrmWeightSetCount frm = new FrmWeightSetCount(fz_masterObj, OtherType.AiCode);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    this.Invoke(new Action(() => frm.ShowDialog()));
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        fz_masterObj.RetailPrice = frm.ReturnRetailPrice;
                        fz_masterObj.Qty = frm.ReturnQty;
                        fz_masterObj.printNum = frm.PrintNum.ToString();
                        weight = DrasaRia.TData.DataParse.GetDecimal(DrasaRia.TData.DataParse.ToDBC(fz_masterObj.Qty.ToString()), weightNumber);
                        if (fz_masterObj.Qty > 0)
                        {
                            CommonVoice.AiVoiceOther(fz_masterObj.ItemName, fz_masterObj.UnitName, DrasaRia.TData.DataParse.GetDecimal(fz_masterObj.Qty), fz_masterObj.RetailPrice);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {//加入购物车
                    // Ordinary weighed items take the weight from the scale label, rounded to
                    // weightNumber places.
                    weight = DrasaRia.TData.DataParse.GetDecimal(DrasaRia.TData.DataParse.ToDBC(qty), weightNumber);
                }
                // A zero or negative weight stops printing. The message appears only on the plain
                // weighing path; the dialog paths return silently.
                if (weight <= 0)
                {
                    if (fz_masterObj.FlagType != MeasureFlagType.counting && SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem != "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                    }
                    return;
                } 

                // For count-and-weigh items on a scale with LinkElecIsRGW "1", grossWeight is
                // subtracted. Example: 1.250 − 0.050 = 1.200 at 3 places. A result of zero or less
                // stops with a message.
                if (fz_masterObj.FlagType == MeasureFlagType.count_and_weigh && SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                {
                    if (weight - fz_masterObj.grossWeight <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    weight = DrasaRia.TData.DataParse.GetDecimal(DrasaRia.TData.DataParse.ToDBC((weight - fz_masterObj.grossWeight).ToString()), weightNumber);
                }
                // The amount is worked out as at selection, but on the net weight. OrgPrice1
                // carries the weight and Price the amount into the print routines.
                decimal m_amt = DataParse.GetDecimal(fz_masterObj.RetailPrice, 3) * weight;
                string labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                SRoundType SRT = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                decimal price = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(m_amt, labelRoundtype, SRT), 2);
                fz_masterObj.OrgPrice1 = weight;
                fz_masterObj.Price = price;
                // When label printing is switched off, only a log line is written. This check
                // comes after the amounts have been set on the item.
                if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                {
                    TLog.Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                    return;
                }
                CommonAI.GetInstance().FirstAiPrintDataLog("开始打印预包装！");
                using (System.Drawing.Printing.PrintDocument pdocu = new System.Drawing.Printing.PrintDocument())
                {
                    // Only direct printing ("0") picks a printer: PreLabel unless empty or "无",
                    // then TagPrinter, then the system default. The status check runs only while
                    // IsOpenPrint is false. A pass sets it and later prints skip the check; a
                    // failure resets it so the next print checks again.
                    if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                    {
                        string printName = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无" ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                        pdocu.PrinterSettings.PrinterName = string.IsNullOrEmpty(printName) ? pdocu.DefaultPageSettings.PrinterSettings.PrinterName : printName;//打印机名称
                        if (!IsOpenPrint)
                        {
                            IsOpenPrint = true;//执行打印操作前先检测打印机是否打开、有无纸张等
                            if (!Printer.GetInstance().GetPrintStatus(pdocu.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张.");
                                IsOpenPrint = false;
                                return;
                            }
                        }
                    }
                    // A .grf template is tested first, whatever PrintZhiLing holds. Constructing
                    // FrmCommonPrint with the one-item list and then disposing it is the whole
                    // print call on this route.
                    if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        List<ItemMaster> lstSelect = new List<ItemMaster>();
                        lstSelect.Add(fz_masterObj);
                        using (FrmCommonPrint frmPrint = new FrmCommonPrint(lstSelect, weightNumber))
                        {
                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                    {
                        CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { fz_masterObj }, CommonPrintItem.OperationType.Normal, weightNumber);
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                    {
                        List<ItemMaster> lists = new List<ItemMaster>();
                        List<ItemMaster> slistbody = new List<ItemMaster>();
                        slistbody.Add(fz_masterObj);
                        foreach (ItemMaster item in slistbody)
                        {//实现重复打印
                            // A blank printNum prints one copy. A value such as "3" puts the same
                            // item into the list three times.
                            int printCount = (string.IsNullOrEmpty(item.printNum)) ? 1 : Convert.ToInt32(item.printNum);
                            for (int i = 0; i < printCount; i++)
                            {
                                lists.Add(item);
                            }
                        }
                        CommonPrintItem.doYKPrintItemLabel(lists, CommonPrintItem.OperationType.Normal, weightNumber);
                    }
                    else
                    {
                        CommonPrintItem.doWeightPrint(new List<ItemMaster>() { fz_masterObj }, CommonPrintItem.OperationType.Normal, weightNumber);
                    }
                    // On the dialog paths the clone's retail price, replaced by the dialog's
                    // price, is set back to the value saved before the dialog.
                    if (fz_masterObj.FlagType == MeasureFlagType.counting || SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem == "1")
                    {
                        fz_masterObj.RetailPrice = rateAmt;
                    }

                    // Temporary price mode lasts for one print. After printing, the mode is turned
                    // off and its button colour is reset.
                    if (IsLsUpdatePrice)
                    {
                        IsLsUpdatePrice = false;
                        this.btnLsUpdatePrice.ForeColor = Color.White;
                    }
                }
                CommonAI.GetInstance().FirstAiPrintDataLog("AI加入购物车打印预包装结束！");
            }
            catch { }
        }

        private void FormTimerTick()
        {
            // Each tick adds 0.2 to the opacity, so five ticks take the form from 0 to fully
            // opaque. WinForms caps Opacity at 1.0.
            this.Opacity += 0.2;
        }

        /// <summary>
        /// 点击右侧商品，下一页
        /// </summary>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves forward only while the current page is below the total, then rebinds the
                // panel that is showing.
                if (nRightPageIndex < nRightTTLPage && (nRightPageIndex + 1) <= nRightTTLPage)
                {
                    nRightPageIndex++;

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
            catch { }
        }

        /// <summary>
        /// 点击右侧商品，上一页
        /// </summary>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves back only while above page 1, then rebinds the panel that is showing.
                if (nRightPageIndex > 1 && (nRightPageIndex - 1) >= 1)
                {
                    nRightPageIndex--;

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
            catch { }
        }

        private void btnQuickSearch_Click(object sender, EventArgs e)
        {
            OpenKeyboard();
        }

        #region 快速搜索按钮点击重绘界面
        private void OpenKeyboard()
        {
            try
            {
                // Runs once. Nothing here sets IsQuickSearch back to false, so later calls do
                // nothing.
                if (IsQuickSearch)
                {//已经打开则不处理
                    return;
                }
                IsQuickSearch = true;
                if (IsQuickSearch)
                {
                    //当出现查询框显示键盘隐藏三行按钮
                    this.tableLayoutPanel1.RowStyles[5] = new RowStyle(SizeType.Absolute, 346);

                    tlpSearchKeyboard = new TableLayoutPanel();
                    this.tlpSearchKeyboard.Dock = DockStyle.Fill;
                    ucBarcodekeyboard1.Dock = DockStyle.Fill;
                    this.palItemPage.Controls.Clear();//键盘商品显示为空
                    this.tlpSearchKeyboard.Controls.Add(ucBarcodekeyboard1);
                    this.palItemPage.Controls.Add(tlpSearchKeyboard);
                }
                ClickFirstTopMenu();
            }
            catch
            {
            }
        }
        #endregion

        private void SysTimerShow(object sender, ElapsedEventArgs e)
        {
            try
            {
                // System.Timers raises Elapsed on a pool thread, so the date and time labels are
                // set through BeginInvoke. Updates are skipped before the window handle exists or
                // while ProcessTakeWeight is set.
                if (this.IsHandleCreated && !ProcessTakeWeight)
                {//显示时间

                    try
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            lblDay.Text = DateTime.Now.ToString("yyyy-MM-dd");
                            lblTime.Text = DateTime.Now.ToString("HH:mm");
                        }));
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 商品数据导入
        /// </summary>
        private void btnDataSwap_Click(object sender, EventArgs e)
        {
            try
            {
                // AI recognition stays manual while the topmost import dialog is open and goes
                // back to auto in the finally block.
                ChangeAiRegzStatu(AiOperationMode.Manual);
                Form frm = new FrmDataSwap();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();
            }
            catch { }
            finally {
                ChangeAiRegzStatu(AiOperationMode.Auto);//区分自动模式
            }
        }
    }
}
