/*
 * Holds the state and setup code for a receipt-printing settings form. Five ticket types (sale,
 * charge, exchange, timescard, takeout) each get their own template, preview panel, label
 * dictionary and toggle-button dictionary, and the "cur" fields point at whichever set is being
 * edited. The constructor builds the designer controls, fills the combo boxes from the global
 * print configuration, reads the screen DPI and opens the requested tab. initIsPrintButton turns a
 * ticket's content items into on/off toggle buttons in the flow panel. drawCanvas sizes and
 * centres the five preview panels from a printer's printable area.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Text;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using Printer = DrasaRia.Device.Printer;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrinterSetting : BaseForm
    {
        /// <summary>
        /// One template per ticket type; curSelectTicket is set by initIsPrintButton to whichever
        /// template it last received and is not cleared afterwards.
        /// </summary>
        private Printer.Ticket saleTicket;
        private Printer.Ticket chargeTicket;
        private Printer.Ticket exchangeTicket;
        private Printer.Ticket timescardTicket;
        private Printer.Ticket takeoutTicket;
        private Printer.Ticket curSelectTicket;
        /// <summary>
        /// Preview panels, one per ticket type, created on first use by drawCanvas and then only
        /// resized and re-centred on later calls.
        /// </summary>
        private Panel panelSaleTicket;
        private Panel panelChargeTicket;
        private Panel panelExchangeTicket;
        private Panel panelTimescardTicket;
        private Panel panelTakeoutTicket;
        private Panel curSelectTicketPanel;
        /// <summary>
        /// These two hold references to one of the per-type dictionaries declared below, not
        /// copies, so adding an entry through them adds it to that ticket type's dictionary.
        /// </summary>
        private Dictionary<string, UCTicketLabel> curUCSelectTicketLabelList;
        private Dictionary<string, Button> curCtrlButtonDict;
        private UCTicketLabel curSelectTicketLabel;
        /// <summary>
        /// Printable width in hundredths of an inch, rounded away from zero, as last computed by
        /// drawCanvas.
        /// </summary>
        private int curPrintAreaWidth;
        /// <summary>
        /// Loaded from the global print configuration in initLeftConfigControls; for sale tickets
        /// they set the initial state of the BARCODE, UNIT and SRCPRICE toggle buttons.
        /// </summary>
        private bool IsShowBarcode;
        private bool IsShowUnit;
        private bool IsShowSrcPrice;
        private PRINTDOCTYPE curSelectTicketType;
        /// <summary>
        /// Horizontal and vertical screen DPI, filled in by the constructor.
        /// </summary>
        private float dpiX;
        private float dpiY;
        /// <summary>
        /// When true, both init methods return at once and leave their controls unpopulated.
        /// </summary>
        private bool isLock;
        private bool isKey;
        private bool isCookPrintKey;
        private IContainer components;
        private GroupBox groupBox1;
        private Panel panelCanvas;
        private CheckBox chkBoxIsWrap;
        private TextBox textContent;
        private Label labelContent;
        private ComboBox cbBoxAlignMode;
        private Label label9;
        private ComboBox cbBoxFontSize;
        private Label label8;
        private Button btnTicketSaveSetting;
        private FlowLayoutPanel fLayoutPanelTicket;
        private GroupBox groupBox2;
        private TextBox textBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox3;
        private ComboBox cbBoxRowSpace;
        private Label label1;
        private TextBox textFooterBlankRow;
        private Label label4;
        private Label label3;
        private Button btnTicketPreview;
        private GroupBox gBoxFrontTicket;
        private RadioButton rbHandoverTicket;
        private RadioButton rbSaleTicket;
        private Button btnSaveGlobalSetting;
        private Button btnTestPrint;
        private CheckBox chkBoxIsComNameLine;
        private Panel panel1;
        private RadioButton rbChargeTicket;
        private RadioButton rbExchangeTicket;
        private TextBox textBox2;
        private Label label2;
        private ComboBox cbBoxSalesFontType;
        private RadioButton rbTimescardTicket;
        private ComboBox cbbPrintAmountFormat;
        private Label label6;
        private RadioButton rbTakeoutTicket;
        private Button btnClearBottomLogo;
        private Button btnClearTopLogo;
        private CheckBox chkSalesNoPrint;
        private CheckBox chkNoShowLT;
        private CheckBox chkFirstSelfNum;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabControl tabControl2;
        private TabPage tabPage8;
        private TButton btnSaveSuspend;
        private GroupBox groupBox8;
        private Label label60;
        private Label label59;
        private TextBox txtKey;
        private TDataGridView dgvKey;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn keyVal;
        private Label label61;
        private CheckBox chkSuspendPrint;
        private Label label5;
        private CheckBox chkSuspendPrintOut;
        private Label label7;
        private TabPage tabPage3;
        private GroupBox groupBox4;
        private TextBox txtCashRegisterTemplate;
        private TDataGridView dgvCashRegisterKey;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Button btnKey;
        private TButton btnCashRegisterTemplateSave;
        private RadioButton rdb110;
        private RadioButton rdb80;
        private RadioButton rdb76;
        private Label label10;
        private RadioButton rdb58;
        private Button btnKeyMore;
        private TabPage tabPage4;
        private Button btnCookPrintKey;
        private GroupBox groupBox5;
        private RadioButton rdbCook80;
        private RadioButton rdbCook78;
        private Label label11;
        private RadioButton rdbCook58;
        private TextBox txtCookPrint;
        private TDataGridView dgvCookPrintKey;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private TButton btnSaveCookPrint;
        private Label label68;
        private CheckBox chkNewSalesPrint;
        private CheckBox chkPrintQtyPrice;
        private TButton btnDefaultPrint;
        private TButton btnDefaultSalesPrint;
        private TextBox txtRowSpace;
        private CheckBox chkBasePayKitPrint;
        private CheckBox chkBaseXdKitPrint;
        private TabPage tabPage5;
        private Label label25;
        private TextBox txtLocalPrintSName;
        private TButton btnLocalSetting;
        private Label label13;
        private TextBox textSalesCpys;
        private TextBox txtLocalSalesCpys;
        private CheckBox chkLocalSalesCpys;
        private Label label64;
        private CheckBox chkItemCookPrint;
        private CheckBox chkDisplayTicketName;
        private CheckBox chkItemNameAfterPersonName;
        private CheckBox chkPrintCancelOrder;
        private CheckBox chkWeightPrintType;
        private CheckBox chkSupKitPrint;
        private CheckBox chkZhuohao;
        private Label label29;
        private TextBox txtTitleEdit;
        private Label lblTitleEdit;
        private CheckBox chkLeftPrint;
        private CheckBox chkNoShowAmt;
        private CheckBox chkNoShowPrice;
        private TextBox textReturnCpys;
        private Label label12;
        private CheckBox chkSalesNoShowSZAmt;
        private CheckBox chkNoShowItemName;
        private CheckBox chkPrintBLXP;
        private CheckBox ckbSuspendQuery;
        private CheckBox chkOpenWBKH;
        private Label lblBaseXdKitPrint;
        private CheckBox chkNameBeforShowItemCode;
        private CheckBox CkbPrintMergeItem;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private TabPage tabPage11;
        private CheckBox chkDetailPrintLoction;
        private Label label14;
        private CheckBox chkDisplayDiscount;
        private CheckBox chkOpenBinaryPrint;
        private TextBox txtBinaryValue;
        private CheckBox chkSupendPrint80;
        private Label label15;
        private NumericUpDown SuspendPrintNum;
        /// <summary>
        /// Per-type label dictionaries keyed by name; the field initialisers run before the
        /// constructor body, so they already exist when setup starts.
        /// </summary>
        private Dictionary<string, UCTicketLabel> uCSaleTicketLabelList = new Dictionary<string, UCTicketLabel>();
        private Dictionary<string, UCTicketLabel> uCChargeTicketLabelList = new Dictionary<string, UCTicketLabel>();
        private Dictionary<string, UCTicketLabel> uCExchangeTicketLabelList = new Dictionary<string, UCTicketLabel>();
        private Dictionary<string, UCTicketLabel> uCTimescardTicketLabelList = new Dictionary<string, UCTicketLabel>();
        private Dictionary<string, UCTicketLabel> uCTakeoutTicketLabelList = new Dictionary<string, UCTicketLabel>();
        /// <summary>
        /// Per-type toggle-button dictionaries keyed by the content item Name (or BARCODE, UNIT,
        /// SRCPRICE). initIsPrintButton looks a name up here first, so calling it again for the
        /// same type reuses the existing buttons instead of adding duplicates to the flow panel.
        /// </summary>
        private Dictionary<string, Button> saleCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> chargeCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> exchangeCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> timescardCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> takeoutCtrlButtonDict = new Dictionary<string, Button>();
        public HWSettingJosn lstKey { get; set; }
        public List<hwsetting> lstsuspend { get; set; }
        public List<hwsetting> lstsuspendCopy { get; set; }
        /// <summary>
        /// Read once when the form is created, so later changes to PrintSeqPostfix in the
        /// configuration are not seen by this instance.
        /// </summary>
        string _splitFlag = SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix;
        public List<keys> lstKeys { get; set; }
        /// <summary>
        /// Only topMargin is used in this code, as the Y position of every preview panel.
        /// </summary>
        private int leftMargin = 10;
        private int topMargin = 10;
        /// <summary>
        /// Twelve comma-separated field labels held in a single string.
        /// </summary>
        string suspendKey = "小票标题,店铺名称,挂单号,单据类型,销售模式,会员,操作人,操作时间,客户签名,桌号,小计,备注";

        /// <summary>
        /// setctTab is an index into tabControl1's pages, and an index outside the page range makes
        /// SelectTab throw ArgumentOutOfRangeException. InitializeComponent must run first because
        /// both init methods write to designer-created controls.
        /// </summary>
        public FrmPrinterSetting(int setctTab)
        {
            InitializeComponent();
            initLeftConfigControls();
            initRightConfigControls();
            // Turning off auto-generation keeps the grid to its designer columns (id and keyVal)
            // whatever object type is later bound to it.
            dgvKey.AutoGenerateColumns = false;
            // A Graphics for the zero window handle measures the whole screen, and the using block
            // releases it as soon as the two DPI values have been read.
            using (Graphics gs = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                dpiX = gs.DpiX;
                dpiY = gs.DpiY;
            }
            tabControl1.SelectTab(setctTab);
        }

        /// <summary>
        /// Binds the alignment and font-size combo boxes. Each item is a DictionaryEntry whose key
        /// is the displayed text and whose value is the stored number.
        /// </summary>
        private void initRightConfigControls()
        {
            if (isLock)
            {
                return;
            }
            List<DictionaryEntry> alignMode = new List<DictionaryEntry>();
            // The stored alignment codes are 0, 1 and 2, in the order left, centre, right.
            alignMode.Add(new DictionaryEntry("左", 0));
            alignMode.Add(new DictionaryEntry("中", 1));
            alignMode.Add(new DictionaryEntry("右", 2));
            cbBoxAlignMode.DataSource = alignMode;
            cbBoxAlignMode.DisplayMember = "key";
            cbBoxAlignMode.ValueMember = "value";
            List<DictionaryEntry> fontSize = new List<DictionaryEntry>();
            // The bound stops at i < 20, so the list holds the 13 sizes 7 to 19. The key and the
            // value are the same integer, because Convert.ToInt32 on an int returns it unchanged.
            for (int i = 7; i < 20; i++)
            {
                fontSize.Add(new DictionaryEntry(Convert.ToInt32(i), i));
            }
            cbBoxFontSize.DataSource = fontSize;
            cbBoxFontSize.DisplayMember = "key";
            cbBoxFontSize.ValueMember = "value";
        }
        /// <summary>
        /// Copies the global print configuration and INI settings into the left-hand controls. It
        /// also caches the barcode, unit and original-price flags in fields so initIsPrintButton
        /// can colour the sale-ticket buttons later.
        /// </summary>
        private void initLeftConfigControls()
        {
            if (isLock)
            {
                return;
            }
            List<DictionaryEntry> fonts = new List<DictionaryEntry>();
            // Lists every font family installed on the machine, using the family name as both the
            // display text and the value. The collection is disposed once the names have been
            // copied.
            using (InstalledFontCollection fontsCollection = new InstalledFontCollection())
            {
                foreach (FontFamily fontFamily in fontsCollection.Families)
                {
                    fonts.Add(new DictionaryEntry(fontFamily.Name, fontFamily.Name));
                }
            }
            cbBoxSalesFontType.DataSource = fonts;
            cbBoxSalesFontType.DisplayMember = "key";
            cbBoxSalesFontType.ValueMember = "value";
            // An empty or null configured font falls back to 宋体. If the configured name is not an
            // installed family, SelectedValue finds no match.
            cbBoxSalesFontType.SelectedValue = (string.IsNullOrEmpty(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType) ? "宋体" : SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType);

            //行间距设置
            List<DictionaryEntry> cmbrowSpace = new List<DictionaryEntry>();
            // Row spacing offers the 11 values 0 to 10 inclusive. The configured value is then
            // written to both the combo text and txtRowSpace, so the two start out in agreement.
            for (int i = 0; i <= 10; i++)
            {
                cmbrowSpace.Add(new DictionaryEntry(i, i));
            }
            cbBoxRowSpace.DataSource = cmbrowSpace;
            cbBoxRowSpace.DisplayMember = "key";
            cbBoxRowSpace.ValueMember = "value";
            cbBoxRowSpace.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace.ToString();
            txtRowSpace.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace.ToString();
            // The copy-count box reads from one of two sources depending on which ticket radio
            // button is checked while the form is being built. Takeout uses the INI string
            // WMPrintNum as is, and every other type uses the numeric PrintTickerNum converted to
            // text.
            if (rbTakeoutTicket.Checked)
            {
                textSalesCpys.Text = SysConfig.GetInstance().SysINIData.WMPrintNum;
            }
            else
            {
                this.textSalesCpys.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum.ToString();
            }
            textReturnCpys.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum.ToString();
            textFooterBlankRow.Text = SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow.ToString();//底部空行
            IsShowBarcode = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode;
            IsShowUnit = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit;
            IsShowSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
            chkBoxIsComNameLine.Checked = SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine;
            List<DictionaryEntry> printAmountFormat = new List<DictionaryEntry>();
            // The amount-format choices are the strings "0", "1" and "2". The configured number is
            // converted to a string on the next assignment so it can match one of these values.
            printAmountFormat.Add(new DictionaryEntry("0", "0"));
            printAmountFormat.Add(new DictionaryEntry("1", "1"));
            printAmountFormat.Add(new DictionaryEntry("2", "2"));
            cbbPrintAmountFormat.DataSource = printAmountFormat;
            cbbPrintAmountFormat.DisplayMember = "key";
            cbbPrintAmountFormat.ValueMember = "value";
            cbbPrintAmountFormat.SelectedValue = SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat.ToString();
            // Only the exact INI value "1" turns local copy counts on and fills the box. Any other
            // value disables the text box and leaves it unfilled.
            if (SysConfig.GetInstance().SysINIData.OpenLocaSalesCpys == "1")
            {
                chkLocalSalesCpys.Checked = true;
                txtLocalSalesCpys.Enabled = true;
                txtLocalSalesCpys.Text = SysConfig.GetInstance().SysINIData.LocaSalesCpys;
            }
            else
            {
                chkLocalSalesCpys.Checked = false;
                txtLocalSalesCpys.Enabled = false;
            }
            // The comparison ignores case and returns zero only for "1", so any other value, null
            // included, leaves the box unchecked.
            chkPrintCancelOrder.Checked = string.Compare(SysConfig.GetInstance().SysINIData.PrintCancelOrder, "1", true) == 0 ? true : false;
            txtLocalPrintSName.Text = SysConfig.GetInstance().SysINIData.LocalPrintStoreName.ToString();
        }
        /// <summary>
        /// Builds or refreshes the on/off toggle buttons for one ticket type. A null ticket returns
        /// before anything changes, including curCtrlButtonDict. A type not listed in the switch
        /// leaves curCtrlButtonDict pointing at the previous type's dictionary. After the switch,
        /// curSelectTicket is always replaced, and an empty Content list returns before any button
        /// is touched.
        /// </summary>
        private void initIsPrintButton(PRINTDOCTYPE printDocType, Printer.Ticket ticket)
        {
            if (ticket == null)
            {
                return;
            }
            int ctrlpos;
            int isPrintTemp;
            string name;
            Button btn;
            switch (printDocType)
            {
                case PRINTDOCTYPE.SALE:
                    curCtrlButtonDict = saleCtrlButtonDict;
                    break;
                case PRINTDOCTYPE.CHARGE:
                    curCtrlButtonDict = chargeCtrlButtonDict;
                    break;
                case PRINTDOCTYPE.EXCHANGE:
                    curCtrlButtonDict = exchangeCtrlButtonDict;
                    break;
                case PRINTDOCTYPE.TIMESCARD:
                    curCtrlButtonDict = timescardCtrlButtonDict;
                    break;
                case PRINTDOCTYPE.TAKEOUT:
                    curCtrlButtonDict = takeoutCtrlButtonDict;
                    break;
            }
            curSelectTicket = ticket;
            ctrlpos = curSelectTicket.Content.Count;
            if (ctrlpos == 0)
            {
                return;
            }
            // Every button is 80 by 40, and all buttons created in one call share the same 9-point
            // 宋体 font instance.
            int wid = 80;
            int hei = 40;
            Font font = new Font("宋体", 9);
            for (int i = 0; i < ctrlpos; i++)
            {
                // Items with FixedMode 0 and table-type items get no button, and an item becomes a
                // toggle only when IsEditPrint is exactly 1.
                if (curSelectTicket.Content[i].FixedMode == 0 || curSelectTicket.Content[i].Type == TICKETCONTENTTYPE.TABLE)
                {
                    continue;
                }
                name = curSelectTicket.Content[i].Name;
                if (curSelectTicket.Content[i].IsEditPrint != 1)
                {
                    continue;
                }
                isPrintTemp = curSelectTicket.Content[i].IsPrint;
                // 小票抬头
                if (name == "TICKETNAME" && string.IsNullOrEmpty(curSelectTicket.Content[i].Content))
                {
                    continue;
                }
                // An existing button is reused and only recoloured. A new one is wired to
                // Button_Click, added to the flow panel and registered under its name, so the
                // dictionary and the panel stay one-to-one.
                if (curCtrlButtonDict.ContainsKey(name))
                {
                    btn = curCtrlButtonDict[name];
                }
                else
                {
                    btn = new Button();
                    btn.Font = font;
                    btn.Name = name;
                    btn.Text = curSelectTicket.Content[i].Remark;
                    btn.Size = new Size(wid, hei);
                    btn.Click += new EventHandler(Button_Click);
                    fLayoutPanelTicket.Controls.Add(btn);
                    curCtrlButtonDict.Add(name, btn);
                }
                // Colour and Tag encode the state: white background with black text and Tag true
                // means the item prints, and the reverse means it does not. For example, an item
                // with IsEditPrint 1 and IsPrint 0 gets a black button whose Tag is false.
                if (isPrintTemp == 1)
                {
                    btn.BackColor = Color.White;
                    btn.ForeColor = Color.Black;
                    btn.Tag = true;
                }
                else
                {
                    btn.BackColor = Color.Black;
                    btn.ForeColor = Color.White;
                    btn.Tag = false;
                }
            }
            // Only sale tickets get three extra toggles, BARCODE, UNIT and SRCPRICE. Their state
            // comes from the cached configuration flags rather than from content items, and they
            // are created, reused and coloured the same way as the item buttons.
            if (printDocType == PRINTDOCTYPE.SALE)
            {
                if (curCtrlButtonDict.ContainsKey("BARCODE"))
                {
                    btn = curCtrlButtonDict["BARCODE"];
                }
                else
                {
                    btn = new Button();
                    btn.Font = font;
                    btn.Name = "BARCODE";
                    btn.Text = "条码";
                    btn.Size = new Size(wid, hei);
                    btn.Click += new EventHandler(Button_Click);
                    curCtrlButtonDict.Add(btn.Name, btn);
                    fLayoutPanelTicket.Controls.Add(btn);
                }
                if (IsShowBarcode)
                {
                    btn.BackColor = Color.White;
                    btn.ForeColor = Color.Black;
                    btn.Tag = true;
                }
                else
                {
                    btn.BackColor = Color.Black;
                    btn.ForeColor = Color.White;
                    btn.Tag = false;
                }
                if (curCtrlButtonDict.ContainsKey("UNIT"))
                {
                    btn = curCtrlButtonDict["UNIT"];
                }
                else
                {
                    btn = new Button();
                    btn.Font = font;
                    btn.Name = "UNIT";
                    btn.Text = "单位";
                    btn.Size = new Size(wid, hei);
                    btn.Click += new EventHandler(Button_Click);
                    curCtrlButtonDict.Add(btn.Name, btn);
                    fLayoutPanelTicket.Controls.Add(btn);
                }
                if (IsShowUnit)
                {
                    btn.BackColor = Color.White;
                    btn.ForeColor = Color.Black;
                    btn.Tag = true;
                }
                else
                {
                    btn.BackColor = Color.Black;
                    btn.ForeColor = Color.White;
                    btn.Tag = false;
                }
                if (curCtrlButtonDict.ContainsKey("SRCPRICE"))
                {
                    btn = curCtrlButtonDict["SRCPRICE"];
                }
                else
                {
                    btn = new Button();
                    btn.Font = font;
                    btn.Name = "SRCPRICE";
                    btn.Text = "原价";
                    btn.Size = new Size(wid, hei);
                    btn.Click += new EventHandler(Button_Click);
                    curCtrlButtonDict.Add(btn.Name, btn);
                    fLayoutPanelTicket.Controls.Add(btn);
                }
                if (IsShowSrcPrice)
                {
                    btn.BackColor = Color.White;
                    btn.ForeColor = Color.Black;
                    btn.Tag = true;    
                }
                else
                {
                    btn.BackColor = Color.Black;
                    btn.ForeColor = Color.White;
                    btn.Tag = false;
                }
            }
        }
        /// <summary>
        /// Sizes all five preview panels to one printer's page, so every ticket type previews on
        /// the same paper width. Any exception is reported in a message box instead of being
        /// thrown. By that point curPrintAreaWidth and some of the panels may already have been
        /// updated.
        /// </summary>
        private void drawCanvas(PrinterSettings printerSettings)
        {
            try
            {
                // PrintableArea is measured in hundredths of an inch and rounded away from zero.
                // For example, a width of 203.5 becomes 204.
                int iOfWidth = (int)Math.Round(printerSettings.DefaultPageSettings.PrintableArea.Width, 0, MidpointRounding.AwayFromZero);
                int iOfHeight = (int)Math.Round(printerSettings.DefaultPageSettings.PrintableArea.Height, 0, MidpointRounding.AwayFromZero);
                curPrintAreaWidth = iOfWidth;
                if (panelSaleTicket == null)
                {
                    panelSaleTicket = new Panel();
                    panelSaleTicket.BackColor = Color.White;
                }
                // Each panel is 20 wider than the printable width. Its X position centres it in
                // panelCanvas using integer division: with a printable width of 204 and a canvas
                // 600 wide, the panel is 224 wide and sits at X = (600 - 224) / 2 = 188. A canvas
                // narrower than the panel gives a negative X.
                panelSaleTicket.Size = new Size(iOfWidth + 20, iOfHeight);
                panelSaleTicket.Location = new Point((panelCanvas.Width - panelSaleTicket.Width) / 2, topMargin);

                // The charge, exchange, timescard and takeout panels below repeat the same lazy
                // creation, sizing and centring, so all five share one size and position.
                if (panelChargeTicket == null)
                {
                    panelChargeTicket = new Panel();
                    panelChargeTicket.BackColor = Color.White;
                }
                panelChargeTicket.Size = new Size(iOfWidth + 20, iOfHeight);
                panelChargeTicket.Location = new Point((panelCanvas.Width - panelChargeTicket.Width) / 2, topMargin);

                if (panelExchangeTicket == null)
                {
                    panelExchangeTicket = new Panel();
                    panelExchangeTicket.BackColor = Color.White;
                }
                panelExchangeTicket.Size = new Size(iOfWidth + 20, iOfHeight);
                panelExchangeTicket.Location = new Point((panelCanvas.Width - panelExchangeTicket.Width) / 2, topMargin);

                if (panelTimescardTicket == null)
                {
                    panelTimescardTicket = new Panel();
                    panelTimescardTicket.BackColor = Color.White;
                }
                panelTimescardTicket.Size = new Size(iOfWidth + 20, iOfHeight);
                panelTimescardTicket.Location = new Point((panelCanvas.Width - panelTimescardTicket.Width) / 2, topMargin);

                if (panelTakeoutTicket == null)
                {
                    panelTakeoutTicket = new Panel();
                    panelTakeoutTicket.BackColor = Color.White;
                }
                panelTakeoutTicket.Size = new Size(iOfWidth + 20, iOfHeight);
                panelTakeoutTicket.Location = new Point((panelCanvas.Width - panelTakeoutTicket.Width) / 2, topMargin);
            }
            catch (Exception e)
            {
                // The exception text comes first, followed by a fixed prompt asking the user to
                // check the printer settings.
                Common.DrasaRiaMessageBox.ShowMsg(e.Message + "\n获取到打印机设置信息错误，请检查打印机设置！");
            }
        }
    }
}
