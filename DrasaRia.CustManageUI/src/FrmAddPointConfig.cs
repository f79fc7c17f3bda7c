/*
 * Dialog that adds a points rule for one item category, or changes the sales amount of a rule
 * passed in. Load binds the category list and, when a rule is given, selects its category and
 * locks the combo. btnOK_Click checks the amount. It then either updates the given rule in place,
 * or builds a new rule once it has confirmed the category has none. It saves through
 * CustCatePointRuleBLL, logs the setting and closes with OK.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 分类积分规则: adds a points rule for one item category, or changes the amount of an
    /// existing one.
    /// </summary>
    public partial class FrmAddPointConfig : BaseForm
    {
        /// <summary>
        /// Null when the parameterless constructor is used; that null is what puts Load and
        /// btnOK_Click into add mode.
        /// </summary>
        private readonly CustCatePointRule rule;

        public FrmAddPointConfig()
        {
            InitializeComponent();
        }

        /// <param name="rule">the rule to change</param>
        public FrmAddPointConfig(CustCatePointRule rule) : this()
        {
            this.rule = rule;
        }

        private void FrmAddPointConfig_Load(object sender, EventArgs e)
        {
            lblTitle.Text = Text;
            cmbCate.DisplayMember = "CateName";
            cmbCate.ValueMember = "Id";
            // The list is bound before the rule's category is selected below, because
            // SelectedValue can only match an item that is already bound.
            cmbCate.DataSource = CategoryBLL.getInstance().GetCateList();
            if (rule != null)
            {
                cmbCate.SelectedValue = rule.cateId;
                cmbCate.Enabled = false;
                // "0.##" keeps at most two decimals, e.g. 10.50 shows as "10.5" and 10 as "10".
                txtSalesAmt.Text = rule.salesAmt.ToString("0.##");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal salesAmt;
            // Trim lets " 5 " parse; text that is not a number, or any negative, is rejected,
            // while zero is accepted.
            if (!decimal.TryParse(txtSalesAmt.Text.Trim(), out salesAmt) || salesAmt < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的消费金额！");
                txtSalesAmt.Focus();
                return;
            }
            ResultModel<string> rm;
            if (rule != null)
            {
                // The caller's rule object is changed before Update runs, so it holds the new
                // amount whether or not the save succeeds.
                rule.salesAmt = salesAmt;
                rule.lastUpdateBy = StaffCode;
                rule.lastUpdateTime = Utils.CurrentDateTimeToString;
                rm = CustCatePointRuleBLL.getInstance().Update(rule);
            }
            else
            {
                CategoryMaster cate = cmbCate.SelectedItem as CategoryMaster;
                if (cate == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请选择商品类别！");
                    return;
                }
                // Stops a second rule from being added for the same category.
                if (CustCatePointRuleBLL.getInstance().IsExistCateId(cate.Id))
                {
                    DrasaRiaMessageBox.ShowMsg("该类别已设置积分规则！");
                    return;
                }
                CustCatePointRule model = new CustCatePointRule
                {
                    id = Utils.GuidToStringID(),
                    storeId = StoreId,
                    cateId = cate.Id,
                    salesAmt = salesAmt,
                    pointCateType = "0",
                    createdBy = StaffId,
                    createdTime = Utils.CurrentDateTimeToString,
                    lastUpdateBy = StaffCode,
                    lastUpdateTime = Utils.CurrentDateTimeToString
                };
                rm = CustCatePointRuleBLL.getInstance().Add(model);
            }
            if (!rm.IsSuccess)
            {
                // When the BLL returns no error text, a fixed message is shown instead.
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(rm.ErrorMessage) ? "积分规则保存失败" : rm.ErrorMessage, "提示");
                return;
            }
            // cmbCate.Text is the displayed category name, so the log shows the name rather than
            // the Id.
            Log.SaveLogByBusiness(string.Format("分类积分设置:{0} 每消费{1}元积1分", cmbCate.Text, salesAmt));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Capture is released before the message is sent to this form's own handle on each
            // mouse press over the title label.
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
