/*
 * Shows the day-end settlement report for the current store and submits the settlement. Loading
 * the form, or pressing the statistics button, fetches totals through
 * APITableBLL.PosHandoverDayEndInfo behind a FrmWaiting dialog, fills a nine-row name/value table
 * and a separate payment-summary box, and records the range the server reported in startTime and
 * endTime. Saving posts the picker range through PosFinishHandoverDayEndInfo, but only if that
 * range still equals the last loaded one, so statistics must be run before any change of range can
 * be settled. Print settings live both in the INI file and in SysConfig and are kept in step by
 * the two print-control handlers.
 */
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 日结
    /// </summary>
    public partial class FrmHandOverDayEnd : DrasaRia.BaseForm
    {
        /// <summary>
        /// "0" makes GetAPIDayEndData ignore the pickers and ask for today; "1" sends the picker
        /// range. Load sets "0" and the statistics button sets "1"; nothing else resets it.
        /// </summary>
        private string apiType = "0";
        public FrmHandOverDayEnd()
        {
            // InitializeComponent attaches the CheckedChanged and TextChanged handlers, so the
            // showPrint call below can already write back to the INI file and SysConfig.
            InitializeComponent();

            this.dgvDayEnd.AllowUserToResizeColumns = false;
            this.dgvDayEnd.AllowUserToResizeRows = false;

            //允许自定义表头样式
            this.dgvDayEnd.EnableHeadersVisualStyles = false;
            //设置数据区域背景色为白色，奇数行背景色.
            this.dgvDayEnd.RowsDefaultCellStyle.BackColor = Color.White;
            this.dgvDayEnd.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            // Focusing the grid at start keeps the focus off the count box, where typed keys would
            // change the print count.
            this.ActiveControl = this.dgvDayEnd;
            // Reads the stored print settings into the check box and count box; an empty stored
            // count shows as "1".
            showPrint();
        }

        /// <summary>
        /// Range reported by the server on the last successful load; btnSave_Click refuses to
        /// settle any other range. A failed load leaves these values unchanged.
        /// </summary>
        private DateTime startTime { get; set; }
        private DateTime endTime { get; set; }

        /// <summary>
        /// 关闭窗体按钮事件
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Escape (KeyDown) also closes through here.
            this.Close();
        }
        /// <summary>
        /// 窗体绘制事件
        /// </summary>
        private void FrmHandOverSetup_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no border style, so a 1-pixel #bbbbbb frame is drawn by hand on all
                // four sides of the client area.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 提交日结按钮
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            AddDaySettle mdl = new AddDaySettle();
            mdl.storeId = base.StoreId;
            // Both ends are formatted to whole seconds, the same format the pickers display,
            // before they are sent and compared.
            mdl.fromDate = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            mdl.toDate = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Example: statistics loaded 00:00:00 to 23:59:59 today; if the user then moves the
            // end picker to 12:00:00 without pressing statistics again, the parsed toDate no
            // longer equals endTime and saving stops here.
            if (TData.DataParse.GetDateTime(mdl.fromDate) != this.startTime || TData.DataParse.GetDateTime(mdl.toDate) != this.endTime)
            {
                DrasaRiaMessageBox.ShowMsg("您选择的时间范围没有被统计,无法进行日结,请先点击统计!");
                return;
            }

            // Assigned inside the waiting form's callback; it is only read after ShowDialog
            // returns.
            ResultModel<DrasaRia.SysManage.Entity.TableReturnData> rm = new ResultModel<DrasaRia.SysManage.Entity.TableReturnData>();
            FrmWaiting frmWaiting = new FrmWaiting((object obj, EventArgs args) =>
            {
                rm = DrasaRia.API.APITableBLL.PosFinishHandoverDayEndInfo(mdl);
            }, 30, "正在提交日结信息,请稍后...");
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            // A non-empty Message from the waiting form is treated as a failure of the call: it is
            // logged, shown, and nothing further is done.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(frmWaiting.Message);
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(frmWaiting.Message,"提示");
                return;
            }
            if (!rm.IsSuccess)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("提交日结失败");
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    TLog.Log.SaveLogByError(rm.ErrorMessage);
                }
                if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    TLog.Log.SaveLogByError(rm.Data.msg);
                }
                return;
            }
            if (rm.IsSuccess)
            {
                // The server's own code must be "0" for success; any other code only shows and
                // logs msg when one is given.
                if (rm.Data.code.Equals("0"))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("提交日结成功.");
                    // When ticket printing is on, the returned data is parsed as an
                    // APIHandOverDayEnd and handed with the configured copy count to a print form,
                    // which is built and disposed without being shown.
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.IsPrintDayEnd)
                    {
                        JsonFile<DrasaRia.API.APIHandOverDayEnd> JasonSaleGroupon = new JsonFile<DrasaRia.API.APIHandOverDayEnd>();
                        FrmCommonPrint ff = new FrmCommonPrint(JasonSaleGroupon.GetInstanceByStr(rm.Data.data), DrasaRia.SysConfig.GetInstance().SysINIData.PrintDayEndNum, false);
                        ff.Dispose();
                    }
                    // The form closes only after a successful settlement; every failure path
                    // leaves it open.
                    this.Close();
                }
                else
                {
                    if (!string.IsNullOrEmpty(rm.Data.msg))
                    {
                        TLog.Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                }
            }
        }


        private void FrmHandOverSetup_Load(object sender, EventArgs e)
        {
            // Every time the form loads, the first fetch asks for today's figures, regardless of
            // the picker values set in the designer.
            this.apiType = "0";
            LoadData();
        }

        /// <summary>
        /// 窗体显示时的事件处理函数
        /// </summary>
        private void FrmHandOverDayEnd_Shown(object sender, EventArgs e)
        {
            // Colours and images are applied at Shown, after layout, using the base form's theme
            // colour for the header panel.
            btnSave.ForeColor = Color.White;
            label15.ForeColor = Color.White;
            btnClose.BackColor = Color.Transparent;
            this.panel1.BackColor = base.GetColor();

            btnNew.ForeColor = Color.White;

            // The bottom bar image is optional; if no path is returned the panel keeps its plain
            // background.
            string loadFile = DrasaRia.Common.Utils.GetFilePath(@"icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(loadFile))
            {
                this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel2.BackgroundImage = Image.FromFile(loadFile);
            }
            Image i = null;
            // Skin 2 and 3 have their own button images; any other skin falls back to the default
            // image, which is shared by the save, record and statistics buttons.
            if (DrasaRia.SysConfig.GetInstance().Skin == 2)
            {
                i = ResourceMain.cizuan_button;
            }
            else if (DrasaRia.SysConfig.GetInstance().Skin == 3)
            {
                i = ResourceMain.main_button_blue;
            }
            else
            {
                i = ResourceMain.button_default;
            }
            if (i != null)
            {
                btnSave.FlatAppearance.BorderSize = 0;
                btnSave.BackgroundImageLayout = ImageLayout.Stretch;
                btnSave.BackgroundImage = i;

                btnNew.FlatAppearance.BorderSize = 0;
                btnNew.BackgroundImageLayout = ImageLayout.Stretch;
                btnNew.BackgroundImage = i;
                this.btnTongJi.ForeColor = System.Drawing.Color.White;
                this.btnTongJi.FlatAppearance.BorderSize = 0;
                this.btnTongJi.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnTongJi.BackgroundImage = i;
            }

        }
        /// <summary>
        /// 窗体按键事件处理函数
        /// </summary>
        private void FrmHandOverDayEnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled on key down; Enter and F5 are handled on key up.
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // A null result means the fetch failed or returned nothing usable; the else branch
            // then shows a zero table.
            DrasaRia.API.APIHandOverDayEnd mdlDayEnd = GetAPIDayEndData();
            if (mdlDayEnd != null)
            {
                // The pickers and the saved range are both set from the server's fromDate and
                // toDate, so the range checked at save time is the one the server reported, not
                // the one typed.
                this.dtpStartTime.Value = TData.DataParse.GetDateTime(mdlDayEnd.fromDate);
                this.dtpEndTime.Value = TData.DataParse.GetDateTime(mdlDayEnd.toDate);

                this.startTime = TData.DataParse.GetDateTime(mdlDayEnd.fromDate);
                this.endTime = TData.DataParse.GetDateTime(mdlDayEnd.toDate);
                DataTable dt = new DataTable();
                dt.Columns.Add("name", typeof(string));
                dt.Columns.Add("value", typeof(string));
                // Nine fixed row labels; each row's value is chosen by matching the label text in
                // the loop below, so renaming a label here requires changing its match too.
                string[] arrRowV = ("总金额:,"
                    + "总单数:,"
                    + "总利润:,"
                    + "营业额:,"
                    + "充值/礼包:,"
                    + "预定金:,"
                    + "次卡消费:,"
                    + "退货总额:,"
                    + "支付统计:").Split(',');
                if (arrRowV != null && arrRowV.Length > 0)
                {
                    for (int i = 0; i < arrRowV.Length; i++)
                    {
                        Label labell1 = new Label();
                        labell1.AutoSize = false;
                        labell1.Width = 600;
                        labell1.Height = 50;
                        labell1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        labell1.ForeColor = Color.FromArgb(333333);
                        labell1.BackColor = Color.Transparent;
                        labell1.Font = new Font("Microsoft JhengHei", 16, FontStyle.Bold);
                        labell1.Text = arrRowV[i];
                        if (labell1.Text == "总金额:")
                        {
                            dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.totalAmt);
                        }
                        else if (labell1.Text == "总单数:")
                        {
                            dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.totalNum);
                        }
                        else if (labell1.Text == "总利润:")
                        {
                            // Profit is shown only to staff allowed to see purchase prices; others
                            // see "***".
                            if (GetIsPurchasePrice())
                            {
                                dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.sumGainAmt);
                            }
                            else
                            {
                                dt.Rows.Add(labell1.Text ?? "", "***");
                            }
                        }
                        else if (labell1.Text == "营业额:")
                        {
                            dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.turnOver);
                        }
                        else if (labell1.Text == "充值/礼包:")
                        {
                            // Missing sub-totals (recharge, deposit, times-card use) show as 0
                            // rather than failing on a null object.
                            dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.rechargeCount == null ? TData.DataParse.GetDecimal(0) : mdlDayEnd.rechargeCount.payAmt);
                        }
                        else if (labell1.Text == "预定金:")
                        {
                            dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.ydsPayCount == null ? TData.DataParse.GetDecimal(0) : mdlDayEnd.ydsPayCount.payAmt);
                        }
                        else if (labell1.Text == "次卡消费:")
                        {
                            dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.usedTimesCardCount == null ? TData.DataParse.GetDecimal(0) : mdlDayEnd.usedTimesCardCount.payAmt);
                        }
                        else if (labell1.Text == "退货总额:")
                        {

                            // Returns fall back to 0 both when returnCount is missing and when its
                            // salesAmt has no value.
                            dt.Rows.Add(labell1.Text ?? "", mdlDayEnd.returnCount == null ? TData.DataParse.GetDecimal(0) : (mdlDayEnd.returnCount.salesAmt.HasValue ? mdlDayEnd.returnCount.salesAmt : 0));
                        }
                        else if (labell1.Text == "支付统计:")
                        {
                            List<PayInfo> list = new List<PayInfo>();
                            list = mdlDayEnd.paySummary;
                            string paySummary = string.Empty;
                            if (list != null && list.Count > 0)
                            {
                                // With more than four payment types the grid's default style
                                // switches to wrapping text.
                                if (list.Count > 4) 
                                {
                                    this.dgvDayEnd.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                }
                                // Entries are joined as name:amount with ";" between them and none
                                // after the last, e.g. two entries A 10 and B 5 give "A:10;B:5".
                                for (int l = 0; l < list.Count; l++)
                                {
                                    if (l == (list.Count - 1))
                                    {
                                        paySummary += (list[l].payName + ":" + list[l].payAmt);
                                    }
                                    else
                                    {
                                        paySummary += (list[l].payName + ":" + list[l].payAmt + ";");
                                    }
                                }
                                this.txtPayTotal.Text = paySummary;
                                // The payment row itself stays empty; the summary text is shown in
                                // txtPayTotal, which is placed over that row.
                                dt.Rows.Add(labell1.Text ?? "", "");
                            }
                            else
                            {
                                dt.Rows.Add(labell1.Text ?? "", "");
                            }
                        }

                    }
                }
                this.dgvDayEnd.RowTemplate.Height = 50;
                this.dgvDayEnd.DataSource = dt;
                // Row 9 (index 8) is the payment row. The grid starts at y 134 with headers
                // hidden, so eight 50-pixel rows end at 534, the top of txtPayTotal, and 113
                // matches that box's height. This index needs all nine labels above.
                this.dgvDayEnd.Rows[8].Height = 113;
            }
            else
            {
                // On a failed fetch every row except the payment summary shows "0"; startTime and
                // endTime keep their earlier values.
                DataTable dt = new DataTable();
                dt.Columns.Add("name", typeof(string));
                dt.Columns.Add("value", typeof(string));
                string[] arrRowV = ("总金额:,"
                    + "总单数:,"
                    + "总利润:,"
                    + "营业额:,"
                    + "充值/礼包:,"
                    + "预定金:,"
                    + "次卡消费:,"
                    + "退货总额:,"
                    + "支付统计:").Split(',');
                for (int i = 0; i < arrRowV.Length; i++)
                {
                    Label labell1 = new Label();
                    labell1.AutoSize = false;
                    labell1.Width = 600;
                    labell1.Height = 50;
                    labell1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    labell1.ForeColor = Color.FromArgb(333333);
                    labell1.BackColor = Color.Transparent;
                    labell1.Font = new Font("Microsoft JhengHei", 16, FontStyle.Bold);
                    labell1.Text = arrRowV[i];
                    if (labell1.Text == "支付统计:")
                    {
                        dt.Rows.Add(labell1.Text ?? "", "");
                    }
                    else
                    {
                        dt.Rows.Add(labell1.Text ?? "", "0");
                    }
                }
                this.dgvDayEnd.RowTemplate.Height = 50;
                // The payment row is not resized here, so it keeps the 50-pixel template height.
                this.dgvDayEnd.DataSource = dt;
            }
        }
        /// <summary>
        /// 获取日结统计API接口数据
        /// </summary>
        public DrasaRia.API.APIHandOverDayEnd GetAPIDayEndData()
        {
            try
            {
                ResultModel<DrasaRia.SysManage.Entity.TableReturnData> rm = new ResultModel<DrasaRia.SysManage.Entity.TableReturnData>();
                string strFromDate = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                string strToDate = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                // In "0" mode the request sends empty dates and the pickers are reset to today,
                // 00:00:00 to 23:59:59 (midnight of the next day minus one second).
                if (apiType == "0")
                {
                    strFromDate = "";
                    strToDate = "";
                    this.dtpStartTime.Value = DateTime.Today;
                    this.dtpEndTime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                }
                // Query string for the statistics call: store id plus the two dates, which are
                // empty in "0" mode.
                string strWhere = string.Format("storeId={0}&fromDate={1}&toDate={2}", base.StoreId, strFromDate, strToDate);
                FrmWaiting frmWaiting = new FrmWaiting((object obj, EventArgs args) =>
                {
                    rm = DrasaRia.API.APITableBLL.PosHandoverDayEndInfo(strWhere);
                }, 30, "正在获取日结统计数据,请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // As in saving, a non-empty waiting-form Message ends the fetch with null after
                // showing it.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                    return null;
                }
                if (rm == null)
                {
                    DrasaRiaMessageBox.ShowMsg("获取日结统计数据失败.");
                    TLog.Log.SaveLogByError("rm为null");
                    return null;
                }
                // Both the transport error and the server's msg are shown when present; either way
                // the caller receives null.
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                    }
                    if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                    return null;
                }
                if (rm.IsSuccess)
                {
                    // A result is parsed from Data.data only on code "0" with a non-empty
                    // errorCode; every other path returns null.
                    if (rm.Data.code.Equals("0"))
                    {
                        if (!string.IsNullOrEmpty(rm.Data.errorCode))
                        {
                            JsonFile<DrasaRia.API.APIHandOverDayEnd> JasonSaleGroupon = new JsonFile<DrasaRia.API.APIHandOverDayEnd>();
                            return JasonSaleGroupon.GetInstanceByStr(rm.Data.data);
                        }
                    }
                    else
                    {
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }
                        return null;
                    }
                }
                return null;
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// 统计按钮事件
        /// </summary>
        private void btnTongJi_Click(object sender, EventArgs e)
        {
            // Switches to "1" so the fetch uses the picker range; the grid then takes focus again.
            this.apiType = "1";
            LoadData();
            this.ActiveControl = this.dgvDayEnd;
        }

        private void FrmHandOverDayEnd_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter anywhere on the form starts a settlement through the save button's click
            // handler, with its range check.
            if (e.KeyCode == Keys.Return) //回车
            {
                this.btnSave.PerformClick();
            }
            // F5 opens the day-end record list through btnNew.
            if (e.KeyCode == Keys.F5) //F5
            {
                this.btnNew.PerformClick();
            }
        }


        /// <summary>
        /// 是否有显示进货价和进货价统计权限
        /// </summary>
        /// <returns></returns>
        private bool GetIsPurchasePrice()
        {
            // Example: with includeMainStore set and a sub-store entry "9000:0", access is denied
            // at once even for staff 1001; with "9000:1" the checks continue.
            bool result = false;
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                if (SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                {
                    List<string> list = SysConfig.GetInstance().SubstorePermmgrList;
                    foreach (string fvs in list)
                    {
                        string[] fliv = fvs.Split(':');
                        // Entries are read as "code:flag"; only code 9000 with a flag other than
                        // "1" denies.
                        if (fliv[0] == "9000" && fliv[1] != "1")
                        {
                            return result;
                        }
                    }
                }
            }
            // Staff code 1001 is granted without looking at its permission list.
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode == "1001")
            {
                result = true;
                return result;
            }
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                // Otherwise access needs "9000" among the comma-separated codes in
                // CommonCommission.
                string[] perArr = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string permCode in perArr)
                {
                    if (permCode == "9000" && result == false)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Public so callers can refresh the print controls from the stored settings.
        /// </summary>
        public void showPrint()
        {
            chkPrintDayEnd.Checked = SysConfig.GetInstance().SysINIData.IsPrintDayEnd;
            // The copy count is read straight from the INI file under the POS section, while the
            // check state comes from SysConfig.
            string printCount = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.STR_PrintDayEnd.ToString());
            this.txtPrintDayEnd.Text = string.IsNullOrEmpty(printCount) ? "1" : printCount;
        }
        /// <summary>
        /// 是否打印日结小票
        /// </summary>
        private void chkPrintDayEnd_CheckedChanged(object sender, EventArgs e)
        {
            // Only the on/off flag is written to the INI file here, but both SysConfig values are
            // refreshed so the in-memory settings match the screen.
            string key = chkPrintDayEnd.Checked ? "true" : "false";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.IsPrintDayEnd, key);
            DrasaRia.SysConfig.GetInstance().SysINIData.IsPrintDayEnd = key == "true" ? true : false;
            string printCount = this.txtPrintDayEnd.Text.Trim();
            DrasaRia.SysConfig.GetInstance().SysINIData.PrintDayEndNum = printCount;
        }
        /// <summary>
        /// 日结小票打印份数
        /// </summary>
        private void txtPrintDayEnd_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit, so each keystroke writes the trimmed text as the copy count to
            // the INI file and SysConfig.
            string printCount = this.txtPrintDayEnd.Text.Trim();
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.STR_PrintDayEnd, printCount);
            DrasaRia.SysConfig.GetInstance().SysINIData.PrintDayEndNum = printCount;

            string key = chkPrintDayEnd.Checked ? "true" : "false";
            DrasaRia.SysConfig.GetInstance().SysINIData.IsPrintDayEnd = key == "true" ? true : false;
        }


        private void btnNew_Click(object sender, EventArgs e)
        {
            // The record list opens modal and topmost; focus then moves to the payment box.
            Form f = new FrmHandOverDayNew();
            f.StartPosition = FormStartPosition.CenterScreen;
            f.TopMost = true;
            f.ShowDialog();
            this.txtPayTotal.Focus();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing capture and sending message 161 (WM_NCLBUTTONDOWN) with 2 (HTCAPTION) lets
            // the header panel drag the borderless window like a title bar.
            DrasaRia.BaseForm.ReleaseCapture();//释放鼠标捕捉
            DrasaRia.BaseForm.SendMessage(this.Handle, 161, 2, 0);
        }
    }
}
