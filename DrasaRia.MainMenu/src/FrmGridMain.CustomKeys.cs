/*
 * Turns the cashier screen's shortcut-key setting into on-screen captions and actions, and
 * prepares order data for scan-to-pay. GetSetCustomKeys parses a JSON string from the INI data
 * into lists on the SysConfig singleton. ShowCustomKeys reads those lists, so it has to run after
 * GetSetCustomKeys; it tags the cashier buttons and labels each tagged button with its function
 * name and key. SetCustomKeys maps a function value to a focus change, a dialog, a button click or
 * a sales-list operation. ZFBPYPItem reads the current sales lines in G_SaleHGridInfo to choose
 * the item type passed to ZFBPYPPay.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.StockManageUI;
using DrasaRia.SysManageUI;
using Timer = System.Windows.Forms.Timer;
using System.Management;
using DrasaRia.API;
using DrasaRia.ResultModel;
using System.IO.Compression;
using System.Speech.Synthesis;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System.Security.Cryptography;
using DrasaRia.TLog;
using DrasaRia.Report;
using NAudio.Wave;
using DrasaRia.CustManage.Entity;
using TextBoxWatermark;
using FrmHelper;
using DrasaRia.CommonTool;
using DrasaRia.Common;
using System.Web.Script.Serialization;
using CommonHelper;
using DrasaRia.Pay;
using OpenCvSharp.Extensions;
using OpenCvSharp;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : DrasaRia.BaseForm
    {
        #region 收银界面快捷键设置
        /// <summary>
        /// 获取快捷键设置
        /// </summary>
        public void GetSetCustomKeys()
        {
            string setCustomKeys = SysConfig.GetInstance().SysINIData.SetCustomKeys;
            List<CustomKeys> lstCustomKeys = new List<CustomKeys>();
            // When the setting is empty, lstLetterCustomKeys keeps whatever it held before, while
            // lstCustomKeys is replaced below.
            if (setCustomKeys != null && !string.IsNullOrEmpty(setCustomKeys))
            {
                lstCustomKeys = new JsonFile<List<CustomKeys>>().GetInstanceByStr(setCustomKeys);
                // Keeps the entries flagged IsLetter as a separate list, alongside the full list.
                SysConfig.GetInstance().lstLetterCustomKeys = lstCustomKeys.FindAll(p => p.IsLetter);
            }
            // This is assigned on both paths, so an empty setting gives an empty list rather than
            // null.
            SysConfig.GetInstance().lstCustomKeys = lstCustomKeys;
        }


        /// <summary>
        /// Shows the configured keys on the cashier buttons; with no keys loaded it returns without
        /// touching any Tag or caption.
        /// </summary>
        public void ShowCustomKeys()
        {
            if (SysConfig.GetInstance().lstCustomKeys != null && SysConfig.GetInstance().lstCustomKeys.Count > 0)
            {
                // These Tag values are the KeyFunction names the loop below matches on, so a Tag
                // has to match the configured KeyFunction exactly (case-sensitive) to get a key
                // shown.
                btnMinus.Tag = "ReduceQty";//减号
                btnPus.Tag = "AddQty";//加号
                btnDelete.Tag = "Delete";//删除
                btnChangeQty.Tag = "ChangeQty";//改数量
                btnChangePrice.Tag = "ChangePrice";//改价
                btnDiscount.Tag = "Discount";//打折
                btnReturn.Tag = "Return";//退货
                btnZengsong.Tag = "Zengsong";//赠送
                btnCancelSales.Tag = "CancelSales";//整单取消
                btnSuspend.Tag = "Suspend";//挂单       
                BtnYdPay.Tag = "YdPay";//云店收款               
                btnOpenReprintSalesdoc.Tag = "ReprintTicket";//补印当前单据

                // Only the direct children of palButton are visited; buttons nested inside another
                // container on the panel are not relabelled.
                foreach (Control c in palButton.Controls)
                {
                    if (c is Button)
                    {
                        Button tbuton = (Button)c;
                        if (tbuton.Tag != null)
                        {
                            // Find returns the first match, so if two entries share a KeyFunction
                            // only the first is shown.
                            CustomKeys entity = SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == tbuton.Tag.ToString());
                            if (entity != null)
                            {
                                // Trim is called on both values, so a matching entry needs a
                                // non-null name and key or this line throws. Example: name "改价"
                                // and key "F6" give the caption 改价, a line break, then F6.
                                tbuton.Text = entity.KeyFunctionName.Trim() + "\r\n" + entity.CustomKey.Trim();
                            }
                        }
                    }
                }
                // If the loaded keys have no entry for "YdPay", Find returns null and the caption
                // shows no key.
                BtnYdPay.Text = "速结" + "\r\n" + SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == BtnYdPay.Tag.ToString())?.CustomKey;
              
                // Same lookup for "CancelSales". No line break is inserted here, so the
                // key is appended directly after the caption, unlike the other buttons.
                btnCancelSales.Text = "整单取消" + SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == btnCancelSales.Tag.ToString())?.CustomKey;

            }
        }

        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="commonFunct"></param>
        public void SetCustomKeys(CommonFunctEnum commonFunct)
        {
            // A value with no case here does nothing.
            switch (commonFunct)
            {
                case CommonFunctEnum.NoCode:
                    txtWCode.Focus();
                    txtWCode.SelectAll();
                    break;
                case CommonFunctEnum.ManageSys:
                    // Management opens only on the main POS client of a head store, for a staff
                    // member whose IsMangePerm is not 0; any other combination returns with no
                    // message.
                    if (!SysConfig.GetInstance().MainPOSClient || SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.HeadStore || SysConfig.GetInstance().G_LoginStaff.IsMangePerm == 0)
                        return;
                    ManageForm();
                    break;
                case CommonFunctEnum.YdPay:
                    // The flag is true only while BtnYdPayClick runs. Because the call is
                    // synchronous, it is false again as soon as the call returns.
                    YdpShortcut = true;
                    BtnYdPayClick(null, null);
                    YdpShortcut = false;
                    break;
                case CommonFunctEnum.Customer:
                    txtVip.Focus();
                    break;
                case CommonFunctEnum.AddVip:
                    BtnAddCust_Click(null, null);
                    break;
                case CommonFunctEnum.exchangeVip:
                    // PerformClick goes through the button itself, so it has no effect while the
                    // button is disabled or hidden.
                    btnExchange.PerformClick();
                    break;
                case CommonFunctEnum.VipRecharge:
                    btnVipRecharge.PerformClick();
                    break;
                case CommonFunctEnum.CancelSales:
                    BtnCancelSales_Click(null, null);
                    break;
                case CommonFunctEnum.AllOrders:
                    AllBillsManage();
                    break;
                case CommonFunctEnum.DataSwap:
                    DataSwaps();
                    break;
              
                case CommonFunctEnum.ReprintTicket:
                    btnSalesInvoice();
                    break;
                case CommonFunctEnum.AddQty:
                    PusByItem();
                    break;
                case CommonFunctEnum.ReduceQty:
                    MinusByItem();
                    break;
                case CommonFunctEnum.ChangeQty:
                    ChangeByQty();
                    break;
                case CommonFunctEnum.Discount:
                    // When the head-store linkage setting StoreDisc is true, discounting is
                    // blocked with a message. ChangePrice below has no such check in this method.
                    if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc == true)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                        return;
                    }
                    DiscountBySingle();
                    break;
                case CommonFunctEnum.ChangePrice:
                    ChangeByPrice();
                    break;

              
                case CommonFunctEnum.Return:
                    btnReturn.PerformClick();
                    break;
             
               
                case CommonFunctEnum.SalesStatusEnum:
                    SaleType_Click(null, null);
                    break;
                case CommonFunctEnum.Suspend:
                    BtnSuspend_Click(null, null);
                    break;
              
                case CommonFunctEnum.OpenMoney:
                    OpenMoneyBox();
                    break;
              
                case CommonFunctEnum.Handover:
                    // With handover turned off in the settings, only a hint is shown and the
                    // handover screen does not open.
                    if (!SysConfig.GetInstance().NeedHandover)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
                        break;
                    }
                    picJiaoban_Click(null, null);
                    break;
                case CommonFunctEnum.Shortcut:
                    // The shortcut help window is modal and topmost; once it closes, focus goes
                    // back to the keyword box.
                    Form shortKeyForm = new FrmShortKeyNew();
                    shortKeyForm.StartPosition = FormStartPosition.CenterScreen;
                    shortKeyForm.MaximizeBox = false;
                    shortKeyForm.MinimizeBox = false;
                    shortKeyForm.TopMost = true;
                    shortKeyForm.ShowDialog();
                    txtKeyword.Focus();
                    break;
                case CommonFunctEnum.ComeExpenditure:
                    CashInOut();
                    break;
                case CommonFunctEnum.Print:
                    // picPrinter is passed as the sender, so the handler sees the same sender as a
                    // real click on it.
                    picPrinter_Click(picPrinter, null);
                    break;
                case CommonFunctEnum.Zengsong:
                    btnZengsong.PerformClick();
                    break;
                case CommonFunctEnum.PageUp:
                    // Adds the item of the selected grid row again through ScanSKU. The grid row
                    // index is used as the index into the bound list, which relies on the grid
                    // showing that list in the same order. The data source must be a List of
                    // SalesDetailMaster, or the cast throws.
                    if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0)
                    {
                        List<SalesDetailMaster> list = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
                        if (list == null) return;
                        if (dgvSales.SelectedRows.Count <= 0) return;
                        int index = dgvSales.SelectedRows[0].Index;
                        if (index < 0) return;
                        SalesDetailMaster detail = list[index];
                        // The item id is bound as an SQLite parameter rather than joined into the
                        // condition text.
                        string strWhere = " and id =@ItemId ";
                        List<ItemMaster> lstItem = ItemBLL.getInstance().GetModelList(strWhere, new SQLiteParameter[] { new SQLiteParameter("@ItemId", detail.ItemId) });
                        if (lstItem != null && lstItem.Count > 0)
                        {
                            ItemMaster Item = lstItem[0];
                            // When several items share the id, only the first one returned is
                            // scanned.
                            ScanSKU(Item);
                        }
                        // The keyword box is cleared even when no item was found.
                        this.txtKeyword.Text = string.Empty;
                    }
                    break;
                case CommonFunctEnum.Delete:
                    DeleteByItem();                    
                    break;
                case CommonFunctEnum.LockSys:
                    picLock_Click(null, null);
                    break;
                case CommonFunctEnum.Other:
                    ShowOtherFun();
                    break;
            }

        }
        #endregion 收银界面快捷键设置

        /// <summary>
        /// 生成扫码付订单商品信息
        /// </summary>
        /// <param name="payAmt">支付金额</param>
        /// <param name="isQuOrder">是否取单</param>
        public void ZFBPYPItem(decimal payAmt, bool isQuOrder = false)
        {
            // The item type stays -1 when there are no sales lines and no order is being taken.
            int itemType = -1;
            string orderNo = string.Empty;
            if (isQuOrder)
            {
                // The order number is "S" followed by the time to the millisecond. For example,
                // 14:05:09 and 123 ms on 2 March 2024 gives S20240302140509123.
                orderNo = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                itemType = 1;
            }
            else if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0)
            {
                // Only the first line is read here; its values decide the case only when the list
                // holds exactly one line.
                string measureFlag = G_SaleHGridInfo.SalesItemList[0].MeasureFlag;
                decimal salesQty = G_SaleHGridInfo.SalesItemList[0].SalesQty;
                bool singlePiece = G_SaleHGridInfo.SalesItemList.Count == 1
                    && (measureFlag == "P" || measureFlag == "S" || measureFlag == "J")
                    && salesQty == 1;
                // Type 1, with a new order number, covers a single line whose flag is P, S or J
                // and whose quantity is exactly 1, or a single line flagged Z at any quantity. For
                // example, one P line with quantity 1 gives type 1, but quantity 2 gives type 2
                // with an empty order number.
                if (singlePiece || (G_SaleHGridInfo.SalesItemList.Count == 1 && measureFlag == "Z"))
                {
                    orderNo = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    itemType = 1;
                }
                else
                {
                    itemType = 2;
                }
            }
            else
            {
                itemType = -1;
            }
            // The whole sales list is passed on as it is, even when it is null (type -1). The
            // order number is empty for type 2.
            ZFBPYPPay.ZFBPYPItem(payAmt, G_SaleHGridInfo.SalesItemList, orderNo, itemType, "customer");
        }

        #region 声音控制

        /// <summary>
        /// 异步 即文件声音正播放同时，你仍可以进行其他操作
        /// </summary>
        public static uint SND_ASYNC = 0x0001;
        //为true时，lpszName参数代表wav文件的路径，为false时，lpszName为程序应用的
        public static uint SND_FILENAME = 0x00020000;

        #endregion 声音控制

        /// <summary>
        /// Because the field is static, one lock object is shared by every FrmGridMain instance.
        /// </summary>
        private static readonly object lockRemind = new object();

        private delegate void InvokeCust(string msg);
    }
}
