using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    partial class FrmStoreSet
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void BtnTabPag4_Click(object sender, System.EventArgs e)
        {
            this.curTabPage = this.tabControl1.SelectedTab;
            this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag1.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag3.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag6.ForeColor = System.Drawing.Color.White;
            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag5.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.SelectedTab = this.tabPage6;
        }

        private void BtnTabPag5_Click(object sender, System.EventArgs e)
        {
            this.curTabPage = this.tabControl1.SelectedTab;
            this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag1.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag3.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag6.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag5.ForeColor = System.Drawing.Color.White;
            this.tabControl1.SelectedTab = this.tabPage7;
        }

        private void cmdXFJName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmdXFJName.SelectedValue.ToString() == "GZKJ-TJ-DJ8")
            {
                comPostMethod.Visible = true;
                label57.Visible = true;
            }
            else
            {
                comPostMethod.Visible = false;
                label57.Visible = false;
            }
        }

        private void comPostMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comPostMethod.SelectedIndex.ToString() == "0")
            {
                btnTest.Visible = true;
                cmbBoT.Visible = true;
                label51.Visible = true;
                cmdXFJPort.Visible = true;
                label49.Visible = true;
            }
            else
            {
                btnTest.Visible = false;
                cmbBoT.Visible = false;
                label51.Visible = false;
                cmdXFJPort.Visible = false;
                label49.Visible = false;
            }
        }

        private void btnDeviceDescInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                List<string> list = GetMacByNetworkInterface();

                if (list != null && list.Count > 0)
                {
                    string mac = string.Empty;

                    foreach (string item in list)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            mac = item;
                            break;
                        }
                    }

                    for (int i = 0; i < list.Count; i++)
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness("设备序列号:" + (i + 1) + ":" + list[i]);
                    }
                    string serialNumber = FrmStoreSet.GetSerialNumber();

                    string cpuinfo = FrmStoreSet.GetCPUProcessorID();

                    string Result = mac + "," + serialNumber + "," + cpuinfo;

                    if (!string.IsNullOrEmpty(Result))
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(FrmStoreSet.StringToHexString(Result, System.Text.Encoding.UTF8));
                    }
                }
                else
                {
                    MessageBox.Show("没有检测到有线网络,检查是否禁用!");
                }

            }
            catch(Exception ex)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取电脑信息失败:" + ex.Message);
            }
        }

        public static List<string> GetMacByNetworkInterface()
        {
            List<string> list = new List<string>();
            try
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface item in interfaces)
                {
                    if (item.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        list.Add(item.GetPhysicalAddress().ToString().ToLower());
                    }
                }
            }
            catch
            {

            }
            return list;
        }

        public static List<string> GetWXMacByNetworkInterface()
        {
            List<string> list = new List<string>();
            try
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface item in interfaces)
                {
                    if (item.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                    {
                        list.Add(item.GetPhysicalAddress().ToString().ToLower());
                    }
                }
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// 获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        public static string GetSerialNumber()
        {
            string DiskID = null;
            try
            {
                ManagementObjectSearcher searcher1 = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                foreach (ManagementObject wmi_HD in searcher1.Get())
                {
                    DiskID = wmi_HD["SerialNumber"].ToString().Trim();
                    break;
                }
            }
            catch
            {

            }
            return DiskID;
        }

        /// <summary>  
        /// 获取cpu序列号  
        /// </summary>  
        /// <returns></returns>  
        public static string GetCPUProcessorID()
        {
            string cpuInfo = null;
            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    cpuInfo = mo.Properties["processorid"].Value.ToString();
                    break;
                }
            }
            catch
            {

            }
            return cpuInfo;
        }

        //将字符串转换为16进制编码 
        public static string StringToHexString(string _str, Encoding encode)
        {
            string strResult = string.Empty;
            try
            {

                _str = _str.Replace(" ", "");
                var bytesMsg = encode.GetBytes(_str);
                for (int i = 0; i < bytesMsg.Length; i++)
                {
                    strResult = strResult + Convert.ToString(bytesMsg[i], 16);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            return strResult;
        }

        private void btnWXDeviceDescInfo_Click(object sender, System.EventArgs e)
        {
            List<string> list = GetWXMacByNetworkInterface();

            if (list != null && list.Count > 0)
            {
                string mac = string.Empty;

                foreach (string item in list)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        mac = item;
                        break;
                    }
                }

                for (int i = 0; i < list.Count; i++)
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness("设备序列号:" + (i + 1) + ":" + list[i]);
                }
                string serialNumber = FrmStoreSet.GetSerialNumber();

                string cpuinfo = FrmStoreSet.GetCPUProcessorID();

                string Result = mac + "," + serialNumber + "," + cpuinfo;

                if (!string.IsNullOrEmpty(Result))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(FrmStoreSet.StringToHexString(Result, System.Text.Encoding.UTF8));
                }
            }
            else
            {
                MessageBox.Show("没有检测到无线网络,检查是否禁用!");
            }
        }

        private void btnDownActiveFile_Click(object sender, System.EventArgs e)
        {
            string mac = GetMac();

            if (string.IsNullOrEmpty(mac))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取本机电脑MAC地址为空,请检查电脑再试!");
                return;
            }

            // 下载指定文件  
            string filePath = "/docfile/" + mac + "/aiactivate/license.txt";
            if (String.IsNullOrWhiteSpace(filePath)) { return; }

            string httpServerUri = "https://downloads.example//";
            if (string.IsNullOrWhiteSpace(httpServerUri)) { return; }

            string remoteFile = string.Format("{0}/{1}", httpServerUri, filePath);

            string localFileFolder = Application.StartupPath + @"\files";
            string localFileName = "license.txt";

            string localFile = localFileFolder + "\\" + localFileName;
            System.Net.HttpWebRequest request = null;
            try
            {
                
                System.Net.WebRequest req = System.Net.WebRequest.Create(remoteFile);
                request = (System.Net.HttpWebRequest)req;
                request.Method = "Get";
                request.ContentType = "application/json;charset=UTF-8";
                System.Net.WebResponse wr = request.GetResponse();
                System.IO.Stream stream = wr.GetResponseStream();
                System.IO.Stream stream2 = new System.IO.FileStream(localFile, System.IO.FileMode.Create);
                long size = 0;
                byte[] buf = new byte[1024 * 1024 * 20];
                int n = stream.Read(buf, 0, buf.Length);
                while (n > 0)
                {
                    size = n + size;
                    stream2.Write(buf, 0, n);
                    n = stream.Read(buf, 0, buf.Length);
                }
                stream2.Close();
                stream.Close();
                MessageBox.Show("生成成功,文件存放路径:" + localFileFolder);
            }
            catch (System.Exception ex)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("license下载失败,错误：" + ex.ToString());
                DrasaRia.TLog.Log.SaveLogByBusiness("license下载失败,错误：" + ex.ToString());
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        private string GetMac()
        {
            string mac = "";
            try
            {
                List<string> list = GetMacByNetworkInterface();

                if (list != null && list.Count > 0)
                {
                    mac = string.Empty;

                    foreach (string item in list)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            mac = item;
                            break;
                        }
                    }


                    return mac;
                }
                else
                {
                    List<string> listWX = GetWXMacByNetworkInterface();
                    if (listWX != null && listWX.Count > 0)
                    {
                        string macWX = string.Empty;

                        foreach (string item in listWX)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                macWX = item;
                                break;
                            }
                        }

                        return macWX;
                    }
                    else
                    {
                        MessageBox.Show("没有检测到MAC地址,请联系管理员!");
                        return "";
                    }
                }


            }
            catch (Exception ex)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取电脑信息失败:" + ex.Message);
                return "";
            }

        }
    }
}
