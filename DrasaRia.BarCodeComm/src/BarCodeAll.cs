using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.BarCodeComm
{
    /// <summary>
    /// The barcode scales set up on this till: the scale brand in use and the scales saved per
    /// brand in BarCode\{brand}_IPelecPLUType.ini (written by the barcode scale settings).
    /// </summary>
    public partial class BarCodeAll
    {
        private static readonly object lockInstance = new object();
        private static BarCodeAll instance;

        // File prefix of each brand code "0".."6", the same codes as BarCodeSetData.Brand.
        private static readonly string[] brandFiles = { "DH", "DJ", "SG", "TLD", "AB", "RD", "TH" };

        public static BarCodeAll GetInstance()
        {
            lock (lockInstance)
            {
                return instance ?? (instance = new BarCodeAll());
            }
        }

        /// <summary>
        /// The scale brand chosen in the settings ("key：name" under POS/CurrentBarCode), 大华 when unset.
        /// </summary>
        public BarCodesCaleType GetBarCodeType()
        {
            string currentValue = INIFile.GetInstance().IniReadValue("POS", INIType.CurrentBarCode.ToString());
            int type;
            int.TryParse(string.IsNullOrEmpty(currentValue) ? "0" : currentValue.Split('：')[0], out type);
            return (BarCodesCaleType)type;
        }

        /// <summary>
        /// The scales saved for the brand of this scale type; empty when none are saved.
        /// </summary>
        public List<BarCodeSetData> LoadIpElecPLUType(BarCodesCaleType barCodesCaleType)
        {
            int brand = barCodesCaleType == BarCodesCaleType.DhRemoveDish ? (int)BarCodesCaleType.DH : (int)barCodesCaleType;
            if (brand < 0 || brand >= brandFiles.Length)
            {
                return new List<BarCodeSetData>();
            }
            string path = Path.Combine(Application.StartupPath, "BarCode", brandFiles[brand] + "_IPelecPLUType.ini");
            if (!File.Exists(path))
            {
                return new List<BarCodeSetData>();
            }
            string json = File.ReadAllText(path, Encoding.GetEncoding("GB2312")).Trim();
            return new JsonFile<List<BarCodeSetData>>().GetInstanceByStr(json) ?? new List<BarCodeSetData>();
        }

        /// <summary>
        /// The scales saved for every brand.
        /// </summary>
        public List<BarCodeSetData> LoadScales()
        {
            List<BarCodeSetData> scales = new List<BarCodeSetData>();
            for (int brand = 0; brand < brandFiles.Length; brand++)
            {
                scales.AddRange(LoadIpElecPLUType((BarCodesCaleType)brand));
            }
            return scales;
        }

        /// <summary>
        /// The chosen scales as download entries, the prompt row "请选择条码秤" left out.
        /// </summary>
        public List<BarList> GetBarCodeSetDataToList(List<BarCodeSetData> scales)
        {
            List<BarList> barList = new List<BarList>();
            if (scales == null)
            {
                return barList;
            }
            int sortNo = 0;
            foreach (BarCodeSetData p in scales)
            {
                if (p.IP.Equals("请选择条码秤"))
                {
                    continue;
                }
                barList.Add(new BarList() { SortNo = sortNo++, IP = p.IP, Name = p.IPName, Brand = p.Brand, Completion = string.Format("设备{0}检查中,请稍后...", p.IPName), Type = p.PLUType });
            }
            return barList;
        }
    }
}
