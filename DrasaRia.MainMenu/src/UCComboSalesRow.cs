/*
 * Renders one selectable part of a combo item as a clickable tile. The tile shows the item's name
 * and price and, once chosen, a red quantity badge with minus and plus areas below a divider.
 * SetDataSource stores the ItemComBo and fills the labels, and RefreshData reloads them from that
 * same stored object. The minus and plus handlers change salesQty and sCombo on the shared object,
 * raise RefreshSalesRow, then ask the owning UCComboSalesRowList to reload every row. The plus
 * handlers limit the group by adding up salesQty over every list item whose sCombo is "1" and
 * comparing that total with mustNum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public class UCComboSalesRow : UserControl
    {
        #region  成员属性
        private static readonly Color LineBackColor = Color.Red;

        /// <summary>
        /// Owning list, which the quantity handlers use for its SalesItemList and its
        /// RefreashAllData; if it is null, any plus or minus click throws a NullReferenceException.
        /// </summary>
        public UCComboSalesRowList ucComboSalesRowList { get; set; }
        #endregion

        #region  成员变量

        private System.ComponentModel.IContainer components;

        public Label lblSalesPrice;
        public Label lblItemNameCode;
        public PictureBox picReduceQty;
        public PictureBox picAddQty;
        public Label lblFenge;
        internal Label lblSalesQty;
        public Label lblFengeTwo;
        /// <summary>
        /// Badge panel that holds lblSalesQty; its visibility, with the dividers and the plus and
        /// minus images, shows whether the item is currently chosen.
        /// </summary>
        public Panel picImg;

        private Panel palReduceQty;
        private Panel palAddQty;

        #endregion //END 成员变量

        #region  构造方法
        /// <summary>
        ///   UCComboSalesRow
        /// </summary>
        public UCComboSalesRow(UCComboSalesRowList _ucComboSalesRowList)
        {
            InitializeComponent();
            ucComboSalesRowList = _ucComboSalesRowList;
        }
        #endregion //END 构造方法

        public ItemComBo salesItem { get; set; }


        /// <summary>
        /// 是否允许修改,是否可销售时候修改购买数量
        /// false:只能修改一次.true: 每次都可修改.
        /// </summary>
        [Bindable(false),Browsable(false)]
        public bool SalesModel
        {
            get { return SysConfig.GetInstance().SalesMode; }
        }

        /// <summary>
        /// Fills the labels from the item, and a null item leaves the row unchanged. A fixed-count
        /// item (isFixedNum 1) is forced to mustNum, marked chosen with sCombo "1", shown with its
        /// badge and disabled, so none of the click handlers can alter it. Other items show
        /// salesQty, or "1" when it has no value, and stay enabled; their badge visibility stays as
        /// the click handlers last set it.
        /// </summary>
        private void loadData(ItemComBo objSalesDetail)
        {
            if (objSalesDetail == null) return;
            // The currency symbol is joined to retailPrice using the price's default string form.
            this.lblSalesPrice.Text = SysConfig.GetInstance().paySymbol + objSalesDetail.retailPrice;
            this.lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.itemName);
            if (objSalesDetail.isFixedNum == 1)
            {
                this.lblSalesQty.Text = objSalesDetail.mustNum.ToString();
                objSalesDetail.salesQty = objSalesDetail.mustNum;
                this.Enabled = false;

                picImg.Visible = true;
                lblFenge.Visible = true;
                lblFengeTwo.Visible = true;
                picReduceQty.Visible = true;
                picAddQty.Visible = true;
                lblSalesQty.Visible = true;

                objSalesDetail.sCombo = "1";
            }
            else
            {
                this.lblSalesQty.Text = objSalesDetail.salesQty.HasValue ? objSalesDetail.salesQty.ToString() : "1";
                this.Enabled = true;
            }
        }

        #region  成员事件

        public event SelectComBoItemEventHandler Selected;
        public event EventHandler RefreshSalesRow;
        #endregion

        #region 成员方法
        /// <summary>
        /// Keeps the item object itself, so quantity changes made in the handlers land on the same
        /// ItemComBo that AddSalesItem put into the parent's SalesItemList.
        /// </summary>
        public void SetDataSource(ItemComBo objSalesDetail)
        {
            salesItem = objSalesDetail;
            loadData(objSalesDetail);
        }

        /// <summary>
        /// Reloads the labels from the stored item; the parent's RefreashAllData calls this for
        /// every row after any quantity change.
        /// </summary>
        public void RefreshData()
        {
            loadData(salesItem);
        }

        /// <summary>
        /// Highlights the row by painting its background red; the minus handlers turn it white
        /// again when the item is dropped.
        /// </summary>
        public void SetFocus()
        {
            this.BackColor = Color.Red;
        }

        #endregion



        #region  析构方法

        /// <summary>
        /// 析构方法
        /// </summary>
        ~UCComboSalesRow()
        {
        }
        #endregion //END 析构方法


        //---------------------------
        private void label_Click(object sender, EventArgs e)
        {
            // Raises a child control's click as this row's own Click, which runs
            // UCComboSalesRow_Click and so the Selected event.
            this.OnClick(e);
        }


        /// <summary>
        /// Lowers the quantity by one. At quantity 1 the item is unchosen instead: the badge,
        /// dividers and buttons are hidden, sCombo becomes "0" and the background turns white,
        /// while salesQty stays 1. RefreshSalesRow fires before the whole list reloads its labels.
        /// </summary>
        private void picReduceQty_Click(object sender, EventArgs e)
        {
            //修改数量
            int qty = 1;
            if (salesItem != null)
            {
                if (salesItem.salesQty == 1)
                {

                    picImg.Visible = false;
                    lblFenge.Visible = false;
                    lblFengeTwo.Visible = false;
                    picReduceQty.Visible = false;
                    picAddQty.Visible = false;
                    lblSalesQty.Visible = false;

                    salesItem.sCombo = "0";

                    BackColor = Color.White;
                }
                else
                {
                    salesItem.salesQty = salesItem.salesQty - qty;
                }
                if (RefreshSalesRow != null)
                {
                    RefreshSalesRow(this, null);
                }
                ucComboSalesRowList.RefreashAllData();
            }
        }

        /// <summary>
        /// Raises the quantity by one only while the group still has room. Example: mustNum 3 with
        /// chosen items at 1 and 2 gives a total of 3, so the group-full message shows; at 1 and 1
        /// the total is 2 and a duplicable item goes up by one. An item whose canDuplicate is not 1
        /// only gets the no-reselect message, and nothing is refreshed.
        /// </summary>
        private void picAddQty_Click(object sender, EventArgs e)
        {
            int qty = 1;
            if (salesItem != null)
            {
                // Total quantity of every chosen item in the list (sCombo "1"), including this one
                // if it is chosen.
                decimal totalQty = 0;

                for (int i = 0; i < ucComboSalesRowList.SalesItemList.Count; i++)
                {
                    if (ucComboSalesRowList.SalesItemList[i].sCombo == "1")
                    {
                        totalQty += DataParse.GetDecimal(ucComboSalesRowList.SalesItemList[i].salesQty);
                    }
                }

                if(salesItem.mustNum> totalQty)
                {
                    if (salesItem.canDuplicate == 1)
                        salesItem.salesQty = salesItem.salesQty + qty;
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("此商品不可重选!");
                        return;
                    }
                    
                    if (RefreshSalesRow != null)
                    {
                        RefreshSalesRow(this, null);
                    }
                    ucComboSalesRowList.RefreashAllData();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("当前商品组已选满!");
                }
            }
        }

        /// <summary>
        /// Passes this row and its item to Selected listeners; the parent list uses this to track
        /// the current row.
        /// </summary>
        private void UCComboSalesRow_Click(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                Selected(this, new SelectComBoItemEventArgs { SalesItem = this.salesItem, UCComboSalesRow = this });
            }
        }

        /// <summary>
        /// Draws a 1-pixel solid #c5c5c5 border on all four sides; any exception raised while
        /// painting is swallowed.
        /// </summary>
        private void UCComboSalesRow_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#c5c5c5"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#c5c5c5"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#c5c5c5"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#c5c5c5"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same steps as picReduceQty_Click, for clicks on the panel area around the minus image.
        /// </summary>
        private void palReduceQty_Click(object sender, EventArgs e)
        {
            int qty = 1;
            if (salesItem != null)
            {
                if (salesItem.salesQty == 1)
                {
                    picImg.Visible = false;
                    lblFenge.Visible = false;
                    lblFengeTwo.Visible = false;
                    picReduceQty.Visible = false;
                    picAddQty.Visible = false;
                    lblSalesQty.Visible = false;
                    salesItem.sCombo = "0";

                    BackColor = Color.White;
                }
                else
                {
                    salesItem.salesQty = salesItem.salesQty - qty;
                }
                
                if (RefreshSalesRow != null)
                {
                    RefreshSalesRow(this, null);
                }
                ucComboSalesRowList.RefreashAllData();
            }
        }

        /// <summary>
        /// Same limit check as picAddQty_Click, for clicks on the panel around the plus image. When
        /// the item cannot be duplicated, the no-reselect message shows only if the item is already
        /// chosen; otherwise the click returns silently.
        /// </summary>
        private void palAddQty_Click(object sender, EventArgs e)
        {
            int qty = 1;
            if (salesItem != null)
            {
                decimal totalQty = 0;

                for (int i = 0; i < ucComboSalesRowList.SalesItemList.Count; i++)
                {
                    if (ucComboSalesRowList.SalesItemList[i].sCombo == "1")
                    {
                        totalQty += DataParse.GetDecimal(ucComboSalesRowList.SalesItemList[i].salesQty);
                    }
                }

                if (salesItem.mustNum > totalQty)
                {
                    if (salesItem.canDuplicate == 1)
                        salesItem.salesQty = salesItem.salesQty + qty;
                    else
                    {
                        if (!String.IsNullOrEmpty(salesItem.sCombo) && salesItem.sCombo == "1")
                        {
                            DrasaRiaMessageBox.ShowMsg("此商品不可重选!");
                        }
                        return;
                    }

                    if (RefreshSalesRow != null)
                    {
                        RefreshSalesRow(this, null);
                    }
                    ucComboSalesRowList.RefreashAllData();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("当前商品组已选满!");
                }
            }
        }

        /// <summary>
        /// Releases the designer components when disposing, then lets the base control dispose
        /// itself and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tile: name and price at top left, and the badge panel at top right holding
        /// the quantity label. Below them sits a horizontal divider, with the minus panel on the
        /// left and the plus panel on the right of a vertical divider. The badge, dividers,
        /// quantity label and plus/minus images all start hidden, and both the images and their
        /// panels are wired to the quantity handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.lblFenge = new System.Windows.Forms.Label();
            this.lblFengeTwo = new System.Windows.Forms.Label();
            this.picImg = new System.Windows.Forms.Panel();
            this.picAddQty = new System.Windows.Forms.PictureBox();
            this.picReduceQty = new System.Windows.Forms.PictureBox();
            this.palReduceQty = new System.Windows.Forms.Panel();
            this.palAddQty = new System.Windows.Forms.Panel();
            this.picImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).BeginInit();
            this.palReduceQty.SuspendLayout();
            this.palAddQty.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.BackColor = System.Drawing.Color.Red;
            this.lblSalesQty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSalesQty.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesQty.ForeColor = System.Drawing.Color.White;
            this.lblSalesQty.Location = new System.Drawing.Point(21, 1);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(18, 20);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "1";
            this.lblSalesQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSalesQty.Visible = false;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Font = new System.Drawing.Font("宋体", 14F);
            this.lblSalesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSalesPrice.Location = new System.Drawing.Point(5, 36);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(47, 19);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.AutoSize = true;
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblItemNameCode.ForeColor = System.Drawing.Color.Black;
            this.lblItemNameCode.Location = new System.Drawing.Point(5, 12);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(89, 19);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称";
            // 
            // lblFenge
            // 
            this.lblFenge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblFenge.ForeColor = System.Drawing.Color.Black;
            this.lblFenge.Location = new System.Drawing.Point(1, 65);
            this.lblFenge.Name = "lblFenge";
            this.lblFenge.Size = new System.Drawing.Size(188, 1);
            this.lblFenge.TabIndex = 304;
            this.lblFenge.Text = "lblLine8";
            this.lblFenge.Visible = false;
            // 
            // lblFengeTwo
            // 
            this.lblFengeTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblFengeTwo.ForeColor = System.Drawing.Color.Black;
            this.lblFengeTwo.Location = new System.Drawing.Point(58, 65);
            this.lblFengeTwo.Name = "lblFengeTwo";
            this.lblFengeTwo.Size = new System.Drawing.Size(1, 54);
            this.lblFengeTwo.TabIndex = 306;
            this.lblFengeTwo.Visible = false;
            // 
            // picImg
            // 
            this.picImg.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.combo_select1;
            this.picImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picImg.Controls.Add(this.lblSalesQty);
            this.picImg.Location = new System.Drawing.Point(78, 1);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(40, 40);
            this.picImg.TabIndex = 307;
            this.picImg.Visible = false;
            // 
            // picAddQty
            // 
            this.picAddQty.BackColor = System.Drawing.Color.Transparent;
            this.picAddQty.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.combo__jia;
            this.picAddQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAddQty.Location = new System.Drawing.Point(18, 4);
            this.picAddQty.Name = "picAddQty";
            this.picAddQty.Size = new System.Drawing.Size(20, 20);
            this.picAddQty.TabIndex = 6;
            this.picAddQty.TabStop = false;
            this.picAddQty.Visible = false;
            this.picAddQty.Click += new System.EventHandler(this.picAddQty_Click);
            // 
            // picReduceQty
            // 
            this.picReduceQty.BackColor = System.Drawing.Color.Transparent;
            this.picReduceQty.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.combo_jian;
            this.picReduceQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picReduceQty.Location = new System.Drawing.Point(15, 4);
            this.picReduceQty.Name = "picReduceQty";
            this.picReduceQty.Size = new System.Drawing.Size(20, 20);
            this.picReduceQty.TabIndex = 5;
            this.picReduceQty.TabStop = false;
            this.picReduceQty.Visible = false;
            this.picReduceQty.Click += new System.EventHandler(this.picReduceQty_Click);
            // 
            // palReduceQty
            // 
            this.palReduceQty.Controls.Add(this.picReduceQty);
            this.palReduceQty.Location = new System.Drawing.Point(2, 67);
            this.palReduceQty.Name = "palReduceQty";
            this.palReduceQty.Size = new System.Drawing.Size(54, 28);
            this.palReduceQty.TabIndex = 308;
            this.palReduceQty.Click += new System.EventHandler(this.palReduceQty_Click);
            // 
            // palAddQty
            // 
            this.palAddQty.Controls.Add(this.picAddQty);
            this.palAddQty.Location = new System.Drawing.Point(60, 67);
            this.palAddQty.Name = "palAddQty";
            this.palAddQty.Size = new System.Drawing.Size(56, 28);
            this.palAddQty.TabIndex = 309;
            this.palAddQty.Click += new System.EventHandler(this.palAddQty_Click);
            // 
            // UCComboSalesRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.palAddQty);
            this.Controls.Add(this.palReduceQty);
            this.Controls.Add(this.picImg);
            this.Controls.Add(this.lblFengeTwo);
            this.Controls.Add(this.lblFenge);
            this.Controls.Add(this.lblSalesPrice);
            this.Controls.Add(this.lblItemNameCode);
            this.DoubleBuffered = true;
            this.Name = "UCComboSalesRow";
            this.Size = new System.Drawing.Size(158, 128);
            this.Click += new System.EventHandler(this.UCComboSalesRow_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCComboSalesRow_Paint);
            this.picImg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).EndInit();
            this.palReduceQty.ResumeLayout(false);
            this.palAddQty.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
