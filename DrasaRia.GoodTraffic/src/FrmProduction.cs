/*
 * Lets the user build a production order of formula rows, total it and submit it to the cloud
 * service, keeping an unfinished order as a local draft. Search text goes through search(): a
 * single match is added at once, otherwise a picker form returns the chosen formulas. Add first
 * merges picks already in formulahList into their quantities, then ChioseBind appends the
 * remaining picks as new rows. After every change Bind renumbers and rebinds the grid and compute
 * refreshes the quantity and amount labels. On close Save can write the order to a JSON draft, and
 * on Shown GetOrder reloads that draft and deletes its file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using TextBoxWatermark;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TControl;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmProduction : BaseForm
    {
        #region 变量
        /// <summary>
        /// The grid's DataSource after each Bind, so row indexes in grid events index this list
        /// directly; Add, ChioseBind, compute, Save and the submit all read or change this same
        /// instance.
        /// </summary>
        public List<FormulahMaster> formulahList { get; set; } //存储制作数据源
        /// <summary>
        /// Filled in on submit and on Save, then sent or written as a whole; GetOrder replaces it
        /// with the object read from the draft file.
        /// </summary>
        public CloubProductionRequestMaster CloubProductionRequestMaster { get; set; }
        #endregion

        #region 构造函数
        public FrmProduction()
        {
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 删除 takes the grid's text colour.
            Operation.LinkColor = Operation.ActiveLinkColor = Operation.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            CloubProductionRequestMaster = new CloubProductionRequestMaster();
            formulahList = new List<FormulahMaster>();

            // Header colours from the designer's column-header style only take effect while visual
            // styles are off for headers.
            dgvItem.EnableHeadersVisualStyles = false;
            //间隔色
            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

            dgvItem.RowTemplate.Height = 40;
        }
        #endregion

        #region 事件
        #region 保存
        /// <summary>
        /// Runs only after the user confirms and at least one row exists; a failed submit keeps the
        /// form open with its rows so the user can retry.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认商品制作", "确认") != DialogResult.Yes)
                {
                    return;
                }

                // On an empty grid verify has already shown its message, so only focus returns to
                // the search box.
                if (!verify())
                {
                    this.txtItemCode.Focus();
                    return;
                }
               
                this.CloubProductionRequestMaster.formulaType = "0";

                //单据状态(0-草稿 1-录入完成)
                this.CloubProductionRequestMaster.docStatus = "1";
                //经手人
                this.CloubProductionRequestMaster.handleBy = StaffName;
                //备注
                this.CloubProductionRequestMaster.remark = this.txtRemark.Text.Trim();
                //门店id
                this.CloubProductionRequestMaster.storeId = StoreId;
                //门店编码
                this.CloubProductionRequestMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                //交易日期 yyyy - MM - dd
                this.CloubProductionRequestMaster.transDate = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
                // Quantities are checked again here because rows restored from a draft or merged
                // by Add never pass through cell validation; returning mid-loop leaves the rows
                // already visited stamped with the store but sends nothing.
                foreach (FormulahMaster p in this.formulahList)
                {
                    if (p.itemQty > 1000000)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("配方[{0}]制作数量不允许大于100万", p.itemCode), "制作数量");
                        return;
                    }
                    p.storeId = StoreId;
                    p.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                }
                // The request holds the same list instance as the grid, not a copy.
                this.CloubProductionRequestMaster.posFormulahList = this.formulahList;


                // Starts as a fresh instance so that, if the delegate never assigns it, the checks
                // below still run on a non-null object; a null Data from the call makes rm null,
                // which those checks also cover.
                ReturnGoodsTraffic rm = new ReturnGoodsTraffic();
                //调用其操作类获取信息
                FrmWaiting frm = new FrmWaiting(delegate
                {
                    rm = CloudProductionBLL.addcombOrSplitFormula(this.CloubProductionRequestMaster).Data;
                }, 100, "正在商品制作，请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                //判断是否有错误信息
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frm.Message);
                }
                
                // Success is only a result code equal to "0", compared ignoring case; a null rm or
                // null code counts as failure.
                if (rm != null && rm.code != null && string.Compare(rm.code,"0",true) == 0)
                {

                    DrasaRiaMessageBox.ShowMsg("商品制作成功");
                    // Setting DialogResult closes a form that was shown as a dialog and passes OK
                    // back to its caller.
                    this.DialogResult = DialogResult.OK;

                    #region 提交时打印小票
                    if (chkReportLossPrint.Checked)
                    {
                        // The receipt form is built with the store name, POS id and the submitted
                        // request, then disposed at once without being shown here.
                        using (FrmCommonPrint print = new FrmCommonPrint(SysConfig.GetInstance().G_StoreInfo.StoreName, this.POSId, this.CloubProductionRequestMaster))
                        {
                        }
                    }
                    #endregion
                }
                else
                {
                    // Null code or message is replaced by an empty string, so the log and the
                    // message box never print "null".
                    string code = rm != null && rm.code != null ? rm.code : string.Empty;
                    string msg = rm != null && rm.msg != null ? rm.msg : string.Empty;
                    Log.SaveLogByError(string.Format("商品制作失败,错误码:{0},错误描述:{1}:", code, msg));
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品制作失败,错误码:{0},错误描述:{1}", code, msg));

                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, is both logged and shown to the user.
                Log.SaveLogByError(string.Format("商品制作失败,错误描述:{0}:", ex.ToString()));
                DrasaRiaMessageBox.ShowMsg(string.Format("商品制作失败,错误描述:{0}", ex.ToString()));
            }
        }
        #endregion

        #region 查询
        private void btnOption_Click(object sender, EventArgs e)
        {
            search();
        }
        #endregion

        #region 退出
        private void pibColse_Click(object sender, EventArgs e)
        {
            // With rows present the user is asked whether to keep a draft; closing happens in
            // every branch, and only the Yes branch writes the draft first.
            if (this.formulahList != null && this.formulahList.Count>0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否保存未完成的单据草稿", "是") == DialogResult.Yes)
                {
                    Save();
                    this.Close();
                    return;
                }
                this.Close();
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region 窗体加载
        private void FrmProduction_Load(object sender, EventArgs e)
        {
            //给控件添加默认值
            TextBoxTool.SetWatermark(txtItemCode, "请输入配方关键字搜索");

            // Title bar and title label take the same colour from GetColor so the label does not
            // show as a separate block.
            this.pnlTile.BackColor = GetColor();
            this.lblTitle.BackColor = GetColor();
        }
        #endregion

        #region 列表操作
        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of it is given 删除 as it is shown.
        /// </summary>
        private void dgvItem_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == Operation.Index)
                e.Value = Operation.Text;
        }

        private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row -1 is the header; the column is matched by its data property, compared
                // ignoring case, so only clicks on the delete link column remove a row.
                if (e.RowIndex != -1 && string.Compare(this.dgvItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
                {
                    // After Bind this cast yields formulahList itself, so the removal below acts
                    // on the list the grid shows.
                    List<FormulahMaster> lstItemMaster = (List<FormulahMaster>)this.dgvItem.DataSource;
                    if (lstItemMaster != null)
                    {
                        FormulahMaster fm = lstItemMaster[e.RowIndex];
                        if (fm != null)
                        {
                            this.formulahList.Remove(fm);
                        }
                        // Rebinding renumbers sortNo and forces the grid to drop the removed row.
                        this.Bind();
                    }
                    this.compute(this.formulahList);
                    //聚焦
                    this.txtItemCode.Focus();
                }
            }
            catch (AccessViolationException)
            { }
        }

        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                //强制将输入法更改为英文状态
                foreach (InputLanguage il in InputLanguage.InstalledInputLanguages)
                {
                    if (il.LayoutName == "中文(简体) - 美式键盘")//这个名字根据自己机器里面已安装的输入法确定
                    {
                        InputLanguage.CurrentInputLanguage = il;
                        break;
                    }
                }

                decimal decItemQty = 0.00M;
                decimal decItemPrice = 0.00M;

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    List<FormulahMaster> lstItemMaster = (List<FormulahMaster>)this.dgvItem.DataSource;
                    DataGridView dg = (DataGridView)sender;

                    // Clears any earlier row error before the new value is judged.
                    dg.Rows[e.RowIndex].ErrorText = "";

                    // Only the quantity column is validated; every other column passes untouched.
                    if (string.Compare(dg.Columns[e.ColumnIndex].Name, "itemQty", true) == 0)
                    {
                        string decValue = e.FormattedValue.ToString();
                        decimal val = 0.0M;
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("制作数量不允许为空"), "制作数量");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            // The text goes through DataParse.ToDBC before parsing, and the same
                            // converted form is used again when the value is stored below.
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out val))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]制作数量是无效数字(检查是否为中文数字).", decValue), "制作数量");
                                e.Cancel = true;
                                return;
                            }
                            // Zero is rejected along with negatives, so a valid quantity lies
                            // above 0 and at most 1,000,000.
                            if (val <= 0M)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]制作数量不能小于0.", decValue), "制作数量");
                                e.Cancel = true;
                                return;
                            }
                            if (val > 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]制作数量不能大于100万.", decValue), "制作数量");
                                e.Cancel = true;
                                return;
                            }
                            // Quantity and subtotal are written straight into the bound row, e.g.
                            // quantity 3 at price 12.5 gives a subtotal of 37.5.
                            decItemQty = DataParse.GetDecimal(DataParse.ToDBC(decValue));
                            decItemPrice = DataParse.GetDecimal(this.dgvItem.Rows[e.RowIndex].Cells["retailPrice"].Value.ToString());
                            dgvItem.Rows[e.RowIndex].Cells["itemQty"].Value = decItemQty;
                            dgvItem.Rows[e.RowIndex].Cells["total"].Value = (decItemQty * decItemPrice).ToString();
                        }

                        // Rebinding and recomputing after the write keep the labels in step with
                        // the new quantity.
                        this.Bind();
                        this.compute(this.formulahList);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty handler stops the grid from showing its default error dialog for bad cell
        /// values.
        /// </summary>
        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region 键盘按键
        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the select-formula button.
            if (e.KeyCode == Keys.Enter)
            {
                search();
            }
        }

        /// <summary>
        /// Escape, F1 and F3 map to close, submit and select; F1 calls the handler directly, F3
        /// goes through the button's click.
        /// </summary>
        private void FrmProduction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.pibColse_Click(null, e);
            }
            if (e.KeyCode == Keys.F1)
            {
                this.btnOK_Click(null, e);
            }
            if (e.KeyCode == Keys.F3)
            {
                this.btnOption.PerformClick();
            }
        }
        #endregion

        private void dgvItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The 'r' key moves editing to the next row's quantity cell; on the last row focus
            // goes back to the search box.
            if (e.KeyChar == 'r')
            {
                int currentRowIndex = (sender as DataGridView).CurrentRow.Index;
                int Count = this.dgvItem.Rows.Count;
                if ((currentRowIndex + 1) >= 0 && (currentRowIndex + 1) < Count)
                {
                    this.dgvItem.CurrentCell = this.dgvItem.Rows[currentRowIndex + 1].Cells["itemQty"];
                    this.dgvItem.BeginEdit(true);
                }
                else
                {
                    this.txtItemCode.Focus();
                }
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// The draft is read inside FrmWaiting; the grid is bound and totals computed only after
        /// the dialog closes and only when GetOrder reported a usable draft.
        /// </summary>
        private void FrmProduction_Shown(object sender, EventArgs e)
        {
            bool falg = false;
            FrmWaiting frm = new FrmWaiting(delegate
            {
                falg = GetOrder();
            }, 100, "正在获取单据草稿信息，请稍后...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            if (falg)
            {
                this.Bind();
                this.compute(this.formulahList);
            }
        }
        /// <summary>
        /// 验证
        /// </summary>
        public bool verify()
        {
            // Counts grid rows rather than formulahList; the two match as long as Bind ran after
            // the last change.
            if (dgvItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择配方");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将选中并存储数据绑定到列表
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="ItemCommealList"></param>
        public void Add(List<FormulaList> listItem, List<FormulahMaster> ItemCommealList)
        {
            // Walks the incoming list backwards so RemoveAt(i) never shifts an item not yet
            // visited, e.g. with A at qty 2 already listed and picks [A qty 0, B qty 0], A becomes
            // 3 and only B is left for ChioseBind.
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                FormulaList formula = listItem[i];
                for (int a = 0; a < ItemCommealList.Count; a++)
                {
                    FormulahMaster addList = ItemCommealList[a];
                    if (string.Compare(formula.itemCode, addList.itemCode, true) == 0)
                    {
                        // An incoming quantity of zero or less counts as 1; the index a is applied
                        // to formulahList, which every caller passes in as ItemCommealList.
                        formulahList[a].itemQty = ((formula.itemQty > 0 ? formula.itemQty : 1) + formulahList[a].itemQty);
                        formulahList[a].total = formulahList[a].itemQty * formulahList[a].retailPrice;
                        listItem.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 统计商品数量和总金额
        /// </summary>
        public void compute(List<FormulahMaster> formu)
        {
            try
            {
                // Sums quantities and quantity times price over all rows, e.g. rows 2×5 and 3×4
                // show 5 and ¥22; an empty list shows 0 and ¥0.
                decimal count = 0;
                decimal allMoney = 0;
                foreach (FormulahMaster mo in formu)
                {
                    count += mo.itemQty;
                    allMoney += (mo.itemQty * mo.retailPrice);
                }
                this.lblNumber.Text = count.ToString();
                this.lblreimbPrice.Text = "¥" + allMoney.ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 赋值到实体层
        /// </summary>
        /// <param name="formulaLists"></param>
        public void ChioseBind(List<FormulaList> formulaLists)
        {
            #region 转实体层
            // Numbering here restarts at 1 on each call; Bind renumbers the whole list straight
            // after, so final sortNo values run 1..n.
            int no = 1;
            for (int i = 0; formulaLists != null && i < formulaLists.Count; i++)
			{
                FormulaList formula = formulaLists[i];
                FormulahMaster addList = new FormulahMaster();
                addList.itemCode = formula.itemCode;
                addList.itemId = formula.id;
                addList.itemName = formula.itemName;
                addList.retailPrice = formula.retailPrice;
                addList.sortNo =no;
                // A pick without a positive quantity starts at 1, matching the rule Add uses for
                // merges.
                addList.itemQty = formula.itemQty > 0 ? formula.itemQty : 1;
                addList.total = addList.itemQty * addList.retailPrice ;
                no++;
                addList.unitName = formula.unitName;
                formulahList.Add(addList);
			}
            #endregion

            Bind();
            compute(formulahList);
        }
        /// <summary>
        /// 绑定列表
        /// </summary>
        public void Bind()
        {
            try
            {
                if (formulahList != null)
                {
                    dgvItem.RowTemplate.Height = 40;

                    #region 序号排序
                    // Renumbers every row in list order, so deletions leave no gaps in the
                    // sequence column.
                    int seq = 1;
                    formulahList.ForEach(p =>
                    {
                        p.sortNo = seq++;
                    });
                    #endregion

                    // Clearing the DataSource first makes the grid rebuild its rows, since a plain
                    // List raises no change notifications of its own.
                    this.dgvItem.DataSource = null;
                    this.dgvItem.DataSource = formulahList;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 点击查询按钮
        /// </summary>
        public void search()
        {
            // Empty text opens the picker straight away; non-empty text queries the service first.
            string strText = this.txtItemCode.Text.Trim();

            if (strText != null && !string.IsNullOrEmpty(strText))
            {
                #region 根据查询条件查询商品
                // No records or a null result leaves the list unchanged and shows nothing.
                ResultModel<ReturnFormulaMaster> rmPosGetFormula = CloudProductionBLL.GetposFormula(1, 3, strText, StoreId, string.Empty, string.Empty);
                if (rmPosGetFormula != null && rmPosGetFormula.Data != null && rmPosGetFormula.Data.records!=null && rmPosGetFormula.Data.records.Count>0)
                {
                    List<FormulaList> lstFormula;
                    //如果找到一条,则不进行选择,直接绑定到列表
                    if (rmPosGetFormula.Data.records.Count == 1)
                    {
                        // A single match is merged or added without asking, and the search box is
                        // cleared for the next entry.
                        lstFormula = rmPosGetFormula.Data.records;

                        //将商品添加到实体层
                        this.Add(lstFormula, this.formulahList);

                        //绑定商品列表
                        this.ChioseBind(lstFormula);

                        txtItemCode.Text = string.Empty;
                        txtItemCode.Focus();
                        return;
                    }
                    else
                    {
                        //调用其操作类获取信息
                        FrmProductionItem frm = new FrmProductionItem(strText,this);
                        // Several matches open the picker with the search text and this form; only
                        // an OK result with at least one pick changes the list.
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            lstFormula = frm.CheckFormulaList;
                            if (lstFormula != null && lstFormula.Count > 0)
                            {
                                //每选择一件商品后,先把商品添加到商品列表中
                                this.Add(lstFormula, this.formulahList);

                                //绑定商品列表
                                this.ChioseBind(lstFormula);
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // The picker gets the empty text, so selection starts from no keyword.
                FrmProductionItem frm = new FrmProductionItem(strText,this);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                
                if (frm.DialogResult == DialogResult.OK)
                {
                    List<FormulaList> lstFormula = frm.CheckFormulaList;
                    if (lstFormula != null && lstFormula.Count > 0)
                    {
                        //每选择一件商品后,先把商品添加到商品列表中
                        this.Add(lstFormula, this.formulahList);
                        //绑定商品列表
                        this.ChioseBind(lstFormula);
                    }
                }
            }
        }

        /// <summary>
        /// 自动保存已选择的商品
        /// </summary>
        public void Save()
        {
            try
            {
                // Nothing is written for an empty list, so an older draft file, if any, stays as
                // it was.
                if (this.formulahList != null && this.formulahList.Count > 0)
                {
                    string path = Utils.GetGoodFilePath("Production");

                    JsonFile<CloubProductionRequestMaster> cf = new JsonFile<CloubProductionRequestMaster>();

                    CloubProductionRequestMaster.storeId = this.StoreId;
                    CloubProductionRequestMaster.remark = this.txtRemark.Text.Trim();
                    CloubProductionRequestMaster.posFormulahList = this.formulahList;

                    // Store, remark and the current rows are written into the request object
                    // itself before it is saved.
                    cf.Save2Exists(this.CloubProductionRequestMaster, path);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 自动获取在退出前最后一次保存的数据
        /// </summary>
        public bool GetOrder()
        {
            try
            {
                JsonFile<CloubProductionRequestMaster> cf = new JsonFile<CloubProductionRequestMaster>();
                // Getorder gets the current request and the key "Production", and its result
                // replaces the request even when no draft is found.
                this.CloubProductionRequestMaster = cf.Getorder(this.CloubProductionRequestMaster, "Production");
                // A draft counts only if it carries a store id and at least one row; otherwise the
                // form starts empty and the file is left in place.
                if (this.CloubProductionRequestMaster != null && this.CloubProductionRequestMaster.storeId != null && this.CloubProductionRequestMaster.posFormulahList != null && this.CloubProductionRequestMaster.posFormulahList.Count>0)
                {
                    txtRemark.Text = CloubProductionRequestMaster.remark;
                    this.formulahList = this.CloubProductionRequestMaster.posFormulahList;
                    
                    #region 使用后删除list文件,保证下次启动该功能不再显示
                    string path = Utils.GetGoodFilePath("Production");

                    string fileName = "Production.bat";

                    Utils.DeleteSuspendByFileName(path, fileName);
                    #endregion
                    return true;
                }

                return false;
            }
            catch
            {
                // A draft that fails to load is deleted as well, so the same failure does not
                // repeat on the next opening.
                string path = Utils.GetGoodFilePath("Production");
                string fileName = "Production.bat";

                Utils.DeleteSuspendByFileName(path, fileName);

                return false;
            }
        }
        #endregion
    }
}
