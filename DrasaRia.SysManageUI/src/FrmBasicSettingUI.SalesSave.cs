/*
 * Saves and reacts to the sales, other-settings, secondary-screen advertising, face-pay,
 * data-transfer and AI sections of the basic settings form. Most handlers turn a control into a
 * string flag ("1"/"0" or a selected value) and write it to the POS section of the INI file
 * through INIFile. They then copy the same value into SysConfig's in-memory SysINIData, so running
 * code sees the change without reading the file again. The other-settings and screen-ads saves
 * also send some values to ParamBLL under a user identity, change the in-memory parameter config
 * only when that call returns true, and then start UploadStoreParam on a background thread. The
 * two price-switch handlers unhook themselves while they change their own checkbox, so their
 * assignments do not call them again.
 */
using System;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using System.Collections;
using DrasaRia.Device;
using DrasaRia.API;
using System.Collections.Generic;
using DrasaRia.StockManage.BLL;
using DrasaRia.TLog;
using DrasaRia.TControl;
using System.Threading;
using DrasaRia.Pay;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.TData;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI : BaseForm
    {
        /// <summary>
        /// Saves the other-settings tab in two stages. First, local flags go straight to the INI
        /// file and SysINIData. Then a few values go to ParamBLL.SaveCustBirthdayBasicSetting, and
        /// G_BaseParamConfig is updated only if that call returns true. Some local values are
        /// written to the INI first and copied into memory only after the remote save succeeds.
        /// </summary>
        private void btnSaveOther_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the approval check passes.
            if (!GetJurisdiction())
            {
                return;
            }
            // These flags are not written to the INI here. They are only sent to the remote save,
            // and their in-memory copies change only after it succeeds.
            string freeLogin = ckbfreeLogin.Checked ? "Y" : "N";
            string isReturnBookkeeping = chkBaseIsReturnBookkeeping.Checked ? "1" : "0";
            string hoAllowSuspend = chkHOAllowSuspend.Checked ? "1" : "0";
            string isPriceCustom = cmbBaseIsPriceCustom.Text;
            // Only the exact retail-price option text gives "0". Any other combo text, including
            // empty, gives "1".
            isPriceCustom = isPriceCustom == "根据零售价销售" ? "0" : "1";

            string ndisAlChangePrice = ckbNdisAlChangePrice.Checked ? "1" : "0";
            // Pattern used below: the INI write makes the value last across restarts, and the
            // SysINIData assignment makes it take effect in the running process.
            INIFile.GetInstance().IniWriteValue("POS", INIType.NdisAlChangePrice, ndisAlChangePrice);
            SysConfig.GetInstance().SysINIData.NdisAlChangePrice = ndisAlChangePrice;

            string openMqBQPrintVoice = chkOpenMqBQPrintVoice.Checked ? "1" : "0";
            // This value is only written to the INI here. Its SysINIData copy is set later, and
            // only if the remote save succeeds. The print-QR-code and change-system-time flags
            // work the same way.
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenMqBQPrintVoice, openMqBQPrintVoice);

            string openSalesAmtNoCeiling = chkOpenSalesAmtNoCeiling.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenSalesAmtNoCeiling, openSalesAmtNoCeiling);
            SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling = openSalesAmtNoCeiling;

            string openChangeSystemTime = chkChangeSystemTime.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenChangeSystemTime, openChangeSystemTime);

            string printAmtQRCode = chkPrintAmtQRCode.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintAmtQRCode, printAmtQRCode);

            string openReprintSalesdoc = chkOpenReprintSalesdoc.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenReprintSalesdoc, openReprintSalesdoc);
            SysConfig.GetInstance().SysINIData.OpenReprintSalesdoc = openReprintSalesdoc;

            string cursorStay = cbCursorStay.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CursorStay, cursorStay);
            SysConfig.GetInstance().SysINIData.CursorStay = cursorStay;

            string goodWeight = chkOpenWeight.Checked?"1":"0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenGoodWeigh, goodWeight);
            // Unlike the other flags, the in-memory OpenGoodWeigh is a bool taken from the
            // checkbox, while the INI holds "1"/"0".
            SysConfig.GetInstance().SysINIData.OpenGoodWeigh = chkOpenWeight.Checked;

            string automaticPrintAppPF = chkAutomaticPrintAppPF.Checked?"1":"0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AutomaticPrintAppPF, automaticPrintAppPF);
            SysConfig.GetInstance().SysINIData.AutomaticPrintAppPF = automaticPrintAppPF;

            string tableSuspend = chkTableSuspend.Checked?"1":"0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.TableSuspend, tableSuspend);
            SysConfig.GetInstance().SysINIData.TableSuspend = tableSuspend;

            string countItemFrame = chkOpenCountItemFrame.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CountItemFrame, countItemFrame);
            SysConfig.GetInstance().SysINIData.CountItemFrame = countItemFrame;

            string checkAfterClearTable = chkCheckAfterClearTable.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CheckAfterClearTable, checkAfterClearTable);
            SysConfig.GetInstance().SysINIData.CheckAfterClearTable = checkAfterClearTable;

            string MsIsShowUpdateQty = chkIsShowUpdateQty.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.MsIsShowUpdateQty, MsIsShowUpdateQty);
            SysConfig.GetInstance().SysINIData.MsIsShowUpdateQty = MsIsShowUpdateQty;

            string NoWeightModifyDecQty = chkNoWeightModifyDecQty.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.NoWeightModifyDecQty, NoWeightModifyDecQty);
            SysConfig.GetInstance().SysINIData.NoWeightModifyDecQty = NoWeightModifyDecQty;

            string AllowZeroItem = chkAllowZeroItem.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AllowZeroItem, AllowZeroItem);
            SysConfig.GetInstance().SysINIData.AllowZeroItem = AllowZeroItem;

            string TimeItemVoiceRemind = chkTimeItemVoiceRemind.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.TimeItemVoiceRemind, TimeItemVoiceRemind);
            SysConfig.GetInstance().SysINIData.TimeItemVoiceRemind = TimeItemVoiceRemind;

            string OpenSalesPrintItemQty = chkOpenSalesPrintItemQty.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenSalesPrintItemQty, OpenSalesPrintItemQty);
            SysConfig.GetInstance().SysINIData.OpenSalesPrintItemQty = OpenSalesPrintItemQty;

            string FreshJoinShopWeight = chkFreshJoinShopWeight.Checked?"1":"0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.FreshJoinShopWeight, FreshJoinShopWeight);
            SysConfig.GetInstance().SysINIData.FreshJoinShopWeight = FreshJoinShopWeight;

            // Appending "" turns a null SelectedValue (nothing selected) into an empty string
            // rather than null.
            string AccurateQueryItem = CmbAccurateQueryItem.SelectedValue+"";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SkuItemAccurate, AccurateQueryItem);
            SysConfig.GetInstance().SysINIData.SkuItemAccurate = AccurateQueryItem;
            // This flag is saved only when the POS type is "T". For other types the stored value
            // is left as it was.
            if (SysConfig.POSType == "T")
            {
                string ExcludePYCodeSelect = chkExcludePYCodeSelect.Checked ? "1" : "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.ExcludePYCodeSelect, ExcludePYCodeSelect);
                SysConfig.GetInstance().SysINIData.ExcludePYCodeSelect = ExcludePYCodeSelect;
            }
            // The cast drops any fractional part of the control's value, so 12.7 would be stored
            // as 12.
            int matchLength = (int)(MatchLength.Value);
            INIFile.GetInstance().IniWriteValue("POS", INIType.MatchLength, matchLength.ToString());
            SysConfig.GetInstance().SysINIData.MatchLength = matchLength;

            // OpenMatchLength is written as "1" on every save, whatever the controls show.
            INIFile.GetInstance().IniWriteValue("POS", "OpenMatchLength", "1");
            string payShowRemarkList = chkPayShowRemarkList.Checked?"1":"0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PayShowRemarkList, payShowRemarkList);
            SysConfig.GetInstance().SysINIData.PayShowRemarkList = payShowRemarkList;

            // The amount must parse as a decimal, so "abc" or an empty box is rejected. The parsed
            // value is not used: the trimmed text itself is what gets saved.
            string overstepRemind = txtOverstepRemind.Text.Trim();
            decimal ss;
            if (!decimal.TryParse(overstepRemind, out ss))
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的金额");
                txtOverstepRemind.Focus();
                // Returning here skips the remote save and the in-memory config updates. The INI
                // values written above stay written.
                return;
            }

            string OpenOnlineReturn = chkOpenOnlineReturn.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenOnlineReturn, OpenOnlineReturn);
            SysConfig.GetInstance().SysINIData.OpenOnlineReturn = OpenOnlineReturn;

            string rprintOrderDReturnItem = chkRPrintOrderDReturnItem.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.RPrintOrderDReturnItem, rprintOrderDReturnItem);
            SysConfig.GetInstance().SysINIData.RPrintOrderDReturnItem = rprintOrderDReturnItem;
            // The bill day is stored as trimmed text without parsing.
            string billDay = txtBillDay.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.BillDay, billDay);
            SysConfig.GetInstance().SysINIData.BillDay = billDay;
            string batchOpenWin = ckbBatchOpenWin.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.BatchOpenWin, batchOpenWin);
            SysConfig.GetInstance().SysINIData.BatchOpenWin = batchOpenWin;

            string batchMandatory = ckbBatchMandatory.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.BatchMandatory, batchMandatory);
            SysConfig.GetInstance().SysINIData.BatchMandatory = batchMandatory;

            string BillQty = txtBillQty.Text.Trim();
            // The try covers only the remote save and what follows it. An exception from the INI
            // writes above is not caught by this handler.
            try
            {
                string baseNotReturned = chkBaseNotReturned.Checked ? "1" : "0";

                // The user identity is "userId:StaffCode" when an API user id is present,
                // otherwise just StaffCode. For example, userId "u1" with staff "1002" gives
                // "u1:1002". If the call returns false, nothing is updated and no message is
                // shown.
                if (ParamBLL.GetInstance().SaveCustBirthdayBasicSetting(
                    (string.IsNullOrEmpty(APICommonData.GetInstance().userId) ? StaffCode :
                        APICommonData.GetInstance().userId + ":" + StaffCode),
                    freeLogin, isReturnBookkeeping, hoAllowSuspend,
                    isPriceCustom, baseNotReturned,
                    overstepRemind, BillQty, ""
                    ))
                {
                    // These assignments run only after the remote save succeeds, so the running
                    // parameters change only when the remote side accepted them.
                    SysConfig.GetInstance().G_BaseParamConfig.FreeLogin = ckbfreeLogin.Checked;
                    SysConfig.GetInstance().SysINIData.OpenChangeSystemTime = openChangeSystemTime;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseIsReturnBookkeeping = chkBaseIsReturnBookkeeping.Checked;
                    SysConfig.GetInstance().G_BaseParamConfig.HOAllowSuspend = chkHOAllowSuspend.Checked;
                    SysConfig.GetInstance().G_BaseParamConfig.TableSuspend = tableSuspend;
                    // TableSuspend is kept both in G_BaseParamConfig and directly on SysConfig, so
                    // code reading either place sees the new value.
                    SysConfig.GetInstance().TableSuspend = tableSuspend;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseIsPriceCustom = isPriceCustom;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseNotReturned = baseNotReturned;
                    SysConfig.GetInstance().SysINIData.CheckAfterClearTable = checkAfterClearTable;
                    SysConfig.GetInstance().SysINIData.TimeItemVoiceRemind = TimeItemVoiceRemind;
                    // LSBottomImg is forced to "1" in memory on every successful save. No control
                    // is read for it.
                    SysConfig.GetInstance().SysINIData.LSBottomImg = "1";
                    SysConfig.GetInstance().SysINIData.PayShowRemarkList = payShowRemarkList;
                    SysConfig.GetInstance().SysINIData.OpenMqBQPrintVoice = openMqBQPrintVoice;
                    SysConfig.GetInstance().SysINIData.PrintAmtQRCode = printAmtQRCode;
                    SysConfig.GetInstance().SysINIData.FreshJoinShopWeight = FreshJoinShopWeight;
                    SysConfig.GetInstance().G_BaseParamConfig.OverstepRemind = overstepRemind;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseBillQty = BillQty;

                    // The multi-code item cache is reloaded only when accurate SKU query is not
                    // "0" and search-data performance is "1". Otherwise the existing cache, if
                    // any, is kept.
                    if (!SysConfig.GetInstance().SysINIData.SkuItemAccurate.Equals("0") &&
                        SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance.Equals("1"))
                    {
                        SysConfig.GetInstance().G_LstMultiItemCache = ItemMultiCodeBLL.GetInstance().GetAllItemMultiCode();
                    }
                    // The upload runs on a background thread, so the UI does not wait for it and
                    // it does not keep the process alive on exit. The success message is shown
                    // without waiting for the upload.
                    Thread thread = new Thread(UploadStoreParam);
                    thread.IsBackground = true;
                    thread.Start();
                    DrasaRiaMessageBox.ShowMsg("保存成功.", "其它设置");
                }
            }
            catch
            {
                // Any exception from the remote save, the config updates or the cache reload ends
                // here with a generic failure message.
                DrasaRiaMessageBox.ShowMsg("保存失败.", "其它设置");
            }
        }

        /// <summary>
        /// Shows the face-pay label and provider combo only while face pay is ticked.
        /// </summary>
        private void chbFacePay_CheckedChanged(object sender, EventArgs e)
        {
            if (chbFacePay.Checked)
            {
                lblFaceTxt.Visible = true;
                cmbFacePay.Visible = true;
                cmbFacePay.Visible = true;
            }
            else
            {
                lblFaceTxt.Visible = false;
                cmbFacePay.Visible = false;
                cmbFacePay.Visible = false;
            }
        }

        /// <summary>
        /// Binds the face-pay provider combo to a fixed list of DictionaryEntry pairs. The short
        /// code is the key and the display name is the value, so SelectedValue returns the code.
        /// </summary>
        public void FacePayBoind()
        {
            List<DictionaryEntry> dic = new List<DictionaryEntry>();
            dic.Add(new DictionaryEntry("WX", "微信(官方)"));
            dic.Add(new DictionaryEntry("FY", "富友"));
            dic.Add(new DictionaryEntry("LFT", "联富通"));
            dic.Add(new DictionaryEntry("JL", "嘉联"));
            dic.Add(new DictionaryEntry("SB", "扫呗"));
            dic.Add(new DictionaryEntry("SQB", "收钱吧"));
            dic.Add(new DictionaryEntry("LS", "乐刷"));
            dic.Add(new DictionaryEntry("YS", "银盛"));
            dic.Add(new DictionaryEntry("ABF", "爱宝Pay"));
            cmbFacePay.DataSource = dic;
            cmbFacePay.DisplayMember = "value";
            cmbFacePay.ValueMember = "key";
        }

        /// <summary>
        /// Wraps CommonUitls.GetApproveFun and returns its result. The other-settings save, the
        /// screen-ads save and the two price switches call it. The AI save does not.
        /// </summary>
        private bool GetJurisdiction()
        {
            return CommonUitls.GetApproveFun();
        }

        #region 不定价商品是否使用零售价
        /// <summary>
        /// Decides the final state of the "member uses retail price for unpriced items" switch,
        /// writes it to the INI and memory, and logs who changed it. The value read from the INI is
        /// the state before this click.
        /// </summary>
        private void CbUseUnPriceChanged(object sender, EventArgs e)
        {
            //是否切换过开关标识
            string useUnPriceTextMarker = INIFile.GetInstance().IniReadValue("POS", INIType.UseUnPrice.ToString());

            // Unhooked because the branches below may set Checked, which would otherwise raise
            // CheckedChanged again and run this handler recursively.
            cbUseUnPrice.CheckedChanged -= CbUseUnPriceChanged;
            // Staff code "1001" skips the approval check and keeps whatever state the click
            // produced.
            if (StaffCode.Equals("1001"))
            {
                useUnPriceTextMarker = cbUseUnPrice.Checked ? "1" : "0";
            }
            else
            {
                if (GetJurisdiction())
                {
                    // An approved user gets the opposite of the stored value. For example, stored
                    // "0" makes Checked true, and "1" is then written.
                    cbUseUnPrice.Checked = useUnPriceTextMarker.Equals("0");
                }
                else
                {
                    // Without approval the checkbox goes back to the stored state. For example,
                    // stored "0" leaves it unchecked, and "0" is written again.
                    cbUseUnPrice.Checked = !useUnPriceTextMarker.Equals("0") ? true : false;
                }
                useUnPriceTextMarker = cbUseUnPrice.Checked ? "1" : "0";
            }


            // Writes on every path, including a denied change, which rewrites the unchanged stored
            // value.
            INIFile.GetInstance().IniWriteValue("POS", INIType.UseUnPrice, useUnPriceTextMarker);
            SysConfig.GetInstance().SysINIData.UseUnPrice = useUnPriceTextMarker;
            Log.SaveLogByBusiness($@"当前用户{StaffCode},{(cbUseUnPrice.Checked ? "打开" : "关闭")}不定价商品,会员使用零售价开关");
            // Hooked again only at the end, so a later user click is handled normally.
            cbUseUnPrice.CheckedChanged += CbUseUnPriceChanged;
        }
        #endregion
        #region 同步使用当前收银机刚修改的价格
        /// <summary>
        /// Applies the same rules as the unpriced-item switch to the "sync price just changed on
        /// this till" switch. Staff "1001" keeps the clicked state, an approved user flips the
        /// stored value, and anyone else gets the stored value back. The handler is unhooked while
        /// Checked is set.
        /// </summary>
        private void CbSyncPriceChanged(object sender, EventArgs e)
        {
            //是否切换过开关标识
            string syncPriceTextMarker = INIFile.GetInstance().IniReadValue("POS", INIType.SyncPrice.ToString());

            cbSyncPrice.CheckedChanged -= CbSyncPriceChanged;
            if (StaffCode.Equals("1001"))
            {
                syncPriceTextMarker = cbSyncPrice.Checked ? "1" : "0";
            }
            else
            {
                if (GetJurisdiction())
                {
                    cbSyncPrice.Checked = syncPriceTextMarker.Equals("0");
                }
                else
                {
                    cbSyncPrice.Checked = !syncPriceTextMarker.Equals("0") ? true : false;
                }
                syncPriceTextMarker = cbSyncPrice.Checked ? "1" : "0";
            }


            INIFile.GetInstance().IniWriteValue("POS", INIType.SyncPrice, syncPriceTextMarker);
            SysConfig.GetInstance().SysINIData.SyncPrice = syncPriceTextMarker;
            Log.SaveLogByBusiness($@"当前用户{StaffCode},{(cbSyncPrice.Checked ? "打开" : "关闭")}同步商品价格开关");
            cbSyncPrice.CheckedChanged += CbSyncPriceChanged;
        }
        #endregion

        /// <summary>
        /// Saves which secondary-screen advert source is used, after approval and confirmation. The
        /// value goes remotely through SaveScreenAdsTunOffCloudPramSetting and into
        /// G_ScreenAdsTunOffConfig only after that succeeds.
        /// </summary>
        private void btnScreenAdsTunOffSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!GetJurisdiction())
                {
                    return;
                }
                // With no source box ticked, the value stays "0" and the confirmation text names
                // no source.
                string IsScreenAdsTunOff = "0";
                string message = "";
                // The three checks run in order, and a later match overrides an earlier one. If
                // several boxes were ticked, the local poster wins, then the cloud one.
                if (chkScreenAdsTunOff.Checked)
                {
                    // This screen type is refused only for the "2" source. The handler returns
                    // before any confirmation or save.
                    if (SysConfig.SecondType == ScreenType.SC768R1366T)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前副屏是768*1366不允许开启副屏广告(接入广告)!");
                        return;
                    }
                    IsScreenAdsTunOff = "2";
                    message = "易售科技";
                }
                if (chkYunScreenPoster.Checked)
                {
                    IsScreenAdsTunOff = "1";
                    message = "云端";
                }
                if (chkThisScreenPoster.Checked)
                {
                    IsScreenAdsTunOff = "0";
                    message = "本地";
                }
                // Answering No leaves both the remote and the in-memory setting unchanged.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确认需要开启" + message + "副屏广告吗?", "广告") == DialogResult.No)
                {
                    return;
                }

                if (ParamBLL.GetInstance().SaveScreenAdsTunOffCloudPramSetting(
                    (string.IsNullOrEmpty(APICommonData.GetInstance().userId) ? StaffCode :
                    APICommonData.GetInstance().userId + ":" + StaffCode),
                    IsScreenAdsTunOff))
                {
                    SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff = IsScreenAdsTunOff;
                    DrasaRiaMessageBox.ShowMsg("保存成功.", "副屏广告设置");
                    // The success message comes first. The store-parameter upload is started only
                    // if the network check passes, and a failed check silently skips it.
                    if (!GetNetStateIsOk(false))
                    {
                        return;
                    }
                    Thread thread = new Thread(UploadStoreParam);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                // Failures here are also logged, unlike the other-settings save.
                DrasaRiaMessageBox.ShowMsg("保存失败.", "广告设置");
                Log.SaveLogByError(ex.Message);
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the three advert-source boxes mutually exclusive when one is ticked by a click.
        /// Unticking one does not tick another, so all three can end up clear.
        /// </summary>
        private void chkYunScreenPoster_Click(object sender, EventArgs e)
        {
            if (chkYunScreenPoster.Checked)
            {
                if (chkScreenAdsTunOff.Checked)
                {
                    chkScreenAdsTunOff.Checked = false;
                }
                if (chkThisScreenPoster.Checked)
                {
                    chkThisScreenPoster.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same exclusion rule, seen from the "2" source box.
        /// </summary>
        private void chkScreenAdsTunOff_Click(object sender, EventArgs e)
        {
            if (chkScreenAdsTunOff.Checked)
            {
                if (chkYunScreenPoster.Checked)
                {
                    chkYunScreenPoster.Checked = false;
                }
                if (chkThisScreenPoster.Checked)
                {
                    chkThisScreenPoster.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same exclusion rule, seen from the local poster box.
        /// </summary>
        private void chkThisScreenPoster_Click(object sender, EventArgs e)
        {
            if (chkThisScreenPoster.Checked)
            {
                if (chkYunScreenPoster.Checked)
                {
                    chkYunScreenPoster.Checked = false;
                }
                if (chkScreenAdsTunOff.Checked)
                {
                    chkScreenAdsTunOff.Checked = false;
                }
            }
        }

        /// <summary>
        /// Shows the transfer-tip controls only while change transfer is ticked. Unticking also
        /// turns off AllowCancelAmtTips right away in both the INI and memory, without waiting for
        /// a save button.
        /// </summary>
        private void ckbTransferOfChange_Click(object sender, EventArgs e)
        {
            var ckValue = ckbTransferOfChange.Checked;
            txtTransferAmtTips.Visible = ckValue;
            lblTransferTips.Visible = ckValue;
            lblTransferTips1.Visible = ckValue;
            CkbAllowCancelAmtTips.Visible = ckValue;
            if (!ckValue)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.AllowCancelAmtTips, "0");
                SysConfig.GetInstance().SysINIData.AllowCancelAmtTips = "0";
            }
        }

        /// <summary>
        /// Keeps the month count between 1 and 12. For example, "15" shows a message and becomes
        /// "12", and "0" becomes "1". Setting Text raises TextChanged again, but the new value is
        /// in range, so it stops there.
        /// </summary>
        private void txtTransferDatetime_TextChanged(object sender, EventArgs e)
        {
            string transferDatetime = txtTransferDatetime.Text;
            try
            {
                if (Convert.ToInt32(transferDatetime) > 12)
                {
                    DrasaRiaMessageBox.ShowMsg("输入的月份不允许大于12个月");
                    txtTransferDatetime.Text = "12";
                }
                else if (Convert.ToInt32(transferDatetime) < 1)
                {
                    DrasaRiaMessageBox.ShowMsg("输入的月份不允许小于1个月");
                    txtTransferDatetime.Text = "1";
                }
            }
            catch
            {

            }
        }

        private void txtTransferDatetime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only the digits 0 to 9 and backspace (character 8). Every other key is
            // swallowed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The public-data option can only be changed while data transfer is turned on.
        /// </summary>
        private void chkIsOpenDataTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsOpenDataTransfer.Checked)
            {
                ckbIsTransPublicData.Enabled = true;
            }
            else
            {
                ckbIsTransPublicData.Enabled = false;
            }
        }

        #region 速结方式与默认速结方式联动
        /// <summary>
        /// Links the quick-settle switch to the default quick-settle payment. Turning the switch on
        /// while no default is chosen prompts the user and opens the default combo's list.
        /// </summary>
        private void ChkBaseShowYdPayChanged(object sender, EventArgs e)
        {
            // Unhooked while the combos are changed, and hooked again at the end, so that the
            // changes made here do not run this handler again.
            this.chkShowYdPay.CheckedChanged -= ChkBaseShowYdPayChanged;
            List<PaymentMaster> dataSource = this.comboYdPayCode.DataSource as List<PaymentMaster>;
            if (dataSource != null)
            {
                if (chkShowYdPay.Checked && string.IsNullOrEmpty(this.cmbDefaultPayCode.SelectedValue + ""))
                {
                    DrasaRiaMessageBox.ShowMsg("请设置速结默认支付方式", 5);
                    this.cmbDefaultPayCode.DroppedDown = true;
                }
                // Setting the data source to null and then back to the same list makes the combo
                // reload its items and bind PayName and PayCode again. Nothing changes when the
                // current source is not a PaymentMaster list.
                this.comboYdPayCode.DataSource = null;
                this.comboYdPayCode.DataSource = dataSource;
                this.comboYdPayCode.DisplayMember = "PayName";
                this.comboYdPayCode.ValueMember = "PayCode";
            }
            this.chkShowYdPay.CheckedChanged += ChkBaseShowYdPayChanged;
        }
        #endregion

        #region AI

        #region AI开关
        /// <summary>
        /// Saves all AI recognition settings to the INI and to memory, with no approval check and
        /// no remote save. Only the similarity value is checked before anything is written.
        /// </summary>
        private void btnAiSave_Click(object sender, EventArgs e)
        {

            #region AI相关设置
            String index = txtAiSimilarity.Text.ToString();
            // The similarity must be between 1 and 100 inclusive. For example, "0" or "150" is
            // rejected before any write, and "85" is stored as the text "85".
            if (DataParse.GetInt(index) < 1 || DataParse.GetInt(index) > 100)
            {
                DrasaRiaMessageBox.ShowMsg("\'识别相识度\'不能小于1或者不能大于100");
                return;
            }
            #endregion

            INIFile.GetInstance().IniWriteValue("POS", INIType.AiSimilarity, index);
            SysConfig.GetInstance().SysINIData.AiSimilarity = index;

            String OpenIntel = chkOpenIntel.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenIntel, OpenIntel);
            SysConfig.GetInstance().SysINIData.IsOpenIntel = OpenIntel;

            // The same checkbox sets three keys. IsAiServer is stored as "true"/"false" in the INI
            // but as a bool in memory, while LoginUpIndustry copies the "1"/"0" flag.
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsAiServer, OpenIntel == "1" ? "true" : "false");
            SysConfig.GetInstance().SysINIData.IsAiServer = chkOpenIntel.Checked;

            INIFile.GetInstance().IniWriteValue("POS", INIType.LoginUpIndustry, OpenIntel);
            SysConfig.GetInstance().SysINIData.LoginUpIndustry = OpenIntel;

            String intelIp = txtIntelIp.Text.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.IntelIP, intelIp);
            SysConfig.GetInstance().SysINIData.IntelIP = intelIp;

            /*设置AI自动识别触发方式*/
            string aiTriggerType = cmbAiTriggerType.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiTriggerType, aiTriggerType);
            SysConfig.GetInstance().SysINIData.AiTriggerType = aiTriggerType;

            String OpenAiAutomaticStudy = chkOpenAiAutomaticStudy.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenAiAutomaticStudy, OpenAiAutomaticStudy);
            SysConfig.GetInstance().SysINIData.OpenAiAutomaticStudy = OpenAiAutomaticStudy;

            // The AI keyboard flag is turned off in memory only, and nothing is written to the INI
            // for it.
            SysConfig.GetInstance().SysINIData.OpenAiKeyBord = "0";

            String ckbAutoManual = this.ckbAutoManual.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiAutoManual, ckbAutoManual);
            SysConfig.GetInstance().SysINIData.AiAutoManual = ckbAutoManual;

            string AiFilePath = txtAiFilePath.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.AIServerImgPath, AiFilePath);
            SysConfig.GetInstance().SysINIData.AIServerImgPath = AiFilePath;

            // The "0" value means the rbDiscern radio button is selected. Any other choice is
            // saved as "1".
            string AIDiscern = rbDiscern.Checked ? "0" : "1";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AIDiscern, AIDiscern);
            SysConfig.GetInstance().SysINIData.AIDiscern = AIDiscern;

            string CloseAiStudy = chkCloseAiStudy.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CloseAiStudy, CloseAiStudy);
            SysConfig.GetInstance().SysINIData.CloseAiStudy = CloseAiStudy;

            string OpenASAiVedioTopMode = chkTopMode.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenASAiVedioTopMode, OpenASAiVedioTopMode);
            SysConfig.GetInstance().SysINIData.OpenASAiVedioTopMode = OpenASAiVedioTopMode;

            string OpenAiRegzNoClear = chkOpenAiRegzNoClear.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenAiRegzNoClear, OpenAiRegzNoClear);
            SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear = OpenAiRegzNoClear;

            string OpenSaveAiUploadImg = chkOpenSaveAiUploadImg.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenSaveAiUploadImg, OpenSaveAiUploadImg);
            SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg = OpenSaveAiUploadImg;

            // The upload-image start time is reset to the current time on every save, whether or
            // not the upload option is ticked.
            string SaveAiUploadImgStartTime = SysConfig.CurrentDateTime + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SaveAiUploadImgStartTime, SaveAiUploadImgStartTime);
            SysConfig.GetInstance().SysINIData.SaveAiUploadImgStartTime = SaveAiUploadImgStartTime;

            string RegzJoinShop = chkRegzJoinShop.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.RegzJoinShop, RegzJoinShop);
            SysConfig.GetInstance().SysINIData.RegzJoinShop = RegzJoinShop;

            string AiRequestTime = cmbAiRequestTime.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiRequestTime, AiRequestTime);
            SysConfig.GetInstance().SysINIData.AiRequestTime = AiRequestTime;

            /*AI退货数量*/
            string AiReturnItemQty = cmbAiReturnItemQty.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiReturnItemQty, AiReturnItemQty);
            SysConfig.GetInstance().SysINIData.AiReturnItemQty = AiReturnItemQty;

            string AiVideoSelect = cmbAIVideo.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiVideoSelect, AiVideoSelect);
            SysConfig.GetInstance().SysINIData.AiVideoSelect = AiVideoSelect;

            string FreshItemJoinPrintPrepackaging = chkFreshItemJoinPrintPrepackaging.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.FreshItemJoinPrintPrepackaging, FreshItemJoinPrintPrepackaging);
            SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging = FreshItemJoinPrintPrepackaging;

            string AiBrandType = cmdAiType.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType, AiBrandType);
            SysConfig.GetInstance().SysINIData.AiBrandType = AiBrandType;
             
            // AI status is updated and the category cache reloaded only when the store system code
            // is set and both recognition and automatic study are ticked.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && chkOpenIntel.Checked && chkOpenAiAutomaticStudy.Checked)
            {
                UpdateAiStatus();
                //刷新AI识别集合
                SysConfig.GetInstance().G_LstCateCache = ItemBLL.getInstance().GetAiStatusCategory();
            }

            // For brand type "9" the camera chosen in the video combo is opened at once. Success
            // or failure, with any message, is logged but not shown to the user, and the
            // null-conditional keeps a null result from throwing.
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")
            {
                ResultAS ResultAS = ASAiCommon.GetInstance().OpenCam(SysConfig.GetInstance().SysINIData.AiVideoSelect);
                if (ResultAS != null && ResultAS.isSuccess)
                {
                    Log.SaveLogByAi($"傲视摄像头设置成功,摄像头序号:{SysConfig.GetInstance().SysINIData.AiVideoSelect}");
                }
                else
                {
                    Log.SaveLogByAi($"傲视摄像头设置失败,摄像头序号,{SysConfig.GetInstance().SysINIData.AiVideoSelect},错误:{ResultAS?.msg}");
                }
            }
            // The success message warns that a restart is needed, so saved values may not all take
            // effect in the running session.
            DrasaRiaMessageBox.ShowMsg("保存成功,必须重启软件,否则AI功能无法正常使用!");
        }
        #endregion
        #endregion
    }
}
