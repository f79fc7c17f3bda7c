/*
 * A dialog that collects an area's code, name, sort order and address, checks them, and saves the
 * area either through the cloud API or to the local table store. btnOK_Click trims and validates
 * the fields, builds a StoreArea, and picks a path: on a store with yunVersionData set and no
 * areaId loaded, the area goes to APITableBLL.PosStoreAreaAdd and the returned record is saved
 * locally. Otherwise LocalSave adds or updates the local row and, when the network is online,
 * UploadStoreArea pushes the pos_store_area table. areaId, filled only by InitData through the
 * edit constructor, is the state that separates adding from editing. The caller reads the outcome
 * from DialogResult: Yes after an add, OK after an edit.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.TData;

namespace DrasaRia
{
    /// <summary>
    /// 新增区域
    /// </summary>
    public partial class FrmAreaAdd : BaseForm
    {
        /// <summary>
        /// Set only by InitData. It stays null for a new area; set, it keeps OK off the cloud's add
        /// and picks the edit branch in LocalSave.
        /// </summary>
        private string areaId;

        /// <summary>
        /// 返回选中的区域编码
        /// </summary>
        public string ReturnAreaCode { get; set; }

        /// <summary>
        /// 返回选中的区域名称
        /// </summary>
        public string ReturnAreaName { get; set; }

        /// <summary>
        /// 返回选中区域排序
        /// </summary>
        public string ReturnAreaLineNo { get; set; }

        /// <summary>
        /// 返回选中区域地址
        /// </summary>
        public string ReturnAreaAddress { get; set; }

        /// <summary>
        /// Constructor for adding: areaId stays null, so OK later takes an add path.
        /// </summary>
        public FrmAreaAdd(string strTitle)
        {
            this.InitializeComponent();
            this.lblTitle.Text = strTitle;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.BackColor = GetColor();
        }

        /// <summary>
        /// Constructor for editing. InitData must run after InitializeComponent because it writes
        /// into text boxes that InitializeComponent creates.
        /// </summary>
        public FrmAreaAdd(string strTitle, StoreArea objArea)
        {
            this.InitializeComponent();
            this.lblTitle.Text = strTitle;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.BackColor = GetColor();
            InitData(objArea);
        }

        private void InitData(StoreArea area)
        {
            // A null area leaves the form in add mode with empty boxes.
            if (area != null)
            {
                areaId = area.id;
                this.txtAreaCode.Text = area.areaCode;
                this.txtAreaName.Text = area.areaName;
                this.txtAreaLineNo.Text = area.lineNo.ToString();
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string strareaCode = txtAreaCode.Text.Trim();
            string strareaName = txtAreaName.Text.Trim();
            string strareaLineNo = txtAreaLineNo.Text.Trim();
            string strareaAddress = txtAreaAddress.Text.Trim();

            // Only code and name are required; an empty sort order or address still passes.
            if (string.IsNullOrEmpty(strareaCode))
            {
                DrasaRiaMessageBox.ShowMsg("区域编码不能为空!");
                txtAreaCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strareaName))
            {
                DrasaRiaMessageBox.ShowMsg("区域名称不能为空!");
                txtAreaName.Focus();
                return;
            }
            StoreArea insertArea = new StoreArea();
            insertArea.storeId = StoreId;
            insertArea.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            insertArea.areaCode = strareaCode;
            insertArea.areaName = strareaName;
            insertArea.lineNo = DataParse.GetInt(strareaLineNo);
            insertArea.address = strareaAddress;

            // The cloud add runs only for new areas on cloud-data stores; every edit, even on such
            // a store, goes through LocalSave.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && string.IsNullOrEmpty(areaId))
            {
                ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                // rm is captured by the delegate, so the value assigned inside it is read below
                // once the modal waiting form has closed.
                FrmWaiting frm = new FrmWaiting(delegate { rm = APITableBLL.PosStoreAreaAdd(insertArea); }, 30, "正在新增区域信息,请稍后...", false, true);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // A non-empty Message from the waiting form counts as failure: it is logged and
                // shown, and rm is not examined.
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    Log.SaveLogByBusiness(frm.Message);
                    DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                    return;
                }
                // Success needs both a successful transport result and a reply code of "0".
                // Otherwise the shown text is chosen in order: ErrorMessage, then the reply's msg,
                // then a generic failure.
                if (rm.IsSuccess)
                {
                    if (rm.Data != null && rm.Data.code.Equals("0"))
                    {
                        JsonFile<StoreArea> jsonArea = new JsonFile<StoreArea>();
                        // The reply's data string is JSON, parsed into the area record as the
                        // server returned it. That record, not insertArea, is what gets stored
                        // locally.
                        StoreArea area = jsonArea.GetInstanceByStr(rm.Data.data);
                        if (area != null)
                        {
                            // Marked 1 here, while LocalSave writes new rows with 0.
                            area.isUpload = 1;
                            if (TableBLL.GetInstance().AddArea(area).IsSuccess)
                            {
                                DrasaRiaMessageBox.ShowMsg("新增区域成功");
                                this.DialogResult = DialogResult.Yes;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("本地新增区域失败", this.Text);
                            }
                        }
                        else
                            DrasaRiaMessageBox.ShowMsg("本地新增区域失败");
                    }
                    else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                    }
                    else if (rm.Data != null && (!string.IsNullOrEmpty(rm.Data.msg)))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                    else
                        DrasaRiaMessageBox.ShowMsg("新增区域失败");
                }
                else
                {
                    // Transport failure: show the error text if there is one, else the generic
                    // message.
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                    }
                    else
                        DrasaRiaMessageBox.ShowMsg("新增区域失败");
                }
            }
            else
            {
                LocalSave(insertArea);
            }
        }

        /// <summary>
        /// Both branches stamp the audit fields. They then reject a duplicate code, then a
        /// duplicate name, and only then write the row. After a successful write they upload when
        /// online. The upload result is only logged on success, and the local success message is
        /// shown either way. lastUpdateBy joins user id and staff code, so user "12" with staff
        /// "007" gives "12:007".
        /// </summary>
        private void LocalSave(StoreArea storeArea)
        {
            if (storeArea != null)
            {
                // Edit branch: the loaded areaId is reused as the row id so UpdateArea targets the
                // existing row.
                if (!string.IsNullOrEmpty(areaId))
                {
                    storeArea.id = areaId;
                    storeArea.createdBy = StaffId;
                    storeArea.createdTime = SysConfig.CurrentDateTimeString;
                    storeArea.lastUpdateBy = APICommonData.GetInstance().userId + ":" + StaffCode;
                    storeArea.lastUpdateTime = SysConfig.CurrentDateTimeString;

                    // IsExistName receives the row's id, the value and a flag. In these calls "1"
                    // goes with the area code and "0" with the area name.
                    if (TableBLL.GetInstance().IsExistName(storeArea.id, storeArea.areaCode, "1"))
                    {
                        DrasaRiaMessageBox.ShowMsg("该区域编码已存在", this.Text);
                        txtAreaName.Focus();
                        return;
                    }
                    else if (TableBLL.GetInstance().IsExistName(storeArea.id, storeArea.areaName, "0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("该区域名称已存在", this.Text);
                        txtAreaName.Focus();
                        return;
                    }
                    else if (TableBLL.GetInstance().UpdateArea(storeArea).IsSuccess)
                    {
                        // The upload is attempted only when online, and its failure does not
                        // change the dialog's outcome.
                        if (SysConfig.IsNetworkOnline)
                        {
                            string strResult = UploadStoreArea();
                            if (!string.IsNullOrEmpty(strResult) && strResult.Equals("上传成功"))
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员：{0},上传区域成功", StaffName));
                            }
                        }
                        DrasaRiaMessageBox.ShowMsg("本地修改区域成功", this.Text);
                        // OK marks an edit; the add branch returns Yes, so the caller can tell the
                        // two apart.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("本地修改区域失败", this.Text);
                    }
                }
                else
                {
                    // A fresh id is made before the duplicate checks because IsExistName takes the
                    // row id.
                    storeArea.id = Utils.GuidToStringID();
                    storeArea.isDelete = 0;
                    // New local rows start undeleted and with isUpload 0.
                    storeArea.isUpload = 0;
                    storeArea.createdBy = StaffId;
                    storeArea.createdTime = SysConfig.CurrentDateTimeString;
                    storeArea.lastUpdateBy = APICommonData.GetInstance().userId + ":" + StaffCode;
                    storeArea.lastUpdateTime = SysConfig.CurrentDateTimeString;
                    if (TableBLL.GetInstance().IsExistName(storeArea.id, storeArea.areaCode, "1"))
                    {
                        DrasaRiaMessageBox.ShowMsg("该区域编码已存在", this.Text);
                        txtAreaName.Focus();
                        return;
                    }
                    else if (TableBLL.GetInstance().IsExistName(storeArea.id, storeArea.areaName, "0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("该区域名称已存在", this.Text);
                        txtAreaName.Focus();
                        return;
                    }
                    // This branch is reached only after both duplicate checks pass.
                    if (TableBLL.GetInstance().AddArea(storeArea).IsSuccess)
                    {
                        if (SysConfig.IsNetworkOnline)
                        {
                            string strResult = this.UploadStoreArea();
                            if (!string.IsNullOrEmpty(strResult) && strResult.Equals("上传成功"))
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员：{0},上传区域成功", StaffName));
                            }
                        }
                        DrasaRiaMessageBox.ShowMsg("本地新增区域成功", this.Text);
                        this.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("本地新增区域失败", this.Text);
                    }
                }
            }
            else
                DrasaRiaMessageBox.ShowMsg("本地新增区域失败", this.Text);

        }

        /// <summary>
        /// 上传区域
        /// </summary>
        private string UploadStoreArea()
        {
            // The returned string is normalised so callers compare against one value. Any message
            // containing "成功", or an empty one, becomes "上传成功". Any other text, such as an error
            // from the waiting form, is returned unchanged.
            string message = "";
            List<string> lstTab = new List<string>() { "pos_store_area" };
            // The upload runs for just the one table in lstTab, inside a waiting form with a
            // longer limit than the cloud add uses.
            FrmWaiting waiting = new FrmWaiting(delegate
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);
            }, 120, "正在上传区域,请稍后...", false, true);
            waiting.StartPosition = FormStartPosition.CenterScreen;
            // TopMost keeps the waiting form above this dialog, since ShowDialog is called here
            // without an owner.
            waiting.TopMost = true;
            waiting.ShowDialog();
            // An error text from the waiting form replaces whatever the upload delegate returned.
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                message = waiting.Message;
            }
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        private void FrmZhongbao_Load(object sender, EventArgs e)
        {
            // Each button is restyled only when its image path resolves to a non-empty string.
            // Otherwise it keeps the designer's flat grey look.
            string img = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(img))
            {
                this.btnCancel.ForeColor = System.Drawing.Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = System.Drawing.Image.FromFile(img);
                this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            }

            img = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(img))
            {
                this.btnOK.ForeColor = System.Drawing.Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.btnOK.BackgroundImage = System.Drawing.Image.FromFile(img);
                this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            }
            // The address box is editable only on cloud-data stores. On other stores label5 is
            // shown beside the disabled box, while the address text still goes into the StoreArea
            // on every save.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                txtAreaAddress.Enabled = true;
                label5.Visible = false;
            }
            else
            {
                txtAreaAddress.Enabled = false;
                label5.Visible = true;
            }

        }

        #region 控件事件

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The form has no window border, so a 1-pixel #bbbbbb line is drawn on all four sides. Any
        /// exception while painting is swallowed.
        /// </summary>
        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Filters keys so the code stays numeric. A space is dropped, and a leading minus on empty
        /// text is allowed. Any other printable key is kept only if the current text with the key
        /// appended at the end parses as a double. Control keys such as backspace, below ' ', pass
        /// through. Example: "12" then "a" gives "12a", which fails, so the key is dropped. "1"
        /// then "." gives "1.", which parses, so the key is kept.
        /// </summary>
        private void txtAreaCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            if (e.KeyChar > ' ')
            {
                try
                {
                    double.Parse(((TextBox)sender).Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Enter anywhere on the form runs the same path as clicking OK.
        /// </summary>
        private void FrmAreaAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// The same numeric filter as the area code, applied to the sort order box.
        /// </summary>
        private void txtAreaLineNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            if (e.KeyChar > ' ')
            {
                try
                {
                    double.Parse(((TextBox)sender).Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = '\0';
                }
            }
        }
        #endregion
    }
}
