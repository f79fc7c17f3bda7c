/*
 * Runs an item search dialog and hands the rows the user picks back to the caller through
 * ReturnItemList, with DialogResult set to OK. The rows come from one of three places: an item
 * list passed to the constructor and paged in memory, the shared item cache (sometimes re-read
 * from the server by id), or paged server queries. Live stock can be looked up for the page, and
 * the rows are then sorted, renumbered and bound to the grid. The constructor sets the mode and
 * the Load handler fills the sort combo. The Shown handler then sets permissions, applies styling
 * and column visibility, runs the first search, and only after that wires the pager to SearchData.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 查询商品
    /// </summary>
    public partial class FrmSelectItem : BaseForm
    {
        /// <summary>
        /// 锚定窗体
        /// </summary>
        public FrmUCAnchor FrmAnchor { get; set; }

        /// <summary>
        /// 选择好的商品数据集
        /// </summary>
        public List<ItemMaster> ReturnItemList { get; set; }

        /// <summary>
        /// 是否是POS机单品扫描
        /// </summary>
        bool IsPOSType3;

        /// <summary>
        /// 当前操作类型
        /// </summary>
        private BtnOperateType OperateType;

        /// <summary>
        /// 所有商品
        /// </summary>
        public List<ItemMaster> AllItemList { get; set; }
        /// <summary>
        /// 所有商品对象--有折扣价格
        /// </summary>
        public List<ItemMaster> AllItemListLock { get; set; }

        /// <summary>
        /// 键盘窗体对象
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }

        /// <summary>
        /// 返回的选款对象
        /// </summary>
        public ItemMaster ReturnItem { get; set; }

        /// <summary>
        /// 是否显示库存
        /// </summary>
        private bool ShowStockQty { get; set; }

        /// <summary>
        /// 有进货价权限
        /// </summary>
        private bool Permiss_CostPrice { get; set; }

        /// <summary>
        /// 有库存查看权限
        /// </summary>
        private bool Permiss_StockQty { get; set; }

        /// <summary>
        /// F2 锁货传值
        /// </summary>
        private string TakeItem { get; set; }

        /// <summary>
        /// 当前门店标识
        /// </summary>
        string strShoppId = string.Empty;

        /// <summary>
        /// 查询记录
        /// </summary> 
        string curInputContent = string.Empty;

        /// <summary>
        /// 是否允许修改商品销售数量0允许修改 1不允许
        /// </summary>
        private string IsEditSalseQty { get; set; } = "0";

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="keyborad"></param>
        public FrmSelectItem(FrmKeyboard keyborad, string strKeyword, params string[] strEdit)
        {
            InitializeComponent();
            ReturnItemList = new List<ItemMaster>();
            this.frmKeyborad = keyborad;
            txtKeyword.Text = strKeyword;//商品条码输入框中已没有键入值时，带出上次查询记录
            // curInputContent holds the keyword that AllItemListLock was loaded for. SearchData
            // reloads that list whenever the box text differs from it or the list is still null.
            curInputContent = strKeyword;
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称/批发价");
            this.dgv.AutoGenerateColumns = false;
            dgv.RowsDefaultCellStyle.Font = new Font("宋体", 13);//宋体，熊猫体
            // strShoppId is passed unchanged to every GetDataByItemkey call in SearchData.
            strShoppId = GetShoppeid(ShoppeId);
            this.OperateType = BtnOperateType.Init;
            // strEdit is optional and only its first element is read. If that element is missing,
            // null or empty, IsEditSalseQty keeps "0" and the sales-quantity columns stay off.
            if (strEdit.Length > 0)
            {
                if (!string.IsNullOrEmpty(strEdit[0]))
                {
                    IsEditSalseQty = strEdit[0];
                }
            }
        }

        /// <summary>
        /// 不带文字过来的商品选择查询
        /// </summary>
        /// <param name="keyborad"></param>
        public FrmSelectItem(FrmKeyboard keyborad)
        {
            InitializeComponent();
            ReturnItemList = new List<ItemMaster>();
            this.frmKeyborad = keyborad;
            txtKeyword.Text = "";
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称/批发价");
            this.dgv.AutoGenerateColumns = false;
            dgv.RowsDefaultCellStyle.Font = new Font("宋体", 13);//宋体，熊猫体
            strShoppId = GetShoppeid(ShoppeId);
            this.OperateType = BtnOperateType.Init;
            dgv.MultiSelect = false;
            // TakeItem is set only by this constructor and stays null in the other two. SearchData
            // forwards it to the server query, and when it is non-empty it discards the cache id
            // filter so that the keyword alone decides the rows.
            TakeItem = "1";
        }

        /// <summary>
        /// 商品选择
        /// </summary>
        /// <param name="keyborad"></param>
        /// <param name="ObjItemList"></param>
        public FrmSelectItem(FrmKeyboard keyborad, List<ItemMaster> ObjItemList)
        {
            InitializeComponent();
            ReturnItemList = new List<ItemMaster>();
            this.frmKeyborad = keyborad;
            txtKeyword.Text = "";
            // The supplied list becomes the whole data set for in-memory paging. SearchData reads
            // its Count directly, so a null list here would fail on the first search.
            AllItemListLock = ObjItemList;//自定义
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称/批发价");
            this.dgv.AutoGenerateColumns = false;
            dgv.RowsDefaultCellStyle.Font = new Font("宋体", 13);//宋体，熊猫体
            strShoppId = GetShoppeid(ShoppeId);
            this.OperateType = BtnOperateType.Init;
            dgv.MultiSelect = false;
            // While IsPOSType3 is true, SearchData runs no query and only pages this list. A
            // search from the button or from Enter clears the flag, and from then on normal
            // queries take over.
            IsPOSType3 = true;
            // The weighted-first option is switched off and hidden, so the supplied list keeps its
            // own order.
            chkZJItem.Checked = false;
            chkZJItem.Visible = false;
        }

        /// <summary>
        /// 窗体样式
        /// </summary>
        private void InitForm()
        {
            this.panel2.BackColor = Color.White;
            this.picSKUbg.BackColor = Color.White;
            this.txtKeyword.ForeColor = Color.Black;
             
            // This hex colour is replaced two lines below by GetColor(), so only the GetColor
            // value is ever seen.
            this.btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.ForeColor = Color.White;
            this.btnClose.BackColor = GetColor();

            Image img = null;

            /*********皮肤变色设置开始************/

            if (SysConfig.GetInstance().Skin == 2)//瓷钻
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.btn_zhekou_cizuan;
            }
            else if (SysConfig.GetInstance().Skin == 3)//蓝色      
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.btn_zhekou_blue;
            }
            else//金色
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.btn_zhekou;
            }

            /*********皮肤变色设置结束************/


            if (img != null)
            {
                picSKUbg.Text = string.Empty;
                picSKUbg.BackgroundImage = img;
            }

            // The title bar takes the same skin colour as the close button, replacing the
            // Transparent value set above.
            this.lblTitle.BackColor = GetColor();

            /*********皮肤变色设置开始************/
            if (SysConfig.GetInstance().Skin == 2)//瓷钻
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.cizuan_button;
            }
            else if (SysConfig.GetInstance().Skin == 3)//蓝色   
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.main_button_blue;
            }
            else//金色
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.button_default;
            }
            /*********皮肤变色设置结束************/


            if (img != null)
            {
                // The same background image is stretched behind all four buttons, and each
                // button's border and back colour are cleared so that the image shows through.
                this.btnSearch.FlatAppearance.BorderSize = 0;
                this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSearch.BackColor = Color.Transparent;
                this.btnSearch.ForeColor = Color.White;
                this.btnSearch.BackgroundImage = img;

                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackColor = Color.Transparent;
                this.btnCancel.ForeColor = Color.White;
                this.btnCancel.BackgroundImage = img;

                this.btnSelect.FlatAppearance.BorderSize = 0;
                this.btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSelect.BackColor = Color.Transparent;
                this.btnSelect.ForeColor = Color.White;
                this.btnSelect.BackgroundImage = img;

                this.btnConfigure.FlatAppearance.BorderSize = 0;
                this.btnConfigure.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnConfigure.BackColor = Color.Transparent;
                this.btnConfigure.ForeColor = Color.White;
                this.btnConfigure.BackgroundImage = img;
            }

            /*********皮肤变色键盘图片设置开始************/
            if (SysConfig.GetInstance().Skin == 2)//瓷钻
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.jp_lv_cizuan;
            }
            else if (SysConfig.GetInstance().Skin == 3)//蓝色     
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.jp_blue;
            }
            else//金色
            {
                img = global::DrasaRia.ItemManageUI.Properties.Resources.jp_lv;
            }
            /*********皮肤变色键盘图片设置结束************/
            if (img != null)
            {
                this.btnKeyboard.BackColor = Color.Transparent;
                this.btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnKeyboard.BackgroundImage = img;
             }

            // One style object is shared by every header cell, so all column headers get black
            // text on top of the grid's header defaults.
            DataGridViewCellStyle ff = new DataGridViewCellStyle();
            ff.ForeColor = Color.Black;
            foreach (DataGridViewColumn col in this.dgv.Columns)
            {
                col.HeaderCell.Style = ff;
            }


            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

            // SetColumn runs last so that its visibility choices apply after the styling. It reads
            // Permiss_CostPrice and Permiss_StockQty, so SetDisplayCloumn must already have run,
            // as the Shown handler ensures.
            SetColumn();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // frmKeyborad is optional; the second and third constructors accept whatever the
            // caller passes, including null.
            if (frmKeyborad != null)
            {
                frmKeyborad.Hide();
            }
            // The form is closed without DialogResult being set to OK, so a caller that checks for
            // OK treats this as no selection.
            this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Display mode makes SearchData move focus to the grid once it finishes. Resetting to
            // page 1 and clearing IsPOSType3 means the button always runs a fresh query from the
            // first page, even on a form built from a supplied list.
            this.OperateType = BtnOperateType.Display;
            pagerControl1.PageIndex = 1;
            IsPOSType3 = false;
            SearchData();
        }

        /// <summary>
        /// 点击虚拟键盘中的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyboard_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            // Puts focus back in the keyword box after a virtual keyboard button is clicked.
            txtKeyword.Focus();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void SearchData()
        {
            // Fills one page. SearchData picks the source, optionally loads live stock, drops
            // zero-stock rows, sorts, renumbers, prepares the quantity-edit fields and binds the
            // result. nRecordCount is the full match count for the pager, not the size of the
            // page.
            string strHidecateIds = SysConfig.GetInstance().HideCateIds;
            /*商品条码查询精准模式0默认值表示模糊查询  1精准查询*/
            string SkuQueryType = "0";
            // Any SkuItemAccurate value other than "0" is passed through to the server as the
            // query mode; "0" keeps the fuzzy default.
            if (SysConfig.GetInstance().SysINIData.SkuItemAccurate != "0")
            {
                SkuQueryType = SysConfig.GetInstance().SysINIData.SkuItemAccurate;
            }
            dgv.RowTemplate.Height = 35;
            var keyword = txtKeyword.Text.Trim();
            // The server receives the combo's selected index as text, which is "-1" when nothing
            // is selected. The in-memory sorts further down read SelectedValue instead.
            string strOrderBy = cmbOrderby.SelectedIndex.ToString();
            int pageSize = this.pagerControl1.PageSize;
            int pageIndex = this.pagerControl1.PageIndex;
            int nRecordCount = 0;
            string strItemIds = string.Empty;
            if (!IsPOSType3)
            {
                List<ItemMaster> ObjList = new List<ItemMaster>();

                #region 查询本地数据
                // Cache path: the whole match count comes from the cached list, and only the ids
                // on the current page are carried forward as a filter.
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    if ((SysConfig.GetInstance().G_LstItemCache != null) && (SysConfig.GetInstance().G_LstItemCache.Count > 0))
                    {
                        List<ItemMaster> lstItem = new List<ItemMaster>();
                        // An empty keyword takes the cache list itself, not a copy. The list is
                        // never reordered in place, because OrderByDescending and Take/Skip each
                        // build new lists. However, the page still holds the cached ItemMaster
                        // objects, so later writes to LineNo, NewQty and xsqty change the cache
                        // entries too.
                        if (string.IsNullOrEmpty(keyword))
                        {
                            lstItem = SysConfig.GetInstance().G_LstItemCache;
                        }
                        else
                        {
                            // An item matches if the keyword occurs in ItemCode, ItemName, SelfNum
                            // or SpuCode, or if its upper-case form occurs in PYCode.
                            // string.Contains is case-sensitive, so only the PYCode test ignores
                            // the case of the typed text.
                            lstItem = SysConfig.GetInstance().G_LstItemCache.FindAll(p => (p.ItemCode.Contains(keyword) ||
                            p.ItemName.Contains(keyword) || p.SelfNum.Contains(keyword) || p.SpuCode.Contains(keyword) ||
                            p.PYCode.Contains(keyword.ToUpper())));
                        }

                        // The count is taken before paging so that the pager can show every match,
                        // not just one page.
                        nRecordCount = lstItem.Count;
                        if (SysConfig.GetInstance().TradeType != DrasaRia.Common.TradeTypeEnum.ShopBusinessType)
                        {
                            if (chkZJItem.Checked)
                            {
                                // Items with a higher MeasureFlag come first, then items sort by
                                // ItemCode. This applies only outside the shop business type and
                                // only while the option is checked.
                                lstItem = lstItem.OrderByDescending(p => p.MeasureFlag).ThenBy(p => p.ItemCode).ToList();
                            }
                        }
                        // Take followed by Skip cuts out one page. With pageSize 15 and pageIndex
                        // 3, Take(45) keeps rows 1–45 and Skip(30) leaves rows 31–45.
                        ObjList = lstItem.Take(pageSize * pageIndex).Skip(pageSize * (pageIndex - 1)).ToList();
                        if (ObjList != null)
                        {
                            // Builds an OR list of id tests and doubles any single quote. For ids
                            // 5 and 7 it produces "id='5'  or  id='7' ".
                            for (int i = 0; i < ObjList.Count; i++)
                            {
                                if (i == 0)
                                {
                                    strItemIds = string.Format("id='{0}' ", (ObjList[i].Id + "").Replace("'", "''"));
                                }
                                else
                                {
                                    strItemIds += string.Format(" or  id='{0}' ", (ObjList[i].Id + "").Replace("'", "''"));
                                }
                            }
                        }
                    }
                    // The list is wrapped as " and (...)" for the query. When the cache is empty
                    // or nothing matches, strItemIds stays empty and no filter is added.
                    if (!string.IsNullOrEmpty(strItemIds))
                    {
                        strItemIds = " and (" + strItemIds + ")";
                    }
                }
                #endregion

                ResultModel<List<ItemMaster>> ret = new ResultModel<List<ItemMaster>>();

                if (!SysConfig.GetInstance().CacheSearchItem)
                {
                    if (chkZJItem.Checked)//计重商品优先选择时
                    {
                        // The full list is fetched again only when none is held yet or the keyword
                        // has changed since the last fetch. Paging with the same keyword reuses
                        // AllItemListLock.
                        if ((AllItemListLock == null) || (txtKeyword.Text != curInputContent))
                        {
                            if (txtKeyword.Text != curInputContent)
                            {
                                curInputContent = txtKeyword.Text;
                            }
                            // A page size of 100000 asks for up to that many matches in one call.
                            // This lets the weighted-first sort cover the whole result before it
                            // is paged locally.
                            ret = ItemBLL.getInstance().GetDataByItemkey(keyword, strShoppId, 100000,
                            pageIndex, strHidecateIds, SkuQueryType, string.Empty, new string[] { strOrderBy, TakeItem });
                            nRecordCount = ret.TTLCount;
                            AllItemListLock = ret.Data;
                        }
                        else
                        {
                            // With an unchanged keyword, the match count is the size of the list
                            // already held.
                            nRecordCount = AllItemListLock.Count;
                        }

                        if (SysConfig.GetInstance().TradeType != DrasaRia.Common.TradeTypeEnum.ShopBusinessType)
                        {
                            if (chkZJItem.Checked)
                            {
                                AllItemListLock = AllItemListLock.OrderByDescending(p => p.MeasureFlag).ThenBy(p => p.ItemCode).ToList();
                            }
                        }

                        // The full sorted list stays in AllItemListLock, and AllItemList receives
                        // only the current page, cut with the same Take/Skip arithmetic as the
                        // cache path.
                        AllItemList = AllItemListLock;
                        AllItemList = AllItemList.Take(pageSize * pageIndex).Skip(pageSize * (pageIndex - 1)).ToList();

                    }
                    else
                    {
                        // Without the weighted option, the server does the paging and returns one
                        // page plus TTLCount as the total.
                        ret = ItemBLL.getInstance().GetDataByItemkey(keyword, strShoppId, pageSize,
                        pageIndex, strHidecateIds, SkuQueryType, string.Empty, new string[] { strOrderBy, TakeItem });
                        nRecordCount = ret.TTLCount;
                        AllItemList = ret.Data;
                    }
                }
                else
                {
                    if (CommonParam.GetInstance().YunDownloadDataStatus)
                    {
                        // Here the cache page is used as it is, and nRecordCount keeps the count
                        // taken from the cache.
                        AllItemList = ObjList;
                    }
                    else
                    {
                        var strNewKey = keyword;
                        // When TakeItem is set the id filter is dropped, so the query is limited
                        // by the keyword alone.
                        if (!string.IsNullOrEmpty(TakeItem))
                        {
                            strItemIds = "";
                        }
                        // Page index 1 is passed because the id filter already narrows the rows to
                        // the current cache page. nRecordCount still comes from the cache, not
                        // from ret.
                        ret = ItemBLL.getInstance().GetDataByItemkey(strNewKey, strShoppId, pageSize, 1,
                        strHidecateIds, SkuQueryType, strItemIds, new string[] { strOrderBy, TakeItem });
                        AllItemList = ret.Data;
                    }
                }
            }
            else
            {
                // Supplied-list mode: the page is cut from AllItemListLock in memory, and the
                // total is that list's size.
                AllItemList = AllItemListLock;
                nRecordCount = AllItemListLock.Count;
                AllItemList = AllItemList.Take(pageSize * pageIndex).Skip(pageSize * (pageIndex - 1)).ToList();
            }

            // Nqty records whether a live stock lookup ran for this page. Zero-stock rows are
            // dropped only when it did.
            bool Nqty = false;//计算是否排除0库存

            if (AllItemList != null)
            {
                List<string> lstItemId = new List<string>();
                // Stock ids are gathered when negative stock may not be sold or when the stock
                // column is shown, and only for editions other than the single edition.
                if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales || ShowStockQty)//配置负库存不能销售
                {
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.SingleEdition)
                    {
                        for (int i = 0; AllItemList != null && i < AllItemList.Count; i++)
                        {
                            // This row number is provisional; every row is numbered again after
                            // filtering and sorting below.
                            AllItemList[i].LineNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize + i + 1;//行号加上每页的数
                            // Only rows with an Id and IsStock equal to 1 are looked up, so other
                            // rows keep whatever NewQty they already had.
                            if (AllItemList[i].Id != null && AllItemList[i].IsStock == 1)
                            {
                                lstItemId.Add(AllItemList[i].Id.ToString());//多门店需要显示库存,查询库存
                            }
                        }
                    }
                }

                // The live lookup is skipped for pages larger than 50 rows. The shop business
                // type's page size of 50 still qualifies.
                if ((lstItemId != null) && (lstItemId.Count > 0) && (pagerControl1.PageSize <= 50))//配置负库存不能销售
                {
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales || ShowStockQty)//配置负库存不能销售
                    {
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.SingleEdition && SysConfig.IsNetworkOnline)
                        {
  
                            // Nqty is set before the lookup runs, so the zero-stock filter applies
                            // even if the lookup reports an error through Message.
                            Nqty = true;
                            //查询实时库存 进度条显示 商品查询查询库存最多50个
                            FrmWaiting frm = new FrmWaiting(
                            (obj, args) =>
                            {
                                // The callback writes NewQty straight onto the same AllItemList
                                // objects that are bound afterwards.
                                SearchOnlineStock(lstItemId, AllItemList);
                            }, 5, "正在查询库存信息,请稍后...", false, true);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            // A lookup error is only written to the error log; the search
                            // continues and shows the rows anyway.
                            if (!string.IsNullOrEmpty(frm.Message))
                            {
                                DrasaRia.TLog.Log.SaveLogByError("销售商品查库存:" + frm.Message);
                            }
                        }
                    }
                }
                if (ShowStockQty)
                {
                    // In the single edition, no live lookup happens and the local Qty is shown,
                    // with null read as 0.
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.SingleEdition)
                    {
                        AllItemList.ForEach(p => p.NewQty = p.Qty ?? 0);
                    }
                }
            }

            if (ckbReduceStock.Checked & Nqty)
            {
                // Keeps only rows with NewQty above 0, so negative stock is dropped as well.
                // Because this runs after paging, a page can show fewer rows than pageSize.
                AllItemList = AllItemList.FindAll(p => p.NewQty > 0); //排除0库存行
            }
            // Row numbers continue across pages. With pageSize 15 on page 3 the first row is
            // numbered 31, and numbering stays unbroken after rows are dropped or reordered.
            int nLineNo = 1 + pageSize * (pageIndex - 1);
            if (SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.ShopBusinessType)
            {
                if (AllItemList != null)
                {
                    // string.Concat turns a null SelectedValue into "", which matches no case, so
                    // the page keeps its order.
                    string strSortType = string.Concat(cmbOrderby.SelectedValue);//是否根据服装类型进行手动排序

                    // Each sort is ascending and reorders only the current page, not the whole
                    // result. The mapping is 0 to SpuCode, 1 to CreatedTime, 2 to ItemName, 3 to
                    // RetailPrice, and 4 to SpuCode, then Color, then SizeOrderBy.
                    if (strSortType.Equals("0"))//按款号排序
                    {
                        AllItemList = AllItemList.OrderBy(p => p.SpuCode).ToList();
                    }
                    if (strSortType.Equals("1"))//按创建时间排序
                    {
                        AllItemList = AllItemList.OrderBy(p => p.CreatedTime).ToList();
                    }
                    if (strSortType.Equals("2"))//按商品名称排序
                    {
                        AllItemList = AllItemList.OrderBy(p => p.ItemName).ToList();
                    }
                    if (strSortType.Equals("3"))//当前价格排序
                    {
                        AllItemList = AllItemList.OrderBy(p => p.RetailPrice).ToList();
                    }

                    if (strSortType.Equals("4"))//款号+颜色+尺码
                    {
                        AllItemList = AllItemList.OrderBy(p => p.SpuCode).ThenBy(p => p.Color).ThenBy(p => p.SizeOrderBy).ToList();
                    }
                }
            }
            else
            {
                if ((AllItemList != null))
                {
                    if (chkZJItem.Checked)
                    {
                        // Outside the shop business type, the weighted-first order is applied
                        // again to the page, but only for the common and single-product trade
                        // types.
                        if ((SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.CommonTradeType || SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.SingeleProductType))
                        {
                            AllItemList = AllItemList.OrderByDescending(p => p.MeasureFlag).ThenBy(p => p.ItemCode).ToList();
                        }
                    }
                }
            }
            if (AllItemList != null)
            {
                AllItemList.ForEach(p => p.LineNo = nLineNo++);
            }

            // Quantity-edit mode needs all three conditions: the INI switch, IsEditSalseQty equal
            // to "1", and SalesMode. SetColumn and btnSelect_Click test the same three conditions.
            if (SysConfig.GetInstance().SysINIData.IsItemSelectUpdateQty && (IsEditSalseQty == "1") && DrasaRia.BaseForm.SalesMode)
            {
                if (AllItemList != null)
                {
                    // Every search clears the quantities entered earlier and fills the button
                    // column's text, so edits do not survive paging or a new search.
                    AllItemList.ForEach(p => p.xsqty = null);
                    AllItemList.ForEach(p => p.qtyEdit = "编辑");
                }
            }

            BindingCollection<ItemMaster> bd = new BindingCollection<ItemMaster>(AllItemList);
            // When the stock column is shown, the page is reordered by NewQty from highest to
            // lowest before binding.
            if (dgv.Columns["Qty"].Visible)
            {
                bd.DefaultSortItem = "NewQty";
                bd = new BindingCollection<ItemMaster>(bd.OrderByDescending(p => p.NewQty).ToList());
            }
            bsData.DataSource = bd;
            // The pager receives the full match count, not the page size, so it can work out the
            // number of pages.
            pagerControl1.DrawControl(nRecordCount);
            // In Init mode, which covers the first search and searches started with Enter, focus
            // stays in the keyword box. Every other mode moves focus to the grid.
            if (OperateType != BtnOperateType.Init)
            {
                dgv.Focus();
                dgv.Select();
            }
        }

        /// <summary>
        /// 多门店在线查询库存
        /// </summary>
        /// <param name="lstItemId"></param>
        private void SearchOnlineStock(List<string> lstItemId, List<ItemMaster> list)
        {
            // Stock rows are matched to items by id, compared as strings and ignoring case.
            if ((lstItemId != null) && (lstItemId.Count > 0))
            {
                List<StockOnlineMaster> lstStock = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId, true);
                if ((lstStock != null) && (lstStock.Count > 0))
                {
                    for (int i = 0; list != null && i < list.Count; i++)
                    {
                        if (list[i].Id != null)
                        {
                            var strId = list[i].Id.ToString();
                            // If an item has no stock row, the match is null and its NewQty is
                            // left unchanged.
                            var stock = lstStock.FirstOrDefault(p => string.Compare(p.itemId, strId, true) == 0);
                            if (stock != null)
                            {
                                // A null stock quantity becomes 0 before GetDecimal(2) is applied.
                                list[i].NewQty = stock.qty.GetValueOrDefault().GetDecimal(2);
                            }
                        }
                    }
                }
            }
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // This handler is attached in FrmSelectItem_Shown after the first search, not in the
            // designer. Page changes therefore re-run SearchData only from that point on.
            SearchData();
        }

        private void FrmSelectItem_Load(object sender, EventArgs e)
        {
            // The keys "0" to "4" are the values that SearchData's in-memory sort tests and that
            // the Shown handler selects ("4").
            List<DictionaryEntry> de = new List<DictionaryEntry>();
            de.Add(new DictionaryEntry("0", "商品条码"));
            de.Add(new DictionaryEntry("1", "创建时间"));
            de.Add(new DictionaryEntry("2", "商品名称"));
            de.Add(new DictionaryEntry("3", "零售价"));
            de.Add(new DictionaryEntry("4", "款号+颜色+尺码"));
            cmbOrderby.DataSource = de;
            cmbOrderby.DisplayMember = "value";
            cmbOrderby.ValueMember = "key";
        }

        /// <summary>
        /// 根据用户权限，显示可显示的列
        /// </summary>
        private void SetDisplayCloumn()
        {

            // Staff code "1001" gets both permissions without any further checks.
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode == "1001")
            {
                Permiss_CostPrice = true;
                Permiss_StockQty = true;
            }
            else
            {
                // Both permission flags start out false, so this line changes nothing; stock
                // permission can only be granted through the list below.
                if (!SysConfig.GetInstance().G_LoginStaff.StockQuery)
                {
                    Permiss_StockQty = false;
                }

                bool flag1 = false;//库存价
                bool flag2 = false;//库存
                // CommonCommission is split on commas. An entry of "9000" grants cost-price
                // viewing and an entry of "9001" grants stock viewing, in any order and position.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
                {
                    string[] max = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                    for (int i = 0; i < max.Length; i++)
                    {
                        if ((max[i] == "9000") && !flag1)//库存价
                        {
                            Permiss_CostPrice = true;
                        }
                        if ((max[i] == "9001") && !flag2)//库存
                        {
                            Permiss_StockQty = true;
                        }
                    }
                }
                else
                {
                    // With no commission list, the cost and stock columns are hidden here.
                    // SetColumn may still change their visibility afterwards.
                    this.dgv.Columns["PurchasePrice"].Visible = false;
                    this.dgv.Columns["qty"].Visible = false;
                }
            }

            // Without stock permission, the exclude-zero-stock option is hidden.
            if (!Permiss_StockQty)
            {
                ckbReduceStock.Visible = false;
            }

            // A red notice names the permissions that are missing. When both are present, the
            // label keeps its designer state and stays hidden.
            if (!Permiss_StockQty && !Permiss_CostPrice)
            {
                lblPermissions.Text = "无库存及进货价查看权限！";
                lblPermissions.Visible = true;
            }
            else if (Permiss_StockQty && !Permiss_CostPrice)
            {
                lblPermissions.Text = "无进货价查看权限！";
                lblPermissions.Visible = true;
            }
            else if (!Permiss_StockQty && Permiss_CostPrice)
            {
                lblPermissions.Text = "无库存查看权限！";
                lblPermissions.Visible = true;
            }
        }

        private void FrmSelectItem_Shown(object sender, EventArgs e)
        {
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImage = DrasaRia.Resources.IconResource.border_picbox;//设置下拉框背景

            // The shop business type shows 50 rows per page and defaults to the
            // SpuCode/Color/SizeOrderBy sort. Both are set before the first search reads them.
            if (SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.ShopBusinessType)
            {
                pagerControl1.PageSize = 50;
                cmbOrderby.SelectedValue = "4";

            }


            // The order matters: permissions first, then styling and columns (InitForm calls
            // SetColumn, which sets ShowStockQty), and then the search, which reads ShowStockQty
            // and the Qty column's visibility.
            SetDisplayCloumn();
            InitForm();
            SearchData();

            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;

            // A search that yields exactly one row can confirm itself. If SkuItemAccurate is
            // anything other than "0" (a null value counts as "", so it qualifies), the row is
            // chosen at once. Under "0" the row is chosen only if the keyword equals its ItemCode
            // exactly.
            if (this.dgv.RowCount == 1)
            {
                if (!((SysConfig.GetInstance().SysINIData.SkuItemAccurate ?? "") == "0"))
                {
                    btnSelect.PerformClick();
                }
                else if (((AllItemList != null) && ((AllItemList.Count == 1)) && (txtKeyword.Text.Trim() == AllItemList[0].ItemCode)))
                {
                    btnSelect.PerformClick();
                }
            }

            // Row selection is cleared and focus is placed in the keyword box, so the user can
            // type straight away.
            dgv.ClearSelection();//取消默认选中第1行
            this.ActiveControl = txtKeyword;
            this.txtKeyword.Focus();
            // The on-screen keyboard row is collapsed to zero height until the keyboard icon is
            // clicked.
            tableLayoutPanel1.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // Double-click returns the bound row object itself instead of reloading it by item
            // code, and copies the entered quantity into SalesQty.
            if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex > -1)
            {
                int rowIndex = dgv.CurrentCell.RowIndex;

                var ret = ((dgv.DataSource as BindingSource).DataSource as BindingCollection<ItemMaster>)[rowIndex];
                ret.SalesQty = ret.xsqty.GetDecimal();
                ReturnItemList.Add(ret);
                // Setting DialogResult closes the modal form, returning OK to the caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // In quantity-edit mode, selection is driven by the quantities entered, not by
                // which rows are highlighted. Every row on the page with xsqty above 0 is
                // returned.
                if (SysConfig.GetInstance().SysINIData.IsItemSelectUpdateQty && (IsEditSalseQty == "1") && DrasaRia.BaseForm.SalesMode)
                {
                    BindingCollection<ItemMaster> bindingItem = (BindingCollection<ItemMaster>)bsData.DataSource;
                    if (bindingItem != null)
                    {
                        var lstSalesItem = bindingItem.Where(p => p.xsqty > 0).ToList();
                        for (int i = 0; i < lstSalesItem.Count; i++)
                        {
                            var xsqty = lstSalesItem[i].xsqty.GetDecimal();
                            var ObjItemCode = lstSalesItem[i].ItemCode;
                            // Each chosen item is reloaded by its ItemCode, and the entered
                            // quantity is copied into both SalesQty and xsqty on the reloaded
                            // object.
                            ReturnItem = ItemBLL.getInstance().GetModelByKeyword(ObjItemCode);
                            ReturnItem.SalesQty = xsqty;
                            ReturnItem.xsqty = xsqty;
                            ReturnItemList.Add(ReturnItem);
                        }

                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // More than one selected row returns each of them. MultiSelect is turned off
                    // by the second and third constructors, so this branch applies only to a form
                    // built with the first one.
                    DataGridViewSelectedRowCollection dgvSelectRows = dgv.SelectedRows; //选中的行
                    if (dgvSelectRows != null && dgvSelectRows.Count > 1)
                    {
                        for (int i = 0; i < dgvSelectRows.Count; i++)
                        {
                            int rowIndex = dgvSelectRows[i].Index;
                            var ObjItemCode = dgv.Rows[rowIndex].Cells["ItemCode"].Value.ToString();
                            ReturnItem = ItemBLL.getInstance().GetModelByKeyword(ObjItemCode);
                            ReturnItemList.Add(ReturnItem);
                        }
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        // With a single row or no selection, the current cell's row is returned
                        // after being reloaded by ItemCode.
                        if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex > -1)
                        {
                            int rowIndex = dgv.CurrentCell.RowIndex;
                            var ObjItemCode = dgv.Rows[rowIndex].Cells["ItemCode"].Value.ToString();
                            ReturnItem = ItemBLL.getInstance().GetModelByKeyword(ObjItemCode);
                            ReturnItemList.Add(ReturnItem);
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                }
            }
            catch
            {
            }
		}

		/// <summary>
		/// The arrow keys and Home/End drive the pager's previous, next, first and last links. Each
		/// click raises the pager's page change, which runs SearchData.
		/// </summary>
		private void FrmSelectItem_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left)
			{
				pagerControl1.linkPrevious.PerformClick();
				return;
			}
			if (e.KeyCode == Keys.Right)
			{
				pagerControl1.linkNext.PerformClick();
				return;
			}
			if (e.KeyCode == Keys.Home)
			{
				pagerControl1.linkFirst.PerformClick();
				return;
			}
			if (e.KeyCode == Keys.End)
			{
				pagerControl1.linkLast.PerformClick();
			}
		}


		private void dgv_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Key character 114 returns the selected rows the same way btnSelect_Click does
				// outside quantity-edit mode.
				if (e.KeyChar == 114)
				{
					// This local shadows the field. It reads the selection through sender, while
					// the row cells are read through this.dgv, which is the same grid.
					DataGridView dgv = sender as DataGridView;
					DataGridViewCell current = dgv.CurrentCell;
					DataGridViewSelectedRowCollection dgvSelectRows = dgv.SelectedRows;
					if (dgvSelectRows != null && dgvSelectRows.Count > 1)
					{
						for (int i = 0; i < dgvSelectRows.Count; i++)
						{
							int rowIndex = dgvSelectRows[i].Index;
							var ObjItemCode = this.dgv.Rows[rowIndex].Cells["ItemCode"].Value.ToString();
							this.ReturnItem = ItemBLL.getInstance().GetModelByKeyword(ObjItemCode);
							this.ReturnItemList.Add(this.ReturnItem);
						}
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
					}
					else if (dgv.CurrentRow != null && this.dgv.CurrentCell.RowIndex > -1)
					{
						int rowIndex = this.dgv.CurrentCell.RowIndex;
						var ObjItemCode = this.dgv.Rows[rowIndex].Cells["ItemCode"].Value.ToString();
						this.ReturnItem = ItemBLL.getInstance().GetModelByKeyword(ObjItemCode);
						this.ReturnItemList.Add(this.ReturnItem);
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
					}
				}
			}
			catch
			{
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnKeyboard_Click(object sender, EventArgs e)
		{
            // The keyboard row is opened to 280 pixels. Every click subscribes KeyBoard again, so
            // after n clicks each keyboard event runs the handler n times.
            tableLayoutPanel1.RowStyles[4] = new RowStyle(SizeType.Absolute, 280);
            keyBorad.KeyBoard+=new TControl.UComkeyboard.KeyboardnewEventHandler(KeyBoard);
        }

        private void KeyBoard(object sender, TControl.UComkeyboard.KeyboardnewEventHandlears e)
        {
            // "Clear" empties the keyword box and "Stop" collapses the keyboard row. Any other
            // value just returns focus to the keyword box.
            if (!string.IsNullOrEmpty(e.M_Value) && e.M_Value.Equals("Clear"))
            {
                txtKeyword.Text = "";
            }
            if (!string.IsNullOrEmpty(e.M_Value) && e.M_Value.Equals("Stop"))
            {
                tableLayoutPanel1.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
            }
            txtKeyword.Focus();
        }


        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs a fresh query from page 1, drops supplied-list mode, and keeps focus
                // in the text box because Init mode stops SearchData from focusing the grid.
                this.IsPOSType3 = false;
                this.OperateType = BtnOperateType.Init;
                pagerControl1.PageIndex = 1;
                this.ActiveControl = txtKeyword;
                dgv.ClearSelection();//取消默认选中第1行
                SearchData();
            }
            if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up))
            {
                // The Up and Down keys hand focus to the grid in Display mode, so arrow keys can
                // then move between rows.
                this.OperateType = BtnOperateType.Display;
                this.ActiveControl = dgv;
                this.dgv.Focus();
                dgv.Select();
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first, and then message 0xA1 with 0x2 is sent to the
            // form's own handle. This happens on a mouse-down over the title label of this
            // borderless form.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }

        #region 设置商品可显示的信息
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // The column dialog is only opened here. Its settings reach this grid through
            // SetColumn, which runs from InitForm when the form is shown.
            using (FrmColumnDisplay Obj = new FrmColumnDisplay("商品查询", ConstData.ColumnType.Item))
            {
                Obj.StartPosition = FormStartPosition.CenterParent;
                Obj.TopMost = true;
                Obj.ShowDialog();
            }
        }

        /// <summary>
        /// 初始化列信息 
        /// </summary>
        private void SetColumn()
        {
            // The sales-quantity and edit-button columns are shown only under the same
            // three-condition quantity-edit mode that SearchData and btnSelect_Click test.
            if (SysConfig.GetInstance().SysINIData.IsItemSelectUpdateQty && (IsEditSalseQty == "1") && DrasaRia.BaseForm.SalesMode)
            {
                this.dgv.Columns["xsqty"].Visible = true;
                this.dgv.Columns["qtyEdit"].Visible = true;
            }
            else
            {
                this.dgv.Columns["xsqty"].Visible = false;
                this.dgv.Columns["qtyEdit"].Visible = false;
            }

            string s = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
            if (s == "")
            {
                // An empty setting leaves the designer's column visibility unchanged, apart from
                // the two quantity columns set above.
                return;
            }

            string displayType = "";
            string[] entries = s.Split(';');
            string[] columnNames = null;
            // IsCloumnDisplay is a list of "type:name,name,...," entries, each ending in ';'. The
            // last split piece is skipped because of the trailing ';'. Each non-empty entry must
            // contain ':'. For "0:规格,颜色,;", columnNames becomes {"规格","颜色",""} and the loop at 1683 skips
            // that final "".
            for (int i = 0; i < entries.Length - 1; i++)
            {
                string[] entryParts = entries[i].Split(':');
                // Entries with an empty type before ':' are skipped. For a non-empty type, the
                // text after ':' must be present, or reading the second part throws.
                if (entryParts[0] != "")
                {
                    displayType = entryParts[0].ToString();
                    columnNames = entryParts[1].ToString().Split(',');
                    // The scan stops at the first entry whose type is 0. If no entry has type 0,
                    // displayType holds the last type read and no column setting is applied.
                    if (TData.DataParse.GetInt(displayType) == 0)
                    {
                        break;
                    }
                }
            }

            // Column settings apply only when the chosen type is 0. DataParse.GetInt decides how a
            // missing or non-numeric type is read.
            if (TData.DataParse.GetInt(displayType) == 0)
            {
                #region 列赋值
                bool Specification = false;//规格
                bool color = false;//颜色
                bool Size = false;//尺码
                bool UnitName = false;//单位
                bool RetailPrice = false;//零售价
                bool PurchasePrice = false;//进货价
                bool SelfNum = false;//货号
                bool WholePrice = false;//批发价
                bool PlaceOrigin = false;//产地
                bool qty = false;//库存
                bool VipPrice = false;//会员价
                bool SpuCode = false;//款号
                // Each known header name switches on its column. The cost-price and stock columns
                // also need the matching permission, and SpuCode needs the shop business type.
                for (int i = 0; i < columnNames.Length - 1; i++)
                {
                    if (columnNames[i] == "规格")
                    {
                        Specification = true;
                    }
                    else if (columnNames[i] == "颜色")
                    {
                        color = true;
                    }
                    else if (columnNames[i] == "尺码")
                    {
                        Size = true;
                    }
                    else if (columnNames[i] == "单位")
                    {
                        UnitName = true;
                    }
                    else if (columnNames[i] == "零售价")
                    {
                        RetailPrice = true;
                    }
                    else if ((columnNames[i] == "进货价") && Permiss_CostPrice)
                    {
                        PurchasePrice = true;
                    }
                    else if (columnNames[i] == "货号")
                    {
                        SelfNum = true;
                    }
                    else if (columnNames[i] == "批发价")
                    {
                        WholePrice = true;
                    }
                    else if (columnNames[i] == "产地")
                    {
                        PlaceOrigin = true;
                    }
                    else if (columnNames[i] == "库存" && Permiss_StockQty)
                    {
                        qty = true;
                        // ShowStockQty is set to true only here, so SearchData loads stock only
                        // after the stock column has been configured and permitted.
                        ShowStockQty = true;
                    }
                    else if (columnNames[i] == "会员价")
                    {
                        VipPrice = true;
                    }
                    else if ((columnNames[i] == "款号") && (SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.ShopBusinessType))
                    {
                        SpuCode = true;
                    }
                }

                // Specification, UnitName and RetailPrice are only ever hidden here. When they are
                // listed, they keep their designer visibility, which is visible.
                if (Specification == false)
                {
                    this.dgv.Columns["Specification"].Visible = false;
                }

                if (color == false)
                {
                    this.dgv.Columns["color"].Visible = false;
                }
                else if (color == true)
                {
                    this.dgv.Columns["color"].Visible = true;
                }

                if (Size == false)
                {
                    this.dgv.Columns["Size"].Visible = false;
                }
                else if (Size == true)
                {
                    this.dgv.Columns["Size"].Visible = true;
                }

                if (UnitName == false)
                {
                    this.dgv.Columns["UnitName"].Visible = false;
                }

                if (RetailPrice == false)
                {
                    this.dgv.Columns["RetailPrice"].Visible = false;
                }

                if (PurchasePrice == false)
                {
                    this.dgv.Columns["PurchasePrice"].Visible = false;
                }
                else if (PurchasePrice == true)
                {
                    this.dgv.Columns["PurchasePrice"].Visible = true;
                }

                // SelfNum follows the setting directly, so it is hidden whenever it is not listed.
                this.dgv.Columns["SelfNum"].Visible = SelfNum;
                
                if (WholePrice == false)
                {
                    this.dgv.Columns["WholePrice1"].Visible = false;
                }
                else if (WholePrice == true)
                {
                    this.dgv.Columns["WholePrice1"].Visible = true;
                }

                if (PlaceOrigin == false)
                {
                    this.dgv.Columns["PlaceOrigin"].Visible = false;
                }
                else if (PlaceOrigin == true)
                {
                    this.dgv.Columns["PlaceOrigin"].Visible = true;
                }

                // The stock column also controls the exclude-zero-stock box. Its visibility is the
                // value that SearchData checks before sorting the page by NewQty.
                this.dgv.Columns["Qty"].Visible = qty;
                ckbReduceStock.Visible = qty;
                if (qty == false)
                {
                    // Without the stock box, the weighted-first box moves down to sit alone,
                    // centred in the toolbar.
                    chkZJItem.Location = new Point(729, 17);
                }

                if (VipPrice == false)
                {
                    this.dgv.Columns["VipPrice1"].Visible = false;
                }
                else if (VipPrice == true)
                {
                    this.dgv.Columns["VipPrice1"].Visible = true;
                }

                if (SpuCode == false)
                {
                    this.dgv.Columns["SpuCode"].Visible = false;
                }
                else if (SpuCode == true)
                {
                    this.dgv.Columns["SpuCode"].Visible = true;
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// 拼接分类标识字符串
        /// </summary>
        /// <param name="strCateId"></param>
        /// <returns></returns>
        private string GetCateStr(string strCateId)
        {
            string strCateIdStr = "";
            // Turns a comma list into quoted, comma-joined SQL literals, doubling any single
            // quotes. "a,b" becomes "'a','b'", and null or empty input gives "".
            if (!string.IsNullOrEmpty(strCateId))
            {
                string[] cateIds = strCateId.Split(',');
                if (cateIds != null && cateIds.Length > 0)
                {
                    strCateIdStr = "'" + string.Join("','", cateIds.Select(p => p.Replace("'", "''"))) + "'";
                }
            }
            return strCateIdStr;
        }


        public string GetCateByStr()
        {
            // Expands the configured category ids by two rounds of GetCateMore. The quoted results
            // of each round are appended, so "A" followed by rounds returning B, C and then D
            // yields "'A','B','C','D'".
            string strCateId = SysConfig.GetInstance().SysINIData.DisPlayItemCateAll;
            string strCateIdStr = GetCateStr(strCateId);
            if (!string.IsNullOrEmpty(strCateIdStr))
            {
                List<CategoryMaster> lstCate = DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetCateMore(strCateIdStr);
                string strtemp = "";
                string strCID = "";
                if (lstCate != null && lstCate.Count > 0)
                {
                    for (int i = 0; i < lstCate.Count; i++)
                    {
                        // The ids are joined with commas and no trailing comma, so that GetCateStr
                        // receives a clean list.
                        if (i == lstCate.Count - 1)
                        {
                            strtemp += lstCate[i].Id;
                        }
                        else
                        {
                            strtemp += lstCate[i].Id + ",";
                        }
                    }
                    strCID = GetCateStr(strtemp);
                    if (!string.IsNullOrEmpty(strCID))
                    {
                        strCateIdStr = strCateIdStr + "," + strCID;
                    }
                }

                // The second round is fed only by the ids found in the first round. An empty first
                // round stops the expansion after the configured ids.
                if (!string.IsNullOrEmpty(strCID))
                {
                    List<CategoryMaster> lstCate1 = CategoryBLL.getInstance().GetCateMore(strCID);
                    string strtemp1 = "";
                    string strCID1 = "";
                    if (lstCate1 != null && lstCate1.Count > 0)
                    {
                        for (int i = 0; i < lstCate1.Count; i++)
                        {
                            if (i == lstCate1.Count - 1)
                            {
                                strtemp1 += lstCate1[i].Id;
                            }
                            else
                            {
                                strtemp1 += lstCate1[i].Id + ",";
                            }
                        }
                        strCID1 = GetCateStr(strtemp1);
                        if (!string.IsNullOrEmpty(strCID1))
                        {
                            strCateIdStr = strCateIdStr + "," + strCID1;
                        }
                    }
                }
            }
            return strCateIdStr;
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the grid selects, just like the Select button, including in quantity-edit
            // mode.
            if (e.KeyCode == Keys.Return)
            {
                btnSelect.PerformClick();
            }
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                if (rowIndex >= 0)
                {
                    // The column is read from CurrentCell rather than the event's column index.
                    // Clicking either the quantity cell or the edit button opens the number pad
                    // for that row.
                    if (this.dgv.CurrentCell.OwningColumn.Name.Equals("xsqty") || this.dgv.CurrentCell.OwningColumn.Name.Equals("qtyEdit"))
                    {
                        EditCellClick(rowIndex);
                    }
                }
            }
            catch
            {
            }
        }

        private void EditCellClick(int nIndex)
        {
            try
            {
                BindingCollection<ItemMaster> bindingQty = (BindingCollection<ItemMaster>)bsData.DataSource;
                // Indexes past the end of the bound collection are ignored, as are rows whose item
                // is null.
                if (bindingQty != null && nIndex <= bindingQty.Count - 1)
                {
                    var val = bindingQty[nIndex];
                    if (val != null)
                    {
                        // An empty quantity, which is what SearchData sets in edit mode, makes the
                        // number pad start at 1.
                        var salesQty = val.xsqty.ToString();
                        if (salesQty == "")
                        {
                            salesQty = "1";
                        }
                        // The last argument is the configured QtyNumber from the base parameters
                        // and is passed to FrmNumber as given.
                        FrmNumber frmNumber = new TControl.FrmNumber("请输入销售数量", salesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        frmNumber.StartPosition = FormStartPosition.CenterScreen;
                        frmNumber.ShowDialog(this);
                        if (frmNumber.DialogResult == DialogResult.OK)
                        {
                            string strSalesQty = frmNumber.ReturnQty.ToString();
                            if (!string.IsNullOrWhiteSpace(strSalesQty))
                            {
                                // The cell is marked read-only and any pending edit is refreshed
                                // before the new value is written. This means only the number pad
                                // can change the quantity.
                                this.dgv.Rows[nIndex].Cells["xsqty"].ReadOnly = true;
                                this.dgv.RefreshEdit();
                                // Writing the cell updates the bound item's xsqty. btnSelect_Click
                                // then returns this row when the value is above 0.
                                this.dgv.Rows[nIndex].Cells["xsqty"].Value = strSalesQty;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgv_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the stock column has a custom comparison, by NewQty on the bound items.
            if (e.Column.Name == "Qty")
            {
                var prod1 = this.dgv.Rows[e.RowIndex1].DataBoundItem as ItemMaster;
                var prod2 = this.dgv.Rows[e.RowIndex2].DataBoundItem as ItemMaster;
                e.SortResult = Comparer<decimal>.Default.Compare(prod1.NewQty, prod2.NewQty);
            }
            else
            {
                // Every other column compares as equal, and because Handled is set, the grid's own
                // comparison is not used.
                e.SortResult = 0;
            }
            e.Handled = true;
        }
    }
}
