/*
 * Shows a read-only explanation of a timing rule. The constructor puts the given title in both the
 * window caption and the heading, then fills the text box with the "js" explanation, or with the
 * other explanation for any other type. OK sets DialogResult, which closes the form when it is
 * shown with ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 计时规则说明:js 计时收费, gd 固定收费
    /// </summary>
    public partial class FrmTableRuleExplain : BaseForm
    {
        public FrmTableRuleExplain(string type, string title)
        {
            InitializeComponent();
            this.Text = title;
            lblTitle.Text = title;
            // The match is exact and case-sensitive, so null, empty or "JS" all get the
            // fixed-charge text.
            if (type == "js")
            {
                txtExplain.Text = "1.按开始时间、结束时间划分时段,每个时段设置非会员价与会员价(按会员级别)。\r\n"
                    + "2.计费单位为分钟或小时,按所在时段的单价计算计时费用。\r\n"
                    + "3.按计时单位计费,超出整单位的部分按一个单位收费;提醒时长到达时提示。\r\n"
                    + "4.不足时长按设置收取或按不足比例(%)收取。";
            }
            else
            {
                txtExplain.Text = "1.固定费用:起钟后按固定费用收取,可设置固定会员价。\r\n"
                    + "2.开启阶梯后,按阶梯时长与阶梯价格分段计费,每个阶梯可设置会员价。\r\n"
                    + "3.固定时长内收取固定费用,超出部分按阶梯计费;提醒时长到达时提示。\r\n"
                    + "4.不足时长按设置收取或按不足比例(%)收取,可设置不足会员价。";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
