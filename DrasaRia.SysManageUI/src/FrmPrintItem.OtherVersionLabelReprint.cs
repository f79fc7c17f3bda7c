/*
 * Handles label and price-tag printing options for the item print form, the import of items to
 * print, and the reprint of labels queued on the server. Print settings are kept in the "POS"
 * section of the INI file, and most of them are also copied into SysConfig's SysINIData, so the
 * running session and the next start read the same values. For a reprint, GetAppPrint queries the
 * server for a store and date range, fills in item details and local promotion prices, and binds
 * the result to dgvPatching. btnPatching_Click then prints the checked rows, reports them back
 * with procStatus 2 and runs the query again. GetAppPrint must run before btnPatching_Click,
 * because the checked grid rows are looked up by index in the list bound to dgvPatching.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.BaseForm;
using DrasaRia.Device.Printer;
using DrasaRia.Common.Private;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Device;
using DrasaRia.TData;
using DrasaRia.SysManage.Utils.Dictionary;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.ResultModel;
using DrasaRia.TLog;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrintItem : BaseForm
    {
        /// <summary>
        /// 选择打印模式
        /// </summary>
        /// <param name="isPrintType">true:标签模式,false:价签模式</param>
        private void SetPrintType(bool isPrintType)
        {
            //标签打印模板字典
            if (isPrintType)
            {
                cbBoxDefaultTemplate.DataSource = listDictLabelTemplate;
            }
            else
            {
                //价签打印模板字典
                cbBoxDefaultTemplate.DataSource = listDictTagTemplate;
            }
            // The combo shows each dictionary entry's key and stores its value, so SelectedValue
            // below is set with a template code such as L0 or T0, not with a display name.
            cbBoxDefaultTemplate.DisplayMember = "key";
            cbBoxDefaultTemplate.ValueMember = "value";


            //默认模板
            string strLabel = "";
            // defaultValue is the raw INI value, or L0/T0 when that value is empty. It is the
            // value shown in the combo and the one written back at the end of the method.
            string defaultValue = "";
            if (isPrintType)
            {
                //标签模板
                defaultValue = INIFile.GetInstance().IniReadValue("POS", INIType.PrintDefaultLabel.ToString());
                // No label template saved yet: L0 is selected, passed to the template manager and
                // later written to the INI file.
                if (string.IsNullOrEmpty(defaultValue))
                {
                    defaultValue = "L0";
                    cbBoxDefaultTemplate.SelectedValue = defaultValue;
                    strLabel = defaultValue;
                }
                else
                {
                    // The combo gets the stored code whatever it is, but strLabel is set only for
                    // the six listed codes. For example, a stored "L5" is selected in the combo
                    // while the template manager receives an empty string.
                    cbBoxDefaultTemplate.SelectedValue = defaultValue;
                    //标签打印方式
                    if (defaultValue == "L0")
                    {
                        strLabel = "L0";
                    }
                    else if (defaultValue == "L99")
                    {
                        strLabel = "L99";
                    }
                    else if (defaultValue == "L99_1")
                    {
                        strLabel = "L99_1";
                    }
                    else if (defaultValue == "L99_2")
                    {
                        strLabel = "L99_2";
                    }
                    else if (defaultValue == "L99_3")
                    {
                        strLabel = "L99_3";
                    }
                    else if (defaultValue == "L99_4")
                    {
                        strLabel = "L99_4";
                    }
                }
            }
            else
            {
                //价签模板
                defaultValue = INIFile.GetInstance().IniReadValue("POS", INIType.PrintDefaultTag.ToString());
                // No price-tag template saved yet: T0 is used and later written to the INI file.
                if (string.IsNullOrEmpty(defaultValue))
                {
                    defaultValue = "T0";
                    cbBoxDefaultTemplate.SelectedValue = defaultValue;
                    strLabel = defaultValue;
                }
                else
                {
                    // Only T0, T1, T2 and T99 set strLabel. Any other stored code leaves it empty
                    // for InitSelectTemplate.
                    cbBoxDefaultTemplate.SelectedValue = defaultValue;
                    //价签打印方式
                    if (defaultValue == "T0")
                    {
                        strLabel = "T0";
                    }
                    else if (defaultValue == "T1")
                    {
                        strLabel = "T1";
                    }
                    else if (defaultValue == "T2")
                    {
                        strLabel = "T2";
                    }
                    else if (defaultValue == "T99")
                    {
                        strLabel = "T99";
                    }
                }
            }

            // The template manager gets strLabel, not defaultValue, so only the recognised codes
            // or an empty string reach it.
            InitSelectTemplate(isPrintType, strLabel);
            //保存默认选中的模板
            if (isPrintType)
            {
                // The INI value is read again. When it is not a recognised code, defaultValue is
                // written back. Traced: an empty key is saved as L0, while an unknown non-empty
                // code is written back exactly as it was read.
                string strTemplate = INIFile.GetInstance().IniReadValue("POS", INIType.PrintDefaultLabel.ToString());
                if (strTemplate != "L0" && strTemplate != "L99" && strTemplate != "L99_1" && strTemplate != "L99_2" && strTemplate != "L99_3" &&
                    strTemplate != "L99_4")
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.PrintDefaultLabel, defaultValue);
                }
            }
            else
            {
                // Same rule for price tags: an empty key is saved as T0, and any other
                // unrecognised code is rewritten unchanged.
                string strTemplate = INIFile.GetInstance().IniReadValue("POS", INIType.PrintDefaultTag.ToString());
                if (strTemplate != "T0" && strTemplate != "T1" && strTemplate != "T2" && strTemplate != "T99")
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.PrintDefaultTag, defaultValue);
                }
            }
        }

        /// <summary>
        /// 设置选中的模板
        /// </summary>
        /// <param name="isPrintType">true:标签,false:价签</param>
        private void InitSelectTemplate(bool isPrintType, string strTemplate)
        {
            //标签
            if (isPrintType)
            {
                // Both branches make the same call on the shared PTemplateManager instance, so
                // isPrintType does not change what is called.
                PTemplateManager.GetInstance().SetTemplate(strTemplate);
            }
            else
            {
                PTemplateManager.GetInstance().SetTemplate(strTemplate);
            }
        }
        /// <summary>
        /// With a DataError handler attached, the DataGridView does not show its default error
        /// dialog when a cell value fails to format or parse, and this empty body drops the error.
        /// </summary>
        private void dgvSelectItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void chkKG_CheckedChanged(object sender, EventArgs e)
        {
            // The per-kg option is saved as "1" or "0".
            string strValue = "";
            if (chkKG.Checked)
            {
                strValue = "1";
            }
            else
            {
                strValue = "0";
            }
            // Written both to the INI file and to the in-memory SysINIData, so code reading either
            // source sees the change at once.
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintByKG, strValue);
            SysConfig.GetInstance().SysINIData.KGPrice = strValue;
            if (chkKG.Checked)
            {
                // When pricing by kilogram, the unit-name field and its caption are hidden.
                // Unchecking shows them again.
                this.txtPrintCompany.Visible = false;
                this.lblPrintCompany.Visible = false;
            }
            else
            {
                this.txtPrintCompany.Visible = true;
                this.lblPrintCompany.Visible = true;
            }
        }

        private void txtPrintCompany_TextChanged(object sender, EventArgs e)
        {
            // Each edit of the unit text is saved immediately. There is no separate save step.
            SetTxtPrintCompanyShortcut();
        }

        private void SetTxtPrintCompanyShortcut()
        {
            string strTxtPrintCompany = txtPrintCompany.Text.Trim();
            // A blank or whitespace-only unit is saved as 斤, the same default SetTxtPrintCompany
            // shows when the key is empty.
            if (string.IsNullOrEmpty(strTxtPrintCompany)) strTxtPrintCompany = "斤";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintComapny, strTxtPrintCompany);
        }

        private void SetTxtPrintCompany()
        {
            // The INI key is read twice: once to test for empty, then again for the value. An
            // empty key shows 斤.
            var strTxtPrintCompany = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.PrintComapny.ToString())) ? "斤" : INIFile.GetInstance().IniReadValue("POS", INIType.PrintComapny.ToString());
            // Assigning Text raises txtPrintCompany_TextChanged when the text changes, so the
            // shown unit is written back to the INI file. A missing key therefore ends up stored
            // as 斤.
            txtPrintCompany.Text = strTxtPrintCompany;
        }

        private void btnHW_Click(object sender, EventArgs e)
        {
            // Opens the parameter form modally and maximised, passing the array { 1 }. Its result
            // is not checked here.
            Form f = new FrmParamUI(new int[] { 1 });
            f.StartPosition = FormStartPosition.Manual;
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void btnBQPrint_Click(object sender, EventArgs e)
        {
            // Same parameter form, opened with { 2 }. Only an OK result triggers reloading the
            // template below.
            Form f = new FrmParamUI(new int[] { 2 });
            f.StartPosition = FormStartPosition.Manual;
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                string defaultValue = string.Empty;
                bool isL = false;
                // The label or price-tag radio button decides which saved default is reloaded,
                // because the parameter form may have changed it.
                if (rdoLabel.Checked)
                {
                    isL = true;
                    // Unlike SetPrintType, there is no fallback to L0 here. An empty INI value is
                    // passed as an empty string both to the combo and to the template manager.
                    defaultValue = INIFile.GetInstance().IniReadValue("POS", INIType.PrintDefaultLabel.ToString());
                    cbBoxDefaultTemplate.SelectedValue = defaultValue;
                }
                else
                {
                    isL = false;
                    defaultValue = INIFile.GetInstance().IniReadValue("POS", INIType.PrintDefaultTag.ToString());
                    cbBoxDefaultTemplate.SelectedValue = defaultValue;
                }
                InitSelectTemplate(isL, defaultValue);
            }
        }
        private void btnImprot_Click(object sender, EventArgs e)
        {
            // Filled inside the waiting form's callback and read only after ShowDialog returns, so
            // the list is complete before it is merged.
            List<ItemMaster> SelectListItem = new List<ItemMaster>();
            FrmPrintItemImprot f = new FrmPrintItemImprot();
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                // The callback runs while the waiting form is shown, with 120 passed as its time
                // value. The form's Message is checked afterwards to decide whether to keep the
                // result.
                FrmWaiting frm = new FrmWaiting((obj, args) =>
                {
                    var modelList = f.validRmList;
                    // A null list from the import dialog leaves SelectListItem empty. The empty
                    // list is still passed to Add and SelectBind when no message is reported.
                    if (modelList != null)
                    {
                        for (int i = 0; i < modelList.Count; i++)
                        {
                            ItemMaster item = new ItemMaster();
                            StockCheckImportRM<ItemMaster> model = modelList[i];
                            item.MeasureFlag = model.Data.MeasureFlag;
                            item.ItemType = model.Data.ItemType;
                            // The item is replaced by a JSON serialize/deserialize copy of
                            // model.Data. It therefore carries every serialized field of the
                            // imported row and is a separate object from it, and the two
                            // assignments above are overwritten.
                            item = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemMaster>
                                                (Newtonsoft.Json.JsonConvert.SerializeObject(model.Data));
                            // number must convert to a 16-bit integer. A value above 32767 or a
                            // non-numeric value throws, which ends the loop early.
                            item.PrintCount = Convert.ToInt16(model.number);
                            SelectListItem.Add(item);
                        }
                    }
                }, 120, "正在导入商品信息,请稍等...", true, true);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);

                string message = frm.Message;
                // A non-empty Message is shown, and nothing from this import is added to the
                // selection grid.
                if (!string.IsNullOrEmpty(message))
                {
                    DrasaRiaMessageBox.ShowMsg(message);
                }
                else
                {
                    // Imported items are merged into the form's ListItem collection by Add, and
                    // then SelectBind redisplays the selection.
                    Add(SelectListItem, ListItem);
                    SelectBind(SelectListItem);
                }
            }
        }

        private void FrmPrintItem_Load(object sender, EventArgs e)
        {
            string txtPrice = SysConfig.GetInstance().SysINIData.PrintPrice;
            // An empty saved price format shows "2". Setting Text raises
            // cbbPrintPriceFormat_TextChanged, which writes the shown value back to the INI file
            // and SysINIData.
            if (txtPrice == null || string.IsNullOrEmpty(txtPrice))
            {
                this.cbbPrintPriceFormat.Text = "2";
            }
            else
            {
                this.cbbPrintPriceFormat.Text = txtPrice;
            }
            //是否云端标签打印
            var appValue = INIFile.GetInstance().IniReadValue("POS", INIType.YunBQPrintInput.ToString());
            // Only "0" or an empty value leaves cloud label printing off. Any other value checks
            // the box, and its CheckedChanged handler then rewrites the setting as "1".
            if (appValue == "0" || string.IsNullOrEmpty(appValue))
            {
                chkYunBQPrintInput.Checked = false;
            }
            else
            {
                chkYunBQPrintInput.Checked = true;
            }
            // The starting row shows the saved value, or "1" when none is saved. getInitRowNo
            // parses it at print time.
            this.txtInitRowNo.Text = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo) ? "1" : SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo;
            // panel5 and label15 are given the same colour from GetColor.
            panel5.BackColor = GetColor();
            label15.BackColor = GetColor();
        }

        private void cbbPrintPriceFormat_TextChanged(object sender, EventArgs e)
        {
            string cbbPrintPriceFormat = this.cbbPrintPriceFormat.Text.ToString();
            // The text is stored as typed, with no check that it is a number. The same value is
            // mirrored into SysINIData.PrintPrice.
            INIFile.GetInstance().IniWriteValue("POS", INIType.POSPrintPriceFormat, cbbPrintPriceFormat);
            SysConfig.GetInstance().SysINIData.PrintPrice = cbbPrintPriceFormat;
        }

        private void btnSelectPatching_Click(object sender, EventArgs e)
        {
            // The query button and btnPatching_Click both go through GetAppPrint.
            // btnPatching_Click reaches it with PerformClick to refresh the list after printing.
            GetAppPrint();
        }
        private void GetAppPrint()
        {
            try
            {
                // procStatus 0 is sent unless rdoYes is checked, in which case 2 is sent.
                // btnPatching_Click marks reprinted entries with this same value 2.
                int procStatus = 0;
                if (rdoYes.Checked)
                {
                    procStatus = 2;
                }
                // The range covers whole days. Picking the same day in both pickers gives that
                // day's 00:00:00 as start and 23:59:59 as end, and both are converted by
                // Utils.ConvertDataTimeToLong before being sent.
                DateTime startTime = Convert.ToDateTime(dtpStartTime.Value.ToString("yyyy-MM-dd").Substring(0, 10) + " 00:00:00");
                var start = Utils.ConvertDataTimeToLong(startTime);
                DateTime endTime = Convert.ToDateTime(dtpEndTime.Value.ToString("yyyy-MM-dd").Substring(0, 10) + " 23:59:59");
                var end = Utils.ConvertDataTimeToLong(endTime);
                //// 商品补打 线上查询
                ResultModel<ResultComDataBinDing> pModel = null;
                // The server call runs inside the waiting form, with 300 passed as its time value.
                // pModel stays null if the call does not assign it.
                FrmWaiting w = new FrmWaiting((obj, args) =>
                {
                    pModel = ItemCommealBLL.GetInstance().GetAppPrintBQ("", StoreId, procStatus, start, end);
                }, 300, "正在查询标签补打信息,请稍后...", false, true);
                w.StartPosition = FormStartPosition.CenterScreen; ;
                w.ShowDialog();
                // A message from the waiting form stops the method, and the grid keeps its
                // previous rows.
                if (!string.IsNullOrEmpty(w.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(w.Message);
                    return;
                }
                // An ErrorMessage on the result is shown and the grid is left unchanged.
                if (!string.IsNullOrEmpty(pModel.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(pModel.ErrorMessage);
                    return;   //提示网络连接超时
                }
                // Rows are bound only when the call succeeded, Data is present and its code is
                // "0". Any other outcome falls to the else branch, which clears the grid.
                if (pModel.IsSuccess && pModel.Data != null && pModel.Data.code.Equals("0"))
                {
                    ResultComDataBinDing resultPrint = pModel.Data;
                    JsonFile<List<ReturnPrintItemMaster>> jsonFile = new JsonFile<List<ReturnPrintItemMaster>>();
                    // The server's data string is parsed as a JSON list into the form's
                    // lstItemMaster field. A null parse result leaves the grid as it was.
                    lstItemMaster = jsonFile.GetInstanceByStr(resultPrint.data);

                    if (lstItemMaster != null)
                    {
                        lstItemMaster.GroupBy(p => p.ProductionDate);
                        // The Ids are joined as quoted, comma-separated values for the detail
                        // lookup. For example, Ids 7 and 9 give "'7','9'", and an empty list gives
                        // "".
                        var keyid = "";
                        for (int i = 0; i < lstItemMaster.Count; i++)
                        {
                            if (i == lstItemMaster.Count - 1)
                            {
                                keyid += "'" + lstItemMaster[i].Id + "'";
                            }
                            else
                            {
                                keyid += "'" + lstItemMaster[i].Id + "',";
                            }
                        }

                        // Details are fetched locally for all Ids in one call. A null or empty
                        // result leaves the server values untouched.
                        var resultItem = ItemBLL.getInstance().GetResultMoudlePrint(keyid).Data;
                        for (int i = 0; i < lstItemMaster.Count; i++)
                        {
                            if (resultItem != null && resultItem.Count > 0)
                            {
                                for (int j = 0; j < resultItem.Count; j++)
                                {
                                    // The first detail with the same Id wins. Its component,
                                    // grade, extra material, vendor, promotion price and unit name
                                    // replace the server's values, and the break stops the inner
                                    // search.
                                    if (lstItemMaster[i].Id == resultItem[j].Id)
                                    {
                                        lstItemMaster[i].component = resultItem[j].component;
                                        lstItemMaster[i].grade = resultItem[j].grade;
                                        lstItemMaster[i].plusMaterial = resultItem[j].plusMaterial;
                                        lstItemMaster[i].VendorName = resultItem[j].VendorName;
                                        lstItemMaster[i].PromDiscPrice = (decimal?)resultItem[j].PromDiscPrice;
                                        lstItemMaster[i].VendorCode = resultItem[j].VendorCode;
                                        lstItemMaster[i].UnitName = resultItem[j].UnitName;
                                        break;
                                    }
                                }
                            }
                        }


                        // Most recently printed entries come first. This order fixes the SortNo
                        // values and the grid row order.
                        lstItemMaster = lstItemMaster.OrderByDescending(p => p.bqPrintedTime).ToList();

                        List<ItemMaster> ds = SetPrintItem(lstItemMaster);
                        // SortNo runs 1, 2, 3 in the sorted order.
                        int seq = 1;
                        ds.ForEach(p =>
                        {
                            p.SortNo = seq++;
                        });

                    // Promotion rows for the store override prices after the server and detail
                    // merge, so the local promotion data has the last word.
                    DataTable dt = PromItemBLL.GetInstance().GetPromItemByMeasureTagList(StoreId);
                    for (int i = 0; dt!=null && i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        if (dr["ItemCode"] != DBNull.Value)
                        {
                            string itemCode = dr["ItemCode"].ToString();
                            for (int j = 0; j < ds.Count; j++)
                            {
                                // Each grid item with the same ItemCode is updated. If several
                                // promotion rows share an ItemCode, the later row's non-null
                                // values overwrite the earlier ones.
                                if (ds[j].ItemCode == itemCode)
                                {
                                    if (dr["ItemValue"] != DBNull.Value)
                                    {
                                        string ItemValue = dr["ItemValue"].ToString();
                                        ds[j].PromDiscPrice = ConvertData.GetDecimalValue(ItemValue);
                                    }
                                    if (dr["PromStartDate"] != DBNull.Value)
                                    {
                                        string PromStartDate = dr["PromStartDate"].ToString();
                                        if (!string.IsNullOrEmpty(PromStartDate))
                                        {
                                            // Promotion dates are stored as yyyy-MM-dd strings. A
                                            // value that ConvertData.GetDateTime cannot turn into
                                            // a date throws there, and the catch below ends the
                                            // method.
                                            ds[j].PromStartDate = ConvertData.GetDateTime(PromStartDate).Value.ToString("yyyy-MM-dd");
                                        }
                                    }
                                    if (dr["PromEndDate"] != DBNull.Value)
                                    {
                                        string PromEndDate = dr["PromEndDate"].ToString();
                                        if (!string.IsNullOrEmpty(PromEndDate))
                                        {
                                            ds[j].PromEndDate = ConvertData.GetDateTime(PromEndDate).Value.ToString("yyyy-MM-dd");
                                        }
                                    }
                                }
                            }
                        }
                    }

                        // The grid is bound to this List<ItemMaster>. btnPatching_Click casts
                        // DataSource back to that type and indexes it by row number.
                        dgvPatching.DataSource = ds;
                    }
                }
                else   //请求返回的数据为空
                {
                    dgvPatching.DataSource = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts each server row into an ItemMaster field by field, keeping the input order. A
        /// null or empty input returns an empty list, never null.
        /// </summary>
        private List<ItemMaster> SetPrintItem(List<ReturnPrintItemMaster> lstItemMaster)
        {
            List<ItemMaster> ItemMaster = new List<ItemMaster>();
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                for (int i = 0; i < lstItemMaster.Count; i++)
                {
                    ItemMaster item = new ItemMaster();
                    item.Id = lstItemMaster[i].Id;
                    item.printId = lstItemMaster[i].printId;
                    item.StoreId = lstItemMaster[i].StoreId;
                    item.ItemCode = lstItemMaster[i].ItemCode;
                    item.ItemName = lstItemMaster[i].ItemName;
                    item.FullName = lstItemMaster[i].FullName;
                    item.PYCode = lstItemMaster[i].PYCode;
                    item.Specification = lstItemMaster[i].Specification;
                    item.UnitId = lstItemMaster[i].UnitId;
                    item.UnitName = lstItemMaster[i].UnitName;
                    item.PlaceOrigin = lstItemMaster[i].PlaceOrigin;
                    item.CategoryId = lstItemMaster[i].CategoryId;
                    item.BrandId = lstItemMaster[i].BrandId;
                    // Numeric fields go through DataParse.GetDecimal or GetInt. The other fields
                    // are copied as they are.
                    item.PurchasePrice = DataParse.GetDecimal(lstItemMaster[i].PurchasePrice);
                    item.RetailPrice = DataParse.GetDecimal(lstItemMaster[i].RetailPrice);
                    item.PromDiscPrice = DataParse.GetDecimal(lstItemMaster[i].PromDiscPrice);
                    item.MinPrice = DataParse.GetDecimal(lstItemMaster[i].MinPrice);
                    item.VipPrice1 = DataParse.GetDecimal(lstItemMaster[i].VipPrice1);
                    item.VipPrice2 = DataParse.GetDecimal(lstItemMaster[i].VipPrice2);
                    item.VipPrice3 = DataParse.GetDecimal(lstItemMaster[i].VipPrice3);
                    item.VipPrice4 = DataParse.GetDecimal(lstItemMaster[i].VipPrice4);
                    item.VipPrice5 = DataParse.GetDecimal(lstItemMaster[i].VipPrice5);
                    item.IsDiscount = lstItemMaster[i].IsDiscount;
                    item.ItemType = lstItemMaster[i].ItemType;
                    item.PackFactor = DataParse.GetDecimal(lstItemMaster[i].PackFactor);
                    item.DeductType = lstItemMaster[i].DeductType;
                    item.DeductValue = DataParse.GetDecimal(lstItemMaster[i].DeductValue);
                    item.ValidityDays = DataParse.GetDecimal(lstItemMaster[i].ValidityDays);
                    item.Status = lstItemMaster[i].Status;
                    item.IsColorSize = lstItemMaster[i].IsColorSize;
                    item.FirstWord = lstItemMaster[i].FirstWord;
                    item.Remark = lstItemMaster[i].Remark;
                    item.IsStock = DataParse.GetInt(lstItemMaster[i].IsStock);
                    item.MeasureFlag = lstItemMaster[i].MeasureFlag;
                    item.ImageName = lstItemMaster[i].ImageName;
                    item.ImagePath = lstItemMaster[i].ImagePath;
                    item.ProductionDate = lstItemMaster[i].ProductionDate;
                    item.IsPoint = lstItemMaster[i].IsPoint;
                    item.PointValue = DataParse.GetInt(lstItemMaster[i].PointValue);
                    item.CreatedTime = lstItemMaster[i].CreatedTime;
                    item.CreatedBy = lstItemMaster[i].CreatedBy;
                    item.LastUpdateTime = lstItemMaster[i].LastUpdateTime;
                    item.LastUpdateBy = lstItemMaster[i].LastUpdateBy;
                    item.LineNo = DataParse.GetInt(lstItemMaster[i].LineNo);
                    item.InitStock = DataParse.GetDecimal(lstItemMaster[i].InitStock);
                    item.MinStock = DataParse.GetDecimal(lstItemMaster[i].MinStock);
                    item.MaxStock = DataParse.GetDecimal(lstItemMaster[i].MaxStock);
                    item.Qty = DataParse.GetDecimal(lstItemMaster[i].Qty);
                    item.CateName = lstItemMaster[i].CateName;
                    item.VendorId = lstItemMaster[i].VendorId;
                    item.Define1 = lstItemMaster[i].Define1;
                    item.Define2 = lstItemMaster[i].Define2;
                    item.Define3 = lstItemMaster[i].Define3;
                    item.Define4 = lstItemMaster[i].Define4;
                    item.IsStatus = lstItemMaster[i].IsStatus;
                    item.Pid = lstItemMaster[i].Pid;
                    item.PItemId = lstItemMaster[i].PItemId;
                    item.PageStatus = lstItemMaster[i].PageStatus;
                    item.ItemId = lstItemMaster[i].ItemId;
                    item.ItemImageName = lstItemMaster[i].ItemImageName;
                    item.UnPrice = lstItemMaster[i].UnPrice;
                    item.UnQuantity = lstItemMaster[i].UnQuantity;
                    item.IsLabelPrint = lstItemMaster[i].IsLabelPrint;
                    item.BarCode = lstItemMaster[i].BarCode;
                    item.IsEnjoyVIPPrice = lstItemMaster[i].IsEnjoyVIPPrice;
                    item.WholePrice1 = DataParse.GetDecimal(lstItemMaster[i].WholePrice1);
                    item.WholePrice2 = DataParse.GetDecimal(lstItemMaster[i].WholePrice2);
                    item.WholePrice3 = DataParse.GetDecimal(lstItemMaster[i].WholePrice3);
                    item.WholePrice4 = DataParse.GetDecimal(lstItemMaster[i].WholePrice4);
                    item.WholePrice5 = DataParse.GetDecimal(lstItemMaster[i].WholePrice5);
                    item.Color = lstItemMaster[i].Color;
                    item.Size = lstItemMaster[i].Size;
                    item.OrgPrice1 = DataParse.GetDecimal(lstItemMaster[i].OrgPrice1);
                    item.BrandName = lstItemMaster[i].BrandName;
                    item.VendorName = lstItemMaster[i].VendorName;
                    item.VendorCode = lstItemMaster[i].VendorCode;
                    item.SpuCode = lstItemMaster[i].SpuCode;
                    item.SpuId = lstItemMaster[i].SpuId;
                    item.SuperviseCode = lstItemMaster[i].SuperviseCode;
                    item.CateCode = lstItemMaster[i].CateCode;
                    item.SelfNum = lstItemMaster[i].SelfNum;
                    item.component = lstItemMaster[i].component;
                    item.grade = lstItemMaster[i].grade;
                    item.plusMaterial = lstItemMaster[i].plusMaterial;
                    item.userDefined1 = lstItemMaster[i].userDefined1;
                    item.userDefined2 = lstItemMaster[i].userDefined2;
                    item.userDefined3 = lstItemMaster[i].userDefined3;
                    item.userDefined4 = lstItemMaster[i].userDefined4;
                    item.userDefined5 = lstItemMaster[i].userDefined5;
                    item.grossWeight = DataParse.GetDecimal(lstItemMaster[i].grossWeight);
                    item.lyRate = DataParse.GetDecimal(lstItemMaster[i].lyRate);
                    item.returnCancel = lstItemMaster[i].returnCancel;
                    item.shoppeId = lstItemMaster[i].shoppeId;
                    item.shoppeNo = lstItemMaster[i].shoppeNo;
                    item.shoppeName = lstItemMaster[i].shoppeName;
                    item.CustProductionDate = lstItemMaster[i].CustProductionDate;
                    item.UProductionDate = lstItemMaster[i].UProductionDate;
                    item.InternalCode = lstItemMaster[i].InternalCode;
                    item.dynamicAttr = lstItemMaster[i].dynamicAttr;
                    item.isDefault = lstItemMaster[i].isDefault;
                    item.StyleId = lstItemMaster[i].StyleId;
                    item.IsInventory = lstItemMaster[i].IsInventory;
                    item.bqPrintedTime = lstItemMaster[i].bqPrintedTime;
                    item.printNum = lstItemMaster[i].printNum;
                    item.printType = lstItemMaster[i].printType;
                    item.procStatus = lstItemMaster[i].procStatus;
                   
                    ItemMaster.Add(item);
                }
            }
            return ItemMaster;
        }

        /// <summary>
        /// 获取打印起始位置
        /// </summary>
        /// <returns></returns>
        private int getInitRowNo() {
            // Reads the starting row from the text box at print time.
            var rowNoStr = this.txtInitRowNo.Text.Trim();
            int rowNo = 1;
            // Any text that int.TryParse accepts is returned, including 0 and negative numbers.
            // Blank or non-numeric text gives 1.
            if (int.TryParse(rowNoStr, out rowNo))
            {
                return rowNo;
            }
            return 1;
        }

        private void btnPatching_Click(object sender, EventArgs e)
        {
            try
            {
                // The form-level SelectBDListItem is rebuilt on every click, so no earlier
                // selection carries over.
                SelectBDListItem = new List<ItemMaster>();
                // The cast expects the List<ItemMaster> bound by GetAppPrint.
                List<ItemMaster> searchItemList = (List<ItemMaster>)dgvPatching.DataSource;
                for (int j = 0; j < dgvPatching.RowCount; j++)
                {
                    // The checked row at index j is taken from searchItemList[j]. This relies on
                    // the grid rows being in the same order as the bound list.
                    if (Convert.ToBoolean(((DataGridViewCheckBoxCell)this.dgvPatching.Rows[j].Cells["dgvChkBuDa"]).Value))
                    {
                        ItemMaster model = searchItemList[j];

                        if (model != null)
                        {
                            SelectBDListItem.Add(model);
                        }
                    }
                }
                // Nothing checked, including an empty or unbound grid, shows a prompt and prints
                // nothing.
                if (SelectBDListItem == null || SelectBDListItem.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需要补打的数据.", this.Text);
                    return;
                }
                // Answering No to the confirmation cancels without printing or reporting anything.
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要补打选中的标签") == DialogResult.No)
                    return;
                if (SelectBDListItem != null)
                {
                    if (SelectBDListItem.Count > 0)
                    {
                        List<PrintBQStateUpdate> lstPrintBQState = new List<PrintBQStateUpdate>();
                        List<ItemMaster> lstItemMaster = new List<ItemMaster>();
                        List<ItemMaster> BQLstItemMaster = new List<ItemMaster>();
                        // The cloud-print setting is read from the INI file at click time, so a
                        // change to the checkbox applies to the next reprint.
                        var YunBQPrintInput = INIFile.GetInstance().IniReadValue("POS", INIType.YunBQPrintInput.ToString());
                        for (int i = 0; i < SelectBDListItem.Count; i++)
                        {
                            // Items whose printType is "0" go to one batch and every other value
                            // to the second. The batches differ in the second argument to
                            // doTagImportPrint, true for the first and false for the second.
                            if (SelectBDListItem[i].printType == "0")
                            {
                                lstItemMaster.Add(SelectBDListItem[i]);
                            }
                            else
                            {
                                BQLstItemMaster.Add(SelectBDListItem[i]);
                            }
                            
                            // Every selected item gets a status update with its printId and
                            // procStatus 2, whichever batch it is in.
                            PrintBQStateUpdate printItem = new PrintBQStateUpdate();
                            printItem.id = SelectBDListItem[i].printId;
                            printItem.procStatus = 2;
                            printItem.procRemark = "";
                            lstPrintBQState.Add(printItem);
                        }
                        
                        // Both batches start from the same starting row.
                        int rowNum = this.getInitRowNo(); // 打印起始位置

                        //云端打印
                        if (YunBQPrintInput == "1")
                        {
                            //打印
                            if (lstItemMaster != null && lstItemMaster.Count > 0)
                            {
                                // With cloud printing set to "1", both batches are passed true as
                                // the third argument. Otherwise they are passed false.
                                CommonPrintItem.doTagImportPrint(lstItemMaster, true, true, rowNum);
                            }
                            //打印
                            if (BQLstItemMaster != null && BQLstItemMaster.Count > 0)
                            {
                                CommonPrintItem.doTagImportPrint(BQLstItemMaster, false, true, rowNum);
                            }
                        }
                        else
                        {
                            //打印
                            if (lstItemMaster != null && lstItemMaster.Count > 0)
                            {
                                CommonPrintItem.doTagImportPrint(lstItemMaster, true, false, rowNum);
                            }
                            //打印
                            if (BQLstItemMaster != null && BQLstItemMaster.Count > 0)
                            {
                                CommonPrintItem.doTagImportPrint(BQLstItemMaster, false, false, rowNum);
                            }
                        }
                        // Status is reported after printing, and the query is then run again so
                        // the grid reflects the new procStatus.
                        SetAppBQPrintState(lstPrintBQState);
                        btnSelectPatching.PerformClick();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("没有可补打的标签.");
                        return;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("没有可补打的标签.");
                }

            }
            catch
            { }
        }

        private void SetAppBQPrintState(List<PrintBQStateUpdate> lstPrintBQState)
        {
            try
            {
                ResultModel<ResultComDataBinDing> resultModel = null;
                // Sends all status updates in one call.
                resultModel = ItemCommealBLL.GetInstance().UpdatePrintState(lstPrintBQState);
                if (resultModel != null && !string.IsNullOrEmpty(resultModel.ErrorMessage))
                {
                    // A transport error on the result is logged, not shown to the user.
                    Log.SaveLogByError(resultModel.ErrorMessage);
                }
                // A reply that succeeded but has no Data, or a code other than "0", is logged as a
                // failure.
                if (resultModel != null && resultModel.IsSuccess && (resultModel.Data == null || !resultModel.Data.code.Equals("0")))
                {
                    Log.SaveLogByError("更新销售单打印次数失败!");
                }
                // Any message from the server is logged, even when the update succeeded.
                if (resultModel != null && resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg))
                {
                    Log.SaveLogByError(resultModel.Data.msg);
                }
            }
            catch
            {

            }
        }

        private void chkBuDa_Click(object sender, EventArgs e)
        {
            // The header checkbox copies its state into every row's dgvChkBuDa cell. These cells
            // are what btnPatching_Click reads.
            if (chkBuDa.Checked)
            {
                for (int i = 0; i < dgvPatching.RowCount; i++)
                {
                    dgvPatching.Rows[i].Cells["dgvChkBuDa"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgvPatching.RowCount; i++)
                {
                    dgvPatching.Rows[i].Cells["dgvChkBuDa"].Value = false;
                }
            }
        }

        private void chkYunBQPrintInput_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored as "1" when checked and "0" otherwise, matching what
            // FrmPrintItem_Load and btnPatching_Click test for.
            string strValue = "0";
            if (chkYunBQPrintInput.Checked)
            {
                strValue = "1";
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.YunBQPrintInput, strValue);
            // The value is also kept in SysINIData, while btnPatching_Click reads the INI file
            // directly.
            SysConfig.GetInstance().SysINIData.YunBQPrintInput = strValue;
        }
    }
}
