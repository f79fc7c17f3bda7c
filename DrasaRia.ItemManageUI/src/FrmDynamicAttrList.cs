/*
 * Lets the user tick attribute groups for an item. All groups are loaded once as page 1 with a
 * page size of 10000, and the groups already in the caller's list are pre-ticked. On OK the ticked
 * rows are collected into selectItemDynamicAttrList. Grid row i is always paired with listAttr[i]
 * by index.
 */
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 选择商品的口味属性组，已选的组默认勾选
    /// </summary>
    public partial class FrmDynamicAttrList : BaseForm
    {
        private List<ItemDynamicAttr> listAttr;
        private readonly List<ItemDynamicAttr> selected;

        /// <summary>
        /// 勾选的属性组（新列表，调用方会清空传入的列表）
        /// </summary>
        public List<ItemDynamicAttr> selectItemDynamicAttrList { get; set; }

        public FrmDynamicAttrList(List<ItemDynamicAttr> selected)
        {
            InitializeComponent();
            var result = ItemDynamicAttrBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            // A null result or null Data gives an empty list, so the grid binds with no rows.
            listAttr = result != null && result.Data != null ? result.Data : new List<ItemDynamicAttr>();
            dgvList.DataSource = listAttr;
            this.selected = selected;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The rows exist once the grid is bound on load; the groups the item already has are ticked.
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                string id = listAttr[i].id;
                // Matching is by id. A null selected list leaves every box unticked.
                dgvList.Rows[i].Cells["colCheck"].Value = selected != null && selected.Exists(p => p.id == id);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode, so its new value is read below.
            dgvList.EndEdit();
            selectItemDynamicAttrList = new List<ItemDynamicAttr>();
            for (int i = 0; i < listAttr.Count; i++)
            {
                if (Convert.ToBoolean(dgvList.Rows[i].Cells["colCheck"].Value))
                {
                    selectItemDynamicAttrList.Add(listAttr[i]);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewCell cell = dgvList.Rows[e.RowIndex].Cells["colCheck"];
                // An empty cell converts to false, so the first double-click ticks it.
                cell.Value = !Convert.ToBoolean(cell.Value);
            }
        }
    }
}
