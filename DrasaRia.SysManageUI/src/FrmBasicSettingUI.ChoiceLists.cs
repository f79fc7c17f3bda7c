/*
 * Fills the basic-settings form's drop-downs and saves its base options. InitForm binds fixed
 * key/text lists, the online payment methods read through PaymentBLL, and the video capture
 * devices. WinVoice and GetinputDevices fill the speech voice and audio device lists. The save
 * handler reads the selections, writes some values straight to the "POS" INI section and to
 * SysConfig's SysINIData, and passes the rest to ParamBLL.SaveBasicSetting. When that call
 * succeeds, the handler copies the values into SysConfig's G_BaseParamConfig and starts an upload
 * thread. The lists must be bound before saving, because the handler reads each combo's
 * SelectedValue and falls back to a default when it is empty.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI.Properties;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.Report;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using AForge.Video;
using AForge.Video.DirectShow;
using DrasaRia.AiManage;
using DrasaRia.Sockets;
using System.Resources;
using DrasaRia.StockManage.BLL;
using System.Threading;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI : BaseForm
    {

        /// <summary>
        /// Binds every option list as DictionaryEntry pairs. The key is what SelectedValue returns
        /// and what the save handler stores; the text is only shown. Because keys are written out
        /// explicitly, reordering entries does not change what a stored key means, but changing a
        /// key does.
        /// </summary>
        private void InitForm()
        {
            // Rounding modes for the order total. The save handler stores the key, and falls back
            // to "0" when nothing is selected.
            List<DictionaryEntry> round = new List<DictionaryEntry>();
            round.Add(new DictionaryEntry("0", "不抹零(1.225->1.23|1.625->1.63)"));
            round.Add(new DictionaryEntry("1", "抹掉零头角(1.22->1.00|1.66->1.00)"));
            round.Add(new DictionaryEntry("2", "抹掉零头分(1.22->1.20|1.66->1.60)"));
            round.Add(new DictionaryEntry("3", "四舍五入到元(1.22->1.00|1.66->2.00)"));
            round.Add(new DictionaryEntry("4", "四舍五入到角(1.22->1.20|1.66->1.70)"));
            round.Add(new DictionaryEntry("5", "舍到5角(1.22->1.00|1.62->1.50)"));
            round.Add(new DictionaryEntry("6", "现金抹掉零头分,移动支付不抹零"));
            round.Add(new DictionaryEntry("7", "现金四舍五入到角,移动支付不抹零"));
            this.comPayChange.DataSource = round;
            this.comPayChange.DisplayMember = "value";
            this.comPayChange.ValueMember = "key";

            // Rounding for single line amounts. Key "1" defers to the total-rounding mode chosen
            // above.
            List<DictionaryEntry> roundsingle = new List<DictionaryEntry>();
            roundsingle.Add(new DictionaryEntry("0", "不处理"));
            roundsingle.Add(new DictionaryEntry("1", "按总金额零头方式处理"));
            roundsingle.Add(new DictionaryEntry("2", "四舍五入到分(1.224->1.22|1.225->1.23)"));
            roundsingle.Add(new DictionaryEntry("3", "抹掉厘(1.224->1.22|1.225->1.22)"));
            this.cbbSingleRoundType.DataSource = roundsingle;
            this.cbbSingleRoundType.DisplayMember = "value";
            this.cbbSingleRoundType.ValueMember = "key";

            // Decimal places for quantities, keys "0" to "3". The save handler uses "2" when
            // nothing is selected.
            List<DictionaryEntry> qtyPoints = new List<DictionaryEntry>();
            qtyPoints.Add(new DictionaryEntry("0", "不保留小数"));
            qtyPoints.Add(new DictionaryEntry("1", "保留一位小数"));
            qtyPoints.Add(new DictionaryEntry("2", "保留二位小数"));
            qtyPoints.Add(new DictionaryEntry("3", "保留三位小数"));
            this.cmbQtyNumber.DataSource = qtyPoints;
            this.cmbQtyNumber.DisplayMember = "value";
            this.cmbQtyNumber.ValueMember = "key";

            // Decimal places for amounts, keys "0" to "4". This becomes PriceNumber in the
            // in-memory config after a successful save.
            List<DictionaryEntry> amtPoints = new List<DictionaryEntry>();
            amtPoints.Add(new DictionaryEntry("0", "不保留小数"));
            amtPoints.Add(new DictionaryEntry("1", "保留一位小数"));
            amtPoints.Add(new DictionaryEntry("2", "保留二位小数"));
            amtPoints.Add(new DictionaryEntry("3", "保留三位小数"));
            amtPoints.Add(new DictionaryEntry("4", "保留四位小数"));
            this.comOIAmtNumber.DataSource = amtPoints;
            this.comOIAmtNumber.DisplayMember = "value";
            this.comOIAmtNumber.ValueMember = "key";

            // Gives the four save buttons the same stretched blue background with no flat border.
            this.btnSaveBase.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSaveBase.FlatAppearance.BorderSize = 0;
            this.btnSaveBase.BackgroundImage = Properties.Resources.main_button_blue;
            this.btnSaveData.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSaveData.FlatAppearance.BorderSize = 0;
            this.btnSaveData.BackgroundImage = Properties.Resources.main_button_blue;
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.BackgroundImage = Properties.Resources.main_button_blue;
            this.btnSaveOther.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSaveOther.FlatAppearance.BorderSize = 0;
            this.btnSaveOther.BackgroundImage = Properties.Resources.main_button_blue;

            //默认支付方式
            List<PaymentMaster> list = PaymentBLL.GetInstance().GetModelList($@" and OnlinePay='1' and Disabled='0' and payCode not in ('YFK','YKT','XFJ','ADMD')", null);
            // The combo is bound only when the query returns rows. Otherwise it has no data
            // source, its SelectedValue stays empty, and the save handler falls back to "ZW".
            if (list != null && list.Count > 0)
            {
                this.cmbPayCode.DataSource = list;
                this.cmbPayCode.DisplayMember = "payName";
                this.cmbPayCode.ValueMember = "payCode";
            }
            //成本类型
            List<DictionaryEntry> lstSrouce = new List<DictionaryEntry>();
            // Cost methods. The save handler may append "201904" or "201905" to the last-purchase
            // and moving-average codes, so the stored CostType can be a comma-joined list rather
            // than a single key.
            lstSrouce.Add(new DictionaryEntry("201901", "按指定价格"));
            lstSrouce.Add(new DictionaryEntry("201902", "按最后一次进价"));
            lstSrouce.Add(new DictionaryEntry("201903", "按移动加权平均价"));
            this.cmbCostType.DataSource = lstSrouce;
            this.cmbCostType.DisplayMember = "value";
            this.cmbCostType.ValueMember = "key";

            // The key stores the position, not the number shown. Choosing "10" saves key "3".
            List<DictionaryEntry> aiTimeSource = new List<DictionaryEntry>();
            aiTimeSource.Add(new DictionaryEntry("0", "3"));
            aiTimeSource.Add(new DictionaryEntry("1", "5"));
            aiTimeSource.Add(new DictionaryEntry("2", "8"));
            aiTimeSource.Add(new DictionaryEntry("3", "10"));
            aiTimeSource.Add(new DictionaryEntry("4", "20"));
            this.cmbAiRequestTime.DataSource = aiTimeSource;
            this.cmbAiRequestTime.DisplayMember = "value";
            this.cmbAiRequestTime.ValueMember = "key";

            // Masking choices for how member codes are printed. Keys "0" to "4" run from no
            // masking to hiding the last six digits.
            List<DictionaryEntry> ddlCustCodePrintSource = new List<DictionaryEntry>();
            ddlCustCodePrintSource.Add(new DictionaryEntry("0", "20021001<正常显示>"));
            ddlCustCodePrintSource.Add(new DictionaryEntry("1", "20****01<隐藏中间四位>"));
            ddlCustCodePrintSource.Add(new DictionaryEntry("2", "2002****<隐藏后面4位>"));
            ddlCustCodePrintSource.Add(new DictionaryEntry("3", "2******1<隐藏中间六位>"));
            ddlCustCodePrintSource.Add(new DictionaryEntry("4", "20******<隐藏后面6位>"));
            this.ddlCustCodePrint.DataSource = ddlCustCodePrintSource;
            this.ddlCustCodePrint.DisplayMember = "value";
            this.ddlCustCodePrint.ValueMember = "key";

            List<DictionaryEntry> ddlCustVaguePrintSource = new List<DictionaryEntry>();
            ddlCustVaguePrintSource.Add(new DictionaryEntry("0", "13600001111<正常显示>"));
            ddlCustVaguePrintSource.Add(new DictionaryEntry("1", "136****1111<隐藏中间四位>"));
            ddlCustVaguePrintSource.Add(new DictionaryEntry("2", "1360000****<隐藏后面4位>"));
            ddlCustVaguePrintSource.Add(new DictionaryEntry("3", "136******11<隐藏中间六位>"));
            ddlCustVaguePrintSource.Add(new DictionaryEntry("4", "13600******<隐藏后面6位>"));
            this.ddlCustVaguePrint.DataSource = ddlCustVaguePrintSource;
            this.ddlCustVaguePrint.DisplayMember = "value";
            this.ddlCustVaguePrint.ValueMember = "key";

            // Key "2" makes the name follow the phone-number masking chosen in the list above.
            List<DictionaryEntry> ddlCustNamePrintSource = new List<DictionaryEntry>();
            ddlCustNamePrintSource.Add(new DictionaryEntry("0", "秦始皇<正常显示>"));
            ddlCustNamePrintSource.Add(new DictionaryEntry("1", "秦*皇<隐藏中间名字>"));
            ddlCustNamePrintSource.Add(new DictionaryEntry("2", "同会员电话隐私(名称与电话相同)"));
            this.ddlCustNamePrint.DataSource = ddlCustNamePrintSource;
            this.ddlCustNamePrint.DisplayMember = "value";
            this.ddlCustNamePrint.ValueMember = "key";

            //点滴AI视频设置
            List<DictionaryEntry> AiVideoSource = new List<DictionaryEntry>();
            // Enumerates the DirectShow video input devices into the videoDevices field. With no
            // camera the list stays empty, and the combo is bound to an empty source.
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            if (videoDevices.Count > 0)
            {
                for (int i = 0; i < videoDevices.Count; i++)
                {
                    // The key is the device's position in this enumeration. A stored key therefore
                    // points to whichever camera is at that index the next time devices are
                    // listed.
                    AiVideoSource.Add(new DictionaryEntry(i.ToString(), videoDevices[i].Name));
                }
            }
            this.cmbAIVideo.DataSource = AiVideoSource;
            this.cmbAIVideo.DisplayMember = "value";
            this.cmbAIVideo.ValueMember = "key";

            List<DictionaryEntry> cmbAiTTriggerType = new List<DictionaryEntry>();
            cmbAiTTriggerType.Add(new DictionaryEntry("0", "较快"));
            cmbAiTTriggerType.Add(new DictionaryEntry("1", "稳定"));
            this.cmbAiTriggerType.DataSource = cmbAiTTriggerType;
            this.cmbAiTriggerType.DisplayMember = "value";
            this.cmbAiTriggerType.ValueMember = "key";

            // The displayed counts run downward. Key "0" shows 5 and key "4" shows 1, so the
            // stored key is not the count itself.
            List<DictionaryEntry> DdlAiReturnItemQtySource = new List<DictionaryEntry>();
            DdlAiReturnItemQtySource.Add(new DictionaryEntry("0", "5"));
            DdlAiReturnItemQtySource.Add(new DictionaryEntry("1", "4"));
            DdlAiReturnItemQtySource.Add(new DictionaryEntry("2", "3"));
            DdlAiReturnItemQtySource.Add(new DictionaryEntry("3", "2"));
            DdlAiReturnItemQtySource.Add(new DictionaryEntry("4", "1"));
            this.cmbAiReturnItemQty.DataSource = DdlAiReturnItemQtySource;
            this.cmbAiReturnItemQty.DisplayMember = "value";
            this.cmbAiReturnItemQty.ValueMember = "key";

            List<DictionaryEntry> DdlVoiceType = new List<DictionaryEntry>();
            DdlVoiceType.Add(new DictionaryEntry("0", "播报品名"));
            DdlVoiceType.Add(new DictionaryEntry("1", "播报品名和重量"));
            DdlVoiceType.Add(new DictionaryEntry("2", "播报品名和单价"));
            DdlVoiceType.Add(new DictionaryEntry("3", "播报品名和总价"));
            DdlVoiceType.Add(new DictionaryEntry("4", "播报总价"));
            this.cmbVoiceType.DataSource = DdlVoiceType;
            this.cmbVoiceType.DisplayMember = "value";
            this.cmbVoiceType.ValueMember = "key";

            // Keys "0" to "4" display the counts 1 to 5, each one higher than its key.
            List<DictionaryEntry> cmbWMPlayNumSource = new List<DictionaryEntry>();
            cmbWMPlayNumSource.Add(new DictionaryEntry("0", "1"));
            cmbWMPlayNumSource.Add(new DictionaryEntry("1", "2"));
            cmbWMPlayNumSource.Add(new DictionaryEntry("2", "3"));
            cmbWMPlayNumSource.Add(new DictionaryEntry("3", "4"));
            cmbWMPlayNumSource.Add(new DictionaryEntry("4", "5"));
            this.cmbWMPlayNum.DataSource = cmbWMPlayNumSource;
            this.cmbWMPlayNum.DisplayMember = "value";
            this.cmbWMPlayNum.ValueMember = "key";

            // Checkout prompt for a salesperson: none, a reminder, or mandatory.
            List<DictionaryEntry> cmbSelectSalesmanSource = new List<DictionaryEntry>();
            cmbSelectSalesmanSource.Add(new DictionaryEntry("0", "无提醒"));
            cmbSelectSalesmanSource.Add(new DictionaryEntry("1", "收银提醒选择导购员"));
            cmbSelectSalesmanSource.Add(new DictionaryEntry("2", "收银必选导购员"));
            this.cmbSelectSalesman.DataSource = cmbSelectSalesmanSource;
            this.cmbSelectSalesman.DisplayMember = "value";
            this.cmbSelectSalesman.ValueMember = "key";

            List<DictionaryEntry> cmbSelectWorkmanSource = new List<DictionaryEntry>();
            cmbSelectWorkmanSource.Add(new DictionaryEntry("0", "无提醒"));
            cmbSelectWorkmanSource.Add(new DictionaryEntry("1", "提醒选择工位技师"));
            cmbSelectWorkmanSource.Add(new DictionaryEntry("2", "必选工位技师"));
            this.cmbSelectWorkman.DataSource = cmbSelectWorkmanSource;
            this.cmbSelectWorkman.DisplayMember = "value";
            this.cmbSelectWorkman.ValueMember = "key";

            // Runs after all fixed lists are bound. The transfer time text comes from the
            // INI-backed SysINIData.
            FacePayBoind();
            txtTransferDatetime.Text = SysConfig.GetInstance().SysINIData.IsOpenDataTransferTime;
        }

        /// <summary>
        /// Fills the Windows speech voice list and the male/female voice choice. The voice names
        /// come from SysConfig.lstVoiceInfo when that list has entries; otherwise they come from
        /// the voices installed for the current culture. Each entry's key is its index in that name
        /// list.
        /// </summary>
        private void WinVoice()
        {
            try
            {
                // The voice combo is shown even if no voices load afterwards.
                cmbWinVoiceSelectType.Visible = true;
                List<DictionaryEntry> DdlVoiceType = new List<DictionaryEntry>();
                List<string> items = null;
                try
                {
                    #region Win语音
                    // The synthesizer is created even when the cached list is used, so a failing
                    // speech engine also lands in the inner catch.
                    SpeechSynthesizer voice = new SpeechSynthesizer();
                    if (SysConfig.GetInstance().lstVoiceInfo != null && SysConfig.GetInstance().lstVoiceInfo.Count > 0)
                    {
                        items = SysConfig.GetInstance().lstVoiceInfo;
                    }
                    else
                    {
                        items = voice.GetInstalledVoices(CultureInfo.CurrentCulture).Select(x => x.VoiceInfo.Name).ToList();
                    }
                    // With no names found the combo keeps whatever data source it already had.
                    if (items != null && items.Count > 0)
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            DdlVoiceType.Add(new DictionaryEntry(i.ToString(), items[i]));

                        }
                        this.cmbWinVoiceSelectType.DataSource = DdlVoiceType;
                        this.cmbWinVoiceSelectType.DisplayMember = "value";
                        this.cmbWinVoiceSelectType.ValueMember = "key";
                    }
                    #endregion
                }
                catch
                {
                    // Marks speech as unavailable for the shared Voice singleton and logs why. The
                    // outer code then still binds the voice-sex list.
                    Common.Voice.GetInstance().VoiceIsOk = false;
                    DrasaRia.TLog.Log.SaveLogByError("还未安装语音库或语音引擎已损坏,请前往官网 http://help.example/article/431.html 安装修复语音库,修复安装完成后,需要重启电脑,再选择对应的语音库即可");
                }

                // This runs after the inner try/catch, so the male/female choice is bound whether
                // or not voice enumeration failed. Only an error here reaches the outer catch,
                // which swallows it.
                List<DictionaryEntry> voiceSexType = new List<DictionaryEntry>();
                voiceSexType.Add(new DictionaryEntry("0", "男声"));
                voiceSexType.Add(new DictionaryEntry("1", "女声"));
                this.cmbVoiceSex.DataSource = voiceSexType;
                this.cmbVoiceSex.DisplayMember = "value";
                this.cmbVoiceSex.ValueMember = "key";
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获音频输入设备
        /// </summary>
        private void GetinputDevices()
        {
            // Lists the NAudio WaveOut devices by index and product name, then selects the index
            // saved in SysINIData.VolumeInputDevices.
            try
            {
                // Detaches the change handler first. Setting DataSource and SelectedValue raises
                // SelectedIndexChanged, and the handler would otherwise write a transient
                // selection back to the INI file.
                this.cmbinputDevices.SelectedIndexChanged -= cmbinputDevices_SelectedIndexChanged;
                List<DictionaryEntry> inputDevicesSource = new List<DictionaryEntry>();
                for (var i = 0; i < NAudio.Wave.WaveOut.DeviceCount; i++)
                {
                    var capabilities = NAudio.Wave.WaveOut.GetCapabilities(i);
                    inputDevicesSource.Add(new DictionaryEntry(i.ToString(), capabilities.ProductName));
                }

                this.cmbinputDevices.DataSource = inputDevicesSource;
                this.cmbinputDevices.DisplayMember = "value";
                this.cmbinputDevices.ValueMember = "key";
                // A null saved value becomes "", so a device is selected only if its index key
                // matches.
                this.cmbinputDevices.SelectedValue = SysConfig.GetInstance().SysINIData.VolumeInputDevices ?? "";
                this.cmbinputDevices.SelectedIndexChanged += cmbinputDevices_SelectedIndexChanged;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps three copies of the chosen audio device index in step: the INI "POS" key,
        /// SysINIData and CommonParam. A null selection is saved as "" through the string
        /// concatenation.
        /// </summary>
        private void cmbinputDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            string value = this.cmbinputDevices.SelectedValue + "";
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.VolumeInputDevices, value);
            SysConfig.GetInstance().SysINIData.VolumeInputDevices = value;
            DrasaRia.Common.CommonParam.GetInstance().VolumeInputDevices = value;
        }

        /// <summary>
        /// Validates inputs, writes INI-backed options one group at a time, then saves the base
        /// parameters through ParamBLL. INI writes made before a later early return are not rolled
        /// back. For example, a bad transfer amount returns after the quick-pay, member-pay and
        /// single-button values are already written.
        /// </summary>
        private void btnSaveBase_Click(object sender, EventArgs e)
        {
            if (!CheckCustPayAmt())
            {
                return;
            }
            // The `+ ""` turns a null SelectedValue into "", so an unbound or empty combo takes
            // the default shown.
            string roundType = string.IsNullOrEmpty(comPayChange.SelectedValue + "") ? "0" : comPayChange.SelectedValue + "";

            string singleRoundType = string.IsNullOrEmpty(this.cbbSingleRoundType.SelectedValue + "") ? "0" : this.cbbSingleRoundType.SelectedValue + "";

            string QtyNumber = string.IsNullOrEmpty(this.cmbQtyNumber.SelectedValue + "") ? "2" : this.cmbQtyNumber.SelectedValue + "";

            string OIAmtNumber = string.IsNullOrEmpty(this.comOIAmtNumber.SelectedValue + "") ? "2" : this.comOIAmtNumber.SelectedValue + "";

            string BaseGroupCost = this.chkGroupSalesCost.Checked == true ? "1" : "0";

            string TransferOfChange = this.ckbTransferOfChange.Checked == true ? "1" : "0";

            string NeStockAllowSales = this.chkNeStockAllowSales.Checked == true ? "1" : "0";
            // This only warns; the save continues with negative stock disallowed.
            if (!chkNeStockAllowSales.Checked)
            {
                DrasaRiaMessageBox.ShowMsg("负库存不允许销售可能导致收银速度变慢!请慎重使用!", 6);
            }
            string CustNamePrint = this.ddlCustNamePrint.SelectedValue + "";

            string SalesPriceIsLowCostPrice = chkSalesPriceIsLowCostPrice.Checked ? "1" : "0";

            // With no selection all three codes are stored together. That string matches neither
            // "201902" nor "201903", so no in-stock or out-stock code is appended below.
            string CostType = string.IsNullOrEmpty(this.cmbCostType.SelectedValue + "") ? "201903,201904,201906" : this.cmbCostType.SelectedValue + "";

            string BaseIsChangeWeight = this.BaseIsChangeWeight.Checked ? "1" : "0";//基础自动卡重量

            // The permission check comes before the first write, so a refused user saves nothing.
            if (!GetJurisdiction())
            {
                return;
            }

            //速结
            string ShowYdPay = this.chkShowYdPay.Checked ? "1" : "0";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.ShowYdPay, ShowYdPay);
            SysConfig.GetInstance().SysINIData.ShowYdPay = ShowYdPay;
            // Quick pay needs a default payment method. The flag was already written as "1", so it
            // is reset to "0" in both the INI file and SysINIData, the default-pay drop-down is
            // opened for the user, and the save stops there.
            if (chkShowYdPay.Checked && string.IsNullOrEmpty(this.cmbDefaultPayCode.SelectedValue + ""))
            {
                chkShowYdPay.Checked = false;
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.ShowYdPay, "0");
                SysConfig.GetInstance().SysINIData.ShowYdPay = "0";
                DrasaRiaMessageBox.ShowMsg("开启速结后,需要设置默认支付方式！！！", 10);
                this.cmbDefaultPayCode.DroppedDown = true;
                return;
            }

            //会员快捷支付
            string ShowCustPay = this.chkShowCustPay.Checked ? "1" : "0";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.ShowCustPay, ShowCustPay);
            SysConfig.GetInstance().SysINIData.ShowCustPay = ShowCustPay;
            string CustPayAmt = TxtCustPayAmt.Text;
            // An empty box stores the preset amounts "5;10;20;50".
            if (string.IsNullOrEmpty(CustPayAmt))
            {
                CustPayAmt = "5;10;20;50";
            }
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.CustPayAmt, CustPayAmt);
            SysConfig.GetInstance().SysINIData.CustPayAmt = CustPayAmt;

            //单按钮结算
            string DisOrderPay = this.ckbDisOrderPay.Checked ? "1" : "0";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.DisOrderPay, DisOrderPay);
            SysConfig.GetInstance().SysINIData.DisOrderPay = DisOrderPay;

            //成本设置
            string BaseNoCodeProfit = this.chkBaseNoCodeProfit.Checked == true ? "1" : "0";
            string BaseNoCodeProfitRate = this.TxtBaseNoCodeProfitRate.Text.Trim();
            // Only the last-purchase and moving-average methods take the stock flags. For example,
            // "201903" with both boxes checked becomes "201903,201904,201905", while "201901"
            // stays unchanged.
            if (CostType == "201902" || CostType == "201903")
            {
                string inStockCostType = "";
                string outStockCostType = "";
                if (this.chkInStock.Checked)
                {
                    inStockCostType = "201904";
                    CostType = CostType + "," + inStockCostType;
                }
                if (this.chkOutStock.Checked)
                {
                    outStockCostType = "201905";
                    CostType = CostType + "," + outStockCostType;
                }
            }

            // Stays 0.00 when change transfer is off, and that value is what gets saved and
            // mirrored.
            decimal OpenTransferAmt = 0.00M;
            if (ckbTransferOfChange.Checked)
            {
                string txtTransferAmtTipsText = txtTransferAmtTips.Text;
                if (string.IsNullOrEmpty(txtTransferAmtTipsText))
                {
                    DrasaRiaMessageBox.ShowMsg("转存提示金额不允许为空");
                    txtTransferAmtTips.Focus();
                    return;
                }
                if (!decimal.TryParse(txtTransferAmtTipsText, out OpenTransferAmt))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的转存提示金额");
                    txtTransferAmtTips.Focus();
                    return;
                }
                // The range is checked after parsing: "1000000" passes, "1000000.01" is rejected,
                // and zero or negative input becomes 100.
                if (OpenTransferAmt > 1000000)
                {
                    DrasaRiaMessageBox.ShowMsg("转存金额不能大于1百万");
                    txtTransferAmtTips.Focus();
                    return;
                }
                if (OpenTransferAmt <= 0)
                {
                    OpenTransferAmt = 100;
                }
            }

            string AllowCancelAmtTips = this.CkbAllowCancelAmtTips.Checked ? "1" : "0";
            // Allowing cancellation of the amount tip only makes sense with change transfer on, so
            // it is forced to "0" otherwise.
            if (!ckbTransferOfChange.Checked)
            {
                AllowCancelAmtTips = "0";
            }
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.AllowCancelAmtTips, AllowCancelAmtTips);
            SysConfig.GetInstance().SysINIData.AllowCancelAmtTips = AllowCancelAmtTips;

            // DefaultPayCode is not written to the INI file here; it goes only to SaveBasicSetting
            // and the in-memory config. MPayCode falls back to "ZW" when the online payment list
            // was not bound.
            string DefaultPayCode = string.IsNullOrEmpty(this.cmbDefaultPayCode.SelectedValue + "") ? "RB" : this.cmbDefaultPayCode.SelectedValue + "";
            string MPayCode = string.IsNullOrEmpty(this.cmbPayCode.SelectedValue + "") ? "ZW" : this.cmbPayCode.SelectedValue + "";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.MPayCode, MPayCode);
            SysConfig.GetInstance().SysINIData.MPayCode = MPayCode;

            ////人脸识别
            string ISOpenFace = this.chbFacePay.Checked == true ? "1" : "0";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.ISOpenFace, ISOpenFace);
            SysConfig.GetInstance().SysINIData.ISOpenFace = ISOpenFace;

            string FacePayChannl = string.IsNullOrEmpty(this.cmbFacePay.SelectedValue + "") ? "WX" : this.cmbFacePay.SelectedValue + "";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.FacePayChannel, FacePayChannl);
            SysConfig.GetInstance().SysINIData.FacePayChannl = FacePayChannl;

            // Stores the bool as "True" or "False" text, unlike the "1"/"0" flags around it.
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.ManualTakeWeight, this.ckbMtakeWeight.Checked.ToString());
            SysConfig.GetInstance().IsManualTakeWeight = ckbMtakeWeight.Checked;

            string IsOpenAutoHandover = this.chkIsOpenAutoHandover.Checked == true ? "1" : "0";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenAutoHandover, IsOpenAutoHandover);
            SysConfig.GetInstance().SysINIData.IsOpenAutoHandover = IsOpenAutoHandover;

            //买单打在小票底部--小票打印机关闭
            string closeTicket = this.chbticket.Checked == true ? "1" : "0";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.closeTicket, closeTicket);
            SysConfig.GetInstance().SysINIData.closeTicket = closeTicket;

            // Stays empty when no mobile payment method is selected, and that empty value is what
            // gets passed to SaveBasicSetting.
            string YdPayCode = string.Empty;
            if (comboYdPayCode.SelectedValue != null)
            {
                string tmpComboYdPayCode = comboYdPayCode.SelectedValue.ToString();
                if (!string.IsNullOrEmpty(tmpComboYdPayCode))
                {
                    YdPayCode = tmpComboYdPayCode;
                }
            }
            //本地支付规则
            string LocalPay = "0::";
            if (ChkLocalYdPay.Checked)
            {
                // Both codes must be chosen, or the encoded rule would carry an empty part.
                // Returning here skips the database save, but the earlier INI writes stay.
                if (string.IsNullOrEmpty(this.cmbDefaultPayCode.SelectedValue + ""))
                {
                    DrasaRiaMessageBox.ShowMsg("本地支付，需要设置默认支付方式!");
                    return;
                }
                if (string.IsNullOrEmpty(this.comboYdPayCode.SelectedValue + ""))
                {
                    DrasaRiaMessageBox.ShowMsg("本地支付，需要设置默认移动支付方式!");
                    return;
                }
                LocalPay = string.Format("1:{0}:{1}", this.cmbDefaultPayCode.SelectedValue, this.comboYdPayCode.SelectedValue);
            }
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.LocalPay, LocalPay);
            SysConfig.GetInstance().SysINIData.LocalPay = LocalPay;

            //保存设置
            try
            {
                // The operator is recorded as StaffCode alone, or as "userId:StaffCode" when the
                // API user id is set. The in-memory mirror below runs only when this call returns
                // true; a false result shows nothing.
                if (DrasaRia.SysManage.BLL.ParamBLL.GetInstance().SaveBasicSetting((string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().userId) ? (base.StaffCode) : (DrasaRia.API.APICommonData.GetInstance().userId + ":" + base.StaffCode)), false, rbHOYes.Checked, chkOpenPettyCash.Checked, QtyNumber, roundType, TransferOfChange, DefaultPayCode, OIAmtNumber, CostType, NeStockAllowSales, singleRoundType, SalesPriceIsLowCostPrice, YdPayCode, BaseIsChangeWeight, OpenTransferAmt.ToString(), BaseNoCodeProfit, BaseGroupCost, BaseNoCodeProfitRate, ChkLocalYdPay.Checked))
                {
                    // Mirrors the saved values into G_BaseParamConfig so the running session sees
                    // them. CustNamePrint is set here but is not among SaveBasicSetting's
                    // arguments.
                    SysConfig.GetInstance().G_BaseParamConfig.RoundType = roundType;
                    SysConfig.GetInstance().G_BaseParamConfig.SingleRoundType = singleRoundType;
                    SysConfig.GetInstance().G_BaseParamConfig.QtyNumber = ConvertData.GetIntValue(QtyNumber);
                    SysConfig.GetInstance().G_BaseParamConfig.TransferOfChange = ckbTransferOfChange.Checked;
                    SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode = DefaultPayCode;
                    SysConfig.GetInstance().G_BaseParamConfig.PriceNumber = ConvertData.GetIntValue(OIAmtNumber);
                    SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint = CustNamePrint;
                    SysConfig.GetInstance().G_BaseParamConfig.CostType = CostType;
                    SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales = chkNeStockAllowSales.Checked;
                    SysConfig.GetInstance().G_BaseParamConfig.SalesPriceIsLowCostPrice = chkSalesPriceIsLowCostPrice.Checked;
                    SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode = YdPayCode;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseIsChangeWeight = BaseIsChangeWeight;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseTransferAmtTips = OpenTransferAmt.ToString();
                    SysConfig.GetInstance().G_BaseParamConfig.BaseNoCodeProfit = BaseNoCodeProfit;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseNoCodeProfitRate = TData.DataParse.GetDecimal(BaseNoCodeProfitRate);
                    SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost = BaseGroupCost;

                    DrasaRiaMessageBox.ShowMsg("保存成功." + Environment.NewLine + "修改设置需要重启程序才生效.", "基本数据设置", 5);
                    // Without a working network the save still stands locally; only the upload is
                    // skipped.
                    if (!GetNetStateIsOk(false))
                    {
                        return;
                    }
                    // Uploads on a background thread so the form stays responsive. IsBackground
                    // means this thread does not keep the process alive at exit.
                    new Thread(UploadStoreParam) { IsBackground = true }.Start();
                }
            }
            catch
            {
                // Any exception from the save or the mirroring lands here. INI values written
                // before the try block remain.
                DrasaRiaMessageBox.ShowMsg("保存失败.", "基本数据设置");
            }
        }
    }
}
