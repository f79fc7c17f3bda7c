/*
 * Edits one purchase order in a Windows Forms dialog: it starts a new order or loads a stored one,
 * and gathers order lines from barcode entry, an item chooser, a style/colour/size picker and a
 * file import. All lines live in PurchaseDetailList, and each line's ObjectState marks it as
 * added, loaded, changed or deleted. Every change goes through Add, which merges repeated item
 * codes, then ChioseBind, which appends the new lines, then Bind, which numbers the lines and
 * shows the non-deleted ones. After that, compute refreshes the totals. Saving sends the header
 * and all lines to PurchaseCommBLL. Approval is allowed only when the lines still match the
 * snapshot taken at load time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.TControl;
using System.Data.SQLite;
using Newtonsoft.Json;
using DrasaRia.TLog;
using System.Threading;
using DrasaRia.TData;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManageUI;

namespace DrasaRia.StockManageUI
{
    public partial class FrmPurchaseEdit : BaseForm
    {

        /// <summary>
        /// Builds the form for a new, unsaved order; the header starts in the Add state, and
        /// btnSave's Add branch depends on that.
        /// </summary>
        public FrmPurchaseEdit()
        {
            InitializeComponent();

            this.SetGridFormat();
            // The order code is "PO" followed by the current time formatted with the pattern
            // shown; the box is read-only, and btnSave copies it into the header.
            txtPurchaseCode.Text = "PO" + DateTime.Now.ToString("yyMMddHHssmmfff");
            // Id for the new header, generated once here and written to PurchaseHMaster.Id only
            // when the order is first saved.
            strPid = Utils.GuidToStringID();
            // Fills the vendor list before anything reads cmbVendor.Items.
            VendorDate();

            PurchaseHMaster = new PurchaseHMaster();
            PurchaseDetailList = new List<PurchaseDetailMaster>();
            PurchaseHMaster.ObjectState = DataState.Add;
            // Approval is off for a new order, since nothing is stored yet to approve.
            btnChick.Enabled = false;
            // The style-purchase checkbox (chb03) is shown only when the store's TradeType equals
            // "3", ignoring case; if there is no store info it stays hidden.
            if (SysConfig.GetInstance().G_StoreInfo != null && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
                { chb03.Visible = true; }
        }

        /// <summary>
        /// Builds the form for a stored order; the caller passes the header, and InIta loads its
        /// lines.
        /// </summary>
        public FrmPurchaseEdit(PurchaseHMaster purchaseHMaster)
        {
            InitializeComponent();

            if (SysConfig.GetInstance().G_StoreInfo != null && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
                { chb03.Visible = true; }

            this.SetGridFormat();
            // Must run before InIta, because InIta picks the selected vendor out of
            // cmbVendor.Items by Id.
            VendorDate();
            this.PurchaseHMaster = purchaseHMaster;
            this.InIta(purchaseHMaster);

        }
        /// <summary>
        /// Gives the custom grid the four numeric column names and the configured PriceNumber as
        /// its format setting.
        /// </summary>
        private void SetGridFormat()
        {
            this.dgvItemS.CustomGridColumns = new List<string> { "Qty", "FreeQty", "Price", "TTLAmt" };
            this.dgvItemS.CustomFormats = SysConfig.GetInstance().G_BaseParamConfig.PriceNumber.ToString();
        }
        /// <summary>
        /// Header being edited; its ObjectState is Add for a new order, Unchanged after InIta, and
        /// Update once btnSave has taken the update branch.
        /// </summary>
        public PurchaseHMaster PurchaseHMaster { get; set; }

        /// <summary>
        /// Every line of the order, including lines in the Delete state; the grid only shows the
        /// non-deleted ones, through Bind.
        /// </summary>
        public List<PurchaseDetailMaster> PurchaseDetailList { get; set; }

        /// <summary>
        /// Snapshot of the lines as loaded, used by ExChang; it stays null for a new order, which
        /// is safe because ExChang only reads it when the header is Unchanged.
        /// </summary>
        public List<PurchaseDetailMaster> OldPurchaseDetailList { get; set; }

        public decimal PurchaseTTLAmt = 0;

        /// <summary>
        /// New-order id created in the first constructor.
        /// </summary>
        public string strPid;

        /// <summary>
        /// Counts 'r' presses in dgvItemS_KeyPress to alternate between the Price cell and the
        /// barcode box.
        /// </summary>
        private int KeyNumber;

        /// <summary>
        /// When it equals the value tested in FrmPurchaseEdit_Load, the created-time box keeps the
        /// value InIta set instead of showing the current time.
        /// </summary>
        public string actionType = "";

        /// <summary>
        /// Container handed to the save and approve calls; btnSave and Aprroved build a new one
        /// each time.
        /// </summary>
        public PurchaseCommMaster PurchaseCommMaster { get; set; }

        /// <summary>
        /// Full vendor list as loaded by VendorDate; cmbVendor_TextUpdate passes it to the vendor
        /// filter.
        /// </summary>
        List<VendorMaster> listOnit = new List<VendorMaster>();

        /// <summary>
        /// Working vendor list passed with listOnit to VendorComm.VendorFind.
        /// </summary>
        List<VendorMaster> listNew = new List<VendorMaster>();

        /// <summary>
        /// Loads a stored order into the controls; a null header leaves the form empty.
        /// </summary>
        public void InIta(PurchaseHMaster purchaseHMaster)
        {
            if (purchaseHMaster == null) { return; }
            OldPurchaseDetailList = new List<PurchaseDetailMaster>();
            // Locks the form first when the order is already approved (status 1).
            this.End(purchaseHMaster.Status);
            // Unchanged marks an order loaded from storage. ExChang only compares lines for this state,
            // and btnSave takes its update branch for anything not in the Add state.
            purchaseHMaster.ObjectState = DataState.Unchanged;
            txtPurchaseCode.Text = purchaseHMaster.PurchaseCode;
            txtRemark.Text = purchaseHMaster.Remark;
            this.cmbVendor.SelectedItem = cmbVendor.Items.Cast<VendorMaster>().FirstOrDefault(li => li.Id == purchaseHMaster.VendorId);
            // Reads the stored lines for this header, passing PriceNumber as the only element of
            // the int array.
            PurchaseDetailList = PurchaseDetailBLL.GetInstance().GetPurchaseItem(purchaseHMaster.Id, new int[] { SysConfig.GetInstance().G_BaseParamConfig.PriceNumber });
            // A JSON round trip makes new line objects, so later grid edits to PurchaseDetailList
            // do not change the snapshot that ExChang compares against.
            this.OldPurchaseDetailList = JsonConvert.DeserializeObject<List<PurchaseDetailMaster>>(JsonConvert.SerializeObject(this.PurchaseDetailList));
            this.Bind();
            txtCreatedBy.Text = purchaseHMaster.CreatedName;
            txtCreatedTime.Text = Convert.ToDateTime(purchaseHMaster.CreatedTime).ToString("yyyy-MM-dd HH:mm:ss");
            txtAprrovedBy.Text = purchaseHMaster.AprrovedName;
            // The approval time is shown only when one exists; an unapproved order leaves the box
            // empty.
            if (purchaseHMaster.AprrovedTime != null)
            {
                txtAprrovedTime.Text = Convert.ToDateTime(purchaseHMaster.AprrovedTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// Runs after the constructor, so the values set here replace what InIta put in the
        /// created-by box.
        /// </summary>
        private void FrmPurchaseEdit_Load(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(txtcode, "请输入条码或扫条码");

            txtCreatedBy.Text = StaffName;
            if (actionType != "修改")
            {
                txtCreatedTime.Text = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // propertyShow runs before SetDisplayCloumn, so the permission check in
            // SetDisplayCloumn has the last word on PurchasePrice visibility.
            propertyShow();
            SetDisplayCloumn();
        }

        #region 选择商品

        /// <summary>
        /// Adds items picked by the user; with chb03 checked it goes through the style/colour/size
        /// path instead of the item chooser.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {

            if (chb03.Checked)
            {
                clothingSearch();

                // With continuous scanning (chb02) on, focus goes back to the barcode box;
                // otherwise editing starts in the Qty cell of the last row.
                if (chb02.Checked)
                {
                    txtcode.Focus();
                }
                else
                {
                    if (dgvItemS.Rows.Count > 0)
                    {
                        dgvItemS.CurrentCell = dgvItemS.Rows[dgvItemS.Rows.Count - 1].Cells["Qty"];
                        dgvItemS.BeginEdit(true);
                    }
                }
                this.txtcode.Text = string.Empty;
                compute(this.PurchaseDetailList);
                return;
            }

            // The chooser gets the current line list and the typed text as a starting filter.
            FrmChooseItem frm = new FrmChooseItem("S", txtcode.Text);
            frm.PurchaseDetailList = PurchaseDetailList;
            frm.actionType = "采购";
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                List<ItemMaster> itemList = frm.ReturnItemList;
                if (itemList != null && itemList.Count > 0)
                {
                    // Zero quantity makes ChioseBind give each new line a Qty of 1.
                    itemList.ForEach(p => { p.Qty = new decimal(); });
                    // Only non-deleted lines are matched here, so re-picking an item whose line
                    // was deleted creates a new line rather than raising the deleted one.
                    Add(itemList, PurchaseDetailList.FindAll(p => p.ObjectState != DataState.Delete));
                    this.ChioseBind(itemList);
                }
            }
            if (chb02.Checked)
            {
                txtcode.Focus();
            }
            else {
                if (dgvItemS.Rows.Count > 0)
                {
                    dgvItemS.CurrentCell = dgvItemS.Rows[dgvItemS.Rows.Count - 1].Cells["Qty"];
                    dgvItemS.BeginEdit(true);
                }
            }
            this.txtcode.Text = string.Empty;
            compute(this.PurchaseDetailList);
        }

        /// <summary>
        /// Adds items by style (SPU) code from the barcode box; the spulist count decides whether a
        /// chooser is shown first.
        /// </summary>
        public void clothingSearch()
        {
            string spucode = txtcode.Text.Trim();
            List<ItemSpuMaster> spulist = ItemSpuBLL.GetInstance().GetResultMoudle(spucode, string.Empty, string.Empty, 10000, 1).Data;
            // No matching style: show a message, clear the box and stop.
            if (spulist == null || spulist.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + txtcode.Text + "该商品是否已停售");
                txtcode.Text = "";
                txtcode.Focus();
                return;
            }
            // Several styles match: the user picks one, and only the first returned item is used.
            if (spulist != null && spulist.Count > 1)
            {
                FrmChooseItem frm = new FrmChooseItem("clothing", spucode);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    List<ItemMaster> itemList = frm.ReturnItemList;
                    if (itemList != null && itemList.Count > 0)
                    {
                        ItemMaster item = itemList[0];
                        // Items that are not sold by colour and size (IsColorSize "N", ignoring
                        // case) are added as a single line.
                        if (string.Compare(item.IsColorSize, "N", true) == 0)
                        {
                            List<ItemMaster> item2List = new List<ItemMaster>();
                            item2List.Add(itemList[0]);
                            Add(item2List, PurchaseDetailList);
                            this.ChioseBind(item2List);
                        }
                        else
                        {
                            // Reloads the chosen item's style so FrmItemSpuCode can collect per
                            // colour/size quantities and prices.
                            ResultModel<List<ItemSpuMaster>> spumodel = ItemSpuBLL.GetInstance().GetResultMoudle(item.SpuCode, string.Empty, string.Empty, 10000, 1); //根据SPUcode,去获取尺码和色号的采购价格
                            FrmItemSpuCode purchaseItem = new FrmItemSpuCode(spumodel.Data, "采购");
                            purchaseItem.StartPosition = FormStartPosition.CenterParent;
                            purchaseItem.ShowDialog();
                            if (purchaseItem.DialogResult == DialogResult.OK)
                            {
                                List<ItemSpuMaster> itemspulist = spumodel.Data;
                                List<ItemColorSizeMaster> itemcolorsizelist = purchaseItem.ReturnPurchase;
                                List<ItemMaster> reItem = ReturnItem(itemcolorsizelist, itemspulist);
                                Add(reItem, PurchaseDetailList);
                                this.ChioseBind(reItem);
                            }
                        }
                    }
                }
            }
            else if (spulist != null && spulist.Count == 1)
            {
                FrmItemSpuCode purchaseItem = new FrmItemSpuCode(spulist, "采购");
                purchaseItem.StartPosition = FormStartPosition.CenterParent;
                purchaseItem.ShowDialog();
                if (purchaseItem.DialogResult == DialogResult.OK)
                {
                    List<ItemSpuMaster> itemspulist = spulist;
                    List<ItemColorSizeMaster> itemcolorsizelist = purchaseItem.ReturnPurchase;
                    List<ItemMaster> reItem = ReturnItem(itemcolorsizelist, itemspulist);
                    Add(reItem, PurchaseDetailList);
                    this.ChioseBind(reItem);
                }
            }

        }

        /// <summary>
        /// Turns colour/size entries into item records; the colour and size codes are joined onto
        /// the style code to rebuild each item code.
        /// </summary>
        public List<ItemMaster> ReturnItem(List<ItemColorSizeMaster> listColorSize, List<ItemSpuMaster> listSpu)
        {
            List<ItemMaster> item = new List<ItemMaster>();
            List<ItemSpuMaster> spulist = listSpu;
            // Only the first style's plan and code are used, so every entry is treated as
            // belonging to that style.
            string SpuCoe = spulist[0].ColorSizePlan;
            string spucode = spulist[0].SpuCode;
            List<ItemMaster> reitemlist = ItemBLL.getInstance().GetPurchaseItemSpu(spucode);
            foreach (ItemColorSizeMaster listitem in listColorSize)
            {
                ItemMaster items = new ItemMaster();
                // Example: style "T100", colour "01", size "M" gives "T10001M" when the plan is
                // "SCS" (ignoring case) and "T100M01" otherwise.
                string ItemCode = string.Compare(SpuCoe, "SCS", true) == 0 ? spucode + listitem.ColorCode + listitem.SizeCode : spucode + listitem.SizeCode + listitem.ColorCode;
                items = reitemlist.Find(p => p.ItemCode == ItemCode);
                // A combination with no matching item record is skipped without a message.
                if (items == null) { continue; }
                items.SelfNum = items.SelfNum;//商品货号
                // The quantity and price typed in the colour/size form are carried over, so
                // ChioseBind keeps them instead of using 1 or the reference price.
                items.Qty = TData.DataParse.GetDecimal(listitem.PurchaseQty);//商品数量
                items.Price = TData.DataParse.GetDecimal(listitem.PurchasePrice);//商品价格
                if (items != null)
                {
                    item.Add(items);
                }
            }
            return item;
        }


        #region 绑定数据

        public void Bind()
        {
            int seq = 0;
            this.PurchaseDetailList.FindAll(p => p.ObjectState != DataState.Delete).ForEach(p => p.SortNo = ++seq);

            this.purchaseDetailMasterBindingSource.DataSource = this.PurchaseDetailList.FindAll(p => p.ObjectState != DataState.Delete);
        }
        #endregion
        #region 供应商下拉
        /// <summary>
        /// Fills the vendor combo with VendorMaster objects, passing an empty string, 10000 and 1
        /// to the lookup.
        /// </summary>
        public void VendorDate()
        {
            ResultModel<List<VendorMaster>> list = VendorBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            listOnit = list.Data;
            foreach (VendorMaster item in listOnit)
            {
                cmbVendor.Items.Add(item);
            }
            // Items are the objects themselves, so SelectedItem can be cast to VendorMaster in
            // btnSave and matched by Id in InIta.
            cmbVendor.ValueMember = "Id";
            cmbVendor.DisplayMember = "VendorName";

        }
        #endregion
        #region 保存修改采购订单


        /// <summary>
        /// Checks the form, then stamps the header and lines for insert or update, totals the order
        /// and saves it through SavePurchase; after a successful save it offers approval.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled during the save so a second click cannot send the order twice; every
                // exit below re-enables it except the status-conflict return.
                btnSave.Enabled = false;
                if (!this.Verify())
                {
                    btnSave.Enabled = true;
                    return;
                }

                // Every line in the list, Delete-state ones included, must have Qty plus FreeQty
                // above 0; for example Qty 0 with FreeQty 2 passes, but 0 and 0 stops the save.
                foreach (PurchaseDetailMaster item in PurchaseDetailList)
                {
                    int sortno = 0;
                    if (TData.DataParse.GetDecimal(item.Qty + item.FreeQty) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}]采购数量和赠送数量之和必须大于0", item.ItemCode), "商品采购申请");
                        this.dgvItemS.CurrentCell = this.dgvItemS.Rows[sortno].Cells["Qty"];
                        this.dgvItemS.BeginEdit(true);
                        btnSave.Enabled = true;
                        return;
                    }
                    sortno = sortno + 1;
                }
                string VendorCode = string.Empty;
                // Verify has already rejected a null selection, so the cast result is a vendor
                // here.
                VendorMaster vendorDto = (VendorMaster)cmbVendor.SelectedItem;
                VendorCode = vendorDto.VendorCode;

                PurchaseCommMaster = new PurchaseCommMaster();
                // The header state chosen by the constructor or InIta selects the insert or update
                // branch.
                if (this.PurchaseHMaster.ObjectState == DataState.Add)
                {
                    this.PurchaseHMaster.PurchaseCode = txtPurchaseCode.Text.Trim();
                    this.PurchaseHMaster.Id = strPid;
                    this.PurchaseHMaster.StoreId = StoreId;
                    this.PurchaseHMaster.CreatedTime = Utils.CurrentDateTimeToString;
                    this.PurchaseHMaster.CreatedBy = StaffId;
                    this.PurchaseHMaster.Status = 0;
                    this.PurchaseHMaster.PurchaseDate = Utils.CurrentDateToString;
                    this.PurchaseHMaster.StoreCode = this.StoreId;
                    this.PurchaseHMaster.PurchaseType = "PO";
                    this.PurchaseHMaster.DocType = "0";
                    this.PurchaseHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    // In a new order every line gets a fresh id and the creator stamps; Define1
                    // stores the reference purchase price as text.
                    this.PurchaseDetailList.ForEach(p =>
                        {
                            p.Id = Utils.GuidToStringID();
                            p.CreatedBy = StaffId;
                            p.CreatedTime = SysConfig.CurrentDateTimeString;
                            p.StoreId = StoreId;
                            p.StoreCode = StoreId;
                            p.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                            p.Define1 = Convert.ToString(p.PurchasePrice);
                        });
                }
                else
                {
                    // The order keeps the status it was loaded with; SavePurchase updates a header in the Update state.
                    this.PurchaseHMaster.Status = PurchaseHMaster.Status;
                    this.PurchaseHMaster.ObjectState = DataState.Update;
                    this.PurchaseHMaster.LastUpdateBy = StaffId;
                    this.PurchaseHMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    // Because of the else-if, Add-state lines get their creator stamps only when
                    // no line is in the Update state.
                    if (this.PurchaseDetailList.Find(p => p.ObjectState == DataState.Update) != null)
                    {
                        this.PurchaseDetailList.FindAll(p => p.ObjectState == DataState.Update)
                        .ForEach(p => { p.LastUpdateBy = StaffId; p.LastUpdateTime = SysConfig.CurrentDateTimeString; p.Define1 = Convert.ToString(p.PurchasePrice); });
                    }
                    else if (this.PurchaseDetailList.Find(p => p.ObjectState == DataState.Add) != null)
                    {
                        this.PurchaseDetailList.FindAll(p => p.ObjectState == DataState.Add)
                       .ForEach(p => { p.CreatedBy = StaffId; p.CreatedTime = SysConfig.CurrentDateTimeString; p.Define1 = Convert.ToString(p.PurchasePrice); });
                    }

                    // Stops when the stored order already has status 1 or more, so an order
                    // approved elsewhere is not overwritten.
                    if (PurchaseHBLL.GetInstance().CurrentStatus(PurchaseHMaster.PurchaseCode) >= 1)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前单据状态已被修改");
                        return;
                    }
                }
                // Only non-deleted lines count; for example lines with TTLAmt 15 and 12.5 give
                // 27.5.
                PurchaseHMaster.PurchaseTTLAmt = PurchaseDetailList.FindAll(p => p.ObjectState != DataState.Delete).Sum(p => p.TTLAmt);
                this.PurchaseHMaster.Remark = txtRemark.Text.Trim();
                this.PurchaseHMaster.VendorId = vendorDto.Id;
                this.PurchaseHMaster.VendorCode = VendorCode;
                this.PurchaseHMaster.Define1 = "0";
                PurchaseCommMaster.PurchaseHMaster = this.PurchaseHMaster;
                // The whole list is handed over, Delete-state lines included, along with their
                // states.
                PurchaseCommMaster.PurchaseDetailList = this.PurchaseDetailList;

                if (PurchaseCommBLL.GetInstance().SavePurchase(PurchaseCommMaster).IsSuccess)
                {
                    btnSave.Enabled = true;
                    TLog.Log.SaveLogByBusiness(string.Format("商品采购;商品采购编辑成功 操作人员:{0}; 单据号:{1}", StaffName, this.txtPurchaseCode.Text));
                    if (DrasaRiaMessageBox.ShowConfirmMsg("单据号保存成功是否继续审核", "确认") == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Approves straight away with the code just saved.
                        Aprroved(PurchaseHMaster.PurchaseCode);
                    }
                    // MianPushItem runs on a background thread so the form can close without
                    // waiting for it.
                    Thread thread = new Thread(PurchaseCommBLL.GetInstance().MianPushItem) { IsBackground = true };
                    thread.Start();
                    // Setting DialogResult closes the modal form and reports success to the
                    // caller.
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    btnSave.Enabled = true;
                    DrasaRiaMessageBox.ShowMsg("单据保存失败");
                    TLog.Log.SaveLogByError(string.Format("商品采购;商品采购编辑失败;操作人员：{0}，单据号：{1}", StaffName, this.txtPurchaseCode.Text));
                }
            }
            catch (Exception ex)
            {
                btnSave.Enabled = true;
                DrasaRiaMessageBox.ShowMsg("单据保存失败");
                TLog.Log.SaveLogByError(string.Format("商品采购;商品采购编辑失败;操作人员：{0}，单据号：{1},错误号：{2}", StaffName, this.txtPurchaseCode.Text, ex.ToString()));
            }
        }

        #endregion
        #endregion
        #region 草稿单据审核
        /// <summary>
        /// Approves only when ExChang reports no unsaved line changes, asking the user to confirm
        /// first.
        /// </summary>
        private void btnChick_Click(object sender, EventArgs e)
        {
            if (ExChang(this.PurchaseDetailList, this.OldPurchaseDetailList))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认审核", "确认") == System.Windows.Forms.DialogResult.Yes)
                {
                    Aprroved(this.txtPurchaseCode.Text.Trim());
                    // After approval, the same background push as after a save is started.
                    Thread thread = new Thread(PurchaseCommBLL.GetInstance().MianPushItem) { IsBackground = true };
                    thread.Start();
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("采购订单信息发生改变请先保存再审核");
            }
        }
        /// <summary>
        /// 审核
        /// </summary>
        public void Aprroved(string OutInCode)
        {
            // Marks the header approved (status 1, approver, time) and sends it with all its lines
            // to SaveAprroved.
            PurchaseCommMaster = new PurchaseCommMaster();
            this.PurchaseHMaster.AprrovedBy = StaffId;
            this.PurchaseHMaster.AprrovedTime = Utils.CurrentDateTimeToString;
            this.PurchaseHMaster.Status = 1;
            PurchaseCommMaster.PurchaseHMaster = this.PurchaseHMaster;
            PurchaseCommMaster.PurchaseDetailList = this.PurchaseDetailList;
            // A receipt made from an order (TransId) marks that order fully (2) or partly (1) received.
            string docStatus = this.PurchaseHMaster.PurchaseType == DrasaRia.SysManage.Entity.EnumOrder.PR.ToString() && PurchaseDetailList.FindAll(p => p.ObjectState != DataState.Delete).Sum(p => p.Qty) < PurchaseHBLL.GetInstance().Sum(this.PurchaseHMaster.TransCode) ? "1" : "2";
            // Reads the stored status again; an order already at status 1 or more is left alone,
            // and the form stays open.
            if (PurchaseHBLL.GetInstance().CurrentStatus(OutInCode) >= 1)
            {
                DrasaRiaMessageBox.ShowMsg("当前单据状态已被修改");
                return;
            }

            if (PurchaseCommBLL.GetInstance().SaveAprroved(PurchaseCommMaster, this.PurchaseHMaster.TransId, docStatus, null, SysConfig.GetInstance().TradeType.ToString(), false, false).IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("采购订单:" + OutInCode + "审核成功");

                TLog.Log.SaveLogByBusiness(string.Format("商品采购;操作人员：{0}," + "单据审核成功，订单单号：{1}", StaffName, OutInCode));
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("采购订单:" + OutInCode + "审核失败");
                TLog.Log.SaveLogByError(string.Format("商品采购;操作人员：{0}," + "单据审核失败，订单单号：{1}", StaffName, OutInCode));
            }
            // Reached after success or failure, so the form closes and the caller reloads either
            // way.
            base.DialogResult = DialogResult.OK;
        }
        #endregion
        #region 取消
        private void btncal_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 删除商品

        /// <summary>
        /// A click in the link column, found by its DataPropertyName "operation", removes that
        /// line; header clicks (row -1) are ignored.
        /// </summary>
        private void dgvItemS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            if (this.dgvItemS.Columns[e.ColumnIndex].DataPropertyName.ToLower().CompareTo("operation") == 0)
            {
                //Remove
                List<PurchaseDetailMaster> models = (List<PurchaseDetailMaster>)this.purchaseDetailMasterBindingSource.DataSource;
                if (models != null)
                {
                    PurchaseDetailMaster model = models[e.RowIndex];
                    // In a new order the line is simply dropped, since nothing is stored yet.
                    if (PurchaseHMaster.ObjectState == DataState.Add)
                    { PurchaseDetailList.Remove(model); }
                    else
                    {
                        // Lines added since loading are dropped from the list, and their state is
                        // reset on the detached object.
                        if (model != null && model.ObjectState == DataState.Add)
                        {
                            PurchaseDetailList.Remove(model);
                            model.ObjectState = DataState.Unchanged;
                        }
                        else
                        {
                            // Stored lines stay in the list in the Delete state, so the save can
                            // see them while Bind hides them.
                            model.ObjectState = DataState.Delete;
                        }
                    }
                    this.Bind();
                }
                compute(this.PurchaseDetailList);
            }
        }
        /// <summary>
        /// 单元验证
        /// </summary>
        private void dgvItemS_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Switches the input language to the installed layout with the name shown, if
                // there is one, before checking the value.
                foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                {
                    if (lang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                        break;
                    }
                }
                decimal trueqty = 0.00M;
                decimal price = 0.00M;
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // The row index maps into the filtered list bound by Bind.
                    PurchaseDetailMaster model = ((List<PurchaseDetailMaster>)(this.purchaseDetailMasterBindingSource.DataSource))[e.RowIndex];
                    DataGridView dgView = (DataGridView)sender;
                    dgView.Rows[e.RowIndex].ErrorText = "";
                    //数量
                    if (string.Compare(dgView.Columns[e.ColumnIndex].Name, "Qty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("数量不允许为空"), "数量");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string val = e.FormattedValue.ToString();
                            decimal valData = 0.0M;
                            // Text goes through DataParse.ToDBC before parsing, in every branch
                            // below; accepted values run from 0 to 1,000,000 inclusive.
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out valData))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量是无效数字(检查是否为中文数字).", val), "数量");
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                if (valData < 0) { DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量不能小于0.", val), "数量"); e.Cancel = true; return; }
                                if (valData > 1000000) { DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量不能大于100万.", val), "数量"); e.Cancel = true; return; }
                            }
                            trueqty = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            price = DataParse.GetDecimal(this.dgvItemS.Rows[e.RowIndex].Cells["Price"].Value.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            this.dgvItemS.Rows[e.RowIndex].Cells["Qty"].Value = trueqty;
                            // Line total is quantity times the current price; for example Qty 3 at
                            // Price 2.5 gives TTLAmt 7.5.
                            this.dgvItemS.Rows[e.RowIndex].Cells["TTLAmt"].Value = DataParse.GetDecimal(trueqty * price, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                        }
                    }
                    //价格
                    if (string.Compare(dgView.Columns[e.ColumnIndex].Name, "Price", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("价格不允许为空"), "价格");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string val = e.FormattedValue.ToString();
                            decimal valData = 0.00M;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out valData))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格格式有问题(检查是否为中文数字).", val), "价格");
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                if (valData < 0) { DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格不能小于0.", val), "价格"); e.Cancel = true; return; }
                                if (valData > 1000000) { DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格不能大于100万.", val), "价格"); e.Cancel = true; return; }
                            }
                            price = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            trueqty = DataParse.GetDecimal(this.dgvItemS.Rows[e.RowIndex].Cells["Qty"].Value.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            this.dgvItemS.Rows[e.RowIndex].Cells["Price"].Value = price;
                            // Same total rule as for Qty, with the new price: Price 4 with Qty 3
                            // gives 12.
                            this.dgvItemS.Rows[e.RowIndex].Cells["TTLAmt"].Value = DataParse.GetDecimal(price * trueqty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                        }
                    }
                    //赠送数量
                    if (string.Compare(dgView.Columns[e.ColumnIndex].Name, "FreeQty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("赠送数量不允许为空"), "赠送数量");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string val = (DataParse.ToDBC(e.FormattedValue.ToString()));
                            decimal valData = 0.0M;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out valData))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量格式有问题(检查是否为中文数字).", val), "赠送数量");
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                if (valData < 0) { DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量不能为负数.", val), "赠送数量"); e.Cancel = true; return; }
                                if (valData > 1000000) { DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量不能大于100万.", val), "赠送数量"); e.Cancel = true; return; }
                            }
                            // The free quantity is converted using QtyNumber rather than
                            // PriceNumber, and the line total is left unchanged.
                            this.dgvItemS.Rows[e.RowIndex].Cells["FreeQty"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        }
                    }
                    //总金额
                    if (string.Compare(dgView.Columns[e.ColumnIndex].Name, "TTLAmt", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("总金额不允许为空"), "总金额");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string val = e.FormattedValue.ToString();
                            decimal valData = 0.00M;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out valData))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]总金额格式有问题(检查是否为中文数字).", val), "总金额");
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                // No upper limit is checked for the total.
                                if (valData < 0) { DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]总金额不能小于0.", val), "总金额"); e.Cancel = true; return; }
                            }
                            trueqty = DataParse.GetDecimal(this.dgvItemS.Rows[e.RowIndex].Cells["Qty"].Value.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            decimal total = DataParse.GetDecimal(e.FormattedValue.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            // Example: total 100 with Qty 4 gives Price 25. With Qty 0 the
                            // division throws, the empty catch swallows it, and Price, TTLAmt and
                            // the totals stay as they were.
                            decimal newPrice = DataParse.GetDecimal(total / trueqty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            this.dgvItemS.Rows[e.RowIndex].Cells["Price"].Value = newPrice;
                            this.dgvItemS.Rows[e.RowIndex].Cells["TTLAmt"].Value = total;
                        }
                    }
                }
                // Totals are refreshed after every validated cell, including cells in other
                // columns.
                compute(this.PurchaseDetailList);
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
        #region 保存前判断
        /// <summary>
        /// Checks before saving: at least one visible grid row and a selected vendor. The grid
        /// shows only non-deleted lines, so an order whose lines are all deleted fails.
        /// </summary>
        public Boolean Verify()
        {
            if (this.dgvItemS.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品");
                return false;
            }
            if (this.cmbVendor.Items.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无该供应商");
                return false;
            }

            if (this.cmbVendor.SelectedItem == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择供应商");
                return false;
            }
            return true;
        }

        #endregion
        #region 判断单据状态是否审核过
        /// <summary>
        /// Locks the form for an approved order (status 1); any other status leaves the controls as
        /// they are.
        /// </summary>
        public void End(int status)
        {
            if (status == 1)
            {
                this.cmbVendor.Enabled = false;
                this.txtRemark.ReadOnly = true;
                this.txtcode.Enabled = false;
                btnOption.Enabled = false;
                // Hiding the delete link column prevents line removal.
                this.dgvItemS.Columns["operation2"].Visible = false;
                this.dgvItemS.Columns["Qty"].ReadOnly = true;
                this.dgvItemS.Columns["Remark"].ReadOnly = true;
                this.dgvItemS.Columns["Price"].ReadOnly = true;
                this.dgvItemS.Columns["FreeQty"].ReadOnly = true;
                this.btnSave.Enabled = false;
                this.btnChick.Enabled = false;
            }
        }
        #endregion

        #region 扫描条码
        private void txtcode_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Resolves the scanned or typed code to an item and adds it: an existing line goes up by
        /// 1, and a new item gets a line with Qty 1.
        /// </summary>
        public void search()
        {
            // A multi-code lookup maps the scanned text to an ItemCode; if nothing is found the
            // raw text is searched instead.
            ItemMaster itemMaster = ItemBLL.getInstance().GetModelByMultiCode(txtcode.Text.Trim(), string.Empty);
            string itemCode = string.Empty;
            if (itemMaster != null) { itemCode = itemMaster.ItemCode; } else { itemCode = txtcode.Text.Trim(); }

            // Keeps only items whose ItemType is not "S" (ignoring case), whose Status is "0" and
            // whose IsSys is not 1.
            List<ItemMaster> item = ItemBLL.getInstance().GetResultMoudle(itemCode, string.Empty, string.Empty, 100000, 1).Data.FindAll(p => p.ItemType.ToUpper() != "S" && p.Status == "0" && p.IsSys != 1);
            if (item == null || item.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + txtcode.Text + "或该商品是服务商品");
                txtcode.Text = "";
                txtcode.Focus();
                return;
            }
            // Several matches open the chooser filtered by the same text; exactly one match is
            // added directly.
            if (item != null && item.Count > 1)
            {
                FrmChooseItem frm = new FrmChooseItem("S", txtcode.Text);
                frm.PurchaseDetailList = PurchaseDetailList;
                frm.actionType = "采购";
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    List<ItemMaster> itemList = frm.ReturnItemList;
                    if (itemList != null && itemList.Count > 0)
                    {
                        itemList.ForEach(p => { p.Qty = new decimal(); });
                        Add(itemList, PurchaseDetailList);
                        this.ChioseBind(itemList);
                    }
                }
            }
            else if (item != null && item.Count == 1)
            {
                item.ForEach(p => { p.Qty = new decimal(); });
                Add(item, PurchaseDetailList);
                this.ChioseBind(item);
            }
            // Same focus rule as in btnOption_Click: stay in the barcode box for continuous
            // scanning, or else start editing the last row's Qty.
            if (chb02.Checked)
            {
                txtcode.Focus();
            }
            else {
                if (dgvItemS.Rows.Count > 0)
                {
                    dgvItemS.CurrentCell = dgvItemS.Rows[dgvItemS.Rows.Count - 1].Cells["Qty"];
                    dgvItemS.BeginEdit(true);
                }
            }
            this.txtcode.Text = "";
            compute(this.PurchaseDetailList);
        }
        #endregion

        #region  判断改单是否有可无改动
        /// <summary>
        /// Returns true when approval may go ahead without saving first. Only an order still in the
        /// Unchanged state (loaded and not saved since) is compared line by line against the
        /// snapshot; after a save has set Update, or for a new order, it always returns true.
        /// </summary>
        public Boolean ExChang(List<PurchaseDetailMaster> PurchaseDetailList, List<PurchaseDetailMaster> OldPurchaseDetailList)
        {

            if (this.PurchaseHMaster.ObjectState == DataState.Unchanged)
            {
                // Deleting a stored line keeps it in the list, so the counts still match and the
                // state check below catches the change.
                if (PurchaseDetailList.Count != OldPurchaseDetailList.Count)
                {
                    return false;
                }
                for (int i = 0; i < PurchaseDetailList.Count; i++)
                {
                    PurchaseDetailMaster NewPurchaseDetailMaster = PurchaseDetailList[i];
                    // This loop runs once, comparing each line with the snapshot line at the same
                    // index.
                    for (int j = i; j <= i; j++)
                    {
                        PurchaseDetailMaster OldPurchaseDetailMaster = OldPurchaseDetailList[j];
                        // Values are compared as text, so loaded Qty 2 edited to 3 compares "3"
                        // with "2" and returns false; decimals with different scale, such as 2.0
                        // and 2.00, also count as different.
                        if (string.Compare(NewPurchaseDetailMaster.Qty.ToString(), OldPurchaseDetailMaster.Qty.ToString(), true) == 0)
                        {
                            if (string.Compare(NewPurchaseDetailMaster.FreeQty.ToString(), OldPurchaseDetailMaster.FreeQty.ToString(), true) == 0)
                            {
                                if (string.Compare(NewPurchaseDetailMaster.Price.ToString(), OldPurchaseDetailMaster.Price.ToString(), true) == 0)
                                {
                                    if (string.Compare(NewPurchaseDetailMaster.ObjectState.ToString(), OldPurchaseDetailMaster.ObjectState.ToString(), true) == 0)
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region 添加数量
        /// <summary>
        /// Merges items already on the order. Each item whose code matches an existing line
        /// (ignoring case) raises that line's Qty by 1 and is removed from listItem, leaving only
        /// new items for ChioseBind. Example: listItem [A, B] with A already at Qty 2 and Price 5
        /// gives A Qty 3, TTLAmt 15, and listItem [B].
        /// </summary>
        public void Add(List<ItemMaster> listItem, List<PurchaseDetailMaster> PurchaseDetailList)
        {
            // Runs backwards so RemoveAt(i) does not shift entries that are still to be visited.
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                ItemMaster itemDto = listItem[i];
                for (int j = 0; j < PurchaseDetailList.Count; j++)
                {

                    PurchaseDetailMaster PurchaseBean = PurchaseDetailList[j];
                    if (string.Compare(itemDto.ItemCode, PurchaseBean.ItemCode, true) == 0)
                    {
                        // The increment is always 1, whatever quantity the incoming item carries,
                        // imported ones included.
                        PurchaseBean.Qty += 1;
                        PurchaseBean.TTLAmt = DataParse.GetDecimal(PurchaseBean.Qty, 3) * DataParse.GetDecimal(PurchaseBean.Price, 3);
                        listItem.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one Add-state line per item and rebinds the grid.
        /// </summary>
        public void ChioseBind(List<ItemMaster> listItem)
        {
            for (int i = 0; listItem != null && i < listItem.Count; i++)
            {
                ItemMaster item = listItem[i];
                PurchaseDetailMaster detailMaster = new PurchaseDetailMaster();
                detailMaster.ObjectState = DataState.Add;
                detailMaster.ItemCode = item.ItemCode;
                detailMaster.ItemName = item.ItemName;
                string Qty = item.Qty.ToString();
                // A quantity of 0 or less becomes 1; for example the zeroed items from the chooser
                // arrive as Qty 1.
                detailMaster.Qty = Qty != null && !string.IsNullOrEmpty(Qty) && DataParse.GetDecimal(Qty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber) > 0 ? DataParse.GetDecimal(Qty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber) : 1;
                detailMaster.ItemType = item.ItemType;
                detailMaster.PurchasePrice = item.PurchasePrice;
                detailMaster.RetailPrice = item.RetailPrice;
                detailMaster.UnitName = item.UnitName;
                detailMaster.ItemId = item.Id;
                // Falls back to the reference purchase price when no price was entered; for
                // example Price 0 with PurchasePrice 12.5 gives Price 12.5 and, at Qty 1, TTLAmt
                // 12.5.
                detailMaster.Price = item.Price <= 0 ? item.PurchasePrice : item.Price;
                detailMaster.Remark = item.Remark;
                detailMaster.TTLAmt = DataParse.GetDecimal(detailMaster.Qty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber) * DataParse.GetDecimal(detailMaster.Price, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);

                detailMaster.VendorName = item.VendorName;
                detailMaster.CateName = item.CateName;
                detailMaster.BrandName = item.BrandName;
                // This overwrites the ItemName set above, so the colour/size name is what the line
                // shows.
                detailMaster.ItemName = item.ItemNameColorSize;
                // StkQty carries the free quantity here; the import handler puts each row's free
                // amount into it.
                detailMaster.FreeQty = item.StkQty;

                detailMaster.IsMultiPackage = Convert.ToString(item.IsMultiPackage);
                detailMaster.SelfNum = item.SelfNum;
                detailMaster.SpuCode = item.SpuCode;
                detailMaster.ItemType = item.ItemType;

                PurchaseDetailList.Add(detailMaster);
            }
            this.Bind();
        }

        /// <summary>
        /// In edit mode, each 'r' press alternates: with integer division, KeyNumber 1 gives 1/2 ==
        /// 0 and jumps to the last row's Price cell; KeyNumber 2 sends focus to the barcode box and
        /// resets the count.
        /// </summary>
        private void dgvItemS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 'r')
                {
                    KeyNumber++;
                    if ((sender as DataGridView).CurrentCell.IsInEditMode)
                    {

                        if (KeyNumber / 2 == 0)
                        {
                            dgvItemS.CurrentCell = dgvItemS.Rows[dgvItemS.Rows.Count - 1].Cells["Price"];
                            dgvItemS.BeginEdit(true);
                        }
                        else
                        {
                            this.txtcode.Focus();
                            KeyNumber = 0;
                        }
                    }

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Sums the non-deleted lines into the four total labels. The price label shows the plain
        /// sum of unit prices, not an average; for example prices 5 and 12.5 show ¥17.5.
        /// </summary>
        public void compute(List<PurchaseDetailMaster> list)
        {
            try
            {
                decimal qty = 0.000M;
                decimal freeqty = 0.000M;
                decimal totalamt = 0.000M;
                decimal price = 0.000M;
                foreach (PurchaseDetailMaster item in list.FindAll(p => p.ObjectState != DataState.Delete))
                {
                    qty += item.Qty;
                    freeqty += item.FreeQty;
                    totalamt += item.TTLAmt;
                    price += item.Price;
                }
                lblQty.Text = qty.ToString();
                lblFreeQty.Text = freeqty.ToString();
                lblPrice.Text = "¥" + price.ToString();
                lblTTLAmt.Text = "¥" + totalamt.ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Passes the combo, the working list and the full vendor list to the shared vendor filter
        /// on each keystroke, then restores the normal cursor.
        /// </summary>
        private void cmbVendor_TextUpdate(object sender, EventArgs e)
        {
            VendorComm.VendorFind(cmbVendor, listNew, listOnit);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Imports lines from the import dialog, turning each valid row into an ItemMaster before
        /// the usual Add/ChioseBind path.
        /// </summary>
        private void tButton1_Click(object sender, EventArgs e)
        {
            FrmPurchImprot frm = new FrmPurchImprot();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                List<StockCheckImportRM<ItemMaster>> validlist = frm.validRmList;
                if (validlist != null)
                {
                    List<ItemMaster> items = new List<ItemMaster>();
                    foreach (StockCheckImportRM<ItemMaster> item in validlist)
                    {
                        StockCheckImportRM<ItemMaster> StockCheckItem = item;
                        ItemMaster itemDto = new ItemMaster();
                        itemDto.ObjectState = DataState.Add;
                        itemDto.ItemCode = StockCheckItem.Data.ItemCode;
                        itemDto.ItemName = StockCheckItem.Data.ItemName;
                        // The row's quantity, free quantity (through StkQty) and price carry over;
                        // ChioseBind still replaces a quantity of 0 or less with 1.
                        itemDto.Qty = StockCheckItem.number;
                        itemDto.StkQty = StockCheckItem.giveNumber;
                        itemDto.ItemType = StockCheckItem.Data.Type;
                        itemDto.PurchasePrice = StockCheckItem.Data.PurchasePrice;
                        itemDto.RetailPrice = StockCheckItem.Data.RetailPrice;
                        itemDto.UnitName = StockCheckItem.Data.UnitName;
                        itemDto.Id = StockCheckItem.Data.Id;
                        itemDto.Price = StockCheckItem.price;
                        itemDto.Remark = StockCheckItem.Data.Remark;
                        itemDto.VendorName = StockCheckItem.Data.VendorName;
                        itemDto.CateName = StockCheckItem.Data.CateName;
                        itemDto.BrandName = StockCheckItem.Data.BrandName;
                        // Prefers the colour/size name when the imported item has one.
                        itemDto.ItemName = (StockCheckItem.Data.ItemNameColorSize != null && !string.IsNullOrEmpty(StockCheckItem.Data.ItemNameColorSize)) ? StockCheckItem.Data.ItemNameColorSize : StockCheckItem.Data.ItemName;
                        itemDto.SpuCode = StockCheckItem.Data.SpuCode;
                        // This replaces the ItemType set from Data.Type a few lines above.
                        itemDto.ItemType = StockCheckItem.Data.ItemType;
                        items.Add(itemDto);
                    }
                    // Codes already on the order only add 1 to the existing line and are left out
                    // of the new lines.
                    Add(items, PurchaseDetailList);
                    this.ChioseBind(items);
                }
            }
            txtcode.Focus();
        }
        #region 属性值
        /// <summary>
        /// Shows or hides the retail and purchase price columns from the INI settings, and makes
        /// the total column editable only when isRbnreckon is set.
        /// </summary>
        void propertyShow()
        {
            dgvItemS.Columns["RetailPrice"].Visible = SysConfig.GetInstance().SysINIData.ShowRetailPrice;
            dgvItemS.Columns["PurchasePrice"].Visible = SysConfig.GetInstance().SysINIData.ShowPurchasePrice;
            dgvItemS.Columns["TTLAmt"].ReadOnly = !SysConfig.GetInstance().SysINIData.isRbnreckon;
        }
        #endregion

        /// <summary>
        /// Enter (character 13) in the barcode box searches by style when chb03 is checked, or by
        /// item code otherwise.
        /// </summary>
        private void txtcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                if (chb03.Checked)
                {
                    clothingSearch();
                }
                else
                {
                    search();
                }
            }
        }

        /// <summary>
        /// Price columns and labels are shown only when the staff member's comma-separated
        /// CommonCommission list contains "9000". Each other entry hides them, but a later "9000"
        /// shows them again and ends the loop; for example "1,9000" ends shown and "1,2" ends
        /// hidden.
        /// </summary>
        private void SetDisplayCloumn()
        {
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] commissionIds = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(new char[] { ',' });
                foreach (string item in commissionIds)
                {
                    if (item == "9000")
                    {
                        dgvItemS.Columns["PurchasePrice"].Visible = true;
                        dgvItemS.Columns["Price"].Visible = true;
                        dgvItemS.Columns["TTLAmt"].Visible = true;
                        lblText4.Visible = true;
                        this.lblTTLAmt.Visible = true;
                        lblText3.Visible = true;
                        this.lblPrice.Visible = true;
                        break;
                    }
                    else
                    {
                        dgvItemS.Columns["PurchasePrice"].Visible = false;
                        dgvItemS.Columns["Price"].Visible = false;
                        dgvItemS.Columns["TTLAmt"].Visible = false;
                        this.lblText4.Visible = false;
                        this.lblTTLAmt.Visible = false;
                        this.lblText3.Visible = false;
                        this.lblPrice.Visible = false;
                    }
                }
            }
            else
            {
                dgvItemS.Columns["PurchasePrice"].Visible = false;
                dgvItemS.Columns["Price"].Visible = false;
                dgvItemS.Columns["TTLAmt"].Visible = false;
                this.lblText4.Visible = false;
                this.lblTTLAmt.Visible = false;
                this.lblText3.Visible = false;
                this.lblPrice.Visible = false;
            }
        }

        private void dgvItemS_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Exports the grid rows, with the four numeric columns and a count row on ItemCode, adding
        /// a SortNos line-number column and leaving out the link column.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataTable all = new DataTable();
            DataTable dgvtab = new DataTable();
            dgvtab = Utils.GetDgvToTable(dgvItemS, new string[] { "Qty", "FreeQty", "Price", "TTLAmt" });
            all.Merge(dgvtab);
            Utils.SetCountRow(1, 1, all.Rows.Count, all, null, "ItemCode", new string[] { "Qty", "FreeQty", "Price", "TTLAmt" });
            Utils.CountTableAddLineNo(all, "SortNos", 1, 1);

            ExcelRenderXLSX.ExportExcel(all, dgvItemS, new string[] { "", "operation" }, "采购申请明细");
        }

        /// <summary>
        /// Opens the clothing item form when TradeType is "Clothing" (ignoring case), otherwise the
        /// general item form. Afterwards the shared ItemChange flag is cleared, and the order lines
        /// are not touched.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) == 0)
            {
                Form frm = new FrmAddClorthesNew();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (SysConfig.GetInstance().ItemChange == true)
                {
                    SysConfig.GetInstance().ItemChange = false;
                }
            }
            else
            {
                Form frm = new FrmAddItem();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                if (SysConfig.GetInstance().ItemChange == true)
                {
                    SysConfig.GetInstance().ItemChange = false;
                }
            }
        }
    }
}
