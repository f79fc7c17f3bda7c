/*
 * Adds or edits a POS_Staff row. The parameterless constructor binds the four staff types. The
 * staffId constructor chains to it, then loads the staff, fills the fields and locks the code; if
 * no staff is found, staffModel stays null and the form adds a new one. Save checks code and name,
 * rejects a code held by another staff, and requires a password only when adding. It then runs an
 * INSERT or an UPDATE that share most parameters, and it logs and closes with OK only when a row
 * was changed.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 新增/修改员工资料. Closes with DialogResult.OK after a successful save.
    /// </summary>
    public partial class FrmStaffEdit : BaseForm
    {
        /// <summary>
        /// The staff being edited; null when a new staff is added.
        /// </summary>
        private StaffMaster staffModel;

        public FrmStaffEdit()
        {
            InitializeComponent();
            BindStaffType();
        }

        /// <summary>
        /// this() runs first, so the combo is bound before SelectedValue is set below.
        /// </summary>
        public FrmStaffEdit(string staffId) : this()
        {
            staffModel = StaffBLL.GetInstance().GetModel(staffId);
            if (staffModel != null)
            {
                txtStaffCode.Text = staffModel.StaffCode;
                txtStaffCode.Enabled = false;
                txtStaffName.Text = staffModel.StaffName;
                cmbStaffType.SelectedValue = staffModel.StaffTypeNo;
                txtTelNo.Text = staffModel.TelNo;
                txtMinDiscount.Text = staffModel.MinDiscount.ToString();
                // Only the stored value 1 checks the box; any other value leaves it clear.
                chkDisabled.Checked = staffModel.Disabled == 1;
                // The password has its own form in the staff list, so it is only entered here for
                // a new staff.
                lblPassword.Visible = false;
                txtPassword.Visible = false;
            }
        }

        private void BindStaffType()
        {
            List<DictionaryEntry> staffType = new List<DictionaryEntry>();
            staffType.Add(new DictionaryEntry("收银员", "C"));
            staffType.Add(new DictionaryEntry("导购员", "S"));
            staffType.Add(new DictionaryEntry("管理员", "A"));
            staffType.Add(new DictionaryEntry("配送员", "W"));
            // The combo shows the Chinese name, and SelectedValue gives the one-letter code saved
            // as StaffTypeNo, e.g. 管理员 gives "A".
            cmbStaffType.DataSource = staffType;
            cmbStaffType.DisplayMember = "key";
            cmbStaffType.ValueMember = "value";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string staffCode = txtStaffCode.Text.Trim();
            string staffName = txtStaffName.Text.Trim();
            if (string.IsNullOrEmpty(staffCode) || string.IsNullOrEmpty(staffName))
            {
                DrasaRiaMessageBox.ShowMsg("员工编号和名称不能为空.", this.Text);
                return;
            }
            StaffMaster sameCode = StaffBLL.GetInstance().GetModelByStaffCode(staffCode);
            // A code held by the staff being edited is allowed: when editing staff X without
            // changing its code, sameCode.Id equals X's Id and the save continues.
            if (sameCode != null && (staffModel == null || sameCode.Id != staffModel.Id))
            {
                DrasaRiaMessageBox.ShowMsg("员工编号已存在.", this.Text);
                return;
            }
            // On edit the password box is hidden and the UPDATE never writes Password, so it is
            // only required when adding.
            if (staffModel == null && string.IsNullOrEmpty(txtPassword.Text))
            {
                DrasaRiaMessageBox.ShowMsg("密码不能为空.", this.Text);
                return;
            }
            // Changed rows are marked IsUpload=0 so the data exchange sends them up.
            string sql;
            List<SQLiteParameter> parms = new List<SQLiteParameter>();
            if (staffModel == null)
            {
                // IsSys, IsDelete and IsUpload are fixed at 0 for a new row.
                sql = "INSERT INTO POS_Staff(Id,StoreId,StoreCode,StaffCode,StaffName,Password,StaffTypeNo,CashierCommission,TelNo,MinDiscount,Disabled,IsSys,CreatedBy,IsDelete,IsUpload) "
                    + "VALUES(@Id,@StoreId,@StoreCode,@StaffCode,@StaffName,@Password,@StaffTypeNo,@CashierCommission,@TelNo,@MinDiscount,@Disabled,0,@CreatedBy,0,0);";
                // Format "N" gives 32 hex digits with no hyphens.
                parms.Add(new SQLiteParameter("@Id", Guid.NewGuid().ToString("N")));
                parms.Add(new SQLiteParameter("@StoreId", this.StoreId));
                // StoreCode and CreatedBy come from the logged-in staff in SysConfig.
                parms.Add(new SQLiteParameter("@StoreCode", SysConfig.GetInstance().G_LoginStaff.StoreCode));
                parms.Add(new SQLiteParameter("@Password", CommonAPI.MD5ToString(txtPassword.Text)));
                parms.Add(new SQLiteParameter("@CreatedBy", SysConfig.GetInstance().G_LoginStaff.Id));
                // The rights codes of the type: an administrator those of the seeded one (POS_Init_Rows.sql: 01-61 but
                // the prohibition 36), a cashier the same without the back office's 51-58; the other types none.
                string staffType = Convert.ToString(cmbStaffType.SelectedValue);
                // Worked example: for "A" the result is "01,02,…,35,37,…,61", 60 codes; for "C" it
                // is 52 codes with 50 followed by 59; for "S" and "W" the column gets null.
                parms.Add(new SQLiteParameter("@CashierCommission", staffType == "A" || staffType == "C"
                    ? string.Join(",", Enumerable.Range(1, 61).Where(i => i != 36 && (staffType == "A" || i < 51 || i > 58)).Select(i => i.ToString("00"))) : null));
            }
            else
            {
                // The UPDATE leaves Password, StoreId, StoreCode and CashierCommission as they
                // were.
                sql = "UPDATE POS_Staff SET StaffCode=@StaffCode,StaffName=@StaffName,StaffTypeNo=@StaffTypeNo,TelNo=@TelNo,MinDiscount=@MinDiscount,Disabled=@Disabled,IsUpload=0 WHERE Id=@Id;";
                parms.Add(new SQLiteParameter("@Id", staffModel.Id));
            }
            // These parameters serve both statements; they are matched by name, so adding them
            // after the branch is fine.
            parms.Add(new SQLiteParameter("@StaffCode", staffCode));
            parms.Add(new SQLiteParameter("@StaffName", staffName));
            parms.Add(new SQLiteParameter("@StaffTypeNo", Convert.ToString(cmbStaffType.SelectedValue)));
            parms.Add(new SQLiteParameter("@TelNo", txtTelNo.Text.Trim()));
            parms.Add(new SQLiteParameter("@MinDiscount", DataParse.GetDecimal(txtMinDiscount.Text.Trim())));
            parms.Add(new SQLiteParameter("@Disabled", chkDisabled.Checked ? 1 : 0));
            // Success needs at least one affected row; an UPDATE whose Id no longer exists affects
            // none and shows the failure message.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, parms.ToArray()) > 0)
            {
                // The operator is logged as the form's StoreId and StaffCode joined by "-".
                Log.SaveLogByBusiness(string.Format("操作员:{0},保存员工信息，员工编号：[{1}].", this.StoreId + "-" + this.StaffCode, staffCode));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", this.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
