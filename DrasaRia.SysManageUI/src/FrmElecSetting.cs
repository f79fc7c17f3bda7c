/*
 * Loads, edits and saves the electronic-scale settings, and can run a live test read. Load fills
 * the five combo boxes, then fetches the stored HardwareSettingMaster from HardwareSettingBLL and
 * selects its values. Save validates with CheckSetting, writes the edited fields through
 * SaveElecSetting and, on success, copies the same six fields into the shared SysConfig hardware
 * config and logs them. The test button builds a separate in-memory config from the current
 * selections, subscribes TakeWeight to WeightHelper and starts a read. Readings arrive off the UI
 * thread and are posted to the weight box; when the handle is destroyed, a test this form started
 * is unsubscribed and stopped.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 电子秤设置: the scale settings kept by HardwareSettingBLL (switch, brand, port, baud rate,
    /// unit and upload mode), with a test read. Shown as a settings page or as a dialog from the
    /// weighing screens.
    /// </summary>
    public partial class FrmElecSetting : BaseForm
    {
        /// <summary>
        /// Shows the test-read button. The weighing screens set it false: they keep the scale's
        /// port open themselves.
        /// </summary>
        public bool BtnShowFlag { get; set; } = true;

        /// <summary>
        /// Record loaded in Load and edited in place by save; null means nothing was loaded, and
        /// save then refuses to run.
        /// </summary>
        private HardwareSettingMaster objHWMaster;

        /// <summary>
        /// Set once a test read runs, so closing stops only a read this form started.
        /// </summary>
        private bool isTesting = false;

        public FrmElecSetting()
        {
            InitializeComponent();
        }

        private void FrmElecSetting_Load(object sender, EventArgs e)
        {
            // Applied only at Load, so BtnShowFlag must be set before the form is shown.
            btnTest.Visible = BtnShowFlag;
            // Brands are the ElecBrandType members that carry a display name; the key is the
            // member name that LinkElecBrand stores, "" for none.
            List<DictionaryEntry> brandList = new List<DictionaryEntry>();
            foreach (ElecBrandType brand in Enum.GetValues(typeof(ElecBrandType)))
            {
                string brandDesc = DrasaRiaBarServices.GetEnumDescription(brand);
                // Skips members whose description equals their own name, and skips a description
                // already listed, so the first member carrying a description wins.
                if (brandDesc != brand.ToString() && !brandList.Exists(p => p.Value.Equals(brandDesc)))
                {
                    // None gets the key "", which CheckSetting treats as no brand chosen.
                    brandList.Add(new DictionaryEntry(brand == ElecBrandType.None ? "" : brand.ToString(), brandDesc));
                }
            }
            BindList(cmdBrand, brandList);

            List<DictionaryEntry> portList = new List<DictionaryEntry>();
            // The "" entry sits at index 0; the missing-port fallback and the empty checks in
            // CheckSetting both rely on it.
            portList.Add(new DictionaryEntry("", "无"));
            foreach (string sPort in SerialPort.GetPortNames())
            {
                portList.Add(new DictionaryEntry(sPort, sPort));
            }
            BindList(comElecScalePort, portList);

            List<DictionaryEntry> baudList = new List<DictionaryEntry>();
            baudList.Add(new DictionaryEntry("", "无"));
            // Keys are strings so they match the stored int converted with ToString, e.g. 9600
            // becomes "9600".
            foreach (string baud in new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" })
            {
                baudList.Add(new DictionaryEntry(baud, baud));
            }
            BindList(comElecScaleBaudRate, baudList);

            List<DictionaryEntry> xsList = new List<DictionaryEntry>();
            // Keys are decimals because save and test cast SelectedValue straight to decimal; a
            // key of another type would make that cast throw.
            xsList.Add(new DictionaryEntry(decimal.One, "千克"));
            xsList.Add(new DictionaryEntry(2m, "斤"));
            BindList(cbbElecXS, xsList);

            List<DictionaryEntry> transTypeList = new List<DictionaryEntry>();
            // The stored mode is AUTO or ASK; the test read maps AUTO to WeightHelper's own value.
            transTypeList.Add(new DictionaryEntry("AUTO", "自动上传"));
            transTypeList.Add(new DictionaryEntry("ASK", "应答上传"));
            BindList(cmbScaleTransType, transTypeList);

            objHWMaster = HardwareSettingBLL.GetInstance().GetElecSettingModel();
            if (objHWMaster != null)
            {
                chkLinkElecScale.Checked = objHWMaster.LinkElecScale;
                // A null stored brand selects the "" entry.
                cmdBrand.SelectedValue = objHWMaster.LinkElecBrand ?? "";
                comElecScalePort.SelectedValue = objHWMaster.LinkElecScalePort ?? "";
                // A stored port that is no longer present falls back to "none".
                if (comElecScalePort.SelectedIndex < 0)
                {
                    comElecScalePort.SelectedIndex = 0;
                }
                comElecScaleBaudRate.SelectedValue = objHWMaster.LinkElecScaleBaudRate.ToString();
                cbbElecXS.SelectedValue = objHWMaster.LinkElecScaleXS;
                // A record with no upload mode shows as AUTO.
                cmbScaleTransType.SelectedValue = objHWMaster.LinkElecScaleTransType ?? "AUTO";
            }
        }

        private static void BindList(ComboBox comboBox, List<DictionaryEntry> list)
        {
            // Each item is a DictionaryEntry: Value is shown and Key is what SelectedValue
            // returns.
            comboBox.DataSource = list;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        /// <summary>
        /// With the scale on, port, baud rate and brand must be chosen.
        /// </summary>
        private bool CheckSetting()
        {
            // With the scale switched off nothing is checked, and save stores whatever is
            // selected.
            if (!chkLinkElecScale.Checked)
            {
                return true;
            }
            // Appending "" turns a null SelectedValue into "", so no selection and the "" entry
            // both fail here.
            if (string.IsNullOrEmpty(comElecScalePort.SelectedValue + ""))
            {
                DrasaRiaMessageBox.ShowMsg("电子称端口不允许为空.");
                return false;
            }
            if (string.IsNullOrEmpty(comElecScaleBaudRate.SelectedValue + ""))
            {
                DrasaRiaMessageBox.ShowMsg("电子称波特率不允许为空.");
                return false;
            }
            if (string.IsNullOrEmpty(cmdBrand.SelectedValue + ""))
            {
                DrasaRiaMessageBox.ShowMsg("品牌秤类型不能为空！");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Guards against a Load that found no stored record.
            if (objHWMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("数据为空，不允许保存");
                return;
            }
            if (!CheckSetting())
            {
                return;
            }
            objHWMaster.LinkElecScale = chkLinkElecScale.Checked;
            objHWMaster.LinkElecBrand = cmdBrand.SelectedValue + "";
            objHWMaster.LinkElecScalePort = comElecScalePort.SelectedValue + "";
            // A "none" baud rate is saved as 9600.
            objHWMaster.LinkElecScaleBaudRate = string.IsNullOrEmpty(comElecScaleBaudRate.SelectedValue + "") ? 9600 : int.Parse(comElecScaleBaudRate.SelectedValue.ToString());
            // With no selection the factor falls back to 1.
            objHWMaster.LinkElecScaleXS = cbbElecXS.SelectedValue == null ? 1 : (decimal)cbbElecXS.SelectedValue;
            objHWMaster.LinkElecScaleTransType = cmbScaleTransType.SelectedValue + "";
            // On failure the shared config is left unchanged, though objHWMaster already holds the
            // edited values.
            if (!HardwareSettingBLL.GetInstance().SaveElecSetting(objHWMaster))
            {
                DrasaRiaMessageBox.ShowMsg("保存失败", "电子称设置");
                return;
            }
            // Copies field by field into the shared in-memory config so other screens see the new
            // values without reloading.
            HardwareSettingMaster hardConfig = SysConfig.GetInstance().G_hardwareConfig;
            hardConfig.LinkElecScale = objHWMaster.LinkElecScale;
            hardConfig.LinkElecBrand = objHWMaster.LinkElecBrand;
            hardConfig.LinkElecScalePort = objHWMaster.LinkElecScalePort;
            hardConfig.LinkElecScaleBaudRate = objHWMaster.LinkElecScaleBaudRate;
            hardConfig.LinkElecScaleXS = objHWMaster.LinkElecScaleXS;
            hardConfig.LinkElecScaleTransType = objHWMaster.LinkElecScaleTransType;
            Log.SaveLogByBusiness($"电子称设置 开启电子称:{objHWMaster.LinkElecScale},电子称端口:{objHWMaster.LinkElecScalePort}," +
                $"波特率:{objHWMaster.LinkElecScaleBaudRate},重量系数:{objHWMaster.LinkElecScaleXS},品牌秤类型:{objHWMaster.LinkElecBrand}," +
                $"应答模式:{objHWMaster.LinkElecScaleTransType}.");
            DrasaRiaMessageBox.ShowMsg("保存成功.", "电子称设置");
            // As a dialog, Yes tells the weighing screen to reopen with the new settings.
            if (this.Modal)
            {
                // Setting DialogResult on a modal form also closes it.
                this.DialogResult = DialogResult.Yes;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // With the scale switch off this passes, so a test can start with the port or brand
            // left at the "" entry.
            if (!CheckSetting())
            {
                return;
            }
            // Detached first, so repeated clicks keep one subscriber and one read thread.
            DrasaRia.Device.WeightHelper.GetInstance().TakeWeight -= TakeWeight;
            DrasaRia.Device.WeightHelper.GetInstance().StopReadWeightDataThread();
            // Built only for the test and never saved; LinkElecScale is forced true whatever the
            // checkbox says.
            HardwareSettingMaster testConfig = new HardwareSettingMaster()
            {
                LinkElecScale = true,
                LinkElecBrand = cmdBrand.SelectedValue + "",
                LinkElecScalePort = comElecScalePort.SelectedValue + "",
                LinkElecScaleBaudRate = string.IsNullOrEmpty(comElecScaleBaudRate.SelectedValue + "") ? 9600 : int.Parse(comElecScaleBaudRate.SelectedValue.ToString()),
                LinkElecScaleXS = cbbElecXS.SelectedValue == null ? 1 : (decimal)cbbElecXS.SelectedValue,
                LinkElecAccum = "N",
                LinkElecOpenWin = "N",
                LinkElecAutoConfirm = "N",
                // WeightHelper reads a scale's own upload (自动上传) as Zi; its Auto polls the scale.
                LinkElecScaleTransType = "AUTO".Equals(cmbScaleTransType.SelectedValue) ? TransType.Zi.ToString() : cmbScaleTransType.SelectedValue + "",
                LinkElecTimeInterval = 100,
                LinkStableWeight = "Y",
                LinkChannel = "2"
            };
            // Subscribed before the read starts, so the first reading already has a handler.
            DrasaRia.Device.WeightHelper.GetInstance().TakeWeight += TakeWeight;
            DrasaRia.Device.WeightHelper.GetInstance().GetWeightData(testConfig);
            // Set only after a test actually starts, so a failed CheckSetting leaves cleanup off.
            isTesting = true;
        }

        /// <summary>
        /// Called by WeightHelper off the UI thread. Unparsable text shows as 0.
        /// </summary>
        private void TakeWeight(string weightText)
        {
            // Drops empty readings and any that arrive after the form is disposed.
            if (string.IsNullOrEmpty(weightText) || this.IsDisposed)
            {
                return;
            }
            decimal weight;
            // Parses with the current culture, e.g. "1.25" becomes 1.25.
            decimal.TryParse(weightText, out weight);
            // BeginInvoke posts the update to the UI thread without blocking the reading thread.
            this.BeginInvoke(new Action(() => txtWeight.Text = weight.ToString()));
        }

        private void FrmElecSetting_HandleDestroyed(object sender, EventArgs e)
        {
            // Skipped when no test ran, so a read started elsewhere is left running.
            if (isTesting)
            {
                DrasaRia.Device.WeightHelper.GetInstance().TakeWeight -= TakeWeight;
                DrasaRia.Device.WeightHelper.GetInstance().StopReadWeightDataThread();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing destroys the handle, which runs the HandleDestroyed cleanup; Escape reaches
            // here too through CancelButton.
            this.Close();
        }
    }
}
