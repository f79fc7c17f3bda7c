/*
 * Styles the sales grid, resets the current sale, and handles parking ("suspending") and
 * retrieving orders for the main sales form. DataGridView chooses a dark or light look from
 * SysConfig and then applies settings shared by both. SalesCompleteByClear replaces
 * G_SaleHGridInfo with a fresh sale and rebinds dgvSales through bsSalesDetail, so the grid and
 * the sale share one item list. BtnSuspend_Click acts on that bound list: if it has rows, the sale
 * is written to a JSON file, either on its own or merged into an already parked order; if it is
 * empty or null, a parked order is loaded back, restoring its customer, sales mode and lines. On
 * both paths a background thread then runs UpdateSuspendQty, unless an earlier return has already
 * left the method.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using DrasaRia.StockManage;
using DrasaRia.Pay;
using Google.Protobuf;
using DrasaRia.SysManage;
using OpenCvSharp.Extensions;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : DrasaRia.BaseForm
    {
        #region 退货更改找零金额

        private decimal ReturnChangeAmt { get; set; }
        private string ReturnSalesNo { get; set; }
        public string ReturnSingleAamount { get; set; }

        public string freeRemark { get; set; }

        public FrmGridMain frmGridMain { get; set; }

        #endregion 退货更改找零金额

        #region 配置DataGridView
        /// <summary>
        /// Applies one of two themes to dgvSales, pnlborder and lblLine, then applies shared
        /// settings that override some branch values. For example, the light branch's 12pt font
        /// becomes the GridFontSize font, its Single header border becomes None, and the dark
        /// branch's EnableResizing header mode becomes DisableResizing.
        /// </summary>
        public void DataGridView()
        {
            // isBlack selects the dark theme; any other value gets the light theme in the else
            // branch.
            if (DrasaRia.SysConfig.GetInstance().isBlack)
            {
                dgvSales.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgvSales.ColumnHeadersHeight = 35;
                dgvSales.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgvSales.AllowUserToAddRows = false;
                dgvSales.AllowUserToDeleteRows = false;
                dgvSales.RowHeadersVisible = false;
                //个别样式
                dgvSales.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0x17, 0xa7, 0xfe);
                // Dark theme: no outer border, dark grey grid lines, and the same near-black
                // background for the grid area, row headers, normal rows and alternating rows, so
                // no striping shows.
                dgvSales.BorderStyle = BorderStyle.None;
                dgvSales.GridColor = Color.FromArgb(66, 66, 66);
                dgvSales.BackgroundColor = Color.FromArgb(16, 17, 24);

                dgvSales.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(16, 17, 24);
                dgvSales.RowsDefaultCellStyle.BackColor = Color.FromArgb(16, 17, 24);
                dgvSales.RowsDefaultCellStyle.ForeColor = Color.White;
                // RowTemplate affects only rows the grid creates after this point, so the height
                // from G_uiConfig applies to rows added once this has run.
                dgvSales.RowTemplate.Height = DrasaRia.SysConfig.GetInstance().G_uiConfig.GridHeight;

                dgvSales.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(16, 17, 24);

                string headBackgroundPath = Utils.GetFilePath("icon/SalesPic/Blackborder.png");
                // The border image is loaded only when GetFilePath returns a non-empty path; any
                // exception from Image.FromFile goes to the caller.
                if (!string.IsNullOrEmpty(headBackgroundPath))
                {
                    pnlborder.BackgroundImageLayout = ImageLayout.Stretch;
                    pnlborder.BackgroundImage = Image.FromFile(headBackgroundPath);
                }

                lblLine.ForeColor = Color.White;
            }
            else
            {
                //配置
                DataGridViewCellStyle EvenDataGridViewCellStyle = new DataGridViewCellStyle();

                DataGridViewCellStyle HeaderCellStyle = new DataGridViewCellStyle();
                // In the light theme, alternating rows get this cream colour and the other rows
                // are white, which gives the grid its striping.
                EvenDataGridViewCellStyle.BackColor = Color.FromArgb(255, 252, 245);
                dgvSales.AllowUserToAddRows = false;
                dgvSales.AllowUserToDeleteRows = false;
                dgvSales.DefaultCellStyle.Font = new System.Drawing.Font(G_FontName, 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
                dgvSales.AlternatingRowsDefaultCellStyle = EvenDataGridViewCellStyle;
                dgvSales.RowsDefaultCellStyle.BackColor = Color.White;
                dgvSales.BackgroundColor = Color.FromArgb(232, 232, 232);
                dgvSales.BorderStyle = BorderStyle.None;
                dgvSales.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                HeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                HeaderCellStyle.BackColor = Color.FromArgb(241, 239, 235);
                HeaderCellStyle.Font = new Font(G_FontName, 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
                HeaderCellStyle.ForeColor = Color.White;
                HeaderCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
                HeaderCellStyle.SelectionForeColor = Color.FromArgb(249, 192, 94);
                // Turning off header visual styles lets header colours set on the grid show
                // instead of the system theme's header look.
                dgvSales.EnableHeadersVisualStyles = false;
                dgvSales.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
                dgvSales.RowHeadersVisible = false;
                dgvSales.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
                dgvSales.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSales.RowTemplate.Height = DrasaRia.SysConfig.GetInstance().G_uiConfig.GridHeight;
                dgvSales.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
                dgvSales.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);
                // Light theme takes its border image from embedded resources, so it does not
                // depend on a file on disk the way the dark theme does.
                pnlborder.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.border;
                lblLine.ForeColor = Color.Black;
                dgvSales.RowsDefaultCellStyle.ForeColor = Color.Black;
                dgvSales.RowHeadersVisible = false;
            }
          // Everything from here on runs for both themes, and it overrides any earlier value for
          // the same property.
          dgvSales.ColumnHeadersHeight = 35;
            dgvSales.AllowUserToResizeRows = false;
            dgvSales.AllowUserToResizeColumns = true;
            dgvSales.RowTemplate.ReadOnly = false;
           
            // Font size comes from G_uiConfig.GridFontSize, with GDI charset 0 where the light
            // branch used 134.
            dgvSales.DefaultCellStyle.Font = new System.Drawing.Font(G_FontName, SysConfig.GetInstance().G_uiConfig.GridFontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgvSales.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvSales.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Repaints the grid and any cell being edited so the new styles appear at once.
            dgvSales.Refresh();
            dgvSales.RefreshEdit();
        }
        #endregion 配置DataGridView
        #region 清空
        /// <summary>
        /// Starts a new empty sale. The new SalesHGridMaster takes the current total and per-line
        /// rounding types from G_BaseParamConfig. One new list becomes both the sale's
        /// SalesItemList and the binding source, so later adds to G_SaleHGridInfo.SalesItemList are
        /// the rows the grid shows. With isClearAll false, the selected customer and
        /// CommonSales.AdvanceOrder are kept. Because a new list is assigned rather than the old
        /// one being cleared, any object still holding the old list keeps its lines.
        /// </summary>
        public void SalesCompleteByClear(bool isClearAll = true)
        {
            G_SaleHGridInfo = new SalesHGridMaster();
            G_SaleHGridInfo.AmountRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            G_SaleHGridInfo.SingleRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            // 清楚上次付款数据
            this.bsSalesDetail.DataSource = G_SaleHGridInfo.SalesItemList = new List<SalesDetailMaster>();
            dgvSales.DataSource = null;//Mono binds the columns to the list's fields only when the grid's source is set anew
            dgvSales.DataSource = this.bsSalesDetail;
            if (isClearAll)
            {
                //清空用户信息
                SelectedCustomer = null;
              
                //清空用户优惠券
                CommonSales.AdvanceOrder.Clear();

            }
          
            // showcust is true only when SalesNo has a value; it is passed to RefreshShopUI along
            // with the initialization operation type.
            bool showcust = string.IsNullOrEmpty(SalesNo) ? false : true;
            RefreshShopUI(BtnOperateType.初始化, true, showcust);
            // Clears the stock-shortage flag that a retrieval sets when CompareAllQty fails, so it
            // does not carry into the next sale.
            SuspendStockQtyNotEnough = false;
        }
        #endregion 清空
        #region 挂单和取单
        /// <summary>
        /// Parks or retrieves an order, depending on whether the grid's bound list has rows.
        /// Parking writes a SalesCommonMaster through JsonFile, logs it, clears the screen and may
        /// print a receipt. Retrieving loads a parked order, restores customer, status and mode,
        /// adds its lines and checks stock. Errors on either path are shown as a message and
        /// logged, not rethrown.
        /// </summary>
        private void BtnSuspend_Click(object sender, EventArgs e)
        {
            // The cached item stock list is emptied before either path runs.
            CommonSales.GetInstance().LstItemStock.Clear();
            //首先关闭支付信息
            ClosePayMsg();
            var SaleItemList = this.bsSalesDetail.DataSource as List<SalesDetailMaster>;
            // A null list, for example a data source of another type, counts as empty and leads to
            // retrieval.
            if (SaleItemList != null && SaleItemList.Count > 0)
            {
                #region 挂单
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    DrasaRia.Common.Voice.SuspendVoice();
                }
                // Staff code "1001" skips this check. Other staff with ProhibitBills set may park
                // only when GetStaffRule grants 禁止挂单; otherwise the method returns with nothing
                // saved and without starting the UpdateSuspendQty thread.
                if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.ProhibitBills && !DrasaRia.BaseForm.GetStaffRule(DrasaRia.BaseForm.Authorize.禁止挂单, StaffCode))
                {
                    return;
                }

                try
                {
                    string TableNumber = "";
                    string Remark = "";
                    string backupDJ = "";
                    bool isAndNumber = false;
                    SalesCommonMaster saleMerge = null;
                    string isSupendPrint = SysConfig.GetInstance().SysINIData.SuspendPrint;
                    // The table-number dialog appears only when the TableNumber setting is "1"; it
                    // is prefilled with the table of the last retrieved order. Cancelling returns
                    // before anything is saved. When the dialog is not shown, TableNumber and
                    // Remark stay empty and isAndNumber stays false, so the plain park path runs.
                    if (SysConfig.GetInstance().SysINIData.TableNumber == "1")
                    {
                        using (FrmTableNumber tableDialog = new FrmTableNumber(oldSupendTableNo))
                        {
                            tableDialog.StartPosition = FormStartPosition.CenterParent;
                            tableDialog.ShowInTaskbar = false;
                            tableDialog.ShowDialog();
                            if (tableDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                TableNumber = tableDialog.ReturnTableNumber;
                                Remark = tableDialog.ReturnRemark;
                                isAndNumber = tableDialog.IsMerge;
                                saleMerge = tableDialog.SalesCommonMaster;

                                if (saleMerge != null && !string.IsNullOrEmpty(saleMerge.GDocNo))//将挂单的单号带进来,保持单号不变
                                {
                                    backupDJ = saleMerge.GDocNo;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    #region 并单
                    // Merge path: the current lines are appended to the parked order chosen in the
                    // dialog, and that order's file is replaced by a new one.
                    if (isAndNumber)
                    {
                        //会员不匹配不能并单
                        if ((string.IsNullOrEmpty(saleMerge.objSalesH.CustId) && SelectedCustomer != null) || (SelectedCustomer == null && !string.IsNullOrEmpty(saleMerge.objSalesH.CustId) || (!string.IsNullOrEmpty(saleMerge.objSalesH.CustId) && SelectedCustomer != null && saleMerge.objSalesH.CustId != SelectedCustomer.id)))
                        {
                            DrasaRiaMessageBox.ShowMsg("不满足并单条件!");
                            return;
                        }
                        //不同模式的单不能并单
                        var salesType = "S";
                        if (SalesStatus == SalesStatusEnum.W)
                            salesType = "W";
                        if (!SalesMode)
                        {
                            salesType = "R";
                        }
                        if (saleMerge.objSalesH.SalesType != salesType)
                        {
                            DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                            return;
                        }
                        // In return mode, the parked order's SalesStatus must also match: 0 for
                        // status R and 2 for status D. These are the codes the plain park path
                        // writes.
                        if (!SalesMode)
                        {
                            if (SalesStatus == SalesStatusEnum.R && saleMerge.SalesStatus != 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                return;
                            }
                            if (SalesStatus == SalesStatusEnum.D && saleMerge.SalesStatus != 2)
                            {
                                DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                return;
                            }
                        }
                        //放单
                        SalesCommonMaster model = new SalesCommonMaster();
                        model.TableNumberNo = TableNumber;
                        if (!string.IsNullOrEmpty(Remark))
                        {
                            model.Remark = Remark;
                        }
                        else
                        {
                            model.Remark = saleMerge.Remark;
                        }
                        // The merged order keeps the parked order's document number, taken from
                        // backupDJ.
                        model.GDocNo = backupDJ;
                        if (!string.IsNullOrEmpty(model.GDocNo) && isAndNumber == false) //单号存在不为并单，分配新的单号
                        {
                            model.GDocNo = string.Format("G{0}{1}_{2}", this.POSId, System.DateTime.Now.ToString("yyMMddHH"), System.DateTime.Now.ToString("mmss"));
                        }
                        // Creation time, park time, header and detail list all come from the
                        // parked order. The parked customer and mode therefore stay, and nothing
                        // from the current sale's header is written.
                        model.CreatedTime = saleMerge.CreatedTime;
                        model.GDTimes = saleMerge.GDTimes;
                        model.objSalesH = saleMerge.objSalesH;
                        model.lstSalesDetail = saleMerge.lstSalesDetail;
                        //和新的单做合并
                        int LineNo = 0;
                        // Finds the highest existing LineNo. An empty parked list leaves it at 0,
                        // so appended lines start at 1.
                        if (model.lstSalesDetail != null && model.lstSalesDetail.Count > 0)
                        {
                            //找到最大的行号处理
                            LineNo = model.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList()[0].LineNo;
                        }

                        for (int i = 0; i < G_SaleHGridInfo.SalesItemList.Count; i++)
                        {
                            // Current lines are renumbered after the parked ones. Example: parked
                            // LineNo 1, 2, 5 gives 5, so three current lines become 6, 7, 8. The
                            // renumbering changes the objects in the grid's list.
                            G_SaleHGridInfo.SalesItemList[i].LineNo = (LineNo + i + 1);
                            model.lstSalesDetail.Add(G_SaleHGridInfo.SalesItemList[i]);
                        }
                        // Each line's SalesAmt is recomputed as price times quantity, e.g. 12.50 ×
                        // 3 = 37.50, replacing any stored amount before saving.
                        model.lstSalesDetail.ForEach(p =>
                        {
                            p.SalesAmt = p.SalesPrice * p.SalesQty;
                        });
                        // The parked file is deleted once the merged order is written under a
                        // new name. If Save throws, the catch shows the failure and the parked
                        // file stays.
                        var fileModel = saleMerge;
                        JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
                        // GetSuspendFilePath supplies the file name, and Save writes the whole
                        // merged container to it.
                        jsonFile.fileName = Utils.GetSuspendFilePath();
                        jsonFile.Save(model);
                        Utils.DeleteSuspendByFileName(fileModel.FilePath, fileModel.FileName);
                        // Logs operation "8" with the merged lines and the current authorizer,
                        // then empties the static strauthorizer so the next logged operation does
                        // not reuse it.
                        DailyOperateLog.SaveOpeLog("8", string.Empty, model.lstSalesDetail, strauthorizer);
                        DrasaRia.BaseForm.strauthorizer = string.Empty;
                        // Clearing runs only after the save and delete, so a throw from either
                        // leaves the current lines on screen.
                        SalesCompleteByClear();//清空当前屏幕
                        #region 记录日志
                        TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, jsonFile.fileName, ""));
                        #endregion
                        #region 挂单小票
                        // SuspendPrint "1" prints a park receipt; "0" is the receipt-type argument
                        // here, and retrieval passes "1". The using block has no body, so anything
                        // it does happens while the form is constructed or disposed.
                        if (isSupendPrint == "1")
                        {
                            using (FrmCommonPrint frm = new FrmCommonPrint(model, "0", "")) { }
                        }
                        #endregion
                        #endregion
                    }
                    else
                    {
                        // Plain park: the current sale becomes a new parked order.
                        SalesCommonMaster model2 = new SalesCommonMaster();
                        model2.TableNumberNo = TableNumber;
                        model2.Remark = Remark;
                        #region 头部信息
                        SalesHMaster HModel = new SalesHMaster();
                        HModel.CreatedTime = SysConfig.CurrentDateTimeString;
                        // When the new container has no number yet, one is built as "G", the POS
                        // id, two-digit year, month, day and hour, an underscore, then minute and
                        // second.
                        if (string.IsNullOrEmpty(model2.GDocNo))
                        {
                            model2.GDocNo = string.Format("G{0}{1}_{2}", this.POSId, System.DateTime.Now.ToString("yyMMddHH"), System.DateTime.Now.ToString("mmss"));
                        }
                        //销售模式
                        HModel.SalesType = "S";
                        HModel.SaleStatus = "S";
                        if (base.SalesStatus == SalesStatusEnum.W)
                        {
                            HModel.SalesType = "W";
                            HModel.SaleStatus = "W";
                        }
                        if (!SalesMode)
                        {
                            HModel.SalesType = "R";
                            if (SalesStatus == SalesStatusEnum.R)
                            {
                                model2.SalesStatus = 0;
                            }
                            if (SalesStatus == SalesStatusEnum.D)
                            {
                                model2.SalesStatus = 2;
                            }
                        }
                        // The customer's id and code are stored so retrieval can look it up again:
                        // by CustId locally or by CustCode from the cloud.
                        if (SelectedCustomer != null)
                        {
                            HModel.CustId = SelectedCustomer.id;
                            HModel.CustName = SelectedCustomer.custName;
                            HModel.CustCode = SelectedCustomer.custCode;
                        }

                        #endregion 头部信息
                        // datalist is the grid's own list, not a copy, so the saved lines are the
                        // on-screen objects with their current LineNo values.
                        var datalist = SaleItemList;
                        model2.CreatedTime = SysConfig.CurrentDateTimeString;
                        model2.GDTimes = SysConfig.CurrentDateTimeString;
                        model2.objSalesH = HModel;
                        model2.lstSalesDetail = datalist;
                        model2.lstSalesDetail.ForEach(p =>
                        {
                            p.SalesAmt = p.SalesPrice * p.SalesQty;
                        });
                        JsonFile<SalesCommonMaster> jsonFile2 = new JsonFile<SalesCommonMaster>();
                        jsonFile2.fileName = Utils.GetSuspendFilePath();
                        jsonFile2.Save(model2);
                        DrasaRia.DailyOperateLog.SaveOpeLog("8", "", model2.lstSalesDetail, strauthorizer);
                        DrasaRia.BaseForm.strauthorizer = string.Empty;
                        // SalesCompleteByClear assigns a new list instead of clearing this one, so
                        // model2.lstSalesDetail still holds the lines for the receipt printed
                        // below.
                        SalesCompleteByClear();//清空当前屏幕
                        // After a plain park the remembered table number is reset, so the next
                        // dialog opens empty; the merge path leaves it unchanged.
                        oldSupendTableNo = "";
                        #region 记录日志
                        TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, jsonFile2.fileName, ""));
                        #endregion
                        #region 挂单小票
                        if (isSupendPrint == "1")
                        {
                            using (FrmCommonPrint frm = new FrmCommonPrint(model2, "0", "")) { };
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("销售挂单失败.");
                    DrasaRia.TLog.Log.SaveLogByError("销售挂单失败:" + ex.Message);
                }
                #endregion
            }
            else
            {
                #region 取单
                try
                {
                    //开启挂单音效时播放语音
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.SuspendVoice2();
                    }
                    // Staff without TakeBackBills must be granted 取回挂单 by GetStaffRule. Otherwise
                    // the method returns, which also skips the UpdateSuspendQty thread.
                    if (!SysConfig.GetInstance().G_LoginStaff.TakeBackBills && !DrasaRia.BaseForm.GetStaffRule(DrasaRia.BaseForm.Authorize.取回挂单, StaffCode))
                    {
                        return;
                    }
                    string isSupendPrintOut = SysConfig.GetInstance().SysINIData.SuspendPrintOut;
                    var list = GetSuspendData();
                    // A null result skips all retrieval work, and the method goes on to start the
                    // background thread.
                    if (list != null)
                    {
                        string msgWZ = "，却因为商户修改信息或者网络状况，导致获取在线会员失败！";
                        bool custIsSucess = true;
                        // Exactly one parked order with SuspendQuery "0" is loaded directly. Zero
                        // orders, several orders, or any other SuspendQuery value open the list
                        // dialog instead.
                        if (list.Count == 1 && SysConfig.GetInstance().SysINIData.SuspendQuery == "0")
                        {
                            var model = list[0];
                            if (model != null)
                            {
                                // The table number is remembered so the next park prefills the
                                // table dialog with it.
                                oldSupendTableNo = model.TableNumberNo;
                            }
                            else
                            {
                                return;
                            }
                            // The customer is reloaded only when the header has a CustId. With
                            // StoreSysCodeIsNull the local CustBLL looks it up by id; otherwise
                            // the cloud lookup uses CustCode. A failed cloud lookup shows a
                            // message, marks custIsSucess false so msgWZ is added to the log, and
                            // retrieval goes on without a customer.
                            if(model?.objSalesH!=null && !string.IsNullOrEmpty(model.objSalesH.CustId))
                            {

                         
                                //会员
                                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                                {
                                    SelectedCustomer = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetModel(model.objSalesH.CustId);
                                }
                                else
                                {
                                    AccessType accessType = AccessType.Null;
                                    string msg = "";
                                    SelectedCustomer = comCust.GetCustomerForCloud(model.objSalesH.CustCode, "1", "", ref msg, ref accessType);
                                }
                                if (SelectedCustomer == null && !SysConfig.GetInstance().StoreSysCodeIsNull)
                                {
                                    custIsSucess = false;
                                    DrasaRiaMessageBox.ShowMsg("无法取得会员信息，请先检查商户信息或者网络状况！\r\n商户是否改过密码或网络是否存在异常！");
                                }
                            }
                            string msgLog = string.Format("成功取回挂单单据:{0}", model.FileName);
                            // Logs operation "14" with the parked lines, then empties
                            // strauthorizer the same way parking does.
                            DailyOperateLog.SaveOpeLog("14", "", model.lstSalesDetail, strauthorizer);
                            DrasaRia.BaseForm.strauthorizer = string.Empty;
                            if (!custIsSucess)
                            {
                                msgLog = string.Format("成功取回挂单单据:{0}", model.FileName + msgWZ);
                            }
                            TLog.Log.SaveLogByBusiness(msgLog);
                            #region 打印挂单小票
                            if (isSupendPrintOut == "1")
                            {
                                //打印挂单小票
                                using (FrmCommonPrint frm = new FrmCommonPrint(model, "1", "")) { };
                            }
                            #endregion
                            //文件备份
                            if (!CommonSales.BackupSuspend(model.FileName, model.FilePath))
                            {
                                return;
                            }
                            Utils.DeleteSuspendByFileName(model.FilePath, model.FileName);
                            // Header SaleStatus "S" maps to status R, and any other value, such as
                            // "W", maps to D. The result goes into both SysConfig and CommonParam
                            // so the two agree.
                            SysConfig.GetInstance().G_SalesStatusEnum = model.objSalesH.SaleStatus == "S" ? SalesStatusEnum.R : SalesStatusEnum.D;
                            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                            // SalesType "S" or "W" selects sales mode and "R" selects return mode;
                            // any other value leaves SalesMode as it was.
                            if (model.objSalesH.SalesType == "S" || model.objSalesH.SalesType == "W")
                            {
                                SalesMode = true;
                            }
                            else if (model.objSalesH.SalesType == "R")
                            {
                                SalesMode = false;
                            }
                            SetSalesStus();
                            // Park and cancel are disabled while lines are added and enabled again
                            // afterwards.
                            btnSuspend.Enabled = false;
                            btnCancelSales.Enabled = false;
                            if (model.lstSalesDetail != null)
                            {
                                model.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList().ForEach(p =>
                                {
                                    this.G_SaleHGridInfo.SalesItemList.Add(p);
                                });
                                #region 获取兑券金额到全局变量
                                if (model.objSalesH.SalesType == "S")
                                {
                                    //获取兑券
                                    ZFBPYPItem(Math.Abs(G_SaleHGridInfo.ShopTTLSalesAmt) - G_SaleHGridInfo.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt), true);
                                }
                                #endregion
                            }
                            btnSuspend.Enabled = true;
                            btnCancelSales.Enabled = true;
                            // The lines are attached to the header before DjStrOverlay gets it;
                            // "4" is the code for direct retrieval and "5" for retrieval from the
                            // list dialog.
                            model.objSalesH.salesDetailMasterslist = model.lstSalesDetail;
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "4", model.objSalesH, null);
                            SuspendStockQtyNotEnough = false;
                            // When CompareAllQty reports a shortage, SuspendStockQtyNotEnough
                            // stays true until SalesCompleteByClear resets it. The message appears
                            // only if one was returned, and focus moves back to the keyword box.
                            if (!CommonSales.CompareAllQty(model.lstSalesDetail, SalesMode, out var qtyMsg))
                            {
                                SuspendStockQtyNotEnough = true;
                                if (!string.IsNullOrEmpty(qtyMsg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(qtyMsg);
                                }
                                txtKeyword.Focus();
                            }
                        }
                        else
                        {
                            // The list dialog path. Cancelling, or a null ReturnValue, loads
                            // nothing, but the promotion refresh below still runs. This path loads
                            // the order without the BackupSuspend and delete steps used for a
                            // single order.
                            using (FrmSuspendList suspendList = new FrmSuspendList())
                            {
                                suspendList.StartPosition = FormStartPosition.CenterParent;
                                suspendList.ShowInTaskbar = false;
                                suspendList.ShowDialog();
                                if (suspendList.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (suspendList.ReturnValue != null)
                                    {
                                        var model = suspendList.ReturnValue;
                                        oldSupendTableNo = model.TableNumberNo;
                                        //会员
                                        if (model?.objSalesH!=null && !string.IsNullOrEmpty(model.objSalesH.CustId))
                                        {
                                            if (SysConfig.GetInstance().StoreSysCodeIsNull)
                                            {
                                                SelectedCustomer = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetModel(model.objSalesH.CustId);
                                            }
                                            else
                                            {
                                                AccessType accessType = AccessType.Null;
                                                string msg = "";
                                                SelectedCustomer = comCust.GetCustomerForCloud(model.objSalesH.CustCode, "1", "", ref msg, ref accessType);
                                            }
                                            if (SelectedCustomer == null && !SysConfig.GetInstance().StoreSysCodeIsNull)
                                            {
                                                custIsSucess = false;
                                                DrasaRiaMessageBox.ShowMsg("无法取得会员信息，请先检查商户信息或者网络状况！\r\n商户是否改过密码或网络是否存在异常！");
                                            }
                                        }
                                        DailyOperateLog.SaveOpeLog("14", "", model.lstSalesDetail, strauthorizer);
                                        DrasaRia.BaseForm.strauthorizer = string.Empty;
                                        string msgLog = string.Format("成功取回挂单单据:{0}", model.FileName);
                                        if (!custIsSucess)
                                        {
                                            msgLog = string.Format("成功取回挂单单据:{0}", model.FileName + msgWZ);
                                        }
                                        TLog.Log.SaveLogByBusiness(msgLog);
                                        #region 打印挂单小票
                                        if (isSupendPrintOut == "1")
                                        {
                                            //打印挂单小票
                                            using (FrmCommonPrint frm = new FrmCommonPrint(model, "1", "")) { };
                                        }
                                        #endregion
                                        // Same status and mode restore as the single-order path,
                                        // so changes to either branch should be made in both.
                                        SysConfig.GetInstance().G_SalesStatusEnum = model.objSalesH.SaleStatus == "S" ? SalesStatusEnum.R : SalesStatusEnum.D;
                                        CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                                        if (model.objSalesH.SalesType == "S" || model.objSalesH.SalesType == "W")
                                        {
                                            SalesMode = true;
                                        }
                                        else if (model.objSalesH.SalesType == "R")
                                        {
                                            SalesMode = false;
                                        }
                                        SetSalesStus();
                                        btnSuspend.Enabled = false;
                                        btnCancelSales.Enabled = false;
                                        if (model.lstSalesDetail != null)
                                        {
                                            model.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList().ForEach(p =>
                                            {
                                                this.G_SaleHGridInfo.SalesItemList.Add(p);
                                            });
                                            #region 获取兑券金额到全局变量
                                            if (model.objSalesH.SalesType == "S")
                                            {
                                                //获取兑券
                                                ZFBPYPItem(Math.Abs(G_SaleHGridInfo.ShopTTLSalesAmt) - G_SaleHGridInfo.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt), true);
                                            }
                                            #endregion
                                        }
                                        btnSuspend.Enabled = true;
                                        btnCancelSales.Enabled = true;
                                        //增加显示信息
                                        model.objSalesH.salesDetailMasterslist = model.lstSalesDetail;
                                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "5", model.objSalesH, null);
                                        SuspendStockQtyNotEnough = false;
                                        if (!CommonSales.CompareAllQty(model.lstSalesDetail, SalesMode, out var qtyMsg) )
                                        {
                                            SuspendStockQtyNotEnough = true;
                                            if (!string.IsNullOrEmpty(qtyMsg))
                                            {
                                                DrasaRiaMessageBox.ShowMsg(qtyMsg);
                                            }
                                            txtKeyword.Focus();
                                        }
                                    }
                                }
                            }
                        }
                        // Recalculates promotions for all lines with the current customer. It runs
                        // after either branch whenever GetSuspendData returned a list, except when
                        // the single-order path returned early.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.初始化,true);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("取单失败.");
                    DrasaRia.TLog.Log.SaveLogByError("取单失败:" + ex.Message);
                }
            }
            // UpdateSuspendQty runs on a background thread after both paths, so a sale that is
            // closing does not keep the process alive. Every early return above skips it.
            ThreadStart childref = new ThreadStart(UpdateSuspendQty);
            Thread childThread = new Thread(childref);
            childThread.IsBackground = true;
            childThread.Start();

            // Focus returns to the keyword box so the next scan or entry goes there.
            txtKeyword.Focus();
        }

        #endregion 挂单和取单
    }
}
