/*
 * Handles returns against an existing receipt: a search loads a receipt by number, shows its
 * header and binds its returnable lines, each carrying an allowed return quantity. The cashier
 * types return quantities into the grid; CellValidating refuses non-numeric, non-positive or
 * over-allowed values, and CellValidated refreshes the totals. The fill-all button copies every
 * allowed quantity into the lines. The return button checks the held receipt and quantities again,
 * builds a new "R" receipt linked to the original and saves it with the positive lines. It then
 * starts a background upload, may open the cash drawer and print, and rebinds the lines still
 * returnable. objSalesHMaster and bsDetail carry the state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;

using DrasaRia.TControl;





using DrasaRia.TLog;
using DrasaRia.Device;
using DrasaRia.Device.Printer;



using DrasaRia.SysManage.BLL;
using DrasaRia.Sockets;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// The form has no border; it is moved by dragging the title panel or the form body through the
    /// two MouseDown handlers.
    /// </summary>
    public class FrmReturnTicket : BaseForm
    {
        /// <summary>
        /// The keyboard may be passed in by the caller; otherwise it is created on first use.
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }

        /// <summary>
        /// 有单退货
        /// </summary>
        /// <param name="keyborad"></param>
        public FrmReturnTicket(FrmKeyboard keyborad)
        {
            InitializeComponent();

            frmKeyborad = keyborad;
        }
        /// <summary>
        /// Each image is applied only when its file path resolves; otherwise the designer look
        /// stays. One image is shared by the four action buttons.
        /// </summary>
        private void InitForm()
        {
            string path = Utils.GetFilePath(@"icon/SalesPic/main_close.png");
            if (!string.IsNullOrEmpty(path))
            {

                picClose.BackgroundImageLayout = ImageLayout.Stretch;
                picClose.BackgroundImage = Image.FromFile(path);
            }
            path = Utils.GetFilePath(@"icon/SalesPic/main_keyboard.jpg");
            if (!string.IsNullOrEmpty(path))
            {

                // The text is cleared because the image replaces the button face.
                btnKeyboard.Text = string.Empty;
                btnKeyboard.BackColor = Color.Transparent;
                btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                btnKeyboard.FlatAppearance.BorderSize = 0;
                btnKeyboard.BackgroundImage = Image.FromFile(path);
            }

            path = Utils.GetFilePath(@"icon/SalesPic/main_button.jpg");
            if (!string.IsNullOrEmpty(path))
            {
                Image img = Image.FromFile(path);

                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImage = img;

                btnPartTicket.BackgroundImageLayout = ImageLayout.Stretch;
                btnPartTicket.FlatAppearance.BorderSize = 0;
                btnPartTicket.BackgroundImage = img;

                btnAllTicket.BackgroundImageLayout = ImageLayout.Stretch;
                btnAllTicket.FlatAppearance.BorderSize = 0;
                btnAllTicket.BackgroundImage = img;

                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImage = img;
            }

            txtKeyword.Focus();
        }
        /// <summary>
        /// Runs on Shown rather than Load so that focusing the keyword box takes effect once the
        /// form is visible.
        /// </summary>
        private void FrmReturnTicket_Shown(object sender, EventArgs e)
        {
            InitForm();
        }

       

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides the separate keyboard form before closing this one.
            if (frmKeyborad != null)
            {
                frmKeyborad.Hide();
            }
            this.Close();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A second click while the keyboard is visible hides it instead of reopening it.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            if (frmKeyborad == null)
            {
                frmKeyborad = new FrmKeyboard();
            }
            else
            {
                if (frmKeyborad.Visible)
                {
                    frmKeyborad.Hide();
                    return;
                }
            }

            // Borderless and top-most, so the keyboard floats over this form; these settings are
            // applied again on every show.
            frmKeyborad.FormBorderStyle = FormBorderStyle.None;
            frmKeyborad.TopMost = true;
            frmKeyborad.keyboardsales += Keyboard_Click;

            Point p = Utils.FindLocation(txtKeyword);
            // Places the keyboard 3 pixels below the keyword box.
            p.Y += txtKeyword.Height + 3;
            frmKeyborad.Location = p;
            frmKeyborad.StartPosition = FormStartPosition.Manual;
            frmKeyborad.Show();
            frmKeyborad.Activate();
        }

        /// <summary>
        /// Returns focus to the keyword box so that keyboard input lands there.
        /// </summary>
        void Keyboard_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            txtKeyword.Focus();
        }

        private void InitData()
        {
            
        }
        /// <summary>
        /// Starts with no receipt, an empty grid and zeroed totals.
        /// </summary>
        private void FrmReturnTicket_Load(object sender, EventArgs e)
        {
            objSalesHMaster = null;
            bsDetail.DataSource = null;
            BindSalesHData(null);
            BindSalesDetailData(null);
        }
        /// <summary>
        /// 绑定商品明细
        /// </summary>
        /// <param name="objSalesH"></param>
        private void BindDetail(ItemManage.Entity.SalesHMaster objSalesH)
        {
            if (objSalesH != null)
            {
                List<SalesDetailMaster> lst = SalesDetailBLL.GetInstance().GetModelListBySalesId(objSalesH.Id);
                bsDetail.DataSource = lst;
            }
            else
            {
                bsDetail.DataSource = null;
            }
        }

        /// <summary>
        /// Repaints the return-quantity cell in the same yellow as its column style. Failures are
        /// logged rather than thrown, because this runs while the grid paints.
        /// </summary>
        private void dgvItem_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = this.dgvItem.Rows[e.RowIndex];
            try
            {

                // Looked up by the column Name "ReturnQty" set in the designer, not by index.
                row.Cells["ReturnQty"].Style.BackColor = Color.FromArgb(255, 255, 192);
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("有单退货 " + ex.Message);
            }



        }
        /// <summary>
        /// 部分退货
        /// </summary>
        private void btnPartTicket_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid first ends any cell edit, so its validation runs before
            // the quantities are read.
            btnPartTicket.Focus();
            // A receipt is only held after a successful lookup.
            if (objSalesHMaster == null)
            {
                // Shown when no search has succeeded since Load or since the last cleared search.
                DrasaRiaMessageBox.ShowMsg("请输入销售单据号");
                return;
            }

            // Checked again here because a search stores the receipt before testing its type, so a
            // rejected receipt can still be held in objSalesHMaster.
            if (objSalesHMaster.SalesType != "S" && objSalesHMaster.SalesType != "W")
            {
                DrasaRiaMessageBox.ShowMsg("退货必须是销售单据和批发单据");
                return;
            }
            // Local reference to the checked receipt, used below as the source of the customer and
            // link fields.
            SalesHMaster objTargetSalesH = objSalesHMaster;
            List<SalesDetailMaster> itemlist = bsDetail.DataSource as List<SalesDetailMaster>;
            // Null when no search has bound any lines.
            if (itemlist == null)
            {
                DrasaRiaMessageBox.ShowMsg("商品退货信息为空，不允许退货","商品退货");
                return;
            }
            // At least one line must have a positive return quantity.
            if (itemlist.FirstOrDefault(p => p.ReturnQty.GetValueOrDefault() > 0) == null)
            {
                DrasaRiaMessageBox.ShowMsg("请输入需要退货的数量.","商品退货");
                return;
            }

            // A null return quantity counts as 0, so only lines above their allowed quantity block
            // the return.
            if (itemlist.FirstOrDefault(p => p.ReturnQty.GetValueOrDefault() > p.AllowReturnQty) != null)
            {
                DrasaRiaMessageBox.ShowMsg("请确保所有退货数量小于等于可退数量.", "商品退货");
                return;
            }
            // Only lines with a positive quantity are sent to be saved.
            List<SalesDetailMaster> detaillist = itemlist.FindAll(p => p.ReturnQty.GetValueOrDefault() > 0);


            SalesHMaster newSalesH = new SalesHMaster();
            // Nothing is saved unless the cashier confirms. Answering No leaves the grid and the
            // typed quantities as they are.
            if (DrasaRiaMessageBox.ShowConfirmMsg("您确定需要退货吗?","商品退货") == DialogResult.Yes)
            {
                SalesHMaster salesHMaster = new SalesHMaster();
                // Creator and cashier are both the staff member logged into this form.
                salesHMaster.CreatedBy = StaffId;
                salesHMaster.CreatedTime = Utils.CurrentDateTimeToString;
                salesHMaster.CashierId = StaffId;
                salesHMaster.CashierName = StaffName;
                salesHMaster.CashierCode = StaffCode;
                salesHMaster.ChangeAmt = 0;
                salesHMaster.ObjectState = DataState.CreateSame;
                salesHMaster.POSId = this.POSId;
                // Date and time come from the current clock as strings produced by Utils.
                salesHMaster.SalesDate = Utils.CurrentDateToString;
                // The new number is prefixed with "R", matching the return type set below.
                salesHMaster.SalesNo = "R" + SalesHBLL.GetInstance().GetMaxSalesNo(this.POSId);
                salesHMaster.SalesType = "R";
                salesHMaster.StoreId = this.StoreId;
                salesHMaster.StoreCode = this.StoreId;
                salesHMaster.SalesTime = Utils.CurrentDateTimeToString;

                // Copies the customer from the original receipt so the return is recorded against
                // the same customer.
                salesHMaster.BirthDay = objTargetSalesH.BirthDay;
                salesHMaster.CustCode = objTargetSalesH.CustCode;
                salesHMaster.CustGradeCode = objTargetSalesH.CustGradeCode;
                salesHMaster.CustGradeId = objTargetSalesH.CustGradeId;
                salesHMaster.CustGradeName = objTargetSalesH.CustGradeName;
                salesHMaster.CustId = objTargetSalesH.CustId;
                salesHMaster.CustName = objTargetSalesH.CustName;
                salesHMaster.CustPhone = objTargetSalesH.CustPhone;
                // Links the return to the receipt it reverses, by id and by number.
                salesHMaster.ReturnSalesId = objTargetSalesH.Id;
                salesHMaster.ReturnSalesNo = objTargetSalesH.SalesNo;
                // The return header carries a negative total quantity, rounded to 2 places. For
                // example, returning 2 and 1.5 gives -3.50.
                salesHMaster.SalesQty = -Decimal.Round(detaillist.Sum(p => p.ReturnQty.GetValueOrDefault()), 2);
                salesHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;

                // Stores with a ParentId pass false here. Every other store passes true.
                bool isLinkCash = true;
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                {
                    isLinkCash = false;
                }
                // Saves the new header together with only the positive lines, passing the
                // configured ChangePayCode and the current HandoverHId. Its IsSuccess decides
                // whether the follow-up steps run or the error message is shown.
                ResultModel<string> result = SalesCommonBLL.GetInstance().SaveReturnByPartTicket(salesHMaster, detaillist,this.ChangePayCode, isLinkCash,SysConfig.GetInstance().HandoverHId,false,0,0,"",null);
                if (result.IsSuccess)
                {
                    //调用上传方法
                    Thread UploadAutomatFileThread = new Thread(SocketCommon.SocketUploading) { IsBackground = true };
                    // IsBackground is true, so a pending upload does not keep the application
                    // running on exit. The return has already been saved at this point whatever
                    // the upload does.
                    UploadAutomatFileThread.Start();  
               
                    // The drawer step runs only when the hardware settings say a cash box is
                    // linked.
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                    {
                        using (PrintDocument pd = new PrintDocument())
                        {
                            string posPrint = SysConfig.GetInstance().SysINIData.SalePrinter;
                            // An empty SalePrinter setting falls back to the default printer.
                            pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(posPrint) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : posPrint;
                            // The drawer is opened only when that printer resolves. Otherwise this
                            // step is silently skipped.
                            if (pd.PrinterSettings.IsValid)
                            {
                                // Sets the drawer command from LinkCashBoxInst, then sends the
                                // open-drawer command to the resolved printer by name.
                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.OPENCASHBOX);
                            }
                        }
                    }

                    // Each line is rounded to 2 places before summing. For example, 3 × 3.335 =
                    // 10.005, which rounds to 10.00 (Decimal.Round rounds midpoints to even).
                    // Lines with no return quantity add 0, so summing itemlist matches summing
                    // detaillist.
                    string sumMoney = itemlist.Sum(p => Decimal.Round(p.ReturnQty.GetValueOrDefault () * p.SalesPrice, 2)).ToString("N2");
                    // Logged under the original receipt's number, not the new return number.
                    Log.SaveLogByBusiness(string.Format("单号:[{0}]商品退货成功,应退金额:{1}", objSalesHMaster.SalesNo, sumMoney));
                    DrasaRiaMessageBox.ShowMsg(string.Format("退货成功,应退金额:{0}",sumMoney));

                    if (AllowPrint)
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint(salesHMaster.Id, null, PRINTDOCTYPE.SalesDoc)) { }
                    }
                    // Resets the totals labels to zero before the grid is reloaded.
                    BindSalesDetailData(null);
                    // The label stays visible with the last refund amount until another successful
                    // return in this form replaces it; a new search does not hide it.
                    lblReturnValue.Visible = true;
                    if (detaillist != null)
                    {
                        lblReturnValue.Text = string.Format("上单退货金额:￥{0}",sumMoney);
                    }
                    // Reloads the original receipt's lines so the grid reflects what is still
                    // returnable after this return.
                    bsDetail.DataSource = SalesDetailBLL.GetInstance().GetListByReturnData(objSalesHMaster.Id);
                }
                else
                {
                    Log.SaveLogByBusiness(string.Format("商品退货 单号{0}商品退货失败", result.ErrorMessage));
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品退货失败:{0}", result.ErrorMessage), "商品退货");
                }
            }

           
        }


        /// <summary>
        /// 全部退货
        /// </summary>
        private void btnAllTicket_Click(object sender, EventArgs e)
        {
            // Only fills every line's return quantity with its allowed quantity. Nothing is saved
            // until the return button is pressed.
            List<SalesDetailMaster> itemlist = bsDetail.DataSource as List<SalesDetailMaster>;
            if (itemlist != null)
            {
                itemlist.ForEach(p =>
                    {
                        // Copied as is, so a line with 0 allowed gets 0 and is left out of the
                        // saved lines by the positive-quantity filter.
                        p.ReturnQty = p.AllowReturnQty;
                    });
            }
            // List<T> raises no change events, so the binding has to be told to re-read the edited
            // values.
            bsDetail.ResetBindings(false);
            // The totals now show the full returnable quantity and amount.
            BindSalesDetailData(itemlist);
        }

        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Switches to the Simplified Chinese US-keyboard layout so that digits typed into the
            // cell parse as numbers. If that layout is not installed, the input language stays as
            // it is.
            foreach (InputLanguage lg in InputLanguage.InstalledInputLanguages)
            {
                if (lg.LayoutName == "中文(简体) - 美式键盘")
                {
                    InputLanguage.CurrentInputLanguage = lg;
                    break;
                }
            }
            // Header cells have index -1 and are skipped.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                List<SalesDetailMaster> itemlist = bsDetail.DataSource as List<SalesDetailMaster>;
                // Assumes grid rows follow the order of the bound list, so the row index picks the
                // matching detail.
                SalesDetailMaster objSalesD = itemlist[e.RowIndex];
                DataGridView dgv = sender as DataGridView;
                // Clears any row error first; this handler reports problems through message boxes
                // instead.
                dgv.Rows[e.RowIndex].ErrorText = "";
                if (dgv.Columns[e.ColumnIndex].Name == "ReturnQty")
                {
                    // An empty cell passes validation and leaves the line's return quantity unset,
                    // which counts as 0 everywhere else.
                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string pasttime = e.FormattedValue.ToString();
                        decimal time = 0.00M;
                        if (!Decimal.TryParse(e.FormattedValue.ToString(), out time))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量是无效数量,确认是否在英文输入法下输入数字.",pasttime),"退货数量");
                            // Cancelling keeps the cell in edit mode with the rejected text, so
                            // focus cannot leave it until the value is valid or emptied.
                            e.Cancel = true;
                            return;
                        }

                        // Zero and negative values are refused, so emptying the cell is the only
                        // way to leave a line out.
                        if (time <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量必须大于0.", pasttime), "退货数量");
                            e.Cancel = true;
                            return;
                        }
                        // A quantity equal to the allowed quantity is accepted. Only a larger one
                        // is refused.
                        if (objSalesD.AllowReturnQty < time)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量必须小于可退数量[{1}].", pasttime, objSalesD.AllowReturnQty), "退货数量");
                            // For example, with 2 allowed, an input of 2 passes and 2.5 is
                            // cancelled here.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only after validation has accepted the value, so the totals never include a refused
        /// quantity.
        /// </summary>
        private void dgvItem_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            List<SalesDetailMaster> itemlist = bsDetail.DataSource as List<SalesDetailMaster>;
            // Recomputes the totals after every validated edit.
            BindSalesDetailData(itemlist);
        }

        #region 属性定义
        /// <summary>
        /// Set by btnSearch_Click and read by btnPartTicket_Click. It is null after Load, after an
        /// empty keyword and when a lookup finds nothing.
        /// </summary>
        private SalesHMaster objSalesHMaster
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Cleared first so that an empty keyword or a failed lookup leaves no receipt or lines
            // from an earlier search.
            objSalesHMaster = null;
            bsDetail.DataSource = null;

            String keyword = txtKeyword.Text.Trim();
            if (!string.IsNullOrEmpty(keyword))
            {
                if (frmKeyborad != null)
                {
                    // Hides the on-screen keyboard once a keyword is submitted.
                    frmKeyborad.Hide();
                }
                // Looks the receipt up by its exact number. A null result gets the
                // not-found-or-cancelled message.
                objSalesHMaster = SalesHBLL.GetInstance().GetModelBySalesNo(keyword);
                if (objSalesHMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg("未找到销售单据或者已经取消单据.");
                    return;
                }
                // Only types "S" and "W" pass; a refused receipt still stays in objSalesHMaster.
                if (objSalesHMaster.SalesType != "S" && objSalesHMaster.SalesType != "W")
                {
                    DrasaRiaMessageBox.ShowMsg("退货必须是销售单据和批发单据");
                    return;
                }
                BindSalesHData(objSalesHMaster);
                // Fetches the returnable lines by receipt Id, passing the configured QtyNumber
                // setting.
                List<SalesDetailMaster> lstSaleDetails = SalesDetailBLL.GetInstance().GetListByReturnData(objSalesHMaster.Id, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                // A receipt with nothing left to return still shows its header, but no lines are
                // bound.
                if (lstSaleDetails == null||lstSaleDetails.Count<=0)
                {
                    DrasaRiaMessageBox.ShowMsg("没有商品可退");
                    return;
                }
                // Numbers lines from 1 for the display column.
                int index = 1;
                if (lstSaleDetails != null)
                {
                    foreach (SalesDetailMaster objDetail in lstSaleDetails)
                    {
                        objDetail.LineNo = index;
                        index++;
                    }
                }

                // Binding this list lets grid edits write ReturnQty straight into these objects,
                // which the fill-all and return buttons then read.
                bsDetail.DataSource = lstSaleDetails;
                BindSalesDetailData(lstSaleDetails);
            }
            else
            {
                // objSalesHMaster is null here, so this clears the header labels.
                BindSalesHData(objSalesHMaster);
                bsDetail.DataSource = null;
            }
        }


        /// <summary>
        /// 设置销售单显示
        /// </summary>
        /// <param name="obj"></param>
        private void BindSalesHData(SalesHMaster obj)
        {
            // Every label is cleared first, so passing null blanks the whole header.
            lblCashierName.Text = string.Empty;
            lblCustCode.Text = string.Empty;
            lblCustName.Text = string.Empty;
            lblSalesAmt.Text = string.Empty;
            lblSalesNo.Text = string.Empty;
            lblSalesTime.Text = string.Empty;
            lblPOSId.Text = string.Empty;
            lblSerialNum.Text = string.Empty;
            if (obj != null)
            {
                lblSalesTime.Text = obj.SalesTime;
                // Shown as the cashier name followed by the cashier code in parentheses.
                lblCashierName.Text = obj.CashierName + "(" + obj.CashierCode + ")";
                lblCustCode.Text = obj.CustCode;
                lblCustName.Text = obj.CustName;
                // N2 gives two decimals with group separators in the current culture; for example,
                // 1234.5 shows as 1,234.50.
                lblSalesAmt.Text = obj.SalesAmt.ToString("N2");
                lblSalesNo.Text = obj.SalesNo;

                lblPOSId.Text = obj.POSId;
                lblSerialNum.Text = obj.SerialNum;
            }
        }

        private void BindSalesDetailData(List<SalesDetailMaster> lst)
        {
            // Starts from the zero texts, so a null list shows zeros.
            lblTTLQty.Text = "退货数量： 0.00";
            lblTTLSalesAmt.Text = "退货金额：￥0.00";
            if (lst != null)
            {
                // Null return quantities count as 0 in both sums. For example, a line of 3 at
                // 3.335 shows 10.01 in the amount label, since ToString("N2") rounds 10.005 away
                // from zero, while the message after a successful return shows 10.00.
                lblTTLQty.Text = "退货数量： " + lst.Sum(p => p.ReturnQty.GetValueOrDefault()).ToString("N2");
                // Unlike the saved refund amount, this total does not round each line before
                // summing.
                lblTTLSalesAmt.Text = "退货金额：￥" + lst.Sum(p => p.ReturnQty.GetValueOrDefault() * p.SalesPrice).ToString("N2");
            }
        }

        /// <summary>
        /// Enter in the keyword box runs the search.
        /// </summary>
        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return has the same value as Keys.Enter.
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick raises the button's Click event, so Enter runs the same handler as
                // a mouse click.
                btnSearch.PerformClick();
            }
        }

        private void FrmReturnTicket_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture and sending a caption hit lets the borderless form be
            // dragged by its body.
            ReleaseCapture();
            // The lParam parameter of the Message in WndProc is set to two zeros. Cool huh.
            SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        /// <summary>
        /// Same drag behaviour for the title bar panel.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // The lParam parameter of the Message in WndProc is set to two zeros. Cool huh.
            SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Holds bsDetail, which is created with this container, so Dispose releases it with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private PictureBox picClose;
        private Label label15;
        private Panel panel3;
        private TButton btnKeyboard;
        private TEscButton btnCancel;
        private TButton btnSearch;
        private TextBox txtKeyword;
        private TButton btnAllTicket;
        private TButton btnPartTicket;
        /// <summary>
        /// Uses EditOnEnter, so moving onto the return-quantity cell starts editing at once.
        /// </summary>
        private TDataGridView dgvItem;
        /// <summary>
        /// Sits between dgvItem and the SalesDetailMaster list; Load, search and the return button
        /// replace its DataSource.
        /// </summary>
        private BindingSource bsDetail;
        private Label label1;
        private Label label3;
        private Label label2;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label lblSalesNo;
        private Label lblCashierName;
        private Label lblCustName;
        private Label lblCustCode;
        private Label lblSalesAmt;
        private Label lblSalesTime;
        private GroupBox groupBox1;
        private Label lblTTLQty;
        private Label lblTTLSalesAmt;
        private Label label8;
        private Label lblPOSId;
        private Label label10;
        private Label lblSerialNum;
        /// <summary>
        /// Hidden until the first successful return in this form.
        /// </summary>
        private Label lblReturnValue;
        private DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn salesQtyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn AllowReturnQty;
        /// <summary>
        /// The only column not marked ReadOnly, so it is the only cell the cashier can edit. Its
        /// Name is matched by the validation and paint handlers.
        /// </summary>
        private DataGridViewTextBoxColumn ReturnQty;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets bsDetail's DataSource to the SalesDetailMaster type, so the columns
        /// bind by property name before any list is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.picClose = new PictureBox();
            this.label15 = new Label();
            this.panel3 = new Panel();
            this.lblTTLQty = new Label();
            this.lblTTLSalesAmt = new Label();
            this.lblCashierName = new Label();
            this.lblCustName = new Label();
            this.lblCustCode = new Label();
            this.lblSalesAmt = new Label();
            this.lblSalesTime = new Label();
            this.lblSalesNo = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dgvItem = new TDataGridView();
            this.lineNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.salesPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.salesQtyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.AllowReturnQty = new DataGridViewTextBoxColumn();
            this.ReturnQty = new DataGridViewTextBoxColumn();
            this.bsDetail = new BindingSource(this.components);
            this.btnKeyboard = new TButton();
            this.btnCancel = new TEscButton();
            this.btnAllTicket = new TButton();
            this.btnPartTicket = new TButton();
            this.btnSearch = new TButton();
            this.txtKeyword = new TextBox();
            this.groupBox1 = new GroupBox();
            this.lblReturnValue = new Label();
            this.label10 = new Label();
            this.label8 = new Label();
            this.lblSerialNum = new Label();
            this.lblPOSId = new Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(0, 162, 245);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1008, 46);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.BackColor = Color.Transparent;
            this.picClose.Location = new Point(957, 5);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(36, 36);
            this.picClose.TabIndex = 9;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("宋体", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = Color.White;
            this.label15.Location = new Point(422, 9);
            this.label15.Name = "label15";
            this.label15.Size = new Size(124, 27);
            this.label15.TabIndex = 0;
            this.label15.Text = "有单退货";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblTTLQty);
            this.panel3.Controls.Add(this.lblTTLSalesAmt);
            this.panel3.Controls.Add(this.lblCashierName);
            this.panel3.Controls.Add(this.lblCustName);
            this.panel3.Controls.Add(this.lblCustCode);
            this.panel3.Controls.Add(this.lblSalesAmt);
            this.panel3.Controls.Add(this.lblSalesTime);
            this.panel3.Controls.Add(this.lblSalesNo);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.dgvItem);
            this.panel3.Controls.Add(this.btnKeyboard);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnAllTicket);
            this.panel3.Controls.Add(this.btnPartTicket);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.txtKeyword);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1008, 576);
            this.panel3.TabIndex = 6;
            // 
            // lblTTLQty
            // 
            this.lblTTLQty.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTTLQty.ForeColor = Color.Red;
            this.lblTTLQty.Location = new Point(810, 533);
            this.lblTTLQty.Name = "lblTTLQty";
            this.lblTTLQty.Size = new Size(178, 23);
            this.lblTTLQty.TabIndex = 11;
            this.lblTTLQty.Text = "总数量";
            this.lblTTLQty.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTTLSalesAmt
            // 
            this.lblTTLSalesAmt.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTTLSalesAmt.ForeColor = Color.Red;
            this.lblTTLSalesAmt.Location = new Point(591, 533);
            this.lblTTLSalesAmt.Name = "lblTTLSalesAmt";
            this.lblTTLSalesAmt.Size = new Size(213, 23);
            this.lblTTLSalesAmt.TabIndex = 10;
            this.lblTTLSalesAmt.Text = "总金额";
            this.lblTTLSalesAmt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCashierName
            // 
            this.lblCashierName.AutoSize = true;
            this.lblCashierName.Location = new Point(82, 204);
            this.lblCashierName.Name = "lblCashierName";
            this.lblCashierName.Size = new Size(41, 12);
            this.lblCashierName.TabIndex = 7;
            this.lblCashierName.Text = "收银员";
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Location = new Point(82, 180);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new Size(29, 12);
            this.lblCustName.TabIndex = 7;
            this.lblCustName.Text = "顾客";
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Location = new Point(82, 156);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new Size(53, 12);
            this.lblCustCode.TabIndex = 7;
            this.lblCustCode.Text = "顾客编号";
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.AutoSize = true;
            this.lblSalesAmt.Location = new Point(82, 132);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new Size(29, 12);
            this.lblSalesAmt.TabIndex = 7;
            this.lblSalesAmt.Text = "金额";
            // 
            // lblSalesTime
            // 
            this.lblSalesTime.AutoSize = true;
            this.lblSalesTime.Location = new Point(82, 108);
            this.lblSalesTime.Name = "lblSalesTime";
            this.lblSalesTime.Size = new Size(53, 12);
            this.lblSalesTime.TabIndex = 7;
            this.lblSalesTime.Text = "销售时间";
            // 
            // lblSalesNo
            // 
            this.lblSalesNo.AutoSize = true;
            this.lblSalesNo.Location = new Point(82, 84);
            this.lblSalesNo.Name = "lblSalesNo";
            this.lblSalesNo.Size = new Size(53, 12);
            this.lblSalesNo.TabIndex = 7;
            this.lblSalesNo.Text = "销售单号";
            // 
            // label6
            // 
            this.label6.Location = new Point(11, 200);
            this.label6.Name = "label6";
            this.label6.Size = new Size(71, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "收银员 :";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new Point(11, 176);
            this.label5.Name = "label5";
            this.label5.Size = new Size(71, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "顾客姓名 :";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new Point(11, 152);
            this.label4.Name = "label4";
            this.label4.Size = new Size(71, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "顾客编号 :";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new Point(11, 128);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "金额 :";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new Point(11, 104);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "销售时间:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new Point(11, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "销售单号:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = Color.White;
            this.dgvItem.BorderStyle = BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new Font("Microsoft JhengHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.ColumnHeadersHeight = 35;
            this.dgvItem.Columns.AddRange(new DataGridViewColumn[] {
            this.lineNoDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.salesPriceDataGridViewTextBoxColumn,
            this.salesQtyDataGridViewTextBoxColumn,
            this.AllowReturnQty,
            this.ReturnQty});
            this.dgvItem.CustomFormats = "NNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.bsDetail;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft JhengHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItem.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new Point(241, 51);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 46;
            this.dgvItem.Size = new Size(751, 469);
            this.dgvItem.TabIndex = 5;
            this.dgvItem.CellValidated += new DataGridViewCellEventHandler(this.dgvItem_CellValidated);
            this.dgvItem.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvItem_RowPrePaint);
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.lineNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "行号";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Width = 50;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "货号";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 120;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "品名";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // salesPriceDataGridViewTextBoxColumn
            // 
            this.salesPriceDataGridViewTextBoxColumn.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.salesPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.salesPriceDataGridViewTextBoxColumn.HeaderText = "售价";
            this.salesPriceDataGridViewTextBoxColumn.Name = "salesPriceDataGridViewTextBoxColumn";
            this.salesPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesPriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // salesQtyDataGridViewTextBoxColumn
            // 
            this.salesQtyDataGridViewTextBoxColumn.DataPropertyName = "SalesQty";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.NullValue = null;
            this.salesQtyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.salesQtyDataGridViewTextBoxColumn.HeaderText = "数量";
            this.salesQtyDataGridViewTextBoxColumn.Name = "salesQtyDataGridViewTextBoxColumn";
            this.salesQtyDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesQtyDataGridViewTextBoxColumn.Width = 60;
            // 
            // AllowReturnQty
            // 
            this.AllowReturnQty.DataPropertyName = "AllowReturnQty";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.AllowReturnQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.AllowReturnQty.HeaderText = "可退数量";
            this.AllowReturnQty.Name = "AllowReturnQty";
            this.AllowReturnQty.ReadOnly = true;
            this.AllowReturnQty.Width = 80;
            // 
            // ReturnQty
            // 
            this.ReturnQty.DataPropertyName = "ReturnQty";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle8.Format = "N2";
            this.ReturnQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.ReturnQty.HeaderText = "退货数量";
            this.ReturnQty.Name = "ReturnQty";
            this.ReturnQty.Width = 80;
            // 
            // bsDetail
            // 
            this.bsDetail.DataSource = typeof(SalesDetailMaster);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = Color.FromArgb(247, 127, 40);
            this.btnKeyboard.FlatStyle = FlatStyle.Flat;
            this.btnKeyboard.ForeColor = Color.White;
            this.btnKeyboard.FunctionName = null;
            this.btnKeyboard.Location = new Point(241, 12);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new Size(60, 30);
            this.btnKeyboard.TabIndex = 2;
            this.btnKeyboard.Text = "小键盘";
            this.btnKeyboard.UseVisualStyleBackColor = false;
            this.btnKeyboard.Click += new EventHandler(this.btnKeyboard_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(255, 224, 192);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlText;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = Keys.Escape;
            this.btnCancel.Location = new Point(525, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(70, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "返回";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnAllTicket
            // 
            this.btnAllTicket.BackColor = Color.FromArgb(255, 224, 192);
            this.btnAllTicket.FlatStyle = FlatStyle.Flat;
            this.btnAllTicket.ForeColor = SystemColors.ControlText;
            this.btnAllTicket.FunctionName = null;
            this.btnAllTicket.Location = new Point(376, 10);
            this.btnAllTicket.Name = "btnAllTicket";
            this.btnAllTicket.Size = new Size(76, 35);
            this.btnAllTicket.TabIndex = 3;
            this.btnAllTicket.Text = "退所有数量";
            this.btnAllTicket.UseVisualStyleBackColor = false;
            this.btnAllTicket.Click += new EventHandler(this.btnAllTicket_Click);
            // 
            // btnPartTicket
            // 
            this.btnPartTicket.BackColor = Color.FromArgb(255, 224, 192);
            this.btnPartTicket.FlatStyle = FlatStyle.Flat;
            this.btnPartTicket.ForeColor = SystemColors.ControlText;
            this.btnPartTicket.FunctionName = null;
            this.btnPartTicket.Location = new Point(454, 10);
            this.btnPartTicket.Name = "btnPartTicket";
            this.btnPartTicket.Size = new Size(70, 35);
            this.btnPartTicket.TabIndex = 3;
            this.btnPartTicket.Text = "退货";
            this.btnPartTicket.UseVisualStyleBackColor = false;
            this.btnPartTicket.Click += new EventHandler(this.btnPartTicket_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.FromArgb(255, 224, 192);
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.ForeColor = SystemColors.ControlText;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new Point(305, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(70, 35);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtKeyword.Location = new Point(16, 13);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new Size(219, 29);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyDown += new KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblReturnValue);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblSerialNum);
            this.groupBox1.Controls.Add(this.lblPOSId);
            this.groupBox1.Location = new Point(5, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(230, 472);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "销售信息";
            // 
            // lblReturnValue
            // 
            this.lblReturnValue.AutoSize = true;
            this.lblReturnValue.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblReturnValue.ForeColor = Color.Red;
            this.lblReturnValue.Location = new Point(8, 235);
            this.lblReturnValue.Name = "lblReturnValue";
            this.lblReturnValue.Size = new Size(199, 16);
            this.lblReturnValue.TabIndex = 8;
            this.lblReturnValue.Text = "上单退货金额：15000.00";
            this.lblReturnValue.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new Point(6, 198);
            this.label10.Name = "label10";
            this.label10.Size = new Size(71, 23);
            this.label10.TabIndex = 6;
            this.label10.Text = "流水号 :";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new Point(6, 175);
            this.label8.Name = "label8";
            this.label8.Size = new Size(71, 23);
            this.label8.TabIndex = 6;
            this.label8.Text = "收银机 :";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSerialNum
            // 
            this.lblSerialNum.AutoSize = true;
            this.lblSerialNum.Location = new Point(77, 203);
            this.lblSerialNum.Name = "lblSerialNum";
            this.lblSerialNum.Size = new Size(53, 12);
            this.lblSerialNum.TabIndex = 7;
            this.lblSerialNum.Text = "收银流水";
            // 
            // lblPOSId
            // 
            this.lblPOSId.AutoSize = true;
            this.lblPOSId.Location = new Point(77, 180);
            this.lblPOSId.Name = "lblPOSId";
            this.lblPOSId.Size = new Size(65, 12);
            this.lblPOSId.TabIndex = 7;
            this.lblPOSId.Text = "收银机编号";
            // 
            // FrmReturnTicket
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 622);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmReturnTicket";
            this.ShowInTaskbar = false;
            this.Text = "有单退货";
            this.Load += new EventHandler(this.FrmReturnTicket_Load);
            this.Shown += new EventHandler(this.FrmReturnTicket_Shown);
            this.MouseDown += new MouseEventHandler(this.FrmReturnTicket_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
