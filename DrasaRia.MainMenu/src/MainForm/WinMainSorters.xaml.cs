/*
 * Drives a sorting window that fetches route counts, a customer order list and each customer's
 * sorting lines from APISortersBLL. The query strings are built from the date pickers, the store
 * id, the company code and the combo-box filters, and the results are shown as UcCustSorters and
 * UcSortersItemInfo controls. Selecting a customer fetches its lines into CurrentDetailInfoList,
 * which is then filtered locally by the detail-status combo; after every list load the first
 * customer is selected automatically. Scale readings arrive through WeightHelper's TakeWeight
 * event and count as stable when the last three values agree. Stable readings feed a running
 * cumulative weight and the selected line's quantity box. When a line is posted, the cached lines
 * and the left list are updated, so a customer that no longer matches the left status filter drops
 * out and a neighbour is selected.
 */
using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TControl.ControlEventArgs;
using DrasaRia.TControl.UcUserControl;
using LayUI.Wpf.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using static DrasaRia.API.APISortersBLL;

namespace DrasaRia.MainMenu.MainForm
{
    /// <summary>
    /// WinMainSorters.xaml 的交互逻辑
    /// </summary>
    public partial class WinMainSorters : Window
    {
        /// <summary>
        /// Last weight seen on a stable reading. When accumulation is on and a stable zero follows
        /// a positive value, that value is added to CumulativelyWeight.
        /// </summary>
        public decimal oldWeight;

        /// <summary>
        /// Sum of completed weighings while accumulation is on. It is added to each stable reading
        /// to form the displayed net weight, and it is reset to 0 whenever accumulation is toggled
        /// or the scale is zeroed.
        /// </summary>
        public decimal CumulativelyWeight;

        /// <summary>
        /// Store id passed in by the caller and sent as storeId on the route, customer and detail
        /// requests.
        /// </summary>
        public string PStoreId { get; set; }

        /// <summary>
        /// Customer orders shown on the left. LinNo is renumbered 1, 2, 3... after every load or
        /// removal and decides which customer is selected next.
        /// </summary>
        public List<SortingCustComMaster> ListSortingCust { get; set; } = new List<SortingCustComMaster>();

        /// <summary>
        /// Customer whose lines are loaded. It is removed from ListSortingCust when its lines stop
        /// matching the left status filter.
        /// </summary>
        public SortingCustComMaster CurrentSortingCust { get; set; }

        /// <summary>
        /// Latest route summary. At load it supplies the route combo entries, and it always
        /// supplies the four status counters.
        /// </summary>
        public SortingRouteMaster ListSortingRoute { get; set; }

        /// <summary>
        /// Highlighted customer control. The weigh-mode buttons reload its CurrentCust, and
        /// UcRefreshLoadData sets that customer's completion flag.
        /// </summary>
        public UcCustSorters CurrentControlLeft { get; set; }

        /// <summary>
        /// Selected sorting line, or null. TakeWeight writes into it, and BtnCumulatively_Click
        /// requires it.
        /// </summary>
        public UcSortersItemInfo CurrentSortersItemInfo { get; set; }

        /// <summary>
        /// Deep copy of the lines fetched for the current customer. Status filtering, sortNo
        /// numbering and post-sort updates all work on this cached list without another request.
        /// </summary>
        public List<SortingDetailInfoMaster> CurrentDetailInfoList { get; set; }

        //当前结束时间
        public string GetEndDate
        {
            // Returns the end picker's date as yyyy-MM-dd, or today's date when nothing is picked.
            get
            {
                string endDate = PickerEndDate.SelectedDate.HasValue ? Convert.ToDateTime(PickerEndDate.SelectedDate).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
                return endDate;
            }
        }

        //当前开始时间
        public string GetStartDate
        {
            // Returns the start picker's date as yyyy-MM-dd, or today minus three days when
            // nothing is picked. The default range therefore spans four calendar days, today
            // included.
            get
            {
                string stareDate = PickerStateDate.SelectedDate.HasValue ? Convert.ToDateTime(PickerStateDate.SelectedDate).ToString("yyyy-MM-dd") : DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd");
                return stareDate;
            }
        }

        //当前公司编码
        public string GetCompCode
        {
            // Read from the login token on every access. Every request sends it as both compCode
            // and parentCompCode.
            get
            {
                return APICommonData.GetInstance().loginToken.sysCompany.compCode;
            }
        }

        //是否打开称稳定标志
        public bool IsStableflag { get; set; }

        //是否打开累计重量 false关闭 true开始
        public bool OpenCumulativelyWeight { get; set; }

        //称重开启状态：0初始状态", "1计重状态", "2非计重状态
        public string OpenCalculateWeight = "0";

        /// <summary>
        /// Sliding window of the last three raw scale strings. A reading counts as stable when all
        /// held values are equal.
        /// </summary>
        public List<string> LstWeight { get; set; } = new List<string>();

        /// <summary>
        /// Takes the store id and the initial date range, and starts with accumulation off and no
        /// weigh-mode filter.
        /// </summary>
        public WinMainSorters(string RrepoId, DateTime StareDate, DateTime EndDate)
        {
            InitializeComponent();
            PStoreId = RrepoId;
            OpenCumulativelyWeight = false;
            OpenCalculateWeight = "0";
            // The date handlers are detached while the pickers are set. Otherwise setting them
            // would run the reload logic before the window and its combos are loaded.
            this.PickerStateDate.SelectedDateChanged -= PickerStateDate_SelectedDateChanged;
            this.PickerEndDate.SelectedDateChanged -= PickerEndDate_SelectedDateChanged;
            PickerStateDate.SelectedDate = StareDate;
            PickerEndDate.SelectedDate = EndDate;
            this.PickerStateDate.SelectedDateChanged += PickerStateDate_SelectedDateChanged;
            this.PickerEndDate.SelectedDateChanged += PickerEndDate_SelectedDateChanged;
        }

        #region -- 基础方法 --

        /// <summary>
        /// Loads the route counts, fills the route and status combos, then loads the customer list
        /// and starts reading the scale. The combos must be filled before GetSortersCustList runs,
        /// because it calls ToString on their SelectedValue.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string StartDate = GetStartDate;
            string EndDate = GetEndDate;
            ResultModel<APIResultModel> Result = new ResultModel<APIResultModel>();
            string strUrl = "";
            string TxtMasterSearch = TxtSearch.Text;
            if (!string.IsNullOrEmpty(TxtMasterSearch))
            {
            }
            Result = new ResultModel<APIResultModel>();
            strUrl = string.Format("compCode={0}&endDate={1}&parentCompCode={2}&startDate={3}&storeId={4}&countType=1", GetCompCode, EndDate, GetCompCode, StartDate, PStoreId);
            // On failure or empty data the counters keep their XAML text and ListSortingRoute
            // stays null, so only the all-routes entry is offered.
            Result = APISortersBLL.GetSortingRouteList(strUrl);
            if (Result.IsSuccess)
            {
                if (Result.Data != null && !string.IsNullOrEmpty(Result.Data.data))
                {
                    JsonFile<SortingRouteMaster> jsonFile = new JsonFile<SortingRouteMaster>();
                    SortingRouteMaster BllJsonObj = jsonFile.GetInstanceByStr(Result.Data.data);
                    if (BllJsonObj != null)
                    {
                        ListSortingRoute = BllJsonObj;
                        txtSortedNum.Text = "已分拣:" + ListSortingRoute.sortedNum;
                        txtSortingNum.Text = "待分拣:" + ListSortingRoute.sortingNum;
                        txtStockOutNum.Text = "缺货:" + ListSortingRoute.stockOutNum;
                        txtNoSoringNum.Text = "暂不分拣:" + ListSortingRoute.noSoringNum;
                    }
                }
            }
            // An empty key means no route filter, because GetSortersCustList adds routeCode only
            // for a non-empty value.
            List<DictionaryEntry> linesList = new List<DictionaryEntry>();
            linesList.Add(new DictionaryEntry("", "全部路线"));

            if (ListSortingRoute != null && ListSortingRoute.routeList != null && ListSortingRoute.routeList.Count > 0)
            {

                foreach (var item in ListSortingRoute.routeList)
                {
                    linesList.Add(new DictionaryEntry(item.routeCode, item.routeName));
                }
            }
            // The handler is detached while the source and index are set, so the initial selection
            // does not trigger a second customer load.
            this.cmdRoutesList.SelectionChanged -= CmdRoutesList_SelectionChanged;
            cmdRoutesList.ItemsSource = linesList;
            cmdRoutesList.DisplayMemberPath = "Value";
            cmdRoutesList.SelectedValuePath = "Key";
            cmdRoutesList.SelectedIndex = 0;
            this.cmdRoutesList.SelectionChanged += CmdRoutesList_SelectionChanged;

            // Keys are the outStatus codes sent to and returned by the server. The empty key means
            // all statuses.
            List<DictionaryEntry> states = new List<DictionaryEntry>();
            states.Add(new DictionaryEntry("", "全部状态"));
            states.Add(new DictionaryEntry("4", "待分拣"));
            states.Add(new DictionaryEntry("5", "已分拣"));
            states.Add(new DictionaryEntry("7", "缺货"));
            states.Add(new DictionaryEntry("9", "暂不分拣"));
            // Changing the left status combo reuses the route handler, so either filter reloads
            // the customer list.
            this.cmdStateList.SelectionChanged -= CmdRoutesList_SelectionChanged;
            cmdStateList.ItemsSource = states;
            cmdStateList.DisplayMemberPath = "Value";
            cmdStateList.SelectedValuePath = "Key";
            cmdStateList.SelectedIndex = 0;
            this.cmdStateList.SelectionChanged += CmdRoutesList_SelectionChanged;


            this.cmdDetailStateList.SelectionChanged -= CmdDetailStateList_SelectionChanged;
            // Shares the same entries. Index 1 starts the detail view on pending (4) lines only.
            cmdDetailStateList.ItemsSource = states;
            cmdDetailStateList.DisplayMemberPath = "Value";
            cmdDetailStateList.SelectedValuePath = "Key";
            cmdDetailStateList.SelectedIndex = 1;
            this.cmdDetailStateList.SelectionChanged += CmdDetailStateList_SelectionChanged;

            //加载配送单列表
            GetSortersCustList(GetCompCode, EndDate, StartDate);
            // Scale reading starts only after the lists are built, since the handler updates
            // controls on this window.
            LoadWeight();
            GridCustRow2.Height = new GridLength(0);
            GridDetailRow2.Height = new GridLength(0);
        }

        #endregion

        #region -- 几个按键方法 --

        //返回
        private void BtnRetrunMain_Click(object sender, RoutedEventArgs e)
        {
            //取消读取电子秤
            WeightHelper.GetInstance().TakeWeight -= TakeWeight;
            // The handler is removed before reading stops, so TakeWeight is no longer called for
            // this window once it closes.
            WeightHelper.GetInstance().StopReadWeightDataThread();
            this.Close();
        }
        #endregion

        #region -- 几个自定义方法 --

        //搜索客户单据，加载对应的销售明细
        private void ucCust_Selected(object sender, TControl.ControlEventArgs.SelectCustEventArgs e)
        {
            // The previous customer is un-highlighted before the clicked one is highlighted, so
            // only one stays marked. The detail panel is then cleared and refilled for the new
            // customer.
            var control = sender as Control;
            if (control != null)
            {
                if (CurrentControlLeft != null)
                {
                    CurrentControlLeft.CloseCurrentThis();
                }
                CurrentControlLeft = control as UcCustSorters;
                CurrentControlLeft.CurrentThis();

                StackPalDetailSortersinfo.Children.Clear();

                var CurrentCust = e.Cust;
                string StartDate = GetStartDate;
                string EndDate = GetEndDate;
                CurrentSortingCust = CurrentCust;
                GetShowLoadSortingDetailInfo(CurrentCust);
            }
        }

        //请求配送单列表
        public void GetSortersCustList(string CompCode, string endDate, string StartDate)
        {
            // Builds the customer query from the given dates and store. It adds param, outStatus
            // and routeCode only when the search box, the status combo and the route combo are
            // non-empty. On success the list is replaced and numbered; an empty result clears it,
            // and a failed request keeps the previous list. In every case the page count is
            // recomputed and page 1 is rendered, which selects the first customer.
            ResultModel<APIResultModel> Result = new ResultModel<APIResultModel>();
            string strUrl = string.Format("compCode={0}&endDate={1}&parentCompCode={2}&startDate={3}&storeId={4}", CompCode, endDate, CompCode, StartDate, PStoreId);
            string TxtMasterSearch = TxtSearch.Text;
            if (!string.IsNullOrEmpty(TxtMasterSearch))
            {
                strUrl += string.Format("&param={0}", TxtMasterSearch);
            }
            string PickState = this.cmdStateList.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(PickState))
            {
                strUrl += string.Format("&outStatus={0}", PickState);
            }
            string PickRoutes = this.cmdRoutesList.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(PickRoutes))
            {
                strUrl += string.Format("&routeCode={0}", PickRoutes);
            }
            Result = APISortersBLL.GetSortersCustList(strUrl);
            if (Result.IsSuccess)
            {
                if (Result.Data != null && !string.IsNullOrEmpty(Result.Data.data))
                {
                    JsonFile<List<SortingCustComMaster>> jsonFile = new JsonFile<List<SortingCustComMaster>>();
                    List<SortingCustComMaster> BllJsonObj = jsonFile.GetInstanceByStr(Result.Data.data).ToList();
                    if (BllJsonObj != null && BllJsonObj.Count > 0)
                    {
                        ListSortingCust = BllJsonObj;
                        int seq = 1;
                        // LinNo becomes the 1-based position; for example, three customers get 1,
                        // 2 and 3.
                        ListSortingCust.ForEach(p => { p.LinNo = seq; seq++; });
                    }
                    else
                    {
                        ListSortingCust = new List<SortingCustComMaster>();
                    }
                }
            }
            // With a page size of 9999, any list of up to 9999 customers is one page, and an empty
            // list gives 0 pages.
            nItemTTLPage = (int)Math.Ceiling(ListSortingCust.Count / (double)nItemPageSize);
            LoadLeftItemInfoList(1);
        }

        //检索框文本变更
        private void TxtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            string TxtMasterSearch = TxtSearch.Text;
        }

        //计重 / 非计重 筛选分拣明细
        private void BtnCalculateWeight_Click(object sender, RoutedEventArgs e)
        {
            // OpenCalculateWeight is a three-way switch. From 0 or 2 this button moves it to 1
            // (isWeight=1) and greys the other button. Pressing it again at 1 returns it to 0,
            // meaning no filter. Example: 0 → 1 → 0, and 2 → 1.
            if (OpenCalculateWeight == "0" || OpenCalculateWeight == "2")
            {
                var CalculateWeight = new SolidColorBrush(Color.FromRgb(44, 187, 121));
                BorderCalculateWeight.Background = CalculateWeight;
                BorderCalculateWeight.BorderBrush = CalculateWeight;
                OpenCalculateWeight = "1";
                var NoCalculateWeight = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderNoCalculateWeight.Background = NoCalculateWeight;
                BorderNoCalculateWeight.BorderBrush = NoCalculateWeight;
            }
            else
            {
                var NoCalculateWeight = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderCalculateWeight.Background = NoCalculateWeight;
                BorderCalculateWeight.BorderBrush = NoCalculateWeight;
                OpenCalculateWeight = "0";
            }
            // Reloads the highlighted customer's lines with the new isWeight filter.
            GetShowLoadSortingDetailInfo(CurrentControlLeft.CurrentCust);
        }
        private void BtnNoCalculateWeight_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of the weigh button. From 0 or 1 this moves the switch to 2 (isWeight=0) and
            // greys the weigh button; pressing again at 2 returns it to 0.
            if (OpenCalculateWeight == "0" || OpenCalculateWeight == "1")
            {
                var CalculateWeight = new SolidColorBrush(Color.FromRgb(44, 187, 121));
                BorderNoCalculateWeight.Background = CalculateWeight;
                BorderNoCalculateWeight.BorderBrush = CalculateWeight;
                OpenCalculateWeight = "2";
                var NoCalculateWeight = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderCalculateWeight.Background = NoCalculateWeight;
                BorderCalculateWeight.BorderBrush = NoCalculateWeight;
            }
            else
            {
                var NoCalculateWeight = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderNoCalculateWeight.Background = NoCalculateWeight;
                BorderNoCalculateWeight.BorderBrush = NoCalculateWeight;
                OpenCalculateWeight = "0";
            }
            GetShowLoadSortingDetailInfo(CurrentControlLeft.CurrentCust);
        }

        //加载客户的分拣明细
        public void GetShowLoadSortingDetailInfo(SortingCustComMaster CuurentCust)
        {
            // orderStatus is fixed at 1. Through the repeated {0}, the company code fills both
            // parentCompCode and compCode.
            string strUrl = string.Format("parentCompCode={0}&storeId={1}&compCode={0}&orderStatus={2}&startDate={3}&endDate={4}", GetCompCode, PStoreId, "1", GetStartDate, GetEndDate);
            // A null customer fetches lines without a salesId filter.
            if (CuurentCust != null)
            {
                strUrl += string.Format("&salesId={0}", CuurentCust.salesId);
            }
            // Mode 0 sends no isWeight, mode 1 sends isWeight=1 and mode 2 sends isWeight=0.
            if (OpenCalculateWeight != "0")
            {
                if (OpenCalculateWeight == "1")
                {
                    strUrl += "&isWeight=1";
                }
                else
                {
                    strUrl += "&isWeight=0";
                }
            }
            // This outStatus filter comes from the left status combo. The detail status combo is
            // applied afterwards, locally, in GetForDetailInfoList.
            string PickState = this.cmdStateList.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(PickState))
            {
                strUrl += string.Format("&outStatus={0}", PickState);
            }
            // The panel is cleared before the request. A failed or empty reply therefore leaves it
            // blank, while CurrentDetailInfoList keeps its previous lines.
            StackPalDetailSortersinfo.Children.Clear();
            ResultModel<APIReurnResultModel> Result = new ResultModel<APIReurnResultModel>();
            Result = APISortersBLL.GetSortingDetailInfoList(strUrl);
            if (Result.IsSuccess)
            {
                if (Result.Data != null && !string.IsNullOrEmpty(Result.Data.records))
                {
                    string DetailState = this.cmdDetailStateList.SelectedValue.ToString();
                    JsonFile<List<SortingDetailInfoMaster>> jsonFile = new JsonFile<List<SortingDetailInfoMaster>>();
                    List<SortingDetailInfoMaster> BllJsonObj = jsonFile.GetInstanceByStr(Result.Data.records).ToList();
                    // Later edits, such as post-sort updates and sortNo numbering, are made to
                    // this deep copy.
                    CurrentDetailInfoList = ObjClone<List<SortingDetailInfoMaster>>.DeepClone(BllJsonObj);
                    // With a page size of 99999 this gives 1 for any non-empty list and 0 for an
                    // empty one.
                    nItemDetailTTLPage = (int)Math.Ceiling(CurrentDetailInfoList.Count / (double)nItemDetailPageSize);
                    GetForDetailInfoList(1);
                }
            }
        }

        #endregion

        #region -- 称重方法 --
        //变更路线或状态后关联
        private void CmdRoutesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Used by both the route combo and the left status combo. Either change refetches the
            // customer list and reselects the first customer.
            string StartDate = GetStartDate;
            string EndDate = GetEndDate;
            GetSortersCustList(GetCompCode, EndDate, StartDate);
        }

        //加载重量
        private void LoadWeight()
        {
            // Clears the stability window, then detaches and stops any earlier reading so the
            // handler is never attached twice. It then subscribes and starts reading with the
            // configured hardware settings.
            LstWeight.Clear();
            WeightHelper.GetInstance().TakeWeight -= TakeWeight;
            WeightHelper.GetInstance().StopReadWeightDataThread();
            WeightHelper.GetInstance().TakeWeight += TakeWeight;
            WeightHelper.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
        }

        #region 称重

        /// <summary>
        /// 写重事件
        /// </summary>
        /// <param name="obj"></param>
        private void TakeWeight(string obj)
        {
            // Runs for each scale reading and ignores empty strings. Any exception from parsing or
            // from the UI update is caught and dropped, leaving the display as it was.
            if (!string.IsNullOrEmpty(obj))
            {
                try
                {
                    List<string> lst = LstWeight;
                    // Holds at most three readings: the oldest is dropped before the new one is
                    // added.
                    if (lst.Count >= 3)
                    {
                        lst.RemoveAt(0);
                    }
                    lst.Add(obj);
                    //称稳定标志
                    bool stableflag = lst.Distinct().Count() > 1 ? false : true;
                    decimal NSalesQty = 0;
                    // An unparseable reading leaves NSalesQty at 0 for the cumulative logic.
                    decimal.TryParse(obj, out NSalesQty);
                    string outstock_qty = NSalesQty.ToString();
                    // Dispatcher.Invoke runs the control updates on the window's UI thread and
                    // waits for them. An exception thrown there comes back to the catch below.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        txtWeight.Text = obj;
                        // Convert.ToDecimal throws on a non-numeric string, which ends the update
                        // after the raw text has been shown.
                        decimal dcWeight = Convert.ToDecimal(obj);
                        decimal dcNetWeight = 0;
                        if (stableflag)
                        {
                            // The net weight is the current reading plus the accumulated total,
                            // and it is shown before the accumulation check. Example with
                            // accumulation on: a stable 1.5 shows 1.5 and sets oldWeight to 1.5.
                            // Lifting the load to a stable 0 adds 1.5 to the total. A stable 2.0
                            // then shows 3.5.
                            dcNetWeight = NSalesQty + CumulativelyWeight;
                            txtCumulativelyWeight.Text = dcNetWeight + "";
                            //累计称重开着并且oldweight有值且当前重量位0累计值
                            if (OpenCumulativelyWeight && oldWeight > 0 && NSalesQty == 0)
                            {
                                CumulativelyWeight += oldWeight;
                                txtCumulativelyWeight.Text = CumulativelyWeight + "";
                            }
                            // oldWeight is updated only on stable readings. A run of stable zeros
                            // therefore adds the previous load once, because after the first zero
                            // oldWeight is 0.
                            oldWeight = NSalesQty;
                            // Only a selected line with measureFlag "Z" receives the net weight in
                            // its GetdhOutqty box.
                            if (CurrentSortersItemInfo != null && CurrentSortersItemInfo.CurrentsortingDetailInfo.measureFlag == "Z")
                            {
                                if (CurrentSortersItemInfo.GetdhOutqty != null)
                                {
                                    CurrentSortersItemInfo.GetdhOutqty.Text = dcNetWeight + "";
                                }
                            }
                            // IsStableflag records which icon is showing, so the bitmap is
                            // reloaded only when stability changes.
                            if (!IsStableflag)
                            {
                                imgWeightStableflag.Source = new BitmapImage(new Uri(@"/DrasaRia.AllLibrary;component/MainSortersResources/Stabilise.png", UriKind.Relative));
                                IsStableflag = true;
                            }
                        }
                        else
                        {
                            if (IsStableflag)
                            {
                                imgWeightStableflag.Source = new BitmapImage(new Uri(@"/DrasaRia.AllLibrary;component/MainSortersResources/StabiliseNo.png", UriKind.Relative));
                                IsStableflag = false;
                            }
                        }
                    }));
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #endregion

        #region -- 称重组件 --
        /// <summary>
        /// 累计开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void BtnCumulatively_Click(object sender, RoutedEventArgs e)
        {
            // Toggles accumulation by passing the current state, which IsOpenCumulativelyWeight
            // inverts. A line must be selected first.
            if (CurrentSortersItemInfo == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择商品！");
                return;
            }
            else
                IsOpenCumulativelyWeight(OpenCumulativelyWeight);
        }

        /// <summary>
        /// 累计
        /// </summary>
        /// <param name="IsOpenWeight"></param>
        public void IsOpenCumulativelyWeight(bool IsOpenWeight)
        {
            // The argument is the current state. False switches accumulation on and shows its
            // panel; true switches it off and hides the panel. Both paths reset the total to 0, so
            // calling with true forces accumulation off and back to zero.
            if (IsOpenWeight == false)
            {
                var CalculateWeight = new SolidColorBrush(Color.FromRgb(44, 187, 121));
                BorderCumulatively.Background = CalculateWeight;
                BorderCumulatively.BorderBrush = CalculateWeight;
                BtnCumulatively.Foreground = Brushes.White;
                OpenCumulativelyWeight = true;
                BodyCumulativelyBorder.Visibility = Visibility.Visible;
            }
            else
            {
                var NoCalculateWeight = new SolidColorBrush(Color.FromRgb(234, 234, 234));
                BorderCumulatively.Background = Brushes.White;
                BorderCumulatively.BorderBrush = NoCalculateWeight;
                var NoCalculateWeight1 = new SolidColorBrush(Color.FromRgb(97, 97, 97));
                BtnCumulatively.Foreground = NoCalculateWeight1;
                OpenCumulativelyWeight = false;
                BodyCumulativelyBorder.Visibility = Visibility.Collapsed;
            }
            CumulativelyWeight = 0;
            txtCumulativelyWeight.Text = "0.00";
        }

        /// <summary>
        /// 去燥
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRrRemove_Click(object sender, RoutedEventArgs e)
        {
            // Sends the scale command only when a hardware config exists and LinkElecScale is set;
            // otherwise the click does nothing.
            if (SysConfig.GetInstance().G_hardwareConfig != null && SysConfig.GetInstance().G_hardwareConfig.LinkElecScale)
                WeightHelper.GetInstance().SendElecCmd(SendType.去燥);
        }

        /// <summary>
        /// 清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSetZero_Click(object sender, RoutedEventArgs e)
        {
            // The local total is cleared even when no scale is linked. The zero command itself is
            // sent only when LinkElecScale is set.
            CumulativelyWeight = 0;
            txtCumulativelyWeight.Text = "00.00";
            if (SysConfig.GetInstance().G_hardwareConfig != null && SysConfig.GetInstance().G_hardwareConfig.LinkElecScale)
                WeightHelper.GetInstance().SendElecCmd(SendType.置零);
        }



        #endregion

        #region -- 详情页面的分页处理 --
        //选中分拣明细
        private void ucItemDetail_Selected(object sender, SortersItemInfoEventArgs e)
        {
            // Clicking another line selects it, and clicking the selected line again deselects it.
            // Either way, the click ends by turning accumulation off.
            var control = sender as Control;
            if (control != null)
            {
                UcSortersItemInfo ucSortersItemInfo = control as UcSortersItemInfo;
                //再次点击当前项则取消选中
                if (CurrentSortersItemInfo != ucSortersItemInfo)
                {
                    // A line already in status 5 or 7 needs confirmation before it is sorted
                    // again. Declining returns early, leaving the old selection and the
                    // accumulation state untouched.
                    if (ucSortersItemInfo.CurrentsortingDetailInfo != null && (ucSortersItemInfo.CurrentsortingDetailInfo.outStatus == "5" || ucSortersItemInfo.CurrentsortingDetailInfo.outStatus == "7"))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("重新分拣会覆盖原有记录，是否继续？", "提示") != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    if (CurrentSortersItemInfo != null)
                    {
                        CurrentSortersItemInfo.CloseCurrentThis();
                    }
                    ucSortersItemInfo.CurrentThis();
                    CurrentSortersItemInfo = ucSortersItemInfo;

                }
                else
                {
                    if (CurrentSortersItemInfo != null)
                    {
                        CurrentSortersItemInfo.CloseCurrentThis();
                        CurrentSortersItemInfo = null;
                    }
                }
                // Forces accumulation off and back to zero on every selection change, so a total
                // does not carry from one line into the next.
                IsOpenCumulativelyWeight(true);
            }
        }

        /// <summary>
        /// Handles a posted line. It prints the line when its new status is 5 and refreshes the
        /// route counters. It then writes the new status and quantities into the cached line with
        /// the same id, and decides whether the current customer still belongs in the left list.
        /// </summary>
        private void UcRefreshLoadData(object sender, SelectPrintInfoEventArgs e)
        {
            if (e.PrintInfo != null && e.PrintInfo.outStatus == "5")
            {
                List<SortingDetailInfoMaster> outList = new List<SortingDetailInfoMaster>();
                outList.Add(e.PrintInfo);
                GridppReportPrint.GetInstance().FrmCommonPrint(outList);
            }
            GetAllSortingRouteQty();
            // Each flag starts true and is cleared when any cached line has that status, so a true
            // flag means no line of that status remains.
            bool IsSortersClose = true; //检测是不是所有的明晰全部分拣完成了，如果已经是标志已分拣
            bool IsSalesSortersClose = true; //检测是不是所有的明晰全部分拣完成了，如果已经是标志已分拣
            bool IsUnavailable = true; //检测是不是所有的明晰全部分拣完成了，如果已经是标志缺货
            bool IsNoSales = true; //检测是不是所有的明晰全部分拣完成了，如果已经是标志暂不分拣
            CurrentDetailInfoList.ForEach(p =>
            {
                if (p.id == e.PrintInfo.id)
                {
                    p.outStatus = e.PrintInfo.outStatus;
                    p.outQty = e.PrintInfo.outQty;
                    p.dhQty = e.PrintInfo.dhQty;
                }
                if (p.outStatus == "4")
                {
                    IsSortersClose = false;
                }
                else if (p.outStatus == "7")
                {
                    IsUnavailable = false;
                }
                else if (p.outStatus == "9")
                {
                    IsNoSales = false;
                }
                else if (p.outStatus == "5")
                {
                    IsSalesSortersClose = false;
                }
            });
            // When the left filter's status has no lines left for this customer, the customer is
            // removed and the rest are renumbered. The neighbour at the old LinNo is then
            // selected. Example: with filter 4 and this customer's lines now at 5 and 7,
            // IsSortersClose is true and the customer drops out.
            string strState = this.cmdStateList.SelectedValue.ToString();
            if (IsSortersClose && !string.IsNullOrEmpty(strState) && strState == "4")
            {
                int seq = 1;
                ListSortingCust.Remove(CurrentSortingCust);
                ListSortingCust.ForEach(p => { p.LinNo = seq; seq++; });
                // CurrentSortingCust is no longer in the list, so its LinNo keeps its value from
                // before the removal. Removing #2 of 3 passes 2 and selects the former #3, which
                // is now numbered 2.
                LoadLeftItemInfoListLinNo(CurrentSortingCust.LinNo);
            }
            else if (IsUnavailable && !string.IsNullOrEmpty(strState) && strState == "7")
            {
                int seq = 1;
                ListSortingCust.Remove(CurrentSortingCust);
                ListSortingCust.ForEach(p => { p.LinNo = seq; seq++; });
                LoadLeftItemInfoListLinNo(CurrentSortingCust.LinNo);
            }
            else if (IsNoSales && !string.IsNullOrEmpty(strState) && strState == "9")
            {
                int seq = 1;
                ListSortingCust.Remove(CurrentSortingCust);
                ListSortingCust.ForEach(p => { p.LinNo = seq; seq++; });
                LoadLeftItemInfoListLinNo(CurrentSortingCust.LinNo);
            }
            else if (IsSalesSortersClose && !string.IsNullOrEmpty(strState) && strState == "5")
            {
                int seq = 1;
                ListSortingCust.Remove(CurrentSortingCust);
                ListSortingCust.ForEach(p => { p.LinNo = seq; seq++; });
                LoadLeftItemInfoListLinNo(CurrentSortingCust.LinNo);
            }
            else
            {
                // Marked complete (1) when no line is in status 4 or 9. Lines in 5 or 7 count as
                // done.
                if (IsSortersClose && IsNoSales)
                {
                    CurrentControlLeft.CurrentCust.isCompleteSorting = "1";
                }
                else
                {
                    CurrentControlLeft.CurrentCust.isCompleteSorting = "0";
                }
                CurrentControlLeft.RefreshData();
                // Re-renders the current detail page from the updated cache without a new request.
                GetForDetailInfoList(nItemDetailPageIndex);
            }
        }

        /// <summary>
        /// Refetches only the four status counters; the route combo built at load is not rebuilt. A
        /// failed request leaves the counters as they were.
        /// </summary>
        public void GetAllSortingRouteQty()
        {
            ResultModel<APIResultModel> Result = new ResultModel<APIResultModel>();
            string Url = string.Format("compCode={0}&endDate={1}&parentCompCode={2}&startDate={3}&storeId={4}&countType=1", GetCompCode, GetEndDate, GetCompCode, GetStartDate, PStoreId);
            Result = APISortersBLL.GetSortingRouteList(Url);
            if (Result.IsSuccess)
            {
                if (Result.Data != null && !string.IsNullOrEmpty(Result.Data.data))
                {
                    JsonFile<SortingRouteMaster> jsonFile = new JsonFile<SortingRouteMaster>();
                    SortingRouteMaster BllJsonObj = jsonFile.GetInstanceByStr(Result.Data.data);
                    if (BllJsonObj != null)
                    {
                        ListSortingRoute = BllJsonObj;
                        txtSortedNum.Text = "已分拣:" + ListSortingRoute.sortedNum;
                        txtSortingNum.Text = "待分拣:" + ListSortingRoute.sortingNum;
                        txtStockOutNum.Text = "缺货:" + ListSortingRoute.stockOutNum;
                        txtNoSoringNum.Text = "暂不分拣:" + ListSortingRoute.noSoringNum;
                    }
                }
            }
        }

        //时间控件 和 检索按钮  关联请求账单数据列表
        private void PickerStateDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reloads the customer list, unless the range is reversed, and then the counters. The
            // counters refresh even when the range is rejected.
            IsSuccessSettingDate();
            GetAllSortingRouteQty();
        }

        private void PickerEndDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            IsSuccessSettingDate();
            GetAllSortingRouteQty();
        }


        /// <summary>
        /// Rejects a start date after the end date with a message and skips the reload. If either
        /// picker is empty, the lifted comparison is false, so the reload goes ahead with the
        /// default date from GetStartDate or GetEndDate.
        /// </summary>
        public void IsSuccessSettingDate()
        {

            string Start = PickerStateDate.SelectedDate.ToString();
            string End = PickerEndDate.SelectedDate.ToString();
            if (PickerStateDate.SelectedDate > PickerEndDate.SelectedDate)
            {
                DrasaRiaMessageBox.ShowMsg("起始时间不允许大于结束时间！");
                return;
            }
            //重新计算客户人数
            GetSortersCustList(GetCompCode, GetEndDate, GetStartDate);
        }


        //变更状态后关联
        private void CmdDetailStateList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only refilters the cached lines. No request is made, and the customer list is
            // untouched.
            GetForDetailInfoList(1);
        }

        /// <summary>
        /// This builds every line of the chosen status with mode "1". It selects the first line only when that line is
        /// pending (4). Because of the ordering, that line exists whenever any pending line exists.
        /// </summary>
        public void GetForDetailInfoList()
        {
            // Reads CurrentDetailInfoList directly, so lines must have been fetched at least once
            // before this overload runs.
            string outStatusStr = this.cmdDetailStateList.SelectedValue.ToString();
            List<SortingDetailInfoMaster> CurrentSortingDetailInfoListObj = new List<SortingDetailInfoMaster>();
            if (!string.IsNullOrEmpty(outStatusStr))
            {
                CurrentSortingDetailInfoListObj = CurrentDetailInfoList.FindAll(s => s.outStatus == outStatusStr).OrderBy(p => p.outStatus).ToList();
            }
            else
            {
                CurrentSortingDetailInfoListObj = CurrentDetailInfoList.OrderBy(p => p.outStatus).ToList();
            }
            StackPalDetailSortersinfo.Children.Clear();
            if (CurrentDetailInfoList != null && CurrentDetailInfoList.Count > 0)
            {
                for (int i = 0; i < CurrentSortingDetailInfoListObj.Count; i++)
                {
                    UcSortersItemInfo uc = new UcSortersItemInfo();
                    uc.LoadData(CurrentSortingDetailInfoListObj[i], "1");
                    uc.Margin = new Thickness(5, 5, 0, 5);
                    uc.Selected += ucItemDetail_Selected;
                    uc.PostSalesSorting += UcRefreshLoadData;
                    uc.VerticalAlignment = VerticalAlignment.Top;
                    if (i == 0 && CurrentSortingDetailInfoListObj[i] != null && CurrentSortingDetailInfoListObj[i].outStatus == "4")
                    {
                        uc.CurrentThis();
                        CurrentSortersItemInfo = uc;
                        SortingDetailInfoMaster sortingDetailInfoMaster = CurrentSortingDetailInfoListObj[i];
                    }
                    StackPalDetailSortersinfo.Children.Add(uc);
                }
            }
        }
        #endregion

        #region -- 左侧的分页处理 --

        /// <summary>
        /// Ignores the click on page 1. Otherwise it renders the previous page, which reselects
        /// that page's first customer.
        /// </summary>
        private void BtnLeftUpItem_Click(object sender, RoutedEventArgs e)
        {
            if (nItemPageIndex <= 1 || nItemPageIndex - 1 < 1)
            {
                return;
            }
            nItemPageIndex--;
            LoadLeftItemInfoList(nItemPageIndex);
        }

        /// <summary>
        /// Ignores the click on the last page, and also when there are 0 pages, since index 1 is
        /// already at or above 0.
        /// </summary>
        private void BtnLeftDownItem_Click(object sender, RoutedEventArgs e)
        {
            if (nItemPageIndex >= nItemTTLPage || nItemPageIndex + 1 > nItemTTLPage)
            {
                return;
            }
            nItemPageIndex++;
            LoadLeftItemInfoList(nItemPageIndex);
        }

        /// <summary>
        /// A page size of 9999 means any list of up to 9999 customers fits on page 1.
        /// </summary>
        int nItemPageSize = 9999;
        int nItemPageIndex = 1;
        int nItemTTLPage = 0;
        /// <summary>
        /// Clears both panels, renders the customers of the requested page and selects the first
        /// one, loading its lines. Example: page 2 with a size of 9999 skips the first 9999
        /// entries. An empty list leaves both panels empty and the selection fields unchanged.
        /// </summary>
        public void LoadLeftItemInfoList(int pageIndex)
        {
            StackPalSortersinfo.Children.Clear();
            StackPalDetailSortersinfo.Children.Clear();
            if (ListSortingCust != null && ListSortingCust.Count > 0)
            {
                int j = (pageIndex - 1) * nItemPageSize;
                var secItems = ListSortingCust.Skip(j).Take(nItemPageSize).ToList();
                for (int i = 0; i < secItems.Count; i++)
                {
                    UcCustSorters ucItem = new UcCustSorters();
                    ucItem.LoadData(secItems[i]);
                    ucItem.Selected += ucCust_Selected;
                    StackPalSortersinfo.Children.Add(ucItem);
                    if (i == 0 && secItems[i] != null)
                    {
                        CurrentControlLeft = ucItem;
                        CurrentControlLeft.CurrentThis();
                        SortingCustComMaster CurrentCust = CurrentControlLeft.CurrentCust;
                        CurrentSortingCust = CurrentCust;
                        GetShowLoadSortingDetailInfo(CurrentCust);
                    }
                }
            }
        }

        /// <summary>
        /// Renders the list in the same way as LoadLeftItemInfoList, but selects the customer whose
        /// LinNo matches the given one. If no customer has that number or a higher one, it selects
        /// the one before it. Example: after removing #3 of 3, LinNo 3 matches none, so #2 is
        /// selected.
        /// </summary>
        public void LoadLeftItemInfoListLinNo(int LinNo, int pageIndex = 1)
        {
            StackPalSortersinfo.Children.Clear();
            StackPalDetailSortersinfo.Children.Clear();
            if (ListSortingCust != null && ListSortingCust.Count > 0)
            {
                int j = (pageIndex - 1) * nItemPageSize;
                var secItems = ListSortingCust.Skip(j).Take(nItemPageSize).ToList();
                bool IsExist = false;
                //优先查找又没有大于当前LinNo客户
                secItems.ForEach(p =>
                {
                    if (LinNo <= p.LinNo)
                    {
                        IsExist = true;
                    }
                });
                for (int i = 0; i < secItems.Count; i++)
                {
                    UcCustSorters ucItem = new UcCustSorters();
                    ucItem.LoadData(secItems[i]);
                    ucItem.Selected += ucCust_Selected;
                    StackPalSortersinfo.Children.Add(ucItem);
                    // IsExist is true when any customer has a LinNo at or above the target.
                    // Because numbering is contiguous from 1, that means the target number itself
                    // exists.
                    int No = IsExist ? LinNo : LinNo - 1;
                    if (No == secItems[i].LinNo && secItems[i] != null)
                    {
                        CurrentControlLeft = ucItem;
                        CurrentControlLeft.CurrentThis();
                        SortingCustComMaster CurrentCust = CurrentControlLeft.CurrentCust;
                        CurrentSortingCust = CurrentCust;
                        GetShowLoadSortingDetailInfo(CurrentCust);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores the click on detail page 1. Otherwise it renders the previous page from the
        /// cache.
        /// </summary>
        private void BtnDetailUp_Click(object sender, RoutedEventArgs e)
        {
            if (nItemDetailPageIndex <= 1 || nItemDetailPageIndex - 1 < 1)
            {
                return;
            }
            nItemDetailPageIndex--;
            GetForDetailInfoList(nItemDetailPageIndex);
        }

        /// <summary>
        /// Ignores the click on the last detail page, and also when there are 0 pages.
        /// </summary>
        private void BtnDetailDown_Click(object sender, RoutedEventArgs e)
        {
            if (nItemDetailPageIndex >= nItemDetailTTLPage || nItemDetailPageIndex + 1 > nItemDetailTTLPage)
            {
                return;
            }
            nItemDetailPageIndex++;
            GetForDetailInfoList(nItemDetailPageIndex);
        }

        /// <summary>
        /// A page size of 99999 means any list of up to 99999 detail lines fits on page 1.
        /// </summary>
        int nItemDetailPageSize = 99999;
        int nItemDetailPageIndex = 1;
        int nItemDetailTTLPage = 0;
        /// <summary>
        /// Filters the cached lines by the detail status combo (an empty key shows all), orders
        /// them by outStatus and numbers them. It then turns accumulation off and renders the
        /// requested page with mode "0". Unlike the parameterless overload, it selects no line.
        /// </summary>
        public void GetForDetailInfoList(int pageIndex)
        {
            if (CurrentDetailInfoList == null)
            {
                StackPalDetailSortersinfo.Children.Clear();
                return;
            }
            string outStatusStr = this.cmdDetailStateList.SelectedValue.ToString();
            List<SortingDetailInfoMaster> CurrentSortingDetailInfoListObj = new List<SortingDetailInfoMaster>();
            if (!string.IsNullOrEmpty(outStatusStr))
            {
                // Ordering by outStatus puts 4 before 5, 7 and 9 when all statuses are shown.
                CurrentSortingDetailInfoListObj = CurrentDetailInfoList.FindAll(s => s.outStatus == outStatusStr).OrderBy(p => p.outStatus).ToList();
            }
            else
            {
                CurrentSortingDetailInfoListObj = CurrentDetailInfoList.OrderBy(p => p.outStatus).ToList();
            }
            //这里加入client排序号
            int LinOn = 1;
            // sortNo is the 1-based position within the filtered list; for example, three pending
            // lines get 1, 2 and 3. The numbers are reassigned on every render.
            CurrentSortingDetailInfoListObj.ForEach(p => { p.sortNo = LinOn; LinOn++; });

            // Any running accumulation is switched off and reset whenever the detail list is
            // redrawn.
            IsOpenCumulativelyWeight(true);
            StackPalDetailSortersinfo.Children.Clear();
            if (CurrentSortingDetailInfoListObj != null && CurrentSortingDetailInfoListObj.Count > 0)
            {
                int j = (pageIndex - 1) * nItemDetailPageSize;
                var secItems = CurrentSortingDetailInfoListObj.Skip(j).Take(nItemDetailPageSize).ToList();
                for (int i = 0; i < secItems.Count; i++)
                {
                    UcSortersItemInfo uc = new UcSortersItemInfo();
                    uc.LoadData(secItems[i], "0");
                    uc.Margin = new Thickness(5, 5, 0, 5);
                    uc.Selected += ucItemDetail_Selected;
                    uc.PostSalesSorting += UcRefreshLoadData;
                    uc.VerticalAlignment = VerticalAlignment.Top;
                    StackPalDetailSortersinfo.Children.Add(uc);
                }
            }
        }

        //检索最左侧账单数据
        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            //获取配送单列表
            //重新计算客户人数
            GetSortersCustList(GetCompCode, GetEndDate, GetStartDate);
        }

        /// <summary>
        /// Toggles the drop-down on each left press anywhere on the combo, not only on its arrow.
        /// It acts on whichever ComboBox raised the event.
        /// </summary>
        private void CmdStateList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.IsDropDownOpen)
                cb.IsDropDownOpen = false;
            else
                cb.IsDropDownOpen = true;
        }
        #endregion

    }
}
