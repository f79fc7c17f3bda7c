/*
 * A dialog for creating or editing one stock in/out slip: a header (type, remark, code, creator
 * and approver) plus detail rows shown in the grid. The constructor either starts a new slip or
 * loads an existing one through Initia. Items come in through the barcode box (search) or the
 * chooser dialog (btnOption_Click). In both paths Add first merges items already on the slip, then
 * ChioseBind appends the rest as new rows and rebinds. Grid edits are checked in
 * dgvItem_CellValidating, which also recomputes each row's amount. Saving sends header and details
 * to STKOutInCommBLL; approval first compares the working list with the snapshot taken at load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using System.Linq;
using DrasaRia.CommonTool;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using TextBoxWatermark;

namespace DrasaRia.StockManageUI
{
    public partial class FrmSTKOutInHEdit :  BaseForm
    {
        /// <summary>
        /// Container handed to the business layer; btnSave_Click and Aprroved each build a new one
        /// and attach the current header and the working detail list.
        /// </summary>
        public STKOutInCommMaster STKOutInCommMaster{get;set;}
        /// <summary>
        /// ObjectState Add means the slip is new: Load and the type combo then generate a code, and
        /// save takes the insert branch. Initia sets Modified, which keeps the loaded code and
        /// makes ExChang do its comparison.
        /// </summary>
        public STKOutInHMaster STKOutInHMaster { get; set; }
        /// <summary>
        /// Working detail rows. Rows marked Del stay in this list so that the save can send them;
        /// Bind leaves them out of the grid.
        /// </summary>
        public List<STKOutInDetailMaster> STKOutInDetailList { get; set; }
        /// <summary>
        /// Snapshot loaded in Initia and read only by ExChang. The new-slip constructor leaves it
        /// null, which is harmless because ExChang reads it only for Modified headers.
        /// </summary>
        public List<STKOutInDetailMaster> OldSTKOutInDetailList { get; set; }
        /// <summary>
        /// Prefix letter, "I" or "O", for generated slip codes. Load and
        /// cmbStockAdjTy_SelectedIndexChanged set it together with Type.
        /// </summary>
        string TypeName;
        string Type;
        /// <summary>
        /// Slip total. It is reset and re-summed from the grid's TTLAmt cells on every save.
        /// </summary>
        decimal OutInTTLAmt;
        /// <summary>
        /// Constructor for a new slip. InitializeComponent must run first, because SetGridFormat
        /// and typeDate touch the grid and combo it creates.
        /// </summary>
        public FrmSTKOutInHEdit()
        {
            InitializeComponent();
            this.SetGridFormat();
            this.typeDate();
            this.txtCreatedBy.Text = this.StaffName;
            this.txtCreatedTime.Text = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            this.STKOutInHMaster = new STKOutInHMaster();
            // Marks the header as new so the save assigns fresh ids and the code is generated
            // rather than loaded.
            this.STKOutInHMaster.ObjectState = DrasaRia.DataState.Add;
            this.STKOutInDetailList = new List<STKOutInDetailMaster>();
           
            // Approval stays disabled on a new slip because there is no stored slip to approve
            // until it has been saved.
            this.btnChick.Enabled = false;


        }

        /// <summary>
        /// Constructor for an existing slip. The header is stored before Initia runs, so Load later
        /// sees ObjectState Modified and keeps the loaded code.
        /// </summary>
        public FrmSTKOutInHEdit(STKOutInHMaster sTKOutInHMaster)
        {
            
            InitializeComponent();
            this.SetGridFormat();
            this.typeDate();
            this.STKOutInHMaster = sTKOutInHMaster;
            this.Initia(sTKOutInHMaster);
        }
        /// <summary>
        /// 设置列格式化数量小数位数
        /// </summary>
        private void SetGridFormat()
        {
            // Only the Qty column is listed for the grid's custom formatting, and the configured
            // number of quantity decimals is passed as a string.
            this.dgvItem.CustomGridColumns = new List<string>() { "Qty" };
            this.dgvItem.CustomFormats = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber.ToString();
        }
      
      
        /// <summary>
        /// Loads an existing slip into the form and does nothing when given null. End runs first,
        /// so an approved slip (status 1) has its editing controls locked before any data is bound.
        /// </summary>
        public void Initia(STKOutInHMaster sTKOutInHMaster)
        {
            if (sTKOutInHMaster != null)
            {
                this.End(sTKOutInHMaster.Status);
                sTKOutInHMaster.ObjectState = DataState.Modified;
                 this.OldSTKOutInDetailList = new List<STKOutInDetailMaster>();
                this.txtOutInCode.Text = sTKOutInHMaster.OutInCode;
                string type = string.Empty;

                // OutInType is compared case-insensitively; any value other than "IN" is shown as
                // the out type.
                if (sTKOutInHMaster.OutInType.ToUpper() == "IN")
                {
                    type="入库";
                }
                else
                {
                    type = "出库";
                }

                // The type cannot change on an existing slip. Setting Text selects the combo entry
                // whose display text matches.
                cmbStockAdjTy.Enabled = false;
                cmbStockAdjTy.Text = type;
                this.txtRemark.Text = sTKOutInHMaster.Remark;
                // The working list and the snapshot are filled by two separate calls with the same
                // arguments. ExChang compares them row by row, so both must come back in the same
                // order.
                this.STKOutInDetailList = STKOutInDetailBLL.GetInstance().GetSTKOutInItem(sTKOutInHMaster.Id, new int[] { SysConfig.GetInstance().G_BaseParamConfig.QtyNumber });
                this.OldSTKOutInDetailList = STKOutInDetailBLL.GetInstance().GetSTKOutInItem(sTKOutInHMaster.Id, new int[] { SysConfig.GetInstance().G_BaseParamConfig.QtyNumber });
                this.Bind();
                // The header stores CreatedTime as a value that Convert.ToDateTime parses; here it
                // is reformatted for display.
                this.txtCreatedTime.Text = Convert.ToDateTime(sTKOutInHMaster.CreatedTime).ToString("yyyy-MM-dd HH:mm:ss");
                this.txtCreatedBy.Text = sTKOutInHMaster.CreatedName;
                this.txtAprrovedBy.Text = sTKOutInHMaster.AprrovedName;
                string aprrovedTime = string.Empty;
                // A slip that has not been approved has no approval time, so its box stays blank.
                if (sTKOutInHMaster.AprrovedTime != null)
                {
                    aprrovedTime = Convert.ToDateTime(sTKOutInHMaster.AprrovedTime).ToString("yyyy-MM-dd HH:mm:ss");
                }
                this.txtAprrovedTime.Text = aprrovedTime;
            }
        }

        /// <summary>
        /// Derives the code prefix from the combo's display text. Any text other than the in
        /// entry's text gives "O"/"OUT".
        /// </summary>
        private void FrmSTKOutInHEdit_Load(object sender, EventArgs e)
        {

            if (cmbStockAdjTy.Text == "入库")
            {
                this.TypeName = "I";
                this.Type = "IN";
            }
            else
            {
                this.TypeName = "O";
                this.Type = "OUT";
            }

            // The code is "I" or "O" followed by a 15-digit stamp in the pattern yyMMddHHssmmfff
            // (seconds come before minutes). It is only made for a new slip, so the code that
            // Initia put in the box is kept.
            if (this.STKOutInHMaster == null || this.STKOutInHMaster.ObjectState == DataState.Add)
            {
                txtOutInCode.Text = this.TypeName + DateTime.Now.ToString("yyMMddHHssmmfff");
            }
            // Sets the hint shown in the empty barcode box.
            TextBoxTool.SetWatermark(txtcode, "请输入条码或扫条码");
            this.SetDisplayCloumn();
        }

        /// <summary>
        /// Shows or hides the purchase price, price and amount columns according to the login
        /// staff's comma-separated CommonCommission list. They are shown only when some entry
        /// equals "9000". For example, "100,9000" hides the columns at "100", then shows them at
        /// "9000" and returns, so they end up visible; "100,200" or an empty value leaves them
        /// hidden.
        /// </summary>
        private void SetDisplayCloumn()
        {
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] commonCommission = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(new char[] { ',' });
                foreach (string r in commonCommission)
                {
                    if (r == "9000")
                    {
                        this.dgvItem.Columns["RetailPrice"].Visible = true;
                        this.dgvItem.Columns["Price"].Visible = true;
                        this.dgvItem.Columns["TTLAmt"].Visible = true;
                        return;
                    }
                    else
                    {
                        this.dgvItem.Columns["RetailPrice"].Visible = false;
                        this.dgvItem.Columns["Price"].Visible = false;
                        this.dgvItem.Columns["TTLAmt"].Visible = false;
                        continue;
                    }
                }

            }
            else
            {
                this.dgvItem.Columns["RetailPrice"].Visible = false;
                this.dgvItem.Columns["Price"].Visible = false;
                this.dgvItem.Columns["TTLAmt"].Visible = false;
                return;
            }
        }

       

        /// <summary>
        /// Opens the item chooser with the current barcode text. The dialog also receives the
        /// working list for its own duplicate handling.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {

            FrmChooseItem form = new FrmChooseItem("S", txtcode.Text);
            //将当前的列表传给窗体去处理重复性问题
            form.STKOutInDetailList = this.STKOutInDetailList;
            form.actionType = "出入库单";
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {

                // Add removes merged items from this list in place, so ChioseBind only appends the
                // items not yet on the slip. Swapping the two calls would create duplicate rows.
                List<ItemMaster> listItem = form.ReturnItemList;
                if (listItem != null && listItem.Count > 0 )
                {
                    this.Add(listItem,this.STKOutInDetailList);
                    this.ChioseBind(listItem);

                } 
            }

            // Whether or not the chooser was confirmed, the cursor goes to column index 5 (Qty,
            // counting from the link column at 0) of the last row and editing starts.
            if (this.dgvItem.Rows.Count > 0)
            {

                this.dgvItem.CurrentCell = this.dgvItem.Rows[this.dgvItem.Rows.Count - 1].Cells[5];
                this.dgvItem.BeginEdit(true);
            }
            }

        #region 绑定数据
        /// <summary>
        /// List.FindAll builds a new list that holds the same detail objects. Grid edits therefore
        /// change rows in STKOutInDetailList, but grid row indexes count only the non-deleted rows.
        /// </summary>
        public void Bind()
        {
           this.sTKOutInDetailMasterBindingSource.DataSource = STKOutInDetailList.FindAll(p => p.ObjectState != DrasaRia.DataState.Del);
        }
        #endregion

     


        #region 保存
        /// <summary>
        /// Flow: check that rows exist, ask for confirmation, total the amounts, fill in the header
        /// and details, send them to the business layer, then offer approval.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.Verify())
                {
                    return;
                }
               
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确认要出入库操作吗?", "出入库", null) == DialogResult.No)
                {
                    return;
                }
                OutInTTLAmt = 0;
                // Only rows visible in the grid are summed, so Del rows are excluded. For example,
                // rows of 2 × 3.50 and 1 × 4.00 give 7.00 + 4.00 = 11.00.
                for (int i = 0; i < dgvItem.Rows.Count; i++)
                {
                    OutInTTLAmt += DataParse.GetDecimal(dgvItem.Rows[i].Cells["TTLAmt"].Value.ToString());
                 
                 }
                
               
                STKOutInCommMaster = new STKOutInCommMaster();
                #region 拼凑出入库单主表
                // New slip: the header gets a generated id and the code shown in the box.
                // StoreCode is filled from StoreId as well.
                if (this.STKOutInHMaster.ObjectState == DataState.Add)
                {
                    this.STKOutInHMaster.Id = Utils.GuidToStringID();
                    this.STKOutInHMaster.OutInCode = this.txtOutInCode.Text;
                    this.STKOutInHMaster.StoreId = this.StoreId;
                    this.STKOutInHMaster.StoreCode = this.StoreId;
                    this.STKOutInHMaster.OutInDate = Utils.CurrentDateToString;
                    this.STKOutInHMaster.CreatedBy = this.StaffId;
                    this.STKOutInHMaster.CreatedTime = txtCreatedTime.Text;
                    this.STKOutInHMaster.CreatedName = this.StaffName;
                    #region 拼凑出入库单明细
                    // Every row in the list gets a new id and creator stamp here, since on a new
                    // slip all rows are unsaved.
                    this.STKOutInDetailList.ForEach(p =>
                    {
                        p.Id = Utils.GuidToStringID();
                    p.StoreId = this.StoreId;
                    p.StoreCode = this.StoreId;
                    p.CreatedBy = this.StaffId;
                    p.CreatedTime = SysConfig.CurrentDateTimeString;
                });
                    #endregion
            }
                else
                {
                    this.STKOutInHMaster.Status = this.STKOutInHMaster.Status;
                    this.STKOutInHMaster.LastUpdateBy = this.StaffId;
                    this.STKOutInHMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    // Only one group is stamped. When any Normal row exists, only Normal rows get
                    // update stamps; Add rows get creator stamps only when the slip has no Normal
                    // rows.
                    if (this.STKOutInDetailList.Find(p=>p.ObjectState ==DataState.Normal) != null)
                    {
                        this.STKOutInDetailList.FindAll(p => p.ObjectState == DataState.Normal).ForEach(p => { p.LastUpdateBy = this.StaffId; p.LastUpdateTime = SysConfig.CurrentDateTimeString; });
                    }
                    else if (this.STKOutInDetailList.Find(p => p.ObjectState == DataState.Add) != null)
                    {
                        this.STKOutInDetailList.FindAll(p => p.ObjectState == DataState.Add).ForEach(p => { p.CreatedBy = this.StaffId; p.CreatedTime = SysConfig.CurrentDateTimeString; });
                    }
                    // The stored slip's status is re-read before saving. Status 1 or higher means
                    // it has already been approved elsewhere, so the save is abandoned.
                    if (STKOutInHBLL.GetInstance().CurrentStatus(STKOutInHMaster.OutInCode) >= 1)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前单据状态已被修改");
                        return;
                    }
                  
                }
                // SelectedValue is the entry's Id from typeDate ("IN" or "OUT"), not its display
                // text.
                this.STKOutInHMaster.OutInType = this.cmbStockAdjTy.SelectedValue.ToString();
                this.STKOutInHMaster.Remark = this.txtRemark.Text.Trim();
                this.STKOutInHMaster.OutInTTLAmt =OutInTTLAmt;
                #endregion






                this.STKOutInCommMaster.STKOutInHMaster = this.STKOutInHMaster;
                this.STKOutInCommMaster.STKOutInDetailList = this.STKOutInDetailList;
                // On success the user may approve at once. Setting DialogResult to OK then closes
                // the modal dialog; on failure the form stays open with its data.
                var result = STKOutInCommBLL.GetInstance().SaveSTKOutIn(this.STKOutInCommMaster);
                if (result.IsSuccess) {
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品出入库;商品出入库编辑成功 操作人员:{0}; 单据号:{1}", this.StaffName, this.txtOutInCode.Text));
                    //是否审核
                    if (DrasaRiaMessageBox.ShowConfirmMsg("单据号保存成功是否继续审核", "确认", null) == DialogResult.Yes)
                    {
                        this.Aprroved(this.STKOutInHMaster.OutInCode);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("单据保存失败");
                    DrasaRia.TLog.Log.SaveLogByError(string.Format("商品出入库;商品出入库编辑失败;操作人员：{0}，单据号：{1}", this.StaffName, this.txtOutInCode.Text)); 
               }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("单据保存失败");
                DrasaRia.TLog.Log.SaveLogByError(string.Format("商品出入库;操作人员：{0},商品出入单据编辑失败，错误：{1}", this.StaffName, ex.ToString()));
            }
        }
        #endregion

        #region 删除明细行
        /// <summary>
        /// Handles clicks on the link column, which is identified by its DataPropertyName
        /// "operation"; clicks on the header row (index -1) are ignored.
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {

                if (string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
                {

                    // The row index maps into the filtered list that Bind built, not into
                    // STKOutInDetailList.
                    List<STKOutInDetailMaster> allData = (List<STKOutInDetailMaster>)sTKOutInDetailMasterBindingSource.DataSource;
                    if (allData != null)
                    {
                        STKOutInDetailMaster deletedRow = allData[e.RowIndex];
                        // A row added since the last save (ObjectState Add) has never been stored,
                        // so it is dropped from the working list outright. A stored row is marked
                        // Del instead, so the save can delete it and Bind hides it.
                        if (deletedRow != null && deletedRow.ObjectState ==DataState.Add)
                        {
                            this.STKOutInDetailList.Remove(deletedRow);
                            deletedRow.ObjectState = DataState.Modified;
                        }
                        else
                        {
                          deletedRow.ObjectState = DataState.Del;
                        }

                        this.Bind();
                    }
                }
            }
        }
        #endregion

        #region 根据输入的条码或助记码进行商品查找
        /// <summary>
        /// Enter in the barcode box starts the lookup.
        /// </summary>
        private void txtcode_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode == Keys.Return)
            {
                search();
            }
        }
        /// <summary>
        /// Resolves the typed text to items. A blank box is ignored. GetModelByMultiCode first
        /// turns the text into an item code, falling back to the raw text when nothing is found.
        /// The search then keeps only items whose ItemType is not "S" and whose Status is "0".
        /// </summary>
        public void search()
        {
            if (string.IsNullOrEmpty(txtcode.Text.Trim()))
            {
                return;
            }

            ItemMaster itm = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetModelByMultiCode(this.txtcode.Text.Trim(), string.Empty);
            string cCode = string.Empty;
            if (itm != null)
            {
                cCode = itm.ItemCode;
            }
            else
            {
                cCode = txtcode.Text.Trim();
            }
            // A page size of 1000000 with page 1 asks for every match in one page.
            List<ItemMaster> listItem = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetResultMoudle(cCode, string.Empty, string.Empty, 1000000, 1).Data.FindAll(p => (p.ItemType.ToUpper() != "S")&&p.Status=="0");

            if (listItem == null || listItem.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + this.txtcode.Text + "或该商品是服务商品或已停售");
                this.txtcode.Text = "";
                this.txtcode.Focus();
                return;
               
            }
            // Several matches open the chooser; exactly one match goes straight through the same
            // Add then ChioseBind merge as the chooser path.
            if (listItem != null && listItem.Count > 1)
            {
                FrmChooseItem form = new FrmChooseItem("S", txtcode.Text);
                //将当前的列表传给窗体去处理重复性问题
                form.STKOutInDetailList = this.STKOutInDetailList;
                form.actionType = "出入库单";
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {

                    List<ItemMaster> listTemp = form.ReturnItemList;
                    if (listTemp != null && listTemp.Count > 0)
                    {
                        this.Add(listTemp, this.STKOutInDetailList);
                          
                        this.ChioseBind(listTemp);

                    }
                }
              
            }
            else if (listItem != null && listItem.Count == 1)
            {
                this.Add(listItem, this.STKOutInDetailList);
               
                 this.ChioseBind(listItem);
            }
            // The box is cleared and refocused for the next scan, and the cursor then moves to the
            // Qty cell of the last row.
            this.txtcode.Text = "";
            this.txtcode.Focus();

            if (this.dgvItem.Rows.Count > 0)
            {

                this.dgvItem.CurrentCell = this.dgvItem.Rows[this.dgvItem.Rows.Count - 1].Cells[5];
                this.dgvItem.BeginEdit(true);
            }
          
        }
        #endregion
  

        #region dgvItem_CellValidating
        /// <summary>
        /// Checks Qty and Price edits before they are committed. Setting e.Cancel keeps the user in
        /// the cell. Each accepted value is written back and the row's amount recomputed, for
        /// example Qty 3 × Price 2.50 writes 7.50 into TTLAmt. Any exception is swallowed, so the
        /// edit is accepted without a message.
        /// </summary>
        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                //设置输入法
                foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                {
                    if (lang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                    }
                }
                decimal qty = 0.00M;
               decimal price = 0.00M;;

                #region
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    var Current = ((List<STKOutInDetailMaster>)sTKOutInDetailMasterBindingSource.DataSource)[e.RowIndex];
                    DataGridView dgv = (DataGridView)sender;
                    dgv.Rows[e.RowIndex].ErrorText = "";
                   
                 
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "Qty", true)==0 )
                    {
                       
                        
                      

                        // Quantity must be non-empty, parse as a decimal after DataParse.ToDBC,
                        // and be greater than zero.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("入库数量不允许为空"), "入库数量");
                            e.Cancel = true;
                            return;
                        }


                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string temp = e.FormattedValue.ToString();
                            decimal cVal;
                            if (!Decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out cVal))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量是无效数字.", temp), "数量");
                                e.Cancel = true;
                                return;
                            }
                            else if (cVal <= 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量不能小于0.", temp), "数量");
                                e.Cancel = true;
                                return;
                            }
                            
                            
                            // The quantity goes through DataParse.GetDecimal with the configured
                            // quantity decimals, and the amount uses the price already in the row.
                            qty = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            price = DataParse.GetDecimal(this.dgvItem.Rows[e.RowIndex].Cells["Price"].Value.ToString());
                            this.dgvItem.Rows[e.RowIndex].Cells["Qty"].Value = qty;
                            this.dgvItem.Rows[e.RowIndex].Cells["TTLAmt"].Value = qty * price;
                        }


                    }
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "Price", true) == 0)
                    {

                        // Price must be non-empty and parseable. Zero is allowed; only negative
                        // values are rejected.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("价格不允许为空"), "价格");
                            e.Cancel = true;
                            return;
                        }

                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string temp = e.FormattedValue.ToString();
                            decimal cVal = 0.00M;
                            if (!Decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out cVal))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格格式有问题.", temp), "价格");
                                e.Cancel = true;
                                return;
                            }
                            else if (cVal < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格不能小于0.", temp), "价格");
                                e.Cancel = true;
                                return;
                            }
                            price = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                            qty = DataParse.GetDecimal(this.dgvItem.Rows[e.RowIndex].Cells["Qty"].Value.ToString());
                          
                            this.dgvItem.Rows[e.RowIndex].Cells["Price"].Value = price;
                            this.dgvItem.Rows[e.RowIndex].Cells["TTLAmt"].Value = qty * price;
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
              
            }
        }
        #endregion

        #region 审核
        /// <summary>
        /// Approval is allowed only when ExChang finds the rows unchanged since loading; otherwise
        /// the user is told to save first. The code taken from the box is the one checked on the
        /// server.
        /// </summary>
        private void btnChick_Click(object sender, EventArgs e)
        {
            if (this.ExChang(this.STKOutInDetailList, this.OldSTKOutInDetailList))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认审核", "确认", null) == DialogResult.Yes)
                {
                    this.Aprroved(this.txtOutInCode.Text);
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("订单信息发生改变请先保存再审核");
            }
        }
        //验证已审核的单据状态
        public void End(int  status)
        {  

            if (status == 1)
            {
                this.cmbStockAdjTy.Enabled = false;
                this.txtRemark.ReadOnly = true;
                this.txtcode.Enabled = false;
                this.btnOption.Enabled = false;
                this.dgvItem.Columns["operation1"].Visible = false;
                this.dgvItem.Columns["Qty"].ReadOnly = true;
                this.dgvItem.Columns["Remark"].ReadOnly = true;
                this.dgvItem.Columns["Price"].ReadOnly = true;
                this.btnSave.Enabled = false;
                this.btnChick.Enabled = false;
            }
         

        }
        
          /// <summary>
          /// Sets the approver fields and Status 1 on the in-memory header, then re-reads the
          /// stored status. If the slip is already at 1 or above, it stops before SaveAprroved.
          /// After an attempt, success or failure, the dialog closes with OK.
          /// </summary>
          public void Aprroved(string OutInCode)
          {

              this.STKOutInCommMaster = new STKOutInCommMaster();


              STKOutInHMaster.AprrovedBy = this.StaffId;
              STKOutInHMaster.AprrovedByName = this.StaffName;
              STKOutInHMaster.AprrovedTime = Utils.CurrentDateTimeToString;
              STKOutInHMaster.Status = 1;
              this.STKOutInCommMaster.STKOutInHMaster = this.STKOutInHMaster;
              this.STKOutInCommMaster.STKOutInDetailList = this.STKOutInDetailList;
              if (STKOutInHBLL.GetInstance().CurrentStatus(OutInCode) >= 1)
              {
                  DrasaRiaMessageBox.ShowMsg("当前单据状态已被修改");
                  return;
              }
              var result = STKOutInCommBLL.GetInstance().SaveAprroved(this.STKOutInCommMaster);
              if (result.IsSuccess)
              {
                  DrasaRiaMessageBox.ShowMsg("单据:" + OutInCode + "审核成功");
                  DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品出入库;操作人员：{0},单据审核成功，出入库单号：{1}", this.StaffName, OutInCode)); 
              }
              else
              {
                  DrasaRiaMessageBox.ShowMsg("单据:" + OutInCode + "审核失败");
                  DrasaRia.TLog.Log.SaveLogByError(string.Format("商品出入库;操作人员：{0},单据审核失败，出入库单号：{1}", this.StaffName, OutInCode)); 
              }
          
             
              this.DialogResult = DialogResult.OK;
              
            }
        #endregion



        
        #region 关闭
        private void btncal_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region (公用)判断表格行数据是否存在
        /// <summary>
        /// 判断表格行数据是否存在
        /// </summary>
        /// <returns>True表示数据存在，False表示数据不存在</returns>
        public bool Verify()
        {
            if (this.dgvItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择出入库商品");
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Fills the type combo with two entries. Id is the value saved as OutInType; the display
        /// text is what Load and the selection handler compare.
        /// </summary>
        public void typeDate() {
            IList<type> cmbType = new List<type>();
            type Type1 = new type()
            {
                Id = "IN",
                TypeName = "入库"
            };
            type Type2 = new type()
            {
                Id = "OUT",
                TypeName = "出库"
            };
            cmbType.Add(Type1);
            cmbType.Add(Type2);
            this.cmbStockAdjTy.DataSource = cmbType;
            this.cmbStockAdjTy.ValueMember = "Id";
            this.cmbStockAdjTy.DisplayMember = "TypeName";
        }

        //类型
        public class type
        {
            /// <summary>
            /// "IN" or "OUT", read back through the combo's SelectedValue when saving.
            /// </summary>
            public string Id { get; set; }
            public string TypeName { get; set; }
        }

        //单据改变选择时触发
        private void cmbStockAdjTy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same prefix rule as in FrmSTKOutInHEdit_Load.
            if (cmbStockAdjTy.Text == "入库")
            {
                this.TypeName = "I";
                this.Type = "IN";
            }
            else
            {
                this.TypeName = "O";
                this.Type = "OUT";
            }
            // For a new slip the code is rebuilt whenever the type changes, so its prefix always
            // matches the selected type.
            if (this.STKOutInHMaster == null || this.STKOutInHMaster.ObjectState == DataState.Add)
            {
                txtOutInCode.Text = this.TypeName + DateTime.Now.ToString("yyMMddHHssmmfff");
            }
          
        }
        #region 判断是否修改过
        /// <summary>
        /// Returns false when an edited, already stored slip differs from the snapshot loaded in
        /// Initia; a new slip always returns true. Rows are compared position by position on Qty,
        /// Price and ObjectState as strings. For example, one row's Qty going from 2 to 3, a row
        /// marked Del, or any added row (count mismatch) all give false.
        /// </summary>
        public bool ExChang(List<STKOutInDetailMaster> STKOutInDetailList,List<STKOutInDetailMaster> OldSTKOutInDetailList)
        {
            if (this.STKOutInHMaster.ObjectState == DataState.Modified)
            {
                if (STKOutInDetailList.Count != OldSTKOutInDetailList.Count)
                {
                    return false;
                }
                for (int i = 0; i < STKOutInDetailList.Count; i++)
                {
                    var news = STKOutInDetailList[i];
                    // Runs exactly once per row, with t equal to i.
                    for (int t = i; t <= i; t++)
                    {
                        var olds = OldSTKOutInDetailList[t];
                        if (string.Compare(news.Qty.ToString(), olds.Qty.ToString(), true) != 0)
                        {
                            return false;
                        }
                        if (string.Compare(news.Price.ToString(), olds.Price.ToString(), true) != 0)
                        {
                            return false;
                        }
                        if (string.Compare(news.ObjectState.ToString(), olds.ObjectState.ToString(), true) != 0)
                        {
                            return false;
                        }
                    }
                }

            }
            return true;

        }
        #endregion
        #region 合并选择商品
        /// <summary>
        /// 合并选择商品
        /// </summary>
        public void Add(List<ItemMaster> listItem, List<STKOutInDetailMaster> STKOutInDetailList)
        {
                // Walks the incoming items backwards so that RemoveAt(i) does not shift items
                // still to be visited. Each item whose code matches an existing row
                // (case-insensitive, first match) raises that row's Qty by 1 and recomputes its
                // amount. For example, Qty 2 at Price 5 becomes 3 and 15. The matched item is then
                // removed so ChioseBind skips it.
                for (int i = listItem.Count - 1; i >= 0; i--)
                {
                    var citem = listItem[i];
                    for (int j = 0; j < STKOutInDetailList.Count; j++)
                    {
                        var sitem = STKOutInDetailList[j];
                        if (string.Compare(citem.ItemCode, sitem.ItemCode, true) == 0)
                        {
                            // Callers pass the field itself as the list parameter, so index j
                            // addresses the same row through this.STKOutInDetailList.
                            this.STKOutInDetailList[j].Qty = this.STKOutInDetailList[j].Qty + 1;
                            this.STKOutInDetailList[j].TTLAmt = DataParse.GetDecimal(this.STKOutInDetailList[j].Qty) * DataParse.GetDecimal(this.STKOutInDetailList[j].Price);
                            listItem.RemoveAt(i);
                            break;
                        }
                    }
                }
         
        }
        #endregion


        #region 选择后的绑定
        /// <summary>
        /// Turns each remaining item into a new Add row with quantity 1. Both the original purchase
        /// price and the editable price start at the item's purchase price, so the amount equals 1
        /// × that price. The grid is rebound once after all rows are appended; a null list adds
        /// nothing.
        /// </summary>
        public void ChioseBind(List<ItemMaster> listItem)
        {

            //部分字段赋给新的实体
            for (int i = 0; listItem != null && i < listItem.Count; i++)
            {
                ItemMaster item = listItem[i];
                STKOutInDetailMaster detail = new STKOutInDetailMaster();
                detail.ObjectState = DataState.Add;
                detail.ItemCode = item.ItemCode; ;
                detail.ItemName = item.ItemName;
                detail.Qty =1.00M;
                detail.ItemType = item.ItemType;
                //将零售价替换成原进货价
                detail.OrgPurchsePrice = item.PurchasePrice;
               detail.RetailPrice = item.RetailPrice;
               detail.UnitName = item.UnitName;
                detail.ItemId = item.Id;
                detail.Price =item.PurchasePrice;
                detail.Remark = item.Remark;
                
                //金额总计
                detail.TTLAmt = DataParse.GetDecimal(detail.Qty) * DataParse.GetDecimal(item.PurchasePrice);


                STKOutInDetailList.Add(detail);
            }

            this.Bind();
        }
        #endregion

        /// <summary>
        /// Typing lowercase 'r' while a grid cell is being edited sends focus back to the barcode
        /// box.
        /// </summary>
        private void dgvItem_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar == 'r') && (sender as DataGridView).CurrentCell.IsInEditMode)
            {
                this.txtcode.Focus();
            }
        }
    }
}
