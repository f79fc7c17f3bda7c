using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 美业收银主界面: 左边点选商品(UCBeautyTable), 右边销售明细(UCBeautyRowList), 结账走 FrmPay.
    /// </summary>
    public partial class FrmBeautyMain : BaseForm
    {
        public CustMaster SelectedCustomer;

        public FrmBeautyMain()
        {
            InitializeComponent();
            ucBeautyTable1.SelectItem += UcBeautyTableSelectItem;
            UcBeautyRowList.SelectedRowItem += UcBeautyRowListSelectedRowItem;
            // The theme colour the screens it opens paint with, loaded as the other main screens load it.
            CommonSales.ChangeThemeStyle(null);
        }

        private void UcBeautyTableSelectItem(SelectItemEventArgs e)
        {
            if (!CommonFormSet.PriceIsZero(e.Item, SelectedCustomer, out bool customPrice))
            {
                return;
            }
            TransferParam param = CommonSales.GetItemParam(null, null, e.Item);
            param.IsAddItem = true;
            param.SelectedCustomer = SelectedCustomer;
            param.PriceIsZero = customPrice;
            SalesDetailMaster objDetail = CommonSales.GetDataBaseByDetail(e.Item, param);
            if (objDetail == null)
            {
                return;
            }
            objDetail.LineNo = UcBeautyRowList.SalesItemList.Count + 1;
            UcBeautyRowList.AddSalesItem(objDetail, true);
            ShowTotal();
        }

        /// <summary>
        /// 行上的删除图片删除该行
        /// </summary>
        private void UcBeautyRowListSelectedRowItem(object sender, SelectSalesItemEventArgs e)
        {
            if (sender is PictureBox)
            {
                UcBeautyRowList.RemoveSalesRow(e.BeautyRow);
                UcBeautyRowList.RefreashAllData();
                ShowTotal();
            }
        }

        private void ShowTotal()
        {
            lblTotal.Text = string.Format("合计: {0}", UcBeautyRowList.ShopTTLSalesAmt.ToString("N2"));
        }

        private void BtnPay_Click(object sender, EventArgs e)
        {
            if (UcBeautyRowList.SalesItemList.Count == 0)
            {
                return;
            }
            using (FrmPay fm = new FrmPay(SelectedCustomer, this))
            {
                fm.StartPosition = FormStartPosition.CenterParent;
                fm.ShowDialog();
                if (fm.DialogResult == DialogResult.OK)
                {
                    CommonSales.PlayVoice(fm.lstSalesPayReturn);
                    if (AllowPrint)
                    {
                        CommonSales.GetInstance().PrintTicketId = fm.ReturnSalesId;
                    }
                    SalesClear();
                }
            }
        }

        private void SalesClear()
        {
            SelectedCustomer = null;
            UcBeautyRowList.SalesItemList = new System.Collections.Generic.List<SalesDetailMaster>();
            for (int i = UcBeautyRowList.Controls.Count - 1; i >= 0; i--)
            {
                UcBeautyRowList.Controls[i].Dispose();
            }
            UcBeautyRowList.Controls.Clear();
            UcBeautyRowList.CurrentRow = null;
            ShowTotal();
        }

        /// <summary>
        /// 更多功能 (预约管理 of a 美业 store opens from here)
        /// </summary>
        private void BtnOther_Click(object sender, EventArgs e)
        {
            using (FrmOtherFunNew frmOtherFun = new FrmOtherFunNew())
            {
                frmOtherFun.StartPosition = FormStartPosition.CenterScreen;
                frmOtherFun.ShowInTaskbar = false;
                frmOtherFun.ShowDialog();
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否退出系统", "美业收银") == DialogResult.Yes)
            {
                Close();
            }
        }
    }
}
