/*
 * Draws one progress block for a sorting summary: a shortened item name plus a horizontal bar
 * split into four coloured segments. The constructor only stores the summary and show type.
 * LoadData runs from the Loaded handler, and in show type "1" it sizes each segment in proportion
 * to its count. Any other show type hides the numbers and fills the bar with a single segment that
 * reflects whether anything is still unsold.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// 进度区块
    /// </summary>
    public partial class UcSorterslProgressBar : UserControl
    {
        /// <summary>
        /// 分拣汇总信息
        /// </summary>
        public SortingSummaryItem CurrentSortingSummary { get; set; }

        /// <summary>
        /// 展示类型
        /// </summary>
        public string ShowType { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="SortingSummary">分拣汇总信息</param>
        /// <param name="strShowType">展示类型</param>
        public UcSorterslProgressBar(SortingSummaryItem SortingSummary,string strShowType)
        {
            InitializeComponent();
            this.CurrentSortingSummary = SortingSummary;
            this.ShowType = strShowType;
        }

        /// <summary>
        /// 进度区块初始化
        /// </summary>
        /// <param name="sortingSummary">分拣汇总信息</param>
        public void LoadData(SortingSummaryItem sortingSummary)
        {
            if (sortingSummary != null)
            {
                // Names longer than four characters are cut to their first four characters plus
                // "...", so a six-character name shows as four characters followed by the dots.
                if (sortingSummary.itemName.Length > 4)
                {
                    this.txtName.Text = sortingSummary.itemName.Substring(0, 4) + "...";
                }
                else
                {
                    this.txtName.Text = sortingSummary.itemName;
                }
                // Show type "1" displays the counts and proportional widths; every other value
                // takes the simplified branch below.
                if (this.ShowType=="1")
                {
                    this.txtNoSalesSoringNum.Text = sortingSummary.noSalesSoringNum + "";
                    this.txtSalesSoringStockoutNum.Text = sortingSummary.salesSoringStockoutNum + "";
                    this.txtSalesSoringNum.Text = sortingSummary.salesSoringNum + "";
                    this.txtNoSalesSoredNum.Text = sortingSummary.noSalesSoredNum + "";
                    this.txtTotalSalesSoringNum.Text = sortingSummary.totalSalesSoringNum + "";
                    int palWidth = (int)PalProgressBarBody.ActualWidth;

                    int totalNum = Convert.ToInt32(sortingSummary.totalSalesSoringNum);
                    // Width per unit uses integer division, and a zero total yields 0 so nothing
                    // is divided by zero. For example, a 300 px body with a total of 7 gives 42 px
                    // per unit.
                    int AvailabWith = totalNum == 0 ? 0 : palWidth / totalNum;

                    //未销售已后处理
                    int NoSalesSoringNumAvailabWith = AvailabWith * Convert.ToInt32(sortingSummary.noSalesSoringNum);
                    this.PalNoSalesSoringNum.Width = NoSalesSoringNumAvailabWith;

                    // palWidth now holds the space still unused, so the last segment can take
                    // whatever is left.
                    palWidth = (palWidth - NoSalesSoringNumAvailabWith);
                    //销售缺货
                    int SalesSoringStockoutNumAvailabWith = AvailabWith * Convert.ToInt32(sortingSummary.salesSoringStockoutNum);
                    this.PalSalesSoringStockoutNum.Width = SalesSoringStockoutNumAvailabWith;

                    palWidth = (palWidth - SalesSoringStockoutNumAvailabWith);

                    //销售已后处理
                    int SalesSoringNumAvailabWith = AvailabWith * Convert.ToInt32(sortingSummary.salesSoringNum);
                    this.PalSalesSoringNum.Width = SalesSoringNumAvailabWith;

                    palWidth = (palWidth - SalesSoringNumAvailabWith);


                    // The last segment takes the remainder, including the pixels lost to integer
                    // division. With 300 px, a total of 7 and counts 2, 1 and 3, the first three
                    // get 84, 42 and 126 px, leaving 48 px here. When the total is 0, this segment
                    // gets the whole width.
                    this.PalNoSalesSoredNum.Width = palWidth;
                }
                else
                {
                    this.txtNoSalesSoringNum.Visibility = Visibility.Hidden;
                    this.txtSalesSoringStockoutNum.Visibility = Visibility.Hidden;
                    this.txtSalesSoringNum.Visibility = Visibility.Hidden;
                    this.txtNoSalesSoredNum.Visibility = Visibility.Hidden;
                    this.txtTotalSalesSoringNum.Visibility = Visibility.Hidden;

                    // All widths are reset first, so only one segment ends up visible.
                    this.PalNoSalesSoringNum.Width = 0;
                    this.PalSalesSoringStockoutNum.Width = 0;
                    this.PalSalesSoringNum.Width = 0;
                    this.PalNoSalesSoredNum.Width = 0;
                    int palWidth = (int)PalProgressBarBody.ActualWidth;
                    // If both unsold counts sum to zero, the whole bar goes to the sold segment;
                    // otherwise it goes entirely to the not-sold-sorted segment.
                    if ((sortingSummary.noSalesSoredNum + sortingSummary.noSalesSoringNum) == 0)
                    {
                        this.PalSalesSoringNum.Width = palWidth;
                        this.PalNoSalesSoredNum.Width = 0;
                    }
                    else
                    {
                        this.PalNoSalesSoredNum.Width = palWidth;
                        this.PalSalesSoringNum.Width = 0;
                    }
                }
            }
        }
        /// <summary>
        /// The data is applied on Loaded rather than in the constructor because ActualWidth is only
        /// measured after layout; earlier it is 0 and every segment would get zero width.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
                LoadData(this.CurrentSortingSummary);
        }
    }
}
