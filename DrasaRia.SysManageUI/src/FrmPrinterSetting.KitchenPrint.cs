/*
 * Handles the printing-settings screen's kitchen-print tab and several smaller print options.
 * Saving kitchen printing writes one flag to the INI file, saves the self-service kitchen-print
 * flags to the store parameter table, then updates the store's "CP" print template. Only when both
 * saves succeed are the cached printer and template lists reloaded. Each INI-backed option is
 * written to the file and mirrored into the SysConfig singleton so the running session sees it at
 * once. The other handlers insert placeholders at the caret of the template box, restore default
 * templates, keep paired checkboxes in step, load report previews into tab pages, and scale images
 * to fit a box.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Device.Printer;
using DrasaRia.Device;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrinterSetting : BaseForm
    {
        /// <summary>
        /// 保存厨打设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveCookPrint_Click(object sender, EventArgs e)
        {
            // The try covers the whole save. A thrown exception shows a generic failure and is
            // logged. Nothing already written, such as the INI value or the parameter row, is
            // undone.
            try
            {
                ///厨打只是以店铺做查询打印模板
                bool save1 = false;
                // save1 records the parameter save and save2 the template update. The final
                // reload-and-close block runs only when both are true.
                bool save2 = false;

                //超市厨打按品类
                string bkp = chkSupKitPrint.Checked ? "1" : "0";
                // The INI file is written first, then the in-memory copy, so the running session
                // uses the new value without reading the file again.
                INIFile.GetInstance().IniWriteValue("POS", INIType.KitPrintBySupType, bkp);
                SysConfig.GetInstance().SysINIData.SupKitPrint = bkp;

                ///自助收银厨打设置
                string baseXdKitPrint = chkBaseXdKitPrint.Checked ? "1" : "0";
                // Each checkbox becomes "1" or "0", the string form these settings use in storage
                // and in SysConfig.
                string basePayKitPrint = chkBasePayKitPrint.Checked ? "1" : "0";
                string baseKitCook = chkItemCookPrint.Checked ? "1" : "0";

                // The ternary covers only the concatenation. With no userId the result is just
                // StaffCode; with userId "U1" and StaffCode "001" it is "U1:001".
                string _Conditions = string.IsNullOrEmpty(APICommonData.GetInstance().userId) ? base.StaffCode : APICommonData.GetInstance().userId + ":" + base.StaffCode;
                // The cached G_BaseParamConfig values change only after the store reports success,
                // so memory never holds flags that failed to save.
                if (SysManage.BLL.ParamBLL.GetInstance().SaveBaseSettingKitPrint(_Conditions, baseXdKitPrint, basePayKitPrint, baseKitCook))
                {
                    save1 = true;
                    // These three assignments must match the three arguments passed to
                    // SaveBaseSettingKitPrint, or the cache and the stored row drift apart.
                    SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint = baseXdKitPrint;
                    SysConfig.GetInstance().G_BaseParamConfig.BasePayKitPrint = basePayKitPrint;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook = baseKitCook;
                    // The upload runs only when the network check passes. It runs on a background
                    // thread so the UI is not blocked, and so that thread cannot keep the process
                    // alive at exit. The form does not wait for it.
                    if (BaseForm.GetNetStateIsOk(false))
                    {
                        Thread t = new Thread(UploadStoreParam);
                        t.IsBackground = true;
                        t.Start();
                    }
                }
                else
                {
                    // Execution goes on to the template update after this Close call. save1 stays
                    // false, so the final success block cannot run.
                    DrasaRiaMessageBox.ShowMsg("厨打设置失败");
                    this.Close();
                }

                string printType = "CP";
                // The primary key is the store id plus "CP", e.g. "S01" gives "S01CP", so each
                // store has a single kitchen template row.
                string id = base.StoreId + printType;
                StoreFrontprintsettingMaster model = new StoreFrontprintsettingMaster();
                model.id = id;      /////门店主键
                model.printType = printType;   ////厨房打印
                model.storeId = base.StoreId;  //门店
                model.contentTemplate = this.txtCookPrint.Text;
                // If none of the three size radios is checked, this method leaves printSize unset
                // on the new model.
                if (rdbCook58.Checked)
                {
                    model.printSize = "58";
                }
                else if (rdbCook78.Checked)
                {
                    model.printSize = "78";
                }
                else if (rdbCook80.Checked)
                {
                    model.printSize = "80";
                }
                //////其他信息
                model.lastUpdateBy = this.StaffId;
                model.lastUpdateTime = SysConfig.CurrentDateTimeString;
                // Update returns a ResultModel; IsSuccess picks the branch and ErrorMessage
                // supplies the failure text.
                ResultModel<string> updateInfo = PrintTemplateBLL.GetInstance().Update(model);
                if (updateInfo.IsSuccess)
                {
                    // The JSON upload happens only when a userId is present. Without one, only the
                    // local store is updated.
                    if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                    {
                        //把修改信息上传到服务器
                        JsonFile<StoreFrontprintsettingMaster> json = new JsonFile<StoreFrontprintsettingMaster>();
                        string content = json.GetJsonString(model);
                        UploadPrinterSetting(content);

                    }
                    save2 = true;
                    // The cached template list is reloaded right after a successful update.
                    // DialogResult OK lets the code that opened this form see that the template
                    // changed.
                    SysConfig.GetInstance().FrontPrintsettingList = PrintTemplateBLL.GetInstance().GetStoreFrontPrintList();  //更新本地数据
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                    Log.SaveLogByBusiness(string.Format("厨打模板: 操作员:{0},修改成功.", base.StoreId));
                }
                else
                {
                    // An empty ErrorMessage is reported as the template not being found. Any other
                    // message is shown as given.
                    string msg = "";
                    if (string.IsNullOrEmpty(updateInfo.ErrorMessage))
                    {
                        msg = "系统没有找到相应模板!";
                    }
                    else
                    {
                        msg = updateInfo.ErrorMessage;
                    }
                    DrasaRiaMessageBox.ShowMsg(msg, base.Text);
                    Log.SaveLogByBusiness(string.Format("厨打模板: 操作员:{0},修改失败，失败信息：[{1}]", (base.StoreId + "-" + base.StaffCode), msg));
                    this.Close();
                }
                // Both flags are already computed here, so the non-short-circuit & gives the same
                // result as &&. The printer list is reloaded here as well as the template list.
                if (save1 & save2)
                {
                    SysConfig.GetInstance().FrontPrintsettingList = PrintTemplateBLL.GetInstance().GetStoreFrontPrintList();  //更新本地数据
                    SysConfig.GetInstance().StorePrinterList = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll(); //更新本地数据
                    DrasaRiaMessageBox.ShowMsg("保存成功", this.Text);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("保存失败!");
                Log.SaveLogByError("厨打设置：" + ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread started by the save handler and uploads only the
        /// "pos_storeparam" table through DataSwap.
        /// </summary>
        private void UploadStoreParam()
        {
            List<string> tablist = new List<string> { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(tablist);
        }

        /// <summary>
        /// 双击模板列表添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCookPrintKey_DoubleClick(object sender, EventArgs e)
        {

            try
            {
                // The guard skips the insert when no cell is current or the row index is negative.
                if (dgvCookPrintKey.CurrentCell != null && dgvCookPrintKey.CurrentCell.RowIndex > -1)
                {
                    int index = dgvCookPrintKey.CurrentCell.RowIndex;
                    // The key id is read from the grid's "dataGridViewTextBoxColumn3" cell and
                    // compared as a string with each entry's id. A null cell value makes ToString
                    // throw, and the catch below rethrows it.
                    string k = dgvCookPrintKey.Rows[index].Cells["dataGridViewTextBoxColumn3"].Value.ToString();

                    // Every entry in lstKeys whose id matches triggers an insertion, not only the
                    // first one.
                    for (int i = 0; i < lstKeys.Count; i++)
                    {
                        if (lstKeys[i].id.ToString() == k)
                        {
                            string txtSql = this.txtCookPrint.Text;
                            string addVal = lstKeys[i].keyVal.ToString();
                            string addStr = "";
                            // The text is split at the caret. For "ABCD" with the caret at 2,
                            // start1 is "AB" and end1 is "CD", and the placeholder goes between
                            // them.
                            int lenth1 = this.txtCookPrint.Text.Length;//获取文本所有字符串长度
                            int pos1 = this.txtCookPrint.SelectionStart;  //获取当前光标的位置
                            int lenth2 = lenth1 - pos1; ///截取差值的长度的字符串
                            string start1 = txtSql.Substring(0, pos1);  ///截取前段
                            string end1 = txtSql.Substring(pos1, lenth2);  ////截取后端


                            // Each named branch produces the same text the final else would, "#{"
                            // + addVal + "}". So any key value, listed or not, is inserted wrapped
                            // in #{ }.
                            if (addVal == "店名")
                            {
                                addStr = start1 + "#{店名}" + end1;
                            }
                            else if (addVal == "收银机编号")
                            {
                                addStr = start1 + "#{收银机编号}" + end1;
                            }
                            else if (addVal == "收银员名称")
                            {
                                addStr = start1 + "#{收银员名称}" + end1;
                            }
                            else if (addVal == "收银员工号")
                            {
                                addStr = start1 + "#{收银员工号}" + end1;
                            }
                            else if (addVal == "导购员名称")
                            {
                                addStr = start1 + "#{导购员名称}" + end1;
                            }
                            else if (addVal == "导购员工号")
                            {
                                addStr = start1 + "#{导购员工号}" + end1;
                            }
                            else if (addVal == "销售单号")
                            {
                                addStr = start1 + "#{销售单号}" + end1;
                            }
                            else if (addVal == "销售流水号")
                            {
                                addStr = start1 + "#{销售流水号}" + end1;
                            }
                            else if (addVal == "牌号")
                            {
                                addStr = start1 + "#{牌号}" + end1;
                            }
                            else if (addVal == "销售时间")
                            {
                                addStr = start1 + "#{销售时间}" + end1;
                            }
                            else if (addVal == "销售日期")
                            {
                                addStr = start1 + "#{销售日期}" + end1;
                            }
                            else if (addVal == "打印时间")
                            {
                                addStr = start1 + "#{打印时间}" + end1;
                            }
                            else if (addVal == "总数量")
                            {
                                addStr = start1 + "#{总数量}" + end1;
                            }
                            else if (addVal == "总金额")
                            {
                                addStr = start1 + "#{总金额}" + end1;
                            }
                            else if (addVal == "总优惠")
                            {
                                addStr = start1 + "#{总优惠}" + end1;
                            }
                            else if (addVal == "销售备注")
                            {
                                addStr = start1 + "#{销售备注}" + end1;
                            }
                            else if (addVal == "实收")
                            {
                                addStr = start1 + "#{实收}" + end1;
                            }
                            else if (addVal == "找零")
                            {
                                addStr = start1 + "#{找零}" + end1;
                            }
                            else if (addVal == "销售抹零")
                            {
                                addStr = start1 + "#{销售抹零}" + end1;
                            }
                            else if (addVal == "总原价")
                            {
                                addStr = start1 + "#{总原价}" + end1;
                            }
                            else if (addVal == "会员名")
                            {
                                addStr = start1 + "#{会员名}" + end1;
                            }
                            else if (addVal == "模糊会员名")
                            {
                                addStr = start1 + "#{模糊会员名}" + end1;
                            }
                            else if (addVal == "会员号")
                            {
                                addStr = start1 + "#{会员号}" + end1;
                            }
                            else if (addVal == "模糊会员号")
                            {
                                addStr = start1 + "#{模糊会员号}" + end1;
                            }
                            else if (addVal == "会员电话")
                            {
                                addStr = start1 + "#{会员电话}" + end1;
                            }
                            else if (addVal == "模糊会员电话")
                            {
                                addStr = start1 + "#{模糊会员电话}" + end1;
                            }
                            else if (addVal == "会员地址")
                            {
                                addStr = start1 + "#{会员地址}" + end1;
                            }
                            else if (addVal == "积分")
                            {
                                addStr = start1 + "#{积分}" + end1;
                            }
                            else if (addVal == "本次积分")
                            {
                                addStr = start1 + "#{本次积分}" + end1;
                            }
                            else if (addVal == "余额")
                            {
                                addStr = start1 + "#{余额}" + end1;
                            }
                            else if (addVal == "品名")
                            {
                                addStr = start1 + "#{品名}" + end1;
                            }
                            else if (addVal == "规格")
                            {
                                addStr = start1 + "#{规格}" + end1;
                            }
                            else if (addVal == "条码")
                            {
                                addStr = start1 + "#{条码}" + end1;
                            }
                            else if (addVal == "单价")
                            {
                                addStr = start1 + "#{单价}" + end1;
                            }
                            else if (addVal == "原价")
                            {
                                addStr = start1 + "#{原价}" + end1;
                            }
                            else if (addVal == "数量")
                            {
                                addStr = start1 + "#{数量}" + end1;
                            }
                            else if (addVal == "小计")
                            {
                                addStr = start1 + "#{小计}" + end1;
                            }
                            else if (addVal == "导购员")
                            {
                                addStr = start1 + "#{导购员}" + end1;
                            }
                            else if (addVal == "货号")
                            {
                                addStr = start1 + "#{货号}" + end1;
                            }
                            else if (addVal == "折率备注")
                            {
                                addStr = start1 + "#{折率备注}" + end1;
                            }
                            else if (addVal == "折扣金额")
                            {
                                addStr = start1 + "#{折扣金额}" + end1;
                            }
                            else if (addVal == "口味")
                            {
                                addStr = start1 + "#{口味}" + end1;
                            }
                            else if (addVal == "桌号")
                            {
                                addStr = start1 + "#{桌号}" + end1;
                            }
                            else if (addVal == "桌台名称")
                            {
                                addStr = start1 + "#{桌台名称}" + end1;
                            }
                            else if (addVal == "用餐人数")
                            {
                                addStr = start1 + "#{用餐人数}" + end1;
                            }
                            else if (addVal == "配运方式")
                            {
                                addStr = start1 + "#{配运方式}" + end1;
                            }
                            else if (addVal == "加料")
                            {
                                addStr = start1 + "#{加料}" + end1;
                            }
                            else
                            {
                                // Covers every key value not listed above, with the same wrapping.
                                addStr = start1 + "#{" + addVal + "}" + end1;
                            }
                            // The whole box text is replaced with the joined string. This method
                            // does not move the caret after the inserted placeholder.
                            this.txtCookPrint.Text = addStr;
                        }//end if
                    }//end for
                }//end if

            }
            catch (Exception)
            {

                // A bare throw rethrows with the original stack trace, so errors reach the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Empty handler; clicking the tab page does nothing.
        /// </summary>
        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

        #region 小票模板设置 
        /// <summary>
        /// 恢复默认厨打模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefaultPrint_Click(object sender, EventArgs e)
        {
            // Built-in kitchen template. Lines may start with a bracketed number, #{...}
            // placeholders are filled at print time, and the two #list markers enclose the row
            // repeated per item. That row's percentage values add up to 100 (45 + 20 + 35).
            string tmp = "[14]#{设备名}\r\n[9]销售单：#{销售流水号}\r\n[9]收银员：#{收银员名称}\r\n[9]打印时间：#{打印时间}\r\n[9]品名                    数量             金额\r\n#{虚线}\r\n#list\r\n[9]#{品名}45%#{数量单位}20%#{小计}35%\r\n    [8]#{备注}\r\n#list\r\n\r\n\r\n";
            // This only fills the editor. The template is stored only when the kitchen save button
            // is pressed.
            txtCookPrint.Text = tmp;
            MessageBox.Show("恢复默认模板成功.");
        }

        /// <summary>
        /// 恢复默认收银机小票模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefaultSalesPrint_Click(object sender, EventArgs e)
        {
            // Built-in cash-register receipt template. Its item row between the #list markers
            // splits into four 25% parts, which total 100.
            string tmpOlddata = "\r\n[15]#{店名}\r\n收银：#{收银员名称}(#{收银员工号}) 牌号：#{牌号}\r\n单号：#{销售单号}\r\n时间：#{销售时间}\r\n-----------------------------------------------\r\n品名     单价    数量    小计\r\n#list\r\n#{品名}25%#{单价}25%#{数量}25%#{小计}25%\r\n#list\r\n-----\r\n原价：#{总原价}总数：#{总数量}\r\n实收：#{实收}找零：#{找零}\r\n-----------------------------------------------\r\n#{会员名}  #{模糊会员号}\r\n会员：#{会员名}(#{余额} )\r\n#{余额}    #{积分}\r\n#{店地址}\r\n       欢迎光临！\r\n\r\n\r\n\r\n\r\n";
            // As with the kitchen default, only the text box changes; nothing is saved here.
            this.txtCashRegisterTemplate.Text = tmpOlddata;
            MessageBox.Show("恢复默认模板成功.");
        }
        #endregion

        private void cbBoxRowSpace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a preset line spacing copies the combo's text into the free-text spacing
            // box, which is what the rest of the form reads.
            this.txtRowSpace.Text = cbBoxRowSpace.Text;
        }

        private void chkLocalSalesCpys_CheckedChanged(object sender, EventArgs e)
        {
            // The copies box is editable only while local sales copies are switched on.
            if (chkLocalSalesCpys.Checked)
            {
                this.txtLocalSalesCpys.Enabled = true;
            }
            else
            {
                this.txtLocalSalesCpys.Enabled = false;
            }
        }

        private void btnLocalSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy count is stored as trimmed text and not parsed here, so an empty box
                // writes an empty value to the INI file and SysConfig.
                string printqty = this.txtLocalSalesCpys.Text.Trim();
                INIFile.GetInstance().IniWriteValue("POS", INIType.LocaSalesCpys, printqty);
                SysConfig.GetInstance().SysINIData.LocaSalesCpys = printqty;

                // Each option is written to the "POS" INI section and mirrored into SysINIData
                // with the same "1"/"0" encoding.
                string locaprint = chkLocalSalesCpys.Checked ? "1" : "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.OpenLocaSalesCpys, locaprint);
                SysConfig.GetInstance().SysINIData.OpenLocaSalesCpys = locaprint;

                string cancelorder = chkPrintCancelOrder.Checked ? "1" : "0";  //中断机退单打印
                INIFile.GetInstance().IniWriteValue("POS", INIType.PrintCancelOrder, cancelorder);
                SysConfig.GetInstance().SysINIData.PrintCancelOrder = cancelorder;
                // The store name goes to memory before the INI file, the reverse of the settings
                // above. Only the final state matters, since a failure in either step lands in the
                // catch.
                SysConfig.GetInstance().SysINIData.LocalPrintStoreName = this.txtLocalPrintSName.Text;
                INIFile.GetInstance().IniWriteValue("POS", INIType.PrintStoreName, this.txtLocalPrintSName.Text);
                DrasaRiaMessageBox.ShowMsg("保存成功");
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("保存失败!");
                Log.SaveLogByError("本地小票设置：" + ex);
            }
        }

        private void txtLocalPrintQty_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Character 8 is backspace and always passes. Any other key outside '0' to '9' is
            // marked handled, so it never reaches the box.
            if (e.KeyChar != (char)8)
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 修改文本框内容后，去除掉末尾的换行符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTitleEdit_TextChanged(object sender, EventArgs e)
        {
            // With no ticket label selected there is nothing to update, so edits are ignored.
            if (curSelectTicketLabel == null)
            {
                return;
            }

            TextBox txt = (TextBox)sender;
            // SetCurSelectTicket is called with the current type and ticket before SetText.
            // Trailing CR/LF is then stripped, e.g. "Total\r\n" becomes "Total". updatePanelTicket
            // then redraws the preview.
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            char[] charsToTrim = { '\r', '\n' };  //去除掉末尾的换行符
            PrintSetting.SetText(curSelectTicketLabel, txt.Text.TrimEnd(charsToTrim));
            updatePanelTicket();
        }

        private void chkNoShowPrice_CheckedChanged(object sender, EventArgs e)
        {
            // The two checkboxes mirror each other. Setting the other box fires its handler, which
            // sets this one to the value it already has. WinForms raises CheckedChanged only when
            // the value changes, so the recursion stops after one round.
            if (chkNoShowPrice.Checked)
            {
                chkNoShowAmt.Checked = true;
            }
            else
            {
                chkNoShowAmt.Checked = false;
            }
        }

        private void chkNoShowAmt_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing in the other direction; either box can start the change.
            if (chkNoShowAmt.Checked)
            {
                chkNoShowPrice.Checked = true;
            }
            else
            {
                chkNoShowPrice.Checked = false;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab index decides which report is previewed: 3 uses the sales report named in
            // the INI settings, and 4 to 7 use fixed report names. Tabs outside 3 to 7 do nothing
            // here.
            if (tabControl1.SelectedIndex == 3)
            {
                // Grid++Report is registered only when it is not yet registered and the store
                // system code is present. Otherwise the preview is created without registering.
                if (!SysConfig.GetInstance().IsRegisterGridppReport && !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    Utility.RegisterGridppReport();
                }
                //打开预览报表
                FrmGridppReport frm = new FrmGridppReport(SysConfig.GetInstance().SysINIData.PrintSalesReport);
                frm.Dock = DockStyle.Fill;
                frm.Margin = new System.Windows.Forms.Padding(3);
                // Each time the tab is selected, the page is cleared and a new preview is created,
                // so switching back reloads the report.
                this.tabPage6.Controls.Clear();
                this.tabPage6.Controls.Add(frm);
                frm.Show();
            }
            else if (tabControl1.SelectedIndex == 4)
            {
                if (!SysConfig.GetInstance().IsRegisterGridppReport && !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    Utility.RegisterGridppReport();
                }
                //打开预览报表
                FrmGridppReport frm = new FrmGridppReport("DoStockFlowMgrReport");
                frm.Dock = DockStyle.Fill;
                frm.Margin = new System.Windows.Forms.Padding(3);
                this.tabPage7.Controls.Clear();
                this.tabPage7.Controls.Add(frm);
                frm.Show();
            }
            else if (tabControl1.SelectedIndex == 5)
            {
                if (!SysConfig.GetInstance().IsRegisterGridppReport && !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    Utility.RegisterGridppReport();
                }
                //打开预览报表
                FrmGridppReport frm = new FrmGridppReport("AllocatingReport");
                frm.Dock = DockStyle.Fill;
                frm.Margin = new System.Windows.Forms.Padding(3);
                this.tabPage9.Controls.Clear();
                this.tabPage9.Controls.Add(frm);
                frm.Show();
            }
            else if (tabControl1.SelectedIndex == 6)
            {
                if (!SysConfig.GetInstance().IsRegisterGridppReport && !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    Utility.RegisterGridppReport();
                }
                //打开预览报表
                FrmGridppReport frm = new FrmGridppReport("DoStockLossReport");
                frm.Dock = DockStyle.Fill;
                frm.Margin = new System.Windows.Forms.Padding(3);
                this.tabPage10.Controls.Clear();
                this.tabPage10.Controls.Add(frm);
                frm.Show();
            }
            else if (tabControl1.SelectedIndex == 7)
            {
                if (!SysConfig.GetInstance().IsRegisterGridppReport && !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    Utility.RegisterGridppReport();
                }
                //打开预览报表
                FrmGridppReport frm = new FrmGridppReport("DoOrderGoodReport");
                frm.Dock = DockStyle.Fill;
                frm.Margin = new System.Windows.Forms.Padding(3);
                this.tabPage11.Controls.Clear();
                this.tabPage11.Controls.Add(frm);
                frm.Show();
            }
        }

        private void chkOpenBinaryPrint_CheckedChanged(object sender, EventArgs e)
        {
            // The binary value box is shown only while binary printing is switched on.
            if (this.chkOpenBinaryPrint.Checked)
            {
                this.txtBinaryValue.Visible = true;
            }
            else
            {
                this.txtBinaryValue.Visible = false;
            }
        }


        /// <summary>
        /// Empty handler; key releases in the content box trigger no action.
        /// </summary>
        private void textContent_KeyUp(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// 缩放图像
        /// </summary>
        /// <param name="newWidth">新的宽度</param>
        /// <param name="newHeight">新的高度</param>
        /// <returns></returns>
        private Image resizeImage(Image image, int newWidth, int newHeight)
        {
            // Any failure returns null, so callers must check for null before using the result.
            try
            {
                Size resizeImageSize;
                resizeImageSize = new Size();
                int width = image.Width;
                int height = image.Height;
                // An image that already fits inside the box keeps its own size and is never
                // enlarged.
                if (width <= newWidth && height <= newHeight)
                {
                    resizeImageSize.Width = width;
                    resizeImageSize.Height = height;
                }
                else
                {
                    // W and H are how many times too wide and too tall the image is. The larger
                    // one picks the side that is fixed to the box, which keeps the aspect ratio.
                    // Example: 400x200 into 200x200 gives W=2, H=1, so the result is 200x100.
                    float W = width / (float)newWidth;
                    float H = height / (float)newHeight;
                    if (W > H)
                    {
                        resizeImageSize.Width = newWidth;
                        resizeImageSize.Height = (int)(W >= 1 ? Math.Round(height / W) : Math.Round(height * W));
                    }
                    else if (W < H)
                    {
                        resizeImageSize.Height = newHeight;
                        resizeImageSize.Width = (int)(H >= 1 ? Math.Round(width / H) : Math.Round(width * H));
                    }
                    else
                    {
                        // With equal ratios the image scales exactly to the target box.
                        resizeImageSize.Width = newWidth;
                        resizeImageSize.Height = newHeight;
                    }
                }
                // If a side rounds to 0, e.g. 1000x1 into 100x100 gives height round(1/10) = 0,
                // the Bitmap constructor throws and the method returns null.
                Bitmap bitmap = new Bitmap(resizeImageSize.Width, resizeImageSize.Height);
                Graphics g = Graphics.FromImage(bitmap);
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // The whole source image is drawn into the new bitmap using high-quality bicubic
                // interpolation.
                g.DrawImage(image, new Rectangle(0, 0, resizeImageSize.Width, resizeImageSize.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                // Only the Graphics object is released here. The caller keeps ownership of both
                // the source image and the returned bitmap.
                g.Dispose();

                return bitmap;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose
            // (disposing true) and only when it exists. The base class is then always called to
            // release the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
