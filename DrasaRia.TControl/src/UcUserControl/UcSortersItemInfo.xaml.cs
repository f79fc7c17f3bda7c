/*
 * Shows one order line of a sorting task as a card that switches between a compact read-only
 * summary and an expanded keypad editor, and uploads the sorting result for that line. LoadData
 * fills the card from a SortingDetailInfoMaster and ends in the compact view through
 * CloseCurrentThis. A click on the card raises Selected, and CurrentThis opens the editor. Two
 * quantity boxes are kept in step by their TextChanged handlers: txtOutqty shows the record's
 * dhQty and txtdhqty its outQty, linked through purUnitRate, and each handler detaches the other's
 * before writing so they do not call each other. PostSalesSortingInfo sends the chosen status with
 * both quantities and, once the server accepts it, raises PostSalesSorting.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl.ControlEventArgs;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Text.RegularExpressions;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// UcSortersItemInfo.xaml 的交互逻辑
    /// </summary>
    public partial class UcSortersItemInfo : UserControl
    {
        #region 属性/事件
        /// <summary>
        /// 订单分拣数据
        /// </summary>
        public SortingDetailInfoMaster CurrentsortingDetailInfo { get; set; }
        /// <summary>
        /// 订单分拣事件
        /// </summary>
        public event SortersItemInfoEventHandler Selected;
        #endregion

        #region 变量
        /// <summary>
        /// 设置分拣量文本框
        /// </summary>
        public TextBox GetTxtOutqty
        {
            // Exposes the sort-quantity box itself, which shows the record's dhQty; the setter
            // replaces the control reference, not its text.
            get
            {
                return this.txtOutqty;
            }
            set
            {
                this.txtOutqty = value;
            }
        }

        /// <summary>
        /// 设置实际配货量文本框
        /// </summary>
        public TextBox GetdhOutqty
        {
            get
            {
                // While touch weighing is switched on for this line, callers get null instead of
                // the delivery box; BtmOpenTouchWeight_Click toggles the flag, and LoadData,
                // CurrentThis and CloseCurrentThis reset it to false.
                if (CurrentsortingDetailInfo != null && CurrentsortingDetailInfo.IsOpenTouchWeight == true)
                {
                    return null;
                }
                else
                {
                    return this.txtdhqty;
                }
            }
            set
            {
                this.txtdhqty = value;
            }
        }

        /// <summary>
        /// 是否全选取
        /// </summary>
        public bool IsSelectTextAll = false;
        /// <summary>
        /// 是否显示商品信息还是客户信息
        /// </summary>
        public string ShowItemOrCust = "0";
        /// <summary>
        /// 当前键盘锁定文本框
        /// </summary>
        public int CurrentBodKeys = 0;
        #endregion

        public UcSortersItemInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载订单分拣商品数据
        /// </summary>
        /// <param name="sortingDetailInfo"></param>
        public void LoadData(SortingDetailInfoMaster sortingDetailInfo, string IsShowItemOrCust)
        {
            if (sortingDetailInfo != null)
            {

                // Both handlers are detached while the boxes are filled, so that filling one box
                // does not recompute the other from purUnitRate; they are attached again after the
                // ratio is computed.
                txtdhqty.TextChanged -= Txtdhqty_TextChanged;
                txtOutqty.TextChanged -= TxtOutqty_TextChanged;

                this.CurrentsortingDetailInfo = sortingDetailInfo;
                txtLinNo.Text = sortingDetailInfo.sortNo + "";
                // Both weighing indicators start hidden and are shown only for measureFlag "Z".
                // The item badge appears only in item mode, while the touch-weigh switch appears
                // in either mode.
                BorderItemMeegTypeZ.Visibility = Visibility.Hidden;
                BtmOpenTouchWeight.Visibility = Visibility.Hidden;
                if (IsShowItemOrCust == "0")
                {
                    txtCustName.Text = sortingDetailInfo.itemName;
                    if (sortingDetailInfo.measureFlag == "Z")
                    {
                        BorderItemMeegTypeZ.Visibility = Visibility.Visible;
                        txtCustName.Margin = new Thickness(5, 0, 0, 0);
                    }
                }
                else
                {
                    txtCustName.Text = sortingDetailInfo.custName;
                }

                if (sortingDetailInfo.measureFlag == "Z")
                {
                    BtmOpenTouchWeight.Visibility = Visibility.Visible;
                }
                //订单量
                txtorderQty.Text = sortingDetailInfo.orgOrderQtyStr == null ? "" : sortingDetailInfo.orgOrderQtyStr;
                //换算关系
                txtunitQtyStr.Text = sortingDetailInfo.unitQtyStr;
                //订单单位
                txtunitName.Text = sortingDetailInfo.unitName;
                //订单备注
                txtRemark.Text = sortingDetailInfo.remark;
                //显示商品单位
                txtItemUnitName.Text = sortingDetailInfo.itemUnitName;
                //设置分拣量
                if (sortingDetailInfo.dhQty != null)
                {
                    // The format "0.###" drops trailing zeros and keeps at most three decimals, so
                    // 2.5000 shows as 2.5 and 1.23456 shows as 1.235.
                    txtOutqty.Text = Convert.ToDecimal(sortingDetailInfo.dhQty).ToString("0.###");
                }
                //设置实际配货量
                if (sortingDetailInfo.outQty != null)
                {
                    txtdhqty.Text = Convert.ToDecimal(sortingDetailInfo.outQty).ToString("0.###");
                }

                // The first run of digits in unitQtyStr is the reference quantity, and the ratio
                // is the percentage by which dhQty differs from it. For example, a first number of
                // 12 and a dhQty of 15 give (15-12)/12*100 = 25%. If there are no digits, the
                // ratio text is left as it was.
                string key = "\\d+";
                MatchCollection mc = Regex.Matches(sortingDetailInfo.unitQtyStr, key);
                if (mc != null && mc.Count > 0)
                {
                    string specQty = mc[0].Value;
                    //计算比率
                    double tttp = ((Convert.ToDouble(sortingDetailInfo.dhQty) - Convert.ToDouble(specQty)) / Convert.ToDouble(specQty)) * 100;
                    TxtRatios.Text = Math.Round(tttp, 2) + "%";
                }
                txtdhqty.TextChanged += Txtdhqty_TextChanged;
                txtOutqty.TextChanged += TxtOutqty_TextChanged;
                // The touch-weigh flag lives on the record itself, so each load switches it off
                // and shows the closed image.
                CurrentsortingDetailInfo.IsOpenTouchWeight = false;
                imgOpenTouchWeight.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/Close.png", UriKind.Relative));
            }
            // ShowItemOrCust is stored before CloseCurrentThis runs, because CloseCurrentThis and
            // CurrentThis read it to pick the card height and to decide whether the GridRowCustId
            // row is shown.
            ShowItemOrCust = IsShowItemOrCust;
            CloseCurrentThis();

        }

        /// <summary>
        /// 数字输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnKey1_Click(object sender, RoutedEventArgs e)
        {
            // Both texts are read before any change. When IsSelectTextAll is set, the active box
            // is emptied first, which fires its own TextChanged handler, and the new digit then
            // replaces the old value.
            string txtOutqtyTest = this.txtOutqty.Text;
            string txtdhqtyTest = this.txtdhqty.Text;
            var button = sender as Button;
            if (button.Tag != null)
            {
                if (!button.Tag.Equals("."))
                {
                    //输入分拣量
                    if (CurrentBodKeys == 0)
                    {
                        if (IsSelectTextAll)
                        {
                            txtOutqty.Text = "";
                            txtOutqtyTest = "";
                        }
                        // Passing the text through decimal removes leading zeros, so "0" followed
                        // by 5 gives "5". Decimal keeps the scale of typed decimals, so "1."
                        // followed by 0 gives "1.0". Setting Text fires the box's TextChanged
                        // handler, which updates the other box and the ratio.
                        txtOutqty.Text = Convert.ToDecimal(txtOutqtyTest + button.Tag) + "";
                    }
                    //输入实际配货量
                    else
                    {
                        if (IsSelectTextAll)
                        {
                            txtdhqty.Text = "";
                            txtdhqtyTest = "";
                        }
                        txtdhqty.Text = Convert.ToDecimal(txtdhqtyTest + button.Tag) + "";
                    }

                }
                //小数点按钮
                else
                {
                    // A point is added only to a non-empty box that has none yet, so an entry
                    // cannot start with a point or contain two.
                    if (CurrentBodKeys == 0)
                    {
                        if (!string.IsNullOrEmpty(txtOutqtyTest) && !txtOutqtyTest.Contains("."))
                        {
                            txtOutqty.Text = txtOutqtyTest + button.Tag == "" ? "0." : txtOutqtyTest + button.Tag;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtdhqtyTest) && !txtdhqtyTest.Contains("."))
                        {
                            txtdhqty.Text = txtdhqtyTest + button.Tag == "" ? "0." : txtdhqtyTest + button.Tag;
                        }
                    }
                }
                // Clearing the flag makes later key presses append to the entry rather than
                // replace it, until a box is selected again.
                IsSelectTextAll = false;
            }
        }

        /// <summary>
        /// 清空数字输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnKeyC_Click(object sender, RoutedEventArgs e)
        {
            // Only the sort-quantity box is emptied, whichever box is active. Its TextChanged
            // handler then clears the delivery box unless the line is weighed (measureFlag "Z"
            // with a purUnitRate other than 1), and it sets the ratio to -100%.
            txtOutqty.Text = "";
        }

        /// <summary>
        /// 清除一位数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnKeyReduce_Click(object sender, RoutedEventArgs e)
        {
            string txtOutqtyTest = this.txtOutqty.Text;
            string txtdhqtyTest = this.txtdhqty.Text;
            //输入分拣量
            if (CurrentBodKeys == 0)
            {
                if (!string.IsNullOrEmpty(txtOutqtyTest))
                {
                    // Removes the last character of the active box and leaves an empty box alone;
                    // the shortened text goes through that box's TextChanged handler.
                    txtOutqty.Text = txtOutqtyTest.Substring(0, txtOutqtyTest.Length - 1);
                }
            }
            //输入实际配货量
            else
            {
                if (!string.IsNullOrEmpty(txtdhqtyTest))
                {
                    txtdhqty.Text = txtdhqtyTest.Substring(0, txtdhqtyTest.Length - 1);
                }
            }

        }

        /// <summary>
        /// 分拣完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSorers_Click(object sender, RoutedEventArgs e)
        {
            // Status "5" marks the line as completed, and it is the only status for which the
            // entered quantities are kept and required.
            PostSalesSortingInfo("5");
        }

        /// <summary>
        /// 当事件被选中时候触发，加载其他商品详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BodyBtnAll_Click(object sender, RoutedEventArgs e)
        {
            // The event carries both the record and this control, so a listener can tell which
            // card was pressed.
            if (Selected != null)
            {
                Selected(this, new SortersItemInfoEventArgs()
                {
                    CurrentsortingDetailInfo = CurrentsortingDetailInfo,
                    UCItemInfo = this
                });
            }
        }

        /// <summary>
        /// 当前UC选中状态
        /// </summary>
        public void CurrentThis()
        {
            // i is compared with purUnitRate; at a rate of 1, the delivery box follows the sort
            // box even for a weighed line.
            int i = 1;
            if (ShowItemOrCust == "0")
            {
                GridRowCustId.Height = new GridLength(20);
            }
            else
            {
                GridRowCustId.Height = new GridLength(0);
            }

            // Unless the line is completed with a positive dhQty (a null dhQty converts to 0), the
            // sort box is emptied. The handlers are attached at this point, so the delivery box is
            // cleared too unless the line is weighed.
            if (CurrentsortingDetailInfo.outStatus != "5" || Convert.ToDecimal(CurrentsortingDetailInfo.dhQty) <= 0)
            {
                txtOutqty.Text = "";
            }

            //显示实际量=订单量
            if (CurrentsortingDetailInfo.outStatus != "5" && Convert.ToDecimal(CurrentsortingDetailInfo.dhQty) <= 0 && !string.IsNullOrEmpty(CurrentsortingDetailInfo.unitName) && CurrentsortingDetailInfo.orgOrderQty > 0)
            {
                // For an unsorted line with a unit and a positive order quantity, the order
                // quantity is offered as the default. For example, 3 at purUnitRate 2 puts 3 in
                // the sort box and, through TxtOutqty_TextChanged, 6 in the delivery box.
                txtOutqty.Text = Convert.ToDecimal(CurrentsortingDetailInfo.orgOrderQty).ToString("0.##");
            }

            //显示配货量
            this.txtdhqty.TextChanged -= Txtdhqty_TextChanged;
            // A null outQty counts as 0 in the check below.
            decimal isok = CurrentsortingDetailInfo.outQty == null ? 0 : Convert.ToDecimal(CurrentsortingDetailInfo.outQty);

            // The next if is the only statement this condition governs. A weighed line
            // (measureFlag "Z", rate other than 1) that is not completed with a positive outQty
            // gets an empty delivery box, and the handler is detached so the sort box keeps its
            // value.
            if (CurrentsortingDetailInfo.outStatus != "5" || isok <= 0)
                if (CurrentsortingDetailInfo.measureFlag == "Z" && CurrentsortingDetailInfo.purUnitRate != i)
                {
                    this.txtdhqty.Text = "";
                }
            this.txtdhqty.TextChanged += Txtdhqty_TextChanged;

            CurrentsortingDetailInfo.IsOpenTouchWeight = false;
            imgOpenTouchWeight.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/Close.png", UriKind.Relative));

            // Giving the second body row star height, showing the keypad and the action panel,
            // making both boxes editable and setting the height to 430 turn the card into its
            // editing layout; CloseCurrentThis reverses each of these.
            GridLengthConverter converter = new GridLengthConverter();
            this.GridBodyRow2.Height = (GridLength)converter.ConvertFrom("*");
            SolidColorBrush bgColor = new SolidColorBrush(Color.FromRgb(255, 117, 114));
            this.BodyBorder.Background = bgColor;
            this.GridKeys.Visibility = Visibility.Visible;
            this.PalBtnOther.Visibility = Visibility.Visible;
            this.CanvsIsSuccess.Visibility = Visibility.Hidden;


            txtOutqty.IsReadOnly = false;
            txtdhqty.IsReadOnly = false;
            this.Height = 430;

            // The focus handler is called directly to make the sort box the keypad target and to
            // highlight its border, so the first digit typed replaces the default value.
            TxtOutqty_GotFocus(null, null);
            IsSelectTextAll = true;
        }

        /// <summary>
        /// 关闭当前窗体，显示基本信息，用于非选中状态
        /// </summary>
        public void CloseCurrentThis()
        {
            // Compact heights are 210 in item mode, where the customer row stays 20 high, and 190
            // in customer mode, where that row is collapsed.
            if (ShowItemOrCust == "0")
            {
                this.Height = 210;
                GridRowCustId.Height = new GridLength(20);
            }
            else
            {
                this.Height = 190;
                GridRowCustId.Height = new GridLength(0);
            }
            // The boxes are reset to the stored dhQty and outQty, or to "0" when a value is
            // absent, with both handlers detached so neither recomputes the other; any unsaved
            // entry on the card is discarded.
            this.txtdhqty.TextChanged -= Txtdhqty_TextChanged;
            this.txtOutqty.TextChanged -= TxtOutqty_TextChanged;
            if (CurrentsortingDetailInfo.dhQty != null)
            {
                txtOutqty.Text = Convert.ToDecimal(CurrentsortingDetailInfo.dhQty).ToString("0.###");
            }
            else
            {
                txtOutqty.Text = "0";
            }
            if (CurrentsortingDetailInfo.outQty != null)
            {
                this.txtdhqty.Text = Convert.ToDecimal(CurrentsortingDetailInfo.outQty).ToString("0.###");
            }
            else
            {
                this.txtdhqty.Text = "0";
            }


            this.txtdhqty.TextChanged += Txtdhqty_TextChanged;
            this.txtOutqty.TextChanged += TxtOutqty_TextChanged;

            //已经分拣完成，证明已经分拣完成
            if (CurrentsortingDetailInfo != null && CurrentsortingDetailInfo.outStatus == "5")
            {
                // Statuses "5", "7" and "9" are the ones PostSalesSortingInfo sends for completed,
                // out of stock and deferred. Each gets its own badge, and any other status hides
                // the badge.
                this.ImgIsSuccess.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/DetailSuccess.png", UriKind.Relative));
                this.txtIsSuccess.Text = "完成";
                this.CanvsIsSuccess.Visibility = Visibility.Visible;
            }
            else if (CurrentsortingDetailInfo != null && CurrentsortingDetailInfo.outStatus == "7")
            {
                this.ImgIsSuccess.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/DetailOutNum.png", UriKind.Relative));
                this.txtIsSuccess.Text = "缺货";
                this.CanvsIsSuccess.Visibility = Visibility.Visible;
            }
            else if (CurrentsortingDetailInfo != null && CurrentsortingDetailInfo.outStatus == "9")
            {
                this.ImgIsSuccess.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/DetailNoSales.png", UriKind.Relative));
                this.txtIsSuccess.Text = "暂不";
                this.CanvsIsSuccess.Visibility = Visibility.Visible;
            }
            else
            {
                this.CanvsIsSuccess.Visibility = Visibility.Hidden;
            }

            CurrentsortingDetailInfo.IsOpenTouchWeight = false;
            imgOpenTouchWeight.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/Close.png", UriKind.Relative));

            // Collapsing row two, hiding the keypad and the panel, and making both boxes read-only
            // leave only the summary visible.
            this.GridBodyRow2.Height = new GridLength(0);
            this.BodyBorder.Background = Brushes.Transparent;
            this.GridKeys.Visibility = Visibility.Hidden;
            this.PalBtnOther.Visibility = Visibility.Hidden;
            txtOutqty.IsReadOnly = true;
            txtdhqty.IsReadOnly = true;
            IsSelectTextAll = false;
        }

        /// <summary>
        /// 上传订单分拣信息
        /// </summary>
        /// <param name="outStatus"></param>
        public void PostSalesSortingInfo(string outStatus)
        {
            try
            {
                //实际分拣数
                string qtyString = string.IsNullOrEmpty(txtOutqty.Text) ? "0" : txtOutqty.Text;
                // An empty box is treated as "0". For status "5", neither box may be empty or the
                // literal text "0"; for "7" and "9", both quantities are forced to 0 before
                // upload.
                string dhqty = string.IsNullOrEmpty(txtdhqty.Text) ? "0" : txtdhqty.Text;

                //分拣量小于1，并且已分拣完成状态
                if ((string.IsNullOrEmpty(qtyString) || qtyString == "0") && outStatus == "5")
                {
                    DrasaRiaMessageBox.ShowMsg("请输入分拣量！");
                    return;
                }
                if (outStatus != "5")
                {
                    qtyString = "0";
                }

                if ((string.IsNullOrEmpty(dhqty) || dhqty == "0") && outStatus == "5")
                {
                    DrasaRiaMessageBox.ShowMsg("请输入配货量！");
                    return;
                }
                if (outStatus != "5")
                {
                    dhqty = "0";
                }


                //上传订单分拣量
                string compCode = APICommonData.GetInstance().loginToken.sysCompany.compCode;
                // The login token's company code fills both compCode and parentCompCode. The
                // request is sent with overwrite "1" and a single detail for this line, whose
                // label quantities are always 0.
                APIUploadSalesSorting item = new APIUploadSalesSorting();
                item.compCode = compCode;
                item.overwrite = "1";
                item.parentCompCode = compCode;

                UploadSalesDetail detail = new UploadSalesDetail();
                detail.detailId = CurrentsortingDetailInfo.id;
                detail.dhQty = Convert.ToDecimal(qtyString);
                detail.outQty = Convert.ToDecimal(dhqty);
                detail.outStatus = outStatus;
                detail.salesId = CurrentsortingDetailInfo.salesId;
                detail.spLablePiecesQty = 0;
                detail.spLableSackQty = 0;

                item.list = new List<UploadSalesDetail>();
                item.list.Add(detail);

                ResultModel<ResultModel.APIResultModel> objectModel = new ResultModel<ResultModel.APIResultModel>();
                // The result is checked in layers: a call with IsSuccess false shows nothing, a
                // missing Data shows a generic failure, a non-zero code shows the server message,
                // and only code 0 counts as accepted.
                objectModel = APISortersBLL.PostUpLoadSalesSorting(item);
                if (objectModel.IsSuccess)
                {
                    if (objectModel.Data != null)
                    {
                        if (objectModel.Data.code == 0)
                        {
                            // The record takes the sent status and quantities only when a
                            // PostSalesSorting listener is attached, and in that case the event is
                            // raised with the updated record; dhQty is stored as the sort-box
                            // text.
                            if (PostSalesSorting != null)
                            {
                                this.CurrentsortingDetailInfo.outStatus = outStatus;
                                this.CurrentsortingDetailInfo.outQty = Convert.ToDecimal(dhqty);
                                this.CurrentsortingDetailInfo.dhQty = qtyString;
                                PostSalesSorting(this, new SelectPrintInfoEventArgs()
                                {
                                    PrintInfo = CurrentsortingDetailInfo
                                });
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(objectModel.Data.msg);
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("分拣上传失败！");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as box text that cannot be converted to decimal, is logged
                // together with the attempted status.
                Log.SaveLogByError("分拣上传失败：" + e + ",当前分拣状态：" + outStatus);
            }
        }
        /// <summary>
        /// Raised after the server accepts an upload, with the updated record passed as PrintInfo.
        /// </summary>
        public event SelectPrintInfoHandler PostSalesSorting;

        /// <summary>
        /// 商品缺货分拣
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUnavailablegoods_Click(object sender, RoutedEventArgs e)
        {
            // Status "7" records the line as out of stock, with both quantities sent as 0.
            PostSalesSortingInfo("7");
        }

        /// <summary>
        /// 暂不分拣商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTransitoryNoSorers_Click(object sender, RoutedEventArgs e)
        {
            // Status "9" defers the line, with both quantities sent as 0.
            PostSalesSortingInfo("9");
        }

        /// <summary>
        /// 输入分拣量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCuurentOutQty_Click(object sender, RoutedEventArgs e)
        {
            // Makes the sort box the keypad target: CurrentBodKeys 0 selects txtOutqty, and the
            // keypad treats any other value as txtdhqty. The green border marks the active box,
            // and IsSelectTextAll makes the next digit replace its content.
            SolidColorBrush bgGreen = new SolidColorBrush(Color.FromRgb(44, 187, 121));
            SolidColorBrush bgGreenNo = new SolidColorBrush(Color.FromRgb(199, 199, 199));
            this.CurrentBodKeys = 0;
            this.borderOutQty.BorderBrush = bgGreen;
            this.borderdhQty.BorderBrush = bgGreenNo;
            IsSelectTextAll = true;
        }

        /// <summary>
        /// 输入实际配货量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCuurentdhQty_Click(object sender, RoutedEventArgs e)
        {
            // Makes the delivery box the keypad target, with the same border and
            // replace-on-next-key behaviour as the sort selector.
            SolidColorBrush bgGreen = new SolidColorBrush(Color.FromRgb(44, 187, 121));
            SolidColorBrush bgGreenNo = new SolidColorBrush(Color.FromRgb(199, 199, 199));
            this.CurrentBodKeys = 1;
            this.borderOutQty.BorderBrush = bgGreenNo;
            this.borderdhQty.BorderBrush = bgGreen;
            IsSelectTextAll = true;
        }

        /// <summary>
        /// Focusing the delivery box has the same effect as its selector button.
        /// </summary>
        private void Txtdhqty_GotFocus(object sender, RoutedEventArgs e)
        {
            SolidColorBrush bgGreen = new SolidColorBrush(Color.FromRgb(44, 187, 121));
            SolidColorBrush bgGreenNo = new SolidColorBrush(Color.FromRgb(199, 199, 199));
            this.CurrentBodKeys = 1;
            this.borderOutQty.BorderBrush = bgGreenNo;
            this.borderdhQty.BorderBrush = bgGreen;
            IsSelectTextAll = true;
        }

        /// <summary>
        /// Focusing the sort box has the same effect as its selector button; CurrentThis also calls
        /// this handler directly with null arguments.
        /// </summary>
        private void TxtOutqty_GotFocus(object sender, RoutedEventArgs e)
        {
            SolidColorBrush bgGreen = new SolidColorBrush(Color.FromRgb(44, 187, 121));
            SolidColorBrush bgGreenNo = new SolidColorBrush(Color.FromRgb(199, 199, 199));
            this.CurrentBodKeys = 0;
            this.borderOutQty.BorderBrush = bgGreen;
            this.borderdhQty.BorderBrush = bgGreenNo;
            IsSelectTextAll = true;
        }

        /// <summary>
        /// 当分拣数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtOutqty_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // At a purUnitRate equal to i, a weighed line is still linked, so the delivery box
                // follows the sort box.
                int i = 1;
                // The delivery handler is detached while this handler writes to txtdhqty, so the
                // change does not flow back; it is attached again at the end of the try block.
                this.txtdhqty.TextChanged -= Txtdhqty_TextChanged;

                string OutqtyText = !string.IsNullOrEmpty(this.txtOutqty.Text) ? this.txtOutqty.Text : "";

                if (!string.IsNullOrEmpty(OutqtyText))
                {
                    if (OutqtyText == ".")
                    {
                        this.txtOutqty.Text = "";
                    }
                    // The delivery quantity is the sort quantity times purUnitRate, so 2 at rate 5
                    // gives 10. For a weighed line (measureFlag "Z" with a rate other than 1), the
                    // delivery box is not overwritten, and its own value, or 0 when it is empty,
                    // feeds the ratio.
                    decimal valquance = Convert.ToDecimal(OutqtyText) * Convert.ToDecimal(CurrentsortingDetailInfo.purUnitRate);
                    if (CurrentsortingDetailInfo.measureFlag != "Z" || (CurrentsortingDetailInfo.measureFlag == "Z" && CurrentsortingDetailInfo.purUnitRate == i))
                    {
                        this.txtdhqty.Text = valquance.ToString("0.###");
                    }
                    else
                    {
                        valquance = string.IsNullOrEmpty(this.txtdhqty.Text) ? 0 : Convert.ToDecimal(this.txtdhqty.Text);
                    }

                    // The ratio compares the delivery quantity with the first number in
                    // unitQtyStr; a delivery of 10 against 8 gives (10-8)/8*100 = 25%.
                    string key = "\\d+";
                    MatchCollection mc = Regex.Matches(CurrentsortingDetailInfo.unitQtyStr, key);
                    if (mc != null && mc.Count > 0)
                    {
                        string specQty = mc[0].Value;
                        //计算比率
                        double tttp = ((Convert.ToDouble(valquance) - Convert.ToDouble(specQty)) / Convert.ToDouble(specQty)) * 100;
                        TxtRatios.Text = Math.Round(tttp, 2) + "%";
                    }
                }
                else
                {
                    // An empty sort box clears the delivery box only when the two boxes are
                    // linked, and the ratio shows -100%, the value for a zero quantity.
                    if (CurrentsortingDetailInfo.measureFlag != "Z" || (CurrentsortingDetailInfo.measureFlag == "Z" && CurrentsortingDetailInfo.purUnitRate == i))
                    {
                        this.txtdhqty.Text = "";
                    }

                    TxtRatios.Text = "-100%";
                }

                this.txtdhqty.TextChanged += Txtdhqty_TextChanged;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("输入分拣量错误！" + ex);
            }
        }
        /// <summary>
        /// 当实际配货量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txtdhqty_TextChanged(object sender, TextChangedEventArgs e)
        {
            int i = 1;
            try
            {
                // This mirrors TxtOutqty_TextChanged: the sort handler is detached while this
                // handler writes to txtOutqty, and it is attached again at the end of the try
                // block.
                this.txtOutqty.TextChanged -= TxtOutqty_TextChanged;

                string dhqtyText = this.txtdhqty.Text;
                if (!string.IsNullOrEmpty(dhqtyText))
                {
                    if (dhqtyText == ".")
                    {
                        this.txtdhqty.Text = "";
                    }
                    // The sort quantity is the delivery quantity divided by purUnitRate, so 10 at
                    // rate 4 gives 2.5. For a weighed line, the sort box is kept, and the ratio
                    // uses the delivery text itself, or 0 when the sort box is empty.
                    decimal dhqty = Convert.ToDecimal(dhqtyText) / Convert.ToDecimal(CurrentsortingDetailInfo.purUnitRate);
                    if (CurrentsortingDetailInfo.measureFlag != "Z" || (CurrentsortingDetailInfo.measureFlag == "Z" && CurrentsortingDetailInfo.purUnitRate == i))
                    {
                        this.txtOutqty.Text = dhqty.ToString("0.###");
                    }
                    else
                    {
                        dhqty = string.IsNullOrEmpty(this.txtOutqty.Text) ? 0 : Convert.ToDecimal(this.txtdhqty.Text);
                    }
                    // Here the ratio is based on the quotient, the sort quantity, so 2.5 against a
                    // first number of 2 gives (2.5-2)/2*100 = 25%.
                    string key = "\\d+";
                    MatchCollection mc = Regex.Matches(CurrentsortingDetailInfo.unitQtyStr, key);
                    if (mc != null && mc.Count > 0)
                    {
                        string specQty = mc[0].Value;
                        //计算比率
                        double tttp = ((Convert.ToDouble(dhqty) - Convert.ToDouble(specQty)) / Convert.ToDouble(specQty)) * 100;
                        TxtRatios.Text = Math.Round(tttp, 2) + "%";
                    }
                }
                else
                {
                    // As in the sort handler, an empty box clears its partner only for linked
                    // lines, and the ratio shows -100%.
                    if (CurrentsortingDetailInfo.measureFlag != "Z" || (CurrentsortingDetailInfo.measureFlag == "Z" && CurrentsortingDetailInfo.purUnitRate == i))
                    {
                        this.txtOutqty.Text = "";
                    }
                    TxtRatios.Text = "-100%";
                }
                this.txtOutqty.TextChanged += TxtOutqty_TextChanged;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("输入配货量错误" + ex);
            }
        }

        /// <summary>
        /// 是否使用触称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtmOpenTouchWeight_Click(object sender, RoutedEventArgs e)
        {

            // Marking the routed Click event as handled stops it from bubbling further, so
            // pressing the switch is not also handled as a click by enclosing elements.
            e.Handled = true;
            // Toggles the record's IsOpenTouchWeight flag and swaps the switch image to match;
            // while the flag is on, GetdhOutqty returns null.
            if (CurrentsortingDetailInfo.IsOpenTouchWeight == true)
            {
                CurrentsortingDetailInfo.IsOpenTouchWeight = false;
                imgOpenTouchWeight.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/Close.png", UriKind.Relative));
            }
            else
            {
                CurrentsortingDetailInfo.IsOpenTouchWeight = true;
                imgOpenTouchWeight.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/Open.png", UriKind.Relative));
            }
        }
    }
}
