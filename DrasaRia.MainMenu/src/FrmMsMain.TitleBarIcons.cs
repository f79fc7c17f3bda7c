/*
 * Handles the main sales form's title-bar icons and the keyword search box. The close icon runs a
 * logout sequence: it refuses while sales rows exist, offers to handle payment-exception orders,
 * then either runs a handover dialog, asks for a blind-handover amount, or asks for plain
 * confirmation before closing the app. The print icon toggles the IsNeedPrint key in the POS
 * section of the INI file and keeps SysConfig and the icon image in step with it. The keyword box
 * filters keys, runs the search on Enter, and on key-up tells fast scanner input from manual
 * typing by keystroke timing before starting a search.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 主页面
    /// </summary>	
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        #region 控件级别事件
        /// <summary>
        /// 界面关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicCloseClick(object sender, EventArgs e)
        {
            // Logout is refused while any sales row is on screen, so an open sale cannot be left
            // behind.
            if (this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("不允许在有商品销售状态下登出系统.", "登出系统提示");
                return;
            }
            // 异常数据处理
            if (SysConfig.GetInstance().SysINIData.ShowAbnormal)
            {
                // Only counts orders when ShowAbnormal is on, and the exception-order dialog opens
                // only if the count is positive and the user confirms; logout then continues
                // either way.
                var Count = ReplaceOrder.ReplaceGetPutOrderCount();
                if (Count > 0 && DrasaRiaMessageBox.ShowConfirmMsg($"当前存在【{Count}】条未处理支付异常订单,是否确认处理", "确认") == DialogResult.Yes)
                {
                    var frmThreeAbnormal = new MainMenu.MoreForm.FrmThreeAbnormal();
                    frmThreeAbnormal.StartPosition = FormStartPosition.CenterParent;
                    frmThreeAbnormal.ShowDialog();
                }
            }
            // Set by the branches below, and the single close at the end of the method runs only
            // when it ends up true.
            bool IsClose = false;
            if (SysConfig.GetInstance().NeedHandover)
            {
                // Staff code "1001" gets the handover dialog directly and closes here on Yes,
                // while IsClose stays false so the final block does not run.
                if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))
                {
                    using (var frm = new FrmHandOver())
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.Yes)
                        {
                            this.Close();
                            CloseSoft();
                        }
                    }
                }
                else
                {
                    // If CommonSales.DelSuspendData returns false for this staff code, the whole
                    // logout is abandoned.
                    if (!CommonSales.DelSuspendData(this.StaffCode))
                    {
                        return;
                    }
                    //烘焙版退出系统时弹框输入盲交金额
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        var title = "请输入盲交金额";
                        Log.SaveLogByBusiness("烘焙版:退出系统按钮触发盲交");
                        using (var frmInput = new FrmHandKeyBoard(title))
                        {
                            frmInput.StartPosition = FormStartPosition.CenterParent;
                            frmInput.ShowInTaskbar = false;
                            frmInput.ShowDialog();
                            if (frmInput.DialogResult == DialogResult.Yes)
                            {
                                // The typed amount is stored in SysConfig.inputAmt before the
                                // handover's exit handler is called, so that handler can read it.
                                decimal inputMoney = frmInput.ReturnValue;
                                SysConfig.GetInstance().inputAmt = inputMoney;
                                var frmHandOver = new FrmHandOver();
                                // Runs the handover form's exit handler directly with null
                                // arguments instead of showing the form, then hides and closes the
                                // form.
                                frmHandOver.btnExisSys_Click(null, null);
                                frmHandOver.Hide();
                                frmHandOver.Close();
                                this.Close();
                                CloseSoft();
                            }
                            else if (frmInput.DialogResult == DialogResult.OK)
                            {
                                // When HandOverIsRestart is false, IsClose becomes true, so the
                                // final block also runs Close and CloseSoft after the
                                // CommonFormSet.CloseSoft call here; when it is true, only this
                                // form closes.
                                IsClose = !SysConfig.GetInstance().SysINIData.HandOverIsRestart;
                                this.Close();
                                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                {
                                    CommonFormSet.CloseSoft();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without blind handover, the normal handover dialog decides: Yes sets
                        // IsClose, and any other result leaves the app open.
                        using (var frm = new FrmHandOver())
                        {
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.Yes)
                            {
                                IsClose = true;
                            }
                        }
                    }
                }
            }
            else if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否关闭程序？", "提示") == DialogResult.Yes)
            {
                IsClose = true;
            }
            if (IsClose)
            {
                this.Close();
                CloseSoft();
            }
        }
        /// <summary>
        /// 界面最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicMinClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 通知中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicNotificCenterClick(object sender, EventArgs e)
        {
            // The notification centre is placed at the screen origin and sized to the primary
            // screen's working area, so it covers the desktop minus the taskbar, and opens
            // modally.
            var frmNoticeCenter = new FrmNotificationCenter();
            frmNoticeCenter.StartPosition = FormStartPosition.Manual;
            frmNoticeCenter.Location = new System.Drawing.Point(0, 0);
            var mainWidth = Screen.PrimaryScreen.WorkingArea.Width;
            var mainHeitht = Screen.PrimaryScreen.WorkingArea.Height;
            frmNoticeCenter.Size = new System.Drawing.Size(mainWidth, mainHeitht);
            frmNoticeCenter.ShowInTaskbar = false;
            frmNoticeCenter.Activate();
            frmNoticeCenter.ShowDialog();
        }
        /// <summary>
        /// 更换皮肤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicMsPifuClick(object sender, EventArgs e)
        {
            // The theme change is handed to CommonSales together with this form.
            CommonSales.ChangeThemeStyle(this);
        }


        private void PicPrintClick(object sender, EventArgs e)
        {
            // False means an interactive toggle with confirmation, not the initial icon setup.
            SetPicPrint(false);
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="isInit"></param>
        private void SetPicPrint(bool isInit)
        {
            // Reads the stored flag: isCheck is true only for exactly "1", and any other non-empty
            // value except "0" is rewritten to "1".
            var value = INIFile.GetInstance().IniReadValue("POS", INIType.IsNeedPrint.ToString());
            var isCheck = value == "1";
            value = string.IsNullOrEmpty(value) || value.Equals("0") ? "0" : "1";
            Image useImage = value.Equals("0") ? ResourceMain.MsPrintClose : ResourceMain.MsPrintOpen;
            if (isInit)
            {
                // In init mode the icon follows base.AllowPrint instead of the INI value, no
                // prompt is shown, and the normalized value is written back unchanged.
                useImage = base.AllowPrint ? ResourceMain.MsPrintOpen : ResourceMain.MsPrintClose;
            }
            else
            {
                // The prompt asks for the opposite of the current state, so with "1" stored the
                // user is asked to turn printing off; answering No keeps the current value and
                // image.
                if (isCheck)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭打印设置吗?", "打印") == DialogResult.Yes)
                    {
                        value = "0";
                        useImage = ResourceMain.MsPrintClose;
                    }
                }
                else
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启打印设置吗?", "打印") == DialogResult.Yes)
                    {
                        value = "1";
                        useImage = ResourceMain.MsPrintOpen;
                    }
                }
                // SysConfig is updated even when the user declined, so it always matches the value
                // written to the INI file below.
                SysConfig.GetInstance().SysINIData.IsNeedPrint = DataParse.GetInt(value);
                if (value == "1")
                {
                    // Enabling printing with no sale printer set (empty or "无") opens the print
                    // setup form on top of everything.
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.SalePrinter) || SysConfig.GetInstance().SysINIData.SalePrinter == "无")
                    {
                        var formOrderDetail = new MoreForm.FrmSalesPrintSetup();
                        formOrderDetail.StartPosition = FormStartPosition.CenterScreen;
                        formOrderDetail.TopMost = true;
                        formOrderDetail.ShowDialog();
                    }
                }
            }
            if (useImage != null)
            {
                // The INI write and the icon change happen only when a resource image was found.
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsNeedPrint, value);
                this.PicPrint.BackgroundImageLayout = ImageLayout.Stretch;//背景图拉伸
                this.PicPrint.BackgroundImage = useImage;
            }
        }

        private void BtnShoortCutClick(object sender, EventArgs e)
        {
            var frmShort = new FrmShortKeyNew();
            frmShort.StartPosition = FormStartPosition.CenterScreen;
            frmShort.MaximizeBox = false;
            frmShort.MinimizeBox = false;
            frmShort.ShowDialog();
            // Focus goes back to the keyword box after the shortcut list closes, so scanning or
            // typing can go on.
            txtKeyWord.Focus();
        }

        private void TxtKeyWordKeyPress(object sender, KeyPressEventArgs e)
        {
            // Operator characters are swallowed so they never reach the keyword text.
            if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
            {
                e.Handled = true;
            }
            //文本框为空时不允许输入负号
            if (e.KeyChar == '-' && ((TextBoxWatermark.WatermarkTextBox)sender).Text.Trim() == "")
            {
                e.Handled = true;
            }
            // Enter (character 13) runs the search; marking it handled keeps it out of the text
            // box.
            if (e.KeyChar == Convert.ToChar(13))
            {
                BtnSearchClick(null, null);
                txtKeyWord.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        ///处理牌号核销规则
        /// </summary>
        /// <param name="lstMealNoCheckRule">牌号核销规则</param>
        /// <param name="strKeyword">牌号</param>
        /// <returns>是否是核销牌号</returns>
        private bool IsMealNoCheckRuleHX(List<APIMealNoCheckRule> lstMealNoCheckRule, string strKeyword)
        {
            bool IsTrue = false;
            try
            {
                // Keywords containing "S", "s", "xc" or "XC" always count as redeemable codes,
                // before any rule is checked; mixed case such as "Xc" is not matched here.
                if (strKeyword.Contains("S") || strKeyword.Contains("s") ||
                    strKeyword.Contains("xc") || strKeyword.Contains("XC")) {
                    IsTrue = true;
                    return IsTrue;
                }
                foreach (APIMealNoCheckRule mealNoCheckRuleXiao in lstMealNoCheckRule)
                {
                    // A rule matches when its card text appears in the keyword and the keyword
                    // length equals len, for example card "A" with len 5 matches "A1234" but not
                    // "A123".
                    if (strKeyword.Contains(mealNoCheckRuleXiao.card) && strKeyword.Length == mealNoCheckRuleXiao.len)
                    {
                        IsTrue = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return IsTrue;
        }

        /// <summary>
        /// 查询商品或核销牌号
        /// </summary>
        /// <param name="strKeyword">查询参数</param>
        /// <returns></returns>
        private bool MealNoCheckRuleHX(string strKeyword)
        {
            bool IsHuXiao = false;
            try
            {
                // The raw rule JSON is logged before parsing so bad configuration can be traced.
                Log.SaveLogByBusiness("牌号核销规则json:" + SysConfig.GetInstance().BaseMealNoCheckRule);
                JsonFile<List<APIMealNoCheckRule>> strJsonMealNoCheckRule = new JsonFile<List<APIMealNoCheckRule>>();

                // A parse failure or a null parse result throws here and is caught, so the method
                // returns false.
                List<APIMealNoCheckRule> lstMealNoCheckRule = (strJsonMealNoCheckRule.GetInstanceByStr(SysConfig.GetInstance().BaseMealNoCheckRule)).ToList();

                if (lstMealNoCheckRule != null && lstMealNoCheckRule.Count > 0)
                {
                    IsHuXiao = IsMealNoCheckRuleHX(lstMealNoCheckRule, strKeyword);
                    if (IsHuXiao)
                    {
                        // A match marks the meal number for this StoreId and clears the box, so
                        // the code is not also searched as a product.
                        CommonSales.GetInstance().UpdateMealStatus(strKeyword, StoreId);
                        txtKeyWord.Text = "";
                    }
                }
                return IsHuXiao;
            }
            catch
            {
                return IsHuXiao;
            }
            finally
            {
                // Runs on every path, so after redemption, no match or an error, the box keeps
                // focus with its text selected.
                this.txtKeyWord.Focus();
                this.txtKeyWord.SelectAll();
            }
        }

        private void TxtKeyWordKeyUp(object sender, KeyEventArgs e)
        {
            txtKeyWord.Focus();
            // Escape and a hidden search keyboard both end handling before any search.
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            if (!IsShowSearchKeyboard)
            {
                return;
            }
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {

                string strKeyword = txtKeyWord.Text.Trim();
                // isKey is recomputed only when count is not positive and the text is non-empty;
                // otherwise the earlier result is kept.
                if (count <= 0 && !string.IsNullOrEmpty(strKeyword))
                {
                    isKey = isNumberic(strKeyword);
                }
                if (!isKey)
                {
                    // Non-numeric text is searched on every key-up, upper-cased.
                    if (!isKey && !string.IsNullOrEmpty(strKeyword))
                    {
                        SearchItemByCateOrCache(true, strKeyword.ToUpper());
                    }
                }
                else
                {
                    //条码扫描枪扫描的话 结束标识为奇数 且输入速度为安字节40毫秒
                    if (strKeyword.Length % 2 != 0)
                    {
                        // Timestamps are taken only for the first two characters: length 1 sets
                        // ts[0] and length 2 sets ts[1], with Environment.TickCount in
                        // milliseconds. Longer input keeps those two values.
                        if (strKeyword.Length < 3)
                        {
                            //第一个
                            ts[0] = Environment.TickCount;
                        }
                    }
                    else
                    {
                        if (strKeyword.Length < 3)
                        {
                            //第二个
                            ts[1] = Environment.TickCount;
                        }
                    }
                    if (strKeyword.Length > 1)
                    {
                        // Searches only when the first two keystrokes were more than 40 ms apart,
                        // meaning manual typing. For example, ticks 1000 and 1100 differ by 100,
                        // so it searches, while scanner ticks 1000 and 1020 differ by 20, so it
                        // does not.
                        if (Math.Abs(ts[1] - ts[0]) > 40)
                        {
                            SearchItemByCateOrCache(true, strKeyword.ToUpper());
                        }
                    }
                }
            }
            txtKeyWord.Focus();
        }
        #endregion
    }
}
