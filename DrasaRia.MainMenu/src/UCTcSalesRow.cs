/*
 * Renders one sales-detail line as a row control: line number, price with an optional currency
 * symbol, quantity, and item name with or without its code, all formatted from settings in the
 * SysConfig singleton. SetDataSource stores the item and draws it through loadData; RefreshData
 * redraws the stored item, so it shows nothing until SetDataSource has run. InitialDefaultData
 * draws an item without storing it, or placeholder text when given null. Clicking the row raises
 * Selected with the stored item, and UpCurrentUC raises it on behalf of another row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class UCTcSalesRow : UserControl
    {
        private static readonly Color LineBackColor = Color.Red;

        public UCTcSalesRow()
        {
            InitializeComponent();

            
        }

        /// <summary>
        /// Set by SetDataSource and read by RefreshData and UCSalesRow_Click; InitialDefaultData
        /// leaves it unchanged.
        /// </summary>
        public SalesDetailMaster salesItem { get; set; }

        [Bindable(false)]
        [Browsable(false)]
        public bool SalesModel
        {
            get
            {
                return SysConfig.GetInstance().SalesMode;
            }
        }

        private void loadData(SalesDetailMaster objSalesDetail)
        {
            if (objSalesDetail == null)
                return;

            lblLineNo.Text = objSalesDetail.LineNo.ToString();
            // The symbol is prefixed only when it has at most one character: symbol "¥" with price
            // 12.5 gives "¥12.50", while a two-character symbol is dropped, giving "12.50".
            lblSalesPrice.Text = (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesPrice.ToString("N2");

            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int minWidth = SysConfig.GetInstance().G_uiConfig.ShoppingCartWidth;
            int length = SysConfig.GetInstance().G_uiConfig.UcSalesRowItemNameLength;

            // Narrow layout applies when the screen is at most 1024 wide or the cart is at most
            // 350 wide; the quantity then moves to half the control width (450 gives x=225). With
            // QtyNumber 2, a quantity of 3 shows "X3.00".
            if (screenWidth <= 1024 || minWidth <= 350)
            {
                lblSalesQty.Text = string.Format("X{0}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                lblSalesQty.Location = new Point(this.Width / 2, lblSalesQty.Location.Y);
            }
            else
            {
                lblSalesQty.Text = string.Format("X{0}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            }
            lblSalesQty.Font = new Font(lblSalesQty.Font.FontFamily.Name, lblSalesQty.Font.Size, FontStyle.Bold);

            if (SysConfig.GetInstance().SysINIData.ShowItemCode)
            {
                lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.ItemCode);
            }
            else
            {
                lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
            }


            // Only the name is cut, and the code is still appended in full: with length 10, a
            // 14-character name keeps its first 10 characters and gains a trailing space.
            if (objSalesDetail.ItemName.Length > length)
            {
                if (SysConfig.GetInstance().SysINIData.ShowItemCode)
                {
                    lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName.Substring(0, length), objSalesDetail.ItemCode);
                }
                else
                {
                    lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, length));
                }
            }
            // Zero and negative quantities turn red. Nothing here sets the grey colour back, so a
            // row stays red on later loads.
            if (objSalesDetail.SalesQty <= 0)
            {
                lblSalesQty.ForeColor = Color.Red;
            }

            // isBlack is read before GetColor runs, and GetColor can change it, so the colour
            // chosen can differ from one load to the next.
            lblItemNameCode.ForeColor = SysConfig.GetInstance().isBlack ? Color.FromArgb(0, 0, 0) : GetColor();
        }

        public event SelectSalesItemEventHandler Selected;


        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            this.salesItem = objSalesDetail;
            loadData(objSalesDetail);
        }

        /// <summary>
        /// Draws like loadData but does not store the item or set the name colour. Null shows a
        /// placeholder message and line number "0".
        /// </summary>
        public void InitialDefaultData(SalesDetailMaster objSalesDetail)
        {
            if (objSalesDetail == null)
            {
                lblItemNameCode.Text = "还未配置默认商品!";
                lblSalesPrice.Text = "";
                lblSalesQty.Text = "";
                lblLineNo.Text = "0";
                return;
            }

            lblLineNo.Text = objSalesDetail.LineNo.ToString();
            decimal price = objSalesDetail.RetailPrice;
            lblSalesPrice.Text = (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesPrice.ToString("N2");

            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int minWidth = SysConfig.GetInstance().G_uiConfig.ShoppingCartWidth;
            int length = SysConfig.GetInstance().G_uiConfig.UcSalesRowItemNameLength;

            if (screenWidth <= 1024 || minWidth <= 350)
            {
                lblSalesQty.Text = string.Format("X{0}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                lblSalesQty.Location = new Point(this.Width / 2, lblSalesQty.Location.Y);
            }
            else
            {
                lblSalesQty.Text = string.Format("X{0}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            }

            lblSalesQty.Font = new Font(lblSalesQty.Font.FontFamily.Name, lblSalesQty.Font.Size, FontStyle.Bold);

            if (SysConfig.GetInstance().SysINIData.ShowItemCode)
            {
                lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.ItemCode);
            }
            else
            {
                lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
            }

            if (objSalesDetail.ItemName.Length > length)
            {
                if (SysConfig.GetInstance().SysINIData.ShowItemCode)
                {
                    lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName.Substring(0, length), objSalesDetail.ItemCode);
                }
                else
                {
                    lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, length));
                }
            }
            if (objSalesDetail.SalesQty <= 0)
            {
                lblSalesQty.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Parses the first three comma-separated parts of ColorStr, so it needs at least three
        /// parts. It also sets the shared isBlack flag: "0,0,0" returns grey 66,66,66 this time,
        /// and later loads use pure black through isBlack. "41,192,123" returns that colour.
        /// </summary>
        public Color GetColor() {
            string[] colorStrs = SysConfig.GetInstance().ColorStr.Split(',');


            SysConfig.GetInstance().isBlack = ( DataParse.GetInt(colorStrs[0]) + DataParse.GetInt(colorStrs[1]) + DataParse.GetInt(colorStrs[2])) == 0 ? true : false;

            if (!SysConfig.GetInstance().isBlack)
            {
                return Color.FromArgb(DataParse.GetInt(colorStrs[0]), DataParse.GetInt(colorStrs[1]), DataParse.GetInt(colorStrs[2]));
            }
            else
            {
                return Color.FromArgb(66, 66, 66);
            }
        }

        /// <summary>
        /// Redraws the stored item; when none has been set, loadData returns without changing any
        /// label.
        /// </summary>
        public void RefreshData()
        {
            loadData(this.salesItem);
        }

        public void SetFocus()
        {
            // No method here sets the background back to white.
            this.BackColor = Color.Red;
        }

        ~UCTcSalesRow()
        {
        }

        private void label_Click(object sender, EventArgs e)
        {
            // Sends the click on to the control's own Click event, which is wired to
            // UCSalesRow_Click.
            this.OnClick(e);
        }

        public void UCSalesRow_Click(object sender, EventArgs e)
        {
            // With no subscribers, the click does nothing.
            if (Selected != null)
            {
                Selected(this, new SelectSalesItemEventArgs()
                {
                    SalesItem = this.salesItem,
                    UCTcSalesRow = this
                });
            }
        }


        /// <summary>
        /// The event's sender is this row, but its payload carries the other row's item and
        /// control.
        /// </summary>
        public void UpCurrentUC(UCTcSalesRow uc)
        {
            if (Selected != null)
            {
                Selected(this, new SelectSalesItemEventArgs()
                {
                    SalesItem = uc.salesItem,
                    UCTcSalesRow = uc
                });
            }
        }

        private void UCSalesRow_Paint(object sender, PaintEventArgs e)
        {
           
        }

    }
}
