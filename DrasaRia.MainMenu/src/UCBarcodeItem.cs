/*
 * Shows one item as a clickable tile, with a text-only layout and an image layout built by the
 * designer. The constructor clears the placeholder texts, sets fonts from the configuration and
 * routes clicks from the child controls to one handler. That handler raises Selected with the
 * stored item. SetDataSource stores the item in ItemData and calls LoadData, which fills both
 * layouts and makes one of them visible. GetItemImage looks the picture up in the image list
 * cached on SysConfig. Callers construct the tile, subscribe to Selected, then call SetDataSource
 * for each item to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class UCBarcodeItem : UserControl
    {
        /// <summary>
        /// Raised by UCBarcodeItem_Click with the current ItemData and this tile, and only when at
        /// least one handler is attached.
        /// </summary>
        public event SelectBarcodeItemEventHandler Selected;

        /// <summary>
        /// FontSize and FontName apply only to the item code label. ShowImage is kept in
        /// ShowItemImage, while objtype and objPermission choose how LoadData writes the prices.
        /// </summary>
        public UCBarcodeItem(int FontSize, string FontName, bool ShowItemCode,bool ShowImage, Image UCOpacity, string objtype, bool objPermission)
        {
            InitializeComponent();

            this.strGoodtype = objtype;
            this.bPermission = objPermission;

            this.ShowItemImage = ShowImage;

            // When the code is to be shown, its label takes the caller's font in bold with GDI
            // charset 134 and also selects the tile on click.
            if (ShowItemCode)
            {
                lblItemCode.Font = new System.Drawing.Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblItemCode.Click += new EventHandler(UCBarcodeItem_Click);
            }
            else
            {
                this.Controls.Remove(lblItemCode);                
            }

            // Clears the designer's sample texts, so a tile shows nothing until SetDataSource
            // gives it an item.
            this.lblLineNo.Text = string.Empty;
            this.lblLineNos.Text = string.Empty;
            this.lblItemCode.Text = string.Empty;
            this.lblPrice.Text = string.Empty;
            this.lblTPrice.Text = string.Empty;
            this.lblItemName.Text = string.Empty;
            this.panelItemImg.Text = string.Empty;
            this.panelItemNoImg.Text = string.Empty;

            this.LblItemNameimg.Text = string.Empty;
            this.LblItemPriceImg.Text = string.Empty;
            this.LblItemTPriceImg.Text = string.Empty;
            this.lblLineNo.Font = new System.Drawing.Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // The price size comes from BarcodePriceFontSize, parsed by DataParse.GetInt, and
            // falls back to 16 points when the setting is null or empty. The special price below
            // uses the same rule.
            this.lblPrice.Font = new System.Drawing.Font("宋体", string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodePriceFontSize) ? 16 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodePriceFontSize), FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTPrice.Font = new System.Drawing.Font("宋体", string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodePriceFontSize) ? 16 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodePriceFontSize), FontStyle.Regular, GraphicsUnit.Point, 134);
            // The name uses BarcodeItemNameFontSize with a fallback of 25 points, in bold.
            this.lblItemName.Font = new System.Drawing.Font("宋体", string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemNameFontSize) ? 25 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemNameFontSize), FontStyle.Bold, GraphicsUnit.Point, 134);
            // WinForms does not pass a child's Click on to its parent, so each label, panel and
            // the picture is wired to the same handler. A click anywhere on the tile then selects
            // the item.
            this.lblItemName.Click += new EventHandler(UCBarcodeItem_Click);
            this.lblPrice.Click += new EventHandler(UCBarcodeItem_Click);
            this.lblTPrice.Click += new EventHandler(UCBarcodeItem_Click);
            this.LblItemNameimg.Click += new EventHandler(UCBarcodeItem_Click);
            this.LblItemPriceImg.Click += new EventHandler(UCBarcodeItem_Click);
            this.LblItemTPriceImg.Click += new EventHandler(UCBarcodeItem_Click);
            this.panelItemImg.Click += new EventHandler(UCBarcodeItem_Click);
            this.panelItemNoImg.Click += new EventHandler(UCBarcodeItem_Click);
            picItemImg.Click += new EventHandler(UCBarcodeItem_Click);
            panelItemMasterImg.Click += new EventHandler(UCBarcodeItem_Click);
        }
        /// <summary>
        /// A non-empty value makes LoadData show the purchase price instead of the retail and
        /// promotion prices.
        /// </summary>
        public string strGoodtype = string.Empty;

        private bool ShowItemImage { get; set; }

        /// <summary>
        /// Set by SetDataSource before LoadData runs, so Selected always reports the item that is
        /// on screen.
        /// </summary>
        public ItemMaster ItemData { get; set; }

        /// <summary>
        /// In purchase-price mode, false shows "**" in place of the amount.
        /// </summary>
        public bool bPermission = false;

        /// <summary>
        /// A null item blanks every text, removes the picture and hides both panels, which leaves
        /// an empty black tile.
        /// </summary>
        private void LoadData(ItemMaster objItem)
        {
            this.BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                // The special price labels appear only when PromDiscPrice differs from
                // RetailPrice. In that case the image layout always shows it, and the text layout
                // hides it when OpenNoShowTPrice is "1".
                if (objItem.PromDiscPrice == objItem.RetailPrice)
                {
                    lblTPrice.Visible = false;
                    LblItemTPriceImg.Visible = false;
                }
                else
                {
                    if (SysConfig.GetInstance().SysINICodeData.OpenNoShowTPrice == "1")
                    {
                        lblTPrice.Visible = false;
                    }
                    else
                    {
                        lblTPrice.Visible = true;
                    }
                    LblItemTPriceImg.Visible = true;
                }

                // The designer draws white text on black, so the colours are reset here, with
                // special prices kept red.
                this.lblLineNo.ForeColor = System.Drawing.Color.Black;
                this.lblLineNos.ForeColor = System.Drawing.Color.Black;
                this.lblItemName.ForeColor = System.Drawing.Color.Black;
                this.lblItemName.TextAlign = ContentAlignment.MiddleCenter;
                this.lblPrice.ForeColor = System.Drawing.Color.Black;
                this.lblTPrice.ForeColor = System.Drawing.Color.Red;
                this.LblItemNameimg.ForeColor = System.Drawing.Color.Black;
                this.LblItemNameimg.TextAlign = ContentAlignment.MiddleLeft;
                this.LblItemPriceImg.ForeColor = System.Drawing.Color.Black;
                this.LblItemTPriceImg.ForeColor = System.Drawing.Color.Red;

                this.lblItemCode.Text = objItem.ItemCode;
                // The text layout shows the line number and the code, for example 3 and "A01"
                // become "3-A01". The image layout shows only "3".
                if (!String.IsNullOrEmpty(objItem.LineNo.ToString()))
                {
                    this.lblLineNo.Text = objItem.LineNo.ToString() + "-" + objItem.ItemCode;
                    this.lblLineNos.Text = objItem.LineNo.ToString();
                }
                // The length test uses ItemName. Names of up to 15 characters are shown whole.
                // Longer ones keep 14 characters plus "..." on primary screens wider than 1366
                // pixels, and only 5 characters with no ellipsis otherwise. In the clothes trade
                // type, ItemNameColorSize is shown instead.
                if (objItem.ItemName.Length <= 15)
                {
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Clothes)
                    {
                        this.lblItemName.Text = objItem.ItemNameColorSize;
                        this.LblItemNameimg.Text = objItem.ItemNameColorSize;
                    }
                    else
                    {
                        this.lblItemName.Text = objItem.ItemName;
                        this.LblItemNameimg.Text = objItem.ItemName;
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Clothes)
                    {
                        if (Screen.PrimaryScreen.Bounds.Width > 1366)
                        {
                            this.lblItemName.Text = objItem.ItemNameColorSize.Substring(0, 14) + "...";
                            this.LblItemNameimg.Text = objItem.ItemNameColorSize.Substring(0, 14) + "...";
                        }
                        else
                        {
                            this.lblItemName.Text = objItem.ItemNameColorSize.Substring(0, 5);
                            this.LblItemNameimg.Text = objItem.ItemNameColorSize.Substring(0, 5);
                        }
                    }
                    else
                    {
                        if (Screen.PrimaryScreen.Bounds.Width > 1366)
                        {
                            this.lblItemName.Text = objItem.ItemName.Substring(0, 14) + "...";
                            this.LblItemNameimg.Text = objItem.ItemName.Substring(0, 14) + "...";
                        }
                        else
                        {
                            this.lblItemName.Text = objItem.ItemName.Substring(0, 5);
                            this.LblItemNameimg.Text = objItem.ItemName.Substring(0, 5);
                        }
                    }
                }

                if(strGoodtype!=null && !string.IsNullOrEmpty(strGoodtype))
                {
                    this.lblPrice.Text = bPermission ? string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, objItem.PurchasePrice.ToString("N2"), objItem.UnitName) : string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, "**", objItem.UnitName);
                    this.lblTPrice.Text = bPermission ? string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, objItem.PurchasePrice.ToString("N2"), objItem.UnitName) : string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, "**", objItem.UnitName);

                    this.LblItemPriceImg.Text = bPermission ? string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, objItem.PurchasePrice.ToString("N2"), objItem.UnitName) : string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, "**", objItem.UnitName);
                    this.LblItemTPriceImg.Text = bPermission ? string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, objItem.PurchasePrice.ToString("N2"), objItem.UnitName) : string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol,"**", objItem.UnitName);
                }
                else
                {
                    // In retail mode the main label shows the price per unit. The special label
                    // shows "(特)" and the promotion price with no unit, for example "(特)¥9.90".
                    this.lblPrice.Text = string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, objItem.RetailPrice.ToString("N2"), objItem.UnitName);
                    this.lblTPrice.Text = "(特)" + string.Format("{0}{1}", SysConfig.GetInstance().paySymbol, objItem.PromDiscPrice.ToString("N2"));

                    this.LblItemPriceImg.Text = string.Format("{0}{1}/{2}", SysConfig.GetInstance().paySymbol, objItem.RetailPrice.ToString("N2"), objItem.UnitName);
                    this.LblItemTPriceImg.Text = "(特)" + string.Format("{0}{1}", SysConfig.GetInstance().paySymbol, objItem.PromDiscPrice.ToString("N2"));
                }
                // The global UIShowItemImage setting decides whether a picture is tried. When a
                // picture is found, the image panel fills the tile. When none is found, or
                // pictures are off, the text panel fills it instead.
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    Image itemImage = GetItemImage(objItem.ImageName, string.Empty, 0, 0,objItem.Id);
                    if (itemImage != null)
                    {
                        picItemImg.SizeMode = PictureBoxSizeMode.StretchImage;
                        picItemImg.Image = itemImage;
                        this.panelItemImg.Dock = DockStyle.Fill;
                        panelItemImg.Visible = true;
                        panelItemNoImg.Visible = false;
                    }
                    else
                    {
                        this.panelItemNoImg.Dock = DockStyle.Fill;
                        panelItemImg.Visible = false;
                        panelItemNoImg.Visible = true;
                    }
                }
                else
                {
                    this.panelItemNoImg.Dock = DockStyle.Fill;
                    panelItemImg.Visible = false;
                    panelItemNoImg.Visible = true;
                }
            }
            else
            {
                lblTPrice.Visible = false;
                LblItemTPriceImg.Visible = false;
                this.lblLineNo.Text = string.Empty;
                this.lblLineNos.Text = string.Empty;
                this.lblItemCode.Text = string.Empty;
                this.lblPrice.Text = string.Empty;
                this.lblTPrice.Text = string.Empty;
                this.lblItemName.Text = string.Empty;
                this.LblItemPriceImg.Text = string.Empty;
                LblItemTPriceImg.Text = string.Empty;
                LblItemNameimg.Text = string.Empty;
                this.picItemImg.Image = null;
            
                this.panelItemImg.Visible = false;
                this.panelItemNoImg.Visible = false;
            }
        }

        /// <summary>
        /// Sets alignments first so that each reuse of the tile starts from the same layout, then
        /// stores the item before LoadData fills the labels.
        /// </summary>
        public void SetDataSource(ItemMaster objItem)
        {
            lblItemName.TextAlign = ContentAlignment.MiddleCenter;
            lblPrice.TextAlign = ContentAlignment.MiddleLeft;
            lblTPrice.TextAlign = ContentAlignment.MiddleLeft;
            lblLineNo.TextAlign = ContentAlignment.TopLeft;
            lblLineNos.TextAlign = ContentAlignment.TopLeft;
            ItemData = objItem;
            LoadData(objItem);           
        }

        /// <summary>
        /// Sender is ignored, because every wired control reports the same selection.
        /// </summary>
        void UCBarcodeItem_Click(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                Selected(this, new SelectBarcodeItemEventArgs() { Item = ItemData,UCBarcodeItem = this });
            }
        }


        /// <summary>
        /// LoadData passes the item's ImageName as itemId and its Id as imgId. The lookup first
        /// matches itemId against each cached entry's ItemId, then tries imgId followed by ".jpg".
        /// The result is null when the cache is null, nothing matches, or decoding fails.
        /// </summary>
        private Image GetItemImage(string itemId, string acType, int height, int width,string imgId)
        {
            try
            {
                Image image = null;
                if (SysConfig.GetInstance().ItemImageList != null)
                {
                    //先按照ID匹配图片
                    var itemImage = SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == itemId);

                    if (itemImage != null)
                    {
                        // The MemoryStream stays open, as Image.FromStream needs its stream for as
                        // long as the image is used.
                        image = Image.FromStream(new System.IO.MemoryStream(itemImage.Imgbyte));
                    }
                    else
                    {
                        string strImgId = imgId + ".jpg";
                        itemImage = SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == strImgId);
                        if (itemImage != null)
                        {
                            image = Image.FromStream(new System.IO.MemoryStream(itemImage.Imgbyte));
                        }
                        else
                        {
                            // A miss is logged only when a non-empty name was looked up.
                            if (!string.IsNullOrEmpty(itemId))
                            {
                                Log.SaveLogByAi("商品表图片为:" + itemId);
                            }
                        }

                    }
                }
                else
                {
                    Log.SaveLogByAi("图片缓存列表为空!");
                }

                return image;
            }
            catch (Exception ex)
            {

                // Any failure, such as bytes that are not a valid image, is logged and the tile
                // falls back to the text layout.
                Log.SaveLogByAi(ex.Message);
            }

            return null;
        }


    }

}
