/*
 * Shows one ItemMaster as a shopping-bag row with a picture, the name, the price per unit and a
 * quantity that the plus and minus icons change. LoadData fills the labels and picks the picture.
 * A null CurrentItem is ignored by RefreshData and by both quantity clicks, so it must be set
 * first. The clicks change CurrentItem.SalesQty in place, so the caller's object sees the new
 * count.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu.UCControl
{
    public partial class UcShoppingBagItem : UserControl
    {

        public UcShoppingBagItem()
        {
            InitializeComponent();
            // CurrentItem is still null here, so this call returns at once, and the designer's
            // sample texts stay until RefreshData runs.
            LoadData(CurrentItem);
        }
        public ItemMaster CurrentItem { get; set; }

        /// <summary>
        ///清空原有销售值
        /// </summary>
        public void EmptyOriginalValue()
        {
            lblItemName.Text = string.Empty;
            lblAmtUnit.Text = string.Empty;
            lblNumber.Text = string.Empty;
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="ItemMaster"></param>
        private void LoadData(ItemMaster ItemMaster)
        {
            if (ItemMaster == null)
            {
                return;
            }
            lblItemName.Text = ItemMaster.ItemName;
            String UnNmae = ItemMaster.UnitName;
            // N2 gives two decimals with group separators, so 1234.5 with unit 瓶 shows
            // "¥1,234.50/瓶".
            string sallesprice = ItemMaster.RetailPrice.ToString("N2");
            lblAmtUnit.Text = string.Format("¥{0}/{1}", sallesprice, UnNmae);
            lblNumber.Text = ItemMaster.SalesQty.ToString();

            #region 加載單品圖片
            // The bytes come from SysConfig's ItemImageList, matched by ItemId against ImageName,
            // and are used only when a file of that name exists in the item image folder. If the
            // cache has no entry, ItemShoppingMax is shown; if the name is empty or the file is
            // missing, a stretched copy of it is shown.
            if (!string.IsNullOrEmpty(ItemMaster.ImageName))
            {
                string strItemImgpath = Utils.GetItemImagePath() + "\\" + ItemMaster.ImageName;
                if (System.IO.File.Exists(strItemImgpath))
                {
                    try
                    {
                        ItemImage ItemImagetemp = SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == ItemMaster.ImageName);
                        if (ItemImagetemp != null)
                        {
                            using (System.IO.MemoryStream m = new System.IO.MemoryStream(ItemImagetemp.Imgbyte))
                            {
                                // Only this cached-image path clears the row's own background
                                // image.
                                this.BackgroundImage = null;
                                using (System.Drawing.Image img = System.Drawing.Image.FromStream(m))
                                {
                                    // The decoded image is copied into a new Bitmap, so the
                                    // picture stays usable after the using blocks dispose the
                                    // stream and the decoded image.
                                    picItemImg.BackgroundImage = new System.Drawing.Bitmap(img);
                                }
                                picItemImg.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                        }
                        else
                        {
                            picItemImg.BackgroundImage = ResourceMain.ItemShoppingMax;
                        }
                    }
                    catch (Exception e)
                    {
                        // Decoding errors are logged and swallowed, and the previous picture
                        // stays.
                        Log.SaveLogByError("自助收银购物袋加载错误" + e);
                    }
                }
                else
                {
                    System.Drawing.Bitmap original = ResourceMain.ItemShoppingMax;
                    System.Drawing.Image newImage = new System.Drawing.Bitmap(original);
                    original.Dispose(); //释放资源
                    picItemImg.BackgroundImage = newImage;
                    picItemImg.BackgroundImageLayout = ImageLayout.Stretch;
                    return;
                }
            }
            else
            {
                System.Drawing.Bitmap original = ResourceMain.ItemShoppingMax;
                System.Drawing.Image newImage = new System.Drawing.Bitmap(original);
                original.Dispose(); //释放资源
                picItemImg.BackgroundImage = newImage;
                picItemImg.BackgroundImageLayout = ImageLayout.Stretch;

            }
            #endregion
        }
      

        public void RefreshData()
        {
            LoadData(CurrentItem);
        }


        private void picAddQty_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null)
            {
                // The label is set here and then again by RefreshData, which also reloads the
                // picture.
                CurrentItem.SalesQty += 1;
                lblNumber.Text = CurrentItem.SalesQty.ToString();
                RefreshData();
            }
        }

        private void picReduceQty_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null)
            {
                // A quantity of 0 is left unchanged, so counting down stops at 0.
                if (CurrentItem.SalesQty == 0)
                {
                    return;
                }
                CurrentItem.SalesQty -= 1;
                lblNumber.Text = CurrentItem.SalesQty.ToString();
                RefreshData();
            }
        }
        public event EventHandler RefreshSalesRow;

        public event EventHandler FocusSalesRow;

        private void UCAutoNewItem_Click_1(object sender, EventArgs e)
        {
            if (FocusSalesRow != null)
            {
                // Raised with this row as the sender and null event data.
                FocusSalesRow(this, null);
            }
        }

        #region 选中事件
        public event SelectAutoItemEventHandler Selected;
        #endregion

    }
}
