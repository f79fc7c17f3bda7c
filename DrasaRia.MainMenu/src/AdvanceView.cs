/*
 * Shows one advance-order detail as a row of labels and reports clicks through RowClick.
 * DataSource stores the detail in OrderDetail, then fills each label from it. Long requirement or
 * blessing text is cut short on its label, and the full text is shown in a balloon tooltip. The
 * order-detail type and Utils.StrLength come from other assemblies.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class AdvanceView : UserControl
    {
        /// <summary>
        /// Handlers receive the original click sender plus this view, so they can read OrderDetail
        /// from the row that was clicked.
        /// </summary>
        public event Action<object, AdvanceView> RowClick;

        public AdvanceView()
        {
            InitializeComponent();
            // Only clicks on the control's own surface raise RowClick, because the child labels
            // receive their own clicks.
            this.Click += new EventHandler(AdvanceViewClick);
        }

        void AdvanceViewClick(object sender, EventArgs e)
        {
            if (this.RowClick != null)
            {
                this.RowClick(sender, this);
            }
        }

        public void DataSource(DrasaRia.API.recordAdvanceOrderDetail detail)
        {
            this.OrderDetail = detail;
            this.lblLino.Text = this.OrderDetail.sortNo.ToString();
            this.lblItemName.Text = string.Format("商品名称：{0}", this.OrderDetail.itemName);
            // The "0.###" format keeps at most three decimals and drops trailing zeros, so 2.5000
            // shows as "2.5" and 3 as "3".
            this.lblSalesQty.Text = string.Format("{0:0.###}", this.OrderDetail.itemQty);
            this.lblitemRetailPrice.Text = string.Format("{0:0.###}", this.OrderDetail.itemRetailPrice);
            this.lblSpec.Text = string.Format("商品规格：{0}", this.OrderDetail.itemSpec);
            string sRequirements = string.Format("制作要求：{0}", this.OrderDetail.requirements);

            // If Utils.StrLength reports more than 64, the label shows only the first 32
            // characters of the prefixed text, and hovering shows the full text.
            if (DrasaRia.Common.Utils.StrLength(sRequirements) > 64)
            {
                this.lblrequirements.Text = sRequirements.Substring(0, 32);

                ToolTip toolTip = new ToolTip();
                toolTip.IsBalloon = true;
                toolTip.SetToolTip(this.lblrequirements, sRequirements);
            }
            else
            {
                this.lblrequirements.Text = sRequirements;
            }

            string sblessingWord = string.Format("祝词内容：{0}", this.OrderDetail.blessingWord);
            if (DrasaRia.Common.Utils.StrLength(sblessingWord) > 64)
            {
                this.lblblessingWord.Text = sblessingWord.Substring(0, 32);

                ToolTip toolTip = new ToolTip();
                toolTip.IsBalloon = true;
                toolTip.SetToolTip(this.lblblessingWord, sblessingWord);
            }
            else
            {
                this.lblblessingWord.Text = sblessingWord;
            }

            this.lblPicInfo.Text = string.Format("图号信息：{0}", this.OrderDetail.picInfo);
            this.lblPrint.Text = string.Format("设备名称：{0}", this.OrderDetail.posclientName);
        }

        /// <summary>
        /// Kept so RowClick handlers can get back the record this row was built from.
        /// </summary>
        public DrasaRia.API.recordAdvanceOrderDetail OrderDetail { get; set; }
    }
}
