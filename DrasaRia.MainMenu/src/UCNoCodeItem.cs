/*
 * Shows one entry as a small tile with its line number, created time and a key label of F1, F2 or
 * F3. SetDataSource stores the SalesCommonMaster in ItemData and fills the labels, and a click on
 * the tile or any label raises Selected with the stored entry and the tile.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DrasaRia.MainMenu;

namespace DrasaRia.MainMenu
{
    public partial class UCNoCodeItem : UserControl
    {
        public event SelectNoCodeItemEventHandler Selected;
        public UCNoCodeItem(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity, bool ShowSalesName = true)
        {
            this.InitializeComponent();
            this.lblSalesNo.Text = string.Empty;
            this.lblTime.Text = string.Empty;
            this.lblKJJ.Text = string.Empty;

            // Only the time label takes the passed font name and size, always bold with charset
            // 134.
            this.lblTime.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblTime.Click += UCSuspend_Click;
            this.lblSalesNo.Click += UCSuspend_Click;
            this.lblKJJ.Click += UCSuspend_Click;


            toolTip1.SetToolTip(this, this.Text);
        }

        public DrasaRia.ItemManage.Entity.SalesCommonMaster ItemData { get; set; }

        private void LoadData(DrasaRia.ItemManage.Entity.SalesCommonMaster objSales)
        {

            this.BorderStyle = BorderStyle.None;

            if (objSales != null)
            {
                this.lblSalesNo.Text = objSales.LineNo.ToString();
                this.lblTime.Text = objSales.CreatedTime;

                // The key follows SortNo modulo 3: 1 gives F1, 2 gives F2 and 0 gives F3, so
                // SortNo 4 shows F1 and 6 shows F3; a negative SortNo such as -1 matches no
                // branch.
                if (objSales.SortNo%3 == 1)
                {
                    // With an empty DocNo the key label keeps its current text, which is empty
                    // after construction.
                    if (objSales.DocNo!="")
                    {
                        lblKJJ.Text = "F1";
                    }
                }
                else if (objSales.SortNo % 3 == 2)
                {
                    if (objSales.DocNo != "")
                    {
                        lblKJJ.Text = "F2";
                    }
                }
                else if (objSales.SortNo % 3 == 0)
                {
                    if (objSales.DocNo != "")
                    {
                        lblKJJ.Text = "F3";
                    }
                }
            }
            else
            {
                // A null entry blanks all labels and removes the background image.
                lblKJJ.Text = "";
                this.lblSalesNo.Text = string.Empty;
                this.lblTime.Text = string.Empty;
                this.BackgroundImage = null;
            }
        }

        public void SetDataSource(DrasaRia.ItemManage.Entity.SalesCommonMaster objSales)
        {
            this.ItemData = objSales;
            this.LoadData(objSales);
        }

        //点击选中事件
        private void UCSuspend_Click(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                Selected(this, new SelectNoCodeItemEventArgs()
                {
                    Sales = ItemData,
                    UCNoCode = this,
                });
            }
        }
    }
}
