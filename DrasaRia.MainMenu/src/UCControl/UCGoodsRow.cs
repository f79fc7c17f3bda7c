/*
 * Displays one sales line as a 64-pixel row with a name and code label, a quantity label and a
 * delete icon. SetDataSource stores the SalesDetailMaster and formats it, and RefreshData formats
 * the stored object again. Delete asks for confirmation before DelGoodItem is raised; a click on
 * the row highlights it and raises Selected.
 */
using DrasaRia.Common;
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Drawing;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu.UCControl
{
    public partial class UCGoodsRow : UserControl
    {
        public int iwidth = 0;
        /// <summary>
        /// 商品销售信息
        /// </summary>
        public SalesDetailMaster salesItem { get; set; }
        public UCGoodsRow()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so with the designer width of 400 it is 392;
            // loadData compares the text length with this value minus the 32-pixel delete icon,
            // which is 360.
            iwidth = this.Width - 8;

        }
        private void loadData(SalesDetailMaster objSalesDetail)
        {
            if (objSalesDetail == null)
            {
                return;
            }
            // Produces text such as "3.690123(Cola)": the line number, the item code, then the
            // item name in brackets.
            string itemName = string.Format("{0}.{1}({2})", objSalesDetail.LineNo.ToString(), objSalesDetail.ItemCode, objSalesDetail.ItemName);
            if (itemName.Length > iwidth - pnlDelete.Width)
            {
                lblItemNameCode.Text = itemName.Substring(0, iwidth - pnlDelete.Width);
            }
            else
            {
                lblItemNameCode.Text = itemName;
            }
            // The quantity takes as many decimals as QtyNumber in the base config, so 2 shows 1.5
            // as "1.50".
            lblSalesQty.Text = string.Format("数量：{0}/{1}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), objSalesDetail.UnitName);
            lblSalesQty.ForeColor = System.Drawing.Color.Red;
        }
        #region 选中删除事件
        public delegate void DeleteGoodsItemEventHandler(UCGoodsRow item);
        public event DeleteGoodsItemEventHandler DelGoodItem;
        #endregion

        #region 选中事件
        public event SelectGoodsEventHandler Selected;


        #endregion

        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            salesItem = objSalesDetail;
            loadData(objSalesDetail);
        }
        public void RefreshData()
        {
            loadData(salesItem);
        }

        ~UCGoodsRow()
        {

        }

        private void UCGoodsRow_Paint(object sender, PaintEventArgs e)
        {
            //创建画笔对象
            Pen p = new Pen(ColorTranslator.FromHtml("#a6a5a5"), 1);
            // Draws a grey separator on y=63, the bottom pixel row of the 64-high row.
            e.Graphics.DrawLine(p, new Point(0, 63), new Point(this.Width, 63));
            //释放对象所占资源
            p.Dispose();
        }

        private void pnlDelete_Click(object sender, EventArgs e)
        {
            // Only a No answer cancels; removing the row is left to the subscribers of
            // DelGoodItem, which receive this control.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除商品[" + salesItem.ItemName + "]", "删除提示", null) == DialogResult.No)
            {
                return;
            }
            if (DelGoodItem != null)
            {
                DelGoodItem(this);
            }
        }
        private void UCGoodsRow_Click(object sender, EventArgs e)
        {
            // The highlight is set before Selected is raised, and this class never restores the
            // original colour.
            this.BackColor = ColorTranslator.FromHtml("#95c385");
            if (Selected != null)
            {
                Selected(this, new SelectGoodsEventArgs { SalesItem = salesItem, UCGoodsRow = this });
            }
        }
    }
}
