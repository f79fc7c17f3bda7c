/*
 * Shows a panel of cashier-mode buttons, outlines the one for the current mode, and lets the
 * operator switch modes. When the panel loads, it reads SysConfig.PosType and outlines the
 * matching button. Each mode button's click handler follows the same order: leave if that mode is
 * already active, ask for confirmation, set SysConfig.POSType to a one-letter code, write that
 * code to the POS section of the settings file, outline the clicked button, and finally call
 * CommonFormSet.SetPosType. The two catering buttons first require the restaurant trade type. The
 * self-service button also asks about the customer screen when a matching second screen is
 * attached.
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.MainMenu.Properties;
using DrasaRia.TControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    using Resources = DrasaRia.MainMenu.Properties.Resources;
    /// <summary>
    /// A user control rather than a form, so the host places it inside another window; its 5 x 5
    /// table keeps the buttons in columns 1–3 of rows 1–3 and the title in column 2 of row 0.
    /// </summary>
    public class FrmPOSType : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The panel is sized to the whole control (804 x 483), and its outer columns and last row
        /// are percentage spacers around the button grid.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The mode buttons, whose IsShowRect outline marks the active mode; they are wired through
        /// BtnClick in InitializeComponent, not through Click.
        /// </summary>
        private UCImgButton BtnGrid;
        private UCImgButton BtnTuch;
        private UCImgButton BtnAi;
        private UCImgButton BtnAuto;
        private UCImgButton BtnMultis;
        private UCImgButton BtnMultisExt;
        private UCImgButton BtnTcMain;

        public FrmPOSType()
        {
            // Creates the buttons and hooks their BtnClick events, so it must run before
            // FrmPOSTypeLoad touches any button.
            InitializeComponent();
            // Highlighting runs on Load rather than in the constructor so it reflects the mode
            // current when the panel is shown.
            this.Load += new EventHandler(FrmPOSTypeLoad);
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPOSTypeLoad(object sender, EventArgs e)
        {
            // Only the button for the current mode is outlined; every button starts with
            // IsShowRect false, so an unmatched mode leaves none outlined.
            switch (SysConfig.PosType)
            {
                case PosTypes.Grid: //非触屏
                    this.BtnGrid.IsShowRect = true;
                    break;
                case PosTypes.Touch: //触屏收银
                    this.BtnTuch.IsShowRect = true;
                    break;
                case PosTypes.Auto:  //自助收银
                    this.BtnAuto.IsShowRect = true;
                    break;
                case PosTypes.Ai:    //AI条码秤系统
                    this.BtnAi.IsShowRect = true;
                    break;
                // The restaurant self-weighing mode; its button is enabled only for the Multis
                // trade type, but the outline here does not check the trade type.
                case PosTypes.MultiScale:  //多功能收银(餐饮)
                    this.BtnMultis.IsShowRect = true;
                    break;
                // This case outlines no button.
                case PosTypes.MultiScaleExt:
                    break;
                // Group catering is outlined if it is already the mode, even though its button
                // never sets that mode.
                case PosTypes.TcMain:    //多功能收银(团餐)
                    this.BtnTcMain.IsShowRect = true;
                    break;
                // Any other PosTypes value leaves every button with the designer default of no
                // outline.
                default:
                    break;
            }
        }

        /// <summary>
        /// 非触屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnGridClick(object sender, EventArgs e)
        {
            // Choosing the active mode does nothing, so no prompt appears and the file is not
            // rewritten.
            if (SysConfig.PosType == PosTypes.Grid)
                return;
            // Only an explicit No cancels; any other DialogResult goes on to switch modes.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到非触屏收银模式?", "收银模式") == DialogResult.No)
                return;

            // The in-memory value is set before the file is written and before
            // CommonFormSet.SetPosType runs, so that call sees the new mode. Keyboard mode is
            // stored as "T".
            SysConfig.POSType = "T";
            // Persists the code under the POS section so the mode survives a restart.
            INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "T");
            BtnGrid.IsShowRect = true;
            // Called last, after both the in-memory value and the file hold the new code.
            CommonFormSet.SetPosType();
        }

        /// <summary>
        /// 触屏收银
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTuchClick(object sender, EventArgs e)
        {
            if (SysConfig.PosType == PosTypes.Touch)
                return;
            // Same confirm rule as the keyboard button: anything but No proceeds.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到触屏收银模式?", "收银模式") == DialogResult.No)
                return;

            // Touch mode is stored as "M".
            SysConfig.POSType = "M";
            INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "M");
            // Outlines the newly chosen button.
            BtnTuch.IsShowRect = true;
            CommonFormSet.SetPosType();
        }

        /// <summary>
        /// AI条码秤系统模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAiClick(object sender, EventArgs e)
        {
            if (SysConfig.PosType == PosTypes.Ai)
                return;
            // The AI scale mode needs no trade-type check, unlike the catering buttons.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到Ai条码秤模式?", "收银模式") == DialogResult.No)
                return;

            // AI barcode scale mode is stored as "B".
            SysConfig.POSType = "B";
            INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "B");
            BtnAi.IsShowRect = true;
            CommonFormSet.SetPosType();
        }

        /// <summary>
        /// 自助收银
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAutoClick(object sender, EventArgs e)
        {
            // With a matching second screen the "already in self-service" check is skipped, so
            // this click always asks about the customer screen and rewrites the mode, even when
            // self-service is already active.
            if (IsExistMinSecondScreen()) //有副屏
            {
                // Yes stores "1" and No stores "0"; either answer goes on to switch the mode, so
                // No here does not cancel.
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否开启副屏显示自助收银模式？", "自助收银") == DialogResult.Yes) //确定，开启自助副屏显示
                {
                    // The settings file and the in-memory settings are updated together so the
                    // running session and the next start agree.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.SvrUpScreen, "1");
                    // For example, with a 768 x 1366 second screen, answering No stores "0" here
                    // and still saves mode "A" below.
                    SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain = "1";
                }
                else //不开启副屏
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.SvrUpScreen, "0");
                    SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain = "0";
                }
            }
            else
            {
                // Without a matching second screen this behaves like the other mode buttons: leave
                // if already active, then confirm.
                if (SysConfig.PosType == PosTypes.Auto)
                    return;
                // This confirmation is asked only when there is no matching second screen; in the
                // second-screen case, the customer-screen question replaces it.
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到自助收银模式?", "收银模式") == DialogResult.No)
                    return;
            }

            // Self-service is stored as "A".
            SysConfig.POSType = "A";
            // Reached from both branches; in the second-screen branch, this rewrites "A" even when
            // it is already stored.
            INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "A");
            BtnAuto.IsShowRect = true;
            CommonFormSet.SetPosType();
        }

        /// <summary>
        /// 判断是否存在主屏和副屏
        /// </summary>
        /// <returns></returns>
        private bool IsExistMinSecondScreen()
        {
            // Screen.AllScreens lists every display, so a single-monitor setup has length 1 and
            // goes straight to false.
            Screen[] screens = Screen.AllScreens; //双屏幕的屏幕数组
            if (screens.Length > 1) //存在副屏
            {
                // Only the second entry of Screen.AllScreens is checked, and only an exact 768 x
                // 1366 size counts, so any other layout or a third screen returns false.
                if (screens[1].Bounds.Width == 768 && screens[1].Bounds.Height == 1366) //如果是设置好的分辨率
                {
                    // A second screen reporting 768 wide by 1366 high returns true; the same
                    // screen rotated to 1366 x 768 falls through to false.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 多功能收银
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMultisClick(object sender, EventArgs e)
        {
            // Both catering weighing modes require the restaurant trade type; otherwise a notice
            // is shown and nothing is saved.
            if (SysConfig.GetInstance().TradeType != TradeTypeEnum.Multis)
            {
                // The trade-type check comes before the already-active check, so with another
                // trade type this notice appears even if the mode is already MultiScale.
                DrasaRiaMessageBox.ShowMsg("请先注册快餐行业", "收银模式");
                return;
            }
            if (SysConfig.PosType == PosTypes.MultiScale)
                return;
            // The prompt wording is shared with the staffed weighing button below.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到餐饮称重收银模式?", "收银模式") == DialogResult.No)
                return;

            // Catering self weighing is stored as "C".
            SysConfig.POSType = "C";
            // SetPosType is reached only after the trade type, active-mode and confirm checks all
            // pass.
            INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "C");
            BtnMultis.IsShowRect = true;
            CommonFormSet.SetPosType();
        }
        /// <summary>
        /// 多功能收银
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMultisExtClick(object sender, EventArgs e)
        {
            // Same trade-type gate as BtnMultisClick; with any other trade type, nothing is
            // written.
            if (SysConfig.GetInstance().TradeType != TradeTypeEnum.Multis)
            {
                DrasaRiaMessageBox.ShowMsg("请先注册快餐行业", "收银模式");
                return;
            }
            // Compares against MultiScaleExt, not MultiScale, so switching between the two
            // catering modes still prompts.
            if (SysConfig.PosType == PosTypes.MultiScaleExt)
                return;
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到餐饮称重收银模式?", "收银模式") == DialogResult.No)
                return;

            // Catering staffed weighing is stored as "G"; its prompt text is the same as the self
            // weighing button's.
            SysConfig.POSType = "G";
            INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "G");
            // Outlines this button even though FrmPOSTypeLoad does not outline it on a later load.
            BtnMultisExt.IsShowRect = true;
            CommonFormSet.SetPosType();
        }

        /// <summary>
        /// 多功能收银
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTcMainClick(object sender, EventArgs e)
        {
            // Group catering cannot be chosen here; the button only shows a notice and never
            // changes or saves the mode.
            DrasaRiaMessageBox.ShowMsg("如需团餐收银,请联系管理员下载团餐版本!");
        }


        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only components added through the designer container are disposed here; the base
            // call disposes the child controls.
            if (disposing && (components != null))
            {
                // InitializeComponent never assigns components, so this branch runs only if
                // something else sets it.
                components.Dispose();
            }
            // The base call disposes the table panel and the buttons added to Controls.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnGrid = new UCImgButton();
            this.BtnTuch = new UCImgButton();
            this.BtnAi = new UCImgButton();
            this.BtnAuto = new UCImgButton();
            this.BtnMultis = new UCImgButton();
            this.BtnMultisExt = new UCImgButton();
            this.BtnTcMain = new UCImgButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.00095F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.33148F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.33148F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.33513F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.00095F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnGrid, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.BtnTuch, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.BtnAi, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.BtnAuto, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.BtnMultis, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.BtnMultisExt, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.BtnTcMain, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.2424F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.2424F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.96481F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.55039F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(804, 483);
            this.tableLayoutPanel1.TabIndex = 0;

            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new Font("微软雅黑", 15F);
            this.label1.ForeColor = Color.FromArgb(56, 174, 248);
            this.label1.Location = new System.Drawing.Point(308, 1);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 48);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择版本";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.BtnGrid.BackColor = System.Drawing.Color.White;
            this.BtnGrid.ConerRadius = 20;
            this.BtnGrid.BtnBackColor = System.Drawing.Color.White;
            this.BtnGrid.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnGrid.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnGrid.BtnText = "非触屏收银";
            this.BtnGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGrid.EnabledMouseEffect = false;
            this.BtnGrid.FillColor = Color.FromArgb(246, 247, 251);
            this.BtnGrid.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnGrid.ForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnGrid.Image = Resources.ScGrid;
            this.BtnGrid.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnGrid.IsRadius = true;
            this.BtnGrid.IsShowRect = false;
            this.BtnGrid.IsShowTips = false;
            this.BtnGrid.Location = new System.Drawing.Point(140, 62);
            this.BtnGrid.Margin = new System.Windows.Forms.Padding(20, 12, 12, 12);
            this.BtnGrid.Name = "BtnGrid";
            this.BtnGrid.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.BtnGrid.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnGrid.RectWidth = 1;
            this.BtnGrid.Size = new System.Drawing.Size(155, 88);
            this.BtnGrid.TabIndex = 6;
            this.BtnGrid.TabStop = false;
            this.BtnGrid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnGrid.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnGrid.TipsText = "";
            this.BtnGrid.BtnClick += new System.EventHandler(BtnGridClick);

            this.BtnTuch.BackColor = System.Drawing.Color.White;
            this.BtnTuch.ConerRadius = 20;
            this.BtnTuch.BtnBackColor = System.Drawing.Color.White;
            this.BtnTuch.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnTuch.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnTuch.BtnText = "触屏收银";
            this.BtnTuch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTuch.EnabledMouseEffect = false;
            this.BtnTuch.FillColor = Color.FromArgb(246, 247, 251);
            this.BtnTuch.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnTuch.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnTuch.Image = Resources.ScTuch;
            this.BtnTuch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnTuch.IsRadius = true;
            this.BtnTuch.IsShowRect = false;
            this.BtnTuch.IsShowTips = false;
            this.BtnTuch.Location = new System.Drawing.Point(327, 62);
            this.BtnTuch.Margin = new System.Windows.Forms.Padding(20, 12, 12, 12);
            this.BtnTuch.Name = "BtnTuch";
            this.BtnTuch.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.BtnTuch.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnTuch.RectWidth = 1;
            this.BtnTuch.Size = new System.Drawing.Size(155, 88);
            this.BtnTuch.TabIndex = 7;
            this.BtnTuch.TabStop = false;
            this.BtnTuch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnTuch.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnTuch.TipsText = "";
            this.BtnTuch.BtnClick += new System.EventHandler(BtnTuchClick);

            this.BtnAi.BackColor = System.Drawing.Color.White;
            this.BtnAi.ConerRadius = 20;
            this.BtnAi.BtnBackColor = System.Drawing.Color.White;
            this.BtnAi.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnAi.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnAi.BtnText = "AI条码秤";
            this.BtnAi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAi.EnabledMouseEffect = false;
            this.BtnAi.FillColor = Color.FromArgb(246, 247, 251);
            this.BtnAi.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAi.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnAi.Image = Resources.ScAi;
            this.BtnAi.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnAi.IsRadius = true;
            this.BtnAi.IsShowRect = false;
            this.BtnAi.IsShowTips = false;
            this.BtnAi.Location = new System.Drawing.Point(514, 62);
            this.BtnAi.Margin = new System.Windows.Forms.Padding(20, 12, 12, 12);
            this.BtnAi.Name = "BtnAi";
            this.BtnAi.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.BtnAi.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnAi.RectWidth = 1;
            this.BtnAi.Size = new System.Drawing.Size(155, 88);
            this.BtnAi.TabIndex = 8;
            this.BtnAi.TabStop = false;
            this.BtnAi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnAi.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnAi.TipsText = "";
            this.BtnAi.BtnClick += new System.EventHandler(BtnAiClick);

            this.BtnAuto.BackColor = System.Drawing.Color.White;
            this.BtnAuto.ConerRadius = 20;
            this.BtnAuto.BtnBackColor = System.Drawing.Color.White;
            this.BtnAuto.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnAuto.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnAuto.BtnText = "自助收银";
            this.BtnAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAuto.EnabledMouseEffect = false;
            this.BtnAuto.FillColor = Color.FromArgb(246, 247, 251);
            this.BtnAuto.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAuto.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnAuto.Image = Resources.ScAuto;
            this.BtnAuto.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnAuto.IsRadius = true;
            this.BtnAuto.IsShowRect = false;
            this.BtnAuto.IsShowTips = false;
            this.BtnAuto.Location = new System.Drawing.Point(140, 188);
            this.BtnAuto.Margin = new System.Windows.Forms.Padding(20, 12, 12, 12);
            this.BtnAuto.Name = "BtnAuto";
            this.BtnAuto.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.BtnAuto.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnAuto.RectWidth = 1;
            this.BtnAuto.Size = new System.Drawing.Size(155, 88);
            this.BtnAuto.TabIndex = 9;
            this.BtnAuto.TabStop = false;
            this.BtnAuto.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnAuto.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnAuto.TipsText = "";
            this.BtnAuto.BtnClick += new System.EventHandler(BtnAutoClick);

            this.BtnMultis.BackColor = System.Drawing.Color.White;
            this.BtnMultis.ConerRadius = 20;
            this.BtnMultis.BtnBackColor = System.Drawing.Color.White;
            this.BtnMultis.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnMultis.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnMultis.BtnText = "餐饮自助称重";
            this.BtnMultis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnMultis.EnabledMouseEffect = false;
            this.BtnMultis.FillColor = Color.FromArgb(246, 247, 251);
            this.BtnMultis.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnMultis.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnMultis.Image = Resources.ScMultis;
            this.BtnMultis.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnMultis.IsRadius = true;
            this.BtnMultis.IsShowRect = false;
            this.BtnMultis.IsShowTips = false;
            this.BtnMultis.Location = new System.Drawing.Point(327, 188);
            this.BtnMultis.Margin = new System.Windows.Forms.Padding(20, 12, 12, 12);
            this.BtnMultis.Name = "BtnMultis";
            this.BtnMultis.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.BtnMultis.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnMultis.RectWidth = 1;
            this.BtnMultis.Size = new System.Drawing.Size(155, 88);
            this.BtnMultis.TabIndex = 10;
            this.BtnMultis.TabStop = false;
            this.BtnMultis.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnMultis.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnMultis.TipsText = "";
            this.BtnMultis.BtnClick += new System.EventHandler(BtnMultisClick);

            this.BtnMultisExt.BackColor = System.Drawing.Color.White;
            this.BtnMultisExt.ConerRadius = 20;
            this.BtnMultisExt.BtnBackColor = System.Drawing.Color.White;
            this.BtnMultisExt.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnMultisExt.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnMultisExt.BtnText = "餐饮人工称重";
            this.BtnMultisExt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnMultisExt.EnabledMouseEffect = false;
            this.BtnMultisExt.FillColor = Color.FromArgb(246, 247, 251);
            this.BtnMultisExt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnMultisExt.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnMultisExt.Image = Resources.ScMultis;
            this.BtnMultisExt.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnMultisExt.IsRadius = true;
            this.BtnMultisExt.IsShowRect = false;
            this.BtnMultisExt.IsShowTips = false;
            this.BtnMultisExt.Location = new System.Drawing.Point(514, 188);
            this.BtnMultisExt.Margin = new System.Windows.Forms.Padding(20, 12, 12, 12);
            this.BtnMultisExt.Name = "BtnMultisExt";
            this.BtnMultisExt.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.BtnMultisExt.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnMultisExt.RectWidth = 1;
            this.BtnMultisExt.Size = new System.Drawing.Size(155, 88);
            this.BtnMultisExt.TabIndex = 10;
            this.BtnMultisExt.TabStop = false;
            this.BtnMultisExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnMultisExt.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnMultisExt.TipsText = "";
            this.BtnMultisExt.BtnClick += new System.EventHandler(BtnMultisExtClick);

            this.BtnTcMain.BackColor = System.Drawing.Color.White;
            this.BtnTcMain.ConerRadius = 20;
            this.BtnTcMain.BtnBackColor = System.Drawing.Color.White;
            this.BtnTcMain.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnTcMain.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnTcMain.BtnText = "团餐收银";
            this.BtnTcMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTcMain.EnabledMouseEffect = false;
            this.BtnTcMain.FillColor = Color.FromArgb(246, 247, 251);
            this.BtnTcMain.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnTcMain.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnTcMain.Image = ResourceMain.tc_tuancan;
            this.BtnTcMain.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnTcMain.IsRadius = true;
            this.BtnTcMain.IsShowRect = false;
            this.BtnTcMain.IsShowTips = false;
            this.BtnTcMain.Location = new System.Drawing.Point(140, 314);
            this.BtnTcMain.Margin = new System.Windows.Forms.Padding(20, 12, 12, 12);
            this.BtnTcMain.Name = "BtnTcMain";
            this.BtnTcMain.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.BtnTcMain.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnTcMain.RectWidth = 1;
            this.BtnTcMain.Size = new System.Drawing.Size(155, 88);
            this.BtnTcMain.TabIndex = 11;
            this.BtnTcMain.TabStop = false;
            this.BtnTcMain.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnTcMain.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnTcMain.TipsText = "";
            this.BtnTcMain.BtnClick += new System.EventHandler(BtnTcMainClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmPOSType";
            this.Size = new System.Drawing.Size(804, 483);

            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion 组件设计器生成的代码

    }
}
