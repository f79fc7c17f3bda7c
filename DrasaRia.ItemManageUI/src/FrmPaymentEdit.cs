/*
 * Lets the user add or edit one payment method. Both constructors prepare the shared payment
 * field: the parameterless one creates an empty record marked Added, and the id one loads a record
 * through PaymentBLL and marks it Modified. btnSave_Click copies the controls back into that same
 * object. It then picks the add path or the update path from ObjectState, and sets DialogResult to
 * OK only after the save succeeds.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 新增/修改付款方式
    /// </summary>
    public partial class FrmPaymentEdit : BaseForm
    {
        private PaymentMaster payment;

        /// <summary>
        /// 新增付款方式
        /// </summary>
        public FrmPaymentEdit()
        {
            InitializeComponent();
            payment = new PaymentMaster();
            // Marking the new record Added sends btnSave_Click down the duplicate-check and insert
            // path.
            payment.ObjectState = DataState.Added;
            chkEnable.Checked = true;
            chkAllowPoint.Checked = true;
        }

        /// <summary>
        /// 修改付款方式：编码不可改，系统方式只能改启用和排序
        /// </summary>
        public FrmPaymentEdit(string id)
        {
            InitializeComponent();
            payment = PaymentBLL.GetInstance().GetModel(id);
            // Setting Modified after loading makes the save go through Update, not Add.
            payment.ObjectState = DataState.Modified;
            txtCode.Text = payment.PayCode;
            txtCode.ReadOnly = true;
            txtName.Text = payment.PayName;
            // A system method (IsSys == 1) keeps its name read-only, and the code field is already
            // locked.
            txtName.ReadOnly = payment.IsSys == 1;
            numSortNo.Value = payment.SortNo;
            // Disabled is a string flag, so the checkbox is its inverse: "0" shows as checked
            // (enabled).
            chkEnable.Checked = payment.Disabled == "0";
            chkAllowChange.Checked = payment.AllowChange == 1;
            chkAllowOverPay.Checked = payment.AllowOverPay == 1;
            chkAllowPoint.Checked = payment.AllowPoint == 1;
            chkAllowReturn.Checked = payment.AllowReturn == "1";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string strCode = txtCode.Text.Trim();
            string strName = txtName.Text.Trim();
            // Both values are trimmed first, so input made only of spaces counts as empty and is
            // rejected.
            if (string.IsNullOrEmpty(strCode) || string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入付款编码和付款名称");
                return;
            }
            payment.PayName = strName;
            payment.SortNo = ConvertData.GetIntValue(numSortNo.Text);
            // Disabled and AllowReturn are stored as "0"/"1" strings, while the other flags are
            // stored as ints 0/1.
            payment.Disabled = chkEnable.Checked ? "0" : "1";
            payment.AllowChange = chkAllowChange.Checked ? 1 : 0;
            payment.AllowOverPay = chkAllowOverPay.Checked ? 1 : 0;
            payment.AllowPoint = chkAllowPoint.Checked ? 1 : 0;
            payment.AllowReturn = chkAllowReturn.Checked ? "1" : "0";
            payment.LastUpdateBy = StaffId;
            payment.LastUpdateTime = SysConfig.CurrentDateTimeString;
            ResultModel<string> result;
            if (payment.ObjectState == DataState.Added)
            {
                // Codes are checked for duplicates only when adding, because an edited record
                // cannot change its code.
                if (PaymentBLL.GetInstance().GetModelPayCode(strCode) != null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("付款编码[{0}]已经存在.", strCode), "付款方式");
                    return;
                }
                // Id, store, code and creator are set only on insert, so an update keeps the
                // loaded values.
                payment.Id = Utils.GuidToStringID();
                payment.StoreId = StoreId;
                payment.PayCode = strCode;
                payment.CreatedBy = StaffId;
                payment.CreatedTime = SysConfig.CurrentDateTimeString;
                result = PaymentBLL.GetInstance().Add(payment);
            }
            else
            {
                result = PaymentBLL.GetInstance().Update(payment);
            }
            // On failure the dialog stays open and nothing is logged, so the user can retry.
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("保存失败", "付款方式");
                return;
            }
            Log.SaveLogByBusiness(string.Format("付款方式:保存成功，操作人员：{0},付款名称：{1}", StaffName, strName));
            this.DialogResult = DialogResult.OK;
        }
    }
}
