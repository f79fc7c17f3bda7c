/*
 * Builds one UCMsSalesComboRow per sub-item of a combo line and sizes the control to fit them.
 * Each row gets its item plus the parent line mDetail, and the last row loses its bottom divider.
 * The height becomes the sum of the row heights plus 2 for the 1-pixel lines above and below the
 * panel. With a null or empty list the designer size of 300 by 55 is kept.
 */
using DrasaRia.ItemManage.Entity;
using CommonHelper;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Summary description for UCMsSalesComboList.
    /// </summary>
    public partial class UCMsSalesComboList : System.Windows.Forms.UserControl
    {
        public SalesDetailMaster MSalesDetail { get; set; }
        public List<SalesDetailMaster> LstSales { get; set; }
        public UCMsSalesComboList(List<SalesDetailMaster> lstSales, SalesDetailMaster mDetail, int nWidth)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Width = nWidth;
            LstSales = lstSales;
            if (LstSales != null && LstSales.Count > 0)
            {
                int nHeight = 0;
                LstSales.ForEach(p =>
                {
                    UCMsSalesComboRow UCCombo = new UCMsSalesComboRow();
                    // Uses each row's designer height of 51, so three rows make 153 and the
                    // control 155 high.
                    nHeight = nHeight + UCCombo.Height;
                    UCCombo.Width = nWidth;
                    UCCombo.SetDataSource(p, mDetail);
                    UCCombo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    this.FlyPanel.Controls.Add(UCCombo);
                });
                ((UCMsSalesComboRow)this.FlyPanel.Controls[LstSales.Count - 1]).Controls.RemoveByKey("SplitHLine");
                this.Height = nHeight + 2;
                this.FlyPanel.Refresh();
            }
        }
    }
}
