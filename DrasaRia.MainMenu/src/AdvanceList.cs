/*
 * Builds a bordered, stacked list with one AdvanceListRow per line of an advance order, then grows
 * the control's height to fit those rows.
 */
using DrasaRia.API;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class AdvanceList : UserControl
    {
        public AdvanceList(recordAdvanceOrderDetail orderDetail, int nWidth)
        {
            InitializeComponent();
            this.Width= nWidth;
            List<OrderDetail> lstDetail = new List<OrderDetail>();

            
            // Details come from lstOrderDetail when it has entries; otherwise PresentDetail items
            // are converted, with id copied into parentId and null strings turned into empty ones.
            // A null orderDetail leaves the list empty.
            if (orderDetail !=null && orderDetail.lstOrderDetail !=null && orderDetail.lstOrderDetail.Count>0)
            {
                lstDetail = orderDetail.lstOrderDetail;
            }
            else if (orderDetail != null && orderDetail.PresentDetail != null)
            {
                // 兼容之前的预售订单格式，现在预售订单都存储了预售明细了。 
                orderDetail.PresentDetail.ForEach(p => { lstDetail.Add(new OrderDetail() { parentId = p.id, itemId = p.itemId??"",  itemCode = p.itemCode ?? "", itemName = p.itemName ?? "", itemQty = p.itemQty }); });
            }

            // With no details no rows are added, and the designer height of 32 stays.
            if (lstDetail != null && lstDetail.Count > 0)
            {
                int nHeight = 0;
                lstDetail.ForEach(p =>
                {
                    AdvanceListRow row = new MainMenu.AdvanceListRow();
                    nHeight +=row.Height;
                    row.Width = nWidth;
                    row.SetDataSource(p);
                    row.Anchor = AnchorStyles.Top| AnchorStyles.Left | AnchorStyles.Right;
                    FlyPanel.Controls.Add(row);

                });

                ((AdvanceListRow)FlyPanel.Controls[lstDetail.Count - 1]).Controls.RemoveByKey("SplitHLine");

                // Height is the sum of the row heights plus 2 for the top and bottom split lines,
                // so three 30-pixel rows give 92. The last row's own split line was removed above
                // so that it does not double the bottom border.
                this.Height = nHeight + 2;
                FlyPanel.Refresh();
            }
        }
    }
}
