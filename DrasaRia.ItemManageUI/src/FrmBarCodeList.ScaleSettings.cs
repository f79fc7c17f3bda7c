/*
 * Handles the scale-settings side of the barcode list form. Saving writes scale parameters to the
 * INI file, the in-memory SysConfig and the hardware-setting master through HardwareSettingBLL,
 * then may upload store parameters on a background thread. Other handlers adjust controls when the
 * scale tab, barcode rule, amount-decimal choice or calculation mode changes, generate or clear
 * PLU codes in the bound item grid, and open dialogs for PLU selection and per-brand download
 * settings. Most options are written both to the INI file and to
 * SysConfig.GetInstance().SysINIData, though some handlers write the INI file only. Changing the
 * barcode rule triggers a full save through btnSaveTm.PerformClick.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using TextBoxWatermark;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.BarCodeComm;
using DrasaRia.ItemManageUI.Properties;
using DrasaRia.TLog;
using DrasaRia.SysManageUI;
using System.Threading;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmBarCodeList : BaseForm
    {
        #region 保存条码秤设置
        private void btnSaveTm_Click(object sender, EventArgs e)
        {

            // objHWMaster must be loaded before saving; with nothing loaded the save is refused.
            if (objHWMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("数据为空，不允许保存");
                return;
            }


            // When the limited-time item code flag is on, the prefix "88" is rejected, since the
            // message states it clashes with the promotion barcode prefix.
            if (SysConfig.GetInstance().G_BaseParamConfig.LimitItemCodeFlag && txtElecPrefixItem.Text.Equals("88"))
            {
                DrasaRiaMessageBox.ShowMsg("限时促销条码前缀【88】和条码秤商品前导码【88】冲突,请使用其它前导码!");
                return;
            }
            //是否下发条码秤商品前导码至条码秤
            INIFile.GetInstance().IniWriteValue("POS", INIType.DownElecPrefixItem, chkDownElecPrefixItem.Checked ? "1" : "0");
            // These four local settings go to the INI file and the in-memory copy before the
            // database save, so they persist even when SaveElecSettingMaster fails below.
            SysConfig.GetInstance().SysINIData.DownElecPrefixItem = chkDownElecPrefixItem.Checked ? "1" : "0";


            INIFile.GetInstance().IniWriteValue("POS", INIType.DownStoreNo, cbDownStoreNo.Checked ? "1" : "0");
            SysConfig.GetInstance().SysINIData.DownStoreNo = cbDownStoreNo.Checked ? "1" : "0";

            INIFile.GetInstance().IniWriteValue("POS", INIType.RatioPrice, RatioData + "");
            // RatioData is already updated as the ratio text box changes (see
            // txtPriceTans_TextChanged); here the current value is written again.
            SysConfig.GetInstance().SysINIData.RatioPrice = RatioData;

            //自助秤自动关闭
            INIFile.GetInstance().IniWriteValue("POS", INIType.AutoDownScale, UcAutoDown.Checked?"1":"0");
            SysConfig.GetInstance().SysINIData.AutoDownScale = UcAutoDown.Checked?"1":"0";


            // Copies the scale controls into objHWMaster; the combo values go through int.Parse,
            // so each of those combos needs a selected numeric value.
            objHWMaster.LinkElecPrefixItem = this.txtElecPrefixItem.Text.Trim();
            objHWMaster.LinkElecBarRule = this.comboBoxBarcodeSet.SelectedValue.ToString();
            objHWMaster.LinkElecJEPlace = int.Parse(this.comElecJE.SelectedValue.ToString());
            objHWMaster.LinkElecZLPlace = int.Parse(this.comElecZL.SelectedValue.ToString());
            objHWMaster.LinkElecJEPlaceS = int.Parse(comSElecJE.SelectedValue.ToString());
            objHWMaster.LinkElecZLPlaceS = int.Parse(comSElecZL.SelectedValue.ToString());
            objHWMaster.LinkElecDiscount = cbbBarCalc.SelectedValue + "";
            objHWMaster.LinkDownSpecialPrice = chkDownSpecialPrice.Checked ? "1" : "0";
            objHWMaster.LinkUsePcsDecimal = cbLinkUsePcsDecimal.Checked ? "1" : "0";
            objHWMaster.LinkElecNsPrice = RbLinkElecNsPrice.Checked ? "1" : "0";
            objHWMaster.LinkElecCustPrice = RbLinkElecCustPrice.Checked ? "1" : "0";
            objHWMaster.LinkElecPrcRound = int.Parse(this.comLinkElecPrcRound.SelectedValue.ToString());
            objHWMaster.LinkUseBarCodeAmt = cbLinkUseBarCodeAmt.Checked ? "1" : "0";
            objHWMaster.Link18UseAmtQty = RbLink18UseAmtQty.Checked ? "1" : "0";
            objHWMaster.Link18UsePriceQty = RbLink18UsePriceQty.Checked ? "1" : "0";
            // The item-price option is saved as "1" only when the master's IsUseAmtQty is true and
            // the checkbox is ticked; otherwise "0" is saved even with the box ticked.
            objHWMaster.LinkUseItemPrice = (objHWMaster.IsUseAmtQty && ChkLinkUseItemPrice.Checked) ? "1" : "0";

            var sMult = cmbElecJeMult.SelectedValue + "";
            // An empty multiplier selection falls back to a multiplier of 1.
            if (string.IsNullOrEmpty(sMult))
            {
                sMult = "1";
            }

            objHWMaster.LinkElecJeMult = int.Parse(sMult);

            // Persists the master for the current store; only on success are the values mirrored
            // into SysConfig.
            var rsResult = HardwareSettingBLL.GetInstance().SaveElecSettingMaster(objHWMaster, base.StoreId);
            if (rsResult.IsSuccess)
            {
                // Static SysConfig fields and G_hardwareConfig are updated from objHWMaster so
                // code reading them sees the new values without a reload.
                SysConfig.ElecPrefixItem = this.txtElecPrefixItem.Text.Trim();
                SysConfig.ElecBarRule = this.comboBoxBarcodeSet.SelectedValue.ToString();
                SysConfig.LinkElecJEPlace = objHWMaster.LinkElecJEPlace;
                SysConfig.LinkElecZLPlace = objHWMaster.LinkElecZLPlace;

                SysConfig.LinkElecJEPlaceS = objHWMaster.LinkElecJEPlaceS;
                SysConfig.LinkElecZLPlaceS = objHWMaster.LinkElecZLPlaceS;

                SysConfig.LinkElecDiscount = objHWMaster.LinkElecDiscount;
                SysConfig.GetInstance().G_hardwareConfig.LinkDownSpecialPrice = objHWMaster.LinkDownSpecialPrice;
                SysConfig.GetInstance().G_hardwareConfig.LinkUsePcsDecimal = objHWMaster.LinkUsePcsDecimal;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecNsPrice = objHWMaster.LinkElecNsPrice;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecCustPrice = objHWMaster.LinkElecCustPrice;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecPrcRound = objHWMaster.LinkElecPrcRound;
                SysConfig.GetInstance().G_hardwareConfig.LinkUseBarCodeAmt = objHWMaster.LinkUseBarCodeAmt;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecJeMult = objHWMaster.LinkElecJeMult;
                SysConfig.GetInstance().G_hardwareConfig.Link18UseAmtQty = objHWMaster.Link18UseAmtQty;
                SysConfig.GetInstance().G_hardwareConfig.Link18UsePriceQty = objHWMaster.Link18UsePriceQty;
                SysConfig.GetInstance().G_hardwareConfig.LinkUseItemPrice = objHWMaster.LinkUseItemPrice;

                SysConfig.ElecJeMult = objHWMaster.LinkElecJeMult;
                //销售界面用到
                Log.SaveLogByBusiness(
                    $"条码秤称设置 前导码{objHWMaster.LinkElecPrefixItem},条码规则:{objHWMaster.LinkElecBarRule},"
                    + $"金额小数位:{objHWMaster.LinkElecJEPlace},重量小数位:{objHWMaster.LinkElecZLPlace},特价类型:{objHWMaster.LinkElecDiscount},"
                    + $"条码称单价是否反算得出商品单{objHWMaster.LinkElecNsPrice},扫码后再享会员价{objHWMaster.LinkElecCustPrice},"
                    + $"下发特价至条码秤{objHWMaster.LinkDownSpecialPrice},默认条码数量栏位小数点对非称重单品是否生效{objHWMaster.LinkUsePcsDecimal},"
                    + $"商品售价四舍五入{objHWMaster.LinkElecPrcRound},使用条码秤金额{objHWMaster.LinkUseBarCodeAmt},金额倍数{objHWMaster.LinkElecJeMult}");

                // When the store system code is empty, the save ends with a success message and no
                // upload.
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    DrasaRiaMessageBox.ShowMsg("保存成功.", "条码秤设置");
                    return;
                }
                // If the network check fails the method returns without uploading; on the upload
                // path below it shows no success message of its own.
                if (!GetNetStateIsOk(false))
                {
                    return;
                }
                // The upload runs on a separate thread so the form is not blocked, and
                // IsBackground lets the process exit without waiting for it.
                Thread thread = new Thread(UploadStoreParam)
                {
                    IsBackground = true,
                };
                thread.Start();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败", "条码秤设置");
                Log.SaveLogByError("条码秤设置 " + rsResult);
            }
        }
        /// <summary>
        /// Runs on the worker thread started by btnSaveTm_Click and asks DataSwap to upload the
        /// single "pos_storeparam" entry.
        /// </summary>
        private void UploadStoreParam()
        {
            List<string> list = new List<string> { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(list);
        }
        #endregion

        #region 条码秤选择之后对应条码秤类型查询
        /// <summary>
        /// 条码秤选择之后对应条码秤类型查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbBarcodeListSelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides the label and port controls first so only the branch for the new scale type
            // turns them back on.
            cbLabel.Visible = false;
            label14.Visible = false;
            TabPage select;
            // The scale type comes from the selected tab; its PLU types are loaded before the hint
            // image is chosen.
            var barCodeCaleType = GetBarCodeCaleType(out select);
            LoadIpElecPLUType(barCodeCaleType);
            lblAb.Visible = false;
            cbbAb.Visible = false;
            // Each known scale type gets its own hint image; two types also show the label
            // selector, one shows the send-port combo at fixed positions, and any other type
            // clears the image.
            if (barCodeCaleType == BarCodesCaleType.Topscan)
            {
                picAttention.BackgroundImage = DrasaRia.ItemManageUI.Properties.Resources.顶尖提示;
                cbLabel.Visible = true;
                label14.Visible = true;

            }
            else if (barCodeCaleType == BarCodesCaleType.Toledo)
            {
                picAttention.BackgroundImage = DrasaRia.ItemManageUI.Properties.Resources.托利多提示;
            }
            else if (barCodeCaleType == BarCodesCaleType.StarPOS)
            {
                picAttention.BackgroundImage = DrasaRia.ItemManageUI.Properties.Resources.容大提示;
                cbLabel.Visible = true;
                label14.Visible = true;
            }
            else if (barCodeCaleType == BarCodesCaleType.Ab)
            {
                picAttention.BackgroundImage = DrasaRia.ItemManageUI.Properties.Resources.爱宝提示;
                lblAb.Visible = true;
                cbbAb.Visible = true;
                lblAb.Location = new Point(704, 22);
                cbbAb.Location = new Point(772, 13);
            }
            else
            {
                picAttention.BackgroundImage = null;
            }

        }
        #endregion

        /// <summary>
        /// 获取快捷键
        /// </summary>
        /// <returns></returns>
        DrasaRia.Common.PLUTable GetDrasaRiaHotKey()
        {
            // Slots are numbered from 1: slot i holds i + 1 when abKeys has an entry whose
            // DrasaRiaBarKey equals that number, otherwise 255 marks it empty; for example slot 0
            // holds 1 only if key 1 exists.
            DrasaRia.Common.PLUTable plu = new DrasaRia.Common.PLUTable();
            try
            {
                int indx = 0;
                for (int i = 0; i < DrasaRia.Common.CGlobal.PLUTABLECOUNT; i++)
                {
                    //保存从1开始
                    indx = i + 1;
                    if (abKeys.Find(p => p.DrasaRiaBarKey.Equals(indx)) != null)
                    {
                        plu.Table[i] = Convert.ToUInt16(indx);
                    }
                    else
                    {
                        plu.Table[i] = 255;
                    }
                }
            }
            catch
            {
               
            }
            return plu;
        }

        /// <summary>
        /// 设置快捷键值
        /// </summary>
        /// <param name="hot">热键类型</param>
        /// <param name="i">序号</param>
        /// <param name="indexFirst">第一个快捷键</param>
        /// <param name="indexSecond">第二个快捷键</param>
        void SetHotValue(Common.Hot hot, int i, int indexFirst, int indexSecond)
        {
            //秤热键
            string strFirestValue = "PLU" + indexFirst;
            // For example indexFirst 3 and indexSecond 4 look up abKeys entries whose values are
            // "PLU3" and "PLU4".
            string strSecondValue = "PLU" + indexSecond;

            #region 第一个快捷键值
            var s = abKeys.Find(p => p.DrasaRiaBarValue.Equals(strFirestValue));
            if (s != null)
            {
                // Column 0 holds the first key and column 1 the second; the code comes from
                // KeyTable.GetKey on the matched value, and 255 marks a missing key.
                hot.Table[i, 0] = DrasaRia.Common.KeyTable.GetKey(s.DrasaRiaBarValue);
            }
            else
            {
                hot.Table[i, 0] = 255;
            }
            #endregion

            #region 第二个快捷键值
            var m = abKeys.Find(p => p.DrasaRiaBarValue.Equals(strSecondValue));
            if (m != null)
            {
                hot.Table[i, 1] = DrasaRia.Common.KeyTable.GetKey(m.DrasaRiaBarValue);
            }
            else
            {
                hot.Table[i, 1] = 255;
            }
            #endregion

        }

        #region 编辑PLU类商品
        private void txtPriceTans_TextChanged(object sender, EventArgs e)
        {
            // Keeps the ratio positive with at most one decimal place: the substring from the
            // point includes the point, so a length above 2 means two or more decimals. For
            // example "0.5" is kept, while "2.25", "-3", "0" or empty text become "1".
            string qty = txtPriceTans.Text.Trim();
            decimal outInt;
            bool result = decimal.TryParse(qty, out outInt);

            if (result)
            {
                if (qty.Contains(".") && qty.Substring(qty.IndexOf(@".")).Length > 2)
                {
                    // Setting Text here raises this handler again, which then parses "1" and
                    // passes.
                    txtPriceTans.Text = @"1";
                    txtPriceTans.Focus();
                    txtPriceTans.SelectAll();
                }
                else
                {
                    if (outInt <= 0)
                    {
                        txtPriceTans.Text = @"1";
                        txtPriceTans.Focus();
                        txtPriceTans.SelectAll();
                    }
                }
            }
            else
            {
                txtPriceTans.Text = @"1";
                txtPriceTans.Focus();
                txtPriceTans.SelectAll();
            }
            qty = txtPriceTans.Text.Trim();
            // The accepted value is stored at once in RatioData, the INI file and SysINIData,
            // before any save button is pressed.
            RatioData = Convert.ToDecimal(qty);
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.RatioPrice, RatioData.ToString());
            SysConfig.GetInstance().SysINIData.RatioPrice = RatioData;
        }

        /// <summary>
        /// 下发条码秤零售价或者是特价
        /// </summary>
        private void PromotionPriceCheckedChanged(object sender, EventArgs e)
        {
            // DownSpecialPrice is set before the tip label is chosen from IsBarCodeSpecialPrice.
            DownSpecialPrice = chkDownSpecialPrice.Checked ? "1" : "0";
            lblSpecialPriceTipe.Text = this.IsBarCodeSpecialPrice ? "下发商品特价至条码秤" : "下发商品零售价至条码秤";
        }

        /// <summary>
        /// 秤标签
        /// </summary>
        private void CbLabelValueChanged(object sender, EventArgs e)
        {
            // The label choice is written to the INI file only, each time the value changes.
            INIFile.GetInstance().IniWriteValue("POS", INIType.ItemLabel, cbLabel.Value.ToString());
        }

        /// <summary>
        /// 生成PLU
        /// </summary>
        private void BtuPLU_Click(object sender, EventArgs e)
        {
            // Works on the item list bound to the grid; nothing happens when it is missing or
            // empty.
            var list = dgvBarCodeList.DataSource as BindingCollection<ItemMaster>;
            if (list == null || list.Count <= 0)
            {
                return;
            }
            // The first message explains the chosen mode and the second asks for confirmation,
            // with a separate warning for the clear mode.
            if (radioButton1.Checked)
            {
                DrasaRiaMessageBox.ShowMsg("按顺序生成PLU码！" + Environment.NewLine + "例如:条码00011对应PLU码1" + Environment.NewLine + "条码00022对应PLU码2......", "提示", 10);
            }
            else if (radioButton2.Checked)
            {
                DrasaRiaMessageBox.ShowMsg("将条码取整数生成PLU码！" + Environment.NewLine + "例如:条码00011对应PLU码11" + Environment.NewLine + "条码00022对应PLU码22......", "提示", 10);
            }
            else if (radioButton3.Checked)
            {
                DrasaRiaMessageBox.ShowMsg("即将清除当前PLU码!", "提示", 10);
            }
            DialogResult dr = DialogResult.None;
            if (radioButton3.Checked)
            {
                dr = DrasaRiaMessageBox.ShowConfirmMsg("即将清除当前PLU码，请谨慎选择!", "确认", null);
            }
            else
            {
                dr = DrasaRiaMessageBox.ShowConfirmMsg("自动生成PLU将覆盖原有PLU码，请谨慎选择!", "确认", null);
            }
            if (dr == DialogResult.Yes)
            {
                isSave = true;
                if (radioButton1.Checked)
                {
                    // Sequential mode numbers items by their order in the bound list, starting at
                    // 1.
                    int n = 1;
                    foreach (var one in list)
                    {
                        one.ElecPLU = n.ToString();
                        n++;
                    }
                }
                else if (radioButton2.Checked)
                {
                    foreach (var one in list)
                    {
                        // Integer mode drops leading zeros, so "00011" becomes "11"; a code that
                        // does not parse as int, such as one with letters or too many digits,
                        // becomes "0", and codes such as "011" and "11" both give "11".
                        int outInt = 0;
                        int.TryParse(one.ItemCode, out outInt);
                        one.ElecPLU = outInt.ToString();
                    }
                }
                else
                {
                    // Any state other than the first two radio buttons clears every PLU.
                    foreach (var one in list)
                    {
                        one.ElecPLU = "";
                    }
                }
                // Edits stay in memory; rebinding shows them, and btnSavePlu is enabled so they
                // can be saved.
                this.dgvBarCodeList.DataSource = list;
                this.dgvBarCodeList.Refresh();
                btnSavePlu.Enabled = true;

            }


        }

        public void Returnresults(int n)
        {
            // Maps an upload result to a message: zero or more is the count sent, and -1, -2, -3,
            // -5 and -6 each have their own error text.
            if (n >= 0)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("上传成功！数量:" + n);
            }
            else if (n == -1)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不通！");
            }
            else if (n == -2)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("socket错误！");
            }
            else if (n == -3)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("socket联接成功，发送数据错误！");
            }
            else if (n == -4)
            {
            }
            else if (n == -5)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("文件不存在！");
            }
            else if (n == -6)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("秤没有此功能项！");
            }
        }
        #endregion

        #region 全选
        private void BtnAll_Click(object sender, EventArgs e)
        {
            // Needs the scales bound to comboElecBar; with an empty list the user is told to pick
            // a scale first.
            var lstBarCode = comboElecBar.DataSource as List<BarCodeSetData>;
            if (lstBarCode.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择条码秤！");
                return;
            }

            // The dialog starts from the current selection and select-all state; only an OK result
            // copies them back.
            FrmSelectBarCodeList frm = new FrmSelectBarCodeList(lstBarCode, SelectBarCodeList, ckbAll.Checked);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (DialogResult.OK == frm.DialogResult)
            {
                this.ckbAll.Checked = frm.IsAllPlu;
                this.SelectBarCodeList = frm.SelectPluList;
                if (SelectBarCodeList != null && SelectBarCodeList.Count > 0)
                {
                    // IsSelectAllPLU is only ever set to true here, when the dialog returns a
                    // non-empty selection.
                    this.IsSelectAllPLU = true;
                }
            }

        }
        #endregion

        #region 释放内存的方法
        /// <summary>  
        /// 释放内存  
        /// </summary> 
        private static void DisposeMemory()
        {
            // Collects and then waits for finalizers so objects freed by finalizers are gone
            // before the working-set call.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The working-set call is made only on Windows NT platforms.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        #endregion

        #region 条码算法变化

        /// <summary>
        /// 秤条码切换
        /// </summary>
        private void CbbBarCalcSelectedValueChanged(object sender, EventArgs e)
        {
            // Re-applies the calculation style whenever the calculation combo changes, including
            // when comboBoxBarcodeSetSelectedIndexChanged sets its value.
            BarCalcStyle(null);
        }

        /// <summary>
        /// 切换清除PLU选项时更新按钮文字
        /// </summary>
        private void radioButton3CheckedChanged(object sender, EventArgs e)
        {
            // The button text follows the clear option, matching the branch BtuPLU_Click will
            // take.
            if (radioButton3.Checked)
            {
                BtuPLU.Text = @"清除PLU";
            }
            else
            {
                BtuPLU.Text = @"自动生成PLU";
            }
        }
        #endregion

        #region 其他设置保存
        /// <summary>
        /// 保存简繁转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOtherClick(object sender, EventArgs e)
        {
            // Each option here is written to the INI file and mirrored in SysINIData.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SimplifiedToTraditional, this.cbTraditional.Checked ? "1" : "0");
            SysConfig.GetInstance().SysINIData.SimplifiedToTraditional = this.cbTraditional.Checked ? "1" : "0";

            INIFile.GetInstance().IniWriteValue("POS", INIType.UpItemDownBarCode, this.chkUpItemDownBarCode.Checked ? "1" : "0");
            SysConfig.GetInstance().SysINIData.IsOpenUpItemDownBarCode = this.chkUpItemDownBarCode.Checked ? "1" : "0";


            // An empty port selection falls back to "4001", both in the INI file and in
            // SocketDataHandler.port, which takes effect at once.
            INIFile.GetInstance().IniWriteValue("POS", INIType.AbBarCodeSendPort, string.IsNullOrEmpty(CbbAbBarCodePort.SelectedValue + "") ? "4001" : CbbAbBarCodePort.SelectedValue + "");
            SocketDataHandler.port = int.Parse(string.IsNullOrEmpty(CbbAbBarCodePort.SelectedValue + "") ? "4001" : CbbAbBarCodePort.SelectedValue + "");
            INIFile.GetInstance().IniWriteValue("POS", INIType.DownPyCode, this.ckbDownPyCode.Checked ? "1" : "0");
            SysConfig.GetInstance().SysINIData.DownPyCode = ckbDownPyCode.Checked ? "1" : "0";

            INIFile.GetInstance().IniWriteValue("POS", INIType.BarQueryCt, this.ckbBarQueryCt.Checked ? "1" : "0");
            SysConfig.GetInstance().SysINIData.BarQueryCt = ckbBarQueryCt.Checked ? "1" : "0";

            INIFile.GetInstance().IniWriteValue("POS", INIType.BarQueryTime, BarQueryTime.Value.ToString());
            SysConfig.GetInstance().SysINIData.BarQueryTime = (int)BarQueryTime.Value;

            // The temporary price-change mode changes only when the checkbox differs from the
            // current mode, and then only after GetApproveFun approves.
            if (this.chkUpPrice.Checked != SysConfig.GetInstance().OpenTemporaryUpPrice)
            {
                if (CommonUitls.GetApproveFun())
                {
                    SysConfig.GetInstance().OpenTemporaryUpPrice = this.chkUpPrice.Checked;
                    if (SysConfig.GetInstance().OpenTemporaryUpPrice)
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness("开启本地临时改价模式！操作人:" + SysConfig.GetInstance().G_LoginStaff.StaffName + "(" + SysConfig.GetInstance().G_LoginStaff.StaffCode + ")");
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness("关闭本地临时改价模式！");
                    }
                }
                else
                {
                    // Without approval the method returns before the success message, though the
                    // INI settings above are already written.
                    return;
                }
            }
            DrasaRiaMessageBox.ShowMsg("保存成功！");
        }

        /// <summary>
        /// 发送数据端口
        /// </summary>
        private void CbbAbIndexChanged(object sender, EventArgs e)
        {
            // The selected item's text is written straight to the INI file; no selection writes an
            // empty string.
            INIFile.GetInstance().IniWriteValue("POS", INIType.AbBarCodeSendCom, cbbAb.SelectedItem + "");
        }
        #endregion

        #region 条码算法改变事件

        private void comElecJESelectedIndexChanged(object sender, EventArgs e)
        {
            // The multiplier combo shows only for the first amount-decimal choice and never for
            // the "FFWWWWWNNNNNC" rule; comboBoxBarcodeSetSelectedIndexChanged applies the same
            // test.
            int index = comElecJE.SelectedIndex;
            var barcodeSetKey = ((DictionaryEntry)this.comboBoxBarcodeSet.SelectedItem).Key;
            if (barcodeSetKey.ToString().Equals("FFWWWWWNNNNNC"))
            {
                this.cmbElecJeMult.Visible = false;
            }
            else
            {
                this.cmbElecJeMult.Visible = index == 0;
            }
            // The multiplier resets to its first entry on every change.
            this.cmbElecJeMult.SelectedIndex = 0;
        }


        /// <summary>
        /// 条码规则改变的时候执行相应的条码算法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxBarcodeSetSelectedIndexChanged(object sender, EventArgs e)
        {
            // Items in comboBoxBarcodeSet are DictionaryEntry values whose Key is the rule string
            // compared below.
            var val = (DictionaryEntry)this.comboBoxBarcodeSet.SelectedItem;
            if (val.Key.ToString().Equals("FFWWWWWNNNNNC"))
            {
                this.cmbElecJeMult.Visible = false;
            }
            else
            {
                this.cmbElecJeMult.Visible = this.comElecJE.SelectedIndex == 0;
            }
            this.cmbElecJeMult.SelectedIndex = 0;
            var QTY5 = val.Key.ToString();
            // The calculation combo is locked and forced: "0" for the two rules tested here and
            // "1" for every other rule.
            this.cbbBarCalc.Enabled = false;
            if (QTY5.Equals("FFWWWWWEEEEEC") || QTY5.Equals("FFWWWWWNNNNNC"))
            {
                this.cbbBarCalc.SelectedValue = "0";
            }
            else
            {
                this.cbbBarCalc.SelectedValue = "1";
            }
            // Each rule change saves all scale settings at once through btnSaveTm_Click, so the
            // forced calculation value is stored with the rule.
            this.btnSaveTm.PerformClick();
        }
        #endregion

        #region 帮助按钮
        /// <summary>
        /// 帮助信息的跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnHelperClick(object sender, EventArgs e)
        {
            // Opens the help article with the system's default handler for the address.
            Process.Start("http://help.example/article/290.html");
        }
        #endregion

        #region 上品下码
        /// <summary>
        /// 选择上品下码
        /// </summary>
        private void RbLink18UseAmtQtyCheckedChanged(object sender, EventArgs e)
        {

            // The item-price checkbox appears only for the amount-and-quantity option;
            // btnSaveTm_Click saves it as "1" only if the master's IsUseAmtQty is also true.
            ChkLinkUseItemPrice.Visible = RbLink18UseAmtQty.Checked;
        }
        #endregion

        #region 设置

        /// <summary>
        /// 下发设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDownSetClick(object sender, EventArgs e)
        {
            // A brand must be chosen; otherwise the dropdown is opened for the user.
            var value = cmbBrand.SelectedValue + "";
            if (string.IsNullOrEmpty(value))
            {
                DrasaRiaMessageBox.ShowMsg("请选择对应品牌", "提示");
                cmbBrand.DroppedDown = true;
                return;
            }

            var lstScales = dgvScale.DataSource as List<BarCodeSetData>;
            // The dialogs receive the result of Clone<...>.GetObject rather than the grid's own
            // bound list.
            lstScales = Clone<List<BarCodeSetData>>.GetObject(lstScales);
            var type = 0;
            int.TryParse(value, out type);
            // The brand value is parsed to int and cast to BarCodesCaleType; a value that fails to
            // parse becomes type 0.
            var barType = (BarCodesCaleType)type;
            // One scale type has its own settings dialog; every other type uses FrmBarCcSet with
            // the type passed in.
            if (barType == BarCodesCaleType.Toledo)
            {
                using (FrmBarTldSet form = new FrmBarTldSet())
                {
                    form.LstScale = lstScales;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.TopMost = true;
                    form.ShowDialog();
                }
            }
            else
            {
                using (FrmBarCcSet form = new FrmBarCcSet(barType))
                {
                    form.LstScale = lstScales;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.TopMost = true;
                    form.ShowDialog();
                }
            }
            // The grid is reloaded after either dialog closes, whatever its result.
            LoadScales();

        }

        /// <summary>
        /// 加载条码数据
        /// </summary>
        /// <returns></returns>
        private List<BarCodeSetData> LoadScales()
        {
            //加载所有条码秤品牌类型
            var lstScales = BarCodeAll.GetInstance().LoadScales();
            // Clearing DataSource first makes the grid rebind even if the same list instance comes
            // back.
            this.dgvScale.DataSource = null;
            this.dgvScale.DataSource = lstScales;
            this.dgvScale.Refresh();
            return lstScales;
        }
        #endregion
    }
}
