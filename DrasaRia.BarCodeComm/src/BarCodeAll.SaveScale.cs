using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.BarCodeComm
{
    public partial class BarCodeAll
    {
        /// <summary>
        /// The file prefix of the brand of this scale type ("DH", "DJ", "TLD" ...).
        /// </summary>
        public string GetBrandFile(BarCodesCaleType barCodesCaleType)
        {
            return brandFiles[barCodesCaleType == BarCodesCaleType.DhRemoveDish ? (int)BarCodesCaleType.DH : (int)barCodesCaleType];
        }

        /// <summary>
        /// Writes the scales of one brand as JSON to BarCode\{brand}_IPelecPLUType.ini.
        /// </summary>
        public void SaveScale(List<BarCodeSetData> lstScale, string brand)
        {
            string json = "";
            // On a null or empty list, json stays empty, and FileMode.Create truncates the file to
            // just a line break.
            if (lstScale != null && lstScale.Count > 0)
            {
                JsonFile<List<BarCodeSetData>> jsonObject = new JsonFile<List<BarCodeSetData>>();
                json = jsonObject.GetJsonString(lstScale);
            }
            try
            {
                using (System.IO.FileStream fStreamTaskPath = new System.IO.FileStream(System.Windows.Forms.Application.StartupPath + string.Format("\\BarCode\\{0}_IPelecPLUType.ini", brand), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    using (System.IO.StreamWriter sTask = new System.IO.StreamWriter(fStreamTaskPath, System.Text.Encoding.GetEncoding("GB2312")))
                    {
                        sTask.WriteLine(json);
                        sTask.Close();
                    }
                    if (fStreamTaskPath != null)
                        fStreamTaskPath.Close();
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("保存终端配置失败" + ex.Message);
            }
        }

        public XmlUtils xmlUtils { get; set; } = new XmlUtils();

        /// <summary>
        /// Rebuilds the shared TLD files (TldDeviceList.xml, TldScaleAddress.ini, TldTransScale.ini)
        /// from these TLD scales, in their order.
        /// </summary>
        public void SaveTldScale(List<BarCodeSetData> tldScale)
        {
            // The shared TLD files are deleted and then rebuilt from these TLD scales, so no entry
            // for a removed scale can survive. With no TLD scale they stay deleted.
            string strTldDeviceList = strDicBarCode + "\\TldDeviceList.xml";
            if (System.IO.File.Exists(strTldDeviceList))
            {
                System.IO.File.Delete(strTldDeviceList);
            }

            string strTldScaleAddress = strDicBarCode + "\\TldScaleAddress.ini";
            if (System.IO.File.Exists(strTldScaleAddress))
            {
                System.IO.File.Delete(strTldScaleAddress);
            }

            string strTldTransScale = strDicBarCode + "\\TldTransScale.ini";
            if (System.IO.File.Exists(strTldTransScale))
            {
                System.IO.File.Delete(strTldTransScale);
            }
            if (tldScale != null && tldScale.Count > 0)
            {
                Devices devArray = new Devices();
                devArray.Scale = new List<Scales>();
                IniApi.IniWriteFile("CONFIG", "THREADNUM", "10", "TldScaleAddress.ini");
                IniApi.IniWriteFile("CONFIG", "MEDIA", "1", "TldScaleAddress.ini");
                              
                // The INI sections and the XML device list are both built in the
                // same IPName order taken from the sorted tldScale.
                tldScale.ForEach(p =>
                {
                    IniApi.IniWriteFile(p.IPName, "NAME", p.PLUType, "TldScaleAddress.ini");
                    IniApi.IniWriteFile(p.IPName, "IP", p.IP, "TldScaleAddress.ini");
                    IniApi.IniWriteFile(p.IPName, "PORT", "3001", "TldScaleAddress.ini");
                    IniApi.IniWriteFile(p.IPName, "STYLE", "0", "TldScaleAddress.ini");
                    try
                    {
                        //添加任务栏路径
                        using (System.IO.FileStream fStreamTaskPath = new System.IO.FileStream(strTldTransScale, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
                        {
                            using (System.IO.StreamWriter sTask = new System.IO.StreamWriter(fStreamTaskPath, System.Text.Encoding.GetEncoding("GB2312")))
                            {
                                string scaleLine = p.IPName + ":" + strDicBarCode + "\\BarCode.txt";
                                sTask.WriteLine(scaleLine);
                                sTask.Close();
                            }
                            if (fStreamTaskPath != null)
                                fStreamTaskPath.Close();
                        }
                    }
                    catch
                    {

                    }
                    devArray.Scale.Add(GetTldScale(p));
                });
                string strPath = strDicBarCode + "\\TldDeviceList.xml";

                xmlUtils.Save(devArray, strPath, Encoding.UTF8);
            }
        }

        private static Scales GetTldScale(BarCodeSetData scale)
        {
            return new Scales()
            {
                DeviceID = scale.IPName,
                ScaleNo = scale.IPName,
                ScaleType = scale.PLUType,
                ConnectParams = new ConnectParam()
                {
                    NetworkParams = new NetworkParam()
                    {
                        Address = scale.IP,
                        Port = "3001"
                    }
                },
                DataFile = "Command1.xml"
            };
        }
    }
}
