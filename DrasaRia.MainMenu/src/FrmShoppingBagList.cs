using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.UCControl;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助收银购买购物袋:每种购物袋一行,加减数量,确定后返回数量大于0的购物袋
    /// </summary>
    public partial class FrmShoppingBagList : BaseForm
    {
        private List<ItemMaster> LstBag { get; set; }

        /// <summary>
        /// 选购的购物袋(SalesQty 为购买数量)
        /// </summary>
        public List<ItemMaster> ItemBuyShoppingBagList { get; set; }

        public FrmShoppingBagList(List<ItemMaster> lstBag)
        {
            InitializeComponent();
            LstBag = lstBag;
            foreach (ItemMaster bag in LstBag)
            {
                bag.SalesQty = 0;
                UcShoppingBagItem row = new UcShoppingBagItem();
                row.CurrentItem = bag;
                row.RefreshData();
                flpBags.Controls.Add(row);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ItemBuyShoppingBagList = LstBag.Where(p => p.SalesQty > 0).ToList();
            if (ItemBuyShoppingBagList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择购物袋数量!");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
