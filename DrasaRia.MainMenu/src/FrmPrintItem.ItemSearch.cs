/*
 * Builds a filter tree of categories, brands or vendors next to a paged grid of printable items,
 * and fills that grid from search text plus the selected tree node.
 * cmbOpenter_SelectedIndexChanged clears the tree and rebuilds it with one of the Bind methods.
 * treeView1_AfterSelect turns the chosen node into the Sercha code and otype kind, then calls
 * LoadData. btnSearch_Click reuses that stored Sercha/otype with the typed text. LoadData reads
 * pagerControl1's page size and index for its query and row numbers, then sets print counts and
 * promotion prices on the page's rows. The constructor prepares columns, images and template lists
 * by trade type and staff rights, then binds the category tree first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrintItem : DrasaRia.BaseForm
    {
        DrasaRia.ItemManage.DAL.ItemDAL ItemDAL = new DrasaRia.ItemManage.DAL.ItemDAL();
        //判断点击的 左侧查询是类别 品牌  供应商
        public string Sercha = string.Empty;
        //判断点击是那个树
        public string Choice = string.Empty;
        //全局变量判断是哪方法进来的
        public string otype = string.Empty;
        /// <summary>
        /// Tag-label template choices as display text to code pairs; the last, 自定义, maps to T99.
        /// </summary>
        private List<System.Collections.DictionaryEntry> listDictTagTemplate = new List<System.Collections.DictionaryEntry>();
        /// <summary>
        /// Hang-label template choices: one fixed 40*30 size, then five entries whose display text
        /// comes from the ItemLabelCustom*Name values, coded L99 and L99_1 to L99_4.
        /// </summary>
        private List<System.Collections.DictionaryEntry> listDictLabelTemplate = new List<System.Collections.DictionaryEntry>();
        /// <summary>
        /// Sort choices bound to cmbOrder by BindOrder; values "0" and "1" match the
        /// PrintDefaultOrder setting that LoadData passes to the item query.
        /// </summary>
        private List<System.Collections.DictionaryEntry> listDictOrder = new List<System.Collections.DictionaryEntry>();
        private string selectCateCode = "";
        private int nRightPageSize = 39;
        private int nRightPageIndex = 1;
        private Color unSelectedColor = ColorTranslator.FromHtml("#e3ebdd");
        /// <summary>
        /// Alpha 0, so this colour is fully transparent whatever its RGB parts.
        /// </summary>
        private Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);
        private Color selectedColor = ColorTranslator.FromHtml("#96c386");
        /// <summary>
        /// Second set of unselected/selected colours, with the same transparent variant below.
        /// </summary>
        private Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        private Color unSelectedColor1_bj = Color.FromArgb(0, 255, 255, 255);
        private Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");
        private int nCatPageSize = 7;
        private int nCatPageIndex = 1;
        private int nCatSecondPageSize = 7;
        private int nCatSecondPageIndex = 1;

        /// <summary>
        /// Wires the on-screen keyboard, then shows or hides controls by trade type, screen width
        /// and staff rights, loads button images, fills the template and sort lists, and binds the
        /// category tree.
        /// </summary>
        public FrmPrintItem()
        {
            InitializeComponent();

            // Moves the checkbox columns to the far left whatever order the designer gave them.
            this.dataGridView1.Columns["dgvCheckBox"].DisplayIndex = 0;
            this.dgvPatching.Columns["dgvChkBuDa"].DisplayIndex = 0;


            ucOtherkeyboard1.keyboardOther += Keyboardother_Click;
            ucOtherkeyboard1.keyboardClear += Keyboardclear_Click;
            ucOtherkeyboard1.keyboardPutaway += Keyboardputaway_Click;
            this.btnKeyboard.Click += picKeyboard_Click;
            this.RemoveSearchMain();
            ucOtherkeyboard1.SwitchInput();
            // Created before any query because LoadData passes ListItem to Add when it
            // auto-selects a single result.
            this.ListItem = new List<ItemMaster>();
            // Only this trade type shows the SpuCode column and mentions 款号 in the hint; isColor
            // is also passed to the paged item query in LoadData.
            if (SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.TianLai_Jue_10α)
            {
                this.isColor = true;
                TextBoxTool.SetWatermark(txtSeach, "条码/款号/名称/别名/拼音码");
            }
            else
            {
                this.isColor = false;
                this.dataGridView1.Columns["SpuCode"].Visible = false;
                TextBoxTool.SetWatermark(txtSeach, "条码/名称/别名/拼音码");
            }
            TextBoxTool.SetWatermark(this.txtText, "编码/名称查询");

            // Screens up to 1366 px wide get 6 rows per page, wider ones 10; LoadData uses this
            // size for both the query and the row numbering offset.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1366)
            {
                this.pagerControl1.PageSize = 6;
            }
            else
            {
                this.pagerControl1.PageSize = 10;
            }

            // The tree starts on categories, matching 类别, the first entry BindromotionType puts in
            // cmbOpenter.
            this.BindCategory();
            this.BindromotionType();
            // GetFilePath gives an empty string when the icon is not found; the button then keeps
            // its designer look.
            string fileName1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_close.png");
            if (!string.IsNullOrEmpty(fileName1))
            {
                this.btnClose.ImageAlign = ContentAlignment.MiddleCenter;
                this.btnClose.Image = Image.FromFile(fileName1);
            }
            fileName1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(fileName1))
            {
                this.btnSelectPatching.ForeColor = Color.White;
                this.btnSelectPatching.FlatAppearance.BorderSize = 0;
                this.btnSelectPatching.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSelectPatching.BackgroundImage = Image.FromFile(fileName1);
                this.btnPatching.ForeColor = Color.White;
                this.btnPatching.FlatAppearance.BorderSize = 0;
                this.btnPatching.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPatching.BackgroundImage = Image.FromFile(fileName1);
            }

            // An empty quantity box means one copy; otherwise the trimmed text is converted with
            // GetInt.
            printNumber = string.IsNullOrEmpty(this.txtNuber.Text.Trim()) ? 1 : this.txtNuber.Text.Trim().GetInt();
            //防止一进来,某个按钮就被焦点
            this.txtSeach.Focus();
            posStockflowdetailList = new List<DrasaRia.API.recordAllocatingDetail>();
            // Without kg mode the print company field and its label are shown; this is decided
            // once, here.
            if (chkKG.Checked)
            {
                this.txtPrintCompany.Visible = false;
                this.lblPrintCompany.Visible = false;
            }
            else
            {
                this.txtPrintCompany.Visible = true;
                this.lblPrintCompany.Visible = true;
            }
            // Store trade type "3", compared ignoring case, shows the component, grade and
            // plusMaterial columns; any other value hides them.
            if(string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "3",true) == 0)
            {
                this.dataGridView1.Columns["component"].Visible = true;
                this.dataGridView1.Columns["grade"].Visible = true;
                this.dataGridView1.Columns["plusMaterial"].Visible = true;
            }
            else
            {
                this.dataGridView1.Columns["component"].Visible = false;
                this.dataGridView1.Columns["grade"].Visible = false;
                this.dataGridView1.Columns["plusMaterial"].Visible = false;
            }
            // Qty is visible only when the comma list holds the exact entry "9001": "1001,9001"
            // shows it, "19001" does not, and an empty list hides it. The column is hidden first,
            // so the loop can only turn it on.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] arrCommon = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                this.dataGridView1.Columns["Qty"].Visible = false;
                foreach (string str in arrCommon)
                {
                    if (str == "9001")
                    {
                        this.dataGridView1.Columns["Qty"].Visible = true;
                    }
                }
            }
            else
            {
                this.dataGridView1.Columns["Qty"].Visible = false;
            }

            fileName1 = DrasaRia.Common.Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            if (!string.IsNullOrEmpty(fileName1))
            {
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(fileName1);
            }
            fileName1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(fileName1))
            {
                this.btnSearch.ForeColor = Color.White;
                this.btnSearch.FlatAppearance.BorderSize = 0;
                this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSearch.BackgroundImage = Image.FromFile(fileName1);
            }
            // One shared background image for the whole toolbar row of buttons, applied only if
            // the file exists.
            fileName1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(fileName1))
            {
                this.btnBQPrint.ForeColor = Color.White;
                this.btnBQPrint.FlatAppearance.BorderSize = 0;
                this.btnBQPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnBQPrint.BackgroundImage = Image.FromFile(fileName1);

                this.btnHW.ForeColor = Color.White;
                this.btnHW.FlatAppearance.BorderSize = 0;
                this.btnHW.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnHW.BackgroundImage = Image.FromFile(fileName1);

                this.btnempty.ForeColor = Color.White;
                this.btnempty.FlatAppearance.BorderSize = 0;
                this.btnempty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnempty.BackgroundImage = Image.FromFile(fileName1);

                this.btnPromH.ForeColor = Color.White;
                this.btnPromH.FlatAppearance.BorderSize = 0;
                this.btnPromH.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPromH.BackgroundImage = Image.FromFile(fileName1);

                this.btnNewItem.ForeColor = Color.White;
                this.btnNewItem.FlatAppearance.BorderSize = 0;
                this.btnNewItem.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnNewItem.BackgroundImage = Image.FromFile(fileName1);

                this.btnInvoices.ForeColor = Color.White;
                this.btnInvoices.FlatAppearance.BorderSize = 0;
                this.btnInvoices.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnInvoices.BackgroundImage = Image.FromFile(fileName1);

                this.btnImprot.ForeColor = Color.White;
                this.btnImprot.FlatAppearance.BorderSize = 0;
                this.btnImprot.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnImprot.BackgroundImage = Image.FromFile(fileName1);

                this.btnExportItem.ForeColor = Color.White;
                this.btnExportItem.FlatAppearance.BorderSize = 0;
                this.btnExportItem.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnExportItem.BackgroundImage = Image.FromFile(fileName1);

                this.btnConfigure.ForeColor = Color.White;
                this.btnConfigure.FlatAppearance.BorderSize = 0;
                this.btnConfigure.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnConfigure.BackgroundImage = Image.FromFile(fileName1);

                this.BtnOther.ForeColor = Color.White;
                this.BtnOther.FlatAppearance.BorderSize = 0;
                this.BtnOther.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnOther.BackgroundImage = Image.FromFile(fileName1);
            }
            fileName1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(fileName1))
            {
                tBtnImport.ForeColor = Color.White;
                tBtnImport.FlatAppearance.BorderSize = 0;
                tBtnImport.BackgroundImageLayout = ImageLayout.Stretch;
                tBtnImport.BackgroundImage = Image.FromFile(fileName1);
            }
            // Keys are the text shown, values the template codes.
            listDictTagTemplate.Add(new System.Collections.DictionaryEntry("75*40", "T0"));
            listDictTagTemplate.Add(new System.Collections.DictionaryEntry("80*40", "T1"));
            listDictTagTemplate.Add(new System.Collections.DictionaryEntry("90*40", "T2"));
            listDictTagTemplate.Add(new System.Collections.DictionaryEntry("自定义", "T99"));
            //标签设置-吊牌
            listDictLabelTemplate.Add(new System.Collections.DictionaryEntry("40*30", "L0"));

            // Custom hang-label entries take their display names from the ItemLabelCustom*Name
            // values.
            listDictLabelTemplate.Add(new System.Collections.DictionaryEntry(ItemLabelCustomName, "L99"));
            listDictLabelTemplate.Add(new System.Collections.DictionaryEntry(ItemLabelCustom1Name, "L99_1"));
            listDictLabelTemplate.Add(new System.Collections.DictionaryEntry(ItemLabelCustom2Name, "L99_2"));
            listDictLabelTemplate.Add(new System.Collections.DictionaryEntry(ItemLabelCustom3Name, "L99_3"));
            listDictLabelTemplate.Add(new System.Collections.DictionaryEntry(ItemLabelCustom4Name, "L99_4"));
            // Only the supermarket trade type shows the item-edit checkbox and the start row
            // number field.
            if(SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.Supermarket)
            {
                this.chkItemEdit.Visible = true;
                this.label9.Visible = true;
                this.txtInitRowNo.Visible = true;
            }
            else
            {
                this.chkItemEdit.Visible = false;
                this.label9.Visible = false;
                this.txtInitRowNo.Visible = false;
            }
            BindOrder();
        }

        #region 排序控件
        /// <summary>
        /// Each call appends the two entries again; the combo shows Key and returns Value.
        /// PrintDefaultOrder "0" preselects 条码, "1" preselects 创建时间, and any other value leaves the
        /// combo's default selection.
        /// </summary>
        private void BindOrder()
        {
            listDictOrder.Add(new System.Collections.DictionaryEntry("条码", "0"));
            listDictOrder.Add(new System.Collections.DictionaryEntry("创建时间", "1"));
            cmbOrder.DataSource = listDictOrder;
            cmbOrder.DisplayMember = "key";
            cmbOrder.ValueMember = "value";
            if (SysConfig.GetInstance().SysINIData.PrintDefaultOrder == "0")
            {
                cmbOrder.Text = "条码";
            }
            else if (SysConfig.GetInstance().SysINIData.PrintDefaultOrder == "1")
            {
                cmbOrder.Text = "创建时间";
            }
        }
        #endregion

        /// <summary>
        /// 加载树
        /// </summary>
        public void BindBrand()
        {
            // Root node Name "0" with no Tag; each brand child gets Name = Id and Tag = BrandCode.
            // Nodes are only appended, so callers clear the tree first.
            TreeNode treeNode1 = new TreeNode();
            treeNode1.Name = "0";
            treeNode1.Text = "所有品牌";
            this.treeView1.Nodes.Add(treeNode1);
            // One page of up to 1000 brands, filtered by the txtText search box.
            var ListMoudle = DrasaRia.ItemManage.BLL.BrandsBLL.getInstance().GetResultMoudle(this.txtText.Text.Trim(), 1000, 1).Data;
            foreach (var Data in ListMoudle)
            {
                TreeNode treeNode2 = new TreeNode();
                treeNode2.Name = Data.Id.ToString();
                treeNode2.Tag = Data.BrandCode;
                treeNode2.Text = Data.BrandName;
                treeNode1.Nodes.Add(treeNode2);
            }
            this.treeView1.ExpandAll();
        }

        /// <summary>
        /// 供应商树
        /// </summary>

        public void BindVendor()
        {
            // Same layout as the brand tree: root Name "0", no Tag; each vendor child gets Name =
            // Id and Tag = VendorCode, from one page of up to 1000 rows filtered by txtText.
            TreeNode treeNode1 = new TreeNode();
            treeNode1.Name = "0";
            treeNode1.Text = "所有供应商";
            this.treeView1.Nodes.Add(treeNode1);
            var ListMoudle = DrasaRia.ItemManage.BLL.VendorBLL.getInstance().GetResultMoudle(this.txtText.Text.Trim(), 1000, 1).Data;
            foreach (var Data in ListMoudle)
            {
                TreeNode treeNode2 = new TreeNode();
                treeNode2.Name = Data.Id.ToString();
                treeNode2.Tag = Data.VendorCode;
                treeNode2.Text = Data.VendorName;
                treeNode1.Nodes.Add(treeNode2);
            }
            this.treeView1.ExpandAll();
        }

        /// <summary>
        /// 加载树
        /// </summary> 
        public void BindCategory()
        {
            // Loads up to 100000 categories in one page. Bind then nests them under the root,
            // starting from PId "0". Only the root is expanded, so deeper levels stay collapsed.
            TreeNode treeNode1 = new TreeNode();
            treeNode1.Name = "0";
            treeNode1.Text = "所有类别";
            this.treeView1.Nodes.Add(treeNode1);
            var ListMoudle = DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetResultMoudle(this.txtText.Text.Trim(), string.Empty, 100000, 1).Data;
            Bind(treeNode1, ListMoudle, "0");
            this.treeView1.Nodes[0].Expand();
        }

        /// <summary>
        /// Adds every category whose PId equals nodeId, in CreatedTime order, then recurses with
        /// that category's Id. Example: A (Id 5, PId "0") and B (Id 9, PId "5") give root → A → B.
        /// A category whose parent chain never reaches "0" is not shown. PId links must form a
        /// tree, since a cycle would recurse without end.
        /// </summary>
        private void Bind(TreeNode parNode, List<DrasaRia.ItemManage.Entity.CategoryMaster> list, string nodeId)
        {
            var listCategoryMaster = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.CreatedTime);
            if (listCategoryMaster != null && listCategoryMaster.Count() > 0)
                foreach (DrasaRia.ItemManage.Entity.CategoryMaster item in listCategoryMaster)
                {
                    TreeNode node = new TreeNode();
                    node.Name = item.Id.ToString();
                    node.Tag = item.CateCode;
                    node.Text = item.CateName;
                    parNode.Nodes.Add(node);
                    Bind(node, list, item.Id);
                }
        }

        /// <summary>
        /// 加载商品数据
        /// </summary>
        /// <param name="nameOrCode">款号</param>
        private void LoadData(string nameOrCode, string ItemParem, string otype)
        {
            // Sort order from the INI settings, passed through to the paged query.
            string PrintDefaultOrder = DrasaRia.SysConfig.GetInstance().SysINIData.PrintDefaultOrder;

            // Typed search text has its LIKE wildcards escaped before the item queries.
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            }
            // A first, unpaged lookup by search text alone. When it finds exactly one item, the
            // paged query below gets that item's ItemCode instead of the typed text.
            List<ItemMaster> listTmp = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetPrintItemList(nameOrCode, string.Empty, string.Empty);
            //查询的只有一个商品时给nameOrCode赋值为商品的编码
            if (listTmp != null && listTmp.Count == 1)
            {
                nameOrCode = listTmp[0].ItemCode;
            }
            bool isMultiPackage = this.chkIsMultiPackage.Checked;
            // Tree filter (ItemParem with otype), page size/index, sort order, the multi-package
            // checkbox and isColor all go into one server-side paged query.
            var resModel = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetPrintItemResultMoudle(nameOrCode, ItemParem, otype, this.pagerControl1.PageSize, this.pagerControl1.PageIndex, PrintDefaultOrder, isMultiPackage, isColor);

            // Offset of the page's first row. Example: page 3 of size 10 gives 20, so rows are
            // numbered 21 to 30.
            var sPageNo = ((this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize);
            var nSeq = 1;

            //加载成功后的商品列表
            var lst1 = resModel.Data.FindAll(p => p.IsSys != 1);
            List<string> lstId = new List<string>();
            // Cloud stock is looked up only when the cloud version and the BQPrintShowStock
            // setting are both on, at least one row has an Id, and the network is online.
            if(SysConfig.GetInstance().G_StoreInfo.yunVersionData && SysConfig.GetInstance().SysINIData.BQPrintShowStock =="1")
            {
                for (int i = 0; lst1 != null && i < lst1.Count; i++)
                {
                    if (lst1[i].Id != null)
                    {
                        lstId.Add(lst1[i].Id.ToString());
                    }
                }
                if (lstId != null && lstId.Count > 0 && SysConfig.IsNetworkOnline)
                {
                    SelectYunStock(lstId, lst1);
                }
            }
            //转换大集合
            var dataBindingList = new BindingCollection<DrasaRia.ItemManage.Entity.ItemMaster>(lst1);


            dataBindingList.ToList().ForEach(p =>
            {
                p.LineNo = sPageNo + (nSeq++);
            });   //显示序列

            //记忆状态
            if (DrasaRia.SysConfig.GetInstance().SysINIData.LabelNoClear == "1")
            {
                // The checkbox is set back from the saved setting on every load.
                this.chkLabelNoClear.Checked = true;
            }
            else
            {
                this.chkLabelNoClear.Checked = false;
            }
            // Print count follows stock. Qty ≤ 0 gives 1; a decimal is cut at '.', so 3.75 gives 3
            // and 0.5 gives 0; a whole value such as 4 gives 4.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
            {
                this.chkStockSetPrintNum.Checked = true;
                foreach (DrasaRia.ItemManage.Entity.ItemMaster item in dataBindingList)
                {
                    if (item.Qty <= 0)
                    {
                        item.PrintCount = 1;
                    }
                    else if (item.Qty.ToString().Contains('.'))
                    {
                        item.PrintCount = int.Parse(item.Qty.ToString().Substring(0, item.Qty.ToString().IndexOf('.')));
                    }
                    else
                    {
                        item.PrintCount = int.Parse(item.Qty.ToString());
                    }
                }
            }
            else
            {
                this.chkStockSetPrintNum.Checked = false;
                // With the setting off, every row prints one copy.
                dataBindingList.ToList().ForEach(p => p.PrintCount = 1);
            }
            //默认没有打印日期
            dataBindingList.ToList().ForEach(p => p.UProductionDate = "保存");

            // Adds promotion data to items on this page only. Each promotion row is matched by
            // ItemCode, ignoring case. ItemValue becomes PromDiscPrice, and dates become
            // yyyy-MM-dd text. Rows with no match are ignored, and a later row for the same item
            // overwrites an earlier one.
            if (dataBindingList != null && dataBindingList.Count > 0)
            {
                System.Data.DataTable lstPromItem = DrasaRia.ItemManage.BLL.PromItemBLL.GetInstance().GetPromItemByMeasureTagList(this.StoreId);
                for (int i = 0; lstPromItem != null && i < lstPromItem.Rows.Count; i++)
                {
                    string strItemCode;
                    System.Data.DataRow dr = lstPromItem.Rows[i];
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        strItemCode = dr["ItemCode"].ToString();
                        var itemMaster = dataBindingList.FirstOrDefault(p => System.String.Compare(p.ItemCode, strItemCode, true) == 0);
                        if (itemMaster != null)
                        {
                            if (dr["ItemValue"] != DBNull.Value)
                            {
                                string strItemValue = dr["ItemValue"].ToString();
                                itemMaster.PromDiscPrice = DrasaRia.Common.ConvertData.GetDecimalValue(strItemValue);
                            }
                            if (dr["PromStartDate"] != DBNull.Value)
                            {
                                string strDate = dr["PromStartDate"].ToString();
                                if (!string.IsNullOrEmpty(strDate))
                                {
                                    itemMaster.PromStartDate = DrasaRia.Common.ConvertData.GetDateTime(strDate).Value.ToString("yyyy-MM-dd");
                                }
                            }
                            if (dr["PromEndDate"] != DBNull.Value)
                            {
                                string strDate = dr["PromEndDate"].ToString();
                                if (!string.IsNullOrEmpty(strDate))
                                {
                                    itemMaster.PromEndDate = DrasaRia.Common.ConvertData.GetDateTime(strDate).Value.ToString("yyyy-MM-dd");
                                }
                            }
                        }
                    }
                }
            }

            // Grid and ItemList refer to the same collection.
            this.dataGridView1.DataSource = dataBindingList;
            this.ItemList = dataBindingList;
            // The pager is drawn from the server total, which includes any IsSys rows filtered out
            // above.
            this.pagerControl1.DrawControl(resModel.TTLCount);
            // With the auto-select box ticked, a non-empty search that returns exactly one item
            // passes it straight to Add with ListItem and to SelectBind.
            if (resModel.Data.Count == 1 && !string.IsNullOrEmpty(this.txtSeach.Text.Trim()) && this.chkself.Checked)//查询后默认勾选
            {
                List<DrasaRia.ItemManage.Entity.ItemMaster> modter = new List<DrasaRia.ItemManage.Entity.ItemMaster>();
                modter.Add(resModel.Data[0]);
                Add(modter, ListItem);
                SelectBind(modter);
            }

            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            this.dataGridView1.AutoGenerateColumns = false;
            //加载成功后选择的商品列表
            this.dgvSelectItem.EnableHeadersVisualStyles = false;
            this.dgvSelectItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvSelectItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            this.dgvSelectItem.AutoGenerateColumns = false;
            DisplayStock();
        }

        /// <summary>
        /// A new search starts at page 1, so it never opens on a page past the new result count. It
        /// keeps the last tree selection's Sercha and otype, so the text search stays within that
        /// node.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.pagerControl1.PageIndex = 1;
            this.LoadData(this.txtSeach.Text.Trim(), this.Sercha, otype);
        }

        /// <summary>
        /// 加载促销单
        /// </summary>
        public void BindromotionType()
        {
            IList<type> promotionTypeL = new List<type>(); ;
            type typeA = new type()
            {
                Id = "A",
                TypeName = "类别"
            };
            type typeB = new type()
            {
                Id = "B",
                TypeName = "品牌"
            };
            type typeC = new type()
            {
                Id = "C",
                TypeName = "供应商"
            };
            promotionTypeL.Add(typeA);
            promotionTypeL.Add(typeB);
            promotionTypeL.Add(typeC);
            this.cmbOpenter.DataSource = promotionTypeL;
            this.cmbOpenter.ValueMember = "Id";
            this.cmbOpenter.DisplayMember = "TypeName";
        }

        /// <summary>
        /// 按所选类型重新加载左侧树
        /// </summary>
        private void cmbOpenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first because the Bind methods only append nodes. Any text other than 品牌 or
            // 供应商 falls back to the category tree.
            treeView1.Nodes.Clear();
            if (string.Compare(this.cmbOpenter.Text, "品牌", true) == 0)
            {
                this.BindBrand();
            }
            else if (string.Compare(this.cmbOpenter.Text, "供应商", true) == 0)
            {
                this.BindVendor();
            }
            else
            {
                this.BindCategory();
            }
        }

        /// <summary>
        /// Page is reset to 1 for the new filter.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.pagerControl1.PageIndex = 1;//切换页面时返到第一页

            // The 所有类别 root gives an empty code; any other node starts with its Name. For the
            // brand and vendor roots that Name is "0", which is then sent as the code.
            string Code = e.Node.Text == "所有类别" ? string.Empty : e.Node.Name;
            //判断并且给Sercha赋值                                   
            if (this.cmbOpenter.Text == "类别")
            {
                if (e.Node.Tag != null)
                {
                    // Category filters use the CateCode kept in Tag; the root has no Tag and stays
                    // empty.
                    Code = e.Node.Tag.ToString();
                }
                this.otype = this.cmbOpenter.Text;
            }
            else if (this.cmbOpenter.Text == "品牌")
            {
                if (e.Node.Tag != null)
                {
                    // Brand and vendor filters send the Id kept in Name, not the code in Tag.
                    Code = e.Node.Name.ToString();
                }
                this.otype = this.cmbOpenter.Text;
            }
            else if (this.cmbOpenter.Text == "供应商")
            {
                if (e.Node.Tag != null)
                {
                    Code = e.Node.Name.ToString();
                }
                this.otype = this.cmbOpenter.Text;
            }

            // otype changes only when the combo text is one of the three kinds; otherwise the
            // previous kind is kept. Sercha and otype then serve later searches from
            // btnSearch_Click too.
            Sercha = Code;
            Choice = e.Node.Name.ToString();

            this.LoadData(this.txtSeach.Text.Trim(), Sercha, this.otype);
        }
    }
}
