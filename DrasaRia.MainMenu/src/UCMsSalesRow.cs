/*
 * Shows one ordered line of the main ordering screen and keeps it in step with its
 * SalesDetailMaster. SetDataSource stores the item and LoadData fills the labels from it, and
 * RefreshData repeats that load from the stored item. When the quantity box changes,
 * SalesQtyNumChanged writes the new quantity back into the same SalesItem, rescales chosen
 * mandatory additions, redraws the amount and raises NumChanged with the old quantity. Clicks on
 * the row, its labels or the quantity box raise SelectedMsSalesRowItem so the owner can mark this
 * row as current.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using Extensions;
using DrasaRia.MainMenu.Properties;
using DrasaRia.TControl;
using CommonHelper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.API;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 点餐主界面商品明细行
    /// </summary>
    public partial class UCMsSalesRow : UserControl
    {
        public event EventHandler<SelectMsSalesItemEventArgs> SelectedMsSalesRowItem;
        public event EventHandler<SelectMsSalesItemEventArgs> DeleteMsSalesRowItem;


        public event EventHandler<SelectMsSalesItemEventArgs> NumChanged;


        public UCNumTextBox UcNumControl
        {
            get
            {
                return this.UcNumSalesQty;
            }
        }
        public Label LblSalesQty
        {
            get
            {
                return this.lblSalesQty;
            }
        }

        public UCMsSalesRow()
        {
            InitializeComponent();

            this.Click += RowClick;

            this.lblSalesPrice.Click += RowClick;
            lblKouWei.Click += RowClick;
            // The quantity box reports presses inside its text area through TxBoxMouseDown, so
            // pressing there also selects the row.
            this.UcNumSalesQty.TxBoxMouseDown += RowClick;
            this.lblSalesAmt.Click += RowClick;
            this.lblItemNameCode.Click += RowClick;
            UcNumSalesQty.NumChanged+=this.SalesQtyNumChanged;
            // With SalesMode on, the quantity cannot go below 0; otherwise it may go down to
            // -1000000.
            UcNumSalesQty.MinValue = SalesModel ? 0 : -1000000;
        }

        /// <summary>
        /// 数量变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SalesQtyNumChanged(object sender, TextValueArgs e)
        {
            // Selection is raised before the item is changed, so listeners learn which row is
            // current before NumChanged reports the new quantity.
            SelectedMsSalesRowItem?.Invoke(sender, new SelectMsSalesItemEventArgs()
            {
                SalesItem = this.SalesItem,
                UCSalesRow = this
            });
            decimal oriN = this.SalesItem.SalesQty;
            decimal qty;
            // If the text cannot be parsed, TryParse leaves qty at 0 and the item's quantity
            // becomes 0.
            decimal.TryParse(e.TextValue, out qty);
            this.SalesItem.SalesQty = qty;

            if (this.SalesItem.LstAddition != null && this.SalesItem.LstAddition.Count > 0)
            {
                var type = this.SalesItem.FlagType;
                if (type != MeasureFlagType.Leisheng)//磊盛，不需要软件此处的计算
                {
                    // Only additions that are both chosen and mandatory are rescaled; for example,
                    // mustSelNum 2 and a new line quantity of 3 give the addition a SalesQty of 6.
                    this.SalesItem.LstAddition.ForEach(p => { if (p.IsChoice && p.IsMustChoice)
                        {
                            //指定类别菜品修改"口味"菜品数量应根据口味的必选数量进行变更口味菜品的数量
                            p.SalesQty = p.mustSelNum * this.SalesItem.SalesQty;
                        }
                    });
                }
            }

            // The displayed amount is the line's shop amount plus its additions' amount, read from
            // the item as it stands after the quantity update.
            decimal totalAmt = this.SalesItem.ShopSalesAmt + this.SalesItem.AdditionAmt;

            // The currency symbol is prepended only when it is at most one character long; a
            // longer symbol is dropped and only the N2 number is shown.
            this.lblSalesAmt.Text = $"{(SysConfig.GetInstance().paySymbol.Length > 1 ?"":SysConfig.GetInstance().paySymbol)}" + totalAmt.ToString("N2");
            // OriginalQty lets handlers compare the quantity before and after the change.
            NumChanged?.Invoke(this, new SelectMsSalesItemEventArgs()
            {
                OriginalQty = oriN,
                SalesItem = this.SalesItem,
                UCSalesRow = this,
                ButtonType = e.ButtonType
         
            });
        }

        /// <summary>
        /// 当前点单明细行
        /// </summary>
        private void RowClick(object sender, EventArgs e)
        {
            SelectedMsSalesRowItem?.Invoke(this, new SelectMsSalesItemEventArgs() { SalesItem = this.SalesItem, UCSalesRow = this });
        }


        /// <summary>
        /// 当前销售商品
        /// </summary>
        public SalesDetailMaster SalesItem { get; set; }

        /// <summary>
        /// 是否为销售模式
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public bool SalesModel { get { return SysConfig.GetInstance().SalesMode; } }

        #region 私有方法
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="objSalesDetail"></param>
        private void LoadData(SalesDetailMaster objSalesDetail)
        {
            if (objSalesDetail == null)
            {
                return;
            }

            this.Name = objSalesDetail.id;
            lblLineNo.Text = objSalesDetail.LineNo.ToString();
            lblSalesPrice.Text = "售价" + (SysConfig.GetInstance().paySymbol.Length>1?"":SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesPrice.ToString("N2");


            // The handler is detached while Num is assigned, so any NumChanged raised by that
            // assignment does not reach SalesQtyNumChanged and re-raise the row's events.
            UcNumSalesQty.NumChanged -= this.SalesQtyNumChanged;
            UcNumSalesQty.Num = objSalesDetail.SalesQty;

            lblSalesQty.Text = $"{objSalesDetail.SalesQty.ToString()}/{objSalesDetail.UnitName}";
            UcNumSalesQty.NumChanged += this.SalesQtyNumChanged;


            decimal totalAmt= objSalesDetail.ShopSalesAmt + objSalesDetail.AdditionAmt;

            lblSalesAmt.Text = (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + totalAmt.ToString("N2");
            //显示口味

            string tastingNamebatch = objSalesDetail.Define5;
            // Define5 is shown with a prefix, and Define6 is appended after a semicolon; for
            // example, Define5 "A" and Define6 "B;" give "口味:A;B;".
            if (!string.IsNullOrEmpty(tastingNamebatch))
            {
                tastingNamebatch = $"口味:{objSalesDetail.Define5}";
            }
            string define6 = objSalesDetail.Define6;
            string define7 = "";
            if (!string.IsNullOrEmpty(tastingNamebatch))
            {
                define7 = tastingNamebatch;
                if (!string.IsNullOrEmpty(define6))
                {
                    define7 = tastingNamebatch + ";" + define6;
                }
            }
            else
            {
                define7 = define6;
            }

            if (!string.IsNullOrEmpty(define7) && define7.Contains(";"))
            {
                // TrimEnd removes every trailing semicolon, so the example becomes "口味:A;B".
                define7 = define7.TrimEnd(';');
            }
            lblKouWei.Text = define7;

            if (!string.IsNullOrEmpty(define7))
            {
                // On screens narrower than 1366 pixels, text over 30 characters is cut to 25
                // characters plus "...". On wider screens, it is only cut when its measured width
                // exceeds 350, and then to 30 characters.
                if (Screen.PrimaryScreen.Bounds.Width < 1366)
                {
                    lblKouWei.Text = define7.Length > 30 ? define7.Substring(0, 25) + "..." : define7;
                }
                else
                {
                    if (CommonHelper.UCHelper.GetStringWidth(define7, lblKouWei.CreateGraphics(), lblKouWei.Font) > 350)
                    {
                        lblKouWei.Text = define7.Length > 30 ? define7.Substring(0, 30) + "..." : define7;
                    }
                }

                // Text longer than 30 characters gets a balloon tooltip with the full string,
                // whether or not it was cut.
                if (define7.Length > 30)
                {
                    ToolTip tooltip = new ToolTip();
                    tooltip.IsBalloon = true;
                    tooltip.SetToolTip(lblKouWei, define7);

                }
            }

            lblKouWei.Visible = !string.IsNullOrEmpty(define7);

            if (SysConfig.GetInstance().SysINIData.ShowItemCode)
            {
                lblItemNameCode.Text =
                $"{objSalesDetail.ItemName}({objSalesDetail.ItemCode})"; 
            }
            else
        {
                lblItemNameCode.Text =
                $"{objSalesDetail.ItemName}"; ;
            }

            // The price turns red when retail and shop prices differ after rounding to two
            // decimals.
            if (decimal.Round(objSalesDetail.RetailPrice, 2) != decimal.Round(objSalesDetail.ShopSalesPrice, 2))
            {
                lblSalesPrice.ForeColor = Color.Red;
            }
            lblSalesAmt.ForeColor = SystemColors.ControlText;
            // The amount turns red for a zero or negative quantity, and also when rounding is set
            // on the line.
            if (objSalesDetail.SalesQty <= 0)
            {
                lblSalesAmt.ForeColor = Color.Red;
            }
            if (objSalesDetail.SingleRoundType != SRoundType.NoRound && objSalesDetail.RoundType != "0")
            {
                lblSalesAmt.ForeColor = Color.Red;
            }

            //是否显示赠送标志
            if (objSalesDetail.IsFree == "1")
            {
                picZengsong.Visible = true;
            }
            else
            {
                picZengsong.Visible = false;
            }
        }

        /// <summary>
        /// 为当前菜品明细赋值
        /// </summary>
        /// <param name="objSalesDetail"></param>
        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            // The item is stored before loading, so later quantity edits and RefreshData work on
            // this same object.
            this.SalesItem = objSalesDetail;

            this.LoadData(objSalesDetail);
        }


        /// <summary>
        /// 刷新显示
        /// </summary>
        public void RefreshData()
        {
            this.LoadData(this.SalesItem);
        }
        #endregion

        ~UCMsSalesRow()
        {

        }
    }
}
