/*
 * Loads saved settings into the controls of four tabs of the basic settings form. The values come
 * from three places: the parameter rows returned by ParamBLL's GetBaseParamList, keys in the
 * PosHelper section of the INI file read through INIFile, and the SysINIData, SysINITwoData and
 * store data held by SysConfig and CommonParam. Most flags count as on only when their stored text
 * is exactly "1", but several use "Y", treat any value other than "0" as on, or treat an empty
 * value as on. Where a control has a change handler, that handler is detached before the value is
 * set and attached again afterwards. Each method catches and logs any exception with its own
 * message, so a failure on one line leaves every later control of that tab unloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Management;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.API;

using System.Drawing;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.TBLog;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI : BaseForm
    {
        /// <summary>
        /// Fills the member tab. Receipt printing by customer, member checks, member pricing and
        /// stored-value card modes come from parameter rows, the manual member price flag comes
        /// from the INI file, and the query, receipt and recharge options come from SysINIData. The
        /// parameter part is skipped when the list is null, but the SysINIData, store version and
        /// trade type steps at the end still run.
        /// </summary>
        public void LoadTabPag5DataSetting()
        {
            // Holds the stored-value card mode chosen for CbbCustPayType; it stays "0" when the
            // parameter list is null.
            string paramValue = "0";

            try
            {
                // One list serves every lookup below. Each key is found with List.Find, which
                // returns the first match, so if two rows share a key only the first one is used.
                List<ParamMaster> list =
                    ParamBLL.GetInstance().GetBaseParamList();

                if (list != null)
                {
                    //按顾客码打印单据
                    ParamMaster CustNamePrint = list.Find(p => p.ParamKey.Equals("CustNamePrint"));
                    // A missing row selects "0"; an existing row's value is passed to
                    // SelectedValue unchanged.
                    ddlCustNamePrint.SelectedValue = CustNamePrint == null ? "0" : CustNamePrint.ParamValue;

                    //按顾客昵称打印单据
                    ParamMaster CustCodePrint = list.Find(p => p.ParamKey.Equals("CustCodePrint"));
                    ddlCustCodePrint.SelectedValue = CustCodePrint == null ? "0" : CustCodePrint.ParamValue;

                    //按顾客模糊打印名称
                    ParamMaster CustVaguePrint = list.Find(p => p.ParamKey.Equals("CustVaguePrint"));
                    ddlCustVaguePrint.SelectedValue = CustVaguePrint == null ? "0" : CustVaguePrint.ParamValue;

                    //会员区分本店还是异店
                    ParamMaster CustSMSValid = list.Find(p => p.ParamKey.Equals("CustSMSValid"));
                    // The ?? "" turns a null value into an empty string so Equals can run on it.
                    // Only the exact text "1" checks the box, so "0", "", "true" and a missing row
                    // all leave it unchecked.
                    chkCustSMSValid.Checked = CustSMSValid == null ? false : (CustSMSValid.ParamValue??"").Equals("1");

                    //检查打单会员小票是否存在
                    ParamMaster CustCkDgSales = list.Find(p => p.ParamKey.Equals("CustCkDgSales"));
                    chkCustCkDgSales.Checked = CustCkDgSales == null ? false : (CustCkDgSales.ParamValue ?? "").Equals("1");

                    //餐厅冻结充值金额
                    ParamMaster BaseCustDepositBfree = list.Find(p => p.ParamKey.Equals("BaseCustDepositBfree"));
                    chkBaseCustDepositBfree.Checked = BaseCustDepositBfree == null ? false : (BaseCustDepositBfree.ParamValue ?? "").Equals("1");

                    //本地读取会员信息
                    ParamMaster custQLocal = list.Find(p => p.ParamKey.Equals("CustQLocal"));
                    string custQLocalVal = "0";
                    if (custQLocal != null)
                    {
                        // Unlike the "1"-only flags around it, this one is off only for "0", null
                        // or empty. For example, a stored "2" gives custQLocalVal "2" and checks
                        // ckbCustQLocal.
                        custQLocalVal = (string.IsNullOrEmpty(custQLocal.ParamValue) ? "0" : custQLocal.ParamValue ?? "");
                    }
                    ckbCustQLocal.Checked = custQLocalVal.Equals("0") ? false : true;

                    //会员价格手工确定
                    INIFile iniHelper = INIFile.GetInstance();
                    string sectionName = CommonDefine.PosHelperIniSectionName;
                    string keyItemName = INIType.UseUnPrice.ToString();
                    string op = iniHelper.IniReadValue(sectionName, keyItemName);
                    // CheckedChanged also fires when code sets Checked. CbUseUnPriceChanged is
                    // therefore detached here and reattached after the assignment, so loading the
                    // form does not run that handler as if the user had clicked.
                    this.cbUseUnPrice.CheckedChanged -= this.CbUseUnPriceChanged;
                    // An empty or "0" INI value gives unchecked; any other text, such as "1",
                    // gives checked.
                    cbUseUnPrice.Checked = string.IsNullOrEmpty(op) ? false : (op.Equals("0") ? false : true);
                    this.cbUseUnPrice.CheckedChanged += this.CbUseUnPriceChanged;

                    //会员佣金不允许负数
                    ParamMaster BaseBounsNegGp = list.Find(p => p.ParamKey.Equals("BaseBounsNegGp"));
                    chkBaseBounsNegGp.Checked = BaseBounsNegGp == null ? false : (BaseBounsNegGp.ParamValue ?? "").Equals("1");

                    // 发货单生成转储单
                    ParamMaster isSendingStockTurnStock = list.Find(p => p.ParamKey.Equals("isSendingStockTurnStock"));                    
                    chkisSendingStockTurnStock.Checked = isSendingStockTurnStock == null ? false : (isSendingStockTurnStock.ParamValue ?? "").Equals("1");

                    //储值卡支付方式
                    ParamMaster CustPayTypeVal = list.Find(p => p.ParamKey.Equals("BaseNoValueAd"));
                    // A missing row gives "0"; a row with a null value gives "", which matches
                    // none of the three keys bound below.
                    paramValue= CustPayTypeVal == null ? "0" : CustPayTypeVal.ParamValue ?? "";

                    // Each entry pairs a stored key with the text shown to the user. DisplayMember
                    // points at the text and ValueMember at the key, so SelectedValue selects an
                    // entry by its key.
                    List<DictionaryEntry> custPayTypeValList = new List<DictionaryEntry>();
                    custPayTypeValList.Add(new DictionaryEntry() { Key = "0", Value = "有余额选择储值卡" });
                    custPayTypeValList.Add(new DictionaryEntry() { Key = "1", Value = "有|无余额都选储值卡" });
                    custPayTypeValList.Add(new DictionaryEntry() { Key = "2", Value = "有余额不选储值卡" });
                    CbbCustPayType.DataSource = custPayTypeValList;
                    CbbCustPayType.DisplayMember = "value";
                    CbbCustPayType.ValueMember = "key";
                    // SelectedValue is set only after DataSource, DisplayMember and ValueMember
                    // are assigned, so it is matched against the keys of the new list.
                    CbbCustPayType.SelectedValue = paramValue;

                    //会员优惠方式
                    this.CbbBaseNoVNDiscout.SelectedIndexChanged -= this.CbbBaseNoVNDiscoutChanged;
                    // SelectedIndexChanged was detached just above, so rebinding the data source
                    // and selecting the saved mode do not run CbbBaseNoVNDiscoutChanged. The
                    // handler is attached again at the end of this block.
                    ParamMaster BaseCustValVal = list.Find(p => p.ParamKey.Equals("BaseCustVal"));
                    string baseCustValValue = BaseCustValVal == null ? "0" : BaseCustValVal.ParamValue ?? "";

                    ParamMaster BaseNoVNDiscoutVal = list.Find(p => p.ParamKey.Equals("BaseNoVNDiscout"));
                    string baseNoVNDiscoutValue = BaseNoVNDiscoutVal == null ? "0" : BaseNoVNDiscoutVal.ParamValue ?? "";

                    // List order is display order and is not sorted by key, so "2" appears after
                    // "4". Only the key is stored, so moving entries changes what users see but
                    // not what gets saved.
                    List<DictionaryEntry> custPayTypeVList = new List<DictionaryEntry>();
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "0", Value = "会员优惠无限制" });
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "1", Value = "会员无余额不享受会员价" });
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "3", Value = "会员余额低于多少金额不享受会员价" });
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "4", Value = "会员余额低于多少金额不享受会员价和促销价" });
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "2", Value = "订单零售价总额大于会员余额不享受会员价" });
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "5", Value = "订单零售价总额大于会员余额不享受会员价和全场折扣" });
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "6", Value = "订单零售价总额大于会员余额不享受会员价和所有促销价" });
                    custPayTypeVList.Add(new DictionaryEntry() { Key = "7", Value = "非储值卡支付不享受会员价和会员折扣支持促销(线下)" });
                    CbbBaseNoVNDiscout.DataSource = custPayTypeVList;
                    CbbBaseNoVNDiscout.DisplayMember = "value";
                    CbbBaseNoVNDiscout.ValueMember = "key";
                    CbbBaseNoVNDiscout.SelectedValue = baseNoVNDiscoutValue;
                    // Only modes "3" and "4" use a balance threshold, so only they reveal
                    // txtBaseCustVal and fill it from BaseCustVal. For other modes the box is not
                    // touched here and keeps whatever visibility it already had.
                    if (baseNoVNDiscoutValue.Equals("3") || baseNoVNDiscoutValue.Equals("4"))
                    {
                        this.txtBaseCustVal.Visible = true;
                        this.txtBaseCustVal.Text = baseCustValValue ?? "";
                    }
                    this.CbbBaseNoVNDiscout.SelectedIndexChanged += this.CbbBaseNoVNDiscoutChanged;
                }

                // These SysINIData steps run even when the parameter list was null.
                ckbQuePriceFlag.Checked = SysConfig.GetInstance().SysINIData.QueryPriceFlag;//开启查询框

                chkBjZj.Checked = SysConfig.GetInstance().SysINIData.SalesPrintShowBJZJ == "1" ? true : false;//小票开启 标价  折扣

                chkCustreChargeactItemIsShowCode.Checked = SysConfig.GetInstance().SysINIData.CustreChargeactItemIsShowCode == "1" ? true : false;

                // A limit of zero or less is shown as 100000. For example, a stored 0 displays
                // "100000" and a stored 5000 displays "5000".
                this.txtCustRechargeUpperlimit.Text = SysConfig.GetInstance().SysINIData.CustRechargeUpperlimitPrice > 0M ? SysConfig.GetInstance().SysINIData.CustRechargeUpperlimitPrice.ToString() : "100000";

                // When StoreVersion is 0, the query price checkbox and its label are hidden, and
                // the member-receipt check and local-read controls with their labels move to new
                // coordinates.
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == 0)
                {
                    this.ckbQuePriceFlag.Visible = this.lblQueryPriceFlag.Visible = false;

                    this.chkCustCkDgSales.Location = new Point(489, 69);
                    this.lblCustCkDgSales.Location = new Point(635, 70);

                    this.ckbCustQLocal.Location = new Point(503, 95);
                    this.label68.Location = new Point(635, 98);
                }

                // Only the Restaurant and Foodservice trade types show the member-receipt check.
                // chkBjZj sits at y 122 for those types and at y 95 for all others.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Restaurant || SysConfig.GetInstance().TradeType == TradeTypeEnum.Foodservice)
                {
                    this.chkCustCkDgSales.Visible = true;
                    this.lblCustCkDgSales.Visible = true;
                    this.chkBjZj.Location = new Point(613, 122);
                }
                else
                {
                    this.chkCustCkDgSales.Visible = false;
                    this.lblCustCkDgSales.Visible = false;
                    this.chkBjZj.Location = new Point(613, 95);
                }
            }
            catch (Exception err)
            {
                // The error is only logged. Controls after the failing line keep the state they
                // had before this call.
                Log.SaveLogByError("基础参数2设置错误：" + err.ToString());
            }
        }
        /// <summary>
        /// Fills the data transfer and voice tab from SysINIData, SysINITwoData and CommonParam
        /// only; no parameter rows are read.
        /// </summary>
        public void LoadTabPag3DataSetting()
        {
            try
            {
                // Only "1" turns data transfer on; any other value, including empty, turns it off.
                if (SysConfig.GetInstance().SysINIData.IsOpenDataTransfer == "1")
                {
                    chkIsOpenDataTransfer.Checked = true;
                }
                else
                {
                    chkIsOpenDataTransfer.Checked = false;
                }

                // ckbIsTransPublicData can be changed only while data transfer is on. Its checked
                // state is still loaded below even when it is disabled.
                if(this.chkIsOpenDataTransfer.Checked)
                {
                    this.ckbIsTransPublicData.Enabled = true;
                }
                else
                {
                    this.ckbIsTransPublicData.Enabled = false;
                }

                if (SysConfig.GetInstance().SysINIData.IsTransPublicData == "1")
                {
                    this.ckbIsTransPublicData.Checked = true;
                }
                else
                {
                    this.ckbIsTransPublicData.Checked = false;
                }

                // Runs before any voice combo box receives its saved value.
                this.WinVoice();

                chkOpenAIVoice.Checked = SysConfig.GetInstance().SysINIData.OpenAIVoice == "1" ? true : false;
                cmbVoiceType.SelectedValue = SysConfig.GetInstance().SysINIData.AiVoicePlayType;
                // cmbVoiceType receives its saved value in both cases, but the user can change it
                // only when AI voice is "1".
                if (SysConfig.GetInstance().SysINIData.OpenAIVoice == "1")
                {
                    cmbVoiceType.Enabled = true;
                }
                else
                {
                    cmbVoiceType.Enabled = false;
                }

                //播音控制
                cmbWinVoiceSelectType.SelectedValue = SysConfig.GetInstance().SysINIData.VoiceSelectType;
                // Voice gender and play count are passed to SelectedValue as stored, with no
                // default for an empty value.
                cmbVoiceSex.SelectedValue = SysConfig.GetInstance().SysINIData.VoiceSex;
                // Unlike cmbVoiceType, this selector is enabled no matter what the saved settings
                // are.
                cmbWinVoiceSelectType.Enabled = true;
                cmbWMPlayNum.SelectedValue = SysConfig.GetInstance().SysINIData.WMVoicePlayNum;

                

                //关闭商品码B音频 1关闭 2打开
                if(SysConfig.GetInstance().SysINIData.CloseScodeBVoice == "1")
                {
                    chkCloseScodeBVoice.Checked = true;
                }
                else
                {
                    chkCloseScodeBVoice.Checked = false;
                }

                //开启扫描成功音频 1打开 0关闭
                if (SysConfig.GetInstance().SysINITwoData.OpenScanSuccessVoice == "1")
                {
                    chkOpenScanSuccessVoice.Checked = true;
                }
                else
                {
                    chkOpenScanSuccessVoice.Checked = false;
                }

                //开启未查到商品语音播放 1打开 0关闭
                if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                {
                    chkOpenItemNoExist.Checked = true;
                }
                else
                {
                    chkOpenItemNoExist.Checked = false;
                }

                // The three SV code checkboxes appear only for the SmartVision trade type when
                // TradeSVIsLocal is false. In every other case they are hidden and their checked
                // state is not loaded.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SmartVision && !CommonParam.GetInstance().TradeSVIsLocal)
                {
                    this.chkOpenSVCodeVoice.Visible = true;
                    this.chkOpenSVCodeForm.Visible = true;
                    this.chkOpenSVCodePrint.Visible = true;

                    // Each of the three SV options is checked only for "1".
                    if (SysConfig.GetInstance().SysINITwoData.OpenSVCodeVoice == "1")
                    {
                        chkOpenSVCodeVoice.Checked = true;
                    }
                    else
                    {
                        chkOpenSVCodeVoice.Checked = false;
                    }

                    if (SysConfig.GetInstance().SysINITwoData.OpenSVCodeForm == "1")
                    {
                        chkOpenSVCodeForm.Checked = true;
                    }
                    else
                    {
                        chkOpenSVCodeForm.Checked = false;
                    }

                    if (SysConfig.GetInstance().SysINITwoData.OpenSVCodePrint == "1")
                    {
                        chkOpenSVCodePrint.Checked = true;
                    }
                    else
                    {
                        chkOpenSVCodePrint.Checked = false;
                    }
                }
                else
                {
                    this.chkOpenSVCodeVoice.Visible = false;
                    this.chkOpenSVCodeForm.Visible = false;
                    this.chkOpenSVCodePrint.Visible = false;
                }

                chkOpenMainBtnVoice.Checked = SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1" ? true : false;

                GetinputDevices();

                #region 播音音量大小控制   播放多少次
                this.txtPayPalyVoiceTime.Value = CommonParam.GetInstance().PlayVoiceVolumeValue;
                this.TxtPlayingTime.Value = CommonParam.GetInstance().PlayingTime;
                #endregion

                //是否显示小票中现金支付金额用于播音控制
                this.cbShowXJPayVoiceAmt.Checked = (SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt.Equals("1") ? true : false);

                //会员支付开启语音提醒
                this.chkPayOpenVoice.Checked = SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") ? true : false;

                //播放提示音
                this.ckPlayTipVoice.Checked = SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1") ? true : false;

                //会员支付二合一码是否展示微信支付宝码
                this.ckShowWxZfbPayCode.Checked = SysConfig.GetInstance().SysINIData.ShowWxZfbPayCode.Equals("1") ? true : false;
            }
            catch (Exception err)
            {
                // The error is only logged; any control after the failing line stays unloaded.
                Log.SaveLogByError("其他参数设置错误：" + err.ToString());
            }
        }
        /// <summary>
        /// Fills the sales and other options tab from parameter rows, many PosHelper INI keys and
        /// SysINIData. For the "sv" trade type it can also write one INI key back.
        /// </summary>
        public void LoadTabPag6DataSetting()
        {
            try
            {
                List<DrasaRia.ItemManage.Entity.PaymentMaster> listPaymentType = DrasaRia.ItemManage.BLL.PaymentBLL.GetInstance().GetModelList(null, null);

                List<ParamMaster> list =
                    ParamBLL.GetInstance().GetBaseParamList();
                // A null list skips only this block; the INI-based and SysINIData controls below
                // still load.
                if (list != null)
                {
                    ParamMaster PasswordFreeLogin = list.Find(p => p.ParamKey.Equals("PasswordFreeLogin"));
                    // This flag is on only for "Y", not for "1" as the other parameter flags are.
                    ckbfreeLogin.Checked = PasswordFreeLogin == null ? false : (PasswordFreeLogin.ParamValue ?? "").Equals("Y");

                    ParamMaster OverstepRemind = list.Find(p => p.ParamKey.Equals("OverstepRemind"));
                    // A missing row shows "100"; a row with a null value shows an empty box.
                    txtOverstepRemind.Text = OverstepRemind == null ? "100" : OverstepRemind.ParamValue ?? "";

                    //允许不退货业务
                    ParamMaster BaseNotReturned = list.Find(p => p.ParamKey.Equals("BaseNotReturned"));
                    chkBaseNotReturned.Checked = BaseNotReturned == null ? false : (BaseNotReturned.ParamValue ?? "").Equals("1");

                    //退单记账
                    ParamMaster BaseIsReturnBookkeeping = list.Find(p => p.ParamKey.Equals("BaseIsReturnBookkeeping"));
                    chkBaseIsReturnBookkeeping.Checked = BaseIsReturnBookkeeping == null ? false : (BaseIsReturnBookkeeping.ParamValue ?? "")
                        .Equals("1");

                    //开启挂单
                    ParamMaster HOAllowSuspend = list.Find(p => p.ParamKey.Equals("HOAllowSuspend"));
                    chkHOAllowSuspend.Checked = HOAllowSuspend == null ? false : (HOAllowSuspend.ParamValue ?? "").Equals("1");

                    //开启顾客价
                    ParamMaster BaseIsPriceCustom = list.Find(p => p.ParamKey.Equals("BaseIsPriceCustom"));
                    // Maps to a two-item combo by position: "1" selects index 1, and anything
                    // else, including a missing row, selects index 0.
                    cmbBaseIsPriceCustom.SelectedIndex = (BaseIsPriceCustom == null ? 0 : (BaseIsPriceCustom.ParamValue ?? "").Equals("1") ? 1 : 0);

                    //0301 默认值设置为0
                    ParamMaster BaseBillQty = list.Find(p => p.ParamKey.Equals("BaseBillQty"));
                    String paramVal = String.Empty;
                    // A null or empty BaseBillQty falls back to "0"; otherwise the stored text is
                    // shown as it is.
                    if (BaseBillQty != null && !String.IsNullOrEmpty(BaseBillQty.ParamValue))
                    {
                        paramVal = BaseBillQty.ParamValue.ToString();
                    }
                    else
                    {
                        paramVal = "0";
                    }
                    txtBillQty.Text = paramVal;
                }

                // Read once here and used by both branches below.
                string openSvRetData = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName,
                    INIType.OpenSVReturnData.ToString());

                // The trade type is compared as text while ignoring case, so "SV" and "sv" both
                // match.
                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0 && !CommonParam.GetInstance().TradeSVIsLocal)
                {
                    if (openSvRetData == "1")
                    {
                        chkOpenOnlineReturn.Checked = true;
                    }
                    else
                    {
                        // In the sv, non-local case the online return option is forced on. If the
                        // INI holds anything but "1", "1" is written back before the box is
                        // checked, so after this method the INI holds "1" for that case.
                        DrasaRia.Common.INIFile.GetInstance().IniWriteValue(CommonDefine.PosHelperIniSectionName,
                            INIType.OpenSVReturnData, "1");
                        chkOpenOnlineReturn.Checked = true;
                    }
                }
                else
                {
                    // Every other case mirrors the INI: only "1" checks the box.
                    if (openSvRetData == "1")
                    {
                        chkOpenOnlineReturn.Checked = true;
                    }
                    else
                    {
                        chkOpenOnlineReturn.Checked = false;
                    }
                }

                txtBillDay.Text = SysConfig.GetInstance().SysINIData.BillDay;

                //退货售出退回商品也同步打印
                if (SysConfig.GetInstance().SysINIData.RPrintOrderDReturnItem == "1")
                {
                    chkRPrintOrderDReturnItem.Checked = true;
                }
                else
                {
                    chkRPrintOrderDReturnItem.Checked = false;
                }
                //允许批量添加商品 
                this.ckbBatchOpenWin.Checked = SysConfig.GetInstance().SysINIData.IsBatchOpenWin;

                //是否强制进入 
                this.ckbBatchMandatory.Checked = SysConfig.GetInstance().SysINIData.IsBatchMandatory;

                //非原价是否允许改价 
                this.ckbNdisAlChangePrice.Checked = SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice;

                //开启标签打印，先删除后添加时语音播报 
                string openMqBQPrintVoice = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName,
                    INIType.OpenMqBQPrintVoice.ToString());

                if (openMqBQPrintVoice == "1")
                {
                    chkOpenMqBQPrintVoice.Checked = true;
                }
                else
                {
                    chkOpenMqBQPrintVoice.Checked = false;
                }

                //允许销售不设单头折整单折扣限制
                bool IsOpenSalesAmtNoCeiling = SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling == "1" ? true : false;
                chkOpenSalesAmtNoCeiling.Checked = IsOpenSalesAmtNoCeiling;

                //开启修改系统时间
                if (SysConfig.GetInstance().SysINIData.OpenChangeSystemTime == "1")
                {
                    chkChangeSystemTime.Checked = true;
                }
                else
                {
                    chkChangeSystemTime.Checked = false;
                }

                //退货删行，主GUID必须存在
                String flag = DrasaRia.Common.INIFile.GetInstance().IniReadValue
                    (CommonDefine.PosHelperIniSectionName, INIType.DelSalesItem.ToString());
                // Detached so that loading does not run CbDelSalesItemCheckedChanged; it is
                // attached again right after the assignment.
                this.cbDelSalesItem.CheckedChanged -= this.CbDelSalesItemCheckedChanged;
                // Same rule as the manual member price flag: empty or "0" is off, and any other
                // text is on.
                this.cbDelSalesItem.Checked = (string.IsNullOrEmpty(flag) ? false : (flag.Equals("0") ? false : true));
                this.cbDelSalesItem.CheckedChanged += this.CbDelSalesItemCheckedChanged;

                //打印小票含当前交易码
                String printAmtQRCode = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.PrintAmtQRCode.ToString());
                // Like most INI flags in this method, only "1" checks the box; an empty or missing
                // value leaves it unchecked.
                if (printAmtQRCode == "1")
                {
                    chkPrintAmtQRCode.Checked = true;
                }
                else
                {
                    chkPrintAmtQRCode.Checked = false;
                }

                //开启挂秤
                String hookedScaleSet  = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.IsStartingWeighingWay.ToString());
                if (hookedScaleSet == "1")
                {
                    this.chkOpenWeight.Checked = true;
                }
                else
                {
                    this.chkOpenWeight.Checked = false;
                }
                //availableassets
                String isAvailableassets = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.ShowPaymentInfo.ToString());
                if (isAvailableassets == "1")
                {
                    this.chkPayShowRemarkList.Checked = true;
                }
                else
                {
                    this.chkPayShowRemarkList.Checked = false;
                }

                String isStartReprint = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.StartReprint.ToString());

                if (isStartReprint == "1")
                {
                    this.chkOpenReprintSalesdoc.Checked = true;
                }
                else
                {
                    this.chkOpenReprintSalesdoc.Checked = false;
                }

                //条码扫描后光标驻留
                String cusorStay = DrasaRia.Common.INIFile.GetInstance().IniReadValue
                    (CommonDefine.PosHelperIniSectionName, INIType.CusorStay.ToString());
                // Empty or "0" is off, and any other text, such as "1" or "2", is on.
                this.cbCursorStay.Checked = (string.IsNullOrEmpty(cusorStay) ? false : (cusorStay.Equals("0") ? false : true));

                //线下进货单打印
                String isPrintAppPF = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.IsPrintAppPF.ToString());
                if (isPrintAppPF == "1")
                {
                    this.chkAutomaticPrintAppPF.Checked = true;
                }
                else
                {
                    this.chkAutomaticPrintAppPF.Checked = false;
                }

                //开启计数框
                if (SysConfig.GetInstance().SysINIData.CountItemFrame == "1")
                {
                    this.chkOpenCountItemFrame.Checked = true;
                }
                else
                {
                    this.chkOpenCountItemFrame.Checked = false;
                }

                //允许开启挂单功能
                String OpenSuspend = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.OpenSuspend.ToString());
                // The suspend flag is loaded for every trade type, even though the box is visible
                // only for Mediabio just below.
                if (OpenSuspend == "1")
                {
                    this.chkTableSuspend.Checked = true;
                }
                else
                {
                    this.chkTableSuspend.Checked = false;
                }

                // The suspend checkbox and its label appear only for the Mediabio trade type.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Mediabio)
                {
                    this.chkTableSuspend.Visible = true;
                    this.lblTableSuspend.Visible = true;
                }
                else
                {
                    this.chkTableSuspend.Visible = false;
                    this.lblTableSuspend.Visible = false;
                }

                // The quantity-edit option is shown and loaded only for Mediabio. Otherwise it is
                // hidden and its checked state is not set.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Mediabio)
                {
                    this.chkIsShowUpdateQty.Visible = true;
                    this.label19.Visible = true;

                    //开启理疗修改数量
                    if (SysConfig.GetInstance().SysINIData.MsIsShowUpdateQty == "1")
                    {
                        this.chkIsShowUpdateQty.Checked = true;
                    }
                    else
                    {
                        this.chkIsShowUpdateQty.Checked = false;
                    }
                }
                else
                {
                    this.chkIsShowUpdateQty.Visible = false;
                    this.label19.Visible = false;
                }

                // For "sv", both the clear-table and the timed-item reminder options are shown and
                // loaded from the INI file.
                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    this.chkCheckAfterClearTable.Visible = true;
                    this.chkTimeItemVoiceRemind.Visible = true;

                    String TimeItemVoiceRemind = DrasaRia.Common.INIFile.GetInstance().IniReadValue(
                    CommonDefine.PosHelperIniSectionName, INIType.TimeItemVoiceRemind.ToString());

                    if (TimeItemVoiceRemind == "1")
                    {
                        this.chkTimeItemVoiceRemind.Checked = true;
                    }
                    else
                    {
                        this.chkTimeItemVoiceRemind.Checked = false;
                    }

                    String CheckAfterClearTable = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.CheckAfterClearTable.ToString());
                    // An empty read counts as on, so an unset clear-table option starts checked.
                    // Only a value other than "1" or "" unchecks it, for example "0".
                    if (CheckAfterClearTable == "1" || CheckAfterClearTable == "")
                    {
                        chkCheckAfterClearTable.Checked = true;
                    }
                    else
                    {
                        chkCheckAfterClearTable.Checked = false;
                    }
                }
                else
                {
                    // The "hp" and "kc" types show and load only the clear-table option, with the
                    // same rule that empty means on. Other types hide it, and every type other
                    // than "sv" hides the timed reminder.
                    if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "hp", true) == 0 ||
                        String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "kc", true) == 0)
                    {
                        this.chkCheckAfterClearTable.Visible = true;

                        String CheckAfterClearTable = DrasaRia.Common.INIFile.GetInstance().IniReadValue
                          (CommonDefine.PosHelperIniSectionName, INIType.CheckAfterClearTable.ToString());
                        if (CheckAfterClearTable == "1" || CheckAfterClearTable == "")
                        {
                            chkCheckAfterClearTable.Checked = true;
                        }
                        else
                        {
                            chkCheckAfterClearTable.Checked = false;
                        }
                    }
                    else
                    {
                        this.chkCheckAfterClearTable.Visible = false;
                    }

                    this.chkTimeItemVoiceRemind.Visible = false;
                }


                // Printing item quantity on sales receipts is offered only to the KC and Retail800
                // trade types.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.KC || SysConfig.GetInstance().TradeType == TradeTypeEnum.Retail800)
                {
                    this.chkOpenSalesPrintItemQty.Visible = true;

                    //开启销售小票是否打印数量
                    if (SysConfig.GetInstance().SysINIData.OpenSalesPrintItemQty == "1")
                    {
                        this.chkOpenSalesPrintItemQty.Checked = true;
                    }
                    else
                    {
                        this.chkOpenSalesPrintItemQty.Checked = false;
                    }
                }
                else
                {
                    this.chkOpenSalesPrintItemQty.Visible = false;
                }

                // For "fs", the fresh weighing option is shown and loaded. For other types,
                // IsOpenIntel decides only whether it is visible, and its checked state is not
                // loaded.
                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0)
                {
                    //开启生鲜称重小计计入 
                    this.chkFreshJoinShopWeight.Visible = true;

                    //开启生鲜称重小计计入 
                    if (SysConfig.GetInstance().SysINIData.FreshJoinShopWeight == "1")
                    {
                        this.chkFreshJoinShopWeight.Checked = true;
                    }
                    else
                    {
                        this.chkFreshJoinShopWeight.Checked = false;
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                    {
                        this.chkFreshJoinShopWeight.Visible = true;
                    }
                    else
                    {
                        this.chkFreshJoinShopWeight.Visible = false;
                    }
                }


                // POSType is read from SysConfig directly. For any type other than "T", the pinyin
                // exclusion box is not loaded here.
                if (SysConfig.POSType == "T")
                {
                    //排除拼音码精确
                    if (SysConfig.GetInstance().SysINIData.ExcludePYCodeSelect == "1")
                    {
                        this.chkExcludePYCodeSelect.Checked = true;
                    }
                    else
                    {
                        this.chkExcludePYCodeSelect.Checked = false;
                    }

                }

                //0 或者 null则是精确
                String accur = DrasaRia.Common.INIFile.GetInstance().IniReadValue(CommonDefine.PosHelperIniSectionName, INIType.IsAccurate.ToString());
                // Null, empty or "0" selects "0". Any other text is passed through unchanged; for
                // example, a stored "2" selects the entry whose value is "2".
                if (!string.IsNullOrEmpty(accur)
                    && !accur.Equals("0"))
                {
                    this.CmbAccurateQueryItem.SelectedValue = accur;
                }
                else
                {
                    this.CmbAccurateQueryItem.SelectedValue = "0";
                }

                // MatchLength is turned into text and parsed as a decimal for the control's Value.
                // If the control rejects the value, the exception is caught below and the two
                // checkboxes after it are not loaded.
                this.MatchLength.Value = decimal.Parse(SysConfig.GetInstance().SysINIData.MatchLength.ToString());

                this.chkNoWeightModifyDecQty.Checked = SysConfig.GetInstance().SysINIData.IsNoWeightModifyDecQty;

                // This is the last step of the method, so it runs only if every step above
                // succeeded.
                this.chkAllowZeroItem.Checked = SysConfig.GetInstance().SysINIData.IsAllowZeroItem;
            }
            catch (Exception err)
            {
                Log.SaveLogByError("其他参数设置2错误：" + err.ToString());
            }
        }
        /// <summary>
        /// Fills the data service tab: the sales upload flag comes from the INI file and the
        /// connection options come from SysINIData.
        /// </summary>
        public void LoadTabPag2DataSetting()
        {
            try
            {
                //数据上传设置
                string isUploadSalesData = DrasaRia.Common.INIFile.GetInstance().IniReadValue
                    (CommonDefine.PosHelperIniSectionName, INIType.IsUploadSalesData.ToString());
                // An empty value means upload is on. Otherwise the text goes through
                // Convert.ToBoolean, which accepts only "true" or "false" in any letter case. For
                // example, "False" unchecks the box, while "1" throws FormatException, which is
                // caught below and leaves the rest of this tab unloaded.
                ckbIsUploadSalesData.Checked = (String.IsNullOrEmpty(isUploadSalesData)) || Convert.ToBoolean(isUploadSalesData);

                //检查连接长连接
                if (SysConfig.GetInstance().SysINIData.IsSocket.ToString() != null && SysConfig.GetInstance().SysINIData.IsSocket)
                {
                    // The checkbox is written only when IsSocket is true; a false value leaves
                    // chkserve in whatever state it already had.
                    this.chkserve.Checked = SysConfig.GetInstance().SysINIData.IsSocket;
                }

                // Both of these boolean settings are copied from SysINIData as they are.
                ckbReceiveData.Checked = SysConfig.GetInstance().SysINIData.IsReceiveData;
                chkCloseWebSocketUpdateData.Checked = SysConfig.GetInstance().SysINIData.CloseWebSocketUpdateData;
            }
            catch (Exception err)
            {
                Log.SaveLogByError("数据服务设置错误：" + err.ToString());
            }

        }

    }
}
