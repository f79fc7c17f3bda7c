/*
 * Handles the login form's start-up and login flow for the POS client. InitSysParam copies the
 * loaded common parameter record into the SysConfig, CommonParam and APICommonData singletons,
 * starts the print templates and may start a string overlay device. InitElec then reads the
 * hardware config that InitSysParam stored. The login button runs a chain of gates: cloud expiry
 * warning, account type, terminal activation and clock checks, then LoginFilter and LoginSys. The
 * handover methods share the checkMsg and isClose fields: SvYunGetHandOverStatus queries the cloud
 * and leaves its message in checkMsg, and SvYunCheckHandover reads that message to choose its
 * prompts.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Common.DrasaRiaBarCode;
using DrasaRia.Device.Printer;
using DrasaRia.GoodTraffic;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmLogin : BaseForm
    {
        #region 初始化系统设置参数
        /// <summary>
        /// 初始化系统设置参数
        /// </summary>
        private void InitSysParam()
        {
            // Everything below depends on this record. A null result skips every assignment, shows
            // an error and returns before the overlay block runs, so SysConfig keeps whatever
            // values it held before.
            CommonParamMaster com = CommonParamBLL.GetInstance().GetModel(SysConfig.GetInstance().SysINIData);

            #region 初始公共参数
            if (com != null)
            {
                //高级设置
                SysConfig.GetInstance().G_AdvanceSetting = com.AdvanceSettings;
                //高级设置--交班入口
                SysConfig.GetInstance().NeedHandover = com.NeedHandover;
                //高级设置--会员入口
                SysConfig.GetInstance().ShowCustomerPanel = com.ShowCustPanel;
                //高级设置--打印小票
                SysConfig.GetInstance().HOIsNeedPrint = com.HOIsNeedPrint;
                //高级设置--钱箱
                SysConfig.GetInstance().OpenPettyCash = com.OpenPettyCash;

                // A missing hardware section is replaced by a default object, so the scale field
                // reads below get defaults instead of throwing. This same object is the one later
                // stored in G_hardwareConfig.
                if (com.hardwareConfig == null)
                    com.hardwareConfig = new HardwareSettingMaster();
                //电子秤前缀
                SysConfig.ElecPrefixItem = com.hardwareConfig.LinkElecPrefixItem;
                //条码规则
                SysConfig.ElecBarRule = com.hardwareConfig.LinkElecBarRule;
                //电子秤金额字段
                SysConfig.LinkElecJEPlace = com.hardwareConfig.LinkElecJEPlace;
                //电子秤重量字段
                SysConfig.LinkElecZLPlace = com.hardwareConfig.LinkElecZLPlace;
                //电子秤金额字段起始位置
                SysConfig.LinkElecJEPlaceS = com.hardwareConfig.LinkElecJEPlaceS;
                //电子秤重量字段起始位置
                SysConfig.LinkElecZLPlaceS = com.hardwareConfig.LinkElecZLPlaceS;
                //电子秤折扣字段
                SysConfig.LinkElecDiscount = com.hardwareConfig.LinkElecDiscount;
                //电子秤金额乘数
                SysConfig.ElecJeMult = com.hardwareConfig.LinkElecJeMult;
                // DisplayUnit is overwritten from the local INI data, so the machine's own setting
                // replaces the value from the loaded record.
                com.hardwareConfig.DisplayUnit = SysConfig.GetInstance().SysINIData.DisPlayUnit;

                // A default UI section is put in place so IsNormalOrWhole can be read; this object
                // is the one later stored in G_uiConfig.
                if (com.uiConfig == null)
                    com.uiConfig = new UISettingMaster();
                //获取是否批卡和批量模式升降状态
                SysConfig.GetInstance().IsNormalOrWhole = com.uiConfig.IsNormalOrWhole;
                //获得当前会员挂帐首次积分记录
                SysConfig.GetInstance().G_CustCatePointRules = SysConfig.GetInstance().GetCustCatePointRules();
                //单据设置
                SysConfig.GetInstance().G_StockflowConfig = com.stockflowConfig;
                //支付表默认写库额度比率
                SysConfig.GetInstance().payCardRatio = DataParse.GetDecimal(com.payCardRatio);
                // Copied as is, with no null or format check, unlike payCardRatio just above,
                // which goes through DataParse.GetDecimal.
                SysConfig.GetInstance().custForegift = com.custForegift;

                //添加属性判断是否使用钱箱收银
                SysConfig.GetInstance().CustOpenSalesCash = com.CustOpenSalesCash;
                //添加属性记录是否获取辅助单位价格
                SysConfig.GetInstance().doRPriceRate = com.doRPriceRate;
                //添加属性判断是否启用采购进货计量计价
                SysConfig.GetInstance().openPurStsUnit = com.openPurStsUnit;
                //添加属性判断是否启用切换供应商采购
                SysConfig.GetInstance().openStockPurVendor = com.openStockPurVendor;

                //会员卡自编码设置
                SysConfig.GetInstance().G_CustCodeSelfNumConfig = com.custCodeSelfNumConfig;
                SysConfig.GetInstance().bkDefaultPrice = com.bkDefaultPrice;
                //扫码付款之前需要校验会员支付状态
                SysConfig.GetInstance().custCheckPay = string.Compare(com.custCheckPay, "1", true) == 0 ? true : false;
                SysConfig.GetInstance().G_LinkagesConfig = com.LinkagesConfig;
                // Uses the same rule as custCheckPay: only the text "1" enables the check.
                SysConfig.GetInstance().custChkOpenIdPay = string.Compare(com.custChkOpenIdPay, "1", true) == 0 ? true : false;
                SysConfig.GetInstance().custChkABXFJPay = string.Compare(com.custChkABXFJPay, "1", true) == 0 ? true : false;
                //会员储值比例
                SysConfig.GetInstance().CustRecRate = com.CustRecRate;
                SysConfig.GetInstance().openYFKCust = com.bYFKCust;
                //押金代码与押金金额
                SysConfig.GetInstance().YJItem = com.yJItems;
                //倒瓶代码与倒瓶金额
                SysConfig.GetInstance().DBItem = com.dBItems;
                //共享还餐开关参数
                SysConfig.GetInstance().BaseDBOnOff = com.baseDBOnOff;
                //共享开关参数
                SysConfig.GetInstance().BaseShareNo = com.baseShareNo;
                SysConfig.GetInstance().BaseShareNoParam = com.baseShareNoParam;
                SysConfig.GetInstance().BaseMealNoCheckRule = com.baseMealNoCheckRule;
                SysConfig.GetInstance().iSRepOrder = com.iSRepOrder;

                //是否发送条码秤流水号
                SysConfig.GetInstance().SendDownMealNo = com.baseSendDownMealNo;

                // The && short-circuits, so a null LinkagesConfig gives false without reading
                // custRechargeIsPBank. With a config whose custRechargeIsPBank is "1", the flag
                // becomes true.
                APICommonData.GetInstance().isCustRechargeIsPBank = (com.LinkagesConfig != null) &&
                                                                    (string.Compare(com.LinkagesConfig.custRechargeIsPBank, "1", true) == 0) ? true : false;
                // Follows the same null-then-"1" rule as the line above, applied to
                // StockflowSetting.stockOrderTemplate.
                APICommonData.GetInstance().isStockOrderTemplate = (com.StockflowSetting != null) &&
                                                                    (string.Compare(com.StockflowSetting.stockOrderTemplate, "1", true) == 0) ? true : false;

                //零售积分配置
                if (com.custPointConfig != null)
                    SysConfig.GetInstance().G_CustPointConfig = com.custPointConfig;
                else
                    SysConfig.GetInstance().G_CustPointConfig = new CustPointMaster();

                //会员配置
                if (com.CustomerSetting != null)
                    CommonParam.GetInstance().G_CustomerSetting = com.CustomerSetting;

                //打印配置
                if (com.printerConfig != null)
                {
                    SysConfig.GetInstance().G_PrintSettingConfig = com.printerConfig;
                }
                else
                    SysConfig.GetInstance().G_PrintSettingConfig = new PrinterSettingMaster();

                //收银机硬件配置
                if (com.hardwareConfig != null)
                {
                    SysConfig.GetInstance().G_hardwareConfig = com.hardwareConfig;
                }
                else
                    SysConfig.GetInstance().G_hardwareConfig = new HardwareSettingMaster();

                //界面显示设置
                if (com.uiConfig != null)
                {
                    SysConfig.GetInstance().G_uiConfig = com.uiConfig;
                }
                else
                    SysConfig.GetInstance().G_uiConfig = new UISettingMaster();

                //支付配置
                if (com.payConfig != null)
                {
                    SysConfig.G_payConfig = com.payConfig;
                }
                else
                    SysConfig.G_payConfig = new PaySettingMaster();

                //标签配置
                if (com.labelConfig != null)
                {
                    // The four compatibility-mode flags below are taken from the local INI data,
                    // not from the loaded record. They use an exact, case-sensitive == "1" test,
                    // unlike the string.Compare checks above.
                    SysConfig.GetInstance().G_LabelConfig = com.labelConfig;
                    SysConfig.GetInstance().G_LabelConfig.TagLabelCompatibleMode = SysConfig.GetInstance().SysINIData.TagLabelCompatibleMode == "1" ? true : false;
                    SysConfig.GetInstance().G_LabelConfig.LabelCompatibleMode = SysConfig.GetInstance().SysINIData.LabelCompatibleMode == "1" ? true : false;
                    SysConfig.GetInstance().G_LabelConfig.PrepackLabelCompatibleMode = SysConfig.GetInstance().SysINIData.PrepackLabelCompatibleMode == "1" ? true : false;
                    SysConfig.GetInstance().G_LabelConfig.AmtLabelCompatibleMode = SysConfig.GetInstance().SysINIData.AmtLabelCompatibleMode == "1" ? true : false;
                }
                else
                    SysConfig.GetInstance().G_LabelConfig = new LabelSettingMaster();
                //基础参数配置
                if (com.baseParamConfig != null)
                {
                    SysConfig.GetInstance().G_BaseParamConfig = com.baseParamConfig;
                }
                else
                    SysConfig.GetInstance().G_BaseParamConfig = new BaseParamMaster();

                //条码设置
                if (com.itemCodeConfig != null)
                {
                    SysConfig.GetInstance().G_ItemCodeConfig = com.itemCodeConfig;
                }
                else
                    SysConfig.GetInstance().G_ItemCodeConfig = new ItemCodeMaster();

                //自编码设置
                if (com.selfNumConfig != null)
                {
                    SysConfig.GetInstance().G_SelfNumConfig = com.selfNumConfig;
                }
                else
                    SysConfig.GetInstance().G_SelfNumConfig = new SelfNumMaster();

                if (com.screenAdsTunOffConfig != null)
                {
                    SysConfig.GetInstance().G_ScreenAdsTunOffConfig = com.screenAdsTunOffConfig;
                }
                else
                    SysConfig.GetInstance().G_ScreenAdsTunOffConfig = new ScreenAdsTunOffMaster();

                // Unlike the other sections, a missing invoice config stays null rather than
                // getting a default object, so readers of InvoiceConfig must check for null.
                if (com.InvoiceConfig != null)
                {
                    SysConfig.GetInstance().InvoiceConfig = com.InvoiceConfig;
                }
                else
                    SysConfig.GetInstance().InvoiceConfig = null;

                //云下传机器的标签设置
                string value343 = INIFile.GetInstance().IniReadValue("POS", INIType.小票标签种类.ToString());
                // Two local INI values from the POS section can override the label and tag
                // templates chosen in the loaded record.
                string value345 = INIFile.GetInstance().IniReadValue("POS", INIType.当前吊牌的种类.ToString());

                // A non-empty INI value replaces the template from the record; an empty or missing
                // one keeps it.
                SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate = String.IsNullOrEmpty(value345) ? SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate : value345;
                // Only T0, T1, T2 and T99 are accepted. For example, an INI value of "T5" is
                // replaced by "T0", while an empty INI value with a record value of "T2" keeps
                // "T2".
                if (SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T0" && SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T1" &&
                    SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T2" && SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T99")
                    SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate = "T0";

                // Follows the same override rule as the tag template, using the label value read
                // from the INI.
                SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = String.IsNullOrEmpty(value343) ? SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate : value343;
                // Any label code outside L0, L99 and L99_1 to L99_4 falls back to "L0". The check
                // must run before InitTemplate so that only accepted codes are passed on.
                if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L0" && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99" &&
                    SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_1" && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_2" &&
                    SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_3" && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_4")
                    SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = "L0";

                // Initializes the print templates from this fixed list plus the two checked
                // selections. The pre-pack label entry uses the record's CurSelectPreLabel if it
                // is non-empty, else the INI PrintCurSelectPreLabel, else "L100".
                PTemplateManager.GetInstance().InitTemplate(new string[] {
                    "S0",
                    "H0",
                    "C0",
                    "E0",
                    SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate,
                    SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate,
                    "B0",
                    String.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel) ? String.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel) ? 
                        "L100" : SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel : SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel,
                    "M0",
                    "M100"
                    });

                // G_BaseParamConfig is never null at this point, because the branch above sets it
                // either to the record's section or to a new BaseParamMaster.
                this.FreeLogin = SysConfig.GetInstance().G_BaseParamConfig.FreeLogin;
                //收银打印重量小数格式
                CommonParam.GetInstance().PrintWeightFormatting = SysConfig.GetInstance().SysINIData.PrintWeightFormatting;
                // These two Convert.ToInt32 calls are outside the try below. A value that is not a
                // number throws out of InitSysParam, and the later assignments then do not run.
                CommonParam.GetInstance().PlayVoiceVolumeValue = System.Convert.ToInt32(SysConfig.GetInstance().SysINIData.PayPlayVoiceVolume);
                CommonParam.GetInstance().PlayingTime = System.Convert.ToInt32(SysConfig.GetInstance().SysINIData.PayVoicePlayingTime);
                CommonParam.GetInstance().SelectVoiceName = SysConfig.GetInstance().SysINIData.VoiceSelectTypeName;
                CommonParam.GetInstance().VolumeInputDevices = SysConfig.GetInstance().SysINIData.VolumeInputDevices;
            }
            else
            {
                // Shows the error to the user, writes an error log and returns, skipping the
                // string overlay start-up.
                DrasaRiaMessageBox.ShowMsg("系统参数设置数据异常.", "系统设置");
                Log.SaveLogByError("系统参数设置数据异常.");
                return;
            }

            #endregion

            #region 初始字符叠加插件

            // A failure anywhere in the overlay start-up, including a bad port string, is only
            // logged, so the login form continues without the overlay.
            try
            {
                // Both INI flags must be exactly "1" for the overlay connection to be opened.
                if (SysConfig.GetInstance().SysINIData.StrOverlayType == "1"
                    && SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                {
                    string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                    // uint.Parse throws on an empty, negative or non-numeric port; the catch below
                    // logs it.
                    uint port = uint.Parse(SysConfig.GetInstance().SysINIData.StrOverlayPort);
                    Log.SaveLogByBusiness("开启迪杰字符叠加连接ip:" + ip + ",端口:" + port);
                    // The socket start-up call runs before initWfSDK receives the address and
                    // port.
                    OSDStrOverlay.Socket_WSAStartup();
                    OSDStrOverlay.initWfSDK(ip, port);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("迪杰字符叠加器开启失败:" + ex);
            }

            #endregion
        }

        #endregion
        /// <summary>
        /// 初始化电子秤数据
        /// </summary>
        private void InitElec()
        {
            //生成PluPath
            BarCodeScale.GetInstance().CreatePluPath(SysConfig.GetInstance().StoreSysCodeIsNull, SysConfig.GetInstance().G_StoreInfo.StoreVersionType);
            //电子秤dll类
            ScaleCategory SC = ScaleCategory.GetInstance();
            // BrandType comes from G_hardwareConfig, which InitSysParam assigns, so this method
            // relies on InitSysParam having run first.
            SC.CopyElecDll(SysConfig.GetInstance().G_hardwareConfig.BrandType);
            SC.CopyBarDll();
        }

        #region 关闭按钮
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close button exits the whole application, not only this form.
            CommonFormSet.CloseSoft();
        }
        #endregion

        #region 登录按钮
        /// <summary>
        /// Each gate that fails returns early. The expiry notice only warns and lets login
        /// continue, while the clock checks also close the application. Login itself runs only when
        /// LoginFilter returns true.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            //使用云情况下,如果到期后15天,给与提示
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                // The expiry check runs only when both the expiry time and StoreSysCode are
                // present.
                string expireTime = SysConfig.GetInstance().G_StoreInfo.ExpiretionTime;
                if (!string.IsNullOrEmpty(expireTime) && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    DateTime time = ConvertData.GetDateTimeValue(expireTime);
                    DateTime expire = DateTime.Today;
                    expire = expire.AddDays(15);
                    // Warns when the expiry date falls on or before today plus 15 days. For
                    // example, with expiry 10 days away, today+15 is past it and the warning
                    // shows; a date already past also triggers it.
                    if (expire.Date >= time.Date)
                    {
                        // The text shows SysConfig's own ExpiretionTime property, and login
                        // continues after the message.
                        DrasaRiaMessageBox.ShowMsg(string.Format("店铺于：" + SysConfig.GetInstance().ExpiretionTime + " 到期，届时将无法使用云端功能，请尽快续费！"), (int)CommonMsg.售票提醒);
                    }
                }
            }
            //总帐户模式不允许登录收银机
            if (SysConfig.GetInstance().G_StoreInfo.StoreType == "2" && !SysConfig.GetInstance().SysINIData.IsAllowParentLogin)
            {
                // Store type "2" is refused unless the local INI data sets IsAllowParentLogin.
                DrasaRiaMessageBox.ShowMsg(string.Format("总帐户不允许登录收银端."), (int)CommonMsg.售票失败);
                return;
            }
            //--门店设置-->终端收银机信息开启状态才允许登录.
            if (SysConfig.GetInstance().G_StoreInfo.StoreType == "1" && SysConfig.POSType != "B" &&
                !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) &&
                SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.IndustryGoodsV1
                && SysConfig.GetInstance().G_StoreInfo.isCheckPos == "1")//--查询门店开启审核终端
            {
                // The cloud server time is used when it is known; otherwise local midnight today
                // is used.
                DateTime currTime = YunServerTime == null ? DateTime.Today : YunServerTime.Value;
                DateTime create = DataParse.GetDateTime(SysConfig.GetInstance().G_StoreInfo.CreatedTime);
                create = create.Date;
                // The terminal check applies only once today is more than 31 days past the store's
                // creation date; a store created 10 days ago skips it. Short-circuiting means
                // CheckPosIdValid is called only after that grace period, and FreeDevice bypasses
                // the block.
                if (create.AddDays(31) < currTime && !CheckPosIdValid(SysConfig.POSId, currTime) && !this.FreeDevice)
                {
                    // The message shows the POS id and returns without logging in.
                    DrasaRiaMessageBox.ShowMsg(string.Format("收银机编号:{0}未启用,请到云后台->设置->店铺管理->收银机终端开启.", SysConfig.POSId), (int)CommonMsg.售票失败);
                    return;
                }
            }

            // POS type "B" switches the barcode type flag to numeric entry.
            if (SysConfig.POSType == "B")
            {
                //当登录盲点时设置条码类型登录--数字.
                APICommonData.GetInstance().POSBarCodeType = true;
            }
            //1.检查系统时间,使用本地时间和最后日志时间比较
            DateTime? lasttime = BLog.GetInstance().GetSysMinTime();
            // SysMinTime from the application config is the earliest date the local clock may
            // show, used only in the non-IsTimeLimit branch below.
            string curtime = ConfigurationManager.AppSettings["SysMinTime"].ToString();

            // When IsTimeLimit is off, login fails if the last logged time is later than today or
            // today is earlier than SysMinTime. When it is on, login fails if the local clock is
            // more than a day away from the last logged time in either direction.
            if (!SysConfig.GetInstance().G_BaseParamConfig.IsTimeLimit)
            {
                // A null lasttime makes this lifted comparison false, so having no log history
                // passes the check.
                if (lasttime > DateTime.Today)
                {
                    MessageBox.Show(string.Format("本地电脑时间[{0}]有误 " + System.Environment.NewLine + "请校正后重新登录系统.", Utils.CDTToStringByMillisecond), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CommonFormSet.CloseSoft();
                    return;
                }

                if (!string.IsNullOrEmpty(curtime))
                {
                    string message = string.Format("当前系统时间{0}错误,请校准系统时间后再次启动软件.", Utils.CurrentDateTimeToString);
                    DateTime time1;
                    // If parsing fails, TryParse leaves time1 as DateTime.MinValue, so an
                    // unreadable SysMinTime never blocks login.
                    DateTime.TryParse(curtime, out time1);
                    DateTime time2;
                    DateTime.TryParse(Utils.CurrentDateToString, out time2);
                    //如果当前时间小于最后操作数据库时间,可能修改了时间
                    if (time2 < time1)
                    {
                        MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CommonFormSet.CloseSoft();
                        return;
                    }
                }
            }
            else
            {
                // A null lasttime becomes DateTime.MinValue here and fails the check.
                // TimeSpan.Days truncates, so a gap of 1 day 23 hours gives 1 and passes, while 2
                // days gives 2 and fails.
                if (Math.Abs(lasttime.GetValueOrDefault().Subtract(DateTime.Now).Days) > 1)
                {
                    MessageBox.Show(string.Format("本地电脑时间[{0}]有误 " + System.Environment.NewLine + "请校正后重新登录系统.", Utils.CDTToStringByMillisecond)
                        , "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CommonFormSet.CloseSoft();
                    return;
                }
            }

            // LoginSys runs only when LoginFilter approves.
            if (!LoginFilter())
                return;

            LoginSys();
        }
        #endregion

        #region 检查收银机是否有效
        /// <summary>
        /// 检查收银机是否有效,终端收银机开启状态必须有效.
        /// </summary>
        /// <param name="posId">收银机号</param>
        /// <param name="yunDate">云时间</param>
        /// <returns>返回检查结果</returns>
        private bool CheckPosIdValid(string posId, DateTime yunDate)
        {
            //--查询终端收银机开启状态,
            bool isValid = false;
            // No record for the POS id leaves the result false.
            POSClientMaster posClient = POSClientBLL.GetInstance().GetModelByPOSId(posId);
            if (posClient != null)
            {
                // Client type "0" is valid only while isActive is 1; an inactive type-"0" terminal
                // falls through and stays invalid.
                if (posClient.isActive == 1 && posClient.clientType == "0")
                {
                    isValid = true;
                }
                else if (posClient.clientType == "1" && !string.IsNullOrEmpty(posClient.clientExpire))
                {
                    // This starting value is always overwritten by TryParse, which sets MinValue
                    // on failure. The inner check uses only the parse result, so an unreadable
                    // expiry stays invalid.
                    DateTime client = DateTime.Now;
                    if (DateTime.TryParse(posClient.clientExpire, out client))
                    {
                        // Dates only are compared, so a terminal expiring on the same day as the
                        // cloud date is still valid. Client types other than "0" and "1" are
                        // always invalid.
                        if (client.Date >= yunDate.Date)
                            isValid = true;
                    }
                }
            }
            return isValid;
        }

        #endregion

        #region 云交班是否开启

        /// <summary>
        /// 云交班是否开启
        /// </summary>
        /// <returns>返回交班结果,true:开启,false:未开启</returns>
        private bool SvYunCheckHandover()
        {
            // Stays true unless a branch below clears it, so a pending handover owned by the
            // logged-in staff member passes without any prompt.
            bool isHandOver = true;
            //已经登陆后判断
            if (SvYunGetHandOverStatus())
            {
                // After a true status, the handover data is saved. If that leaves isClose set,
                // login is refused with checkMsg, or with a generic message when checkMsg is empty
                // or equals the 29090 code.
                SvYunAutoSaveHandoverData();
                if (isClose)
                {
                    if (!string.IsNullOrEmpty(checkMsg) && checkMsg != "29090")
                    {
                        DrasaRiaMessageBox.ShowMsg(checkMsg);
                        return false;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("获取交班信息失败!");
                        return false;
                    }
                }
            }
            else
            {
                // Only the 29090 code stored by SvYunGetHandOverStatus leads to the handover
                // prompts; any other failure returns false at the else below.
                if (!string.IsNullOrEmpty(checkMsg) && checkMsg == "29090")
                {
                    // StaffId here was filled from the pending handover record, and the ids are
                    // compared case-insensitively.
                    if (string.Compare(SysConfig.GetInstance().StaffId, SysConfig.GetInstance().G_LoginStaff.Id, true) != 0)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("用户[{0}]未交班，必须交班才允许使用系统，你是否代替交班继续。", SysConfig.GetInstance().StaffName), "温馨提示")
                            == System.Windows.Forms.DialogResult.No)
                        {
                            // Declining sets checkMsg to "Cancel", so the caller can tell that the
                            // user refused from a failed check.
                            checkMsg = "Cancel";
                            isHandOver = false;
                        }
                        else if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))
                        {
                            //----------生活服务行业判断
                            using (FrmHandOver frm = new FrmHandOver(true))
                            {
                                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                frm.TopMost = true;
                                // Cancel refuses login. OK saves the handover again and refuses
                                // login if isClose is then set. Yes closes this login form while
                                // the result stays true.
                                frm.ShowDialog();
                                if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                                    isHandOver = false;
                                else if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    SvYunAutoSaveHandoverData();
                                    if (isClose)
                                        return false;
                                }
                                else if (frm.DialogResult == System.Windows.Forms.DialogResult.Yes)
                                {
                                    this.Close();
                                }
                            }
                        }
                        else if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)//是否设置用户的为盲交用户
                        {
                            // Blind-handover staff enter a cash amount on a keypad instead of
                            // seeing the handover form.
                            string message = "请输入盲交金额";
                            Log.SaveLogByBusiness("登录:生活服务行业判断有交班记录触发盲交1");
                            //--触发系统交班盲交,由盲交触发下传到云端.
                            using (FrmHandKeyBoard frmkeyboard = new FrmHandKeyBoard(message))
                            {
                                frmkeyboard.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                                frmkeyboard.ShowInTaskbar = false;
                                frmkeyboard.TopMost = true;
                                frmkeyboard.ShowDialog();
                                if (frmkeyboard.DialogResult == System.Windows.Forms.DialogResult.Yes)
                                {
                                    decimal cashAmt = frmkeyboard.ReturnValue;
                                    // The amount is stored in SysConfig.inputAmt first, so it is
                                    // in place when btnExisSys_Click runs on the hidden handover
                                    // form.
                                    SysConfig.GetInstance().inputAmt = cashAmt;
                                    //交班数据
                                    FrmHandOver handform = new FrmHandOver();
                                    handform.btnExisSys_Click(null, null);
                                    handform.Hide();
                                    handform.Close();
                                    SvYunAutoSaveHandoverData();//触发下载云交班数据
                                }
                                else if (frmkeyboard.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    // OK from the keypad closes the login form. Any other result
                                    // besides Yes refuses login.
                                    this.Close();
                                }
                                else
                                {
                                    isHandOver = false;
                                }
                            }
                        }
                        else
                        {
                            // Shows the same full handover dialog as the StaffCode "1001" branch,
                            // with the same handling of Cancel, OK and Yes.
                            using (FrmHandOver frm = new FrmHandOver(true))
                            {
                                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                frm.TopMost = true;
                                frm.ShowDialog();
                                if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                                    isHandOver = false;
                                else if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    SvYunAutoSaveHandoverData();
                                    if (isClose)
                                        return false;
                                }
                                else if (frm.DialogResult == System.Windows.Forms.DialogResult.Yes)
                                {
                                    this.Close();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A failed status without the 29090 code refuses login, and checkMsg keeps the
                    // reason.
                    isHandOver = false;
                }
            }
            return isHandOver;
        }

        #endregion

        #region 检查云交班

        /// <summary>
        /// 检查交班状态
        /// </summary>
        /// <returns>返回检查结果；true:开启；false:没有开启</returns>
        private bool SvYunGetHandOverStatus()
        {
            // When offline, this returns false without touching checkMsg, so checkMsg keeps
            // whatever value it held before.
            if (!GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("网络不在线，请尽快检查网络环境!"));
                return false;
            }

            //--检查是否需要交班.
            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            // The store id, POS id and StoreSysCode are joined into the query for the handover
            // check.
            string qry = string.Format("storeId={0}&posId={1}&storeSysCode={2}", this.StoreId, base.POSId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
            // The API call runs inside FrmWaiting's callback and assigns the captured rm. The
            // modal ShowDialog below waits for it, so rm is read only after the dialog closes.
            FrmWaiting frm = new FrmWaiting((sender, e) =>
            {
                rm = APITableBLL.checkPosHandoverh(qry);
            }, 30, "正在检查是否需要交班,请稍后...", false, true);
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // The waiting form's message is read before the form is disposed. A non-empty message
            // makes the check return false with that message.
            checkMsg = frm.Message;
            // Both timers are disposed and cleared before the form itself is disposed.
            frm._Timer.Dispose();
            frm._Timer = null;
            frm.timer1.Dispose();
            frm.timer1 = null;
            frm.Dispose();
            frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();//强迫GC回收
            if (!string.IsNullOrEmpty(checkMsg))
            {
                return false;
            }
            // A null result is reported as a network problem through checkMsg.
            if (rm == null)
            {
                checkMsg = "网络不在线，请尽快检查网络环境!.";
                return false;
            }
            else
            {
                // On failure, ErrorMessage is used first, then Data.msg; the one found is logged
                // and placed in checkMsg. With neither present, false is returned and checkMsg
                // stays empty.
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        Log.SaveLogByError(rm.ErrorMessage);
                        checkMsg = rm.ErrorMessage;
                        return false;
                    }
                    else if (!string.IsNullOrEmpty(rm.Data.msg))
                    {
                        Log.SaveLogByError(rm.Data.msg);
                        checkMsg = rm.Data.msg;
                        return false;
                    }
                    else
                        return false;
                }
                else
                {
                    if (rm.IsSuccess)
                    {
                        // Code "0" means the query succeeded. An empty errorCode returns true, and
                        // so does a data value of exactly "True" even when errorCode is set.
                        if (rm.Data.code.Equals("0"))
                        {
                            //此处返回没有交班数据true:不获得交班，true才继续操作
                            if (!string.IsNullOrEmpty(rm.Data.errorCode))
                            {
                                string returnValue = string.Empty;
                                if (!string.IsNullOrEmpty(rm.Data.data))
                                {
                                    returnValue = rm.Data.data;
                                }
                                if (returnValue != "True")//--返回True,收银机本地没有交班数据:检查交班.
                                {
                                    JsonFile<SvAPIHandOverH> jsonHandOver = new JsonFile<SvAPIHandOverH>();
                                    // The data text is parsed as the pending handover record. Its
                                    // id, staff id and staff name are what SvYunCheckHandover
                                    // compares with the logged-in staff and shows in its prompt.
                                    SvAPIHandOverH handOver = jsonHandOver.GetInstanceByStr(rm.Data.data);
                                    if (handOver != null)
                                    {
                                        SysConfig.GetInstance().HandoverHId = handOver.id;
                                        SysConfig.GetInstance().StaffId = handOver.staffId;
                                        SysConfig.GetInstance().StaffName = handOver.staffName;
                                    }
                                    // Only errorCode 29090 returns false and is stored in
                                    // checkMsg; any other errorCode still reaches the true return
                                    // below.
                                    if (rm.Data.errorCode == "29090")
                                    {
                                        checkMsg = rm.Data.errorCode;
                                        return false;
                                    }
                                }
                            }
                            return true;
                        }
                        else
                        {
                            // A code other than "0" returns false. Its msg, when present, is
                            // logged and stored in checkMsg.
                            if (!string.IsNullOrEmpty(rm.Data.msg))
                            {
                                Log.SaveLogByError(rm.Data.msg);
                                checkMsg = rm.Data.msg;
                            }
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        #endregion
    }
}
