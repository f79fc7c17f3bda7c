/*
 * Dialog for adding or editing a store table. It fills the area combo box from the cloud API or
 * the local database, collects the table's fields, and toggles an enabled flag through a clickable
 * picture. On confirm, btnOK_Click checks the required fields and then branches on tableId. An
 * empty tableId sends the new table to the cloud API and, on success, writes the returned record
 * and its extension row locally in one SQL batch. A non-empty tableId, set by InitData in the edit
 * constructor, goes to LocalSave, which updates the local row and may upload it. The caller reads
 * DialogResult: Yes after an add, OK after a local edit.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmTableAdd : BaseForm
    {
        /// <summary>
        /// 桌台编号
        /// </summary>
        string tableId = "";
        /// <summary>
        /// Enabled state shown by picEnable. It starts true for a new table, is set from isDisable
        /// in InitData, is flipped by each picture click, and is turned into isDisable when saving
        /// (true gives 0, false gives 1).
        /// </summary>
        bool isEnable = true;
        #region <<窗体>>
        /// <summary>
        /// Add-mode constructor: tableId stays empty, so confirming takes the cloud add path. The
        /// picture is drawn for the default enabled state before the areas are loaded.
        /// </summary>
        public FrmTableAdd(string strTitle)
        {
            InitializeComponent();
            lblTitle.Text = strTitle;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = GetColor();

            SetEnablePic();
            LoadAreaData();
        }

        /// <summary>
        /// Edit-mode constructor. LoadAreaData must run before InitData, because
        /// cmbArea.SelectedValue can only pick an item once the combo box is bound to the area list
        /// with ValueMember set.
        /// </summary>
        public FrmTableAdd(string strTitle, StoreTable objTable)
        {
            InitializeComponent();
            lblTitle.Text = strTitle;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = GetColor();

            LoadAreaData();
            InitData(objTable);
        }

        /// <summary>
        /// 更新桌台时,初始化数据
        /// </summary>
        /// <param name="table"></param>
        private void InitData(StoreTable table)
        {
            if (table != null)
            {
                // isDisable 0 means enabled, and any other value shows the table as disabled. The
                // picture is refreshed right after, so it matches the loaded state.
                isEnable = table.isDisable == 0;
                SetEnablePic();
                // A non-empty tableId is what makes btnOK_Click take the local update path instead
                // of the cloud add.
                tableId = table.id;
                txtTableCode.Text = table.tableCode;
                txtTableName.Text = table.tableName;
                cmbArea.SelectedValue = table.areaId;
                txtPersonNum.Text = table.personNum.ToString();
                txtTeaAmt.Text = table.teaAmt.ToString();
                txtTableLineNo.Text = table.lineNo.ToString();
                txtTableRemark.Text = table.remark;
            }
        }
        /// <summary>
        /// 返回是否停用
        /// </summary>
        public string ReturnIsDisable { get; set; }
        /// <summary>
        /// 返回桌台编号
        /// </summary>
        public string ReturnTableCode { get; set; }
        /// <summary>
        /// 返回桌台名称
        /// </summary>
        public string ReturnTableName { get; set; }
        /// <summary>
        /// 返回桌台区域ID
        /// </summary>
        public string ReturnTableAreaId { get; set; }
        /// <summary>
        /// 返回桌台座位数
        /// </summary>
        public int ReturnTablePersonNum { get; set; }
        /// <summary>
        /// 返回桌台茶位费
        /// </summary>
        public decimal ReturnTablePreAmt { get; set; }
        /// <summary>
        /// 返回桌台排序
        /// </summary>
        public string ReturnTableLineNo { get; set; }
        /// <summary>
        /// 返回桌台地址
        /// </summary>
        public string ReturnTableAddress { get; set; }
        /// <summary>
        /// 返回桌台备注
        /// </summary>
        public string ReturnTableRemark { get; set; }


        /// <summary>
        /// 加载区域数据
        /// </summary>
        private void LoadAreaData()
        {
            // GetAreaList returns null on every cloud failure. The combo box is then bound to
            // nothing and stays empty, so the area check in btnOK_Click rejects the save.
            List<StoreArea> listArea = GetAreaList();
            cmbArea.DataSource = listArea;
            // ValueMember is the area id, so SelectedValue yields StoreArea.id and InitData can
            // select by a table's areaId. The user sees areaName.
            cmbArea.ValueMember = "id";
            cmbArea.DisplayMember = "areaName";
        }
        #endregion
        #region <<事件>>
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every input is read and trimmed before validation. SelectedValue is null when no
            // area is selected, and that becomes an empty areaId.
            int isDisable = isEnable ? 0 : 1;
            var tableCode = txtTableCode.Text.Trim();
            var tableName = txtTableName.Text.Trim();
            var areaId = cmbArea.SelectedValue != null ? cmbArea.SelectedValue.ToString() : string.Empty;
            var personNum = txtPersonNum.Text.Trim();
            var teaAmt = txtTeaAmt.Text.Trim();
            var lineNo = txtTableLineNo.Text.Trim();
            var address = txtTableAddress.Text.Trim();
            var remark = txtTableRemark.Text.Trim();

            // Required fields are checked in screen order: code, name, area, seat count. The first
            // empty one gets a message and focus, and the click ends there. Tea fee, order,
            // address and remark may be left empty.
            if (string.IsNullOrEmpty(tableCode))
            {
                DrasaRiaMessageBox.ShowMsg("桌台编号不能为空!");
                txtTableCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(tableName))
            {
                DrasaRiaMessageBox.ShowMsg("桌台名称不能为空!");
                txtTableName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(areaId))
            {
                DrasaRiaMessageBox.ShowMsg("桌台区域不能为空!");
                cmbArea.Focus();
                return;
            }
            if (string.IsNullOrEmpty(personNum))
            {
                DrasaRiaMessageBox.ShowMsg("座位数不能为空!");
                txtPersonNum.Focus();
                return;
            }

            if (!string.IsNullOrEmpty(tableCode)
                && !string.IsNullOrEmpty(tableName)
                && !string.IsNullOrEmpty(areaId)
                && !string.IsNullOrEmpty(personNum.ToString())
                )
            {
                StoreTable table = new StoreTable();
                // storeId comes from the base form, and storeSysCode from the global store info.
                table.storeId = StoreId;
                table.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                table.areaId = areaId;
                table.tableCode = tableCode;
                table.tableName = tableName;
                // lineNo, teaAmt and personNum are converted from text through DataParse, and
                // personNum is stored as a decimal. preAmt is written as 0, and the entered fee
                // goes into teaAmt.
                table.lineNo = DataParse.GetInt(lineNo);
                table.teaAmt = DataParse.GetDecimal(teaAmt);
                table.personNum = DataParse.GetDecimal(personNum);
                table.preAmt = 0M;
                table.remark = remark;
                table.address = address;
                table.isDisable = isDisable;
                table.isDelete = 0;
                table.isUpload = 1;
                // Edit mode: the built record goes to LocalSave, which fills the id and creation
                // fields and updates the local database without calling the cloud add API.
                if (!string.IsNullOrEmpty(tableId))
                {
                    LocalSave(table);
                    return;
                }
                // Add mode: the API call is passed as a delegate to FrmWaiting, which is shown
                // modally. rm is assigned inside the delegate and read after ShowDialog returns.
                ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                var frmResult = new FrmWaiting(delegate
                {
                    rm = APITableBLL.PosStoreTableAdd(table);
                }, 30, "正在新增桌台信息,请稍后...", false, true);
                frmResult.StartPosition = FormStartPosition.CenterScreen;
                frmResult.ShowDialog(this);
                // A non-empty Message from the waiting form counts as a failed call. It is logged
                // and shown, nothing is saved, and the dialog stays open.
                if (!string.IsNullOrEmpty(frmResult.Message))
                {
                    TLog.Log.SaveLogByBusiness(frmResult.Message);
                    DrasaRiaMessageBox.ShowMsg(frmResult.Message, "提示");
                    return;
                }
                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("新增桌台失败");
                    return;
                }
                if (rm.IsSuccess)
                {
                    // Code "0" from the server marks success. Its data field is JSON for the
                    // created table, which replaces the locally built object, so the saved row
                    // carries the server's values.
                    if (rm.Data.code.Equals("0"))
                    {
                        JsonFile<StoreTable> js = new JsonFile<StoreTable>();
                        StoreTable returnTable = js.GetInstanceByStr(rm.Data.data);
                        if (returnTable != null)
                        {
                            returnTable.isUpload = 1;
                            // The table insert and the TableExt insert built from the same record
                            // are collected and run together through ExecuteSqlTran. If that
                            // returns false, the local failure message is shown and DialogResult
                            // is left unset, so the dialog stays open.
                            List<DBSQLCommand> cmdLst = new List<DBSQLCommand>();
                            cmdLst.Add(TableBLL.GetInstance().BatchAddTable(returnTable));


                            TableExt tableExt = TableExtBLL.GetInstance().GetTabelExtToStoreTabel(returnTable);
                            cmdLst.Add(TableExtBLL.GetInstance().BatchAdd(tableExt));
                            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdLst))
                            {
                                DrasaRiaMessageBox.ShowMsg("新增桌台成功");
                                // Setting DialogResult closes the modal dialog, and Yes tells the
                                // caller a table was added.
                                this.DialogResult = DialogResult.Yes;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("本地新增桌台失败", this.Text);
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("本地新增桌台失败");
                        }
                    }
                    else
                    {
                        // For any other code, the server's msg is logged and shown, and the dialog
                        // stays open.
                        TLog.Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("桌台编号,桌台名称,桌台区域,座位数不能为空,请重新输入!");
                return;
            }
        }
        /// <summary>
        /// 本地新增桌台
        /// </summary>
        private void LocalSave(StoreTable storeTable)
        {
            // Both branches fill id, createdBy and createdTime. They then call IsExistTableName
            // with the record's id and area: flag "1" checks the code and flag "0" checks the
            // name. Only then is the row written.
            if (storeTable != null)
            {
                if (!string.IsNullOrEmpty(tableId))//修改
                {
                    // Edit branch: the id is the one InitData kept. createdBy and createdTime are
                    // overwritten with the current staff member and time.
                    storeTable.id = tableId;
                    storeTable.createdBy = StaffId;
                    storeTable.createdTime = SysConfig.CurrentDateTimeString;
                    if (TableBLL.GetInstance().IsExistTableName(storeTable.id, storeTable.tableCode, "1", storeTable.areaId))
                    {
                        DrasaRiaMessageBox.ShowMsg("该桌台编码已存在", this.Text);
                        txtTableCode.Focus();
                        return;
                    }
                    if (TableBLL.GetInstance().IsExistTableName(storeTable.id, storeTable.tableName, "0", storeTable.areaId))
                    {
                        DrasaRiaMessageBox.ShowMsg("该桌台名称已存在", this.Text);
                        txtTableName.Focus();
                        return;
                    }
                    // After a successful local write, an upload is tried only while
                    // SysConfig.IsNetworkOnline. Its result only decides whether a success line is
                    // logged; the local success message and DialogResult follow either way.
                    if (TableBLL.GetInstance().UpdateTable(storeTable).IsSuccess)
                    {
                        if (SysConfig.IsNetworkOnline)
                        {
                            var message = UploadStoreTable();
                            if (!string.IsNullOrEmpty(message))
                            {
                                if (message.Equals("上传成功"))
                                {
                                    TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},上传桌台成功", StaffName));
                                }
                            }
                        }
                        DrasaRiaMessageBox.ShowMsg("本地修改桌台成功", this.Text);
                        // OK rather than Yes tells the caller this was an edit.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("本地修改桌台失败", this.Text);
                    }
                }
                else//新增
                {
                    // Add branch: a new id is generated and status is set to 0 before the same
                    // duplicate checks. On success the dialog closes with DialogResult.Yes.
                    storeTable.id = Utils.GuidToStringID();
                    storeTable.createdBy = StaffId;
                    storeTable.createdTime = SysConfig.CurrentDateTimeString;
                    storeTable.status = 0;
                    if (TableBLL.GetInstance().IsExistTableName(storeTable.id, storeTable.tableCode, "1", storeTable.areaId))
                    {
                        DrasaRiaMessageBox.ShowMsg("该桌台编码已存在", this.Text);
                        txtTableCode.Focus();
                        return;
                    }
                    if (TableBLL.GetInstance().IsExistTableName(storeTable.id, storeTable.tableName, "0", storeTable.areaId))
                    {
                        DrasaRiaMessageBox.ShowMsg("该桌台名称已存在", this.Text);
                        txtTableName.Focus();
                        return;
                    }
                    if (TableBLL.GetInstance().AddTable(storeTable).IsSuccess)
                    {
                        if (SysConfig.IsNetworkOnline)
                        {
                            var message = UploadStoreTable();
                            if (!string.IsNullOrEmpty(message))
                            {
                                if (message.Equals("上传成功"))
                                {
                                    TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},上传桌台成功", StaffName));
                                }
                            }
                        }
                        DrasaRiaMessageBox.ShowMsg("本地新增桌台成功", this.Text);
                        this.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("本地新增桌台失败", this.Text);
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("本地新增桌台失败", this.Text);
            }
        }

        /// <summary>
        /// 上传桌台
        /// </summary>
        /// <returns></returns>
        private string UploadStoreTable()
        {
            // Uploads only the pos_store_table data set through DataSwap, inside a topmost waiting
            // dialog, and returns a status text.
            string message = string.Empty;
            List<string> lstTab = new List<string>()
            {
                { "pos_store_table" }//桌台
            };
            var frmResult = new FrmWaiting(delegate
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);

            }, 120, "正在上传桌台,请稍后...", false, true);
            frmResult.StartPosition = FormStartPosition.CenterScreen;
            frmResult.TopMost = true;
            frmResult.ShowDialog();
            // A Message from the waiting form replaces the upload result.
            if (!string.IsNullOrEmpty(frmResult.Message))
            {
                message = frmResult.Message;
            }
            // Any text containing "成功", and an empty result, become "上传成功", the exact string
            // LocalSave compares against. For example, "部分上传成功" also becomes "上传成功", while an
            // error text is returned unchanged.
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        #endregion
        #region<<界面加载>>
        private void FrmZhongbao_Load(object sender, EventArgs e)
        {
            // The cancel and OK buttons get background images only when Utils.GetFilePath returns
            // a path. Their border is removed and their press and hover colours are set to
            // transparent so the image shows as is.
            string imagfile = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(imagfile))
            {
                this.btnCancel.ForeColor = System.Drawing.Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(imagfile);
                // 重点是下面这两句代码
                this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            imagfile = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(imagfile))
            {
                this.btnOK.ForeColor = System.Drawing.Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(imagfile);
                // 重点是下面这两句代码
                this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            // The address box is editable only when yunVersionData is set. Otherwise it is
            // disabled and the red label5 notice is shown.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                txtTableAddress.Enabled = true;
                label5.Visible = false;
            }
            else
            {
                txtTableAddress.Enabled = false;
                label5.Visible = true;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so the caller sees neither Yes nor OK.
            this.Close();
        }
        #endregion

        #region<<界面事件>>
        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no system border, so each paint draws a 1-pixel solid #bbbbbb line
                // on all four sides of the client area. Any exception from drawing is caught and
                // ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //左边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //上边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //右边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//底边
            }
            catch (Exception)
            {

            }
        }
        #endregion
        /// <summary>
        /// 桌台编号,只能输入数字
        /// </summary>
        private void txtAreaCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Table-code filter. A space is replaced with '\0' so it is never inserted, and a '-'
            // gets through only into an empty box. Any other printable key is kept only if the
            // current text with the key appended still parses as a double. For example, "12" plus
            // '3' gives "123" and is kept, while "12" plus 'a' gives "12a" and is blanked.
            if (e.KeyChar == ' ')
            {
                e.KeyChar = '\0';
            }
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            else
            {
                // The parse test always appends at the end, whatever the caret position. Control
                // keys below ' ', such as backspace, pass untouched, and MaxLength 6 caps the
                // length.
                if (e.KeyChar > ' ')
                {
                    try
                    {
                        double.Parse(((TextBox)sender).Text + e.KeyChar);
                    }
                    catch
                    {
                        e.KeyChar = '\0';
                    }
                }
            }
        }
        /// <summary>
        /// 快捷键
        /// </summary>
        private void FrmAreaAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, when the form receives it in KeyDown, runs the same validation and save as
            // clicking OK.
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
        }

        private void SetEnablePic()
        {
            string imagfile;
            string path = "";
            // Picks the checked or unchecked image by skin. Skins 2 and 3 have their own file
            // names, and any other value uses the default pair. isEnable true selects the checked
            // image.
            if (SysConfig.GetInstance().Skin == 2)//刺钻版皮肤
            {
                path = "login_check1_cizuan";
                if (!isEnable)
                {
                    path = "login_uncheck1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)//天蓝版皮肤
            {
                path = "check_blue";
                if (!isEnable)
                {
                    path = "uncheck_blue";
                }

            }
            else
            {
                path = "login_check1";
                if (!isEnable)
                {
                    path = "login_uncheck1";
                }
            }
            // The picture is replaced only when GetFilePath returns a non-empty path; otherwise
            // the previous image stays.
            imagfile = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", path));
            if (!string.IsNullOrEmpty(imagfile))
            {
                this.picEnable.BackgroundImageLayout = ImageLayout.Stretch;
                this.picEnable.BackgroundImage = Image.FromFile(imagfile);
            }
        }

        private void SetEnableShortcut()
        {
            // Only flips the in-memory flag and redraws; nothing is stored until OK is confirmed.
            isEnable = !isEnable;
            SetEnablePic();
        }

        private void picEnableClick(object sender, EventArgs e)
        {
            SetEnableShortcut();
        }
        #region <<桌台区域>>
        private void BtnAreaAddClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the area-add dialog modally. Only a Yes result reloads the combo box,
                // rebinding the full list so a new area can be chosen. Exceptions are logged by
                // message and not shown.
                var frmResult = new FrmAreaAdd("新增区域");
                frmResult.StartPosition = FormStartPosition.CenterScreen;
                frmResult.ShowDialog();
                if (frmResult.DialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    LoadAreaData();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        private List<StoreArea> GetAreaList()
        {
            // Areas come from the cloud API only when the store has yunVersionData and the trade
            // service isn't local. Otherwise TableBLL reads them from the local database.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && !CommonParam.GetInstance().TradeSVIsLocal)
            {
                ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                // Asks for page 1 with limit 1000, so at most 1000 areas are requested in one
                // call.
                string strWhere = string.Format("storeId={0}" +
                                                "&page={1}" +
                                                "&limit={2}",
                                                StoreId,
                                                1,
                                                1000);
                var frmResult = new FrmWaiting(delegate
                {
                    rm = APITableBLL.GetAreaList(strWhere);
                }, 300, "正在获取区域列表,请稍后...", false, true);
                frmResult.StartPosition = FormStartPosition.CenterScreen;
                frmResult.ShowDialog(this);
                // Each failure path returns null, leaving the combo box empty. These are: a
                // waiting-form error, a null result, an unsuccessful result and empty data.
                if (!string.IsNullOrEmpty(frmResult.Message))
                {
                    TLog.Log.SaveLogByBusiness(frmResult.Message);
                    DrasaRiaMessageBox.ShowMsg(frmResult.Message, "提示");
                    return null;
                }
                if (rm == null)
                {
                    DrasaRiaMessageBox.ShowMsg("获取区域列表失败:云端返回数据为空!");
                    return null;
                }
                if (!rm.IsSuccess)
                {
                    // For an unsuccessful result, the server msg is shown first if present, then
                    // ErrorMessage or a generic text, so two message boxes can appear.
                    if (rm.Data != null)
                    {
                        if (!string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }
                    }
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("获取区域列表失败");
                    }
                    return null;
                }
                if (rm.Data != null)
                {
                    string areaData = rm.Data.data;
                    if (!string.IsNullOrEmpty(areaData))
                    {
                        JsonFile<List<StoreArea>> js = new JsonFile<List<StoreArea>>();
                        List<StoreArea> lstArea = js.GetInstanceByStr(areaData).ToList();
                        // If the first area has no lineNo (null or 0), all areas are renumbered
                        // 1..n in list order. Each areaCode becomes that number as text, and the
                        // list is sorted by it. For example, three areas become lineNo 1, 2, 3
                        // with areaCode "1", "2", "3".
                        if (lstArea != null && lstArea.Count > 0 && (lstArea[0].lineNo == null || lstArea[0].lineNo == 0))
                        {
                            int seq = 1;
                            lstArea.ForEach(p => p.lineNo = seq++);
                            lstArea.ForEach(p => p.areaCode = p.lineNo.ToString());
                            lstArea = lstArea.OrderBy(p => p.lineNo).ToList();
                        }
                        else
                        {
                            // Otherwise only a missing lineNo on the last area is filled in, as
                            // the previous area's lineNo plus one. For example, a previous value
                            // of 5 gives 6.
                            if (lstArea.Count > 0 && lstArea[lstArea.Count - 1].lineNo == null)
                            {
                                var number = DataParse.GetInt(lstArea[lstArea.Count - 2].lineNo) + 1;
                                lstArea[lstArea.Count - 1].lineNo = number;
                            }
                        }
                        // The "所有区域" entry is removed so it can't be picked as a table's area.
                        // Find returns only the first match.
                        var qbArea = lstArea.Find(p => p.areaName.Equals("所有区域"));
                        if(qbArea!=null)
                        {
                            lstArea.Remove(qbArea);
                        }
                        return lstArea;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return TableBLL.GetInstance().GetAreaList();

            }
        }
        #endregion
        #region <<数值文本框事件>>
        /// <summary>
        /// 桌台座位数,只能输入数字
        /// </summary>
        private void txtPersonNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Seat-count filter with the same rule as the table-code box. A space is blanked and a
            // leading '-' is allowed only into empty text. Any other printable key is kept only
            // when the text with it appended still parses as a double.
            if (e.KeyChar == ' ')
            {
                e.KeyChar = '\0';
            }
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            else
            {
                if (e.KeyChar > ' ')
                {
                    try
                    {
                        double.Parse(((TextBox)sender).Text + e.KeyChar);
                    }
                    catch
                    {
                        e.KeyChar = '\0';
                    }
                }
            }
        }
        /// <summary>
        /// 桌台排序,只能输入数字
        /// </summary>
        private void txtTableLineNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Sort-order filter with the same rule: a space is blanked, a '-' is allowed only as
            // the first character, and other printable keys must keep the appended text parseable
            // as a double.
            if (e.KeyChar == ' ')
            {
                e.KeyChar = '\0';
            }
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            else
            {
                if (e.KeyChar > ' ')
                {
                    try
                    {
                        double.Parse(((TextBox)sender).Text + e.KeyChar);
                    }
                    catch
                    {
                        e.KeyChar = '\0';
                    }
                }
            }
        }
        /// <summary>
        /// 桌台茶位费,只能输入数字
        /// </summary>
        private void txtPeaAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tea-fee filter: printable keys other than digits and '.' are rejected by setting
            // Handled.
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') ||  //数字
             (e.KeyChar == '\x08') ||     //退格
             (e.KeyChar == '.')))       //小数点
            {
                if (e.KeyChar > 31)
                {
                    //禁止除了数字的其他字符 
                    e.Handled = true;
                }
            }

            // For printable keys, once the text already has 4 digits after the '.', every further
            // key is rejected; for example, "3.1415" takes no more. A second '.' is also rejected.
            // Both checks look at the whole text, regardless of caret position.
            if (e.KeyChar > 31)
            {
                //小数点后四位
                if (((TextBox)sender).Text.Trim().IndexOf('.') > -1 &&
                    ((TextBox)sender).Text.Trim().Substring(((TextBox)sender).Text.Trim().IndexOf('.') + 1).Length >= 4)
                {
                    e.Handled = true;
                }
                //只有一个小数点
                if (e.KeyChar == '.')
                {
                    if (((TextBox)sender).Text.Trim().IndexOf('.') > -1)
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // Control keys (code 31 or below), such as backspace, are always let through.
                e.Handled = false;
            }
        }
        #endregion
    }
}
