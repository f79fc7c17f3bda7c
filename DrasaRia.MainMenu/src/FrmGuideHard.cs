using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 引导页-硬件设置(钱箱、客显)
    /// </summary>
    public partial class FrmGuideHard : BaseForm
    {
        bool isCashBoxThis = false;
        bool isCustScreenThis = false;
        SysManage.Entity.HardwareSettingMaster objHWMaster = null;

        public FrmGuideHard()
        {
            InitializeComponent();
        }

        private void btnPreviousStep_Click(object sender, EventArgs e)
        {
            //上一步
            FrmGuideBusiness frmGuideBusiness = new FrmGuideBusiness();
            frmGuideBusiness.StartPosition = FormStartPosition.CenterScreen;
            frmGuideBusiness.Show();
            this.Hide();
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            //跳过
            ShowNextStep();
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            //下一步
            if (SaveHard())
                ShowNextStep();
        }

        /// <summary>
        /// 有副屏时进入副屏设置, 否则进入电子秤设置
        /// </summary>
        private void ShowNextStep()
        {
            Form frm = Screen.AllScreens.Length > 1 ? new FrmGuideScreen() : new FrmGuideElec();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
            this.Hide();
        }

        private bool SaveHard()
        {
            try
            {
                objHWMaster.LinkCashBox = isCashBoxThis;
                objHWMaster.LinkCashBoxType = cmbCashBoxType.SelectedValue + "";
                objHWMaster.LinkCashBoxInst = txtCashBoxInst.Text.Trim();
                objHWMaster.LinkCustScreen = isCustScreenThis;
                objHWMaster.LinkCustScreenPort = cmbCustScreenPort.SelectedValue + "";
                objHWMaster.LinkCustScreenBaudRate = ConvertData.GetIntValue(cmbCustScreenBaudRate.SelectedValue + "");

                if (!HardwareSettingBLL.GetInstance().SaveHWSettingMaster(objHWMaster).IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("硬件设置保存失败");
                    return false;
                }
                // 登录时以本机POS.INI的钱箱、客显为准(CommonParamBLL.GetModel)
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsLinkCashBox, objHWMaster.LinkCashBox.ToString());
                INIFile.GetInstance().IniWriteValue("POS", INIType.LinkCashBoxType, objHWMaster.LinkCashBoxType);
                INIFile.GetInstance().IniWriteValue("POS", INIType.LinkCashBoxInst, objHWMaster.LinkCashBoxInst);
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsLinkCustScreen, objHWMaster.LinkCustScreen.ToString());
                INIFile.GetInstance().IniWriteValue("POS", INIType.LinkCustScreenPort, objHWMaster.LinkCustScreenPort);
                INIFile.GetInstance().IniWriteValue("POS", INIType.LinkCustScreenBaudRate, objHWMaster.LinkCustScreenBaudRate.ToString());
                if (SysConfig.GetInstance().G_hardwareConfig == null)
                    SysConfig.GetInstance().G_hardwareConfig = objHWMaster;
                SysConfig.GetInstance().G_hardwareConfig.LinkCashBox = objHWMaster.LinkCashBox;
                SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxType = objHWMaster.LinkCashBoxType;
                SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst = objHWMaster.LinkCashBoxInst;
                SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen = objHWMaster.LinkCustScreen;
                SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort = objHWMaster.LinkCustScreenPort;
                SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate = objHWMaster.LinkCustScreenBaudRate;
                TLog.Log.SaveLogByBusiness(string.Format("引导页-硬件设置 客显开启:{0},客显端口:{1},钱箱开启:{2},钱箱命令:{3}.",
                    objHWMaster.LinkCustScreen, objHWMaster.LinkCustScreenPort, objHWMaster.LinkCashBox, objHWMaster.LinkCashBoxInst));
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void FrmGuideHard_Load(object sender, EventArgs e)
        {
            List<DictionaryEntry> boxTypeDic = new List<DictionaryEntry>();
            boxTypeDic.Add(new DictionaryEntry("0", "小票打印机接口"));
            boxTypeDic.Add(new DictionaryEntry("1", "自定义钱箱指令"));
            cmbCashBoxType.DataSource = boxTypeDic;
            cmbCashBoxType.DisplayMember = "value";
            cmbCashBoxType.ValueMember = "key";

            List<DictionaryEntry> portDic = new List<DictionaryEntry>();
            portDic.Add(new DictionaryEntry("", "无"));
            foreach (string sName in SerialPort.GetPortNames())
            {
                portDic.Add(new DictionaryEntry(sName, sName));
            }
            cmbCustScreenPort.DataSource = portDic;
            cmbCustScreenPort.DisplayMember = "value";
            cmbCustScreenPort.ValueMember = "key";

            List<DictionaryEntry> bandDic = new List<DictionaryEntry>();
            foreach (string band in new[] { "1200", "2400", "4800", "9600", "19200", "38400", "43000", "56000", "57600", "115200" })
            {
                bandDic.Add(new DictionaryEntry(band, band));
            }
            cmbCustScreenBaudRate.DataSource = bandDic;
            cmbCustScreenBaudRate.DisplayMember = "value";
            cmbCustScreenBaudRate.ValueMember = "key";

            LoadData();
        }

        private void LoadData()
        {
            try
            {
                objHWMaster = HardwareSettingBLL.GetInstance().GetElecSettingModel();
                if (objHWMaster != null)
                {
                    isCashBoxThis = objHWMaster.LinkCashBox;
                    isCustScreenThis = objHWMaster.LinkCustScreen;
                    SetShowImg(chkCashBox, isCashBoxThis);
                    SetShowImg(chkCustScreen, isCustScreenThis);
                    cmbCashBoxType.SelectedValue = string.IsNullOrEmpty(objHWMaster.LinkCashBoxType) ? "0" : objHWMaster.LinkCashBoxType;
                    txtCashBoxInst.Text = objHWMaster.LinkCashBoxInst;
                    cmbCustScreenPort.SelectedValue = objHWMaster.LinkCustScreenPort ?? "";
                    if (string.IsNullOrEmpty(cmbCustScreenPort.SelectedValue + ""))
                        cmbCustScreenPort.SelectedIndex = 0;
                    cmbCustScreenBaudRate.SelectedValue = objHWMaster.LinkCustScreenBaudRate.ToString();
                    SetShowControl();
                }
            }
            catch { }
        }

        private void chkCashBox_Click(object sender, EventArgs e)
        {
            isCashBoxThis = !isCashBoxThis;
            SetShowImg(chkCashBox, isCashBoxThis);
            SetShowControl();
        }

        private void chkCustScreen_Click(object sender, EventArgs e)
        {
            isCustScreenThis = !isCustScreenThis;
            SetShowImg(chkCustScreen, isCustScreenThis);
            SetShowControl();
        }

        private void cmbCashBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetShowControl();
        }

        /// <summary>
        /// 钱箱指令只在自定义钱箱指令(类型"1")时可改
        /// </summary>
        private void SetShowControl()
        {
            cmbCashBoxType.Enabled = isCashBoxThis;
            txtCashBoxInst.Enabled = isCashBoxThis && cmbCashBoxType.SelectedValue + "" == "1";
            cmbCustScreenPort.Enabled = isCustScreenThis;
            cmbCustScreenBaudRate.Enabled = isCustScreenThis;
        }

        private void SetShowImg(PictureBox chk, bool isShow)
        {
            Bitmap bp = isShow ? ResourceMain.guideopen : ResourceMain.guideclose;
            chk.BackgroundImageLayout = ImageLayout.Stretch;
            chk.BackgroundImage = bp;
        }
    }
}
