using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Microsoft.VisualBasic;

namespace DrasaRia.BarCodeComm
{
    /// <summary>
    /// The barcode files each scale brand reads: the item list written as the brand's PLU file
    /// under BarCode\, with the barcode settings saved on this till (or set by the barcode scale
    /// screen before it exports).
    /// </summary>
    public partial class BarCodeAll
    {
        string strDicBarCode = Application.StartupPath + @"\BarCode";
        string strBarCodeFileName = Application.StartupPath + @"\BarCode\BarCode.txt";
        string strAclasHotKeyFileName = Application.StartupPath + @"\BarCode\HotKey.txt";
        string strDrasaRiaHotKeyFileName = Application.StartupPath + @"\BarCode\DrasaRiaHotKey.txt";
        /// <summary>
        /// 寺冈雷达SG
        /// </summary>
        string strSGBarCode = Application.StartupPath + @"\BarCode\Digicon";
        string strSGFileName = Application.StartupPath + @"\BarCode\Digicon\plu_import.csv";
        string strSGFolder = Application.StartupPath + @"\BarCode\Digicon";
        string strSGHotKeyName = Application.StartupPath + @"\BarCode\Digicon\kas_import.csv";

        private decimal? ratioData;
        private string elecPrefixItem;
        private string barcodeRule;
        private decimal? labelNo;
        private string abSaveType;

        /// <summary>
        /// 价格倍数（计重商品的价格乘以此数）；未设置时取保存的设置
        /// </summary>
        public decimal RatioData
        {
            get { return ratioData ?? (ratioData = SysConfig.GetInstance().SysINIData.RatioPrice).Value; }
            set { ratioData = value; }
        }

        /// <summary>
        /// 条码前缀；未设置时取保存的条码秤设置
        /// </summary>
        public string ElecPrefixItem
        {
            get { return elecPrefixItem ?? (elecPrefixItem = ElecSetting != null ? ElecSetting.LinkElecPrefixItem ?? "" : SysConfig.ElecPrefixItem ?? ""); }
            set { elecPrefixItem = value; }
        }

        /// <summary>
        /// 条码规则（FFWWWWWEEEEEC 等）；未设置时取保存的条码秤设置
        /// </summary>
        public string BarcodeRule
        {
            get { return barcodeRule ?? (barcodeRule = ElecSetting != null && !string.IsNullOrEmpty(ElecSetting.LinkElecBarRule) ? ElecSetting.LinkElecBarRule : "FFWWWWWEEEEEC"); }
            set { barcodeRule = value; }
        }

        /// <summary>
        /// 标签编号；未设置时取保存的设置
        /// </summary>
        public decimal LabelNo
        {
            get { return labelNo ?? (labelNo = DataParse.GetDecimal(INIFile.GetInstance().IniReadValue("POS", INIType.CurrentDownLabelNum.ToString()))).Value; }
            set { labelNo = value; }
        }

        /// <summary>
        /// 爱宝PLU保存方式（286/288）；未设置时取保存的设置
        /// </summary>
        public string AbSaveType
        {
            get { return abSaveType ?? (abSaveType = INIFile.GetInstance().IniReadValue("POS", INIType.ElecPLUSaveType.ToString())); }
            set { abSaveType = value; }
        }

        private static HardwareSettingMaster ElecSetting
        {
            get { return HardwareSettingBLL.GetInstance().GetElecSettingModel(); }
        }

        /// <summary>
        /// 当前选中的条码秤
        /// </summary>
        public BarCodeSetData CurrentScale { get; set; }

        /// <summary>
        /// 爱宝条码秤的PLU（导出时生成）
        /// </summary>
        public List<PLU> AbPlus { get; set; }

        /// <summary>
        /// 爱宝条码秤的热键（导出时生成）
        /// </summary>
        public List<ABHotKey> AbKeys { get; set; }

        /// <summary>
        /// 截取指定长度的字符
        /// </summary>
        /// <param name="src"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string GetLengthString(string src, int len)
        {
            if (src.Length == len)
            {
                return src;
            }
            if (src.Length < len)
            {
                return "".PadLeft(len - src.Length, '0') + src;
            }
            // Truncation keeps the tail, so two codes that differ only in their leading digits map
            // to the same fixed-width value.
            return src.Substring(src.Length - len, len);
        }

        //获取要导出的条码文件
        /// <summary>
        /// 生成条码文件
        /// </summary>
        /// <param name="strCodeType">条码文件类型</param>
        /// <param name="processType">true导出;false下载</param>
        /// <returns>是否成功创建文件</returns>
        public bool GetBarCodeForTxt(BarCodesCaleType strCodeType, NewAndOldType newAndOldType, ProcessType processType, List<ItemMaster> itemMasters, AclassDataType aclassDataType, DrasaRia.Common.PackDef.PACKTYPE drasaRiaDataType = default(DrasaRia.Common.PackDef.PACKTYPE), int iFB = 0)
        {
            string info = "";
            if (itemMasters != null && itemMasters.Count > 0)
            {
                if (strCodeType == BarCodesCaleType.DHBarCode)
                {
                    info = WriteFile(itemMasters, strBarCodeFileName, "DHTM_A") ? "大华条码秤导出成功" : "大华条码秤导出失败";
                }
                if (strCodeType == BarCodesCaleType.SGBarCode)
                {
                    info = WriteFileForSGOld(itemMasters, strBarCodeFileName) ? "txt文件导出成功" : "寺冈条码导出失败";
                    // Teraoka writes both files and appends both results. One success is enough
                    // for the method to report success.
                    info += WriteFileForSGNew(itemMasters) ? "csv文件成功" : "寺冈条码导出失败";
                }
                if (strCodeType == BarCodesCaleType.TldBarCode)
                {
                    info = TLDWriteFile(itemMasters, strBarCodeFileName, newAndOldType) ? "托利多条码导出成功" : "托利多条码导出失败";
                }
                if (strCodeType == BarCodesCaleType.DJBarCode)
                {
                    info = DJWriteFile(itemMasters, strBarCodeFileName, newAndOldType, aclassDataType) ? "顶尖条码导出成功" : "顶尖条码导出失败";
                }
                if (strCodeType == BarCodesCaleType.RDBarCode)
                {
                    info = RDWriteFile(itemMasters, strBarCodeFileName) ? "容大条码导出成功" : "容大条码导出失败";
                }
                if (strCodeType == BarCodesCaleType.ABBarCode)
                {
                    info = ABWriteFile(itemMasters, strBarCodeFileName, drasaRiaDataType) ? "爱宝条码导出成功" : "爱宝条码导出失败";
                }
                if (strCodeType == BarCodesCaleType.THBarCode)
                {
                    info = THWriteFile(itemMasters, strBarCodeFileName, iFB) ? "太航条码导出成功" : "太航条码导出失败";
                }
                if (processType == ProcessType.Export)
                {
                    if (!string.IsNullOrEmpty(info) && info.Contains("成功"))
                    {
                        string msg = string.Format("文件导出成功，位于此目录下:\r\n{0}", strDicBarCode);
                        if (strCodeType == BarCodesCaleType.SGBarCode)
                        {
                            if (info.Contains("txt"))
                            {
                                msg = string.Format("txt文件导出成功，位于此目录下:\r\n{0}", strDicBarCode);
                                DrasaRiaMessageBox.ShowConfirmMsg(msg, "txt文件类型导出路径提示", null);
                            }
                            if (info.Contains("csv"))
                            {
                                msg = string.Format("csv文件导出成功，位于此目录下:\r\n{0}", strSGBarCode);
                                DrasaRiaMessageBox.ShowConfirmMsg(msg, "csv文件类型导出路径提示", null);
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(msg);
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(info);
                    }
                }
            }
            else
            {
                info = "请先选择要导出的条码商品";
                DrasaRiaMessageBox.ShowMsg("请先选择要导出的条码商品");
            }
            // In download mode no message is shown; the caller relies on this return value alone.
            if (!string.IsNullOrEmpty(info) && info.Contains("成功"))
            {
                return true;
            }
            return false;

        }


        #region 大华秤
        /// <summary>
        /// 生成大华条码文件
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="sStuName"></param>
        /// <returns></returns>
        private bool WriteFile(List<ItemMaster> lst, string sStuName, string brand)
        {
            try
            {
                // FileMode.Create truncates any existing file, so a failure partway leaves a
                // partial file while the method still returns false.
                using (FileStream stream = new FileStream(sStuName, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("GB2312")))
                    {
                        if (!string.IsNullOrEmpty(brand) && brand.Equals("DHTM_A"))//条码秤品牌大华
                        {
                            string tmpPlu;
                            foreach (ItemMaster item in lst)
                            {
                                // Each Dahua line starts with "1P", then a 4-digit key code; a
                                // non-empty ElecPLU takes priority over the item code. Example:
                                // ElecPLU "12" gives "0012", and item code "123456" with no
                                // ElecPLU gives "3456".
                                StringBuilder sbBuilder = new StringBuilder("1P");
                                tmpPlu = item.ItemCode;
                                if (!string.IsNullOrEmpty(item.ElecPLU))
                                {
                                    tmpPlu = item.ElecPLU;
                                }
                                sbBuilder.Append(GetLengthString(tmpPlu, 4));
                                sbBuilder.Append('A');
                                sbBuilder.Append(ElecPrefixItem.Trim());
                                sbBuilder.Append(GetLengthString(item.ItemCode, 5));
                                // Only "Z" items use RatioData; every other item is priced as is.
                                // MeasureFlag must not be null or Equals throws, and the catch
                                // then reports the whole file as failed.
                                decimal rate = item.MeasureFlag.Equals("Z") ? RatioData : 1.00m;
                                // The price field is six digits. Price is multiplied by 100, and
                                // by RatioData when MeasureFlag is "Z", then rounded. Example:
                                // 12.5 with rate 1 gives 1250, written as "001250". A value longer
                                // than six digits keeps only its last six digits, so large prices
                                // lose their leading digits.
                                sbBuilder.Append(GetLengthString(Decimal.Round(item.RetailPrice * 100 * rate).ToString(), 6));
                                // The weighing/unit flag is written inverted compared with the
                                // Teraoka txt line: "Z" writes '0' here but '1' there.
                                sbBuilder.Append(item.MeasureFlag.Equals("Z") ? '0' : '1');
                                sbBuilder.Append("000000");//保证期
                                // "N0" rounds ValidityDays to a whole number with group
                                // separators; removing the commas then padding gives three digits,
                                // e.g. 7 gives "007" and 1200 gives "120". Longer values are cut
                                // to their first three digits, not their last.
                                string vdays = item.ValidityDays.ToString("N0").Replace(",", "").PadLeft(3, '0');
                                if (!string.IsNullOrEmpty(vdays) && vdays.Length > 3)
                                {
                                    vdays = vdays.Substring(0, 3);
                                }
                                sbBuilder.Append(vdays);//保鲜期
                                sbBuilder.Append(ElecPrefixItem.Trim());
                                sbBuilder.Append("00");
                                sbBuilder.Append("0000000000000");
                                sbBuilder.Append("00000");
                                sbBuilder.Append("00");
                                sbBuilder.Append("00");
                                sbBuilder.Append("010610071220131830192440");
                                sbBuilder.Append("##");
                                sbBuilder.Append(item.ItemName);
                                sbBuilder.Append("##");
                                sbBuilder.Append(SysConfig.GetInstance().SysINIData.IsDownPyCode ? item.PYCode ?? "" : "");
                                sbBuilder.Append("##");
                                writer.WriteLine(sbBuilder);
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 寺岗电子秤
        private bool WriteFileForSGOld(List<ItemMaster> lst, string sStuName)
        {
            try
            {
                using (FileStream stream = new FileStream(sStuName, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("GB2312")))
                    {
                        foreach (ItemMaster item in lst)
                        {
                            string tmpPlu;
                            StringBuilder sbBuilder = new StringBuilder();
                            tmpPlu = item.ItemCode;
                            if (!string.IsNullOrEmpty(item.ElecPLU))
                            {
                                tmpPlu = item.ElecPLU;
                            }
                            sbBuilder.Append(GetLengthString(tmpPlu, 4));
                            sbBuilder.Append(',');
                            sbBuilder.Append(item.ItemName);
                            sbBuilder.Append(',');
                            // The decimal built here is 1.00 (100 with scale 2), so non-"Z" prices
                            // are written unchanged but with two decimals, e.g. 3.5 is written as
                            // "3.50".
                            decimal rate = item.MeasureFlag.Equals("Z") ? RatioData : new decimal(100, 0, 0, false, 2);
                            sbBuilder.Append((item.RetailPrice * rate).ToString());
                            sbBuilder.Append(',');
                            sbBuilder.Append(item.MeasureFlag.Equals("Z") ? '1' : '0');
                            sbBuilder.Append(',');
                            sbBuilder.Append(GetLengthString(item.ItemCode, 5));
                            sbBuilder.Append(',');
                            // "N0" can insert group separators, e.g. 1200 is written as "1,200",
                            // which adds an extra comma-separated field to the line.
                            sbBuilder.Append(item.ValidityDays.ToString("N0"));
                            sbBuilder.Append(',');
                            sbBuilder.Append(ElecPrefixItem.Trim());
                            sbBuilder.Append(',');
                            sbBuilder.Append("2,1");
                            writer.WriteLine(sbBuilder);
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 简体转繁体
        /// </summary>
        /// <param name="strSimple">待转换的字符串</param>
        /// <returns> 繁体字符串</returns> 
        public static string ToTraditionalChinese(string strSimple)
        {
            if (string.IsNullOrEmpty(strSimple))
            { return string.Empty; }
            return Strings.StrConv(strSimple, VbStrConv.TraditionalChinese, 0);
        }




        /// <summary>
        ///生成新版寺冈电子秤条码文件
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        private bool WriteFileForSGNew(List<ItemMaster> lst)
        {
            bool resut = true;
            try
            {
                if (!System.IO.Directory.Exists(strSGFolder))
                {
                    System.IO.Directory.CreateDirectory(strSGFolder);
                }
                using (FileStream stream = new FileStream(strSGFileName, FileMode.Create, FileAccess.Write))
                {

                    // This file is Big5-encoded, so the item names are first converted to
                    // Traditional Chinese; characters Big5 cannot encode are replaced by the
                    // encoder.
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("Big5")))
                    {
                        foreach (ItemMaster item in lst)
                        {
                            StringBuilder sbBuilder = new StringBuilder();
                            //这里把商品名称转成繁体
                            string orgName = ToTraditionalChinese(item.ItemName);
                            string tmpPlu;
                            tmpPlu = item.ItemCode;
                            if (!string.IsNullOrEmpty(item.ElecPLU))
                            {
                                tmpPlu = item.ElecPLU;
                            }
                            sbBuilder.Append(tmpPlu);
                            sbBuilder.Append(",");
                            sbBuilder.Append(GetLengthString(item.ItemCode, 5));
                            sbBuilder.Append(",");
                            sbBuilder.Append(orgName);
                            sbBuilder.Append(",");
                            sbBuilder.Append(item.PYCode);
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(item.RetailPrice.ToString());
                            sbBuilder.Append(",");
                            sbBuilder.Append(item.MeasureFlag.Equals("Z") ? "0" : "1");
                            sbBuilder.Append(",");
                            sbBuilder.Append(ElecPrefixItem.Trim());
                            sbBuilder.Append(",");
                            sbBuilder.Append("5");
                            sbBuilder.Append(",");
                            sbBuilder.Append(item.ValidityDays.ToString("N0"));
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append("17");
                            sbBuilder.Append(",");
                            sbBuilder.Append("997");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append("优");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append(item.RetailPrice.ToString());
                            sbBuilder.Append(",");
                            sbBuilder.Append("0");
                            sbBuilder.Append(",");
                            sbBuilder.Append(" ");
                            sbBuilder.Append(",");
                            sbBuilder.Append("1");
                            sbBuilder.Append(",");
                            // A 13-character barcode rule selects EAN; every other length selects
                            // ITF.
                            sbBuilder.Append((SysConfig.GetInstance().G_hardwareConfig.LinkElecBarRule.Length == 13) ? "EAN" : "ITF");

                            writer.WriteLine(sbBuilder);
                        }
                        // Returning inside the using still flushes and closes the file before the
                        // method exits.
                        return resut;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("寺岗传称异常:" + ex.Message);
                resut = false;
            }
            return resut;
        }

        public List<SGPLUTable> SGToPLUList(List<ItemMaster> itemlist)
        {

            try
            {
                List<SGPLUTable> sgplulist = new List<SGPLUTable>();
                SGPLUTable sgpluTab = new SGPLUTable();
                foreach (var item in itemlist)
                {
                    sgpluTab = new SGPLUTable();
                    sgpluTab.PluCode = item.ElecPLU;
                    sgpluTab.itemCode = item.ItemCode;
                    sgpluTab.itemName1 = item.ItemName;
                    sgpluTab.itemName2 = item.PYCode;
                    sgpluTab.itemName3 = "";
                    sgpluTab.itemName4 = "";
                    sgpluTab.itemPrice = item.RetailPrice.ToString();
                    sgpluTab.MeasureFlag = item.MeasureFlag == "Z" ? "0" : "1";
                    // The prefix is used as barcode identification only when the INI value
                    // BarStatus is "1"; otherwise "0" is written.
                    if (INIFile.GetInstance().IniReadValue("POS", INIType.BarStatus.ToString()) == "1")
                    {
                        sgpluTab.BarCodeIdentification = ElecPrefixItem.Trim();
                    }
                    else
                    {
                        sgpluTab.BarCodeIdentification = "0";
                    }
                    sgpluTab.BarCodeNo = "5";
                    sgpluTab.ValidityDays = item.ValidityDays.ToString();
                    sgpluTab.SalseDays = item.ValidityDays.ToString();
                    sgpluTab.PackagingDays = "0";
                    sgpluTab.LabelFormatNo = "17";  //机顶条码纸
                    sgpluTab.ZuHao = "";
                    sgpluTab.TeShuInfo = item.grade;//#等级
                    sgpluTab.TeShuInfo2 = "";
                    sgpluTab.TeShuInfo3 = "";
                    sgpluTab.TeShuInfo4 = "";
                    sgpluTab.TeShuInfo5 = "";
                    sgpluTab.CompositionInfo = item.component;
                    sgpluTab.CompositionInfo2 = "";
                    sgpluTab.CompositionInfo3 = "";
                    sgpluTab.CompositionInfo4 = "";
                    sgpluTab.CompositionInfo5 = "";
                    sgpluTab.QRCodeInfo = "";
                    sgpluTab.RetroactiveOpen = "0";   //追溯开关,0关闭,1打开
                    sgpluTab.Retroactiveinfo = "";    //追溯信息
                    sgpluTab.UpdatePriceOpen = "0";   //随时改开关0关闭,1打开
                    string t_BarCodeType = "";
                    // Only these two barcode layouts count as EAN; any other selection becomes
                    // ITF. A null SelectedValue throws and is caught, making the method return
                    // null.
                    if (BarcodeRule == "FFWWWWWEEEEEC"
                        || BarcodeRule == "FFWWWWWNNNNNC")
                    {
                        t_BarCodeType = "EAN";
                    }
                    else
                    {
                        t_BarCodeType = "ITF";
                    }
                    sgpluTab.BarCodeType = t_BarCodeType;
                    sgplulist.Add(sgpluTab);
                }
                return sgplulist;
            }
            catch
            {

            }
            return null;
        }

        #endregion

        #region 托利多电子秤
        /// <summary>
        /// 生成条码文件
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="sStuName"></param>
        /// <returns></returns>
        private bool TLDWriteFile(List<ItemMaster> lst, string sStuName, NewAndOldType NewAndOld)
        {
            try
            {
                using (FileStream stream = new FileStream(sStuName, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
                    {
                        // New-format Toledo output goes to OldTldWriteFile2; any other value,
                        // including None, uses the older layout.
                        if (NewAndOld == NewAndOldType.New)
                        {
                            OldTldWriteFile2(lst, writer);
                        }
                        else
                        {
                            OldTldWriteFile1(lst, writer);
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 托利多老线程写条码（部分）
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="pluStream"></param>
        private void OldTldWriteFile1(List<ItemMaster> lst, StreamWriter pluStream)
        {
            string tmpPlu;
            foreach (ItemMaster item in lst)
            {
                StringBuilder plu = new StringBuilder();
                tmpPlu = item.ItemCode;
                if (!string.IsNullOrEmpty(item.ElecPLU))
                {
                    tmpPlu = item.ElecPLU;
                }
                // Toledo key codes are five digits, unlike the four digits used for Dahua and the
                // Teraoka txt file.
                plu.Append(GetLengthString(tmpPlu, 5));
                plu.Append(',');
                plu.Append(GetLengthString(item.ItemCode, 5));
                plu.Append(',');
                plu.Append(',');
                decimal priceFactor = item.MeasureFlag.Equals("Z") ? RatioData : new decimal(100, 0, 0, false, 2);
                plu.Append((item.RetailPrice * priceFactor).ToString());
                plu.Append(',');
                plu.Append('0');
                plu.Append(',');
                plu.Append('0');
                plu.Append(',');
                plu.Append('0');
                plu.Append(',');
                plu.Append(item.ValidityDays.ToString("N0"));
                plu.Append(',');
                plu.Append('0');
                plu.Append(',');
                plu.Append('0');
                plu.Append(',');
                plu.Append(item.MeasureFlag.Equals("Z") ? '0' : '1');
                plu.Append(',');
                plu.Append(item.UnPrice);
                plu.Append(',');
                plu.Append('0');
                plu.Append(',');
                plu.Append(item.ItemName);
                plu.Append(',');
                pluStream.WriteLine(plu);
            }
        }
        #endregion

        /// <summary>
        /// Mettler Toledo 标签机
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="pluStream"></param>
        private void OldTldWriteFile2(List<ItemMaster> lst, StreamWriter pluStream)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The first line is a command header that names the barcode output file; each item
            // line follows it.
            stringBuilder.Append(string.Format("[MT_STAND_FIRE,PLU,WRITE,0,0,0,0,{0}]", strDicBarCode + "\\OldTldBarCode.txt"));
            pluStream.WriteLine(stringBuilder);
            stringBuilder.Clear();
            foreach (ItemMaster item in lst)
            {
                stringBuilder = new StringBuilder();
                string strItemCode = item.ItemCode;
                if (!string.IsNullOrEmpty(item.ElecPLU))
                {
                    strItemCode = item.ElecPLU;
                }
                stringBuilder.Append(GetLengthString(strItemCode, 5));  //PLU
                stringBuilder.Append(',');
                stringBuilder.Append(GetLengthString(item.ItemCode, 13)); //条形码 
                stringBuilder.Append(',');
                stringBuilder.Append('1');  //类别志
                stringBuilder.Append(',');
                // MeasureFlag must not be null here, since Equals is called on it; the same holds
                // in every exporter below.
                decimal sizeValue = item.MeasureFlag.Equals("Z") ? RatioData : 1.00m;
                stringBuilder.Append(item.RetailPrice * sizeValue); //零售价
                stringBuilder.Append(',');
                stringBuilder.Append('0');  //数量
                stringBuilder.Append(',');
                stringBuilder.Append('0');  //电子秤网络地址
                stringBuilder.Append(',');
                // "Z" (sold by weight) writes 0 and anything else writes 1; the same mapping is
                // used for the weight/count flag further on.
                stringBuilder.Append(item.MeasureFlag.Equals("Z") ? '0' : '1');
                stringBuilder.Append(','); //0-数量模式,1-重量模式
                stringBuilder.Append(item.ValidityDays.ToString("N0"));
                stringBuilder.Append(',');  //保存天数
                stringBuilder.Append('0');  //进销天数
                stringBuilder.Append(',');
                stringBuilder.Append('0');  //系列号
                stringBuilder.Append(',');
                stringBuilder.Append(item.MeasureFlag.Equals("Z") ? '0' : '1');  //重量/数量标志
                stringBuilder.Append(',');
                stringBuilder.Append(item.UnPrice);
                stringBuilder.Append(',');
                stringBuilder.Append('0');  //折扣率(不用折扣)
                stringBuilder.Append(',');
                stringBuilder.Append(item.ItemName);  //品名
                stringBuilder.Append(',');
                pluStream.WriteLine(stringBuilder);
            }
        }
        /// <summary>
        /// Writes the PLU file and then the hot-key file. Any exception in either one is swallowed
        /// and reported only as false.
        /// </summary>
        private bool DJWriteFile(List<ItemMaster> lst, string sStuName,NewAndOldType newAndOldType, AclassDataType aclassDataType)
        {

            try
            {
                //生成条码数据文件
                using (FileStream fsPlu = new FileStream(sStuName, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter pluStream = new StreamWriter(fsPlu, Encoding.GetEncoding("GB2312")))
                    {
                        if (newAndOldType == NewAndOldType.New)
                        {
                            AclasNewExport(lst, pluStream);
                        }
                        else
                        {
                            AclasOldExport(lst, pluStream, BarCodesCaleType.DJBarCode);
                        }

                    }
                }
                //生成热键数据文件
                StringBuilder stringBuilderHead=new StringBuilder();
                using (FileStream fshotKeyPlu = new FileStream(strAclasHotKeyFileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (StreamWriter sHotKeyPluStream = new StreamWriter(fshotKeyPlu, Encoding.GetEncoding("GB2312")))
                    {
                        //标题栏文件头
                        sHotKeyPluStream.Write(GetAclasHotKeyHeaderLine(stringBuilderHead));
                      
                        foreach (ItemMaster item in lst)
                        {

                            StringBuilder stringBuilderHotKeyPLU = new StringBuilder();
                            string strItemCode = item.ItemCode;
                            if (!string.IsNullOrEmpty(item.ElecPLU))
                            {
                                strItemCode = item.ElecPLU;
                            }
                            // Unlike the PLU file, any integer is accepted here, including zero
                            // and negatives; only text that does not parse gives an error line.
                            int plu = 0;
                            if (!int.TryParse(strItemCode, out plu))
                            {
                                stringBuilderHotKeyPLU.Append(item.ElecPLU + "不正确\r\n");
                                sHotKeyPluStream.Write(stringBuilderHotKeyPLU);
                            }
                            else
                            {
                                stringBuilderHotKeyPLU.Append(plu);//行序            
                                stringBuilderHotKeyPLU.Append('\t');
                                stringBuilderHotKeyPLU.Append(plu);//PLU
                                stringBuilderHotKeyPLU.Append("\r\n");
                                sHotKeyPluStream.Write(stringBuilderHotKeyPLU);                                
                            }

                        }
                    }
                }
               
              
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 新电子称导出条码
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="pluStream"></param>
        private void AclasNewExport(List<ItemMaster> lst, StreamWriter pluStream)
        {
            StringBuilder stringBuilder = new StringBuilder();
            pluStream.Write(GetAclasBarCodeHeaderLine(stringBuilder));
            foreach (ItemMaster item in lst)
            {

                stringBuilder = new StringBuilder();
                string strItemCode = item.ItemCode;
                if (!string.IsNullOrEmpty(item.ElecPLU))
                {
                    strItemCode = item.ElecPLU;
                }
                
                // A PLU that does not parse stays 0, so it is rejected together with zero and
                // negative values, with an error line in the file.
                int plu = 0;
                int.TryParse(strItemCode, out plu);
                if (plu <= 0)
                {
                    stringBuilder.Append(item.ElecPLU + "不正确\r\n");
                    pluStream.Write(stringBuilder);
                }
                else
                {
                    stringBuilder.Append(plu);//行序            
                    stringBuilder.Append('\t');
                    stringBuilder.Append(GetLengthString(item.ItemCode, 5)); //条形码 
                    stringBuilder.Append('\t');
                    stringBuilder.Append(SysConfig.ElecPrefixItem);//条码7位前缀
                    stringBuilder.Append('\t');
                    stringBuilder.Append(item.ItemName);  //品名
                    stringBuilder.Append('\t');
                    // Sold-by-weight items ("Z") have their price multiplied by RatioData; counted
                    // items use a factor of 1.
                    decimal sizeValue = item.MeasureFlag.Equals("Z") ? RatioData : 1.00m;
                    stringBuilder.Append((item.RetailPrice * sizeValue).ToString()); //零售价
                    stringBuilder.Append('\t');
                    string unitIds = "4";
                    if (string.Compare(item.UnitName, "公斤", true) == 0 || string.Compare(item.UnitName, "千克", true) == 0 || string.Compare(item.UnitName, "kg", true) == 0 || string.Compare(item.UnitName, "*", true) == 0 || string.IsNullOrEmpty(item.UnitName))
                    {
                        unitIds = "4";
                    }
                    else
                    {
                        unitIds = "7";
                    }
                    // Sold-by-weight items take the unit code worked out above; counted items
                    // always use 10.
                    string barCodeType = item.MeasureFlag.Equals("Z")
                                         ? unitIds : "10";
                    stringBuilder.Append(barCodeType);//条码格式
                    stringBuilder.Append('\t');
                    // The label type is 2 unless the barcode rule is one of the three known
                    // layouts; the checks ignore case, and since the rules differ, at most one of
                    // them matches.
                    string labelType = "2";
                    if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                    {
                        labelType = "7";
                    }
                    if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                    {
                        labelType = "87";
                    }
                    if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0)
                    {
                        labelType = "94";
                    }
                    stringBuilder.Append(labelType);//标签类型
                    stringBuilder.Append('\t');
                    stringBuilder.Append(LabelNo);
                    stringBuilder.Append('\t');
                    stringBuilder.Append(item.ValidityDays.ToString("N0"));//保存天数
                    stringBuilder.Append('\t');
                    stringBuilder.Append(60);//通讯便利
                    stringBuilder.Append('\t');
                    stringBuilder.Append(240);//包装
                    stringBuilder.Append('\t');
                   
                    stringBuilder.Append("\r\n");
                    pluStream.Write(stringBuilder);
                }
            }
        }
        /// <summary>
        /// 获取头部行
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <returns></returns>
        private StringBuilder GetAclasBarCodeHeaderLine(StringBuilder stringBuilder)
        {
            if (stringBuilder != null)
            {
                stringBuilder.Append("ID");//行序      
                stringBuilder.Append('\t');
                stringBuilder.Append("ItemCode"); //条形码 
                stringBuilder.Append('\t');
                stringBuilder.Append("DepartmentID");  //商品分类
                stringBuilder.Append('\t');
                stringBuilder.Append("Name1");  //品名
                stringBuilder.Append('\t');
                stringBuilder.Append("Price"); //零售价
                stringBuilder.Append('\t');
                stringBuilder.Append("UnitID"); // 单位标志
                stringBuilder.Append('\t');
                stringBuilder.Append("BarcodeType1");  //条码类型
                stringBuilder.Append('\t');
                stringBuilder.Append("Label1ID");//标签类型
                stringBuilder.Append('\t');
                stringBuilder.Append("ValidDate");//保存天数
                stringBuilder.Append('\t');
                stringBuilder.Append("Flag1");
                stringBuilder.Append('\t');
                stringBuilder.Append("Flag2");
                stringBuilder.Append('\t');
                stringBuilder.Append("\r\n");
            }

            return stringBuilder;
        }
        /// <summary>
        /// 旧电子称导出条码
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="pluStream"></param>
        /// <param name="caleType"></param>
        private void AclasOldExport(List<ItemMaster> lst, StreamWriter pluStream, BarCodesCaleType caleType)
        {
            
            foreach (ItemMaster item in lst)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(item.LineNo);//行序            
                stringBuilder.Append(',');
                stringBuilder.Append(item.ItemName);  //品名
                stringBuilder.Append(',');
                string strItemCode = item.ItemCode;
                stringBuilder.Append(GetLengthString(strItemCode, 4)); //物料编码
                stringBuilder.Append(',');
                stringBuilder.Append(GetLengthString(item.ItemCode, 5)); //条形码 
                stringBuilder.Append(',');
                // The same barcode-rule mapping used for label types in the new format, here
                // written into the fifth field, with 2 as the default.
                string unitIds = "2";
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                {
                    unitIds = "7";
                }
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                {
                    unitIds = "87";
                }
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0)
                {
                    unitIds = "94";
                }
                stringBuilder.Append(unitIds);
                stringBuilder.Append(',');
                decimal sizeValue = item.MeasureFlag.Equals("Z") ? RatioData : 1.00m;
                // This format wants the price in whole cents, rounded: a 12.345 retail price with
                // a ratio of 1 is written as 1234.
                stringBuilder.Append((decimal.Round(item.RetailPrice * 100 * sizeValue)).ToString()); //零售价
                // For sold-by-weight items this field is a unit code, 4 for kilograms (also chosen
                // when the unit is blank or "*") and 7 for any other unit; counted items get 10,
                // or "A" for the RD scale format.
                stringBuilder.Append(',');
                string strUnitIds = string.Compare(item.UnitName, "公斤", true) == 0 || string.Compare(item.UnitName, "千克", true) == 0 || string.Compare(item.UnitName, "kg", true) == 0 || string.Compare(item.UnitName, "*", true) == 0 || string.IsNullOrEmpty(item.UnitName)
                    ? "4"
                    : "7";
                string strUnitValue = item.MeasureFlag.Equals("Z") ? strUnitIds : "10";
                if (caleType == BarCodesCaleType.RDBarCode)
                {
                    strUnitValue = item.MeasureFlag.Equals("Z") ? strUnitIds : "A";
                }
                stringBuilder.Append(strUnitValue);//条码格式
                stringBuilder.Append(',');
                stringBuilder.Append(SysConfig.ElecPrefixItem); //条码7位前缀
                stringBuilder.Append(',');
                stringBuilder.Append('0');//PLU重量
                stringBuilder.Append(',');
                stringBuilder.Append(item.ValidityDays.ToString("N0"));
                stringBuilder.Append(','); //保存天数
                stringBuilder.Append('0');//进销天数
                stringBuilder.Append(',');
                stringBuilder.Append('0'); //系列号
                stringBuilder.Append(',');
                stringBuilder.Append('5'); //商品分类
                stringBuilder.Append(',');
                stringBuilder.Append('0'); //整份清零 默认不清零 为0
                stringBuilder.Append(',');
                stringBuilder.Append('0');//折扣率
                stringBuilder.Append(',');
                stringBuilder.Append(LabelNo);//标签类型2007AIBAO就是标签类型
                stringBuilder.Append(',');
                stringBuilder.Append('0');
                stringBuilder.Append(',');
                stringBuilder.Append('0');//会员卡折扣率
                stringBuilder.Append(',');
                stringBuilder.Append('0');
                pluStream.WriteLine(stringBuilder);
            }
        }
        /// <summary>
        /// 获取热键头部
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <returns></returns>
        private StringBuilder GetAclasHotKeyHeaderLine(StringBuilder stringBuilder)
        {
            if (stringBuilder != null)
            {
                stringBuilder.Append("ButtonIndex");//键盘位置      
                stringBuilder.Append('\t');
                stringBuilder.Append("ButtonValue"); //显示值
                stringBuilder.Append("\r\n");
            }
            return stringBuilder;
        }

        /// <summary>
        /// RD电子称条码Export
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="sStuName"></param>
        /// <returns></returns>
        private bool RDWriteFile(List<ItemMaster> lst, string sStuName)
        {

            try
            {
                using (FileStream fs = new FileStream(sStuName, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (StreamWriter sWriter = new StreamWriter(fs, Encoding.GetEncoding("GB2312")))
                    {
                        AclasOldExport(lst, sWriter, BarCodesCaleType.RDBarCode);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// AIBAO职业版
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="sStuName"></param>
        /// <returns></returns>
        private bool ABWriteFile(List<ItemMaster> lst, string sStuName, PackDef.PACKTYPE drasaRiaDataType)
        {            
                        
            try
            {
                using (FileStream fs = new FileStream(sStuName, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (StreamWriter sWriter = new StreamWriter(fs, Encoding.GetEncoding("GB2312")))
                    {
                        DrasaRiaBarExport(lst, sWriter);
                    }
                }
                // The hot-key file is written only for this pack type. It runs after the PLU file
                // is closed, so a failure here returns false even though the PLU file is already
                // complete.
                if (drasaRiaDataType == PackDef.PACKTYPE.TLDData)
                {
                    // Hot keys allow PLU numbers 1 to 50, or 1 to 140 when the 288 model is
                    // selected. Numbers above the limit get a message line and are left out of
                    // AbKeys.
                    int iFirstNum=50;
                    if (AbSaveType=="288")
                    {
                        iFirstNum = 140;
                    }
                    using (FileStream fsHotKey = new FileStream(strDrasaRiaHotKeyFileName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (StreamWriter sWriterHotKey = new StreamWriter(fsHotKey, Encoding.GetEncoding("GB2312")))
                        {
                            // AbKeys is replaced before the loop, so it holds only the keys of the
                            // latest export.
                            AbKeys = new List<ABHotKey>();
                            foreach (ItemMaster item in lst)
                            {
                                StringBuilder stringBuilderHotKeyPLU = new StringBuilder();
                                string strItemCode = item.ItemCode;
                                if (!string.IsNullOrEmpty(item.ElecPLU))
                                {
                                    strItemCode = item.ElecPLU;
                                }
                                int plu = 0;
                                if (!int.TryParse(strItemCode, out plu))
                                {
                                    stringBuilderHotKeyPLU.Append(item.ElecPLU + "不正确\r\n");
                                    sWriterHotKey.Write(stringBuilderHotKeyPLU);
                                }
                                else
                                {
                                    if (plu > iFirstNum)
                                    {
                                        stringBuilderHotKeyPLU.Append(item.ElecPLU +string.Format("快捷键不支持,只支持1-{0}的快捷键\r\n",iFirstNum));
                                        sWriterHotKey.Write(stringBuilderHotKeyPLU);
                                    }
                                    else
                                    {
                                        ABHotKey abHotKey = new ABHotKey();
                                        string strAbPLU = "PLU" + plu;
                                        stringBuilderHotKeyPLU.Append(strAbPLU);//显示值
                                        stringBuilderHotKeyPLU.Append('|');
                                        abHotKey.DrasaRiaBarValue = strAbPLU;
                                        stringBuilderHotKeyPLU.Append(plu);//PLU
                                        abHotKey.DrasaRiaBarKey = plu;
                                        stringBuilderHotKeyPLU.Append("\r\n");
                                        sWriterHotKey.Write(stringBuilderHotKeyPLU);  
                                        AbKeys.Add(abHotKey);
                                    }
                                    
                                }
                            }
                        }
                    }
                }
                
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// AIBao科技导出
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="pluStream"></param>
        private void DrasaRiaBarExport(List<ItemMaster> lst, StreamWriter pluStream)
        {
            // The store number written to every row comes from the selected scale's IPName when
            // IsDownStoreNo is set, and stays 0 when no scale is chosen or IPName does not parse.
            // Otherwise it comes from the barcode prefix, defaulting to "21"; int.Parse throws
            // here if the prefix is not numeric.
            int StoreNo=0;
            if (SysConfig.GetInstance().SysINIData.IsDownStoreNo)
            {
                BarCodeSetData barData=CurrentScale;
                if (barData!=null&&!barData.IP.Equals("请选择条码秤"))
                {
                    int.TryParse(barData.IPName,out StoreNo);
                }
            }
            else
            {
                StoreNo = int.Parse(string.IsNullOrEmpty(SysConfig.ElecPrefixItem) ? "21" : SysConfig.ElecPrefixItem);
            }
            string s288 = "";
            // AbPlus is rebuilt on each export and gets only rows with a PLU above zero, so it
            // lines up with the valid lines written to the file.
            AbPlus = new List<PLU>();
            foreach (ItemMaster item in lst)
            {
                PLU plu = new PLU();
                StringBuilder stringBuilder = new StringBuilder();                
                string strItemCode = item.ItemCode;
                if (!string.IsNullOrEmpty(item.ElecPLU))
                {
                    strItemCode = item.ElecPLU;
                }
                // The ElecPLU, when set, takes precedence over the item code. A value that does
                // not parse or is zero or negative gives an error line in the file instead of a
                // record.
                int pluint=0;
                int.TryParse(strItemCode, out pluint);
                if (pluint <= 0)
                {
                    stringBuilder.Append(item.ElecPLU + "不正确\r\n");
                    pluStream.Write(stringBuilder);
                }
                else
                {
                    stringBuilder.Append(pluint);
                    stringBuilder.Append('|');
                    plu.Num = pluint;
                    string strName = item.ItemName??"";
                    // Names longer than 16 characters are cut to their first 15; a name of exactly
                    // 16 characters is kept whole.
                    if (!string.IsNullOrEmpty(strName)&&strName.Length>16)
                    {
                        strName = strName.Substring(0, 15);
                    }
                    stringBuilder.Append(strName);  //品名
                    stringBuilder.Append('|');
                    plu.Name = strName;
                    stringBuilder.Append(GetLengthString(item.ItemCode, 5)); //条形码 
                    stringBuilder.Append('|');
                    plu.Code = GetLengthString(item.ItemCode, 5); //条形码 
                    decimal sizeValue = item.MeasureFlag.Equals("Z") ? RatioData : 1.00m;
                    stringBuilder.Append(item.RetailPrice * sizeValue); //零售价
                    stringBuilder.Append('|');
                    decimal price = 0.00m;
                    if (decimal.TryParse((item.RetailPrice * sizeValue).ToString(), out price))
                    {
                        // Truncates to two decimals rather than rounding: 12.349 becomes 12.34.
                        // Only the PLU object gets the cut value; the text file keeps the
                        // full-precision price appended above.
                        decimal dPriceRound=decimal.Truncate(price * 100) * 0.01m;
                        plu.Price = (double)dPriceRound;
                    }
                    else
                    {
                        plu.Price = 0.00;
                    }
                   
                    string measureFlage = item.MeasureFlag.Equals("Z") ? "0" : "1";
                    stringBuilder.Append(measureFlage);//0-重量 1-数量
                    stringBuilder.Append('|');
                    plu.Model =int.Parse(measureFlage); 
                    stringBuilder.Append(item.ValidityDays.ToString("N0"));//保存天数
                    stringBuilder.Append('|');
                    plu.Validity = int.Parse(item.ValidityDays.ToString("N0"));
                    stringBuilder.Append("0.000");//固定重量
                    stringBuilder.Append('|');
                    plu.Weight = 0.000;
                    stringBuilder.Append(" ");//条码
                    stringBuilder.Append('|');
                    plu.Ean13 = "";
                    string strMake = item.Remark ?? "";
                    if (!string.IsNullOrEmpty(strMake) && strMake.Length > 16)
                    {
                        strMake = strMake.Substring(0, 15);
                    }
                    stringBuilder.Append(strMake);//备注1
                    stringBuilder.Append('|');
                    plu.Remark1 = strMake;
                    stringBuilder.Append(item.PlaceOrigin);//备注2
                    stringBuilder.Append('|');
                    plu.Remark2 = item.PlaceOrigin;
                    stringBuilder.Append("0");//帮点设置位置
                    stringBuilder.Append('|');
                    plu.Special1 = 0;
                    stringBuilder.Append("1"); ;//状态未全部清空
                    stringBuilder.Append('|');
                    plu.Special2 = 1;
                    stringBuilder.Append("2");//状态未全部清空
                    stringBuilder.Append('|');
                    plu.Special3 = 2;
                    stringBuilder.Append(StoreNo);//连锁编码需要根据手持结账后传入传过来
                    plu.StoreNo = StoreNo;
                   
                    stringBuilder.Append("\r\n");
                    pluStream.Write(stringBuilder);
                    plu.S288 = s288;
                    AbPlus.Add(plu);
                }
            }
        }
        private bool THWriteFile(List<ItemMaster> lst, string sStuName,int iFB)
        {

            try
            {
                using (FileStream fs = new FileStream(sStuName, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sWriter = new StreamWriter(fs, Encoding.GetEncoding("GB2312")))
                    {
                        // Format 3 adds a category field, pads the code to 4 characters, and
                        // appends the production date and VIP price; other formats write the raw
                        // PLU.
                        if (iFB == 3)
                        {
                            foreach (ItemMaster item in lst)
                            {
                                #region
                                StringBuilder stringBuilder = new StringBuilder();

                                string strItemCode = item.ItemCode;
                                if (!string.IsNullOrEmpty(item.ElecPLU))
                                {
                                    strItemCode = item.ElecPLU;
                                }
                                stringBuilder.Append(GetLengthString(strItemCode,4));//物料编码         
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.ItemCode);  //条形码
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.ItemName); //品明
                                stringBuilder.Append(',');
                                stringBuilder.Append("1");
                                stringBuilder.Append(',');
                                decimal sizeValue = item.MeasureFlag.Equals("Z") ? RatioData : 1.00m;
                                stringBuilder.Append((item.RetailPrice * sizeValue).ToString());
                                stringBuilder.Append(',');//零售价
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.ValidityDays);
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.MeasureFlag.Equals("Z") ? '0' : '1');//0-数量模式,1-重量模式
                                stringBuilder.Append(',');
                                // Gross weight is rounded to a whole number and written as 0 when
                                // it has no value.
                                stringBuilder.Append((int)Math.Round(item.grossWeight.GetValueOrDefault(), 0));
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                string strdate = item.ProductionDate;
                                stringBuilder.Append(strdate);  //生产日期
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.VipPrice1Show);
                                sWriter.WriteLine(stringBuilder);
                                #endregion
                            }
                        }
                        else
                        {
                            foreach (ItemMaster item in lst)
                            {
                                #region
                                StringBuilder stringBuilder = new StringBuilder();

                                string strItemCode = item.ItemCode;
                                if (!string.IsNullOrEmpty(item.ElecPLU))
                                {
                                    strItemCode = item.ElecPLU;
                                }
                                stringBuilder.Append(strItemCode);//物料编码         
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.ItemCode);  //条形码
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.ItemName); //品明
                                stringBuilder.Append(',');
                                decimal sizeValue = item.MeasureFlag.Equals("Z") ? RatioData : 1.00m;
                                stringBuilder.Append((item.RetailPrice * sizeValue).ToString());
                                stringBuilder.Append(',');//零售价
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.ValidityDays);
                                stringBuilder.Append(',');
                                stringBuilder.Append(item.MeasureFlag.Equals("Z") ? '0' : '1');//0-数量模式,1-重量模式
                                stringBuilder.Append(',');
                                stringBuilder.Append((int)Math.Round(item.grossWeight.GetValueOrDefault(), 0));
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                stringBuilder.Append(',');
                                stringBuilder.Append("0");
                                sWriter.WriteLine(stringBuilder);
                                #endregion
                            }
                        }                        
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
