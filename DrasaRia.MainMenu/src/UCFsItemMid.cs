/*
 * Shows one sale item as a clickable tile, with a picture on the left and the name, price and
 * optional VIP price on the right, plus a scale icon for weighed items. The constructor reads the
 * shared SysConfig to show or hide the VIP row and sets fonts. It also sends clicks from the tile
 * and its inner panels and labels to one handler, which raises SelectedItem. LoadData fills the
 * texts and picture from an ItemMaster, using SysConfig's currency symbol, unit and image settings
 * and the cached item images. LoadDataRefresh rewrites only the texts and the scale icon. Passing
 * null to either method blanks the tile, and both methods overwrite UName on the item they show.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class UCFsItemMid : System.Windows.Forms.UserControl,IUcItem<ItemMaster,SelectUcItemEventArgs>
    {
        /// <summary>
        /// 是否是默认图片
        /// </summary>
        public bool DefaultImage { get; set; } = true;
        /// <summary>
        /// When false, LoadData skips the image cache and shows the UcMid default or no picture,
        /// depending on HideDefaultImg.
        /// </summary>
        public bool ShowItemImage { get; set; }

        /// <summary>
        /// Raised by UcFsItemClick; the args carry the clicked control, the loaded ItemData (null
        /// for a blank tile) and this tile.
        /// </summary>
        public event Action<SelectUcItemEventArgs> SelectedItem;

        /// <summary>
        /// Holds the image passed as UCOpacity to the constructor.
        /// </summary>
        public Image PBackgroundImage { get; set; }

        public bool IsInit { get; set; }
        /// <summary>
        /// The item from the last LoadData or LoadDataRefresh call, handed to SelectedItem
        /// subscribers on click.
        /// </summary>
        public ItemMaster ItemData { get; set; }

        /// <summary>
        /// 所有控件外部的布局
        /// </summary>
        public DrasaRia.TControl.TablePanelEx TableFsMidPanel
        {
            // Exposes the designer's root layout so callers can style the whole tile.
            get { return TableFsItem; }
        }

        /// <summary>
        /// FontSize sets the name font, with the price font 2 points smaller and the VIP font 4
        /// points smaller (for example, 12 gives 12, 10 and 8), so FontSize must be above 4 for the
        /// VIP font size to stay positive.
        /// </summary>
        public UCFsItemMid(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity)
        {
            // Must run first, because every line below changes controls that InitializeComponent
            // creates.
            InitializeComponent();

            if (SysConfig.GetInstance().SysINIData.ShowVipPrice)
            {
                lblVipPrice.Visible = true;
                // Row 1 of the name table holds the VIP label, so its height is set here to match
                // the label's visibility; at 0 the name label gets the full height.
                this.tableLayoutPanel1.RowStyles[1] = new RowStyle(SizeType.Absolute, 20F);
            }
            else
            {
                lblVipPrice.Visible = false;
                this.tableLayoutPanel1.RowStyles[1] = new RowStyle(SizeType.Absolute, 0F);
            }


            // Turns on repaint on resize and double buffering together, so the tile's background
            // redraws without flicker when the grid resizes it.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            ShowItemImage = ShowImage;
            PBackgroundImage = UCOpacity;
            // Clears the designer's placeholder texts so an unloaded tile shows nothing.
            lblItemName.Text = string.Empty;
            lblPrice.Text = string.Empty;
            lblVipPrice.Text = string.Empty;
            this.BackgroundImage = null;
            lblPrice.TextAlign = ContentAlignment.TopLeft;
            lblItemName.TextAlign = ContentAlignment.TopLeft;
            this.lblItemName.Font = new System.Drawing.Font(FontName, FontSize, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 134);
            this.lblPrice.Font = new System.Drawing.Font(FontName, FontSize-2, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 134);
            this.lblVipPrice.Font = new System.Drawing.Font(FontName, FontSize-4, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 134);
            // Clicks on the labels and inner panels would not reach the UserControl by themselves,
            // so each one is wired to the same handler.
            Click += UcFsItemClick;
            lblPrice.Click += UcFsItemClick;
            lblVipPrice.Click += UcFsItemClick;
            lblItemName.Click += UcFsItemClick;
            PanelImage.Click += UcFsItemClick;
            tableRight.Click += UcFsItemClick;
            tableLayoutPanel1.Click += UcFsItemClick;
        }

        /// <summary>
        /// 加载数据在界面
        /// </summary>
        /// <param name="objItem"></param>
        public void LoadData(ItemMaster objItem)
        {
            // Resets the picture flag and text alignment on each call, because tiles can be reused
            // for other items.
            DefaultImage = true;
            this.lblPrice.TextAlign = ContentAlignment.TopLeft;
            this.lblItemName.TextAlign = ContentAlignment.TopLeft;
            ItemData = objItem;
            BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                var sName = objItem.ItemName;
                this.lblItemName.Text = sName;
                // Writes the unit suffix back onto the item itself, so other users of this
                // ItemMaster see "/unit" or an empty string.
                objItem.UName = "/" + objItem.UnitName;
                if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                {
                    objItem.UName = "";
                }
                // "0.##" drops trailing zeros, so 12.50 shows as "12.5" and 12 as "12"; in the
                // 安老餐售价 sales status, WholePrice1 is shown in place of RetailPrice.
                string priceStr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.RetailPrice.ToString("0.##"), objItem.UName);
                string vpriceStr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.WholePrice1.ToString("0.##"), objItem.UName);
                lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.安老餐售价 ? vpriceStr : priceStr;

                // N2 always gives two decimals and group separators, so 1234.5 shows as
                // "1,234.50", unlike the main price.
                lblVipPrice.Text = " VIP " + string.Format("{0}", objItem.VipPrice1.ToString("N2")) + " ";
                if (this.ShowItemImage)
                {
                    // A picture is looked up only when the item names an image and the shared
                    // image cache has finished loading; every other case falls back to
                    // ResourceMain.UcMid.
                    if (!string.IsNullOrEmpty(objItem.ImageName))
                    {
                        //识别图片信息
                        if (SysConfig.GetInstance().ImageLoadComplete)
                        {
                            var itemImage =
                                SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == objItem.ImageName);
                            // Matches the cache entry's ItemId against the item's ImageName, and
                            // an entry with zero bytes counts as no picture.
                            if (itemImage != null && itemImage.Imgbyte.Length > 0)
                            {
                                this.BackgroundImageLayout = ImageLayout.Stretch;
                                this.BackgroundImage = null;
                                try
                                {
                                    // The decoded image is copied into a new Bitmap because an
                                    // image from Image.FromStream needs its stream kept open; the
                                    // copy stays valid after both usings dispose.
                                    using (MemoryStream stream = new MemoryStream(itemImage.Imgbyte))
                                    using (Image img = Image.FromStream(stream))
                                    {
                                        // If decoding throws, the catch below swallows it and
                                        // PanelImage keeps whatever background it already had.
                                        PanelImage.BackgroundImage = new Bitmap(img);
                                        PanelImage.BackgroundImageLayout = ImageLayout.Zoom;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                this.BackgroundImage = null;
                                PanelImage.BackgroundImage = ResourceMain.UcMid;
                            }
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            PanelImage.BackgroundImage = ResourceMain.UcMid;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = null;
                        PanelImage.BackgroundImage = ResourceMain.UcMid;
                    }
                }
                else
                {
                    // With images turned off, HideDefaultImg decides between no picture and the
                    // UcMid placeholder.
                    PanelImage.BackgroundImage = SysConfig.GetInstance().G_uiConfig.HideDefaultImg ? null : ResourceMain.UcMid;

                }


                // Items whose MeasureFlag is "Z" get the scale icon in the picture's top-left
                // corner; any other value hides the icon.
                if (objItem.MeasureFlag.Equals("Z"))
                {
                    picWeight.Visible = true;
                    picWeight.BackgroundImageLayout = ImageLayout.Zoom;
                    picWeight.BackgroundImage = ResourceMain.weigh;
                    picWeight.BackColor = Color.Transparent;
                    if (SysConfig.GetInstance().G_uiConfig.ShownJin)
                    {
                        var jin = string.Empty;
                        int div = 1;
                        if (objItem.UnitName != null && (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG")))
                        {
                            jin = "/斤";
                            div = 2;
                        }
                        else
                        {
                            // Units other than kilograms keep div at 1, so the price stays the
                            // same and only the suffix is rebuilt.
                            jin = "/" + objItem.UnitName;
                        }
                        if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                        {
                            jin = "";
                        }
                        // Shows the price per 斤 as half the stored price, e.g. RetailPrice 30 per
                        // kg gives "15/斤". Only when the unit name contains 公斤, kg or KG; other
                        // units keep their own name and price.
                        priceStr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", (objItem.RetailPrice / div).ToString("0.##"), jin);
                        vpriceStr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", (objItem.WholePrice1 / div).ToString("0.##"), jin);
                        lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.安老餐售价 ? vpriceStr : priceStr;
                        lblVipPrice.Text = " VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("N2")) + " ";
                    }
                }
                else
                {
                    picWeight.Visible = false;
                }
            }
            else
            {
                // A null item blanks the texts, both backgrounds and the scale icon, leaving an
                // empty slot.
                lblItemName.Text = string.Empty;
                lblPrice.Text = string.Empty;
                lblVipPrice.Text = string.Empty;
                this.BackgroundImage = null;
                PanelImage.BackgroundImage = null;
                picWeight.Visible = false;
            }
        }
        /// <summary>
        /// Unlike LoadData, this leaves the pictures and DefaultImage alone, formats prices with
        /// N2, and always shows RetailPrice whatever the sales status is.
        /// </summary>
        public void LoadDataRefresh(ItemMaster objItem)
        {
            this.lblPrice.TextAlign = ContentAlignment.TopLeft;
            this.lblItemName.TextAlign = ContentAlignment.TopLeft;
            ItemData = objItem;
            BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                var sName = objItem.ItemName;
                this.lblItemName.Text = sName;
                objItem.UName = "/" + objItem.UnitName;
                if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                {
                    objItem.UName = "";
                }
                lblPrice.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.RetailPrice.ToString("N2"), objItem.UName);
                lblVipPrice.Text = " VIP " + string.Format("{0}", (objItem.VipPrice1).ToString("N2")) + " ";
                // Applies the same scale-icon and 斤 logic as LoadData, with kilogram prices
                // halved, for example 30.00 per kg becoming "15.00/斤".
                if (objItem.MeasureFlag.Equals("Z"))
                {
                    picWeight.Visible = true;
                    picWeight.BackgroundImageLayout = ImageLayout.Zoom;
                    picWeight.BackgroundImage = ResourceMain.weigh;
                    picWeight.BackColor = Color.Transparent;
                    if (SysConfig.GetInstance().G_uiConfig.ShownJin)
                    {
                        var jin = string.Empty;
                        int div = 1;
                        if (objItem.UnitName != null && (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG")))
                        {
                            jin = "/斤";
                            div = 2;
                        }
                        else
                        {
                            jin = "/" + objItem.UnitName;
                        }
                        if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                        {
                            jin = "";
                        }
                        lblPrice.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", (objItem.RetailPrice / div).ToString("N2"), jin);
                        lblVipPrice.Text = " VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("N2")) + " ";
                    }
                }
                else
                {
                    picWeight.Visible = false;
                }
            }
            else
            {
                lblItemName.Text = string.Empty;
                lblPrice.Text = string.Empty;
                lblVipPrice.Text = string.Empty;
                this.BackgroundImage = null;
                PanelImage.BackgroundImage = null;
                picWeight.Visible = false;
            }
        }
        private void UcFsItemClick(object sender, EventArgs e)
        {
            // The null-conditional call lets a tile with no subscribers be clicked without error;
            // Sender is the clicked child control, not always this tile.
            SelectedItem?.Invoke(new SelectUcItemEventArgs() { Sender =sender ,Item = ItemData,UcItem = this});
        }
    }
}
