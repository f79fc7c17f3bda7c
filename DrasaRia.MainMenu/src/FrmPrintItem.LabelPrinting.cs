/*
 * Lets the user pick items from a paged item grid into a selected list (ListItem, shown in
 * dgvSelectItem) and print labels or tags for them, either one row at a time or as a batch. Ticks
 * from the select-all box or from a single row build a temporary list. Add filters that list
 * against ListItem by item code, dropping or merging duplicates, and SelectBind then appends the
 * rest, applies the typed print count, rebinds and totals. Both print paths check the label
 * printer settings, expand each item by PrintCount into entries of count one, and fill in
 * production dates. They then send the result to doTagImportPrint or, for a .grf template, to
 * FrmCommonPrint. The Shown handler wires paging and restores the default template, and batch
 * printing and removal from the selected grid can reset the grid's print counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Drawing.Printing;
using DrasaRia.Report;
using DrasaRia.Common;
using DrasaRia.ReportUI;
using DrasaRia.TControl;
using DrasaRia.ItemManageUI;
using DrasaRia.TLog;
using DrasaRia.SysManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.DAL;
using DrasaRia.ResultModel;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.Pay;
using System.Management;
using CommonHelper;

namespace DrasaRia.MainMenu
{
	public partial class FrmPrintItem : BaseForm
	{
        #region 已选择条码信息数据集合
        /// <summary>
        /// Ticks or unticks every visible row, collects the ticked rows into a fresh list and hands
        /// it to Add and then SelectBind. When unticking, the list is empty, so ListItem keeps its
        /// entries, but the selected grid is still rebound, the total recomputed and the search box
        /// cleared.
        /// </summary>
        private void chkChoice_CheckedChanged(object sender, EventArgs e)
        {
            #region  全选
            if (chkChoice.Checked)
            {
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
            #endregion
            List<ItemMaster> TempList = new List<ItemMaster>();
            BindingCollection<ItemMaster> BindingList = (BindingCollection<ItemMaster>)dataGridView1.DataSource;
            // Grid row i is paired with binding item i, so the grid is expected to show the
            // binding collection in its own order.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridView1.Rows[i].Cells["dgvCheckBox"]).Value))
                {
                    ItemMaster itemMaster = BindingList[i];
                    if (itemMaster != null)
                    {
                        TempList.Add(itemMaster);
                    }

                }
            }
            // Add must run first: it removes from TempList, or merges into existing entries, every
            // item whose code is already selected, because SelectBind appends whatever remains
            // without checking again.
            Add(TempList, this.ListItem);
            SelectBind(TempList);
        }
        #endregion
        #region 点击打印
        /// <summary>
        /// Handles two clickable columns of the item grid. The Print column prints that single row
        /// at once, and the UProductionDate column saves that row's custom production date.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool labelprint = this.rdoLabel.Checked;
            if (e.RowIndex != -1 && e.ColumnIndex >= 0 && string.Compare(this.dataGridView1.Columns[e.ColumnIndex].DataPropertyName, "Print", true) == 0)
            {
                // Printing is refused and the label settings tab opened when tag printing is off
                // or the printer for the chosen mode is empty. With rdoLabel ticked, TagPrinter
                // must be set; otherwise LablePrinter must be set.
                if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == (int)SysBaseDataHelper.LableYesNo.NO
                    || (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.LablePrinter) && labelprint == false)
                    || (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagPrinter) && labelprint == true))
                {
                    DrasaRiaMessageBox.ShowMsg("请在参数设置中，启用标签打印并选择标签打印机.");
                    using (FrmParamUI frm = new FrmParamUI(new int[] { (int)TabParamType.Param_LabelConfig }))
                    {
                        // When the task bar is to stay visible, the dialog is placed at the
                        // top-left corner and sized to the primary screen's working area instead
                        // of being maximized.
                        if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                        {
                            frm.StartPosition = FormStartPosition.Manual;
                            frm.Location = new Point(0, 0);
                            int width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                            int height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                            frm.Size = new Size(width, height);
                        }
                        else
                        {
                            frm.WindowState = FormWindowState.Maximized;
                        }
                        frm.ShowDialog();
                    }
                    return;
                }

                // The row number from getInitRowNo is passed unchanged to doTagImportPrint.
                int nRowNo = this.getInitRowNo();

                BindingCollection<ItemMaster> BindingList = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                if (BindingList != null && BindingList.Count > 0)
                {
                    List<ItemMaster> list = new List<ItemMaster>();
                    // Only the clicked row is printed, not the ticked selection.
                    list.Add(BindingList[e.RowIndex]);

                    List<ItemMaster> TempList = new List<ItemMaster>();
                    // Expands by PrintCount. A count of 3 adds one deep clone with count 1 three
                    // times, the same object each time. A count of 1 adds the grid's own object,
                    // and a count of 0 or below adds nothing.
                    foreach (var item in list)
                    {
                        if (item.PrintCount == 1)
                        {
                            TempList.Add(item);
                        }

                        else if (item.PrintCount > 1)
                        {
                            ItemMaster itemMasterNew = DrasaRia.Common.CommonClone.ObjClone<ItemMaster>.DeepClone(item);
                            itemMasterNew.PrintCount = 1;
                            for (int i = 0; i < item.PrintCount; i++)
                            {
                                TempList.Add(itemMasterNew);
                            }
                        }

                    }
                    // A custom production date replaces the stored one. For a count of 1 this
                    // writes onto the grid's own item, since no clone was made.
                    TempList.ForEach(p =>
                    {
                        p.ProductionDate = string.IsNullOrEmpty(p.CustProductionDate) ? p.ProductionDate : p.CustProductionDate;
                    });
                    // Any date still empty becomes today in "yyyy-MM-dd" form. Unlike Import, this
                    // path does not consult DateNullNoPrint.
                    TempList.ForEach(p =>
                    {
                        p.ProductionDate = string.IsNullOrEmpty(p.ProductionDate) ? DateTime.Now.ToString("yyyy-MM-dd") : p.ProductionDate;
                    });
                    string templateName = string.Empty;
                    if (this.cbBoxDefaultTemplate.SelectedValue != null)
                    {
                        templateName = this.cbBoxDefaultTemplate.SelectedValue.ToString();
                    }
                    // The selected template decides the print path. A value containing ".grf" goes
                    // to FrmCommonPrint; anything else, including the empty value when nothing is
                    // selected, goes to doTagImportPrint.
                    if (!templateName.Contains(".grf"))
                    {
                        CommonPrintItem.doTagImportPrint(TempList, labelprint, chkKG.Checked, nRowNo);
                    }
                    else
                    {
                        // Only the constructor runs here, and the form is disposed straight after
                        // it.
                        using (new DrasaRia.FrmCommonPrint(TempList))
                        {

                        }
                    }

                }
            }
            // This is a separate check, so a click on UProductionDate never prints.
            if (e.RowIndex != -1 && e.ColumnIndex >= 0 && string.Compare(this.dataGridView1.Columns[e.ColumnIndex].DataPropertyName, "UProductionDate", true) == 0)
            {

                // The item is taken from ItemList by row index, not from the grid's binding
                // collection, and is kept in SelectdItemMaster.
                SelectdItemMaster = this.ItemList[e.RowIndex];
                if (SelectdItemMaster != null)
                {
                    this.SaveProductionDate(SelectdItemMaster.Id, SelectdItemMaster.CustProductionDate);
                    // Re-running the search reloads the grid so that the saved date is shown.
                    btnSearch.PerformClick();
                }
            }
        }
        /// <summary>
        /// Writes one item's custom production date through a single-command transaction and
        /// reports the outcome in a message box. Exceptions are logged and shown, not rethrown.
        /// </summary>
        private void SaveProductionDate(string id,string productdate)
        {
            try
            {
                ResultModel<string> myresult = new ResultModel<string>();
                string itemmasterid = id;
                // A null date is stored as an empty string.
                string dat = string.IsNullOrEmpty(productdate) ? "" : productdate;
                List<DBSQLCommand> sqlCommandList = new List<DBSQLCommand>();
                sqlCommandList.Add(this.ItemDAL.UpdateProductDate(itemmasterid, dat));
                myresult.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommandList);
                if (myresult.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("保存成功.");
                    return;
                }
                DrasaRiaMessageBox.ShowMsg(myresult.ErrorMessage);
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("保存生产日期错误：" + ex.Message);
                DrasaRiaMessageBox.ShowMsg(ex.Message);
               
            }
        }
        #endregion
        #region 点击批量打印事件
        /// <summary>
        /// Batch-prints everything in ListItem. It applies the same printer guard as single-row
        /// printing, an empty-selection guard and an optional expiry-date confirmation, then prints
        /// through Import. Unless LabelNoClear is "1", it then resets the grid's print counts and
        /// the selection.
        /// </summary>
        private void tBtnImport_Click(object sender, EventArgs e)
        {
            bool labelprint = this.rdoLabel.Checked;
            try
            {
                if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == (int)SysBaseDataHelper.LableYesNo.NO
                    || (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.LablePrinter) && labelprint == false)
                    || (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagPrinter) && labelprint == true))
                {
                    DrasaRiaMessageBox.ShowMsg("请在参数设置中，启用标签打印并选择标签打印机.");
                    using (FrmParamUI frm = new FrmParamUI(new int[] { (int)TabParamType.Param_LabelConfig }))
                    {
                        if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                        {
                            frm.StartPosition = FormStartPosition.Manual;
                            frm.Location = new Point(0, 0);
                            int width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                            int height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                            frm.Size = new Size(width, height);
                        }
                        else
                        {
                            frm.WindowState = FormWindowState.Maximized;
                        }
                        frm.ShowDialog();
                    }
                    return;
                }


                if (this.ListItem == null || this.ListItem.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需要打印的商品标签信息", this.Text);
                    return;
                }

                #region 判断是否存在标签日期占位符
                bool isDateExist = false;
                // Date placeholders are searched only in label mode and when the store's TradeType
                // is not "3". Otherwise isDateExist stays false, and neither the confirmation nor
                // the final reminder appears.
                if (rdoLabel.Checked && SysConfig.GetInstance().G_StoreInfo.TradeType != "3")
                {
                    var tempTemplate = PTemplateManager.GetInstance().dictLabelTemplate;
                    var tempTemplateSelfDefind = SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine;
                    TicketContent Ticket = null;
                    // The three fixed fields are read by indexer, so the template collection is
                    // expected to hold these keys. Any one of them with IsPrint 1 marks a date on
                    // the label.
                    Ticket = PrintTpl.GetInstance().ConvertDB2Ticket(tempTemplate["EXPIREDDATE"]);
                    if (Ticket != null && Ticket.IsPrint == 1)
                    {
                        isDateExist = true;
                    }
                    Ticket = PrintTpl.GetInstance().ConvertDB2Ticket(tempTemplate["PRODUCTIONDATE"]);
                    if (Ticket != null && Ticket.IsPrint == 1)
                    {
                        isDateExist = true;
                    }
                    Ticket = PrintTpl.GetInstance().ConvertDB2Ticket(tempTemplate["SysTime"]);
                    if (Ticket != null && Ticket.IsPrint == 1)
                    {
                        isDateExist = true;
                    }
                    // The custom fields DEFINE1 to DEFINE6 count only when present, set to print,
                    // and their text contains either date caption.
                    for (int i = 1; i <= 6; i++)
                    {
                        string strKey = "DEFINE" + i.ToString();
                        if (tempTemplate.ContainsKey(strKey) && tempTemplate[strKey].IsPrint == (int)SysBaseDataHelper.LableYesNo.YES)
                        {
                            string content = tempTemplate[strKey].Content;
                            if (content.Contains("保质日期") || content.Contains("生产日期"))
                            {
                                isDateExist = true;
                            }
                        }
                    }
                }
                #endregion

                if (isDateExist)
                {
                    // The confirmation applies only to these four trade types. Other types print
                    // without asking even when a date field exists.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.DSH
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.VEG
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.BBT
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.WMarket)
                    {
                        // For example, two selected items with ValidityDays 0 turn the prompt into
                        // the counted version showing 2. Any answer other than Yes cancels before
                        // anything is printed.
                        List<ItemMaster> tempVaildDaysList = this.ListItem.FindAll(p => p.ValidityDays == 0);
                        int tempNullCount = 0;
                        if (tempVaildDaysList != null && tempVaildDaysList.Count > 0)
                        {
                            tempNullCount = tempVaildDaysList.Count;
                        }
                        string strMsg = "请检查打印标签保质期是否正常，以免造成标签错误,是否继续.";
                        if (tempNullCount > 0)
                        {
                            strMsg = string.Format("有{0}个商品有效天数为0，请检查打印标签保质期是否正常，以免造成标签错误,是否继续.", tempNullCount);
                        }
                        if (DrasaRiaMessageBox.ShowConfirmMsg(strMsg, this.Text) != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }



                this.Import(this.ListItem, labelprint, chkKG.Checked);
                // This reset runs only after Import returns, that is, after its waiting dialog has
                // closed.
                if (SysConfig.GetInstance().SysINIData.LabelNoClear != "1")
                {

                    BindingCollection<ItemMaster> BindingList = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                    if (BindingList != null && BindingList.Count > 0 && this.ListItem != null && this.ListItem.Count > 0)
                    {
                        // Every ListItem entry is compared against every grid row, so the work
                        // grows with the selection size times the page size.
                        for (int i = 0; i < this.ListItem.Count; i++)
                        {
                            ItemMaster iem = this.ListItem[i];
                            for (int y = 0; y < BindingList.Count; y++)
                            {
                                ItemMaster newiem = BindingList[y];
                                // With IsStockSetPrintNum "1", a grid row with the same item code
                                // gets its count set back to the whole part of Qty, for example
                                // Qty 5.8 is cut at the first '.' to give 5. This happens only
                                // when that value differs from the current count and
                                // DataParse.GetInt(Qty) is positive.
                                if (SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
                                {
                                    if (iem.ItemCode == newiem.ItemCode && newiem.PrintCount != DataParse.GetInt(newiem.Qty) && DataParse.GetInt(newiem.Qty) > 0)
                                    {
                                        if (newiem.Qty.ToString().Contains('.'))
                                        {
                                            newiem.PrintCount = int.Parse(newiem.Qty.ToString().Substring(0, newiem.Qty.ToString().IndexOf('.')));
                                        }
                                        else
                                        {
                                            newiem.PrintCount = int.Parse(newiem.Qty.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise every grid row is set to 1, whatever its item
                                    // code.
                                    newiem.PrintCount = 1;
                                }
                            }
                        }
                        dataGridView1.Refresh();
                    }
                    // Clears the list, total, quantity box and all ticks so the form is ready for
                    // a new selection. The selected grid is bound to ListItem itself here rather
                    // than to a filtered copy.
                    this.ListItem.Clear();
                    this.lblItemTotal.Text = "0";
                    txtNuber.Text = String.Empty;
                    this.dgvSelectItem.DataSource = this.ListItem;
                    chkChoice.Checked = false;
                    for (int i = 0; i < dataGridView1.RowCount; i++)
                    {
                        dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = false;
                    }
                }
                
                //批量打印
                if (isDateExist)
                {
                    // The reminder appears only when a date field was found on the template.
                    DrasaRiaMessageBox.ShowMsg("商品标签打印完，请检查打印标签保质期是否正常，以免造成错误.", this.Text, 15);
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged; the user sees no message.
                Log.SaveLogByError("标签打印错误：" + ex.Message);
            }
        }
        /// <summary>
        /// Unchecking select-all first clears the ticks on the current page if it was checked. The
        /// page is then reloaded with the current search text and the form's Sercha and otype
        /// values.
        /// </summary>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            chkChoice.Checked = false;
            LoadData(this.txtSeach.Text, Sercha,otype);
        }
        /// <summary>
        /// Prints the given list inside a modal FrmWaiting dialog. The delegate performs the same
        /// expansion as single-row printing, but fills empty production dates with today only when
        /// DateNullNoPrint is not "1". The ListItem parameter hides the field of the same name.
        /// </summary>
        public void Import(List<ItemMaster> ListItem, bool IsPrintLabel, bool chkKG)
        {

            // The row number is read before the dialog opens and captured by the delegate.
            int nRowNo = this.getInitRowNo();
            FrmWaiting frm = new FrmWaiting(delegate(object sender, EventArgs args)
            {
                List<ItemMaster> TempList = new List<ItemMaster>();
                foreach (var item in ListItem)
                {
                    if (item.PrintCount == 1)
                    {
                        TempList.Add(item);
                    }

                    else if (item.PrintCount > 1)
                    {
                        ItemMaster itemMasterNew = DrasaRia.Common.CommonClone.ObjClone<ItemMaster>.DeepClone(item);
                        itemMasterNew.PrintCount = 1;
                        for (int i = 0; i < item.PrintCount; i++)
                        {
                            TempList.Add(itemMasterNew);
                        }
                    }

                }
                TempList.ForEach(p =>
                {
                    p.ProductionDate = string.IsNullOrEmpty(p.CustProductionDate) ? p.ProductionDate : p.CustProductionDate;
                });

                //生产日期空的不打印：参数配置不为空时才进行赋值
                if (SysConfig.GetInstance().SysINIData.DateNullNoPrint != "1")
                {
                    // When DateNullNoPrint is "1", empty dates are left empty.
                    TempList.ForEach(p =>
                    {
                        p.ProductionDate = string.IsNullOrEmpty(p.ProductionDate) ? DateTime.Now.ToString("yyyy-MM-dd") : p.ProductionDate;
                    });
                }
                string templateName = string.Empty;
                if (this.cbBoxDefaultTemplate.SelectedValue != null)
                {
                    templateName = this.cbBoxDefaultTemplate.SelectedValue.ToString();
                }
                if (!templateName.Contains(".grf"))
                {
                    CommonPrintItem.doTagImportPrint(TempList, IsPrintLabel, chkKG, nRowNo);
                }
                else
                {
                    using (new DrasaRia.FrmCommonPrint(TempList))
                    {

                    }
                }
            }, 200, "正在打印中......")
            {
                StartPosition = FormStartPosition.CenterScreen,
                AllowEnabled = false
            };
            // Blocks until the waiting dialog closes. Afterwards both of its timers are disposed
            // and cleared, the form is disposed, and a full collection with finalizers is forced.
            frm.ShowDialog(this);
            frm.timer1.Dispose();
            frm.timer1 = null;
            frm._Timer.Dispose();
            frm._Timer = null;
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }


        #endregion
        /// <summary>
        /// Runs when the form is shown. It hooks paging, focuses the search box, applies the
        /// printing settings and restores the default template for the current mode from the INI
        /// file. It also fills the version label and option checkboxes from SysINIData and sizes
        /// the header row.
        /// </summary>
        private void FrmPrintItem_Shown(object sender, EventArgs e)
        {
            pagerControl1.OnPageChanged += this.pagerControl1_OnPageChanged;
            this.txtSeach.Focus();
            this.SetIsTagLablePrintState();
            this.SetTxtPrintCompany();
            this.SetTxtPrintCompanyShortcut();
            #region 绑定模板打印
            if (rdoLabel.Checked)
            {
                // Tag mode reads the TagDefaultTemplate key of the "POS" section; an empty value
                // falls back to "40*30".
                string templatename = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", ((int)INIType.TagDefaultTemplate).ToString());
                if (templatename == null || string.IsNullOrEmpty(templatename))
                {
                    this.cbBoxDefaultTemplate.Text = "40*30";
                }
                else
                {
                    // The five custom template names L99 to L99_4 are stored with a prefix.
                    // Splitting on '-' keeps only the text after it, so "L99_2-自定义" becomes "自定义".
                    // All other names are used as stored.
                    if (templatename == "L99-自定义")
                    {
                        templatename = templatename.Split('-')[1];
                    }
                    if (templatename == "L99_1-自定义")
                    {
                        templatename = templatename.Split('-')[1];
                    }
                    if (templatename == "L99_2-自定义")
                    {
                        templatename = templatename.Split('-')[1];
                    }
                    if (templatename == "L99_3-自定义")
                    {
                        templatename = templatename.Split('-')[1];
                    }
                    if (templatename == "L99_4-自定义")
                    {
                        templatename = templatename.Split('-')[1];
                    }
                    this.cbBoxDefaultTemplate.SelectedValue = templatename;
                    // When no combo item has that value, SelectedValue stays null and the default
                    // size text is applied instead.
                    if (this.cbBoxDefaultTemplate.SelectedValue == null)
                    {
                        this.cbBoxDefaultTemplate.Text = "40*30";
                    }
                }
            }
            else
            {
                // Ticket mode uses the TicketDefaultTemplate key with "75*40" as fallback; only
                // "T99-自定义" is shortened.
                string templatename = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", ((int)INIType.TicketDefaultTemplate).ToString());
                if (templatename == null || string.IsNullOrEmpty(templatename))
                {
                    this.cbBoxDefaultTemplate.Text = "75*40";
                }
                else
                {
                    if (templatename == "T99-自定义")
                    {
                        templatename = templatename.Split('-')[1];
                    }
                    this.cbBoxDefaultTemplate.SelectedValue = templatename;
                    if (this.cbBoxDefaultTemplate.SelectedValue == null)
                    {
                        this.cbBoxDefaultTemplate.Text = "75*40";
                    }
                }
            }
            // InitSelectTemplate receives the mode and the template value chosen above.
            // SelectedValue must be non-null here for ToString to succeed.
            string defaultSeter = cbBoxDefaultTemplate.SelectedValue.ToString();
            bool islabel = false;
            if (this.rdoLabel.Checked)
            {
                islabel = true;
            }
            else
            {
                islabel = false;
            }
            this.InitSelectTemplate(islabel, defaultSeter);
            #endregion
            string mystr = string.Format("{0}-{1}", Utils.GetPOSVersion(), SysConfig.GetInstance().StoreVersionByName);
            lblVersion.Text = mystr;
            // The checkboxes mirror the INI flags: "1" ticks them, and any other value unticks
            // them.
            if (SysConfig.GetInstance().SysINIData.KGPrice == "1")
            {
                chkKG.Checked = true;
            }
            else
            {
                chkKG.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.DateNullNoPrint == "1")
            {
                chkDateNullNoPrint.Checked = true;
            }
            else
            {
                chkDateNullNoPrint.Checked = false;
            }
            SetColumn();
            CommonFormSet.SetScrollBar(this.panelHeader.Handle, 1, 0);
            // IsPrintItemMoreShow gives a header row 108 pixels high instead of 50.
            if (SysConfig.GetInstance().SysINIData.IsPrintItemMoreShow)
            {
                this.tableLayoutPanel1.RowStyles[0] = new RowStyle(SizeType.Absolute, 108);
            }
            else
            {
                this.tableLayoutPanel1.RowStyles[0] = new RowStyle(SizeType.Absolute, 50);
            }

        }

        private void txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the search button's handler.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
            }
        }
        /// <summary>
        /// Asks WMI for the Win32_Printer with exactly this name and returns true only when its
        /// WorkOffline property reads "false". No match, or a null name, gives false.
        /// </summary>
        private bool getPrintStatus(string strPrintName)
        {
            bool isBool = false;
            StringBuilder stb = new StringBuilder();
            // Backslashes and single quotes are escaped for the WQL string literal, so a name like
            // \\host\p is sent with every backslash doubled.
            string printName = (strPrintName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            using (ManagementObjectSearcher test = new ManagementObjectSearcher(string.Format("SELECT * from Win32_Printer WHERE Name = '{0}'", printName)))
            {
                using (ManagementObjectCollection objCol = test.Get())
                {
                    try
                    {
                        foreach (ManagementObject queryObj in objCol)
                        {
                            foreach (PropertyData PrinterProperty in queryObj.Properties)
                            {
                                if (string.Compare(PrinterProperty.Name, "WorkOffline", true) == 0)
                                {
                                    if (string.Compare(PrinterProperty.Value.ToString(), "false", true) == 0)
                                    {
                                        isBool = true;
                                    }
                                }
                            }
                        }

                    }
                    catch (ManagementException ex)
                    { 
                        // A ManagementException during enumeration is logged, and the result keeps
                        // whatever was found before the failure.
                        Log.SaveLogByError("打印状态:" + ex.Message);
                    }
                }
            }

            return isBool;
        }
        private void panel5_MouseDown(object sender, MouseEventArgs e)
        {

            // Handles a mouse press on panel5 by releasing mouse capture and then sending a
            // message to the form's own window handle.
            ReleaseCapture();
            SendMessage(base.Handle, 0xA1, 2, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Memory is trimmed before the form closes.
            DisposeMemory(); 
            this.Close();
        }
        /// <summary>
        /// 释放内存
        /// </summary>
        private static void DisposeMemory()
        {
            // Forces a full collection and waits for finalizers so that released objects are gone
            // before the working set is trimmed.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // On NT platforms, passing -1 for both sizes to SetProcessWorkingSetSize asks
                // Windows to remove as many pages as possible from the process working set.
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        #region 绑定已选择条码数据信息
        /// <summary>
        /// 绑定已选择数据
        /// </summary>
        /// <param name="list">已选择条码列表</param>
        public void SelectBind(List<ItemMaster> list)
        {

            #region 赋值
            // If the quantity box has text, every incoming item's PrintCount is overwritten with
            // printNumber; otherwise each item keeps its own count. Items are appended without any
            // duplicate check.
            foreach (var itemMaster in list)
            {
                string txt = string.Empty;
                if (!string.IsNullOrEmpty(this.txtNuber.Text.Trim()))
                {
                    itemMaster.PrintCount = printNumber;
                }
                this.ListItem.Add(itemMaster);
            }
            #endregion

            #region DataSource动作
            // FindAll returns a new list without Delete-state items. dgvSelectItem_CellClick casts
            // this DataSource back to List<ItemMaster> and indexes it by row.
            this.dgvSelectItem.DataSource = this.ListItem.FindAll(p => p.ObjectState != DataState.Delete);
            #endregion


            #region   计算总打印数
            if (this.ListItem != null && this.ListItem.Count >= 0)
            {
                // The total sums PrintCount over all of ListItem, including entries hidden by the
                // filter above. For example, counts of 2, 1 and 3 show 6.
                this.lblItemTotal.Text = ListItem.Sum(p => p.PrintCount).ToString();
            }
            #endregion

            // With chkfocus ticked, the last row's second cell is put into edit mode so a value
            // can be typed straight away; otherwise focus returns to the search box.
            if (chkfocus.Checked)
            {
                if (dgvSelectItem.Rows.Count > 0)
                {
                    dgvSelectItem.CurrentCell = dgvSelectItem.Rows[dgvSelectItem.Rows.Count - 1].Cells[1];
                    dgvSelectItem.BeginEdit(true);
                }
            }
            else
            {
                this.txtSeach.Focus();
            }
            this.txtSeach.Text = string.Empty;
        }
        #endregion

        private void dgvSelectItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing 'r' while a selected-grid cell is being edited sends focus back to the search
            // box.
            if (e.KeyChar == 'r' && (sender as DataGridView).CurrentCell.IsInEditMode)
            {
                this.txtSeach.Focus();
            }
        }

        #region 单个商品选择
        /// <summary>
        /// Handles a click on one row's tick box. The row's item goes through Add and SelectBind
        /// whether the click ticked or unticked the box.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && string.Compare(this.dataGridView1.Columns[e.ColumnIndex].DataPropertyName, "dgvCheckBox", true) == 0)
            {
                BindingCollection<ItemMaster> BindingList = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                bool selectsingle = Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridView1.Rows[e.RowIndex].Cells["dgvCheckBox"]).Value);
                ItemMaster itemMasterSingle = BindingList[e.RowIndex];
                List<ItemMaster> TempListSingle = new List<ItemMaster>();
                TempListSingle.Add(itemMasterSingle);
                Add(TempListSingle, this.ListItem);
                SelectBind(TempListSingle);
            }
        }

        #region 对已选择列表进行赋值操作
        /// <summary>
        /// 对已选择列表进行赋值操作
        /// </summary>
        /// <param name="SelectList">已选条码列表</param>
        /// <param name="list">条码列表</param>
        public void Add(List<ItemMaster> SelectList, List<ItemMaster> list)
        {
            //获取需要的信息
            for (int i = SelectList.Count - 1; i >= 0; i--)
            {
                // SelectList is walked from its end so that RemoveAt(i) never shifts an index that
                // is still to be visited. A null list skips the inner loop and keeps every item.
                ItemMaster itemMaster = SelectList[i];
                //list: 集合1从于已选择集合
                for (int j = 0; list != null && j < list.Count; j++)
                {
                    ItemMaster itemMsaterNew = list[j];
                    //对已选择的集合进行验证(不存在的情况下 插入)
                    if (chbadd.Checked)
                    {

                        //如果能够匹配到条码信息
                        if (string.Compare(itemMaster.ItemCode, itemMsaterNew.ItemCode, true) == 0)
                        {
                            // With chbadd ticked, a duplicate code (compared ignoring case) adds
                            // its count to the existing entry, for example 2 plus an incoming 3
                            // gives 5. The incoming item is then dropped, and the break stops at
                            // the first match.
                            itemMsaterNew.PrintCount = itemMsaterNew.PrintCount + itemMaster.PrintCount;
                            SelectList.RemoveAt(i);
                            break;
                        }
                    }
                    else
                    {
                        //如果能够匹配到条码信息
                        if (string.Compare(itemMaster.ItemCode, itemMsaterNew.ItemCode, true) == 0)
                        {
                            // Without chbadd, a duplicate is simply dropped and the existing entry
                            // keeps its count.
                            SelectList.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of the selected items' 删除 (价签 and 标签 grids) is given its column's text as it is shown.
        /// </summary>
        private void dgvSelectItem_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The as-cast gives null for non-link columns, whose values stay as the grid formatted
            // them. Only the displayed value changes, never the bound item.
            DataGridViewLinkColumn link = ((DataGridView)sender).Columns[e.ColumnIndex] as DataGridViewLinkColumn;
            if (link != null)
                e.Value = link.Text;
        }

        #region 打印已选择条码信息中的删除列删除数据信息
        /// <summary>
        /// Handles clicks on the selected grid. A click in the operation column removes that entry;
        /// a click on any other cell only recomputes the total, for example after a count has been
        /// edited.
        /// </summary>
        private void dgvSelectItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && string.Compare(this.dgvSelectItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {

                // The row index points into this filtered copy, not into ListItem.
                List<ItemMaster> Templist = (List<ItemMaster>)this.dgvSelectItem.DataSource;
                if (Templist != null)
                {

                    ItemMaster itemMaster = Templist[e.RowIndex];
                    // An entry in Add state is removed and marked Modify. Any other entry is
                    // removed, and the grid's print counts are reset as after batch printing, here
                    // using DataParse.GetInt(Qty) directly.
                    if (itemMaster != null && itemMaster.ObjectState == DataState.Add)
                    {
                        this.ListItem.Remove(itemMaster);
                        itemMaster.ObjectState = DataState.Modify;
                    }
                    else
                    {
                        this.ListItem.Remove(itemMaster);
                        BindingCollection<ItemMaster> BindingList = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                        if (BindingList != null && BindingList.Count > 0)
                        {
                            for (int i = 0; i < BindingList.Count; i++)
                            {
                                ItemMaster iem = BindingList[i];
                                if (SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
                                {
                                    int PrintCount = DataParse.GetInt(iem.Qty);
                                    if (iem.ItemCode == itemMaster.ItemCode && iem.PrintCount != PrintCount && PrintCount > 0)
                                    {
                                        iem.PrintCount = PrintCount;
                                    }
                                }
                                else
                                {
                                    // Without IsStockSetPrintNum "1", every grid row returns to 1.
                                    iem.PrintCount = 1;
                                }
                            }
                            dataGridView1.Refresh();

                        }
                    }
                    // Rebinding to a fresh filtered copy keeps later row indexes aligned with the
                    // remaining entries.
                    this.dgvSelectItem.DataSource = this.ListItem.FindAll(p => p.ObjectState != DataState.Delete);
                    #region   计算总打印数
                    if (this.ListItem != null && this.ListItem.Count >= 0)
                    {
                        this.lblItemTotal.Text = ListItem.Sum(p => p.PrintCount).ToString();
                    }
                    #endregion
                    if (dgvSelectItem.Rows.Count > 0)
                    {
                        // Focus moves to the first cell of the last remaining row, which is put
                        // into edit mode.
                        dgvSelectItem.CurrentCell = dgvSelectItem.Rows[dgvSelectItem.Rows.Count - 1].Cells[0];
                        dgvSelectItem.BeginEdit(true);
                    }
                }
            }
            else
            {
                #region   计算总打印数
                if (this.ListItem != null && this.ListItem.Count >= 0)
                {
                    this.lblItemTotal.Text = ListItem.Sum(p => p.PrintCount).ToString();
                }
                #endregion
            }
        }
        #endregion
    }
}
