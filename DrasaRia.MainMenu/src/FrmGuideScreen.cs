/*
 * A guide step for secondary-screen settings: on Load it fills two drop-downs, then copies the
 * saved settings into the controls. Click handlers keep two flags: isScreenThis, the on/off
 * toggle, and isPicRadio, the play mode. The path chooser reads isPicRadio, and so does
 * SaveScreen, which also reads isScreenThis. SaveScreen checks the input, saves the model and then
 * writes the screen type to the INI file. Previous opens FrmGuideHard; Skip and Next open
 * FrmGuideElec, but only Next saves first. Each move shows the new form and then hides this one
 * rather than closing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmGuideScreen : BaseForm
    {
        /// <summary>
        /// 这个变量控制副屏是否开启(区别于当前方法的结束情况)
        /// </summary>
        private bool isScreen;

        /// <summary>
        /// 这个变量表示副屏是否在开启的状态
        /// </summary>
        private bool isScreenThis;

        /// <summary>
        /// True means video mode, stored as "Radio"; false means picture-folder mode, stored as
        /// "Pic". It decides which dialog the chooser opens and whether SaveScreen checks for a
        /// file or for a folder.
        /// </summary>
        private bool isPicRadio = false;

        public FrmGuideScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void btnPreviousStep_Click(object sender, EventArgs e)
        {
            // The panel, its icon and its label each take clicks on their own, so the same
            // three-step navigation is wired to all three.
            var frm = new FrmGuideHard() { StartPosition = FormStartPosition.CenterScreen };
            frm.Show();
            Hide();
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void lblPreviousStep_Click(object sender, EventArgs e)
        {
            var frm = new FrmGuideHard() { StartPosition = FormStartPosition.CenterScreen };
            frm.Show();
            Hide();
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void palPreviousStep_Click(object sender, EventArgs e)
        {
            var frm = new FrmGuideHard() { StartPosition = FormStartPosition.CenterScreen };
            frm.Show();
            Hide();
        }

        /// <summary>
        /// 跳过
        /// </summary>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            // Skip moves forward without calling SaveScreen, so edits made on this page are not
            // stored.
            var frm = new FrmGuideElec() { StartPosition = FormStartPosition.CenterScreen };
            frm.Show();
            Hide();
        }

        /// <summary>
        /// 跳过
        /// </summary>
        private void lblSkip_Click(object sender, EventArgs e)
        {
            var frm = new FrmGuideElec() { StartPosition = FormStartPosition.CenterScreen };
            frm.Show();
            Hide();
        }

        /// <summary>
        /// 跳过
        /// </summary>
        private void palSkip_Click(object sender, EventArgs e)
        {
            var frm = new FrmGuideElec() { StartPosition = FormStartPosition.CenterScreen };
            frm.Show();
            Hide();
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void btnNextStep_Click(object sender, EventArgs e)
        {
            // On false the form stays open. SaveScreen has already shown why, except when it
            // failed with an exception, which shows nothing.
            if (SaveScreen())
            {
                var frm = new FrmGuideElec() { StartPosition = FormStartPosition.CenterScreen };
                frm.Show();
                Hide();
            }
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void lblNextStep_Click(object sender, EventArgs e)
        {
            if (SaveScreen())
            {
                var frm = new FrmGuideElec() { StartPosition = FormStartPosition.CenterScreen };
                frm.Show();
                Hide();
            }
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void palNextStep_Click(object sender, EventArgs e)
        {
            if (SaveScreen())
            {
                var frm = new FrmGuideElec() { StartPosition = FormStartPosition.CenterScreen };
                frm.Show();
                Hide();
            }
        }

        /// <summary>
        /// Checks and saves the settings. Returns false, without saving, when the path is empty or
        /// missing for the chosen mode, and false when the save fails or anything throws. Callers
        /// move to the next step only on true.
        /// </summary>
        private bool SaveScreen()
        {
            try
            {
                var model = new SecondaryScreenMaster();
                // This uses the working toggle isScreenThis, not isScreen, so a click made since
                // loading is what gets saved.
                model.OpenTwoScreen = isScreenThis ? "Y" : "N";
                // Appending "" turns a null SelectedValue into an empty string; otherwise it is
                // the bound key, such as "10" for "10秒".
                model.PlayWaitTime = cbbPlayWaitTime.SelectedValue + "";
                model.WeiComeTitle = txtWeiCome.Text.Trim();
                model.PlayPicOrRadio = isPicRadio ? "Radio" : "Pic";
                // The empty check runs before the existence check, and its message names a file or
                // a folder to match the mode.
                if (string.IsNullOrEmpty(txtFilePath.Text.Trim()))
                {
                    DrasaRiaMessageBox.ShowMsg((isPicRadio ? "视频文件" : "图片文件夹") + "不允许为空");
                    return false;
                }

                if (isPicRadio)
                {
                    var playType = SysConfig.SecondType;
                    // Video mode needs an existing file. Picture mode, below, needs an existing
                    // directory. Either failure returns before anything is saved.
                    if (File.Exists(txtFilePath.Text.Trim()))
                    {
                        model.FilesPath = txtFilePath.Text.Trim();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("视频文件不存在");
                        return false;
                    }
                }
                else
                {
                    if (Directory.Exists(txtFilePath.Text.Trim()))
                    {
                        model.FilesPath = txtFilePath.Text.Trim();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("图片文件夹不存在");
                        return false;
                    }
                }

                // The screen type goes to the INI file and to the in-memory config only after the
                // model save succeeds. If the save fails, neither is written.
                if (SecondaryScreenBLL.GetInstance().SaveSecondaryScreen(model))
                {
                    string val = cbbSecondScreenType.SelectedValue.ToString();
                    // A POSType of "T" together with single-item mode "1" is forced back to list
                    // mode. For example, "T" and "1" show the notice, select index 0 and write
                    // "0".
                    if (SysConfig.POSType == "T" && val == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("非触摸版本暂不支持副屏单品模式,已自动为您选取列表模式!");
                        cbbSecondScreenType.SelectedIndex = 0;
                        val = "0";
                    }

                    // The value is stored under the "POS" section, and the live SysINIData copy is
                    // updated as well, so later reads in this process see it without reloading.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.SecondScreenType, val);
                    SysConfig.GetInstance().SysINIData.SecondScreenType = val;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("保存副屏设置失败");
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception gives false with no message, so the caller stays on this page.
                return false;
            }
        }

        private void FrmGuideScreen_Load(object sender, EventArgs e)
        {
            InitForm();
        }

        private void InitForm()
        {
            // Each entry keeps the seconds as a string key and the display text as its value; the
            // combo shows the value and returns the key.
            List<DictionaryEntry> il = new List<DictionaryEntry>();
            il.Add(new DictionaryEntry("5", "5秒"));
            il.Add(new DictionaryEntry("7", "7秒"));
            il.Add(new DictionaryEntry("10", "10秒"));
            il.Add(new DictionaryEntry("12", "12秒"));
            il.Add(new DictionaryEntry("15", "15秒"));
            il.Add(new DictionaryEntry("17", "17秒"));
            il.Add(new DictionaryEntry("20", "20秒"));
            il.Add(new DictionaryEntry("30", "30秒"));
            il.Add(new DictionaryEntry("50", "50秒"));
            il.Add(new DictionaryEntry("60", "60秒"));
            cbbPlayWaitTime.DataSource = il;
            cbbPlayWaitTime.DisplayMember = "value";
            cbbPlayWaitTime.ValueMember = "key";
            // The first entry, "5", is the default until LoadData selects a saved value.
            cbbPlayWaitTime.SelectedIndex = 0;

            List<DictionaryEntry> lstType = new List<DictionaryEntry>();
            lstType.Add(new DictionaryEntry("0", "列表模式"));
            lstType.Add(new DictionaryEntry("1", "单品模式"));
            cbbSecondScreenType.DataSource = lstType;
            cbbSecondScreenType.DisplayMember = "value";
            cbbSecondScreenType.ValueMember = "key";
            cbbSecondScreenType.SelectedIndex = 0;

            // LoadData selects items by value, so it must run after both data sources are bound.
            LoadData();
        }

        public void LoadData()
        {
            try
            {
                // If no model comes back, the defaults from InitForm stay and both flags keep
                // false. Any exception is swallowed, which can leave the controls only partly
                // filled.
                var model = SecondaryScreenBLL.GetInstance().GetSecondaryScreenModel();

                if (model != null)
                {
                    // A null or empty value counts as off; only exactly "Y" turns the screen on.
                    isScreen = string.IsNullOrEmpty(model.OpenTwoScreen) ? false : model.OpenTwoScreen.Equals("Y");
                    // Both flags start equal; chkOpenTwoScreen_Click changes only isScreenThis.
                    isScreenThis = isScreen;
                    SetOpenTwoScreenShowImg(isScreen);
                    // An empty saved wait time falls back to "5", the first option.
                    cbbPlayWaitTime.SelectedValue = string.IsNullOrEmpty(model.PlayWaitTime) ? "5" : model.PlayWaitTime;
                    //单品模式(字段:SecondScreenType) 1:单品模式 0:列表模式
                    var secondScreenType = SysConfig.GetInstance().SysINIData.SecondScreenType;
                    // The screen type comes from the INI-backed config, not from the saved model.
                    cbbSecondScreenType.SelectedValue = secondScreenType;
                    txtWeiCome.Text = model.WeiComeTitle ?? "";
                    // Only exactly "Radio" selects video mode; any other value means picture mode.
                    isPicRadio = model.PlayPicOrRadio.Equals("Radio");
                    if (isPicRadio)
                    {
                        SetPlayRadioShowImg(true);
                        SetPlayPicShowImg(false);
                    }
                    else
                    {
                        SetPlayPicShowImg(true);
                        SetPlayRadioShowImg(false);
                    }
                    txtFilePath.Text = model.FilesPath ?? "";
                }
            }
            catch
            {
            }
        }

        private void chkOpenTwoScreen_Click(object sender, EventArgs e)
        {
            // Flips only the working flag and its image; nothing is stored until SaveScreen runs.
            var isShowImg = !isScreenThis;
            SetOpenTwoScreenShowImg(isShowImg);
            isScreenThis = isShowImg;
        }

        private void SetOpenTwoScreenShowImg(bool isShow)
        {
            // The open or close image is the only visible sign of the toggle's state.
            System.Drawing.Bitmap srcImg = isShow ? ResourceMain.guideopen : ResourceMain.guideclose;
            chkOpenTwoScreen.BackgroundImageLayout = ImageLayout.Stretch;
            chkOpenTwoScreen.BackgroundImage = srcImg;
        }

        private void rbPlayPic_Click(object sender, EventArgs e)
        {
            // The icon and the label both select picture mode. Both images are set, so exactly one
            // option looks checked.
            isPicRadio = false;
            SetPlayPicShowImg(true);
            SetPlayRadioShowImg(false);
        }

        private void lblPlayPic_Click(object sender, EventArgs e)
        {
            isPicRadio = false;
            SetPlayPicShowImg(true);
            SetPlayRadioShowImg(false);
        }
        private void SetPlayPicShowImg(bool isShow)
        {
            System.Drawing.Bitmap srcImg = isShow ? ResourceMain.guideradiocheck : ResourceMain.guideradio;
            rbPlayPic.BackgroundImageLayout = ImageLayout.Stretch;
            rbPlayPic.BackgroundImage = srcImg;
        }
        private void SetPlayRadioShowImg(bool isShow)
        {
            System.Drawing.Bitmap srcImg = isShow ? ResourceMain.guideradiocheck : ResourceMain.guideradio;
            rbPlayRadio.BackgroundImageLayout = ImageLayout.Stretch;
            rbPlayRadio.BackgroundImage = srcImg;
        }

        private void rbPlayRadio_Click(object sender, EventArgs e)
        {
            isPicRadio = true;
            SetPlayRadioShowImg(true);
            SetPlayPicShowImg(false);
        }

        private void lblPlayRadio_Click(object sender, EventArgs e)
        {
            isPicRadio = true;
            SetPlayRadioShowImg(true);
            SetPlayPicShowImg(false);
        }

        private void btnChoseFilePath_BtnClick(object sender, EventArgs e)
        {
            // The dialog follows the current mode: a single .mp4 file for video, a folder for
            // pictures. Changing mode afterward leaves the old path in the box, and SaveScreen
            // then checks it by the new mode's rule.
            if (isPicRadio)
            {
                OpenFileDialog FDialog = new OpenFileDialog();
                FDialog.Title = "请选择视频文件";
                FDialog.Filter = "视频文件(*.mp4) | *.mp4";
                FDialog.RestoreDirectory = true;
                if (FDialog.ShowDialog() == DialogResult.OK)
                {
                    txtFilePath.Text = FDialog.FileName.ToString();
                }
            }
            else
            {
                FolderBrowserDialog FDialog = new FolderBrowserDialog();
                FDialog.Description = "请选择文件夹";
                if (FDialog.ShowDialog() == DialogResult.OK)
                {
                    // An empty folder path after OK is refused with a message, and the text box
                    // keeps its earlier value.
                    if (string.IsNullOrEmpty(FDialog.SelectedPath))
                    {
                        DrasaRiaMessageBox.ShowMsg("文件夹路径不能为空");
                        return;
                    }

                    txtFilePath.Text = FDialog.SelectedPath;
                }
            }
        }
    }
}
