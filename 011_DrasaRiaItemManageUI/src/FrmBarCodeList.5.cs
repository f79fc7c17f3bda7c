using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmBarCodeList : BaseForm
    {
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
                    stringBuilder.Append(this.cbLabel.Value);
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
                stringBuilder.Append(this.cbLabel.Value);//标签类型2007AIBAO就是标签类型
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
                if (drasaRiaDataType == PackDef.PACKTYPE.PACK_INACTIVEBackups)
                {
                    // Hot keys allow PLU numbers 1 to 50, or 1 to 140 when the 288 model is
                    // selected. Numbers above the limit get a message line and are left out of
                    // abKeys.
                    int iFirstNum=50;
                    if (this.cbbAb.SelectedItem+""=="288")
                    {
                        iFirstNum = 140;
                    }
                    using (FileStream fsHotKey = new FileStream(strDrasaRiaHotKeyFileName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (StreamWriter sWriterHotKey = new StreamWriter(fsHotKey, Encoding.GetEncoding("GB2312")))
                        {
                            // abKeys is replaced before the loop, so it holds only the keys of the
                            // latest export.
                            abKeys = new List<ABHotKey>();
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
                                        abKeys.Add(abHotKey);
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
                BarCodeSetData barData=(BarCodeSetData)this.comboElecBar.SelectedItem;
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
            // abPlus is rebuilt on each export and gets only rows with a PLU above zero, so it
            // lines up with the valid lines written to the file.
            abPlus = new List<PLU>();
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
                    abPlus.Add(plu);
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

        private void btnSavePlu_Click(object sender, EventArgs e)
        {
            if (isSave)
            {
                SavePlu();
            }
        }
        private void SavePlu()
        {
            // Returns without saving when no store system code is set; isSave is left true, so
            // closing the form tries again.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            if (!GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg("网络环境不可用，请先检查网络！");
                return;
            }
            BindingCollection<ItemMaster> bindingLst = this.dgvBarCodeList.DataSource as BindingCollection<ItemMaster>;
            if (bindingLst != null && bindingLst.Count > 0)
            {
                try
                {
                    // Grouping on a new PluData key removes duplicates only if PluData defines
                    // value equality; each group is then reduced to a single id and PLU pair.
                    var lst = bindingLst.GroupBy(p=> new PluData(){itemId=p.Id,elecPLU=p.ElecPLU}).Select(p => new PluData() { itemId = p.Key.itemId, elecPLU = p.Key.elecPLU}).ToList();
                    if (lst != null && lst.Count > 0)
                    {
                        // The PLU codes are saved locally before the cloud call, so the local copy
                        // keeps the change even if the upload fails.
                        ItemCommealBLL.GetInstance().SaveLstElecPlu(lst);
                        TransData data = new TransData();
                        
                        data.updateData = JsonFile<PluData>.ToDataTable(lst);
                        string strData = new JsonFile<TransData>().GetJsonString(data);
                        ExecutePlu(strData);
                    }

                }
                catch
                {
                    
                }
            }
        }
      
        /// <summary>
        /// 执行plu更新
        /// </summary>
        /// <param name="strData"></param>
        private void ExecutePlu(string strData)
        {
            if (!string.IsNullOrEmpty(strData))
            {
                
                ResultModel<ReturnUpdateItemsInfo> returnModel = null;
                // The request runs inside the waiting dialog with a 120-second limit; any message
                // the dialog returns comes before the result check.
                FrmWaiting frmWaitingOptionTime = new FrmWaiting((sender, args) =>
                {
                    returnModel = HttpPostBLL.UpdateItemsInfo(strData);
                }, 120, "正在更新PLU码,请稍后......", false, true);
                frmWaitingOptionTime.StartPosition = FormStartPosition.CenterScreen;
                frmWaitingOptionTime.ShowDialog(this);
                // The message is read before the dialog's timers are disposed and set to null.
                string strMessage = frmWaitingOptionTime.Message??"";
                frmWaitingOptionTime._Timer.Dispose();
                frmWaitingOptionTime._Timer = null;
                frmWaitingOptionTime.timer1.Dispose();
                frmWaitingOptionTime.timer1 = null;                
                //无法强制释放，使用GC
                frmWaitingOptionTime.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);
                // When a message came back, the result model may still be null, so the method
                // stops before reading it.
                if (!string.IsNullOrEmpty(strMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(strMessage);
                    return;
                }
                if (!returnModel.IsSuccess)
                {
                    string strMsg = "更新PLU码失败";
                    if (!string.IsNullOrEmpty(returnModel.ErrorMessage))
                    {
                        strMsg = returnModel.ErrorMessage;
                        Log.SaveLogByAPI("云端更新商品PLU码失败，原因是：" + strMsg);
                    }
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                    return;
                }
                if (returnModel.Data != null)
                {
                    if (returnModel.Data.code.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("云端更新商品PLU码成功");
                        Log.SaveLogByAPI("云端更新商品PLU码成功" + returnModel.Data.ToString());
                        // Only a response code of "0" clears isSave and disables the button; every
                        // failure leaves them set, so the save can be tried again.
                        isSave = false;
                        this.btnSavePlu.Enabled = false;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("云端更新商品PLU码失败");
                        Log.SaveLogByAPI("云端更新商品PLU码失败" + returnModel.Data.msg);
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("云端更新商品PLU码失败");
                    Log.SaveLogByAPI("云端更新商品PLU码失败" + returnModel.Data);
                }
            }
        }

        private void FrmBarCodeList_FormClosing(object sender, FormClosingEventArgs e)
        {
            
          
            // Pending PLU changes are uploaded before the scale files and libraries are deleted on
            // close.
            if (isSave)
            {
                SavePlu();
            }
            this.btnSaveTm.PerformClick();
            BarCodeScale.GetInstance().DeleteFile(strAclasDestLibFileName);
            MTScale.DeleteScale(strNewTldDllPath, true);
            MTScale.DeleteScale(strOldTldDllPath, true);
            DisposeMemory();
            this.DialogResult = DialogResult.OK;
        }

        
    }
}
