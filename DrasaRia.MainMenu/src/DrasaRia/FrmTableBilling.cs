/*
 * Opens a table bill for a selected area and table, checks the entered guest count and deposit,
 * and saves a new sales header either to the local database or through the online table API. The
 * constructor fills the read-only area and table fields from the passed TableTransferParam, Load
 * fills the payment combo, and btnSalesman_Click writes the chosen salesperson back into that same
 * TableParam. btnOK_Click then reads TableParam, the text boxes and SelectedCustomer into a
 * TableSalesHMaster. On the local path it can add package item lines mapped to the table before
 * saving and marking the table occupied. The KeyPress handlers limit what can be typed into the
 * numeric boxes.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmTableBilling : BaseForm
    {
        /// <summary>
        /// Takes the table details from the caller, and isLocal picks the path btnOK_Click later
        /// uses to save: true writes to local tables, false calls the online API.
        /// </summary>
        public FrmTableBilling(TableTransferParam tableParam, bool isLocal)
        {
            InitializeComponent();
            // IsLocals must be set before the deposit box is touched, because only the local path
            // turns deposit entry off here.
            IsLocals = isLocal;
            if (IsLocals)
            {
                //服务
                this.txtPreAmt.Enabled = false;
            }
            // TableParam is kept by reference, so salesperson changes made in btnSalesman_Click
            // reach the same object that btnOK_Click later copies into the model.
            this.TableParam = tableParam;
            SelectedCustomer = TableParam.SelectedCustomer;
            this.txtAreaCode.Text = TableParam.AreaCode;
            this.txtAreaName.Text = TableParam.AreaName;
            this.txtTableCode.Text = TableParam.TableCode;
            this.txtTableName.Text = TableParam.TableName;
            // A missing guest count shows as 1, and any other value is converted to a whole number
            // for display, so that the count check in btnOK_Click passes by default.
            this.txtPersonNum.Text = (tableParam.PersonNum == null ? "1" : Convert.ToInt32(tableParam.PersonNum).ToString());

            this.lblTitle.Text = TableParam.Title;
            this.lblTitle.ForeColor = Color.White;
            // The title bar colour comes from GetColor on the base form, and its text is the Title
            // the caller put in TableParam.
            this.lblTitle.BackColor = this.GetColor();

            // Called here so the shortcut state in isEnable is reflected from the start;
            // SetEnableShortcut calls it again after each toggle.
            SetEnablePic();
        }

        /// <summary>
        /// 支付方式list
        /// </summary>
        List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// Holds a payment entry for the form; the combo box, not this property, supplies the
        /// deposit payment code in btnOK_Click.
        /// </summary>
        PaymentMaster CurrentPayment { get; set; }

        #region 属性

        /// <summary>

        /// 选中客户

        /// </summary>

        public DrasaRia.CustManage.Entity.CustMaster SelectedCustomer { get; set; }
        /// <summary>

        /// 桌台信息

        /// </summary>

        public TableTransferParam TableParam { get; set; }
        //是否服务
        public bool IsLocals { get; set; }
        /// <summary>
        /// Starts true and is flipped by SetEnableShortcut each time picEnableClick runs.
        /// </summary>
        bool isEnable = true;

        #endregion
        #region 事件

        /// <summary>
        /// Validates the form, builds one TableSalesHMaster with status "0" and sales type "S", and
        /// saves it on the local or online path chosen by IsLocals. The form's DialogResult is set
        /// to Yes only after a save reports success, and to No when an exception is caught.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only a store whose StoreType is "1" may open a bill; every other type gets the
            // message and nothing is saved.
            if (SysConfig.GetInstance().G_StoreInfo.StoreType != "1")
            {
                txtPersonNum.Focus();
                DrasaRiaMessageBox.ShowMsg("总店,区域店不允许开单.");
                return;
            }

            string AreaCode = this.txtAreaCode.Text.Trim();
            string AreaName = this.txtAreaName.Text.Trim();
            string TableCode = this.txtTableCode.Text.Trim();
            string TableName = this.txtTableName.Text.Trim();
            string PersonNum = this.txtPersonNum.Text.Trim();
            string Remark = this.txtTableRemark.Text.Trim();
            // The deposit is parsed before validation so both the negative check and the zero case
            // below work on the same number.
            decimal preAmt = DataParse.GetDecimal(txtPreAmt.Text.Trim());
            // SelectedValue is the PayCode key bound in PaymentList, not the display name.
            string preAmtPayName = this.cmbJiZhang.SelectedValue.ToString();
            // Area and table fields are disabled in the designer and filled from TableParam, so
            // these checks only fail when the caller passed empty values.
            if (string.IsNullOrEmpty(AreaCode))
            {
                DrasaRiaMessageBox.ShowMsg("区域编号不能为空!");
                this.txtAreaCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(AreaName))
            {
                DrasaRiaMessageBox.ShowMsg("区域名称不能为空!");
                this.txtAreaName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(TableCode))
            {
                DrasaRiaMessageBox.ShowMsg("桌台编号不能为空!");
                this.txtTableCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(TableName))
            {
                DrasaRiaMessageBox.ShowMsg("桌台名称不能为空!");
                this.txtTableName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(PersonNum))
            {
                DrasaRiaMessageBox.ShowMsg("人数不能为空!");
                this.txtPersonNum.Focus();
                return;
            }
            else if (DataParse.GetInt(PersonNum)<=0)
            {
                DrasaRiaMessageBox.ShowMsg("人数必须大于0并且是整数!");
                this.txtPersonNum.Focus();
                return;
            }
            if (preAmt < 0)
            {
                DrasaRiaMessageBox.ShowMsg("押金不能小于0!");
                this.txtPreAmt.Focus();
                return;
            }
            // With no deposit the payment code is cleared, so a zero deposit is never saved with a
            // payment method attached.
            if (preAmt == 0)
            {
                preAmtPayName = String.Empty;
            }
           

            try
            {
                TableSalesHMaster model = new TableSalesHMaster();
                // A new GUID-based id becomes the sales id; detail lines and the table status
                // update below all point back to it.
                model.id = Utils.GuidToStringID();
                model.storeCode = StoreId;
                // The sales number combines a fixed prefix, the store system code and the current
                // time, as built in GetSalesNo.
                model.salesNo = GetSalesNo(SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                model.storeId = StoreId;
                model.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                model.createdBy = StaffId;
                model.createdTime = SysConfig.CurrentDateTimeString;
                model.remark = Remark;
                model.handoverId = SysConfig.GetInstance().HandoverHId;
                model.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                model.areaId = TableParam.AreaId;
                model.areaCode = TableParam.AreaCode;
                model.areaName = TableParam.AreaName;
                model.tableId = TableParam.TableId;
                model.tableCode = TableParam.TableCode;
                model.tableName = TableParam.TableName;
                model.preAmt = preAmt;
                model.preAmtPayName = preAmtPayName;
                model.status = "0";
                // Customer fields stay unset when no customer came with TableParam.
                if (SelectedCustomer != null)
                {
                    model.birthDay = SelectedCustomer.birthDay;
                    model.custGradeId = SelectedCustomer.gradeId;
                    model.custGradeCode = SelectedCustomer.gradeId;
                    model.custName = SelectedCustomer.custName;
                    model.custPhone = SelectedCustomer.custMobile;
                    model.custId = SelectedCustomer.id;
                    model.custCode = SelectedCustomer.custCode;
                    model.custAddr = SelectedCustomer.addr;
                }


                // Quantity and amount totals start at zero; only the local package branch below
                // replaces them with totals from generated lines.
                model.posId = POSId;
                model.salesDate = Utils.CurrentDateToString;
                model.salesType = "S";
                model.salesQty = 0;//本台销售数量
                model.retailAmt = 0;
                model.salesAmt = 0;                         //本台销售金额
                model.payAmt = 0;
                // The guest count is read as a decimal here because it multiplies item quantities
                // for per-head package lines.
                model.personNum = DataParse.GetDecimal(txtPersonNum.Text);
                // These salesperson values are those set by btnSalesman_Click, or whatever the
                // caller already put in TableParam.
                model.salesmanId1 = TableParam.salesmanId1;
                model.salesmanCode1 = TableParam.salesmanCode1;
                model.salesmanName1 = TableParam.salesmanName1;
                model.salesDeductRate = TableParam.SalesDeductRate;

                model.cashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                model.cashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                model.cashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;

                // The local path saves into the local pre-sales tables and updates the table
                // status itself; the else branch leaves both to the online API.
                if (IsLocals)
                {
                    //判断餐厅套餐 点为空 进来的开台为快餐开台新增套餐组件
                    if (SysConfig.GetInstance().lstTableItem != null
                    && SysConfig.GetInstance().lstTableItem.Count > 0
                    && !string.IsNullOrEmpty(model.tableId))
                    {
                        //找到餐厅套餐桌台组合映射
                        List<TableItem> lstTabelItem = SysConfig.GetInstance().lstTableItem.Where(p => p.tableId == model.tableId).ToList();
                        // Package lines are only built when the table has mapped items and the
                        // cached item list is loaded; otherwise the bill is saved with no lines
                        // and zero totals.
                        if (lstTabelItem != null && lstTabelItem.Count > 0
                            && SysConfig.GetInstance().XxMainItemList != null
                            && SysConfig.GetInstance().XxMainItemList.Count > 0)
                        {
                            decimal totalSalesQty = 0;
                            decimal totalSalesAmt = 0;
                            decimal totalRetailAmt = 0;
                            decimal totalCostAmt = 0;
                            // The detail list is created on demand so the Add calls below always
                            // have a list to append to.
                            if (model.posPreSalesdetailList == null)
                            {
                                model.posPreSalesdetailList = new List<TableSalesDetailMaster>();
                            }
                            for (int i = 0; i < lstTabelItem.Count; i++)
                            {

                                var curTableItem = lstTabelItem[i];
                                // Each mapped item is looked up by id in the cached item list; a
                                // mapping with no matching item is skipped and adds no line.
                                var lstMainItem = SysConfig.GetInstance().XxMainItemList.Where(p => p.Id == curTableItem.itemId).ToList();
                                if (lstMainItem != null && lstMainItem.Count > 0)
                                {
                                    ItemMaster mainItem = lstMainItem[0];
                                    TableSalesDetailMaster itemDetail = new TableSalesDetailMaster();
                                    itemDetail.id = Utils.GuidToStringID();
                                    itemDetail.storeId = model.storeId;
                                    itemDetail.storeCode = model.storeCode;
                                    itemDetail.itemCode = mainItem.ItemCode;
                                    itemDetail.itemName = mainItem.ItemName;
                                    itemDetail.itemId = mainItem.Id;
                                    // The sales date is the first ten characters of the current
                                    // date-time string, while createdTime keeps the full string.
                                    itemDetail.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                                    itemDetail.createdBy = model.createdBy;
                                    itemDetail.createdTime = model.createdTime;
                                    itemDetail.salesNo = model.salesNo;
                                    itemDetail.salesId = model.id;
                                    itemDetail.itemType = mainItem.ItemType;//商品类型
                                    itemDetail.handoverId = model.handoverId;
                                    itemDetail.salesType = model.salesType;
                                    itemDetail.storeName = model.storeName;
                                    itemDetail.isStock = mainItem.IsStock;
                                    itemDetail.orgItemName = mainItem.ItemName;
                                    // One custom price fills the retail, original retail and sales
                                    // price fields, so the line starts with no markdown from its
                                    // list price.
                                    var price = CommonSales.GetPriceCustom(mainItem);
                                    itemDetail.retailPrice = price;
                                    itemDetail.orgRetailPrice = price;
                                    itemDetail.salesPrice = price;
                                    itemDetail.shopSalesPrice = price;
                                    itemDetail.costPrice = mainItem.PurchasePrice;
                                    // Each VIP price falls back to the retail price when the
                                    // item's own level is zero; for example VipPrice2 = 0 and
                                    // RetailPrice = 18 gives vipprice2 = 18.
                                    itemDetail.vipprice = (mainItem.VipPrice1 == 0 ? mainItem.RetailPrice : mainItem.VipPrice1);
                                    itemDetail.vipprice2 = (mainItem.VipPrice2 == 0 ? mainItem.RetailPrice : mainItem.VipPrice2);
                                    itemDetail.vipprice3 = (mainItem.VipPrice3 == 0 ? mainItem.RetailPrice : mainItem.VipPrice3);
                                    itemDetail.vipprice4 = (mainItem.VipPrice4 == 0 ? mainItem.RetailPrice : mainItem.VipPrice4);
                                    itemDetail.vipprice5 = (mainItem.VipPrice5 == 0 ? mainItem.RetailPrice : mainItem.VipPrice5);
                                    // A missing gross weight counts as zero and is rounded to the
                                    // configured quantity decimals.
                                    itemDetail.grossWeight = Math.Round(mainItem.grossWeight ?? 0, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber); //商品毛重

                                    itemDetail.categoryCode = mainItem.CateCode;//品类
                                    itemDetail.measureFlag = mainItem.MeasureFlag;//计量方式
                                    itemDetail.brandId = mainItem.BrandId;         //品牌
                                    itemDetail.categoryId = mainItem.CategoryId;
                                    itemDetail.categoryCode = mainItem.CateCode;

                                    itemDetail.picPath = mainItem.ImageName;   //图片


                                    itemDetail.unPrice = mainItem.UnPrice;
                                    itemDetail.unQuantity = mainItem.UnQuantity;
                                    itemDetail.isLabelPrint = mainItem.IsLabelPrint;
                                    itemDetail.isEnjoyVIPPrice = mainItem.IsEnjoyVIPPrice;
                                    itemDetail.PYCode = mainItem.PYCode;
                                    itemDetail.deductType = mainItem.DeductType;
                                    itemDetail.deductValue = mainItem.DeductValue;
                                    itemDetail.IsPoint = mainItem.IsPoint;
                                    itemDetail.PointValue = mainItem.PointValue;
                                    itemDetail.isSys = mainItem.IsSys;//是否系统自动生成
                                    itemDetail.categoryName = mainItem.CateName;
                                    itemDetail.brandName = mainItem.BrandName;
                                    itemDetail.vendorId = mainItem.VendorId;
                                    itemDetail.vendorName = mainItem.VendorName;
                                    itemDetail.specificateion = mainItem.Specification;
                                    itemDetail.define1 = mainItem.Color;
                                    itemDetail.selfNum = mainItem.SelfNum;
                                    itemDetail.sourceGoodsId = mainItem.SourceGoodsId;
                                    itemDetail.isInventory = mainItem.IsInventory;
                                    // Counter fields are copied only for items that carry a
                                    // shoppeId; other lines leave them unset.
                                    if (!string.IsNullOrEmpty(mainItem.shoppeId))
                                    {
                                        itemDetail.shoppeId = mainItem.shoppeId;
                                        itemDetail.shoppeNo = mainItem.shoppeNo;
                                        itemDetail.shoppeName = mainItem.shoppeName;
                                        itemDetail.lyRate = mainItem.lyRate;
                                    }
                                    // Five item attributes are joined by commas in a fixed order,
                                    // so empty attributes still keep their slots, for example
                                    // ",,,,".
                                    itemDetail.printRemark1 = string.Format("{0},{1},{2},{3},{4}", mainItem.ProductionDate, mainItem.InternalCode, mainItem.PlaceOrigin, mainItem.ValidityDays, mainItem.SpuCode);
                                    itemDetail.roundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
                                    itemDetail.spuCode = mainItem.SpuCode;
                                    itemDetail.isUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;

                                    mainItem.WholePrice1 = mainItem.RetailPrice;
                                    mainItem.WholePrice2 = mainItem.RetailPrice;
                                    mainItem.WholePrice3 = mainItem.RetailPrice;
                                    mainItem.WholePrice4 = mainItem.RetailPrice;
                                    itemDetail.wholePrice5 = mainItem.RetailPrice;
                                    itemDetail.unitName = mainItem.UnitName;
                                    itemDetail.sellingPrice = mainItem.Price;
                                    itemDetail.orgSalesPrice = mainItem.Price;
                                    itemDetail.shopSalesPrice = mainItem.Price;
                                    // Every discount field starts at zero because a line made when
                                    // the table opens has had no discount applied yet.
                                    itemDetail.singleTTLDiscAmt = 0.00m;
                                    itemDetail.singleDiscPrice = 0.00m;
                                    itemDetail.singleDiscAmt = 0.00m;
                                    itemDetail.discountAmt = 0.00m;
                                    itemDetail.discountAmount = 0.00m;
                                    itemDetail.vIPDiscAmt = 0.00m;
                                    itemDetail.singleDiscAmt = 0.00m;
                                    itemDetail.groupDiscountAmt = 0.00m;
                                    itemDetail.tdDiscountAmt = 0.00m;
                                    itemDetail.tTLDiscAmt = 0.00m;
                                    itemDetail.fullOrderTTLDiscAmt = 0.00m;

                                    // Kitchen and label print settings are only copied, and the
                                    // line only marked new, when the BaseXdKitPrint setting is
                                    // "1".
                                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
                                    {
                                        itemDetail.printKitSeting = mainItem.printKitSeting;
                                        itemDetail.printLabSeting = mainItem.printLabSeting;
                                        itemDetail.IsNewItem=true;
                                    }
                                    // Line numbers follow the mapping index, so a skipped mapping
                                    // leaves a gap; for example, if the second of three is
                                    // skipped, the lines are numbered 1 and 3.
                                    itemDetail.lineNo = i + 1;
                                    // Per-head items multiply the mapped quantity by the guest
                                    // count; for example itemQty 2 and 3 guests give 6, formatted
                                    // with QtyNumber decimals and parsed back, so with QtyNumber 2
                                    // it passes through "6.00".
                                    if (curTableItem.isCapita == 1)//按人头数
                                    {
                                        itemDetail.salesQty = DataParse.GetDecimal(DataParse.GetDecimal(curTableItem.itemQty * model.personNum).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    }
                                    else
                                    {
                                        itemDetail.salesQty = DataParse.GetDecimal(DataParse.GetDecimal(curTableItem.itemQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    }
                                    // The line amount is quantity times sales price rounded to two
                                    // places; for example 6 × 12.5 gives 75.00.
                                    itemDetail.salesAmt = decimal.Round(DataParse.GetDecimal(itemDetail.salesQty * itemDetail.salesPrice), 2);
                                    // Lines get the bill's salesperson and deduct rate only when a
                                    // salesperson id was chosen.
                                    if (model != null && !string.IsNullOrEmpty(model.salesmanId1))
                                    {
                                        itemDetail.salespersonId = model.salesmanId1;
                                        itemDetail.salespersonCode = model.salesmanCode1;
                                        itemDetail.salespersonName = model.salesmanName1;
                                        itemDetail.salesDeductRate = model.salesDeductRate;
                                    }

                                    totalSalesQty += DataParse.GetDecimal(itemDetail.salesQty);
                                    totalSalesAmt += DataParse.GetDecimal(itemDetail.salesAmt);
                                    // Retail and cost totals come from the item's own SalesQty
                                    // times its retail and purchase prices, each product rounded
                                    // to two places before it is added.
                                    totalRetailAmt += decimal.Round(DataParse.GetDecimal(mainItem.SalesQty * mainItem.RetailPrice), 2);
                                    totalCostAmt += decimal.Round(DataParse.GetDecimal(mainItem.SalesQty * mainItem.PurchasePrice), 2);


                                    model.posPreSalesdetailList.Add(itemDetail);
                                }
                            }

                            // The header totals are replaced only inside this branch, and payAmt
                            // is set equal to the summed line amounts.
                            model.salesQty = totalSalesQty;
                            model.retailAmt = totalRetailAmt;
                            model.salesAmt = totalSalesAmt;//本台销售金额
                            model.payAmt = totalSalesAmt;
                            model.costAmt = totalCostAmt;
                        }

                    }

                    // The header is converted to the local pre-sales row type, and its insert
                    // command is the first in the batch.
                    var preSalesHMaster = PreSalesHBLL.GetInstance().ConvertDataToTabel(model);
                    List<DBSQLCommand> listCmd = new List<DBSQLCommand>();
                    listCmd.Add(PreSalesHBLL.GetInstance().Add(preSalesHMaster));
                    // Status 1 marks the table occupied; it becomes 2 below only when at least one
                    // converted detail row exists.
                    int tableState = 1;//桌台占用
                    //2：服务占用
                    var lstPreSalesDetail = new List<PreSalesDetailMaster>();
                    if (model.posPreSalesdetailList != null && model.posPreSalesdetailList.Count > 0)
                    {
                        lstPreSalesDetail = PreSalesDetailBLL.GetInstance().ConvertDataToTabel(model);
                        if (lstPreSalesDetail != null && lstPreSalesDetail.Count > 0)
                        {
                            tableState = 2;
                            foreach (PreSalesDetailMaster item in lstPreSalesDetail)
                            {
                                // Each detail row is written with a Replace command so it goes
                                // into the same transaction as the header.
                                listCmd.Add(PreSalesDetailBLL.GetInstance().Replace(item));
                            }
                        }
                    }
                    string defaultSalesConnectId;
                    // Fetches the default sales connection id through an out parameter.
                    Utils.GetDefaultSalesConnect(out defaultSalesConnectId);
                    //判断插入是开单主表 还是从表
                    if (SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd))
                    {
                        listCmd = new List<DBSQLCommand>();
                        // The second batch sets the table's status, deposit, payment code, guest
                        // count, sales id and POS id, and runs as its own transaction, so a
                        // failure here does not undo the header and lines already committed.
                        var tableCmd = StoreTabelBLL.GetInstance().UpdateTabelStates(TableParam.TableId,
                                                                                tableState,
                                                                                DataParse.GetDecimal(model.preAmt),
                                                                                model.preAmtPayName,
                                                                                DataParse.GetInt(model.personNum),
                                                                                model.id,
                                                                                SysConfig.POSId
                                                                                );
                        // The table update and the price-tier sync are added to one list so they
                        // commit or fail together.
                        listCmd.Add(tableCmd);
                        //同步商品档次表中的销售单id
                        var updateTablePriceCmd = TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(TableParam.TableId,
                            tableState,
                            model.id,
                            DataParse.GetInt(model.personNum));
                        listCmd.Add(updateTablePriceCmd);
                        if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd))
                        {
                            DrasaRiaMessageBox.ShowMsg("新增开单成功");
                            // Setting DialogResult tells the caller the bill was opened; a form
                            // shown with ShowDialog closes when it is set.
                            this.DialogResult = DialogResult.Yes;
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("新增开单失败");
                            return;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("新增开单失败");
                        return;
                    }
                }
                else//去线上新增
                {
                    // The result starts as an empty object so the checks below still have
                    // something to read if the delegate never assigns it.
                    ResultModel<TableReturnData> result = new ResultModel<TableReturnData>();
                    FrmWaiting fw = new FrmWaiting(delegate
                    {
                        // The API call runs inside FrmWaiting with the wait message shown; this
                        // method continues only after the dialog closes.
                        result = DrasaRia.API.APITableRuleBLL.PosBillingAdd(model);
                    }, 30, "正在新增开单信息,请稍后...", false, true);
                    fw.StartPosition = FormStartPosition.CenterScreen;
                    fw.ShowDialog(this);
                    // A non-empty Message from the waiting form counts as a failure: it is logged,
                    // shown, and the method returns with no DialogResult set.
                    if (!string.IsNullOrEmpty(fw.Message))
                    {
                        Log.SaveLogByBusiness(fw.Message);
                        DrasaRiaMessageBox.ShowMsg(fw.Message, "提示");
                        return;
                    }
                    if (!result.IsSuccess || result == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("新增开单失败");
                        return;
                    }
                    if (result.IsSuccess)
                    {
                        // The API reports success with code "0"; any other code has its msg logged
                        // and shown, and the form stays open.
                        if (result.Data.code.Equals("0"))
                        {

                            DrasaRiaMessageBox.ShowMsg("新增开单成功");
                            this.DialogResult = DialogResult.Yes;
                        }
                        else
                        {
                            Log.SaveLogByBusiness(result.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(result.Data.msg);
                            return;
                        }

                    }

                }



            }
            catch (Exception ex)
            {
                // Any exception on either save path is logged with a fixed prefix and closes the
                // dialog with No, so the caller can tell it apart from a cancel.
                Log.SaveLogByError("生活服务行业开台:" + ex.Message);
                this.DialogResult = DialogResult.No;
                return;
            }

            // Reached only after a success path, because every failure branch above returns first.
            this.DialogResult = DialogResult.Yes;
        }
        private void FrmZhongbao_Load(object sender, EventArgs e)
        {
            // Each button gets its background image only when the file path resolves to a
            // non-empty string; otherwise the designer colours stay.
            String backimg = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(backimg))
            {
                btnCancel.ForeColor = Color.White;
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(backimg);
                btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }

            backimg = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(backimg))
            {
                btnOK.ForeColor = Color.White;
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(backimg);
                btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            #region 加载支付方式

            // Payments are loaded on Load, so cmbJiZhang has its items and a selected value before
            // btnOK_Click can read SelectedValue.
            PaymentList();

            #endregion
        }

        /// <summary>
        /// 加载支付方式
        /// </summary>
        private void PaymentList()
        {
             // The list from GetLiveServerDisabledList is kept in lstPayment and also bound to the
             // combo box.
             lstPayment = PaymentBLL.GetInstance().GetLiveServerDisabledList();
            var disp = new List<DictionaryEntry>();
            foreach (var item in lstPayment)
            {
                // Each entry pairs PayCode as key with PayName as value, so the combo shows the
                // name and returns the code.
                disp.Add(new DictionaryEntry(item.PayCode, item.PayName));
            }

            this.cmbJiZhang.DataSource = disp;
            this.cmbJiZhang.DisplayMember = "value";
            this.cmbJiZhang.ValueMember = "key";
        }

        /// <summary>
        /// Closes without setting DialogResult, so the caller never sees Yes from a cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The form has no system border, so a 1-pixel grey line is drawn on all four sides of the
        /// client area on each paint; any drawing error is ignored.
        /// </summary>
        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics,
                    this.ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1, ButtonBorderStyle.Solid);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 编号只允许输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space is turned into '\0', so it never enters the box.
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            // A minus sign is let through only as the first character, so negative numbers can be
            // started.
            if (e.KeyChar == '-' && ((Control)sender).Text.Length == 0) return;
            if (e.KeyChar > ' ')
            {
                // A printable key is kept only if the current text with that key added at the end
                // still parses as a double; for example "12" plus "a" fails and is dropped, while
                // "12" plus "5" gives 12.5-free "125" and is kept.
                try { double.Parse(((Control)sender).Text + e.KeyChar); }
                catch { e.KeyChar = '\0'; }
            }

        }

        /// <summary>
        /// 以输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAreaAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter anywhere that raises this KeyDown acts like pressing OK, running the same
            // validation and save.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnOK.PerformClick();
            }
        }

        private void SetEnablePic()
        {
        }

        /// <summary>
        /// 设置是否启用快捷方格
        /// </summary>
        private void SetEnableShortcut()
        {
            // Flips isEnable and then redraws through SetEnablePic, so each call alternates the
            // state.
            isEnable = !isEnable;
            SetEnablePic();
        }
        /// <summary>
        /// Each click toggles the shortcut state once through SetEnableShortcut.
        /// </summary>
        private void picEnableClick(object sender, EventArgs e)
        {
            SetEnableShortcut();
        }
        /// <summary>
        /// 保证为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPersonNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits pass; of all other keys only backspace (8) and '.' (46) are let through, so
            // other control keys such as paste shortcuts are blocked too. The designer caps this
            // box at two characters.
            if ((e.KeyChar < 48 || e.KeyChar > 57))//小数点的处理。
            {
                if (e.KeyChar != 8 && e.KeyChar != 46)  //这是允许输入退格键和小数点
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == 46)
            {
                // A '.' is refused while the box is empty.
                if (txtPersonNum.Text.Length <= 0)
                {
                    e.Handled = true;    //小数点不能在第一位
                    return;
                }
                float f;
                float oldf;
                bool b = false;
                // A '.' is refused when the current text parses but the text with the dot does
                // not; for example "1.5" plus "." gives "1.5." and is blocked, while "3" plus "."
                // gives "3." and is allowed.
                b = float.TryParse(txtPersonNum.Text, out oldf);
                if (!float.TryParse(txtPersonNum.Text + e.KeyChar.ToString(), out f))
                {
                    if (b == true)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 保证为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTableLineNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as txtAreaCode_KeyPress: spaces dropped, a leading minus allowed, and any
            // other printable key kept only if the result still parses as a double.
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar == '-' && ((Control)sender).Text.Length == 0) return;
            if (e.KeyChar > ' ')
            {
                try { double.Parse(((Control)sender).Text + e.KeyChar); }
                catch { e.KeyChar = '\0'; }
            }
        }

        /// <summary>
        /// 保证为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPeaAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters (31 or below) and digits always pass this first check; of all
            // other printable keys only '.' passes, and only when the text has no '.' yet.
            if ((e.KeyChar < 48 || e.KeyChar > 57))//小数点的处理。
            {
                if (e.KeyChar > 31)  //这是允许输入退格键和小数点
                {
                    if(e.KeyChar == '.')
                    {
                        if (((TextBox)sender).Text.Trim().IndexOf('.') > -1)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                    
                }
               
            }
            // Control keys such as backspace are always allowed, even when the decimal limit below
            // has been reached.
            if (e.KeyChar <= 31)
            {
                e.Handled = false;
            }
            else
            {
                // Once the text has a '.', any printable key is blocked when four or more
                // characters already follow it; for example "1.234" still accepts a key, "1.2345"
                // does not. The check looks at the whole text, not at the caret position.
                if (((TextBox)sender).Text.Trim().IndexOf('.') > -1)
                {
                    String[] pricearr = ((TextBox)sender).Text.Trim().Split('.');
                    if (pricearr.Length > 1)
                    {
                        //分割后价格小数点后的字符长度>3是超过小数点后3位
                        if (((TextBox)sender).Text.Trim().Substring(((TextBox)sender).Text.Trim().IndexOf('.') + 1).Length >= 4)
                        {
                            e.Handled = true;
                        }

                    }
                }

            }
        }
        #endregion

        private void btnSalesman_Click(object sender, EventArgs e)
        {
            // The selector is disposed by the using block, so its return values are read before
            // the block ends.
            using (FrmSelectSalesman f = new FrmSelectSalesman())
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {

                    #region tableTranser中将导购员贴到桌台 

                    // The chosen code, id, name and deduct rate are stored in TableParam, and
                    // btnOK_Click copies them into the bill.
                    TableParam.salesmanCode1 = f.ReturnStaffCode;
                    TableParam.salesmanId1 = f.ReturnStaffId;
                    TableParam.salesmanName1 = f.ReturnStaffName;
                    TableParam.SalesDeductRate = f.ReturnSalesDeductRate;

                    #endregion

                    // The text box changes only when both code and name came back non-empty;
                    // otherwise the earlier text stays even though TableParam was overwritten.
                    if (!string.IsNullOrEmpty(TableParam.salesmanCode1) && !string.IsNullOrEmpty(TableParam.salesmanName1))
                    {
                        txtSalesman.Text = TableParam.salesmanName1;
                    }
                }
            }
        }
        /// <summary>
        /// 保证为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPreAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as txtPersonNum_KeyPress: digits, backspace and '.' only, with no limit
            // here on the number of decimals.
            if ((e.KeyChar < 48 || e.KeyChar > 57))//小数点的处理。
            {
                if (e.KeyChar != 8 && e.KeyChar != 46)  //这是允许输入退格键和小数点
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == 46)
            {
                // A '.' is refused while the deposit box is empty.
                if (txtPreAmt.Text.Length <= 0)
                {
                    e.Handled = true;    //小数点不能在第一位
                    return;
                }
                float f;
                float oldf;
                bool b = false;
                // A '.' is refused when the current text parses but the text with the dot does
                // not, so a second '.' after "12.5" is blocked.
                b = float.TryParse(txtPreAmt.Text, out oldf);
                if (!float.TryParse(txtPreAmt.Text + e.KeyChar.ToString(), out f))
                {
                    if (b == true)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        private string GetSalesNo(string StoreSysCOde)
        {
            // The number is "ZT", the store system code, then twelve time digits, two each for
            // year, month, day, hour, minute and second; the "hh" specifier gives a 12-hour hour.
            return "ZT" + StoreSysCOde + DateTime.Now.ToString("yyMMddhhmmss");
        }
    }
}
