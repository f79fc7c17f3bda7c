/*
 * Shows one item addition as a tile with its price, a name cut to five characters and a balloon
 * tooltip that states the selection rules. The host calls SetDataSource, which stores the object
 * in ItemAddition and calls LoadData to fill the labels and hide the quantity controls. A click
 * anywhere on the tile raises Selected with the control itself. The add and reduce buttons change
 * ItemAddition.SalesQty directly, update the BtnQty badge and raise RefreshQty. The currency
 * symbol and trade type are read from the SysConfig singleton each time they are needed.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class UCAdditionItem : UserControl
    {

        public UCAdditionItem()
        {
            InitializeComponent();
            // The inner table, panel and labels cover the tile and take its clicks, so forwarding
            // them here lets a click anywhere raise Selected, as the control's own Click handler
            // does.
            this.TableBody.Click += TableBodyClick;
            this.PanelBody.Click += TableBodyClick;
            this.lblSalesPrice.Click += TableBodyClick;
            this.lblItemName.Click += TableBodyClick;
            this.Load += AdditionItemLoad;
        }
        #region 加载事件

        #region UCAdditionItemLoad 事件

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdditionItemLoad(object sender, EventArgs e)
        {
            // Reapplies the label fonts, colors and positions from InitializeComponent when the
            // control loads; both labels have AutoSize on, so the sizes given here can be replaced
            // by measured ones.
            lblSalesPrice.Font = new Font("宋体", 10F);
            lblSalesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSalesPrice.Location = new System.Drawing.Point(5, 15);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(27, 11);

            lblItemName.Font = new Font("宋体", 10F, FontStyle.Bold);
            lblItemName.ForeColor = System.Drawing.Color.Black;
            this.lblItemName.Location = new System.Drawing.Point(3, 39);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(67, 14);

            // Puts the 25-pixel badge flush with the right edge of the 100-pixel panel (75 + 25 =
            // 100).
            this.BtnQty.Location = new Point(75, 1);

        }
        #endregion

        private void TableBodyClick(object sender, EventArgs e)
        {
            AdditionClick(sender, e);
        }
        #endregion

        #region 公共成员

        /// <summary>
        /// 商品附加项
        /// </summary>
        public ItemAdditionMaster ItemAddition { get; set; }

        /// <summary>
        /// 选择事件
        /// </summary>
        public event SelectItemAdditionEventHandler  Selected;
        /// <summary>
        /// 刷新数量事件
        /// </summary>
        public event EventHandler RefreshQty;


        /// <summary>
        /// 销售模式
        /// </summary>
        [Browsable(false), Bindable(false)]
        public bool SalesModel
        {
            // Read from the SysConfig singleton on every access, so a change in the setting is
            // seen at once.
            get { return SysConfig.GetInstance().SalesMode; }
        }

        #endregion

        #region 私有成员

        #region 加载附加项


        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData(ItemAdditionMaster itemAddition)
        {
            // On null the labels and tooltip keep their old text, but SetDataSource has already
            // set ItemAddition to null, so both quantity buttons then do nothing.
            if (itemAddition == null) return;

            //价格
            lblSalesPrice.Text = SysConfig.GetInstance().paySymbol + itemAddition.price.ToString();
            //名称
            lblItemName.Text = string.Format("{0} ", itemAddition.additionName);
            // A seven-character name shows only its first five characters plus a space; the
            // tooltip still carries the full name.
            if (!string.IsNullOrEmpty(itemAddition.additionName) && itemAddition.additionName.Length > 5)
            {
                lblItemName.Text = string.Format("{0} ", itemAddition.additionName.Substring(0, 5));
            }

            ToolTip toolTip1 = new ToolTip();
            //鼠标激活窗体在窗体上右下方显示的提示信息背景颜色均为系统默认颜色，则IsBalloon属性设置为true即可。
            toolTip1.IsBalloon = true;

            string strIsSingle = itemAddition.IsSingleChoice ? ",单选组" : @",可多选";
            // The must-select count follows directly, so mustSelNum 2 gives ",必选2".
            string strIsMust = itemAddition.IsMustChoice ? @",必选" + itemAddition.mustSelNum : @",非必选";

            string strHis = itemAddition.additionName + @",价格" + itemAddition.price + strIsSingle + strIsMust;

            toolTip1.SetToolTip(this.PanelBody, strHis);
            toolTip1.SetToolTip(this.lblItemName, strHis);

            // The quantity controls are hidden on every load, whether or not the addition is
            // already chosen.
            ShowControlStyle(false);

            //必选组未选择时，数量为必选数量
            if (itemAddition.IsMustChoice)
            {
                // For a required addition that is not yet chosen, the quantity resets to the
                // required count, so mustSelNum 3 gives SalesQty 3; a chosen one keeps its
                // quantity.
                ItemAddition.SalesQty = itemAddition.IsChoice ? itemAddition.SalesQty : ItemAddition.mustSelNum;
            }

            BtnQty.TipsText = itemAddition.SalesQty.ToString();
            Enabled = true;

        }
        #endregion

        #endregion

        #region 公共函数

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="obj"></param>
        public void SetDataSource(ItemAdditionMaster obj)
        {
            ItemAddition = obj;

            LoadData(obj);
        }
        #endregion

        #region 析构函数
        ~UCAdditionItem()
        {

        }
        #endregion


        #region 回调事件

        /// <summary>
        /// 附加项点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdditionClick(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                // The arguments carry this control so the handler can read ItemAddition and call
                // ShowControlStyle.
                SelectUcAdditionEventArgs args = new SelectUcAdditionEventArgs();
                args.AdditionItem = this;
                Selected(this, args);
            }
        }


        /// <summary>
        /// 显示控制
        /// </summary>
        public void ShowControlStyle(bool isVisible)
        {
            // The divider lines, both step buttons and the quantity badge are always shown or
            // hidden together.
            ucH.Visible = isVisible;
            ucV.Visible = isVisible;
            BtnReduce.Visible = isVisible;
            BtnAdd.Visible = isVisible;
            BtnQty.Visible = isVisible;
        }




        /// <summary>
        /// 加数量点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddClick(object sender, EventArgs e)
        {
            // Any exception here is swallowed, so a failure in the tip or in a RefreshQty handler
            // leaves the quantity as far as it got.
            try
            {

                if (ItemAddition != null)
                {
                    //必选附加项非必须点击此增加项进行增减
                    if (!ItemAddition.IsMustChoice)
                    {
                        //站点收款模式，开启【固定可选】则不允许点击增减已选附加项
                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.站点收档)
                        {
                            // In the 站点收档 trade type only multi-select additions can grow;
                            // single-choice ones show an anchored tip instead.
                            if (!ItemAddition.IsSingleChoice)
                            {
                                // The step is mustSelNum when it is above 1 and 1 otherwise, so
                                // mustSelNum 3 takes SalesQty from 3 to 6.
                                ItemAddition.SalesQty += ItemAddition.mustSelNum <= 1 ? 1 : ItemAddition.mustSelNum;
                                BtnQty.TipsText = ItemAddition.SalesQty.ToString();
                            }
                            else
                            {

                                FrmHelper.FrmAnchorTips.ShowTips(this, "'开启固定可选'设置不允许增加数量", FrmHelper.AnchorTipsLocation.RIGHT, Color.FromArgb(237, 122, 37), null, null, 20, 1000, true, StringAlignment.Center, StringAlignment.Center);
                            }

                        }
                        else
                        {
                            ItemAddition.SalesQty += ItemAddition.mustSelNum <= 1 ? 1 : ItemAddition.mustSelNum;
                            BtnQty.TipsText = ItemAddition.SalesQty.ToString();
                        } 

                    }
                    if (this.RefreshQty != null) this.RefreshQty(sender, e);
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// 减数量点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReduceClick(object sender, EventArgs e)
        {
            if (ItemAddition != null)
            {
                //先判断是否是必选附加项是不能随意增减的
                if (!ItemAddition.IsMustChoice)
                {
                    // At exactly one step the button deselects instead of reaching zero, so
                    // mustSelNum 2 with SalesQty 2 deselects and keeps 2, while SalesQty 6 drops
                    // to 4.
                    if (ItemAddition.SalesQty == (ItemAddition.mustSelNum <= 1 ? 1 : ItemAddition.mustSelNum))
                    {
                        //重置附加项状态
                        ShowControlStyle(false);
                        ItemAddition.IsChoice = false;
                        this.BackColor = Color.White;
                    }
                    else
                    {
                        ItemAddition.SalesQty -= ItemAddition.mustSelNum <= 1 ? 1 : ItemAddition.mustSelNum;
                    }
                }
                else
                {
                    //重置附加项状态
                    ShowControlStyle(false);
                    // A required addition is always deselected here, and its quantity goes back to
                    // mustSelNum.
                    ItemAddition.IsChoice = false;
                    ItemAddition.SalesQty = ItemAddition.mustSelNum;
                    this.BackColor = Color.White;
                }
                // Unlike BtnAddClick there is no try/catch, so exceptions from RefreshQty handlers
                // reach the caller.
                BtnQty.TipsText = ItemAddition.SalesQty.ToString();

                if (this.RefreshQty != null) this.RefreshQty(sender, e);
            }
        }

        #endregion
    }
}
