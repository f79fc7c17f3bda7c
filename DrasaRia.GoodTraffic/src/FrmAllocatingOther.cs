/*
 * Lets the user pick the store that goods are moved to, from the stores returned for the current
 * StoreId, and enter a remark. The constructor stores the earlier choices, the Load handler fills
 * the store list, and OK writes the chosen id, name and remark back before closing with Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 选择调入门店,填写备注
    /// </summary>
    public partial class FrmAllocatingOther : BaseForm
    {
        /// <summary>
        /// 选中门店Id
        /// </summary>
        public string ReturnValue { get; set; }
        /// <summary>
        /// 选中门店名称
        /// </summary>
        public string ReturnValueName { get; set; }
        /// <summary>
        /// Remark text. The close icon also saves it, so it can change even when the dialog is not
        /// confirmed.
        /// </summary>
        public string ReturnRemark { get; set; }
        /// <summary>
        /// 单据类型(dh:调货)
        /// </summary>
        public string stDHtype { get; set; }

        /// <param name="strTitle">提示标题</param>
        /// <param name="storeName">已选门店名称</param>
        /// <param name="strRemark">已填备注</param>
        /// <param name="strType">单据类型</param>
        /// <param name="storeId">已选门店Id</param>
        public FrmAllocatingOther(string strTitle, string storeName, string strRemark, string strType, string storeId)
        {
            InitializeComponent();
            lblTitle.Text = strTitle;
            // The earlier choices are set as return values, so a caller that skips OK gets them
            // back unchanged.
            ReturnValueName = storeName;
            ReturnRemark = strRemark;
            ReturnValue = storeId;
            stDHtype = strType;
            txtRemark.Text = strRemark;
        }

        private void FrmAllocatingOther_Load(object sender, EventArgs e)
        {
            // The store whose id equals StoreId is left out, so the current store cannot be its
            // own target. If no stores come back, the combo stays empty.
            ReturnStoreInfo result = GoodsTrafficBLL.getStoreInfo(StoreId).Data;
            if (result != null && result.code != null && result.data.storeInfo.Count > 0)
            {
                List<storeInfo> stores = result.data.storeInfo.FindAll(p => p.id != StoreId);
                cmbVendor.DataSource = stores;
                cmbVendor.ValueMember = "Id";
                cmbVendor.DisplayMember = "storeName";
                if (!string.IsNullOrEmpty(ReturnValueName))
                {
                    // The earlier store is found again by its display name, not by its id.
                    cmbVendor.Text = ReturnValueName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog stays open.
            if (cmbVendor.SelectedValue == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择门店");
                return;
            }
            ReturnValue = cmbVendor.SelectedValue.ToString();
            ReturnValueName = cmbVendor.Text;
            ReturnRemark = txtRemark.Text.Trim();
            // Setting DialogResult closes the modal dialog with Yes, and the caller then reads the
            // three Return properties.
            DialogResult = DialogResult.Yes;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Only the remark is saved here. Store id and name keep whatever they held.
            ReturnRemark = txtRemark.Text.Trim();
            Close();
        }
    }
}
