/*
 * Shows the stock-count difference records passed in or fetched from the cloud, and lets the user
 * filter them by difference type, search text and category prefix. Data enters through the
 * constructor (or the "load all" button via getAll) into listSelectStk, the master list that every
 * filter starts from. Selects narrows that list and hands the result to STKBind, which binds the
 * grid and sets column and total visibility from staff permissions, and to Summary, which fills
 * the footer totals. The tree, the combo box and the master list must all be ready before Selects
 * runs, which the Shown handler arranges.
 */
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.StockManageUI
{
    public partial class FrmCloudSTKDataNew : BaseForm
    {
        /// <summary>
        /// Number of 800-record pages the server holds for this count sheet, worked out in the
        /// constructor and used as the loop bound in getAll.
        /// </summary>
        public int TotalPages;
        /// <summary>
        /// Master list that every filter and total starts from; Selects also writes default values
        /// and row numbers into its items.
        /// </summary>
        public List<StkResultExtend> listSelectStk { get; set; }

        public bool StkTypes { get; set; }

        /// <summary>
        /// 盘点单号
        /// </summary>
        public string strkId = string.Empty;
        /// <summary>
        /// The node highlighted last; it starts as a detached node so the first reset in
        /// tvCate_BeforeSelect has something to act on.
        /// </summary>
        TreeNode theLastNode = new TreeNode();
        /// <summary>
        /// Category code prefix from the selected tree node; empty matches every row because
        /// StartsWith("") is true.
        /// </summary>
        public string SelectcateCode = string.Empty;
        public FrmCloudSTKDataNew(List<StkResultExtend> objlistSelectStk, bool StkType, string stkId, int total)
        {
            InitializeComponent();
            TextBoxTool.SetWatermark(txtContext, "商品名称/条码/货号");
            // The JSON round-trip on the next line builds new objects, so the defaults and row
            // numbers written later do not touch the caller's list.
            listSelectStk = new List<StkResultExtend>();
            listSelectStk = JsonConvert.DeserializeObject<List<StkResultExtend>>(JsonConvert.SerializeObject(objlistSelectStk));
            StkTypes = StkType;
            label1.BackColor = pnlTitle.BackColor = this.GetColor();
            strkId = stkId;
            // Ceiling division by the page size 800: total 1601 gives remainder 1, so TotalPages =
            // 2 + 1 = 3; total 1600 gives exactly 2; total 0 gives 0, and getAll then fetches
            // nothing.
            int y = total % 800;
            if (y > 0)
            {
                TotalPages = total / 800 + 1;
            }
            else
            {
                TotalPages = total / 800;
            }

        }

        private void btnQury_Click(object sender, EventArgs e)
        {
            Selects();
        }

        private void btnExt_Click(object sender, EventArgs e)
        {
            // The grid is copied into a typed table, and a list of column names is built that
            // follows the same permission rules STKBind uses for visibility; both are passed to
            // the Excel export.
            DataTable objTable = new DataTable();
            DataTable objdt = new DataTable();
            objdt = this.GetDgvToTable(dgvStkResult);
            objTable.Merge(objdt);
            //赋值行号            
            Utils.SetCountRow(1, 1, objTable.Rows.Count, objTable, null, "ItemCode", new string[] { "" });
            ArrayList ar = new ArrayList();
            bool IsProfit = false;
            bool IsImage = false;
            //获取员工权限
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                //判断权限
                string[] commissionCodes = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                // Code 9000 grants the price and profit amount columns, 9001 the book stock
                // column; the flags only change from false to true, so a repeated code changes
                // nothing.
                foreach (string commissionCode in commissionCodes)
                {
                    if (commissionCode == "9000" && !IsProfit)
                    {
                        IsProfit = true;
                    }
                    if (commissionCode == "9001" && !IsImage)
                    {
                        IsImage = true;
                    }
                }
            }
            else
            {
                // No commission string at all: all three restricted columns go into the list.
                ar = new ArrayList();
                ar.Add("purchasePrice");
                ar.Add("ProfitAmt");
                ar.Add("stkImageQty");
            }
            if (!IsProfit)
            {
                ar.Add("purchasePrice");
                ar.Add("ProfitAmt");
            }
            if (!IsImage)
            {
                ar.Add("stkImageQty");
            }
            // Staff code 1001 replaces the list with a single empty name, dropping every
            // restriction collected above; the branch-store check below can still add entries.
            if (base.StaffCode == "1001")
            {
                ar = new ArrayList();
                ar.Add("");
            }
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                // Each entry is "code:flag"; when code 9000 has any flag other than "1", price and
                // profit amount are listed no matter what the staff rights were, and the scan
                // stops at the first such entry.
                foreach (string permEntry in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    string[] objPerm = permEntry.Split(':');
                    if (objPerm[0] == "9000" && objPerm[1] != "1")
                    {
                        IsProfit = false;
                        ar.Add("purchasePrice");
                        ar.Add("ProfitAmt");
                        break;
                    }
                }
            }

             string[] objStu = (string[])ar.ToArray(typeof(string));

            ExcelRenderXLSX.ExportExcel(objTable, dgvStkResult, objStu, "商品盘点差异数据信息");
        }

        /// <summary>
        /// DataGridViewToDataTable导出excel
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // Table columns take the grid's DataPropertyName, not its header text, and are created
            // in grid order, so index countsub addresses the same column in the grid and the
            // table.
            DataTable dt = new DataTable();
            // 列强制转换  
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn tempColumn = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                // The comparison ignores case; every name matched here becomes a decimal column so
                // the exported sheet holds numbers rather than text.
                if (string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "STKQty", true) == 0
                   || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ImageQty", true) == 0
                   || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitQty", true) == 0
                   || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitPrice", true) == 0
                   || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "purchasePrice", true) == 0
                   || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "stkImageQty", true) == 0
                   || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "stkCountQty", true) == 0
                   || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitAmt", true) == 0)
                {
                    tempColumn.DataType = Type.GetType("System.Decimal");
                }
                dt.Columns.Add(tempColumn);
            }
            // 循环行  
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow tempRow = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    string cellValue = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                    // Each cell goes through a string; an empty string cannot be stored in a
                    // decimal column, so it becomes DBNull there, while text columns keep the
                    // empty string.
                    tempRow[countsub] = string.IsNullOrEmpty(cellValue) && dt.Columns[countsub].DataType == typeof(decimal) ? DBNull.Value : cellValue;
                }
                dt.Rows.Add(tempRow);
            }
            return dt;
        }

        private void btnCall_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmCloudSTKDataNew_Shown(object sender, EventArgs e)
        {
            // Order matters: the combo box must have its data source before any Selects call reads
            // SelectedValue, and the grid is bound from the full list before totals are computed.
            InitForm();
            //绑定类别
            BindCategory();
            //绑定差异类型
            STKTypeBind();
            //绑定差异数据  
            STKBind(listSelectStk);
            //汇总
            Summary(listSelectStk);
        }

        /// <summary>
        /// 绑定类型
        /// </summary>

        public void BindCategory()
        {
            // The root node gets no Tag, so selecting it sets SelectcateCode to empty and removes
            // the category filter.
            TreeNode tnode = new TreeNode();
            tnode.Name = "0";
            tnode.Text = "所有类别";
            tvCate.Nodes.Add(tnode);
            // Requests page 1 with a page size of 100000 so that the whole category table comes
            // back in one call before the tree is built.
            List<ItemManage.Entity.CategoryMaster> funcEntity = CategoryBLL.getInstance().GetResultMoudle(string.Empty, null, 100000, 1).Data;
            Bind(tnode, funcEntity, "0");
            this.tvCate.Nodes[0].Expand();

        }

        void Bind(TreeNode parNode, List<ItemManage.Entity.CategoryMaster> list, string nodeId)
        {
            // Children are those whose PId equals the parent's Id, ordered by creation time; the
            // root is matched through the literal "0".
            var entity = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.CreatedTime);
            if (entity != null)
            {
                if (entity.Count() > 0)
                {
                    foreach (ItemManage.Entity.CategoryMaster item in entity)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Name = item.Id.ToString();
                        tn.Text = "[" + item.CateCode + "]" + item.CateName;
                        // The category code stored in Tag is what tvCate_AfterSelect reads and
                        // Selects uses as a prefix, so a parent's code also matches the rows of
                        // its subcategories when their codes extend it.
                        tn.Tag = item.CateCode;
                        parNode.Nodes.Add(tn);
                        // Recursion goes one level per category depth; each call scans the full
                        // list again.
                        Bind(tn, list, item.Id);
                    }
                }
            }
        }

        /// <summary>
        /// 绑定差异类别
        /// </summary>
        public void STKTypeBind()
        {
            List<DictionaryEntry> objde = new List<DictionaryEntry>();
            // The keys are what Selects compares: "" or any other value keeps all rows, "1" profit
            // above zero, "2" below zero, "3" exactly zero.
            objde.Add(new DictionaryEntry("", "全部"));
            objde.Add(new DictionaryEntry("1", "盘盈"));
            objde.Add(new DictionaryEntry("2", "盘亏"));
            objde.Add(new DictionaryEntry("3", "零盈亏"));
            cmbStatus.DataSource = objde;
            cmbStatus.DisplayMember = "value";
            cmbStatus.ValueMember = "key";
        }
        /// <summary>
        /// 绑定差异数据
        /// </summary>
        public void STKBind(List<StkResultExtend> stkResults)
        {

            // After this line the data source is always a List of StkResultExtend, which the
            // double-click handler relies on when it casts it back.
            dgvStkResult.DataSource = stkResults;
            //判断权限
            bool IsProfit = false;
            bool IsImage = false;
            // Staff code 1001 sees every restricted column and total; otherwise visibility follows
            // the commission codes, and with none all three stay hidden.
            if (base.StaffCode == "1001")
            {
                dgvStkResult.Columns["purchasePrice"].Visible = true;
                dgvStkResult.Columns["ProfitAmt"].Visible = true;
                label27.Visible = true;
                lblProfitAmt.Visible = true;
                dgvStkResult.Columns["stkImageQty"].Visible = true;
                lblstkImageQty.Visible = true;
                label21.Visible = true;
            }
            else if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] commissionCodes = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string commissionCode in commissionCodes)
                {
                    if (commissionCode == "9000")
                    {
                        if (!IsProfit)
                        {
                            dgvStkResult.Columns["purchasePrice"].Visible = true;
                            dgvStkResult.Columns["ProfitAmt"].Visible = true;
                            label27.Visible = true;
                            lblProfitAmt.Visible = true;
                            IsProfit = true;
                        }
                    }
                    if (commissionCode == "9001")
                    {
                        if (!IsImage)
                        {
                            dgvStkResult.Columns["stkImageQty"].Visible = true;
                            lblstkImageQty.Visible = true;
                            label21.Visible = true;
                            IsImage = true;
                        }
                    }
                    // These hide steps run after each code, but a flag once set stays true, so the
                    // final state only depends on whether 9000 or 9001 appear anywhere: for
                    // "9001,9000" profit is hidden on the first pass and shown again on the
                    // second.
                    if (!IsProfit)
                    {
                        dgvStkResult.Columns["purchasePrice"].Visible = false;
                        dgvStkResult.Columns["ProfitAmt"].Visible = false;
                        label27.Visible = false;
                        lblProfitAmt.Visible = false;
                    }
                    if (!IsImage)
                    {
                        dgvStkResult.Columns["stkImageQty"].Visible = false;
                        lblstkImageQty.Visible = false;
                        label21.Visible = false;
                    }
                }

            }
            else
            {
                dgvStkResult.Columns["stkImageQty"].Visible = false;
                dgvStkResult.Columns["purchasePrice"].Visible = false;
                dgvStkResult.Columns["ProfitAmt"].Visible = false;
                lblstkImageQty.Visible = false;
                label21.Visible = false;
                label27.Visible = false;
                lblProfitAmt.Visible = false;
            }
            // Same branch-store rule as the export; it runs after the staff rules and also hides
            // the total count amount, and the return ends the method at the first matching entry.
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (string permEntry in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    string[] objPerm = permEntry.Split(':');
                    if (objPerm[0] == "9000" && objPerm[1] != "1")
                    {
                        lblStkAmt.Visible = false;
                        lblProfitAmt.Visible = false;
                        dgvStkResult.Columns["purchasePrice"].Visible = false;
                        dgvStkResult.Columns["ProfitAmt"].Visible = false;
                        label26.Visible = false;
                        label27.Visible = false;
                        return;
                    }
                }
            }

        }

        #region 窗体
        /// <summary>
        /// Loads the close icon from disk only when a path is found; otherwise the exit picture box
        /// stays blank but still closes the form on click.
        /// </summary>
        private void InitForm()
        {
            //关闭
            string filePath = string.Empty;
            filePath = Utils.GetFilePath("icon/SalesPic/btn_close.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                picExit.BackgroundImageLayout = ImageLayout.Stretch;
                picExit.BackgroundImage = System.Drawing.Image.FromFile(filePath);
            }
        }
        #endregion
        /// <summary>
        /// 查询
        /// </summary>
        public void Selects()
        {
            try
            {
                List<StkResultExtend> listSelect = new List<StkResultExtend>();
                if (listSelectStk != null && listSelectStk.Count > 0)
                {
                    listSelect.Clear();
                    int l = 0;
                    // Empty Sn matches every row, because Contains("") is true; code "01" keeps
                    // rows whose cateCode is "0102" but drops "0201".
                    string StkType = cmbStatus.SelectedValue.ToString();//差异类型
                    string Sn = txtContext.Text.Trim();
                    string code = SelectcateCode;
                    // Empty or null cateCode becomes "00" and a null name "", in listSelectStk
                    // itself, before any filter runs, so the default stays for later filters.
                    listSelectStk.FindAll(p => p.cateCode == null || p.cateCode == "").ForEach(p => { p.cateCode = "00";; });
                    listSelectStk.FindAll(p => p.stkItemName == null).ForEach(p => { p.stkItemName = ""; });
                    // Each branch first filters by the sign of ProfitQty and then applies the same
                    // text and category test; rows with a null selfNum are matched only on item
                    // code and name.
                    if (StkType != null && string.Compare(StkType, "1", true) == 0)
                    {
                        listSelect = listSelectStk.FindAll(p => p.ProfitQty > 0).Where(p => p.selfNum != null ? (p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn) ||
                         p.selfNum.Contains(Sn))
                         && p.cateCode.StartsWith(code) :
                         (p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn))
                        && p.cateCode.StartsWith(code)).ToList();
                    }
                    else if (StkType != null && string.Compare(StkType, "2", true) == 0)
                    {
                        listSelect = listSelectStk.FindAll(p => p.ProfitQty < 0).Where(p => p.selfNum != null ? (
                        p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn) ||
                         p.selfNum.Contains(Sn))
                         && p.cateCode.StartsWith(code) :
                         (p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn))
                        && p.cateCode.StartsWith(code)).ToList();
                    }
                    else if (StkType != null && string.Compare(StkType, "3", true) == 0)
                    {
                        listSelect = listSelectStk.FindAll(p => p.ProfitQty == 0).Where(p => p.selfNum != null ? (
                        p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn) ||
                         p.selfNum.Contains(Sn))
                         && p.cateCode.StartsWith(code) :
                         (p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn))
                        && p.cateCode.StartsWith(code)).ToList();
                    }
                    else
                    {
                        listSelect = listSelectStk.Where(p => p.selfNum != null ? (p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn) ||
                         p.selfNum.Contains(Sn))
                         && p.cateCode.StartsWith(code) :
                         (p.stkItemCode.Contains(Sn) ||
                         p.stkItemName.Contains(Sn))
                        && p.cateCode.StartsWith(code)).ToList();

                    }
                    // Numbers the filtered rows 1..n; these are the master list's own objects, so
                    // the new numbers also show up in listSelectStk.
                    listSelect.ForEach(p => { p.liq = ++l; });
                    dgvStkResult.Refresh();
                    this.STKBind(listSelect);
                    // Totals follow the filtered rows, not the full list; any exception during
                    // filtering or binding is caught below and the grid keeps its previous
                    // contents.
                    this.Summary(listSelect);
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// 汇总
        /// </summary>
        public void Summary(List<StkResultExtend> listStk)
        {
            // All running totals start at zero, so an empty or null list shows zeros on every
            // label.
            decimal stkImageQty = 0;
            decimal stkCountQty = 0;
            decimal ProfitQty = 0;
            decimal ProfitAmt = 0;
            decimal stkAmt = 0;

            if (listStk != null && listStk.Count > 0)
            {
                foreach (StkResultExtend stk in listStk)
                {
                    stkImageQty = Convert.ToDecimal(stkImageQty) + Convert.ToDecimal(stk.stkImageQty);//影像库存
                    stkCountQty = stkCountQty + stk.stkCountQty;//盘点数量
                    ProfitQty = ProfitQty + stk.ProfitQty;//盈亏数量
                    ProfitAmt = ProfitAmt + stk.ProfitAmt;//盈亏金额

                    // Count amount uses the counted quantity times purchase price: rows 3 × 2.5
                    // and 1 × 4 give 7.5 + 4 = 11.5, shown as "11.5000".
                    stkAmt = stkAmt + (stk.stkCountQty * stk.purchasePrice);//盘点金额
                }
            }
            // Every total is shown with four decimals, while the grid columns use N2 or N3.
            lblstkImageQty.Text = stkImageQty.ToString("N4");//总商品库存
            lblstkCountQty.Text = stkCountQty.ToString("N4");//总盘点数量
            lblProfitQty.Text = ProfitQty.ToString("N4");//总盈亏数量
            lblProfitAmt.Text = ProfitAmt.ToString("N4");//总盈亏金额
            lblStkAmt.Text = stkAmt.ToString("N4");//总盘点金额           
        }
       
        private void tvCate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvCate.SelectedNode != null)
            {
                theLastNode = this.tvCate.SelectedNode;

                // Nodes without a Tag, such as the root, clear the category filter; the filter
                // then reruns with the current combo and text values.
                SelectcateCode = e.Node.Tag != null ? e.Node.Tag.ToString() : string.Empty;
                this.Selects();
            }
        }

        /// <summary>
        /// 先把原来的节点恢复再去更改新的          
        /// </summary>
        private void tvCate_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // The node being selected turns blue and the previous one is set back to the default
            // colour and a regular font, so only one node stays highlighted.
            e.Node.ForeColor = System.Drawing.Color.Blue;
            e.Node.NodeFont = new System.Drawing.Font("宋体", 11);
            if (this.tvCate != null)
            {
                theLastNode.ForeColor = System.Drawing.SystemColors.WindowText;
                theLastNode.NodeFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Regular);
            }
        }

        private void dgvStkResult_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row and is skipped.
            if (e.RowIndex != -1)
            {
                List<StkResultExtend> dtSource = (List<StkResultExtend>)dgvStkResult.DataSource;
                if (dtSource != null && dtSource.Count > 0)
                {
                    // The row index maps straight onto the bound list, which STKBind sets as the
                    // grid data source.
                    StkResultExtend objModel = dtSource[e.RowIndex];
                    // The detail form gets the whole master list plus the clicked row's item code,
                    // item id and sheet number, and is sized to the primary screen's working area.
                    Form fTemp = new FrmCloudTakeSelect(listSelectStk, objModel.stkItemCode, objModel.stkItemId, objModel.stkno);
                    fTemp.StartPosition = FormStartPosition.CenterScreen;
                    fTemp.FormBorderStyle = FormBorderStyle.None;
                    fTemp.Location = new Point(0, 0);
                    int width = Screen.PrimaryScreen.WorkingArea.Width;
                    int height = Screen.PrimaryScreen.WorkingArea.Height;
                    fTemp.Size = new Size(width, height);
                    // This form is closed before the detail form opens modally, so the user does
                    // not come back here when it is dismissed.
                    this.Close();
                    fTemp.Activate();
                    fTemp.ShowDialog();
                }
            }
        }

        private void picExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public List<StkResultExtend> getAll()
        {
            int l = 0;
            List<StkResultExtend> listStk = new List<StkResultExtend>();
            // The fetch runs inside a waiting form, one request per page of 800 for this count
            // sheet and store; a page is used only when its reply is non-null, has code "0" and
            // carries data.
            Form fTemp = new FrmWaiting((objYun, args) =>
            {
                for (int i = 0; i < TotalPages; i++)
                {
                    ReturenStkResultExend returenModel = new ReturenStkResultExend();
                    returenModel = CloudTakeBLL.GetposStksheethNew(i + 1, 800, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, SysConfig.GetInstance().G_StoreInfo.StoreName, strkId, string.Empty).Data;
                    if (returenModel != null)
                    {
                        if (string.Compare(returenModel.code, "0", true) == 0)
                        {
                            if (returenModel.data != null)
                            {
                                if (returenModel.data.records.Count > 0)
                                {
                                    foreach (var item in returenModel.data.records)
                                    {
                                        StkResultExtend strModel = new StkResultExtend();
                                        strModel = JsonConvert.DeserializeObject<StkResultExtend>(JsonConvert.SerializeObject(item));
                                        // Profit quantity is counted minus book stock and profit
                                        // amount is that difference times purchase price, both
                                        // rounded to 4 places: count 10, stock 12.5, price 3 gives
                                        // -2.5 and -7.5.
                                        strModel.ProfitQty = decimal.Round(Convert.ToDecimal(strModel.stkCountQty - strModel.stkImageQty), 4);
                                        strModel.ProfitAmt =decimal.Round( ( strModel.stkCountQty - Convert.ToDecimal(strModel.stkImageQty))*strModel.purchasePrice,4) ;
                                        // selfNum is copied from the source record directly, on
                                        // top of the value the JSON copy already set.
                                        strModel.selfNum = item.selfNum;
                                        listStk.Add(strModel);
                                    }
                                }
                            }
                        }
                    }
                }
            }, 1280, "正在获取盘点数据信息，请稍后...", false, true);
            fTemp.StartPosition = FormStartPosition.CenterScreen;
            fTemp.ShowDialog(this);
            // Numbering runs after the modal wait returns, so it covers every record collected
            // across the pages.
            listStk.ForEach(p => { p.liq = ++l; });
            return listStk;
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            // The master list is replaced by a full refetch and bound unfiltered, so the current
            // combo, search text and tree selection are not applied until the next query.
            listSelectStk.Clear();
            listSelectStk = getAll();
            STKBind(listSelectStk);
            Summary(listSelectStk);
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Sends WM_NCLBUTTONDOWN (0xA1) with HTCAPTION (2) after releasing mouse capture, so
            // dragging the title panel moves this borderless form as if its caption bar were
            // dragged.
            SendMessage(this.Handle, 0xA1, 2, 0);
        }
    }
}
