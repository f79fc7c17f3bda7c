/*
 * A function-menu form that shows icon tiles in four groups (SYGL, KCGL, SPGL, QTGL), gives each
 * icon an image from disk and routes clicks on both icons and their captions to the shared
 * BoxClick handler. The parameterless constructor does all setup in a fixed order: LoadMenu
 * attaches handlers and images, ShowMenu collapses table columns according to store and system
 * configuration, and LoadMenuName wires the captions. Every other constructor chains to it and
 * then records which main window opened the menu and, for most of them, the on-screen keyboard.
 * Icons and captions are paired by the numeric suffix of their field names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.CustManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.StockManageUI;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.Common;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using DrasaRia;
using DrasaRia.ResultModel;
using System.Runtime.InteropServices;


namespace DrasaRia.MainMenu
{
    public partial class FrmOtherFunNew : BaseForm
    {
        /// <summary>
        /// Set to true only by the FrmGridMain constructor; every other constructor leaves it
        /// false.
        /// </summary>
        private bool G_IsGrid = false;
        private System.ComponentModel.IContainer components;
        private Panel panelTitle;
        private Label lblTitle;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel palHead;
        private TableLayoutPanel tlpHead;
        private PictureBox picClose;
        private PictureBox picSet;
        private TableLayoutPanel tlpContent;
        private Panel palSYGL;
        private TableLayoutPanel tlpSYGL;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tlp_1006;
        private Label lbl_1006;
        private PictureBox pic_1006;
        private TableLayoutPanel tlp_45;
        private Label lbl_45;
        private PictureBox pic_45;
        private TableLayoutPanel tlp_42;
        private Label lbl_42;
        private PictureBox pic_42;
        private TableLayoutPanel tlp_43;
        private Label lbl_43;
        private PictureBox pic_43;
        private TableLayoutPanel tlp_38;
        private Label lbl_38;
        private PictureBox pic_38;
        private Label lbl_40;
        private PictureBox pic_40;
        private Panel palSYGLTile;
        private Panel palKCGL;
        private TableLayoutPanel tlpKCGL;
        private TableLayoutPanel tlp_30;
        private TableLayoutPanel tlp_20;
        private Label lbl_20;
        private PictureBox pic_20;
        private TableLayoutPanel tlp_16;
        private Label lbl_16;
        private PictureBox pic_16;
        private TableLayoutPanel tlp_18;
        private Label lbl_18;
        private PictureBox pic_18;
        private TableLayoutPanel tlp_17;
        private Label lbl_17;
        private PictureBox pic_17;
        private TableLayoutPanel tlp_19;
        private Label lbl_19;
        private PictureBox pic_19;
        private TableLayoutPanel tlp_8;
        private Label lbl_8;
        private PictureBox pic_8;
        private Panel palKCGLTitle;
        private Panel palSPGL;
        private TableLayoutPanel tlpSPGL;
        private TableLayoutPanel tableLayoutPanel18;
        private TableLayoutPanel tableLayoutPanel19;
        private TableLayoutPanel tlp_44;
        private TableLayoutPanel tlp_15;
        private TableLayoutPanel tlp_26;
        private Label lbl_26;
        private PictureBox pic_26;
        private TableLayoutPanel tlp_46;
        private Label lbl_46;
        private PictureBox pic_46;
        private TableLayoutPanel tlp_28;
        private Label lbl_28;
        private PictureBox pic_28;
        private Panel palSPGLTitle;
        private Panel palQTSZTitle;
        private Panel palQTSZ;
        private TableLayoutPanel tlpQT;
        private TableLayoutPanel tlpQT2;
        private TableLayoutPanel tableLayoutPanel34;
        private TableLayoutPanel tableLayoutPanel35;
        private TableLayoutPanel tableLayoutPanel36;
        private TableLayoutPanel tableLayoutPanel37;
        private TableLayoutPanel tableLayoutPanel38;
        private TableLayoutPanel tlp_27;
        private Label lbl_27;
        private PictureBox pic_27;
        private TableLayoutPanel tlp_47;
        private Label lbl_47;
        private PictureBox pic_47;
        private TableLayoutPanel tlpQT1;
        private TableLayoutPanel tlp_49;
        private Label lbl_49;
        private PictureBox pic_49;
        private TableLayoutPanel tlp_48;
        private Label lbl_48;
        private PictureBox pic_48;
        private TableLayoutPanel tlp_29;
        private Label lbl_29;
        private PictureBox pic_29;
        private TableLayoutPanel tlp_41;
        private Label lbl_41;
        private PictureBox pic_41;
        private TableLayoutPanel tlp_13;
        private Label lbl_13;
        private PictureBox pic_13;
        private TableLayoutPanel tlp_25;
        private Label lbl_25;
        private PictureBox pic_25;
        private TableLayoutPanel tlp_36;
        private Label lbl_37;
        private PictureBox pic_37;
        private Label lbl_30;
        private PictureBox pic_30;
        private PictureBox pic_44;
        private Label lbl_44;
        private Label lbl_15;
        private PictureBox pic_15;
        private Panel panel2;
        private Panel panel3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TableLayoutPanel tlp_40;
        private PictureBox pic_50;
        private Label lbl_50;
        private TextBox txtKey;
        private PictureBox pic_59;
        private Label lbl_59;
        private PictureBox pic_60;
        private Label lbl_60;
        /// <summary>
        /// Backing field for Keyboard; the constructor that takes only a fresh-main form never
        /// assigns it, so it stays null there.
        /// </summary>
        private FrmKeyboard _Keyboard;
        public FrmKeyboard Keyboard
        {
            get { return _Keyboard; }
            set { _Keyboard = value; }
        }
        /// <summary>
        /// Win32 SwitchToThisWindow brings the given window handle to the foreground; passing true
        /// for fAltTab makes the switch behave like an Alt+Tab.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]

        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        /// <summary>
        /// Only one of these six owner references is set, chosen by the constructor overload used;
        /// the others stay null.
        /// </summary>
        public FrmMain frmMain { get; set; }
        public FrmGridMain frmGridMain { get; set; }
        public FrmMsMain frmMsMain { get; set; }
        public FrmXxMainLocal frmMsMainLocal { get; set; }
        public FrmXxMain frmXxMain { get; set; }
        public FrmFreshMain FrmFsMain { get; set; }
        /// <summary>
        /// 设置展示的菜单
        /// </summary>
        public List<DrasaRia.MainMenu.CommonFile.SetShowFunction> lstSetShowFuntn { get; set; }
        /// <summary>
        /// InitializeComponent must run first because LoadMenu and LoadMenuName build arrays from
        /// the designer fields, which are null until then.
        /// </summary>
        public FrmOtherFunNew()
        {
            InitializeComponent();
            LoadMenu();
            ShowMenu();
            LoadMenuName();
        }
        /// <summary>
        /// Because of this(), the full menu setup finishes before the owner and keyboard are
        /// stored, so none of that setup can use them.
        /// </summary>
        public FrmOtherFunNew(FrmKeyboard frmKeyboard, FrmMain _frmMain)
            : this()
        {
            frmMain = _frmMain;
            Keyboard = frmKeyboard;
        }
        public FrmOtherFunNew(FrmKeyboard frmKeyboard, FrmGridMain _frmGridMain)
            : this()
        {
            G_IsGrid = true;
            Keyboard = frmKeyboard;
            frmGridMain = _frmGridMain;
        }
        /// <summary>
        /// Any Form is accepted but it is cast to FrmMsMain, so passing another form type throws
        /// InvalidCastException.
        /// </summary>
        public FrmOtherFunNew(FrmKeyboard frmKeyboard, Form _frmMsMain)
            : this()
        {
            Keyboard = frmKeyboard;
            frmMsMain = (FrmMsMain)_frmMsMain;
        }
        public FrmOtherFunNew(FrmKeyboard frmKeyboard, FrmXxMainLocal _frmMsMain)
            : this()
        {
            Keyboard = frmKeyboard;
            frmMsMainLocal = _frmMsMain;
        }
        public FrmOtherFunNew(FrmKeyboard frmKeyboard, FrmXxMain _frmXxMain)
            : this()
        {
            Keyboard = frmKeyboard;
            frmXxMain = _frmXxMain;
        }
        /// <summary>
        /// Same cast rule as above, and no keyboard is stored for this overload.
        /// </summary>
        public FrmOtherFunNew(Form frmFresh)
            : this()
        {
            FrmFsMain = (FrmFreshMain)frmFresh;
        }

        /// <summary>
        /// With 800×600 the form takes that size, both halves come out as 400 and 300 and the
        /// location is (0,0); the offset differs from zero only when the form's actual Width or
        /// Height ends up different from the requested size.
        /// </summary>
        private void SetWinLocation(int width, int height)
        {
            this.Size = new System.Drawing.Size(width, height);
            int CBwidth = width / 2;
            int CBheight = height / 2;
            int WHwidth = (this.Width / 2);
            int WHheight = (this.Height / 2);
            this.Location = new System.Drawing.Point(CBwidth - WHwidth, CBheight - WHheight);
        }

        /// <summary>
        /// The group string passed with each array selects the image subfolder; the icon arrays
        /// list the same tiles, in the same order, as the caption arrays in LoadMenuName.
        /// </summary>
        private void LoadMenu()
        {
            // A tile whose Tag is 40 would load icon/Screen/SYGL/q_40.png.
            PictureBox[] ctrlsSYGL = new PictureBox[] { pic_40, pic_38, pic_43, pic_42, pic_45, pic_1006 };
            LoadControls(ctrlsSYGL, "SYGL");
            PictureBox[] ctrlsKCGL = new PictureBox[] { pic_8, pic_19, pic_17, pic_18, pic_16, pic_20, pic_30 };
            LoadControls(ctrlsKCGL, "KCGL");
            PictureBox[] ctrlsSPGL = new PictureBox[] { pic_28, pic_46, pic_26, pic_15, pic_44 };
            LoadControls(ctrlsSPGL, "SPGL");
            PictureBox[] ctrlsQTGL = new PictureBox[] { pic_37, pic_25, pic_13, pic_41, pic_29, pic_48, pic_49, pic_47, pic_27, pic_50, pic_59, pic_60 };
            LoadControls(ctrlsQTGL, "QTGL");
        }
        /// <summary>
        /// Captions get only the click handler and no image, so clicking a caption goes to the same
        /// BoxClick handler as clicking its icon.
        /// </summary>
        private void LoadMenuName()
        {
            Label[] ctrlsSYGL = new Label[] { lbl_40, lbl_38, lbl_43, lbl_42, lbl_45, lbl_1006 };
            LoadLabelControls(ctrlsSYGL);
            Label[] ctrlsKCGL = new Label[] { lbl_8, lbl_19, lbl_17, lbl_18, lbl_16, lbl_20, lbl_30 };
            LoadLabelControls(ctrlsKCGL);
            Label[] ctrlsSPGL = new Label[] { lbl_28, lbl_46, lbl_26, lbl_15, lbl_44 };
            LoadLabelControls(ctrlsSPGL);
            Label[] ctrlsQTGL = new Label[] { lbl_37, lbl_25, lbl_13, lbl_41, lbl_29, lbl_48, lbl_49, lbl_47, lbl_27, lbl_50, lbl_59, lbl_60 };
            LoadLabelControls(ctrlsQTGL);
        }
        public void LoadLabelControls(Label[] controlsArr)
        {
            // Null entries in the array are skipped without error.
            foreach (Label c in controlsArr)
            {
                if (c != null)
                {
                    // Each call adds another BoxClick handler, so this is only run once per
                    // label.
                    c.Click += BoxClick;
                }
            }
        }
        /// <summary>
        ///  根据条件显示菜单
        /// </summary>
        private void ShowMenu()
        {
            // Tiles are hidden by replacing a column style by index, so each index here must match
            // the column order set in the designer for that TableLayoutPanel. Any IsOpenIntel
            // value other than "1", including null, hides columns 0 and 3 of tlpQT2.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel != "1")
            {
                this.tlpQT2.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpQT2.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize, 0);
            }
            // The comparison ignores case, so "SV" also matches; a null TradeType does not compare
            // equal and leaves the columns alone.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {//供应链门店隐藏进货单和发货单
                this.tlpSYGL.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpSYGL.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpQT1.ColumnStyles[5] = new ColumnStyle(SizeType.AutoSize, 0);
            }
            // The checks are independent, so one column can be reset by several of them (tlpSYGL
            // column 2 by three); assigning the same collapsed style again has no further effect.
            if (SysConfig.GetInstance().G_StoreInfo.includeMainStore == false)
            {//非供应链门店隐藏总部库存调拨、发票入库和发票冲红
                this.tlpKCGL.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpKCGL.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpKCGL.ColumnStyles[4] = new ColumnStyle(SizeType.AutoSize, 0);
            }
            // Columns 5 and 6 of tlpKCGL and column 4 of tlpSPGL are collapsed when the store is
            // not flagged as a cloud-version store.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData == false)
            {//非云门店隐藏计算成本，修改供应链来货价
                this.tlpKCGL.ColumnStyles[5] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpKCGL.ColumnStyles[6] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpSPGL.ColumnStyles[4] = new ColumnStyle(SizeType.AutoSize, 0);
            }
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {//功能菜单隐藏供应链帮助菜单、集团门店信息修改、导出门店商品报表
                this.tlpSYGL.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpSYGL.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize, 0);
                this.tlpSYGL.ColumnStyles[4] = new ColumnStyle(SizeType.AutoSize, 0);

            }
            // Unless the trade type is one of the three cross types, column 2 of tlpSYGL is
            // collapsed even when the earlier checks kept it.
            if (SysConfig.GetInstance().TradeType != TradeTypeEnum.crossInShop
                && SysConfig.GetInstance().TradeType != TradeTypeEnum.crossXXShop
                && SysConfig.GetInstance().TradeType != TradeTypeEnum.crossStore)
            {//非总部登录门店不展示云-供应链帮助
                this.tlpSYGL.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize, 0);
            }
        }
        /// <summary>
        /// The click handler is attached before the image lookup, so an icon whose image file
        /// cannot be found still responds to clicks.
        /// </summary>
        public void LoadControls(PictureBox[] controlsArr, string type)
        {
            foreach (PictureBox c in controlsArr)
            {
                if (c != null)
                {
                    c.Click += BoxClick;
                    string file = "";
                    // c.Tag.ToString() throws NullReferenceException if a tile has no Tag set in
                    // the designer.
                    file = string.Format("icon/Screen/" + type + "/q_{0}.png", c.Tag.ToString());
                    file = Utils.GetFilePath(file);
                    // An empty or null path from Utils.GetFilePath leaves the tile without a
                    // background image.
                    if (!string.IsNullOrEmpty(file))
                    {
                        // Image.FromFile keeps the file open until the image is disposed, so the
                        // icon file stays locked while the form shows it.
                        c.BackgroundImage = Image.FromFile(file);
                        c.BackgroundImageLayout = ImageLayout.Center;
                        // The transparent back colour lets the panel behind show around the
                        // centred image.
                        c.BackColor = System.Drawing.Color.Transparent;
                    }
                }
            }
        }
    }
}
