/*
 * Adds scanned goods to the sales grid and keeps the totals, weighing and layout in step with it.
 * ScanSKU checks the price on a copy of the item, passes it to ScanSKUByBase, then may open a
 * batch dialog and the quantity-change button. RunWeightTaking, OpenWinWeight and
 * GetWeightDataEvent work out a weighed line's SalesQty, either from a dialog or from a scale
 * reading less any weight already counted in G_SaleHGridInfo.SalesItemList. ScanSKUByBaseAdvance
 * builds a SalesDetailMaster for an advance-deposit order, applies wholesale, customer and
 * promotion pricing, and then calls AddSalesItem and a full promotion refresh. Compute turns that
 * shared list, the deposit and the IsPay flag into the line and total labels.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {
        /// <summary>
        /// 基础扫描商品
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="weight"></param>
        public void ScanSKU( ItemMaster obj, params decimal[] weight)
        {
            // Set by OpenWinByBatch through its out parameter; it decides below whether the
            // quantity-change button may be clicked.
            bool canBack;
            // An empty weight array means a normal scan, which goes through the price check. A
            // supplied weight skips that check and passes only weight[0] on; any further values
            // are ignored.
            if (weight.Length == 0)
            {
                // The price check and the base scan use the value returned by DeepClone, while the
                // batch and measure-flag checks further down read obj itself.
                var tempObj = CommonClone.ObjClone<ItemMaster>.DeepClone(obj);
                bool isClassPrice;
                // When PriceIsZero returns false, the scan stops here: no line is added and no
                // batch or quantity dialog opens.
                if (!CommonFormSet.PriceIsZero(tempObj, SelectedCustomer,out isClassPrice))
                {
                    return;
                }
                if (isClassPrice)
                {

                    // The log records obj.RetailPrice, the price of the item as it was passed in,
                    // not the clone's price.
                    Log.SaveLogByBusiness($"商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:{obj.RetailPrice}");
                }
                ScanSKUByBase(tempObj, false, 0, 0);

              
            }
            else
            {
                ScanSKUByBase(obj, false, 0, weight[0]);
            }

            // Reset to true so that the quantity popup can still open when the batch branch below
            // does not run.
            canBack = true;
            // The first element of the list is the line checked here. Elsewhere in this file, new
            // merged lines are inserted at index 0 unless IsGridItemSort is set.
            var tempSales = G_SaleHGridInfo.SalesItemList;
            if (tempSales!=null && tempSales.Count>0 && dgvSales.SelectedRows != null)
            {
                var tempSale = tempSales[0];

                //批次弹窗
                if (CommonFormSet.OpenWinByBatch(tempSale, obj, tempSales, out canBack))
                {
                    // The line is flagged before the refresh, so that RefreshAllSalesByProm runs
                    // in ChangeBatch mode with that flag already set.
                    tempSale.AginCalcBatch = true;
                    //单品促销
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer,  true, BtnOperateType.ChangeBatch);
                }
            }
            //扫描商品手动输入数量
            if (SysConfig.GetInstance().SysINIData.KjGsl && (string.Compare(obj.MeasureFlag,"S",true) == 0 || string.Compare(obj.MeasureFlag, "P", true) == 0) && canBack)
            {
                // Measure flags are compared case-insensitively, so "s" and "p" also match. A
                // cancelled batch dialog (canBack false) suppresses this automatic click.
                btnChangeQty.PerformClick();
            }

        }
        /// <summary>
        /// 电子秤商品处理
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="objDetail"></param>
        /// <param name="changeQty"></param>
        /// <param name="totalWeight"></param>
        /// <returns></returns>
        private bool RunWeightTaking(ItemMaster itemMaster, SalesDetailMaster objDetail, bool changeQty,
            decimal totalWeight)
        {
            //电子秤模式
            // 单击运行 取重， 接收数据回调
            var tempHW = SysConfig.GetInstance().G_hardwareConfig;
            // With no hardware config, control falls through to the message at the end and the
            // method returns false.
            if (tempHW != null)
            {
                //不采用标签秤或者 批量处理百亿即接收即处理弹窗
                if (tempHW.OpenWin == ElecOpenWin.InContineus
                    || !tempHW.LinkElecScale
                    || (!string.IsNullOrEmpty(objDetail.stkmapCode) && !objDetail.stkmapCode.Equals("0")))
                {
                    //打开取重界面
                    if (!OpenWinWeight(itemMaster, objDetail, changeQty, totalWeight))
                    {
                        // A cancelled weight dialog makes the caller get false, and the line's
                        // quantity is left as it was.
                        return false;
                    }
                }
                else
                {
                    //重量获取
                    CommonFormSet.ReturnWeight(objDetail, G_SaleHGridInfo.SalesItemList, changeQty, totalWeight);
                    //重量获取为零，需要手动弹窗输入重量
                    if (objDetail.SalesQty == 0)
                    {
                        // ReturnWeight leaving SalesQty at 0 is treated as "no reading", so the
                        // manual dialog is the fallback.
                        if (!OpenWinWeight(itemMaster, objDetail, changeQty, totalWeight))
                        {
                            return false;
                        }
                    }
                }
                // Reached when either path produced a quantity, by a direct reading or by a
                // confirmed dialog.
                return true;
            }
            DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
            return false;
        }
        //电子秤接收数据回调
        private bool GetWeightDataEvent(ItemElecWeight.GetWeightDataArgs args)
        {
            // The callback's result is written into the detail that this args object carries, not
            // into any selected grid row.
            ItemElecWeight itemWeight = args.ItemWeight;
            string tempWeightNO = args.WeightData;
           

            // An empty payload or one that does not parse as a decimal returns false without
            // touching the line.
            if (!string.IsNullOrEmpty(tempWeightNO))
            {
                decimal outWeight = 0.000m;
                decimal OldWeight = 0.000m;
                if (decimal.TryParse(tempWeightNO, out outWeight))
                {
                    //合计重量
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecAccum.Equals("Y"))
                    {
                        //重量处理
                        if (_changeQty)
                        {
                            OldWeight = _currentSumWeight;
                        }
                        else
                        {
                            OldWeight = GetSalesItemsWeight();

                        }
                    }

                    //最终重量处理
                    outWeight = decimal.Round(((Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * outWeight * 1000) * 0.001m)), QtyNumber);
                    // Continuing the example in accumulate mode with 0.50 already counted: 1.23 -
                    // 0.50 = 0.73 becomes the new line's weight.
                    outWeight = outWeight - OldWeight;

                    // Zero or negative weight is rejected, including an accumulated reading that
                    // is not above the weight already on the order.
                    if (outWeight <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品重量不允许等于或者小于零.", "商品取重");
                        return false;
                    }
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(outWeight.ToString());
                    }
                    // SalesQty is set only after every check above has passed.
                    itemWeight.salesDetailMaster.SalesQty = outWeight;
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 计算单据称重商品的重量
        /// </summary>
        /// <returns></returns>
        private decimal GetSalesItemsWeight()
        {
            // Sums SalesQty over lines whose MeasureFlag is exactly "Z" (case-sensitive). This is
            // the prior weight that GetWeightDataEvent subtracts in accumulate mode.
            decimal tempa = 0.000m;
            if (G_SaleHGridInfo.SalesItemList != null)
            {
                //找出包含单品计重与合并计重的所有总重量
                G_SaleHGridInfo.SalesItemList.ForEach(p =>
                {
                    //单品计重与合并计重
                    if (p.MeasureFlag.Equals("Z"))
                    {
                        tempa += p.SalesQty;
                    }
                });
            }
            // Return lines carry negative quantities, so the sum is made positive. For example,
            // -0.5 and -0.3 sum to -0.8, and 0.8 is returned. Mixed signs are summed first, and
            // only the sum is made positive.
            if (tempa < 0)
            {
                tempa = -tempa;
            }
            return tempa;
        }


        /// <summary>
        /// 弹窗开启取重
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="objDetail"></param>
        /// <param name="changeQty"></param>
        /// <param name="currentSumWeight"></param>
        /// <returns></returns>
        private bool OpenWinWeight(ItemMaster itemMaster, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            // The dialog receives the whole sales list and the running sum weight, together with
            // the line being weighed.
            var saleLst = G_SaleHGridInfo.SalesItemList;
            using (FrmTakeWeight frm = new FrmTakeWeight(objDetail.SalesPrice, objDetail, saleLst, changeQty, currentSumWeight, itemMaster))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                // Only OK copies the dialog's SalesQty and MapQty into the line and logs it. Any
                // other result returns false and leaves objDetail unchanged; the using block
                // disposes the form either way.
                if (frm.DialogResult == DialogResult.OK)
                {
                    objDetail.SalesQty = frm.SalesQty;
                    objDetail.minPgQty = frm.MapQty;
                    Log.SaveLogByBusiness($"商品取重:{itemMaster.ItemCode}-{itemMaster.ItemName},金额:{objDetail.SalesPrice.ToString("N2")},重量:{objDetail.SalesQty}");
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Recomputes the page size only when the grid has rows and is taller than
        /// nMaxSecondaryHeight. For example, a height of 500 with nSalesItemHight 40 gives 12 rows
        /// by integer division. Otherwise the previously stored nPageSize is returned.
        /// </summary>
        private int GetPageSize()
        {
            if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0)
            {
                int gridHeight = dgvSales.Height;
                if (gridHeight > nMaxSecondaryHeight)
                {
                    nPageSize = gridHeight / nSalesItemHight;
                }
            }
            return nPageSize;
        }

        private int GetLineNo()
        {
            return 0;
        }

        /// <summary>
        /// ResetBindings(false) tells the grid that item values changed but not their layout.
        /// Compute then updates the labels from the refreshed list, and SetBCDataPic runs last.
        /// </summary>
        private void BindSalesData()
        {
            bsSalesDetail.ResetBindings(false);
            Compute();
            SetBCDataPic();
        }

        public void Compute()
        {
            //防止非会员价信息将已处理的传包金额信息处理掉
            decimal tempAmt = Math.Abs(G_SaleHGridInfo.ShopTTLSalesAmt) - G_SaleHGridInfo.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            //预交订金金额处理
            decimal yuAmt = 0.00m;
            // Only the first AdvanceOrder entry's value is used as the deposit.
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
            {
                yuAmt = CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
            }
            //抵扣预交订金金额
            if (G_SaleHGridInfo.SalesItemList!=null && G_SaleHGridInfo.SalesItemList.Count >0 && tempAmt >= 0 )
            {
                tempAmt -= yuAmt;
            }

            if (!IsPay)
            {
                // Non-batch lines add their quantities, and each batch line counts as one piece.
                // For example, quantities 2 and 1.5 plus one batch line show 4.5 pieces.
                decimal tempQty = Math.Abs(G_SaleHGridInfo.SalesItemList.FindAll(p => p.FlagType != MeasureFlagType.Batch).Sum(p => p.SalesQty));
                tempQty += G_SaleHGridInfo.SalesItemList.FindAll(p => p.FlagType == MeasureFlagType.Batch).Count;
                lblLine.Text = $"共计 {G_SaleHGridInfo.SalesItemList.Count} 行 {tempQty.ToString("N2")} 件商品";
                lblTotal.Text = tempAmt.ToString("N2");
            
                //左下角找开内容
                ZFBPYPItem(tempAmt);
                return;
            }
            // After payment, a non-zero change amount is shown with a leading minus sign, for
            // example "-5.00". A zero change amount stays "0.00".
            string changeAmt = "0.00";
            if(ReturnChangeAmt != 0)
            {
                changeAmt = "-" + ReturnChangeAmt.ToString("N2");
            }

            // isHideOrder drops the previous order number and sales amount and leaves only the
            // change amount.
            lblLine.Text = isHideOrder == true
                ? string.Format(" 找零:{0}", changeAmt)
                : string.Format("上单流水:{1} 销售金额:{2} 找零:{0}",
                    changeAmt, ReturnSalesNo, ReturnSingleAamount);
            // After payment the deposit is added back, so the example shows 60 + 30 = 90. IsPay is
            // then cleared so that the next call shows the in-progress view again.
            lblTotal.Text = (tempAmt + yuAmt).ToString("N2");
            IsPay = false;
        }
        private void picOpenOrClose_Click(object sender, EventArgs e)
        {
            // Captures the panel's visibility before it is toggled, so _Visible describes the old
            // state. When the panel was visible, the grid and border widen to two columns to fill
            // its space.
            _Visible = palButton.Visible;
            //动态处理 
            if (_Visible)
            {
                tlp01.SetColumnSpan(dgvSales, 2);
                tlp01.SetColumnSpan(pnlborder, 2);
            }
            else
            {
                tlp01.SetColumnSpan(dgvSales, 1);
                tlp01.SetColumnSpan(pnlborder, 1);
            }
            palButton.Visible = !_Visible;

            // Stores "1" when the panel has just been hidden. Both the INI file and the in-memory
            // config are written so that they agree without a reload.
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsHideBtnList, _Visible == true ? "1" : "0");
            SysConfig.GetInstance().SysINIData.IsHideBtnList = _Visible == true ? "1" : "0";
        }
        private void picQita_Click(object sender, EventArgs e)
        {
            // The stock list is cleared before ShowOtherFun opens.
            CommonSales.GetInstance().LstItemStock.Clear();
            ShowOtherFun();
        }
        private void pnlKeyboard_Click(object sender, EventArgs e)
        {
            // KeyboradBindingEvent can veto the keyboard through canOpen, in which case nothing is
            // shown.
            ClosePayMsg();
            bool canOpen = true;
            KeyboradBindingEvent(pnlKeyboard, ref canOpen);
            if (canOpen == false)
            {
                return;
            }
         
            //显示选项
            Point position = Utils.FindLocation(txtKeyword);//获取控件实际位置
            // Places the keyboard 315 pixels above the bottom edge of txtKeyword, at a fixed X of
            // 24. For example, a box at Y 600 with height 40 puts the keyboard at Y 325. Parent is
            // set to the form so that these coordinates apply within it.
            position.Y += txtKeyword.Height - 315;
            position.X = 24;
            UcKeyBoard.Location = position;
            UcKeyBoard.BringToFront();
            UcKeyBoard.Parent = this;
            UcKeyBoard.Visible = true;
            UcKeyBoard.Show();
        }
        public void  ScanSKUByBaseAdvance(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty, decimal ydAmt, string advanceId, CustMaster cust)
        {
            //扫描商品使用
            if (!BaseForm.SalesMode) // 退货
            {
                return;
            }
            //扫描商品处理
            if (SelectedCustomer == null || SelectedCustomer != cust)
            {
                SelectedCustomer = cust;
                //修改会员信息
                SetCustInfo();
            }
            SalesDetailMaster objDetail = new SalesDetailMaster();
            //预交订金处理
            objDetail.AdvanceId = advanceId;
            objDetail.AdvanceAmt = ydAmt;

            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            //小平判断名称使用方式
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SmallTrade || SysConfig.GetInstance().TradeType == TradeTypeEnum.PharmacyTrade)
            {
                objDetail.ItemName = obj.ItemName;
            }
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.ServiceTrade)
            {
                objDetail.ItemName = obj.ItemNameColorSize;
            }


            objDetail.ItemId = obj.Id;
            objDetail.OrgItemName = objDetail.ItemName;
            // All four price fields start from the retail price; the wholesale, customer and
            // promotion steps below may replace them.
            objDetail.OrgRetailPrice = obj.RetailPrice;
            objDetail.RetailPrice = obj.RetailPrice;
            objDetail.SalesPrice = obj.RetailPrice;
            objDetail.ShopSalesPrice = obj.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice;
            objDetail.lowestPrice = obj.lowestPrice;
            // Any VIP tier that is zero falls back to the retail price. For example, with
            // VipPrice1 0 and retail 12, VIPPrice becomes 12.
            objDetail.VIPPrice = obj.VipPrice1 == 0.0m? obj.RetailPrice : obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2 == 0.0m ? obj.RetailPrice : obj.VipPrice2 ;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0.0m ? obj.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0.0m ? obj.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0.0m ? obj.RetailPrice : obj.VipPrice5;

            // A null gross weight is treated as 0 and is rounded to QtyNumber places.
            objDetail.grossWeight = Math.Round(obj.grossWeight ?? 0.000m, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

            objDetail.LinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW;
            // Any LinkElecIsRGW value other than "0" counts as enabled.
            objDetail.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;
            //处理批发价格问题
            if (base.SalesStatus == SalesStatusEnum.BullSale)
            {
                objDetail.OrgRetailPrice = obj.RetailPrice;
                objDetail.RetailPrice = obj.WholePrice1==0.0m? obj.RetailPrice: obj.WholePrice1;
                objDetail.SalesPrice = obj.WholePrice1 == 0.0m ? obj.RetailPrice : obj.WholePrice1;
                objDetail.WholePrice1 = obj.WholePrice1 == 0.0m ? obj.RetailPrice : obj.WholePrice1;
                objDetail.ShopSalesPrice = obj.WholePrice1 == 0.0m ? obj.RetailPrice : obj.WholePrice1;

                objDetail.WholePrice2 = (obj.WholePrice2 ?? decimal.Zero) == decimal.Zero ? obj.RetailPrice : obj.WholePrice2;
                objDetail.WholePrice3 = (obj.WholePrice3 ?? decimal.Zero) == decimal.Zero ? obj.RetailPrice : obj.WholePrice3;
                objDetail.WholePrice4 = (obj.WholePrice4 ?? decimal.Zero) == decimal.Zero ? obj.RetailPrice : obj.WholePrice4;
                objDetail.WholePrice5 = (obj.WholePrice5 ?? decimal.Zero) == decimal.Zero ? obj.RetailPrice : obj.WholePrice5;
            }
            // This runs in every mode and sets WholePrice1 from the item's own value, replacing
            // the fallback assigned in the bulk-sale block. SingleDiscByName holds the same value
            // as text.
            objDetail.WholePrice1 = obj.WholePrice1;
            objDetail.SingleDiscByName = obj.WholePrice1.ToString();
            objDetail.id = Utils.GuidToStringID();
            objDetail.StoreId = base.StoreId;
            objDetail.ItemType = obj.ItemType;
            objDetail.MeasureFlag = obj.MeasureFlag;
            objDetail.BrandId = obj.BrandId;
            objDetail.CategoryId = obj.CategoryId;
            objDetail.PicPath = obj.ImageName;
            objDetail.UnPrice = obj.UnPrice;
            objDetail.UnQuantity = obj.UnQuantity;
            objDetail.IsLabelPrint = obj.IsLabelPrint;
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            objDetail.PYCode = obj.PYCode;
            objDetail.DeductType = obj.DeductType;
            objDetail.DeductValue = obj.DeductValue;
            objDetail.IsPoint = obj.IsPoint;
            objDetail.PointValue = obj.PointValue;
            objDetail.IsSys = obj.IsSys;
            objDetail.CategoryName = obj.CateName;
            objDetail.BrandName = obj.BrandName;
            objDetail.VendorId = obj.VendorId;
            objDetail.VendorName = obj.VendorName;
            objDetail.Specificateion = obj.Specification;
            objDetail.Define1 = obj.Color;
            objDetail.Define2 = obj.Size;
            objDetail.SelfNum = obj.SelfNum;
            // The shoppe fields are copied only when the item has a shoppe id.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;

            }

            //处理商品定位值问题
            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);
            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.spuCode = obj.SpuCode;
            //重量赋值 - 数量
            //解决条码枪模式数量问题
            if (elecBar)
            {
                objDetail.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty);
            }

            //非标品处理
            else if (objDetail.PriceQtyType == UnPriceQtyType.不定量不定价 || objDetail.PriceQtyType == UnPriceQtyType.定量不定价)
            {
                //设置非标品价格及其数量
                if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                    objDetail.VIPPrice2 = objDetail.VIPPrice3 = objDetail.VIPPrice4 = objDetail.VIPPrice5 = objDetail.VIPPrice =
                        objDetail.RetailPrice;
                    objDetail.WholePrice1 = objDetail.WholePrice2 = objDetail.WholePrice3 = objDetail.WholePrice4 = objDetail.WholePrice5 =
                        objDetail.RetailPrice;
                }
            }

            //支付宝商品不进入折扣会员
            if (elecBar && SysConfig.ElecIsDiscount || !elecBar)
            {
                //会员折扣 - 批发模式且会员是批发用户(等级或者强制批发)
                if (BaseForm.SalesMode && base.SalesStatus == SalesStatusEnum.BullSale && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods &&
                    SelectedCustomer != null && !SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    // SalesPrice, WholePrice1 and SingleDiscByName are updated together so that
                    // the three stay equal.
                    objDetail.SalesPrice = CommonSales.GetWholePrice(SelectedCustomer, objDetail);
                    objDetail.WholePrice1 = objDetail.SalesPrice;
                    objDetail.SingleDiscByName = objDetail.SalesPrice.ToString();
                }
            }



            objDetail.UnitName = obj.UnitName;

            //数量处理(销售与退货)
            decimal tempdec = Math.Abs(ttlQty ?? 0);
            if (tempdec > 0)
            {
                objDetail.SalesQty = tempdec;
            }
            else
            {
                objDetail.SalesQty = 1;
            }
            if (!BaseForm.SalesMode)
            {
                objDetail.SalesQty = -objDetail.SalesQty;
                if (elecBar)
                {
                    objDetail.OrgSalesAmt = -objDetail.OrgSalesAmt;
                }
            }
            // Free goods use ttlQty directly when it is positive.
            if (objDetail.FreeGoods)
            {
                if (ttlQty > 0)
                {
                    objDetail.SalesQty = ttlQty ?? 0;
                }
            }
            // A zero quantity adds nothing; focus simply returns to the input box.
            if (objDetail.SalesQty == 0)
            {
                //数量为零无效
                txtKeyword.Focus();
                return;
            }
            //促销优化商品列表零售销售处理-所有零售得出的商品数量信息等方式能订单叠加
            if (base.SalesStatus == SalesStatusEnum.Retail)
            {

                //2019-9-1 添加基于指定商品级别公共促销金额
                List<SalesDetailMaster> ResultSales = null;

                //智能合并叠加专属促销 - 组合装
                bool isOptProm = false;
                // Exclusive promotions need a non-empty promotion list, a positive retail price,
                // VIP eligibility and a line that is not free. RefreshSingleSkuProm fills
                // ResultSales by ref, and a non-empty result sets isOptProm, which later skips
                // RefreshCustPrice.
                if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0
                    && objDetail.RetailPrice > 0.00m
                    && objDetail.EnjoyVIPPrice
                    && !objDetail.FreeGoods)
                {




                    CommonSales.RefreshSingleSkuProm(SelectedCustomer,
                        G_SaleHGridInfo.SalesItemList, null, ref ResultSales, objDetail, true);
                    //根据返回促销列表获取内部是否符合专属促销
                    if (ResultSales!=null && ResultSales.Count > 0)
                    {
                        var tempIsGridSort = SysConfig.GetInstance().G_uiConfig.IsGridItemSort;
                        isOptProm = true;
                        //汇总统计并过滤不同专属促销
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.ItemNameAndPrice)
                        {
                            // Anonymous types compare by value, so Distinct yields unique
                            // (ItemCode, SalesPrice) pairs. For example, A@5 qty 1, A@5 qty 2 and
                            // A@4 qty 1 become A@5 with qty 3 and A@4 with qty 1.
                            var tempdata = ResultSales.Select(p => new { Key = p.ItemCode,
                                            Value = p.SalesPrice }).ToList().Distinct().ToList();
                            //统计下
                            tempdata.ForEach(item => {

                                var fileterSales = ResultSales.FindAll(p => p.ItemCode == item.Key &&
                                            p.SalesPrice == item.Value);
                                var tempQty = fileterSales.Sum(sale => sale.SalesQty);

                                // When a grid line already has the same code and price, only its
                                // quantity grows, and its first promotion entry is kept equal to
                                // the new total.
                                var temSale = G_SaleHGridInfo.SalesItemList.Find(p => p.ItemCode == item.Key &&
                                            p.SalesPrice == item.Value);
                                if (temSale != null)
                                {
                                    //只需累加数量，专属促销中是已经包含了
                                    temSale.SalesQty += tempQty;
                                    if (temSale.SalesPromList !=null && temSale.SalesPromList.Count >0)
                                    {
                                        temSale.SalesPromList[0].salesQty = temSale.SalesPromList[0].itemQty = temSale.SalesQty;
                                    }

                                }
                                else
                                {
                                    // A new group is cloned from its first result line, numbered
                                    // after the current list, and given the group's total
                                    // quantity. IsGridItemSort decides whether it goes to the top
                                    // or the bottom of the list.
                                    var tSales = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(fileterSales[0]);
                                    tSales.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                                    tSales.SalesQty = tempQty;
                                    if (tSales.SalesPromList != null && tSales.SalesPromList.Count > 0)
                                    {
                                        tSales.SalesPromList[0].salesQty = tSales.SalesPromList[0].itemQty = tSales.SalesQty;
                                    }
                                    if (!tempIsGridSort)
                                    {
                                        G_SaleHGridInfo.SalesItemList.Insert(0, tSales);
                                    }
                                    else
                                    {
                                        G_SaleHGridInfo.SalesItemList.Add(tSales);
                                    }
                                }

                            });
                        }
                        else
                        {
                            // Without name-and-price merging, each promotion result is passed to
                            // AddSalesItem individually.
                            ResultSales.ForEach(p => AddSalesItem(p,true));
                        }

                    }
                }

                //新增判断条件后计算不包括专属促销的商品列表信息 - 此条件只是用于处理商品数据全部叠加
                //2019-09-01||传包价优化方式||不是组合装||预交订金 - 入口方式处理
                if (BaseForm.SalesMode && SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 
                    && objDetail.RetailPrice > 0.00m && objDetail.EnjoyVIPPrice
                    && !objDetail.FreeGoods && !objDetail.IsDiscount)
                {
                    CommonSales.RefreshShopByDisAmtProm(SelectedCustomer,
                        G_SaleHGridInfo.SalesItemList, CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.PriceAndDis), objDetail);
                }

                //会员价根据VIP促销价刷新内存列表 - 批发模式且会员是批发用户(等级或者强制批发),专柜商品不处理
                var listSalesDetails = G_SaleHGridInfo.SalesItemList.FindAll(p => BaseForm.SalesMode && !p.IsDiscount && p.AllowChangeQtyAmt && p.PromType != PromTypeEnum.SpecialPrice);

                //商品级积分自动合并出来的传包价格金额同折扣设置一致 - 合并叠加
                if (BaseForm.SalesMode && !objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && objDetail.PromType != PromTypeEnum.SpecialPrice && !isOptProm)
                {
                    //2019-08-08优化处理
                    CommonSales.RefreshCustPrice(listSalesDetails, SelectedCustomer, objDetail);
                }



            }
            //赋值都同传包金额ShopTTLSalesAmt，销售价格同传包一致性使用，传包金额数据随促销改变



            //赋值统计
            objDetail.SellingPrice = objDetail.SalesPrice; //标价
            // The list, original and shop prices all copy the final SalesPrice. Subtotal is that
            // price times the quantity; for example, 8.50 * 3 = 25.50.
            objDetail.OrgSalesPrice = objDetail.SalesPrice; //销售价
            objDetail.ShopSalesPrice = objDetail.SalesPrice; //传包价格
            objDetail.Subtotal = objDetail.ShopSalesPrice * objDetail.SalesQty; //应收金额

            //商超专柜时使用
            if (obj.FlagType == MeasureFlagType.Cabinet)
            {
                //专柜码要求是必填项
                using (FrmSuperviseCode s = new FrmSuperviseCode())
                {
                    s.StartPosition = FormStartPosition.CenterParent;
                    s.ShowInTaskbar = false;
                    s.ShowDialog();
                    if (s.DialogResult == DialogResult.OK)
                    {
                        var code2 = s.ReturnValue;

                        objDetail.Define5 = string.Format("监管码:{0}", code2);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            //免费商品类型 只针对零售模式
            if (objDetail.FreeGoods)
            {
                // Free goods have every price and amount zeroed, a suffix added to the name, and
                // freeRemark stored as the reason.
                objDetail.SellingPrice = 0;//标价
                objDetail.SalesPrice = 0; //销售价
                objDetail.OrgSalesPrice = 0;//原价
                objDetail.ShopSalesPrice = 0;//传包价格
                objDetail.SellingAmt = 0; //会员免费赠送标记使用
                objDetail.OrgSalesAmt = 0; //设置折价金额为零
                objDetail.ItemName = objDetail.OrgItemName + "-(赠)";

                objDetail.Define4 = freeRemark;//原因


                var tempId = Guid.NewGuid().ToString();
                // Free goods also get a manual promotion record with a fresh "M"-prefixed code,
                // the retail price as the discount and the next line number. SalesPromList must
                // already exist for this to work.
                SalesPromMaster s = new SalesPromMaster()
                {
                    campaignCode = "M" + tempId,
                    campaignId = tempId,
                    campaignName = "手动赠送" + freeRemark,
                    salesDate = objDetail.SalesDate,
                    discountAmt = objDetail.RetailPrice,
                    limitDateRange = 0,
                    limitCustQty = 0,
                    lineNo = objDetail.SalesPromList.Count + 1,

                };
                objDetail.SalesPromList.Add(s);

            }

            //新增商品
            AddSalesItem(objDetail, true);
            //根据促销刷新商品价格 - 是否是隐藏创建订单模式打印信息使用
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.Default);


            //管理录入焦点
            txtKeyword.Focus();
        }
    }
}
