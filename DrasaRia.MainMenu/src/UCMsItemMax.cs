/*
 * A product tile that shows an item's name, retail price, optional VIP price, image and a weighing
 * marker, and raises SelectedSpuItem when it is clicked. The constructor fixes fonts and VIP
 * visibility once, while LoadData can be called again to refill or clear the tile for another
 * item. Display settings and the cached item images come from the SysConfig singleton, which
 * LoadData reads on every call.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class UCMsItemMax : UserControl, IUCMsItem
    {
        /// <summary>
        /// Fonts derive from one base size: FontSize 12 gives 12 for the name, 10 for the price and
        /// 8 for the VIP price, so FontSize must exceed 4 to keep the VIP font size positive.
        /// </summary>
        public UCMsItemMax(int FontSize, string FontName, bool ShowItemCode, bool ShowImage,Image UCOpacity)
        {
            this.InitializeComponent();
            this.ShowItemImage = ShowImage;
            this.PBackgroundImage = UCOpacity;
            // VIP visibility is read only here, so a later change to ShowVipPrice affects only
            // tiles built afterwards.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.ShowVipPrice)
                this.lblVipPrice.Visible = true;
            else
                this.lblVipPrice.Visible = false;

            // Clears the designer's placeholder texts so a tile that has not been loaded shows
            // blank.
            this.lblSpuName.Text = string.Empty;
            this.lblPrice.Text = string.Empty;
            this.lblVipPrice.Text = string.Empty;
            this.BackgroundImage = null;
            this.lblSpuName.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblPrice.Font = new Font(FontName, (FontSize - 2), FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblVipPrice.Font = new Font(FontName, (FontSize - 4), FontStyle.Bold, GraphicsUnit.Point, 134);

            // Child controls receive their own clicks rather than the tile's Click, so each one is
            // wired to the same handler to make a click anywhere on these parts select the item.
            this.lblPrice.Click += UCMsItemClick;
            this.lblVipPrice.Click += UCMsItemClick;
            this.lblSpuName.Click += UCMsItemClick;
            this.PanelImage.Click += UCMsItemClick;
        }

        public bool ShowItemImage { get; set; }
        public Image PBackgroundImage { get; set; }
        public bool IsInit { get; set; }
        public event EventHandler<SelectSpuIemsEventArgs> SelectedSpuItem;

        public void LoadData(ItemSpuMaster objItem)
        {
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ItemData = objItem;
            this.BorderStyle = BorderStyle.None;
            // A null item blanks the tile and hides the weight marker, and ItemData is left null
            // for the click event.
            if (objItem is null)
            {
                this.lblSpuName.Text = string.Empty;
                this.lblPrice.Text = string.Empty;
                this.lblVipPrice.Text = string.Empty;
                this.BackgroundImage = null;
                this.PanelImage.BackgroundImage = null;
                this.picWeight.Visible = false;
                return;
            }
            var name = objItem.SpuName;
            // Truncates to UIItemQty characters: with 10, "Chicken Rice Set" becomes "Chicken Ri".
            if (name.Length > DrasaRia.SysConfig.GetInstance().G_uiConfig.UIItemQty)
            {
                name = name.Substring(0, DrasaRia.SysConfig.GetInstance().G_uiConfig.UIItemQty);
            }
            this.lblSpuName.Text = " " + name;
            // "0.###" drops trailing zeros and rounds to three decimals: 12.5 shows " $12.5" and
            // 1.23456 shows " $1.235" when paySymbol is "$".
            if (DrasaRia.SysConfig.GetInstance().G_uiConfig.HideUnitName)
                this.lblPrice.Text = string.Format(" " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0:0.###}", objItem.RetailPrice);
            else
                this.lblPrice.Text = string.Format(" " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0:0.###} {1}", objItem.RetailPrice, objItem.UnitName);
            // N2 always shows two decimals, so 12.5 becomes "VIP 12.50 ", with grouping from the
            // current culture.
            this.lblVipPrice.Text = "VIP " + string.Format("{0}", objItem.VipPrice1.ToString("N2")) + " ";
            if (ShowItemImage)
            {
                // Each miss (cache not loaded, empty ImageName, no ItemId match) falls back to the
                // UcMax placeholder.
                if (DrasaRia.SysConfig.GetInstance().ImageLoadComplete)
                {
                    string keyitem = objItem.ImageName;
                    if (!string.IsNullOrEmpty(keyitem))
                    {
                        var imgitem = DrasaRia.SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == keyitem);
                        if (imgitem is null)
                        {
                            this.BackgroundImage = null;
                            this.PanelImage.BackgroundImage = ResourceMain.UcMax;
                            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                            this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            // Image.FromStream needs its stream open for the image's lifetime, so
                            // the picture is copied into a new Bitmap before the stream and
                            // decoded image are disposed.
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imgitem.Imgbyte))
                            {
                                using (Image img = Image.FromStream(ms))
                                    PanelImage.BackgroundImage = new Bitmap(img);
                                PanelImage.BackgroundImageLayout = ImageLayout.Stretch;
                                PanelImage.Margin = new Padding(0, 0, 0, 0);
                            }
                            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                            this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = null;
                        this.PanelImage.BackgroundImage = ResourceMain.UcMax;
                        this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    }

                }
                else
                {
                    this.BackgroundImage = null;
                    this.PanelImage.BackgroundImage = ResourceMain.UcMax;
                    this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                }
            }
            else
            {
                this.PanelImage.BackgroundImageLayout = ImageLayout.Stretch;
                // With images off, HideDefaultImg chooses between a blank panel and the
                // placeholder.
                this.PanelImage.BackgroundImage = DrasaRia.SysConfig.GetInstance().G_uiConfig.HideDefaultImg ? null : ResourceMain.UcMax;
            }
            // Only an exact, case-sensitive "Z" shows the scale icon.
            if (objItem.MeasureFlag.Equals("Z"))
            {
                this.picWeight.Visible = true;
                this.picWeight.BackgroundImageLayout = ImageLayout.Zoom;
                this.picWeight.BackgroundImage = ResourceMain.weigh;
                this.picWeight.BackColor = Color.Transparent;
            }
            else
            {
                this.picWeight.Visible = false;
            }
        }

        /// <summary>
        /// Sender is the control actually clicked, not necessarily the tile, so the tile itself is
        /// passed in UCItem.
        /// </summary>
        private void UCMsItemClick(object sender, EventArgs e)
        {
            SelectedSpuItem?.Invoke(sender, new SelectSpuIemsEventArgs { Item = this.ItemData, UCItem = this });
        }

        public ItemSpuMaster ItemData { get; set; }
    }
}
