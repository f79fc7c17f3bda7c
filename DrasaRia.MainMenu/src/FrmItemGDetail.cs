/*
 * Shows a combo's component items in a grid and turns the quantities typed in the return column
 * into a list of items marked for return. The constructor binds the passed list straight to the
 * grid, so edits land on those same objects, which the OK handler then reads. lstItem is set only
 * when OK succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 组合套餐明细:录入各组成商品本次退回数量,确定后 lstItem 返回退回的商品(IsSVReturn=1, SVReturnQty)
    /// </summary>
    public partial class FrmItemGDetail : BaseForm
    {
        private List<ItemCommealMaster> LstCommeal { get; set; }

        public List<ItemMaster> lstItem { get; set; }

        public FrmItemGDetail(string title, List<ItemCommealMaster> lstCommeal)
        {
            InitializeComponent();
            this.Text = title;
            lblTitle.Text = title;
            LstCommeal = lstCommeal;
            dgvItem.AutoGenerateColumns = false;
            dgvItem.DataSource = LstCommeal;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so a value still in the editor reaches the bound
            // object before it is read.
            dgvItem.EndEdit();
            List<ItemMaster> lstReturn = new List<ItemMaster>();
            foreach (ItemCommealMaster commeal in LstCommeal)
            {
                decimal returnQty = DataParse.GetDecimal(commeal.returnQty);
                if (returnQty == 0)
                    continue;
                // For example, ItemQty 5 with AllReturnQty 2 allows 3: entering 4 shows the
                // message, and 3 is accepted.
                decimal canReturnQty = commeal.ItemQty - DataParse.GetDecimal(commeal.AllReturnQty);
                // One bad row stops the whole confirm: rows already collected are dropped and the
                // dialog stays open.
                if (returnQty < 0 || returnQty > canReturnQty)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退回数量必须在0到{1}之间!", commeal.ItemName, canReturnQty));
                    return;
                }
                ItemMaster item = ItemBLL.getInstance().GetModel(commeal.ItemId);
                if (item == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("未找到商品[{0}]!", commeal.ItemName));
                    return;
                }
                item.IsSVReturn = "1";
                item.SVReturnQty = returnQty.ToString();
                lstReturn.Add(item);
            }
            if (lstReturn.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入退回数量!");
                return;
            }
            lstItem = lstReturn;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
