/*
 * Lists the sales recorded on this POS since the current shift began, or since midnight today, and
 * cancels the chosen one. On load the grids are styled, the handover record is read and a search
 * fills the sale list. Picking a row by click or arrow key loads that sale's payments and items
 * into two more grids, and notes whether any payment uses pay code "SZ". Both cancel buttons read
 * the id and number from fixed cells of the current row. When that flag is set they first run
 * CustomerBLL.CancelCustCharge in a waiting dialog, and the reversal button also reverses the card
 * payment. ExecuteLocalMethod then saves the void and searches again. Fields hold the state these
 * steps share: the handover record, the pay-code flag and the on-screen keyboard form.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ResultModel;
using System.Linq;
using DrasaRia.TBLog;
using DrasaRia.Device;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using DrasaRia.CustManage;
using DrasaRia.API;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Lists the current shift's sales. For the selected sale it shows payments and items, and
    /// voids the sale with optional stock return, a credit check and card payment reversal.
    /// </summary>
    public class FrmVoidSalesList : DrasaRia.BaseForm
    {
        /// <summary>
        /// Header record of the current shift for this POSId, read once in Load. It is null when
        /// GetModelByPOSId finds none, and it is not reloaded after a void or a new search.
        /// </summary>
        SysManage.Entity.HandoverHMaster objHandoverH;
        /// <summary>
        /// Starts false. Only BindDetail changes it, and only when the loaded sale has a payment
        /// list. Both cancel buttons read it to decide whether ExecuteCloudMethod runs before the
        /// local void.
        /// </summary>
        bool AllowReturnAccount;
        /// <summary>
        /// On-screen keyboard form, which may be shared with the caller. btnKeyboard_Click creates
        /// one on first use when none was passed in, and this form hides it but does not dispose
        /// it.
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }
        /// <summary>
        /// The keyboard may be null; it is then created the first time the keyboard button is
        /// pressed.
        /// </summary>
        public FrmVoidSalesList(FrmKeyboard keyborad)
        {
            // Creates the controls, so it must run before txtKeyword is used on the next lines.
            InitializeComponent();
            frmKeyborad = keyborad;
            // The watermark hints that the keyword box takes a sale number or a serial number.
            // SearchData passes the trimmed text on as the keyword.
            TextBoxTool.SetWatermark(txtKeyword, "销售单号/流水号");

        }

        /// <summary>
        /// This runs on Load, after InitializeComponent, so it overrides the designer values. For
        /// example, dgvH rows become 46 high instead of 30, and the detail and payment rows become
        /// 35 instead of 23.
        /// </summary>
        private void SetDGVStyle()
        {
            //Datagridview 交替行背景色
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            // One alternating-row style object is shared by all three grids, so a change to it
            // affects every grid.
            Color defalutColor;

            #region 主表样式设置
            // Alternating rows of every grid get this light cyan through the style object they
            // share.
            defalutColor = System.Drawing.Color.LightCyan;
            cellStyle.BackColor = defalutColor;
            dgvH.AllowUserToAddRows = false;
            dgvH.AllowUserToDeleteRows = false;
            // Cell text uses the base form's G_FontName at 9 points, while the headers below use a
            // fixed font, so a change to G_FontName leaves the headers as they are.
            dgvH.DefaultCellStyle.Font = new System.Drawing.Font(G_FontName, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvH.AlternatingRowsDefaultCellStyle = cellStyle;
            dgvH.BackgroundColor = System.Drawing.Color.White;
            dgvH.BorderStyle = System.Windows.Forms.BorderStyle.None;

            dgvH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // The same header style object is given to dgvH, dgvPay and dgvDetail.
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defalutColor = System.Drawing.Color.FromArgb(211, 223, 240);
            columnHeaderStyle.BackColor = defalutColor;
            columnHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            columnHeaderStyle.ForeColor = System.Drawing.Color.Navy;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgvH.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            // Visual styles must be off for the header BackColor and ForeColor set above to be
            // drawn; with them on, the system theme paints the headers instead.
            dgvH.EnableHeadersVisualStyles = false;
            dgvH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvH.ReadOnly = true;
            dgvH.RowHeadersVisible = false;
            // Resizing is disabled before the height is set, so the fixed 35-pixel header height
            // takes effect. For dgvPay and dgvDetail this replaces the AutoSize mode set in the
            // designer.
            dgvH.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // RowTemplate only affects rows created afterwards. SetDGVStyle runs before SearchData
            // binds the list, so every sale row gets this height.
            dgvH.RowTemplate.Height = 46;
            dgvH.ColumnHeadersHeight = 35;
            dgvH.RowTemplate.ReadOnly = true;
            dgvH.AutoGenerateColumns = false;
            #endregion 

            //支付明细
            dgvPay.AllowUserToAddRows = false;
            dgvPay.AllowUserToDeleteRows = false;
            dgvPay.DefaultCellStyle.Font = new System.Drawing.Font(G_FontName, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvPay.AlternatingRowsDefaultCellStyle = cellStyle;
            dgvPay.BackgroundColor = System.Drawing.Color.White;
            dgvPay.BorderStyle = System.Windows.Forms.BorderStyle.None;

            dgvPay.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Because the header style object is shared, a later change to columnHeaderStyle shows
            // on all three grids at once.
            dgvPay.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dgvPay.EnableHeadersVisualStyles = false;
            dgvPay.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvPay.ReadOnly = true;
            dgvPay.RowHeadersVisible = false;
            dgvPay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Payment and item rows use 35 pixels, less than the 46 of the sale list.
            dgvPay.RowTemplate.Height = 35;
            dgvPay.ColumnHeadersHeight = 35;
            dgvPay.RowTemplate.ReadOnly = true;

            // The item grid repeats the payment grid settings line for line, so the two blocks
            // must be kept alike for both grids to match.
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.AllowUserToDeleteRows = false;
            dgvDetail.DefaultCellStyle.Font = new System.Drawing.Font(G_FontName, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvDetail.AlternatingRowsDefaultCellStyle = cellStyle;
            dgvDetail.BackgroundColor = System.Drawing.Color.White;
            dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;

            dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgvDetail.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dgvDetail.EnableHeadersVisualStyles = false;
            dgvDetail.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvDetail.ReadOnly = true;
            dgvDetail.RowHeadersVisible = false;
            dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvDetail.RowTemplate.Height = 35;
            dgvDetail.ColumnHeadersHeight = 35;
            dgvDetail.RowTemplate.ReadOnly = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Unlike picClose_Click, this path does not hide frmKeyborad before closing.
            this.Close();
        }

        /// <summary>
        /// Runs once when the form first loads. SetDGVStyle has to come before SearchData so that
        /// the bound rows pick up the row heights set there.
        /// </summary>
        private void FrmInvoiceList_Load(object sender, EventArgs e)
        {
            //初始化数据
            SetDGVStyle();
            // Columns must not be generated from the bound type. Only the declared columns may
            // exist, because cell reads use fixed column indexes.
            dgvH.AutoGenerateColumns = false;
            dgvDetail.AutoGenerateColumns = false;
            dgvPay.AutoGenerateColumns = false;
            InitForm();
            // Must be loaded before SearchData, which reads objHandoverH to decide where the
            // search window starts.
            objHandoverH = HandoverHBLL.GetInstance().GetModelByPOSId(POSId);
            SearchData();
        }

        /// <summary>
        /// 刷新查询
        /// </summary>
        private void SearchData()
        {
            // Today's date as text. Convert.ToDateTime below parses it back, so without a shift
            // record the query starts at today's 00:00.
            string startTime = DateTime.Today.ToString("yyyy-MM-dd");
            // The search window starts at the shift's start time only when handover is enabled and
            // a handover record was found. Otherwise it starts today at midnight, formatted
            // "yyyy-MM-dd". A record with no StartTime gives an empty start.
            if (objHandoverH != null && SysConfig.GetInstance().NeedHandover)
                startTime = objHandoverH.StartTime != null ? objHandoverH.StartTime : string.Empty;
            // Leading and trailing spaces are removed, and an empty box passes an empty keyword.
            string keyWork = txtKeyword.Text.Trim();

            // An empty start is passed as null. A non-empty StartTime that Convert.ToDateTime
            // cannot parse throws a FormatException here, and this method does not catch it.
            List<SalesHMaster> lstSalesHMasters = SalesHBLL.GetInstance().GetVoidSalesByTop10(string.IsNullOrEmpty(startTime) ? (DateTime?)null : Convert.ToDateTime(startTime), POSId, keyWork);
            // Binding a new list moves the BindingSource back to its first row, which is why the
            // first sale's details are bound below.
            bsH.DataSource = lstSalesHMasters;
            if (lstSalesHMasters != null && lstSalesHMasters.Count > 0)
            {
                this.BindDetail(lstSalesHMasters[0]);
                // Moves focus to the sale grid so the Up and Down keys page through the sales
                // straight away.
                dgvH.Select();
            }
            else
            {
                // An empty result clears both detail grids, but AllowReturnAccount keeps the value
                // from the last sale that was loaded.
                bsDetails.DataSource = null;
                bsPay.DataSource = null;
                // When nothing is found, the old keyword is selected so that the next typed text
                // replaces it.
                txtKeyword.SelectAll();
            }
        }


        /// <summary>
        /// 初始化
        /// </summary>
        private void InitForm()
        {
            // Each picture is applied only when its file path is found. Otherwise the control
            // keeps its designer look.
            string btnPath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_button.jpg");
            if (!string.IsNullOrEmpty(btnPath))
            {
                // One loaded image is shared as the background of all four buttons.
                Image btnImage = Image.FromFile(btnPath);
                // Stretch fits the shared picture to each button's size, and a zero border keeps
                // the flat buttons from drawing a frame around it.
                btnVoidSales.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btnVoidSales.FlatAppearance.BorderSize = 0;
                btnVoidSales.BackgroundImage = btnImage;
                btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImage = btnImage;
                btnRevocation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btnRevocation.FlatAppearance.BorderSize = 0;
                btnRevocation.BackgroundImage = btnImage;
                btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImage = btnImage;

            }

            // The path variable is reused for each picture, and each block tests it again before
            // loading.
            btnPath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_close.png");
            if (!string.IsNullOrEmpty(btnPath))
            {
                picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                picClose.BackgroundImage = Image.FromFile(btnPath);
            }

            btnPath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_keyboard.jpg");
            if (!string.IsNullOrEmpty(btnPath))
            {
                // The caption is cleared so text does not draw over the picture, and the
                // designer's orange back colour is replaced by transparent.
                btnKeyboard.Text = string.Empty;
                btnKeyboard.BackColor = Color.Transparent;
                btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btnKeyboard.FlatAppearance.BorderSize = 0;
                btnKeyboard.BackgroundImage = Image.FromFile(btnPath);
            }
        }

        /// <summary>
        /// Handles a click on any cell of a sale row and loads that sale's payments and items.
        /// </summary>
        private void dgvH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                BindChildData(e.RowIndex);
            }
        }

        /// <summary>
        ///绑定明细数据
        /// </summary>
        /// <returns></returns>
        private void BindChildData(int nIndex)
        {
            // The cast expects the list set by SearchData. A null list casts to null and is
            // skipped by the check below.
            List<SalesHMaster> lstSalesHMasters = (List<SalesHMaster>)bsH.DataSource;
            // An index past the end is ignored, and the details shown stay as they were. Callers
            // pass only row indexes of 0 or more.
            if (lstSalesHMasters != null && nIndex <= lstSalesHMasters.Count - 1)
            {
                // The grid row index is used directly as the list index. This holds while the rows
                // are shown in list order.
                SalesHMaster objSalesH = lstSalesHMasters[nIndex];
                this.BindDetail(objSalesH);
            }
        }

        /// <summary>
        /// 根据销售单H表绑定明细
        /// </summary>
        /// <param name="objSalesH"></param>
        private void BindDetail(SalesHMaster objSalesH)
        {
            // A null sale falls to the else branch, which clears both detail grids.
            if (objSalesH != null)
            {
                // Quantity precision from config is passed as a one-element array, so detail
                // quantities load with the store's configured number of decimals.
                int[] qtyDecimalCount = new int[] { SysConfig.GetInstance().G_BaseParamConfig.QtyNumber };
                // Reloads the whole sale by its Id, with its payment and detail lists; the second
                // argument is passed as false.
                SalesCommonMaster oMaster = SalesCommonBLL.GetInstance().GetModelById(objSalesH.Id, false, qtyDecimalCount);
                // When no sale comes back, both grids and AllowReturnAccount keep the previous
                // sale's values.
                if (oMaster != null)
                {
                    // A missing payment list leaves the payment grid and AllowReturnAccount as
                    // they were. The flag therefore follows the payment list, not the sale itself.
                    if (oMaster.lstSalesPay != null)
                    {
                        // Payments and items are shown in LineNo order, whatever order the load
                        // returned them in.
                        bsPay.DataSource = oMaster.lstSalesPay.OrderBy(p => p.LineNo).ToList();
                        // The flag describes the sale whose details were bound most recently, not
                        // the row read at void time. Details must be bound for the selected row
                        // before either void button is used.
                        if (oMaster.lstSalesPay.Find(p => p.PayCode.Equals("SZ")) != null)
                        {
                            // A sale paid partly or wholly with pay code "SZ" must pass the cloud
                            // check before it can be voided locally.
                            AllowReturnAccount = true;
                        }
                        else
                        {
                            AllowReturnAccount = false;
                        }
                    }
                    if (oMaster.lstSalesDetail != null)
                    {
                        // A missing detail list leaves the item grid showing the previous sale.
                        bsDetails.DataSource = oMaster.lstSalesDetail.OrderBy(p => p.LineNo).ToList();

                    }
                }
            }
            else
            {
                bsPay.DataSource = null;
                bsDetails.DataSource = null;
            }
        }

        /// <summary>
        /// Runs the same search as pressing Enter in the keyword box, reading the keyword again
        /// each time.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {

            SearchData();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // The keyboard is a separate top-most form that can outlive this one. It is hidden
            // here, not disposed, because it may have been passed in from outside.
            if (frmKeyborad != null)
            { frmKeyborad.Hide(); }

            this.Close();
        }

        private void dgvH_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Up and Down are left to the grid's normal handling.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // With FullRowSelect on and MultiSelect off, all selected cells sit in one row, so
                // the first cell's RowIndex is the current sale. For example, on row 2 of 5, Down
                // binds row 3 and Up binds row 1.
                if (dgvH.SelectedCells.Count > 0)
                {
                    // The grid has not moved its selection yet when KeyDown fires. The target row
                    // is therefore worked out here and stays within the first and last rows: Up on
                    // row 0 stays at 0, and Down on the last row stays there.
                    int nSelectIndex = dgvH.SelectedCells[0].RowIndex;
                    if (e.KeyCode == Keys.Up)
                    {
                        if (nSelectIndex > 0)
                        {
                            nSelectIndex--;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // RowCount holds no blank new row because AllowUserToAddRows is false, so
                        // RowCount - 1 is the last sale.
                        if (nSelectIndex < dgvH.RowCount - 1)
                        {
                            nSelectIndex++;
                        }
                    }
                    // At either end the index is unchanged, so the same sale is loaded again.
                    BindChildData(nSelectIndex);
                }
            }
        }

        /// <summary>
        /// The form-level handler repeats the grid's arrow-key logic. It binds the neighbouring
        /// row's details, and nothing happens at either end of the list.
        /// </summary>
        private void FrmInvoiceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (dgvH.SelectedCells.Count > 0)
                {
                    int nSelectIndex = dgvH.SelectedCells[0].RowIndex;
                    // For example, with row 3 selected, Up binds row 2 and Down binds row 4;
                    // neither moves the grid's own selection here.
                    if (e.KeyCode == Keys.Up)
                    {
                        if (nSelectIndex > 0)
                        {
                            this.BindChildData(nSelectIndex - 1);
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Rows.Count here and RowCount in the grid handler both give the number of
                        // sale rows.
                        if (nSelectIndex < this.dgvH.Rows.Count - 1)
                        {
                            this.BindChildData(nSelectIndex + 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the selected sale without a card reversal. SelectedCells is checked first, so
        /// CurrentRow is read only once a selection exists.
        /// </summary>
        private void btnVoidSales_Click(object sender, EventArgs e)
        {
            // Cells[1] is the hidden Id column and Cells[0] is the visible SalesNo column,
            // following the order of dgvH.Columns.AddRange. Moving a column changes which value is
            // read.
            if (dgvH.SelectedCells.Count > 0 && dgvH.CurrentRow.Cells[1].Value != null)
            {
                string strSalesHID = dgvH.CurrentRow.Cells[1].Value.ToString();
                string strSalesNo = string.Empty;
                // A null sale number stays empty, and the prompt then shows empty brackets.
                if (dgvH.CurrentRow.Cells[0].Value != null)
                {
                    strSalesNo = dgvH.CurrentRow.Cells[0].Value.ToString();
                }
                // An empty id gives nothing to void, so the confirmation is not shown.
                if (!string.IsNullOrEmpty(strSalesHID))
                {
                    // Only a Yes answer goes on; any other answer leaves the sale untouched.
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您确认取消销售单据[{0}]吗?", strSalesNo), "取消销售") == DialogResult.Yes)
                    {
                        #region 还库存
                        bool InsertStock = true;
                        // When the store has a parent, the void is saved without returning stock
                        // locally.
                        if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                        {
                            InsertStock = false;
                        }
                        #endregion
                        // For credit sales the cloud call runs first. The local void, which
                        // returns stock and writes the void record, runs only when the cloud call
                        // reports success.
                        if (AllowReturnAccount)
                        {
                            string msg = "";
                            // msg receives the failure text from ExecuteCloudMethod. On success it
                            // is empty and not shown.
                            if (this.ExecuteCloudMethod(strSalesHID, out msg))
                            {
                                ExecuteLocalMethod(strSalesHID, strSalesNo, InsertStock);
                            }
                            else
                            {
                                // Any cloud message containing "处理" is replaced by a fixed text
                                // saying that repaid credit sales cannot be voided. All other
                                // messages are shown as received.
                                if (msg.Contains("处理"))
                                {
                                    DrasaRiaMessageBox.ShowMsg("已经还款的赊账单据不允许取消");
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(msg);
                                }
                            }
                        }
                        else
                        {
                            // Sales without an "SZ" payment go straight to the local void.
                            this.ExecuteLocalMethod(strSalesHID, strSalesNo, InsertStock);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the void through SalesCommonBLL and reports the outcome. On success it logs,
        /// confirms, prints when allowed and reloads the list. On failure it logs and shows the
        /// error, and the list stays as it was.
        /// </summary>
        private void ExecuteLocalMethod(string strSalesId, string strSalesNo, bool InsertStock)
        {
            ResultModel<string> OResult;
            #region 原方法
            // The flag is true only when the INI value is exactly "1". A missing value or any
            // other text gives false.
            bool DisorderSalesNo = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1" ? true : false;

            // The handover id, trade type and sales-number mode come from the global config at the
            // moment of voiding, not from the sale row.
            OResult = SalesCommonBLL.GetInstance().SaveVoidSalesTicke(strSalesId, this.POSId, this.StaffId, this.StaffCode, this.StaffName, InsertStock, SysConfig.GetInstance().HandoverHId, null, "", SysConfig.GetInstance().TradeType, DisorderSalesNo, "", 0, 0);
            #endregion
            // IsSuccess alone decides the branch. Data is used only for the receipt.
            if (OResult.IsSuccess)
            {
                // The business log gets one line per attempt, naming the sale number.
                Log.SaveLogByBusiness(string.Format("取消销售 取消销售单[{0}]成功", strSalesNo));
                DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消成功", strSalesNo), "取消销售");
                // The void receipt goes through the print form only when the base form allows
                // printing.
                if (base.AllowPrint)
                {
                    // Nothing is called on the print form, so any printing it does happens while
                    // it is constructed or disposed. The using block disposes it at once, and it
                    // receives OResult.Data.
                    using (FrmCommonPrint frmPrint = new FrmCommonPrint(OResult.Data, null, PRINTDOCTYPE.SALESRECO))
                    {
                    }
                }
                // Reloads the list after a successful void so the voided sale's row and details
                // reflect the saved state.
                SearchData();
                return;
            }
            else
            {
                // The failure is logged with the error text on a new line, so the log holds both
                // the sale number and the reason.
                Log.SaveLogByBusiness(string.Format("取消销售 取消销售单[{0}]失败", strSalesNo) + Environment.NewLine + OResult.ErrorMessage);
                // The same error text that went to the log is shown to the user under the
                // cancel-sale caption.
                DrasaRiaMessageBox.ShowMsg(OResult.ErrorMessage, "取消销售");
            }
        }

        /// <summary>
        /// Runs CustomerBLL.CancelCustCharge for one sale inside a modal waiting form and turns the
        /// outcome into true or a message. It returns true only when the call succeeds and the
        /// response code is "0"; otherwise msg holds the reason.
        /// </summary>
        private bool ExecuteCloudMethod(string strSaleId, out string msg)
        {
            string strCodeMsg = "";
            List<string> lisStrings = new List<string>();
            lisStrings.Add(strSaleId);
            ResultModel<CustReturnData> OResult = null;
            #region 异步带进度访问
            // The delegate runs under FrmWaiting and writes OResult through the closure, so the
            // value is visible here after ShowDialog returns. It passes the store id, the sale id
            // and the current HandoverHId.
            FrmWaiting frmWait = new FrmWaiting(
            delegate (Object obj, EventArgs args)
            {
                OResult = DrasaRia.CustManage.BLL.CustomerBLL.GetInstance().CancelCustCharge(this.StoreId, strSaleId, SysConfig.GetInstance().HandoverHId);
            }, 30, "正在飞速执行中,请稍后...", false, true);

            frmWait.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks this method until the waiting form closes, so the checks below see
            // the finished call.
            frmWait.ShowDialog(this);
            // A non-empty message from the waiting form counts as failure and is passed back
            // unchanged. In that case the result object is not read.
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                strCodeMsg = frmWait.Message;
                msg = strCodeMsg;
                return false;
            }
            #endregion
            // A failed call returns the BLL's ErrorMessage unchanged.
            if (!OResult.IsSuccess)
            {
                msg = OResult.ErrorMessage;
                return false;
            }
            else
            {
                if (OResult.IsSuccess)
                {
                    // Only a response code of exactly "0" counts as success. Any other code passes
                    // the server's own message back to the caller.
                    if (OResult.Data.code.Equals("0"))
                    {
                        // An empty message marks success for the callers.
                        msg = "";
                        return true;
                    }
                    else
                    {
                        // Any code other than "0" returns the server's msg. The callers then test
                        // it for the text "处理".
                        msg = OResult.Data.msg;
                        return false;
                    }
                }
                else
                {
                    msg = "取消失败";
                    return false;

                }
            }

        }

        /// <summary>
        /// Enter in the keyword box runs the same search as the search button.
        /// </summary>
        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SearchData();
            }
        }

        /// <summary>
        /// Moves focus back to the keyword box whenever the keyboard raises keyboardsales.
        /// </summary>
        private void Keyboard_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            txtKeyword.Focus();
        }

        /// <summary>
        /// Toggles the on-screen keyboard: it creates one when there is none, hides it when
        /// visible, and otherwise shows it under the keyword box.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            if (frmKeyborad == null)
            {
                // A newly created keyboard falls through to the setup and show steps below.
                frmKeyborad = new FrmKeyboard();
            }
            else
            {
                // A second press on the keyboard button hides a visible keyboard and does not
                // reposition it.
                if (frmKeyborad.Visible)
                {
                    frmKeyborad.Hide();
                    return;
                }
            }

            frmKeyborad.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frmKeyborad.TopMost = true;//窗体置顶
            // The handler is added each time the keyboard is shown. After several shows,
            // Keyboard_Click therefore runs once per added subscription for every event.
            frmKeyborad.keyboardsales += new FrmKeyboard.KeyboardEventHandler(Keyboard_Click);
            // FindLocation gives the point of the keyword box that the keyboard is placed against.
            Point pt = DrasaRia.Common.Utils.FindLocation(txtKeyword);
            // Places the keyboard 3 pixels below the keyword box. For example, a box at Y=53 with
            // height 31 puts the keyboard at Y=87.
            pt.Y = pt.Y + txtKeyword.Height + 3;
            frmKeyborad.Location = pt;
            // Manual start position is needed so the Location set above is used when the form is
            // shown.
            frmKeyborad.StartPosition = FormStartPosition.Manual;
            frmKeyborad.Show();
            frmKeyborad.Activate();//激活窗体，使获得焦点
        }

        /// <summary>
        /// Handles a mouse press on the top panel of this borderless form. ReleaseCapture runs
        /// first, and then the fixed message is sent to this form's own window handle.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }


        /// <summary>
        /// Cancels the selected sale after reversing its card payment through DllAdapter. The
        /// designer sets this button's Visible to false. The row checks and the confirmation match
        /// btnVoidSales_Click.
        /// </summary>
        private void btnRevocation_Click(object sender, EventArgs e)
        {
            #region 撤销
            if (dgvH.SelectedCells.Count > 0 && dgvH.CurrentRow.Cells[1].Value != null)
            {
                string strSalesHID = dgvH.CurrentRow.Cells[1].Value.ToString();
                string strSalesNo = string.Empty;
                if (dgvH.CurrentRow.Cells[0].Value != null)
                {
                    strSalesNo = dgvH.CurrentRow.Cells[0].Value.ToString();
                }
                if (!string.IsNullOrEmpty(strSalesHID))
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您确认取消销售单据[{0}]吗?", strSalesNo), "取消销售") == DialogResult.Yes)
                    {

                        // Cell 5 is the hidden LklRemark column of the current payment row, so
                        // this index depends on the column order given to dgvPay in
                        // InitializeComponent. Reordering those columns changes which value is
                        // read.
                        string strBatchBillNoOut = dgvPay.CurrentRow.Cells[5].Value != null ? dgvPay.CurrentRow.Cells[5].Value.ToString() : string.Empty;

                        // Response buffer passed to TransCodeRevoke, with a starting capacity of
                        // 2018 characters.
                        StringBuilder pTranscationRes = new StringBuilder(2018);
                        // Splits the stored payment reference into two parts: the first six
                        // characters, and everything from index 7 on, so the character at index 6
                        // is dropped. For example, "123456|7890" gives "123456" here and "7890" on
                        // the next line. An empty reference gives two empty strings.
                        string hsTransCode = !string.IsNullOrEmpty(strBatchBillNoOut) ? Convert.ToString(strBatchBillNoOut.Substring(0, 6)) : string.Empty;
                        // A non-empty reference shorter than seven characters makes Substring
                        // throw an ArgumentOutOfRangeException. Exactly seven characters gives an
                        // empty second part; for example, "123456|" gives "123456" and "".
                        string lklPosRefNo = !string.IsNullOrEmpty(strBatchBillNoOut) ? Convert.ToString(strBatchBillNoOut.Substring(7)) : string.Empty;
                        #region 还库存
                        // Same stock rule as btnVoidSales_Click: a store ParentId turns the stock
                        // return off.
                        bool InsertStock = true;
                        if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                        {
                            InsertStock = false;
                        }
                        #endregion
                        // The flag comes from the sale whose details were bound last.
                        if (AllowReturnAccount)
                        {
                            string msg = "";
                            if (this.ExecuteCloudMethod(strSalesHID, out msg))
                            {
                                #region 撤销支付
                                // The card payment is reversed only after the cloud check has
                                // passed. A non-zero return leaves the sale in place, because
                                // ExecuteLocalMethod is then skipped.
                                UInt32 iRet = DllAdapter.TransCodeRevoke(hsTransCode, lklPosRefNo, pTranscationRes);
                                // Zero is the only return treated as success, and the local void
                                // then runs.
                                if (iRet == 0)
                                {
                                    //销售退货
                                    ExecuteLocalMethod(strSalesHID, strSalesNo, InsertStock);
                                }
                                else
                                {
                                    // Every non-zero return shows this same message, whatever the
                                    // reversal wrote into pTranscationRes.
                                    DrasaRiaMessageBox.ShowMsg("订单[" + strSalesNo + "]撤销失败,交易30分钟内的订单才允许撤销");
                                }
                                #endregion
                            }
                            else
                            {
                                // Uses the same message mapping as btnVoidSales_Click.
                                if (msg.Contains("处理"))
                                {
                                    DrasaRiaMessageBox.ShowMsg("已经还款的赊账单据不允许取消");
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(msg);
                                }
                            }
                        }
                        else
                        {
                            #region 撤销支付
                            // Same order as the credit branch: reverse the payment first, and void
                            // the sale locally only when the reversal returns 0.
                            UInt32 iRet = DllAdapter.TransCodeRevoke(hsTransCode, lklPosRefNo, pTranscationRes);
                            // The cloud step is skipped here, so the reversal runs straight after
                            // the confirmation.
                            if (iRet == 0)
                            {
                                //销售退货
                                ExecuteLocalMethod(strSalesHID, strSalesNo, InsertStock);
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("订单[" + strSalesNo + "]撤销失败,交易30分钟内的订单才允许撤销");
                            }
                            #endregion
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Disposes the container that owns the three BindingSources created in
        /// InitializeComponent; base.Dispose releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计

        /// <summary>
        /// The header text defaults to the property name, and callers overwrite it where a caption
        /// is shown.
        /// </summary>
        private static DataGridViewTextBoxColumn CreateColumn(string propertyName, string name, bool readOnly, bool visible)
        {
            // Builds one bound text column. Every column in InitializeComponent is created here.
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = propertyName;
            column.HeaderText = propertyName;
            column.Name = name;
            column.ReadOnly = readOnly;
            column.Visible = visible;
            return column;
        }

        /// <summary>
        /// A null format leaves Format at its default, so the values are shown unformatted.
        /// </summary>
        private static DataGridViewCellStyle CreateCellStyle(DataGridViewContentAlignment alignment, string format)
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = alignment;
            if (format != null)
            {
                style.Format = format;
            }
            return style;
        }

        /// <summary>
        /// Returns a new style object on each call, so each grid starts with its own header style
        /// until SetDGVStyle gives all three one shared object.
        /// </summary>
        private static DataGridViewCellStyle CreateHeaderStyle()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            // WrapMode True lets header text wrap onto a second line when a column is narrow.
            style.WrapMode = DataGridViewTriState.True;
            return style;
        }

        /// <summary>
        /// Column order in each AddRange call fixes the cell indexes read in btnVoidSales_Click and
        /// btnRevocation_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVoidSalesList));
            panel1 = new Panel();
            picClose = new PictureBox();
            label15 = new Label();
            txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            panel2 = new Panel();
            dgvPay = new DataGridView();
            bsPay = new BindingSource(components);
            dgvH = new DataGridView();
            bsH = new BindingSource(components);
            panel4 = new Panel();
            panel5 = new Panel();
            btnRevocation = new DrasaRia.TControl.TEscButton();
            btnKeyboard = new DrasaRia.TControl.TButton();
            panel3 = new Panel();
            dgvDetail = new DataGridView();
            bsDetails = new BindingSource(components);
            label1 = new Label();
            btnCancel = new DrasaRia.TControl.TEscButton();
            btnVoidSales = new DrasaRia.TControl.TButton();
            btnSearch = new DrasaRia.TControl.TButton();

            // 支付明细列
            lineNoDataGridViewTextBoxColumn = CreateColumn("LineNo", "lineNoDataGridViewTextBoxColumn", false, true);
            lineNoDataGridViewTextBoxColumn.DefaultCellStyle = CreateCellStyle(DataGridViewContentAlignment.MiddleCenter, null);
            lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            lineNoDataGridViewTextBoxColumn.Width = 50;
            payCodeDataGridViewTextBoxColumn = CreateColumn("PayCode", "payCodeDataGridViewTextBoxColumn", false, true);
            payCodeDataGridViewTextBoxColumn.HeaderText = "付款编号";
            payCodeDataGridViewTextBoxColumn.Width = 80;
            payNameDataGridViewTextBoxColumn = CreateColumn("PayName", "payNameDataGridViewTextBoxColumn", false, true);
            payNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            payNameDataGridViewTextBoxColumn.HeaderText = "付款名称";
            ChangeFlagName = CreateColumn("ChangeFlagName", "ChangeFlagName", true, true);
            ChangeFlagName.DefaultCellStyle = CreateCellStyle(DataGridViewContentAlignment.MiddleCenter, null);
            ChangeFlagName.HeaderText = "找零";
            ChangeFlagName.Width = 50;
            payAmtDataGridViewTextBoxColumn = CreateColumn("PayAmt", "payAmtDataGridViewTextBoxColumn", false, true);
            payAmtDataGridViewTextBoxColumn.DefaultCellStyle = CreateCellStyle(DataGridViewContentAlignment.MiddleRight, "N2");
            payAmtDataGridViewTextBoxColumn.DefaultCellStyle.NullValue = null;
            payAmtDataGridViewTextBoxColumn.HeaderText = "付款金额";
            payAmtDataGridViewTextBoxColumn.Width = 75;
            LklRemark = CreateColumn("LklRemark", "LklRemark", false, false);

            // 销售单列
            SalesNo = CreateColumn("SalesNo", "SalesNo", true, true);
            SalesNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SalesNo.HeaderText = "单号";
            Id = CreateColumn("Id", "Id", true, false);
            idDataGridViewTextBoxColumn = CreateColumn("Id", "idDataGridViewTextBoxColumn", true, false);
            storeIdDataGridViewTextBoxColumn = CreateColumn("StoreId", "storeIdDataGridViewTextBoxColumn", true, false);
            storeCodeDataGridViewTextBoxColumn = CreateColumn("StoreCode", "storeCodeDataGridViewTextBoxColumn", true, false);
            salesNoDataGridViewTextBoxColumn = CreateColumn("SalesNo", "salesNoDataGridViewTextBoxColumn", true, false);
            salesTypeDataGridViewTextBoxColumn = CreateColumn("SalesType", "salesTypeDataGridViewTextBoxColumn", true, false);
            salesDateDataGridViewTextBoxColumn = CreateColumn("SalesDate", "salesDateDataGridViewTextBoxColumn", true, false);
            salesTimeDataGridViewTextBoxColumn = CreateColumn("SalesTime", "salesTimeDataGridViewTextBoxColumn", true, false);
            retailAmtDataGridViewTextBoxColumn = CreateColumn("RetailAmt", "retailAmtDataGridViewTextBoxColumn", true, false);
            salesAmtDataGridViewTextBoxColumn = CreateColumn("SalesAmt", "salesAmtDataGridViewTextBoxColumn", true, false);
            vIPDiscAmtDataGridViewTextBoxColumn = CreateColumn("VIPDiscAmt", "vIPDiscAmtDataGridViewTextBoxColumn", true, false);
            discountAmtDataGridViewTextBoxColumn = CreateColumn("DiscountAmt", "discountAmtDataGridViewTextBoxColumn", true, false);
            tTLDiscAmtDataGridViewTextBoxColumn = CreateColumn("TTLDiscAmt", "tTLDiscAmtDataGridViewTextBoxColumn", true, false);
            tTLDiscByIdDataGridViewTextBoxColumn = CreateColumn("TTLDiscById", "tTLDiscByIdDataGridViewTextBoxColumn", true, false);
            tTLDiscByCodeDataGridViewTextBoxColumn = CreateColumn("TTLDiscByCode", "tTLDiscByCodeDataGridViewTextBoxColumn", true, false);
            tTLDiscByNameDataGridViewTextBoxColumn = CreateColumn("TTLDiscByName", "tTLDiscByNameDataGridViewTextBoxColumn", true, false);
            payAmtDataGridViewTextBoxColumn1 = CreateColumn("PayAmt", "payAmtDataGridViewTextBoxColumn1", true, false);
            changeAmtDataGridViewTextBoxColumn = CreateColumn("ChangeAmt", "changeAmtDataGridViewTextBoxColumn", true, false);
            custIdDataGridViewTextBoxColumn = CreateColumn("CustId", "custIdDataGridViewTextBoxColumn", true, false);
            custCodeDataGridViewTextBoxColumn = CreateColumn("CustCode", "custCodeDataGridViewTextBoxColumn", true, false);
            custNameDataGridViewTextBoxColumn = CreateColumn("CustName", "custNameDataGridViewTextBoxColumn", true, false);
            custPhoneDataGridViewTextBoxColumn = CreateColumn("CustPhone", "custPhoneDataGridViewTextBoxColumn", true, false);
            birthDayDataGridViewTextBoxColumn = CreateColumn("BirthDay", "birthDayDataGridViewTextBoxColumn", true, false);
            custGradeIdDataGridViewTextBoxColumn = CreateColumn("CustGradeId", "custGradeIdDataGridViewTextBoxColumn", true, false);
            custGradeCodeDataGridViewTextBoxColumn = CreateColumn("CustGradeCode", "custGradeCodeDataGridViewTextBoxColumn", true, false);
            custGradeNameDataGridViewTextBoxColumn = CreateColumn("CustGradeName", "custGradeNameDataGridViewTextBoxColumn", true, false);
            pOSIdDataGridViewTextBoxColumn = CreateColumn("POSId", "pOSIdDataGridViewTextBoxColumn", true, false);
            remarkDataGridViewTextBoxColumn = CreateColumn("Remark", "remarkDataGridViewTextBoxColumn", true, false);
            payInfoDataGridViewTextBoxColumn = CreateColumn("PayInfo", "payInfoDataGridViewTextBoxColumn", true, false);
            cashierIdDataGridViewTextBoxColumn = CreateColumn("CashierId", "cashierIdDataGridViewTextBoxColumn", true, false);
            cashierCodeDataGridViewTextBoxColumn = CreateColumn("CashierCode", "cashierCodeDataGridViewTextBoxColumn", true, false);
            cashierNameDataGridViewTextBoxColumn = CreateColumn("CashierName", "cashierNameDataGridViewTextBoxColumn", true, false);
            salesmanId1DataGridViewTextBoxColumn = CreateColumn("SalesmanId1", "salesmanId1DataGridViewTextBoxColumn", true, false);
            salesmanCode1DataGridViewTextBoxColumn = CreateColumn("SalesmanCode1", "salesmanCode1DataGridViewTextBoxColumn", true, false);
            salesmanName1DataGridViewTextBoxColumn = CreateColumn("SalesmanName1", "salesmanName1DataGridViewTextBoxColumn", true, false);
            salesmanId2DataGridViewTextBoxColumn = CreateColumn("SalesmanId2", "salesmanId2DataGridViewTextBoxColumn", true, false);
            salesmanCode2DataGridViewTextBoxColumn = CreateColumn("SalesmanCode2", "salesmanCode2DataGridViewTextBoxColumn", true, false);
            salesmanName2DataGridViewTextBoxColumn = CreateColumn("SalesmanName2", "salesmanName2DataGridViewTextBoxColumn", true, false);
            isUploadDataGridViewTextBoxColumn = CreateColumn("IsUpload", "isUploadDataGridViewTextBoxColumn", true, false);
            isDeleteDataGridViewTextBoxColumn = CreateColumn("IsDelete", "isDeleteDataGridViewTextBoxColumn", true, false);
            createdTimeDataGridViewTextBoxColumn = CreateColumn("CreatedTime", "createdTimeDataGridViewTextBoxColumn", true, false);
            createdByDataGridViewTextBoxColumn = CreateColumn("CreatedBy", "createdByDataGridViewTextBoxColumn", true, false);
            sellingAmtDataGridViewTextBoxColumn = CreateColumn("SellingAmt", "sellingAmtDataGridViewTextBoxColumn", true, false);
            returnSalesIdDataGridViewTextBoxColumn = CreateColumn("ReturnSalesId", "returnSalesIdDataGridViewTextBoxColumn", true, false);
            returnSalesNoDataGridViewTextBoxColumn = CreateColumn("ReturnSalesNo", "returnSalesNoDataGridViewTextBoxColumn", true, false);
            voidSalesIdDataGridViewTextBoxColumn = CreateColumn("VoidSalesId", "voidSalesIdDataGridViewTextBoxColumn", true, false);
            voidSalesNoDataGridViewTextBoxColumn = CreateColumn("VoidSalesNo", "voidSalesNoDataGridViewTextBoxColumn", true, false);
            voidSalesByDataGridViewTextBoxColumn = CreateColumn("VoidSalesBy", "voidSalesByDataGridViewTextBoxColumn", true, false);
            voidSalesTimeDataGridViewTextBoxColumn = CreateColumn("VoidSalesTime", "voidSalesTimeDataGridViewTextBoxColumn", true, false);
            tTLPointValueDataGridViewTextBoxColumn = CreateColumn("TTLPointValue", "tTLPointValueDataGridViewTextBoxColumn", true, false);
            beforeTTLPointDataGridViewTextBoxColumn = CreateColumn("BeforeTTLPoint", "beforeTTLPointDataGridViewTextBoxColumn", true, false);
            serialNumDataGridViewTextBoxColumn = CreateColumn("SerialNum", "serialNumDataGridViewTextBoxColumn", true, false);
            salesQtyDataGridViewTextBoxColumn = CreateColumn("SalesQty", "salesQtyDataGridViewTextBoxColumn", true, false);
            fullMarkdownAmtDataGridViewTextBoxColumn = CreateColumn("FullMarkdownAmt", "fullMarkdownAmtDataGridViewTextBoxColumn", true, false);
            fullMarkDownNameDataGridViewTextBoxColumn = CreateColumn("FullMarkDownName", "fullMarkDownNameDataGridViewTextBoxColumn", true, false);
            fullMarkDownNoDataGridViewTextBoxColumn = CreateColumn("FullMarkDownNo", "fullMarkDownNoDataGridViewTextBoxColumn", true, false);
            pOSTypeDataGridViewTextBoxColumn = CreateColumn("POSType", "pOSTypeDataGridViewTextBoxColumn", true, false);
            autoSalesRemindDataGridViewTextBoxColumn = CreateColumn("AutoSalesRemind", "autoSalesRemindDataGridViewTextBoxColumn", true, false);
            salesTypeNameDataGridViewTextBoxColumn = CreateColumn("SalesTypeName", "salesTypeNameDataGridViewTextBoxColumn", true, false);
            isSynDataGridViewTextBoxColumn = CreateColumn("IsSyn", "isSynDataGridViewTextBoxColumn", true, false);
            salesYearDataGridViewTextBoxColumn = CreateColumn("SalesYear", "salesYearDataGridViewTextBoxColumn", true, false);
            salesMonthDataGridViewTextBoxColumn = CreateColumn("SalesMonth", "salesMonthDataGridViewTextBoxColumn", true, false);
            statusDataGridViewTextBoxColumn = CreateColumn("Status", "statusDataGridViewTextBoxColumn", true, false);
            statusDataGridViewTextBoxColumn.Width = 60;
            costAmtDataGridViewTextBoxColumn = CreateColumn("CostAmt", "costAmtDataGridViewTextBoxColumn", true, false);
            roundAmtDataGridViewTextBoxColumn = CreateColumn("RoundAmt", "roundAmtDataGridViewTextBoxColumn", true, false);
            custBalanceDataGridViewTextBoxColumn = CreateColumn("CustBalance", "custBalanceDataGridViewTextBoxColumn", true, false);
            storeNameDataGridViewTextBoxColumn = CreateColumn("StoreName", "storeNameDataGridViewTextBoxColumn", true, false);
            objectStateDataGridViewTextBoxColumn = CreateColumn("ObjectState", "objectStateDataGridViewTextBoxColumn", true, false);

            // 商品明细列
            lineNoDataGridViewTextBoxColumn3 = CreateColumn("LineNo", "lineNoDataGridViewTextBoxColumn3", true, true);
            lineNoDataGridViewTextBoxColumn3.DefaultCellStyle = CreateCellStyle(DataGridViewContentAlignment.MiddleCenter, null);
            lineNoDataGridViewTextBoxColumn3.DefaultCellStyle.NullValue = null;
            lineNoDataGridViewTextBoxColumn3.HeaderText = "序号";
            lineNoDataGridViewTextBoxColumn3.Width = 50;
            dataGridViewTextBoxColumn8 = CreateColumn("ItemCode", "dataGridViewTextBoxColumn8", true, true);
            dataGridViewTextBoxColumn8.HeaderText = "货号";
            dataGridViewTextBoxColumn9 = CreateColumn("ItemName", "dataGridViewTextBoxColumn9", true, true);
            dataGridViewTextBoxColumn9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn9.HeaderText = "商品名称";
            dataGridViewTextBoxColumn10 = CreateColumn("SalesPrice", "dataGridViewTextBoxColumn10", true, true);
            dataGridViewTextBoxColumn10.DefaultCellStyle = CreateCellStyle(DataGridViewContentAlignment.MiddleRight, "N2");
            dataGridViewTextBoxColumn10.HeaderText = "售价";
            dataGridViewTextBoxColumn10.Width = 60;
            dataGridViewTextBoxColumn11 = CreateColumn("SalesQty", "dataGridViewTextBoxColumn11", true, true);
            dataGridViewTextBoxColumn11.DefaultCellStyle = CreateCellStyle(DataGridViewContentAlignment.MiddleRight, null);
            dataGridViewTextBoxColumn11.DefaultCellStyle.NullValue = null;
            dataGridViewTextBoxColumn11.HeaderText = "数量";
            dataGridViewTextBoxColumn11.Width = 60;
            dataGridViewTextBoxColumn12 = CreateColumn("SalesAmt", "dataGridViewTextBoxColumn12", true, true);
            dataGridViewTextBoxColumn12.DefaultCellStyle = CreateCellStyle(DataGridViewContentAlignment.MiddleRight, "N2");
            dataGridViewTextBoxColumn12.HeaderText = "小计";
            dataGridViewTextBoxColumn12.Width = 80;

            // 未使用的明细列
            itemTypeDataGridViewTextBoxColumn = CreateColumn("ItemType", "itemTypeDataGridViewTextBoxColumn", false, true);
            discountByOneDataGridViewTextBoxColumn = CreateColumn("DiscountByOne", "discountByOneDataGridViewTextBoxColumn", false, true);
            allowReturnQtyDataGridViewTextBoxColumn = CreateColumn("AllowReturnQty", "allowReturnQtyDataGridViewTextBoxColumn", true, true);
            returnQtyDataGridViewTextBoxColumn = CreateColumn("ReturnQty", "returnQtyDataGridViewTextBoxColumn", false, true);
            returnSalesItemIdDataGridViewTextBoxColumn = CreateColumn("ReturnSalesItemId", "returnSalesItemIdDataGridViewTextBoxColumn", false, true);
            alreadyTTLReturnQtyDataGridViewTextBoxColumn = CreateColumn("AlreadyTTLReturnQty", "alreadyTTLReturnQtyDataGridViewTextBoxColumn", false, true);
            excludeTTLDiscAmtDataGridViewTextBoxColumn = CreateColumn("ExcludeTTLDiscAmt", "excludeTTLDiscAmtDataGridViewTextBoxColumn", true, true);
            sellingPriceDataGridViewTextBoxColumn = CreateColumn("SellingPrice", "sellingPriceDataGridViewTextBoxColumn", false, true);
            isStockDataGridViewTextBoxColumn = CreateColumn("IsStock", "isStockDataGridViewTextBoxColumn", false, true);
            brandIdDataGridViewTextBoxColumn = CreateColumn("BrandId", "brandIdDataGridViewTextBoxColumn", false, true);
            categoryIdDataGridViewTextBoxColumn = CreateColumn("CategoryId", "categoryIdDataGridViewTextBoxColumn", false, true);
            unitNameDataGridViewTextBoxColumn = CreateColumn("UnitName", "unitNameDataGridViewTextBoxColumn", false, true);
            specificateionDataGridViewTextBoxColumn = CreateColumn("Specificateion", "specificateionDataGridViewTextBoxColumn", false, true);
            minPriceDataGridViewTextBoxColumn = CreateColumn("MinPrice", "minPriceDataGridViewTextBoxColumn", false, true);
            salespersonNameDataGridViewTextBoxColumn = CreateColumn("SalespersonName", "salespersonNameDataGridViewTextBoxColumn", false, true);
            salespersonCodeDataGridViewTextBoxColumn = CreateColumn("SalespersonCode", "salespersonCodeDataGridViewTextBoxColumn", false, true);
            salespersonIdDataGridViewTextBoxColumn = CreateColumn("SalespersonId", "salespersonIdDataGridViewTextBoxColumn", false, true);
            deductValueDataGridViewTextBoxColumn = CreateColumn("DeductValue", "deductValueDataGridViewTextBoxColumn", false, true);
            deductTypeDataGridViewTextBoxColumn = CreateColumn("DeductType", "deductTypeDataGridViewTextBoxColumn", false, true);
            discuntTypeDataGridViewTextBoxColumn = CreateColumn("DiscuntType", "discuntTypeDataGridViewTextBoxColumn", false, true);
            singleDiscByNameDataGridViewTextBoxColumn = CreateColumn("SingleDiscByName", "singleDiscByNameDataGridViewTextBoxColumn", false, true);
            singleDiscByCodeDataGridViewTextBoxColumn = CreateColumn("SingleDiscByCode", "singleDiscByCodeDataGridViewTextBoxColumn", false, true);
            singleDiscByIdDataGridViewTextBoxColumn = CreateColumn("SingleDiscById", "singleDiscByIdDataGridViewTextBoxColumn", false, true);
            singleDiscAmtDataGridViewTextBoxColumn = CreateColumn("SingleDiscAmt", "singleDiscAmtDataGridViewTextBoxColumn", false, true);
            markdownAmtDataGridViewTextBoxColumn = CreateColumn("MarkdownAmt", "markdownAmtDataGridViewTextBoxColumn", false, true);
            vIPPriceDataGridViewTextBoxColumn = CreateColumn("VIPPrice", "vIPPriceDataGridViewTextBoxColumn", false, true);
            dataGridViewTextBoxColumn6 = CreateColumn("SalesAmt", "dataGridViewTextBoxColumn6", false, true);
            dataGridViewTextBoxColumn5 = CreateColumn("SalesQty", "dataGridViewTextBoxColumn5", false, true);
            dataGridViewTextBoxColumn4 = CreateColumn("SalesPrice", "dataGridViewTextBoxColumn4", false, true);
            retailPriceDataGridViewTextBoxColumn = CreateColumn("RetailPrice", "retailPriceDataGridViewTextBoxColumn", false, true);
            dataGridViewTextBoxColumn3 = CreateColumn("ItemName", "dataGridViewTextBoxColumn3", false, true);
            itemIdDataGridViewTextBoxColumn = CreateColumn("ItemId", "itemIdDataGridViewTextBoxColumn", false, true);
            lineNoDataGridViewTextBoxColumn2 = CreateColumn("LineNo", "lineNoDataGridViewTextBoxColumn2", false, true);
            salesIdDataGridViewTextBoxColumn = CreateColumn("SalesId", "salesIdDataGridViewTextBoxColumn", false, true);

            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picClose).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsPay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvH).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsH).BeginInit();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsDetails).BeginInit();
            SuspendLayout();

            // panel1
            panel1.BackColor = Color.FromArgb(0, 162, 245);
            panel1.Controls.Add(picClose);
            panel1.Controls.Add(label15);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(740, 46);
            panel1.TabIndex = 1;
            panel1.MouseDown += new MouseEventHandler(panel1_MouseDown);

            // picClose
            picClose.BackColor = Color.Transparent;
            picClose.Location = new Point(682, 5);
            picClose.Name = "picClose";
            picClose.Size = new Size(36, 36);
            picClose.TabIndex = 9;
            picClose.TabStop = false;
            picClose.Click += new EventHandler(picClose_Click);

            // label15
            label15.AutoSize = true;
            label15.Font = new Font("宋体", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            label15.ForeColor = Color.White;
            label15.Location = new Point(270, 9);
            label15.Name = "label15";
            label15.Size = new Size(152, 27);
            label15.TabIndex = 0;
            label15.Text = "取消销售单";

            // txtKeyword
            txtKeyword.EmptyTextTip = null;
            txtKeyword.Font = new Font("Microsoft JhengHei", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtKeyword.Location = new Point(14, 53);
            txtKeyword.Name = "txtKeyword";
            txtKeyword.Size = new Size(170, 31);
            txtKeyword.TabIndex = 2;
            txtKeyword.KeyDown += new KeyEventHandler(txtKeyword_KeyDown);

            // panel2
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(dgvPay);
            panel2.Location = new Point(191, 104);
            panel2.Name = "panel2";
            panel2.Size = new Size(537, 127);
            panel2.TabIndex = 6;

            // dgvPay
            dgvPay.AllowUserToAddRows = false;
            dgvPay.AllowUserToDeleteRows = false;
            dgvPay.AutoGenerateColumns = false;
            dgvPay.ColumnHeadersDefaultCellStyle = CreateHeaderStyle();
            dgvPay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPay.Columns.AddRange(new DataGridViewColumn[] {
                lineNoDataGridViewTextBoxColumn,
                payCodeDataGridViewTextBoxColumn,
                payNameDataGridViewTextBoxColumn,
                ChangeFlagName,
                payAmtDataGridViewTextBoxColumn,
                LklRemark});
            dgvPay.DataSource = bsPay;
            dgvPay.Dock = DockStyle.Fill;
            dgvPay.Location = new Point(0, 0);
            dgvPay.Name = "dgvPay";
            dgvPay.RowHeadersVisible = false;
            dgvPay.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvPay.RowTemplate.Height = 23;
            dgvPay.Size = new Size(535, 125);
            dgvPay.TabIndex = 0;

            bsPay.DataSource = typeof(SalesPayMaster);

            // dgvH
            dgvH.AllowUserToAddRows = false;
            dgvH.AllowUserToDeleteRows = false;
            dgvH.AutoGenerateColumns = false;
            dgvH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgvH.ColumnHeadersDefaultCellStyle = CreateHeaderStyle();
            dgvH.ColumnHeadersHeight = 35;
            dgvH.Columns.AddRange(new DataGridViewColumn[] {
                SalesNo,
                Id,
                idDataGridViewTextBoxColumn,
                storeIdDataGridViewTextBoxColumn,
                storeCodeDataGridViewTextBoxColumn,
                salesNoDataGridViewTextBoxColumn,
                salesTypeDataGridViewTextBoxColumn,
                salesDateDataGridViewTextBoxColumn,
                salesTimeDataGridViewTextBoxColumn,
                retailAmtDataGridViewTextBoxColumn,
                salesAmtDataGridViewTextBoxColumn,
                vIPDiscAmtDataGridViewTextBoxColumn,
                discountAmtDataGridViewTextBoxColumn,
                tTLDiscAmtDataGridViewTextBoxColumn,
                tTLDiscByIdDataGridViewTextBoxColumn,
                tTLDiscByCodeDataGridViewTextBoxColumn,
                tTLDiscByNameDataGridViewTextBoxColumn,
                payAmtDataGridViewTextBoxColumn1,
                changeAmtDataGridViewTextBoxColumn,
                custIdDataGridViewTextBoxColumn,
                custCodeDataGridViewTextBoxColumn,
                custNameDataGridViewTextBoxColumn,
                custPhoneDataGridViewTextBoxColumn,
                birthDayDataGridViewTextBoxColumn,
                custGradeIdDataGridViewTextBoxColumn,
                custGradeCodeDataGridViewTextBoxColumn,
                custGradeNameDataGridViewTextBoxColumn,
                pOSIdDataGridViewTextBoxColumn,
                remarkDataGridViewTextBoxColumn,
                payInfoDataGridViewTextBoxColumn,
                cashierIdDataGridViewTextBoxColumn,
                cashierCodeDataGridViewTextBoxColumn,
                cashierNameDataGridViewTextBoxColumn,
                salesmanId1DataGridViewTextBoxColumn,
                salesmanCode1DataGridViewTextBoxColumn,
                salesmanName1DataGridViewTextBoxColumn,
                salesmanId2DataGridViewTextBoxColumn,
                salesmanCode2DataGridViewTextBoxColumn,
                salesmanName2DataGridViewTextBoxColumn,
                isUploadDataGridViewTextBoxColumn,
                isDeleteDataGridViewTextBoxColumn,
                createdTimeDataGridViewTextBoxColumn,
                createdByDataGridViewTextBoxColumn,
                sellingAmtDataGridViewTextBoxColumn,
                returnSalesIdDataGridViewTextBoxColumn,
                returnSalesNoDataGridViewTextBoxColumn,
                voidSalesIdDataGridViewTextBoxColumn,
                voidSalesNoDataGridViewTextBoxColumn,
                voidSalesByDataGridViewTextBoxColumn,
                voidSalesTimeDataGridViewTextBoxColumn,
                tTLPointValueDataGridViewTextBoxColumn,
                beforeTTLPointDataGridViewTextBoxColumn,
                serialNumDataGridViewTextBoxColumn,
                salesQtyDataGridViewTextBoxColumn,
                fullMarkdownAmtDataGridViewTextBoxColumn,
                fullMarkDownNameDataGridViewTextBoxColumn,
                fullMarkDownNoDataGridViewTextBoxColumn,
                pOSTypeDataGridViewTextBoxColumn,
                autoSalesRemindDataGridViewTextBoxColumn,
                salesTypeNameDataGridViewTextBoxColumn,
                isSynDataGridViewTextBoxColumn,
                salesYearDataGridViewTextBoxColumn,
                salesMonthDataGridViewTextBoxColumn,
                statusDataGridViewTextBoxColumn,
                costAmtDataGridViewTextBoxColumn,
                roundAmtDataGridViewTextBoxColumn,
                custBalanceDataGridViewTextBoxColumn,
                storeNameDataGridViewTextBoxColumn,
                objectStateDataGridViewTextBoxColumn});
            dgvH.DataSource = bsH;
            DataGridViewCellStyle cellStyleH = new DataGridViewCellStyle();
            cellStyleH.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyleH.BackColor = SystemColors.Window;
            cellStyleH.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyleH.ForeColor = SystemColors.ControlText;
            cellStyleH.SelectionBackColor = SystemColors.Highlight;
            cellStyleH.SelectionForeColor = SystemColors.HighlightText;
            cellStyleH.WrapMode = DataGridViewTriState.False;
            dgvH.DefaultCellStyle = cellStyleH;
            dgvH.Dock = DockStyle.Fill;
            dgvH.Location = new Point(0, 0);
            dgvH.MultiSelect = false;
            dgvH.Name = "dgvH";
            dgvH.ReadOnly = true;
            dgvH.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle rowHeaderStyleH = new DataGridViewCellStyle();
            rowHeaderStyleH.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyleH.BackColor = SystemColors.Control;
            rowHeaderStyleH.Font = new Font("Microsoft JhengHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyleH.ForeColor = SystemColors.WindowText;
            rowHeaderStyleH.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyleH.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyleH.WrapMode = DataGridViewTriState.True;
            dgvH.RowHeadersDefaultCellStyle = rowHeaderStyleH;
            dgvH.RowHeadersVisible = false;
            dgvH.RowHeadersWidth = 20;
            dgvH.RowTemplate.Height = 30;
            dgvH.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvH.Size = new Size(171, 514);
            dgvH.TabIndex = 0;
            dgvH.CellClick += new DataGridViewCellEventHandler(dgvH_CellClick);
            dgvH.KeyDown += new KeyEventHandler(dgvH_KeyDown);

            bsH.AllowNew = true;
            bsH.DataSource = typeof(SalesHMaster);

            // panel4
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(dgvH);
            panel4.Location = new Point(11, 104);
            panel4.Name = "panel4";
            panel4.Size = new Size(173, 516);
            panel4.TabIndex = 7;

            // panel5
            panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel5.Controls.Add(btnRevocation);
            panel5.Controls.Add(btnKeyboard);
            panel5.Controls.Add(panel3);
            panel5.Controls.Add(label1);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new Size(740, 648);
            panel5.TabIndex = 8;

            // btnRevocation
            btnRevocation.FlatStyle = FlatStyle.Flat;
            btnRevocation.FunctionName = null;
            btnRevocation.KeyCode = Keys.Escape;
            btnRevocation.Location = new Point(511, 53);
            btnRevocation.Name = "btnRevocation";
            btnRevocation.Size = new Size(81, 30);
            btnRevocation.TabIndex = 9;
            btnRevocation.Text = "撤销交易";
            btnRevocation.UseVisualStyleBackColor = true;
            btnRevocation.Visible = false;
            btnRevocation.Click += new EventHandler(btnRevocation_Click);

            // btnKeyboard
            btnKeyboard.BackColor = Color.FromArgb(247, 127, 40);
            btnKeyboard.FlatStyle = FlatStyle.Flat;
            btnKeyboard.ForeColor = Color.White;
            btnKeyboard.FunctionName = null;
            btnKeyboard.Location = new Point(192, 51);
            btnKeyboard.Name = "btnKeyboard";
            btnKeyboard.Size = new Size(60, 30);
            btnKeyboard.TabIndex = 8;
            btnKeyboard.Text = "小键盘";
            btnKeyboard.UseVisualStyleBackColor = false;
            btnKeyboard.Click += new EventHandler(btnKeyboard_Click);

            // panel3
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(dgvDetail);
            panel3.Location = new Point(191, 236);
            panel3.Name = "panel3";
            panel3.Size = new Size(538, 383);
            panel3.TabIndex = 7;

            // dgvDetail
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.AllowUserToDeleteRows = false;
            dgvDetail.AutoGenerateColumns = false;
            dgvDetail.ColumnHeadersDefaultCellStyle = CreateHeaderStyle();
            dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDetail.Columns.AddRange(new DataGridViewColumn[] {
                lineNoDataGridViewTextBoxColumn3,
                dataGridViewTextBoxColumn8,
                dataGridViewTextBoxColumn9,
                dataGridViewTextBoxColumn10,
                dataGridViewTextBoxColumn11,
                dataGridViewTextBoxColumn12});
            dgvDetail.DataSource = bsDetails;
            dgvDetail.Dock = DockStyle.Fill;
            dgvDetail.Location = new Point(0, 0);
            dgvDetail.Name = "dgvDetail";
            dgvDetail.RowHeadersVisible = false;
            dgvDetail.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvDetail.RowTemplate.Height = 23;
            dgvDetail.Size = new Size(536, 381);
            dgvDetail.TabIndex = 1;

            bsDetails.DataSource = typeof(SalesDetailMaster);

            // label1
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 9F);
            label1.ForeColor = Color.Red;
            label1.Location = new Point(597, 63);
            label1.Name = "label1";
            label1.Size = new Size(137, 12);
            label1.TabIndex = 0;
            label1.Text = "显示当班期间前10条销售";

            // btnCancel
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.FunctionName = null;
            btnCancel.KeyCode = Keys.Escape;
            btnCancel.Location = new Point(426, 54);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(81, 30);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "返回 ESC";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            // btnVoidSales
            btnVoidSales.FlatStyle = FlatStyle.Flat;
            btnVoidSales.FunctionName = null;
            btnVoidSales.KeyCode = Keys.F2;
            btnVoidSales.Location = new Point(341, 54);
            btnVoidSales.Name = "btnVoidSales";
            btnVoidSales.Size = new Size(81, 30);
            btnVoidSales.TabIndex = 3;
            btnVoidSales.Text = "取消单据 F2";
            btnVoidSales.UseVisualStyleBackColor = true;
            btnVoidSales.Click += new EventHandler(btnVoidSales_Click);

            // btnSearch
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new Font("Microsoft JhengHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnSearch.FunctionName = null;
            btnSearch.KeyCode = Keys.F1;
            btnSearch.Location = new Point(256, 54);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(81, 30);
            btnSearch.TabIndex = 3;
            btnSearch.Text = "查询 F1";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);

            // FrmVoidSalesList
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(740, 648);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Controls.Add(btnCancel);
            Controls.Add(btnVoidSales);
            Controls.Add(btnSearch);
            Controls.Add(txtKeyword);
            Controls.Add(panel1);
            Controls.Add(panel5);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmVoidSalesList";
            Text = "销售单据";
            Load += new EventHandler(FrmInvoiceList_Load);
            KeyDown += new KeyEventHandler(FrmInvoiceList_KeyDown);

            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picClose).EndInit();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvPay).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsPay).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvH).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsH).EndInit();
            panel4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDetail).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsDetails).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Owns the BindingSources created with it and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label15;
        /// <summary>
        /// Keyword box read by SearchData; the on-screen keyboard is placed just below it.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton btnVoidSales;
        private DrasaRia.TControl.TEscButton btnCancel;
        private Panel panel2;
        /// <summary>
        /// Holds the selected sale's payments sorted by LineNo. Its current row supplies the
        /// LklRemark value read in btnRevocation_Click.
        /// </summary>
        private BindingSource bsPay;
        private Panel panel4;
        /// <summary>
        /// Holds the search result as a List of SalesHMaster, the type BindChildData casts it to.
        /// </summary>
        private BindingSource bsH;
        private Panel panel5;
        private PictureBox picClose;
        private Label label1;
        private Panel panel3;
        /// <summary>
        /// Holds the selected sale's items sorted by LineNo.
        /// </summary>
        private BindingSource bsDetails;
        private DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn discountByOneDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn allowReturnQtyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn returnQtyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn returnSalesItemIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn alreadyTTLReturnQtyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn excludeTTLDiscAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sellingPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isStockDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn brandIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn categoryIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn specificateionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn minPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salespersonNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salespersonCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salespersonIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deductValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deductTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn discuntTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn singleDiscByNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn singleDiscByCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn singleDiscByIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn singleDiscAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn markdownAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vIPPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn salesIdDataGridViewTextBoxColumn;
        /// <summary>
        /// Payment grid whose columns 0 to 5 are LineNo, PayCode, PayName, ChangeFlagName, PayAmt
        /// and the hidden LklRemark.
        /// </summary>
        private DataGridView dgvPay;
        /// <summary>
        /// Sale grid where column 0 is SalesNo and column 1 is the hidden Id, the two cells both
        /// cancel buttons read.
        /// </summary>
        private DataGridView dgvH;
        private DataGridView dgvDetail;
        /// <summary>
        /// Its Click toggles the on-screen keyboard, and InitForm may replace its caption with a
        /// picture.
        /// </summary>
        private DrasaRia.TControl.TButton btnKeyboard;
        private DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        /// <summary>
        /// Hidden in the designer; its Click handler reverses the card payment before voiding.
        /// </summary>
        private DrasaRia.TControl.TEscButton btnRevocation;
        /// <summary>
        /// The only visible sale column, filling the grid's width.
        /// </summary>
        private DataGridViewTextBoxColumn SalesNo;
        /// <summary>
        /// Hidden Id column at index 1. The next column also binds Id, at index 2.
        /// </summary>
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn storeCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vIPDiscAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn discountAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tTLDiscAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tTLDiscByIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tTLDiscByCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tTLDiscByNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn payAmtDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn changeAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custPhoneDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn birthDayDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custGradeIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custGradeCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custGradeNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pOSIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn payInfoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cashierIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cashierCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cashierNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesmanId1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesmanCode1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesmanName1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesmanId2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesmanCode2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesmanName2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isUploadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isDeleteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn createdTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sellingAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn returnSalesIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn returnSalesNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn voidSalesIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn voidSalesNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn voidSalesByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn voidSalesTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tTLPointValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn beforeTTLPointDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn serialNumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesQtyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fullMarkdownAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fullMarkDownNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fullMarkDownNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pOSTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn autoSalesRemindDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesTypeNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isSynDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesYearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesMonthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn costAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn roundAmtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn custBalanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn storeNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn objectStateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn payCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn payNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ChangeFlagName;
        private DataGridViewTextBoxColumn payAmtDataGridViewTextBoxColumn;
        /// <summary>
        /// Hidden column at index 5 of dgvPay, bound to LklRemark and split into two parts in
        /// btnRevocation_Click.
        /// </summary>
        private DataGridViewTextBoxColumn LklRemark;

        #endregion
    }
}
