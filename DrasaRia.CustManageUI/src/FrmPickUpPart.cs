/*
 * A point-of-sale dialog that lists one member's deposited items, fetched page by page from a web
 * API, and lets staff take part or all of them out, optionally swapping a row for another item.
 * Load hides the expiry column when configured, then BindDetail(1) fills the grid; Shown styles
 * the controls and hooks the on-screen keyboard. The bound List<CustDepoSit> is the only working
 * copy: quantities typed into the grid, the take-all button and the exchange picker all write into
 * it, and btnPartTicket_Click turns its rows with a positive quantity into ledger records posted
 * in one call, then reloads page 1. The print and remark toggles live in the INI file and are
 * mirrored in two bool fields.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmPickUpPart : DrasaRia.BaseForm
    {
        /// <summary>
        /// 所有寄存商品
        /// </summary>
        List<CustDepoSit> custDepoSitList;
        /// <summary>
        /// Total pages, current page and total record count are copied from each successful
        /// response in BindDetail; the paging buttons call BindDetail with current plus or minus
        /// one.
        /// </summary>
        int pageYeshu;//页数
        int current;//当前页
        /// <summary>
        /// Whether a print step runs after a successful pick-up; reloaded from the INI file by
        /// SetIsPrintRechargePic and flipped by SetPrintShortcut.
        /// </summary>
        private bool isprintPickUpPart;
        /// <summary>
        /// Mirror of SysINIData.IsPickUpPartRemark, refreshed by SetIsRemarkRechargePic; the
        /// pick-up flow reads the SysINIData value directly, not this field.
        /// </summary>
        private bool isremarkPickUpPart;
        private int count = 1;
        /// <summary>
        /// The page number sent to the API; BindDetail resets it to 1 on every call and only
        /// overrides it when another page is asked for.
        /// </summary>
        int pageSite = 1;
        /// <summary>
        /// 换购商品
        /// </summary>
        public List<ItemMaster> ReturnItemList { get; set; }
        /// <summary>
        /// The keyboard form is not used here directly; it is handed on to the deposit-record form
        /// and to the exchange item picker.
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }
        public CustMaster SelectCustomer { get; set; }
        /// <summary>
        /// The member given here supplies custId for every query and the password and mobile number
        /// used during pick-up, so it is expected to be non-null.
        /// </summary>
        public FrmPickUpPart(CustMaster SelectCustomers, FrmKeyboard keyborad)
        {
            InitializeComponent();
            this.frmKeyborad = keyborad;
            this.SelectCustomer = SelectCustomers;
            TextBoxTool.SetWatermark(txtKeyword, "商品名称/货号/编号");
            // Columns are not generated from CustDepoSit, so only the designer columns, matched by
            // DataPropertyName, appear in the grid.
            dgvItem.AutoGenerateColumns = false;
            this.ReturnItemList = new List<ItemMaster>();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitForm()
        {
            // Runs from Shown, after Load has already queried the first page, so styling is
            // applied once the form is on screen.
            label15.ForeColor = System.Drawing.Color.White;
            lblLine3.BackColor = ColorTranslator.FromHtml("#cecaca");
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.ForeColor = Color.White;
            picSKUbg.BackColor = Color.White;
            string ImagePath = Utils.GetFilePath("icon/SalesPic/btn_close.png");
            ImagePath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            // Each image is loaded only when Utils.GetFilePath returns a non-empty path; otherwise
            // the designer look stays as it is.
            if (!string.IsNullOrEmpty(ImagePath))
            {
                picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
                picSKUbg.BackgroundImage = Image.FromFile(ImagePath);
            }
            ImagePath = Utils.GetFilePath("icon/SalesPic/jp_blue.png");
            if (!string.IsNullOrEmpty(ImagePath))
            {
                btnKeyboard.BackColor = Color.Transparent;
                btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                btnKeyboard.BackgroundImage = Image.FromFile(ImagePath);
            }
            ImagePath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            if (!string.IsNullOrEmpty(ImagePath))
            {
                //查询 
                btnSelect.FlatAppearance.BorderSize = 0;
                btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                btnSelect.BackColor = Color.Transparent;
                btnSelect.ForeColor = Color.White;
                btnSelect.BackgroundImage = Image.FromFile(ImagePath);
                //寄取记录
                btnMaiLingJilu.FlatAppearance.BorderSize = 0;
                btnMaiLingJilu.BackgroundImageLayout = ImageLayout.Stretch;
                btnMaiLingJilu.BackColor = Color.Transparent;
                btnMaiLingJilu.ForeColor = Color.White;
                btnMaiLingJilu.BackgroundImage = Image.FromFile(ImagePath);
                //取件
                btnPartTicket.FlatAppearance.BorderSize = 0;
                btnPartTicket.BackgroundImageLayout = ImageLayout.Stretch;
                btnPartTicket.BackColor = Color.Transparent;
                btnPartTicket.ForeColor = Color.White;
                btnPartTicket.BackgroundImage = Image.FromFile(ImagePath);
            }
            // The title bar colour comes from the base form, replacing the transparent background
            // set a few lines above.
            lblTitle.BackColor = this.GetColor();
            ImagePath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(ImagePath))
            {
                //取所有数量
                btnAllTicket.FlatAppearance.BorderSize = 0;
                btnAllTicket.BackgroundImageLayout = ImageLayout.Stretch;
                btnAllTicket.BackgroundImage = Image.FromFile(ImagePath);
            }

            // Both checkbox images are drawn from the stored settings, which also sets the two
            // toggle fields before any pick-up can run.
            SetIsPrintRechargePic();
            SetIsRemarkRechargePic();
            #region 设置表头样式


            // One shared style with black text is given to every header cell; visual styles are
            // turned off so the grid uses these colours rather than the system theme.
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.ForeColor = Color.Black;
            foreach (DataGridViewColumn column in dgvItem.Columns)
            {
                column.HeaderCell.Style = dataGridViewCellStyle;
            }
            dgvItem.EnableHeadersVisualStyles = false;

            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            #endregion
        }
        /// <summary>
        /// Shown fires once per display, so the keyboard handlers are attached a single time for
        /// this form instance.
        /// </summary>
        private void FrmReturnTicket_Shown(object sender, EventArgs e)
        {
            this.InitForm();
            ucOtherAllkeyboard1.SetButtonFontSize(12);
            ucOtherAllkeyboard1.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            ucOtherAllkeyboard1.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherAllkeyboard1.keyboardPutaway += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
        }


        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// When stock-transfer sending is off in the base settings the expiry column is hidden; the
        /// first page is then loaded before the form is shown.
        /// </summary>
        private void FrmReturnTicket_Load(object sender, EventArgs e)
        {
            if (!SysConfig.GetInstance().G_BaseParamConfig.isSendingStockTurnStock)
            {
                dgvItem.Columns["endDate"].Visible = false;
            }
            BindDetail(1);
        }

        /// <summary>
        /// Queries one page of the member's deposits, binds it to the grid and updates the counters
        /// and paging buttons; called on load, search, paging and after a successful pick-up.
        /// </summary>
        private void BindDetail(int page)
        {
            dgvItem.RowTemplate.Height = 38;
            string strKeyword = txtKeyword.Text.Trim();
            ResultModel<string> rm = new ResultModel<string>();
            ResultModel<ResultComData> Rm = new ResultModel<ResultComData>();
            // Any page other than 1 is used as given; for example, BindDetail(3) sends page=3, and
            // BindDetail(1) sends page=1.
            pageSite = 1;//第几页
            string URL = APICommonData.GetInstance().HttpURLYunExchange;
            if (page != 1)
            {
                pageSite = page;
            }
            // The keyword is read before the dialog opens; the HTTP GET runs inside the FrmWaiting
            // delegate, and ShowDialog returns only after that dialog closes, so rm is read
            // afterwards. The limit of 14 rows per page must match the numbering below.
            FrmWaiting frm = new FrmWaiting((o, t) =>
            {
                string queryString = string.Format("storeId={0}&custId={1}&vendorId={2}&categoryId={3}&fuzzySearch={4}&page={5}&limit={6}"
                                             , base.StoreId
                                             , SelectCustomer.id
                                             , ""
                                             , ""
                                             , strKeyword
                                             , pageSite
                                             , 14
                                          );
                rm = InvokingAPI.HttpGet(string.Format("{0}/api/posCustdeposit/countDepositPage?{1}", URL, queryString), APICommonData.GetInstance().ReqestAuthorization);
            }, 30, "正在查询取件商品信息,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            frm.Dispose();
            // Forces a garbage collection and waits for finalizers after the wait dialog is
            // disposed, then pauses 50 ms before the result is used.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);

            Rm.IsSuccess = rm.IsSuccess;
            ResultComData resultComData = null;
            // The response body is parsed only on success with data; otherwise resultComData stays
            // null and the else branch at the end shows rm.ErrorMessage.
            if (rm != null && rm.IsSuccess && rm.Data != null)
            {
                JObject jObj = JObject.Parse(rm.Data);
                if (jObj != null)
                {
                    resultComData = GetResultComDataDetail(jObj);
                }
            }
            Rm.Data = resultComData;
            if (Rm.Data != null)
            {
                string detail = Rm.Data.records;
                JsonFile<List<CustDepoSit>> JF = new JsonFile<List<CustDepoSit>>();
                // The records text is deserialized into the list that becomes the grid's data
                // source, replacing the previous page's list and any quantities typed into it.
                custDepoSitList = JF.GetInstanceByStr(detail).ToList();
                if (custDepoSitList != null && custDepoSitList.Count > 0)
                {
                    // A stored quantity of zero is set to null so the quantity cell shows blank
                    // instead of 0.00; GetDecimal is taken to read null or blank as zero, which is
                    // what the pick-up checks rely on.
                    for (var index = 0; index < custDepoSitList.Count; index++)
                    {
                        if (custDepoSitList[index].ReturnQty.GetDecimal() == 0m)
                        {
                            custDepoSitList[index].ReturnQty = null;
                        }
                    }
                    // Row numbers continue across pages at 14 per page: on page 3, seq starts at
                    // (3 - 1) * 14 + 1 = 29, so the rows are numbered 29 to 42.
                    int seq = 1;
                    if (pageSite > 1)
                    {
                        seq = (pageSite - 1) * 14 + 1;
                    }
                    custDepoSitList.ForEach(p =>
                    {
                        p.LineNo = seq++;
                        p.Exchangeshopping = "选择商品";
                    });
                    // Every row gets the exchange button caption before binding, because the
                    // button column shows the value of its bound property.
                    dgvItem.DataSource = custDepoSitList;
                    count = Rm.Data.total;//总条数
                    current = Rm.Data.current;//当前页
                    pageYeshu = Rm.Data.pages;//总页数
                    if (custDepoSitList.Count == 0)
                    {
                        lblTotalNum.Text = "0";
                        lblOneNum.Text = "0";
                        lblTiao.Text = "0";
                    }
                    else
                    {
                        lblTotalNum.Text = pageYeshu.ToString();
                        lblOneNum.Text = current.ToString();
                        lblTiao.Text = count.ToString();
                    }

                    // Next is disabled on the last page. For example, with pages = 3: current = 1
                    // gives Next on and Previous off, and current = 3 gives Next off and Previous
                    // on.
                    if (pageYeshu <= current)
                    {
                        btnPageDown.Enabled = false;
                    }
                    else
                    {
                        btnPageDown.Enabled = true;
                        btnPageDown.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
                    }
                    // With pages = 1 and current = 1, neither of the first two conditions holds,
                    // so the final else disables Previous.
                    if (pageYeshu > current && current == 1)
                    {
                        btnPageUp.Enabled = false;
                    }
                    else if (pageYeshu != 1 && current > 1)
                    {
                        btnPageUp.Enabled = true;
                        btnPageUp.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
                    }
                    else
                    {
                        btnPageUp.Enabled = false;
                    }
                }
                else
                {
                    // An empty page still binds the empty list, so the grid is cleared, and both
                    // paging buttons are disabled before the notice is shown.
                    lblTotalNum.Text = "0";
                    lblOneNum.Text = "0";
                    lblTiao.Text = "0";
                    btnPageUp.Enabled = false;
                    btnPageDown.Enabled = false;
                    dgvItem.DataSource = custDepoSitList;
                    DrasaRiaMessageBox.ShowMsg("没有找到商品信息");
                    return;
                }
            }
            else
            {
                // A failed request leaves the previous grid contents in place and only disables
                // paging.
                btnPageUp.Enabled = false;
                btnPageDown.Enabled = false;
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                return;
            }

        }

        /// <summary>
        /// 组/分算成返回对象
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static ResultComData GetResultComDataDetail(JObject jsonObj)
        {
            // Reads the paging fields only when a "total" property exists; int.Parse throws if any
            // of current, pages, size or total is missing or not an integer. code becomes "0" only
            // when records is longer than two characters, so "[]" gives code "1". When records is
            // missing or empty, code is "1" and msg is copied from the JSON. BindDetail uses
            // records, total, current and pages and does not read code.
            ResultComData resultComManageData = new ResultComData();
            if (jsonObj.Property("total") != null)
            {
                resultComManageData.current = int.Parse(jsonObj["current"].ToString());
                resultComManageData.pages = int.Parse(jsonObj["pages"].ToString());
                resultComManageData.size = int.Parse(jsonObj["size"].ToString());
                resultComManageData.total = int.Parse(jsonObj["total"].ToString());
                resultComManageData.records = (jsonObj["records"] + "").Trim();
            }
            if (!string.IsNullOrEmpty(resultComManageData.records))
            {
                if (resultComManageData.records.Length > 2)
                {
                    resultComManageData.code = "0";
                }
                else
                {
                    resultComManageData.code = "1";
                }

            }
            else
            {
                resultComManageData.code = "1";
                resultComManageData.msg = (jsonObj["msg"] + "");
            }
            return resultComManageData;
        }
        /// <summary>
        /// Before each row is painted, the quantity cell's background is set to the same light
        /// yellow the designer gives that column; failures are only logged.
        /// </summary>
        private void dgvItem_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow dgvr = this.dgvItem.Rows[e.RowIndex];
            try
            {
                dgvr.Cells["ReturnQty"].Style.BackColor = Color.FromArgb(255, 255, 192);
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("取件 " + ex.Message);
            }

        }
        /// <summary>
        ///  取件单号点击
        /// </summary>
        private void btnPartTicket_Click(object sender, EventArgs e)
        {
            // Moving focus to the button takes it off the grid, so the grid finishes any edit in
            // progress before the bound list is read below.
            btnPartTicket.Focus();
            // Only stores whose StoreType is "1" may take items out; any other type is refused
            // before the grid data is read.
            if (SysConfig.GetInstance().G_StoreInfo.StoreType != "1")
            {
                txtKeyword.Focus();
                DrasaRiaMessageBox.ShowMsg("总店,区域店不允许取件.");
                return;
            }
            // The data source is always the List<CustDepoSit> set by BindDetail; it stays null if
            // no page has been bound yet.
            List<CustDepoSit> cdList = (List<CustDepoSit>)dgvItem.DataSource;
            if (cdList == null)
            {
                DrasaRiaMessageBox.ShowMsg("商品取件信息为空，不允许取件", "取件");
                return;
            }
            // At least one row must have a positive quantity, since blank and null values count as
            // zero.
            var OutCriteria = cdList.FirstOrDefault(p => p.ReturnQty.GetDecimal() > 0);
            if (OutCriteria == null)
            {
                DrasaRiaMessageBox.ShowMsg("请输入需要取件的数量.", "取件数量");
                return;
            }
            // No row's quantity may exceed that row's saveTtlQty value.
            var qty = cdList.FirstOrDefault(p => p.ReturnQty.GetDecimal() > p.saveTtlQty);
            if (qty != null)
            {
                DrasaRiaMessageBox.ShowMsg("请确保所有取件数量小于等于剩余数量.", "取件数量");
                return;
            }
            string tRemark = string.Empty;
            string Phone = string.Empty;
            // The member's mobile number is used below for any ledger row whose own phone field is
            // empty.
            if (SelectCustomer != null)
            {
                Phone = SelectCustomer.custMobile;
            }
            // Two flows share the same checks and posting: with the remark setting on, a remark
            // dialog for the selected rows comes first; without it, a plain yes/no confirmation
            // comes first and the remark stays empty.
            if (SysConfig.GetInstance().SysINIData.IsPickUpPartRemark)
            {
                //选择取件数量
                List<CustDepoSit> listDgvRecharge = cdList.FindAll(p => p.ReturnQty.GetDecimal() > 0);
                //输入备注.
                using (var frm = new FrmNum(listDgvRecharge))
                {
                    // The remark dialog gets only the rows with a positive quantity; any result
                    // other than OK ends the pick-up with nothing sent.
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        tRemark = frm.ReturnValue;
                    }
                    else
                    {
                        return;
                    }
                }

                // The member password is asked for only when the deposit-free setting is off and
                // the member has a password set. Only an OK result continues, so closing the dialog
                // any other way aborts.
                if (!SysConfig.GetInstance().G_BaseParamConfig.BaseCustDepositBfree && !string.IsNullOrEmpty(SelectCustomer.password))
                {
                    Form frmvList = new FrmVerifyCustomer(password: SelectCustomer.password, custname: SelectCustomer.custName);
                    frmvList.StartPosition = FormStartPosition.CenterScreen;
                    frmvList.ShowDialog();
                    if (frmvList.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                }
                {
                    // Compares each selected row's deposit store with this store; one mismatch is
                    // enough to require a second confirmation, and No aborts.
                    bool IsExist = false;
                    if (listDgvRecharge != null && listDgvRecharge.Count > 0)
                    {
                        for (int i = 0; i < listDgvRecharge.Count; i++)
                        {
                            if (listDgvRecharge[i].storeId != base.StoreId)
                            {
                                IsExist = true;
                                break;
                            }
                        }
                    }
                    if (IsExist)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("勾选的取件列表中存在不是本店寄件的商品,确定要取件吗?", "取件") == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // One ledger record is built for each selected row, and all of them are sent
                    // together in one POST.
                    List<CustDepoSitLedger> custDepoSitLedgerList = new List<CustDepoSitLedger>();
                    foreach (var item in listDgvRecharge)
                    {
                        CustDepoSitLedger cdLedger = new CustDepoSitLedger();
                        cdLedger.depositId = item.id;
                        // The transaction number is the current time, down to hundredths of a
                        // second, plus a fixed suffix; it is generated separately for each row
                        // inside the loop.
                        cdLedger.transNo = DateTime.Now.ToString("yyMMddHHssmmff") + "00001";
                        cdLedger.custId = item.custId;
                        cdLedger.custName = item.custName;
                        cdLedger.custCode = item.custCode;
                        cdLedger.custPhone = string.IsNullOrEmpty(item.custPhone) ? Phone : item.custPhone;
                        // storeId records the store doing the pick-up, while saveStoreId keeps the
                        // store where the item was deposited. saveStoreSysCode and saveStoreName
                        // are filled from this store's own configuration.
                        cdLedger.storeId = base.StoreId;
                        cdLedger.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                        cdLedger.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        cdLedger.itemId = item.itemId;
                        cdLedger.itemCode = item.itemCode;
                        cdLedger.itemName = item.itemName;
                        // The quantity typed in the grid becomes depositQty, and the row's
                        // remaining and total quantities are copied for the server; depositType
                        // "G" marks the record as a pick-up.
                        cdLedger.depositQty = item.ReturnQty.GetDecimal();
                        cdLedger.remainQty = item.remainQty.GetDecimal();
                        cdLedger.saveTtlQty = item.saveTtlQty.GetDecimal();
                        cdLedger.depositTime = SysConfig.CurrentDateTimeString;
                        cdLedger.depositType = "G";
                        cdLedger.depositTypeName = "取件";
                        // Without a remark from the dialog the remark falls back to the pick-up
                        // caption.
                        cdLedger.remark = string.IsNullOrEmpty(tRemark) ? "取件" : tRemark;
                        cdLedger.saveStoreId = item.storeId;
                        cdLedger.saveStoreSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                        cdLedger.saveStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        cdLedger.createdBy = SysConfig.GetInstance().G_LoginStaff.Id;
                        cdLedger.createdByName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                        cdLedger.endDate = item.endDate;
                        cdLedger.exchangeItemId = item.ExchangeshoppingItemId;
                        cdLedger.exchangeItemName = item.ExchangeshoppingItemName;
                        custDepoSitLedgerList.Add(cdLedger);
                    }

                    ResultModel<CustReturnData> Rm = new ResultModel<CustReturnData>();
                    // The POST runs inside the wait dialog; a non-empty frm.Message after it
                    // closes is logged, shown and ends the flow before Rm is examined.
                    FrmWaiting frm = new FrmWaiting((o, t) =>
                    {
                        Rm = CustomerBLL.GetInstance().PosCustDepoSitLedgerList(custDepoSitLedgerList, HttpOperate.POST);
                    }, 30, "正在取件,请稍后...", false, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frm.Message))
                    {
                        Log.SaveLogByBusiness(frm.Message);
                        DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                        frm.Dispose();
                        frm = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        return;
                    }
                    frm.Dispose();
                    frm = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);
                    // After a successful call, a response code of "0" means the server accepted
                    // the pick-up; any other code logs and shows the server message and leaves the
                    // grid as it was.
                    if (!Rm.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg(Rm.Data.msg);
                        return;
                    }
                    if (Rm.IsSuccess)
                    {
                        if (Rm.Data.code.Equals("0"))
                        {
                            DrasaRiaMessageBox.ShowMsg("取件成功");
                            // Reloading page 1 replaces the list, so the quantities just entered
                            // are cleared and the reduced remaining quantities come back from the
                            // server.
                            BindDetail(1);
                            // The ledger list built above is handed to FrmCommonPrint only when
                            // the print toggle is on.
                            if (isprintPickUpPart)
                            {
                                using (var frmPrint = new FrmCommonPrint(custDepoSitLedgerList))
                                {

                                }
                            }
                            return;

                        }
                        else
                        {
                            Log.SaveLogByBusiness(Rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(Rm.Data.msg);
                            return;
                        }
                    }
                }
            }

            else
            {
                // In this flow the confirmation comes before the password check, and no remark
                // dialog is shown, so tRemark stays empty.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确定需要取件吗?", "取件") == DialogResult.Yes)
                {
                    // The member password is asked for only when the deposit-free setting is off
                    // and the member has a password set; any result other than OK aborts.
                    if (!SysConfig.GetInstance().G_BaseParamConfig.BaseCustDepositBfree && !string.IsNullOrEmpty(SelectCustomer.password))
                    {
                        Form frmvList = new FrmVerifyCustomer(password: SelectCustomer.password, custname: SelectCustomer.custName);
                        frmvList.StartPosition = FormStartPosition.CenterScreen;
                        frmvList.ShowDialog();
                        if (frmvList.DialogResult != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    // Same selection rule as in the remark flow: rows whose quantity reads as more
                    // than zero.
                    List<CustDepoSit> listDgvRecharge = cdList.FindAll(p => p.ReturnQty.GetDecimal() > 0);
                    bool IsExist = false;
                    if (listDgvRecharge != null && listDgvRecharge.Count > 0)
                    {
                        for (int i = 0; i < listDgvRecharge.Count; i++)
                        {
                            if (listDgvRecharge[i].storeId != base.StoreId)
                            {
                                IsExist = true;
                                break;
                            }
                        }
                    }
                    if (IsExist)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("勾选的取件列表中存在不是本店寄件的商品,确定要取件吗?", "取件") == DialogResult.No)
                        {
                            return;
                        }
                    }
                    List<CustDepoSitLedger> custDepoSitLedgerList = new List<CustDepoSitLedger>();
                    foreach (var item in listDgvRecharge)
                    {
                        CustDepoSitLedger cdLedger = new CustDepoSitLedger();
                        cdLedger.depositId = item.id;
                        cdLedger.transNo = DateTime.Now.ToString("yyMMddHHssmmff") + "00001";
                        cdLedger.custId = item.custId;
                        cdLedger.custName = item.custName;
                        cdLedger.custCode = item.custCode;
                        cdLedger.custPhone = string.IsNullOrEmpty(item.custPhone) ? Phone : item.custPhone;
                        cdLedger.storeId = base.StoreId;
                        cdLedger.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                        cdLedger.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        cdLedger.itemId = item.itemId;
                        cdLedger.itemCode = item.itemCode;
                        cdLedger.itemName = item.itemName;
                        cdLedger.depositQty = item.ReturnQty.GetDecimal();
                        cdLedger.remainQty = item.remainQty.GetDecimal();
                        cdLedger.saveTtlQty = item.saveTtlQty.GetDecimal();
                        cdLedger.depositTime = SysConfig.CurrentDateTimeString;
                        cdLedger.depositType = "G";
                        cdLedger.depositTypeName = "取件";
                        // tRemark is still empty here, so every record in this flow gets the
                        // default pick-up remark.
                        cdLedger.remark = string.IsNullOrEmpty(tRemark) ? "取件" : tRemark;
                        cdLedger.saveStoreId = item.storeId;
                        cdLedger.saveStoreSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                        cdLedger.saveStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        cdLedger.createdBy = SysConfig.GetInstance().G_LoginStaff.Id;
                        cdLedger.createdByName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                        cdLedger.endDate = item.endDate;
                        cdLedger.exchangeItemId = item.ExchangeshoppingItemId;
                        cdLedger.exchangeItemName = item.ExchangeshoppingItemName;
                        custDepoSitLedgerList.Add(cdLedger);
                    }

                    ResultModel<CustReturnData> Rm = new ResultModel<CustReturnData>();
                    FrmWaiting frm = new FrmWaiting((o, t) =>
                    {
                        Rm = CustomerBLL.GetInstance().PosCustDepoSitLedgerList(custDepoSitLedgerList, HttpOperate.POST);
                    }, 30, "正在取件,请稍后...", false, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frm.Message))
                    {
                        Log.SaveLogByBusiness(frm.Message);
                        DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                        frm.Dispose();
                        frm = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        return;
                    }
                    frm.Dispose();
                    frm = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);
                    if (!Rm.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg(Rm.Data.msg);
                        return;
                    }
                    if (Rm.IsSuccess)
                    {
                        if (Rm.Data.code.Equals("0"))
                        {
                            DrasaRiaMessageBox.ShowMsg("取件成功");
                            BindDetail(1);

                            if (isprintPickUpPart)
                            {
                                using (var frmPrint = new FrmCommonPrint(custDepoSitLedgerList))
                                {

                                }
                            }
                            return;
                        }
                        else
                        {
                            Log.SaveLogByBusiness(Rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(Rm.Data.msg);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取所有数量
        /// </summary>
        private void btnAllTicket_Click(object sender, EventArgs e)
        {
            // Fills every row's quantity with its remaining quantity, as text, so a following
            // pick-up takes everything that is left.
            var cdList = (List<CustDepoSit>)dgvItem.DataSource;
            if (cdList != null)
            {
                cdList.ForEach(p =>
                {
                    p.ReturnQty = p.remainQty.ToString();
                });
            }

            dgvItem.DataSource = cdList;
            // A plain List does not report property changes to the grid, so each row is
            // invalidated to force the new values to be repainted.
            for (int i = 0; cdList != null && i < cdList.Count; i++)
            {
                dgvItem.InvalidateRow(i);
            }
        }

        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // Switches the input language to the installed layout with that exact name, if there
            // is one, so that digits typed into the cell are not captured by an input method;
            // nothing changes when it is absent.
            foreach (InputLanguage item in InputLanguage.InstalledInputLanguages)
            {
                if (item.LayoutName == "中文(简体) - 美式键盘")
                {
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = item;
                    break;
                }
            }
            // Header cells report index -1 and are skipped.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                List<CustDepoSit> customerList = (List<CustDepoSit>)dgvItem.DataSource;
                // The row index is used directly as an index into the bound list, which holds only
                // while the grid shows the list in its own order.
                CustDepoSit custSake = customerList[e.RowIndex];
                DataGridView dgv = (DataGridView)sender;
                // The row's error text is cleared before the cell is checked.
                dgv.Rows[e.RowIndex].ErrorText = "";
                if (dgv.Columns[e.ColumnIndex].Name == "ReturnQty")
                {
                    // An empty cell is accepted, since blank means nothing is taken from this row.
                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string tCheckStr = e.FormattedValue.ToString();
                        decimal tCheckDecimal = 0.00M;
                        // e.Cancel keeps the user in the cell until the value is fixed. Examples:
                        // "abc" fails the parse, "0" is refused, and with saveTtlQty 5, "6" is
                        // refused while "5" passes.
                        if (!decimal.TryParse(e.FormattedValue.ToString(), out tCheckDecimal))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]取件数量是无效数量,确认是否在英文输入法下输入数字.", tCheckStr), "取件数量");
                            e.Cancel = true;
                            return;
                        }
                        else if (tCheckDecimal == 0M)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]取件数量必须大于0.", tCheckStr), "取件数量");
                            e.Cancel = true;
                            return;
                        }
                        else if (custSake.saveTtlQty < tCheckDecimal)
                        {
                            // The limit checked here is saveTtlQty, and the message shows that
                            // figure as the remaining quantity.
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]取件数量必须小于剩余数量[{1}].", tCheckStr, custSake.saveTtlQty), "取件数量");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }


        private void dgvItem_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            List<CustDepoSit> customerList = (List<CustDepoSit>)dgvItem.DataSource;
        }
        /// <summary>
        /// 查询按钮.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMaiLingJilu_Click(object sender, EventArgs e)
        {
            Form frm = new FrmMaiLingPickList(frmKeyborad, SelectCustomer);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowInTaskbar = false;
            frm.Activate();
            frm.ShowDialog();
        }

        private void btnPageDown_Click(object sender, EventArgs e)
        {
            // Paging is relative to the current page from the last response; each button is
            // disabled in BindDetail when there is no page to move to.
            BindDetail(current + 1);
        }

        private void btnPageUp_Click(object sender, EventArgs e)
        {
            BindDetail(current - 1);
        }

        private void FrmPickUpPart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no border of its own, so a 1-pixel grey line is drawn around the
                // client area on every paint; drawing errors are ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            BindDetail(1);
        }

        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box runs the same query as the search button, always
                // starting from page 1.
                btnSelect.PerformClick();
            }
        }


        #region 是否打印

        /// <summary>
        /// 打印快捷键
        /// </summary>
        private void SetPrintShortcut()
        {
            // Flips the print flag and saves it as the text "true" or "false";
            // SetIsPrintRechargePic then reads the INI value back and sets the field and the
            // checkbox image from it.
            this.isprintPickUpPart = !this.isprintPickUpPart;
            string tValue = isprintPickUpPart ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ADVANCESALEPRINT, tValue);
            SetIsPrintRechargePic();
        }

        private void SetRemarkShortcut()
        {
            this.isremarkPickUpPart = !this.isremarkPickUpPart;
            string tValue = isremarkPickUpPart ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PickUpPartReamk, tValue);
            // The in-memory setting is updated as well as the INI file, because both the pick-up
            // flow and SetIsRemarkRechargePic read SysINIData rather than the file.
            SysConfig.GetInstance().SysINIData.IsPickUpPartRemark = tValue == "true";
            SetIsRemarkRechargePic();
        }

        private void SetIsPrintRechargePic()
        {
            string ImagePath;
            // A missing or empty INI value counts as on, so printing is enabled by default until
            // it is turned off once.
            bool isPrintRecharge = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.ADVANCESALEPRINT.ToString())) ||
                                   INIFile.GetInstance().IniReadValue("POS", INIType.ADVANCESALEPRINT.ToString()).GetBoolValue();
            this.isprintPickUpPart = isPrintRecharge;
            string picName = "";
            // The skin setting picks the checkbox image set: skin 2 and skin 3 have their own
            // images, and any other value uses the default pair.
            if (SysConfig.GetInstance().Skin == 2)
            {
                picName = "login_uncheck1_cizuan";
                if (isPrintRecharge)
                {
                    picName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                picName = "uncheck_blue";
                if (isPrintRecharge)
                {
                    picName = "check_blue";
                }
            }
            else
            {
                picName = "login_uncheck1";
                if (isPrintRecharge)
                {
                    picName = "login_check1";
                }
            }
            ImagePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", picName));
            if (!string.IsNullOrEmpty(ImagePath))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = Image.FromFile(ImagePath);
            }
        }

        private void SetIsRemarkRechargePic()
        {
            string ImagePath;
            // Unlike the print toggle, this value comes from the loaded settings object and not
            // from the INI file.
            bool isPrintRecharge = SysConfig.GetInstance().SysINIData.IsPickUpPartRemark;
            this.isremarkPickUpPart = isPrintRecharge;
            string picName = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                picName = "login_uncheck1_cizuan";
                if (isPrintRecharge)
                {
                    picName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                picName = "uncheck_blue";
                if (isPrintRecharge)
                {
                    picName = "check_blue";
                }
            }
            else
            {
                picName = "login_uncheck1";
                if (isPrintRecharge)
                {
                    picName = "login_check1";
                }
            }
            ImagePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", picName));
            if (!string.IsNullOrEmpty(ImagePath))
            {
                picPickUpPartRemark.BackgroundImageLayout = ImageLayout.Stretch;
                picPickUpPartRemark.BackgroundImage = Image.FromFile(ImagePath);
            }
        }
        private void lblPrint_Click(object sender, EventArgs e)
        {
            this.SetPrintShortcut();
        }

        private void picPrint_Click(object sender, EventArgs e)
        {
            this.SetPrintShortcut();
        }
        private void FrmPickUpPart_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 toggles printing and F7 toggles the remark dialog, matching the shortcuts shown
            // in the two labels.
            if (e.KeyCode == Keys.F6)
            {
                SetPrintShortcut();
            }
            else if (e.KeyCode == Keys.F7)
            {
                SetRemarkShortcut();
            }
        }


        #endregion
        private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Only clicks in the exchange button column open the item picker; clicks in other
            // cells do nothing.
            if (dgvItem.CurrentCell.OwningColumn.Name.Equals("Exchangeshopping"))
            {
                using (var frm = new ItemManageUI.FrmSelectItem(this.frmKeyborad))
                {
                    frm.Size = new System.Drawing.Size(1024, 720);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        List<ItemMaster> returnItemList = new List<ItemMaster>();
                        returnItemList = frm.ReturnItemList;
                        if (returnItemList != null && returnItemList.Count > 0)
                        {
                            // The row's hidden retail price and item code are read from the
                            // current row, and ToString() throws if either cell value is null.
                            string salesRetailUnitPrice = dgvItem.CurrentRow.Cells["retailPrice"].Value.ToString();
                            string salesInputBarcode = dgvItem.CurrentRow.Cells["itemCode"].Value.ToString();
                            // The price is read to three decimals and compared as a decimal value,
                            // so "12.5" and a RetailPrice of 12.500 count as equal and no
                            // confirmation is needed.
                            decimal i = salesRetailUnitPrice.GetDecimal(3);
                            foreach (var value in returnItemList)
                            {
                                // Choosing the same item code as the deposited item is refused;
                                // each other picked item is handled one at a time.
                                if (value.ItemCode != salesInputBarcode)
                                {
                                    // A price difference only needs confirmation, and answering No
                                    // leaves the row unchanged; no price difference is charged or
                                    // refunded here.
                                    if (i != value.RetailPrice)
                                    {

                                        if (DrasaRiaMessageBox.ShowConfirmMsg("换购商品不等价(系统暂不支持处理差价)，是否确认", "换购") == DialogResult.Yes)

                                        {
                                            // The exchange name and id are written into the row,
                                            // and the id is copied into the ledger's
                                            // exchangeItemId during pick-up. If several items are
                                            // picked, the last accepted one stays in the row,
                                            // while each accepted item is added to ReturnItemList.
                                            dgvItem.CurrentRow.Cells["ExchangeshoppingItemName"].Value = value.ItemName;
                                            dgvItem.CurrentRow.Cells["ExchangeshoppingItemId"].Value = value.Id;
                                            ReturnItemList.Add(value);
                                        }
                                    }
                                    else
                                    {
                                        dgvItem.CurrentRow.Cells["ExchangeshoppingItemName"].Value = value.ItemName;
                                        dgvItem.CurrentRow.Cells["ExchangeshoppingItemId"].Value = value.Id;
                                        ReturnItemList.Add(value);
                                    }
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg("换购商品与寄存商品一致，不允许换购！");
                                }
                            }
                        }
                    }
                }

            }
        }
        #region 是否弹出备注框.

        private void picPickUpPartRemark_Click(object sender, EventArgs e)
        {
            this.SetRemarkShortcut();
        }

        private void lblPickUpPartRemark_Click(object sender, EventArgs e)
        {
            this.SetRemarkShortcut();
        }
        #endregion
        #region 切换键盘

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // The button toggles the on-screen keyboard panel; the keyboard's own put-away key
            // hides it through CloseKeyboard.
            if (ucOtherAllkeyboard1.Visible)
            {
                ucOtherAllkeyboard1.Visible = false;
            }
            else
            {
                ucOtherAllkeyboard1.Visible = true;
            }

        }

        /// <summary>
        /// A key press on the on-screen keyboard returns focus to the search box.
        /// </summary>
        private void Keyboardother_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyword.Focus();
        }
        private void Keyboardclear_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // The clear key empties the search box and focuses it again; the grid keeps its rows
            // until the next search.
            txtKeyword.Text = string.Empty;
            txtKeyword.Focus();
        }
        private void Keyboardputaway_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            CloseKeyboard();
        }
        private void CloseKeyboard()
        {
            ucOtherAllkeyboard1.Visible = false;
        }
        #endregion
    }
}
