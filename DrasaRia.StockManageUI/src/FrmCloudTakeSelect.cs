/*
 * Shows the cloud stocktake detail rows for one item code, widened with the codes of related
 * packaged items, and posts edited count quantities back to the cloud. When the form is shown,
 * GetItem fetches the last two months of detail rows under a wait dialog. bind numbers the rows
 * and attaches them to the grid, Commput fills the count and total labels, and SetDisplayCloumn
 * applies the purchase-price permission. CellValidating checks each countQty entry. Saving posts
 * one request per row, converting packaged quantities through the related item, and returns OK
 * only when every row succeeds; a single-row path sets IsSubMit so the exit picture still returns
 * OK.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 商品盘点明细界面
    /// </summary>
    public partial class FrmCloudTakeSelect : BaseForm
    {
        /// <summary>
        /// 盘点单明细列表
        /// </summary>
        public List<StkSheetDetail> lstStkSheets;
        /// <summary>
        /// 是否存在包装商品
        /// </summary>
        public bool ListIsPackItem;
        /// <summary>
        /// 当前盘点数量
        /// </summary>
        public decimal CountQty { get; set; }
        /// <summary>
        /// 盘点单项列表
        /// </summary>
        public List<stkSheetdetails> ListstkSheetdetails { get; set; }
        /// <summary>
        /// Item code, item id and stocktake number come from the constructor; GetItem builds its
        /// cloud query from ItemCode and stkNo, appending related packaged item codes to the code
        /// list.
        /// </summary>
        public string ItemCode = string.Empty;
        public string ItemId = string.Empty;
        public string stkNo = string.Empty;
        /// <summary>
        /// 库存盘点记录
        /// </summary>
        public List<StkResultExtend> lstStkResult { get; set; }
        /// <summary>
        /// 定义一个变量，用于记录是否执行提交
        /// </summary>
        public bool IsSubMit { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCloudTakeSelect(List<StkResultExtend> objlistSelectStk,string objItemCode, string objItemId, string objstkNo)
        {
            // InitializeComponent must run first, because the grid and text box set up below are
            // created there.
            InitializeComponent();
            ItemCode = objItemCode;
            ItemId = objItemId;
            stkNo = objstkNo;
            ListIsPackItem = false;
            lstStkSheets = new List<StkSheetDetail>();
            lstStkResult = new List<StkResultExtend>();
            lstStkResult = objlistSelectStk;
            dgvSheetItem.EnableHeadersVisualStyles = false;  //取消标题边框绘制，适用于列头右侧出现白边的情况
            dgvSheetItem.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5"); //设置奇数行背景色
            dgvSheetItem.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            // A row height of 40 replaces the designer template's 35 for rows created after this
            // point.
            dgvSheetItem.RowTemplate.Height = 40;
            textBox1.Focus();  //设置文本框的焦点
        }

        /// <summary>
        /// 提交按钮点击事件
        /// </summary>
        private void btnsheInsert_Click(object sender, EventArgs e)
        {

            // Follows the same steps as btnSave_Click, but also shows a success message before
            // setting OK. CountQty is reset so it totals only this submission.
            CountQty = 0;
            bool hasFail = false;
            ReturnGoodsTraffic failReturn = null;
            // GetItem sets ListIsPackItem when it finds related packaged items; the user can stop
            // here before any request is sent.
            if (ListIsPackItem)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前盘点明细内存在包装商品，是否继续!", "提示") != DialogResult.Yes)
                {
                    return;
                }
            }
            ReturnGoodsTraffic objreturn = new ReturnGoodsTraffic();
            // The lambda is handed to FrmWaiting with 120 as its time argument. objreturn, hasFail
            // and failReturn are captured locals, so values set inside are read here after
            // ShowDialog returns.
            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                foreach (var item in lstStkSheets)
                {
                    CloudStkSheetMaster objCloudStkSheetMaster = new CloudStkSheetMaster();
                    objCloudStkSheetMaster.stkId = item.stkId;  //货位id
                    objCloudStkSheetMaster.id = item.stkSheetId;  //盘点单主键
                    objCloudStkSheetMaster.storeId = StoreId;  //门店id
                    objCloudStkSheetMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;  //门店编码
                    objCloudStkSheetMaster.stkSheetNo = item.sysUpdateTime;  //单号
                    objCloudStkSheetMaster.stkSheethStatus = "1";  //盘点完成

                    ListstkSheetdetails = new List<stkSheetdetails>();
                    stkSheetdetails _stkdetails = new stkSheetdetails();
                    _stkdetails.isDelete = "2"; //修改
                    _stkdetails.id = item.id;
                    // The lookup picks the branch for each row: a non-empty list switches
                    // stkItemId, stkItemCode, stkRefQty and selfNum to the first related item, and
                    // otherwise the row's own values are used with stkRefQty "1".
                    List<ItemMaster> lstitem = ItemBLL.getInstance().GetCloubListS(item.itemId);  //查询是否为包装商品
                    _stkdetails.stkItemId = lstitem != null && lstitem.Count > 0 ? lstitem[0].Id : item.itemId;  //stk关联商品id
                    _stkdetails.stkItemCode = lstitem != null && lstitem.Count > 0 ? lstitem[0].ItemCode : item.itemCode;  //stk关联单品条码
                    _stkdetails.stkRefQty = lstitem != null && lstitem.Count > 0 ? DataParse.GetDecimal(lstitem[0].Qty, 4).ToString() : "1";  //stk用于转换的关联数量
                    // Plain item with countQty 5: stkRefQty is "1", so stkCountQty is 1 × 5 = 5.
                    // Related item: the row's own stkRefQty from the cloud is multiplied instead,
                    // e.g. 12 × 3 = 36, and 2 is passed rather than 4.
                    _stkdetails.stkCountQty = lstitem != null && lstitem.Count > 0 ? DataParse.GetDecimal(DataParse.GetDecimal(item.stkRefQty) * DataParse.GetDecimal(item.countQty), 2).ToString() : DataParse.GetDecimal(DataParse.GetDecimal(_stkdetails.stkRefQty, 4) * DataParse.GetDecimal(item.countQty, 4), 4).ToString();  //stk转换后的数量
                    _stkdetails.selfNum = lstitem != null && lstitem.Count > 0 ? lstitem[0].SelfNum : item.SelfNum; //货号(自定义)
                    _stkdetails.itemCode = item.itemCode;  //商品单品条码
                    _stkdetails.itemId = item.itemId;  //商品ID
                    _stkdetails.ItemType = item.itemType;  //商品类型：1包装商品，2单品
                    _stkdetails.PurchasePrice = item.purchasePrice;//进货价
                    _stkdetails.RetailPrice = item.retailPrice.ToString();//零售价
                    _stkdetails.countQty = DataParse.GetDecimal(item.countQty, 4);  //盘点数量
                    // Adds the same converted quantity for each row, so after the loop CountQty is
                    // the sum across all rows.
                    CountQty += lstitem != null && lstitem.Count > 0 ? DataParse.GetDecimal(DataParse.GetDecimal(item.stkRefQty, 4) * DataParse.GetDecimal(item.countQty, 4), 4) : DataParse.GetDecimal(DataParse.GetDecimal(_stkdetails.stkRefQty, 4) * DataParse.GetDecimal(item.countQty, 4), 4);
                    ListstkSheetdetails.Add(_stkdetails);
                    objCloudStkSheetMaster.stkSheetdetails = ListstkSheetdetails;
                    // Each row is posted as its own request. The first failed response is kept,
                    // so the success check after the wait dialog reflects every row.
                    objreturn = CloudTakeBLL.editposStksheeth(objCloudStkSheetMaster).Data;
                    if (!hasFail && (objreturn == null || string.Compare(objreturn.code, "0", true) != 0))
                    {
                        hasFail = true;
                        failReturn = objreturn;
                    }
                }
                // With three rows where the second fails and the third succeeds, objreturn ends as
                // the second row's response rather than the third's.
                if (hasFail) objreturn = failReturn;
            }, 120, "正在提交盘点数据信息，请稍后...", false, true);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty message from the wait dialog is shown, but the outcome is still decided
            // by objreturn below.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            // The code is compared with "0" ignoring case. A null response counts as failure and
            // is reported with an empty code and message.
            if (objreturn != null && string.Compare(objreturn.code, "0", true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("盘点单提交成功");
                // Setting DialogResult ends the modally shown form and tells the caller that the
                // sheets were submitted.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                string errcode = objreturn != null ? objreturn.code : string.Empty;
                string errmsg = objreturn != null ? objreturn.msg : string.Empty;
                DrasaRiaMessageBox.ShowMsg("盘点单提交失败,错误码:" + errcode + ",错误描述:" + errmsg);
                Log.SaveLogByAPI("调用云端API提交盘点编辑接口失败,错误码:" + errcode + ",错误描述:" + errmsg);
            }
        }

        /// <summary>
        /// 返回按钮点击事件
        /// </summary>
        private void btnTakeCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 界面加载完成事件方法
        /// </summary>
        private void FrmCloudTakeSelect_Shown(object sender, EventArgs e)
        {
            //从云端查询指定盘点单号的详细信息
            lstStkSheets = GetItem();
            // GetItem's result replaces the form's list, which bind and Commput both read. Rows
            // must be bound before the first countQty cell can be made current.
            bind(lstStkSheets);
            Commput();
            InitForm();  //界面初始化
            SetDisplayCloumn();
            // GetItem returns null on error or when no rows come back, so the grid stays empty and
            // no cell enters edit.
            if (lstStkSheets != null && lstStkSheets.Count > 0)
            {
                // Puts the cursor straight into the first row's quantity. BeginEdit(true) selects
                // the existing text so that typing replaces it.
                dgvSheetItem.CurrentCell = dgvSheetItem.Rows[0].Cells["countQty"];
                dgvSheetItem.BeginEdit(true);
            }
        }

        /// <summary>
        /// 通过商品ID，获取其对应盘点单明细信息
        /// </summary>
        public List<StkSheetDetail> GetItem()
        {
            try
            {
                List<StkSheetDetail> lststkSheetDetails = new List<StkSheetDetail>();
                //查询片区最近两月的所有盘点单明细
                DateTime sjddf = DateTime.Now;
                sjddf = sjddf.AddMonths(-2);
                string stime = sjddf.ToString("yyyy-MM-dd 00:00:00");
                sjddf = DateTime.Now;
                string etime = sjddf.ToString("yyyy-MM-dd 23:59:59");
                string itemCode = ItemCode;
                string itemid = ItemId;
                string strkNo = stkNo;
                bool IsPackItem = false;
                List<ItemMaster> items = new List<ItemMaster>();
                // Each related item appends its code. For example, ItemCode "A" with related items
                // "B" and "C" gives "A,B,C", and any match marks the whole result as packaged.
                items = ItemBLL.getInstance().GetCloubListSext(ItemCode); //查询是否包装商品
                if (items != null && items.Count > 0)
                {
                    foreach (var item in items)
                    {
                        itemCode = itemCode + "," + item.ItemCode;
                        itemid = itemid + "," + item.Id;
                        IsPackItem = true;
                        ListIsPackItem = true;
                    }
                }
                ReturnStkSheetDetail objlst = new ReturnStkSheetDetail();
                // The query runs inside FrmWaiting. objlst is a captured local and is read after
                // the dialog closes.
                FrmWaiting frm = new FrmWaiting((objYun, args) =>
                {
                   // Passes the two-month window, the comma-joined code list and stkNo, with an
                   // empty string as the second argument.
                   objlst = CloudTakeBLL.getStkDetailList(StoreId,string.Empty,stime, etime, itemCode, strkNo).Data; //根据门店id、盘点单时间、商品码，获取云端数据
                }, 120, "正在获取盘点单数据信息，请稍后...", false, true);

                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // A non-empty message from the wait dialog is shown, and the method returns null
                // instead of reading objlst.
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frm.Message);
                    return null;
                }
                if (objlst != null && objlst.data.Count() > 0)
                {
                    foreach (StkSheetDetail st in objlst.data)
                    {
                        StkSheetDetail stk = new StkSheetDetail();
                        // stk ends up as the same object as st, so the assignments below change
                        // the response row itself.
                        stk = st;
                        // sysUpdateTime is overwritten with the sheet number. The grid's
                        // sheet-number column binds sysUpdateTime, and saving sends it back as
                        // stkSheetNo.
                        stk.sysUpdateTime = st.stkSheetNo;
                        // Every row gets the same label. It is decided once by whether any related
                        // item was found, not by each row's own item.
                        if (IsPackItem)
                        {
                            stk.IsPickItem = "包装商品";
                        }
                        else
                        {
                            stk.IsPickItem = "普通商品";
                        }
                        lststkSheetDetails.Add(stk);
                    }
                    return lststkSheetDetails;
                }
                else
                {
                    // No rows yields null rather than an empty list, and every caller here checks
                    // for null.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from Count() on a null data collection, is logged
                // and yields null, so Shown continues with an empty grid.
                Log.SaveLogByAPI("调用云端API查询盘点区域信息失败,错误码:" + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 绑定查询的数据
        /// </summary>
        /// <param name="stkSheets"></param> 盘点单列表
        public void bind(List<StkSheetDetail> stkSheets)
        {
            // Null or empty input leaves the grid on the designer's binding source.
            if (stkSheets != null && stkSheets.Count > 0)
            {
                dgvSheetItem.Focus();
                int i = 0;
                // Numbers the form's list, which is the list Shown passes in, so three rows get
                // sortNo "1", "2", "3". The grid is then bound directly to that list.
                lstStkSheets.ForEach(p => p.sortNo = (++i).ToString());
                dgvSheetItem.DataSource = lstStkSheets;
            }
        }

        /// <summary>
        /// 界面数据初始化
        /// </summary>
        private void InitForm()
        {
            //设置关闭按钮图标
            string picPahtExit = Utils.GetFilePath(@"icon/SalesPic/btn_close.png");  //关闭退出
            // When the path is empty, the picture gets no background image but stays clickable.
            if (!string.IsNullOrEmpty(picPahtExit))
            {
                picExit.BackgroundImageLayout = ImageLayout.Stretch;
                picExit.BackgroundImage = Image.FromFile(picPahtExit);
            }
        }

        /// <summary>
        /// 统计盘点信息
        /// </summary>
        public void Commput()
        {
            // With no rows, both labels keep their designer text without a number.
            if (lstStkSheets != null && lstStkSheets.Count > 0)
            {
                lblText.Text = string.Format("盘点单数:{0}", lstStkSheets.Count());
                // Sums the countQty values as entered, not the converted quantities computed when
                // saving.
                lblText2.Text = string.Format("总盘点数:{0}", lstStkSheets.Sum(p => DataParse.GetDecimal(p.countQty)));
            }
        }


        /// <summary>
        /// 设置列显示
        /// </summary>
        private void SetDisplayCloumn()
        {
            #region  成本价显示权限
            // isExistIn latches once "9000" is seen, so later tokens cannot hide the column again.
            // For "100,9000,200" the column is hidden at "100", shown at "9000", and stays shown.
            bool isExistIn = false;
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                foreach (string strItemPermmgr in SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(','))
                {//拥有此权限时，显示进货价列
                    if (strItemPermmgr == "9000" && !isExistIn)
                    {
                        dgvSheetItem.Columns["PurchasePrice"].Visible = true;
                        isExistIn = true;
                    }
                    if (!isExistIn)
                    {
                        dgvSheetItem.Columns["PurchasePrice"].Visible = false;
                    }
                }
            }
            else
            {
                // A null or empty permission string hides the purchase-price column.
                dgvSheetItem.Columns["PurchasePrice"].Visible = false;
            }
            // Applies only when the store info has includeMainStore set. Each entry is split on
            // ':' into a code and a flag.
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (string strItemPermmgr in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    var subPermmgr = strItemPermmgr.Split(':');
                    // "9000:0" hides the column even if the staff permission showed it, and the
                    // method stops; "9000:1" leaves the column as it was.
                    if (subPermmgr[0] == "9000" && subPermmgr[1] != "1")
                    {
                        dgvSheetItem.Columns["PurchasePrice"].Visible = false;
                        return;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 退出按钮点击事件
        /// </summary>
        private void picExit_Click(object sender, EventArgs e)
        {
            // IsSubMit is set only by a successful single-row save. In that case, exiting returns
            // OK so the caller sees that data changed; otherwise the form just closes.
            if (IsSubMit)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 数量编辑判断
        /// </summary>
        private void dgvSheetItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The empty catch below swallows any exception, so e.Cancel keeps whatever value it
            // had when the exception occurred.
            try
            {
                //将当前输入法强制变为中文输入法，否则输入数量，会导致程序直接退出
                foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                {
                    // The layout name must match exactly. If no installed language matches, the
                    // current input language is left unchanged.
                    if (lang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                        break;
                    }
                }
                // Header cells, which have index -1, skip both validation and the label refresh.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    DataGridView dgv = (DataGridView)sender;
                    // Clears any error text left on the row by an earlier check.
                    dgv.Rows[e.RowIndex].ErrorText = "";
                    // Only the column bound to countQty, matched ignoring case, is checked. Cells
                    // in other columns only refresh the totals.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].DataPropertyName, "countQty", true) == 0)
                    {
                        // Empty text is rejected, and e.Cancel keeps the user in the cell.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("盘点数量不允许为空"), "盘点数量");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string s = e.FormattedValue.ToString();
                            decimal d = 0.00m;
                            // The text passes through DataParse.ToDBC before decimal.TryParse.
                            // Text that still fails to parse is rejected, and the cell stays in
                            // edit.
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out d))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量是无效数字(检查是否为中文数字)", s), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                            // The bound is exclusive: 999999.99 is accepted and 1000000 is
                            // rejected. Negative values are not checked here.
                            if (d >= 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能大于100万.", s), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                        }

                        // Writes the raw typed text into the cell, not the parsed decimal.
                        dgvSheetItem.Rows[e.RowIndex].Cells["countQty"].Value = e.FormattedValue.ToString();

                    }
                    // Refreshes the count and total labels after every validated cell.
                    Commput();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops DataGridView from showing its default
        /// error dialog for bad values.
        /// </summary>
        private void dgvSheetItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// 快捷键盘点
        /// </summary>
        private void FrmCloudTakeSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape trigger btnSave and btnColse through PerformClick, so they run the
            // same handlers as a mouse click.
            if (e.KeyCode == Keys.Return)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnColse.PerformClick();
            }
        }

        /// <summary>
        /// 单行保存按钮点击事件
        /// </summary>
        private void DgvSheetItemContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on a cell whose value is "保存". string.Concat turns a null value into an
            // empty string, so null cells are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && string.Concat(dgvSheetItem.CurrentCell.Value) == "保存")
            {
                // Uses the bound item directly, so the quantities sent are the ones as edited in
                // the grid.
                StkSheetDetail objsheet = dgvSheetItem.CurrentRow.DataBoundItem as StkSheetDetail;
                // Same related-item check as the bulk save, but the prompt appears only when this
                // row's item has one.
                List<ItemMaster> lstitems = ItemBLL.getInstance().GetCloubListS(objsheet.itemId);  //查询是否为包装商品
                if (lstitems != null && lstitems.Count > 0)
                {  //判断是否相同关联关系的提示
                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前盘点明细内存在包装商品，是否继续!", "提示") != DialogResult.Yes)
                    {
                        return;
                    }
                }
                CountQty = 0;
                ReturnGoodsTraffic objreturn = new ReturnGoodsTraffic();
                // Passes 15 as the time argument, compared with 120 in the bulk saves.
                FrmWaiting frm = new FrmWaiting((objYun, args) =>
                {
                    CloudStkSheetMaster objCloudStkSheetMaster = new CloudStkSheetMaster();
                    objCloudStkSheetMaster.stkId = objsheet.stkId;  //货位id
                    objCloudStkSheetMaster.id = objsheet.stkSheetId;   //盘点单主键
                    objCloudStkSheetMaster.storeId = StoreId;  //门店id
                    objCloudStkSheetMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;  //门店编码
                    objCloudStkSheetMaster.stkSheetNo = objsheet.sysUpdateTime; //单号
                    objCloudStkSheetMaster.stkSheethStatus = "1";  //盘点完成

                    ListstkSheetdetails = new List<stkSheetdetails>();
                    stkSheetdetails _stkdetails = new stkSheetdetails();
                    _stkdetails.isDelete = "2"; //修改
                    _stkdetails.id = objsheet.id;
                    _stkdetails.stkItemId = lstitems != null && lstitems.Count > 0 ? lstitems[0].Id : objsheet.itemId; ;  //stk关联商品id
                    _stkdetails.stkItemCode = lstitems != null && lstitems.Count > 0 ? lstitems[0].ItemCode : objsheet.itemCode;  //stk关联单品条码
                    _stkdetails.stkRefQty = lstitems != null && lstitems.Count > 0 ? DataParse.GetDecimal(lstitems[0].Qty, 4).ToString() : "1";  //stk用于转换的关联数量
                    // Same conversion as the bulk save: plain item countQty 4 gives 1 × 4 = 4; a
                    // related item multiplies the row's own stkRefQty, e.g. 6 × 4 = 24.
                    _stkdetails.stkCountQty = lstitems != null && lstitems.Count > 0 ? DataParse.GetDecimal(DataParse.GetDecimal(objsheet.stkRefQty) * DataParse.GetDecimal(objsheet.countQty), 2).ToString() : DataParse.GetDecimal(DataParse.GetDecimal(_stkdetails.stkRefQty, 4) * DataParse.GetDecimal(objsheet.countQty, 4), 4).ToString();  //stk转换后的数量
                    _stkdetails.selfNum = lstitems != null && lstitems.Count > 0 ? lstitems[0].SelfNum : objsheet.SelfNum; ; //货号(自定义)
                    _stkdetails.itemCode = objsheet.itemCode;  //商品单品条码
                    _stkdetails.itemId = objsheet.itemId;  //商品ID
                    _stkdetails.ItemType = objsheet.itemType;  //商品类型：1包装商品，2单品
                    _stkdetails.PurchasePrice = objsheet.purchasePrice;//进货价
                    _stkdetails.RetailPrice = objsheet.retailPrice.ToString();//零售价
                    _stkdetails.countQty = DataParse.GetDecimal(objsheet.countQty, 4);  //盘点数量
                    CountQty += lstitems != null && lstitems.Count > 0 ? DataParse.GetDecimal(DataParse.GetDecimal(objsheet.stkRefQty, 4) * DataParse.GetDecimal(objsheet.countQty, 4), 4) : DataParse.GetDecimal(DataParse.GetDecimal(_stkdetails.stkRefQty, 4) * DataParse.GetDecimal(objsheet.countQty, 4), 4);
                    ListstkSheetdetails.Add(_stkdetails);
                    objCloudStkSheetMaster.stkSheetdetails = ListstkSheetdetails;
                    objreturn = CloudTakeBLL.editposStksheeth(objCloudStkSheetMaster).Data;
                }, 15, "正在提交盘点数据信息，请稍后...", false, true);

                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frm.Message);
                }
                // Success leaves the form open and only sets IsSubMit, so a later picExit click
                // closes with OK.
                if (objreturn != null && string.Compare(objreturn.code, "0", true) == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("盘点单提交成功");
                    //当前执行的是提交操作
                    IsSubMit = true;
                }
                else
                {
                    string errcode = objreturn != null ? objreturn.code : string.Empty;
                    string errmsg = objreturn != null ? objreturn.msg : string.Empty;
                    DrasaRiaMessageBox.ShowMsg("盘点单提交失败,错误码:" + errcode + ",错误描述:" + errmsg);
                    Log.SaveLogByAPI("调用云端API提交盘点编辑接口失败,错误码:" + errcode + ",错误描述:" + errmsg);
                }
            }
        }

        /// <summary>
        /// 提交按钮点击事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // CountQty is reset so it sums only this submission. hasFail and failReturn track the
            // first failing row.
            CountQty = 0;
            bool hasFail = false;
            ReturnGoodsTraffic failReturn = null;
            // GetItem sets ListIsPackItem when related packaged items exist; declining the prompt
            // returns before any request is sent.
            if (ListIsPackItem)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前盘点明细内存在包装商品，是否继续!", "提示") != DialogResult.Yes)
                {
                    return;
                }
            }
            ReturnGoodsTraffic objreturn = new ReturnGoodsTraffic();
            // Each row becomes its own master with status "1" and a single detail marked with
            // isDelete "2", posted by its own request inside the wait dialog.
            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                foreach (var item in lstStkSheets)
                {
                    CloudStkSheetMaster objCloudStkSheetMaster = new CloudStkSheetMaster();
                    objCloudStkSheetMaster.stkId = item.stkId;  //货位id
                    objCloudStkSheetMaster.id = item.stkSheetId;  //盘点单主键
                    objCloudStkSheetMaster.storeId = StoreId;  //门店id
                    objCloudStkSheetMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;  //门店编码
                    objCloudStkSheetMaster.stkSheetNo = item.sysUpdateTime;  //单号
                    objCloudStkSheetMaster.stkSheethStatus = "1";  //盘点完成

                    ListstkSheetdetails = new List<stkSheetdetails>();
                    stkSheetdetails _stkdetails = new stkSheetdetails();
                    _stkdetails.isDelete = "2"; //修改
                    _stkdetails.id = item.id;
                    List<ItemMaster> lstitem = ItemBLL.getInstance().GetCloubListS(item.itemId);  //查询是否为包装商品
                    _stkdetails.stkItemId = lstitem != null && lstitem.Count > 0 ? lstitem[0].Id : item.itemId;  //stk关联商品id
                    _stkdetails.stkItemCode = lstitem != null && lstitem.Count > 0 ? lstitem[0].ItemCode : item.itemCode;  //stk关联单品条码
                    _stkdetails.stkRefQty = lstitem != null && lstitem.Count > 0 ? DataParse.GetDecimal(lstitem[0].Qty, 4).ToString() : "1";  //stk用于转换的关联数量
                    _stkdetails.stkCountQty = lstitem != null && lstitem.Count > 0 ? DataParse.GetDecimal(DataParse.GetDecimal(item.stkRefQty) * DataParse.GetDecimal(item.countQty), 2).ToString() : DataParse.GetDecimal(DataParse.GetDecimal(_stkdetails.stkRefQty, 4) * DataParse.GetDecimal(item.countQty, 4), 4).ToString();  //stk转换后的数量
                    _stkdetails.selfNum = lstitem != null && lstitem.Count > 0 ? lstitem[0].SelfNum : item.SelfNum; //货号(自定义)
                    _stkdetails.itemCode = item.itemCode;  //商品单品条码
                    _stkdetails.itemId = item.itemId;  //商品ID
                    _stkdetails.ItemType = item.itemType;  //商品类型：1包装商品，2单品
                    _stkdetails.PurchasePrice = item.purchasePrice;//进货价
                    _stkdetails.RetailPrice = item.retailPrice.ToString();//零售价
                    _stkdetails.countQty = DataParse.GetDecimal(item.countQty, 4);  //盘点数量
                    // Adds each row's converted quantity, so CountQty ends as the total across all
                    // rows.
                    CountQty += lstitem != null && lstitem.Count > 0 ? DataParse.GetDecimal(DataParse.GetDecimal(item.stkRefQty, 4) * DataParse.GetDecimal(item.countQty, 4), 4) : DataParse.GetDecimal(DataParse.GetDecimal(_stkdetails.stkRefQty, 4) * DataParse.GetDecimal(item.countQty, 4), 4);
                    ListstkSheetdetails.Add(_stkdetails);
                    objCloudStkSheetMaster.stkSheetdetails = ListstkSheetdetails;
                    // Each row's response overwrites objreturn; the check below keeps the first
                    // failure so that a later success cannot hide it.
                    objreturn = CloudTakeBLL.editposStksheeth(objCloudStkSheetMaster).Data;
                    if (!hasFail && (objreturn == null || string.Compare(objreturn.code, "0", true) != 0))
                    {
                        hasFail = true;
                        failReturn = objreturn;
                    }
                }
                // With rows one and three failing, objreturn ends as row one's response, and its
                // code and message are the ones reported.
                if (hasFail) objreturn = failReturn;
            }, 120, "正在提交盘点数据信息，请稍后...", false, true);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty message from the wait dialog is shown, but the outcome is still decided
            // by objreturn.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            if (objreturn != null && string.Compare(objreturn.code, "0", true) == 0)
            {
                // Unlike btnsheInsert_Click, no success message is shown; setting OK ends the
                // modal form.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                string errcode = objreturn != null ? objreturn.code : string.Empty;
                string errmsg = objreturn != null ? objreturn.msg : string.Empty;
                // The form stays open after a failure. Saving again re-sends every row, including
                // rows that already succeeded.
                DrasaRiaMessageBox.ShowMsg("盘点单提交失败,错误码:" + errcode + ",错误描述:" + errmsg);
                Log.SaveLogByAPI("调用云端API提交盘点编辑接口失败,错误码:" + errcode + ",错误描述:" + errmsg);
            }
        }

        /// <summary>
        /// 返回按钮点击事件
        /// </summary>
        private void btnColse_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvSheetItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter while the grid has focus moves the edit down one row; on the last row it saves
            // instead.
            if (e.KeyChar == '\r') //回车键按下
            {
                int index = (sender as DataGridView).CurrentRow.Index; //判断当前行的序号
                int sum = dgvSheetItem.Rows.Count; //获取dgv总的行数
                // index + 1 is in range only when a next row exists. With three rows, Enter on
                // index 1 moves to index 2, and Enter on index 2 saves.
                if (index + 1 >= 0 && index + 1 < sum)
                {
                    dgvSheetItem.CurrentCell = dgvSheetItem.Rows[index + 1].Cells["countQty"];
                    dgvSheetItem.BeginEdit(true);
                }
                else
                {
                    // Focusing textBox1 takes focus off the grid, ending the current edit so the
                    // last typed quantity is validated before btnSave_Click posts the rows; that
                    // handler does not read its null arguments.
                    textBox1.Focus();
                    btnSave_Click(null, null);
                }
            }
        }
    }
}
