/*
 * Shows a product search panel: a grid of item tiles that is filled from a cached item list and
 * filtered by the text in the search box, plus an on-screen keyboard that can be hidden or shown.
 * A search (Enter key or the search button) filters the cache in QueryItems, caps the result at
 * the grid size and assigns it to DataSource, whose setter calls ReloadSource to bind each tile.
 * ReloadGridStyle and GetCellCount decide how many tiles exist and how big they are, which depends
 * on the panel size and on whether the keyboard row is open. Clicking a tile raises QueryItemClick
 * with its item, and the close button raises QueryItemClose.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public class UCQueryItem : UserControl
    { 
        /// <summary>
        /// Font family passed to every tile created in ReloadGridStyle and GetCellCount.
        /// </summary>
        public static readonly string FontName = "Microsoft JhengHei";

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel PanelMain;
        private DrasaRia.TControl.TablePanelEx TablePanel;
        private Panel panel2;
        private DrasaRia.TControl.TButton BtnSearchKey;
        private PictureBox BtnKeyboard;
        public TextBoxWatermark.WatermarkTextBox TxtQueryItem;
        private PictureBox PicSku;
        private UCOtherkeyboard KeyBoard;
        private DrasaRia.TControl.TButton BtnClose;

        /// <summary>
        /// The grid is only built while this form is set, not disposed and visible, so the owner
        /// must assign it before results can appear.
        /// </summary>
        public Form frmMain { get; set; }

        public event Action QueryItemClose;

        /// <summary>
        /// Passed to CommonFormSet.GetBeautySize, so it can change the columns and rows used to lay
        /// out and cap the grid; the keyboard handlers set it to match the keyboard row.
        /// </summary>
        public bool ShowKeyboard { get; set; } = true;

        public Type ItemType { get; set; } = typeof(UCItem);

        //商品名称字体大小 
        private int nFontSize = DrasaRia.SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
        /// <summary>
        /// UnSeletedColor and UnSeletedColor1 act as guards in ReloadSource: a tile whose BackColor
        /// already equals one of them is not restyled when it is not selected.
        /// </summary>
        public Color UnSeletedColor = Color.FromArgb(227, 235, 221);
        public Color UnSeletedColor1 = Color.FromArgb(225, 225, 225);
        private Color UnSelectedColorBj = Color.FromArgb(248, 241, 230);
        private Color SelectedColorBj = Color.FromArgb(226, 234, 219);
        public UCQueryItem()
        {
            InitializeComponent();

            this.BtnKeyboard.BackColor = Color.Transparent;
            this.BtnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnKeyboard.BackgroundImage = ResourceMain.jp_blue;

            KeyBoard.keyboardOther += KeyBoardOther;
            KeyBoard.keyboardClear += KeyBoardClear;
            KeyBoard.keyboardPutaway += KeyBoardPutaway;

            DrasaRia.Common.TextBoxTool.SetWatermark(TxtQueryItem, "条码/拼音码/名称[F1]");

            this.PicSku.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicSku.BackgroundImage = ResourceMain.beautyTxtBg;

            this.BtnKeyboard.BackColor = Color.Transparent;
            this.BtnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnKeyboard.BackgroundImage = ResourceMain.jp_beauty;
        }

        /// <summary>
        /// Collapses the keyboard row to zero height so PanelMain can take the space, rebuilds the
        /// tiles for the new size, then reruns the search with the keyboard-hidden grid dimensions.
        /// </summary>
        private void KeyBoardPutaway(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            this.ShowKeyboard = false;
            this.TablePanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
            ReloadGridStyle();
            QueryItems();
        }

        /// <summary>
        /// Clears the search text and puts focus back into the box.
        /// </summary>
        private void KeyBoardClear(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            this.TxtQueryItem.Text = string.Empty;
            this.TxtQueryItem.Focus();
        }

        private void KeyBoardOther(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            this.TxtQueryItem.Focus();
        }

        public int CellWidth { get; set; }

        public int CellHeight { get; set; }

        public int CellCount { get; set; }

        public bool ShowItemCode
        {
            get
            {
                return DrasaRia.SysConfig.GetInstance().G_uiConfig.UIShowItemCode;
            }
        }

        public bool ShowItemImage
        {
            get
            {
                return DrasaRia.SysConfig.GetInstance().G_uiConfig.UIShowItemImage;
            }
        }

        public Image ItemOpacityImg
        {
            get
            {
                return DrasaRia.SysConfig.GetInstance().UCItemOpacityImg;
            }
        }

        private List<ItemMaster> dataSource;

        /// <summary>
        /// Setting this re-renders the tiles at once through ReloadSource.
        /// </summary>
        public List<ItemMaster> DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                ReloadSource();
            }
        }

        private ItemMaster selectedSource;

        /// <summary>
        /// Setting this re-renders the tiles; the tile whose item has the same ItemCode gets the
        /// selected look.
        /// </summary>
        public ItemMaster SelectedSource
        {
            get
            {
                return selectedSource;
            }
            set
            {
                selectedSource = value;
                ReloadSource();
            }
        }
         
        /// <summary>
        /// Binds dataSource to the existing tiles in order, styles them by selection state and
        /// hides tiles that have no data. It does not create tiles beyond the first build, so items
        /// past the tile count stay unshown.
        /// </summary>
        public void ReloadSource()
        {
            try
            {
                //设计时不画图
                if (this.DesignMode)
                {
                    return;
                }

                UCHelper.FreezeControl(this, true);

                // Builds the grid the first time there are no tiles yet.
                if (PanelMain.Controls.Count <= 0)
                {
                    ReloadGridStyle();
                }

                //数量判断
                if (dataSource == null || dataSource.Count <= 0)
                {
                    // With no data every tile is hidden rather than removed, so they can be
                    // reused.
                    for (int i = PanelMain.Controls.Count - 1; i >= 0; i--)
                    {
                        PanelMain.Controls[i].Visible = false;
                    }

                    return;
                }

                int iDataCount = 0;
                // Example: 20 items and 15 tiles bind 15 tiles; 4 items and 15 tiles bind 4, and
                // the loop below hides the other 11.
                iDataCount = Math.Min(dataSource.Count, PanelMain.Controls.Count);

                for (int i = 0; i < iDataCount; i++)
                {
                    UCItem uCItem = PanelMain.Controls[i] as UCItem;
                    uCItem.SetDataSource(dataSource[i], false);

                    //选项显示的问题
                    if (this.SelectedSource != null)
                    {
                        if (this.SelectedSource.ItemCode.Equals(dataSource[i].ItemCode))
                        {
                            // In image mode selection is shown with a background colour; otherwise
                            // a checked background image is used.
                            if (DrasaRia.SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                uCItem.BackColor = SelectedColorBj;
                            }
                            else
                            {
                                var imgBg = ResourceMain.main_product_check1;
                                uCItem.BackgroundImage = imgBg;
                                uCItem.BackgroundImageLayout = ImageLayout.Stretch;
                                uCItem.BackgroundImage = imgBg;
                                uCItem.BackColor = Color.Transparent;
                                uCItem.ForeColor = System.Drawing.Color.Black;
                            } 
                        }
                        else
                        {
                            if (DrasaRia.SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                // Only tiles not already in UnSeletedColor or Transparent are
                                // reset to the unselected colour.
                                if (uCItem.BackColor != UnSeletedColor && uCItem.BackColor != Color.Transparent)
                                {
                                    uCItem.BackColor = UnSelectedColorBj;
                                }
                            }
                            else
                            {
                                if (uCItem.BackColor != UnSeletedColor && uCItem.BackColor != UnSeletedColor1 && uCItem.ForeColor != Color.Transparent)
                                {
                                    Image imgBg = ResourceMain.main_product1;
                                    uCItem.BackgroundImageLayout = ImageLayout.Stretch;
                                    uCItem.BackgroundImage = imgBg;
                                    uCItem.BackColor = Color.Transparent;
                                    uCItem.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no selection, every bound tile gets the same unselected styling as
                        // a non-matching tile above.
                        if (DrasaRia.SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            if (uCItem.BackColor != UnSeletedColor && uCItem.BackColor != Color.Transparent)
                            {
                                uCItem.BackColor = UnSelectedColorBj;
                            }
                        }
                        else
                        {
                            if (uCItem.BackColor != UnSeletedColor && uCItem.BackColor != UnSeletedColor1 && uCItem.ForeColor != Color.Transparent)
                            {
                                Image imgBg = ResourceMain.main_product1;
                                uCItem.BackgroundImageLayout = ImageLayout.Stretch;
                                uCItem.BackgroundImage = imgBg;
                                uCItem.BackColor = Color.Transparent;
                                uCItem.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                   
                    PanelMain.Controls[i].Visible = true;
                }

                // Walks from the end down to the first unbound tile, hiding any that are still
                // visible.
                for (int i = PanelMain.Controls.Count - 1; i >= iDataCount; i--)
                {
                    if (PanelMain.Controls[i].Visible)
                    {
                        PanelMain.Controls[i].Visible = false;
                    }
                }
            }
            finally
            {
                // Paired with the freeze at the start; it also runs after the early return for
                // empty data.
                UCHelper.FreezeControl(this, false);
            }
        }

        /// <summary>
        /// Adds hidden tiles or removes tiles from the end so the count equals CellCount, then
        /// gives every tile the cell size computed by GetCellCount.
        /// </summary>
        public void ReloadGridStyle()
        {
            //设计时不画图
            if (this.DesignMode)
            {
                return;
            }

            if (frmMain != null && frmMain.IsDisposed == false && frmMain.Visible && this.Visible)
            { 
                GetCellCount();

                try
                {
                    UCHelper.FreezeControl(this, true);

                    if (PanelMain.Controls.Count < CellCount)
                    {
                        int nCount = PanelMain.Controls.Count;
                        for (int i = 0; i < CellCount - nCount; i++)
                        {
                            UCItem uCItem = new UCItem(nFontSize, FontName, this.ShowItemCode, this.ShowItemImage, this.ItemOpacityImg, "", false);

                            uCItem.Margin = new Padding(0, 1, 0, 0);
                            // New tiles forward clicks through SelectedItem, so each must be wired
                            // here before it is added.
                            uCItem.Selected += SelectedItem;
                            uCItem.Visible = false;
                            PanelMain.Controls.Add(uCItem);
                        }
                    }
                    else if (PanelMain.Controls.Count > CellCount)
                    {
                        // Removes tiles from the end down to index CellCount, leaving exactly
                        // CellCount tiles.
                        for (int i = PanelMain.Controls.Count - 1; i > CellCount - 1; i--)
                        {
                            PanelMain.Controls.RemoveAt(i);
                        }
                    }

                    foreach (Control ctl in PanelMain.Controls)
                    {
                        ctl.Size = new System.Drawing.Size(CellWidth, CellHeight);
                    }
                }
                finally
                {
                    UCHelper.FreezeControl(this, false);
                }
            }
        }

        private void SelectedItem(object sender, SelectItemEventArgs e)
        {
            QueryItemClick?.Invoke(e.Item);
        }

        /// <summary>
        /// Computes CellWidth, CellHeight and CellCount from the panel size and the grid
        /// dimensions. If the panel has zero width it returns and leaves the previous values.
        /// </summary>
        private void GetCellCount()
        {
            //设计时不画图
            if (this.DesignMode)
            {
                return;
            }

            if (PanelMain.Width == 0)
            {
                return;
            }

            UCItem uCItem = new UCItem(nFontSize, FontName, this.ShowItemCode, this.ShowItemImage, this.ItemOpacityImg, "", false);
            int iWidth = 5;
            int iHeight = 3;
            // Starts at 5 columns by 3 rows; the call may change both through ref depending on
            // ShowKeyboard.
            CommonFormSet.GetBeautySize(ref iWidth, ref iHeight,this.ShowKeyboard);
            int cellCount = (iWidth) * (iHeight);

            // Example: with the designer size 800x264 and 5x3, cells are 800/5 = 160 wide and
            // 264/3 = 88 high, using integer division.
            CellHeight = PanelMain.Height / iHeight;
            CellWidth = PanelMain.Width / iWidth;

            if (dataSource == null)
            {
                cellCount = 0;
            }
            else
            {
                // No data gives zero tiles; otherwise the tile count is at least the grid size,
                // e.g. 20 items on a 15-cell grid give 20.
                cellCount = Math.Max(cellCount, dataSource.Count);
            }

            CellCount = cellCount;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            QueryItemClose?.Invoke();
        }

        private void BtnKeyBoardClick(object sender, EventArgs e)
        {

            this.ShowKeyboard = true;
            // Restores the keyboard row to the 276 height set in InitializeComponent.
            this.TablePanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 276);
            ReloadGridStyle();
            QueryItems();
        }

        /// <summary>
        /// Filters the cached items, keeps at most one screen of matches and binds them through the
        /// DataSource setter.
        /// </summary>
        private void QueryItems()
        {
            string queryItem = this.TxtQueryItem.Text.Trim();
            // ItemCode and ItemName are matched case-sensitively, PYCode case-insensitively and
            // treated as empty when null. An empty query matches every item because Contains with
            // an empty string is true.
            List<ItemMaster> lastList = SysConfig.GetInstance().G_LstItemCache.Where(p => p.ItemCode.Contains(queryItem) || p.ItemName.Contains(queryItem) || (p.PYCode ?? "").ToLower().Contains(queryItem.ToLower()) ).ToList();
             
            int iWidth = 5;
            int iHeight = 3;
            CommonFormSet.GetBeautySize(ref iWidth, ref iHeight,this.ShowKeyboard);
            int cellCount = (iWidth) * (iHeight);

            // Example: 40 matches on a 5x3 grid give CellCount 15, and only the first 15 matches
            // are bound.
            this.CellCount = Math.Min(cellCount, lastList.Count);
            DataSource = lastList.Take(this.CellCount).ToList();
        }

        private void BtnSearchKeyClick(object sender, EventArgs e)
        {
            // The search reads the text before it is cleared, so the results stay on screen while
            // the box is emptied for the next entry.
            QueryItems();
            this.TxtQueryItem.Focus();
            this.TxtQueryItem.Text = string.Empty;
        }

        private void TxtKeywordKeyDown(object sender, KeyEventArgs e)
        {
            // Enter performs the same search-then-clear as the search button.
            if (e.KeyCode == Keys.Enter)
            { 
                QueryItems();

                this.TxtQueryItem.Focus();
                this.TxtQueryItem.Text = string.Empty;
            }
        }
        /// <summary>
        /// Raised with the item of the clicked tile.
        /// </summary>
        public event Action<DrasaRia.ItemManage.Entity.ItemMaster> QueryItemClick;

        /// <summary>
        /// Disposes designer-held components before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows: the tile grid fills the rest of the space, the keyboard row is 276
        /// high and the search bar row is 60 high. The search bar holds the text box over a
        /// background picture, the keyboard toggle picture, and the search and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelMain = new FlowLayoutPanel();
            this.TablePanel = new DrasaRia.TControl.TablePanelEx();
            this.panel2 = new Panel();
            this.BtnClose = new DrasaRia.TControl.TButton();
            this.BtnSearchKey = new DrasaRia.TControl.TButton();
            this.BtnKeyboard = new PictureBox();
            this.TxtQueryItem = new TextBoxWatermark.WatermarkTextBox();
            this.PicSku = new PictureBox();
            this.KeyBoard = new UCOtherkeyboard();
            this.TablePanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSku)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelMain
            // 
            this.PanelMain.Dock = DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Margin = new Padding(0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(800, 264);
            this.PanelMain.TabIndex = 0;
            // 
            // TablePanel
            // 
            this.TablePanel.BorderColor = Color.Transparent;
            this.TablePanel.ColumnCount = 1;
            this.TablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TablePanel.Controls.Add(this.panel2, 0, 2);
            this.TablePanel.Controls.Add(this.PanelMain, 0, 0);
            this.TablePanel.Controls.Add(this.KeyBoard, 0, 1);
            this.TablePanel.Dock = DockStyle.Fill;
            this.TablePanel.Location = new System.Drawing.Point(0, 0);
            this.TablePanel.Margin = new Padding(0);
            this.TablePanel.Name = "TablePanel";
            this.TablePanel.RowCount = 3;
            this.TablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 276F));
            this.TablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.TablePanel.Size = new System.Drawing.Size(800, 600);
            this.TablePanel.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.BtnClose);
            this.panel2.Controls.Add(this.BtnSearchKey);
            this.panel2.Controls.Add(this.BtnKeyboard);
            this.panel2.Controls.Add(this.TxtQueryItem);
            this.panel2.Controls.Add(this.PicSku);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 540);
            this.panel2.Margin = new Padding(0, 0, 1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(799, 60);
            this.panel2.TabIndex = 4;
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = Color.FromArgb(58, 92, 179);
            this.BtnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatStyle = FlatStyle.Flat;
            this.BtnClose.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.BtnClose.ForeColor = Color.White;
            this.BtnClose.FunctionName = null;
            this.BtnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnClose.Location = new System.Drawing.Point(303, 6);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(70, 48);
            this.BtnClose.TabIndex = 13;
            this.BtnClose.Text = "返回";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new EventHandler(this.BtnCloseClick);
            // 
            // BtnSearchKey
            // 
            this.BtnSearchKey.BackColor = Color.FromArgb(58, 92, 179);
            this.BtnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnSearchKey.FlatAppearance.BorderSize = 0;
            this.BtnSearchKey.FlatStyle = FlatStyle.Flat;
            this.BtnSearchKey.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.BtnSearchKey.ForeColor = Color.White;
            this.BtnSearchKey.FunctionName = null;
            this.BtnSearchKey.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnSearchKey.Location = new System.Drawing.Point(229, 6);
            this.BtnSearchKey.Name = "BtnSearchKey";
            this.BtnSearchKey.Size = new System.Drawing.Size(70, 48);
            this.BtnSearchKey.TabIndex = 13;
            this.BtnSearchKey.Text = "查询";
            this.BtnSearchKey.UseVisualStyleBackColor = false;
            this.BtnSearchKey.Click += new EventHandler(this.BtnSearchKeyClick);
            // 
            // BtnKeyboard
            // 
            this.BtnKeyboard.Location = new System.Drawing.Point(187, 18);
            this.BtnKeyboard.Name = "BtnKeyboard";
            this.BtnKeyboard.Size = new System.Drawing.Size(36, 24);
            this.BtnKeyboard.TabIndex = 12;
            this.BtnKeyboard.TabStop = false;
            this.BtnKeyboard.Click += new EventHandler(this.BtnKeyBoardClick);
            // 
            // TxtQueryItem
            // 
            this.TxtQueryItem.BorderStyle = BorderStyle.None;
            this.TxtQueryItem.EmptyTextTip = null;
            this.TxtQueryItem.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.TxtQueryItem.ImeMode = ImeMode.Hangul;
            this.TxtQueryItem.Location = new System.Drawing.Point(3, 21);
            this.TxtQueryItem.MaxLength = 50;
            this.TxtQueryItem.Name = "TxtQueryItem";
            this.TxtQueryItem.Size = new System.Drawing.Size(180, 19);
            this.TxtQueryItem.TabIndex = 10;
            this.TxtQueryItem.KeyDown += new KeyEventHandler(this.TxtKeywordKeyDown);
            // 
            // PicSku
            // 
            this.PicSku.BackColor = Color.Transparent;
            this.PicSku.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicSku.Location = new System.Drawing.Point(0, 6);
            this.PicSku.Name = "PicSku";
            this.PicSku.Size = new System.Drawing.Size(226, 48);
            this.PicSku.TabIndex = 11;
            this.PicSku.TabStop = false;
            // 
            // KeyBoard
            // 
            this.KeyBoard.BackColor = Color.Black;
            this.KeyBoard.Dock = DockStyle.Fill;
            this.KeyBoard.Location = new System.Drawing.Point(0, 264);
            this.KeyBoard.Margin = new Padding(0);
            this.KeyBoard.Name = "KeyBoard";
            this.KeyBoard.Size = new System.Drawing.Size(800, 276);
            this.KeyBoard.TabIndex = 5;
            // 
            // UCQueryItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TablePanel);
            this.Margin = new Padding(0);
            this.Name = "UCQueryItem";
            this.Size = new System.Drawing.Size(800, 600);
            this.TablePanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSku)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
