/*
 * Lets a user choose a set of categories, one checkbox each, for the handover detail print
 * setting, and saves the checked category Ids as a comma-separated list under the "POS" section of
 * the INI settings. On load the category list is fetched once into lstItemAll. Up to 50 categories
 * are built in one pass. Larger lists get the first 50 at once and the rest in batches of 50 from
 * an async loop that reports progress to lblStatus and can be cancelled by the Cancel or Close
 * buttons. Every builder pre-checks boxes whose Id appears in the saved INI value. Saving needs
 * the SysManage right or an approval through FrmVerifyLogin, and then merges the visible checkbox
 * states with the saved state of categories not yet loaded.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// A borderless, top-most settings dialog. The save and select-all logic rely on
    /// flpHandoverDetailCatePrint holding only category checkboxes, in the same order as
    /// lstItemAll.
    /// </summary>
    public class FrmHandPrintDetailSetup : BaseForm
    {
        #region 属性
        #region 是否加载
        /// <summary>
        /// True while the batched load runs. It is set before the batch path starts and cleared in
        /// the finally of LoadRemainingDataAsync, so a second entry into that path returns early
        /// instead of starting another loop.
        /// </summary>
        private bool _isLoading = false;
        #endregion

        #region 取消令牌
        /// <summary>
        /// Created only on the batched path (more than 50 categories), so it stays null for small
        /// lists; the cancel and close handlers therefore use a null-conditional call.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        #endregion



        #region 菜品分类集合
        /// <summary>
        /// Category list fetched once on load. Its order fixes the order of the checkboxes, and
        /// btnOK_Click maps panel index i to lstItemAll[i] for categories not yet shown.
        /// </summary>
        private List<CategoryMaster> lstItemAll { get; set; }
        #endregion
        #endregion

        #region 构造函数
        public FrmHandPrintDetailSetup()
        {
            // Must run first, because SetBoxBackGround writes to panel1 and panel2, which it
            // creates.
            InitializeComponent();
            SetBoxBackGround();
        }
        #endregion

        #region 窗体美化
        /// <summary>
        /// Applies skin styling: panel1 gets its colour from GetColor, and panel2 gets a stretched
        /// footer image when the file exists; a missing file leaves the designer colour.
        /// </summary>
        private void SetBoxBackGround()
        {
            string path = "";

            //整体
            if (SysConfig.GetInstance().Skin == 2)
            {
                path = GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                path = GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                path = GetFilePath("icon/salespic/confirm_head.png");
            }

            panel1.BackColor = GetColor();

            //底部
            path = GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(path))
            {
                panel2.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile keeps the file open until the image is disposed.
                panel2.BackgroundImage = Image.FromFile(path);
            }
        }

        /// <summary>
        /// Resolves a name against the application folder and returns the full path only if the
        /// file exists, else an empty string; callers test for empty to skip styling. Example:
        /// "icon/SalesPic/confirm_bottom.png" resolves under Application.StartupPath.
        /// </summary>
        private string GetFilePath(string strFileName)
        {
            string strImg = Path.Combine(Application.StartupPath, strFileName);

            if (File.Exists(strImg))
                return strImg;
            else
                return string.Empty;
        }
        #endregion

        #region 按钮操作
        /// <summary>
        /// Saves the selection after a permission gate. A user without SysManage must confirm and
        /// then get approval from another staff member in FrmVerifyLogin; declining or a failed
        /// approval returns before anything is written.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!SysConfig.GetInstance().G_LoginStaff.SysManage)
            {
                var dr = DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有权限，请使用管理员授权?", "用户选择提示");
                if (dr == DialogResult.No)
                {
                    //没有权限，不允许删除退出
                    return;
                }
                else
                {
                    using (FrmVerifyLogin frmVerifyLogin = new FrmVerifyLogin("用户授权", Authorize.SysManage))
                    {
                        frmVerifyLogin.StartPosition = FormStartPosition.CenterScreen;
                        frmVerifyLogin.TopMost = true;

                        frmVerifyLogin.ShowDialog();

                        // Both a DialogResult of OK and a non-null ApproveStaff are required;
                        // anything else aborts the save.
                        if (frmVerifyLogin.DialogResult == DialogResult.OK && frmVerifyLogin.ApproveStaff != null)
                        {
                            // The business log records the current staff code and the approving
                            // staff code.
                            Log.SaveLogByBusiness(string.Format("当前用户{0}没有权限, 请求{1}用户进行授权操作", SysConfig.GetInstance().G_LoginStaff.StaffCode, frmVerifyLogin.ApproveStaff.StaffCode));
                        }
                        else
                        {
                            //授权失败，不允许保存
                            return;
                        }
                    }
                }

            }

            // Accumulates entries of the form "id,". For example, checked Ids 3 and 7 give "3,7,"
            // before the trailing comma is trimmed.
            string strOk = "";
            // Checkboxes present in the panel when Save is pressed are written from their state.
            // Categories not yet added by a running batch load keep their previously saved state.
            foreach (Control ctl in flpHandoverDetailCatePrint.Controls)
            {
                // Tag holds the category Id set by the builders, so its string form matches the
                // format the loaders compare against.
                if (ctl is CheckBox && ((CheckBox)ctl).Checked)
                {
                    strOk += ((CheckBox)ctl).Tag + ",";
                }
            }

            // Fewer controls than categories means the batched load has not finished or was
            // cancelled. The missing entries are indexes Controls.Count onward, which is valid
            // only because checkboxes are appended in list order. Example: with 120 categories and
            // 100 loaded, lstItemAll[100..119] are checked against the saved list.
            if (lstItemAll != null && flpHandoverDetailCatePrint.Controls.Count < lstItemAll.Count)
            {
                string strSaved = INIFile.GetInstance().IniReadValue("POS", INIType.交班明细分类.ToString());
                // A null INI value yields an empty array, so no unloaded category is kept.
                String[] savedArr = strSaved?.Split(',') ?? new String[] { };
                for (int icount = flpHandoverDetailCatePrint.Controls.Count; icount < lstItemAll.Count; icount++)
                {
                    // This is an exact string match, so Ids must be stored without spaces, which
                    // is how this method writes them.
                    if (Array.IndexOf(savedArr, lstItemAll[icount].Id.ToString()) >= 0)
                    {
                        strOk += lstItemAll[icount].Id + ",";
                    }
                }
            }

            if (!string.IsNullOrEmpty(strOk))
            {
                // Drops the trailing comma; an empty selection is written as an empty string.
                strOk = strOk.Substring(0, strOk.Length - 1);
            }

            //保存打印机参数
            INIFile.GetInstance().IniWriteValue("POS", INIType.交班明细分类, strOk);

            DrasaRiaMessageBox.ShowMsg("保存成功.");

            this.Close();
        }

        /// <summary>
        /// Signals the batch loop, which checks the token only at the start of each pass, then
        /// closes the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 取消当前任务
            _cancellationTokenSource?.Cancel();
            this.Close();
        }
        #endregion

        #region 边框
        /// <summary>
        /// Draws a 1-pixel #bbbbbb border on all four sides of the form; any exception during
        /// painting is ignored.
        /// </summary>
        private void FrmConfirmMsgBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics,
                        this.ClientRectangle,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        1,
                        ButtonBorderStyle.Solid,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        1,
                        ButtonBorderStyle.Solid,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        1,
                        ButtonBorderStyle.Solid,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        1,
                        ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// The width arguments run left, top, right, bottom. Only the top width is 1, so panel2
        /// gets a single separator line along its top edge.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics,
                        this.ClientRectangle,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        0,
                        ButtonBorderStyle.Solid,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        1,
                        ButtonBorderStyle.Solid,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        0,
                        ButtonBorderStyle.Solid,
                        ColorTranslator.FromHtml("#bbbbbb"),
                        0,
                        ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
                //ignore
            }
        }
        #endregion

        #region 数字输入校验
        /// <summary>
        /// Accepts only digits and backspace, so only a non-negative whole number can be typed;
        /// setting Handled to true discards any other key character.
        /// </summary>
        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b' || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// Runs after the form first appears. It makes the title white and replaces each button's
        /// look with an image when the image file exists.
        /// </summary>
        private void FrmTableAfterMsgBox_Shown(object sender, EventArgs e)
        {
            this.label14.ForeColor = Color.White;

            //确定
            string path = GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(path);
                // Transparent hover and pressed colours keep the background image visible instead
                // of the designer's WindowFrame colour.
                this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }

            //取消
            path = GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(path);
            }
        }

        /// <summary>
        /// Picks the load strategy by list size. Any exception, including one from fetching the
        /// categories, is swallowed and leaves the panel empty.
        /// </summary>
        private void FrmSetup_Load(object sender, EventArgs e)
        {
            try
            {
                this.lstItemAll = CategoryBLL.getInstance().GetCateList();
                // Lists of 50 or fewer categories are built in a single pass with no progress
                // display.
                if (lstItemAll.Count <= 50)
                {
                    LoadItemCateDisposable();
                }
                else
                {

                    // Guards against starting a second batched load.
                    if (_isLoading) return;
                    _isLoading = true;
                    // 初始化取消令牌
                    _cancellationTokenSource = new CancellationTokenSource();

                    // Progress<T> captures the UI SynchronizationContext when it is created here,
                    // so the callback updates lblStatus on the UI thread.
                    var progress = new Progress<int>(percent =>
                    {
                        lblStatus.Text = $"已加载 {percent}% 数据...";
                    });
                    // Builds the first 50 synchronously, so the loop below starts at index 50.
                    LoadInitialBatch(progress);
                    // LoadRemainingDataAsync is async void and returns at its first await, so Load
                    // finishes and the dialog appears while the remaining categories load.
                    LoadRemainingDataAsync(progress);
                }


            }
            catch
            {

            }
        }

        /// <summary>
        /// 信息加载
        /// </summary>
        private void LoadInitialBatch(IProgress<int> progress)
        {
            // Layout is suspended while the first 50 checkboxes are added and resumed once, which
            // avoids a reflow for each control.
            flpHandoverDetailCatePrint.SuspendLayout();
            flpHandoverDetailCatePrint.Controls.Clear();

            var initialBatch = Math.Min(50, lstItemAll.Count);
            LoadItemCateOneHundred();

            flpHandoverDetailCatePrint.ResumeLayout();
            // Example: 120 categories report 50 * 100 / 120 = 41.67, truncated to 41.
            progress?.Report((int)(initialBatch * 100f / lstItemAll.Count));
        }

        /// <summary>
        /// Adds categories from index 50 onward, 50 per pass, reporting progress after each pass
        /// and pausing 50 ms between passes. For 120 categories, pass one adds 50..99 and reports
        /// 83, pass two adds 100..119 and reports 100, and then the loop exits.
        /// </summary>
        private async void LoadRemainingDataAsync(IProgress<int> progress)
        {
            var initialBatch = Math.Min(50, lstItemAll.Count);
            int totalItems = lstItemAll.Count;
            int processedCount = initialBatch;

            try
            {
                // Ends when every category is processed or when the token is cancelled.
                while (processedCount < totalItems)
                {
                    // 检查取消请求
                    if (_cancellationTokenSource.Token.IsCancellationRequested)
                        break;

                    // 获取当前批次数据
                    int currentBatchSize = Math.Min(50, totalItems - processedCount);
                    var currentBatch = lstItemAll.GetRange(processedCount, currentBatchSize);
                    // 异步更新界面
                    await LoadItemCate(processedCount);

                    // 更新进度
                    processedCount += currentBatchSize;
                    // Percentage after this pass, truncated. The 50 ms delay that follows lets
                    // queued UI messages, including cancel clicks, run.
                    int percent = (int)((processedCount) * 100f / totalItems);
                    progress?.Report(percent);

                    // 延迟避免UI冻结
                    await Task.Delay(50);
                }
            }
            catch (Exception ex)
            {
                // LoadItemCate returns null when its own body throws; awaiting that null raises an
                // exception, which is reported here.
                MessageBox.Show($"加载失败: {ex.Message}");
            }
            finally
            {
                // The status shows completion only when processedCount reached totalItems; a
                // cancelled break leaves it short.
                _isLoading = false;
                lblStatus.Text = processedCount == totalItems ? "加载完成!" : "加载已取消";
            }
        }

        /// <summary>
        /// Creates one unchecked, auto-sized checkbox labelled with the category name only (no code
        /// prefix), with Tag set to the Id, and appends it to the end of the panel; errors are
        /// ignored.
        /// </summary>
        private void AddItemToFlowPanel(CategoryMaster item)
        {
            try
            {
                CheckBox chk = new CheckBox
                {
                    Text = item.CateName,
                    Tag = item.Id,
                    ForeColor = Color.Black,
                    AutoSize = true,
                    Checked = false
                };
                flpHandoverDetailCatePrint.Controls.Add(chk); // 按顺序添加到指定位置
            }
            catch
            {

            }
        }

        /// <summary>
        /// Posts a whole batch to the UI thread with BeginInvoke. The returned task completes after
        /// every item is added or faults with the first exception, and null is returned if posting
        /// itself throws.
        /// </summary>
        private Task AddBatchToUIAsync(List<CategoryMaster> batch)
        {
            try
            {
                var tcs = new TaskCompletionSource<bool>();
                // 确保在UI线程上更新
                this.BeginInvoke(() =>
                {
                    try
                    {
                        foreach (var item in batch)
                        {
                            AddItemToFlowPanel(item);
                        }
                        tcs.SetResult(true);
                    }
                    catch (Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                });
                return tcs.Task;
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// 信息加载
        /// </summary>
        private void LoadItemCateDisposable()
        {
            // Builds all categories in one pass on the UI thread. Each checkbox is 196 by 30,
            // labelled "(code)name", tagged with the Id, and checked when its Id string equals an
            // entry in the saved list. With no categories the panel is left unchanged.
            try
            {
                //交班明细分类打印
                flpHandoverDetailCatePrint.Invoke(new Action(() =>
                {
                    // Invoke runs inline when already on the UI thread; from another thread it
                    // marshals the work and waits for it.
                    string handoverDetailCatePrint = INIFile.GetInstance().IniReadValue("POS", INIType.交班明细分类.ToString());

                    if (lstItemAll.Count > 0)
                    {
                        String[] fieldsArr = handoverDetailCatePrint?.Split(',') ?? new String[] { };

                        flpHandoverDetailCatePrint.Controls.Clear();
                        var chks = new CheckBox[lstItemAll.Count];
                        for (int icount = 0; icount < lstItemAll.Count; icount++)
                        {
                            chks[icount] = new CheckBox();
                            chks[icount].Width = 196;
                            chks[icount].Height = 30;
                            chks[icount].Text = "(" + lstItemAll[icount].CateCode + ")" +
                                                lstItemAll[icount].CateName;
                            chks[icount].Tag = lstItemAll[icount].Id;
                            chks[icount].ForeColor = Color.Black;
                            if (handoverDetailCatePrint != null)
                            {
                                for (int i = 0; i < fieldsArr.Length; ++i)
                                {
                                    // Example: a saved value of "3,7" checks the boxes whose Id is
                                    // 3 or 7, and the other boxes stay unchecked.
                                    if (chks[icount].Tag.ToString() == fieldsArr[i])
                                    {
                                        chks[icount].Checked = true;
                                    }
                                }
                            }

                            flpHandoverDetailCatePrint.Controls.Add(chks[icount]);
                        }
                    }
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same builder as LoadItemCateDisposable but fixed to indexes 0..49, so it needs at least
        /// 50 categories. It is reached only on the batched path, where there are more than 50.
        /// </summary>
        private void LoadItemCateOneHundred()
        {
            try
            {
                //交班明细分类打印
                flpHandoverDetailCatePrint.Invoke(new Action(() =>
                {
                    string handoverDetailCatePrint = INIFile.GetInstance().IniReadValue("POS", INIType.交班明细分类.ToString());

                    if (lstItemAll.Count > 0)
                    {
                        String[] fieldsArr = handoverDetailCatePrint?.Split(',') ?? new String[] { };

                        flpHandoverDetailCatePrint.Controls.Clear();
                        var chks = new CheckBox[lstItemAll.Count];
                        for (int icount = 0; icount < 50; icount++)
                        {
                            chks[icount] = new CheckBox();
                            chks[icount].Width = 196;
                            chks[icount].Height = 30;
                            chks[icount].Text = "(" + lstItemAll[icount].CateCode + ")" +
                                                lstItemAll[icount].CateName;
                            chks[icount].Tag = lstItemAll[icount].Id;
                            chks[icount].ForeColor = Color.Black;
                            if (handoverDetailCatePrint != null)
                            {
                                for (int i = 0; i < fieldsArr.Length; ++i)
                                {
                                    if (chks[icount].Tag.ToString() == fieldsArr[i])
                                    {
                                        chks[icount].Checked = true;
                                    }
                                }
                            }

                            flpHandoverDetailCatePrint.Controls.Add(chks[icount]);
                        }
                    }
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends checkboxes for indexes startIndex up to startIndex + 50, clamped to the list
        /// length. Invoke runs the work synchronously, so the returned task is already completed.
        /// It is completed only for a non-empty list, and null is returned if the work throws.
        /// </summary>
        private Task LoadItemCate(int startIndex)
        {
            try
            {
                var tcs = new TaskCompletionSource<bool>();
                //交班明细分类打印
                flpHandoverDetailCatePrint.Invoke(new Action(() =>
                {
                    string handoverDetailCatePrint = INIFile.GetInstance().IniReadValue("POS", INIType.交班明细分类.ToString());

                    if (lstItemAll.Count > 0)
                    {

                        String[] fieldsArr = handoverDetailCatePrint?.Split(',') ?? new String[] { };

                        int end = startIndex + 50;
                        // Example: startIndex 100 with 120 categories gives an end of 120 rather
                        // than 150.
                        if ((startIndex + 50) > lstItemAll.Count)
                        {
                            end = lstItemAll.Count;
                        }

                        // The array is sized to the full list, but only slots startIndex..end-1
                        // are filled.
                        var chks = new CheckBox[lstItemAll.Count];
                        for (int icount = startIndex; icount < end; icount++)
                        {
                            chks[icount] = new CheckBox();
                            chks[icount].Width = 196;
                            chks[icount].Height = 30;
                            chks[icount].Text = "(" + lstItemAll[icount].CateCode + ")" +
                                                lstItemAll[icount].CateName;
                            chks[icount].Tag = lstItemAll[icount].Id;
                            chks[icount].ForeColor = Color.Black;
                            if (handoverDetailCatePrint != null)
                            {
                                for (int i = 0; i < fieldsArr.Length; ++i)
                                {
                                    if (chks[icount].Tag.ToString() == fieldsArr[i])
                                    {
                                        chks[icount].Checked = true;
                                    }
                                }
                            }

                            flpHandoverDetailCatePrint.Controls.Add(chks[icount]);
                        }
                        tcs.SetResult(true);
                    }
                }));
                return tcs.Task;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 窗口键盘事件FrmHandPrintDetailSetup()
        /// </summary>
        private void FrmSetup_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves and Escape cancels by raising the buttons' Click handlers, so the
            // permission gate and cancellation apply as they do for mouse clicks.
            if (e.KeyCode == Keys.Enter)
            {
                btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }
        #endregion

        /// <summary>
        /// Same as Cancel: cancels any running batch load and closes the dialog; exceptions are
        /// ignored.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // 取消当前任务
                _cancellationTokenSource?.Cancel();
                this.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The select-all box's own toggle is overwritten by SetHandoverDetailCheck, which sets it
        /// to match the result.
        /// </summary>
        private void chkHandoverAll_Click(object sender, EventArgs e)
        {
            SetHandoverDetailCheck();
        }

        /// <summary>
        /// Toggles every checkbox in the panel: if all are checked they are cleared, otherwise all
        /// are checked. Only loaded checkboxes are affected; categories added later by the batch
        /// loop come with their saved state.
        /// </summary>
        private void SetHandoverDetailCheck()
        {
            try
            {
                if (flpHandoverDetailCatePrint.Controls != null)
                {
                    int iAllSelect = 0;
                    int iNoSelect = 0;
                    int menuCount = flpHandoverDetailCatePrint.Controls.Count;
                    foreach (Control ctl in flpHandoverDetailCatePrint.Controls)
                    {
                        if (ctl is CheckBox)
                        {
                            if (((CheckBox)ctl).Checked)
                            {
                                iAllSelect += 1;
                            }
                            else
                            {
                                iNoSelect += 1;
                            }
                        }
                    }
                    // menuCount counts all panel controls, so this holds only when every control
                    // is a checked checkbox. For example, 3 of 3 checked clears all, while 2 of 3
                    // checks all. An empty panel also takes this branch and just clears the
                    // select-all box.
                    if (iAllSelect == menuCount)
                    {
                        chkHandoverAll.Checked = false;
                        foreach (Control ctl in flpHandoverDetailCatePrint.Controls)
                        {
                            if (ctl is CheckBox)
                            {
                                ((CheckBox)ctl).Checked = false;

                            }
                        }
                    }
                    else
                    {
                        chkHandoverAll.Checked = true;
                        foreach (Control ctl in flpHandoverDetailCatePrint.Controls)
                        {
                            if (ctl is CheckBox)
                            {
                                ((CheckBox)ctl).Checked = true;

                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        #region Windows 窗体设计器生成的代码
        private IContainer components = null;
        private TButton btnOK;
        private TEscButton btnCancel;
        private Panel panel2;
        private PictureBox btnClose;
        private Label label14;
        private Panel panel1;
        private FlowLayoutPanel flpHandoverDetailCatePrint;
        private Label lblHandoverDetailCatePrint;
        private Label label64;
        private CheckBox chkHandoverAll;
        private Label lblStatus;

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 1024 by 768 borderless form: header panel1 holds the title and
        /// close icon, then comes the scrollable checkbox panel, and footer panel2 holds the status
        /// label and buttons. btnOK is the AcceptButton, and the form's Load, Shown, Paint and
        /// KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHandPrintDetailSetup));
            this.panel2 = new Panel();
            this.lblStatus = new Label();
            this.btnOK = new TButton();
            this.btnCancel = new TEscButton();
            this.btnClose = new PictureBox();
            this.label14 = new Label();
            this.panel1 = new Panel();
            this.flpHandoverDetailCatePrint = new FlowLayoutPanel();
            this.lblHandoverDetailCatePrint = new Label();
            this.label64 = new Label();
            this.chkHandoverAll = new CheckBox();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(240, 247, 255);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Location = new Point(1, 707);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1022, 60);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("宋体", 18F);
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.Location = new Point(453, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 24);
            this.lblStatus.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.DialogResult = DialogResult.Yes;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = SystemColors.WindowFrame;
            this.btnOK.FlatAppearance.MouseOverBackColor = SystemColors.WindowFrame;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("宋体", 12F);
            this.btnOK.ForeColor = Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = Keys.Return;
            this.btnOK.Location = new Point(759, 5);
            this.btnOK.Margin = new Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(120, 50);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "保存Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(240, 247, 255);
            this.btnCancel.DialogResult = DialogResult.No;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = Keys.Escape;
            this.btnCancel.KeyCodeTwo = Keys.N;
            this.btnCancel.Location = new Point(888, 5);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = DrasaRia.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.Location = new Point(974, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(50, 45);
            this.btnClose.TabIndex = 290;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.Font = new Font("宋体", 18F, FontStyle.Bold);
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(420, 8);
            this.label14.Name = "label14";
            this.label14.Size = new Size(260, 24);
            this.label14.TabIndex = 291;
            this.label14.Text = "交班明细分类打印设置";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1024, 45);
            this.panel1.TabIndex = 286;
            // 
            // flpHandoverDetailCatePrint
            // 
            this.flpHandoverDetailCatePrint.AutoScroll = true;
            this.flpHandoverDetailCatePrint.BorderStyle = BorderStyle.FixedSingle;
            this.flpHandoverDetailCatePrint.Font = new Font("宋体", 12F);
            this.flpHandoverDetailCatePrint.Location = new Point(4, 88);
            this.flpHandoverDetailCatePrint.Name = "flpHandoverDetailCatePrint";
            this.flpHandoverDetailCatePrint.Size = new Size(1015, 613);
            this.flpHandoverDetailCatePrint.TabIndex = 287;
            // 
            // lblHandoverDetailCatePrint
            // 
            this.lblHandoverDetailCatePrint.AutoSize = true;
            this.lblHandoverDetailCatePrint.Font = new Font("宋体", 12F);
            this.lblHandoverDetailCatePrint.ForeColor = Color.Black;
            this.lblHandoverDetailCatePrint.Location = new Point(293, 58);
            this.lblHandoverDetailCatePrint.Name = "lblHandoverDetailCatePrint";
            this.lblHandoverDetailCatePrint.Size = new Size(136, 16);
            this.lblHandoverDetailCatePrint.TabIndex = 288;
            this.lblHandoverDetailCatePrint.Text = "交班明细分类打印";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new Font("宋体", 11F);
            this.label64.ForeColor = Color.Red;
            this.label64.Location = new Point(494, 57);
            this.label64.Name = "label64";
            this.label64.Size = new Size(278, 15);
            this.label64.TabIndex = 289;
            this.label64.Text = "(交班销售明细不需要打印的分类请勾选)";
            // 
            // chkHandoverAll
            // 
            this.chkHandoverAll.AutoSize = true;
            this.chkHandoverAll.Font = new Font("宋体", 12F);
            this.chkHandoverAll.ForeColor = Color.Black;
            this.chkHandoverAll.Location = new Point(436, 56);
            this.chkHandoverAll.Margin = new Padding(3, 4, 3, 4);
            this.chkHandoverAll.Name = "chkHandoverAll";
            this.chkHandoverAll.Size = new Size(59, 20);
            this.chkHandoverAll.TabIndex = 290;
            this.chkHandoverAll.Text = "全选";
            this.chkHandoverAll.UseVisualStyleBackColor = true;
            this.chkHandoverAll.Click += new EventHandler(this.chkHandoverAll_Click);
            // 
            // FrmHandPrintDetailSetup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.lblHandoverDetailCatePrint);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.chkHandoverAll);
            this.Controls.Add(this.flpHandoverDetailCatePrint);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.ForeColor = Color.Transparent;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHandPrintDetailSetup";
            this.ShowInTaskbar = false;
            this.Text = "设置";
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmSetup_Load);
            this.Shown += new EventHandler(this.FrmTableAfterMsgBox_Shown);
            this.Paint += new PaintEventHandler(this.FrmConfirmMsgBox_Paint);
            this.KeyDown += new KeyEventHandler(this.FrmSetup_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.btnClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
