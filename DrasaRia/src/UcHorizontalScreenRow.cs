/*
 * Shows one sales line, the member and, while paying, the totals on a secondary screen row.
 * SetDataSource fills the item labels and the member label from whatever it is given.
 * TabHeightSwit always rewrites the two total labels and only switches their visibility.
 * SetClearData blanks every text and hides the totals. The currency prefix is read from SysConfig
 * again on each use, so a change there shows at the next call.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 单品副屏(横屏)显示行: 当前商品、会员信息, 支付时显示原价合计与应付金额
    /// </summary>
    public partial class UcHorizontalScreenRow : UserControl
    {
        private string paySymbol
        {
            get
            {
                string symbol = SysConfig.GetInstance().paySymbol ?? "";
                // A symbol of more than one character is replaced by nothing, so "¥" is shown but
                // "RMB" gives an empty prefix; a null setting also gives empty.
                return symbol.Length > 1 ? "" : symbol;
            }
        }

        public UcHorizontalScreenRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 销售行实体
        /// </summary>
        public SalesDetailMaster salesItem { get; set; }

        /// <summary>
        /// 赋值显示行
        /// </summary>
        /// <param name="objSalesDetail">销售行, 为空时清空商品信息</param>
        /// <param name="cust">会员信息, 为空时不显示</param>
        public void SetDataSource(SalesDetailMaster objSalesDetail, CustMaster cust)
        {
            if (objSalesDetail != null)
            {
                salesItem = objSalesDetail;
                lblItemName.Text = objSalesDetail.ItemName;
                // "0.###" keeps up to three decimals and drops trailing zeros: 12.50 shows "12.5",
                // 3 shows "3" and 1.23456 shows "1.235".
                lblSalesPrice.Text = paySymbol + string.Format("{0:0.###}", objSalesDetail.ShopSalesPrice);
                lblSalesQty.Text = string.Format("{0:0.###}/{1}", objSalesDetail.SalesQty, objSalesDetail.UnitName);
                lblSalesAmt.Text = paySymbol + string.Format("{0:0.###}", objSalesDetail.ShopSalesAmt);
                // The line amount is hidden only when the INI setting CloseItemTtlAmt is exactly
                // "1"; the text is still filled in either way.
                lblSalesAmt.Visible = SysConfig.GetInstance().SysINIData.CloseItemTtlAmt != "1";
                // A quantity of zero or below is painted red, any positive quantity white.
                lblSalesQty.ForeColor = objSalesDetail.SalesQty <= 0 ? Color.Red : Color.White;
            }
            else
            {
                // salesItem is left as it was, so after a null line it still holds the previous
                // line.
                lblItemName.Text = string.Empty;
                lblSalesPrice.Text = string.Empty;
                lblSalesQty.Text = string.Empty;
                lblSalesAmt.Text = string.Empty;
            }
            // Set on both branches, so the member can be shown or cleared with or without an item.
            lblCustInfo.Text = cust == null ? string.Empty : string.Format("会员信息:{0}({1})", cust.custName, cust.custCode);
        }

        /// <summary>
        /// 支付时显示原价合计与应付金额, 否则隐藏
        /// </summary>
        public void TabHeightSwit(decimal totalAmt, decimal amt, bool isPay)
        {
            // Totals use at most two decimals, while the item labels above use three.
            lblTotalAmt.Text = "原价合计:" + paySymbol + string.Format("{0:0.##}", totalAmt);
            lblPayAmt.Text = "应付:" + paySymbol + string.Format("{0:0.##}", amt);
            lblTotalAmt.Visible = isPay;
            lblPayAmt.Visible = isPay;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void SetClearData()
        {
            lblItemName.Text = string.Empty;
            lblSalesPrice.Text = string.Empty;
            lblSalesQty.Text = string.Empty;
            lblSalesAmt.Text = string.Empty;
            lblCustInfo.Text = string.Empty;
            lblTotalAmt.Visible = false;
            lblPayAmt.Visible = false;
        }
    }
}
