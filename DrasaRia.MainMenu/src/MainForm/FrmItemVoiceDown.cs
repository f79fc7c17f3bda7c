/*
 * Shows a dialog for choosing a voice playback speed and which items get voice packages: weight
 * and count items, or all items. The item choice is written both to the INI file and to the shared
 * SysConfig instance. The constructor fills the speed list. Shown highlights the current choices
 * from SysConfig, applies optional button images and, if SysConfig has no cached VoiceDownLink,
 * fetches one behind a waiting dialog. OK copies the chosen speed into the public ysVoice field
 * and sets DialogResult.Yes, so ysVoice is only meaningful after a Yes result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using CommonHelper;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu.MainForm
{
    public partial class FrmItemVoiceDown : Form
    {
        /// <summary>
        /// 语音语速
        /// </summary>
        public string ysVoice = "6";
        public FrmItemVoiceDown()
        {
            this.InitializeComponent();
            // InitData must come after InitializeComponent, because cmbYSVoce is created there.
            this.InitData();
        }
        /// <summary>
        /// 初始化语速选项
        /// </summary>
        private void InitData()
        {
            // "6" is listed first so the bound combo starts on it, matching the ysVoice default.
            // The remaining speeds follow in ascending order.
            List<DictionaryEntry> lsYS = new List<DictionaryEntry>();
            lsYS.Add(new DictionaryEntry("6", "6"));
            lsYS.Add(new DictionaryEntry("1", "1"));
            lsYS.Add(new DictionaryEntry("2", "2"));
            lsYS.Add(new DictionaryEntry("3", "3"));
            lsYS.Add(new DictionaryEntry("4", "4"));
            lsYS.Add(new DictionaryEntry("5", "5"));
            lsYS.Add(new DictionaryEntry("7", "7"));
            lsYS.Add(new DictionaryEntry("8", "8"));
            lsYS.Add(new DictionaryEntry("9", "9"));
            cmbYSVoce.DataSource = lsYS;
            // Each key equals its value, so the text shown is also the string that btnOK_Click
            // copies into ysVoice.
            cmbYSVoce.DisplayMember = "value";
            cmbYSVoce.ValueMember = "key";
        }
        /// <summary>
        /// 画边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Only the top edge gets width 1, which draws a single grey line above the button
                // row. The other three edges are width 0.
                ControlPaint.DrawBorder(e.Graphics,
                       this.ClientRectangle,
                       ColorTranslator.FromHtml("#bbbbbb"), 0, //左
                       ButtonBorderStyle.Solid,
                       ColorTranslator.FromHtml("#bbbbbb"), 1,  //上
                       ButtonBorderStyle.Solid,
                       ColorTranslator.FromHtml("#bbbbbb"), 0,  //右
                       ButtonBorderStyle.Solid,
                       ColorTranslator.FromHtml("#bbbbbb"), 0,  //下
                       ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private string GetFilePath(string strFileName)
        {
            // The path is resolved against the application's startup folder. An empty string means
            // the file is missing, and callers use that to skip styling.
            string mypath = Path.Combine(System.Windows.Forms.Application.StartupPath, strFileName);
            if (File.Exists(mypath))
            {
                return mypath;
            }
            return string.Empty;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.No, so a modal caller receives No.
            this.Close();
        }
        /// <summary>
        /// 外边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmItemVoiceDown_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no window border, so this draws a 1-pixel grey outline on all four
                // sides.
                ControlPaint.DrawBorder(e.Graphics,
                       this.ClientRectangle,
                       ColorTranslator.FromHtml("#bbbbbb"), 1, //左
                       ButtonBorderStyle.Solid,
                       ColorTranslator.FromHtml("#bbbbbb"), 1,  //上
                       ButtonBorderStyle.Solid,
                       ColorTranslator.FromHtml("#bbbbbb"), 1,  //右
                       ButtonBorderStyle.Solid,
                       ColorTranslator.FromHtml("#bbbbbb"), 1,  //下
                       ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
                ColorTranslator.FromHtml("#603D2C");
            }
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmItemVoiceDown_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form whichever control has focus. Y
            // confirms; N or Escape cancels.
            if (e.KeyCode == Keys.Y)
            {
                this.btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.N || e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmItemVoiceDown_Shown(object sender, EventArgs e)
        {
            // Brown marks the selected button, as the red hint label explains. Only "1" selects
            // the male voice; any other value, including null, highlights the female voice.
            if (SysConfig.GetInstance().SysINIData.VoiceType == "1")
            {
                this.btnManVoice.BackColor = ColorTranslator.FromHtml("#603D2C");
                this.btnManVoice.ForeColor = Color.White;
                this.btnWoManVoice.BackColor = Color.White;
                this.btnWoManVoice.ForeColor = Color.Black;
            }
            else
            {
                this.btnWoManVoice.BackColor = ColorTranslator.FromHtml("#603D2C");
                this.btnWoManVoice.ForeColor = Color.White;
                this.btnManVoice.BackColor = Color.White;
                this.btnManVoice.ForeColor = Color.Black;
            }
            // Only "1" means all items; anything else highlights the weight/count button, which is
            // the default.
            if (SysConfig.GetInstance().SysINIData.ItemType == "1")
            {
                btnAllItem.BackColor = ColorTranslator.FromHtml("#603D2C");
                this.btnAllItem.ForeColor = Color.White;
                this.btnWeightCountItem.BackColor = Color.White;
                this.btnWeightCountItem.ForeColor = Color.Black;
            }
            else
            {
                this.btnWeightCountItem.BackColor = ColorTranslator.FromHtml("#603D2C");
                this.btnWeightCountItem.ForeColor = Color.White;
                this.btnAllItem.BackColor = Color.White;
                this.btnAllItem.ForeColor = Color.Black;
            }
            //界面美化
            string filename = string.Empty;


            // Each button keeps its designer look unless its image file exists.
            filename = GetFilePath(@"icon/SalesPic/main_button_blue.png");
            if (!string.IsNullOrEmpty(filename))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.Text = "是（Y）";
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(filename);
            }

            filename = GetFilePath(@"icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(filename))
            {
                this.btnCancel.Text = "否（N）";
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(filename);
            }
            // The link is cached on the SysConfig singleton, so later openings skip the request.
            // After a failed fetch it stays null, and the next opening retries.
            if (SysConfig.GetInstance().VoiceDownLink == null)
            {
                GetDownVoiceLink();
            }
            // With OK focused, pressing Enter confirms the dialog.
            this.btnOK.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If nothing is selected, ysVoice keeps its earlier value ("6" on a new form).
            // Appending "" turns the bound key into a string.
            if (cmbYSVoce.SelectedValue != null)
            {
                this.ysVoice = cmbYSVoce.SelectedValue + "";
            }
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.Yes;
        }

        private void btnManVoice_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The INI file and the in-memory config are updated together, so the choice lasts beyond
        /// this session and is seen at once. "0" means female, which Shown treats as anything other
        /// than "1".
        /// </summary>
        private void btnWoManVoice_Click(object sender, EventArgs e)
        {
            this.btnWoManVoice.BackColor = ColorTranslator.FromHtml("#603D2C");
            this.btnWoManVoice.ForeColor = Color.White;
            this.btnManVoice.BackColor = Color.White;
            this.btnManVoice.ForeColor = Color.Black;
            INIFile.GetInstance().IniWriteValue("POS", INIType.VoiceType, "0");
            SysConfig.GetInstance().SysINIData.VoiceType = "0";

        }
        /// <summary>
        /// 计重按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWeightCountItem_Click(object sender, EventArgs e)
        {
            this.btnWeightCountItem.BackColor = ColorTranslator.FromHtml("#603D2C");
            this.btnWeightCountItem.ForeColor = Color.White;
            this.btnAllItem.BackColor = Color.White;
            this.btnAllItem.ForeColor = Color.Black;
            // The INI key is downitemtype, while the in-memory property is ItemType. Both get "0"
            // for weight/count items.
            INIFile.GetInstance().IniWriteValue("POS", INIType.downitemtype, "0");
            SysConfig.GetInstance().SysINIData.ItemType = "0";
        }
        /// <summary>
        /// 所有商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllItem_Click(object sender, EventArgs e)
        {
            btnAllItem.BackColor = ColorTranslator.FromHtml("#603D2C");
            this.btnAllItem.ForeColor = Color.White;
            this.btnWeightCountItem.BackColor = Color.White;
            this.btnWeightCountItem.ForeColor = Color.Black;
            // Mirrors btnWeightCountItem_Click, writing "1" for all items.
            INIFile.GetInstance().IniWriteValue("POS", INIType.downitemtype, "1");
            SysConfig.GetInstance().SysINIData.ItemType = "1";
        }
        /// <summary>
        /// 下载语音连接
        /// </summary>
        private void GetDownVoiceLink()
        {
            try
            {
                // The lambda captures rm and assigns it inside the waiting dialog. It is read only
                // after ShowDialog returns, so the request has had its chance to finish.
                ResultModel<string> rm = new ResultModel<string>();
                string URL = APICommonData.GetInstance().HttpURLYunExchange;
                FrmWaiting frm = new FrmWaiting((obj, args) =>
                {
                    // The query asks the exchange service for system parameters in group
                    // "DownVoice" with number "9099".
                    string reqData = string.Format("groupType={0}&numbers={1}", "DownVoice", "9099");
                    rm = InvokingAPI.HttpGet(string.Format("{0}/comm/sysParam/getSysParamByParams?{1}", URL, reqData), APICommonData.GetInstance().ReqestAuthorization);
                }, 30, "正在下载语音链接,请稍后...", false, true);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // A failed call, a null body or an empty list leaves VoiceDownLink unset. Only the
                // first returned record is kept.
                if (rm != null && rm.IsSuccess && rm.Data != null)
                {
                    JsonFile<List<SysParamMenu>> jf = new JsonFile<List<SysParamMenu>>();
                    List<SysParamMenu> lsData = jf.GetInstanceByStr(rm.Data).ToList();
                    if (lsData != null && lsData.Count > 0)
                    {
                        SysConfig.GetInstance().VoiceDownLink = lsData[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, including one from the wait dialog or from JSON parsing, is only
                // logged. The dialog stays usable without a link.
                Log.SaveLogByError("下载语音链接:" + ex.Message);
            }
        }
    }
}
