/*
 * Works out member and wholesale prices for the sales lines of a table, and handles the table-edit
 * form's customer, keyboard and clock-marking actions. Table opening calls GetPriceByConditionAPI.
 * It picks lines by flags and item type and writes the chosen price through SetVipPriceAPI.
 * GetVipPriceAPI and GetWholePriceAPI choose a price from the customer's discountType or
 * wholePriceType, and GetCustPriceAPI can then undo that choice for a customer whose recharge
 * total is zero or below. The customer select and clear handlers reprice both grids and set
 * actionType to "2" before running the OK button. They then rebuild the totals shown by
 * ShowTTLSales. The clock buttons write timestamps into Define2 or Define3 of the line last
 * clicked in the item grid.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
	public partial class FrmTableDetailEdit : BaseForm
	{
        //桌台开台,如果是VIP则更新商品会员价和会员折扣
        public static void GetPriceByConditionAPI(CustMaster objCust, List<TableSalesDetailMaster> LstSales)
        {
            int fullPercent = 100;
            // Only lines flagged enjoyVIPPrice and not freeGoods are ever touched. When none
            // qualify, the method returns before reading the customer or the sales mode.
            List<TableSalesDetailMaster> list = LstSales.FindAll((TableSalesDetailMaster p) => p.enjoyVIPPrice && !p.freeGoods);
            if (list == null || list.Count == 0)
            {
                return;
            }
            if (objCust != null)
            {
                //零售模式
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售模式)
                {
                    //会员价销售
                    if (objCust.discountType != "0")
                    {
                        if (objCust.discountType != "2")
                        {
                            // Every discountType except "0" and "2" prices through GetVipPriceAPI.
                            // Lines with an "S" item type join only when define5 is "0", and any
                            // line already carrying a manual discount, discount amount, single
                            // discount price or isUseUnPrice is skipped. Electronic-bar lines are
                            // repriced only while SysConfig.ElecIsDiscount is on.
                            list.FindAll((TableSalesDetailMaster p) => (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")) && (!p.isDiscount && !p.isDiscountAmount && p.singleDiscPrice == 0m && !p.freeGoods && !p.isUseUnPrice)).ForEach(delegate (TableSalesDetailMaster p)
                            {
                                if ((p.elecBar && SysConfig.ElecIsDiscount) || !p.elecBar)
                                {
                                    decimal nVipPrice = FrmTableDetailEdit.GetVipPriceAPI(objCust, p);
                                    FrmTableDetailEdit.SetVipPriceAPI(p, nVipPrice, objCust);
                                }
                            });
                        }
                        // Rate pricing needs discountRate in the range (0, 100]. A rate outside
                        // that range leaves the lines at their current prices.
                        if (objCust.discountType == "2" && objCust.discountRate > 0m && objCust.discountRate <= fullPercent)
                        {
                            list.FindAll((TableSalesDetailMaster p) => (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")) && (!p.isDiscount && !p.isDiscountAmount && p.singleDiscPrice == 0m && !p.freeGoods && !p.isUseUnPrice)).ForEach(delegate (TableSalesDetailMaster p)
                            {
                                int percentBase = 100;
                                if ((p.elecBar && SysConfig.ElecIsDiscount) || !p.elecBar)
                                {
                                    // Rate is a percentage of retailPrice, for example 50 × 80 /
                                    // 100 = 40. The result still passes through GetCustPriceAPI,
                                    // so a customer with no recharge balance can fall back to
                                    // retail.
                                    decimal nPrice = ConvertData.GetDecimalValue(p.retailPrice * objCust.discountRate / percentBase);
                                    nPrice = FrmTableDetailEdit.GetCustPriceAPI(objCust, p, nPrice, SalesStatusEnum.零售模式);
                                    FrmTableDetailEdit.SetVipPriceAPI(p, nPrice, objCust);
                                }
                            });
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(objCust.wholePriceType))
                    {
                        // This default is written onto the customer object itself, so it stays set
                        // after the call.
                        objCust.wholePriceType = "1";
                    }
                    // Wholesale mode ignores the isDiscount and isDiscountAmount flags that retail
                    // mode checks. It overwrites retailPrice as well, so the retail price no
                    // longer matches the item's own retail figure.
                    list.FindAll((TableSalesDetailMaster p) => (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")) && p.singleDiscPrice == 0m && !p.freeGoods && !p.isUseUnPrice).ForEach(delegate (TableSalesDetailMaster p)
                    {
                        if ((p.elecBar && SysConfig.ElecIsDiscount) || !p.elecBar)
                        {
                            decimal wholePrice = GetWholePriceAPI(objCust, p);
                            p.retailPrice = wholePrice;
                            p.orgSalesPrice = wholePrice;
                            p.shopSalesPrice = wholePrice;
                            p.salesPrice = wholePrice;
                            p.sellingPrice = wholePrice;
                        }
                    });
                }
            }
            else
            {
                list.FindAll((TableSalesDetailMaster p) => p.itemType != "S" || (p.itemType == "S" && p.define5 == "0")).ForEach(delegate (TableSalesDetailMaster p)
                {
                    // With no customer, each qualifying line is returned to its retail price and
                    // its member discount is cleared.
                    p.vIPDiscAmt = 0m;
                    p.orgSalesPrice = (p.shopSalesPrice = (p.sellingPrice = (p.salesPrice = p.retailPrice)));
                    p.isVIPDiscount = false;
                });
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.批发模式)
                {
                    // In wholesale mode, lines with no single discount price then move to
                    // wholePrice1. A null wholePrice1 gives 0.
                    list.FindAll((TableSalesDetailMaster p) => p.singleDiscPrice == 0m && (p.itemType != "S" || (p.itemType == "S" && p.define5 == "0"))).ForEach(delegate (TableSalesDetailMaster p)
                    {
                        p.retailPrice = (p.salesPrice = (p.sellingPrice = (p.shopSalesPrice = (p.orgSalesPrice = p.wholePrice1.GetValueOrDefault()))));
                    });
                }
            }
        }

        /// <summary>
        /// Writes one price into all four selling-price fields. retailPrice is kept as the
        /// reference used to measure the discount.
        /// </summary>
        public static void SetVipPriceAPI(TableSalesDetailMaster p, decimal nVipPrice, CustMaster cust)
        {
            p.orgSalesPrice = new decimal?(nVipPrice);
            p.salesPrice = new decimal?(nVipPrice);
            p.sellingPrice = new decimal?(nVipPrice);
            p.shopSalesPrice = new decimal?(nVipPrice);
            if (cust != null)
            {
                p.isVIPDiscount = (p.retailPrice != nVipPrice);
                // The discount is retail minus VIP price, for example 50 − 45 = 5. It goes
                // negative when the chosen price is above retail.
                p.vIPDiscAmt = p.retailPrice - nVipPrice;
            }
            else
            {
                p.isVIPDiscount = false;
                // A decimal zero with scale 2, i.e. 0.00.
                p.vIPDiscAmt = new decimal(0, 0, 0, false, 2);
            }
        }

        /// <summary>
        /// Each discountType picks one price source, and codes outside "0"–"6" leave the price at
        /// 0. The result always passes through GetCustPriceAPI with retail mode, so the balance
        /// rule can swap it back to retail.
        /// </summary>
        public static decimal GetVipPriceAPI(CustMaster cust, TableSalesDetailMaster p)
        {
            int fullPercent = 100;
            decimal vipPrice = 0m;
            if (cust.discountType == "0")
            {
                vipPrice = DataParse.GetDecimal(p.retailPrice, new int[0]);
            }
            if (cust.discountType == "1")
            {
                vipPrice = DataParse.GetDecimal(p.vipprice, new int[0]);
            }
            if (cust.discountType == "2")
            {
                // Lifted nullable arithmetic: if either retailPrice or discountRate is null, the
                // product and the quotient stay null. Unlike the table-opening path, this path
                // does no 0–100 range check.
                decimal? ratedAmount = p.retailPrice * cust.discountRate;
                decimal? vipPriceByRate;
                if (ratedAmount == null)
                {
                    vipPriceByRate = null;
                }
                else
                {
                    decimal? percentBase = fullPercent;
                    vipPriceByRate = (ratedAmount / percentBase);
                }
                vipPrice = ConvertData.GetDecimalValue(vipPriceByRate);
            }
            if (cust.discountType == "3")
            {
                // Types "3" to "6" read vipprice2 to vipprice5, and a null field gives 0.
                vipPrice = p.vipprice2.GetValueOrDefault();
            }
            if (cust.discountType == "4")
            {
                vipPrice = p.vipprice3.GetValueOrDefault();
            }
            if (cust.discountType == "5")
            {
                vipPrice = p.vipprice4.GetValueOrDefault();
            }
            if (cust.discountType == "6")
            {
                vipPrice = p.vipprice5.GetValueOrDefault();
            }
            vipPrice = FrmTableDetailEdit.GetCustPriceAPI(cust, p, vipPrice, SalesStatusEnum.零售模式);
            return vipPrice;
        }

        /// <summary>
        /// wholePriceType "1" to "5" maps to wholePrice1 to wholePrice5. An empty or unknown type
        /// gives 0 before the balance check, and a null field also gives 0.
        /// </summary>
        public static decimal GetWholePriceAPI(CustMaster cust, TableSalesDetailMaster p)
        {
            decimal wholesalePrice = 0m;
            if (cust.wholePriceType == "1")
            {
                wholesalePrice = p.wholePrice1.GetValueOrDefault();
            }
            if (cust.wholePriceType == "2")
            {
                wholesalePrice = p.wholePrice2.GetValueOrDefault();
            }
            if (cust.wholePriceType == "3")
            {
                wholesalePrice = p.wholePrice3.GetValueOrDefault();
            }
            if (cust.wholePriceType == "4")
            {
                wholesalePrice = p.wholePrice4.GetValueOrDefault();
            }
            if (cust.wholePriceType == "5")
            {
                wholesalePrice = p.wholePrice5.GetValueOrDefault();
            }
            wholesalePrice = FrmTableDetailEdit.GetCustPriceAPI(cust, p, wholesalePrice, SalesStatusEnum.批发模式);
            return wholesalePrice;
        }

        /// <summary>
        /// Keeps the given price unless three conditions all hold: the store system code is set,
        /// IsBaseNoVNDiscout is on, and the customer's ttlUseRecharge is 0 or below. In that case
        /// it returns retailPrice in retail mode or orgRetailPrice in wholesale mode, and logs the
        /// customer code.
        /// </summary>
        private static decimal GetCustPriceAPI(CustMaster objCust, TableSalesDetailMaster p, decimal nPrice, SalesStatusEnum salesStatus)
        {
            decimal resultPrice = nPrice;
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().G_BaseParamConfig.IsBaseNoVNDiscout && objCust.ttlUseRecharge <= 0m)
            {
                resultPrice = ((salesStatus == SalesStatusEnum.零售模式) ? DataParse.GetDecimal(p.retailPrice, new int[0]) : DataParse.GetDecimal(p.orgRetailPrice, new int[0]));
                Log.SaveLogByBusiness("会员卡号:" + objCust.custCode + ",余额为零,不享受会员价/批发价,按零售价销售！");
            }
            return resultPrice;
        }

        /// <summary>
        /// Item-master overload. It returns 0 for a null customer and reads the sales mode itself.
        /// It does not apply the recharge-balance rule of GetCustPriceAPI.
        /// </summary>
        public static decimal GetVipPriceAPI(ItemMaster p, CustMaster cust)
        {
            int fullPercent = 100;
            decimal result = 0m;
            if (cust != null)
            {
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售模式)
                {
                    if (cust.discountType == "0")
                    {
                        result = p.RetailPrice;
                    }
                    if (cust.discountType == "1")
                    {
                        result = p.VipPrice1;
                    }
                    if (cust.discountType == "2")
                    {
                        decimal? ratedAmount = p.RetailPrice * cust.discountRate;
                        decimal? vipPriceByRate;
                        if (ratedAmount == null)
                        {
                            vipPriceByRate = null;
                        }
                        else
                        {
                            decimal? percentBase = fullPercent;
                            vipPriceByRate = ratedAmount / percentBase;
                        }
                        vipPriceByRate = ConvertData.GetDecimalValue(vipPriceByRate);
                        // The rate path scales the same way as the sales-line overload, for
                        // example 30 × 90 / 100 = 27.
                        result = vipPriceByRate.Value;
                    }
                    if (cust.discountType == "3")
                    {
                        result = p.VipPrice2;
                    }
                    if (cust.discountType == "4")
                    {
                        result = p.VipPrice3;
                    }
                    if (cust.discountType == "5")
                    {
                        result = p.VipPrice4;
                    }
                    if (cust.discountType == "6")
                    {
                        result = p.VipPrice5;
                    }
                }
                else
                {
                    if (cust.wholePriceType == "1")
                    {
                        result = p.WholePrice1;
                    }
                    if (cust.wholePriceType == "2")
                    {
                        result = p.WholePrice2.GetValueOrDefault();
                    }
                    if (cust.wholePriceType == "3")
                    {
                        result = p.WholePrice3.GetValueOrDefault();
                    }
                    if (cust.wholePriceType == "4")
                    {
                        result = p.WholePrice4.GetValueOrDefault();
                    }
                    if (cust.wholePriceType == "5")
                    {
                        result = p.WholePrice5.GetValueOrDefault();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reprices the new-item lines for the current customer, rebinds the item grid and returns
        /// their total. A null or empty list leaves the grid unchanged and returns 0.00.
        /// </summary>
        private decimal BindItemDetail(List<SalesDetailMaster> lstItemDetail)
        {
           decimal itemTotal = new decimal(0, 0, 0, false, 2);
            if (lstItemDetail != null && lstItemDetail.Count > 0)
            {
                lstItemDetail = this.GetCustInfoByCustCode(lstItemDetail, false);
                foreach (SalesDetailMaster sm in lstItemDetail)
                {
                    // A non-"S" line is worth price × quantity. An "S" line counts only when
                    // serviceItemType is "0" and otherwise adds 0. Each line is rounded to 2
                    // places before it is summed.
                    sm.SalesAmt = ((!(sm.ItemType != "S")) ? ((sm.serviceItemType == "0") ? (sm.SalesPrice * sm.SalesQty) : 0m) : (sm.SalesPrice * sm.SalesQty));
                    itemTotal += Math.Round(sm.SalesAmt, 2);
                }
                // The DataSource is cleared before rebinding so the grid reloads from the list.
                dgvItemDetail.DataSource = null;
                dgvItemDetail.DataSource = lstItemDetail;
                dgvItemDetail.Refresh();
                return itemTotal;
            }
            return new decimal(0, 0, 0, false, 2);
        }

        private void btnSelectCust_Click(object sender, EventArgs e)
        {
            decimal ttlAmt = 0m;
            decimal ttlQty = 0m;
            // Opens the cloud customer picker modally. All work below happens only when the dialog
            // returns OK and a customer was chosen.
            using (FrmCustSelect frmCustSelect = new FrmCustSelect(frmKeyborad, AccessType.Cloud, new CustMaster[0]))
            {
                frmCustSelect.StartPosition = FormStartPosition.CenterScreen;
                frmCustSelect.ShowDialog();
                if (frmCustSelect.DialogResult == DialogResult.OK)
                {
                    SelectedCustomer = frmCustSelect.SelectCustomer;
                    // The customer is kept both on the form and on TableParam.
                    TableParam.SelectedCustomer = frmCustSelect.SelectCustomer;
                    if (SelectedCustomer != null)
                    {
                        txtCustCode.Text = SelectedCustomer.custCode;

                        List<SalesDetailMaster> source = dgvItemDetail.DataSource as List<SalesDetailMaster>;
                        if ((oldTableSalesDetailList != null && oldTableSalesDetailList.Count > 0) || (source != null && source.Count > 0))
                        {
                            // Existing table lines are repriced first, then the new-item grid.
                            // Both steps happen before OK runs with actionType "2", so the OK
                            // handler sees the new prices.
                            oldTableSalesDetailList = GetCustInfoByCustCodeAPI(oldTableSalesDetailList);
                            BindItemDetail(source);

                            actionType = "2";
                            btnOK.PerformClick();

                            // Totals here cover only the existing table lines, whose amounts are
                            // rebuilt after the OK handler has run.
                            foreach (TableSalesDetailMaster p in oldTableSalesDetailList)
                            {
                                if (p.itemType != "S")
                                {
                                    p.salesAmt = p.salesPrice * p.salesQty;
                                }
                                else
                                {
                                    // For "S" lines, define5 "2" with an empty define3 counts as
                                    // 0, and define5 "0" counts as price × quantity rounded to 2
                                    // places. Any other define5 keeps the salesAmt already on the
                                    // line.
                                    if ((p.define5 == "2" && string.IsNullOrEmpty(p.define3)))
                                    {
                                        p.salesAmt = 0m;
                                    }
                                    if (p.define5 == "0")
                                    {
                                        p.salesAmt = new decimal?(DataParse.GetDecimal(p.salesPrice * p.salesQty, 2));
                                    }

                                }
                                ttlAmt += Math.Round(DataParse.GetDecimal(p.salesAmt, new int[0]), 2);
                            }

                            ttlQty += DataParse.GetDecimal(oldTableSalesDetailList.Sum((TableSalesDetailMaster p) => p.salesQty), new int[0]);
                            dgvSalesDetail.DataSource = null;
                            dgvSalesDetail.DataSource = oldTableSalesDetailList;
                            dgvSalesDetail.Refresh();
                            // The new-item grid is left empty after the customer is applied.
                            dgvItemDetail.DataSource = null;

                        }
                        // Runs whenever a customer was chosen, so with no lines in either grid the
                        // totals show 0 and 0.
                        ShowTTLSales(ttlQty, ttlAmt);
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts mapped to the form's buttons: Enter for OK, Escape for Cancel, F10 to
        /// select a customer and F11 to clear it.
        /// </summary>
        private void FrmTableDetailEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				btnOK.PerformClick();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				btnCancel.PerformClick();
			}
			else if (e.KeyCode == Keys.F10)
			{
				btnSelectCust.PerformClick();
			}
			else if (e.KeyCode == Keys.F11)
			{
				btnClearCust.PerformClick();
			}
		}

		private void dgvItemDetail_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			List<SalesDetailMaster> list = dgvItemDetail.DataSource as List<SalesDetailMaster>;
			// Header clicks report row -1 and are ignored. The chosen line is what the three clock
			// buttons act on.
			if (e.RowIndex != -1)
			{
				int index = e.RowIndex;
				selectTableItemDetail = list[index];
			}
		}

		/// <summary>
		/// An empty handler on a grid's DataError event stops the grid from showing its default
		/// error dialog for bad cell values.
		/// </summary>
		private void dgvSalesDetail_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void dgvItemDetail_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

        private void btnClearCust_Click(object sender, EventArgs e)
        {
            // With no customer code shown, a message is displayed and nothing is repriced.
            if (string.IsNullOrEmpty(txtCustCode.Text))
            {
                DrasaRiaMessageBox.ShowMsg("会员信息为空.", new int[0]);
                return;
            }
            txtCustCode.Text = "";
            SelectedCustomer = null;
            TableParam.SelectedCustomer = null;
            decimal d = 0m, ttlQty = 0m;
            if (oldTableSalesDetailList != null && oldTableSalesDetailList.Count > 0)
            {
                // Existing lines are repriced without a customer, OK runs with actionType "2", and
                // their amounts are then rebuilt by the same define5 and define3 rules as customer
                // selection. When there are no existing lines, OK still runs with actionType "2".
                oldTableSalesDetailList = GetCustInfoByCustCodeAPI(oldTableSalesDetailList);

                actionType = "2";
                btnOK.PerformClick();

                foreach (TableSalesDetailMaster p in oldTableSalesDetailList)
                {
                    if (p.itemType != "S")
                    {
                        p.salesAmt = p.salesPrice * p.salesQty;
                    }
                    else
                    {
                        if ((p.define5 == "2" && string.IsNullOrEmpty(p.define3)))
                        {
                            p.salesAmt = 0m;
                        }
                        if(p.define5 == "0")
                        {
                            p.salesAmt = p.salesPrice * p.salesQty;
                        }
                    }
                    d += Math.Round(DataParse.GetDecimal(p.salesAmt, new int[0]), 2);
                }

                ttlQty += DataParse.GetDecimal(oldTableSalesDetailList.Sum((TableSalesDetailMaster p) => p.salesQty), new int[0]);
                dgvSalesDetail.DataSource = null;
                dgvSalesDetail.DataSource = oldTableSalesDetailList;
                dgvSalesDetail.Refresh();
            }
            else
            {
                actionType = "2";
                btnOK.PerformClick();
            }
            List<SalesDetailMaster> source = dgvItemDetail.DataSource as List<SalesDetailMaster>;
            if (source != null && source.Count > 0)
            {
                // Unlike customer selection, this path keeps the new-item lines in their grid and
                // adds their amounts and quantities to the same totals.
                source = GetCustInfoByCustCode(source, false);
                foreach (SalesDetailMaster sm in source)
                {
                    sm.SalesAmt = ((!(sm.ItemType != "S")) ? ((sm.serviceItemType == "0") ? (sm.SalesPrice * sm.SalesQty) : 0m) : (sm.SalesPrice * sm.SalesQty));
                    d += Math.Round(sm.SalesAmt, 2);
                }
                ttlQty += source.Sum((SalesDetailMaster p) => p.SalesQty);
                dgvItemDetail.DataSource = null;
                dgvItemDetail.DataSource = source;
                dgvItemDetail.Refresh();
            }
            ShowTTLSales(ttlQty, d);
        }

        private void PanelClise_Click(object sender, EventArgs e)
		{
			// Closes with DialogResult.Yes and marks the return action as "cancel", so a caller
			// must read ReturnAcType to tell this apart from other Yes results.
			ReturnAcType = "cancel";
			base.DialogResult = DialogResult.Yes;
			base.Close();
		}

		private void btnStartClockNew_Click(object sender, EventArgs e)
		{
			if (selectTableItemDetail != null && !string.IsNullOrEmpty(selectTableItemDetail.ItemName))
			{
				// stockType "2" marks the start, "3" marks the end and "1" resets the start. All
				// three require a line with an item name selected in the new-item grid.
				TimeStockNewItem("2");
			}
			else
			{
				DrasaRiaMessageBox.ShowMsg("新增商品区没有选中商品!", new int[0]);
			}
		}

		private void btnEndClockNew_Click(object sender, EventArgs e)
		{
			if (selectTableItemDetail != null && !string.IsNullOrEmpty(selectTableItemDetail.ItemName))
			{
				TimeStockNewItem("3");
			}
			else
			{
				DrasaRiaMessageBox.ShowMsg("新增商品区没有选中商品!", new int[0]);
			}
		}

		private void btnResetClockNew_Click(object sender, EventArgs e)
		{
			if (selectTableItemDetail != null && !string.IsNullOrEmpty(selectTableItemDetail.ItemName))
			{
				TimeStockNewItem("1");
			}
			else
			{
				DrasaRiaMessageBox.ShowMsg("新增商品区没有选中商品!", new int[0]);
			}
		}

        //桌台编辑时;计时商品起钟，下钟，重置起钟
		private void TimeStockNewItem(string stockType)
		{
			List<SalesDetailMaster> list = dgvItemDetail.DataSource as List<SalesDetailMaster>;
			if (list != null && list.Count > 0 && selectTableItemDetail != null && !string.IsNullOrEmpty(selectTableItemDetail.ItemName))
			{
				string clockAction = "";
				clockAction = ((!(stockType == "2")) ? ((!(stockType == "3")) ? "重置起钟" : "下钟") : "起钟");
				if (selectTableItemDetail.ItemType != "S")
				{
					DrasaRiaMessageBox.ShowMsg("商品不是计时商品,不允许" + clockAction + "!", new int[0]);
					return;
				}
				if (stockType == "2")
				{
                    if (!string.IsNullOrEmpty(selectTableItemDetail.Define2))
                    {
                        DrasaRiaMessageBox.ShowMsg("该商品已标记起钟,不能重复起钟.", new int[0]);
                        return;
                    }
                    if(selectTableItemDetail.serviceItemType == "0" || selectTableItemDetail.serviceItemType == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("该商品不是计时收费商品,不能起钟！", new int[0]);
                        return;
                    }
				}
				if (stockType == "3")
				{
					if (string.IsNullOrEmpty(selectTableItemDetail.Define2))
					{
						DrasaRiaMessageBox.ShowMsg("该商品还没有起钟.不能下钟.", new int[0]);
						return;
					}
					if (!string.IsNullOrEmpty(selectTableItemDetail.Define3))
					{
						DrasaRiaMessageBox.ShowMsg("该商品已标记下钟.不能重复下钟.", new int[0]);
						return;
					}
                    if(selectTableItemDetail.serviceItemType == "0" || selectTableItemDetail.serviceItemType == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("该商品不是计时收费商品,不能下钟！", new int[0]);
                        return;
                    }
				}
				// The first line whose id matches the selection is updated. An end writes Define3,
				// while a start or reset overwrites Define2 and leaves any Define3 in place.
				foreach (SalesDetailMaster sdm in list)
				{
					if (sdm.id == selectTableItemDetail.id)
					{
						if (stockType == "3")
						{
							sdm.Define3 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
							break;
						}
						sdm.Define2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						break;
					}
				}
				DrasaRiaMessageBox.ShowMsg("已标记" + clockAction, new int[0]);
				// The grid is rebound after the change so the new timestamp appears.
				dgvItemDetail.DataSource = null;
				dgvItemDetail.DataSource = list;
				dgvItemDetail.Refresh();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Frees the designer's component container only on an explicit dispose, then defers to
			// the base form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
