/*
 * Adds template management to the tag label settings form: import, cloud upload and download, and
 * switching between item and pre-packaged label templates. Most handlers branch on the form field
 * fileType ("ItemLabel" or "PreLabel") to choose the Reports or Reports\PreReports folder and the
 * template list. GetReportLists fills comSalesReport and caches the list in lstLabelFileName,
 * which the upload dialog later offers. Cloud upload and download each fetch a token from
 * CommonLable, copy it into a fresh AIImgUpload, and do the transfer inside a FrmWaiting dialog.
 * The result message is shown only after that dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using gregn6Lib;
using Newtonsoft.Json;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using DrasaRia.Report;

namespace DrasaRia.SysManageUI
{
    public partial class FrmTagLabelSetting : Form
    {
        /// <summary>
        /// Fills the print cell combo with the fixed choices 1 to 5, keyed and shown as the same
        /// text. On the item label tab it first selects the INI value ItemLabelPrintCell. If the
        /// per-template JSON list has an entry for the current template, that entry's cell value
        /// overrides it.
        /// </summary>
        public void LoadShowData()
        {
            List<DictionaryEntry> arrayList = new List<DictionaryEntry>();
            arrayList.Add(new DictionaryEntry("1", "1"));
            arrayList.Add(new DictionaryEntry("2", "2"));
            arrayList.Add(new DictionaryEntry("3", "3"));
            arrayList.Add(new DictionaryEntry("4", "4"));
            arrayList.Add(new DictionaryEntry("5", "5"));
            // DataSource is bound before DisplayMember and ValueMember are set, and SelectedValue
            // is assigned only after all three.
            comPrintCell.DataSource = arrayList;
            comPrintCell.DisplayMember = "value";
            comPrintCell.ValueMember = "key";
            if (tabControl2.SelectedTab == tabItemLabel)
            {
                var curPrintCell = SysConfig.GetInstance().SysINIData.ItemLabelPrintCell;
                comPrintCell.SelectedValue = curPrintCell;

                string labelName = SysConfig.GetInstance().SysINIData.DownPrintItemLabelRuiLang;
                string curDefaultTemplate = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable;
                // A default template that already contains ".grf" is used as is. Otherwise the
                // name is built from DownPrintItemLabelRuiLang, so "Label1" becomes "Label1.grf".
                labelName = curDefaultTemplate.Contains(".grf") == true ? curDefaultTemplate : labelName + ".grf";
                // The name goes through Utility.GetGridppReportFileName with "Item" before it is
                // compared against PrintItemLabelFileName below.
                labelName = Utility.GetGridppReportFileName(labelName, "Item", true);
                var jsonLstPrintTempLate = SysConfig.GetInstance().SysINIData.PrintItemLabelJsonList;
                List<ItemLabelPrintTempLateList> lstPrintInfo = new List<ItemLabelPrintTempLateList>();
                lstPrintInfo = JsonConvert.DeserializeObject<List<ItemLabelPrintTempLateList>>(jsonLstPrintTempLate);
                // When deserialization gives null, or no entry matches the name, the value
                // selected from ItemLabelPrintCell stays.
                if (lstPrintInfo != null)
                {
                    var curPrintInfo = lstPrintInfo.Find(p => p.PrintItemLabelFileName == labelName);
                    if (curPrintInfo != null)
                    {
                        curPrintCell = curPrintInfo.PrintItemLabelCell;
                        comPrintCell.SelectedValue = curPrintCell;
                    }
                }
            }
        }

        /// <summary>
        /// Imports print templates from a JSON file and writes them locally in one SQL transaction.
        /// When the store has a StoreSysCode, the templates of the imported document types are read
        /// back and posted to the cloud. The form reloads only when both steps succeed. Without a
        /// StoreSysCode, only the local write is done before the reload. Any exception is logged
        /// and no message is shown.
        /// </summary>
        private void btnImportPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string fileData = "";
                ResultModel<string> result = new ResultModel<string>();
                List<DBSQLCommand> listCommond = new List<DBSQLCommand>();
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.InitialDirectory = Application.StartupPath + "\\PrintItemTemplate";
                // A cancelled dialog leaves fileData empty, so it falls into the "file content
                // empty" message below, the same as an empty file.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    fileData = File.ReadAllText(dialog.FileName, System.Text.Encoding.Default);
                }
                if (!string.IsNullOrEmpty(fileData))
                {
                    List<PrintTemplateMaster> ListPrintTplMst = JsonFile<PrintTemplateMaster>.JsonToList(fileData);
                    foreach (PrintTemplateMaster item in ListPrintTplMst)
                    {
                        // The Id is the store id followed by DocType and ContentName, e.g. "S1" +
                        // "Tag" + "Price" gives "S1TagPrice". Importing the same file twice
                        // therefore targets the same Ids.
                        item.Id = SysConfig.GetInstance().G_StoreConfig.StoreId + item.DocType + item.ContentName;
                        // Each template only adds a command to listCommond here. Nothing is
                        // written until ExecuteSqlTran runs the whole list as one transaction.
                        listCommond.Add(dal.Update(item));
                    }

                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommond);
                        if (result.IsSuccess)
                        {
                            // Grouping by DocType gives each document type once, so the IN list
                            // below holds no duplicates.
                            var docTypelst = ListPrintTplMst.GroupBy(p => p.DocType);
                            if (docTypelst != null)
                            {
                                string strDocType = string.Empty;
                                string strDocParams = string.Empty;
                                List<SQLiteParameter> docParams = new List<SQLiteParameter>();
                                int paramIndex = 0;
                                var lastItem = docTypelst.Last();
                                // Builds two lists in parallel. For keys "A" and "B", strDocParams
                                // becomes "@DocType0,@DocType1" and strDocType becomes "'A','B'".
                                // Only the parameter names go into the SQL; the quoted list is
                                // used only in the log text.
                                foreach (var item in docTypelst)
                                {
                                    string paramName = "@DocType" + paramIndex++;
                                    docParams.Add(new SQLiteParameter(paramName, item.Key));
                                    // No comma is added for the group whose key equals the last
                                    // group's key. Keys are distinct after GroupBy, so this is
                                    // exactly the final element.
                                    if (item.Key.Equals(lastItem.Key))
                                    {
                                        strDocType += "'" + item.Key + "'";
                                        strDocParams += paramName;
                                    }
                                    else
                                    {
                                        strDocType += "'" + item.Key + "',";
                                        strDocParams += paramName + ",";
                                    }
                                }
                                string whereSqlTpl = " and DocType in(" + strDocParams + ") ";
                                // Re-reads the stored templates for the imported document types.
                                // The cloud therefore receives the rows as saved locally,
                                // including the Ids built above.
                                var logPrintLst = PrintTemplateBLL.GetInstance().GetModelList(whereSqlTpl, docParams.ToArray());
                                var resultPrint = APISaveTagLabel(logPrintLst);
                                if (resultPrint.IsSuccess)
                                {
                                    var data = resultPrint.Data;
                                    // Only a response code of "0" counts as success. Any other
                                    // code shows the server's msg, if there is one, and skips the
                                    // reload.
                                    if (data != null && data.code == "0")
                                    {
                                        Log.SaveLogByBusiness("API导入标签" + strDocType + "执行成功.");
                                        DrasaRiaMessageBox.ShowMsg("导入成功.");
                                        // Reload order: template selection, canvas, print buttons
                                        // for curSelectTicketType, then clearing the selected
                                        // content and print type state.
                                        initSelectTemplate(); // 重新加载数据
                                        buildTagLabelCanvas();
                                        InitPrintCtrlTLButton(curSelectTicketType, fLayoutPanelTagLabel);
                                        clrSelectContent();
                                        SetIsPrintType();

                                        // ResetPrePackage is true only while PerformClick runs the
                                        // save handler synchronously. The save in that handler can
                                        // tell it was triggered by an import, and the flag is
                                        // cleared right after.
                                        ResetPrePackage = true;
                                        btnSavePageSetting.PerformClick();
                                        ResetPrePackage = false;

                                    }
                                    else if (data != null && !string.IsNullOrEmpty(data.msg))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(data.msg, "提示");
                                    }
                                }
                                else if (resultPrint != null)
                                {
                                    // Reached when the HTTP call itself did not succeed; its
                                    // ErrorMessage is shown instead of the API's msg.
                                    DrasaRiaMessageBox.ShowMsg(resultPrint.ErrorMessage, "提示");
                                }
                            }
                        }
                        else
                        { 
                            DrasaRiaMessageBox.ShowMsg("导入失败.");
                        }
                    }
                    else
                    {
                        // Without a store system code, the import stops after the local
                        // transaction and performs the same reload as the cloud path.
                        result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommond);
                        if (result.IsSuccess)
                        {
                            DrasaRiaMessageBox.ShowMsg("导入成功.");
                            initSelectTemplate(); // 重新加载数据
                            buildTagLabelCanvas();
                            InitPrintCtrlTLButton(curSelectTicketType, fLayoutPanelTagLabel);
                            clrSelectContent();
                            SetIsPrintType();

                            ResetPrePackage = true;
                            btnSavePageSetting.PerformClick();
                            ResetPrePackage = false;
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("导入失败.");
                        }
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("选择文件内容为空,请重新选择.");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// Sends the given templates to the cloud as one JSON list.
        /// </summary>
        private ResultModel<APIDataResult> APISaveTagLabel(List<PrintTemplateMaster> lstPrint)
        {
            // The caller reads IsSuccess for the transport and Data.code for the API outcome.
            return HttpPostBLL.SaveTagLabel(JsonConvert.SerializeObject(lstPrint));
        }

        /// <summary>
        /// Lets the user pick labels from lstLabelFileName and uploads each chosen .grf file to
        /// cloud storage on the FrmWaiting worker. A fresh token is requested per label. The
        /// message from UploadLabel is shown once the waiting dialog closes.
        /// </summary>
        private void btnUploadLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // lstLabelFileName is the list cached by the last GetReportLists call, so it
                // follows the current fileType.
                FrmLabelSelect frmLabelSelect = new FrmLabelSelect("", lstLabelFileName);
                frmLabelSelect.StartPosition = FormStartPosition.CenterScreen;
                frmLabelSelect.ShowDialog();
                if (frmLabelSelect.DialogResult == DialogResult.OK)
                {
                    List<OssLabel> curUploadList = frmLabelSelect.lstCurLabel;
                    if (curUploadList != null && curUploadList.Count > 0)
                    {
                        string msg = string.Empty;
                        FrmWaiting exe = new FrmWaiting((obj, args) =>
                        { 
                        // msg is overwritten on each iteration, so the message shown afterwards is
                        // the one from the last uploaded label.
                        for (int i = 0; i < curUploadList.Count; i++)
                        {
                            string labelName = curUploadList[i].LabelName + ".grf";
                            string filepath = Application.StartupPath + "\\Reports\\" + labelName;
                            // Pre-packaged labels are read from Reports\PreReports; all others
                            // come from Reports.
                            if (fileType == "PreLabel")
                            {
                                filepath = Application.StartupPath + "\\Reports\\PreReports\\" + labelName;
                            }
                            if (!File.Exists(filepath))
                            {
                                DrasaRiaMessageBox.ShowMsg("目录文件" + filepath + "不存在,无法操作上传标签功能!");
                                // This return leaves the whole worker delegate, so labels after a
                                // missing file are not uploaded.
                                return;
                            }
                            string fileId = curUploadList[i].LabelName;
                            ResultModel<AIImgUpload> result = new ResultModel<AIImgUpload>();
                            result = CommonLable.GetInstance().GetToken();
                            if (!result.IsSuccess)
                            {
                                DrasaRiaMessageBox.ShowMsg("请求getToken接口失败,请联系管理员!");
                                return;
                            }
                            if (result.Data != null)
                            {
                                // The token fields are copied one by one into a new AIImgUpload
                                // that is passed to UploadLabel.
                                AIImgUpload labelUpload = new AIImgUpload();
                                labelUpload.SecurityToken = result.Data.SecurityToken;
                                labelUpload.server = result.Data.server;
                                labelUpload.expireMillSeconds = result.Data.expireMillSeconds;
                                labelUpload.code = result.Data.code;
                                labelUpload.data = result.Data.data;
                                labelUpload.AccessKeyId = result.Data.AccessKeyId;
                                labelUpload.AccessKeySecret = result.Data.AccessKeySecret;
                                labelUpload.Expiration = result.Data.Expiration;
                                labelUpload.type = result.Data.type;
                                labelUpload.StatusCode = result.Data.StatusCode;
                                // The upload is attempted only when server, AccessKeyId and
                                // AccessKeySecret are all non-empty. Otherwise the label is
                                // skipped and msg keeps its previous value.
                                if (!string.IsNullOrEmpty(labelUpload.server) && !string.IsNullOrEmpty(labelUpload.AccessKeyId)
                                    && !string.IsNullOrEmpty(labelUpload.AccessKeySecret))
                                {
                                    msg = CommonLable.GetInstance().UploadLabel(labelUpload, APICommonData.GetInstance().StoreSysCode, labelName, fileId, fileType);
                                }
                            }
                        }
                    }, 300, "正在上传标签模板,请稍后...", false, true);
                        exe.StartPosition = FormStartPosition.CenterScreen;
                        exe.TopMost = true;
                        exe.ShowDialog();

                            // A non-empty exe.Message ends the handler after logging, without
                            // showing msg.
                            if (!string.IsNullOrEmpty(exe.Message))
                        {
                            Log.SaveLogByError(exe.Message);
                                exe.Dispose();
                                exe = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            return;
                        }
                            exe.Dispose();
                            exe = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        DrasaRiaMessageBox.ShowMsg(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("上传标签模板失败:" + ex.Message);
            }
        }

        /// <summary>
        /// Downloads label templates of a chosen store from the cloud into Reports or
        /// Reports\PreReports, depending on fileType. The target folder must already exist. The
        /// flow is: token, cloud list, filter by store code, user selection, download on the
        /// FrmWaiting worker.
        /// </summary>
        private void btnDownLabel_Click(object sender, EventArgs e)
        {
            try
            {
                string filepath = Application.StartupPath + "\\Reports";
                if (fileType == "PreLabel")
                {
                    filepath = Application.StartupPath + "\\Reports\\PreReports";
                }
                if (!Directory.Exists(filepath))
                {
                    DrasaRiaMessageBox.ShowMsg("目录地址" + filepath + "不存在,无法操作下载标签功能!");
                    return;
                }
                string downStoreCode = "";
                FrmOtherSelect frmOtherSelect = new FrmOtherSelect("2");
                frmOtherSelect.StartPosition = FormStartPosition.CenterParent;
                frmOtherSelect.ShowDialog();
                if (frmOtherSelect.DialogResult != DialogResult.OK)
                {
                    return;
                }
                // If the store picker returns no code, the current store's StoreSysCode is used.
                downStoreCode = frmOtherSelect.ReturnStoreCode;
                if (string.IsNullOrEmpty(downStoreCode))
                {
                    downStoreCode = APICommonData.GetInstance().StoreSysCode;
                }
                ResultModel<AIImgUpload> result = new ResultModel<AIImgUpload>();
                result = CommonLable.GetInstance().GetToken();
                if (!result.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("请求GetToken接口失败,请联系管理员!");
                    return;
                }
                // When the token result has no Data, the handler ends silently with no message.
                if (result.Data != null)
                {
                    AIImgUpload labelUpload = new AIImgUpload();
                    labelUpload.SecurityToken = result.Data.SecurityToken;
                    labelUpload.server = result.Data.server;
                    labelUpload.expireMillSeconds = result.Data.expireMillSeconds;
                    labelUpload.code = result.Data.code;
                    labelUpload.data = result.Data.data;
                    labelUpload.AccessKeyId = result.Data.AccessKeyId;
                    labelUpload.AccessKeySecret = result.Data.AccessKeySecret;
                    labelUpload.Expiration = result.Data.Expiration;
                    labelUpload.type = result.Data.type;
                    labelUpload.StatusCode = result.Data.StatusCode;
                    if (!string.IsNullOrEmpty(labelUpload.server) && !string.IsNullOrEmpty(labelUpload.AccessKeyId)
                        && !string.IsNullOrEmpty(labelUpload.AccessKeySecret))
                    {
                        List<DictionaryEntry> arrayList = CommonLable.GetInstance().DownLableFileYun(labelUpload, downStoreCode);
                        if (arrayList != null && arrayList.Count > 0)
                        {
                            // Keeps only entries whose Value text contains the store code. For
                            // store "S1", a value containing "S1" stays and one without it is
                            // dropped.
                            arrayList = arrayList.Where(p => p.Value.ToString().Contains(downStoreCode)).ToList();
                        }
                        // This covers both an empty or null list from the cloud and a list left
                        // empty by the filter.
                        if (arrayList == null || arrayList.Count <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("该店铺没有标签模板信息,请重新选择门店下载!");
                            return;
                        }
                        FrmLabelSelect frmLabelSelect = new FrmLabelSelect("", arrayList);
                        frmLabelSelect.StartPosition = FormStartPosition.CenterScreen;
                        frmLabelSelect.ShowDialog();
                        if (frmLabelSelect.DialogResult == DialogResult.OK)
                        {
                            string msg = string.Empty;
                            var lstLabel = frmLabelSelect.lstCurLabel;
                            FrmWaiting exe = new FrmWaiting((obj, args) =>
                            {
                                // DownLableYun receives the whole selection at once and returns
                                // one message for it, shown after the dialog closes.
                                msg = CommonLable.GetInstance().DownLableYun(labelUpload, lstLabel, downStoreCode, fileType);
                         
                            }, 300, "正在下载标签模板,请稍后...", false, true);
                            exe.StartPosition = FormStartPosition.CenterScreen;
                            exe.TopMost = true;
                            exe.ShowDialog();
                            // As in the upload handler, a non-empty exe.Message means only
                            // logging: msg is not shown.
                            if (!string.IsNullOrEmpty(exe.Message))
                            {
                                Log.SaveLogByError(exe.Message);
                                exe.Dispose();
                                exe = null;
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                Thread.Sleep(10);
                                return;
                            }
                            exe.Dispose();
                            exe = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            Thread.Sleep(10);
                            DrasaRiaMessageBox.ShowMsg(msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("下载标签模板失败:" + ex.Message);
                Log.SaveLogByError("下载标签模板失败:" + ex.Message);
            }
        }

        /// <summary>
        /// Opens the rename dialog modally; nothing on this form is refreshed afterwards.
        /// </summary>
        private void btnTagLabelChangeName_Click(object sender, EventArgs e)
        {
            Form frm = new FrmTagLabelChangeName();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the cloud template picker for the current fileType. On OK it rebinds the template
        /// list with the default label name selected. Exceptions are swallowed.
        /// </summary>
        private void btnYunTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = new FrmYunLabelSelect(fileType);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    string labelName = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable;
                    string curDefaultTemplate = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable;
                    // The name is resolved the same way as in TabShowBtn: a default containing
                    // ".grf" is kept, otherwise DownPrintItemLabelRuiLang plus ".grf".
                    labelName = curDefaultTemplate.Contains(".grf") == true ? curDefaultTemplate : SysConfig.GetInstance().SysINIData.DownPrintItemLabelRuiLang + ".grf";
                    GetReportLists(labelName);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Switches to item labels: it resolves the template file, rebinds the list and loads the
        /// file into Report and the designer. It stops before rebinding when the file is missing.
        /// </summary>
        private void rbItem_Click(object sender, EventArgs e)
        {
            fileType = "ItemLabel";
            string labelName = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable;
            // Only the exact value "40*30" is mapped to a fixed file name. Any other value, with
            // or without ".grf", is used unchanged as the file name.
            if (!labelName.Contains(".grf") && labelName == "40*30")
            {
                FileNames = "商品标签(40.30).grf";
            }
            else
            {
                FileNames = labelName;
            }
            if (!File.Exists(Utility.GetReportTemplatePath() + FileNames))
            {
                DrasaRiaMessageBox.ShowMsg("模板文件'" + FileNames + "'不存在,请先去云库模板下载或者手动复制!");
                return;
            }
            GetReportLists(FileNames);
            // Report must be loaded before it is assigned to axGRDesigner1; UpdateUI then
            // refreshes the designer.
            Report.LoadFromFile(Utility.GetReportTemplatePath() + FileNames);
            openFileDialog1.FileName = Utility.GetReportTemplatePath() + FileNames;
            openFileDialog1.InitialDirectory = @"..\..\..\..\Reports";
            axGRDesigner1.Report = Report;
            axGRDesigner1.UpdateUI();
        }

        /// <summary>
        /// Switches to pre-packaged labels using PrintCurSelectPreLabelRL. Unlike rbItem_Click, the
        /// list is rebound before the existence check, so it changes even when the file is missing.
        /// </summary>
        private void rbPre_Click(object sender, EventArgs e)
        {
            fileType = "PreLabel";
            GetReportLists(SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelRL);
            FileNames = SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelRL;
            if (!File.Exists(Utility.GetPreReportTemplatePath() + FileNames))
            {
                DrasaRiaMessageBox.ShowMsg("模板文件'" + FileNames + "'不存在,请先去云库模板下载或者手动复制!");
                return;
            }
            Report.LoadFromFile(Utility.GetPreReportTemplatePath() + FileNames);
            openFileDialog1.FileName = Utility.GetPreReportTemplatePath() + FileNames;
            openFileDialog1.InitialDirectory = @"..\..\..\..\Reports\PreReports";
            axGRDesigner1.Report = Report;
            axGRDesigner1.UpdateUI();
        }

        /// <summary>
        /// Shows the template list, add button and print cell controls only on the item label tab,
        /// rebinding the list first there. LoadShowData runs on every call, whichever tab is
        /// selected.
        /// </summary>
        public void TabShowBtn()
        {
            if (tabControl2.SelectedTab == tabItemLabel)
            {
                string labelName = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable;
                string curDefaultTemplate = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable;
                labelName = curDefaultTemplate.Contains(".grf") == true ? curDefaultTemplate : SysConfig.GetInstance().SysINIData.DownPrintItemLabelRuiLang + ".grf";
                GetReportLists(labelName);
                BtnAddReport.Visible = true;
                lblListReport.Visible = true;
                comSalesReport.Visible = true;
                lblPrintCell.Visible = true;
                comPrintCell.Visible = true;
            }
            else
            {
                BtnAddReport.Visible = false;
                lblListReport.Visible = false;
                comSalesReport.Visible = false;
                lblPrintCell.Visible = false;
                comPrintCell.Visible = false;
            }
            LoadShowData();
        }

        /// <summary>
        /// Rebinds comSalesReport to the file list for the current fileType and caches that list in
        /// lstLabelFileName. An empty FileName selects a fixed default per fileType.
        /// </summary>
        private void GetReportLists(string FileName)
        {
            List<DictionaryEntry> arrayList = Utility.GetFileNameList(fileType);
            lstLabelFileName = arrayList;
            // The handler is detached while DataSource and SelectedValue change, so rebinding does
            // not run it. It is attached again at the end.
            comSalesReport.SelectedIndexChanged -= comSalesReport_SelectedIndexChanged;
            comSalesReport.DataSource = arrayList;
            comSalesReport.DisplayMember = "value";
            comSalesReport.ValueMember = "key";
            if (string.IsNullOrEmpty(FileName))
            {
                if (fileType == "PreLabel")
                {
                    comSalesReport.SelectedValue = "预包装(40.30).grf";
                }
                else
                {
                    comSalesReport.SelectedValue = "商品标签模板1.grf";
                }
            }
            else
            {
                // If FileName is not a key in the list, the selection set by the DataSource
                // binding stays.
                comSalesReport.SelectedValue = FileName;
            }
            comSalesReport.SelectedIndexChanged += comSalesReport_SelectedIndexChanged;
        }

        /// <summary>
        /// 同步自定义模板设计
        /// </summary>
        public void UpdateViewReportNew(string FileName, string FileType = "")
        {
            // The folder is chosen by the field fileType, not by the FileType parameter. The
            // parameter is used only to compute FileNameCurr.
            if (fileType == "PreLabel")
            {
                Report.LoadFromFile(Utility.GetPreReportTemplatePath() + FileName);
                openFileDialog1.FileName = Utility.GetPreReportTemplatePath() + FileName;
            }
            else
            {
                Report.LoadFromFile(Utility.GetReportTemplatePath() + FileName);
                openFileDialog1.FileName = Utility.GetReportTemplatePath() + FileName;
            }
            FileNameCurr = Utility.GetGridppReportFileName(FileName, FileType, false);
            openFileDialog1.InitialDirectory = @"..\..\..\..\GridReport";
            // Unlike the rbItem and rbPre handlers, no UpdateUI call follows the assignment.
            axGRDesigner1.Report = Report;
        }

        /// <summary>
        /// Selects the first page of tabControl1 and hides the label type panel and the lblPre
        /// label. Its button gets the pressed image and white text; the other button gets the
        /// normal image and black text.
        /// </summary>
        private void BtnTabPag1_Click(object sender, EventArgs e)
        {
            palLabelType.Visible = false;
            lblPre.Visible = false;
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag1.ForeColor = Color.White;
            BtnTabPag2.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = Color.Black;
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Mirror of BtnTabPag1_Click: it selects the second page, shows the label type controls
        /// and swaps the two button images.
        /// </summary>
        private void BtnTabPag2_Click(object sender, EventArgs e)
        {
            palLabelType.Visible = true;
            lblPre.Visible = true;
            BtnTabPag2.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag2.ForeColor = Color.White;
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = Color.Black;
            tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, not when called
        /// from a finalizer. The base form always disposes afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
