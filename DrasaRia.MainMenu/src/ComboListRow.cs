/*
 * Fills one sub-item row with an item name and its quantity. How the name is shown depends on the
 * configured trade type.
 */
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class ComboListRow : UserControl
    {
        public ComboListRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 商品-添加行
        /// </summary>
        public void SetDataSource(DrasaRia.ItemManage.Entity.SalesDetailMaster obj)
        {
            // In 清熙 mode, names longer than 15 characters are cut to 15 plus "...", and the
            // leading indent is dropped. In other modes the limit is 12, so a 20-character name
            // shows its first 12 characters.
            if (DrasaRia.SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.清熙)
            {
                this.lblItemName.Text = string.Format("  |__{0}", obj.ItemName);

                if (obj.ItemName.Length > 15)
                {
                    this.lblItemName.Text = string.Format("|__{0} ", obj.ItemName.Substring(0, 15) + "...");
                }
            }
            else
            {
                this.lblItemName.Text = string.Format("|__名称 {0}", obj.ItemName);

                if (obj.ItemName.Length > 12)
                {
                    this.lblItemName.Text = string.Format("|__名称 {0} ", obj.ItemName.Substring(0, 12) + "...");
                }
            }

            // The quantity uses the "0.###" format, so a quantity of 3.0 shows as "数量 3".
            this.lblSalesQty.Text = string.Format("数量 {0}", string.Format("{0:0.###}", obj.SalesQty));
        }

        ~ComboListRow()
        {
        }
    }
}
