/*
 * Sets up the window that registers barcode scales and their download settings. The constructor
 * prepares the grid, tooltips and log folder, then wires the Load and Shown events. Load fills
 * every option box with key/value pairs. It then restores saved choices from the INI file,
 * SysConfig and the hardware-setting model returned by HardwareSettingBLL, and finally loads the
 * category and vendor lists used for clearing scale parameters. Change handlers are detached while
 * Load writes values and reattached afterwards, so they only react to user edits. objHWMaster,
 * DownSpecialPrice and RatioData hold the loaded settings for the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using System.IO;
using System.Security.Cryptography;
using DrasaRia.Sockets;
using System.Collections;
using System.Runtime.InteropServices;
using static DrasaRia.Common.CommonClone;
using DrasaRia.API;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 登记条码称UI
    /// </summary>
    public partial class FrmBarCodeList : BaseForm
    {

        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// Scale-related working state: the init flag, PLU and hot-key lists, the SDK library
        /// paths, the scale IP list and the selection lists are kept on the form instance, so every
        /// handler of this window sees the same values.
        /// </summary>
        bool aclasIsInit;
        List<PLU> abPlus;
        List<ABHotKey> abKeys;
        string strAclasSourceLibFileName = Application.StartupPath + @"\ComDll\Aclas\AclasSDK.dll";
        string strAclasDestLibFileName = Application.StartupPath + @"\AclasSDK.dll";
        List<BarList> BarIps = new List<BarList>();
        /// <summary>
        /// Unlike the StartupPath-based paths, these relative folders resolve against the process's
        /// current directory.
        /// </summary>
        string strNewTldDllPath = @"ComDll/NewTld/";
        string strOldTldDllPath = @"ComDll/OldTld/";
        HardwareSettingMaster objHWMaster;
        /// <summary>
        /// Holds the hardware-setting model read in Load; it stays null when no model is saved, and
        /// every use below checks for that.
        /// </summary>
        List<BarCodeSetData> SelectBarCodeList;
        bool bCkbAll;
        TextBox currentBox;
        bool isSave;

        private DictionaryEntry currentBarCodeEntry { get; set; }

        /// <summary>
        /// The constructor creates its log folder from BarCodeScale.GetInstance().DicDownLog, not
        /// from this property.
        /// </summary>
        private string DicDownLog { get; set; } = Application.StartupPath + @"\BarCode\DownLog";
        string strDicBarCode = Application.StartupPath + @"\BarCode";
        string strBarCodeFileName = Application.StartupPath + @"\BarCode\BarCode.txt";

        /// <summary>
        /// 价格倍数
        /// </summary>
        private decimal RatioData { get; set; } = 1.00m;


        //条码称商品的下载方式
        /// <summary>
        /// 是否下载条码称商品的特价
        /// </summary>
        private string DownSpecialPrice { get; set; } = "0";

        /// <summary>
        /// 是否下载条码称的特价
        /// </summary>
        private bool IsBarCodeSpecialPrice
        {
            // Only a case-insensitive "1" yields true; null, empty, "0" and any other text all
            // yield false.
            get
            {
                bool rbo = false;
                if (string.IsNullOrEmpty(DownSpecialPrice) || string.Compare(DownSpecialPrice, "0", true) == 0)
                {
                    rbo = false;
                }
                if (string.Compare(DownSpecialPrice, "1", true) == 0)
                {
                    rbo = true;
                }
                return rbo;
            }
        }

        /// <summary>
        /// Reset to false by the constructor.
        /// </summary>
        bool IsUpdatePrice;

        //是否全选的PLU
        private bool IsSelectAllPLU { get; set; }

        #region 1. 窗体的加载
        /// <summary>
        /// 窗体Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBarCodeList_Load(object sender, EventArgs e)
        {
            //条码规则的下拉框
            List<DictionaryEntry> barCodeSetEntry = new List<DictionaryEntry>
            {
                new DictionaryEntry("FFWWWWWEEEEEC", "0: 金额(13位)_FFWWWWWEEEEEC"),
                new DictionaryEntry("FFWWWWWNNNNNC", "1: 数量(13位)_FFWWWWWNNNNNC"),
                new DictionaryEntry("FFWWWWWNNNNNEEEEEC", "2: 数量+金额(18位)_FFWWWWWNNNNNEEEEEC")
            };
            // The 18-digit amount-plus-quantity rule is offered only when the store system code is
            // present, so a store without it sees three rules.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                barCodeSetEntry.Add(new DictionaryEntry("FFWWWWWEEEEENNNNNC", "3: 金额+数量(18位)_FFWWWWWEEEEENNNNNC"));
            }
            // The handler is detached before binding so that setting DataSource and SelectedIndex
            // does not run it; it is reattached at the end of Load, after the saved rule has been
            // applied.
            comboBoxBarcodeSet.SelectedIndexChanged -= new EventHandler(comboBoxBarcodeSetSelectedIndexChanged);
            comboBoxBarcodeSet.DataSource = barCodeSetEntry;
            comboBoxBarcodeSet.DisplayMember = "value";
            comboBoxBarcodeSet.ValueMember = "key";
            // Index 0 is the 13-digit amount rule, used as the default when no saved model exists.
            comboBoxBarcodeSet.SelectedIndex = 0;

            //秤品牌的下拉框
            List<DictionaryEntry> cmbBrand_Entry = new List<DictionaryEntry>
            {
                new DictionaryEntry("", "全部"),
                new DictionaryEntry("0", "大华"),
                new DictionaryEntry("1", "顶尖"),
                new DictionaryEntry("3", "托利多")
            };
            cmbBrand.DataSource = cmbBrand_Entry;
            cmbBrand.DisplayMember = "value";
            cmbBrand.ValueMember = "key";
            cmbBrand.SelectedIndex = 0;

            //条码称重量小数位数
            List<DictionaryEntry> comElecZL_Dictionary = new List<DictionaryEntry>();
            // The key is the divisor for the weight and the text is the number of decimals, e.g.
            // key "100" shows 2 decimals.
            comElecZL_Dictionary.Add(new DictionaryEntry("10", "1"));     //精确到0.1KG
            comElecZL_Dictionary.Add(new DictionaryEntry("100", "2"));      //精确到0.01KG
            comElecZL_Dictionary.Add(new DictionaryEntry("1000", "3"));      //精确到0.001KG
            comElecZL.DataSource = comElecZL_Dictionary;
            comElecZL.DisplayMember = "value";
            comElecZL.ValueMember = "key";
            // Index 1 selects key "100", two weight decimals.
            comElecZL.SelectedIndex = 1;

            // A deep copy gives this box its own list; boxes bound to the same list instance share
            // one currency position and would change selection together.
            List<DictionaryEntry> comElecZL_DictionarySingle = DrasaRia.Common.CommonClone.ObjClone<List<DictionaryEntry>>.DeepClone(comElecZL_Dictionary);
            DictionaryEntry dicEntry = new DictionaryEntry("1", "0");      //精确到整数KG
            comElecZL_DictionarySingle.Insert(0, dicEntry);

            comSElecZL.DataSource = comElecZL_DictionarySingle;
            comSElecZL.DisplayMember = "value";
            comSElecZL.ValueMember = "key";
            // After the insert the list is "1","10","100","1000", so index 2 also selects "100".
            comSElecZL.SelectedIndex = 2;

            //条码称金额小数位数
            List<DictionaryEntry> comElecJE_Dictionary = new List<DictionaryEntry>();
            comElecJE_Dictionary.Add(new DictionaryEntry("1", "0"));     //精确到元
            comElecJE_Dictionary.Add(new DictionaryEntry("10", "1"));      //精确到0.1元
            comElecJE_Dictionary.Add(new DictionaryEntry("100", "2"));      //精确到0.01元
            comElecJE_Dictionary.Add(new DictionaryEntry("1000", "3"));     //精确到0.001元
            comElecJE.SelectedIndexChanged -= new EventHandler(comElecJESelectedIndexChanged);
            comElecJE.DataSource = comElecJE_Dictionary;
            comElecJE.DisplayMember = "value";
            comElecJE.ValueMember = "key";
            // Index 2 selects key "100" (two amount decimals); the second box below defaults to
            // index 1, key "10".
            comElecJE.SelectedIndex = 2;

            List<DictionaryEntry> comSElecJE_Dictionary = DrasaRia.Common.CommonClone.ObjClone<List<DictionaryEntry>>.DeepClone(comElecJE_Dictionary);
            comSElecJE.DataSource = comSElecJE_Dictionary;
            comSElecJE.DisplayMember = "value";
            comSElecJE.ValueMember = "key";
            comSElecJE.SelectedIndex = 1;

            //金额和数量与商品的计算方式
            cbbBarCalc.SelectedValueChanged -= new EventHandler(CbbBarCalcSelectedValueChanged);
            List<DictionaryEntry> cbbBarCalc_List = new List<DictionaryEntry>();
            cbbBarCalc_List.Add(new DictionaryEntry("0", "按电脑价格计算"));
            cbbBarCalc_List.Add(new DictionaryEntry("1", "按条码秤金额计算"));
            cbbBarCalc.DataSource = cbbBarCalc_List;
            cbbBarCalc.DisplayMember = "value";
            cbbBarCalc.ValueMember = "key";
            // Default is the scale-amount mode, though the saved rule may change it further down.
            cbbBarCalc.SelectedIndex = 1;

            //商品计算方式下拉框
            List<DictionaryEntry> comLinkElecPrcRound_List = new List<DictionaryEntry>();
            comLinkElecPrcRound_List.Add(new DictionaryEntry("0", "条码称商品单价 四舍五入至元"));
            comLinkElecPrcRound_List.Add(new DictionaryEntry("1", "条码称商品单价 四舍五入至角"));
            comLinkElecPrcRound_List.Add(new DictionaryEntry("2", "条码称商品单价 四舍五入至分"));
            comLinkElecPrcRound.DataSource = comLinkElecPrcRound_List;
            comLinkElecPrcRound.DisplayMember = "value";
            comLinkElecPrcRound.ValueMember = "key";
            comLinkElecPrcRound.SelectedIndex = 2;

            //金额系数的下拉框
            List<DictionaryEntry> cmbElecJeMult_List = new List<DictionaryEntry>();
            cmbElecJeMult_List.Add(new DictionaryEntry("1", "金额默认"));
            cmbElecJeMult_List.Add(new DictionaryEntry("10", "金额舍去元"));
            cmbElecJeMult.DataSource = cmbElecJeMult_List;
            cmbElecJeMult.DisplayMember = "value";
            cmbElecJeMult.ValueMember = "key";
            // Key "1" keeps the amount as is and key "10" applies the factor of ten; this box is
            // shown only under the conditions checked below.
            cmbElecJeMult.SelectedIndex = 0;

            //新老秤体
            List<DictionaryEntry> CbbAbBarCodePort_List = new List<DictionaryEntry>();
            CbbAbBarCodePort_List.Add(new DictionaryEntry("4001", "新秤体"));
            CbbAbBarCodePort_List.Add(new DictionaryEntry("6000", "老秤体"));
            CbbAbBarCodePort.DataSource = CbbAbBarCodePort_List;
            CbbAbBarCodePort.DisplayMember = "value";
            CbbAbBarCodePort.ValueMember = "key";
            CbbAbBarCodePort.SelectedIndex = 0;
            string port = INIFile.GetInstance().IniReadValue("POS", INIType.AbBarCodePort.ToString());
            // With no saved port the new scale body value "4001" is used; a non-numeric stored
            // value makes Int32.Parse throw.
            port = string.IsNullOrEmpty(port) ? "4001" : port;
            CbbAbBarCodePort.SelectedValue = port;
            // The chosen port is also written to the static socket handler field, so it applies
            // beyond this form.
            DrasaRia.Common.SocketDataHandler.port = Int32.Parse(port);

            //下载电子条码的标识
            string stritemDownElecPrefixItem = SysConfig.GetInstance().SysINIData.DownElecPrefixItem;
            chkDownElecPrefixItem.Checked = (stritemDownElecPrefixItem == "1") ? true : false;
            //是否将商品供应商编号下载到条码称
            cbDownStoreNo.Checked = SysConfig.GetInstance().SysINIData.IsDownStoreNo;

            //是否自动下秤
            UcAutoDown.CheckedChanged -= UcAutoDownCheckedChanged;
            // Checked is set with its handler detached, so loading the saved flag does not count
            // as a user change.
            UcAutoDown.Checked = SysConfig.GetInstance().SysINIData.IsAutoDownScale;
            UcAutoDown.CheckedChanged += UcAutoDownCheckedChanged;

            //价格是否倍数传输到条码秤
            RatioData = SysConfig.GetInstance().SysINIData.RatioPrice;
            txtPriceTans.TextChanged -= txtPriceTans_TextChanged;
            // The saved price multiplier is shown without firing TextChanged; the tooltip
            // describes the scale price as current price times this factor.
            txtPriceTans.Text = RatioData.ToString();
            txtPriceTans.TextChanged += txtPriceTans_TextChanged;

            string currentValue = INIFile.GetInstance().IniReadValue("POS", INIType.CurrentBarCode.ToString());
            if (string.IsNullOrEmpty(currentValue))
            {
                // The stored value is split on a full-width colon, so it needs the form
                // "key：text"; without that separator rule[1] is out of range.
                currentValue = "0" + "：" + "大华条码秤";
            }
            string[] rule = currentValue.Split('：');
            currentBarCodeEntry = new DictionaryEntry() { Key = rule[0], Value = rule[1] };


            //电子条码标签
            var cdLabelValue = INIFile.GetInstance().IniReadValue("POS", INIType.CurrentDownLabelNum.ToString());
            // An empty value means label 0; the tooltip allows 0 to 32.
            cbLabel.Value = string.IsNullOrEmpty(cdLabelValue) ? 0 : int.Parse(cdLabelValue);

            //商品价格修改按钮
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                this.dgvBarCodeList.Columns["UpdatePrice"].Visible = false;
            }
            else
            {
                this.dgvBarCodeList.Columns["UpdatePrice"].Visible = true;
            }

            // Temporary price raising is offered only when a store system code exists and the
            // store version is not Front; otherwise the option is hidden and switched off in
            // SysConfig too.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.Front)
            {
                chkUpPrice.Visible = true;
                label23.Visible = true;
                chkUpPrice.Checked = SysConfig.GetInstance().OpenTemporaryUpPrice;
            }
            else
            {
                chkUpPrice.Visible = false;
                chkUpPrice.Checked = false;
                label23.Visible = false;
                SysConfig.GetInstance().OpenTemporaryUpPrice = false;
            }

            // This default prefix is replaced by the saved model's prefix when a model exists.
            txtElecPrefixItem.Text = SysConfig.ElecPrefixItem;

            objHWMaster = HardwareSettingBLL.GetInstance().GetElecSettingModel();
            if (objHWMaster != null)
            {
                comboBoxBarcodeSet.SelectedValue = objHWMaster.LinkElecBarRule;
                txtElecPrefixItem.Text = objHWMaster.LinkElecPrefixItem;
                // The model stores numbers while the combo keys are strings, hence ToString before
                // matching SelectedValue.
                comElecJE.SelectedValue = objHWMaster.LinkElecJEPlace.ToString();
                comElecZL.SelectedValue = objHWMaster.LinkElecZLPlace.ToString();
                comSElecJE.SelectedValue = objHWMaster.LinkElecJEPlaceS.ToString();
                comSElecZL.SelectedValue = objHWMaster.LinkElecZLPlaceS.ToString();
                chbLinkElecNsPrice.Checked = (objHWMaster.LinkElecNsPrice == "1") ? true : false;
                comLinkElecPrcRound.SelectedValue = objHWMaster.LinkElecPrcRound.ToString();
                cbLinkUseBarCodeAmt.Checked = objHWMaster.IsUseBarAmt;

                // DownSpecialPrice must be set before IsBarCodeSpecialPrice is read, since the
                // property derives from it.
                DownSpecialPrice = objHWMaster.LinkDownSpecialPrice;
                chkDownSpecialPrice.CheckedChanged -= PromotionPriceCheckedChanged;
                chkDownSpecialPrice.Checked = IsBarCodeSpecialPrice;
                chkDownSpecialPrice.CheckedChanged += PromotionPriceCheckedChanged;
                cbLinkUsePcsDecimal.Checked = objHWMaster.UsePcsDecimal;

                BarCalcStyle(objHWMaster);
            }

            //接受条码秤商品价格系数且仅条码输入时开启
            cmbElecJeMult.Visible = false;
            // Without a saved model the defaults chosen above are kept.
            if (objHWMaster != null && objHWMaster.LinkElecJEPlace == 1)
            {
                // LinkElecJEPlace 1 is the key for zero amount decimals, the only case where the
                // multiplier box appears.
                cmbElecJeMult.Visible = true;
            }

            // 条码称秤金额天的计算
            cbbBarCalc.Enabled = false;


            // The two 13-digit rules carry only one of amount or quantity, so the multiplier is
            // hidden and reset to "1", calculation falls back to computer price, and the discount
            // setting is forced to "0" both on the model and in SysConfig.
            if (objHWMaster != null && (objHWMaster.LinkElecBarRule.Equals("FFWWWWWNNNNNC") ||
                objHWMaster.LinkElecBarRule.Equals("FFWWWWWEEEEEC")))
            {
                this.cmbElecJeMult.Visible = false;
                this.cmbElecJeMult.SelectedIndex = 0;
                cbbBarCalc.SelectedIndex = 0;
                objHWMaster.LinkElecDiscount = "0";
                SysConfig.LinkElecDiscount = objHWMaster.LinkElecDiscount;
                PicBar.BackgroundImage = Properties.Resources._13位;
            }
            else if (objHWMaster != null)
            {
                // The 18-digit rules restore the saved multiplier even when the box was hidden
                // above.
                cmbElecJeMult.SelectedValue = objHWMaster.LinkElecJeMult.ToString();
                PicBar.BackgroundImage = Properties.Resources._18位;
            }

            // Reattaching here means every assignment made during Load is ignored by these
            // handlers.
            cbbBarCalc.SelectedValueChanged += new EventHandler(CbbBarCalcSelectedValueChanged);
            comElecJE.SelectedIndexChanged += new EventHandler(comElecJESelectedIndexChanged);
            comboBoxBarcodeSet.SelectedIndexChanged += new EventHandler(comboBoxBarcodeSetSelectedIndexChanged);


            //水天称参数清零的分类复选框
            List<CategoryMaster> cateNames = CategoryBLL.getInstance().GetTakeWeightCates(string.Empty, null);
            // "QBFL" is inserted first as the entry that stands for all categories.
            var m = new CategoryMaster();
            m.Id = "QBFL";
            m.CateName = "全部分类";
            cateNames.Insert(0, m);
            ucComCheckBoxList1.DataSource = cateNames;
            ucComCheckBoxList1.ValueMember = "ID";
            ucComCheckBoxList1.DisplayMember = "CateName";

            //水天称参数清零的供应商复选框
            List<VendorMaster> vendorlist = VendorBLL.getInstance().GetVendorZlList(" and i.MeasureFlag in ('Z','S') and i.Status = 0 ", null);
            // An empty Id at index 0 stands for all vendors and is selected by default.
            var nulVendor = new VendorMaster();
            nulVendor.Id = "";
            nulVendor.VendorName = "全部供应商";
            vendorlist.Insert(0, nulVendor);
            this.cbxVendor.ValueMember = "Id";
            this.cbxVendor.DisplayMember = "VendorName";
            this.cbxVendor.DataSource = vendorlist;
            this.cbxVendor.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public FrmBarCodeList()
        {
            InitializeComponent();
            // The download log folder is created up front, so later writes into it find the folder
            // present.
            if (!Directory.Exists(BarCodeScale.GetInstance().DicDownLog))
            {
                Directory.CreateDirectory(BarCodeScale.GetInstance().DicDownLog);
            }
            // The form opens on the second tab, index 1.
            tbBarcode.SelectTab(1);
            // Only the columns built in the designer are shown; properties of bound rows add no
            // columns, which keeps names such as "UpdatePrice" stable for Load.
            dgvBarCodeList.AutoGenerateColumns = false;
            txtSeach.SetWatermark("商品条码/名称");
            txtPriceTans.SetWatermark("价格系数");
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(txtPriceTans, "条码秤价格=当前商品价格*系数");
            ToolTip toolTip2 = new ToolTip();
            toolTip2.IsBalloon = true;
            toolTip2.SetToolTip(cbLabel, "标签编号默认0，可以选0-32");
            // Each page of the pager holds up to 5000 rows.
            pagerControl1.PageSize = 5000;
            this.Load += new EventHandler(FrmBarCodeList_Load);

            this.Shown += new EventHandler(FrmBarCodeList_Shown);

            IsUpdatePrice = false;
        }
    }
}
