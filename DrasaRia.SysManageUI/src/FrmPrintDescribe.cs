/*
 * Builds the help text on Load. Two comma-separated name lists are split, each name is wrapped as
 * #{name}, and the names are written one per line into the read-only box under a header for each
 * group.
 */
using System;
using System.Linq;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 打印模板说明: 收银模板可用的全部参数(SalesTemplate 认得的参数名).
    /// </summary>
    public partial class FrmPrintDescribe : BaseForm
    {
        public FrmPrintDescribe()
        {
            InitializeComponent();
        }

        private void FrmPrintDescribe_Load(object sender, EventArgs e)
        {
            // The names are split on commas, so no name may contain one. Each entry must match the
            // placeholder a template uses.
            string[] salesKeys = ("店名,店地址,店电话,收银员名称,收银员工号,导购员名称,导购员工号,收银机编号,销售单号,销售流水号,流水号,"
                + "牌号,销售时间,打印时间,销售日期,总数量,总金额,总优惠,销售备注,实收,找零,销售抹零,总原价,配运方式,就餐方式,订单来源,"
                + "订单备注,送达时间,外卖订单号,合计,厨打数量合计,厨打金额合计,会员名,模糊会员名,会员号,模糊会员号,会员电话,模糊会员电话,"
                + "会员地址,积分,本次积分,余额,桌号,桌台名称,用餐人数").Split(',');
            string[] detailKeys = ("品名,规格,单位,条码,单价,原价,数量,数量单位,小计,品类,导购员,货号,折率,折率备注,折扣金额,序号,"
                + "备注,口味,加料,备注口味").Split(',');
            // A blank line separates the two groups. For example, 店名 appears as #{店名}.
            txtDescribe.Text = "单据参数:" + Environment.NewLine
                + string.Join(Environment.NewLine, salesKeys.Select(k => "#{" + k + "}")) + Environment.NewLine + Environment.NewLine
                + "商品明细参数:" + Environment.NewLine
                + string.Join(Environment.NewLine, detailKeys.Select(k => "#{" + k + "}"));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
