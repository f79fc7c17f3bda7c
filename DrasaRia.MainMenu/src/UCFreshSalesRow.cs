/*
 * Shows one sales detail line as a clickable row. SetDataSource stores a SalesDetailMaster in
 * SalesItem and LoadData fills the labels from it, while RefreshData repaints from the stored
 * record after it has changed. SysConfig settings are read on each load and decide the formatting,
 * such as the currency symbol, quantity decimals, name length and whether the code or self number
 * is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.Properties;
using DrasaRia.Common;
using DrasaRia.MainMenu;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售明细介绍
    /// <remarks></remarks>
    /// </summary>
    public partial class UCFreshSalesRow : UserControl
    {
        /// <summary>
        /// Raised from RowClick; handlers receive the stored SalesItem, which is null until
        /// SetDataSource has been called.
        /// </summary>
        public event EventHandler<SelectSalesItemEventArgs> SelectedRowItem;
        /// <summary>
        /// 设置为简易模式
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public bool SalesModel
        {
            // Each get reads the current global setting, so the value follows configuration
            // changes without a reload.
            get { return SysConfig.GetInstance().SalesMode; }
        }

        /// <summary>
        /// 销售单
        /// <remarks>数据源</remarks>
        /// </summary>
        public SalesDetailMaster SalesItem { get; set; }

        /// <summary>
        /// Colours the designer gave the quantity and amount labels, captured so LoadData can
        /// restore them after a row has turned them red.
        /// </summary>
        private Color defaultSalesQtyColor;
        private Color defaultSalesAmtColor;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UCFreshSalesRow()
        {
            InitializeComponent();
            defaultSalesQtyColor = lblSalesQty.ForeColor;
            defaultSalesAmtColor = lblSalesAmt.ForeColor;
            this.Click += RowClick;

            // The labels cover most of the row, and a click on a child label does not raise the
            // UserControl's own Click, so these four labels are hooked to the same handler.
            this.lblSalesPrice.Click += RowClick;
            this.lblSalesAmt.Click += RowClick;
            this.lblItemNameCode.Click += RowClick;
            this.lblSalesQty.Click += RowClick;
        }

        private void RowClick(object sender, EventArgs e)
        {
            if (SelectedRowItem != null)
            {
                SelectedRowItem(this, new SelectSalesItemEventArgs()
                {
                    SalesItem = SalesItem,
                    FreshSalesRow = this
                });
            }
        }

        #region 方法
        /// <summary>
        /// 加载行
        /// </summary>
        /// <param name="objSalesDetail"></param>
        private void LoadData(SalesDetailMaster objSalesDetail)
        {
            if (objSalesDetail == null)
            {
                return;
            }


            this.lblRetailPrice.Visible = SysConfig.GetInstance().G_uiConfig.IsNoDisplayOrgPrice?false:true;


            this.Name = objSalesDetail.id;
            lblLineNo.Text = objSalesDetail.LineNo.ToString();

            // A symbol longer than one character is dropped entirely, so with "$" the text reads
            // "(原)$1,234.50" but with "RMB" it reads "(原)1,234.50"; the price and amount below
            // follow the same rule.
            lblRetailPrice.Text = "(原)" +
                (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) +
                objSalesDetail.RetailPrice.ToString("N2");

            lblSalesPrice.Text = (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesPrice.ToString("N2");

            // The decimal count comes from configuration: with QtyNumber 3, a quantity of 1.5 and
            // unit "kg" the text is "1.500/kg".
            lblSalesQty.Text = string.Format("{0}/{1}",
                objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber),
                objSalesDetail.UnitName);

            lblSalesAmt.Text = (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) +
                objSalesDetail.ShopSalesAmt.ToString("N2");

            lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);

            // The item code takes precedence; the self number is used only when code display is
            // off and the self number is not empty.
            if (SysConfig.GetInstance().SysINIData.ShowItemCode)
            {
                lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.ItemCode);
            }
            else if (SysConfig.GetInstance().SysINIData.ShowItemSelfNum
                && !string.IsNullOrEmpty(objSalesDetail.SelfNum))
            {
                lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.SelfNum);
            }


            // 显示名称长度，超过后添加空格
            int showItemNameLength = SysConfig.GetInstance().G_uiConfig.UcSalesRowItemNameLength;
            // Long names are cut to the configured length and a trailing space is appended; for
            // length 4, "ABCDEFG" with code 123 becomes "ABCD(123) ".
            if (objSalesDetail.ItemName.Length > showItemNameLength)
            {
                lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, showItemNameLength));
                if (SysConfig.GetInstance().SysINIData.ShowItemCode)
                {
                    lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName.Substring(0, showItemNameLength), objSalesDetail.ItemCode);
                }
                else if (SysConfig.GetInstance().SysINIData.ShowItemSelfNum
                    && !string.IsNullOrEmpty(objSalesDetail.SelfNum))
                {
                    lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName.Substring(0, showItemNameLength), objSalesDetail.SelfNum);
                }
            }

            // The style is reset first so a reused row that was struck out before returns to grey
            // regular text when the prices now match.
            lblRetailPrice.ForeColor = Color.DimGray;
            lblRetailPrice.Font = new Font( lblRetailPrice.Font.FontFamily.Name, lblRetailPrice.Font.Size, FontStyle.Regular, GraphicsUnit.Point, 134);

            // Both prices are compared at two decimals, so 9.999 and 10.00 count as equal and the
            // original price stays unstruck.
            if (System.Math.Round(objSalesDetail.RetailPrice,2) != System.Math.Round(objSalesDetail.ShopSalesPrice,2))
            {
                lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name, lblRetailPrice.Font.Size, FontStyle.Strikeout, GraphicsUnit.Point, 134);
                lblRetailPrice.ForeColor = Color.Red;
            }

            lblSalesQty.ForeColor = defaultSalesQtyColor;
            lblSalesAmt.ForeColor = defaultSalesAmtColor;
            // Zero or negative quantities show both quantity and amount in red.
            if (objSalesDetail.SalesQty <= decimal.Zero)
            {
                lblSalesQty.ForeColor = Color.Red;
                lblSalesAmt.ForeColor = Color.Red;
            }

            // This marks only the amount red, and only when both rounding fields indicate
            // rounding.
            if (objSalesDetail.SingleRoundType != SRoundType.None && objSalesDetail.RoundType != "0")
            {
                lblSalesAmt.ForeColor = Color.Red;
            }

            // Hidden by default; the redemption check runs last, so a line that is both free and a
            // redemption item shows the redemption image.
            PicProm.Visible = false;
            // 显示赠送或兑换图片
            if (objSalesDetail.IsFree == "1")
            {
                PicProm.Visible = true;
                PicProm.BackgroundImage = Properties.Resources.main_zs;
            }
            if(objSalesDetail.IsPromHg==true)
            {

                PicProm.Visible = true;
                PicProm.BackgroundImage = Properties.Resources.redemption;
            }
        }
        #endregion

        #region 属性＆方法

        /// <summary>
        /// 设置销售
        /// </summary>
        /// <param name="objSalesDetail"></param>
        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            // The record is stored before loading so RefreshData and click events use the same
            // object.
            this.SalesItem = objSalesDetail;
            this.LoadData(objSalesDetail);
        }

        /// <summary>
        /// 刷新当前数据
        /// </summary>
        public void RefreshData()
        {
            this.LoadData(SalesItem);
        }
        #endregion

        /// <summary>
        /// 析构函数
        /// </summary>
        ~UCFreshSalesRow()
        {
        }
    }
}
