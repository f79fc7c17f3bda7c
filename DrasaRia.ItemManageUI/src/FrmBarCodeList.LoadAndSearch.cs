/*
 * Drives the barcode-scale list form's loading and searching. When the form is shown, it restores
 * saved settings and parses the scale type from currentBarCodeEntry.Key. That type picks the tab
 * and hint image, fills the scale combo through LoadIpElecPLUType and BindCbElecBar, and then runs
 * btnSaveTm_Click and LoadScales. A search resets the pager to page 1 and either opens an anchored
 * panel or calls LoadData, which is also wired to page changes. LoadData runs DownYunElecData
 * inside a modal waiting dialog, queries one page of items, narrows it to the downloaded ids,
 * numbers the rows and applies promotion or wholesale prices before binding the grid.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmBarCodeList : BaseForm
    {
        /// <summary>
        /// Sets up the price-calculation controls from a hardware record, or from the combo's
        /// current value when hardware is null. The computer group is shown only when the discount
        /// is "0" and the rule equals one of the two listed patterns. Every other case writes "1"
        /// into LinkElecDiscount on the passed object itself, not just on screen.
        /// </summary>
        private void BarCalcStyle(HardwareSettingMaster hardware)
        {
            // Hidden first; it is shown again only on the hardware path, and only when
            // RbLink18UseAmtQty ends up checked.
            ChkLinkUseItemPrice.Visible = false;
            if (hardware != null)
            {
                // Read from the objHWMaster field; the ?? turns null into an empty string, so the
                // Equals checks below cannot throw.
                string strBarRule = (objHWMaster.LinkElecBarRule ?? "");
                // A null discount selects the empty value in the combo.
                cbbBarCalc.SelectedValue = hardware.LinkElecDiscount ?? "";

                if (hardware.LinkElecDiscount == "0" && (strBarRule.Equals("FFWWWWWNNNNNC") || strBarRule.Equals("FFWWWWWEEEEEC")))
                {
                    GbComputer.Visible = true;
                    GbBarCode.Visible = false;
                    comLinkElecPrcRound.Visible = false;
                }
                else
                {
                    hardware.LinkElecDiscount = "1";
                    GbComputer.Visible = false;
                    GbBarCode.Visible = true;
                    comLinkElecPrcRound.Visible = true;
                }

                // Each flag string is compared with "1"; null or any other value leaves the button
                // unchecked.
                RbLinkElecNsPrice.Checked = hardware.LinkElecNsPrice == "1";
                RbLinkElecCustPrice.Checked = hardware.LinkElecCustPrice == "1"; 
                RbLink18UseAmtQty.Checked = hardware.IsUseAmtQty;
                RbLink18UsePriceQty.Checked = hardware.IsUsePriceQty;
                ChkLinkUseItemPrice.Checked = hardware.IsUseItemPrice;
                ChkLinkUseItemPrice.Visible = RbLink18UseAmtQty.Checked;
            }
            else
            {
                // With no hardware, the combo value decides. Concatenating with "" turns a null
                // SelectedValue into an empty string, which takes the else branch.
                if (cbbBarCalc.SelectedValue + "" == "0")
                {
                    GbComputer.Visible = true;
                    GbBarCode.Visible = false;
                    RbLink18UseAmtQty.Checked = false;
                    comLinkElecPrcRound.Visible = false;
                }
                else
                {
                    GbComputer.Visible = false;
                    GbBarCode.Visible = true;
                    RbLink18UseAmtQty.Checked = true;
                    comLinkElecPrcRound.Visible = true;
                }

                // All other options are cleared when there is no hardware record.
                RbLinkElecNsPrice.Checked = false;
                RbLinkElecCustPrice.Checked = false;
                RbLink18UsePriceQty.Checked = false;
                ChkLinkUseItemPrice.Checked = false;
            }
            // Only the value "0" picks the first image; any other value, including an empty one,
            // picks the second.
            var stri = cbbBarCalc.SelectedValue + "";
            PicBar.BackgroundImage = stri == "0" ? Properties.Resources._13位 : Properties.Resources._18位;
            GbBarCode.Location = new Point(9, 202);
        }
        /// <summary>
        /// 下载云端数据
        /// </summary>
        /// <returns></returns>
        private List<string> DownYunElecData()
        {
            // Returns null when the store does not use cloud data, has no system code, or the
            // download throws (the error is only logged). Callers treat null as no filter.
            List<string> lstDatas = null;
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && !SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                try
                {
                    string strBarDate = "";
                    // With QueryNew set, only records from the last 30 hours are requested, so at
                    // 18:00 the cutoff is 12:00 the previous day. Otherwise an empty date string
                    // is passed.
                    if (QueryNew)
                    {
                        var date = DateTime.Now;
                        date = date.AddHours(-30);
                        strBarDate = date.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // lstDatas is filled through the out parameter and stays null if the call
                    // throws before assigning it.
                    API.DataSwap.GetInstance().DownloadByItemBarCode(base.StoreId, out lstDatas, strBarDate);
                }
                catch (Exception ex)
                {
                    TLog.Log.SaveLogByError("DownYunElecData,条码称下载最新价格:" + ex.Message);
                }
            }
            return lstDatas;
        }

        private void FrmBarCodeList_Shown(object sender, EventArgs e)
        {
            cbTraditional.Checked = SysConfig.GetInstance().SysINIData.IsSimplifiedToTraditional;
            chkUpItemDownBarCode.Checked = SysConfig.GetInstance().SysINIData.IsOpenUpItemDownBarCode == "1";
            int _type = 0;
            // A Key that is not an integer leaves _type at 0, which is then cast to the enum.
            // Values with no named case fall to the default branch and show the first tab.
            int.TryParse(currentBarCodeEntry.Key.ToString(), out _type);
            BarCodesCaleType barCodesCaleType = (BarCodesCaleType)_type;
            // Fills the scale combo before any tab is chosen.
            LoadIpElecPLUType(barCodesCaleType);
            // The tab handler is detached while SelectedTab is set in code, so the switch below
            // does not fire it; it is reattached after the switch.
            tbBarcodeList.SelectedIndexChanged -= tbBarcodeListSelectedIndexChanged;
            // The hint image and label controls are reset here, and only the scale types that use
            // them turn them back on.
            picAttention.BackgroundImage = null;
            cbLabel.Visible = false;
            label14.Visible = false;
            switch (barCodesCaleType)
            {
                case BarCodesCaleType.NoSelect:
                    tbBarcodeList.SelectedTab = tbBarcodeList.TabPages[0];
                    break;
                case BarCodesCaleType.Aclas:
                    tbBarcodeList.SelectedTab = tbBarcodeList.TabPages[1];
                    // Deletes the destination file before InitCaleType creates it again from the
                    // source file.
                    Common.BarCodeScale.GetInstance().DeleteFile(strAclasDestLibFileName);
                    InitCaleType(barCodesCaleType);
                    picAttention.BackgroundImage = Properties.Resources.顶尖提示;
                    cbLabel.Visible = true;
                    label14.Visible = true;
                    break;
                case BarCodesCaleType.CAB:
                    tbBarcodeList.SelectedTab = tbBarcodeList.TabPages[4];
                    picAttention.BackgroundImage = Properties.Resources.爱宝提示;
                    ABarCodeType();
                    break;
                case BarCodesCaleType.TOLEDO:
                    tbBarcodeList.SelectedTab = tbBarcodeList.TabPages[3];
                    picAttention.BackgroundImage = Properties.Resources.托利多提示;
                    break;
                case BarCodesCaleType.RDBAR:
                    tbBarcodeList.SelectedTab = tbBarcodeList.TabPages[5];
                    picAttention.BackgroundImage = Properties.Resources.托利多提示;
                    cbLabel.Visible = true;
                    label14.Visible = true;
                    Common.ScaleCategory.GetInstance().CopyDll("ComDll/RdBar/");
                    break;
                default:
                    tbBarcodeList.SelectedTab = tbBarcodeList.TabPages[0];
                    break;
            }
            tbBarcodeList.SelectedIndexChanged += tbBarcodeListSelectedIndexChanged;
            // Shown fires once, so LoadData is attached to page changes a single time.
            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;
            // ckbAll is restored with its handler detached, so ckbAll_CheckedChanged does not run
            // for the saved value; bCkbAll mirrors the same flag.
            ckbAll.CheckedChanged -= ckbAll_CheckedChanged;
            ckbAll.Checked = SysConfig.GetInstance().SysINIData.IsAllElecIp;
            bCkbAll = SysConfig.GetInstance().SysINIData.IsAllElecIp;
            ckbAll.CheckedChanged += ckbAll_CheckedChanged;
            btnSavePlu.Enabled = false;
            ckbDownPyCode.Checked = SysConfig.GetInstance().SysINIData.IsDownPyCode;
            this.WindowState = FormWindowState.Normal;
            // The window state is forced to Normal before the form is sized to the whole primary
            // screen.
            this.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            // btnSaveTm_Click is called directly with null arguments, so it must not depend on
            // sender or e.
            btnSaveTm_Click(null, null);

            LoadScales();
            // Unlike ckbAll, this handler is attached before Checked is restored, so
            // CkbBarQueryCtCheckedChanged runs if the saved flag changes the box.
            ckbBarQueryCt.CheckedChanged += CkbBarQueryCtCheckedChanged;
            ckbBarQueryCt.Checked = SysConfig.GetInstance().SysINIData.BarQueryFlag;
            BarQueryTime.Value = SysConfig.GetInstance().SysINIData.BarQueryTime;
        }

        /// <summary>
        /// Only Aclas does any work here: it creates the destination library file from the source
        /// file, with the third argument true. Every other type does nothing.
        /// </summary>
        private void InitCaleType(BarCodesCaleType caleType)
        {
            switch (caleType)
            {
                case BarCodesCaleType.NoSelect:
                    break;
                case BarCodesCaleType.Aclas:
                    Common.BarCodeScale.GetInstance().CreateFile(strAclasSourceLibFileName, strAclasDestLibFileName, true);
                    break;
            }
        }

        /// <summary>
        /// Restores the saved PLU save type from the POS section of the INI file into cbbAb, using
        /// "286" when the value is empty. CbbAbIndexChanged is detached during the restore so it
        /// does not fire.
        /// </summary>
        private void ABarCodeType()
        {
            cbbAb.SelectedIndexChanged -= CbbAbIndexChanged;
            string strPluSaveType = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ElecPLUSaveType.ToString());
            cbbAb.SelectedItem = string.IsNullOrEmpty(strPluSaveType) ? "286" : strPluSaveType;
            cbbAb.SelectedIndexChanged += CbbAbIndexChanged;
        }

        /// <summary>
        /// Reloads the grid for the current pager page. ids stays null when the cloud download is
        /// skipped or fails, which leaves the page unfiltered.
        /// </summary>
        private void LoadData()
        {
            List<string> ids = null;
            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                ids = DownYunElecData();
            }, 90, "正在下载云端数据", true, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // The dialog's message is read before disposal; its two timers are then disposed and
            // nulled by hand, and a full garbage collection is forced before loading continues.
            var strMessage = frm.Message ?? "";
            frm._Timer.Dispose();
            frm._Timer = null;
            frm.timer1.Dispose();
            frm.timer1 = null;
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(10);
            // A non-empty message from the waiting dialog is shown, but loading still goes on.
            if (!string.IsNullOrEmpty(strMessage))
            {

                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strMessage);
            }
            string itemNameOrItemCode = txtSeach.Text.Trim();
            string strMenber = ucComCheckBoxList1.GetSelectItemValue() ?? "";
            // The result is always strMenber itself. Any value containing "QBFL" then clears the
            // department filter entirely.
            string strDeptId = string.IsNullOrEmpty((string.IsNullOrEmpty(strMenber) ? "" : strMenber)) ? "" : strMenber;
            if (strDeptId.Contains("QBFL"))
            {
                strDeptId = "";
            }
            // Concatenating SelectedValue with "" gives an empty string for null.
            string vendorId = string.IsNullOrEmpty(cbxVendor.SelectedValue + "") ? "" : cbxVendor.SelectedValue + "";
            List<VendorMaster> dataSourceList = cbxVendor.DataSource as List<VendorMaster>;
            if (string.IsNullOrEmpty(vendorId) && !string.IsNullOrEmpty(cbxVendor.Text) && dataSourceList != null && dataSourceList.Count > 0)
            {
                // With no vendor selected, a vendor whose name contains the typed text is used;
                // the first match wins.
                VendorMaster entity = dataSourceList.Find(p => p.VendorName.Contains((cbxVendor.Text ?? "")));
                if (entity != null)
                {
                    vendorId = entity.Id;
                }
            }
            // The search text goes through ReplaceSQLiteCharacters before it reaches the query.
            itemNameOrItemCode = Utils.ReplaceSQLiteCharacters(itemNameOrItemCode);
            bool isNoPLU = ckbNoPLU.Checked;
            // Returns one page of PageSize rows at PageIndex, plus TTLCount for the pager.
            var result = ItemManage.BLL.ItemBLL.getInstance().GetBarCodeMoudle(itemNameOrItemCode, strDeptId, pagerControl1.PageSize, pagerControl1.PageIndex, isNoPLU, vendorId);
            // Row numbers continue across pages: page 3 with size 20 gives sPageNo 40, so the
            // first row gets LineNo 41.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            var datas = result.Data;
            // Cloud ids only narrow the current page; when the query fits on one page, TTLCount
            // becomes that page's count, so the pager shrinks to the filtered rows.
            if (ids != null && ids.Count > 0 && datas != null && datas.Count > 0)
            {
                datas = datas.FindAll(p => ids.Contains(p.Id));
                // For example, TTLCount 50 with size 20 stays 50, while TTLCount 15 with 9 cloud
                // matches becomes 9.
                if (result.TTLCount <= pagerControl1.PageSize)
                {
                    result.TTLCount = datas.Count;
                }
            }
            BindingCollection<ItemMaster> datalist = new BindingCollection<ItemMaster>(datas);
            datalist.DefaultSortItem = "ItemCode";
            // Each row gets its running LineNo and the button text. When cbTraditional is checked,
            // its name is converted by GetTraditional. The rows are changed in place; ToList only
            // supplies a list to iterate.
            datalist.ToList().ForEach(p => { p.LineNo = sPageNo + nSeq++; p.UpdatePriceBtn = "改价"; p.ItemName = cbTraditional.Checked ? Common.JsonFile<string>.GetTraditional(p.ItemName) : p.ItemName; });
            // With special prices enabled, the store's promotion rows overwrite RetailPrice only
            // for matching items on this page.
            if (this.IsBarCodeSpecialPrice)
            {
                TLog.Log.SaveLogByBusiness("本次查询商品，如果存在商品特价，即将允许下发特价商品至条码秤!");
                //查询商品是否在特价时间段，如果在允许该使用该特价
                DataTable dtData = ItemManage.BLL.PromItemBLL.GetInstance().GetPromItemByMeasureBarList(this.StoreId);
                for (int i = 0; dtData != null && i < dtData.Rows.Count; i++)
                {
                    DataRow dr = dtData.Rows[i];
                    string strItemCode = dr["ItemCode"] + "";
                    // Item codes match case-insensitively and the first match is used. Promotion
                    // rows for items that are not on the page are skipped.
                    ItemMaster item = datalist.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);
                    if (item != null)
                    {
                        object decDiscountPrice = dr["ItemValue"];
                        // A DBNull ItemValue leaves the item's prices untouched.
                        if (decDiscountPrice != DBNull.Value)
                        {
                            item.RetailPrice = Common.ConvertData.GetDecimalValue(decDiscountPrice);
                            item.StrPromDiscPrice = decDiscountPrice.ToString();
                        }
                    }
                }
            }
            // The promotion label needs both the flag and a Promotion sales status; the price
            // overwrite above checks only the flag.
            lblSpecialPriceTipe.Text = this.IsBarCodeSpecialPrice && SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Promotion ? "下发商品特价至条码秤" : "下发商品零售价至条码秤";
            // Wholesale runs last, so WholePrice1 replaces any promotion price set just above.
            if (ckbWholePrice.Checked)
            {
                //批发价
                datalist.ToList().ForEach(p => { p.RetailPrice = p.WholePrice1; });
                lblSpecialPriceTipe.Text = "下发商品批发价至条码秤";
            }
            dgvBarCodeList.DataSource = datalist;
            // The pager is redrawn with TTLCount, which may have been reduced by the cloud filter.
            pagerControl1.DrawControl(result.TTLCount);
        }

        /// <summary>
        /// Loads the PLU type list for the given scale type and binds it to the scale combo.
        /// </summary>
        private void LoadIpElecPLUType(BarCodesCaleType barCodesCaleType)
        {
            List<Common.BarCodeSetData> items = null;
            items = BarCodeComm.BarCodeAll.GetInstance().LoadIpElecPLUType(barCodesCaleType);
            BindCbElecBar(items);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Every new search restarts at page 1.
            pagerControl1.PageIndex = 1;
            // When ckbBarQueryCt is checked, nothing loads here; instead palExItem is shown,
            // anchored to the search button through FrmUCAnchor.
            if (ckbBarQueryCt.Checked)
            {
                palExItem.Visible = true;
                FrmUCAnchor frm = new FrmUCAnchor(this.btnSearch, this.palExItem, new Point(0, 0), true);
                frm.Show(this.FindForm());
            }
            else
            {
                LoadData();
            }
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the search button, calling the handler with null
            // arguments.
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
        }

        private void btnSetClick(object sender, EventArgs e)
        {
            // The selected tab's Tag holds the scale type number; a Tag that is not an integer
            // gives 0.
            TabPage tab = tbBarcodeList.SelectedTab;
            int _type = 0;
            int.TryParse(tab.Tag.ToString(), out _type);
            BarCodesCaleType barCodesCaleType = (BarCodesCaleType)_type;
            List<Common.BarCodeSetData> items = null;
            // The current grid rows are handed to the settings dialog; a missing source, or one of
            // a different type, becomes an empty list.
            List<Common.BarCodeSetData> scaleIps = dgvScale.DataSource as List<Common.BarCodeSetData>;
            if (scaleIps == null)
            {
                scaleIps = new List<Common.BarCodeSetData>();
            }
            // TOLEDO has its own settings dialog; every other type opens FrmBarCcSet with the
            // type.
            if (barCodesCaleType == Common.BarCodesCaleType.TOLEDO)
            {
                using (FrmBarTldSet frmBarCarTldSet = new FrmBarTldSet())
                {
                    frmBarCarTldSet.LstScale = scaleIps;
                    frmBarCarTldSet.StartPosition = FormStartPosition.CenterScreen;
                    frmBarCarTldSet.TopMost = true;
                    frmBarCarTldSet.ShowDialog();
                    items = frmBarCarTldSet.PluTypeList;
                }
            }
            else
            {
                using (FrmBarCcSet frmAclasSet = new FrmBarCcSet(barCodesCaleType))
                {
                    frmAclasSet.LstScale = scaleIps;
                    frmAclasSet.StartPosition = FormStartPosition.CenterScreen;
                    frmAclasSet.TopMost = true;
                    frmAclasSet.ShowDialog();
                    items = frmAclasSet.PluTypeList;
                }
            }
            // Whatever PluTypeList the dialog leaves, including null, rebinds the combo, and then
            // the scale grid is reloaded.
            BindCbElecBar(items);
            LoadScales();
        }

        /// <summary>
        /// Binds the scale combo with a placeholder at index 0, whose IP is the prompt text and
        /// whose PLUType is empty. The placeholder is inserted into the passed list itself, so the
        /// caller's list grows by one. The first real scale is selected when one exists, otherwise
        /// the placeholder: two scales give three entries, with index 1 selected.
        /// </summary>
        private void BindCbElecBar(List<Common.BarCodeSetData> items)
        {
            if (items == null)
            {
                items = new List<Common.BarCodeSetData>();
            }
            // DataSource is cleared first so the combo rebinds to the new list.
            comboElecBar.DataSource = null;
            Common.BarCodeSetData bcsd = new Common.BarCodeSetData()
            {
                IP = "请选择条码秤",
                IPName = "请选择条码秤",
                PLUType = "",
                PLUTypeName = "请选择条码秤",
                IPAndName = "请选择条码秤"
            };
            items.ForEach(p =>
            {
                // Entries without IPAndName get IP and IPName joined by a full-width colon.
                if (string.IsNullOrEmpty(p.IPAndName))
                {
                    p.IPAndName = p.IP + "：" + p.IPName;
                }
            });
            items.Insert(0, bcsd);
            comboElecBar.DisplayMember = "IPAndName";
            comboElecBar.ValueMember = "IP";
            comboElecBar.DataSource = items;
            if (items.Count > 1)
            {
                comboElecBar.SelectedIndex = 1;
            }
            else
            {
                comboElecBar.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Handles the download button by calling DownBarCode with an empty string.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            DownBarCode("");
        }
    }
}
