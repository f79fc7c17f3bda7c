/*
 * Displays one customer in the sorting list as a selectable tile with line number, customer code,
 * name, sales time and a completed mark. LoadData stores the SortingCustComMaster and fills the
 * fields, and RefreshData redraws them from the stored object. A click raises Selected with the
 * customer and the tile. CurrentThis and CloseCurrentThis switch the tile between its highlighted
 * and normal colours.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl.ControlEventArgs;
using System.Windows;
using System.Windows.Controls;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// UcCustSorters.xaml 的交互逻辑
    /// </summary>
    public partial class UcCustSorters : UserControl
    {
        #region Public
        //当UC被选中
        public event ControlEventArgs.SelectCustEventHandler Selected;
        //当前客户的信息
        public SortingCustComMaster CurrentCust { get; set; }
        #endregion


        public UcCustSorters()
        {
            InitializeComponent();
        }

        #region LoadData

        /// <summary>
        /// Stores the customer first and then reads every field from the argument, so a null
        /// argument throws on the line-number read after CurrentCust has already been set.
        /// </summary>
        public void LoadData(SortingCustComMaster CustInfo)
        {
            this.CurrentCust = CustInfo;
            this.txtLinNo.Text = CustInfo.LinNo + "";
            this.txtCustCode.Text = CustInfo.custCode;
            this.txtCustName.Text = CustInfo.custName;
            // The sales time is shown as the raw string held in the entity, with no formatting
            // applied here.
            this.txtCustSortersTime.Text = CustInfo.salesTime;
            // Only the string "1" marks the customer as complete; anything else, including null,
            // hides the mark.
            if (CustInfo.isCompleteSorting == "1")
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
            // Skipped when no customer has been loaded. Otherwise it re-reads the stored object,
            // so changes made to it since LoadData become visible.
            if (this.CurrentCust != null)
            {
                this.txtLinNo.Text = CurrentCust.LinNo + "";
                this.txtCustCode.Text = CurrentCust.custCode;
                this.txtCustName.Text = CurrentCust.custName;
                this.txtCustSortersTime.Text = CurrentCust.salesTime;
                if (CurrentCust.isCompleteSorting == "1")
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
            // Raised only if a handler is attached; Cust is null when LoadData was never called.
            if (this.Selected != null)
            {
                this.Selected(this, new ControlEventArgs.SelectCustEventArgs() { Cust = CurrentCust, UCCust = this });
            }
        }
        #endregion
        #region 点击的样式

        /// <summary>
        /// 当前选中的UC
        /// </summary>
        public void CurrentThis()
        {
            // Highlight: a green background with white text on all four fields, and the completion
            // icon switched to NoSelectOK.png.
            System.Windows.Media.Brush brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(44, 187, 121));
            this.BodyBorder.Background = brush;
            this.txtLinNo.Foreground = System.Windows.Media.Brushes.White;
            this.txtCustCode.Foreground = System.Windows.Media.Brushes.White;
            this.txtCustName.Foreground = System.Windows.Media.Brushes.White;
            this.txtCustSortersTime.Foreground = System.Windows.Media.Brushes.White;
            this.imgIsOrderfulfillment.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"/DrasaRia.AllLibrary;component/MainSortersResources/NoSelectOK.png", System.UriKind.Relative));
        }

        /// <summary>
        /// 当前UC恢复为未选中样式
        /// </summary>
        public void CloseCurrentThis()
        {
            // Normal look: a white background, grey text for number, code and time, and the
            // customer name in black; SelectOK.png is restored.
            System.Windows.Media.Brush brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
            this.BodyBorder.Background = brush;

            brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(171, 171, 171));
            this.txtLinNo.Foreground = brush;
            this.txtCustCode.Foreground = brush;

            this.txtCustSortersTime.Foreground = brush;

            this.txtCustName.Foreground = System.Windows.Media.Brushes.Black;

            this.imgIsOrderfulfillment.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"/DrasaRia.AllLibrary;component/MainSortersResources/SelectOK.png", System.UriKind.Relative));
        }
        #endregion
    }
}
