/*
 * Runs a pickup queue screen for meal numbers that keeps two lists, the preparing list
 * (lstMakeMealnoComing) and the ready list (lstMakeMealnoServed), and shows one page of seven rows
 * at a time in ucMealSalesRowList1. The lists are filled from SysConfig's cached MealCall or from
 * WMCommonlBLL.GetMealList. They are then renumbered so that lineNo runs 1..n, and every page is
 * picked by filtering on a lineNo range. Entering a number, the custom-call button and a row's
 * pickup click all call CommonSales.UpdateMealStatus, and MealStatusBindingData then moves the
 * item between the lists locally. States ("0" preparing, "1" ready), nCurIndex and the two page
 * totals are shared state that the handlers recompute. The main form's event triggers
 * MealRefreshByProm, which refetches the lists and skips the rebind when the meal numbers have not
 * changed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TControl;
using DrasaRia.SysManage.Entity;
using DrasaRia.CommonTool;
using DrasaRia.AiManage;

namespace DrasaRia.MainMenu
{
    public partial class FrmMealCall : BaseForm
    {
        /// <summary>
        /// Win32 virtual-key code for Caps Lock, which CapsLock() passes to keybd_event when
        /// KeyPadBase.SendOnMono does not handle the key.
        /// </summary>
        private const byte VK_CAPITAL = 0x14;
        private const uint KEYEVENTF_EXTENDEDKEY = 0x1;
        /// <summary>
        /// Flag that makes keybd_event report a key release. CapsLock() pairs a press (flags 0)
        /// with this release so the key does not stay logically held down.
        /// </summary>
        private const uint KEYEVENTF_KEYUP = 0x2;
        //微软键盘事件

        [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
        /// <summary>
        /// 制作中的取餐号
        /// </summary>
        private List<MealItem> lstMakeMealnoComing { get; set; }
        /// <summary>
        /// 已制作完成取餐号
        /// </summary>
        private List<MealItem> lstMakeMealnoServed { get; set; }
        /// <summary>
        /// 主窗体
        /// </summary>
        private FrmMsMain frmMsMain { get; set; }

        /// <summary>
        /// 页面条数
        /// </summary>
        private int nPageSize = 7;
        /// <summary>
        /// 当前页码
        /// </summary>
        private int nCurIndex = 1;
        /// <summary>
        /// 制作中页数
        /// </summary>
        private int ComingTtlPage = 1;
        /// <summary>
        /// 完成页数
        /// </summary>
        private int ServedTtlPage = 1;
        /// <summary>
        /// 当前列表
        /// </summary>
        private string States = "0";
        /// <summary>
        /// 窗体构造函数   
        /// </summary>
        /// <param name="frmmsmain"></param>
        public FrmMealCall(FrmMsMain frmmsmain)
        {
            // InitializeComponent must run first, because it creates ucMealSalesRowList1, whose
            // events are subscribed below.
            InitializeComponent();
            // Through this subscription, every raise of the main form's MealefreshByPromEvent
            // reruns MealRefreshByProm on this form. That method queues its work onto the UI
            // thread itself.
            frmmsmain.MealefreshByPromEvent += new MealRefreshEventHandler(MealRefreshByProm);
            frmMsMain = frmmsmain;
            // Each row in the list raises these events. JiaohaoClick asks the cloud API to call
            // the number again, and QucanClick marks the number as picked up and moves it between
            // the lists.
            ucMealSalesRowList1.JiaohaoClick += new SelectSalesItemEventHandler(JiaohaoClick);
            ucMealSalesRowList1.QucanClick += new SelectSalesItemEventHandler(QucanClick);
        }
        //窗体显示后
        private void FrmLockSys_Shown(object sender, EventArgs e)
        {
            // Styles the header and hooks up the keypad, then toggles Caps Lock. It loads data
            // from the cached SysConfig MealCall when one exists and otherwise fetches it without
            // a waiting dialog. Finally it computes page totals and shows page 1 of the preparing
            // list. An exception anywhere aborts the rest silently, so a failure before BindMeal
            // leaves the row list unbound.
            try
            {
                //设置界面样式
                lblLine.BackColor = ColorTranslator.FromHtml("#d8d8d8");
                // CommonAPI.HeaderColor is split on commas and expected as three parts in red,
                // green, blue order. For example, "0,162,245" gives strcolor {"0","162","245"}.
                // With fewer than three parts the indexing throws, and the catch ends the handler
                // before any data loads.
                string[] strcolor = CommonAPI.HeaderColor.Split(',');
                Color c1 = Color.FromArgb(DataParse.GetInt(strcolor[0]), DataParse.GetInt(strcolor[1]), DataParse.GetInt(strcolor[2]));
                palHead.BackColor = c1;
                //重置滚动条位置
                CommonFormSet.SetScrollBar(ucMealSalesRowList1.Handle, 0, 0);
                //调用数字键盘
                NumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);
                // keybd_event sends a press and a release, which flips Caps Lock's current state
                // instead of forcing it on. Each showing of the form toggles it once.
                CapsLock();
                /////加载数据
                if (SysConfig.GetInstance().MealCall != null)
                {
                    // When a cached MealMaster exists, BindLoginHC fills both lists and the count
                    // labels without any network call.
                    MealMaster meal = SysConfig.GetInstance().MealCall;
                    if (meal != null)
                    {
                        BindLoginHC(meal);
                    }
                }
                else
                {
                    // Any acType other than "1" makes GetMealList call the API directly on the UI
                    // thread, without the FrmWaiting dialog.
                    GetMealList("0");
                }
                // Both totals are reset to 1 before recounting. Example: 15 preparing items give
                // Ceiling(15/7.0) = 3 pages, while an empty but non-null list gives 0 pages.
                ComingTtlPage = 1;
                ServedTtlPage = 1;
                if (lstMakeMealnoComing != null)
                {
                    ComingTtlPage = (int)Math.Ceiling((lstMakeMealnoComing.Count * 1.0) / nPageSize);
                }
                else
                {
                    // A null list is replaced with an empty one so that the FindAll below and
                    // later paging never dereference null.
                    lstMakeMealnoComing = new List<MealItem>();
                }
                if (lstMakeMealnoServed != null)
                {
                    ServedTtlPage = (int)Math.Ceiling((lstMakeMealnoServed.Count * 1.0) / nPageSize);
                }
                else
                {
                    lstMakeMealnoServed = new List<MealItem>();
                }

                // Page 1 holds the items with lineNo 1 through 7. This relies on BindLoginHC or
                // GetMealList having renumbered lineNo from 1 just before.
                nCurIndex = 1;
                List<MealItem> lstMealComing = lstMakeMealnoComing.FindAll(p => p.lineNo <= nPageSize);
                BindMeal(lstMealComing);
                // Focus is put back in txtMeal so that scanned or typed numbers followed by Enter
                // reach txtMeal_KeyPress.
                txtMeal.Focus();
            }
            catch {
                return;
            }
        }
        /// <summary>
        /// 取餐处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QucanClick(object sender, SelectSalesItemEventArgs e)
        {
            // BeginInvoke queues the work onto the UI thread to run after the row's click event
            // returns, so the row is removed outside its own event handler. The surrounding try
            // only covers the queuing, not the delegate's later execution.
            try
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    //取餐号码
                    if (e.UCMealSalesRow != null && !string.IsNullOrEmpty(e.UCMealSalesRow.lblMeal.Text))
                    {
                        // The meal number is taken from the row's label text rather than from a
                        // MealItem.
                        string mealno = e.UCMealSalesRow.lblMeal.Text;
                        lblSalesNo.Text = mealno;
                        // UpdateMealStatus returns the meal number whose status changed. A null or
                        // empty result means nothing changed, and the else branch only clears and
                        // refocuses the text box.
                        string strMealNo = CommonSales.GetInstance().UpdateMealStatus(mealno, this.StoreId);
                        if (!string.IsNullOrEmpty(strMealNo))
                        {
                            //移除按钮选择的取餐号
                            ucMealSalesRowList1.RemoveUCSalesRow(ucMealSalesRowList1.CurrentUCMeal);
                            //获取返回值
                            MealStatusBindingData(strMealNo);
                        }
                        else
                        {
                            //焦点设置在textbox
                            this.txtMeal.Text = string.Empty;
                            // Focus returns to txtMeal so the next entry can be typed straight
                            // away.
                            this.txtMeal.Focus();
                        }
                    }
                }));
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 标记已取餐
        /// </summary>
        private void MealStatusBindingData(string strMealNo)
        {
            //当前列表是制作中
            if (string.Compare(States, "0", true) == 0)
            {
                // The lookup order depends on the current view. In the preparing view (States
                // "0"), a match in Coming moves to the front of Served, and a number found only in
                // Served is removed. In the ready view, a match in Served is removed first, and
                // otherwise a match in Coming moves to the front of Served. Only the first match
                // moves.
                MealItem result = null;
                if (lstMakeMealnoComing != null)
                {
                    // string.Compare with ignoreCase true makes the match case-insensitive, so
                    // "a012" matches an item whose mealNo is "A012".
                    result = lstMakeMealnoComing.FirstOrDefault(p => string.Compare(p.mealNo, strMealNo, true) == 0);
                }
                if (result != null)
                {
                    if (lstMakeMealnoServed != null)
                    {
                        // Inserting at index 0 puts the newest ready number at the top. After
                        // renumbering it gets lineNo 1 and shows on page 1 of the ready list.
                        lstMakeMealnoServed.Insert(0, result);
                    }
                    else
                    {
                        lstMakeMealnoServed = new List<MealItem>();
                        lstMakeMealnoServed.Insert(0, result);
                    }
                    // Remove works by reference and drops exactly the item found above from the
                    // preparing list.
                    lstMakeMealnoComing.Remove(result);
                }
                else
                {
                    //从已制作作完成列表中移除
                    if (lstMakeMealnoServed != null)
                    {
                        result = lstMakeMealnoServed.FirstOrDefault(p => string.Compare(p.mealNo, strMealNo, true) == 0);
                    }
                    //不插队，直接移除
                    if (result != null)
                    {
                        // A number already in the ready list is taken off entirely and is not
                        // moved anywhere. A second status update on the same number therefore
                        // clears it from the screen.
                        lstMakeMealnoServed.Remove(result);
                    }
                }
            }
            else
            {
                //从已制作作完成列表中移除
                MealItem result = null;
                if (lstMakeMealnoServed != null)
                {
                    // In the ready view the ready list is searched first, with the same
                    // case-insensitive match on mealNo.
                    result = lstMakeMealnoServed.FirstOrDefault(p => string.Compare(p.mealNo, strMealNo, true) == 0);
                }
                //从已制作作完成列表中移除
                if (result != null)
                {
                    // The matched ready item leaves both lists.
                    lstMakeMealnoServed.Remove(result);
                }
                else
                {
                    //再次插队
                    if (lstMakeMealnoComing != null)
                    {
                        // If the number is not in the ready list, it is looked up in the preparing
                        // list and moved to the top of the ready list.
                        result = lstMakeMealnoComing.FirstOrDefault(p => string.Compare(p.mealNo, strMealNo, true) == 0);
                    }
                    if (result != null)
                    {
                        if (lstMakeMealnoServed != null)
                        {
                            // Same front insertion as in the preparing view, so the moved number
                            // gets lineNo 1 after renumbering.
                            lstMakeMealnoServed.Insert(0, result);
                        }
                        else
                        {
                            lstMakeMealnoServed = new List<MealItem>();
                            lstMakeMealnoServed.Insert(0, result);
                        }
                        lstMakeMealnoComing.Remove(result);
                    }
                }
            }
            //已制作作完成取餐号行数
            for (int i = 0; lstMakeMealnoServed != null && i < lstMakeMealnoServed.Count; i++)
            {
                // Renumbering after the move is required because paging selects rows by lineNo.
                // Example: removing item 3 of 8 turns items 4..8 into 3..7, which closes the gap
                // on page 1.
                lstMakeMealnoServed[i].lineNo = i + 1;
            }
            // The total is recomputed from the new count. Example: 8 items give Ceiling(8/7.0) = 2
            // pages, and 7 items give 1.
            ServedTtlPage = (int)Math.Ceiling((lstMakeMealnoServed.Count * 1.0) / nPageSize);
            //制作中取餐号行数
            for (int i = 0; lstMakeMealnoComing != null && i < lstMakeMealnoComing.Count; i++)
            {
                lstMakeMealnoComing[i].lineNo = i + 1;
            }
            // Same recount for the preparing list after its renumbering.
            ComingTtlPage = (int)Math.Ceiling((lstMakeMealnoComing.Count * 1.0) / nPageSize);
            //格式化标题
            BindTtlTitle();
            //当前列表为制作中
            if (string.Compare(States, "0", true) == 0)
            {
                // The current page is clamped when a removal shrinks the page count. Example: on
                // page 2 with 8 items, removing one leaves 7 items and 1 page, so nCurIndex
                // becomes 1. An emptied list gives a total of 0 and nCurIndex 0, whose range
                // matches no items.
                if (ComingTtlPage < nCurIndex) { nCurIndex = ComingTtlPage; }
                // Page n covers lineNo (n-1)*7+1 through n*7. For example, page 2 selects lineNo
                // 8..14.
                List<MealItem> lstComing = lstMakeMealnoComing.FindAll(p => p.lineNo >= ((nCurIndex - 1) * nPageSize + 1) && p.lineNo <= nCurIndex * nPageSize);
                //重新大数
                BindMeal(lstComing);
            }
            else
            {
                // The same clamp applies to the ready list when the ready view is active.
                if (ServedTtlPage < nCurIndex) { nCurIndex = ServedTtlPage; }
                // The same lineNo range filter applied to the ready list.
                List<MealItem> lstServed = lstMakeMealnoServed.FindAll(p => p.lineNo >= ((nCurIndex - 1) * nPageSize + 1) && p.lineNo <= nCurIndex * nPageSize);
                //重新大数
                BindMeal(lstServed);
            }
            //焦点设置在textbox
            this.txtMeal.Text = string.Empty;
            // The entry box is cleared after every status change so the next number starts fresh.
            this.txtMeal.Focus();
        }

        /// <summary>
        /// 叫号处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JiaohaoClick(object sender, SelectSalesItemEventArgs e)
        {
            // Calls a number again by sending storeId, storeSysCode and mealNo to
            // WMCommonlBLL.GetMealJiaohao inside a modal FrmWaiting. The result is only logged, so
            // neither list nor the screen changes. Any exception is logged rather than shown.
            try
            {
                //取餐号码
                if (e.UCMealSalesRow != null && !string.IsNullOrEmpty(e.UCMealSalesRow.lblMeal.Text))
                {
                    // The meal number comes from the row label text, just as in QucanClick.
                    string mealno = e.UCMealSalesRow.lblMeal.Text;
                    //获取门店识别码
                    string strWhere = string.Format("storeId={0}&storeSysCode={1}&mealNo={2}",
                        this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, mealno);
                    // rm starts as an empty model. If the delegate never assigns it, rm is that
                    // empty model rather than null, and the code falls to the Data-null branch.
                    ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                    //显示加载动画
                    FrmWaiting waitbox = new FrmWaiting(delegate
                    {
                        //调用http接口
                        rm = WMCommonlBLL.GetMealJiaohao(strWhere);
                    }, 300, "再次叫号中,请稍后...", false, true);
                    waitbox.StartPosition = FormStartPosition.CenterScreen;
                    // ShowDialog blocks until the waiting form closes. A non-empty waitbox.Message
                    // then signals that the call reported a problem.
                    waitbox.ShowDialog(this);
                    //提示异常
                    if (!string.IsNullOrEmpty(waitbox.Message))
                    {
                        // When FrmWaiting reports a message, the message is logged and shown, the
                        // dialog is released and the method returns without looking at rm.
                        Log.SaveLogByBusiness(waitbox.Message);
                        DrasaRiaMessageBox.ShowMsg(waitbox.Message, "提示");
                        //释放窗体
                        waitbox.Dispose();
                        waitbox = null;
                        // After disposing the dialog, a full collection is forced and the method
                        // waits for pending finalizers before continuing. The same sequence
                        // repeats on the success path.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Thread.Sleep(10);
                        return;
                    }
                    //释放窗体
                    waitbox.Dispose();
                    waitbox = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                    // A null response is reported to the user, while all other failures below are
                    // only logged.
                    if (rm == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("再次叫号错误:云端返回数据为空!");
                        return;
                    }
                    if (rm.Data != null)
                    {
                        // Code "0" means the re-call succeeded. Any other code is logged together
                        // with rm.Data.msg when that is present.
                        if (rm.Data.code == "0")
                        {
                            Log.SaveLogByBusiness("(API)再次叫号成功,取餐号为:" + mealno);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(rm.Data.msg))
                            {
                                Log.SaveLogByError("再次叫号失败,取餐号为:" + mealno + ",失败原因:" + rm.Data.msg);
                            }
                            else
                            {
                                Log.SaveLogByError("再次叫号失败,取餐号为:" + mealno);
                            }
                        }
                    }
                    else
                    {
                        // Without Data, the ResultModel's own ErrorMessage is the only failure
                        // detail available to log.
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            Log.SaveLogByError("再次叫号失败,取餐号为:" + mealno + ",失败原因:" + rm.ErrorMessage);
                        }
                        else
                        {
                            Log.SaveLogByError("再次叫号失败,取餐号为:" + mealno);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building the query or from the API call end up here and are only
                // logged.
                Log.SaveLogByError("再次叫号错误:" + ex.Message);
            }
        }

        /// <summary>
        /// 窗体绘制后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLockSys_Paint(object sender, PaintEventArgs e)
        {
            // The designer sets FormBorderStyle to None, so this draws a 1-pixel #bbbbbb solid
            // border on all four sides of the client area on every paint.
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
                return;
            }
        }

        #region "窗体事件"
        /// <summary>
        /// 关闭取餐大屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            // The page is reset, and then the main form is asked to close the child registered
            // under this form's Name.
            try
            {
                nCurIndex = 1;
                frmMsMain.CloseChildForm(this.Name);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 焦点在textbox回车后,核销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMeal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When Enter (char 13) is pressed, the trimmed text is sent to UpdateMealStatus. Empty
            // text is sent as well, and an empty result only clears the box.
            try
            {
                //回车
                if (e.KeyChar == Convert.ToChar(13))
                {
                    string mealno = txtMeal.Text.Trim();
                    lblSalesNo.Text = mealno;
                    string strMealNo = CommonSales.GetInstance().UpdateMealStatus(mealno, this.StoreId);
                    if (!string.IsNullOrEmpty(strMealNo))
                    {
                        // The page is reset to 1 before MealStatusBindingData, so the clamp and
                        // filter there show page 1, where a number moved into the ready list
                        // lands.
                        nCurIndex = 1;
                        //获取返回值
                        MealStatusBindingData(strMealNo);
                        //焦点设置在textbox
                        this.txtMeal.Text = string.Empty;
                        this.txtMeal.Focus();
                    }
                    else
                    {
                        // On no change, only the text is cleared and focus is left where it is.
                        this.txtMeal.Text = string.Empty;
                    }

                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 格式化标题
        /// </summary>
        /// <param name="jsonMeal"></param>
        private void BindLoginHC(MealMaster jsonMeal)
        {
            //等待制作中
            if (jsonMeal.makeMealno != null)
            {
                // The presence check reads makeMealno but the list comes from makeMealnoList.
                // Because List is a reference type, the field shares the list held by the cached
                // MealMaster, so renumbering and later Insert/Remove calls change that cached
                // object too.
                lstMakeMealnoComing = jsonMeal.makeMealnoList;

                for (int i = 0; lstMakeMealnoComing != null && i < lstMakeMealnoComing.Count; i++)
                {
                    lstMakeMealnoComing[i].lineNo = i + 1;
                }
            }
            else
            {
                if (lstMakeMealnoComing != null)
                {
                    // When no preparing data exists, the current list is cleared in place instead
                    // of being replaced.
                    lstMakeMealnoComing.Clear();
                }
            }
            //已完成
            if (jsonMeal.getMealno != null)
            {
                // Same shared-reference assignment for the ready list, followed by renumbering
                // from 1.
                lstMakeMealnoServed = jsonMeal.getMealnoList;
                //重置序列
                for (int i = 0; lstMakeMealnoServed != null && i < lstMakeMealnoServed.Count; i++)
                {
                    lstMakeMealnoServed[i].lineNo = i + 1;
                }
            }
            else
            {
                if (lstMakeMealnoServed != null)
                {
                    lstMakeMealnoServed.Clear();
                }
            }
            //设置数量
            BindTtlTitle();
        }

        /// <summary>
        /// 格式化标题
        /// </summary>
        private void BindTtlTitle()
        {
            // A null list and an empty list both show a count of 0. For example, 12 preparing
            // items give "准备中(12)".
            if (lstMakeMealnoComing != null && lstMakeMealnoComing.Count > 0)
            {
                //等待制作中
                lblComing.Text = "准备中(" + lstMakeMealnoComing.Count + ")";
            }
            else
            {
                lblComing.Text = "准备中(0)";
            }
            //已完成
            if (lstMakeMealnoServed != null && lstMakeMealnoServed.Count > 0)
            {
                lblServed.Text = "请取餐(" + lstMakeMealnoServed.Count + ")";
            }
            else
            {
                lblServed.Text = "请取餐(0)";
            }
        }
        #endregion
        /// <summary>
        /// 数字键输入时，触发焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            // After each keypad press, focus is put back in txtMeal so the keys and Enter reach
            // it.
            this.txtMeal.Focus();
        }
        #region 取餐号
        /// <summary>
        /// 格式化厨房取餐号
        /// </summary>
        /// <param name="lstMakeMealno"></param>
        private void BindMeal(List<MealItem> lstMakeMealno)
        {
            // Rebuilds the visible page from scratch: existing rows are cleared and one row is
            // added per item. Callers therefore pass exactly one page's items, and a null or empty
            // list leaves the panel empty. Exceptions are swallowed, so a failure partway leaves a
            // partial page.
            try
            {
                if (ucMealSalesRowList1 != null && ucMealSalesRowList1.Controls != null
                    && ucMealSalesRowList1.Controls.Count > 0)
                {
                    ucMealSalesRowList1.Controls.Clear();
                }
                if (lstMakeMealno != null && lstMakeMealno.Count > 0)
                {
                    // ForEach keeps list order, so the rows appear in the order of the filtered
                    // page, which is ascending lineNo.
                    lstMakeMealno.ForEach(p => AddShopSales(p));
                }
                else
                {
                    if (ucMealSalesRowList1 != null && ucMealSalesRowList1.Controls != null
                    && ucMealSalesRowList1.Controls.Count > 0)
                    {
                        ucMealSalesRowList1.Controls.Clear();
                    }
                }
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// 添加购物列表
        /// </summary>
        /// <param name="mealItem"></param>
        private void AddShopSales(MealItem mealItem)
        {
            // Each row is added with the current States, so every row is built for the preparing
            // or the ready view that is active when BindMeal runs.
            if (ucMealSalesRowList1 == null)
            {
                ucMealSalesRowList1 = new UCMealSalesRowList();
            }
            //添加选项
            ucMealSalesRowList1.AddSalesItem(mealItem, States);
        }
        #endregion
        #region "格式化取餐列表"
        /// <summary>
        /// 获取取餐大屏
        /// </summary>
        private void GetMealList(string acType)
        {
            // Fetches the full queue. acType "1" runs the call inside a modal FrmWaiting, and any
            // other value calls it directly. It parses the data JSON into a MealMaster, replaces
            // and renumbers both lists and updates the count labels. It does not recompute page
            // totals or rebind rows, so callers must do that next.
            try
            {
                //获取门店识别码
                string strWhere = string.Format("storeId={0}&storeSysCode={1}",
                    this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                // Only "1" shows the waiting dialog. FrmLockSys_Shown passes "0" and
                // btnRefresh_BtnClick passes "", so both fetch without it.
                if (acType == "1")
                {
                    //显示加载动画
                    FrmWaiting waitbox = new FrmWaiting(delegate
                    {
                        //调用http接口
                        rm = WMCommonlBLL.GetMealList(strWhere);
                    }, 10, "正在获取大屏牌号数据,请稍后...", false, true);
                    waitbox.StartPosition = FormStartPosition.CenterScreen;
                    waitbox.ShowDialog(this);
                    //提示异常
                    if (!string.IsNullOrEmpty(waitbox.Message))
                    {
                        Log.SaveLogByBusiness(waitbox.Message);
                        DrasaRiaMessageBox.ShowMsg(waitbox.Message, "提示");
                        //释放窗体
                        waitbox.Dispose();
                        waitbox = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Thread.Sleep(10);
                        return;
                    }
                    //释放窗体
                    waitbox.Dispose();
                    waitbox = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                }
                else
                {
                    // The direct call blocks the UI thread until the API returns.
                    rm = WMCommonlBLL.GetMealList(strWhere);
                }
                // A null response shows a message and leaves both lists unchanged. The finally
                // block still clears the text box.
                if (rm == null)
                {
                    DrasaRiaMessageBox.ShowMsg("获取获取大屏牌号数据失败:云端返回数据为空!");
                    return;
                }
                if (rm.Data != null)
                {
                    // data holds the JSON payload and is read before the code check, but it is
                    // used only when the code is "0".
                    string jsonData = rm.Data.data;
                    // Code "0" with empty data counts as an empty queue, and the else branch
                    // clears both lists and zeroes both labels.
                    if (rm.Data.code == "0")
                    {
                        if (!string.IsNullOrEmpty(jsonData))
                        {
                            JsonFile<MealMaster> jsonFielMeal = new JsonFile<MealMaster>();
                            // If parsing gives null, both lists and labels keep their previous
                            // contents.
                            MealMaster jsonMeal = jsonFielMeal.GetInstanceByStr(jsonData);
                            if (jsonMeal != null)
                            {
                                //等待制作中
                                if (jsonMeal.makeMealno != null)
                                {
                                    // Same logic as BindLoginHC: the list comes from
                                    // makeMealnoList when makeMealno is present, and each item is
                                    // renumbered from 1 for paging.
                                    lstMakeMealnoComing = jsonMeal.makeMealnoList;
                                    //重置行序列
                                    for (int i = 0; lstMakeMealnoComing != null && i < lstMakeMealnoComing.Count; i++)
                                    {
                                        lstMakeMealnoComing[i].lineNo = i + 1;
                                    }
                                }
                                else
                                {
                                    if (lstMakeMealnoComing != null)
                                    {
                                        lstMakeMealnoComing.Clear();
                                    }
                                }
                                //已完成
                                if (jsonMeal.getMealno != null)
                                {
                                    lstMakeMealnoServed = jsonMeal.getMealnoList;
                                    //重置行序列
                                    for (int i = 0; lstMakeMealnoServed != null && i < lstMakeMealnoServed.Count; i++)
                                    {
                                        lstMakeMealnoServed[i].lineNo = i + 1;
                                    }
                                }
                                else
                                {
                                    if (lstMakeMealnoServed != null)
                                    {
                                        lstMakeMealnoServed.Clear();
                                    }
                                }
                                //设置数量
                                //等待制作中
                                if (lstMakeMealnoComing != null && lstMakeMealnoComing.Count > 0)
                                {
                                    // These label updates repeat BindTtlTitle inline, with the
                                    // same zero text for null or empty lists.
                                    lblComing.Text = "准备中(" + lstMakeMealnoComing.Count + ")";
                                }
                                else
                                {
                                    lblComing.Text = "准备中(0)";
                                }
                                //已完成
                                if (lstMakeMealnoServed != null && lstMakeMealnoServed.Count > 0)
                                {
                                    lblServed.Text = "请取餐(" + lstMakeMealnoServed.Count + ")";
                                }
                                else
                                {
                                    lblServed.Text = "请取餐(0)";
                                }
                            }
                        }
                        else
                        {
                            // The lists are cleared in place, so references held elsewhere see
                            // them emptied as well.
                            lblComing.Text = "准备中(0)";
                            if (lstMakeMealnoComing != null)
                            {
                                lstMakeMealnoComing.Clear();
                            }
                            lblServed.Text = "请取餐(0)";
                            if (lstMakeMealnoServed != null)
                            {
                                lstMakeMealnoServed.Clear();
                            }
                        }
                    }
                    else
                    {
                        // For a non-"0" code both lists stay as they were. The log prefers
                        // rm.Data.msg, then rm.ErrorMessage, then a fixed message.
                        if (!string.IsNullOrEmpty(rm.Data.msg))
                        {
                            Log.SaveLogByError(rm.Data.msg);
                        }
                        else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            Log.SaveLogByError(rm.ErrorMessage);
                        }
                        else
                        {
                            Log.SaveLogByError("获取取餐大屏列表失败!");
                        }
                    }
                }
            }
            catch
            {
                if (lstMakeMealnoComing != null && lstMakeMealnoComing.Count > 0)
                {
                    //等待制作中
                    lblComing.Text = "准备中(0)";
                }
                if (lstMakeMealnoServed != null && lstMakeMealnoServed.Count > 0)
                {
                    //已完成
                    lblServed.Text = "请取餐(0)";
                }
            }
            finally
            {
                //焦点设置在textbox
                this.txtMeal.Text = string.Empty;
                // The finally block runs on every exit, including the early returns and the
                // dialog-message path, so each fetch ends with an empty, focused entry box.
                this.txtMeal.Focus();
            }
        }
        /// <summary>
        /// CapsLock键盘模拟按键
        /// </summary>
        private void CapsLock()
        {
            // When KeyPadBase.SendOnMono returns true, the Win32 keybd_event calls are skipped.
            if (KeyPadBase.SendOnMono(this, Keys.CapsLock))
                return;
            //按下键
            keybd_event(VK_CAPITAL, 0, 0, UIntPtr.Zero);
            // The release must follow the press. Together the two calls flip the Caps Lock state
            // once.
            keybd_event(VK_CAPITAL, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);//keyup事件
        }
        private void chkCallMealLX_Click(object sender, EventArgs e)
        {
            //焦点设置在textbox
            this.txtMeal.Focus();
        }
        /// <summary>
        /// Marks the typed number through the same UpdateMealStatus and MealStatusBindingData path
        /// as the Enter key, starting from page 1.
        /// </summary>
        private void ucBtnOk_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Blank or whitespace-only input is rejected with a message before any status
                // call, whereas the Enter path sends it on.
                if (string.IsNullOrEmpty(txtMeal.Text.Trim()))
                {
                    DrasaRiaMessageBox.ShowMsg("取餐号不能为空!");
                    this.txtMeal.Focus();
                    return;
                }
                string mealno = txtMeal.Text.Trim();
                lblSalesNo.Text = mealno;
                // A null or empty return means the status was not changed, and the else branch
                // only clears and refocuses the box.
                string strMealNo = CommonSales.GetInstance().UpdateMealStatus(mealno, this.StoreId);
                if (!string.IsNullOrEmpty(strMealNo))
                {
                    // Resetting to page 1 before binding makes the refreshed view start at the top
                    // of the active list.
                    nCurIndex = 1;
                    //获取返回值
                    MealStatusBindingData(strMealNo);
                    //焦点设置在textbox
                    this.txtMeal.Text = string.Empty;
                    this.txtMeal.Focus();
                }
                else
                {
                    //清空
                    this.txtMeal.Text = string.Empty;
                    this.txtMeal.Focus();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Switches to the preparing view by setting States "0", moving the highlight bar,
        /// resetting to page 1, recounting the page total and showing lineNo 1..7.
        /// </summary>
        private void lblComing_Click(object sender, EventArgs e)
        {
            try
            {
                States = "0";
                // btnLBLComing and btnLBLServed are 3-pixel bars under the two tab labels. The
                // active one gets the orange that the designer gives btnLBLComing, and the other
                // turns white.
                btnLBLComing.BackColor = ColorTranslator.FromHtml("#ff6634");
                btnLBLServed.BackColor = Color.White;
                nCurIndex = 1;
                ComingTtlPage = 1;
                if (lstMakeMealnoComing != null)
                {
                    ComingTtlPage = (int)Math.Ceiling((lstMakeMealnoComing.Count * 1.0) / nPageSize);
                }
                else
                {
                    lstMakeMealnoComing = new List<MealItem>();
                }
                BindMeal(lstMakeMealnoComing.FindAll(p => p.lineNo <= nPageSize));
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Switches to the ready view, the mirror of lblComing_Click, with States "1" and the ready
        /// list's page 1.
        /// </summary>
        private void lblServed_Click(object sender, EventArgs e)
        {
            try
            {
                States = "1";
                // The highlight moves to the bar under lblServed, and the preparing bar turns
                // white.
                btnLBLServed.BackColor = ColorTranslator.FromHtml("#ff6634");
                btnLBLComing.BackColor = Color.White;
                nCurIndex = 1;
                ServedTtlPage = 1;
                if (lstMakeMealnoServed != null)
                {
                    ServedTtlPage = (int)Math.Ceiling((lstMakeMealnoServed.Count * 1.0) / nPageSize);
                }
                else
                {
                    lstMakeMealnoServed = new List<MealItem>();
                }
                BindMeal(lstMakeMealnoServed.FindAll(p => p.lineNo <= nPageSize));
            }
            catch
            {
                return;
            }
        }
        #endregion


        /// <summary>
        /// The flag is set while btnRefresh_BtnClick runs, and any click that arrives while it is
        /// set returns at once.
        /// </summary>
        bool lockRefresh = false;
        /// <summary>
        /// Refetches the queue, recomputes both page totals and shows page 1 of whichever view
        /// States selects.
        /// </summary>
        private void btnRefresh_BtnClick(object sender, EventArgs e)
        {
            if (lockRefresh)
            {
                return;
            }
            if (!lockRefresh)
            {
                lockRefresh = true;
                // "" is not "1", so the fetch runs without the waiting dialog. GetMealList
                // replaces and renumbers the lists but leaves paging to the lines below.
                GetMealList("");
                ComingTtlPage = 1;
                ServedTtlPage = 1;
                if (lstMakeMealnoComing != null)
                {
                    ComingTtlPage = (int)Math.Ceiling((lstMakeMealnoComing.Count * 1.0) / nPageSize);
                }
                else
                {
                    lstMakeMealnoComing = new List<MealItem>();
                }
                if (lstMakeMealnoServed != null)
                {
                    ServedTtlPage = (int)Math.Ceiling((lstMakeMealnoServed.Count * 1.0) / nPageSize);
                }
                else
                {
                    lstMakeMealnoServed = new List<MealItem>();
                }

                nCurIndex = 1;
                // The view is chosen by exact string equality on States. "0" is the preparing
                // list, and any other value shows the ready list.
                if (States == "0")
                {
                    BindMeal(lstMakeMealnoComing.FindAll(p => p.lineNo <= nPageSize));
                }
                else
                {
                    BindMeal(lstMakeMealnoServed.FindAll(p => p.lineNo <= nPageSize));
                }
                //焦点设置在textbox
                this.txtMeal.Text = string.Empty;
                this.txtMeal.Focus();
                // The flag is cleared only after binding and refocusing finish.
                lockRefresh = false;
            }
        }

        /// <summary>
        /// 重新绑定插队取餐号
        /// </summary>
        public void MealRefreshByProm()
        {
            // BeginInvoke queues the body onto this form's UI thread, so labels and rows are
            // updated there whatever thread raised the main form's event. The try only covers the
            // queuing.
            try
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    //获取门店识别码
                    string strWhere = string.Format("storeId={0}&storeSysCode={1}",
                        this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                    ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                    //调用http接口
                    rm = WMCommonlBLL.GetMealList(strWhere);
                    // A null response is only logged, and the current lists and screen stay as
                    // they are.
                    if (rm == null)
                    {
                        Log.SaveLogByBusiness("获取获取大屏牌号数据失败:云端返回数据为空!");
                        return;
                    }
                    if (rm.Data != null)
                    {
                        // The fetched lists are held separately so they can be compared with the
                        // current ones before anything is replaced.
                        List<MealItem> mlNoComing = null;
                        List<MealItem> mlNoServed = null;
                        string jsonData = rm.Data.data;
                        if (rm.Data.code == "0")
                        {
                            if (!string.IsNullOrEmpty(jsonData))
                            {
                                JsonFile<MealMaster> jsonFielMeal = new JsonFile<MealMaster>();
                                MealMaster jsonMeal = jsonFielMeal.GetInstanceByStr(jsonData);
                                if (jsonMeal != null)
                                {
                                    //等待制作中
                                    if (jsonMeal.makeMealno != null)
                                    {
                                        mlNoComing = jsonMeal.makeMealnoList;
                                    }
                                    //已完成
                                    if (jsonMeal.getMealno != null)
                                    {
                                        mlNoServed = jsonMeal.getMealnoList;
                                    }

                                    //如果两个列表相等，那么忽略
                                    if (mlNoComing != null && lstMakeMealnoComing != null
                                        && SameMealNos(mlNoComing, lstMakeMealnoComing)
                                        && mlNoServed != null && lstMakeMealnoServed != null
                                        && SameMealNos(mlNoServed, lstMakeMealnoServed))
                                    {
                                        return;
                                    }
                                    else if (mlNoComing == null && lstMakeMealnoComing == null
                                        && mlNoServed == null && lstMakeMealnoServed == null)
                                    {
                                        return;
                                    }
                                    else if (mlNoComing == null && lstMakeMealnoComing == null
                                        && mlNoServed != null && lstMakeMealnoServed != null
                                        && SameMealNos(mlNoServed, lstMakeMealnoServed))
                                    {
                                        return;
                                    }
                                    else if (mlNoServed == null && lstMakeMealnoServed == null
                                        && mlNoComing != null && lstMakeMealnoComing != null
                                        && SameMealNos(mlNoComing, lstMakeMealnoComing))
                                    {
                                        return;
                                    }
                                    //设置数量
                                    //等待制作中
                                    if (mlNoComing != null && mlNoComing.Count > 0)
                                    {
                                        // The labels show the fetched counts. The lists themselves
                                        // are replaced after this block.
                                        lblComing.Text = "准备中(" + mlNoComing.Count + ")";
                                    }
                                    else
                                    {
                                        lblComing.Text = "准备中(0)";
                                    }
                                    //已完成
                                    if (mlNoServed != null && mlNoServed.Count > 0)
                                    {
                                        lblServed.Text = "请取餐(" + mlNoServed.Count + ")";
                                    }
                                    else
                                    {
                                        lblServed.Text = "请取餐(0)";
                                    }
                                }
                                else
                                {
                                    // A payload that parses to null clears the current lists. The
                                    // assignment below then swaps in the null fetched lists, which
                                    // become empty lists.
                                    lblComing.Text = "准备中(0)";
                                    if (lstMakeMealnoComing != null)
                                    {
                                        lstMakeMealnoComing.Clear();
                                    }
                                    lblServed.Text = "请取餐(0)";
                                    if (lstMakeMealnoServed != null)
                                    {
                                        lstMakeMealnoServed.Clear();
                                    }
                                }
                            }
                            else
                            {
                                // Empty data with code "0" also counts as an empty queue.
                                lblComing.Text = "准备中(0)";
                                if (lstMakeMealnoComing != null)
                                {
                                    lstMakeMealnoComing.Clear();
                                }
                                lblServed.Text = "请取餐(0)";
                                if (lstMakeMealnoServed != null)
                                {
                                    lstMakeMealnoServed.Clear();
                                }
                            }
                        }
                        else
                        {
                            // Unlike GetMealList, a non-"0" code here clears both lists and zeroes
                            // the labels before the failure is logged.
                            lblComing.Text = "准备中(0)";
                            if (lstMakeMealnoComing != null)
                            {
                                lstMakeMealnoComing.Clear();
                            }
                            lblServed.Text = "请取餐(0)";
                            if (lstMakeMealnoServed != null)
                            {
                                lstMakeMealnoServed.Clear();
                            }
                            if (!string.IsNullOrEmpty(rm.Data.msg))
                            {
                                Log.SaveLogByError(rm.Data.msg);
                            }
                            else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                            {
                                Log.SaveLogByError(rm.ErrorMessage);
                            }
                            else
                            {
                                Log.SaveLogByError("获取取餐大屏列表失败!");
                            }
                        }
                        //赋值
                        lstMakeMealnoComing = mlNoComing;
                        // Every path that did not return replaces the current lists with the
                        // fetched ones. Moves made locally by MealStatusBindingData are therefore
                        // overwritten by the server's lists.
                        lstMakeMealnoServed = mlNoServed;
                        // Both totals are reset to 1 and then recounted from the new lists. A null
                        // list is replaced by an empty one, whose total stays at 1.
                        ComingTtlPage = 1;
                        ServedTtlPage = 1;
                        if (lstMakeMealnoComing != null)
                        {
                            ComingTtlPage = (int)Math.Ceiling((lstMakeMealnoComing.Count * 1.0) / nPageSize);
                        }
                        else
                        {
                            lstMakeMealnoComing = new List<MealItem>();
                        }
                        if (lstMakeMealnoServed != null)
                        {
                            ServedTtlPage = (int)Math.Ceiling((lstMakeMealnoServed.Count * 1.0) / nPageSize);
                        }
                        else
                        {
                            lstMakeMealnoServed = new List<MealItem>();
                        }

                        // Each accepted refresh goes back to page 1 and renumbers both lists from
                        // 1, so the lineNo filter below selects the first seven items.
                        nCurIndex = 1;
                        //制作中取餐号行数
                        for (int i = 0; lstMakeMealnoComing != null && i < lstMakeMealnoComing.Count; i++)
                        {
                            lstMakeMealnoComing[i].lineNo = i + 1;
                        }
                        //已制作作完成取餐号行数
                        for (int i = 0; lstMakeMealnoServed != null && i < lstMakeMealnoServed.Count; i++)
                        {
                            lstMakeMealnoServed[i].lineNo = i + 1;
                        }
                        // States "0" shows the preparing list, and any other state shows the ready
                        // list. Both lists are non-null here after the replacements above.
                        if (States == "0" && lstMakeMealnoComing != null)
                        {
                            BindMeal(lstMakeMealnoComing.FindAll(p => p.lineNo <= nPageSize));
                        }
                        else if (lstMakeMealnoServed != null)
                        {
                            BindMeal(lstMakeMealnoServed.FindAll(p => p.lineNo <= nPageSize));
                        }
                        //焦点设置在textbox
                        this.txtMeal.Text = string.Empty;
                        // The entry box is cleared and refocused after each applied refresh, but
                        // not after a skipped one.
                        this.txtMeal.Focus();
                    }
                }));
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Both lists must be non-null, and the callers check this first. Count and order both
        /// matter, so [A1,A2] against [A1,A2] is true, while [A1,A2] against [A2,A1] or [A1] is
        /// false.
        /// </summary>
        private static bool SameMealNos(List<MealItem> a, List<MealItem> b)
        {
            // SequenceEqual uses default string equality, so it is case-sensitive, unlike the
            // case-insensitive matching in MealStatusBindingData.
            return a.Select(p => p.mealNo).SequenceEqual(b.Select(p => p.mealNo));
        }

        /// <summary>
        /// Moves back one page and rebinds. Page 1 is the lower limit, and clicks that arrive while
        /// lockPage is set are ignored.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (nCurIndex == 1)
            {
                return;
            }
            if (lockPage)
            {
                return;
            }
            if (!lockPage)
            {
                lockPage = true;
                nCurIndex = nCurIndex - 1;
                //当前列表为制作中
                if (string.Compare(States, "0", true) == 0 && lstMakeMealnoComing != null)
                {
                    // Example: going from page 3 to page 2 selects lineNo 8 through 14.
                    List<MealItem> lstComing = lstMakeMealnoComing.FindAll(p => p.lineNo >= ((nCurIndex - 1) * nPageSize + 1) && p.lineNo <= nCurIndex * nPageSize);
                    //重新大数
                    BindMeal(lstComing);
                }
                else if (lstMakeMealnoServed != null)
                {
                    List<MealItem> lstServed = lstMakeMealnoServed.FindAll(p => p.lineNo >= ((nCurIndex - 1) * nPageSize + 1) && p.lineNo <= nCurIndex * nPageSize);
                    //重新大数
                    BindMeal(lstServed);
                }
                this.txtMeal.Focus();

                lockPage = false;

            }
        }
        /// <summary>
        /// The same flag guards both btnUp_Click and btnDown_Click, so only one page change runs at
        /// a time.
        /// </summary>
        bool lockPage = false;
        /// <summary>
        /// Moves forward one page. The index is incremented first and then checked against the
        /// active list's total. Example: 10 items give 2 pages, so a click on page 2 makes
        /// nCurIndex 3, which is set back to 2 and returns without rebinding.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lockPage)
            {
                return;
            }
            if (!lockPage)
            {
                lockPage = true;
                nCurIndex = nCurIndex + 1;
                //当前列表为制作中
                if (string.Compare(States, "0", true) == 0)
                {
                    if (nCurIndex > ComingTtlPage)
                    {
                        nCurIndex = ComingTtlPage;
                        lockPage = false;
                        return;
                    }
                    // The range for the new page is computed here. Example: page 2 selects lineNo
                    // 8 through 14, which for 10 items is lineNo 8..10.
                    List<MealItem> lstComing = lstMakeMealnoComing.FindAll(p => p.lineNo >= ((nCurIndex - 1) * nPageSize + 1) && p.lineNo <= nCurIndex * nPageSize);
                    //重新大数
                    BindMeal(lstComing);
                }
                else
                {
                    if (nCurIndex > ServedTtlPage)
                    {
                        nCurIndex = ServedTtlPage;
                        lockPage = false;
                        return;
                    }
                    // The same range filter is applied to the ready list when the ready view is
                    // active.
                    List<MealItem> lstServed = lstMakeMealnoServed.FindAll(p => p.lineNo >= ((nCurIndex - 1) * nPageSize + 1) && p.lineNo <= nCurIndex * nPageSize);
                    //重新大数
                    BindMeal(lstServed);
                }
                this.txtMeal.Focus();
                lockPage = false;
            }
        }

        /// <summary>
        /// The designer wires this to txtMeal.KeyDown. Enter is handled in txtMeal_KeyPress
        /// instead.
        /// </summary>
        private void txtMeal_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
