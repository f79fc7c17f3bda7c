/*
 * Shows one product as a clickable tile: its name, its price with the pay symbol and an optional
 * unit, an optional VIP price row, a picture and a weigh icon. The constructor fixes fonts and the
 * VIP row height once and wires clicks from the child areas to one handler. LoadData then fills
 * the tile from an ItemSpuMaster, reading display switches and cached image bytes from the
 * SysConfig singleton. Any wired click raises SelectedSpuItem carrying the stored item and this
 * tile, so the control can be reused by calling LoadData again.
 */
using DrasaRia;
using DrasaRia.ItemManage.Entity;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace DrasaRia.MainMenu
{
    public partial class UCMsItemMid : UserControl, IUCMsItem
    {
        /// <summary>
        /// Copied from the constructor's ShowImage argument; LoadData uses it to choose between
        /// looking up the item's own picture and the default picture or none.
        /// </summary>
        public bool ShowItemImage { get; set; }
        public Image PBackgroundImage { get; set; }
        public bool IsInit { get; set; }

        /// <summary>
        /// Set by LoadData before its null check, so loading null also clears it; this is the item
        /// sent with SelectedSpuItem.
        /// </summary>
        public ItemSpuMaster ItemData { get; set; }

        /// <summary>
        /// Gives a container direct access to the outer two-column layout (fixed 90 px image
        /// column, remaining width for text).
        /// </summary>
        public TableLayoutPanel TableMsMidPanel
        {
            get { return tableMsItem; }
        }

        /// <summary>
        /// Font sizes are taken from FontSize in points: name at FontSize, price two points
        /// smaller, VIP price four smaller, so 12 gives 12, 10 and 8; FontSize must be above 4
        /// because Font rejects sizes of zero or less.
        /// </summary>
        public UCMsItemMid(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity)
        {
            InitializeComponent();

            // The VIP row is switched between an absolute 20 px and 0 px, replacing the designer's
            // percentage style, so the name row takes the freed space when VIP prices are off.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.ShowVipPrice == true)
            {
                lblVipPrice.Visible = true;
                tableLayoutPanel1.RowStyles[1] = new RowStyle(SizeType.Absolute, 20);
            }
            else
            {
                lblVipPrice.Visible = false;
                tableLayoutPanel1.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
            }

            this.ShowItemImage = ShowImage;
            this.PBackgroundImage = UCOpacity;
            // Clears the designer's placeholder texts so a tile shows nothing until LoadData runs.
            lblSpuName.Text = string.Empty;
            lblPrice.Text = string.Empty;
            lblVipPrice.Text = string.Empty;
            this.BackgroundImage = null;

            lblSpuName.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblPrice.Font = new Font(FontName, FontSize - 2, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblVipPrice.Font = new Font(FontName, FontSize - 4, FontStyle.Bold, GraphicsUnit.Point, 134);

            // Child labels and panels take their own clicks, so each is wired to the same handler
            // as the control's Click to make the whole tile selectable.
            lblPrice.Click += new EventHandler(UCMsItemClick);
            lblVipPrice.Click += new EventHandler(UCMsItemClick);
            lblSpuName.Click += new EventHandler(UCMsItemClick);
            PanelImage.Click += new EventHandler(UCMsItemClick);
            tableRight.Click += new EventHandler(UCMsItemClick);
        }
        /// <summary>
        /// Raised on each wired click with the current ItemData and this tile.
        /// </summary>
        public event EventHandler<SelectSpuIemsEventArgs> SelectedSpuItem;

        /// <summary>
        /// 商品信息加载到UI
        /// </summary>
        /// <param name="objItem"></param>
        public void LoadData(ItemSpuMaster objItem)
        {
            // Alignment is reset on every call because an earlier item with an image may have left
            // the price top-aligned.
            lblPrice.TextAlign = ContentAlignment.MiddleLeft;
            lblSpuName.TextAlign = ContentAlignment.MiddleLeft;

            ItemData = objItem;
            this.BorderStyle = BorderStyle.None;

            if (objItem != null)
            {
                //显示画面超出的商品名称
                string itemName = objItem.SpuName;
                // Names longer than UIItemQty characters are cut to that length; with a limit of
                // 8, "ABCDEFGHIJ" shows as " ABCDEFGH" with the leading space added below.
                if (itemName.Length > DrasaRia.SysConfig.GetInstance().G_uiConfig.UIItemQty)
                {
                    itemName = itemName.Substring(0, DrasaRia.SysConfig.GetInstance().G_uiConfig.UIItemQty);
                }
                lblSpuName.Text = " " + itemName;

                //unit
                if (DrasaRia.SysConfig.GetInstance().G_uiConfig.HideUnitName)
                {
                    // The "0.###" format drops trailing zeros and keeps at most three decimals, so
                    // 12.50 shows as 12.5 and 3 as 3.
                    lblPrice.Text = string.Format(" " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0:0.###}", objItem.RetailPrice);
                }
                else
                {
                    lblPrice.Text = string.Format(" " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0:0.###} {1}", objItem.RetailPrice, objItem.UnitName);
                }

                //VIP Price
                lblVipPrice.Text = " " + "VIP" + " " + string.Format("{0}", objItem.VipPrice1.ToString("N2")) + " ";

                //加载商品图片
                if (ShowItemImage == true)
                {
                    lblSpuName.Text = " " + itemName;
                    //判断图片是否加载完成,未加载完成则加载默认
                    if (DrasaRia.SysConfig.GetInstance().ImageLoadComplete)
                    {
                        if (!string.IsNullOrEmpty(objItem.ImageName))
                        {
                            //获取matid =imagename
                            var data = DrasaRia.SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == objItem.ImageName);
                            // The item's ImageName is matched against ItemId in the cached image
                            // list; the first match wins.
                            if (data != null)
                            {
                                this.BackgroundImage = null;
                                // Any failure while decoding is swallowed, leaving the panel with
                                // whatever background it had before.
                                try
                                {
                                    using (MemoryStream ms = new MemoryStream(data.Imgbyte))
                                    {
                                        using (Image img = System.Drawing.Image.FromStream(ms))
                                        {
                                            // Copying into a new Bitmap lets the stream and
                                            // decoded image be disposed, since an Image from
                                            // FromStream needs its stream kept open.
                                            PanelImage.BackgroundImage = new Bitmap(img);
                                        }
                                        PanelImage.BackgroundImageLayout = ImageLayout.Stretch;
                                    }
                                }
                                catch { }

                                // Only a found item picture top-aligns the price; every fallback
                                // branch keeps it centred.
                                lblPrice.TextAlign = ContentAlignment.TopLeft;
                                lblSpuName.TextAlign = ContentAlignment.MiddleLeft;
                            }
                            else
                            {
                                this.BackgroundImage = null;
                                //默认背景图片
                                PanelImage.BackgroundImage = ResourceMain.UcMid;
                                lblPrice.TextAlign = ContentAlignment.MiddleLeft;
                                lblSpuName.TextAlign = ContentAlignment.MiddleLeft;
                            }
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            //默认背景图片
                            PanelImage.BackgroundImage = ResourceMain.UcMid;
                            lblPrice.TextAlign = ContentAlignment.MiddleLeft;
                            lblSpuName.TextAlign = ContentAlignment.MiddleLeft;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = null;
                        //默认背景图片
                        PanelImage.BackgroundImage = ResourceMain.UcMid;
                        lblPrice.TextAlign = ContentAlignment.MiddleLeft;
                        lblSpuName.TextAlign = ContentAlignment.MiddleLeft;

                    }
                }
                else
                {
                    //显示图片方式
                    PanelImage.BackgroundImageLayout = ImageLayout.Stretch;
                    // With item images off, the default picture is still shown unless
                    // HideDefaultImg is set.
                    PanelImage.BackgroundImage = DrasaRia.SysConfig.GetInstance().G_uiConfig.HideDefaultImg == true ? null : ResourceMain.UcMid;
                }

                // A MeasureFlag of "Z" marks an item sold by weight and shows the weigh icon over
                // the picture corner.
                if (objItem.MeasureFlag.Equals("Z"))//称重
                {
                    picWeight.Visible = true;
                    picWeight.BackgroundImageLayout = ImageLayout.Stretch;
                    picWeight.BackgroundImage = ResourceMain.weigh;
                    picWeight.BackColor = Color.Transparent;
                }
                else
                {
                    picWeight.Visible = false;
                }
            }
            else
            {
                // A null item blanks every label and picture.
                lblSpuName.Text = string.Empty;
                lblPrice.Text = string.Empty;
                lblVipPrice.Text = string.Empty;
                this.BackgroundImage = null;

                PanelImage.BackgroundImage = null;
                picWeight.Visible = false;
            }
        }

        /// <summary>
        /// Shared by all wired clicks; the original sender is passed on, and nothing is raised when
        /// no handler is attached.
        /// </summary>
        private void UCMsItemClick(object sender, EventArgs e)
        {
            if (SelectedSpuItem != null)
            {
                this.SelectedSpuItem(sender, new SelectSpuIemsEventArgs()
                {
                    Item = this.ItemData,
                    UCItem = this
                });
            }

        }
    }
}
