/*
 * Runs the electronic-scale step of the setup guide. On load it fills the brand, port, baud-rate,
 * upload-mode, unit and decimals lists, then LoadData reads the stored scale settings into them.
 * The toggle picture flips isElecThis and enables or disables the inputs. Changing brand locks or
 * presets dependent fields and may copy a scale DLL. Complete runs SaveElec, which writes the
 * inputs back into the same objHWMaster that LoadData fetched, so loading must have succeeded
 * before a save can work. Skip and Complete open FrmLogin, Previous picks the screen or hardware
 * step by monitor count, and each navigation hides this form rather than closing it.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 引导页
    /// </summary>
    public partial class FrmGuideElec : BaseForm
    {
        /// <summary>
        /// Scale-enabled flag as loaded from storage; it is set only in LoadData.
        /// </summary>
        bool isElec = false;
        /// <summary>
        /// Current on/off state of the toggle. SaveElec stores this value, so it differs from
        /// isElec once the user clicks chkElec.
        /// </summary>
        bool isElecThis = false;
        /// <summary>
        /// Monitors captured once in the constructor; more than one sends Previous to the screen
        /// step.
        /// </summary>
        private Screen[] sc = null;
        /// <summary>
        /// Settings object fetched by LoadData and changed in place by SaveElec; it stays null if
        /// the fetch returned nothing or threw.
        /// </summary>
        SysManage.Entity.HardwareSettingMaster objHWMaster = null;
        public FrmGuideElec()
        {
            InitializeComponent();

            // SaveElec writes QtyNumber and DisplayUnit into these two shared config objects, so
            // they are created here when absent.
            if (SysConfig.GetInstance().G_BaseParamConfig == null)
                SysConfig.GetInstance().G_BaseParamConfig = new SysManage.Entity.BaseParamMaster();
            if (SysConfig.GetInstance().G_hardwareConfig == null)
                SysConfig.GetInstance().G_hardwareConfig = new SysManage.Entity.HardwareSettingMaster();
            if (sc == null)
                sc = Screen.AllScreens;

        }

        /// <summary>
        /// With two or more monitors the previous step is FrmGuideScreen, otherwise FrmGuideHard.
        /// The new form is shown before this one is hidden, and this form is not disposed.
        /// </summary>
        private void btnPreviousStep_Click(object sender, EventArgs e)
        {
            //上一步
            if (sc != null && sc.Length > 1)
            {
                FrmGuideScreen frmGuideScreen = new FrmGuideScreen();
                frmGuideScreen.StartPosition = FormStartPosition.CenterScreen;
                frmGuideScreen.Show();
                this.Hide();
            }
            else
            {
                FrmGuideHard frmGuideHard = new FrmGuideHard();
                frmGuideHard.StartPosition = FormStartPosition.CenterScreen;
                frmGuideHard.Show();
                this.Hide();
            }
        }

        /// <summary>
        /// Same routing as btnPreviousStep_Click, so the label and the panel around the icon
        /// respond as well.
        /// </summary>
        private void lblPreviousStep_Click(object sender, EventArgs e)
        {
            //上一步
            if (sc != null && sc.Length > 1)
            {
                FrmGuideScreen frmGuideScreen = new FrmGuideScreen();
                frmGuideScreen.StartPosition = FormStartPosition.CenterScreen;
                frmGuideScreen.Show();
                this.Hide();
            }
            else
            {
                FrmGuideHard frmGuideHard = new FrmGuideHard();
                frmGuideHard.StartPosition = FormStartPosition.CenterScreen;
                frmGuideHard.Show();
                this.Hide();
            }
        }

        private void palPreviousStep_Click(object sender, EventArgs e)
        {
            //上一步
            if (sc != null && sc.Length > 1)
            {
                FrmGuideScreen frmGuideScreen = new FrmGuideScreen();
                frmGuideScreen.StartPosition = FormStartPosition.CenterScreen;
                frmGuideScreen.Show();
                this.Hide();
            }
            else
            {
                FrmGuideHard frmGuideHard = new FrmGuideHard();
                frmGuideHard.StartPosition = FormStartPosition.CenterScreen;
                frmGuideHard.Show();
                this.Hide();
            }
        }

        /// <summary>
        /// Leaves the guide for login without saving anything entered on this page.
        /// </summary>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            FrmLogin frmLogin = new FrmLogin();
            frmLogin.StartPosition = FormStartPosition.CenterScreen;
            frmLogin.Show();
            this.Hide();
        }

        private void lblSkip_Click(object sender, EventArgs e)
        {
            FrmLogin frmLogin = new FrmLogin();
            frmLogin.StartPosition = FormStartPosition.CenterScreen;
            frmLogin.Show();
            this.Hide();
        }

        private void palSkip_Click(object sender, EventArgs e)
        {
            FrmLogin frmLogin = new FrmLogin();
            frmLogin.StartPosition = FormStartPosition.CenterScreen;
            frmLogin.Show();
            this.Hide();
        }

        /// <summary>
        /// Moves on to login only when SaveElec reports success; otherwise the form stays visible
        /// so the values can be corrected.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            bool IsTrue = SaveElec();
            if (IsTrue)
            {
                FrmLogin frmLogin = new FrmLogin();
                frmLogin.StartPosition = FormStartPosition.CenterScreen;
                frmLogin.Show();
                this.Hide();
            }
        }

        private void lblComplete_Click(object sender, EventArgs e)
        {
            bool IsTrue = SaveElec();
            if (IsTrue)
            {
                FrmLogin frmLogin = new FrmLogin();
                frmLogin.StartPosition = FormStartPosition.CenterScreen;
                frmLogin.Show();
                this.Hide();
            }
        }

        private void palComplete_Click(object sender, EventArgs e)
        {
            bool IsTrue = SaveElec();
            if (IsTrue)
            {
                FrmLogin frmLogin = new FrmLogin();
                frmLogin.StartPosition = FormStartPosition.CenterScreen;
                frmLogin.Show();
                this.Hide();
            }
        }

        /// <summary>
        /// Writes the form values into the settings loaded by LoadData, then saves them. Quantity
        /// decimals and the display name are saved only after SaveElecSetting succeeds. Any
        /// exception, including one from a null objHWMaster or an unparsable baud rate, returns
        /// false so the caller stays on this page, as does a failed SaveElecSetting.
        /// </summary>
        private bool SaveElec()
        {
            try
            {
                // isElecThis, not isElec, is stored, so the state the user last toggled is what
                // gets saved.
                objHWMaster.LinkElecScale = isElecThis;
                // Appending an empty string turns a null SelectedValue into "", so an unselected
                // combo stores an empty string instead of throwing.
                objHWMaster.LinkElecBrand = cmdBrand.SelectedValue + "";
                objHWMaster.LinkElecScalePort = comElecScalePort.SelectedValue + "";
                // An empty key (the first entry) falls back to 9600; otherwise the string key,
                // e.g. "19200", is parsed to 19200.
                objHWMaster.LinkElecScaleBaudRate = (string.IsNullOrEmpty(comElecScaleBaudRate.SelectedValue + ""))
                    ? 9600 : int.Parse(comElecScaleBaudRate.SelectedValue.ToString());
                // Unit keys are the decimals 1 and 2 bound in the load handler; with no key the
                // factor defaults to 1.
                objHWMaster.LinkElecScaleXS = (string.IsNullOrEmpty(cbbElecXS.SelectedValue + "")) ? 1
                    : Decimal.Parse(cbbElecXS.SelectedValue + "");
                objHWMaster.LinkElecScaleTransType = cmbScaleTransType.SelectedValue + "";

                // Only the scale fields go through SaveElecSetting; the decimals and display name
                // below are written to separate stores.
                if (HardwareSettingBLL.GetInstance().SaveElecSetting(objHWMaster))
                {
                    // For the ELECCOM10 brand type the DLL copy and port close run in their own
                    // try block, so a failure there is ignored and the save still reports success.
                    if (objHWMaster.BrandType == ElecBrandType.ELECCOM10)
                    {
                        try
                        {
                            ScaleCategory.GetInstance().CopyElecDll(
                                ElecBrandType.ELECCOM10);
                            DrasaRia.Device.WeightUtil.CloseADCom();
                        }
                        catch { }
                    }
                    //小数显示
                    string QtyNumber = string.IsNullOrEmpty(cmbQtyNumber.SelectedValue + "") ? "2"
                        : cmbQtyNumber.SelectedValue + "";
                    // Persists the chosen decimals, with "2" used when nothing is selected. E.g.
                    // the entry keyed "3" saves "3" and sets the in-memory QtyNumber to 3.
                    ParamBLL.GetInstance().SaveWeightQtyNumber("", QtyNumber);
                    SysConfig.GetInstance().G_BaseParamConfig.QtyNumber = ConvertData.GetIntValue(QtyNumber);

                    //显示名称
                    string displayName = TxtDisPlayUnit.Text.Trim();
                    // The trimmed display name goes to the INI file under section "POS", then both
                    // in-memory copies are updated to the same text.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.DisPlayUnit, displayName);
                    SysConfig.GetInstance().SysINIData.DisPlayUnit = displayName;
                    SysConfig.GetInstance().G_hardwareConfig.DisplayUnit = displayName;
                }
                else
                {
                    // A false result from SaveElecSetting shows a message and keeps the user here;
                    // decimals and display name are then left unsaved.
                    DrasaRiaMessageBox.ShowMsg("电子秤设置保存失败");
                    return false;
                }

                return true;
            }
            catch
            {
                // Exceptions are swallowed without a message, so the page simply stays open.
                return false;
            }
        }


        private void FrmGuideElec_Load(object sender, EventArgs e)
        {
            #region 电子秤
            // Every list here is a set of DictionaryEntry items bound with DisplayMember "value"
            // and ValueMember "key", so SelectedValue gives the key while the label is shown. The
            // first brand entry has an empty key.
            List<DictionaryEntry> BarPayTypeDic = new List<DictionaryEntry>();
            BarPayTypeDic.Add(new DictionaryEntry("", "无"));
            BarPayTypeDic.Add(new DictionaryEntry("AB", "示例品牌系列"));
            BarPayTypeDic.Add(new DictionaryEntry("DH", "大华30A"));
            BarPayTypeDic.Add(new DictionaryEntry("DJ", "顶尖OS2X"));

            // The remaining brand codes are offered only when the store system code is present;
            // otherwise only the first four entries are listed and this is logged.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                BarPayTypeDic.Add(new DictionaryEntry("YZH", "友中衡台秤"));
                BarPayTypeDic.Add(new DictionaryEntry("DHTCS", "大华TCS-AB台秤"));
                BarPayTypeDic.Add(new DictionaryEntry("TLD", "托利多373"));
                BarPayTypeDic.Add(new DictionaryEntry("TLD1", "托利多ACS-SY(VIVA)3211"));
                BarPayTypeDic.Add(new DictionaryEntry("TLD2", "托利多FreshWay"));
                BarPayTypeDic.Add(new DictionaryEntry("TLD3", "托利多IND231"));
                BarPayTypeDic.Add(new DictionaryEntry("ZKYT", "中科英泰373,343,50"));
                BarPayTypeDic.Add(new DictionaryEntry("YS", "友声台秤xK3100-A3"));
                BarPayTypeDic.Add(new DictionaryEntry("LF", "龙飞"));
                BarPayTypeDic.Add(new DictionaryEntry("DJPS1", "顶尖PS1"));
                BarPayTypeDic.Add(new DictionaryEntry("YH", "耀华地磅XK3190-A27+E"));
                BarPayTypeDic.Add(new DictionaryEntry("BLS", "佰伦斯"));
                BarPayTypeDic.Add(new DictionaryEntry("YT", "映拓"));
                BarPayTypeDic.Add(new DictionaryEntry("SG", "寺冈RM-5800"));

          
            }
            else
            {
                TLog.Log.SaveLogByBusiness("引导页-电子秤界面店铺信息为空,只加载了部分品牌!");
            }

            cmdBrand.DataSource = BarPayTypeDic;
            cmdBrand.DisplayMember = "value";
            cmdBrand.ValueMember = "key";

            //设置端口
            List<DictionaryEntry> PortDic = new List<DictionaryEntry>();
            PortDic.Add(new DictionaryEntry("", "无"));
            // Ports are those SerialPort.GetPortNames reports at load time, after an empty-key
            // entry; this list is not refreshed afterwards.
            foreach (string sName in SerialPort.GetPortNames())
            {
                PortDic.Add(new DictionaryEntry(sName, sName));
            }
            comElecScalePort.DataSource = PortDic;
            comElecScalePort.DisplayMember = "value";
            comElecScalePort.ValueMember = "key";

            List<DictionaryEntry> BandDic = new List<DictionaryEntry>();
            BandDic.Add(new DictionaryEntry("", "无"));
            // Keys are strings so that SaveElec can int.Parse them and LoadData can match them
            // through LinkElecScaleBaudRate.ToString().
            BandDic.Add(new DictionaryEntry("1200", "1200"));
            BandDic.Add(new DictionaryEntry("2400", "2400"));
            BandDic.Add(new DictionaryEntry("4800", "4800"));
            BandDic.Add(new DictionaryEntry("9600", "9600"));
            BandDic.Add(new DictionaryEntry("19200", "19200"));
            BandDic.Add(new DictionaryEntry("38400", "38400"));
            BandDic.Add(new DictionaryEntry("43000", "43000"));
            BandDic.Add(new DictionaryEntry("56000", "56000"));
            BandDic.Add(new DictionaryEntry("57600", "57600"));
            BandDic.Add(new DictionaryEntry("115200", "115200"));
            comElecScaleBaudRate.DataSource = BandDic;
            comElecScaleBaudRate.DisplayMember = "value";
            comElecScaleBaudRate.ValueMember = "key";

            //电子秤上传模式
            List<DictionaryEntry> transTypeDic = new List<DictionaryEntry>();
            transTypeDic.Add(new DictionaryEntry("AUTO", "自动上传"));
            transTypeDic.Add(new DictionaryEntry("ASK", "应答上传"));

            cmbScaleTransType.DataSource = transTypeDic;
            cmbScaleTransType.DisplayMember = "value";
            cmbScaleTransType.ValueMember = "key";
            // AUTO is preselected until LoadData or a brand change picks otherwise.
            cmbScaleTransType.SelectedIndex = 0;

            //电子秤单位换算
            List<DictionaryEntry> BarAutoDic = new List<DictionaryEntry>();
            // Keys are decimal factors. LoadData assigns LinkElecScaleXS to the selection
            // directly, and SaveElec parses the key's string form back into a decimal.
            BarAutoDic.Add(new DictionaryEntry(decimal.One, "千克"));
            BarAutoDic.Add(new DictionaryEntry(2m, "斤"));
            cbbElecXS.DataSource = BarAutoDic;
            cbbElecXS.DisplayMember = "value";
            cbbElecXS.ValueMember = "key";
            //默认千克
            cbbElecXS.SelectedIndex = 0;

            List<DictionaryEntry> numberDicList = new List<DictionaryEntry>();
            numberDicList.Add(new DictionaryEntry("0", "不保留小数"));
            numberDicList.Add(new DictionaryEntry("1", "保留一位小数"));
            numberDicList.Add(new DictionaryEntry("2", "保留二位小数"));
            numberDicList.Add(new DictionaryEntry("3", "保留三位小数"));
            cmbQtyNumber.DataSource = numberDicList;
            cmbQtyNumber.DisplayMember = "value";
            cmbQtyNumber.ValueMember = "key";
            // Index 2 selects key "2", the same fallback SaveElec uses.
            cmbQtyNumber.SelectedIndex = 2;


            // Runs after every list is bound, because LoadData selects items by value and that
            // needs each DataSource in place.
            LoadData();
            #endregion
        }
        private void LoadData()
        {
            try
            {
                // Any exception in this method is swallowed, which leaves the defaults chosen in
                // the load handler in place.
                objHWMaster = HardwareSettingBLL.GetInstance().GetElecSettingModel();

                if (objHWMaster != null)
                {
                    isElec = objHWMaster.LinkElecScale;
                    isElecThis = isElec;

                    // Toggle image and input enabling follow the stored flag before the values are
                    // filled in.
                    SetElecShowImg(isElec);
                    SetElecShowControl(isElec);

                    // Setting the brand raises cmdBrand_SelectedIndexChanged, which may force
                    // upload mode or baud rate and copy a DLL. The baud and mode assignments below
                    // run after it and replace those values. That handler also enables port and
                    // baud whatever the toggle state.
                    cmdBrand.SelectedValue = objHWMaster.LinkElecBrand;
                    comElecScalePort.SelectedValue = objHWMaster.LinkElecScalePort;

                    // A saved port that is not among the current names leaves no selection, so the
                    // empty-key first entry is chosen instead.
                    if (string.IsNullOrEmpty(comElecScalePort.SelectedValue + ""))
                        comElecScalePort.SelectedIndex = 0;

                    comElecScaleBaudRate.SelectedValue = objHWMaster.LinkElecScaleBaudRate.ToString();
                    cmbScaleTransType.SelectedValue = objHWMaster.LinkElecScaleTransType;
                    cbbElecXS.SelectedValue = objHWMaster.LinkElecScaleXS;

                    //显示名称
                    TxtDisPlayUnit.Text = SysConfig.GetInstance().SysINIData.DisPlayUnit;

                    List<SysManage.Entity.ParamMaster> paramList = ParamBLL.GetInstance().GetBaseParamList();
                    if (paramList != null)
                    {
                        // When the list has no "QtyNumber" entry, "2" is selected. A null
                        // ParamValue becomes "", matches no key and leaves the combo unselected,
                        // which SaveElec later saves as "2".
                        SysManage.Entity.ParamMaster entity = paramList.Find(p => p.ParamKey.Equals("QtyNumber"));
                        cmbQtyNumber.SelectedValue = entity != null ? (entity.ParamValue ?? "") : "2";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Flips only the working flag; isElec keeps the loaded value.
        /// </summary>
        private void chkElec_Click(object sender, EventArgs e)
        {
            bool isShow = !isElecThis;
            SetElecShowImg(isShow);
            SetElecShowControl(isShow);
            isElecThis = isShow;
        }

        /// <summary>
        /// Turning on enables every input, including any that a brand rule had locked.
        /// TxtDisPlayUnit and cmbQtyNumber follow the toggle too, though SaveElec saves them either
        /// way.
        /// </summary>
        private void SetElecShowControl(bool isShow)
        {
            if (isShow)
            {
                cmdBrand.Enabled = true;
                comElecScalePort.Enabled = true;
                comElecScaleBaudRate.Enabled = true;
                cmbScaleTransType.Enabled = true;
                cbbElecXS.Enabled = true;

                TxtDisPlayUnit.Enabled = true;
                cmbQtyNumber.Enabled = true;
            }
            else
            {
                cmdBrand.Enabled = false;
                comElecScalePort.Enabled = false;
                comElecScaleBaudRate.Enabled = false;
                cmbScaleTransType.Enabled = false;
                cbbElecXS.Enabled = false;

                TxtDisPlayUnit.Enabled = false;
                cmbQtyNumber.Enabled = false;
            }
        }

        private void SetElecShowImg(bool isShow)
        {
            // guideopen marks the on state and guideclose the off state; the designer starts with
            // guideclose.
            Bitmap bp = isShow ? ResourceMain.guideopen : ResourceMain.guideclose;

            chkElec.BackgroundImageLayout = ImageLayout.Stretch;
            chkElec.BackgroundImage = bp;
        }

        //电子秤-品牌切换
        private void cmdBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection becomes "", which matches none of the rules below and reaches the
            // final else branch.
            string brand = cmdBrand.SelectedValue + "";
            // Port and baud are unlocked first on every change, so a lock left by an earlier SG or
            // TLD2 choice is undone before the new brand applies its own rules.
            comElecScaleBaudRate.Enabled = true;
            comElecScalePort.Enabled = true;

            // Brands in this group use AUTO upload with the mode locked.
            if (brand.Equals("DJ") || brand.Equals("AB")
                || brand.Equals("YZH") || brand.Equals("LF")
                || brand.Equals("TLD3") || brand.Equals("YH")
                || brand.Equals("SG") || brand.Equals("BLS"))
            {
                cmbScaleTransType.SelectedValue = "AUTO";
                cmbScaleTransType.Enabled = false;
                // LF also presets 115200 baud and copies the ELECCOM13 DLL; YH and BLS preset
                // 9600, and BLS copies the ELECCOM16 DLL.
                if (brand.Equals("LF"))
                {
                    comElecScaleBaudRate.SelectedValue = "115200";
                    ScaleCategory.GetInstance().CopyElecDll(
                        ElecBrandType.ELECCOM13);
                }
                if (brand.Equals("YH"))
                {
                    comElecScaleBaudRate.SelectedValue = "9600";
                }
                if (brand.Equals("BLS"))
                {
                    comElecScaleBaudRate.SelectedValue = "9600";
                    ScaleCategory.GetInstance().CopyElecDll(
                        ElecBrandType.ELECCOM16);
                }
                // SG fixes baud at 9600 and locks it, then writes the port number to config.ini
                // under ComDll\SGDll. The number is the text after 'M', e.g. "COM3" gives "3";
                // with no port selected, 2 is written. A later port change does not rewrite the
                // file.
                if (brand.Equals("SG"))//寺冈秤
                {
                    comElecScaleBaudRate.SelectedValue = "9600";
                    comElecScaleBaudRate.Enabled = false;
                    string newPort = "2";
                    if (comElecScalePort.SelectedValue + "" != "")
                    {
                        newPort = comElecScalePort.SelectedValue.ToString().Split('M')[1];
                    }
                    CommonIni.GetInstance().CreateDicFile("ComDll\\SGDll", "config.ini");
                    CommonIni.GetInstance().WriteIniValue("CONFIG", "COMMPORT_SCALE", int.Parse(newPort).ToString());
                    ScaleCategory.GetInstance().CopyElecDll(
                        ElecBrandType.ELECCOM17);
                }
            }
            else
            {
                // TLD2 is tested before the general TLD match so it does not take the ASK branch.
                // It clears and locks port and baud and forces AUTO.
                if (brand.Contains("TLD2"))//FreshWay
                {
                    comElecScalePort.SelectedValue = "";
                    comElecScalePort.Enabled = false;
                    comElecScaleBaudRate.SelectedValue = "";
                    comElecScaleBaudRate.Enabled = false;
                    cmbScaleTransType.SelectedValue = "AUTO";
                    cmbScaleTransType.Enabled = false;
                }
                else if (brand.Contains("YT") || brand.Equals("DJPS1"))
                {
                    cmbScaleTransType.SelectedValue = "AUTO";
                    cmbScaleTransType.Enabled = false;
                }
                else if (brand.Contains("TLD") || brand.Equals("ZKYT"))
                {
                    // The other TLD codes that reach this branch get ASK upload, locked.
                    cmbScaleTransType.SelectedValue = "ASK";
                    cmbScaleTransType.Enabled = false;
                    if (brand.Equals("ZKYT"))
                    {
                        ScaleCategory.GetInstance().CopyElecDll(
                            ElecBrandType.ELECCOM10);
                        DrasaRiaMessageBox.ShowMsg("中科英泰计价秤只支持COM6端口" + "\r\n" + "请确保端口的正确性！");
                    }
                }
                else
                {
                    // Brands without a rule here, such as the empty entry, DH and DHTCS, let the
                    // user choose the upload mode.
                    cmbScaleTransType.Enabled = true;
                }

            }
        }
    }
}
