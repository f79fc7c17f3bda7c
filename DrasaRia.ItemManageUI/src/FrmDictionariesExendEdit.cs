/*
 * Adds one color or size attribute entry and links it to a group id, with the kind chosen by the
 * type code passed to the constructor. Both save buttons run the same input checks, then call
 * Verify to reject an exact duplicate code or name. If the store config's cloud flag is set, they
 * post the entry to a cloud service behind a waiting dialog; otherwise localSave writes the entry
 * and its group link through the local business classes. Save closes the dialog with OK, while
 * save-and-continue clears the inputs for the next entry. Esc, F1 and F2 press the cancel, save
 * and save-and-continue buttons, and Enter moves focus forward.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmDictionariesExendEdit : BaseForm
    {
        ///组织\品类ID
        public string GroupId = string.Empty;
        /// <summary>
        /// Attribute type code from the caller. It picks the labels, is the type sent to every
        /// lookup and save, and "CL" selects the color wording in messages.
        /// </summary>
        private string dType;

        /// <summary>
        /// 商品属性信息
        /// </summary>
        public SpecsMaster SpecsMaster { get; set; }
        public FrmDictionariesExendEdit(string sType, string strGroupId)
        {
            InitializeComponent();

            // The constructor always prepares a new entry: the code box is editable and the
            // SpecsMaster property starts in the Add state.
            txtcode.ReadOnly = false;
            SpecsMaster = new SpecsMaster();
            SpecsMaster.ObjectState = DataState.Add;
            dType = sType;
            this.GroupId = strGroupId;

            this.Text = "商品颜色";

            // Only "SZ", in any letter case, switches the labels and title to size; every other
            // type code keeps the color wording set just above.
            if (string.Compare(dType, "SZ", true) == 0)
            {
                lblCateCode.Text = "尺码编码：";
                lblCateName.Text = "尺码名称：";
                this.Text = "商品尺码";
            }

        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strName = txtName.Text.Trim();
            string strCode = txtcode.Text.Trim();
            string strRemark = txtRemark.Text.Trim();

            // Trim has already turned whitespace-only input into an empty string, so "   " is
            // rejected here like an empty box.
            if (strName == null || string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入属性名称");
                return;
            }
            if (strCode == null || string.IsNullOrEmpty(strCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入属性编码");
                return;
            }
            // A code such as "A01" passes, while any code containing a CJK ideograph is refused
            // (see IsChineseCh).
            if (IsChineseCh(strCode))
            {
                DrasaRiaMessageBox.ShowMsg("属性编码存在汉字");
                return;
            }

            // In cloud mode Verify runs inside the try, so an exception from its lookups is logged
            // and reported as a failed add.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                try
                {
                    if (!Verify())
                    {
                        return;
                    }

                    CloudSpecsMaster specsMaster = new CloudSpecsMaster();
                    specsMaster.createdBy = StaffName;
                    specsMaster.createdTime = DateTime.Now.ToString("yyyy-MM-dd HH:mmss");
                    specsMaster.tradeType = "3";
                    specsMaster.storeId = StoreId;
                    specsMaster.groupId = GroupId;
                    specsMaster.specsCode = strCode;
                    specsMaster.specsName = strName;
                    specsMaster.specsType = dType;
                    specsMaster.remark = strRemark;
                    // sysResult starts as an empty object, so it is non-null even if the delegate
                    // never assigns it. Success then rests on that object's code.
                    ReturnGoods sysResult = new ReturnGoods();
                    // FrmWaiting runs the post while its modal dialog is shown, and ShowDialog
                    // returns only after that dialog closes, so sysResult is read afterwards.
                    FrmWaiting fw = new FrmWaiting(delegate
                    {
                        sysResult = HttpPostBLL.AddCloudSpecs(specsMaster).Data;
                    }, 60, "正在添加属性信息，请稍后...");
                    fw.StartPosition = FormStartPosition.CenterScreen;
                    fw.ShowDialog(this);
                    // Any message left by the waiting form is shown before the result check, so
                    // the user can see both it and the add result.
                    if (!string.IsNullOrEmpty(fw.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(fw.Message);
                    }
                    // Success means a returned code equal to "0", compared ignoring case. Only
                    // then does the dialog close with OK.
                    if (sysResult != null && string.Compare(sysResult.code, "0", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("保存成功"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        string code = sysResult.code;
                        string msg = sysResult.msg;
                        DrasaRiaMessageBox.ShowMsg(string.Format("添加失败,失败编码:{0},失败描述:{1}", code, msg));
                    }

                }
                catch (Exception exception)
                {
                    // The full exception text goes to the error log with the type code, while the
                    // user sees only a short failure message.
                    Log.SaveLogByError(string.Format("商品{0},新增信息失败,失败描述:{1}", dType, exception.ToString()));

                    DrasaRiaMessageBox.ShowMsg(string.Format("添加失败"));

                }
            }
            else
            {
                // localSave shows no message of its own on a failed write, so the success message
                // appears only when it returns true.
                if (localSave())
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("保存成功"));

                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// Checks the trimmed code and the trimmed name separately against the stored entries of
        /// the current type, stopping at the first match. On a match it shows a message, focuses
        /// the offending box and returns false.
        /// </summary>
        public bool Verify()
        {
            string strCode = txtcode.Text.Trim();
            string strName = txtName.Text.Trim();
            string strClrOrSiz = string.Compare(dType, "CL", true) == 0 ? "颜色" : "尺码";

            // The lookup may return near matches. Only an exact SpecsCode match counts: a search
            // for "01" that returns "010" and "011" passes.
            ResultModel<List<SpecsMaster>> resultCode = SpecsBLL.GetInstance().GetResultMoudle(dType, strCode, 10, 1);
            // The ternary calls Find only when the result is non-null and has rows; otherwise it
            // yields null, which means no duplicate.
            if ((resultCode != null && resultCode.Data.Count > 0 ? resultCode.Data.Find(p => p.SpecsCode == strCode) : null) != null)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品{0}编码已存在", strClrOrSiz));
                txtcode.Focus();
                return false;
            }
            // The name gets the same exact-match check, this time on SpecsName, so a code and a
            // name are each checked on their own.
            ResultModel<List<SpecsMaster>> resultName = SpecsBLL.GetInstance().GetResultMoudle(dType, strName, 10, 1);
            if ((resultName != null && resultName.Data.Count > 0 ? resultName.Data.Find(p => p.SpecsName == strName) : null) != null)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品{0}名称已存在", strClrOrSiz));
                txtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Setting DialogResult closes a form that was opened with ShowDialog.
        /// </summary>
        private void btncalcel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs the same validation and save paths as btnSave_Click. On success it clears the three
        /// boxes and refocuses the code box, so the form stays open for another entry.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            string strName = txtName.Text.Trim();
            string strCode = txtcode.Text.Trim();
            string strRemark = txtRemark.Text.Trim();

            if (strName == null || string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入属性名称");
                return;
            }
            if (strCode == null || string.IsNullOrEmpty(strCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入属性编码");
                return;
            }
            if (IsChineseCh(strCode))
            {
                DrasaRiaMessageBox.ShowMsg("属性编码存在汉字");
                return;
            }

            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                try
                {
                    if (!Verify())
                    {
                        return;
                    }

                    CloudSpecsMaster specsMaster = new CloudSpecsMaster();
                    specsMaster.createdBy = StaffName;
                    specsMaster.createdTime = DateTime.Now.ToString("yyyy-MM-dd HH:mmss");
                    specsMaster.tradeType = "3";
                    specsMaster.storeId = StoreId;
                    specsMaster.groupId = GroupId;
                    specsMaster.specsCode = strCode;
                    specsMaster.specsName = strName;
                    specsMaster.specsType = dType;
                    specsMaster.remark = strRemark;
                    ReturnGoods sysResult = new ReturnGoods();
                    FrmWaiting fw = new FrmWaiting(delegate
                    {
                        sysResult = HttpPostBLL.AddCloudSpecs(specsMaster).Data;
                    }, 60, "正在添加属性信息，请稍后...");
                    fw.StartPosition = FormStartPosition.CenterScreen;
                    fw.ShowDialog(this);
                    if (!string.IsNullOrEmpty(fw.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(fw.Message);
                    }
                    if (sysResult != null && string.Compare(sysResult.code, "0", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("保存成功"));

                        // Clearing the boxes and returning focus to the code lets the next entry
                        // be typed at once.
                        txtcode.Text = string.Empty;
                        txtName.Text = string.Empty;
                        txtRemark.Text = string.Empty;
                        txtcode.Focus();
                    }
                    else
                    {
                        string code = sysResult.code;
                        string msg = sysResult.msg;
                        DrasaRiaMessageBox.ShowMsg(string.Format("添加失败,失败编码:{0},失败描述:{1}", code, msg));
                    }


                }
                catch (Exception exception)
                {
                    Log.SaveLogByError(string.Format("商品{0},新增信息失败,失败描述:{1}", dType, exception.ToString()));

                    DrasaRiaMessageBox.ShowMsg(string.Format("添加失败"));

                }
            }
            else
            {
                if (localSave())
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("保存成功"));

                    txtcode.Text = string.Empty;
                    txtName.Text = string.Empty;
                    txtRemark.Text = string.Empty;
                    txtcode.Focus();
                }
            }
        }
        /// <summary>
        /// Local save: returns false on a duplicate, on a failed entry or link save, or on any exception.
        /// The exception is swallowed with no message, so only Verify's messages reach the user.
        /// </summary>
        public bool localSave()
        {
            try
            {
                string strName = txtName.Text.Trim();
                string strCode = txtcode.Text.Trim();
                string strRemark = txtRemark.Text.Trim();

                // Verify runs again here, so localSave keeps its duplicate check whichever button
                // calls it.
                if (!Verify())
                {
                    return false;
                }


                SpecsGroupRefMaster SpecsGroupRefMaster = new SpecsGroupRefMaster();

                SpecsMaster model = new SpecsMaster();

                // Looks up an existing entry by name and type. When one is found, no new entry is
                // written; its code and id are used for the group link.
                SpecsMaster sModel = SpecsBLL.GetInstance().GetModels(strName, dType);

                if (sModel == null)
                {
                    model.ObjectState = DataState.Add;
                    model.SpecsCode = strCode;
                    model.SpecsName = strName;
                    model.Remark = strRemark;
                    model.StoreId = StoreId;
                    model.SpecsType = dType;
                    model.IsDelete = 0;
                    model.IsUpload = 0;
                    string strClrOrSiz = string.Compare(dType, "CL", true) == 0 ? "颜色" : "尺码";
                    model.Id = Utils.GuidToStringID();
                    model.CreatedBy = StaffId;
                    model.CreatedTime = SysConfig.CurrentDateTimeString;
                    // The Save result is logged. If this save fails, no category link is built
                    // or saved.
                    if (SpecsBLL.GetInstance().Save(model).IsSuccess)
                    {
                        Log.SaveLogByBusiness(string.Format("商品{0} ,商品{1}编辑信息成功,操作员:{2}", strClrOrSiz, strCode, StaffName));
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("商品{0} ,商品{1}编辑信息失败,操作员:{2}", strClrOrSiz, strCode, StaffName));
                        return false;
                    }
                }
                else
                {
                    // The stored code replaces the typed code, so the link lookup and the new link
                    // both use the existing entry's code.
                    strCode = sModel.SpecsCode;
                    model.Id = sModel.Id;
                }


                // The link is keyed by group id and code. An existing link is reused; otherwise a
                // new one is built in the Add state with a fresh id.
                SpecsGroupRefMaster sdsModel = SpecsGroupRefBLL.GetInstance().GetSpecsModel(this.GroupId, strCode);

                if (sdsModel == null)
                {
                    SpecsGroupRefMaster.ObjectState = DataState.Add;
                    SpecsGroupRefMaster.Id = Utils.GuidToStringID();
                    SpecsGroupRefMaster.StoreId = StoreId;
                    SpecsGroupRefMaster.SpecsGroupId = this.GroupId;
                    SpecsGroupRefMaster.SpecsCode = strCode;
                    SpecsGroupRefMaster.IsDelete = 0;
                    SpecsGroupRefMaster.IsUpload = 0;
                    SpecsGroupRefMaster.CreatedBy = StaffId;
                    SpecsGroupRefMaster.SpecsId = model.Id;
                    SpecsGroupRefMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                }
                else
                {
                    // An existing link is revived in the Update state with its delete and upload
                    // flags reset to 0, instead of adding a second link.
                    SpecsGroupRefMaster = sdsModel;
                    SpecsGroupRefMaster.ObjectState = DataState.Update;
                    SpecsGroupRefMaster.IsDelete = 0;
                    SpecsGroupRefMaster.IsUpload = 0;
                    SpecsGroupRefMaster.LastUpdateBy = StaffId;
                    SpecsGroupRefMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                }

                // localSave returns true only when this link save succeeds.
                if (SpecsGroupRefBLL.GetInstance().SaveSpecsGroupRef(SpecsGroupRefMaster).IsSuccess == true)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void FrmDictionariesExendEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Return)
            {
                // Enter moves focus to the next control in tab order, including nested controls,
                // and wraps from the last control back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// The shortcuts call PerformClick, so each key runs the same handler, with the same
        /// validation, as clicking its button.
        /// </summary>
        private void FrmDictionariesExendEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.btncalcel.PerformClick();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                this.btnSave.PerformClick();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                this.btnGo.PerformClick();
            }
        }

        public static bool IsChineseCh(string input)
        {
            // The class covers U+4E00 to U+9FFF, so "红01" matches, while "A1" and full-width
            // punctuation do not.
            Regex rex = new Regex(@"[\u4e00-\u9fff]");
            return rex.IsMatch(input);
        }
    }
}
