/*
 * Edits one price-adjustment sheet: a header, a list of item rows that each carry an old and a new
 * price, and the step that puts the sheet into effect. The parameterless constructor starts a
 * sheet in ADD state; the other constructor takes a stored header, and InBind loads its rows and
 * locks the adjustment type. Items arrive by barcode search, by the chooser dialog or by the
 * import dialog. Each path drops codes already on the sheet through IsOK, then ChioseBind turns
 * the rest into ADD rows priced from the field the adjustment type selects, times the batch
 * discount. listAdjustPriceDetail holds every row, deleted ones included, while BindData binds
 * only the non-deleted rows to the grid. Saving packs header, store record and rows into
 * adjustPriceCommealMaster for SaveAdjust, and approval stamps the header with status "1" and
 * sends the same object to Take, but only when the sheet's date is today.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage;

using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using TextBoxWatermark;
using DrasaRia.SysManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 调价单编辑界面
    /// </summary>
    public partial class FrmAdjustEdit : BaseForm
    {
        #region << Const Define >>
        #endregion

        #region << Tfields >>

        /// <summary>
        ///  调价单主Model
        /// </summary>
        public AdjustPriceHMaster AdjustPriceHMaster { get; set; }

        /// <summary>
        ///  调价单门店数据Model
        /// </summary>
        public AdjustPriceStoreMaster AdjustPriceStoreMaster { get; set; }

        /// <summary>
        /// 调价单提交Model
        /// </summary>
        public AdjustPriceCommealMaster adjustPriceCommealMaster { get; set; }

        /// <summary>
        ///  调价单明细Model
        /// </summary>
        public AdjustPriceDetailMaster AdjustPriceDetailMaster { get; set; }

        /// <summary>
        /// 调价单列表
        /// </summary>
        public List<AdjustPriceDetailMaster> listAdjustPriceDetail { get; set; }

        /// <summary>
        /// 原单据明细
        /// </summary>
        public List<AdjustPriceDetailMaster> OldAdjustPriceDetail { get; set; }

        /// <summary>
        /// Holds the key of the selected adjustment type (RP, PP, VIPP or WSP). It decides which
        /// item price becomes OrgPrice1 and which column name goes into the header's Fields.
        /// </summary>
        public string adjustType;//调价类型

        /// <summary>
        /// The sheet date as loaded by InBind. ExChang checks it against today, so a sheet stored
        /// under another day always counts as changed.
        /// </summary>
        public string OldDate;//单据日期

        /// <summary>
        /// When non-empty, this name is used in place of StaffName as the creator and approver
        /// name.
        /// </summary>
        public string authorizer;//授权人

        #endregion
        #region << 构造函数>>

        /// <summary>
        /// 构造函数（添加状态）
        /// </summary>
        public FrmAdjustEdit()
        {
            InitializeComponent();
            authorizer = strauthorizer;
            // Approval stays off for a new sheet; it is turned on only by InBind for a stored
            // sheet in status "0" dated today, or by the date picker once the sheet is no longer
            // in ADD state.
            btnChick.Enabled = false;
            AdjustPriceHMaster = new AdjustPriceHMaster();
            AdjustPriceStoreMaster = new AdjustPriceStoreMaster();
            adjustPriceCommealMaster = new AdjustPriceCommealMaster();
            // ADD state makes btnSave_Click create ids and the store record, and lets a type
            // change rebuild the rows.
            AdjustPriceHMaster.ObjectState = DataState.ADD;
            listAdjustPriceDetail = new List<AdjustPriceDetailMaster>();
            // The combo must be filled before its SelectedValue is read below. Its first entry is
            // RP, so a new sheet starts as a retail-price adjustment.
            BindAdjPType();
            // The sheet number is the type key followed by a yyMMddHHmmss timestamp. For RP that
            // gives 2 + 12 = 14 characters, within the box's 30-character limit.
            txtAdjPNo.Text = cmbAdjPType.SelectedValue.ToString() +  System.DateTime.Now.ToString("yyMMddHHmmss");
            adjustType = cmbAdjPType.SelectedValue.ToString();
            // The creator name shown is the authorizer when one is set, otherwise the logged-in
            // staff name; btnSave_Click applies the same rule when it stores CreatedBy.
            txtCreatedBy.Text = authorizer != null && !string.IsNullOrEmpty(authorizer) ? authorizer : StaffName;
            txtCreatedTime.Text = SysConfig.CurrentDateTimeString;
        }
        /// <summary>
        /// 构造函数(编辑状态)
        /// </summary>
        /// <param name="adjustPriceHMaster"></param>
        public FrmAdjustEdit(AdjustPriceHMaster adjustPriceHMaster)
        {
            InitializeComponent();
            adjustPriceCommealMaster = new AdjustPriceCommealMaster();
            AdjustPriceHMaster = new AdjustPriceHMaster();
            listAdjustPriceDetail = new List<AdjustPriceDetailMaster>();
            OldAdjustPriceDetail = OldAdjustPriceDetail;
            BindAdjPType();
            // The passed header replaces the empty one created above. InBind then marks it UPDATE,
            // which routes saves through the edit branch of btnSave_Click.
            AdjustPriceHMaster = adjustPriceHMaster;
            InBind(AdjustPriceHMaster);
        }
        #endregion

        #region << Method >>
        /// <summary>
        /// 给界面赋值
        /// </summary>
        /// <param name="adjustPriceHMaster"></param>
        public void InBind(AdjustPriceHMaster adjustPriceHMaster)
        {
            // UPDATE state disables the rebuild in cmbAdjPType_SelectedIndexChanged and makes
            // ExChang actually compare rows.
            AdjustPriceHMaster.ObjectState = DataState.UPDATE;
            txtCreatedBy.Text = adjustPriceHMaster.CreatedBy;
            txtCreatedTime.Text = AdjustPriceHMaster.CreatedTime;
            txtAprrovedBy.Text = AdjustPriceHMaster.ApproedByName;
            txtAprrovedTime.Text = AdjustPriceHMaster.ApproedDate;

            txtAdjPNo.Text = AdjustPriceHMaster.AdjPNo;

            // Selecting by value relies on BindAdjPType having set ValueMember to the key, so
            // AdjPType must be one of the four keys.
            cmbAdjPType.SelectedValue = AdjustPriceHMaster.AdjPType;
            cmbAdjPType.Enabled = false;
            // Status "0" means the sheet has not been put into effect. Only then may its date, its
            // rows (through the delete column) and the save button be used.
            dtpAdjPDate.Enabled = AdjustPriceHMaster.AdjPStatuts == "0" ? true : false;
            dtpAdjPDate.Text = AdjustPriceHMaster.AdjPDate;
            OldDate = AdjustPriceHMaster.AdjPDate;
            txtRemark.Text = AdjustPriceHMaster.AdjRemark;
            adjustType = cmbAdjPType.SelectedValue.ToString();  
            btnSave.Enabled = AdjustPriceHMaster.AdjPStatuts == "0" ? true : false;
            dgvPromItem.Columns["operation"].Visible = AdjustPriceHMaster.AdjPStatuts == "0" ? true : false;
            // Approval needs both status "0" and a sheet date equal to today's date. A sheet dated
            // tomorrow shows with the button disabled until that day.
            btnChick.Enabled = AdjustPriceHMaster.AdjPStatuts == "0" && TimeCompare(Convert.ToDateTime(AdjustPriceHMaster.AdjPDate).Date, Convert.ToDateTime(SysConfig.CurrentDateTimeString).Date) == 0 ? true : false;
            // Maps the type to the price column the approval writes: PP gives PurchasePrice, RP
            // gives RetailPrice, VIPP gives VipPrice1, and any other key, WSP included, gives
            // WholePrice1.
            AdjustPriceHMaster.Fields = string.Compare(adjustType, "PP", true) == 0 ? "PurchasePrice" :
                string.Compare(adjustType, "RP", true) == 0 ? "RetailPrice" : string.Compare(adjustType, "VIPP", true) == 0 ? "VipPrice1" : "WholePrice1";



            // The rows shown and edited in the grid.
            listAdjustPriceDetail = AdjustPriceDetailBLL.GetInstance().GetAdjustPriceDetail(AdjustPriceHMaster.Id, SysConfig.GetInstance().G_StoreInfo.TradeType);
            // A second fetch of the same rows, kept for ExChang, which compares the edited list
            // against it before approval.
            OldAdjustPriceDetail = AdjustPriceDetailBLL.GetInstance().GetAdjustPriceDetail(AdjustPriceHMaster.Id, SysConfig.GetInstance().G_StoreInfo.TradeType);
            BindData();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Verify counts grid rows, and the grid shows only non-deleted rows, so a sheet whose
            // rows are all deleted cannot be saved.
            if (!Verify())
            {
                return;
            }
            // New sheet: every id is created here, and the store record linking the sheet to this
            // store is filled only in this branch.
            if (AdjustPriceHMaster.ObjectState == DataState.ADD)
            {
                AdjustPriceHMaster.Id = Common.Utils.GuidToStringID();
                AdjustPriceHMaster.AdjPNo = txtAdjPNo.Text;
                AdjustPriceHMaster.AdjPType = adjustType;
                AdjustPriceHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                AdjustPriceHMaster.CreatedBy = authorizer != null && !string.IsNullOrEmpty(authorizer) ? authorizer : StaffName;
                // In ADD state every row is new, so each gets a fresh id, creator stamps and the
                // not-deleted flag.
                listAdjustPriceDetail.ForEach(p =>
                {
                    p.Id = Common.Utils.GuidToStringID();
                    p.CreatedBy = StaffId;
                    p.CreatedTime = SysConfig.CurrentDateTimeString;
                    p.StoreId = StoreId;
                    p.IsDelete = "0";

                });
                AdjustPriceStoreMaster.Id = Common.Utils.GuidToStringID();
                AdjustPriceStoreMaster.AdjPId = AdjustPriceHMaster.Id;
                AdjustPriceStoreMaster.StoreId=StoreId;
                AdjustPriceStoreMaster.ApplyStoreId=StoreId;
                AdjustPriceStoreMaster.CreatedBy = StaffId;
                AdjustPriceStoreMaster.CreatedTime = SysConfig.CurrentDateTimeString;
            }
            else
            {
                AdjustPriceHMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                AdjustPriceHMaster.LastUpdateBy = StaffId;
                // Edit branch: each row's ObjectState picks its stamps. NORMAL rows get update
                // stamps, ADD rows get new ids, and any other state, such as DELETE, is saved with
                // IsDelete "1".
                foreach (var item in listAdjustPriceDetail)
                {
                    if (item.ObjectState == DataState.NORMAL)
                    {
                        item.LastUpdateBy = StaffId;
                        item.IsDelete = "0";
                        item.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    }
                    else if (item.ObjectState == DataState.ADD)
                    {
                        item.Id = Common.Utils.GuidToStringID();
                        item.CreatedBy = StaffId;
                        item.IsDelete = "0";
                        item.CreatedTime = SysConfig.CurrentDateTimeString;

                    }
                    else
                    {
                        item.LastUpdateBy = StaffId;
                        item.LastUpdateTime = SysConfig.CurrentDateTimeString;
                        item.IsDelete = "1";
                    }
                }

            }
            // Saving always returns the sheet to status "0", the state in which it can still be
            // edited and approved.
            AdjustPriceHMaster.AdjPStatuts = "0";
            AdjustPriceHMaster.StoreId = StoreId;
            // The date is stored as a date-only yyyy-MM-dd string, the form InBind and ExChang
            // convert back with Convert.ToDateTime.
            AdjustPriceHMaster.AdjPDate = dtpAdjPDate.Value.Date.ToString("yyyy-MM-dd");
            AdjustPriceHMaster.HandleBy = StaffId;
            AdjustPriceHMaster.HandleByName = StaffName;
            AdjustPriceHMaster.AdjRemark = txtRemark.Text;
            AdjustPriceHMaster.Fields = string.Compare(adjustType, "PP", true) == 0 ? "PurchasePrice" :
               string.Compare(adjustType, "RP", true) == 0 ? "RetailPrice" : string.Compare(adjustType, "VIPP", true) == 0 ? "VipPrice1" : "WholePrice1";
            // The composite object built here is the one AprrovedAdjust later sends to Take, so
            // approval after a save carries the header, store record and rows just saved.
            adjustPriceCommealMaster.AdjustPriceHMaster = AdjustPriceHMaster;

            adjustPriceCommealMaster.AdjustPriceStoreMaster = AdjustPriceStoreMaster;
            adjustPriceCommealMaster.listAdjustPriceDetail = listAdjustPriceDetail;
            ResultModel<string> result = AdjustPriceCommealBLL.GetInstance().SaveAdjust(adjustPriceCommealMaster);
            if (result.IsSuccess)
            {

                Log.SaveLogByBusiness(string.Format("单号保存成功 操作人员:{0}; 调价单号:{1}",StaffCode,txtAdjPNo.Text));
                // The picker date is compared by calendar day with the current date. Only a sheet
                // dated today is offered for approval right after saving; any other date just
                // reports the save.
                if (TimeCompare(Convert.ToDateTime(Convert.ToDateTime(dtpAdjPDate.Value.Date).ToString("yyyy-MM-dd")).Date, Convert.ToDateTime(SysConfig.CurrentDateTimeString).Date) == 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("单号保存成功,是否生效", "确认生效") == DialogResult.Yes)
                    {
                        //调价单生效
                        AprrovedAdjust();
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("单号保存[" + txtAdjPNo.Text + "]成功");
                }

                // Setting DialogResult on a modal form closes it, so a successful save ends the
                // dialog whether or not approval was chosen.
                DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("单号保存失败");
                Log.SaveLogByError(string.Format("调价单;调价单编辑失败 操作人员:{0}; 调价单号:{1}",StaffCode,txtAdjPNo.Text));
            }
        }

        /// <summary>
        /// 调价单生效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChick_Click(object sender, EventArgs e)
        {
            // Fills the composite object here because approval can run without a save first, and
            // Take reads rows and header from this object.
            adjustPriceCommealMaster.listAdjustPriceDetail = listAdjustPriceDetail;
            adjustPriceCommealMaster.AdjustPriceHMaster = AdjustPriceHMaster;
            // Approval is refused unless the picker's calendar day equals today's date.
            if (TimeCompare(Convert.ToDateTime(Convert.ToDateTime(dtpAdjPDate.Value.Date).ToString("yyyy-MM-dd")).Date, Convert.ToDateTime(SysConfig.CurrentDateTimeString).Date) == 0)
            {
               
                // ExChang returns true when nothing differs from the loaded rows; on a new sheet
                // it always returns true.
                if (ExChang(listAdjustPriceDetail, OldAdjustPriceDetail))
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("单号[" + txtAdjPNo.Text + "]是否确认生效", "确认生效") == DialogResult.Yes)
                    {
                        AprrovedAdjust();//调价单生效
                    }
                }
                else
                {
                    // If the rows changed, the user chooses between saving, where btnSave_Click
                    // asks again about approval, and approving directly without saving.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("调价单信息发生改变是否保存", "确认") == DialogResult.Yes)
                    {
                        //保存
                        btnSave_Click(null, null);
                    }
                    else
                    {
                        //生效
                        AprrovedAdjust();
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("单号[" + txtAdjPNo.Text + "]未到生效日期");
            }
            // Set on every path, including the refusal above, so the dialog closes once this
            // handler finishes.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncal_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 调价类型
        /// </summary>
        public void BindAdjPType()
        {
            // Each entry pairs a type key, which becomes SelectedValue, with the Chinese label
            // shown in the list. The keys must match the ones tested with string.Compare
            // throughout this form.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("RP", "零售价"));
            list.Add(new DictionaryEntry("PP", "进货价"));
            list.Add(new DictionaryEntry("VIPP", "会员价"));
            list.Add(new DictionaryEntry("WSP", "批发价"));
            // DataSource is assigned before ValueMember and DisplayMember, so during that
            // assignment the combo has not yet been told to use the entry keys and labels.
            cmbAdjPType.DataSource = list;
            cmbAdjPType.ValueMember = "key";
            cmbAdjPType.DisplayMember = "value";
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAdjustEdit_Load(object sender, EventArgs e)
        {
            dgvPromItem.BorderStyle = BorderStyle.Fixed3D;
            DrasaRia.Common.TextBoxTool.SetWatermark(txtcode, "请输入条码或扫条码");
            txtcode.Focus();
            // Runs at load so the purchase-price column follows the logged-in staff's permissions
            // whichever constructor was used.
            SetDisplayCloumn();
        }

        /// <summary>
        /// 成本价显示
        /// </summary>
        private void SetDisplayCloumn()
        {
            // CommonCommission is a comma-separated code list. "1001,9000" makes the
            // purchase-price column visible, while an empty string or a list without 9000 hides
            // it.
            if (!String.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                String[] cList = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string c in cList)
                {
                    //9000权限是进货价
                    if (c == "9000")
                    {
                        dgvPromItem.Columns["PurchasePrice"].Visible = true;
                        // Stops at the first match, so a later non-matching code cannot hide the
                        // column again.
                        break;
                    }
                    else
                    {
                        dgvPromItem.Columns["PurchasePrice"].Visible = false;
                    }
                }
            }
            else
            {
                dgvPromItem.Columns["PurchasePrice"].Visible = false;
            }
        }

        /// <summary>
        /// 功能按钮触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_Click(object sender, EventArgs e)
        {
            //获取弹出框
        
            string strmessage = string.Empty;
            //判断版本
            if ((SysConfig.GetInstance().G_StoreInfo != null) && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
            {
                strmessage = "clothing";
            }
            // The current barcode text is passed as the chooser's starting filter.
            FrmChooseItem frmChooseItem = new FrmChooseItem(strmessage,txtcode.Text);
            frmChooseItem.StartPosition = FormStartPosition.CenterParent;
            frmChooseItem.ShowDialog();
            if (frmChooseItem.DialogResult == DialogResult.OK)
            {
                List<ItemMaster> listItemMaster = frmChooseItem.ReturnItemList;
                // IsOK removes chosen items already on the sheet from listItemMaster itself, so
                // ChioseBind adds only new codes.
                IsOK(listItemMaster, listAdjustPriceDetail);
                ChioseBind(listItemMaster);
                // With continuous scanning off, the cursor jumps into the new-price cell of the
                // last row for typing; with it on, focus returns to the barcode box for the next
                // scan.
                if (!ckbcontinue.Checked)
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

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Numbers only non-deleted rows, in list order. With rows A (new), B (deleted) and C,
            // A gets 1 and C gets 2, while B keeps its old number.
            int seq = 0;

            listAdjustPriceDetail.FindAll(p => p.ObjectState != DataState.DELETE)
               .ForEach(p => p.LineNo = ++seq);
            // FindAll builds a new list, so the grid's row index points into this filtered list,
            // not into listAdjustPriceDetail. The row objects are shared, so grid edits still
            // reach the full list.
            adjustPriceDetailMasterBindingSource.DataSource = listAdjustPriceDetail.FindAll(p => p.ObjectState != DataState.DELETE);
        }

        /// <summary>
        /// 条码回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //服装版查询方式
                if ((SysConfig.GetInstance().G_StoreInfo != null) && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
                {
                    // Clothing stores look items up by SPU; the others go through the general item
                    // search.
                    clothingSearch();                    
                }            
                else
                {
                    search();
                }
            }
        }

        /// <summary>
        /// 服装搜索
        /// </summary>
        public void clothingSearch()
        {
            string itemcode = txtcode.Text.Trim();
     
            // Fetches up to 10000 SPUs matching the code, first page only.
            var itemSpuLst = ItemSpuBLL.GetInstance().GetResultMoudle(itemcode, string.Empty, string.Empty, 10000, 1).Data;
            if (itemSpuLst == null || itemSpuLst.Count <= 0)
            {
             
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + txtcode.Text + "该商品是否已停售");
                txtcode.Text = "";
                txtcode.Focus();
                return;
            }
            // Several matches open the chooser in clothing mode; exactly one is added directly
            // after Change converts it.
            if (itemSpuLst != null && itemSpuLst.Count > 1)
            {
                //获取弹出框
                FrmChooseItem frmChooseItem = new FrmChooseItem("clothing", itemcode);
                frmChooseItem.StartPosition = FormStartPosition.CenterParent;
                frmChooseItem.ShowDialog();
                if (frmChooseItem.DialogResult == DialogResult.OK)
                {
                    List<ItemMaster> listItemMaster = frmChooseItem.ReturnItemList;
                    if (listItemMaster != null && listItemMaster.Count > 0)
                    {
                        IsOK(listItemMaster, listAdjustPriceDetail);
                        ChioseBind(listItemMaster);
                    }
                }
            }
            else if (itemSpuLst != null && itemSpuLst.Count == 1)
            {
                List<ItemMaster> list = Change(itemSpuLst[0]);

                IsOK(list, listAdjustPriceDetail);
                ChioseBind(list);
            }
            // The barcode box is cleared on every path that reaches here, whether or not anything
            // was added.
            txtcode.Text = "";
            if (!ckbcontinue.Checked)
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
        /// <summary>
        /// 转换服装的明细返还成一般的商品
        /// </summary>
        /// <param name="itemSpu"></param>
        /// <returns></returns>
        public List<ItemMaster> Change(ItemSpuMaster itemSpu)
        {
            // Builds a one-element list so a single SPU can pass through IsOK and ChioseBind like
            // a normal item list. Only the listed fields are copied; NewPrice stays unset, so
            // ChioseBind prices it from the old price.
            List<ItemMaster> itemLst = new List<ItemMaster>();
            //赋值
            ItemMaster item = new ItemMaster();
            item.Id = itemSpu.Id;
            item.ItemName = itemSpu.SpuName;
            item.ItemCode = itemSpu.SpuCode;
            item.UnitName = itemSpu.UnitName;
            item.UnitId = itemSpu.UnitId;
            item.SelfNum = itemSpu.SelfNum;
            item.CategoryId = itemSpu.CategoryId;
            item.CateName = itemSpu.CateName;
            item.PurchasePrice = itemSpu.PurchasePrice;
            item.RetailPrice = itemSpu.RetailPrice;
            item.WholePrice1 = itemSpu.WholePrice1;
            item.VipPrice1 = itemSpu.VipPrice1;
            itemLst.Add(item);
            return itemLst;
        }

        /// <summary>
        /// 一般搜索 
        /// </summary>
        public void search()
        {
            // First resolves the typed text through the multi-code lookup to the item's main
            // ItemCode, falling back to the raw text if that finds nothing.
            ItemMaster im = ItemBLL.getInstance().GetModelByMultiCode(txtcode.Text.Trim(), string.Empty);
            string itemcode = string.Empty;
            if (im != null)
            {
                itemcode = im.ItemCode;
            }
            else
            {
                itemcode = txtcode.Text.Trim();
            }
            // Fetches up to 1000000 items on the first page and drops items whose IsSys is 1, so
            // those never reach the sheet.
            List<ItemMaster> listItem = ItemBLL.getInstance().GetItemResultMoudle(
                itemcode, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1000000, 1).Data.FindAll(p => p.IsSys != 1);

            if (listItem == null || listItem.Count <= 0)
            {

                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + txtcode.Text + "该商品是否已停售");
                txtcode.Text = "";
                txtcode.Focus();
                return;
            }
            // Several matches open the general chooser seeded with the typed text; exactly one
            // match is added at once.
            if (listItem != null && listItem.Count > 1)
            {
                //获取弹出框
                FrmChooseItem frmChooseItem = new FrmChooseItem(string.Empty, txtcode.Text);
                frmChooseItem.StartPosition = FormStartPosition.CenterParent;
                frmChooseItem.ShowDialog();
                if (frmChooseItem.DialogResult == DialogResult.OK)
                {
                    List<ItemMaster> listItemMaster = frmChooseItem.ReturnItemList;
                    if (listItemMaster != null && listItemMaster.Count > 0)
                    {
                        IsOK(listItemMaster, listAdjustPriceDetail);
                        ChioseBind(listItemMaster);
                    }
                }
            }
            else if (listItem != null && listItem.Count == 1)
            {
                IsOK(listItem, listAdjustPriceDetail);
                ChioseBind(listItem);
            }
            txtcode.Text = "";
            if (!ckbcontinue.Checked)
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

        /// <summary>
        /// 调价单生效方法
        /// </summary>
        private void AprrovedAdjust()
        {
            // The approver name follows the same authorizer-or-staff-name rule as the creator
            // name.
            AdjustPriceHMaster.ApproedBy = StaffId;
            AdjustPriceHMaster.ApproedDate = DrasaRia.Common.Utils.CurrentDateTimeToString;
            AdjustPriceHMaster.ApproedByName = authorizer != null && !string.IsNullOrEmpty(authorizer) ? authorizer : StaffName;
            //生效状态为生效中
            AdjustPriceHMaster.AdjPStatuts = "1";
            AdjustPriceHMaster.AdjPNo = txtAdjPNo.Text;
            // Take receives the composite object filled by btnSave_Click or btnChick_Click, whose
            // header is this same AdjustPriceHMaster instance, so the approval stamps above go
            // with it.
            ResultModel<string> result = AdjustPriceCommealBLL.GetInstance().Take(adjustPriceCommealMaster, SysConfig.GetInstance().G_StoreInfo.TradeType);
            if (result.IsSuccess)
            {
                // When search-data caching is on, the in-memory item list is reloaded so lookups
                // see the new prices. HideCateIds is passed along to GetAllList.
                if (SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1")
                {
                    SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(new string[] { SysConfig.GetInstance().HideCateIds });
                }
                DrasaRiaMessageBox.ShowMsg(string.Format("单号:{0}已生效", txtAdjPNo.Text));
                Log.SaveLogByBusiness(string.Format("调价单号;调价单号生效成功,操作人员:{0};单号:{1}",StaffCode,txtAdjPNo.Text));
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("单号:{0}生效失败", txtAdjPNo.Text));
                Log.SaveLogByBusiness(string.Format("调价单号;调价单号生效失败,操作人员:{0}; 单号:{1}",StaffCode,txtAdjPNo.Text));
            }
        }


        /// <summary>
        /// 绑定界面
        /// </summary>
        /// <param name="listItem"></param>
        public void ChioseBind(List<ItemMaster> listItem)
        {
            // The batch discount is a percentage: "80" gives 0.8, and an empty box gives 1, which
            // keeps prices unchanged.
            decimal NewDiscount = !string.IsNullOrEmpty(txtDiscount.Text.Trim()) ? DataParse.GetDecimal(txtDiscount.Text) / 100 : 1;
            for (int i = 0; listItem != null && i < listItem.Count; i++)
            {
                ItemMaster item = listItem[i];
                // Each row is a new object assigned to the AdjustPriceDetailMaster property, so
                // after the loop that property refers to the last row added.
                AdjustPriceDetailMaster = new AdjustPriceDetailMaster();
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

                AdjustPriceDetailMaster.ObjectState = DataState.ADD;
                // The old price is taken from the item field that the current adjustment type
                // selects, the same mapping used for Fields.
                AdjustPriceDetailMaster.OrgPrice1 = string.Compare(adjustType, "RP", true) == 0 ? item.RetailPrice :
                    string.Compare(adjustType, "PP", true) == 0 ? item.PurchasePrice : string.Compare(adjustType, "VIPP", true) == 0 ? item.VipPrice1
                    : item.WholePrice1;//原价   
                // An item carrying NewPrice, as import rows do, uses that price times the
                // discount: imported 12 with discount 90 gives 10.8. Otherwise the old price is
                // discounted: 10.00 at 80 gives 8.00.
                AdjustPriceDetailMaster.NewPrice1 =
                    !string.IsNullOrEmpty(item.NewPrice) ? DataParse.GetDecimal(item.NewPrice) * NewDiscount : AdjustPriceDetailMaster.OrgPrice1 * NewDiscount;
                AdjustPriceDetailMaster.SelfNum = item.SelfNum;
                listAdjustPriceDetail.Add(AdjustPriceDetailMaster);
            }
            BindData();
        }

        /// <summary>
        /// 判断商品是否存在 
        /// </summary>
        public void IsOK(List<ItemMaster> listItem, List<AdjustPriceDetailMaster> listAdjustPriceDetail)
        {
            // Walks backwards so RemoveAt does not shift the items still to be checked.
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
               
                ItemMaster item = listItem[i];
                for (int j = 0; j < listAdjustPriceDetail.Count; j++)
                {
                    AdjustPriceDetailMaster AddItem = listAdjustPriceDetail[j];
                    // Codes are matched without regard to case against every row in the list,
                    // including rows marked DELETE.
                    if (string.Compare(item.ItemCode, AddItem.ItemCode, true) == 0)
                    {
                        listItem.RemoveAt(i);
                        break;
                    }
                }
            }
        }



        #endregion

        #region <<重写数据表格模式>>

        /// <summary>
        /// dgvPromItem
        /// 编辑中按r键返回条码输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPromItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Only acts while a cell is in edit mode, so typing r elsewhere in the grid does
            // nothing.
            if (e.KeyChar == Convert.ToChar("r") && dgv.CurrentCell.IsInEditMode)
            {
                txtcode.Focus();
            }
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="dateOne"></param>
        /// <param name="dateTwo"></param>
        /// <returns></returns>
        public int TimeCompare(DateTime dateOne, DateTime dateTwo)
        {
            try
            {
                // Returns 0 only for equal values and -1 otherwise, including when dateOne is
                // later. Callers pass .Date values, so 0 means the same calendar day.
                if (DateTime.Compare(dateOne, dateTwo) == 0)
                {
                    return 0;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPromItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which holds no data row.
            if (e.RowIndex == -1)
                return;
            // The delete link column is found by its DataPropertyName, "operation".
            if (string.Compare(dgvPromItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {
                // The bound list is the filtered one from BindData, so e.RowIndex indexes it
                // directly.
                List<AdjustPriceDetailMaster> listDetail = (List<AdjustPriceDetailMaster>)adjustPriceDetailMasterBindingSource.DataSource;
                if (listDetail != null)
                {
                    AdjustPriceDetailMaster detail = listDetail[e.RowIndex];
                    // Rows added in this session have never been stored, so they are removed from
                    // the list outright. Stored rows are kept but marked DELETE, which hides them
                    // from the grid and makes the edit save store them with IsDelete "1".
                    if (detail != null && detail.ObjectState == DataState.ADD)
                    {
                        listAdjustPriceDetail.Remove(detail);
                        detail.ObjectState = DataState.UPDATE;
                    }
                    else
                    {
                        detail.ObjectState = DataState.DELETE;
                    }
                    // Rebinding renumbers the remaining rows and refreshes the grid.
                    BindData();
                }
            }
        }
        /// <summary>
        /// 验证强制一次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPromItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                //解决IME在初次加载时好用，离开以后导致其显示可见
                foreach (InputLanguage lan in InputLanguage.InstalledInputLanguages)
                {
                    if (lan.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lan;
                        break;
                    }
                }

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    List<AdjustPriceDetailMaster> listDetail = (List<AdjustPriceDetailMaster>)adjustPriceDetailMasterBindingSource.DataSource;
                    AdjustPriceDetailMaster ItemDetail = listDetail[e.RowIndex];
                    DataGridView dgv = (DataGridView)sender;
                    //错误信息
                    dgv.Rows[e.RowIndex].ErrorText = "";
                    // Only the new-price column is checked; other editable cells pass through
                    // unchecked.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "NewPrice1", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入价格"), "价格");
                            // Cancelling keeps the cursor in the cell until a valid value is
                            // entered.
                            e.Cancel = true;

                        }
                        else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            var enteredValue = e.FormattedValue.ToString();
                            decimal dPrice = 0;
                            // ToDBC runs before parsing, so full-width digits typed through an IME
                            // still parse as a number.
                            if (!Decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out dPrice))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]是无效价格(检查是否为中文数字).", enteredValue), "价格");
                                e.Cancel = true;
                            }
                            else if (dPrice < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格必须大于或等于0.", enteredValue), "价格");
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        ///  判断调价单明细是否与原单据明细一致
        /// </summary>
        /// <param name="listAdjustPriceDetail"></param>
        /// <param name="OldAdjustPriceDetail"></param>
        /// <returns></returns>
        public bool ExChang(List<AdjustPriceDetailMaster> listAdjustPriceDetail, List<AdjustPriceDetailMaster> OldAdjustPriceDetail)
        {

            // Only a stored sheet is compared; a new sheet always reports no change.
            if (AdjustPriceHMaster.ObjectState == DataState.UPDATE)
            {
                // Adding or deleting a row in this session changes the count in many cases, which
                // counts as a change.
                if (listAdjustPriceDetail.Count != OldAdjustPriceDetail.Count)
                {
                    return false;
                }
                for (int i = 0; i < listAdjustPriceDetail.Count; i++)
                {
                    AdjustPriceDetailMaster detail = listAdjustPriceDetail[i];
                    // This loop runs once, with j equal to i, so row i is compared only with old
                    // row i and order matters.
                    for (int j = i; j <= i; j++)
                    {
                        AdjustPriceDetailMaster Olddetail = OldAdjustPriceDetail[j];
                        // New prices and states are compared as text. Separately, a sheet whose
                        // stored date is not today always counts as changed, even with identical
                        // rows.
                        if (string.Compare(detail.NewPrice1.ToString(), Olddetail.NewPrice1.ToString(), true) != 0 ||
                        string.Compare(detail.ObjectState.ToString(), Olddetail.ObjectState.ToString(), true) != 0 ||
                        TimeCompare(Convert.ToDateTime(OldDate).Date, Convert.ToDateTime(SysConfig.CurrentDateTimeString).Date) != 0)
                        {
                            return false;
                        }
                    }
                   
                }
            }
            return true;

        }

        /// <summary>
        /// 检验
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // Counts only bound, non-deleted rows.
            if (dgvPromItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需调价的商品");
                return false;
            }
            return true;
        }
        #endregion



        /// <summary>
        /// 调价类型切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAdjPType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the key because BindAdjPType set ValueMember to the entry key.
            adjustType = cmbAdjPType.SelectedValue.ToString();
            // The type is locked for stored sheets, so only a new sheet gets a new number and
            // recalculated rows.
            if (AdjustPriceHMaster.ObjectState == DataState.ADD)
            {
                // The number is rebuilt so its prefix matches the new type, with a fresh
                // timestamp.
                txtAdjPNo.Text = cmbAdjPType.SelectedValue.ToString() + System.DateTime.Now.ToString("yyMMddHHmmss");

                decimal NewDiscount = !string.IsNullOrEmpty(txtDiscount.Text.Trim()) ? DataParse.GetDecimal(txtDiscount.Text) / 100 : 1;

                if (listAdjustPriceDetail != null && listAdjustPriceDetail.Count > 0)
                {
                    List<AdjustPriceDetailMaster> listadjustPriceDetailMaster = new List<AdjustPriceDetailMaster>();
                    // Every row is rebuilt as a new ADD row: OrgPrice1 follows the new type and
                    // NewPrice1 is reset to OrgPrice1 times the discount, so new prices typed
                    // earlier are lost.
                    foreach (var ctem in listAdjustPriceDetail)
                    {
                        AdjustPriceDetailMaster = new AdjustPriceDetailMaster();
                        AdjustPriceDetailMaster.ItemId = ctem.ItemId;
                        AdjustPriceDetailMaster.ItemCode = ctem.ItemCode;
                        AdjustPriceDetailMaster.ItemName = ctem.ItemName;
                        AdjustPriceDetailMaster.UnitName = ctem.UnitName;
                        AdjustPriceDetailMaster.CateName = ctem.CateName;

                        AdjustPriceDetailMaster.PurchasePrice = ctem.PurchasePrice;
                        AdjustPriceDetailMaster.RetailPrice = ctem.RetailPrice;
                        AdjustPriceDetailMaster.VipPrice1 = ctem.VipPrice1;
                        AdjustPriceDetailMaster.WholePrice1 = ctem.WholePrice1;
                        AdjustPriceDetailMaster.StoreId = StoreId;

                        AdjustPriceDetailMaster.ObjectState = DataState.ADD;
                        AdjustPriceDetailMaster.OrgPrice1 = string.Compare(adjustType, "RP", true) == 0 ? ctem.RetailPrice :
                            string.Compare(adjustType, "PP", true) == 0 ? ctem.PurchasePrice : string.Compare(adjustType, "VIPP", true) == 0 ? ctem.VipPrice1 :
                            ctem.WholePrice1;//原价 
                        AdjustPriceDetailMaster.NewPrice1 = AdjustPriceDetailMaster.OrgPrice1 * NewDiscount;
                        listadjustPriceDetailMaster.Add(AdjustPriceDetailMaster);
                    }
                    listAdjustPriceDetail.Clear();
                    // The field now points to the rebuilt list, and BindData rebinds the grid to
                    // it.
                    listAdjustPriceDetail = listadjustPriceDetailMaster;
                    BindData();
                }
            }
        }
        /// <summary>
        /// 批量折扣、批量涨价或批量降价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal NewDiscount = 0.0M;
                // A non-number or a negative value shows a message and leaves the grid untouched;
                // zero is refused by the second check.
                if (!string.IsNullOrEmpty(txtDiscount.Text.Trim()) && !string.IsNullOrEmpty(txtDiscount.Text.Trim()))
                {
                    decimal dPrice = 0.00M;
                    if ((!string.IsNullOrEmpty(txtDiscount.Text.Trim()) && !decimal.TryParse(txtDiscount.Text.Trim(), out dPrice))
                        || dPrice < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("价格折扣格式错误(检查是否为中文数字)");
                        txtDiscount.Focus();
                        return;
                    }
                    else if (DataParse.GetDecimal(txtDiscount.Text) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("价格折扣必须大于0");
                        txtDiscount.Focus();
                        return;
                    }
                }

                // An empty box resets the divisor to 100/100, which puts every new price back to
                // its old price. "85" gives 0.85, so an old price of 20.00 becomes 17.00.
                NewDiscount = (string.IsNullOrEmpty(txtDiscount.Text.Trim()) ? 100 : DataParse.GetDecimal(txtDiscount.Text.Trim())) / 100;

                for (int i = 0; i < dgvPromItem.Rows.Count; i++)
                {
                    decimal npt ;

                    // Writes straight into the grid cells, which pass the value through the
                    // binding to the shared row objects, so every visible row is repriced,
                    // including prices typed by hand.
                    npt = DataParse.GetDecimal(dgvPromItem.Rows[i].Cells["OrgPrice1"].Value) * NewDiscount;
                    dgvPromItem.Rows[i].Cells["NewPrice1"].Value = npt;
                }
            }
            catch (Exception)
            { }

        }



        /// <summary>
        /// 单据日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpAdjPDate_ValueChanged(object sender, EventArgs e)
        {
            // A new sheet keeps approval disabled until it is saved; for a stored sheet the button
            // follows whether the picked day is today.
            if(AdjustPriceHMaster.ObjectState != DataState.ADD)
            {
                btnChick.Enabled = TimeCompare(Convert.ToDateTime(Convert.ToDateTime(dtpAdjPDate.Value.Date).ToString("yyyy-MM-dd")).Date, Convert.ToDateTime(SysConfig.CurrentDateTimeString).Date) == 0 ? true : false;
            }
           
        }

        private void btnPorted_Click(object sender, EventArgs e)
        {
            // The import dialog receives the current type key.
            GoodTraffic.FrmCloudAdjustImport importItem = new GoodTraffic.FrmCloudAdjustImport(adjustType);
            importItem.StartPosition = FormStartPosition.CenterParent;
            importItem.ShowDialog();
            if (importItem.DialogResult == DialogResult.OK)
            {
                // Each valid import row carries an item in Data and a price in number.
                List<StockCheckImportRM<ItemMaster>> validRmList = importItem.validRmList;
                if (validRmList != null && validRmList.Count > 0)
                {
                    List<ItemMaster> listItem = new List<ItemMaster>();
                    foreach (var ctempItem in validRmList)
                    {
                        ItemMaster item = new ItemMaster();
                        item.Id = ctempItem.Data.Id;
                        item.ItemCode = ctempItem.Data.ItemCode;
                        item.ItemName = ctempItem.Data.ItemName;
                        item.UnitName = ctempItem.Data.UnitName;
                        item.CateName = ctempItem.Data.CateName;
                        item.PurchasePrice = ctempItem.Data.PurchasePrice;
                        item.RetailPrice = ctempItem.Data.RetailPrice;
                        item.VipPrice1 = ctempItem.Data.VipPrice1;
                        item.WholePrice1 = ctempItem.Data.WholePrice1;
                        item.StoreId = StoreId;

                        item.ObjectState = DataState.ADD;
                        item.OrgPrice1 = string.Compare(adjustType, "RP", true) == 0 ? ctempItem.Data.RetailPrice :
                            string.Compare(adjustType, "PP", true) == 0 ? ctempItem.Data.PurchasePrice : string.Compare(adjustType, "VIPP", true) == 0
                            ? ctempItem.Data.VipPrice1 : ctempItem.Data.WholePrice1;//原价
                        // The imported price travels as text in NewPrice. ChioseBind parses it,
                        // applies the batch discount and recomputes OrgPrice1 from the type, so
                        // the OrgPrice1 set above is not what the row ends up with.
                        item.NewPrice = ctempItem.number.ToString();
                        listItem.Add(item);
                    }
                    // Imported codes already on the sheet are dropped before rows are built, the
                    // same as for chosen or scanned items.
                    IsOK(listItem, listAdjustPriceDetail);
                    ChioseBind(listItem);
                    if (!ckbcontinue.Checked)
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

        /// <summary>
        /// 处理DataGridView异常事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPromItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event keeps the grid from showing its default error dialog for a cell
            // value it cannot convert.
            this.ImeMode = ImeMode.NoControl;
        }

        /// <summary>
        /// 主POS推送改价商品
        /// </summary>
        private void MainPosPushItem()
        {
            // Pushes only when this store runs the main version and this client is the main POS.
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.MAIN && SysConfig.GetInstance().MainPOSClient)
            {
                SocketDownloadCommon.RealPushItem();
            }
        }

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExCel_Click(object sender, EventArgs e)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            System.Data.DataTable nextTable = new System.Data.DataTable();
            // The grid is copied to a table and merged into an empty one, giving a table the
            // export can change without touching the grid.
            nextTable = DrasaRia.Common.Utils.GetDgvToTable(dgvPromItem,null);
            reportTable.Merge(nextTable);
            // The Utils helpers then work on the table keyed by ItemCode and SortNos before the
            // export.
            Utils.SetCountRow(1, 1, reportTable.Rows.Count, reportTable, null, "ItemCode");
            Utils.CountTableAddLineNo(reportTable, "SortNos", 1, 1);
            string name = cmbAdjPType.Text.ToString();
            // The grid is passed for its column layout; the empty name and the delete link column
            // are left out, and the title is the type's display name plus the Chinese "adjustment
            // details".
            DrasaRia.Common.ExcelRenderXLSX.ExportExcel(reportTable, this.dgvPromItem, new string[] { "", "operation" }, string.Format("{0}调价明细", name));
        }
    }
}
