/*
 * Shows one item as a clickable tile with its name, a price line, a picture and an optional scale
 * icon. The constructor fixes the fonts, the price mode, the permission flag and the picture flag,
 * and hooks the labels and panels to the shared click handler. LoadData then reads the item and
 * the SysConfig singleton settings to fill the text and pick the picture. The price text is built
 * in stages: first the purchase price or the retail or wholesale price with an optional VIP line,
 * then, for weighed goods with ShownJin on, it is rebuilt from scratch. A click raises Selected
 * with the stored item and the tile itself.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Point-of-sale tile for one item. Call LoadData to fill it; a click anywhere on it raises
    /// Selected with the item.
    /// </summary>
    public class UCItemMid : UserControl
    {
        /// <summary>
        /// Only read when strGoodtype is non-empty. False masks the purchase price as "**".
        /// </summary>
        public bool bPermission;

        private IContainer components = null;
        private Label lblItemName;
        private Label lblPrice;
        private PictureBox picWeight;
        /// <summary>
        /// Outer grid of one row: the first column is a fixed 90 pixels for the picture panel, and
        /// the second takes the remaining width for the text.
        /// </summary>
        private TablePanelEx TableFsItem;
        private Panel PanelImage;
        /// <summary>
        /// Three rows at 65%, 0% and 35% of the height: the name container on top, an empty middle
        /// row, and the price label at the bottom.
        /// </summary>
        private TablePanelEx tableRight;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Read by every LoadData call; when false, the placeholder picture is shown whatever the
        /// item's ImageName holds.
        /// </summary>
        public bool ShowItemImage { get; set; }

        public Image PBackgroundImage { get; set; }

        /// <summary>
        /// Holds whatever the last LoadData call received, including null, and is what Selected
        /// hands to subscribers.
        /// </summary>
        public ItemMaster ItemData { get; set; }

        public event SelectItemEventHandler Selected;

        /// <summary>
        /// Any non-empty value switches the price line from retail or wholesale to purchase price.
        /// </summary>
        public String strGoodtype = string.Empty;


        /// <summary>
        /// FontSize is in points and sets the name font; the price font is derived from it. objtype
        /// and objPermission go into strGoodtype and bPermission, and UCOpacity is stored in
        /// PBackgroundImage.
        /// </summary>
        public UCItemMid(int FontSize, String FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity,string objtype,bool objPermission)
        {
            this.InitializeComponent();
            // Double buffering with redraw on resize keeps the tile from flickering when the grid
            // relayouts.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // LoadData reads these settings rather than taking them as arguments, so they must be
            // in place before the first LoadData call.
            this.ShowItemImage = ShowImage;
            this.PBackgroundImage = UCOpacity;
            this.strGoodtype = objtype;
            this.bPermission = objPermission;
            this.lblItemName.Text = String.Empty;
            this.lblPrice.Text = String.Empty;
            this.BackgroundImage = null;
            lblItemName.Font = new System.Drawing.Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            // The price font is two points smaller, so FontSize must be above 2 or the Font
            // constructor throws.
            lblPrice.Font = new System.Drawing.Font(FontName, FontSize - 2, FontStyle.Bold, GraphicsUnit.Point, 134);


            this.Click += new EventHandler(UcItemClick);
            lblPrice.Click += new EventHandler(UcItemClick);
            lblItemName.Click += new EventHandler(UcItemClick);
            // Windows Forms does not pass a child's click up to its parent, so each child that
            // covers the tile needs its own handler.
            PanelImage.Click += new EventHandler(UcItemClick);

            this.tableRight.Click += new EventHandler(UcItemClick);
            tableLayoutPanel1.Click += new EventHandler(UcItemClick);
            TableFsItem.Click += new EventHandler(UcItemClick);
        }

        /// <summary>
        /// A null item blanks the tile and hides the scale icon. Call again to reuse the tile for
        /// another item.
        /// </summary>
        public void LoadData(ItemMaster objItem)
        {
            // Alignment and border are reset at the start of each call so a reused tile does not
            // keep settings from an earlier item.
            lblPrice.TextAlign = ContentAlignment.TopLeft;
            lblItemName.TextAlign = ContentAlignment.TopLeft;

            this.ItemData = objItem;
            this.BorderStyle = BorderStyle.None;
            if (objItem != null)
            {
                // In the clothes and shoes trade type, the name text also carries colour and size.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.ClothesShoes)
                {
                    this.lblItemName.Text = objItem.ItemNameColorSize;
                }
                else
                {
                    this.lblItemName.Text = objItem.ItemName;
                }

                // The unit suffix is written onto the item object itself, so other code holding
                // the same ItemMaster sees it.
                objItem.UName = "/" + objItem.UnitName;
                // With HideUnitName on, the suffix is blanked, so the price reads as the currency
                // symbol and the amount only.
                if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                {
                    objItem.UName = "";
                }
                if (strGoodtype != null && !String.IsNullOrEmpty(strGoodtype))
                {
                    if (bPermission == true)
                    {
                        // For example, a PurchasePrice of 12.5 with UName "/box" renders as the
                        // pay symbol followed by "12.50/box". N2 also inserts group separators for
                        // the current culture, such as 1234.5 becoming "1,234.50".
                        this.lblPrice.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.PurchasePrice.ToString("N2"), objItem.UName);
                    }
                    else
                    {
                        // Without permission, the amount is replaced by "**" but the unit suffix
                        // is kept.
                        this.lblPrice.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", "**", objItem.UName);
                    }
                }
                else
                {
                    string sretail = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.RetailPrice.ToString("N2"), objItem.UName);
                    string swholesale = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", objItem.WholePrice1.ToString("N2"), objItem.UName);
                    // Both strings are built, and the global sales status picks one: the first
                    // wholesale price in wholesale mode, otherwise the retail price.
                    this.lblPrice.Text = (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale) ? swholesale : sretail;
                    // The VIP price goes on a second line under the main price.
                    string ss = "\r\n" + " (VIP " + string.Format("{0}", objItem.VipPrice1.ToString("N2")) + ")";

                    if (SysConfig.GetInstance().SysINIData.ShowVipPrice)
                    {
                        this.lblPrice.Text += ss;
                    }
                }

                if (ShowItemImage)
                {
                    if (!String.IsNullOrEmpty(objItem.ImageName))
                    {
                        // Until the shared image list has finished loading, the placeholder
                        // picture is shown.
                        if (SysConfig.GetInstance().ImageLoadComplete)
                        {
                            // The list is matched against the item's ImageName, not its own id.
                            ItemImage itemimg = SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == objItem.ImageName);
                            // An item image entry whose byte array is empty falls back to the
                            // placeholder picture, as does no matching entry.
                            if (itemimg != null && itemimg.Imgbyte.Length > 0)
                            {
                                this.BackgroundImage = null;
                                // Image.FromStream needs its stream open for as long as the image
                                // lives, so the image is copied into a new Bitmap. This lets both
                                // the stream and the source image be disposed here.
                                using (MemoryStream img = new MemoryStream(itemimg.Imgbyte))
                                {
                                    using (Image src = Image.FromStream(img))
                                    {
                                        this.PanelImage.BackgroundImage = new Bitmap(src);
                                    }
                                    this.PanelImage.BackgroundImageLayout = ImageLayout.Zoom;
                                }
                                lblPrice.TextAlign = ContentAlignment.TopLeft;
                                lblItemName.TextAlign = ContentAlignment.TopLeft;
                            }
                            else
                            {
                                this.BackgroundImage = null;
                                this.PanelImage.BackgroundImage = ResourceMain.UcMid;
                            }
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            this.PanelImage.BackgroundImage = ResourceMain.UcMid;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = null;
                        this.PanelImage.BackgroundImage = ResourceMain.UcMid;
                        this.PanelImage.BackgroundImageLayout = ImageLayout.Zoom;
                        lblPrice.TextAlign = ContentAlignment.TopLeft;
                        lblItemName.TextAlign = ContentAlignment.TopLeft;
                    }
                }
                else
                {
                    // Turning pictures off still shows the placeholder picture rather than an
                    // empty panel.
                    this.PanelImage.BackgroundImageLayout = ImageLayout.Zoom;
                    this.PanelImage.BackgroundImage = ResourceMain.UcMid;
                }

                // "Z" marks weighed goods, which get the scale icon.
                if (objItem.MeasureFlag.Equals("Z"))
                {
                    this.picWeight.Visible = true;
                    this.picWeight.BackgroundImageLayout = ImageLayout.Zoom;
                    this.picWeight.BackgroundImage = ResourceMain.weigh;

                    // With ShownJin off, the price text from the branches above stays as it is and
                    // only the icon is added.
                    picWeight.BackColor = Color.Transparent;
                    // This block replaces the price text set above, whichever branch produced it.
                    if (DrasaRia.SysConfig.GetInstance().G_uiConfig.ShownJin)
                    {
                        String aa = String.Empty;
                        // A divisor of 1 leaves the prices unchanged for units that are not
                        // kilograms.
                        int div = 1;
                        // A null UnitName takes the same path as the else branch, which yields a
                        // bare "/" as the suffix.
                        if (objItem.UnitName != null)
                        {
                            // Kilogram units are shown per 斤, which is half a kilogram, so each
                            // price is halved. For example, 25.00/kg shows as 12.5/斤.
                            if (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG"))
                            {
                                aa = "/斤";
                                div = 2;
                            }
                            else
                                aa = "/" + objItem.UnitName;
                        }
                        else
                            aa = "/" + objItem.UnitName;

                        // HideUnitName wins here too, blanking even the per-斤 suffix while the
                        // halving still applies.
                        if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
                        {
                            aa = "";
                        }
                        // "0.##" drops trailing zeros, so 20/2 shows "10" instead of the "10.00"
                        // that N2 gives above.
                        string sretail = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", (objItem.RetailPrice / div).ToString("0.##"),aa );
                        string swholesale = string.Format(SysConfig.GetInstance().paySymbol + "{0}{1}", (objItem.WholePrice1 / div).ToString("0.##"), aa );
                        this.lblPrice.Text = (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale) ? swholesale : sretail;
                        // The VIP line here has no parentheses. For example, a VipPrice1 of 30 on
                        // a kilogram item adds "VIP 15" on a new line.
                        string ss = " \r\nVIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("0.##")) + " ";
                       
                    
                        if (SysConfig.GetInstance().SysINIData.ShowVipPrice)
                        {
                            this.lblPrice.Text += ss;
                        }
                    }
                }
                else
                {
                    this.picWeight.Visible = false;
                }
            }
            else
            {
                // The null branch clears the picture to null rather than to the placeholder,
                // leaving the tile visually empty apart from its back colour.
                this.lblItemName.Text = String.Empty;
                this.lblPrice.Text = String.Empty;
                this.BackgroundImage = null;
                this.PanelImage.BackgroundImage = null;
                this.picWeight.Visible = false;
            }
        }

        /// <summary>
        /// Without a subscriber the click does nothing. Item is null if the last LoadData call got
        /// null.
        /// </summary>
        private void UcItemClick(Object sender, EventArgs e)
        {
            // The delegate is copied nowhere before the call, so the check and the call both read
            // the field at click time.
            if (this.Selected != null)
            {
                SelectItemEventArgs eventArgs = new SelectItemEventArgs();
                eventArgs.Item = this.ItemData;
                // Passing the tile lets a subscriber act on the exact tile clicked, for example to
                // change its border, without searching the grid.
                eventArgs.ItemMid = this;
                this.Selected(this, eventArgs);
            }
        }

        /// <summary>
        /// Only the components container is disposed here; child controls are disposed through the
        /// base UserControl.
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
        /// Builds the fixed layout: a 260 by 90 tile with the picture column on the left and the
        /// name and price stacked on the right. The fonts set here are replaced by the constructor
        /// right after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.TableFsItem = new DrasaRia.TControl.TablePanelEx();
            this.PanelImage = new System.Windows.Forms.Panel();
            this.picWeight = new System.Windows.Forms.PictureBox();
            this.tableRight = new DrasaRia.TControl.TablePanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TableFsItem.SuspendLayout();
            this.PanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).BeginInit();
            this.tableRight.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItemName
            // 
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemName.Location = new System.Drawing.Point(0, 2);
            this.lblItemName.Margin = new System.Windows.Forms.Padding(0, 2, 1, 1);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(169, 55);
            this.lblItemName.TabIndex = 3;
            this.lblItemName.Text = "ItemName";
            this.lblItemName.UseMnemonic = false;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(0, 58);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(169, 31);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "Price";
            // 
            // TableFsItem
            // 
            this.TableFsItem.BackColor = System.Drawing.Color.Transparent;
            this.TableFsItem.BorderColor = System.Drawing.Color.Transparent;
            this.TableFsItem.ColumnCount = 2;
            this.TableFsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TableFsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableFsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableFsItem.Controls.Add(this.PanelImage, 0, 0);
            this.TableFsItem.Controls.Add(this.tableRight, 1, 0);
            this.TableFsItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableFsItem.Location = new System.Drawing.Point(0, 0);
            this.TableFsItem.Margin = new System.Windows.Forms.Padding(0);
            this.TableFsItem.Name = "TableFsItem";
            this.TableFsItem.RowCount = 1;
            this.TableFsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableFsItem.Size = new System.Drawing.Size(260, 90);
            this.TableFsItem.TabIndex = 5;
            // 
            // PanelImage
            // 
            this.PanelImage.BackColor = System.Drawing.Color.Transparent;
            this.PanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PanelImage.Controls.Add(this.picWeight);
            this.PanelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelImage.Location = new System.Drawing.Point(1, 1);
            this.PanelImage.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.PanelImage.Name = "PanelImage";
            this.PanelImage.Size = new System.Drawing.Size(89, 88);
            this.PanelImage.TabIndex = 0;
            // 
            // picWeight
            // 
            this.picWeight.Location = new System.Drawing.Point(0, 0);
            this.picWeight.Margin = new System.Windows.Forms.Padding(0);
            this.picWeight.Name = "picWeight";
            this.picWeight.Size = new System.Drawing.Size(24, 24);
            this.picWeight.TabIndex = 4;
            this.picWeight.TabStop = false;
            // 
            // tableRight
            // 
            this.tableRight.BorderColor = System.Drawing.Color.Transparent;
            this.tableRight.ColumnCount = 1;
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRight.Controls.Add(this.lblPrice, 0, 2);
            this.tableRight.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableRight.Location = new System.Drawing.Point(90, 0);
            this.tableRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableRight.Name = "tableRight";
            this.tableRight.RowCount = 3;
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableRight.Size = new System.Drawing.Size(170, 90);
            this.tableRight.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblItemName, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(170, 58);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // UCItemMid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.TableFsItem);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCItemMid";
            this.Size = new System.Drawing.Size(260, 90);
            this.Click += new System.EventHandler(this.UcItemClick);
            this.TableFsItem.ResumeLayout(false);
            this.PanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).EndInit();
            this.tableRight.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
