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
            using (DrasaRia.GoodTraffic.FrmGoodImport bdt = new DrasaRia.GoodTraffic.FrmGoodImport("TH", string.Empty))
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new DrasaRia.TControl.TDataGridView();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tBtnImport = new DrasaRia.TControl.TButton();
            this.chkChoice = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvSelectItem = new DrasaRia.TControl.TDataGridView();
            this.btnempty = new DrasaRia.TControl.TButton();
            this.btnNewItem = new DrasaRia.TControl.TButton();
            this.btnPromH = new DrasaRia.TControl.TButton();
            this.label15 = new System.Windows.Forms.Label();
            this.btnClose = new DrasaRia.TControl.TEscButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbOpenter = new System.Windows.Forms.ComboBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.chkself = new System.Windows.Forms.CheckBox();
            this.chbadd = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkKG = new System.Windows.Forms.CheckBox();
            this.rdoLabel = new System.Windows.Forms.RadioButton();
            this.rdoTag = new System.Windows.Forms.RadioButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.txtSeach = new TextBoxWatermark.WatermarkTextBox();
            this.txtNuber = new System.Windows.Forms.TextBox();
            this.lblText2 = new System.Windows.Forms.Label();
            this.chkfocus = new System.Windows.Forms.CheckBox();
            this.btnInvoices = new DrasaRia.TControl.TButton();
            this.txtPrintCompany = new System.Windows.Forms.TextBox();
            this.lblPrintCompany = new System.Windows.Forms.Label();
            this.btnHW = new DrasaRia.TControl.TButton();
            this.btnBQPrint = new DrasaRia.TControl.TButton();
            this.btnImprot = new DrasaRia.TControl.TButton();
            this.cbbPrintPriceFormat = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvPatching = new DrasaRia.TControl.TDataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnPatching = new DrasaRia.TControl.TButton();
            this.btnSelectPatching = new DrasaRia.TControl.TButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.returnPrintItemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rdoYes = new System.Windows.Forms.RadioButton();
            this.rdoNo = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkBuDa = new System.Windows.Forms.CheckBox();
            this.chkYunBQPrintInput = new System.Windows.Forms.CheckBox();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbBoxDefaultTemplate = new System.Windows.Forms.ComboBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.chkItemEdit = new System.Windows.Forms.CheckBox();
            this.btnExportItem = new DrasaRia.TControl.TButton();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbOrder = new System.Windows.Forms.ComboBox();
            this.chkStockSetPrintNum = new System.Windows.Forms.CheckBox();
            this.chkQty = new System.Windows.Forms.CheckBox();
            this.txtInitRowNo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkIsMultiPackage = new System.Windows.Forms.CheckBox();
            this.btnConfigure = new DrasaRia.TControl.TButton();
            this.chkLabelNoClear = new System.Windows.Forms.CheckBox();
            this.TableForm = new System.Windows.Forms.TableLayoutPanel();
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.pleftMenu = new System.Windows.Forms.Panel();
            this.tRightMenu = new System.Windows.Forms.TableLayoutPanel();
            this.tRightSecondMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightSecondCat = new System.Windows.Forms.Button();
            this.btnLeftSecondCat = new System.Windows.Forms.Button();
            this.tRightTopMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightCat = new System.Windows.Forms.Button();
            this.btnLeftCat = new System.Windows.Forms.Button();
            this.panelNoCode = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.ucOtherkeyboard1 = new UCOtherkeyboard();
            this.dgvSelectItemCP = new DrasaRia.TControl.TDataGridView();
            this.dgvChkBuDa = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TableLeft = new System.Windows.Forms.TableLayoutPanel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.idDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.procStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specificationDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.componentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gradeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plusMaterialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bqPrintedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PromDiscPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.chkDateNullNoPrint = new System.Windows.Forms.CheckBox();
            this.PrintCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemCodeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice1DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cateNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnOther = new DrasaRia.TControl.TButton();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Print = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PrintCount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpuCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shortNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchasePriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brandIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDiscountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.packFactorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPointDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pointValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.component = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plusMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustProductionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValidityDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDefined1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDefined2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDefined3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDefined4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDefined5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UProductionDate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.无 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblItemTotal = new System.Windows.Forms.Label();
            this.lblDisplayStock = new System.Windows.Forms.Label();
            this.txtText = new TextBoxWatermark.WatermarkTextBox();
            this.lnkShuaXin = new System.Windows.Forms.LinkLabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.TableForm.SuspendLayout();
            this.TableBody.SuspendLayout();
            this.pleftMenu.SuspendLayout();
            this.tRightMenu.SuspendLayout();
            this.tRightSecondMeun.SuspendLayout();
            this.tRightTopMeun.SuspendLayout();
            this.panelNoCode.SuspendLayout();
            this.TableLeft.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnPrintItemMasterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectItemCP)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeight = 40;
            this.dataGridView1.DataSource = this.itemMasterBindingSource;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 36;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.idDataGridViewTextBoxColumn,
            this.LineNo,
            this.Print,
            this.PrintCount2,
            this.SpuCode,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.SelfNum,
            this.shortNameDataGridViewTextBoxColumn,
            this.CateName,
            this.specificationDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.vipPrice1DataGridViewTextBoxColumn,
            this.purchasePriceDataGridViewTextBoxColumn,
            this.brandIdDataGridViewTextBoxColumn,
            this.isDiscountDataGridViewTextBoxColumn,
            this.itemTypeDataGridViewTextBoxColumn,
            this.packFactorDataGridViewTextBoxColumn,
            this.isPointDataGridViewTextBoxColumn,
            this.pointValueDataGridViewTextBoxColumn,
            this.Qty,
            this.statusDataGridViewTextBoxColumn,
            this.component,
            this.grade,
            this.plusMaterial,
            this.VendorName,
            this.VendorCode,
            this.CustProductionDate,
            this.ValidityDays,
            this.userDefined1,
            this.userDefined2,
            this.userDefined3,
            this.userDefined4,
            this.userDefined5,
            this.UProductionDate,
            this.无});
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            // 
            // pagerControl1
            // 
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Size = new System.Drawing.Size(570, 40);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.TabIndex = 0;
            // 
            // itemMasterBindingSource
            // 
            this.itemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.treeView1.HideSelection = false;
            this.treeView1.Size = new System.Drawing.Size(200, 549);
            this.treeView1.Name = "treeView1";
            this.treeView1.TabIndex = 2;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 48, 0, 0);
            this.panel3.Controls.Add(this.txtSeach);
            this.panel3.Controls.Add(this.picTextBox);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.cmbOpenter);
            this.panel3.Controls.Add(this.chkChoice);
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Controls.Add(this.pagerControl1);
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Controls.Add(this.ucButton1);
            this.panel4.Controls.Add(this.btnKeyboard);
            this.panel4.Controls.Add(this.txtKeyword);
            this.panel4.Controls.Add(this.picSKUbg);
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 4;
            // 
            // tBtnImport
            // 
            this.tBtnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.tBtnImport.FlatAppearance.BorderSize = 0;
            this.tBtnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnImport.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tBtnImport.ForeColor = System.Drawing.Color.White;
            this.tBtnImport.FunctionName = null;
            this.tBtnImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBtnImport.Margin = new System.Windows.Forms.Padding(3);
            this.tBtnImport.Text = "打印";
            this.tBtnImport.UseVisualStyleBackColor = false;
            this.tBtnImport.Name = "tBtnImport";
            this.tBtnImport.TabIndex = 15;
            this.tBtnImport.Click += new System.EventHandler(this.tBtnImport_Click);
            // 
            // chkChoice
            // 
            this.chkChoice.AutoSize = true;
            this.chkChoice.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkChoice.Location = new System.Drawing.Point(512, 12);
            this.chkChoice.Size = new System.Drawing.Size(60, 24);
            this.chkChoice.Text = "全选";
            this.chkChoice.UseVisualStyleBackColor = true;
            this.chkChoice.Name = "chkChoice";
            this.chkChoice.TabIndex = 2;
            this.chkChoice.CheckedChanged += new System.EventHandler(this.chkChoice_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dgvSelectItem
            // 
            this.dgvSelectItem.AllowUserToAddRows = false;
            this.dgvSelectItem.AllowUserToDeleteRows = false;
            this.dgvSelectItem.AllowUserToResizeRows = false;
            this.dgvSelectItem.AutoGenerateColumns = false;
            this.dgvSelectItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelectItem.ColumnHeadersHeight = 40;
            this.dgvSelectItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelectItem.RowHeadersVisible = false;
            this.dgvSelectItem.RowTemplate.Height = 36;
            this.dgvSelectItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrintCount,
            this.itemCodeDataGridViewTextBoxColumn1,
            this.itemNameDataGridViewTextBoxColumn1,
            this.retailPriceDataGridViewTextBoxColumn1,
            this.vipPrice1DataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.unitNameDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.operation,
            this.idDataGridViewTextBoxColumn1,
            this.cateNameDataGridViewTextBoxColumn,
            this.Type,
            this.N});
            this.dgvSelectItem.Name = "dgvSelectItem";
            this.dgvSelectItem.TabIndex = 10;
            this.dgvSelectItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelectItem_CellClick);
            this.dgvSelectItem.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSelectItem_CellFormatting);
            this.dgvSelectItem.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelectItem_CellLeave);
            this.dgvSelectItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSelectItem_CellValidating);
            this.dgvSelectItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSelectItem_DataError);
            this.dgvSelectItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvSelectItem_KeyPress);
            // 
            // btnempty
            // 
            this.btnempty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnempty.FlatAppearance.BorderSize = 0;
            this.btnempty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnempty.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnempty.ForeColor = System.Drawing.Color.White;
            this.btnempty.FunctionName = null;
            this.btnempty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnempty.Margin = new System.Windows.Forms.Padding(3);
            this.btnempty.Text = "清空";
            this.btnempty.UseVisualStyleBackColor = false;
            this.btnempty.Name = "btnempty";
            this.btnempty.TabIndex = 5;
            this.btnempty.Click += new System.EventHandler(this.btnempty_Click);
            // 
            // btnNewItem
            // 
            this.btnNewItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnNewItem.FlatAppearance.BorderSize = 0;
            this.btnNewItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewItem.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnNewItem.ForeColor = System.Drawing.Color.White;
            this.btnNewItem.FunctionName = null;
            this.btnNewItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewItem.Margin = new System.Windows.Forms.Padding(3);
            this.btnNewItem.Text = "新品";
            this.btnNewItem.UseVisualStyleBackColor = false;
            this.btnNewItem.Name = "btnNewItem";
            this.btnNewItem.TabIndex = 0;
            this.btnNewItem.Click += new System.EventHandler(this.btnNewItem_Click);
            // 
            // btnPromH
            // 
            this.btnPromH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnPromH.FlatAppearance.BorderSize = 0;
            this.btnPromH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPromH.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnPromH.ForeColor = System.Drawing.Color.White;
            this.btnPromH.FunctionName = null;
            this.btnPromH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPromH.Margin = new System.Windows.Forms.Padding(3);
            this.btnPromH.Text = "全部加入";
            this.btnPromH.UseVisualStyleBackColor = false;
            this.btnPromH.Name = "btnPromH";
            this.btnPromH.TabIndex = 1;
            this.btnPromH.Click += new System.EventHandler(this.btnPromH_Click);
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Text = "标签打印";
            this.label15.Name = "label15";
            this.label15.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FunctionName = null;
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Size = new System.Drawing.Size(1366, 50);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.btnClose);
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 0;
            this.panel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel5_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 1;
            // 
            // cmbOpenter
            // 
            this.cmbOpenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenter.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cmbOpenter.FormattingEnabled = true;
            this.cmbOpenter.Location = new System.Drawing.Point(352, 10);
            this.cmbOpenter.Size = new System.Drawing.Size(150, 27);
            this.cmbOpenter.Name = "cmbOpenter";
            this.cmbOpenter.TabIndex = 3;
            this.cmbOpenter.SelectedIndexChanged += new System.EventHandler(this.cmbOpenter_SelectedIndexChanged);
            // 
            // panelHeader
            // 
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHeader.AutoScroll = true;
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Controls.Add(this.lblVersion);
            this.panelHeader.Controls.Add(this.chkYunBQPrintInput);
            this.panelHeader.Controls.Add(this.chkDateNullNoPrint);
            this.panelHeader.Controls.Add(this.txtInitRowNo);
            this.panelHeader.Controls.Add(this.label9);
            this.panelHeader.Controls.Add(this.chkItemEdit);
            this.panelHeader.Controls.Add(this.chkIsMultiPackage);
            this.panelHeader.Controls.Add(this.chkLabelNoClear);
            this.panelHeader.Controls.Add(this.chkStockSetPrintNum);
            this.panelHeader.Controls.Add(this.chkfocus);
            this.panelHeader.Controls.Add(this.chbadd);
            this.panelHeader.Controls.Add(this.chkself);
            this.panelHeader.Controls.Add(this.BtnOther);
            this.panelHeader.Controls.Add(this.chkQty);
            this.panelHeader.Controls.Add(this.cmbOrder);
            this.panelHeader.Controls.Add(this.label10);
            this.panelHeader.Controls.Add(this.txtPrintCompany);
            this.panelHeader.Controls.Add(this.lblPrintCompany);
            this.panelHeader.Controls.Add(this.chkKG);
            this.panelHeader.Controls.Add(this.cbbPrintPriceFormat);
            this.panelHeader.Controls.Add(this.label6);
            this.panelHeader.Controls.Add(this.cbBoxDefaultTemplate);
            this.panelHeader.Controls.Add(this.label8);
            this.panelHeader.Controls.Add(this.rdoTag);
            this.panelHeader.Controls.Add(this.rdoLabel);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.TabIndex = 0;
            // 
            // chkself
            // 
            this.chkself.AutoSize = true;
            this.chkself.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkself.Location = new System.Drawing.Point(5, 62);
            this.chkself.Size = new System.Drawing.Size(75, 24);
            this.chkself.Text = "自编码";
            this.chkself.UseVisualStyleBackColor = true;
            this.chkself.Name = "chkself";
            this.chkself.TabIndex = 14;
            // 
            // chbadd
            // 
            this.chbadd.AutoSize = true;
            this.chbadd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chbadd.Location = new System.Drawing.Point(86, 62);
            this.chbadd.Size = new System.Drawing.Size(60, 24);
            this.chbadd.Text = "累加";
            this.chbadd.UseVisualStyleBackColor = true;
            this.chbadd.Name = "chbadd";
            this.chbadd.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 15);
            this.label1.Size = new System.Drawing.Size(75, 21);
            this.label1.Text = "打印类型:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // chkKG
            // 
            this.chkKG.AutoSize = true;
            this.chkKG.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkKG.Location = new System.Drawing.Point(582, 12);
            this.chkKG.Size = new System.Drawing.Size(75, 24);
            this.chkKG.Text = "公斤价";
            this.chkKG.UseVisualStyleBackColor = true;
            this.chkKG.Name = "chkKG";
            this.chkKG.TabIndex = 7;
            this.chkKG.CheckedChanged += new System.EventHandler(this.chkKG_CheckedChanged);
            // 
            // rdoLabel
            // 
            this.rdoLabel.AutoSize = true;
            this.rdoLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rdoLabel.Location = new System.Drawing.Point(86, 12);
            this.rdoLabel.Size = new System.Drawing.Size(60, 24);
            this.rdoLabel.Text = "标签";
            this.rdoLabel.UseVisualStyleBackColor = true;
            this.rdoLabel.Checked = true;
            this.rdoLabel.TabStop = true;
            this.rdoLabel.Name = "rdoLabel";
            this.rdoLabel.TabIndex = 1;
            this.rdoLabel.Click += new System.EventHandler(this.rdoLabel_Click);
            // 
            // rdoTag
            // 
            this.rdoTag.AutoSize = true;
            this.rdoTag.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rdoTag.Location = new System.Drawing.Point(152, 12);
            this.rdoTag.Size = new System.Drawing.Size(60, 24);
            this.rdoTag.Text = "价签";
            this.rdoTag.UseVisualStyleBackColor = true;
            this.rdoTag.Name = "rdoTag";
            this.rdoTag.TabIndex = 2;
            this.rdoTag.Click += new System.EventHandler(this.rdoTag_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(262, 5);
            this.btnSearch.Size = new System.Drawing.Size(80, 38);
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSeach
            // 
            this.txtSeach.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSeach.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSeach.Location = new System.Drawing.Point(14, 13);
            this.txtSeach.Size = new System.Drawing.Size(232, 22);
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.TabIndex = 6;
            this.txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeach_KeyDown);
            // 
            // txtNuber
            // 
            this.txtNuber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNuber.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtNuber.Size = new System.Drawing.Size(100, 29);
            this.txtNuber.Text = "1";
            this.txtNuber.Name = "txtNuber";
            this.txtNuber.TabIndex = 12;
            this.txtNuber.TextChanged += new System.EventHandler(this.txtNuber_TextChanged);
            // 
            // lblText2
            // 
            this.lblText2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblText2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblText2.Text = "打印份数:";
            this.lblText2.Name = "lblText2";
            this.lblText2.TabIndex = 11;
            // 
            // chkfocus
            // 
            this.chkfocus.AutoSize = true;
            this.chkfocus.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkfocus.Location = new System.Drawing.Point(152, 62);
            this.chkfocus.Size = new System.Drawing.Size(105, 24);
            this.chkfocus.Text = "焦点在数量";
            this.chkfocus.UseVisualStyleBackColor = true;
            this.chkfocus.Name = "chkfocus";
            this.chkfocus.TabIndex = 16;
            // 
            // btnInvoices
            // 
            this.btnInvoices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnInvoices.FlatAppearance.BorderSize = 0;
            this.btnInvoices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvoices.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnInvoices.ForeColor = System.Drawing.Color.White;
            this.btnInvoices.FunctionName = null;
            this.btnInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInvoices.Margin = new System.Windows.Forms.Padding(3);
            this.btnInvoices.Text = "单据导入";
            this.btnInvoices.UseVisualStyleBackColor = false;
            this.btnInvoices.Name = "btnInvoices";
            this.btnInvoices.TabIndex = 2;
            this.btnInvoices.Click += new System.EventHandler(this.btnInvoices_Click);
            // 
            // txtPrintCompany
            // 
            this.txtPrintCompany.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txtPrintCompany.Location = new System.Drawing.Point(714, 12);
            this.txtPrintCompany.Size = new System.Drawing.Size(60, 27);
            this.txtPrintCompany.Name = "txtPrintCompany";
            this.txtPrintCompany.TabIndex = 9;
            this.txtPrintCompany.TextChanged += new System.EventHandler(this.txtPrintCompany_TextChanged);
            // 
            // lblPrintCompany
            // 
            this.lblPrintCompany.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPrintCompany.AutoSize = true;
            this.lblPrintCompany.Location = new System.Drawing.Point(663, 15);
            this.lblPrintCompany.Size = new System.Drawing.Size(45, 21);
            this.lblPrintCompany.Text = "单位:";
            this.lblPrintCompany.Name = "lblPrintCompany";
            this.lblPrintCompany.TabIndex = 8;
            // 
            // btnHW
            // 
            this.btnHW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnHW.FlatAppearance.BorderSize = 0;
            this.btnHW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHW.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnHW.ForeColor = System.Drawing.Color.White;
            this.btnHW.FunctionName = null;
            this.btnHW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHW.Margin = new System.Windows.Forms.Padding(3);
            this.btnHW.Text = "硬件设置";
            this.btnHW.UseVisualStyleBackColor = false;
            this.btnHW.Name = "btnHW";
            this.btnHW.TabIndex = 6;
            this.btnHW.Click += new System.EventHandler(this.btnHW_Click);
            // 
            // btnBQPrint
            // 
            this.btnBQPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnBQPrint.FlatAppearance.BorderSize = 0;
            this.btnBQPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBQPrint.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnBQPrint.ForeColor = System.Drawing.Color.White;
            this.btnBQPrint.FunctionName = null;
            this.btnBQPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBQPrint.Margin = new System.Windows.Forms.Padding(3);
            this.btnBQPrint.Text = "模板设置";
            this.btnBQPrint.UseVisualStyleBackColor = false;
            this.btnBQPrint.Name = "btnBQPrint";
            this.btnBQPrint.TabIndex = 7;
            this.btnBQPrint.Click += new System.EventHandler(this.btnBQPrint_Click);
            // 
            // btnImprot
            // 
            this.btnImprot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnImprot.FlatAppearance.BorderSize = 0;
            this.btnImprot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprot.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnImprot.ForeColor = System.Drawing.Color.White;
            this.btnImprot.FunctionName = null;
            this.btnImprot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprot.Margin = new System.Windows.Forms.Padding(3);
            this.btnImprot.Text = "Excel导入";
            this.btnImprot.UseVisualStyleBackColor = false;
            this.btnImprot.Name = "btnImprot";
            this.btnImprot.TabIndex = 3;
            this.btnImprot.Click += new System.EventHandler(this.btnImprot_Click);
            // 
            // cbbPrintPriceFormat
            // 
            this.cbbPrintPriceFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbbPrintPriceFormat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cbbPrintPriceFormat.FormattingEnabled = true;
            this.cbbPrintPriceFormat.Location = new System.Drawing.Point(516, 12);
            this.cbbPrintPriceFormat.Size = new System.Drawing.Size(60, 27);
            this.cbbPrintPriceFormat.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cbbPrintPriceFormat.Name = "cbbPrintPriceFormat";
            this.cbbPrintPriceFormat.TabIndex = 6;
            this.cbbPrintPriceFormat.TextChanged += new System.EventHandler(this.cbbPrintPriceFormat_TextChanged);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(435, 15);
            this.label6.Size = new System.Drawing.Size(75, 21);
            this.label6.Text = "价格格式:";
            this.label6.Name = "label6";
            this.label6.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "商品标签";
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Text = "标签补打";
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Name = "tabPage2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Controls.Add(this.dgvPatching, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // dgvPatching
            // 
            this.dgvPatching.AllowUserToAddRows = false;
            this.dgvPatching.AllowUserToDeleteRows = false;
            this.dgvPatching.AllowUserToResizeRows = false;
            this.dgvPatching.AutoGenerateColumns = false;
            this.dgvPatching.BackgroundColor = System.Drawing.Color.White;
            this.dgvPatching.ColumnHeadersHeight = 40;
            this.dgvPatching.DataSource = this.returnPrintItemMasterBindingSource;
            this.dgvPatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPatching.RowHeadersVisible = false;
            this.dgvPatching.RowTemplate.Height = 36;
            this.dgvPatching.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvChkBuDa,
            this.idDataGridViewTextBoxColumn2,
            this.storeIdDataGridViewTextBoxColumn,
            this.itemIdDataGridViewTextBoxColumn,
            this.SortNo,
            this.itemCodeDataGridViewTextBoxColumn2,
            this.itemNameDataGridViewTextBoxColumn2,
            this.procStatusName,
            this.FullName,
            this.printTypeName,
            this.printNum,
            this.selfNumDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn2,
            this.VipPrice1,
            this.specificationDataGridViewTextBoxColumn1,
            this.componentDataGridViewTextBoxColumn,
            this.gradeDataGridViewTextBoxColumn,
            this.plusMaterialDataGridViewTextBoxColumn,
            this.productionDate,
            this.bqPrintedTime,
            this.PromDiscPrice,
            this.dataGridViewTextBoxColumn1,
            this.printType,
            this.Remark});
            this.dgvPatching.Name = "dgvPatching";
            this.dgvPatching.TabIndex = 1;
            this.dgvPatching.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPatching_CellValidating);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Controls.Add(this.btnPatching);
            this.panel6.Controls.Add(this.chkBuDa);
            this.panel6.Controls.Add(this.btnSelectPatching);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.dtpEndTime);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.dtpStartTime);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 0;
            // 
            // btnPatching
            // 
            this.btnPatching.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnPatching.FlatAppearance.BorderSize = 0;
            this.btnPatching.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPatching.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnPatching.ForeColor = System.Drawing.Color.White;
            this.btnPatching.FunctionName = null;
            this.btnPatching.Location = new System.Drawing.Point(880, 9);
            this.btnPatching.Size = new System.Drawing.Size(90, 40);
            this.btnPatching.Text = "补打";
            this.btnPatching.UseVisualStyleBackColor = false;
            this.btnPatching.Name = "btnPatching";
            this.btnPatching.TabIndex = 7;
            this.btnPatching.Click += new System.EventHandler(this.btnPatching_Click);
            // 
            // btnSelectPatching
            // 
            this.btnSelectPatching.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSelectPatching.FlatAppearance.BorderSize = 0;
            this.btnSelectPatching.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectPatching.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnSelectPatching.ForeColor = System.Drawing.Color.White;
            this.btnSelectPatching.FunctionName = null;
            this.btnSelectPatching.Location = new System.Drawing.Point(690, 9);
            this.btnSelectPatching.Size = new System.Drawing.Size(90, 40);
            this.btnSelectPatching.Text = "查询";
            this.btnSelectPatching.UseVisualStyleBackColor = false;
            this.btnSelectPatching.Name = "btnSelectPatching";
            this.btnSelectPatching.TabIndex = 5;
            this.btnSelectPatching.Click += new System.EventHandler(this.btnSelectPatching_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(250, 18);
            this.label5.Size = new System.Drawing.Size(80, 21);
            this.label5.Text = "结束日期:";
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 18);
            this.label4.Size = new System.Drawing.Size(80, 21);
            this.label4.Text = "开始日期:";
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(330, 14);
            this.dtpEndTime.Size = new System.Drawing.Size(140, 27);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.TabIndex = 3;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(90, 14);
            this.dtpStartTime.Size = new System.Drawing.Size(140, 27);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.TabIndex = 1;
            // 
            // returnPrintItemMasterBindingSource
            // 
            this.returnPrintItemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
            // 
            // rdoYes
            // 
            this.rdoYes.AutoSize = true;
            this.rdoYes.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rdoYes.Location = new System.Drawing.Point(90, 6);
            this.rdoYes.Size = new System.Drawing.Size(80, 24);
            this.rdoYes.Text = "已打印";
            this.rdoYes.UseVisualStyleBackColor = true;
            this.rdoYes.Name = "rdoYes";
            this.rdoYes.TabIndex = 1;
            // 
            // rdoNo
            // 
            this.rdoNo.AutoSize = true;
            this.rdoNo.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.rdoNo.Location = new System.Drawing.Point(5, 6);
            this.rdoNo.Size = new System.Drawing.Size(80, 24);
            this.rdoNo.Text = "未打印";
            this.rdoNo.UseVisualStyleBackColor = true;
            this.rdoNo.Checked = true;
            this.rdoNo.TabStop = true;
            this.rdoNo.Name = "rdoNo";
            this.rdoNo.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Location = new System.Drawing.Point(490, 10);
            this.panel7.Size = new System.Drawing.Size(180, 36);
            this.panel7.Controls.Add(this.rdoYes);
            this.panel7.Controls.Add(this.rdoNo);
            this.panel7.Name = "panel7";
            this.panel7.TabIndex = 4;
            // 
            // chkBuDa
            // 
            this.chkBuDa.AutoSize = true;
            this.chkBuDa.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkBuDa.Location = new System.Drawing.Point(800, 18);
            this.chkBuDa.Size = new System.Drawing.Size(60, 24);
            this.chkBuDa.Text = "全选";
            this.chkBuDa.UseVisualStyleBackColor = true;
            this.chkBuDa.Name = "chkBuDa";
            this.chkBuDa.TabIndex = 6;
            this.chkBuDa.Click += new System.EventHandler(this.chkBuDa_Click);
            // 
            // chkYunBQPrintInput
            // 
            this.chkYunBQPrintInput.AutoSize = true;
            this.chkYunBQPrintInput.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkYunBQPrintInput.Location = new System.Drawing.Point(970, 62);
            this.chkYunBQPrintInput.Size = new System.Drawing.Size(90, 24);
            this.chkYunBQPrintInput.Text = "云端打印";
            this.chkYunBQPrintInput.UseVisualStyleBackColor = true;
            this.chkYunBQPrintInput.Name = "chkYunBQPrintInput";
            this.chkYunBQPrintInput.TabIndex = 24;
            this.chkYunBQPrintInput.CheckedChanged += new System.EventHandler(this.chkYunBQPrintInput_CheckedChanged);
            // 
            // picTextBox
            // 
            this.picTextBox.BackColor = System.Drawing.Color.Transparent;
            this.picTextBox.Location = new System.Drawing.Point(5, 5);
            this.picTextBox.Size = new System.Drawing.Size(250, 38);
            this.picTextBox.TabStop = false;
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.TabIndex = 5;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Size = new System.Drawing.Size(560, 600);
            this.tableLayoutPanel3.Controls.Add(this.tBtnImport, 4, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblItemTotal, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.label7, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.txtNuber, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblText2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.dgvSelectItem, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblDisplayStock, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnConfigure, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnBQPrint, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnHW, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnempty, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnExportItem, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnImprot, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnInvoices, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnPromH, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnNewItem, 0, 0);
            this.tableLayoutPanel3.SetColumnSpan(this.dgvSelectItem, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Size = new System.Drawing.Size(200, 600);
            this.panel8.Controls.Add(this.treeView1);
            this.panel8.Controls.Add(this.lnkShuaXin);
            this.panel8.Controls.Add(this.txtText);
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Text = "合计张数:";
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(218, 15);
            this.label8.Size = new System.Drawing.Size(75, 21);
            this.label8.Text = "默认模板:";
            this.label8.Name = "label8";
            this.label8.TabIndex = 3;
            // 
            // cbBoxDefaultTemplate
            // 
            this.cbBoxDefaultTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxDefaultTemplate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cbBoxDefaultTemplate.FormattingEnabled = true;
            this.cbBoxDefaultTemplate.Location = new System.Drawing.Point(299, 12);
            this.cbBoxDefaultTemplate.Size = new System.Drawing.Size(130, 27);
            this.cbBoxDefaultTemplate.Name = "cbBoxDefaultTemplate";
            this.cbBoxDefaultTemplate.TabIndex = 4;
            this.cbBoxDefaultTemplate.SelectionChangeCommitted += new System.EventHandler(this.cbBoxDefaultTemplate_SelectionChangeCommitted);
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(1066, 65);
            this.lblVersion.Size = new System.Drawing.Size(60, 21);
            this.lblVersion.Text = "";
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 25;
            // 
            // chkItemEdit
            // 
            this.chkItemEdit.AutoSize = true;
            this.chkItemEdit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkItemEdit.Location = new System.Drawing.Point(596, 62);
            this.chkItemEdit.Size = new System.Drawing.Size(90, 24);
            this.chkItemEdit.Text = "编辑商品";
            this.chkItemEdit.UseVisualStyleBackColor = true;
            this.chkItemEdit.Visible = false;
            this.chkItemEdit.Name = "chkItemEdit";
            this.chkItemEdit.TabIndex = 20;
            this.chkItemEdit.Click += new System.EventHandler(this.chkItemEdit_Click);
            // 
            // btnExportItem
            // 
            this.btnExportItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnExportItem.FlatAppearance.BorderSize = 0;
            this.btnExportItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportItem.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnExportItem.ForeColor = System.Drawing.Color.White;
            this.btnExportItem.FunctionName = null;
            this.btnExportItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportItem.Margin = new System.Windows.Forms.Padding(3);
            this.btnExportItem.Text = "导出";
            this.btnExportItem.UseVisualStyleBackColor = false;
            this.btnExportItem.Name = "btnExportItem";
            this.btnExportItem.TabIndex = 4;
            this.btnExportItem.Click += new System.EventHandler(this.btnExportItem_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(780, 15);
            this.label10.Size = new System.Drawing.Size(45, 21);
            this.label10.Text = "排序:";
            this.label10.Name = "label10";
            this.label10.TabIndex = 10;
            // 
            // cmbOrder
            // 
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cmbOrder.FormattingEnabled = true;
            this.cmbOrder.Location = new System.Drawing.Point(831, 12);
            this.cmbOrder.Size = new System.Drawing.Size(110, 27);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.TabIndex = 11;
            this.cmbOrder.SelectedIndexChanged += new System.EventHandler(this.cmbOrder_SelectedIndexChanged);
            // 
            // chkStockSetPrintNum
            // 
            this.chkStockSetPrintNum.AutoSize = true;
            this.chkStockSetPrintNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkStockSetPrintNum.Location = new System.Drawing.Point(263, 62);
            this.chkStockSetPrintNum.Size = new System.Drawing.Size(120, 24);
            this.chkStockSetPrintNum.Text = "按库存设份数";
            this.chkStockSetPrintNum.UseVisualStyleBackColor = true;
            this.chkStockSetPrintNum.Name = "chkStockSetPrintNum";
            this.chkStockSetPrintNum.TabIndex = 17;
            this.chkStockSetPrintNum.Click += new System.EventHandler(this.chkStockSetPrintNum_Click);
            // 
            // chkQty
            // 
            this.chkQty.AutoSize = true;
            this.chkQty.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkQty.Location = new System.Drawing.Point(947, 12);
            this.chkQty.Size = new System.Drawing.Size(90, 24);
            this.chkQty.Text = "显示库存";
            this.chkQty.UseVisualStyleBackColor = true;
            this.chkQty.Name = "chkQty";
            this.chkQty.TabIndex = 12;
            this.chkQty.CheckedChanged += new System.EventHandler(this.chkQty_CheckedChanged);
            // 
            // txtInitRowNo
            // 
            this.txtInitRowNo.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txtInitRowNo.Location = new System.Drawing.Point(773, 62);
            this.txtInitRowNo.Size = new System.Drawing.Size(50, 27);
            this.txtInitRowNo.Visible = false;
            this.txtInitRowNo.Name = "txtInitRowNo";
            this.txtInitRowNo.TabIndex = 22;
            this.txtInitRowNo.Leave += new System.EventHandler(this.txtInitRowNo_Leave);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(692, 65);
            this.label9.Size = new System.Drawing.Size(75, 21);
            this.label9.Text = "起始行号:";
            this.label9.Visible = false;
            this.label9.Name = "label9";
            this.label9.TabIndex = 21;
            // 
            // chkIsMultiPackage
            // 
            this.chkIsMultiPackage.AutoSize = true;
            this.chkIsMultiPackage.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkIsMultiPackage.Location = new System.Drawing.Point(515, 62);
            this.chkIsMultiPackage.Size = new System.Drawing.Size(75, 24);
            this.chkIsMultiPackage.Text = "多包装";
            this.chkIsMultiPackage.UseVisualStyleBackColor = true;
            this.chkIsMultiPackage.Name = "chkIsMultiPackage";
            this.chkIsMultiPackage.TabIndex = 19;
            // 
            // btnConfigure
            // 
            this.btnConfigure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnConfigure.FlatAppearance.BorderSize = 0;
            this.btnConfigure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigure.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnConfigure.ForeColor = System.Drawing.Color.White;
            this.btnConfigure.FunctionName = null;
            this.btnConfigure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfigure.Margin = new System.Windows.Forms.Padding(3);
            this.btnConfigure.Text = "列设置";
            this.btnConfigure.UseVisualStyleBackColor = false;
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.TabIndex = 8;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // chkLabelNoClear
            // 
            this.chkLabelNoClear.AutoSize = true;
            this.chkLabelNoClear.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkLabelNoClear.Location = new System.Drawing.Point(389, 62);
            this.chkLabelNoClear.Size = new System.Drawing.Size(120, 24);
            this.chkLabelNoClear.Text = "打印后不清空";
            this.chkLabelNoClear.UseVisualStyleBackColor = true;
            this.chkLabelNoClear.Name = "chkLabelNoClear";
            this.chkLabelNoClear.TabIndex = 18;
            this.chkLabelNoClear.Click += new System.EventHandler(this.chkLabelNoClear_Click);
            // 
            // TableForm
            // 
            this.TableForm.ColumnCount = 1;
            this.TableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableForm.RowCount = 1;
            this.TableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableForm.Margin = new System.Windows.Forms.Padding(0);
            this.TableForm.Controls.Add(this.TableBody, 0, 0);
            this.TableForm.Name = "TableForm";
            this.TableForm.TabIndex = 0;
            // 
            // TableBody
            // 
            this.TableBody.ColumnCount = 2;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.RowCount = 1;
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableBody.Controls.Add(this.tRightMenu, 1, 0);
            this.TableBody.Controls.Add(this.pleftMenu, 0, 0);
            this.TableBody.Name = "TableBody";
            this.TableBody.TabIndex = 0;
            // 
            // pleftMenu
            // 
            this.pleftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pleftMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pleftMenu.Padding = new System.Windows.Forms.Padding(5);
            this.pleftMenu.Controls.Add(this.TableLeft);
            this.pleftMenu.Name = "pleftMenu";
            this.pleftMenu.TabIndex = 0;
            // 
            // tRightMenu
            // 
            this.tRightMenu.ColumnCount = 1;
            this.tRightMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.RowCount = 6;
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tRightMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tRightMenu.BackColor = System.Drawing.Color.Transparent;
            this.tRightMenu.Controls.Add(this.panel4, 0, 5);
            this.tRightMenu.Controls.Add(this.ucOtherkeyboard1, 0, 4);
            this.tRightMenu.Controls.Add(this.tRightSecondMeun, 0, 2);
            this.tRightMenu.Controls.Add(this.tRightTopMeun, 0, 1);
            this.tRightMenu.Controls.Add(this.panelNoCode, 0, 0);
            this.tRightMenu.Name = "tRightMenu";
            this.tRightMenu.TabIndex = 1;
            // 
            // tRightSecondMeun
            // 
            this.tRightSecondMeun.ColumnCount = 3;
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.RowCount = 1;
            this.tRightSecondMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightSecondMeun.Margin = new System.Windows.Forms.Padding(0);
            this.tRightSecondMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightSecondMeun.Controls.Add(this.btnRightSecondCat, 2, 0);
            this.tRightSecondMeun.Controls.Add(this.btnLeftSecondCat, 1, 0);
            this.tRightSecondMeun.Name = "tRightSecondMeun";
            this.tRightSecondMeun.TabIndex = 2;
            // 
            // btnRightSecondCat
            // 
            this.btnRightSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 0;
            this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightSecondCat.Text = ">";
            this.btnRightSecondCat.UseVisualStyleBackColor = false;
            this.btnRightSecondCat.Name = "btnRightSecondCat";
            this.btnRightSecondCat.TabIndex = 1;
            this.btnRightSecondCat.Click += new System.EventHandler(this.btnRightSecondCat_Click);
            // 
            // btnLeftSecondCat
            // 
            this.btnLeftSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftSecondCat.Text = "<";
            this.btnLeftSecondCat.UseVisualStyleBackColor = false;
            this.btnLeftSecondCat.Name = "btnLeftSecondCat";
            this.btnLeftSecondCat.TabIndex = 0;
            this.btnLeftSecondCat.Click += new System.EventHandler(this.btnLeftSecondCat_Click);
            // 
            // tRightTopMeun
            // 
            this.tRightTopMeun.ColumnCount = 3;
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.RowCount = 1;
            this.tRightTopMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightTopMeun.Margin = new System.Windows.Forms.Padding(0);
            this.tRightTopMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightTopMeun.Controls.Add(this.btnRightCat, 2, 0);
            this.tRightTopMeun.Controls.Add(this.btnLeftCat, 1, 0);
            this.tRightTopMeun.Name = "tRightTopMeun";
            this.tRightTopMeun.TabIndex = 1;
            // 
            // btnRightCat
            // 
            this.btnRightCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightCat.FlatAppearance.BorderSize = 0;
            this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightCat.Text = ">";
            this.btnRightCat.UseVisualStyleBackColor = false;
            this.btnRightCat.Name = "btnRightCat";
            this.btnRightCat.TabIndex = 1;
            this.btnRightCat.Click += new System.EventHandler(this.btnRightCat_Click);
            // 
            // btnLeftCat
            // 
            this.btnLeftCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftCat.FlatAppearance.BorderSize = 0;
            this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftCat.Text = "<";
            this.btnLeftCat.UseVisualStyleBackColor = false;
            this.btnLeftCat.Name = "btnLeftCat";
            this.btnLeftCat.TabIndex = 0;
            this.btnLeftCat.Click += new System.EventHandler(this.btnLeftCat_Click);
            // 
            // panelNoCode
            // 
            this.panelNoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelNoCode.Controls.Add(this.panel15);
            this.panelNoCode.Name = "panelNoCode";
            this.panelNoCode.TabIndex = 0;
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Name = "panel15";
            this.panel15.TabIndex = 0;
            // 
            // ucButton1
            // 
            this.ucButton1.BackColor = System.Drawing.Color.White;
            this.ucButton1.BtnBackColor = System.Drawing.Color.White;
            this.ucButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton1.BtnForeColor = System.Drawing.Color.White;
            this.ucButton1.BtnText = "查询";
            this.ucButton1.ConerRadius = 5;
            this.ucButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton1.EnabledMouseEffect = false;
            this.ucButton1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(156)))), ((int)(((byte)(254)))));
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new System.Drawing.Point(248, 9);
            this.ucButton1.Size = new System.Drawing.Size(70, 48);
            this.ucButton1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(156)))), ((int)(((byte)(254)))));
            this.ucButton1.RectWidth = 1;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsText = "";
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.TabIndex = 3;
            this.ucButton1.BtnClick += new System.EventHandler(this.ucButton1_BtnClick);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Location = new System.Drawing.Point(189, 21);
            this.btnKeyboard.Size = new System.Drawing.Size(36, 24);
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.TabIndex = 2;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Location = new System.Drawing.Point(12, 24);
            this.txtKeyword.Size = new System.Drawing.Size(176, 20);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.TabIndex = 1;
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(7, 9);
            this.picSKUbg.Size = new System.Drawing.Size(223, 48);
            this.picSKUbg.TabStop = false;
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.TabIndex = 0;
            // 
            // ucOtherkeyboard1
            // 
            this.ucOtherkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherkeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtherkeyboard1.Name = "ucOtherkeyboard1";
            this.ucOtherkeyboard1.TabIndex = 3;
            // 
            // dgvSelectItemCP
            // 
            this.dgvSelectItemCP.AllowUserToAddRows = false;
            this.dgvSelectItemCP.AllowUserToDeleteRows = false;
            this.dgvSelectItemCP.AllowUserToResizeRows = false;
            this.dgvSelectItemCP.AutoGenerateColumns = false;
            this.dgvSelectItemCP.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelectItemCP.ColumnHeadersHeight = 40;
            this.dgvSelectItemCP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelectItemCP.RowHeadersVisible = false;
            this.dgvSelectItemCP.RowTemplate.Height = 40;
            this.dgvSelectItemCP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.ItemName,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewLinkColumn1});
            this.dgvSelectItemCP.Name = "dgvSelectItemCP";
            this.dgvSelectItemCP.TabIndex = 1;
            this.dgvSelectItemCP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelectItemCP_CellClick);
            this.dgvSelectItemCP.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSelectItem_CellFormatting);
            this.dgvSelectItemCP.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSelectItemCP_CellValidating);
            // 
            // dgvChkBuDa
            // 
            this.dgvChkBuDa.HeaderText = "";
            this.dgvChkBuDa.Width = 40;
            this.dgvChkBuDa.Name = "dgvChkBuDa";
            // 
            // TableLeft
            // 
            this.TableLeft.ColumnCount = 1;
            this.TableLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLeft.RowCount = 3;
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.TableLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLeft.Margin = new System.Windows.Forms.Padding(0);
            this.TableLeft.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLeft.Controls.Add(this.panel12, 0, 2);
            this.TableLeft.Controls.Add(this.dgvSelectItemCP, 0, 1);
            this.TableLeft.Controls.Add(this.panel9, 0, 0);
            this.TableLeft.Name = "TableLeft";
            this.TableLeft.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Controls.Add(this.btnPrint);
            this.panel12.Name = "panel12";
            this.panel12.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3);
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Controls.Add(this.label11);
            this.panel9.Name = "panel9";
            this.panel9.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.Text = "打印商品";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            // 
            // idDataGridViewTextBoxColumn2
            // 
            this.idDataGridViewTextBoxColumn2.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn2.HeaderText = "ID";
            this.idDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idDataGridViewTextBoxColumn2.Visible = false;
            this.idDataGridViewTextBoxColumn2.Width = 80;
            this.idDataGridViewTextBoxColumn2.Name = "idDataGridViewTextBoxColumn2";
            // 
            // storeIdDataGridViewTextBoxColumn
            // 
            this.storeIdDataGridViewTextBoxColumn.DataPropertyName = "StoreId";
            this.storeIdDataGridViewTextBoxColumn.HeaderText = "门店";
            this.storeIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.storeIdDataGridViewTextBoxColumn.Visible = false;
            this.storeIdDataGridViewTextBoxColumn.Width = 80;
            this.storeIdDataGridViewTextBoxColumn.Name = "storeIdDataGridViewTextBoxColumn";
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "ItemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "商品ID";
            this.itemIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            this.itemIdDataGridViewTextBoxColumn.Width = 80;
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            // 
            // SortNo
            // 
            this.SortNo.DataPropertyName = "SortNo";
            this.SortNo.HeaderText = "序号";
            this.SortNo.ReadOnly = true;
            this.SortNo.Width = 80;
            this.SortNo.Name = "SortNo";
            // 
            // itemCodeDataGridViewTextBoxColumn2
            // 
            this.itemCodeDataGridViewTextBoxColumn2.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn2.HeaderText = "商品编码";
            this.itemCodeDataGridViewTextBoxColumn2.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn2.Width = 80;
            this.itemCodeDataGridViewTextBoxColumn2.Name = "itemCodeDataGridViewTextBoxColumn2";
            // 
            // itemNameDataGridViewTextBoxColumn2
            // 
            this.itemNameDataGridViewTextBoxColumn2.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn2.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn2.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn2.Width = 160;
            this.itemNameDataGridViewTextBoxColumn2.Name = "itemNameDataGridViewTextBoxColumn2";
            // 
            // procStatusName
            // 
            this.procStatusName.DataPropertyName = "procStatusName";
            this.procStatusName.HeaderText = "状态";
            this.procStatusName.ReadOnly = true;
            this.procStatusName.Width = 80;
            this.procStatusName.Name = "procStatusName";
            // 
            // FullName
            // 
            this.FullName.DataPropertyName = "FullName";
            this.FullName.HeaderText = "打印机";
            this.FullName.ReadOnly = true;
            this.FullName.Width = 80;
            this.FullName.Name = "FullName";
            // 
            // printTypeName
            // 
            this.printTypeName.DataPropertyName = "printTypeName";
            this.printTypeName.HeaderText = "打印类型";
            this.printTypeName.ReadOnly = true;
            this.printTypeName.Width = 80;
            this.printTypeName.Name = "printTypeName";
            // 
            // printNum
            // 
            this.printNum.DataPropertyName = "printNum";
            this.printNum.HeaderText = "打印数";
            this.printNum.ReadOnly = true;
            this.printNum.Width = 80;
            this.printNum.Name = "printNum";
            // 
            // selfNumDataGridViewTextBoxColumn
            // 
            this.selfNumDataGridViewTextBoxColumn.DataPropertyName = "SelfNum";
            this.selfNumDataGridViewTextBoxColumn.HeaderText = "自编码";
            this.selfNumDataGridViewTextBoxColumn.ReadOnly = true;
            this.selfNumDataGridViewTextBoxColumn.Width = 80;
            this.selfNumDataGridViewTextBoxColumn.Name = "selfNumDataGridViewTextBoxColumn";
            // 
            // retailPriceDataGridViewTextBoxColumn2
            // 
            this.retailPriceDataGridViewTextBoxColumn2.DataPropertyName = "RetailPrice";
            this.retailPriceDataGridViewTextBoxColumn2.HeaderText = "零售价";
            this.retailPriceDataGridViewTextBoxColumn2.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn2.Width = 80;
            this.retailPriceDataGridViewTextBoxColumn2.Name = "retailPriceDataGridViewTextBoxColumn2";
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            this.VipPrice1.HeaderText = "会员价";
            this.VipPrice1.ReadOnly = true;
            this.VipPrice1.Width = 80;
            this.VipPrice1.Name = "VipPrice1";
            // 
            // specificationDataGridViewTextBoxColumn1
            // 
            this.specificationDataGridViewTextBoxColumn1.DataPropertyName = "Specification";
            this.specificationDataGridViewTextBoxColumn1.HeaderText = "规格";
            this.specificationDataGridViewTextBoxColumn1.ReadOnly = true;
            this.specificationDataGridViewTextBoxColumn1.Width = 80;
            this.specificationDataGridViewTextBoxColumn1.Name = "specificationDataGridViewTextBoxColumn1";
            // 
            // componentDataGridViewTextBoxColumn
            // 
            this.componentDataGridViewTextBoxColumn.DataPropertyName = "Component";
            this.componentDataGridViewTextBoxColumn.HeaderText = "成分";
            this.componentDataGridViewTextBoxColumn.ReadOnly = true;
            this.componentDataGridViewTextBoxColumn.Visible = false;
            this.componentDataGridViewTextBoxColumn.Width = 80;
            this.componentDataGridViewTextBoxColumn.Name = "componentDataGridViewTextBoxColumn";
            // 
            // gradeDataGridViewTextBoxColumn
            // 
            this.gradeDataGridViewTextBoxColumn.DataPropertyName = "Grade";
            this.gradeDataGridViewTextBoxColumn.HeaderText = "等级";
            this.gradeDataGridViewTextBoxColumn.ReadOnly = true;
            this.gradeDataGridViewTextBoxColumn.Visible = false;
            this.gradeDataGridViewTextBoxColumn.Width = 80;
            this.gradeDataGridViewTextBoxColumn.Name = "gradeDataGridViewTextBoxColumn";
            // 
            // plusMaterialDataGridViewTextBoxColumn
            // 
            this.plusMaterialDataGridViewTextBoxColumn.DataPropertyName = "PlusMaterial";
            this.plusMaterialDataGridViewTextBoxColumn.HeaderText = "辅料";
            this.plusMaterialDataGridViewTextBoxColumn.ReadOnly = true;
            this.plusMaterialDataGridViewTextBoxColumn.Visible = false;
            this.plusMaterialDataGridViewTextBoxColumn.Width = 80;
            this.plusMaterialDataGridViewTextBoxColumn.Name = "plusMaterialDataGridViewTextBoxColumn";
            // 
            // productionDate
            // 
            this.productionDate.DataPropertyName = "ProductionDate";
            this.productionDate.HeaderText = "生产日期";
            this.productionDate.ReadOnly = true;
            this.productionDate.Width = 100;
            this.productionDate.Name = "productionDate";
            // 
            // bqPrintedTime
            // 
            this.bqPrintedTime.DataPropertyName = "bqPrintedTime";
            this.bqPrintedTime.HeaderText = "打印时间";
            this.bqPrintedTime.ReadOnly = true;
            this.bqPrintedTime.Width = 80;
            this.bqPrintedTime.Name = "bqPrintedTime";
            // 
            // PromDiscPrice
            // 
            this.PromDiscPrice.DataPropertyName = "PromDiscPrice";
            this.PromDiscPrice.HeaderText = "促销价";
            this.PromDiscPrice.ReadOnly = true;
            this.PromDiscPrice.Width = 80;
            this.PromDiscPrice.Name = "PromDiscPrice";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ProductionDate";
            this.dataGridViewTextBoxColumn1.HeaderText = "生产日期";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 100;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // printType
            // 
            this.printType.DataPropertyName = "printType";
            this.printType.HeaderText = "printType";
            this.printType.ReadOnly = true;
            this.printType.Visible = false;
            this.printType.Width = 80;
            this.printType.Name = "printType";
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 80;
            this.Remark.Name = "Remark";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "PrintCount";
            this.dataGridViewTextBoxColumn5.HeaderText = "打印数";
            this.dataGridViewTextBoxColumn5.Width = 70;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "ItemCode";
            this.dataGridViewTextBoxColumn6.HeaderText = "商品编码";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 120;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "RetailPrice";
            this.dataGridViewTextBoxColumn7.HeaderText = "零售价";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 80;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 160;
            this.ItemName.Name = "ItemName";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "UnitName";
            this.dataGridViewTextBoxColumn10.HeaderText = "单位";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 60;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewLinkColumn1
            // 
            this.dataGridViewLinkColumn1.DataPropertyName = "operation";
            this.dataGridViewLinkColumn1.HeaderText = "操作";
            this.dataGridViewLinkColumn1.Text = "删除";
            this.dataGridViewLinkColumn1.UseColumnTextForLinkValue = true;
            this.dataGridViewLinkColumn1.ReadOnly = true;
            this.dataGridViewLinkColumn1.Width = 60;
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            // 
            // chkDateNullNoPrint
            // 
            this.chkDateNullNoPrint.AutoSize = true;
            this.chkDateNullNoPrint.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkDateNullNoPrint.Location = new System.Drawing.Point(829, 62);
            this.chkDateNullNoPrint.Size = new System.Drawing.Size(135, 24);
            this.chkDateNullNoPrint.Text = "日期为空不打印";
            this.chkDateNullNoPrint.UseVisualStyleBackColor = true;
            this.chkDateNullNoPrint.Name = "chkDateNullNoPrint";
            this.chkDateNullNoPrint.TabIndex = 23;
            this.chkDateNullNoPrint.CheckedChanged += new System.EventHandler(this.chkDateNullNoPrint_CheckedChanged);
            // 
            // PrintCount
            // 
            this.PrintCount.DataPropertyName = "PrintCount";
            this.PrintCount.HeaderText = "打印数";
            this.PrintCount.Width = 80;
            this.PrintCount.Name = "PrintCount";
            // 
            // idDataGridViewTextBoxColumn1
            // 
            this.idDataGridViewTextBoxColumn1.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn1.HeaderText = "ID";
            this.idDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idDataGridViewTextBoxColumn1.Visible = false;
            this.idDataGridViewTextBoxColumn1.Width = 80;
            this.idDataGridViewTextBoxColumn1.Name = "idDataGridViewTextBoxColumn1";
            // 
            // operation
            // 
            this.operation.DataPropertyName = "operation";
            this.operation.HeaderText = "操作";
            this.operation.Text = "删除";
            this.operation.UseColumnTextForLinkValue = true;
            this.operation.ReadOnly = true;
            this.operation.Width = 60;
            this.operation.Name = "operation";
            // 
            // itemCodeDataGridViewTextBoxColumn1
            // 
            this.itemCodeDataGridViewTextBoxColumn1.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn1.HeaderText = "商品编码";
            this.itemCodeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn1.Width = 80;
            this.itemCodeDataGridViewTextBoxColumn1.Name = "itemCodeDataGridViewTextBoxColumn1";
            // 
            // itemNameDataGridViewTextBoxColumn1
            // 
            this.itemNameDataGridViewTextBoxColumn1.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn1.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn1.Width = 160;
            this.itemNameDataGridViewTextBoxColumn1.Name = "itemNameDataGridViewTextBoxColumn1";
            // 
            // retailPriceDataGridViewTextBoxColumn1
            // 
            this.retailPriceDataGridViewTextBoxColumn1.DataPropertyName = "RetailPrice";
            this.retailPriceDataGridViewTextBoxColumn1.HeaderText = "零售价";
            this.retailPriceDataGridViewTextBoxColumn1.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn1.Width = 80;
            this.retailPriceDataGridViewTextBoxColumn1.Name = "retailPriceDataGridViewTextBoxColumn1";
            // 
            // vipPrice1DataGridViewTextBoxColumn1
            // 
            this.vipPrice1DataGridViewTextBoxColumn1.DataPropertyName = "VipPrice1";
            this.vipPrice1DataGridViewTextBoxColumn1.HeaderText = "会员价";
            this.vipPrice1DataGridViewTextBoxColumn1.ReadOnly = true;
            this.vipPrice1DataGridViewTextBoxColumn1.Width = 80;
            this.vipPrice1DataGridViewTextBoxColumn1.Name = "vipPrice1DataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Specification";
            this.dataGridViewTextBoxColumn2.HeaderText = "规格";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // unitNameDataGridViewTextBoxColumn1
            // 
            this.unitNameDataGridViewTextBoxColumn1.DataPropertyName = "UnitName";
            this.unitNameDataGridViewTextBoxColumn1.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn1.Width = 80;
            this.unitNameDataGridViewTextBoxColumn1.Name = "unitNameDataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PromDiscPrice";
            this.dataGridViewTextBoxColumn3.HeaderText = "促销价";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // cateNameDataGridViewTextBoxColumn
            // 
            this.cateNameDataGridViewTextBoxColumn.DataPropertyName = "CateName";
            this.cateNameDataGridViewTextBoxColumn.HeaderText = "类别";
            this.cateNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.cateNameDataGridViewTextBoxColumn.Width = 90;
            this.cateNameDataGridViewTextBoxColumn.Name = "cateNameDataGridViewTextBoxColumn";
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "类型";
            this.Type.ReadOnly = true;
            this.Type.Visible = false;
            this.Type.Width = 80;
            this.Type.Name = "Type";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "VendorName";
            this.dataGridViewTextBoxColumn4.HeaderText = "供应商";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 100;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // N
            // 
            this.N.DataPropertyName = "N";
            this.N.HeaderText = "";
            this.N.ReadOnly = true;
            this.N.Visible = false;
            this.N.Width = 20;
            this.N.Name = "N";
            // 
            // BtnOther
            // 
            this.BtnOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnOther.FlatAppearance.BorderSize = 0;
            this.BtnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOther.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.BtnOther.ForeColor = System.Drawing.Color.White;
            this.BtnOther.FunctionName = null;
            this.BtnOther.Location = new System.Drawing.Point(1043, 8);
            this.BtnOther.Size = new System.Drawing.Size(70, 34);
            this.BtnOther.Text = "更多";
            this.BtnOther.UseVisualStyleBackColor = false;
            this.BtnOther.Name = "BtnOther";
            this.BtnOther.TabIndex = 13;
            this.BtnOther.Click += new System.EventHandler(this.BtnOtherClick);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "ID";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 80;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "行号";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 80;
            this.LineNo.Name = "LineNo";
            // 
            // Print
            // 
            this.Print.DataPropertyName = "Print";
            this.Print.HeaderText = "打印";
            this.Print.Text = "打印";
            this.Print.UseColumnTextForButtonValue = true;
            this.Print.ReadOnly = true;
            this.Print.Width = 60;
            this.Print.Name = "Print";
            // 
            // PrintCount2
            // 
            this.PrintCount2.DataPropertyName = "PrintCount";
            this.PrintCount2.HeaderText = "打印数";
            this.PrintCount2.Width = 70;
            this.PrintCount2.Name = "PrintCount2";
            // 
            // SpuCode
            // 
            this.SpuCode.DataPropertyName = "SpuCode";
            this.SpuCode.HeaderText = "款号";
            this.SpuCode.ReadOnly = true;
            this.SpuCode.Width = 80;
            this.SpuCode.Name = "SpuCode";
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品编码";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 80;
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn.Width = 160;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "自编码";
            this.SelfNum.ReadOnly = true;
            this.SelfNum.Width = 80;
            this.SelfNum.Name = "SelfNum";
            // 
            // shortNameDataGridViewTextBoxColumn
            // 
            this.shortNameDataGridViewTextBoxColumn.DataPropertyName = "ShortName";
            this.shortNameDataGridViewTextBoxColumn.HeaderText = "别名";
            this.shortNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.shortNameDataGridViewTextBoxColumn.Visible = false;
            this.shortNameDataGridViewTextBoxColumn.Width = 80;
            this.shortNameDataGridViewTextBoxColumn.Name = "shortNameDataGridViewTextBoxColumn";
            // 
            // CateName
            // 
            this.CateName.DataPropertyName = "CateName";
            this.CateName.HeaderText = "类别";
            this.CateName.ReadOnly = true;
            this.CateName.Width = 80;
            this.CateName.Name = "CateName";
            // 
            // specificationDataGridViewTextBoxColumn
            // 
            this.specificationDataGridViewTextBoxColumn.DataPropertyName = "Specification";
            this.specificationDataGridViewTextBoxColumn.HeaderText = "规格";
            this.specificationDataGridViewTextBoxColumn.ReadOnly = true;
            this.specificationDataGridViewTextBoxColumn.Width = 80;
            this.specificationDataGridViewTextBoxColumn.Name = "specificationDataGridViewTextBoxColumn";
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 80;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "零售价";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn.Width = 80;
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            // 
            // vipPrice1DataGridViewTextBoxColumn
            // 
            this.vipPrice1DataGridViewTextBoxColumn.DataPropertyName = "VipPrice1";
            this.vipPrice1DataGridViewTextBoxColumn.HeaderText = "会员价";
            this.vipPrice1DataGridViewTextBoxColumn.ReadOnly = true;
            this.vipPrice1DataGridViewTextBoxColumn.Width = 80;
            this.vipPrice1DataGridViewTextBoxColumn.Name = "vipPrice1DataGridViewTextBoxColumn";
            // 
            // purchasePriceDataGridViewTextBoxColumn
            // 
            this.purchasePriceDataGridViewTextBoxColumn.DataPropertyName = "PurchasePrice";
            this.purchasePriceDataGridViewTextBoxColumn.HeaderText = "进价";
            this.purchasePriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.purchasePriceDataGridViewTextBoxColumn.Visible = false;
            this.purchasePriceDataGridViewTextBoxColumn.Width = 80;
            this.purchasePriceDataGridViewTextBoxColumn.Name = "purchasePriceDataGridViewTextBoxColumn";
            // 
            // brandIdDataGridViewTextBoxColumn
            // 
            this.brandIdDataGridViewTextBoxColumn.DataPropertyName = "BrandId";
            this.brandIdDataGridViewTextBoxColumn.HeaderText = "品牌";
            this.brandIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.brandIdDataGridViewTextBoxColumn.Visible = false;
            this.brandIdDataGridViewTextBoxColumn.Width = 80;
            this.brandIdDataGridViewTextBoxColumn.Name = "brandIdDataGridViewTextBoxColumn";
            // 
            // isDiscountDataGridViewTextBoxColumn
            // 
            this.isDiscountDataGridViewTextBoxColumn.DataPropertyName = "IsDiscount";
            this.isDiscountDataGridViewTextBoxColumn.HeaderText = "折扣";
            this.isDiscountDataGridViewTextBoxColumn.ReadOnly = true;
            this.isDiscountDataGridViewTextBoxColumn.Visible = false;
            this.isDiscountDataGridViewTextBoxColumn.Width = 80;
            this.isDiscountDataGridViewTextBoxColumn.Name = "isDiscountDataGridViewTextBoxColumn";
            // 
            // itemTypeDataGridViewTextBoxColumn
            // 
            this.itemTypeDataGridViewTextBoxColumn.DataPropertyName = "ItemType";
            this.itemTypeDataGridViewTextBoxColumn.HeaderText = "商品类型";
            this.itemTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemTypeDataGridViewTextBoxColumn.Visible = false;
            this.itemTypeDataGridViewTextBoxColumn.Width = 80;
            this.itemTypeDataGridViewTextBoxColumn.Name = "itemTypeDataGridViewTextBoxColumn";
            // 
            // packFactorDataGridViewTextBoxColumn
            // 
            this.packFactorDataGridViewTextBoxColumn.DataPropertyName = "PackFactor";
            this.packFactorDataGridViewTextBoxColumn.HeaderText = "包装系数";
            this.packFactorDataGridViewTextBoxColumn.ReadOnly = true;
            this.packFactorDataGridViewTextBoxColumn.Visible = false;
            this.packFactorDataGridViewTextBoxColumn.Width = 80;
            this.packFactorDataGridViewTextBoxColumn.Name = "packFactorDataGridViewTextBoxColumn";
            // 
            // isPointDataGridViewTextBoxColumn
            // 
            this.isPointDataGridViewTextBoxColumn.DataPropertyName = "IsPoint";
            this.isPointDataGridViewTextBoxColumn.HeaderText = "积分";
            this.isPointDataGridViewTextBoxColumn.ReadOnly = true;
            this.isPointDataGridViewTextBoxColumn.Visible = false;
            this.isPointDataGridViewTextBoxColumn.Width = 80;
            this.isPointDataGridViewTextBoxColumn.Name = "isPointDataGridViewTextBoxColumn";
            // 
            // pointValueDataGridViewTextBoxColumn
            // 
            this.pointValueDataGridViewTextBoxColumn.DataPropertyName = "PointValue";
            this.pointValueDataGridViewTextBoxColumn.HeaderText = "积分值";
            this.pointValueDataGridViewTextBoxColumn.ReadOnly = true;
            this.pointValueDataGridViewTextBoxColumn.Visible = false;
            this.pointValueDataGridViewTextBoxColumn.Width = 80;
            this.pointValueDataGridViewTextBoxColumn.Name = "pointValueDataGridViewTextBoxColumn";
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            this.Qty.HeaderText = "库存";
            this.Qty.ReadOnly = true;
            this.Qty.Width = 80;
            this.Qty.Name = "Qty";
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "状态";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.Visible = false;
            this.statusDataGridViewTextBoxColumn.Width = 80;
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            // 
            // component
            // 
            this.component.DataPropertyName = "component";
            this.component.HeaderText = "成分";
            this.component.ReadOnly = true;
            this.component.Visible = false;
            this.component.Width = 80;
            this.component.Name = "component";
            // 
            // grade
            // 
            this.grade.DataPropertyName = "grade";
            this.grade.HeaderText = "等级";
            this.grade.ReadOnly = true;
            this.grade.Visible = false;
            this.grade.Width = 80;
            this.grade.Name = "grade";
            // 
            // plusMaterial
            // 
            this.plusMaterial.DataPropertyName = "plusMaterial";
            this.plusMaterial.HeaderText = "辅料";
            this.plusMaterial.ReadOnly = true;
            this.plusMaterial.Visible = false;
            this.plusMaterial.Width = 80;
            this.plusMaterial.Name = "plusMaterial";
            // 
            // VendorName
            // 
            this.VendorName.DataPropertyName = "VendorName";
            this.VendorName.HeaderText = "供应商";
            this.VendorName.ReadOnly = true;
            this.VendorName.Width = 80;
            this.VendorName.Name = "VendorName";
            // 
            // VendorCode
            // 
            this.VendorCode.DataPropertyName = "VendorCode";
            this.VendorCode.HeaderText = "供应商编码";
            this.VendorCode.ReadOnly = true;
            this.VendorCode.Visible = false;
            this.VendorCode.Width = 80;
            this.VendorCode.Name = "VendorCode";
            // 
            // CustProductionDate
            // 
            this.CustProductionDate.DataPropertyName = "CustProductionDate";
            this.CustProductionDate.HeaderText = "生产日期";
            this.CustProductionDate.ReadOnly = true;
            this.CustProductionDate.Width = 80;
            this.CustProductionDate.Name = "CustProductionDate";
            // 
            // ValidityDays
            // 
            this.ValidityDays.DataPropertyName = "ValidityDays";
            this.ValidityDays.HeaderText = "保质期";
            this.ValidityDays.ReadOnly = true;
            this.ValidityDays.Width = 80;
            this.ValidityDays.Name = "ValidityDays";
            // 
            // userDefined1
            // 
            this.userDefined1.DataPropertyName = "userDefined1";
            this.userDefined1.HeaderText = "自定义1";
            this.userDefined1.ReadOnly = true;
            this.userDefined1.Visible = false;
            this.userDefined1.Width = 80;
            this.userDefined1.Name = "userDefined1";
            // 
            // userDefined2
            // 
            this.userDefined2.DataPropertyName = "userDefined2";
            this.userDefined2.HeaderText = "自定义2";
            this.userDefined2.ReadOnly = true;
            this.userDefined2.Visible = false;
            this.userDefined2.Width = 80;
            this.userDefined2.Name = "userDefined2";
            // 
            // userDefined3
            // 
            this.userDefined3.DataPropertyName = "userDefined3";
            this.userDefined3.HeaderText = "自定义3";
            this.userDefined3.ReadOnly = true;
            this.userDefined3.Visible = false;
            this.userDefined3.Width = 80;
            this.userDefined3.Name = "userDefined3";
            // 
            // userDefined4
            // 
            this.userDefined4.DataPropertyName = "userDefined4";
            this.userDefined4.HeaderText = "自定义4";
            this.userDefined4.ReadOnly = true;
            this.userDefined4.Visible = false;
            this.userDefined4.Width = 80;
            this.userDefined4.Name = "userDefined4";
            // 
            // userDefined5
            // 
            this.userDefined5.DataPropertyName = "userDefined5";
            this.userDefined5.HeaderText = "自定义5";
            this.userDefined5.ReadOnly = true;
            this.userDefined5.Visible = false;
            this.userDefined5.Width = 80;
            this.userDefined5.Name = "userDefined5";
            // 
            // UProductionDate
            // 
            this.UProductionDate.DataPropertyName = "UProductionDate";
            this.UProductionDate.HeaderText = "生产日期";
            this.UProductionDate.Text = "生产日期";
            this.UProductionDate.UseColumnTextForButtonValue = true;
            this.UProductionDate.ReadOnly = true;
            this.UProductionDate.Width = 100;
            this.UProductionDate.Name = "UProductionDate";
            // 
            // 无
            // 
            this.无.HeaderText = "";
            this.无.ReadOnly = true;
            this.无.Visible = false;
            this.无.Width = 20;
            this.无.Name = "无";
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.Width = 40;
            this.dgvCheckBox.Name = "dgvCheckBox";
            // 
            // lblItemTotal
            // 
            this.lblItemTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblItemTotal.ForeColor = System.Drawing.Color.Red;
            this.lblItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemTotal.Text = "0";
            this.lblItemTotal.Name = "lblItemTotal";
            this.lblItemTotal.TabIndex = 14;
            // 
            // lblDisplayStock
            // 
            this.lblDisplayStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayStock.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblDisplayStock.ForeColor = System.Drawing.Color.Red;
            this.lblDisplayStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDisplayStock.Visible = false;
            this.lblDisplayStock.Text = "无查看库存权限";
            this.lblDisplayStock.Name = "lblDisplayStock";
            this.lblDisplayStock.TabIndex = 9;
            // 
            // txtText
            // 
            this.txtText.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtText.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtText.Size = new System.Drawing.Size(200, 27);
            this.txtText.Name = "txtText";
            this.txtText.TabIndex = 0;
            // 
            // lnkShuaXin
            // 
            this.lnkShuaXin.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkShuaXin.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lnkShuaXin.Size = new System.Drawing.Size(200, 24);
            this.lnkShuaXin.TabStop = true;
            this.lnkShuaXin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkShuaXin.Text = "刷新";
            this.lnkShuaXin.Name = "lnkShuaXin";
            this.lnkShuaXin.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Text = "快捷打印";
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Controls.Add(this.TableForm);
            this.tabPage3.Name = "tabPage3";
            // 
            // FrmPrintItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmPrintItem";
            this.Text = "标签打印";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmPrintItem_Load);
            this.Shown += new System.EventHandler(this.FrmPrintItem_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrintItem_FormClosed);
            this.tabPage3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.TableLeft.ResumeLayout(false);
            this.panelNoCode.ResumeLayout(false);
            this.panelNoCode.PerformLayout();
            this.tRightTopMeun.ResumeLayout(false);
            this.tRightSecondMeun.ResumeLayout(false);
            this.tRightMenu.ResumeLayout(false);
            this.pleftMenu.ResumeLayout(false);
            this.pleftMenu.PerformLayout();
            this.TableBody.ResumeLayout(false);
            this.TableForm.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatching)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnPrintItemMasterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectItemCP)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
