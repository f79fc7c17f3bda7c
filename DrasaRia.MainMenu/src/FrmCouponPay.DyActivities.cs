/*
 * Runs the coupon-payment form's coupon entry, selection and activity loading. Clicking a listed
 * coupon flips its isShow flag in both lstThisTicket and lstcoupExchangItems, then clears
 * flpCoupon and rebuilds it from lstcoupExchangItems. XuanCouponType sets PayType from the shape
 * of the typed code, but only while PayType is still empty, and then calls ShownCoupon.
 * getDYActivityExend turns activity records into ActivityMaster objects. It uses the cached
 * APICommonData records when there are any, and otherwise fetches them behind a waiting dialog.
 * Key handlers map Enter to search or confirm and Escape to close, and one button shows or hides
 * the on-screen coupon keyboard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.TData;
using DrasaRia.MainMenu.CommonFile;

using Newtonsoft.Json.Linq;



namespace DrasaRia.MainMenu
{
    public partial class FrmCouponPay : DrasaRia.BaseForm
    {
        //选择挂账单
        public void SelectedExchangItem_click(object sender,UCCoupon row)
        {
            // The clicked item carries the coupon whose order_id or couponCode identifies the
            // matching card in flpCoupon.
            CoupExchangItem couExpon = (CoupExchangItem)sender;
            if (couExpon != null && flpCoupon.Controls != null && flpCoupon.Controls.Count > 0)
            {
                // Every branch that matches a card clears flpCoupon.Controls, so it must break
                // right away; the index would no longer fit the rebuilt collection.
                for (int i = 0; i < flpCoupon.Controls.Count; i++)
                {
                    if (flpCoupon.Controls[i] is UCCoupon)
                    {
                      // PayType is compared without regard to case. Cards for DY and KS are tagged
                      // with the order id, and cards for other types with the coupon code.
                      if (string.Compare(PayType, "DY", true) == 0 || string.Compare(PayType, "KS", true) == 0)
                        {
                            UCCoupon card = (UCCoupon)flpCoupon.Controls[i];
                            if (card != null && card.Tag.ToString() == couExpon.coupon.order_id)
                            {
                                if (couExpon.coupon.isShow)
                                {
                                    // For couponTypeExend "3", every ticket that shares the code
                                    // is hidden. For other types, only the first one Find returns
                                    // is hidden, while showing it again below sets isShow on all
                                    // of them.
                                    if (couExpon.coupon.couponTypeExend == "3")
                                    {
                                        lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p =>
                                        {
                                            p.isShow = false;
                                        });
                                    }
                                    else
                                    {
                                        lstThisTicket.Find(p => p.couponCode == couExpon.coupon.couponCode).isShow = false;
                                    }

                                    // The same flag is mirrored into lstcoupExchangItems, because
                                    // that list is what couponBindExtend redraws from.
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.isShow = false;
                                    txtCouponCode.Focus();
                                    txtCouponCode.SelectAll();
                                }
                                else if (!couExpon.coupon.isShow)
                                {
                                    lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p =>
                                    {
                                        p.isShow = true;
                                    });
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.isShow = true;
                                    txtCouponCode.Focus();
                                    txtCouponCode.SelectAll();

                                }
                                // The whole panel is rebuilt rather than one card being updated,
                                // so every card reflects the new isShow state.
                                flpCoupon.Controls.Clear();
                                couponBindExtend(lstcoupExchangItems);
                                break;
                            }
                        }
                        else 
                        {
                            UCCoupon card = (UCCoupon)flpCoupon.Controls[i];
                            if (card != null && card.Tag.ToString() == couExpon.coupon.couponCode)
                            {
                                if (couExpon.coupon.isShow)
                                {
                                    lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p =>
                                    {
                                        p.isShow = false;
                                    });
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.isShow = false;
                                    
                                    txtCouponCode.Focus();
                                    txtCouponCode.SelectAll();
                                }
                                else if(couExpon.coupon.isShow ==false)
                                {
                                    lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p =>
                                    {
                                        p.isShow = true;
                                    });
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.isShow = true;
                                    txtCouponCode.Focus();
                                    txtCouponCode.SelectAll();

                                }
                                flpCoupon.Controls.Clear();
                                couponBindExtend(lstcoupExchangItems);
                                break;
                            }
                        }

                    }
                }
            }
            // Focus returns to the code box even when no card matched.
            txtCouponCode.Focus();
        }
        //券盘
        #region
        private void board_Click(object sender, DrasaRia.TControl.UCCouponKey.KeyBoardEventEventArgs e)
        {
            // After each on-screen key press, focus goes back to the code box.
            txtCouponCode.Focus();
        }
        private void boardOk_Click(object sender, DrasaRia.TControl.UCCouponKey.KeyBoardEventEventArgs e)
        {

            // The keyboard's OK key only clears the entered code and does not submit it.
            txtCouponCode.Text = string.Empty;
            txtCouponCode.Focus();

        }

        #endregion
        /// <summary>
        /// 选择活动类型
        /// </summary>
        public void XuanCouponType()
        {
            string couponCode = txtCouponCode.Text.Trim();
            // Detection runs only while PayType is empty, so once PayType is set, later codes do
            // not change it here.
            if (PayType.Length <= 0)
            {
                if (!string.IsNullOrEmpty(couponCode))
                {
                    if (couponCode.Length >= 5)
                    {
                        // Both prefixes are cut only after the length check of at least 5
                        // characters, so neither Substring can run past the end.
                        string tmpDy = couponCode.Substring(0, 5);
                        string tmpMTLs = couponCode.Substring(0, 4);
                        // The "https" test comes first, so an https link reaches only the ksurl.cn
                        // host check. An https link to any other host, v.douyin.com included,
                        // leaves PayType empty.
                        if (tmpDy.Equals("https"))
                        {
                            Uri ksUrl;
                            if (Uri.TryCreate(couponCode, UriKind.Absolute, out ksUrl) && ksUrl.Host == "ksurl.cn")
                            {
                                PayType = "KS";
                            }
                        }
                        else if (tmpMTLs.Equals("http"))
                        {
                            Uri dyUri;
                            if (Uri.TryCreate(couponCode, UriKind.Absolute, out dyUri) && dyUri.Host == "v.douyin.com")
                            {
                                PayType = "DY";
                            }
                        }
                        else if (couponCode.Length >= 12 && couponCode.Length <= 14)
                        {
                            PayType = "MLCY";
                        }
                        else if (couponCode.Length == 10)
                        {
                            PayType = "MTLS";
                        }
                        // ShownCoupon gets whatever PayType now holds, which may still be empty.
                        ShownCoupon(PayType);

                    }

                }
            }
        }

        #region 查询促销活动

        /// <summary>
        /// Builds the activity list used for coupon checks, with one ActivityMaster per record,
        /// taken from the cache or from a fresh request.
        /// </summary>
        public List<ActivityMaster> getDYActivityExend()
        {

            List<ActivityMaster> lstActiveExtend = new List<ActivityMaster>();

            // The shared cached records are used whenever they exist and hold at least one entry.
            // The network request below runs only when they don't.
            ReturnCouponhActiveMaster returnCouponhActive = APICommonData.GetInstance().activeMaster;
            if (returnCouponhActive != null && returnCouponhActive.records != null && returnCouponhActive.records.Count > 0)
            {
                foreach (CouponhActiveData tmpAct in returnCouponhActive.records)
                {
                    List<CategoryMaster> lstCategory = new List<CategoryMaster>();
                    ActivityMaster _activeMaster = new ActivityMaster();
                    _activeMaster.Name = tmpAct.activeName.Trim();
                    // couponType "0" maps to "M" and "1" maps to "D"; any other value, empty
                    // included, maps to "KS".
                    _activeMaster.ActivityType = tmpAct.couponType == "0" ? "M" : tmpAct.couponType == "1" ? "D" : "KS";
                    _activeMaster.ActivityName = tmpAct.couponName.Trim();
                    // The format drops trailing zeros, so "20.500" becomes "20.5" and "30" stays
                    // "30".
                    _activeMaster.ActivityAmt = DataParse.GetDecimal(tmpAct.couponValue).ToString("0.#####");
                    _activeMaster.ActivitySdate = tmpAct.startDate;
                    _activeMaster.ActivityEdate = tmpAct.endDate;
                    _activeMaster.couponItemType = tmpAct.couponItemType;
                    // A null or empty deductType falls back to "0".
                    _activeMaster.deductType = (tmpAct.deductType != "" && !string.IsNullOrEmpty(tmpAct.deductType)) ? tmpAct.deductType : "0";

                    //增加活动适用商品类型限制
                    List<NetCouponItemListItem> lstItems = tmpAct.netCouponItemList;
                    // The null check sits in the loop condition, so a record with no item list
                    // adds nothing here.
                    for (int x = 0; lstItems != null && x < lstItems.Count; x++)
                    {
                        NetCouponItemListItem i = lstItems[x];
                        //在判断可使用商品类型
                        CategoryMaster cate = new CategoryMaster();
                        cate.Id = i.itemId;
                        cate.CateCode = i.itemCode;
                        cate.CateName = i.itemName;
                        cate.qty = DataParse.GetDecimal(i.qty);
                        lstCategory.Add(cate);
                    }

                    // When both usedType and couponItemType are "0", the per-item list built above
                    // is discarded and the configured category list lstCates is used in its place.
                    if (tmpAct.usedType == "0" && _activeMaster.couponItemType == "0")//适用于全部商品
                    {
                        lstCategory = SysConfig.GetInstance().lstCates;
                    }
                    string useConditionsJson = tmpAct.useConditionsJson;
                    if (useConditionsJson != null && !string.IsNullOrEmpty(useConditionsJson))
                    {
                        // The conditions arrive wrapped in an array, such as
                        // [{"checked":true,"value":"50"}], and are read through its first object. An
                        // empty array or a missing key leaves the defaults in place.
                        JToken token = JToken.Parse(useConditionsJson);
                        // For an array, only the first element is read. A token that is not an
                        // object gives null, and the defaults stay as they were.
                        JObject jo = (token is JArray ? token.First : token) as JObject;
                        string tmpString = jo != null && jo["checked"] != null ? jo["checked"].ToString() : null;
                        // OpenMinConsumer is true only when the "checked" text equals "true",
                        // ignoring case. BaseAmount is set only when "value" is present, so "50"
                        // gives 50.
                        _activeMaster.OpenMinConsumer = (tmpString != null && !string.IsNullOrEmpty(tmpString) && tmpString.ToLower() == "true") ? true : false;
                        if (jo != null && jo["value"] != null) _activeMaster.BaseAmount = DataParse.GetDecimal(jo["value"].ToString());
                    }
                    // Every activity built here is given a useCount of 1.
                    _activeMaster.useCount = 1;


                    _activeMaster.lstActivityCategory = lstCategory;

                    _activeMaster.isExcludePromItems = tmpAct.isExcludePromItems;//是否同享促销
                    lstActiveExtend.Add(_activeMaster);


                }
            }
            else
            {
                // The fetch fills a local result only. The cached activeMaster is not assigned
                // anywhere in this method.
                ReturnCouponhActiveMaster result = new ReturnCouponhActiveMaster();
                // FrmWaiting runs the delegate, and the delegate writes the response into the
                // captured result. ShowDialog blocks, so result is ready before the mapping below
                // reads it.
                FrmWaiting wfr = new FrmWaiting(delegate(object objYun, EventArgs args)
                {
                    result = HttpPostBLL.GetcouponhActive(SysConfig.GetInstance().G_StoreConfig.StoreId, string.Empty).Data;

                },
                70,//进度条停留70
                "正在获取促销活动，请稍后...",
                false, true);

                //主画面的中央开启
                wfr.StartPosition = FormStartPosition.CenterScreen;
                wfr.ShowDialog(this);
                // Any message the waiting dialog recorded is shown before mapping goes ahead, even
                // when result is empty.
                if (!string.IsNullOrEmpty(wfr.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(wfr.Message);
                }

                // Unlike the cached branch, this one needs only records to be non-null, so an
                // empty list just returns an empty result.
                if (result != null && result.records != null)
                {
                    foreach (CouponhActiveData tmpAct in result.records)
                    {
                        List<CategoryMaster> lstCategory = new List<CategoryMaster>();
                        ActivityMaster _activeMaster = new ActivityMaster();
                        _activeMaster.Name = tmpAct.activeName.Trim();
                        _activeMaster.ActivityType = tmpAct.couponType == "0" ? "M" : tmpAct.couponType == "1" ? "D" : "KS";
                        _activeMaster.ActivityName = tmpAct.couponName.Trim();
                        _activeMaster.ActivityAmt = DataParse.GetDecimal(tmpAct.couponValue).ToString("0.#####");
                        _activeMaster.ActivitySdate = tmpAct.startDate;
                        _activeMaster.ActivityEdate = tmpAct.endDate;
                        _activeMaster.couponItemType = tmpAct.couponItemType;
                        _activeMaster.deductType = (tmpAct.deductType != "" && !string.IsNullOrEmpty(tmpAct.deductType)) ? tmpAct.deductType : "0";

                        //增加活动适用商品类型限制
                        List<NetCouponItemListItem> lstItems = tmpAct.netCouponItemList;
                        for (int x = 0; lstItems != null && x < lstItems.Count; x++)
                        {
                            NetCouponItemListItem i = lstItems[x];
                            //在判断可使用商品类型
                            CategoryMaster cate = new CategoryMaster();
                            cate.Id = i.itemId;
                            cate.CateCode = i.itemCode;
                            cate.CateName = i.itemName;
                            cate.qty = DataParse.GetDecimal(i.qty);
                            lstCategory.Add(cate);
                        }

                        if (tmpAct.usedType == "0" && _activeMaster.couponItemType == "0")//适用于全部商品
                        {
                            lstCategory = SysConfig.GetInstance().lstCates;
                        }
                        string useConditionsJson = tmpAct.useConditionsJson;
                        if (useConditionsJson != null && !string.IsNullOrEmpty(useConditionsJson))
                        {
                            // The square brackets are swapped for spaces, so a one-object array
                            // such as [{...}] parses directly as that object. Both keys are then
                            // read without checking whether they exist.
                            useConditionsJson = useConditionsJson.Replace('[', ' ').Replace(']', ' ');
                            JObject jo = JObject.Parse(useConditionsJson);
                            string tmpString = jo["checked"].ToString();
                            _activeMaster.OpenMinConsumer = (tmpString != null && !string.IsNullOrEmpty(tmpString) && tmpString.ToLower() == "true") ? true : false;
                            _activeMaster.BaseAmount = DataParse.GetDecimal(jo["value"].ToString());
                        }
                        _activeMaster.useCount = 1;
                        _activeMaster.lstActivityCategory = lstCategory;
                        _activeMaster.isExcludePromItems = tmpAct.isExcludePromItems;//是否同享促销
                        lstActiveExtend.Add(_activeMaster);
                    }
                }

            }

            return lstActiveExtend;
        }
        #endregion



        #region 控件注册

        private void FrmCouponPay_KeyDown(object sender, KeyEventArgs e)
        {
            // The code is read before the key is checked, so Enter decides between search and
            // confirm from the trimmed text.
            string couponCode = txtCouponCode.Text.Trim();
            if (e.KeyCode == Keys.Enter)
            {
                // Any non-empty code runs a search, even when coupons are already listed.
                if (couponCode != "" && !string.IsNullOrEmpty(couponCode))
                {
                    //查券
                    btnSearch_BtnClick(null, null);
                }
                else
                {
                    // With no code typed, Enter confirms only when at least one coupon card is in
                    // flpCoupon. Otherwise it prompts for a code.
                    if (flpCoupon != null && flpCoupon.Controls.Count >= 1)
                    {
                        //确认
                        btnOk_BtnClick(null, null);

                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入券码查询", "代金券");
                        txtCouponCode.Focus();
                        return;
                    }
                }
            }
            //退出
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same path as the close button.
                btnClose_Click(null, null);
            }
        }
        //键盘
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            txtCouponCode.Focus();
            // The fourth row toggles between 48 and 230 pixels. At 48 or less, the keyboard is
            // added and btnOk is hidden; at 230 or more, both are reversed. A height in between
            // changes nothing.
            if (tbpHome.RowStyles[4].Height <= 48f)
            {
                btnOk.Visible = false;
                tbpHome.RowStyles[4] = new RowStyle(SizeType.Absolute, 230f);
                pnl05.Controls.Add(ucCouponKey1);
            }
            else if (tbpHome.RowStyles[4].Height >= 230f)
            {
                btnOk.Visible = true;
                tbpHome.RowStyles[4] = new RowStyle(SizeType.Absolute, 48f);
                pnl05.Controls.Remove(ucCouponKey1);
            }
        }
        #endregion

        /// <summary>
        /// Designer components are released only on an explicit dispose, and the base form's own
        /// cleanup runs after that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
