/*
 * Shows one advance-order detail as a row with the item name and its quantity.
 */
using DrasaRia.API;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class AdvanceListRow : UserControl
    {
        public AdvanceListRow()
        {
            InitializeComponent();
        }

        public void SetDataSource(OrderDetail obj)
        {
            // Names longer than 12 characters are cut to 12 and end with "...". The quantity
            // always shows two decimals through N2, so 3 becomes 3.00.
            lblItemName.Text = string.Format("|__名称 {0}", obj.itemName);
            if (obj.itemName.Length >  12)
            {
                lblItemName.Text = string.Format("|__名称 {0} ", obj.itemName.Substring(0,12)+"...");
            }
            lblSalesQty.Text = string.Format("数量 {0}", obj.itemQty.ToString(string.Format("N{0}", 2)));
        }

        ~AdvanceListRow()
        {
        }
    }
}
