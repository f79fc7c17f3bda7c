/*
 * Collects head-office goods into an order request. Search results are merged into lstItems with a
 * default order quantity, and the grid edits those same objects. Submit then turns them into a
 * GoodsTrafficMaster sent through GoodsTrafficBLL. lstItems, searchType and the virtual Submit are
 * protected, so a derived form can change the search type or the submission while reusing this
 * flow. After a successful submit, the list and remark are cleared and the form stays open for the
 * next order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 在线订货（连锁版）：从总部商品中选择商品、填写订货数量(copies)与期望到货日期，提交订货申请单
    /// </summary>
    public partial class FrmGoodsTraffic : BaseForm
    {
        /// <summary>
        /// Bound directly as the grid's DataSource, so edits to copies in the grid write into these
        /// objects.
        /// </summary>
        protected List<ItemMaster> lstItems = new List<ItemMaster>();

        /// <summary>
        /// 选择商品界面的类型，Trade 为云进销存供货商品
        /// </summary>
        protected string searchType = "Goods";

        public FrmGoodsTraffic()
        {
            InitializeComponent();
            // The expected arrival date defaults to tomorrow.
            dateSendGoods.Value = DateTime.Now.Date.AddDays(1);
        }

        private void DataBind()
        {
            dgvItem.DataSource = null;
            // Binds lstItems itself rather than a copy; clearing first forces the grid to refresh.
            dgvItem.DataSource = lstItems;
            // copies is a string and is parsed per row. For example, "3" and "2.5" give 共2种商品
            // 总数量:5.5.
            lblTotal.Text = string.Format("共{0}种商品  总数量:{1}", lstItems.Count, lstItems.Sum(p => DataParse.GetDecimal(p.copies)));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (FrmSeachItemNew frm = new FrmSeachItemNew(txtCode.Text.Trim(), searchType))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // Cancelling, or returning no list, leaves the search text in place.
                if (frm.ShowDialog() != DialogResult.OK || frm.ReturnItemList == null)
                {
                    return;
                }
                foreach (ItemMaster item in frm.ReturnItemList)
                {
                    // 默认订货数量为最小订货量
                    decimal minQty = DataParse.GetDecimal(item.orgitemSource);
                    // An item already listed gains another minimum quantity instead of a second
                    // row. For example, copies "2" with a minimum of 2 becomes "4".
                    ItemMaster exist = lstItems.Find(p => p.ItemCode == item.ItemCode);
                    if (exist != null)
                    {
                        exist.copies = (DataParse.GetDecimal(exist.copies) + minQty).ToString();
                        continue;
                    }
                    item.copies = minQty.ToString();
                    lstItems.Add(item);
                }
                txtCode.Text = string.Empty;
                DataBind();
            }
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnAdd_Click(sender, e);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvItem.CurrentRow == null)
            {
                return;
            }
            string itemCode = dgvItem.CurrentRow.Cells["ItemCode"].Value + "";
            lstItems.RemoveAll(p => p.ItemCode == itemCode);
            DataBind();
        }

        private void dgvItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The grid has already written the edit into the bound ItemMaster, so only the totals
            // need refreshing, deferred until the edit finishes.
            BeginInvoke(new Action(DataBind));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstItems.Count == 0 || lstItems.Exists(p => DataParse.GetDecimal(p.copies) <= 0))
            {
                DrasaRiaMessageBox.ShowMsg("请选择订货商品并输入大于0的数量");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认提交订货单?") != DialogResult.Yes)
            {
                return;
            }
            // The date is sent as yyyy-MM-dd, and a null return means success.
            string error = Submit(dateSendGoods.Value.ToString("yyyy-MM-dd"), txtRemark.Text.Trim());
            if (error == null)
            {
                DrasaRiaMessageBox.ShowMsg("订货单提交成功");
                // A new list replaces the submitted one. On failure the list is kept, so the user
                // can retry.
                lstItems = new List<ItemMaster>();
                txtRemark.Text = string.Empty;
                DataBind();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("订货单提交失败:" + error);
            }
        }

        /// <summary>
        /// 提交订货申请单，成功返回 null，否则返回错误描述
        /// </summary>
        protected virtual string Submit(string sendDate, string remark)
        {
            // Lines are numbered 1-based in list order, and each quantity is normalised through
            // GetDecimal before being sent as text.
            GoodsTrafficMaster master = new GoodsTrafficMaster
            {
                storeId = StoreId,
                createdBy = StaffId,
                createdByName = StaffName,
                expertSendGoodsDate = sendDate,
                remark = remark,
                items = lstItems.Select((p, i) => new Items
                {
                    sortNo = i + 1,
                    itemCode = p.ItemCode,
                    ItemName = p.ItemName,
                    unitName = p.UnitName,
                    SelfNum = p.SelfNum,
                    purchasePrice = p.PurchasePrice,
                    assistUnitRate = p.assistUnitRate,
                    qty = DataParse.GetDecimal(p.copies).ToString(),
                    remark = p.Remark
                }).ToList()
            };
            var result = GoodsTrafficBLL.GoodsTranfficPut(master);
            // Success needs IsSuccess, a Data object and code "0". Otherwise the server's msg is
            // returned in preference to the transport ErrorMessage.
            if (result.IsSuccess && result.Data != null && result.Data.code == "0")
            {
                return null;
            }
            return result.Data != null ? result.Data.msg : result.ErrorMessage;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
