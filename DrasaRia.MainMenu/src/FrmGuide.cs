/*
 * A borderless start-up form that asks the user to choose between restoring the default settings
 * and a beginner guide. Six click handlers, on two pictures and four labels, set guideType and
 * call ShowImg, which swaps the checked and unchecked images. Three "next step" handlers share
 * NextStepClick. For Beginner it reloads the INI settings and store info into SysConfig and opens
 * FrmGuideBusiness; otherwise it opens FrmLogin, on the second screen when IsReveScreen is "1" and
 * more than one screen exists.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmGuide : BaseForm
    {
        public FrmGuide()
        {
            InitializeComponent();
        }

        #region 下一步

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextStep_Click(object sender, EventArgs e)
        {
            NextStepClick();
        }

        private void lblNextStep_Click(object sender, EventArgs e)
        {
            NextStepClick();
        }

        private void palNextStep_Click(object sender, EventArgs e)
        {
            NextStepClick();
        }

        /// <summary>
        /// Exceptions are reported to the user; on failure this form stays visible and no next
        /// form is shown.
        /// </summary>
        private void NextStepClick()
        {
            try
            {
                // 新手引导
                if (guideType == GuideType.Beginner)
                {
                    // Both values are stored on the SysConfig singleton before FrmGuideBusiness is
                    // created and shown.
                    SysConfig.GetInstance().SysINIData = INIFile.GetInstance().GetSysINIData();
                    SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();

                    FrmGuideBusiness frmGuideBusiness = new FrmGuideBusiness
                    {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    frmGuideBusiness.Show();
                    // The guide form is hidden, not closed, after the next form is shown.
                    this.Hide();
                }
                else
                {
                    // 首页引导
                    if (SysConfig.IsReveScreen == "1")
                    {
                        // 分屏
                        Screen[] sc = Screen.AllScreens;
                        // The split-screen placement needs at least two entries in
                        // Screen.AllScreens; sc[1] is the second one.
                        if (sc.Length > 1)
                        {
                            FrmLogin frmNew = new FrmLogin();
                            // Left and Top are overwritten by Location below, so with Manual start
                            // position the login form lands at the top-left of sc[1]. For a second
                            // screen at (1920,0) sized 1920x1080, Left becomes 1920 and Top 1080,
                            // then Location resets them to (1920,0).
                            frmNew.Left = sc[1].Bounds.Width;
                            frmNew.Top = sc[1].Bounds.Height;
                            frmNew.StartPosition = FormStartPosition.Manual;
                            frmNew.Location = sc[1].Bounds.Location;

                            frmNew.Show();

                            this.Hide();
                        }
                        else// 没有分屏
                        {
                            // With only one screen, the login form is centered, the same as when
                            // IsReveScreen is not "1".
                            FrmLogin frmNew = new FrmLogin
                            {
                                StartPosition = FormStartPosition.CenterScreen
                            };
                            frmNew.Show();
                            this.Hide();
                        }
                    }
                    else// 没有分屏
                    {
                        FrmLogin frmNew = new FrmLogin
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        frmNew.Show();

                        this.Hide();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 引导方式选择

        /// <summary>
        /// Only the six selection handlers set this field. NextStepClick treats any value other
        /// than Beginner as the login path.
        /// </summary>
        private GuideType guideType;

        private void picDefault_Click(object sender, EventArgs e)
        {
            guideType = GuideType.Default;
            ShowImg();
        }

        private void lblDefaultOne_Click(object sender, EventArgs e)
        {
            guideType = GuideType.Default;
            ShowImg();
        }

        private void lblDefaultTwo_Click(object sender, EventArgs e)
        {
            guideType = GuideType.Default;
            ShowImg();
        }

        private void picBeginner_Click(object sender, EventArgs e)
        {
            guideType = GuideType.Beginner;
            ShowImg();
        }

        private void lblBeginnerOne_Click(object sender, EventArgs e)
        {
            guideType = GuideType.Beginner;
            ShowImg();
        }

        private void lblBeginnerTwo_Click(object sender, EventArgs e)
        {
            guideType = GuideType.Beginner;
            ShowImg();
        }


        /// <summary>
        /// The two pictures behave as a radio pair: the selected mode gets its "check" image and
        /// the other gets its "uncheck" image.
        /// </summary>
        private void ShowImg()
        {
            if (guideType == GuideType.Beginner)
            {
                picBeginner.BackgroundImage = ResourceMain.beginnercheck;
                picDefault.BackgroundImage = ResourceMain.guideuncheck;
            }
            else
            {
                picDefault.BackgroundImage = ResourceMain.guidecheck;
                picBeginner.BackgroundImage = ResourceMain.beginneruncheck;
            }
        }

        #endregion

    }
}
