/*
 * Declares a settings dialog as a partial class derived from BaseForm. It keeps references to many
 * Windows Forms controls spread over several TabPage instances and many TButton controls. It also
 * has two public category lists that callers assign and a private camera device collection. The
 * constructor builds the controls first and then applies two visibility rules read from SysConfig:
 * the trade type can hide chkGroupSalesCost, and the POS type decides whether
 * chkExcludePYCodeSelect is shown. Every control field starts as null, so none of them may be
 * touched before that construction step.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using DrasaRia.Pay;

using System.Speech.Synthesis;
using Newtonsoft.Json.Linq;
using DrasaRia.AiManage;
using DrasaRia.StockManage;
using System.Media;
using System.Net.NetworkInformation;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using System.Management;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI : BaseForm
    {
        /// <summary>
        /// Item category list that callers can assign from outside the form. Nothing in the
        /// constructor sets it, so it is null until a caller provides it.
        /// </summary>
        public List<CategoryMaster> lstItemCate { get; set; }
        /// <summary>
        /// Recognition category list that callers can assign from outside the form. Like
        /// lstItemCate, it is not filled by the constructor and stays null until set.
        /// </summary>
        public List<AiItemCate> lstAiItemCate { get; set; }
        /// <summary>
        /// Holds the camera list from AForge's FilterInfoCollection when it is filled. It stays
        /// null until then, so code that uses it must be ready for an unset collection or an empty
        /// one when no capture device is attached.
        /// </summary>
        private FilterInfoCollection videoDevices;

        /// <summary>
        /// This is a public mutable field rather than a property, so any holder of the dialog can
        /// read or change it at any moment with no notification. It starts false, and the
        /// constructor does not change it.
        /// </summary>
        public bool falg = false;

        /// <summary>
        /// IContainer extends IDisposable, so disposing this container disposes together the
        /// components that were added to it. It is declared without an initializer and is null
        /// until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every control field in this list is declared without an initializer and so holds null
        /// until assigned. The declarations use fully qualified type names, which keeps them
        /// unambiguous even where a field shares its name with a type, as TabControl does below.
        /// </summary>
        private System.Windows.Forms.Label lbltext1;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// These fields use the standard System.Windows.Forms.Button, while the buttons declared
        /// further down use TButton from DrasaRia.TControl. Code written against the members of one
        /// type may not compile against the other.
        /// </summary>
        private System.Windows.Forms.Button btnNoactive;
        private System.Windows.Forms.Button btnActive;
        /// <summary>
        /// The text in txtactive is free-form user input that can be blank or carry surrounding
        /// spaces. Code that reads it has to trim and check it before use.
        /// </summary>
        private System.Windows.Forms.TextBox txtactive;
        private System.Windows.Forms.TextBox txtDeviceId;
        private System.Windows.Forms.Button btnSetDeviceId;
        private System.Windows.Forms.Button btnRegistLogin;
        private System.Windows.Forms.Button btnBatch;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button butColse;
        /// <summary>
        /// The field name matches its type's simple name, so in an expression a bare TabControl
        /// refers to this field, not the type. The type stays reachable by its full
        /// System.Windows.Forms.TabControl name.
        /// </summary>
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Every button declared from here down uses TButton from DrasaRia.TControl rather than the
        /// standard Button. The field's type decides which members and events a handler can rely
        /// on.
        /// </summary>
        private DrasaRia.TControl.TButton btnSaveData;
        private System.Windows.Forms.TabPage tabPage3;
        private DrasaRia.TControl.TButton btnSave;
        /// <summary>
        /// A CheckBox starts unchecked unless set otherwise. With the default ThreeState of false,
        /// its Checked value is only true or false.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPayOpenVoice;
        private System.Windows.Forms.TabPage tabPage6;
        private DrasaRia.TControl.TButton btnSaveOther;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// ComboBoxEx comes from DrasaRia.TControl and sits alongside plain ComboBox fields such as
        /// cmbPayCode. Selection code must be written for the field's actual type.
        /// </summary>
        private DrasaRia.TControl.ComboBoxEx cmbFacePay;
        private System.Windows.Forms.Label lblFaceTxt;
        private System.Windows.Forms.CheckBox chbFacePay;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox ckbMtakeWeight;
        private System.Windows.Forms.Label label15;
        private DrasaRia.TControl.ComboBoxEx cbbSingleRoundType;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// For a plain ComboBox, SelectedIndex is -1 and SelectedItem is null when nothing is
        /// selected, which is also the state of a box with no items. Code reading cmbPayCode,
        /// comboYdPayCode or cmbDefaultPayCode must handle that case.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPayCode;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboYdPayCode;
        private System.Windows.Forms.ComboBox cmbDefaultPayCode;
        private System.Windows.Forms.CheckBox ckbTransferOfChange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comPayChange;
        private DrasaRia.TControl.ComboBoxEx comOIAmtNumber;
        private DrasaRia.TControl.ComboBoxEx cmbQtyNumber;
        private DrasaRia.TControl.TButton btnSaveBase;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.CheckBox chkAutomaticPrintAppPF;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.CheckBox cbSyncPrice;
        private System.Windows.Forms.CheckBox chkOpenWeight;
        private System.Windows.Forms.CheckBox chkPrintAmtQRCode;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox chkScreenAdsTunOff;
        private DrasaRia.TControl.TButton btnScreenAdsTunOffSave;
        private System.Windows.Forms.Label label72;
        private DrasaRia.TControl.TButton btnSubmit;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chkYunScreenPoster;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox chkThisScreenPoster;
        private System.Windows.Forms.Label lblYunScreenPoster;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.CheckBox BaseIsChangeWeight;
        private System.Windows.Forms.CheckBox chkCheckAfterClearTable;
        private System.Windows.Forms.Label lblTransferTips;
        /// <summary>
        /// txtTransferAmtTips is a plain TextBox, so an amount typed here arrives as text.
        /// decimal.TryParse returns false on "abc", and on "12.5" its result depends on the current
        /// culture's decimal separator, so parsing needs both a failure branch and a known culture.
        /// </summary>
        private System.Windows.Forms.TextBox txtTransferAmtTips;
        private System.Windows.Forms.Label lblTransferTips1;
        private System.Windows.Forms.CheckBox chkShowYdPay;
        private System.Windows.Forms.CheckBox chkTimeItemVoiceRemind;
        private System.Windows.Forms.CheckBox chkPayShowRemarkList;
        private System.Windows.Forms.CheckBox chkOpenMqBQPrintVoice;
        private System.Windows.Forms.CheckBox chkIsShowUpdateQty;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage tabPage4;
        private DrasaRia.TControl.TButton btnAiSave;
        private System.Windows.Forms.CheckBox chkOpenIntel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox ckbAutoManual;
        private System.Windows.Forms.CheckBox chkOpenAiKeyBord;
        private System.Windows.Forms.CheckBox chkOpenAiAutomaticStudy;
        private System.Windows.Forms.GroupBox groupBox5;
        private DrasaRia.TControl.TButton btnAiFilePath;
        /// <summary>
        /// RadioButton has AutoCheck on by default, so checking one clears the others that share
        /// its parent container. rbHeightDiscern and rbDiscern act as one choice only if they are
        /// placed in the same container.
        /// </summary>
        private System.Windows.Forms.RadioButton rbHeightDiscern;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.RadioButton rbDiscern;
        private System.Windows.Forms.TextBox txtAiFilePath;
        private System.Windows.Forms.Label label62;
        /// <summary>
        /// Panel and FlowLayoutPanel fields only group other controls. Hiding one makes every child
        /// report Visible as false, whatever the child's own setting.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel palAiOther;
        /// <summary>
        /// With the default FlowDirection of LeftToRight and WrapContents of true, a
        /// FlowLayoutPanel places children in the order they were added to its Controls collection
        /// and wraps to a new row when a row is full. The add order is therefore the order the user
        /// sees.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpItemCate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkBaseNotReturned;
        private System.Windows.Forms.CheckBox chkFreshJoinShopWeight;
        private System.Windows.Forms.Label label37;
        private DrasaRia.TControl.ComboBoxEx cmbAiTriggerType;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TButton BtnTabPag3;
        private DrasaRia.TControl.TButton BtnTabPag1;
        private DrasaRia.TControl.TButton BtnTabPag6;
        private DrasaRia.TControl.TButton BtnTabPag2;
        private DrasaRia.TControl.TButton BtnTabPag4;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox chkIsOpenAutoHandover;
        private System.Windows.Forms.CheckBox chkOpenPettyCash;
        /// <summary>
        /// With AutoCheck on, the user cannot clear both rbHONo and rbHOYes by clicking. Code can
        /// still set both Checked values to false, so a reader should handle the case where neither
        /// is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rbHONo;
        private System.Windows.Forms.RadioButton rbHOYes;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label21;
        private DrasaRia.TControl.ComboBoxEx CbbCustPayType;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.CheckBox ckbCustQLocal;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.CheckBox cbUseUnPrice;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.CheckBox cbNoVNDiscout;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox chkBaseCustDepositBfree;
        private System.Windows.Forms.CheckBox chkCustSMSValid;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox chkBaseNoCodeProfit;
        private System.Windows.Forms.CheckBox chkSalesPriceIsLowCostPrice;
        private System.Windows.Forms.CheckBox chkNeStockAllowSales;
        private System.Windows.Forms.CheckBox chkBaosun;
        private System.Windows.Forms.CheckBox chkOutStock;
        private System.Windows.Forms.CheckBox chkInStock;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbCostType;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label48;
        private DrasaRia.TControl.TButton BtnTabPag5;
        private System.Windows.Forms.CheckBox chkGroupSalesCost;
        private DrasaRia.TControl.TButton btnTab5SaveBase;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkIsOpenDataTransfer;
        /// <summary>
        /// Whatever format txtTransferDatetime needs, a TextBox does not enforce it. Any parse of
        /// its Text can fail on user input, and date parsing follows the current culture's day and
        /// month order.
        /// </summary>
        private System.Windows.Forms.TextBox txtTransferDatetime;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox ckbIsTransPublicData;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.ComboBox cmbBaseIsPriceCustom;
        private DrasaRia.TControl.ComboBoxEx CmbAccurateQueryItem;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.CheckBox chkOpenSalesAmtNoCeiling;
        private System.Windows.Forms.CheckBox chkOpenReprintSalesdoc;
        private System.Windows.Forms.CheckBox chkHOAllowSuspend;
        private System.Windows.Forms.CheckBox ckbfreeLogin;
        private System.Windows.Forms.CheckBox chkChangeSystemTime;
        private System.Windows.Forms.Label lblTableSuspend;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.CheckBox chkTableSuspend;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.CheckBox cbCursorStay;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.CheckBox cbDelSalesItem;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox chkBaseIsReturnBookkeeping;
        private System.Windows.Forms.Label lblCustCkDgSales;
        private System.Windows.Forms.CheckBox chkCustCkDgSales;
        private System.Windows.Forms.Label lblQueryPriceFlag;
        private System.Windows.Forms.CheckBox ckbQuePriceFlag;
        private System.Windows.Forms.CheckBox ckbNdisAlChangePrice;
        private System.Windows.Forms.TextBox txtOverstepRemind;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox ckbReceiveData;
        private System.Windows.Forms.CheckBox ckbIsUploadSalesData;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.CheckBox chkserve;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.CheckBox chkisSendingStockTurnStock;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkCloseTopOrderItem;
        private System.Windows.Forms.CheckBox chkFreshItemJoinPrintPrepackaging;
        private DrasaRia.TControl.TButton btnJiaoZhun;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.CheckBox chkCloseAiStudy;
        /// <summary>
        /// UCTextBox is another DrasaRia.TControl type. TxtBaseNoCodeProfitRate, txtBaseCustVal and
        /// txtCustRechargeUpperlimit use it instead of the standard TextBox, so their members are
        /// those of that type.
        /// </summary>
        private DrasaRia.TControl.UCTextBox TxtBaseNoCodeProfitRate;
        private System.Windows.Forms.Label label29;
        private DrasaRia.TControl.ComboBoxEx cmbAiReturnItemQty;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox txtAiSimilarity;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.CheckBox ChkLocalYdPay;
        private System.Windows.Forms.CheckBox chkOpenCountItemFrame;
        private System.Windows.Forms.Label label91;
        private DrasaRia.TControl.UCTextBox txtBaseCustVal;
        private DrasaRia.TControl.ComboBoxEx CbbBaseNoVNDiscout;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.CheckBox chkShowCustPay;
        private System.Windows.Forms.Label lblCustPayTip;
        private System.Windows.Forms.TextBox TxtCustPayAmt;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtImgNumber;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.CheckBox chkCustreChargeactItemIsShowCode;
        private System.Windows.Forms.CheckBox chkOpenSalesPrintItemQty;
        private DrasaRia.TControl.ComboBoxEx cmdAiType;
        private System.Windows.Forms.Panel PanelCategory;
        private System.Windows.Forms.Panel PanelAiMid;
        private System.Windows.Forms.Panel PanelAiButtom;
        private System.Windows.Forms.CheckBox chkRegzJoinShop;
        private DrasaRia.TControl.UCTextBox txtCustRechargeUpperlimit;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox CkbAllowCancelAmtTips;
        private System.Windows.Forms.CheckBox chkBjZj;
        private DrasaRia.TControl.TButton btnDownSDK;
        private System.Windows.Forms.CheckBox ckbDisOrderPay;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.CheckBox chbticket;
        private System.Windows.Forms.CheckBox chkCloseWebSocketUpdateData;
        private System.Windows.Forms.CheckBox chkOpenAiRegzNoClear;
        private System.Windows.Forms.Label label59;
        private DrasaRia.TControl.ComboBoxEx ddlCustCodePrint;
        private DrasaRia.TControl.ComboBoxEx ddlCustVaguePrint;
        private DrasaRia.TControl.ComboBoxEx ddlCustNamePrint;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label lblRegzJoinShop;
        private System.Windows.Forms.TextBox txtIntelIp;
        private System.Windows.Forms.CheckBox chkOpenSaveAiUploadImg;
        private System.Windows.Forms.Label label24;
        private DrasaRia.TControl.ComboBoxEx cmbAiRequestTime;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private DrasaRia.TControl.ComboBoxEx cmbAIVideo;
        private System.Windows.Forms.CheckBox chkOpenAIVoice;
        private DrasaRia.TControl.ComboBoxEx cmbVoiceSex;
        private DrasaRia.TControl.ComboBoxEx cmbWinVoiceSelectType;
        private DrasaRia.TControl.ComboBoxEx cmbVoiceType;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox chkCloseScodeBVoice;
        private System.Windows.Forms.CheckBox chkOpenMainBtnVoice;
        private System.Windows.Forms.CheckBox chkTopMode;
        private System.Windows.Forms.Label lblASTopMode;
        /// <summary>
        /// TabPage fields run from tabPage1 to tabPage9 but are declared out of that order. The tab
        /// order the user sees comes from the order of pages in the TabControl's TabPages
        /// collection, not from these declarations.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox chkOpenNoShowTPrice;
        private DrasaRia.TControl.TButton btnCodeSave;
        private DrasaRia.TControl.TButton BtnTabPag7;
        private System.Windows.Forms.CheckBox chkNoWeightModifyDecQty;
        private System.Windows.Forms.Label label34;
        private DrasaRia.TControl.ComboBoxEx cmbWMPlayNum;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.CheckBox chkOpenSVCodeForm;
        private System.Windows.Forms.CheckBox chkOpenSVCodeVoice;
        private System.Windows.Forms.CheckBox chkOpenSVCodePrint;
        private DrasaRia.TControl.TButton BtnDownVoice;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.CheckBox chkAllowZeroItem;
        private System.Windows.Forms.CheckBox ckShowWxZfbPayCode;
        private System.Windows.Forms.CheckBox cbShowXJPayVoiceAmt;
        private System.Windows.Forms.CheckBox ckPlayTipVoice;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label lblVoiceTips;
        private DrasaRia.TControl.ComboBoxEx cmbinputDevices;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        /// <summary>
        /// NumericUpDown.Value is a decimal kept within Minimum and Maximum, which default to 0 and
        /// 100. Assigning a Value outside that range throws ArgumentOutOfRangeException, so a
        /// stored value of 150 must be clamped, or the range widened, before it is loaded.
        /// </summary>
        private System.Windows.Forms.NumericUpDown TxtPlayingTime;
        /// <summary>
        /// Reading Value into an int needs an explicit cast. Code can assign a fraction such as 2.5
        /// even when DecimalPlaces is 0, and (int) then truncates it to 2.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtPayPalyVoiceTime;
        private System.Windows.Forms.CheckBox chkOpenItemNoExist;
        private System.Windows.Forms.CheckBox chkOpenScanSuccessVoice;
        private System.Windows.Forms.TabPage tabPage9;
        private DrasaRia.TControl.TButton BtnTabPag9;
        private DrasaRia.TControl.TButton btnTab9SaveBase;
        /// <summary>
        /// With the default DropDownStyle of DropDown, the user can type text that matches no item.
        /// That leaves SelectedIndex at -1 while Text is non-empty, so Text and SelectedItem can
        /// disagree in cmbSelectWorkman and cmbSelectSalesman.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSelectWorkman;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.ComboBox cmbSelectSalesman;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox chkBaseBounsNegGp;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox chk_BaseCZCashierAsSalesman;
        private System.Windows.Forms.CheckBox chk_BaseCashierAsSalesman;
        /// <summary>
        /// These four check boxes are independent: unlike radio buttons, checking one does not
        /// clear the others, so any combination, including none checked, can be stored.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPsy;
        private System.Windows.Forms.CheckBox chkAdmin;
        private System.Windows.Forms.CheckBox chkSyy;
        private System.Windows.Forms.CheckBox chkDgy;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox ckbBatchMandatory;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.CheckBox ckbBatchOpenWin;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox chkRPrintOrderDReturnItem;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.CheckBox chkOpenOnlineReturn;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// txtBillDay and txtBillQty are plain text boxes. int.TryParse on " 7 " succeeds with 7,
        /// because the default integer style allows leading and trailing white space, while "7.0"
        /// fails.
        /// </summary>
        private System.Windows.Forms.TextBox txtBillDay;
        private System.Windows.Forms.TextBox txtBillQty;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// MatchLength follows the same NumericUpDown range rules. Its Increment defaults to 1, so
        /// the arrows step by one, and a typed value outside the range is clamped to Minimum or
        /// Maximum when the text is validated.
        /// </summary>
        private System.Windows.Forms.NumericUpDown MatchLength;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.CheckBox chkExcludePYCodeSelect;

        /// <summary>
        /// Builds the dialog's controls, then applies two visibility rules from global settings.
        /// Both rules run once, here, so a trade type or terminal type that changes while the
        /// dialog is open has no effect until the dialog is built again.
        /// </summary>
        public FrmBasicSettingUI()
        {
            InitializeComponent();
            // InitializeComponent must run first, because chkGroupSalesCost is only created there.
            // Setting Visible on it before that call would throw a NullReferenceException.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Cateen)
            {
                // Only the canteen trade type hides this option. Every other trade type keeps the
                // visibility set by the designer code, so this branch only ever hides the box and
                // never shows it.
                chkGroupSalesCost.Visible = false;
            }
            // This is an exact, case-sensitive string comparison. A lowercase value, or one with
            // surrounding spaces, counts as a different terminal type and hides the option. A null
            // POSType also just fails the test and does not throw.
            if(SysConfig.POSType == "T")
            {
                // Both branches set Visible explicitly, so the designer's default has no effect on
                // the final state. Only terminal type "T" shows the pinyin search exclusion
                // option.
                chkExcludePYCodeSelect.Visible = true;
            }
            else
            {
                // Hiding the check box does not reset its Checked state. Code that reads
                // chkExcludePYCodeSelect.Checked gets its stored value even on terminals where the
                // option is not shown.
                chkExcludePYCodeSelect.Visible = false;
            }
        }
    }
}
