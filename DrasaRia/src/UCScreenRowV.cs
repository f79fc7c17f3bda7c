/*
 * Shows one sales line as a two-row table of labels: line number badge, item name, unit price,
 * quantity with unit, and line amount. SetDataSource is the entry point: it applies the config
 * switch that hides the amount, keeps the entity in salesItem, and either fills the labels through
 * loadData or blanks them through SetClearData. The currency symbol and the hide-amount switch
 * come from the SysConfig singleton on each call.
 */
using DrasaRia.ItemManage.Entity;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class UCScreenRowV : UserControl
    {
        /// <summary>
        /// A symbol longer than one character is left out of price and amount text, so "$" gives
        /// "$12.5" but a longer code gives "12.5".
        /// </summary>
        private string paySymbol
        {
            get
            {
                return SysConfig.GetInstance().paySymbol;
            }
        }

        public UCScreenRowV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 销售行实体
        /// </summary>
        public SalesDetailMaster salesItem { get; set; }

        private void loadData(SalesDetailMaster objSalesDetail)
        {
            // With null nothing changes; SetDataSource handles null by clearing the row.
            if (objSalesDetail == null)
            {
                return;
            }
            // These fonts override the designer settings, e.g. the amount becomes 18px regular
            // instead of bold. The amount is set back to orange so a red amount from an earlier
            // line does not remain.
            lblItemNameCode.Font = new Font("Microsoft JhengHei", 22, FontStyle.Bold, GraphicsUnit.Pixel);
            lblSalesAmt.Font = new Font("Microsoft JhengHei", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            lblSalesAmt.ForeColor = Color.FromArgb(255, 91, 1);
            lblSalesPrice.Font = new Font("Microsoft JhengHei", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            lblSalesQty.Font = new Font("Microsoft JhengHei", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            lblLineNo.Text = objSalesDetail.LineNo.ToString();
            // "0.###" shows up to three decimals and drops trailing zeros: 4.250 becomes "4.25".
            lblSalesPrice.Text = string.Format((paySymbol.Length > 1 ? "" : paySymbol) + "{0}", string.Format("{0:0.###}", objSalesDetail.ShopSalesPrice));
            // Quantity and unit are joined with a slash, e.g. 2 and "pcs" give "2/pcs".
            lblSalesQty.Text = string.Format("{0}/{1}", string.Format("{0:0.###}", objSalesDetail.SalesQty), objSalesDetail.UnitName);
            lblSalesAmt.Text = string.Format((paySymbol.Length > 1 ? "" : paySymbol) + "{0}", string.Format("{0:0.###}", objSalesDetail.ShopSalesAmt));
            // The item name is shown in full here.
            lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
            // A quantity of zero or less turns quantity and amount red.
            if (objSalesDetail.SalesQty <= 0)
            {
                lblSalesQty.ForeColor = Color.Red;
                lblSalesAmt.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 赋值显示行
        /// </summary>
        /// <param name="objSalesDetail"></param>
        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            //　合计是否显示
            if (SysConfig.GetInstance().SysINIData.CloseItemTtlAmt == "1")
            {
                // Only hidden here. No code in this class makes the amount visible again.
                lblSalesAmt.Visible = false;
            }
            if (objSalesDetail != null)
            {
                salesItem = objSalesDetail;
                loadData(objSalesDetail);
                // The designer draws the badge in a deeper orange (255, 91, 1), so a filled row
                // switches to this lighter orange.
                lblLineNo.BackColor = Color.FromArgb(238, 136, 21);
            }
            else
            {
                SetClearData();
            }
        }
        public void SetEnglishTitel()
        {
            // Turns the row into an English header. Any later SetDataSource call replaces these
            // texts.
            lblLineNo.Text = "No.";
            lblItemNameCode.Text = "PN";
            lblSalesAmt.Text = "TOTAL";
            lblSalesPrice.Text = "PRICE";
            lblSalesQty.Text = "QTY";
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public void SetClearData()
        {
            lblLineNo.Text = string.Empty;
            lblItemNameCode.Text = string.Empty;
            lblSalesAmt.Text = string.Empty;
            lblSalesPrice.Text = string.Empty;
            lblSalesQty.Text = string.Empty;
            // White on the white background makes the empty badge invisible until SetDataSource
            // colours it again.
            lblLineNo.BackColor = Color.White;
        }

        ~UCScreenRowV()
        {
        }
    }
}
