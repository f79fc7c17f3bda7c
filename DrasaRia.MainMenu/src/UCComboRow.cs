/*
 * A WinForms tile for one combo item: it shows the item's name and price, plus a quantity badge
 * and add and reduce buttons once selected. SetDataSource stores the item in SalesItem and fills
 * the tile through loadData, and RefreshData runs loadData again on the same item. A click on the
 * tile or its labels and panels raises Selected with the row and its item. The add button sums the
 * quantities of the selected items in ListCombo that share SalesItem's groupId and adds one only
 * while that sum is below SalesItem.mustNum. Both buttons edit SalesItem in place and then raise
 * RefreshQty.
 */
using FrmHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class UCComboRow : UserControl
    {
        #region 构造函数

        /// <summary>
        /// comBos is the list BtnAddClick searches for items of the same group, so a null list
        /// throws NullReferenceException when add is clicked.
        /// </summary>
        public UCComboRow(List<ItemComBo> comBos)
        {
            InitializeComponent();
            ListCombo = comBos;

            //注册子控件的Click事件
            TableBody.Click += new EventHandler(TableBodyClick);
            // A click on a child control is not raised on its parent, so these handlers forward
            // clicks that would otherwise stop at the child. BtnAdd, BtnReduce and BtnTips are not
            // wired, so clicking them never raises Selected.
            PanelBody.Click += new EventHandler(TableBodyClick);
            lblSalesPrice.Click += new EventHandler(TableBodyClick);
            lblItemNameCode.Click += new EventHandler(TableBodyClick);
        }

        /// <summary>
        /// 子控件的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableBodyClick(object sender, EventArgs e)
        {
            // The child's sender is passed on, but UCComboClick reports this row as the source.
            UCComboClick(sender, e);
        }

        #endregion

        #region 属性

        public List<ItemComBo> ListCombo { get; set; }
        public UCFlavor FlavorItem { get; set; }

        public ItemComBo SalesItem { get; set; }

        [Browsable(false)]
        [Bindable(false)]
        public bool SalesModel
        {
            get
            {
                // The value is read from the config instance on every get and not cached.
                return SysConfig.GetInstance().SalesMode;
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 控件赋值
        /// </summary>
        /// <param name="itemCombo"></param>
        private void loadData(ItemComBo itemCombo)
        {
            // A null item leaves the labels and buttons as they were.
            if (itemCombo == null)
            {
                return;
            }
            //如果加价金额不等于0
            if (itemCombo.increasePrice.GetValueOrDefault() != 0)
            {
                // With retailPrice 20 and increasePrice 3, the text is paySymbol followed by "20
                // 加价(3)".
                this.lblSalesPrice.Text =
                    string.Concat(SysConfig.GetInstance().paySymbol, itemCombo.retailPrice.ToString(), " 加价(", itemCombo.increasePrice ?? 0, ")");
            }
            else //如果加价金额等于0
            {
                this.lblSalesPrice.Text =
                    string.Concat(SysConfig.GetInstance().paySymbol, itemCombo.retailPrice.ToString());
            }

            this.lblItemNameCode.Text = String.Format("{0} ", itemCombo.itemName);

            //鼠标悬停显示商品名称
            var tips = new ToolTip()
            {
                IsBalloon = true
            };
            // The name label has a fixed size and no AutoSize, so the tooltip is the way to see a
            // long name in full.
            tips.SetToolTip(this.PanelBody, itemCombo.itemName);
            tips.SetToolTip(this.lblItemNameCode, itemCombo.itemName);

            string txtCount = "";
            //如果是固定商品
            if (itemCombo.isFixedNum == 1)
            {
                // A fixed item's quantity is forced to mustNum and both buttons are disabled, so
                // the user cannot change it.
                txtCount = itemCombo.mustNum.ToString();

                itemCombo.salesQty = itemCombo.mustNum;
                //按钮失效
                BtnAdd.Enabled = false;
                BtnReduce.Enabled = false;

                //显示控件
                ShowControlStyle(true);
                // sCombo "1" marks the item as selected, which makes BtnAddClick count its
                // quantity toward the group total.
                itemCombo.sCombo = "1";
            }
            else
            {
                // A null salesQty is shown as "1" but not written back, and BtnAddClick likewise
                // treats null as 1.
                txtCount = (itemCombo.salesQty != null) ? (itemCombo.salesQty.ToString()) : "1";
                // For items that are not fixed, loadData leaves the badge and buttons at their
                // current visibility, which the designer sets to hidden.
                this.Enabled = true;
            }

            ShowTips(txtCount);
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 点击事件
        /// </summary>
        public event SelectComBoItemEventHandler Selected;

        /// <summary>
        /// 将数据绑定到控件
        /// 在ItemName上显示菜品名称
        /// </summary>
        /// <param name="objSalesDetail">菜品菜单实体</param>
        public void SetDataSource(ItemComBo objSalesDetail)
        {
            // The item is kept by reference, so the buttons' changes to salesQty and sCombo show
            // in the caller's object and in ListCombo.
            SalesItem = objSalesDetail;
            loadData(objSalesDetail);
        }


        /// <summary>
        /// 刷新UC
        /// </summary>
        public void RefreshData()
        {
            // If SalesItem is null, loadData returns and nothing changes.
            this.loadData(SalesItem);
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~UCComboRow()
        {
        }

        #endregion

        #region 事件

        //添加商品事件
        public event EventHandler RefreshQty;

        /// <summary>
        /// UC的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCComboClick(object sender, EventArgs e)
        {
            if (this.Selected != null)
            {
                this.Selected(this, new SelectComBoItemEventArgs()
                {
                    SalesItem = this.SalesItem,
                    UCComboRow = this
                });
            }
        }

        /// <summary>
        /// 显示加减法控件
        /// </summary>
        /// <param name="isVisible"></param>
        public void ShowControlStyle(bool isVisible)
        {
            // The badge, both split lines and both buttons are always shown or hidden together.
            this.BtnTips.Visible = isVisible;
            this.BtnTips.IsShowTips = isVisible;
            this.ucH.Visible = isVisible;
            this.ucV.Visible = isVisible;
            this.BtnReduce.Visible = isVisible;
            this.BtnAdd.Visible = isVisible;
        }

        /// <summary>
        /// 组合商品点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddClick(object sender, EventArgs e)
        {
            int dy = 1;
            if (SalesItem != null)
            {
                string groupId = SalesItem.groupId;
                // Each item in ListCombo with a null groupId throws NullReferenceException here.
                List<ItemComBo> listGroup = ListCombo.FindAll(delegate(ItemComBo p)
                {
                    return p.groupId.Equals(groupId);
                });
                // Example: mustNum 3 and selected members with quantities 2 and 1 give count 3,
                // which is not below 3, so "group full" is shown. With 2 and 0 the add goes ahead.
                decimal count = 0;
                for (int i = 0; i < listGroup.Count; i++)
                {
                    if (listGroup[i].sCombo == "1")
                    {
                        count +=listGroup[i].salesQty.GetDecimal();
                    }
                }
                // SalesItem.mustNum is used as the limit for the whole group, and the sum includes
                // this item if it is selected.
                if (SalesItem.mustNum > count)
                {
                    // If duplicates are not allowed, nothing changes. A tip is shown only when the
                    // item is already selected.
                    if (SalesItem.canDuplicate == 1)
                    {

                        // A null quantity counts as 1, so the first add makes it 2.
                        SalesItem.salesQty = (SalesItem.salesQty ?? 1) + dy;
                        ShowTips(SalesItem.salesQty.ToString());
                        RefreshQty?.Invoke(this, e);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(SalesItem.sCombo) && SalesItem.sCombo == "1")
                        {
                            FrmAnchorTips.ShowTips(this, "此商品不可重选!", AnchorTipsLocation.Right, Color.FromArgb(237, 122, 37), null, null, 20, 1000, true, StringAlignment.Center, StringAlignment.Center);
                        }
                    }
                }
                else
                {
                    FrmAnchorTips.ShowTips(this, "当前商品组已选满!", AnchorTipsLocation.Right, Color.FromArgb(237, 122, 37), null, null, 20, 1000, true, StringAlignment.Center, StringAlignment.Center);
                }
            }
        }
        /// <summary>
        /// 取消点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReduceClick(object sender, EventArgs e)
        {
            int dy = 1;
            if (SalesItem != null)
            {
                // At quantity 1 the item is deselected instead of dropping to 0. salesQty stays 1
                // and sCombo "0" removes it from the group count. A null quantity is not equal to
                // 1 and stays null after the subtraction, so the badge text becomes empty.
                if (SalesItem.salesQty == dy)
                {
                    ShowControlStyle(false);
                    SalesItem.sCombo = "0";

                    this.BackColor = Color.White;
                }
                else
                {
                    SalesItem.salesQty -= dy;
                }
                ShowTips(SalesItem.salesQty.ToString());
                // RefreshQty is raised on both paths, deselection included.
                RefreshQty?.Invoke(this, e);
            }


        }
        #endregion

        #region 私有方法

        /// <summary>
        /// The badge and its Tips element are set back to 34x34 at the origin before each new count
        /// is shown.
        /// </summary>
        private void ShowTips(string salesQty)
        {
            //按钮显示数量
            this.BtnTips.Size = new Size(34, 34);
            this.BtnTips.Tips.Location = new Point(0, 0);
            this.BtnTips.Tips.Size = new Size(34, 34);

            this.BtnTips.TipsText = salesQty;
        }

        #endregion
    }

    /// <summary>
    /// 组合商品UC的点击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SelectComBoItemEventHandler(object sender, SelectComBoItemEventArgs e);
}
