/*
 * Builds or edits one cloud stocktake sheet: each constructor fills sheetMaster and lstDetail,
 * then InitForm shows them. Entering a code adds or increments a line after checking the item
 * against the plan's type and content, and the row link deletes a line. Every change to lstDetail
 * is followed by Bind, which renumbers, rebinds and refreshes the total. SaveSheet sends the whole
 * list through the add or edit call chosen by isNew and closes with OK only when the service
 * answers code "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using Newtonsoft.Json;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 新增或编辑云盘点单:扫码录入盘点数量
    /// </summary>
    public partial class FrmCloudTakeAdd : BaseForm
    {
        /// <summary>
        /// Header sent to the service; its stkSheetdetails is pointed at lstDetail only at save
        /// time.
        /// </summary>
        private CloudStkSheetMaster sheetMaster;
        /// <summary>
        /// The lines being edited; the grid shows a copy in the same order, so a grid row index is
        /// also an index into this list.
        /// </summary>
        private List<stkSheetdetails> lstDetail;
        /// <summary>
        /// 盘点计划的盘点内容(类别编码或品牌、供应商、商品Id,逗号分隔)
        /// </summary>
        private string stkItemId = string.Empty;
        /// <summary>
        /// 盘点计划类型:0全场 1类别 2品牌 3供应商 4单品
        /// </summary>
        private string stkType = string.Empty;
        /// <summary>
        /// 是否新单据(新单调用新增接口,否则调用编辑接口)
        /// </summary>
        private bool isNew = true;

        /// <summary>
        /// 新增盘点单
        /// </summary>
        /// <param name="objStkItemId">盘点计划的盘点内容</param>
        /// <param name="bItem">是否按类别、品牌、供应商盘点</param>
        /// <param name="stkId">盘点计划单Id</param>
        /// <param name="select">预先放入的商品(漏盘商品)</param>
        /// <param name="objStkType">盘点计划类型</param>
        public FrmCloudTakeAdd(string objStkItemId, bool bItem, string stkId, List<stkSheetdetails> select, string objStkType)
        {
            InitializeComponent();
            stkItemId = objStkItemId;
            stkType = objStkType;
            // A new sheet gets a fresh id, the current store and staff, and status "0".
            sheetMaster = new CloudStkSheetMaster();
            sheetMaster.id = Utils.GuidToStringID();
            sheetMaster.stkId = stkId;
            sheetMaster.storeId = StoreId;
            sheetMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            // PD plus a timestamp from two-digit year down to milliseconds gives a 17-character
            // number.
            sheetMaster.stkSheetNo = "PD" + DateTime.Now.ToString("yyMMddHHmmssfff");
            sheetMaster.stkStaffName = StaffName;
            sheetMaster.stkSheethStatus = "0";
            // Preloaded items become the starting lines; null starts an empty sheet.
            lstDetail = select ?? new List<stkSheetdetails>();
            InitForm();
        }

        /// <summary>
        /// 编辑盘点单
        /// </summary>
        public FrmCloudTakeAdd(ReturnStkSheetHDetil objHDetil, string objStkItemId, bool bItem, string stkId, string objStkType)
        {
            InitializeComponent();
            isNew = false;
            stkItemId = objStkItemId;
            stkType = objStkType;
            sheetMaster = new CloudStkSheetMaster();
            sheetMaster.id = objHDetil.id;
            sheetMaster.stkId = objHDetil.stkId;
            sheetMaster.storeId = objHDetil.storeId;
            sheetMaster.storeSysCode = objHDetil.storeSysCode;
            sheetMaster.stkSheetNo = objHDetil.stkSheetNo;
            sheetMaster.stkRemark = objHDetil.stkRemark;
            sheetMaster.stkStaffName = objHDetil.stkStaffName;
            sheetMaster.stkSheethStatus = objHDetil.stkSheethStatus;
            lstDetail = new List<stkSheetdetails>();
            // Lines load synchronously; any reply other than code "0" with data leaves the sheet
            // empty. Each row is copied through a JSON round trip, so only same-named properties
            // carry over.
            ReturnStkSheetDetail results = CloudTakeBLL.GetStkSheetDetail(objHDetil.id).Data;
            if (results != null && string.Compare(results.code, "0", true) == 0 && results.data != null)
            {
                foreach (StkSheetDetail item in results.data)
                {
                    lstDetail.Add(JsonConvert.DeserializeObject<stkSheetdetails>(JsonConvert.SerializeObject(item)));
                }
            }
            // 已审核的盘点单只能查看
            bool bEdit = string.Compare(objHDetil.stkstatus, "0", true) == 0;
            // The delete link also checks btnSave.Visible, so a view-only sheet can't lose rows
            // either.
            btnSave.Visible = bEdit;
            btnSubmit.Visible = bEdit;
            txtcode.Enabled = bEdit;
            InitForm();
        }

        private void InitForm()
        {
            txtSheetNo.Text = sheetMaster.stkSheetNo;
            txtRemark.Text = sheetMaster.stkRemark;
            dgvSheetItem.RowTemplate.Height = 40;
            Bind();
        }

        private void Bind()
        {
            int seq = 1;
            // Seq restarts at 1 on every bind: deleting the second of three lines renumbers the
            // third to 2.
            lstDetail.ForEach(p => p.Seq = seq++);
            dgvSheetItem.DataSource = null;
            // A new list each time: rebinding the same list kept the grid's old position, past the end after a delete.
            dgvSheetItem.DataSource = lstDetail.ToList();
            // The total sums countQty over all lines, e.g. lines at 3 and 2 show 5.
            lblCount.Text = lstDetail.Sum(p => p.countQty).ToString();
        }

        /// <summary>
        /// 商品是否在盘点计划的盘点内容中
        /// </summary>
        private bool InPlan(ItemMaster item)
        {
            string key;
            // Only types 1 to 4 restrict items; type 0 or any other value accepts every item.
            switch (stkType)
            {
                case "1":
                    key = item.CateCode;
                    break;
                case "2":
                    key = item.BrandId;
                    break;
                case "3":
                    key = item.VendorId;
                    break;
                case "4":
                    key = item.Id;
                    break;
                default:
                    return true;
            }
            // The content is split on commas and must contain the key exactly; an item with no
            // value for the key is rejected. Example: type "2" with content "B1,B2" accepts brand
            // B2 and rejects B3.
            return !string.IsNullOrEmpty(key) && (stkItemId ?? string.Empty).Split(',').Contains(key);
        }

        private void txtcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with non-blank text triggers a lookup, so each Enter adds at most one
            // unit.
            if (e.KeyCode != Keys.Enter || string.IsNullOrEmpty(txtcode.Text.Trim()))
            {
                return;
            }
            ItemMaster item = ItemBLL.getInstance().GetModelTakeByKeywordExtend(txtcode.Text.Trim());
            if (item == null)
            {
                DrasaRiaMessageBox.ShowMsg("商品[" + txtcode.Text.Trim() + "]不存在");
            }
            else if (!InPlan(item))
            {
                DrasaRiaMessageBox.ShowMsg("商品[" + item.ItemCode + "]不在本次盘点计划的盘点内容中");
            }
            else
            {
                // An item already on the sheet adds to its existing line instead of making a
                // second one; a new line starts from the default countQty and gets the same +1.
                stkSheetdetails detail = lstDetail.Find(p => p.itemId == item.Id);
                if (detail == null)
                {
                    detail = new stkSheetdetails();
                    detail.id = Utils.GuidToStringID();
                    detail.itemId = item.Id;
                    detail.itemCode = item.ItemCode;
                    detail.itemName = item.ItemName;
                    detail.selfNum = item.SelfNum;
                    detail.UnitName = item.UnitName;
                    detail.ItemType = item.ItemType;
                    detail.PurchasePrice = item.PurchasePrice.ToString();
                    detail.RetailPrice = item.RetailPrice.ToString();
                    detail.isDelete = "0";
                    lstDetail.Add(detail);
                }
                detail.countQty += 1;
                Bind();
            }
            // The box is cleared and refocused on every path, errors included, so the next code
            // starts empty.
            txtcode.Text = string.Empty;
            txtcode.Focus();
        }

        private void dgvSheetItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Deletes only while editable, on a data row (headers give -1), and in the Operation
            // column.
            if (e.RowIndex >= 0 && btnSave.Visible && string.Compare(dgvSheetItem.Columns[e.ColumnIndex].Name, "Operation", true) == 0)
            {
                // RowIndex maps straight into lstDetail because the grid is bound to an ordered
                // copy and can't add rows itself.
                lstDetail.RemoveAt(e.RowIndex);
                Bind();
            }
        }

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue), so each row carries it, after every binding.
        /// </summary>
        private void dgvSheetItem_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvSheetItem.Rows)
                row.Cells[Operation.Index].Value = Operation.Text;
        }

        private void dgvSheetItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A cell edit changes no list structure, so only the total is recomputed, from
            // lstDetail rather than from the grid cells.
            lblCount.Text = lstDetail.Sum(p => p.countQty).ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSheet("0");
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Submitting asks for confirmation first; saving does not.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认提交盘点单[" + sheetMaster.stkSheetNo + "]", "确认") == DialogResult.Yes)
            {
                SaveSheet("1");
            }
        }

        /// <summary>
        /// 保存盘点单,stkSheethStatus:0保存 1提交
        /// </summary>
        private void SaveSheet(string stkSheethStatus)
        {
            // An empty sheet is never sent, whether saving or submitting.
            if (lstDetail.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请录入盘点商品");
                return;
            }
            sheetMaster.stkRemark = txtRemark.Text.Trim();
            sheetMaster.stkSheethStatus = stkSheethStatus;
            sheetMaster.stkSheetdetails = lstDetail;
            ReturnGoodsTraffic result = null;
            // The service call runs inside FrmWaiting and hands its reply out through the captured
            // result, which is read after ShowDialog returns.
            FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
            {
                // isNew picks the add call for a sheet from the first constructor and the edit
                // call for one loaded by the second.
                result = (isNew ? CloudTakeBLL.addposStksheeth(sheetMaster) : CloudTakeBLL.editposStksheeth(sheetMaster)).Data;
            }, 120, "正在保存盘点单，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
            frmWait.ShowDialog(this);
            // A non-empty Message from the waiting form is shown and result is not inspected.
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWait.Message);
                return;
            }
            // Only code "0" counts as success, and setting DialogResult closes the form.
            if (result != null && string.Compare(result.code, "0", true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("盘点单[" + sheetMaster.stkSheetNo + "]保存成功");
                DialogResult = DialogResult.OK;
            }
            else
            {
                // A null result shows the failure text with an empty description.
                DrasaRiaMessageBox.ShowMsg("盘点单[" + sheetMaster.stkSheetNo + "]保存失败,错误描述:" + (result != null ? result.msg : string.Empty));
            }
        }

        private void FrmCloudTakeAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form from any focused control.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
