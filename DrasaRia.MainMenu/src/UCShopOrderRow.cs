/*
 * Shows one order as a clickable row. The caller fills the labels directly and passes the order
 * entity to SetDataSource, which only stores it. A click paints the row with a highlight color and
 * raises Selected carrying both the stored entity and this row. On load, a primary screen exactly
 * 1024 pixels wide gets smaller fonts and labels moved left so the row fits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    public partial class UCShopOrderRow : System.Windows.Forms.UserControl
    {
        public UCShopOrderRow()
        {
            InitializeComponent();
        }

        #region 属性

        private WaimaiMaster _ShopOrderItem;
        /// <summary>
        /// 分割销售单订单明细
        /// </summary>
        public WaimaiMaster shopOrderItem
        {
            get
            {
                return _ShopOrderItem;
            }
            set
            {
                _ShopOrderItem = value;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// 单击选中
        /// </summary>
        public event SelectShopOrderItemEventHandler Selected;
        #endregion
        /// <summary>
        ///  实体类
        /// </summary>
        /// <param name="objShopOrder"></param>
        public void SetDataSource(WaimaiMaster objShopOrder)
        {
            // Only stores the entity; the labels are not refreshed from it, so the caller must set
            // their text itself.
            shopOrderItem = objShopOrder;
        }
        /// <summary>
        /// 控件点击事件
        /// </summary>
        private void UCShopOrderRow_Click(object sender, EventArgs e)
        {
            // Nothing in this control resets the color afterwards.
            this.BackColor = ColorTranslator.FromHtml("#f9c05e");

            if (Selected != null)
            {
                Selected(this, new SelectShopOrderItemEventArgs() { ShopOrderItem = this.shopOrderItem, UCShopOrderRow = this });
            }
        }

        /// <summary>
        /// 控件的加载配置对应屏幕的大小
        /// </summary>
        private void UCShopOrderRow_Load(object sender, EventArgs e)
        {
            // Only an exact width of 1024 matches; any other width keeps the designer layout.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 1024)
            {
                this.lblName.Font = new System.Drawing.Font("宋体", 9F);
                this.lblPhone.Font = new System.Drawing.Font("宋体", 9F);
                this.lblAddress.Font = new System.Drawing.Font("宋体", 9F);
                this.lblName.Location = new System.Drawing.Point(53, 5);
                lblPhone.Location = new Point(113,5);
                this.lblAddress.Location = new System.Drawing.Point(53, 36);
                lblAmt.Location = new Point(587, 12);
                this.lblState.Location = new System.Drawing.Point(675, 0);
            }
        }
    }
}
