/*
 * Builds the scale list for the DH PLU download, handles grid clicks and PLU edits, and exports
 * checked items to scale barcode files. CreateDhPluIp fills the shared BarIps list and passes it
 * to the DHDownLoad singleton, and StartDhDown launches a separate downloader program. For export,
 * the checked grid rows collected by GetExportBarList go to GetBarCodeForTxt. That method copies
 * this form's settings into the shared BarCodeAll singleton, runs it, and reads back abPlus and
 * abKeys. PLU edits in the grid are saved to the business layer on each text change, and the save
 * button and panel are updated to show that.
 */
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
            // SortNo counts only the entries actually added, starting at 0, so a skipped
            // placeholder uses no number: with the list [placeholder, A, B], A gets 0 and B gets
            // 1.
            int sortNo = 0;
            // BarIps is cleared before the choices, so an early return for "no scale selected"
            // leaves BarIps empty.
            BarIps.Clear();
            // Scales are chosen in priority order: all entries of the combo when the all-scales
            // box is checked, else the multi-selection list, else the single combo selection.
            if (ckbAll.Checked)
            {
                List<BarCodeSetData> lst = comboElecBar.DataSource as List<BarCodeSetData>;
                if (lst != null && lst.Count > 0)
                {
                    lst.ForEach((p) =>
                    {
                        // The combo's data source contains a placeholder entry whose IP holds the
                        // prompt text, so it is filtered out by that value.
                        if (!p.IP.Equals("请选择条码秤"))
                        {
                            BarIps.Add(new BarList() { SortNo = sortNo, IP = p.IP, Name = p.IPName, Completion = string.Format("设备{0}检查中,请稍后...", p.IPName), Type = p.PLUType });
                            sortNo++;
                        }
                    });
                }
            }
            else
            {
                if (SelectBarCodeList != null && SelectBarCodeList.Count > 0)
                {
                    SelectBarCodeList.ForEach((p) =>
                    {
                        if (!p.IP.Equals("请选择条码秤"))
                        {
                            BarIps.Add(new BarList() { SortNo = sortNo, IP = p.IP, Name = p.IPName, Completion = string.Format("设备{0}检查中,请稍后...", p.IPName), Type = p.PLUType });
                            sortNo++;
                        }
                    });
                }
                else
                {
                    // Only this single-selection fallback reports an error; with the all-scales
                    // box checked and an empty combo list, BarIps stays empty and is still passed
                    // on.
                    BarCodeSetData barset = (BarCodeSetData)comboElecBar.SelectedItem;
                    if (barset != null && !barset.IP.Equals("请选择条码秤"))
                    {
                        BarIps.Add(new BarList() { SortNo = sortNo, IP = barset.IP, Name = barset.IPName, Completion = string.Format("设备{0}检查中,请稍后...", barset.IPName), Type = barset.PLUType });
                    }
                    else
                    {
                        strMsg = "请选择要下载的条码秤";
                        return false;
                    }
                }
            }
            // The final result and strMsg come entirely from the DHDownLoad singleton, working on
            // the BarIps built above.
            return BarCodeComm.DHDownLoad.GetInstance().CreateDhPluIp(BarIps, out strMsg);
        }

        /// <summary>
        /// 创建大华条码秤下载程序
        /// </summary>
        private void StartDhDown()
        {
            try
            {
                ProcessStartInfo procInfo = new ProcessStartInfo();
                // The executable is looked up next to the running application, because the path is
                // built from the AppDomain base directory.
                procInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + @"DhPluDownload.exe";
                // Process.Start does not wait for the downloader to finish; a failure to start is
                // only written to the scale log and no message is shown.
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
            CheckBox ck = (CheckBox)sender;
            // The choice is kept both in the in-memory config and in the INI file under the POS
            // section, so it is restored on the next start.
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
            // Header cells report -1 as the row or column index, so clicks on them are ignored.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                #region 单品下载
                // Appending "" turns a null cell value into an empty string, so only cells whose
                // text is exactly the download label start the single-item download.
                if (dgvBarCodeList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "" == "下载")
                {
                    // The row's checkbox is set before the download, so the item also counts as
                    // checked for later exports.
                    dgvBarCodeList.Rows[e.RowIndex].Cells["dgvCheckBox"].Value = true;
                    string itemcode = dgvBarCodeList.Rows[e.RowIndex].Cells["itemCodeDataGridViewTextBoxColumn"].Value + "";
                    DownBarCode(itemcode);
                }
                #endregion

                #region 修改价格
                BindingCollection<ItemMaster> bindItems = dgvBarCodeList.DataSource as BindingCollection<ItemMaster>;
                // This branch is tested separately from the download branch and keys on the
                // current cell's column name, not on e.ColumnIndex.
                if (bindItems != null && dgvBarCodeList.CurrentCell.OwningColumn.Name.Equals("UpdatePrice"))
                {
                    // IsUpdatePrice remembers a granted price permission, so the permission check
                    // runs only until it succeeds once.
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
                    // The loop keeps the last item whose code matches the current row; if none
                    // matches, the empty ItemMaster created above is passed to the dialog.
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
                            // The edited item replaces the collection entry with the same Id; the
                            // method returns at the first match, so at most one entry is replaced.
                            item = frmPrices.itemMaster;
                            for (int i = 0; i < bindItems.Count; i++)
                            {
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
            // On a client that is not the main POS client, the grid is made read-only and no edit
            // is started.
            if (!SysConfig.GetInstance().MainPOSClient)
            {
                dgvBarCodeList.ReadOnly = true;
                return;
            }

            if (dgvBarCodeList.DataSource != null && dgvBarCodeList.Rows.Count > 0)
            {
                // BeginEdit(false) enters edit mode without selecting all of the cell text.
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

            // Only column index 3 gets the PLU text handler. The handler is removed and then
            // added, so it is attached only once even when the grid reuses the same editing
            // TextBox.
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
                // Positive-number checking is delegated to TextBoxTool for the box that raised the
                // key event.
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

            int n = 0;
            string elecplu = currentBox.Text.Trim();
            // Non-numeric text is cleared with the handler detached, so the clearing does not
            // re-enter this method. Empty text skips this branch and is saved below as an empty
            // PLU.
            if (!int.TryParse(elecplu, out n))
            {
                if (!string.IsNullOrEmpty(elecplu))//过滤掉清空的情况
                {
                    DrasaRiaMessageBox.ShowMsg("热键只支持数字，请切到换英文输入法！");
                    currentBox.TextChanged -= new System.EventHandler(Box_TextChanged);
                    currentBox.Text = "";
                    currentBox.TextChanged += new System.EventHandler(Box_TextChanged);
                    return;
                }

            }
            else if (n > 4999)
            {
                // Values above 4999 are capped. Setting Text raises TextChanged again, so typing
                // 5000 leads to a nested call that saves 4999, and then the outer call saves 4999
                // again.
                DrasaRiaMessageBox.ShowMsg("PLU码不能大于4999");
                currentBox.Text = "4999";
                currentBox.SelectAll();

            }
            // The item is taken from the grid row being edited, and its PLU is saved and logged on
            // every accepted text change, not only when editing ends.
            ItemMaster item = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.CurrentRow.DataBoundItem as ItemMaster;
            item.ElecPLU = currentBox.Text.Trim();
            ItemCommealBLL.GetInstance().SaveItemElecPlu(item);
            Log.SaveLogByBusiness(string.Format("用户：{0}修改商品名：{1}的PLU码为：{2};", StaffName, item.ItemName + "、条码：" + item.ItemCode, item.ElecPLU));
            // Enlarging the panel, enabling the save button and setting isSave mark that PLU
            // changes are pending.
            panel2.Height = 86;
            btnSavePlu.Enabled = true;
            isSave = true;
        }
        #endregion

        #region 导出条码文件

        //电子秤导出
        private void btnExprotBarCode_Click(object sender, EventArgs e)
        {
            // Export stops unless CreateConfig succeeds for the export process type.
            if (!CreateConfig(ProcessType.Export)) return;
            BarCodesCaleType strCodeType;
            TabPage page;
            // The scale type is taken from the selected tab's Tag; the page returned through the
            // out parameter is not used further here.
            strCodeType = GetBarCodeCaleType(out page);//获取条码当前选择的类型

            List<ItemMaster> lstPop = GetExportBarList();
            // lstPop is null when the grid has no data source or no rows, and empty when no row is
            // checked; both cases stop with a message.
            if (lstPop == null || lstPop.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择要导出的条码商品");
                return;
            }

            try
            {
                // For the DJ, Tld and RD types the user first picks new or old format in
                // FrmExprotBar; other types export directly with NewAndOldType.None.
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
                            // For DJ in the new format, or RD in either format, the generated file
                            // is also copied to BarCode.txp in strDicBarCode, replacing any
                            // existing copy.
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
                // Any exception during export is logged, and the user sees the same missing folder
                // or file message whatever the cause.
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
            page = tbBarcodeList.SelectedTab;
            int type = 0;
            // Each tab page needs a Tag whose text is the enum's integer value; a Tag that does
            // not parse gives 0.
            int.TryParse(page.Tag.ToString(), out type);
            return (BarCodesCaleType)type;
        }

        //获取要导出的条码文件
        /// <summary>
        /// 生成条码文件：以本窗体当前的设置调用 BarCodeAll，取回爱宝的PLU与热键
        /// </summary>
        private bool GetBarCodeForTxt(BarCodesCaleType strCodeType, NewAndOldType newAndOldType, ProcessType processType, List<ItemMaster> itemMasters, AclassDataType aclassDataType, DrasaRia.Common.PackDef.PACKTYPE drasaRiaDataType, int iFB)
        {
            BarCodeComm.BarCodeAll barCodeAll = BarCodeComm.BarCodeAll.GetInstance();
            // BarCodeAll is a shared instance, so every setting is assigned again before each run,
            // so that values from an earlier call are not reused.
            barCodeAll.RatioData = RatioData;
            barCodeAll.ElecPrefixItem = txtElecPrefixItem.Text;
            barCodeAll.BarcodeRule = comboBoxBarcodeSet.SelectedValue + "";
            barCodeAll.LabelNo = cbLabel.Value;
            barCodeAll.AbSaveType = cbbAb.SelectedItem + "";
            barCodeAll.CurrentScale = comboElecBar.SelectedItem as BarCodeSetData;
            bool result = barCodeAll.GetBarCodeForTxt(strCodeType, newAndOldType, processType, itemMasters, aclassDataType, drasaRiaDataType, iFB);
            // The PLU and hotkey results are read back after generation and kept in this form's
            // abPlus and abKeys fields.
            abPlus = barCodeAll.AbPlus;
            abKeys = barCodeAll.AbKeys;
            return result;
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
                // Grid row i is matched to entry i of the bound collection; a null checkbox value
                // counts as unchecked.
                for (int i = 0; i < dgvBarCodeList.Rows.Count; i++)
                {

                    object box = dgvBarCodeList.Rows[i].Cells["dgvCheckBox"].Value;
                    if (box != null && (Boolean)box)
                    {
                        lstPop.Add(MasterItems[i]);
                    }
                }
            }
            return lstPop;
        }

        #endregion
        #endregion

    }
}
