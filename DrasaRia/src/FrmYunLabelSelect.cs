/*
 * Loads up to 1000 cloud label templates into a list box when the form opens, then downloads the
 * selected template's .grf file into the local template folder chosen by the constructor's
 * fileType. lstTemplate and the list box are filled in the same order, so the list box's selected
 * index picks the template directly. The form closes with OK only after a download succeeds; the
 * cancel button closes it with Cancel.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 云库标签模板：列出云端模板，下载选中的模板到本地模板目录
    /// </summary>
    public partial class FrmYunLabelSelect : BaseForm
    {
        private readonly string fileType;
        /// <summary>
        /// Starts empty so btnSave_Click can index it even when loading failed, and its order must
        /// match the list box items.
        /// </summary>
        private List<APIYunTemplate> lstTemplate = new List<APIYunTemplate>();

        /// <param name="fileType">"PreLabel" 下载到预包装模板目录，其余下载到报表模板目录</param>
        public FrmYunLabelSelect(string fileType)
        {
            InitializeComponent();
            this.fileType = fileType;
        }

        private void FrmYunLabelSelect_Load(object sender, EventArgs e)
        {
            try
            {
                // Requests the first page with size 1000, so templates beyond that are never
                // listed.
                var result = CommonLable.GetInstance().GetYunLabelTemplateList("current=1&size=1000");
                if (result == null || !result.IsSuccess || result.Data == null || string.IsNullOrEmpty(result.Data.records))
                {
                    DrasaRiaMessageBox.ShowMsg("获取云库模板失败." + (result == null ? "" : result.ErrorMessage), this.Text);
                    return;
                }
                // A null deserialization result becomes an empty list, which leaves the list box
                // empty.
                lstTemplate = JsonConvert.DeserializeObject<List<APIYunTemplate>>(result.Data.records) ?? new List<APIYunTemplate>();
                foreach (APIYunTemplate item in lstTemplate)
                {
                    // Example: name "Price" with labelSize "60*40" shows as "Price(60*40)", and an
                    // empty size shows the name alone.
                    lstYunLabel.Items.Add(string.IsNullOrEmpty(item.labelSize) ? item.templateName : item.templateName + "(" + item.labelSize + ")");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("获取云库模板出错:" + ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstYunLabel.SelectedIndex < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择标签模板.", this.Text);
                return;
            }
            APIYunTemplate template = lstTemplate[lstYunLabel.SelectedIndex];
            string path = fileType == "PreLabel" ? Utility.GetPreReportTemplatePath() : Utility.GetReportTemplatePath();
            try
            {
                Directory.CreateDirectory(path);
                using (WebClient client = new WebClient())
                {
                    // The file name is appended to the folder path with no separator, so that path
                    // must already end with one.
                    client.DownloadFile(template.labelReportPath, path + template.templateName + ".grf");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("下载云库模板出错:" + ex.Message);
                DrasaRiaMessageBox.ShowMsg("模板下载失败.", this.Text);
                return;
            }
            DrasaRiaMessageBox.ShowMsg("模板'" + template.templateName + "'下载成功.", this.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
