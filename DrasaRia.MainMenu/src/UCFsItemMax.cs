/*
 * Shows one sale item as a clickable tile: an image area that can hold a VIP price and a weighing
 * icon, with the name and price below it. The constructor sets fonts from the caller's size and
 * font name, clears the designer's sample texts and sends clicks from the labels and image panel
 * to one handler. LoadData or LoadDataRefresh then fills the tile from an ItemMaster, reading its
 * display rules from the SysConfig singleton; both store the item in ItemData and write into the
 * UName field of the passed item. A click raises SelectedItem with the stored item and this tile,
 * so the Item is null until an item has been loaded.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 最大图片UC
    /// </summary>
    public partial class UCFsItemMax : UserControl, IUcItem<ItemMaster,SelectUcItemEventArgs>
    {
        /// <summary>
        /// 是否显示图片
        /// </summary>
        public bool ShowItemImage { get; set; }

        //是否加载默认图片
        public bool DefaultImage { get; set; } = true;
        /// <summary>
        /// uc 背景图片
        /// </summary>
        public Image PBackgroundImage { get; set; }

        public bool IsInit { get; set; }

        /// <summary>
        /// 事件：选中品项
        /// </summary>
        public event Action<SelectUcItemEventArgs> SelectedItem;

        /// <summary>
        /// 变更副功能的图片设置
        /// </summary>
        /// <param name="FontSize"></param>
        /// <param name="FontName"></param>
        /// <param name="ShowItemCode"></param>
        /// <param name="ShowImage"></param>
        public UCFsItemMax(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity)
        {
            // Must run first, because every later line uses the labels and panel that the designer
            // code creates.
            InitializeComponent();
            // Double buffering cuts flicker when the zoomed background image repaints.
            DoubleBuffered = true;
            ShowItemImage = ShowImage;
            PBackgroundImage = UCOpacity;
            // The VIP label's visibility is fixed here, so changing ShowVipPrice later does not
            // affect tiles that already exist.
            if (SysConfig.GetInstance().SysINIData.ShowVipPrice)
            {
                lblVipPrice.Visible = true;
            }
            else
            {
                lblVipPrice.Visible = false;
            }
            this.lblItemName.Text = string.Empty;
            this.lblPrice.Text = string.Empty;
            this.lblVipPrice.Text = string.Empty;
            this.BackgroundImage = null;
            this.lblPrice.TextAlign = ContentAlignment.TopLeft;
            this.lblItemName.TextAlign = ContentAlignment.TopLeft;
            // The name uses FontSize, the price two points less and the VIP price four less; for
            // example, 12 gives 12, 10 and 8. A FontSize of 4 or less makes the VIP size zero or
            // negative, which the Font constructor rejects with an ArgumentException.
            lblItemName.Font = new System.Drawing.Font(FontName, FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblPrice.Font = new System.Drawing.Font(FontName, FontSize - 2, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblVipPrice.Font = new System.Drawing.Font(FontName, FontSize - 4, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);

            this.Click += new System.EventHandler(this.UcFsItemClick);
            // The labels and panel cover the tile's surface, and clicks on them do not reach the
            // UserControl's own Click event, so each one is wired to the same handler.
            lblPrice.Click += new System.EventHandler(this.UcFsItemClick);
            lblVipPrice.Click += new System.EventHandler(this.UcFsItemClick);
            lblItemName.Click += new System.EventHandler(this.UcFsItemClick);
            PanelImage.Click += new EventHandler(this.UcFsItemClick);

        }

        /// <summary>
        ///  UC品项数据
        /// </summary>
        public ItemMaster ItemData { get; set; }

        /// <summary>
        /// 品项加载数据
        /// </summary>
        /// <param name="objItem"></param>
        public void LoadData(ItemMaster objItem)
        {
            this.DefaultImage = true;
            ItemData = objItem;
            this.BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                // A null ItemName throws on the Length check below, so loaded items need a name.
                string itemName = objItem.ItemName;
                //品名格式化为uiqty字内换行
                if (itemName.Length > SysConfig.GetInstance().G_uiConfig.UIItemQty)
                {
                    // Wraps long names instead of cutting them: with UIItemQty 6, a 10-character
                    // name becomes its first 6 characters, a line break with two spaces, then the
                    // last 4. Names at or under the limit pass through unchanged.
                    itemName = itemName.Substring(0, SysConfig.GetInstance().G_uiConfig.UIItemQty) + "\r\n  " + itemName.Substring(SysConfig.GetInstance().G_uiConfig.UIItemQty, itemName.Length - SysConfig.GetInstance().G_uiConfig.UIItemQty);
                }
                this.lblItemName.Text = " " + itemName;
                // The unit suffix is written back onto the caller's item, so that object keeps "/"
                // plus the unit name, or an empty string when HideUnitName is set.
                objItem.UName = "/" + objItem.UnitName;
                //如果设置为隐藏单位
                if (SysConfig.GetInstance().G_uiConfig.HideUnitName == true)
                {
                    objItem.UName = "";
                }
                // The "0.##" format drops trailing zeros, so 12.50 shows as "12.5" and 12.00 as
                // "12". Both strings are built, and the sales status picks wholesale or retail on
                // the next lines.
                string retailPriceStr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.RetailPrice.ToString("0.##"), objItem.UName);
                string wholeSalePriceStr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.WholePrice1.ToString("0.##"), objItem.UName);
                this.lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == Common.SalesStatusEnum.Wholesale ? wholeSalePriceStr : retailPriceStr;
                // "N2" always gives two decimals with group separators, for example 1234.5 as
                // "1,234.50" under an invariant-style culture. The text is set even while the
                // label is hidden.
                this.lblVipPrice.Text = "VIP " + string.Format("{0}", objItem.VipPrice1.ToString("N2")) + " ";

                // A decoded image is shown only when ShowItemImage is true, the item has an
                // ImageName, the in-memory image list has finished loading and its first entry
                // whose ItemId equals ImageName has non-empty bytes. Every other path with
                // ShowItemImage true shows ResourceMain.UcMax.
                if (ShowItemImage)
                {
                    //使用图像
                    if (!string.IsNullOrEmpty(objItem.ImageName))
                    {
                        if (SysConfig.GetInstance().ImageLoadComplete)
                        {
                            //使用内存图像库
                            var cont = SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == objItem.ImageName);
                            if (cont != null && cont.Imgbyte.Length > 0)
                            {
                                //uc 背景图片
                                this.BackgroundImage = null;
                                // If decoding fails, the exception is swallowed and the panel
                                // keeps whatever background it had from an earlier load.
                                try
                                {
                                    // Image.FromStream needs its stream for the image's whole
                                    // life, so a Bitmap copy is taken first; this lets the using
                                    // blocks dispose both the stream and the source image.
                                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(cont.Imgbyte))
                                    using (Image img = Image.FromStream(ms))
                                    {
                                        PanelImage.BackgroundImage = new Bitmap(img);
                                        PanelImage.BackgroundImageLayout=ImageLayout.Zoom;
                                    }
                                }
                                catch
                                {
                                    
                                }
                            }
                            else
                            {
                                //uc 背景图片
                                this.BackgroundImage = null;
                                PanelImage.BackgroundImage = ResourceMain.UcMax;
                            }
                        }
                        else
                        {
                            //uc 背景图片
                            this.BackgroundImage = null;
                            PanelImage.BackgroundImage = ResourceMain.UcMax;
                        }
                    }
                    else
                    {
                        //uc 背景图片
                        this.BackgroundImage = null;
                        PanelImage.BackgroundImage = ResourceMain.UcMax;
                    }
                }
                else
                {
                    //uc 背景图片
                    if (SysConfig.GetInstance().G_uiConfig.HideDefaultImg == true)
                    {
                        this.PanelImage.BackgroundImage = null;
                    }
                    else
                    {
                        this.PanelImage.BackgroundImage = ResourceMain.UcMax;
                    }
                }

                // MeasureFlag "Z" marks a weighed item and shows the scale icon; the comparison is
                // ordinal and case-sensitive, and a null MeasureFlag throws. The prices are
                // rewritten only when ShownJin is on; otherwise the prices set above stay.
                if (objItem.MeasureFlag.Equals("Z"))
                {
                    this.picWeight.Visible = true;
                    this.picWeight.BackgroundImage = ResourceMain.weigh;
                    this.picWeight.BackColor = Color.Transparent;
                    //是否显示按斤计价单位
                    if (SysConfig.GetInstance().G_uiConfig.ShownJin)
                    {
                        string tunitName = string.Empty;
                        // A div of 1 leaves the price unchanged for units that are not kilograms.
                        int div = 1;

                        // Kilogram units are shown per 斤, with the price halved. For example, 20
                        // per 公斤 shows as "10/斤". The match is case-sensitive, so "Kg" is not
                        // caught, and other units keep their own name and price.
                        if (objItem.UnitName != null && (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG")))
                        {
                            tunitName = "/斤";
                            div = 2;
                        }
                        else
                        {
                            tunitName = "/" + objItem.UnitName;
                        }
                       

                        // This is checked after the 斤 choice, so kilogram prices are still halved
                        // but show no unit suffix.
                        if (SysConfig.GetInstance().G_uiConfig.HideUnitName == true)
                        {
                            tunitName = "";
                        }

                        // Replaces the label text set earlier, and the VIP price is halved the
                        // same way.
                        string retailPriceStrz = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", (objItem.RetailPrice / div).ToString("0.##"), tunitName);
                        wholeSalePriceStr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", (objItem.WholePrice1 / div).ToString("0.##"), tunitName);
                        this.lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == Common.SalesStatusEnum.Wholesale ? wholeSalePriceStr : retailPriceStrz;
                        this.lblVipPrice.Text = "VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("N2")) + " ";
                    }

                }
                else
                {
                    // The tile is reused across loads, so the icon must be hidden again for items
                    // that are not weighed.
                    this.picWeight.Visible = false;
                }
            }
            else
            {
                // A null item blanks every part of a reused tile; since ItemData is now null, a
                // later click sends a null Item.
                this.lblItemName.Text = string.Empty;
                this.lblPrice.Text = string.Empty;
                this.lblVipPrice.Text = string.Empty;
                this.BackgroundImage = null;
                PanelImage.BackgroundImage = null;
                this.picWeight.Visible = false;
            }
        }

        /// <summary>
        /// 比 LoadData 少 UI 格式化部分（修正内存溢出）
        /// </summary>
        /// <param name="objItem"></param>
        public void LoadDataRefresh(ItemMaster objItem)
        {
            // Unlike LoadData, this leaves the image panel and DefaultImage untouched, cuts long
            // names with "..." instead of wrapping them, and formats prices with "N2" after a
            // leading space.
            this.lblPrice.TextAlign = ContentAlignment.TopLeft;
            this.lblItemName.TextAlign = ContentAlignment.TopLeft;
            ItemData = objItem;
            this.BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                string itemName = objItem.ItemName;
                //品名格式化为uiqty字内换行
                if (itemName.Length > SysConfig.GetInstance().G_uiConfig.UIItemQty)
                {
                    // For example, with a limit of 6, a 10-character name shows its first 6
                    // characters followed by "...".
                    itemName = itemName.Substring(0, SysConfig.GetInstance().G_uiConfig.UIItemQty) + "...";
                }
                this.lblItemName.Text =" "+ itemName;
                objItem.UName = "/" + objItem.UnitName;
                //如果设置为隐藏单位
                if (SysConfig.GetInstance().G_uiConfig.HideUnitName == true)
                {
                    objItem.UName = "";
                }
                // Picks the wholesale or retail price before formatting, so 12.5 shows as "12.50"
                // here but as "12.5" in LoadData.
                this.lblPrice.Text =string.Format(" "+ SysConfig.GetInstance().paySymbol + "{0}{1}", (SysConfig.GetInstance().G_SalesStatusEnum == Common.SalesStatusEnum.Wholesale ? objItem.WholePrice1 : objItem.RetailPrice).ToString("N2"), objItem.UName);
                this.lblVipPrice.Text = "VIP " + string.Format("{0}", objItem.VipPrice1.ToString("N2")) + " ";
                if (objItem.MeasureFlag.Equals("Z"))
                {
                    this.picWeight.Visible = true;
                    this.picWeight.BackgroundImage = ResourceMain.weigh;
                    this.picWeight.BackColor = Color.Transparent;
                    //是否显示按斤计价单位
                    if (SysConfig.GetInstance().G_uiConfig.ShownJin)
                    {
                        string tunitName;
                        int div = 1;

                        if (objItem.UnitName != null && (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG")))
                        {
                            tunitName = "/斤";
                            div = 2;
                        }
                        else
                        {
                            tunitName = "/" + objItem.UnitName;
                        }

                        if (SysConfig.GetInstance().G_uiConfig.HideUnitName == true)
                        {
                            tunitName = "";
                        }
                        // Halves the chosen price for kilogram units, so 30 per KG shows as
                        // "15.00" followed by the 斤 suffix.
                        this.lblPrice.Text = string.Format(" " + SysConfig.GetInstance().paySymbol + "{0}{1}", ((SysConfig.GetInstance().G_SalesStatusEnum == Common.SalesStatusEnum.Wholesale ? objItem.WholePrice1 : objItem.RetailPrice) / div).ToString("N2"), tunitName);
                        this.lblVipPrice.Text = "VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("N2")) + " ";
                    }

                }
                else
                {
                    this.picWeight.Visible = false;
                }
            }
            else
            {
                this.lblItemName.Text = string.Empty;
                this.lblPrice.Text = string.Empty;
                this.lblVipPrice.Text = string.Empty;
                this.BackgroundImage = null;
                PanelImage.BackgroundImage = null;
                this.picWeight.Visible = false;
            }
        }

        /// <summary>
        /// 控件单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcFsItemClick(object sender, EventArgs e)
        {
            // The check skips raising the event when no handler has subscribed.
            if (SelectedItem != null)
            {
                // Item carries whatever the last load stored, and UcItem lets the handler find the
                // tile that was clicked.
                SelectedItem(new SelectUcItemEventArgs()
                {
                   Item= ItemData,
                   UcItem= this,
                });
            }
        }

    }
}
