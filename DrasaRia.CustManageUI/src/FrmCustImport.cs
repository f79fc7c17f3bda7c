/*
 * Lets a user save a blank customer spreadsheet template and bulk-import customers from a filled
 * spreadsheet. On import, GetExcelData loads the sheet into the excelTable field. Inside a
 * FrmWaiting dialog, VertifyImportDT then checks every row and rebuilds the custlist field. Only
 * after that does CustBLL insert the customers and their points. Validation must run first,
 * because the insert reads whatever custlist that pass left behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustImport : BaseForm
    {
        /// <summary>
        /// Each GetCustDataCodeMobil call stores its lookup result in SelectCustMaster, so a read
        /// is only valid right after its matching call, and the next lookup overwrites it.
        /// </summary>
        private CommonCust comCust = new CommonCust();
        public FrmCustImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared state between the import steps: GetExcelData fills excelTable, and
        /// VertifyImportDT replaces custlist with the accepted rows that the export handler then
        /// inserts.
        /// </summary>
        DataTable excelTable = new DataTable();
        List<CustMaster> custlist = new List<CustMaster>();
        private void tBtnDownLoad_Click(object sender, EventArgs e)
        {
            // Answering No to the warning about keeping headers intact ends the handler before any
            // file dialog opens.
            if (DrasaRiaMessageBox.ShowConfirmMsg("模板中除演示数据外，说明文字和表格列头\r\n不允许删除、不允许移动，\r\n否则无法导入数据", "提示") == DialogResult.No)
            {
                return;
            } 
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = "Excel文件(*.xls, xlsx) | *.xls; *.xlsx";
            sfd.FileName = "商品导入模板";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filePath = sfd.FileName;

            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            try
            {
                // The template is taken from the PTemplate folder beside the executable. If it is
                // missing, nothing is copied and no message is shown.
                string templatPath = Application.StartupPath + "\\PTemplate\\CustTemplate.xls";
                if (File.Exists(templatPath))
                {
                    // Passing true overwrites a file already at the chosen path instead of
                    // throwing.
                    File.Copy(templatPath, filePath, true);
                    if (DrasaRiaMessageBox.ShowConfirmMsg("下载成功，是否打开文件？", "提示") == DialogResult.Yes)
                    {
                        try
                        {
                            // Process.Start opens the copied file with whatever program the shell
                            // associates with it. A failure there is only reported, since the copy
                            // itself already succeeded.
                            Process.Start(filePath);
                        }
                        catch
                        {
                            DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示");
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                DrasaRiaMessageBox.ShowMsg("下载会员模板失败", "提示");
                //日志报错
                Log.SaveLogByError(string.Format("下载会员模板失败，失败信息:{0}", ex.Message));
            }
        }

        private void tBtnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tBtnExport_Click(object sender, EventArgs e)
        {
            // The import is refused until the rules checkbox is ticked, so the user has
            // acknowledged the template rules.
            if (!ckbOk.Checked)
            {
                DrasaRiaMessageBox.ShowMsg("请先勾选阅读规则后再导入会员资料");
                return;
            }
            // GetExcelData shows its own message and returns false on an empty sheet. Exceptions
            // from it are not caught here and leave the handler.
            if (GetExcelData())
            {
                bool falg = false;
                string messg = "";
                FrmWaiting frm = new FrmWaiting((objYun, args) =>
                {
                    // Validation runs inside the waiting dialog's callback, and its failure text
                    // is shown with the reason prefix.
                    falg = VertifyImportDT(excelTable, out messg);
                    if (!falg)
                    {
                        DrasaRiaMessageBox.ShowMsg("导入失败！原因：" + messg);
                        return;
                    }
                    else
                    {
                        if (custlist != null)
                        {
                            // A return above zero from the customer insert counts as success. Only
                            // then are point records written and OK is set as this form's result.
                            if (CustBLL.GetInstance().insertCustList(custlist) > 0)
                            {

                                CustBLL.GetInstance().insertCustPointList(custlist);
                                DrasaRiaMessageBox.ShowMsg("导入成功！");
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("导入失败！");
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("导入失败!");
                        }
                        return;
                    }
                }, 6000, "正在导入数据信息，请稍后...") { StartPosition = FormStartPosition.CenterScreen };
                frm.ShowDialog(this);
                frm.Dispose();
                // After the waiting dialog is disposed, a full collection and finalizer wait run,
                // followed by a 50 ms pause.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(50);
                return;

            }
        }

        /// <summary>
        /// 验证会员列表net中，已经填写好的
        /// </summary>
        /// <param name="ImportDT"></param>
        /// <param name="vertifyMsg"></param>
        /// <returns></returns>
        private bool VertifyImportDT(DataTable ImportDT, out string vertifyMsg)
        {
            // Fails fast: the first bad row stops the scan and returns false. For example, card
            // A01 with an empty name yields "【卡号A01】【姓名】不能为空". Accepted rows are appended to
            // custlist.
            bool falg = true;
            vertifyMsg = "";
            try
            {
                // custlist is reset on every call, so a failed run leaves only the rows accepted
                // before the failing one.
                custlist = new List<CustMaster>();
                // All thirteen headers must be present, including 备注. Any missing one, or a null
                // table, gives the column-mismatch message.
                if (ImportDT == null || !ImportDT.Columns.Contains("姓名") || !ImportDT.Columns.Contains("会员卡号") || !ImportDT.Columns.Contains("邮箱") || !ImportDT.Columns.Contains("会员密码") || !ImportDT.Columns.Contains("电话号码") || !ImportDT.Columns.Contains("会员级别") || !ImportDT.Columns.Contains("生日") || !ImportDT.Columns.Contains("开始日期") || !ImportDT.Columns.Contains("到期日期") || !ImportDT.Columns.Contains("地址") || !ImportDT.Columns.Contains("状态") || !ImportDT.Columns.Contains("性别") || !ImportDT.Columns.Contains("备注"))
                {
                    vertifyMsg = "请核对当前列是否与导入例子中一致";
                    return false;
                }
                if (!ImportDT.Columns.Contains("备注"))
                {
                    ImportDT.Columns.Add("备注");
                }
                List<CustGradeMaster> custGradelist = new List<CustGradeMaster>();
                // The 默认级别 grade is looked up once and used as the fallback for rows whose grade
                // name matches nothing.
                custGradelist = CustGradeBLL.GetInstance().GetGradeByName("默认级别");

                for (int j = 0; j < ImportDT.Rows.Count; j++)
                {
                    CustMaster custMaster = new CustMaster();
                    string name = ImportDT.Rows[j]["姓名"].ToString();
                    string cardCode = ImportDT.Rows[j]["会员卡号"].ToString();
                    string email = ImportDT.Rows[j]["邮箱"].ToString();
                    string pwd = ImportDT.Rows[j]["会员密码"].ToString();
                    string phonen = ImportDT.Rows[j]["电话号码"].ToString();
                    string level = ImportDT.Rows[j]["会员级别"].ToString();
                    string bir = ImportDT.Rows[j]["生日"].ToString();
                    string start = ImportDT.Rows[j]["开始日期"].ToString();
                    string end = ImportDT.Rows[j]["到期日期"].ToString();
                    string addr = ImportDT.Rows[j]["地址"].ToString();
                    string stus = ImportDT.Rows[j]["状态"].ToString();
                    string sex = ImportDT.Rows[j]["性别"].ToString();
                    string remark = ImportDT.Rows[j]["备注"].ToString();

                    // The points column is optional and defaults to "0". Text that does not parse
                    // as a decimal is later stored as 0.
                    string point = "0";
                    if (ImportDT.Columns.Contains("会员积分"))
                    {
                        point = ImportDT.Rows[j]["会员积分"].ToString();
                    }


                    if (cardCode == null || string.IsNullOrEmpty(cardCode))
                    {
                        vertifyMsg += "【会员卡号】不能为空";
                        falg = false;
                        return falg;
                    }
                    // The card prefix builds up across rows, but it is cleared at the accept step,
                    // so a failure message carries only the current row's card.
                    vertifyMsg += "【卡号" + cardCode + "】";
                    if (name == null || string.IsNullOrEmpty(name))
                    {
                        vertifyMsg += "【姓名】不能为空";
                        falg = false;
                        return falg;
                    }

                    if (level == null || string.IsNullOrEmpty(level))
                    {
                        vertifyMsg += "【会员级别】不能为空";
                        falg = false;
                        return falg;
                    }
                    // A password is optional. When present it must be 4 to 6 characters: "12345"
                    // passes, "123" fails. Only the length is checked, not whether the characters
                    // are digits or letters.
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        if (pwd.Length < 4 || pwd.Length > 6)
                        {
                            vertifyMsg += "【密码】由4至6位数字或者字母组成";
                            falg = false;
                            return falg;
                        }
                    }

                    CustMaster sameCode = new CustMaster();
                    // Query type "1" looks up by card code. A card is rejected if it already
                    // exists in stored data or appeared earlier in this same sheet, so a repeated
                    // card fails on its second row.
                    comCust.GetCustDataCodeMobil("1", cardCode);
                    sameCode = comCust.SelectCustMaster;
                    if (sameCode == null && !custlist.Exists(c => c.custCode == cardCode))
                    {
                        //判断手机号是否存在
                        if (!string.IsNullOrEmpty(phonen))
                        {
                            // Query type "2" looks up by phone. Phones are compared only with
                            // stored customers, not with other rows in the sheet.
                            comCust.GetCustDataCodeMobil("2", phonen);
                            sameCode = comCust.SelectCustMaster;
                            if (sameCode != null)
                            {
                                vertifyMsg = vertifyMsg + "\r\n【手机号码】" + phonen + "此号码已存在";
                                falg = false;
                                return falg;
                            }
                        }
                        falg = true;
                        List<CustGradeMaster> customGradeList = new List<CustGradeMaster>();
                        customGradeList = CustGradeBLL.GetInstance().GetGradeByName(level);

                        // The message is cleared once a row passes every check, so a fully valid
                        // sheet returns an empty message.
                        vertifyMsg = "";
                        custMaster.id = Utils.GuidToStringID();
                        custMaster.custCode = cardCode;
                        custMaster.custName = name;
                        custMaster.email = email;
                        custMaster.password = pwd;
                        custMaster.custMobile = phonen;
                        // If the lookup returns several grades, the loop keeps the last one. If
                        // the default list is empty too, the grade fields stay unset.
                        if (customGradeList != null && customGradeList.Count > 0)
                        {
                            foreach (var custLe in customGradeList)
                            {
                                custMaster.gradeName = custLe.gradeName;
                                custMaster.gradeId = custLe.id;
                            }
                        }
                        else
                        {
                            foreach (var custLe in custGradelist)
                            {
                                custMaster.gradeName = custLe.gradeName;
                                custMaster.gradeId = custLe.id;
                            }
                        }
                        custMaster.birthDay = bir;
                        custMaster.memberStartDate = start;
                        custMaster.memberEndDate = end;
                        custMaster.addr = addr;
                        // Only the exact text 启用 maps to "Y", and only 男 maps to "1". Blanks and
                        // anything else become "N" and "0".
                        custMaster.status = stus == "启用" ? "Y" : "N";
                        custMaster.sex = sex == "男" ? "1" : "0";
                        custMaster.remark = remark;
                        custMaster.storeId = StoreId;
                        decimal pointdec = 0;
                        if (!decimal.TryParse(point, out pointdec))
                        {
                            custMaster.ttlPoints = 0;
                        }
                        else
                        {
                            custMaster.ttlPoints = pointdec;
                        }
                        // The creation time is the local time as text in the current culture's
                        // format.
                        custMaster.createdTime = DateTime.Now.ToString();
                        custMaster.createdBy = StaffId;
                        custlist.Add(custMaster);
                    }
                    else
                    {
                        vertifyMsg += "此会员已存在";
                        falg = false;
                        return falg;
                    }
                }
                return falg;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("会员导入失败" + ex);
                falg = false;
            }
            return falg;
        }
        /// <summary>
        /// The spreadsheet is chosen and read by ExcelRenderXLSX.CustExcelImport, and any exception
        /// it throws is passed up to the caller.
        /// </summary>
        public bool GetExcelData()
        {
            string filePath = "";
            try
            {
                //通过自己写的窗体动态获取路径
                excelTable = ExcelRenderXLSX.CustExcelImport();
            }
            catch
            {
                throw;
            }
            if (!string.IsNullOrEmpty(filePath))
            {
                DrasaRiaMessageBox.ShowMsg(filePath, "提示");
                return false;
            }
            // A null table or one with zero rows shows 无数据导入 and returns false, so the import
            // never starts.
            if (excelTable != null && excelTable.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("无数据导入", "提示"); return false;
            }
        }

    }
}
