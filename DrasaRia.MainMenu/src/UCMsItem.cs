/*
 * Renders one item as a clickable tile. The constructor fixes fonts, label visibility and click
 * wiring once, and LoadData later binds an ItemSpuMaster into it. LoadData first calls
 * SetDataSource to size and align the bottom name/price panel for the current image mode. It then
 * fills the name, price and VIP labels, picks a picture from SysConfig's preloaded image list and
 * toggles the weighed and status icons. Clicking the tile or any of its labels raises
 * SelectedSpuItem with the item last bound, so the same control can be rebound, or blanked with
 * null, by calling LoadData again.
 */
using DrasaRia.API;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using System.IO;
namespace DrasaRia.MainMenu
{
    public partial class UCMsItem : UserControl, IUCMsItem
    {
        /// <summary>
        /// 是否显示商品图片
        /// </summary>
        public bool ShowItemImage { get; set; }

        /// <summary>
        /// 产品图片无图片时填充图片
        /// </summary>
        public Image PBackgroundImage { get; set; }

        /// <summary>
        /// 当前产品绑定数据
        /// </summary>
        public ItemSpuMaster ItemData { get; set; }

        /// <summary>
        /// 控件是否初始化过
        /// </summary>
        public bool IsInit { get; set; }
        /// <summary>
        /// 产品背景文字
        /// </summary>
        public int ImgBgNum { get; set; }
        /// <summary>
        /// 是否使用默认背景
        /// </summary>
        public bool DefaultImage { set; get; } = true;
        /// <summary>
        /// FontSize is the name size in points; the price uses FontSize-2 and the VIP price
        /// FontSize-4, so 12 yields 12, 10 and 8 point labels. UCOpacity becomes PBackgroundImage,
        /// the fill placed behind the text panel when an item has a picture.
        /// </summary>
        public UCMsItem(int FontSize, string FontName,bool ShowItemCode, bool ShowImage, Image UCOpacity)
        {
            InitializeComponent();
            ImgBgNum = 1;
            // Left padding is derived from the weight icon's width: 20 - 6 = 14 pixels with the
            // designer size, with 1 on top and 4 on the right.
            panelBG.Padding = new Padding(picWeight.Width-6, 1, 4, 0);
            this.ShowItemImage = ShowImage;

            this.PBackgroundImage = UCOpacity;

            if (SysConfig.GetInstance().SysINIData.ShowVipPrice)//定制版需要开启VIP价格显示
                lblVipPrice.Visible = true;
            else
                lblVipPrice.Visible = false;

            // When codes are hidden the label is taken out of the control tree rather than only
            // hidden. The field still exists, so LoadData can keep writing its Text with no effect
            // on screen.
            if (ShowItemCode)
            {
                lblItemCode.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblItemCode.Click += UCFreshLSItem_Click;
            }
            else
            { 
                this.Controls.Remove(lblItemCode);
            }

           
                // Clears the designer's placeholder texts and the background picture, so an
                // unbound tile shows nothing until LoadData runs.
                this.lblItemCode.Text = string.Empty;
                this.lblPrice.Text = string.Empty;
                this.lblVipPrice.Text = string.Empty;
                this.lblItemName.Text = string.Empty;


                this.BackgroundImage = null;


            lblVipPrice.Font = new Font(FontName, FontSize-4, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblPrice.Font = new Font(FontName, FontSize-2, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblItemName.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);

            // Child labels receive their own clicks, so each is routed to the same handler as the
            // control's Click wired in the designer. The item-code label is wired above only when
            // it stays in the tree.
            lblItemName.Click += UCFreshLSItem_Click;
            lblPrice.Click += UCFreshLSItem_Click;
            lblVipPrice.Click += UCFreshLSItem_Click;
        }

        /// <summary>
        /// 绑定商品数据集合
        /// </summary>
        public void LoadData(ItemSpuMaster objItem)
        {
            // SetDataSource runs first and also stores objItem, so the panel layout depends only
            // on ShowItemImage and configuration, never on the item. It does not dereference the
            // item, so null is fine there.
            try
            {
                SetDataSource(objItem);
                this.BorderStyle = BorderStyle.None;

                if (objItem != null)
                {
                    lblItemCode.Text = objItem.SpuCode;

                    lblItemName.Text = objItem.SpuName;
                    // The name is cut to the configured UIItemQty characters with no ellipsis;
                    // with UIItemQty 6, a ten-character name keeps its first six.
                    if (objItem.SpuName.Length > SysConfig.GetInstance().G_uiConfig.UIItemQty)
                        lblItemName.Text = objItem.SpuName.Substring(0, SysConfig.GetInstance().G_uiConfig.UIItemQty);

                    // UName is written back onto the item object itself: "/" plus the unit name,
                    // or empty when HideUnitName is set.
                    objItem.UName = "/" + objItem.UnitName;
                    if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                    {
                        objItem.UName = "";
                    }
                    // The price text is the pay symbol, then the retail price with up to three
                    // decimals and trailing zeros dropped, then the unit suffix. For example,
                    // 12.50 with unit kg gives the symbol followed by "12.5/kg".
                    string sPayType = string.Format(SysConfig.GetInstance().paySymbol+"{0:0.###}{1}", objItem.RetailPrice, objItem.UName);

                    lblPrice.Text = sPayType;

                    // The VIP text keeps up to two decimals and ends in three spaces, so a
                    // VipPrice1 of 8 shows as "VIP 8   ".
                    string sPayTyp = "VIP " + string.Format("{0}", objItem.VipPrice1.ToString("0.##")) +"   ";

                    lblVipPrice.Text = sPayTyp;

                    // If no image name is set or the image list is still loading, both backgrounds
                    // are cleared and alignment is reset from LSBottomImg. An image name with no
                    // matching entry clears the backgrounds but keeps the alignment that
                    // SetDataSource applied.
                    if (this.ShowItemImage)
                    {
                        if (SysConfig.GetInstance().ImageLoadComplete)
                        {
                            if (!string.IsNullOrEmpty(objItem.ImageName))
                            {
                                // ImageName is matched against each entry's ItemId, and the first
                                // match wins.
                                var itemimg = SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == objItem.ImageName);

                                if (itemimg != null)
                                {
                                    // Image.FromStream needs its stream for the life of the image,
                                    // so the decoded picture is copied into a new Bitmap. Both the
                                    // stream and the temporary image can then be disposed here
                                    // while the copy stays as the tile's background.
                                    using (MemoryStream ms = new MemoryStream(itemimg.Imgbyte))
                                    {
                                        using (Image img = Image.FromStream(ms))
                                            this.BackgroundImage = new Bitmap(img);
                                        this.BackgroundImageLayout = ImageLayout.Stretch;

                                    }
                                    // The text panel gets the shared fill image only if it has
                                    // none yet, so a tile keeps the first fill it received.
                                    if (panelBG.BackgroundImage == null)
                                    {
                                        panelBG.BackgroundImage = this.PBackgroundImage;
                                        this.panelBG.BackgroundImageLayout = ImageLayout.Stretch;
                                    }
                                }
                                else
                                {
                                    this.BackgroundImage = null;
                                    this.panelBG.BackgroundImage = null;
                                }
                            }
                            else
                            {
                                this.BackgroundImage = null;
                                this.panelBG.BackgroundImage = null;

                                // LSBottomImg "0" puts the name at bottom centre and the price in
                                // the middle; any other value left-aligns both. This matches the
                                // layouts SetDataSource chooses.
                                if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
                                {
                                    if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
                                        lblItemName.TextAlign = ContentAlignment.BottomCenter;
                                    if (lblPrice.TextAlign != ContentAlignment.MiddleCenter)
                                        lblPrice.TextAlign = ContentAlignment.MiddleCenter;
                                }
                                else
                                {
                                    this.lblItemName.TextAlign = ContentAlignment.MiddleLeft;
                                    this.lblPrice.TextAlign = ContentAlignment.MiddleLeft;
                                }
                            }
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            this.panelBG.BackgroundImage = null;

                            // This is the same text-only handling as for a missing image name,
                            // applied while the shared image list has not finished loading.
                            if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
                            {
                                if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
                                    lblItemName.TextAlign = ContentAlignment.BottomCenter;
                                if (lblPrice.TextAlign != ContentAlignment.MiddleCenter)
                                    lblPrice.TextAlign = ContentAlignment.MiddleCenter;
                            }
                            else
                            {
                                this.lblItemName.TextAlign = ContentAlignment.MiddleLeft;
                                this.lblPrice.TextAlign = ContentAlignment.MiddleLeft;
                            }
                        }
                    }

                    //称重商品标识
                    if (objItem.MeasureFlag.Equals("Z"))
                    {
                        //称重
                        picWeight.Visible = true;
                        picWeight.BackgroundImageLayout = ImageLayout.Stretch;
                        picWeight.BackgroundImage = ResourceMain.weigh;
                        picWeight.BackColor = Color.Transparent;
                    }
                    else
                    { 
                        // Any MeasureFlag other than "Z" hides the icon, so a rebound tile never
                        // keeps the previous item's weigh marker.
                        picWeight.Visible = false;
                    }

                    //特卖商品标识
                    if (objItem.Status == "2")
                    {
                       
                        //谷情
                        picGuQing.Visible = true;
                        picGuQing.BackgroundImageLayout = ImageLayout.Stretch;
                        picGuQing.BackgroundImage = ResourceMain.guqing;
                        picGuQing.BackColor = Color.Transparent;
                    }
                    else
                    {

                        // Likewise, the top-right status icon appears only for Status "2" and is
                        // hidden for every other value.
                        picGuQing.Visible = false;
                    }
                }
                else
                {
                    // A null item blanks every label, both backgrounds and both icons, leaving the
                    // panel layout that SetDataSource applied.
                    this.lblItemCode.Text = string.Empty;
                    this.lblPrice.Text = string.Empty;
                    this.lblVipPrice.Text = string.Empty;
                    this.lblItemName.Text = string.Empty;
                    this.BackgroundImage = null;
                    this.panelBG.BackgroundImage =null;
                    picWeight.Visible = false;
                    picGuQing.Visible = false;
                }
                // ItemData is stored even when null, so a later click on a blanked tile reports no
                // item.
                ItemData = objItem;
            }
            catch { }
        }

        /// <summary>
        /// 绑定商品数据集合
        /// </summary>
        /// <param name="objItem"></param>
        public void SetDataSource(ItemSpuMaster objItem, bool IsShowAssessState = false)
        {
            // Chooses one of three layouts for the name/price panel, writing each property only
            // when it differs from its current value.
            if (!ShowItemImage)
            {
                if (panelBG.Dock != DockStyle.Fill)
                    panelBG.Dock = DockStyle.Fill;

                // Without pictures the panel fills the tile and the name takes 60% of the panel's
                // height, so a 150-pixel-high panel gives a 90-pixel name with the price below it.
                var h1 = (int)(panelBG.Height * 0.6);
                if (lblItemName.Height != h1)
                    lblItemName.Height = h1;

                if (lblItemName.TextAlign != ContentAlignment.MiddleCenter)
                    lblItemName.TextAlign = ContentAlignment.MiddleCenter;
                if (lblPrice.TextAlign != ContentAlignment.TopCenter)
                    lblPrice.TextAlign = ContentAlignment.TopCenter;
            }
            else if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
            {
                // With pictures and LSBottomImg "0", the panel keeps its bottom-docked height; the
                // designer's 44 pixels give a 26-pixel name (44 * 0.6 = 26.4, truncated).
                var h1 = (int)(panelBG.Height * 0.6);
                if (lblItemName.Height != h1)
                    lblItemName.Height =h1;

                if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
                    lblItemName.TextAlign = ContentAlignment.BottomCenter;
                if (lblPrice.TextAlign != ContentAlignment.MiddleCenter)
                    lblPrice.TextAlign = ContentAlignment.MiddleCenter;
            }
            else
            {
                // Otherwise the panel is a third of the tile's height, rounded up, and the name
                // takes half of it. A 150-pixel tile gives ceil(49.5) = 50 and a 25-pixel name.
                var h0 = (int)Math.Ceiling(this.Height * 0.33);
                if (panelBG.Height != h0)
                    panelBG.Height = h0;

                var h1 = panelBG.Height / 2;
                if (lblItemName.Height != h1)
                    lblItemName.Height = h1;

                if (lblItemName.TextAlign != ContentAlignment.MiddleLeft)
                    lblItemName.TextAlign = ContentAlignment.MiddleLeft;
                if (lblPrice.TextAlign != ContentAlignment.MiddleLeft)
                    lblPrice.TextAlign = ContentAlignment.MiddleLeft;
            }

            // Only the item reference is stored here; LoadData fills the labels.
            ItemData = objItem;
        }

        private void UCFreshLSItem_Click(object sender, EventArgs e)
        {
            // The event carries ItemData, which is null for a blanked tile, and this control, so a
            // handler can tell which tile was clicked.
            if (SelectedSpuItem != null)
                SelectedSpuItem.Invoke(this, new SelectSpuIemsEventArgs() { Item = ItemData, UCItem = this });
        }

        public event EventHandler<SelectSpuIemsEventArgs> SelectedSpuItem;

       
    }
}
