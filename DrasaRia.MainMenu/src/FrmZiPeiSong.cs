/*
 * Shows a dialog that either confirms taking a delivery order or lets the operator pick a delivery
 * method, and hands the result back through the Return properties once it closes with OK. The
 * constructor fixes the mode. For ReceivingOrders it hides the method list and the delivery panel,
 * so OK leaves the Return properties at the constructor's values. Otherwise it fills the list from
 * the configured logistics types and pre-fills the courier name and phone from SysConfig. Picking
 * a list entry enables or disables the entry panels, and btnOK copies the selection and the
 * trimmed text fields into the Return properties only while the list is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 外卖接单确认/选择配送方式
    /// </summary>
    public partial class FrmZiPeiSong : BaseForm
    {
        private WaimaiMaster order;
        /// <summary>
        /// Stays empty when no logistics types are configured; lstLogistics is bound to it, so the
        /// list then has nothing to pick.
        /// </summary>
        private List<WaimaiParam> lstParam = new List<WaimaiParam>();

        /// <summary>
        /// 选择的配送类型
        /// </summary>
        public string ReturnPeisongType { get; set; }
        /// <summary>
        /// 选择的配送方
        /// </summary>
        public string ReturnLogisticsType { get; set; }
        public string ReturnName { get; set; }
        public string ReturnPhone { get; set; }
        /// <summary>
        /// 快递公司/运单号(配送方为6时)
        /// </summary>
        public string ReturnDeliveryComp { get; set; }
        public string ReturnDeliveryOrderNo { get; set; }
        public List<SaleAftOrderDetail> lstSalesAftOrderDetail { get; set; }

        public FrmZiPeiSong(string logisticsType, string orderBusinessType, string waimaiType, OperationWM operation, WaimaiMaster order)
        {
            InitializeComponent();
            this.order = order;
            ReturnLogisticsType = logisticsType;
            // Starts as the order's own delivery type, which is what the confirm-only mode hands
            // back.
            ReturnPeisongType = order.deliveryType;
            lblOrder.Text = "订单号:" + order.orderId;
            if (operation == OperationWM.ReceivingOrders)
            {
                lblTitle.Text = "确认接单";
                lstLogistics.Visible = false;
                pnlDeliver.Visible = false;
                return;
            }
            lblTitle.Text = operation == OperationWM.ToTheStore ? "修改配送方式" : "选择配送方式";
            WaimaiLogisticsTypeList logistics = SysConfig.GetInstance().lstWaimaiLogisticsType;
            if (logistics != null && logistics.logisticsTypeList != null)
            {
                lstParam.AddRange(logistics.logisticsTypeList);
            }
            lstLogistics.DisplayMember = "name";
            lstLogistics.DataSource = lstParam;
            txtName.Text = SysConfig.GetInstance().deliveryName;
            txtPhone.Text = SysConfig.GetInstance().deliveryPhone;
            bool isExpress = order.logisticsType == "6";
            pnlExpress.Visible = isExpress;
            pnlDeliver.Visible = !isExpress;
        }

        private bool IsPlatformDelivery(WaimaiParam param)
        {
            // Delivery types 1, 2 and 3 count as platform delivery; selecting one of them disables
            // both entry panels.
            return param.deliveryType == "1" || param.deliveryType == "2" || param.deliveryType == "3";
        }

        private void lstLogistics_SelectedIndexChanged(object sender, EventArgs e)
        {
            WaimaiParam param = lstLogistics.SelectedItem as WaimaiParam;
            pnlDeliver.Enabled = pnlExpress.Enabled = param != null && !IsPlatformDelivery(param);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            WaimaiParam param = lstLogistics.SelectedItem as WaimaiParam;
            // With no selection the dialog still closes with OK, leaving the Return values set by
            // the constructor.
            if (lstLogistics.Visible && param != null)
            {
                ReturnPeisongType = param.deliveryType;
                ReturnLogisticsType = param.logisticsType;
                ReturnName = txtName.Text.Trim();
                ReturnPhone = txtPhone.Text.Trim();
                ReturnDeliveryComp = txtComp.Text.Trim();
                ReturnDeliveryOrderNo = txtOrderNo.Text.Trim();
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
