/*
 * Shows the store's printer records one page at a time, and lets the user search, add, edit and
 * delete them. A second tab edits the kitchen-ticket template text, its paper width and several
 * print switches. LoadData fills bsStorePrinter with the current page. The delete, OK and edit
 * handlers then take grid row i as item i of that bound list, so rows and list must stay in the
 * same order. The second constructor turns the form into a picker: printers passed in are ticked
 * again after each load, and btnOK returns up to five ticked rows in selectPrintList. The Shown
 * handler does the first load and attaches the page-change handler only after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Common;
using System.Threading;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.SysManageUI.Properties;
using Newtonsoft.Json;

namespace DrasaRia.SysManageUI
{
    public partial class FrmCookPrint : BaseForm
    {
        /// <summary>
        /// Whether the key-list grid is showing. It starts false to match dgvCookPrintKey being
        /// hidden by InitializeComponent, and only btnCookPrintKey_Click flips it.
        /// </summary>
        private bool isCookPrintKey;
        /// <summary>
        /// Filled only by FlagshipLoadData from the cloud JSON reply; LoadData binds its own result
        /// list instead.
        /// </summary>
        private List<StorePrinter> lstStorePrinter { get; set; }
        /// <summary>
        /// Output of picker mode: btnOK_Click refills it with the ticked rows of the current page.
        /// Only the second constructor allocates it, so in the parameterless mode it stays null.
        /// </summary>
        public List<StorePrinter> selectPrintList { get; set; }
        //出菜选择
        public List<StorePrinter> returnPrintList { get; set; }
        /// <summary>
        /// Passed to the business-layer query in LoadData and to FrmAddCookPrint; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public string strPrintType { get; set; }

        /// <summary>
        /// Management mode: btnOK stays hidden and returnPrintList stays null, so no rows are
        /// pre-ticked.
        /// </summary>
        public FrmCookPrint()
        {
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 编辑 takes the grid's text colour.
            dgvBtnUpdate.LinkColor = dgvBtnUpdate.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            // Mono's grid scrolls no further right than its hidden leading columns' width short of the end, so they stand last and 编辑 can be scrolled to.
            idDataGridViewTextBoxColumn.DisplayIndex = storeIdDataGridViewTextBoxColumn.DisplayIndex = dgv.Columns.Count - 1;
            // Overrides the page size of 20 set in InitializeComponent. LoadData uses this value
            // both for the query and for the line-number offset.
            pagerControl1.PageSize = 16;
        }

        /// <summary>
        /// Picker mode. storeslist holds the printers already chosen; they are matched by
        /// printerName to pre-tick rows. objPrintType filters the query.
        /// </summary>
        public FrmCookPrint(List<StorePrinter> storeslist, string objPrintType)
        {
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 编辑 takes the grid's text colour.
            dgvBtnUpdate.LinkColor = dgvBtnUpdate.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            // Mono's grid scrolls no further right than its hidden leading columns' width short of the end, so they stand last and 编辑 can be scrolled to.
            idDataGridViewTextBoxColumn.DisplayIndex = storeIdDataGridViewTextBoxColumn.DisplayIndex = dgv.Columns.Count - 1;
            // The empty assignment is immediately replaced by objPrintType, so the property ends
            // up holding whatever was passed, null included.
            strPrintType = string.Empty;
            strPrintType = objPrintType;
            selectPrintList = new List<StorePrinter>();
            // The list created here is replaced on the next line, so the form holds the caller's
            // own list object, not a new one.
            returnPrintList = new List<StorePrinter>();
            returnPrintList = storeslist;
            // Picker mode shows 15 rows per page, against 16 in management mode.
            pagerControl1.PageSize = 15;//带出菜打印机传入
            // Only picker mode shows the confirm button. btnClose stays hidden in both modes, so
            // the header picture is the close control.
            btnOK.Visible = true;
        }

        /// <summary>
        /// Opens the add dialog for the current print type and reloads the current page only when
        /// that dialog returns OK; a cancel leaves the grid as it was.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Form frm = new FrmAddCookPrint(strPrintType);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.TopMost = true;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                LoadData();
            }
        }

        /// <summary>
        /// The order matters: rows must be loaded before the loop below can tick them. The key list
        /// and template are filled afterwards, and the styles are applied last.
        /// </summary>
        private void FrmCookPrint_Shown(object sender, EventArgs e)
        {
            LoadData();
            SetCookPrintKey();
            SetCookPrintTemplate();
            LoadStyle();
            txtCookPrintName.EmptyTextTip = "输入设备名称查询";
            // Subscribed here, after the first LoadData, so page changes from this point on reload
            // and re-tick through pagerControl1_OnPageChanged.
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
            // Pre-ticks every row whose printerName equals the name of any printer in
            // returnPrintList. Matching is by name, so two records with the same name are both
            // ticked.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                string SelectItemCode = dgv.Rows[i].Cells["printerName"].Value.ToString();
                // With returnPrintList null or empty, lstItemExt is null and no row is ticked; in
                // management mode the loop therefore changes nothing.
                List<StorePrinter> lstItemExt = returnPrintList != null && returnPrintList.Count() > 0 ? returnPrintList.FindAll(delegate(StorePrinter p) { return p.printerName == SelectItemCode; }) : null;
                if (lstItemExt != null && lstItemExt.Count > 0)
                {
                    //打上勾
                    dgv.Rows[i].Cells["checkBox"].Value = true;
                }
            }
        }

        /// <summary>
        /// Queries one page filtered by the trimmed name box and strPrintType, numbers the rows
        /// across pages and rebinds the grid. It then rebuilds the global printer list and redraws
        /// the pager with the total count.
        /// </summary>
        private void LoadData()
        {
            string strName = txtCookPrintName.Text.Trim();
            int nSeq;
            int sPageNo;
            ResultModel<List<StorePrinter>> rs = new ResultModel<List<StorePrinter>>();
            rs = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetResultMoudle(strName, strPrintType, pagerControl1.PageSize, pagerControl1.PageIndex);

            // Offset of the first row on this page. For example, with PageIndex 3 and PageSize 16
            // it is (3-1)*16 = 32, so the rows are numbered 33, 34 and so on.
            sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            nSeq = 1;
            // nSeq++ is a post-increment, so the first row gets sPageNo + 1 and each later row one
            // more.
            if (rs != null && rs.Data != null) { rs.Data.ForEach(p => { p.LineNo = sPageNo + nSeq++; }); }
            // Setting a new list rebuilds the grid rows from it. Ticks made on the rows shown
            // before are not carried over; the page-change handler re-applies them from
            // returnPrintList.
            bsStorePrinter.DataSource = rs.Data;

            if (rs != null && rs.Data != null)
            {
                // The global list is replaced, not appended to. It ends up holding only this
                // page's rows whose printerType is "K"; when rs.Data is null the previous list is
                // left in place.
                SysConfig.GetInstance().lstStorePrinter = new List<StorePrinter>();
                for (int i = 0; i < rs.Data.Count; i++)
                {
                    if (rs.Data[i].printerType == "K")
                    {
                        SysConfig.GetInstance().lstStorePrinter.Add(rs.Data[i]);
                    }
                }
            }
            // The pager draws its page links from the total record count, not from this page's row
            // count.
            pagerControl1.DrawControl(rs.TTLCount);
        }

        /// <summary>
        /// Cloud variant of LoadData. It stops silently when the store is not a cloud version, and
        /// with a message when the network check fails. The fetch runs inside the waiting dialog
        /// and the result is read after ShowDialog returns.
        /// </summary>
        private void FlagshipLoadData()
        {
            if (!IsCloudVer(true)) { return; }
            if (!GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg("网络异常，请尽快检查网络环境！", "提示");
                return;
            }
            ResultModel<ResultComData> rm = new ResultModel<ResultComData>();

            // The query asks for a fixed 15 records per page. Line numbering below uses
            // pagerControl1.PageSize, which is also 15 in picker mode.
            string strWhere = string.Format("storeId={0}&page={1}&limit={2}", StoreId, pagerControl1.PageIndex, 15);
            FrmWaiting ex = new FrmWaiting((obj, args) =>
            {
                // Assigns the captured rm, which the checks below read once the waiting dialog has
                // returned.
                rm = DrasaRia.API.StorePrinterBLL.GetStorePrinterList(strWhere);
            }, 300, "正在获取厨打设置列表,请稍后...");
            ex.StartPosition = FormStartPosition.CenterScreen;
            ex.ShowDialog(this);

            // A non-empty Message on the waiting dialog is treated as a failure: it is logged and
            // shown, and the grid keeps its previous data.
            if (!string.IsNullOrEmpty(ex.Message))
            {
                Log.SaveLogByBusiness(ex.Message);
                DrasaRiaMessageBox.ShowMsg(ex.Message, "提示");
                return;
            }
            if (rm == null) { return; }
            // On failure the server's own msg is preferred; the generic text is shown only when
            // msg is empty.
            if (!rm.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rm.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    return;
                }
                DrasaRiaMessageBox.ShowMsg("获取厨打设置列表失败");
                return;
            }
            //获取云端返回的厨打设置列表

            if (rm.Data != null)
            {
                // records holds the page as JSON text. It is parsed into StorePrinter objects,
                // numbered the same way LoadData numbers rows, and bound; the pager uses the
                // server's total.
                string jsonStr = rm.Data.records;
                JsonFile<List<StorePrinter>> json = new JsonFile<List<StorePrinter>>();
                lstStorePrinter = json.GetInstanceByStr(jsonStr).ToList();
                int sPageNo;
                int nSeq;
                sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
                nSeq = 1;
                lstStorePrinter.ForEach(p => { p.LineNo = sPageNo + nSeq++; });
                bsStorePrinter.DataSource = lstStorePrinter;
                pagerControl1.DrawControl(rm.Data.total);
                return;
            }
            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
        }

        /// <summary>
        /// Reloads the newly selected page, then re-ticks it from returnPrintList. In management
        /// mode that list is null and the method returns right after the load.
        /// </summary>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
            if (returnPrintList == null) { return; }
            for (int i = 0; i < dgv.RowCount; i++)
            {
                string SelectItemCode = dgv.Rows[i].Cells["printerName"].Value.ToString();
                List<StorePrinter> lstItemExt = returnPrintList.FindAll(delegate(StorePrinter p) { return p.printerName == SelectItemCode; });
                if (lstItemExt != null && lstItemExt.Count > 0)
                {
                    //打上勾
                    dgv.Rows[i].Cells["checkBox"].Value = true;
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Resets to the first page so a narrower filter is shown from its start, rather than
            // from the page index left over from the previous query.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        /// <summary>
        /// Builds a comma-terminated id list from the ticked rows, for example "5,9,". After
        /// confirmation it deletes either through the cloud API followed by a local delete, or
        /// locally only, followed by an upload when online.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            StringBuilder strId = new StringBuilder();
            List<StorePrinter> lstDgv = (List<StorePrinter>)bsStorePrinter.DataSource;
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)((dgv.Rows[i].Cells["checkbox"])))    //获取checkbox值
                .Value))
                {
                    // Row i is taken as item i of the bound list, so this relies on the grid still
                    // showing that list in its own order.
                    StorePrinter ExceptItem = lstDgv[i];
                    if (ExceptItem != null)
                    {
                        //删除方式改为主键ID删除
                        strId.Append(string.Format("{0},", ExceptItem.id));

                    }
                }
            }

            // An empty builder means no row was ticked: the user is told and nothing is deleted.
            if (string.IsNullOrEmpty(strId.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.", this.Text);
                return;
            }
            DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除记录");
            // Only an explicit No stops the deletion; any other result goes ahead.
            if (result == DialogResult.No) return;

            //---启动本地&云POS数据交互
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // Cloud path, taken when the store system code is set, a cloud user id exists and
                // the store is a cloud version. The server delete comes first, and the local
                // delete follows only after the server reports success.
                ResultModel<ReturnStorePrinter> rm = new ResultModel<ReturnStorePrinter>();
                // The trailing comma is trimmed, so "5,9," becomes "5,9" and the request text is
                // "id=5,9 ".
                string ids = strId.ToString().Trim(",".ToCharArray());
                string strWhere = string.Format("id={0} ", ids);
                FrmWaiting ex = new FrmWaiting((obj, args) =>
                {
                    rm = DrasaRia.API.StorePrinterBLL.PosStorePrinterUpdate(strWhere);
                    // This refresh runs inside the waiting dialog, before the local delete. The
                    // list is refreshed again after Delete so it reflects the local removal.
                    SysConfig.GetInstance().StorePrinterList = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll();
                }, 300, "正在删除厨打设置,请稍后...");
                ex.StartPosition = FormStartPosition.CenterScreen;
                ex.ShowDialog(this);

                if (!string.IsNullOrEmpty(ex.Message))
                {
                    Log.SaveLogByBusiness(ex.Message);
                    DrasaRiaMessageBox.ShowMsg(ex.Message, "提示");
                    return;
                }
                // On failure the server's msg is shown if present, otherwise a generic message;
                // local data is not touched.
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("删除厨打设置失败");
                    return;
                }
                // Success path: confirm to the user, delete the same ids locally, refresh the
                // cached printer list, log and reload the page.
                if (rm.Data != null)
                {
                    DrasaRiaMessageBox.ShowMsg("删除厨打设置成功!");
                    Delete(ids);
                    SysConfig.GetInstance().StorePrinterList = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll();
                    Log.SaveLogByError(string.Format("操作员:{0},删除厨打设置成功.", StaffCode, strId.ToString()));
                    LoadData();
                    return;
                }
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                return;
            }
            // Local-only path, taken when any cloud condition fails. Ids are deleted in one call
            // with the trailing comma trimmed.
            ResultModel<string> deleteResult = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().DeleteByMultiId(strId.ToString().Trim(",".ToCharArray()));
            if (deleteResult.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("删除成功", this.Text);
                Log.SaveLogByError(string.Format("操作员:{0},删除厨打成功，品牌Id：[{1}].", StoreId + "-" + StaffCode, strId.ToString()));
                LoadData();
                // After a local delete the printer table is pushed up only when the network is
                // online. A log entry is written only when the upload reports "上传成功".
                if (SysConfig.IsNetworkOnline)
                {
                    string ret = UploadStorePrinter();
                    if (!string.IsNullOrEmpty(ret)) { if (ret.Equals("上传成功")) { Log.SaveLogByBusiness(string.Format("操作人员：{0},上传厨打设置成功", StaffName)); } }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(deleteResult.ErrorMessage, this.Text);
                Log.SaveLogByError(string.Format("操作员:{0},删除厨打失败，失败信息：[{1}].", StoreId + "-" + StaffCode, deleteResult.ErrorMessage));
            }
        }

        /// <summary>
        /// Local half of the cloud delete. A failure is shown and logged, but the caller still
        /// refreshes and reloads afterwards.
        /// </summary>
        private void Delete(string strIds)
        {
            //调用本地删除厨打
            ResultModel<string> result = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().DeleteByMultiId(strIds.ToString().Trim(",".ToCharArray()));
            if (result.IsSuccess)
            {
                Log.SaveLogByError(string.Format("操作员:{0},删除厨打成功，品牌Id：[{1}].", StoreId + "-" + StaffCode, strIds.ToString()));
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("本地厨打删除失败", this.Text);
                Log.SaveLogByError(string.Format("操作员:{0},删除厨打失败，失败信息：[{1}].", StoreId + "-" + StaffCode, result.ErrorMessage));
            }
        }

        /// <summary>
        /// 上传厨打设置
        /// </summary>
        /// <returns></returns>
        private string UploadStorePrinter()
        {
            // Uploads the pos_store_printer table through DataSwap inside a waiting dialog. An
            // empty reply, or one containing "成功", is normalised to "上传成功"; any other reply text
            // is returned unchanged.
            string message = "";
            List<string> lstTab = new List<string>() { "pos_store_printer" };
            FrmWaiting ex = new FrmWaiting((obj, args) =>
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);
            }, 120, "正在上传厨打设置,请稍后...");
            ex.StartPosition = FormStartPosition.CenterScreen;
            // The dialog is shown without an owner, and TopMost keeps it above this maximised,
            // borderless form.
            ex.TopMost = true;
            ex.ShowDialog();
            // A message from the waiting dialog itself replaces the upload's reply, so dialog
            // errors are what the caller sees.
            if (!string.IsNullOrEmpty(ex.Message)) { message = ex.Message; }
            if (message.Contains("成功") || string.IsNullOrEmpty(message)) { message = "上传成功"; }
            return message;
        }

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of it is given 编辑 as it is shown.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgvBtnUpdate.Index)
                e.Value = dgvBtnUpdate.Text;
        }

        /// <summary>
        /// Opens the edit dialog for the clicked row's bound object. Clicks on the header row
        /// (index -1) and on columns other than dgvBtnUpdate, compared case-insensitively by name,
        /// are ignored.
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (String.Compare(dgv.Columns[e.ColumnIndex].Name, "dgvBtnUpdate", true) == 0)
                {
                    List<StorePrinter> lstDgv = (List<StorePrinter>)bsStorePrinter.DataSource;
                    StorePrinter printer = lstDgv[e.RowIndex];
                    // The bound object itself is marked modify before the dialog opens. On a
                    // cancel the mark stays on that object until the next reload replaces the
                    // list.
                    printer.ObjectState = DataState.modify;
                    FrmAddCookPrint frm = new FrmAddCookPrint(printer) { StartPosition = FormStartPosition.CenterParent, Text = "修改厨打设置", TopMost = true };
                    frm.ShowDialog();
                    // Only an OK result reloads the page and refreshes the global printer list.
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        LoadData();
                        SysConfig.GetInstance().StorePrinterList = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll();
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Collects the ticked rows of the current page only, since rows of other pages are not in
        /// the grid. More than five blocks closing; otherwise setting DialogResult closes the modal
        /// form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //获取选中行所有的厨打机数据
            List<StorePrinter> lstDgv = (List<StorePrinter>)bsStorePrinter.DataSource;
            // Cleared first, so each press collects the selection from scratch.
            if (selectPrintList != null) { selectPrintList.Clear(); }
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)((dgv.Rows[i].Cells["checkBox"])))    //获取checkbox值
                .Value))
                {
                    selectPrintList.Add(lstDgv[i]);
                }
            }
            // For example, with six rows ticked the message is shown and the form stays open, and
            // selectPrintList still holds those six until the next press.
            if (selectPrintList != null && selectPrintList.Count > 5)
            {
                DrasaRiaMessageBox.ShowMsg("打印机只允许设置5个");
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
        //边框
        private void FrmCookPrint_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no window border, so a 1-pixel #bbbbbb line is drawn on all four
                // edges of the client area on every paint.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
                // Painting errors are swallowed so a failed border draw never interrupts the
                // paint.
                return;
            }
        }

        /// <summary>
        /// 厨打设置-2018年6月5日 15:59:36
        /// </summary>
        private void SetCookPrintTemplate()
        {
            //读取厨打模板-2018年6月8日 09:05:07
            if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
            {
                chkSupKitPrint.Checked = true;
            }
            else
            {
                chkSupKitPrint.Checked = false;
            }
            // Loads the template stored under id StoreId + "CP", the same id
            // btnSaveCookPrint_Click writes, so saving and loading use the same key.
            List<StoreFrontprintsettingMaster> sfsmList = PrintTemplateBLL.GetInstance().GetStoreFrontprintsettingList(StoreId, StoreId + "CP");

            if (sfsmList != null && sfsmList.Count > 0)
            {
                // The stored text is split on '\n' and joined again with "\r\n" for the multiline
                // TextBox, with no line break after the last line. For example, "A\nB" becomes
                // "A\r\nB".
                string[] strlist = sfsmList[0].contentTemplate.Split('\n');
                for (int i = 0; i < strlist.Length; i++)
                {
                    //读取文件每行给模板行赋值
                    if (i == strlist.Length - 1)
                    {
                        // The text is appended with +=, so this relies on the box being empty; it
                        // is filled only once, from the Shown handler.
                        txtCookPrint.Text += (strlist[i]);
                    }
                    else
                    {
                        txtCookPrint.Text += (strlist[i] + "\r\n");
                    }
                }
                // A printSize other than 58, 78 or 80 leaves the 58mm option, checked by
                // InitializeComponent, selected.
                if (sfsmList[0].printSize == "58")
                {
                    rdbCook58.Checked = true;
                }
                else if (sfsmList[0].printSize == "78")
                {
                    rdbCook78.Checked = true;
                }
                else if (sfsmList[0].printSize == "80")
                {
                    rdbCook80.Checked = true;
                }
            }

            // Switch visibility depends on TradeType. "sv" shows the order-time switch and its
            // note but hides the pay-time one. "hp" and "kc" show both. "1", or "fs" in any letter
            // case, shows the retail and suspend switches; any other value leaves them all hidden.
            chkSupKitPrint.Visible = false;
            if (SysConfig.GetInstance().G_StoreInfo.TradeType == "sv")
            {
                chkBaseXdKitPrint.Visible = true;
                lblBaseXdKitPrint.Visible = true;
                chkBasePayKitPrint.Visible = false;
            }
            else if (SysConfig.GetInstance().G_StoreInfo.TradeType == "hp" || SysConfig.GetInstance().G_StoreInfo.TradeType == "kc")
            {
                chkBaseXdKitPrint.Visible = true;
                lblBaseXdKitPrint.Visible = true;
                chkBasePayKitPrint.Visible = true;
            }
            else if (SysConfig.GetInstance().G_StoreInfo.TradeType == "1" || String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0)
            {
                chkItemCookPrint.Visible = true;
                chkSupKitPrint.Visible = true;
            }

            //BaseParam
            List <ParamMaster> blst = ParamBLL.GetInstance().GetBaseParamList();
            // Each of the three boxes is checked only when its parameter exists with value "1". A
            // missing parameter, or any other value, unchecks it; a null list leaves the boxes as
            // they are.
            if (blst != null)
            {
                ParamMaster BaseXdKitPrint = blst.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("BaseXdKitPrint"); });
                if (BaseXdKitPrint != null && BaseXdKitPrint.ParamValue == "1")
                {
                    chkBaseXdKitPrint.Checked = true;
                }
                else
                {
                    chkBaseXdKitPrint.Checked = false;
                }

                ParamMaster BasePayKitPrint = blst.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("BasePayKitPrint"); });
                if (BasePayKitPrint != null && BasePayKitPrint.ParamValue == "1")
                {
                    chkBasePayKitPrint.Checked = true;
                }
                else
                {
                    chkBasePayKitPrint.Checked = false;
                }

                ParamMaster BaseKitCook = blst.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("BaseKitCook"); });
                if (BaseKitCook != null && BaseKitCook.ParamValue == "1")
                {
                    chkItemCookPrint.Checked = true;
                }
                else
                {
                    chkItemCookPrint.Checked = false;
                }
            }
        }

        private void btnCookPrintKey_Click(object sender, EventArgs e)
        {
            // Flips the key-list grid and the flag together, so the button alternately shows and
            // hides the list.
            if (isCookPrintKey)
            {
                dgvCookPrintKey.Visible = false;
                isCookPrintKey = false;
            }
            else
            {
                dgvCookPrintKey.Visible = true;
                isCookPrintKey = true;
            }

        }

        /// <summary>
        /// Built by SetCookPrintKey. The double-click handler uses it to map a row's hidden id back
        /// to the key text.
        /// </summary>
        public List<keys> lstKeys { get; set; }
        private void SetCookPrintKey()
        {
            // Ids are the 1-based positions in this list: "店名" gets "1", "收银机编号" gets "2", and so
            // on. The hidden id column shows them and the double-click handler looks them up.
            string[] KeyValArr = "店名,收银机编号,收银员名称,收银员工号,导购员名称,导购员工号,销售单号,销售流水号,牌号,外卖订单号,就餐方式,订单来源,订单备注,送达时间,销售时间,销售日期,打印时间,总数量,总金额,厨打数量合计,厨打金额合计,总优惠,销售备注,实收,找零,销售抹零,总原价,会员名,模糊会员名,会员号,模糊会员号,会员电话,模糊会员电话,会员地址,积分,本次积分,余额,品名,规格,条码,单价,原价,数量,小计,导购员,货号,折率备注,折扣金额,口味,桌号,桌台名称,用餐人数,配运方式,加料".Split(',');
            lstKeys = new List<keys>();
            for (int i = 0; i < KeyValArr.Length; i++)
            {
                keys kv = new keys();
                kv.id = (i + 1).ToString();
                kv.keyVal = KeyValArr[i].ToString();
                lstKeys.Add(kv);
            }
            dgvCookPrintKey.DataSource = lstKeys;
        }

        /// <summary>
        /// Inserts the double-clicked key as "#{key}" at the caret in the template box. For
        /// example, with text "AB" and the caret at 1, choosing 品名 gives "A#{品名}B".
        /// </summary>
        private void dgvCookPrintKey_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dgvCookPrintKey.CurrentCell != null && dgvCookPrintKey.CurrentCell.RowIndex > -1)
                {
                    int rIndex = dgvCookPrintKey.CurrentCell.RowIndex;
                    // The id is read from the hidden id column, not from the visible key text, and
                    // then looked up in lstKeys.
                    string strId = dgvCookPrintKey.Rows[rIndex].Cells["dataGridViewTextBoxColumn3"].Value.ToString();
                    for (int i = 0; i < lstKeys.Count; i++)
                    {
                        if (lstKeys[i].id.ToString() == strId)
                        {
                            string txtCookPrintCnt = txtCookPrint.Text;
                            string key = lstKeys[i].keyVal.ToString();
                            string txt = "";

                            int leng = this.txtCookPrint.Text.Length;
                            int selStart = this.txtCookPrint.SelectionStart;
                            // Text after the caret: for length 10 and caret 4, sLen is 6, so
                            // str_qianhou1 holds characters 0–3 and str_qianhou2 holds characters
                            // 4–9.
                            int sLen = leng - selStart;
                            string str_qianhou1 = txtCookPrintCnt.Substring(0, selStart);
                            string str_qianhou2 = txtCookPrintCnt.Substring(selStart, sLen);
                            // Every key in the list has a branch here, and each branch builds "#{"
                            // + key + "}". A key added to the list without a branch leaves txt
                            // empty, and the template box would then be cleared.
                            if (key == "店名")
                            {
                                txt = str_qianhou1 + "#{店名}" + str_qianhou2;
                            }
                            else if (key == "收银机编号")
                            {
                                txt = str_qianhou1 + "#{收银机编号}" + str_qianhou2;
                            }
                            else if (key == "收银员名称")
                            {
                                txt = str_qianhou1 + "#{收银员名称}" + str_qianhou2;
                            }
                            else if (key == "收银员工号")
                            {
                                txt = str_qianhou1 + "#{收银员工号}" + str_qianhou2;
                            }
                            else if (key == "导购员名称")
                            {
                                txt = str_qianhou1 + "#{导购员名称}" + str_qianhou2;
                            }
                            else if (key == "导购员工号")
                            {
                                txt = str_qianhou1 + "#{导购员工号}" + str_qianhou2;
                            }
                            else if (key == "销售单号")
                            {
                                txt = str_qianhou1 + "#{销售单号}" + str_qianhou2;
                            }
                            else if (key == "销售流水号")
                            {
                                txt = str_qianhou1 + "#{销售流水号}" + str_qianhou2;
                            }
                            else if (key == "牌号")
                            {
                                txt = str_qianhou1 + "#{牌号}" + str_qianhou2;
                            }
                            else if (key == "销售时间")
                            {
                                txt = str_qianhou1 + "#{销售时间}" + str_qianhou2;
                            }
                            else if (key == "销售日期")
                            {
                                txt = str_qianhou1 + "#{销售日期}" + str_qianhou2;
                            }
                            else if (key == "打印时间")
                            {
                                txt = str_qianhou1 + "#{打印时间}" + str_qianhou2;
                            }
                            else if (key == "总数量")
                            {
                                txt = str_qianhou1 + "#{总数量}" + str_qianhou2;
                            }
                            else if (key == "总金额")
                            {
                                txt = str_qianhou1 + "#{总金额}" + str_qianhou2;
                            }
                            else if (key == "总优惠")
                            {
                                txt = str_qianhou1 + "#{总优惠}" + str_qianhou2;
                            }
                            else if (key == "销售备注")
                            {
                                txt = str_qianhou1 + "#{销售备注}" + str_qianhou2;
                            }
                            else if (key == "实收")
                            {
                                txt = str_qianhou1 + "#{实收}" + str_qianhou2;
                            }
                            else if (key == "找零")
                            {
                                txt = str_qianhou1 + "#{找零}" + str_qianhou2;
                            }
                            else if (key == "销售抹零")
                            {
                                txt = str_qianhou1 + "#{销售抹零}" + str_qianhou2;
                            }
                            else if (key == "总原价")
                            {
                                txt = str_qianhou1 + "#{总原价}" + str_qianhou2;
                            }
                            else if (key == "会员名")
                            {
                                txt = str_qianhou1 + "#{会员名}" + str_qianhou2;
                            }
                            else if (key == "模糊会员名")
                            {
                                txt = str_qianhou1 + "#{模糊会员名}" + str_qianhou2;
                            }
                            else if (key == "会员号")
                            {
                                txt = str_qianhou1 + "#{会员号}" + str_qianhou2;
                            }
                            else if (key == "模糊会员号")
                            {
                                txt = str_qianhou1 + "#{模糊会员号}" + str_qianhou2;
                            }
                            else if (key == "会员电话")
                            {
                                txt = str_qianhou1 + "#{会员电话}" + str_qianhou2;
                            }
                            else if (key == "模糊会员电话")
                            {
                                txt = str_qianhou1 + "#{模糊会员电话}" + str_qianhou2;
                            }
                            else if (key == "会员地址")
                            {
                                txt = str_qianhou1 + "#{会员地址}" + str_qianhou2;
                            }
                            else if (key == "积分")
                            {
                                txt = str_qianhou1 + "#{积分}" + str_qianhou2;
                            }
                            else if (key == "本次积分")
                            {
                                txt = str_qianhou1 + "#{本次积分}" + str_qianhou2;
                            }
                            else if (key == "余额")
                            {
                                txt = str_qianhou1 + "#{余额}" + str_qianhou2;
                            }
                            else if (key == "品名")
                            {
                                txt = str_qianhou1 + "#{品名}" + str_qianhou2;
                            }
                            else if (key == "规格")
                            {
                                txt = str_qianhou1 + "#{规格}" + str_qianhou2;
                            }
                            else if (key == "条码")
                            {
                                txt = str_qianhou1 + "#{条码}" + str_qianhou2;
                            }
                            else if (key == "单价")
                            {
                                txt = str_qianhou1 + "#{单价}" + str_qianhou2;
                            }
                            else if (key == "原价")
                            {
                                txt = str_qianhou1 + "#{原价}" + str_qianhou2;
                            }
                            else if (key == "数量")
                            {
                                txt = str_qianhou1 + "#{数量}" + str_qianhou2;
                            }
                            else if (key == "小计")
                            {
                                txt = str_qianhou1 + "#{小计}" + str_qianhou2;
                            }
                            else if (key == "导购员")
                            {
                                txt = str_qianhou1 + "#{导购员}" + str_qianhou2;
                            }
                            else if (key == "货号")
                            {
                                txt = str_qianhou1 + "#{货号}" + str_qianhou2;
                            }
                            else if (key == "折率备注")
                            {
                                txt = str_qianhou1 + "#{折率备注}" + str_qianhou2;
                            }
                            else if (key == "折扣金额")
                            {
                                txt = str_qianhou1 + "#{折扣金额}" + str_qianhou2;
                            }
                            else if (key == "口味")
                            {
                                txt = str_qianhou1 + "#{口味}" + str_qianhou2;
                            }
                            else if (key == "桌号")
                            {
                                txt = str_qianhou1 + "#{桌号}" + str_qianhou2;
                            }
                            else if (key == "桌台名称")
                            {
                                txt = str_qianhou1 + "#{桌台名称}" + str_qianhou2;
                            }
                            else if (key == "用餐人数")
                            {
                                txt = str_qianhou1 + "#{用餐人数}" + str_qianhou2;
                            }
                            else if (key == "配运方式")
                            {
                                txt = str_qianhou1 + "#{配运方式}" + str_qianhou2;
                            }
                            else if (key == "加料")
                            {
                                txt = str_qianhou1 + "#{加料}" + str_qianhou2;
                            }
                            else if (key == "订单来源")
                            {
                                txt = str_qianhou1 + "#{订单来源}" + str_qianhou2;
                            }
                            else if (key == "订单备注")
                            {
                                txt = str_qianhou1 + "#{订单备注}" + str_qianhou2;
                            }
                            else if (key == "送达时间")
                            {
                                txt = str_qianhou1 + "#{送达时间}" + str_qianhou2;
                            }
                            else if (key == "外卖订单号")
                            {
                                txt = str_qianhou1 + "#{外卖订单号}" + str_qianhou2;
                            }
                            else if (key == "就餐方式")
                            {
                                txt = str_qianhou1 + "#{就餐方式}" + str_qianhou2;
                            }
                            else if (key == "厨打数量合计")
                            {
                                txt = str_qianhou1 + "#{厨打数量合计}" + str_qianhou2;
                            }
                            else if (key == "厨打金额合计")
                            {
                                txt = str_qianhou1 + "#{厨打金额合计}" + str_qianhou2;
                            }
                            this.txtCookPrint.Text = txt;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so errors leave this handler as if it had
                // no try block.
                throw;
            }

        }

        private void btnDefaultPrint_Click(object sender, EventArgs e)
        {
            // Replaces the whole box with the built-in template. Nothing is stored until 保存 is
            // pressed. Some of its tokens, such as #{设备名}, #{数量单位}, #{备注} and #{虚线}, are not in
            // the key list.
            string strTemp = "[14]#{设备名}\r\n[9]销售单：#{销售流水号}\r\n[9]收银员：#{收银员名称}\r\n[9]打印时间：#{打印时间}\r\n[9]品名                    数量             金额\r\n#{虚线}\r\n#list\r\n[9]#{品名}45%#{数量单位}20%#{小计}35%\r\n    [8]#{备注}\r\n#list" +
                "\r\n\r\n\r\n";
            txtCookPrint.Text = strTemp;
            MessageBox.Show("恢复默认模板成功.");
        }

        /// <summary>
        /// 保存厨打模板
        /// </summary>
        private void btnSaveCookPrint_Click(object sender, EventArgs e)
        {
            // Saving runs in a fixed order: the suspend switch to the INI file and memory, then
            // the three base parameters, then the template. The success message appears only when
            // both the parameters and the template were saved. Any exception ends the method
            // silently in the empty catch.
            try
            {
                //挂单厨打
                string SupKitPrint = chkSupKitPrint.Checked ? "1" : "0";
                // The INI file and the in-memory SysINIData are written together, so the running
                // session matches what is loaded next time.
                INIFile.GetInstance().IniWriteValue("POS", INIType.AutoSupKitPrint, SupKitPrint);
                SysConfig.GetInstance().SysINIData.SupKitPrint = SupKitPrint;
               
                bool bBaseSetOk = false;
                bool bPrinterOk = false;
                string BaseXdKitPrint = chkBaseXdKitPrint.Checked ? "1" : "0";
                string BasePayKitPrint = chkBasePayKitPrint.Checked ? "1" : "0";
                string BaseKitCook = chkItemCookPrint.Checked ? "1" : "0";
                // The user argument is StaffCode when there is no cloud user id, and
                // "userId:StaffCode" otherwise. For example, cloud user "u1" with staff "007"
                // gives "u1:007", since the concatenation belongs to the else branch of the ?:
                // operator.
                bool result = ParamBLL.GetInstance().SaveBaseSettingKitPrint(string.IsNullOrEmpty(APICommonData.GetInstance().userId) ? this.StaffCode : APICommonData.GetInstance().userId + ":" + this.StaffCode, // 云端----云端用户编码，单机----员工工号
                    BaseXdKitPrint, BasePayKitPrint, BaseKitCook);
                //新版本修改厨打设置需同步参数设置
                if (result)
                {
                    bBaseSetOk = true;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint = BaseXdKitPrint;
                    SysConfig.GetInstance().G_BaseParamConfig.BasePayKitPrint = BasePayKitPrint;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook = BaseKitCook;
                    // The parameter upload runs on a background thread so the form does not wait
                    // for it, and only when the network check passes; its result is not checked.
                    if (GetNetStateIsOk(false))
                    {
                        Thread t = new Thread(new ThreadStart(UploadStoreParam));
                        t.IsBackground = true;
                        t.Start();
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("厨打设置失败");
                    // The close is requested, but the method carries on and still saves the
                    // template below.
                    this.Close();
                }

                StoreFrontprintsettingMaster model = new StoreFrontprintsettingMaster();
                string printType = "CP";
                string objId = StoreId + printType;
                model.id = objId;
                model.printType = printType;
                model.storeId = StoreId;
                model.contentTemplate = txtCookPrint.Text;

                // The three radio buttons share one group box, so at most one is checked. If none
                // is, printSize is left unset on the new model.
                if (rdbCook58.Checked)
                {
                    model.printSize = "58";
                }
                else if (rdbCook78.Checked)
                {
                    model.printSize = "78";
                }
                else if (rdbCook80.Checked)
                {
                    model.printSize = "80";
                }

                model.lastUpdateBy = StaffId;
                model.lastUpdateTime = SysConfig.CurrentDateTimeString;

                ResultModel<string> restmp = PrintTemplateBLL.GetInstance().Update(model);
                // On success the template is uploaded when a cloud user id exists and the cached
                // print settings are reloaded. On failure an empty error message is replaced with
                // a not-found text.
                if (restmp.IsSuccess)
                {
                    #region 厨打模板上传至云端
                    if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                    { 
                        JsonFile<StoreFrontprintsettingMaster> json = new JsonFile<StoreFrontprintsettingMaster>();
                        string strJsonData = json.GetJsonString(model);
                        UploadPrinterSetting(strJsonData);
                    }
                    #endregion
                    bPrinterOk = true;
                    SysConfig.GetInstance().FrontPrintsettingList = PrintTemplateBLL.GetInstance().GetStoreFrontPrintList();

                    Log.SaveLogByBusiness(string.Format("厨打模板: 操作员:{0},修改成功.", StoreId));


                }
                else
                {
                    string msg = "";
                    if (string.IsNullOrEmpty(restmp.ErrorMessage)) msg = "系统没有找到相应模板!";
                    else msg = restmp.ErrorMessage;

                    DrasaRiaMessageBox.ShowMsg(msg, this.Text);
                    Log.SaveLogByBusiness(string.Format("厨打模板: 操作员:{0},修改失败，失败信息：[{1}]", StoreId + "-" + StaffCode, msg));

                }
                // & on two bools evaluates both sides and gives the same result as && here. Both
                // flags must be true for the caches to be refreshed and success reported.
                if (bBaseSetOk & bPrinterOk)
                {
                    SysConfig.GetInstance().FrontPrintsettingList = PrintTemplateBLL.GetInstance().GetStoreFrontPrintList();
                    SysConfig.GetInstance().StorePrinterList = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll();
                    DrasaRiaMessageBox.ShowMsg("保存成功", this.Text);
                }
            }
            catch
            { }
        }

        #region 厨打参数--参数上传
        /// <summary>
        /// 上传厨打模板到云端
        /// </summary>
        private void UploadPrinterSetting(string strJsonData)
        {
            // Sends the template JSON with an HTTP PUT to the exchange service's edit endpoint,
            // using the shared authorization value. Only success is logged; failures and
            // exceptions pass silently.
            try
            {
                string URL = APICommonData.GetInstance().HttpURLYunExchange;
                ResultModel<string> result = InvokingAPI.HttpPut(URL + "/api/posStoreFrontprintsetting/edit",
                    APICommonData.GetInstance().ReqestAuthorization,
                    strJsonData);
                if (result.IsSuccess)
                {
                    Log.SaveLogByBusiness("成功保存厨打模板.");
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the background thread started by the save; it uploads the pos_storeparam table
        /// and ignores the result.
        /// </summary>
        private void UploadStoreParam()
        {
            List<string> lstTab = new List<string> { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(lstTab);
        }
        #endregion

        #region 样式设置
        /// <summary>
        /// 加载样式
        /// </summary>
        public void LoadStyle()
        {
            // Called from the Shown handler after the data load. The row colours set here replace
            // the LightCyan alternating colour set in InitializeComponent.
            Bitmap blueBtnBg = Properties.Resources.blueBtnBg;
            //查询
            btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.BackgroundImage = blueBtnBg;
            btnSearch.ForeColor = Color.White;
            btnSearch.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearch.FlatAppearance.MouseOverBackColor = Color.Transparent;


            //新增
            btnAdd.ForeColor = Color.White;
            btnAdd.FlatAppearance.BorderSize = 0;
            btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
            btnAdd.BackgroundImage = Properties.Resources.btnShallow9050;
            //删除
            btnDelete.ForeColor = Color.White;
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            btnDelete.BackgroundImage = Properties.Resources.btnShallow9050;


            btnOK.ForeColor = Color.White;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            btnOK.BackgroundImage = Properties.Resources.btnShallow9050;

            btnClose.ForeColor = Color.White;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            btnClose.BackgroundImage = Properties.Resources.btnShallow9050;

            dgv.EnableHeadersVisualStyles = false;
            // Even rows get #fffcf5 and alternating rows #f1efeb, overriding the colours set in
            // InitializeComponent.
            dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgv.AutoGenerateColumns = false;
        }

        #endregion

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // The header picture is the form's close control.
            this.Close();
        }




        /// <summary>
        /// The two buttons stand in for the tab headers: the chosen one gets the highlighted image
        /// and white text, the other the plain image and black text, and then the matching page is
        /// selected.
        /// </summary>
        private void BtnTabPag1_Click(object sender, EventArgs e)
        {
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag1.ForeColor = Color.White;
            BtnTabPag2.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = Color.Black;
            tabControl1.SelectedIndex = 0;
        }

        private void BtnTabPag2_Click(object sender, EventArgs e)
        {
            BtnTabPag2.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag2.ForeColor = Color.White;
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = Color.Black;

            // Index 1 is the template page; BtnTabPag1 selects index 0.
            tabControl1.SelectedIndex = 1;
        }
    }
}
