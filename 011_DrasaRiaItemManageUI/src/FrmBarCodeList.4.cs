using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using System.IO;
using DrasaRia.SysManageUI;
using DrasaRia.TLog;
using Microsoft.VisualBasic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;
using System.Diagnostics;


namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 条码设置
    /// </summary>
    public partial class FrmBarCodeList : BaseForm
    {
        #region 条码称类型切换
        /// <summary>
        /// 创建大华条码条码文件
        /// </summary>
        private bool CreateDhPluIp(out string strMsg)
        {
            strMsg = "";
            string filepath = Application.StartupPath + @"\dhip.ini";
            if (File.Exists(filepath))
            {
                // The file is deleted before writing, so a failure later leaves no dhip.ini at all
                // rather than the previous one.
                File.Delete(filepath);
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(filepath, false, Encoding.Default))
                {
                    int sortNo = 0;
                    // BarIps is cleared before the StreamWriter scope's choices, so an early
                    // return for "no scale selected" leaves BarIps empty.
                    BarIps.Clear();
                    List<string> linesArray = new List<string>() { "秤型说明:\t1 代表\tTMBZ_5位单价条码秤", "\t\t2 代表\tTMBZ_6位单价条码秤",
                        "\t\t3 代表\tTMA_07年新版条码秤", "每个IP地址后面的对应该秤秤型,以空格或Tab格开", "", "IP地址\t\t秤型" };
                    if (ckbAll.Checked)
                    {
                        List<BarCodeSetData> lst = comboElecBar.DataSource as List<BarCodeSetData>;
                        if (lst != null && lst.Count > 0)
                        {
                            lst.ForEach((p) =>
                            {
                                // The placeholder entry "请选择条码秤" in the scale list is skipped so
                                // it never becomes an address line.
                                if (!p.IP.Equals("请选择条码秤"))
                                {
                                    linesArray.Add(p.IP + "\t" + p.PLUType);
                                    BarIps.Add(new BarList() { SortNo = sortNo, IP = p.IP, Name = p.IPName, Completion = string.Format("设备{0}检查中,请稍后...", p.IPName), Type = p.PLUType });
                                    sortNo++;
                                }
                            });
                        }
                    }
                    else
                    {
                        // A non-empty multi-selection takes precedence over the combo box's
                        // current item; the single selected item is used only when nothing was
                        // multi-selected.
                        if (SelectBarCodeList != null && SelectBarCodeList.Count > 0)
                        {
                            SelectBarCodeList.ForEach((p) =>
                            {
                                if (!p.IP.Equals("请选择条码秤"))
                                {
                                    linesArray.Add(p.IP + "\t" + p.PLUType);
                                    BarIps.Add(new BarList() { SortNo = sortNo, IP = p.IP, Name = p.IPName, Completion = string.Format("设备{0}检查中,请稍后...", p.IPName), Type = p.PLUType });
                                    sortNo++;
                                }
                            });
                        }
                        else
                        {
                            BarCodeSetData barset = (BarCodeSetData)comboElecBar.SelectedItem as BarCodeSetData;
                            if (barset != null && !barset.IP.Equals("请选择条码秤"))
                            {
                                linesArray.Add(barset.IP + "\t" + barset.PLUType);
                                BarIps.Add(new BarList() { SortNo = sortNo, IP = barset.IP, Name = barset.IPName, Completion = string.Format("设备{0}检查中,请稍后...", barset.IPName), Type = barset.PLUType });
                            }
                            else
                            {
                                // Returning inside the using still closes the writer, so the file
                                // is left holding only the header lines.
                                strMsg = "请选择要下载的条码秤";
                                return false;
                            }
                        }
                    }
                    foreach (var str in linesArray)
                    {
                        writer.WriteLine(str);
                    }
                    writer.Close();
                }
            }
            catch
            {
                strMsg = "请先配置下载终端程序：dhip.ini";
                return false;
            }

            return true;
        }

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

        /// <summary>
        /// 创建大华条码秤下载程序
        /// </summary>
        private void StartDhDown()
        {
            try
            {
                ProcessStartInfo procInfo = new ProcessStartInfo();
                procInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + @"DhPluDownload.exe";
                Process.Start(procInfo);
            }
            catch (Exception e)
            {
                Log.SaveLogByElec("条码秤下载数据：" + e.Message);
            }
        }

        /// <summary>
        /// 是否下载所有秤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbAll_CheckedChanged(object sender, EventArgs e)
        {
            // The "all scales" choice is kept in memory and written to the POS section of the INI
            // file, so it persists across restarts.
            CheckBox ck = (CheckBox)sender;
            bCkbAll = ck.Checked;
            SysConfig.GetInstance().SysINIData.IsAllElecIp = bCkbAll;
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsAllElecIp, bCkbAll ? "true" : "false");
        }

        #endregion

        #region 表格事件
        /// <summary>
        /// 下载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBarCodeList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                #region 单品下载
                // The cell text is compared, so only the button column showing "下载" triggers a
                // single-item download; the row is also ticked so it counts as selected.
                if (dgvBarCodeList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "" == "下载")
                {
                    dgvBarCodeList.Rows[e.RowIndex].Cells["dgvCheckBox"].Value = true;
                    string itemcode = dgvBarCodeList.Rows[e.RowIndex].Cells["itemCodeDataGridViewTextBoxColumn"].Value + "";
                    DownBarCode(itemcode);
                }
                #endregion

                #region 修改价格
                BindingCollection<ItemMaster> bindItems = dgvBarCodeList.DataSource as BindingCollection<ItemMaster>;
                if (bindItems != null && dgvBarCodeList.CurrentCell.OwningColumn.Name.Equals("UpdatePrice"))
                {
                    // Permission is checked once; after a success IsUpdatePrice stays true and
                    // later price edits skip the check.
                    if (!IsUpdatePrice)
                    {
                        CommonFile.ItemPermissionsManage itemP = new CommonFile.ItemPermissionsManage();
                        if (!itemP.IsModifyPrice())
                        {
                            return;
                        }
                        IsUpdatePrice = true;
                    }
                    ItemMaster item = new ItemMaster();;
                    // The last row with a matching ItemCode wins. If none matches, a blank
                    // ItemMaster is passed to the price dialog.
                    foreach (ItemMaster p in bindItems)
                    {
                        if (p.ItemCode == dgvBarCodeList.CurrentRow.Cells["itemCodeDataGridViewTextBoxColumn"].Value.ToString())
                        {
                            item = p;
                        }
                    }
                    using (ItemManageUI.FrmModifyPriceItems frmPrices = new FrmModifyPriceItems(item, false, false, false))
                    {
                        frmPrices.StartPosition = FormStartPosition.CenterScreen;
                        frmPrices.ShowDialog();
                        if (frmPrices.DialogResult == DialogResult.OK)
                        {
                            item = frmPrices.itemMaster;
                            for (int i = 0; i < bindItems.Count; i++)
                            {
                                // The edited item replaces the bound entry with the same Id, which
                                // refreshes the grid row; the loop stops at the first match.
                                if (bindItems[i].Id == item.Id)
                                {
                                    bindItems[i] = item;
                                    return;
                                }
                            }
                        }
                    }
                }

                #endregion
            }
        }

        //双击开始编辑
        private void dgvBarCodeList_Click(object sender, EventArgs e)
        {
            // Only the main POS client may edit; other clients have the grid forced read-only on
            // first click.
            if (!SysConfig.GetInstance().MainPOSClient)
            {
                dgvBarCodeList.ReadOnly = true;
                return;
            }

            if (dgvBarCodeList.DataSource != null && dgvBarCodeList.Rows.Count > 0)
            {
                dgvBarCodeList.BeginEdit(false);
            }
        }

        /// <summary>
        /// 更新电子秤PLU
        /// </summary>
        private void dgvBarCodeList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!SysConfig.GetInstance().MainPOSClient)
            {
                dgvBarCodeList.CurrentCell.ReadOnly = true;
                return;
            }

            // Only column index 3 (the key code column) gets the TextChanged hook. The handler is
            // detached first, so reopening the editor never attaches it twice.
            if (dgvBarCodeList.CurrentCell.RowIndex != -1 && dgvBarCodeList.CurrentCell.ColumnIndex != -1 && dgvBarCodeList.CurrentCell.ColumnIndex == 3)
            {
                currentBox = e.Control as TextBox;
                if (currentBox != null)
                {
                    currentBox.TextChanged -= new System.EventHandler(Box_TextChanged);
                    currentBox.TextChanged += new System.EventHandler(Box_TextChanged);
                }
            }
        }

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                TextBoxTool.IsPositiveNumber(box);
            }
        }

        /// <summary>
        /// 电子PLU
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Box_TextChanged(object sender, EventArgs e)
        {

            // Each keystroke saves the key code straight away and logs it. Non-numeric text is
            // cleared, and values above 4999 are capped at 4999.
            int n = 0;
            string elecplu = currentBox.Text.Trim();
            if (!int.TryParse(elecplu, out n))
            {
                // An empty box parses as invalid but is allowed, so clearing the field saves an
                // empty key code, which makes exports fall back to the item code.
                if (!string.IsNullOrEmpty(elecplu))//过滤掉清空的情况
                {
                    DrasaRiaMessageBox.ShowMsg("热键只支持数字，请切到换英文输入法！");
                    // The handler is detached while clearing so the reset does not re-enter this
                    // method and show the message again.
                    currentBox.TextChanged -= new System.EventHandler(Box_TextChanged);
                    currentBox.Text = "";
                    currentBox.TextChanged += new System.EventHandler(Box_TextChanged);
                    return;
                }

            }
            else if (n > 4999)
            {
                DrasaRiaMessageBox.ShowMsg("PLU码不能大于4999");
                // Setting Text here raises TextChanged again with "4999", so that value is saved
                // by the re-entered call as well as by this one.
                currentBox.Text = "4999";
                currentBox.SelectAll();

            }
            // Assumes the bound row item is an ItemMaster; otherwise item is null and the
            // assignment throws.
            ItemMaster item = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.CurrentRow.DataBoundItem as ItemMaster;
            item.ElecPLU = currentBox.Text.Trim();
            ItemCommealBLL.GetInstance().SaveItemElecPlu(item);
            Log.SaveLogByBusiness(string.Format("用户：{0}修改商品名：{1}的PLU码为：{2};", StaffName, item.ItemName + "、条码：" + item.ItemCode, item.ElecPLU));
            panel2.Height = 86;
            btnSavePlu.Enabled = true;
            isSave = true;
        }
        #endregion

        #region 导出条码文件

        //电子秤导出
        private void btnExprotBarCode_Click(object sender, EventArgs e)
        {
            if (!CreateConfig(ProcessType.Export)) return;
            BarCodesCaleType strCodeType;
            TabPage page;
            strCodeType = GetBarCodeCaleType(out page);//获取条码当前选择的类型

            List<ItemMaster> lstPop = GetExportBarList();
            if (lstPop == null || lstPop.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择要导出的条码商品");
                return;
            }

            try
            {
                switch (strCodeType)
                {
                    case BarCodesCaleType.DJBarCode:
                    case BarCodesCaleType.TldBarCode:
                    case BarCodesCaleType.RDBarCode:
                        FrmExprotBar frmExprot = new FrmExprotBar();
                        frmExprot.StartPosition = FormStartPosition.CenterScreen;
                        frmExprot.ShowDialog();
                        if (frmExprot.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            GetBarCodeForTxt(strCodeType, frmExprot._NewAndOldType, ProcessType.Export, lstPop, AclassDataType.ALL, DrasaRia.Common.PackDef.PACKTYPE.ALL, 0);
                            // New-format DJ and all RD exports also copy the file to BarCode.txp
                            // in the export folder, replacing any existing copy.
                            if ((strCodeType == BarCodesCaleType.DJBarCode && frmExprot._NewAndOldType == NewAndOldType.New) || strCodeType == BarCodesCaleType.RDBarCode)
                            {
                                if (File.Exists(strBarCodeFileName))
                                {
                                    string barFile = strDicBarCode + @"\BarCode.txp";
                                    if (File.Exists(barFile)) File.Delete(barFile);
                                    File.Copy(strBarCodeFileName, barFile);
                                }
                            }
                        }
                        break;
                    default:
                        GetBarCodeForTxt(strCodeType, NewAndOldType.None, ProcessType.Export, lstPop, AclassDataType.ALL, DrasaRia.Common.PackDef.PACKTYPE.ALL, 0);
                        break;
                }
            }
            catch (Exception es)
            {
                Log.SaveLogByError(es.Message);
                DrasaRiaMessageBox.ShowMsg("条码文件夹或者文件不存在，无法导出");
            }

        }

        #region 文件导出
        /// <summary>
        /// 条码类型选择
        /// </summary>
        /// <returns></returns>
        private BarCodesCaleType GetBarCodeCaleType(out TabPage page)
        {
            // The selected tab's Tag holds the scale type number. A non-numeric Tag yields 0 cast
            // to the enum; a null Tag throws.
            page = tbBarcodeList.SelectedTab;
            int type = 0;
            int.TryParse(page.Tag.ToString(), out type);
            return (BarCodesCaleType)type;
        }

        //获取要导出的条码文件
        /// <summary>
        /// 生成条码文件
        /// </summary>
        /// <param name="strCodeType">条码文件类型</param>
        /// <param name="processType">true导出;false下载</param>
        /// <returns>是否成功创建文件</returns>
        private bool GetBarCodeForTxt(BarCodesCaleType strCodeType, NewAndOldType newAndOldType, ProcessType processType, List<ItemMaster> itemMasters, AclassDataType aclassDataType, DrasaRia.Common.PackDef.PACKTYPE drasaRiaDataType, int iFB)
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
                            DrasaRiaMessageBox.ShowMsg(msg, Helpers.FormIconType.Success);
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

        /// <summary>
        /// 经动态触发条码获取有效条码列表
        /// </summary>
        /// <returns></returns>
        private List<ItemMaster> GetExportBarList()
        {
            List<ItemMaster> lstPop = null;
            if (dgvBarCodeList.DataSource != null && dgvBarCodeList.Rows.Count > 0)
            {
                BindingCollection<ItemMaster> MasterItems = dgvBarCodeList.DataSource as BindingCollection<ItemMaster>;
                lstPop = new List<ItemMaster>();
                for (int i = 0; i < dgvBarCodeList.Rows.Count; i++)
                {

                    object box = dgvBarCodeList.Rows[i].Cells["dgvCheckBox"].Value;
                    // Rows are matched to MasterItems by index, so this assumes the grid is not
                    // sorted or filtered away from the bound order.
                    if (box != null && (Boolean)box)
                    {
                        lstPop.Add(MasterItems[i]);
                    }
                }
            }
            return lstPop;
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
                                sbBuilder.Append(txtElecPrefixItem.Text.Trim());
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
                                sbBuilder.Append(txtElecPrefixItem.Text.Trim());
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
                            sbBuilder.Append(txtElecPrefixItem.Text.Trim());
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
                            sbBuilder.Append(txtElecPrefixItem.Text.Trim());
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
                        sgpluTab.BarCodeIdentification = txtElecPrefixItem.Text.Trim();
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
                    if (this.comboBoxBarcodeSet.SelectedValue.ToString() == "FFWWWWWEEEEEC"
                        || this.comboBoxBarcodeSet.SelectedValue.ToString() == "FFWWWWWNNNNNC")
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
                decimal num = item.MeasureFlag.Equals("Z") ? RatioData : new decimal(100, 0, 0, false, 2);
                plu.Append((item.RetailPrice * num).ToString());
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
        #endregion
        #endregion

    }
}
