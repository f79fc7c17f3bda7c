/*
 * A borderless settings window with a menu of buttons on the left and the page for the chosen
 * entry on the right. The constructor stores the start-page code, builds the controls and gives
 * every menu button its plain image in InitForm. The Load event then calls LoadFrmUI to highlight
 * and embed the start page. Each menu click calls ShowBtnBackColor and embeds a new page form in
 * splitContainer1.Panel2. The window subscribes to CommonUitls.ParamSet when shown and
 * unsubscribes when closed, and picClose sets the dialog result from acType before closing.
 */
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.SysManage;
using DrasaRia.TControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// Borderless MDI container. The left pane of the split holds the menu buttons, and the right
    /// pane hosts the settings page opened by each click. The chosen entry is marked by swapping
    /// its background image.
    /// </summary>
    public class FrmParamUI : BaseForm
    {
        /// <summary>
        /// Loaded once in InitForm and never reassigned, so the same instance serves as the
        /// highlight marker for the life of the window. When the file is absent it stays null, and
        /// ShowBtnBackColor then treats any button whose image is null as the highlighted one.
        /// </summary>
        private Image imgLeftMenu;
        /// <summary>
        /// Selects the page opened first: 1 is hardware, 2 is label design, 3 is the receipt
        /// printer, and any other value is the basic page. A value of 2 also decides the dialog
        /// result on close.
        /// </summary>
        private int acType;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private Label lblTitle;
        private SplitContainer splitContainer1;
        private PictureBox picClose;
        private TButton btnBasicSetting;
        private TButton btnHW;
        private TButton btnTicketSetting;
        private TButton btnDZCSetting;
        private TButton btnStoreInfo;
        private TButton btnScreenSetting;
        private TButton btnBQPrint;
        private TButton btnSYUI;
        private TButton btnAbout;
        /// <summary>
        /// Hidden in the designer, and its click handler highlights btnScreenSetting rather than
        /// this button.
        /// </summary>
        private TButton tButton1;
        private TButton btnQuickMenuSetUp;
        private TButton btnItemSetup;
        /// <summary>
        /// Only the first argument is read. With no argument, acType stays 0 and the window opens
        /// on the basic page; any extra values are ignored.
        /// </summary>
        public FrmParamUI(params int[] actype)
        {
            // This must come first: InitForm, the title text and the panel colour below all touch
            // controls that only exist after this call, and reaching them earlier would throw
            // NullReferenceException.
            this.InitializeComponent();
            if (actype.Length != 0)
            {
                this.acType = actype[0];
            }
            base.Location = new Point(0, 0);
            this.InitForm();
            // The designer's title text is replaced by the same words with the version string
            // appended, so any title set in the designer is lost.
            this.lblTitle.Text = "参数设置-" + Utils.GetPOSVersion();
            // This runs after InitializeComponent, so this colour replaces the one set in the
            // designer.
            this.panel1.BackColor = base.GetColor();
        }

        /// <summary>
        /// Runs once from the constructor, before Load, so every entry already holds the plain
        /// image when LoadFrmUI highlights the start page.
        /// </summary>
        private void InitForm()
        {
            // Stretch makes the close icon fill the 36 by 36 box set in the designer, whatever the
            // image's own size.
            picClose.BackgroundImageLayout        = ImageLayout.Stretch;

            btnBasicSetting.BackgroundImageLayout = ImageLayout.Stretch;
            // The designer sets FlatStyle to Flat, which is what makes this zero border apply, so
            // the background image is the only visual sign of which entry is selected.
            btnBasicSetting.FlatAppearance.BorderSize = 0;
            // Every entry starts on the same unselected image, and ShowBtnBackColor later restores
            // exactly this image.
            btnBasicSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnStoreInfo.BackgroundImageLayout = ImageLayout.Stretch;
            btnStoreInfo.FlatAppearance.BorderSize = 0;
            btnStoreInfo.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnDZCSetting.BackgroundImageLayout = ImageLayout.Stretch;
            btnDZCSetting.FlatAppearance.BorderSize = 0;
            btnDZCSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnHW.BackgroundImageLayout = ImageLayout.Stretch;
            btnHW.FlatAppearance.BorderSize = 0;
            btnHW.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnScreenSetting.BackgroundImageLayout = ImageLayout.Stretch;
            btnScreenSetting.FlatAppearance.BorderSize = 0;
            btnScreenSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnTicketSetting.BackgroundImageLayout = ImageLayout.Stretch;
            btnTicketSetting.FlatAppearance.BorderSize = 0;
            btnTicketSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnBQPrint.BackgroundImageLayout = ImageLayout.Stretch;
            btnBQPrint.FlatAppearance.BorderSize = 0;
            btnBQPrint.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnSYUI.BackgroundImageLayout = ImageLayout.Stretch;
            btnSYUI.FlatAppearance.BorderSize = 0;
            btnSYUI.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnAbout.BackgroundImageLayout = ImageLayout.Stretch;
            btnAbout.FlatAppearance.BorderSize = 0;
            btnAbout.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnQuickMenuSetUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnQuickMenuSetUp.FlatAppearance.BorderSize = 0;
            btnQuickMenuSetUp.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            btnItemSetup.BackgroundImageLayout = ImageLayout.Stretch;
            btnItemSetup.FlatAppearance.BorderSize = 0;
            btnItemSetup.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            // If the file is missing, imgLeftMenu stays null and the selected entry is left with
            // no background image at all.
            string fileName = Utils.GetFilePath("icon/SalesPic/Param_Left.jpg");
            if (File.Exists(fileName))
            {
                // Image.FromFile keeps the file open for as long as the image lives.
                this.imgLeftMenu = Image.FromFile(fileName);
            }
            // If this file is missing, picClose shows no image but still responds to clicks.
            fileName = Utils.GetFilePath("icon/Backend/POSreturn.png");
            if (File.Exists(fileName))
            {
                this.picClose.BackgroundImage = Image.FromFile(fileName);
            }
        }

        /// <summary>
        /// The handler is subscribed only once the window is shown, so a ParamSet raised before
        /// that does not close it.
        /// </summary>
        private void FrmParamUI_Shown(object sender, EventArgs e)
        {
            // The matching removal in OnFormClosed stops the event from keeping a reference to
            // this closed window and calling Close on it again.
            CommonUitls.ParamSet += CommonUitlsParamSet;
        }

        /// <summary>
        /// This is raised through CommonUitls.ParamSet and closes the whole settings window, not
        /// just the page inside it.
        /// </summary>
        private void CommonUitlsParamSet()
        {
            base.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Removing a handler that was never added is a no-op in C#, so this is harmless if the
            // window closes before Shown fires.
            CommonUitls.ParamSet -= CommonUitlsParamSet;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Called from the Load handler to open the start page chosen by acType.
        /// </summary>
        public void LoadFrmUI()
        {
            // Reached once per window through the Load event, after InitForm has loaded
            // imgLeftMenu, so the start entry receives the real highlight image.
            if (this.acType == 1)
            {
                this.ShowBtnBackColor(btnHW);
                new FrmHWSetting
                {
                    // The page becomes a child window placed in the right pane, with its border
                    // removed and maximized so it fills that pane. Every menu handler builds its
                    // page the same way.
                    TopLevel         = false,
                    Parent           = splitContainer1.Panel2,
                    FormBorderStyle  = FormBorderStyle.None,
                    WindowState      = FormWindowState.Maximized
                }.Show();
            }
            else if (acType == 2)
            {
                this.ShowBtnBackColor(btnBQPrint);
                new FrmTagLabelSetting
                {
                    TopLevel         = false,
                    Parent           = splitContainer1.Panel2,
                    FormBorderStyle  = FormBorderStyle.None,
                    WindowState      = FormWindowState.Maximized
                }.Show();
            }
            else if (acType == 3)
            {
                this.ShowBtnBackColor(btnTicketSetting);
                // The printer page is opened with 1 here, while the receipt button passes 0.
                new FrmPrinterSetting(1)
                {
                    // In both places it is created, the printer page is the only one that also
                    // sets Dock to Fill.
                    TopLevel         = false,
                    Parent           = splitContainer1.Panel2,
                    FormBorderStyle  = FormBorderStyle.None,
                    WindowState      = FormWindowState.Maximized,
                    Dock             = DockStyle.Fill
                }.Show();
            }
            else
            {
                this.ShowBtnBackColor(btnBasicSetting);
                new FrmBasicSettingUI
                {
                    TopLevel         = false,
                    Parent           = splitContainer1.Panel2,
                    FormBorderStyle  = FormBorderStyle.None,
                    WindowState      = FormWindowState.Maximized
                }.Show();
            }
        }

        /// <summary>
        /// Images are compared by reference, so a button is reset only when it holds this very
        /// imgLeftMenu instance. An equal-looking copy assigned elsewhere would not be reset,
        /// leaving two entries highlighted.
        /// </summary>
        private void ShowBtnBackColor(TButton btn)
        {
            // Worked case: with btnHW highlighted and btnAbout clicked, only the btnHW check
            // matches, so btnHW gets BtnBasicImg back, and btnAbout receives imgLeftMenu at the
            // end, leaving exactly one entry marked.
            if (this.btnBasicSetting.BackgroundImage == this.imgLeftMenu)
            {
                this.btnBasicSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnTicketSetting.BackgroundImage == this.imgLeftMenu)
            {
                this.btnTicketSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnHW.BackgroundImage == this.imgLeftMenu)
            {
                this.btnHW.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnDZCSetting.BackgroundImage == this.imgLeftMenu)
            {
                this.btnDZCSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnStoreInfo.BackgroundImage == this.imgLeftMenu)
            {
                this.btnStoreInfo.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnScreenSetting.BackgroundImage == this.imgLeftMenu)
            {
                this.btnScreenSetting.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnBQPrint.BackgroundImage == this.imgLeftMenu)
            {
                this.btnBQPrint.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnSYUI.BackgroundImage == this.imgLeftMenu)
            {
                this.btnSYUI.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnAbout.BackgroundImage == this.imgLeftMenu)
            {
                this.btnAbout.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnQuickMenuSetUp.BackgroundImage == this.imgLeftMenu)
            {
                this.btnQuickMenuSetUp.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnStoreInfo.BackgroundImage == this.imgLeftMenu)
            {
                this.btnStoreInfo.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            if (this.btnItemSetup.BackgroundImage == this.imgLeftMenu)
            {
                this.btnItemSetup.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            }
            // This is set last, so the chosen entry stays highlighted even if it was one of those
            // just reset.
            btn.BackgroundImage = this.imgLeftMenu;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Only a window opened on the label page reports OK; in every other case the result
            // stays at its default.
            if (this.acType == 2)
            {
                base.DialogResult = DialogResult.OK;
            }
            // When the window is shown with ShowDialog and DialogResult is still None, WinForms
            // reports Cancel to the caller on close.
            base.Close();
        }

        /// <summary>
        /// A new page instance is created on every click, including repeated clicks on the entry
        /// that is already selected.
        /// </summary>
        private void btnHW_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnHW);
            new FrmHWSetting
                    {
                        TopLevel        = false,
                        Parent          = this.splitContainer1.Panel2,
                        FormBorderStyle = FormBorderStyle.None,
                        WindowState     = FormWindowState.Maximized
                    }.Show();
            // Called after Show with the page's type name. The About, quick menu and tButton1
            // handlers and LoadFrmUI make no such call.
            Utils.CloseForm("FrmHWSetting");
        }

        /// <summary>
        /// The form has no border, so this header panel is the surface the user presses on. The
        /// panel's mouse capture is released before the message is sent to the form's own handle.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // The message is sent to the form's handle rather than the panel's, so it acts on the
            // whole borderless window and not only on the header.
            SendMessage(base.Handle, 161, 2, 0);
        }

        private void btnBasicSetting_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnBasicSetting);
            new FrmBasicSettingUI
                        {
                            TopLevel        = false,
                            Parent          = this.splitContainer1.Panel2,
                            FormBorderStyle = FormBorderStyle.None,
                            WindowState     = FormWindowState.Maximized
                        }.Show();
            Utils.CloseForm("FrmBasicSettingUI");
        }

        private void btnTicketSetting_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnTicketSetting);
            new FrmPrinterSetting(0)
                            {
                                TopLevel        = false,
                                Parent          = this.splitContainer1.Panel2,
                                FormBorderStyle = FormBorderStyle.None,
                                WindowState     = FormWindowState.Maximized,
                                Dock            = DockStyle.Fill
                            }.Show();
            Utils.CloseForm("FrmPrinterSetting");
        }

        private void btnDZCSetting_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnDZCSetting);
            FrmElecSetting form = new FrmElecSetting();
            form.TopLevel       = false;
            form.Parent         = this.splitContainer1.Panel2;
            form.FormBorderStyle = FormBorderStyle.None;
            form.WindowState    = FormWindowState.Maximized;
            // The flag is cleared before Show, so it already reads false when the scale page's
            // Load runs.
            SysConfig.GetInstance().EntranceMarking = false;
            form.Show();
            // The same pattern as the other handlers: CloseForm receives the page's type name
            // after the new instance has been shown.
            Utils.CloseForm("FrmElecSetting");

        }

        private void btnSYUI_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnSYUI);
            new FrmUISetting
                    {
                        TopLevel        = false,
                        Parent          = this.splitContainer1.Panel2,
                        FormBorderStyle = FormBorderStyle.None,
                        WindowState     = FormWindowState.Maximized
                    }.Show();
            Utils.CloseForm("FrmUISetting");
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnAbout);
            new FrmAbout
                    {
                        TopLevel        = false,
                        Parent          = this.splitContainer1.Panel2,
                        FormBorderStyle = FormBorderStyle.None,
                        WindowState     = FormWindowState.Maximized
                    }.Show();
        }

        private void btnBQPrint_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnBQPrint);
            new FrmTagLabelSetting
                    {
                        TopLevel        = false,
                        Parent          = this.splitContainer1.Panel2,
                        FormBorderStyle = FormBorderStyle.None,
                        WindowState     = FormWindowState.Maximized
                    }.Show();
            Utils.CloseForm("FrmTagLabelSetting");
        }

        private void btnScreenSetting_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnScreenSetting);
            new FrmSecondaryScreen
                    {
                        TopLevel        = false,
                        Parent          = this.splitContainer1.Panel2,
                        FormBorderStyle = FormBorderStyle.None,
                        WindowState     = FormWindowState.Maximized
                    }.Show();
            Utils.CloseForm("FrmSecondaryScreen");
        }

        private void tButton1_Click(object sender, EventArgs e)
        {
            // The highlight goes to btnScreenSetting, so the visible screen entry looks selected
            // while the self-service main-screen page is open.
            this.ShowBtnBackColor(this.btnScreenSetting);
            new FrmMainScreen
                    {
                        TopLevel = false,
                        Parent = this.splitContainer1.Panel2,
                        FormBorderStyle = FormBorderStyle.None,
                        WindowState = FormWindowState.Maximized
                    }.Show();
        }

        private void btnStoreInfo_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnStoreInfo);
            new FrmStoreSet
                    {
                        TopLevel = false,
                        Parent = this.splitContainer1.Panel2,
                        FormBorderStyle = FormBorderStyle.None,
                        WindowState = FormWindowState.Maximized
                    }.Show();
            Utils.CloseForm("FrmStoreSet");
        }

        private void btnQuickMenuSetUp_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnQuickMenuSetUp);
            new FrmQuickMenu
                {
                    TopLevel        = false,
                    Parent          = this.splitContainer1.Panel2,
                    FormBorderStyle = FormBorderStyle.None,
                    WindowState     = FormWindowState.Maximized
                }.Show();
        }

        private void btnItemSetup_Click(object sender, EventArgs e)
        {
            this.ShowBtnBackColor(this.btnItemSetup);
            new FrmItemSetup
                {
                    TopLevel        = false,
                    Parent          = this.splitContainer1.Panel2,
                    FormBorderStyle = FormBorderStyle.None,
                    WindowState     = FormWindowState.Maximized
                }.Show();
            Utils.CloseForm("FrmItemSetup");
        }

        /// <summary>
        /// One extended style bit is OR-ed onto the base parameters, keeping every style the base
        /// class already sets.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Windows reads this property when the window handle is created, so the bit
                // applies at first creation and again on any later handle re-creation.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void FrmParamUI_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor has finished, so acType and the button images are
            // already set when the start page is chosen.
            this.LoadFrmUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Runs only when disposing is true, meaning a call from Dispose rather than from a
                // finalizer.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        /// <summary>
        /// Designer layout: panel1 is docked to the top at 55 pixels high, and the split container
        /// fills the rest with Panel1 fixed, so resizing the window widens only the page pane. The
        /// twelve buttons stack at a 119-pixel width. btnQuickMenuSetUp, tButton1 and btnAbout
        /// start hidden. The Load and Shown handlers are wired at the end, and IsMdiContainer is
        /// set on the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParamUI));
            this.panel1 = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnItemSetup = new DrasaRia.TControl.TButton();
            this.btnQuickMenuSetUp = new DrasaRia.TControl.TButton();
            this.btnHW = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.btnAbout = new DrasaRia.TControl.TButton();
            this.btnSYUI = new DrasaRia.TControl.TButton();
            this.btnBQPrint = new DrasaRia.TControl.TButton();
            this.btnScreenSetting = new DrasaRia.TControl.TButton();
            this.btnStoreInfo = new DrasaRia.TControl.TButton();
            this.btnDZCSetting = new DrasaRia.TControl.TButton();
            this.btnTicketSetting = new DrasaRia.TControl.TButton();
            this.btnBasicSetting = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(863, 55);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Location = new System.Drawing.Point(804, 9);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(36, 36);
            this.picClose.TabIndex = 10;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(332, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(151, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "参数设置";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 55);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnItemSetup);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuickMenuSetUp);
            this.splitContainer1.Panel1.Controls.Add(this.btnHW);
            this.splitContainer1.Panel1.Controls.Add(this.tButton1);
            this.splitContainer1.Panel1.Controls.Add(this.btnAbout);
            this.splitContainer1.Panel1.Controls.Add(this.btnSYUI);
            this.splitContainer1.Panel1.Controls.Add(this.btnBQPrint);
            this.splitContainer1.Panel1.Controls.Add(this.btnScreenSetting);
            this.splitContainer1.Panel1.Controls.Add(this.btnStoreInfo);
            this.splitContainer1.Panel1.Controls.Add(this.btnDZCSetting);
            this.splitContainer1.Panel1.Controls.Add(this.btnTicketSetting);
            this.splitContainer1.Panel1.Controls.Add(this.btnBasicSetting);
            this.splitContainer1.Size = new System.Drawing.Size(863, 663);
            this.splitContainer1.SplitterDistance = 142;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnItemSetup
            // 
            this.btnItemSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemSetup.Font = new System.Drawing.Font("宋体", 12F);
            this.btnItemSetup.FunctionName = null;
            this.btnItemSetup.Location = new System.Drawing.Point(11, 59);
            this.btnItemSetup.Name = "btnItemSetup";
            this.btnItemSetup.Size = new System.Drawing.Size(119, 42);
            this.btnItemSetup.TabIndex = 10;
            this.btnItemSetup.Text = "商品设置";
            this.btnItemSetup.UseVisualStyleBackColor = true;
            this.btnItemSetup.Click += new System.EventHandler(this.btnItemSetup_Click);
            // 
            // btnQuickMenuSetUp
            // 
            this.btnQuickMenuSetUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuickMenuSetUp.Font = new System.Drawing.Font("宋体", 12F);
            this.btnQuickMenuSetUp.FunctionName = null;
            this.btnQuickMenuSetUp.Location = new System.Drawing.Point(11, 485);
            this.btnQuickMenuSetUp.Name = "btnQuickMenuSetUp";
            this.btnQuickMenuSetUp.Size = new System.Drawing.Size(119, 42);
            this.btnQuickMenuSetUp.TabIndex = 9;
            this.btnQuickMenuSetUp.Text = "快捷菜单设置";
            this.btnQuickMenuSetUp.UseVisualStyleBackColor = true;
            this.btnQuickMenuSetUp.Visible = false;
            this.btnQuickMenuSetUp.Click += new System.EventHandler(this.btnQuickMenuSetUp_Click);
            // 
            // btnHW
            // 
            this.btnHW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHW.Font = new System.Drawing.Font("宋体", 12F);
            this.btnHW.FunctionName = null;
            this.btnHW.Location = new System.Drawing.Point(11, 107);
            this.btnHW.Name = "btnHW";
            this.btnHW.Size = new System.Drawing.Size(119, 42);
            this.btnHW.TabIndex = 3;
            this.btnHW.Text = "硬件设置";
            this.btnHW.UseVisualStyleBackColor = true;
            this.btnHW.Click += new System.EventHandler(this.btnHW_Click);
            // 
            // tButton1
            // 
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(11, 533);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(119, 42);
            this.tButton1.TabIndex = 8;
            this.tButton1.Text = "自助收银主屏设置";
            this.tButton1.UseVisualStyleBackColor = true;
            this.tButton1.Visible = false;
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Font = new System.Drawing.Font("宋体", 12F);
            this.btnAbout.FunctionName = null;
            this.btnAbout.Location = new System.Drawing.Point(11, 437);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(119, 42);
            this.btnAbout.TabIndex = 7;
            this.btnAbout.Text = "关于我们";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Visible = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnSYUI
            // 
            this.btnSYUI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSYUI.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSYUI.FunctionName = null;
            this.btnSYUI.Location = new System.Drawing.Point(11, 248);
            this.btnSYUI.Name = "btnSYUI";
            this.btnSYUI.Size = new System.Drawing.Size(119, 42);
            this.btnSYUI.TabIndex = 7;
            this.btnSYUI.Text = "界面设置";
            this.btnSYUI.UseVisualStyleBackColor = true;
            this.btnSYUI.Click += new System.EventHandler(this.btnSYUI_Click);
            // 
            // btnBQPrint
            // 
            this.btnBQPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBQPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.btnBQPrint.FunctionName = null;
            this.btnBQPrint.Location = new System.Drawing.Point(11, 295);
            this.btnBQPrint.Name = "btnBQPrint";
            this.btnBQPrint.Size = new System.Drawing.Size(119, 42);
            this.btnBQPrint.TabIndex = 7;
            this.btnBQPrint.Text = "标签设计";
            this.btnBQPrint.UseVisualStyleBackColor = true;
            this.btnBQPrint.Click += new System.EventHandler(this.btnBQPrint_Click);
            // 
            // btnScreenSetting
            // 
            this.btnScreenSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScreenSetting.Font = new System.Drawing.Font("宋体", 12F);
            this.btnScreenSetting.FunctionName = null;
            this.btnScreenSetting.Location = new System.Drawing.Point(11, 342);
            this.btnScreenSetting.Name = "btnScreenSetting";
            this.btnScreenSetting.Size = new System.Drawing.Size(119, 42);
            this.btnScreenSetting.TabIndex = 7;
            this.btnScreenSetting.Text = "副屏设置";
            this.btnScreenSetting.UseVisualStyleBackColor = true;
            this.btnScreenSetting.Click += new System.EventHandler(this.btnScreenSetting_Click);
            // 
            // btnStoreInfo
            // 
            this.btnStoreInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStoreInfo.Font = new System.Drawing.Font("宋体", 12F);
            this.btnStoreInfo.FunctionName = null;
            this.btnStoreInfo.Location = new System.Drawing.Point(11, 389);
            this.btnStoreInfo.Name = "btnStoreInfo";
            this.btnStoreInfo.Size = new System.Drawing.Size(119, 42);
            this.btnStoreInfo.TabIndex = 6;
            this.btnStoreInfo.Text = "店铺信息";
            this.btnStoreInfo.UseVisualStyleBackColor = true;
            this.btnStoreInfo.Click += new System.EventHandler(this.btnStoreInfo_Click);
            // 
            // btnDZCSetting
            // 
            this.btnDZCSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDZCSetting.Font = new System.Drawing.Font("宋体", 12F);
            this.btnDZCSetting.FunctionName = null;
            this.btnDZCSetting.Location = new System.Drawing.Point(11, 201);
            this.btnDZCSetting.Name = "btnDZCSetting";
            this.btnDZCSetting.Size = new System.Drawing.Size(119, 42);
            this.btnDZCSetting.TabIndex = 5;
            this.btnDZCSetting.Text = "电子秤设置";
            this.btnDZCSetting.UseVisualStyleBackColor = true;
            this.btnDZCSetting.Click += new System.EventHandler(this.btnDZCSetting_Click);
            // 
            // btnTicketSetting
            // 
            this.btnTicketSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTicketSetting.Font = new System.Drawing.Font("宋体", 12F);
            this.btnTicketSetting.FunctionName = null;
            this.btnTicketSetting.Location = new System.Drawing.Point(11, 154);
            this.btnTicketSetting.Name = "btnTicketSetting";
            this.btnTicketSetting.Size = new System.Drawing.Size(119, 42);
            this.btnTicketSetting.TabIndex = 2;
            this.btnTicketSetting.Text = "小票设置";
            this.btnTicketSetting.UseVisualStyleBackColor = true;
            this.btnTicketSetting.Click += new System.EventHandler(this.btnTicketSetting_Click);
            // 
            // btnBasicSetting
            // 
            this.btnBasicSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBasicSetting.Font = new System.Drawing.Font("宋体", 12F);
            this.btnBasicSetting.FunctionName = null;
            this.btnBasicSetting.Location = new System.Drawing.Point(11, 11);
            this.btnBasicSetting.Name = "btnBasicSetting";
            this.btnBasicSetting.Size = new System.Drawing.Size(119, 42);
            this.btnBasicSetting.TabIndex = 0;
            this.btnBasicSetting.Text = "基本设置";
            this.btnBasicSetting.UseVisualStyleBackColor = true;
            this.btnBasicSetting.Click += new System.EventHandler(this.btnBasicSetting_Click);
            // 
            // FrmParamUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 718);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FrmParamUI";
            this.ShowInTaskbar = false;
            this.Text = "FrmParamUI";
            this.Load += new System.EventHandler(this.FrmParamUI_Load);
            this.Shown += new System.EventHandler(this.FrmParamUI_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
