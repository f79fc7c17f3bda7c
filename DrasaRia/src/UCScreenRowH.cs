/*
 * Shows one sales line as a table-laid-out row of labels: line number badge, item name, unit
 * price, quantity with unit, and line amount. SetDataSource is the entry point: it applies the
 * config switch that hides the amount, keeps the entity in salesItem, and either fills the labels
 * through loadData or blanks them through SetClearData. The currency symbol and the hide-amount
 * switch are read from the SysConfig singleton on every call. SetEnglishTitel turns the same row
 * into an English column header.
 */
using DrasaRia.ItemManage.Entity;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class UCScreenRowH : UserControl
    {
        /// <summary>
        /// Read fresh from SysConfig on each access. A symbol longer than one character is not
        /// shown in front of money values, so "$" with 12.5 gives "$12.5", but a three-letter code
        /// gives just "12.5".
        /// </summary>
        private string paySymbol
        {
            get
            {
                return SysConfig.GetInstance().paySymbol;
            }
        }

        public UCScreenRowH()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 销售行实体
        /// </summary>
        public SalesDetailMaster salesItem { get; set; }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="objSalesDetail"></param>
        private void loadData(SalesDetailMaster objSalesDetail)
        {
            // A null entity leaves every label as it was; SetDataSource clears the row itself in
            // that case.
            if (objSalesDetail == null)
            {
                return;
            }
            // These fonts replace the designer values, e.g. the amount goes from 16px bold to 18px
            // regular. The amount colour is set back to orange here, so the red colour chosen
            // below for a non-positive quantity does not carry over to the next positive line.
            lblItemNameCode.Font = new Font("Microsoft JhengHei", 20, FontStyle.Bold, GraphicsUnit.Pixel);
            lblSalesAmt.Font = new Font("Microsoft JhengHei", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            lblSalesAmt.ForeColor = Color.FromArgb(255, 91, 1);
            lblSalesPrice.Font = new Font("Microsoft JhengHei", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            lblSalesQty.Font = new Font("Microsoft JhengHei", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            lblLineNo.Text = objSalesDetail.LineNo.ToString();
            // "0.###" keeps at most three decimals and drops trailing zeros, so 2.500 shows as
            // "2.5" and 3 as "3".
            lblSalesPrice.Text = string.Format((paySymbol.Length > 1 ? "" : paySymbol) + "{0}", string.Format("{0:0.###}", objSalesDetail.ShopSalesPrice));
            // Quantity and unit are joined with a slash, e.g. 1.5 and "kg" give "1.5/kg".
            lblSalesQty.Text = string.Format("{0}/{1}", string.Format("{0:0.###}", objSalesDetail.SalesQty), objSalesDetail.UnitName);
            lblSalesAmt.Text = string.Format((paySymbol.Length > 1 ? "" : paySymbol) + "{0}", string.Format("{0:0.###}", objSalesDetail.ShopSalesAmt));
            // Names longer than 25 characters are cut to 25 and end in "..." plus a space, so a
            // 30-character name shows its first 25.
            if (objSalesDetail.ItemName.Length > 25)
            {
                lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, 25) + "...");
            }
            else
            {
                lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
            }
            // Zero or negative quantities, such as returns, show quantity and amount in red.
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
            // When the setting is "1" the amount label is hidden. This code only ever hides it and
            // never shows it again.
            if (SysConfig.GetInstance().SysINIData.CloseItemTtlAmt == "1")
            {
                lblSalesAmt.Visible = false;
            }
            if (objSalesDetail != null)
            {
                // Stored before the labels are filled, so callers can read back the entity the row
                // displays.
                salesItem = objSalesDetail;
                loadData(objSalesDetail);
                // Restores the orange badge that SetClearData turns white.
                lblLineNo.BackColor = Color.FromArgb(238, 136, 21);
            }
            else
            {
                SetClearData();
            }
        }

        /// <summary>
        /// 设置英文标头
        /// </summary>
        public void SetEnglishTitel()
        {
            // Only the label texts change. A later SetDataSource call overwrites them with line
            // data.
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
            // A white badge on the white row background hides the empty line-number square.
            lblLineNo.BackColor = Color.White;
        }

        ~UCScreenRowH()
        {
        }
    }
}
