/*
 * Main sorting dashboard window: it lists the company's stores, keeps a date range, and shows
 * sorting progress for the chosen store, either per item (ShowType "1") or per order (ShowType
 * "0"). Window_Loaded loads hardware settings and the store list, sets default dates, then draws
 * the first summary. Changing the store, either date, the search button or the item/order toggle
 * all funnel into IsSuccessSettingDate or GetShowLoadSortingDetailInfo. Those query the sorting
 * summary API and rebuild the ring and bar progress panels. Starting sorting hides this window
 * behind a modal sorting window and copies its date range back afterwards.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TControl.UcUserControl;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace DrasaRia.MainMenu.MainForm
{
    /// <summary>
    /// WinMain.xaml 的交互逻辑
    /// </summary>
    public partial class WinMain : Window
    {
        #region 变量
        /// <summary>
        /// 仓库List
        /// </summary>
        public List<SortingCompMaster> CompList { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        public string GetCompCode => APICommonData.GetInstance().loginToken.sysCompany.compCode;

        /// <summary>
        /// 1：商品 0：订单
        /// </summary>
        public string ShowType = "1";
        #endregion

        #region 构造函数
        public WinMain()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件

        private void BtnAllSetting_Click(object sender, RoutedEventArgs e)
        {
            // Opened modelessly with Show, so this window stays visible and interactive while the
            // settings window is open.
            WinSetMeun win = new WinSetMeun();
            win.Show();
        }

        /// <summary>
        /// 开始分拣
        /// </summary>
        private void BtnStartSorters_Click(object sender, RoutedEventArgs e)
        {
            // The placeholder entry added in Window_Loaded when no stores load has an empty key,
            // which is why an empty id is rejected below.
            string id = cmdStoreList.SelectedValue.ToString();
            if (string.IsNullOrEmpty(id))
            {
                DrasaRiaMessageBox.ShowMsg("请选择仓库！");
                return;
            }
            else
            {
                // The handlers are detached so the dates written back at 81–82 don't each trigger
                // IsSuccessSettingDate and a separate API refresh; a single refresh runs at 95
                // instead.
                PickerStateDate.SelectedDateChanged -= new EventHandler<SelectionChangedEventArgs>(PickerStateDate_SelectedDateChanged);
                PickerEndDate.SelectedDateChanged -= new EventHandler<SelectionChangedEventArgs>(PickerEndDate_SelectedDateChanged);
                if (ShowType == "0")
                {
                    // Order mode. The window is shown with ShowDialog, so execution pauses here
                    // until it closes; this window is hidden for that time.
                    WinMainSorters win = new WinMainSorters(id, Convert.ToDateTime(PickerStateDate.SelectedDate), Convert.ToDateTime(PickerEndDate.SelectedDate));
                    Hide();
                    win.ShowDialog();
                    // The sorting window's chosen range replaces this window's range, keeping the
                    // two in step when the user returns.
                    PickerStateDate.SelectedDate = Convert.ToDateTime(win.GetStartDate);
                    PickerEndDate.SelectedDate = Convert.ToDateTime(win.GetEndDate);
                }
                else
                {
                    // Item mode, used for any ShowType other than "0".
                    WinMainItemSorters win = new WinMainItemSorters(id, Convert.ToDateTime(PickerStateDate.SelectedDate), Convert.ToDateTime(PickerEndDate.SelectedDate));
                    Hide();
                    win.ShowDialog();
                    PickerStateDate.SelectedDate = Convert.ToDateTime(win.GetStartDate);
                    PickerEndDate.SelectedDate = Convert.ToDateTime(win.GetEndDate);
                }
                PickerStateDate.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(PickerStateDate_SelectedDateChanged);
                PickerEndDate.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(PickerEndDate_SelectedDateChanged);
                // Shown again only after handlers are restored, then one validation and refresh
                // pass runs with the returned dates.
                Show();
                IsSuccessSettingDate();
            }

        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs first so SysConfig holds a hardware configuration before anything else on this
            // window loads.
            InitSysParam();
            string comp = APICommonData.GetInstance().loginToken.sysCompany.compCode;
            ResultModel<APIResultModel> apimodel = new ResultModel<APIResultModel>();
            // The same company code is sent as both parentCompCode and compCode, with the
            // remaining filters fixed.
            string data = string.Format("parentCompCode={0}&compCode={1}&disabled=0&storeType=1&pickType=0", comp, comp);
            apimodel = APISortersBLL.GetByCompCodeList(data);
            if (apimodel.IsSuccess)
            {
                if (apimodel.Data != null && !string.IsNullOrEmpty(apimodel.Data.data))
                {
                    JsonFile<List<SortingCompMaster>> entity = new JsonFile<List<SortingCompMaster>>();
                    // The data field is a JSON string that is deserialized into a store list.
                    List<SortingCompMaster> subRelList = entity.GetInstanceByStr(apimodel.Data.data).ToList<SortingCompMaster>();
                    if (subRelList != null && subRelList.Count > 0)
                    {
                        // Assigned only when at least one store came back, so CompList stays null
                        // otherwise and the placeholder branch below runs.
                        CompList = subRelList;
                    }
                }
            }
            if (CompList != null && CompList.Count > 0)
            {
                List<DictionaryEntry> list = new List<DictionaryEntry>();
                foreach (SortingCompMaster item in CompList)
                {
                    // Each entry pairs a store id (Key, used as SelectedValue) with its display
                    // name (Value).
                    list.Add(new DictionaryEntry(item.id, item.storeName));
                }
                cmdStoreList.ItemsSource = list;
                //下拉框显示内容
                cmdStoreList.DisplayMemberPath = "Value";
                //下拉框赋值内容
                cmdStoreList.SelectedValuePath = "Key";
                cmdStoreList.SelectedIndex = 0;
            }
            else
            {
                List<DictionaryEntry> list = new List<DictionaryEntry>();
                // Placeholder with an empty key, so the combo box always has one selectable item
                // and BtnStartSorters_Click can detect that no store is available.
                list.Add(new DictionaryEntry("", "无"));
                cmdStoreList.ItemsSource = list;
                //下拉框显示内容
                cmdStoreList.DisplayMemberPath = "Value";
                //下拉框赋值内容
                cmdStoreList.SelectedValuePath = "Key";
                cmdStoreList.SelectedIndex = 0;
            }
            // Detached while the defaults are set so the date handlers don't fire validation
            // twice; the summary is loaded once, explicitly, at 152.
            PickerStateDate.SelectedDateChanged -= new EventHandler<SelectionChangedEventArgs>(PickerStateDate_SelectedDateChanged);
            PickerEndDate.SelectedDateChanged -= new EventHandler<SelectionChangedEventArgs>(PickerEndDate_SelectedDateChanged);
            // Default range is the last three days, e.g. opened on the 10th at 09:00, start is the
            // 7th at 09:00 and end is the 10th at 09:00.
            PickerStateDate.SelectedDate = DateTime.Now.AddDays(-3);
            PickerEndDate.SelectedDate = DateTime.Now;
            PickerStateDate.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(PickerStateDate_SelectedDateChanged);
            PickerEndDate.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(PickerEndDate_SelectedDateChanged);
            GetShowLoadSortingDetailInfo();
            txtCompName.Text = APICommonData.GetInstance().loginToken.sysCompany.compName;
            txtStaffName.Text = APICommonData.GetInstance().loginToken.posStaff.staffName + "(" + APICommonData.GetInstance().loginToken.posStaff.staffCode + ")";
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        private void InitSysParam()
        {
            //配置信息
            try
            {
                // A null setting falls back to a default HardwareSettingMaster so later readers of
                // G_hardwareConfig get an object either way; any exception is swallowed and leaves
                // the previous value in place.
                HardwareSettingMaster ELE = HardwareSettingBLL.GetInstance().GetElecSettingModel();
                if (ELE != null)
                {
                    SysConfig.GetInstance().G_hardwareConfig = ELE;
                }
                else
                {
                    SysConfig.GetInstance().G_hardwareConfig = new HardwareSettingMaster();
                }
            }
            catch (Exception)
            {

                
            }
           
        }

        /// <summary>
        /// 获取进度条信息
        /// </summary>
        public void GetShowLoadSortingDetailInfo()
        {
            try
            {
                // Missing dates fall back to the same three-day default as Window_Loaded.
                DateTime StartDate = PickerStateDate.SelectedDate.HasValue ? Convert.ToDateTime(PickerStateDate.SelectedDate) : DateTime.Now.AddDays(-3);
                DateTime EndDate = PickerEndDate.SelectedDate.HasValue ? Convert.ToDateTime(PickerEndDate.SelectedDate) : DateTime.Now;
                // Only the calendar date is sent, so the time-of-day part of the picked DateTime
                // is dropped.
                string startDateStr = StartDate.ToString("yyyy-MM-dd");
                string endDateStr = EndDate.ToString("yyyy-MM-dd");
                // The mapping is inverted relative to ShowType: item mode ("1") sends countType 0
                // and order mode ("0") sends countType 1.
                int countType = ShowType == "1" ? 0 : 1;
                string sStoreId = cmdStoreList.SelectedValue.ToString();

                string data = string.Format("compCode={0}&countType={1}&endDate={2}&parentCompCode={3}&startDate={4}&storeId={5}", GetCompCode, countType, endDateStr, GetCompCode, startDateStr, sStoreId);
                ResultModel<APIResultModel> apimodel = new ResultModel<APIResultModel>();
                apimodel = APISortersBLL.GetSummarySalesSortingList(data);
                // On a failed call nothing on screen changes; the previous numbers and panels stay
                // as they were.
                if (apimodel.IsSuccess)
                {
                    if (apimodel.Data != null && !string.IsNullOrEmpty(apimodel.Data.data))
                    {
                        JsonFile<SummarySalesSortingMaster> entity = new JsonFile<SummarySalesSortingMaster>();
                        SummarySalesSortingMaster model = entity.GetInstanceByStr(apimodel.Data.data);
                        if (model != null)
                        {
                            txtSalesSoringDetailNum.Text = model.salesSoringDetailNum + "";
                            txtTotalSalesSoringDetailNum.Text = "/ " + model.totalSalesSoringDetailNum;
                            //圆形进度条
                            try
                            {

                                uiProgressBars.Children.Clear();
                                // Ring value scaled to 0–360 with integer division, e.g. 30 of 120
                                // done gives 360*30/120 = 90. A zero total throws here; the catch
                                // below logs it, and the ring panel stays empty because it was
                                // already cleared.
                                int val = 360 * Convert.ToInt32(model.salesSoringDetailNum) / Convert.ToInt32(model.totalSalesSoringDetailNum);

                                ProgressBar prb = new ProgressBar();
                                ProgressData pdata = new ProgressData();
                                prb.Value = val;
                                prb.Style = (Style)this.FindResource("styleProgressBar");
                                prb.Foreground = new SolidColorBrush(Color.FromRgb(0x2C, 0xBB, 0x79));
                                prb.Background = new SolidColorBrush(Color.FromRgb(0xEA, 0xEA, 0xEA));
                                prb.FontSize = 30;
                                double s_width = SystemParameters.PrimaryScreenWidth;
                                double s_height = SystemParameters.PrimaryScreenHeight;
                                int width = Convert.ToInt32(uiProgressBars.ActualWidth);
                                int height = Convert.ToInt32(uiProgressBars.ActualHeight);
                                // The smaller layout applies only when the primary screen is
                                // exactly 1366 pixels wide. It uses the panel's measured size when
                                // it has been laid out and fixed fallbacks otherwise. Other widths
                                // use a fixed 600×550 ring.
                                if (s_width == 1366) //教室电脑临时显示
                                {
                                    pdata.BodyWidth = width > 0 ? width : 450;
                                    pdata.BodyHeight = height > 0 ? height : 380;
                                    // E.g. a panel 450 wide gives 450/1.5 − 60 = 240 for the ring
                                    // width.
                                    pdata.ProgressWidth = width > 0 ? Convert.ToInt32(width / 1.5 - 60) : 350;
                                    pdata.ProgressHeight = height > 0 ? height - 35 : 330;
                                }
                                else
                                {
                                    pdata.BodyWidth = width > 0 ? width : 650;
                                    pdata.BodyHeight = height > 0 ? height : 600;
                                    pdata.ProgressWidth = 600;
                                    pdata.ProgressHeight = 550;
                                }

                                pdata.title = "";
                                pdata.content = "";
                                // The percentage text comes straight from the server's
                                // completePercent, not from the computed ring value.
                                pdata.progress = "完成" + model.completePercent + "%";
                                prb.DataContext = pdata;
                                uiProgressBars.Children.Add(prb);
                            }
                            catch (Exception ex)
                            {
                                Log.SaveLogByError("主页加载环形进度条详细错误" + ex);
                            }
                            //底部直进度条
                            try
                            {
                                if (ShowType == "0")
                                {
                                    int TipsSalesSoringNum = 0;//已处理
                                    int TipsNoSalesSoredNum = 0;//未处理

                                    // Order mode counts orders rather than quantities. An entry
                                    // counts as processed only when its two pending counts sum to
                                    // zero, e.g. 0+0 is processed while 0+2 is not.
                                    model.itemDetaiList?.ForEach(p =>
                                    {
                                        if ((p.noSalesSoredNum + p.noSalesSoringNum) == 0)
                                        {
                                            TipsSalesSoringNum++;
                                        }
                                        else
                                        {
                                            TipsNoSalesSoredNum++;
                                        }

                                    });

                                    // All four legend entries are hidden first, then only the
                                    // processed/unprocessed pair is shown; stock-out and
                                    // not-sorting legends stay hidden in order mode.
                                    txtTipsNoSalesSoredNum.Visibility = Visibility.Hidden;
                                    CanvsTipsNoSalesSoredNum.Visibility = Visibility.Hidden;
                                    txtTipsSalesSoringNum.Visibility = Visibility.Hidden;
                                    CanvsTipsSalesSoringNum.Visibility = Visibility.Hidden;
                                    txtTipsSalesSoringStockoutNum.Visibility = Visibility.Hidden;
                                    CanvsTipsSalesSoringStockoutNum.Visibility = Visibility.Hidden;
                                    txtTipsNoSalesSoringNum.Visibility = Visibility.Hidden;
                                    CanvsTipsNoSalesSoringNum.Visibility = Visibility.Hidden;


                                    CanvsTipsSalesSoringNum.Visibility = Visibility.Visible;
                                    txtTipsSalesSoringNum.Visibility = Visibility.Visible;
                                    txtTipsNoSalesSoredNum.Visibility = Visibility.Visible;
                                    CanvsTipsNoSalesSoredNum.Visibility = Visibility.Visible;

                                    txtTipsSalesSoringNum.Text = string.Format("已处理({0})", TipsSalesSoringNum);
                                    txtTipsNoSalesSoredNum.Text = string.Format("未处理({0})", TipsNoSalesSoredNum);
                                }
                                else
                                {
                                    int TipsNoSalesSoringNum = 0;//暂未分拣数量
                                    int TipsSalesSoringStockoutNum = 0;//缺货
                                    int TipsSalesSoringNum = 0;//已分拣
                                    int TipsNoSalesSoredNum = 0;//未分拣

                                    // Item mode sums quantities across all entries for each of the
                                    // four legend counters.
                                    model.itemDetaiList?.ForEach(p =>
                                    {
                                        TipsNoSalesSoringNum = TipsNoSalesSoringNum + p.noSalesSoringNum.Value;
                                        TipsSalesSoringStockoutNum = TipsSalesSoringStockoutNum + p.salesSoringStockoutNum.Value;
                                        TipsSalesSoringNum = TipsSalesSoringNum + p.salesSoringNum.Value;
                                        TipsNoSalesSoredNum = TipsNoSalesSoredNum + p.noSalesSoredNum.Value;
                                    });

                                    txtTipsNoSalesSoredNum.Visibility = Visibility.Visible;
                                    CanvsTipsNoSalesSoredNum.Visibility = Visibility.Visible;
                                    txtTipsSalesSoringNum.Visibility = Visibility.Visible;
                                    CanvsTipsSalesSoringNum.Visibility = Visibility.Visible;
                                    txtTipsSalesSoringStockoutNum.Visibility = Visibility.Visible;
                                    CanvsTipsSalesSoringStockoutNum.Visibility = Visibility.Visible;
                                    txtTipsNoSalesSoringNum.Visibility = Visibility.Visible;
                                    CanvsTipsNoSalesSoringNum.Visibility = Visibility.Visible;
                                    txtTipsNoSalesSoringNum.Text = string.Format("暂不分拣({0})", TipsNoSalesSoringNum);
                                    txtTipsSalesSoringStockoutNum.Text = string.Format("缺货({0})", TipsSalesSoringStockoutNum);
                                    txtTipsSalesSoringNum.Text = string.Format("已分拣({0})", TipsSalesSoringNum);
                                    txtTipsNoSalesSoredNum.Text = string.Format("待分拣({0})", TipsNoSalesSoredNum);
                                }

                                // The bar panel is rebuilt from scratch on each refresh, one bar
                                // control per detail entry, with ShowType passed so each bar can
                                // render in the matching mode.
                                uiProgressBarsLong.Children.Clear();
                                if (model.itemDetaiList != null && model.itemDetaiList.Count > 0)
                                {
                                    for (int i = 0; i < model.itemDetaiList.Count; i++)
                                    {
                                        UcSorterslProgressBar ucSorterslProgressBar = new UcSorterslProgressBar(model.itemDetaiList[i], ShowType);
                                        ucSorterslProgressBar.Margin = new Thickness(0, 20, 0, 20);
                                        uiProgressBarsLong.Children.Add(ucSorterslProgressBar);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.SaveLogByError("主页加载直进度条详细错误" + ex);
                            }
                            GridLengthConverter converter2 = new GridLengthConverter();
                            // With a summary, the first row collapses to zero height and the
                            // second row, holding the progress panels, takes all remaining space.
                            GirdProgressBarRow1.Height = new GridLength(0);
                            GirdProgressBarRow2.Height = (GridLength)converter2.ConvertFrom("*");
                        }
                        else
                        {
                            GridLengthConverter converter = new GridLengthConverter();
                            // When the summary deserializes to null, the layout flips so the first
                            // row fills the space and the progress row is hidden.
                            GirdProgressBarRow1.Height = (GridLength)converter.ConvertFrom("*");
                            GirdProgressBarRow2.Height = new GridLength(0);
                        }
                    }
                    else
                    {
                        // An empty data field resets the counters to 0 / 0 and shows the same
                        // layout as a null summary.
                        txtSalesSoringDetailNum.Text = "0";
                        txtTotalSalesSoringDetailNum.Text = "/ 0";
                        GridLengthConverter converter = new GridLengthConverter();
                        GirdProgressBarRow1.Height = (GridLength)converter.ConvertFrom("*");
                        GirdProgressBarRow2.Height = new GridLength(0);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("主页加载进度条详细错误" + ex);
            }
        }
        #endregion

     

        #region 起始时间选择事件

        private void PickerStateDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            IsSuccessSettingDate();
        }
        #endregion
        #region 结束时间选择事件

        private void PickerEndDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            IsSuccessSettingDate();
        }
        #endregion
        #region 日期校验
        public void IsSuccessSettingDate()
        {
            string StartDate = PickerStateDate.SelectedDate.ToString();
            string EndDate = PickerEndDate.SelectedDate.ToString();
            // Lifted comparison on nullable dates: if either picker is empty the result is false
            // and the refresh runs.
            if (PickerStateDate.SelectedDate > PickerEndDate.SelectedDate)
            {
                // Setting the start date raises PickerStateDate_SelectedDateChanged while the
                // handler is attached, which re-enters this method. There the range is now valid,
                // so the summary refreshes before the message box appears. E.g. end on the 10th
                // resets start to the 7th.
                PickerStateDate.SelectedDate = PickerEndDate.SelectedDate.Value.AddDays(-3);
                DrasaRiaMessageBox.ShowMsg("起始时间不允许大于结束时间！");
            }
            else
            {
                GetShowLoadSortingDetailInfo();
            }
        }
        #endregion

        #region 消除滚动条Bar

        /// <summary>
        /// Drag-to-scroll state, shared by every ScrollViewer these handlers are attached to.
        /// </summary>
        private Point startPoint;
        private double scrollStartOffset;
        private bool isDragging = false;
        private void ScrollViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            startPoint = e.GetPosition(scrollViewer);
            scrollStartOffset = scrollViewer.VerticalOffset; // 记录拖动开始时的滚动位置
            // Capturing keeps move and release events coming to this viewer even when the pointer
            // leaves it.
            scrollViewer.CaptureMouse(); // 捕获鼠标输入

        }

        private void ScrollViewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            isDragging = false; // 停止拖动
            scrollViewer.ReleaseMouseCapture(); // 释放鼠标输入
            scrollViewer.Cursor = Cursors.Arrow; // 结束拖动时恢复箭头指针
        }

        private void ScrollViewer_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            // A drag starts only after the first move that is more vertical than horizontal. A
            // mostly horizontal move leaves the mouse captured but does not scroll.
            if (scrollViewer.IsMouseCaptured && !isDragging)
            {
                // 判断是不是上下滚动，如果是，则开始拖动，并更改鼠标指针样式
                var currentPoint = e.GetPosition(scrollViewer);
                var delta = startPoint - currentPoint;
                if (Math.Abs(delta.Y) > Math.Abs(delta.X)) // 垂直移动大于水平移动
                {
                    isDragging = true;
                    scrollViewer.Cursor = Cursors.ScrollNS;
                }
            }
            if (isDragging)
            {
                // 根据鼠标移动的距离，更新滚动位置
                var currentPoint = e.GetPosition(scrollViewer);
                var delta = startPoint - currentPoint;
                // The offset follows the pointer inversely: moving the pointer up 50 units from
                // the start point scrolls down 50, measured from the offset saved at press time
                // rather than accumulated per move.
                scrollViewer.ScrollToVerticalOffset(scrollStartOffset + delta.Y);
            }
        }

        #endregion

        private void CmdStoreList_Selected(object sender, SelectionChangedEventArgs e)
        {
            // Any store change revalidates the dates and reloads the summary for the newly
            // selected store id.
            IsSuccessSettingDate();
        }

        #region 切换分拣交互

        /// <summary>
        /// The highlight brush matches the ring foreground color (44,187,121 equals
        /// 0x2C,0xBB,0x79). The others are the inactive border, white and black.
        /// </summary>
        private SolidColorBrush mybtn1_Brush = new SolidColorBrush(Color.FromRgb(44, 187, 121));
        private SolidColorBrush mybtn1_Brush1 = new SolidColorBrush(Color.FromRgb(228, 232, 240));
        private SolidColorBrush mybtn1_Brush2 = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        private SolidColorBrush mybtn1_Brush3 = new SolidColorBrush(Color.FromRgb(0, 0, 0));
        /// <summary>
        /// 全部商品
        /// </summary>
        private void BtnSwitchSorterType_Click(object sender, RoutedEventArgs e)
        {
            // The active toggle gets the highlight fill and border. The inactive one gets white
            // fill with a grey border, and the text colors swap so the active label is white.
            BorderSwitchSorterTypeItem.Background = mybtn1_Brush;
            BorderSwitchSorterTypeItem.BorderBrush = mybtn1_Brush;
            TxtSwitchSorting.Foreground = mybtn1_Brush2;
            BorderSwitchSorterTypeCust.Background = mybtn1_Brush2;
            BorderSwitchSorterTypeCust.BorderBrush = mybtn1_Brush1;
            TxtSwitchSortingItem.Foreground = mybtn1_Brush3;
            this.txtAllOrderTips.Text = "全部商品";
            ShowType = "1";
            // Reloads immediately without re-checking the dates, since only ShowType changed.
            GetShowLoadSortingDetailInfo();
        }
        /// <summary>
        /// 全部订单
        /// </summary>
        private void BtnSwitchSorterTypeCust_Click(object sender, RoutedEventArgs e)
        {
            BorderSwitchSorterTypeCust.Background = mybtn1_Brush;
            BorderSwitchSorterTypeCust.BorderBrush = mybtn1_Brush;
            TxtSwitchSortingItem.Foreground = mybtn1_Brush2;
            BorderSwitchSorterTypeItem.Background = mybtn1_Brush2;
            BorderSwitchSorterTypeItem.BorderBrush = mybtn1_Brush1;
            TxtSwitchSorting.Foreground = mybtn1_Brush3;
            this.txtAllOrderTips.Text = "全部订单";
            ShowType = "0";
            GetShowLoadSortingDetailInfo();
        }
        #endregion

        #region 关闭系統
        private void BtnAllOutSys_Click(object sender, RoutedEventArgs e)
        {
            // Ends the process at once with exit code 0, without running this window's normal
            // close sequence.
            Environment.Exit(0);
        }
        #endregion
        #region 仓库下拉框转发

        private void CmdStoreList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any left press on the combo box flips the drop-down state, so pressing anywhere on
            // it opens or closes the list.
            if (cmdStoreList.IsDropDownOpen)
            {
                cmdStoreList.IsDropDownOpen = false;
            }
            else
            {
                cmdStoreList.IsDropDownOpen = true;
            }
        }

        #endregion

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Manual refresh goes through the same date check as the pickers, so an invalid range
            // is corrected instead of queried.
            IsSuccessSettingDate();
        }
    }
}
