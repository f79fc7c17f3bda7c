/*
 * Runs the electronic scale settings page. It fills the baud rate, serial port, weight unit and
 * brand combo boxes with DictionaryEntry items, whose Key is the stored value and whose Value is
 * the shown text. It then loads the stored HardwareSettingMaster record into those boxes and into
 * the toggle fields. Saving checks the inputs, writes the toggle flags to the INI file and
 * SysINIData, and stores the record through HardwareSettingBLL. Only when that store succeeds does
 * it copy the record into the global hardware config. Test read builds a temporary record,
 * restarts the WeightHelper read thread and shows each reading in txtWeight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.IO.Ports;
using System.Runtime.InteropServices;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.AllLibrary;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using DrasaRia.Device;
namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// WinPageElecSetting.xaml 的交互逻辑
    /// </summary>
    public partial class WinPageElecSetting : Page, INotifyPropertyChanged
    {
        /// <summary>
        /// On/off state of the scale link. It is loaded from the record's LinkElecScale, flipped by
        /// BtnOpenWeight_Click and written back on save. When it is on, save and test also check
        /// the serial settings.
        /// </summary>
        private bool IsOpenWeight = false;
        private bool IsOpenMtakeWeight = false;

        /// <summary>
        /// On save, each of these flags is written to the INI section as "1" or "0" and mirrored
        /// into SysINIData.
        /// </summary>
        private bool IsOpenRestartElecAccum = false;
        private bool IsOpenBaseIsChangeWeight = false;
        private bool IsOpenIsCloseFrm = false;
        private bool IsOpenPrintPrepackagingJin = false;
        /// <summary>
        /// Set in LoadData only when the record's LinkElecAccum is exactly "Y".
        /// </summary>
        private bool IsOpenAccum = false;
        private bool IsOpenNotAllowMakeWeight = false;

        /// <summary>
        /// 自动确认称重间隔
        /// </summary>
        private int TimeInterval { get; set; } = 200;
        /// <summary>
        /// Record read in LoadData. When it is null, save and test stop at once. Save changes and
        /// stores this same instance, so its unedited fields keep their loaded values.
        /// </summary>
        private HardwareSettingMaster objHWMaster;
        public WinPageElecSetting()
        {
            InitializeComponent();
            // LoadData runs here and again in Page_Loaded, so the lists and the record are built
            // at least twice.
            LoadData();
        }

        /// <summary>
        /// 自定义事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Rebuilds every item list and then reads the record. Anything chosen on the page but not
        /// saved is replaced by the stored values.
        /// </summary>
        private void LoadData()
        {
            List<DictionaryEntry> BaudRate = new List<DictionaryEntry>();
            // The first entry has an empty key. When it stays selected, save falls back to a baud
            // rate of 9600.
            BaudRate.Add(new DictionaryEntry("", "无"));
            BaudRate.Add(new DictionaryEntry("9600", "9600"));
            comElecScaleBaudRate.ItemsSource = BaudRate;
            comElecScaleBaudRate.DisplayMemberPath = "Value";
            comElecScaleBaudRate.SelectedValuePath = "Key";
            comElecScaleBaudRate.SelectedIndex = 0;//默认为第一项，无

            //电子称端口列表
            List<DictionaryEntry> ElecScalePort = new List<DictionaryEntry>();
            ElecScalePort.Add(new DictionaryEntry("", "无"));
            // Lists only the ports present when the page loads. If the stored port is not among
            // them, no item matches it, and the check below falls back to "无".
            foreach (string sPort in SerialPort.GetPortNames())
            {
                ElecScalePort.Add(new DictionaryEntry(sPort, sPort));
            }
            comElecScalePort.ItemsSource = ElecScalePort;
            comElecScalePort.DisplayMemberPath = "Value";
            comElecScalePort.SelectedValuePath = "Key";
            comElecScalePort.SelectedIndex = 0;

            //重量换算
            List<DictionaryEntry> XSModelList = new List<DictionaryEntry>();
            // The key is the decimal 1, which is the only unit on offer. Save parses it back into
            // a decimal.
            XSModelList.Add(new DictionaryEntry(1m, "千克"));
            cbbElecXS.ItemsSource = XSModelList;
            cbbElecXS.DisplayMemberPath = "Value";
            cbbElecXS.SelectedValuePath = "Key";
            cbbElecXS.SelectedIndex = 0;

            //品牌秤类型
            List<DictionaryEntry> BrandList = new List<DictionaryEntry>();
            BrandList.Add(new DictionaryEntry("", "无"));
            BrandList.Add(new DictionaryEntry("AB", "默认系列6816/6818/200"));
            cmdBrand.ItemsSource = BrandList;
            cmdBrand.DisplayMemberPath = "Value";
            cmdBrand.SelectedValuePath = "Key";
            cmdBrand.SelectedIndex = 0;

            objHWMaster = HardwareSettingBLL.GetInstance().GetElecSettingModel();
            if (objHWMaster != null)
            {
                // A stored factor below 0 or above 2 is reset to 1. Only a value equal to 1 then
                // matches the single list item.
                if (objHWMaster.LinkElecScaleXS < 0 || objHWMaster.LinkElecScaleXS > 2)
                    objHWMaster.LinkElecScaleXS = 1;
                cbbElecXS.SelectedValue = objHWMaster.LinkElecScaleXS;
               

                IsOpenWeight = objHWMaster.LinkElecScale;
                UpdateOpenImgState(imgOpenWeight, IsOpenWeight);

                // The baud rate is stored as an int, so it is turned into a string to match the
                // string keys. Only 9600 or an empty key can match.
                comElecScaleBaudRate.SelectedValue = objHWMaster.LinkElecScaleBaudRate.ToString();
                comElecScalePort.SelectedValue = objHWMaster.LinkElecScalePort;

                // Adding "" turns a null SelectedValue into an empty string, so an unmatched port
                // leads back to the "无" entry.
                if (string.IsNullOrEmpty(comElecScalePort.SelectedValue + ""))
                    comElecScalePort.SelectedIndex = 0;

                // The brand is always set to the "AB" entry, whatever LinkElecBrand holds.
                cmdBrand.SelectedIndex = 1;




                IsOpenAccum = objHWMaster.LinkElecAccum.Equals("Y") ? true : false;
            }

        }

        /// <summary>
        /// Reloads everything whenever the Loaded event fires. Toggles changed before leaving the
        /// page are reset to the stored record.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {

            LoadData();

        }


        /// <summary>
        /// Releases the GDI handle that Bitmap.GetHbitmap creates, which the garbage collector does
        /// not free.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// 更新开启按钮的状态
        /// </summary>
        /// <param name="Btn"></param>
        /// <param name="IsOpen"></param>
        public void UpdateOpenImgState(Image Btn, bool IsOpen)
        {
            // Picks the Open or Close resource bitmap from IsOpen.
            System.Drawing.Bitmap bmp = IsOpen ? DrasaRia.AllLibrary.MainSortersResource.Open : DrasaRia.AllLibrary.MainSortersResource.Close;
            // GetHbitmap makes a new GDI handle on each call, so every call must be matched by
            // DeleteObject.
            IntPtr hBmp = bmp.GetHbitmap();
            try
            {
                BitmapSource Img = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    hBmp,
                    IntPtr.Zero,
                    System.Windows.Int32Rect.Empty,
                    BitmapSizeOptions.FromWidthAndHeight(bmp.Width, bmp.Height));
                Btn.Source = Img;
            }
            finally
            {
                // Runs in finally so the handle is freed even if building the BitmapSource throws.
                DeleteObject(hBmp);
            }
        }

        #region 按钮事件

        //保存
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {

            // The record can be null if the BLL returned none. Nothing is written in that case.
            if (objHWMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("数据为空，不允许保存");
                return;
            }
            decimal mXS = 1;
            // 开启电子称
            if (IsOpenWeight)
            {
                string sCmdBrand = cmdBrand.SelectedValue + "";

                // A brand key containing "TLD2" skips the port, baud, unit and brand checks. When
                // the scale is off, nothing is checked.
                if (!sCmdBrand.Contains("TLD2"))
                {
                    if (!CheckPropertySeting(cbbElecXS.SelectedValue + "", mXS))
                        return;
                }
            }

            // These INI writes happen before the record is stored. They are kept even if
            // SaveElecSetting later fails. The mirrored SysINIData values let running code see the
            // change without rereading the file.
            string strRestartElecAccum = IsOpenRestartElecAccum ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.Restart, strRestartElecAccum);
            SysConfig.GetInstance().SysINIData.RestartElecAccum = strRestartElecAccum;

            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.ManualTakeWeight, IsOpenMtakeWeight ? "1" : "0");
            SysConfig.GetInstance().SysINIData.IsManualTakeWeight = IsOpenMtakeWeight;

            string strOpenIsCloseFrm = IsOpenIsCloseFrm ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.IsCloseTakeWeight, strOpenIsCloseFrm);
            SysConfig.GetInstance().SysINIData.IsCloseTakeWeight = strOpenIsCloseFrm;

            string strOpenNotAllowMakeWeight = IsOpenNotAllowMakeWeight ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.NotAllowMakeWeight, strOpenNotAllowMakeWeight);
            SysConfig.GetInstance().SysINIData.NotAllowMakeWeight = strOpenNotAllowMakeWeight;

            string strOpenPrintPrepackagingJin = IsOpenPrintPrepackagingJin ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.PrintPrepackagingJin, strOpenPrintPrepackagingJin); 
            SysConfig.GetInstance().SysINIData.PrintPrepackagingJin = strOpenPrintPrepackagingJin;

            objHWMaster.LinkElecScale = IsOpenWeight;
           
            // Adding "" stores null selections as empty strings.
            objHWMaster.LinkElecBrand = cmdBrand.SelectedValue + "";
            objHWMaster.LinkElecScalePort = comElecScalePort.SelectedValue + "";
            // An empty baud key falls back to 9600. Otherwise the key, for example "9600", is
            // parsed into an int.
            objHWMaster.LinkElecScaleBaudRate = string.IsNullOrEmpty(comElecScaleBaudRate.SelectedValue + "") ? 9600 : int.Parse(comElecScaleBaudRate.SelectedValue.ToString());
            // An empty unit falls back to 1. Otherwise the decimal key 1 becomes "1" and parses
            // back to 1.
            objHWMaster.LinkElecScaleXS = string.IsNullOrEmpty(cbbElecXS.SelectedValue + "") ? 1 : decimal.Parse(cbbElecXS.SelectedValue + "");

          
            // The channel is always saved as "2".
            objHWMaster.LinkChannel = "2";
            bool bReturn = HardwareSettingBLL.GetInstance().SaveElecSetting(objHWMaster);
            if (bReturn)
            {
                // The global config is updated only after a successful store. Fields this page
                // does not edit, such as LinkElecOpenWin or LinkElecTimeInterval, are copied from
                // the loaded record as they are.
                SysConfig.GetInstance().G_hardwareConfig.LinkElecScale = objHWMaster.LinkElecScale;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecScalePort = objHWMaster.LinkElecScalePort;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleBaudRate = objHWMaster.LinkElecScaleBaudRate;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS = objHWMaster.LinkElecScaleXS;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecAccum = objHWMaster.LinkElecAccum;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecOpenWin = objHWMaster.LinkElecOpenWin;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecAutoConfirm = objHWMaster.LinkElecAutoConfirm;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleTransType = objHWMaster.LinkElecScaleTransType;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecTimeInterval = objHWMaster.LinkElecTimeInterval;
                SysConfig.GetInstance().G_hardwareConfig.LinkStableWeight = objHWMaster.LinkStableWeight;
                SysConfig.GetInstance().G_hardwareConfig.LinkElecBrand = objHWMaster.LinkElecBrand;
                SysConfig.GetInstance().G_hardwareConfig.LinkChannel = objHWMaster.LinkChannel;
                Log.SaveLogByBusiness($"电子称设置 开启电子称:{objHWMaster.LinkElecScale}," +
                  $"电子称端口:{objHWMaster.LinkElecScalePort}," +
                  $"波特率:{objHWMaster.LinkElecScaleBaudRate}," +
                  $"重量系数:{objHWMaster.LinkElecScaleXS}," +
                  $"品牌秤类型:{objHWMaster.LinkElecBrand}," +
                  $"是否弹出窗:{objHWMaster.LinkElecOpenWin}," +
                  $"是否累计称重:{objHWMaster.LinkElecAccum}," +
                  $"应答模式:{objHWMaster.LinkElecScaleTransType}," +
                  $"自动确认时间:{objHWMaster.LinkElecAutoConfirm}.");
                DrasaRiaMessageBox.ShowMsg("保存成功.", "电子称设置");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败", "电子称设置");
                // bReturn is always false here, so the log text ends in "False".
                Log.SaveLogByError("电子称设置 " + bReturn.ToString());
            }
        }

        /// <summary>
        /// 重量属性判断
        /// </summary>
        /// <param name="mXS"></param>
        /// <returns></returns>
        private bool CheckPropertySeting(string strXS,decimal mXS)
        {
            // Checks run in order: port, baud rate, unit, then brand. The first failure shows its
            // message and returns false.
            string strBaudRate = string.Empty;
            string strPort = string.Empty;

            // Writes the selected port into objHWMaster before any check. The record is changed
            // even when validation later fails.
            if (comElecScalePort.SelectedValue != null)
            {
                strPort = comElecScalePort.SelectedValue.ToString();
                objHWMaster.LinkElecScalePort = strPort;
            }
            if (comElecScaleBaudRate.SelectedValue != null)
            {
                strBaudRate = comElecScaleBaudRate.SelectedValue.ToString();
                if (!string.IsNullOrEmpty(strBaudRate))
                {
                    // Convert.ToInt32 runs only for a non-empty key, so "无" leaves the stored baud
                    // rate as it was.
                    objHWMaster.LinkElecScaleBaudRate = Convert.ToInt32(strBaudRate);
                }
            }
            // Checks the record's port, not strPort. If SelectedValue is null, the port loaded
            // from storage is checked instead.
            if (string.IsNullOrEmpty(objHWMaster.LinkElecScalePort))
            {
                DrasaRiaMessageBox.ShowMsg("电子称端口不允许为空.");
                return false;
            }
            else if (string.IsNullOrEmpty(strBaudRate))
            {
                DrasaRiaMessageBox.ShowMsg("电子称波特率不允许为空.");
                return false;
            }
            
            else if (string.IsNullOrEmpty(strXS))
            {
                DrasaRiaMessageBox.ShowMsg("重量单位不允许为空.");
                return false;
            }
            else
            {
                // TryParse writes into the local copy of mXS. For example, "1" parses to 1 and
                // passes, while "0" or "-1" is rejected as invalid.
                if (decimal.TryParse(strXS,out mXS))
                {
                    if (mXS <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量单位无效.");
                        return false;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("重量单位无效.");
                     return false;
                }

                // Adding "" makes a null brand selection count as empty.
                if (string.IsNullOrEmpty(cmdBrand.SelectedValue+""))
                {
                    DrasaRiaMessageBox.ShowMsg("品牌秤类型不能为空！");
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// 自动确认称重间隔判断
        /// </summary>
        /// <returns></returns>
        private bool AutoConfirmTime()
        {
            try
            {
                // Parses the fixed text "0.20". Multiplied by 1000 it gives 200.00, rounding gives
                // "200", and int.Parse yields 200, which is inside the range.
                int iTimeInterval = int.Parse(decimal.Round(decimal.Parse("0.20") * 1000).ToString());

                // The allowed range is 200 to 3000 milliseconds. A value outside it resets
                // TimeInterval to 200 and returns false.
                if (iTimeInterval < 200 || iTimeInterval > 3000)
                {
                    DrasaRiaMessageBox.ShowMsg("自动确认时间为：0.20秒到3秒之间");
                    TimeInterval = 200;
                    return false;
                }
                else
                    TimeInterval = iTimeInterval;
            }
            catch 
            {
                // Any parse failure also leaves the default of 200.
                TimeInterval = 200;
                return false;
            }

            return true;
        }

        //测试读取
        private void BtnTestClick(object sender, RoutedEventArgs e)
        {
            // Same null guard as save, because the test reads LinkElecAutoConfirm from the record.
            if (objHWMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("数据为空，不允许测试");
                return;
            }

            decimal mXS = 1;
            // 开启电子称
            if (IsOpenWeight)
            {
                string sCmdBrand = cmdBrand.SelectedValue + "";

                // Runs the same checks as save. A failed check stops the test before the read
                // thread is touched.
                if (!sCmdBrand.Contains("TLD2"))
                {
                    if (!CheckPropertySeting(cbbElecXS.SelectedValue + "", mXS))
                        return;
                }
            }
            else
            {
                // With the scale off, the message is shown, but execution continues and a read is
                // still started.
                DrasaRiaMessageBox.ShowMsg("未开启电子秤！");
            }
            // Unsubscribing first keeps repeated clicks from adding the handler twice; removing a
            // handler that was never added changes nothing. The running read thread is stopped
            // before a new read starts.
            DrasaRia.Device.WeightHelper.GetInstance().TakeWeight -= new Action<string>(TakeWeight);
            DrasaRia.Device.WeightHelper.GetInstance().StopReadWeightDataThread();

            // A temporary record used only for this test and never saved. It always enables the
            // scale, uses 9600 baud and the "AUTO" transfer type, and asks for stable weight on
            // channel "2".
            var LinkElecObj = new HardwareSettingMaster()
            {
                LinkElecScale = true,
                LinkElecBrand = cmdBrand.SelectedValue + "",
                LinkElecScalePort = comElecScalePort.SelectedValue + "",
                LinkElecScaleBaudRate = 9600,
                LinkElecScaleXS = string.IsNullOrEmpty(cbbElecXS.SelectedValue + "") ? 1 : decimal.Parse(cbbElecXS.SelectedValue + ""),
                LinkElecAccum = "N",
                LinkElecOpenWin = "N",
                LinkElecAutoConfirm = "N",
                LinkElecScaleTransType = "AUTO",
                LinkElecTimeInterval = objHWMaster.LinkElecAutoConfirm.Equals("N") ? 100 : this.TimeInterval,
                LinkStableWeight = "Y",
                LinkChannel = "2"
            };

            // The handler is attached before GetWeightData starts, so the first reading can reach
            // TakeWeight.
            DrasaRia.Device.WeightHelper.GetInstance().TakeWeight += new Action<string>(TakeWeight);
            DrasaRia.Device.WeightHelper.GetInstance().GetWeightData(LinkElecObj);
        }

        /// <summary>
        /// Called by WeightHelper for each reading, which may be on a non-UI thread. Empty text is
        /// ignored.
        /// </summary>
        private void TakeWeight(string obj)
        {
            if (!string.IsNullOrEmpty(obj))
            {
                try
                {
                    decimal weight = 0.000m;
                    // If the text does not parse, TryParse sets weight to 0, so "0" is shown. A
                    // decimal keeps its scale, so "1.250" is shown as "1.250".
                    decimal.TryParse(obj,out weight);

                    string Weight = weight.ToString();
                    // Dispatcher.Invoke moves the text box update onto the UI thread.
                    this.Dispatcher.Invoke(() =>
                    {
                        txtWeight.Text = Weight;
                    });
                }
                catch
                {
                }
            }
        }

        //操作电子称按钮开启
        private void BtnOpenWeight_Click(object sender, RoutedEventArgs e)
        {
            // Flips only the in-memory flag and its image. Nothing is stored until save.
            if (!IsOpenWeight)
            {
                imgOpenWeight.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/Open.png", UriKind.Relative));
                IsOpenWeight = true;
            }
            else
            {
                imgOpenWeight.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/Close.png", UriKind.Relative));
                IsOpenWeight = false;
            }
        }
        #endregion

       

        #region 按键事件

        private void ComElecScaleBaudRate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        private void CbbElecXS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }


        /// <summary>
        /// Opens or closes the drop-down on each left click, so a click anywhere on the brand box
        /// toggles its list.
        /// </summary>
        private void CmdBrand_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ComboBox cbx = (ComboBox)sender;
            if (cbx.IsDropDownOpen)
            {
                cbx.IsDropDownOpen = false;
            }
            else
            {
                cbx.IsDropDownOpen = true;
            }
        }


        #endregion
    }
}
