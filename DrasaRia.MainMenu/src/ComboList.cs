/*
 * Stacks one ComboListRow per sales detail in the flow panel, each row as wide as the list. The
 * list's height is the sum of the row heights. The separator line is removed from the last row. A
 * null or empty list adds no rows and keeps the designer height of 40.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class ComboList : UserControl
    {
        public ComboList(List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstDetail, int nWidth)
        {
            InitializeComponent();
            this.Width = nWidth;
            if (lstDetail != null && lstDetail.Count > 0)
            {
                int nHeight = 0;
                lstDetail.ForEach(p =>
                {
                    ComboListRow row = new ComboListRow();
                    nHeight += row.Height;

                    row.Width = nWidth;
                    row.SetDataSource(p);
                    row.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    FlyPanel.Controls.Add(row);
                });

                ((ComboListRow)FlyPanel.Controls[lstDetail.Count - 1]).Controls.RemoveByKey("SplitHLine");

                // The extra 2 pixels leave room for the 1-pixel top and bottom lines, so three
                // 40-pixel rows give a height of 122.
                this.Height = nHeight + 2;
                FlyPanel.Refresh();
            }
        }
    }
}
