/*
 * Sets up a WinForms window for printing item labels and tags. The constructor adjusts grid
 * columns and the search watermark by trade type and staff permission, and skins buttons with icon
 * files only when those files are found. It also fills the lists of label templates, tag templates
 * and print orders. BindCategory, BindBrand and BindVendor each add a root node to the shared
 * treeView1, so calling more than one gives several roots. Bind builds the category branch by
 * recursing over the flat category list, grouped by parent id. The designer part of the class
 * creates the controls that InitializeComponent wires up, and every step in the constructor
 * depends on it having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.ItemManage.DAL;
using DrasaRia.API;
using TextBoxWatermark;
using DrasaRia.Common;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 商品资料
    /// </summary>
    public partial class FrmPrintItem : BaseForm
    {
        #region 公用属性和私有属性
        public Dictionary<string, string> curDictMapSelfDefine;

        public Type mapType;

        public PropertyInfo[] propertyInfos;

        /// <summary>
        /// Set once in the constructor from txtNuber, and 1 when that box is blank. Later edits to
        /// the box do not update it unless other code reads the box again.
        /// </summary>
        public int printNumber;

        /// <summary>
        /// True only when the configured trade type is ClothingTrade. The same branch also puts the
        /// style-code hint into the search watermark.
        /// </summary>
        public bool isColor;

        private bool isTagLablePrint;

        /// <summary>
        /// 列表数据
        /// </summary>
        private List<ReturnPrintItemMaster> lstItemMaster { get; set; }

        /// <summary>
        /// Starts as an empty list in the constructor, so readers need no null check once the form
        /// is built.
        /// </summary>
        public List<recordAllocatingDetail> posStockflowdetailList { get; set; }

        /// <summary>
        /// 列表数据
        /// </summary>
        public List<ItemMaster> ListItem { get; set; }

        /// <summary>
        /// Holds a separate list from ListItem. Nothing in the constructor sets it, so it stays
        /// null until it is assigned.
        /// </summary>
        public List<ItemMaster> SelectBDListItem { get; set; }

        /// <summary>
        /// 被选中的数据项(商品信息表)
        /// </summary>
        private ItemMaster SelectdItemMaster { get; set; }

        /// <summary>
        /// 商品DAL
        /// </summary>
        ItemDAL ItemDAL = new ItemDAL();

        /// <summary>
        /// 商品资料集合
        /// </summary>
        private BindingCollection<ItemMaster> ItemList { get; set; }

        /// <summary>
        /// 搜索条件
        /// </summary>
        public string Sercha = string.Empty;

        /// <summary>
        /// 搜索条件
        /// </summary>
        public string Choice = string.Empty;

        public string otype = string.Empty;

        /// <summary>
        /// Each entry's Key is the text shown to the user and its Value is the template code, for
        /// example "80*40" maps to "T1". Tag templates use T codes and label templates use L codes.
        /// </summary>
        private List<DictionaryEntry> listDictTagTemplate = new List<DictionaryEntry>();  // 标签模板
        private List<DictionaryEntry> listDictLabelTemplate = new List<DictionaryEntry>();  // 标签模板

        /// <summary>
        /// Filled only by BindOrder. Calling BindOrder a second time would append the two entries
        /// again and duplicate them in cmbOrder.
        /// </summary>
        private List<DictionaryEntry> listDictOrder = new List<DictionaryEntry>();  // 条码排序方式

        #endregion

        #region 私有方法

        /// <summary>
        /// 加载绑定事件
        /// </summary>
        public FrmPrintItem()
        {
            // Must run before any other statement, because every later line reads or changes
            // controls that InitializeComponent creates.
            InitializeComponent();
           
            // The print list starts empty, so later adds and counts work without a null check.
            ListItem = new List<ItemMaster>();    // 打印清单列表

            // The clothing branch keeps SpuCode visible and lists style code as a search key.
            // Every other trade hides that column and leaves style code out of the hint.
            if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.ClothingTrade) // 服装
            {
                isColor = true;
                TextBoxTool.SetWatermark(txtSeach, "条码/款号/名称/别名/拼音码/辅助码");
            }
            else
            {
                isColor = false;
               ((DataGridView)dataGridView1).Columns["SpuCode"].Visible = false; // 如果不是服装行业就隐藏掉
               TextBoxTool.SetWatermark(txtSeach, "条码/名称/别名/拼音码/辅助码");
           } 

            // Sets the page size of the item list to 10 rows.
            pagerControl1.PageSize = 10;

            // Fills treeView1 with the category tree during construction, so the tree already has
            // its single "所有类别" root when the form opens.
            this.BindCategory();
            this.BindromotionType();

            // Each image block runs only when Utils.GetFilePath returns a non-empty path. If it
            // returns empty, the button keeps its designer look and no exception is thrown here.
            string path = Utils.GetFilePath("icon/SalesPic/main_close.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.btnClose.Image = Image.FromFile(path);
            }
            path = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.btnSelectPatching.ForeColor = Color.White;
                this.btnSelectPatching.FlatAppearance.BorderSize = 0;
                this.btnSelectPatching.BackgroundImageLayout = ImageLayout.Stretch;
                // The same cust_blue image is loaded by separate Image.FromFile calls for each
                // button that uses it, so each button gets its own Image object.
                this.btnSelectPatching.BackgroundImage = Image.FromFile(path);

                this.btnPatching.ForeColor = Color.White;
                this.btnPatching.FlatAppearance.BorderSize = 0;
                this.btnPatching.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPatching.BackgroundImage = Image.FromFile(path);
            }

            // Reads the copies box as it stands at construction. For example, " 3 " is trimmed and
            // parsed by DataParse.GetInt to 3, and an empty or all-blank box gives 1.
            printNumber = !string.IsNullOrEmpty(this.txtNuber.Text.Trim()) ? DataParse.GetInt(this.txtNuber.Text.Trim()) : 1;

            this.txtSeach.Focus();
            // Gives posStockflowdetailList an empty list before any event handler can run.
            posStockflowdetailList = new List<recordAllocatingDetail>();

            // Reads the designer's initial checked state of chkKG. When it is checked, the
            // print-company box and its label are hidden. This runs once, so later toggles need
            // their own handling.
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

            // The store's TradeType string is compared to "3" ignoring case. Only that value shows
            // the component, grade and plusMaterial columns, and every other value hides all
            // three.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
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

            //权限控制
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                // CommonCommission is a comma-separated list of ids. Qty starts hidden and is
                // shown only if one element equals "9001" exactly. For example, "1001,9001" shows
                // the column, but "1001, 9001" gives " 9001", which does not match, so the column
                // stays hidden.
                string[] commissionIds = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                this.dataGridView1.Columns["Qty"].Visible = false;
                foreach (string s in commissionIds)
                {
                    if (s == "9001")   // 标签
                    {
                        this.dataGridView1.Columns["Qty"].Visible = true;
                    }
                }
            }
            else
            {
                // An empty or null commission string always leaves the Qty column hidden.
                this.dataGridView1.Columns["Qty"].Visible = false;
            }

            path = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            if (!string.IsNullOrEmpty(path))
            {
                // Gives the search box's picture frame a stretched background, but only if the
                // image file is found.
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(path);
            }

            // btnSearch uses the same blue image as the patching buttons and is styled the same
            // way: white text and no border.
            path = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.btnSearch.ForeColor = Color.White;
                this.btnSearch.FlatAppearance.BorderSize = 0;
                this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSearch.BackgroundImage = Image.FromFile(path);
            }

            // One shallow-colour image is shared by nine toolbar buttons. If the file is missing,
            // none of the nine is restyled.
            path = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.btnBQPrint.ForeColor = Color.White;
                this.btnBQPrint.FlatAppearance.BorderSize = 0;
                this.btnBQPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnBQPrint.BackgroundImage = Image.FromFile(path);

                this.btnHW.ForeColor = Color.White;
                this.btnHW.FlatAppearance.BorderSize = 0;
                this.btnHW.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnHW.BackgroundImage = Image.FromFile(path);

                this.btnempty.ForeColor = Color.White;
                this.btnempty.FlatAppearance.BorderSize = 0;
                this.btnempty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnempty.BackgroundImage = Image.FromFile(path);

                this.btnPromH.ForeColor = Color.White;
                this.btnPromH.FlatAppearance.BorderSize = 0;
                this.btnPromH.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPromH.BackgroundImage = Image.FromFile(path);

                this.btnNewItem.ForeColor = Color.White;
                this.btnNewItem.FlatAppearance.BorderSize = 0;
                this.btnNewItem.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnNewItem.BackgroundImage = Image.FromFile(path);

                this.btnInvoices.ForeColor = Color.White;
                this.btnInvoices.FlatAppearance.BorderSize = 0;
                this.btnInvoices.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnInvoices.BackgroundImage = Image.FromFile(path);

                this.btnImprot.ForeColor = Color.White;
                this.btnImprot.FlatAppearance.BorderSize = 0;
                this.btnImprot.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnImprot.BackgroundImage = Image.FromFile(path);

                this.btnExportItem.ForeColor = Color.White;
                this.btnExportItem.FlatAppearance.BorderSize = 0;
                this.btnExportItem.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnExportItem.BackgroundImage = Image.FromFile(path);

                this.btnConfigure.ForeColor = Color.White;
                this.btnConfigure.FlatAppearance.BorderSize = 0;
                this.btnConfigure.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnConfigure.BackgroundImage = Image.FromFile(path);
            }

            // Only tBtnImport uses the orange image, which sets it apart from the other import
            // button, btnImprot.
            path = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.tBtnImport.ForeColor = Color.White;
                this.tBtnImport.FlatAppearance.BorderSize = 0;
                this.tBtnImport.BackgroundImageLayout = ImageLayout.Stretch;
                this.tBtnImport.BackgroundImage = Image.FromFile(path);
            }

            // Four tag templates are listed. "自定义" maps to T99, and the three sizes map to T0 to
            // T2 in the order added.
            listDictTagTemplate.Add(new DictionaryEntry("75*40", "T0"));
            listDictTagTemplate.Add(new DictionaryEntry("80*40", "T1"));
            listDictTagTemplate.Add(new DictionaryEntry("90*40", "T2"));
            listDictTagTemplate.Add(new DictionaryEntry("自定义", "T99"));

            // Six label templates are listed: one fixed size (L0) and five custom slots, L99 and
            // L99_1 to L99_4.
            listDictLabelTemplate.Add(new DictionaryEntry("40*30", "L0"));
            listDictLabelTemplate.Add(new DictionaryEntry("自定义", "L99"));
            listDictLabelTemplate.Add(new DictionaryEntry("自定义1", "L99_1"));
            listDictLabelTemplate.Add(new DictionaryEntry("自定义2", "L99_2"));
            listDictLabelTemplate.Add(new DictionaryEntry("自定义3", "L99_3"));
            listDictLabelTemplate.Add(new DictionaryEntry("自定义4", "L99_4"));

            // Only the SuperMarket trade type shows the item-edit check box and the starting-row
            // input with its label. Every other trade hides all three.
            if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.SuperMarket)
            {
                chkItemEdit.Visible = true;
                label9.Visible = true;
                txtInitRowNo.Visible = true;
            }
            else
            {
                chkItemEdit.Visible = false;
                label9.Visible = false;
                txtInitRowNo.Visible = false;
            }
            // Runs last, so the order combo is bound after all other controls are set up.
            this.BindOrder();
        }

        /// <summary>
        /// 初始化打印排序方式
        /// </summary>
        private void BindOrder()
        {
            // Each entry's Key is the visible text and its Value is the code, "0" for barcode
            // order and "1" for creation-time order.
            listDictOrder.Add(new DictionaryEntry("条码", "0"));
            listDictOrder.Add(new DictionaryEntry("创建时间", "1"));
            // DataSource is assigned before DisplayMember and ValueMember. The combo binds first
            // and then switches to showing the key text.
            cmbOrder.DataSource = listDictOrder;
            cmbOrder.DisplayMember = "key";
            cmbOrder.ValueMember = "value";

            // The default order comes from the INI data. "0" selects the barcode entry and "1"
            // selects the creation-time entry, each by matching its display text. Any other value
            // leaves the selection as the binding set it.
            if (SysConfig.GetInstance().SysINIData.PrintDefaultOrder == "0")
            {
                cmbOrder.Text = "条码";
            }
            else if (SysConfig.GetInstance().SysINIData.PrintDefaultOrder == "1")
            {
                cmbOrder.Text = "创建时间";
            }
        }

        /// <summary>
        /// 绑定品牌
        /// </summary>
        public void BindBrand()
        {

            //所有品牌
            TreeNode node = new TreeNode();
            // The root has Name "0" and no Tag. Each brand node carries the brand Id as its Name
            // and the brand code as its Tag.
            node.Name = "0";
            node.Text = "所有品牌";
            // The root is appended to treeView1.Nodes, so it sits beside any roots that are
            // already there, such as the category root built by the constructor.
            treeView1.Nodes.Add(node);
            // Takes the Data list from one call, made with an empty string, 1000 and 1. Only the
            // brands that this call returns become child nodes.
            List<BrandsMaster> list = BrandsBLL.getInstance().GetResultMoudle(string.Empty, 1000, 1).Data;
            foreach (var it in list)
            {
                TreeNode node1 = new TreeNode();
                node1.Name = it.Id.ToString();
                node1.Tag = it.BrandCode;
                node1.Text = it.BrandName;
                node.Nodes.Add(node1);
            }

            // Expands every node in the whole tree, not just the brand branch.
            treeView1.ExpandAll();
        }

        /// <summary>
        /// 绑定供应商
        /// </summary>
        public void BindVendor()
        {

            //所有供应商

            TreeNode node = new TreeNode();
            // Uses the same node layout as the brand tree: root Name "0", and each child has the
            // vendor Id as its Name and the vendor code as its Tag.
            node.Name = "0";
            node.Text = "所有供应商";
            treeView1.Nodes.Add(node);
            // Uses the fully qualified BLL name and reads Data from one call, made with an empty
            // string, 1000 and 1.
            List<VendorMaster> list = DrasaRia.ItemManage.BLL.VendorBLL.getInstance().GetResultMoudle(string.Empty, 1000, 1).Data;
            foreach (var it in list)
            {
                TreeNode node1 = new TreeNode();
                node1.Name = it.Id.ToString();
                node1.Tag = it.VendorCode;
                node1.Text = it.VendorName;
                node.Nodes.Add(node1);
            }

            // As in BindBrand, this expands all nodes in treeView1, including branches added by
            // other bind methods.
            treeView1.ExpandAll();
        }

        /// <summary>
        /// 绑定类别
        /// </summary>
        public void BindCategory()
        {

            //所有类别

            TreeNode node = new TreeNode();
            // The root's Name "0" matches the nodeId passed to Bind below, so the top-level
            // categories are those whose PId is "0".
            node.Name = "0";
            node.Text = "所有类别";
            treeView1.Nodes.Add(node);

            // Loads the categories as a flat list, passing two empty strings, 100000 and 1. Bind
            // then turns this list into the tree.
            List<CategoryMaster> listC =DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1).Data;

            Bind(node, listC, "0");
            // Expands only Nodes[0], which is this category root only if treeView1 was empty
            // before this call. Deeper levels stay collapsed.
            treeView1.Nodes[0].Expand();
        }

        /// <summary>
        /// 加载树结构
        /// </summary>
        /// <param name="parNode"></param>
        /// <param name="list"></param>
        private void Bind(TreeNode parNode, List<CategoryMaster> list, string nodeId)
        {
            // Selects the children of nodeId, meaning the categories whose PId equals it, and
            // orders them by CreatedTime. For example, with A (Id "5", PId "0") and B (Id "7", PId
            // "5"), the call for "0" adds A and then recurses with "5" to add B under A.
            List<CategoryMaster> cateList = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.CreatedTime).ToList();
            // Each branch stops recursing when a category has no children. Parent links must form
            // a tree, because the code keeps no check against revisiting an Id.
            if (cateList != null && cateList.Count() > 0)
            {
                foreach (var t in cateList)
                {
                    TreeNode node = new TreeNode();
                    node.Name = t.Id.ToString();
                    // Each category node stores its Id in Name and its code in Tag, the same
                    // layout the brand and vendor nodes use.
                    node.Tag = t.CateCode;
                    node.Text = t.CateName;
                    parNode.Nodes.Add(node);
                    // Recurses with the child's own Id, so a category whose PId chain does not
                    // lead back to "0" is never added to the tree.
                    Bind(node, list, t.Id);
                }
            }
        }
        #endregion

        #region 控件
        /// <summary>
        /// Designer container for the form's components, created and disposed by the designer code
        /// in the partial class.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main item grid. Its columns are shown or hidden by name in the constructor: SpuCode,
        /// component, grade, plusMaterial and Qty.
        /// </summary>
        private TDataGridView dataGridView1;
        /// <summary>
        /// Its page size is set to 10 in the constructor.
        /// </summary>
        private PagerControl pagerControl1;
        private System.Windows.Forms.BindingSource itemMasterBindingSource;
        /// <summary>
        /// A single tree shared by BindCategory, BindBrand and BindVendor. Each call adds one more
        /// root node.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private TButton tBtnImport;
        private System.Windows.Forms.CheckBox chkChoice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TDataGridView dgvSelectItem;
        private TButton btnempty;
        private TButton btnNewItem;
        private TButton btnPromH;
        private System.Windows.Forms.Label label15;
        private TEscButton btnClose;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbOpenter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkself;
        private System.Windows.Forms.CheckBox chbadd;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its state when the form is built decides whether the print-company box and label are
        /// visible.
        /// </summary>
        private System.Windows.Forms.CheckBox chkKG;
        private System.Windows.Forms.RadioButton rdoLabel;
        private System.Windows.Forms.RadioButton rdoTag;
        private TButton btnSearch;
        private WatermarkTextBox txtSeach;
        /// <summary>
        /// Read once in the constructor to set printNumber, with blank meaning 1.
        /// </summary>
        private System.Windows.Forms.TextBox txtNuber;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.CheckBox chkfocus;
        private TButton btnInvoices;
        private System.Windows.Forms.TextBox txtPrintCompany;
        private System.Windows.Forms.Label lblPrintCompany;
        private TButton btnHW;
        private TButton btnBQPrint;
        private System.Windows.Forms.Label label2;
        private TButton btnImprot;
        private System.Windows.Forms.ComboBox cbbPrintPriceFormat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private TDataGridView dgvPatching;
        private System.Windows.Forms.Panel panel6;
        private TButton btnPatching;
        private TButton btnSelectPatching;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.BindingSource returnPrintItemMasterBindingSource;
        private System.Windows.Forms.RadioButton rdoYes;
        private System.Windows.Forms.RadioButton rdoNo;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox chkBuDa;
        private System.Windows.Forms.CheckBox chkYunBQPrintInput;
        private System.Windows.Forms.PictureBox picTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbBoxDefaultTemplate;
        private System.Windows.Forms.Label lblVersion;
        /// <summary>
        /// Shown only for the SuperMarket trade type, together with label9 and txtInitRowNo.
        /// </summary>
        private System.Windows.Forms.CheckBox chkItemEdit;
        private TButton btnExportItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvChkBuDa;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn procStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn printTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn printNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn componentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gradeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn plusMaterialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn bqPrintedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn PromDiscPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn printType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Bound in BindOrder to listDictOrder. It displays each entry's Key and uses each entry's
        /// Value as its value.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOrder;
        private System.Windows.Forms.CheckBox chkStockSetPrintNum;
        private System.Windows.Forms.CheckBox chkQty;
        private System.Windows.Forms.TextBox txtInitRowNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkIsMultiPackage;
        private TButton btnConfigure;
        private System.Windows.Forms.CheckBox chkLabelNoClear;
        private System.Windows.Forms.Label lblItemTotal;
        private System.Windows.Forms.Label lblDisplayStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewLinkColumn operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cateNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewButtonColumn Print;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintCount2;
        /// <summary>
        /// Hidden outside the clothing trade. The constructor reaches it by its name string,
        /// "SpuCode".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SpuCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn shortNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchasePriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn brandIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDiscountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn packFactorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isPointDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pointValueDataGridViewTextBoxColumn;
        /// <summary>
        /// Hidden by default and shown only when the logged-in staff's commission list contains
        /// "9001".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        /// <summary>
        /// This column, grade and plusMaterial are visible only when the store trade type compares
        /// equal to "3".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn component;
        private System.Windows.Forms.DataGridViewTextBoxColumn grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn plusMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustProductionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValidityDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDefined1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDefined2;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDefined3;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDefined4;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDefined5;
        private System.Windows.Forms.DataGridViewButtonColumn UProductionDate;
        #endregion
    }
}
