/*
 * Lists price-adjust orders a page at a time and lets the user search, add, edit or delete them.
 * Every refresh goes through LoadData, which queries AdjustPriceBLL with the keyword and the
 * pager's page size and index, binds the rows and redraws the pager from the total count. Add and
 * edit open FrmAdjustEdit modally and reload only when it returns OK. Delete is refused unless the
 * order's status is "0", and it still asks for confirmation first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 调价单列表: pages through the local price-adjust orders and opens FrmAdjustEdit to add or
    /// edit one. Only orders that are not yet effective can be deleted.
    /// </summary>
    public partial class FrmAdjustList : BaseForm
    {
        public FrmAdjustList()
        {
            InitializeComponent();
            pnlTitle.BackColor = GetColor();
            // Only the designer columns, bound by DataPropertyName, are shown. Turning header
            // visual styles off lets custom header styling take effect.
            dgvAdjust.AutoGenerateColumns = false;
            dgvAdjust.EnableHeadersVisualStyles = false;
            dgvAdjust.RowTemplate.Height = 40;
            dgvAdjust.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
        }

        private void FrmAdjustList_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // Page size comes from the pager, 20 as set in the designer; the page index is the
            // pager's current page.
            var result = AdjustPriceBLL.GetInstance().GetResultMoudle(txtKeyword.Text.Trim(), string.Empty, string.Empty, string.Empty, pagerControl1.PageSize, pagerControl1.PageIndex);
            dgvAdjust.DataSource = result.Data;
            pagerControl1.DrawControl(result.TTLCount);
        }

        /// <summary>
        /// Returns null when no row is current or its bound item isn't an AdjustPriceHMaster; both
        /// edit and delete check for this.
        /// </summary>
        private AdjustPriceHMaster SelectedAdjust()
        {
            if (dgvAdjust.CurrentRow == null)
            {
                return null;
            }
            return dgvAdjust.CurrentRow.DataBoundItem as AdjustPriceHMaster;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Goes back to page 1 so a narrower keyword doesn't request a page past the new total.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (FrmAdjustEdit frm = new FrmAdjustEdit())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            AdjustPriceHMaster model = SelectedAdjust();
            if (model == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择调价单!");
                return;
            }
            using (FrmAdjustEdit frm = new FrmAdjustEdit(model))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private void dgvAdjust_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // RowIndex -1 is the header. A double-click on a data row edits through the same
                // path as the Edit button, using CurrentRow.
                btnEdit_Click(null, null);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            AdjustPriceHMaster model = SelectedAdjust();
            if (model == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择调价单!");
                return;
            }
            // Only status "0" may be deleted; any other value, including null, is rejected.
            if (model.AdjPStatuts != "0")
            {
                DrasaRiaMessageBox.ShowMsg("已生效的调价单不能删除!");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除调价单[" + model.AdjPNo + "]", "确认") != DialogResult.Yes)
            {
                return;
            }
            if (!AdjustPriceBLL.GetInstance().AdjustDelete(model.Id))
            {
                DrasaRiaMessageBox.ShowMsg("删除失败!");
                return;
            }
            // Reloads only after a successful delete; a failed delete leaves the grid as it was.
            LoadData();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAdjustList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control. Escape closes
            // from anywhere, and Enter searches only while the keyword box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Enter && txtKeyword.Focused)
            {
                btnSearch_Click(null, null);
            }
        }
    }
}
