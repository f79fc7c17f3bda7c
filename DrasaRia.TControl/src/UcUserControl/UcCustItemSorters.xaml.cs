/*
 * Displays one sorting line item as a selectable tile. LoadData stores the SortingItemComMaster
 * and fills the line number, name and quantity fields from it. RefreshData repaints the same
 * fields from the stored object after it has changed. Clicking the tile raises Selected with the
 * item and the control itself. CurrentThis and CloseCurrentThis switch the tile between its
 * highlighted and normal colours.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl.ControlEventArgs;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// UcCustItemSorters.xaml 的交互逻辑
    /// </summary>
    public partial class UcCustItemSorters : UserControl
    {
        #region Public
        //当UC被选中
        public event SelectCustItemEventHandler Selected;
        //当前商品的信息
        public SortingItemComMaster CurrentItemInfo { get; set; }
        #endregion

        public UcCustItemSorters()
        {
            InitializeComponent();
        }

        #region LoadData

        /// <summary>
        /// Stores the item and then fills every field from the argument, so a null argument throws
        /// on the line-number read after CurrentItemInfo has already been set.
        /// </summary>
        public void LoadData(SortingItemComMaster ItemInfo)
        {
            this.CurrentItemInfo = ItemInfo;
            this.txtLinNo.Text = ItemInfo.LinNo + "";
            this.txtItemName.Text = ItemInfo.itemName;
            // Shows outQty over salesQty as whole numbers, and a null quantity counts as 0: outQty
            // null and salesQty 12 display "0/12".
            this.txtOutQty.Text = Convert.ToInt32(ItemInfo.outQty ?? 0) + "/" + Convert.ToInt32(ItemInfo.salesQty ?? 0);
            // Measure flag "Z" reveals the Z badge and moves the name 5 units to the right; any
            // other value, including null, hides the badge.
            if (CurrentItemInfo.measureFlag == "Z")
            {
                this.BorderItemMeegTypeZ.Visibility = Visibility.Visible;
                this.txtItemName.Margin = new Thickness(5, 0, 0, 0);
            }
            else
            {
                this.BorderItemMeegTypeZ.Visibility = Visibility.Hidden;
            }
            // Only the exact string "1" counts as completed; null, "0" or any other value hides
            // the completed image.
            if (ItemInfo.isCompleteSorting == "1")
            {
                this.imgIsOrderfulfillment.Visibility = Visibility.Visible;
            }
            else
            {
                this.imgIsOrderfulfillment.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Does nothing until LoadData has stored an item. After that it repeats LoadData's
            // field logic on the stored object, so changes made to that object since loading show
            // on screen.
            if (this.CurrentItemInfo != null)
            {
                this.txtLinNo.Text = this.CurrentItemInfo.LinNo + "";
                this.txtItemName.Text = CurrentItemInfo.itemName;
                this.txtOutQty.Text = Convert.ToInt32(CurrentItemInfo.outQty ?? 0) + "/" + Convert.ToInt32(CurrentItemInfo.salesQty ?? 0);
                if (CurrentItemInfo.measureFlag == "Z")
                {
                    this.BorderItemMeegTypeZ.Visibility = Visibility.Visible;
                    this.txtItemName.Margin = new Thickness(5, 0, 0, 0);
                }
                else
                {
                    this.BorderItemMeegTypeZ.Visibility = Visibility.Hidden;
                }
                if (CurrentItemInfo.isCompleteSorting == "1")
                {
                    this.imgIsOrderfulfillment.Visibility = Visibility.Visible;
                }
                else
                {
                    this.imgIsOrderfulfillment.Visibility = Visibility.Hidden;
                }
            }
        }

        private void BtnCustAll_Click(object sender, RoutedEventArgs e)
        {
            // The event fires only when a handler is attached. The args carry the stored item,
            // which is null if LoadData never ran, and this tile.
            if (this.Selected != null)
            {
                this.Selected(this, new SelectCustItemEventArgs() { ItemInfo = CurrentItemInfo, UCCustItem = this });
            }
        }
        #endregion

        #region 点击的样式
        /// <summary>
        /// 当前选中的UC
        /// </summary>
        public void CurrentThis()
        {
            // Selected look: a green (44,187,121) background with white text, and the Z badge
            // inverted to a white fill with green lettering.
            System.Windows.Media.Brush brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(44, 187, 121));
            this.BodyBorder.Background = brush;
            this.txtLinNo.Foreground = System.Windows.Media.Brushes.White;
            this.txtItemName.Foreground = System.Windows.Media.Brushes.White;
            this.txtOutQty.Foreground = System.Windows.Media.Brushes.White;

            brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
            this.BorderItemMeegTypeZ.Background = brush;
            this.BorderItemMeegTypeZ.BorderBrush = brush;
            brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(44, 187, 121));
            this.txtItemMeegTypeZ.Foreground = brush;

            // The selected state uses NoSelectOK.png and the unselected state uses SelectOK.png.
            // CurrentThis and CloseCurrentThis set exactly the same properties, so each fully
            // undoes the other.
            this.imgIsOrderfulfillment.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"/DrasaRia.AllLibrary;component/MainSortersResources/NoSelectOK.png", System.UriKind.Relative));
        }

        /// <summary>
        /// 当前UC恢复为未选中样式
        /// </summary>
        public void CloseCurrentThis()
        {
            // Unselected look: a white background, grey (171,171,171) text, and the Z badge back
            // to a green fill with white lettering.
            System.Windows.Media.Brush brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
            this.BodyBorder.Background = brush;

            brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(171, 171, 171));
            this.txtLinNo.Foreground = brush;
            this.txtItemName.Foreground = brush;
            this.txtOutQty.Foreground = brush;

            brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(44, 187, 121));
            this.BorderItemMeegTypeZ.Background = brush;
            this.BorderItemMeegTypeZ.BorderBrush = brush;
            brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
            this.txtItemMeegTypeZ.Foreground = brush;

            this.imgIsOrderfulfillment.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"/DrasaRia.AllLibrary;component/MainSortersResources/SelectOK.png", System.UriKind.Relative));
        }
        #endregion
    }
}
