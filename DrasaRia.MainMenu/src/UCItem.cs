/*
 * Renders one sale-item button in a grid of item buttons and turns a click anywhere on it into a
 * Selected event. The constructor fixes fonts, VIP-label visibility and whether the item-code
 * label stays, from its arguments and SysConfig. SetDataSource is then called, possibly many times
 * on the same button, to lay out the name and price area for one of three image modes, store the
 * item and fill the labels through LoadData. Passing null clears the button. UCItem_Click reports
 * the stored ItemMaster together with the button itself.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DrasaRia;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售商品按钮
    /// </summary>
    public partial class UCItem : UserControl
    {
        public int ImgBgNum{ get; set; } = 1;//图片背景色 0无图片、1深蓝色、2淡蓝色、3淡黄色、4淡绿色、5淡粉色
        /// <summary>
        /// When false and strGoodtype is non-empty, the purchase price is shown as "**" instead of
        /// a number.
        /// </summary>
        public bool bPermission;
        /// <summary>
        /// 商品是否是称重类型，做成常量，而不用从 ItemMaster 中取值，因为商品类型（餐饮，连锁版）和商品的称重类型细节不同。
        /// </summary>
        public string strGoodtype = string.Empty;//商品类型，可能为null ： 一般餐饮商品,  "Z":称重商品；连锁商品类型为： G1:一般商品；G2:称重商品。
        public event SelectItemEventHandler Selected; //当商品按钮点击时， 通过该事件想窗体发送选中了哪个商品的消息
        //按钮是否显示商品图片
        private bool ShowItemImage { get; set; }
        //背景图片
        private Image PBackgroundImage { get; set; }
        //构造函数
        public UCItem(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity, string objtype, bool objPermission)
        {
            InitializeComponent();
            // Left padding is the scale icon's width minus 6, so 14 with the 20-pixel icon,
            // keeping the name and price clear of the icon.
            panelBG.Padding = new Padding(picWeight.Width - 6, 0, 4, 0);
            strGoodtype = objtype;
            bPermission = objPermission;

            ShowItemImage = ShowImage;
            PBackgroundImage = UCOpacity;
            // The VIP label is shown only for the general item type, because the non-empty type
            // branch in LoadData never fills it.
            if (SysConfig.GetInstance().SysINIData.ShowVipPrice && (strGoodtype == null || string.IsNullOrEmpty(strGoodtype)))
                lblVipPrice.Visible = true;
            else
                lblVipPrice.Visible = false;

            if (ShowItemCode)
            {
                // When the code label is removed instead, it still keeps its Text, so the
                // name-plus-code format in LoadData keeps working.
                lblItemCode.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblItemCode.Click += UCItem_Click;
            }
            else
                this.Controls.Remove(lblItemCode);
            #region 初始化状态
            lblItemCode.Text = string.Empty;
            lblPrice.Text = string.Empty;
            lblVipPrice.Text = string.Empty;
            lblItemName.Text = string.Empty;
            this.BackgroundImage = null;
            // Price and VIP fonts are one and three points smaller than the name, so FontSize 12
            // gives 11 and 9, and FontSize must be above 3 because a Font cannot have a size of
            // zero or less.
            lblPrice.Font = new Font(FontName, FontSize - 1, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblVipPrice.Font = new Font(FontName, FontSize - 3, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblItemName.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            // Each child control forwards its clicks, so a tap on any label or on the panel raises
            // Selected, not only a tap on the bare background.
            lblItemName.Click += UCItem_Click;
            lblPrice.Click += UCItem_Click;
            lblVipPrice.Click += UCItem_Click;
            panelBG.Click += UCItem_Click;
            #endregion
        }
        #region 属性

        public ItemMaster ItemData { get; set; }

        #endregion      

        #region 窗体事件
        /// <summary>
        ///  设置控件的 DataSource
        /// </summary>
        public void SetDataSource(ItemMaster objItem,bool nameJoinCode = false)
        {
            //先设置PanelBG的大小  
            if (!ShowItemImage)//不显示图片时设置
            {
                // Every assignment in this method is guarded by an inequality check, so calling it
                // again with the same layout changes nothing.
                if (panelBG.Dock != DockStyle.Fill)
                {
                    panelBG.Dock = DockStyle.Fill;
                }
                // Without an image the panel fills the button and its height is split evenly: the
                // name is bottom-aligned and the price top-aligned, so the two meet at the centre
                // line.
                int h= panelBG.Height / 2;
                if (lblItemName.Height != h)
                {
                    lblItemName.Height = h;
                }

                if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
                {
                    lblItemName.TextAlign = ContentAlignment.BottomCenter;
                }
                if (lblPrice.TextAlign != ContentAlignment.TopCenter)
                {
                    lblPrice.TextAlign = ContentAlignment.TopCenter;
                }
            }
            else if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
            {
                // With an image and the bottom-image setting "0", the name takes 60% of the panel,
                // so the designer height of 44 gives 26 and the price gets the remaining 18.
                int h = (int)(panelBG.Height * 0.6);
                if (lblItemName.Height != h)
                {
                    lblItemName.Height = h;
                }

                if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
                {
                    lblItemName.TextAlign = ContentAlignment.BottomCenter;
                }
                if (lblPrice.TextAlign != ContentAlignment.MiddleCenter)
                {
                    lblPrice.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
            else
            {
                // The panel is resized to a third of the button height, rounded up, so a 150-pixel
                // button gives ceil(49.5) = 50 and a name row of 25.
                int bgheight = (int)Math.Ceiling(Height * 0.33);
                if (panelBG.Height != bgheight)
                {
                    panelBG.Height = bgheight;
                }
                int h= panelBG.Height / 2;
                if (lblItemName.Height != h)
                {
                    lblItemName.Height = h;
                }
                if (lblItemName.TextAlign != ContentAlignment.MiddleLeft)
                {
                    lblItemName.TextAlign = ContentAlignment.MiddleLeft;
                }
                if (lblPrice.TextAlign != ContentAlignment.MiddleLeft)
                {
                    lblPrice.TextAlign = ContentAlignment.MiddleLeft;
                }
            }
            // The item is stored before the labels are filled, so a later click reports this item,
            // or null for a cleared button.
            ItemData = objItem;
            LoadData(objItem,nameJoinCode);
        }
        //赋值
        private void LoadData(ItemMaster objItem,bool nameJoinCode=false)
        {
            BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                lblItemCode.Text = objItem.ItemCode;

                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.EnColorTrade)
                {

                    lblItemName.Text = objItem.ItemNameColorSize;//ItemName  ColorSize;
                }
                else
                {
                    lblItemName.Text = objItem.ItemName;//ItemName  ColorSize;
                }
                //是否名称加编码的形式显示
                if (nameJoinCode)
                {
                    lblItemName.Text = string.Format("{0}({1})", lblItemName.Text, lblItemCode.Text);
                }
                // This writes to the shared ItemMaster itself, for example unit "kg" becomes UName
                // "/kg", or an empty string when unit names are hidden.
                objItem.UName = "/" + objItem.UnitName;
                if(SysConfig.GetInstance().G_uiConfig.HideUnitName)
                {
                    objItem.UName = "";
                }

                if (strGoodtype != null && !string.IsNullOrEmpty(strGoodtype))
                {
                    // The "0.##" format drops trailing zeros, so 12.50 shows as 12.5 and 12.00 as
                    // 12, preceded by the pay symbol and followed by UName.
                    lblPrice.Text = bPermission ? string.Format(SysConfig.GetInstance().paySymbol +"{0}{1}", objItem.PurchasePrice.ToString("0.##"), objItem.UName) : string.Format(SysConfig.GetInstance().paySymbol +"{0}{1}", "**", objItem.UName);

                    //显示主店库存，判断是否供应商品
                    if (SysConfig.GetInstance().G_StoreInfo != null
                        && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                    {
                        foreach (string substore in SysConfig.GetInstance().SubstorePermmgrList)
                        {
                            // Each entry is split on ':' and must contain one, or the second
                            // element would not exist; the price is hidden when an entry whose
                            // first part is "9000" has a second part other than "1".
                            string[] strl = substore.Split(':');
                            if (strl[0] == "9000" && strl[1] != "1")
                            {
                                lblPrice.Visible = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    string retailPriceText = string.Format(SysConfig.GetInstance().paySymbol +"{0}{1}", objItem.RetailPrice.ToString("0.##"), objItem.UName);
                    string wholstr = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.WholePrice1.ToString("0.##"), objItem.UName);
                    // In wholesale mode the button shows the first wholesale price, and otherwise
                    // it shows the retail price.
                    lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale ? wholstr : retailPriceText;

                    // The VIP text has no pay symbol or unit, so a VIP price of 9.90 becomes "VIP
                    // 9.9 " with a trailing space against the right-aligned edge.
                    lblVipPrice.Text = "VIP " + string.Format("{0}", objItem.VipPrice1.ToString("0.##")) + " ";
                }

                //加了商品图片的判断
                if (ShowItemImage)
                {
                    //如果服务器端图片没有同步完成，则不再执行
                    if (!string.IsNullOrEmpty(objItem.ImageName))
                    {
                        // Until the image list has finished loading, this block changes nothing,
                        // so any background left by an earlier SetDataSource call remains.
                        if (SysConfig.GetInstance().ImageLoadComplete == true)
                        {
                            List<ItemImage> objTemp = SysConfig.GetInstance().ItemImageList;
                            // The image is found by matching ItemId against the item's ImageName,
                            // and the first match wins.
                            ItemImage item = objTemp.FirstOrDefault(p => p.ItemId == objItem.ImageName);
                            if (item != null && item.Imgbyte.Length > 0)
                            {
                                try
                                {
                                    using (MemoryStream mStream = new MemoryStream(item.Imgbyte))
                                    {
                                        using (Image img = Image.FromStream(mStream))
                                        {
                                            // The decoded image is copied into a new Bitmap
                                            // because an image made by Image.FromStream needs its
                                            // stream to stay open; the copy lets both the stream
                                            // and the source image be disposed here.
                                            this.BackgroundImage = new Bitmap(img);
                                        }
                                        this.BackgroundImageLayout = ImageLayout.Stretch;
                                    }
                                }
                                catch { }
                                // The strip behind the name and price gets the background image
                                // passed to the constructor only once, and later calls keep
                                // whatever is already set.
                                if (panelBG.BackgroundImage == null)
                                {
                                    panelBG.BackgroundImage = PBackgroundImage;
                                    panelBG.BackgroundImageLayout = ImageLayout.Stretch;
                                }
                            }
                            else
                            {
                                this.BackgroundImage = null;
                                panelBG.BackgroundImage = null;
                            }
                        }
                    }
                    else
                    {
                        // An item without an image name gets no picture, and its text is
                        // left-aligned.
                        this.BackgroundImage = null;
                        panelBG.BackgroundImage = null;
                        lblItemName.TextAlign = ContentAlignment.MiddleLeft;
                        lblPrice.TextAlign = ContentAlignment.MiddleLeft;
                    }
                }

                //称重类型的商品显示 一个秤的图标
                if (objItem.MeasureFlag.Equals("Z"))
                {
                    picWeight.Visible = true;
                    // The scale icon is assigned on the first weighed item only and is reused when
                    // the button is refilled.
                    if (picWeight.BackgroundImage == null)
                    {
                        picWeight.BackgroundImageLayout = ImageLayout.Stretch;
                        picWeight.BackgroundImage = ResourceMain.weigh;
                        picWeight.BackColor = Color.Transparent;
                    }
                    //价格按每斤显示
                    if (SysConfig.GetInstance().G_uiConfig.ShownJin)
                    {
                        string dw = string.Empty;
                        int div = 1;
                        // Only unit names containing "公斤", "kg" or "KG" are converted to the
                        // per-jin display, and any other unit keeps its own name with the price
                        // unchanged (div 1).
                        if (objItem.UnitName != null
                            && (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG")))
                        {
                            dw = "/斤";
                            div = 2;
                        }
                        else
                        {
                            dw = "/" + objItem.UnitName;
                        }
                        if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                        {
                            dw = "";
                        }

                        // One jin is half a kilogram, so kilogram prices are halved for display: 30 per kg
                        // shows as "15/斤".
                        string retailPriceText = string.Format(SysConfig.GetInstance().paySymbol +"{0}{1}", (objItem.RetailPrice / div).ToString("0.##"), dw);
                        string wholstr = string.Format(SysConfig.GetInstance().paySymbol +"{0}{1}", (objItem.WholePrice1 / div).ToString("0.##"), dw);
                        // This overwrites the price text set above in both type branches, so a
                        // weighed item under this setting shows the retail or wholesale price even
                        // when the purchase price was shown before.
                        lblPrice.Text = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale ? wholstr : retailPriceText;

                        lblVipPrice.Text = "VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("0.##")) + " ";
                    }

                }
                else
                {
                    picWeight.Visible = false;
                }

                // Status "2" shows the red tip label in the top-right corner, and any other status
                // hides it.
                if (objItem.Status == "2")
                {
                    lblTipsState.Visible = true;
                    lblTipsState.Text = "估清";
                }
                else
                {
                    lblTipsState.Visible = false;
                }
            }
            else
            {
                // A null item turns the button into a blank slot with no text, image, scale icon
                // or tip, and clicking it raises Selected with a null Item.
                lblItemCode.Text = string.Empty;
                lblPrice.Text = string.Empty;
                lblVipPrice.Text = string.Empty;
                lblItemName.Text = string.Empty;
                this.BackgroundImage = null;
                panelBG.BackgroundImage = null;
                picWeight.Visible = false;
                lblTipsState.Visible = false;
                lblTipsState.Text = "";
            }
        }
        #endregion  

        #region 控件事件
        //按钮点击事件
        private void UCItem_Click(object sender, EventArgs e)
        {
            // Nothing is raised when no handler is attached, and the sender and the UCItem
            // property are both this button.
            if (Selected != null)
                Selected(this, new SelectItemEventArgs { Item = ItemData, UCItem = this });
        }

        private void UCItem_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void UCItem_MouseUp(object sender, MouseEventArgs e)
        {
        }
        #endregion
    }
}
