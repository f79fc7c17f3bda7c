/*
 * Draws one product tile, with an image area on top and the name and price rows below it, and
 * raises Selected with the tile and its item when clicked. The constructor sets the fonts, whether
 * the VIP label shows and the price mode. A non-empty strGoodtype means purchase price, gated by
 * bPermission. LoadData then fills the tile from an ItemMaster, or blanks it for null. It picks
 * the image from SysConfig's shared ItemImageList by the item's ImageName, or a placeholder, and
 * re-prices weighed items per 斤 when configured.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class UCItemMax : UserControl
    {
        /// <summary>
        /// Only matters when strGoodtype is set: true shows the purchase price, false shows "**" in
        /// its place.
        /// </summary>
        public bool bPermission;
        #region Public

        public event SelectItemEventHandler Selected;

        public bool ShowItemImage { get; set; }

        public Image PBackgroundImage { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public ItemMaster ItemData { get; set; }
        /// <summary>
        /// A non-empty value switches the tile to purchase-price display and hides the VIP label.
        /// Null or empty means retail or wholesale price plus the VIP price.
        /// </summary>
        public string strGoodtype = string.Empty;

        #endregion

        #region Construct

        /// <summary>
        /// The fonts step down by two points each: FontSize 12 gives a name at 12, a price at 10
        /// and VIP at 8. FontSize must therefore be above 4, because a Font with a size of zero or
        /// less throws.
        /// </summary>
        public UCItemMax(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity,string objtype,bool objPermission)
        {
            InitializeComponent();
            // Double buffering together with repainting on resize avoids flicker when the
            // stretched background is redrawn.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
            this.ShowItemImage = ShowImage;
            PBackgroundImage = UCOpacity;
            
            strGoodtype = objtype;
            bPermission = objPermission;

            // The VIP label shows only when the ShowVipPrice setting is on and no goods type was
            // given.
            if (SysConfig.GetInstance().SysINIData.ShowVipPrice)
            {
                if (strGoodtype == null || string.IsNullOrEmpty(strGoodtype))
                {
                    lblVipPrice.Visible = true;
                }
                else
                {
                    lblVipPrice.Visible = false;
                }
            }
            else
            {
                lblVipPrice.Visible = false;
            }
            this.lblItemName.Text = string.Empty;
            this.lblPrice.Text = string.Empty;
            lblVipPrice.Text = string.Empty;
            this.BackgroundImage = null;
          
            this.lblItemName.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblPrice.Font = new Font(FontName, FontSize - 2, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblVipPrice.Font = new Font(FontName, FontSize - 4, FontStyle.Bold, GraphicsUnit.Point, 134);
            // Clicks on a child control are not passed on to its parent. The control itself and
            // each of the children listed here are wired to the same handler, so a click on any of
            // them raises Selected.
            this.Click += new EventHandler(UcItemClick);
            lblPrice.Click += new EventHandler(UcItemClick);
            lblVipPrice.Click += new EventHandler(UcItemClick);
            lblItemName.Click += new EventHandler(UcItemClick);
            PanelImage.Click += new EventHandler(UcItemClick);
            tableRight.Click += new EventHandler(UcItemClick);
        }

        #endregion

        #region Public Methods

        public void LoadData(ItemMaster objItem)
        {
            lblPrice.TextAlign = ContentAlignment.TopLeft;
            lblItemName.TextAlign = ContentAlignment.TopLeft;

            ItemData = objItem;
            this.BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.手工模具销售)
                {
                    lblItemName.Text = objItem.ItemNameColorSize;
                }
                else
                {
                    lblItemName.Text = objItem.ItemName;
                }
                // UName is written onto the caller's ItemMaster itself, so after this call that
                // object carries "/unit", or "" when HideUnitName is on.
                objItem.UName = "/" + objItem.UnitName;
                if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                {
                    objItem.UName = "";
                }
                if (strGoodtype != null && !string.IsNullOrEmpty(strGoodtype))
                {
                    lblPrice.Text = bPermission ? SysConfig.GetInstance().paySymbol + string.Format("{0}{1}", objItem.PurchasePrice.ToString("N2"), objItem.UName) : SysConfig.GetInstance().paySymbol + string.Format("{0}{1}", "**", objItem.UName);
                }
                else
                {
                    string Price = SysConfig.GetInstance().paySymbol + string.Format("{0}{1}", objItem.RetailPrice.ToString("N2"), objItem.UName);
                    string WPrice = SysConfig.GetInstance().paySymbol + string.Format("{0}{1}", objItem.WholePrice1.ToString("N2"), objItem.UName);
                    // The wholesale price replaces the retail price while the sales status is
                    // SalesStatusEnum.一键批发.
                    lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.一键批发 ? WPrice : Price;
                    // The VIP text is filled even when the label was hidden in the constructor.
                    string Prices ="VIP "+ string.Format("{0}" , objItem.VipPrice1.ToString("N2"))+" ";
                    lblVipPrice.Text = Prices;
                }
                if (ShowItemImage==true)
                {
                    if (!string.IsNullOrEmpty(objItem.ImageName))
                    {
                        // While the image list is still loading, the tile gets the
                        // ResourceMain.UcMax placeholder. Once it has loaded, a missing entry or
                        // an empty byte array leaves the panel with no image at all.
                        if (SysConfig.GetInstance().ImageLoadComplete)
                        {
                            var data = SysConfig.GetInstance().ItemImageList.Where(p => p.ItemId == objItem.ImageName).FirstOrDefault();
                            if (data != null)
                            {
                                if (data.Imgbyte.Length > 0)
                                {
                                    this.BackgroundImageLayout = ImageLayout.Stretch;
                                    this.BackgroundImage = null;

                                    // An Image made by FromStream needs its stream to stay open.
                                    // Copying it into a new Bitmap lets both the stream and the
                                    // decoded image be disposed while the panel keeps a valid
                                    // picture.
                                    using (Stream s = new MemoryStream(data.Imgbyte))
                                    using (Image img = Image.FromStream(s))
                                    {
                                        this.PanelImage.BackgroundImage = new Bitmap(img);
                                        this.PanelImage.BackgroundImageLayout = ImageLayout.Zoom;
                                    }
                                    lblPrice.TextAlign = ContentAlignment.TopLeft;
                                    lblItemName.TextAlign = ContentAlignment.TopLeft;
                                }
                                else
                                {
                                    this.BackgroundImage = null;
                                    this.PanelImage.BackgroundImage = null;
                                }
                            }
                            else
                            {
                                this.BackgroundImage = null;
                                this.PanelImage.BackgroundImage = null;
                            }
                        }
                   
                        else
                        {
                            this.BackgroundImage = null;
                            PanelImage.BackgroundImage = ResourceMain.UcMax;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = null;
                        PanelImage.BackgroundImage = ResourceMain.UcMax;
                        PanelImage.BackgroundImageLayout = ImageLayout.Zoom; 
                       
                        /* 如果是有图片的 文字会上移的 所以调整到顶部对齐 
                           如果是没有图去的 长方形 就不需要调整到顶部对齐 
                           所以进入这个没有图片而且 图片是长方形的 要调整到 顶部对齐 
                        */
                        lblPrice.TextAlign = ContentAlignment.TopLeft;
                        lblItemName.TextAlign = ContentAlignment.TopLeft;
                    }
                }
                else
                {
                    // With item images turned off, every tile shows the same placeholder.
                    PanelImage.BackgroundImageLayout = ImageLayout.Zoom;
                    PanelImage.BackgroundImage = ResourceMain.UcMax;
                }
               
                #region 秤计物件
                // "Z" marks an item sold by weight. MeasureFlag must be non-null here, since
                // Equals is called on it.
                if (objItem.MeasureFlag.Equals("Z"))
                {
                    picWeight.Visible = true;
                    picWeight.BackgroundImageLayout = ImageLayout.Zoom;
                    picWeight.BackgroundImage = ResourceMain.weigh;
                    picWeight.BackColor = Color.Transparent;
                    // With ShownJin on, a unit containing 公斤, kg or KG is shown per 斤 at half the
                    // price, using div 2. Any other unit keeps its own name and uses div 1.
                    if (SysConfig.GetInstance().G_uiConfig.ShownJin)
                    {
                        var UnitName = string.Empty;
                        int div = 1;
                        if (objItem.UnitName != null)
                        {
                            if (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG"))
                            {
                                UnitName = "/斤";
                                div = 2;
                            }
                            else
                            {
                                UnitName = "/" + objItem.UnitName;
                            }
                        }
                        else
                            UnitName = "/" + objItem.UnitName;

                        // UnitName is rebuilt here apart from UName, so HideUnitName has to be
                        // applied again.
                        if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                        {
                            UnitName = "";
                        }
                        // "0.##" drops trailing zeros, unlike the N2 used above. A RetailPrice of
                        // 12 per kg becomes paySymbol + "6/斤". The texts built here replace the
                        // price and VIP texts set earlier in this call.
                        string Price = SysConfig.GetInstance().paySymbol + string.Format("{0}{1}",
                                                                    (objItem.RetailPrice / div).ToString("0.##"), UnitName);
                        string WPrice = SysConfig.GetInstance().paySymbol + string.Format("{0}{1}",
                                   (objItem.WholePrice1 / div).ToString("0.##"), UnitName);

                        lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.一键批发 ? WPrice : Price;
                        string Prices = "VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("0.##")) + " ";
                        lblVipPrice.Text = Prices;
                    }
                }
                else
                {
                    picWeight.Visible = false;
                }
                #endregion
            }
            else
            {
                // A null item blanks every label, removes both background images and hides the
                // scale icon, so a reused tile shows nothing from its previous item.
                this.lblItemName.Text = string.Empty;
                this.lblPrice.Text = string.Empty;
                lblVipPrice.Text = string.Empty;
                this.BackgroundImage = null;
                PanelImage.BackgroundImage = null;
                this.picWeight.Visible = false;
            }
        }
        #endregion
        #region private
        /// <summary>
        /// ItemData is null here when LoadData was last given null. Handlers then get an event with
        /// Item null but ItemMax set.
        /// </summary>
        private void UcItemClick(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                Selected(this, new SelectItemEventArgs()
                {
                    Item = this.ItemData,
                    ItemMax = this
                });
            }
        }
        #endregion
    }
}
