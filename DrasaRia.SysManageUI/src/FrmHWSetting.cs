/*
 * Loads the hardware and print settings form: it reads POS values from the INI file with fixed
 * defaults, fills the combo boxes with their key/value lists, and then applies saved selections.
 * The Load handler calls SetKeyList before InitForm, and InitForm must run before the demagnetizer
 * model is applied, because SelectedValue only has something to match once a combo box has its
 * data source. The ticket field grid comes either from a JSON string stored in the INI file or
 * from a default list built from salesKeyStr. Some values are read from, and one is written into,
 * the shared SysConfig.GetInstance().SysINIData object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.CustManage;
using DrasaRia.ItemManage;
using DrasaRia.Pay;
using DrasaRia.Device;

namespace DrasaRia.SysManageUI
{
    public partial class FrmHWSetting : BaseForm
    {
        /// <summary>
        /// Demagnetizer settings fetched in Load; when null, the demagnetizer controls keep the
        /// defaults InitForm chose.
        /// </summary>
        private HardwareSettingMaster objHWMaster;
        private ResultMaster result;
        private string strkey = "YOUR_IC_KEY"; //读IC硬件加密密钥
        public HWSettingJosn lstKey { get; set; }
        public List<hwsetting> lstHWSetting { get; set; }
        /// <summary>
        /// SetKeyList assigns the same list object that it binds to dgvKey, so this property and
        /// the grid's data source are one instance, not a separate copy.
        /// </summary>
        public List<hwsetting> lstHWSettingCopy { get; set; }
        /// <summary>
        /// The comma-separated list of wholesale-ticket field names.
        /// </summary>
        string salesKeyStr = "销售日期,导购员,制单人,批发单号,付款方式,打印时间,客户名称,客户电话,客户地址,备注,页码";
        private int m_nFlag;
        private int m_nIdle;
        private int m_nStartFlag;
        private int m_nEndFlag;
        private int receivetype;
        /// <summary>
        /// Last serial and reply per scanner channel (0-99).
        /// </summary>
        private LastSerial[] psLastSerial = new LastSerial[100];

        /// <summary>
        /// Per-channel record stored in psLastSerial; because it is a struct, all 100 slots start
        /// zeroed with their byte arrays null until something assigns them.
        /// </summary>
        private struct LastSerial
        {
            public int nLaseSerial;
            public string sOPTime;
            public int nLaseQuerySerial;
            public byte[] SendData;
            public int returnlen;
            public byte[] QueryDatas;
            public int querylen;
            public byte packageType;
        }

        public FrmHWSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Styles the buttons, loads INI values into the text boxes, adjusts the tabs for a store
        /// with no system code, and then fills the rest of the form in a fixed order (SetKeyList,
        /// InitForm, demagnetizer model, then isShowStrOver and GetLedDataLoad).
        /// </summary>
        private void FrmHWSetting_Load(object sender, EventArgs e)
        {
            // The three test and save buttons get the same look: a stretched shared background
            // image and no flat border.
            this.btnSaveW.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSaveW.FlatAppearance.BorderSize = 0;
            this.btnSaveW.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            this.btnTestOpenBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnTestOpenBox.FlatAppearance.BorderSize = 0;
            this.btnTestOpenBox.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            this.btnTestCustScreen.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnTestCustScreen.FlatAppearance.BorderSize = 0;
            this.btnTestCustScreen.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;

            // A missing or empty value becomes "", and only the exact string "1" turns the
            // table-hand switch and its hotkey box on; any other value, including "true", leaves
            // both off.
            string strTableHand = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.SwitchTableHand.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.SwitchTableHand.ToString());
            if (strTableHand == "1")
            {
                chkTableHand.Checked = true;
                txtKey.Enabled = true;//启用快捷按键
            }
            else
            {
                chkTableHand.Checked = false;
                txtKey.Enabled = false;//禁用快捷按键
            }

            // Each margin read falls back to a literal default when the INI entry is empty (page
            // header 1.5, top, bottom and left 0.25); the text is shown as read, without numeric
            // checking.
            string pageHeaderHeight = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.PageHeaderHeight.ToString())) ? "1.5" : INIFile.GetInstance().IniReadValue("POS", INIType.PageHeaderHeight.ToString());
            txtPageHeaderHeight.Text = pageHeaderHeight;

            string topMargin = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.TopMargin.ToString())) ? "0.25" : INIFile.GetInstance().IniReadValue("POS", INIType.TopMargin.ToString());
            txtTopMargin.Text = topMargin;

            string bottomMargin = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.BottomMargin.ToString())) ? "0.25" : INIFile.GetInstance().IniReadValue("POS", INIType.BottomMargin.ToString());
            txtBottomMargin.Text = bottomMargin;

            string leftMargin = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.LeftMargin.ToString())) ? "0.25" : INIFile.GetInstance().IniReadValue("POS", INIType.LeftMargin.ToString());
            txtLeftMargin.Text = leftMargin;

            // The right margin defaults to 0.0, unlike the other margins, which default to 0.25.
            string rightMargin = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.RightMargin.ToString())) ? "0.0" : INIFile.GetInstance().IniReadValue("POS", INIType.RightMargin.ToString());
            txtRightMargin.Text = rightMargin;

            // Without a store system code, tabs 3 and 4 are hidden; tab 5 moves into tab 3's place
            // and tabs 6 and 7 shift to fixed points to close the gap. New wholesale printing is
            // also locked off, and "0" is written into the shared SysINIData, so other readers of
            // that object see it too.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                BtnTabPag3.Visible = false;
                BtnTabPag4.Visible = false;
                BtnTabPag5.Location = BtnTabPag3.Location;
                BtnTabPag6.Location = new Point(366, 10);
                BtnTabPag7.Location = new Point(469, 10);
                comIsOpenNewWholesalePrint.Enabled = false;
                comIsOpenNewWholesalePrint.SelectedValue = "0";
                SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint = "0";
            }
            // The box is checked only when YdPayOpenCash is exactly "1".
            chkYdOpenCash.Checked = (SysConfig.GetInstance().SysINIData.YdPayOpenCash=="1"?true:false);            
            chkCashBox.Checked = SysConfig.GetInstance().SysINIData.IsLinkCashBox;
            SetKeyList();
            InitForm();
            // This must come after InitForm: the saved type, port and baud rate are turned into
            // strings and matched against the keys of lists that InitForm bound.
            objHWMaster = HardwareSettingBLL.GetInstance().GetDemagnetizingSettingModel();
            if (objHWMaster != null)
            {
                cbxXcType.SelectedValue = objHWMaster.LinkXcControllerType.ToString();
                cbxXcPort.SelectedValue = objHWMaster.LinkXcPort.ToString();
                cbxXcBaudrate.SelectedValue = objHWMaster.LinkXcBaudrate.ToString();
                txtXcConnectTime.Text = objHWMaster.LinkXcConnectTime.ToString();
                // Both demagnetizer flags are stored as strings, and only "1" counts as on.
                chkIsOpenDegen.Checked = (objHWMaster.LinkXcIsOpenDemagnetizing == "1" ? true : false);
                ckbScanDegen.Checked = (objHWMaster.LinkXcScanDegen == "1" ? true : false);
            }
            isShowStrOver();
            GetLedDataLoad();
        }


        /// <summary>
        /// 初始化
        /// </summary>
        private void InitForm()
        {
            //IC卡相关绑定
            List<DictionaryEntry> lstICReadType = new List<DictionaryEntry>();
            // The string keys "0" to "2" are the values the combo box reports; the text is only
            // what the user sees.
            lstICReadType.Add(new DictionaryEntry("0", "关闭"));
            lstICReadType.Add(new DictionaryEntry("1", "读取卡ID"));
            lstICReadType.Add(new DictionaryEntry("2", "读取卡面号"));
            comICReadType.DataSource = lstICReadType;
            comICReadType.DisplayMember = "value";
            comICReadType.ValueMember = "key";

            List<DictionaryEntry> lstICEquipmentType = new List<DictionaryEntry>();
            lstICEquipmentType.Add(new DictionaryEntry("0", "明华澳汉RF读卡器"));
            lstICEquipmentType.Add(new DictionaryEntry("1", "AB-203Z-S"));
            lstICEquipmentType.Add(new DictionaryEntry("2", "AB-MF-8S"));
            comICEquipmentType.DataSource = lstICEquipmentType;
            comICEquipmentType.DisplayMember = "value";
            comICEquipmentType.ValueMember = "key";

            // Keys are zero-based while the displayed numbers are one-based: key "0" shows "1" and
            // key "14" shows "15", for 15 entries in all.
            List<DictionaryEntry> lstSec = new List<DictionaryEntry>();
            lstSec.Add(new DictionaryEntry("0", "1"));
            lstSec.Add(new DictionaryEntry("1", "2"));
            lstSec.Add(new DictionaryEntry("2", "3"));
            lstSec.Add(new DictionaryEntry("3", "4"));
            lstSec.Add(new DictionaryEntry("4", "5"));
            lstSec.Add(new DictionaryEntry("5", "6"));
            lstSec.Add(new DictionaryEntry("6", "7"));
            lstSec.Add(new DictionaryEntry("7", "8"));
            lstSec.Add(new DictionaryEntry("8", "9"));
            lstSec.Add(new DictionaryEntry("9", "10"));
            lstSec.Add(new DictionaryEntry("10", "11"));
            lstSec.Add(new DictionaryEntry("11", "12"));
            lstSec.Add(new DictionaryEntry("12", "13"));
            lstSec.Add(new DictionaryEntry("13", "14"));
            lstSec.Add(new DictionaryEntry("14", "15"));
            comICSec.DataSource = lstSec;
            comICSec.DisplayMember = "value";
            comICSec.ValueMember = "key";
            List<DictionaryEntry> lstPass = new List<DictionaryEntry>();
            // "1" (encrypted) is added first, so it is the initial selection after binding.
            lstPass.Add(new DictionaryEntry("1", "加密"));
            lstPass.Add(new DictionaryEntry("0", "不加密"));
            cmbIsICPass.DataSource = lstPass;
            cmbIsICPass.DisplayMember = "value";
            cmbIsICPass.ValueMember = "key";
            // Each InitForm run puts this fixed default into the sector password box.
            txtICSecPass.Text = "ffffffffffff";

            // The IC port list uses position-based keys: "0" is USB, and each detected port gets
            // its index plus one. With COM1 and COM3 present, COM1 has key "1" and COM3 has key
            // "2", so a stored key points to a different port if the enumeration changes.
            string[] comNames = System.IO.Ports.SerialPort.GetPortNames();
            List<DictionaryEntry> lstpor = new List<DictionaryEntry>();
            lstpor.Add(new DictionaryEntry("0", "USB"));
            // With no serial ports, the list holds only the USB entry.
            if (comNames != null && comNames.Length > 0)
            {
                for (int i = 0; i < comNames.Length; i++)
                {
                    lstpor.Add(new DictionaryEntry((i + 1).ToString(), comNames[i]));
                }
            }
            comICPort.DataSource = lstpor;
            comICPort.DisplayMember = "value";
            comICPort.ValueMember = "key";

            // Baud keys "0" to "4" go from 115200 down to 9600, so the key is a position in this
            // list, not the rate itself.
            List<DictionaryEntry> lstbaud = new List<DictionaryEntry>();
            lstbaud.Add(new DictionaryEntry("0", "115200"));
            lstbaud.Add(new DictionaryEntry("1", "57600"));
            lstbaud.Add(new DictionaryEntry("2", "38400"));
            lstbaud.Add(new DictionaryEntry("3", "19200"));
            lstbaud.Add(new DictionaryEntry("4", "9600"));
            comICBaud.DataSource = lstbaud;
            comICBaud.DisplayMember = "value";
            comICBaud.ValueMember = "key";

            //绑定消磁器的串口号
            List<DictionaryEntry> lstCSType = new List<DictionaryEntry>();
            // Only one demagnetizer controller type is offered.
            lstCSType.Add(new DictionaryEntry("LCUS-1", "LCUS-1"));
            cbxXcType.DataSource = lstCSType;
            cbxXcType.DisplayMember = "value";
            cbxXcType.ValueMember = "key";

            List<DictionaryEntry> lstCSPort = new List<DictionaryEntry>();
            // For the demagnetizer the key is the port name itself, with an empty key for "no
            // port". Index 0 is chosen here, and Load replaces it when a saved model exists.
            lstCSPort.Add(new DictionaryEntry("", "无"));
            string[] names = System.IO.Ports.SerialPort.GetPortNames();
            foreach (var item in names)
            {
                lstCSPort.Add(new DictionaryEntry(item, item));
            }
            cbxXcPort.DataSource = lstCSPort;
            cbxXcPort.DisplayMember = "value";
            cbxXcPort.ValueMember = "key";
            cbxXcPort.SelectedIndex = 0;

            List<DictionaryEntry> lstCSBaudrate = new List<DictionaryEntry>();
            // Only 9600 is offered, so a saved demagnetizer baud of any other value has no
            // matching key.
            lstCSBaudrate.Add(new DictionaryEntry("9600", "9600"));

            cbxXcBaudrate.DataSource = lstCSBaudrate;
            cbxXcBaudrate.DisplayMember = "value";
            cbxXcBaudrate.ValueMember = "key";

            #region 加载客显

            // The customer display port list follows the same pattern: an empty "none" entry
            // first, then one entry per detected port name, with index 0 chosen.
            List<DictionaryEntry> lstCustScreenPort = new List<DictionaryEntry>();
            lstCustScreenPort.Add(new DictionaryEntry("", "无"));
            string[] cs = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string name in cs)
            {
                lstCustScreenPort.Add(new DictionaryEntry(name, name));
            }
            cmbInventoryComPort.DataSource = lstCustScreenPort;
            cmbInventoryComPort.DisplayMember = "value";
            cmbInventoryComPort.ValueMember = "key";
            cmbInventoryComPort.SelectedIndex = 0;
            #endregion

            // Any IcSoundBees value other than "0" turns the beep switch on.
            SwSoundBees.Checked = SysConfig.GetInstance().SysINIData.IcSoundBees.Equals("0") ? false : true;
            uclOpenReadCard.Checked = SysConfig.GetInstance().SysINIData.OpenReadCard;

            OpenIdentity.Checked = SysConfig.GetInstance().SysINIData.OpenIdentity;

            // Identity reader ports are keyed by port name; the USB entry with key "0" is inserted
            // at the front after enumeration, so it is always first.
            List<DictionaryEntry> identityComNames = new List<DictionaryEntry>();
            foreach (string item in System.IO.Ports.SerialPort.GetPortNames())
            {
                identityComNames.Add(new DictionaryEntry { Key = item, Value = item });
            }
            CbbIdentityCom.DisplayMember = "value";
            CbbIdentityCom.ValueMember = "key";
            identityComNames.Insert(0, new DictionaryEntry { Key = "0", Value = "USB" });
            CbbIdentityCom.DataSource = identityComNames;
            // The selection is taken from the saved IdentityCom and IdentityBaud values, which
            // must equal a port name, "0", "115200" or "9600" to match an entry.
            CbbIdentityCom.SelectedValue = SysConfig.GetInstance().SysINIData.IdentityCom;
            List<DictionaryEntry> dic = new List<DictionaryEntry>();
            dic.Add(new DictionaryEntry { Key = "115200", Value = "115200" });
            dic.Add(new DictionaryEntry { Key = "9600", Value = "9600" });
            CbbIdentityBaud.DataSource = dic;
            CbbIdentityBaud.DisplayMember = "value";
            CbbIdentityBaud.ValueMember = "key";
            CbbIdentityBaud.SelectedValue = SysConfig.GetInstance().SysINIData.IdentityBaud;
            // The identity port and baud boxes can be edited only while identity reading is on.
            CbbIdentityCom.Enabled = SysConfig.GetInstance().SysINIData.OpenIdentity;
           CbbIdentityBaud.Enabled = SysConfig.GetInstance().SysINIData.OpenIdentity;

        }

        /// <summary>
        /// Fills txtKey and dgvKey either from the HWSettingStr JSON stored in the INI file or,
        /// when that value is empty, from a default template and the field names in salesKeyStr.
        /// </summary>
        private void SetKeyList()
        {
            string strHWSettingJsonStr = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.HWSettingStr.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.HWSettingStr.ToString());
            //如果json里边有值就读出来json  解析为实体lis
            if (!string.IsNullOrEmpty(strHWSettingJsonStr))
            {
                JsonFile<HWSettingJosn> hwmodel = new JsonFile<HWSettingJosn>();
                // If parsing yields null, neither the text box nor the grid is set. If only lisKey
                // is null, the template text is set but the grid is left unbound and
                // lstHWSettingCopy is not assigned.
                HWSettingJosn his = hwmodel.GetInstanceByStr(strHWSettingJsonStr);
                if (his != null)
                {
                    txtKey.Text = his.keyStr;
                }
                if (his != null && his.lisKey != null)
                {
                    dgvKey.DataSource = his.lisKey;
                    lstHWSettingCopy = his.lisKey;
                    dgvKey.RowTemplate.Height = 35;
                }
            }
            else {
                //把默认的销售单 的键盘展示列表展示出来  放到list中 绑定数据展示
                txtKey.Text= "销售日期:#{销售日期}  导购员:#{导购员}    制单人:#{制单人}\r\n\r\n批发单号:#{批发单号}付款方式:#{付款方式}打印时间:#{打印时间}";
             
                // salesKeyStr splits into 11 names, which get ids "1" to "11" in order.
                string[] keystrs = salesKeyStr.Split(',');
                 List<hwsetting> lisKeytemp = new List<hwsetting>();
                for (int i = 0; i < keystrs.Length; i++)
                {
                    hwsetting hwtemp = new hwsetting();
                    hwtemp.id = (i + 1).ToString();
                    hwtemp.keyVal = keystrs[i];
                    // Default widths: sales date and wholesale number 30, salesperson and payment
                    // method 20, every other field 0.
                    if (hwtemp.keyVal == "销售日期")
                    {
                        hwtemp.keyLen = 30;
                    }
                    else if (hwtemp.keyVal == "导购员")
                    {
                        hwtemp.keyLen = 20;
                    }
                    else if (hwtemp.keyVal == "批发单号")
                    {
                        hwtemp.keyLen = 30;
                    }
                    else if (hwtemp.keyVal == "付款方式")
                    {
                        hwtemp.keyLen = 20;
                    }
                    else
                    {
                        hwtemp.keyLen = 0;
                    }
                    lisKeytemp.Add(hwtemp);

                }
                // The default list is both shown in the grid and kept in lstHWSettingCopy, as on
                // the JSON path.
                dgvKey.DataSource = lisKeytemp;
                lstHWSettingCopy = lisKeytemp;
                dgvKey.RowTemplate.Height = 35;

            }
        }
    }
}
