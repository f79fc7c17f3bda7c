/*
 * Builds and submits a price-adjustment order for the current store. Items arrive from the scan
 * box, a search dialog, an import dialog or a chosen goods order. Each path runs
 * RemoveAlreadyAdded and then ChioseBind, which derives old and new prices from the order type,
 * the two price combos, the discount box and chk01. listAdjustPriceDetail is the master list; the
 * grid shows a filtered or sorted List holding the same objects, so grid edits land in the master
 * entries. btnOK_Click sends the list through CloudStockAdjBLL and may execute it the same day.
 * Closing with items offers to write a JSON draft, which the constructor can reload.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 说明：商品调价单
    /// 创建时间：2016/09/20
    /// </summary>
    public partial class FrmCloudAdjustEdit : BaseForm
    {
        /// <summary>
        /// Direction for the next header-click sort. When it is 0, the next click sorts descending
        /// and sets it to 1; when it is 1, the next click sorts ascending and sets it back to 0.
        /// One field serves all sortable columns, so moving to another column continues the toggle
        /// instead of starting fresh.
        /// </summary>
        int SortOrder_;//1倒序 0顺序

        /// <summary>
        /// Key of the selected order type: RP, PP, VIPP, WSP or ALL. It is refreshed from
        /// cmbAdjPType in the constructor, the type-change handler, ChioseBind and cell validation.
        /// It decides which prices btnOK_Click sends, whether gross rate is computed, and which
        /// item price the import dialog treats as the old price.
        /// </summary>
        public string adjustType;

        /// <summary>
        /// 调价单主表实体
        /// </summary>
        public AdjustPriceHMaster AdjustPriceHMaster { get; set; }

        /// <summary>
        /// 调价门店表实体
        /// </summary>
        public AdjustPriceStoreMaster AdjustPriceStoreMaster { get; set; }

        /// <summary>
        /// 调价单调整商品实体
        /// </summary>
        public AdjustPriceDetailMaster AdjustPriceDetailMaster { get; set; }

        /// <summary>
        /// 调价单调整商品集合
        /// </summary>
        public List<AdjustPriceDetailMaster> listAdjustPriceDetail { get; set; }

        /// <summary>
        /// 调价单调整商品集合
        /// </summary>
        public List<recordAllocatingDetail> posStockflowdetailList { get; set; }

        /// <summary>
        /// Grid row that gets focus after BindData. Callers reset it to -1 before adding items, and
        /// BindData turns -1 into the last row. RemoveAlreadyAdded overwrites it with the list
        /// position of an item that is already on the order, so scanning an existing item again
        /// jumps to that row instead of adding it.
        /// </summary>
        int index = -1;
        /// <summary>
        /// The draft argument is optional. When it is non-null and has at least one detail line,
        /// its rows are rebuilt through GetOrder; otherwise the form starts empty.
        /// </summary>
        public FrmCloudAdjustEdit(AdjustPriceCommealMaster adjustPriceCommealMaster)
        {
            // Creates the grid, combos and columns, so every later step depends on this running
            // first.
            InitializeComponent();
            InitForm();
            this.dgvPromItem.BorderStyle = BorderStyle.Fixed3D;
            // Creates a fresh header and store entity. The header is marked New because
            // cmbAdjPType_SelectedIndexChanged only reshapes columns and rebuilds rows while the
            // header is in that state.
            this.AdjustPriceHMaster = new AdjustPriceHMaster();
            this.AdjustPriceStoreMaster = new AdjustPriceStoreMaster();
            this.AdjustPriceHMaster.ObjectState = DataState.New;
            // Master list of detail lines, which also keeps lines later marked Destroy. It must
            // exist before any binding, because ChioseBind appends to it and RemoveAlreadyAdded
            // scans it.
            this.listAdjustPriceDetail = new List<AdjustPriceDetailMaster>();
            posStockflowdetailList = new List<recordAllocatingDetail>();
            // The three combos are bound before the draft is loaded and before SelectedValue is
            // read below, because ChioseBind, showAdjustType and the change handlers all read
            // their selected keys. BindAdjPType and BindAdjOldPType also call SetDisplayCloumn,
            // which sets the purchase-price column's visibility as a side effect.
            BindAdjPType();
            BindAdjNewPType();
            BindAdjOldPType();
            if (adjustPriceCommealMaster != null && adjustPriceCommealMaster.listAdjustPriceDetail != null && adjustPriceCommealMaster.listAdjustPriceDetail.Count > 0)
            {
                // Rebuilds the draft's rows through ChioseBind, using the combos' current state
                // and an empty discount box.
                GetOrder(adjustPriceCommealMaster);   
            }
            // The order number is the type key followed by the current time as yyMMddHHmmss, so an
            // RP order gets "RP" plus twelve digits. This runs after GetOrder, so a number loaded
            // from a draft is replaced here.
            this.txtAdjPNo.Text = cmbAdjPType.SelectedValue.ToString() + System.DateTime.Now.ToString("yyMMddHHmmss");
            this.adjustType = this.cmbAdjPType.SelectedValue.ToString();
            // Syncs the new-price and old-price combos to the type; see showAdjustType.
            showAdjustType(adjustType);
            // Copies the INI setting into the check box. When this changes Checked,
            // ckbIsModifyPriceItems_CheckedChanged fires and writes the same value back to the INI
            // file and SysINIData.
            if (SysConfig.GetInstance().SysINIData.IsModifyPriceItems == "1")
            {
                ckbIsModifyPriceItems.Checked = true;
            }
            else
            {
                ckbIsModifyPriceItems.Checked = false;
            }
        }

            #region "初始化窗体"
            /// <summary>
            /// 初始化窗体
            /// </summary>
            private void InitForm()
            {
                // Turns off visual-style headers so the designer's header colors apply. It also
                // replaces the designer's row and alternating-row backgrounds with two light
                // tones.
                this.dgvPromItem.EnableHeadersVisualStyles = false;
                this.dgvPromItem.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
                this.dgvPromItem.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            }
            #endregion
            
        #region 事件

        #region "显示后设置焦点"
        /// <summary>
        /// 显示后设置焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCloudAdjustEdit_Shown(object sender, EventArgs e)
        {
            // Sets the scan box watermark and focus once the form is visible, so barcode input
            // goes straight to txtcode, where the Enter key runs search.
            TextBoxTool.SetWatermark(this.txtcode, "条码/名称/货号/拼音码");
            this.txtcode.Focus();
            // The hint image is optional: pictureBox4 stays blank when Utils.GetFilePath returns
            // an empty string.
            string goods = Utils.GetFilePath("icon/SalesPic/Qg_remark.png");
            if (!string.IsNullOrEmpty(goods))
            {
                pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox4.BackgroundImage = Image.FromFile(goods);
            }
            // The title bar color comes from GetColor and replaces the designer's fixed blue.
            pnlTitle.BackColor = GetColor();

        }
        #endregion

        #region "关闭窗体"
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Close path for the close icon and, through FrmCloudAdjustEdit_KeyDown, for the
            // Escape key. With lines on the order, the user is asked whether to keep a draft: Yes
            // runs Save and then closes, and any other answer closes without writing. With no
            // lines, the form closes at once.
            if (listAdjustPriceDetail != null && listAdjustPriceDetail.Count > 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否保存未完成的单据草稿", "是") != DialogResult.Yes)
                {
                    this.Close();
                }
                else
                {
                    this.Save();
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region "验证数据"
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        public bool verify()
        {
            // Counts grid rows. These come from BindData's filter and exclude lines marked
            // Destroy, so an order whose lines have all been removed fails here with a prompt.
            if (this.dgvPromItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择调价商品");
                return false;
            }
            return true;
        }  
        #endregion

        #region "保存草稿"
        /// <summary>
        /// Writes the current order as a JSON draft to the path returned by
        /// Utils.GetGoodFilePath("Adjust"). A new header gets only the remark, the type and a
        /// status of "0". The detail list is stored as it is, including any lines marked Destroy.
        /// </summary>
        public void Save()
        {
            // Nothing is written when there are no lines, so closing an empty order does not touch
            // any draft file.
            if (listAdjustPriceDetail == null || listAdjustPriceDetail.Count <= 0)
            {
                return;
            }
            this.AdjustPriceHMaster = new AdjustPriceHMaster();
            AdjustPriceCommealMaster adjustPriceCommealMaster = new AdjustPriceCommealMaster();
          
            this.AdjustPriceHMaster.AdjRemark = this.txtRemark.Text;
            this.AdjustPriceHMaster.AdjPType = cmbAdjPType.SelectedValue.ToString();
            this.AdjustPriceHMaster.AdjPStatuts = "0";
            adjustPriceCommealMaster.AdjustPriceHMaster = this.AdjustPriceHMaster;
            adjustPriceCommealMaster.listAdjustPriceDetail = this.listAdjustPriceDetail;
            string path = Utils.GetGoodFilePath("Adjust");
            JsonFile<AdjustPriceCommealMaster> jsonFile = new JsonFile<AdjustPriceCommealMaster>();
            // Save2Exists stores the combined header and list at that path. This is the same
            // AdjustPriceCommealMaster shape that the constructor and GetOrder accept.
            jsonFile.Save2Exists(adjustPriceCommealMaster, path);
        }
        
        #endregion

        #region 加载订单据草稿
        /// <summary>
        /// Restores a draft. The header text and type go back into the controls. Each saved line
        /// then becomes an ItemMaster and passes through ChioseBind, so prices are recomputed from
        /// the current combos and discount rather than copied. NewPrice strings are not set on
        /// these ItemMasters.
        /// </summary>
        public void GetOrder(AdjustPriceCommealMaster stockad)
        {
            if (stockad != null && stockad.listAdjustPriceDetail != null && stockad.listAdjustPriceDetail.Count > 0)
            {
                // The draft's order number is shown first, but the constructor assigns a new
                // number right after GetOrder returns.
                this.txtAdjPNo.Text = stockad.AdjustPriceHMaster.AdjPNo;
                this.txtRemark.Text = stockad.AdjustPriceHMaster.AdjRemark;
                // Setting SelectedValue fires cmbAdjPType_SelectedIndexChanged, which adjusts
                // columns and combos. When GetOrder is called from the constructor, the master
                // list is still empty at this point, so no rows are rebuilt yet.
                this.cmbAdjPType.SelectedValue = stockad.AdjustPriceHMaster.AdjPType;
                List<ItemMaster> lstItemMaster = new List<ItemMaster>();
                foreach (AdjustPriceDetailMaster i in stockad.listAdjustPriceDetail)
                {
                    ItemMaster itemMaster = new ItemMaster();
                    // The saved ItemId becomes the item's Id, and ChioseBind maps it back to
                    // ItemId.
                    itemMaster.Id = i.ItemId;
                    itemMaster.SelfNum = i.SelfNum;
                    itemMaster.Remark = i.Remark;
                    itemMaster.ItemCode = i.ItemCode;
                    itemMaster.ItemName = i.ItemName;
                    itemMaster.UnitName = i.UnitName;
                    itemMaster.CateName = i.CateName;
                    itemMaster.PurchasePrice = i.PurchasePrice;
                    itemMaster.RetailPrice = i.RetailPrice;
                    itemMaster.VipPrice1 = i.VipPrice1;
                    itemMaster.WholePrice1 = i.WholePrice1;
                    // Lines take the current store's id, not an id stored in the draft.
                    itemMaster.StoreId = StoreId;
                    itemMaster.ObjectState = DataState.New;
                    // OrgPrice1 is copied, but ChioseBind recomputes the old price from the type
                    // and the item's prices.
                    itemMaster.OrgPrice1 = i.OrgPrice1;
                    lstItemMaster.Add(itemMaster);
                }
                // Appends the rebuilt lines and rebinds the grid once.
                ChioseBind(lstItemMaster);
            }
        }
        #endregion

        #region "提交数据"
        /// <summary>
        /// 提交数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception while building, sending or executing the order is caught below. It is
            // shown as a save failure and logged with the staff code and order number.
            try
            {
                // An empty grid stops submission and returns the cursor to the scan box.
                if (!verify())
                {
                    txtcode.Focus();
                    return;
                }

                // The user must answer Yes; any other answer aborts without sending anything.
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认调价", "确认", null) != DialogResult.Yes)
                {
                    return;
                }
                // Payload header. The date is the picker's date part formatted as yyyy-MM-dd, and
                // the handling staff come from the logged-in user.
                CloudStockAdjMaster csam = new CloudStockAdjMaster();
                csam.storeId = StoreId;
                csam.adjPDate = this.dtpExpertSendGoodsDate.Value.Date.ToString("yyyy-MM-dd");
                csam.adjPType = this.cmbAdjPType.SelectedValue.ToString();
                csam.adjPNo = this.txtAdjPNo.Text.Trim();
                csam.adjRemark = this.txtRemark.Text.Trim();
                csam.handleBy = StaffId;
                csam.handleByName = StaffName;
                // The order always applies to exactly one store, the current one, used as both
                // storeId and applyStoreId.
                List<adjustPriceStore> lstapstore = new List<adjustPriceStore>();
                adjustPriceStore apstore = new adjustPriceStore();
                apstore.storeId = StoreId;
                apstore.applyStoreId = StoreId;
                lstapstore.Add(apstore);
                List<adjustPriceDetail> lstapdetail = new List<adjustPriceDetail>();
                // Every entry of the master list is mapped, whatever its ObjectState. NewPrice1
                // holds the edited price of the chosen type for single-type orders, and the new
                // retail price for ALL orders.
                foreach (AdjustPriceDetailMaster APD in listAdjustPriceDetail)
                {
                    adjustPriceDetail apd = new adjustPriceDetail();
                    apd.cateName = APD.CateName;
                    // ALL orders send discount "0" together with the purchase, member and
                    // wholesale old and new prices. Other types send discount "100" and only price
                    // 1.
                    if (string.Compare(adjustType, "ALL", true) == 0)
                    {
                        apd.discount = "0";
                        apd.orgPrice2 = APD.OrgPrice2.ToString();
                        apd.orgPrice3 = APD.OrgPrice3.ToString();
                        apd.orgPrice4 = APD.OrgPrice4.ToString();
                        apd.newPrice2 = APD.NewPrice2.ToString();
                        apd.newPrice3 = APD.NewPrice3.ToString();
                        apd.newPrice4 = APD.NewPrice4.ToString();
                    }
                    else
                    {
                        apd.discount = "100";
                    }
                    apd.itemCode = APD.ItemCode;
                    apd.itemName = APD.ItemName;
                    apd.itemId = APD.ItemId;
                    apd.newPrice1 = APD.NewPrice1.ToString();
                    apd.selfNum = APD.SelfNum;
                    apd.storeId = StoreId;
                    apd.orgPrice1 = APD.OrgPrice1.ToString();
                    apd.unitName = APD.UnitName;
                    apd.purchasePrice = APD.PurchasePrice.ToString();
                    apd.remark = APD.Remark;
                    lstapdetail.Add(apd);
                }
                csam.adjustPriceStoreList = lstapstore;
                csam.adjustPriceDetailList = lstapdetail;
                // yunResult is replaced inside the delegate that FrmWaiting runs. The checks below
                // read it only after ShowDialog returns.
                ReturnGoodsTraffic yunResult = new ReturnGoodsTraffic();
                var run = new FrmWaiting(delegate(object objYun, EventArgs args)
                {
                    // Runs the save call inside the waiting dialog and keeps only the reply's
                    // Data.
                    yunResult = CloudStockAdjBLL.addOrEdStockAdj(csam).Data;
                },60, "正在提交调价单据，请稍后...", false, true);
                run.StartPosition = FormStartPosition.CenterScreen;
                run.ShowDialog(this);
                // Any message that FrmWaiting reports is shown before the reply is examined.
                if (!string.IsNullOrEmpty(run.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(run.Message);
                }
                // Code "0" means the order was saved remotely.
                if (yunResult != null && yunResult.code != null && string.Compare(yunResult.code, "0", true) == 0)
                {
                    // Both dates are cut to their date part. Only an order dated on the system's
                    // current day is offered immediate execution; any other date just reports the
                    // saved number.
                    if (TimeCompare(Convert.ToDateTime(this.dtpExpertSendGoodsDate.Value.Date.ToString("yyyy-MM-dd")).Date, Convert.ToDateTime(SysConfig.CurrentDateTimeString).Date) == 0)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("调价单号保存成功,是否生效", "确认生效") == DialogResult.Yes)
                        {
                            // Executes the saved order, passing the data field of the save reply.
                            ReturnGoodsTraffic result = CloudStockAdjBLL.executeAdjustPrice(yunResult.data).Data;
                            if (result != null && result.code != null && string.Compare(result.code, "0", true) == 0)
                            {
                                Log.SaveLogByBusiness(string.Format("调价单号;调价单号生效失败,操作人员:{0}; 调价单信息:{1}", StaffCode,Newtonsoft.Json.JsonConvert.SerializeObject(csam)));
                                // After the remote execute returns code "0", TakeChain applies the
                                // new prices locally for this type and the store's TradeType.
                                var returnResult = AdjustPriceCommealBLL.GetInstance().TakeChain(this.listAdjustPriceDetail, csam.adjPType, SysConfig.GetInstance().G_StoreInfo.TradeType);
                                if (returnResult.IsSuccess)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("调价单号:[{0}]已生效", this.txtAdjPNo.Text));
                                    Log.SaveLogByBusiness(string.Format("调价单号;调价单号生效成功,操作人员:{0};单号:{1}", StaffCode, this.txtAdjPNo.Text));
                                    // When the local update succeeds, the item cache is reloaded
                                    // so later lookups see the new prices.
                                    SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(new string[]{SysConfig.GetInstance().HideCateIds});
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("调价单号:[{0}]生效失败", this.txtAdjPNo.Text));
                                    Log.SaveLogByBusiness(string.Format("调价单号;调价单号生效失败,操作人员:{0}; 单号:{1}", StaffCode, this.txtAdjPNo.Text));
                                }
                            }
                            else
                            {
                                // Reached when the remote execute does not return code "0". The
                                // data that gets logged comes from the save reply.
                                DrasaRiaMessageBox.ShowMsg("调价单据保存失败");
                                Log.SaveLogByError(string.Format("调价单据失败,错误码：{0}", yunResult.data));
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("调价单号保存[" + this.txtAdjPNo.Text + "]成功");
                    }
                    // Set for every saved order, whether or not it was executed. For a form shown
                    // with ShowDialog, this closes it with OK.
                    this.DialogResult = DialogResult.OK;
                }
                else if (yunResult != null && yunResult.code != null && string.Compare(yunResult.code, "1", true) == 0)
                {
                    // Code "1" is a rejected save: the reply data is logged and the reply message
                    // is shown.
                    Log.SaveLogByError(string.Format("调价单据失败,错误码：{0}", yunResult.data));
                    if (string.Compare(yunResult.code, "27000", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("调价单据保存失败,错误描述:" + yunResult.data);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(yunResult.msg);
                    }
                }
                else
                {
                    // Any other reply, including one without a code, is reported as a general save
                    // failure.
                    DrasaRiaMessageBox.ShowMsg("调价单据保存失败");
                }
            }
            catch (Exception er)
            {
                DrasaRiaMessageBox.ShowMsg("调价单号保存失败");
                Log.SaveLogByError(string.Format("调价单;调价单保存失败 操作人员:{0}; 调价单号:{1},错误码:{2}", StaffCode, this.txtAdjPNo.Text, er.ToString()));
            }
        }
       
        #endregion

    #region "选择进货商品"
    /// <summary>
    /// 选择进货商品
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOption_Click(object sender, EventArgs e)
    {
        // Resets the focus row so BindData focuses the last row, unless RemoveAlreadyAdded finds a
        // duplicate.
        index = -1;

        // Opens the item search, pre-filled with the scan text and passing "AD".
        FrmSearchItem frm = new FrmSearchItem(txtcode.Text.Trim(), string.Empty, "AD", string.Empty, this);
        frm.StartPosition = FormStartPosition.CenterParent;
        frm.ShowDialog();
        if (frm.DialogResult == DialogResult.OK)
        {
            List<ItemMaster> lstItemMaster = frm.ReturnItemList;
            //移除重复的商品
            RemoveAlreadyAdded(lstItemMaster, listAdjustPriceDetail);
            // Only items not already on the order are appended; a duplicate just moves focus to
            // its existing row.
            ChioseBind(lstItemMaster);
            // With continuous scanning (chb02) off, the cursor jumps into the new-price cell of
            // the focused row so a price can be typed. With it on, focus returns to the scan box
            // for the next code.
            if (this.chb02.Checked == false)
            {
                if (dgvPromItem.Rows.Count > 0)
                {
                    dgvPromItem.CurrentCell = dgvPromItem.Rows[index].Cells["NewPrice1"];
                    dgvPromItem.BeginEdit(true);
                }
            }
            else
            {
                txtcode.Focus();
            }
        }
    }
    #endregion
    /// <summary>
    /// 移除已在调价单中的商品
    /// </summary>
    /// <param name="listItem">搜索到的商品集合</param>
    /// <param name="listAdjustPriceDetail">绑定的集合</param>
    public void RemoveAlreadyAdded(List<ItemMaster> listItem, List<AdjustPriceDetailMaster> listAdjustPriceDetail)
    {
        // Walks the picked items from the end, so RemoveAt never shifts an item that has not been
        // checked yet. Codes match ignoring case. Example: picked [A, B] against an order holding
        // [B]. At j=1, B is found at position 0, index is set to 0 and B is removed, leaving [A].
        // Duplicates inside the picked list are not removed. When several picked items are already
        // present, index ends on the one found last, which is the earliest in the picked list.
        for (int j = listItem.Count - 1; j >= 0; j--)
        {
            ItemMaster stItem = listItem[j];
            for (int h = 0; h < listAdjustPriceDetail.Count; h++)
            {
                AdjustPriceDetailMaster st = listAdjustPriceDetail[h];
                if (string.Compare(stItem.ItemCode, st.ItemCode, true) == 0)
                {
                    index = listAdjustPriceDetail.IndexOf(st);
                    listItem.RemoveAt(j);
                    break;
                }
            }
        }

    }
    /// <summary>
    /// Turns each ItemMaster into a new detail line, appends it to the master list and rebinds once
    /// at the end. Price 1 is the order type's price. Prices 2 to 4 are purchase, member and
    /// wholesale, and each starts equal to the item's current value. A non-empty discount box
    /// scales prices. An empty box uses the import strings NewPrice to NewPrice4 when present, and
    /// otherwise the old prices. The AdjustPriceDetailMaster property ends up pointing at the last
    /// line added.
    /// </summary>
    public void ChioseBind(List<ItemMaster> listItem)
    {
        // The discount is a percentage: "90" gives 0.9, and an empty box gives 1.
        decimal zhekou = !string.IsNullOrEmpty(this.txtDiscount.Text.Trim()) ? DataParse.GetDecimal(this.txtDiscount.Text) / 100 : 1;
        // Old-price key (RetailPrice, PurchasePrice, VipPrice1 or WholePrice1), read once for all
        // items.
        string Val = this.cmbOldPrice.SelectedValue.ToString();
        adjustType = this.cmbAdjPType.SelectedValue.ToString();
        for (int i = 0; listItem != null && i < listItem.Count; i++)
        {
            ItemMaster item = listItem[i];
            this.AdjustPriceDetailMaster = new AdjustPriceDetailMaster();
            AdjustPriceDetailMaster.ItemId = item.Id;
            AdjustPriceDetailMaster.ItemCode = item.ItemCode;
            AdjustPriceDetailMaster.ItemName = item.ItemName;
            AdjustPriceDetailMaster.UnitName = item.UnitName;
            AdjustPriceDetailMaster.CateName = item.CateName;
            AdjustPriceDetailMaster.StoreId = StoreId;
            AdjustPriceDetailMaster.PurchasePrice = item.PurchasePrice;
            AdjustPriceDetailMaster.RetailPrice = item.RetailPrice;
            AdjustPriceDetailMaster.VipPrice1 = item.VipPrice1;
            AdjustPriceDetailMaster.WholePrice1 = item.WholePrice1;
            AdjustPriceDetailMaster.ObjectState = DataState.New;
            AdjustPriceDetailMaster.OrgPrice2 = item.PurchasePrice;
            AdjustPriceDetailMaster.OrgPrice3 = item.VipPrice1;
            AdjustPriceDetailMaster.OrgPrice4 = item.WholePrice1;
            AdjustPriceDetailMaster.NewPrice2 = item.PurchasePrice;
            AdjustPriceDetailMaster.NewPrice3 = item.VipPrice1;
            AdjustPriceDetailMaster.NewPrice4 = item.WholePrice1;
            AdjustPriceDetailMaster.Remark = item.Remark;
            // ALL orders: price 1 is always the retail price, and the gross-rate column stays
            // hidden.
            if (string.Compare(adjustType, "ALL", true) == 0)
            {
                this.dgvPromItem.Columns[16].Visible = false;
                AdjustPriceDetailMaster.OrgPrice1 = item.RetailPrice;
                // Default for ALL orders is retail times the discount; 10 at 80% gives 8. The
                // switch below replaces this only when the old-price key is RetailPrice.
                AdjustPriceDetailMaster.NewPrice1 = AdjustPriceDetailMaster.OrgPrice1 * zhekou;
                string newVal = this.cmbNewPrice.SelectedValue.ToString();
                if (!string.IsNullOrEmpty(this.txtDiscount.Text.Trim()))
                {
                    // In ALL mode, the old-price key picks which new price is written: RetailPrice
                    // to NewPrice1, PurchasePrice to NewPrice2, VipPrice1 to NewPrice3,
                    // WholePrice1 to NewPrice4. The new-price key picks the base: with chk01
                    // ticked, the base is the price it names; unticked, it is the target's own old
                    // price. Example: old key VipPrice1, new key RP, ticked, retail 20, discount
                    // 90 gives NewPrice3 = 18.
                    switch (Val)
                    {
                        case "RetailPrice":
                            switch (newVal)
                            {
                                case "RP":
                                    AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.RetailPrice) * zhekou : item.RetailPrice * zhekou;
                                    break;
                                case "PP":
                                    AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.PurchasePrice) * zhekou : item.RetailPrice * zhekou;
                                    break;
                                case "VIPP":
                                    AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.VipPrice1) * zhekou : item.RetailPrice * zhekou;
                                    break;
                                case "WSP":
                                    AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.WholePrice1) * zhekou : item.RetailPrice * zhekou;
                                    break;
                            }
                            break;
                        case "PurchasePrice":
                            switch (newVal)
                            {
                                case "RP":
                                    AdjustPriceDetailMaster.NewPrice2 = chk01.Checked ? DataParse.GetDecimal(item.RetailPrice) * zhekou : item.PurchasePrice * zhekou;
                                    break;
                                case "PP":
                                    AdjustPriceDetailMaster.NewPrice2 = chk01.Checked ? DataParse.GetDecimal(item.PurchasePrice) * zhekou : item.PurchasePrice * zhekou;
                                    break;
                                case "VIPP":
                                    AdjustPriceDetailMaster.NewPrice2 = chk01.Checked ? DataParse.GetDecimal(item.VipPrice1) * zhekou : item.PurchasePrice * zhekou;
                                    break;
                                case "WSP":
                                    AdjustPriceDetailMaster.NewPrice2 = chk01.Checked ? DataParse.GetDecimal(item.WholePrice1) * zhekou : item.PurchasePrice * zhekou;
                                    break;
                            }
                            break;
                        case "VipPrice1":
                            switch (newVal)
                            {
                                case "RP":
                                    AdjustPriceDetailMaster.NewPrice3 = chk01.Checked ? DataParse.GetDecimal(item.RetailPrice) * zhekou : item.VipPrice1 * zhekou;
                                    break;
                                case "PP":
                                    AdjustPriceDetailMaster.NewPrice3 = chk01.Checked ? DataParse.GetDecimal(item.PurchasePrice) * zhekou : item.VipPrice1 * zhekou;
                                    break;
                                case "VIPP":
                                    AdjustPriceDetailMaster.NewPrice3 = chk01.Checked ? DataParse.GetDecimal(item.VipPrice1) * zhekou : item.VipPrice1 * zhekou;
                                    break;
                                case "WSP":
                                    AdjustPriceDetailMaster.NewPrice3 = chk01.Checked ? DataParse.GetDecimal(item.WholePrice1) * zhekou : item.VipPrice1 * zhekou;
                                    break;
                            }
                            break;
                        case "WholePrice1":
                            switch (newVal)
                            {
                                case "RP":
                                    AdjustPriceDetailMaster.NewPrice4 = chk01.Checked ? DataParse.GetDecimal(item.RetailPrice) * zhekou : item.WholePrice1 * zhekou;
                                    break;
                                case "PP":
                                    AdjustPriceDetailMaster.NewPrice4 = chk01.Checked ? DataParse.GetDecimal(item.PurchasePrice) * zhekou : item.WholePrice1 * zhekou;
                                    break;
                                case "VIPP":
                                    AdjustPriceDetailMaster.NewPrice4 = chk01.Checked ? DataParse.GetDecimal(item.VipPrice1) * zhekou : item.WholePrice1 * zhekou;
                                    break;
                                case "WSP":
                                    AdjustPriceDetailMaster.NewPrice4 = chk01.Checked ? DataParse.GetDecimal(item.WholePrice1) * zhekou : item.WholePrice1 * zhekou;
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // No discount: prices read from an import file take priority; otherwise each
                    // new price equals its old price.
                    AdjustPriceDetailMaster.NewPrice1 = !string.IsNullOrEmpty(item.NewPrice) ? DataParse.GetDecimal(item.NewPrice) : AdjustPriceDetailMaster.OrgPrice1;
                    AdjustPriceDetailMaster.NewPrice2 = !string.IsNullOrEmpty(item.NewPrice2) ? DataParse.GetDecimal(item.NewPrice2) : AdjustPriceDetailMaster.OrgPrice2;
                    AdjustPriceDetailMaster.NewPrice3 = !string.IsNullOrEmpty(item.NewPrice3) ? DataParse.GetDecimal(item.NewPrice3) : AdjustPriceDetailMaster.OrgPrice3;
                    AdjustPriceDetailMaster.NewPrice4 = !string.IsNullOrEmpty(item.NewPrice4) ? DataParse.GetDecimal(item.NewPrice4) : AdjustPriceDetailMaster.OrgPrice4;
                }
            }
            else
            {
                // Column 16 is GrossRate in the designer's column order. It is hidden here, and
                // only the RP case below shows it again.
                this.dgvPromItem.Columns[16].Visible = false;
                // Old price for a single-type order: RP uses retail, PP purchase, VIPP member, and
                // any other key wholesale.
                AdjustPriceDetailMaster.OrgPrice1 = string.Compare(adjustType, "RP", true) == 0 ? item.RetailPrice : string.Compare(adjustType, "PP", true) == 0 ? item.PurchasePrice : string.Compare(adjustType, "VIPP", true) == 0 ? item.VipPrice1 : item.WholePrice1;
                // With a discount, ticking chk01 bases the new price on the price the old-price
                // combo names; unticked, it is based on the old price itself. Example: type RP,
                // old key PurchasePrice, ticked, purchase 6, discount 150 gives NewPrice1 = 9.
                // Unticked, it is retail times 1.5.
                if (!string.IsNullOrEmpty(this.txtDiscount.Text.Trim()))
                {
                    switch (Val)
                    {
                        case "RetailPrice":
                            AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.RetailPrice) * zhekou : AdjustPriceDetailMaster.OrgPrice1 * zhekou;
                            break;
                        case "PurchasePrice":
                            AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.PurchasePrice) * zhekou : AdjustPriceDetailMaster.OrgPrice1 * zhekou;
                            break;
                        case "VipPrice1":
                            AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.VipPrice1) * zhekou : AdjustPriceDetailMaster.OrgPrice1 * zhekou;
                            break;
                        case "WholePrice1":
                            AdjustPriceDetailMaster.NewPrice1 = chk01.Checked ? DataParse.GetDecimal(item.WholePrice1) * zhekou : AdjustPriceDetailMaster.OrgPrice1 * zhekou;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    AdjustPriceDetailMaster.NewPrice1 = !string.IsNullOrEmpty(item.NewPrice) ? DataParse.GetDecimal(item.NewPrice) : AdjustPriceDetailMaster.OrgPrice1;
                }
                // RP orders show gross rate = (new - purchase) / new, rounded to two places and
                // then scaled to a percent. New 9 and purchase 6 give 0.33, shown as 33.00%. A new
                // price of zero or less gives 0, which avoids dividing by zero.
                if (string.Compare(adjustType, "RP", true) == 0)
                {
                    this.dgvPromItem.Columns[16].Visible = true;
                    decimal gd = AdjustPriceDetailMaster.NewPrice1 <= 0 ? 0 : (DataParse.GetDecimal(AdjustPriceDetailMaster.NewPrice1) - DataParse.GetDecimal(AdjustPriceDetailMaster.PurchasePrice)) / DataParse.GetDecimal(AdjustPriceDetailMaster.NewPrice1);
                    gd = Math.Round(gd, 2) * 100;
                    AdjustPriceDetailMaster.GrossRate = gd.ToString() + "%";
                }
            }
            AdjustPriceDetailMaster.SelfNum = item.SelfNum;
            // Appended, not merged: callers run RemoveAlreadyAdded first so item codes stay
            // unique.
            listAdjustPriceDetail.Add(AdjustPriceDetailMaster);
        }
        // One rebind covers the whole batch.
        BindData();
    }
    #region "绑定表格数据"
    /// <summary>
    /// 绑定表格数据
    /// </summary>
    private void BindData()
    {
        // Any failure is swallowed, including an empty grid where Rows[-1] is out of range, so
        // callers do not need to check for rows.
        try
        {
            
            int seq = 1;
            // Line numbers run from 1 over the whole master list, including lines marked Destroy,
            // so visible numbers can have gaps after a removal.
            listAdjustPriceDetail.ForEach(delegate(AdjustPriceDetailMaster p) { p.LineNo = seq++; });
            // The grid binds a new filtered List of the same objects. Lines marked Destroy stay in
            // the master list but are not shown. The handlers that cast DataSource to a List rely
            // on it being a List.
            this.dgvPromItem.DataSource = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; });
            // -1 means the last visible row; any other kept value points at that row.
            index = index < 0 ? dgvPromItem.Rows.Count - 1 : index;
            this.dgvPromItem.CurrentCell = dgvPromItem.Rows[index].Cells[0];
        }
        catch
        {
        }
    }
    #endregion
    #endregion

    #region 将类别信息绑定到控件
    /// <summary>
    /// 调价单
    /// </summary>
    public void BindAdjPType()
    {
        // These type keys are what the rest of the form compares against. PP and ALL are offered
        // only when SetDisplayCloumn grants purchase-price access. It is asked twice, and each
        // call also sets the purchase-price column's visibility.
        var list = new List<DictionaryEntry>();
        list.Add(new DictionaryEntry("RP", "销售价"));
        if (SetDisplayCloumn())
        {
            list.Add(new DictionaryEntry("PP", "进货价"));
        }
        list.Add(new DictionaryEntry("VIPP", "会员价"));
        list.Add(new DictionaryEntry("WSP", "批发价"));
        if (SetDisplayCloumn())
        {
            list.Add(new DictionaryEntry("ALL", "所有价"));
        }
        // RP is first in the list, so it is the default type.
        this.cmbAdjPType.DataSource = list;
        this.cmbAdjPType.ValueMember = "key";
        this.cmbAdjPType.DisplayMember = "value";
    }
    #region"绑定新价格类型"
    /// <summary>
    /// 绑定新价格类型
    /// </summary>
    public void BindAdjNewPType()
    {
        // All four target keys are always listed, whatever the user's purchase-price access.
        // showAdjustType leaves this combo enabled only in ALL mode.
        var list = new List<DictionaryEntry>();
        list.Add(new DictionaryEntry("RP", "新销售价"));
        list.Add(new DictionaryEntry("PP", "新进货价"));
        list.Add(new DictionaryEntry("VIPP", "新会员价"));
        list.Add(new DictionaryEntry("WSP", "新批发价"));
        this.cmbNewPrice.DataSource = list;
        this.cmbNewPrice.ValueMember = "key";
        this.cmbNewPrice.DisplayMember = "value";
    }

    #endregion
    #region"绑定旧价格类型"

    /// <summary>
    /// 绑定旧价格类型
    /// </summary>
    public void BindAdjOldPType()
    {
        // Old-price keys are item property names, matched by ChioseBind and
        // txtDiscount_TextChanged. PurchasePrice is listed only with purchase-price access.
        var list = new List<DictionaryEntry>();
        list.Add(new DictionaryEntry("RetailPrice", "原销售价"));
        if (SetDisplayCloumn())
        {
            list.Add(new DictionaryEntry("PurchasePrice", "原进货价"));
        }
        list.Add(new DictionaryEntry("VipPrice1", "原会员价"));
        list.Add(new DictionaryEntry("WholePrice1", "原批发价"));
        this.cmbOldPrice.DataSource = list;
        this.cmbOldPrice.ValueMember = "key";
        this.cmbOldPrice.DisplayMember = "value";
    }
    #endregion

    #endregion
    /// <summary>
    /// 调价单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmbAdjPType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the type creates a new order number. For an unsaved order, it also resets the
        // discount, rearranges the columns and recomputes every line with no discount.
        adjustType = this.cmbAdjPType.SelectedValue.ToString();
        showAdjustType(adjustType);
        this.txtAdjPNo.Text = cmbAdjPType.SelectedValue.ToString() + System.DateTime.Now.ToString("yyMMddHHmmss");
        // Fixed at 1, so rebuilt lines get a new price equal to the old price.
        decimal zhekou = 1;
        // Only a header still in state New is reshaped; the constructor sets that state.
        if (this.AdjustPriceHMaster.ObjectState == DataState.New)
        {
            // Clearing the box fires txtDiscount_TextChanged, which rewrites the grid's new prices
            // at 100% before the lines are rebuilt below.
            this.txtDiscount.Text = string.Empty;
            this.dgvPromItem.Columns[16].Visible = false;
            // Columns by designer index: 8 and 9 are old and new price 1; 10 to 15 are the old and
            // new purchase, member and wholesale prices; 16 is gross rate. ALL shows 10 to 15 and
            // relabels 8 and 9 as retail; other types hide them and restore the general labels.
            if (string.Compare(adjustType, "ALL", true) == 0)
            {
                this.dgvPromItem.Columns[16].Visible = false;
                this.dgvPromItem.Columns[8].HeaderText = "原销售价";
                this.dgvPromItem.Columns[9].HeaderText = "新销售价";
                this.dgvPromItem.Columns[10].Visible = true;
                this.dgvPromItem.Columns[11].Visible = true;
                this.dgvPromItem.Columns[12].Visible = true;
                this.dgvPromItem.Columns[13].Visible = true;
                this.dgvPromItem.Columns[14].Visible = true;
                this.dgvPromItem.Columns[15].Visible = true;
                // The auto-fill option only affects ALL orders, so it is shown only then.
                ckbIsModifyPriceItems.Visible = true;
            }
            else
            {
                this.dgvPromItem.Columns[8].HeaderText = "旧价";
                this.dgvPromItem.Columns[9].HeaderText = "新价";
                this.dgvPromItem.Columns[10].Visible = false;
                this.dgvPromItem.Columns[11].Visible = false;
                this.dgvPromItem.Columns[12].Visible = false;
                this.dgvPromItem.Columns[13].Visible = false;
                this.dgvPromItem.Columns[14].Visible = false;
                this.dgvPromItem.Columns[15].Visible = false;
                ckbIsModifyPriceItems.Visible = false;
            }
            //重新生成单据编号
            this.txtAdjPNo.Text = cmbAdjPType.SelectedValue.ToString() + System.DateTime.Now.ToString("yyMMddHHmmss");
            //循环价格集合
            if (listAdjustPriceDetail != null && listAdjustPriceDetail.Count > 0)
            {
                // Every line, including lines marked Destroy, is rebuilt as a New line from its
                // stored prices. Only the fields copied below are kept, so remark and item number
                // are not carried over.
                List<AdjustPriceDetailMaster> lstAdjustPriceDetail = new List<AdjustPriceDetailMaster>();
                foreach (AdjustPriceDetailMaster item in listAdjustPriceDetail)
                {
                    AdjustPriceDetailMaster = new AdjustPriceDetailMaster();
                    AdjustPriceDetailMaster.ItemId = item.ItemId;
                    AdjustPriceDetailMaster.ItemCode = item.ItemCode;
                    AdjustPriceDetailMaster.ItemName = item.ItemName;
                    AdjustPriceDetailMaster.UnitName = item.UnitName;
                    AdjustPriceDetailMaster.CateName = item.CateName;
                    AdjustPriceDetailMaster.PurchasePrice = item.PurchasePrice;
                    AdjustPriceDetailMaster.RetailPrice = item.RetailPrice;
                    AdjustPriceDetailMaster.VipPrice1 = item.VipPrice1;
                    AdjustPriceDetailMaster.WholePrice1 = item.WholePrice1;
                    AdjustPriceDetailMaster.StoreId = StoreId;
                    AdjustPriceDetailMaster.ObjectState = DataState.New;

                    // ALL: price 1 becomes the retail price, unchanged by the fixed factor.
                    if (string.Compare(adjustType, "ALL", true) == 0)
                    {
                        this.dgvPromItem.Columns[16].Visible = false;
                        AdjustPriceDetailMaster.OrgPrice1 = item.RetailPrice;
                        AdjustPriceDetailMaster.NewPrice1 = AdjustPriceDetailMaster.OrgPrice1 * zhekou;
                    }
                    else
                    {
                        this.dgvPromItem.Columns[16].Visible = false;
                        //没有折扣的 就是新价 = 选中的价格类型
                        AdjustPriceDetailMaster.OrgPrice1 = string.Compare(adjustType, "RP", true) == 0 ? item.RetailPrice : string.Compare(adjustType, "PP", true) == 0 ? item.PurchasePrice : string.Compare(adjustType, "VIPP", true) == 0 ? item.VipPrice1 : item.WholePrice1;
                        AdjustPriceDetailMaster.NewPrice1 = AdjustPriceDetailMaster.OrgPrice1 * zhekou;
                        // Same gross-rate rule as in ChioseBind.
                        if (string.Compare(adjustType, "RP", true) == 0)
                        {
                            this.dgvPromItem.Columns[16].Visible = true;
                            decimal gd = AdjustPriceDetailMaster.NewPrice1 <= 0 ? 0 : (DataParse.GetDecimal(AdjustPriceDetailMaster.NewPrice1) - DataParse.GetDecimal(AdjustPriceDetailMaster.PurchasePrice)) / DataParse.GetDecimal(AdjustPriceDetailMaster.NewPrice1);
                            gd = Math.Round(gd, 2) * 100;
                            AdjustPriceDetailMaster.GrossRate = gd.ToString() + "%";
                        }
                    }

                    // Secondary prices are reset to the item's current values, which discards
                    // earlier edits.
                    AdjustPriceDetailMaster.OrgPrice2 = item.PurchasePrice;
                    AdjustPriceDetailMaster.OrgPrice3 = item.VipPrice1;
                    AdjustPriceDetailMaster.OrgPrice4 = item.WholePrice1;
                    AdjustPriceDetailMaster.NewPrice2 = item.PurchasePrice;
                    AdjustPriceDetailMaster.NewPrice3 = item.VipPrice1;
                    AdjustPriceDetailMaster.NewPrice4 = item.WholePrice1;

                    lstAdjustPriceDetail.Add(AdjustPriceDetailMaster);
                }
                // Empties the old list object before the field switches to the rebuilt list;
                // BindData then shows the new lines.
                this.listAdjustPriceDetail.Clear();
                this.listAdjustPriceDetail = lstAdjustPriceDetail;
                BindData();
            }
        }
    }
    #region "快捷框输入事件"
    private void txtcode_KeyDown(object sender, KeyEventArgs e)
    {
        // Enter in the scan box runs search; other keys are ignored here.
        if (e.KeyCode == Keys.Enter)
        {
            search();
        }
    }
    #endregion
    public void search()
    {
        // Adds items for the scan text using up to three lookups. If GetItemSelectList returns
        // exactly one item, it is added at once. Otherwise GetModelByKeywordOther narrows the text
        // to an item code when it finds exactly one match. It keeps the raw text when it finds
        // none, and leaves the code empty when it finds several. GetItemResultMoudle then resolves
        // that code, and the search dialog opens if more than one item comes back.
        index = -1;
        ResultModel<List<ItemMaster>> result = ItemBLL.getInstance().GetItemSelectList(this.txtcode.Text.Trim(), string.Empty, "No", string.Empty, 1, 1, false, string.Empty, new string[] { "AD", string.Empty });
        // Fast path: it adds the item and clears the text, without the focus step used by the
        // slower path.
        if (result != null && result.Data.Count == 1)
        {
            List<ItemMaster> lstItemMaster = result.Data;
            RemoveAlreadyAdded(lstItemMaster, listAdjustPriceDetail);
            ChioseBind(lstItemMaster);
            this.txtcode.Text = "";
        }
        else
        {
            List<ItemMaster> listItem = ItemBLL.getInstance().GetModelByKeywordOther(this.txtcode.Text.Trim(), null, string.Empty, new string[0]);
            string code = string.Empty;
            if (listItem != null && listItem.Count > 0)
            {
                if (listItem.Count == 1)
                {
                    code = listItem[0].ItemCode;
                }
            }
            else
            {
                code = this.txtcode.Text.Trim();
            }
            List<ItemMaster> lstItemMaster = ItemBLL.getInstance().GetItemResultMoudle(code, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1000000, 1).Data;
            // No match: the text is reported, the box is cleared and focus returns for the next
            // scan.
            if (lstItemMaster == null || lstItemMaster.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + this.txtcode.Text + "该商品是否已停售");
                this.txtcode.Text = "";
                this.txtcode.Focus();
                return;
            }
            if (lstItemMaster != null && lstItemMaster.Count > 1)
            {
                // Several matches: the dialog opens with the raw scan text, not the narrowed code.
                FrmSearchItem frm = new FrmSearchItem(this.txtcode.Text, string.Empty, "AD", string.Empty, this);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    List<ItemMaster> lstSelectItemMaster = frm.ReturnItemList;
                    if (lstSelectItemMaster != null && lstSelectItemMaster.Count > 0)
                    {
                        RemoveAlreadyAdded(lstSelectItemMaster, listAdjustPriceDetail);
                        ChioseBind(lstSelectItemMaster);
                    }
                }
            }
            else if (lstItemMaster != null && lstItemMaster.Count == 1)
            {
                RemoveAlreadyAdded(lstItemMaster, listAdjustPriceDetail);
                ChioseBind(lstItemMaster);
            }
            // Same focus rule as btnOption_Click, controlled by chb02.
            this.txtcode.Text = "";
            if (this.chb02.Checked == false)
            {
                if (dgvPromItem.Rows.Count > 0)
                {
                    dgvPromItem.CurrentCell = dgvPromItem.Rows[index].Cells["NewPrice1"];
                    dgvPromItem.BeginEdit(true);
                }
            }
            else
            {
                txtcode.Focus();
            }
        }
    }

    public void showAdjustType(string AdjuseType)
    {
        // ALL lets the user pick which price the discount targets. Any other type locks the
        // new-price combo to the type and points the old-price combo at the matching item price.
        // When the selection changes, setting cmbNewPrice fires cmbNewPrice_SelectedIndexChanged,
        // which also sets cmbOldPrice, and that handler clears the discount box.
        if (string.Compare(AdjuseType, "ALL", true) == 0)
        {
            this.cmbNewPrice.Enabled = true;
        }
        else
        {
            this.cmbNewPrice.SelectedValue = AdjuseType;
            this.cmbNewPrice.Enabled = false;
            switch (AdjuseType)
            {
                case "RP":
                    this.cmbOldPrice.SelectedValue = "RetailPrice";
                    break;
                case "PP":
                    this.cmbOldPrice.SelectedValue = "PurchasePrice";
                    break;
                case "VIPP":
                    this.cmbOldPrice.SelectedValue = "VipPrice1";
                    break;
                // WSP and any unknown key fall back to the wholesale price.
                default:
                    this.cmbOldPrice.SelectedValue = "WholePrice1";
                    break;
            }
        }
    }
    #region 空格换价
    private void dgvPromItem_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Typing r while a cell is being edited sends focus back to the scan box. Leaving the grid
        // ends the edit, which runs cell validation.
        if (e.KeyChar == 'r' && (((DataGridView)sender).CurrentCell).IsInEditMode)
        {
            this.txtcode.Focus();
            return;
        }
    }
    #endregion

    #region 表格事件
    private void dgvPromItem_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // Only clicks on a data row in the link column bound to Operation remove a line.
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex != -1 && string.Compare(dgvPromItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {
                // The clicked row indexes the list that is currently bound, whether BindData's
                // filtered copy or a sorted one, so the clicked object is found either way.
                List<AdjustPriceDetailMaster> list = (List<AdjustPriceDetailMaster>)this.dgvPromItem.DataSource;
                if (list == null)
                {
                    return;
                }
                // After a removal, focus moves to the last row.
                index = -1;
                AdjustPriceDetailMaster info = list[e.RowIndex];
                //添加数据库原数据
                if (info != null && info.ObjectState == DataState.New)
                {
                    // Lines added in this session are dropped from the master list. Other lines
                    // are kept and marked Destroy, so BindData hides them.
                    listAdjustPriceDetail.Remove(info);
                    info.ObjectState = DataState.Old;
                }
                else
                {
                    info.ObjectState = DataState.Destroy;
                }
                // Rebinding renumbers the lines and returns them to insertion order if the grid
                // had been sorted.
                BindData();
            }
        }
        catch
        {
        }
    }


    #endregion
    /// <summary>
    /// Checks the four editable price columns before a cell edit is committed. Setting e.Cancel
    /// keeps the cell in edit mode until the value is corrected.
    /// </summary>
    private void dgvPromItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
        // Everything below, including the input-language switch, runs inside a catch that discards
        // errors, so an exception here lets the edit commit.
        try
        {
            //将系统输入法切换到"英文输入法"
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                //根据"美式键盘"的语言布局信息切换到英文输入法
                if (lang.LayoutName == "中文(简体) - 美式键盘")
                {
                    // The first installed layout with exactly this name becomes the current input
                    // language; when none matches, input stays as it is.
                    InputLanguage.CurrentInputLanguage = lang;
                    break;
                }
            }
            // Only real cells are checked; header positions are -1.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView ctrl = (DataGridView)sender;

                List<AdjustPriceDetailMaster> lstItem = (List<AdjustPriceDetailMaster>)this.dgvPromItem.DataSource;
                AdjustPriceDetailMaster info = lstItem[e.RowIndex];
                ctrl.Rows[e.RowIndex].ErrorText = "";
                if (string.Compare(ctrl.Columns[e.ColumnIndex].Name, "NewPrice1", true) == 0)
                {
                    // Empty text is refused. Any text that parses after DataParse.ToDBC and is not
                    // negative is accepted, so zero passes.
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("调价金额不能为空", new object[0]), "调价金额");
                        e.Cancel = true;
                        return;
                    }

                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string itemCode = e.FormattedValue.ToString();
                        decimal qty = 0;
                        if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out qty))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]调价金额是无效数字(检查是否为中文数字).", itemCode), "调价金额");
                            e.Cancel = true;
                            return;
                        }
                        if (qty < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]调价金额必须大于0.", itemCode), "调价金额");
                            e.Cancel = true;
                            return;
                        }
                        
                        // Writes the parsed decimal back into the cell, so the bound line gets a
                        // number rather than the typed text.
                        this.dgvPromItem.Rows[e.RowIndex].Cells["NewPrice1"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));

                        // Gross rate for RP orders uses the typed price and the row's purchase
                        // price, as in ChioseBind. Typing 12 against a purchase price of 9 gives
                        // 0.25, shown as 25.00%.
                        if (string.Compare(adjustType, "RP", true) == 0)
                        {
                            this.dgvPromItem.Columns[16].Visible = true;
                            decimal gd = qty <= 0 ? 0 : (DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString())) - DataParse.GetDecimal(this.dgvPromItem.Rows[e.RowIndex].Cells["PurchasePrice"].Value.ToString())) / DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                            gd = Math.Round(gd, 2) * 100;
                            this.dgvPromItem.Rows[e.RowIndex].Cells["GrossRate"].Value = gd.ToString() + "%";
                        }

                        //所有价调价时将调成功后的零售价绑定对应的会员价与批发价
                        adjustType = this.cmbAdjPType.SelectedValue.ToString();
                        // For ALL orders with the auto-fill setting on, the new retail price is
                        // copied into the new member and wholesale prices; typing 12 sets both to
                        // 12.
                        if (string.Compare(adjustType, "ALL", true) == 0 && SysConfig.GetInstance().SysINIData.IsModifyPriceItems == "1")
                        {
                            this.dgvPromItem.Rows[e.RowIndex].Cells["NewPrice3"].Value = qty;
                            this.dgvPromItem.Rows[e.RowIndex].Cells["NewPrice4"].Value = qty;
                        }
                    }
                }

                // The other three price columns get the same checks for empty text, number format
                // and sign, but no write-back or side effects; the binding commits their values.
                if (string.Compare(ctrl.Columns[e.ColumnIndex].Name, "NewPrice2", true) == 0)
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("新进货价不能为空", new object[0]), "新进货价");
                        e.Cancel = true;
                        return;
                    }

                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string itemCode = e.FormattedValue.ToString();

                        decimal qty = 0;
                        if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out qty))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]新进货价是无效数字(检查是否为中文数字).", itemCode), "新进货价");
                            e.Cancel = true;
                            return;
                        }
                        if (qty < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]新进货价必须大于0.", itemCode), "新进货价");
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                if (string.Compare(ctrl.Columns[e.ColumnIndex].Name, "NewPrice3", true) == 0)
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("新会员价不能为空", new object[0]), "新会员价");
                        e.Cancel = true;
                        return;
                    }

                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string itemCode = e.FormattedValue.ToString();

                        decimal qty = 0;
                        if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out qty))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]新会员价是无效数字(检查是否为中文数字).", itemCode), "新会员价");
                            e.Cancel = true;
                            return;
                        }
                        if (qty < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]新会员价必须大于0.", itemCode), "新会员价");
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                if (string.Compare(ctrl.Columns[e.ColumnIndex].Name, "NewPrice4", true) == 0)
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("新批发价不能为空", new object[0]), "新批发价");
                        e.Cancel = true;
                        return;
                    }

                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string itemCode = e.FormattedValue.ToString();

                        decimal qty = 0;
                        if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out qty))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]新批发价是无效数字(检查是否为中文数字).", itemCode), "新批发价");
                            e.Cancel = true;
                            return;
                        }
                        if (qty < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]新批发价必须大于0.", itemCode), "新批发价");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// An empty handler stops the grid from showing its default error dialog when a cell value
    /// cannot be converted or committed.
    /// </summary>
    private void dgvPromItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {

    }
    /// <summary>
    /// Recomputes new prices for every grid row whenever the discount text changes, including when
    /// other handlers clear it. The new-price combo picks which column is written. The old-price
    /// combo and chk01 pick the base: ticked uses the price the old-price combo names, unticked
    /// uses the target's own current price. Prices are read from the row's cells, including the
    /// hidden RetailPrice, VipPrice1 and WholePrice1 columns. Any exception ends the loop silently.
    /// </summary>
    private void txtDiscount_TextChanged(object sender, EventArgs e)
    {
        try
        {
            decimal zk = 0.0M;
            string discount = this.txtDiscount.Text.Trim();
            if (!string.IsNullOrEmpty(discount) && !string.IsNullOrEmpty(discount))
            {
                decimal parseResult = 0.00M;
                // Text that is not a plain decimal, or is negative, is reported, and the grid is
                // left unchanged.
                if ((!string.IsNullOrEmpty(discount) && !Decimal.TryParse(discount, out parseResult)) || (parseResult < 0))
                {
                    DrasaRiaMessageBox.ShowMsg("价格折扣格式错误(检查是否为中文数字)");
                    this.txtDiscount.Focus();
                    return;
                }
                // Zero is refused separately, so only positive discounts reach the loop.
                if (DataParse.GetDecimal(discount) <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("价格折扣必须大于0");
                    this.txtDiscount.Focus();
                    return;
                }
            }
            // Converts the percent to a factor. Empty text counts as 100, so clearing the box
            // resets rows to their base price; "85" gives 0.85.
            zk = (string.IsNullOrEmpty(discount) ? 100 : DataParse.GetDecimal(discount)) / 100;
            string nVal = this.cmbNewPrice.SelectedValue.ToString();
            string val = this.cmbAdjPType.SelectedValue.ToString();
            string Val = this.cmbOldPrice.SelectedValue.ToString();
            for (int i = 0; i < this.dgvPromItem.Rows.Count; i++)
            {
                decimal newPrice1 = 0;
                decimal oldPrice1 = DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["OrgPrice1"].Value.ToString());
                decimal PurchasePrice = DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["PurchasePrice"].Value.ToString());
                decimal RetailPrice = DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["RetailPrice"].Value.ToString());
                decimal VipPrice1 = DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["VipPrice1"].Value.ToString());
                decimal WholePrice1 = DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["WholePrice1"].Value.ToString());
                decimal newPrice11 = 0;
                decimal newPrice21 = 0;
                decimal newPrice31 = 0;
                // Single-type orders: the target price is also copied into NewPrice1, the column
                // btnOK_Click sends. Example: type VIPP (so new key VIPP and old key VipPrice1),
                // member price 20, discount 90: NewPrice3 and NewPrice1 both become 18.
                if (string.Compare(val, "ALL", true) != 0)
                {
                    switch (nVal)
                    {
                        case "RP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    // When the base and the target are the same kind of price,
                                    // both chk01 branches give the same result.
                                    newPrice1 = chk01.Checked ? RetailPrice * zk : RetailPrice * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice1 = chk01.Checked ? PurchasePrice * zk : RetailPrice * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice1 = chk01.Checked ? VipPrice1 * zk : RetailPrice * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice1 = chk01.Checked ? WholePrice1 * zk : RetailPrice * zk;
                                    break;
                            }
                            this.dgvPromItem.Rows[i].Cells["NewPrice1"].Value = newPrice1;
                            break;
                        case "PP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    newPrice11 = chk01.Checked ? RetailPrice * zk : PurchasePrice * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice11 = chk01.Checked ? PurchasePrice * zk : PurchasePrice * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice11 = chk01.Checked ? VipPrice1 * zk : PurchasePrice * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice11 = chk01.Checked ? WholePrice1 * zk : PurchasePrice * zk;
                                    break;
                            }
                            newPrice1 = newPrice11;
                            this.dgvPromItem.Rows[i].Cells["NewPrice2"].Value = newPrice11;
                            break;
                        case "VIPP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    newPrice21 = chk01.Checked ? RetailPrice * zk : VipPrice1 * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice21 = chk01.Checked ? PurchasePrice * zk : VipPrice1 * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice21 = chk01.Checked ? VipPrice1 * zk : VipPrice1 * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice21 = chk01.Checked ? WholePrice1 * zk : VipPrice1 * zk;
                                    break;
                            }
                            newPrice1 = newPrice21;
                            this.dgvPromItem.Rows[i].Cells["NewPrice3"].Value = newPrice21;
                            break;
                        case "WSP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    newPrice31 = chk01.Checked ? RetailPrice * zk : WholePrice1 * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice31 = chk01.Checked ? PurchasePrice * zk : WholePrice1 * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice31 = chk01.Checked ? VipPrice1 * zk : WholePrice1 * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice31 = chk01.Checked ? WholePrice1 * zk : WholePrice1 * zk;
                                    break;
                            }
                            newPrice1 = newPrice31;
                            this.dgvPromItem.Rows[i].Cells["NewPrice4"].Value = newPrice31;
                            break;
                        default:
                            break;
                    }
                    // newPrice1 already holds the target's computed value, so NewPrice1 always
                    // ends up equal to it.
                    this.dgvPromItem.Rows[i].Cells["NewPrice1"].Value = newPrice1;
                    // RP orders refresh gross rate with the same formula as ChioseBind.
                    if (string.Compare(val, "RP", true) == 0)
                    {
                        decimal gd = DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["NewPrice1"].Value.ToString()) <= 0 ? 0 : (DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["NewPrice1"].Value.ToString()) - DataParse.GetDecimal(PurchasePrice)) / DataParse.GetDecimal(this.dgvPromItem.Rows[i].Cells["NewPrice1"].Value.ToString());
                        gd = Math.Round(gd, 2) * 100;
                        this.dgvPromItem.Rows[i].Cells["GrossRate"].Value = gd.ToString() + "%";
                    }
                }
                else
                {
                    // ALL orders write only the chosen target column and leave the other columns
                    // and gross rate untouched. Example: new key WSP, old key RetailPrice, ticked,
                    // retail 10, discount 80 gives NewPrice4 = 8.
                    switch (nVal)
                    {
                        case "RP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    newPrice1 = chk01.Checked ? RetailPrice * zk : RetailPrice * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice1 = chk01.Checked ? PurchasePrice * zk : RetailPrice * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice1 = chk01.Checked ? VipPrice1 * zk : RetailPrice * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice1 = chk01.Checked ? WholePrice1 * zk : RetailPrice * zk;
                                    break;
                            }
                            this.dgvPromItem.Rows[i].Cells["NewPrice1"].Value = newPrice1;
                            break;
                        case "PP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    newPrice1 = chk01.Checked ? RetailPrice * zk : PurchasePrice * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice1 = chk01.Checked ? PurchasePrice * zk : PurchasePrice * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice1 = chk01.Checked ? VipPrice1 * zk : PurchasePrice * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice1 = chk01.Checked ? WholePrice1 * zk : PurchasePrice * zk;
                                    break;
                            }
                            this.dgvPromItem.Rows[i].Cells["NewPrice2"].Value = newPrice1;
                            break;
                        case "VIPP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    newPrice1 = chk01.Checked ? RetailPrice * zk : VipPrice1 * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice1 = chk01.Checked ? PurchasePrice * zk : VipPrice1 * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice1 = chk01.Checked ? VipPrice1 * zk : VipPrice1 * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice1 = chk01.Checked ? WholePrice1 * zk : VipPrice1 * zk;
                                    break;
                            }
                            this.dgvPromItem.Rows[i].Cells["NewPrice3"].Value = newPrice1;
                            break;
                        case "WSP":
                            switch (Val)
                            {
                                case "RetailPrice":
                                    newPrice1 = chk01.Checked ? RetailPrice * zk : WholePrice1 * zk;
                                    break;
                                case "PurchasePrice":
                                    newPrice1 = chk01.Checked ? PurchasePrice * zk : WholePrice1 * zk;
                                    break;
                                case "VipPrice1":
                                    newPrice1 = chk01.Checked ? VipPrice1 * zk : WholePrice1 * zk;
                                    break;
                                case "WholePrice1":
                                    newPrice1 = chk01.Checked ? WholePrice1 * zk : WholePrice1 * zk;
                                    break;
                            }
                            this.dgvPromItem.Rows[i].Cells["NewPrice4"].Value = newPrice1;
                            break;
                        default:
                            break;
                    }
                }

            }
        }
        catch (Exception er)
        {
        }
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
        // The import dialog receives the current type. Each valid row becomes an ItemMaster whose
        // old price follows that type. Its NewPrice strings carry the row's four numbers, which
        // ChioseBind uses when the discount box is empty.
        FrmCloudAdjustImport frmPick = new FrmCloudAdjustImport(adjustType);
        frmPick.StartPosition = FormStartPosition.CenterParent;
        frmPick.ShowDialog();
        if (frmPick.DialogResult == DialogResult.OK)
        {
            List<StockCheckImportRM<ItemMaster>> validRmList = frmPick.validRmList;
            if (validRmList != null && validRmList.Count > 0)
            {
                List<ItemMaster> lstItem = new List<ItemMaster>();
                foreach (StockCheckImportRM<ItemMaster> im in validRmList)
                {
                    ItemMaster itemMaster = new ItemMaster();
                    itemMaster.Id = im.Data.Id;
                    itemMaster.ItemCode = im.Data.ItemCode;
                    itemMaster.ItemName = im.Data.ItemName;
                    itemMaster.UnitName = im.Data.UnitName;
                    itemMaster.CateName = im.Data.CateName;
                    itemMaster.PurchasePrice = im.Data.PurchasePrice;
                    itemMaster.RetailPrice = im.Data.RetailPrice;
                    itemMaster.VipPrice1 = im.Data.VipPrice1;
                    itemMaster.WholePrice1 = im.Data.WholePrice1;
                    itemMaster.StoreId = StoreId;
                    itemMaster.ObjectState = DataState.New;
                    // Same mapping from type to price as in ChioseBind: RP uses retail, PP
                    // purchase, VIPP member, and any other key wholesale.
                    itemMaster.OrgPrice1 = string.Compare(adjustType, "RP", true) == 0 ? im.Data.RetailPrice : string.Compare(adjustType, "PP", true) == 0 ? im.Data.PurchasePrice : string.Compare(adjustType, "VIPP", true) == 0 ? im.Data.VipPrice1 : im.Data.WholePrice1;
                    itemMaster.NewPrice = im.number.ToString();
                    itemMaster.NewPrice2 = im.number2.ToString();
                    itemMaster.NewPrice3 = im.number3.ToString();
                    itemMaster.NewPrice4 = im.number4.ToString();
                    lstItem.Add(itemMaster);
                }
                //移除重复的商品
                RemoveAlreadyAdded(lstItem, listAdjustPriceDetail);
                ChioseBind(lstItem);

                // Unlike the other add paths, focus goes to the last row rather than to index.
                if (this.chb02.Checked == false)
                {
                    if (dgvPromItem.Rows.Count > 0)
                    {
                        dgvPromItem.CurrentCell = dgvPromItem.Rows[dgvPromItem.Rows.Count - 1].Cells["NewPrice1"];
                        dgvPromItem.BeginEdit(true);
                    }
                }
                else
                {
                    txtcode.Focus();
                }
            }
        }
    }

    #region "窗体快捷键"
    /// <summary>
    /// 窗体快捷键
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmCloudAdjustEdit_KeyDown(object sender, KeyEventArgs e)
    {
        // Keyboard shortcuts matching the button captions: Escape closes, F1 submits, F2 opens the
        // search dialog, F8 imports, and F3 loads a goods order.
        if (e.KeyCode == Keys.Escape)
        {
            // Escape takes the same path as the close icon, including the draft prompt.
            pictureBox3_Click(null, e);
        }
        //提交订单
        if (e.KeyCode == Keys.F1)
        {
            // F1 rebinds the grid, which also renumbers the lines, before running the same submit
            // as the OK button.
            this.BindData();
            btnOK_Click(null, e);
        }
        if (e.KeyCode == Keys.F2)
        {
            this.btnOption.PerformClick();
        }
        if (e.KeyCode == Keys.F8)
        {
            btnImport.PerformClick();
        }
        if (e.KeyCode == Keys.F3)
        {
            this.btnreceipts.PerformClick();
        }
    }
    #endregion

    #region "是否显示列"
    // 是否显示列
    private bool SetDisplayCloumn()
    {
        // Decides whether purchase prices may be shown and offered, and sets the PurchasePrice
        // column's visibility as a side effect. The staff's comma-separated CommonCommission must
        // contain the entry "9000": "1000,9000" gives true, "1000" gives false. When the store
        // includes a main store, an entry "9000:x" in SubstorePermmgrList with x other than "1"
        // forces false.
        bool sss = false;
        if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
        {
            foreach (string s in SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(','))
            {
                if (s == "9000")
                {
                    dgvPromItem.Columns["PurchasePrice"].Visible = true;
                    sss = true;
                    break;
                }
                // Entries that do not match reset the result. The break on a match means any
                // matching entry decides the outcome.
                dgvPromItem.Columns["PurchasePrice"].Visible = false;
                sss = false;
            }
        }
        else
        {
            dgvPromItem.Columns["PurchasePrice"].Visible = false;
            sss = false;
        }
        if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
        {
            foreach (string s in SysConfig.GetInstance().SubstorePermmgrList)
            {
                var ss = s.Split(':');
                // Entries are key:value pairs, and only key "9000" is checked.
                if (ss[0] == "9000" && ss[1] != "1")
                {
                    dgvPromItem.Columns["PurchasePrice"].Visible = false;
                    sss = false;
                    break;
                }
            }
        }
        return sss;
    }
    #endregion

    private void cmbOldPrice_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Any change of base clears the discount, and txtDiscount_TextChanged then resets the rows
        // to 100%.
        this.txtDiscount.Text = string.Empty;
    }

    private void cmbNewPrice_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Keeps the old-price combo on the same kind of price as the new-price target; WSP or any
        // other key selects the wholesale price. The resulting change to the old-price combo
        // clears the discount.
        switch (this.cmbNewPrice.SelectedValue.ToString())
        {
            case "RP":
                this.cmbOldPrice.SelectedValue = "RetailPrice";
                break;
            case "PP":
                this.cmbOldPrice.SelectedValue = "PurchasePrice";
                break;
            case "VIPP":
                this.cmbOldPrice.SelectedValue = "VipPrice1";
                break;
            default:
                this.cmbOldPrice.SelectedValue = "WholePrice1";
                break;
        }
    }

    /// <summary>
    /// 比较两个日期是否相同
    /// </summary>
    /// <param name="dateOne">日期变量1</param>
    /// <param name="dateTwo">日期变量2</param>
    /// <returns>相同返回0,否则返回-1</returns>
    public int TimeCompare(DateTime dateOne, DateTime dateTwo)
    {
        // Returns 0 only for identical DateTime values and -1 otherwise, including when the first
        // date is later. btnOK_Click passes date parts, so only the day counts.
        try
        {
            if (System.DateTime.Compare(dateOne, dateTwo) == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        catch
        {
            return -1;
        }

    }

    private void btnreceipts_Click(object sender, EventArgs e)
    {

        // Picks a goods order. When it has at least one detail line, the lines are kept in
        // posStockflowdetailList and loaded through Loads.
        FrmGoodChooseOrder frm = new FrmGoodChooseOrder();
        frm.StartPosition = FormStartPosition.CenterParent;
        frm.ShowDialog();
        if (frm.DialogResult == DialogResult.OK)
        {
            if (frm.posStockflowdetailList != null && frm.posStockflowdetailList.Count > 0)
            {
                posStockflowdetailList = frm.posStockflowdetailList;
                Loads(posStockflowdetailList);
            }
        }
    }

    public void Loads(List<recordAllocatingDetail> posStockflowdetailList)
    {
        // Looks up each line by item code with GetModelTakeByKeywordExtend and skips codes that
        // return no item. The line's remark is copied onto the item, and the result goes through
        // the usual dedupe and ChioseBind.
        List<ItemMaster> lstItem = new List<ItemMaster>();
        foreach (recordAllocatingDetail item in posStockflowdetailList)
        {
            ItemMaster itemMaster = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
            if (itemMaster != null)
            {
                itemMaster.Remark = item.remark;
                lstItem.Add(itemMaster);
            }
        }
        //移除重复的商品
        RemoveAlreadyAdded(lstItem, listAdjustPriceDetail);
        ChioseBind(lstItem);
    }

    private void dgvPromItem_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Sorts the visible lines by one of six columns, alternating direction through SortOrder_.
        // Clicks on other columns leave lstDetail empty, so the grid is unchanged.
        List<AdjustPriceDetailMaster> lstDetail = new List<AdjustPriceDetailMaster>();
        int columnIndex = e.ColumnIndex;
        switch (dgvPromItem.Columns[columnIndex].Name.ToString())
        {
            case "PurchasePrice":
                if (SortOrder_ == 0)
                {
                    SortOrder_ = 1;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderByDescending(p => p.PurchasePrice).ToList();
                }
                else
                {
                    SortOrder_ = 0;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderBy(p => p.PurchasePrice).ToList();
                }
                break;
            case "ItemCode":
                if (SortOrder_ == 0)
                {
                    SortOrder_ = 1;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderByDescending(p => p.ItemCode).ToList();
                }
                else
                {
                    SortOrder_ = 0;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderBy(p => p.ItemCode).ToList();
                }
                break;
            case "ItemName":
                if (SortOrder_ == 0)
                {
                    SortOrder_ = 1;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderByDescending(p => p.ItemName).ToList();
                }
                else
                {
                    SortOrder_ = 0;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderBy(p => p.ItemName).ToList();
                }
                break;
            case "SelfNum":
                if (SortOrder_ == 0)
                {
                    SortOrder_ = 1;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderByDescending(p => p.SelfNum).ToList();
                }
                else
                {
                    SortOrder_ = 0;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderBy(p => p.SelfNum).ToList();
                }
                break;
            case "UnitName":
                if (SortOrder_ == 0)
                {
                    SortOrder_ = 1;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderByDescending(p => p.UnitName).ToList();
                }
                else
                {
                    SortOrder_ = 0;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderBy(p => p.UnitName).ToList();
                }
                break;
            case "cateNameDataGridViewTextBoxColumn":
                if (SortOrder_ == 0)
                {
                    SortOrder_ = 1;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderByDescending(p => p.CateName).ToList();
                }
                else
                {
                    SortOrder_ = 0;
                    lstDetail = listAdjustPriceDetail.FindAll(delegate(AdjustPriceDetailMaster p) { return p.ObjectState != DataState.Destroy; }).OrderBy(p => p.CateName).ToList();
                }
                break;
        }
        // An empty result is not bound. The grid is cleared first so it picks up the new list.
        // Line numbers keep their earlier values, and the next BindData returns the lines to
        // insertion order.
        if (lstDetail != null && lstDetail.Count > 0)
        {
            dgvPromItem.DataSource = null;
            this.dgvPromItem.Refresh();
            dgvPromItem.DataSource = lstDetail;
        }
    }


    /// <summary>
    /// Saves the auto-fill choice to the INI POS section and to the in-memory settings that
    /// dgvPromItem_CellValidating checks for ALL orders.
    /// </summary>
    private void ckbIsModifyPriceItems_CheckedChanged(object sender, EventArgs e)
    {
        INIFile.GetInstance().IniWriteValue("POS", INIType.IsModifyPriceItems, ckbIsModifyPriceItems.Checked ? "1" : "0");
        SysConfig.GetInstance().SysINIData.IsModifyPriceItems = ckbIsModifyPriceItems.Checked ? "1" : "0";
    }

}
}
