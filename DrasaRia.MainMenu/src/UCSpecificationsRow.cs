/*
 * Builds a selectable list of item specifications and keeps track of which one is current.
 * UCSpecificationsRowList creates one UCSpecificationsRow per ItemMaster, fills it through
 * SetDataSource and subscribes to its Selected event. A click on a row or either of its labels
 * tints the row and raises Selected with its item. The list then records that row as
 * CurrentUCSales and forwards the event to its own subscribers. CurrentSalesItem reads the item
 * from whichever row is current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DrasaRia.Common;
using CommonHelper;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.Properties;
using DrasaRia.ItemManage.BLL;
using DrasaRia.API;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 规格选择列表
    /// </summary>
    public  class UCSpecificationsRowList : System.Windows.Forms.TableLayoutPanel
    {
        /// <summary>
        /// 普通商品列表样式
        /// </summary>
        public  List<ItemMaster> SalesItemList;//普通商品集合
        /// <summary>
        /// 0 means the first row is current, 1 means a row with StyleId "1" is current, and 2 means
        /// the row whose Id matched the requested itemId is current.
        /// </summary>
        private int falg = 0;//记录规格子菜默认样式
        private System.ComponentModel.IContainer components = null;
        public UCSpecificationsRow ucSpecificationsRow { get; set; }//规格子菜


        public UCSpecificationsRowList() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新商品
        /// </summary>
        public event SelectSpecificationsEventHandler Selected;

        /// <summary>
        /// 当前菜品
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public UCSpecificationsRow CurrentUCSales { get; set; }

        /// <summary>
        /// 当前选择规格菜品
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public ItemMaster CurrentSalesItem
        {
            get
            {
                if (CurrentUCSales != null)
                {
                    // Returns null when no row is current, or when the current row was never given
                    // an item.
                    return CurrentUCSales.salesItem;
                }

                return null;
            }
        }

        /// <summary>
        /// 添加菜品
        /// </summary>
        /// <param name="objItem"></param>
        public  void AddSalesItem(List<ItemMaster> objItem,string itemId)
        {
            // Items and rows are appended without clearing earlier ones, so repeated calls add to
            // SalesItemList and to Controls.
            falg = 0;
            if (objItem == null)
            {
                return;
            }
            if (this.SalesItemList == null)
            {
                this.SalesItemList = new List<ItemMaster>();
            }
            UCSpecificationsRow NewUCSS = new UCSpecificationsRow();//规格子菜
            UCSpecificationsRow DefaulUCSS = new UCSpecificationsRow();//默认样式
            // The three placeholder rows are never added to the list. If objItem is empty,
            // CurrentUCSales ends as the unfilled default row and CurrentSalesItem returns null.
            UCSpecificationsRow SelectUCSS = new UCSpecificationsRow(); //规格默认（为空）
            for (int d = 0; d < objItem.Count; d++)
            {
                //添加菜品到集合
                SalesItemList.Add(objItem[d]);
                UCSpecificationsRow ucSalesRow = new UCSpecificationsRow();
                this.ucSpecificationsRow = ucSalesRow;
                //菜品默认样式
                this.ucSpecificationsRow.lblSalesPrice.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
                // loadData runs after these settings and resets the price colour to red and the
                // price font to bold at its current size. Only the 20-point price size and the
                // 13-point name font take effect.
                this.ucSpecificationsRow.lblItemNameCode.Font = new System.Drawing.Font("宋体", 13F);
                this.ucSpecificationsRow.lblSalesPrice.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
                ucSalesRow.SetDataSource(objItem[d]);
            //订阅规格菜品选择事件
            ucSalesRow.Selected += this.OnSelected;
            // Each row is given the list's current width.
            ucSalesRow.Size = new Size(this.Width, ucSalesRow.Height);

                Controls.Add(ucSalesRow);

                CurrentUCSales = ucSalesRow;

                //默认菜品
                if (d == 0)
                {
                    DefaulUCSS = ucSalesRow;
                    falg = 0;//记录默认子菜
                }
                //如果传入菜品id，有流水id，根据id刷新对应菜品颜色
                if (!string.IsNullOrEmpty(itemId))
                {
                    //如果选择菜品id等于流水规格菜品的id，就位当前子菜的id
                    if (objItem[d].Id == itemId)
                    {
                        // When an itemId is passed, only an Id match decides the current row, and
                        // StyleId is ignored. If nothing matches, the first row stays current.
                        SelectUCSS = ucSalesRow;
                        falg = 2;//记录当前子菜
                    }
                }
                else if (objItem[d].StyleId == "1")
                {
                    //首菜点击事件
                    NewUCSS = ucSalesRow;
                    // If several items have StyleId "1", the last one wins. For example, StyleIds
                    // "0", "1", "1" make the third row current.
                    falg = 1;//记录首菜
                }
                this.ScrollControlIntoView(ucSalesRow);
                // Pending window messages are processed after each row is added, so the list
                // scrolls and paints while it is being filled.
                System.Windows.Forms.Application.DoEvents();
            }
            if (falg == 0)
            {
                CurrentUCSales = DefaulUCSS;
            }
            else if(falg == 1)
            {
                CurrentUCSales = NewUCSS;
            }
            else if (falg == 2)
            {
                CurrentUCSales = SelectUCSS;
            }
        }
        /// <summary>
        /// 记录当前选择的规格菜品
        /// </summary>
        protected void OnSelected(object sender, SelectSpecificationsEventArgs e)
        {
            // The row is recorded before subscribers run, so handlers that read CurrentSalesItem
            // see the newly chosen item.
            this.CurrentUCSales = e.UCSpecificationsRow;
            if (Selected != null)
            {
                this.Selected(this, e);
            }
        }

        ~UCSpecificationsRowList()
        {
            this.SalesItemList = null;
            this.Selected = null;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
    /// <summary>
    /// 规格商品数据
    /// </summary>
    public partial class UCSpecificationsRow : UserControl
    {
        public UCSpecificationsRow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 全局变量颜色
        /// </summary>
        private static Color ThisBackColor = ColorTranslator.FromHtml("#95c385");


        #region 公共属性
        /// <summary>
        /// 当前规格商品
        /// </summary>
        public ItemMaster salesItem { get; set; }

        #endregion

        #region 私有方法
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="objSalesDetail"></param>
        private void loadData(ItemMaster objSalesDetail)
        {
            if (objSalesDetail == null)
            {
                return;
            }
            // The symbol is always prepended here, and "0.##" drops trailing zeros: 12.50 shows as
            // 12.5, and 12.00 shows as 12.
            lblSalesPrice.Text = SysConfig.GetInstance().paySymbol+objSalesDetail.RetailPrice.ToString("0.##");
            lblSalesPrice.ForeColor = System.Drawing.Color.Red;
            lblSalesPrice.Font = new System.Drawing.Font(lblSalesPrice.Font.FontFamily.Name, lblSalesPrice.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            // Shows the line number, a dot and the item name, e.g. "3.ItemName".
            lblItemNameCode.Text = objSalesDetail.LineNo.ToString()+"."+ $"{objSalesDetail.ItemName}";
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="objSalesDetail"></param>
        public void SetDataSource(ItemMaster objSalesDetail)
        {
            this.salesItem = objSalesDetail;
            this.loadData(objSalesDetail);
        }


        #endregion
        ~UCSpecificationsRow()
        {
        }

        #region 订阅事件
        /// <summary>
        /// 选择当前项
        /// </summary>
        public event SelectSpecificationsEventHandler Selected;
        
        private void UCSpecificationsRowClick(object sender, EventArgs e)
        {
            // The row, the price label and the name label all share this behaviour, so a click
            // anywhere on the row tints it and reports its item and itself.
            this.BackColor = ThisBackColor;
            if (Selected != null)
            {
                this.Selected(this, new SelectSpecificationsEventArgs() { SalesItem = this.salesItem, UCSpecificationsRow = this });
            }
        }

        private void lblSalesPriceClick(object sender, EventArgs e)
        {
            this.BackColor = ThisBackColor;
            if (Selected != null)
            {
                this.Selected(this, new SelectSpecificationsEventArgs() { SalesItem = this.salesItem, UCSpecificationsRow = this });
            }
        }

        private void lblItemNameCodeClick(object sender, EventArgs e)
        {
            this.BackColor = ThisBackColor;
            if (Selected != null)
            {
                this.Selected(this, new SelectSpecificationsEventArgs() { SalesItem = this.salesItem, UCSpecificationsRow = this });
            }
        }
        #endregion


    }
}
