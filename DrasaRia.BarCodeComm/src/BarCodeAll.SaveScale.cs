using System;
using System.Collections.Generic;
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
    }
}
