/*
 * Builds and drives a label-printing item screen: GetItemList loads every printable item and fills
 * in online stock, line numbers, print counts and promotion prices and dates, then stores the
 * result in AllItemList. CPPrintLoad reads g_UISettingMaster, which CPPrintShown later uses to
 * size the layout, and it also starts the form timer and builds the menus. Grid handlers remove
 * rows from ListItemCP, set print counts through a number dialog, and allow only whole counts from
 * 1 to 999. The template combo box, the remote print list loader and the checkbox handlers each
 * write their setting to both the POS section of the INI file and the in-memory SysConfig copy.
 */
using DrasaRia.API;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.API;
using DrasaRia.Device;
using DrasaRia.TControl;
using System.Threading;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrintItem : BaseForm
    {
        /// <summary>
        /// 获取商品明细集合
        /// </summary>
        private void GetItemList()
        {
            // If any step throws, the empty catch ends the method and AllItemList keeps its
            // previous value.
            try
            {
                // Asks for page 1 with a page size of 100000 and empty filters, so the whole
                // printable catalogue comes back in one call instead of one pager page.
                ResultModel<List<ItemMaster>> ListTemp = ItemBLL.getInstance().GetPrintItemResultMoudle(string.Empty, string.Empty, string.Empty, 100000, 1, string.Empty, false, false);

                // Offset of the first row on the current pager page; for example PageIndex 3 with
                // PageSize 20 gives 40, so numbering starts at 41.
                int iStartPos = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
                int numSeq = 1;

                // Drops items whose IsSys is 1. FindAll returns a new list, but it holds the same
                // ItemMaster objects that the later steps change.
                var listTemp = ListTemp.Data.FindAll(p => p.IsSys != 1);

                List<string> itemCodelist = new List<string>();
                // Online stock is only looked up when the store is a cloud version and the
                // show-stock setting is "1"; chkQty_CheckedChanged writes that setting.
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && SysConfig.GetInstance().SysINIData.BQPrintShowStock == "1")
                {
                    //取商品ID
                    for (int i = 0; listTemp != null && i < listTemp.Count; i++)
                    {
                        var item = listTemp[i];
                        // Items without an Id are skipped. The list collects Ids, not item codes.
                        if (item.Id == null) continue;
                        itemCodelist.Add(item.Id.ToString());
                    }
                    //商品ID不为空,查询商品在线库存
                    if (itemCodelist != null && itemCodelist.Count > 0 && SysConfig.IsNetworkOnline)
                    {
                        // Runs only when at least one Id was collected and the network is reported
                        // online; the item list is passed along with the Ids.
                        SelectYunStock(itemCodelist, listTemp);
                    }
                }

                BindingCollection<ItemMaster> ItemList = new BindingCollection<ItemMaster>(listTemp);
                // ToList copies the list but not the items, so LineNo sticks to the shared
                // objects. The post-increment gives the first item iStartPos + 1.
                ItemList.ToList().ForEach(p => { p.LineNo = iStartPos + numSeq++; });

                // Copies the no-clear setting from the INI data into its checkbox.
                if (SysConfig.GetInstance().SysINIData.LabelNoClear == "1")
                {
                    chkLabelNoClear.Checked = true;
                }
                else
                {
                    chkLabelNoClear.Checked = false;
                }

                // When print count follows stock, each item's PrintCount comes from its Qty.
                if (SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
                {
                    chkStockSetPrintNum.Checked = true;
                    foreach (var item in ItemList)
                    {
                        // Zero or negative stock still prints one label.
                        if (item.Qty <= 0)
                        {
                            item.PrintCount = 1;
                        }
                        else if (item.Qty.ToString().Contains('.'))
                        {
                            // Keeps only the digits before the decimal point; for example a Qty of
                            // 12.50 gives 12.
                            item.PrintCount = int.Parse(item.Qty.ToString().Substring(0, item.Qty.ToString().IndexOf('.')));
                        }
                        else
                        {
                            item.PrintCount = int.Parse(item.Qty.ToString());
                        }
                    }
                }
                else
                {
                    chkStockSetPrintNum.Checked = false;
                    // Without stock-based counts, every item prints once.
                    ItemList.ToList().ForEach(p => p.PrintCount = 1);
                }

                if (ItemList != null && ItemList.Count > 0)
                {
                    // Promotion rows for the store. Each row is matched to the first item with the
                    // same ItemCode, ignoring case. Rows with a null ItemCode are skipped, and
                    // later rows for the same item overwrite earlier values.
                    DataTable dtTable = DrasaRia.ItemManage.BLL.PromItemBLL.GetInstance().GetPromItemByMeasureTagList(StoreId);
                    for (int i = 0; dtTable != null && i < dtTable.Rows.Count; i++)
                    {
                        string strItemCode;
                        DataRow Row = dtTable.Rows[i];
                        if (Row["ItemCode"] != System.DBNull.Value)
                        {
                            strItemCode = Row["ItemCode"].ToString();

                            ItemMaster UpdItem = ItemList.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);
                            if (UpdItem != null)
                            {
                                if (Row["ItemValue"] != System.DBNull.Value)
                                {
                                    string strPromDiscPrice = Row["ItemValue"].ToString();
                                    UpdItem.PromDiscPrice = strPromDiscPrice.GetDecimalValue();
                                }

                                if (Row["PromStartDate"] != System.DBNull.Value)
                                {
                                    string strTemp = Row["PromStartDate"].ToString();
                                    if (!string.IsNullOrEmpty(strTemp))
                                    {
                                        // Turns the stored date into yyyy-MM-dd text; empty
                                        // strings leave the item's date unchanged.
                                        UpdItem.PromStartDate = strTemp.GetDateTime().Value.ToString("yyyy-MM-dd");
                                    }
                                }

                                if (Row["PromEndDate"] != System.DBNull.Value)
                                {
                                    string strTemp = Row["PromEndDate"].ToString();
                                    if (!string.IsNullOrEmpty(strTemp))
                                    {
                                        UpdItem.PromEndDate = strTemp.GetDateTime().Value.ToString("yyyy-MM-dd");
                                    }
                                }
                            }
                        }
                    }
                }



                // AllItemList receives a new list of the same decorated items.
                AllItemList = ItemList.ToList();
                // Header visual styles are turned off so the grid's own header styling is used
                // instead of the system theme.
                dgvSelectItemCP.EnableHeadersVisualStyles = false;
                dgvSelectItemCP.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
                dgvSelectItemCP.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
                // Columns are not generated automatically, so only the columns defined for the
                // grid appear when a list is bound.
                dgvSelectItemCP.AutoGenerateColumns = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the blue colour theme to the panels, menus, keyboard button and the four
        /// category scroll buttons.
        /// </summary>
        private void CPPrintShown()
        {
            this.panel4.BackColor = Color.FromArgb(224, 239, 246);

            this.picSKUbg.BackgroundImage = ResourceMain.blueTxtBg;
            this.tRightTopMeun.BackColor = Color.FromArgb(5, 136, 180); ;
            this.tRightSecondMeun.BackColor = Color.FromArgb(5, 136, 180);

            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.ForeColor = Color.White;
            Bitmap bmp = ResourceMain.jp_blue;
            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            btnKeyboard.BackgroundImage = bmp;

            this.pleftMenu.BackColor = ColorTranslator.FromHtml("#f8f1e6");


            // g_UISettingMaster is loaded in CPPrintLoad; if it is null, the row and column sizes
            // set at design time stay as they are.
            if (g_UISettingMaster != null)
            {
                float TypeHeight = g_UISettingMaster.SizeTypeHeight;
                // Rows 1 and 2 of the right menu both get SizeTypeHeight, and the first body
                // column gets ShoppingCartWidth, all as absolute pixel sizes.
                this.tRightMenu.RowStyles[1] = new RowStyle(System.Windows.Forms.SizeType.Absolute, TypeHeight);
                this.tRightMenu.RowStyles[2] = new RowStyle(System.Windows.Forms.SizeType.Absolute, TypeHeight);
                this.TableBody.ColumnStyles[0] = new ColumnStyle(System.Windows.Forms.SizeType.Absolute, g_UISettingMaster.ShoppingCartWidth);
            }

            RemoveRightSecondMeun();


            // All four category buttons get the same flat style: no margin, a 1-pixel darker
            // border and white text.
            this.btnLeftCat.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeftCat.BackColor = Color.FromArgb(5, 136, 180);
            this.btnLeftCat.FlatStyle = FlatStyle.Flat;
            this.btnLeftCat.FlatAppearance.BorderSize = 1;
            this.btnLeftCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            this.btnLeftCat.ForeColor = Color.White;


            this.btnRightCat.Margin = new System.Windows.Forms.Padding(0);
            this.btnRightCat.BackColor = Color.FromArgb(5, 136, 180);
            this.btnRightCat.FlatStyle = FlatStyle.Flat;
            this.btnRightCat.FlatAppearance.BorderSize = 1;
            this.btnRightCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            this.btnRightCat.ForeColor = Color.White;

            this.btnLeftSecondCat.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeftSecondCat.BackColor = Color.FromArgb(5, 136, 180);
            this.btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            this.btnLeftSecondCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            this.btnLeftSecondCat.ForeColor = Color.White;

            this.btnRightSecondCat.Margin = new System.Windows.Forms.Padding(0);
            this.btnRightSecondCat.BackColor = Color.FromArgb(5, 136, 180);
            this.btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 1;
            this.btnRightSecondCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            this.btnRightSecondCat.ForeColor = Color.White;


        }


        /// <summary>
        /// Prepares the form: sets the keyword watermark, loads the UI settings, starts the timer,
        /// then builds the item, keyboard and top menu lists before the first top menu is clicked.
        /// </summary>
        private void CPPrintLoad()
        {
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称[F1]");
            // Must run before CPPrintShown reads g_UISettingMaster for its sizes.
            g_UISettingMaster = UISettingBLL.GetInstance().GetUIParamSetting();

            formTimer = new System.Windows.Forms.Timer();
            formTimer.Interval = 100;
            formTimer.Tick += formTimer_Tick;
            // Opacity 0 hides the form until something else, such as formTimer_Tick every 100 ms,
            // changes it.
            Opacity = 0;
            frmKeyborad = new FrmKeyboard();
            formTimer.Start();

            ShowItemList();
            ShowItemListKeyboard();
            ShowTopMenuList();

            this.MaximizeBox = true;
            // Runs after ShowTopMenuList, which builds the top menus it clicks.
            ClickFirstTopMenu();
            // Puts the caret in the keyword box so scanning or typing can start at once.
            txtKeyword.Focus();
        }

        /// <summary>
        /// 功能描述： 单元格点击事件
        /// 日        期：2016年5月31日 21:22:05
        /// </summary>      
        private void dgvSelectItemCP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception raised while handling the click is discarded.
            try
            {
                //也能判断点击的是不是表头.  
                if (e.RowIndex != -1 && String.Compare(dgvSelectItemCP.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
                {
                    // The cast holds because DataSource is always given a List, for example the
                    // FindAll result assigned below.
                    List<ItemMaster> ListSale = (List<ItemMaster>)dgvSelectItemCP.DataSource;
                    if (ListSale != null)
                    {
                        ItemMaster SalBill = ListSale[e.RowIndex];
                        // Items in the Insert state are removed and marked Update; any other item
                        // is just removed. The grid is then rebound to the items not marked
                        // Delete.
                        if (SalBill != null && SalBill.ObjectState == DataState.Insert)
                        {
                            ListItemCP.Remove(SalBill);
                            SalBill.ObjectState = DataState.Update;
                        }
                        else
                        {
                            ListItemCP.Remove(SalBill);
                        }
                        dgvSelectItemCP.DataSource = ListItemCP.FindAll(p => p.ObjectState != DataState.Delete);
                    }
                }
                else
                    if (e.RowIndex != -1 && e.ColumnIndex != -1
                && dgvSelectItemCP.CurrentCell.OwningColumn.Name.Equals("dataGridViewTextBoxColumn5") && e.ColumnIndex == 0)//是否打印
                    {

                        // The current print count is shown in the dialog; an empty cell starts at
                        // "1".
                        string priceold = dgvSelectItemCP.Rows[e.RowIndex].Cells["dataGridViewTextBoxColumn5"].Value == null
                            ? "" : dgvSelectItemCP.Rows[e.RowIndex].Cells["dataGridViewTextBoxColumn5"].Value.ToString();
                        if (priceold == "")
                        {
                            priceold = "1";
                        }

                        // Shows the number dialog modally with QtyNumber from the base parameters;
                        // the cell changes only if it closes with OK.
                        using (FrmNumber frm = new FrmNumber("请输入打印数量", priceold, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber))
                        {
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                string qtyText = frm.ReturnQty.ToString();
                                if (!string.IsNullOrWhiteSpace(qtyText))
                                {
                                    // The cell is made read-only and RefreshEdit drops any typing
                                    // in progress, so the dialog's value is not overwritten when
                                    // the edit ends.
                                    this.dgvSelectItemCP.Rows[e.RowIndex].Cells["dataGridViewTextBoxColumn5"].ReadOnly = true;
                                    this.dgvSelectItemCP.RefreshEdit();
                                    // A returned quantity of "0" becomes "1", so a row always
                                    // prints at least one label.
                                    if (qtyText == "" || qtyText == "0")
                                    {
                                        qtyText = "1";
                                    }
                                    this.dgvSelectItemCP.Rows[e.RowIndex].Cells["dataGridViewTextBoxColumn5"].Value = qtyText;
                                    //必须加文本框,必须刷新.
                                    this.dgvSelectItemCP.Refresh();
                                }
                            }
                        }
                    }
            }
            catch { }
        }


        /// <summary>
        /// 功能描述：表格格式检验事件(打印张数)
        /// 开发时间：2016-6-9 19:12:50
        /// </summary>
        private void dgvSelectItemCP_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Header cells (index -1) are skipped; the row's old error text is cleared before the
            // check runs.
            if ((e.RowIndex > -1 && e.ColumnIndex > -1))
            {
                DataGridView dgv = (DataGridView)sender;
                dgv.Rows[e.RowIndex].ErrorText = "";

                // Only the column bound to PrintCount is checked; setting e.Cancel keeps the user
                // in the cell until the value passes.
                if (string.Compare(dgv.Columns[e.ColumnIndex].DataPropertyName, "PrintCount", true) == 0)
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("请输入打印张数"), "打印张数");
                        e.Cancel = true;
                        return;
                    }
                    else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string tempStr = e.FormattedValue.ToString();
                        int temp = 0;
                        // Text that does not parse as an int, such as "2.5" or "abc", is rejected
                        // with a message that stays up for 10.
                        if (!int.TryParse(e.FormattedValue.ToString(), out temp))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]  请确认输入打印张数是否正确或者检查是否全角数字格式", tempStr), "打印张数", 10);
                            e.Cancel = true;
                            return;
                        }
                        // Allowed range is 1 to 999; for example 1000 or 0 is rejected and 999 is
                        // accepted.
                        if (temp <= 0 || temp >= 1000)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]打印张数必须大于0小于1000", tempStr), "打印张数", 10);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 功能描述：切换模板
        /// 开发时间：2016-6-7 15:35:16
        /// </summary>
        private void cbBoxDefaultTemplateCP_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Reads the value from cbBoxDefaultTemplate. A value containing ".grf" is saved
            // straight to the INI file and config, and the method returns before
            // InitSelectTemplate and SaveCurSelectLabel.
            string strValue = cbBoxDefaultTemplate.SelectedValue.ToString();

            bool BITmod = false;
            string strLblmod;
            if (strValue.Contains(".grf"))
            {
                strLblmod = strValue;
                INIFile.GetInstance().IniWriteValue("POS", INIType.PrintDefaultTemplateLable, strLblmod);
                SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = strLblmod;
                //save to PrintDefaultTemplateLable
                SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable = strLblmod;
                return;
            }
            else
            {
                // Any value without ".grf" is handled as a custom template, so BITmod is always
                // true when InitSelectTemplate runs.
                BITmod = true;
            }

            //选择自定义模板
            InitSelectTemplate(BITmod, strValue);


            strLblmod = strValue;
            // A custom template is saved in three places: the INI file, LabelSettingBLL, and the
            // two SysConfig fields.
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintDefaultTemplateLable, strLblmod);

            LabelSettingBLL.GetInstance().SaveCurSelectLabel(strLblmod);

            SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = strLblmod;
            //save to PrintDefaultTemplateLable
            SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable = strLblmod;
        }

        /// <summary>
        /// 获取标签单
        /// </summary>
        public void getPrintList(string groupId)
        {
            // An empty or null groupId does nothing.
            if (!string.IsNullOrEmpty(groupId))
            {
                ReturnPrintListMaster result = null;
                // The query runs inside FrmWaiting with a limit of 30 and writes to result through
                // the closure. ShowDialog blocks until the waiting form closes.
                FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                {
                    result = HttpPostBLL.GetStorePrintList(StoreId, groupId).Data;
                }, 30, "正在查询标签单明细信息,请稍后...", false, true)
                {
                    StartPosition = FormStartPosition.CenterScreen,
                };
                frmWaiting.ShowDialog(this);
                // The message is read before the waiting form and its two timers are disposed. A
                // non-empty message is shown and stops the load.
                string message = frmWaiting.Message;
                frmWaiting.timer1.Dispose();
                frmWaiting.timer1 = null;
                frmWaiting._Timer.Dispose();
                frmWaiting._Timer = null;
                frmWaiting.Dispose();
                // Forces a collection and waits for finalizers right after the waiting form is
                // disposed.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (!string.IsNullOrEmpty(message))
                {
                    DrasaRiaMessageBox.ShowMsg(message);
                    return;
                }

                if (result != null && result.data != null && result.data.Count > 0)
                {
                    List<ItemMaster> model = new List<ItemMaster>();
                    foreach (var item in result.data)
                    {
                        ItemMaster m = new ItemMaster();
                        // Looks up the local item by the remote itemCode. When it is found, a JSON
                        // round-trip makes a separate copy, so changes to m do not reach m1.
                        ItemMaster m1 = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                        if (m1 != null)
                        {
                            m = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(m1));
                            // printNum is parsed as a decimal with a default of 1, then converted
                            // to int; for example "3" gives 3. When no local item is found,
                            // PrintCount keeps ItemMaster's default.
                            m.PrintCount = Convert.ToInt32(TData.DataParse.GetDecimal(item.printNum, 1));
                            m.CateName = m1.CateName;
                            m.SelfNum = m1.SelfNum;
                            m.Color = m1.Color;
                            m.Size = m1.Size;
                        }
                        // The remote line always overrides code, name, unit, prices and
                        // specification. LineNo comes from sortNo, and PromDiscPrice is set to the
                        // retail price.
                        m.ItemCode = item.itemCode;
                        m.ItemName = item.itemName;
                        m.UnitName = item.unitName;
                        m.RetailPrice = TData.DataParse.GetDecimal(item.retailPrice);
                        m.Specification = item.specification;
                        m.UName = item.unitName;
                        m.LineNo = item.sortNo;
                        m.VipPrice1 = TData.DataParse.GetDecimal(item.vipPrice1);
                        m.PromDiscPrice = TData.DataParse.GetDecimal(item.retailPrice);

                        model.Add(m);
                    }

                    // The new items are added to ListItem first and then passed to SelectBind.
                    Add(model, ListItem);
                    SelectBind(model);
                }
            }
        }

        /// <summary>
        /// 日期为空不打印勾选--写入INI
        /// </summary>
        private void chkDateNullNoPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Saved as "1" or "0" in the INI file and in the in-memory config, so both stay the
            // same.
            string paramValue = chkDateNullNoPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.DateNullNoPrint, paramValue);
            SysConfig.GetInstance().SysINIData.DateNullNoPrint = paramValue;
        }

        /// <summary>
        /// 条码标签更多按钮的点击事件
        /// </summary>
        private void BtnOtherClick(object sender, EventArgs e)
        {
            // Flips the stored flag. Row 0 becomes 108 pixels tall when expanded and 50 when
            // collapsed, and the flag is saved as "true" or "false" text.
            bool IsPrintItemMoreShow = SysConfig.GetInstance().SysINIData.IsPrintItemMoreShow;
            IsPrintItemMoreShow = !IsPrintItemMoreShow;
            this.tableLayoutPanel1.RowStyles[0] = new RowStyle(SizeType.Absolute, IsPrintItemMoreShow ? 108f : 50f);
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintItemMoreShow, IsPrintItemMoreShow ? "true" : "false");
            SysConfig.GetInstance().SysINIData.IsPrintItemMoreShow = IsPrintItemMoreShow;
        }


        /// <summary>
        /// 在线库存把勾选--写入INI
        /// </summary>
        private void chkQty_CheckedChanged(object sender, EventArgs e)
        {
            // Written under the LineBQPrintShowStock INI key, but it updates BQPrintShowStock in
            // memory, the value GetItemList reads to decide whether to query online stock.
            string paramValue = chkQty.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.LineBQPrintShowStock, paramValue);
            SysConfig.GetInstance().SysINIData.BQPrintShowStock = paramValue;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when called from Dispose, then lets the
            // base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
