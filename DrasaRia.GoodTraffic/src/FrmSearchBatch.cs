/*
 * Lets the user pick stock batches of one item and enter an outbound quantity for each, or shows a
 * read-only list of batches passed in by the caller. The first constructor sets strType to
 * "Select". In that mode the Shown handler loads the item's batches from the server through
 * BindBatch and SelectBatchCode. It then pre-checks the batches from the item's earlier selection
 * and refreshes the totals. The second constructor leaves strType empty, so Shown converts the
 * supplied batchDetail list into grid rows instead. OrgLstBatchItems is the list bound to the grid
 * and is shared by every method. btnOK_Click validates the checked rows, copies them into
 * lstCurrentBatchItem and closes the dialog with OK.
 */
namespace DrasaRia.GoodTraffic
{
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.ItemManageUI;
    using DrasaRia.SysManage;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using DrasaRia.ResultModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmSearchBatch : BaseForm
    {
        /// <summary>
        /// Item id that the Shown handler passes to BindBatch in select mode.
        /// </summary>
        public string SelectItemID { get; set; }  //选择的商品编号id
        
        /// <summary>
        /// 单笔批次集合
        /// </summary>
        public List<ItemBatchMaster> lstCurrentBatchItem { get; set; }

        /// <summary>
        /// 单个商品上一笔录入批次集合
        /// </summary>
        public List<ItemBatchMaster> lstEachBatchItem { get; set; }

        /// <summary>
        /// Rows bound to dgvItem. It starts as an empty list so bathNoItemBata can append to it.
        /// BindBatch may replace it with null when the query returns nothing, and compute guards
        /// against that.
        /// </summary>
        List<ItemBatchMaster> OrgLstBatchItems { get; set; } = new List<ItemBatchMaster>();

        /// <summary>
        /// 出货单详情批次集合
        /// </summary>
        public List<batchDetail> LstreceptionBatch { get; set; }

        /// <summary>
        /// The item whose lstItemBatch seeds lstEachBatchItem with the batches chosen earlier.
        /// </summary>
        public ItemCommealMaster selectBatchitem { get; set; } = new ItemCommealMaster();

        /// <summary>
        /// Non-empty only when the first constructor ran; FrmSearchBatch_Shown uses it to choose
        /// between loading from the server and displaying the passed list.
        /// </summary>
        public string strType = string.Empty;

        /// <summary>
        /// Set by the display constructor; the value "jh", compared ignoring case, selects the
        /// purchase column layout.
        /// </summary>
        public string acctionType = string.Empty;

        /// <summary>
        /// 采购选择批次
        /// </summary>
        /// <param name="strItemId"></param>
        public FrmSearchBatch(string strItemId, ItemCommealMaster selectitem)
        {
            // Must run first, because the lines below look up designer-created columns by name.
            InitializeComponent();

            // A non-empty value routes FrmSearchBatch_Shown to BindBatch and compute.
            strType = "Select";

            dgvItem.Columns["CurrentQty"].Visible = false;

            lstEachBatchItem = new List<ItemBatchMaster>();

            lstCurrentBatchItem = new List<ItemBatchMaster>();

            this.SelectItemID = strItemId;

            this.selectBatchitem = selectitem;

            // Replaces the empty list created above with the item's earlier batches; this may be
            // null, and BatchItemEach stops at once in that case.
            this.lstEachBatchItem = selectitem.lstItemBatch;

            dgvItem.BorderStyle = BorderStyle.Fixed3D;

            dgvItem.EnableHeadersVisualStyles = false;
            // Overrides the designer's row colours with alternating light shades.
            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvItem.RowTemplate.Height = 40;
        }


        /// <summary>
        /// Display-only constructor. The strType parameter hides the field of the same name, so the
        /// value goes into acctionType and the field stays empty, which sends Shown to
        /// bathNoItemBata.
        /// </summary>
        public FrmSearchBatch(List<DrasaRia.API.batchDetail> lstBatch, string strType, string cs)
        {
            InitializeComponent();
            this.acctionType = strType;
            LstreceptionBatch = new List<batchDetail>();
            // The new list is discarded; the form keeps the caller's list reference.
            LstreceptionBatch = lstBatch;

            // Nothing can be selected in this mode, so the select-all box and the OK button are
            // hidden.
            chbChose.Visible = false;
            lblTitle.Text = "批次信息";
            btnOK.Visible = false;

            if (string.Compare(acctionType, "jh", true) == 0)
            {
                ///赠送数量,进货量，总进量
                dgvItem.Columns["salesNum"].HeaderText = "赠送数量";
                dgvItem.Columns["curQty"].HeaderText = "进货量";
                dgvItem.Columns["CurrentQty"].Visible = true;
                dgvItem.Columns["dgvCheckBox"].Visible = false;
            }
            else
            {
                ///赠送数量,库存数据，总进量
                dgvItem.Columns["salesNum"].Visible = false;
                // In the non-"jh" layout only CurrentQty stays visible among the quantity columns,
                // relabelled as an outbound quantity.
                dgvItem.Columns["curQty"].Visible = false;
                dgvItem.Columns["CurrentQty"].Visible = true;
                dgvItem.Columns["CurrentQty"].HeaderText = "出库数量";
                dgvItem.Columns["dgvCheckBox"].Visible = false;

            }

            //总批次数，总库存，已选批次数，出货总数
            lblText.Visible = lblStockCount.Visible = lblCheck.Visible = lblshipment.Visible = false;
            // The totals labels are hidden because Shown calls compute only in select mode, so
            // they would never be filled here.
            label1.Visible = lblChkNum.Visible = lblshipmentNum.Visible = lblBatchCount.Visible = false;

            dgvItem.BorderStyle = BorderStyle.Fixed3D;

            dgvItem.EnableHeadersVisualStyles = false;
            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvItem.RowTemplate.Height = 40;
        }




        /// <summary>
        /// Draws a 1-pixel grey solid border around the form's client rectangle whenever the docked
        /// table panel repaints; any drawing exception is swallowed.
        /// </summary>
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics,
                    this.ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //左边
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //上边 
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//右边
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//底边 
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Walks every grid row and validates only the checked ones. If a quantity is 0 or less, or
        /// larger than curQty, it clears lstCurrentBatchItem, shows a message and returns without a
        /// DialogResult, so the dialog stays open. For example, a row with curQty 10 and salesNum
        /// 12 is rejected. If all rows pass, the matching bound objects are collected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvItem.RowCount; i++)
            {
                // EditedFormattedValue includes a checkbox click that has not yet been committed
                // to the cell value.
                var isSelected = Convert.ToBoolean(dgvItem.Rows[i].Cells["dgvCheckBox"].EditedFormattedValue.ToString());

                if (isSelected)
                {
                    decimal salesNum = DataParse.GetDecimal(dgvItem.Rows[i].Cells["salesNum"].Value.ToString());
                    decimal remainQty = DataParse.GetDecimal(dgvItem.Rows[i].Cells["curQty"].Value.ToString());
                    string batchno = dgvItem.Rows[i].Cells["batchNo"].Value.ToString();
                    string batchId = dgvItem.Rows[i].Cells["id"].Value.ToString();

                    if (salesNum <= 0)
                    {
                        lstCurrentBatchItem.Clear();
                        DrasaRiaMessageBox.ShowMsg(string.Format("批次号[{0}]的出货数量必须大于0", batchno));
                        return;
                    }

                    if (salesNum > remainQty)
                    {
                        lstCurrentBatchItem.Clear();
                        DrasaRiaMessageBox.ShowMsg(string.Format("批次号[{0}]的出货数量大于库存数量", batchno));
                        return;
                    }

                    // Looks up by id in the list bound to the grid, so the added object is the
                    // same instance the grid edited.
                    var selectBatchItem = OrgLstBatchItems.Find(p => p.id == batchId);
                    lstCurrentBatchItem.Add(selectBatchItem);
                }

            }
           
            // Assigning a DialogResult closes the modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Picks one button background image by skin setting (2, 3 or any other value) and applies
        /// it to both OK and Cancel, removing their flat border and back colour.
        /// </summary>
        private void InitForm()
        {
            string strPngPath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                strPngPath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                strPngPath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                strPngPath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            if (!string.IsNullOrEmpty(strPngPath))
            {
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(strPngPath);
                this.btnOK.BackColor = Color.Transparent;

                this.btncancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btncancel.FlatAppearance.BorderSize = 0;
                this.btncancel.BackgroundImage = Image.FromFile(strPngPath);
                this.btncancel.BackColor = Color.Transparent;
            }
        }

      
        /// <summary>
        /// Runs SelectBatchCode inside the FrmWaiting delegate while the wait dialog shows. After
        /// that it numbers the rows, binds them, and calls BatchItemEach to restore the earlier
        /// selection, which in turn calls compute.
        /// </summary>
        public void BindBatch(string ItemId)
        {
            FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                
                this.OrgLstBatchItems = SelectBatchCode(ItemId); ;
            }, 50, "正在查询批次信息,请稍后...", true, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            // The code below relies on OrgLstBatchItems having been set by the delegate by the
            // time this modal call returns.
            fw.ShowDialog();

              dgvItem.RowTemplate.Height = 40;
            int lineNo = 1;
                if (OrgLstBatchItems != null && OrgLstBatchItems.Count > 0)
                {
                    // The post-increment gives the first row 1, so three batches get LineNo 1, 2
                    // and 3.
                    OrgLstBatchItems.ForEach(p => p.LineNo = lineNo++);
                }

                // A null list leaves the grid with no rows.
                dgvItem.DataSource = OrgLstBatchItems;
                
                BatchItemEach();
        }

        /// <summary>
        /// Queries batch stock for this store and item. It returns null if the result is null, the
        /// call failed, data is null, or the list is empty. On failure it also shows the error and
        /// closes the form. Otherwise it parses the JSON string into ItemBatchMaster objects.
        /// </summary>
        public List<ItemBatchMaster> SelectBatchCode(string itemId)
        {
            List<ItemBatchMaster> LstBatchItems = new List<ItemBatchMaster>();
            DrasaRia.ResultModel<ResultItemBatchData> result = null;
            result = DrasaRia.ItemManage.BLL.ItemBLL.PosBatchstock(base.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, itemId);

            if (result == null)
            {
                Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                return null;
            }
            if (result.IsSuccess == false)     //判断是否有获取数据,ErrorMessage
            {
                // The format always puts a CRLF between the two parts, so the string is never
                // empty and the message box appears on every failed call.
                string strErrMsg = string.Format("{0}\r\n{1}", result.ErrorMessage ?? "", result.Data?.msg ?? "");
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(strErrMsg);
                }
                Close();
                return null;
            }
            if (result.Data != null)
            {
                string dataResult = result.Data.data;
                if (dataResult == null)
                {
                    Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                    return null;
                }
                LstBatchItems = new JsonFile<List<ItemBatchMaster>>().GetInstanceByStr(dataResult).ToList();
                if (LstBatchItems == null || LstBatchItems.Count <= 0)
                {
                    Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                    return null;
                }

                // Sorted by createTime ascending, so the oldest batches appear first.
                LstBatchItems = LstBatchItems.OrderBy(p => p.createTime).ToList();
                return LstBatchItems;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Sets the cost-price column visibility and the button skin first, then fills the grid in
        /// the mode chosen by strType.
        /// </summary>
        private void FrmSearchBatch_Shown(object sender, EventArgs e)
        {
            SetDisplayCloumn();
            InitForm();
            if (strType != null && !string.IsNullOrEmpty(strType))
            {
                BindBatch(SelectItemID);
                compute();
            }
            else
            {
                bathNoItemBata(LstreceptionBatch);  
            }
        }


        private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Switches the input language to the installed layout with the given name. Then, for the
        /// salesNum column on a checked row, it rejects an empty value, a non-number after
        /// DataParse.ToDBC, a value of 0 or less, and a value above a positive stock. Setting
        /// e.Cancel keeps focus in the cell. With curQty 5, entering 3 checks the row
        /// automatically. Entering 6 on a checked row is rejected.
        /// </summary>
        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            #region
            try
            {
                var dts = System.Windows.Forms.InputLanguage.InstalledInputLanguages;

                foreach (InputLanguage lang in dts)
                {
                    if (
                        lang.LayoutName == "中文(简体) - 美式键盘"
                      )
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                        break;
                    }
                }

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // This cast works for both binding paths because each assigns a
                    // List<ItemBatchMaster>; any exception is swallowed by the catch below.
                    List<DrasaRia.ItemManage.Entity.ItemBatchMaster> dt = (List<DrasaRia.ItemManage.Entity.ItemBatchMaster>)dgvItem.DataSource;
                    var curSelItem = dt[e.RowIndex];

                    DataGridView dgvDetail = (DataGridView)sender;
                    dgvDetail.Rows[e.RowIndex].ErrorText = "";
                    var isSelected = Convert.ToBoolean(dgvItem.Rows[e.RowIndex].Cells["dgvCheckBox"].EditedFormattedValue.ToString());
                    // The initial value is overwritten by TryParse before it is compared.
                    decimal salesNum = 0.1M;
                    decimal remainQty = DataParse.GetDecimal(dt[e.RowIndex].curQty);
                    decimal outQty;

                    if (string.Compare(dgvDetail.Columns[e.ColumnIndex].Name, "salesNum", true) == 0)
                    {
                        // outQty is parsed without ToDBC; it feeds the messages and the automatic
                        // check below.
                        outQty = DataParse.GetDecimal(e.FormattedValue.ToString());
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()) && isSelected)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("批次号:[{0}]的出货数量不允许为空", curSelItem.batchNo), "出货数量");
                            e.Cancel = true;
                            return;
                        }

                        if ((e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()) && isSelected))
                        {
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out salesNum))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("批次号:[{0}]的出货数量[{1}]是无效数字(检查是否为中文数字).", curSelItem.batchNo, outQty), "出货数量");
                                e.Cancel = true;
                                return;
                            }
                            if (salesNum <= 0.0M)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("批次号:[{0}]的出货数量[{1}]不能小于0.", curSelItem.batchNo, outQty), "出货数量");
                                e.Cancel = true;
                                return;
                            }
                            // When stock is 0 or less the upper limit is not applied here;
                            // btnOK_Click still compares against curQty.
                            if ((salesNum > remainQty) && (remainQty > 0))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("批次号:[{0}]的出货数量[{1}]不能大于库存量[{2}].", curSelItem.batchNo, outQty, remainQty), "出货数量");
                                e.Cancel = true;
                                return;
                            }
                        }

                        // Checks the row whenever the typed amount is positive and within stock,
                        // even if the row was not yet selected.
                        if (outQty > 0.0M && outQty <= remainQty)
                        {
                            this.dgvItem.Rows[e.RowIndex].Cells["dgvCheckBox"].Value = true;
                        }
                    }

                    dgvItem.Refresh();
                    // Recomputes the selected count and the shipment total after every validated
                    // edit.
                    compute();
                }
            }
            catch (System.Exception ex)
            {
            }

            #endregion
        }

        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
 
        }

        #region 批取批次最后一笔入库商品

        /// <summary>
        /// Restores the previous selection. For each grid row whose id appears in lstEachBatchItem,
        /// it checks the row and copies the first match's salesNum into the cell. It then refreshes
        /// the grid and recalculates the totals.
        /// </summary>
        public void BatchItemEach()
        {
            for (int i = 0; i < dgvItem.RowCount; i++)
            {
                if (lstEachBatchItem == null)
                {
                    break;
                }

                var lottery = dgvItem.Rows[i].Cells["batchNo"].Value.ToString();
               

                var SelectBatchId = dgvItem.Rows[i].Cells["id"].Value.ToString();

                var lst = lstEachBatchItem != null && lstEachBatchItem.Count > 0 ? lstEachBatchItem.FindAll(p => p.id == SelectBatchId) : null;
                if (lst != null && lst.Count > 0)
                {
                    dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                    dgvItem.Rows[i].Cells["salesNum"].Value = lst[0].salesNum;
                }
            }

            dgvItem.Refresh();
            compute();
        }

        #endregion
        /// <summary>
        /// The batch count and the total stock use the "N2" format, so 3 batches show as "3.00". It
        /// then counts the checked rows and sums their salesNum; two checked rows with 2 and 1.5
        /// give "2" and "3.5".
        /// </summary>
        public void compute()
        {
            this.lblBatchCount.Text = (OrgLstBatchItems != null) ? OrgLstBatchItems.Count.ToString("N2") : "0";
            this.label1.Text = (OrgLstBatchItems != null) ? OrgLstBatchItems.Sum(p=>p.curQty).ToString("N2") : "0";
            int _batch = 0;
            decimal _Qty = 0.0M;

            for (int i = 0; i < this.dgvItem.RowCount; i++)
            {
                // Reads the edited value so a checkbox that is still being clicked is counted.
                var isSelected = dgvItem.Rows[i].Cells["dgvCheckBox"].EditedFormattedValue.ToString();
                var salesOut = dgvItem.Rows[i].Cells["salesNum"].Value.ToString();
              
                if (Convert.ToBoolean(isSelected))
                {
                    _batch += 1;
                    _Qty += DataParse.GetDecimal(salesOut);
                }

            }
                       
            this.lblChkNum.Text = _batch.ToString();
            this.lblshipmentNum.Text = _Qty.ToString();
        }

        /// <summary>
        /// Sets every row's checkbox to match the select-all box. Only lblChkNum is updated here
        /// (the row count or 0); lblshipmentNum keeps its value until compute next runs.
        /// </summary>
        private void chbChose_CheckedChanged(object sender, EventArgs e)
        {
            int _count = 0;
            if (chbChose.Checked)
            {
                for (int i = 0; i < this.dgvItem.RowCount; i++)
                {
                    this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                    _count++;
                }
            }
            else
            {
                for (int i = 0; i < this.dgvItem.RowCount; i++)
                {
                    this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
                _count = 0;
            }

            this.lblChkNum.Text = _count.ToString();
        }

        /// <summary>
        /// 批次详细进出货
        /// </summary>
        /// <param name="lstbathItem"></param>
        private void bathNoItemBata(List<batchDetail> lstbathItem)
        {
            // Numbers the rows from 1. It maps transQty to curQty and freeQty to salesNum, and
            // sets CurrentQty to their sum, so transQty 10 and freeQty 2 give 12.
            int count = 1;
            if (lstbathItem != null && lstbathItem.Count >0)
            {
                
                foreach (var item in lstbathItem)
                {
                    ItemBatchMaster selectItem = new ItemBatchMaster();

                    selectItem.LineNo = count++;
                    selectItem.batchNo = item.batchNo;

                    selectItem.productionDate = item.productionDate;

                    selectItem.validityDays = DrasaRia.TData.DataParse.GetDecimal(item.validityDays);

                    selectItem.curQty = DrasaRia.TData.DataParse.GetDecimal(item.transQty);

                    selectItem.salesNum = DrasaRia.TData.DataParse.GetDecimal(item.freeQty);

                    selectItem.CurrentQty = selectItem.curQty + selectItem.salesNum;
                
                    OrgLstBatchItems.Add(selectItem);
                }
            }

            // Binds even when nothing was added, leaving the grid empty.
            dgvItem.DataSource = OrgLstBatchItems;
        }

        /// <summary>
        /// 设置成本价列显示
        /// </summary>
        private void SetDisplayCloumn()
        {

            // The cost-price column becomes visible if CommonCommission contains "9000" or if
            // StaffCode is "1001". When the store includes the main store, any SubstorePermmgrList
            // entry "9000:x" with x not "1" hides it again and returns. That later rule overrides
            // both earlier ones.
            bool costPriceVisible = false;
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                foreach (string commoncomm in SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(new char[] { ',' }))
                {
                    // Once "9000" is found, the flag stops later entries in the list from hiding
                    // the column again.
                    if (commoncomm == "9000" && costPriceVisible == false)
                    {
                        dgvItem.Columns["costPrice"].Visible = true;
                        costPriceVisible = true;
                    }
                    if (costPriceVisible == false)
                    {
                        dgvItem.Columns["costPrice"].Visible = false;
                    }
                }
            }
            else
            {
                dgvItem.Columns["costPrice"].Visible = false;
            }

            if (SysConfig.GetInstance().G_LoginStaff.StaffCode == "1001")
            {
                dgvItem.Columns["costPrice"].Visible = true;
            }

            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (string commoncomm in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    // Each entry is expected to have the form "code:value"; index 1 is read
                    // without checking its length.
                    string[] commoncarr = commoncomm.Split(new char[] { ':' });
                    if (commoncarr[0] == "9000" && commoncarr[1] != "1")
                    {
                        dgvItem.Columns["costPrice"].Visible = false;
                        return;
                    }
                }
            }
        }
    }
}
