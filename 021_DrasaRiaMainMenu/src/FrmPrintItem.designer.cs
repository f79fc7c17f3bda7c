using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    partial class FrmPrintItem
    {
        private void btnBQPrint_Click(object sender, System.EventArgs e)
        {
            using (DrasaRia.SysManageUI.FrmParamUI ui = new DrasaRia.SysManageUI.FrmParamUI(2))
            {
                ui.StartPosition = FormStartPosition.Manual;
                ui.WindowState = FormWindowState.Maximized;
                ui.ShowDialog();
                if (ui.DialogResult == DialogResult.OK)
                {
                    string curSelectTemplate = "";
                    bool isLabel = false;
                    if (rdoLabel.Checked)
                    {
                        isLabel = true;
                        SetPrintType(isLabel);
                        curSelectTemplate = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.PrintDefaultTemplateLable.ToString());
                        cbBoxDefaultTemplate.SelectedValue = curSelectTemplate;
                    }
                    else
                    {
                        isLabel = false;
                        curSelectTemplate = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.PrintDefaultTemplateTag.ToString());
                        cbBoxDefaultTemplate.SelectedValue = curSelectTemplate;
                    }
                    InitSelectTemplate(isLabel, curSelectTemplate);
                }
            }
        }

        private void btnImprot_Click(object sender, System.EventArgs e)
        {
            List<ItemMaster> SelectListItem = new List<ItemMaster>();
            using (FrmPrintItemImprot bdt = new FrmPrintItemImprot())
            {
                bdt.StartPosition = FormStartPosition.CenterParent;
                bdt.ShowDialog();
                if (bdt.DialogResult == DialogResult.OK)
                {
                    FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
                    {
                        List<StockCheckImportRM<ItemMaster>> wareHouseImportRM = bdt.validRmList;
                        if (wareHouseImportRM != null)
                        {
                            for (int i = 0; i < wareHouseImportRM.Count; i++)
                            {
                                ItemMaster temp1 = new ItemMaster();
                                StockCheckImportRM<ItemMaster> temp = wareHouseImportRM[i];
                                temp1 = JsonConvert.DeserializeObject<ItemMaster>(JsonConvert.SerializeObject(temp.Data));
                                temp1.PrintCount = Convert.ToInt16(temp.number);//商品数量
                                SelectListItem.Add(temp1);
                            }
                        }
                    }, 2 * 60, "正在导入商品信息,请稍等...", true, true);
                    fw.StartPosition = FormStartPosition.CenterParent;
                    fw.ShowDialog(this);
                    string message = fw.Message;
                    fw.timer1.Dispose();
                    fw.timer1 = null;
                    fw._Timer.Dispose();
                    fw._Timer = null;
                    fw.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    if (!string.IsNullOrEmpty(message))
                    {
                        return;
                    }
                    Add(SelectListItem, ListItem);
                    SelectBind(SelectListItem);
                }
            }
        }

        private void FrmPrintItem_Load(object sender, System.EventArgs e)
        {
            //打印价格格式
            string printPrice = SysConfig.GetInstance().SysINIData.PrintPrice;
            if (printPrice == null || string.IsNullOrEmpty(printPrice))
            {
                cbbPrintPriceFormat.Text = "2";
            }
            else
            {
                cbbPrintPriceFormat.Text = printPrice;
            }
            //是否走云接口打印标签
            string YunBQPrintInput = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.YunBQPrintInput.ToString());
            if (YunBQPrintInput == "0" || string.IsNullOrEmpty(YunBQPrintInput))
            {
                chkYunBQPrintInput.Checked = false;
            }
            else
            {
                chkYunBQPrintInput.Checked = true;
            }
            //标签打印起始行号
            txtInitRowNo.Text = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo) ? "1" : SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo;
            //是否显示库存
            if (SysConfig.GetInstance().SysINIData.BQPrintShowStock == "1")
            {
                chkQty.Checked = true;
            }
            else
            {
                chkQty.Checked = false;
            }
            panel5.BackColor = GetColor();
            label15.BackColor = GetColor();
        }

        /// <summary>
        /// 打印价格格式保存
        /// </summary>
        private void cbbPrintPriceFormat_TextChanged(object sender, System.EventArgs e)
        {
            string prinfFomat = cbbPrintPriceFormat.Text.ToString();
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.PrintLabelConfig, prinfFomat);
            DrasaRia.SysConfig.GetInstance().SysINIData.PrintPrice = prinfFomat;
        }

        /// <summary>
        /// 补打查询
        /// </summary>
        private void btnSelectPatching_Click(object sender, System.EventArgs e)
        {
            GetAppPrint();
        }

        private void GetAppPrint()
        {
            try
            {
                int procStatus = 0;
                if (rdoYes.Checked)
                {
                    procStatus = 2;
                }

                DateTime tempStart = Convert.ToDateTime(dtpStartTime.Value.ToString("yyyy-MM-dd").Substring(0, 10) + " 00:00:00");
                long start = DrasaRia.Common.Utils.ConvertDataTimeToLong(tempStart);
                DateTime tempEnd = Convert.ToDateTime(dtpEndTime.Value.ToString("yyyy-MM-dd").Substring(0, 10) + " 23:59:59");
                long end = DrasaRia.Common.Utils.ConvertDataTimeToLong(tempEnd);
                DrasaRia.ResultModel<DrasaRia.API.ResultComDataBinDing> resultModel = null;
                FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    resultModel = ItemCommealBLL.GetInstance().GetAppPrintBQ("", StoreId, procStatus, start, end);
                }, 5 * 60, "正在查询标签补打信息,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                fw.ShowDialog();
                string message = fw.Message;
                fw.timer1.Dispose();
                fw.timer1 = null;
                fw._Timer.Dispose();
                fw._Timer = null;
                fw.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (!string.IsNullOrEmpty(message))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(message);
                    return;
                }
                if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage);
                    return;
                }
                if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code.Equals("0"))
                {
                    DrasaRia.API.ResultComDataBinDing returnJson = resultModel.Data;

                    DrasaRia.Common.JsonFile<List<DrasaRia.API.ReturnPrintItemMaster>> jsonHelper = new DrasaRia.Common.JsonFile<List<DrasaRia.API.ReturnPrintItemMaster>>();
                    lstItemMaster = jsonHelper.GetInstanceByStr(returnJson.data);
                    if (lstItemMaster != null)
                    {
                        string itemIDs = "";
                        for (int i = 0; i < lstItemMaster.Count; i++)
                        {
                            if (i == lstItemMaster.Count - 1)
                            {
                                itemIDs = itemIDs + "'" + lstItemMaster[i].Id + "'";
                            }
                            else
                            {
                                itemIDs = itemIDs + "'" + lstItemMaster[i].Id + "',";
                            }
                        }
                        List<ItemMaster> iteminfolist = ItemBLL.getInstance().GetResultMoudlePrint(itemIDs).Data;
                        for (int i = 0; i < lstItemMaster.Count; i++)
                        {
                            if (iteminfolist != null && iteminfolist.Count > 0)
                            {
                                for (int j = 0; j < iteminfolist.Count; j++)
                                {
                                    if (lstItemMaster[i].Id == iteminfolist[j].Id)
                                    {
                                        lstItemMaster[i].component = iteminfolist[j].component;
                                        lstItemMaster[i].grade = iteminfolist[j].grade;
                                        lstItemMaster[i].plusMaterial = iteminfolist[j].plusMaterial;
                                        lstItemMaster[i].VendorName = iteminfolist[j].VendorName;
                                        lstItemMaster[i].PromDiscPrice = iteminfolist[j].PromDiscPrice;
                                        lstItemMaster[i].VendorCode = iteminfolist[j].VendorCode;
                                        lstItemMaster[i].UnitName = iteminfolist[j].UnitName;
                                        break;
                                    }
                                }
                            }
                        }
                        lstItemMaster = lstItemMaster.OrderByDescending(p => p.bqPrintedTime).ToList();
                        List<ItemMaster> listItemMaster = SetPrintItem(lstItemMaster);
                        int seq = 1;
                        listItemMaster.ForEach(p => p.SortNo = seq++);

                        #region 获取商品促销信息标记
                        DataTable dt = DrasaRia.ItemManage.BLL.PromItemBLL.GetInstance().GetPromItemByMeasureTagList(StoreId);
                        for (int i = 0; dt != null && i < dt.Rows.Count; i++)
                        {
                            DataRow row = dt.Rows[i];
                            if (row["ItemCode"] != DBNull.Value)
                            {
                                string temp_ItemCode = row["ItemCode"].ToString();
                                for (int j = 0; j < listItemMaster.Count; j++)
                                {
                                    if (listItemMaster[j].ItemCode == temp_ItemCode)
                                    {
                                        if (row["ItemValue"] != DBNull.Value)
                                        {
                                            string temp_val = row["ItemValue"].ToString();
                                            listItemMaster[j].PromDiscPrice = DrasaRia.Common.ConvertData.GetDecimalValue(temp_val);
                                        }
                                        if (row["PromStartDate"] != DBNull.Value)
                                        {
                                            string stime = row["PromStartDate"].ToString();
                                            if (!string.IsNullOrEmpty(stime))
                                            {
                                                listItemMaster[j].PromStartDate = DrasaRia.Common.ConvertData.GetDateTime(stime).Value.ToString("yyyy-MM-dd");
                                            }
                                        }
                                        if (row["PromEndDate"] != DBNull.Value)
                                        {
                                            string etime = row["PromEndDate"].ToString();
                                            if (!string.IsNullOrEmpty(etime))
                                            {
                                                listItemMaster[j].PromEndDate = DrasaRia.Common.ConvertData.GetDateTime(etime).Value.ToString("yyyy-MM-dd");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        dgvPatching.DataSource = listItemMaster;
                    }
                }
                else
                {
                    dgvPatching.DataSource = null;
                }
            }
            catch
            {

            }
        }

        private List<ItemMaster> SetPrintItem(List<DrasaRia.API.ReturnPrintItemMaster> lstItemMaster)
        {
            List<ItemMaster> items = new List<ItemMaster>();
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                for (int i = 0; i < lstItemMaster.Count; i++)
                {
                    ItemMaster itemMaster = new ItemMaster();
                    itemMaster.Id = lstItemMaster[i].Id;
                    itemMaster.printId = lstItemMaster[i].printId;
                    itemMaster.StoreId = lstItemMaster[i].StoreId;
                    itemMaster.ItemCode = lstItemMaster[i].ItemCode;
                    itemMaster.ItemName = lstItemMaster[i].ItemName;
                    itemMaster.FullName = lstItemMaster[i].FullName;
                    itemMaster.PYCode = lstItemMaster[i].PYCode;
                    itemMaster.Specification = lstItemMaster[i].Specification;
                    itemMaster.UnitId = lstItemMaster[i].UnitId;
                    itemMaster.UnitName = lstItemMaster[i].UnitName;
                    itemMaster.PlaceOrigin = lstItemMaster[i].PlaceOrigin;
                    itemMaster.CategoryId = lstItemMaster[i].CategoryId;
                    itemMaster.BrandId = lstItemMaster[i].BrandId;
                    itemMaster.PurchasePrice = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].PurchasePrice);
                    itemMaster.RetailPrice = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].RetailPrice);
                    itemMaster.PromDiscPrice = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].PromDiscPrice);
                    itemMaster.MinPrice = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].MinPrice);
                    itemMaster.VipPrice1 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].VipPrice1);
                    itemMaster.VipPrice2 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].VipPrice2);
                    itemMaster.VipPrice3 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].VipPrice3);
                    itemMaster.VipPrice4 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].VipPrice4);
                    itemMaster.VipPrice5 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].VipPrice5);
                    itemMaster.IsDiscount = lstItemMaster[i].IsDiscount;
                    itemMaster.ItemType = lstItemMaster[i].ItemType;
                    itemMaster.PackFactor = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].PackFactor);
                    itemMaster.DeductType = lstItemMaster[i].DeductType;
                    itemMaster.DeductValue = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].DeductValue);
                    itemMaster.ValidityDays = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].ValidityDays);
                    itemMaster.Status = lstItemMaster[i].Status;
                    itemMaster.IsColorSize = lstItemMaster[i].IsColorSize;
                    itemMaster.FirstWord = lstItemMaster[i].FirstWord;
                    itemMaster.Remark = lstItemMaster[i].Remark;
                    itemMaster.IsStock = DrasaRia.TData.DataParse.GetInt(lstItemMaster[i].IsStock);
                    itemMaster.MeasureFlag = lstItemMaster[i].MeasureFlag;
                    itemMaster.ImageName = lstItemMaster[i].ImageName;
                    itemMaster.ImagePath = lstItemMaster[i].ImagePath;
                    itemMaster.ProductionDate = lstItemMaster[i].ProductionDate;
                    itemMaster.IsPoint = lstItemMaster[i].IsPoint;
                    itemMaster.PointValue = DrasaRia.TData.DataParse.GetInt(lstItemMaster[i].PointValue);
                    itemMaster.CreatedTime = lstItemMaster[i].CreatedTime;
                    itemMaster.CreatedBy = lstItemMaster[i].CreatedBy;
                    itemMaster.LastUpdateTime = lstItemMaster[i].LastUpdateTime;
                    itemMaster.LastUpdateBy = lstItemMaster[i].LastUpdateBy;
                    itemMaster.LineNo = DrasaRia.TData.DataParse.GetInt(lstItemMaster[i].LineNo);
                    itemMaster.InitStock = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].InitStock);
                    itemMaster.MinStock = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].MinStock);
                    itemMaster.MaxStock = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].MaxStock);
                    itemMaster.Qty = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].Qty);
                    itemMaster.CateName = lstItemMaster[i].CateName;
                    itemMaster.VendorId = lstItemMaster[i].VendorId;
                    itemMaster.Define1 = lstItemMaster[i].Define1;
                    itemMaster.Define2 = lstItemMaster[i].Define2;
                    itemMaster.Define3 = lstItemMaster[i].Define3;
                    itemMaster.Define4 = lstItemMaster[i].Define4;
                    itemMaster.IsStatus = lstItemMaster[i].IsStatus;
                    itemMaster.Pid = lstItemMaster[i].Pid;
                    itemMaster.PItemId = lstItemMaster[i].PItemId;
                    itemMaster.PageStatus = lstItemMaster[i].PageStatus;
                    itemMaster.ItemId = lstItemMaster[i].ItemId;
                    itemMaster.ItemImageName = lstItemMaster[i].ItemImageName;
                    itemMaster.UnPrice = lstItemMaster[i].UnPrice;
                    itemMaster.UnQuantity = lstItemMaster[i].UnQuantity;
                    itemMaster.IsLabelPrint = lstItemMaster[i].IsLabelPrint;
                    itemMaster.BarCode = lstItemMaster[i].BarCode;
                    itemMaster.IsEnjoyVIPPrice = lstItemMaster[i].IsEnjoyVIPPrice;
                    itemMaster.WholePrice1 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].WholePrice1);
                    itemMaster.WholePrice2 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].WholePrice2);
                    itemMaster.WholePrice3 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].WholePrice3);
                    itemMaster.WholePrice4 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].WholePrice4);
                    itemMaster.WholePrice5 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].WholePrice5);
                    itemMaster.Color = lstItemMaster[i].Color;
                    itemMaster.Size = lstItemMaster[i].Size;
                    itemMaster.OrgPrice1 = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].OrgPrice1);
                    itemMaster.BrandName = lstItemMaster[i].BrandName;
                    itemMaster.VendorName = lstItemMaster[i].VendorName;
                    itemMaster.VendorCode = lstItemMaster[i].VendorCode;
                    itemMaster.SpuCode = lstItemMaster[i].SpuCode;
                    itemMaster.SpuId = lstItemMaster[i].SpuId;
                    itemMaster.SuperviseCode = lstItemMaster[i].SuperviseCode;
                    itemMaster.CateCode = lstItemMaster[i].CateCode;
                    itemMaster.SelfNum = lstItemMaster[i].SelfNum;
                    itemMaster.component = lstItemMaster[i].component;
                    itemMaster.grade = lstItemMaster[i].grade;
                    itemMaster.plusMaterial = lstItemMaster[i].plusMaterial;
                    itemMaster.userDefined1 = lstItemMaster[i].userDefined1;
                    itemMaster.userDefined2 = lstItemMaster[i].userDefined2;
                    itemMaster.userDefined3 = lstItemMaster[i].userDefined3;
                    itemMaster.userDefined4 = lstItemMaster[i].userDefined4;
                    itemMaster.userDefined5 = lstItemMaster[i].userDefined5;
                    itemMaster.grossWeight = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].grossWeight);
                    itemMaster.lyRate = DrasaRia.TData.DataParse.GetDecimal(lstItemMaster[i].lyRate);
                    itemMaster.returnCancel = lstItemMaster[i].returnCancel;
                    itemMaster.shoppeId = lstItemMaster[i].shoppeId;
                    itemMaster.shoppeNo = lstItemMaster[i].shoppeNo;
                    itemMaster.shoppeName = lstItemMaster[i].shoppeName;
                    itemMaster.CustProductionDate = lstItemMaster[i].CustProductionDate;
                    itemMaster.UProductionDate = lstItemMaster[i].UProductionDate;
                    itemMaster.InternalCode = lstItemMaster[i].InternalCode;
                    itemMaster.dynamicAttr = lstItemMaster[i].dynamicAttr;
                    itemMaster.isDefault = lstItemMaster[i].isDefault;
                    itemMaster.StyleId = lstItemMaster[i].StyleId;
                    itemMaster.IsInventory = lstItemMaster[i].IsInventory;
                    itemMaster.bqPrintedTime = lstItemMaster[i].bqPrintedTime;
                    itemMaster.printNum = lstItemMaster[i].printNum;
                    itemMaster.printType = lstItemMaster[i].printType;
                    itemMaster.procStatus = lstItemMaster[i].procStatus;
                    items.Add(itemMaster);
                }
            }

            return items;
        }

        private int getInitRowNo()
        {
            string initRowNo = txtInitRowNo.Text.Trim();
            int result = 1;
            if (int.TryParse(initRowNo, out result))
            {
                return result;
            }
            return 1;
        }

        /// <summary>
        /// 补打
        /// </summary>
        private void btnPatching_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectBDListItem = new List<ItemMaster>();
                List<ItemMaster> itemMasters = (List<ItemMaster>)dgvPatching.DataSource;
                for (int i = 0; i < dgvPatching.RowCount; i++)
                {
                    //获取复选框的值
                    bool b = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvPatching.Rows[i].Cells["dgvChkBuDa"]).Value);
                    if (b)
                    {
                        //数据源中取出实体
                        ItemMaster itemMaster = itemMasters[i];

                        if (itemMaster != null)
                        {
                            SelectBDListItem.Add(itemMaster);
                        }
                    }
                }

                if (SelectBDListItem == null || SelectBDListItem.Count <= 0)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择需要补打的数据.", this.Text);
                    return;
                }

                //提示信息
                DialogResult dr = DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否确认要补打选中的标签", "提示", null);
                if (dr == DialogResult.No)
                {
                    return;
                }

                if (SelectBDListItem != null)
                {
                    if (SelectBDListItem.Count > 0)
                    {
                        //补打过的标签状态数组
                        List<DrasaRia.API.PrintBQStateUpdate> printBQStateArr = new List<DrasaRia.API.PrintBQStateUpdate>();

                        List<ItemMaster> itemLabel = new List<ItemMaster>();
                        List<ItemMaster> itemTag = new List<ItemMaster>();
                        string printOrder = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.PrintOrder.ToString());

                        for (int i = 0; i < SelectBDListItem.Count; i++)
                        {
                            if (SelectBDListItem[i].printType == "0")
                            {
                                itemLabel.Add(SelectBDListItem[i]);
                            }
                            else
                            {
                                itemTag.Add(SelectBDListItem[i]);
                            }
                            DrasaRia.API.PrintBQStateUpdate printBQState = new DrasaRia.API.PrintBQStateUpdate();
                            printBQState.id = SelectBDListItem[i].printId;//补打单号
                            printBQState.procStatus = 2;
                            printBQState.procRemark = "";
                            printBQStateArr.Add(printBQState);
                        }

                        int tempStart = getInitRowNo();
                        //打印条码
                        if (printOrder == "1")
                        {
                            if (itemLabel != null && itemLabel.Count > 0)
                            {
                                DrasaRia.SysManageUI.CommonPrintItem.doTagImportPrint(itemLabel, true, true, tempStart);
                            }
                            if (itemTag != null && itemTag.Count > 0)
                            {
                                DrasaRia.SysManageUI.CommonPrintItem.doTagImportPrint(itemTag, false, true, tempStart);
                            }
                        }
                        else
                        {
                            if (itemLabel != null && itemLabel.Count > 0)
                            {
                                DrasaRia.SysManageUI.CommonPrintItem.doTagImportPrint(itemLabel, true, false, tempStart);
                            }
                            if (itemTag != null && itemTag.Count > 0)
                            {
                                DrasaRia.SysManageUI.CommonPrintItem.doTagImportPrint(itemTag, false, false, tempStart);
                            }
                        }
                        //更新补打状态
                        SetAppBQPrintState(printBQStateArr);
                        //重新查询
                        btnSelectPatching.PerformClick();
                    }
                    else
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("没有可补打的标签.");
                        return;
                    }
                }
                else
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("没有可补打的标签.");
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 上传标签补打状态
        /// </summary>
        /// <param name="lstPrintBQState"></param>
        private void SetAppBQPrintState(List<DrasaRia.API.PrintBQStateUpdate> lstPrintBQState)
        {
            try
            {
                DrasaRia.ResultModel<DrasaRia.API.ResultComDataBinDing> bqprintJson = null;

                bqprintJson = DrasaRia.ItemManage.BLL.ItemCommealBLL.GetInstance().UpdatePrintState(lstPrintBQState);
                if (bqprintJson != null && !string.IsNullOrEmpty(bqprintJson.ErrorMessage))
                {
                    DrasaRia.TLog.Log.SaveLogByError(bqprintJson.ErrorMessage);
                }

                if (bqprintJson != null && bqprintJson.IsSuccess && bqprintJson.Data == null || !bqprintJson.Data.code.Equals("0"))
                {
                    DrasaRia.TLog.Log.SaveLogByError("更新销售单打印次数失败!");
                }

                if (bqprintJson != null && bqprintJson.Data != null && !string.IsNullOrEmpty(bqprintJson.Data.msg))
                {
                    DrasaRia.TLog.Log.SaveLogByError(bqprintJson.Data.msg);
                }
            }
            catch
            {

            }
        }

        private void chkBuDa_Click(object sender, System.EventArgs e)
        {
            if (chkBuDa.Checked == true)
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

        /// <summary>
        /// 是否允许走云接口打印标签
        /// </summary>
        private void chkYunBQPrintInput_CheckedChanged(object sender, EventArgs e)
        {
            string valChkYunBQPrintInput = "0";

            if (chkYunBQPrintInput.Checked)
            {
                valChkYunBQPrintInput = "1";
            }

            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.YunBQPrintInput, valChkYunBQPrintInput);
            DrasaRia.SysConfig.GetInstance().SysINIData.YunBQPrintInput = valChkYunBQPrintInput;
        }

        private void cbBoxDefaultTemplate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string curSelectTemplate = cbBoxDefaultTemplate.SelectedValue.ToString();
            bool isLabel = false;
            if (rdoLabel.Checked)
            {
                if (!curSelectTemplate.Contains(".grf"))
                {
                    isLabel = true;
                    InitSelectTemplate(isLabel, curSelectTemplate);
                    string log = curSelectTemplate;
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.PrintDefaultTemplateLable, log);
                    DrasaRia.SysManage.BLL.LabelSettingBLL.GetInstance().SaveCurSelectLabel(curSelectTemplate);
                    DrasaRia.SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = log;
                    DrasaRia.SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable = log;
                }
                else
                {
                    string log = curSelectTemplate;
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.PrintDefaultTemplateLable, log);
                    DrasaRia.SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = log;
                    DrasaRia.SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable = log;
                }
            }
            else
            {
                isLabel = false;
                InitSelectTemplate(isLabel, curSelectTemplate);
                string log = curSelectTemplate;
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.PrintDefaultTemplateTag, log);
                DrasaRia.SysManage.BLL.LabelSettingBLL.GetInstance().SaveCurSelectTag(curSelectTemplate);
                DrasaRia.SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate = log;
            }
        }
        /// <summary>
        /// 商品标签实物标价-临时编辑
        /// </summary>
        private void chkItemEdit_Click(object sender, EventArgs e)
        {
            if (chkItemEdit.Checked == true)
            {
                dataGridView1.Columns["itemNameDataGridViewTextBoxColumn"].DataPropertyName = "ItemName";
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("目前为临时编辑状态,不会将数据入库! (可编辑品名、销售价、会员价及规格)", "提示");

                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["itemNameDataGridViewTextBoxColumn"].ReadOnly = false;
                    dataGridView1.Rows[i].Cells["retailPriceDataGridViewTextBoxColumn"].ReadOnly = false;
                    dataGridView1.Rows[i].Cells["vipPrice1DataGridViewTextBoxColumn"].ReadOnly = false;
                    dataGridView1.Rows[i].Cells["specificationDataGridViewTextBoxColumn"].ReadOnly = false;
                }
            }
            else
            {
                dataGridView1.Columns["itemNameDataGridViewTextBoxColumn"].DataPropertyName = "ItemNameColorSize";
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["itemNameDataGridViewTextBoxColumn"].ReadOnly = true;
                    dataGridView1.Rows[i].Cells["retailPriceDataGridViewTextBoxColumn"].ReadOnly = true;
                    dataGridView1.Rows[i].Cells["vipPrice1DataGridViewTextBoxColumn"].ReadOnly = true;
                    dataGridView1.Rows[i].Cells["specificationDataGridViewTextBoxColumn"].ReadOnly = true;
                }
            }
            btnSearch.PerformClick();
        }
    }
}
