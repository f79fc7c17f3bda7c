/*
 * Lets the user pick an item for a customer and record that item as a deposit for them. On Load,
 * the category tree is built from CategoryBLL and a first search lists items page by page. The
 * selected tree node's code and the keyword box together drive every search. On Shown, the form is
 * restyled and columns are hidden or shown from configuration. Choosing a row (the select button,
 * a double-click or Enter) looks the item up again by its code and asks for confirmation.
 * FrmMaiLingCustomer then collects the quantity and details, the customer may be asked to verify,
 * and a CustDepoSitLedger record is posted through CustomerBLL while FrmWaiting is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.MainMenu;

using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;

using DrasaRia.CustManage.BLL;
using DrasaRia.ResultModel;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 选择商品
    /// </summary>
    public partial class FrmMaiLing : BaseForm
    {
        /// <summary>
        /// Signature that SetGridData uses to call itself again through Invoke when it is reached
        /// from a thread other than the UI thread.
        /// </summary>
        delegate void DataBindGrid(DataTable dt, int count);
        /// <summary>
        /// Keyboard form handed in by the caller. It may be null, so btnCancel_Click checks it
        /// before hiding it.
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }
        /// <summary>
        /// Filled by btnSelect_Click and by the 'r' key from the code in the current row. It stays
        /// null when the lookup finds nothing.
        /// </summary>
        public ItemMaster ReturnItem { get; set; }
        /// <summary>
        /// The customer the deposit is for. Its id, name and code fill the ledger record and its
        /// password decides whether verification runs, so it must be non-null before a row is
        /// selected.
        /// </summary>
        public CustMaster SelectCustomer { get; set; }
        /// <summary>
        /// 选择商品
        /// </summary>
        public FrmMaiLing(FrmKeyboard keyborad, CustMaster SelectCustomers)
        {
            // Must run first: every control field used below is created inside
            // InitializeComponent.
            InitializeComponent();
            frmKeyborad = keyborad;
            SelectCustomer = SelectCustomers;
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称/货号");
            this.dgv.AutoGenerateColumns = false;
        }
        /// <summary>
        /// Called from Shown, after the first search. Each image is applied only when
        /// Utils.GetFilePath returns a non-empty path, and each Image.FromFile call gives its
        /// button its own Image even though all four buttons share one file.
        /// </summary>
        private void InitForm()
        {
            panel2.BackColor = Color.White;
            picSKUbg.BackColor = Color.White;
            txtKeyword.ForeColor = Color.Black;
            panel3.BackColor = Color.White;
            btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            lblTitle.BackColor = Color.Transparent;
            lblTitle.ForeColor = Color.White;
            string imgPath = Utils.GetFilePath("icon/SalesPic/btn_close.png");
            imgPath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
                picSKUbg.BackgroundImage = Image.FromFile(imgPath);
            }
            // The GetColor result replaces the green and transparent backgrounds set a few lines
            // above, so the title bar and close button end up the same color.
            lblTitle.BackColor = GetColor();
            btnClose.BackColor = GetColor();
            imgPath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.BackColor = Color.Transparent;
                btnSearch.ForeColor = Color.White;
                btnSearch.BackgroundImage = Image.FromFile(imgPath);

                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackColor = Color.Transparent;
                btnCancel.ForeColor = Color.White;
                btnCancel.BackgroundImage = Image.FromFile(imgPath);

                btnSelect.FlatAppearance.BorderSize = 0;
                btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                btnSelect.BackColor = Color.Transparent;
                btnSelect.ForeColor = Color.White;
                btnSelect.BackgroundImage = Image.FromFile(imgPath);

                btnConfigure.FlatAppearance.BorderSize = 0;
                btnConfigure.BackgroundImageLayout = ImageLayout.Stretch;
                btnConfigure.BackColor = Color.Transparent;
                btnConfigure.ForeColor = Color.White;
                btnConfigure.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/SalesPic/jp_blue.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                btnKeyboard.BackColor = Color.Transparent;
                btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                btnKeyboard.BackgroundImage = Image.FromFile(imgPath);
            }
            // One style object is shared by every header cell, so headers get black text. This
            // only takes effect because EnableHeadersVisualStyles is false.
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle4.ForeColor = Color.Black;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.HeaderCell.Style = dataGridViewCellStyle4;
            }
            dgv.EnableHeadersVisualStyles = false;
            // Rows alternate between these two light shades. The cyan alternate color from the
            // designer is overwritten here.
            dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            // Sends the close through btnCancel so the keyboard is hidden the same way as on
            // cancel.
            btnCancel.PerformClick();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The keyboard is a separate form, so it is hidden explicitly before this form closes.
            if (frmKeyborad != null)
            {
                frmKeyborad.Hide();
            }
            this.Close();
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Going back to page 1 keeps a new keyword from asking for a page number that its
            // smaller result set may not have.
            pagerControl1.PageIndex = 1;
            SearchData();
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        private void Keyboard_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            // Only returns focus to the keyword box; typed keys are not handled here.
            txtKeyword.Focus();
        }

        /// <summary>
        /// 查询商品数据
        /// </summary>
        private void SearchData()
        {
            // The search uses the trimmed keyword plus the category code held in categoryIds,
            // which is empty for the root node.
            string keyword = txtKeyword.Text.Trim();
            // The page size is forced to 14 on every search, overriding the designer's 20, so the
            // PagerControl and the query always agree.
            pagerControl1.PageSize = 14;
            // The remaining literal arguments are passed exactly as written. TTLCount is the total
            // across all pages, while Data holds only the current page.
            var result = ItemBLL.getInstance().GetResultNewMoudle(keyword, this.categoryIds, "类别", "0", "", "", "", "",
                pagerControl1.PageSize, pagerControl1.PageIndex, "", "");
            var lstPageIndex = pagerControl1.PageIndex;
            var lstPageSize = pagerControl1.PageSize;
            var count = result.TTLCount;
            var list = result.Data;
            // Numbering restarts at 1 on every page: page 2 shows rows 1 to 14, not 15 to 28 as
            // SetGridData would number them.
            if (list != null && list.Count > 0)
            {
                int Lid = 1;
                list.ForEach(p =>
                {
                    p.LineNo = Lid;
                    Lid++;
                });
            }
            dgv.RowTemplate.Height = 38;
            // Binding the list directly replaces the bsData binding set in the designer.
            this.dgv.DataSource = list;
            // The pager is redrawn from the total count, not from the page's row count.
            pagerControl1.DrawControl(count);
        }

        /// <summary>
        /// 加载查询商品数据
        /// </summary>
        private void SetGridData(DataTable dt, int count)
        {
            // Safe to call from a worker thread: it re-enters itself on the UI thread and returns
            // without doing the work twice.
            if (this.InvokeRequired)
            {
                this.Invoke(new DataBindGrid(SetGridData), new object[] { dt, count });
                return;
            }

            if (dt != null)
            {
                // DataTable.Columns.Add throws if the table already has a column named LineNo, so
                // each table must come through here only once.
                DataColumn colLineNo = new DataColumn();
                colLineNo.ColumnName = "LineNo";
                dt.Columns.Add(colLineNo);

                for (int i = 0; dt != null && i < dt.Rows.Count; i++)
                {
                    // Numbering continues across pages. For example, on page 2 with page size 14,
                    // row i = 0 gets (2 - 1) * 14 + 0 + 1 = 15.
                    dt.Rows[i]["LineNo"] = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize + i + 1;
                    // Rows with an empty ItemCode are marked deleted after being numbered, so the
                    // default view the grid binds to leaves them out.
                    if (dt.Rows[i]["ItemCode"].ToString() == "")
                    {
                        dt.Rows[i].Delete();
                    }
                }
            }
            dgv.RowTemplate.Height = 38;
            // Setting the source to null and refreshing clears the old rows before the new table
            // is bound.
            this.dgv.DataSource = null;
            this.dgv.Refresh();
            this.dgv.DataSource = dt;
            pagerControl1.DrawControl(count);
        }

        /// <summary>
        /// 分页
        /// </summary>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // The pager has already updated PageIndex when this fires, so a plain search loads the
            // requested page.
            SearchData();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void FrmSelectItem_Load(object sender, EventArgs e)
        {
            // The tree is built before the first search. At that point categoryIds is still empty,
            // so the first page spans all categories.
            BindCategory();
            SearchData();
            // The pager handler is attached after the first search, so that search cannot trigger
            // a second one through it.
            this.pagerControl1.OnPageChanged += new EventHandler(this.pagerControl1_OnPageChanged);
            ucOtherAllkeyboard1.SetButtonFontSize(12);
            // The embedded keyboard's other, clear and put-away events are routed to the handlers
            // below.
            ucOtherAllkeyboard1.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            ucOtherAllkeyboard1.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherAllkeyboard1.keyboardPutaway += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
        }


        /// <summary>
        /// 加载完的界面的处理方式
        /// </summary>
        private void FrmSelectItem_Shown(object sender, EventArgs e)
        {
            // Styling and column visibility run on Shown, so they are applied after the Load
            // search has already bound data.
            txtKeyword.Focus();
            InitForm();
            //列的显示
            SetColumn();
        }

        /// <summary>
        /// 双击时选择一行
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same path as the select button.
            btnSelect.PerformClick();
        }

        /// <summary>
        /// 回车选择一行
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            //回车
            if (e.KeyCode == Keys.Enter)
            {
                btnSelect.PerformClick();
            }
        }

        /// <summary>
        /// 选择一行商品
        /// </summary>  
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Nothing happens without a current cell. The item code comes from the huohao column,
            // which is bound to ItemCode, and the full item is then fetched again by that code.
            if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex > -1)
            {
                decimal result;
                result = 0;
                string maiLingendTime = "";
                string maiLingremark = "";
                bool isprint = false;
                int index = this.dgv.CurrentCell.RowIndex;
                string itemCode = this.dgv.Rows[index].Cells["huohao"].Value.ToString();
                ReturnItem = ItemBLL.getInstance().GetModelByKeyword(itemCode);
                if (ReturnItem == null)
                {
                    // A failed lookup is only logged; the user sees no message.
                    Log.SaveLogByError("ReturnItem商品对象为空!");
                    return;
                }
                // Answering No aborts the selection before any further dialog opens.
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认选择["+ReturnItem.ItemName+"]商品吗？", "寄存") == DialogResult.No) return;
                //输入寄存会员
                FrmMaiLingCustomer frmMaiLingCustomer = new FrmMaiLingCustomer(ReturnItem);
                // The dialog gathers the quantity, end date, remark, print flag and salesman. Only
                // an explicit No result aborts here.
                frmMaiLingCustomer.StartPosition = FormStartPosition.CenterScreen;
                frmMaiLingCustomer.ShowDialog(this);
                if (frmMaiLingCustomer.DialogResult == DialogResult.No)
                {
                    return;
                }
                //验证会员是否需要
                if (!SysConfig.GetInstance().G_BaseParamConfig.BaseCustDepositBfree
                    && !string.IsNullOrEmpty(SelectCustomer.password))
                {
                    // Verification runs only when the BaseCustDepositBfree setting is off and the
                    // customer has a password. Any result other than OK stops the deposit.
                    Form menu = new FrmVerifyCustomer(SelectCustomer.password, SelectCustomer.custName, null);
                    menu.StartPosition = FormStartPosition.CenterScreen;
                    menu.ShowDialog();
                    if (menu.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                }

                // An empty quantity skips the whole submission and shows the message in the else
                // branch.
                if(!string.IsNullOrEmpty(frmMaiLingCustomer.maiLingQty))
                {
                    result = DataParse.GetDecimal(frmMaiLingCustomer.maiLingQty, 3);
                    maiLingendTime = frmMaiLingCustomer.maiLingEndTime;
                    maiLingremark = frmMaiLingCustomer.maiLingRemark;
                    isprint = frmMaiLingCustomer.maiLingisprint;
                    var _s = frmMaiLingCustomer._SalesMan;

                    ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
                    ResultModel<CustDepoSitLedger> param = null;
                    ResultModel<CustDepoSitLedger> param1 = new ResultModel<CustDepoSitLedger>();
                    CustDepoSitLedger param11 = new CustDepoSitLedger();
                    // The transaction number is the current time formatted with this pattern,
                    // followed by a fixed suffix.
                    param11.transNo = DateTime.Now.ToString("yyMMddHHssmmff") + "00001";
                    param11.custId = SelectCustomer.id;
                    param11.custName = SelectCustomer.custName;
                    param11.custCode = SelectCustomer.custCode;
                    // The store id comes from the item, while the store code and name come from
                    // the logged-in store configuration. The same mix is used for the save-store
                    // fields below.
                    param11.storeId = ReturnItem.StoreId;
                    param11.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                    param11.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    param11.itemId = ReturnItem.Id;
                    param11.itemCode = ReturnItem.ItemCode;
                    param11.itemName = ReturnItem.ItemName;
                    param11.depositQty = result;//寄存数量
                    param11.depositTime = SysConfig.CurrentDateTimeString;
                    param11.depositType = "S";//寄件S   取件G
                    param11.depositTypeName = "寄件";//寄件  取件
                    param11.remark = maiLingremark;//寄存备注
                    param11.endDate = maiLingendTime;//领取截止日期
                    param11.saveStoreId = ReturnItem.StoreId;
                    param11.saveStoreSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                    param11.saveStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    param11.createdBy = SysConfig.GetInstance().G_LoginStaff.Id;
                    param11.createdByName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                    // The boolean setting is sent as the string "1" or "0".
                    if (SysConfig.GetInstance().G_BaseParamConfig.isSendingStockTurnStock)
                    {
                        param11.isSendingStockTurnStock = "1";//寄件转退仓
                    }
                    else
                    {
                        param11.isSendingStockTurnStock = "0";//寄件转退仓
                    }
                    // The salesman is optional; when the dialog returns none, these three fields
                    // stay unset.
                    if (_s != null)
                    {
                        param11.salesManId = _s.salesManId;//营业员
                        param11.salesManCode = _s.salesManCode;//营业员
                        param11.salesManName = _s.salesManName;//营业员
                    }
                    param1.Data = param11;
                    param1.IsSuccess = true;
                    // The worker delegate reads the record through param.Data, so param must be
                    // assigned before FrmWaiting is shown.
                    param = param1;
                    //开启线程进度条：
                    var frm = new FrmWaiting(delegate (object obj, EventArgs args)
                    {
                        // Runs while FrmWaiting is open and writes its answer into the captured
                        // rm. The remaining FrmWaiting arguments are passed as written.
                        rm = CustomerBLL.GetInstance().PosCustDepoSitLedger(param.Data, HttpOperate.Create);
                    }, 30, "正在寄存商品信息,请稍后...", false, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                    // A non-empty Message from the waiting form counts as a failure: it is logged
                    // and shown, and rm is never inspected.
                    if (!string.IsNullOrEmpty(frm.Message))
                    {

                        Log.SaveLogByBusiness(frm.Message); DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                        frm.Dispose();
                        frm = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        return;
                    }
                    frm.Dispose();
                    frm = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);
                    // A call that did not succeed gets a generic failure message. On success,
                    // rm.Data must be non-null because its code is read next.
                    if (!rm.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("寄件失败");
                        return;
                    }
                    if (rm.IsSuccess)
                    {
                        // Only code "0" counts as a completed deposit. Any other code has its msg
                        // logged and shown. Either way the form stays open, so another item can be
                        // deposited.
                        if (rm.Data.code.Equals("0"))
                        {
                            DrasaRiaMessageBox.ShowMsg("寄件成功");
                            if (isprint)
                            {
                                // When printing was requested, a FrmCommonPrint is constructed
                                // with the submitted record and disposed at once.
                                using (FrmCommonPrint fPrint = new FrmCommonPrint(param11, ""))
                                {
                                }
                            }
                            return;
                        }
                        Log.SaveLogByBusiness(rm.Data.msg); DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("寄件数量为空!");
                    return;
                }
            }
        }

        private void dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The 'r' key bypasses confirmation and deposit entirely. It sets ReturnItem, which
            // can be null, and sets DialogResult to OK, which closes the form when it was shown
            // modally.
            if (e.KeyChar == 'r')  //键盘r选择
            {
                DataGridView view = sender as DataGridView;
                if (view.CurrentRow != null && dgv.CurrentCell.RowIndex > -1)
                {
                    var index = this.dgv.CurrentCell.RowIndex;
                    var itemCode = this.dgv.Rows[index].Cells["huohao"].Value.ToString();
                    ReturnItem = ItemBLL.getInstance().GetModelByKeyword(itemCode);
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// 返回上一页
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes directly, without hiding the keyboard form the way btnCancel_Click does.
            this.Close();
        }

        private void FrmSelectItem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel gray border on all four sides, since the form has no system
                // border. Any drawing exception is swallowed so painting carries on.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 字母键盘
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // Each click flips the embedded keyboard between shown and hidden, and focus stays in
            // the keyword box.
            txtKeyword.Focus();
            if (this.ucOtherAllkeyboard1.Visible)
            {
                this.ucOtherAllkeyboard1.Visible = false;
            }
            else
            {
                this.ucOtherAllkeyboard1.Visible = true;
            }
            return;
        }

        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            //回车
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the keyword box searches from page 1 by going through btnSearch.
                btnSearch.PerformClick();
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
        /// <summary>
        /// 其他功能
        /// </summary>
        private void Keyboardother_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyword.Focus();
        }

        /// <summary>
        /// 其他功能 清空
        /// </summary>
        private void Keyboardclear_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // Clears the keyword but does not search again; the grid keeps its last results.
            txtKeyword.Text = string.Empty;
            txtKeyword.Focus();
        }


        /// <summary>
        /// 其他功能 收起
        /// </summary>
        private void Keyboardputaway_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            CloseKeyboard();
        }
        /// <summary>
        /// 关闭键盘.
        /// </summary>
        private void CloseKeyboard()
        {
            // Hides only the embedded keyboard control, not the keyboard form passed to the
            // constructor.
            ucOtherAllkeyboard1.Visible = false;
        }
        /// <summary>
        /// The previously selected node. It starts as a detached node, so the first BeforeSelect
        /// can restyle it without a null check.
        /// </summary>
        TreeNode theLastNode = new TreeNode();
        /// <summary>
        ///加载商品分类数据
        /// </summary>
        public void BindCategory()
        {
            //绑定根节点
            TreeNode rootTreeNode = new TreeNode();
            // The name "0" matches the parent id of top-level categories for Bind. It is also the
            // value AfterSelect checks to clear the category filter.
            rootTreeNode.Name = "0";
            rootTreeNode.Text = "所有类别";
            treeView1.Nodes.Add(rootTreeNode);
            //绑定所有子节点
            List<CategoryMaster> list = CategoryBLL.getInstance().GetResultMoudle("", "", 100000, 1).Data;
            Bind(rootTreeNode, list, "0");
            treeView1.Nodes[0].Expand();
        }

        /// <summary>
        /// Holds the CateCode stored in the selected node's Tag. It is empty when the root is
        /// selected, and every SearchData call passes it on.
        /// </summary>
        string categoryIds = "";
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="parNode">树节点</param>
        /// <param name="list">数据集合实体</param>
        /// <param name="nodeId">节点ID</param>
        private void Bind(TreeNode parNode, List<CategoryMaster> list, string nodeId)
        {
            //当前节点的子节点
            var childList = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.CreatedTime);
            //绑定该节点下的所有节点
            if (childList != null && childList.Count() > 0)
            {
                // Children are added in CreatedTime order, then each one recurses with its own Id
                // as the parent. For example, A (Id 5, PId "0") and B (Id 7, PId "5") give root,
                // then A, then B. Each node's Name holds the Id and its Tag holds the CateCode.
                foreach (CategoryMaster model in childList)
                {
                    TreeNode node = new TreeNode();
                    node.Name = model.Id.ToString();
                    node.Text = model.CateName;
                    node.Tag = model.CateCode;
                    parNode.Nodes.Add(node);

                    Bind(node, list, model.Id);
                }
            }
        }
        /// <summary>
        /// Reads the column configuration string as segments separated by ';', each made of a type,
        /// a ':', and column names separated by ','. The last piece of both splits is skipped, so
        /// trailing separators are expected. For example, "6:规格,颜色,;" marks specification and color
        /// as visible and hides size, unit and item number.
        /// </summary>
        private void SetColumn()
        {
            try
            {
                string ColumnDisplay = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
                // An empty setting leaves the designer's columns as they are.
                if (ColumnDisplay == "")
                {
                    return;
                }
                string TemplateType = "";
                string[] _SArr = ColumnDisplay.Split(';');
                string[] _FArr = null;
                for (int i = 0; i < _SArr.Length - 1; i++)
                {
                    string[] _BArr = _SArr[i].Split(':');
                    if (_BArr[0] != "")
                    {
                        TemplateType = _BArr[0].ToString();
                        _FArr = _BArr[1].ToString().Split(',');
                        // The loop stops at the first segment of type 6. If none exists,
                        // TemplateType ends up holding the last type parsed and the else branch
                        // runs.
                        if (DataParse.GetInt(TemplateType) == 6)
                        {
                            break;
                        }
                    }
                }
                if (DataParse.GetInt(TemplateType) == 6)
                {
                    bool IsSpecification = false, IsColor = false, IsSize = false, IsUnit = false, IsSelfNum = false;
                    for (int k = 0; k < _FArr.Length - 1; k++)
                    {
                        if (_FArr[k] == "规格")
                        {
                            IsSpecification = true;
                        }
                        else if (_FArr[k] == "颜色")
                        {
                            IsColor = true;
                        }
                        else if (_FArr[k] == "尺码")
                        {
                            IsSize = true;
                        }
                        else if (_FArr[k] == "单位")
                        {
                            IsUnit = true;
                        }
                        else if (_FArr[k] == "货号")
                        {
                            IsSelfNum = true;
                        }
                    }
                    if (!IsSpecification)
                    {
                        dgv.Columns["Specification"].Visible = false;
                    }
                    if (!IsColor)
                    {
                        dgv.Columns["color"].Visible = false;

                    }
                    if (!IsSize)
                    {
                        dgv.Columns["Size"].Visible = false;
                    }
                    if (!IsUnit)
                    {
                        dgv.Columns["UnitName"].Visible = false;
                    }
                    if (!IsSelfNum)
                    {
                        dgv.Columns["SelfNum"].Visible = false;
                    }
                }
                else
                {
                    // Without a type 6 entry, only size and color change: they are shown for the
                    // 服饰 trade type and hidden otherwise.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.服饰)
                    {
                        dgv.Columns["Size"].Visible = true;
                        dgv.Columns["color"].Visible = true;

                    }
                    else
                    {
                        dgv.Columns["Size"].Visible = false;
                        dgv.Columns["color"].Visible = false;
                    }
                }

            }
            catch
            {
            }
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Page 1 is reset before the category changes, so the new filter starts at its own
            // first page.
            this.pagerControl1.PageIndex = 1;
            if (e.Node.Name != "0")
            {
                // Any node other than the root filters by the category code held in its Tag.
                this.categoryIds = e.Node.Tag.ToString();
            }
            else
            {
                this.categoryIds = "";
            }
            this.SearchData();
            if (this.treeView1.SelectedNode != null)
            {
                // Remembering the node lets the next BeforeSelect return it to normal styling.
                this.theLastNode = this.treeView1.SelectedNode;
            }
            this.txtKeyword.Focus();
        }

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // The node being selected turns blue, and the last selected node goes back to the
            // default text color and a regular font.
            e.Node.ForeColor = Color.Blue;

            e.Node.NodeFont = new Font("宋体", 14f);

            if (this.treeView1 != null)
            {

                this.theLastNode.ForeColor = SystemColors.WindowText;
                this.theLastNode.NodeFont = new Font("宋体", 14f, FontStyle.Regular);
            }
        }
        /// <summary>
        /// 配置
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {

            // The dialog is opened with type 6, the same type SetColumn looks for. Saved changes
            // only show after SetColumn runs again, which happens on Shown.
            using (FrmColumnDisplay f = new FrmColumnDisplay("商品寄存", 6)) { f.StartPosition = FormStartPosition.CenterParent; f.TopMost = true; f.ShowDialog(); };
        }
    }
}
