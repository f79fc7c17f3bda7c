/*
 * Shows one BeautyMaster record as a tile with the table number, the member code or the walk-in
 * text, the distinct staff codes from its bonus lines, and the sales amount, each with a balloon
 * tip. SetDataSource fills the labels and then calls SetTip, which reads back the label text, so
 * tips always follow the latest data. Mouse presses on the child labels, pictures and layout panel
 * all go to MouseDownClick, which raises DeleteViewItem while DeleteFlag is set and
 * SelectedViewItem otherwise. MergeOrder and DelOrder switch the bottom area between the order
 * label, a merge checkbox and a delete label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
namespace DrasaRia.MainMenu
{
    public partial class UCViewItem : UControlBase
    {
        /// <summary>
        /// The tile owns this ToolTip and disposes it from the Disposed handler added in the
        /// constructor.
        /// </summary>
        private readonly ToolTip tipView = new ToolTip();
        private void SetTip()
        {
            // True only when a record is set and its custCode is non-empty; otherwise the tip
            // shows the walk-in text.
            bool isCheck = this.BeautyItem != null && !string.IsNullOrEmpty(this.BeautyItem.custCode);
            // Every call reuses the one ToolTip of this tile, so calling SetDataSource again
            // replaces the earlier tips.
            ToolTip tip1 = tipView;
            tip1.IsBalloon = true;
            tip1.SetToolTip(this.lblCust, isCheck ? string.Format("会员:{0}", this.BeautyItem.custCode) : "散客");

            ToolTip tip2 = tipView;
            tip2.IsBalloon = true;
            // Reads label text rather than the record, so SetTip must run after SetDataSource has
            // set the labels.
            tip2.SetToolTip(this.lblSalesman, string.Format("导购员:{0}", this.lblSalesman.Text));

            ToolTip tip3 = tipView;
            tip3.IsBalloon = true;
            tip3.SetToolTip(this.lblTotal, string.Format("小计:{0}", this.lblTotal.Text));

            ToolTip tip0 = tipView;
            tip0.IsBalloon = true;
            tip0.SetToolTip(this.lblTableNo, string.Format("台号:{0}", this.lblTableNo.Text));
        }
        /// <summary>
        /// 桌位信息实体对象
        /// </summary>
        public BeautyMaster BeautyItem { get; set; }

        public void SetDataSource(BeautyMaster beauty)
        {
            this.BeautyItem = beauty;
            if (beauty != null)
            {
                this.lblTableNo.Text = beauty.tableNo.ToString();
                this.lblCust.Text = string.IsNullOrEmpty(beauty.custCode) ? "散客" : beauty.custCode;
            }
            else
            {
                this.lblTableNo.Text = "";
                this.lblCust.Text = "散客";
            }
            string strStaff = "";//美容师、营销师
            // A null record or a null or empty LstSales leaves the staff label empty.
            if (beauty != null && beauty.LstSales != null && beauty.LstSales.Count > 0)
            {
                List<SalesDetailMaster> lstMasters = beauty.LstSales;
                List<string> lstStaff = new List<string>();
                lstMasters.ForEach(p =>
                {
                    if (p.LstDetailBonus != null && p.LstDetailBonus.Count > 0)
                    {
                        p.LstDetailBonus.ForEach(b =>
                        {
                            // Drops duplicate codes across all sales lines, keeping the order in
                            // which each code was first seen.
                            if (!lstStaff.Contains(b.salesmanCode))
                            {
                                lstStaff.Add(b.salesmanCode);
                            }
                        });
                    }
                });
                if (lstStaff != null && lstStaff.Count > 0)
                {
                    strStaff = string.Join("、", lstStaff);
                }
                // A joined string of 17 or more characters is cut to its first 17 plus "...", so a
                // 20-character string becomes 20 characters long and a 16-character one stays
                // unchanged.
                if (strStaff.Length > 0 && strStaff.Length >= 17)
                {
                    strStaff = strStaff.Substring(0, 17) + "...";
                }
            }


            this.lblSalesman.Text = strStaff;
            // N2 gives two decimals with group separators for the current culture, so 1234.5 shows
            // as "1,234.50" where the comma is the group separator.
            this.lblTotal.Text = beauty != null ? beauty.shopSalesAmt.ToString("N2") : "";
            SetTip();
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked => cbOk.Checked;
        public UCCheckBox CheckBox => cbOk;
        /// <summary>
        /// 选中桌位事件
        /// </summary>
        public event Action<SelectUcViewItemEventArgs> SelectedViewItem;

        public event Action<UCViewItem> DeleteViewItem;

        public UCViewItem()
        {
            InitializeComponent();
            this.Disposed += (s, e) => tipView.Dispose();
            this.lblCust.MouseDown += MouseDownClick;
            this.lblSalesman.MouseDown += MouseDownClick;
            this.lblTotal.MouseDown += MouseDownClick;
            this.lblOK.MouseDown += MouseDownClick;
            this.TableViewItem.MouseDown += MouseDownClick;
            this.PicCust.MouseDown += MouseDownClick;
            this.PicSalesman.MouseDown += MouseDownClick;
            this.PicTotal.MouseDown += MouseDownClick;
        }

        public bool DeleteFlag { get; set; }

        public bool MergeFlag { get; set; }

        /// <summary>
        /// 合并点单
        /// </summary>
        /// <param name="isMerge"></param>
        public void MergeOrder(bool isMerge)
        {
            // Clears any earlier check so a new merge starts with nothing selected; merging shows
            // the checkbox in place of the label.
            this.cbOk.Checked = false;
            this.lblOK.Visible = !isMerge;
            this.cbOk.Visible = isMerge;
            this.lblOK.Text = "点单";
            MergeFlag = isMerge;
            // Centers the checkbox across panelBottom and keeps its Y, so a 70-wide panel and a
            // 20-wide box give X = 25.
            this.cbOk.Location = new Point((panelBottom.Width - cbOk.Width) / 2, cbOk.Location.Y);
        }

        public void DelOrder(bool isDel)
        {
            this.cbOk.Checked = false;
            this.lblOK.Visible = true;
            this.cbOk.Visible = false;
            // Delete mode always hides the checkbox, and the label text shows which mode is
            // active.
            this.lblOK.Text = isDel ? "删除" : "点单";
            DeleteFlag = isDel;
            this.cbOk.Location = new Point((panelBottom.Width - cbOk.Width) / 2, cbOk.Location.Y);
        }

        private void MouseDownClick(object sender, MouseEventArgs e)
        {
            // Delete mode takes precedence, so no selection event is raised while DeleteFlag is
            // set.
            if (this.DeleteFlag)
            {
                DeleteViewItem?.Invoke(this);
                return;
            }
            // Sender passes on the child control that received the press.
            SelectedViewItem?.Invoke(new SelectUcViewItemEventArgs() { ViewItem = this, Sender = sender });
        }

        public void SetSelected(bool blnSelected)
        {
            if (blnSelected)
            {
                this.FillColor = System.Drawing.Color.FromArgb(255, 247, 245);
            }
            else
            {
                this.FillColor = System.Drawing.Color.White;
            }
            // Repaints right away so the new fill color shows at once.
            this.Refresh();
        }
    }
}
