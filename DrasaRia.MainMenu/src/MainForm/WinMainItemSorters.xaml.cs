/*
 * Runs a sorting workstation window. It queries the sorting API for header counts, the items to
 * sort and the order lines of the chosen item, and shows them as user controls in two panels while
 * a scale feed updates the live and accumulated weight. Dates, route and status filters, search
 * and the weight buttons all lead to GetSortersItemList, which rebuilds ListSortingItem,
 * auto-selects the first item and loads its details into CurrentDetailInfoList for
 * GetForDetailInfoList to render. When a detail control posts a result, UcRefreshLoadData patches
 * that list, refreshes the counts and either drops the item from the list or redraws the details.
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DrasaRia.MainMenu.MainForm
{
    /// <summary>
    /// WinMainItemSorters.xaml 的交互逻辑
    /// </summary>
    public partial class WinMainItemSorters : Window
    {
        /// <summary>
        /// 上一次稳定重量
        /// </summary>
        public decimal oldWeight;
        /// <summary>
        /// 累计重量
        /// </summary>
        public decimal CumulativelyWeight;

        /// <summary>
        /// 前台获取 门店ID
        /// </summary>
        public string PStoreId { get; set; }
        /// <summary>
        /// 左侧  分拣客户
        /// </summary>
        public List<SortingCustComMaster> ListSortingCust { get; set; }

        /// <summary>
        /// 左侧由客户切换到商品列表
        /// </summary>
        public List<SortingItemComMaster> ListSortingItem { get; set; }
        /// <summary>
        /// 当前选中的分拣商品
        /// </summary>
        public SortingItemComMaster CurrentSortingItem { get; set; }


        /// <summary>
        /// 顶部统计
        /// </summary>
        public SortingRouteMaster ListSortingRoute { get; set; }
        /// <summary>
        /// 当前选择商品列控件
        /// </summary>
        public UcCustItemSorters CurrentControlLeft { get; set; }
        /// <summary>
        /// 当前分拣商品
        /// </summary>
        public UcSortersItemInfo CurrentSortersItemInfo { get; set; }

        /// <summary>
        /// 分拣详情
        /// </summary>
        public List<SortingDetailInfoMaster> CurrentDetailInfoList { get; set; }

        #region 开始时间 结束时间  公司编码
        //截止时间
        public string GetEndDate
        {
            // Used in every query string as endDate; evaluated fresh each time, so it always
            // reflects the picker's current value.
            get
            {
                // With no selection the end of the range defaults to today.
                DateTime endDate = PickerEndDate.SelectedDate.HasValue ? Convert.ToDateTime(PickerEndDate.SelectedDate) : DateTime.Now;
                // Only the date part is kept, so a selected value carrying a time of day still
                // yields a plain yyyy-MM-dd string.
                return endDate.ToString("yyyy-MM-dd");
            }
        }
        //开始时间
        public string GetStartDate
        {
            get
            {
                // With no selection the range starts three days before now, e.g. a run on the 10th
                // of a month yields the 7th.
                DateTime startDate = PickerStateDate.SelectedDate.HasValue ? Convert.ToDateTime(PickerStateDate.SelectedDate) : DateTime.Now.AddDays(-3);
                return startDate.ToString("yyyy-MM-dd");
            }
        }
        //公司编码
        public string GetCompCode
        {
            get
            {
                // Read from the login token on each access and sent as both compCode and
                // parentCompCode; it requires loginToken and sysCompany to be populated before any
                // query runs.
                return APICommonData.GetInstance().loginToken.sysCompany.compCode;
            }
        }
        /// <summary>
        /// Records which stability icon is showing, so TakeWeight swaps the image only when the
        /// stable state actually flips.
        /// </summary>
        public bool IsStableflag { get; set; }

        /// <summary>
        /// True while accumulating weighing is on; TakeWeight banks weight only when this is set,
        /// and IsOpenCumulativelyWeight is the only place in this window that changes it after
        /// construction.
        /// </summary>
        public bool OpenCumulativelyWeight { get; set; }
        /// <summary>
        /// Sliding window of the last three raw scale readings; a reading counts as stable when
        /// every entry in it is equal.
        /// </summary>
        public List<string> LstWeight { get; set; } = new List<string>();
        /// <summary>
        /// Weight filter for the item query: "0" sends no isWeight parameter, "1" sends isWeight=1
        /// and "2" sends isWeight=0; the two weight buttons switch between these values.
        /// </summary>
        public string OpenCalculateWeight = "0";

        #endregion

        #region
        /// <summary>
        /// Page size is so large that any list up to 99999 items fits on one page, so the page
        /// count computed from it is 1 for a non-empty list and 0 for an empty one.
        /// </summary>
        int nItemPageSize = 99999;
        /// <summary>
        /// Page indexes are 1-based; the up and down buttons keep them between 1 and the total page
        /// count.
        /// </summary>
        int nItemPageIndex = 1;
        int nItemTTLPage = 0;
        /// <summary>
        /// Same paging scheme for the detail panel, kept separately so the two panels page
        /// independently.
        /// </summary>
        int nItemDetailPageSize = 99999;
        int nItemDetailPageIndex = 1;
        int nItemDetailTTLPage = 0;
        #endregion

        /// <summary>
        /// Takes the store id and the initial date range from the caller; all data loading waits
        /// until Window_Loaded.
        /// </summary>
        public WinMainItemSorters(string RrepoId, DateTime StareDate, DateTime EndDate)
        {
            // Must run first so the pickers declared in XAML exist before they are touched below.
            InitializeComponent();

            PStoreId = RrepoId;
            OpenCumulativelyWeight = false;
            OpenCalculateWeight = "0";


            // The date handlers are detached while the initial dates are set, so seeding the
            // pickers does not run the date check and queries before the window has loaded its
            // combo boxes.
            PickerStateDate.SelectedDateChanged -= PickerStateDate_SelectedDateChanged;

            PickerEndDate.SelectedDateChanged -= PickerEndDate_SelectedDateChanged;

            PickerStateDate.SelectedDate = StareDate;

            PickerEndDate.SelectedDate = EndDate;

            // Reattached only after both dates are set, so later user changes to either picker
            // trigger validation and reloading.
            PickerStateDate.SelectedDateChanged += PickerStateDate_SelectedDateChanged;

            PickerEndDate.SelectedDateChanged += PickerEndDate_SelectedDateChanged;



        }
        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //开始时间
            string StartDate = GetStartDate;
            //截至时间
            string EndDate = GetEndDate;
            #region 路线+所有状态加载数

            // This request sends countType=1, whereas GetAllSortingRouteQty sends countType=0;
            // both responses are read as the same SortingRouteMaster shape.
            var ResultRoute = new ResultModel<APIResultModel>();
            var routeParam = $"compCode={GetCompCode}&endDate={EndDate}&parentCompCode={GetCompCode}&startDate={StartDate}&storeId={PStoreId}&countType=1";
            // The call returns its result directly, so the window waits on it before continuing
            // the load.
            ResultRoute = APISortersBLL.GetSortingRouteList(routeParam);
            if (ResultRoute.IsSuccess)
            {
                // Only a successful call with a non-empty data string updates the header;
                // otherwise ListSortingRoute stays as it was, null on first load, and the counters
                // keep their XAML text.
                if (ResultRoute.Data != null && !string.IsNullOrEmpty(ResultRoute.Data.data))
                {
                    var JsonListSortingRoute = new JsonFile<SortingRouteMaster>();

                    // Deserialises the JSON string into a single summary holding the four counters
                    // and the route list.
                    var ListSortingRoutes = JsonListSortingRoute.GetInstanceByStr(ResultRoute.Data.data);
                    if (ListSortingRoutes != null)
                    {
                        ListSortingRoute = ListSortingRoutes;
                        txtSortedNum.Text = "已分拣:" + ListSortingRoute.sortedNum;
                        txtSortingNum.Text = "待分拣:" + ListSortingRoute.sortingNum;
                        txtStockOutNum.Text = "缺货:" + ListSortingRoute.stockOutNum;
                        txtNoSoringNum.Text = "暂不分拣:" + ListSortingRoute.noSoringNum;
                    }
                }
            }

            //路线
            var routeLst = new List<System.Collections.DictionaryEntry>();

            // The first entry has an empty key; an empty selected value means GetSortersItemList
            // adds no routeCode filter.
            routeLst.Add(new System.Collections.DictionaryEntry("", "全部路线"));
            if (ListSortingRoute != null)
            {
                if (ListSortingRoute.routeList != null && ListSortingRoute.routeList.Count > 0)
                {
                    foreach (var route in ListSortingRoute.routeList)
                    {
                        routeLst.Add(new System.Collections.DictionaryEntry(route.routeCode, route.routeName));
                    }
                }
            }

            // Detached while binding so that setting ItemsSource and SelectedIndex does not run
            // GetSortersItemList early; that method reads the SelectedValue of both the route and
            // the state combo, so both need a selection before it runs.
            cmdRoutesList.SelectionChanged -= CmdRoutesList_SelectionChanged;

            // Each DictionaryEntry shows its Value as text and exposes its Key as SelectedValue.
            cmdRoutesList.ItemsSource = routeLst;

            cmdRoutesList.DisplayMemberPath = "Value";

            cmdRoutesList.SelectedValuePath = "Key";
            //选中第一项
            cmdRoutesList.SelectedIndex = 0;
            //选择路线
            cmdRoutesList.SelectionChanged += CmdRoutesList_SelectionChanged;

            // Status codes sent as outStatus: an empty key for all, then each code paired with its
            // label (pending, sorted, out of stock, not sorting for now). UcRefreshLoadData and
            // ucItemDetail_Selected compare against these same codes.
            var lst = new List<System.Collections.DictionaryEntry>();

            lst.Add(new System.Collections.DictionaryEntry("", "全部状态"));
            lst.Add(new System.Collections.DictionaryEntry("4", "待分拣"));
            lst.Add(new System.Collections.DictionaryEntry("5", "已分拣"));
            lst.Add(new System.Collections.DictionaryEntry("7", "缺货"));
            lst.Add(new System.Collections.DictionaryEntry("9", "暂不分拣"));


            // The state combo shares the route handler, because either change simply reruns the
            // item query.
            cmdStateList.SelectionChanged -= CmdRoutesList_SelectionChanged;

            cmdStateList.ItemsSource = lst;

            cmdStateList.DisplayMemberPath = "Value";

            cmdStateList.SelectedValuePath = "Key";

            cmdStateList.SelectedIndex = 0;
            //选择状态
            cmdStateList.SelectionChanged += CmdRoutesList_SelectionChanged;



            cmdDetailStateList.SelectionChanged -= CmdDetailStateList_SelectionChanged;

            // The same list instance also feeds the detail filter, which filters already loaded
            // rows in GetForDetailInfoList instead of querying again.
            cmdDetailStateList.ItemsSource = lst;

            cmdDetailStateList.DisplayMemberPath = "Value";

            cmdDetailStateList.SelectedValuePath = "Key";

            cmdDetailStateList.SelectedIndex = 0;

            cmdDetailStateList.SelectionChanged += CmdDetailStateList_SelectionChanged;

            #endregion

            //加载左侧数据
            GetSortersItemList(GetCompCode, EndDate, StartDate);

            //加载电子称
            LoadWeight();
            // Zero height hides the second row of each panel's grid once loading is done.
            GridItemRow2.Height = new GridLength(0);
            GridDetailRow2.Height = new GridLength(0);
        }

        #region 退出

        /// <summary>
        /// Unsubscribing before stopping the reader means no further readings reach TakeWeight for
        /// a closing window; this is the same order LoadWeight uses.
        /// </summary>
        private void BtnRetrunMain_Click(object sender, RoutedEventArgs e)
        {
            //取消读取电子秤
            WeightHelper.GetInstance().TakeWeight -= TakeWeight;
            // Stops the reading thread started by LoadWeight before the window closes.
            WeightHelper.GetInstance().StopReadWeightDataThread();
            this.Close();
        }

        #endregion
        /// <summary>
        /// 点击分拣商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucCust_Selected(object sender, SelectCustItemEventArgs e)
        {
            // Only UcCustItemSorters controls get this handler, in the two left-list load methods,
            // so the cast below yields that control type.
            var ucControl = sender as Control;
            if (ucControl != null)
            {
                //关闭之前的
                if (CurrentControlLeft != null)
                {
                    // Clears the highlight on the previously selected item so only one row appears
                    // current.
                    CurrentControlLeft.CloseCurrentThis();
                }
                CurrentControlLeft = ucControl as UcCustItemSorters;
                //当前客户
                CurrentControlLeft.CurrentThis();
                //清空上一次的分拣商品

                StackPalDetailSortersinfo.Children.Clear();
                //请清空商品列数据  根据当前选中的客户查询对应的商品列表

                var CurrentItem = e.ItemInfo;

                var strStartDate = GetStartDate;
                var strEndDate = GetEndDate;
                // The event's item becomes CurrentSortingItem; UcRefreshLoadData later removes it
                // from ListSortingItem by reference, so it must be the same object the list holds.
                CurrentSortingItem = CurrentItem;
                //责根据左侧选中的查询出对应的商品详情
                GetShowLoadSortingDetailInfo(CurrentItem);
            }
        }
        /// <summary>
        /// 获取 分拣商品
        /// </summary>
        /// <param name="CompCode"></param>
        /// <param name="endDate"></param>
        /// <param name="StartDate"></param>
        public void GetSortersItemList(string CompCode, string endDate, string StartDate)
        {
            // Builds the query by appending each optional filter only when it is set, e.g. search
            // text "apple", status "4" and all routes give ...&param=apple&outStatus=4 with no
            // routeCode.
            var ResultList = new ResultModel<APIResultModel>();
            // GetCompCode fills both company fields; the dates come from the caller's arguments.
            var RrShowSortingItemParam = $"compCode={GetCompCode}&endDate={endDate}&parentCompCode={GetCompCode}&startDate={StartDate}&storeId={PStoreId}";

            // A non-empty search box adds param; an empty one leaves the query without a text
            // filter.
            string searchText = TxtSearch.Text;
            if (!string.IsNullOrEmpty(searchText))
            {
                RrShowSortingItemParam += $"&param={searchText}";
            }

            //分拣商品	
            var outStatus = cmdStateList.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(outStatus))
            {
                RrShowSortingItemParam += $"&outStatus={outStatus}";
            }
            //路线
            var routeCode = cmdRoutesList.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(routeCode))
            {
                RrShowSortingItemParam += $"&routeCode={routeCode}";
            }
            // "0" leaves isWeight off; "1" maps to isWeight=1 and any other value, in practice
            // "2", maps to isWeight=0.
            if (OpenCalculateWeight != "0")
            {
                if (OpenCalculateWeight == "1")
                {
                    RrShowSortingItemParam += $"&isWeight=1";
                }
                else
                {
                    RrShowSortingItemParam += $"&isWeight=0";
                }
            }

            // If the call fails or returns no data, ListSortingItem keeps its previous contents
            // and the left panel is redrawn from them below.
            ResultList = APISortersBLL.GetSortersItemList(RrShowSortingItemParam);
            if (ResultList.IsSuccess)
            {
                if (ResultList.Data != null && !string.IsNullOrEmpty(ResultList.Data.data))
                {
                    var JsonListSortingCust = new JsonFile<List<SortingItemComMaster>>();

                    // Each element is one item row for the left panel.
                    var List = JsonListSortingCust.GetInstanceByStr(ResultList.Data.data).ToList();
                    if (List != null && List.Count > 0)
                    {
                        ListSortingItem = List;
                        var seq = 1;
                        // LinNo becomes a 1-based position in the current list;
                        // LoadLeftItemInfoListLinNo uses it to reselect the row at the same
                        // position after one is removed.
                        ListSortingItem.ForEach(p => { p.LinNo = seq++; });
                    }
                    else
                    {
                        // An empty result becomes an empty list rather than null, so the count
                        // below is 0 and the panels end up cleared.
                        ListSortingItem = new List<SortingItemComMaster>();
                    }
                }
            }

            var itemCount = ListSortingItem == null ? 0 : ListSortingItem.Count;
            // Total pages is the ceiling of count divided by page size, e.g. 150 items with size
            // 99999 give 1 page and 0 items give 0.
            nItemTTLPage = (int)Math.Ceiling(itemCount * 1.0 / nItemPageSize);

            // Always redraws page 1, which also selects the first item and loads its details.
            LoadLeftItemInfoList(1);
        }

        #region 查询

        private void TxtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            var areaName = TxtSearch.Text;
        }

        #endregion

        /// <summary>
        /// 计重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCalculateWeight_Click(object sender, RoutedEventArgs e)
        {
            // Works as a toggle between "1" and "0"; switching on from "2" also greys the other
            // button, so the pair acts like radio buttons that can both be off.
            if (OpenCalculateWeight == "0" || OpenCalculateWeight == "2")
            {
                // Green marks the active filter button, grey the inactive one.
                SolidColorBrush colOpen = new SolidColorBrush(Color.FromRgb(44, 187, 121));
                BorderCalculateWeight.Background = colOpen;
                BorderCalculateWeight.BorderBrush = colOpen;
                OpenCalculateWeight = "1";

                SolidColorBrush colClostCumulatively = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderNoCalculateWeight.Background = colClostCumulatively;
                BorderNoCalculateWeight.BorderBrush = colClostCumulatively;
            }
            else
            {
                SolidColorBrush colOpen = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderCalculateWeight.Background = colOpen;
                BorderCalculateWeight.BorderBrush = colOpen;
                OpenCalculateWeight = "0";

            }
            // Every change reruns the item query with the new isWeight filter.
            GetSortersItemList(GetCompCode, GetEndDate, GetStartDate);
        }
        /// <summary>
        /// 不计重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNoCalculateWeight_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of BtnCalculateWeight_Click for the "2" state: it turns the filter on from
            // "0" or "1" and off again from "2".
            if (OpenCalculateWeight == "0" || OpenCalculateWeight == "1")
            {
                SolidColorBrush colOpen = new SolidColorBrush(Color.FromRgb(44, 187, 121));
                BorderNoCalculateWeight.Background = colOpen;
                BorderNoCalculateWeight.BorderBrush = colOpen;
                OpenCalculateWeight = "2";

                SolidColorBrush colClostCumulatively = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderCalculateWeight.Background = colClostCumulatively;
                BorderCalculateWeight.BorderBrush = colClostCumulatively;

            }
            else
            {
                SolidColorBrush colOpen = new SolidColorBrush(Color.FromRgb(216, 216, 216));
                BorderNoCalculateWeight.Background = colOpen;
                BorderNoCalculateWeight.BorderBrush = colOpen;
                OpenCalculateWeight = "0";
            }
            GetSortersItemList(GetCompCode, GetEndDate, GetStartDate);
        }

        #region 分拣商品详情

        /// <summary>
        /// 根据条件 显示分拣商品
        /// </summary>
        public void GetShowLoadSortingDetailInfo(SortingItemComMaster CuurentItem)
        {
            // orderStatus=1 is always sent; itemId is added only when an item is passed, so a null
            // item queries details with no item filter.
            string Param = $"parentCompCode={GetCompCode}&storeId={PStoreId}&compCode={GetCompCode}&orderStatus=1&startDate={GetStartDate}&endDate={GetEndDate}";
            if (CuurentItem != null)
            {
                Param += $"&itemId={CuurentItem.itemId}";
            }
            // Uses the left-hand status filter, not the detail filter; the detail combo is applied
            // locally in GetForDetailInfoList.
            var outStatus = cmdStateList.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(outStatus))
            {
                Param += $"&outStatus={outStatus}";
            }

            // Cleared before the call, so if the request fails or returns no records the detail
            // panel stays empty while CurrentDetailInfoList still holds the previous item's rows.
            StackPalDetailSortersinfo.Children.Clear();
            ResultModel<APIReurnResultModel> ResultCurrentItem = new ResultModel<APIReurnResultModel>();
            ResultCurrentItem = APISortersBLL.GetSortingDetailInfoList(Param);
            if (ResultCurrentItem.IsSuccess)
            {
                // This response carries its payload in records rather than in data like the other
                // calls.
                if (ResultCurrentItem.Data != null && !string.IsNullOrEmpty(ResultCurrentItem.Data.records))
                {
                    var detailOutStatus = cmdDetailStateList.SelectedValue.ToString();

                    var JsonCustStates = new JsonFile<List<SortingDetailInfoMaster>>();

                    var CustStates = JsonCustStates.GetInstanceByStr(ResultCurrentItem.Data.records).ToList();
                    // The result of DeepClone becomes CurrentDetailInfoList, the list that
                    // UcRefreshLoadData edits in place and GetForDetailInfoList filters.
                    CurrentDetailInfoList = ObjClone<List<SortingDetailInfoMaster>>.DeepClone(CustStates);
                    // Detail page count, e.g. 12 rows with size 99999 give 1 page.
                    nItemDetailTTLPage = (int)Math.Ceiling((CurrentDetailInfoList.Count) * 1.0 / nItemDetailPageSize);
                    // A newly loaded item always starts on detail page 1.
                    GetForDetailInfoList(1);
                }
            }
        }
        #endregion

        #region 当前选择路线
        /// <summary>
        /// 当前选中路线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdRoutesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Shared by the route and state combo boxes; either change reloads the item list with
            // the current dates.
            GetSortersItemList(GetCompCode, GetEndDate, GetStartDate);
        }
        #endregion

        #region 设备

        private void LoadWeight()
        {
            // Emptying the reading window restarts stability detection from scratch.
            LstWeight.Clear();

            //取消读取电子秤
            WeightHelper.GetInstance().TakeWeight -= TakeWeight;
            // Removing the handler before adding it keeps a single TakeWeight subscription if
            // LoadWeight runs again; a second subscription would process every reading twice.
            WeightHelper.GetInstance().StopReadWeightDataThread();
            WeightHelper.GetInstance().TakeWeight += TakeWeight;
            // Starts reading with the hardware configuration; readings then arrive through
            // TakeWeight, which marshals its UI updates through the Dispatcher.
            WeightHelper.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// 加载物理交易下的 重量
        /// </summary>
        /// <param name="obj"></param>
        private void TakeWeight(string obj)
        {
            // Empty readings are ignored and never enter the stability window.
            if (!string.IsNullOrEmpty(obj))
            {
                try
                {
                    var lstWeight = LstWeight;
                    // Keeps at most three readings: when the window is full the oldest is dropped
                    // before the new one is added.
                    if (lstWeight.Count == 3)
                        lstWeight.RemoveAt(0);
                    lstWeight.Add(obj);
                    // Stable only when all kept readings are identical, e.g. 1.25, 1.25, 1.25 is
                    // stable but 1.25, 1.26, 1.25 is not; the first reading after a clear is alone
                    // in the list and therefore counts as stable.
                    bool stableflag = (lstWeight.Distinct().Count() > 1 ? false : true);
                    decimal nSalesQty = 0.000m;
                    // A reading that does not parse leaves nSalesQty at 0.
                    decimal.TryParse(obj, out nSalesQty);
                    var weight = nSalesQty.ToString();
                    // Invoke blocks the reading thread until the UI update has run.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        txtWeight.Text = obj;
                        decimal da = Convert.ToDecimal(obj);
                        decimal TtlWeight = 0;
                        if (stableflag)
                        {
                            // The shown total is the live reading plus what has been banked so
                            // far, e.g. 0.8 on the scale with 2.5 banked shows 3.3.
                            TtlWeight = nSalesQty + CumulativelyWeight;
                            txtCumulativelyWeight.Text = TtlWeight.ToString();
                            //开始计重时才允许累加                            
                            if (OpenCumulativelyWeight && oldWeight > 0 && nSalesQty == 0)
                            {
                                // When accumulation is on and a stable zero follows a stable
                                // positive weight, that weight is banked: a stable 1.2 followed by
                                // a stable 0 adds 1.2, so the next load counts on top of it.
                                CumulativelyWeight += oldWeight;
                                txtCumulativelyWeight.Text = CumulativelyWeight.ToString();
                            }

                            // Remembers the last stable reading so the next stable zero can bank
                            // it.
                            oldWeight = nSalesQty;
                            // Only a selected row whose measureFlag is "Z" receives the weight as
                            // its shipped quantity; TtlWeight is written, so banked weight is
                            // included.
                            if (CurrentSortersItemInfo != null && CurrentSortersItemInfo.CurrentsortingDetailInfo.measureFlag == "Z")
                            {
                                //重置分拣数量
                                if (CurrentSortersItemInfo.GetdhOutqty != null)
                                {
                                    //实发数量值变化
                                    CurrentSortersItemInfo.GetdhOutqty.Text = TtlWeight.ToString();
                                }
                            }

                            //重量稳定
                            if (!IsStableflag)
                            {
                                // The icon is replaced only on a change of state, which
                                // IsStableflag tracks.
                                imgWeightStableflag.Source = new BitmapImage(new Uri(@"/DrasaRia.AllLibrary;component/MainSortersResources/Stabilise.png", UriKind.Relative));
                                IsStableflag= true;
                            }

                        }
                        else
                        {

                            if (IsStableflag)
                            {
                                // Switches to the unstable icon once, on the first unstable
                                // reading after a stable one.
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

        #region 无线计重
        /// <summary>
        /// 开启无线计重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCumulatively_Click(object sender, RoutedEventArgs e)
        {
            // Accumulation needs a selected detail row, because the running total is written into
            // that row's quantity box.
            if (CurrentSortersItemInfo == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择商品！");
                return;
            }

            // Passing the current state flips it: false turns accumulation on and true turns it
            // off.
            IsOpenCumulativelyWeight(OpenCumulativelyWeight);

        }

        /// <summary>
        /// The parameter is the current state, and the method sets the opposite: false switches
        /// accumulation on and shows the total panel, true switches it off and hides it. Callers
        /// that pass true use it as a reset to the off state.
        /// </summary>
        public void IsOpenCumulativelyWeight(bool IsOpenWeight)
        {
            if (!IsOpenWeight)
            {
                var col = new SolidColorBrush(Color.FromRgb(44, 187, 121));
                BorderCumulatively.Background = col;
                BorderCumulatively.BorderBrush = col;
                //设置文字为白色
                BtnCumulatively.Foreground = Brushes.White;
                OpenCumulativelyWeight = true;
                BodyCumulativelyBorder.Visibility = Visibility.Visible;
            }
            else
            {
                var col = new SolidColorBrush(Color.FromRgb(234, 234, 234));
                BorderCumulatively.Background = Brushes.White;
                BorderCumulatively.BorderBrush = col;
                //设置文字 
                col = new SolidColorBrush(Color.FromRgb(97, 97, 97));
                BtnCumulatively.Foreground = col;
                OpenCumulativelyWeight = false;
                BodyCumulativelyBorder.Visibility = Visibility.Collapsed;
            }
            // Resetting on both paths means a new accumulation session never starts with an
            // earlier total.
            CumulativelyWeight = 0;
            txtCumulativelyWeight.Text = "0.00";
        }

        /// <summary>
        /// 置零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRrRemove_Click(object sender, RoutedEventArgs e)
        {

            // Sends the Remove command only when a hardware config exists and an electronic scale
            // is linked; otherwise the click does nothing.
            if (SysConfig.GetInstance().G_hardwareConfig != null && SysConfig.GetInstance().G_hardwareConfig.LinkElecScale) WeightHelper.GetInstance().SendElecCmd(SendType.Remove);

        }

        /// <summary>
        /// 归零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSetZero_Click(object sender, RoutedEventArgs e)
        {

            // Clears the banked total locally before asking the scale to zero, so the display
            // resets even when no scale is linked.
            CumulativelyWeight = 0;
            txtCumulativelyWeight.Text = "00.00";

            if (SysConfig.GetInstance().G_hardwareConfig != null && SysConfig.GetInstance().G_hardwareConfig.LinkElecScale) WeightHelper.GetInstance().SendElecCmd(SendType.Zero);
        }

        #endregion

        /// <summary>
        /// 选中分拣商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItemDetail_Selected(object sender, SortersItemInfoEventArgs e)
        {
            // The sender is a UcSortersItemInfo created in GetForDetailInfoList.
            var ucControl = sender as Control;
            if (ucControl != null)
            {
                //关闭之前的
                var ucSortInfo = ucControl as UcSortersItemInfo;
                // Clicking a different row selects it; clicking the current row again deselects
                // it.
                if (CurrentSortersItemInfo != ucSortInfo)
                {

                    // Rows with status "5" or "7" (labelled sorted and out of stock) already hold
                    // a result, so reselecting one asks for confirmation; any answer but Yes
                    // leaves the selection unchanged.
                    if (ucSortInfo.CurrentsortingDetailInfo != null && (ucSortInfo.CurrentsortingDetailInfo.outStatus == "5" || ucSortInfo.CurrentsortingDetailInfo.outStatus == "7"))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("重新分拣会覆盖原有记录，是否继续？", "提示") != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    if (CurrentSortersItemInfo != null)
                    {
                        // Clears the highlight on the previous row so only one detail row is
                        // current.
                        CurrentSortersItemInfo.CloseCurrentThis();
                    }
                    ucSortInfo.CurrentThis();
                    CurrentSortersItemInfo = ucSortInfo;
                }
                else
                {
                    if (CurrentSortersItemInfo != null)
                    {
                        CurrentSortersItemInfo.CloseCurrentThis();
                        CurrentSortersItemInfo = null;
                    }
                }

                // Any change of selection switches accumulation off and clears the banked total,
                // so weight banked for one row never flows into another.
                IsOpenCumulativelyWeight(true);

            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcRefreshLoadData(object sender, SelectPrintInfoEventArgs e)
        {
            // Raised by a detail control after it posts a result; only a sorted result ("5")
            // prints a receipt, for that single row.
            if (e.PrintInfo != null && e.PrintInfo.outStatus == "5")
            {
                var infoList = new List<SortingDetailInfoMaster>();
                infoList.Add(e.PrintInfo);
                //打印本次分拣小票
                GridppReportPrint.GetInstance().FrmCommonPrint(infoList);
            }

            // Refreshes the header counters to reflect the posted result.
            GetAllSortingRouteQty();

            bool IsSortersClose = true;
            bool IsSalesSortersClose = true;
            bool IsUnavailable = true;
            bool IsNoSales = true;

            // One pass copies the posted status and quantities into the matching row and records
            // which statuses remain; each flag stays true only if no row has that status, e.g.
            // rows 5, 5, 4 clear IsSortersClose and IsSalesSortersClose but leave the other two
            // true.
            CurrentDetailInfoList.ForEach(p =>
            {
                if (p.id == e.PrintInfo.id)
                {
                    p.outStatus = e.PrintInfo.outStatus;
                    p.outQty = e.PrintInfo.outQty;
                    p.dhQty = e.PrintInfo.dhQty;
                }

                //表示还有待分拣的
                if (p.outStatus == "4")
                {
                    IsSortersClose = false;
                }
                else if (p.outStatus == "7")//缺货
                {
                    IsUnavailable = false;
                }
                else if(p.outStatus == "9")//暂不分拣
                {
                    IsNoSales = false;
                }
                else if (p.outStatus == "5")
                {
                    IsSalesSortersClose = false;
                }
            });
            //分拣状态 未分拣的
            var cmdStateValue = cmdStateList.SelectedValue.ToString();
            // If the left list is filtered by a status and no detail row of the item still has it,
            // the item no longer belongs there: it is removed, the rest are renumbered and the row
            // now at the same position is reselected.
            if (IsSortersClose && !string.IsNullOrEmpty(cmdStateValue) && cmdStateValue == "4")
            {
                var seq = 1;
                // Removal is by reference; CurrentSortingItem keeps its old LinNo after removal,
                // which LoadLeftItemInfoListLinNo uses as the position to reselect.
                ListSortingItem.Remove(CurrentSortingItem);
                ListSortingItem.ForEach(p => { p.LinNo = seq++; });
                LoadLeftItemInfoListLinNo(CurrentSortingItem.LinNo);
            }
            else if (IsUnavailable && !string.IsNullOrEmpty(cmdStateValue) && cmdStateValue == "7")//缺货
            {
                //变更之前的序号
                var seq = 1;
                ListSortingItem.Remove(CurrentSortingItem);
                ListSortingItem.ForEach(p => { p.LinNo = seq++; });
                LoadLeftItemInfoListLinNo(CurrentSortingItem.LinNo);
            }
            else if (IsNoSales && !string.IsNullOrEmpty(cmdStateValue) && cmdStateValue== "9")//暂不分拣
            {
                var seq = 1;
                ListSortingItem.Remove(CurrentSortingItem);
                ListSortingItem.ForEach(p => { p.LinNo = seq++; });
                LoadLeftItemInfoListLinNo(CurrentSortingItem.LinNo);
            }
            else if (IsSalesSortersClose && !string.IsNullOrEmpty(cmdStateValue) && cmdStateValue == "5")//分拣状态 已分拣的
            {

                var seq = 1;
                ListSortingItem.Remove(CurrentSortingItem);
                ListSortingItem.ForEach(p => { p.LinNo = seq++; });
                LoadLeftItemInfoListLinNo(CurrentSortingItem.LinNo);
            }
            else
            {
                //更新右侧列表数据
                //判断是否分拣完
                if (IsSortersClose && IsNoSales)
                {
                    // With no pending and no postponed rows left, the item is marked complete
                    // ("1"); otherwise it is marked "0".
                    CurrentControlLeft.CurrentItemInfo.isCompleteSorting = "1";
                }
                else
                {
                    CurrentControlLeft.CurrentItemInfo.isCompleteSorting = "0";
                }
                if (!IsNoSales)
                {
                    // Any postponed row resets the shipped quantity to 0; otherwise the posted
                    // quantity is added, e.g. 3 already shipped plus 2 posted shows 5.
                    CurrentControlLeft.CurrentItemInfo.outQty = 0 ;
                }
                else//更改已出数量
                    CurrentControlLeft.CurrentItemInfo.outQty += e.PrintInfo.outQty;

                // Redraws the item row and re-renders the current detail page from the patched
                // list without a new query.
                CurrentControlLeft.RefreshData();
                GetForDetailInfoList(nItemDetailPageIndex);
            }


        }
        //统计分拣明细
        public void GetAllSortingRouteQty()
        {
            // Same counter refresh as in Window_Loaded but sent with countType=0; a failed call
            // leaves the counters and ListSortingRoute unchanged.
            ResultModel<APIResultModel> ResultStatsList = new ResultModel<APIResultModel>(); ;
            var Param = $"compCode={GetCompCode}&endDate={GetEndDate}&parentCompCode={GetCompCode}&startDate={GetStartDate}&storeId={PStoreId}&countType=0";

            ResultStatsList = APISortersBLL.GetSortingRouteList(Param);
            if (ResultStatsList.IsSuccess)
            {
                if (ResultStatsList.Data != null && !string.IsNullOrEmpty(ResultStatsList.Data.data))
                {
                    var JsonListSortingRoute = new JsonFile<SortingRouteMaster>();

                    var ListSortingRoutes = JsonListSortingRoute.GetInstanceByStr(ResultStatsList.Data.data);
                    if (ListSortingRoutes != null)
                    {
                        ListSortingRoute = ListSortingRoutes;
                        txtSortedNum.Text = "已分拣:" + ListSortingRoute.sortedNum;
                        txtSortingNum.Text = "待分拣:" + ListSortingRoute.sortingNum;
                        txtStockOutNum.Text = "缺货:" + ListSortingRoute.stockOutNum;
                        txtNoSoringNum.Text = "暂不分拣:" + ListSortingRoute.noSoringNum;
                    }
                }
            }

            //路线
            var routeLst = new List<System.Collections.DictionaryEntry>();

            routeLst.Add(new System.Collections.DictionaryEntry("", "全部路线"));
            if (ListSortingRoute != null)
            {
                if (ListSortingRoute.routeList != null && ListSortingRoute.routeList.Count > 0)
                {
                    foreach (var route in ListSortingRoute.routeList)
                    {
                        routeLst.Add(new System.Collections.DictionaryEntry(route.routeCode, route.routeName));
                    }
                }
            }
        }

        #region 时间查询
        private void PickerStateDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Validates and reloads the items, then refreshes the counters; the counters refresh
            // even when validation fails, because IsSuccessSettingDate does not report its
            // outcome.
            IsSuccessSettingDate();
            GetAllSortingRouteQty();
        }
        /// <summary>
        /// 截至时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PickerEndDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            IsSuccessSettingDate();
            GetAllSortingRouteQty();
        }
        /// <summary>
        /// 判断时间是否设置正确
        /// </summary>
        public void IsSuccessSettingDate()
        {
            var timeCZB = PickerStateDate.SelectedDate.ToString();
            var timeMZB = PickerEndDate.SelectedDate.ToString();
            // This compares nullable dates: if either picker is empty the comparison is false, so
            // the query still runs with the getters' default dates.
            if (PickerStateDate.SelectedDate > PickerEndDate.SelectedDate)
            {
                // On an inverted range the message shows and the item list is not reloaded.
                DrasaRiaMessageBox.ShowMsg("起始时间不允许大于结束时间！");
                return;
            }
            GetSortersItemList(GetCompCode, GetEndDate, GetStartDate);
        }
        #endregion


        /// <summary>
        /// 分拣详情切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdDetailStateList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Re-filters only the rows already loaded and shows page 1 of the result.
            GetForDetailInfoList(1);
        }

        /// <summary>
        /// 左侧向上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLeftUpItem_Click(object sender, RoutedEventArgs e)
        {
            // Stays on the first page instead of going below 1.
            if (nItemPageIndex <= 1)
                return;

            if (nItemPageIndex - 1 < 1)
            {
                return;
            }
            nItemPageIndex -= 1;
            LoadLeftItemInfoList(nItemPageIndex);
        }
        /// <summary>
        /// 左侧向下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLeftDownItem_Click(object sender, RoutedEventArgs e)
        {
            // Stops at the last page; with one page or none the button does nothing.
            if (nItemPageIndex >= nItemTTLPage)
                return;

            if (nItemPageIndex + 1 > nItemTTLPage)
            {
                return;
            }
            nItemPageIndex += 1;
            LoadLeftItemInfoList(nItemPageIndex);
        }

        /// <summary>
        /// 加载左侧待分拣、已分拣商品列表
        /// </summary>
        public void LoadLeftItemInfoList(int pageIndex)
        {
            // Clears both panels first; the detail panel is refilled only through the automatic
            // selection of the first row.
            StackPalSortersinfo.Children.Clear();
            StackPalDetailSortersinfo.Children.Clear();
            if (ListSortingItem != null && ListSortingItem.Count > 0)
            {
                //当前页码
                var currCount = (pageIndex - 1) * nItemPageSize;
                // The page's rows start at (pageIndex - 1) * page size, e.g. page 2 with size 10
                // starts at index 10.
                List<SortingItemComMaster> List = ListSortingItem.Skip(currCount).Take(nItemPageSize).ToList();


                //添加分拣商品
                for (int nCustLevel = 0; nCustLevel < List.Count; nCustLevel++)
                {
                    var ucShow = new UcCustItemSorters();
                    ucShow.LoadData(List[nCustLevel]);
                    // Every new control gets the selection handler; the old controls are discarded
                    // together with the panel's children.
                    ucShow.Selected += new SelectCustItemEventHandler(this.ucCust_Selected);
                    StackPalSortersinfo.Children.Add(ucShow);

                    // The first row on the page becomes current and its details load, so after a
                    // reload the right panel always follows the top item.
                    if (nCustLevel == 0 && List[nCustLevel] != null)
                    {
                        CurrentControlLeft = ucShow;
                        //当前商品列
                        CurrentControlLeft.CurrentThis();

                        var FristItem = CurrentControlLeft.CurrentItemInfo;
                        CurrentSortingItem = FristItem;
                        //因为默认第一条，所以默认查询出第一条对应的分拣详情
                        GetShowLoadSortingDetailInfo(FristItem);
                    }
                }
            }
        }


        /// <summary>
        /// 加载左侧待分拣、已分拣商品列表
        /// </summary>
        public void LoadLeftItemInfoListLinNo(int LinNo,int pageIndex=1)
        {
            // Redraws the list after a removal and reselects the row at the removed row's former
            // position.
            StackPalSortersinfo.Children.Clear();
            StackPalDetailSortersinfo.Children.Clear();
            if (ListSortingItem != null && ListSortingItem.Count > 0)
            {
                //当前页码
                var currCount = (pageIndex - 1) * nItemPageSize;
                List<SortingItemComMaster> List = ListSortingItem.Skip(currCount).Take(nItemPageSize).ToList();
                var IsExist = false;
                // IsExist is true when some row still has a LinNo at or beyond the removed one. If
                // so, the row that moved into that position is reselected; otherwise the removed
                // row was last and the new last row is chosen. Removing row 3 of 5 reselects the
                // new row 3, removing row 5 of 5 reselects row 4.
                List.ForEach(p =>
                {
                    if (LinNo <= p.LinNo) IsExist = true;
                });


                //添加分拣商品
                for (int nCustLevel = 0; nCustLevel < List.Count; nCustLevel++)
                {
                    var ucShow = new UcCustItemSorters();
                    ucShow.LoadData(List[nCustLevel]);
                    ucShow.Selected += new SelectCustItemEventHandler(this.ucCust_Selected);
                    StackPalSortersinfo.Children.Add(ucShow);

                    var ItemNum = IsExist ? LinNo : LinNo - 1;
                    // If no row matches the target number, nothing is selected and the detail
                    // panel stays cleared.
                    if (ItemNum == List[nCustLevel].LinNo && List[nCustLevel] != null)
                    {
                        CurrentControlLeft = ucShow;
                        //当前商品列
                        CurrentControlLeft.CurrentThis();

                        var FristItem = CurrentControlLeft.CurrentItemInfo;
                        CurrentSortingItem = FristItem;
                        //默认选中原序号对应的商品并查询其分拣详情
                        GetShowLoadSortingDetailInfo(FristItem);
                    }
                }
            }
        }


        #region 绑定分拣详情
        /// <summary>
        /// 绑定分拣详情上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDetailUp_Click(object sender, RoutedEventArgs e)
        {
            // Stays on the first detail page instead of going below 1.
            if (nItemDetailPageIndex <= 1)
                return;


            if (nItemDetailPageIndex - 1 < 1)
            {
                return;
            }
            nItemDetailPageIndex -= 1;
            GetForDetailInfoList(nItemDetailPageIndex);
        }
        /// <summary>
        /// 绑定分拣详情下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDetailDown_Click(object sender, RoutedEventArgs e)
        {
            // Stops at the last detail page; with one page or none the button does nothing.
            if (nItemDetailPageIndex >= nItemDetailTTLPage)
                return;


            if (nItemDetailPageIndex + 1 > nItemDetailTTLPage)
            {
                return;
            }
            nItemDetailPageIndex += 1;
            GetForDetailInfoList(nItemDetailPageIndex);
        }
        /// <summary>
        /// 根据查询出来的分拣商品详情绑定  分拣商品
        /// </summary>
        /// <param name="pageIndex"></param>
        public void GetForDetailInfoList(int pageIndex)
        {
            // Applies the detail status filter locally: a code keeps only matching rows, the empty
            // code keeps all of them, and rows are ordered by status string, so 4 comes before 5,
            // 7 and 9.
            var outStatusStr = cmdDetailStateList.SelectedValue.ToString();
            // A null list, before any details have loaded, is treated as empty.
            var detailInfoList = CurrentDetailInfoList ?? new List<SortingDetailInfoMaster>();
            List<SortingDetailInfoMaster> CustStates = new List<SortingDetailInfoMaster>();
            if (!string.IsNullOrEmpty(outStatusStr))
            {
                CustStates = detailInfoList.FindAll(s => s.outStatus == outStatusStr).OrderBy(p => p.outStatus).ToList();

            }
            else
                CustStates = detailInfoList.OrderBy(p => p.outStatus).ToList();


            //重新排下序    
            var LinOn = 1;

            // sortNo is rewritten as a 1-based display position in the filtered order, so it
            // changes whenever the filter does.
            CustStates.ForEach(p =>
            {
                p.sortNo = LinOn;
                LinOn++;
            });

            // Rendering switches accumulation off and clears the banked total, because the detail
            // controls are about to be replaced.
            IsOpenCumulativelyWeight(true);

            StackPalDetailSortersinfo.Children.Clear();
            if (CustStates != null && CustStates.Count > 0)
            {
                //当前页码
                var currCount = (pageIndex - 1) * nItemDetailPageSize;
                // The page slice starts at (pageIndex - 1) * page size, the same arithmetic the
                // left panel uses.
                List<SortingDetailInfoMaster> ListDetail = CustStates.Skip(currCount).Take(nItemDetailPageSize).ToList();

                //添加分拣商品销售单条目
                for (int nCustLevel = 0; nCustLevel < ListDetail.Count; nCustLevel++)
                {
                    var ucShow = new UcSortersItemInfo();
                    ucShow.LoadData(ListDetail[nCustLevel], "1");
                    ucShow.Margin = new Thickness(5, 5, 0, 5);
                    ucShow.Selected += new SortersItemInfoEventHandler(this.ucItemDetail_Selected);
                    // Each row reports its posted result back through UcRefreshLoadData, which
                    // patches CurrentDetailInfoList.
                    ucShow.PostSalesSorting += UcRefreshLoadData;
                    ucShow.VerticalAlignment = VerticalAlignment.Top;
                    StackPalDetailSortersinfo.Children.Add(ucShow);

                }
            }
        }

        #endregion

        /// <summary>
        /// 按商品查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Reruns the item query, which picks up the current search box text as param.
            GetSortersItemList(GetCompCode, GetEndDate, GetStartDate);
        }

        private void CmdStateList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles the drop-down on every left press, so a click anywhere on the combo opens or
            // closes the list.
            ComboBox cbx = (ComboBox)sender;
            if (cbx.IsDropDownOpen)
            {
                cbx.IsDropDownOpen = false;
            }
            else
            {
                cbx.IsDropDownOpen = true;
            }
        }
    }

}
